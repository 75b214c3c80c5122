DELIMITER $$

-- ===================================================================== stock

-- Applies one movement row to the balance of its product or raw material in its inventory (entry adds, exit,
-- ind_movimentacao = 1, takes away) and links the movement to that balance row.
CREATE OR REPLACE PROCEDURE pr_estoque_saldo_atualiza(IN p_cd_estoque_movimentacao INT)
BEGIN
  DECLARE v_cd_produto, v_cd_materia_prima, v_cd_inventario, v_cd_estoque INT DEFAULT NULL;
  DECLARE v_quantidade DECIMAL(18,4) DEFAULT 0;
  SELECT m.cd_produto, m.cd_materia_prima, COALESCE(m.cd_inventario, m.cd_inventario_destino),
         IF(m.ind_movimentacao = 1, -1, 1) * IFNULL(m.nr_quantidade, 0)
    INTO v_cd_produto, v_cd_materia_prima, v_cd_inventario, v_quantidade
    FROM tb_estoque_movimentacao m WHERE m.cd_estoque_movimentacao = p_cd_estoque_movimentacao;
  SELECT MIN(e.cd_estoque) INTO v_cd_estoque FROM tb_estoque e
   WHERE e.cd_produto <=> v_cd_produto AND e.cd_materia_prima <=> v_cd_materia_prima AND e.cd_inventario <=> v_cd_inventario;
  IF v_cd_estoque IS NULL THEN
    INSERT INTO tb_estoque (cd_produto, cd_materia_prima, cd_inventario) VALUES (v_cd_produto, v_cd_materia_prima, v_cd_inventario);
    SET v_cd_estoque = LAST_INSERT_ID();
  END IF;
  UPDATE tb_estoque SET nr_quantidade_atual = nr_quantidade_atual + v_quantidade, dt_alteracao = NOW()
   WHERE cd_estoque = v_cd_estoque;
  UPDATE tb_estoque_movimentacao m JOIN tb_estoque e ON e.cd_estoque = v_cd_estoque
     SET m.cd_estoque = v_cd_estoque, m.nr_saldo = e.nr_quantidade_atual
   WHERE m.cd_estoque_movimentacao = p_cd_estoque_movimentacao;
END$$

-- Records one movement per element at p_caminho (e.g. '/xml/dados_estoque_movimentacao/dado_estoque_movimentacao')
-- and updates the balances. Shared by every procedure that moves stock (stock, samples, purchase receipts).
CREATE OR REPLACE PROCEDURE pr_estoque_movimenta_xml(IN p_xml LONGTEXT, IN p_caminho VARCHAR(300), IN p_cd_usuario INT)
BEGIN
  CALL pr_estoque_movimenta_xml_como(p_xml, p_caminho, p_cd_usuario, NULL);
END$$

-- The same, every movement taken as p_ind_movimentacao (0 entry, 1 exit) when it is given.
CREATE OR REPLACE PROCEDURE pr_estoque_movimenta_xml_como(IN p_xml LONGTEXT, IN p_caminho VARCHAR(300), IN p_cd_usuario INT, IN p_ind_movimentacao INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, CONCAT('count(', p_caminho, ')')), 0);
  DECLARE v_cd INT;
  WHILE i <= n DO
    INSERT INTO tb_estoque_movimentacao (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET v_cd = LAST_INSERT_ID();
    CALL pr_xml_linha_grava(p_xml, CONCAT(p_caminho, '[', i, ']'), 'tb_estoque_movimentacao', 'cd_estoque_movimentacao', v_cd);
    UPDATE tb_estoque_movimentacao SET ind_movimentacao = IFNULL(p_ind_movimentacao, ind_movimentacao) WHERE cd_estoque_movimentacao = v_cd;
    CALL pr_estoque_saldo_atualiza(v_cd);
    SET i = i + 1;
  END WHILE;
END$$

-- clsEstoque.Movimenta, and the Bebida/Usinagem overrides (same name); Segmento.Bebida's, inherited from Tinta, sends a
-- fourth value (the requisition, as the Tinta and Cosmetico procedures take it).
CREATE OR REPLACE PROCEDURE pr_estoque_movimentacao(IN p_cd_estoque_movimentacao INT, IN p_xml LONGTEXT, IN p_cd_usuario INT,
  IN p_cd_requisicao INT)
BEGIN
  CALL pr_estoque_movimenta_xml(p_xml, '/xml/dados_estoque_movimentacao/dado_estoque_movimentacao', p_cd_usuario);
END$$

-- clsEstoque.MovimentaNovo
CREATE OR REPLACE PROCEDURE pr_estoque_movimentacao_novo(IN p_cd_estoque_movimentacao INT, IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_estoque_movimenta_xml(p_xml, '/xml/dados_estoque_movimentacao/dado_estoque_movimentacao', p_cd_usuario);
END$$

-- clsEstoque.MovimentaEstoque: the document of GerarXmlEstoque (many rows); p_fg_utiliza_lote is the company setting.
CREATE OR REPLACE PROCEDURE pr_estoque_movimentacao_multipla(IN p_cd_estoque_movimentacao INT, IN p_xml LONGTEXT, IN p_cd_usuario INT,
  IN p_fg_utiliza_lote INT)
BEGIN
  CALL pr_estoque_movimenta_xml(p_xml, '/xml/dados_estoque_movimentacao/dado_estoque_movimentacao', p_cd_usuario);
END$$

-- Segment overrides of Movimenta (Distribuicao sends no first value). The segments' balance and movement searches
-- below are the base ones.
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_estoque_movimentacao(IN p_cd_estoque_movimentacao INT, IN p_xml LONGTEXT, IN p_cd_usuario INT,
  IN p_cd_requisicao INT)
BEGIN
  CALL pr_estoque_movimenta_xml(p_xml, '/xml/dados_estoque_movimentacao/dado_estoque_movimentacao', p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_cosmetico_estoque_movimentacao(IN p_cd_estoque_movimentacao INT, IN p_xml LONGTEXT, IN p_cd_usuario INT,
  IN p_cd_requisicao INT)
BEGIN
  CALL pr_estoque_movimenta_xml(p_xml, '/xml/dados_estoque_movimentacao/dado_estoque_movimentacao', p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_distribuicao_estoque_movimentacao(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_estoque_movimenta_xml(p_xml, '/xml/dados_estoque_movimentacao/dado_estoque_movimentacao', p_cd_usuario);
END$$

-- Balances by product or raw material, with the lot balances from the movements when p_fg_apresentar_lotes is set.
-- The overloads send 8 to 11 values: the inventory is the 9th, or the 11th when the supplier and client filters come.
CREATE OR REPLACE PROCEDURE pr_estoque_saldo_seleciona(IN p_cd_produto INT, IN p_cd_materia_prima INT, IN p_ds_codigo_barras VARCHAR(50),
  IN p_fg_amostra INT, IN p_fg_apresentar_lotes TINYINT(1), IN p_cd_inventario INT, IN p_ds_segmento VARCHAR(30))
BEGIN
  SELECT e.cd_estoque, e.cd_produto, e.cd_materia_prima, e.cd_inventario,
         COALESCE(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo,
         p.nr_codigo_produto, p.ds_produto, mp.nr_codigo_materia_prima, mp.ds_materia_prima,
         COALESCE(p.ds_produto, mp.ds_materia_prima) AS ds_descricao,
         IF(p_fg_apresentar_lotes, l.nr_lote, NULL) AS nr_lote,
         l.dt_validade,
         IF(p_fg_apresentar_lotes, l.nr_quantidade, e.nr_quantidade_atual) AS nr_quantidade_atual,
         IF(p_fg_apresentar_lotes, l.nr_quantidade, e.nr_quantidade_atual) AS nr_quantidade
    FROM tb_estoque e
    LEFT JOIN tb_produto p ON p.cd_produto = e.cd_produto
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = e.cd_materia_prima
    LEFT JOIN (SELECT m.cd_estoque, m.nr_lote, MAX(m.dt_validade) AS dt_validade,
                      CAST(SUM(IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade
                 FROM tb_estoque_movimentacao m GROUP BY m.cd_estoque, m.nr_lote) l
      ON l.cd_estoque = e.cd_estoque AND p_fg_apresentar_lotes
   WHERE (p_cd_produto IS NULL OR e.cd_produto = p_cd_produto)
     AND (p_cd_materia_prima IS NULL OR e.cd_materia_prima = p_cd_materia_prima)
     AND (p_cd_inventario IS NULL OR e.cd_inventario = p_cd_inventario)
     AND (p_ds_codigo_barras IS NULL OR p.ds_codigo_barra = p_ds_codigo_barras OR mp.ds_codigo_barras = p_ds_codigo_barras)
     AND (NOT p_fg_apresentar_lotes OR l.nr_quantidade <> 0)
   ORDER BY ds_descricao, l.nr_lote;
END$$

CREATE OR REPLACE PROCEDURE pr_estoque_consulta(IN p_cd_produto INT, IN p_cd_materia_prima INT, IN p_cd_fornecedor INT,
  IN p_ds_codigo_barras VARCHAR(50), IN p_fg_amostra INT, IN p_cd_ingrediente INT, IN p_fg_formula_produto TINYINT(1),
  IN p_fg_apresentar_lotes TINYINT(1), IN p_cd_inventario INT, IN p_cd_cliente_consulta INT, IN p_cd_inventario_consulta INT)
BEGIN
  CALL pr_estoque_saldo_seleciona(p_cd_produto, p_cd_materia_prima, p_ds_codigo_barras, p_fg_amostra, IFNULL(p_fg_apresentar_lotes, 0),
    IF(p_cd_inventario_consulta IS NULL, p_cd_inventario, p_cd_inventario_consulta), NULL);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_estoque_consulta(IN p_cd_produto INT, IN p_cd_materia_prima INT, IN p_cd_fornecedor INT,
  IN p_ds_codigo_barras VARCHAR(50), IN p_fg_amostra INT, IN p_cd_ingrediente INT, IN p_fg_formula_produto TINYINT(1),
  IN p_fg_apresentar_lotes TINYINT(1), IN p_cd_inventario INT, IN p_cd_cliente_consulta INT, IN p_cd_inventario_consulta INT)
BEGIN
  CALL pr_estoque_saldo_seleciona(p_cd_produto, p_cd_materia_prima, p_ds_codigo_barras, p_fg_amostra, IFNULL(p_fg_apresentar_lotes, 0),
    IF(p_cd_inventario_consulta IS NULL, p_cd_inventario, p_cd_inventario_consulta), 'TINTA');
END$$

-- Distribuicao: the 9th value is the e-commerce flag.
CREATE OR REPLACE PROCEDURE pr_segmento_distribuicao_estoque_consulta(IN p_cd_produto INT, IN p_cd_materia_prima INT, IN p_cd_fornecedor INT,
  IN p_ds_codigo_barras VARCHAR(50), IN p_fg_amostra INT, IN p_cd_ingrediente INT, IN p_fg_formula_produto TINYINT(1),
  IN p_fg_apresentar_lotes TINYINT(1), IN p_fg_ecommerce INT)
BEGIN
  CALL pr_estoque_saldo_seleciona(p_cd_produto, p_cd_materia_prima, p_ds_codigo_barras, p_fg_amostra, IFNULL(p_fg_apresentar_lotes, 0), NULL, 'DISTRIBUICAO');
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_estoque_consulta(IN p_cd_produto INT, IN p_cd_materia_prima INT, IN p_cd_fornecedor INT,
  IN p_ds_codigo_barras VARCHAR(50), IN p_fg_amostra INT, IN p_cd_ingrediente INT, IN p_fg_formula_produto TINYINT(1),
  IN p_fg_apresentar_lotes TINYINT(1), IN p_cd_inventario INT, IN p_cd_cliente_consulta INT, IN p_cd_inventario_consulta INT)
BEGIN
  CALL pr_estoque_saldo_seleciona(p_cd_produto, p_cd_materia_prima, p_ds_codigo_barras, p_fg_amostra, IFNULL(p_fg_apresentar_lotes, 0),
    IF(p_cd_inventario_consulta IS NULL, p_cd_inventario, p_cd_inventario_consulta), 'USINAGEM');
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_cosmetico_estoque_consulta(IN p_cd_produto INT, IN p_cd_materia_prima INT, IN p_cd_fornecedor INT,
  IN p_ds_codigo_barras VARCHAR(50), IN p_fg_amostra INT, IN p_cd_ingrediente INT, IN p_fg_formula_produto TINYINT(1),
  IN p_fg_apresentar_lotes TINYINT(1), IN p_cd_inventario INT, IN p_cd_cliente_consulta INT, IN p_cd_inventario_consulta INT)
BEGIN
  CALL pr_estoque_saldo_seleciona(p_cd_produto, p_cd_materia_prima, p_ds_codigo_barras, p_fg_amostra, IFNULL(p_fg_apresentar_lotes, 0),
    IF(p_cd_inventario_consulta IS NULL, p_cd_inventario, p_cd_inventario_consulta), 'COSMETICO');
END$$

-- clsEstoque.PesquisarMovimentacao (p_cd_estoque: the balance row; p_ind_movimentacao: entries or exits only).
CREATE OR REPLACE PROCEDURE pr_estoque_movimentacao_consulta(IN p_cd_estoque INT, IN p_ind_movimentacao INT, IN p_dt_inicial DATETIME,
  IN p_dt_final DATETIME, IN p_nr_lote VARCHAR(50), IN p_cd_inventario INT)
BEGIN
  SELECT m.cd_estoque_movimentacao, m.cd_estoque, m.dt_movimentacao, m.cd_produto, m.cd_materia_prima, m.ind_movimentacao,
         m.nr_quantidade, m.nr_saldo, m.vlr_valor_unitario, m.nr_lote, m.dt_fabricacao, m.dt_validade, m.ds_observacoes,
         m.cd_inventario, m.fg_amostra, m.cd_pedido_venda, m.cd_pedido_compra, m.cd_ordem_producao, m.cd_usuario_inclusao
    FROM tb_estoque_movimentacao m
   WHERE (p_cd_estoque IS NULL OR m.cd_estoque = p_cd_estoque)
     AND (p_ind_movimentacao IS NULL OR m.ind_movimentacao = p_ind_movimentacao)
     AND (p_dt_inicial IS NULL OR m.dt_movimentacao >= p_dt_inicial)
     AND (p_dt_final IS NULL OR m.dt_movimentacao < p_dt_final + INTERVAL 1 DAY)
     AND (p_nr_lote IS NULL OR m.nr_lote = p_nr_lote)
     AND (p_cd_inventario IS NULL OR m.cd_inventario = p_cd_inventario)
   ORDER BY m.cd_estoque_movimentacao;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_estoque_movimentacao_consulta(IN p_cd_estoque INT, IN p_ind_movimentacao INT,
  IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_nr_lote VARCHAR(50), IN p_cd_inventario INT)
BEGIN
  CALL pr_estoque_movimentacao_consulta(p_cd_estoque, p_ind_movimentacao, p_dt_inicial, p_dt_final, p_nr_lote, p_cd_inventario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_distribuicao_estoque_movimentacao_consulta(IN p_cd_estoque INT, IN p_ind_movimentacao INT,
  IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_nr_lote VARCHAR(50), IN p_cd_inventario INT)
BEGIN
  CALL pr_estoque_movimentacao_consulta(p_cd_estoque, p_ind_movimentacao, p_dt_inicial, p_dt_final, p_nr_lote, p_cd_inventario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_estoque_movimentacao_consulta(IN p_cd_estoque INT, IN p_ind_movimentacao INT,
  IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_nr_lote VARCHAR(50), IN p_cd_inventario INT)
BEGIN
  CALL pr_estoque_movimentacao_consulta(p_cd_estoque, p_ind_movimentacao, p_dt_inicial, p_dt_final, p_nr_lote, p_cd_inventario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_cosmetico_estoque_movimentacao_consulta(IN p_cd_estoque INT, IN p_ind_movimentacao INT,
  IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_nr_lote VARCHAR(50), IN p_cd_inventario INT)
BEGIN
  CALL pr_estoque_movimentacao_consulta(p_cd_estoque, p_ind_movimentacao, p_dt_inicial, p_dt_final, p_nr_lote, p_cd_inventario);
END$$

-- clsEstoque.PesquisarLote: the balance of each lot of a product or raw material.
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_lote_seleciona(IN p_cd_produto INT, IN p_cd_materia_prima INT, IN p_nr_lote VARCHAR(50))
BEGIN
  SELECT m.nr_lote, MAX(m.dt_validade) AS dt_validade,
         CAST(SUM(IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade
    FROM tb_estoque_movimentacao m
   WHERE m.cd_produto <=> p_cd_produto AND m.cd_materia_prima <=> p_cd_materia_prima
     AND (p_nr_lote IS NULL OR m.nr_lote = p_nr_lote)
   GROUP BY m.nr_lote ORDER BY m.nr_lote;
END$$

-- clsEstoque.EstoqueValidaLoteQuantidade: the lot's balance and whether it covers the quantity.
CREATE OR REPLACE PROCEDURE pr_estoque_valida_lote_quantidade(IN p_cd_produto INT, IN p_nr_lote VARCHAR(50), IN p_fg_utiliza_lote INT,
  IN p_nr_quantidade INT, IN p_cd_inventario INT, IN p_cd_materia_prima INT)
BEGIN
  SELECT CAST(IFNULL(SUM(IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade), 0) AS DECIMAL(18,4)) AS nr_quantidade_atual,
         IFNULL(SUM(IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade), 0) >= p_nr_quantidade AS fg_valido
    FROM tb_estoque_movimentacao m
   WHERE m.cd_produto <=> p_cd_produto AND m.cd_materia_prima <=> p_cd_materia_prima
     AND (IFNULL(p_fg_utiliza_lote, 0) = 0 OR m.nr_lote <=> p_nr_lote)
     AND (p_cd_inventario IS NULL OR m.cd_inventario = p_cd_inventario);
END$$

-- clsEstoque.consultaDisponibilidadeEstoque / SugereLote: the lots that cover the quantity, oldest validity first,
-- as one string 'lot<sep>validity<sep>quantity#...'; <sep> is '**' in the Terceirista segment and '|' otherwise.
CREATE OR REPLACE PROCEDURE pr_retornar_estoque_movimentacao_sugestao_lotes(IN p_cd_produto INT, IN p_cd_materia_prima INT,
  IN p_nr_quantidade DECIMAL(18,4), IN p_cd_inventario INT, IN p_fg_relatorio TINYINT(1))
BEGIN
  DECLARE v_lotes LONGTEXT;
  CALL pr_estoque_lotes_sugeridos(p_cd_produto, p_cd_materia_prima, p_nr_quantidade, p_cd_inventario,
    IF((SELECT UPPER(ds_segmento_empresa) FROM tb_configuracao_2 LIMIT 1) = 'TERCEIRISTA', '**', '|'), v_lotes);
  SELECT v_lotes AS ds_lotes;
END$$

-- clsEstoque.Transfere: each line leaves the origin inventory and enters the destination one.
CREATE OR REPLACE PROCEDURE pr_estoque_transferencia(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_ds_segmento_empresa VARCHAR(50),
  IN p_fg_materia_prima TINYINT(1), IN p_cd_ordem_producao INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_transferencia/dado_transferencia)');
  DECLARE v_cd_transferencia, v_item, v_origem, v_destino, v_cd INT;
  DECLARE v_lote VARCHAR(50);
  DECLARE v_qtd DECIMAL(18,4);
  INSERT INTO tb_transferencia (cd_inventario_origem, cd_inventario_destino, ds_segmento_empresa, fg_materia_prima, cd_ordem_producao, cd_usuario_inclusao)
  VALUES (NULLIF(fn_xml_texto(p_xml, '/xml/dados_transferencia/dado_transferencia[1]/@cd_inventario_origem'), ''),
          NULLIF(fn_xml_texto(p_xml, '/xml/dados_transferencia/dado_transferencia[1]/@cd_inventario_destino'), ''),
          p_ds_segmento_empresa, IFNULL(p_fg_materia_prima, 0), p_cd_ordem_producao, p_cd_usuario);
  SET v_cd_transferencia = LAST_INSERT_ID();
  WHILE i <= n DO
    SET v_item = fn_xml_texto(p_xml, CONCAT('/xml/dados_transferencia/dado_transferencia[', i, ']/@cd_produto'));
    SET v_origem = NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_transferencia/dado_transferencia[', i, ']/@cd_inventario_origem')), '');
    SET v_destino = NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_transferencia/dado_transferencia[', i, ']/@cd_inventario_destino')), '');
    SET v_lote = NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_transferencia/dado_transferencia[', i, ']/@nr_lote')), '');
    SET v_qtd = fn_xml_texto(p_xml, CONCAT('/xml/dados_transferencia/dado_transferencia[', i, ']/@nr_quantidade'));
    INSERT INTO tb_estoque_movimentacao (cd_usuario_inclusao, cd_produto, cd_materia_prima, ind_movimentacao, nr_quantidade, nr_lote,
      cd_inventario, cd_inventario_origem, cd_inventario_destino, cd_ordem_producao, ds_observacoes)
    VALUES (p_cd_usuario, IF(p_fg_materia_prima, NULL, v_item), IF(p_fg_materia_prima, v_item, NULL), 1, v_qtd, v_lote,
      v_origem, v_origem, v_destino, p_cd_ordem_producao, CONCAT('Transferência ', v_cd_transferencia));
    CALL pr_estoque_saldo_atualiza(LAST_INSERT_ID());
    INSERT INTO tb_estoque_movimentacao (cd_usuario_inclusao, cd_produto, cd_materia_prima, ind_movimentacao, nr_quantidade, nr_lote,
      cd_inventario, cd_inventario_origem, cd_inventario_destino, cd_ordem_producao, ds_observacoes)
    VALUES (p_cd_usuario, IF(p_fg_materia_prima, NULL, v_item), IF(p_fg_materia_prima, v_item, NULL), 0, v_qtd, v_lote,
      v_destino, v_origem, v_destino, p_cd_ordem_producao, CONCAT('Transferência ', v_cd_transferencia));
    CALL pr_estoque_saldo_atualiza(LAST_INSERT_ID());
    SET i = i + 1;
  END WHILE;
END$$

-- clsEstoque.consultaTransferencia: the movements of one transfer.
CREATE OR REPLACE PROCEDURE pr_transferencia_seleciona(IN p_cd_transferencia INT)
BEGIN
  SELECT t.cd_transferencia, t.cd_inventario_origem, t.cd_inventario_destino, t.dt_inclusao, m.cd_produto, m.cd_materia_prima,
         m.nr_lote, m.nr_quantidade
    FROM tb_transferencia t
    JOIN tb_estoque_movimentacao m ON m.ds_observacoes = CONCAT('Transferência ', t.cd_transferencia) AND m.ind_movimentacao = 0
   WHERE t.cd_transferencia = p_cd_transferencia;
END$$

-- ===================================================================== production orders

-- 'L1|L2' and '5|3' -> 'L1||5#L2||3' (ds_lotes of a raw-material line).
CREATE OR REPLACE PROCEDURE pr_lotes_juntar(IN p_lotes VARCHAR(1000), IN p_quantidades VARCHAR(1000), OUT p_ds_lotes VARCHAR(1000))
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IF(IFNULL(p_lotes, '') = '', 0, LENGTH(p_lotes) - LENGTH(REPLACE(p_lotes, '|', '')) + 1);
  SET p_ds_lotes = NULL;
  WHILE i <= n DO
    SET p_ds_lotes = CONCAT_WS('#', p_ds_lotes, CONCAT(SUBSTRING_INDEX(SUBSTRING_INDEX(p_lotes, '|', i), '|', -1), '||',
      IFNULL(SUBSTRING_INDEX(SUBSTRING_INDEX(p_quantidades, '|', i), '|', -1), '')));
    SET i = i + 1;
  END WHILE;
END$$

-- Saves the raw-material lines of one item element (replacing the ones it had) when the element has any; the lots
-- used (ds_lote_utilizado, ds_quantidade_utilizado) are kept in ds_lotes.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_materia_prima_grava(IN p_xml LONGTEXT, IN p_item VARCHAR(300), IN p_cd_item INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, CONCAT('count(', p_item, '/dado_ordem_producao_item_materia_prima)'));
  DECLARE v_caminho VARCHAR(400);
  DECLARE v_lotes VARCHAR(1000);
  DECLARE v_primeira INT;
  IF n > 0 THEN
    CALL pr_xml_linhas_grava(p_xml, CONCAT(p_item, '/dado_ordem_producao_item_materia_prima'), 'tb_ordem_producao_item_materia_prima',
      'cd_ordem_producao_item', p_cd_item);
    SELECT MIN(id_linha) INTO v_primeira FROM tb_ordem_producao_item_materia_prima WHERE cd_ordem_producao_item = p_cd_item;
    WHILE i <= n DO
      SET v_caminho = CONCAT(p_item, '/dado_ordem_producao_item_materia_prima[', i, ']');
      IF fn_xml_texto(p_xml, CONCAT(v_caminho, '/@ds_lote_utilizado')) <> '' THEN
        CALL pr_lotes_juntar(fn_xml_texto(p_xml, CONCAT(v_caminho, '/@ds_lote_utilizado')),
          fn_xml_texto(p_xml, CONCAT(v_caminho, '/@ds_quantidade_utilizado')), v_lotes);
        UPDATE tb_ordem_producao_item_materia_prima SET ds_lotes = v_lotes WHERE id_linha = v_primeira + i - 1;
      END IF;
      SET i = i + 1;
    END WHILE;
  END IF;
END$$

-- Saves one item element: updates the item it names (cd_ordem_producao_item) or adds it to the order.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_grava(IN p_xml LONGTEXT, IN p_item VARCHAR(300), IN p_cd_ordem_producao INT,
  IN p_cd_usuario INT, OUT p_cd_item INT)
BEGIN
  SET p_cd_item = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@cd_ordem_producao_item')), '');
  IF p_cd_item IS NULL THEN
    INSERT INTO tb_ordem_producao_item (cd_ordem_producao, cd_usuario_inclusao) VALUES (p_cd_ordem_producao, p_cd_usuario);
    SET p_cd_item = LAST_INSERT_ID();
  END IF;
  CALL pr_xml_linha_grava(p_xml, p_item, 'tb_ordem_producao_item', 'cd_ordem_producao_item', p_cd_item);
  UPDATE tb_ordem_producao_item SET cd_ordem_producao = IFNULL(p_cd_ordem_producao, cd_ordem_producao)
   WHERE cd_ordem_producao_item = p_cd_item;
  CALL pr_ordem_producao_item_materia_prima_grava(p_xml, p_item, p_cd_item);
  IF fn_xml_texto(p_xml, CONCAT('count(', p_item, '/dado_ordem_producao_item_volume)')) > 0 THEN
    CALL pr_xml_linhas_grava(p_xml, CONCAT(p_item, '/dado_ordem_producao_item_volume'), 'tb_ordem_producao_item_volume',
      'cd_ordem_producao_item', p_cd_item);
  END IF;
END$$

-- Saves an order document of any segment: the header (dado_ordem_producao) and every dado_ordem_producao_item
-- under it. A header without cd_ordem_producao is a new order; with p_fg_por_produto each item gets an order of
-- its own. The order takes its sales order from the header or from its first item.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_fg_por_produto INT,
  OUT p_cd_ordem_producao INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/descendant::dado_ordem_producao_item)');
  DECLARE v_cd_op, v_cd_item INT;
  SET p_cd_ordem_producao = NULLIF(fn_xml_texto(p_xml, '/descendant::dado_ordem_producao[1]/@cd_ordem_producao'), '');
  IF p_cd_ordem_producao IS NULL THEN
    INSERT INTO tb_ordem_producao (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd_ordem_producao = LAST_INSERT_ID();
  ELSE
    UPDATE tb_ordem_producao SET cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW() WHERE cd_ordem_producao = p_cd_ordem_producao;
  END IF;
  CALL pr_xml_linha_grava(p_xml, '/descendant::dado_ordem_producao[1]', 'tb_ordem_producao', 'cd_ordem_producao', p_cd_ordem_producao);
  UPDATE tb_ordem_producao SET cd_pedido_venda = IFNULL(cd_pedido_venda,
           NULLIF(fn_xml_texto(p_xml, '/descendant::dado_ordem_producao_item[1]/@cd_pedido_venda'), ''))
   WHERE cd_ordem_producao = p_cd_ordem_producao;
  SET v_cd_op = p_cd_ordem_producao;
  WHILE i <= n DO
    IF IFNULL(p_fg_por_produto, 0) = 1 AND i > 1 THEN
      INSERT INTO tb_ordem_producao (cd_pedido_venda, dt_pedido, dt_saida, ds_observacao, cd_unidade_medida, nr_quantidade_embalagem, cd_usuario_inclusao)
      SELECT cd_pedido_venda, dt_pedido, dt_saida, ds_observacao, cd_unidade_medida, nr_quantidade_embalagem, p_cd_usuario
        FROM tb_ordem_producao WHERE cd_ordem_producao = p_cd_ordem_producao;
      SET v_cd_op = LAST_INSERT_ID();
    END IF;
    CALL pr_ordem_producao_item_grava(p_xml, CONCAT('/descendant::dado_ordem_producao_item[', i, ']'), v_cd_op, p_cd_usuario, v_cd_item);
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_ordem_producao_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_fg_por_produto INT)
BEGIN
  DECLARE v_cd INT;
  CALL pr_ordem_producao_grava(p_xml, p_cd_usuario, p_fg_por_produto, v_cd);
  SELECT v_cd AS cd_ordem_producao;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_ordem_producao_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_fg_por_produto INT)
BEGIN
  CALL pr_ordem_producao_inclui(p_xml, p_cd_usuario, p_fg_por_produto);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_ordem_producao_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_fg_por_produto INT)
BEGIN
  CALL pr_ordem_producao_inclui(p_xml, p_cd_usuario, p_fg_por_produto);
END$$

CREATE OR REPLACE PROCEDURE pr_ordem_producao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  CALL pr_ordem_producao_grava(p_xml, p_cd_usuario, 0, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_ordem_producao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_ordem_producao_altera(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_ordem_producao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_ordem_producao_altera(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_ordem_producao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_ordem_producao_altera(p_xml, p_cd_usuario);
END$$

-- Orders with their sales order, client and the count of items not finished.
CREATE OR REPLACE VIEW vw_ordem_producao AS
SELECT op.*, pv.cd_cliente, c.ds_razao_social AS ds_razao_social_cliente, pv.cd_executivo_conta,
       CAST(NULL AS CHAR(200)) AS ds_razao_social_executivo_conta, CAST(NULL AS CHAR(50)) AS ds_unidade_medida, pv.dt_entrega,
       CAST((SELECT COUNT(*) FROM tb_ordem_producao_item i WHERE i.cd_ordem_producao = op.cd_ordem_producao AND i.fg_finalizado <> 2) AS INT) AS nr_itens_abertos
  FROM tb_ordem_producao op
  LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = op.cd_pedido_venda
  LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente$$

-- clsOrdemProducao.Pesquisar (p_cd_ordem_producao null) and Carregar (only p_cd_ordem_producao): the orders, or the
-- order and its products.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_seleciona(IN p_cd_cliente INT, IN p_cd_executivo_conta INT, IN p_cd_ordem_producao_pesq INT,
  IN p_fg_incompleta TINYINT(1), IN p_cd_ordem_producao INT)
BEGIN
  SELECT v.* FROM vw_ordem_producao v
   WHERE v.fg_cancelado = 0
     AND (p_cd_ordem_producao IS NULL OR v.cd_ordem_producao = p_cd_ordem_producao)
     AND (p_cd_ordem_producao_pesq IS NULL OR v.cd_ordem_producao = p_cd_ordem_producao_pesq)
     AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente)
     AND (p_cd_executivo_conta IS NULL OR v.cd_executivo_conta = p_cd_executivo_conta)
     AND (IFNULL(p_fg_incompleta, 0) = 0 OR v.nr_itens_abertos > 0)
   ORDER BY v.cd_ordem_producao DESC;
  IF p_cd_ordem_producao IS NOT NULL THEN
    SELECT i.cd_ordem_producao_item, i.cd_produto, p.nr_codigo_produto, p.ds_produto, i.nr_quantidade, i.nr_quantidade_produzida,
           i.nr_lote, i.fg_finalizado, i.cd_pedido_venda
      FROM tb_ordem_producao_item i LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
     WHERE i.cd_ordem_producao = p_cd_ordem_producao ORDER BY i.cd_ordem_producao_item;
  END IF;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_ordem_producao_seleciona(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_cd_ordem_producao_pesq INT, IN p_fg_incompleta TINYINT(1), IN p_cd_ordem_producao INT)
BEGIN
  CALL pr_ordem_producao_seleciona(p_cd_cliente, p_cd_executivo_conta, p_cd_ordem_producao_pesq, p_fg_incompleta, p_cd_ordem_producao);
END$$

CREATE OR REPLACE PROCEDURE pr_ordem_producao_seleciona_paginada(IN p_cd_cliente INT, IN p_cd_executivo_conta INT, IN p_cd_ordem_producao_pesq INT,
  IN p_fg_incompleta TINYINT(1), IN p_cd_ordem_producao INT, IN p_nr_pagina INT, IN p_nr_tamanho_pagina INT, IN p_ds_ordenacao VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_nr_tamanho_pagina, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_nr_pagina, 1), 1) - 1) * v_tamanho;
  SELECT v.* FROM vw_ordem_producao v
   WHERE v.fg_cancelado = 0
     AND (p_cd_ordem_producao_pesq IS NULL OR v.cd_ordem_producao = p_cd_ordem_producao_pesq)
     AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente)
     AND (p_cd_executivo_conta IS NULL OR v.cd_executivo_conta = p_cd_executivo_conta)
     AND (IFNULL(p_fg_incompleta, 0) = 0 OR v.nr_itens_abertos > 0)
   ORDER BY v.cd_ordem_producao DESC LIMIT v_inicio, v_tamanho;
END$$

-- Paged search of the segments built on the paint order (order code as text, product code).
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_ordem_producao_seleciona_paginada(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_cd_ordem_producao_pesq VARCHAR(20), IN p_fg_incompleta TINYINT(1), IN p_cd_ordem_producao INT, IN p_nr_codigo_produto VARCHAR(50),
  IN p_nr_pagina INT, IN p_nr_tamanho_pagina INT, IN p_ds_ordenacao VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_nr_tamanho_pagina, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_nr_pagina, 1), 1) - 1) * v_tamanho;
  SELECT v.* FROM vw_ordem_producao v
   WHERE v.fg_cancelado = 0
     AND (p_cd_ordem_producao_pesq IS NULL OR v.cd_ordem_producao = p_cd_ordem_producao_pesq)
     AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente)
     AND (p_nr_codigo_produto IS NULL OR EXISTS (SELECT 1 FROM tb_ordem_producao_item i JOIN tb_produto p ON p.cd_produto = i.cd_produto
                                                  WHERE i.cd_ordem_producao = v.cd_ordem_producao AND p.nr_codigo_produto = p_nr_codigo_produto))
     AND (IFNULL(p_fg_incompleta, 0) = 0 OR v.nr_itens_abertos > 0)
   ORDER BY v.cd_ordem_producao DESC LIMIT v_inicio, v_tamanho;
END$$

-- Orders of the segments built on the paint order: the header, then one row per item.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_ordem_producao_seleciona(IN p_cd_ordem_producao INT, IN p_cd_ordem_producao_item INT)
BEGIN
  SELECT v.* FROM vw_ordem_producao v WHERE v.cd_ordem_producao = p_cd_ordem_producao;
  SELECT i.cd_ordem_producao_item, i.cd_produto, p.nr_codigo_produto, p.ds_produto, i.nr_quantidade, i.nr_lote, i.fg_finalizado
    FROM tb_ordem_producao_item i LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
   WHERE i.cd_ordem_producao = p_cd_ordem_producao
     AND (p_cd_ordem_producao_item IS NULL OR i.cd_ordem_producao_item = p_cd_ordem_producao_item)
   ORDER BY i.cd_ordem_producao_item;
END$$

-- Paint/Autopeca order: header, items, the order's client, packaging (none kept apart).
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_ordem_producao_seleciona(IN p_cd_ordem_producao INT)
BEGIN
  CALL pr_segmento_terceirista_ordem_producao_seleciona(p_cd_ordem_producao, NULL);
  SELECT pv.cd_cliente, c.ds_razao_social FROM tb_ordem_producao op
    JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = op.cd_pedido_venda JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
   WHERE op.cd_ordem_producao = p_cd_ordem_producao;
  SELECT CAST(NULL AS INT) AS cd_materia_prima, CAST(NULL AS DECIMAL(18,4)) AS nr_quantidade, CAST(NULL AS INT) AS nr_volume FROM DUAL WHERE FALSE;
END$$

-- Terceirista PCP search (PesquisarPCP): the items with their order, product and quantities.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_ordem_producao_seleciona_paginada(IN p_cd_ordem_producao INT, IN p_fg_incompleta INT,
  IN p_nr_codigo_produto VARCHAR(50), IN p_nr_pagina INT, IN p_nr_tamanho_pagina INT, IN p_ds_ordenacao VARCHAR(100), IN p_fg_fracionado TINYINT(1),
  IN p_cd_pedido_venda INT, IN p_cd_categoria_produto INT, IN p_nr_lote VARCHAR(50), IN p_dt_inclusao DATETIME, IN p_dt_inclusao_final DATETIME,
  IN p_ds_produto VARCHAR(200))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_nr_tamanho_pagina, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_nr_pagina, 1), 1) - 1) * v_tamanho;
  SELECT i.cd_ordem_producao_item, i.cd_ordem_producao, op.cd_pedido_venda, i.cd_produto, p.nr_codigo_produto, p.ds_produto,
         i.nr_quantidade, i.nr_quantidade_produzida, i.nr_lote, i.fg_finalizado, op.dt_inclusao
    FROM tb_ordem_producao_item i
    JOIN tb_ordem_producao op ON op.cd_ordem_producao = i.cd_ordem_producao
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
   WHERE op.fg_cancelado = 0
     AND (p_cd_ordem_producao IS NULL OR i.cd_ordem_producao = p_cd_ordem_producao)
     AND (IFNULL(p_fg_incompleta, 0) = 0 OR i.fg_finalizado <> 2)
     AND (p_nr_codigo_produto IS NULL OR p.nr_codigo_produto = p_nr_codigo_produto)
     AND (p_cd_pedido_venda IS NULL OR op.cd_pedido_venda = p_cd_pedido_venda)
     AND (p_cd_categoria_produto IS NULL OR p.cd_categoria = p_cd_categoria_produto)
     AND (p_nr_lote IS NULL OR i.nr_lote = p_nr_lote)
     AND (p_dt_inclusao IS NULL OR op.dt_inclusao >= p_dt_inclusao)
     AND (p_dt_inclusao_final IS NULL OR op.dt_inclusao < p_dt_inclusao_final + INTERVAL 1 DAY)
     AND (p_ds_produto IS NULL OR p.ds_produto LIKE CONCAT('%', p_ds_produto, '%'))
   ORDER BY i.cd_ordem_producao_item LIMIT v_inicio, v_tamanho;
END$$

-- Cancels an order (Tinta.clsOrdemProducao.Cancelar) unless one of its items is finished.
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_ordem_producao_cancela(IN p_cd_ordem_producao INT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_pode TINYINT(1) DEFAULT NOT EXISTS (SELECT 1 FROM tb_ordem_producao_item WHERE cd_ordem_producao = p_cd_ordem_producao AND fg_finalizado = 2);
  UPDATE tb_ordem_producao SET fg_cancelado = 1, cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
   WHERE cd_ordem_producao = p_cd_ordem_producao AND v_pode;
  SELECT v_pode AND ROW_COUNT() > 0 AS fg_cancelado;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_ordem_producao_cancela(IN p_cd_ordem_producao INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento_tinta_ordem_producao_cancela(p_cd_ordem_producao, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_ordem_producao_cancela(IN p_cd_ordem_producao INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento_tinta_ordem_producao_cancela(p_cd_ordem_producao, p_cd_usuario);
END$$

-- clsOrdemProducao.CalculaQuantidade: for each produto element, the stock (of the inventory when given), the
-- quantity already in open production orders and what is left to produce.
CREATE OR REPLACE PROCEDURE pr_calcula_estoque_PCP(IN p_xml LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/produtos/produto)');
  CREATE OR REPLACE TEMPORARY TABLE tmp_calcula_pcp (nr_ordem INT, cd_produto INT, cd_inventario INT, cd_pedido_venda INT,
    nr_quantidade DECIMAL(18,4), nr_quantidade_estoque DECIMAL(18,4), nr_quantidade_producao DECIMAL(18,4));
  WHILE i <= n DO
    INSERT INTO tmp_calcula_pcp (nr_ordem, cd_produto, cd_inventario, cd_pedido_venda, nr_quantidade) VALUES (i,
      fn_xml_texto(p_xml, CONCAT('/xml/produtos/produto[', i, ']/@cd_produto')),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/produtos/produto[', i, ']/@cd_inventario')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/produtos/produto[', i, ']/@cd_pedido_venda')), ''),
      fn_xml_texto(p_xml, CONCAT('/xml/produtos/produto[', i, ']/@nr_quantidade')));
    SET i = i + 1;
  END WHILE;
  UPDATE tmp_calcula_pcp t
     SET t.nr_quantidade_estoque = IFNULL((SELECT SUM(s.nr_quantidade_atual) FROM tb_estoque s
                                            WHERE s.cd_produto = t.cd_produto AND (t.cd_inventario IS NULL OR s.cd_inventario = t.cd_inventario)), 0),
         t.nr_quantidade_producao = IFNULL((SELECT SUM(oi.nr_quantidade - IFNULL(oi.nr_quantidade_produzida, 0)) FROM tb_ordem_producao_item oi
                                            JOIN tb_ordem_producao op ON op.cd_ordem_producao = oi.cd_ordem_producao
                                            WHERE oi.cd_produto = t.cd_produto AND op.fg_cancelado = 0 AND oi.fg_finalizado <> 2), 0);
  SELECT t.cd_produto, p.nr_codigo_produto, p.ds_produto, t.cd_pedido_venda, t.nr_quantidade, t.nr_quantidade_estoque, t.nr_quantidade_producao,
         CAST(GREATEST(t.nr_quantidade - t.nr_quantidade_estoque - t.nr_quantidade_producao, 0) AS DECIMAL(18,4)) AS nr_quantidade_produzir
    FROM tmp_calcula_pcp t LEFT JOIN tb_produto p ON p.cd_produto = t.cd_produto
   ORDER BY t.nr_ordem;
  DROP TEMPORARY TABLE tmp_calcula_pcp;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_calcula_estoque_PCP(IN p_xml LONGTEXT)
BEGIN
  CALL pr_calcula_estoque_PCP(p_xml);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_calcula_estoque_PCP(IN p_xml LONGTEXT)
BEGIN
  CALL pr_calcula_estoque_PCP(p_xml);
END$$

-- Raw-material lines of an item, with the lots used ('lot||quantity#...').
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_materia_prima_seleciona(IN p_cd_ordem_producao_item INT)
BEGIN
  SELECT m.id_linha AS nr_indice, m.cd_ordem_producao_item, m.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima,
         m.nr_quantidade, m.nr_perc_materia_prima, m.nr_lote, m.ds_lotes, m.ds_lotes_sugerido, m.ind_produto, m.ds_observacao,
         m.correcao, m.fg_movimentacao, m.cd_inventario
    FROM tb_ordem_producao_item_materia_prima m LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   WHERE m.cd_ordem_producao_item = p_cd_ordem_producao_item ORDER BY m.id_linha;
END$$

CREATE OR REPLACE VIEW vw_ordem_producao_item AS
SELECT i.*, p.nr_codigo_produto, p.ds_produto, op.dt_saida, op.cd_inventario_sugerido, pv.cd_cliente, c.ds_razao_social, pv.dt_entrega
  FROM tb_ordem_producao_item i
  JOIN tb_ordem_producao op ON op.cd_ordem_producao = i.cd_ordem_producao
  LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
  LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = IFNULL(i.cd_pedido_venda, op.cd_pedido_venda)
  LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente$$

-- Paint item (Autopeca reads it too): the item, its raw materials, then operations, failures, occurrences,
-- logbook and serial numbers (none kept here).
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_ordem_producao_item_seleciona(IN p_cd_ordem_producao_item INT)
BEGIN
  SELECT v.* FROM vw_ordem_producao_item v WHERE v.cd_ordem_producao_item = p_cd_ordem_producao_item;
  CALL pr_ordem_producao_item_materia_prima_seleciona(p_cd_ordem_producao_item);
  SELECT CAST(NULL AS INT) AS cd_ordem_producao_item, CAST(NULL AS INT) AS cd_usuario FROM DUAL WHERE FALSE;
  SELECT CAST(NULL AS INT) AS cd_ordem_producao_item, CAST(NULL AS DATETIME) AS dt_data FROM DUAL WHERE FALSE;
  SELECT CAST(NULL AS INT) AS cd_ordem_producao_item, CAST(NULL AS DATETIME) AS dt_data FROM DUAL WHERE FALSE;
  SELECT CAST(NULL AS INT) AS cd_ordem_producao_item, CAST(NULL AS INT) AS cd_usuario FROM DUAL WHERE FALSE;
  SELECT CAST(NULL AS INT) AS nr_item, CAST(NULL AS CHAR(50)) AS nr_serial_number FROM DUAL WHERE FALSE;
END$$

-- Saves a paint/Autopeca item document (Tinta.clsOrdemProducaoItem.Alterar).
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_ordem_producao_item_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_fg_modelo_envase TINYINT(1),
  IN p_fg_fracionamento TINYINT(1), IN p_fg_finalizado_empenho INT)
BEGIN
  DECLARE v_cd INT;
  CALL pr_ordem_producao_item_grava(p_xml, '/xml/dado_ordem_producao_item', NULL, p_cd_usuario, v_cd);
END$$

-- Terceirista item: the item, raw materials, volumes, procedures (the machine steps of the product's formula, each
-- with whether it was done), quality results, failures, occurrences, logbook, packing weights, operations (none kept
-- here).
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_ordem_producao_item_seleciona(IN p_cd_ordem_producao_item INT)
BEGIN
  SELECT v.* FROM vw_ordem_producao_item v WHERE v.cd_ordem_producao_item = p_cd_ordem_producao_item;
  CALL pr_ordem_producao_item_materia_prima_seleciona(p_cd_ordem_producao_item);
  SELECT v.cd_ordem_producao_item, v.nr_volume, v.cd_materia_prima, v.nr_peso, v.nr_tara, v.nr_lote, v.nr_quantidade
    FROM tb_ordem_producao_item_volume v WHERE v.cd_ordem_producao_item = p_cd_ordem_producao_item ORDER BY v.id_linha;
  SELECT i.cd_ordem_producao_item, m.id_linha AS cd_procedimento, m.cd_segmento_usinagem_maquina AS cd_maquina, m.nr_ordem,
         mq.ds_nome, mq.ds_nome AS ds_maquina, m.ds_procedimento, m.cd_projeto_desenvolvimento,
         EXISTS (SELECT 1 FROM tb_ordem_producao_item_procedimento r WHERE r.cd_ordem_producao_item = i.cd_ordem_producao_item
                    AND r.cd_procedimento = m.id_linha) AS fg_realizado
    FROM tb_ordem_producao_item i JOIN tb_produto p ON p.cd_produto = i.cd_produto
    JOIN tb_projeto_desenvolvimento_maquina m ON m.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento
    LEFT JOIN tb_segmento_usinagem_maquina mq ON mq.cd_segmento_usinagem_maquina = m.cd_segmento_usinagem_maquina
   WHERE i.cd_ordem_producao_item = p_cd_ordem_producao_item ORDER BY m.nr_ordem, m.id_linha;
  SELECT q.cd_qualidade, q.ds_caracteristica, q.ds_metodo, q.ds_especificacao, q.ds_resultado, q.ind_resultado, q.cd_usuario_inclusao, q.dt_inclusao
    FROM tb_ordem_producao_item_qualidade q WHERE q.cd_ordem_producao_item = p_cd_ordem_producao_item ORDER BY q.id_linha;
  SELECT CAST(NULL AS INT) AS cd_ordem_producao_item, CAST(NULL AS DATETIME) AS dt_data FROM DUAL WHERE FALSE;
  SELECT CAST(NULL AS INT) AS cd_ordem_producao_item, CAST(NULL AS DATETIME) AS dt_data FROM DUAL WHERE FALSE;
  SELECT CAST(NULL AS INT) AS cd_ordem_producao_item, CAST(NULL AS INT) AS cd_usuario FROM DUAL WHERE FALSE;
  SELECT p.cd_ordem_producao_item_controle_pesagem_envase, p.cd_ordem_producao_item, p.nr_peso_embalagem1, p.nr_peso_embalagem2,
         p.nr_peso_embalagem3, p.nr_peso_total1, p.nr_peso_total2, p.nr_peso_total3,
         COALESCE(p.nr_peso_embalagem1, p.nr_peso_embalagem2, p.nr_peso_embalagem3) AS nr_peso_embalagem,
         COALESCE(p.nr_peso_total1, p.nr_peso_total2, p.nr_peso_total3) AS nr_peso_total
    FROM tb_ordem_producao_item_controle_pesagem_envase p
   WHERE p.cd_ordem_producao_item = p_cd_ordem_producao_item ORDER BY p.cd_ordem_producao_item_controle_pesagem_envase;
  SELECT CAST(NULL AS INT) AS cd_ordem_producao_item, CAST(NULL AS INT) AS cd_usuario FROM DUAL WHERE FALSE;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_ordem_producao_item_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT,
  IN p_fg_fracionamento TINYINT(1), IN p_fg_finalizado_empenho INT)
BEGIN
  DECLARE v_cd INT;
  CALL pr_ordem_producao_item_grava(p_xml, '/xml/dado_ordem_producao_item', NULL, p_cd_usuario, v_cd);
END$$

-- Terceirista AtualizarPesagem: the new packing weights and the three weighing times of the item.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_atualiza_pesagem(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_cd_ordem_producao_item INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_pesagem_envase/dado_pesagem_envase_embalagem)');
  DECLARE v_caminho VARCHAR(200);
  WHILE i <= n DO
    SET v_caminho = CONCAT('/xml/dados_pesagem_envase/dado_pesagem_envase_embalagem[', i, ']');
    INSERT INTO tb_ordem_producao_item_controle_pesagem_envase (cd_ordem_producao_item, nr_peso_embalagem1, nr_peso_embalagem2, nr_peso_embalagem3, cd_usuario_inclusao)
    VALUES (p_cd_ordem_producao_item, NULLIF(fn_xml_texto(p_xml, CONCAT(v_caminho, '/@nr_peso_embalagem1')), ''),
            NULLIF(fn_xml_texto(p_xml, CONCAT(v_caminho, '/@nr_peso_embalagem2')), ''),
            NULLIF(fn_xml_texto(p_xml, CONCAT(v_caminho, '/@nr_peso_embalagem3')), ''), p_cd_usuario);
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_pesagem_envase/dado_pesagem_envase_total)');
  WHILE i <= n DO
    SET v_caminho = CONCAT('/xml/dados_pesagem_envase/dado_pesagem_envase_total[', i, ']');
    INSERT INTO tb_ordem_producao_item_controle_pesagem_envase (cd_ordem_producao_item, nr_peso_total1, nr_peso_total2, nr_peso_total3, cd_usuario_inclusao)
    VALUES (p_cd_ordem_producao_item, NULLIF(fn_xml_texto(p_xml, CONCAT(v_caminho, '/@nr_peso_total1')), ''),
            NULLIF(fn_xml_texto(p_xml, CONCAT(v_caminho, '/@nr_peso_total2')), ''),
            NULLIF(fn_xml_texto(p_xml, CONCAT(v_caminho, '/@nr_peso_total3')), ''), p_cd_usuario);
    SET i = i + 1;
  END WHILE;
  UPDATE tb_ordem_producao_item
     SET ds_tempo1 = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pesagem_envase/dado_pesagem_hora/@ds_tempo_1'), ''),
         ds_tempo2 = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pesagem_envase/dado_pesagem_hora/@ds_tempo_2'), ''),
         ds_tempo3 = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pesagem_envase/dado_pesagem_hora/@ds_tempo_3'), '')
   WHERE cd_ordem_producao_item = p_cd_ordem_producao_item;
END$$

-- The lots of a product or raw material that cover a quantity, oldest validity first: 'lot<sep>validity<sep>quantity#...'.
CREATE OR REPLACE PROCEDURE pr_estoque_lotes_sugeridos(IN p_cd_produto INT, IN p_cd_materia_prima INT, IN p_nr_quantidade DECIMAL(18,4),
  IN p_cd_inventario INT, IN p_sep VARCHAR(2), OUT p_ds_lotes LONGTEXT)
BEGIN
  SELECT IFNULL(GROUP_CONCAT(CONCAT(l.nr_lote, p_sep, IFNULL(DATE_FORMAT(l.dt_validade, '%d/%m/%Y'), ''), p_sep,
           CAST(LEAST(l.nr_quantidade, p_nr_quantidade - l.anterior) AS DECIMAL(18,4))) ORDER BY l.ordem SEPARATOR '#'), '')
    INTO p_ds_lotes
    FROM (SELECT s.*, IFNULL(SUM(s.nr_quantidade) OVER (ORDER BY s.ordem ROWS BETWEEN UNBOUNDED PRECEDING AND 1 PRECEDING), 0) AS anterior
            FROM (SELECT m.nr_lote, MAX(m.dt_validade) AS dt_validade, SUM(IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade) AS nr_quantidade,
                         ROW_NUMBER() OVER (ORDER BY MAX(m.dt_validade) IS NULL, MAX(m.dt_validade), MIN(m.cd_estoque_movimentacao)) AS ordem
                    FROM tb_estoque_movimentacao m
                   WHERE m.cd_produto <=> p_cd_produto AND m.cd_materia_prima <=> p_cd_materia_prima AND m.nr_lote IS NOT NULL
                     AND (p_cd_inventario IS NULL OR m.cd_inventario = p_cd_inventario)
                   GROUP BY m.nr_lote HAVING SUM(IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade) > 0) s) l
   WHERE l.anterior < p_nr_quantidade;
END$$

-- Terceirista RetornaLote: the lots that cover the quantity used.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_sugestao_lotes_PCP(IN p_cd_produto INT, IN p_cd_materia_prima INT, IN p_cd_inventario INT,
  IN p_nr_quantidade DECIMAL(18,4), IN p_cd_ordem_producao INT)
BEGIN
  DECLARE v_lotes LONGTEXT;
  CALL pr_estoque_lotes_sugeridos(p_cd_produto, p_cd_materia_prima, p_nr_quantidade, p_cd_inventario, '**', v_lotes);
  SELECT v_lotes AS ds_lote;
END$$

-- Terceirista PartilharOrdemProducaoItem: a copy of the item (with its raw materials) takes the split-off quantity
-- and the item keeps the balance; raw-material quantities follow in proportion.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_ordem_producao_replica_PCP(IN p_cd_ordem_producao_item INT, IN p_nr_quantidade_partilhada INT,
  IN p_nr_quantidade_saldo DECIMAL(18,4))
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_ordem_producao_item (cd_ordem_producao, cd_pedido_venda, cd_produto, nr_quantidade, dt_fabricacao, dt_validade, ds_observacao, cd_usuario_inclusao)
  SELECT cd_ordem_producao, cd_pedido_venda, cd_produto, p_nr_quantidade_partilhada, dt_fabricacao, dt_validade, ds_observacao, cd_usuario_inclusao
    FROM tb_ordem_producao_item WHERE cd_ordem_producao_item = p_cd_ordem_producao_item;
  SET v_cd = LAST_INSERT_ID();
  INSERT INTO tb_ordem_producao_item_materia_prima (cd_ordem_producao_item, cd_materia_prima, nr_quantidade, nr_perc_materia_prima, ind_produto, ds_observacao)
  SELECT v_cd, m.cd_materia_prima, m.nr_quantidade * p_nr_quantidade_partilhada / NULLIF(i.nr_quantidade, 0), m.nr_perc_materia_prima, m.ind_produto, m.ds_observacao
    FROM tb_ordem_producao_item_materia_prima m JOIN tb_ordem_producao_item i ON i.cd_ordem_producao_item = m.cd_ordem_producao_item
   WHERE m.cd_ordem_producao_item = p_cd_ordem_producao_item;
  UPDATE tb_ordem_producao_item_materia_prima m JOIN tb_ordem_producao_item i ON i.cd_ordem_producao_item = m.cd_ordem_producao_item
     SET m.nr_quantidade = m.nr_quantidade * p_nr_quantidade_saldo / NULLIF(i.nr_quantidade, 0)
   WHERE m.cd_ordem_producao_item = p_cd_ordem_producao_item;
  UPDATE tb_ordem_producao_item SET nr_quantidade = p_nr_quantidade_saldo WHERE cd_ordem_producao_item = p_cd_ordem_producao_item;
  SELECT v_cd AS cd_ordem_producao_item;
END$$

-- Base item (clsOrdemProducaoItem.Carregar): the items, (unused), their ingredients, their volumes.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_seleciona(IN p_cd_ordem_producao INT, IN p_cd_pedido_venda INT, IN p_cd_produto INT,
  IN p_cd_ordem_producao_item INT)
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmp_op_item AS
  SELECT v.cd_ordem_producao_item FROM vw_ordem_producao_item v
   WHERE (p_cd_ordem_producao IS NULL OR v.cd_ordem_producao = p_cd_ordem_producao)
     AND (p_cd_pedido_venda IS NULL OR v.cd_pedido_venda = p_cd_pedido_venda)
     AND (p_cd_produto IS NULL OR v.cd_produto = p_cd_produto)
     AND (p_cd_ordem_producao_item IS NULL OR v.cd_ordem_producao_item = p_cd_ordem_producao_item);
  SELECT v.*, CAST(NULL AS INT) AS fg_laudo, mp.nr_codigo_materia_prima, mp.ds_materia_prima
    FROM vw_ordem_producao_item v JOIN tmp_op_item t ON t.cd_ordem_producao_item = v.cd_ordem_producao_item
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = v.cd_materia_prima ORDER BY v.cd_ordem_producao_item;
  SELECT NULL AS nada FROM DUAL WHERE FALSE;
  SELECT m.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, m.nr_quantidade, m.nr_perc_materia_prima,
         IFNULL(m.nr_lote, '') AS nr_lote, '0' AS fg_pesado, CAST(NULL AS INT) AS cd_formulacao
    FROM tb_ordem_producao_item_materia_prima m JOIN tmp_op_item t ON t.cd_ordem_producao_item = m.cd_ordem_producao_item
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima ORDER BY m.id_linha;
  SELECT CONCAT('Volume ', v.nr_volume) AS nr_volume, v.cd_materia_prima, v.nr_peso, v.nr_tara, v.nr_lote, v.nr_quantidade
    FROM tb_ordem_producao_item_volume v JOIN tmp_op_item t ON t.cd_ordem_producao_item = v.cd_ordem_producao_item ORDER BY v.id_linha;
  DROP TEMPORARY TABLE tmp_op_item;
END$$

-- Base item insert (clsOrdemProducaoItem.Inserir): the document holds the item with its order code.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  CALL pr_ordem_producao_item_grava(p_xml, '/descendant::dado_ordem_producao_item[1]',
    NULLIF(fn_xml_texto(p_xml, '/descendant::dado_ordem_producao_item[1]/@cd_ordem_producao'), ''), p_cd_usuario, v_cd);
END$$

-- RetornaEtiqueta: the label data of one volume of an item.
CREATE OR REPLACE PROCEDURE pr_relatorio_produto_etiqueta(IN p_cd_ordem_producao_item INT, IN p_nr_volume INT)
BEGIN
  SELECT v.cd_ordem_producao_item, v.cd_ordem_producao, v.nr_codigo_produto, v.ds_produto, v.nr_lote, v.dt_fabricacao, v.dt_validade,
         v.nr_quantidade, p_nr_volume AS nr_volume, v.nr_quantidade_bombonas AS nr_volumes
    FROM vw_ordem_producao_item v WHERE v.cd_ordem_producao_item = p_cd_ordem_producao_item;
END$$

-- ===================================================================== heat-treatment service orders

-- TratamentoTermico.clsOrdemServico.Inserir: the order and its item in one row; the code shown is the year and number.
CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_ordem_producao_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_ordem_producao_tratamento_termico (cd_usuario_inclusao) VALUES (p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_xml_linha_grava(p_xml, '/xml/dado_ordem_producao', 'tb_ordem_producao_tratamento_termico', 'cd_ordem_producao', v_cd);
  CALL pr_xml_linha_grava(p_xml, '/xml/dado_ordem_producao/dado_ordem_producao_item', 'tb_ordem_producao_tratamento_termico', 'cd_ordem_producao', v_cd);
  UPDATE tb_ordem_producao_tratamento_termico SET nr_codigo_ordem_producao = CONCAT(YEAR(dt_inclusao), '/', LPAD(v_cd, 5, '0'))
   WHERE cd_ordem_producao = v_cd;
  SELECT cd_ordem_producao, nr_codigo_ordem_producao FROM tb_ordem_producao_tratamento_termico WHERE cd_ordem_producao = v_cd;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_ordem_producao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_texto(p_xml, '/xml/dado_ordem_producao/@cd_ordem_producao');
  CALL pr_xml_linha_grava(p_xml, '/xml/dado_ordem_producao', 'tb_ordem_producao_tratamento_termico', 'cd_ordem_producao', v_cd);
  CALL pr_xml_linha_grava(p_xml, '/xml/dado_ordem_producao/dado_ordem_producao_item', 'tb_ordem_producao_tratamento_termico', 'cd_ordem_producao', v_cd);
END$$

CREATE OR REPLACE VIEW vw_ordem_producao_tratamento_termico AS
SELECT t.*, t.cd_ordem_producao AS cd_ordem_producao_item, p.nr_codigo_produto, p.ds_produto, c.ds_razao_social, e.ds_embalagem, pe.ds_nome
  FROM tb_ordem_producao_tratamento_termico t
  LEFT JOIN tb_produto p ON p.cd_produto = t.cd_produto
  LEFT JOIN tb_cliente c ON c.cd_cliente = t.cd_cliente
  LEFT JOIN tb_embalagem e ON e.cd_embalagem = t.cd_embalagem
  LEFT JOIN tb_usuario u ON u.cd_usuario = t.cd_usuario_inclusao
  LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa$$

-- Carregar: the order, then its shipments (the movements of its product for the client's invoice).
CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_ordem_producao_seleciona(IN p_cd_ordem_producao INT)
BEGIN
  SELECT v.* FROM vw_ordem_producao_tratamento_termico v WHERE v.cd_ordem_producao = p_cd_ordem_producao;
  SELECT m.cd_estoque_movimentacao, m.dt_movimentacao, m.nr_quantidade, m.ds_NF
    FROM tb_estoque_movimentacao m WHERE m.cd_ordem_servico = p_cd_ordem_producao AND m.ind_movimentacao = 1;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_ordem_producao_item_seleciona(IN p_cd_ordem_producao_item INT)
BEGIN
  SELECT v.* FROM vw_ordem_producao_tratamento_termico v WHERE v.cd_ordem_producao_item = p_cd_ordem_producao_item;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_ordem_producao_seleciona_paginada(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_fg_incompleta INT, IN p_nr_codigo_ordem_producao VARCHAR(20), IN p_cd_produto INT, IN p_nr_nf_cliente INT, IN p_nr_nf_faturamento INT,
  IN p_nr_tamanho_pagina INT, IN p_nr_pagina INT, IN p_ds_ordenacao VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_nr_tamanho_pagina, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_nr_pagina, 1), 1) - 1) * v_tamanho;
  SELECT v.* FROM vw_ordem_producao_tratamento_termico v
   WHERE v.ind_status = 0
     AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente)
     AND (p_nr_codigo_ordem_producao IS NULL OR v.nr_codigo_ordem_producao = p_nr_codigo_ordem_producao)
     AND (p_cd_produto IS NULL OR v.cd_produto = p_cd_produto)
     AND (p_nr_nf_cliente IS NULL OR v.nr_nf_cliente = p_nr_nf_cliente)
     AND (IFNULL(p_fg_incompleta, 0) = 0 OR IFNULL(v.nr_quantidade_produzida, 0) < v.nr_quantidade)
   ORDER BY v.cd_ordem_producao DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM vw_ordem_producao_tratamento_termico v
   WHERE v.ind_status = 0 AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente)
     AND (p_nr_codigo_ordem_producao IS NULL OR v.nr_codigo_ordem_producao = p_nr_codigo_ordem_producao);
END$$

-- Cancela: ind_status 1 when cancelled, 0 when the order was not found or already cancelled.
CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_ordem_producao_cancela(IN p_nr_codigo_ordem_producao VARCHAR(20))
BEGIN
  DECLARE v_status INT;
  UPDATE tb_ordem_producao_tratamento_termico SET ind_status = 1 WHERE nr_codigo_ordem_producao = p_nr_codigo_ordem_producao AND ind_status = 0;
  SET v_status = ROW_COUNT();
  SELECT v_status AS ind_status;
END$$

-- ===================================================================== MRP

CREATE OR REPLACE PROCEDURE pr_mrp2_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, OUT p_cd_mrp INT)
BEGIN
  SET p_cd_mrp = NULLIF(fn_xml_texto(p_xml, '/xml/dados_mrp/dado_mrp/@cd_mrp'), '');
  IF p_cd_mrp IS NULL THEN
    INSERT INTO tb_mrp (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd_mrp = LAST_INSERT_ID();
  ELSE
    UPDATE tb_mrp SET cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW() WHERE cd_mrp = p_cd_mrp;
  END IF;
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_mrp/dado_mrp', 'tb_mrp', 'cd_mrp', p_cd_mrp);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_mrp/dado_mrp/dado_mrp_produto', 'tb_mrp_produto', 'cd_mrp', p_cd_mrp);
END$$

-- clsMRP2.Inserir/Alterar: saves the MRP and its products; p_fg_concluir closes it.
CREATE OR REPLACE PROCEDURE pr_mrp2_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_fg_considera_estoque TINYINT(1), IN p_fg_considera_requisicao TINYINT(1),
  IN p_fg_concluir TINYINT(1), IN p_fg_estoque_atual TINYINT(1), IN p_fg_reservado_op TINYINT(1), IN p_fg_reservado_mrp TINYINT(1),
  IN p_fg_itens_requisicao_compra TINYINT(1), IN p_fg_itens_pedido_compra TINYINT(1), IN p_fg_itens_cq TINYINT(1))
BEGIN
  DECLARE v_cd INT;
  CALL pr_mrp2_grava(p_xml, p_cd_usuario, v_cd);
  UPDATE tb_mrp SET ind_status_mrp = IFNULL(p_fg_concluir, 0) WHERE cd_mrp = v_cd;
  SELECT v_cd AS cd_mrp;
END$$

CREATE OR REPLACE PROCEDURE pr_mrp2_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_fg_considera_estoque TINYINT(1), IN p_fg_considera_requisicao TINYINT(1),
  IN p_fg_concluir TINYINT(1), IN p_fg_estoque_atual TINYINT(1), IN p_fg_reservado_op TINYINT(1), IN p_fg_reservado_mrp TINYINT(1),
  IN p_fg_itens_requisicao_compra TINYINT(1), IN p_fg_itens_pedido_compra TINYINT(1), IN p_fg_itens_cq TINYINT(1))
BEGIN
  CALL pr_mrp2_inclui(p_xml, p_cd_usuario, p_fg_considera_estoque, p_fg_considera_requisicao, p_fg_concluir, p_fg_estoque_atual,
    p_fg_reservado_op, p_fg_reservado_mrp, p_fg_itens_requisicao_compra, p_fg_itens_pedido_compra, p_fg_itens_cq);
END$$

-- clsMRP2.Carregar / Pesquisar(cd, ...): the MRP, then its products.
CREATE OR REPLACE PROCEDURE pr_mrp2_seleciona(IN p_cd_mrp INT, IN p_ds_materia_prima VARCHAR(200), IN p_cd_pedido_venda INT, IN p_cd_empresa INT)
BEGIN
  SELECT m.* FROM tb_mrp m WHERE m.cd_mrp = p_cd_mrp;
  SELECT mp.*, p.nr_codigo_produto, p.ds_produto FROM tb_mrp_produto mp LEFT JOIN tb_produto p ON p.cd_produto = mp.cd_produto
   WHERE mp.cd_mrp = p_cd_mrp AND (p_cd_pedido_venda IS NULL OR p_cd_pedido_venda = 0 OR mp.cd_pedido_venda = p_cd_pedido_venda)
   ORDER BY mp.id_linha;
END$$

CREATE OR REPLACE PROCEDURE pr_mrp2_seleciona_paginada(IN p_cd_mrp INT, IN p_ds_mrp VARCHAR(200), IN p_dt_inicial DATETIME, IN p_dt_final DATETIME,
  IN p_ind_tipo_mrp INT, IN p_ind_status INT, IN p_cd_produto INT, IN p_cd_materia_prima INT, IN p_nr_pagina INT, IN p_nr_tamanho_pagina INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_nr_tamanho_pagina, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_nr_pagina, 1), 1) - 1) * v_tamanho;
  SELECT m.* FROM tb_mrp m
   WHERE (p_cd_mrp IS NULL OR m.cd_mrp = p_cd_mrp)
     AND (p_ds_mrp IS NULL OR m.ds_mrp LIKE CONCAT('%', p_ds_mrp, '%'))
     AND (p_dt_inicial IS NULL OR m.dt_inclusao >= p_dt_inicial)
     AND (p_dt_final IS NULL OR m.dt_inclusao < p_dt_final + INTERVAL 1 DAY)
     AND (p_ind_tipo_mrp IS NULL OR m.ind_tipo_mrp = p_ind_tipo_mrp)
     AND (p_ind_status IS NULL OR m.ind_status_mrp = p_ind_status)
     AND (p_cd_produto IS NULL OR EXISTS (SELECT 1 FROM tb_mrp_produto mp WHERE mp.cd_mrp = m.cd_mrp AND mp.cd_produto = p_cd_produto))
   ORDER BY m.cd_mrp DESC LIMIT v_inicio, v_tamanho;
END$$

-- clsMRP2.Calcula: for each product of the document, the requested quantity, the net stock (when the current stock
-- counts), what open production orders already make (when they count) and what is left to produce.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_calcula_mrp(IN p_xml LONGTEXT, IN p_cd_mrp INT, IN p_ind_tipo INT, IN p_fg_estoque_atual TINYINT(1),
  IN p_fg_reservado_op TINYINT(1), IN p_fg_reservado_mrp TINYINT(1), IN p_fg_itens_requisicao_compra TINYINT(1), IN p_fg_itens_pedido_compra TINYINT(1),
  IN p_fg_itens_cq TINYINT(1))
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_mrp/dado_mrp/dado_mrp_produto)');
  CREATE OR REPLACE TEMPORARY TABLE tmp_calcula_mrp (nr_ordem INT, cd_produto INT, nr_quantidade_solicitada DECIMAL(18,4),
    nr_quantidade_estoque_liquido DECIMAL(18,4), nr_quantidade_producao DECIMAL(18,4));
  WHILE i <= n DO
    INSERT INTO tmp_calcula_mrp (nr_ordem, cd_produto, nr_quantidade_solicitada) VALUES (i,
      fn_xml_texto(p_xml, CONCAT('/xml/dados_mrp/dado_mrp/dado_mrp_produto[', i, ']/@cd_produto')),
      fn_xml_texto(p_xml, CONCAT('/xml/dados_mrp/dado_mrp/dado_mrp_produto[', i, ']/@nr_quantidade_solicitada')));
    SET i = i + 1;
  END WHILE;
  UPDATE tmp_calcula_mrp t
     SET t.nr_quantidade_estoque_liquido = IF(IFNULL(p_fg_estoque_atual, 0), IFNULL((SELECT SUM(s.nr_quantidade_atual) FROM tb_estoque s WHERE s.cd_produto = t.cd_produto), 0), 0),
         t.nr_quantidade_producao = IF(IFNULL(p_fg_reservado_op, 0), IFNULL((SELECT SUM(oi.nr_quantidade - IFNULL(oi.nr_quantidade_produzida, 0))
                                          FROM tb_ordem_producao_item oi JOIN tb_ordem_producao op ON op.cd_ordem_producao = oi.cd_ordem_producao
                                         WHERE oi.cd_produto = t.cd_produto AND op.fg_cancelado = 0 AND oi.fg_finalizado <> 2), 0), 0);
  SELECT t.cd_produto, p.nr_codigo_produto, p.ds_produto, t.nr_quantidade_solicitada, t.nr_quantidade_estoque_liquido, t.nr_quantidade_producao,
         CAST(GREATEST(t.nr_quantidade_solicitada - t.nr_quantidade_estoque_liquido - t.nr_quantidade_producao, 0) AS DECIMAL(18,4)) AS nr_quantidade_produzir
    FROM tmp_calcula_mrp t LEFT JOIN tb_produto p ON p.cd_produto = t.cd_produto ORDER BY t.nr_ordem;
  DROP TEMPORARY TABLE tmp_calcula_mrp;
END$$

CREATE OR REPLACE PROCEDURE pr_mrp2_exclui(IN p_cd_mrp INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_mrp_produto WHERE cd_mrp = p_cd_mrp;
  DELETE FROM tb_mrp WHERE cd_mrp = p_cd_mrp;
END$$

-- ===================================================================== quality control
-- Procedures called with SqlParameter arrays take the parameters' own names.

-- clsEstoqueQualidade.Inserir: the analysis indicators of the movement and its analysis values.
CREATE OR REPLACE PROCEDURE pr_estoque_movimentacao_qualidade_inclui(IN xml_dados_estoque_movimentacao_qualidade LONGTEXT, IN cd_usuario_inclusao INT)
BEGIN
  DECLARE v_xml LONGTEXT DEFAULT xml_dados_estoque_movimentacao_qualidade;
  DECLARE v_cd INT DEFAULT fn_xml_texto(v_xml, '/xml/dados_estoque_movimentacao_qualidade/dado_estoque_movimentacao_qualidade/@cd_estoque_movimentacao');
  INSERT INTO tb_estoque_movimentacao_qualidade (cd_estoque_movimentacao, cd_usuario_inclusao) VALUES (v_cd, cd_usuario_inclusao);
  CALL pr_xml_linha_grava(v_xml, '/xml/dados_estoque_movimentacao_qualidade/dado_estoque_movimentacao_qualidade',
    'tb_estoque_movimentacao_qualidade', 'cd_estoque_movimentacao_qualidade', LAST_INSERT_ID());
  CALL pr_xml_linha_grava(v_xml, '/xml/dados_estoque_movimentacao/dado_estoque_movimentacao', 'tb_estoque_movimentacao',
    'cd_estoque_movimentacao', v_cd);
  UPDATE tb_estoque_movimentacao SET ind_movimentacao_quantidade_liberada_qualidade = 1 WHERE cd_estoque_movimentacao = v_cd;
END$$

-- pr_segmento_terceirista_estoque_movimentacao_somente_qualidade_inclui: the base class sends the analysis under
-- xml/dados_estoque_movimentacao_qualidade, Segmento.Terceirista's straight under xml (with its quality items).
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_estoque_movimentacao_somente_qu_8dacbc4c(IN xml_dados_estoque_movimentacao_qualidade LONGTEXT,
  IN cd_usuario_inclusao INT)
BEGIN
  DECLARE v_xml LONGTEXT DEFAULT xml_dados_estoque_movimentacao_qualidade;
  DECLARE v_cd INT;
  INSERT INTO tb_estoque_movimentacao_qualidade (cd_estoque_movimentacao, cd_usuario_inclusao, fg_somente_qualidade)
  VALUES (fn_xml_texto(v_xml, '/descendant::dado_estoque_movimentacao_qualidade[1]/@cd_estoque_movimentacao'), cd_usuario_inclusao, 1);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_xml_linha_grava(v_xml, '/descendant::dado_estoque_movimentacao_qualidade[1]',
    'tb_estoque_movimentacao_qualidade', 'cd_estoque_movimentacao_qualidade', v_cd);
  CALL pr_xml_linhas_grava(v_xml, '/descendant::dado_estoque_movimentacao_qualidade[1]/dado_qualidade_item',
    'tb_segmento_autopeca_qualidade_item', 'cd_estoque_movimentacao_qualidade', v_cd);
END$$

-- clsEstoqueQualidade.Carregar: the latest analysis, the movement's analysis values, what kind of item it is.
CREATE OR REPLACE PROCEDURE pr_estoque_movimentacao_qualidade_seleciona(IN cd_estoque_movimentacao INT)
BEGIN
  DECLARE v_primeiro TINYINT(1);
  SELECT q.* FROM tb_estoque_movimentacao_qualidade q WHERE q.cd_estoque_movimentacao = cd_estoque_movimentacao
   ORDER BY q.cd_estoque_movimentacao_qualidade DESC LIMIT 1;
  SELECT m.cd_estoque_movimentacao, m.ds_quantidade_retida, m.nr_analise_densidade_maxima, m.nr_analise_densidade_minima,
         m.nr_analise_densidade_resultado, m.nr_analise_refracao_minima, m.nr_analise_refracao_maxima, m.nr_analise_refracao_resultado,
         m.ds_analise_ctrl_olfativo_resultado, m.cd_cores, m.fg_laudo, m.nr_lote, m.dt_fabricacao, m.dt_validade
    FROM tb_estoque_movimentacao m WHERE m.cd_estoque_movimentacao = cd_estoque_movimentacao;
  SELECT NOT EXISTS (SELECT 1 FROM tb_estoque_movimentacao a WHERE a.cd_produto <=> m.cd_produto AND a.cd_materia_prima <=> m.cd_materia_prima
                        AND a.cd_estoque_movimentacao < m.cd_estoque_movimentacao)
    INTO v_primeiro FROM tb_estoque_movimentacao m WHERE m.cd_estoque_movimentacao = cd_estoque_movimentacao;
  SELECT IF(m.cd_materia_prima IS NOT NULL, 1, IF(m.cd_ingrediente IS NOT NULL, 2, 0)) AS ind_tipo_produto, v_primeiro AS fg_primeiro_produto
    FROM tb_estoque_movimentacao m WHERE m.cd_estoque_movimentacao = cd_estoque_movimentacao;
END$$

-- Paged list of movements to analyse (by product or raw-material code, entry type, lot, analysed or not).
CREATE OR REPLACE PROCEDURE pr_estoque_movimentacao_qualidade_seleciona_paginada(IN p_nr_codigo VARCHAR(50), IN p_ind_tipo_entrada INT, IN p_nr_lote VARCHAR(50),
  IN p_fg_aferido TINYINT(1), IN p_cd_pedido INT, IN p_cd_ordem_producao INT, IN p_nr_pagina INT, IN p_nr_tamanho_pagina INT, IN p_ds_ordenacao VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_nr_tamanho_pagina, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_nr_pagina, 1), 1) - 1) * v_tamanho;
  SELECT m.cd_estoque_movimentacao, m.dt_movimentacao, m.cd_produto, m.cd_materia_prima, COALESCE(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo,
         COALESCE(p.ds_produto, mp.ds_materia_prima) AS ds_descricao, m.nr_lote, m.nr_quantidade, m.ind_movimentacao_quantidade_liberada_qualidade
    FROM tb_estoque_movimentacao m
    LEFT JOIN tb_produto p ON p.cd_produto = m.cd_produto
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   WHERE m.ind_movimentacao = 0
     AND (p_nr_codigo IS NULL OR p.nr_codigo_produto = p_nr_codigo OR mp.nr_codigo_materia_prima = p_nr_codigo)
     AND (p_ind_tipo_entrada IS NULL OR (p_ind_tipo_entrada = 1) = (m.cd_materia_prima IS NOT NULL))
     AND (p_nr_lote IS NULL OR m.nr_lote = p_nr_lote)
     AND (p_fg_aferido IS NULL OR p_fg_aferido = EXISTS (SELECT 1 FROM tb_estoque_movimentacao_qualidade q WHERE q.cd_estoque_movimentacao = m.cd_estoque_movimentacao))
     AND (p_cd_pedido IS NULL OR m.cd_pedido_compra = p_cd_pedido OR m.cd_pedido_venda = p_cd_pedido)
     AND (p_cd_ordem_producao IS NULL OR m.cd_ordem_producao = p_cd_ordem_producao)
   ORDER BY m.cd_estoque_movimentacao DESC LIMIT v_inicio, v_tamanho;
END$$

-- Quality table (clsTabelaQualidade).
CREATE OR REPLACE PROCEDURE pr_qualidade_seleciona(IN p_cd_qualidade INT, IN p_ds_caracteristica VARCHAR(200), IN p_ds_metodo VARCHAR(200),
  IN p_ds_referencia_farmacopeia VARCHAR(200))
BEGIN
  SELECT q.* FROM tb_qualidade q
   WHERE q.fg_excluido = 0 AND (p_cd_qualidade IS NULL OR q.cd_qualidade = p_cd_qualidade)
     AND (p_ds_caracteristica IS NULL OR q.ds_caracteristica LIKE CONCAT('%', p_ds_caracteristica, '%'))
     AND (p_ds_metodo IS NULL OR q.ds_metodo LIKE CONCAT('%', p_ds_metodo, '%'))
     AND (p_ds_referencia_farmacopeia IS NULL OR q.ds_referencia_farmacopeia = p_ds_referencia_farmacopeia)
   ORDER BY q.ds_caracteristica;
END$$

CREATE OR REPLACE PROCEDURE pr_qualidade_inclui(IN p_ds_caracteristica VARCHAR(200), IN p_ds_metodo VARCHAR(200), IN p_ds_especificacao VARCHAR(200),
  IN p_ds_unidade VARCHAR(50), IN p_ds_descricao_metodo VARCHAR(1000), IN p_ds_arquivo VARCHAR(200), IN p_ds_arquivo_identificador VARCHAR(200),
  IN p_cd_usuario INT, IN p_fg_tipo_analise INT, IN p_ds_referencia_farmacopeia VARCHAR(200))
BEGIN
  INSERT INTO tb_qualidade (ds_caracteristica, ds_metodo, ds_especificacao, ds_unidade, ds_descricao_metodo, ds_arquivo, ds_arquivo_identificador,
    cd_usuario_inclusao, fg_tipo_analise, ds_referencia_farmacopeia)
  VALUES (p_ds_caracteristica, p_ds_metodo, p_ds_especificacao, p_ds_unidade, p_ds_descricao_metodo, p_ds_arquivo, p_ds_arquivo_identificador,
    p_cd_usuario, p_fg_tipo_analise, p_ds_referencia_farmacopeia);
END$$

CREATE OR REPLACE PROCEDURE pr_qualidade_altera(IN p_cd_qualidade INT, IN p_ds_caracteristica VARCHAR(200), IN p_ds_metodo VARCHAR(200),
  IN p_ds_especificacao VARCHAR(200), IN p_ds_unidade VARCHAR(50), IN p_ds_descricao_metodo VARCHAR(1000), IN p_ds_arquivo VARCHAR(200),
  IN p_ds_arquivo_identificador VARCHAR(200), IN p_cd_usuario INT, IN p_fg_tipo_analise INT, IN p_ds_referencia_farmacopeia VARCHAR(200))
BEGIN
  UPDATE tb_qualidade SET ds_caracteristica = p_ds_caracteristica, ds_metodo = p_ds_metodo, ds_especificacao = p_ds_especificacao,
         ds_unidade = p_ds_unidade, ds_descricao_metodo = p_ds_descricao_metodo, ds_arquivo = p_ds_arquivo,
         ds_arquivo_identificador = p_ds_arquivo_identificador, fg_tipo_analise = p_fg_tipo_analise,
         ds_referencia_farmacopeia = p_ds_referencia_farmacopeia
   WHERE cd_qualidade = p_cd_qualidade;
END$$

CREATE OR REPLACE PROCEDURE pr_qualidade_exclui(IN p_cd_qualidade INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_qualidade SET fg_excluido = 1 WHERE cd_qualidade = p_cd_qualidade;
END$$

-- Analytical methods (clsMetodoAnalitico).
CREATE OR REPLACE PROCEDURE pr_metodo_analitico_inclui(IN p_nr_codigo_metodo_analitico VARCHAR(20), IN p_ds_metodo_analitico VARCHAR(1000),
  IN p_ds_titulo VARCHAR(1000), IN p_ds_fonte VARCHAR(1000), IN p_fg_ativo TINYINT(1), IN p_ds_materiais TEXT, IN p_ds_reagentes TEXT,
  IN p_ds_procedimentos TEXT, IN p_ds_anvisa TEXT, IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_metodo_analitico (nr_codigo_metodo_analitico, ds_metodo_analitico, ds_titulo, ds_fonte, fg_ativo, ds_materiais, ds_reagentes,
    ds_procedimentos, ds_anvisa, cd_usuario_inclusao)
  VALUES (p_nr_codigo_metodo_analitico, p_ds_metodo_analitico, p_ds_titulo, p_ds_fonte, IFNULL(p_fg_ativo, 0), p_ds_materiais, p_ds_reagentes,
    p_ds_procedimentos, p_ds_anvisa, p_cd_usuario);
  SELECT LAST_INSERT_ID() AS cd_metodo_analitico;
END$$

CREATE OR REPLACE PROCEDURE pr_metodo_analitico_altera(IN cd_metodo_analitico INT, IN nr_codigo_metodo_analitico VARCHAR(20),
  IN ds_metodo_analitico VARCHAR(1000), IN ds_titulo VARCHAR(1000), IN ds_fonte VARCHAR(1000), IN fg_ativo TINYINT(1), IN ds_materiais TEXT,
  IN ds_reagentes TEXT, IN ds_procedimentos TEXT, IN ds_anvisa TEXT, IN cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_metodo_analitico m SET m.nr_codigo_metodo_analitico = nr_codigo_metodo_analitico, m.ds_metodo_analitico = ds_metodo_analitico,
         m.ds_titulo = ds_titulo, m.ds_fonte = ds_fonte, m.fg_ativo = IFNULL(fg_ativo, 0), m.ds_materiais = ds_materiais,
         m.ds_reagentes = ds_reagentes, m.ds_procedimentos = ds_procedimentos, m.ds_anvisa = ds_anvisa,
         m.cd_usuario_alteracao = cd_usuario_alteracao, m.dt_alteracao = NOW()
   WHERE m.cd_metodo_analitico = cd_metodo_analitico;
END$$

CREATE OR REPLACE PROCEDURE pr_metodo_analitico_exclui(IN cd_metodo_analitico INT, IN cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_metodo_analitico m SET m.fg_excluido = 1, m.cd_usuario_alteracao = cd_usuario_alteracao, m.dt_alteracao = NOW()
   WHERE m.cd_metodo_analitico = cd_metodo_analitico;
END$$

CREATE OR REPLACE PROCEDURE pr_metodo_analitico_seleciona(IN cd_metodo_analitico INT, IN nr_codigo_metodo_analitico VARCHAR(300))
BEGIN
  SELECT m.* FROM tb_metodo_analitico m
   WHERE m.fg_excluido = 0 AND (cd_metodo_analitico IS NULL OR m.cd_metodo_analitico = cd_metodo_analitico)
     AND (nr_codigo_metodo_analitico IS NULL OR m.nr_codigo_metodo_analitico = nr_codigo_metodo_analitico);
END$$

CREATE OR REPLACE PROCEDURE pr_metodo_analitico_seleciona_paginada(IN nr_codigo_metodo_analitico VARCHAR(20), IN ds_metodo_analitico VARCHAR(1000),
  IN ds_titulo VARCHAR(1000), IN PAGE INT, IN PAGECOUNT INT, IN SORTEXPRESSION VARCHAR(300))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(PAGECOUNT, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(PAGE, 1), 1) - 1) * v_tamanho;
  SELECT m.* FROM tb_metodo_analitico m
   WHERE m.fg_excluido = 0
     AND (nr_codigo_metodo_analitico IS NULL OR m.nr_codigo_metodo_analitico = nr_codigo_metodo_analitico)
     AND (ds_metodo_analitico IS NULL OR m.ds_metodo_analitico LIKE CONCAT('%', ds_metodo_analitico, '%'))
     AND (ds_titulo IS NULL OR m.ds_titulo LIKE CONCAT('%', ds_titulo, '%'))
   ORDER BY m.ds_metodo_analitico LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_metodo_analitico m
   WHERE m.fg_excluido = 0 AND (nr_codigo_metodo_analitico IS NULL OR m.nr_codigo_metodo_analitico = nr_codigo_metodo_analitico)
     AND (ds_metodo_analitico IS NULL OR m.ds_metodo_analitico LIKE CONCAT('%', ds_metodo_analitico, '%'))
     AND (ds_titulo IS NULL OR m.ds_titulo LIKE CONCAT('%', ds_titulo, '%'));
END$$

-- Technical specs and sub-specs (clsEspecificacaoTecnica, clsSubEspecificacaoTecnica).
CREATE OR REPLACE PROCEDURE pr_especificacao_tecnica_seleciona(IN p_cd_especificacao_tecnica INT, IN p_ds_especificacao_tecnica VARCHAR(200),
  IN p_ds_valor_padrao VARCHAR(200))
BEGIN
  SELECT e.* FROM tb_especificacao_tecnica e
   WHERE e.fg_excluido = 0 AND (p_cd_especificacao_tecnica IS NULL OR e.cd_especificacao_tecnica = p_cd_especificacao_tecnica)
     AND (p_ds_especificacao_tecnica IS NULL OR e.ds_especificacao_tecnica LIKE CONCAT('%', p_ds_especificacao_tecnica, '%'))
     AND (p_ds_valor_padrao IS NULL OR e.ds_valor_padrao = p_ds_valor_padrao)
   ORDER BY e.nr_ordem, e.ds_especificacao_tecnica;
END$$

CREATE OR REPLACE PROCEDURE pr_especificacao_tecnica_inclui(IN p_ds_especificacao_tecnica VARCHAR(200), IN p_ds_valor_padrao VARCHAR(200),
  IN p_cd_usuario INT, IN p_nr_ordem INT)
BEGIN
  INSERT INTO tb_especificacao_tecnica (ds_especificacao_tecnica, ds_valor_padrao, cd_usuario_inclusao, nr_ordem)
  VALUES (p_ds_especificacao_tecnica, p_ds_valor_padrao, p_cd_usuario, p_nr_ordem);
END$$

CREATE OR REPLACE PROCEDURE pr_especificacao_tecnica_altera(IN p_cd_especificacao_tecnica INT, IN p_ds_especificacao_tecnica VARCHAR(200),
  IN p_ds_valor_padrao VARCHAR(200), IN p_cd_usuario INT, IN p_nr_ordem INT)
BEGIN
  UPDATE tb_especificacao_tecnica SET ds_especificacao_tecnica = p_ds_especificacao_tecnica, ds_valor_padrao = p_ds_valor_padrao, nr_ordem = p_nr_ordem
   WHERE cd_especificacao_tecnica = p_cd_especificacao_tecnica;
END$$

CREATE OR REPLACE PROCEDURE pr_especificacao_tecnica_exclui(IN p_cd_especificacao_tecnica INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_especificacao_tecnica SET fg_excluido = 1 WHERE cd_especificacao_tecnica = p_cd_especificacao_tecnica;
END$$

CREATE OR REPLACE PROCEDURE pr_sub_especificacao_tecnica_seleciona(IN p_cd_sub_especificacao_tecnica INT, IN p_cd_especificacao_tecnica INT,
  IN p_ds_sub_especificacao_tecnica VARCHAR(200), IN p_ds_sub_valor_padrao VARCHAR(200))
BEGIN
  SELECT s.*, e.ds_especificacao_tecnica FROM tb_sub_especificacao_tecnica s
    LEFT JOIN tb_especificacao_tecnica e ON e.cd_especificacao_tecnica = s.cd_especificacao_tecnica
   WHERE s.fg_excluido = 0 AND (p_cd_sub_especificacao_tecnica IS NULL OR s.cd_sub_especificacao_tecnica = p_cd_sub_especificacao_tecnica)
     AND (p_cd_especificacao_tecnica IS NULL OR s.cd_especificacao_tecnica = p_cd_especificacao_tecnica)
     AND (p_ds_sub_especificacao_tecnica IS NULL OR s.ds_sub_especificacao_tecnica LIKE CONCAT('%', p_ds_sub_especificacao_tecnica, '%'))
     AND (p_ds_sub_valor_padrao IS NULL OR s.ds_sub_valor_padrao = p_ds_sub_valor_padrao)
   ORDER BY s.ds_sub_especificacao_tecnica;
END$$

CREATE OR REPLACE PROCEDURE pr_sub_especificacao_tecnica_seleciona_paginada(IN p_ds_sub_especificacao_tecnica VARCHAR(200),
  IN p_ds_sub_valor_padrao VARCHAR(200), IN p_cd_especificacao_tecnica INT, IN p_nr_pagina INT, IN p_nr_tamanho_pagina INT, IN p_ds_ordenacao VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_nr_tamanho_pagina, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_nr_pagina, 1), 1) - 1) * v_tamanho;
  SELECT s.*, e.ds_especificacao_tecnica FROM tb_sub_especificacao_tecnica s
    LEFT JOIN tb_especificacao_tecnica e ON e.cd_especificacao_tecnica = s.cd_especificacao_tecnica
   WHERE s.fg_excluido = 0 AND (p_cd_especificacao_tecnica IS NULL OR s.cd_especificacao_tecnica = p_cd_especificacao_tecnica)
     AND (p_ds_sub_especificacao_tecnica IS NULL OR s.ds_sub_especificacao_tecnica LIKE CONCAT('%', p_ds_sub_especificacao_tecnica, '%'))
     AND (p_ds_sub_valor_padrao IS NULL OR s.ds_sub_valor_padrao = p_ds_sub_valor_padrao)
   ORDER BY s.ds_sub_especificacao_tecnica LIMIT v_inicio, v_tamanho;
END$$

CREATE OR REPLACE PROCEDURE pr_sub_especificacao_tecnica_inclui(IN p_ds_sub_especificacao_tecnica VARCHAR(200), IN p_ds_sub_valor_padrao VARCHAR(200),
  IN p_cd_especificacao_tecnica INT, IN p_cd_usuario INT, IN p_ds_ingles VARCHAR(200), IN p_ds_espanhol VARCHAR(200))
BEGIN
  INSERT INTO tb_sub_especificacao_tecnica (ds_sub_especificacao_tecnica, ds_sub_valor_padrao, cd_especificacao_tecnica, cd_usuario_inclusao,
    ds_sub_especificacao_tecnica_ingles, ds_sub_especificacao_tecnica_espanhol)
  VALUES (p_ds_sub_especificacao_tecnica, p_ds_sub_valor_padrao, p_cd_especificacao_tecnica, p_cd_usuario, p_ds_ingles, p_ds_espanhol);
END$$

CREATE OR REPLACE PROCEDURE pr_sub_especificacao_tecnica_altera(IN p_cd_sub_especificacao_tecnica INT, IN p_cd_especificacao_tecnica INT,
  IN p_ds_sub_especificacao_tecnica VARCHAR(200), IN p_ds_sub_valor_padrao VARCHAR(200), IN p_cd_usuario INT, IN p_ds_ingles VARCHAR(200),
  IN p_ds_espanhol VARCHAR(200))
BEGIN
  UPDATE tb_sub_especificacao_tecnica SET cd_especificacao_tecnica = p_cd_especificacao_tecnica, ds_sub_especificacao_tecnica = p_ds_sub_especificacao_tecnica,
         ds_sub_valor_padrao = p_ds_sub_valor_padrao, ds_sub_especificacao_tecnica_ingles = p_ds_ingles, ds_sub_especificacao_tecnica_espanhol = p_ds_espanhol
   WHERE cd_sub_especificacao_tecnica = p_cd_sub_especificacao_tecnica;
END$$

CREATE OR REPLACE PROCEDURE pr_sub_especificacao_tecnica_exclui(IN p_cd_sub_especificacao_tecnica INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_sub_especificacao_tecnica SET fg_excluido = 1 WHERE cd_sub_especificacao_tecnica = p_cd_sub_especificacao_tecnica;
END$$

-- Hazard standards (clsTabelaNorma).
CREATE OR REPLACE PROCEDURE pr_normas_seleciona(IN p_cd_normas INT, IN p_ds_norma VARCHAR(200))
BEGIN
  SELECT n.* FROM tb_normas n
   WHERE n.fg_excluido = 0 AND (p_cd_normas IS NULL OR n.cd_normas = p_cd_normas)
     AND (p_ds_norma IS NULL OR n.ds_norma LIKE CONCAT('%', p_ds_norma, '%'))
   ORDER BY n.ds_norma;
END$$

CREATE OR REPLACE PROCEDURE pr_normas_inclui(IN p_ds_norma VARCHAR(200), IN p_ds_palavra_advertencia VARCHAR(200), IN p_ds_frase_perigo VARCHAR(1000),
  IN p_ds_img_pictograma VARCHAR(200), IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_normas (ds_norma, ds_palavra_advertencia, ds_frase_perigo, ds_img_pictograma, cd_usuario_inclusao)
  VALUES (p_ds_norma, p_ds_palavra_advertencia, p_ds_frase_perigo, p_ds_img_pictograma, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_normas_altera(IN p_cd_normas INT, IN p_ds_norma VARCHAR(200), IN p_ds_palavra_advertencia VARCHAR(200),
  IN p_ds_frase_perigo VARCHAR(1000), IN p_ds_img_pictograma VARCHAR(200), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_normas SET ds_norma = p_ds_norma, ds_palavra_advertencia = p_ds_palavra_advertencia, ds_frase_perigo = p_ds_frase_perigo,
         ds_img_pictograma = p_ds_img_pictograma
   WHERE cd_normas = p_cd_normas;
END$$

CREATE OR REPLACE PROCEDURE pr_normas_exclui(IN p_cd_normas INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_normas SET fg_excluido = 1 WHERE cd_normas = p_cd_normas;
END$$

-- Lot revalidations: the record, and the new validity on the movement (or the production-order item) it revalidates.
CREATE OR REPLACE PROCEDURE pr_revalidacao_grava(IN p_xml LONGTEXT, IN p_caminho VARCHAR(200), IN p_ds_tipo VARCHAR(30), IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_revalidacao (ds_tipo, cd_usuario_inclusao) VALUES (p_ds_tipo, p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_xml_linha_grava(p_xml, p_caminho, 'tb_revalidacao', 'cd_revalidacao', v_cd);
  UPDATE tb_revalidacao r
    LEFT JOIN tb_estoque_movimentacao m ON m.cd_estoque_movimentacao = r.cd_estoque_movimentacao
    LEFT JOIN tb_ordem_producao_item i ON i.cd_ordem_producao_item = r.cd_ordem_producao_item
     SET r.dt_validade_original = IFNULL(r.dt_validade_original, COALESCE(m.dt_validade, i.dt_validade)),
         r.nr_lote = IFNULL(r.nr_lote, COALESCE(m.nr_lote, i.nr_lote)),
         r.dt_revalidacao = IFNULL(r.dt_revalidacao, NOW())
   WHERE r.cd_revalidacao = v_cd;
  UPDATE tb_estoque_movimentacao m JOIN tb_revalidacao r ON r.cd_estoque_movimentacao = m.cd_estoque_movimentacao
     SET m.dt_validade = r.dt_validade WHERE r.cd_revalidacao = v_cd AND r.dt_validade IS NOT NULL;
  UPDATE tb_ordem_producao_item i JOIN tb_revalidacao r ON r.cd_ordem_producao_item = i.cd_ordem_producao_item
     SET i.dt_validade = r.dt_validade WHERE r.cd_revalidacao = v_cd AND r.dt_validade IS NOT NULL;
END$$

CREATE OR REPLACE PROCEDURE pr_revalidacao_materia_prima_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_revalidacao_grava(p_xml, '/xml/dados_revalidacao_materia_prima/dado_revalidacao_materia_prima', 'MATERIA_PRIMA', p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_revalidacao_produto_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_revalidacao_grava(p_xml, '/xml/dados_revalidacao_produto/dado_revalidacao_produto', 'PRODUTO', p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_revalidacao_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_revalidacao_grava(p_xml, '/xml/dados_ordem_producao_item_revalidacao/dado_ordem_producao_item_revalidacao', 'ORDEM_PRODUCAO_ITEM', p_cd_usuario);
END$$

CREATE OR REPLACE VIEW vw_revalidacao AS
SELECT r.*, COALESCE(m.cd_materia_prima, NULL) AS cd_materia_prima, COALESCE(m.cd_produto, i.cd_produto) AS cd_produto,
       mp.nr_codigo_materia_prima, mp.ds_materia_prima, p.nr_codigo_produto, p.ds_produto, i.cd_ordem_producao, pv.cd_cliente, pv.cd_executivo_conta
  FROM tb_revalidacao r
  LEFT JOIN tb_estoque_movimentacao m ON m.cd_estoque_movimentacao = r.cd_estoque_movimentacao
  LEFT JOIN tb_ordem_producao_item i ON i.cd_ordem_producao_item = r.cd_ordem_producao_item
  LEFT JOIN tb_ordem_producao op ON op.cd_ordem_producao = i.cd_ordem_producao
  LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = op.cd_pedido_venda
  LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
  LEFT JOIN tb_produto p ON p.cd_produto = COALESCE(m.cd_produto, i.cd_produto)$$

-- The lots that can be revalidated (by client, account executive, production order, lot).
CREATE OR REPLACE PROCEDURE pr_revalidacao_lotes_seleciona(IN p_ds_tipo VARCHAR(30), IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_cd_ordem_producao INT, IN p_nr_lote VARCHAR(50))
BEGIN
  SELECT m.cd_estoque_movimentacao, m.cd_produto, m.cd_materia_prima, m.nr_lote, m.dt_fabricacao, m.dt_validade, m.cd_ordem_producao, m.nr_quantidade
    FROM tb_estoque_movimentacao m
   WHERE m.ind_movimentacao = 0 AND m.nr_lote IS NOT NULL
     AND (p_ds_tipo <> 'MATERIA_PRIMA' OR m.cd_materia_prima IS NOT NULL)
     AND (p_ds_tipo <> 'PRODUTO' OR m.cd_produto IS NOT NULL)
     AND (p_cd_cliente IS NULL OR m.cd_cliente = p_cd_cliente)
     AND (p_cd_ordem_producao IS NULL OR m.cd_ordem_producao = p_cd_ordem_producao)
     AND (p_nr_lote IS NULL OR m.nr_lote = p_nr_lote)
   ORDER BY m.dt_validade;
END$$

CREATE OR REPLACE PROCEDURE pr_revalidacao_materia_prima_seleciona(IN p_cd_cliente INT, IN p_cd_executivo_conta INT, IN p_cd_ordem_producao INT,
  IN p_nr_lote VARCHAR(50))
BEGIN
  CALL pr_revalidacao_lotes_seleciona('MATERIA_PRIMA', p_cd_cliente, p_cd_executivo_conta, p_cd_ordem_producao, p_nr_lote);
END$$

CREATE OR REPLACE PROCEDURE pr_revalidacao_produto_seleciona(IN p_cd_cliente INT, IN p_cd_executivo_conta INT, IN p_cd_ordem_producao INT,
  IN p_nr_lote VARCHAR(50))
BEGIN
  CALL pr_revalidacao_lotes_seleciona('PRODUTO', p_cd_cliente, p_cd_executivo_conta, p_cd_ordem_producao, p_nr_lote);
END$$

CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_revalidacao_seleciona(IN p_cd_cliente INT, IN p_cd_executivo_conta INT, IN p_cd_ordem_producao INT,
  IN p_nr_lote VARCHAR(50))
BEGIN
  SELECT v.* FROM vw_ordem_producao_item v
   WHERE (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente) AND (p_cd_ordem_producao IS NULL OR v.cd_ordem_producao = p_cd_ordem_producao)
     AND (p_nr_lote IS NULL OR v.nr_lote = p_nr_lote)
   ORDER BY v.cd_ordem_producao_item;
END$$

-- Revalidations done (paged).
CREATE OR REPLACE PROCEDURE pr_revalidacao_seleciona_paginada(IN p_ds_tipo VARCHAR(30), IN p_cd_item INT, IN p_nr_lote VARCHAR(50), IN p_dt_de DATETIME,
  IN p_dt_ate DATETIME, IN p_nr_pagina INT, IN p_nr_tamanho_pagina INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_nr_tamanho_pagina, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_nr_pagina, 1), 1) - 1) * v_tamanho;
  SELECT v.* FROM vw_revalidacao v
   WHERE v.ds_tipo = p_ds_tipo
     AND (p_cd_item IS NULL OR (p_ds_tipo = 'MATERIA_PRIMA' AND v.cd_materia_prima = p_cd_item) OR (p_ds_tipo = 'PRODUTO' AND v.cd_produto = p_cd_item))
     AND (p_nr_lote IS NULL OR v.nr_lote = p_nr_lote)
     AND (p_dt_de IS NULL OR v.dt_revalidacao >= p_dt_de)
     AND (p_dt_ate IS NULL OR v.dt_revalidacao < p_dt_ate + INTERVAL 1 DAY)
   ORDER BY v.cd_revalidacao DESC LIMIT v_inicio, v_tamanho;
END$$

CREATE OR REPLACE PROCEDURE pr_revalidacao_materia_prima_seleciona_paginada(IN p_cd_materia_prima INT, IN p_nr_lote VARCHAR(50), IN p_dt_de DATETIME,
  IN p_dt_ate DATETIME, IN p_nr_pagina INT, IN p_nr_tamanho_pagina INT, IN p_ds_ordenacao VARCHAR(100))
BEGIN
  CALL pr_revalidacao_seleciona_paginada('MATERIA_PRIMA', p_cd_materia_prima, p_nr_lote, p_dt_de, p_dt_ate, p_nr_pagina, p_nr_tamanho_pagina);
END$$

CREATE OR REPLACE PROCEDURE pr_revalidacao_produto_seleciona_paginada(IN p_cd_produto INT, IN p_nr_lote VARCHAR(50), IN p_dt_de DATETIME,
  IN p_dt_ate DATETIME, IN p_nr_pagina INT, IN p_nr_tamanho_pagina INT, IN p_ds_ordenacao VARCHAR(100))
BEGIN
  CALL pr_revalidacao_seleciona_paginada('PRODUTO', p_cd_produto, p_nr_lote, p_dt_de, p_dt_ate, p_nr_pagina, p_nr_tamanho_pagina);
END$$

CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_revalidacao_seleciona_paginada(IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_cd_ordem_producao INT, IN p_nr_lote VARCHAR(50), IN p_nr_pagina INT, IN p_nr_tamanho_pagina INT, IN p_ds_ordenacao VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_nr_tamanho_pagina, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_nr_pagina, 1), 1) - 1) * v_tamanho;
  SELECT v.* FROM vw_revalidacao v
   WHERE v.ds_tipo = 'ORDEM_PRODUCAO_ITEM' AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente)
     AND (p_cd_ordem_producao IS NULL OR v.cd_ordem_producao = p_cd_ordem_producao) AND (p_nr_lote IS NULL OR v.nr_lote = p_nr_lote)
   ORDER BY v.cd_revalidacao DESC LIMIT v_inicio, v_tamanho;
END$$

-- ===================================================================== WMS and pickups

-- clsWMSEndereco.Inserir/Alterar: the address and the product categories it takes.
CREATE OR REPLACE PROCEDURE pr_wms_endereco_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULLIF(fn_xml_texto(p_xml, '/xml/dados_wms_endereco/dado_wms_endereco/@cd_wms_endereco'), '');
  IF v_cd IS NULL THEN
    INSERT INTO tb_wms_endereco (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET v_cd = LAST_INSERT_ID();
  ELSE
    UPDATE tb_wms_endereco SET cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW() WHERE cd_wms_endereco = v_cd;
  END IF;
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_wms_endereco/dado_wms_endereco', 'tb_wms_endereco', 'cd_wms_endereco', v_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_wms_endereco/dado_categoria_produto', 'tb_wms_endereco_categoria_produto', 'cd_wms_endereco', v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_wms_endereco_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_wms_endereco_grava(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_wms_endereco_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_wms_endereco_grava(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_wms_endereco_exclui(IN p_cd_wms_endereco INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_wms_endereco SET fg_excluido = 1, cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW() WHERE cd_wms_endereco = p_cd_wms_endereco;
END$$

-- Address type: 1 fixed, 2 transitional, 3 mobile. The paged searches take the page before its size (the class's
-- pageSize slot carries the page: ValidaEnderecosLancamento asks for page 1 of 10).
CREATE OR REPLACE VIEW vw_wms_endereco AS
SELECT e.*, CONCAT_WS('.', e.ds_rua, e.ds_predio, NULLIF(e.ds_andar, '')) AS ds_endereco_completo,
       CAST(IF(e.fg_transitorio, 2, IF(e.fg_movel, 3, 1)) AS SIGNED) AS ind_tipo_endereco
  FROM tb_wms_endereco e WHERE e.fg_excluido = 0$$

CREATE OR REPLACE PROCEDURE pr_wms_endereco_seleciona(IN p_cd_wms_endereco INT, IN p_ind_tipo_endereco INT)
BEGIN
  SELECT v.* FROM vw_wms_endereco v
   WHERE (p_cd_wms_endereco IS NULL OR v.cd_wms_endereco = p_cd_wms_endereco)
     AND (p_ind_tipo_endereco IS NULL OR v.ind_tipo_endereco = p_ind_tipo_endereco)
   ORDER BY v.ds_endereco_completo;
  SELECT c.cd_categoria_produto, cp.ds_categoria_produto FROM tb_wms_endereco_categoria_produto c
    LEFT JOIN tb_categoria_produto cp ON cp.cd_categoria_produto = c.cd_categoria_produto
   WHERE c.cd_wms_endereco = p_cd_wms_endereco ORDER BY c.id_linha;
END$$

CREATE OR REPLACE PROCEDURE pr_wms_endereco_seleciona_paginada(IN p_ds_endereco VARCHAR(100), IN p_ds_rua VARCHAR(30), IN p_ds_predio VARCHAR(30),
  IN p_ds_andar VARCHAR(30), IN p_ind_tipo_endereco INT, IN p_cd_categoria_produto INT, IN p_nr_pagina INT, IN p_nr_tamanho_pagina INT,
  IN p_ds_ordenacao VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_nr_tamanho_pagina, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_nr_pagina, 1), 1) - 1) * v_tamanho;
  SELECT v.* FROM vw_wms_endereco v
   WHERE (p_ds_endereco IS NULL OR v.ds_endereco LIKE CONCAT('%', p_ds_endereco, '%'))
     AND (p_ds_rua IS NULL OR v.ds_rua = p_ds_rua)
     AND (p_ds_predio IS NULL OR v.ds_predio = p_ds_predio)
     AND (p_ds_andar IS NULL OR v.ds_andar = p_ds_andar)
     AND (p_ind_tipo_endereco IS NULL OR v.ind_tipo_endereco = p_ind_tipo_endereco)
     AND (p_cd_categoria_produto IS NULL OR EXISTS (SELECT 1 FROM tb_wms_endereco_categoria_produto c
                                                    WHERE c.cd_wms_endereco = v.cd_wms_endereco AND c.cd_categoria_produto = p_cd_categoria_produto))
   ORDER BY v.ds_endereco_completo LIMIT v_inicio, v_tamanho;
END$$

CREATE OR REPLACE PROCEDURE pr_wms_seleciona_endereco_paginada(IN p_ds_endereco VARCHAR(100), IN p_ds_rua VARCHAR(30), IN p_ds_predio VARCHAR(30),
  IN p_ds_andar VARCHAR(30), IN p_ind_tipo_endereco INT, IN p_cd_categoria_produto INT, IN p_nr_pagina INT, IN p_nr_tamanho_pagina INT,
  IN p_ds_ordenacao VARCHAR(100))
BEGIN
  CALL pr_wms_endereco_seleciona_paginada(p_ds_endereco, p_ds_rua, p_ds_predio, p_ds_andar, p_ind_tipo_endereco, p_cd_categoria_produto,
    p_nr_pagina, p_nr_tamanho_pagina, p_ds_ordenacao);
END$$

CREATE OR REPLACE PROCEDURE pr_wms_endereco_seleciona_categoria_produto(IN p_cd_wms_endereco INT)
BEGIN
  SELECT c.cd_categoria_produto, cp.ds_categoria_produto FROM tb_wms_endereco_categoria_produto c
    LEFT JOIN tb_categoria_produto cp ON cp.cd_categoria_produto = c.cd_categoria_produto
   WHERE c.cd_wms_endereco = p_cd_wms_endereco ORDER BY c.id_linha;
END$$

-- The picking addresses (fixed ones) that hold a product.
CREATE OR REPLACE PROCEDURE pr_wms_endereco_produto_consulta(IN p_cd_produto INT)
BEGIN
  SELECT v.cd_wms_endereco, v.ds_endereco_completo, ep.nr_lote, ep.nr_quantidade FROM tb_wms_endereco_produto ep
    JOIN vw_wms_endereco v ON v.cd_wms_endereco = ep.cd_wms_endereco
   WHERE ep.cd_produto = p_cd_produto AND ep.nr_quantidade > 0 AND v.ind_tipo_endereco = 1 ORDER BY v.ds_endereco_completo;
END$$

-- Finds an address by street, building and level (the level may be empty); an unknown one is an error.
CREATE OR REPLACE PROCEDURE pr_wms_endereco_localiza(IN p_ds_rua VARCHAR(30), IN p_ds_predio VARCHAR(30), IN p_ds_andar VARCHAR(30), OUT p_cd INT)
BEGIN
  SET p_cd = NULL;
  SELECT MIN(cd_wms_endereco) INTO p_cd FROM tb_wms_endereco
   WHERE fg_excluido = 0 AND ds_rua = p_ds_rua AND ds_predio = p_ds_predio AND IFNULL(ds_andar, '') = IFNULL(p_ds_andar, '');
  IF p_cd IS NULL THEN
    SET @msg_wms = CONCAT('Endereço ', CONCAT_WS('.', p_ds_rua, p_ds_predio, NULLIF(p_ds_andar, '')), ' não encontrado');
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = @msg_wms;
  END IF;
END$$

CREATE OR REPLACE PROCEDURE pr_wms_endereco_completo_localiza(IN p_ds_endereco VARCHAR(100), OUT p_cd INT)
BEGIN
  CALL pr_wms_endereco_localiza(SUBSTRING_INDEX(p_ds_endereco, '.', 1), SUBSTRING_INDEX(SUBSTRING_INDEX(p_ds_endereco, '.', 2), '.', -1),
    IF(LENGTH(p_ds_endereco) - LENGTH(REPLACE(p_ds_endereco, '.', '')) >= 2,
       SUBSTRING(p_ds_endereco, LENGTH(SUBSTRING_INDEX(p_ds_endereco, '.', 2)) + 2), ''), p_cd);
END$$

-- Adds (or, with a negative quantity, takes) an item's lot at an address and records the entry; an exit cannot take
-- more than the address holds.
CREATE OR REPLACE PROCEDURE pr_wms_saldo_movimenta(IN p_ind_tipo CHAR(1), IN p_cd_endereco INT, IN p_cd_origem INT, IN p_cd_produto INT,
  IN p_cd_materia_prima INT, IN p_nr_lote VARCHAR(50), IN p_nr_quantidade DECIMAL(18,4), IN p_cd_pedido_venda INT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  DECLARE v_saldo DECIMAL(18,4) DEFAULT 0;
  SELECT MIN(cd_wms_endereco_produto), IFNULL(SUM(nr_quantidade), 0) INTO v_cd, v_saldo FROM tb_wms_endereco_produto
   WHERE cd_wms_endereco = p_cd_endereco AND cd_produto <=> p_cd_produto AND cd_materia_prima <=> p_cd_materia_prima AND nr_lote <=> p_nr_lote;
  IF v_saldo + p_nr_quantidade < 0 THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Quantidade maior que o saldo do endereço';
  END IF;
  IF v_cd IS NULL THEN
    INSERT INTO tb_wms_endereco_produto (cd_wms_endereco, cd_produto, cd_materia_prima, nr_lote, nr_quantidade, cd_pedido_venda)
    VALUES (p_cd_endereco, p_cd_produto, p_cd_materia_prima, p_nr_lote, p_nr_quantidade, p_cd_pedido_venda);
  ELSE
    UPDATE tb_wms_endereco_produto SET nr_quantidade = nr_quantidade + p_nr_quantidade, cd_pedido_venda = IFNULL(p_cd_pedido_venda, cd_pedido_venda)
     WHERE cd_wms_endereco_produto = v_cd;
  END IF;
  IF p_nr_quantidade > 0 THEN
    INSERT INTO tb_wms_lancamento (ind_tipo, cd_wms_endereco, cd_wms_endereco_origem, cd_produto, cd_materia_prima, nr_lote, nr_quantidade,
      cd_pedido_venda, fg_retirada, cd_usuario_inclusao)
    VALUES (p_ind_tipo, p_cd_endereco, p_cd_origem, p_cd_produto, p_cd_materia_prima, p_nr_lote, p_nr_quantidade, p_cd_pedido_venda, 0, p_cd_usuario);
  ELSEIF p_ind_tipo = 'S' THEN
    INSERT INTO tb_wms_lancamento (ind_tipo, cd_wms_endereco, cd_produto, cd_materia_prima, nr_lote, nr_quantidade, fg_retirada, cd_usuario_inclusao)
    VALUES ('S', p_cd_endereco, p_cd_produto, p_cd_materia_prima, p_nr_lote, -p_nr_quantidade, 1, p_cd_usuario);
  END IF;
END$$

-- The item of an entry: the product (by code or number) or, when p_fg_produto is off, the raw material.
CREATE OR REPLACE PROCEDURE pr_wms_item(IN p_cd INT, IN p_nr_codigo VARCHAR(50), IN p_fg_produto TINYINT(1), OUT p_cd_produto INT, OUT p_cd_materia_prima INT)
BEGIN
  SET p_cd_produto = NULL, p_cd_materia_prima = NULL;
  IF IFNULL(p_fg_produto, 1) THEN
    SET p_cd_produto = IFNULL(p_cd, (SELECT MIN(cd_produto) FROM tb_produto WHERE nr_codigo_produto = p_nr_codigo));
  ELSE
    SET p_cd_materia_prima = IFNULL(p_cd, (SELECT MIN(cd_materia_prima) FROM tb_materia_prima WHERE nr_codigo_materia_prima = p_nr_codigo));
  END IF;
END$$

-- clsWmsLancamento.Inserir: put-away at the destination address.
CREATE OR REPLACE PROCEDURE pr_wms_lancamento_inclui(IN p_ds_rua VARCHAR(30), IN p_ds_predio VARCHAR(30), IN p_ds_andar VARCHAR(30), IN p_cd_produto INT,
  IN p_nr_codigo_produto VARCHAR(50), IN p_nr_lote VARCHAR(50), IN p_nr_quantidade DECIMAL(18,4), IN p_cd_usuario INT, IN p_fg_produto TINYINT(1))
BEGIN
  DECLARE v_endereco, v_produto, v_materia INT;
  CALL pr_wms_endereco_localiza(p_ds_rua, p_ds_predio, p_ds_andar, v_endereco);
  CALL pr_wms_item(p_cd_produto, p_nr_codigo_produto, p_fg_produto, v_produto, v_materia);
  CALL pr_wms_saldo_movimenta('E', v_endereco, NULL, v_produto, v_materia, p_nr_lote, p_nr_quantidade, NULL, p_cd_usuario);
END$$

-- clsWmsLancamento.Saida: takes the quantity out of the current address.
CREATE OR REPLACE PROCEDURE pr_wms_lancamento_saida(IN p_ds_rua VARCHAR(30), IN p_ds_predio VARCHAR(30), IN p_ds_andar VARCHAR(30), IN p_cd_produto INT,
  IN p_nr_codigo_produto VARCHAR(50), IN p_nr_lote VARCHAR(50), IN p_nr_quantidade DECIMAL(18,4), IN p_cd_usuario INT, IN p_fg_produto TINYINT(1))
BEGIN
  DECLARE v_endereco, v_produto, v_materia INT;
  CALL pr_wms_endereco_localiza(p_ds_rua, p_ds_predio, p_ds_andar, v_endereco);
  CALL pr_wms_item(p_cd_produto, p_nr_codigo_produto, p_fg_produto, v_produto, v_materia);
  CALL pr_wms_saldo_movimenta('S', v_endereco, NULL, v_produto, v_materia, p_nr_lote, -p_nr_quantidade, NULL, p_cd_usuario);
END$$

-- clsWmsLancamento.Transferencia: the quantity of a lot from the current address to the destination.
CREATE OR REPLACE PROCEDURE pr_wms_lancamento_tranferencia(IN p_ds_rua VARCHAR(30), IN p_ds_rua_atual VARCHAR(30), IN p_ds_predio VARCHAR(30),
  IN p_ds_predio_atual VARCHAR(30), IN p_ds_andar VARCHAR(30), IN p_ds_andar_atual VARCHAR(30), IN p_cd_produto INT, IN p_nr_codigo_produto VARCHAR(50),
  IN p_nr_lote VARCHAR(50), IN p_nr_quantidade DECIMAL(18,4), IN p_cd_usuario INT, IN p_fg_produto TINYINT(1))
BEGIN
  DECLARE v_destino, v_origem, v_produto, v_materia INT;
  CALL pr_wms_endereco_localiza(p_ds_rua, p_ds_predio, p_ds_andar, v_destino);
  CALL pr_wms_endereco_localiza(p_ds_rua_atual, p_ds_predio_atual, p_ds_andar_atual, v_origem);
  CALL pr_wms_item(p_cd_produto, p_nr_codigo_produto, p_fg_produto, v_produto, v_materia);
  CALL pr_wms_saldo_movimenta('T', v_origem, NULL, v_produto, v_materia, p_nr_lote, -p_nr_quantidade, NULL, p_cd_usuario);
  CALL pr_wms_saldo_movimenta('T', v_destino, v_origem, v_produto, v_materia, p_nr_lote, p_nr_quantidade, NULL, p_cd_usuario);
END$$

-- Moves everything an address holds (of one sales order, when given) to another address.
CREATE OR REPLACE PROCEDURE pr_wms_endereco_transfere_tudo(IN p_ds_atual VARCHAR(100), IN p_ds_destino VARCHAR(100), IN p_cd_pedido_venda INT,
  IN p_cd_usuario INT)
BEGIN
  DECLARE v_origem, v_destino INT;
  CALL pr_wms_endereco_completo_localiza(p_ds_atual, v_origem);
  CALL pr_wms_endereco_completo_localiza(p_ds_destino, v_destino);
  INSERT INTO tb_wms_lancamento (ind_tipo, cd_wms_endereco, cd_wms_endereco_origem, cd_produto, cd_materia_prima, nr_lote, nr_quantidade,
    cd_pedido_venda, cd_usuario_inclusao)
  SELECT 'T', v_destino, v_origem, cd_produto, cd_materia_prima, nr_lote, nr_quantidade, IFNULL(p_cd_pedido_venda, cd_pedido_venda), p_cd_usuario
    FROM tb_wms_endereco_produto WHERE cd_wms_endereco = v_origem AND nr_quantidade > 0;
  UPDATE tb_wms_endereco_produto SET cd_wms_endereco = v_destino, cd_pedido_venda = IFNULL(p_cd_pedido_venda, cd_pedido_venda)
   WHERE cd_wms_endereco = v_origem AND nr_quantidade > 0;
END$$

-- TransferiEnderecoCompleto and FinalizaPicking (destination first).
CREATE OR REPLACE PROCEDURE pr_wms_lancamento_inclui_endereco_completo(IN p_ds_destino VARCHAR(100), IN p_ds_atual VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  CALL pr_wms_endereco_transfere_tudo(p_ds_atual, p_ds_destino, NULL, p_cd_usuario);
END$$

-- TransferiEnderecoCompletoPicking: what the address holds goes to the picking address for the sales order.
CREATE OR REPLACE PROCEDURE pr_wms_lancamento_inclui_endereco_completo_picking(IN p_ds_atual VARCHAR(100), IN p_ds_destino VARCHAR(100),
  IN p_cd_pedido_venda INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_wms_endereco_transfere_tudo(p_ds_atual, p_ds_destino, p_cd_pedido_venda, p_cd_usuario);
END$$

-- AtualizaStatusPicking: the order's picking state (1 picked at an address, 2 picked without one).
CREATE OR REPLACE PROCEDURE pr_wms_atualiza_status_picking(IN p_cd_pedido_venda INT, IN p_cd_produto INT, IN p_cd_usuario INT, IN p_fg_contem_endereco TINYINT(1))
BEGIN
  UPDATE tb_pedido_venda SET ind_status_picking_wms = IF(p_fg_contem_endereco, 1, 2) WHERE cd_pedido_venda = p_cd_pedido_venda;
END$$

CREATE OR REPLACE VIEW vw_wms_lancamento AS
SELECT l.*, l.cd_wms_endereco AS cd_endereco, e.ds_endereco_completo, o.ds_endereco_completo AS ds_endereco_origem,
       p.nr_codigo_produto, p.ds_produto, mp.nr_codigo_materia_prima, mp.ds_materia_prima
  FROM tb_wms_lancamento l
  LEFT JOIN vw_wms_endereco e ON e.cd_wms_endereco = l.cd_wms_endereco
  LEFT JOIN vw_wms_endereco o ON o.cd_wms_endereco = l.cd_wms_endereco_origem
  LEFT JOIN tb_produto p ON p.cd_produto = l.cd_produto
  LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = l.cd_materia_prima$$

CREATE OR REPLACE PROCEDURE pr_wms_lancamento_seleciona(IN p_cd_wms_lancamento INT)
BEGIN
  SELECT v.* FROM vw_wms_lancamento v WHERE v.cd_wms_lancamento = p_cd_wms_lancamento;
END$$

CREATE OR REPLACE PROCEDURE pr_wms_lancamento_seleciona_paginada(IN p_ds_endereco VARCHAR(100), IN p_nr_codigo_produto VARCHAR(50), IN p_ind_tipo_pesquisa INT,
  IN p_fg_movel INT, IN p_nr_tamanho_pagina INT, IN p_nr_pagina INT, IN p_ds_ordenacao VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_nr_tamanho_pagina, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_nr_pagina, 1), 1) - 1) * v_tamanho;
  SELECT v.* FROM vw_wms_lancamento v LEFT JOIN tb_wms_endereco e ON e.cd_wms_endereco = v.cd_wms_endereco
   WHERE v.fg_excluido = 0 AND (p_ds_endereco IS NULL OR v.ds_endereco_completo = p_ds_endereco)
     AND (p_nr_codigo_produto IS NULL OR v.nr_codigo_produto = p_nr_codigo_produto OR v.nr_codigo_materia_prima = p_nr_codigo_produto)
     AND (p_fg_movel IS NULL OR e.fg_movel = p_fg_movel)
   ORDER BY v.cd_wms_lancamento DESC LIMIT v_inicio, v_tamanho;
END$$

CREATE OR REPLACE PROCEDURE pr_wms_lancamento_altera(IN cd_wms_lancamento INT, IN cd_wms_endereco VARCHAR(20), IN cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_wms_lancamento l SET l.cd_wms_endereco = cd_wms_endereco WHERE l.cd_wms_lancamento = cd_wms_lancamento;
END$$

-- Excluir: the lot's quantity leaves the address balance.
CREATE OR REPLACE PROCEDURE pr_wms_lancamento_exclui(IN p_cd_wms_endereco_produto INT, IN p_nr_lote VARCHAR(50), IN p_nr_quantidade DECIMAL(18,4), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_wms_endereco_produto SET nr_quantidade = nr_quantidade - IFNULL(p_nr_quantidade, nr_quantidade)
   WHERE cd_wms_endereco_produto = p_cd_wms_endereco_produto AND (p_nr_lote IS NULL OR nr_lote = p_nr_lote);
END$$

-- ConsultaEnderecosDisponiveis: the addresses that can take the entry's item (its category's, or any without one).
CREATE OR REPLACE PROCEDURE pr_wms_carrega_endereco(IN p_cd_wms_lancamento INT)
BEGIN
  SELECT v.cd_wms_endereco, v.ds_endereco_completo, v.ind_tipo_endereco FROM vw_wms_endereco v
   WHERE NOT EXISTS (SELECT 1 FROM tb_wms_endereco_categoria_produto c WHERE c.cd_wms_endereco = v.cd_wms_endereco)
      OR EXISTS (SELECT 1 FROM tb_wms_endereco_categoria_produto c JOIN tb_produto p ON p.cd_categoria = c.cd_categoria_produto
                  JOIN tb_wms_lancamento l ON l.cd_produto = p.cd_produto
                 WHERE c.cd_wms_endereco = v.cd_wms_endereco AND l.cd_wms_lancamento = p_cd_wms_lancamento)
   ORDER BY v.ds_endereco_completo;
END$$

-- ConsultaSaldoEndereco: the balance at each address (p_filtro 1: products only, 2: raw materials only).
CREATE OR REPLACE PROCEDURE pr_relatorio_WMS_saldo_endereco(IN p_cd_produto INT, IN p_cd_materia_prima INT, IN p_filtro INT, IN p_cd_wms_endereco INT)
BEGIN
  SELECT ep.cd_wms_endereco_produto, ep.cd_wms_endereco, v.ds_endereco_completo, v.ind_tipo_endereco, ep.cd_produto, p.nr_codigo_produto, p.ds_produto,
         ep.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, ep.nr_lote, ep.nr_quantidade, ep.cd_pedido_venda
    FROM tb_wms_endereco_produto ep
    JOIN vw_wms_endereco v ON v.cd_wms_endereco = ep.cd_wms_endereco
    LEFT JOIN tb_produto p ON p.cd_produto = ep.cd_produto
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = ep.cd_materia_prima
   WHERE ep.nr_quantidade <> 0
     AND (p_cd_produto IS NULL OR ep.cd_produto = p_cd_produto)
     AND (p_cd_materia_prima IS NULL OR ep.cd_materia_prima = p_cd_materia_prima)
     AND (p_filtro IS NULL OR p_filtro = 0 OR (p_filtro = 1 AND ep.cd_produto IS NOT NULL) OR (p_filtro = 2 AND ep.cd_materia_prima IS NOT NULL))
     AND (p_cd_wms_endereco IS NULL OR ep.cd_wms_endereco = p_cd_wms_endereco)
   ORDER BY v.ds_endereco_completo, ep.nr_lote;
END$$

-- ConsultaMovimentacoes: the entries, exits and transfers (paged).
CREATE OR REPLACE PROCEDURE pr_relatorio_WMS_movimentacoes(IN p_cd_produto INT, IN p_cd_materia_prima INT, IN p_filtro INT, IN p_cd_wms_endereco INT,
  IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_nr_tamanho_pagina INT, IN p_nr_pagina INT, IN p_ds_ordenacao VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_nr_tamanho_pagina, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_nr_pagina, 1), 1) - 1) * v_tamanho;
  SELECT v.* FROM vw_wms_lancamento v
   WHERE (p_cd_produto IS NULL OR v.cd_produto = p_cd_produto) AND (p_cd_materia_prima IS NULL OR v.cd_materia_prima = p_cd_materia_prima)
     AND (p_cd_wms_endereco IS NULL OR v.cd_wms_endereco = p_cd_wms_endereco OR v.cd_wms_endereco_origem = p_cd_wms_endereco)
     AND (p_dt_inicial IS NULL OR v.dt_inclusao >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_inclusao < p_dt_final + INTERVAL 1 DAY)
   ORDER BY v.cd_wms_lancamento LIMIT v_inicio, v_tamanho;
END$$

-- clsColeta.Atualiza: the pickup of a sales order (one record an order).
CREATE OR REPLACE PROCEDURE pr_coleta_atualiza(IN p_cd_pedido_venda INT, IN p_ds_coleta VARCHAR(50), IN p_dt_coleta DATETIME, IN p_ds_responsavel VARCHAR(100),
  IN p_cd_usuario INT, IN p_dt_entrega DATETIME)
BEGIN
  INSERT INTO tb_coleta (cd_pedido_venda, ds_coleta, dt_coleta, ds_responsavel, dt_entrega, cd_usuario_alteracao, dt_alteracao)
  VALUES (p_cd_pedido_venda, p_ds_coleta, p_dt_coleta, p_ds_responsavel, p_dt_entrega, p_cd_usuario, NOW())
  ON DUPLICATE KEY UPDATE ds_coleta = p_ds_coleta, dt_coleta = p_dt_coleta, ds_responsavel = p_ds_responsavel, dt_entrega = p_dt_entrega,
    cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW();
END$$

-- clsColeta.Pesquisar: the orders with their pickup (collected or not, pickup date between the two dates).
CREATE OR REPLACE PROCEDURE pr_coleta_seleciona(IN p_cd_cliente INT, IN p_cd_pedido_venda INT, IN p_nr_nota_fiscal VARCHAR(50), IN p_fg_coletado TINYINT(1),
  IN p_dt_de DATETIME, IN p_dt_ate DATETIME)
BEGIN
  SELECT pv.cd_pedido_venda, pv.cd_cliente, c.ds_razao_social, pv.dt_entrega AS dt_entrega_pedido, co.ds_coleta, co.dt_coleta, co.ds_responsavel,
         co.dt_entrega, co.ds_coleta IS NOT NULL AS fg_coletado
    FROM tb_pedido_venda pv
    LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
    LEFT JOIN tb_coleta co ON co.cd_pedido_venda = pv.cd_pedido_venda
   WHERE (p_cd_cliente IS NULL OR pv.cd_cliente = p_cd_cliente)
     AND (p_cd_pedido_venda IS NULL OR pv.cd_pedido_venda = p_cd_pedido_venda)
     AND (p_fg_coletado IS NULL OR p_fg_coletado = (co.ds_coleta IS NOT NULL))
     AND (p_dt_de IS NULL OR co.dt_coleta >= p_dt_de)
     AND (p_dt_ate IS NULL OR co.dt_coleta < p_dt_ate + INTERVAL 1 DAY)
   ORDER BY pv.cd_pedido_venda;
END$$

-- ===================================================================== machines and maintenance

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_maquina_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULLIF(fn_xml_texto(p_xml, '/xml/dados_segmento_usinagem_maquina/dado_segmento_usinagem_maquina/@cd_segmento_usinagem_maquina'), '');
  IF v_cd IS NULL THEN
    INSERT INTO tb_segmento_usinagem_maquina (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET v_cd = LAST_INSERT_ID();
  END IF;
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_segmento_usinagem_maquina/dado_segmento_usinagem_maquina', 'tb_segmento_usinagem_maquina',
    'cd_segmento_usinagem_maquina', v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_maquina_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento_usinagem_maquina_grava(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_maquina_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento_usinagem_maquina_grava(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_maquina_exclui(IN p_cd_segmento_usinagem_maquina INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_segmento_usinagem_maquina SET fg_excluido = 1 WHERE cd_segmento_usinagem_maquina = p_cd_segmento_usinagem_maquina;
END$$

-- Maintenance items: each element is saved (a new one when it has no code).
CREATE OR REPLACE PROCEDURE pr_itens_manutencao_equipamento_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/itens_manutencao_equipamento/iten_manutencao_equipamento)');
  DECLARE v_caminho VARCHAR(200);
  DECLARE v_cd INT;
  WHILE i <= n DO
    SET v_caminho = CONCAT('/xml/itens_manutencao_equipamento/iten_manutencao_equipamento[', i, ']');
    SET v_cd = NULLIF(fn_xml_texto(p_xml, CONCAT(v_caminho, '/@cd_segmento_usinagem_maquina_manutencao_item')), '');
    IF v_cd IS NULL THEN
      INSERT INTO tb_segmento_usinagem_maquina_manutencao_item (cd_segmento_usinagem_maquina)
      VALUES (fn_xml_texto(p_xml, CONCAT(v_caminho, '/@cd_segmento_usinagem_maquina')));
      SET v_cd = LAST_INSERT_ID();
    END IF;
    CALL pr_xml_linha_grava(p_xml, v_caminho, 'tb_segmento_usinagem_maquina_manutencao_item', 'cd_segmento_usinagem_maquina_manutencao_item', v_cd);
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_itens_manutencao_equipamento_exclui(IN p_cd_segmento_usinagem_maquina_manutencao_item INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_segmento_usinagem_maquina_manutencao_item SET fg_excluido = 1
   WHERE cd_segmento_usinagem_maquina_manutencao_item = p_cd_segmento_usinagem_maquina_manutencao_item;
END$$

-- Maintenance done: one record per element.
CREATE OR REPLACE PROCEDURE pr_aponta_manutencao_equipamento_historico_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/apontar_manutencao_equipamento/aponta_manutencao_equipamento)');
  DECLARE v_caminho VARCHAR(200);
  WHILE i <= n DO
    SET v_caminho = CONCAT('/xml/apontar_manutencao_equipamento/aponta_manutencao_equipamento[', i, ']');
    INSERT INTO tb_segmento_usinagem_maquina_manutencao_item_historico (cd_segmento_usinagem_maquina_manutencao_item, cd_usuario_inclusao)
    VALUES (fn_xml_texto(p_xml, CONCAT(v_caminho, '/@cd_segmento_usinagem_maquina_manutencao_item')), p_cd_usuario);
    CALL pr_xml_linha_grava(p_xml, v_caminho, 'tb_segmento_usinagem_maquina_manutencao_item_historico',
      'cd_segmento_usinagem_maquina_manutencao_item_historico', LAST_INSERT_ID());
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_aponta_manutencao_equipamento_historico_exclui(IN p_cd_historico INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_segmento_usinagem_maquina_manutencao_item_historico SET fg_excluido = 1
   WHERE cd_segmento_usinagem_maquina_manutencao_item_historico = p_cd_historico;
END$$

CREATE OR REPLACE PROCEDURE pr_itens_manutencao_equipamento_seleciona(IN p_cd_segmento_usinagem_maquina INT)
BEGIN
  SELECT i.*, CAST(NULL AS CHAR(100)) AS ds_tipo_manutencao_item, CAST(NULL AS CHAR(100)) AS ds_tipo_manutencao_acao,
         CAST(NULL AS CHAR(100)) AS ds_tipo_manutencao_frequencia
    FROM tb_segmento_usinagem_maquina_manutencao_item i
   WHERE i.fg_excluido = 0 AND i.cd_segmento_usinagem_maquina = p_cd_segmento_usinagem_maquina
   ORDER BY i.cd_segmento_usinagem_maquina_manutencao_item;
END$$

-- Carregar: the machine, its maintenance items, the maintenance done on them.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_maquina_seleciona(IN p_cd_segmento_usinagem_maquina INT)
BEGIN
  SELECT m.* FROM tb_segmento_usinagem_maquina m WHERE m.cd_segmento_usinagem_maquina = p_cd_segmento_usinagem_maquina;
  CALL pr_itens_manutencao_equipamento_seleciona(p_cd_segmento_usinagem_maquina);
  SELECT h.*, CAST(NULL AS CHAR(100)) AS ds_segmento_usinagem_maquina_manutencao_item, f.ds_nome_fantasia
    FROM tb_segmento_usinagem_maquina_manutencao_item_historico h
    JOIN tb_segmento_usinagem_maquina_manutencao_item i ON i.cd_segmento_usinagem_maquina_manutencao_item = h.cd_segmento_usinagem_maquina_manutencao_item
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = h.cd_fornecedor
   WHERE h.fg_excluido = 0 AND i.cd_segmento_usinagem_maquina = p_cd_segmento_usinagem_maquina
   ORDER BY h.dt_data_manutencao;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_maquina_seleciona_paginada(IN p_cd_segmento_usinagem_maquina INT, IN p_ds_nome VARCHAR(100),
  IN p_ds_maquina VARCHAR(200), IN p_cd_centro_custo INT, IN p_fg_operacao INT, IN p_nr_pagina INT, IN p_nr_tamanho_pagina INT, IN p_ds_ordenacao VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_nr_tamanho_pagina, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_nr_pagina, 1), 1) - 1) * v_tamanho;
  SELECT m.* FROM tb_segmento_usinagem_maquina m
   WHERE m.fg_excluido = 0 AND (p_cd_segmento_usinagem_maquina IS NULL OR m.cd_segmento_usinagem_maquina = p_cd_segmento_usinagem_maquina)
     AND (p_ds_nome IS NULL OR m.ds_nome LIKE CONCAT('%', p_ds_nome, '%'))
     AND (p_ds_maquina IS NULL OR m.ds_maquina LIKE CONCAT('%', p_ds_maquina, '%'))
     AND (p_cd_centro_custo IS NULL OR m.cd_centro_custo = p_cd_centro_custo)
     AND (p_fg_operacao IS NULL OR p_fg_operacao < 0 OR m.fg_operacao = p_fg_operacao)
   ORDER BY m.ds_nome LIMIT v_inicio, v_tamanho;
END$$

-- ===================================================================== samples

-- Sample request (clsSolicitacaoAmostra.Inserir/Alterar): the request, its raw materials (replaced), and, the first time
-- it is saved as delivered, the samples leave the stock (p_xml_movimentacao, exits).
CREATE OR REPLACE PROCEDURE pr_solicitacao_amostra_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_xml_movimentacao LONGTEXT)
BEGIN
  DECLARE v_cd INT DEFAULT NULLIF(fn_xml_texto(p_xml, '/xml/dados_solicitacao_amostra/dado_solicitacao_amostra/@cd_solicitacao_amostra'), '');
  DECLARE v_entregue TINYINT(1) DEFAULT 0;
  IF v_cd IS NULL THEN
    INSERT INTO tb_solicitacao_amostra (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET v_cd = LAST_INSERT_ID();
  ELSE
    SELECT ind_entregue INTO v_entregue FROM tb_solicitacao_amostra WHERE cd_solicitacao_amostra = v_cd;
  END IF;
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_solicitacao_amostra/dado_solicitacao_amostra', 'tb_solicitacao_amostra', 'cd_solicitacao_amostra', v_cd);
  DELETE FROM tb_solicitacao_amostra_materia_prima WHERE cd_solicitacao_amostra = v_cd;
  CALL pr_amostra_linhas_grava(p_xml, '/xml/dados_solicitacao_amostra/materia_prima', 'tb_solicitacao_amostra_materia_prima',
    'cd_solicitacao_amostra_materia_prima', 'cd_solicitacao_amostra', v_cd);
  IF p_xml_movimentacao IS NOT NULL AND NOT v_entregue THEN
    CALL pr_estoque_movimenta_xml_como(p_xml_movimentacao, '/xml/dados_estoque_movimentacao/dado_estoque_movimentacao', p_cd_usuario, 1);
  END IF;
END$$

-- One row per element at p_caminho, under the parent p_chave_pai = p_codigo_pai (with a new key of its own).
CREATE OR REPLACE PROCEDURE pr_amostra_linhas_grava(IN p_xml LONGTEXT, IN p_caminho VARCHAR(200), IN p_tabela VARCHAR(64), IN p_chave VARCHAR(64),
  IN p_chave_pai VARCHAR(64), IN p_codigo_pai INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, CONCAT('count(', p_caminho, ')'));
  WHILE i <= n DO
    SET @sql_amostra = CONCAT('INSERT INTO `', p_tabela, '` (`', p_chave_pai, '`) VALUES (', p_codigo_pai, ')');
    PREPARE s_amostra FROM @sql_amostra;
    EXECUTE s_amostra;
    DEALLOCATE PREPARE s_amostra;
    SET @cd_amostra = LAST_INSERT_ID();
    CALL pr_xml_linha_grava(p_xml, CONCAT(p_caminho, '[', i, ']'), p_tabela, p_chave, @cd_amostra);
    SET @sql_amostra = CONCAT('UPDATE `', p_tabela, '` SET `', p_chave_pai, '` = ', p_codigo_pai, ' WHERE `', p_chave, '` = ', @cd_amostra);
    PREPARE s_amostra FROM @sql_amostra;
    EXECUTE s_amostra;
    DEALLOCATE PREPARE s_amostra;
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_solicitacao_amostra_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_xml_movimentacao LONGTEXT)
BEGIN
  CALL pr_solicitacao_amostra_grava(p_xml, p_cd_usuario, p_xml_movimentacao);
END$$

CREATE OR REPLACE PROCEDURE pr_solicitacao_amostra_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_xml_movimentacao LONGTEXT)
BEGIN
  CALL pr_solicitacao_amostra_grava(p_xml, p_cd_usuario, p_xml_movimentacao);
END$$

CREATE OR REPLACE PROCEDURE pr_solicitacao_amostra_exclui(IN p_cd_solicitacao_amostra INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_solicitacao_amostra SET fg_excluido = 1 WHERE cd_solicitacao_amostra = p_cd_solicitacao_amostra;
END$$

CREATE OR REPLACE VIEW vw_solicitacao_amostra AS
SELECT s.*, s.cd_projeto AS cd_projeto_solicitacao, CAST(NULL AS CHAR(200)) AS ds_projeto, c.ds_razao_social,
       pe.ds_nome AS nome_executivo, pr.ds_nome AS nome_responsavel
  FROM tb_solicitacao_amostra s
  LEFT JOIN tb_cliente c ON c.cd_cliente = s.cd_cliente
  LEFT JOIN tb_usuario ue ON ue.cd_usuario = s.cd_executivo_conta
  LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = ue.cd_pessoa
  LEFT JOIN tb_usuario ur ON ur.cd_usuario = s.cd_usuario_inclusao
  LEFT JOIN tb_pessoa pr ON pr.cd_pessoa = ur.cd_pessoa
 WHERE s.fg_excluido = 0$$

-- Pesquisar (first value null) and Carregar (only the code): the requests; with the code also the raw materials.
CREATE OR REPLACE PROCEDURE pr_solicitacao_amostra_seleciona(IN p_cd_solicitacao_amostra INT, IN p_cd_cliente INT, IN p_cd_projeto INT,
  IN p_cd_executivo_conta INT, IN p_cd_responsavel INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_ind_tipo_solicitacao INT,
  IN p_ind_tipo_necessidade INT, IN p_ind_entregue TINYINT(1))
BEGIN
  SELECT v.* FROM vw_solicitacao_amostra v
   WHERE (p_cd_solicitacao_amostra IS NULL OR v.cd_solicitacao_amostra = p_cd_solicitacao_amostra)
     AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente) AND (p_cd_projeto IS NULL OR v.cd_projeto = p_cd_projeto)
     AND (p_cd_executivo_conta IS NULL OR v.cd_executivo_conta = p_cd_executivo_conta)
     AND (p_cd_responsavel IS NULL OR v.cd_usuario_inclusao = p_cd_responsavel)
     AND (p_dt_inicial IS NULL OR v.dt_solicitacao >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_solicitacao < p_dt_final + INTERVAL 1 DAY)
     AND (p_ind_tipo_solicitacao IS NULL OR v.ind_tipo_solicitacao = p_ind_tipo_solicitacao)
     AND (p_ind_tipo_necessidade IS NULL OR v.ind_tipo_necessidade = p_ind_tipo_necessidade)
     AND (p_cd_solicitacao_amostra IS NOT NULL OR p_ind_entregue IS NULL OR v.ind_entregue = p_ind_entregue)
   ORDER BY v.cd_solicitacao_amostra DESC;
  IF p_cd_solicitacao_amostra IS NOT NULL THEN
    SELECT m.*, mp.nr_codigo_materia_prima, mp.ds_materia_prima FROM tb_solicitacao_amostra_materia_prima m
      LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
     WHERE m.cd_solicitacao_amostra = p_cd_solicitacao_amostra ORDER BY m.cd_solicitacao_amostra_materia_prima;
  END IF;
END$$

CREATE OR REPLACE PROCEDURE pr_solicitacao_amostra_seleciona_paginada(IN p_cd_solicitacao_amostra INT, IN p_cd_cliente INT, IN p_cd_projeto INT,
  IN p_cd_executivo_conta INT, IN p_cd_responsavel INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_ind_tipo_solicitacao INT,
  IN p_ind_tipo_necessidade INT, IN p_ind_entregue TINYINT(1), IN p_nr_pagina INT, IN p_nr_tamanho_pagina INT, IN p_ds_ordenacao VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_nr_tamanho_pagina, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_nr_pagina, 1), 1) - 1) * v_tamanho;
  SELECT v.* FROM vw_solicitacao_amostra v
   WHERE (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente) AND (p_cd_projeto IS NULL OR v.cd_projeto = p_cd_projeto)
     AND (p_cd_executivo_conta IS NULL OR v.cd_executivo_conta = p_cd_executivo_conta)
     AND (p_dt_inicial IS NULL OR v.dt_solicitacao >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_solicitacao < p_dt_final + INTERVAL 1 DAY)
     AND (p_ind_entregue IS NULL OR v.ind_entregue = p_ind_entregue)
   ORDER BY v.cd_solicitacao_amostra DESC LIMIT v_inicio, v_tamanho;
END$$

-- Sample order (clsPedidoAmostra): the order, its raw materials and products (replaced), and, the first time it is
-- saved as delivered, what is sent leaves the stock.
CREATE OR REPLACE PROCEDURE pr_pedido_amostra_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_xml_movimentacao LONGTEXT)
BEGIN
  DECLARE v_cd INT DEFAULT NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_amostra/dado_pedido_amostra/@cd_pedido_amostra'), '');
  DECLARE v_entregue TINYINT(1) DEFAULT 0;
  IF v_cd IS NULL THEN
    INSERT INTO tb_pedido_amostra (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET v_cd = LAST_INSERT_ID();
  ELSE
    SELECT ind_entregue INTO v_entregue FROM tb_pedido_amostra WHERE cd_pedido_amostra = v_cd;
  END IF;
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_pedido_amostra/dado_pedido_amostra', 'tb_pedido_amostra', 'cd_pedido_amostra', v_cd);
  DELETE FROM tb_pedido_amostra_materia_prima WHERE cd_pedido_amostra = v_cd;
  DELETE FROM tb_pedido_amostra_produto WHERE cd_pedido_amostra = v_cd;
  CALL pr_amostra_linhas_grava(p_xml, '/xml/dados_pedido_amostra/materia_prima', 'tb_pedido_amostra_materia_prima',
    'cd_pedido_amostra_materia_prima', 'cd_pedido_amostra', v_cd);
  CALL pr_amostra_linhas_grava(p_xml, '/xml/dados_pedido_amostra/produto', 'tb_pedido_amostra_produto',
    'cd_pedido_amostra_produto', 'cd_pedido_amostra', v_cd);
  IF p_xml_movimentacao IS NOT NULL AND NOT v_entregue THEN
    CALL pr_estoque_movimenta_xml_como(p_xml_movimentacao, '/xml/dados_estoque_movimentacao/dado_estoque_movimentacao', p_cd_usuario, 1);
  END IF;
END$$

CREATE OR REPLACE PROCEDURE pr_pedido_amostra_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_xml_movimentacao LONGTEXT)
BEGIN
  CALL pr_pedido_amostra_grava(p_xml, p_cd_usuario, p_xml_movimentacao);
END$$

CREATE OR REPLACE PROCEDURE pr_pedido_amostra_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_xml_movimentacao LONGTEXT)
BEGIN
  CALL pr_pedido_amostra_grava(p_xml, p_cd_usuario, p_xml_movimentacao);
END$$

CREATE OR REPLACE PROCEDURE pr_pedido_amostra_exclui(IN p_cd_pedido_amostra INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_pedido_amostra SET fg_excluido = 1 WHERE cd_pedido_amostra = p_cd_pedido_amostra;
END$$

CREATE OR REPLACE VIEW vw_pedido_amostra AS
SELECT a.*, c.ds_razao_social, pe.ds_nome AS ds_executivo_conta
  FROM tb_pedido_amostra a
  LEFT JOIN tb_cliente c ON c.cd_cliente = a.cd_cliente
  LEFT JOIN tb_usuario u ON u.cd_usuario = a.cd_executivo_conta
  LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
 WHERE a.fg_excluido = 0$$

-- Pesquisar (first value null) and Carregar (only the code): the orders; with the code also raw materials and products.
CREATE OR REPLACE PROCEDURE pr_pedido_amostra_seleciona(IN p_cd_pedido_amostra INT, IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_ind_entregue TINYINT(1), IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  SELECT v.* FROM vw_pedido_amostra v
   WHERE (p_cd_pedido_amostra IS NULL OR v.cd_pedido_amostra = p_cd_pedido_amostra)
     AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente) AND (p_cd_executivo_conta IS NULL OR v.cd_executivo_conta = p_cd_executivo_conta)
     AND (p_ind_entregue IS NULL OR v.ind_entregue = p_ind_entregue)
     AND (p_dt_inicial IS NULL OR v.dt_solicitacao >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_solicitacao < p_dt_final + INTERVAL 1 DAY)
   ORDER BY v.cd_pedido_amostra DESC;
  IF p_cd_pedido_amostra IS NOT NULL THEN
    SELECT m.*, mp.nr_codigo_materia_prima, mp.ds_materia_prima FROM tb_pedido_amostra_materia_prima m
      LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
     WHERE m.cd_pedido_amostra = p_cd_pedido_amostra ORDER BY m.cd_pedido_amostra_materia_prima;
    SELECT l.*, p.nr_codigo_produto, p.ds_produto FROM tb_pedido_amostra_produto l LEFT JOIN tb_produto p ON p.cd_produto = l.cd_produto
     WHERE l.cd_pedido_amostra = p_cd_pedido_amostra ORDER BY l.cd_pedido_amostra_produto;
  END IF;
END$$

CREATE OR REPLACE PROCEDURE pr_pedido_amostra_seleciona_paginada(IN p_cd_pedido_amostra INT, IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_ind_entregue TINYINT(1), IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_nr_pagina INT, IN p_nr_tamanho_pagina INT,
  IN p_ds_ordenacao VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_nr_tamanho_pagina, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_nr_pagina, 1), 1) - 1) * v_tamanho;
  SELECT v.* FROM vw_pedido_amostra v
   WHERE (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente) AND (p_cd_executivo_conta IS NULL OR v.cd_executivo_conta = p_cd_executivo_conta)
     AND (p_ind_entregue IS NULL OR v.ind_entregue = p_ind_entregue)
     AND (p_dt_inicial IS NULL OR v.dt_solicitacao >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_solicitacao < p_dt_final + INTERVAL 1 DAY)
   ORDER BY v.cd_pedido_amostra DESC LIMIT v_inicio, v_tamanho;
END$$

-- Sample boxes (clsCaixaAmostra, parameters by name).
CREATE OR REPLACE PROCEDURE pr_caixa_amostra_seleciona(IN ds_tipo VARCHAR(50), IN nr_caixa_amostra INT, IN ds_observacao VARCHAR(1000),
  IN cd_projeto_desenvolvimento INT, IN cd_ordem_producao INT, IN cd_cliente INT)
BEGIN
  SELECT c.*, c.cd_caixa_amostra AS cd_codigo, pv.cd_cliente, cl.ds_razao_social FROM tb_caixa_amostra c
    LEFT JOIN tb_ordem_producao op ON op.cd_ordem_producao = c.cd_ordem_producao
    LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = op.cd_pedido_venda
    LEFT JOIN tb_cliente cl ON cl.cd_cliente = pv.cd_cliente
   WHERE c.fg_excluido = 0 AND (ds_tipo IS NULL OR c.ds_tipo = ds_tipo) AND (nr_caixa_amostra IS NULL OR c.nr_caixa_amostra = nr_caixa_amostra)
     AND (ds_observacao IS NULL OR c.ds_observacao LIKE CONCAT('%', ds_observacao, '%'))
     AND (cd_projeto_desenvolvimento IS NULL OR c.cd_projeto_desenvolvimento = cd_projeto_desenvolvimento)
     AND (cd_ordem_producao IS NULL OR c.cd_ordem_producao = cd_ordem_producao)
     AND (cd_cliente IS NULL OR pv.cd_cliente = cd_cliente)
   ORDER BY c.nr_caixa_amostra;
END$$

CREATE OR REPLACE PROCEDURE pr_caixa_amostra_inclui(IN ds_tipo VARCHAR(50), IN nr_caixa_amostra INT, IN cd_ordem_producao INT,
  IN cd_projeto_desenvolvimento INT, IN ds_observacao VARCHAR(1000), IN cd_usuario_inclusao INT)
BEGIN
  INSERT INTO tb_caixa_amostra (ds_tipo, nr_caixa_amostra, cd_ordem_producao, cd_projeto_desenvolvimento, ds_observacao, cd_usuario_inclusao)
  VALUES (ds_tipo, nr_caixa_amostra, cd_ordem_producao, cd_projeto_desenvolvimento, ds_observacao, cd_usuario_inclusao);
END$$

CREATE OR REPLACE PROCEDURE pr_caixa_amostra_altera(IN cd_codigo INT, IN nr_caixa_amostra INT, IN cd_ordem_producao INT,
  IN cd_projeto_desenvolvimento INT, IN ds_observacao VARCHAR(1000), IN cd_usuario_alteracao INT, IN ds_tipo VARCHAR(50))
BEGIN
  UPDATE tb_caixa_amostra c SET c.ds_tipo = ds_tipo, c.nr_caixa_amostra = nr_caixa_amostra, c.cd_ordem_producao = cd_ordem_producao,
         c.cd_projeto_desenvolvimento = cd_projeto_desenvolvimento, c.ds_observacao = ds_observacao,
         c.cd_usuario_alteracao = cd_usuario_alteracao, c.dt_alteracao = NOW()
   WHERE c.cd_caixa_amostra = cd_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_caixa_amostra_exclui(IN cd_codigo INT, IN cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_caixa_amostra c SET c.fg_excluido = 1, c.cd_usuario_alteracao = cd_usuario_alteracao, c.dt_alteracao = NOW()
   WHERE c.cd_caixa_amostra = cd_codigo;
END$$

-- ===================================================================== report data

-- clsRelatorios.MovimentacaoEstoque: the stock movements (p_ind_tipo 0 entries, 1 exits; p_cd_codigo the product, or
-- the raw material when p_ind_tipo_material is 1) with the item's code and name.
CREATE OR REPLACE PROCEDURE pr_relatorio_estoque_movimentacao(IN p_ind_tipo INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME,
  IN p_nr_lote VARCHAR(50), IN p_cd_codigo INT, IN p_ind_tipo_material INT)
BEGIN
  SELECT m.cd_estoque_movimentacao, m.dt_movimentacao, m.ind_movimentacao, IF(m.cd_materia_prima IS NULL, 0, 1) AS ind_tipo_material,
         COALESCE(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo, COALESCE(p.ds_produto, mp.ds_materia_prima) AS ds_descricao,
         m.nr_lote, m.nr_quantidade, m.nr_saldo, m.vlr_valor_unitario, m.ds_NF, m.cd_inventario, m.ds_observacoes
    FROM tb_estoque_movimentacao m
    LEFT JOIN tb_produto p ON p.cd_produto = m.cd_produto
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   WHERE (p_ind_tipo IS NULL OR m.ind_movimentacao = p_ind_tipo)
     AND (p_dt_inicial IS NULL OR m.dt_movimentacao >= p_dt_inicial) AND (p_dt_final IS NULL OR m.dt_movimentacao < p_dt_final + INTERVAL 1 DAY)
     AND (p_nr_lote IS NULL OR m.nr_lote = p_nr_lote)
     AND (p_cd_codigo IS NULL OR (IFNULL(p_ind_tipo_material, 0) = 0 AND m.cd_produto = p_cd_codigo)
                              OR (p_ind_tipo_material = 1 AND m.cd_materia_prima = p_cd_codigo))
   ORDER BY m.cd_estoque_movimentacao;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_relatorio_estoque_movimentacao(IN p_ind_tipo INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME,
  IN p_nr_lote VARCHAR(50), IN p_cd_codigo INT, IN p_ind_tipo_material INT, IN p_cd_cliente INT, IN p_cd_inventario INT, IN p_nr_nota INT)
BEGIN
  CALL pr_relatorio_estoque_movimentacao(p_ind_tipo, p_dt_inicial, p_dt_final, p_nr_lote, p_cd_codigo, p_ind_tipo_material);
END$$

-- Terceirista PesquisarControleQualidade: the analyses of the movements (p_ind_tipo 0 products, 1 raw materials).
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_relatorio_controle_qualidade(IN p_ind_tipo INT, IN p_nr_lote VARCHAR(50), IN p_cd_pedido_compra INT,
  IN p_cd_fornecedor INT, IN p_cd_pedido_venda INT, IN p_cd_ordem_producao INT, IN p_cd_cliente INT, IN p_nr_codigo VARCHAR(50),
  IN p_dt_inicial_qualidade DATETIME, IN p_dt_final_qualidade DATETIME, IN p_dt_inicial_producao DATETIME, IN p_dt_final_producao DATETIME)
BEGIN
  SELECT q.cd_estoque_movimentacao_qualidade, q.dt_inclusao AS dt_qualidade, q.ind_cor_qualidade, q.ind_odor_qualidade, q.ind_densidade_qualidade,
         q.ind_refracao_qualidade, q.ds_observacoes, m.cd_estoque_movimentacao, m.dt_movimentacao, m.nr_lote, m.nr_quantidade,
         m.nr_analise_densidade_minima, m.nr_analise_densidade_maxima, m.nr_analise_densidade_resultado,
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

-- Bebida PesquisarEstoqueReposicao: the products (by code or name, of a supplier) whose stock is below their minimum,
-- with what is missing.
CREATE OR REPLACE PROCEDURE pr_segmento_bebida_relatorio_estoque_reposicao(IN p_ds_produto VARCHAR(200), IN p_cd_fornecedor INT)
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.nr_estoque_minimo, e.nr_quantidade_atual,
         CAST(p.nr_estoque_minimo - e.nr_quantidade_atual AS DECIMAL(18,4)) AS nr_quantidade_repor
    FROM tb_produto p
    JOIN (SELECT p2.cd_produto, CAST(IFNULL(SUM(s.nr_quantidade_atual), 0) AS DECIMAL(18,4)) AS nr_quantidade_atual
            FROM tb_produto p2 LEFT JOIN tb_estoque s ON s.cd_produto = p2.cd_produto GROUP BY p2.cd_produto) e ON e.cd_produto = p.cd_produto
   WHERE p.nr_estoque_minimo IS NOT NULL AND e.nr_quantidade_atual < p.nr_estoque_minimo
     AND (p_ds_produto IS NULL OR p.nr_codigo_produto = p_ds_produto OR p.ds_produto LIKE CONCAT('%', p_ds_produto, '%'))
     AND (p_cd_fornecedor IS NULL OR EXISTS (SELECT 1 FROM tb_produto_fornecedor f WHERE f.cd_produto = p.cd_produto AND f.cd_fornecedor = p_cd_fornecedor))
   ORDER BY p.ds_produto;
END$$

-- ===================================================================== price tables and export files

-- Point-of-sale price table (Terceirista clsTabelaPrecoPDV): every active product with its price.
CREATE OR REPLACE PROCEDURE pr_tabela_preco_pdv_seleciona()
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, t.vlr_preco FROM tb_produto p
    LEFT JOIN tb_tabela_preco_pdv t ON t.cd_produto = p.cd_produto
   WHERE IFNULL(p.fg_ativo, 1) = 1 ORDER BY p.ds_produto;
END$$

-- Atualizar: the prices of the items sent (an empty price takes the product out of the table).
CREATE OR REPLACE PROCEDURE pr_tabela_preco_pdv_atualiza(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/tabela_preco_pdv/item)');
  DECLARE v_produto INT;
  DECLARE v_preco VARCHAR(30);
  WHILE i <= n DO
    SET v_produto = fn_xml_texto(p_xml, CONCAT('/xml/tabela_preco_pdv/item[', i, ']/@cd_produto'));
    SET v_preco = NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/tabela_preco_pdv/item[', i, ']/@vlr_preco')), '');
    IF v_preco IS NULL THEN
      DELETE FROM tb_tabela_preco_pdv WHERE cd_produto = v_produto;
    ELSE
      INSERT INTO tb_tabela_preco_pdv (cd_produto, vlr_preco, cd_usuario_alteracao, dt_alteracao) VALUES (v_produto, v_preco, p_cd_usuario, NOW())
      ON DUPLICATE KEY UPDATE vlr_preco = v_preco, cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW();
    END IF;
    SET i = i + 1;
  END WHILE;
END$$

-- Gerarcsv: the products that have a point-of-sale price.
CREATE OR REPLACE PROCEDURE pr_tabela_preco_pdv_gera_arquivo_seleciona()
BEGIN
  SELECT p.nr_codigo_produto AS cd_produto, p.ds_produto, t.vlr_preco FROM tb_tabela_preco_pdv t
    JOIN tb_produto p ON p.cd_produto = t.cd_produto ORDER BY p.ds_produto;
END$$

-- CarregaTabelaPrecoPdv: the products (by code, name, cost) with their point-of-sale price.
CREATE OR REPLACE PROCEDURE pr_pedido_venda_consulta_tabela_preco_pdv(IN p_nr_codigo_produto VARCHAR(50), IN p_ds_produto VARCHAR(200),
  IN p_vlr_custo DECIMAL(18,4), IN p_fg_tipo_produto TINYINT(1), IN p_fg_ativo TINYINT(1))
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.vlr_custo_total, t.vlr_preco FROM tb_produto p
    JOIN tb_tabela_preco_pdv t ON t.cd_produto = p.cd_produto
   WHERE (p_nr_codigo_produto IS NULL OR p.nr_codigo_produto = p_nr_codigo_produto)
     AND (p_ds_produto IS NULL OR p.ds_produto LIKE CONCAT('%', p_ds_produto, '%'))
     AND (p_vlr_custo IS NULL OR p.vlr_custo_total <= p_vlr_custo)
     AND (NOT IFNULL(p_fg_ativo, 0) OR IFNULL(p.fg_ativo, 1) = 1)
   ORDER BY p.ds_produto;
END$$

-- Selective table (Terceirista clsTabelaSeletiva): price and quantity of a product.
CREATE OR REPLACE PROCEDURE pr_tabela_seletiva_seleciona()
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, t.vlr_preco, t.nr_quantidade FROM tb_produto p
    LEFT JOIN tb_tabela_seletiva t ON t.cd_produto = p.cd_produto
   WHERE IFNULL(p.fg_ativo, 1) = 1 ORDER BY p.ds_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_tabela_seletiva_atualiza(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/tabela_seletiva/item)');
  DECLARE v_produto INT;
  DECLARE v_preco, v_quantidade VARCHAR(30);
  WHILE i <= n DO
    SET v_produto = fn_xml_texto(p_xml, CONCAT('/xml/tabela_seletiva/item[', i, ']/@cd_produto'));
    SET v_preco = NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/tabela_seletiva/item[', i, ']/@vlr_preco')), '');
    SET v_quantidade = NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/tabela_seletiva/item[', i, ']/@nr_quantidade')), '');
    IF v_preco IS NULL AND v_quantidade IS NULL THEN
      DELETE FROM tb_tabela_seletiva WHERE cd_produto = v_produto;
    ELSE
      INSERT INTO tb_tabela_seletiva (cd_produto, vlr_preco, nr_quantidade, cd_usuario_alteracao, dt_alteracao)
      VALUES (v_produto, v_preco, v_quantidade, p_cd_usuario, NOW())
      ON DUPLICATE KEY UPDATE vlr_preco = v_preco, nr_quantidade = v_quantidade, cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW();
    END IF;
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_tabela_seletiva_gera_arquivo_seleciona()
BEGIN
  SELECT p.nr_codigo_produto AS cd_produto, p.ds_produto, t.vlr_preco, t.nr_quantidade FROM tb_tabela_seletiva t
    JOIN tb_produto p ON p.cd_produto = t.cd_produto ORDER BY p.ds_produto;
END$$

-- Text files for a supplier (Bebida clsArquivoFornecedor): fixed-width lines, a header record ('H', the supplier's
-- CNPJ, the period) then one detail record per row ('D'); the products file ends with a trailer ('T', the count).
CREATE OR REPLACE PROCEDURE pr_gerar_arquivo_cabecalho(IN p_tipo VARCHAR(6), IN p_cd_fornecedor INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  SELECT 'H' AS ds_registro, RPAD(p_tipo, 6, ' ') AS ds_tipo, LPAD(IFNULL(REGEXP_REPLACE(f.nr_cnpj, '[^0-9]', ''), ''), 14, '0') AS nr_cnpj,
         DATE_FORMAT(IFNULL(p_dt_inicial, CURDATE()), '%Y%m%d') AS dt_inicial, DATE_FORMAT(IFNULL(p_dt_final, CURDATE()), '%Y%m%d') AS dt_final
    FROM (SELECT 1) x LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = p_cd_fornecedor;
END$$

CREATE OR REPLACE PROCEDURE pr_gerar_arquivo_vendas(IN p_cd_fornecedor INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  CALL pr_gerar_arquivo_cabecalho('VENDAS', p_cd_fornecedor, p_dt_inicial, p_dt_final);
  SELECT 'D' AS ds_registro, LPAD(pv.cd_pedido_venda, 10, '0') AS nr_pedido, DATE_FORMAT(pv.dt_inclusao, '%Y%m%d') AS dt_pedido,
         LPAD(IFNULL(REGEXP_REPLACE(c.nr_cnpj, '[^0-9]', ''), ''), 14, '0') AS nr_cnpj_cliente, RPAD(IFNULL(p.nr_codigo_produto, ''), 20, ' ') AS nr_codigo_produto,
         LPAD(ROUND(IFNULL(i.nr_quantidade, 0) * 100), 12, '0') AS nr_quantidade, LPAD(ROUND(IFNULL(i.vlr_unitario, 0) * 100), 12, '0') AS vlr_unitario
    FROM tb_pedido_venda pv
    JOIN tb_pedido_venda_produto i ON i.cd_pedido_venda = pv.cd_pedido_venda
    JOIN tb_produto p ON p.cd_produto = i.cd_produto
    LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
   WHERE (p_cd_fornecedor IS NULL OR p.cd_fornecedor = p_cd_fornecedor)
     AND (p_dt_inicial IS NULL OR pv.dt_inclusao >= p_dt_inicial) AND (p_dt_final IS NULL OR pv.dt_inclusao < p_dt_final + INTERVAL 1 DAY)
   ORDER BY pv.cd_pedido_venda, i.cd_pedido_venda_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_gerar_arquivo_clientes(IN p_cd_fornecedor INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  CALL pr_gerar_arquivo_cabecalho('CLIENT', p_cd_fornecedor, p_dt_inicial, p_dt_final);
  SELECT DISTINCT 'D' AS ds_registro, LPAD(IFNULL(REGEXP_REPLACE(c.nr_cnpj, '[^0-9]', ''), ''), 14, '0') AS nr_cnpj,
         RPAD(LEFT(IFNULL(c.ds_razao_social, ''), 60), 60, ' ') AS ds_razao_social
    FROM tb_pedido_venda pv
    JOIN tb_pedido_venda_produto i ON i.cd_pedido_venda = pv.cd_pedido_venda
    JOIN tb_produto p ON p.cd_produto = i.cd_produto
    JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
   WHERE (p_cd_fornecedor IS NULL OR p.cd_fornecedor = p_cd_fornecedor)
     AND (p_dt_inicial IS NULL OR pv.dt_inclusao >= p_dt_inicial) AND (p_dt_final IS NULL OR pv.dt_inclusao < p_dt_final + INTERVAL 1 DAY);
END$$

CREATE OR REPLACE PROCEDURE pr_gerar_arquivo_estoque(IN p_cd_fornecedor INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  CALL pr_gerar_arquivo_cabecalho('ESTOQU', p_cd_fornecedor, p_dt_inicial, p_dt_final);
  SELECT 'D' AS ds_registro, RPAD(IFNULL(p.nr_codigo_produto, ''), 20, ' ') AS nr_codigo_produto,
         LPAD(ROUND(IFNULL(SUM(e.nr_quantidade_atual), 0) * 100), 12, '0') AS nr_quantidade
    FROM tb_produto p JOIN tb_estoque e ON e.cd_produto = p.cd_produto
   WHERE (p_cd_fornecedor IS NULL OR p.cd_fornecedor = p_cd_fornecedor)
   GROUP BY p.cd_produto, p.nr_codigo_produto ORDER BY p.nr_codigo_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_gerar_arquivo_forca_vendas(IN p_cd_fornecedor INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  CALL pr_gerar_arquivo_cabecalho('FORCAV', p_cd_fornecedor, p_dt_inicial, p_dt_final);
  SELECT DISTINCT 'D' AS ds_registro, LPAD(pv.cd_executivo_conta, 10, '0') AS cd_executivo_conta,
         RPAD(LEFT(IFNULL(pe.ds_nome, ''), 60), 60, ' ') AS ds_nome
    FROM tb_pedido_venda pv
    JOIN tb_pedido_venda_produto i ON i.cd_pedido_venda = pv.cd_pedido_venda
    JOIN tb_produto p ON p.cd_produto = i.cd_produto
    LEFT JOIN tb_usuario u ON u.cd_usuario = pv.cd_executivo_conta
    LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
   WHERE pv.cd_executivo_conta IS NOT NULL AND (p_cd_fornecedor IS NULL OR p.cd_fornecedor = p_cd_fornecedor)
     AND (p_dt_inicial IS NULL OR pv.dt_inclusao >= p_dt_inicial) AND (p_dt_final IS NULL OR pv.dt_inclusao < p_dt_final + INTERVAL 1 DAY);
END$$

CREATE OR REPLACE PROCEDURE pr_gerar_arquivo_produtos(IN p_cd_fornecedor INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  CALL pr_gerar_arquivo_cabecalho('PRODUT', p_cd_fornecedor, p_dt_inicial, p_dt_final);
  SELECT 'D' AS ds_registro, RPAD(IFNULL(p.nr_codigo_produto, ''), 20, ' ') AS nr_codigo_produto, RPAD(LEFT(IFNULL(p.ds_produto, ''), 60), 60, ' ') AS ds_produto
    FROM tb_produto p WHERE p_cd_fornecedor IS NULL OR p.cd_fornecedor = p_cd_fornecedor ORDER BY p.nr_codigo_produto;
  SELECT 'T' AS ds_registro, LPAD(COUNT(*), 10, '0') AS nr_registros FROM tb_produto p WHERE p_cd_fornecedor IS NULL OR p.cd_fornecedor = p_cd_fornecedor;
END$$

-- Monthly map of controlled chemicals (clsMapaProdutoQuimicoControladoPoliciaFederal): the identification record (its
-- second field is the company's CNPJ, which names the file), then for each controlled raw material (those of the
-- configured controlled category, or every raw material moved when none is configured) the opening balance, entries,
-- exits and closing balance of the month.
CREATE OR REPLACE PROCEDURE pr_gera_arquivo_mapa_produtos_controlados(IN p_mes VARCHAR(2), IN p_ano VARCHAR(4), IN p_dt_inicio_mes_anterior VARCHAR(30),
  IN p_dt_fim_mes_anterior VARCHAR(30), IN p_dt_inicio_mes_anterior_ao_anterior VARCHAR(30), IN p_dt_fim_mes_anterior_ao_anterior VARCHAR(30))
BEGIN
  DECLARE v_inicio DATETIME DEFAULT STR_TO_DATE(CONCAT(p_ano, '-', LPAD(p_mes, 2, '0'), '-01'), '%Y-%m-%d');
  DECLARE v_categoria INT DEFAULT (SELECT cd_categoria_controlado FROM tb_configuracao LIMIT 1);
  SELECT 'EM' AS ds_registro, LPAD(IFNULL(REGEXP_REPLACE(c.nr_cnpj, '[^0-9]', ''), ''), 14, '0') AS nr_cnpj, LPAD(p_mes, 2, '0') AS nr_mes, p_ano AS nr_ano
    FROM (SELECT 1) x LEFT JOIN tb_configuracao c ON TRUE LIMIT 1;
  SELECT 'MM' AS ds_registro, RPAD(IFNULL(mp.nr_codigo_materia_prima, ''), 20, ' ') AS nr_codigo, RPAD(LEFT(IFNULL(mp.ds_materia_prima, ''), 60), 60, ' ') AS ds_materia_prima,
         LPAD(ROUND(SUM(IF(m.dt_movimentacao < v_inicio, IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade, 0)) * 1000), 14, '0') AS nr_saldo_anterior,
         LPAD(ROUND(SUM(IF(m.dt_movimentacao >= v_inicio AND m.ind_movimentacao <> 1, m.nr_quantidade, 0)) * 1000), 14, '0') AS nr_entradas,
         LPAD(ROUND(SUM(IF(m.dt_movimentacao >= v_inicio AND m.ind_movimentacao = 1, m.nr_quantidade, 0)) * 1000), 14, '0') AS nr_saidas,
         LPAD(ROUND(SUM(IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade) * 1000), 14, '0') AS nr_saldo_final
    FROM tb_estoque_movimentacao m JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   WHERE m.dt_movimentacao < v_inicio + INTERVAL 1 MONTH
     AND (v_categoria IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_categoria c WHERE c.cd_materia_prima = mp.cd_materia_prima AND c.cd_categoria_produto = v_categoria))
   GROUP BY mp.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima
  HAVING SUM(m.dt_movimentacao >= v_inicio) > 0
   ORDER BY mp.nr_codigo_materia_prima;
END$$

-- ===================================================================== commercial forecast

-- clsForecastComercial.Inserir/Alterar: the forecast and its products (replaced); returns the code.
CREATE OR REPLACE PROCEDURE pr_forecast_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULLIF(fn_xml_texto(p_xml, '/xml/dados_forecast/dado_forecast/@cd_forecast'), '');
  IF v_cd IS NULL THEN
    INSERT INTO tb_forecast (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET v_cd = LAST_INSERT_ID();
  END IF;
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_forecast/dado_forecast', 'tb_forecast', 'cd_forecast', v_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_forecast/produto', 'tb_forecast_produto', 'cd_forecast', v_cd);
  SELECT v_cd AS cd_forecast;
END$$

CREATE OR REPLACE PROCEDURE pr_forecast_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_forecast_inclui(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_forecast_exclui(IN p_cd_forecast INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_forecast SET fg_excluido = 1 WHERE cd_forecast = p_cd_forecast;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_distribuicao_forecast_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_forecast_inclui(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_distribuicao_forecast_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_forecast_inclui(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE VIEW vw_forecast AS
SELECT f.*, c.ds_razao_social, c.ds_nome_fantasia, pe.ds_nome AS executivo_conta, co.ds_nome AS ds_nome_contato,
       CONCAT_WS(' ', t.nr_ddd, t.nr_telefone) AS ds_telefone
  FROM tb_forecast f
  LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente
  LEFT JOIN tb_usuario u ON u.cd_usuario = f.cd_executivo_conta
  LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
  LEFT JOIN tb_pessoa co ON co.cd_pessoa = f.cd_pessoa
  LEFT JOIN tb_telefone t ON t.cd_telefone = f.cd_telefone
 WHERE f.fg_excluido = 0$$

-- The forecasts of a period (by executive, client, new business); with p_cd_forecast that one and its products.
CREATE OR REPLACE PROCEDURE pr_forecast_filtra(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_executivo_conta INT, IN p_cd_cliente INT,
  IN p_fg_novo_negocio TINYINT(1), IN p_cd_forecast INT, IN p_nr_pagina INT, IN p_nr_tamanho_pagina INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_nr_tamanho_pagina, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_nr_pagina, 1), 1) - 1) * v_tamanho;
  SELECT v.* FROM vw_forecast v
   WHERE (p_cd_forecast IS NULL OR v.cd_forecast = p_cd_forecast)
     AND (p_dt_inicial IS NULL OR v.dt_forecast >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_forecast < p_dt_final + INTERVAL 1 DAY)
     AND (p_cd_executivo_conta IS NULL OR v.cd_executivo_conta = p_cd_executivo_conta)
     AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente)
     AND (p_cd_forecast IS NOT NULL OR p_fg_novo_negocio IS NULL OR v.fg_novo_negocio = p_fg_novo_negocio)
   ORDER BY v.dt_forecast DESC, v.cd_forecast DESC LIMIT v_inicio, v_tamanho;
  IF p_cd_forecast IS NOT NULL THEN
    SELECT fp.*, p.nr_codigo_produto, p.ds_produto FROM tb_forecast_produto fp LEFT JOIN tb_produto p ON p.cd_produto = fp.cd_produto
     WHERE fp.cd_forecast = p_cd_forecast ORDER BY fp.id_linha;
  END IF;
END$$

CREATE OR REPLACE PROCEDURE pr_forecast_seleciona(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_executivo_conta INT, IN p_cd_cliente INT,
  IN p_fg_novo_negocio TINYINT(1), IN p_cd_forecast INT)
BEGIN
  CALL pr_forecast_filtra(p_dt_inicial, p_dt_final, p_cd_executivo_conta, p_cd_cliente, p_fg_novo_negocio, p_cd_forecast, NULL, NULL);
END$$

CREATE OR REPLACE PROCEDURE pr_forecast_seleciona_paginada(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_executivo_conta INT, IN p_cd_cliente INT,
  IN p_fg_novo_negocio TINYINT(1), IN p_cd_forecast INT, IN p_nr_pagina INT, IN p_nr_tamanho_pagina INT, IN p_ds_ordenacao VARCHAR(100))
BEGIN
  CALL pr_forecast_filtra(p_dt_inicial, p_dt_final, p_cd_executivo_conta, p_cd_cliente, p_fg_novo_negocio, p_cd_forecast, p_nr_pagina, p_nr_tamanho_pagina);
END$$

-- Distribuicao: no client filter.
CREATE OR REPLACE PROCEDURE pr_segmento_distribuicao_forecast_seleciona(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_executivo_conta INT,
  IN p_fg_novo_negocio TINYINT(1), IN p_cd_forecast INT)
BEGIN
  CALL pr_forecast_filtra(p_dt_inicial, p_dt_final, p_cd_executivo_conta, NULL, p_fg_novo_negocio, p_cd_forecast, NULL, NULL);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_distribuicao_forecast_seleciona_paginada(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_executivo_conta INT,
  IN p_fg_novo_negocio TINYINT(1), IN p_cd_forecast INT, IN p_nr_pagina INT, IN p_nr_tamanho_pagina INT, IN p_ds_ordenacao VARCHAR(100))
BEGIN
  CALL pr_forecast_filtra(p_dt_inicial, p_dt_final, p_cd_executivo_conta, NULL, p_fg_novo_negocio, p_cd_forecast, p_nr_pagina, p_nr_tamanho_pagina);
END$$

-- ===================================================================== production targets and machining steps

-- clsOrdemProducaoMetas (parameters by name): one target a month.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_metas_inclui(IN nr_quantidade INT, IN dt_meta_mensal DATETIME, IN cd_usuario_inclusao INT)
BEGIN
  INSERT INTO tb_ordem_producao_metas (nr_quantidade, dt_meta_mensal, cd_usuario_inclusao) VALUES (nr_quantidade, dt_meta_mensal, cd_usuario_inclusao);
END$$

CREATE OR REPLACE PROCEDURE pr_ordem_producao_metas_altera(IN cd_codigo INT, IN nr_quantidade VARCHAR(20), IN dt_meta_mensal DATETIME, IN cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_ordem_producao_metas m SET m.nr_quantidade = nr_quantidade, m.dt_meta_mensal = dt_meta_mensal,
         m.cd_usuario_alteracao = cd_usuario_alteracao, m.dt_alteracao = NOW()
   WHERE m.cd_ordem_producao_metas = cd_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_ordem_producao_metas_exclui(IN cd_codigo INT, IN cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_ordem_producao_metas m SET m.fg_excluido = 1, m.cd_usuario_alteracao = cd_usuario_alteracao, m.dt_alteracao = NOW()
   WHERE m.cd_ordem_producao_metas = cd_codigo;
END$$

-- The targets of a year (dt_meta_anual), or the one of a month (dt_meta_mensal, Exists), with the quantity produced.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_metas_seleciona_paginada(IN dt_meta_anual DATETIME, IN dt_meta_mensal DATETIME, IN PAGE INT, IN PAGECOUNT INT,
  IN SORTEXPRESSION VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(PAGECOUNT, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(PAGE, 1), 1) - 1) * v_tamanho;
  SELECT m.cd_ordem_producao_metas AS cd_codigo, m.nr_quantidade, m.dt_meta_mensal,
         CAST(IFNULL((SELECT SUM(i.nr_quantidade_produzida) FROM tb_ordem_producao_item i
                       WHERE i.dt_termino_producao >= m.dt_meta_mensal AND i.dt_termino_producao < m.dt_meta_mensal + INTERVAL 1 MONTH), 0) AS DECIMAL(18,4)) AS nr_quantidade_produzida
    FROM tb_ordem_producao_metas m
   WHERE m.fg_excluido = 0
     AND (dt_meta_anual IS NULL OR YEAR(m.dt_meta_mensal) = YEAR(dt_meta_anual))
     AND (dt_meta_mensal IS NULL OR (YEAR(m.dt_meta_mensal) = YEAR(dt_meta_mensal) AND MONTH(m.dt_meta_mensal) = MONTH(dt_meta_mensal)))
   ORDER BY m.dt_meta_mensal LIMIT v_inicio, v_tamanho;
END$$

CREATE OR REPLACE PROCEDURE pr_ordem_producao_metas_seleciona(IN cd_codigo INT)
BEGIN
  SELECT m.cd_ordem_producao_metas AS cd_codigo, m.nr_quantidade, m.dt_meta_mensal FROM tb_ordem_producao_metas m
   WHERE m.fg_excluido = 0 AND (cd_codigo IS NULL OR m.cd_ordem_producao_metas = cd_codigo);
END$$

-- Usinagem item steps: Inserir adds the step's batch; Alterar updates it and says whether it found it.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_ordem_producao_item_procedimento_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_segmento_usinagem_ordem_producao_item_procedimento (cd_ordem_producao_item, cd_usuario_inclusao)
  VALUES (fn_xml_texto(p_xml, '/xml/dado_ordem_producao_item_procedimento/@cd_ordem_producao_item'), p_cd_usuario);
  CALL pr_xml_linha_grava(p_xml, '/xml/dado_ordem_producao_item_procedimento', 'tb_segmento_usinagem_ordem_producao_item_procedimento',
    'id_linha', LAST_INSERT_ID());
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_ordem_producao_item_procedimento_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_linha INT;
  SELECT MIN(id_linha) INTO v_linha FROM tb_segmento_usinagem_ordem_producao_item_procedimento
   WHERE cd_ordem_producao_item = fn_xml_texto(p_xml, '/xml/dado_ordem_producao_item_procedimento/@cd_ordem_producao_item')
     AND cd_maquina <=> NULLIF(fn_xml_texto(p_xml, '/xml/dado_ordem_producao_item_procedimento/@cd_maquina'), '')
     AND nr_ordem <=> NULLIF(fn_xml_texto(p_xml, '/xml/dado_ordem_producao_item_procedimento/@nr_ordem'), '')
     AND nr_lote <=> NULLIF(fn_xml_texto(p_xml, '/xml/dado_ordem_producao_item_procedimento/@nr_lote'), '');
  IF v_linha IS NOT NULL THEN
    CALL pr_xml_linha_grava(p_xml, '/xml/dado_ordem_producao_item_procedimento', 'tb_segmento_usinagem_ordem_producao_item_procedimento', 'id_linha', v_linha);
  END IF;
  SELECT v_linha IS NOT NULL AS fg_alterado;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_ordem_producao_item_procedimento_seleciona(IN p_cd_ordem_producao_item INT, IN p_cd_maquina INT,
  IN p_nr_ordem INT, IN p_nr_lote INT)
BEGIN
  SELECT p.* FROM tb_segmento_usinagem_ordem_producao_item_procedimento p
   WHERE p.cd_ordem_producao_item = p_cd_ordem_producao_item AND (p_cd_maquina IS NULL OR p.cd_maquina = p_cd_maquina)
     AND (p_nr_ordem IS NULL OR p.nr_ordem = p_nr_ordem) AND (p_nr_lote IS NULL OR p.nr_lote = p_nr_lote)
   ORDER BY p.nr_ordem, p.nr_lote;
END$$

-- pr_segmento_usinagem_ordem_producao_item_procedimento_proximo_lote: the item's next batch number.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_ordem_producao_item_procedimento_p_6ebc5a65(IN p_cd_ordem_producao_item INT)
BEGIN
  SELECT CAST(IFNULL(MAX(nr_lote), 0) + 1 AS INT) AS nr_lote FROM tb_segmento_usinagem_ordem_producao_item_procedimento
   WHERE cd_ordem_producao_item = p_cd_ordem_producao_item;
END$$

-- ===================================================================== quality control: Terceirista analyses

-- Segmento.Terceirista.clsEstoqueQualidade.Inserir (xml/dado_estoque_movimentacao_qualidade with its quality items):
-- a new analysis of the movement; the movement's quantity is released to stock unless the analysis rejected it
-- (ind_aprovado 3).
-- pr_segmento_terceirista_estoque_movimentacao_qualidade_inclui (parameters by name)
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_estoque_movimentacao_qualidade_inclui(IN xml_dados_estoque_movimentacao_qualidade LONGTEXT,
  IN cd_usuario_inclusao INT)
BEGIN
  DECLARE v_xml LONGTEXT DEFAULT xml_dados_estoque_movimentacao_qualidade;
  DECLARE v_raiz VARCHAR(60) DEFAULT '/descendant::dado_estoque_movimentacao_qualidade[1]';
  DECLARE v_cd_movimentacao INT DEFAULT fn_xml_valor(v_xml, '/descendant::dado_estoque_movimentacao_qualidade[1]/@cd_estoque_movimentacao');
  DECLARE v_cd INT;
  INSERT INTO tb_estoque_movimentacao_qualidade (cd_estoque_movimentacao, cd_usuario_inclusao) VALUES (v_cd_movimentacao, cd_usuario_inclusao);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_xml_linha_grava(v_xml, v_raiz, 'tb_estoque_movimentacao_qualidade', 'cd_estoque_movimentacao_qualidade', v_cd);
  CALL pr_xml_linhas_grava(v_xml, CONCAT(v_raiz, '/dado_qualidade_item'), 'tb_segmento_autopeca_qualidade_item',
    'cd_estoque_movimentacao_qualidade', v_cd);
  UPDATE tb_estoque_movimentacao m JOIN tb_estoque_movimentacao_qualidade q ON q.cd_estoque_movimentacao_qualidade = v_cd
     SET m.ind_movimentacao_quantidade_liberada_qualidade = 1
   WHERE m.cd_estoque_movimentacao = v_cd_movimentacao AND NOT (q.ind_aprovado <=> 3);
END$$

-- Carregar (parameters by name): Table: the analysis given, or the movement's latest of the kind asked (type of
-- analysis, customer-service re-analysis); Table1: its quality items.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_estoque_movimentacao_qualidade_seleciona(IN cd_estoque_movimentacao INT,
  IN fg_tipo_analise TINYINT(1), IN ind_nova_analise_sac INT, IN cd_estoque_movimentacao_qualidade INT)
BEGIN
  DECLARE v_cd INT DEFAULT IFNULL(cd_estoque_movimentacao_qualidade,
    (SELECT MAX(q.cd_estoque_movimentacao_qualidade) FROM tb_estoque_movimentacao_qualidade q
      WHERE q.cd_estoque_movimentacao = cd_estoque_movimentacao
        AND (fg_tipo_analise IS NULL OR q.fg_tipo_analise = fg_tipo_analise)
        AND IFNULL(q.ind_nova_analise_sac, 0) = IFNULL(ind_nova_analise_sac, 0)));
  SELECT q.*, m.nr_lote, m.dt_fabricacao, m.dt_validade, m.cd_produto, m.cd_materia_prima
    FROM tb_estoque_movimentacao_qualidade q JOIN tb_estoque_movimentacao m ON m.cd_estoque_movimentacao = q.cd_estoque_movimentacao
   WHERE q.cd_estoque_movimentacao_qualidade = v_cd;
  SELECT i.cd_qualidade, i.nr_ordem, i.ds_caracteristica, i.ds_metodo, i.ds_especificacao, i.ds_caracteristica_utilizada,
         i.ds_especificacao_utilizada, i.ds_resultado, i.ind_aprovado, qu.ds_referencia_farmacopeia
    FROM tb_segmento_autopeca_qualidade_item i LEFT JOIN tb_qualidade qu ON qu.cd_qualidade = i.cd_qualidade
   WHERE i.cd_estoque_movimentacao_qualidade = v_cd ORDER BY i.nr_ordem, i.id_linha;
END$$

-- Pesquisar (fourteen positional slots): product or raw-material code, entry type (1 raw materials), lot, analysed
-- or not, purchase or sales order, production order, type of analysis, page number, page size, sort, re-analysis,
-- entry from, invoice number, entry to. Table: the entries with their latest analysis; Table1: the total.
-- pr_segmento_terceirista_estoque_movimentacao_qualidade_seleciona_paginada (a name over 64 characters: see SqlHelper.NomeProcedure)
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_estoque_movimentacao_qualidade__f59b65c6(IN p_nr_codigo VARCHAR(50),
  IN p_ind_tipo_entrada INT, IN p_nr_lote VARCHAR(50), IN p_fg_aferido TINYINT(1), IN p_cd_pedido INT, IN p_cd_ordem_producao INT,
  IN p_fg_tipo_analise INT, IN p_nr_pagina INT, IN p_nr_tamanho_pagina INT, IN p_ds_ordenacao VARCHAR(100), IN p_ind_nova_analise_sac INT,
  IN p_dt_entrada DATETIME, IN p_nr_nota_fiscal INT, IN p_dt_entrada_final DATETIME)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_nr_tamanho_pagina, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_nr_pagina, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_qualidade;
  CREATE TEMPORARY TABLE tmp_qualidade AS
  SELECT m.cd_estoque_movimentacao,
         (SELECT MAX(q.cd_estoque_movimentacao_qualidade) FROM tb_estoque_movimentacao_qualidade q
           WHERE q.cd_estoque_movimentacao = m.cd_estoque_movimentacao
             AND (p_fg_tipo_analise IS NULL OR q.fg_tipo_analise = p_fg_tipo_analise)
             AND IFNULL(q.ind_nova_analise_sac, 0) = IFNULL(p_ind_nova_analise_sac, 0)) AS cd_estoque_movimentacao_qualidade
    FROM tb_estoque_movimentacao m
    LEFT JOIN tb_produto p ON p.cd_produto = m.cd_produto
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   WHERE m.ind_movimentacao = 0
     AND (p_nr_codigo IS NULL OR p.nr_codigo_produto = p_nr_codigo OR mp.nr_codigo_materia_prima = p_nr_codigo)
     AND (p_ind_tipo_entrada IS NULL OR (p_ind_tipo_entrada = 1) = (m.cd_materia_prima IS NOT NULL))
     AND (p_nr_lote IS NULL OR m.nr_lote = p_nr_lote)
     AND (p_cd_pedido IS NULL OR m.cd_pedido_compra = p_cd_pedido OR m.cd_pedido_venda = p_cd_pedido)
     AND (p_cd_ordem_producao IS NULL OR m.cd_ordem_producao = p_cd_ordem_producao)
     AND (p_dt_entrada IS NULL OR m.dt_movimentacao >= p_dt_entrada)
     AND (p_dt_entrada_final IS NULL OR m.dt_movimentacao < p_dt_entrada_final + INTERVAL 1 DAY)
     AND (p_nr_nota_fiscal IS NULL OR m.ds_NF = CAST(p_nr_nota_fiscal AS CHAR));
  DELETE FROM tmp_qualidade WHERE p_fg_aferido IS NOT NULL AND p_fg_aferido <> (cd_estoque_movimentacao_qualidade IS NOT NULL);
  SELECT m.cd_estoque_movimentacao, m.dt_movimentacao, m.cd_produto, m.cd_materia_prima,
         COALESCE(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo, COALESCE(p.ds_produto, mp.ds_materia_prima) AS ds_descricao,
         m.nr_lote, m.nr_quantidade, m.ds_NF, m.cd_pedido_compra, m.cd_pedido_venda, m.cd_ordem_producao,
         m.ind_movimentacao_quantidade_liberada_qualidade, t.cd_estoque_movimentacao_qualidade, q.ind_aprovado, q.fg_finalizado,
         q.fg_tipo_analise, q.dt_inclusao AS dt_qualidade
    FROM tmp_qualidade t
    JOIN tb_estoque_movimentacao m ON m.cd_estoque_movimentacao = t.cd_estoque_movimentacao
    LEFT JOIN tb_estoque_movimentacao_qualidade q ON q.cd_estoque_movimentacao_qualidade = t.cd_estoque_movimentacao_qualidade
    LEFT JOIN tb_produto p ON p.cd_produto = m.cd_produto
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   ORDER BY m.cd_estoque_movimentacao DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_qualidade;
  DROP TEMPORARY TABLE tmp_qualidade;
END$$

-- PesquisaUltimoCodigoMovimentacaoQualidade: the movement's latest analysis (0 when it has none).
-- pr_segmento_terceirista_estoque_movimentacao_qualidade_seleciona_ultimo_codigo_movimentacao_qualidade (a name over 64
-- characters: see SqlHelper.NomeProcedure)
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_estoque_movimentacao_qualidade__3416a6fd(IN p_cd_estoque_movimentacao INT)
BEGIN
  SELECT CAST(IFNULL(MAX(q.cd_estoque_movimentacao_qualidade), 0) AS INT) AS cd_estoque_movimentacao_qualidade
    FROM tb_estoque_movimentacao_qualidade q WHERE q.cd_estoque_movimentacao = p_cd_estoque_movimentacao;
END$$

-- clsEstoqueQualidade's change (the segments name their own; parameters by name, the document of Inserir): the
-- movement's latest analysis and its analysis values.
CREATE OR REPLACE PROCEDURE pr_estoque_movimentacao_qualidade_altera(IN xml_dados_estoque_movimentacao_qualidade LONGTEXT, IN cd_usuario_inclusao INT)
BEGIN
  DECLARE v_xml LONGTEXT DEFAULT xml_dados_estoque_movimentacao_qualidade;
  DECLARE v_cd_movimentacao INT DEFAULT fn_xml_texto(v_xml, '/xml/dados_estoque_movimentacao_qualidade/dado_estoque_movimentacao_qualidade/@cd_estoque_movimentacao');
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

-- Deletes one analysis with its items; a movement left with no analysis is no longer released by quality.
CREATE OR REPLACE PROCEDURE pr_estoque_movimentacao_qualidade_exclui(IN cd_estoque_movimentacao_qualidade INT, IN cd_usuario_alteracao INT)
BEGIN
  DECLARE v_cd_movimentacao INT DEFAULT (SELECT q.cd_estoque_movimentacao FROM tb_estoque_movimentacao_qualidade q
                                          WHERE q.cd_estoque_movimentacao_qualidade = cd_estoque_movimentacao_qualidade);
  DELETE FROM tb_segmento_autopeca_qualidade_item WHERE tb_segmento_autopeca_qualidade_item.cd_estoque_movimentacao_qualidade = cd_estoque_movimentacao_qualidade;
  DELETE FROM tb_estoque_movimentacao_qualidade WHERE tb_estoque_movimentacao_qualidade.cd_estoque_movimentacao_qualidade = cd_estoque_movimentacao_qualidade;
  UPDATE tb_estoque_movimentacao m SET m.ind_movimentacao_quantidade_liberada_qualidade = 0
   WHERE m.cd_estoque_movimentacao = v_cd_movimentacao
     AND NOT EXISTS (SELECT 1 FROM tb_estoque_movimentacao_qualidade q WHERE q.cd_estoque_movimentacao = v_cd_movimentacao);
END$$

-- ===================================================================== catalogue lookups: paged searches
-- Parameters by name; the page number and size come as text. Table: the page; Table1: the total.

-- clsAcabamento.PesquisarAcabamentos
CREATE OR REPLACE PROCEDURE pr_acabamento_seleciona_paginada(IN cd_acabamento INT, IN nr_codigo_acabamento VARCHAR(50), IN ds_acabamento VARCHAR(100),
  IN cd_fornecedor INT, IN cd_colecao INT, IN PAGE INT, IN PAGECOUNT INT, IN SORTEXPRESSION VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(PAGECOUNT, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(PAGE, 1), 1) - 1) * v_tamanho;
  SELECT a.cd_acabamento, a.nr_codigo_acabamento, a.ds_acabamento, a.cd_fornecedor, f.ds_razao_social AS ds_fornecedor, a.cd_colecao
    FROM tb_acabamento a LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = a.cd_fornecedor
   WHERE (cd_acabamento IS NULL OR a.cd_acabamento = cd_acabamento)
     AND (nr_codigo_acabamento IS NULL OR a.nr_codigo_acabamento LIKE CONCAT(nr_codigo_acabamento, '%'))
     AND (ds_acabamento IS NULL OR a.ds_acabamento LIKE CONCAT('%', ds_acabamento, '%'))
     AND (cd_fornecedor IS NULL OR a.cd_fornecedor = cd_fornecedor)
     AND (cd_colecao IS NULL OR a.cd_colecao = cd_colecao)
   ORDER BY a.ds_acabamento LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_acabamento a
   WHERE (cd_acabamento IS NULL OR a.cd_acabamento = cd_acabamento)
     AND (nr_codigo_acabamento IS NULL OR a.nr_codigo_acabamento LIKE CONCAT(nr_codigo_acabamento, '%'))
     AND (ds_acabamento IS NULL OR a.ds_acabamento LIKE CONCAT('%', ds_acabamento, '%'))
     AND (cd_fornecedor IS NULL OR a.cd_fornecedor = cd_fornecedor)
     AND (cd_colecao IS NULL OR a.cd_colecao = cd_colecao);
END$$

-- clsArtigo.PesquisarArtigos
CREATE OR REPLACE PROCEDURE pr_artigo_seleciona_paginada(IN Cd_artigo INT, IN Nr_Codigo_artigo VARCHAR(50), IN Ds_artigo VARCHAR(100),
  IN cd_fornecedor INT, IN cd_colecao INT, IN PAGE INT, IN PAGECOUNT INT, IN SORTEXPRESSION VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(PAGECOUNT, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(PAGE, 1), 1) - 1) * v_tamanho;
  SELECT a.cd_artigo, a.nr_codigo_artigo, a.ds_artigo, a.cd_fornecedor, f.ds_razao_social AS ds_fornecedor, a.cd_colecao
    FROM tb_artigo a LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = a.cd_fornecedor
   WHERE (Cd_artigo IS NULL OR a.cd_artigo = Cd_artigo)
     AND (Nr_Codigo_artigo IS NULL OR a.nr_codigo_artigo LIKE CONCAT(Nr_Codigo_artigo, '%'))
     AND (Ds_artigo IS NULL OR a.ds_artigo LIKE CONCAT('%', Ds_artigo, '%'))
     AND (cd_fornecedor IS NULL OR a.cd_fornecedor = cd_fornecedor)
     AND (cd_colecao IS NULL OR a.cd_colecao = cd_colecao)
   ORDER BY a.ds_artigo LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_artigo a
   WHERE (Cd_artigo IS NULL OR a.cd_artigo = Cd_artigo)
     AND (Nr_Codigo_artigo IS NULL OR a.nr_codigo_artigo LIKE CONCAT(Nr_Codigo_artigo, '%'))
     AND (Ds_artigo IS NULL OR a.ds_artigo LIKE CONCAT('%', Ds_artigo, '%'))
     AND (cd_fornecedor IS NULL OR a.cd_fornecedor = cd_fornecedor)
     AND (cd_colecao IS NULL OR a.cd_colecao = cd_colecao);
END$$

-- clsCor.PesquisarCores
CREATE OR REPLACE PROCEDURE pr_cores_seleciona_paginada(IN cd_codigo INT, IN ds_descricao VARCHAR(100), IN cd_fornecedor INT,
  IN PAGE INT, IN PAGECOUNT INT, IN SORTEXPRESSION VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(PAGECOUNT, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(PAGE, 1), 1) - 1) * v_tamanho;
  SELECT c.cd_cores, c.ds_cores, c.cd_fornecedor, f.ds_razao_social AS ds_fornecedor, c.nr_codigo_cores
    FROM tb_cores c LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = c.cd_fornecedor
   WHERE (cd_codigo IS NULL OR c.cd_cores = cd_codigo)
     AND (ds_descricao IS NULL OR c.ds_cores LIKE CONCAT('%', ds_descricao, '%'))
     AND (cd_fornecedor IS NULL OR c.cd_fornecedor = cd_fornecedor)
   ORDER BY c.ds_cores LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_cores c
   WHERE (cd_codigo IS NULL OR c.cd_cores = cd_codigo)
     AND (ds_descricao IS NULL OR c.ds_cores LIKE CONCAT('%', ds_descricao, '%'))
     AND (cd_fornecedor IS NULL OR c.cd_fornecedor = cd_fornecedor);
END$$

-- clsDominioBenchmark.Pesquisar(codigoPlataforma): the benchmarks with a category on the e-commerce platform
-- (ePlataformaEcommerce: 3 VTEX, 10 Tray, 11 Mercado Livre, 13 Jet, 14 Shopee, 17 NuvemShop), with that category's
-- code and name as cd_categoria_ecommerce and ds_categoria_ecommerce.
CREATE OR REPLACE PROCEDURE pr_benchmark_seleciona_ecommerce(IN p_cd_plataforma_ecommerce INT)
BEGIN
  SELECT x.* FROM (
    SELECT b.*, CAST(CASE p_cd_plataforma_ecommerce WHEN 3 THEN b.cd_categoria_vtex WHEN 10 THEN b.cd_categoria_tray
                  WHEN 11 THEN b.nr_codigo_categoria_ml WHEN 13 THEN b.cd_categoria_jetcommerce WHEN 14 THEN b.cd_categoria_shopee
                  WHEN 17 THEN b.cd_categoria_nuvem_shop END AS CHAR(50)) AS cd_categoria_ecommerce,
           CASE p_cd_plataforma_ecommerce WHEN 3 THEN b.ds_categoria_vtex WHEN 10 THEN b.ds_categoria_tray WHEN 11 THEN b.ds_categoria_ml
                  WHEN 13 THEN b.ds_categoria_jetcommerce WHEN 14 THEN b.ds_categoria_shopee WHEN 17 THEN b.ds_categoria_nuvem_shop
           END AS ds_categoria_ecommerce
      FROM tb_benchmark b) x
   WHERE p_cd_plataforma_ecommerce IS NULL OR x.cd_categoria_ecommerce IS NOT NULL
   ORDER BY x.ds_benchmark;
END$$

-- ===================================================================== stock queries

-- Stock of a product or raw material (all inventories, or the one given).
CREATE OR REPLACE FUNCTION fn_estoque_saldo(p_cd_produto INT, p_cd_materia_prima INT, p_cd_inventario INT) RETURNS DECIMAL(18,4) READS SQL DATA
RETURN (SELECT IFNULL(SUM(e.nr_quantidade_atual), 0) FROM tb_estoque e
         WHERE e.cd_produto <=> p_cd_produto AND e.cd_materia_prima <=> p_cd_materia_prima
           AND (p_cd_inventario IS NULL OR e.cd_inventario = p_cd_inventario))$$

-- clsEstoque.PesquisarPaginada: every balance with its item and inventory (of the inventory given, or all).
CREATE OR REPLACE PROCEDURE pr_estoque_consulta_paginada(IN p_cd_inventario INT)
BEGIN
  SELECT e.cd_estoque, e.cd_inventario, e.cd_produto, e.cd_materia_prima,
         COALESCE(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo, COALESCE(p.ds_produto, mp.ds_materia_prima) AS ds_descricao,
         e.nr_quantidade_atual, e.dt_alteracao
    FROM tb_estoque e
    LEFT JOIN tb_produto p ON p.cd_produto = e.cd_produto
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = e.cd_materia_prima
   WHERE p_cd_inventario IS NULL OR e.cd_inventario = p_cd_inventario
   ORDER BY ds_descricao, e.cd_inventario;
END$$

-- clsEstoque.PesquisarEstoquePedidoVenda (and Segmento.Tinta's): the order's products with the quantity ordered, the
-- stock of each (in the order's inventory when it has one), what the order has reserved and what is missing.
CREATE OR REPLACE PROCEDURE pr_estoque_consulta_pedido_venda(IN p_cd_pedido_venda INT)
BEGIN
  SELECT x.*, CAST(GREATEST(x.nr_quantidade - x.nr_quantidade_estoque, 0) AS DECIMAL(18,4)) AS nr_quantidade_faltante
    FROM (SELECT i.cd_pedido_venda_produto, i.cd_pedido_venda, i.cd_produto, p.nr_codigo_produto, p.ds_produto, i.nr_lote, i.nr_quantidade,
                 CAST(fn_estoque_saldo(i.cd_produto, NULL, pv.cd_inventario) AS DECIMAL(18,4)) AS nr_quantidade_estoque,
                 CAST((SELECT IFNULL(SUM(r.nr_quantidade), 0) FROM tb_reserva_expedicao r
                        WHERE r.cd_pedido_venda = i.cd_pedido_venda AND r.cd_produto = i.cd_produto) AS DECIMAL(18,4)) AS nr_quantidade_reservada
            FROM tb_pedido_venda_produto i
            JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = i.cd_pedido_venda
            LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
           WHERE i.cd_pedido_venda = p_cd_pedido_venda) x
   ORDER BY x.cd_pedido_venda_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_estoque_consulta_pedido_venda(IN p_cd_pedido_venda INT)
BEGIN
  CALL pr_estoque_consulta_pedido_venda(p_cd_pedido_venda);
END$$

-- The raw materials a quantity of products takes (the formula's share of each ingredient), into tmp_necessidade.
CREATE OR REPLACE PROCEDURE pr_estoque_necessidade_materia_prima(IN p_cd_produto INT, IN p_nr_quantidade DECIMAL(18,4), IN p_nr_versao INT)
BEGIN
  INSERT INTO tmp_necessidade (cd_produto, cd_materia_prima, nr_perc_materia_prima, nr_quantidade_necessaria)
  SELECT p.cd_produto, i.cd_materia_prima, i.nr_perc_materia_prima, CAST(p_nr_quantidade * IFNULL(i.nr_perc_materia_prima, 0) / 100 AS DECIMAL(18,4))
    FROM tb_produto p JOIN tb_projeto_desenvolvimento_ingrediente i ON i.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento
   WHERE p.cd_produto = p_cd_produto AND p_nr_versao IS NULL AND i.cd_materia_prima IS NOT NULL
  UNION ALL
  SELECT p.cd_produto, i.cd_materia_prima, i.nr_perc_materia_prima, CAST(p_nr_quantidade * IFNULL(i.nr_perc_materia_prima, 0) / 100 AS DECIMAL(18,4))
    FROM tb_produto p JOIN tb_projeto_desenvolvimento_ingrediente_versao i ON i.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento
   WHERE p.cd_produto = p_cd_produto AND i.nr_versao = p_nr_versao AND i.cd_materia_prima IS NOT NULL;
END$$

-- clsEstoque.PesquisarEstoquePedidoVendaMP: the raw materials the order's products take (each product's quantity, or
-- p_nr_quantidade of each when given) against their stock. p_ind_tipo_pesquisa 1: one row a product and raw
-- material; otherwise one row a raw material.
CREATE OR REPLACE PROCEDURE pr_estoque_formulacao_consulta_pedido_venda(IN p_cd_pedido_venda INT, IN p_ind_tipo_pesquisa INT,
  IN p_nr_quantidade DECIMAL(18,4))
BEGIN
  DECLARE v_fim INT DEFAULT 0;
  DECLARE v_cd_produto INT;
  DECLARE v_qtd DECIMAL(18,4);
  DECLARE c CURSOR FOR SELECT i.cd_produto, SUM(i.nr_quantidade) FROM tb_pedido_venda_produto i
                        WHERE i.cd_pedido_venda = p_cd_pedido_venda AND i.cd_produto IS NOT NULL GROUP BY i.cd_produto;
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_fim = 1;
  CREATE OR REPLACE TEMPORARY TABLE tmp_necessidade (cd_produto INT, cd_materia_prima INT, nr_perc_materia_prima DECIMAL(18,6),
    nr_quantidade_necessaria DECIMAL(18,4));
  OPEN c;
  l: LOOP
    FETCH c INTO v_cd_produto, v_qtd;
    IF v_fim = 1 THEN LEAVE l; END IF;
    CALL pr_estoque_necessidade_materia_prima(v_cd_produto, IFNULL(p_nr_quantidade, v_qtd), NULL);
  END LOOP;
  CLOSE c;
  IF p_ind_tipo_pesquisa = 1 THEN
    SELECT n.cd_produto, p.nr_codigo_produto, p.ds_produto, n.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima,
           n.nr_perc_materia_prima, n.nr_quantidade_necessaria,
           CAST(fn_estoque_saldo(NULL, n.cd_materia_prima, NULL) AS DECIMAL(18,4)) AS nr_quantidade_estoque
      FROM tmp_necessidade n LEFT JOIN tb_produto p ON p.cd_produto = n.cd_produto
      LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = n.cd_materia_prima
     ORDER BY p.ds_produto, mp.ds_materia_prima;
  ELSE
    SELECT x.*, CAST(GREATEST(x.nr_quantidade_necessaria - x.nr_quantidade_estoque, 0) AS DECIMAL(18,4)) AS nr_quantidade_faltante
      FROM (SELECT n.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima,
                   CAST(SUM(n.nr_quantidade_necessaria) AS DECIMAL(18,4)) AS nr_quantidade_necessaria,
                   CAST(fn_estoque_saldo(NULL, n.cd_materia_prima, NULL) AS DECIMAL(18,4)) AS nr_quantidade_estoque
              FROM tmp_necessidade n LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = n.cd_materia_prima
             GROUP BY n.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima) x
     ORDER BY x.ds_materia_prima;
  END IF;
  DROP TEMPORARY TABLE tmp_necessidade;
END$$

-- clsEstoque.PesquisarEstoquePedidoVendaProdutoQtde: the raw materials a quantity of the product takes (by its formula,
-- or the formula's version p_nr_versao) against their stock (in the inventory given when p_fg_inventario_proprio is
-- set, otherwise in all); p_fg_relatorio 1 keeps only the raw materials whose stock falls short.
CREATE OR REPLACE PROCEDURE pr_estoque_consulta_pedido_venda_produto_quantidade(IN p_cd_produto INT, IN p_nr_quantidade DECIMAL(18,4),
  IN p_cd_inventario INT, IN p_fg_inventario_proprio TINYINT(1), IN p_nr_versao INT, IN p_fg_relatorio TINYINT(1))
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmp_necessidade (cd_produto INT, cd_materia_prima INT, nr_perc_materia_prima DECIMAL(18,6),
    nr_quantidade_necessaria DECIMAL(18,4));
  CALL pr_estoque_necessidade_materia_prima(p_cd_produto, IFNULL(p_nr_quantidade, 0), p_nr_versao);
  SELECT x.*, CAST(GREATEST(x.nr_quantidade_necessaria - x.nr_quantidade_estoque, 0) AS DECIMAL(18,4)) AS nr_quantidade_faltante,
         x.nr_quantidade_estoque >= x.nr_quantidade_necessaria AS fg_disponivel
    FROM (SELECT n.cd_produto, n.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, n.nr_perc_materia_prima,
                 n.nr_quantidade_necessaria,
                 CAST(fn_estoque_saldo(NULL, n.cd_materia_prima, IF(IFNULL(p_fg_inventario_proprio, 0) = 1, p_cd_inventario, NULL)) AS DECIMAL(18,4))
                   AS nr_quantidade_estoque
            FROM tmp_necessidade n LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = n.cd_materia_prima) x
   WHERE IFNULL(p_fg_relatorio, 0) = 0 OR x.nr_quantidade_estoque < x.nr_quantidade_necessaria
   ORDER BY x.ds_materia_prima;
  DROP TEMPORARY TABLE tmp_necessidade;
END$$

-- clsEstoque.PesquisarEstoquePedidoVendaProduto(VELROVEL): the order's lines (of one product, or all) with the stock,
-- what the order has reserved and what remains to serve; with p_fg_producao also what open production orders of the
-- order still make of each product.
CREATE OR REPLACE PROCEDURE pr_estoque_consulta_pedido_venda_produto(IN p_cd_pedido_venda INT, IN p_cd_produto INT, IN p_fg_producao INT)
BEGIN
  SELECT i.cd_pedido_venda_produto, i.cd_pedido_venda, i.cd_produto, p.nr_codigo_produto, p.ds_produto, i.nr_lote, i.nr_quantidade,
         i.nr_quantidade_atendida,
         CAST(GREATEST(IFNULL(i.nr_quantidade, 0) - IFNULL(i.nr_quantidade_atendida, 0), 0) AS DECIMAL(18,4)) AS nr_quantidade_pendente,
         CAST(fn_estoque_saldo(i.cd_produto, NULL, pv.cd_inventario) AS DECIMAL(18,4)) AS nr_quantidade_estoque,
         CAST((SELECT IFNULL(SUM(r.nr_quantidade), 0) FROM tb_reserva_expedicao r
                WHERE r.cd_pedido_venda = i.cd_pedido_venda AND r.cd_produto = i.cd_produto) AS DECIMAL(18,4)) AS nr_quantidade_reservada,
         CAST(IF(IFNULL(p_fg_producao, 0) = 1,
                 (SELECT IFNULL(SUM(oi.nr_quantidade - IFNULL(oi.nr_quantidade_produzida, 0)), 0) FROM tb_ordem_producao_item oi
                    JOIN tb_ordem_producao op ON op.cd_ordem_producao = oi.cd_ordem_producao
                   WHERE oi.cd_produto = i.cd_produto AND op.fg_cancelado = 0 AND oi.fg_finalizado <> 2
                     AND IFNULL(oi.cd_pedido_venda, op.cd_pedido_venda) = i.cd_pedido_venda), 0) AS DECIMAL(18,4)) AS nr_quantidade_producao
    FROM tb_pedido_venda_produto i
    JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = i.cd_pedido_venda
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
   WHERE i.cd_pedido_venda = p_cd_pedido_venda AND (p_cd_produto IS NULL OR i.cd_produto = p_cd_produto)
   ORDER BY i.cd_pedido_venda_produto;
END$$

-- clsEstoque.PesquisarReservaPedidoVendaProduto: the order's reservations (of one product, or all) by lot and address.
CREATE OR REPLACE PROCEDURE pr_estoque_consulta_reserva_pedido_venda_produto(IN p_cd_pedido_venda INT, IN p_cd_produto INT, IN p_fg_producao INT)
BEGIN
  SELECT r.cd_reserva_expedicao, r.cd_pedido_venda, r.cd_produto, p.nr_codigo_produto, p.ds_produto, r.cd_produto_kit, r.nr_lote,
         r.dt_validade, r.cd_inventario, r.cd_wms_endereco, w.ds_endereco, r.nr_quantidade, r.fg_picking_wms, r.dt_inclusao
    FROM tb_reserva_expedicao r
    LEFT JOIN tb_produto p ON p.cd_produto = r.cd_produto
    LEFT JOIN tb_wms_endereco w ON w.cd_wms_endereco = r.cd_wms_endereco
   WHERE r.cd_pedido_venda = p_cd_pedido_venda AND (p_cd_produto IS NULL OR r.cd_produto = p_cd_produto)
   ORDER BY r.cd_reserva_expedicao;
END$$

-- clsEstoque.PesquisarReservaExpedicao: Table: the reservations; Table1: per product, the quantity ordered, reserved
-- and still to reserve.
CREATE OR REPLACE PROCEDURE pr_consulta_reserva_expedicao_produto(IN p_cd_pedido_venda INT, IN p_cd_produto INT)
BEGIN
  CALL pr_estoque_consulta_reserva_pedido_venda_produto(p_cd_pedido_venda, p_cd_produto, 0);
  SELECT x.*, CAST(GREATEST(x.nr_quantidade - x.nr_quantidade_reservada, 0) AS DECIMAL(18,4)) AS nr_quantidade_reservar
    FROM (SELECT i.cd_produto, p.nr_codigo_produto, p.ds_produto, CAST(SUM(i.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade,
                 CAST((SELECT IFNULL(SUM(r.nr_quantidade), 0) FROM tb_reserva_expedicao r
                        WHERE r.cd_pedido_venda = p_cd_pedido_venda AND r.cd_produto = i.cd_produto) AS DECIMAL(18,4)) AS nr_quantidade_reservada
            FROM tb_pedido_venda_produto i LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
           WHERE i.cd_pedido_venda = p_cd_pedido_venda AND (p_cd_produto IS NULL OR i.cd_produto = p_cd_produto)
           GROUP BY i.cd_produto, p.nr_codigo_produto, p.ds_produto) x
   ORDER BY x.ds_produto;
END$$

-- clsEstoque.PesquisarEstoquePainel(code, quantity): the raw materials (by code, start) with their stock, minimum and
-- maximum; with a quantity, those whose stock is at or below it.
CREATE OR REPLACE PROCEDURE pr_painel_estoque(IN p_nr_codigo_materia_prima VARCHAR(50), IN p_nr_quantidade_atual DECIMAL(18,4))
BEGIN
  SELECT x.* FROM (
    SELECT mp.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, mp.nr_quantidade_minima_estoque,
           mp.nr_quantidade_maxima_estoque, CAST(fn_estoque_saldo(NULL, mp.cd_materia_prima, NULL) AS DECIMAL(18,4)) AS nr_quantidade_atual
      FROM tb_materia_prima mp
     WHERE p_nr_codigo_materia_prima IS NULL OR mp.nr_codigo_materia_prima LIKE CONCAT(p_nr_codigo_materia_prima, '%')) x
   WHERE p_nr_quantidade_atual IS NULL OR x.nr_quantidade_atual <= p_nr_quantidade_atual
   ORDER BY x.ds_materia_prima;
END$$

-- clsEstoque.PesquisarEstoquePainel(product[, inventory]): the product's stock in each inventory, what open sales
-- orders still want of it, what open production orders still make of it, and what is free.
CREATE OR REPLACE PROCEDURE pr_painel_estoque_produto(IN p_cd_produto INT, IN p_cd_inventario INT)
BEGIN
  SELECT x.*, CAST(x.nr_quantidade_atual - x.nr_quantidade_pedido + x.nr_quantidade_producao AS DECIMAL(18,4)) AS nr_quantidade_disponivel
    FROM (SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, e.cd_inventario, CAST(IFNULL(e.nr_quantidade_atual, 0) AS DECIMAL(18,4)) AS nr_quantidade_atual,
                 CAST((SELECT IFNULL(SUM(GREATEST(IFNULL(i.nr_quantidade, 0) - IFNULL(i.nr_quantidade_atendida, 0), 0)), 0)
                         FROM tb_pedido_venda_produto i JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = i.cd_pedido_venda
                        WHERE i.cd_produto = p.cd_produto AND IFNULL(pv.ind_status_pedido_venda, 1) IN (1, 2)
                          AND (e.cd_inventario IS NULL OR pv.cd_inventario IS NULL OR pv.cd_inventario = e.cd_inventario)) AS DECIMAL(18,4))
                   AS nr_quantidade_pedido,
                 CAST((SELECT IFNULL(SUM(oi.nr_quantidade - IFNULL(oi.nr_quantidade_produzida, 0)), 0) FROM tb_ordem_producao_item oi
                         JOIN tb_ordem_producao op ON op.cd_ordem_producao = oi.cd_ordem_producao
                        WHERE oi.cd_produto = p.cd_produto AND op.fg_cancelado = 0 AND oi.fg_finalizado <> 2) AS DECIMAL(18,4))
                   AS nr_quantidade_producao
            FROM tb_produto p LEFT JOIN tb_estoque e ON e.cd_produto = p.cd_produto
           WHERE p.cd_produto = p_cd_produto AND (p_cd_inventario IS NULL OR e.cd_inventario = p_cd_inventario)) x
   ORDER BY x.cd_inventario;
END$$

-- clsEstoque.PesquisarEstoquePedidoEmAberto: the open sales orders (in analysis or available for shipping) with the
-- product, and what each still wants of it.
CREATE OR REPLACE PROCEDURE pr_estoque_consulta_pedidos_em_aberto(IN p_cd_produto INT)
BEGIN
  SELECT pv.cd_pedido_venda, pv.dt_inclusao AS dt_pedido, pv.dt_entrega, pv.ind_status_pedido_venda, pv.cd_cliente, c.ds_razao_social,
         i.cd_produto, p.nr_codigo_produto, p.ds_produto, i.nr_quantidade, i.nr_quantidade_atendida,
         CAST(GREATEST(IFNULL(i.nr_quantidade, 0) - IFNULL(i.nr_quantidade_atendida, 0), 0) AS DECIMAL(18,4)) AS nr_quantidade_pendente
    FROM tb_pedido_venda pv
    JOIN tb_pedido_venda_produto i ON i.cd_pedido_venda = pv.cd_pedido_venda
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
    LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
   WHERE i.cd_produto = p_cd_produto AND IFNULL(pv.ind_status_pedido_venda, 1) IN (1, 2)
     AND IFNULL(i.nr_quantidade, 0) > IFNULL(i.nr_quantidade_atendida, 0)
   ORDER BY pv.dt_entrega, pv.cd_pedido_venda;
END$$

-- clsEstoque.ConsultaEstoquePontual: the stock of the products named in the document (any element with a cd_produto
-- or nr_codigo_produto attribute), or of every product when no document comes.
CREATE OR REPLACE PROCEDURE pr_estoque_pontual_consulta(IN p_xml LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, 'count(/descendant::*[@cd_produto or @nr_codigo_produto])'), 0);
  CREATE OR REPLACE TEMPORARY TABLE tmp_pontual (cd_produto INT, nr_codigo_produto VARCHAR(50));
  WHILE i <= n DO
    INSERT INTO tmp_pontual VALUES (fn_xml_valor(p_xml, CONCAT('/descendant::*[@cd_produto or @nr_codigo_produto][', i, ']/@cd_produto')),
      fn_xml_valor(p_xml, CONCAT('/descendant::*[@cd_produto or @nr_codigo_produto][', i, ']/@nr_codigo_produto')));
    SET i = i + 1;
  END WHILE;
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, CAST(fn_estoque_saldo(p.cd_produto, NULL, NULL) AS DECIMAL(18,4)) AS nr_quantidade_atual
    FROM tb_produto p
   WHERE p_xml IS NULL OR EXISTS (SELECT 1 FROM tmp_pontual t WHERE t.cd_produto = p.cd_produto OR t.nr_codigo_produto = p.nr_codigo_produto)
   ORDER BY p.ds_produto;
  DROP TEMPORARY TABLE tmp_pontual;
END$$

-- clsEstoque.AtualizaCustoMovimentacao: the unit cost of a movement (of the movements of its lot, when it has none given).
CREATE OR REPLACE PROCEDURE pr_empresa_dradedor_atualiza_custo_estoque_movimentacao(IN p_cd_estoque_movimentacao INT, IN p_nr_lote VARCHAR(50),
  IN p_vlr_custo_unitario DECIMAL(18,4))
BEGIN
  UPDATE tb_estoque_movimentacao m SET m.vlr_custo_unitario = p_vlr_custo_unitario
   WHERE (p_cd_estoque_movimentacao IS NOT NULL AND m.cd_estoque_movimentacao = p_cd_estoque_movimentacao)
      OR (p_cd_estoque_movimentacao IS NULL AND p_nr_lote IS NOT NULL AND m.nr_lote = p_nr_lote);
END$$

-- clsEstoque.consultaDisponibilidadeEstoqueDI: the lots that cover the quantity (as the base suggestion), of the
-- entries of the import (DI) given when one is.
CREATE OR REPLACE PROCEDURE pr_retornar_estoque_movimentacao_sugestao_lotes_DI(IN p_cd_produto INT, IN p_cd_materia_prima INT,
  IN p_nr_quantidade DECIMAL(18,4), IN p_cd_inventario INT, IN p_fg_relatorio TINYINT(1), IN p_cd_di INT)
BEGIN
  DECLARE v_sep VARCHAR(2) DEFAULT IF((SELECT UPPER(ds_segmento_empresa) FROM tb_configuracao_2 LIMIT 1) = 'TERCEIRISTA', '**', '|');
  SELECT IFNULL(GROUP_CONCAT(CONCAT(l.nr_lote, v_sep, IFNULL(DATE_FORMAT(l.dt_validade, '%d/%m/%Y'), ''), v_sep,
           CAST(LEAST(l.nr_quantidade, p_nr_quantidade - l.anterior) AS DECIMAL(18,4))) ORDER BY l.ordem SEPARATOR '#'), '') AS ds_lotes
    FROM (SELECT s.*, IFNULL(SUM(s.nr_quantidade) OVER (ORDER BY s.ordem ROWS BETWEEN UNBOUNDED PRECEDING AND 1 PRECEDING), 0) AS anterior
            FROM (SELECT m.nr_lote, MAX(m.dt_validade) AS dt_validade, SUM(IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade) AS nr_quantidade,
                         ROW_NUMBER() OVER (ORDER BY MAX(m.dt_validade) IS NULL, MAX(m.dt_validade), MIN(m.cd_estoque_movimentacao)) AS ordem
                    FROM tb_estoque_movimentacao m
                   WHERE m.cd_produto <=> p_cd_produto AND m.cd_materia_prima <=> p_cd_materia_prima AND m.nr_lote IS NOT NULL
                     AND (p_cd_inventario IS NULL OR m.cd_inventario = p_cd_inventario)
                     AND (p_cd_di IS NULL OR m.nr_lote IN (SELECT e.nr_lote FROM tb_estoque_movimentacao e
                                                            JOIN tb_pedido_compra pc ON pc.cd_pedido_compra = e.cd_pedido_compra
                                                           WHERE pc.cd_DI = p_cd_di AND e.nr_lote IS NOT NULL))
                   GROUP BY m.nr_lote HAVING SUM(IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade) > 0) s) l
   WHERE l.anterior < p_nr_quantidade;
END$$

-- clsEstoque.VerificaLoteRelatorio: the lots of the item (by code, or by its product or raw-material code) that cover
-- the quantity, 'lot|validity|quantity#...'.
CREATE OR REPLACE PROCEDURE pr_retornar_estoque_sugestao_lotes_relatorio(IN p_cd_item INT, IN p_nr_codigo_item VARCHAR(50), IN p_nr_quantidade DECIMAL(18,4))
BEGIN
  DECLARE v_lotes LONGTEXT;
  DECLARE v_cd_produto INT DEFAULT (SELECT p.cd_produto FROM tb_produto p
                                     WHERE (p_cd_item IS NOT NULL AND p.cd_produto = p_cd_item) OR (p_cd_item IS NULL AND p.nr_codigo_produto = p_nr_codigo_item)
                                     LIMIT 1);
  DECLARE v_cd_materia_prima INT DEFAULT IF(v_cd_produto IS NULL,
    (SELECT mp.cd_materia_prima FROM tb_materia_prima mp
      WHERE (p_cd_item IS NOT NULL AND mp.cd_materia_prima = p_cd_item) OR (p_cd_item IS NULL AND mp.nr_codigo_materia_prima = p_nr_codigo_item)
      LIMIT 1), NULL);
  CALL pr_estoque_lotes_sugeridos(v_cd_produto, v_cd_materia_prima, IFNULL(p_nr_quantidade, 0), NULL, '|', v_lotes);
  SELECT v_lotes AS ds_lotes;
END$$

-- Segmento.Terceirista stock (clsEstoque.PesquisarEstoque/PesquisarEstoqueEmpenho, eleven slots): the balances as the
-- base search gives them (with the lots when asked), of the production order's raw materials when p_cd_ordem_producao
-- is given; Table1: what the order's items take of each raw material.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_estoque_consulta(IN p_cd_produto INT, IN p_cd_materia_prima INT, IN p_cd_fornecedor INT,
  IN p_ds_codigo_barras VARCHAR(50), IN p_fg_amostra INT, IN p_cd_ingrediente INT, IN p_fg_formula_produto TINYINT(1),
  IN p_cd_cliente INT, IN p_fg_apresentar_lotes TINYINT(1), IN p_cd_inventario INT, IN p_cd_ordem_producao INT)
BEGIN
  DECLARE v_lotes TINYINT(1) DEFAULT IFNULL(p_fg_apresentar_lotes, 0);
  SELECT e.cd_estoque, e.cd_produto, e.cd_materia_prima, e.cd_inventario,
         COALESCE(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo, COALESCE(p.ds_produto, mp.ds_materia_prima) AS ds_descricao,
         IF(v_lotes, l.nr_lote, NULL) AS nr_lote, l.dt_validade,
         IF(v_lotes, l.nr_quantidade, e.nr_quantidade_atual) AS nr_quantidade_atual
    FROM tb_estoque e
    LEFT JOIN tb_produto p ON p.cd_produto = e.cd_produto
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = e.cd_materia_prima
    LEFT JOIN (SELECT m.cd_estoque, m.nr_lote, MAX(m.dt_validade) AS dt_validade,
                      CAST(SUM(IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade
                 FROM tb_estoque_movimentacao m GROUP BY m.cd_estoque, m.nr_lote) l ON l.cd_estoque = e.cd_estoque AND v_lotes
   WHERE (p_cd_produto IS NULL OR e.cd_produto = p_cd_produto)
     AND (p_cd_materia_prima IS NULL OR e.cd_materia_prima = p_cd_materia_prima)
     AND (p_cd_inventario IS NULL OR e.cd_inventario = p_cd_inventario)
     AND (p_ds_codigo_barras IS NULL OR p.ds_codigo_barra = p_ds_codigo_barras OR mp.ds_codigo_barras = p_ds_codigo_barras)
     AND (p_cd_fornecedor IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_fornecedor f WHERE f.cd_materia_prima = e.cd_materia_prima
                                                AND f.cd_fornecedor = p_cd_fornecedor)
          OR EXISTS (SELECT 1 FROM tb_produto_fornecedor f WHERE f.cd_produto = e.cd_produto AND f.cd_fornecedor = p_cd_fornecedor))
     AND (p_cd_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_cliente c WHERE c.cd_materia_prima = e.cd_materia_prima
                                             AND c.cd_cliente = p_cd_cliente)
          OR EXISTS (SELECT 1 FROM tb_cliente_produto c WHERE c.cd_produto = e.cd_produto AND c.cd_cliente = p_cd_cliente))
     AND (p_cd_ordem_producao IS NULL OR EXISTS (SELECT 1 FROM tb_ordem_producao_item oi
                                                   JOIN tb_ordem_producao_item_materia_prima om ON om.cd_ordem_producao_item = oi.cd_ordem_producao_item
                                                  WHERE oi.cd_ordem_producao = p_cd_ordem_producao AND om.cd_materia_prima = e.cd_materia_prima))
     AND (NOT v_lotes OR l.nr_quantidade <> 0)
   ORDER BY ds_descricao, l.nr_lote;
  SELECT om.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, CAST(SUM(om.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade_necessaria
    FROM tb_ordem_producao_item oi
    JOIN tb_ordem_producao_item_materia_prima om ON om.cd_ordem_producao_item = oi.cd_ordem_producao_item
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = om.cd_materia_prima
   WHERE oi.cd_ordem_producao = p_cd_ordem_producao
   GROUP BY om.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima
   ORDER BY mp.ds_materia_prima;
END$$

-- ===================================================================== MRP: third-party stock and purchase orders

-- clsMRP2.PesquisarEstoqueTerceiros: the raw materials (by part of the description) with their stock, the quantity
-- to produce and what is missing, beside the group company the purchase goes to (by name; every company when none).
CREATE OR REPLACE PROCEDURE pr_mrp_consulta_estoque_externo(IN p_ds_materia_prima VARCHAR(200), IN p_nr_quantidade_produzir DECIMAL(18,4),
  IN p_ds_empresa_destino VARCHAR(200))
BEGIN
  SELECT g.cd_empresa_admin, g.nm_empresa, x.*,
         CAST(GREATEST(IFNULL(p_nr_quantidade_produzir, 0) - x.nr_quantidade_estoque, 0) AS DECIMAL(18,4)) AS nr_quantidade_faltante
    FROM (SELECT mp.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima,
                 CAST(IFNULL(p_nr_quantidade_produzir, 0) AS DECIMAL(18,4)) AS nr_quantidade_produzir,
                 CAST(fn_estoque_saldo(NULL, mp.cd_materia_prima, NULL) AS DECIMAL(18,4)) AS nr_quantidade_estoque
            FROM tb_materia_prima mp
           WHERE p_ds_materia_prima IS NULL OR mp.ds_materia_prima LIKE CONCAT('%', p_ds_materia_prima, '%')) x
    JOIN tb_empresa_grupo g ON p_ds_empresa_destino IS NULL OR g.nm_empresa = p_ds_empresa_destino
                            OR CAST(g.cd_empresa_admin AS CHAR) = p_ds_empresa_destino
   ORDER BY x.ds_materia_prima, g.nm_empresa;
END$$

-- clsMRP2.InserirOS: a purchase order (of kind p_ind_tipo, with the order code p_nr_pedido_compra and the destination
-- company as its reference) for the MRP items given (their id_linha, comma separated), each for what it has to
-- produce. The new order's code.
CREATE OR REPLACE PROCEDURE pr_pedido_compra_destinacao_inclui(IN p_nr_pedido_compra INT, IN p_ds_empresa_destino VARCHAR(100),
  IN p_cd_usuario INT, IN p_ind_tipo INT, IN p_ds_mrp_itens VARCHAR(1000))
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_pedido_compra (nr_pedido_compra, nr_referencia, ind_tipo, dt_pedido_compra, cd_usuario_responsavel, cd_usuario_inclusao)
  VALUES (p_nr_pedido_compra, p_ds_empresa_destino, p_ind_tipo, NOW(), p_cd_usuario, p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  INSERT INTO tb_pedido_compra_produto (cd_pedido_compra, cd_produto, nr_quantidade, cd_ordem_producao)
  SELECT v_cd, m.cd_produto, IFNULL(m.nr_quantidade_produzir, m.nr_quantidade_solicitada), m.cd_ordem_producao
    FROM tb_mrp_produto m WHERE FIND_IN_SET(m.id_linha, REPLACE(IFNULL(p_ds_mrp_itens, ''), ' ', '')) AND m.cd_produto IS NOT NULL;
  SELECT v_cd AS cd_pedido_compra;
END$$

-- ===================================================================== production-order items: changes and Terceirista steps

-- clsOrdemProducaoItem's change: the item document (its element anywhere under xml).
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  CALL pr_ordem_producao_item_grava(p_xml, '/descendant::dado_ordem_producao_item[1]',
    NULLIF(fn_xml_texto(p_xml, '/descendant::dado_ordem_producao_item[1]/@cd_ordem_producao'), ''), p_cd_usuario, v_cd);
END$$

-- Deletes an item not finished yet (fg_finalizado 2) with everything recorded on it; says whether it did.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_exclui(IN p_cd_ordem_producao_item INT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_pode TINYINT(1) DEFAULT EXISTS (SELECT 1 FROM tb_ordem_producao_item WHERE cd_ordem_producao_item = p_cd_ordem_producao_item
                                              AND NOT (fg_finalizado <=> 2));
  IF v_pode THEN
    DELETE FROM tb_ordem_producao_item_materia_prima WHERE cd_ordem_producao_item = p_cd_ordem_producao_item;
    DELETE FROM tb_ordem_producao_item_volume WHERE cd_ordem_producao_item = p_cd_ordem_producao_item;
    DELETE FROM tb_ordem_producao_item_controle_pesagem_envase WHERE cd_ordem_producao_item = p_cd_ordem_producao_item;
    DELETE FROM tb_ordem_producao_item_qualidade WHERE cd_ordem_producao_item = p_cd_ordem_producao_item;
    DELETE FROM tb_ordem_producao_item_procedimento WHERE cd_ordem_producao_item = p_cd_ordem_producao_item;
    DELETE FROM tb_ordem_producao_item WHERE cd_ordem_producao_item = p_cd_ordem_producao_item;
  END IF;
  SELECT v_pode AS fg_excluido;
END$$

-- Segmento.Terceirista.clsOrdemProducaoItem: insert (the item document), cancel (CancelarItem: the item leaves the order
-- unless finished).
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_ordem_producao_item_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  CALL pr_ordem_producao_item_grava(p_xml, '/descendant::dado_ordem_producao_item[1]',
    NULLIF(fn_xml_texto(p_xml, '/descendant::dado_ordem_producao_item[1]/@cd_ordem_producao'), ''), p_cd_usuario, v_cd);
  SELECT v_cd AS cd_ordem_producao_item;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_ordem_producao_item_exclui(IN p_cd_ordem_producao_item INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_ordem_producao_item_exclui(p_cd_ordem_producao_item, p_cd_usuario);
END$$

-- The item takes a new quantity; its raw-material lines follow in proportion.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_quantidade_grava(IN p_cd_ordem_producao_item INT, IN p_nr_quantidade DECIMAL(18,4))
BEGIN
  UPDATE tb_ordem_producao_item_materia_prima m JOIN tb_ordem_producao_item i ON i.cd_ordem_producao_item = m.cd_ordem_producao_item
     SET m.nr_quantidade = m.nr_quantidade * p_nr_quantidade / i.nr_quantidade
   WHERE m.cd_ordem_producao_item = p_cd_ordem_producao_item AND IFNULL(i.nr_quantidade, 0) <> 0;
  UPDATE tb_ordem_producao_item SET nr_quantidade = p_nr_quantidade WHERE cd_ordem_producao_item = p_cd_ordem_producao_item;
END$$

-- AlterarQuantidade: quantity, item, user.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_ordem_producao_item_altera_quantidade(IN p_nr_quantidade DECIMAL(18,4),
  IN p_cd_ordem_producao_item INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_ordem_producao_item_quantidade_grava(p_cd_ordem_producao_item, p_nr_quantidade);
END$$

-- AlterarQntdItem: the item of the order given goes from the requested to the desired quantity.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_altera_quantidade(IN p_cd_ordem_producao_item INT, IN p_cd_ordem_producao INT,
  IN p_nr_quantidade_solicitada DECIMAL(18,4), IN p_nr_quantidade_desejada DECIMAL(18,4), IN p_cd_usuario INT)
BEGIN
  IF EXISTS (SELECT 1 FROM tb_ordem_producao_item WHERE cd_ordem_producao_item = p_cd_ordem_producao_item
               AND (p_cd_ordem_producao IS NULL OR cd_ordem_producao = p_cd_ordem_producao)) THEN
    CALL pr_ordem_producao_item_quantidade_grava(p_cd_ordem_producao_item, IFNULL(p_nr_quantidade_desejada, p_nr_quantidade_solicitada));
  END IF;
END$$

-- MovimentaPlanilha: the weighing sheet leaves the stock. Each raw-material line of the item document goes out of
-- stock for the production order, by the lots used ('L1|L2' with quantities '5|3') or, with none, its whole quantity
-- (its own lot); the item is saved with the lines, which are marked as moved.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_movimenta_planilha(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_item VARCHAR(60) DEFAULT '/descendant::dado_ordem_producao_item[1]';
  DECLARE i, j, n_lotes INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, 'count(/descendant::dado_ordem_producao_item[1]/dado_ordem_producao_item_materia_prima)'), 0);
  DECLARE v_linha VARCHAR(200);
  DECLARE v_cd_item, v_cd_op, v_cd_mp, v_ind_produto, v_cd_inventario INT;
  DECLARE v_lotes, v_qtds VARCHAR(1000);
  DECLARE v_qtd DECIMAL(18,4);
  CALL pr_ordem_producao_item_grava(p_xml, v_item, NULLIF(fn_xml_texto(p_xml, CONCAT(v_item, '/@cd_ordem_producao')), ''), p_cd_usuario, v_cd_item);
  SELECT cd_ordem_producao INTO v_cd_op FROM tb_ordem_producao_item WHERE cd_ordem_producao_item = v_cd_item;
  WHILE i <= n DO
    SET v_linha = CONCAT(v_item, '/dado_ordem_producao_item_materia_prima[', i, ']');
    SET v_cd_mp = fn_xml_valor(p_xml, CONCAT(v_linha, '/@cd_materia_prima'));
    SET v_ind_produto = IFNULL(fn_xml_valor(p_xml, CONCAT(v_linha, '/@ind_produto')), 0);
    SET v_cd_inventario = fn_xml_valor(p_xml, CONCAT(v_linha, '/@cd_inventario'));
    SET v_lotes = fn_xml_valor(p_xml, CONCAT(v_linha, '/@ds_lote_utilizado'));
    SET v_qtds = fn_xml_valor(p_xml, CONCAT(v_linha, '/@ds_quantidade_utilizado'));
    SET n_lotes = IF(v_lotes IS NULL, 1, LENGTH(v_lotes) - LENGTH(REPLACE(v_lotes, '|', '')) + 1);
    SET j = 1;
    WHILE j <= n_lotes DO
      SET v_qtd = IF(v_lotes IS NULL, fn_xml_valor(p_xml, CONCAT(v_linha, '/@nr_quantidade')),
                     NULLIF(SUBSTRING_INDEX(SUBSTRING_INDEX(IFNULL(v_qtds, ''), '|', j), '|', -1), ''));
      IF v_cd_mp IS NOT NULL AND IFNULL(v_qtd, 0) <> 0 THEN
        INSERT INTO tb_estoque_movimentacao (cd_usuario_inclusao, cd_produto, cd_materia_prima, ind_movimentacao, nr_quantidade, nr_lote,
          cd_inventario, cd_ordem_producao, cd_ordem_producao_item, ds_observacoes)
        VALUES (p_cd_usuario, IF(v_ind_produto = 1, v_cd_mp, NULL), IF(v_ind_produto = 1, NULL, v_cd_mp), 1, v_qtd,
          IF(v_lotes IS NULL, NULL, SUBSTRING_INDEX(SUBSTRING_INDEX(v_lotes, '|', j), '|', -1)), v_cd_inventario, v_cd_op, v_cd_item,
          CONCAT('Pesagem da ordem de produção ', IFNULL(v_cd_op, '')));
        CALL pr_estoque_saldo_atualiza(LAST_INSERT_ID());
      END IF;
      SET j = j + 1;
    END WHILE;
    SET i = i + 1;
  END WHILE;
  UPDATE tb_ordem_producao_item_materia_prima SET fg_movimentacao = 1 WHERE cd_ordem_producao_item = v_cd_item;
END$$

-- validaEntrada: the raw material's lines in the production order's items (weighed or not, the lots used); no row
-- when the order does not take that raw material.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_producao_valida_pesagem(IN p_cd_materia_prima INT, IN p_cd_ordem_producao INT)
BEGIN
  SELECT oi.cd_ordem_producao, oi.cd_ordem_producao_item, m.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima,
         m.nr_quantidade, m.nr_lote, m.ds_lotes, m.fg_movimentacao
    FROM tb_ordem_producao_item oi
    JOIN tb_ordem_producao_item_materia_prima m ON m.cd_ordem_producao_item = oi.cd_ordem_producao_item
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   WHERE oi.cd_ordem_producao = p_cd_ordem_producao AND m.cd_materia_prima = p_cd_materia_prima
   ORDER BY oi.cd_ordem_producao_item, m.id_linha;
END$$

-- VerificaMovimentacaoEstoque: the stock movements recorded for the production order.
CREATE OR REPLACE PROCEDURE pr_ordem_producao_verifica_estoque_movimentacao(IN p_cd_ordem_producao INT)
BEGIN
  SELECT m.cd_estoque_movimentacao, m.dt_movimentacao, m.ind_movimentacao, m.cd_ordem_producao_item, m.cd_produto, m.cd_materia_prima,
         COALESCE(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo, COALESCE(p.ds_produto, mp.ds_materia_prima) AS ds_descricao,
         m.nr_lote, m.nr_quantidade, m.cd_inventario
    FROM tb_estoque_movimentacao m
    LEFT JOIN tb_produto p ON p.cd_produto = m.cd_produto
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   WHERE m.cd_ordem_producao = p_cd_ordem_producao
   ORDER BY m.cd_estoque_movimentacao;
END$$

-- IncluirQualidade: the quality results of the item (its rows replaced by the document's).
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_qualidade_incluir(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dado_ordem_producao_item/item[1]/@cd_ordem_producao_item');
  IF v_cd IS NOT NULL THEN
    CALL pr_xml_linhas_grava(p_xml, '/xml/dado_ordem_producao_item/item', 'tb_ordem_producao_item_qualidade', 'cd_ordem_producao_item', v_cd);
  END IF;
END$$

-- IncluirProcedimento: the procedures done on the item (only the new ones come).
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_procedimento_incluir(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, 'count(/xml/dado_ordem_producao_item/item)'), 0);
  DECLARE v_caminho VARCHAR(100);
  WHILE i <= n DO
    SET v_caminho = CONCAT('/xml/dado_ordem_producao_item/item[', i, ']');
    INSERT INTO tb_ordem_producao_item_procedimento (cd_ordem_producao_item, cd_procedimento, cd_usuario_inclusao)
    VALUES (fn_xml_valor(p_xml, CONCAT(v_caminho, '/@cd_ordem_producao_item')), fn_xml_valor(p_xml, CONCAT(v_caminho, '/@cd_procedimento')),
            IFNULL(fn_xml_valor(p_xml, CONCAT(v_caminho, '/@cd_usuario_inclusao')), p_cd_usuario));
    SET i = i + 1;
  END WHILE;
END$$

-- ConsultarEmbalagensOrdemProducao: the item's packaging (its raw-material lines that are packaging).
CREATE OR REPLACE PROCEDURE pr_embalagem_ordem_producao_seleciona(IN p_cd_ordem_producao_item INT)
BEGIN
  SELECT m.cd_ordem_producao_item, m.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, m.nr_quantidade, m.nr_lote,
         m.ds_lotes, mp.nr_peso, CAST(fn_estoque_saldo(NULL, m.cd_materia_prima, NULL) AS DECIMAL(18,4)) AS nr_quantidade_estoque
    FROM tb_ordem_producao_item_materia_prima m JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   WHERE m.cd_ordem_producao_item = p_cd_ordem_producao_item AND mp.fg_embalagem = 1
   ORDER BY m.id_linha;
END$$

-- Segmento.Terceirista.clsOrdemProducao.RelatorioPesagem: the weighing sheet of the item (its raw materials with the
-- quantity to weigh and the lots); p_fg_resumo 1 gives one row a raw material.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_relatorio_pesagem(IN p_cd_ordem_producao_item INT, IN p_fg_resumo INT)
BEGIN
  IF IFNULL(p_fg_resumo, 0) = 1 THEN
    SELECT m.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, CAST(SUM(m.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade
      FROM tb_ordem_producao_item_materia_prima m LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
     WHERE m.cd_ordem_producao_item = p_cd_ordem_producao_item
     GROUP BY m.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima ORDER BY mp.ds_materia_prima;
  ELSE
    SELECT v.cd_ordem_producao, v.cd_ordem_producao_item, v.nr_codigo_produto, v.ds_produto, v.nr_lote AS nr_lote_produto,
           v.nr_quantidade AS nr_quantidade_produto, v.dt_fabricacao, v.dt_validade, v.ds_razao_social,
           m.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, m.nr_perc_materia_prima, m.nr_quantidade, m.nr_lote,
           m.ds_lotes, m.ds_observacao, m.fg_movimentacao
      FROM vw_ordem_producao_item v
      JOIN tb_ordem_producao_item_materia_prima m ON m.cd_ordem_producao_item = v.cd_ordem_producao_item
      LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
     WHERE v.cd_ordem_producao_item = p_cd_ordem_producao_item
     ORDER BY m.id_linha;
  END IF;
END$$

-- Segmento.Terceirista.clsOrdemProducao.RelatorioOperacao: the stages of the item (1 weighing, 2 production, 3 process
-- quality, 4 production release, 5 filling, 6 labelling) with their start, end and user; p_ind_tipo one stage.
CREATE OR REPLACE PROCEDURE pr_relatorio_producao_operacao(IN p_cd_ordem_producao_item INT, IN p_ind_tipo INT)
BEGIN
  SELECT x.* FROM (
    SELECT 1 AS ind_tipo, 'Pesagem' AS ds_etapa, i.dt_inicio_pesagem AS dt_inicio, i.dt_termino_pesagem AS dt_termino, i.cd_usuario_pesagem AS cd_usuario,
           i.cd_ordem_producao, i.cd_ordem_producao_item, i.cd_produto, i.nr_lote, i.nr_quantidade FROM tb_ordem_producao_item i
     WHERE i.cd_ordem_producao_item = p_cd_ordem_producao_item
    UNION ALL SELECT 2, 'Produção', i.dt_inicio_producao, i.dt_termino_producao, i.cd_usuario_producao, i.cd_ordem_producao, i.cd_ordem_producao_item,
           i.cd_produto, i.nr_lote, i.nr_quantidade FROM tb_ordem_producao_item i WHERE i.cd_ordem_producao_item = p_cd_ordem_producao_item
    UNION ALL SELECT 3, 'Controle de qualidade do processo', i.dt_inicio_qualidade, i.dt_termino_qualidade, i.cd_usuario_qualidade, i.cd_ordem_producao,
           i.cd_ordem_producao_item, i.cd_produto, i.nr_lote, i.nr_quantidade FROM tb_ordem_producao_item i WHERE i.cd_ordem_producao_item = p_cd_ordem_producao_item
    UNION ALL SELECT 4, 'Liberação da produção', i.dt_liberacao_producao, i.dt_termino_liberacao_producao, i.cd_usuario_liberacao, i.cd_ordem_producao,
           i.cd_ordem_producao_item, i.cd_produto, i.nr_lote, i.nr_quantidade FROM tb_ordem_producao_item i WHERE i.cd_ordem_producao_item = p_cd_ordem_producao_item
    UNION ALL SELECT 5, 'Envase', i.dt_inicio_envase, i.dt_termino_envase, i.cd_usuario_envase, i.cd_ordem_producao, i.cd_ordem_producao_item,
           i.cd_produto, i.nr_lote, i.nr_quantidade FROM tb_ordem_producao_item i WHERE i.cd_ordem_producao_item = p_cd_ordem_producao_item
    UNION ALL SELECT 6, 'Rotulagem', i.dt_inicio_rotulagem, i.dt_termino_rotulagem, i.cd_usuario_rotulagem, i.cd_ordem_producao, i.cd_ordem_producao_item,
           i.cd_produto, i.nr_lote, i.nr_quantidade FROM tb_ordem_producao_item i WHERE i.cd_ordem_producao_item = p_cd_ordem_producao_item) x
   WHERE p_ind_tipo IS NULL OR p_ind_tipo = 0 OR x.ind_tipo = p_ind_tipo
   ORDER BY x.ind_tipo;
END$$

-- ===================================================================== raw materials: base, Terceirista, Tinta

-- clsMateriaPrima.Inserir/Alterar (xml/dados_materia_prima: dado_materia_prima with its quality items, and the
-- categories, product types and suppliers beside it). Inserir returns the new code.
CREATE OR REPLACE PROCEDURE pr_materia_prima_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_materia_prima (cd_usuario_inclusao) VALUES (p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_materia_prima_grava(p_xml, v_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_materia_prima/dado_materia_prima/dado_qualidade_item', 'tb_segmento_autopeca_qualidade_item',
    'cd_materia_prima', v_cd);
  SELECT v_cd AS cd_materia_prima;
END$$

CREATE OR REPLACE PROCEDURE pr_materia_prima_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_materia_prima/dado_materia_prima/@cd_materia_prima');
  CALL pr_materia_prima_grava(p_xml, v_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_materia_prima/dado_materia_prima/dado_qualidade_item', 'tb_segmento_autopeca_qualidade_item',
    'cd_materia_prima', v_cd);
END$$

-- clsMateriaPrima.Excluir: the raw material and the rows kept under it.
CREATE OR REPLACE PROCEDURE pr_materia_prima_exclui(IN p_cd_materia_prima INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_materia_prima_categoria WHERE cd_materia_prima = p_cd_materia_prima;
  DELETE FROM tb_materia_prima_tipo WHERE cd_materia_prima = p_cd_materia_prima;
  DELETE FROM tb_materia_prima_fornecedor WHERE cd_materia_prima = p_cd_materia_prima;
  DELETE FROM tb_materia_prima_cliente WHERE cd_materia_prima = p_cd_materia_prima;
  DELETE FROM tb_materia_prima_formulacao WHERE cd_materia_prima_formula = p_cd_materia_prima;
  DELETE FROM tb_materia_prima_categoria_abifra WHERE cd_materia_prima = p_cd_materia_prima;
  DELETE FROM tb_materia_prima_incompativel WHERE cd_materia_prima_origem = p_cd_materia_prima;
  DELETE FROM tb_materia_prima_arquivo_fornecedor WHERE cd_materia_prima = p_cd_materia_prima;
  DELETE FROM tb_segmento_autopeca_qualidade_item WHERE cd_materia_prima = p_cd_materia_prima;
  DELETE FROM tb_materia_prima WHERE cd_materia_prima = p_cd_materia_prima;
END$$

-- clsMateriaPrima paged searches (seventeen slots): code (start), description (part), category (or line) and product
-- type (or function), cost from and to, internal input, supplier, in stock (1 with stock, 2 without), page number,
-- page size, sort, olfactory type (no register of olfactory descriptions is kept: not a filter), situation (active
-- flag), formulation (1: those with a composition), packaging, trade name. Table: the page; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_materia_prima_seleciona_paginada(IN p_nr_codigo_materia_prima VARCHAR(50),
  IN p_ds_materia_prima VARCHAR(200), IN p_cd_categoria_produto INT, IN p_cd_tipo_produto INT, IN p_vlr_custo DECIMAL(18,4),
  IN p_vlr_custo_ate DECIMAL(18,4), IN p_fg_insumo_interno INT, IN p_cd_fornecedor INT, IN p_fg_em_estoque INT, IN p_page INT,
  IN p_pagesize INT, IN p_sort VARCHAR(100), IN p_ds_descricao_olfativa VARCHAR(100), IN p_cd_situacao INT, IN p_fg_formulacao INT,
  IN p_fg_embalagem INT, IN p_ds_nome_comercial_mp VARCHAR(200))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_materia_prima;
  CREATE TEMPORARY TABLE tmp_materia_prima AS
  SELECT m.cd_materia_prima, fn_estoque_saldo(NULL, m.cd_materia_prima, NULL) AS nr_quantidade_estoque FROM tb_materia_prima m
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
     AND (IFNULL(p_fg_formulacao, 0) = 0 OR EXISTS (SELECT 1 FROM tb_materia_prima_formulacao x WHERE x.cd_materia_prima_formula = m.cd_materia_prima))
     AND (p_fg_embalagem IS NULL OR m.fg_embalagem = p_fg_embalagem)
     AND (p_ds_nome_comercial_mp IS NULL OR m.ds_nome_comercial_mp LIKE CONCAT('%', p_ds_nome_comercial_mp, '%'));
  DELETE FROM tmp_materia_prima WHERE (p_fg_em_estoque = 1 AND nr_quantidade_estoque <= 0) OR (p_fg_em_estoque = 2 AND nr_quantidade_estoque > 0);
  SELECT m.cd_materia_prima, m.nr_codigo_materia_prima, m.ds_materia_prima, m.ds_nome_comercial_mp, m.vlr_custo, m.vlr_preco_venda,
         m.fg_insumo_interno, m.fg_embalagem, m.fg_ativo, CAST(t.nr_quantidade_estoque AS DECIMAL(18,4)) AS nr_quantidade_estoque
    FROM tb_materia_prima m JOIN tmp_materia_prima t ON t.cd_materia_prima = m.cd_materia_prima
   ORDER BY m.ds_materia_prima LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_materia_prima;
  DROP TEMPORARY TABLE tmp_materia_prima;
END$$

-- clsMateriaPrima.PesquisarFormulacao: the raw materials a raw material is made of, with their share and cost.
CREATE OR REPLACE PROCEDURE pr_materia_prima_formulacao_seleciona(IN p_cd_materia_prima INT)
BEGIN
  SELECT x.cd_materia_prima_formula, x.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, x.vlr_formula_perc,
         x.vlr_custo_total, x.nr_ordem, x.ds_fase, mp.vlr_custo
    FROM tb_materia_prima_formulacao x LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = x.cd_materia_prima
   WHERE x.cd_materia_prima_formula = p_cd_materia_prima ORDER BY x.nr_ordem, x.id_linha;
END$$

-- Segmento.Terceirista.clsMateriaPrima.RetornaValorCustoEstoque: the average unit cost of the raw material's entries
-- (of the inventory given, or all), its register cost when it has none.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_materia_prima_seleciona_custo_estoque(IN p_cd_materia_prima INT, IN p_cd_inventario INT)
BEGIN
  SELECT CAST(IFNULL(SUM(m.nr_quantidade * COALESCE(m.vlr_custo_unitario, m.vlr_valor_unitario)) / NULLIF(SUM(m.nr_quantidade), 0),
                     (SELECT mp.vlr_custo FROM tb_materia_prima mp WHERE mp.cd_materia_prima = p_cd_materia_prima)) AS DECIMAL(18,4)) AS vlr_custo
    FROM tb_estoque_movimentacao m
   WHERE m.cd_materia_prima = p_cd_materia_prima AND m.ind_movimentacao = 0
     AND COALESCE(m.vlr_custo_unitario, m.vlr_valor_unitario) IS NOT NULL
     AND (p_cd_inventario IS NULL OR m.cd_inventario = p_cd_inventario);
END$$

-- Segmento.Terceirista.clsMateriaPrima.InserirEmbalagem: the packaging leaves the stock (of the inventory given) for
-- the sales order, at its cost.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_movimenta_embalagens(IN p_cd_materia_prima INT, IN p_vlr_custo DECIMAL(18,4),
  IN p_cd_inventario INT, IN p_cd_pedido_venda INT, IN p_cd_usuario INT, IN p_nr_quantidade DECIMAL(18,4))
BEGIN
  INSERT INTO tb_estoque_movimentacao (cd_usuario_inclusao, cd_materia_prima, ind_movimentacao, nr_quantidade, vlr_custo_unitario,
    cd_inventario, cd_pedido_venda, ds_observacoes)
  VALUES (p_cd_usuario, p_cd_materia_prima, 1, p_nr_quantidade, p_vlr_custo, p_cd_inventario, p_cd_pedido_venda,
    CONCAT('Embalagem do pedido de venda ', IFNULL(p_cd_pedido_venda, '')));
  CALL pr_estoque_saldo_atualiza(LAST_INSERT_ID());
  SELECT LAST_INSERT_ID() AS cd_estoque_movimentacao;
END$$

-- Segmento.Tinta.clsMateriaPrima (xml/dado_materia_prima): quality items, incompatible raw materials, suppliers and
-- supplier files (each list replaced by the one sent).
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_materia_prima_grava(IN p_xml LONGTEXT, IN p_cd INT)
BEGIN
  DECLARE v_raiz VARCHAR(30) DEFAULT '/xml/dado_materia_prima';
  CALL pr_xml_linha_grava(p_xml, v_raiz, 'tb_materia_prima', 'cd_materia_prima', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/dado_qualidade_item'), 'tb_segmento_autopeca_qualidade_item', 'cd_materia_prima', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/dado_materia_prima_incompativel'), 'tb_materia_prima_incompativel',
    'cd_materia_prima_origem', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/fornecedor'), 'tb_materia_prima_fornecedor', 'cd_materia_prima', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(v_raiz, '/arq_fornecedor[@cd_fornecedor]'), 'tb_materia_prima_arquivo_fornecedor',
    'cd_materia_prima', p_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_materia_prima_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_materia_prima (cd_usuario_inclusao) VALUES (p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_segmento_tinta_materia_prima_grava(p_xml, v_cd);
  SELECT v_cd AS cd_materia_prima;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_materia_prima_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento_tinta_materia_prima_grava(p_xml, fn_xml_valor(p_xml, '/xml/dado_materia_prima/@cd_materia_prima'));
END$$

-- Carregar/Pesquisar(code): Table: the raw material with its NCM and unit (the line, category, palette, function and
-- family domains are kept by no register here: their names come back empty); Table1: its suppliers with their files;
-- Table2: quality items; Table3: incompatible raw materials.
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_materia_prima_seleciona(IN p_cd_materia_prima INT)
BEGIN
  SELECT m.*, n.ds_ncm, u.ds_unidade_medida, CAST(NULL AS CHAR) AS ds_dominio_linha, CAST(NULL AS CHAR) AS ds_dominio_categoria,
         CAST(NULL AS CHAR) AS ds_dominio_paleta_cor, CAST(NULL AS CHAR) AS ds_dominio_funcao, CAST(NULL AS CHAR) AS ds_dominio_familia
    FROM tb_materia_prima m
    LEFT JOIN tb_ncm n ON n.cd_ncm = m.cd_ncm
    LEFT JOIN tb_unidade_medida u ON u.cd_unidade_medida = m.cd_unidade_medida
   WHERE m.cd_materia_prima = p_cd_materia_prima;
  SELECT x.cd_fornecedor, f.ds_razao_social, x.ds_observacao, x.dt_referencia, x.vlr_materia_prima, x.ds_descricao,
         x.cd_icms_origem_mercadoria, x.cd_unidade_medida, x.nr_fator_conversao, a.ds_session_id_fispq, a.ds_arq_fispq,
         a.ds_session_id_ficha, a.ds_arq_ficha
    FROM tb_materia_prima_fornecedor x
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = x.cd_fornecedor
    LEFT JOIN tb_materia_prima_arquivo_fornecedor a ON a.id_linha = (SELECT MAX(a2.id_linha) FROM tb_materia_prima_arquivo_fornecedor a2
              WHERE a2.cd_materia_prima = x.cd_materia_prima AND a2.cd_fornecedor = x.cd_fornecedor)
   WHERE x.cd_materia_prima = p_cd_materia_prima ORDER BY x.id_linha;
  SELECT q.* FROM tb_segmento_autopeca_qualidade_item q WHERE q.cd_materia_prima = p_cd_materia_prima ORDER BY q.nr_ordem, q.id_linha;
  SELECT i.cd_materia_prima, mp.ds_materia_prima, mp.nr_codigo_materia_prima, i.cd_tp_compatibilidade
    FROM tb_materia_prima_incompativel i LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima
   WHERE i.cd_materia_prima_origem = p_cd_materia_prima ORDER BY i.id_linha;
END$$

-- Pesquisar: code (start), description (part), line and function, cost from and to, internal input, supplier, in
-- stock, packaging (these three: 1 yes, 0 or 2 no), status (active flag), page number, page size, sort. Table: the
-- page; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_materia_prima_seleciona_paginada(IN p_nr_codigo_materia_prima VARCHAR(50),
  IN p_ds_materia_prima VARCHAR(200), IN p_cd_linha INT, IN p_cd_funcao INT, IN p_vlr_custo DECIMAL(18,4), IN p_vlr_custo_ate DECIMAL(18,4),
  IN p_fg_insumo_interno INT, IN p_cd_fornecedor INT, IN p_fg_em_estoque INT, IN p_fg_embalagem INT, IN p_fg_ativo INT,
  IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_materia_prima;
  CREATE TEMPORARY TABLE tmp_materia_prima AS
  SELECT m.cd_materia_prima, fn_estoque_saldo(NULL, m.cd_materia_prima, NULL) AS nr_quantidade_estoque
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
         m.fg_embalagem, m.fg_ativo, m.cd_dominio_linha, m.cd_dominio_funcao, CAST(t.nr_quantidade_estoque AS DECIMAL(18,4)) AS nr_quantidade_estoque
    FROM tb_materia_prima m JOIN tmp_materia_prima t ON t.cd_materia_prima = m.cd_materia_prima
   ORDER BY m.ds_materia_prima LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_materia_prima;
  DROP TEMPORARY TABLE tmp_materia_prima;
END$$

-- ===================================================================== Terceirista and Tinta sales orders: shipping, reservations, PCP

-- Reserves for the order what its products still lack (ordered less reserved), lot by lot, oldest validity first, from
-- the stock of the inventory given (or all); with p_fg_picking_wms the lots come from the WMS addresses that hold
-- them (p_fg_sem_endereco: with no address). Reserves only whole lines unless p_fg_parcial is set.
CREATE OR REPLACE PROCEDURE pr_reserva_expedicao_grava(IN p_cd_pedido_venda INT, IN p_fg_parcial INT, IN p_fg_picking_wms TINYINT(1),
  IN p_fg_sem_endereco TINYINT(1), IN p_cd_inventario INT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_fim INT DEFAULT 0;
  DECLARE v_cd_produto INT;
  DECLARE v_falta, v_estoque DECIMAL(18,4);
  DECLARE c CURSOR FOR
    SELECT i.cd_produto, SUM(i.nr_quantidade) - IFNULL((SELECT SUM(r.nr_quantidade) FROM tb_reserva_expedicao r
                                                         WHERE r.cd_pedido_venda = p_cd_pedido_venda AND r.cd_produto = i.cd_produto), 0)
      FROM tb_pedido_venda_produto i WHERE i.cd_pedido_venda = p_cd_pedido_venda AND i.cd_produto IS NOT NULL GROUP BY i.cd_produto;
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_fim = 1;
  OPEN c;
  l: LOOP
    FETCH c INTO v_cd_produto, v_falta;
    IF v_fim = 1 THEN LEAVE l; END IF;
    SET v_estoque = fn_estoque_saldo(v_cd_produto, NULL, p_cd_inventario)
        - IFNULL((SELECT SUM(r.nr_quantidade) FROM tb_reserva_expedicao r WHERE r.cd_produto = v_cd_produto
                    AND (p_cd_inventario IS NULL OR r.cd_inventario = p_cd_inventario)), 0);
    IF v_falta > 0 AND v_estoque > 0 AND (IFNULL(p_fg_parcial, 0) = 1 OR v_estoque >= v_falta) THEN
      IF IFNULL(p_fg_picking_wms, 0) = 1 AND IFNULL(p_fg_sem_endereco, 0) = 0 THEN
        INSERT INTO tb_reserva_expedicao (cd_pedido_venda, cd_produto, nr_lote, cd_wms_endereco, nr_quantidade, fg_picking_wms, cd_usuario_inclusao)
        SELECT p_cd_pedido_venda, v_cd_produto, w.nr_lote, w.cd_wms_endereco,
               LEAST(w.nr_quantidade, LEAST(v_falta, v_estoque) - w.anterior), 1, p_cd_usuario
          FROM (SELECT e.*, IFNULL(SUM(e.nr_quantidade) OVER (ORDER BY e.cd_wms_endereco_produto ROWS BETWEEN UNBOUNDED PRECEDING AND 1 PRECEDING), 0) AS anterior
                  FROM tb_wms_endereco_produto e WHERE e.cd_produto = v_cd_produto AND e.nr_quantidade > 0
                   AND (e.cd_pedido_venda IS NULL OR e.cd_pedido_venda = p_cd_pedido_venda)) w
         WHERE w.anterior < LEAST(v_falta, v_estoque);
      ELSE
        INSERT INTO tb_reserva_expedicao (cd_pedido_venda, cd_produto, nr_lote, dt_validade, cd_inventario, nr_quantidade, fg_picking_wms, cd_usuario_inclusao)
        SELECT p_cd_pedido_venda, v_cd_produto, l.nr_lote, l.dt_validade, p_cd_inventario,
               LEAST(l.nr_quantidade, LEAST(v_falta, v_estoque) - l.anterior), IFNULL(p_fg_picking_wms, 0), p_cd_usuario
          FROM (SELECT s.*, IFNULL(SUM(s.nr_quantidade) OVER (ORDER BY s.ordem ROWS BETWEEN UNBOUNDED PRECEDING AND 1 PRECEDING), 0) AS anterior
                  FROM (SELECT m.nr_lote, MAX(m.dt_validade) AS dt_validade, SUM(IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade) AS nr_quantidade,
                               ROW_NUMBER() OVER (ORDER BY MAX(m.dt_validade) IS NULL, MAX(m.dt_validade), MIN(m.cd_estoque_movimentacao)) AS ordem
                          FROM tb_estoque_movimentacao m
                         WHERE m.cd_produto = v_cd_produto AND (p_cd_inventario IS NULL OR m.cd_inventario = p_cd_inventario)
                         GROUP BY m.nr_lote HAVING SUM(IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade) > 0) s) l
         WHERE l.anterior < LEAST(v_falta, v_estoque);
      END IF;
    END IF;
  END LOOP;
  CLOSE c;
END$$

-- The reservations of Segmento.Terceirista.clsPedidoVenda (order, user): by lot, by WMS address, by WMS without address.
CREATE OR REPLACE PROCEDURE pr_reserva_expedicao_inclui(IN p_cd_pedido_venda INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_reserva_expedicao_grava(p_cd_pedido_venda, 1, 0, 0, NULL, p_cd_usuario);
  CALL pr_estoque_consulta_reserva_pedido_venda_produto(p_cd_pedido_venda, NULL, 0);
END$$

CREATE OR REPLACE PROCEDURE pr_reserva_expedicao_inclui_picking_wms(IN p_cd_pedido_venda INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_reserva_expedicao_grava(p_cd_pedido_venda, 1, 1, 0, NULL, p_cd_usuario);
  CALL pr_estoque_consulta_reserva_pedido_venda_produto(p_cd_pedido_venda, NULL, 0);
END$$

CREATE OR REPLACE PROCEDURE pr_reserva_expedicao_inclui_picking_wms_sem_endereco(IN p_cd_pedido_venda INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_reserva_expedicao_grava(p_cd_pedido_venda, 1, 1, 1, NULL, p_cd_usuario);
  CALL pr_estoque_consulta_reserva_pedido_venda_produto(p_cd_pedido_venda, NULL, 0);
END$$

-- Segmento.Terceirista.clsPedidoVenda.carregarDisponibilidades: each product of the order with what it wants, the
-- stock (of the inventory given), what is reserved for it and what can be shipped. With p_fg_reserva 1 the stock is
-- reserved first (whole lines, or partly with p_fg_parcial 1; by WMS address with p_fg_picking_wms, without one with
-- p_fg_sem_endereco). p_fg_aplicativo: the lines of the app's orders are the same lines.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_relatorio_expedicao(IN p_cd_pedido_venda INT, IN p_fg_reserva INT, IN p_fg_parcial INT,
  IN p_fg_picking_wms TINYINT(1), IN p_fg_sem_endereco TINYINT(1), IN p_fg_aplicativo TINYINT(1), IN p_cd_inventario INT)
BEGIN
  IF IFNULL(p_fg_reserva, 0) = 1 THEN
    CALL pr_reserva_expedicao_grava(p_cd_pedido_venda, p_fg_parcial, p_fg_picking_wms, p_fg_sem_endereco, p_cd_inventario, NULL);
  END IF;
  SELECT x.*, CAST(LEAST(x.nr_quantidade, x.nr_quantidade_reservada + GREATEST(x.nr_quantidade_estoque - x.nr_quantidade_reservada_outros
                         - x.nr_quantidade_reservada, 0)) AS DECIMAL(18,4)) AS nr_quantidade_disponivel,
         x.nr_quantidade_reservada >= x.nr_quantidade AS fg_reservado
    FROM (SELECT i.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_codigo_barra, CAST(SUM(i.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade,
                 CAST(fn_estoque_saldo(i.cd_produto, NULL, p_cd_inventario) AS DECIMAL(18,4)) AS nr_quantidade_estoque,
                 CAST((SELECT IFNULL(SUM(r.nr_quantidade), 0) FROM tb_reserva_expedicao r
                        WHERE r.cd_pedido_venda = p_cd_pedido_venda AND r.cd_produto = i.cd_produto) AS DECIMAL(18,4)) AS nr_quantidade_reservada,
                 CAST((SELECT IFNULL(SUM(r.nr_quantidade), 0) FROM tb_reserva_expedicao r
                        WHERE r.cd_pedido_venda <> p_cd_pedido_venda AND r.cd_produto = i.cd_produto) AS DECIMAL(18,4)) AS nr_quantidade_reservada_outros
            FROM tb_pedido_venda_produto i LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
           WHERE i.cd_pedido_venda = p_cd_pedido_venda AND i.cd_produto IS NOT NULL
           GROUP BY i.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_codigo_barra) x
   ORDER BY x.ds_produto;
END$$

-- carregarDisponibilidadesFeira: the same for a fair order (no app, any inventory).
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_relatorio_expedicao_feira(IN p_cd_pedido_venda INT, IN p_fg_reserva INT, IN p_fg_parcial INT,
  IN p_fg_picking_wms TINYINT(1), IN p_fg_sem_endereco TINYINT(1))
BEGIN
  CALL pr_segmento_terceirista_relatorio_expedicao(p_cd_pedido_venda, p_fg_reserva, p_fg_parcial, p_fg_picking_wms, p_fg_sem_endereco, 0, NULL);
END$$

-- Segmento.Tinta.clsPedidoVenda.carregarDisponibilidades: the order's availability, nothing reserved.
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_relatorio_expedicao(IN p_cd_pedido_venda INT)
BEGIN
  CALL pr_segmento_terceirista_relatorio_expedicao(p_cd_pedido_venda, 0, 0, 0, 0, 0, NULL);
END$$

-- ExcluirPVFeira: a fair order (fg_feira) not yet invoiced leaves with its lines and reservations; says whether it did.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_excluir_pedido_venda_feira(IN p_cd_pedido_venda INT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_pode TINYINT(1) DEFAULT EXISTS (SELECT 1 FROM tb_pedido_venda WHERE cd_pedido_venda = p_cd_pedido_venda AND fg_feira = 1
                                              AND NOT (ind_status_pedido_venda <=> 3));
  IF v_pode THEN
    DELETE FROM tb_reserva_expedicao WHERE cd_pedido_venda = p_cd_pedido_venda;
    DELETE FROM tb_pedido_venda_materia_prima WHERE cd_pedido_venda = p_cd_pedido_venda;
    DELETE FROM tb_pedido_venda_produto WHERE cd_pedido_venda = p_cd_pedido_venda;
    DELETE FROM tb_pedido_venda WHERE cd_pedido_venda = p_cd_pedido_venda;
  END IF;
  SELECT v_pode AS fg_excluido, IF(v_pode, 'Pedido excluído.', 'Pedido de feira não encontrado ou já faturado.') AS ds_mensagem;
END$$

-- IncluirResponsavelPickingApp: who picks the order in the app.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_pedido_venda_inclui_responsavel(IN p_ds_responsavel VARCHAR(200), IN p_cd_pedido_venda INT,
  IN p_cd_usuario INT)
BEGIN
  UPDATE tb_pedido_venda SET ds_responsavel_picking = p_ds_responsavel, cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
   WHERE cd_pedido_venda = p_cd_pedido_venda;
END$$

-- AlterarImagem: the order's attachments sent are kept (a new one added, a known one's file changed); those in
-- codigos_anexos_excluidos are deleted.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_pedido_venda_altera_anexos(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, 'count(/xml/codigos_anexos/codigo_anexo)'), 0);
  DECLARE v_caminho VARCHAR(100);
  DECLARE v_cd INT;
  WHILE i <= n DO
    SET v_caminho = CONCAT('/xml/codigos_anexos/codigo_anexo[', i, ']');
    SET v_cd = fn_xml_valor(p_xml, CONCAT(v_caminho, '/@cd_anexo'));
    IF v_cd IS NULL OR NOT EXISTS (SELECT 1 FROM tb_anexo WHERE cd_anexo = v_cd) THEN
      INSERT INTO tb_anexo (cd_pedido_venda, ds_caminho_anexo, cd_usuario_inclusao)
      VALUES (fn_xml_valor(p_xml, CONCAT(v_caminho, '/@cd_pedido_venda')), fn_xml_valor(p_xml, CONCAT(v_caminho, '/@ds_caminho_arquivo')), p_cd_usuario);
    ELSE
      UPDATE tb_anexo SET ds_caminho_anexo = fn_xml_valor(p_xml, CONCAT(v_caminho, '/@ds_caminho_arquivo')),
             cd_pedido_venda = IFNULL(fn_xml_valor(p_xml, CONCAT(v_caminho, '/@cd_pedido_venda')), cd_pedido_venda)
       WHERE cd_anexo = v_cd;
    END IF;
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  SET n = IFNULL(fn_xml_texto(p_xml, 'count(/xml/codigos_anexos_excluidos/codigo_anexo)'), 0);
  WHILE i <= n DO
    DELETE FROM tb_anexo WHERE cd_anexo = fn_xml_valor(p_xml, CONCAT('/xml/codigos_anexos_excluidos/codigo_anexo[', i, ']/@cd_anexo'));
    SET i = i + 1;
  END WHILE;
END$$

-- CarregarAnexos: the order's attachments with their web address (under p_ds_caminho_imagem) and their file (under
-- p_ds_caminho_fisico).
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_pedido_venda_seleciona_anexos(IN p_cd_pedido_venda INT, IN p_ds_caminho_imagem VARCHAR(500),
  IN p_ds_caminho_fisico VARCHAR(500))
BEGIN
  SELECT a.cd_anexo, a.cd_pedido_venda, a.cd_tipo_anexo, CONCAT(IFNULL(p_ds_caminho_imagem, ''), a.ds_caminho_anexo) AS ds_caminho_arquivo,
         CONCAT(IFNULL(p_ds_caminho_fisico, ''), a.ds_caminho_anexo) AS ds_caminho_fisico, a.ds_caminho_anexo, a.dt_inclusao
    FROM tb_anexo a WHERE a.cd_pedido_venda = p_cd_pedido_venda ORDER BY a.cd_anexo;
END$$

-- CarregarProdutosPvOutraBase: an order of a group company (every company's orders are kept in this database): Table:
-- the order; Table1: its products.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_pedido_venda_seleciona_outra_base(IN p_cd_pedido_venda INT, IN p_cd_empresa_admin INT)
BEGIN
  SELECT pv.cd_pedido_venda, pv.cd_empresa_admin, g.nm_empresa, pv.cd_cliente, c.ds_razao_social, pv.dt_inclusao AS dt_pedido, pv.dt_entrega,
         pv.ind_status_pedido_venda, pv.vlr_total
    FROM tb_pedido_venda pv LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
    LEFT JOIN tb_empresa_grupo g ON g.cd_empresa_admin = pv.cd_empresa_admin
   WHERE pv.cd_pedido_venda = p_cd_pedido_venda AND (p_cd_empresa_admin IS NULL OR IFNULL(pv.cd_empresa_admin, p_cd_empresa_admin) = p_cd_empresa_admin);
  SELECT i.cd_pedido_venda_produto, i.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_codigo_barra, i.nr_quantidade, i.vlr_unitario,
         i.nr_lote, i.nr_ipi, i.nr_icms
    FROM tb_pedido_venda_produto i JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = i.cd_pedido_venda
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
   WHERE i.cd_pedido_venda = p_cd_pedido_venda AND (p_cd_empresa_admin IS NULL OR IFNULL(pv.cd_empresa_admin, p_cd_empresa_admin) = p_cd_empresa_admin)
   ORDER BY i.cd_pedido_venda_produto;
END$$

-- GravarClientesProdutosFaturamento: how the order is billed between customers (each customer and its products),
-- replacing what was recorded.
-- pr_segmento_terceirista_pedido_venda_grava_clientes_produtos_faturamento (a name over 64 characters: see SqlHelper.NomeProcedure)
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_pedido_venda_grava_clientes_pro_8e9b2759(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_valor(p_xml, '/xml/dados_pedido_venda/@cd_pedido_venda');
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_clientes_faturamento/dado_cliente_faturamento', 'tb_pedido_venda_cliente_faturamento',
    'cd_pedido_venda', v_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dados_clientes_produtos_faturamento/dado_cliente_produto_faturamento',
    'tb_pedido_venda_cliente_produto_faturamento', 'cd_pedido_venda', v_cd);
END$$

-- CarregaPartilhaClientes: the customers the order is billed to, each product line with its customer.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_pedido_venda_retorna_dados_partilha(IN p_cd_pedido_venda INT)
BEGIN
  SELECT c.cd_pedido_venda, c.cd_cliente, IFNULL(c.ds_cliente, cl.ds_razao_social) AS ds_cliente, c.vlr_total AS vlr_total_cliente,
         c.cd_endereco, c.cd_condicao_faturamento, p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.nr_quantidade, p.vlr_produto, p.vlr_total
    FROM tb_pedido_venda_cliente_faturamento c
    LEFT JOIN tb_cliente cl ON cl.cd_cliente = c.cd_cliente
    LEFT JOIN tb_pedido_venda_cliente_produto_faturamento p ON p.cd_pedido_venda = c.cd_pedido_venda AND p.cd_cliente <=> c.cd_cliente
   WHERE c.cd_pedido_venda = p_cd_pedido_venda ORDER BY c.id_linha, p.id_linha;
END$$

-- CarregaPlanoRecebimento: the active receiving plans that take the order's value (between their minimum and maximum),
-- leaving out those closed to defaulting customers when the customer has overdue instalments; Table1: their
-- interest and fine bands.
CREATE OR REPLACE PROCEDURE pr_pedido_venda_consulta_plano_recebimento(IN p_cd_cliente INT, IN p_cd_tipo_cliente INT, IN p_vlr_total DECIMAL(18,4))
BEGIN
  DECLARE v_inadimplente TINYINT(1) DEFAULT EXISTS (SELECT 1 FROM tb_conta_receber r JOIN tb_conta_receber_parcela p ON p.cd_conta_receber = r.cd_conta_receber
                                                     WHERE r.cd_cliente = p_cd_cliente AND p.dt_parcela < CURDATE() AND IFNULL(p.ind_recebido, 0) = 0);
  CREATE OR REPLACE TEMPORARY TABLE tmp_plano AS
  SELECT pr.cd_plano_recebimento FROM tb_plano_recebimento pr
   WHERE IFNULL(pr.fg_ativo, 1) = 1
     AND (p_vlr_total IS NULL OR ((pr.vlr_minino_recebimento IS NULL OR p_vlr_total >= pr.vlr_minino_recebimento)
                                  AND (pr.vlr_maximo_recebimento IS NULL OR p_vlr_total <= pr.vlr_maximo_recebimento)))
     AND (NOT v_inadimplente OR IFNULL(pr.fg_plano_liberado_cliente_inadimplente, 0) = 1);
  SELECT pr.* FROM tb_plano_recebimento pr JOIN tmp_plano t ON t.cd_plano_recebimento = pr.cd_plano_recebimento ORDER BY pr.ds_plano_recebimento;
  SELECT j.* FROM tb_plano_recebimento_juro_multa j JOIN tmp_plano t ON t.cd_plano_recebimento = j.cd_plano_recebimento
   ORDER BY j.cd_plano_recebimento, j.nr_ordem;
  DROP TEMPORARY TABLE tmp_plano;
END$$

-- CarregaPlanoEntrega: the active delivery policies of the customer's commercial model and region, with the freight of
-- the band the order's value (or its number of items) falls in.
CREATE OR REPLACE PROCEDURE pr_pedido_venda_consulta_plano_entrega(IN p_cd_cliente INT, IN p_cd_modelo_comercial INT, IN p_vlr_total DECIMAL(18,4),
  IN p_nr_quantidade_itens INT)
BEGIN
  SELECT pe.cd_politica_entrega, pe.nr_codigo_politica_entrega, pe.ds_politica_entrega, pe.cd_transportadora, pe.fg_frete,
         pe.nr_quantidade_dia_prazo_entrega, pe.ind_tipo,
         (SELECT f.vlr_frete FROM tb_politica_entrega_frete f WHERE f.cd_politica_entrega = pe.cd_politica_entrega
             AND p_vlr_total BETWEEN f.vlr_faixa_inicial AND f.vlr_faixa_final ORDER BY f.nr_ordem LIMIT 1) AS vlr_frete,
         (SELECT f.vlr_frete_qtde FROM tb_politica_entrega_frete f WHERE f.cd_politica_entrega = pe.cd_politica_entrega
             AND p_nr_quantidade_itens BETWEEN f.vlr_faixa_inicial_qtde AND f.vlr_faixa_final_qtde ORDER BY f.nr_ordem LIMIT 1) AS vlr_frete_qtde
    FROM tb_politica_entrega pe
   WHERE IFNULL(pe.fg_ativo, 1) = 1
     AND (p_cd_modelo_comercial IS NULL OR NOT EXISTS (SELECT 1 FROM tb_politica_entrega_modelo_comercial m WHERE m.cd_politica_entrega = pe.cd_politica_entrega)
          OR EXISTS (SELECT 1 FROM tb_politica_entrega_modelo_comercial m WHERE m.cd_politica_entrega = pe.cd_politica_entrega
                        AND m.cd_modelo_comercial = p_cd_modelo_comercial))
     AND (p_cd_cliente IS NULL OR NOT EXISTS (SELECT 1 FROM tb_politica_entrega_regiao r WHERE r.cd_politica_entrega = pe.cd_politica_entrega)
          OR EXISTS (SELECT 1 FROM tb_politica_entrega_regiao r JOIN tb_cliente c ON c.cd_regiao = r.cd_regiao
                      WHERE r.cd_politica_entrega = pe.cd_politica_entrega AND c.cd_cliente = p_cd_cliente))
   ORDER BY pe.ds_politica_entrega;
END$$

-- CarregaProgramaMilha: the active points programmes of the customer's type with the points the order's value earns.
CREATE OR REPLACE PROCEDURE pr_pedido_venda_consulta_programa_milha(IN p_cd_cliente INT, IN p_cd_tipo_cliente INT, IN p_vlr_total DECIMAL(18,4))
BEGIN
  SELECT pm.cd_programa_milha, pm.nr_codigo_programa_milha, pm.ds_programa_milha, pm.ind_tipo_programa, pm.ds_tipo_programa,
         pm.cd_tipo_cliente, pm.fg_concessao_ponto, pm.vlr_divide_total_pedido,
         CAST(IF(IFNULL(pm.vlr_divide_total_pedido, 0) > 0, FLOOR(IFNULL(p_vlr_total, 0) / pm.vlr_divide_total_pedido),
                 (SELECT pp.nr_quantidade_ponto FROM tb_programa_milha_ponto pp WHERE pp.cd_programa_milha = pm.cd_programa_milha
                     AND p_vlr_total BETWEEN pp.vlr_pedido_venda_faixa_inicial AND pp.vlr_pedido_venda_faixa_final LIMIT 1)) AS INT) AS nr_quantidade_ponto
    FROM tb_programa_milha pm
   WHERE IFNULL(pm.fg_ativo, 1) = 1
     AND (pm.cd_tipo_cliente IS NULL OR pm.cd_tipo_cliente = IFNULL(p_cd_tipo_cliente,
          (SELECT c.cd_tipo_cliente FROM tb_cliente c WHERE c.cd_cliente = p_cd_cliente)))
   ORDER BY pm.ds_programa_milha;
END$$

-- CarregaTabelaSeletiva: the products (by code, part of the name, cost up to) with their selective-table price and
-- quantity; p_fg_tipo_produto 1 only those in the selective table, p_fg_situacao the active flag. Table: the products.
CREATE OR REPLACE PROCEDURE pr_pedido_venda_consulta_tabela_seletiva(IN p_nr_codigo_produto VARCHAR(50), IN p_ds_produto VARCHAR(200),
  IN p_vlr_custo DECIMAL(18,4), IN p_fg_tipo_produto TINYINT(1), IN p_fg_situacao TINYINT(1))
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.vlr_preco_custo, p.vlr_preco_venda, s.vlr_preco, s.nr_quantidade
    FROM tb_produto p LEFT JOIN tb_tabela_seletiva s ON s.cd_produto = p.cd_produto
   WHERE (p_nr_codigo_produto IS NULL OR p.nr_codigo_produto LIKE CONCAT(p_nr_codigo_produto, '%'))
     AND (p_ds_produto IS NULL OR p.ds_produto LIKE CONCAT('%', p_ds_produto, '%'))
     AND (p_vlr_custo IS NULL OR p_vlr_custo <= 0 OR p.vlr_preco_custo <= p_vlr_custo)
     AND (IFNULL(p_fg_tipo_produto, 0) = 0 OR s.cd_produto IS NOT NULL)
     AND (p_fg_situacao IS NULL OR IFNULL(p.fg_ativo, 1) = p_fg_situacao)
   ORDER BY p.ds_produto;
END$$

-- RecarregaProdutoPremioPromocao: the prize products of the active promotions whose required products the order's
-- lines (any element with cd_produto and nr_quantidade) all meet.
CREATE OR REPLACE PROCEDURE pr_recarrega_produto_premio_promocao(IN p_xml LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, 'count(/descendant::*[@cd_produto])'), 0);
  CREATE OR REPLACE TEMPORARY TABLE tmp_pedido_item (cd_produto INT, nr_quantidade DECIMAL(18,4));
  WHILE i <= n DO
    INSERT INTO tmp_pedido_item VALUES (fn_xml_valor(p_xml, CONCAT('/descendant::*[@cd_produto][', i, ']/@cd_produto')),
      IFNULL(fn_xml_valor(p_xml, CONCAT('/descendant::*[@cd_produto][', i, ']/@nr_quantidade')), 0));
    SET i = i + 1;
  END WHILE;
  SELECT pr.cd_promocao, pr.nr_codigo_promocao, pr.ds_promocao, it.cd_produto, p.nr_codigo_produto, p.ds_produto, it.nr_quantidade,
         it.fg_tipo_premio, it.nr_percentual_desconto
    FROM tb_promocao pr
    JOIN tb_promocao_item it ON it.cd_promocao = pr.cd_promocao AND it.fg_premio = 1
    LEFT JOIN tb_produto p ON p.cd_produto = it.cd_produto
   WHERE IFNULL(pr.fg_ativo, 1) = 1
     AND NOT EXISTS (SELECT 1 FROM tb_promocao_item req WHERE req.cd_promocao = pr.cd_promocao AND IFNULL(req.fg_premio, 0) = 0
                        AND req.cd_produto IS NOT NULL
                        AND IFNULL((SELECT SUM(t.nr_quantidade) FROM tmp_pedido_item t WHERE t.cd_produto = req.cd_produto), 0) < IFNULL(req.nr_quantidade, 1))
   ORDER BY pr.cd_promocao, it.nr_ordem;
  DROP TEMPORARY TABLE tmp_pedido_item;
END$$

-- Segmento.Tinta.clsPedidoVenda.CarregarMedidas: the measures of a product of the order.
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_pedido_venda_seleciona_medidas_produto(IN p_cd_pedido_venda INT, IN p_cd_produto INT)
BEGIN
  SELECT m.cd_pedido_venda, m.cd_produto, m.cd_produto_kit, m.fg_brinde, m.fg_servico, m.nr_comprimento, m.nr_altura, m.ind_especificacao,
         m.ind_posicao, m.ds_acabamento, m.ind_tipo_acabamento
    FROM tb_pedido_venda_medida_produto m
   WHERE m.cd_pedido_venda = p_cd_pedido_venda AND (p_cd_produto IS NULL OR m.cd_produto = p_cd_produto OR m.cd_produto_kit = p_cd_produto)
   ORDER BY m.id_linha;
END$$

-- The Tinta order's PCP: what production orders make of each of its products (consulta), and a production order with
-- an item for each of its products that has none yet (envia; the new order's code).
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_pedido_venda_consulta_PCP(IN p_cd_pedido_venda INT)
BEGIN
  SELECT i.cd_produto, p.nr_codigo_produto, p.ds_produto, CAST(SUM(i.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade,
         CAST((SELECT IFNULL(SUM(oi.nr_quantidade), 0) FROM tb_ordem_producao_item oi JOIN tb_ordem_producao op ON op.cd_ordem_producao = oi.cd_ordem_producao
                WHERE op.fg_cancelado = 0 AND oi.cd_produto = i.cd_produto AND IFNULL(oi.cd_pedido_venda, op.cd_pedido_venda) = p_cd_pedido_venda)
              AS DECIMAL(18,4)) AS nr_quantidade_producao,
         CAST((SELECT IFNULL(SUM(oi.nr_quantidade_produzida), 0) FROM tb_ordem_producao_item oi JOIN tb_ordem_producao op ON op.cd_ordem_producao = oi.cd_ordem_producao
                WHERE op.fg_cancelado = 0 AND oi.cd_produto = i.cd_produto AND IFNULL(oi.cd_pedido_venda, op.cd_pedido_venda) = p_cd_pedido_venda)
              AS DECIMAL(18,4)) AS nr_quantidade_produzida
    FROM tb_pedido_venda_produto i LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
   WHERE i.cd_pedido_venda = p_cd_pedido_venda AND i.cd_produto IS NOT NULL
   GROUP BY i.cd_produto, p.nr_codigo_produto, p.ds_produto ORDER BY p.ds_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_pedido_venda_envia_PCP(IN p_cd_pedido_venda INT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  IF EXISTS (SELECT 1 FROM tb_pedido_venda_produto i WHERE i.cd_pedido_venda = p_cd_pedido_venda AND i.cd_produto IS NOT NULL
               AND NOT EXISTS (SELECT 1 FROM tb_ordem_producao_item oi JOIN tb_ordem_producao op ON op.cd_ordem_producao = oi.cd_ordem_producao
                                WHERE op.fg_cancelado = 0 AND oi.cd_produto = i.cd_produto AND IFNULL(oi.cd_pedido_venda, op.cd_pedido_venda) = p_cd_pedido_venda)) THEN
    INSERT INTO tb_ordem_producao (cd_pedido_venda, dt_pedido, dt_saida, cd_usuario_inclusao)
    SELECT pv.cd_pedido_venda, pv.dt_inclusao, pv.dt_entrega, p_cd_usuario FROM tb_pedido_venda pv WHERE pv.cd_pedido_venda = p_cd_pedido_venda;
    SET v_cd = LAST_INSERT_ID();
    INSERT INTO tb_ordem_producao_item (cd_ordem_producao, cd_pedido_venda, cd_produto, nr_quantidade, fg_finalizado, cd_usuario_inclusao)
    SELECT v_cd, p_cd_pedido_venda, i.cd_produto, SUM(i.nr_quantidade), 1, p_cd_usuario FROM tb_pedido_venda_produto i
     WHERE i.cd_pedido_venda = p_cd_pedido_venda AND i.cd_produto IS NOT NULL
       AND NOT EXISTS (SELECT 1 FROM tb_ordem_producao_item oi JOIN tb_ordem_producao op ON op.cd_ordem_producao = oi.cd_ordem_producao
                        WHERE op.fg_cancelado = 0 AND op.cd_ordem_producao <> v_cd AND oi.cd_produto = i.cd_produto
                          AND IFNULL(oi.cd_pedido_venda, op.cd_pedido_venda) = p_cd_pedido_venda)
     GROUP BY i.cd_produto;
  END IF;
  SELECT v_cd AS cd_ordem_producao;
END$$

-- GeraNecessidadeCompra: a purchase requisition of the raw materials the order's products take (by their formulas)
-- beyond the stock.
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_pedido_venda_gera_necessidade_compra(IN p_cd_pedido_venda INT)
BEGIN
  DECLARE v_fim INT DEFAULT 0;
  DECLARE v_cd_produto, v_cd INT;
  DECLARE v_qtd DECIMAL(18,4);
  DECLARE c CURSOR FOR SELECT i.cd_produto, SUM(i.nr_quantidade) FROM tb_pedido_venda_produto i
                        WHERE i.cd_pedido_venda = p_cd_pedido_venda AND i.cd_produto IS NOT NULL GROUP BY i.cd_produto;
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_fim = 1;
  CREATE OR REPLACE TEMPORARY TABLE tmp_necessidade (cd_produto INT, cd_materia_prima INT, nr_perc_materia_prima DECIMAL(18,6),
    nr_quantidade_necessaria DECIMAL(18,4));
  OPEN c;
  l: LOOP
    FETCH c INTO v_cd_produto, v_qtd;
    IF v_fim = 1 THEN LEAVE l; END IF;
    CALL pr_estoque_necessidade_materia_prima(v_cd_produto, v_qtd, NULL);
  END LOOP;
  CLOSE c;
  CREATE OR REPLACE TEMPORARY TABLE tmp_falta AS
  SELECT x.cd_materia_prima, x.nr_quantidade - fn_estoque_saldo(NULL, x.cd_materia_prima, NULL) AS nr_quantidade
    FROM (SELECT n.cd_materia_prima, SUM(n.nr_quantidade_necessaria) AS nr_quantidade FROM tmp_necessidade n GROUP BY n.cd_materia_prima) x;
  DELETE FROM tmp_falta WHERE nr_quantidade <= 0;
  IF EXISTS (SELECT 1 FROM tmp_falta) THEN
    INSERT INTO tb_requisicao_compra (fg_status, ds_observacao, ind_tipo, dt_inclusao)
    VALUES (0, CONCAT('Necessidade de compra do pedido de venda ', p_cd_pedido_venda), 1, NOW());
    SET v_cd = LAST_INSERT_ID();
    INSERT INTO tb_requisicao_compra_item (cd_requisicao_compra, cd_materia_prima, nr_quantidade, dt_solicitacao, ind_tipo)
    SELECT v_cd, f.cd_materia_prima, f.nr_quantidade, NOW(), 1 FROM tmp_falta f;
  END IF;
  DROP TEMPORARY TABLE tmp_falta;
  DROP TEMPORARY TABLE tmp_necessidade;
END$$

-- verificaPedidoNumerario: retorno 1 when the order is in a cash advance (numerário), 0 when not.
CREATE OR REPLACE PROCEDURE pr_verifica_pedido_numerario(IN p_cd_pedido_venda INT)
BEGIN
  SELECT CAST(EXISTS (SELECT 1 FROM tb_numerario_pedido_venda n WHERE n.cd_pedido_venda = p_cd_pedido_venda) AS INT) AS retorno;
END$$

-- Segmento.Tinta.clsPedidoVendaProduto.PesquisaOrdemServicoProduto: the service orders of the product (of the order's
-- budget, when the order has one) with their status.
CREATE OR REPLACE PROCEDURE pr_ordem_servico_produto_seleciona(IN p_cd_produto INT, IN p_cd_pedido_venda INT)
BEGIN
  SELECT os.cd_ordem_servico, os.ind_situacao, os.ind_fase, os.cd_cliente, os.dt_solicitacao, os.cd_orcamento, p.cd_produto, p.nr_quantidade,
         p.vlr_unitario, p.dt_prazo_entrega, p.fg_aprovado
    FROM tb_ordem_servico os JOIN tb_ordem_servico_produto p ON p.cd_ordem_servico = os.cd_ordem_servico
   WHERE p.cd_produto = p_cd_produto
     AND (p_cd_pedido_venda IS NULL OR os.cd_orcamento <=> (SELECT pv.cd_orcamento FROM tb_pedido_venda pv WHERE pv.cd_pedido_venda = p_cd_pedido_venda)
          OR os.cd_cliente = (SELECT pv.cd_cliente FROM tb_pedido_venda pv WHERE pv.cd_pedido_venda = p_cd_pedido_venda))
   ORDER BY os.cd_ordem_servico DESC;
END$$

-- ===================================================================== Terceirista and Tinta products; storeroom requests

-- Segmento.Terceirista.clsProduto.Inserir/Alterar and Segmento.Tinta.clsProduto: the base product document
-- (xml/dados_produto/dado_produto); Inserir returns the new code.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_produto_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_produto_inclui(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_produto_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_produto_altera(p_xml, p_cd_usuario);
END$$

-- clsProduto.ReplicarProduto (Terceirista): the copy p_cd_produto_novo gets its own copy of the development formula of
-- p_cd_produto (the project and its ingredients).
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_produto_replica_formulacao(IN p_cd_produto_novo INT, IN p_cd_produto INT,
  IN p_cd_usuario INT)
BEGIN
  DECLARE v_origem INT DEFAULT (SELECT cd_projeto_desenvolvimento FROM tb_produto WHERE cd_produto = p_cd_produto);
  DECLARE v_novo INT;
  IF v_origem IS NOT NULL THEN
    CREATE OR REPLACE TEMPORARY TABLE tmp_replica_projeto AS
      SELECT * FROM tb_projeto_desenvolvimento WHERE cd_projeto_desenvolvimento = v_origem;
    UPDATE tmp_replica_projeto SET cd_projeto_desenvolvimento = 0;
    INSERT INTO tb_projeto_desenvolvimento SELECT * FROM tmp_replica_projeto;
    SET v_novo = LAST_INSERT_ID();
    CREATE OR REPLACE TEMPORARY TABLE tmp_replica_ingrediente AS
      SELECT * FROM tb_projeto_desenvolvimento_ingrediente WHERE cd_projeto_desenvolvimento = v_origem ORDER BY id_linha;
    UPDATE tmp_replica_ingrediente SET id_linha = 0, cd_projeto_desenvolvimento = v_novo;
    INSERT INTO tb_projeto_desenvolvimento_ingrediente SELECT * FROM tmp_replica_ingrediente;
    UPDATE tb_produto SET cd_projeto_desenvolvimento = v_novo WHERE cd_produto = p_cd_produto_novo;
  END IF;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_produto_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_produto_inclui(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_produto_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_produto_altera(p_xml, p_cd_usuario);
END$$

-- The base product's nine search slots and twelve paged-search slots.
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_produto_seleciona(IN p_nr_codigo_produto VARCHAR(50), IN p_ds_produto VARCHAR(200),
  IN p_vlr_custo DECIMAL(18,4), IN p_fg_ativo INT, IN p_cd_cliente INT, IN p_cd_produto INT, IN p_cd_ordem_producao INT,
  IN p_cd_executivo_conta INT, IN p_cd_fornecedor INT)
BEGIN
  CALL pr_produto_seleciona(p_nr_codigo_produto, p_ds_produto, p_vlr_custo, p_fg_ativo, p_cd_cliente, p_cd_produto, p_cd_ordem_producao,
    p_cd_executivo_conta, p_cd_fornecedor);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_produto_seleciona_paginada(IN p_nr_codigo_produto VARCHAR(50), IN p_ds_produto VARCHAR(200),
  IN p_vlr_custo DECIMAL(18,4), IN p_fg_ativo INT, IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100),
  IN p_cd_icms_origem_mercadoria INT, IN p_ds_enderecamento VARCHAR(100), IN p_modelo INT, IN p_cd_cliente INT, IN p_ind_tipo INT)
BEGIN
  CALL pr_produto_seleciona_paginada(p_nr_codigo_produto, p_ds_produto, p_vlr_custo, p_fg_ativo, p_page, p_pagesize, p_sort,
    p_cd_icms_origem_mercadoria, p_ds_enderecamento, p_modelo, p_cd_cliente, p_ind_tipo);
END$$

-- Segmento.Terceirista.clsProdutoEcommerce.SelecionaProduto: the product's store links; Table1: the stores it has no
-- link with.
-- pr_segmento_terceirista_produto_dado_integracao_ecommerce_seleciona_produto (a name over 64 characters: see SqlHelper.NomeProcedure)
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_produto_dado_integracao_ecommer_3ecd39b7(IN p_cd_produto INT)
BEGIN
  SELECT pd.cd_produto_dado_integracao_ecommerce, pd.cd_produto, p.nr_codigo_produto AS nr_produto, p.ds_produto, pd.cd_dados_integracao_ecommerce,
         d.cd_plataforma_ecommerce, pl.ds_plataforma_ecommerce, pd.fg_habilitado, pd.cd_status_publicacao, pd.cd_codigo_produto_plataforma
    FROM tb_produto_dado_integracao_ecommerce pd
    JOIN tb_produto p ON p.cd_produto = pd.cd_produto
    LEFT JOIN tb_dados_integracao_ecommerce d ON d.cd_dados_integracao_ecommerce = pd.cd_dados_integracao_ecommerce
    LEFT JOIN tb_plataforma_ecommerce pl ON pl.cd_plataforma_ecommerce = d.cd_plataforma_ecommerce
   WHERE pd.cd_produto = p_cd_produto ORDER BY pd.cd_produto_dado_integracao_ecommerce;
  SELECT d.cd_dados_integracao_ecommerce, d.cd_plataforma_ecommerce, pl.ds_plataforma_ecommerce
    FROM tb_dados_integracao_ecommerce d LEFT JOIN tb_plataforma_ecommerce pl ON pl.cd_plataforma_ecommerce = d.cd_plataforma_ecommerce
   WHERE NOT EXISTS (SELECT 1 FROM tb_produto_dado_integracao_ecommerce pd WHERE pd.cd_produto = p_cd_produto
                        AND pd.cd_dados_integracao_ecommerce = d.cd_dados_integracao_ecommerce)
   ORDER BY d.cd_dados_integracao_ecommerce;
END$$

-- ExcluiProduto: the product's link with a store (the one given, or all of the product's).
-- pr_segmento_terceirista_produto_dado_integracao_ecommerce_exclui_item (a name over 64 characters: see SqlHelper.NomeProcedure)
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_produto_dado_integracao_ecommer_59db8169(IN p_cd_produto INT,
  IN p_cd_produto_dado_integracao_ecommerce INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_produto_dado_integracao_ecommerce
   WHERE cd_produto = p_cd_produto
     AND (p_cd_produto_dado_integracao_ecommerce IS NULL OR cd_produto_dado_integracao_ecommerce = p_cd_produto_dado_integracao_ecommerce);
  SELECT ROW_COUNT() AS nr_excluidos;
END$$

-- AtualizaProduto: the link's store and enabled flag (a new link when the code given is none); the link back.
-- pr_segmento_terceirista_produto_dado_integracao_ecommerce_atualiza (a name over 64 characters: see SqlHelper.NomeProcedure)
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_produto_dado_integracao_ecommer_7fa7f356(IN p_cd_produto INT,
  IN p_cd_produto_dado_integracao_ecommerce INT, IN p_cd_dados_integracao_ecommerce INT, IN p_fg_habilitado TINYINT(1), IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT p_cd_produto_dado_integracao_ecommerce;
  IF v_cd IS NULL OR NOT EXISTS (SELECT 1 FROM tb_produto_dado_integracao_ecommerce WHERE cd_produto_dado_integracao_ecommerce = v_cd) THEN
    INSERT INTO tb_produto_dado_integracao_ecommerce (cd_produto, cd_dados_integracao_ecommerce, fg_habilitado, cd_usuario_alteracao, dt_alteracao)
    VALUES (p_cd_produto, p_cd_dados_integracao_ecommerce, IFNULL(p_fg_habilitado, 0), p_cd_usuario, NOW());
    SET v_cd = LAST_INSERT_ID();
  ELSE
    UPDATE tb_produto_dado_integracao_ecommerce
       SET cd_produto = IFNULL(p_cd_produto, cd_produto),
           cd_dados_integracao_ecommerce = IFNULL(p_cd_dados_integracao_ecommerce, cd_dados_integracao_ecommerce),
           fg_habilitado = IFNULL(p_fg_habilitado, fg_habilitado), cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
     WHERE cd_produto_dado_integracao_ecommerce = v_cd;
  END IF;
  SELECT pd.* FROM tb_produto_dado_integracao_ecommerce pd WHERE pd.cd_produto_dado_integracao_ecommerce = v_cd;
END$$

-- Segmento.Terceirista.clsSolicitacaoAlmoxarifado.Incluir (xml/requisicao: dados and itens/item): the request and its
-- items; each item leaves the stock (what comes back returns to it) under the request. The new code.
CREATE OR REPLACE PROCEDURE pr_requisicao_almoxarifado_incluir(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, 'count(/xml/requisicao/itens/item)'), 0);
  DECLARE v_caminho VARCHAR(100);
  DECLARE v_item, v_produto INT;
  DECLARE v_qtd, v_devolvida DECIMAL(18,4);
  DECLARE v_lote VARCHAR(50);
  INSERT INTO tb_requisicao_almoxarifado (cd_usuario_inclusao) VALUES (p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_xml_linha_grava(p_xml, '/xml/requisicao/dados', 'tb_requisicao_almoxarifado', 'cd_requisicao_almoxarifado', v_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/requisicao/itens/item', 'tb_requisicao_almoxarifado_item', 'cd_requisicao_almoxarifado', v_cd);
  WHILE i <= n DO
    SET v_caminho = CONCAT('/xml/requisicao/itens/item[', i, ']');
    SET v_item = fn_xml_valor(p_xml, CONCAT(v_caminho, '/@cd_codigo_item'));
    SET v_produto = IFNULL(fn_xml_valor(p_xml, CONCAT(v_caminho, '/@fg_produto')), 0);
    SET v_qtd = IFNULL(fn_xml_valor(p_xml, CONCAT(v_caminho, '/@nr_quantidade')), 0);
    SET v_devolvida = IFNULL(fn_xml_valor(p_xml, CONCAT(v_caminho, '/@nr_quantidade_devolvida')), 0);
    SET v_lote = fn_xml_valor(p_xml, CONCAT(v_caminho, '/@nr_lote'));
    IF v_item IS NOT NULL AND v_qtd <> 0 THEN
      INSERT INTO tb_estoque_movimentacao (cd_usuario_inclusao, cd_produto, cd_materia_prima, ind_movimentacao, nr_quantidade, nr_lote,
        cd_requisicao_almoxarifado, ds_observacoes)
      VALUES (p_cd_usuario, IF(v_produto = 1, v_item, NULL), IF(v_produto = 1, NULL, v_item), 1, v_qtd, v_lote, v_cd,
        CONCAT('Requisição de almoxarifado ', v_cd));
      CALL pr_estoque_saldo_atualiza(LAST_INSERT_ID());
    END IF;
    IF v_item IS NOT NULL AND v_devolvida > 0 THEN
      INSERT INTO tb_estoque_movimentacao (cd_usuario_inclusao, cd_produto, cd_materia_prima, ind_movimentacao, nr_quantidade, nr_lote,
        cd_requisicao_almoxarifado, ds_observacoes)
      VALUES (p_cd_usuario, IF(v_produto = 1, v_item, NULL), IF(v_produto = 1, NULL, v_item), 0, v_devolvida, v_lote, v_cd,
        CONCAT('Devolução da requisição de almoxarifado ', v_cd));
      CALL pr_estoque_saldo_atualiza(LAST_INSERT_ID());
    END IF;
    SET i = i + 1;
  END WHILE;
  SELECT v_cd AS cd_requisicao_almoxarifado;
END$$

-- Excluir (request, user): the request goes, with its items.
CREATE OR REPLACE PROCEDURE pr_requisicao_almoxarifado_excluir(IN p_cd_requisicao_almoxarifado INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_requisicao_almoxarifado_item WHERE cd_requisicao_almoxarifado = p_cd_requisicao_almoxarifado;
  DELETE FROM tb_requisicao_almoxarifado WHERE cd_requisicao_almoxarifado = p_cd_requisicao_almoxarifado;
END$$

-- Carregar: Table: the request; Table1: its items.
CREATE OR REPLACE PROCEDURE pr_requisicao_almoxarifado_seleciona(IN p_cd_requisicao_almoxarifado INT)
BEGIN
  SELECT r.* FROM tb_requisicao_almoxarifado r WHERE r.cd_requisicao_almoxarifado = p_cd_requisicao_almoxarifado;
  SELECT i.*, COALESCE(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo_item, COALESCE(p.ds_produto, mp.ds_materia_prima) AS ds_item
    FROM tb_requisicao_almoxarifado_item i
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_codigo_item AND i.fg_produto = 1
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_codigo_item AND i.fg_produto = 0
   WHERE i.cd_requisicao_almoxarifado = p_cd_requisicao_almoxarifado ORDER BY i.id_linha;
END$$

-- Pesquisar (code, sort, page number, page size): the requests not deleted. Table: the page; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_requisicao_almoxarifado_seleciona_paginada(IN p_cd_requisicao_almoxarifado INT, IN p_sort VARCHAR(100),
  IN p_page INT, IN p_pagesize INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT r.cd_requisicao_almoxarifado, r.ds_departamento, r.ds_observacao, r.cd_cliente, c.ds_razao_social, r.cd_usuario_inclusao,
         r.dt_data_inclusao, CAST((SELECT COUNT(*) FROM tb_requisicao_almoxarifado_item i
                                    WHERE i.cd_requisicao_almoxarifado = r.cd_requisicao_almoxarifado) AS INT) AS nr_itens
    FROM tb_requisicao_almoxarifado r LEFT JOIN tb_cliente c ON c.cd_cliente = r.cd_cliente
   WHERE r.fg_excluido = 0 AND (p_cd_requisicao_almoxarifado IS NULL OR r.cd_requisicao_almoxarifado = p_cd_requisicao_almoxarifado)
   ORDER BY r.cd_requisicao_almoxarifado DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_requisicao_almoxarifado r
   WHERE r.fg_excluido = 0 AND (p_cd_requisicao_almoxarifado IS NULL OR r.cd_requisicao_almoxarifado = p_cd_requisicao_almoxarifado);
END$$

-- ===================================================================== Terceirista and Tinta report data

-- Current stock of the stock reports: one row an item (and inventory unless consolidated; and lot when asked) with its
-- balance, average entry cost and value. p_ind_filtro 0 products, 1 raw materials, else both; p_ind_estoque 1 only
-- what has stock, 2 only what has none; p_fg_insumo, p_fg_situacao the raw material's internal-input and active
-- flags; p_cd_cliente, p_fg_amostra and p_ds_local the movements' customer, sample flag and place; the brand is
-- kept by no register (not a filter).
CREATE OR REPLACE PROCEDURE pr_relatorio_estoque_atual_dados(IN p_ind_filtro INT, IN p_cd_materia_prima INT, IN p_cd_produto INT,
  IN p_cd_fornecedor INT, IN p_vlr_medio DECIMAL(18,4), IN p_vlr_medio_ate DECIMAL(18,4), IN p_ind_estoque INT, IN p_fg_insumo INT,
  IN p_cd_cliente INT, IN p_fg_amostra INT, IN p_fg_situacao INT, IN p_cd_inventario INT, IN p_cd_categoria INT, IN p_cd_subcategoria INT,
  IN p_cd_tipo_produto INT, IN p_cd_marca INT, IN p_cd_executivo_conta INT, IN p_fg_lote TINYINT(1), IN p_fg_consolidado TINYINT(1),
  IN p_ds_local VARCHAR(100))
BEGIN
  SELECT x.*, CAST(x.nr_quantidade_atual * IFNULL(x.vlr_unitario_medio, 0) AS DECIMAL(18,4)) AS vlr_total
    FROM (SELECT IF(m.cd_materia_prima IS NULL, 0, 1) AS ind_tipo, m.cd_produto, m.cd_materia_prima,
                 COALESCE(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo, COALESCE(p.ds_produto, mp.ds_materia_prima) AS ds_descricao,
                 IF(IFNULL(p_fg_consolidado, 0) = 1, NULL, m.cd_inventario) AS cd_inventario,
                 IF(IFNULL(p_fg_lote, 0) = 1, m.nr_lote, NULL) AS nr_lote, IF(IFNULL(p_fg_lote, 0) = 1, MAX(m.dt_validade), NULL) AS dt_validade,
                 CAST(SUM(IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade_atual,
                 CAST(SUM(IF(m.ind_movimentacao = 1, 0, m.nr_quantidade * COALESCE(m.vlr_custo_unitario, m.vlr_valor_unitario)))
                      / NULLIF(SUM(IF(m.ind_movimentacao = 1 OR COALESCE(m.vlr_custo_unitario, m.vlr_valor_unitario) IS NULL, 0, m.nr_quantidade)), 0)
                      AS DECIMAL(18,4)) AS vlr_unitario_medio,
                 COALESCE(mp.nr_quantidade_minima_estoque, p.nr_estoque_minimo) AS nr_estoque_minimo
            FROM tb_estoque_movimentacao m
            LEFT JOIN tb_produto p ON p.cd_produto = m.cd_produto
            LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
           WHERE (p_ind_filtro IS NULL OR p_ind_filtro NOT IN (0, 1) OR (p_ind_filtro = 1) = (m.cd_materia_prima IS NOT NULL))
             AND (p_cd_materia_prima IS NULL OR m.cd_materia_prima = p_cd_materia_prima)
             AND (p_cd_produto IS NULL OR m.cd_produto = p_cd_produto)
             AND (p_cd_fornecedor IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_fornecedor f WHERE f.cd_materia_prima = m.cd_materia_prima
                                                        AND f.cd_fornecedor = p_cd_fornecedor)
                  OR EXISTS (SELECT 1 FROM tb_produto_fornecedor f WHERE f.cd_produto = m.cd_produto AND f.cd_fornecedor = p_cd_fornecedor))
             AND (p_fg_insumo IS NULL OR mp.fg_insumo_interno = p_fg_insumo)
             AND (p_cd_cliente IS NULL OR m.cd_cliente = p_cd_cliente)
             AND (p_fg_amostra IS NULL OR IFNULL(m.fg_amostra, 0) = p_fg_amostra)
             AND (p_fg_situacao IS NULL OR COALESCE(mp.fg_ativo, p.fg_ativo, 1) = p_fg_situacao)
             AND (p_cd_inventario IS NULL OR m.cd_inventario = p_cd_inventario)
             AND (p_cd_categoria IS NULL OR p.cd_categoria = p_cd_categoria
                  OR EXISTS (SELECT 1 FROM tb_materia_prima_categoria c WHERE c.cd_materia_prima = m.cd_materia_prima AND c.cd_categoria_produto = p_cd_categoria))
             AND (p_cd_subcategoria IS NULL OR p.cd_subcategoria = p_cd_subcategoria)
             AND (p_cd_tipo_produto IS NULL OR p.ind_tipo = p_cd_tipo_produto
                  OR EXISTS (SELECT 1 FROM tb_materia_prima_tipo t WHERE t.cd_materia_prima = m.cd_materia_prima AND t.cd_tipo_produto = p_cd_tipo_produto))
             AND (p_cd_executivo_conta IS NULL OR p.cd_executivo_conta = p_cd_executivo_conta)
             AND (p_ds_local IS NULL OR m.ds_local = p_ds_local)
           GROUP BY IF(m.cd_materia_prima IS NULL, 0, 1), m.cd_produto, m.cd_materia_prima, nr_codigo, ds_descricao,
                    IF(IFNULL(p_fg_consolidado, 0) = 1, NULL, m.cd_inventario), IF(IFNULL(p_fg_lote, 0) = 1, m.nr_lote, NULL), nr_estoque_minimo) x
   WHERE (p_vlr_medio IS NULL OR x.vlr_unitario_medio >= p_vlr_medio)
     AND (p_vlr_medio_ate IS NULL OR x.vlr_unitario_medio <= p_vlr_medio_ate)
     AND (p_ind_estoque IS NULL OR p_ind_estoque NOT IN (1, 2) OR (p_ind_estoque = 1) = (x.nr_quantidade_atual > 0))
   ORDER BY x.ind_tipo, x.ds_descricao, x.cd_inventario, x.nr_lote;
END$$

-- Segmento.Terceirista.clsRelatorios.PesquisarEstoqueAtual (nineteen or twenty values: the place last).
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_relatorio_estoque_atual(IN p_ind_filtro INT, IN p_cd_materia_prima INT, IN p_cd_produto INT,
  IN p_cd_fornecedor INT, IN p_vlr_medio DECIMAL(18,4), IN p_vlr_medio_ate DECIMAL(18,4), IN p_ind_estoque INT, IN p_fg_insumo INT,
  IN p_cd_cliente INT, IN p_fg_amostra INT, IN p_fg_situacao INT, IN p_cd_inventario INT, IN p_cd_categoria INT, IN p_cd_subcategoria INT,
  IN p_cd_tipo_produto INT, IN p_cd_marca INT, IN p_cd_executivo_conta INT, IN p_fg_lote TINYINT(1), IN p_fg_consolidado TINYINT(1),
  IN p_ds_local VARCHAR(100))
BEGIN
  CALL pr_relatorio_estoque_atual_dados(p_ind_filtro, p_cd_materia_prima, p_cd_produto, p_cd_fornecedor, p_vlr_medio, p_vlr_medio_ate,
    p_ind_estoque, p_fg_insumo, p_cd_cliente, p_fg_amostra, p_fg_situacao, p_cd_inventario, p_cd_categoria, p_cd_subcategoria,
    p_cd_tipo_produto, p_cd_marca, p_cd_executivo_conta, p_fg_lote, p_fg_consolidado, p_ds_local);
END$$

-- Segmento.Tinta.clsRelatorios.PesquisarEstoqueAtual (eleven values).
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_relatorio_estoque_atual(IN p_ind_filtro INT, IN p_cd_materia_prima INT, IN p_cd_produto INT,
  IN p_cd_fornecedor INT, IN p_vlr_medio DECIMAL(18,4), IN p_vlr_medio_ate DECIMAL(18,4), IN p_ind_estoque INT, IN p_fg_insumo INT,
  IN p_fg_amostra INT, IN p_cd_inventario INT, IN p_fg_situacao INT)
BEGIN
  CALL pr_relatorio_estoque_atual_dados(p_ind_filtro, p_cd_materia_prima, p_cd_produto, p_cd_fornecedor, p_vlr_medio, p_vlr_medio_ate,
    p_ind_estoque, p_fg_insumo, NULL, p_fg_amostra, p_fg_situacao, p_cd_inventario, NULL, NULL, NULL, NULL, NULL, 0, 0, NULL);
END$$

-- RetornaSaldo: the balance after a movement (p_ind_tipo_operacao 1: of its lot; otherwise of its item).
-- pr_segmento_terceirista_relatorio_estoque_movimentacao_retorna_saldo (a name over 64 characters: see SqlHelper.NomeProcedure)
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_relatorio_estoque_movimentacao__40ac2fc8(IN p_cd_estoque_movimentacao INT,
  IN p_ind_tipo_operacao INT)
BEGIN
  SELECT CAST(SUM(IF(a.ind_movimentacao = 1, -1, 1) * a.nr_quantidade) AS DECIMAL(18,4)) AS nr_saldo
    FROM tb_estoque_movimentacao m
    JOIN tb_estoque_movimentacao a ON a.cd_produto <=> m.cd_produto AND a.cd_materia_prima <=> m.cd_materia_prima
     AND a.cd_estoque_movimentacao <= m.cd_estoque_movimentacao AND (IFNULL(p_ind_tipo_operacao, 0) <> 1 OR a.nr_lote <=> m.nr_lote)
   WHERE m.cd_estoque_movimentacao = p_cd_estoque_movimentacao;
END$$

-- Stock replenishment: the items whose stock is below their minimum (p_fg_produto 1 products, 0 raw materials, NULL
-- both), with what is missing; the cost, category, subcategory, type, customer (its products, its raw materials),
-- inventory and item filters, and the validity of their lots in stock.
CREATE OR REPLACE PROCEDURE pr_relatorio_estoque_reposicao_itens(IN p_dt_validade DATETIME, IN p_dt_validade_ate DATETIME, IN p_vlr_custo DECIMAL(18,4),
  IN p_vlr_custo_ate DECIMAL(18,4), IN p_fg_produto INT, IN p_cd_cliente INT, IN p_cd_categoria INT, IN p_cd_subcategoria INT,
  IN p_cd_tipo_produto INT, IN p_cd_inventario INT, IN p_cd_materia_prima INT, IN p_cd_produto INT)
BEGIN
  SELECT x.*, CAST(x.nr_estoque_minimo - x.nr_quantidade_atual AS DECIMAL(18,4)) AS nr_quantidade_repor
    FROM (SELECT 0 AS ind_tipo, p.cd_produto, NULL AS cd_materia_prima, p.nr_codigo_produto AS nr_codigo, p.ds_produto AS ds_descricao,
                 p.nr_estoque_minimo, CAST(fn_estoque_saldo(p.cd_produto, NULL, p_cd_inventario) AS DECIMAL(18,4)) AS nr_quantidade_atual,
                 COALESCE(p.vlr_custo_total, p.vlr_preco_custo) AS vlr_custo
            FROM tb_produto p
           WHERE IFNULL(p_fg_produto, 1) = 1 AND p.nr_estoque_minimo IS NOT NULL
             AND (p_cd_produto IS NULL OR p.cd_produto = p_cd_produto)
             AND (p_cd_categoria IS NULL OR p.cd_categoria = p_cd_categoria)
             AND (p_cd_subcategoria IS NULL OR p.cd_subcategoria = p_cd_subcategoria)
             AND (p_cd_tipo_produto IS NULL OR p.ind_tipo = p_cd_tipo_produto)
             AND (p_cd_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_cliente_produto c WHERE c.cd_produto = p.cd_produto AND c.cd_cliente = p_cd_cliente))
             AND (p_dt_validade IS NULL AND p_dt_validade_ate IS NULL OR EXISTS (SELECT 1 FROM tb_estoque_movimentacao m WHERE m.cd_produto = p.cd_produto
                    AND (p_dt_validade IS NULL OR m.dt_validade >= p_dt_validade) AND (p_dt_validade_ate IS NULL OR m.dt_validade < p_dt_validade_ate + INTERVAL 1 DAY)))
          UNION ALL
          SELECT 1, NULL, mp.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, mp.nr_quantidade_minima_estoque,
                 CAST(fn_estoque_saldo(NULL, mp.cd_materia_prima, p_cd_inventario) AS DECIMAL(18,4)), mp.vlr_custo
            FROM tb_materia_prima mp
           WHERE IFNULL(p_fg_produto, 0) = 0 AND mp.nr_quantidade_minima_estoque IS NOT NULL
             AND (p_cd_materia_prima IS NULL OR mp.cd_materia_prima = p_cd_materia_prima)
             AND (p_cd_categoria IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_categoria c WHERE c.cd_materia_prima = mp.cd_materia_prima
                                                       AND c.cd_categoria_produto = p_cd_categoria))
             AND (p_cd_tipo_produto IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_tipo t WHERE t.cd_materia_prima = mp.cd_materia_prima
                                                          AND t.cd_tipo_produto = p_cd_tipo_produto))
             AND (p_cd_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_cliente c WHERE c.cd_materia_prima = mp.cd_materia_prima
                                                     AND c.cd_cliente = p_cd_cliente))
             AND (p_dt_validade IS NULL AND p_dt_validade_ate IS NULL OR EXISTS (SELECT 1 FROM tb_estoque_movimentacao m WHERE m.cd_materia_prima = mp.cd_materia_prima
                    AND (p_dt_validade IS NULL OR m.dt_validade >= p_dt_validade) AND (p_dt_validade_ate IS NULL OR m.dt_validade < p_dt_validade_ate + INTERVAL 1 DAY)))) x
   WHERE x.nr_quantidade_atual < x.nr_estoque_minimo
     AND (p_vlr_custo IS NULL OR x.vlr_custo >= p_vlr_custo) AND (p_vlr_custo_ate IS NULL OR x.vlr_custo <= p_vlr_custo_ate)
   ORDER BY x.ind_tipo, x.ds_descricao;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_relatorio_estoque_reposicao(IN p_dt_validade DATETIME, IN p_dt_validade_ate DATETIME,
  IN p_vlr_custo DECIMAL(18,4), IN p_vlr_custo_ate DECIMAL(18,4), IN p_fg_produto TINYINT(1), IN p_cd_cliente INT, IN p_cd_categoria INT,
  IN p_cd_subcategoria INT, IN p_cd_tipo_produto INT, IN p_cd_inventario INT)
BEGIN
  CALL pr_relatorio_estoque_reposicao_itens(p_dt_validade, p_dt_validade_ate, p_vlr_custo, p_vlr_custo_ate, p_fg_produto, p_cd_cliente,
    p_cd_categoria, p_cd_subcategoria, p_cd_tipo_produto, p_cd_inventario, NULL, NULL);
END$$

-- Tinta: validity, cost, raw material, product and the item kind (1 products, 0 raw materials, else both).
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_relatorio_estoque_reposicao(IN p_dt_validade DATETIME, IN p_dt_validade_ate DATETIME,
  IN p_vlr_custo DECIMAL(18,4), IN p_vlr_custo_ate DECIMAL(18,4), IN p_cd_materia_prima INT, IN p_cd_produto INT, IN p_ind_produto INT)
BEGIN
  CALL pr_relatorio_estoque_reposicao_itens(p_dt_validade, p_dt_validade_ate, p_vlr_custo, p_vlr_custo_ate,
    IF(p_ind_produto IN (0, 1), p_ind_produto, NULL), NULL, NULL, NULL, NULL, NULL, p_cd_materia_prima, p_cd_produto);
END$$

-- Tinta's quality-control and stock-movement reports: the Terceirista and base ones.
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_relatorio_controle_qualidade(IN p_ind_tipo INT, IN p_nr_lote VARCHAR(50), IN p_cd_pedido_compra INT,
  IN p_cd_fornecedor INT, IN p_cd_pedido_venda INT, IN p_cd_ordem_producao INT, IN p_cd_cliente INT, IN p_nr_codigo VARCHAR(50),
  IN p_dt_inicial_qualidade DATETIME, IN p_dt_final_qualidade DATETIME, IN p_dt_inicial_producao DATETIME, IN p_dt_final_producao DATETIME)
BEGIN
  CALL pr_segmento_terceirista_relatorio_controle_qualidade(p_ind_tipo, p_nr_lote, p_cd_pedido_compra, p_cd_fornecedor, p_cd_pedido_venda,
    p_cd_ordem_producao, p_cd_cliente, p_nr_codigo, p_dt_inicial_qualidade, p_dt_final_qualidade, p_dt_inicial_producao, p_dt_final_producao);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_relatorio_estoque_movimentacao(IN p_ind_tipo INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME,
  IN p_nr_lote VARCHAR(50), IN p_cd_codigo INT, IN p_ind_tipo_material INT)
BEGIN
  CALL pr_relatorio_estoque_movimentacao(p_ind_tipo, p_dt_inicial, p_dt_final, p_nr_lote, p_cd_codigo, p_ind_tipo_material);
END$$

-- Raw-material purchases: the purchase orders' raw-material lines (p_ind_tipo_pesquisa 2: product lines; 0 or NULL:
-- both) by situation (1 received, 0 still to receive), supplier, order, expected-delivery and receipt dates,
-- raw-material code, customer, the raw materials of a product's formula, category and the departments or families
-- of the document (any element with cd_departamento or cd_familia); p_ind_ordem 1 by supplier, 2 by date;
-- p_fg_simplificado one row an order.
CREATE OR REPLACE PROCEDURE pr_relatorio_compra_materia_prima_dados(IN p_ind_situacao INT, IN p_cd_fornecedor INT, IN p_dt_compra DATETIME,
  IN p_dt_compra_ate DATETIME, IN p_dt_previsao DATETIME, IN p_dt_previsao_ate DATETIME, IN p_nr_codigo_materia_prima VARCHAR(50),
  IN p_cd_cliente INT, IN p_nr_codigo_produto VARCHAR(50), IN p_ind_tipo_pesquisa INT, IN p_ind_ordem INT, IN p_cd_categoria INT,
  IN p_fg_simplificado TINYINT(1), IN p_dt_recebimento DATETIME, IN p_dt_recebimento_ate DATETIME, IN p_xml_departamento_familia LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml_departamento_familia, 'count(/descendant::*[@cd_departamento or @cd_familia])'), 0);
  CREATE OR REPLACE TEMPORARY TABLE tmp_departamento_familia (cd_departamento INT, cd_familia INT);
  WHILE i <= n DO
    INSERT INTO tmp_departamento_familia VALUES (
      fn_xml_valor(p_xml_departamento_familia, CONCAT('/descendant::*[@cd_departamento or @cd_familia][', i, ']/@cd_departamento')),
      fn_xml_valor(p_xml_departamento_familia, CONCAT('/descendant::*[@cd_departamento or @cd_familia][', i, ']/@cd_familia')));
    SET i = i + 1;
  END WHILE;
  CREATE OR REPLACE TEMPORARY TABLE tmp_compra AS
  SELECT pc.cd_pedido_compra, pc.nr_pedido_compra, pc.dt_pedido_compra, pc.cd_fornecedor, f.ds_razao_social AS ds_fornecedor, pc.dt_recebimento,
         pc.cd_cliente, l.tipo AS ind_tipo, l.cd_item, l.nr_codigo, l.ds_descricao, l.nr_quantidade, l.nr_quantidade_recebida, l.vlr_unitario,
         CAST(IFNULL(l.nr_quantidade, 0) * IFNULL(l.vlr_unitario, 0) AS DECIMAL(18,4)) AS vlr_total, l.dt_previsao_entrega
    FROM tb_pedido_compra pc
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = pc.cd_fornecedor
    JOIN (SELECT x.cd_pedido_compra, 1 AS tipo, x.cd_materia_prima AS cd_item, mp.nr_codigo_materia_prima AS nr_codigo, mp.ds_materia_prima AS ds_descricao,
                 x.nr_quantidade, x.nr_quantidade_recebida, x.vlr_materia_prima_dolar AS vlr_unitario, x.dt_previsao_entrega
            FROM tb_pedido_compra_materia_prima x LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = x.cd_materia_prima
           WHERE IFNULL(p_ind_tipo_pesquisa, 0) IN (0, 1)
             AND (p_nr_codigo_materia_prima IS NULL OR mp.nr_codigo_materia_prima = p_nr_codigo_materia_prima)
             AND (p_cd_categoria IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_categoria c WHERE c.cd_materia_prima = x.cd_materia_prima
                                                       AND c.cd_categoria_produto = p_cd_categoria))
             AND (p_nr_codigo_produto IS NULL OR EXISTS (SELECT 1 FROM tb_produto p JOIN tb_projeto_desenvolvimento_ingrediente d
                                                            ON d.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento
                                                          WHERE p.nr_codigo_produto = p_nr_codigo_produto AND d.cd_materia_prima = x.cd_materia_prima))
             AND (n = 0 OR EXISTS (SELECT 1 FROM tmp_departamento_familia t WHERE t.cd_departamento = mp.cd_departamento
                                                                              OR t.cd_familia = mp.cd_dominio_familia))
          UNION ALL
          SELECT x.cd_pedido_compra, 2, x.cd_produto, p.nr_codigo_produto, p.ds_produto, x.nr_quantidade, x.nr_quantidade_recebida,
                 x.vlr_produto_dolar, x.dt_previsao_entrega
            FROM tb_pedido_compra_produto x LEFT JOIN tb_produto p ON p.cd_produto = x.cd_produto
           WHERE IFNULL(p_ind_tipo_pesquisa, 0) IN (0, 2) AND p_nr_codigo_materia_prima IS NULL AND n = 0
             AND (p_nr_codigo_produto IS NULL OR p.nr_codigo_produto = p_nr_codigo_produto)
             AND (p_cd_categoria IS NULL OR p.cd_categoria = p_cd_categoria)) l ON l.cd_pedido_compra = pc.cd_pedido_compra
   WHERE (p_cd_fornecedor IS NULL OR pc.cd_fornecedor = p_cd_fornecedor)
     AND (p_dt_compra IS NULL OR pc.dt_pedido_compra >= p_dt_compra) AND (p_dt_compra_ate IS NULL OR pc.dt_pedido_compra < p_dt_compra_ate + INTERVAL 1 DAY)
     AND (p_dt_previsao IS NULL OR l.dt_previsao_entrega >= p_dt_previsao)
     AND (p_dt_previsao_ate IS NULL OR l.dt_previsao_entrega < p_dt_previsao_ate + INTERVAL 1 DAY)
     AND (p_dt_recebimento IS NULL OR pc.dt_recebimento >= p_dt_recebimento)
     AND (p_dt_recebimento_ate IS NULL OR pc.dt_recebimento < p_dt_recebimento_ate + INTERVAL 1 DAY)
     AND (p_cd_cliente IS NULL OR pc.cd_cliente = p_cd_cliente)
     AND (p_ind_situacao IS NULL OR p_ind_situacao NOT IN (0, 1)
          OR (p_ind_situacao = 1) = (pc.dt_recebimento IS NOT NULL OR IFNULL(l.nr_quantidade_recebida, 0) >= IFNULL(l.nr_quantidade, 0)));
  IF IFNULL(p_fg_simplificado, 0) = 1 THEN
    SELECT c.cd_pedido_compra, c.nr_pedido_compra, c.dt_pedido_compra, c.cd_fornecedor, c.ds_fornecedor, c.dt_recebimento,
           CAST(SUM(c.vlr_total) AS DECIMAL(18,4)) AS vlr_total, CAST(COUNT(*) AS INT) AS nr_itens
      FROM tmp_compra c GROUP BY c.cd_pedido_compra, c.nr_pedido_compra, c.dt_pedido_compra, c.cd_fornecedor, c.ds_fornecedor, c.dt_recebimento
     ORDER BY CASE p_ind_ordem WHEN 1 THEN c.ds_fornecedor END, CASE p_ind_ordem WHEN 2 THEN c.dt_pedido_compra END, c.cd_pedido_compra;
  ELSE
    SELECT c.* FROM tmp_compra c
     ORDER BY CASE p_ind_ordem WHEN 1 THEN c.ds_fornecedor END, CASE p_ind_ordem WHEN 2 THEN c.dt_pedido_compra END, c.cd_pedido_compra, c.ds_descricao;
  END IF;
  DROP TEMPORARY TABLE tmp_compra;
  DROP TEMPORARY TABLE tmp_departamento_familia;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_relatorio_compra_materia_prima(IN p_ind_situacao INT, IN p_cd_fornecedor INT,
  IN p_dt_compra DATETIME, IN p_dt_compra_ate DATETIME, IN p_dt_previsao DATETIME, IN p_dt_previsao_ate DATETIME,
  IN p_nr_codigo_materia_prima VARCHAR(50), IN p_cd_cliente INT, IN p_nr_codigo_produto VARCHAR(50), IN p_ind_tipo_pesquisa INT,
  IN p_ind_ordem INT, IN p_cd_categoria INT, IN p_fg_simplificado TINYINT(1))
BEGIN
  CALL pr_relatorio_compra_materia_prima_dados(p_ind_situacao, p_cd_fornecedor, p_dt_compra, p_dt_compra_ate, p_dt_previsao, p_dt_previsao_ate,
    p_nr_codigo_materia_prima, p_cd_cliente, p_nr_codigo_produto, p_ind_tipo_pesquisa, p_ind_ordem, p_cd_categoria, p_fg_simplificado,
    NULL, NULL, NULL);
END$$

-- Tinta: situation (1 received), supplier, order dates, expected-delivery dates, raw-material code, receipt dates.
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_relatorio_compra_materia_prima(IN p_fg_situacao TINYINT(1), IN p_cd_fornecedor INT,
  IN p_dt_compra DATETIME, IN p_dt_compra_ate DATETIME, IN p_dt_previsao DATETIME, IN p_dt_previsao_ate DATETIME,
  IN p_nr_codigo_materia_prima VARCHAR(50), IN p_dt_recebimento DATETIME, IN p_dt_recebimento_ate DATETIME)
BEGIN
  CALL pr_relatorio_compra_materia_prima_dados(p_fg_situacao, p_cd_fornecedor, p_dt_compra, p_dt_compra_ate, p_dt_previsao, p_dt_previsao_ate,
    p_nr_codigo_materia_prima, NULL, NULL, 1, NULL, NULL, 0, p_dt_recebimento, p_dt_recebimento_ate, NULL);
END$$

-- The Ideal company's: the same, of the departments and families of the document.
CREATE OR REPLACE PROCEDURE pr_empresa_ideal_relatorio_compra_materia_prima(IN p_fg_situacao TINYINT(1), IN p_cd_fornecedor INT,
  IN p_dt_compra DATETIME, IN p_dt_compra_ate DATETIME, IN p_dt_previsao DATETIME, IN p_dt_previsao_ate DATETIME,
  IN p_nr_codigo_materia_prima VARCHAR(50), IN p_dt_recebimento DATETIME, IN p_dt_recebimento_ate DATETIME, IN p_xml_departamento_familia LONGTEXT)
BEGIN
  CALL pr_relatorio_compra_materia_prima_dados(p_fg_situacao, p_cd_fornecedor, p_dt_compra, p_dt_compra_ate, p_dt_previsao, p_dt_previsao_ate,
    p_nr_codigo_materia_prima, NULL, NULL, 1, NULL, NULL, 0, p_dt_recebimento, p_dt_recebimento_ate, p_xml_departamento_familia);
END$$

-- PesquisarProdutoProducaoDetalhe: the production order's items (of the product given); Table1: their raw materials.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_relatorio_produto_producao_detalhe(IN p_cd_ordem_producao INT, IN p_cd_produto INT)
BEGIN
  SELECT v.* FROM vw_ordem_producao_item v
   WHERE (p_cd_ordem_producao IS NULL OR v.cd_ordem_producao = p_cd_ordem_producao) AND (p_cd_produto IS NULL OR v.cd_produto = p_cd_produto)
   ORDER BY v.cd_ordem_producao, v.cd_ordem_producao_item;
  SELECT m.cd_ordem_producao_item, m.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, m.nr_perc_materia_prima, m.nr_quantidade,
         m.nr_lote, m.ds_lotes, m.fg_movimentacao
    FROM tb_ordem_producao_item_materia_prima m JOIN tb_ordem_producao_item i ON i.cd_ordem_producao_item = m.cd_ordem_producao_item
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   WHERE (p_cd_ordem_producao IS NULL OR i.cd_ordem_producao = p_cd_ordem_producao) AND (p_cd_produto IS NULL OR i.cd_produto = p_cd_produto)
   ORDER BY m.cd_ordem_producao_item, m.id_linha;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_relatorio_produto_producao_detalhe(IN p_cd_ordem_producao INT, IN p_cd_produto INT)
BEGIN
  CALL pr_segmento_terceirista_relatorio_produto_producao_detalhe(p_cd_ordem_producao, p_cd_produto);
END$$

-- PesquisarFichaProduto: the products (the one given, or by active flag, category, subcategory and type); Table1:
-- their formulas' ingredients.
CREATE OR REPLACE PROCEDURE pr_relatorio_ficha_produto(IN p_cd_produto INT, IN p_fg_situacao INT, IN p_cd_categoria INT, IN p_cd_subcategoria INT,
  IN p_cd_tipo_produto INT)
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmp_ficha AS
  SELECT p.cd_produto FROM tb_produto p
   WHERE (p_cd_produto IS NULL OR p.cd_produto = p_cd_produto) AND (p_fg_situacao IS NULL OR IFNULL(p.fg_ativo, 1) = p_fg_situacao)
     AND (p_cd_categoria IS NULL OR p.cd_categoria = p_cd_categoria) AND (p_cd_subcategoria IS NULL OR p.cd_subcategoria = p_cd_subcategoria)
     AND (p_cd_tipo_produto IS NULL OR p.ind_tipo = p_cd_tipo_produto);
  SELECT p.*, n.ds_ncm, u.ds_unidade_medida FROM tb_produto p JOIN tmp_ficha t ON t.cd_produto = p.cd_produto
    LEFT JOIN tb_ncm n ON n.cd_ncm = p.cd_ncm LEFT JOIN tb_unidade_medida u ON u.cd_unidade_medida = p.cd_unidade_medida
   ORDER BY p.ds_produto;
  SELECT p.cd_produto, i.cd_materia_prima, i.nr_codigo_materia_prima, i.ds_materia_prima, i.nr_ordem, i.ds_fase, i.nr_perc_materia_prima,
         i.vlr_formula
    FROM tb_produto p JOIN tmp_ficha t ON t.cd_produto = p.cd_produto
    JOIN vw_projeto_desenvolvimento_ingrediente i ON i.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento
   ORDER BY p.cd_produto, i.nr_ordem, i.id_linha;
  DROP TEMPORARY TABLE tmp_ficha;
END$$

-- Controlled items (the configured controlled category's products and raw materials, or every item moved when none is
-- configured): their movements in the period (LivroPsicoativos) and, per item, the opening balance, entries, exits
-- and closing balance (BalancoPsicoativos); by product, raw material, customer, supplier, inventory and invoice.
CREATE OR REPLACE PROCEDURE pr_relatorio_psicoativos_movimentos(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_produto INT,
  IN p_cd_materia_prima INT, IN p_cd_cliente INT, IN p_cd_fornecedor INT, IN p_cd_inventario INT, IN p_nr_nota INT)
BEGIN
  DECLARE v_categoria INT DEFAULT (SELECT cd_categoria_controlado FROM tb_configuracao LIMIT 1);
  CREATE OR REPLACE TEMPORARY TABLE tmp_psicoativo AS
  SELECT m.*, COALESCE(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo, COALESCE(p.ds_produto, mp.ds_materia_prima) AS ds_descricao
    FROM tb_estoque_movimentacao m
    LEFT JOIN tb_produto p ON p.cd_produto = m.cd_produto
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   WHERE (p_dt_final IS NULL OR m.dt_movimentacao < p_dt_final + INTERVAL 1 DAY)
     AND (v_categoria IS NULL OR p.cd_categoria = v_categoria
          OR EXISTS (SELECT 1 FROM tb_materia_prima_categoria c WHERE c.cd_materia_prima = m.cd_materia_prima AND c.cd_categoria_produto = v_categoria))
     AND (p_cd_produto IS NULL OR m.cd_produto = p_cd_produto) AND (p_cd_materia_prima IS NULL OR m.cd_materia_prima = p_cd_materia_prima)
     AND (p_cd_cliente IS NULL OR m.cd_cliente = p_cd_cliente) AND (p_cd_fornecedor IS NULL OR m.cd_fornecedor = p_cd_fornecedor)
     AND (p_cd_inventario IS NULL OR m.cd_inventario = p_cd_inventario) AND (p_nr_nota IS NULL OR m.ds_NF = CAST(p_nr_nota AS CHAR));
END$$

CREATE OR REPLACE PROCEDURE pr_relatorio_ficha_psicoativos(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_produto INT,
  IN p_cd_materia_prima INT, IN p_cd_cliente INT, IN p_cd_fornecedor INT, IN p_cd_inventario INT, IN p_nr_nota INT)
BEGIN
  CALL pr_relatorio_psicoativos_movimentos(p_dt_inicial, p_dt_final, p_cd_produto, p_cd_materia_prima, p_cd_cliente, p_cd_fornecedor,
    p_cd_inventario, p_nr_nota);
  SELECT t.cd_estoque_movimentacao, t.dt_movimentacao, t.ind_movimentacao, t.cd_produto, t.cd_materia_prima, t.nr_codigo, t.ds_descricao,
         t.nr_lote, t.nr_quantidade, t.ds_NF, t.cd_cliente, t.cd_fornecedor, t.cd_inventario,
         CAST(SUM(IF(t.ind_movimentacao = 1, -1, 1) * t.nr_quantidade) OVER (PARTITION BY t.cd_produto, t.cd_materia_prima
              ORDER BY t.cd_estoque_movimentacao) AS DECIMAL(18,4)) AS nr_saldo
    FROM tmp_psicoativo t
   WHERE p_dt_inicial IS NULL OR t.dt_movimentacao >= p_dt_inicial
   ORDER BY t.ds_descricao, t.cd_estoque_movimentacao;
  DROP TEMPORARY TABLE tmp_psicoativo;
END$$

CREATE OR REPLACE PROCEDURE pr_relatorio_banco_psicoativos(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_produto INT,
  IN p_cd_materia_prima INT, IN p_cd_cliente INT, IN p_cd_fornecedor INT, IN p_cd_inventario INT, IN p_nr_nota INT)
BEGIN
  CALL pr_relatorio_psicoativos_movimentos(p_dt_inicial, p_dt_final, p_cd_produto, p_cd_materia_prima, p_cd_cliente, p_cd_fornecedor,
    p_cd_inventario, p_nr_nota);
  SELECT t.cd_produto, t.cd_materia_prima, t.nr_codigo, t.ds_descricao,
         CAST(SUM(IF(t.dt_movimentacao < p_dt_inicial, IF(t.ind_movimentacao = 1, -1, 1) * t.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_saldo_anterior,
         CAST(SUM(IF(p_dt_inicial IS NULL OR t.dt_movimentacao >= p_dt_inicial, IF(t.ind_movimentacao = 1, 0, t.nr_quantidade), 0)) AS DECIMAL(18,4)) AS nr_entradas,
         CAST(SUM(IF(p_dt_inicial IS NULL OR t.dt_movimentacao >= p_dt_inicial, IF(t.ind_movimentacao = 1, t.nr_quantidade, 0), 0)) AS DECIMAL(18,4)) AS nr_saidas,
         CAST(SUM(IF(t.ind_movimentacao = 1, -1, 1) * t.nr_quantidade) AS DECIMAL(18,4)) AS nr_saldo_final
    FROM tmp_psicoativo t
   GROUP BY t.cd_produto, t.cd_materia_prima, t.nr_codigo, t.ds_descricao
   ORDER BY t.ds_descricao;
  DROP TEMPORARY TABLE tmp_psicoativo;
END$$

-- PesquisarRelatorioRomaneio (order, customer, printed, page size, page number, sort): the orders ready to ship or
-- shipped (status 2 or 3) with their weight and volume count. Table: the page; Table1: the total.
CREATE OR REPLACE PROCEDURE pr_relatorio_romaneio_seleciona_paginada(IN p_cd_pedido_venda INT, IN p_cd_cliente INT, IN p_fg_impresso TINYINT(1),
  IN p_pagesize INT, IN p_page INT, IN p_sort VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  CREATE OR REPLACE TEMPORARY TABLE tmp_romaneio AS
  SELECT pv.cd_pedido_venda FROM tb_pedido_venda pv
   WHERE pv.ind_status_pedido_venda IN (2, 3)
     AND (p_cd_pedido_venda IS NULL OR pv.cd_pedido_venda = p_cd_pedido_venda) AND (p_cd_cliente IS NULL OR pv.cd_cliente = p_cd_cliente)
     AND (p_fg_impresso IS NULL OR IFNULL(pv.fg_impresso, 0) = p_fg_impresso);
  SELECT pv.cd_pedido_venda, pv.cd_cliente, c.ds_razao_social, pv.dt_inclusao AS dt_pedido, pv.dt_entrega, pv.ind_status_pedido_venda,
         pv.fg_impresso, pv.nr_peso_bruto_pedido, pv.vlr_total,
         CAST((SELECT IFNULL(SUM(i.nr_quantidade), 0) FROM tb_pedido_venda_produto i WHERE i.cd_pedido_venda = pv.cd_pedido_venda) AS DECIMAL(18,4)) AS nr_quantidade
    FROM tb_pedido_venda pv JOIN tmp_romaneio t ON t.cd_pedido_venda = pv.cd_pedido_venda
    LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
   ORDER BY pv.cd_pedido_venda DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_romaneio;
  DROP TEMPORARY TABLE tmp_romaneio;
END$$

-- EmiteOrcamento (Terceirista): the budget with its customer, executive and condition; Table1: its products.
CREATE OR REPLACE PROCEDURE pr_orcamento_ficha_relatorio(IN p_cd_orcamento INT)
BEGIN
  SELECT o.*, c.ds_razao_social, c.ds_nome_fantasia, c.nr_cnpj, pe.ds_nome AS ds_executivo_conta, cf.ds_condicao_faturamento
    FROM tb_orcamento o
    LEFT JOIN tb_cliente c ON c.cd_cliente = o.cd_cliente
    LEFT JOIN tb_usuario u ON u.cd_usuario = o.cd_executivo_conta LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
    LEFT JOIN tb_condicao_faturamento cf ON cf.cd_condicao_faturamento = o.cd_condicao_faturamento
   WHERE o.cd_orcamento = p_cd_orcamento;
  SELECT op.*, p.nr_codigo_produto, p.ds_produto,
         CAST(IFNULL(op.nr_quantidade, 0) * IFNULL(op.vlr_unitario, 0) AS DECIMAL(18,4)) AS vlr_total
    FROM tb_orcamento_produto op LEFT JOIN tb_produto p ON p.cd_produto = op.cd_produto
   WHERE op.cd_orcamento = p_cd_orcamento ORDER BY IFNULL(op.nr_sequencia_digitacao, op.id_linha), op.id_linha;
END$$

-- Delivery reports (PesquisarPedidoEntrega/Consolidado/Detalhe): the order lines of the filters into tmp_pedido_entrega
-- (customer; order dates; invoice issue dates and invoice exit dates; invoiced 1 or not 0; branch, the company of
-- the order; order; product code; category, subcategory, type; the customer's state; detail 1 lines still to serve,
-- 2 lines served; executive; sample orders or not).
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_pedido_entrega_filtra(IN p_cd_cliente INT, IN p_dt_pedido DATETIME, IN p_dt_pedido_ate DATETIME,
  IN p_dt_faturamento DATETIME, IN p_dt_faturamento_ate DATETIME, IN p_dt_saida DATETIME, IN p_dt_saida_ate DATETIME, IN p_ind_faturado INT,
  IN p_cd_filial INT, IN p_cd_pedido_venda INT, IN p_nr_codigo_produto VARCHAR(50), IN p_cd_categoria INT, IN p_cd_subcategoria INT,
  IN p_cd_tipo_produto INT, IN p_ds_uf VARCHAR(2), IN p_ind_tipo_detalhamento INT, IN p_cd_executivo_conta INT, IN p_fg_pedido_amostra TINYINT(1))
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmp_pedido_entrega AS
  SELECT pv.cd_pedido_venda, pv.dt_inclusao AS dt_pedido, pv.dt_entrega, pv.ind_status_pedido_venda, pv.cd_cliente, c.ds_razao_social, e.ds_uf,
         pv.cd_executivo_conta, pe.ds_nome AS ds_executivo_conta, pv.cd_empresa_admin, i.cd_pedido_venda_produto, i.cd_produto, p.nr_codigo_produto,
         p.ds_produto, i.nr_quantidade, i.nr_quantidade_atendida,
         CAST(GREATEST(IFNULL(i.nr_quantidade, 0) - IFNULL(i.nr_quantidade_atendida, 0), 0) AS DECIMAL(18,4)) AS nr_quantidade_pendente,
         i.vlr_unitario, CAST(IFNULL(i.nr_quantidade, 0) * IFNULL(i.vlr_unitario, 0) AS DECIMAL(18,4)) AS vlr_total,
         f.cd_faturamento, f.nr_nota_fiscal, f.dt_emissao, f.dt_saida_entrada
    FROM tb_pedido_venda pv
    JOIN tb_pedido_venda_produto i ON i.cd_pedido_venda = pv.cd_pedido_venda
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
    LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
    LEFT JOIN tb_endereco e ON e.cd_endereco = (SELECT MIN(x.cd_endereco) FROM tb_endereco x WHERE x.ds_dono = 'cliente' AND x.cd_dono = pv.cd_cliente)
    LEFT JOIN tb_usuario u ON u.cd_usuario = pv.cd_executivo_conta LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
    LEFT JOIN tb_faturamento f ON f.cd_faturamento = (SELECT MAX(fp.cd_faturamento) FROM tb_faturamento_pedido_venda fp
                                                      JOIN tb_faturamento f2 ON f2.cd_faturamento = fp.cd_faturamento AND IFNULL(f2.fg_cancelado, 0) = 0
                                                     WHERE fp.cd_pedido_venda = pv.cd_pedido_venda)
   WHERE (p_cd_cliente IS NULL OR pv.cd_cliente = p_cd_cliente)
     AND (p_dt_pedido IS NULL OR pv.dt_inclusao >= p_dt_pedido) AND (p_dt_pedido_ate IS NULL OR pv.dt_inclusao < p_dt_pedido_ate + INTERVAL 1 DAY)
     AND (p_dt_faturamento IS NULL OR f.dt_emissao >= p_dt_faturamento)
     AND (p_dt_faturamento_ate IS NULL OR f.dt_emissao < p_dt_faturamento_ate + INTERVAL 1 DAY)
     AND (p_dt_saida IS NULL OR f.dt_saida_entrada >= p_dt_saida) AND (p_dt_saida_ate IS NULL OR f.dt_saida_entrada < p_dt_saida_ate + INTERVAL 1 DAY)
     AND (p_ind_faturado IS NULL OR p_ind_faturado NOT IN (0, 1) OR (IFNULL(pv.ind_status_pedido_venda, 0) = 3) = (p_ind_faturado = 1))
     AND (p_cd_filial IS NULL OR pv.cd_empresa_admin = p_cd_filial)
     AND (p_cd_pedido_venda IS NULL OR pv.cd_pedido_venda = p_cd_pedido_venda)
     AND (p_nr_codigo_produto IS NULL OR p.nr_codigo_produto = p_nr_codigo_produto)
     AND (p_cd_categoria IS NULL OR p.cd_categoria = p_cd_categoria) AND (p_cd_subcategoria IS NULL OR p.cd_subcategoria = p_cd_subcategoria)
     AND (p_cd_tipo_produto IS NULL OR p.ind_tipo = p_cd_tipo_produto) AND (p_ds_uf IS NULL OR e.ds_uf = p_ds_uf)
     AND (p_ind_tipo_detalhamento IS NULL OR p_ind_tipo_detalhamento NOT IN (1, 2)
          OR (p_ind_tipo_detalhamento = 1) = (IFNULL(i.nr_quantidade, 0) > IFNULL(i.nr_quantidade_atendida, 0)))
     AND (p_cd_executivo_conta IS NULL OR pv.cd_executivo_conta = p_cd_executivo_conta)
     AND (p_fg_pedido_amostra IS NULL OR IFNULL(pv.fg_pedido_amostra, 0) = p_fg_pedido_amostra);
END$$

-- The lines (p_fg_mapa: per product, the quantities and values), sorted by customer (p_ind_ordem 1), delivery (2) or order.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_relatorio_pedido_entrega(IN p_cd_cliente INT, IN p_dt_pedido DATETIME, IN p_dt_pedido_ate DATETIME,
  IN p_ind_ordem INT, IN p_dt_faturamento DATETIME, IN p_dt_faturamento_ate DATETIME, IN p_dt_saida DATETIME, IN p_dt_saida_ate DATETIME,
  IN p_ind_faturado INT, IN p_cd_filial INT, IN p_cd_pedido_venda INT, IN p_nr_codigo_produto VARCHAR(50), IN p_cd_categoria INT,
  IN p_cd_subcategoria INT, IN p_cd_tipo_produto INT, IN p_ds_uf VARCHAR(2), IN p_ind_tipo_detalhamento INT, IN p_cd_executivo_conta INT,
  IN p_fg_pedido_amostra TINYINT(1), IN p_fg_mapa TINYINT(1))
BEGIN
  CALL pr_segmento_terceirista_pedido_entrega_filtra(p_cd_cliente, p_dt_pedido, p_dt_pedido_ate, p_dt_faturamento, p_dt_faturamento_ate, p_dt_saida,
    p_dt_saida_ate, p_ind_faturado, p_cd_filial, p_cd_pedido_venda, p_nr_codigo_produto, p_cd_categoria, p_cd_subcategoria, p_cd_tipo_produto,
    p_ds_uf, p_ind_tipo_detalhamento, p_cd_executivo_conta, p_fg_pedido_amostra);
  IF IFNULL(p_fg_mapa, 0) = 1 THEN
    SELECT t.cd_produto, t.nr_codigo_produto, t.ds_produto, CAST(SUM(t.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade,
           CAST(SUM(t.nr_quantidade_pendente) AS DECIMAL(18,4)) AS nr_quantidade_pendente, CAST(SUM(t.vlr_total) AS DECIMAL(18,4)) AS vlr_total
      FROM tmp_pedido_entrega t GROUP BY t.cd_produto, t.nr_codigo_produto, t.ds_produto ORDER BY t.ds_produto;
  ELSE
    SELECT t.* FROM tmp_pedido_entrega t
     ORDER BY CASE p_ind_ordem WHEN 1 THEN t.ds_razao_social END, CASE p_ind_ordem WHEN 2 THEN t.dt_entrega END, t.cd_pedido_venda,
              t.cd_pedido_venda_produto;
  END IF;
  DROP TEMPORARY TABLE tmp_pedido_entrega;
END$$

-- One row an order, with its totals.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_relatorio_pedido_entrega_consolidado(IN p_cd_cliente INT, IN p_dt_pedido DATETIME,
  IN p_dt_pedido_ate DATETIME, IN p_ind_ordem INT, IN p_dt_faturamento DATETIME, IN p_dt_faturamento_ate DATETIME, IN p_dt_saida DATETIME,
  IN p_dt_saida_ate DATETIME, IN p_ind_faturado INT, IN p_cd_filial INT, IN p_cd_pedido_venda INT, IN p_nr_codigo_produto VARCHAR(50),
  IN p_cd_categoria INT, IN p_cd_subcategoria INT, IN p_cd_tipo_produto INT, IN p_ds_uf VARCHAR(2), IN p_ind_tipo_detalhamento INT,
  IN p_cd_executivo_conta INT, IN p_fg_pedido_amostra TINYINT(1))
BEGIN
  CALL pr_segmento_terceirista_pedido_entrega_filtra(p_cd_cliente, p_dt_pedido, p_dt_pedido_ate, p_dt_faturamento, p_dt_faturamento_ate, p_dt_saida,
    p_dt_saida_ate, p_ind_faturado, p_cd_filial, p_cd_pedido_venda, p_nr_codigo_produto, p_cd_categoria, p_cd_subcategoria, p_cd_tipo_produto,
    p_ds_uf, p_ind_tipo_detalhamento, p_cd_executivo_conta, p_fg_pedido_amostra);
  SELECT t.cd_pedido_venda, t.dt_pedido, t.dt_entrega, t.ind_status_pedido_venda, t.cd_cliente, t.ds_razao_social, t.ds_uf, t.cd_executivo_conta,
         t.ds_executivo_conta, t.nr_nota_fiscal, t.dt_emissao, CAST(SUM(t.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade,
         CAST(SUM(t.nr_quantidade_pendente) AS DECIMAL(18,4)) AS nr_quantidade_pendente, CAST(SUM(t.vlr_total) AS DECIMAL(18,4)) AS vlr_total
    FROM tmp_pedido_entrega t
   GROUP BY t.cd_pedido_venda, t.dt_pedido, t.dt_entrega, t.ind_status_pedido_venda, t.cd_cliente, t.ds_razao_social, t.ds_uf,
            t.cd_executivo_conta, t.ds_executivo_conta, t.nr_nota_fiscal, t.dt_emissao
   ORDER BY CASE p_ind_ordem WHEN 1 THEN t.ds_razao_social END, CASE p_ind_ordem WHEN 2 THEN t.dt_entrega END, t.cd_pedido_venda;
  DROP TEMPORARY TABLE tmp_pedido_entrega;
END$$

-- The lines with each invoice line that billed them (p_fg_mapa: per product and invoice).
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_relatorio_pedido_entrega_detalhe(IN p_cd_cliente INT, IN p_dt_pedido DATETIME,
  IN p_dt_pedido_ate DATETIME, IN p_ind_ordem INT, IN p_dt_faturamento DATETIME, IN p_dt_faturamento_ate DATETIME, IN p_dt_saida DATETIME,
  IN p_dt_saida_ate DATETIME, IN p_ind_faturado INT, IN p_cd_filial INT, IN p_cd_pedido_venda INT, IN p_nr_codigo_produto VARCHAR(50),
  IN p_cd_categoria INT, IN p_cd_subcategoria INT, IN p_cd_tipo_produto INT, IN p_ds_uf VARCHAR(2), IN p_ind_tipo_detalhamento INT,
  IN p_cd_executivo_conta INT, IN p_fg_pedido_amostra TINYINT(1), IN p_fg_mapa TINYINT(1))
BEGIN
  CALL pr_segmento_terceirista_pedido_entrega_filtra(p_cd_cliente, p_dt_pedido, p_dt_pedido_ate, p_dt_faturamento, p_dt_faturamento_ate, p_dt_saida,
    p_dt_saida_ate, p_ind_faturado, p_cd_filial, p_cd_pedido_venda, p_nr_codigo_produto, p_cd_categoria, p_cd_subcategoria, p_cd_tipo_produto,
    p_ds_uf, p_ind_tipo_detalhamento, p_cd_executivo_conta, p_fg_pedido_amostra);
  SELECT t.*, fl.cd_faturamento AS cd_faturamento_linha_faturamento, ff.nr_nota_fiscal AS nr_nota_fiscal_linha, ff.dt_emissao AS dt_emissao_linha,
         fl.nr_quantidade AS nr_quantidade_faturada, fl.vlr_unitario AS vlr_unitario_faturado, fl.vlr_total AS vlr_total_faturado
    FROM tmp_pedido_entrega t
    LEFT JOIN tb_faturamento_pedido_venda fp ON fp.cd_pedido_venda = t.cd_pedido_venda
    LEFT JOIN tb_faturamento ff ON ff.cd_faturamento = fp.cd_faturamento AND IFNULL(ff.fg_cancelado, 0) = 0
    LEFT JOIN tb_faturamento_linha fl ON fl.cd_faturamento = ff.cd_faturamento AND fl.cd_produto = t.cd_produto
   WHERE IFNULL(p_fg_mapa, 0) = 0 OR fl.cd_faturamento_linha IS NOT NULL
   ORDER BY CASE p_ind_ordem WHEN 1 THEN t.ds_razao_social END, CASE p_ind_ordem WHEN 2 THEN t.dt_entrega END, t.cd_pedido_venda,
            t.cd_pedido_venda_produto, fl.cd_faturamento_linha;
  DROP TEMPORARY TABLE tmp_pedido_entrega;
END$$

-- PesquisarLaudoAnalise: the analysis certificate of an entry (the movement given, or the production order's entries
-- of the product, or the product's latest entry): Table: the entry with its item and latest analysis; Table1: the
-- analysis' quality items.
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_relatorio_laudo_analise_seleciona(IN p_cd_estoque_movimentacao INT, IN p_cd_ordem_producao INT,
  IN p_cd_produto INT)
BEGIN
  CREATE OR REPLACE TEMPORARY TABLE tmp_laudo AS
  SELECT m.cd_estoque_movimentacao,
         (SELECT MAX(q.cd_estoque_movimentacao_qualidade) FROM tb_estoque_movimentacao_qualidade q
           WHERE q.cd_estoque_movimentacao = m.cd_estoque_movimentacao) AS cd_estoque_movimentacao_qualidade
    FROM tb_estoque_movimentacao m
   WHERE (p_cd_estoque_movimentacao IS NOT NULL AND m.cd_estoque_movimentacao = p_cd_estoque_movimentacao)
      OR (p_cd_estoque_movimentacao IS NULL AND p_cd_ordem_producao IS NOT NULL AND m.cd_ordem_producao = p_cd_ordem_producao AND m.ind_movimentacao = 0
          AND (p_cd_produto IS NULL OR m.cd_produto = p_cd_produto))
      OR (p_cd_estoque_movimentacao IS NULL AND p_cd_ordem_producao IS NULL AND m.cd_estoque_movimentacao =
          (SELECT MAX(m2.cd_estoque_movimentacao) FROM tb_estoque_movimentacao m2 WHERE m2.cd_produto = p_cd_produto AND m2.ind_movimentacao = 0));
  SELECT m.cd_estoque_movimentacao, m.dt_movimentacao, m.cd_produto, m.cd_materia_prima, m.cd_ordem_producao,
         COALESCE(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo, COALESCE(p.ds_produto, mp.ds_materia_prima) AS ds_descricao,
         m.nr_lote, m.nr_quantidade, m.dt_fabricacao, m.dt_validade, m.nr_analise_densidade_minima, m.nr_analise_densidade_maxima,
         m.nr_analise_densidade_resultado, m.nr_analise_refracao_minima, m.nr_analise_refracao_maxima, m.nr_analise_refracao_resultado,
         q.cd_estoque_movimentacao_qualidade, q.ds_observacoes, q.ind_aprovado, q.dt_inclusao AS dt_analise
    FROM tmp_laudo t JOIN tb_estoque_movimentacao m ON m.cd_estoque_movimentacao = t.cd_estoque_movimentacao
    LEFT JOIN tb_estoque_movimentacao_qualidade q ON q.cd_estoque_movimentacao_qualidade = t.cd_estoque_movimentacao_qualidade
    LEFT JOIN tb_produto p ON p.cd_produto = m.cd_produto LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   ORDER BY m.cd_estoque_movimentacao;
  SELECT i.cd_estoque_movimentacao_qualidade, i.cd_qualidade, i.nr_ordem, i.ds_caracteristica, i.ds_metodo, i.ds_especificacao,
         i.ds_caracteristica_utilizada, i.ds_especificacao_utilizada, i.ds_resultado, i.ind_aprovado
    FROM tmp_laudo t JOIN tb_segmento_autopeca_qualidade_item i ON i.cd_estoque_movimentacao_qualidade = t.cd_estoque_movimentacao_qualidade
   ORDER BY i.cd_estoque_movimentacao_qualidade, i.nr_ordem, i.id_linha;
  DROP TEMPORARY TABLE tmp_laudo;
END$$

-- EmiteOrcamento (Tinta): the project request as a quotation: Table: the request; Table1: its briefings; Table2: their
-- developments with the product and final price; Table3: the user who prints it.
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_relatorio_emite_orcamento(IN p_cd_projeto_solicitacao INT, IN p_cd_usuario INT)
BEGIN
  SELECT s.* FROM vw_projeto_solicitacao s WHERE s.cd_projeto_solicitacao = p_cd_projeto_solicitacao;
  SELECT b.* FROM vw_projeto_solicitacao_briefing b WHERE b.cd_projeto_solicitacao = p_cd_projeto_solicitacao ORDER BY b.cd_projeto_solicitacao_briefing;
  SELECT d.cd_projeto_desenvolvimento, d.cd_projeto_solicitacao_briefing, d.cd_produto, d.nr_codigo_produto, d.ds_produto, d.vlr_custo_materia_prima,
         d.vlr_mao_obra, d.vlr_custo_maquina, d.vlr_preco_final, d.fg_selecionado
    FROM vw_projeto_desenvolvimento d WHERE d.cd_projeto_solicitacao = p_cd_projeto_solicitacao ORDER BY d.cd_projeto_desenvolvimento;
  SELECT u.cd_usuario, pe.ds_nome, u.ds_email FROM tb_usuario u LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa WHERE u.cd_usuario = p_cd_usuario;
END$$

-- Segmento.Tinta.clsRelatorios EmitePedidoCompra (Cosmetico's): the sales order as the customer's purchase order:
-- Table: the order with its customer, executive and condition; Table1: its products; Table2: the user who prints it.
CREATE OR REPLACE PROCEDURE pr_segmento_cosmetico_relatorio_pedido_compra_detalhe(IN p_cd_pedido_venda INT, IN p_cd_usuario INT)
BEGIN
  SELECT pv.cd_pedido_venda, pv.nr_ordem_compra, pv.dt_inclusao AS dt_pedido, pv.dt_entrega, pv.cd_cliente, c.ds_razao_social, c.ds_nome_fantasia,
         c.nr_cnpj, c.nr_inscricao_estadual, pv.cd_executivo_conta, pe.ds_nome AS ds_nome_executivo_conta, pv.cd_condicao_faturamento,
         cf.ds_condicao_faturamento, pv.vlr_total, pv.ds_obs_comerciais
    FROM tb_pedido_venda pv
    LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
    LEFT JOIN tb_usuario u ON u.cd_usuario = pv.cd_executivo_conta LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
    LEFT JOIN tb_condicao_faturamento cf ON cf.cd_condicao_faturamento = pv.cd_condicao_faturamento
   WHERE pv.cd_pedido_venda = p_cd_pedido_venda;
  SELECT x.cd_pedido_venda_produto, x.cd_produto, p.nr_codigo_produto, p.ds_produto, x.nr_quantidade, x.vlr_unitario,
         CAST(IFNULL(x.nr_quantidade, 0) * IFNULL(x.vlr_unitario, 0) AS DECIMAL(18,4)) AS vlr_total, x.nr_ipi, x.nr_icms, x.nr_lote
    FROM tb_pedido_venda_produto x LEFT JOIN tb_produto p ON p.cd_produto = x.cd_produto
   WHERE x.cd_pedido_venda = p_cd_pedido_venda ORDER BY IFNULL(x.nr_sequencia_digitacao, x.cd_pedido_venda_produto), x.cd_pedido_venda_produto;
  SELECT u.cd_usuario, pe.ds_nome, u.ds_email FROM tb_usuario u LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa WHERE u.cd_usuario = p_cd_usuario;
END$$

-- PesquisarCartaAcompanhamento: the product with the development it is the formula of, its request and briefing;
-- Table1: the formula's ingredients.
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_relatorio_carta_acompanhamento_seleciona(IN p_cd_produto INT)
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, d.cd_projeto_desenvolvimento, d.cd_projeto_solicitacao, d.cd_projeto_solicitacao_briefing,
         d.ds_letra_cor, d.ds_letra_linha, d.ds_observacao_amostra, d.nr_caixa_amostra, d.vlr_preco_final, b.ds_nome_projeto, b.ds_substrato,
         b.ds_secagem, b.ds_padrao_cor, b.ds_modo_aplicacao, s.cd_cliente, s.ds_nome_cliente, s.ds_pessoa, s.ds_nome_executivo_conta
    FROM tb_produto p
    LEFT JOIN tb_projeto_desenvolvimento d ON d.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento
    LEFT JOIN vw_projeto_solicitacao_briefing b ON b.cd_projeto_solicitacao_briefing = d.cd_projeto_solicitacao_briefing
    LEFT JOIN vw_projeto_solicitacao s ON s.cd_projeto_solicitacao = d.cd_projeto_solicitacao
   WHERE p.cd_produto = p_cd_produto;
  SELECT i.* FROM tb_produto p JOIN vw_projeto_desenvolvimento_ingrediente i ON i.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento
   WHERE p.cd_produto = p_cd_produto ORDER BY i.nr_ordem, i.id_linha;
END$$

-- Formula (the Solvatec company's): the product; Table1: its formula's raw materials with their share and cost.
CREATE OR REPLACE PROCEDURE pr_empresa_solvatec_relatorio_formulacao(IN p_cd_produto INT)
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.cd_projeto_desenvolvimento, p.vlr_custo_total, p.vlr_preco_venda
    FROM tb_produto p WHERE p.cd_produto = p_cd_produto;
  SELECT i.cd_materia_prima, i.nr_codigo_materia_prima, i.ds_materia_prima, i.nr_ordem, i.ds_fase, i.nr_perc_materia_prima, i.vlr_formula,
         mp.vlr_custo, CAST(IFNULL(i.nr_perc_materia_prima, 0) * IFNULL(mp.vlr_custo, 0) / 100 AS DECIMAL(18,4)) AS vlr_custo_formula
    FROM tb_produto p JOIN vw_projeto_desenvolvimento_ingrediente i ON i.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima
   WHERE p.cd_produto = p_cd_produto ORDER BY i.nr_ordem, i.id_linha;
END$$

DELIMITER ;
