-- Company database: pricing and commercial rules, quotes, proposals, offers, bids, contracts,
-- service quotes and orders, purchasing, customer service, the time clock
-- and the customer banners of the go-live templates.

-- ---------------------------------------------------------------------------------------------------------------
-- Banners, price tables, commercial models, delivery policies, promotions, campaigns, miles programmes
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

-- ---------------------------------------------------------------------------------------------------------------
-- Quotes, proposals, offers, bids, contracts (commercial forecasts: tabelas.producao.sql)
-- ---------------------------------------------------------------------------------------------------------------
DROP TABLE IF EXISTS tb_orcamento;
CREATE TABLE tb_orcamento (
  cd_orcamento INT AUTO_INCREMENT PRIMARY KEY,
  cd_cliente INT NULL,
  cd_executivo_conta INT NULL,
  cd_condicao_faturamento INT NULL,
  ds_obs_comerciais VARCHAR(500) NULL,
  nr_versao VARCHAR(100) NULL,
  ind_status_orcamento INT NULL,
  nr_versao_atual VARCHAR(100) NULL,
  vlr_total DECIMAL(18,4) NULL,
  cd_endereco_cliente INT NULL,
  dt_entrega DATETIME NULL,
  cd_pessoa INT NULL,
  cd_telefone INT NULL,
  ds_prazo_enrega VARCHAR(500) NULL,
  cd_tipo_documento INT NULL,
  ds_arquivo VARCHAR(500) NULL,
  cd_tipo_servico INT NULL,
  ds_briefing VARCHAR(500) NULL,
  ds_obra VARCHAR(500) NULL,
  ds_endereco_obra VARCHAR(500) NULL,
  nr_lucratividade_minima DECIMAL(18,4) NULL,
  nr_orcamento VARCHAR(100) NULL,
  ind_frete TINYINT(1) NOT NULL DEFAULT 0,
  cd_tipo_segmento INT NULL,
  nr_ordem_compra VARCHAR(100) NULL,
  cd_fornecedor INT NULL,
  cd_proposta_fornecedor VARCHAR(100) NULL,
  ds_previsao_entrega VARCHAR(500) NULL,
  ind_tipo_previsao INT NULL,
  ind_todos_itens_ordem_servico INT NULL,
  ind_incoterms INT NULL,
  nr_quantidade_container DECIMAL(18,4) NULL,
  nr_peso_limite DECIMAL(18,4) NULL,
  ind_indexado INT NULL,
  vlr_preco_acordado DECIMAL(18,4) NULL,
  ds_observacoes VARCHAR(500) NULL,
  ds_obs_pedido VARCHAR(500) NULL,
  ds_assunto_orcamento VARCHAR(500) NULL,
  ds_orcamentista VARCHAR(500) NULL,
  ds_porto_destino VARCHAR(500) NULL,
  ds_porto_saida VARCHAR(500) NULL,
  ds_termo_pagamento VARCHAR(500) NULL,
  fg_teleatendimento TINYINT(1) NOT NULL DEFAULT 0,
  ind_tipo_dolar INT NULL,
  vlr_dolar DECIMAL(18,4) NULL,
  ind_tipo_orcamento INT NULL,
  nr_entrega VARCHAR(100) NULL,
  nr_validade VARCHAR(100) NULL,
  cd_obra INT NULL,
  cd_versao INT NULL,
  vlr_total_icms DECIMAL(18,4) NULL,
  vlr_total_icms_st DECIMAL(18,4) NULL,
  vlr_total_ipi DECIMAL(18,4) NULL,
  fg_gera_versao INT NULL,
  cd_orcamento_observacao INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_orcamento_produto;
CREATE TABLE tb_orcamento_produto (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_orcamento INT NOT NULL,
  cd_produto INT NULL,
  vlr_produto DECIMAL(18,4) NULL,
  vlr_unitario DECIMAL(18,4) NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  vlr_adicional DECIMAL(18,4) NULL,
  vlr_custo DECIMAL(18,4) NULL,
  nr_perc_margem DECIMAL(18,4) NULL,
  dt_previsao_entrega DATETIME NULL,
  nr_aliquota_ipi DECIMAL(18,4) NULL,
  nr_aliquota_pis DECIMAL(18,4) NULL,
  nr_aliquota_cofins DECIMAL(18,4) NULL,
  fg_aprovado TINYINT(1) NOT NULL DEFAULT 0,
  nr_codigo_fornecedor VARCHAR(100) NULL,
  cd_artigo INT NULL,
  cd_nomenclatura INT NULL,
  cd_cores INT NULL,
  cd_acabamento INT NULL,
  nr_codigo_desenho VARCHAR(100) NULL,
  nr_perc_desconto DECIMAL(18,4) NULL,
  vlr_icms DECIMAL(18,4) NULL,
  vlr_icms_st DECIMAL(18,4) NULL,
  vlr_ipi DECIMAL(18,4) NULL,
  vlr_pis DECIMAL(18,4) NULL,
  vlr_cofins DECIMAL(18,4) NULL,
  nr_aliquota_icms DECIMAL(18,4) NULL,
  nr_aliquota_icms_st DECIMAL(18,4) NULL,
  ds_tag VARCHAR(500) NULL,
  ds_descricao_adicional VARCHAR(500) NULL,
  vlr_previsao_ipi DECIMAL(18,4) NULL,
  vlr_previsao_pis DECIMAL(18,4) NULL,
  vlr_previsao_cofins DECIMAL(18,4) NULL,
  nr_previsao_aliquota_icms DECIMAL(18,4) NULL,
  nr_ipi DECIMAL(18,4) NULL,
  nr_pis DECIMAL(18,4) NULL,
  nr_cofins DECIMAL(18,4) NULL,
  cd_icms_origem_mercadoria_produto INT NULL,
  cd_marca_produto INT NULL,
  cd_pais_produto INT NULL,
  nr_sequencia_digitacao INT NULL,
  KEY (cd_orcamento)
);

DROP TABLE IF EXISTS tb_orcamento_evento;
CREATE TABLE tb_orcamento_evento (
  cd_orcamento_condicao_recebimento INT AUTO_INCREMENT PRIMARY KEY,
  cd_orcamento INT NOT NULL,
  nr_percentual DECIMAL(18,4) NULL,
  nr_valor DECIMAL(18,4) NULL,
  ds_evento VARCHAR(200) NULL
);

DROP TABLE IF EXISTS tb_orcamento_condicao_faturamento;
CREATE TABLE tb_orcamento_condicao_faturamento (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_orcamento INT NOT NULL,
  cd_condicao_faturamento INT NULL,
  cd_tipo_documento INT NULL,
  vlr_condicao_faturamento DECIMAL(18,4) NULL
);

DROP TABLE IF EXISTS tb_proposta;
CREATE TABLE tb_proposta (
  cd_proposta_comercial INT AUTO_INCREMENT PRIMARY KEY,
  ds_proposta VARCHAR(500) NULL,
  ind_situacao_proposta INT NULL,
  dt_proposta DATETIME NULL,
  cd_produto INT NULL,
  cd_cliente INT NULL,
  nr_potencia_instalada DECIMAL(18,4) NULL,
  nr_cotacao_dolar_indicativo DECIMAL(18,4) NULL,
  fg_tipo_moeda TINYINT(1) NOT NULL DEFAULT 0,
  fg_tipo_proposta TINYINT(1) NOT NULL DEFAULT 0,
  fg_gerou_conta_receber TINYINT(1) NOT NULL DEFAULT 0,
  nr_revisao INT NULL,
  vlr_investimento_total_importacao_brl DECIMAL(18,4) NULL,
  vlr_investimento_total_nacional_brl DECIMAL(18,4) NULL,
  vlr_total_gerador_solar_brl DECIMAL(18,4) NULL,
  vlr_total_brl_wp DECIMAL(18,4) NULL,
  nr_nota_fiscal INT NULL,
  cd_pedido_venda INT NULL,
  cd_executivo_conta INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_proposta_item;
CREATE TABLE tb_proposta_item (
  cd_produto_proposta INT AUTO_INCREMENT PRIMARY KEY,
  cd_proposta_comercial INT NOT NULL,
  cd_produto INT NULL,
  cd_dominio_categoria_produto INT NULL,
  ds_dominio_categoria_produto VARCHAR(500) NULL,
  nr_codigo_produto VARCHAR(100) NULL,
  ds_produto VARCHAR(500) NULL,
  ds_tipo VARCHAR(500) NULL,
  ds_informacoes_complementares VARCHAR(500) NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  nr_quantidade_atendida DECIMAL(18,4) NULL,
  ds_moeda VARCHAR(500) NULL,
  vlr_unitario DECIMAL(18,4) NULL,
  vlr_total DECIMAL(18,4) NULL,
  fg_explode TINYINT(1) NOT NULL DEFAULT 0,
  fg_estrutura TINYINT(1) NOT NULL DEFAULT 0,
  fg_vinculo_pedido_compra TINYINT(1) NOT NULL DEFAULT 0,
  cd_pedido_compra INT NULL,
  KEY (cd_proposta_comercial)
);

DROP TABLE IF EXISTS tb_proposta_item_valores;
CREATE TABLE tb_proposta_item_valores (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_proposta_comercial INT NOT NULL,
  cd_dominio_categoria_produto INT NULL,
  ds_dominio_categoria_produto VARCHAR(200) NULL,
  vlr_total DECIMAL(18,4) NULL,
  ds_moeda VARCHAR(20) NULL
);

DROP TABLE IF EXISTS tb_proposta_pagamento;
CREATE TABLE tb_proposta_pagamento (
  cd_proposta_pagamento INT AUTO_INCREMENT PRIMARY KEY,
  cd_proposta_comercial INT NOT NULL,
  cd_dominio_categoria_produto INT NULL,
  ds_dominio_categoria_produto VARCHAR(500) NULL,
  cd_tipo_evento INT NULL,
  ds_tipo_evento VARCHAR(500) NULL,
  nr_com_hedge DECIMAL(18,4) NULL,
  nr_sem_hedge DECIMAL(18,4) NULL,
  vlr_sem_hedge DECIMAL(18,4) NULL,
  vlr_com_hedge DECIMAL(18,4) NULL,
  ds_prazo VARCHAR(500) NULL,
  dt_previsao_pagamento DATETIME NULL,
  fg_realizado TINYINT(1) NOT NULL DEFAULT 0,
  ds_moeda VARCHAR(500) NULL,
  KEY (cd_proposta_comercial)
);

DROP TABLE IF EXISTS tb_oferta;
CREATE TABLE tb_oferta (
  cd_oferta INT AUTO_INCREMENT PRIMARY KEY,
  ds_oferta VARCHAR(500) NULL,
  nr_codigo_oferta VARCHAR(100) NULL,
  cd_OOC INT NULL,
  cd_canal_varejo INT NULL,
  cd_executivo_OOC INT NULL,
  cd_OOF INT NULL,
  cd_fabricante INT NULL,
  cd_executivo_conta_OOF INT NULL,
  dt_validade_oferta DATETIME NULL,
  nr_estoque_disponivel INT NULL,
  vlr_oferta_unidade_OOC DECIMAL(18,4) NULL,
  ds_condicoes_pagamento_contratante_OOC VARCHAR(500) NULL,
  ds_prazo_entrega_OOC VARCHAR(500) NULL,
  cd_condicao_faturamento_OOC INT NULL,
  nr_dia_vencimento_OOC INT NULL,
  ind_parcela_fixa_OOC TINYINT(1) NOT NULL DEFAULT 0,
  vlr_parcela_fixa_OOC DECIMAL(18,4) NULL,
  ind_comissao_OOC TINYINT(1) NOT NULL DEFAULT 0,
  vlr_comissao_OOC DECIMAL(18,4) NULL,
  dt_faturamento_OOC DATETIME NULL,
  ds_observacoes_OOC VARCHAR(500) NULL,
  vlr_unitario_praticado_mercado_OOF DECIMAL(18,4) NULL,
  vlr_oferta_unidade_OOF DECIMAL(18,4) NULL,
  vlr_unitario_venda_canal_varejo_OOF DECIMAL(18,4) NULL,
  cd_condicao_faturamento_OOF INT NULL,
  nr_dia_vencimento_OOF INT NULL,
  ind_parcela_fixa_OOF TINYINT(1) NOT NULL DEFAULT 0,
  vlr_parcela_fixa_OOF DECIMAL(18,4) NULL,
  ind_comissao_OOF TINYINT(1) NOT NULL DEFAULT 0,
  vlr_comissao_OOF DECIMAL(18,4) NULL,
  ind_comissao_varejo_OOF TINYINT(1) NOT NULL DEFAULT 0,
  vlr_comissao_varejo_OOF DECIMAL(18,4) NULL,
  dt_faturamento_OOF DATETIME NULL,
  ds_observacoes_OOF VARCHAR(500) NULL,
  ds_condicoes_adicionais VARCHAR(500) NULL,
  ind_status INT NULL,
  cd_site INT NULL,
  dt_entrega_real DATETIME NULL,
  nr_quantidade_real INT NULL,
  nr_perc_comissao_canal DECIMAL(18,4) NULL,
  nr_perc_comissao_fabricante DECIMAL(18,4) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_oferta_produto;
CREATE TABLE tb_oferta_produto (
  cd_oferta_produto INT AUTO_INCREMENT PRIMARY KEY,
  cd_oferta INT NOT NULL,
  nr_codigo_produto VARCHAR(50) NULL,
  ds_oferta_produto VARCHAR(500) NULL,
  nr_quantidade INT NULL
);

DROP TABLE IF EXISTS tb_oferta_publicacao;
CREATE TABLE tb_oferta_publicacao (
  cd_oferta_publicacao INT AUTO_INCREMENT PRIMARY KEY,
  cd_oferta INT NOT NULL,
  nr_codigo_produto VARCHAR(50) NULL,
  dt_publicacao_prev DATETIME NULL,
  nr_quantidade_prev INT NULL,
  dt_publicacao_real DATETIME NULL,
  nr_quantidade_real INT NULL
);

DROP TABLE IF EXISTS tb_licitacao;
CREATE TABLE tb_licitacao (
  cd_licitacao INT AUTO_INCREMENT PRIMARY KEY,
  nr_licitacao INT NULL,
  cd_cliente INT NULL,
  cd_fornecedor INT NULL,
  dt_licitacao DATETIME NULL,
  ind_status INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_contrato;
CREATE TABLE tb_contrato (
  cd_contrato INT AUTO_INCREMENT PRIMARY KEY,
  nr_contrato VARCHAR(50) NULL,
  cd_cliente INT NULL,
  dt_inicio DATETIME NULL,
  dt_vencimento DATETIME NULL,
  cd_condicao_faturamento INT NULL,
  cd_forma_pagamento INT NULL,
  fg_allow_vencimento TINYINT(1) NOT NULL DEFAULT 0,
  ds_observacao VARCHAR(1000) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_contrato_produto;
CREATE TABLE tb_contrato_produto (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_contrato INT NOT NULL,
  cd_produto INT NULL,
  vlr_produto DECIMAL(18,4) NULL,
  nr_quantidade DECIMAL(18,4) NULL
);


-- ---------------------------------------------------------------------------------------------------------------
-- Service quotes and service orders (the order's phases, one row each, in tb_ordem_servico_fase)
-- ---------------------------------------------------------------------------------------------------------------
DROP TABLE IF EXISTS tb_orcamento_servico;
CREATE TABLE tb_orcamento_servico (
  cd_orcamento_servico INT AUTO_INCREMENT PRIMARY KEY,
  cd_cliente INT NULL,
  cd_cliente_solicitante INT NULL,
  cd_condicao_faturamento INT NULL,
  ds_obs_comerciais VARCHAR(500) NULL,
  ind_situacao INT NULL,
  ind_fase INT NULL,
  nr_dias_entrega INT NULL,
  nr_dias_entrega_vistoria INT NULL,
  dt_previsao_entrega DATETIME NULL,
  dt_solicitacao DATETIME NULL,
  cd_pessoa INT NULL,
  cd_telefone INT NULL,
  cd_tipo_documento INT NULL,
  ds_arquivo VARCHAR(500) NULL,
  cd_tipo_orcamento INT NULL,
  vlr_total DECIMAL(18,4) NULL,
  cd_endereco INT NULL,
  fg_fase_laudo TINYINT(1) NULL,
  fg_fase_projeto TINYINT(1) NULL,
  fg_fase_vistoria TINYINT(1) NULL,
  fg_previsao_entrega_fixo TINYINT(1) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_orcamento_servico_produto;
CREATE TABLE tb_orcamento_servico_produto (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_orcamento_servico INT NOT NULL,
  cd_produto INT NULL,
  vlr_produto DECIMAL(18,4) NULL,
  vlr_unitario DECIMAL(18,4) NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  dt_aprovacao_item_servico DATETIME NULL,
  dt_aprovacao DATETIME NULL,
  ds_item_po VARCHAR(500) NULL,
  ds_po VARCHAR(500) NULL,
  ds_site VARCHAR(500) NULL,
  ds_servico VARCHAR(500) NULL,
  ds_servico_item VARCHAR(500) NULL,
  fg_aprovado TINYINT(1) NULL,
  KEY (cd_orcamento_servico)
);

DROP TABLE IF EXISTS tb_ordem_servico;
CREATE TABLE tb_ordem_servico (
  cd_ordem_servico INT AUTO_INCREMENT PRIMARY KEY,
  cd_orcamento INT NULL,
  cd_usuario_inclusao INT NULL,
  cd_cliente INT NULL,
  ind_situacao INT NULL,
  ind_fase INT NULL,
  cd_endereco_faturamento INT NULL,
  cd_solicitante INT NULL,
  dt_solicitacao DATETIME NULL,
  cd_tipo INT NULL,
  ds_observacao VARCHAR(500) NULL,
  cd_pessoa INT NULL,
  cd_paciente INT NULL,
  cd_endereco_paciente INT NULL,
  cd_pessoa_paciente INT NULL,
  cd_telefone_paciente INT NULL,
  cd_telefone INT NULL,
  ds_po VARCHAR(100) NULL,
  ds_item_po VARCHAR(100) NULL,
  fg_po_gerada_vistoria TINYINT(1) NOT NULL DEFAULT 0,
  fg_po_gerada_laudo TINYINT(1) NOT NULL DEFAULT 0,
  fg_po_gerada_projeto TINYINT(1) NOT NULL DEFAULT 0,
  fg_gera_nfs TINYINT(1) NULL,
  nr_rps INT NULL,
  dt_dados_nf DATETIME NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_ordem_servico_produto;
CREATE TABLE tb_ordem_servico_produto (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_ordem_servico INT NOT NULL,
  cd_produto INT NULL,
  ind_tipo_servico INT NULL,
  vlr_produto DECIMAL(18,4) NULL,
  vlr_unitario DECIMAL(18,4) NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  dt_prazo_entrega DATETIME NULL,
  dt_aprovacao DATETIME NULL,
  cd_orcamento INT NULL,
  ds_item_po VARCHAR(500) NULL,
  ds_po VARCHAR(500) NULL,
  ds_site VARCHAR(500) NULL,
  ds_servico VARCHAR(500) NULL,
  ds_servico_item VARCHAR(500) NULL,
  dt_ativacao DATETIME NULL,
  dt_vencimento_garantia DATETIME NULL,
  cd_tipo_servico INT NULL,
  cd_diagnostico INT NULL,
  cd_mapa INT NULL,
  cd_garantia INT NULL,
  ds_informacao_adicional VARCHAR(500) NULL,
  nr_numero_serie VARCHAR(100) NULL,
  cd_inventario INT NULL,
  fg_aprovado TINYINT(1) NULL,
  fg_pecas_manutencao TINYINT(1) NULL,
  KEY (cd_ordem_servico)
);

-- One row per phase element of the order (ds_fase: local_site, acesso, vistoria, laudo, projeto, status_entrega).
DROP TABLE IF EXISTS tb_ordem_servico_fase;
CREATE TABLE tb_ordem_servico_fase (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_ordem_servico INT NOT NULL,
  ds_fase VARCHAR(20) NOT NULL,
  cd_endereco INT NULL,
  nr_coordenada VARCHAR(100) NULL,
  nr_coordenada_y VARCHAR(100) NULL,
  cd_situacao INT NULL,
  dt_solicitacao DATETIME NULL,
  dt_periodo_acesso_de DATETIME NULL,
  dt_periodo_acesso_ate DATETIME NULL,
  dt_finalizacao DATETIME NULL,
  cd_vistoriador INT NULL,
  ds_po_vistoriador VARCHAR(500) NULL,
  ds_deslocamento VARCHAR(500) NULL,
  vlr_deslocamento DECIMAL(18,4) NULL,
  nr_fator_deslocamento DECIMAL(18,4) NULL,
  ds_outros VARCHAR(500) NULL,
  ds_caminho_arquivo VARCHAR(500) NULL,
  dt_programada_vistoria DATETIME NULL,
  ds_previsao_tempo VARCHAR(500) NULL,
  dt_efetiva DATETIME NULL,
  dt_entrega_vistoria DATETIME NULL,
  ind_satisfacao_fornecedor_vistoria INT NULL,
  nr_dias_execucao INT NULL,
  cd_calculista INT NULL,
  ds_art VARCHAR(500) NULL,
  ds_po_calculista VARCHAR(500) NULL,
  dt_programada_laudo DATETIME NULL,
  dt_entrega_laudo DATETIME NULL,
  ind_satisfacao_fornecedor_laudo INT NULL,
  cd_projetista INT NULL,
  ds_po_projetista VARCHAR(500) NULL,
  dt_entrega_projeto DATETIME NULL,
  dt_programada_projeto DATETIME NULL,
  ind_satisfacao_fornecedor_projeto INT NULL,
  dt_entrega_vistoriador DATETIME NULL,
  dt_previsao_vistoriador DATETIME NULL,
  dt_entrega_revisao DATETIME NULL,
  dt_aprovacao_vistoriador DATETIME NULL,
  fg_revisao TINYINT(1) NULL,
  KEY (cd_ordem_servico)
);

DROP TABLE IF EXISTS tb_ordem_servico_vistoriador;
CREATE TABLE tb_ordem_servico_vistoriador (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_ordem_servico INT NOT NULL,
  cd_vistoriador INT NULL
);

DROP TABLE IF EXISTS tb_ordem_servico_peca;
CREATE TABLE tb_ordem_servico_peca (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_ordem_servico INT NOT NULL,
  cd_produto INT NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  cd_inventario INT NULL,
  ds_caminho_anexo_tecnico_1 VARCHAR(500) NULL,
  ds_caminho_anexo_tecnico_2 VARCHAR(500) NULL,
  ds_caminho_anexo_tecnico_3 VARCHAR(500) NULL,
  fg_mapeamento_realizado TINYINT(1) NULL,
  cd_orcamento INT NULL,
  dt_inclusao_orcamento DATETIME NULL,
  cd_produto_peca_manutencao INT NULL,
  nr_numero_serie VARCHAR(100) NULL
);

-- ---------------------------------------------------------------------------------------------------------------
-- Requisitions, purchase orders (items, received quantities, cost apportionment), supplier quotes per product
-- ---------------------------------------------------------------------------------------------------------------
DROP TABLE IF EXISTS tb_requisicao_compra;
CREATE TABLE tb_requisicao_compra (
  cd_requisicao_compra INT AUTO_INCREMENT PRIMARY KEY,
  fg_status INT NULL,
  ds_observacao VARCHAR(1000) NULL,
  cd_centro_custo INT NULL,
  cd_usuario_autorizacao INT NULL,
  fg_aprovado INT NULL,
  fg_gera_pedido_compra TINYINT(1) NULL,
  ind_tipo_produto_destinacao INT NULL,
  ind_prioridade INT NULL,
  fg_aprovado_superiores TINYINT(1) NULL,
  fg_aprovado_financeiro TINYINT(1) NULL,
  fg_aprovado_gerente TINYINT(1) NULL,
  cd_usuario_gerente INT NULL,
  ind_tipo INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Items: raw materials (ind_tipo 1, cd_materia_prima) and products (ind_tipo 2, cd_produto).
DROP TABLE IF EXISTS tb_requisicao_compra_item;
CREATE TABLE tb_requisicao_compra_item (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_requisicao_compra INT NOT NULL,
  cd_materia_prima INT NULL,
  cd_produto INT NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  dt_solicitacao DATETIME NULL,
  ind_tipo INT NULL,
  cd_ordem_producao_item_estrutura INT NULL,
  vlr_preco_unitario_compra DECIMAL(18,4) NULL,
  vlr_desejado DECIMAL(18,4) NULL,
  ds_cliente VARCHAR(200) NULL,
  cd_ordem_producao INT NULL,
  cd_mrp_item INT NULL,
  ind_situacao INT NULL,
  KEY (cd_requisicao_compra)
);

DROP TABLE IF EXISTS tb_requisicao_compra_fornecedor;
CREATE TABLE tb_requisicao_compra_fornecedor (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_requisicao_compra INT NOT NULL,
  cd_fornecedor INT NULL,
  dt_previsao_entrega DATETIME NULL,
  cd_condicao_faturamento INT NULL,
  vlr_preco_total DECIMAL(18,4) NULL,
  ds_obs VARCHAR(1000) NULL,
  fg_selecionado TINYINT(1) NULL,
  fg_enviado_email TINYINT(1) NULL,
  vlr_icms DECIMAL(18,4) NULL,
  ds_frete VARCHAR(100) NULL
);

DROP TABLE IF EXISTS tb_requisicao_compra_item_fornecedor;
CREATE TABLE tb_requisicao_compra_item_fornecedor (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_requisicao_compra INT NOT NULL,
  cd_materia_prima INT NULL,
  cd_produto INT NULL,
  cd_fornecedor INT NULL,
  vlr_icms DECIMAL(18,4) NULL,
  nr_perc_icms DECIMAL(18,4) NULL,
  vlr_ipi DECIMAL(18,4) NULL,
  nr_perc_ipi DECIMAL(18,4) NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  vlr_preco_previsto DECIMAL(18,4) NULL,
  ind_tipo INT NULL,
  cd_operacao_fiscal INT NULL,
  ind_situacao INT NULL,
  vlr_total DECIMAL(18,4) NULL,
  vlr_preco_orcado DECIMAL(18,4) NULL,
  vlr_difal DECIMAL(18,4) NULL,
  vlr_icms_st DECIMAL(18,4) NULL,
  vlr_inss_patronal DECIMAL(18,4) NULL
);

-- Situation (ind_situacao): 0 open, 1 partly received, 2 received, 3 cancelled.
DROP TABLE IF EXISTS tb_pedido_compra;
CREATE TABLE tb_pedido_compra (
  cd_pedido_compra INT AUTO_INCREMENT PRIMARY KEY,
  cd_fornecedor INT NULL,
  cd_fornecedor_entrega INT NULL,
  dt_pedido_compra DATETIME NULL,
  vlr_total_dolar DECIMAL(18,4) NULL,
  cd_condicao_faturamento INT NULL,
  cd_usuario_responsavel INT NULL,
  ds_observacoes_comerciais VARCHAR(500) NULL,
  cd_operacao_fiscal INT NULL,
  dt_ultima_integracao DATETIME NULL,
  dt_previsao_entrega DATETIME NULL,
  ind_tipo_dolar INT NOT NULL DEFAULT 0,
  vlr_dolar DECIMAL(18,4) NULL,
  vlr_total DECIMAL(18,4) NULL,
  vlr_icms DECIMAL(18,4) NULL,
  vlr_aliquota_icms DECIMAL(18,4) NULL,
  vlr_ipi DECIMAL(18,4) NULL,
  cd_endereco_fornecedor INT NULL,
  cd_endereco_entrega INT NULL,
  cd_proposta_comercial INT NULL,
  cd_pessoa INT NULL,
  cd_telefone INT NULL,
  cd_pedido_venda INT NULL,
  ind_transporte INT NULL,
  cd_transportadora INT NULL,
  vlr_frete DECIMAL(18,4) NULL,
  vlr_icmsst DECIMAL(18,4) NULL,
  cd_conta_contabil INT NULL,
  nr_orcamento VARCHAR(100) NULL,
  vlr_desconto DECIMAL(18,4) NULL,
  ind_tipo INT NULL,
  ds_nome_obra VARCHAR(500) NULL,
  ds_end_obra VARCHAR(500) NULL,
  nr_pedido_compra VARCHAR(100) NULL,
  nr_codigo_remessa VARCHAR(100) NULL,
  nr_codigo_pedido_fornecedor VARCHAR(100) NULL,
  dt_envio_fornecedor DATETIME NULL,
  cd_cliente INT NULL,
  cd_inventario_destino INT NULL,
  nr_referencia VARCHAR(100) NULL,
  cd_inventario_origem INT NULL,
  cd_dia_semana_recebimento INT NULL,
  nr_quantidade_dias_recebimento INT NULL,
  ind_pedido_compra_primario INT NULL,
  ind_frete INT NULL,
  ds_observacoes_retorno VARCHAR(500) NULL,
  ds_observacoes_financeira VARCHAR(500) NULL,
  cd_pedido_venda_exportacao INT NULL,
  cd_pedido_compra_ordem_saida_entrada_edi INT NULL,
  cd_DI INT NULL,
  cd_centro_custo INT NULL,
  ds_placa VARCHAR(500) NULL,
  fg_aprovado INT NOT NULL DEFAULT 0,
  ind_ajustado SMALLINT NULL,
  fg_email SMALLINT NULL,
  fg_desconto TINYINT(1) NULL,
  fg_fechar_pedido TINYINT(1) NULL,
  fg_validado_diretoria TINYINT(1) NULL,
  fg_movimentacao_executada TINYINT(1) NULL,
  ind_situacao INT NOT NULL DEFAULT 0,
  ds_observacoes_recebimento VARCHAR(1000) NULL,
  ds_observacoes_financeiro VARCHAR(1000) NULL,
  cd_faturamento INT NULL,
  dt_recebimento DATETIME NULL,
  ds_nome_motorista VARCHAR(200) NULL,
  ds_rg_motorista VARCHAR(50) NULL,
  ds_pagamento VARCHAR(500) NULL,
  ds_justificativa VARCHAR(1000) NULL,
  cd_usuario_cancelamento INT NULL,
  dt_cancelamento DATETIME NULL,
  fg_rateio_confirmado TINYINT(1) NOT NULL DEFAULT 0,
  fg_conferido TINYINT(1) NOT NULL DEFAULT 0,
  dt_horario_chegada DATETIME NULL,
  dt_horario_saida DATETIME NULL,
  ds_veiculo VARCHAR(200) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Items of an order: products (cd_produto) and raw materials (cd_materia_prima); id_linha is the item's code
-- (cd_pedido_compra_produto / cd_pedido_compra_materia_prima).
DROP TABLE IF EXISTS tb_pedido_compra_produto;
CREATE TABLE tb_pedido_compra_produto (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_pedido_compra INT NOT NULL,
  cd_produto INT NULL,
  vlr_produto_dolar DECIMAL(18,4) NULL,
  nr_quantidade INT NULL,
  vlr_adicional DECIMAL(18,4) NULL,
  dt_previsao_entrega DATETIME NULL,
  nr_icms DECIMAL(18,4) NULL,
  nr_ipi DECIMAL(18,4) NULL,
  vlr_desconto DECIMAL(18,4) NULL,
  cd_operacao_fiscal INT NULL,
  dt_previsao_psd DATETIME NULL,
  ds_invoice VARCHAR(500) NULL,
  dt_faturamento_invoice DATETIME NULL,
  nr_perc_tolerancia DECIMAL(18,4) NULL,
  nr_quantidade_por_fora INT NULL,
  vlr_total_por_fora DECIMAL(18,4) NULL,
  cd_ordem_producao INT NULL,
  nr_posicao_ordem_producao VARCHAR(100) NULL,
  nr_lote VARCHAR(100) NULL,
  ds_enderecamento VARCHAR(500) NULL,
  cd_pedido_venda_edi INT NULL,
  cd_embalagem INT NULL,
  cd_produto_proposta INT NULL,
  fg_entrega_fornecedor TINYINT(1) NULL,
  nr_situacao TINYINT(1) NULL,
  fg_transformacao TINYINT(1) NULL,
  fg_retorno TINYINT(1) NULL,
  fg_envia_material TINYINT(1) NULL,
  nr_quantidade_recebida DECIMAL(18,4) NOT NULL DEFAULT 0,
  KEY (cd_pedido_compra)
);

DROP TABLE IF EXISTS tb_pedido_compra_materia_prima;
CREATE TABLE tb_pedido_compra_materia_prima LIKE tb_pedido_compra_produto;
ALTER TABLE tb_pedido_compra_materia_prima CHANGE cd_produto cd_materia_prima INT NULL,
  CHANGE vlr_produto_dolar vlr_materia_prima_dolar DECIMAL(18,4) NULL, ADD fg_laudo_analise TINYINT(1) NULL;

-- The confirmed apportionment of an order's received items among inventories.
DROP TABLE IF EXISTS tb_pedido_compra_rateio;
CREATE TABLE tb_pedido_compra_rateio (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_pedido_compra INT NOT NULL,
  ind_tipo_item INT NULL,
  cd_item INT NULL,
  cd_inventario INT NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Supplier quotes of a product on a date (clsProdutoOrcamento).
DROP TABLE IF EXISTS tb_produto_orcamento;
CREATE TABLE tb_produto_orcamento (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_produto INT NOT NULL,
  dt_orcamento DATETIME NULL,
  cd_fornecedor INT NULL,
  vlr_orcamento DECIMAL(18,4) NULL,
  ds_observacao VARCHAR(1000) NULL,
  cd_usuario_inclusao INT NULL
);


-- ---------------------------------------------------------------------------------------------------------------
-- Customer service tickets (SAC: the protocol is the ticket's code) and 0800 repair contacts
-- ---------------------------------------------------------------------------------------------------------------
DROP TABLE IF EXISTS tb_sac_solicitacao;
CREATE TABLE tb_sac_solicitacao (
  nr_sac_protocolo INT AUTO_INCREMENT PRIMARY KEY,
  cd_usuario_inclusao INT NULL,
  cd_usuario_alteracao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  dt_alteracao DATETIME NULL,
  dt_compra DATETIME NULL,
  ds_local_compra VARCHAR(200) NULL,
  nr_lote VARCHAR(50) NULL,
  cd_sac_motivo_contato INT NULL,
  cd_sac_motivo_anvisa INT NULL,
  dt_contato DATETIME NULL,
  ds_relato_cliente TEXT NULL,
  cd_cliente INT NULL,
  ds_email_cliente VARCHAR(200) NULL,
  nr_telefone VARCHAR(50) NULL,
  cd_produto INT NULL,
  nr_codigo_produto VARCHAR(50) NULL,
  cd_situacao INT NULL,
  cd_resultado_analise INT NULL,
  cd_representante INT NULL,
  cd_usuario INT NULL,
  ds_nome VARCHAR(200) NULL,
  ds_email_usuario VARCHAR(200) NULL,
  dt_hora_atendimento VARCHAR(50) NULL,
  ds_situacao_encontrada TEXT NULL,
  ds_orientacao_tecnica TEXT NULL,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0,
  ds_orientacao_interna TEXT NULL,
  ds_orientacao_cliente TEXT NULL,
  nr_sac_codigo INT NULL,
  dt_envio_email DATETIME NULL,
  ds_caminho_arquivo_recebido VARCHAR(500) NULL,
  ds_caminho_arquivo_enviado VARCHAR(500) NULL
);

DROP TABLE IF EXISTS tb_sac_solicitacao_produto;
CREATE TABLE tb_sac_solicitacao_produto (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  nr_sac_protocolo INT NOT NULL,
  cd_produto INT NULL,
  nr_codigo_produto VARCHAR(50) NULL,
  ds_produto VARCHAR(200) NULL,
  nr_lote VARCHAR(50) NULL,
  dt_fabricacao DATETIME NULL
);

-- What happened to a ticket: each change of it, and each message of the customer.
DROP TABLE IF EXISTS tb_sac_solicitacao_historico;
CREATE TABLE tb_sac_solicitacao_historico (
  cd_sac_solicitacao_historico INT AUTO_INCREMENT PRIMARY KEY,
  nr_sac_protocolo INT NOT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ds_mensagem TEXT NULL,
  cd_situacao INT NULL,
  ds_resultado_analise VARCHAR(500) NULL,
  ds_email_cliente VARCHAR(200) NULL,
  ds_caminho_arquivo VARCHAR(500) NULL,
  dt_envio_email DATETIME NULL
);

-- What an outside intake (site, e-mail robot) did with a company's tickets.
DROP TABLE IF EXISTS tb_sac_log;
CREATE TABLE tb_sac_log (
  cd_sac_log INT AUTO_INCREMENT PRIMARY KEY,
  nm_empresa VARCHAR(200) NULL,
  cd_empresa INT NULL,
  dt_retorno DATETIME NULL,
  dt_retorno_erp DATETIME NULL,
  ind_status INT NULL,
  nr_protocolo_site INT NULL,
  nr_protocolo_erp INT NULL,
  cd_sac_motivo_contato INT NULL,
  ds_mensagem TEXT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_0800;
CREATE TABLE tb_0800 (
  cd_codigo INT AUTO_INCREMENT PRIMARY KEY,
  cd_cliente INT NULL,
  dt_compra DATETIME NULL,
  ds_local_compra VARCHAR(200) NULL,
  cd_produto INT NULL,
  dt_contato DATETIME NULL,
  ds_observacao TEXT NULL,
  cd_dominio_situacao_conserto INT NULL,
  nr_valor_pago DECIMAL(18,4) NULL,
  ds_referente_a VARCHAR(200) NULL,
  dt_pagamento DATETIME NULL,
  nr_codigo_postagem VARCHAR(50) NULL,
  cd_codigo_os INT NULL,
  ds_nome VARCHAR(200) NULL,
  ds_situacao_OS VARCHAR(100) NULL,
  dt_entrada DATETIME NULL,
  dt_saida DATETIME NULL,
  cd_usuario_inclusao INT NULL,
  cd_usuario_alteracao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- ---------------------------------------------------------------------------------------------------------------
-- Clock-collector layouts, the employees the clock files name, and their days of punches
-- ---------------------------------------------------------------------------------------------------------------
DROP TABLE IF EXISTS tb_tipo_coletor;
CREATE TABLE tb_tipo_coletor (
  cd_tipo_coletor INT AUTO_INCREMENT PRIMARY KEY,
  ds_tipo_coletor VARCHAR(100) NULL,
  ds_matricula_inicio VARCHAR(10) NULL,
  ds_matricula_tamanho VARCHAR(10) NULL,
  ds_dia_inicio VARCHAR(10) NULL,
  ds_dia_tamanho VARCHAR(10) NULL,
  ds_mes_inicio VARCHAR(10) NULL,
  ds_mes_tamanho VARCHAR(10) NULL,
  ds_ano_inicio VARCHAR(10) NULL,
  ds_ano_tamanho VARCHAR(10) NULL,
  ds_hora_inicio VARCHAR(10) NULL,
  ds_hora_tamanho VARCHAR(10) NULL,
  ds_minuto_inicio VARCHAR(10) NULL,
  ds_minuto_tamanho VARCHAR(10) NULL,
  ds_funcao_inicio VARCHAR(10) NULL,
  ds_funcao_tamanho VARCHAR(10) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- The employees of the clock files, by registration number (a new number adds one, named after it).
DROP TABLE IF EXISTS tb_funcionario;
CREATE TABLE tb_funcionario (
  cd_funcionario INT AUTO_INCREMENT PRIMARY KEY,
  ds_matricula VARCHAR(50) NOT NULL,
  ds_nome VARCHAR(200) NULL,
  UNIQUE KEY (ds_matricula)
);

DROP TABLE IF EXISTS tb_ponto_upload;
CREATE TABLE tb_ponto_upload (
  cd_ponto_upload INT AUTO_INCREMENT PRIMARY KEY,
  ds_arquivo VARCHAR(500) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- One employee's day: the punches as loaded (in order, up to four), as treated, the allowance, the overtime
-- counted, whether its pending state was released, whether it was treated and whether its month was closed.
DROP TABLE IF EXISTS tb_ponto_dia;
CREATE TABLE tb_ponto_dia (
  cd_ponto_dia INT AUTO_INCREMENT PRIMARY KEY,
  cd_funcionario INT NOT NULL,
  dt_ponto DATE NOT NULL,
  cd_ponto_upload INT NULL,
  ds_hora_carregada_1 VARCHAR(5) NULL,
  ds_hora_carregada_2 VARCHAR(5) NULL,
  ds_hora_carregada_3 VARCHAR(5) NULL,
  ds_hora_carregada_4 VARCHAR(5) NULL,
  ds_hora_1 VARCHAR(5) NULL,
  ds_hora_2 VARCHAR(5) NULL,
  ds_hora_3 VARCHAR(5) NULL,
  ds_hora_4 VARCHAR(5) NULL,
  ds_tipo_abono VARCHAR(100) NULL,
  nr_horas_extras INT NULL,
  fg_liberado TINYINT(1) NOT NULL DEFAULT 0,
  fg_ponto_tratado TINYINT(1) NOT NULL DEFAULT 0,
  fg_finalizado TINYINT(1) NOT NULL DEFAULT 0,
  UNIQUE KEY (cd_funcionario, dt_ponto)
);

DROP TABLE IF EXISTS tb_ponto_tratamento;
CREATE TABLE tb_ponto_tratamento (
  cd_ponto_tratamento INT AUTO_INCREMENT PRIMARY KEY,
  cd_ponto_dia INT NOT NULL,
  ds_ponto_tratado VARCHAR(500) NULL,
  ds_hora_anterior VARCHAR(30) NULL,
  ds_hora_atual VARCHAR(30) NULL,
  ds_tipo_abono VARCHAR(100) NULL,
  cd_usuario INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- ---------------------------------------------------------------------------------------------------------------
-- The product domains the go-live product template reads (clsDominioBase UnidadeMedida, TipoProduto).
-- tb_unidade_medida is in tabelas.ecommerce.sql.
-- ---------------------------------------------------------------------------------------------------------------
CREATE TABLE IF NOT EXISTS tb_tipo_produto (
  cd_tipo_produto INT AUTO_INCREMENT PRIMARY KEY,
  ds_tipo_produto VARCHAR(100) NOT NULL
);

-- ---------------------------------------------------------------------------------------------------------------
-- The standard notes a quote points to (clsOrcamentoObservacao; a deleted one is flagged) and the versions
-- of a quote (pr_orcamento_altera keeps the quote as it stood before a change that asks for a version): the same
-- columns as the quote and its lists, with the version number in cd_versao_historico. Made here, after every
-- tabelas file has added its columns.
-- ---------------------------------------------------------------------------------------------------------------
DROP TABLE IF EXISTS tb_orcamento_observacao;
CREATE TABLE tb_orcamento_observacao (
  cd_orcamento_observacao INT AUTO_INCREMENT PRIMARY KEY,
  ds_observacao TEXT NULL,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  cd_usuario_alteracao INT NULL,
  dt_data_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_orcamento_historico;
CREATE TABLE tb_orcamento_historico SELECT * FROM tb_orcamento WHERE FALSE;
ALTER TABLE tb_orcamento_historico ADD cd_versao_historico INT NOT NULL, ADD dt_versao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ADD cd_usuario_versao INT NULL, ADD KEY (cd_orcamento, cd_versao_historico);
DROP TABLE IF EXISTS tb_orcamento_produto_historico;
CREATE TABLE tb_orcamento_produto_historico SELECT * FROM tb_orcamento_produto WHERE FALSE;
ALTER TABLE tb_orcamento_produto_historico ADD cd_versao_historico INT NOT NULL, ADD KEY (cd_orcamento, cd_versao_historico);
DROP TABLE IF EXISTS tb_orcamento_evento_historico;
CREATE TABLE tb_orcamento_evento_historico SELECT * FROM tb_orcamento_evento WHERE FALSE;
ALTER TABLE tb_orcamento_evento_historico ADD cd_versao_historico INT NOT NULL, ADD KEY (cd_orcamento, cd_versao_historico);
DROP TABLE IF EXISTS tb_orcamento_condicao_faturamento_historico;
CREATE TABLE tb_orcamento_condicao_faturamento_historico SELECT * FROM tb_orcamento_condicao_faturamento WHERE FALSE;
ALTER TABLE tb_orcamento_condicao_faturamento_historico ADD cd_versao_historico INT NOT NULL, ADD KEY (cd_orcamento, cd_versao_historico);

-- ---------------------------------------------------------------------------------------------------------------
-- The strategic backlog of a supplier's products (clsPedidoCompra: stock here, imported, FOB and in transit,
-- the average monthly sales over a window, the months of reserve) and the blind check of a receipt (what was counted
-- of each item, with its batch and dates).
-- ---------------------------------------------------------------------------------------------------------------
DROP TABLE IF EXISTS tb_backlog_estrategico;
CREATE TABLE tb_backlog_estrategico (
  cd_backlog_estrategico INT AUTO_INCREMENT PRIMARY KEY,
  cd_fornecedor INT NULL,
  cd_produto INT NOT NULL,
  nr_quantidade_local DECIMAL(18,4) NULL,
  nr_quantidade_import DECIMAL(18,4) NULL,
  nr_quantidade_fob DECIMAL(18,4) NULL,
  nr_quantidade_transito DECIMAL(18,4) NULL,
  nr_quantidade_media_venda_mensal DECIMAL(18,4) NULL,
  nr_quantidade_pedido DECIMAL(18,4) NULL,
  nr_meses_reserva DECIMAL(18,4) NULL,
  nr_meses_reserva_simulacao DECIMAL(18,4) NULL,
  dt_ultima_analise DATETIME NULL,
  dt_follow_up DATETIME NULL,
  ds_observacoes VARCHAR(1000) NULL,
  dt_inicio_media DATETIME NULL,
  dt_final_media DATETIME NULL,
  dt_inicio_fora_janela DATETIME NULL,
  dt_final_fora_janela DATETIME NULL,
  nr_pedido VARCHAR(100) NULL,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL,
  UNIQUE KEY (cd_fornecedor, cd_produto)
);

DROP TABLE IF EXISTS tb_pedido_compra_conferencia;
CREATE TABLE tb_pedido_compra_conferencia (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_pedido_compra INT NOT NULL,
  cd_pedido_compra_materia_prima INT NULL,
  cd_pedido_compra_produto INT NULL,
  nr_quantidade_realizada DECIMAL(18,4) NULL,
  nr_lote VARCHAR(100) NULL,
  dt_fabricacao DATETIME NULL,
  dt_validade DATETIME NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (cd_pedido_compra)
);

-- The e-mails the SAC intake could not tie to a ticket.
DROP TABLE IF EXISTS tb_sac_email_nao_identificado;
CREATE TABLE tb_sac_email_nao_identificado (
  cd_sac_email_nao_identificado INT AUTO_INCREMENT PRIMARY KEY,
  ds_de VARCHAR(500) NULL,
  ds_para VARCHAR(500) NULL,
  ds_assunto VARCHAR(1000) NULL,
  ds_mensagem LONGTEXT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
