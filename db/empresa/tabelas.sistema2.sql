-- Company database: attachments (clsAnexo) and the file repository (clsRepositorioArquivo), dashboards
-- (clsDashboard), question histories and answers (clsPerguntaHistorico, clsResposta) and project control per
-- sales order item (clsControleProjetoPedidoVenda).

DROP TABLE IF EXISTS tb_tipo_anexo;
CREATE TABLE tb_tipo_anexo (
  cd_tipo_anexo INT AUTO_INCREMENT PRIMARY KEY,
  ds_tipo_anexo VARCHAR(100) NOT NULL
);

-- One attachment: the file's path and the record it belongs to (any one of the codes).
DROP TABLE IF EXISTS tb_anexo;
CREATE TABLE tb_anexo (
  cd_anexo INT AUTO_INCREMENT PRIMARY KEY,
  cd_tipo_anexo INT NULL,
  ds_caminho_anexo VARCHAR(500) NULL,
  cd_conta_pagar INT NULL,
  cd_produto INT NULL,
  cd_fornecedor INT NULL,
  cd_contrato INT NULL,
  cd_followup INT NULL,
  cd_cliente INT NULL,
  cd_materia_prima INT NULL,
  cd_montagem_carga INT NULL,
  cd_pedido_compra INT NULL,
  cd_pedido_venda INT NULL,
  fg_imprime TINYINT(1) NOT NULL DEFAULT 0,
  dt_validade_documento DATETIME NULL,
  cd_transportadora INT NULL,
  cd_segmento_usinagem_maquina INT NULL,
  cd_estoque_movimentacao INT NULL,
  cd_projeto_solicitacao INT NULL,
  cd_requisicao_compra INT NULL,
  cd_di INT NULL,
  cd_metodo_analitico INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Files kept for a production order position, a product, a raw material, a purchase order, a requisition, a
-- supplier or a budget.
DROP TABLE IF EXISTS tb_repositorio_arquivos;
CREATE TABLE tb_repositorio_arquivos (
  cd_repositorio_arquivos INT AUTO_INCREMENT PRIMARY KEY,
  cd_ordem_producao INT NULL,
  nr_posicao_ordem_producao INT NULL,
  ds_posicao_ordem_producao VARCHAR(200) NULL,
  ds_arquivo VARCHAR(500) NULL,
  ds_filename VARCHAR(500) NULL,
  fg_anexa_arquivos_email TINYINT(1) NOT NULL DEFAULT 0,
  cd_produto INT NULL,
  cd_pedido_compra_materia_prima INT NULL,
  cd_pedido_compra_produto INT NULL,
  cd_materia_prima INT NULL,
  cd_requisicao_compra INT NULL,
  cd_fornecedor INT NULL,
  cd_orcamento INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- A dashboard: the features it shows and the users who see it.
DROP TABLE IF EXISTS tb_dashboard;
CREATE TABLE tb_dashboard (
  cd_dashboard INT AUTO_INCREMENT PRIMARY KEY,
  ds_dashboard VARCHAR(200) NOT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  cd_usuario_alteracao INT NULL
);
DROP TABLE IF EXISTS tb_dashboard_funcionalidade;
CREATE TABLE tb_dashboard_funcionalidade (cd_dashboard INT NOT NULL, cd_funcionalidade INT NOT NULL,
  PRIMARY KEY (cd_dashboard, cd_funcionalidade));
DROP TABLE IF EXISTS tb_dashboard_usuario;
CREATE TABLE tb_dashboard_usuario (cd_dashboard INT NOT NULL, cd_usuario INT NOT NULL,
  PRIMARY KEY (cd_dashboard, cd_usuario));

-- Questionnaires: each version of a question (cd_pergunta, cd_versao) and the customers' answers to a version.
DROP TABLE IF EXISTS tb_pergunta_historico;
CREATE TABLE tb_pergunta_historico (
  cd_pergunta_historico INT AUTO_INCREMENT PRIMARY KEY,
  cd_pergunta INT NOT NULL,
  cd_versao INT NOT NULL,
  fg_ativo TINYINT(1) NOT NULL DEFAULT 1,
  ind_tipo_resposta INT NULL,
  ds_pergunta_historico VARCHAR(2000) NULL,
  cd_categoria INT NULL,
  ds_observacao VARCHAR(2000) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
DROP TABLE IF EXISTS tb_resposta;
CREATE TABLE tb_resposta (
  cd_resposta INT AUTO_INCREMENT PRIMARY KEY,
  cd_cliente INT NULL,
  cd_pergunta INT NULL,
  cd_versao_pergunta INT NULL,
  ds_resposta VARCHAR(2000) NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Project control of a sales order item (order and product).
DROP TABLE IF EXISTS tb_controle_projeto_pedido_venda;
CREATE TABLE tb_controle_projeto_pedido_venda (
  cd_controle_projeto INT AUTO_INCREMENT PRIMARY KEY,
  cd_pedido_venda INT NULL,
  cd_cliente INT NULL,
  nr_projeto VARCHAR(50) NULL,
  ind_status_projeto INT NULL,
  cd_usuario_projetista INT NULL,
  dt_previsao_entrega_projeto DATETIME NULL,
  dt_fechamento_projeto DATETIME NULL,
  ds_observacao_projeto VARCHAR(2000) NULL,
  cd_produto INT NULL,
  nr_ordem_projeto INT NULL,
  cd_usuario_inclusao INT NULL,
  dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
