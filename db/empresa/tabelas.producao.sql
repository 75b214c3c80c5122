-- Production, stock, quality, WMS, machines, samples. Columns are named as the XML
-- attributes the classes write (pr_xml_linha_grava copies an element's attributes into the columns of the same
-- name); child tables carry an id_linha key.

-- Stock. One balance row per product or raw material and inventory; one row per movement, with every
-- attribute the movement writers (clsEstoque and its segment overrides, purchase receipts) send.
-- ind_movimentacao: 0 = entry, 1 = exit.
DROP TABLE IF EXISTS tb_estoque;
CREATE TABLE tb_estoque (
  cd_estoque INT AUTO_INCREMENT PRIMARY KEY,
  cd_produto INT NULL,
  cd_materia_prima INT NULL,
  cd_inventario INT NULL,
  nr_quantidade_atual DECIMAL(18,4) NOT NULL DEFAULT 0,
  dt_alteracao DATETIME NULL,
  KEY (cd_produto), KEY (cd_materia_prima)
);

DROP TABLE IF EXISTS tb_estoque_movimentacao;
CREATE TABLE tb_estoque_movimentacao (
  cd_estoque_movimentacao INT AUTO_INCREMENT PRIMARY KEY,
  cd_estoque INT NULL,
  dt_movimentacao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_inclusao INT NULL,
  cd_produto INT NULL,
  cd_materia_prima INT NULL,
  ds_codigo_barras VARCHAR(50) NULL,
  cd_pedido_compra INT NULL,
  cd_pedido_venda INT NULL,
  cd_requisicao_almoxarifado INT NULL,
  ind_movimentacao INT NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  nr_saldo DECIMAL(18,4) NULL,
  vlr_valor_unitario DECIMAL(18,4) NULL,
  vlr_custo_unitario DECIMAL(18,4) NULL,
  ds_NF VARCHAR(50) NULL,
  nr_lote VARCHAR(50) NULL,
  nr_codigo_if VARCHAR(50) NULL,
  ds_laudo VARCHAR(200) NULL,
  dt_fabricacao DATETIME NULL,
  dt_validade DATETIME NULL,
  nr_analise_densidade_maxima DECIMAL(18,4) NULL,
  nr_analise_densidade_minima DECIMAL(18,4) NULL,
  nr_analise_densidade_resultado DECIMAL(18,4) NULL,
  nr_analise_refracao_minima DECIMAL(18,4) NULL,
  nr_analise_refracao_maxima DECIMAL(18,4) NULL,
  nr_analise_refracao_resultado DECIMAL(18,4) NULL,
  ds_analise_ctrl_olfativo_resultado VARCHAR(200) NULL,
  nr_dureza_minima DECIMAL(18,4) NULL,
  nr_dureza_maxima DECIMAL(18,4) NULL,
  nr_dureza_resultado DECIMAL(18,4) NULL,
  nr_condutividade_minima DECIMAL(18,4) NULL,
  nr_condutividade_maxima DECIMAL(18,4) NULL,
  nr_condutividade_resultado DECIMAL(18,4) NULL,
  ds_dimensional_resultado VARCHAR(200) NULL,
  ds_quantidade_retida VARCHAR(50) NULL,
  fg_laudo INT NULL,
  ds_observacoes VARCHAR(1000) NULL,
  cd_ingrediente INT NULL,
  nr_codigo_materia_prima_fornecedor VARCHAR(50) NULL,
  ds_materia_prima_fornecedor VARCHAR(200) NULL,
  nr_classificacao_fiscal VARCHAR(20) NULL,
  nr_situacao_tributaria VARCHAR(10) NULL,
  cd_ordem_producao INT NULL,
  cd_ordem_producao_item INT NULL,
  cd_cores INT NULL,
  cd_reserva_materia_prima INT NULL,
  fg_amostra TINYINT(1) NOT NULL DEFAULT 0,
  ind_movimentacao_quantidade_liberada_qualidade TINYINT(1) NOT NULL DEFAULT 0,
  cd_pedido_compra_materia_prima INT NULL,
  cd_pedido_compra_produto INT NULL,
  vlr_frete DECIMAL(18,4) NULL,
  fg_ecommerce TINYINT(1) NOT NULL DEFAULT 0,
  fg_segregado TINYINT(1) NOT NULL DEFAULT 0,
  ds_local VARCHAR(100) NULL,
  cd_operacao_fiscal INT NULL,
  cd_icms_origem_mercadoria INT NULL,
  nr_icms DECIMAL(18,4) NULL,
  nr_ipi DECIMAL(18,4) NULL,
  vlr_ipi DECIMAL(18,4) NULL,
  vlr_icms DECIMAL(18,4) NULL,
  vlr_icms_st DECIMAL(18,4) NULL,
  vlr_base_calculo_icms_st DECIMAL(18,4) NULL,
  nr_perc_pis DECIMAL(18,4) NULL,
  vlr_pis DECIMAL(18,4) NULL,
  nr_perc_cofins DECIMAL(18,4) NULL,
  vlr_cofins DECIMAL(18,4) NULL,
  nr_fci VARCHAR(50) NULL,
  ind_servico INT NULL,
  cd_inventario_origem INT NULL,
  cd_inventario_destino INT NULL,
  cd_inventario INT NULL,
  cd_empresa_destino INT NULL,
  cd_motivo_ajuste_inventario INT NULL,
  cd_cliente INT NULL,
  cd_fornecedor INT NULL,
  cd_ordem_servico INT NULL,
  nr_posicao_ordem_producao INT NULL,
  nr_codigo_certificado VARCHAR(50) NULL,
  cd_unidade_medida INT NULL,
  ds_unidade_medida VARCHAR(50) NULL,
  ind_movimentacao_producao INT NULL,
  cd_wms_endereco INT NULL,
  KEY (cd_estoque), KEY (cd_produto), KEY (cd_materia_prima), KEY (nr_lote)
);

-- Transfers between inventories (clsEstoque.Transfere): one header, its movements carry the code.
DROP TABLE IF EXISTS tb_transferencia;
CREATE TABLE tb_transferencia (
  cd_transferencia INT AUTO_INCREMENT PRIMARY KEY,
  cd_inventario_origem INT NULL,
  cd_inventario_destino INT NULL,
  ds_segmento_empresa VARCHAR(50) NULL,
  fg_materia_prima TINYINT(1) NOT NULL DEFAULT 0,
  cd_ordem_producao INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Production orders, shared by the base order and the segments built on it. ds_lotes of a raw-material
-- line holds the lots used as 'lot||quantity#...'.
DROP TABLE IF EXISTS tb_ordem_producao;
CREATE TABLE tb_ordem_producao (
  cd_ordem_producao INT AUTO_INCREMENT PRIMARY KEY,
  cd_pedido_venda INT NULL,
  dt_pedido DATETIME NULL,
  dt_saida DATETIME NULL,
  ds_observacao VARCHAR(1000) NULL,
  cd_unidade_medida INT NULL,
  nr_quantidade_embalagem INT NULL,
  dt_inicio_producao DATETIME NULL,
  dt_fim_producao DATETIME NULL,
  nr_caixa_amostra INT NULL,
  ds_observacao_amostra VARCHAR(1000) NULL,
  nr_peso_bruto DECIMAL(18,4) NULL,
  nr_peso_liquido DECIMAL(18,4) NULL,
  ds_observacao_envase VARCHAR(1000) NULL,
  cd_inventario_sugerido INT NULL,
  fg_cancelado TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL
);

DROP TABLE IF EXISTS tb_ordem_producao_item;
CREATE TABLE tb_ordem_producao_item (
  cd_ordem_producao_item INT AUTO_INCREMENT PRIMARY KEY,
  cd_ordem_producao INT NOT NULL,
  cd_pedido_venda INT NULL,
  cd_produto INT NULL,
  cd_materia_prima INT NULL,
  nr_lote VARCHAR(50) NULL,
  nr_corte VARCHAR(10) NULL,
  nr_quantidade_bombonas INT NULL,
  ds_observacao VARCHAR(1000) NULL,
  dt_fabricacao DATETIME NULL,
  dt_validade DATETIME NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  nr_quantidade_produzida DECIMAL(18,4) NULL,
  nr_quantidade_litros DECIMAL(18,4) NULL,
  nr_quantidade_envase DECIMAL(18,4) NULL,
  nr_quantidade_refugada DECIMAL(18,4) NULL,
  fg_finalizado TINYINT UNSIGNED NOT NULL DEFAULT 0,
  ind_estagio_producao INT NULL,
  ind_operacao INT NULL,
  ind_atualizacao INT NULL,
  cd_inventario INT NULL,
  dt_inicio_pesagem DATETIME NULL,
  dt_termino_pesagem DATETIME NULL,
  cd_usuario_pesagem INT NULL,
  dt_inicio_producao DATETIME NULL,
  dt_termino_producao DATETIME NULL,
  cd_usuario_producao INT NULL,
  ds_tempo1 VARCHAR(20) NULL,
  ds_tempo2 VARCHAR(20) NULL,
  ds_tempo3 VARCHAR(20) NULL,
  ds_aspecto VARCHAR(200) NULL,
  ds_viscosidade VARCHAR(200) NULL,
  ds_observacao_envase VARCHAR(1000) NULL,
  ds_justificativa VARCHAR(1000) NULL,
  nr_quantidade_pesada DECIMAL(18,4) NULL,
  nr_quantidade_aprovada DECIMAL(18,4) NULL,
  nr_quantidade_rejeitada DECIMAL(18,4) NULL,
  nr_quantidade_perda DECIMAL(18,4) NULL,
  fg_avental TINYINT(1) NOT NULL DEFAULT 0,
  fg_oculos TINYINT(1) NOT NULL DEFAULT 0,
  fg_luvas TINYINT(1) NOT NULL DEFAULT 0,
  fg_bota TINYINT(1) NOT NULL DEFAULT 0,
  fg_touca TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_termino_pesagem INT NULL,
  cd_usuario_conferente_pesagem INT NULL,
  dt_inicio_qualidade DATETIME NULL,
  dt_termino_qualidade DATETIME NULL,
  cd_usuario_qualidade INT NULL,
  dt_liberacao_producao DATETIME NULL,
  dt_termino_liberacao_producao DATETIME NULL,
  cd_usuario_liberacao INT NULL,
  dt_inicio_envase DATETIME NULL,
  dt_termino_envase DATETIME NULL,
  cd_usuario_envase INT NULL,
  dt_inicio_rotulagem DATETIME NULL,
  dt_termino_rotulagem DATETIME NULL,
  cd_usuario_rotulagem INT NULL,
  cd_funil INT NULL,
  cd_mangueira INT NULL,
  cd_maquina_envase INT NULL,
  cd_rotulagem INT NULL,
  nr_quantidade_envasada DECIMAL(18,4) NULL,
  nr_quantidade_embalada DECIMAL(18,4) NULL,
  nr_quantidade_embalada_caixa INT NULL,
  ds_ph_baixo_1 VARCHAR(200) NULL,
  ds_ph_cima_1 VARCHAR(200) NULL,
  ds_ph_baixo_2 VARCHAR(200) NULL,
  ds_ph_cima_2 VARCHAR(200) NULL,
  ds_ph_baixo_3 VARCHAR(200) NULL,
  ds_ph_cima_3 VARCHAR(200) NULL,
  ds_ph_baixo_4 VARCHAR(200) NULL,
  ds_ph_cima_4 VARCHAR(200) NULL,
  ds_ph_baixo_5 VARCHAR(200) NULL,
  ds_ph_cima_5 VARCHAR(200) NULL,
  ds_ph_baixo_6 VARCHAR(200) NULL,
  ds_ph_cima_6 VARCHAR(200) NULL,
  ds_ph_baixo_7 VARCHAR(200) NULL,
  ds_ph_cima_7 VARCHAR(200) NULL,
  ds_ph_baixo_8 VARCHAR(200) NULL,
  ds_ph_cima_8 VARCHAR(200) NULL,
  nr_adicao DECIMAL(18,4) NULL,
  nr_quantidade_avulsas DECIMAL(18,4) NULL,
  ds_reator VARCHAR(200) NULL,
  cd_reator INT NULL,
  ds_responsavel_selo VARCHAR(200) NULL,
  ds_responsavel_lote VARCHAR(200) NULL,
  ds_responsavel_retencao VARCHAR(200) NULL,
  cd_usuario_conferente INT NULL,
  dt_conferencia DATETIME NULL,
  ds_observacao_qualidade VARCHAR(200) NULL,
  cd_usuario_producao_termino INT NULL,
  fg_fase_pesagem_ordem_producao TINYINT(1) NOT NULL DEFAULT 0,
  fg_fase_producao_ordem_producao TINYINT(1) NOT NULL DEFAULT 0,
  fg_fase_liberacao_producao_ordem_producao TINYINT(1) NOT NULL DEFAULT 0,
  fg_fase_controle_qualidade_processo_ordem_producao TINYINT(1) NOT NULL DEFAULT 0,
  fg_fase_conferencia_embalagem_ordem_producao TINYINT(1) NOT NULL DEFAULT 0,
  fg_fase_envase_ordem_producao TINYINT(1) NOT NULL DEFAULT 0,
  fg_fase_rotulagem_ordem_producao TINYINT(1) NOT NULL DEFAULT 0,
  fg_utiliza_producao_personalizada TINYINT(1) NOT NULL DEFAULT 0,
  nr_perc_rendimento_obtido DECIMAL(18,4) NULL,
  cd_inventario_produto INT NULL,
  ds_observacao_adicional VARCHAR(200) NULL,
  fg_utiliza_funil TINYINT(1) NOT NULL DEFAULT 0,
  fg_utiliza_mangueira TINYINT(1) NOT NULL DEFAULT 0,
  fg_higienizacao_maquina TINYINT(1) NOT NULL DEFAULT 0,
  ds_operador_higienizacao VARCHAR(200) NULL,
  ds_operador_maquina VARCHAR(200) NULL,
  ds_operador_pesagem VARCHAR(200) NULL,
  ds_operador_fechamento VARCHAR(200) NULL,
  ds_operador_rotulagem VARCHAR(200) NULL,
  ds_operador_datacao VARCHAR(200) NULL,
  ds_usuario_Pesagem VARCHAR(200) NULL,
  ds_usuario_Producao VARCHAR(200) NULL,
  ds_usuario_CQP VARCHAR(200) NULL,
  ds_usuario_Liberacao_Producao VARCHAR(200) NULL,
  ds_usuario_Conferencia_Embalagem VARCHAR(200) NULL,
  ds_usuario_Envase VARCHAR(200) NULL,
  ds_usuario_Rotulagem VARCHAR(200) NULL,
  ds_usuario_producao_termino VARCHAR(200) NULL,
  ds_usuario_CQP_termino VARCHAR(200) NULL,
  ds_usuario_envase_termino VARCHAR(200) NULL,
  ds_usuario_rotulagem_termino VARCHAR(200) NULL,
  cd_usuario_responsavel_pesagem INT NULL,
  cd_balanca INT NULL,
  nr_embalagem_defeito DECIMAL(18,4) NULL,
  nr_pecas_recusadas_cq DECIMAL(18,4) NULL,
  nr_pecas_retencao_anvisa DECIMAL(18,4) NULL,
  nr_quantidade_itens DECIMAL(18,4) NULL,
  nr_peso_maximo DECIMAL(18,4) NULL,
  nr_peso_minimo DECIMAL(18,4) NULL,
  nr_codigo_cliente VARCHAR(200) NULL,
  dt_aberturaOP DATETIME NULL,
  dt_desejada DATETIME NULL,
  nr_molde VARCHAR(200) NULL,
  nr_cavidades_peca INT NULL,
  ds_cor VARCHAR(200) NULL,
  fg_estufar TINYINT(1) NOT NULL DEFAULT 0,
  nr_produto_reciclado DECIMAL(18,4) NULL,
  nr_operacoes INT NULL,
  nr_operacoes1 INT NULL,
  nr_tempo_ciclo_individual VARCHAR(200) NULL,
  nr_tempo_ciclo_total VARCHAR(200) NULL,
  nr_tempo_ciclo_total1 VARCHAR(200) NULL,
  dt_setup_inicio DATETIME NULL,
  dt_setup_fim DATETIME NULL,
  cd_setup_usuario INT NULL,
  nr_setup_refugo INT NULL,
  ds_maquinas_producao VARCHAR(200) NULL,
  cd_centro_custo INT NULL,
  cd_usuario_responsavel_centro_custo INT NULL,
  ds_centro_custo VARCHAR(200) NULL,
  ds_nome_responsavel_centro_custo VARCHAR(200) NULL,
  nr_cavidade_ativa INT NULL,
  cd_produto_kit INT NULL,
  KEY (cd_ordem_producao)
);

DROP TABLE IF EXISTS tb_ordem_producao_item_materia_prima;
CREATE TABLE tb_ordem_producao_item_materia_prima (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_ordem_producao_item INT NOT NULL,
  cd_materia_prima INT NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  nr_perc_materia_prima DECIMAL(18,4) NULL,
  nr_lote VARCHAR(50) NULL,
  ds_lotes VARCHAR(1000) NULL,
  ds_lotes_sugerido VARCHAR(1000) NULL,
  ind_produto INT NOT NULL DEFAULT 0,
  ds_observacao VARCHAR(1000) NULL,
  correcao DECIMAL(18,4) NULL,
  fg_movimentacao TINYINT(1) NOT NULL DEFAULT 0,
  cd_inventario INT NULL,
  KEY (cd_ordem_producao_item)
);

DROP TABLE IF EXISTS tb_ordem_producao_item_volume;
CREATE TABLE tb_ordem_producao_item_volume (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_ordem_producao_item INT NOT NULL,
  nr_volume INT NULL,
  cd_materia_prima INT NULL,
  nr_peso DECIMAL(18,4) NULL,
  nr_tara DECIMAL(18,4) NULL,
  nr_lote VARCHAR(50) NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  KEY (cd_ordem_producao_item)
);

-- Packing weights of a Terceirista item (three weighings of a package, three of the total).
DROP TABLE IF EXISTS tb_ordem_producao_item_controle_pesagem_envase;
CREATE TABLE tb_ordem_producao_item_controle_pesagem_envase (
  cd_ordem_producao_item_controle_pesagem_envase INT AUTO_INCREMENT PRIMARY KEY,
  cd_ordem_producao_item INT NOT NULL,
  nr_peso_embalagem1 DECIMAL(18,4) NULL,
  nr_peso_embalagem2 DECIMAL(18,4) NULL,
  nr_peso_embalagem3 DECIMAL(18,4) NULL,
  nr_peso_total1 DECIMAL(18,4) NULL,
  nr_peso_total2 DECIMAL(18,4) NULL,
  nr_peso_total3 DECIMAL(18,4) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (cd_ordem_producao_item)
);

-- Heat-treatment service orders (TratamentoTermico.clsOrdemServico): one order with its single item.
DROP TABLE IF EXISTS tb_ordem_producao_tratamento_termico;
CREATE TABLE tb_ordem_producao_tratamento_termico (
  cd_ordem_producao INT AUTO_INCREMENT PRIMARY KEY,
  nr_codigo_ordem_producao VARCHAR(20) NULL,
  cd_produto INT NULL,
  nr_nf_cliente INT NULL,
  nr_nf_cliente_itens INT NULL,
  cd_prazo INT NULL,
  cd_cliente INT NULL,
  dt_saida DATETIME NULL,
  cd_produto_devolucao VARCHAR(50) NULL,
  nr_peso DECIMAL(18,4) NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  cd_embalagem INT NULL,
  nr_quantidade_embalagem INT NULL,
  nr_qtde_pecas1 INT NULL,
  nr_qtde_amostra1 INT NULL,
  ds_dureza1 VARCHAR(50) NULL,
  ds_dureza2 VARCHAR(50) NULL,
  ds_observacao2 VARCHAR(1000) NULL,
  nr_quantidade_produzida DECIMAL(18,4) NULL,
  nr_qtde_horas_forno1 DECIMAL(18,4) NULL,
  fg_desengraxe TINYINT(1) NOT NULL DEFAULT 0,
  cd_resultado INT NULL,
  ds_resultado VARCHAR(200) NULL,
  nr_quantidade_saldo INT NULL,
  ind_status INT NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  nr_qtde_retrabalho1 INT NULL,
  nr_qtde_retrabalho2 INT NULL,
  nr_qtde_retrabalho3 INT NULL,
  cd_retrabalho1 INT NULL,
  cd_retrabalho2 INT NULL,
  cd_retrabalho3 INT NULL,
  cd_usuario_inspetor1 INT NULL,
  cd_usuario_inspetor2 INT NULL,
  cd_usuario_inspetor3 INT NULL,
  cd_usuario_inspetor4 INT NULL,
  cd_usuario_inspetor5 INT NULL,
  cd_usuario_inspetor6 INT NULL,
  cd_usuario_inspetor7 INT NULL,
  cd_usuario_inspetor8 INT NULL,
  cd_usuario_inspetor9 INT NULL,
  cd_usuario_inspetor10 INT NULL,
  cd_usuario_inspetor11 INT NULL,
  cd_usuario_inspetor12 INT NULL,
  vlr_envio_mercadoria DECIMAL(18,4) NULL,
  nr_qtde_pecas2 INT NULL,
  nr_qtde_pecas3 INT NULL,
  nr_qtde_pecas4 INT NULL,
  nr_qtde_pecas5 INT NULL,
  nr_qtde_pecas6 INT NULL,
  nr_qtde_pecas7 INT NULL,
  ds_descricao_pecas7 VARCHAR(200) NULL,
  nr_qtde_amostra2 INT NULL,
  nr_quantidade_retida_total INT NULL,
  nr_nota_terceirizado INT NULL,
  cd_embalagem_terceirizado INT NULL,
  nr_quantidade_embalagem_terceirizado INT NULL,
  ds_instrucoes_terceirizado VARCHAR(200) NULL,
  ds_embalagem_terceirizado VARCHAR(200) NULL,
  fg_retornado_terceirizacao TINYINT(1) NOT NULL DEFAULT 0,
  nr_qtde_gramas DECIMAL(18,4) NULL,
  nr_qtde_horas_forno2 DECIMAL(18,4) NULL,
  nr_qtde_horas_forno4 DECIMAL(18,4) NULL
);

-- MRP (clsMRP2): a header and its products.
DROP TABLE IF EXISTS tb_mrp;
CREATE TABLE tb_mrp (
  cd_mrp INT AUTO_INCREMENT PRIMARY KEY,
  ds_mrp VARCHAR(200) NULL,
  ind_tipo_mrp INT NULL,
  ind_status_mrp TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL
);

DROP TABLE IF EXISTS tb_mrp_produto;
CREATE TABLE tb_mrp_produto (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_mrp INT NOT NULL,
  cd_produto INT NULL,
  cd_forecast INT NULL,
  cd_pedido_venda INT NULL,
  cd_empresa_admin INT NULL,
  nr_quantidade_solicitada DECIMAL(18,4) NULL,
  nr_quantidade_estoque_liquido DECIMAL(18,4) NULL,
  nr_quantidade_desejada DECIMAL(18,4) NULL,
  nr_quantidade_produzir DECIMAL(18,4) NULL,
  nr_quantidade_kilos DECIMAL(18,4) NULL,
  cd_ordem_producao INT NULL,
  vlr_custo_unitario DECIMAL(18,4) NULL,
  vlr_custo_total DECIMAL(18,4) NULL,
  nr_ordem INT NULL,
  cd_projeto_desenvolvimento INT NULL,
  fg_considera_estoque TINYINT(1) NOT NULL DEFAULT 0,
  KEY (cd_mrp)
);

-- Quality control: the analysis of a stock movement, the quality table, analytical methods, technical specs
-- and sub-specs, hazard standards, lot revalidations (of a raw material, a product or a production-order item).
DROP TABLE IF EXISTS tb_estoque_movimentacao_qualidade;
CREATE TABLE tb_estoque_movimentacao_qualidade (
  cd_estoque_movimentacao_qualidade INT AUTO_INCREMENT PRIMARY KEY,
  cd_estoque_movimentacao INT NOT NULL,
  ind_cor_qualidade INT NULL,
  ind_odor_qualidade INT NULL,
  ind_densidade_qualidade INT NULL,
  ind_refracao_qualidade INT NULL,
  ds_observacoes VARCHAR(1000) NULL,
  ds_quantidade_retida VARCHAR(100) NULL,
  fg_tipo_analise TINYINT(1) NOT NULL DEFAULT 0,
  ind_nova_analise_sac INT NULL,
  ind_aprovado TINYINT UNSIGNED NULL,
  fg_finalizado TINYINT(1) NOT NULL DEFAULT 0,
  nr_volume DECIMAL(18,4) NULL,
  nr_quantidade_amostrada DECIMAL(18,4) NULL,
  nr_quantidade_desvio DECIMAL(18,4) NULL,
  fg_somente_qualidade TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (cd_estoque_movimentacao)
);

DROP TABLE IF EXISTS tb_qualidade;
CREATE TABLE tb_qualidade (
  cd_qualidade INT AUTO_INCREMENT PRIMARY KEY,
  ds_caracteristica VARCHAR(200) NULL,
  ds_metodo VARCHAR(200) NULL,
  ds_especificacao VARCHAR(200) NULL,
  ds_unidade VARCHAR(50) NULL,
  ds_descricao_metodo VARCHAR(1000) NULL,
  ds_arquivo VARCHAR(200) NULL,
  ds_arquivo_identificador VARCHAR(200) NULL,
  fg_tipo_analise INT NULL,
  ds_referencia_farmacopeia VARCHAR(200) NULL,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_metodo_analitico;
CREATE TABLE tb_metodo_analitico (
  cd_metodo_analitico INT AUTO_INCREMENT PRIMARY KEY,
  nr_codigo_metodo_analitico VARCHAR(20) NULL,
  ds_metodo_analitico VARCHAR(1000) NULL,
  ds_titulo VARCHAR(1000) NULL,
  ds_fonte VARCHAR(1000) NULL,
  fg_ativo TINYINT(1) NOT NULL DEFAULT 1,
  ds_materiais TEXT NULL,
  ds_reagentes TEXT NULL,
  ds_procedimentos TEXT NULL,
  ds_anvisa TEXT NULL,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL
);

DROP TABLE IF EXISTS tb_especificacao_tecnica;
CREATE TABLE tb_especificacao_tecnica (
  cd_especificacao_tecnica INT AUTO_INCREMENT PRIMARY KEY,
  ds_especificacao_tecnica VARCHAR(200) NULL,
  ds_valor_padrao VARCHAR(200) NULL,
  nr_ordem INT NULL,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_sub_especificacao_tecnica;
CREATE TABLE tb_sub_especificacao_tecnica (
  cd_sub_especificacao_tecnica INT AUTO_INCREMENT PRIMARY KEY,
  cd_especificacao_tecnica INT NULL,
  ds_sub_especificacao_tecnica VARCHAR(200) NULL,
  ds_sub_valor_padrao VARCHAR(200) NULL,
  ds_sub_especificacao_tecnica_ingles VARCHAR(200) NULL,
  ds_sub_especificacao_tecnica_espanhol VARCHAR(200) NULL,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_normas;
CREATE TABLE tb_normas (
  cd_normas INT AUTO_INCREMENT PRIMARY KEY,
  ds_norma VARCHAR(200) NULL,
  ds_palavra_advertencia VARCHAR(200) NULL,
  ds_frase_perigo VARCHAR(1000) NULL,
  ds_img_pictograma VARCHAR(200) NULL,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- ds_tipo: 'MATERIA_PRIMA', 'PRODUTO' or 'ORDEM_PRODUCAO_ITEM'.
DROP TABLE IF EXISTS tb_revalidacao;
CREATE TABLE tb_revalidacao (
  cd_revalidacao INT AUTO_INCREMENT PRIMARY KEY,
  ds_tipo VARCHAR(30) NOT NULL,
  cd_estoque_movimentacao INT NULL,
  cd_ordem_producao_item INT NULL,
  dt_revalidacao DATETIME NULL,
  dt_validade DATETIME NULL,
  dt_fabricacao DATETIME NULL,
  dt_validade_original DATETIME NULL,
  nr_lote VARCHAR(50) NULL,
  nr_analise_densidade_maxima DECIMAL(18,4) NULL,
  nr_analise_densidade_minima DECIMAL(18,4) NULL,
  nr_analise_densidade_resultado DECIMAL(18,4) NULL,
  nr_analise_refracao_minima DECIMAL(18,4) NULL,
  nr_analise_refracao_maxima DECIMAL(18,4) NULL,
  nr_analise_refracao_resultado DECIMAL(18,4) NULL,
  ds_analise_ctrl_olfativo_resultado VARCHAR(200) NULL,
  cd_cores INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Warehouse: addresses (street.building.level; fixed, transitional or mobile), the categories an address
-- takes, the balance of each item and lot at each address, and every put-away, exit and transfer.
DROP TABLE IF EXISTS tb_wms_endereco;
CREATE TABLE tb_wms_endereco (
  cd_wms_endereco INT AUTO_INCREMENT PRIMARY KEY,
  ds_endereco VARCHAR(100) NULL,
  ds_rua VARCHAR(30) NULL,
  ds_predio VARCHAR(30) NULL,
  ds_andar VARCHAR(30) NULL,
  nr_cubagem_altura INT NULL,
  nr_cubagem_comprimento INT NULL,
  nr_cubagem_largura INT NULL,
  fg_transitorio TINYINT(1) NOT NULL DEFAULT 0,
  fg_movel TINYINT(1) NOT NULL DEFAULT 0,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL
);

DROP TABLE IF EXISTS tb_wms_endereco_categoria_produto;
CREATE TABLE tb_wms_endereco_categoria_produto (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_wms_endereco INT NOT NULL,
  cd_categoria_produto INT NULL,
  KEY (cd_wms_endereco)
);

DROP TABLE IF EXISTS tb_wms_endereco_produto;
CREATE TABLE tb_wms_endereco_produto (
  cd_wms_endereco_produto INT AUTO_INCREMENT PRIMARY KEY,
  cd_wms_endereco INT NOT NULL,
  cd_produto INT NULL,
  cd_materia_prima INT NULL,
  nr_lote VARCHAR(50) NULL,
  nr_quantidade DECIMAL(18,4) NOT NULL DEFAULT 0,
  cd_pedido_venda INT NULL,
  KEY (cd_wms_endereco)
);

-- ind_tipo: 'E' put-away, 'S' exit, 'T' transfer (cd_wms_endereco_origem -> cd_wms_endereco).
DROP TABLE IF EXISTS tb_wms_lancamento;
CREATE TABLE tb_wms_lancamento (
  cd_wms_lancamento INT AUTO_INCREMENT PRIMARY KEY,
  ind_tipo CHAR(1) NOT NULL,
  cd_wms_endereco INT NULL,
  cd_wms_endereco_origem INT NULL,
  cd_produto INT NULL,
  cd_materia_prima INT NULL,
  nr_lote VARCHAR(50) NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  cd_pedido_venda INT NULL,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0,
  fg_retirada TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Shipment pickups of sales orders (clsColeta).
DROP TABLE IF EXISTS tb_coleta;
CREATE TABLE tb_coleta (
  cd_pedido_venda INT NOT NULL PRIMARY KEY,
  ds_coleta VARCHAR(50) NULL,
  dt_coleta DATETIME NULL,
  ds_responsavel VARCHAR(100) NULL,
  dt_entrega DATETIME NULL,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL
);

-- Machines and their maintenance: the machine, its maintenance items (what, which action, how often) and the
-- maintenance done on each item.
DROP TABLE IF EXISTS tb_segmento_usinagem_maquina;
CREATE TABLE tb_segmento_usinagem_maquina (
  cd_segmento_usinagem_maquina INT AUTO_INCREMENT PRIMARY KEY,
  ds_nome VARCHAR(100) NULL,
  ds_maquina VARCHAR(200) NULL,
  cd_centro_custo INT NULL,
  cd_tipo_rastreamento INT NULL,
  cd_fase INT NULL,
  nr_custo_setup DECIMAL(18,4) NULL,
  dt_tempo_setup INT NULL,
  nr_custo_hora DECIMAL(18,4) NULL,
  fg_operacao TINYINT(1) NOT NULL DEFAULT 0,
  nr_custo_hora_externo DECIMAL(18,4) NULL,
  nr_perda_partida DECIMAL(18,4) NULL,
  nr_capacidade DECIMAL(18,4) NULL,
  nr_capacidade_minima DECIMAL(18,4) NULL,
  nr_fileiras INT NULL,
  nr_cavidades INT NULL,
  nr_bomba INT NULL,
  nr_faca_box INT NULL,
  nr_engrenagens INT NULL,
  fg_contabiliza_producao TINYINT(1) NOT NULL DEFAULT 0,
  nr_minimo_operadores INT NULL,
  nr_operadores INT NULL,
  fg_utiliza_envase TINYINT(1) NOT NULL DEFAULT 0,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_segmento_usinagem_maquina_manutencao_item;
CREATE TABLE tb_segmento_usinagem_maquina_manutencao_item (
  cd_segmento_usinagem_maquina_manutencao_item INT AUTO_INCREMENT PRIMARY KEY,
  cd_segmento_usinagem_maquina INT NOT NULL,
  cd_tipo_manutencao_item INT NULL,
  cd_tipo_manutencao_acao INT NULL,
  cd_tipo_manutencao_frequencia INT NULL,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0,
  KEY (cd_segmento_usinagem_maquina)
);

DROP TABLE IF EXISTS tb_segmento_usinagem_maquina_manutencao_item_historico;
CREATE TABLE tb_segmento_usinagem_maquina_manutencao_item_historico (
  cd_segmento_usinagem_maquina_manutencao_item_historico INT AUTO_INCREMENT PRIMARY KEY,
  cd_segmento_usinagem_maquina_manutencao_item INT NOT NULL,
  dt_data_manutencao DATETIME NULL,
  dt_proxima_data_manutencao DATETIME NULL,
  cd_usuario_responsavel_manutencao INT NULL,
  cd_fornecedor INT NULL,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Samples: sample requests (raw materials for a client's project), sample orders (raw materials and
-- products sent to a client) and sample boxes.
DROP TABLE IF EXISTS tb_solicitacao_amostra;
CREATE TABLE tb_solicitacao_amostra (
  cd_solicitacao_amostra INT AUTO_INCREMENT PRIMARY KEY,
  ind_tipo_solicitacao INT NULL,
  ind_tipo_necessidade INT NULL,
  cd_executivo_conta INT NULL,
  dt_solicitacao DATETIME NULL,
  ind_entregue TINYINT(1) NOT NULL DEFAULT 0,
  dt_entrega DATETIME NULL,
  ds_observacoes VARCHAR(1000) NULL,
  cd_cliente INT NULL,
  cd_projeto INT NULL,
  ind_prioridade INT NULL,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_solicitacao_amostra_materia_prima;
CREATE TABLE tb_solicitacao_amostra_materia_prima (
  cd_solicitacao_amostra_materia_prima INT AUTO_INCREMENT PRIMARY KEY,
  cd_solicitacao_amostra INT NOT NULL,
  cd_materia_prima INT NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  ind_prioridade INT NULL,
  ds_comentarios VARCHAR(1000) NULL,
  ds_base VARCHAR(200) NULL,
  nr_dosagem DOUBLE NULL,
  KEY (cd_solicitacao_amostra)
);

DROP TABLE IF EXISTS tb_pedido_amostra;
CREATE TABLE tb_pedido_amostra (
  cd_pedido_amostra INT AUTO_INCREMENT PRIMARY KEY,
  cd_executivo_conta INT NULL,
  cd_cliente INT NULL,
  dt_solicitacao DATETIME NULL,
  ind_entregue TINYINT(1) NOT NULL DEFAULT 0,
  ds_observacoes VARCHAR(1000) NULL,
  dt_entrega DATETIME NULL,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_pedido_amostra_materia_prima;
CREATE TABLE tb_pedido_amostra_materia_prima (
  cd_pedido_amostra_materia_prima INT AUTO_INCREMENT PRIMARY KEY,
  cd_pedido_amostra INT NOT NULL,
  cd_materia_prima INT NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  KEY (cd_pedido_amostra)
);

DROP TABLE IF EXISTS tb_pedido_amostra_produto;
CREATE TABLE tb_pedido_amostra_produto (
  cd_pedido_amostra_produto INT AUTO_INCREMENT PRIMARY KEY,
  cd_pedido_amostra INT NOT NULL,
  cd_produto INT NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  KEY (cd_pedido_amostra)
);

DROP TABLE IF EXISTS tb_caixa_amostra;
CREATE TABLE tb_caixa_amostra (
  cd_caixa_amostra INT AUTO_INCREMENT PRIMARY KEY,
  ds_tipo VARCHAR(50) NULL,
  nr_caixa_amostra INT NULL,
  cd_ordem_producao INT NULL,
  cd_projeto_desenvolvimento INT NULL,
  ds_observacao VARCHAR(1000) NULL,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL
);

-- Price tables: the point-of-sale price of a product and the selective table (price and quantity).
DROP TABLE IF EXISTS tb_tabela_preco_pdv;
CREATE TABLE tb_tabela_preco_pdv (
  cd_produto INT NOT NULL PRIMARY KEY,
  vlr_preco DECIMAL(18,4) NULL,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL
);

DROP TABLE IF EXISTS tb_tabela_seletiva;
CREATE TABLE tb_tabela_seletiva (
  cd_produto INT NOT NULL PRIMARY KEY,
  vlr_preco DECIMAL(18,4) NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL
);

-- Commercial forecast: a forecast of a client (or a new business) by an account executive, with its products.
DROP TABLE IF EXISTS tb_forecast;
CREATE TABLE tb_forecast (
  cd_forecast INT AUTO_INCREMENT PRIMARY KEY,
  cd_cliente INT NULL,
  vlr_total DECIMAL(18,4) NULL,
  cd_executivo_conta INT NULL,
  cd_pessoa INT NULL,
  cd_telefone INT NULL,
  ds_observacoes VARCHAR(1000) NULL,
  fg_novo_negocio TINYINT(1) NOT NULL DEFAULT 0,
  dt_forecast DATETIME NULL,
  fg_repetir_final_ano TINYINT(1) NOT NULL DEFAULT 0,
  fg_utiliza_indexacao_cambial TINYINT(1) NOT NULL DEFAULT 0,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_forecast_produto;
CREATE TABLE tb_forecast_produto (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_forecast INT NOT NULL,
  cd_produto INT NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  dt_desejada DATETIME NULL,
  dt_previsao_faturamento DATETIME NULL,
  nr_codigo_requisicao_compra VARCHAR(50) NULL,
  dt_pcp DATETIME NULL,
  fg_pedido_gerado TINYINT(1) NOT NULL DEFAULT 0,
  KEY (cd_forecast)
);

-- Monthly production targets (clsOrdemProducaoMetas) and the machining steps done on an item (Usinagem
-- clsOrdemProducaoItemProcedimento: item, machine, step order and batch).
DROP TABLE IF EXISTS tb_ordem_producao_metas;
CREATE TABLE tb_ordem_producao_metas (
  cd_ordem_producao_metas INT AUTO_INCREMENT PRIMARY KEY,
  nr_quantidade INT NULL,
  dt_meta_mensal DATETIME NULL,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL
);

DROP TABLE IF EXISTS tb_segmento_usinagem_ordem_producao_item_procedimento;
CREATE TABLE tb_segmento_usinagem_ordem_producao_item_procedimento (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_ordem_producao_item INT NOT NULL,
  cd_maquina INT NULL,
  nr_ordem INT NULL,
  nr_lote INT NULL,
  dt_inicio DATETIME NULL,
  dt_final DATETIME NULL,
  nr_quantidade_produzida INT NULL,
  fg_segmentacao TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  KEY (cd_ordem_producao_item)
);

-- Quality results and procedures recorded on a Terceirista production-order item (IncluirQualidade,
-- IncluirProcedimento); cd_procedimento is a machine line of the product's formula.
DROP TABLE IF EXISTS tb_ordem_producao_item_qualidade;
CREATE TABLE tb_ordem_producao_item_qualidade (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_ordem_producao_item INT NOT NULL,
  cd_qualidade INT NULL,
  ds_caracteristica VARCHAR(200) NULL,
  ds_metodo VARCHAR(200) NULL,
  ds_especificacao VARCHAR(200) NULL,
  ds_resultado VARCHAR(200) NULL,
  ind_resultado INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (cd_ordem_producao_item)
);

DROP TABLE IF EXISTS tb_ordem_producao_item_procedimento;
CREATE TABLE tb_ordem_producao_item_procedimento (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_ordem_producao_item INT NOT NULL,
  cd_procedimento INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (cd_ordem_producao_item)
);

-- Shipping reservations of a sales order's products (by lot and, for WMS picking, by address).
DROP TABLE IF EXISTS tb_reserva_expedicao;
CREATE TABLE tb_reserva_expedicao (
  cd_reserva_expedicao INT AUTO_INCREMENT PRIMARY KEY,
  cd_pedido_venda INT NOT NULL,
  cd_produto INT NULL,
  cd_produto_kit INT NULL,
  nr_lote VARCHAR(50) NULL,
  dt_validade DATETIME NULL,
  cd_inventario INT NULL,
  cd_wms_endereco INT NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  fg_picking_wms TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (cd_pedido_venda), KEY (cd_produto)
);

-- Storeroom requests (Segmento.Terceirista.clsSolicitacaoAlmoxarifado) and their items (a product or, with fg_produto
-- off, a raw material).
DROP TABLE IF EXISTS tb_requisicao_almoxarifado;
CREATE TABLE tb_requisicao_almoxarifado (
  cd_requisicao_almoxarifado INT AUTO_INCREMENT PRIMARY KEY,
  ds_observacao VARCHAR(1000) NULL,
  ds_departamento VARCHAR(200) NULL,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0,
  cd_cliente INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_data_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_requisicao_almoxarifado_item;
CREATE TABLE tb_requisicao_almoxarifado_item (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_requisicao_almoxarifado INT NOT NULL,
  cd_codigo_item INT NULL,
  fg_produto TINYINT(1) NOT NULL DEFAULT 0,
  nr_quantidade DECIMAL(18,4) NULL,
  nr_quantidade_devolvida DECIMAL(18,4) NULL,
  nr_quantidade_faturada DECIMAL(18,4) NULL,
  nr_lote VARCHAR(50) NULL,
  KEY (cd_requisicao_almoxarifado)
);

-- Segmento.Terceirista sales orders: the billing split of an order between customers (GravarClientesProdutosFaturamento).
DROP TABLE IF EXISTS tb_pedido_venda_cliente_faturamento;
CREATE TABLE tb_pedido_venda_cliente_faturamento (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_pedido_venda INT NOT NULL,
  cd_cliente INT NULL,
  ds_cliente VARCHAR(200) NULL,
  vlr_total DECIMAL(18,4) NULL,
  cd_endereco INT NULL,
  cd_condicao_faturamento INT NULL,
  KEY (cd_pedido_venda)
);

DROP TABLE IF EXISTS tb_pedido_venda_cliente_produto_faturamento;
CREATE TABLE tb_pedido_venda_cliente_produto_faturamento (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_pedido_venda INT NOT NULL,
  cd_cliente INT NULL,
  cd_produto INT NULL,
  nr_codigo_produto VARCHAR(50) NULL,
  ds_produto VARCHAR(200) NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  vlr_produto DECIMAL(18,4) NULL,
  vlr_total DECIMAL(18,4) NULL,
  KEY (cd_pedido_venda)
);

-- Segmento.Tinta sales orders: the measures of each product of the order (dado_medida_produto_especificacao).
DROP TABLE IF EXISTS tb_pedido_venda_medida_produto;
CREATE TABLE tb_pedido_venda_medida_produto (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_pedido_venda INT NOT NULL,
  cd_produto INT NULL,
  cd_produto_kit INT NULL,
  fg_brinde TINYINT(1) NOT NULL DEFAULT 0,
  fg_servico TINYINT(1) NOT NULL DEFAULT 0,
  nr_comprimento DECIMAL(18,4) NULL,
  nr_altura DECIMAL(18,4) NULL,
  ind_especificacao INT NULL,
  ind_posicao INT NULL,
  ds_acabamento VARCHAR(200) NULL,
  ind_tipo_acabamento INT NULL,
  KEY (cd_pedido_venda)
);

-- Columns of other areas' tables that the Terceirista and Tinta classes write.
ALTER TABLE tb_pedido_venda
  ADD COLUMN IF NOT EXISTS ds_responsavel_picking VARCHAR(200) NULL;
