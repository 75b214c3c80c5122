-- Company database procedures of the e-commerce integration (clsECommerce, clsParametrosEcommerce,
-- Segmento.Terceirista.clsProdutoEcommerce and the store clients that read them: TrayAPI, VtexAPI, JetAPI,
-- CentralFranqueado).
DELIMITER $$

-- Store listing of the units of measure (clsECommerce TipoConsulta "unidade_medida").
CREATE OR REPLACE PROCEDURE pr_unidade_medida_seleciona(IN p_cd_unidade_medida INT, IN p_ds_unidade_medida VARCHAR(50))
BEGIN
  SELECT u.cd_unidade_medida, u.ds_unidade_medida FROM tb_unidade_medida u
  WHERE (p_cd_unidade_medida IS NULL OR u.cd_unidade_medida = p_cd_unidade_medida)
    AND (p_ds_unidade_medida IS NULL OR u.ds_unidade_medida LIKE CONCAT(p_ds_unidade_medida, '%'))
  ORDER BY u.ds_unidade_medida;
END$$

-- Stock balance of the products for the store files: all products, one (p_cd_produto), one inventory's balance
-- (p_cd_inventario), only those shown on the site (p_fg_disponivel_site).
CREATE OR REPLACE PROCEDURE pr_ecommerce_estoque_saldo(IN p_cd_inventario INT, IN p_cd_produto BIGINT, IN p_fg_disponivel_site TINYINT(1))
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto AS ds_sku, p.ds_produto,
         CAST(IFNULL((SELECT SUM(e.nr_quantidade_atual) FROM tb_estoque e WHERE e.cd_produto = p.cd_produto
                       AND (p_cd_inventario IS NULL OR e.cd_inventario = p_cd_inventario)), 0) AS DECIMAL(18,4)) AS nr_quantidade,
         p.nr_estoque_minimo
  FROM tb_produto p
  WHERE (p_cd_produto IS NULL OR p.cd_produto = p_cd_produto)
    AND (p_fg_disponivel_site IS NULL OR p_fg_disponivel_site = 0 OR p.fg_disponivel_site = 1)
  ORDER BY p.cd_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_plataforma_ecommerce_seleciona()
BEGIN
  SELECT p.cd_plataforma_ecommerce, p.ds_plataforma_ecommerce, p.ds_parceiro_id, p.ds_parceiro_code
  FROM tb_plataforma_ecommerce p ORDER BY p.cd_plataforma_ecommerce;
END$$

-- The stores' credentials, of one platform or all.
CREATE OR REPLACE PROCEDURE pr_dados_webservice_ecommerce_seleciona(IN p_cd_plataforma_ecommerce INT)
BEGIN
  SELECT d.cd_dados_integracao_ecommerce, d.cd_plataforma_ecommerce, pl.ds_plataforma_ecommerce, d.ds_url_webservice,
         d.ds_login_webservice, d.ds_chave_webservice, d.ds_indentificador_webservice, d.ds_refresh_token, d.cd_centro_custo
  FROM tb_dados_integracao_ecommerce d LEFT JOIN tb_plataforma_ecommerce pl ON pl.cd_plataforma_ecommerce = d.cd_plataforma_ecommerce
  WHERE (p_cd_plataforma_ecommerce IS NULL OR d.cd_plataforma_ecommerce = p_cd_plataforma_ecommerce)
  ORDER BY d.cd_dados_integracao_ecommerce;
END$$

-- clsECommerce.Incluir: each /xml/webservices element changes its integration (cd_dados_integracao_ecommerce) or,
-- with 0, makes a new one.
CREATE OR REPLACE PROCEDURE pr_dados_integracao_ecommerce_incluir(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/webservices)');
  DECLARE v_base VARCHAR(100);
  DECLARE v_cd INT;
  WHILE i <= n DO
    SET v_base = CONCAT('/xml/webservices[', i, ']/@');
    SET v_cd = NULLIF(NULLIF(fn_xml_texto(p_xml, CONCAT(v_base, 'cd_dados_integracao_ecommerce')), ''), '0');
    IF v_cd IS NULL OR NOT EXISTS (SELECT 1 FROM tb_dados_integracao_ecommerce d WHERE d.cd_dados_integracao_ecommerce = v_cd) THEN
      INSERT INTO tb_dados_integracao_ecommerce (cd_plataforma_ecommerce, cd_usuario_inclusao)
      VALUES (fn_xml_texto(p_xml, CONCAT(v_base, 'cd_plataforma_ecommerce')), p_cd_usuario);
      SET v_cd = LAST_INSERT_ID();
    END IF;
    UPDATE tb_dados_integracao_ecommerce d SET
      d.cd_plataforma_ecommerce = fn_xml_texto(p_xml, CONCAT(v_base, 'cd_plataforma_ecommerce')),
      d.ds_url_webservice = NULLIF(fn_xml_texto(p_xml, CONCAT(v_base, 'ds_url_webservice')), ''),
      d.ds_login_webservice = NULLIF(fn_xml_texto(p_xml, CONCAT(v_base, 'ds_login_webservice')), ''),
      d.ds_chave_webservice = NULLIF(fn_xml_texto(p_xml, CONCAT(v_base, 'ds_chave_webservice')), ''),
      d.ds_indentificador_webservice = NULLIF(fn_xml_texto(p_xml, CONCAT(v_base, 'ds_indentificador_webservice')), ''),
      d.ds_refresh_token = NULLIF(fn_xml_texto(p_xml, CONCAT(v_base, 'ds_refresh_token')), ''),
      d.cd_centro_custo = NULLIF(fn_xml_texto(p_xml, CONCAT(v_base, 'cd_centro_custo')), '')
    WHERE d.cd_dados_integracao_ecommerce = v_cd;
    SET i = i + 1;
  END WHILE;
END$$

-- clsParametrosEcommerce.Gravar: the settings of one integration (one parametros_ecommerce element); the row of that
-- integration is changed, or made when it has none.
CREATE OR REPLACE PROCEDURE pr_dados_ecommerce_parametrizacao_incluir(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_dados_ecommerce_parametrizacao'), '');
  DECLARE v_cd_integracao INT DEFAULT NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_dados_integracao_ecommerce'), '');
  IF v_cd IS NULL THEN
    SELECT MIN(p.cd_dados_ecommerce_parametrizacao) INTO v_cd FROM tb_dados_ecommerce_parametrizacao p
    WHERE p.cd_dados_integracao_ecommerce = v_cd_integracao;
  END IF;
  IF v_cd IS NULL THEN
    INSERT INTO tb_dados_ecommerce_parametrizacao (cd_usuario_alteracao) VALUES (p_cd_usuario);
    SET v_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_dados_ecommerce_parametrizacao p SET
    p.cd_dados_integracao_ecommerce = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_dados_integracao_ecommerce'), ''),
    p.cd_centro_custo = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_centro_custo'), ''),
    p.cd_conta_contabil = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_conta_contabil'), ''),
    p.cd_frete_conta_contabil = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_frete_conta_contabil'), ''),
    p.cd_frete_centro_custo = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_frete_centro_custo'), ''),
    p.cd_centro_custo_pai = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_centro_custo_pai'), ''),
    p.cd_inventario = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_inventario'), ''),
    p.cd_executivo_vendas = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_executivo_vendas'), ''),
    p.cd_tipo_endereco_entrega = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_tipo_endereco_entrega'), ''),
    p.cd_tipo_endereco_faturamento = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_tipo_endereco_faturamento'), ''),
    p.cd_tipo_cliente = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_tipo_cliente'), ''),
    p.cd_regiao_cliente = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_regiao_cliente'), ''),
    p.cd_tipo_documento_ecommerce = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_tipo_documento_ecommerce'), ''),
    p.cd_tipo_documento_lormero = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_tipo_documento_lormero'), ''),
    p.cd_status_integracao = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_status_integracao'), ''),
    p.cd_status_expedicao = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_status_expedicao'), ''),
    p.cd_status_faturamento = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_status_faturamento'), ''),
    p.cd_status_coleta = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_status_coleta'), ''),
    p.cd_status_pedido = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_status_pedido'), ''),
    p.cd_status_ecommerce = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_status_ecommerce'), ''),
    p.cd_plataforma_ecommerce = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_plataforma_ecommerce'), ''),
    p.nr_qtde_estoque_reserva_erp = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@nr_qtde_estoque_reserva_erp'), ''),
    p.cd_condicao_faturamento = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_condicao_faturamento'), ''),
    p.cd_tipo_documento_frete = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_tipo_documento_frete'), ''),
    p.nr_quantidade_dias_calculo_entrega = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@nr_quantidade_dias_calculo_entrega'), ''),
    p.cd_banco_conta_receber = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_banco_conta_receber'), ''),
    p.cd_banco_frete = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_banco_frete'), ''),
    p.cd_tipo_telefone = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_tipo_telefone'), ''),
    p.nr_quantidade_dias_consulta_pedidos = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@nr_quantidade_dias_consulta_pedidos'), ''),
    p.cd_tarifa_tipo_documento = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_tarifa_tipo_documento'), ''),
    p.cd_tarifa_centro_custo = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_tarifa_centro_custo'), ''),
    p.cd_tarifa_conta_contabil = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_tarifa_conta_contabil'), ''),
    p.cd_fornecedor = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@cd_fornecedor'), ''),
    p.fg_centro_custo_relacionado_integracao = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_centro_custo_relacionado_integracao'), ''), 0),
    p.fg_info_loja_origem = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_info_loja_origem'), ''), 0),
    p.fg_controla_estoque_erp = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_controla_estoque_erp'), ''), 0),
    p.fg_atualiza_estoque_auto = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_atualiza_estoque_auto'), ''), 0),
    p.fg_expedicao_faturamento = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_expedicao_faturamento'), ''), 0),
    p.fg_entrada_inventario = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_entrada_inventario'), ''), 0),
    p.fg_cria_tipo_documento = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_cria_tipo_documento'), ''), 0),
    p.fg_frete_contas_pagar = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_frete_contas_pagar'), ''), 0),
    p.fg_atualiza_status_integracao = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_atualiza_status_integracao'), ''), 0),
    p.fg_atualiza_status_expedicao = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_atualiza_status_expedicao'), ''), 0),
    p.fg_atualiza_status_faturamento = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_atualiza_status_faturamento'), ''), 0),
    p.fg_atualiza_status_coleta = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_atualiza_status_coleta'), ''), 0),
    p.fg_libera_pedido_integracao = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_libera_pedido_integracao'), ''), 0),
    p.fg_email_integracao = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_email_integracao'), ''), 0),
    p.fg_atualiza_info_nfe = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_atualiza_info_nfe'), ''), 0),
    p.fg_atualiza_fotos = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_atualiza_fotos'), ''), 0),
    p.fg_atualiza_site_cd_rastreio = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_atualiza_site_cd_rastreio'), ''), 0),
    p.fg_contas_receber_liquidado = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_contas_receber_liquidado'), ''), 0),
    p.fg_conta_receber_lancado_integracao = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_conta_receber_lancado_integracao'), ''), 0),
    p.fg_considera_uf_como_regiao = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_considera_uf_como_regiao'), ''), 0),
    p.fg_utiliza_qtde_reservada_estoque = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_utiliza_qtde_reservada_estoque'), ''), 0),
    p.fg_emite_danfe_simplificada = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_emite_danfe_simplificada'), ''), 0),
    p.fg_frete_lancamento_liquidado = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_frete_lancamento_liquidado'), ''), 0),
    p.fg_tarifa_lancar_liquidada = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_tarifa_lancar_liquidada'), ''), 0),
    p.fg_tarifa_lancar_automatico = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_tarifa_lancar_automatico'), ''), 0),
    p.fg_atualiza_estoque_estorno_pedido_compra = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@fg_atualiza_estoque_estorno_pedido_compra'), ''), 0),
    p.ind_tipo_atualizacao_ecommerce = COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@ind_tipo_atualizacao_ecommerce'), ''), 0),
    p.ds_status_integracao = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@ds_status_integracao'), ''),
    p.ds_status_expedicao = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@ds_status_expedicao'), ''),
    p.ds_status_faturamento = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@ds_status_faturamento'), ''),
    p.ds_status_coleta = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@ds_status_coleta'), ''),
    p.ds_status_pedido = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@ds_status_pedido'), ''),
    p.ds_status_ecommerce = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@ds_status_ecommerce'), ''),
    p.ds_email_disparo = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@ds_email_disparo'), ''),
    p.ds_id_vendedor_ecommerce = NULLIF(fn_xml_texto(p_xml, '/xml/parametros_ecommerce/@ds_id_vendedor_ecommerce'), ''),
    p.cd_usuario_alteracao = p_cd_usuario, p.dt_alteracao = NOW()
  WHERE p.cd_dados_ecommerce_parametrizacao = v_cd;
END$$

-- clsParametrosEcommerce.Carregar: the settings of one integration (its cd_dados_integracao_ecommerce).
CREATE OR REPLACE PROCEDURE pr_dados_ecommerce_parametrizacao_seleciona(IN cd_plataforma_integracao INT)
BEGIN
  SELECT p.*,
         CAST(NULL AS CHAR) AS ds_centro_custo, CAST(NULL AS CHAR) AS ds_conta_contabil,
         CAST(NULL AS CHAR) AS ds_frete_centro_custo, CAST(NULL AS CHAR) AS ds_frete_conta_contabil,
         (SELECT pe.ds_nome FROM tb_usuario u JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa WHERE u.cd_usuario = p.cd_executivo_vendas) AS ds_executivo_vendas,
         (SELECT t.ds_tipo_endereco FROM tb_tipo_endereco t WHERE t.cd_tipo_endereco = p.cd_tipo_endereco_entrega) AS ds_tipo_endereco_entrega,
         (SELECT t.ds_tipo_endereco FROM tb_tipo_endereco t WHERE t.cd_tipo_endereco = p.cd_tipo_endereco_faturamento) AS ds_tipo_endereco_faturamento
  FROM tb_dados_ecommerce_parametrizacao p
  WHERE p.cd_dados_integracao_ecommerce = cd_plataforma_integracao
  ORDER BY p.cd_dados_ecommerce_parametrizacao LIMIT 1;
END$$

-- Segmento.Terceirista.clsProdutoEcommerce.Gravar: links a product to an integration; answers the link's code.
-- (pr_segmento_terceirista_produto_dado_integracao_ecommerce_incluir, over 64 characters)
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_produto_dado_integracao_ecommer_957924eb(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_produto_dado_integracao_ecommerce (cd_produto, cd_dados_integracao_ecommerce, fg_habilitado, cd_usuario_alteracao, dt_alteracao)
  VALUES (fn_xml_texto(p_xml, '/xml/produto_ecommerce/@cd_produto'), fn_xml_texto(p_xml, '/xml/produto_ecommerce/@cd_dados_integracao_ecommerce'),
          COALESCE(NULLIF(fn_xml_texto(p_xml, '/xml/produto_ecommerce/@fg_habilitado'), ''), 0), p_cd_usuario, NOW());
  SELECT LAST_INSERT_ID() AS cd_produto_dado_integracao_ecommerce;
END$$

-- clsECommerce.AtualizacaoSituacaoPublicacao: the publication status of a linked product and the store's code for it.
CREATE OR REPLACE PROCEDURE pr_ecommerce_atualiza_status_publicacao(IN p_cd_produto INT, IN p_cd_usuario INT, IN p_cd_status_publicacao INT,
  IN p_cd_codigo_produto_plataforma VARCHAR(100), IN p_cd_produto_dado_integracao_ecommerce INT)
BEGIN
  UPDATE tb_produto_dado_integracao_ecommerce pd SET
    pd.cd_status_publicacao = p_cd_status_publicacao,
    pd.cd_codigo_produto_plataforma = IFNULL(p_cd_codigo_produto_plataforma, pd.cd_codigo_produto_plataforma),
    pd.cd_usuario_alteracao = p_cd_usuario, pd.dt_alteracao = NOW()
  WHERE pd.cd_produto_dado_integracao_ecommerce = p_cd_produto_dado_integracao_ecommerce
    AND (p_cd_produto IS NULL OR pd.cd_produto = p_cd_produto);
END$$

-- clsECommerce.SelecionaPublicacoes: the publications of a product, of a platform or of one link.
CREATE OR REPLACE PROCEDURE pr_ecommerce_seleciona_publicacoes(IN p_cd_produto INT, IN p_cd_plataforma_ecommerce INT,
  IN p_cd_produto_dado_integracao_ecommerce INT)
BEGIN
  SELECT pd.cd_produto_dado_integracao_ecommerce, pd.cd_produto, p.nr_codigo_produto, p.ds_produto, pd.cd_dados_integracao_ecommerce,
         d.cd_plataforma_ecommerce, pd.fg_habilitado, pd.cd_status_publicacao, pd.cd_codigo_produto_plataforma
  FROM tb_produto_dado_integracao_ecommerce pd
  JOIN tb_dados_integracao_ecommerce d ON d.cd_dados_integracao_ecommerce = pd.cd_dados_integracao_ecommerce
  LEFT JOIN tb_produto p ON p.cd_produto = pd.cd_produto
  WHERE (p_cd_produto IS NULL OR pd.cd_produto = p_cd_produto)
    AND (p_cd_plataforma_ecommerce IS NULL OR d.cd_plataforma_ecommerce = p_cd_plataforma_ecommerce)
    AND (p_cd_produto_dado_integracao_ecommerce IS NULL OR pd.cd_produto_dado_integracao_ecommerce = p_cd_produto_dado_integracao_ecommerce)
  ORDER BY pd.cd_produto_dado_integracao_ecommerce;
END$$

-- clsBancoTipoDocumento.Pesquisar: the document types (one or all) with how the banks pay them, for one remittance form
-- or all (the franchise-portal import reads the type's description from it).
CREATE OR REPLACE PROCEDURE pr_banco_documento_pagamento_documento(IN p_cd_tipo_documento INT, IN p_cd_remessa INT)
BEGIN
  SELECT td.cd_tipo_documento, td.ds_tipo_documento, b.cd_banco, b.cd_remessa, b.ind_tipo_documento_pagamento, b.nr_tipo_servico,
         b.nr_forma_lancamento, b.nr_finalidade_doc, b.nr_finalidade_ted, b.nr_finalidade_complementar, b.cd_camara_compensacao,
         b.cd_historico_credito
  FROM tb_tipo_documento td
  LEFT JOIN tb_banco_documento_pagamento b ON b.cd_tipo_documento = td.cd_tipo_documento AND (p_cd_remessa IS NULL OR b.cd_remessa = p_cd_remessa)
  WHERE (p_cd_tipo_documento IS NULL OR td.cd_tipo_documento = p_cd_tipo_documento)
  ORDER BY td.ds_tipo_documento;
END$$

DELIMITER ;
