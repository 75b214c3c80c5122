-- Segmento.Autopeca and Segmento.Usinagem: the columns these segments add to the base
-- tables (raw materials, products, stock movements and their quality analysis, project briefings, production order
-- items), and the tables of their own (quality items, incompatible raw materials, supplier files, the production
-- order item structure with its processes, operations and outsourcing, product budgets). Columns are named as the
-- XML attributes the classes write (pr_xml_linha_grava copies an element's attributes into the columns of the same
-- name); child tables carry an id_linha key.

-- Segmento.Autopeca.clsMateriaPrima (full register) and Segmento.Usinagem.clsMateriaPrima (hardness, conductivity,
-- diameter, weight per metre).
ALTER TABLE tb_materia_prima
  ADD COLUMN IF NOT EXISTS cd_dominio_categoria INT NULL,
  ADD COLUMN IF NOT EXISTS ds_padrao_cor VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_observacao VARCHAR(1000) NULL,
  ADD COLUMN IF NOT EXISTS cd_departamento INT NULL,
  ADD COLUMN IF NOT EXISTS cd_familia INT NULL,
  ADD COLUMN IF NOT EXISTS cd_tipo_uso INT NULL,
  ADD COLUMN IF NOT EXISTS ds_enderecamento VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_arquivo VARCHAR(300) NULL,
  ADD COLUMN IF NOT EXISTS cd_tipo_produto INT NULL,
  ADD COLUMN IF NOT EXISTS nr_dureza_maxima INT NULL,
  ADD COLUMN IF NOT EXISTS nr_dureza_minima INT NULL,
  ADD COLUMN IF NOT EXISTS nr_condutividade_maxima INT NULL,
  ADD COLUMN IF NOT EXISTS nr_condutividade_minima INT NULL,
  ADD COLUMN IF NOT EXISTS nr_diametro_polegada VARCHAR(50) NULL,
  ADD COLUMN IF NOT EXISTS nr_diamento_mm DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS vlr_peso_metro DECIMAL(18,4) NULL;

ALTER TABLE tb_materia_prima_fornecedor
  ADD COLUMN IF NOT EXISTS nr_frequencia_skip_lote INT NULL,
  ADD COLUMN IF NOT EXISTS nr_frequencia_skip_lote_utilizado INT NULL;

-- Segmento.Autopeca.clsProduto and Segmento.Usinagem.clsProduto.
ALTER TABLE tb_produto
  ADD COLUMN IF NOT EXISTS ds_descricao_produto_ingles VARCHAR(200) NULL,
  ADD COLUMN IF NOT EXISTS ds_descricao_produto_espanhol VARCHAR(200) NULL,
  ADD COLUMN IF NOT EXISTS vlr_preco_venda_tabela DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS vlr_preco_venda_dolar DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS vlr_preco_venda_euro DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_estoque_maximo DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_peso_especifico DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_peso_produto DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_peso_produto_bruto DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_produto_reciclado DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS ds_cor VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_arq_imagem VARCHAR(300) NULL,
  ADD COLUMN IF NOT EXISTS nr_molde VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS nr_cavidades_peca INT NULL,
  ADD COLUMN IF NOT EXISTS cd_cavidades_ativas INT NULL,
  ADD COLUMN IF NOT EXISTS cd_tipo_de_producao INT NULL,
  ADD COLUMN IF NOT EXISTS fg_estufar TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS fg_existe_diretorio TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS fg_insumo_interno TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS fg_excessao_fiscal TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cd_produto_grupo INT NULL,
  ADD COLUMN IF NOT EXISTS ds_maquinas_producao VARCHAR(500) NULL,
  ADD COLUMN IF NOT EXISTS cd_tipo_produto INT NULL,
  ADD COLUMN IF NOT EXISTS cd_categoria_produto INT NULL,
  ADD COLUMN IF NOT EXISTS nr_ordem_interna INT NULL,
  ADD COLUMN IF NOT EXISTS nr_ordem_logistica INT NULL,
  ADD COLUMN IF NOT EXISTS cd_operacao_fiscal_padrao_industrializacao_estadual INT NULL,
  ADD COLUMN IF NOT EXISTS cd_operacao_fiscal_padrao_industrializacao_outra_UF INT NULL,
  ADD COLUMN IF NOT EXISTS cd_operacao_fiscal_padrao_brinde_bonificacao_doacao INT NULL,
  ADD COLUMN IF NOT EXISTS cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF INT NULL,
  ADD COLUMN IF NOT EXISTS cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_ST INT NULL,
  ADD COLUMN IF NOT EXISTS cd_operacao_fiscal_padrao_brinde_bonificacao_doacao_outra_UF_ST INT NULL,
  ADD COLUMN IF NOT EXISTS cd_operacao_fiscal_exportacao INT NULL,
  ADD COLUMN IF NOT EXISTS cd_operacao_fiscal_exportacao_bonificacao INT NULL,
  ADD COLUMN IF NOT EXISTS cd_operacao_fiscal_consignado INT NULL,
  ADD COLUMN IF NOT EXISTS cd_operacao_fiscal_consignado_interestadual INT NULL,
  ADD COLUMN IF NOT EXISTS cd_operacao_fiscal_demonstracao INT NULL,
  ADD COLUMN IF NOT EXISTS cd_operacao_fiscal_demonstracao_interestadual INT NULL,
  ADD COLUMN IF NOT EXISTS ds_atributo2 VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_atributo3 VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_atributo4 VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_atributo5 VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_atributo6 VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_atributo7 VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_atributo8 VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_atributo9 VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_atributo10 VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_atributo11 VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_atributo13 VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_atributo14 VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_atributo15 VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_atributo16 VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_atributo17 VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_atributo18 VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_atributo19 VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_atributo20 VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_atributo21 VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_atributo22 VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS nr_dureza_maxima INT NULL,
  ADD COLUMN IF NOT EXISTS nr_dureza_minima INT NULL,
  ADD COLUMN IF NOT EXISTS nr_condutividade_minima INT NULL,
  ADD COLUMN IF NOT EXISTS nr_condutividade_maxima INT NULL;

ALTER TABLE tb_produto_fornecedor
  ADD COLUMN IF NOT EXISTS ds_observacao VARCHAR(500) NULL,
  ADD COLUMN IF NOT EXISTS nr_lead_time INT NULL;

-- Segmento.Usinagem.clsProdutoCliente: the customer's supply contract.
ALTER TABLE tb_produto_cliente
  ADD COLUMN IF NOT EXISTS fg_contrato_fornecimento TINYINT(1) NOT NULL DEFAULT 0;

-- Segmento.Autopeca.clsProduto logistics boxes (caixa_embalagem).
ALTER TABLE tb_produto_embalagem
  ADD COLUMN IF NOT EXISTS nr_digito_logistica VARCHAR(10) NULL,
  ADD COLUMN IF NOT EXISTS ds_codigo_barra_caixa VARCHAR(50) NULL;

-- Segmento.Autopeca.clsProduto technical specifications (dados_especificacao_tecnica).
DROP TABLE IF EXISTS tb_produto_especificacao_tecnica;
CREATE TABLE tb_produto_especificacao_tecnica (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_produto INT NOT NULL,
  cd_especificacao_tecnica INT NULL,
  cd_sub_especificacao_tecnica INT NULL,
  KEY (cd_produto)
);

-- Quality items (Segmento.Autopeca.clsQualidadeItem, dado_qualidade_item) of a raw material, a product or a stock
-- movement's analysis; each row belongs to one of the three. ind_aprovado: 0 none, then the Aprovado values (read
-- as a byte).
DROP TABLE IF EXISTS tb_segmento_autopeca_qualidade_item;
CREATE TABLE tb_segmento_autopeca_qualidade_item (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_materia_prima INT NULL,
  cd_produto INT NULL,
  cd_estoque_movimentacao_qualidade INT NULL,
  cd_qualidade INT NULL,
  nr_ordem INT NULL,
  ds_caracteristica VARCHAR(200) NULL,
  ds_metodo VARCHAR(200) NULL,
  ds_especificacao VARCHAR(200) NULL,
  ds_caracteristica_utilizada VARCHAR(200) NULL,
  ds_especificacao_utilizada VARCHAR(200) NULL,
  ds_resultado VARCHAR(200) NULL,
  ind_aprovado TINYINT UNSIGNED NULL,
  ds_quota VARCHAR(100) NULL,
  nr_limite_inferior DECIMAL(18,4) NULL,
  nr_limite_superior DECIMAL(18,4) NULL,
  cd_segmento_usinagem_maquina INT NULL,
  ds_frequencia_medicao VARCHAR(100) NULL,
  KEY (cd_materia_prima), KEY (cd_produto), KEY (cd_estoque_movimentacao_qualidade)
);

-- Raw materials a raw material must not be used with (dado_materia_prima_incompativel): cd_materia_prima_origem is
-- the raw material described, cd_materia_prima the other one.
DROP TABLE IF EXISTS tb_materia_prima_incompativel;
CREATE TABLE tb_materia_prima_incompativel (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_materia_prima_origem INT NOT NULL,
  cd_materia_prima INT NULL,
  cd_tp_compatibilidade INT NULL,
  KEY (cd_materia_prima_origem)
);

-- The supplier's safety data sheet (FISPQ) and technical sheet of a raw material or of a product (arq_fornecedor):
-- each file as the session id it was uploaded under and its name.
DROP TABLE IF EXISTS tb_materia_prima_arquivo_fornecedor;
CREATE TABLE tb_materia_prima_arquivo_fornecedor (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_materia_prima INT NULL,
  cd_produto INT NULL,
  cd_fornecedor INT NULL,
  ds_session_id_fispq VARCHAR(100) NULL,
  ds_arq_fispq VARCHAR(300) NULL,
  ds_session_id_ficha VARCHAR(100) NULL,
  ds_arq_ficha VARCHAR(300) NULL,
  KEY (cd_materia_prima), KEY (cd_produto)
);

-- Stock movement quality: Segmento.Autopeca (finished, waiting for engineering, overall result) and
-- Segmento.Usinagem (dimensional, hardness and conductivity checks and their analysis values).
ALTER TABLE tb_estoque_movimentacao_qualidade
  ADD COLUMN IF NOT EXISTS fg_finalizado TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS fg_aguardando_engenharia TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS ind_aprovado TINYINT UNSIGNED NULL,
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

-- Project briefings: Segmento.Autopeca (valves) and Segmento.Usinagem (hardness, conductivity, visit, contract).
ALTER TABLE tb_projeto_solicitacao_briefing
  ADD COLUMN IF NOT EXISTS ds_tipo_vedacao VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_material VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_vazao_valvula VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_medida_pescante VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS nr_peso_valvula DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS nr_diametro DECIMAL(18,4) NULL,
  ADD COLUMN IF NOT EXISTS ds_tipo_caixeta VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS ds_cor_valvula VARCHAR(100) NULL,
  ADD COLUMN IF NOT EXISTS fg_tipo INT NULL,
  ADD COLUMN IF NOT EXISTS ds_espaco_fisico VARCHAR(200) NULL,
  ADD COLUMN IF NOT EXISTS fg_visita_tecnica TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS nr_dureza INT NULL,
  ADD COLUMN IF NOT EXISTS nr_condutividade INT NULL,
  ADD COLUMN IF NOT EXISTS fg_contrato_fornecimento TINYINT(1) NOT NULL DEFAULT 0;

-- Segmento.Autopeca production order items: the structure's release flags (clsOrdemProducaoItemEstrutura).
ALTER TABLE tb_ordem_producao_item
  ADD COLUMN IF NOT EXISTS fg_libera_compras TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS fg_libera_geracao_ordem_entrada TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS fg_finaliza_estrutura TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS fg_libera_pcp TINYINT(1) NOT NULL DEFAULT 0;

-- The production recorded on an item (Segmento.Autopeca.clsOrdemProducaoApontamento): each entry and the item's
-- produced quantity after it.
DROP TABLE IF EXISTS tb_ordem_producao_item_apontamento;
CREATE TABLE tb_ordem_producao_item_apontamento (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_ordem_producao_item INT NOT NULL,
  nr_quantidade_entrada DECIMAL(18,4) NULL,
  nr_quantidade_produzida DECIMAL(18,4) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (cd_ordem_producao_item)
);

-- The structure of an order item (Segmento.Autopeca.clsOrdemProducaoItemEstrutura, dado_item): one row per position
-- (part), made of a raw material or a product, with its drawing, measures and what was released for it.
DROP TABLE IF EXISTS tb_ordem_producao_item_estrutura;
CREATE TABLE tb_ordem_producao_item_estrutura (
  cd_ordem_producao_item_estrutura INT AUTO_INCREMENT PRIMARY KEY,
  cd_ordem_producao INT NULL,
  cd_ordem_producao_item INT NULL,
  nr_posicao_ordem_producao VARCHAR(50) NULL,
  ds_posicao_ordem_producao VARCHAR(200) NULL,
  cd_desenho VARCHAR(50) NULL,
  cd_materia_prima_posicao INT NULL,
  cd_produto_posicao INT NULL,
  ds_especificacao VARCHAR(200) NULL,
  nr_espessura DECIMAL(18,4) NULL,
  nr_largura DECIMAL(18,4) NULL,
  nr_comprimento DECIMAL(18,4) NULL,
  nr_diametro DECIMAL(18,4) NULL,
  nr_diametro_interno DECIMAL(18,4) NULL,
  nr_dimensao_total VARCHAR(100) NULL,
  ds_tratamento VARCHAR(200) NULL,
  nr_quantidade_posicao DECIMAL(18,4) NULL,
  cd_pedido_compra INT NULL,
  cd_requisicao INT NULL,
  fg_nao_contem_procedimento TINYINT(1) NOT NULL DEFAULT 0,
  fg_ja_liberado TINYINT(1) NOT NULL DEFAULT 0,
  nr_codigo_grupo_atividade VARCHAR(50) NULL,
  ind_perfil_material INT NULL,
  fg_liberado_ordem_entrada TINYINT(1) NOT NULL DEFAULT 0,
  fg_liberado_compras TINYINT(1) NOT NULL DEFAULT 0,
  fg_liberado_pcp TINYINT(1) NOT NULL DEFAULT 0,
  fg_finalizado_procedimento TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (cd_ordem_producao), KEY (cd_ordem_producao_item)
);

-- The processes of a position (clsOrdemProducaoItemEstruturaProcesso, dado_atividade): in order, the machine or
-- activity and its time; finished when its operations are; rework processes carry their reason.
DROP TABLE IF EXISTS tb_ordem_producao_item_estrutura_procedimento;
CREATE TABLE tb_ordem_producao_item_estrutura_procedimento (
  cd_ordem_producao_item_estrutura_procedimento INT AUTO_INCREMENT PRIMARY KEY,
  cd_ordem_producao_item_estrutura INT NOT NULL,
  nr_ordem INT NULL,
  cd_segmento_usinagem_maquina INT NULL,
  nr_tempo DECIMAL(18,4) NULL,
  ind_tipo_operacao TINYINT(1) NOT NULL DEFAULT 0,
  fg_finalizado_operacao TINYINT(1) NOT NULL DEFAULT 0,
  fg_retrabalho TINYINT(1) NOT NULL DEFAULT 0,
  ds_motivo_retrabalho VARCHAR(1000) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (cd_ordem_producao_item_estrutura)
);

-- The shop-floor operations on a process (clsOrdemProducaoItemOperacao, dado_item): who worked on it, from when to
-- when; an interruption row carries its occurrence type.
DROP TABLE IF EXISTS tb_ordem_producao_item_estrutura_procedimento_operacao;
CREATE TABLE tb_ordem_producao_item_estrutura_procedimento_operacao (
  cd_ordem_producao_item_estrutura_procedimento_operacao INT AUTO_INCREMENT PRIMARY KEY,
  cd_ordem_producao_item_estrutura_procedimento INT NOT NULL,
  cd_ordem_producao INT NULL,
  cd_usuario INT NULL,
  dt_inicio DATETIME NULL,
  dt_fim DATETIME NULL,
  ind_tipo_operacao INT NULL,
  fg_interrupcao TINYINT(1) NOT NULL DEFAULT 0,
  cd_tipo_ocorrencia INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (cd_ordem_producao_item_estrutura_procedimento)
);

-- Processes sent to a supplier (clsOrdemProducaoTerceirizacao): the outsourcing of an order and its items; with
-- fg_gera_ordem_saida an exit order (a purchase order to the supplier) is made for it.
DROP TABLE IF EXISTS tb_ordem_producao_terceirizacao;
CREATE TABLE tb_ordem_producao_terceirizacao (
  cd_ordem_producao_terceirizacao INT AUTO_INCREMENT PRIMARY KEY,
  cd_ordem_producao INT NULL,
  cd_fornecedor INT NULL,
  fg_gera_ordem_saida TINYINT(1) NOT NULL DEFAULT 0,
  fg_gera_os_sem_nota TINYINT(1) NOT NULL DEFAULT 0,
  cd_ordem_saida INT NULL,
  nr_nota_fiscal INT NULL,
  dt_emissao DATETIME NULL,
  dt_envio DATETIME NULL,
  ds_obs VARCHAR(1000) NULL,
  fg_excluido TINYINT(1) NOT NULL DEFAULT 0,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_alteracao INT NULL,
  dt_alteracao DATETIME NULL,
  KEY (cd_ordem_producao)
);

DROP TABLE IF EXISTS tb_ordem_producao_terceirizacao_item;
CREATE TABLE tb_ordem_producao_terceirizacao_item (
  cd_ordem_producao_terceirizacao_item INT AUTO_INCREMENT PRIMARY KEY,
  cd_ordem_producao_terceirizacao INT NOT NULL,
  cd_ordem_producao_item_estrutura_procedimento INT NULL,
  nr_quantidade_posicao DECIMAL(18,4) NULL,
  dt_previsao_retorno DATETIME NULL,
  cd_produto INT NULL,
  cd_materia_prima INT NULL,
  KEY (cd_ordem_producao_terceirizacao)
);

-- Product budgets (Segmento.Autopeca.clsProdutoOrcamento): one version per save, with its items and labour.
DROP TABLE IF EXISTS tb_segmento_autopeca_produto_orcamento;
CREATE TABLE tb_segmento_autopeca_produto_orcamento (
  cd_produto_orcamento INT AUTO_INCREMENT PRIMARY KEY,
  cd_produto INT NULL,
  cd_versao INT NULL,
  cd_cliente INT NULL,
  cd_cliente_solicitante INT NULL,
  cd_cliente_obra INT NULL,
  cd_usuario_orcamentista INT NULL,
  perc_markup DECIMAL(18,4) NULL,
  perc_transporte DECIMAL(18,4) NULL,
  perc_verba_negociacao DECIMAL(18,4) NULL,
  perc_comissao DECIMAL(18,4) NULL,
  vlr_total_mao_obra DECIMAL(18,4) NULL,
  vlr_total_produtos DECIMAL(18,4) NULL,
  vlr_total DECIMAL(18,4) NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  KEY (cd_produto)
);

DROP TABLE IF EXISTS tb_segmento_autopeca_produto_orcamento_item;
CREATE TABLE tb_segmento_autopeca_produto_orcamento_item (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_produto_orcamento INT NOT NULL,
  nr_codigo_item INT NULL,
  ds_descricao_item VARCHAR(200) NULL,
  fg_produto TINYINT(1) NOT NULL DEFAULT 0,
  vlr_icms DECIMAL(18,4) NULL,
  vlr_pis DECIMAL(18,4) NULL,
  vlr_ipi DECIMAL(18,4) NULL,
  vlr_confis DECIMAL(18,4) NULL,
  perc_icms DECIMAL(18,4) NULL,
  perc_pis DECIMAL(18,4) NULL,
  perc_ipi DECIMAL(18,4) NULL,
  perc_confis DECIMAL(18,4) NULL,
  nr_quantidade DECIMAL(18,4) NULL,
  cd_fornecedor INT NULL,
  cd_endereco INT NULL,
  KEY (cd_produto_orcamento)
);

DROP TABLE IF EXISTS tb_segmento_autopeca_produto_orcamento_mao_obra;
CREATE TABLE tb_segmento_autopeca_produto_orcamento_mao_obra (
  id_linha INT AUTO_INCREMENT PRIMARY KEY,
  cd_produto_orcamento INT NOT NULL,
  cd_procedimento INT NULL,
  ds_descricao_procedimento VARCHAR(200) NULL,
  nr_horas DECIMAL(18,4) NULL,
  vlr_total DECIMAL(18,4) NULL,
  KEY (cd_produto_orcamento)
);
