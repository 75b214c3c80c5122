-- Billing and NF-e procedures (issue 18). The billing classes send one XML built by GerarXml
-- (/xml/dados_faturamento/dado_faturamento with its dado_faturamento_linha, dado_faturamento_parcela and
-- dado_faturamento_pedido_venda children); the NF-e queue classes send SqlParameter lists and positional values.
DELIMITER $$

-- Lines and instalments of one billing, from the XML of clsFaturamento.GerarXml or GravaXML.
CREATE OR REPLACE PROCEDURE pr_faturamento_grava_itens(IN p_xml LONGTEXT, IN p_cd INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha)');
  WHILE i <= n DO
    INSERT INTO tb_faturamento_linha (cd_faturamento, cd_produto, cd_materia_prima, nr_codigo_item, ds_descricao_item, ds_clasificao_fiscal, ds_situacao_tributaria, ds_unidade, ds_codigo_barras, nr_codigo_cfop, nr_origem_mercadoria, ind_tipo, nr_quantidade, vlr_unitario, vlr_total, vlr_base_calculo_icms, nr_perc_icms, vlr_icms, ds_situacao_tributaria_IPI, vlr_base_calculo_ipi, nr_perc_ipi, vlr_ipi, ds_situacao_tributaria_PIS, vlr_base_calculo_PIS, nr_aliquota_PIS, vlr_PIS, ds_situacao_tributaria_COFINS, vlr_base_calculo_COFINS, nr_aliquota_COFINS, vlr_COFINS, ds_informacao_adicional_produto)
    VALUES (p_cd,
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@cd_produto')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@cd_materia_prima')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@nr_codigo_item')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@ds_descricao_item')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@ds_clasificao_fiscal')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@ds_situacao_tributaria')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@ds_unidade')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@ds_codigo_barras')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@nr_codigo_cfop')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@nr_origem_mercadoria')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@ind_tipo')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@nr_quantidade')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@vlr_unitario')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@vlr_total')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@vlr_base_calculo_icms')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@nr_perc_icms')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@vlr_icms')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@ds_situacao_tributaria_IPI')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@vlr_base_calculo_ipi')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@nr_perc_ipi')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@vlr_ipi')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@ds_situacao_tributaria_PIS')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@vlr_base_calculo_PIS')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@nr_aliquota_PIS')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@vlr_PIS')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@ds_situacao_tributaria_COFINS')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@vlr_base_calculo_COFINS')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@nr_aliquota_COFINS')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@vlr_COFINS')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@ds_informacao_adicional_produto')), ''));
    SET i = i + 1;
  END WHILE;
  SET i = 1;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_faturamento/dado_faturamento/dado_faturamento_parcela)');
  WHILE i <= n DO
    INSERT INTO tb_faturamento_parcela (cd_faturamento, vlr_parcela, dt_parcela, nr_nota_fiscal)
    VALUES (p_cd,
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_parcela[', i, ']/@vlr_parcela')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_parcela[', i, ']/@dt_parcela')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_parcela[', i, ']/@nr_nota_fiscal')), ''));
    SET i = i + 1;
  END WHILE;
END$$

-- clsFaturamento.Faturar: the billing of the orders named in the XML. Lines the XML doesn't carry come from the
-- orders' items; the totals from the lines; the next invoice number of the series (or the RPS number for a
-- service billing). The orders become billed (status 3). Returns the invoice number, the billing and the RPS.
CREATE OR REPLACE PROCEDURE pr_faturamento_gera_automatico(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  DECLARE v_serie INT;
  INSERT INTO tb_faturamento (cd_usuario_inclusao, dt_emissao, dt_saida_entrada) VALUES (p_cd_usuario, NOW(), NOW());
  SET v_cd = LAST_INSERT_ID();
  UPDATE tb_faturamento f SET
    f.cd_condicao_faturamento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@cd_condicao_faturamento'), ''),
    f.cd_operacao_fiscal = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@cd_operacao_fiscal'), ''),
    f.cd_cliente = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@cd_cliente'), ''),
    f.cd_executivo_conta = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@cd_executivo_conta'), ''),
    f.cd_fornecedor = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@cd_fornecedor'), ''),
    f.ds_cliente_fone = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@ds_cliente_fone'), ''),
    f.vlr_dolar_faturamento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_dolar_faturamento'), ''),
    f.cd_endereco = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@cd_endereco'), ''),
    f.vlr_base_icms = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_base_icms'), ''),
    f.vlr_icms = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_icms'), ''),
    f.vlr_base_icms_substituicao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_base_icms_substituicao'), ''),
    f.vlr_icms_substituicao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_icms_substituicao'), ''),
    f.vlr_total_prod = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_total_prod'), ''),
    f.vlr_frete = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_frete'), ''),
    f.vlr_seguro = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_seguro'), ''),
    f.vlr_despesas = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_despesas'), ''),
    f.vlr_total_desconto = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_total_desconto'), ''),
    f.vlr_ipi = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_ipi'), ''),
    f.vlr_total_nf = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_total_nf'), ''),
    f.cd_inventario = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@cd_inventario'), ''),
    f.cd_transportadora = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@cd_transportadora'), ''),
    f.cd_montagem_carga = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@cd_montagem_carga'), ''),
    f.ind_frete = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@ind_frete'), ''),
    f.ds_placa = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@ds_placa'), ''),
    f.ds_uf_placa = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@ds_uf_placa'), ''),
    f.ds_especie = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@ds_especie'), ''),
    f.ds_marca = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@ds_marca'), ''),
    f.ds_numero = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@ds_numero'), ''),
    f.ds_observacao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@ds_observacao'), ''),
    f.ds_observacao_operao_fiscal = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@ds_observacao_operao_fiscal'), ''),
    f.nr_referencia = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@nr_referencia'), ''),
    f.nr_aliquota_iss = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@nr_aliquota_iss'), ''),
    f.vlr_II = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_II'), ''),
    f.vlr_PIS = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_PIS'), ''),
    f.vlr_COFINS = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_COFINS'), ''),
    f.nr_codigo_requisicao_compra = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@nr_codigo_requisicao_compra'), ''),
    f.nr_rps = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@nr_rps'), ''),
    f.ind_tipo_faturamento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@ind_tipo_faturamento'), ''),
    f.nr_quantidade = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_qtde'), ''),
    f.nr_peso_liquido = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@dec_peso_liquido'), ''),
    f.nr_peso_bruto = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@dec_peso_bruto'), ''),
    f.ds_cliente = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@ds_cliente'), ''),
    f.fg_complementar = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@fg_complementar'), ''), 0),
    f.fg_presente = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@fg_presente'), ''), 0),
    f.fg_espelho = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@fg_espelho'), ''), 0),
    f.fg_nfc = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@fg_mudou_de_nfe_para_nfce'), ''), 0)
  WHERE f.cd_faturamento = v_cd;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_faturamento/dado_faturamento/dado_faturamento_pedido_venda)');
  WHILE i <= n DO
    INSERT IGNORE INTO tb_faturamento_pedido_venda (cd_faturamento, cd_pedido_venda)
    VALUES (v_cd, fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_pedido_venda[', i, ']/@cd_pedido_venda')));
    SET i = i + 1;
  END WHILE;
  CALL pr_faturamento_grava_itens(p_xml, v_cd);
  IF NOT EXISTS (SELECT 1 FROM tb_faturamento_linha WHERE cd_faturamento = v_cd) THEN
    INSERT INTO tb_faturamento_linha (cd_faturamento, cd_produto, nr_codigo_item, ds_descricao_item, ds_clasificao_fiscal,
      ds_situacao_tributaria, ds_unidade, ds_codigo_barras, nr_origem_mercadoria, ind_tipo, nr_quantidade, vlr_unitario, vlr_total,
      nr_perc_icms, vlr_base_calculo_icms, vlr_icms, nr_perc_ipi, vlr_base_calculo_ipi, vlr_ipi)
    SELECT v_cd, pvp.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_classificacao_fiscal,
      CASE WHEN IFNULL(pvp.nr_icms, 0) > 0 THEN '000' ELSE '040' END, 'UN', p.ds_codigo_barra, IFNULL(p.cd_origem_mercadoria, 0),
      pvp.ind_tipo, pvp.nr_quantidade, pvp.vlr_unitario, ROUND(pvp.nr_quantidade * pvp.vlr_unitario, 2),
      IFNULL(pvp.nr_icms, 0), CASE WHEN IFNULL(pvp.nr_icms, 0) > 0 THEN ROUND(pvp.nr_quantidade * pvp.vlr_unitario, 2) ELSE 0 END,
      ROUND(pvp.nr_quantidade * pvp.vlr_unitario * IFNULL(pvp.nr_icms, 0) / 100, 2),
      IFNULL(pvp.nr_ipi, 0), CASE WHEN IFNULL(pvp.nr_ipi, 0) > 0 THEN ROUND(pvp.nr_quantidade * pvp.vlr_unitario, 2) ELSE 0 END,
      ROUND(pvp.nr_quantidade * pvp.vlr_unitario * IFNULL(pvp.nr_ipi, 0) / 100, 2)
    FROM tb_faturamento_pedido_venda fpv
    JOIN tb_pedido_venda_produto pvp ON pvp.cd_pedido_venda = fpv.cd_pedido_venda
    LEFT JOIN tb_produto p ON p.cd_produto = pvp.cd_produto
    WHERE fpv.cd_faturamento = v_cd
    ORDER BY pvp.cd_pedido_venda_produto;
  END IF;
  UPDATE tb_faturamento_linha l
    LEFT JOIN tb_faturamento f ON f.cd_faturamento = l.cd_faturamento
    LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente
    LEFT JOIN tb_endereco e ON e.ds_dono = 'cliente' AND e.cd_dono = f.cd_cliente
    LEFT JOIN tb_configuracao cfg ON cfg.cd_configuracao = 1
  SET l.nr_codigo_cfop = IFNULL(l.nr_codigo_cfop, CASE WHEN e.ds_uf IS NULL OR e.ds_uf = cfg.ds_UF THEN 5102 ELSE 6102 END)
  WHERE l.cd_faturamento = v_cd;
  SELECT nr_serie_nota_fiscal INTO v_serie FROM tb_configuracao WHERE cd_configuracao = 1;
  UPDATE tb_faturamento f
    JOIN (SELECT SUM(vlr_total) AS prod, SUM(IFNULL(vlr_base_calculo_icms, 0)) AS bc, SUM(IFNULL(vlr_icms, 0)) AS icms,
            SUM(IFNULL(vlr_ipi, 0)) AS ipi, SUM(IFNULL(vlr_PIS, 0)) AS pis, SUM(IFNULL(vlr_COFINS, 0)) AS cofins
          FROM tb_faturamento_linha WHERE cd_faturamento = v_cd) t
  SET f.vlr_total_prod = IFNULL(f.vlr_total_prod, t.prod), f.vlr_base_icms = IFNULL(f.vlr_base_icms, t.bc),
      f.vlr_icms = IFNULL(f.vlr_icms, t.icms), f.vlr_ipi = IFNULL(f.vlr_ipi, t.ipi), f.vlr_PIS = IFNULL(f.vlr_PIS, t.pis),
      f.vlr_COFINS = IFNULL(f.vlr_COFINS, t.cofins),
      f.vlr_total_nf = IFNULL(f.vlr_total_nf, IFNULL(t.prod, 0) + IFNULL(t.ipi, 0) + IFNULL(f.vlr_frete, 0) + IFNULL(f.vlr_seguro, 0)
        + IFNULL(f.vlr_despesas, 0) + IFNULL(f.vlr_icms_substituicao, 0) - IFNULL(f.vlr_total_desconto, 0)),
      f.nr_serie = IFNULL(v_serie, 1),
      f.ds_natureza_operacao = IFNULL(f.ds_natureza_operacao, 'Venda de mercadoria'),
      f.cd_cliente = IFNULL(f.cd_cliente, (SELECT MIN(pv.cd_cliente) FROM tb_faturamento_pedido_venda x JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = x.cd_pedido_venda WHERE x.cd_faturamento = v_cd)),
      f.cd_condicao_faturamento = IFNULL(f.cd_condicao_faturamento, (SELECT MIN(pv.cd_condicao_faturamento) FROM tb_faturamento_pedido_venda x JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = x.cd_pedido_venda WHERE x.cd_faturamento = v_cd))
  WHERE f.cd_faturamento = v_cd;
  IF EXISTS (SELECT 1 FROM tb_faturamento WHERE cd_faturamento = v_cd AND nr_rps IS NOT NULL AND nr_rps >= 0) THEN
    UPDATE tb_faturamento SET nr_rps = (SELECT IFNULL(MAX(x.nr_rps), 0) + 1 FROM (SELECT nr_rps FROM tb_faturamento WHERE cd_faturamento <> v_cd) x)
    WHERE cd_faturamento = v_cd;
  END IF;
  UPDATE tb_faturamento SET nr_nota_fiscal = (SELECT IFNULL(MAX(x.nr_nota_fiscal), 0) + 1 FROM
      (SELECT nr_nota_fiscal FROM tb_faturamento WHERE ind_movimentacao = 1 AND nr_serie = IFNULL(v_serie, 1) AND cd_faturamento <> v_cd) x)
  WHERE cd_faturamento = v_cd AND nr_nota_fiscal IS NULL;
  UPDATE tb_pedido_venda pv JOIN tb_faturamento_pedido_venda fpv ON fpv.cd_pedido_venda = pv.cd_pedido_venda
  SET pv.ind_status_pedido_venda = 3 WHERE fpv.cd_faturamento = v_cd;
  SELECT nr_nota_fiscal, cd_faturamento, nr_rps FROM tb_faturamento WHERE cd_faturamento = v_cd;
END$$

-- Segmento.Tinta.clsFaturamento.Faturar: the same billing.
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_faturamento_gera_automatico(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_faturamento_gera_automatico(p_xml, p_cd_usuario);
END$$

-- clsFaturamento.Carregar (and the segment ones): the billing with its customer's and condition's names,
-- its instalments, the customer's phones, its orders, and its lines.
CREATE OR REPLACE PROCEDURE pr_faturamento_seleciona(IN p_cd_faturamento INT, IN p_cd_operacao_fiscal INT)
BEGIN
  SELECT f.cd_faturamento, f.cd_cliente, IFNULL(c.ds_razao_social, f.ds_cliente) AS ds_razao_social_cliente, f.cd_executivo_conta,
    CAST(NULL AS CHAR) AS ds_nome_executivo_conta,
    f.cd_condicao_faturamento, cf.ds_condicao_faturamento, IFNULL(f.vlr_total_prod, 0) AS vlr_total_prod, IFNULL(f.vlr_ipi, 0) AS vlr_ipi,
    IFNULL(f.vlr_total_nf, 0) AS vlr_total_nf, f.fg_faturado, f.ind_movimentacao, f.ind_frete, IFNULL(f.cd_operacao_fiscal, p_cd_operacao_fiscal) AS cd_operacao_fiscal,
    f.ds_observacao, f.ds_observacao_operao_fiscal, f.ds_placa, f.ds_uf_placa, f.ds_cliente_fone, f.vlr_dolar_faturamento,
    f.ind_dolar_faturamento, CAST(NULL AS CHAR) AS ds_observacoes_comerciais, f.nr_aliquota_iss, f.ind_tipo_faturamento,
    f.nr_codigo_requisicao_compra, f.nr_rps, f.cd_transportadora, f.cd_montagem_carga, f.nr_nota_fiscal, f.nr_referencia,
    f.ds_especie, f.nr_quantidade, f.nr_peso_bruto, f.nr_peso_liquido, f.fg_presente, f.fg_espelho, f.fg_cancelado, f.nr_chave,
    f.ind_status_nfe
  FROM tb_faturamento f
  LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente
  LEFT JOIN tb_condicao_faturamento cf ON cf.cd_condicao_faturamento = f.cd_condicao_faturamento
  WHERE f.cd_faturamento = p_cd_faturamento;
  SELECT cd_faturamento_parcela, cd_faturamento, vlr_parcela, dt_parcela, nr_nota_fiscal
  FROM tb_faturamento_parcela WHERE cd_faturamento = p_cd_faturamento ORDER BY dt_parcela, cd_faturamento_parcela;
  SELECT t.* FROM tb_telefone t JOIN tb_pessoa p ON p.cd_pessoa = t.cd_pessoa JOIN tb_endereco e ON e.cd_endereco = p.cd_endereco
  JOIN tb_faturamento f ON e.ds_dono = 'cliente' AND e.cd_dono = f.cd_cliente WHERE f.cd_faturamento = p_cd_faturamento;
  SELECT fpv.cd_pedido_venda, pv.cd_inventario FROM tb_faturamento_pedido_venda fpv
  LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = fpv.cd_pedido_venda
  WHERE fpv.cd_faturamento = p_cd_faturamento ORDER BY fpv.cd_pedido_venda;
  SELECT * FROM tb_faturamento_linha WHERE cd_faturamento = p_cd_faturamento ORDER BY cd_faturamento_linha;
END$$

-- clsFaturamento.Pesquisar: billings filtered by customer, instalment dates, account executive, invoice number,
-- order, CNPJ/CPF, NF-e status, RPS, carrier, load and reference; one page, with the total count.
CREATE OR REPLACE PROCEDURE pr_faturamento_seleciona_paginada(IN p_cd_cliente INT, IN p_dt_parcela_de DATETIME,
  IN p_dt_parcela_ate DATETIME, IN p_fg_contas_faturadas TINYINT(1), IN p_ds_reservado VARCHAR(100), IN p_cd_executivo_conta INT,
  IN p_nr_nota_fiscal INT, IN p_cd_pedido_venda INT, IN p_nr_cnpj VARCHAR(20), IN p_nr_cpf VARCHAR(20), IN p_ind_nfe INT,
  IN p_dt_previsao DATETIME, IN p_ind_servico INT, IN p_ind_movimentacao INT, IN p_nr_rps INT, IN p_page_number INT,
  IN p_page_size INT, IN p_sort VARCHAR(100), IN p_cd_transportadora INT, IN p_cd_montagem_carga INT, IN p_nr_referencia VARCHAR(60))
BEGIN
  DECLARE v_inicio INT;
  SET v_inicio = (IFNULL(p_page_number, 1) - 1) * IFNULL(p_page_size, 1000000);
  CREATE OR REPLACE TEMPORARY TABLE tmp_faturamento_pesquisa AS
  SELECT f.cd_faturamento, f.nr_nota_fiscal, f.nr_serie, f.nr_rps, f.nr_chave, f.ind_status_nfe, f.dt_emissao, f.cd_cliente,
    IFNULL(c.ds_razao_social, f.ds_cliente) AS ds_razao_social_cliente, c.nr_cnpj, c.nr_cpf, f.vlr_total_prod, f.vlr_total_nf,
    f.fg_faturado, f.fg_cancelado, f.ind_movimentacao,
    (SELECT MIN(x.cd_pedido_venda) FROM tb_faturamento_pedido_venda x WHERE x.cd_faturamento = f.cd_faturamento) AS cd_pedido_venda,
    (SELECT MIN(pv.cd_pedido_venda_site) FROM tb_faturamento_pedido_venda x JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = x.cd_pedido_venda
     WHERE x.cd_faturamento = f.cd_faturamento) AS cd_pedido_venda_site
  FROM tb_faturamento f
  LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente
  WHERE (p_cd_cliente IS NULL OR f.cd_cliente = p_cd_cliente)
    AND (p_cd_executivo_conta IS NULL OR f.cd_executivo_conta = p_cd_executivo_conta)
    AND (p_nr_nota_fiscal IS NULL OR f.nr_nota_fiscal = p_nr_nota_fiscal)
    AND (p_cd_pedido_venda IS NULL OR EXISTS (SELECT 1 FROM tb_faturamento_pedido_venda x WHERE x.cd_faturamento = f.cd_faturamento AND x.cd_pedido_venda = p_cd_pedido_venda))
    AND (IFNULL(p_nr_cnpj, '') = '' OR c.nr_cnpj = p_nr_cnpj)
    AND (IFNULL(p_nr_cpf, '') = '' OR c.nr_cpf = p_nr_cpf)
    AND (p_ind_nfe IS NULL OR p_ind_nfe < 0 OR f.ind_status_nfe = p_ind_nfe)
    AND (p_ind_movimentacao IS NULL OR p_ind_movimentacao < 0 OR f.ind_movimentacao = p_ind_movimentacao)
    AND (p_nr_rps IS NULL OR f.nr_rps = p_nr_rps)
    AND (p_cd_transportadora IS NULL OR f.cd_transportadora = p_cd_transportadora)
    AND (p_cd_montagem_carga IS NULL OR f.cd_montagem_carga = p_cd_montagem_carga)
    AND (IFNULL(p_nr_referencia, '') = '' OR f.nr_referencia = p_nr_referencia)
    AND (p_dt_parcela_de IS NULL OR EXISTS (SELECT 1 FROM tb_faturamento_parcela x WHERE x.cd_faturamento = f.cd_faturamento AND x.dt_parcela >= p_dt_parcela_de))
    AND (p_dt_parcela_ate IS NULL OR EXISTS (SELECT 1 FROM tb_faturamento_parcela x WHERE x.cd_faturamento = f.cd_faturamento AND x.dt_parcela <= p_dt_parcela_ate));
  SELECT * FROM tmp_faturamento_pesquisa ORDER BY cd_faturamento DESC LIMIT v_inicio, 1000000;
  SELECT CAST(COUNT(*) AS INT) AS nr_total_registros FROM tmp_faturamento_pesquisa;
  DROP TEMPORARY TABLE tmp_faturamento_pesquisa;
END$$

-- clsFaturamento.Cancelar: the billing is cancelled and its orders are ready for dispatch again (status 2).
CREATE OR REPLACE PROCEDURE pr_faturamento_cancela(IN p_cd_faturamento INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_faturamento SET fg_cancelado = 1, fg_faturado = 0, cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
  WHERE cd_faturamento = p_cd_faturamento;
  UPDATE tb_pedido_venda pv JOIN tb_faturamento_pedido_venda fpv ON fpv.cd_pedido_venda = pv.cd_pedido_venda
  SET pv.ind_status_pedido_venda = 2 WHERE fpv.cd_faturamento = p_cd_faturamento;
END$$

-- clsFaturamento.AtualizarStatusNFe: the invoice's NF-e status and access key, on the billing of that number.
CREATE OR REPLACE PROCEDURE pr_faturamento_atualiza_nfe(IN p_nr_nota_fiscal INT, IN p_ind_status_nfe INT, IN p_cd_usuario INT,
  IN p_nr_chave VARCHAR(60), IN p_fg_nfc TINYINT(1))
BEGIN
  UPDATE tb_faturamento SET ind_status_nfe = p_ind_status_nfe, nr_chave = IFNULL(NULLIF(p_nr_chave, ''), nr_chave),
    cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
  WHERE nr_nota_fiscal = p_nr_nota_fiscal AND ind_movimentacao = 1
    AND (IFNULL(p_nr_chave, '') = '' OR SUBSTRING(p_nr_chave, 23, 3) = LPAD(nr_serie, 3, '0'));
END$$

-- clsFaturamento.AtualizarStatusNFSe: the NFS-e number and status on the billing of that RPS.
CREATE OR REPLACE PROCEDURE pr_faturamento_atualiza_nfse(IN p_nr_rps INT, IN p_nr_nota_fiscal INT, IN p_ind_status_nfe INT,
  IN p_cd_usuario INT, IN p_nr_chave VARCHAR(60))
BEGIN
  UPDATE tb_faturamento SET ind_status_nfe = p_ind_status_nfe, nr_referencia = IFNULL(p_nr_nota_fiscal, nr_referencia),
    cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
  WHERE nr_rps = p_nr_rps;
END$$

-- clsFaturamento.GravaXML: an inbound NF-e (a supplier's, or the customer's own when fg_carga_nfe_nota_cliente)
-- recorded as an inbound billing (ind_movimentacao 0) of the supplier whose CNPJ it names, with its lines and
-- instalments; an NF-e already recorded under the same key is not recorded again.
CREATE OR REPLACE PROCEDURE pr_faturamento_gera_automatico_entrada(IN xml_dados_faturamento LONGTEXT, IN fg_carga_nfe_nota_cliente TINYINT(1))
BEGIN
  DECLARE v_cd INT;
  DECLARE p_xml LONGTEXT DEFAULT xml_dados_faturamento;
  DECLARE v_chave VARCHAR(60);
  DECLARE v_cnpj VARCHAR(20);
  SET v_chave = NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@nr_chave'), '');
  SET v_cnpj = fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@ds_emitente_CNPJ');
  IF v_chave IS NULL OR NOT EXISTS (SELECT 1 FROM tb_faturamento WHERE nr_chave = v_chave AND ind_movimentacao = 0) THEN
    INSERT INTO tb_faturamento (ind_movimentacao, nr_nota_fiscal, nr_serie, nr_chave, dt_emissao, dt_saida_entrada, ds_cliente,
      cd_fornecedor, vlr_base_icms, vlr_icms, vlr_base_icms_substituicao, vlr_icms_substituicao, vlr_total_prod, vlr_frete,
      vlr_seguro, vlr_despesas, vlr_total_desconto, vlr_ipi, vlr_total_nf, ind_frete, nr_quantidade, ds_especie, nr_peso_liquido,
      nr_peso_bruto, ds_observacao, ds_transportador_razao_social, ds_transportadora_cnpj, fg_carga_nfe_nota_cliente)
    VALUES (0,
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@nr_nota_fiscal'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@v_nr_serie'), ''),
      v_chave,
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@dt_emissao'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@dt_saida_entrada'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@ds_emitente_razao_social'), ''),
      (SELECT MIN(fo.cd_fornecedor) FROM tb_fornecedor fo WHERE REPLACE(REPLACE(REPLACE(fo.nr_cnpj, '.', ''), '/', ''), '-', '') = v_cnpj),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_base_icms'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_icms'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_base_icms_substituicao'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_icms_substituicao'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_total_prod'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_frete'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_seguro'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_despesas'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_total_desconto'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_total_ipi'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@vlr_total_nf'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@ind_frete'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@nr_quantidade'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@ds_especie'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@nr_peso_liquido'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@nr_peso_bruto'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@ds_observacao'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@ds_transportador_razao_social'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_faturamento/dado_faturamento/@ds_transportadora_cnpj'), ''),
      IFNULL(fg_carga_nfe_nota_cliente, 0));
    SET v_cd = LAST_INSERT_ID();
    CALL pr_faturamento_grava_itens(p_xml, v_cd);
  END IF;
END$$

-- clsRelatorios.PesquisarNotaFiscalDetalhe: what the invoice of a billing (or of a service order's billing) prints
-- and what clsFaturamento.EnviaNFe/EnviaNFeServico/EnviaNFSe write into the NF-e and RPS: 0 billing and recipient,
-- 1 recipient (service taker), 2 issuer (the company), 3 items, 4 carrier, 5 recipient's e-mails, 6 contingency,
-- 7 site, 8 instalments.
CREATE OR REPLACE PROCEDURE pr_relatorio_nota_fiscal_detalhe(IN p_cd_ordem_servico INT, IN p_cd_faturamento INT,
  IN p_fg_reemissao TINYINT(1), IN p_cd_usuario INT, IN p_ind_ordenacao INT)
BEGIN
  DECLARE v_cd INT;
  DECLARE v_cliente INT;
  SET v_cd = IFNULL(NULLIF(p_cd_faturamento, 0), (SELECT MAX(l.cd_faturamento) FROM tb_faturamento_linha l WHERE l.cd_faturamento = p_cd_ordem_servico));
  SELECT cd_cliente INTO v_cliente FROM tb_faturamento WHERE cd_faturamento = v_cd;
  SELECT f.cd_faturamento, f.nr_nota_fiscal, f.nr_serie, f.nr_rps AS NFS, f.nr_chave, f.dt_emissao, f.ds_natureza_operacao,
    f.ind_movimentacao, f.fg_complementar, f.ind_frete, f.nr_quantidade, f.ds_especie, f.ds_marca, f.ds_numero, f.nr_peso_liquido,
    f.nr_peso_bruto, f.ds_observacao, f.vlr_base_icms, f.vlr_icms, f.vlr_base_icms_substituicao, f.vlr_icms_substituicao,
    f.vlr_total_prod, f.vlr_frete, f.vlr_seguro, f.vlr_total_desconto, f.vlr_ipi, f.vlr_PIS, f.vlr_COFINS, f.vlr_despesas, f.vlr_total_nf,
    IFNULL(c.nr_cnpj, c.nr_cpf) AS ds_cliente_cnpj, c.ds_razao_social AS ds_cliente_razao_social, c.nr_inscricao_estadual AS ds_cliente_ie,
    f.ds_cliente_fone, e.ds_endereco AS ds_cliente_endereco, e.nr_numero AS ds_cliente_endereco_numero,
    e.ds_complemento AS ds_cliente_endereco_complemento, e.ds_bairro AS ds_cliente_bairro, e.cd_municipio AS cd_municipio_cliente,
    e.ds_cidade AS ds_cliente_municipio, e.ds_uf AS ds_cliente_UF, e.nr_cep AS ds_cliente_cep
  FROM tb_faturamento f
  LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente
  LEFT JOIN tb_endereco e ON e.cd_endereco = IFNULL(f.cd_endereco, (SELECT MIN(x.cd_endereco) FROM tb_endereco x WHERE x.ds_dono = 'cliente' AND x.cd_dono = f.cd_cliente))
  WHERE f.cd_faturamento = v_cd;
  SELECT CASE WHEN c.nr_cnpj IS NULL THEN 1 ELSE 2 END AS tipo_doc, IFNULL(c.nr_cnpj, c.nr_cpf) AS nr_documento,
    c.nr_inscricao_estadual, c.ds_razao_social, e.ds_endereco, e.nr_numero, e.ds_complemento, e.ds_bairro, e.ds_uf AS ds_UF,
    e.ds_cidade, e.nr_cep, (SELECT MIN(p.ds_email) FROM tb_pessoa p JOIN tb_endereco pe ON pe.cd_endereco = p.cd_endereco
      WHERE pe.ds_dono = 'cliente' AND pe.cd_dono = c.cd_cliente) AS ds_email
  FROM tb_cliente c
  LEFT JOIN tb_endereco e ON e.cd_endereco = (SELECT MIN(x.cd_endereco) FROM tb_endereco x WHERE x.ds_dono = 'cliente' AND x.cd_dono = c.cd_cliente)
  WHERE c.cd_cliente = v_cliente;
  SELECT cfg.nr_cnpj, cfg.ds_razao_social, cfg.ds_nome_fantasia, cfg.nr_ie AS nr_inscricao_estadual, cfg.nr_IM AS nr_inscricao_municipal,
    cfg.ds_endereco, cfg.nr_numero, cfg.ds_complemento, cfg.ds_bairro, cfg.ds_cidade, cfg.ds_UF, cfg.nr_cep, cfg.ds_telefone AS ds_fone,
    cfg.nr_codigo_municipio AS cd_municipio, CASE WHEN cfg.ind_regime_fiscal = 1 THEN 1 ELSE 3 END AS nr_crt
  FROM tb_configuracao cfg WHERE cfg.cd_configuracao = 1;
  SELECT l.cd_faturamento_linha, l.cd_produto, IFNULL(l.nr_codigo_item, p.nr_codigo_produto) AS nr_codigo_produto,
    IFNULL(l.ds_descricao_item, p.ds_produto) AS ds_produto, IFNULL(l.ds_codigo_barras, p.ds_codigo_barra) AS ds_codigo_barras,
    IFNULL(l.ds_clasificao_fiscal, p.ds_classificacao_fiscal) AS ds_clasificao_fiscal, l.nr_codigo_cfop, IFNULL(l.ds_unidade, 'UN') AS ds_unidade,
    l.nr_quantidade, l.vlr_unitario, l.vlr_total, l.nr_origem_mercadoria, l.ds_situacao_tributaria, l.vlr_base_calculo_icms,
    l.nr_perc_icms, l.vlr_icms, l.ds_situacao_tributaria_IPI, l.vlr_base_calculo_ipi, l.nr_perc_ipi, l.vlr_ipi,
    l.ds_situacao_tributaria_PIS, l.vlr_base_calculo_PIS, l.nr_aliquota_PIS, l.vlr_PIS, l.ds_situacao_tributaria_COFINS,
    l.vlr_base_calculo_COFINS, l.nr_aliquota_COFINS, l.vlr_COFINS, l.ds_informacao_adicional_produto,
    p.cd_servico, p.ds_servico, p.cd_classificacao_servico, IFNULL(f.nr_aliquota_iss, 0) AS nr_aliquota_ISS, IFNULL(f.nr_aliquota_iss, 0) AS vlr_aliquota,
    ROUND(l.vlr_total * IFNULL(f.nr_aliquota_iss, 0) / 100, 2) AS vlr_ISS, 0.00 AS vlr_INSS, 0.00 AS vlr_IRRF, 0.00 AS vlr_CSLL,
    l.vlr_total - ROUND(l.vlr_total * IFNULL(f.nr_aliquota_iss, 0) / 100, 2) AS vlr_liquido_nota,
    f.ds_observacao, CAST(NULL AS CHAR) AS ds_obs_comerciais
  FROM tb_faturamento_linha l
  JOIN tb_faturamento f ON f.cd_faturamento = l.cd_faturamento
  LEFT JOIN tb_produto p ON p.cd_produto = l.cd_produto
  WHERE l.cd_faturamento = v_cd ORDER BY l.cd_faturamento_linha;
  SELECT t.ds_razao_social, t.nr_cnpj, t.nr_inscricao_estadual, CAST(NULL AS CHAR) AS ds_endereco, CAST(NULL AS CHAR) AS ds_cidade,
    CAST(NULL AS CHAR) AS ds_uf
  FROM tb_transportadora t JOIN tb_faturamento f ON f.cd_transportadora = t.cd_transportadora WHERE f.cd_faturamento = v_cd;
  SELECT p.ds_email FROM tb_pessoa p JOIN tb_endereco e ON e.cd_endereco = p.cd_endereco
  WHERE e.ds_dono = 'cliente' AND e.cd_dono = v_cliente AND IFNULL(p.ds_email, '') <> '' ORDER BY p.cd_pessoa;
  SELECT n.nr_tpemissao, n.dt_inclusao AS dt_contingencia, n.ds_retorno AS ds_justificativa
  FROM tb_nota_fiscal_eletronica n JOIN tb_faturamento f ON f.nr_nota_fiscal = n.nr_nota_fiscal_eletronica
  WHERE f.cd_faturamento = v_cd AND 1 = 0;
  SELECT CAST(NULL AS CHAR) AS ds_site FROM DUAL WHERE 1 = 0;
  SELECT cd_faturamento_parcela, dt_parcela, vlr_parcela, nr_nota_fiscal FROM tb_faturamento_parcela
  WHERE cd_faturamento = v_cd ORDER BY dt_parcela, cd_faturamento_parcela;
END$$


-- clsNotaFiscalEletronica.Inserir: a document for the queue (NF-e, event, voiding, RPS, inbound NF-e/CT-e).
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_eletronica_inclui(IN cd_empresa_admin INT, IN ds_xml LONGBLOB, IN cd_usuario_inclusao INT,
  IN fg_xml_assinado TINYINT(1), IN cd_nota_fiscal_eletronica_tipo INT, IN nr_chave VARCHAR(60), IN nr_nota_fiscal_eletronica INT,
  IN ds_email_destinatario VARCHAR(500), IN fg_entrada TINYINT(1), IN nr_tpemissao INT, IN fg_cancela_contingenciado TINYINT(1),
  IN cd_nota_fiscal_eletronica_contingenciada INT, IN cd_nota_fiscal_eletronica_situacao INT, IN nr_rps INT)
BEGIN
  INSERT INTO tb_nota_fiscal_eletronica (cd_empresa_admin, ds_xml, cd_usuario_inclusao, fg_xml_assinado, cd_nota_fiscal_eletronica_tipo,
    nr_chave, nr_nota_fiscal_eletronica, ds_email_destinatario, fg_entrada, nr_tpemissao, fg_cancela_contingenciado,
    cd_nota_fiscal_eletronica_contingenciada, cd_nota_fiscal_eletronica_situacao, nr_rps, dt_emissao)
  VALUES (cd_empresa_admin, ds_xml, cd_usuario_inclusao, IFNULL(fg_xml_assinado, 0), cd_nota_fiscal_eletronica_tipo, TRIM(nr_chave),
    nr_nota_fiscal_eletronica, ds_email_destinatario, IFNULL(fg_entrada, 0), nr_tpemissao, IFNULL(fg_cancela_contingenciado, 0),
    cd_nota_fiscal_eletronica_contingenciada, IFNULL(cd_nota_fiscal_eletronica_situacao, 1), nr_rps, NOW());
  SELECT LAST_INSERT_ID();
END$$

-- clsNotaFiscalEletronica.Alterar: the document with SEFAZ's answer.
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_eletronica_altera(IN cd_nota_fiscal_eletronica INT, IN cd_nota_fiscal_eletronica_lote INT,
  IN ds_xml LONGBLOB, IN ds_xml_resposta LONGBLOB, IN cd_nota_fiscal_eletronica_tipo INT, IN fg_xml_assinado TINYINT(1), IN dt_emissao DATETIME,
  IN dt_resposta DATETIME, IN cd_nota_fiscal_eletronica_situacao INT, IN fg_danf_gerada TINYINT(1), IN cd_usuario_alteracao INT,
  IN nr_protocolo VARCHAR(20), IN nr_codigo_retorno INT, IN ds_retorno VARCHAR(3000), IN nr_chave VARCHAR(60),
  IN nr_protocolo_autorizacao VARCHAR(20), IN fg_email_enviado TINYINT(1), IN fg_entrada TINYINT(1), IN nr_tpemissao INT,
  IN fg_cancela_contingenciado TINYINT(1), IN cd_nota_fiscal_eletronica_contingenciada INT, IN nr_rps INT,
  IN nr_nota_fiscal_eletronica INT, IN fg_selecionado TINYINT(1))
BEGIN
  UPDATE tb_nota_fiscal_eletronica n SET n.cd_nota_fiscal_eletronica_lote = cd_nota_fiscal_eletronica_lote, n.ds_xml = ds_xml,
    n.ds_xml_resposta = NULLIF(ds_xml_resposta, ''), n.cd_nota_fiscal_eletronica_tipo = cd_nota_fiscal_eletronica_tipo,
    n.fg_xml_assinado = IFNULL(fg_xml_assinado, 0), n.dt_emissao = dt_emissao, n.dt_resposta = dt_resposta,
    n.cd_nota_fiscal_eletronica_situacao = cd_nota_fiscal_eletronica_situacao, n.fg_danf_gerada = IFNULL(fg_danf_gerada, 0),
    n.cd_usuario_alteracao = cd_usuario_alteracao, n.dt_alteracao = NOW(), n.nr_protocolo = IFNULL(nr_protocolo, n.nr_protocolo),
    n.nr_codigo_retorno = nr_codigo_retorno, n.ds_retorno = ds_retorno, n.nr_chave = TRIM(nr_chave),
    n.nr_protocolo_autorizacao = nr_protocolo_autorizacao, n.fg_email_enviado = IFNULL(fg_email_enviado, 0),
    n.fg_entrada = IFNULL(fg_entrada, 0), n.nr_tpemissao = nr_tpemissao, n.fg_cancela_contingenciado = IFNULL(fg_cancela_contingenciado, 0),
    n.cd_nota_fiscal_eletronica_contingenciada = cd_nota_fiscal_eletronica_contingenciada, n.nr_rps = nr_rps,
    n.nr_nota_fiscal_eletronica = nr_nota_fiscal_eletronica, n.fg_selecionado = IFNULL(fg_selecionado, 0)
  WHERE n.cd_nota_fiscal_eletronica = cd_nota_fiscal_eletronica;
END$$

-- clsNotaFiscalEletronica.AlterarLote: a lot's receipt and answer, on the lot and on its documents still sent.
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_eletronica_altera_lote(IN nr_protocolo VARCHAR(20), IN cd_nota_fiscal_eletronica_situacao INT,
  IN dt_resposta DATETIME, IN nr_codigo_retorno INT, IN ds_retorno VARCHAR(3000), IN ds_xml_resposta LONGBLOB, IN cd_usuario_alteracao INT,
  IN nr_rps INT, IN cd_empresa_admin INT)
BEGIN
  UPDATE tb_nota_fiscal_eletronica_lote l SET l.cd_nota_fiscal_eletronica_situacao = cd_nota_fiscal_eletronica_situacao,
    l.dt_resposta = dt_resposta, l.nr_codigo_retorno = nr_codigo_retorno, l.ds_retorno = ds_retorno, l.ds_xml_resposta = ds_xml_resposta
  WHERE l.nr_protocolo = nr_protocolo;
  UPDATE tb_nota_fiscal_eletronica n SET n.cd_nota_fiscal_eletronica_situacao = cd_nota_fiscal_eletronica_situacao,
    n.dt_resposta = dt_resposta, n.nr_codigo_retorno = nr_codigo_retorno, n.ds_retorno = ds_retorno,
    n.cd_usuario_alteracao = cd_usuario_alteracao, n.dt_alteracao = NOW()
  WHERE n.nr_protocolo = nr_protocolo AND n.cd_nota_fiscal_eletronica_situacao = 4
    AND (cd_empresa_admin IS NULL OR n.cd_empresa_admin = cd_empresa_admin);
END$$

-- clsNotaFiscalEletronica.Excluir
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_eletronica_exclui(IN p_cd_nota_fiscal_eletronica INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_nota_fiscal_eletronica WHERE cd_nota_fiscal_eletronica = p_cd_nota_fiscal_eletronica;
END$$

-- clsNotaFiscalEletronica.Carregar (all forms): by code, key, invoice number (of the series), RPS; only pending ones
-- when asked.
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_eletronica_seleciona(IN p_cd_empresa_admin INT, IN p_cd_nota_fiscal_eletronica INT,
  IN p_nr_chave VARCHAR(60), IN p_nr_nota_fiscal_eletronica INT, IN p_fg_somente_pendente INT, IN p_nr_serie INT, IN p_nr_rps INT)
BEGIN
  SELECT n.cd_nota_fiscal_eletronica, n.cd_empresa_admin, n.cd_nota_fiscal_eletronica_lote, n.cd_nota_fiscal_eletronica_tipo,
    n.cd_nota_fiscal_eletronica_situacao, n.cd_nota_fiscal_eletronica_contingenciada, n.ds_xml, n.ds_xml_resposta, n.fg_xml_assinado,
    n.fg_danf_gerada, n.fg_email_enviado, n.fg_entrada, n.fg_cancela_contingenciado, n.fg_selecionado, n.nr_chave,
    n.nr_nota_fiscal_eletronica, n.nr_rps, n.nr_tpemissao, n.nr_protocolo, n.nr_protocolo_autorizacao, n.nr_codigo_retorno, n.ds_retorno,
    n.ds_email_destinatario, n.cd_status_cancelamento, n.dt_emissao, n.dt_resposta, n.dt_inclusao
  FROM tb_nota_fiscal_eletronica n
  WHERE (p_cd_empresa_admin IS NULL OR n.cd_empresa_admin = p_cd_empresa_admin)
    AND (p_cd_nota_fiscal_eletronica IS NULL OR n.cd_nota_fiscal_eletronica = p_cd_nota_fiscal_eletronica)
    AND (IFNULL(p_nr_chave, '') = '' OR n.nr_chave = p_nr_chave OR n.nr_chave = CONCAT('NFe', p_nr_chave))
    AND (p_nr_nota_fiscal_eletronica IS NULL OR (n.nr_nota_fiscal_eletronica = p_nr_nota_fiscal_eletronica AND n.cd_nota_fiscal_eletronica_tipo = 1))
    AND (p_nr_serie IS NULL OR SUBSTRING(n.nr_chave, 23, 3) = LPAD(p_nr_serie, 3, '0'))
    AND (p_nr_rps IS NULL OR n.nr_rps = p_nr_rps)
    AND (IFNULL(p_fg_somente_pendente, 0) = 0 OR p_nr_rps IS NOT NULL OR n.cd_nota_fiscal_eletronica_situacao IN (1, 4))
  ORDER BY n.fg_entrada, n.cd_nota_fiscal_eletronica_tipo <> 1, n.cd_nota_fiscal_eletronica DESC;
END$$

-- clsNotaFiscalEletronica.Pesquisar: the queue page by company, protocol, issue dates, number, situation, direction,
-- name and type.
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_eletronica_seleciona_paginada(IN p_cd_empresa_admin INT, IN p_nr_protocolo VARCHAR(20),
  IN p_dt_emissao_de DATETIME, IN p_dt_emissao_ate DATETIME, IN p_nr_nota_fiscal INT, IN p_cd_situacao INT, IN p_fg_entrada INT,
  IN p_ds_razao_social VARCHAR(200), IN p_cd_tipo INT, IN p_page_number INT, IN p_page_size INT, IN p_sort VARCHAR(100), IN p_tipo_req INT)
BEGIN
  SELECT n.cd_nota_fiscal_eletronica, n.cd_nota_fiscal_eletronica_tipo, n.cd_nota_fiscal_eletronica_situacao, n.nr_chave,
    n.nr_nota_fiscal_eletronica, n.nr_protocolo_autorizacao, n.nr_codigo_retorno, n.ds_retorno, n.dt_emissao, n.dt_resposta, n.fg_entrada
  FROM tb_nota_fiscal_eletronica n
  WHERE (p_cd_empresa_admin IS NULL OR n.cd_empresa_admin = p_cd_empresa_admin)
    AND (IFNULL(p_nr_protocolo, '') = '' OR n.nr_protocolo_autorizacao = p_nr_protocolo)
    AND (p_dt_emissao_de IS NULL OR n.dt_emissao >= p_dt_emissao_de) AND (p_dt_emissao_ate IS NULL OR n.dt_emissao <= p_dt_emissao_ate)
    AND (p_nr_nota_fiscal IS NULL OR n.nr_nota_fiscal_eletronica = p_nr_nota_fiscal)
    AND (p_cd_situacao IS NULL OR n.cd_nota_fiscal_eletronica_situacao = p_cd_situacao)
    AND n.fg_entrada = IFNULL(p_fg_entrada, 0)
    AND (p_cd_tipo IS NULL OR p_cd_tipo <= 0 OR n.cd_nota_fiscal_eletronica_tipo = p_cd_tipo)
  ORDER BY n.cd_nota_fiscal_eletronica DESC
  LIMIT 1000000;
END$$

-- clsNotaFiscalEletronica.RetornaLote: a new lot number.
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_eletronica_retorna_lote(IN cd_empresa_admin INT, IN cd_usuario_inclusao INT)
BEGIN
  INSERT INTO tb_nota_fiscal_eletronica_lote (cd_empresa_admin, cd_usuario_inclusao) VALUES (cd_empresa_admin, cd_usuario_inclusao);
  SELECT LAST_INSERT_ID();
END$$

-- clsNotaFiscalEletronica.PesquisarNotasNaoAssinadas: what waits for its signature (NF-e family, or service ones).
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_eletronica_nao_assinada_seleciona(IN p_cd_empresa_admin INT, IN p_cd_tipo INT)
BEGIN
  SELECT n.cd_nota_fiscal_eletronica, n.cd_nota_fiscal_eletronica_tipo, n.nr_chave, n.nr_tpemissao,
    CONVERT(n.ds_xml USING utf8mb4) AS ds_xml
  FROM tb_nota_fiscal_eletronica n
  WHERE n.cd_empresa_admin = p_cd_empresa_admin AND n.fg_xml_assinado = 0 AND n.fg_entrada = 0 AND n.cd_nota_fiscal_eletronica_situacao = 1
    AND (CASE WHEN n.cd_nota_fiscal_eletronica_tipo IN (5, 6) THEN 5 ELSE 1 END) = CASE WHEN p_cd_tipo IN (5, 6) THEN 5 ELSE 1 END
  ORDER BY n.cd_nota_fiscal_eletronica;
END$$

-- EnviarLote / EnvioNFeServico: the signed documents waiting for their lot (NF-e family, or service ones), each without
-- its XML declaration, as the lot embeds it.
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_eletronica_assinada_lote_seleciona(IN p_cd_empresa_admin INT, IN p_cd_tipo INT)
BEGIN
  SELECT n.cd_nota_fiscal_eletronica, n.cd_nota_fiscal_eletronica_tipo, n.nr_chave, n.nr_tpemissao, n.nr_nota_fiscal_eletronica,
    n.nr_rps, SUBSTRING(n.nr_chave, 21, 2) AS nr_modelo_nf, REGEXP_REPLACE(CONVERT(n.ds_xml USING utf8mb4), '^<\\?xml[^>]*\\?>', '') AS ds_xml
  FROM tb_nota_fiscal_eletronica n
  WHERE n.cd_empresa_admin = p_cd_empresa_admin AND n.fg_xml_assinado = 1 AND n.fg_entrada = 0 AND n.cd_nota_fiscal_eletronica_situacao = 1
    AND (CASE WHEN n.cd_nota_fiscal_eletronica_tipo IN (5, 6) THEN 5 ELSE 1 END) = CASE WHEN p_cd_tipo IN (5, 6) THEN 5 ELSE 1 END
  ORDER BY n.cd_nota_fiscal_eletronica;
END$$

-- RetornoResultadoLote: the NF-e sent in a lot (asynchronous) whose return is still to be read.
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_eletronica_lote_pendente_seleciona(IN p_cd_empresa_admin INT, IN p_nr_protocolo VARCHAR(20))
BEGIN
  SELECT n.cd_nota_fiscal_eletronica, n.nr_chave, n.nr_protocolo, n.nr_tpemissao
  FROM tb_nota_fiscal_eletronica n
  WHERE n.cd_empresa_admin = p_cd_empresa_admin AND n.cd_nota_fiscal_eletronica_situacao = 4 AND n.cd_nota_fiscal_eletronica_tipo = 1
    AND n.fg_entrada = 0 AND IFNULL(n.nr_protocolo, '') <> '' AND (IFNULL(p_nr_protocolo, '') = '' OR n.nr_protocolo = p_nr_protocolo)
  ORDER BY n.cd_nota_fiscal_eletronica;
END$$


-- clsFaturamentoCartaCorrecao.Inserir: a correction letter of a billing's NF-e, pending until SEFAZ registers it.
CREATE OR REPLACE PROCEDURE pr_carta_correcao_eletronica_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_carta_correcao_eletronica (cd_faturamento, nr_chave, ds_correcao, cd_status, cd_usuario_inclusao)
  VALUES (NULLIF(fn_xml_texto(p_xml, '/xml/dados_carta_correcao_eletronica/dado_carta_correcao_eletronica/@cd_faturamento'), ''),
    IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_carta_correcao_eletronica/dado_carta_correcao_eletronica/@nr_chave_nfe'), ''),
      (SELECT f.nr_chave FROM tb_faturamento f WHERE f.cd_faturamento = fn_xml_texto(p_xml, '/xml/dados_carta_correcao_eletronica/dado_carta_correcao_eletronica/@cd_faturamento'))),
    NULLIF(fn_xml_texto(p_xml, '/xml/dados_carta_correcao_eletronica/dado_carta_correcao_eletronica/@ds_retificacoes'), ''),
    1, p_cd_usuario);
  SELECT LAST_INSERT_ID();
END$$

-- clsFaturamentoCartaCorrecao.CarregarDadosCCe: the billing's invoice with its latest correction letter and how many
-- letters SEFAZ has registered for it.
CREATE OR REPLACE PROCEDURE pr_carta_correcao_eletronica_seleciona(IN p_cd_faturamento INT, IN p_fg_nfe TINYINT(1))
BEGIN
  SELECT f.nr_nota_fiscal, f.dt_emissao, c.ds_razao_social AS ds_cliente_razao_social, IFNULL(c.nr_cnpj, c.nr_cpf) AS ds_cliente_cnpj,
    IFNULL(f.nr_chave, cc.nr_chave) AS nr_chave, cc.ds_correcao AS ds_retificacoes, IFNULL(cc.cd_status, 0) AS ind_cce,
    cc.cd_carta_correcao_eletronica AS nr_carta_correcao_eletronica, cc.nr_protocolo,
    (SELECT CAST(COUNT(*) AS INT) FROM tb_carta_correcao_eletronica x WHERE x.cd_faturamento = f.cd_faturamento AND x.cd_status = 2
       AND x.cd_carta_correcao_eletronica <> IFNULL(cc.cd_carta_correcao_eletronica, 0)) AS nr_quantidade_correcao
  FROM tb_faturamento f
  LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente
  LEFT JOIN tb_carta_correcao_eletronica cc ON cc.cd_carta_correcao_eletronica =
    (SELECT MAX(x.cd_carta_correcao_eletronica) FROM tb_carta_correcao_eletronica x WHERE x.cd_faturamento = f.cd_faturamento)
  WHERE f.cd_faturamento = p_cd_faturamento;
END$$

-- clsFaturamentoCartaCorrecao.AtualizarStatusCCe: SEFAZ's answer on the key's pending correction letter.
CREATE OR REPLACE PROCEDURE pr_atualiza_status_carta_correcao_eletronica(IN p_nr_chave VARCHAR(60), IN p_cd_status INT,
  IN p_nr_protocolo VARCHAR(20), IN p_cd_usuario INT, IN p_dt_registro DATETIME)
BEGIN
  UPDATE tb_carta_correcao_eletronica SET cd_status = p_cd_status, nr_protocolo = p_nr_protocolo, dt_registro_sefaz = p_dt_registro,
    cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
  WHERE cd_carta_correcao_eletronica = (SELECT x.cd FROM (SELECT MAX(cd_carta_correcao_eletronica) AS cd FROM tb_carta_correcao_eletronica
    WHERE nr_chave = p_nr_chave AND cd_status = 1) x);
END$$


-- clsNotaFiscalEletronica.RetornaSituacaoNFe: the situation of the NF-e of a number (and series): its direction,
-- whether it was cancelled, whether it is to be cancelled for having been issued again in contingency, and the
-- number and series of its issue in contingency, if any.
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_eletronica_retorno_seleciona(IN p_cd_empresa_admin INT, IN p_nr_nota_fiscal INT,
  IN p_fg_entrada INT, IN p_nr_serie INT, IN p_nr_chave VARCHAR(60), IN p_fg_ultima INT)
BEGIN
  SELECT n.fg_entrada, n.fg_cancela_contingenciado, n.cd_nota_fiscal_eletronica_situacao, n.nr_nota_fiscal_eletronica,
    CAST(EXISTS (SELECT 1 FROM tb_nota_fiscal_eletronica e WHERE e.nr_chave = n.nr_chave AND e.cd_nota_fiscal_eletronica_tipo = 3
      AND e.cd_nota_fiscal_eletronica_situacao = 2) AS INT) AS cancelado,
    (SELECT c.nr_nota_fiscal_eletronica FROM tb_nota_fiscal_eletronica c WHERE c.cd_empresa_admin = n.cd_empresa_admin
      AND c.cd_nota_fiscal_eletronica_tipo = 1 AND c.nr_nota_fiscal_eletronica = n.nr_nota_fiscal_eletronica AND c.nr_tpemissao <> 1
      ORDER BY c.cd_nota_fiscal_eletronica DESC LIMIT 1) AS numerocontingencia,
    (SELECT CAST(SUBSTRING(c.nr_chave, 23, 3) AS INT) FROM tb_nota_fiscal_eletronica c WHERE c.cd_empresa_admin = n.cd_empresa_admin
      AND c.cd_nota_fiscal_eletronica_tipo = 1 AND c.nr_nota_fiscal_eletronica = n.nr_nota_fiscal_eletronica AND c.nr_tpemissao <> 1
      ORDER BY c.cd_nota_fiscal_eletronica DESC LIMIT 1) AS seriecontingencia
  FROM tb_nota_fiscal_eletronica n
  WHERE n.cd_empresa_admin = p_cd_empresa_admin AND n.nr_nota_fiscal_eletronica = p_nr_nota_fiscal AND n.cd_nota_fiscal_eletronica_tipo = 1
    AND n.fg_entrada = IFNULL(p_fg_entrada, 0) AND (p_nr_serie IS NULL OR SUBSTRING(n.nr_chave, 23, 3) = LPAD(p_nr_serie, 3, '0'))
  ORDER BY n.cd_nota_fiscal_eletronica DESC
  LIMIT 1;
END$$


-- clsConfiguracaoSistema.AtualizaNumeroNFS: the last NFS-e number the prefecture gave the company.
CREATE OR REPLACE PROCEDURE pr_configuracao_atualiza_numero_nfs(IN p_nr_nota_fiscal_servico INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_configuracao SET nr_nota_fiscal_servico = p_nr_nota_fiscal_servico WHERE cd_configuracao = 1;
END$$


-- clsNotaFiscalEletronicaBusca.Inserir: a document found in the national environment (its XML as bytes, when given).
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_eletronica_busca_inclui(IN p_xml LONGTEXT, IN p_ds_xml LONGBLOB)
BEGIN
  INSERT INTO tb_nota_fiscal_eletronica_busca (nr_chave, nr_cnpj, nr_inscricao_estadual_emitente, nr_protocolo, nr_nota_fiscal_eletronica, nr_serie, ds_emitente, ds_uf_origem, nr_valor_total_nf, dt_emissao, dt_autorizacao, ind_status_manifestacao, dt_realizacao_ciencia, fg_manifestacao_conclusiva, tipo_xml, fg_xml_completo, ds_xml)
  VALUES (NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_chave'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_cnpj'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_inscricao_estadual_emitente'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_protocolo'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_nota_fiscal_eletronica'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_serie'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@ds_emitente'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@ds_uf_origem'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_valor_total_nf'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@dt_emissao'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@dt_autorizacao'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@ind_status_manifestacao'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@dt_realizacao_ciencia'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@fg_manifestacao_conclusiva'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@tipo'), ''),
    IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@fg_completo'), ''), 0), p_ds_xml)
  ON DUPLICATE KEY UPDATE cd_nota_fiscal_eletronica_busca = LAST_INSERT_ID(cd_nota_fiscal_eletronica_busca);
  SELECT LAST_INSERT_ID();
END$$

-- clsNotaFiscalEletronicaBusca.Alterar: the document of that key with its new data (and XML, when given).
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_eletronica_busca_altera(IN p_xml LONGTEXT, IN p_ds_xml LONGBLOB, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_nota_fiscal_eletronica_busca b SET b.nr_cnpj = NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_cnpj'), ''), b.nr_inscricao_estadual_emitente = NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_inscricao_estadual_emitente'), ''), b.nr_protocolo = NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_protocolo'), ''), b.nr_nota_fiscal_eletronica = NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_nota_fiscal_eletronica'), ''), b.nr_serie = NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_serie'), ''), b.ds_emitente = NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@ds_emitente'), ''), b.ds_uf_origem = NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@ds_uf_origem'), ''), b.nr_valor_total_nf = NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_valor_total_nf'), ''), b.dt_emissao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@dt_emissao'), ''), b.dt_autorizacao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@dt_autorizacao'), ''), b.ind_status_manifestacao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@ind_status_manifestacao'), ''), b.dt_realizacao_ciencia = NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@dt_realizacao_ciencia'), ''), b.fg_manifestacao_conclusiva = NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@fg_manifestacao_conclusiva'), ''),
    b.tipo_xml = NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@tipo'), ''), b.fg_xml_completo = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@fg_completo'), ''), 0), b.ds_xml = IFNULL(p_ds_xml, b.ds_xml),
    b.cd_usuario_alteracao = p_cd_usuario
  WHERE b.nr_chave = NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_chave'), '');
  SELECT cd_nota_fiscal_eletronica_busca FROM tb_nota_fiscal_eletronica_busca WHERE nr_chave = NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_chave'), '');
END$$

-- clsNotaFiscalEletronicaBusca.Carregar
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_eletronica_busca_seleciona(IN p_nr_chave VARCHAR(60))
BEGIN
  SELECT * FROM tb_nota_fiscal_eletronica_busca WHERE nr_chave = p_nr_chave;
END$$

-- clsNSU: each NSU read from the national environment; the gaps between them are read one by one later.
CREATE OR REPLACE PROCEDURE pr_nsu_inclui(IN p_nr_nsu VARCHAR(20))
BEGIN
  INSERT IGNORE INTO tb_nsu (nr_nsu, fg_processado) VALUES (LPAD(p_nr_nsu, 15, '0'), 1);
  SELECT CAST(COUNT(*) AS INT) FROM tb_nsu;
END$$

CREATE OR REPLACE PROCEDURE pr_nsu_altera(IN p_nr_nsu VARCHAR(20))
BEGIN
  INSERT INTO tb_nsu (nr_nsu, fg_processado) VALUES (LPAD(p_nr_nsu, 15, '0'), 1) ON DUPLICATE KEY UPDATE fg_processado = 1;
END$$

-- The NSUs missing between the lowest and the highest one read (a gap the national environment may fill later).
CREATE OR REPLACE PROCEDURE pr_nsu_seleciona_lacuna()
BEGIN
  WITH RECURSIVE seq AS (
    SELECT CAST(MIN(nr_nsu) AS UNSIGNED) + 1 AS n, CAST(MAX(nr_nsu) AS UNSIGNED) AS ultimo FROM tb_nsu
    UNION ALL SELECT n + 1, ultimo FROM seq WHERE n < ultimo)
  SELECT LPAD(n, 15, '0') AS nr_nsu FROM seq
  WHERE n < ultimo AND NOT EXISTS (SELECT 1 FROM tb_nsu x WHERE CAST(x.nr_nsu AS UNSIGNED) = seq.n)
  ORDER BY n;
END$$

-- clsConhecimentoTraspEletronico.GravaXMLCTE(CargaAutomatica): an inbound CT-e (the XML its reader builds).
CREATE OR REPLACE PROCEDURE pr_cte_inclui(IN xml_dados_cte LONGTEXT)
BEGIN
  DECLARE p_xml LONGTEXT DEFAULT xml_dados_cte;
  IF NOT EXISTS (SELECT 1 FROM tb_cte WHERE nr_chave = fn_xml_texto(p_xml, '/xml/dados_CTE/@Chave_do_Cte')) THEN
    INSERT INTO tb_cte (nr_chave, nr_cte, nr_serie, nr_cnpj_emitente, ds_emitente, vlr_total, dt_emissao, ds_xml)
    VALUES (NULLIF(fn_xml_texto(p_xml, '/xml/dados_CTE/@Chave_do_Cte'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_CTE/@Numero_Nct'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_CTE/@Serie'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_CTE/@Numero_Cnpj'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_CTE/@Razao_Social_Nome_Emitente'), ''),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_CTE/@Valor_Prestacao_Servico'), ''),
      NULLIF(LEFT(fn_xml_texto(p_xml, '/xml/dados_CTE/@Data_dhEmitente'), 19), ''), p_xml);
  END IF;
END$$

DELIMITER ;
