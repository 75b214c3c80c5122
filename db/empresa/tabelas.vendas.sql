-- Company database: pricing and commercial rules (COM6), quotes, proposals, offers, bids, contracts and forecasts
-- (COM7), service quotes and orders (COM8), purchasing (COM9), customer service (COM13), the time clock (COM14)
-- and the customer banners of the go-live templates (COM15).

-- ---------------------------------------------------------------------------------------------------------------
-- COM6: banners, price tables, commercial models, delivery policies, promotions, campaigns, miles programmes
-- ---------------------------------------------------------------------------------------------------------------
DROP TABLE IF EXISTS tb_bandeira;
CREATE TABLE tb_bandeira (
  cd_bandeira INT AUTO_INCREMENT PRIMARY KEY,
  ds_bandeira VARCHAR(100) NOT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- One price of a product in one table; a table is the set of its keys (customer, region, customer type, promotion,
-- banner, supplier), unset keys NULL.
DROP TABLE IF EXISTS tb_tabela_preco;
CREATE TABLE tb_tabela_preco (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_cliente INT NULL,
  cd_regiao INT NULL,
  cd_tipo_cliente INT NULL,
  cd_promocao INT NULL,
  cd_bandeira INT NULL,
  cd_fornecedor INT NULL,
  cd_produto INT NOT NULL,
  vlr_preco DECIMAL(18,4) NULL,
  ds_observacao VARCHAR(500) NULL,
  vlr_preco_a_vista DECIMAL(18,4) NULL,
  vlr_preco_individual DECIMAL(18,4) NULL,
  vlr_preco_minimo DECIMAL(18,4) NULL,
  nr_perc_comissao DECIMAL(18,4) NULL,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (cd_produto)
);

DROP TABLE IF EXISTS tb_modelo_comercial;
CREATE TABLE tb_modelo_comercial (
  cd_modelo_comercial INT AUTO_INCREMENT PRIMARY KEY,
  nr_codigo_modelo_comercial VARCHAR(50) NULL,
  ds_modelo_comercial VARCHAR(200) NULL,
  cd_tipo_cliente INT NULL,
  nr_percentual_desconto DECIMAL(18,4) NULL,
  fg_inclui_produto_padrao_primeira_venda TINYINT(1) NOT NULL DEFAULT 0,
  cd_produto_padrao_primeira_venda INT NULL,
  nr_quantidade_maxima_pedido_venda_por_dia INT NULL,
  nr_quantidade_minima_pontos_por_dia INT NULL,
  nr_quantidade_maxima_pontos_por_dia INT NULL,
  fg_ativo TINYINT(1) NOT NULL DEFAULT 0,
  nr_quantidade_maxima_produtos_pedido INT NULL,
  nr_quantidade_minimo_produtos_pedido INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_modelo_comercial_excecao_pontuacao;
CREATE TABLE tb_modelo_comercial_excecao_pontuacao (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_modelo_comercial INT NOT NULL,
  cd_abrangencia INT NULL,
  nr_codigo_abrangencia VARCHAR(50) NULL,
  ds_abrangencia VARCHAR(200) NULL,
  nr_quantidade_minima_pontos_por_dia INT NULL,
  nr_quantidade_maxima_pontos_por_dia INT NULL
);

DROP TABLE IF EXISTS tb_politica_entrega;
CREATE TABLE tb_politica_entrega (
  cd_politica_entrega INT AUTO_INCREMENT PRIMARY KEY,
  nr_codigo_politica_entrega VARCHAR(50) NULL,
  ds_politica_entrega VARCHAR(200) NULL,
  cd_transportadora INT NULL,
  fg_frete TINYINT(1) NOT NULL DEFAULT 0,
  nr_quantidade_dia_prazo_entrega INT NULL,
  fg_ativo TINYINT(1) NOT NULL DEFAULT 0,
  ind_tipo INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_politica_entrega_regiao;
CREATE TABLE tb_politica_entrega_regiao (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_politica_entrega INT NOT NULL,
  cd_regiao INT NOT NULL
);

DROP TABLE IF EXISTS tb_politica_entrega_modelo_comercial;
CREATE TABLE tb_politica_entrega_modelo_comercial (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_politica_entrega INT NOT NULL,
  cd_modelo_comercial INT NOT NULL
);

DROP TABLE IF EXISTS tb_politica_entrega_frete;
CREATE TABLE tb_politica_entrega_frete (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_politica_entrega INT NOT NULL,
  nr_ordem INT NULL,
  vlr_faixa_inicial DECIMAL(18,4) NULL,
  vlr_faixa_final DECIMAL(18,4) NULL,
  vlr_frete DECIMAL(18,4) NULL,
  vlr_faixa_inicial_qtde DECIMAL(18,4) NULL,
  vlr_faixa_final_qtde DECIMAL(18,4) NULL,
  vlr_frete_qtde DECIMAL(18,4) NULL
);

DROP TABLE IF EXISTS tb_promocao;
CREATE TABLE tb_promocao (
  cd_promocao INT AUTO_INCREMENT PRIMARY KEY,
  nr_codigo_promocao VARCHAR(50) NULL,
  ds_promocao VARCHAR(200) NULL,
  ds_detalhe_promocao TEXT NULL,
  cd_abrangencia INT NULL,
  fg_excecao_ciclo_venda TINYINT(1) NOT NULL DEFAULT 0,
  nr_pedido_venda_inicial INT NULL,
  nr_quantidade_ciclo INT NULL,
  ds_operador_requisito VARCHAR(10) NULL,
  ds_operador_premio VARCHAR(10) NULL,
  fg_ativo TINYINT(1) NOT NULL DEFAULT 0,
  nr_tolerancia DECIMAL(18,4) NULL,
  fg_promocao_acumulativa TINYINT(1) NOT NULL DEFAULT 0,
  nr_quantidade_inicio INT NULL,
  nr_quantidade_fim INT NULL,
  ind_tipo_promocao INT NULL,
  nr_quantidade_campanha INT NULL,
  nr_quantidade_leva INT NULL,
  nr_desconto_campanha DECIMAL(18,4) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Requirements and prizes of a promotion, by product (cd_produto set) or by category (cd_categoria set).
DROP TABLE IF EXISTS tb_promocao_item;
CREATE TABLE tb_promocao_item (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_promocao INT NOT NULL,
  fg_premio TINYINT(1) NOT NULL,
  nr_ordem INT NULL,
  cd_produto INT NULL,
  cd_categoria INT NULL,
  cd_subcategoria INT NULL,
  nr_quantidade INT NULL,
  ds_operador VARCHAR(10) NULL,
  fg_tipo_premio TINYINT(1) NOT NULL DEFAULT 0,
  nr_percentual_desconto DECIMAL(18,4) NULL,
  KEY (cd_promocao)
);

DROP TABLE IF EXISTS tb_promocao_campanha;
CREATE TABLE tb_promocao_campanha (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_promocao INT NOT NULL,
  nr_quantidade_campanha INT NULL,
  nr_quantidade_leva INT NULL,
  nr_desconto_campanha DECIMAL(18,4) NULL
);

DROP TABLE IF EXISTS tb_promocao_valor_reais;
CREATE TABLE tb_promocao_valor_reais (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_promocao INT NOT NULL,
  vlr_valor_reais DECIMAL(18,4) NULL,
  vlr_valor_reais_ate DECIMAL(18,4) NULL,
  nr_desconto DECIMAL(18,4) NULL
);

DROP TABLE IF EXISTS tb_campanha;
CREATE TABLE tb_campanha (
  cd_campanha INT AUTO_INCREMENT PRIMARY KEY,
  ds_campanha VARCHAR(200) NULL,
  dt_inicio DATETIME NULL,
  dt_fim DATETIME NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_campanha_produto;
CREATE TABLE tb_campanha_produto (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_campanha INT NOT NULL,
  cd_produto INT NOT NULL
);

DROP TABLE IF EXISTS tb_programa_milha;
CREATE TABLE tb_programa_milha (
  cd_programa_milha INT AUTO_INCREMENT PRIMARY KEY,
  nr_codigo_programa_milha VARCHAR(50) NULL,
  ds_programa_milha VARCHAR(200) NULL,
  ind_tipo_programa INT NULL,
  ds_tipo_programa VARCHAR(100) NULL,
  cd_tipo_cliente INT NULL,
  fg_concessao_ponto TINYINT(1) NOT NULL DEFAULT 0,
  cd_abrangencia INT NULL,
  fg_ativo TINYINT(1) NOT NULL DEFAULT 0,
  vlr_divide_total_pedido DECIMAL(18,4) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_programa_milha_ponto;
CREATE TABLE tb_programa_milha_ponto (
  cd_programa_milha_ponto INT AUTO_INCREMENT PRIMARY KEY,
  cd_programa_milha INT NOT NULL,
  nr_quantidade_pedido_faixa_inicial INT NULL,
  nr_quantidade_pedido_faixa_final INT NULL,
  vlr_pedido_venda_faixa_inicial DECIMAL(18,4) NULL,
  vlr_pedido_venda_faixa_final DECIMAL(18,4) NULL,
  nr_quantidade_ponto INT NULL
);
