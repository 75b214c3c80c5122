-- Segmento.Bebida, Cosmetico, Distribuicao, Fragrancia, TratamentoTermico and the Empresas classes:
-- the columns they add to the base tables, and the tables of their own (Solvatec's price table,
-- Talbevex's development costing). Columns are named as the XML attributes the classes write (pr_xml_linha_grava
-- copies an element's attributes into the columns of the same name); child tables carry an id_linha key.

-- Segmento.Distribuicao.clsProduto: term price and markup, product group and brand, ST percentage.
ALTER TABLE tb_produto
  ADD COLUMN IF NOT EXISTS vlr_preco_venda_prazo DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_perc_markup_prazo DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS cd_produto_grupo INT NULL,
  ADD COLUMN IF NOT EXISTS cd_produto_marca INT NULL,
  ADD COLUMN IF NOT EXISTS nr_situacao_tributaria_substituicao DECIMAL(18,4) NULL;

-- Segmento.TratamentoTermico.clsProduto: the customer's part and how the furnaces treat it (widths, speeds, zone
-- temperatures, production per furnace and the hour values), its observations and return operation.
ALTER TABLE tb_produto
  ADD COLUMN IF NOT EXISTS ds_arq_fispq VARCHAR(300) NULL,
  ADD COLUMN IF NOT EXISTS cd_cliente INT NULL,
  ADD COLUMN IF NOT EXISTS nr_peso_unitario DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_peca_por_kilo DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_kilo_por_metro DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS cd_tipo_material INT NULL,
  ADD COLUMN IF NOT EXISTS nr_largura_forno1 DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_largura_forno2 DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_largura_forno4 DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_comprimento DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS cd_atmosfera INT NULL,
  ADD COLUMN IF NOT EXISTS nr_pecas_metro_forno1 INT NULL,
  ADD COLUMN IF NOT EXISTS nr_pecas_metro_forno2 INT NULL,
  ADD COLUMN IF NOT EXISTS nr_pecas_metro_forno4 INT NULL,
  ADD COLUMN IF NOT EXISTS cd_tipo_aplicacao INT NULL,
  ADD COLUMN IF NOT EXISTS nr_tempo_local1_qtde INT NULL,
  ADD COLUMN IF NOT EXISTS nr_tempo_local1_segundos DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_tempo_local2_qtde INT NULL,
  ADD COLUMN IF NOT EXISTS nr_tempo_local2_segundos DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_tempo_local3_qtde INT NULL,
  ADD COLUMN IF NOT EXISTS nr_tempo_local3_segundos DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS cd_seringa INT NULL,
  ADD COLUMN IF NOT EXISTS cd_agulha INT NULL,
  ADD COLUMN IF NOT EXISTS nr_coeficiente DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_velocidade_forno1 INT NULL,
  ADD COLUMN IF NOT EXISTS nr_velocidade_forno2 INT NULL,
  ADD COLUMN IF NOT EXISTS nr_velocidade_forno4 INT NULL,
  ADD COLUMN IF NOT EXISTS nr_temperatura_forno1_zona1 INT NULL,
  ADD COLUMN IF NOT EXISTS nr_temperatura_forno1_zona2 INT NULL,
  ADD COLUMN IF NOT EXISTS nr_temperatura_forno1_zona3 INT NULL,
  ADD COLUMN IF NOT EXISTS nr_temperatura_forno2_zona1 INT NULL,
  ADD COLUMN IF NOT EXISTS nr_temperatura_forno2_zona2 INT NULL,
  ADD COLUMN IF NOT EXISTS nr_temperatura_forno2_zona3 INT NULL,
  ADD COLUMN IF NOT EXISTS nr_temperatura_forno4_zona1 INT NULL,
  ADD COLUMN IF NOT EXISTS nr_temperatura_forno4_zona2 INT NULL,
  ADD COLUMN IF NOT EXISTS nr_temperatura_forno4_zona3 INT NULL,
  ADD COLUMN IF NOT EXISTS cd_metal_adicao INT NULL,
  ADD COLUMN IF NOT EXISTS nr_quantidade_pasta DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_producao_peca_forno1 INT NULL,
  ADD COLUMN IF NOT EXISTS nr_producao_peso_forno1 INT NULL,
  ADD COLUMN IF NOT EXISTS nr_producao_peca_forno2 INT NULL,
  ADD COLUMN IF NOT EXISTS nr_producao_peso_forno2 INT NULL,
  ADD COLUMN IF NOT EXISTS nr_producao_peca_forno4 INT NULL,
  ADD COLUMN IF NOT EXISTS nr_producao_peso_forno4 INT NULL,
  ADD COLUMN IF NOT EXISTS nr_preco_peca DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_preco_peso DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS vlr_hora_peca_forno1 DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS vlr_hora_peso_forno1 DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS vlr_hora_peca_forno2 DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS vlr_hora_peso_forno2 DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS vlr_hora_peca_forno4 DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS vlr_hora_peso_forno4 DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS cd_observacao_os INT NULL,
  ADD COLUMN IF NOT EXISTS cd_observacao_terceiro INT NULL,
  ADD COLUMN IF NOT EXISTS cd_processo INT NULL,
  ADD COLUMN IF NOT EXISTS ds_especificacoes_certificado TEXT NULL,
  ADD COLUMN IF NOT EXISTS cd_operacao_fiscal_devolucao INT NULL,
  ADD COLUMN IF NOT EXISTS ds_observacao_os TEXT NULL,
  ADD COLUMN IF NOT EXISTS ds_observacao_terceiro TEXT NULL,
  ADD COLUMN IF NOT EXISTS ind_cobranca TINYINT(1) NOT NULL DEFAULT 0;

-- Empresas.Garmefen.clsProduto: category and type, specific weight, stock cover, loss, testers, promotion, box.
ALTER TABLE tb_produto
  ADD COLUMN IF NOT EXISTS nr_peso_especifico DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_indice_cobertura_estoque DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS cd_tipo_produto INT NULL,
  ADD COLUMN IF NOT EXISTS cd_categoria_produto INT NULL,
  ADD COLUMN IF NOT EXISTS nr_quantidade DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_indice_perda DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_qtde_tester INT NULL,
  ADD COLUMN IF NOT EXISTS nr_perc_promocao DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_vlr_tester DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_peso_unitario_bruto DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_quantidade_caixa INT NULL,
  ADD COLUMN IF NOT EXISTS nr_qtde_embalagem DECIMAL(18,4) NULL;

-- Segmento.TratamentoTermico.clsMateriaPrima (the Segmento.Tinta raw material): line, category, function and family
-- domains, colour pattern, observation, concentration.
ALTER TABLE tb_materia_prima
  ADD COLUMN IF NOT EXISTS cd_dominio_linha INT NULL,
  ADD COLUMN IF NOT EXISTS cd_dominio_categoria INT NULL,
  ADD COLUMN IF NOT EXISTS ds_padrao_cor VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS cd_dominio_funcao INT NULL,
  ADD COLUMN IF NOT EXISTS cd_dominio_familia INT NULL,
  ADD COLUMN IF NOT EXISTS ds_observacao VARCHAR(1000) NULL,
  ADD COLUMN IF NOT EXISTS nr_concentracao DECIMAL(18,4) NULL;

-- Segmento.Distribuicao.clsEstoqueQualidade: the dimensional, hardness and conductivity checks of an analysis and
-- the analysis values kept on the movement.
ALTER TABLE tb_estoque_movimentacao_qualidade
  ADD COLUMN IF NOT EXISTS ind_dimensional_qualidade INT NULL,
  ADD COLUMN IF NOT EXISTS ind_dureza_qualidade INT NULL,
  ADD COLUMN IF NOT EXISTS ind_condutividade_qualidade INT NULL;

ALTER TABLE tb_estoque_movimentacao
  ADD COLUMN IF NOT EXISTS nr_analise_dureza_maxima INT NULL,
  ADD COLUMN IF NOT EXISTS nr_analise_dureza_minima INT NULL,
  ADD COLUMN IF NOT EXISTS nr_analise_dureza_resultado INT NULL,
  ADD COLUMN IF NOT EXISTS nr_analise_condutividade_minima INT NULL,
  ADD COLUMN IF NOT EXISTS nr_analise_condutividade_maxima INT NULL,
  ADD COLUMN IF NOT EXISTS nr_analise_condutividade_resultado INT NULL,
  ADD COLUMN IF NOT EXISTS ds_analise_dimensional_resultado VARCHAR(200) NULL;

-- Empresas.Solvatec.clsSolicitacaoProjeto: sample, support and attachment, the flexography data (anilox lines, BCM,
-- speed, viscosities, cup), resistances and the form code.
ALTER TABLE tb_projeto_solicitacao
  ADD COLUMN IF NOT EXISTS ind_amostra INT NULL,
  ADD COLUMN IF NOT EXISTS ind_suporte INT NULL,
  ADD COLUMN IF NOT EXISTS ind_anexo TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS ds_flexografia VARCHAR(200) NULL,
  ADD COLUMN IF NOT EXISTS ds_anilox_linhas VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_BCM VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_velocidade_trabalho VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ind_tipo_aplicacao INT NULL,
  ADD COLUMN IF NOT EXISTS ds_viscosidade_fornecimento VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_viscosidade_trabalho VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_copo VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_resistencias VARCHAR(500) NULL,
  ADD COLUMN IF NOT EXISTS nr_codigo_formulario INT NULL;

-- Empresas.Solvatec.clsSolicitacaoProjetoBriefing: the competitor's code and price, and the product code the
-- briefing became (AtualizaBriefing).
ALTER TABLE tb_projeto_solicitacao_briefing
  ADD COLUMN IF NOT EXISTS ds_codigo_concorrente VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS vlr_preco_concorrente DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_codigo_produto VARCHAR(50) NULL;

-- Empresas.Solvatec.clsAmostraMateriaPrima: the sample's family.
ALTER TABLE tb_amostra_materia_prima
  ADD COLUMN IF NOT EXISTS cd_dominio_familia INT NULL;

-- Empresas.Solvatec.clsTabelaPreco: each customer's price of a product with how it is made up (loss, packaging,
-- factor, charges, dollar, ICMS, PIS/COFINS) and the current and previous prices.
DROP TABLE IF EXISTS tb_empresa_solvatec_tabela_preco;
CREATE TABLE tb_empresa_solvatec_tabela_preco (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_cliente INT NULL,
  cd_produto INT NOT NULL,
  ds_produto VARCHAR(200) NULL,
  vlr_perda DECIMAL(18,4) NULL,
  vlr_embalagem DECIMAL(18,4) NULL,
  vlr_fator DECIMAL(18,4) NULL,
  vlr_encargos DECIMAL(18,4) NULL,
  vlr_dolar DECIMAL(18,4) NULL,
  vlr_icms DECIMAL(18,4) NULL,
  vlr_pc DECIMAL(18,4) NULL,
  vlr_preco_atual DECIMAL(18,4) NULL,
  vlr_preco_anterior DECIMAL(18,4) NULL,
  ds_observacao VARCHAR(500) NULL,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (cd_cliente, cd_produto)
);

-- Empresas.Talbevex.clsDesenvolvimentoProjeto: the development's costing (one row a development, beside
-- tb_projeto_desenvolvimento, whose product columns the development view already names).
DROP TABLE IF EXISTS tb_empresa_talbevex_projeto_desenvolvimento;
CREATE TABLE tb_empresa_talbevex_projeto_desenvolvimento (
  cd_projeto_desenvolvimento INT PRIMARY KEY,
  nr_codigo_produto_cliente VARCHAR(50) NULL,
  vlr_final_unitario DECIMAL(18,4) NULL,
  vlr_custo_desenvolvimento DECIMAL(18,4) NULL,
  vlr_custo_molde DECIMAL(18,4) NULL,
  vlr_custo_formagem_material DECIMAL(18,4) NULL,
  vlr_custo_formagem_mo DECIMAL(18,4) NULL,
  vlr_custo_finalizacao DECIMAL(18,4) NULL,
  vlr_custo_tapecaria DECIMAL(18,4) NULL,
  vlr_custo_acabamento_mo DECIMAL(18,4) NULL,
  vlr_custo_total DECIMAL(18,4) NULL,
  vlr_overhead DECIMAL(18,4) NULL,
  vlr_margem DECIMAL(18,4) NULL,
  vlr_impostos DECIMAL(18,4) NULL,
  vlr_adicional_comercial DECIMAL(18,4) NULL,
  nr_desenvolvimento_qtde_prevista INT NULL,
  nr_desenvolvimento_qtde_horas DECIMAL(18,4) NULL,
  nr_desenvolvimento_qtde_viagens INT NULL,
  vlr_desenvolvimento_viagem DECIMAL(18,4) NULL,
  vlr_desenvolvimento_custo DECIMAL(18,4) NULL,
  nr_modelagem_qtde_mo DECIMAL(18,4) NULL,
  cd_formagem_maquina_eva INT NULL,
  nr_formagem_qtde_pecas_forma INT NULL,
  nr_formagem_qtde_hora_eva INT NULL,
  nr_formagem_qtde_hora_producao DECIMAL(18,4) NULL,
  nr_embalagem_quantidade_itens INT NULL,
  nr_embalagem_quantidade_embalagem INT NULL,
  vlr_custo_frete DECIMAL(18,4) NULL,
  vlr_embalagem_finalizacao_unitario DECIMAL(18,4) NULL,
  ds_observacoes TEXT NULL,
  ds_produto VARCHAR(200) NULL,
  cd_ncm INT NULL,
  cd_icms_origem_mercadoria INT NULL,
  cd_unidade_medida INT NULL,
  nr_codigo_produto VARCHAR(50) NULL,
  produto_existente INT NULL,
  cd_cliente INT NULL,
  fg_molde_amortizado TINYINT(1) NOT NULL DEFAULT 0,
  ds_observacao_embalagem VARCHAR(500) NULL,
  cd_tapecaria_maquina INT NULL,
  nr_tapecaria_qtde_hora DECIMAL(18,4) NULL,
  nr_tapecaria_custo_costura DECIMAL(18,4) NULL,
  ind_status INT NULL,
  fg_atender_especificacao TINYINT(1) NOT NULL DEFAULT 0,
  fg_disponibilidade_maquina TINYINT(1) NOT NULL DEFAULT 0,
  fg_equipamentos_adequados TINYINT(1) NOT NULL DEFAULT 0,
  fg_requisitos_estatutarios TINYINT(1) NOT NULL DEFAULT 0,
  fg_requisitos_necessarios TINYINT(1) NOT NULL DEFAULT 0
);

-- Its lists, one row an element: ds_lista is the element's name (materiais_modelagem, materiais_formagem,
-- materiais_tapecaria, materiais_finalizacao, materiais_embalagem, operacoes_tapecaria, operacoes_formagem,
-- dado_qualidade_item).
DROP TABLE IF EXISTS tb_empresa_talbevex_projeto_desenvolvimento_item;
CREATE TABLE tb_empresa_talbevex_projeto_desenvolvimento_item (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_projeto_desenvolvimento INT NOT NULL,
  ds_lista VARCHAR(30) NOT NULL,
  cd_materia_prima INT NULL,
  cd_segmento_usinagem_maquina INT NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  vlr_total DECIMAL(18,4) NULL,
  nr_comprimento DECIMAL(18,4) NULL,
  nr_largura DECIMAL(18,4) NULL,
  nr_espessura DECIMAL(18,4) NULL,
  fg_cola TINYINT(1) NOT NULL DEFAULT 0,
  vlr_cola DECIMAL(18,4) NULL,
  nr_peso DECIMAL(18,4) NULL,
  fg_plano TINYINT(1) NOT NULL DEFAULT 0,
  ds_caracteristicas_criticas VARCHAR(500) NULL,
  cd_qualidade INT NULL,
  nr_ordem INT NULL,
  ds_caracteristica VARCHAR(200) NULL,
  ds_metodo VARCHAR(200) NULL,
  ds_especificacao VARCHAR(200) NULL,
  ds_caracteristica_utilizada VARCHAR(200) NULL,
  ds_especificacao_utilizada VARCHAR(200) NULL,
  ds_resultado VARCHAR(200) NULL,
  KEY (cd_projeto_desenvolvimento, ds_lista)
);
