-- Billing and NF-e procedures. The billing classes send one XML built by GerarXml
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
    INSERT INTO tb_faturamento_linha (cd_faturamento, cd_produto, cd_materia_prima, nr_codigo_item, ds_descricao_item, ds_clasificao_fiscal, ds_situacao_tributaria, ds_unidade, ds_codigo_barras, nr_codigo_cfop, nr_origem_mercadoria, ind_tipo, nr_quantidade, vlr_unitario, vlr_total, vlr_base_calculo_icms, nr_perc_icms, vlr_icms, ds_situacao_tributaria_IPI, vlr_base_calculo_ipi, nr_perc_ipi, vlr_ipi, ds_situacao_tributaria_PIS, vlr_base_calculo_PIS, nr_aliquota_PIS, vlr_PIS, ds_situacao_tributaria_COFINS, vlr_base_calculo_COFINS, nr_aliquota_COFINS, vlr_COFINS, ds_informacao_adicional_produto, cd_ordem_servico)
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
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@ds_informacao_adicional_produto')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_faturamento/dado_faturamento/dado_faturamento_linha[', i, ']/@cd_ordem_servico')), ''));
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

-- The total of a billing's service lines (products with a service code), from which its ISS is figured.
CREATE OR REPLACE FUNCTION fn_faturamento_total_servicos(p_cd_faturamento INT) RETURNS DECIMAL(18,4) READS SQL DATA
  RETURN (SELECT SUM(x.vlr_total) FROM tb_faturamento_linha x
          JOIN tb_produto xp ON xp.cd_produto = x.cd_produto AND xp.cd_servico IS NOT NULL
          WHERE x.cd_faturamento = p_cd_faturamento);

-- The next invoice number of a series in the company's own numbering: its outbound invoices and the inbound ones it
-- issues itself (an import's), not the inbound ones recorded from another issuer's NF-e (whose key names that CNPJ).
CREATE OR REPLACE FUNCTION fn_faturamento_proximo_numero(p_nr_serie INT) RETURNS INT READS SQL DATA
BEGIN
  DECLARE v_cnpj VARCHAR(20);
  SELECT REGEXP_REPLACE(nr_cnpj, '[^0-9]', '') INTO v_cnpj FROM tb_configuracao WHERE cd_configuracao = 1;
  RETURN (SELECT IFNULL(MAX(nr_nota_fiscal), 0) + 1 FROM tb_faturamento
          WHERE nr_serie = p_nr_serie AND (ind_movimentacao = 1 OR IFNULL(SUBSTRING(nr_chave, 7, 14), v_cnpj) = v_cnpj));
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
  DECLARE v_numero INT;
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
  SET v_numero = fn_faturamento_proximo_numero(IFNULL(v_serie, 1));
  UPDATE tb_faturamento SET nr_nota_fiscal = v_numero WHERE cd_faturamento = v_cd AND nr_nota_fiscal IS NULL;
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
    f.ind_dolar_faturamento, CAST(NULL AS CHAR) AS ds_observacoes_comerciais, f.nr_aliquota_iss, t.vlr_total_servicos,
    ROUND(t.vlr_total_servicos * f.nr_aliquota_iss / 100, 2) AS vlr_total_iss, f.ind_tipo_faturamento,
    f.nr_codigo_requisicao_compra, f.nr_rps, f.cd_transportadora, f.cd_montagem_carga, f.nr_nota_fiscal, f.nr_referencia,
    f.ds_especie, f.nr_quantidade, f.nr_peso_bruto, f.nr_peso_liquido, f.fg_presente, f.fg_espelho, f.fg_cancelado, f.nr_chave,
    f.ind_status_nfe
  FROM tb_faturamento f
  LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente
  LEFT JOIN tb_condicao_faturamento cf ON cf.cd_condicao_faturamento = f.cd_condicao_faturamento
  JOIN (SELECT fn_faturamento_total_servicos(p_cd_faturamento) AS vlr_total_servicos) t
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
  SET v_cd = IFNULL(NULLIF(p_cd_faturamento, 0), (SELECT MAX(l.cd_faturamento) FROM tb_faturamento_linha l WHERE l.cd_ordem_servico = p_cd_ordem_servico));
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


-- clsNotaFiscalEletronicaBusca.Inserir: a document found in the national environment (its XML as bytes, when given). The whole
-- NF-e of a key already stored takes that row (keeping its manifest status and ciência date when it brings none).
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_eletronica_busca_inclui(IN p_xml LONGTEXT, IN p_ds_xml LONGBLOB)
BEGIN
  INSERT INTO tb_nota_fiscal_eletronica_busca (nr_chave, nr_cnpj, nr_inscricao_estadual_emitente, nr_protocolo, nr_nota_fiscal_eletronica, nr_serie, ds_emitente, ds_uf_origem, nr_valor_total_nf, dt_emissao, dt_autorizacao, ind_status_manifestacao, dt_realizacao_ciencia, fg_manifestacao_conclusiva, tipo_xml, fg_xml_completo, ds_xml)
  VALUES (NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_chave'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_cnpj'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_inscricao_estadual_emitente'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_protocolo'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_nota_fiscal_eletronica'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_serie'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@ds_emitente'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@ds_uf_origem'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@nr_valor_total_nf'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@dt_emissao'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@dt_autorizacao'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@ind_status_manifestacao'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@dt_realizacao_ciencia'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@fg_manifestacao_conclusiva'), ''), NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@tipo'), ''),
    IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_nfe_busca/dado_nfe_busca/@fg_completo'), ''), 0), p_ds_xml)
  ON DUPLICATE KEY UPDATE cd_nota_fiscal_eletronica_busca = LAST_INSERT_ID(cd_nota_fiscal_eletronica_busca),
    nr_cnpj = IF(VALUES(fg_xml_completo) = 1, VALUES(nr_cnpj), nr_cnpj), nr_inscricao_estadual_emitente = IF(VALUES(fg_xml_completo) = 1, VALUES(nr_inscricao_estadual_emitente), nr_inscricao_estadual_emitente),
    nr_protocolo = IF(VALUES(fg_xml_completo) = 1, VALUES(nr_protocolo), nr_protocolo), nr_nota_fiscal_eletronica = IF(VALUES(fg_xml_completo) = 1, VALUES(nr_nota_fiscal_eletronica), nr_nota_fiscal_eletronica),
    nr_serie = IF(VALUES(fg_xml_completo) = 1, VALUES(nr_serie), nr_serie), ds_emitente = IF(VALUES(fg_xml_completo) = 1, VALUES(ds_emitente), ds_emitente),
    ds_uf_origem = IF(VALUES(fg_xml_completo) = 1, VALUES(ds_uf_origem), ds_uf_origem), nr_valor_total_nf = IF(VALUES(fg_xml_completo) = 1, VALUES(nr_valor_total_nf), nr_valor_total_nf),
    dt_emissao = IF(VALUES(fg_xml_completo) = 1, VALUES(dt_emissao), dt_emissao), dt_autorizacao = IF(VALUES(fg_xml_completo) = 1, VALUES(dt_autorizacao), dt_autorizacao),
    ind_status_manifestacao = IF(VALUES(fg_xml_completo) = 1, IFNULL(VALUES(ind_status_manifestacao), ind_status_manifestacao), ind_status_manifestacao),
    dt_realizacao_ciencia = IF(VALUES(fg_xml_completo) = 1, IFNULL(VALUES(dt_realizacao_ciencia), dt_realizacao_ciencia), dt_realizacao_ciencia),
    tipo_xml = IF(VALUES(fg_xml_completo) = 1, VALUES(tipo_xml), tipo_xml), ds_xml = IF(VALUES(fg_xml_completo) = 1, VALUES(ds_xml), ds_xml),
    fg_xml_completo = IF(VALUES(fg_xml_completo) = 1, 1, fg_xml_completo);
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

-- ===================================================================== billing: further calls

-- clsFaturamento's c_pr_inclui: a billing from its XML, numbered as the automatic billing does.
CREATE OR REPLACE PROCEDURE pr_faturamento_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_faturamento_gera_automatico(p_xml, p_cd_usuario);
END$$

-- The segments' Faturar (Bebida, Distribuicao, Usinagem): the same billing. Heat treatment's lines carry the service
-- order they bill (cd_ordem_servico), which pr_faturamento_grava_itens keeps.
CREATE OR REPLACE PROCEDURE pr_segmento_bebida_faturamento_gera_automatico(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_faturamento_gera_automatico(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_distribuicao_faturamento_gera_automatico(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_faturamento_gera_automatico(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_faturamento_gera_automatico(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_faturamento_gera_automatico(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_faturamento_gera_automatico(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_faturamento_gera_automatico(p_xml, p_cd_usuario);
END$$

-- TratamentoTermico.clsFaturamento.Carregar: the billing (with the customer's state, its services' total and ISS), its
-- instalments, the customer's phones, the heat-treatment orders its lines bill, and the packaging of the first of them
-- (one row, empty when none).
CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_faturamento_seleciona(IN p_cd_faturamento INT, IN p_cd_operacao_fiscal INT)
BEGIN
  SELECT f.cd_faturamento, f.cd_cliente, IFNULL(c.ds_razao_social, f.ds_cliente) AS ds_razao_social_cliente, f.cd_executivo_conta,
    CAST(NULL AS CHAR) AS ds_nome_executivo_conta, f.cd_condicao_faturamento, cf.ds_condicao_faturamento,
    IFNULL(f.vlr_total_prod, 0) AS vlr_total_prod, IFNULL(f.vlr_ipi, 0) AS vlr_ipi, IFNULL(f.vlr_total_nf, 0) AS vlr_total_nf,
    f.fg_faturado, f.ind_movimentacao, f.ind_frete, IFNULL(f.cd_operacao_fiscal, p_cd_operacao_fiscal) AS cd_operacao_fiscal,
    f.ds_observacao, f.ds_observacao_operao_fiscal, f.ds_placa, f.ds_uf_placa, f.ds_cliente_fone, f.vlr_dolar_faturamento,
    IFNULL(f.ind_dolar_faturamento, 0) AS ind_dolar_faturamento, CAST(NULL AS CHAR) AS ds_observacoes_comerciais, f.nr_aliquota_iss,
    t.vlr_total_servicos, ROUND(t.vlr_total_servicos * f.nr_aliquota_iss / 100, 2) AS vlr_total_iss,
    e.ds_uf AS ds_uf_cliente, f.cd_transportadora, f.nr_nota_fiscal
  FROM tb_faturamento f
  LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente
  LEFT JOIN tb_condicao_faturamento cf ON cf.cd_condicao_faturamento = f.cd_condicao_faturamento
  LEFT JOIN tb_endereco e ON e.cd_endereco = IFNULL(f.cd_endereco, (SELECT MIN(x.cd_endereco) FROM tb_endereco x WHERE x.ds_dono = 'cliente' AND x.cd_dono = f.cd_cliente))
  JOIN (SELECT fn_faturamento_total_servicos(p_cd_faturamento) AS vlr_total_servicos) t
  WHERE f.cd_faturamento = p_cd_faturamento;
  SELECT cd_faturamento_parcela, cd_faturamento, vlr_parcela, dt_parcela, nr_nota_fiscal
  FROM tb_faturamento_parcela WHERE cd_faturamento = p_cd_faturamento ORDER BY dt_parcela, cd_faturamento_parcela;
  SELECT t.* FROM tb_telefone t JOIN tb_pessoa p ON p.cd_pessoa = t.cd_pessoa JOIN tb_endereco e ON e.cd_endereco = p.cd_endereco
  JOIN tb_faturamento f ON e.ds_dono = 'cliente' AND e.cd_dono = f.cd_cliente WHERE f.cd_faturamento = p_cd_faturamento;
  SELECT o.cd_ordem_producao AS cd_ordem_servico, o.nr_codigo_ordem_producao, o.cd_produto, o.nr_nf_cliente, o.nr_quantidade,
    o.nr_peso, o.cd_embalagem, o.nr_quantidade_embalagem
  FROM tb_ordem_producao_tratamento_termico o
  WHERE o.cd_ordem_producao IN (SELECT l.cd_ordem_servico FROM tb_faturamento_linha l WHERE l.cd_faturamento = p_cd_faturamento)
  ORDER BY o.cd_ordem_producao;
  SELECT o.cd_embalagem, o.nr_quantidade_embalagem
  FROM (SELECT 1 AS um) x
  LEFT JOIN tb_ordem_producao_tratamento_termico o ON o.cd_ordem_producao =
    (SELECT MIN(l.cd_ordem_servico) FROM tb_faturamento_linha l WHERE l.cd_faturamento = p_cd_faturamento);
END$$

-- clsFaturamento.PesqusarPedidosAfins(Packing): the sales orders the billing bills, then their items.
CREATE OR REPLACE PROCEDURE pr_faturamento_pedido_venda_afim_seleciona(IN p_cd_faturamento INT)
BEGIN
  SELECT pv.cd_pedido_venda, pv.cd_pedido_venda_site, pv.dt_inclusao, pv.cd_cliente, c.ds_razao_social, pv.ind_status_pedido_venda,
    pv.vlr_total, pv.cd_inventario
  FROM tb_faturamento_pedido_venda fpv
  JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = fpv.cd_pedido_venda
  LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
  WHERE fpv.cd_faturamento = p_cd_faturamento ORDER BY pv.cd_pedido_venda;
  SELECT pvp.cd_pedido_venda, pvp.cd_pedido_venda_produto, pvp.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_codigo_barra,
    pvp.nr_quantidade, pvp.vlr_unitario
  FROM tb_faturamento_pedido_venda fpv
  JOIN tb_pedido_venda_produto pvp ON pvp.cd_pedido_venda = fpv.cd_pedido_venda
  LEFT JOIN tb_produto p ON p.cd_produto = pvp.cd_produto
  WHERE fpv.cd_faturamento = p_cd_faturamento ORDER BY pvp.cd_pedido_venda, pvp.cd_pedido_venda_produto;
END$$

-- clsFaturamento.PesqusarOrdensServicoAfins: the service orders the billing's lines bill.
CREATE OR REPLACE PROCEDURE pr_faturamento_ordem_servico_afim_seleciona(IN p_cd_faturamento INT)
BEGIN
  SELECT o.cd_ordem_servico, o.cd_cliente, c.ds_razao_social, o.dt_solicitacao, o.ind_situacao, o.nr_rps, o.ds_observacao
  FROM tb_ordem_servico o
  LEFT JOIN tb_cliente c ON c.cd_cliente = o.cd_cliente
  WHERE o.cd_ordem_servico IN (SELECT l.cd_ordem_servico FROM tb_faturamento_linha l WHERE l.cd_faturamento = p_cd_faturamento)
  ORDER BY o.cd_ordem_servico;
END$$

-- clsFaturamento.Retornar: the order leaves the billing and is ready for billing again (status 2); a billing left
-- without orders is cancelled. Returns 1 when the order was in the billing, else 0.
CREATE OR REPLACE PROCEDURE pr_pedido_venda_retorna_faturamento(IN p_cd_faturamento INT, IN p_cd_pedido_venda INT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_retornado INT;
  DELETE FROM tb_faturamento_pedido_venda WHERE cd_faturamento = p_cd_faturamento AND cd_pedido_venda = p_cd_pedido_venda;
  SET v_retornado = ROW_COUNT();
  IF v_retornado > 0 THEN
    UPDATE tb_pedido_venda SET ind_status_pedido_venda = 2, cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
    WHERE cd_pedido_venda = p_cd_pedido_venda;
    IF NOT EXISTS (SELECT 1 FROM tb_faturamento_pedido_venda WHERE cd_faturamento = p_cd_faturamento) THEN
      UPDATE tb_faturamento SET fg_cancelado = 1, fg_faturado = 0, cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
      WHERE cd_faturamento = p_cd_faturamento;
    END IF;
  END IF;
  SELECT CAST(v_retornado AS INT) AS ind_retorno;
END$$

-- clsFaturamento.RecuperaNFe: before the billing's NF-e is built again, the queued documents of its number that SEFAZ
-- has not authorised (pending or refused) leave the queue and the billing's NF-e status is cleared.
CREATE OR REPLACE PROCEDURE pr_faturamento_recupera_nfe(IN p_cd_faturamento INT, IN p_cd_empresa_admin INT, IN p_cd_usuario INT)
BEGIN
  DELETE n FROM tb_nota_fiscal_eletronica n JOIN tb_faturamento f ON f.nr_nota_fiscal = n.nr_nota_fiscal_eletronica
  WHERE f.cd_faturamento = p_cd_faturamento AND n.cd_empresa_admin = p_cd_empresa_admin AND n.cd_nota_fiscal_eletronica_tipo = 1
    AND n.fg_entrada = 0 AND n.cd_nota_fiscal_eletronica_situacao IN (1, 3);
  UPDATE tb_faturamento SET ind_status_nfe = NULL, cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
  WHERE cd_faturamento = p_cd_faturamento;
END$$

-- clsFaturamento.ValidaFci: the order's products of imported content (origins 3, 5 and 8) that have no FCI number, or
-- only those of them named in the XML (any element with cd_produto); empty when none lacks it.
CREATE OR REPLACE PROCEDURE pr_faturamento_valida_fci(IN p_cd_pedido_venda INT, IN p_xml_produtos LONGTEXT)
BEGIN
  DECLARE v_produtos LONGTEXT DEFAULT REPLACE(TRIM(IFNULL(fn_xml_texto(p_xml_produtos, '//*/@cd_produto'), '')), ' ', ',');
  SELECT IFNULL(CONCAT('Produtos sem FCI: ', GROUP_CONCAT(DISTINCT p.nr_codigo_produto ORDER BY p.nr_codigo_produto SEPARATOR ', ')), '') AS ds_retorno
  FROM tb_produto p
  WHERE p.cd_origem_mercadoria IN (3, 5, 8) AND IFNULL(p.nr_fci, '') = ''
    AND IF(v_produtos = '', p.cd_produto IN (SELECT x.cd_produto FROM tb_pedido_venda_produto x WHERE x.cd_pedido_venda = p_cd_pedido_venda),
      FIND_IN_SET(p.cd_produto, v_produtos) > 0);
END$$

-- clsFaturamento.AtualizaEspelho: the mirror (preview) billing becomes the billing, its NF-e typed by hand or not.
CREATE OR REPLACE PROCEDURE pr_faturamento_atualiza_espelho(IN p_cd_faturamento INT, IN p_fg_nfe_manual TINYINT(1))
BEGIN
  UPDATE tb_faturamento SET fg_espelho = 0, fg_nfe_manual = IFNULL(p_fg_nfe_manual, 0), dt_alteracao = NOW()
  WHERE cd_faturamento = p_cd_faturamento;
END$$

-- Segmento.Bebida.clsFaturamento.Carregar(nr_rps): the observation, customer and NF-e status of the billing of an RPS.
CREATE OR REPLACE PROCEDURE pr_faturamento_seleciona_observacao(IN p_nr_rps INT)
BEGIN
  SELECT f.ds_observacao, f.cd_cliente, f.ind_status_nfe AS ind_nfe
  FROM tb_faturamento f WHERE f.nr_rps = p_nr_rps ORDER BY f.cd_faturamento DESC LIMIT 1;
END$$

-- Segmento.Bebida.clsFaturamento.CarregarItensEntrada: the items of a supplier's inbound invoice, with the given
-- percentage of each quantity (all of it when none is given).
CREATE OR REPLACE PROCEDURE pr_faturamento_entrada_seleciona(IN p_nr_nota_fiscal INT, IN p_nr_percentual_quantidade INT, IN p_cd_fornecedor INT)
BEGIN
  SELECT l.cd_faturamento_linha, l.cd_faturamento, f.nr_nota_fiscal, f.cd_fornecedor, l.cd_produto, l.cd_materia_prima, l.nr_codigo_item,
    l.ds_descricao_item, l.ds_unidade, l.nr_quantidade AS nr_quantidade_nota,
    CAST(l.nr_quantidade * IFNULL(p_nr_percentual_quantidade, 100) / 100 AS DECIMAL(18,4)) AS nr_quantidade, l.vlr_unitario,
    CAST(l.nr_quantidade * IFNULL(p_nr_percentual_quantidade, 100) / 100 * l.vlr_unitario AS DECIMAL(18,2)) AS vlr_total
  FROM tb_faturamento f JOIN tb_faturamento_linha l ON l.cd_faturamento = f.cd_faturamento
  WHERE f.ind_movimentacao = 0 AND f.nr_nota_fiscal = p_nr_nota_fiscal AND (p_cd_fornecedor IS NULL OR f.cd_fornecedor = p_cd_fornecedor)
  ORDER BY l.cd_faturamento_linha;
END$$

-- clsFaturamento.RetornaFaturamentoPedidoVenda: the billings of a sales order.
CREATE OR REPLACE PROCEDURE pr_faturamento_pedido_venda_seleciona(IN p_cd_pedido_venda INT)
BEGIN
  SELECT f.cd_faturamento, f.nr_nota_fiscal, f.nr_serie, f.nr_rps, f.nr_chave, f.ind_status_nfe, f.dt_emissao, f.vlr_total_nf,
    f.fg_cancelado, f.fg_nfc
  FROM tb_faturamento_pedido_venda fpv JOIN tb_faturamento f ON f.cd_faturamento = fpv.cd_faturamento
  WHERE fpv.cd_pedido_venda = p_cd_pedido_venda ORDER BY f.cd_faturamento;
END$$

-- clsFaturamento.PesquisaParcelas: the instalments of the billing of an invoice number, and of a purchase order (the
-- billing's purchase requisition) when given.
CREATE OR REPLACE PROCEDURE pr_parcelas_faturamento_seleciona(IN p_nr_nota_fiscal VARCHAR(20), IN p_cd_pedido_compra INT)
BEGIN
  SELECT p.cd_faturamento_parcela, p.cd_faturamento, f.nr_nota_fiscal, p.vlr_parcela, p.dt_parcela
  FROM tb_faturamento_parcela p JOIN tb_faturamento f ON f.cd_faturamento = p.cd_faturamento
  WHERE (IFNULL(p_nr_nota_fiscal, '') = '' OR f.nr_nota_fiscal = p_nr_nota_fiscal OR p.nr_nota_fiscal = p_nr_nota_fiscal)
    AND (p_cd_pedido_compra IS NULL OR f.nr_codigo_requisicao_compra = p_cd_pedido_compra)
  ORDER BY p.dt_parcela, p.cd_faturamento_parcela;
END$$

-- clsFaturamento.CarregaDadosIntercompany: what a company of the group needs to load the billing's NF-e as an inbound
-- one: the invoice, its issuer (this company) and its lines.
CREATE OR REPLACE PROCEDURE pr_carga_nfe_intercompany(IN p_cd_faturamento INT)
BEGIN
  SELECT f.cd_faturamento, f.nr_nota_fiscal, f.nr_serie, f.nr_chave, f.dt_emissao, f.vlr_total_prod, f.vlr_ipi, f.vlr_icms,
    f.vlr_total_nf, cfg.nr_cnpj AS ds_emitente_CNPJ, cfg.ds_razao_social AS ds_emitente_razao_social, c.nr_cnpj AS ds_destinatario_CNPJ,
    l.cd_faturamento_linha, l.cd_produto, IFNULL(l.nr_codigo_item, p.nr_codigo_produto) AS nr_codigo_item,
    IFNULL(l.ds_descricao_item, p.ds_produto) AS ds_descricao_item, l.ds_clasificao_fiscal, l.nr_codigo_cfop, l.ds_unidade,
    l.nr_quantidade, l.vlr_unitario, l.vlr_total, l.vlr_icms, l.vlr_ipi
  FROM tb_faturamento f
  JOIN tb_faturamento_linha l ON l.cd_faturamento = f.cd_faturamento
  LEFT JOIN tb_produto p ON p.cd_produto = l.cd_produto
  LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente
  LEFT JOIN tb_configuracao cfg ON cfg.cd_configuracao = 1
  WHERE f.cd_faturamento = p_cd_faturamento ORDER BY l.cd_faturamento_linha;
END$$

-- clsFaturamento.IncluiClienteGrupo: the billing shared between a customer and a customer group; returns its code.
CREATE OR REPLACE PROCEDURE pr_inclui_faturamento_cliente_grupo(IN p_cd_faturamento INT, IN p_cd_cliente INT, IN p_cd_grupo_cliente INT,
  IN p_ds_faturamento_cliente VARCHAR(200), IN p_ds_faturamento_grupo VARCHAR(200), IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_faturamento_cliente_grupo (cd_faturamento, cd_cliente, cd_grupo_cliente, ds_faturamento_cliente, ds_faturamento_grupo,
    cd_usuario_inclusao)
  VALUES (p_cd_faturamento, p_cd_cliente, p_cd_grupo_cliente, p_ds_faturamento_cliente, p_ds_faturamento_grupo, p_cd_usuario);
  SELECT CAST(LAST_INSERT_ID() AS INT) AS ds_retorno;
END$$

-- ===================================================================== billing-condition bands

-- clsFaixaCondicaoFaturamento.Inserir/Alterar (parameters by name): the band (xml/dados_condicao_faturamento_faixa/
-- dados_faixa/@vlr_faixa) with the conditions tied to it (dado_condicao_faturamento); Alterar replaces them.
CREATE OR REPLACE PROCEDURE pr_condicao_faturamento_faixa_inclui(IN xml_dados LONGTEXT, IN cd_usuario_inclusao INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE v_base VARCHAR(100) DEFAULT '/xml/dados_condicao_faturamento_faixa/dados_faixa';
  DECLARE v_faixa DECIMAL(18,2) DEFAULT fn_xml_valor(xml_dados, CONCAT(v_base, '/@vlr_faixa'));
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(xml_dados, CONCAT('count(', v_base, '/dado_condicao_faturamento)')), 0);
  IF n = 0 THEN
    INSERT INTO tb_condicao_faturamento_faixa (vlr_faixa, cd_usuario_inclusao) VALUES (v_faixa, cd_usuario_inclusao);
  END IF;
  WHILE i <= n DO
    INSERT INTO tb_condicao_faturamento_faixa (vlr_faixa, cd_condicao_faturamento, cd_usuario_inclusao)
    VALUES (v_faixa, fn_xml_valor(xml_dados, CONCAT(v_base, '/dado_condicao_faturamento[', i, ']/@cd_condicao_faturamento')), cd_usuario_inclusao);
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_condicao_faturamento_faixa_altera(IN xml_dados LONGTEXT, IN cd_usuario_inclusao INT)
BEGIN
  DELETE FROM tb_condicao_faturamento_faixa
  WHERE vlr_faixa = fn_xml_valor(xml_dados, '/xml/dados_condicao_faturamento_faixa/dados_faixa/@vlr_faixa');
  CALL pr_condicao_faturamento_faixa_inclui(xml_dados, cd_usuario_inclusao);
END$$

CREATE OR REPLACE PROCEDURE pr_condicao_faturamento_faixa_exclui(IN vlr_faixa DECIMAL(18,2))
BEGIN
  DELETE FROM tb_condicao_faturamento_faixa WHERE tb_condicao_faturamento_faixa.vlr_faixa = vlr_faixa;
END$$

-- clsFaixaCondicaoFaturamento.Carregar: the band (any band when none is given) with each condition tied to it, then
-- the conditions not tied to it.
CREATE OR REPLACE PROCEDURE pr_condicao_faturamento_faixa_seleciona(IN vlr_faixa DECIMAL(18,2))
BEGIN
  DECLARE v_faixa DECIMAL(18,2) DEFAULT vlr_faixa;
  SELECT f.vlr_faixa, f.cd_condicao_faturamento, c.ds_condicao_faturamento
  FROM tb_condicao_faturamento_faixa f LEFT JOIN tb_condicao_faturamento c ON c.cd_condicao_faturamento = f.cd_condicao_faturamento
  WHERE (v_faixa IS NULL OR f.vlr_faixa = v_faixa) AND f.cd_condicao_faturamento IS NOT NULL ORDER BY f.vlr_faixa, f.cd_condicao_faturamento;
  SELECT c.cd_condicao_faturamento, c.ds_condicao_faturamento FROM tb_condicao_faturamento c
  WHERE NOT EXISTS (SELECT 1 FROM tb_condicao_faturamento_faixa f WHERE f.cd_condicao_faturamento = c.cd_condicao_faturamento
    AND (v_faixa IS NULL OR f.vlr_faixa = v_faixa))
  ORDER BY c.cd_condicao_faturamento;
END$$

-- clsFaixaCondicaoFaturamento.SelecionaPaginada: the bands between two values, tied to a condition when given.
CREATE OR REPLACE PROCEDURE pr_condicao_faturamento_faixa_seleciona_paginada(IN p_vlr_min DECIMAL(18,2), IN p_vlr_max DECIMAL(18,2),
  IN p_cd_condicao_faturamento INT)
BEGIN
  SELECT f.vlr_faixa, CAST(COUNT(f.cd_condicao_faturamento) AS INT) AS nr_condicoes,
    GROUP_CONCAT(c.ds_condicao_faturamento ORDER BY c.ds_condicao_faturamento SEPARATOR ', ') AS ds_condicoes_faturamento
  FROM tb_condicao_faturamento_faixa f LEFT JOIN tb_condicao_faturamento c ON c.cd_condicao_faturamento = f.cd_condicao_faturamento
  WHERE (p_vlr_min IS NULL OR f.vlr_faixa >= p_vlr_min) AND (p_vlr_max IS NULL OR f.vlr_faixa <= p_vlr_max)
    AND (p_cd_condicao_faturamento IS NULL OR EXISTS (SELECT 1 FROM tb_condicao_faturamento_faixa x WHERE x.vlr_faixa = f.vlr_faixa
      AND x.cd_condicao_faturamento = p_cd_condicao_faturamento))
  GROUP BY f.vlr_faixa ORDER BY f.vlr_faixa;
END$$

-- ===================================================================== correction letters: list, change, letter

-- clsFaturamentoCartaCorrecao.Alterar: the billing's correction letter still waiting for SEFAZ takes the corrections
-- sent (and a CT-e letter its list of corrected fields, xml/dados_carta_correcao_eletronica/dados_retificacoes_cte).
CREATE OR REPLACE PROCEDURE pr_faturamento_carta_correcao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_base VARCHAR(100) DEFAULT '/xml/dados_carta_correcao_eletronica/dado_carta_correcao_eletronica';
  DECLARE v_cd INT;
  DECLARE v_cte TINYINT(1) DEFAULT IFNULL(fn_xml_valor(p_xml, CONCAT(v_base, '/@fg_cte')), 0);
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, 'count(/xml/dados_carta_correcao_eletronica/dados_retificacoes_cte/dado_retificacoes_cte)'), 0);
  SELECT MAX(cd_carta_correcao_eletronica) INTO v_cd FROM tb_carta_correcao_eletronica
  WHERE cd_faturamento = fn_xml_valor(p_xml, CONCAT(v_base, '/@cd_faturamento')) AND cd_status = 1;
  UPDATE tb_carta_correcao_eletronica SET fg_cte = v_cte,
    ds_correcao = IFNULL(fn_xml_valor(p_xml, CONCAT(v_base, '/@ds_retificacoes')), ds_correcao),
    nr_nota_fiscal = IFNULL(fn_xml_valor(p_xml, CONCAT(v_base, '/@nr_nota_fiscal')), nr_nota_fiscal),
    nr_chave = IFNULL(fn_xml_valor(p_xml, CONCAT(v_base, '/@nr_chave_nfe')), nr_chave),
    cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
  WHERE cd_carta_correcao_eletronica = v_cd;
  IF v_cte = 1 AND v_cd IS NOT NULL THEN
    CALL pr_xml_linhas_grava(p_xml, '/xml/dados_carta_correcao_eletronica/dados_retificacoes_cte/dado_retificacoes_cte',
      'tb_carta_correcao_eletronica_cte', 'cd_carta_correcao_eletronica', v_cd);
  END IF;
END$$

-- The billing's correction letters still waiting for SEFAZ are dropped.
CREATE OR REPLACE PROCEDURE pr_faturamento_carta_correcao_exclui(IN p_cd_faturamento INT, IN p_cd_usuario INT)
BEGIN
  DELETE c FROM tb_carta_correcao_eletronica_cte c JOIN tb_carta_correcao_eletronica l ON l.cd_carta_correcao_eletronica = c.cd_carta_correcao_eletronica
  WHERE l.cd_faturamento = p_cd_faturamento AND l.cd_status = 1;
  DELETE FROM tb_carta_correcao_eletronica WHERE cd_faturamento = p_cd_faturamento AND cd_status = 1;
END$$

-- clsFaturamentoCartaCorrecao.Carregar: the paper letter of the billing: the company's city and the date of its latest
-- letter (today when none), the letter's kind and the 36 checks of the form unmarked, and the corrections written.
CREATE OR REPLACE PROCEDURE pr_faturamento_carta_correcao_seleciona(IN p_cd_faturamento INT)
BEGIN
  SELECT f.cd_faturamento, cc.fg_cte, cfg.ds_cidade AS ds_local, IFNULL(cc.dt_inclusao, NOW()) AS dt_carta, 0 AS fg_tipo,
    0 AS fg_especificacao1, 0 AS fg_especificacao2, 0 AS fg_especificacao3, 0 AS fg_especificacao4, 0 AS fg_especificacao5,
    0 AS fg_especificacao6, 0 AS fg_especificacao7, 0 AS fg_especificacao8, 0 AS fg_especificacao9, 0 AS fg_especificacao10,
    0 AS fg_especificacao11, 0 AS fg_especificacao12, 0 AS fg_especificacao13, 0 AS fg_especificacao14, 0 AS fg_especificacao15,
    0 AS fg_especificacao16, 0 AS fg_especificacao17, 0 AS fg_especificacao18, 0 AS fg_especificacao19, 0 AS fg_especificacao20,
    0 AS fg_especificacao21, 0 AS fg_especificacao22, 0 AS fg_especificacao23, 0 AS fg_especificacao24, 0 AS fg_especificacao25,
    0 AS fg_especificacao26, 0 AS fg_especificacao27, 0 AS fg_especificacao28, 0 AS fg_especificacao29, 0 AS fg_especificacao30,
    0 AS fg_especificacao31, 0 AS fg_especificacao32, 0 AS fg_especificacao33, 0 AS fg_especificacao34, 0 AS fg_especificacao35,
    0 AS fg_especificacao36, CAST(NULL AS CHAR) AS ds_especificacao32, CAST(NULL AS CHAR) AS ds_especificacao33,
    CAST(NULL AS CHAR) AS ds_especificacao34, CAST(NULL AS CHAR) AS ds_especificacao35, CAST(NULL AS CHAR) AS ds_especificacao36,
    CAST(NULL AS CHAR) AS ds_irregularidades, cc.ds_correcao AS ds_retificacoes
  FROM tb_faturamento f
  LEFT JOIN tb_configuracao cfg ON cfg.cd_configuracao = 1
  LEFT JOIN tb_carta_correcao_eletronica cc ON cc.cd_carta_correcao_eletronica =
    (SELECT MAX(x.cd_carta_correcao_eletronica) FROM tb_carta_correcao_eletronica x WHERE x.cd_faturamento = f.cd_faturamento)
  WHERE f.cd_faturamento = p_cd_faturamento;
END$$

-- clsFaturamentoCartaCorrecao.Pesquisar and PesquisarCCe: billings filtered by customer, instalment dates, only those
-- with a letter, account executive and invoice number (PesquisarCCe also by the CT-e number of a CT-e letter), with
-- their latest letter; one page, then the total count.
CREATE OR REPLACE PROCEDURE pr_faturamento_carta_correcao_seleciona_paginada(IN p_cd_cliente INT, IN p_dt_parcela_de DATETIME,
  IN p_dt_parcela_ate DATETIME, IN p_fg_com_carta TINYINT(1), IN p_ds_reservado VARCHAR(100), IN p_cd_executivo_conta INT,
  IN p_nr_nota_fiscal INT, IN p_nr_cte INT, IN p_page_number INT, IN p_page_size INT, IN p_sort VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_page_size, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page_number, 1), 1) - 1) * v_tamanho;
  CREATE OR REPLACE TEMPORARY TABLE tmp_carta_pesquisa AS
  SELECT f.cd_faturamento, f.nr_nota_fiscal, f.nr_serie, f.nr_chave, f.dt_emissao, f.cd_cliente,
    IFNULL(c.ds_razao_social, f.ds_cliente) AS ds_razao_social_cliente, f.vlr_total_nf, cc.cd_carta_correcao_eletronica,
    cc.fg_cte, cc.nr_nota_fiscal AS nr_cte, cc.ds_correcao AS ds_retificacoes, cc.cd_status AS ind_cce, cc.nr_protocolo,
    cc.dt_inclusao AS dt_carta,
    (SELECT CAST(COUNT(*) AS INT) FROM tb_carta_correcao_eletronica x WHERE x.cd_faturamento = f.cd_faturamento) AS nr_quantidade_correcao
  FROM tb_faturamento f
  LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente
  LEFT JOIN tb_carta_correcao_eletronica cc ON cc.cd_carta_correcao_eletronica =
    (SELECT MAX(x.cd_carta_correcao_eletronica) FROM tb_carta_correcao_eletronica x WHERE x.cd_faturamento = f.cd_faturamento)
  WHERE f.ind_movimentacao = 1 AND f.nr_nota_fiscal IS NOT NULL
    AND (p_cd_cliente IS NULL OR f.cd_cliente = p_cd_cliente)
    AND (p_cd_executivo_conta IS NULL OR f.cd_executivo_conta = p_cd_executivo_conta)
    AND (p_nr_nota_fiscal IS NULL OR f.nr_nota_fiscal = p_nr_nota_fiscal)
    AND (IFNULL(p_fg_com_carta, 0) = 0 OR cc.cd_carta_correcao_eletronica IS NOT NULL)
    AND (p_nr_cte IS NULL OR EXISTS (SELECT 1 FROM tb_carta_correcao_eletronica x WHERE x.cd_faturamento = f.cd_faturamento
      AND x.fg_cte = 1 AND x.nr_nota_fiscal = p_nr_cte))
    AND (p_dt_parcela_de IS NULL OR EXISTS (SELECT 1 FROM tb_faturamento_parcela x WHERE x.cd_faturamento = f.cd_faturamento AND x.dt_parcela >= p_dt_parcela_de))
    AND (p_dt_parcela_ate IS NULL OR EXISTS (SELECT 1 FROM tb_faturamento_parcela x WHERE x.cd_faturamento = f.cd_faturamento AND x.dt_parcela <= p_dt_parcela_ate));
  SELECT * FROM tmp_carta_pesquisa ORDER BY cd_faturamento DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total_registros FROM tmp_carta_pesquisa;
  DROP TEMPORARY TABLE tmp_carta_pesquisa;
END$$

CREATE OR REPLACE PROCEDURE pr_faturamento_carta_correcao_eletronica_seleciona_paginada(IN p_cd_cliente INT, IN p_dt_parcela_de DATETIME,
  IN p_dt_parcela_ate DATETIME, IN p_fg_com_carta TINYINT(1), IN p_ds_reservado VARCHAR(100), IN p_cd_executivo_conta INT,
  IN p_nr_nota_fiscal INT, IN p_nr_cte INT, IN p_page_number INT, IN p_page_size INT, IN p_sort VARCHAR(100))
BEGIN
  CALL pr_faturamento_carta_correcao_seleciona_paginada(p_cd_cliente, p_dt_parcela_de, p_dt_parcela_ate, p_fg_com_carta, p_ds_reservado,
    p_cd_executivo_conta, p_nr_nota_fiscal, p_nr_cte, p_page_number, p_page_size, p_sort);
END$$

-- ===================================================================== NF-e queue: further calls

-- The company's billing of an NF-e access key: the one that carries it, or the one of its series and number.
CREATE OR REPLACE FUNCTION fn_faturamento_da_chave(p_nr_chave VARCHAR(60)) RETURNS INT READS SQL DATA
RETURN IFNULL((SELECT MAX(f.cd_faturamento) FROM tb_faturamento f WHERE f.nr_chave = p_nr_chave),
  (SELECT MAX(f.cd_faturamento) FROM tb_faturamento f WHERE f.ind_movimentacao = 1 AND LENGTH(p_nr_chave) = 44
     AND f.nr_nota_fiscal = CAST(SUBSTRING(p_nr_chave, 26, 9) AS INT) AND LPAD(f.nr_serie, 3, '0') = SUBSTRING(p_nr_chave, 23, 3)))$$

-- clsNotaFiscalEletronica.CarregarChave: the queued documents of an access key, with the billing of their number.
CREATE OR REPLACE PROCEDURE pr_chave_seleciona(IN p_nr_chave VARCHAR(60))
BEGIN
  SELECT n.cd_nota_fiscal_eletronica, n.cd_empresa_admin, n.cd_nota_fiscal_eletronica_tipo, n.cd_nota_fiscal_eletronica_situacao,
    n.nr_chave, n.nr_nota_fiscal_eletronica, n.nr_protocolo, n.nr_protocolo_autorizacao, n.nr_codigo_retorno, n.ds_retorno,
    n.nr_tpemissao, n.fg_entrada, n.dt_emissao, n.dt_resposta, f.cd_faturamento, f.cd_cliente, f.vlr_total_nf
  FROM tb_nota_fiscal_eletronica n
  LEFT JOIN tb_faturamento f ON f.cd_faturamento = fn_faturamento_da_chave(n.nr_chave)
  WHERE n.nr_chave = TRIM(p_nr_chave) ORDER BY n.cd_nota_fiscal_eletronica;
END$$

-- clsNotaFiscalEletronica.RetornaPedidoVendaDaNota: the sales orders of the billing of an access key.
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_eletronica_retorna_pedido_venda(IN p_nr_chave VARCHAR(60))
BEGIN
  SELECT pv.cd_pedido_venda, pv.cd_pedido_venda_site, pv.cd_cliente, f.cd_faturamento, f.nr_nota_fiscal, f.nr_chave
  FROM tb_faturamento f
  JOIN tb_faturamento_pedido_venda fpv ON fpv.cd_faturamento = f.cd_faturamento
  JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = fpv.cd_pedido_venda
  WHERE f.cd_faturamento = fn_faturamento_da_chave(TRIM(p_nr_chave)) ORDER BY pv.cd_pedido_venda;
END$$

-- clsNotaFiscalEletronica.RetornarNFSe: the NFS-e of that number goes back to be sent again: its billing's status is
-- cleared and its service documents not authorised leave the queue.
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_eletronica_retornar_nfse(IN p_nr_nota_fiscal INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_nota_fiscal_eletronica WHERE cd_nota_fiscal_eletronica_tipo IN (5, 6) AND cd_nota_fiscal_eletronica_situacao <> 2
    AND (nr_nota_fiscal_eletronica = p_nr_nota_fiscal
      OR nr_rps IN (SELECT f.nr_rps FROM tb_faturamento f WHERE f.nr_referencia = p_nr_nota_fiscal));
  UPDATE tb_faturamento SET ind_status_nfe = NULL, cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
  WHERE nr_rps IS NOT NULL AND (nr_referencia = p_nr_nota_fiscal OR nr_nota_fiscal = p_nr_nota_fiscal);
END$$

-- clsNotaFiscalEletronica.CarregarStatusCancelamento: 1 when the RPS's NFS-e was cancelled (its cancellation
-- authorised, a status set on it, or its billing's NF-e status 4), else 0; always one row.
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_eletronica_seleciona_cancelamento(IN p_cd_empresa_admin INT, IN p_nr_rps INT)
BEGIN
  SELECT CAST(CASE WHEN EXISTS (SELECT 1 FROM tb_nota_fiscal_eletronica n WHERE n.cd_empresa_admin = p_cd_empresa_admin AND n.nr_rps = p_nr_rps
        AND ((n.cd_nota_fiscal_eletronica_tipo = 6 AND n.cd_nota_fiscal_eletronica_situacao = 2) OR n.cd_status_cancelamento = 1))
      OR EXISTS (SELECT 1 FROM tb_faturamento f WHERE f.nr_rps = p_nr_rps AND f.ind_status_nfe = 4)
    THEN 1 ELSE 0 END AS INT) AS cd_status_cancelamento;
END$$

-- clsNotaFiscalEletronica.RelatorioNotaFiscalConsumidor: what the NFC-e of a billing prints: the sale with its issuer,
-- customer and the queued document of the given type (1, the NF-e/NFC-e, when none) with its key and protocol; its
-- items; its payments.
CREATE OR REPLACE PROCEDURE pr_relatorio_nota_fiscal_consumidor_detalhe(IN p_cd_faturamento INT, IN p_cd_tipo INT)
BEGIN
  SELECT f.cd_faturamento, f.nr_nota_fiscal, f.nr_serie, f.dt_emissao, f.vlr_total_prod, f.vlr_total_desconto, f.vlr_frete,
    f.vlr_total_nf, f.fg_nfc, cfg.ds_razao_social, cfg.nr_cnpj, cfg.nr_ie, cfg.ds_endereco, cfg.nr_numero, cfg.ds_bairro,
    cfg.ds_cidade, cfg.ds_UF, IFNULL(c.ds_razao_social, f.ds_cliente) AS ds_cliente, IFNULL(c.nr_cnpj, c.nr_cpf) AS nr_documento_cliente,
    IFNULL(n.nr_chave, f.nr_chave) AS nr_chave, n.nr_protocolo_autorizacao, n.dt_resposta AS dt_autorizacao, n.nr_tpemissao,
    (SELECT CAST(COUNT(*) AS INT) FROM tb_faturamento_linha l WHERE l.cd_faturamento = f.cd_faturamento) AS nr_itens
  FROM tb_faturamento f
  LEFT JOIN tb_configuracao cfg ON cfg.cd_configuracao = 1
  LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente
  LEFT JOIN tb_nota_fiscal_eletronica n ON n.cd_nota_fiscal_eletronica = (SELECT MAX(x.cd_nota_fiscal_eletronica) FROM tb_nota_fiscal_eletronica x
    WHERE x.nr_nota_fiscal_eletronica = f.nr_nota_fiscal AND x.cd_nota_fiscal_eletronica_tipo = IFNULL(p_cd_tipo, 1) AND x.fg_entrada = 0)
  WHERE f.cd_faturamento = p_cd_faturamento;
  SELECT l.cd_faturamento_linha, IFNULL(l.nr_codigo_item, p.nr_codigo_produto) AS nr_codigo_produto,
    IFNULL(l.ds_descricao_item, p.ds_produto) AS ds_produto, IFNULL(l.ds_unidade, 'UN') AS ds_unidade, l.nr_quantidade, l.vlr_unitario, l.vlr_total
  FROM tb_faturamento_linha l LEFT JOIN tb_produto p ON p.cd_produto = l.cd_produto
  WHERE l.cd_faturamento = p_cd_faturamento ORDER BY l.cd_faturamento_linha;
  SELECT cd_faturamento_parcela, dt_parcela, vlr_parcela FROM tb_faturamento_parcela
  WHERE cd_faturamento = p_cd_faturamento ORDER BY dt_parcela, cd_faturamento_parcela;
END$$

-- ===================================================================== documents found: list, status, delete

-- clsNotaFiscalEletronicaBusca.AtualizaStatus: a document whose whole NF-e is now recorded as an inbound billing counts
-- as complete, and one with a conclusive manifest (confirmed, unknown or denied) as concluded.
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_eletronica_busca_atualiza_status()
BEGIN
  UPDATE tb_nota_fiscal_eletronica_busca b SET b.fg_xml_completo = 1
  WHERE b.fg_xml_completo = 0 AND EXISTS (SELECT 1 FROM tb_faturamento f WHERE f.nr_chave = b.nr_chave AND f.ind_movimentacao = 0);
  UPDATE tb_nota_fiscal_eletronica_busca SET fg_manifestacao_conclusiva = 1
  WHERE fg_manifestacao_conclusiva = 0 AND ind_status_manifestacao IN (2, 3, 4);
END$$

-- clsNotaFiscalEletronicaBusca.Excluir: the document of that key leaves the list; returns its code (NULL when none).
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_eletronica_busca_exclui(IN p_nr_chave VARCHAR(60))
BEGIN
  DECLARE v_cd INT;
  SELECT cd_nota_fiscal_eletronica_busca INTO v_cd FROM tb_nota_fiscal_eletronica_busca WHERE nr_chave = p_nr_chave;
  DELETE FROM tb_nota_fiscal_eletronica_busca WHERE nr_chave = p_nr_chave;
  SELECT v_cd AS cd_nota_fiscal_eletronica_busca;
END$$

-- clsNotaFiscalEletronicaBusca.Pesquisar: documents found, by issuer CNPJ, number, manifest status, kind (NF-e/CT-e),
-- issue and inclusion dates; PesquisarNotasBusca (p_fg_pendente) only those whose whole XML is still to be fetched.
-- One page, then the total count.
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_eletronica_busca_seleciona_paginada(IN p_nr_cnpj VARCHAR(20), IN p_nr_nota_fiscal INT,
  IN p_ind_status_manifestacao INT, IN p_tipo_xml INT, IN p_dt_emissao_de DATETIME, IN p_dt_emissao_ate DATETIME,
  IN p_dt_inclusao_de DATETIME, IN p_dt_inclusao_ate DATETIME, IN p_fg_pendente TINYINT(1), IN p_page_number INT, IN p_page_size INT,
  IN p_sort VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_page_size, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page_number, 1), 1) - 1) * v_tamanho;
  CREATE OR REPLACE TEMPORARY TABLE tmp_busca_pesquisa AS
  SELECT b.cd_nota_fiscal_eletronica_busca, b.nr_chave, b.nr_cnpj, b.nr_inscricao_estadual_emitente, b.nr_protocolo,
    b.nr_nota_fiscal_eletronica, b.nr_serie, b.ds_emitente, b.ds_uf_origem, b.nr_valor_total_nf, b.dt_emissao, b.dt_autorizacao,
    b.dt_realizacao_ciencia, b.ind_status_manifestacao, b.tipo_xml, b.fg_xml_completo, b.fg_manifestacao_conclusiva, b.dt_inclusao
  FROM tb_nota_fiscal_eletronica_busca b
  WHERE (IFNULL(p_nr_cnpj, '') = '' OR b.nr_cnpj = REPLACE(REPLACE(REPLACE(p_nr_cnpj, '.', ''), '/', ''), '-', ''))
    AND (p_nr_nota_fiscal IS NULL OR b.nr_nota_fiscal_eletronica = p_nr_nota_fiscal)
    AND (p_ind_status_manifestacao IS NULL OR b.ind_status_manifestacao = p_ind_status_manifestacao)
    AND (p_tipo_xml IS NULL OR b.tipo_xml = p_tipo_xml)
    AND (p_dt_emissao_de IS NULL OR b.dt_emissao >= p_dt_emissao_de)
    AND (p_dt_emissao_ate IS NULL OR b.dt_emissao < p_dt_emissao_ate + INTERVAL 1 DAY)
    AND (p_dt_inclusao_de IS NULL OR b.dt_inclusao >= p_dt_inclusao_de)
    AND (p_dt_inclusao_ate IS NULL OR b.dt_inclusao < p_dt_inclusao_ate + INTERVAL 1 DAY)
    AND (IFNULL(p_fg_pendente, 0) = 0 OR b.fg_xml_completo = 0);
  SELECT * FROM tmp_busca_pesquisa ORDER BY dt_emissao DESC, cd_nota_fiscal_eletronica_busca DESC LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total_registros FROM tmp_busca_pesquisa;
  DROP TEMPORARY TABLE tmp_busca_pesquisa;
END$$

-- The lines of an NF-e (its det elements, in the NF-e layout, alone or inside nfeProc) as a billing's lines, each
-- product found by its code (cProd): the import and outsourcing billings below.
CREATE OR REPLACE PROCEDURE pr_faturamento_grava_itens_nfe(IN p_xml LONGTEXT, IN p_cd INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE d VARCHAR(40);
  WHILE i <= fn_xml_texto(p_xml, 'count(//det)') DO
    SET d = CONCAT('//det[', i, ']/');
    INSERT INTO tb_faturamento_linha (cd_faturamento, cd_produto, nr_codigo_item, ds_descricao_item, ds_codigo_barras,
      ds_clasificao_fiscal, nr_codigo_cfop, ds_unidade, nr_quantidade, vlr_unitario, vlr_total, nr_origem_mercadoria,
      ds_situacao_tributaria, vlr_base_calculo_icms, nr_perc_icms, vlr_icms, ds_situacao_tributaria_IPI, vlr_base_calculo_ipi,
      nr_perc_ipi, vlr_ipi, ds_situacao_tributaria_PIS, vlr_base_calculo_PIS, nr_aliquota_PIS, vlr_PIS,
      ds_situacao_tributaria_COFINS, vlr_base_calculo_COFINS, nr_aliquota_COFINS, vlr_COFINS, ds_informacao_adicional_produto)
    VALUES (p_cd,
      (SELECT MIN(p.cd_produto) FROM tb_produto p WHERE p.nr_codigo_produto = fn_xml_valor(p_xml, CONCAT(d, 'prod/cProd'))),
      fn_xml_valor(p_xml, CONCAT(d, 'prod/cProd')), fn_xml_valor(p_xml, CONCAT(d, 'prod/xProd')),
      NULLIF(fn_xml_valor(p_xml, CONCAT(d, 'prod/cEAN')), 'SEM GTIN'), fn_xml_valor(p_xml, CONCAT(d, 'prod/NCM')),
      fn_xml_valor(p_xml, CONCAT(d, 'prod/CFOP')), fn_xml_valor(p_xml, CONCAT(d, 'prod/uCom')),
      fn_xml_valor(p_xml, CONCAT(d, 'prod/qCom')), fn_xml_valor(p_xml, CONCAT(d, 'prod/vUnCom')),
      fn_xml_valor(p_xml, CONCAT(d, 'prod/vProd')), fn_xml_valor(p_xml, CONCAT(d, 'imposto/ICMS/*/orig')),
      NULLIF(CONCAT(fn_xml_texto(p_xml, CONCAT(d, 'imposto/ICMS/*/orig')), fn_xml_texto(p_xml, CONCAT(d, 'imposto/ICMS/*/CST')),
        fn_xml_texto(p_xml, CONCAT(d, 'imposto/ICMS/*/CSOSN'))), ''),
      fn_xml_valor(p_xml, CONCAT(d, 'imposto/ICMS/*/vBC')), fn_xml_valor(p_xml, CONCAT(d, 'imposto/ICMS/*/pICMS')),
      fn_xml_valor(p_xml, CONCAT(d, 'imposto/ICMS/*/vICMS')), fn_xml_valor(p_xml, CONCAT(d, 'imposto/IPI/*/CST')),
      fn_xml_valor(p_xml, CONCAT(d, 'imposto/IPI/IPITrib/vBC')), fn_xml_valor(p_xml, CONCAT(d, 'imposto/IPI/IPITrib/pIPI')),
      fn_xml_valor(p_xml, CONCAT(d, 'imposto/IPI/IPITrib/vIPI')), fn_xml_valor(p_xml, CONCAT(d, 'imposto/PIS/*/CST')),
      fn_xml_valor(p_xml, CONCAT(d, 'imposto/PIS/*/vBC')), fn_xml_valor(p_xml, CONCAT(d, 'imposto/PIS/*/pPIS')),
      fn_xml_valor(p_xml, CONCAT(d, 'imposto/PIS/*/vPIS')), fn_xml_valor(p_xml, CONCAT(d, 'imposto/COFINS/*/CST')),
      fn_xml_valor(p_xml, CONCAT(d, 'imposto/COFINS/*/vBC')), fn_xml_valor(p_xml, CONCAT(d, 'imposto/COFINS/*/pCOFINS')),
      fn_xml_valor(p_xml, CONCAT(d, 'imposto/COFINS/*/vCOFINS')), fn_xml_valor(p_xml, CONCAT(d, 'infAdProd')));
    SET i = i + 1;
  END WHILE;
END$$

-- clsFaturamento.Faturar(xmlNfe, user, supplier, observations, carrier, volume): the company's own inbound NF-e of an
-- import, from the data of that NF-e (NF-e layout: its operation, freight, items with their taxes, totals): an inbound
-- billing (ind_movimentacao 0) of the foreign supplier, with the carrier, the volume count and the observations given,
-- each line's CFOP 3102 unless the XML names one, the totals the XML leaves out summed from the lines, and the next
-- number of the company's series. Returns the invoice number and the billing.
CREATE OR REPLACE PROCEDURE pr_geracao_automatica_nfe_importacao(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_cd_fornecedor INT,
  IN p_ds_observacao TEXT, IN p_cd_transportadora INT, IN p_nr_volume INT)
BEGIN
  DECLARE v_cd INT;
  DECLARE v_serie INT DEFAULT IFNULL((SELECT nr_serie_nota_fiscal FROM tb_configuracao WHERE cd_configuracao = 1), 1);
  DECLARE v_numero INT;
  INSERT INTO tb_faturamento (ind_movimentacao, cd_fornecedor, cd_transportadora, nr_quantidade, ds_observacao, nr_serie,
    dt_emissao, dt_saida_entrada, ds_natureza_operacao, ind_frete, vlr_base_icms, vlr_icms, vlr_base_icms_substituicao,
    vlr_icms_substituicao, vlr_total_prod, vlr_frete, vlr_seguro, vlr_despesas, vlr_total_desconto, vlr_II, vlr_ipi, vlr_PIS,
    vlr_COFINS, vlr_total_nf, cd_usuario_inclusao)
  VALUES (0, p_cd_fornecedor, p_cd_transportadora, p_nr_volume, NULLIF(p_ds_observacao, ''), v_serie, NOW(), NOW(),
    IFNULL(fn_xml_valor(p_xml, '//ide/natOp'), 'Importacao'), fn_xml_valor(p_xml, '//transp/modFrete'),
    fn_xml_valor(p_xml, '//ICMSTot/vBC'), fn_xml_valor(p_xml, '//ICMSTot/vICMS'), fn_xml_valor(p_xml, '//ICMSTot/vBCST'),
    fn_xml_valor(p_xml, '//ICMSTot/vST'), fn_xml_valor(p_xml, '//ICMSTot/vProd'), fn_xml_valor(p_xml, '//ICMSTot/vFrete'),
    fn_xml_valor(p_xml, '//ICMSTot/vSeg'), fn_xml_valor(p_xml, '//ICMSTot/vOutro'), fn_xml_valor(p_xml, '//ICMSTot/vDesc'),
    fn_xml_valor(p_xml, '//ICMSTot/vII'), fn_xml_valor(p_xml, '//ICMSTot/vIPI'), fn_xml_valor(p_xml, '//ICMSTot/vPIS'),
    fn_xml_valor(p_xml, '//ICMSTot/vCOFINS'), fn_xml_valor(p_xml, '//ICMSTot/vNF'), p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_faturamento_grava_itens_nfe(p_xml, v_cd);
  UPDATE tb_faturamento_linha SET nr_codigo_cfop = IFNULL(nr_codigo_cfop, 3102) WHERE cd_faturamento = v_cd;
  UPDATE tb_faturamento f
    JOIN (SELECT SUM(vlr_total) AS prod, SUM(IFNULL(vlr_base_calculo_icms, 0)) AS bc, SUM(IFNULL(vlr_icms, 0)) AS icms,
            SUM(IFNULL(vlr_ipi, 0)) AS ipi, SUM(IFNULL(vlr_PIS, 0)) AS pis, SUM(IFNULL(vlr_COFINS, 0)) AS cofins
          FROM tb_faturamento_linha WHERE cd_faturamento = v_cd) t
  SET f.vlr_total_prod = IFNULL(f.vlr_total_prod, t.prod), f.vlr_base_icms = IFNULL(f.vlr_base_icms, t.bc),
      f.vlr_icms = IFNULL(f.vlr_icms, t.icms), f.vlr_ipi = IFNULL(f.vlr_ipi, t.ipi), f.vlr_PIS = IFNULL(f.vlr_PIS, t.pis),
      f.vlr_COFINS = IFNULL(f.vlr_COFINS, t.cofins),
      f.vlr_total_nf = IFNULL(f.vlr_total_nf, IFNULL(t.prod, 0) + IFNULL(f.vlr_II, 0) + IFNULL(t.ipi, 0) + IFNULL(f.vlr_frete, 0)
        + IFNULL(f.vlr_seguro, 0) + IFNULL(f.vlr_despesas, 0) + IFNULL(f.vlr_icms_substituicao, 0) - IFNULL(f.vlr_total_desconto, 0))
  WHERE f.cd_faturamento = v_cd;
  SET v_numero = fn_faturamento_proximo_numero(v_serie);
  UPDATE tb_faturamento SET nr_nota_fiscal = v_numero WHERE cd_faturamento = v_cd;
  SELECT nr_nota_fiscal, cd_faturamento FROM tb_faturamento WHERE cd_faturamento = v_cd;
END$$

-- clsFaturamento.FaturarTerceirizacao(body, user, customer, order): the NF-e of an outsourcing (industrialisation done
-- for another company) for the customer and of the order given, from the data of that NF-e in the body (NF-e layout:
-- operation, freight, items with their taxes, complementary information); with no items there, the order's items as
-- Faturar takes them.
-- Each line's CFOP 5124 (6124 to another state) unless the body names one, the totals summed from the lines, the next
-- number of the company's series; the order becomes billed (status 3). Returns the invoice number and the billing.
CREATE OR REPLACE PROCEDURE pr_geracao_automatica_nfe_terceirizacao(IN p_body LONGTEXT, IN p_cd_usuario INT, IN p_cd_cliente INT,
  IN p_cd_pedido_venda INT)
BEGIN
  DECLARE v_cd INT;
  DECLARE v_serie INT DEFAULT IFNULL((SELECT nr_serie_nota_fiscal FROM tb_configuracao WHERE cd_configuracao = 1), 1);
  DECLARE v_numero INT;
  INSERT INTO tb_faturamento (ind_movimentacao, cd_cliente, cd_condicao_faturamento, cd_executivo_conta, nr_serie, dt_emissao,
    dt_saida_entrada, ds_natureza_operacao, ind_frete, ds_observacao, cd_usuario_inclusao)
  SELECT 1, IFNULL(p_cd_cliente, pv.cd_cliente), pv.cd_condicao_faturamento, pv.cd_executivo_conta, v_serie, NOW(), NOW(),
    IFNULL(fn_xml_valor(p_body, '//ide/natOp'), 'Industrializacao efetuada para outra empresa'),
    fn_xml_valor(p_body, '//transp/modFrete'), fn_xml_valor(p_body, '//infAdic/infCpl'), p_cd_usuario
  FROM (SELECT 1 AS um) x LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = p_cd_pedido_venda;
  SET v_cd = LAST_INSERT_ID();
  IF p_cd_pedido_venda IS NOT NULL THEN
    INSERT IGNORE INTO tb_faturamento_pedido_venda (cd_faturamento, cd_pedido_venda) VALUES (v_cd, p_cd_pedido_venda);
  END IF;
  CALL pr_faturamento_grava_itens_nfe(p_body, v_cd);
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
    FROM tb_pedido_venda_produto pvp
    LEFT JOIN tb_produto p ON p.cd_produto = pvp.cd_produto
    WHERE pvp.cd_pedido_venda = p_cd_pedido_venda
    ORDER BY pvp.cd_pedido_venda_produto;
  END IF;
  UPDATE tb_faturamento_linha l
    LEFT JOIN tb_faturamento f ON f.cd_faturamento = l.cd_faturamento
    LEFT JOIN tb_endereco e ON e.cd_endereco = (SELECT MIN(x.cd_endereco) FROM tb_endereco x WHERE x.ds_dono = 'cliente' AND x.cd_dono = f.cd_cliente)
    LEFT JOIN tb_configuracao cfg ON cfg.cd_configuracao = 1
  SET l.nr_codigo_cfop = IFNULL(l.nr_codigo_cfop, CASE WHEN e.ds_uf IS NULL OR e.ds_uf = cfg.ds_UF THEN 5124 ELSE 6124 END)
  WHERE l.cd_faturamento = v_cd;
  UPDATE tb_faturamento f
    JOIN (SELECT SUM(vlr_total) AS prod, SUM(IFNULL(vlr_base_calculo_icms, 0)) AS bc, SUM(IFNULL(vlr_icms, 0)) AS icms,
            SUM(IFNULL(vlr_ipi, 0)) AS ipi, SUM(IFNULL(vlr_PIS, 0)) AS pis, SUM(IFNULL(vlr_COFINS, 0)) AS cofins
          FROM tb_faturamento_linha WHERE cd_faturamento = v_cd) t
  SET f.vlr_total_prod = t.prod, f.vlr_base_icms = t.bc, f.vlr_icms = t.icms, f.vlr_ipi = t.ipi, f.vlr_PIS = t.pis,
      f.vlr_COFINS = t.cofins, f.vlr_total_nf = IFNULL(t.prod, 0) + IFNULL(t.ipi, 0)
  WHERE f.cd_faturamento = v_cd;
  SET v_numero = fn_faturamento_proximo_numero(v_serie);
  UPDATE tb_faturamento SET nr_nota_fiscal = v_numero WHERE cd_faturamento = v_cd;
  UPDATE tb_pedido_venda SET ind_status_pedido_venda = 3 WHERE cd_pedido_venda = p_cd_pedido_venda;
  SELECT nr_nota_fiscal, cd_faturamento FROM tb_faturamento WHERE cd_faturamento = v_cd;
END$$

-- clsFaturamento.FaturarUsina(billing, proposal, CFOP): a billing of an order tied to a plant's proposal (Faturar's
-- faturar_usina): the billing takes the fiscal operation given, its lines that operation's CFOP, and the proposal the
-- invoice's number and the billing's order.
CREATE OR REPLACE PROCEDURE pr_faturamento_usina_mtr(IN p_cd_faturamento INT, IN p_cd_proposta_comercial INT, IN p_cd_operacao_fiscal INT)
BEGIN
  UPDATE tb_faturamento SET cd_operacao_fiscal = IFNULL(p_cd_operacao_fiscal, cd_operacao_fiscal) WHERE cd_faturamento = p_cd_faturamento;
  UPDATE tb_faturamento_linha l JOIN tb_operacao_fiscal o ON o.cd_operacao_fiscal = p_cd_operacao_fiscal
  SET l.nr_codigo_cfop = REGEXP_REPLACE(o.ds_codigo_operacao_fiscal, '[^0-9]', '')
  WHERE l.cd_faturamento = p_cd_faturamento AND REGEXP_REPLACE(o.ds_codigo_operacao_fiscal, '[^0-9]', '') <> '';
  UPDATE tb_proposta p JOIN tb_faturamento f ON f.cd_faturamento = p_cd_faturamento
  SET p.nr_nota_fiscal = f.nr_nota_fiscal,
      p.cd_pedido_venda = IFNULL((SELECT MIN(x.cd_pedido_venda) FROM tb_faturamento_pedido_venda x WHERE x.cd_faturamento = p_cd_faturamento), p.cd_pedido_venda)
  WHERE p.cd_proposta_comercial = p_cd_proposta_comercial;
END$$

-- braveLia NotaFiscalVertical (its servicoConjugada subreport, an NF-e conjugated with services), by the invoice's
-- number: the service lines (products with a service code) of the latest outbound billing of that number, each with its
-- service, NCM, CFOP, unit, quantity, prices and ISS, and on every row the company's municipal registration and the
-- services' total and ISS that the subreport's footer binds.
CREATE OR REPLACE PROCEDURE pr_relatorio_nota_fiscal_conjugada_servico_detalhe(IN p_nr_nota_fiscal VARCHAR(20))
BEGIN
  DECLARE v_cd INT DEFAULT (SELECT MAX(cd_faturamento) FROM tb_faturamento
    WHERE nr_nota_fiscal = CAST(NULLIF(TRIM(p_nr_nota_fiscal), '') AS INT) AND ind_movimentacao = 1 AND fg_cancelado = 0);
  SELECT p.cd_servico, IFNULL(p.ds_servico, l.ds_descricao_item) AS ds_servico, l.ds_clasificao_fiscal, l.nr_codigo_cfop,
    IFNULL(l.ds_unidade, 'UN') AS ds_unidade, l.nr_quantidade, l.vlr_unitario, l.vlr_total,
    IFNULL(f.nr_aliquota_iss, 0) AS nr_aliquota_iss, ROUND(l.vlr_total * IFNULL(f.nr_aliquota_iss, 0) / 100, 2) AS vlr_iss,
    cfg.nr_IM AS nr_inscricao_municipal, t.vlr_total_servicos, t.vlr_total_iss
  FROM tb_faturamento f
  JOIN tb_faturamento_linha l ON l.cd_faturamento = f.cd_faturamento
  JOIN tb_produto p ON p.cd_produto = l.cd_produto AND p.cd_servico IS NOT NULL
  JOIN (SELECT SUM(x.vlr_total) AS vlr_total_servicos, ROUND(SUM(x.vlr_total) * IFNULL(MAX(y.nr_aliquota_iss), 0) / 100, 2) AS vlr_total_iss
        FROM tb_faturamento_linha x JOIN tb_produto xp ON xp.cd_produto = x.cd_produto AND xp.cd_servico IS NOT NULL
        JOIN tb_faturamento y ON y.cd_faturamento = x.cd_faturamento
        WHERE x.cd_faturamento = v_cd) t
  LEFT JOIN tb_configuracao cfg ON cfg.cd_configuracao = 1
  WHERE f.cd_faturamento = v_cd
  ORDER BY l.cd_faturamento_linha;
END$$

DELIMITER ;
