-- Products, raw materials and catalogue lookups. Columns are named as the XML
-- attributes the classes write (pr_xml_linha_grava copies an element's attributes into the columns of the same
-- name); child tables carry an id_linha key.

-- Catalogue lookups.
CREATE TABLE IF NOT EXISTS tb_cores (
  cd_cores INT AUTO_INCREMENT PRIMARY KEY,
  ds_cores VARCHAR(100),
  cd_fornecedor INT NULL,
  nr_codigo_cores VARCHAR(50) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NULL,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL
);

DROP TABLE IF EXISTS tb_acabamento;
CREATE TABLE tb_acabamento (
  cd_acabamento INT AUTO_INCREMENT PRIMARY KEY,
  nr_codigo_acabamento VARCHAR(50) NULL,
  ds_acabamento VARCHAR(100) NULL,
  cd_fornecedor INT NULL,
  cd_colecao INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_artigo;
CREATE TABLE tb_artigo (
  cd_artigo INT AUTO_INCREMENT PRIMARY KEY,
  nr_codigo_artigo VARCHAR(50) NULL,
  ds_artigo VARCHAR(100) NULL,
  cd_fornecedor INT NULL,
  cd_colecao INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_modelo;
CREATE TABLE tb_modelo (
  cd_modelo INT AUTO_INCREMENT PRIMARY KEY,
  ds_numero_modelo VARCHAR(50) NULL,
  ds_modelo VARCHAR(100) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_benchmark;
CREATE TABLE tb_benchmark (
  cd_benchmark INT AUTO_INCREMENT PRIMARY KEY,
  ds_benchmark VARCHAR(100) NULL,
  cd_categoria_produto INT NULL,
  cd_tipo_produto INT NULL,
  cd_descricao_olfativa INT NULL,
  nr_codigo_categoria_ml VARCHAR(50) NULL,
  ds_categoria_ml VARCHAR(200) NULL,
  cd_categoria_tray INT NULL,
  ds_categoria_tray VARCHAR(200) NULL,
  cd_categoria_jetcommerce VARCHAR(50) NULL,
  ds_categoria_jetcommerce VARCHAR(200) NULL,
  cd_subcategoria_jetcommerce INT NULL,
  nr_nivel_jetcommerce INT NULL,
  cd_categoria_shopee INT NULL,
  ds_categoria_shopee VARCHAR(200) NULL,
  ds_prefixo VARCHAR(20) NULL,
  cd_categoria_vtex INT NULL,
  ds_categoria_vtex VARCHAR(200) NULL,
  cd_categoria_nuvem_shop INT NULL,
  ds_categoria_nuvem_shop VARCHAR(200) NULL,
  cd_categoria_any_market INT NULL,
  ds_categoria_any_market VARCHAR(200) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_embalagem;
CREATE TABLE tb_embalagem (
  cd_embalagem INT AUTO_INCREMENT PRIMARY KEY,
  ds_embalagem VARCHAR(100) NULL,
  nr_capacidade DECIMAL(18,4) NULL,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0,
  nr_cubagem_comprimento DECIMAL(18,4) NULL,
  nr_cubagem_largura DECIMAL(18,4) NULL,
  nr_cubagem_altura DECIMAL(18,4) NULL,
  cd_usuario_inclusao INT NULL,
  cd_usuario_alteracao INT NULL
);

-- Product categories with their commission table.
DROP TABLE IF EXISTS tb_categoria_produto;
CREATE TABLE tb_categoria_produto (
  cd_categoria_produto INT AUTO_INCREMENT PRIMARY KEY,
  ds_categoria_produto VARCHAR(100) NULL,
  vlr_markup_inicial DECIMAL(18,4) NULL,
  vlr_markup_minimo DECIMAL(18,4) NULL,
  nr_ordem INT NULL,
  cd_categoria_mercado_livre VARCHAR(50) NULL,
  cd_categoria_jetcommerce VARCHAR(50) NULL,
  fg_intermediario TINYINT(1) NOT NULL DEFAULT 0,
  ds_prefixo_lote VARCHAR(20) NULL,
  cd_usuario_inclusao INT NULL
);

DROP TABLE IF EXISTS tb_categoria_produto_comissao;
CREATE TABLE tb_categoria_produto_comissao (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_categoria_produto INT NOT NULL,
  vlr_faturamento DECIMAL(18,4) NULL,
  nr_perc_comissao DECIMAL(18,4) NULL
);

-- Products: the base product's attributes and the segment ones (Bebida) in one row.
DROP TABLE IF EXISTS tb_produto;
CREATE TABLE tb_produto (
  cd_produto INT AUTO_INCREMENT PRIMARY KEY,
  cd_projeto_desenvolvimento INT NULL,
  nr_codigo_produto VARCHAR(50) NULL,
  ds_produto VARCHAR(200) NULL,
  ds_variante VARCHAR(100) NULL,
  ds_codigo_barra VARCHAR(50) NULL,
  fg_ativo TINYINT(1) NULL,
  vlr_custo_materia_prima DECIMAL(18,4) NULL,
  vlr_custo_total DECIMAL(18,4) NULL,
  cd_cores INT NULL,
  nr_qtde_dosagem INT NULL,
  nr_dosagem_obtida DECIMAL(18,4) NULL,
  vlr_icms DECIMAL(18,4) NULL,
  nr_perc_markup DECIMAL(18,4) NULL,
  cd_executivo_conta INT NULL,
  nr_analise_densidade_maxima DECIMAL(18,4) NULL,
  nr_analise_densidade_minima DECIMAL(18,4) NULL,
  nr_analise_refracao_minima DECIMAL(18,4) NULL,
  nr_analise_refracao_maxima DECIMAL(18,4) NULL,
  ds_classificacao_fiscal VARCHAR(50) NULL,
  nr_ipi DECIMAL(18,4) NULL,
  cd_situacao_tributaria INT NULL,
  nr_ST_COFINS VARCHAR(10) NULL,
  nr_ST_IPI VARCHAR(10) NULL,
  nr_ST_PIS VARCHAR(10) NULL,
  cd_icms_origem_mercadoria INT NULL,
  nr_perc_reducao_base_icms DECIMAL(18,4) NULL,
  nr_perc_iva DECIMAL(18,4) NULL,
  nr_modalidade_BC_ICMS INT NULL,
  cd_unidade_medida INT NULL,
  cd_unidade_medida_exportacao INT NULL,
  nr_perc_diferimento DECIMAL(18,4) NULL,
  ind_tipo INT NULL,
  ds_observacao TEXT NULL,
  cd_dominio_categoria_produto VARCHAR(500) NULL,
  cd_ncm INT NULL,
  fg_excecao_ipi TINYINT(1) NULL,
  fg_isento_pis_cofins TINYINT(1) NULL,
  fg_qualidade TINYINT(1) NULL,
  nr_conteudo_imp_enviado DECIMAL(18,4) NULL,
  nr_conteudo_imp_atual DECIMAL(18,4) NULL,
  nr_fci VARCHAR(50) NULL,
  vlr_parcela_imp_exterior DECIMAL(18,4) NULL,
  vlr_preco_custo DECIMAL(18,4) NULL,
  vlr_preco_venda DECIMAL(18,4) NULL,
  nr_onu VARCHAR(20) NULL,
  vlr_preco_minimo DECIMAL(18,4) NULL,
  nr_perc_markup_minimo DECIMAL(18,4) NULL,
  cd_operacao_fiscal INT NULL,
  cd_operacao_fiscal_outra_uf INT NULL,
  cd_operacao_fiscal_padrao_st INT NULL,
  cd_operacao_fiscal_padrao_st_outra_uf INT NULL,
  ds_tecnico_produto TEXT NULL,
  ds_caminho_arquivo VARCHAR(500) NULL,
  nr_quantidade_maxima_producao VARCHAR(50) NULL,
  cd_servico INT NULL,
  ds_servico VARCHAR(200) NULL,
  vlr_aliquota DECIMAL(18,4) NULL,
  cd_classificacao_servico INT NULL,
  cd_classificacao_servico_string VARCHAR(20) NULL,
  nr_cnae VARCHAR(20) NULL,
  cd_pais INT NULL,
  nr_aliquota_ir DECIMAL(18,4) NULL,
  fg_prestacao_servico_local TINYINT(1) NULL,
  fg_prestacao_servico_retencao_federal TINYINT(1) NULL,
  fg_prestacao_servico_retencao_ir TINYINT(1) NULL,
  cd_conta_contabil INT NULL,
  cd_classificacao_tributaria_is INT NULL,
  cd_classificacao_tributaria_ibs_cbs INT NULL,
  -- the store listings' brand and group (tb_produto_marca, tb_produto_grupo)
  cd_produto_grupo INT NULL,
  cd_produto_marca INT NULL,
  -- Bebida
  ds_atributo1 VARCHAR(200) NULL,
  ds_atributo12 VARCHAR(200) NULL,
  nr_estoque_minimo DECIMAL(18,4) NULL,
  nr_codigo_fornecedor VARCHAR(50) NULL,
  cd_artigo INT NULL,
  cd_nomenclatura INT NULL,
  cd_acabamento INT NULL,
  cd_origem_mercadoria INT NULL,
  vlr_preco_tabela DECIMAL(18,4) NULL,
  cd_fornecedor INT NULL,
  ds_enderecamento VARCHAR(100) NULL,
  vlr_base_calculo_ST DECIMAL(18,4) NULL,
  vlr_icms_St DECIMAL(18,4) NULL,
  cd_operacao_fiscal_padrao_outra_UF INT NULL,
  cd_operacao_fiscal_padrao_contribuinte_outra_uf INT NULL,
  cd_operacao_fiscal_padrao_nao_contribuinte_outra_uf INT NULL,
  nr_cubagem_altura DECIMAL(18,4) NULL,
  nr_cubagem_largura DECIMAL(18,4) NULL,
  nr_cubagem_comprimento DECIMAL(18,4) NULL,
  nr_peso_bruto DECIMAL(18,4) NULL,
  nr_peso_liquido DECIMAL(18,4) NULL,
  vlr_selo_ipi DECIMAL(18,4) NULL,
  nr_excecao_aliquota_ipi_saida DECIMAL(18,4) NULL,
  nr_aliquota_ipi DECIMAL(18,4) NULL,
  cd_departamento INT NULL,
  cd_familia INT NULL,
  cd_categoria INT NULL,
  cd_subcategoria INT NULL,
  dt_alteracao_ecommercer DATETIME NULL,
  fg_disponivel_site TINYINT(1) NULL,
  cd_colecao INT NULL,
  vlr_custo_importacao DECIMAL(18,4) NULL,
  -- kept by other areas (development, sales, purchasing)
  dt_inclusao_projeto_desenvolvimento DATETIME NULL,
  cd_pedido_venda INT NULL,
  dt_inclusao_pedido_venda DATETIME NULL,
  dt_ultimo_aumento DATETIME NULL,
  vlr_ultimo_preco DECIMAL(18,4) NULL,
  vlr_custo_medio_unitario DECIMAL(18,4) NULL,
  ind_indexado INT NULL,
  nr_conversao DECIMAL(18,4) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (nr_codigo_produto)
);

DROP TABLE IF EXISTS tb_produto_fornecedor;
CREATE TABLE tb_produto_fornecedor (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_produto INT NOT NULL,
  cd_fornecedor INT NULL,
  cd_icms_origem_mercadoria INT NULL,
  nr_codigo_fornecedor VARCHAR(50) NULL,
  cd_artigo INT NULL,
  cd_nomenclatura INT NULL,
  cd_cores INT NULL,
  cd_acabamento INT NULL,
  cd_operacao_fiscal INT NULL,
  cd_operacao_fiscal_outra_uf INT NULL,
  ds_descricao VARCHAR(200) NULL,
  vlr_produto DECIMAL(18,4) NULL,
  ind_indexado_fornecedor INT NULL,
  dt_referencia DATETIME NULL,
  nr_codigo_produto_fornecedor VARCHAR(50) NULL,
  vlr_custo_fornecedor DECIMAL(18,4) NULL
);

DROP TABLE IF EXISTS tb_produto_embalagem;
CREATE TABLE tb_produto_embalagem (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_produto INT NOT NULL,
  cd_embalagem INT NULL,
  cd_usuario_inclusao INT NULL
);

-- Kit parts: cd_produto is the kit, cd_produto_kit the part.
DROP TABLE IF EXISTS tb_produto_kit;
CREATE TABLE tb_produto_kit (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_produto INT NOT NULL,
  cd_produto_kit INT NULL,
  nr_perc_kit DECIMAL(18,4) NULL,
  fg_acessorio TINYINT(1) NOT NULL DEFAULT 0
);

-- A product as one customer knows it (code, description, price): Tinta.clsProdutoCliente rows of a product.
DROP TABLE IF EXISTS tb_produto_cliente;
CREATE TABLE tb_produto_cliente (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_produto INT NOT NULL,
  cd_cliente INT NULL,
  nr_codigo_cliente VARCHAR(50) NULL,
  ds_nome_fantasia VARCHAR(200) NULL,
  ds_descricao VARCHAR(200) NULL,
  vlr_produto DECIMAL(18,4) NULL,
  nr_cnpj_cpf VARCHAR(20) NULL,
  ds_codigo_barras VARCHAR(50) NULL
);

-- A customer's product list (clsClienteProduto): forecast quantity, period, commission, executive.
DROP TABLE IF EXISTS tb_cliente_produto;
CREATE TABLE tb_cliente_produto (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_cliente INT NOT NULL,
  cd_produto INT NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  ind_periodo INT NULL,
  vlr_comissao DECIMAL(18,4) NULL,
  cd_executivo_conta INT NULL,
  nr_codigo_produto_cliente VARCHAR(50) NULL
);

-- Raw materials, ABIFRA categories and samples.
DROP TABLE IF EXISTS tb_materia_prima;
CREATE TABLE tb_materia_prima (
  cd_materia_prima INT AUTO_INCREMENT PRIMARY KEY,
  nr_codigo_materia_prima VARCHAR(50) NULL,
  ds_materia_prima VARCHAR(200) NULL,
  cd_unidade_medida INT NULL,
  cd_descricao_olfativa INT NULL,
  ds_codigo_barras VARCHAR(50) NULL,
  vlr_preco_venda DECIMAL(18,4) NULL,
  vlr_custo DECIMAL(18,4) NULL,
  nr_icms DECIMAL(18,4) NULL,
  nr_ipi DECIMAL(18,4) NULL,
  nr_quantidade_minima_estoque DECIMAL(18,4) NULL,
  nr_quantidade_maxima_estoque DECIMAL(18,4) NULL,
  cd_formulacao INT NULL,
  vlr_encargos DECIMAL(18,4) NULL,
  fg_insumo_interno TINYINT(1) NOT NULL DEFAULT 0,
  fg_embalagem TINYINT(1) NOT NULL DEFAULT 0,
  ind_indexado INT NULL,
  nr_analise_densidade_maxima DECIMAL(18,4) NULL,
  nr_analise_densidade_minima DECIMAL(18,4) NULL,
  nr_analise_refracao_minima DECIMAL(18,4) NULL,
  nr_analise_refracao_maxima DECIMAL(18,4) NULL,
  cd_cores INT NULL,
  cd_ncm INT NULL,
  nr_peso DECIMAL(18,4) NULL,
  nr_peso_especifico DECIMAL(18,4) NULL,
  ds_INCI_Name_portugues VARCHAR(200) NULL,
  fg_ativo TINYINT(1) NOT NULL DEFAULT 1,
  cd_icms_origem_mercadoria INT NULL,
  ds_icms_origem_mercadoria VARCHAR(100) NULL,
  fg_controle_qualidade TINYINT(1) NOT NULL DEFAULT 0,
  ds_nome_comercial_mp VARCHAR(200) NULL,
  ds_cas_number VARCHAR(50) NULL,
  nr_perc_diferimento DECIMAL(18,4) NULL,
  cd_wms_endereco INT NULL,
  nr_indice_perda DECIMAL(18,4) NULL,
  ds_natureza_quimica VARCHAR(200) NULL,
  ds_material VARCHAR(200) NULL,
  ds_versao_arte_grafica VARCHAR(50) NULL,
  nr_pureza DECIMAL(18,4) NULL,
  nr_gramas_kg DECIMAL(18,4) NULL,
  nr_largura DECIMAL(18,4) NULL,
  nr_altura DECIMAL(18,4) NULL,
  nr_dl50_oral DECIMAL(18,4) NULL,
  vlr_volume DECIMAL(18,4) NULL,
  nr_conversao DECIMAL(18,4) NULL,
  dt_ultima_entrada DATETIME NULL,
  dt_ultimo_aumento DATETIME NULL,
  vlr_ultimo_preco DECIMAL(18,4) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_materia_prima_categoria;
CREATE TABLE tb_materia_prima_categoria (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_materia_prima INT NOT NULL,
  cd_categoria_produto INT NULL
);

DROP TABLE IF EXISTS tb_materia_prima_tipo;
CREATE TABLE tb_materia_prima_tipo (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_materia_prima INT NOT NULL,
  cd_tipo_produto INT NULL
);

-- Suppliers are linked by code only (tb_fornecedor belongs to the suppliers register).
DROP TABLE IF EXISTS tb_materia_prima_fornecedor;
CREATE TABLE tb_materia_prima_fornecedor (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_materia_prima INT NOT NULL,
  cd_fornecedor INT NULL,
  ds_observacao VARCHAR(500) NULL,
  dt_referencia DATETIME NULL,
  vlr_materia_prima DECIMAL(18,4) NULL,
  ds_descricao VARCHAR(200) NULL,
  cd_icms_origem_mercadoria INT NULL,
  nr_lead_time INT NULL,
  cd_unidade_medida INT NULL,
  nr_fator_conversao DECIMAL(18,4) NULL,
  nr_lote_minimo DECIMAL(18,4) NULL,
  nr_codigo_materia_prima_fornecedor VARCHAR(50) NULL
);

DROP TABLE IF EXISTS tb_materia_prima_cliente;
CREATE TABLE tb_materia_prima_cliente (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_materia_prima INT NOT NULL,
  cd_cliente INT NULL,
  ds_observacao VARCHAR(500) NULL,
  dt_referencia DATETIME NULL,
  vlr_materia_prima DECIMAL(18,4) NULL,
  ds_descricao VARCHAR(200) NULL,
  cd_icms_origem_mercadoria INT NULL,
  nr_lead_time INT NULL,
  nr_codigo_materia_prima_cliente VARCHAR(50) NULL,
  cd_unidade_medida INT NULL,
  nr_fator_conversao DECIMAL(18,4) NULL
);

-- Composition of a raw material made of others (dado_materia_prima_formulacao); cd_materia_prima_formula is
-- the raw material being described, cd_materia_prima the component.
DROP TABLE IF EXISTS tb_materia_prima_formulacao;
CREATE TABLE tb_materia_prima_formulacao (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_materia_prima_formula INT NOT NULL,
  cd_materia_prima INT NULL,
  vlr_formula_perc DECIMAL(18,4) NULL,
  vlr_custo_total DECIMAL(18,4) NULL,
  nr_ordem INT NULL,
  ds_fase VARCHAR(50) NULL
);

DROP TABLE IF EXISTS tb_materia_prima_categoria_abifra;
CREATE TABLE tb_materia_prima_categoria_abifra (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_materia_prima INT NOT NULL,
  cd_categoria_abifra INT NULL,
  nr_percentual DECIMAL(18,4) NULL
);

DROP TABLE IF EXISTS tb_categoria_abifra;
CREATE TABLE tb_categoria_abifra (
  cd_categoria_abifra INT AUTO_INCREMENT PRIMARY KEY,
  ds_categoria_abifra VARCHAR(200) NULL,
  cd_usuario_inclusao INT NULL
);

DROP TABLE IF EXISTS tb_categoria_abifra_categoria_produto;
CREATE TABLE tb_categoria_abifra_categoria_produto (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_categoria_abifra INT NOT NULL,
  cd_categoria_produto INT NULL
);

-- Raw-material samples (Tinta): the code is the sample's own text code.
DROP TABLE IF EXISTS tb_amostra_materia_prima;
CREATE TABLE tb_amostra_materia_prima (
  cd_amostra_materia_prima VARCHAR(50) PRIMARY KEY,
  ds_fornecedor VARCHAR(200) NULL,
  ds_nome_amostra VARCHAR(200) NULL,
  ds_laudo VARCHAR(200) NULL,
  nr_lote VARCHAR(50) NULL,
  dt_fabricacao DATETIME NULL,
  dt_entrada DATETIME NULL,
  dt_saida DATETIME NULL,
  ds_padrao VARCHAR(200) NULL,
  cd_dominio_categoria_produto INT NULL,
  ds_nome_arquivo VARCHAR(500) NULL,
  ds_fabricante VARCHAR(200) NULL,
  ds_observacao TEXT NULL,
  ind_situacao INT NULL,
  cd_dominio_funcao INT NULL,
  cd_usuario_inclusao INT NULL
);

-- POS price bands per NCM (clsFaixaPOS), promotion bands per benchmark (clsFaixaPromocao), and activity groups
-- with their machine activities (clsGrupoAtividade, clsAtividadeGrupoAtividade).
DROP TABLE IF EXISTS tb_faixa_pos;
CREATE TABLE tb_faixa_pos (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_ncm INT NOT NULL,
  nr_fator DECIMAL(18,4) NULL,
  nr_perc_margem DECIMAL(18,4) NULL,
  cd_usuario_alteracao INT NULL
);

DROP TABLE IF EXISTS tb_faixa_promocao;
CREATE TABLE tb_faixa_promocao (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_benchmark INT NOT NULL,
  ind_faixa_inicial DECIMAL(18,4) NULL,
  ind_faixa_final DECIMAL(18,4) NULL,
  nr_perc_promocao_a_vista DECIMAL(18,4) NULL,
  nr_perc_promocao_a_prazo DECIMAL(18,4) NULL,
  cd_usuario_alteracao INT NULL
);

DROP TABLE IF EXISTS tb_grupo_atividade;
CREATE TABLE tb_grupo_atividade (
  cd_grupo_atividade INT AUTO_INCREMENT PRIMARY KEY,
  nr_grupo_atividade VARCHAR(50) NULL,
  ds_grupo_atividade VARCHAR(200) NULL,
  cd_usuario_inclusao INT NULL,
  cd_usuario_alteracao INT NULL
);

DROP TABLE IF EXISTS tb_grupo_atividade_atividade;
CREATE TABLE tb_grupo_atividade_atividade (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_grupo_atividade INT NOT NULL,
  cd_segmento_usinagem_maquina INT NULL,
  nr_ordem INT NULL
);

-- The additional discount of a product for one customer (clsClienteProdutoDescAdicional).
DROP TABLE IF EXISTS tb_cliente_produto_desconto_adicional;
CREATE TABLE tb_cliente_produto_desconto_adicional (
  cd_cliente INT NOT NULL,
  cd_produto INT NOT NULL,
  nr_perc_desconto_adicional DECIMAL(18,4) NULL,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (cd_cliente, cd_produto)
);

-- A product's further images (clsProduto.AlterarImagem sends ten paths; the first is ds_caminho_arquivo).
ALTER TABLE tb_produto ADD COLUMN IF NOT EXISTS ds_caminho_arquivo2 VARCHAR(500) NULL, ADD COLUMN IF NOT EXISTS ds_caminho_arquivo3 VARCHAR(500) NULL,
  ADD COLUMN IF NOT EXISTS ds_caminho_arquivo4 VARCHAR(500) NULL, ADD COLUMN IF NOT EXISTS ds_caminho_arquivo5 VARCHAR(500) NULL,
  ADD COLUMN IF NOT EXISTS ds_caminho_arquivo6 VARCHAR(500) NULL, ADD COLUMN IF NOT EXISTS ds_caminho_arquivo7 VARCHAR(500) NULL,
  ADD COLUMN IF NOT EXISTS ds_caminho_arquivo8 VARCHAR(500) NULL, ADD COLUMN IF NOT EXISTS ds_caminho_arquivo9 VARCHAR(500) NULL,
  ADD COLUMN IF NOT EXISTS ds_caminho_arquivo10 VARCHAR(500) NULL;
