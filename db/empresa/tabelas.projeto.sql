-- Project requests, project development and formulas, formulation and costing. Columns are
-- named as the XML attributes the classes write (pr_xml_linha_grava copies an element's attributes into the
-- columns of the same name); child rows kept whole from the XML carry an id_linha key.

-- Project requests: base, segment and company variants share these tables; the approval is kept on the
-- request row.
DROP TABLE IF EXISTS tb_projeto_solicitacao;
CREATE TABLE tb_projeto_solicitacao (
  cd_projeto_solicitacao INT AUTO_INCREMENT PRIMARY KEY,
  cd_executivo_conta INT NULL,
  cd_publico_alvo INT NULL,
  cd_cliente INT NULL,
  cd_cliente_terceirista INT NULL,
  cd_endereco INT NULL,
  cd_local_envio INT NULL,
  cd_pessoa INT NULL,
  cd_cargo INT NULL,
  cd_telefone INT NULL,
  cd_condicao_faturamento INT NULL,
  dt_entrada DATETIME NULL,
  dt_retorno_laboratorio DATETIME NULL,
  dt_submissao DATETIME NULL,
  ind_tipo_solicitacao INT NULL,
  ind_tipo_modelo_projeto_solicitacao INT NULL,
  fg_prioridade_normal TINYINT(1) NOT NULL DEFAULT 0,
  dt_prioridade_urgencia DATETIME NULL,
  ds_justificativa_urgencia VARCHAR(500) NULL,
  fg_fatura_cliente TINYINT(1) NOT NULL DEFAULT 0,
  ind_dolar INT NULL,
  vlr_dolar DECIMAL(18,4) NULL,
  fg_preco_icms TINYINT(1) NOT NULL DEFAULT 0,
  ind_forma_entrega INT NULL,
  fg_efetua_dosagem TINYINT(1) NOT NULL DEFAULT 0,
  ds_observacao TEXT NULL,
  fg_finalizado TINYINT(1) NOT NULL DEFAULT 0,
  fg_envia_aprovacao TINYINT(1) NOT NULL DEFAULT 0,
  ind_aprovacao_decisao INT NULL,
  ind_aprovacao_tipo INT NULL,
  ds_aprovacao_motivo VARCHAR(500) NULL,
  ds_prazo_entrega VARCHAR(200) NULL,
  ds_descricao_produto VARCHAR(200) NULL,
  ds_codigo_cliente VARCHAR(50) NULL,
  ind_transporte INT NULL,
  ind_caracteristica INT NULL,
  ind_tipo_produto INT NULL,
  ds_estimativa_periodo VARCHAR(100) NULL,
  nr_estimativa_mensal INT NULL,
  ds_medida_peca VARCHAR(100) NULL,
  nr_peso_peca DECIMAL(18,4) NULL,
  fg_embalagem_pallet TINYINT(1) NOT NULL DEFAULT 0,
  fg_embalagem_papelao TINYINT(1) NOT NULL DEFAULT 0,
  fg_embalagem_plastico TINYINT(1) NOT NULL DEFAULT 0,
  nr_quantidade_pallet INT NULL,
  nr_quantidade_papelao INT NULL,
  nr_quantidade_plastico INT NULL,
  fg_desenvolvimento_ferramental TINYINT(1) NOT NULL DEFAULT 0,
  fg_propriedade TINYINT(1) NOT NULL DEFAULT 0,
  ds_nome_farramenta VARCHAR(100) NULL,
  nr_quantidade_cavidades INT NULL,
  vlr_preco_ferramenta DECIMAL(18,4) NULL,
  fg_venda_molde TINYINT(1) NOT NULL DEFAULT 0,
  fg_amortizacao_molde TINYINT(1) NOT NULL DEFAULT 0,
  ds_desenhho_codigo VARCHAR(50) NULL,
  ds_norma_codigo VARCHAR(50) NULL,
  ds_plano_embalagem_codigo VARCHAR(50) NULL,
  ds_desenho_revisao VARCHAR(50) NULL,
  ds_norma_revisao VARCHAR(50) NULL,
  ds_plano_embalagem_revisao VARCHAR(50) NULL,
  dt_desenho DATETIME NULL,
  dt_norma DATETIME NULL,
  dt_plano_embalagem DATETIME NULL,
  vlr_hora_molde DECIMAL(18,4) NULL,
  ind_status INT NULL,
  ds_forma_entrega VARCHAR(200) NULL,
  cd_fornecedor INT NULL,
  cd_endereco_fornecedor INT NULL,
  cd_pessoa_fornecedor INT NULL,
  cd_condicao_faturamento_fornecedor INT NULL,
  cd_telefone_fornecedor INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_projeto_solicitacao_concorrente;
CREATE TABLE tb_projeto_solicitacao_concorrente (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_projeto_solicitacao INT NOT NULL,
  cd_concorrente INT NULL,
  KEY (cd_projeto_solicitacao)
);

DROP TABLE IF EXISTS tb_projeto_solicitacao_briefing;
CREATE TABLE tb_projeto_solicitacao_briefing (
  cd_projeto_solicitacao_briefing INT AUTO_INCREMENT PRIMARY KEY,
  cd_projeto_solicitacao INT NOT NULL,
  cd_descricao_olfativa INT NULL,
  cd_categoria_produto INT NULL,
  cd_benchmark INT NULL,
  nr_qtde_dosagem DECIMAL(18,6) NULL,
  nr_sugestoes INT NULL,
  vlr_preco_final DECIMAL(18,4) NULL,
  ds_notas TEXT NULL,
  nr_qtde_oleo DECIMAL(18,4) NULL,
  ind_base_aplicacao INT NULL,
  ds_nome_projeto VARCHAR(200) NULL,
  vlr_potencial DECIMAL(18,4) NULL,
  vlr_markup_categoria DECIMAL(18,4) NULL,
  nr_qtde_potencial INT NULL,
  ds_base_cliente VARCHAR(200) NULL,
  vlr_laboratorio DECIMAL(18,4) NULL,
  fg_imprime_dosagem_carta INT NULL,
  ds_substrato VARCHAR(200) NULL,
  fg_amostra_cliente TINYINT(1) NOT NULL DEFAULT 0,
  ds_secagem VARCHAR(200) NULL,
  ds_caminho_arquivo VARCHAR(300) NULL,
  ds_padrao_cor VARCHAR(100) NULL,
  cd_dominio_fator_brilho INT NULL,
  ds_modo_aplicacao VARCHAR(200) NULL,
  nr_codigo_cliente VARCHAR(50) NULL,
  fg_preco_restrito TINYINT(1) NOT NULL DEFAULT 0,
  nr_quantidade DECIMAL(18,4) NULL,
  ds_codigo_barra VARCHAR(50) NULL,
  cd_tipo_produto INT NULL,
  fg_piramide_olfativa TINYINT(1) NOT NULL DEFAULT 0,
  fg_laudo TINYINT(1) NOT NULL DEFAULT 0,
  ds_direcao_olfativa VARCHAR(200) NULL,
  KEY (cd_projeto_solicitacao)
);

DROP TABLE IF EXISTS tb_projeto_solicitacao_briefing_tipo_produto;
CREATE TABLE tb_projeto_solicitacao_briefing_tipo_produto (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_projeto_solicitacao_briefing INT NOT NULL,
  cd_tipo_produto INT NULL,
  KEY (cd_projeto_solicitacao_briefing)
);

-- Technical specification values of the briefings (Segmento Tinta), written with the request.
DROP TABLE IF EXISTS tb_projeto_solicitacao_briefing_espec_tecnica;
CREATE TABLE tb_projeto_solicitacao_briefing_espec_tecnica (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_projeto_solicitacao INT NOT NULL,
  cd_projeto_solicitacao_briefing INT NULL,
  cd_especificacao_tecnica INT NULL,
  ds_valor_padrao VARCHAR(200) NULL,
  KEY (cd_projeto_solicitacao)
);

-- Raw materials, mould materials and operations of a request (Empresas.Talbevex).
DROP TABLE IF EXISTS tb_projeto_solicitacao_materia_prima;
CREATE TABLE tb_projeto_solicitacao_materia_prima (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_projeto_solicitacao INT NOT NULL,
  cd_materia_prima INT NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  ds_observacoes VARCHAR(500) NULL,
  ds_tipo_material VARCHAR(100) NULL,
  KEY (cd_projeto_solicitacao)
);

DROP TABLE IF EXISTS tb_projeto_solicitacao_materia_prima_molde;
CREATE TABLE tb_projeto_solicitacao_materia_prima_molde LIKE tb_projeto_solicitacao_materia_prima;

DROP TABLE IF EXISTS tb_projeto_solicitacao_procedimento;
CREATE TABLE tb_projeto_solicitacao_procedimento (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_projeto_solicitacao INT NOT NULL,
  cd_segmento_usinagem_maquina INT NULL,
  ds_caracteristicas VARCHAR(500) NULL,
  nr_quantidade_pecas DECIMAL(18,4) NULL,
  KEY (cd_projeto_solicitacao)
);

-- Project developments: one formula per row, for every segment and company; the formula's ingredients
-- and machines, and a copy of both at each save (the versions).
DROP TABLE IF EXISTS tb_projeto_desenvolvimento;
CREATE TABLE tb_projeto_desenvolvimento (
  cd_projeto_desenvolvimento INT AUTO_INCREMENT PRIMARY KEY,
  cd_projeto_solicitacao INT NULL,
  cd_projeto_solicitacao_briefing INT NULL,
  vlr_custo_materia_prima DECIMAL(18,4) NULL,
  nr_perc_markup DECIMAL(18,4) NULL,
  fg_selecionado TINYINT(1) NOT NULL DEFAULT 0,
  fg_finalizado TINYINT(1) NOT NULL DEFAULT 0,
  fg_conjunto TINYINT(1) NOT NULL DEFAULT 0,
  nr_conjunto VARCHAR(50) NULL,
  ds_aplicacao VARCHAR(200) NULL,
  ds_nome_empresa VARCHAR(200) NULL,
  cd_categoria_produto INT NULL,
  cd_tipo_produto INT NULL,
  nr_dureza INT NULL,
  nr_condutividade INT NULL,
  nr_dureza_minima INT NULL,
  nr_dureza_maxima INT NULL,
  nr_condutividade_minima INT NULL,
  nr_condutividade_maxima INT NULL,
  ds_dimensional VARCHAR(200) NULL,
  ds_nome_arquivo VARCHAR(300) NULL,
  ds_nome_projeto VARCHAR(200) NULL,
  vlr_mao_obra DECIMAL(18,4) NULL,
  vlr_preco_final DECIMAL(18,4) NULL,
  vlr_custo_maquina DECIMAL(18,4) NULL,
  ds_letra_cor VARCHAR(10) NULL,
  ds_letra_linha VARCHAR(10) NULL,
  ds_observacao_amostra VARCHAR(500) NULL,
  nr_caixa_amostra INT NULL,
  fg_estrutura_finalizada TINYINT(1) NOT NULL DEFAULT 0,
  nr_molde VARCHAR(50) NULL,
  nr_produto_reciclado DECIMAL(18,4) NULL,
  vlr_custo_total_st DECIMAL(18,4) NULL,
  cd_cliente INT NULL,
  vlr_perc_imposto DECIMAL(18,4) NULL,
  ds_olfativa VARCHAR(200) NULL,
  ds_observacoes TEXT NULL,
  fg_padrao_anvisa TINYINT(1) NOT NULL DEFAULT 0,
  nr_enchimento DECIMAL(18,4) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_projeto_desenvolvimento_ingrediente;
CREATE TABLE tb_projeto_desenvolvimento_ingrediente (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_projeto_desenvolvimento INT NOT NULL,
  cd_materia_prima INT NULL,
  nr_ordem INT NULL,
  ind_tipo INT NULL,
  nr_perc_materia_prima DECIMAL(18,6) NULL,
  vlr_formula DECIMAL(18,4) NULL,
  ds_procedimento VARCHAR(500) NULL,
  ds_fase VARCHAR(50) NULL,
  nr_quantidade_perda DECIMAL(18,4) NULL,
  cd_unidade_medida INT NULL,
  fg_fornecido_cliente TINYINT(1) NOT NULL DEFAULT 0,
  nr_quantidade_mm DECIMAL(18,4) NULL,
  nr_quantidade_kg DECIMAL(18,4) NULL,
  vlr_peso_metro DECIMAL(18,4) NULL,
  cd_materia_prima_diluicao INT NULL,
  nr_perc_diluicao DECIMAL(18,6) NULL,
  KEY (cd_projeto_desenvolvimento)
);

DROP TABLE IF EXISTS tb_projeto_desenvolvimento_maquina;
CREATE TABLE tb_projeto_desenvolvimento_maquina (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_projeto_desenvolvimento INT NOT NULL,
  cd_segmento_usinagem_maquina INT NULL,
  nr_ordem INT NULL,
  nr_setup_minutos DECIMAL(18,4) NULL,
  nr_quantidade_horas_maquina DECIMAL(18,4) NULL,
  ds_procedimento VARCHAR(500) NULL,
  ds_fase VARCHAR(50) NULL,
  vlr_custo_maquina DECIMAL(18,4) NULL,
  vlr_custo_setup_padrao DECIMAL(18,4) NULL,
  dt_setup_padrao INT NULL,
  vlr_custo_hora_maquina DECIMAL(18,4) NULL,
  nr_quantidade_operadores INT NULL,
  KEY (cd_projeto_desenvolvimento)
);

DROP TABLE IF EXISTS tb_projeto_desenvolvimento_versao;
CREATE TABLE tb_projeto_desenvolvimento_versao (
  cd_projeto_desenvolvimento INT NOT NULL,
  nr_versao INT NOT NULL,
  fg_padrao_anvisa TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (cd_projeto_desenvolvimento, nr_versao)
);

DROP TABLE IF EXISTS tb_projeto_desenvolvimento_ingrediente_versao;
CREATE TABLE tb_projeto_desenvolvimento_ingrediente_versao LIKE tb_projeto_desenvolvimento_ingrediente;
ALTER TABLE tb_projeto_desenvolvimento_ingrediente_versao ADD nr_versao INT NOT NULL AFTER cd_projeto_desenvolvimento;

DROP TABLE IF EXISTS tb_projeto_desenvolvimento_maquina_versao;
CREATE TABLE tb_projeto_desenvolvimento_maquina_versao LIKE tb_projeto_desenvolvimento_maquina;
ALTER TABLE tb_projeto_desenvolvimento_maquina_versao ADD nr_versao INT NOT NULL AFTER cd_projeto_desenvolvimento;

-- The quality items of a development (Talbevex writes them with its formula), kept with each version.
DROP TABLE IF EXISTS tb_projeto_desenvolvimento_qualidade_versao;
CREATE TABLE tb_projeto_desenvolvimento_qualidade_versao (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_projeto_desenvolvimento INT NOT NULL,
  nr_versao INT NOT NULL,
  cd_qualidade INT NULL,
  nr_ordem INT NULL,
  ds_caracteristica VARCHAR(200) NULL,
  ds_metodo VARCHAR(200) NULL,
  ds_especificacao VARCHAR(200) NULL,
  ds_caracteristica_utilizada VARCHAR(200) NULL,
  ds_especificacao_utilizada VARCHAR(200) NULL,
  ds_resultado VARCHAR(200) NULL,
  ind_aprovado TINYINT UNSIGNED NULL,
  ind_tipo_analise_qualidade INT NULL,
  KEY (cd_projeto_desenvolvimento, nr_versao)
);

-- Formulation and costing: formulas with their raw materials or ingredients and olfactory descriptions,
-- the ingredient register, dated supplier budget prices of ingredients and raw materials, and the cost
-- estimates of a tender.
DROP TABLE IF EXISTS tb_formulacao;
CREATE TABLE tb_formulacao (
  cd_formulacao INT AUTO_INCREMENT PRIMARY KEY,
  nr_codigo_formula VARCHAR(50) NULL,
  ds_formula VARCHAR(200) NULL,
  cd_projeto_solicitacao_briefing INT NULL,
  cd_descricao_olfativa INT NULL,
  vlr_custo DECIMAL(18,4) NULL,
  cd_cliente INT NULL,
  nr_qtde_desejada_gramas DECIMAL(18,4) NULL,
  nr_total_desejado DECIMAL(18,4) NULL,
  fg_finalizado TINYINT(1) NOT NULL DEFAULT 0,
  cd_categoria_produto INT NULL,
  cd_benchmark INT NULL,
  ds_prefixo VARCHAR(20) NULL,
  vlr_markup_minimo DECIMAL(18,4) NULL,
  vlr_markup DECIMAL(18,4) NULL,
  vlr_preco_venda DECIMAL(18,4) NULL,
  vlr_preco_custo DECIMAL(18,4) NULL,
  vlr_preco_minimo DECIMAL(18,4) NULL,
  ds_codigo_produto_criado VARCHAR(50) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_formulacao_ingrediente;
CREATE TABLE tb_formulacao_ingrediente (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_formulacao INT NOT NULL,
  cd_ingrediente INT NULL,
  cd_materia_prima INT NULL,
  nr_qtde_gramas DECIMAL(18,4) NULL,
  vlr_formula_perc DECIMAL(18,6) NULL,
  vlr_custo_total DECIMAL(18,4) NULL,
  cd_materia_prima_diluicao INT NULL,
  nr_perc_diluicao DECIMAL(18,6) NULL,
  KEY (cd_formulacao)
);

DROP TABLE IF EXISTS tb_formulacao_descricao_olfativa;
CREATE TABLE tb_formulacao_descricao_olfativa (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_formulacao INT NOT NULL,
  cd_descricao_olfativa INT NULL,
  KEY (cd_formulacao)
);

DROP TABLE IF EXISTS tb_ingrediente;
CREATE TABLE tb_ingrediente (
  cd_ingrediente INT AUTO_INCREMENT PRIMARY KEY,
  nr_codigo_ingrediente VARCHAR(50) NULL,
  ds_ingrediente VARCHAR(200) NULL,
  ds_apelido VARCHAR(100) NULL,
  nr_quantidade_maxima DECIMAL(18,4) NULL,
  cd_descricao_olfativa INT NULL,
  cd_fornecedor INT NULL,
  vlr_custo DECIMAL(18,4) NULL,
  ds_codigo_barras VARCHAR(50) NULL,
  ds_endereco VARCHAR(100) NULL,
  vlr_ipi DECIMAL(18,4) NULL,
  nr_classificacao_fiscal VARCHAR(20) NULL,
  vlr_ultimo_custo DECIMAL(18,4) NULL,
  dt_ultimo_aumento DATETIME NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DROP TABLE IF EXISTS tb_ingrediente_fornecedor;
CREATE TABLE tb_ingrediente_fornecedor (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_ingrediente INT NOT NULL,
  cd_fornecedor INT NULL,
  KEY (cd_ingrediente)
);

DROP TABLE IF EXISTS tb_ingrediente_orcamento;
CREATE TABLE tb_ingrediente_orcamento (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_ingrediente INT NOT NULL,
  dt_orcamento DATETIME NOT NULL,
  cd_fornecedor INT NULL,
  vlr_orcamento DECIMAL(18,4) NULL,
  ds_observacao VARCHAR(500) NULL,
  cd_usuario_inclusao INT NULL,
  KEY (cd_ingrediente, dt_orcamento)
);

DROP TABLE IF EXISTS tb_materia_prima_orcamento;
CREATE TABLE tb_materia_prima_orcamento (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_materia_prima INT NOT NULL,
  dt_orcamento DATETIME NOT NULL,
  cd_fornecedor INT NULL,
  vlr_orcamento DECIMAL(18,4) NULL,
  ds_observacao VARCHAR(500) NULL,
  cd_usuario_inclusao INT NULL,
  KEY (cd_materia_prima, dt_orcamento)
);

DROP TABLE IF EXISTS tb_estimativa_custo;
CREATE TABLE tb_estimativa_custo (
  cd_estimativa_custo INT AUTO_INCREMENT PRIMARY KEY,
  cd_licitacao INT NULL,
  nr_item INT NULL,
  cd_unidade_medida INT NULL,
  ds_unidade_medida VARCHAR(50) NULL,
  cd_produto INT NULL,
  nr_codigo_produto VARCHAR(50) NULL,
  ds_produto VARCHAR(200) NULL,
  cd_operacao_fiscal INT NULL,
  cd_ncm INT NULL,
  nr_quantidade INT NULL,
  cd_marca INT NULL,
  ds_marca VARCHAR(100) NULL,
  nr_di INT NULL,
  vlr_custo DECIMAL(18,4) NULL,
  nr_perc_icms_entrada DECIMAL(18,4) NULL,
  vlr_icms_entrada DECIMAL(18,4) NULL,
  nr_perc_ipi DECIMAL(18,4) NULL,
  vlr_ipi DECIMAL(18,4) NULL,
  vlr_total_custo_mais_ipi DECIMAL(18,4) NULL,
  nr_perc_iva DECIMAL(18,4) NULL,
  vlr_iva DECIMAL(18,4) NULL,
  vlr_soma DECIMAL(18,4) NULL,
  nr_perc_icms_saida DECIMAL(18,4) NULL,
  vlr_icms_saida DECIMAL(18,4) NULL,
  vlr_icms_saida_menos_icms_entrada DECIMAL(18,4) NULL,
  vlr_custo_novo DECIMAL(18,4) NULL,
  nr_ii DECIMAL(18,4) NULL,
  nr_sobre_custo DECIMAL(18,4) NULL,
  vlr_compra DECIMAL(18,4) NULL,
  vlr_total DECIMAL(18,4) NULL,
  nr_margem DECIMAL(18,4) NULL,
  vlr_perc_desconto DECIMAL(18,4) NULL,
  vlr_preco_venda DECIMAL(18,4) NULL,
  vlr_diferenca DECIMAL(18,4) NULL,
  vlr_total_unitario_desconto DECIMAL(18,4) NULL,
  vlr_frete_fob DECIMAL(18,4) NULL,
  vlr_despesa_acessorias DECIMAL(18,4) NULL,
  vlr_frete_venda DECIMAL(18,4) NULL,
  vlr_anti_fraude DECIMAL(18,4) NULL,
  vlr_conciliacao DECIMAL(18,4) NULL,
  vlr_meio_pagamento DECIMAL(18,4) NULL,
  vlr_perc_taxa_cartao DECIMAL(18,4) NULL,
  nr_perc_comissao_vendedor DECIMAL(18,4) NULL,
  nr_perc_imposto DECIMAL(18,4) NULL,
  nr_perc_comissao_parceiro DECIMAL(18,4) NULL,
  vlr_lucro_liquido_unitario DECIMAL(18,4) NULL,
  vlr_total_item DECIMAL(18,4) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (cd_licitacao)
);

-- Segmento.Tinta raw materials and the Ideal company's department (loaded after tabelas.produto.sql, which makes the
-- table; the same columns tabelas.segmento.sql and tabelas.segmento2.sql add for the classes built on it).
ALTER TABLE tb_materia_prima
  ADD COLUMN IF NOT EXISTS cd_dominio_linha INT NULL,
  ADD COLUMN IF NOT EXISTS cd_dominio_categoria INT NULL,
  ADD COLUMN IF NOT EXISTS ds_padrao_cor VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS cd_dominio_funcao INT NULL,
  ADD COLUMN IF NOT EXISTS cd_dominio_familia INT NULL,
  ADD COLUMN IF NOT EXISTS ds_observacao VARCHAR(1000) NULL,
  ADD COLUMN IF NOT EXISTS nr_concentracao DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS cd_departamento INT NULL;
