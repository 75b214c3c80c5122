DELIMITER $$

-- ===================================================================== stock (PRD7)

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
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(ExtractValue(p_xml, CONCAT('count(', p_caminho, ')')), 0);
  DECLARE v_cd INT;
  WHILE i <= n DO
    INSERT INTO tb_estoque_movimentacao (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET v_cd = LAST_INSERT_ID();
    CALL pr_xml_linha_grava(p_xml, CONCAT(p_caminho, '[', i, ']'), 'tb_estoque_movimentacao', 'cd_estoque_movimentacao', v_cd);
    CALL pr_estoque_saldo_atualiza(v_cd);
    SET i = i + 1;
  END WHILE;
END$$

-- clsEstoque.Movimenta, and the Bebida/Usinagem overrides (same name).
CREATE OR REPLACE PROCEDURE pr_estoque_movimentacao(IN p_cd_estoque_movimentacao INT, IN p_xml LONGTEXT, IN p_cd_usuario INT)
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

-- Segment overrides of Movimenta.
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
  DECLARE v_sep VARCHAR(2) DEFAULT IF((SELECT UPPER(ds_segmento_empresa) FROM tb_configuracao_2 LIMIT 1) = 'TERCEIRISTA', '**', '|');
  SELECT IFNULL(GROUP_CONCAT(CONCAT(l.nr_lote, v_sep, IFNULL(DATE_FORMAT(l.dt_validade, '%d/%m/%Y'), ''), v_sep,
           CAST(LEAST(l.nr_quantidade, p_nr_quantidade - l.anterior) AS DECIMAL(18,4)))
           ORDER BY l.ordem SEPARATOR '#'), '') AS ds_lotes
    FROM (SELECT s.*, IFNULL(SUM(s.nr_quantidade) OVER (ORDER BY s.ordem ROWS BETWEEN UNBOUNDED PRECEDING AND 1 PRECEDING), 0) AS anterior
            FROM (SELECT m.nr_lote, MAX(m.dt_validade) AS dt_validade, SUM(IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade) AS nr_quantidade,
                         ROW_NUMBER() OVER (ORDER BY MAX(m.dt_validade) IS NULL, MAX(m.dt_validade), MIN(m.cd_estoque_movimentacao)) AS ordem
                    FROM tb_estoque_movimentacao m
                   WHERE m.cd_produto <=> p_cd_produto AND m.cd_materia_prima <=> p_cd_materia_prima AND m.nr_lote IS NOT NULL
                     AND (p_cd_inventario IS NULL OR m.cd_inventario = p_cd_inventario)
                   GROUP BY m.nr_lote
                  HAVING SUM(IF(m.ind_movimentacao = 1, -1, 1) * m.nr_quantidade) > 0) s) l
   WHERE l.anterior < p_nr_quantidade;
END$$

-- clsEstoque.Transfere: each line leaves the origin inventory and enters the destination one.
CREATE OR REPLACE PROCEDURE pr_estoque_transferencia(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_ds_segmento_empresa VARCHAR(50),
  IN p_fg_materia_prima TINYINT(1), IN p_cd_ordem_producao INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT ExtractValue(p_xml, 'count(/xml/dados_transferencia/dado_transferencia)');
  DECLARE v_cd_transferencia, v_item, v_origem, v_destino, v_cd INT;
  DECLARE v_lote VARCHAR(50);
  DECLARE v_qtd DECIMAL(18,4);
  INSERT INTO tb_transferencia (cd_inventario_origem, cd_inventario_destino, ds_segmento_empresa, fg_materia_prima, cd_ordem_producao, cd_usuario_inclusao)
  VALUES (NULLIF(ExtractValue(p_xml, '/xml/dados_transferencia/dado_transferencia[1]/@cd_inventario_origem'), ''),
          NULLIF(ExtractValue(p_xml, '/xml/dados_transferencia/dado_transferencia[1]/@cd_inventario_destino'), ''),
          p_ds_segmento_empresa, IFNULL(p_fg_materia_prima, 0), p_cd_ordem_producao, p_cd_usuario);
  SET v_cd_transferencia = LAST_INSERT_ID();
  WHILE i <= n DO
    SET v_item = ExtractValue(p_xml, CONCAT('/xml/dados_transferencia/dado_transferencia[', i, ']/@cd_produto'));
    SET v_origem = NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_transferencia/dado_transferencia[', i, ']/@cd_inventario_origem')), '');
    SET v_destino = NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_transferencia/dado_transferencia[', i, ']/@cd_inventario_destino')), '');
    SET v_lote = NULLIF(ExtractValue(p_xml, CONCAT('/xml/dados_transferencia/dado_transferencia[', i, ']/@nr_lote')), '');
    SET v_qtd = ExtractValue(p_xml, CONCAT('/xml/dados_transferencia/dado_transferencia[', i, ']/@nr_quantidade'));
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

DELIMITER ;
