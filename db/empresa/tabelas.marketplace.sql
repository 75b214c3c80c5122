-- Company database: Correios service types and the Correios file rows (clsTipoServicoEtiqueta), the suppliers' ship
-- schedule (clsShiplog). Columns are named and typed as the classes read them.

DROP TABLE IF EXISTS tb_tipo_servico_etiqueta;
CREATE TABLE tb_tipo_servico_etiqueta (
  cd_tipo_servico_etiqueta INT AUTO_INCREMENT PRIMARY KEY,
  ds_tipo_servico_etiqueta VARCHAR(100) NULL,
  nr_codigo_tipo_servico_etiqueta VARCHAR(20) NULL,
  nr_faixa_inicial VARCHAR(20) NULL,
  nr_faixa_final VARCHAR(20) NULL,
  ind_tipo_servico INT NULL,
  fg_ativo TINYINT(1) NOT NULL DEFAULT 1,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL
);

-- One row per posted object (nr_objeto) of the Correios' files: price, deadline, last event, posting and delivery.
DROP TABLE IF EXISTS tb_arquivo_correios;
CREATE TABLE tb_arquivo_correios (
  cd_arquivo_correios INT AUTO_INCREMENT PRIMARY KEY,
  nr_objeto VARCHAR(20) NOT NULL,
  nr_codigo_postagem_vipp VARCHAR(50) NULL,
  vlr_postagem_correios DECIMAL(18,2) NULL,
  nr_prazo_correios VARCHAR(20) NULL,
  status_postagem_correios VARCHAR(100) NULL,
  dt_evento_correios DATETIME NULL,
  ds_evento_correios VARCHAR(500) NULL,
  dt_postagem_correios DATETIME NULL,
  dt_entrega_correios DATETIME NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  dt_alteracao DATETIME NULL,
  UNIQUE KEY (nr_objeto)
);

-- The supplier's ship schedule (backlog) of each purchase-order line: promised ship date (PSD), on-dock date,
-- quantity and dollar price, as the supplier's file brings them.
DROP TABLE IF EXISTS tb_pedido_compra_backlog;
CREATE TABLE tb_pedido_compra_backlog (
  cd_pedido_compra_backlog INT AUTO_INCREMENT PRIMARY KEY,
  cd_pedido_compra INT NOT NULL,
  nr_codigo_produto VARCHAR(50) NOT NULL,
  dt_previsao_psd DATETIME NULL,
  dt_previsao_entrega DATETIME NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  vlr_produto_dolar DECIMAL(18,4) NULL,
  ds_observacao VARCHAR(500) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (cd_pedido_compra, nr_codigo_produto)
);

-- The Joomla/VirtueMart store's own MySQL database (clsJoomla, clsConfiguracaoSistema.ConexaoSite), with the
-- jos_vm_* tables and columns its SQL uses: categories, products with prices and stock, and the shoppers' orders
-- (fg_baixado_site marks the orders the ERP has already collected).
DROP DATABASE IF EXISTS lormero_loja;
CREATE DATABASE lormero_loja;
CREATE TABLE lormero_loja.jos_vm_category (
  category_id INT PRIMARY KEY,
  vendor_id INT NOT NULL DEFAULT 0,
  category_name VARCHAR(128) NOT NULL DEFAULT '',
  category_browsepage VARCHAR(255) NULL,
  products_per_row INT NULL
);
CREATE TABLE lormero_loja.jos_vm_category_xref (
  category_parent_id INT NOT NULL DEFAULT 0,
  category_child_id INT NOT NULL DEFAULT 0
);
CREATE TABLE lormero_loja.jos_vm_product (
  product_id INT AUTO_INCREMENT PRIMARY KEY,
  vendor_id INT NOT NULL DEFAULT 0,
  product_parent_id INT NOT NULL DEFAULT 0,
  product_sku VARCHAR(64) NOT NULL DEFAULT '',
  product_name VARCHAR(64) NULL,
  product_in_stock INT NULL,
  product_sales INT NOT NULL DEFAULT 0,
  KEY (product_sku)
);
CREATE TABLE lormero_loja.jos_vm_product_category_xref (
  category_id INT NOT NULL DEFAULT 0,
  product_id INT NOT NULL DEFAULT 0
);
CREATE TABLE lormero_loja.jos_vm_product_price (
  product_price_id INT AUTO_INCREMENT PRIMARY KEY,
  product_id INT NOT NULL DEFAULT 0,
  product_price DECIMAL(12,5) NULL,
  shopper_group_id INT NULL,
  price_quantity_start INT NOT NULL DEFAULT 0,
  price_quantity_end INT NOT NULL DEFAULT 0
);
CREATE TABLE lormero_loja.jos_vm_orders (
  order_id INT AUTO_INCREMENT PRIMARY KEY,
  user_id INT NOT NULL DEFAULT 0,
  vendor_id INT NOT NULL DEFAULT 0,
  order_total DECIMAL(15,5) NULL,
  order_status CHAR(1) NULL,
  cdate INT NULL,
  fg_baixado_site TINYINT(1) NULL
);
CREATE TABLE lormero_loja.jos_vm_order_item (
  order_item_id INT AUTO_INCREMENT PRIMARY KEY,
  order_id INT NULL,
  order_item_sku VARCHAR(64) NOT NULL DEFAULT '',
  order_item_name VARCHAR(64) NOT NULL DEFAULT '',
  product_quantity INT NULL,
  product_item_price DECIMAL(15,5) NULL,
  product_final_price DECIMAL(12,2) NOT NULL DEFAULT 0,
  order_status CHAR(1) NULL
);
CREATE TABLE lormero_loja.jos_vm_order_user_info (
  order_info_id INT AUTO_INCREMENT PRIMARY KEY,
  order_id INT NOT NULL DEFAULT 0,
  address_type CHAR(2) NULL,
  first_name VARCHAR(32) NULL,
  last_name VARCHAR(32) NULL,
  phone_1 VARCHAR(32) NULL,
  phone_2 VARCHAR(32) NULL,
  fax VARCHAR(32) NULL,
  address_1 VARCHAR(64) NOT NULL DEFAULT '',
  address_2 VARCHAR(64) NULL,
  city VARCHAR(32) NOT NULL DEFAULT '',
  state VARCHAR(32) NOT NULL DEFAULT '',
  country VARCHAR(32) NOT NULL DEFAULT 'BRA',
  zip VARCHAR(32) NOT NULL DEFAULT '',
  user_email VARCHAR(255) NULL,
  vm_numero VARCHAR(20) NULL,
  vm_complemento VARCHAR(64) NULL
);
CREATE TABLE lormero_loja.jos_vm_order_history (
  order_status_history_id INT AUTO_INCREMENT PRIMARY KEY,
  order_id INT NOT NULL DEFAULT 0,
  order_status_code CHAR(1) NOT NULL DEFAULT '',
  date_added DATETIME NULL,
  comments TEXT NULL
);

-- The Loja Integrada store's id of each ERP product imported from it (clsProdutoLojaIntegrada).
DROP TABLE IF EXISTS tb_produto_loja_integrada;
CREATE TABLE tb_produto_loja_integrada (
  cd_produto INT NOT NULL PRIMARY KEY,
  id_loja_integrada INT NOT NULL,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL
);

-- The variations of a product's integration (MercadoLivreAPI.VariationRoot, Shopee's variations): one record a variant
-- product and attribute value (the attribute is clsAtributoEcommerce's), with its stock, price and the marketplace's
-- variation id.
DROP TABLE IF EXISTS tb_variacao_atributo_ecommerce;
CREATE TABLE tb_variacao_atributo_ecommerce (
  cd_variacao_atributo_ecommerce INT AUTO_INCREMENT PRIMARY KEY,
  cd_produto_dado_integracao_ecommerce INT NOT NULL,
  cd_produto INT NOT NULL,
  cd_atributo_ecommerce INT NULL,
  ds_valor VARCHAR(200) NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  vlr_preco DECIMAL(18,4) NULL,
  id_variacao VARCHAR(100) NULL,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL,
  KEY (cd_produto_dado_integracao_ecommerce), KEY (cd_produto)
);
