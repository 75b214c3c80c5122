-- Company database procedures of the marketplaces and their neighbours: Correios service types and files
-- (clsTipoServicoEtiqueta), tracking records (clsRastreamento, whose table and XML insert are in receber.sql), the
-- suppliers' ship schedule (clsShiplog), the Neogrid files (clsNeogrid), the Joomla store sync (clsJoomla) and the
-- Loja Integrada orders (clsPedidoVendaLojaIntegrada). XML from each class's GerarXml is read with ExtractValue.
DELIMITER $$

-- ---------------------------------------------------------------------------------------------------------------
-- clsTipoServicoEtiqueta: /xml/dados_etiqueta/dado_etiqueta
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_tipo_servico_etiqueta_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_tipo_servico_etiqueta (ds_tipo_servico_etiqueta, nr_codigo_tipo_servico_etiqueta, nr_faixa_inicial,
    nr_faixa_final, ind_tipo_servico, cd_usuario_inclusao)
  VALUES (fn_xml_valor(p_xml, '/xml/dados_etiqueta/dado_etiqueta/@ds_tipo_servico_etiqueta'),
    fn_xml_valor(p_xml, '/xml/dados_etiqueta/dado_etiqueta/@nr_codigo_tipo_servico_etiqueta'),
    fn_xml_valor(p_xml, '/xml/dados_etiqueta/dado_etiqueta/@nr_faixa_inicial'),
    fn_xml_valor(p_xml, '/xml/dados_etiqueta/dado_etiqueta/@nr_faixa_final'),
    fn_xml_valor(p_xml, '/xml/dados_etiqueta/dado_etiqueta/@ind_tipo_servico'), p_cd_usuario);
  SELECT CAST(LAST_INSERT_ID() AS INT) AS cd_tipo_servico_etiqueta;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_servico_etiqueta_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_tipo_servico_etiqueta SET
    ds_tipo_servico_etiqueta = fn_xml_valor(p_xml, '/xml/dados_etiqueta/dado_etiqueta/@ds_tipo_servico_etiqueta'),
    nr_codigo_tipo_servico_etiqueta = fn_xml_valor(p_xml, '/xml/dados_etiqueta/dado_etiqueta/@nr_codigo_tipo_servico_etiqueta'),
    nr_faixa_inicial = fn_xml_valor(p_xml, '/xml/dados_etiqueta/dado_etiqueta/@nr_faixa_inicial'),
    nr_faixa_final = fn_xml_valor(p_xml, '/xml/dados_etiqueta/dado_etiqueta/@nr_faixa_final'),
    ind_tipo_servico = fn_xml_valor(p_xml, '/xml/dados_etiqueta/dado_etiqueta/@ind_tipo_servico'),
    cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
  WHERE cd_tipo_servico_etiqueta = fn_xml_valor(p_xml, '/xml/dados_etiqueta/dado_etiqueta/@cd_tipo_servico_etiqueta');
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_servico_etiqueta_exclui(IN p_cd_tipo_servico_etiqueta INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_tipo_servico_etiqueta SET fg_ativo = 0, cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
  WHERE cd_tipo_servico_etiqueta = p_cd_tipo_servico_etiqueta;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_servico_etiqueta_seleciona(IN p_cd_tipo_servico_etiqueta INT)
BEGIN
  SELECT * FROM tb_tipo_servico_etiqueta
  WHERE fg_ativo = 1 AND (p_cd_tipo_servico_etiqueta IS NULL OR cd_tipo_servico_etiqueta = p_cd_tipo_servico_etiqueta)
  ORDER BY ds_tipo_servico_etiqueta;
END$$

CREATE OR REPLACE PROCEDURE pr_tipo_servico_etiqueta_seleciona_paginada(IN p_ds_tipo_servico_etiqueta VARCHAR(100),
  IN p_nr_tamanho_pagina INT, IN p_nr_pagina INT, IN p_ds_ordenacao VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(p_nr_tamanho_pagina, 2147483647);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_nr_pagina, 1), 1) - 1) * IFNULL(p_nr_tamanho_pagina, 0);
  SELECT * FROM tb_tipo_servico_etiqueta
  WHERE fg_ativo = 1 AND (p_ds_tipo_servico_etiqueta IS NULL OR ds_tipo_servico_etiqueta LIKE CONCAT('%', p_ds_tipo_servico_etiqueta, '%'))
  ORDER BY ds_tipo_servico_etiqueta LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_tipo_servico_etiqueta
  WHERE fg_ativo = 1 AND (p_ds_tipo_servico_etiqueta IS NULL OR ds_tipo_servico_etiqueta LIKE CONCAT('%', p_ds_tipo_servico_etiqueta, '%'));
END$$

-- A row of a Correios file: the posted object's price, deadline, status, last event and dates; a later file
-- brings the same object again with its new event, so the row is kept per object and updated.
CREATE OR REPLACE PROCEDURE pr_gravar_carga_arquivos_correios(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_objeto VARCHAR(20) DEFAULT fn_xml_valor(p_xml, '/xml/dados_etiqueta/dado_etiqueta/@nr_objeto');
  IF v_objeto IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Objeto dos Correios não informado.';
  END IF;
  INSERT INTO tb_arquivo_correios (nr_objeto, nr_codigo_postagem_vipp, vlr_postagem_correios, nr_prazo_correios,
    status_postagem_correios, dt_evento_correios, ds_evento_correios, dt_postagem_correios, dt_entrega_correios, cd_usuario_inclusao)
  VALUES (v_objeto, fn_xml_valor(p_xml, '/xml/dados_etiqueta/dado_etiqueta/@nr_codigo_postagem_vipp'),
    fn_xml_valor(p_xml, '/xml/dados_etiqueta/dado_etiqueta/@vlr_postagem_correios'),
    fn_xml_valor(p_xml, '/xml/dados_etiqueta/dado_etiqueta/@nr_prazo_correios'),
    fn_xml_valor(p_xml, '/xml/dados_etiqueta/dado_etiqueta/@status_postagem_correios'),
    fn_xml_valor(p_xml, '/xml/dados_etiqueta/dado_etiqueta/@dt_evento_correios'),
    fn_xml_valor(p_xml, '/xml/dados_etiqueta/dado_etiqueta/@ds_evento_correios'),
    fn_xml_valor(p_xml, '/xml/dados_etiqueta/dado_etiqueta/@dt_postagem_correios'),
    fn_xml_valor(p_xml, '/xml/dados_etiqueta/dado_etiqueta/@dt_entrega_correios'), p_cd_usuario)
  ON DUPLICATE KEY UPDATE
    nr_codigo_postagem_vipp = IFNULL(VALUES(nr_codigo_postagem_vipp), nr_codigo_postagem_vipp),
    vlr_postagem_correios = IFNULL(VALUES(vlr_postagem_correios), vlr_postagem_correios),
    nr_prazo_correios = IFNULL(VALUES(nr_prazo_correios), nr_prazo_correios),
    status_postagem_correios = IFNULL(VALUES(status_postagem_correios), status_postagem_correios),
    dt_evento_correios = IFNULL(VALUES(dt_evento_correios), dt_evento_correios),
    ds_evento_correios = IFNULL(VALUES(ds_evento_correios), ds_evento_correios),
    dt_postagem_correios = IFNULL(VALUES(dt_postagem_correios), dt_postagem_correios),
    dt_entrega_correios = IFNULL(VALUES(dt_entrega_correios), dt_entrega_correios),
    dt_alteracao = NOW();
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsRastreamento: search by any of its codes, with who and when; a production order's checker; a print of an order
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_rastreamento_seleciona(IN p_cd_pedido_venda INT, IN p_cd_pedido_compra INT,
  IN p_cd_projeto_solicitacao INT, IN p_cd_rastreamento INT, IN p_cd_faturamento INT, IN p_cd_ordem_producao INT,
  IN p_cd_orcamento INT, IN p_cd_ordem_producao_procedimento INT, IN p_cd_fornecedor INT, IN p_cd_requisicao_compra INT,
  IN p_cd_conta_receber_parcela INT, IN p_cd_conta_pagar_parcela INT, IN p_cd_ordem_servico INT, IN p_cd_remessa INT,
  IN p_cd_dados_ecommerce_parametrizacao INT, IN p_cd_proposta INT, IN p_cd_cheque INT, IN p_cd_simulacao_importacao INT,
  IN p_cd_cliente INT)
BEGIN
  -- No trace records an invoice: a search by one finds none.
  SELECT r.*, r.dt_inclusao AS dt_rastreamento, r.cd_usuario_inclusao AS cd_usuario, p.ds_nome AS ds_usuario
  FROM tb_rastreamento r
  LEFT JOIN tb_usuario u ON u.cd_usuario = r.cd_usuario_inclusao
  LEFT JOIN tb_pessoa p ON p.cd_pessoa = u.cd_pessoa
  WHERE (p_cd_pedido_venda IS NULL OR r.cd_pedido_venda = p_cd_pedido_venda)
    AND (p_cd_pedido_compra IS NULL OR r.cd_pedido_compra = p_cd_pedido_compra)
    AND (p_cd_projeto_solicitacao IS NULL OR r.cd_projeto_solicitacao = p_cd_projeto_solicitacao)
    AND (p_cd_rastreamento IS NULL OR r.cd_rastreamento = p_cd_rastreamento)
    AND p_cd_faturamento IS NULL
    AND (p_cd_dados_ecommerce_parametrizacao IS NULL OR r.cd_dados_ecommerce_parametrizacao = p_cd_dados_ecommerce_parametrizacao)
    AND (p_cd_ordem_producao IS NULL OR r.cd_ordem_producao = p_cd_ordem_producao)
    AND (p_cd_orcamento IS NULL OR r.cd_orcamento = p_cd_orcamento)
    AND (p_cd_ordem_producao_procedimento IS NULL OR r.cd_ordem_producao_item_estrstura_procedimento = p_cd_ordem_producao_procedimento)
    AND (p_cd_fornecedor IS NULL OR r.cd_fornecedor = p_cd_fornecedor)
    AND (p_cd_requisicao_compra IS NULL OR r.cd_requisicao_compra = p_cd_requisicao_compra)
    AND (p_cd_conta_receber_parcela IS NULL OR r.cd_conta_receber_parcela = p_cd_conta_receber_parcela)
    AND (p_cd_conta_pagar_parcela IS NULL OR r.cd_conta_pagar_parcela = p_cd_conta_pagar_parcela)
    AND (p_cd_ordem_servico IS NULL OR r.cd_ordem_servico = p_cd_ordem_servico)
    AND (p_cd_remessa IS NULL OR r.cd_remessa = p_cd_remessa)
    AND (p_cd_proposta IS NULL OR r.cd_proposta = p_cd_proposta)
    AND (p_cd_cheque IS NULL OR r.cd_cheque = p_cd_cheque)
    AND (p_cd_simulacao_importacao IS NULL OR r.cd_simulacao_importacao = p_cd_simulacao_importacao)
    AND (p_cd_cliente IS NULL OR r.cd_cliente = p_cd_cliente)
  ORDER BY r.dt_inclusao DESC, r.cd_rastreamento DESC;
END$$

CREATE OR REPLACE PROCEDURE pr_rastreamento_inclui_conferente(IN p_cd_ordem_producao INT, IN p_ds_conferente VARCHAR(150),
  IN p_nr_quantidade INT)
BEGIN
  INSERT INTO tb_rastreamento (cd_ordem_producao, ds_rastreamento)
  VALUES (p_cd_ordem_producao, CONCAT('Conferente: ', IFNULL(p_ds_conferente, ''), ' - Quantidade: ', IFNULL(p_nr_quantidade, 0)));
END$$

CREATE OR REPLACE PROCEDURE pr_rastreamento_inclui_impressao(IN p_cd_rastreamento INT, IN p_cd_usuario INT,
  IN p_cd_ordem_producao INT, IN p_ds_rastreamento TEXT, IN p_fg_cancela_op TINYINT(1))
BEGIN
  INSERT INTO tb_rastreamento (cd_tipo_rastreamento, cd_ordem_producao, ds_rastreamento, cd_usuario_inclusao)
  VALUES (p_cd_rastreamento, p_cd_ordem_producao,
    IF(IFNULL(p_fg_cancela_op, 0) = 1, CONCAT(IFNULL(p_ds_rastreamento, ''), ' (ordem de produção cancelada)'), p_ds_rastreamento),
    p_cd_usuario);
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsShiplog: each line of the supplier's file replaces the schedule of that purchase order's part number
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_pedido_compra_backlog_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_pedido_compra_backlog/dado_pedido_compra_backlog)');
  DECLARE v_no VARCHAR(100);
  WHILE i <= n DO
    SET v_no = CONCAT('/xml/dados_pedido_compra_backlog/dado_pedido_compra_backlog[', i, ']');
    DELETE FROM tb_pedido_compra_backlog
    WHERE cd_pedido_compra = fn_xml_valor(p_xml, CONCAT(v_no, '/@cd_pedido_compra'))
      AND nr_codigo_produto = fn_xml_valor(p_xml, CONCAT(v_no, '/@nr_codigo_produto'))
      AND dt_inclusao < NOW();
    INSERT INTO tb_pedido_compra_backlog (cd_pedido_compra, nr_codigo_produto, dt_previsao_psd, dt_previsao_entrega,
      nr_quantidade, vlr_produto_dolar, ds_observacao, cd_usuario_inclusao)
    VALUES (fn_xml_valor(p_xml, CONCAT(v_no, '/@cd_pedido_compra')), fn_xml_valor(p_xml, CONCAT(v_no, '/@nr_codigo_produto')),
      fn_xml_valor(p_xml, CONCAT(v_no, '/@dt_previsao_psd')), fn_xml_valor(p_xml, CONCAT(v_no, '/@dt_previsao_entrega')),
      fn_xml_valor(p_xml, CONCAT(v_no, '/@nr_quantidade')), fn_xml_valor(p_xml, CONCAT(v_no, '/@vlr_produto_dolar')),
      fn_xml_valor(p_xml, CONCAT(v_no, '/@ds_observacao')), p_cd_usuario);
    SET i = i + 1;
  END WHILE;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsNeogrid: the five reports of a period (p_ind_relatorio 0 RELVEN sales per product, 1 RELPRO products,
-- 2 RELCLI customers who bought, 3 RELEST stock, 4 VENDAS order lines). Orders count by their date of inclusion.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_relatorio_neogrid(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_usuario INT,
  IN p_ind_relatorio INT)
BEGIN
  DECLARE v_fim DATETIME DEFAULT DATE_ADD(DATE(IFNULL(p_dt_final, NOW())), INTERVAL 1 DAY);
  DECLARE v_inicio DATETIME DEFAULT DATE(IFNULL(p_dt_inicial, '1900-01-01'));
  IF p_ind_relatorio = 0 THEN
    SELECT p.nr_codigo_produto, p.ds_produto, p.ds_codigo_barra, SUM(i.nr_quantidade) AS nr_quantidade,
      CAST(SUM(IFNULL(i.vlr_produto, i.nr_quantidade * i.vlr_unitario)) AS DECIMAL(18,2)) AS vlr_total
    FROM tb_pedido_venda pv JOIN tb_pedido_venda_produto i ON i.cd_pedido_venda = pv.cd_pedido_venda
    JOIN tb_produto p ON p.cd_produto = i.cd_produto
    WHERE pv.dt_inclusao >= v_inicio AND pv.dt_inclusao < v_fim
    GROUP BY p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_codigo_barra ORDER BY p.nr_codigo_produto;
  ELSEIF p_ind_relatorio = 1 THEN
    SELECT p.nr_codigo_produto, p.ds_produto, p.ds_codigo_barra, p.vlr_preco_venda
    FROM tb_produto p WHERE IFNULL(p.fg_ativo, 1) = 1 ORDER BY p.nr_codigo_produto;
  ELSEIF p_ind_relatorio = 2 THEN
    SELECT IFNULL(c.nr_cnpj, c.nr_cpf) AS nr_documento, c.ds_razao_social, e.ds_cidade, e.ds_uf, e.nr_cep
    FROM tb_cliente c
    LEFT JOIN tb_endereco e ON e.cd_endereco = (SELECT MIN(x.cd_endereco) FROM tb_endereco x WHERE x.ds_dono = 'cliente' AND x.cd_dono = c.cd_cliente)
    WHERE EXISTS (SELECT 1 FROM tb_pedido_venda pv WHERE pv.cd_cliente = c.cd_cliente AND pv.dt_inclusao >= v_inicio AND pv.dt_inclusao < v_fim)
    ORDER BY c.ds_razao_social;
  ELSEIF p_ind_relatorio = 3 THEN
    SELECT p.nr_codigo_produto, p.ds_produto, SUM(s.nr_quantidade_atual) AS nr_quantidade
    FROM tb_estoque s JOIN tb_produto p ON p.cd_produto = s.cd_produto
    GROUP BY p.cd_produto, p.nr_codigo_produto, p.ds_produto ORDER BY p.nr_codigo_produto;
  ELSE
    SELECT pv.cd_pedido_venda, DATE_FORMAT(pv.dt_inclusao, '%d/%m/%Y') AS dt_pedido, IFNULL(c.nr_cnpj, c.nr_cpf) AS nr_documento,
      p.nr_codigo_produto, i.nr_quantidade, i.vlr_unitario, CAST(IFNULL(i.vlr_produto, i.nr_quantidade * i.vlr_unitario) AS DECIMAL(18,2)) AS vlr_total
    FROM tb_pedido_venda pv JOIN tb_pedido_venda_produto i ON i.cd_pedido_venda = pv.cd_pedido_venda
    JOIN tb_produto p ON p.cd_produto = i.cd_produto LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
    WHERE pv.dt_inclusao >= v_inicio AND pv.dt_inclusao < v_fim ORDER BY pv.cd_pedido_venda, i.cd_pedido_venda_produto;
  END IF;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsJoomla: what the store gets (site products with category and price, their stock, invoiced orders' status) and
-- what comes from it (the shopper as a customer, the order)
-- ---------------------------------------------------------------------------------------------------------------
-- Table 0: the product categories, all of them, as the store's top-level categories (categoria, descricao, pai 0): the
-- store's category list is replaced by them. Table 1: the active products, or the one asked for, each in its category
-- (0, the store's root, for a product without one) at its sale price.
CREATE OR REPLACE PROCEDURE pr_ecommerce_seleciona_produto(IN p_cd_produto INT)
BEGIN
  SELECT c.cd_categoria_produto AS categoria, c.ds_categoria_produto AS descricao, 0 AS pai
  FROM tb_categoria_produto c ORDER BY c.cd_categoria_produto;
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_codigo_barra, CAST(NULL AS CHAR) AS ds_unidade_medida,
    p.cd_fornecedor, f.ds_nome_fantasia, IFNULL(p.cd_executivo_conta, 1) AS cd_executivo_conta,
    IFNULL(c.cd_categoria_produto, 0) AS categoria_produto, c.ds_categoria_produto AS descricao, IFNULL(p.vlr_preco_venda, 0) AS vlr_preco_venda
  FROM tb_produto p LEFT JOIN tb_categoria_produto c ON c.cd_categoria_produto = p.cd_categoria
  LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = p.cd_fornecedor
  WHERE IFNULL(p.fg_ativo, 1) = 1 AND (p_cd_produto IS NULL OR p.cd_produto = p_cd_produto)
  ORDER BY p.cd_produto;
END$$

-- The stock of the products the store has (those the ERP sent it, by code).
CREATE OR REPLACE PROCEDURE pr_ecommerce_atualiza_estoque()
BEGIN
  SELECT p.cd_produto, IFNULL(SUM(s.nr_quantidade_atual), 0) AS nr_quantidade_atual
  FROM tb_produto p LEFT JOIN tb_estoque s ON s.cd_produto = p.cd_produto
  WHERE IFNULL(p.fg_ativo, 1) = 1 GROUP BY p.cd_produto;
END$$

-- The shopper of a store order as a customer: found by e-mail among the customers' contacts, else created with an
-- address, a contact and a phone; the address is brought up to date. Its four codes.
CREATE OR REPLACE PROCEDURE pr_atualiza_cliente_erp(IN p_ds_razao_social VARCHAR(200), IN p_ds_nome_fantasia VARCHAR(200),
  IN p_nr_telefone VARCHAR(32), IN p_nr_telefone_2 VARCHAR(32), IN p_nr_fax VARCHAR(32), IN p_ds_endereco VARCHAR(200),
  IN p_ds_bairro VARCHAR(100), IN p_ds_cidade VARCHAR(100), IN p_ds_uf VARCHAR(32), IN p_ds_pais VARCHAR(32),
  IN p_nr_cep VARCHAR(32), IN p_ds_email VARCHAR(150), IN p_nr_numero VARCHAR(20), IN p_ds_complemento VARCHAR(100),
  IN p_cd_usuario INT)
BEGIN
  DECLARE v_cliente INT;
  DECLARE v_endereco INT;
  DECLARE v_pessoa INT;
  DECLARE v_telefone INT;
  DECLARE v_fone VARCHAR(32) DEFAULT REGEXP_REPLACE(IFNULL(p_nr_telefone, ''), '[^0-9]', '');
  SELECT e.cd_dono, e.cd_endereco, ps.cd_pessoa INTO v_cliente, v_endereco, v_pessoa
  FROM tb_pessoa ps JOIN tb_endereco e ON e.cd_endereco = ps.cd_endereco AND e.ds_dono = 'cliente'
  WHERE p_ds_email IS NOT NULL AND ps.ds_email = p_ds_email ORDER BY ps.cd_pessoa LIMIT 1;
  IF v_cliente IS NULL THEN
    INSERT INTO tb_cliente (ds_razao_social, ds_nome_fantasia) VALUES (p_ds_razao_social, p_ds_nome_fantasia);
    SET v_cliente = LAST_INSERT_ID();
    INSERT INTO tb_endereco (ds_dono, cd_dono, cd_usuario_inclusao) VALUES ('cliente', v_cliente, p_cd_usuario);
    SET v_endereco = LAST_INSERT_ID();
    INSERT INTO tb_pessoa (cd_endereco, ds_nome, ds_email) VALUES (v_endereco, p_ds_razao_social, p_ds_email);
    SET v_pessoa = LAST_INSERT_ID();
  END IF;
  UPDATE tb_endereco SET ds_endereco = p_ds_endereco, nr_numero = p_nr_numero, ds_complemento = p_ds_complemento,
    ds_bairro = p_ds_bairro, ds_cidade = p_ds_cidade, ds_uf = LEFT(p_ds_uf, 2), nr_cep = LEFT(p_nr_cep, 10)
  WHERE cd_endereco = v_endereco;
  SELECT MIN(cd_telefone) INTO v_telefone FROM tb_telefone WHERE cd_pessoa = v_pessoa;
  IF v_telefone IS NULL AND v_fone <> '' THEN
    INSERT INTO tb_telefone (cd_pessoa, nr_ddd, nr_telefone)
    VALUES (v_pessoa, IF(LENGTH(v_fone) >= 10, LEFT(v_fone, 2), NULL), IF(LENGTH(v_fone) >= 10, SUBSTRING(v_fone, 3), v_fone));
    SET v_telefone = LAST_INSERT_ID();
  END IF;
  SELECT v_cliente AS cd_cliente, v_endereco AS cd_endereco, v_pessoa AS cd_pessoa, v_telefone AS cd_telefone;
END$$

-- A store order (/xml/dados_pedido_venda/dado_pedido_venda with its dado_pedido_venda_produto items, the product by
-- its code, the store's SKU) as a sales order; its code.
CREATE OR REPLACE PROCEDURE pr_pedido_venda_site_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto)');
  DECLARE v_no VARCHAR(120);
  SET v_no = '/xml/dados_pedido_venda/dado_pedido_venda';
  INSERT INTO tb_pedido_venda (cd_usuario_inclusao, cd_cliente, cd_endereco_cliente, cd_endereco_entrega, cd_pessoa, cd_telefone,
    ind_dolar_faturamento, vlr_dolar_faturamento, ind_status_pedido_venda, vlr_comissao, vlr_total, cd_pedido_venda_site, fg_ecommerce)
  VALUES (p_cd_usuario, fn_xml_valor(p_xml, CONCAT(v_no, '/@cd_cliente')), fn_xml_valor(p_xml, CONCAT(v_no, '/@cd_endereco_cliente')),
    fn_xml_valor(p_xml, CONCAT(v_no, '/@cd_endereco_cliente')), fn_xml_valor(p_xml, CONCAT(v_no, '/@cd_pessoa')),
    fn_xml_valor(p_xml, CONCAT(v_no, '/@cd_telefone')), fn_xml_valor(p_xml, CONCAT(v_no, '/@ind_dolar_faturamento')),
    fn_xml_valor(p_xml, CONCAT(v_no, '/@vlr_dolar_faturamento')), fn_xml_valor(p_xml, CONCAT(v_no, '/@ind_status_pedido_venda')),
    fn_xml_valor(p_xml, CONCAT(v_no, '/@vlr_comissao')), fn_xml_valor(p_xml, CONCAT(v_no, '/@vlr_total')),
    fn_xml_valor(p_xml, CONCAT(v_no, '/@cd_pedido_venda_site')), 1);
  SET v_cd = LAST_INSERT_ID();
  WHILE i <= n DO
    INSERT INTO tb_pedido_venda_produto (cd_pedido_venda, cd_produto, nr_quantidade, vlr_unitario, vlr_produto)
    SELECT v_cd, p.cd_produto, fn_xml_valor(p_xml, CONCAT(v_no, '/dado_pedido_venda_produto[', i, ']/@nr_quantidade')),
      fn_xml_valor(p_xml, CONCAT(v_no, '/dado_pedido_venda_produto[', i, ']/@vlr_unitario')),
      fn_xml_valor(p_xml, CONCAT(v_no, '/dado_pedido_venda_produto[', i, ']/@vlr_produto'))
    FROM tb_produto p WHERE p.cd_produto = fn_xml_valor(p_xml, CONCAT(v_no, '/dado_pedido_venda_produto[', i, ']/@cd_produto'));
    IF ROW_COUNT() = 0 THEN
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Produto do pedido da loja não cadastrado.';
    END IF;
    SET i = i + 1;
  END WHILE;
  SELECT v_cd AS cd_pedido_venda;
END$$

-- The store orders (a site order number, no integration platform) the ERP has invoiced, and the store status they take: S (shipped).
CREATE OR REPLACE PROCEDURE pr_ecommerce_seleciona_pedido_faturado()
BEGIN
  SELECT pv.cd_pedido_venda, pv.cd_pedido_venda_site, 'S' AS ind_status_pedido_venda
  FROM tb_pedido_venda pv
  WHERE pv.cd_plataforma_integracao IS NULL AND pv.cd_pedido_venda_site IS NOT NULL AND pv.ind_status_pedido_venda = 3;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsPedidoVendaLojaIntegrada (platform 5): /xml/dados_pedido/dado_pedido with cliente, endereco_entrega and itens
-- ---------------------------------------------------------------------------------------------------------------
-- An order already imported (its number) gives cd_pedido_venda 0; an item whose SKU no product has refuses the order
-- before anything is written; the buyer is found by CNPJ/CPF or created with the delivery address, a contact and a
-- phone; each item's product by its code (the store's SKU). p_cd_empresa_admin: the company the order is for, when
-- another state's company takes it.
CREATE OR REPLACE PROCEDURE pr_importar_pedidos_loja_integrada_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_cd_empresa_admin INT,
  OUT v_cd INT)
BEGIN
  DECLARE v_cliente INT;
  DECLARE v_endereco INT;
  DECLARE v_pessoa INT;
  DECLARE v_telefone INT;
  DECLARE v_fone VARCHAR(32);
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_pedido/dado_pedido/itens/item)');
  DECLARE v_numero VARCHAR(200) DEFAULT fn_xml_valor(p_xml, '/xml/dados_pedido/dado_pedido/@numero');
  DECLARE v_cnpj VARCHAR(20) DEFAULT REGEXP_REPLACE(IFNULL(fn_xml_valor(p_xml, '/xml/dados_pedido/dado_pedido/cliente/@cnpj'), ''), '[^0-9]', '');
  DECLARE v_cpf VARCHAR(20) DEFAULT REGEXP_REPLACE(IFNULL(fn_xml_valor(p_xml, '/xml/dados_pedido/dado_pedido/cliente/@cpf'), ''), '[^0-9]', '');
  IF EXISTS (SELECT 1 FROM tb_pedido_venda WHERE cd_plataforma_integracao = 5 AND cd_pedido_venda_site = v_numero) THEN
    SET v_cd = 0;
  ELSE
    WHILE i <= n DO
      IF NOT EXISTS (SELECT 1 FROM tb_produto p WHERE p.nr_codigo_produto = fn_xml_valor(p_xml, CONCAT('/xml/dados_pedido/dado_pedido/itens/item[', i, ']/@sku'))) THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'SKU do pedido da Loja Integrada sem produto cadastrado.';
      END IF;
      SET i = i + 1;
    END WHILE;
    SET i = 1;
    SELECT MIN(cd_cliente) INTO v_cliente FROM tb_cliente
    WHERE (v_cnpj <> '' AND REGEXP_REPLACE(nr_cnpj, '[^0-9]', '') = v_cnpj) OR (v_cnpj = '' AND v_cpf <> '' AND REGEXP_REPLACE(nr_cpf, '[^0-9]', '') = v_cpf);
    IF v_cliente IS NULL THEN
      INSERT INTO tb_cliente (ds_razao_social, ds_nome_fantasia, nr_cnpj, nr_cpf)
      VALUES (IFNULL(fn_xml_valor(p_xml, '/xml/dados_pedido/dado_pedido/cliente/@razao_social'), fn_xml_valor(p_xml, '/xml/dados_pedido/dado_pedido/cliente/@nome')),
        fn_xml_valor(p_xml, '/xml/dados_pedido/dado_pedido/cliente/@nome'), NULLIF(v_cnpj, ''), NULLIF(v_cpf, ''));
      SET v_cliente = LAST_INSERT_ID();
    END IF;
    INSERT INTO tb_endereco (ds_dono, cd_dono, ds_endereco, nr_numero, ds_complemento, ds_bairro, nr_cep, ds_cidade, ds_uf, cd_usuario_inclusao)
    VALUES ('cliente', v_cliente, fn_xml_valor(p_xml, '/xml/dados_pedido/dado_pedido/endereco_entrega/@endereco'),
      fn_xml_valor(p_xml, '/xml/dados_pedido/dado_pedido/endereco_entrega/@numero'),
      fn_xml_valor(p_xml, '/xml/dados_pedido/dado_pedido/endereco_entrega/@complemento'),
      fn_xml_valor(p_xml, '/xml/dados_pedido/dado_pedido/endereco_entrega/@bairro'),
      fn_xml_valor(p_xml, '/xml/dados_pedido/dado_pedido/endereco_entrega/@cep'),
      fn_xml_valor(p_xml, '/xml/dados_pedido/dado_pedido/endereco_entrega/@cidade'),
      LEFT(fn_xml_valor(p_xml, '/xml/dados_pedido/dado_pedido/endereco_entrega/@estado'), 2), p_cd_usuario);
    SET v_endereco = LAST_INSERT_ID();
    INSERT INTO tb_pessoa (cd_endereco, ds_nome, ds_email, ds_cpf)
    VALUES (v_endereco, fn_xml_valor(p_xml, '/xml/dados_pedido/dado_pedido/cliente/@nome'),
      fn_xml_valor(p_xml, '/xml/dados_pedido/dado_pedido/cliente/@email'), NULLIF(v_cpf, ''));
    SET v_pessoa = LAST_INSERT_ID();
    SET v_fone = REGEXP_REPLACE(IFNULL(IFNULL(fn_xml_valor(p_xml, '/xml/dados_pedido/dado_pedido/cliente/@telefone_principal'),
      fn_xml_valor(p_xml, '/xml/dados_pedido/dado_pedido/cliente/@telefone_celular')), ''), '[^0-9]', '');
    IF v_fone <> '' THEN
      INSERT INTO tb_telefone (cd_pessoa, nr_ddd, nr_telefone)
      VALUES (v_pessoa, IF(LENGTH(v_fone) >= 10, LEFT(v_fone, 2), NULL), IF(LENGTH(v_fone) >= 10, SUBSTRING(v_fone, 3), v_fone));
      SET v_telefone = LAST_INSERT_ID();
    END IF;
    INSERT INTO tb_pedido_venda (cd_usuario_inclusao, cd_cliente, cd_endereco_cliente, cd_endereco_entrega, cd_pessoa, cd_telefone,
      ind_status_pedido_venda, vlr_total, vlr_frete, ds_obs_comerciais, cd_pedido_venda_site, cd_plataforma_integracao, fg_ecommerce, cd_empresa_admin)
    VALUES (p_cd_usuario, v_cliente, v_endereco, v_endereco, v_pessoa, v_telefone, 1,
      fn_xml_valor(p_xml, '/xml/dados_pedido/dado_pedido/@valor_total'), fn_xml_valor(p_xml, '/xml/dados_pedido/dado_pedido/@valor_envio'),
      fn_xml_valor(p_xml, '/xml/dados_pedido/dado_pedido/@observacao'), v_numero, 5, 1, p_cd_empresa_admin);
    SET v_cd = LAST_INSERT_ID();
    WHILE i <= n DO
      INSERT INTO tb_pedido_venda_produto (cd_pedido_venda, cd_produto, nr_quantidade, vlr_unitario, vlr_produto)
      SELECT v_cd, p.cd_produto, fn_xml_valor(p_xml, CONCAT('/xml/dados_pedido/dado_pedido/itens/item[', i, ']/@quantidade')),
        fn_xml_valor(p_xml, CONCAT('/xml/dados_pedido/dado_pedido/itens/item[', i, ']/@preco_venda')),
        fn_xml_valor(p_xml, CONCAT('/xml/dados_pedido/dado_pedido/itens/item[', i, ']/@preco_subtotal'))
      FROM tb_produto p WHERE p.nr_codigo_produto = fn_xml_valor(p_xml, CONCAT('/xml/dados_pedido/dado_pedido/itens/item[', i, ']/@sku'))
      ORDER BY p.cd_produto LIMIT 1;
      SET i = i + 1;
    END WHILE;
  END IF;
END$$

-- clsPedidoVendaLojaIntegrada.Inserir: the order's code in a table; Inserir(usuario, empresa): as a scalar, the order
-- taken for another state's company.
CREATE OR REPLACE PROCEDURE pr_importar_pedidos_loja_integrada(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  CALL pr_importar_pedidos_loja_integrada_grava(p_xml, p_cd_usuario, NULL, v_cd);
  SELECT v_cd AS cd_pedido_venda;
END$$

CREATE OR REPLACE PROCEDURE pr_importar_pedidos_loja_integrada_outra_uf(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_cd_empresa_admin INT)
BEGIN
  DECLARE v_cd INT;
  CALL pr_importar_pedidos_loja_integrada_grava(p_xml, p_cd_usuario, p_cd_empresa_admin, v_cd);
  SELECT v_cd AS cd_pedido_venda;
END$$

-- The imported Loja Integrada orders with what the store is told: code, store number, the store's status (5 being
-- picked: the order is available for shipping; 7 shipped: it is invoiced; none otherwise) and its Correios object (the
-- pickup's tracking code).
CREATE OR REPLACE PROCEDURE pr_exportacao_pedido_venda_loja_integrada(IN p_cd_usuario INT)
BEGIN
  SELECT pv.cd_pedido_venda, pv.cd_pedido_venda_site,
    CASE pv.ind_status_pedido_venda WHEN 2 THEN 5 WHEN 3 THEN 7 END AS ind_status_pedido_venda, co.ds_coleta AS nr_objeto
  FROM tb_pedido_venda pv LEFT JOIN tb_coleta co ON co.cd_pedido_venda = pv.cd_pedido_venda
  WHERE pv.cd_plataforma_integracao = 5 AND pv.cd_pedido_venda_site IS NOT NULL
  ORDER BY pv.cd_pedido_venda;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsProdutoLojaIntegrada: /xml/dados_produto/dado_produto
-- ---------------------------------------------------------------------------------------------------------------
-- A store product as an ERP product: the one of its id_externo (the ERP code), else the one of its SKU, else a new
-- one; name, price, weight, active flag and category (found or created by name) brought from the store; the store's
-- id kept with it. Its code.
CREATE OR REPLACE PROCEDURE pr_importar_produtos_loja_integrada(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  DECLARE v_categoria INT;
  DECLARE v_sku VARCHAR(50) DEFAULT fn_xml_valor(p_xml, '/xml/dados_produto/dado_produto/@sku');
  DECLARE v_nome_categoria VARCHAR(100) DEFAULT fn_xml_valor(p_xml, '/xml/dados_produto/dado_produto/@categoria');
  SELECT MIN(cd_produto) INTO v_cd FROM tb_produto WHERE cd_produto = fn_xml_valor(p_xml, '/xml/dados_produto/dado_produto/@id_externo');
  IF v_cd IS NULL THEN
    SELECT MIN(cd_produto) INTO v_cd FROM tb_produto WHERE v_sku IS NOT NULL AND nr_codigo_produto = v_sku;
  END IF;
  IF v_cd IS NULL THEN
    INSERT INTO tb_produto (nr_codigo_produto, cd_usuario_inclusao) VALUES (v_sku, p_cd_usuario);
    SET v_cd = LAST_INSERT_ID();
  END IF;
  IF v_nome_categoria IS NOT NULL THEN
    SELECT MIN(cd_categoria_produto) INTO v_categoria FROM tb_categoria_produto WHERE ds_categoria_produto = v_nome_categoria;
    IF v_categoria IS NULL THEN
      INSERT INTO tb_categoria_produto (ds_categoria_produto, cd_usuario_inclusao) VALUES (v_nome_categoria, p_cd_usuario);
      SET v_categoria = LAST_INSERT_ID();
    END IF;
  END IF;
  UPDATE tb_produto SET ds_produto = IFNULL(fn_xml_valor(p_xml, '/xml/dados_produto/dado_produto/@nome'), ds_produto),
    vlr_preco_venda = IFNULL(fn_xml_valor(p_xml, '/xml/dados_produto/dado_produto/@cheio'), vlr_preco_venda),
    nr_peso_bruto = IFNULL(fn_xml_valor(p_xml, '/xml/dados_produto/dado_produto/@peso'), nr_peso_bruto),
    fg_ativo = IFNULL(fn_xml_valor(p_xml, '/xml/dados_produto/dado_produto/@ativo'), fg_ativo),
    cd_categoria = IFNULL(v_categoria, cd_categoria)
  WHERE cd_produto = v_cd;
  IF fn_xml_valor(p_xml, '/xml/dados_produto/dado_produto/@id') IS NOT NULL THEN
    INSERT INTO tb_produto_loja_integrada (cd_produto, id_loja_integrada, cd_usuario_alteracao, dt_alteracao)
    VALUES (v_cd, fn_xml_valor(p_xml, '/xml/dados_produto/dado_produto/@id'), p_cd_usuario, NOW())
    ON DUPLICATE KEY UPDATE id_loja_integrada = VALUES(id_loja_integrada), cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW();
  END IF;
  SELECT v_cd AS cd_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_exportacao_produtos_loja_integrada(IN p_cd_usuario INT)
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.nr_peso_bruto
  FROM tb_produto p WHERE IFNULL(p.fg_ativo, 1) = 1 AND p.nr_codigo_produto IS NOT NULL ORDER BY p.cd_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_exportacao_preco_loja_integrada()
BEGIN
  SELECT IFNULL(p.vlr_preco_venda, 0) AS vlr_preco_venda, li.id_loja_integrada
  FROM tb_produto_loja_integrada li JOIN tb_produto p ON p.cd_produto = li.cd_produto ORDER BY li.cd_produto;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsRelatorios.RelatorioEstoqueLiquido (the stock the stores are sent: NuvemShop, Mercado Livre, Shopee, Jet, VTEX,
-- Tray): per product, the stock on hand (of the inventory asked for, or all), what open sales orders (not invoiced)
-- still owe, the net stock, and what of the entries passed quality. The callers all ask for situation 2 (available).
-- Tray reads by position: the code (1), the name (2) and the net stock (8).
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_relatorio_estoque_liquido(IN p_cd_produto INT, IN p_ind_situacao INT,
  IN p_cd_inventario INT)
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.cd_unidade_medida, p.nr_estoque_minimo, e.nr_quantidade_estoque,
    r.nr_quantidade_pedido, q.nr_quantidade_liberada_qualidade, e.nr_quantidade_estoque - r.nr_quantidade_pedido AS estoque_liquida
  FROM tb_produto p
  JOIN (SELECT CAST(IFNULL(SUM(s.nr_quantidade_atual), 0) AS DECIMAL(18,4)) AS nr_quantidade_estoque FROM tb_estoque s
        WHERE s.cd_produto = p_cd_produto AND (p_cd_inventario IS NULL OR s.cd_inventario = p_cd_inventario)) e
  JOIN (SELECT CAST(IFNULL(SUM(GREATEST(IFNULL(i.nr_quantidade, 0) - IFNULL(i.nr_quantidade_atendida, 0), 0)), 0) AS DECIMAL(18,4)) AS nr_quantidade_pedido
        FROM tb_pedido_venda_produto i JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = i.cd_pedido_venda
        WHERE i.cd_produto = p_cd_produto AND IFNULL(pv.ind_status_pedido_venda, 0) <> 3) r
  JOIN (SELECT CAST(IFNULL(SUM(m.nr_quantidade), 0) AS DECIMAL(18,4)) AS nr_quantidade_liberada_qualidade FROM tb_estoque_movimentacao m
        WHERE m.cd_produto = p_cd_produto AND m.ind_movimentacao = 0
          AND EXISTS (SELECT 1 FROM tb_estoque_movimentacao_qualidade mq WHERE mq.cd_estoque_movimentacao = m.cd_estoque_movimentacao)) q
  WHERE p.cd_produto = p_cd_produto;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- MercadoLivreAPI.VariationRoot: the variations of a product's integrations, each named (ds_atributo) by the store
-- attribute it varies (clsAtributoEcommerce's tb_atributo_ecommerce)
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_variacao_atributo_ecommerce_seleciona(IN p_cd_produto INT, IN p_cd_produto_dado_integracao_ecommerce INT)
BEGIN
  SELECT v.*, a.ds_atributo, p.nr_codigo_produto, p.ds_produto, pdi.cd_codigo_produto_plataforma
  FROM tb_variacao_atributo_ecommerce v JOIN tb_produto p ON p.cd_produto = v.cd_produto
  LEFT JOIN tb_atributo_ecommerce a ON a.cd_atributo_ecommerce = v.cd_atributo_ecommerce
  LEFT JOIN tb_produto_dado_integracao_ecommerce pdi ON pdi.cd_produto_dado_integracao_ecommerce = v.cd_produto_dado_integracao_ecommerce
  WHERE (p_cd_produto IS NULL OR v.cd_produto = p_cd_produto)
    AND (p_cd_produto_dado_integracao_ecommerce IS NULL OR v.cd_produto_dado_integracao_ecommerce = p_cd_produto_dado_integracao_ecommerce)
  ORDER BY v.cd_produto_dado_integracao_ecommerce, v.cd_produto, v.cd_variacao_atributo_ecommerce;
END$$

-- Those of listings the marketplace has (the integration's cd_codigo_produto_plataforma).
CREATE OR REPLACE PROCEDURE pr_variacao_atributo_ecommerce_seleciona_publicada(IN p_cd_produto INT, IN p_cd_produto_dado_integracao_ecommerce INT)
BEGIN
  SELECT v.*, a.ds_atributo, p.nr_codigo_produto, p.ds_produto, pdi.cd_codigo_produto_plataforma
  FROM tb_variacao_atributo_ecommerce v JOIN tb_produto p ON p.cd_produto = v.cd_produto
  LEFT JOIN tb_atributo_ecommerce a ON a.cd_atributo_ecommerce = v.cd_atributo_ecommerce
  JOIN tb_produto_dado_integracao_ecommerce pdi ON pdi.cd_produto_dado_integracao_ecommerce = v.cd_produto_dado_integracao_ecommerce
  WHERE pdi.cd_codigo_produto_plataforma IS NOT NULL AND (p_cd_produto IS NULL OR v.cd_produto = p_cd_produto)
    AND (p_cd_produto_dado_integracao_ecommerce IS NULL OR v.cd_produto_dado_integracao_ecommerce = p_cd_produto_dado_integracao_ecommerce)
  ORDER BY v.cd_produto_dado_integracao_ecommerce, v.cd_produto, v.cd_variacao_atributo_ecommerce;
END$$

-- The record of p_cd_variacao_atributo_ecommerce, else the one of the integration, variant product and value, else a
-- new one; values not given keep what it had.
CREATE OR REPLACE PROCEDURE pr_variacao_atributo_ecommerce_grava(IN p_cd_variacao_atributo_ecommerce INT,
  IN p_cd_produto_dado_integracao_ecommerce INT, IN p_cd_produto INT, IN p_cd_atributo_ecommerce INT, IN p_ds_valor VARCHAR(200),
  IN p_nr_quantidade DECIMAL(18,4), IN p_vlr_preco DECIMAL(18,4), IN p_id_variacao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT p_cd_variacao_atributo_ecommerce;
  IF v_cd IS NULL THEN
    SELECT MIN(cd_variacao_atributo_ecommerce) INTO v_cd FROM tb_variacao_atributo_ecommerce
    WHERE cd_produto_dado_integracao_ecommerce = p_cd_produto_dado_integracao_ecommerce AND cd_produto = p_cd_produto
      AND IFNULL(ds_valor, '') = IFNULL(p_ds_valor, '');
  END IF;
  IF v_cd IS NULL THEN
    INSERT INTO tb_variacao_atributo_ecommerce (cd_produto_dado_integracao_ecommerce, cd_produto) VALUES (p_cd_produto_dado_integracao_ecommerce, p_cd_produto);
    SET v_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_variacao_atributo_ecommerce SET cd_atributo_ecommerce = IFNULL(p_cd_atributo_ecommerce, cd_atributo_ecommerce),
    ds_valor = IFNULL(NULLIF(p_ds_valor, ''), ds_valor), nr_quantidade = IFNULL(p_nr_quantidade, nr_quantidade),
    vlr_preco = IFNULL(p_vlr_preco, vlr_preco), id_variacao = IFNULL(NULLIF(p_id_variacao, ''), id_variacao),
    cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
  WHERE cd_variacao_atributo_ecommerce = v_cd;
END$$

-- A listing's variation as the marketplace answered it: its id and stock go to the records of the variant product
-- whose code it carries, else to those whose value is one of its attribute values (p_ds_valores, joined by |).
CREATE OR REPLACE PROCEDURE pr_variacao_atributo_ecommerce_atualiza_id(IN p_cd_produto_dado_integracao_ecommerce INT,
  IN p_nr_codigo_produto VARCHAR(50), IN p_ds_valores TEXT, IN p_id_variacao VARCHAR(100), IN p_nr_quantidade DECIMAL(18,4), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_variacao_atributo_ecommerce v JOIN tb_produto p ON p.cd_produto = v.cd_produto
  SET v.id_variacao = p_id_variacao, v.nr_quantidade = IFNULL(p_nr_quantidade, v.nr_quantidade), v.cd_usuario_alteracao = p_cd_usuario, v.dt_alteracao = NOW()
  WHERE v.cd_produto_dado_integracao_ecommerce = p_cd_produto_dado_integracao_ecommerce
    AND IF(IFNULL(p_nr_codigo_produto, '') <> '', p.nr_codigo_produto = p_nr_codigo_produto,
           FIND_IN_SET(REPLACE(IFNULL(v.ds_valor, ''), ',', ' '), REPLACE(REPLACE(IFNULL(p_ds_valores, ''), ',', ' '), '|', ',')) > 0);
END$$

-- clsProdutoEcommerce.Seleciona and Carregar (by link): the products linked to integrations with their platform and
-- publication, by product code, name, category, link, publication code, kit products only, platform; nr_produto is the
-- product code when it is a number (Carregar's int numeroProduto), else NULL.
-- (pr_segmento_terceirista_produto_dado_integracao_ecommerce_seleciona, over 64 characters: see SqlHelper)
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_produto_dado_integracao_ecommer_a695d865(IN p_nr_codigo_produto VARCHAR(50),
  IN p_ds_produto VARCHAR(200), IN p_cd_categoria_produto INT, IN p_cd_produto_dado_integracao_ecommerce INT,
  IN p_cd_codigo_produto_plataforma VARCHAR(100), IN p_fg_kit TINYINT(1), IN p_cd_plataforma_ecommerce INT)
BEGIN
  SELECT pdi.cd_produto_dado_integracao_ecommerce, pdi.cd_produto, p.nr_codigo_produto, p.ds_produto, pdi.cd_dados_integracao_ecommerce,
    d.cd_plataforma_ecommerce, pdi.fg_habilitado, pdi.cd_status_publicacao, pdi.cd_codigo_produto_plataforma,
    IF(p.nr_codigo_produto REGEXP '^[0-9]{1,9}$', p.nr_codigo_produto, NULL) AS nr_produto
  FROM tb_produto_dado_integracao_ecommerce pdi JOIN tb_produto p ON p.cd_produto = pdi.cd_produto
  JOIN tb_dados_integracao_ecommerce d ON d.cd_dados_integracao_ecommerce = pdi.cd_dados_integracao_ecommerce
  WHERE (p_nr_codigo_produto IS NULL OR p.nr_codigo_produto = p_nr_codigo_produto)
    AND (p_ds_produto IS NULL OR p.ds_produto LIKE CONCAT('%', p_ds_produto, '%'))
    AND (p_cd_categoria_produto IS NULL OR p.cd_categoria = p_cd_categoria_produto)
    AND (p_cd_produto_dado_integracao_ecommerce IS NULL OR pdi.cd_produto_dado_integracao_ecommerce = p_cd_produto_dado_integracao_ecommerce)
    AND (p_cd_codigo_produto_plataforma IS NULL OR pdi.cd_codigo_produto_plataforma = p_cd_codigo_produto_plataforma)
    AND (IFNULL(p_fg_kit, 0) = 0 OR EXISTS (SELECT 1 FROM tb_produto_kit k WHERE k.cd_produto = p.cd_produto))
    AND (p_cd_plataforma_ecommerce IS NULL OR d.cd_plataforma_ecommerce = p_cd_plataforma_ecommerce)
  ORDER BY pdi.cd_produto_dado_integracao_ecommerce;
END$$

DELIMITER ;
