-- Company database procedures of the e-commerce integration (clsECommerce, clsParametrosEcommerce,
-- Segmento.Terceirista.clsProdutoEcommerce and the store clients that read them: TrayAPI, VtexAPI, JetAPI,
-- CentralFranqueado).

DELIMITER $$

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
         (SELECT c.ds_centro_custo FROM tb_centro_custo c WHERE c.cd_centro_custo = p.cd_centro_custo) AS ds_centro_custo,
         (SELECT c.ds_conta_contabil FROM tb_conta_contabil c WHERE c.cd_conta_contabil = p.cd_conta_contabil) AS ds_conta_contabil,
         (SELECT c.ds_centro_custo FROM tb_centro_custo c WHERE c.cd_centro_custo = p.cd_frete_centro_custo) AS ds_frete_centro_custo,
         (SELECT c.ds_conta_contabil FROM tb_conta_contabil c WHERE c.cd_conta_contabil = p.cd_frete_conta_contabil) AS ds_frete_conta_contabil,
         (SELECT c.ds_centro_custo FROM tb_centro_custo c WHERE c.cd_centro_custo = p.cd_centro_custo_pai) AS ds_centro_custo_pai,
         (SELECT i.ds_inventario FROM tb_inventario i WHERE i.cd_inventario = p.cd_inventario) AS ds_inventario,
         (SELECT t.ds_tipo_cliente FROM tb_tipo_cliente t WHERE t.cd_tipo_cliente = p.cd_tipo_cliente) AS ds_tipo_cliente,
         (SELECT r.ds_regiao FROM tb_regiao r WHERE r.cd_regiao = p.cd_regiao_cliente) AS ds_regiao_cliente,
         (SELECT t.ds_tipo_documento FROM tb_tipo_documento t WHERE t.cd_tipo_documento = p.cd_tipo_documento_ecommerce) AS ds_tipo_documento_ecommerce,
         (SELECT t.ds_tipo_documento FROM tb_tipo_documento t WHERE t.cd_tipo_documento = p.cd_tipo_documento_lormero) AS ds_tipo_documento_lormero,
         (SELECT t.ds_tipo_documento FROM tb_tipo_documento t WHERE t.cd_tipo_documento = p.cd_tipo_documento_frete) AS ds_tipo_documento_frete,
         (SELECT c.ds_condicao_faturamento FROM tb_condicao_faturamento c WHERE c.cd_condicao_faturamento = p.cd_condicao_faturamento) AS ds_condicao_faturamento,
         (SELECT b.ds_banco FROM tb_banco b WHERE b.cd_banco = p.cd_banco_conta_receber) AS ds_banco_conta_receber,
         (SELECT b.ds_banco FROM tb_banco b WHERE b.cd_banco = p.cd_banco_frete) AS ds_banco_frete,
         (SELECT t.ds_tipo_telefone FROM tb_tipo_telefone t WHERE t.cd_tipo_telefone = p.cd_tipo_telefone) AS ds_tipo_telefone,
         (SELECT t.ds_tipo_documento FROM tb_tipo_documento t WHERE t.cd_tipo_documento = p.cd_tarifa_tipo_documento) AS ds_tarifa_tipo_documento,
         (SELECT c.ds_centro_custo FROM tb_centro_custo c WHERE c.cd_centro_custo = p.cd_tarifa_centro_custo) AS ds_tarifa_centro_custo,
         (SELECT c.ds_conta_contabil FROM tb_conta_contabil c WHERE c.cd_conta_contabil = p.cd_tarifa_conta_contabil) AS ds_tarifa_conta_contabil,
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

-- ---------------------------------------------------------------------------------------------------------------
-- clsECommerce listings for the store (TipoConsulta: Carregar reads one row by its index, Pesquisar the whole list)
-- ---------------------------------------------------------------------------------------------------------------
DELIMITER $$

-- "uf_cidade": the municipalities with their state, of a state or all, by name (prefix).
CREATE OR REPLACE PROCEDURE pr_uf_cidade_seleciona(IN p_cd_uf CHAR(2), IN p_ds_municipio VARCHAR(100))
BEGIN
  SELECT u.cd_uf, m.cd_municipio, m.ds_municipio
  FROM tb_municipio m JOIN tb_uf u ON u.nr_codigo_ibge = m.nr_codigo_ibge_uf
  WHERE (p_cd_uf IS NULL OR u.cd_uf = p_cd_uf) AND (p_ds_municipio IS NULL OR m.ds_municipio LIKE CONCAT(p_ds_municipio, '%'))
  ORDER BY u.cd_uf, m.ds_municipio;
END$$

-- "marca_produto" and "grupo_produto": the brands and groups, by code or name (prefix).
CREATE OR REPLACE PROCEDURE pr_marca_produto_seleciona(IN p_cd_produto_marca INT, IN p_ds_produto_marca VARCHAR(100))
BEGIN
  SELECT m.cd_produto_marca, m.ds_produto_marca FROM tb_produto_marca m
  WHERE (p_cd_produto_marca IS NULL OR m.cd_produto_marca = p_cd_produto_marca)
    AND (p_ds_produto_marca IS NULL OR m.ds_produto_marca LIKE CONCAT(p_ds_produto_marca, '%'))
  ORDER BY m.ds_produto_marca;
END$$

CREATE OR REPLACE PROCEDURE pr_grupo_produto_seleciona(IN p_cd_produto_grupo INT, IN p_ds_produto_grupo VARCHAR(100))
BEGIN
  SELECT g.cd_produto_grupo, g.ds_produto_grupo FROM tb_produto_grupo g
  WHERE (p_cd_produto_grupo IS NULL OR g.cd_produto_grupo = p_cd_produto_grupo)
    AND (p_ds_produto_grupo IS NULL OR g.ds_produto_grupo LIKE CONCAT(p_ds_produto_grupo, '%'))
  ORDER BY g.ds_produto_grupo;
END$$

-- "cliente": the active customers, by code or company name (prefix), one row each. CPF, CNPJ, SUFRAMA and supply
-- codes go as digits (the listing reads them as numbers); the credit is the customer's last verified credit; the
-- time with the company counts whole years since the customer was registered.
CREATE OR REPLACE PROCEDURE pr_clientes_seleciona(IN p_cd_cliente INT, IN p_ds_razao_social VARCHAR(200))
BEGIN
  SELECT c.cd_cliente, c.ds_razao_social, c.ds_nome_fantasia, c.ds_web_site, c.vlr_dolar,
    CAST(TIMESTAMPDIFF(YEAR, c.dt_inclusao, NOW()) AS INT) AS nr_tempo_empresa, c.nr_inscricao_estadual,
    NULLIF(REGEXP_REPLACE(IFNULL(c.nr_cpf, ''), '[^0-9]', ''), '') AS nr_cpf,
    NULLIF(REGEXP_REPLACE(IFNULL(c.nr_cnpj, ''), '[^0-9]', ''), '') AS nr_cnpj,
    c.cd_transportadora, c.vlr_encargos, CAST(NULL AS INT) AS cd_dia_semana_faturamento, c.ds_observacoes,
    (SELECT r.vlr_credito FROM tb_rastreamento r WHERE r.cd_cliente = c.cd_cliente AND r.vlr_credito IS NOT NULL
      ORDER BY r.dt_inclusao DESC, r.cd_rastreamento DESC LIMIT 1) AS vlr_credito,
    NULLIF(REGEXP_REPLACE(IFNULL(c.nr_inscricao_suframa, ''), '[^0-9]', ''), '') AS nr_inscricao_suframa,
    c.nr_dia_faturamento AS nr_dia_mes_faturamento, c.cd_banco, c.nr_perc_desconto,
    CAST(NULL AS CHAR) AS ds_nome_motorista, CAST(NULL AS DECIMAL(18,4)) AS nr_percentual_vpc, CAST(NULL AS INT) AS nr_caixa1,
    CAST(NULL AS INT) AS nr_caixa2, CAST(NULL AS INT) AS nr_caixa3, CAST(NULL AS DECIMAL(18,4)) AS vlr_taxa_minima,
    CAST(NULL AS DECIMAL(18,4)) AS vlr_item_individual,
    NULLIF(REGEXP_REPLACE(IFNULL(c.nr_fornecimento, ''), '[^0-9]', ''), '') AS nr_codigo_fornecimento
  FROM tb_cliente c
  WHERE IFNULL(c.fg_ativo, 1) = 1 AND (p_cd_cliente IS NULL OR c.cd_cliente = p_cd_cliente)
    AND (p_ds_razao_social IS NULL OR c.ds_razao_social LIKE CONCAT(p_ds_razao_social, '%'))
  ORDER BY c.cd_cliente;
END$$

-- "endereco", "telefone", "contato": a customer's addresses (CEP as digits), its contacts' phones and its contacts.
CREATE OR REPLACE PROCEDURE pr_ecommerce_endereco_seleciona(IN p_cd_cliente INT)
BEGIN
  SELECT e.cd_endereco, e.ds_endereco, e.nr_numero, e.ds_complemento, e.ds_bairro,
    NULLIF(REGEXP_REPLACE(IFNULL(e.nr_cep, ''), '[^0-9]', ''), '') AS nr_cep, e.ds_cidade, e.ds_uf AS ds_UF
  FROM tb_endereco e WHERE e.ds_dono = 'cliente' AND e.cd_dono = p_cd_cliente ORDER BY e.cd_endereco;
END$$

CREATE OR REPLACE PROCEDURE pr_ecommerce_telefone_seleciona(IN p_cd_cliente INT)
BEGIN
  SELECT t.cd_telefone, t.nr_ddi AS nr_DDI, t.nr_ddd AS nr_DDD,
    NULLIF(REGEXP_REPLACE(IFNULL(t.nr_telefone, ''), '[^0-9]', ''), '') AS nr_telefone
  FROM tb_telefone t JOIN tb_pessoa p ON p.cd_pessoa = t.cd_pessoa JOIN tb_endereco e ON e.cd_endereco = p.cd_endereco
  WHERE e.ds_dono = 'cliente' AND e.cd_dono = p_cd_cliente ORDER BY t.cd_telefone;
END$$

CREATE OR REPLACE PROCEDURE pr_ecommerce_contato_seleciona(IN p_cd_cliente INT)
BEGIN
  SELECT p.cd_pessoa, p.ds_nome, p.ds_email, c.ds_cargo
  FROM tb_pessoa p JOIN tb_endereco e ON e.cd_endereco = p.cd_endereco LEFT JOIN tb_cargo c ON c.cd_cargo = p.cd_cargo
  WHERE e.ds_dono = 'cliente' AND e.cd_dono = p_cd_cliente ORDER BY p.cd_pessoa;
END$$

-- "estoqueconsulta": the active products' stock with their group and brand; given a customer (a code above 0: the
-- listing sends 0 before any customer is loaded), only the products it buys (its product list).
CREATE OR REPLACE PROCEDURE pr_ecommerce_estoque_consulta(IN p_cd_cliente INT)
BEGIN
  SELECT p.cd_produto, CAST(IFNULL(SUM(e.nr_quantidade_atual), 0) AS DECIMAL(18,4)) AS nr_quantidade_atual,
    p.cd_produto_grupo, p.cd_produto_marca
  FROM tb_produto p LEFT JOIN tb_estoque e ON e.cd_produto = p.cd_produto
  WHERE IFNULL(p.fg_ativo, 1) = 1
    AND (IFNULL(p_cd_cliente, 0) <= 0 OR EXISTS (SELECT 1 FROM tb_cliente_produto cp WHERE cp.cd_produto = p.cd_produto AND cp.cd_cliente = p_cd_cliente))
  GROUP BY p.cd_produto, p.cd_produto_grupo, p.cd_produto_marca
  ORDER BY p.cd_produto;
END$$

-- "statuspedido" and PesquisarStatusPedido: an order's status (all orders when none is given); p_ind_consulta 1 keeps
-- the store's orders only.
CREATE OR REPLACE PROCEDURE pr_ecommerce_retorna_status_pedido(IN p_ind_consulta INT, IN p_cd_pedido_venda INT)
BEGIN
  SELECT pv.cd_pedido_venda, pv.cd_pedido_venda_site, pv.ind_status_pedido_venda
  FROM tb_pedido_venda pv
  WHERE (p_cd_pedido_venda IS NULL OR pv.cd_pedido_venda = p_cd_pedido_venda)
    AND (IFNULL(p_ind_consulta, 0) <> 1 OR pv.fg_ecommerce = 1)
  ORDER BY pv.cd_pedido_venda;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsECommerce: customers and orders that come from the stores
-- ---------------------------------------------------------------------------------------------------------------
-- The buyer of a store order as a customer: found by CNPJ, else CPF, else created; its delivery address found among
-- its addresses by CEP and number, else added; the contact found there by e-mail (else name), else added; the phone
-- found with the contact, else added. The four codes.
CREATE OR REPLACE PROCEDURE pr_ecommerce_cliente_grava(IN p_ds_razao_social VARCHAR(200), IN p_ds_nome_fantasia VARCHAR(200),
  IN p_nr_cpf VARCHAR(30), IN p_nr_cnpj VARCHAR(30), IN p_nr_ie VARCHAR(50), IN p_ds_nome_contato VARCHAR(200), IN p_ds_email VARCHAR(150),
  IN p_nr_ddd VARCHAR(5), IN p_nr_telefone VARCHAR(30), IN p_nr_cep VARCHAR(20), IN p_ds_endereco VARCHAR(200), IN p_nr_numero VARCHAR(20),
  IN p_ds_complemento VARCHAR(100), IN p_ds_bairro VARCHAR(100), IN p_ds_cidade VARCHAR(100), IN p_ds_uf VARCHAR(50), IN p_cd_usuario INT,
  OUT p_cd_cliente INT, OUT p_cd_endereco INT, OUT p_cd_pessoa INT, OUT p_cd_telefone INT)
BEGIN
  DECLARE v_cpf VARCHAR(30) DEFAULT REGEXP_REPLACE(IFNULL(p_nr_cpf, ''), '[^0-9]', '');
  DECLARE v_cnpj VARCHAR(30) DEFAULT REGEXP_REPLACE(IFNULL(p_nr_cnpj, ''), '[^0-9]', '');
  DECLARE v_cep VARCHAR(20) DEFAULT REGEXP_REPLACE(IFNULL(p_nr_cep, ''), '[^0-9]', '');
  DECLARE v_fone VARCHAR(30) DEFAULT REGEXP_REPLACE(IFNULL(p_nr_telefone, ''), '[^0-9]', '');
  DECLARE v_ddd VARCHAR(5) DEFAULT NULLIF(REGEXP_REPLACE(IFNULL(p_nr_ddd, ''), '[^0-9]', ''), '');
  DECLARE v_nome VARCHAR(200) DEFAULT IFNULL(p_ds_nome_contato, IFNULL(p_ds_nome_fantasia, p_ds_razao_social));
  SET p_cd_cliente = NULL, p_cd_endereco = NULL, p_cd_pessoa = NULL, p_cd_telefone = NULL;
  SELECT MIN(c.cd_cliente) INTO p_cd_cliente FROM tb_cliente c
  WHERE (v_cnpj <> '' AND REGEXP_REPLACE(IFNULL(c.nr_cnpj, ''), '[^0-9]', '') = v_cnpj)
     OR (v_cnpj = '' AND v_cpf <> '' AND REGEXP_REPLACE(IFNULL(c.nr_cpf, ''), '[^0-9]', '') = v_cpf);
  IF p_cd_cliente IS NULL THEN
    INSERT INTO tb_cliente (ds_razao_social, ds_nome_fantasia, nr_cnpj, nr_cpf, nr_inscricao_estadual, fg_ativo, cd_usuario_inclusao)
    VALUES (IFNULL(p_ds_razao_social, v_nome), IFNULL(p_ds_nome_fantasia, IFNULL(p_ds_razao_social, v_nome)), NULLIF(v_cnpj, ''),
      NULLIF(v_cpf, ''), p_nr_ie, 1, p_cd_usuario);
    SET p_cd_cliente = LAST_INSERT_ID();
  END IF;
  SELECT MIN(e.cd_endereco) INTO p_cd_endereco FROM tb_endereco e
  WHERE e.ds_dono = 'cliente' AND e.cd_dono = p_cd_cliente AND REGEXP_REPLACE(IFNULL(e.nr_cep, ''), '[^0-9]', '') = v_cep
    AND IFNULL(e.nr_numero, '') = IFNULL(p_nr_numero, '');
  IF p_cd_endereco IS NULL THEN
    INSERT INTO tb_endereco (ds_dono, cd_dono, ds_endereco, nr_numero, ds_complemento, ds_bairro, nr_cep, ds_cidade, ds_uf, cd_usuario_inclusao)
    VALUES ('cliente', p_cd_cliente, p_ds_endereco, p_nr_numero, p_ds_complemento, p_ds_bairro, NULLIF(v_cep, ''), p_ds_cidade, LEFT(p_ds_uf, 2), p_cd_usuario);
    SET p_cd_endereco = LAST_INSERT_ID();
  END IF;
  SELECT MIN(p.cd_pessoa) INTO p_cd_pessoa FROM tb_pessoa p
  WHERE p.cd_endereco = p_cd_endereco AND IF(p_ds_email IS NOT NULL, p.ds_email = p_ds_email, p.ds_nome = v_nome);
  IF p_cd_pessoa IS NULL THEN
    INSERT INTO tb_pessoa (cd_endereco, ds_nome, ds_email, ds_cpf) VALUES (p_cd_endereco, v_nome, p_ds_email, NULLIF(v_cpf, ''));
    SET p_cd_pessoa = LAST_INSERT_ID();
  END IF;
  IF v_ddd IS NULL AND LENGTH(v_fone) >= 10 THEN
    SET v_ddd = LEFT(v_fone, 2), v_fone = SUBSTRING(v_fone, 3);
  END IF;
  IF v_fone <> '' THEN
    SELECT MIN(t.cd_telefone) INTO p_cd_telefone FROM tb_telefone t WHERE t.cd_pessoa = p_cd_pessoa AND t.nr_telefone = v_fone;
    IF p_cd_telefone IS NULL THEN
      INSERT INTO tb_telefone (cd_pessoa, nr_ddd, nr_telefone) VALUES (p_cd_pessoa, v_ddd, v_fone);
      SET p_cd_telefone = LAST_INSERT_ID();
    END IF;
  END IF;
END$$

-- A store order in the web service's XML (/notas/pedidoVenda, as GerarXmlPedidoWebservice writes it: its
-- identification, the buyer with its addresses, the items by SKU, the payments) as a sales order of the first
-- integration of its platform (its ind_origem_pedido_ecommerce, else p_cd_plataforma). An order already imported (its
-- number on that integration) gives 0; an item whose SKU no product has refuses the whole order, before anything is
-- written. The payments become the order's instalments; the first one's transaction, authorisation and NSU are kept.
CREATE OR REPLACE PROCEDURE pr_ecommerce_pedido_venda_xml_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_cd_plataforma INT,
  OUT p_cd_pedido_venda INT)
BEGIN
  DECLARE v_ped VARCHAR(60) DEFAULT '/notas/pedidoVenda/dadosIdentificacaoPedidoVenda/@';
  DECLARE v_cli VARCHAR(60) DEFAULT '/notas/pedidoVenda/dadosCliente/@';
  DECLARE v_end VARCHAR(80) DEFAULT '/notas/pedidoVenda/dadosCliente/dadosEnderecoCliente[1]/@';
  DECLARE v_pag VARCHAR(60) DEFAULT '/notas/pedidoVenda/dadoPagamento';
  DECLARE v_item VARCHAR(100);
  DECLARE v_numero VARCHAR(200) DEFAULT fn_xml_valor(p_xml, CONCAT(v_ped, 'nr_pedido'));
  DECLARE v_plataforma INT DEFAULT IFNULL(fn_xml_valor(p_xml, CONCAT(v_ped, 'ind_origem_pedido_ecommerce')), p_cd_plataforma);
  DECLARE v_vendedor VARCHAR(50) DEFAULT fn_xml_valor(p_xml, CONCAT(v_ped, 'cd_vendedor'));
  DECLARE v_integracao INT;
  DECLARE v_sku VARCHAR(100);
  DECLARE v_falta VARCHAR(200);
  DECLARE v_cliente INT;
  DECLARE v_endereco INT;
  DECLARE v_pessoa INT;
  DECLARE v_telefone INT;
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/notas/pedidoVenda/dadosProdutoServico)');
  DECLARE np INT DEFAULT fn_xml_texto(p_xml, CONCAT('count(', v_pag, ')'));
  SELECT MIN(d.cd_dados_integracao_ecommerce) INTO v_integracao FROM tb_dados_integracao_ecommerce d WHERE d.cd_plataforma_ecommerce = v_plataforma;
  IF EXISTS (SELECT 1 FROM tb_pedido_venda pv WHERE pv.fg_ecommerce = 1 AND pv.cd_pedido_venda_site = v_numero
             AND pv.cd_plataforma_integracao <=> v_integracao) THEN
    SET p_cd_pedido_venda = 0;
  ELSE
    WHILE i <= n AND v_falta IS NULL DO
      SET v_sku = fn_xml_valor(p_xml, CONCAT('/notas/pedidoVenda/dadosProdutoServico[', i, ']/@ds_sku'));
      IF NOT EXISTS (SELECT 1 FROM tb_produto p WHERE p.nr_codigo_produto = v_sku) THEN
        SET v_falta = CONCAT('SKU ', IFNULL(v_sku, ''), ' do pedido ', IFNULL(v_numero, ''), ' sem produto cadastrado.');
      END IF;
      SET i = i + 1;
    END WHILE;
    IF v_falta IS NOT NULL THEN
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_falta;
    END IF;
    CALL pr_ecommerce_cliente_grava(fn_xml_valor(p_xml, CONCAT(v_cli, 'ds_razao_social')), fn_xml_valor(p_xml, CONCAT(v_cli, 'ds_nome_fantasia')),
      fn_xml_valor(p_xml, CONCAT(v_cli, 'nr_cpf')), fn_xml_valor(p_xml, CONCAT(v_cli, 'nr_cnpj')), fn_xml_valor(p_xml, CONCAT(v_cli, 'nr_ie')),
      fn_xml_valor(p_xml, CONCAT(v_cli, 'ds_nome_contato')), fn_xml_valor(p_xml, CONCAT(v_cli, 'email')), fn_xml_valor(p_xml, CONCAT(v_cli, 'nr_ddd')),
      fn_xml_valor(p_xml, CONCAT(v_cli, 'nr_telefone')), fn_xml_valor(p_xml, CONCAT(v_end, 'nr_cep')), fn_xml_valor(p_xml, CONCAT(v_end, 'ds_endereco')),
      fn_xml_valor(p_xml, CONCAT(v_end, 'nr_endereco')), fn_xml_valor(p_xml, CONCAT(v_end, 'ds_complemento')), fn_xml_valor(p_xml, CONCAT(v_end, 'ds_bairro')),
      fn_xml_valor(p_xml, CONCAT(v_end, 'ds_cidade')), fn_xml_valor(p_xml, CONCAT(v_end, 'ds_UF')), p_cd_usuario,
      v_cliente, v_endereco, v_pessoa, v_telefone);
    INSERT INTO tb_pedido_venda (cd_usuario_inclusao, cd_cliente, cd_endereco_cliente, cd_endereco_entrega, cd_pessoa, cd_telefone,
      ind_status_pedido_venda, vlr_total, vlr_frete, vlr_desconto_adicional_pv, ds_obs_comerciais, ds_plano_recebimento, ds_instrucoes_embarque,
      nr_dias_entrega, dt_entrega, cd_transportadora, cd_executivo_conta, nr_codigo_tid, nr_codigo_aprovacao_cartao, nr_nsu,
      cd_pedido_venda_site, cd_plataforma_integracao, fg_ecommerce)
    VALUES (p_cd_usuario, v_cliente, v_endereco, v_endereco, v_pessoa, v_telefone, 1,
      fn_xml_valor(p_xml, CONCAT(v_ped, 'vlr_total')), fn_xml_valor(p_xml, CONCAT(v_ped, 'vlr_taxa_frete')),
      fn_xml_valor(p_xml, CONCAT(v_ped, 'vlr_desconto')), fn_xml_valor(p_xml, CONCAT(v_ped, 'ds_observacao_comercial')),
      NULLIF(CONCAT_WS(' / ', fn_xml_valor(p_xml, CONCAT(v_ped, 'ds_meio_pagamento')), fn_xml_valor(p_xml, CONCAT(v_ped, 'ds_tipo_pagamento')),
        fn_xml_valor(p_xml, CONCAT(v_ped, 'ds_operadora_pagamento'))), ''),
      fn_xml_valor(p_xml, CONCAT(v_ped, 'tipo_servico_frete')), fn_xml_valor(p_xml, CONCAT(v_ped, 'nr_dias_entrega')),
      fn_xml_valor(p_xml, CONCAT(v_ped, 'dt_entrega')), fn_xml_valor(p_xml, CONCAT(v_ped, 'cd_transportadora')),
      IF(v_vendedor REGEXP '^[0-9]+$', v_vendedor, NULL), fn_xml_valor(p_xml, CONCAT(v_pag, '[1]/@nr_codigo_tid')),
      fn_xml_valor(p_xml, CONCAT(v_pag, '[1]/@nr_codigo_autorizacao')), fn_xml_valor(p_xml, CONCAT(v_pag, '[1]/@nr_nsu')),
      v_numero, v_integracao, 1);
    SET p_cd_pedido_venda = LAST_INSERT_ID();
    SET i = 1;
    WHILE i <= n DO
      SET v_item = CONCAT('/notas/pedidoVenda/dadosProdutoServico[', i, ']/@');
      INSERT INTO tb_pedido_venda_produto (cd_pedido_venda, cd_produto, nr_quantidade, vlr_unitario, vlr_produto, fg_brinde)
      SELECT p_cd_pedido_venda, MIN(p.cd_produto), fn_xml_valor(p_xml, CONCAT(v_item, 'nr_quantidade')),
        fn_xml_valor(p_xml, CONCAT(v_item, 'vlr_preco_unitario')),
        fn_xml_valor(p_xml, CONCAT(v_item, 'nr_quantidade')) * fn_xml_valor(p_xml, CONCAT(v_item, 'vlr_preco_unitario'))
          - IFNULL(fn_xml_valor(p_xml, CONCAT(v_item, 'vlr_desconto_produto')), 0),
        IFNULL(fn_xml_valor(p_xml, CONCAT(v_item, 'fg_brinde')), 0)
      FROM tb_produto p WHERE p.nr_codigo_produto = fn_xml_valor(p_xml, CONCAT(v_item, 'ds_sku'));
      SET i = i + 1;
    END WHILE;
    SET i = 1;
    WHILE i <= np DO
      INSERT INTO tb_pedido_venda_condicao_faturamento_parcela (cd_pedido_venda, vlr_parcela)
      VALUES (p_cd_pedido_venda, fn_xml_valor(p_xml, CONCAT(v_pag, '[', i, ']/@vlr_parcela')));
      SET i = i + 1;
    END WHILE;
  END IF;
END$$

-- clsECommerce.InserePedidoVendaWebService: a store's order through the web service (platform 1 unless it names its
-- own); its code.
CREATE OR REPLACE PROCEDURE pr_ecommerce_pedido_venda_webservice_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  CALL pr_ecommerce_pedido_venda_xml_grava(p_xml, p_cd_usuario, 1, v_cd);
  SELECT v_cd AS cd_pedido_venda;
END$$

-- clsECommerce.InserePedidoVendaWebServiceMagento: a Magento store's order (platform 2).
CREATE OR REPLACE PROCEDURE pr_ecommerce_pedido_venda_webservice_magento_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  CALL pr_ecommerce_pedido_venda_xml_grava(p_xml, p_cd_usuario, 2, v_cd);
  SELECT v_cd AS cd_pedido_venda;
END$$

-- clsECommerce.InserePedidoVendaWebServiceMELTATRA: a partner company's order through the web service.
CREATE OR REPLACE PROCEDURE pr_empresa_pnr_ecommerce_pedido_venda_webservice_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  CALL pr_ecommerce_pedido_venda_xml_grava(p_xml, p_cd_usuario, 1, v_cd);
  SELECT v_cd AS cd_pedido_venda;
END$$

-- A web service order changed by the store (same XML; found by its number): its values, delivery and payment; its
-- code (0 when no such order was imported).
CREATE OR REPLACE PROCEDURE pr_pedido_venda_webservice_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_ped VARCHAR(60) DEFAULT '/notas/pedidoVenda/dadosIdentificacaoPedidoVenda/@';
  DECLARE v_pag VARCHAR(60) DEFAULT '/notas/pedidoVenda/dadoPagamento[1]/@';
  DECLARE v_cd INT;
  SELECT MAX(pv.cd_pedido_venda) INTO v_cd FROM tb_pedido_venda pv
  WHERE pv.fg_ecommerce = 1 AND pv.cd_pedido_venda_site = fn_xml_valor(p_xml, CONCAT(v_ped, 'nr_pedido'));
  UPDATE tb_pedido_venda pv SET
    pv.vlr_total = IFNULL(fn_xml_valor(p_xml, CONCAT(v_ped, 'vlr_total')), pv.vlr_total),
    pv.vlr_frete = IFNULL(fn_xml_valor(p_xml, CONCAT(v_ped, 'vlr_taxa_frete')), pv.vlr_frete),
    pv.vlr_desconto_adicional_pv = IFNULL(fn_xml_valor(p_xml, CONCAT(v_ped, 'vlr_desconto')), pv.vlr_desconto_adicional_pv),
    pv.ds_obs_comerciais = IFNULL(fn_xml_valor(p_xml, CONCAT(v_ped, 'ds_observacao_comercial')), pv.ds_obs_comerciais),
    pv.nr_dias_entrega = IFNULL(fn_xml_valor(p_xml, CONCAT(v_ped, 'nr_dias_entrega')), pv.nr_dias_entrega),
    pv.dt_entrega = IFNULL(fn_xml_valor(p_xml, CONCAT(v_ped, 'dt_entrega')), pv.dt_entrega),
    pv.cd_transportadora = IFNULL(fn_xml_valor(p_xml, CONCAT(v_ped, 'cd_transportadora')), pv.cd_transportadora),
    pv.nr_codigo_tid = IFNULL(fn_xml_valor(p_xml, CONCAT(v_pag, 'nr_codigo_tid')), pv.nr_codigo_tid),
    pv.nr_codigo_aprovacao_cartao = IFNULL(fn_xml_valor(p_xml, CONCAT(v_pag, 'nr_codigo_autorizacao')), pv.nr_codigo_aprovacao_cartao),
    pv.nr_nsu = IFNULL(fn_xml_valor(p_xml, CONCAT(v_pag, 'nr_nsu')), pv.nr_nsu),
    pv.cd_usuario_alteracao = p_cd_usuario, pv.dt_alteracao = NOW()
  WHERE pv.cd_pedido_venda = v_cd;
  SELECT IFNULL(v_cd, 0) AS cd_pedido_venda;
END$$

-- clsECommerce.InserePedidoVendaFTP: a store order from the FTP file (/xml/dados_venda, as GeraXmlPedidoFTP writes it:
-- the order with its buyer, the instalments, the items by SKU); 0 for an order already imported; an item whose SKU no
-- product has refuses the order before anything is written. FOB freight is the buyer's (ind_frete 1).
CREATE OR REPLACE PROCEDURE pr_pedido_venda_site_ftp_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_v VARCHAR(60) DEFAULT '/xml/dados_venda/dado_venda/@';
  DECLARE v_parc VARCHAR(80) DEFAULT '/xml/dados_venda/dados_parcela_venda/dado_parcela_venda';
  DECLARE v_prod VARCHAR(80) DEFAULT '/xml/dados_venda/dados_produtos_venda/dado_produto_venda';
  DECLARE v_numero VARCHAR(200) DEFAULT fn_xml_valor(p_xml, CONCAT(v_v, 'nr_pedido'));
  DECLARE v_sku VARCHAR(100);
  DECLARE v_falta VARCHAR(200);
  DECLARE v_cd INT;
  DECLARE v_cliente INT;
  DECLARE v_endereco INT;
  DECLARE v_pessoa INT;
  DECLARE v_telefone INT;
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, CONCAT('count(', v_prod, ')'));
  DECLARE np INT DEFAULT fn_xml_texto(p_xml, CONCAT('count(', v_parc, ')'));
  IF EXISTS (SELECT 1 FROM tb_pedido_venda pv WHERE pv.fg_ecommerce = 1 AND pv.cd_plataforma_integracao IS NULL AND pv.cd_pedido_venda_site = v_numero) THEN
    SELECT 0 AS cd_pedido_venda;
  ELSE
    WHILE i <= n AND v_falta IS NULL DO
      SET v_sku = fn_xml_valor(p_xml, CONCAT(v_prod, '[', i, ']/@ds_SKU'));
      IF NOT EXISTS (SELECT 1 FROM tb_produto p WHERE p.nr_codigo_produto = v_sku) THEN
        SET v_falta = CONCAT('SKU ', IFNULL(v_sku, ''), ' do pedido ', IFNULL(v_numero, ''), ' sem produto cadastrado.');
      END IF;
      SET i = i + 1;
    END WHILE;
    IF v_falta IS NOT NULL THEN
      SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = v_falta;
    END IF;
    CALL pr_ecommerce_cliente_grava(fn_xml_valor(p_xml, CONCAT(v_v, 'ds_nome')), NULL, fn_xml_valor(p_xml, CONCAT(v_v, 'nr_cpf')),
      fn_xml_valor(p_xml, CONCAT(v_v, 'nr_cnpj')), fn_xml_valor(p_xml, CONCAT(v_v, 'nr_i_e')), fn_xml_valor(p_xml, CONCAT(v_v, 'ds_nome')),
      fn_xml_valor(p_xml, CONCAT(v_v, 'ds_email')), fn_xml_valor(p_xml, CONCAT(v_v, 'nr_ddd')),
      IFNULL(fn_xml_valor(p_xml, CONCAT(v_v, 'nr_telefone')), fn_xml_valor(p_xml, CONCAT(v_v, 'nr_celular'))),
      fn_xml_valor(p_xml, CONCAT(v_v, 'nr_cep')), fn_xml_valor(p_xml, CONCAT(v_v, 'ds_endereco')), fn_xml_valor(p_xml, CONCAT(v_v, 'nr_endereco')),
      NULL, fn_xml_valor(p_xml, CONCAT(v_v, 'ds_bairro')), fn_xml_valor(p_xml, CONCAT(v_v, 'ds_cidade')), fn_xml_valor(p_xml, CONCAT(v_v, 'ds_UF')),
      p_cd_usuario, v_cliente, v_endereco, v_pessoa, v_telefone);
    INSERT INTO tb_pedido_venda (cd_usuario_inclusao, cd_cliente, cd_endereco_cliente, cd_endereco_entrega, cd_pessoa, cd_telefone,
      ind_status_pedido_venda, vlr_total, vlr_frete, vlr_desconto_adicional_pv, ind_frete, ds_plano_recebimento, ds_obs_comerciais,
      cd_pedido_venda_site, fg_ecommerce)
    VALUES (p_cd_usuario, v_cliente, v_endereco, v_endereco, v_pessoa, v_telefone, 1,
      fn_xml_valor(p_xml, CONCAT(v_v, 'vlr_total_pedido')), fn_xml_valor(p_xml, CONCAT(v_v, 'vlr_frete')),
      fn_xml_valor(p_xml, CONCAT(v_v, 'vlr_total_desconto')), IF(UPPER(fn_xml_valor(p_xml, CONCAT(v_v, 'ds_fob'))) = 'FOB', 1, 0),
      fn_xml_valor(p_xml, CONCAT(v_parc, '[1]/@ds_meio_pagamento')),
      NULLIF(CONCAT_WS(' - ', fn_xml_valor(p_xml, CONCAT(v_v, 'ds_capitacao')), fn_xml_valor(p_xml, CONCAT(v_v, 'ds_d'))), ''),
      v_numero, 1);
    SET v_cd = LAST_INSERT_ID();
    SET i = 1;
    WHILE i <= n DO
      INSERT INTO tb_pedido_venda_produto (cd_pedido_venda, cd_produto, nr_quantidade, vlr_unitario, vlr_produto)
      SELECT v_cd, MIN(p.cd_produto), fn_xml_valor(p_xml, CONCAT(v_prod, '[', i, ']/@nr_quantidade')),
        fn_xml_valor(p_xml, CONCAT(v_prod, '[', i, ']/@vlr_preco_unitario')),
        fn_xml_valor(p_xml, CONCAT(v_prod, '[', i, ']/@nr_quantidade')) * fn_xml_valor(p_xml, CONCAT(v_prod, '[', i, ']/@vlr_preco_unitario'))
      FROM tb_produto p WHERE p.nr_codigo_produto = fn_xml_valor(p_xml, CONCAT(v_prod, '[', i, ']/@ds_SKU'));
      SET i = i + 1;
    END WHILE;
    SET i = 1;
    WHILE i <= np DO
      INSERT INTO tb_pedido_venda_condicao_faturamento_parcela (cd_pedido_venda, dt_vencimento, vlr_parcela)
      VALUES (v_cd, fn_xml_valor(p_xml, CONCAT(v_parc, '[', i, ']/@dt_vencimento')), fn_xml_valor(p_xml, CONCAT(v_parc, '[', i, ']/@vlr_parcela')));
      SET i = i + 1;
    END WHILE;
    SELECT v_cd AS cd_pedido_venda;
  END IF;
END$$

-- clsECommerce.InsereProdutoFTP: a store product from the FTP file (/xml/dados_produtos/dado_produto): the product of
-- its SKU, else a new one, with its name, category, subcategory and price, shown on the site. The store's quantity is
-- not the ERP's stock: it moves nothing. Its code.
CREATE OR REPLACE PROCEDURE pr_produto_site_ftp_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_p VARCHAR(60) DEFAULT '/xml/dados_produtos/dado_produto/@';
  DECLARE v_sku VARCHAR(50) DEFAULT fn_xml_valor(p_xml, '/xml/dados_produtos/dado_produto/@ds_SKU');
  DECLARE v_cd INT;
  SELECT MIN(p.cd_produto) INTO v_cd FROM tb_produto p WHERE p.nr_codigo_produto = v_sku;
  IF v_cd IS NULL THEN
    INSERT INTO tb_produto (nr_codigo_produto, fg_ativo, cd_usuario_inclusao) VALUES (v_sku, 1, p_cd_usuario);
    SET v_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_produto p SET
    p.ds_produto = IFNULL(fn_xml_valor(p_xml, CONCAT(v_p, 'ds_produto')), p.ds_produto),
    p.cd_categoria = IFNULL(fn_xml_valor(p_xml, CONCAT(v_p, 'nr_categoria')), p.cd_categoria),
    p.cd_subcategoria = IFNULL(fn_xml_valor(p_xml, CONCAT(v_p, 'nr_sub_categoria')), p.cd_subcategoria),
    p.vlr_preco_venda = IFNULL(fn_xml_valor(p_xml, CONCAT(v_p, 'vlr_unitario')), p.vlr_preco_venda),
    p.fg_disponivel_site = 1, p.dt_alteracao_ecommercer = NOW()
  WHERE p.cd_produto = v_cd;
  SELECT v_cd AS cd_produto;
END$$

-- clsECommerce.CarregaXMLRetornoPedidos/CarregaRetornoPedidos: the status of the store orders the store asks about
-- (/xml/controle_pedido_venda/pedido, by cd_pedido_site or cd_pedido_erp, as GeraXMLRetornoPedidos writes them), or of
-- all the store orders when it names none.
CREATE OR REPLACE PROCEDURE pr_pedido_venda_webservice_retorna_status(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, 'count(/xml/controle_pedido_venda/pedido)'), 0);
  DROP TEMPORARY TABLE IF EXISTS tmp_pedido_site;
  CREATE TEMPORARY TABLE tmp_pedido_site (cd_pedido_site VARCHAR(200) NULL, cd_pedido_erp INT NULL);
  WHILE i <= n DO
    INSERT INTO tmp_pedido_site VALUES (fn_xml_valor(p_xml, CONCAT('/xml/controle_pedido_venda/pedido[', i, ']/cd_pedido_site')),
      fn_xml_valor(p_xml, CONCAT('/xml/controle_pedido_venda/pedido[', i, ']/cd_pedido_erp')));
    SET i = i + 1;
  END WHILE;
  SELECT pv.cd_pedido_venda, pv.cd_pedido_venda_site, pv.ind_status_pedido_venda AS ind_status_pedido_venda_site
  FROM tb_pedido_venda pv
  WHERE pv.fg_ecommerce = 1 AND pv.cd_pedido_venda_site IS NOT NULL
    AND (n = 0 OR EXISTS (SELECT 1 FROM tmp_pedido_site t WHERE t.cd_pedido_site = pv.cd_pedido_venda_site OR t.cd_pedido_erp = pv.cd_pedido_venda))
  ORDER BY pv.cd_pedido_venda;
  DROP TEMPORARY TABLE tmp_pedido_site;
END$$

-- clsECommerce.ConsultaPedido/ConsultaPedidoWebservice: an order by its store number or its code: the order with its
-- customer and invoice number, then its items.
CREATE OR REPLACE PROCEDURE pr_pedido_venda_ecommerce_consulta(IN p_cd_pedido VARCHAR(200))
BEGIN
  SELECT pv.cd_pedido_venda, pv.cd_pedido_venda_site, pv.dt_inclusao, pv.ind_status_pedido_venda, pv.cd_cliente, c.ds_razao_social,
    c.nr_cnpj, c.nr_cpf, pv.vlr_total, pv.vlr_frete, pv.dt_entrega, pv.cd_plataforma_integracao,
    (SELECT MAX(f.nr_nota_fiscal) FROM tb_faturamento_pedido_venda fp JOIN tb_faturamento f ON f.cd_faturamento = fp.cd_faturamento
      WHERE fp.cd_pedido_venda = pv.cd_pedido_venda AND IFNULL(f.fg_cancelado, 0) = 0) AS nr_nota_fiscal
  FROM tb_pedido_venda pv LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
  WHERE pv.cd_pedido_venda_site = p_cd_pedido OR CAST(pv.cd_pedido_venda AS CHAR) = p_cd_pedido
  ORDER BY pv.cd_pedido_venda;
  SELECT i.cd_pedido_venda, i.cd_produto, p.nr_codigo_produto, p.ds_produto, i.nr_quantidade, i.vlr_unitario, i.vlr_produto
  FROM tb_pedido_venda pv JOIN tb_pedido_venda_produto i ON i.cd_pedido_venda = pv.cd_pedido_venda LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
  WHERE pv.cd_pedido_venda_site = p_cd_pedido OR CAST(pv.cd_pedido_venda AS CHAR) = p_cd_pedido
  ORDER BY i.cd_pedido_venda, i.cd_pedido_venda_produto;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsECommerce: what goes to the stores (catalogue, stock, orders, receivables)
-- ---------------------------------------------------------------------------------------------------------------
-- The catalogue for the web service (GeraXmlProdutoWebService reads Table2 the products, Table1 their technical
-- specifications, Table the kits' parts): the active products of a type (ind_tipo) or all, and, given a platform,
-- only those enabled in one of its integrations. No specification is kept per product here: Table1 is empty.
CREATE OR REPLACE PROCEDURE pr_produto_servico_webservice_seleciona(IN p_ind_tipo INT, IN p_cd_plataforma_ecommerce INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_produto_webservice;
  CREATE TEMPORARY TABLE tmp_produto_webservice AS
    SELECT p.cd_produto FROM tb_produto p
    WHERE IFNULL(p.fg_ativo, 1) = 1 AND (p_ind_tipo IS NULL OR p.ind_tipo = p_ind_tipo)
      AND (p_cd_plataforma_ecommerce IS NULL OR EXISTS (SELECT 1 FROM tb_produto_dado_integracao_ecommerce pd
           JOIN tb_dados_integracao_ecommerce d ON d.cd_dados_integracao_ecommerce = pd.cd_dados_integracao_ecommerce
           WHERE pd.cd_produto = p.cd_produto AND pd.fg_habilitado = 1 AND d.cd_plataforma_ecommerce = p_cd_plataforma_ecommerce));
  SELECT k.cd_produto, k.cd_produto_kit, pk.nr_codigo_produto, k.nr_perc_kit AS nr_quantidade, pk.vlr_preco_venda,
    CAST(NULL AS INT) AS nr_lead_time
  FROM tmp_produto_webservice t JOIN tb_produto_kit k ON k.cd_produto = t.cd_produto JOIN tb_produto pk ON pk.cd_produto = k.cd_produto_kit
  ORDER BY k.cd_produto, k.id_linha;
  SELECT CAST(NULL AS INT) AS cd_produto, e.ds_especificacao_tecnica, e.ds_valor_padrao FROM tb_especificacao_tecnica e WHERE FALSE;
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.vlr_preco_venda, p.ds_observacao, c.ds_categoria_produto AS ds_dominio_categoria_produto,
    CAST(EXISTS (SELECT 1 FROM tb_produto_kit k WHERE k.cd_produto = p.cd_produto) AS INT) AS fg_produto_kit, p.cd_servico, p.ds_servico
  FROM tmp_produto_webservice t JOIN tb_produto p ON p.cd_produto = t.cd_produto
  LEFT JOIN tb_categoria_produto c ON c.cd_categoria_produto = p.cd_categoria
  ORDER BY p.cd_produto;
  DROP TEMPORARY TABLE tmp_produto_webservice;
END$$

-- clsECommerce.ConsultaProduto: whether the active product (of the type, when given) exists, as True or False.
CREATE OR REPLACE PROCEDURE pr_produto_servico_webservice_consulta(IN p_cd_produto INT, IN p_ind_tipo INT)
BEGIN
  SELECT IF(EXISTS (SELECT 1 FROM tb_produto p WHERE p.cd_produto = p_cd_produto AND IFNULL(p.fg_ativo, 1) = 1
                    AND (p_ind_tipo IS NULL OR p.ind_tipo = p_ind_tipo)), 'True', 'False') AS retorno;
END$$

-- clsECommerce.InsereIdProdutoWebService: the store's id of a product on a platform, kept on the product's link to the
-- platform's first integration (made, enabled and published, when it has none).
CREATE OR REPLACE PROCEDURE pr_produto_id_ecommerce_inclui(IN p_cd_produto INT, IN p_id_ecommerce VARCHAR(100), IN p_cd_plataforma_ecommerce INT)
BEGIN
  DECLARE v_integracao INT;
  DECLARE v_vinculo INT;
  SELECT MIN(d.cd_dados_integracao_ecommerce) INTO v_integracao FROM tb_dados_integracao_ecommerce d
  WHERE d.cd_plataforma_ecommerce = p_cd_plataforma_ecommerce;
  IF v_integracao IS NULL THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Plataforma de e-commerce sem integração cadastrada.';
  END IF;
  SELECT MIN(pd.cd_produto_dado_integracao_ecommerce) INTO v_vinculo FROM tb_produto_dado_integracao_ecommerce pd
  WHERE pd.cd_produto = p_cd_produto AND pd.cd_dados_integracao_ecommerce = v_integracao;
  IF v_vinculo IS NULL THEN
    INSERT INTO tb_produto_dado_integracao_ecommerce (cd_produto, cd_dados_integracao_ecommerce, fg_habilitado) VALUES (p_cd_produto, v_integracao, 1);
    SET v_vinculo = LAST_INSERT_ID();
  END IF;
  UPDATE tb_produto_dado_integracao_ecommerce pd SET pd.cd_codigo_produto_plataforma = p_id_ecommerce, pd.cd_status_publicacao = 1,
    pd.dt_alteracao = NOW()
  WHERE pd.cd_produto_dado_integracao_ecommerce = v_vinculo;
END$$

-- The stock of the products linked (enabled) to a platform's integrations, with the store's id of each.
CREATE OR REPLACE PROCEDURE pr_ecommerce_estoque_saldo_plataforma(IN p_cd_plataforma_ecommerce INT)
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto AS ds_sku, p.ds_produto, pd.cd_codigo_produto_plataforma,
    CAST(IFNULL((SELECT SUM(e.nr_quantidade_atual) FROM tb_estoque e WHERE e.cd_produto = p.cd_produto), 0) AS DECIMAL(18,4)) AS nr_quantidade,
    p.nr_estoque_minimo
  FROM tb_produto_dado_integracao_ecommerce pd
  JOIN tb_dados_integracao_ecommerce d ON d.cd_dados_integracao_ecommerce = pd.cd_dados_integracao_ecommerce
  JOIN tb_produto p ON p.cd_produto = pd.cd_produto
  WHERE d.cd_plataforma_ecommerce = p_cd_plataforma_ecommerce AND pd.fg_habilitado = 1
  ORDER BY p.cd_produto;
END$$

-- clsECommerce.CriaArquivoEstoqueWoocommerce (platform 7) and CriaArquivoEstoqueDlojaVirtual (platform 8).
CREATE OR REPLACE PROCEDURE pr_ecommerce_estoque_saldo_woocommerce()
BEGIN
  CALL pr_ecommerce_estoque_saldo_plataforma(7);
END$$

CREATE OR REPLACE PROCEDURE pr_ecommerce_estoque_saldo_d_loja_integrada()
BEGIN
  CALL pr_ecommerce_estoque_saldo_plataforma(8);
END$$

-- The orders of a platform's integrations with their customer, then their items.
CREATE OR REPLACE PROCEDURE pr_ecommerce_pedidos_plataforma(IN p_cd_plataforma_ecommerce INT)
BEGIN
  SELECT pv.cd_pedido_venda, pv.cd_pedido_venda_site, pv.dt_inclusao, pv.ind_status_pedido_venda, pv.cd_cliente, c.ds_razao_social,
    c.nr_cnpj, c.nr_cpf, pv.vlr_total, pv.vlr_frete
  FROM tb_pedido_venda pv JOIN tb_dados_integracao_ecommerce d ON d.cd_dados_integracao_ecommerce = pv.cd_plataforma_integracao
  LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
  WHERE d.cd_plataforma_ecommerce = p_cd_plataforma_ecommerce
  ORDER BY pv.cd_pedido_venda;
  SELECT i.cd_pedido_venda, i.cd_produto, p.nr_codigo_produto, p.ds_produto, i.nr_quantidade, i.vlr_unitario, i.vlr_produto
  FROM tb_pedido_venda pv JOIN tb_dados_integracao_ecommerce d ON d.cd_dados_integracao_ecommerce = pv.cd_plataforma_integracao
  JOIN tb_pedido_venda_produto i ON i.cd_pedido_venda = pv.cd_pedido_venda LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
  WHERE d.cd_plataforma_ecommerce = p_cd_plataforma_ecommerce
  ORDER BY i.cd_pedido_venda, i.cd_pedido_venda_produto;
END$$

-- clsECommerce.RetornoPedidosWebservice (SalesForce, platform 6) and RetornoPedidosWebserviceTray (Tray Corp, 9).
CREATE OR REPLACE PROCEDURE pr_exportar_pedido_salesforce()
BEGIN
  CALL pr_ecommerce_pedidos_plataforma(6);
END$$

CREATE OR REPLACE PROCEDURE pr_exportar_pedido_venda_tray_corp()
BEGIN
  CALL pr_ecommerce_pedidos_plataforma(9);
END$$

-- clsECommerce.RetornoContaReceberWebservice: the receivable instalments of the customers who bought through a
-- platform's integrations (all customers when none is given).
CREATE OR REPLACE PROCEDURE pr_cliente_salesforce_conta_receber(IN p_ind_plataforma_consulta INT)
BEGIN
  SELECT c.cd_cliente, c.ds_razao_social, c.nr_cnpj, c.nr_cpf, cr.cd_conta_receber, cr.nr_documento, cr.cd_pedido_venda,
    cp.cd_conta_receber_parcela, cp.nr_numero, cp.dt_parcela, cp.vlr_parcela, cp.ind_recebido, cp.vlr_recebido, cp.dt_recebimento
  FROM tb_conta_receber cr JOIN tb_conta_receber_parcela cp ON cp.cd_conta_receber = cr.cd_conta_receber
  JOIN tb_cliente c ON c.cd_cliente = cr.cd_cliente
  WHERE p_ind_plataforma_consulta IS NULL OR EXISTS (SELECT 1 FROM tb_pedido_venda pv
        JOIN tb_dados_integracao_ecommerce d ON d.cd_dados_integracao_ecommerce = pv.cd_plataforma_integracao
        WHERE pv.cd_cliente = c.cd_cliente AND d.cd_plataforma_ecommerce = p_ind_plataforma_consulta)
  ORDER BY c.cd_cliente, cp.dt_parcela, cp.cd_conta_receber_parcela;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsECommerce: the e-commerce log, the store orders' errors, a customer's address
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_log_ecommerce_inclui(IN p_ds_acao_metodo VARCHAR(500), IN p_fg_inicio TINYINT(1), IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_log_ecommerce (ds_acao_metodo, fg_inicio, cd_usuario_inclusao) VALUES (p_ds_acao_metodo, IFNULL(p_fg_inicio, 0), p_cd_usuario);
  SELECT l.cd_log_ecommerce, l.ds_acao_metodo, l.fg_inicio, l.dt_inicio, l.cd_usuario_inclusao
  FROM tb_log_ecommerce l WHERE l.cd_log_ecommerce = LAST_INSERT_ID();
END$$

CREATE OR REPLACE PROCEDURE pr_log_ecommerce_altera(IN p_cd_log_ecommerce INT, IN p_fg_sucesso TINYINT(1), IN p_ds_mensagem TEXT)
BEGIN
  UPDATE tb_log_ecommerce SET fg_sucesso = p_fg_sucesso, ds_mensagem = p_ds_mensagem, dt_fim = NOW()
  WHERE cd_log_ecommerce = p_cd_log_ecommerce;
END$$

-- clsECommerce.RegistraLog: an error of a store order.
CREATE OR REPLACE PROCEDURE pr_log_pedido_venda_ecommerce(IN p_ds_erro TEXT, IN p_cd_pedido_venda INT)
BEGIN
  INSERT INTO tb_log_pedido_venda_ecommerce (ds_erro, cd_pedido_venda) VALUES (p_ds_erro, p_cd_pedido_venda);
END$$

-- A customer's address (<xml><endereco cd_cliente=".." cd_endereco=".." ...> with its pessoa and telefone children, as
-- clsEndereco writes it): changed, or added when it has no code; its code.
CREATE OR REPLACE PROCEDURE pr_endereco_cliente_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  CALL pr_xml_endereco_grava(p_xml, '/xml/endereco', 'cliente', NULLIF(fn_xml_texto(p_xml, '/xml/endereco/@cd_cliente'), ''), v_cd);
  SELECT v_cd AS cd_endereco;
END$$

DELIMITER ;

-- ---------------------------------------------------------------------------------------------------------------
-- clsAtributoEcommerce: a product's store attributes in one of its integrations (tb_atributo_ecommerce), by section
-- (0 attributes, 1 main fields and sale terms, 2 and 5 pictures, 3 shipping, warranty and video, 6 variant fields,
-- 7 variation attributes); a picture switched off is left out of its section.
-- ---------------------------------------------------------------------------------------------------------------
DELIMITER $$

-- Seleciona: of a link and/or product, one section or all (pictures switched off left out).
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_atributo_ecommerce_seleciona(IN p_cd_produto_dado_integracao_ecommerce INT,
  IN p_cd_produto INT, IN p_nr_secao INT)
BEGIN
  SELECT a.cd_atributo_ecommerce, a.cd_produto_dado_integracao_ecommerce, a.cd_produto, a.nr_secao, a.nr_atributo, a.ds_atributo,
    a.ds_valor_atributo, a.fg_obrigatorio, a.fg_habilitado, a.nr_ordem, a.ds_unidade_medida
  FROM tb_atributo_ecommerce a
  WHERE (p_cd_produto_dado_integracao_ecommerce IS NULL OR a.cd_produto_dado_integracao_ecommerce = p_cd_produto_dado_integracao_ecommerce)
    AND (p_cd_produto IS NULL OR a.cd_produto = p_cd_produto)
    AND (p_nr_secao IS NULL OR a.nr_secao = p_nr_secao)
    AND (a.fg_habilitado = 1 OR a.nr_secao NOT IN (2, 5))
  ORDER BY a.nr_secao, IFNULL(a.nr_ordem, 2147483647), a.cd_atributo_ecommerce;
END$$

-- SelecionaImagem, SelecionaEnvio, SelecionaGarantia: a link's pictures (on and off, to be switched), its shipping
-- fields and its warranty fields (WARRANTY...), of one product or all.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_atributo_ecommerce_seleciona_imagem(IN p_cd_produto_dado_integracao_ecommerce INT,
  IN p_cd_produto INT)
BEGIN
  SELECT a.cd_atributo_ecommerce, a.cd_produto_dado_integracao_ecommerce, a.cd_produto, a.nr_secao, a.nr_atributo, a.ds_atributo,
    a.ds_valor_atributo, a.fg_habilitado, a.nr_ordem
  FROM tb_atributo_ecommerce a
  WHERE a.nr_secao IN (2, 5)
    AND (p_cd_produto_dado_integracao_ecommerce IS NULL OR a.cd_produto_dado_integracao_ecommerce = p_cd_produto_dado_integracao_ecommerce)
    AND (p_cd_produto IS NULL OR a.cd_produto = p_cd_produto)
  ORDER BY IFNULL(a.nr_ordem, 2147483647), a.cd_atributo_ecommerce;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_atributo_ecommerce_seleciona_envio(IN p_cd_produto_dado_integracao_ecommerce INT,
  IN p_cd_produto INT)
BEGIN
  SELECT a.cd_atributo_ecommerce, a.cd_produto_dado_integracao_ecommerce, a.cd_produto, a.nr_atributo, a.ds_atributo, a.ds_valor_atributo,
    a.fg_obrigatorio, a.nr_ordem
  FROM tb_atributo_ecommerce a
  WHERE a.nr_secao = 3 AND a.nr_atributo NOT LIKE 'WARRANTY%'
    AND (p_cd_produto_dado_integracao_ecommerce IS NULL OR a.cd_produto_dado_integracao_ecommerce = p_cd_produto_dado_integracao_ecommerce)
    AND (p_cd_produto IS NULL OR a.cd_produto = p_cd_produto)
  ORDER BY IFNULL(a.nr_ordem, 2147483647), a.cd_atributo_ecommerce;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_atributo_ecommerce_seleciona_garantia(IN p_cd_produto_dado_integracao_ecommerce INT,
  IN p_cd_produto INT)
BEGIN
  SELECT a.cd_atributo_ecommerce, a.cd_produto_dado_integracao_ecommerce, a.cd_produto, a.nr_atributo, a.ds_atributo, a.ds_valor_atributo,
    a.fg_obrigatorio, a.nr_ordem
  FROM tb_atributo_ecommerce a
  WHERE a.nr_atributo LIKE 'WARRANTY%'
    AND (p_cd_produto_dado_integracao_ecommerce IS NULL OR a.cd_produto_dado_integracao_ecommerce = p_cd_produto_dado_integracao_ecommerce)
    AND (p_cd_produto IS NULL OR a.cd_produto = p_cd_produto)
  ORDER BY IFNULL(a.nr_ordem, 2147483647), a.cd_atributo_ecommerce;
END$$

-- GravaAtributos: the attribute of the link, product, section and name, made or changed.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_atributo_ecommerce_grava(IN p_cd_produto_dado_integracao_ecommerce INT,
  IN p_cd_produto INT, IN p_nr_atributo VARCHAR(100), IN p_ds_atributo VARCHAR(200), IN p_ds_valor_atributo TEXT,
  IN p_fg_obrigatorio TINYINT(1), IN p_cd_usuario INT, IN p_nr_secao INT, IN p_nr_ordem INT, IN p_ds_unidade_medida VARCHAR(20))
BEGIN
  DECLARE v_cd INT;
  SELECT MIN(a.cd_atributo_ecommerce) INTO v_cd FROM tb_atributo_ecommerce a
  WHERE a.cd_produto_dado_integracao_ecommerce <=> p_cd_produto_dado_integracao_ecommerce AND a.cd_produto <=> p_cd_produto
    AND a.nr_secao = IFNULL(p_nr_secao, 0) AND a.nr_atributo = p_nr_atributo;
  IF v_cd IS NULL THEN
    INSERT INTO tb_atributo_ecommerce (cd_produto_dado_integracao_ecommerce, cd_produto, nr_secao, nr_atributo)
    VALUES (p_cd_produto_dado_integracao_ecommerce, p_cd_produto, IFNULL(p_nr_secao, 0), p_nr_atributo);
    SET v_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_atributo_ecommerce SET ds_atributo = p_ds_atributo, ds_valor_atributo = p_ds_valor_atributo,
    fg_obrigatorio = IFNULL(p_fg_obrigatorio, 0), nr_ordem = p_nr_ordem, ds_unidade_medida = NULLIF(p_ds_unidade_medida, ''),
    cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
  WHERE cd_atributo_ecommerce = v_cd;
END$$

-- Atualiza: an attribute's value, order and unit (a value, order or unit not given keeps what it had).
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_atributo_ecommerce_atualiza(IN p_cd_atributo_ecommerce INT,
  IN p_ds_valor_atributo TEXT, IN p_cd_usuario INT, IN p_nr_ordem INT, IN p_ds_unidade_medida VARCHAR(20))
BEGIN
  UPDATE tb_atributo_ecommerce SET ds_valor_atributo = IFNULL(p_ds_valor_atributo, ds_valor_atributo), nr_ordem = IFNULL(p_nr_ordem, nr_ordem),
    ds_unidade_medida = IFNULL(NULLIF(p_ds_unidade_medida, ''), ds_unidade_medida), cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
  WHERE cd_atributo_ecommerce = p_cd_atributo_ecommerce;
  SELECT CAST(ROW_COUNT() AS INT) AS nr_alterados;
END$$

-- AtualizaImagem: a picture switched on or off; AtualizaGarantia, AtualizaEnvio: a warranty or shipping value.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_atributo_ecommerce_atualiza_imagem(IN p_cd_atributo_ecommerce INT, IN p_fg_habilitado TINYINT(1))
BEGIN
  UPDATE tb_atributo_ecommerce SET fg_habilitado = IFNULL(p_fg_habilitado, 0), dt_alteracao = NOW()
  WHERE cd_atributo_ecommerce = p_cd_atributo_ecommerce AND nr_secao IN (2, 5);
  SELECT CAST(ROW_COUNT() AS INT) AS nr_alterados;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_atributo_ecommerce_atualiza_garantia(IN p_cd_atributo_ecommerce INT, IN p_ds_valor_atributo TEXT)
BEGIN
  UPDATE tb_atributo_ecommerce SET ds_valor_atributo = p_ds_valor_atributo, dt_alteracao = NOW()
  WHERE cd_atributo_ecommerce = p_cd_atributo_ecommerce AND nr_atributo LIKE 'WARRANTY%';
  SELECT CAST(ROW_COUNT() AS INT) AS nr_alterados;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_atributo_ecommerce_atualiza_envio(IN p_cd_atributo_ecommerce INT, IN p_ds_valor_atributo TEXT)
BEGIN
  UPDATE tb_atributo_ecommerce SET ds_valor_atributo = p_ds_valor_atributo, dt_alteracao = NOW()
  WHERE cd_atributo_ecommerce = p_cd_atributo_ecommerce AND nr_secao = 3 AND nr_atributo NOT LIKE 'WARRANTY%';
  SELECT CAST(ROW_COUNT() AS INT) AS nr_alterados;
END$$

-- Exclui: the attribute removed, with the variation records that named it.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_atributo_ecommerce_exclui(IN p_cd_atributo_ecommerce INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_variacao_atributo_ecommerce WHERE cd_atributo_ecommerce = p_cd_atributo_ecommerce;
  DELETE FROM tb_atributo_ecommerce WHERE cd_atributo_ecommerce = p_cd_atributo_ecommerce;
  SELECT CAST(ROW_COUNT() AS INT) AS nr_excluidos;
END$$

-- The stores' shipping categories with their modes: of a category and/or type, or all.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_atributo_envio_seleciona(IN p_cd_categoria_envio INT, IN p_ind_tipo_envio VARCHAR(20))
BEGIN
  SELECT e.cd_atributo_envio, e.cd_categoria_envio, e.ds_categoria_envio, e.cd_modo_envio, e.ds_modo_envio, e.cd_identificador,
    e.ind_tipo_envio, e.fg_habilitado
  FROM tb_atributo_envio e
  WHERE (p_cd_categoria_envio IS NULL OR e.cd_categoria_envio = p_cd_categoria_envio)
    AND (p_ind_tipo_envio IS NULL OR e.ind_tipo_envio = p_ind_tipo_envio)
  ORDER BY e.ds_categoria_envio, e.ds_modo_envio;
END$$

-- A shipping category's mode, made or changed (by category and mode).
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_atributo_envio_atualiza(IN p_cd_categoria_envio INT, IN p_ds_categoria_envio VARCHAR(200),
  IN p_cd_modo_envio INT, IN p_ds_modo_envio VARCHAR(200), IN p_cd_identificador INT, IN p_ind_tipo_envio VARCHAR(20),
  IN p_fg_habilitado TINYINT(1), IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  SELECT MIN(e.cd_atributo_envio) INTO v_cd FROM tb_atributo_envio e
  WHERE e.cd_categoria_envio <=> p_cd_categoria_envio AND e.cd_modo_envio <=> p_cd_modo_envio;
  IF v_cd IS NULL THEN
    INSERT INTO tb_atributo_envio (cd_categoria_envio, cd_modo_envio) VALUES (p_cd_categoria_envio, p_cd_modo_envio);
    SET v_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_atributo_envio SET ds_categoria_envio = IFNULL(p_ds_categoria_envio, ds_categoria_envio),
    ds_modo_envio = IFNULL(p_ds_modo_envio, ds_modo_envio), cd_identificador = IFNULL(p_cd_identificador, cd_identificador),
    ind_tipo_envio = IFNULL(p_ind_tipo_envio, ind_tipo_envio), fg_habilitado = IFNULL(p_fg_habilitado, fg_habilitado),
    cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
  WHERE cd_atributo_envio = v_cd;
END$$

-- The pictures of a product (by code or product code) and of a raw material: their attachments (tb_anexo), the
-- product's own file first; the app takes a product's first picture only.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_produto_seleciona_imagem(IN p_cd_produto VARCHAR(50))
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, x.ds_imagem, x.nr_ordem
  FROM tb_produto p
  JOIN (SELECT p2.cd_produto, p2.ds_caminho_arquivo AS ds_imagem, 0 AS nr_ordem FROM tb_produto p2 WHERE p2.ds_caminho_arquivo IS NOT NULL
        UNION ALL
        SELECT an.cd_produto, an.ds_caminho_anexo, an.cd_anexo FROM tb_anexo an WHERE an.cd_produto IS NOT NULL AND an.ds_caminho_anexo IS NOT NULL) x
    ON x.cd_produto = p.cd_produto
  WHERE CAST(p.cd_produto AS CHAR) = p_cd_produto OR p.nr_codigo_produto = p_cd_produto
  ORDER BY p.cd_produto, x.nr_ordem;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_produto_seleciona_imagem_app(IN p_cd_produto VARCHAR(50))
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto,
    IFNULL(p.ds_caminho_arquivo, (SELECT an.ds_caminho_anexo FROM tb_anexo an WHERE an.cd_produto = p.cd_produto AND an.ds_caminho_anexo IS NOT NULL
                                  ORDER BY an.cd_anexo LIMIT 1)) AS ds_imagem
  FROM tb_produto p
  WHERE CAST(p.cd_produto AS CHAR) = p_cd_produto OR p.nr_codigo_produto = p_cd_produto
  ORDER BY p.cd_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_materia_prima_seleciona_imagem(IN p_cd_materia_prima VARCHAR(50))
BEGIN
  SELECT m.cd_materia_prima, m.nr_codigo_materia_prima, m.ds_materia_prima, an.ds_caminho_anexo AS ds_imagem, an.cd_anexo AS nr_ordem
  FROM tb_materia_prima m JOIN tb_anexo an ON an.cd_materia_prima = m.cd_materia_prima AND an.ds_caminho_anexo IS NOT NULL
  WHERE CAST(m.cd_materia_prima AS CHAR) = p_cd_materia_prima OR m.nr_codigo_materia_prima = p_cd_materia_prima
  ORDER BY m.cd_materia_prima, an.cd_anexo;
END$$

-- A number as the stores take it in an attribute's text: without the trailing zeros (18.5000 is 18.5, 7.0000 is 7).
CREATE OR REPLACE FUNCTION fn_ecommerce_numero(p_valor DECIMAL(18,4)) RETURNS VARCHAR(30) DETERMINISTIC
RETURN TRIM(TRAILING '.' FROM TRIM(TRAILING '0' FROM CAST(p_valor AS CHAR)))$$

-- Tray.AtualizaAtributosTray and clsAtributoEcommerce.AtualizaAtributosJet: the listing's main fields (section 1)
-- brought from the product, under the store's own names (p_ds_loja 'tray' or 'jet'): name, description, price, cost,
-- GTIN, brand, weight and dimensions, stock (a kit's: what its parts allow, the least part's stock), and for Jet the
-- code and the kit flag. A field the product lacks keeps the value it had.
CREATE OR REPLACE PROCEDURE pr_ecommerce_atributos_produto_grava(IN p_ds_loja VARCHAR(10), IN p_cd_produto INT,
  IN p_cd_produto_dado_integracao_ecommerce INT, IN p_cd_usuario INT, IN p_fg_produto_kit TINYINT(1))
BEGIN
  DECLARE v_estoque DECIMAL(18,4);
  DECLARE v_tray TINYINT(1) DEFAULT p_ds_loja = 'tray';
  DROP TEMPORARY TABLE IF EXISTS tmp_atributo_produto;
  CREATE TEMPORARY TABLE tmp_atributo_produto (nr_atributo VARCHAR(100), ds_atributo VARCHAR(200), ds_valor_atributo TEXT);
  IF IFNULL(p_fg_produto_kit, 0) = 1 THEN
    SELECT MIN(IFNULL(s.nr_quantidade, 0)) INTO v_estoque FROM tb_produto_kit k
    LEFT JOIN (SELECT e.cd_produto, SUM(e.nr_quantidade_atual) AS nr_quantidade FROM tb_estoque e GROUP BY e.cd_produto) s ON s.cd_produto = k.cd_produto_kit
    WHERE k.cd_produto = p_cd_produto;
  ELSE
    SELECT SUM(e.nr_quantidade_atual) INTO v_estoque FROM tb_estoque e WHERE e.cd_produto = p_cd_produto;
  END IF;
  INSERT INTO tmp_atributo_produto
  SELECT 'name', 'Nome', p.ds_produto FROM tb_produto p WHERE p.cd_produto = p_cd_produto
  UNION ALL SELECT IF(v_tray, 'description', 'descriptionDetail'), 'Descrição', p.ds_tecnico_produto FROM tb_produto p WHERE p.cd_produto = p_cd_produto
  UNION ALL SELECT 'price', 'Preço', fn_ecommerce_numero(p.vlr_preco_venda) FROM tb_produto p WHERE p.cd_produto = p_cd_produto
  UNION ALL SELECT IF(v_tray, 'cost_price', 'costPrice'), 'Preço de custo', fn_ecommerce_numero(p.vlr_preco_custo) FROM tb_produto p WHERE p.cd_produto = p_cd_produto
  UNION ALL SELECT IF(v_tray, 'ean', 'gtin'), 'Código de barras', p.ds_codigo_barra FROM tb_produto p WHERE p.cd_produto = p_cd_produto
  UNION ALL SELECT 'brand', 'Marca', m.ds_produto_marca FROM tb_produto p JOIN tb_produto_marca m ON m.cd_produto_marca = p.cd_produto_marca WHERE p.cd_produto = p_cd_produto
  UNION ALL SELECT 'weight', 'Peso', fn_ecommerce_numero(p.nr_peso_bruto) FROM tb_produto p WHERE p.cd_produto = p_cd_produto
  UNION ALL SELECT 'length', 'Comprimento', fn_ecommerce_numero(p.nr_cubagem_comprimento) FROM tb_produto p WHERE p.cd_produto = p_cd_produto
  UNION ALL SELECT 'width', 'Largura', fn_ecommerce_numero(p.nr_cubagem_largura) FROM tb_produto p WHERE p.cd_produto = p_cd_produto
  UNION ALL SELECT 'height', 'Altura', fn_ecommerce_numero(p.nr_cubagem_altura) FROM tb_produto p WHERE p.cd_produto = p_cd_produto
  UNION ALL SELECT 'stock', 'Estoque', fn_ecommerce_numero(GREATEST(IFNULL(v_estoque, 0), 0)) FROM DUAL
  UNION ALL SELECT 'code', 'Código', p.nr_codigo_produto FROM tb_produto p WHERE p.cd_produto = p_cd_produto AND NOT v_tray
  UNION ALL SELECT 'isKit', 'Kit', IF(IFNULL(p_fg_produto_kit, 0) = 1, 'true', 'false') FROM DUAL WHERE NOT v_tray;
  DELETE FROM tmp_atributo_produto WHERE ds_valor_atributo IS NULL;
  UPDATE tb_atributo_ecommerce a JOIN tmp_atributo_produto t ON t.nr_atributo = a.nr_atributo
  SET a.ds_valor_atributo = t.ds_valor_atributo, a.cd_usuario_alteracao = p_cd_usuario, a.dt_alteracao = NOW()
  WHERE a.cd_produto_dado_integracao_ecommerce = p_cd_produto_dado_integracao_ecommerce AND a.cd_produto = p_cd_produto AND a.nr_secao = 1;
  INSERT INTO tb_atributo_ecommerce (cd_produto_dado_integracao_ecommerce, cd_produto, nr_secao, nr_atributo, ds_atributo, ds_valor_atributo,
    cd_usuario_alteracao, dt_alteracao)
  SELECT p_cd_produto_dado_integracao_ecommerce, p_cd_produto, 1, t.nr_atributo, t.ds_atributo, t.ds_valor_atributo, p_cd_usuario, NOW()
  FROM tmp_atributo_produto t
  WHERE NOT EXISTS (SELECT 1 FROM tb_atributo_ecommerce a WHERE a.cd_produto_dado_integracao_ecommerce = p_cd_produto_dado_integracao_ecommerce
                    AND a.cd_produto = p_cd_produto AND a.nr_secao = 1 AND a.nr_atributo = t.nr_atributo);
  DROP TEMPORARY TABLE tmp_atributo_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_ecommerce_atualiza_atributos_tray(IN p_cd_produto INT, IN p_cd_produto_dado_integracao_ecommerce INT,
  IN p_cd_usuario INT, IN p_fg_produto_kit TINYINT(1))
BEGIN
  CALL pr_ecommerce_atributos_produto_grava('tray', p_cd_produto, p_cd_produto_dado_integracao_ecommerce, p_cd_usuario, p_fg_produto_kit);
END$$

CREATE OR REPLACE PROCEDURE pr_ecommerce_atualiza_atributos_jetcommerce(IN p_cd_produto INT, IN p_cd_produto_dado_integracao_ecommerce INT,
  IN p_cd_usuario INT, IN p_fg_produto_kit TINYINT(1))
BEGIN
  CALL pr_ecommerce_atributos_produto_grava('jet', p_cd_produto, p_cd_produto_dado_integracao_ecommerce, p_cd_usuario, p_fg_produto_kit);
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsDominioBase(Tipodominio.Inventario) for tb_inventario (tabelas.ecommerce.sql), as dominio.sql forms the others;
-- the listing carries each inventory's VTEX warehouse (cd_inventario_vtex, read by Carregar for VtexAPI.SkuStock).
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_inventario_seleciona(IN p_codigo INT, IN p_descricao VARCHAR(100))
BEGIN
  SELECT t.cd_inventario, t.ds_inventario, t.cd_inventario_vtex FROM tb_inventario t
  WHERE (p_codigo IS NULL OR t.cd_inventario = p_codigo)
    AND (p_descricao IS NULL OR t.ds_inventario LIKE CONCAT(p_descricao, '%'))
  ORDER BY t.ds_inventario;
END$$

CREATE OR REPLACE PROCEDURE pr_inventario_seleciona_paginada(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_page INT,
  IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DECLARE v_codigo TINYINT(1) DEFAULT IFNULL(p_sortexpression LIKE 'cd%', 0);
  DECLARE v_desc TINYINT(1) DEFAULT IFNULL(TRIM(p_sortexpression) LIKE '% desc', 0);
  SELECT t.cd_inventario, t.ds_inventario, t.cd_inventario_vtex FROM tb_inventario t
  WHERE (p_codigo IS NULL OR t.cd_inventario = p_codigo)
    AND (p_descricao IS NULL OR t.ds_inventario LIKE CONCAT(p_descricao, '%'))
  ORDER BY CASE WHEN v_codigo = 1 AND v_desc = 0 THEN t.cd_inventario END,
    CASE WHEN v_codigo = 1 AND v_desc = 1 THEN t.cd_inventario END DESC,
    CASE WHEN v_codigo = 0 AND v_desc = 0 THEN t.ds_inventario END,
    CASE WHEN v_codigo = 0 AND v_desc = 1 THEN t.ds_inventario END DESC
  LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tb_inventario t
  WHERE (p_codigo IS NULL OR t.cd_inventario = p_codigo)
    AND (p_descricao IS NULL OR t.ds_inventario LIKE CONCAT(p_descricao, '%'));
END$$

CREATE OR REPLACE PROCEDURE pr_inventario_seleciona_nome_exato(IN p_codigo INT, IN p_descricao VARCHAR(100),
  IN p_fg_nome_exato TINYINT(1), IN p_cd_projeto_solicitacao INT)
BEGIN
  SELECT t.cd_inventario, t.ds_inventario, t.cd_inventario_vtex FROM tb_inventario t
  WHERE (p_codigo IS NULL OR t.cd_inventario <> p_codigo)
    AND (p_descricao IS NULL OR IF(IFNULL(p_fg_nome_exato, 0) = 1, t.ds_inventario = p_descricao,
                                   t.ds_inventario LIKE CONCAT(p_descricao, '%')))
  ORDER BY t.ds_inventario;
END$$

CREATE OR REPLACE PROCEDURE pr_inventario_inclui(IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  INSERT INTO tb_inventario (ds_inventario, cd_usuario_inclusao) VALUES (p_descricao, p_cd_usuario);
  SELECT LAST_INSERT_ID() AS cd_inventario;
END$$

CREATE OR REPLACE PROCEDURE pr_inventario_altera(IN p_codigo INT, IN p_descricao VARCHAR(100), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_inventario SET ds_inventario = p_descricao WHERE cd_inventario = p_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_inventario_exclui(IN p_codigo INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_inventario WHERE cd_inventario = p_codigo;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- CentralFranqueado.AtualizacaoDados: the franchise portal's last import (the newest order whose purchase-order number
-- is its portal code, as RootPedidoCompletoFranqueado records them); one row, with NULLs before the first import.
-- ---------------------------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_pedido_venda_seleciona_ultima_importacao()
BEGIN
  SELECT MAX(pv.dt_inclusao) AS dt_ultima_importacao,
    (SELECT MAX(x.cd_pedido_venda) FROM tb_pedido_venda x WHERE x.cd_pedido_venda_site IS NOT NULL AND x.nr_ordem_compra = x.cd_pedido_venda_site) AS cd_pedido_venda,
    CAST(COUNT(*) AS INT) AS nr_pedidos_importados
  FROM tb_pedido_venda pv
  WHERE pv.cd_pedido_venda_site IS NOT NULL AND pv.nr_ordem_compra = pv.cd_pedido_venda_site;
END$$

DELIMITER ;
