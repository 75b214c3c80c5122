-- E-commerce integration: the platforms, each store's credentials (one row an integration),
-- the integration's parameters, the products linked to an integration with their publication on the store, and the
-- units of measure the store listings offer.

DROP TABLE IF EXISTS tb_plataforma_ecommerce;
CREATE TABLE tb_plataforma_ecommerce (
  cd_plataforma_ecommerce INT PRIMARY KEY,
  ds_plataforma_ecommerce VARCHAR(100) NOT NULL,
  ds_parceiro_id VARCHAR(50) NULL,
  ds_parceiro_code VARCHAR(200) NULL
);

DROP TABLE IF EXISTS tb_dados_integracao_ecommerce;
CREATE TABLE tb_dados_integracao_ecommerce (
  cd_dados_integracao_ecommerce INT AUTO_INCREMENT PRIMARY KEY,
  cd_plataforma_ecommerce INT NOT NULL,
  ds_url_webservice VARCHAR(300) NULL,
  ds_login_webservice VARCHAR(200) NULL,
  ds_chave_webservice VARCHAR(500) NULL,
  ds_indentificador_webservice VARCHAR(500) NULL,
  ds_refresh_token VARCHAR(2000) NULL,
  cd_centro_custo INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (cd_plataforma_ecommerce)
);

DROP TABLE IF EXISTS tb_dados_ecommerce_parametrizacao;
CREATE TABLE tb_dados_ecommerce_parametrizacao (
  cd_dados_ecommerce_parametrizacao INT AUTO_INCREMENT PRIMARY KEY,
  cd_dados_integracao_ecommerce INT NULL, cd_centro_custo INT NULL, cd_conta_contabil INT NULL,
  cd_frete_conta_contabil INT NULL, cd_frete_centro_custo INT NULL, cd_centro_custo_pai INT NULL,
  cd_inventario INT NULL, cd_executivo_vendas INT NULL, cd_tipo_endereco_entrega INT NULL,
  cd_tipo_endereco_faturamento INT NULL, cd_tipo_cliente INT NULL, cd_regiao_cliente INT NULL,
  cd_tipo_documento_ecommerce INT NULL, cd_tipo_documento_lormero INT NULL, cd_status_integracao INT NULL,
  cd_status_expedicao INT NULL, cd_status_faturamento INT NULL, cd_status_coleta INT NULL, cd_status_pedido INT NULL,
  cd_status_ecommerce INT NULL, cd_plataforma_ecommerce INT NULL, nr_qtde_estoque_reserva_erp INT NULL,
  cd_condicao_faturamento INT NULL, cd_tipo_documento_frete INT NULL, nr_quantidade_dias_calculo_entrega INT NULL,
  cd_banco_conta_receber INT NULL, cd_banco_frete INT NULL, cd_tipo_telefone INT NULL,
  nr_quantidade_dias_consulta_pedidos INT NULL, cd_tarifa_tipo_documento INT NULL, cd_tarifa_centro_custo INT NULL,
  cd_tarifa_conta_contabil INT NULL, cd_fornecedor INT NULL,
  fg_centro_custo_relacionado_integracao TINYINT(1) NOT NULL DEFAULT 0,
  fg_info_loja_origem TINYINT(1) NOT NULL DEFAULT 0, fg_controla_estoque_erp TINYINT(1) NOT NULL DEFAULT 0,
  fg_atualiza_estoque_auto TINYINT(1) NOT NULL DEFAULT 0, fg_expedicao_faturamento TINYINT(1) NOT NULL DEFAULT 0,
  fg_entrada_inventario TINYINT(1) NOT NULL DEFAULT 0, fg_cria_tipo_documento TINYINT(1) NOT NULL DEFAULT 0,
  fg_frete_contas_pagar TINYINT(1) NOT NULL DEFAULT 0, fg_atualiza_status_integracao TINYINT(1) NOT NULL DEFAULT 0,
  fg_atualiza_status_expedicao TINYINT(1) NOT NULL DEFAULT 0,
  fg_atualiza_status_faturamento TINYINT(1) NOT NULL DEFAULT 0,
  fg_atualiza_status_coleta TINYINT(1) NOT NULL DEFAULT 0, fg_libera_pedido_integracao TINYINT(1) NOT NULL DEFAULT 0,
  fg_email_integracao TINYINT(1) NOT NULL DEFAULT 0, fg_atualiza_info_nfe TINYINT(1) NOT NULL DEFAULT 0,
  fg_atualiza_fotos TINYINT(1) NOT NULL DEFAULT 0, fg_atualiza_site_cd_rastreio TINYINT(1) NOT NULL DEFAULT 0,
  fg_contas_receber_liquidado TINYINT(1) NOT NULL DEFAULT 0,
  fg_conta_receber_lancado_integracao TINYINT(1) NOT NULL DEFAULT 0,
  fg_considera_uf_como_regiao TINYINT(1) NOT NULL DEFAULT 0,
  fg_utiliza_qtde_reservada_estoque TINYINT(1) NOT NULL DEFAULT 0,
  fg_emite_danfe_simplificada TINYINT(1) NOT NULL DEFAULT 0,
  fg_frete_lancamento_liquidado TINYINT(1) NOT NULL DEFAULT 0,
  fg_tarifa_lancar_liquidada TINYINT(1) NOT NULL DEFAULT 0,
  fg_tarifa_lancar_automatico TINYINT(1) NOT NULL DEFAULT 0,
  fg_atualiza_estoque_estorno_pedido_compra TINYINT(1) NOT NULL DEFAULT 0,
  ind_tipo_atualizacao_ecommerce TINYINT(1) NOT NULL DEFAULT 0, ds_status_integracao VARCHAR(200) NULL,
  ds_status_expedicao VARCHAR(200) NULL, ds_status_faturamento VARCHAR(200) NULL, ds_status_coleta VARCHAR(200) NULL,
  ds_status_pedido VARCHAR(200) NULL, ds_status_ecommerce VARCHAR(200) NULL, ds_email_disparo VARCHAR(200) NULL,
  ds_id_vendedor_ecommerce VARCHAR(200) NULL, cd_usuario_alteracao INT NULL, dt_alteracao DATETIME NULL,
  KEY (cd_dados_integracao_ecommerce)
);

-- A product offered through one integration, and its publication there (status and the store's own code).
DROP TABLE IF EXISTS tb_produto_dado_integracao_ecommerce;
CREATE TABLE tb_produto_dado_integracao_ecommerce (
  cd_produto_dado_integracao_ecommerce INT AUTO_INCREMENT PRIMARY KEY,
  cd_produto INT NOT NULL,
  cd_dados_integracao_ecommerce INT NOT NULL,
  fg_habilitado TINYINT(1) NOT NULL DEFAULT 1,
  cd_status_publicacao INT NULL,
  cd_codigo_produto_plataforma VARCHAR(100) NULL,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL,
  KEY (cd_produto), KEY (cd_dados_integracao_ecommerce)
);

CREATE TABLE IF NOT EXISTS tb_unidade_medida (
  cd_unidade_medida INT AUTO_INCREMENT PRIMARY KEY,
  ds_unidade_medida VARCHAR(50) NOT NULL
);

-- A product's store attributes in one integration (clsAtributoEcommerce), by section as the store clients read them:
-- 0 the product's attributes, 1 the listing's main fields and sale terms, 2 and 5 pictures, 3 shipping, warranty and
-- video, 6 the variants' own fields, 7 the variation attributes. fg_habilitado switches a picture on or off.
DROP TABLE IF EXISTS tb_atributo_ecommerce;
CREATE TABLE tb_atributo_ecommerce (
  cd_atributo_ecommerce INT AUTO_INCREMENT PRIMARY KEY,
  cd_produto_dado_integracao_ecommerce INT NULL,
  cd_produto INT NULL,
  nr_secao INT NOT NULL DEFAULT 0,
  nr_atributo VARCHAR(100) NOT NULL,
  ds_atributo VARCHAR(200) NULL,
  ds_valor_atributo TEXT NULL,
  fg_obrigatorio TINYINT(1) NOT NULL DEFAULT 0,
  fg_habilitado TINYINT(1) NOT NULL DEFAULT 1,
  nr_ordem INT NULL,
  ds_unidade_medida VARCHAR(20) NULL,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL,
  KEY (cd_produto_dado_integracao_ecommerce, nr_secao), KEY (cd_produto)
);

-- The stores' shipping categories and the modes each offers (clsAtributoEcommerce's shipping categories).
DROP TABLE IF EXISTS tb_atributo_envio;
CREATE TABLE tb_atributo_envio (
  cd_atributo_envio INT AUTO_INCREMENT PRIMARY KEY,
  cd_categoria_envio INT NULL,
  ds_categoria_envio VARCHAR(200) NULL,
  cd_modo_envio INT NULL,
  ds_modo_envio VARCHAR(200) NULL,
  cd_identificador INT NULL,
  ind_tipo_envio VARCHAR(20) NULL,
  fg_habilitado TINYINT(1) NOT NULL DEFAULT 1,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL
);

-- The e-commerce routines' runs (clsECommerce.LogEcommerceInclui/Altera) and the store orders' errors (RegistraLog).
DROP TABLE IF EXISTS tb_log_ecommerce;
CREATE TABLE tb_log_ecommerce (
  cd_log_ecommerce INT AUTO_INCREMENT PRIMARY KEY,
  ds_acao_metodo VARCHAR(500) NULL,
  fg_inicio TINYINT(1) NOT NULL DEFAULT 0,
  fg_sucesso TINYINT(1) NULL,
  ds_mensagem TEXT NULL,
  dt_inicio DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  dt_fim DATETIME NULL,
  cd_usuario_inclusao INT NULL
);

DROP TABLE IF EXISTS tb_log_pedido_venda_ecommerce;
CREATE TABLE tb_log_pedido_venda_ecommerce (
  cd_log_pedido_venda_ecommerce INT AUTO_INCREMENT PRIMARY KEY,
  cd_pedido_venda INT NULL,
  ds_erro TEXT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (cd_pedido_venda)
);

-- The brands and groups the store listings offer; a product's own are tb_produto.cd_produto_marca and cd_produto_grupo.
DROP TABLE IF EXISTS tb_produto_marca;
CREATE TABLE tb_produto_marca (
  cd_produto_marca INT AUTO_INCREMENT PRIMARY KEY,
  ds_produto_marca VARCHAR(100) NOT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_produto_grupo;
CREATE TABLE tb_produto_grupo (
  cd_produto_grupo INT AUTO_INCREMENT PRIMARY KEY,
  ds_produto_grupo VARCHAR(100) NOT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- The stock inventories (clsDominioBase Tipodominio.Inventario), each with the VTEX warehouse it feeds
-- (cd_inventario_vtex, read by VtexAPI.SkuStock).
DROP TABLE IF EXISTS tb_inventario;
CREATE TABLE tb_inventario (
  cd_inventario INT AUTO_INCREMENT PRIMARY KEY,
  ds_inventario VARCHAR(100) NOT NULL,
  cd_inventario_vtex VARCHAR(50) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
