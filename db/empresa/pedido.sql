-- Order header with the descriptions the order classes read beside its columns.
CREATE OR REPLACE VIEW vw_pedido_venda AS SELECT pv.*,
    (SELECT cf.ds_condicao_faturamento FROM tb_condicao_faturamento cf WHERE cf.cd_condicao_faturamento = pv.cd_condicao_faturamento) AS ds_condicao_faturamento,
    CAST(NULL AS CHAR) AS ds_nome_executivo_conta,
    (SELECT c.ds_nome_fantasia FROM tb_cliente c WHERE c.cd_cliente = pv.cd_cliente) AS ds_nome_fantasia_cliente,
    (SELECT c.ds_razao_social FROM tb_cliente c WHERE c.cd_cliente = pv.cd_cliente) AS ds_razao_social_cliente,
    (SELECT t.ds_razao_social FROM tb_transportadora t WHERE t.cd_transportadora = pv.cd_transportadora) AS ds_razao_social_transportadora,
    (SELECT t.ds_razao_social FROM tb_transportadora t WHERE t.cd_transportadora = pv.cd_transportadora_redespacho) AS ds_razao_social_transportadora_redespacho,
    CAST(NULL AS CHAR) AS ds_tipo_documento
  FROM tb_pedido_venda pv;
-- Order items with the product columns the item classes read from the same row (clsProduto(DataRow) of each
-- segment), from tb_produto where it has them.
CREATE OR REPLACE VIEW vw_pedido_venda_produto AS SELECT pvp.*,
  NULL AS cd_benchmark, NULL AS cd_categoria_produto, p.cd_classificacao_servico, p.cd_colecao, p.cd_departamento, p.cd_familia, p.cd_fornecedor, p.cd_icms_origem_mercadoria, p.cd_ncm, p.cd_operacao_fiscal AS cd_operacao_Fiscal, p.cd_operacao_fiscal_outra_uf, p.cd_operacao_fiscal_padrao_contribuinte_outra_uf, p.cd_operacao_fiscal_padrao_outra_UF, p.cd_operacao_fiscal_padrao_st, p.cd_operacao_fiscal_padrao_st_outra_uf, p.cd_origem_mercadoria, p.cd_projeto_desenvolvimento, NULL AS cd_projeto_solicitacao, NULL AS cd_projeto_solicitacao_briefing, p.cd_servico, p.cd_situacao_tributaria, p.cd_unidade_medida, p.cd_unidade_medida_exportacao, p.ds_atributo1, p.ds_atributo12, NULL AS ds_benchmark, p.ds_caminho_arquivo, NULL AS ds_categoria, NULL AS ds_categoria_produto, NULL AS ds_classificao_fiscal, p.ds_codigo_barra, NULL AS ds_codigo_operacao_fiscal, NULL AS ds_codigo_operacao_fiscal_outra_uf, NULL AS ds_departamento, p.ds_enderecamento, NULL AS ds_familia, NULL AS ds_icms_origem_mercadoria, NULL AS ds_maquinas_producao, NULL AS ds_ncm, NULL AS ds_nome_fantasia, NULL AS ds_operacao_fiscal_contribuinte_outra_uf, NULL AS ds_operacao_fiscal_st, NULL AS ds_operacao_fiscal_st_outra_uf, NULL AS ds_origem_mercadoria, p.ds_produto, p.ds_servico, NULL AS ds_subcategoria, NULL AS ds_unidade_medida, NULL AS ds_unidade_medida_exportacao, p.ds_variante, NULL AS dt_alteracao_ecommerce, p.dt_inclusao_pedido_venda, p.dt_inclusao_projeto_desenvolvimento, p.dt_ultimo_aumento, p.fg_ativo, p.fg_disponivel_site, p.fg_isento_pis_cofins, p.fg_qualidade, p.ind_indexado, p.nr_ST_COFINS, p.nr_ST_IPI, p.nr_ST_PIS, p.nr_aliquota_ipi, p.nr_codigo_produto, NULL AS nr_codigo_projeto_solicitacao, p.nr_conteudo_imp_atual, p.nr_conteudo_imp_enviado, p.nr_conversao, p.nr_dosagem_obtida, p.nr_estoque_minimo, p.nr_excecao_aliquota_ipi_saida, p.nr_fci, NULL AS nr_indice_cobertura_estoque, NULL AS nr_indice_perda, p.nr_modalidade_BC_ICMS, p.nr_onu, p.nr_perc_diferimento, p.nr_perc_iva, p.nr_perc_markup, NULL AS nr_perc_promocao, p.nr_perc_reducao_base_icms, p.nr_peso_bruto, NULL AS nr_peso_especifico, p.nr_peso_liquido, NULL AS nr_peso_unitario_bruto, p.nr_qtde_dosagem, NULL AS nr_qtde_embalagem, NULL AS nr_qtde_tester, NULL AS nr_quantidade_caixa, NULL AS nr_vlr_tester, p.vlr_aliquota, p.vlr_base_calculo_ST, p.vlr_custo_importacao, p.vlr_custo_materia_prima, p.vlr_custo_medio_unitario, p.vlr_icms, p.vlr_icms_St, p.vlr_parcela_imp_exterior, p.vlr_preco_custo, p.vlr_preco_venda, p.vlr_selo_ipi, NULL AS vlr_ticket_medio, NULL AS vlr_ultima_venda, p.vlr_ultimo_preco
FROM tb_pedido_venda_produto pvp LEFT JOIN tb_produto p ON p.cd_produto = pvp.cd_produto;

-- Company database procedures of the sales orders (clsPedidoVenda and the segment orders), returns (clsRMA) and
-- load assembly (clsMontagemCarga). One procedure, pr_pedido_venda_grava, writes the XML every order's GerarXml
-- builds (/xml/dados_pedido_venda/dado_pedido_venda with its items, billing conditions and raw-material lines);
-- the segment _inclui/_altera procedures call it. The _seleciona procedures return the tables each Carregar reads.
DELIMITER $$

-- Header, items, billing conditions with instalments and raw-material lines of one order; p_cd NULL inserts.
CREATE OR REPLACE PROCEDURE pr_pedido_venda_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  IF p_cd IS NULL THEN
    INSERT INTO tb_pedido_venda (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_pedido_venda pv SET
    pv.cd_banco = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_banco'), ''),
    pv.cd_centro_custo_pdv = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_centro_custo_pdv'), ''),
    pv.cd_cliente = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_cliente'), ''),
    pv.cd_cliente_entrega = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_cliente_entrega'), ''),
    pv.cd_cliente_hospital = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_cliente_hospital'), ''),
    pv.cd_cliente_indicou_novo_cliente = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_cliente_indicou_novo_cliente'), ''),
    pv.cd_cliente_paciente = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_cliente_paciente'), ''),
    pv.cd_condicao_faturamento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_condicao_faturamento'), ''),
    pv.cd_contato_hospital = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_contato_hospital'), ''),
    pv.cd_empresa_admin = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_empresa_admin'), ''),
    pv.cd_endereco_cliente = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_endereco_cliente'), ''),
    pv.cd_endereco_cobranca = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_endereco_cobranca'), ''),
    pv.cd_endereco_compra = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_endereco_compra'), ''),
    pv.cd_endereco_entrega = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_endereco_entrega'), ''),
    pv.cd_endereco_hospital = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_endereco_hospital'), ''),
    pv.cd_endereco_presente = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_endereco_presente'), ''),
    pv.cd_executivo_conta = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_executivo_conta'), ''),
    pv.cd_fornecedor = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_fornecedor'), ''),
    pv.cd_inventario = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_inventario'), ''),
    pv.cd_inventario_destino = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_inventario_destino'), ''),
    pv.cd_modelo_comercial = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_modelo_comercial'), ''),
    pv.cd_motivo_retorno_pv = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_motivo_retorno_pv'), ''),
    pv.cd_obra = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_obra'), ''),
    pv.cd_orcamento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_orcamento'), ''),
    pv.cd_orcamento_observacao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_orcamento_observacao'), ''),
    pv.cd_pedido_venda_replicado = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_pedido_venda_replicado'), ''),
    pv.cd_pedido_venda_site = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_pedido_venda_site'), ''),
    pv.cd_pessoa = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_pessoa'), ''),
    pv.cd_pessoa_entrega = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_pessoa_entrega'), ''),
    pv.cd_plano_recebimento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_plano_recebimento'), ''),
    pv.cd_plataforma_integracao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_plataforma_integracao'), ''),
    pv.cd_politica_entrega = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_politica_entrega'), ''),
    pv.cd_promocao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_promocao'), ''),
    pv.cd_proposta_comercial = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_proposta_comercial'), ''),
    pv.cd_telefone = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_telefone'), ''),
    pv.cd_telefone_contato_hospital = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_telefone_contato_hospital'), ''),
    pv.cd_telefone_entrega = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_telefone_entrega'), ''),
    pv.cd_telefone_presente = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_telefone_presente'), ''),
    pv.cd_tipo_cliente_modelo_comercial = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_tipo_cliente_modelo_comercial'), ''),
    pv.cd_tipo_documento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_tipo_documento'), ''),
    pv.cd_tipo_pedido_venda = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_tipo_pedido_venda'), ''),
    pv.cd_tipo_segmento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_tipo_segmento'), ''),
    pv.cd_tipo_servico = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_tipo_servico'), ''),
    pv.cd_transportadora = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_transportadora'), ''),
    pv.cd_transportadora_redespacho = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_transportadora_redespacho'), ''),
    pv.cd_unidade_medida_nota_fiscal = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_unidade_medida_nota_fiscal'), ''),
    pv.ds_aplicacao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ds_aplicacao'), ''),
    pv.ds_briefing = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ds_briefing'), ''),
    pv.ds_cno = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ds_cno'), ''),
    pv.ds_contato = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ds_contato'), ''),
    pv.ds_end_obra = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ds_end_obra'), ''),
    pv.ds_instrucoes_embarque = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ds_instrucoes_embarque'), ''),
    pv.ds_lista_cor_selo = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ds_lista_cor_selo'), ''),
    pv.ds_mensagem = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ds_mensagem'), ''),
    pv.ds_modelo_comercial = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ds_modelo_comercial'), ''),
    pv.ds_nome_obra = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ds_nome_obra'), ''),
    pv.ds_obs_comerciais = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ds_obs_comerciais'), ''),
    pv.ds_obs_executivo = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ds_obs_executivo'), ''),
    pv.ds_obs_producao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ds_obs_producao'), ''),
    pv.ds_paciente = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ds_paciente'), ''),
    pv.ds_pais_origem = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ds_pais_origem'), ''),
    pv.ds_plano_recebimento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ds_plano_recebimento'), ''),
    pv.ds_politica_entrega = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ds_politica_entrega'), ''),
    pv.ds_prazo_enrega = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ds_prazo_enrega'), ''),
    pv.ds_prescritor = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ds_prescritor'), ''),
    pv.ds_responsavel = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ds_responsavel'), ''),
    pv.ds_tipo_cliente_modelo_comercial = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ds_tipo_cliente_modelo_comercial'), ''),
    pv.dt_entrega = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@dt_entrega'), ''),
    pv.dt_limite_porto = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@dt_limite_porto'), ''),
    pv.dt_prevista_comercial = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@dt_prevista_comercial'), ''),
    pv.fg_ecommerce = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_ecommerce'), ''),
    pv.fg_envia_material = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_envia_material'), ''),
    pv.fg_envio_selo = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_envio_selo'), ''),
    pv.fg_erro_separacao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_erro_separacao'), ''),
    pv.fg_excecao_faturamento_automatico = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_excecao_faturamento_automatico'), ''),
    pv.fg_expedicao_parcial = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_expedicao_parcial'), ''),
    pv.fg_feira = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_feira'), ''),
    pv.fg_impresso = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_impresso'), ''),
    pv.fg_inclui_produto_padrao_primeira_venda = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_inclui_produto_padrao_primeira_venda'), ''),
    pv.fg_intercompany = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_intercompany'), ''),
    pv.fg_item_pendente = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_item_pendente'), ''),
    pv.fg_liberado = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_liberado'), ''),
    pv.fg_liberado_assinatura = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_liberado_assinatura'), ''),
    pv.fg_liberado_comercial = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_liberado_comercial'), ''),
    pv.fg_liberado_financeiro = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_liberado_financeiro'), ''),
    pv.fg_meia_nota = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_meia_nota'), ''),
    pv.fg_orcamento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_orcamento'), ''),
    pv.fg_pedido_amostra = IF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_pedido_amostra') = '1', 1, 0),
    pv.fg_pedido_nao_finalizado = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_pedido_nao_finalizado'), ''),
    pv.fg_pedido_pdv = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_pedido_pdv'), ''),
    pv.fg_pedido_servico = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_pedido_servico'), ''),
    pv.fg_pedido_terceirizacao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_pedido_terceirizacao'), ''),
    pv.fg_pedido_venda_encerra_expedicao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_pedido_venda_encerra_expedicao'), ''),
    pv.fg_pedido_venda_nfc = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_pedido_venda_nfc'), ''),
    pv.fg_pedido_venda_troca = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_pedido_venda_troca'), ''),
    pv.fg_permite_nfce = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_permite_nfce'), ''),
    pv.fg_picking_list_impresso = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_picking_list_impresso'), ''),
    pv.fg_primeira_venda = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_primeira_venda'), ''),
    pv.fg_reposicao_interna = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_reposicao_interna'), ''),
    pv.fg_reserva_pre_picking = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_reserva_pre_picking'), ''),
    pv.fg_teleatendimento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_teleatendimento'), ''),
    pv.fg_tem_presente = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_tem_presente'), ''),
    pv.fg_utiliza_preco_fixo = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@fg_utiliza_preco_fixo'), ''),
    pv.ind_aprovacao_orcamento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_aprovacao_orcamento'), ''),
    pv.ind_cliente_faturamento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_cliente_faturamento'), ''),
    pv.ind_destinacao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_destinacao'), ''),
    pv.ind_dolar_faturamento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_dolar_faturamento'), ''),
    pv.ind_frete = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_frete'), ''),
    pv.ind_impressao_feira = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_impressao_feira'), ''),
    pv.ind_incoterms = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_incoterms'), ''),
    pv.ind_indexado = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_indexado'), ''),
    pv.ind_modo_lancamento_financeiro = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_modo_lancamento_financeiro'), ''),
    pv.ind_pre_faturamento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_pre_faturamento'), ''),
    pv.ind_replicado = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_replicado'), ''),
    pv.ind_status_financeiro = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_status_financeiro'), ''),
    pv.ind_status_pedido_MLB = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_status_pedido_MLB'), ''),
    pv.ind_status_pedido_venda = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_status_pedido_venda'), ''),
    pv.ind_status_picking_wms = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_status_picking_wms'), ''),
    pv.ind_status_transporte = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_status_transporte'), ''),
    pv.ind_tipo_desconto = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_tipo_desconto'), ''),
    pv.ind_tipo_desconto_cliente = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_tipo_desconto_cliente'), ''),
    pv.ind_tipo_entrega = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_tipo_entrega'), ''),
    pv.ind_tipo_logistica = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_tipo_logistica'), ''),
    pv.ind_tipo_loja = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_tipo_loja'), ''),
    pv.ind_tipo_pedido_venda = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_tipo_pedido_venda'), ''),
    pv.ind_tipo_venda = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@ind_tipo_venda'), ''),
    pv.nr_DI = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_DI'), ''),
    pv.nr_chave_referenciada = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_chave_referenciada'), ''),
    pv.nr_cnpj_pv = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_cnpj_pv'), ''),
    pv.nr_codigo_aprovacao_cartao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_codigo_aprovacao_cartao'), ''),
    pv.nr_codigo_modelo_comercial = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_codigo_modelo_comercial'), ''),
    pv.nr_codigo_proposta = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_codigo_proposta'), ''),
    pv.nr_codigo_requisicao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_codigo_requisicao'), ''),
    pv.nr_codigo_tid = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_codigo_tid'), ''),
    pv.nr_cpf_consumidor = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_cpf_consumidor'), ''),
    pv.nr_cpf_pv = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_cpf_pv'), ''),
    pv.nr_dias_entrega = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_dias_entrega'), ''),
    pv.nr_entrega = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_entrega'), ''),
    pv.nr_nsu = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_nsu'), ''),
    pv.nr_orcamento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_orcamento'), ''),
    pv.nr_ordem_compra = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_ordem_compra'), ''),
    pv.nr_perc_desconto_ate_vencimento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_perc_desconto_ate_vencimento'), ''),
    pv.nr_perc_desconto_boleto = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_perc_desconto_boleto'), ''),
    pv.nr_perc_desconto_padrao_modelo_comercial = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_perc_desconto_padrao_modelo_comercial'), ''),
    pv.nr_perc_desconto_pedido = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_perc_desconto_pedido'), ''),
    pv.nr_perc_margem = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_perc_margem'), ''),
    pv.nr_perc_markup_venda = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_perc_markup_venda'), ''),
    pv.nr_perc_venda = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_perc_venda'), ''),
    pv.nr_peso_bruto_nota_fiscal = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_peso_bruto_nota_fiscal'), ''),
    pv.nr_peso_bruto_pedido = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_peso_bruto_pedido'), ''),
    pv.nr_peso_limite = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_peso_limite'), ''),
    pv.nr_peso_liquido_nota_fiscal = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_peso_liquido_nota_fiscal'), ''),
    pv.nr_quantidade_container = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_quantidade_container'), ''),
    pv.nr_quantidade_maxima_itens_por_dia = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_quantidade_maxima_itens_por_dia'), ''),
    pv.nr_quantidade_maxima_pedido_venda_por_dia = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_quantidade_maxima_pedido_venda_por_dia'), ''),
    pv.nr_quantidade_maxima_pontos_por_dia = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_quantidade_maxima_pontos_por_dia'), ''),
    pv.nr_quantidade_minima_itens_por_dia = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_quantidade_minima_itens_por_dia'), ''),
    pv.nr_quantidade_minima_pontos_por_dia = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_quantidade_minima_pontos_por_dia'), ''),
    pv.nr_quantidade_nota_fiscal = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_quantidade_nota_fiscal'), ''),
    pv.nr_quantidade_pedido_realizado_dia = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_quantidade_pedido_realizado_dia'), ''),
    pv.nr_quantidade_total_ponto_concedido_cliente_indicou = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_quantidade_total_ponto_concedido_cliente_indicou'), ''),
    pv.nr_quantidade_total_ponto_concedido_cliente_pv = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_quantidade_total_ponto_concedido_cliente_pv'), ''),
    pv.nr_referencia = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_referencia'), ''),
    pv.nr_validade = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@nr_validade'), ''),
    pv.vlr_IPI = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_IPI'), ''),
    pv.vlr_antecipado_nf = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_antecipado_nf'), ''),
    pv.vlr_bonificado_faixa = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_bonificado_faixa'), ''),
    pv.vlr_comissao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_comissao'), ''),
    pv.vlr_cool_box = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_cool_box'), ''),
    pv.vlr_corretagem = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_corretagem'), ''),
    pv.vlr_credito_utilizado = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_credito_utilizado'), ''),
    pv.vlr_desconto_adicional_pv = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_desconto_adicional_pv'), ''),
    pv.vlr_desconto_avista = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_desconto_avista'), ''),
    pv.vlr_desconto_boleto = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_desconto_boleto'), ''),
    pv.vlr_desconto_faixa = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_desconto_faixa'), ''),
    pv.vlr_desconto_produto_reais = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_desconto_produto_reais'), ''),
    pv.vlr_despachante = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_despachante'), ''),
    pv.vlr_despesas = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_despesas'), ''),
    pv.vlr_despesas_aduaneiras_simulacao_cotacao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_despesas_aduaneiras_simulacao_cotacao'), ''),
    pv.vlr_dolar_faturamento = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_dolar_faturamento'), ''),
    pv.vlr_dolar_simulacao_cotacao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_dolar_simulacao_cotacao'), ''),
    pv.vlr_encargos_cliente = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_encargos_cliente'), ''),
    pv.vlr_frete = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_frete'), ''),
    pv.vlr_frete_nacional_internacional = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_frete_nacional_internacional'), ''),
    pv.vlr_frete_simulacao_cotacao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_frete_simulacao_cotacao'), ''),
    pv.vlr_lucro_percentual = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_lucro_percentual'), ''),
    pv.vlr_lucro_reais = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_lucro_reais'), ''),
    pv.vlr_margem_simulacao_cotacao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_margem_simulacao_cotacao'), ''),
    pv.vlr_markup_venda = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_markup_venda'), ''),
    pv.vlr_net = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_net'), ''),
    pv.vlr_pago_antecipado = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_pago_antecipado'), ''),
    pv.vlr_previsao_cofins = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_previsao_cofins'), ''),
    pv.vlr_previsao_fundo_pobreza = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_previsao_fundo_pobreza'), ''),
    pv.vlr_previsao_icms = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_previsao_icms'), ''),
    pv.vlr_previsao_icms_st = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_previsao_icms_st'), ''),
    pv.vlr_previsao_ipi = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_previsao_ipi'), ''),
    pv.vlr_previsao_pis = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_previsao_pis'), ''),
    pv.vlr_siscomex_simulacao_cotacao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_siscomex_simulacao_cotacao'), ''),
    pv.vlr_total = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_total'), ''),
    pv.vlr_total_faturamento_real = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_total_faturamento_real'), ''),
    pv.vlr_total_ii = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_total_ii'), ''),
    pv.vlr_total_taxa_armazenagem = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@vlr_total_taxa_armazenagem'), ''),
    pv.cd_usuario_alteracao = p_cd_usuario,
    pv.dt_alteracao = NOW()
  WHERE pv.cd_pedido_venda = p_cd;
  DELETE FROM tb_pedido_venda_produto WHERE tb_pedido_venda_produto.cd_pedido_venda = p_cd;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto)');
  WHILE i <= n DO
    INSERT INTO tb_pedido_venda_produto (cd_pedido_venda, cd_produto, cd_acabamento, cd_artigo, cd_categoria, cd_cores, cd_nomenclatura, cd_pedido_compra_edi, cd_produto_kit, cd_subcategoria, cd_tipo_cliente_tabela, ds_acabamento, ds_artigo, ds_cores, ds_nomenclatura, dt_validade_produto, fg_brinde, fg_excecao_ipi, fg_preco_abaixo_minimo, fg_produto_padrao_obrigatorio_modelo_comercial, fg_resgate_ponto_programa_milha, fg_servico, ind_picking_wms, ind_tipo, nr_codigo_fornecedor, nr_codigo_requisicao_compra, nr_diluicao, nr_icms, nr_ipi, nr_lote, nr_lote_produto, nr_numero_serie, nr_perc_comissao, nr_perc_comissao_supervisor_imediato, nr_perc_desconto, nr_perc_desconto_adicional, nr_perc_desconto_cliente, nr_perc_desconto_pedido, nr_perc_margem, nr_peso, nr_previsao_aliquota_cofins, nr_previsao_aliquota_icms, nr_previsao_aliquota_ii, nr_previsao_aliquota_ipi, nr_previsao_aliquota_mva, nr_quantidade, nr_quantidade_atendida, nr_quantidade_ponto_unitario_modelo_comercial, nr_quantidade_prepicking, nr_quantidade_reserva_wms, nr_sequencia_digitacao, nr_situacao_tributaria, vlr_adicional, vlr_bc_cofins, vlr_bc_icms, vlr_custo, vlr_custo_total, vlr_desconto_uf, vlr_mao_de_obra_servico, vlr_pis, vlr_preco_euro, vlr_preco_tabela, vlr_preco_venda_completo, vlr_previsao_bc_st, vlr_previsao_cofins, vlr_previsao_ipi, vlr_previsao_st, vlr_produto, vlr_taxa_servico, vlr_unitario, vlr_unitario_original)
    VALUES (p_cd,
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/dado_produto/@cd_produto')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@cd_acabamento')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@cd_artigo')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@cd_categoria')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@cd_cores')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@cd_nomenclatura')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@cd_pedido_compra_edi')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@cd_produto_kit')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@cd_subcategoria')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@cd_tipo_cliente_tabela')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@ds_acabamento')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@ds_artigo')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@ds_cores')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@ds_nomenclatura')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@dt_validade_produto')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@fg_brinde')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@fg_excecao_ipi')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@fg_preco_abaixo_minimo')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@fg_produto_padrao_obrigatorio_modelo_comercial')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@fg_resgate_ponto_programa_milha')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@fg_servico')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@ind_picking_wms')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@ind_tipo')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_codigo_fornecedor')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_codigo_requisicao_compra')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_diluicao')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_icms')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_ipi')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_lote')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_lote_produto')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_numero_serie')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_perc_comissao')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_perc_comissao_supervisor_imediato')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_perc_desconto')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_perc_desconto_adicional')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_perc_desconto_cliente')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_perc_desconto_pedido')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_perc_margem')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_peso')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_previsao_aliquota_cofins')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_previsao_aliquota_icms')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_previsao_aliquota_ii')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_previsao_aliquota_ipi')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_previsao_aliquota_mva')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_quantidade')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_quantidade_atendida')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_quantidade_ponto_unitario_modelo_comercial')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_quantidade_prepicking')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_quantidade_reserva_wms')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_sequencia_digitacao')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@nr_situacao_tributaria')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@vlr_adicional')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@vlr_bc_cofins')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@vlr_bc_icms')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@vlr_custo')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@vlr_custo_total')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@vlr_desconto_uf')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@vlr_mao_de_obra_servico')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@vlr_pis')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@vlr_preco_euro')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@vlr_preco_tabela')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@vlr_preco_venda_completo')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@vlr_previsao_bc_st')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@vlr_previsao_cofins')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@vlr_previsao_ipi')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@vlr_previsao_st')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@vlr_produto')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@vlr_taxa_servico')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@vlr_unitario')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_produto[', i, ']/@vlr_unitario_original')), ''));
    SET i = i + 1;
  END WHILE;
  DELETE FROM tb_pedido_venda_condicao_faturamento WHERE tb_pedido_venda_condicao_faturamento.cd_pedido_venda = p_cd;
  SET i = 1;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_pedido_venda/dado_pedido_venda/dados_condicao_faturamento/dado_condicao_faturamento)');
  WHILE i <= n DO
    INSERT INTO tb_pedido_venda_condicao_faturamento (cd_pedido_venda, cd_tipo_documento, cd_condicao_faturamento, vlr_condicao_faturamento)
    VALUES (p_cd, NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dados_condicao_faturamento/dado_condicao_faturamento[', i, ']/@cd_tipo_documento')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dados_condicao_faturamento/dado_condicao_faturamento[', i, ']/@cd_condicao_faturamento')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dados_condicao_faturamento/dado_condicao_faturamento[', i, ']/@vlr_condicao_faturamento')), ''));
    SET i = i + 1;
  END WHILE;
  DELETE FROM tb_pedido_venda_condicao_faturamento_parcela WHERE tb_pedido_venda_condicao_faturamento_parcela.cd_pedido_venda = p_cd;
  SET i = 1;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_pedido_venda/dado_pedido_venda/dados_condicao_faturamento/dados_condicao_faturamento_parcela/dado_condicao_faturamento_parcela)');
  WHILE i <= n DO
    INSERT INTO tb_pedido_venda_condicao_faturamento_parcela (cd_pedido_venda, cd_pedido_venda_condicao_faturamento, dt_vencimento, vlr_parcela)
    VALUES (p_cd, NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dados_condicao_faturamento/dados_condicao_faturamento_parcela/dado_condicao_faturamento_parcela[', i, ']/@cd_pedido_venda_condicao_faturamento')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dados_condicao_faturamento/dados_condicao_faturamento_parcela/dado_condicao_faturamento_parcela[', i, ']/@dt_vencimento')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dados_condicao_faturamento/dados_condicao_faturamento_parcela/dado_condicao_faturamento_parcela[', i, ']/@vlr_parcela')), ''));
    SET i = i + 1;
  END WHILE;
  DELETE FROM tb_pedido_venda_materia_prima WHERE tb_pedido_venda_materia_prima.cd_pedido_venda = p_cd;
  SET i = 1;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_materia_prima)');
  WHILE i <= n DO
    INSERT INTO tb_pedido_venda_materia_prima (cd_pedido_venda, cd_materia_prima, vlr_unitario, nr_quantidade, nr_ipi, nr_icms, vlr_total, nr_ordem_compra)
    VALUES (p_cd, NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_materia_prima[', i, ']//dado_materia_prima/@cd_materia_prima')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_materia_prima[', i, ']/@vlr_unitario')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_materia_prima[', i, ']/@nr_quantidade')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_materia_prima[', i, ']/@nr_ipi')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_materia_prima[', i, ']/@nr_icms')), ''), NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_materia_prima[', i, ']/@vlr_total')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_venda/dado_pedido_venda/dado_pedido_venda_materia_prima[', i, ']/@nr_ordem_compra')), ''));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_pedido_venda_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_pedido_venda_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_pedido_venda;
END$$

CREATE OR REPLACE PROCEDURE pr_pedido_venda_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_pedido_venda'), '');
  CALL pr_pedido_venda_grava(p_xml, p_cd_usuario, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_pedido_venda_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_pedido_venda_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_pedido_venda;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_pedido_venda_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_pedido_venda'), '');
  CALL pr_pedido_venda_grava(p_xml, p_cd_usuario, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_pedido_venda_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_pedido_venda_grava(p_xml, p_cd_usuario, v_cd);
  CALL pr_segmento_tinta_pedido_venda_medidas_grava(p_xml, v_cd);
  SELECT v_cd AS cd_pedido_venda;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_pedido_venda_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_pedido_venda'), '');
  CALL pr_pedido_venda_grava(p_xml, p_cd_usuario, v_cd);
  CALL pr_segmento_tinta_pedido_venda_medidas_grava(p_xml, v_cd);
END$$

-- The Tinta order's product measures (DicMedidas: dados_medidas/dado_medida_produto/dado_medida_produto_especificacao),
-- which CarregarMedidas reads back: replaced by the ones sent when the order carries any.
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_pedido_venda_medidas_grava(IN p_xml LONGTEXT, IN p_cd_pedido_venda INT)
BEGIN
  IF fn_xml_texto(p_xml, 'count(/xml/dados_pedido_venda/dado_pedido_venda/dados_medidas)') > 0 THEN
    CALL pr_xml_linhas_grava(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/dados_medidas/dado_medida_produto/dado_medida_produto_especificacao',
      'tb_pedido_venda_medida_produto', 'cd_pedido_venda', p_cd_pedido_venda);
  END IF;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_pedido_venda_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_pedido_venda_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_pedido_venda;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_pedido_venda_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_pedido_venda'), '');
  CALL pr_pedido_venda_grava(p_xml, p_cd_usuario, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_Distribuicao_pedido_venda_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_pedido_venda_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_pedido_venda;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_Distribuicao_pedido_venda_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_pedido_venda'), '');
  CALL pr_pedido_venda_grava(p_xml, p_cd_usuario, v_cd);
END$$

-- The orders the segment selects below read: tmp_pedido_venda holds the codes that pass the common filters.
CREATE OR REPLACE PROCEDURE pr_pedido_venda_filtra(IN p_cd_cliente INT, IN p_cd_executivo_conta INT, IN p_ind_status_pedido_venda INT,
  IN p_cd_pedido_venda_pesq INT, IN p_cd_pedido_venda INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_pedido_venda;
  CREATE TEMPORARY TABLE tmp_pedido_venda AS SELECT pv.cd_pedido_venda FROM tb_pedido_venda pv
  WHERE (p_cd_cliente IS NULL OR pv.cd_cliente = p_cd_cliente)
    AND (p_cd_executivo_conta IS NULL OR pv.cd_executivo_conta = p_cd_executivo_conta)
    AND (IFNULL(p_ind_status_pedido_venda, 0) = 0 OR pv.ind_status_pedido_venda = p_ind_status_pedido_venda)
    AND (p_cd_pedido_venda_pesq IS NULL OR pv.cd_pedido_venda = p_cd_pedido_venda_pesq)
    AND (p_cd_pedido_venda IS NULL OR pv.cd_pedido_venda = p_cd_pedido_venda);
END$$

-- clsPedidoVenda (and Bebida/Cosmetico) Carregar and PesquisarProd: header, items, instalments.
CREATE OR REPLACE PROCEDURE pr_pedido_venda_seleciona(IN p_cd_cliente INT, IN p_cd_executivo_conta INT, IN p_ind_status_pedido_venda INT,
  IN p_cd_categoria_produto INT, IN p_cd_pedido_venda_pesq INT, IN p_cd_pedido_venda INT)
BEGIN
  CALL pr_pedido_venda_filtra(p_cd_cliente, p_cd_executivo_conta, p_ind_status_pedido_venda, p_cd_pedido_venda_pesq, p_cd_pedido_venda);
  SELECT pv.* FROM vw_pedido_venda pv JOIN tmp_pedido_venda t ON t.cd_pedido_venda = pv.cd_pedido_venda
  ORDER BY pv.cd_pedido_venda;
  SELECT pvp.* FROM vw_pedido_venda_produto pvp
  WHERE pvp.cd_pedido_venda IN (SELECT t.cd_pedido_venda FROM tmp_pedido_venda t)
  ORDER BY pvp.cd_pedido_venda, pvp.cd_pedido_venda_produto;
  SELECT p.cd_pedido_venda_condicao_faturamento, p.dt_vencimento, p.vlr_parcela
  FROM tb_pedido_venda_condicao_faturamento_parcela p JOIN tmp_pedido_venda t ON t.cd_pedido_venda = p.cd_pedido_venda;
  DROP TEMPORARY TABLE tmp_pedido_venda;
END$$

-- Segmento.Terceirista.clsPedidoVenda Carregar (order code 6th, partilha flag 8th) and PesquisarProd: header,
-- items, shipping packages/reserve, promotion prizes, promotions, packages, billing conditions and instalments.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_pedido_venda_seleciona(IN p_cd_cliente INT, IN p_cd_executivo_conta INT, IN p_ind_status_pedido_venda INT,
  IN p_cd_categoria_produto INT, IN p_cd_pedido_venda_pesq INT, IN p_cd_pedido_venda INT,
  IN p_fg_expedicao INT, IN p_fg_partilha TINYINT(1))
BEGIN
  CALL pr_pedido_venda_filtra(p_cd_cliente, p_cd_executivo_conta, p_ind_status_pedido_venda, p_cd_pedido_venda_pesq, p_cd_pedido_venda);
  SELECT pv.* FROM vw_pedido_venda pv JOIN tmp_pedido_venda t ON t.cd_pedido_venda = pv.cd_pedido_venda
  ORDER BY pv.cd_pedido_venda;
  SELECT pvp.* FROM vw_pedido_venda_produto pvp
  WHERE pvp.cd_pedido_venda IN (SELECT t.cd_pedido_venda FROM tmp_pedido_venda t)
  ORDER BY pvp.cd_pedido_venda, pvp.cd_pedido_venda_produto;
  SELECT CAST(NULL AS SIGNED) AS cd_materia_prima, CAST(NULL AS SIGNED) AS cd_produto, CAST(NULL AS DECIMAL(18,4)) AS nr_quantidade,
    CAST(NULL AS DECIMAL(18,4)) AS nr_volume, CAST(NULL AS SIGNED) AS cd_produto_kit LIMIT 0;
  SELECT CAST(NULL AS SIGNED) AS cd_promocao_premio_produto, CAST(NULL AS SIGNED) AS cd_promocao_premio_categoria_subcategoria,
    CAST(NULL AS SIGNED) AS nr_quantidade LIMIT 0;
  SELECT pv.cd_promocao FROM tb_pedido_venda pv JOIN tmp_pedido_venda t ON t.cd_pedido_venda = pv.cd_pedido_venda WHERE pv.cd_promocao IS NOT NULL;
  SELECT CAST(NULL AS SIGNED) AS cd_produto, CAST(NULL AS SIGNED) AS cd_materia_prima, CAST(NULL AS SIGNED) AS nr_quantidade,
    CAST(NULL AS DECIMAL(18,4)) AS vlr_embalagem LIMIT 0;
  SELECT c.cd_pedido_venda_condicao_faturamento, c.cd_tipo_documento, c.cd_condicao_faturamento, c.vlr_condicao_faturamento
  FROM tb_pedido_venda_condicao_faturamento c JOIN tmp_pedido_venda t ON t.cd_pedido_venda = c.cd_pedido_venda;
  SELECT p.cd_pedido_venda_condicao_faturamento, p.dt_vencimento, p.vlr_parcela
  FROM tb_pedido_venda_condicao_faturamento_parcela p JOIN tmp_pedido_venda t ON t.cd_pedido_venda = p.cd_pedido_venda;
  DROP TEMPORARY TABLE tmp_pedido_venda;
END$$

-- Segmento.Terceirista.clsPedidoVenda.CarregarAjustado (PCP): header, items, shipping packages, goods-return
-- invoices, billing conditions.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_pedido_venda_seleciona_ajustado_PCP(IN p_cd_pedido_venda INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_pedido_venda;
  CREATE TEMPORARY TABLE tmp_pedido_venda AS SELECT pv.cd_pedido_venda FROM tb_pedido_venda pv
  WHERE pv.cd_pedido_venda = p_cd_pedido_venda;
  SELECT pv.* FROM vw_pedido_venda pv JOIN tmp_pedido_venda t ON t.cd_pedido_venda = pv.cd_pedido_venda
  ORDER BY pv.cd_pedido_venda;
  SELECT pvp.* FROM vw_pedido_venda_produto pvp
  WHERE pvp.cd_pedido_venda IN (SELECT t.cd_pedido_venda FROM tmp_pedido_venda t)
  ORDER BY pvp.cd_pedido_venda, pvp.cd_pedido_venda_produto;
  SELECT CAST(NULL AS SIGNED) AS cd_materia_prima, CAST(NULL AS SIGNED) AS cd_produto, CAST(NULL AS DECIMAL(18,4)) AS nr_quantidade,
    CAST(NULL AS DECIMAL(18,4)) AS nr_volume, CAST(NULL AS SIGNED) AS cd_produto_kit LIMIT 0;
  SELECT CAST(NULL AS SIGNED) AS nr_nota_fiscal LIMIT 0;
  SELECT c.cd_pedido_venda_condicao_faturamento, c.cd_tipo_documento, c.cd_condicao_faturamento, c.vlr_condicao_faturamento
  FROM tb_pedido_venda_condicao_faturamento c JOIN tmp_pedido_venda t ON t.cd_pedido_venda = c.cd_pedido_venda;
  DROP TEMPORARY TABLE tmp_pedido_venda;
END$$

-- Segmento.Tinta.clsPedidoVenda.CarregarAjustado (PCP): the same tables as Carregar.
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_pedido_venda_seleciona_ajustado_PCP(IN p_cd_pedido_venda INT)
BEGIN
  CALL pr_segmento_tinta_pedido_venda_seleciona(NULL, NULL, NULL, NULL, NULL, p_cd_pedido_venda);
END$$

-- Segmento.Tinta.clsPedidoVenda Carregar (order code 6th): header (without cd_plataforma_integracao and
-- cd_pedido_venda_site, which Carregar adds itself), items, packages, shipping packages, picking (one column: none),
-- quote, events, export receipt plan, billing conditions and instalments.
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_pedido_venda_seleciona(IN p_cd_cliente INT, IN p_cd_executivo_conta INT, IN p_ind_status_pedido_venda INT,
  IN p_cd_categoria_produto INT, IN p_cd_pedido_venda_pesq INT, IN p_cd_pedido_venda INT)
BEGIN
  CALL pr_pedido_venda_filtra(p_cd_cliente, p_cd_executivo_conta, p_ind_status_pedido_venda, p_cd_pedido_venda_pesq, p_cd_pedido_venda);
  SELECT pv.cd_pedido_venda,
    pv.dt_inclusao,
    pv.cd_banco,
    pv.cd_cliente,
    pv.cd_cliente_entrega,
    pv.cd_condicao_faturamento,
    pv.cd_endereco_cliente,
    pv.cd_endereco_cobranca,
    pv.cd_endereco_entrega,
    pv.cd_executivo_conta,
    pv.cd_obra,
    pv.cd_orcamento_observacao,
    pv.cd_pedido_venda_replicado,
    pv.cd_pessoa,
    pv.cd_pessoa_entrega,
    pv.cd_proposta_comercial,
    pv.cd_telefone,
    pv.cd_telefone_entrega,
    pv.cd_tipo_documento,
    pv.cd_tipo_segmento,
    pv.cd_transportadora,
    pv.cd_unidade_medida_nota_fiscal,
    pv.ds_aplicacao,
    pv.ds_cno,
    (SELECT cf.ds_condicao_faturamento FROM tb_condicao_faturamento cf WHERE cf.cd_condicao_faturamento = pv.cd_condicao_faturamento) AS ds_condicao_faturamento,
    pv.ds_end_obra,
    pv.ds_instrucoes_embarque,
    CAST(NULL AS CHAR) AS ds_nome_executivo_conta,
    (SELECT c.ds_nome_fantasia FROM tb_cliente c WHERE c.cd_cliente = pv.cd_cliente) AS ds_nome_fantasia_cliente,
    pv.ds_nome_obra,
    pv.ds_obs_comerciais,
    pv.ds_obs_executivo,
    pv.ds_obs_producao,
    pv.ds_prazo_enrega,
    (SELECT c.ds_razao_social FROM tb_cliente c WHERE c.cd_cliente = pv.cd_cliente) AS ds_razao_social_cliente,
    CAST(NULL AS CHAR) AS ds_tipo_documento,
    pv.dt_entrega,
    pv.dt_limite_porto,
    pv.dt_prevista_comercial,
    pv.fg_intercompany,
    pv.fg_item_pendente,
    pv.fg_liberado,
    pv.fg_liberado_assinatura,
    pv.fg_liberado_comercial,
    pv.fg_liberado_financeiro,
    pv.fg_orcamento,
    pv.ind_aprovacao_orcamento,
    pv.ind_destinacao,
    pv.ind_dolar_faturamento,
    pv.ind_frete,
    pv.ind_incoterms,
    pv.ind_indexado,
    pv.ind_replicado,
    pv.ind_status_pedido_venda,
    pv.ind_tipo_entrega,
    (SELECT t.ds_razao_social FROM tb_transportadora t WHERE t.cd_transportadora = pv.cd_transportadora) AS nome_transportadora,
    pv.nr_codigo_requisicao,
    pv.nr_entrega,
    pv.nr_ordem_compra,
    pv.nr_perc_desconto_pedido,
    pv.nr_perc_markup_venda,
    pv.nr_peso_bruto_nota_fiscal,
    pv.nr_peso_limite,
    pv.nr_peso_liquido_nota_fiscal,
    pv.nr_quantidade_container,
    pv.nr_quantidade_nota_fiscal,
    pv.nr_validade,
    pv.vlr_comissao,
    pv.vlr_credito_utilizado,
    pv.vlr_desconto_adicional_pv,
    pv.vlr_dolar_faturamento,
    pv.vlr_frete,
    pv.vlr_markup_venda,
    pv.vlr_net,
    pv.vlr_previsao_icms,
    pv.vlr_previsao_icms_st,
    pv.vlr_previsao_ipi,
    pv.vlr_total,
    pv.vlr_total_faturamento_real
  FROM tb_pedido_venda pv JOIN tmp_pedido_venda t ON t.cd_pedido_venda = pv.cd_pedido_venda
  ORDER BY pv.cd_pedido_venda;
  SELECT pvp.* FROM vw_pedido_venda_produto pvp
  WHERE pvp.cd_pedido_venda IN (SELECT t.cd_pedido_venda FROM tmp_pedido_venda t)
  ORDER BY pvp.cd_pedido_venda, pvp.cd_pedido_venda_produto;
  SELECT CAST(NULL AS SIGNED) AS cd_produto, CAST(NULL AS SIGNED) AS cd_materia_prima, CAST(NULL AS SIGNED) AS nr_quantidade,
    CAST(NULL AS DECIMAL(18,4)) AS vlr_embalagem LIMIT 0;
  SELECT CAST(NULL AS SIGNED) AS cd_materia_prima, CAST(NULL AS SIGNED) AS cd_produto, CAST(NULL AS DECIMAL(18,4)) AS nr_quantidade,
    CAST(NULL AS DECIMAL(18,4)) AS nr_volume LIMIT 0;
  SELECT CAST(NULL AS SIGNED) AS cd_produto LIMIT 0;
  SELECT pv.cd_orcamento FROM tb_pedido_venda pv JOIN tmp_pedido_venda t ON t.cd_pedido_venda = pv.cd_pedido_venda WHERE pv.cd_orcamento IS NOT NULL;
  SELECT CAST(NULL AS SIGNED) AS cd_pedido_venda_condicao_recebimento, CAST(NULL AS DECIMAL(18,4)) AS nr_percentual,
    CAST(NULL AS DECIMAL(18,4)) AS nr_valor, CAST(NULL AS CHAR) AS ds_evento LIMIT 0;
  SELECT CAST(NULL AS SIGNED) AS cd_plano_recebimento_exportacao, CAST(NULL AS SIGNED) AS nr_perc_plano_recebimento LIMIT 0;
  SELECT c.cd_pedido_venda_condicao_faturamento, c.cd_tipo_documento, c.cd_condicao_faturamento, c.vlr_condicao_faturamento
  FROM tb_pedido_venda_condicao_faturamento c JOIN tmp_pedido_venda t ON t.cd_pedido_venda = c.cd_pedido_venda;
  SELECT p.cd_pedido_venda_condicao_faturamento, p.dt_vencimento, p.vlr_parcela
  FROM tb_pedido_venda_condicao_faturamento_parcela p JOIN tmp_pedido_venda t ON t.cd_pedido_venda = p.cd_pedido_venda;
  DROP TEMPORARY TABLE tmp_pedido_venda;
END$$

-- Segmento.Usinagem.clsPedidoVenda Carregar (order code 6th): header, items, raw-material lines, categories.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_pedido_venda_seleciona(IN p_cd_cliente INT, IN p_cd_executivo_conta INT, IN p_ind_status_pedido_venda INT,
  IN p_cd_categoria_produto INT, IN p_cd_pedido_venda_pesq INT, IN p_cd_pedido_venda INT)
BEGIN
  CALL pr_pedido_venda_filtra(p_cd_cliente, p_cd_executivo_conta, p_ind_status_pedido_venda, p_cd_pedido_venda_pesq, p_cd_pedido_venda);
  SELECT pv.* FROM vw_pedido_venda pv JOIN tmp_pedido_venda t ON t.cd_pedido_venda = pv.cd_pedido_venda
  ORDER BY pv.cd_pedido_venda;
  SELECT pvp.* FROM vw_pedido_venda_produto pvp
  WHERE pvp.cd_pedido_venda IN (SELECT t.cd_pedido_venda FROM tmp_pedido_venda t)
  ORDER BY pvp.cd_pedido_venda, pvp.cd_pedido_venda_produto;
  SELECT m.cd_pedido_venda, m.cd_materia_prima, m.vlr_unitario, m.nr_quantidade, m.nr_icms, m.nr_ipi, m.vlr_total, m.nr_ordem_compra
  FROM tb_pedido_venda_materia_prima m JOIN tmp_pedido_venda t ON t.cd_pedido_venda = m.cd_pedido_venda;
  SELECT CAST(NULL AS SIGNED) AS cd_categoria LIMIT 0;
  DROP TEMPORARY TABLE tmp_pedido_venda;
END$$

-- Segmento.Distribuicao.clsPedidoVenda Carregar (order code only): header, items.
CREATE OR REPLACE PROCEDURE pr_segmento_Distribuicao_pedido_venda_seleciona(IN p_cd_pedido_venda INT)
BEGIN
  SELECT pv.* FROM vw_pedido_venda pv
  WHERE pv.cd_pedido_venda = p_cd_pedido_venda;
  SELECT pvp.* FROM vw_pedido_venda_produto pvp
  WHERE pvp.cd_pedido_venda = p_cd_pedido_venda
  ORDER BY pvp.cd_pedido_venda, pvp.cd_pedido_venda_produto;
END$$

-- Segmento.Terceirista.clsPedidoVenda.Pesquisar: the filters it passes that the order tables hold (proposal,
-- product category, invoice number, e-commerce, update-status, consolidation and franchisee are not kept here).
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_pedido_venda_seleciona_paginada(IN p_cd_cliente INT,
  IN p_nr_ordem_compra VARCHAR(200), IN p_cd_proposta VARCHAR(200), IN p_cd_executivo_conta INT, IN p_ind_status_pedido_venda INT,
  IN p_cd_categoria_produto INT, IN p_cd_pedido_venda INT, IN p_cd_pedido_venda_site VARCHAR(200), IN p_reservado VARCHAR(200),
  IN p_dt_inclusao_inicial DATETIME, IN p_dt_inclusao_final DATETIME, IN p_nr_nota_fiscal INT, IN p_fg_liberado TINYINT(1),
  IN p_ind_ecommerce INT, IN p_fg_atualiza_status TINYINT(1), IN p_ind_status_transporte INT, IN p_ind_status_financeiro INT,
  IN p_ind_tipo_pedido_venda INT, IN p_cd_centro_custo_pdv INT, IN p_ind_tipo_logistica INT, IN p_ind_status_pedido_MLB INT,
  IN p_fg_picking_list_impresso INT, IN p_fg_impresso INT, IN p_page INT, IN p_pagecount INT, IN p_sortexpression VARCHAR(100),
  IN p_fg_pedido_amostra INT, IN p_fg_feira TINYINT(1), IN p_cd_tipo_documento INT, IN p_dt_inclusao_inicial_pv DATETIME,
  IN p_dt_inclusao_final_pv DATETIME, IN p_cd_motivo_retorno_pv INT, IN p_cd_montagem_carga INT, IN p_fg_consolidado TINYINT(1),
  IN p_cd_franqueado INT, IN p_fg_reserva_pre_picking TINYINT(1), IN p_nr_referencia VARCHAR(200), IN p_cd_produto INT,
  IN p_cd_tipo_pedido_venda INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT pv.*, (SELECT c.ds_razao_social FROM tb_cliente c WHERE c.cd_cliente = pv.cd_cliente) AS ds_razao_social_cliente
  FROM tb_pedido_venda pv
  WHERE (p_cd_cliente IS NULL OR pv.cd_cliente = p_cd_cliente)
    AND (p_nr_ordem_compra IS NULL OR pv.nr_ordem_compra LIKE CONCAT(p_nr_ordem_compra, '%'))
    AND (p_cd_executivo_conta IS NULL OR pv.cd_executivo_conta = p_cd_executivo_conta)
    AND (IFNULL(p_ind_status_pedido_venda, 0) = 0 OR pv.ind_status_pedido_venda = p_ind_status_pedido_venda)
    AND (p_cd_pedido_venda IS NULL OR pv.cd_pedido_venda = p_cd_pedido_venda)
    AND (p_cd_pedido_venda_site IS NULL OR pv.cd_pedido_venda_site = p_cd_pedido_venda_site)
    AND (p_dt_inclusao_inicial IS NULL OR pv.dt_inclusao >= p_dt_inclusao_inicial)
    AND (p_dt_inclusao_final IS NULL OR pv.dt_inclusao < p_dt_inclusao_final + INTERVAL 1 DAY)
    AND (IFNULL(p_fg_liberado, 0) = 0 OR pv.fg_liberado = 1)
    AND (IFNULL(p_ind_status_transporte, -1) < 0 OR pv.ind_status_transporte = p_ind_status_transporte)
    AND (IFNULL(p_ind_status_financeiro, -1) < 0 OR pv.ind_status_financeiro = p_ind_status_financeiro)
    AND (p_ind_tipo_pedido_venda IS NULL OR pv.ind_tipo_pedido_venda = p_ind_tipo_pedido_venda)
    AND (p_cd_centro_custo_pdv IS NULL OR pv.cd_centro_custo_pdv = p_cd_centro_custo_pdv)
    AND (p_ind_tipo_logistica IS NULL OR pv.ind_tipo_logistica = p_ind_tipo_logistica)
    AND (p_ind_status_pedido_MLB IS NULL OR pv.ind_status_pedido_MLB = p_ind_status_pedido_MLB)
    AND (IFNULL(p_fg_picking_list_impresso, -1) NOT IN (0, 1) OR IFNULL(pv.fg_picking_list_impresso, 0) = p_fg_picking_list_impresso)
    AND (IFNULL(p_fg_impresso, -1) NOT IN (0, 1) OR IFNULL(pv.fg_impresso, 0) = p_fg_impresso)
    AND (IFNULL(p_fg_pedido_amostra, -1) NOT IN (0, 1) OR IFNULL(pv.fg_pedido_amostra, 0) = p_fg_pedido_amostra)
    AND (IFNULL(p_fg_feira, 0) = 0 OR pv.fg_feira = 1)
    AND (p_cd_tipo_documento IS NULL OR pv.cd_tipo_documento = p_cd_tipo_documento)
    AND (p_dt_inclusao_inicial_pv IS NULL OR pv.dt_inclusao >= p_dt_inclusao_inicial_pv)
    AND (p_dt_inclusao_final_pv IS NULL OR pv.dt_inclusao < p_dt_inclusao_final_pv + INTERVAL 1 DAY)
    AND (p_cd_motivo_retorno_pv IS NULL OR pv.cd_motivo_retorno_pv = p_cd_motivo_retorno_pv)
    AND (p_cd_montagem_carga IS NULL OR pv.cd_pedido_venda IN (SELECT m.cd_pedido_venda FROM tb_montagem_carga_pedido_venda m WHERE m.cd_montagem_carga = p_cd_montagem_carga))
    AND (IFNULL(p_fg_reserva_pre_picking, 0) = 0 OR pv.fg_reserva_pre_picking = 1)
    AND (p_nr_referencia IS NULL OR pv.nr_referencia = p_nr_referencia)
    AND (p_cd_produto IS NULL OR pv.cd_pedido_venda IN (SELECT i.cd_pedido_venda FROM tb_pedido_venda_produto i WHERE i.cd_produto = p_cd_produto))
    AND (p_cd_tipo_pedido_venda IS NULL OR pv.cd_tipo_pedido_venda = p_cd_tipo_pedido_venda)
  ORDER BY pv.cd_pedido_venda DESC LIMIT v_inicio, v_tamanho;
END$$

-- Segmento.Terceirista.clsPedidoVenda.PesquisarAplicativo: the orders a user placed (first value), in the
-- columns clsPedidoVendaAplicativo.CarregarApp reads, and their items after them, grouped by order.
CREATE OR REPLACE PROCEDURE pr_pedido_venda_seleciona_paginada_aplicativo(IN p_cd_usuario INT,
  IN p_nr_ordem_compra VARCHAR(200), IN p_cd_proposta VARCHAR(200), IN p_cd_executivo_conta INT, IN p_ind_status_pedido_venda INT,
  IN p_cd_categoria_produto INT, IN p_cd_pedido_venda INT, IN p_cd_pedido_venda_site VARCHAR(200), IN p_reservado VARCHAR(200),
  IN p_dt_inclusao_inicial DATETIME, IN p_dt_inclusao_final DATETIME, IN p_nr_nota_fiscal INT, IN p_fg_liberado TINYINT(1),
  IN p_ind_ecommerce INT, IN p_fg_atualiza_status TINYINT(1), IN p_ind_status_transporte INT, IN p_ind_status_financeiro INT,
  IN p_ind_tipo_pedido_venda INT, IN p_cd_centro_custo_pdv INT, IN p_ind_tipo_logistica INT, IN p_ind_status_pedido_MLB INT,
  IN p_fg_picking_list_impresso INT, IN p_page INT, IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_pedido_venda;
  CREATE TEMPORARY TABLE tmp_pedido_venda AS SELECT pv.cd_pedido_venda FROM tb_pedido_venda pv
  WHERE (p_cd_usuario IS NULL OR pv.cd_usuario_inclusao = p_cd_usuario)
    AND (p_cd_executivo_conta IS NULL OR pv.cd_executivo_conta = p_cd_executivo_conta)
    AND (IFNULL(p_ind_status_pedido_venda, 0) = 0 OR pv.ind_status_pedido_venda = p_ind_status_pedido_venda)
    AND (p_cd_pedido_venda IS NULL OR pv.cd_pedido_venda = p_cd_pedido_venda)
    AND (p_dt_inclusao_inicial IS NULL OR pv.dt_inclusao >= p_dt_inclusao_inicial)
    AND (p_dt_inclusao_final IS NULL OR pv.dt_inclusao < p_dt_inclusao_final + INTERVAL 1 DAY)
  ORDER BY pv.cd_pedido_venda DESC LIMIT v_inicio, v_tamanho;
  SELECT pv.cd_pedido_venda, pv.nr_quantidade_total_ponto_concedido_cliente_pv, pv.cd_cliente, pv.dt_inclusao, pv.vlr_total,
    pv.ind_status_pedido_venda, CAST(NULL AS DATETIME) AS dt_faturamento, CAST(NULL AS SIGNED) AS nr_nota_fiscal,
    CAST(NULL AS DECIMAL(18,4)) AS vlr_total_nf, CAST(NULL AS DATETIME) AS dt_vencimento, pv.dt_entrega,
    pv.cd_condicao_faturamento, pv.cd_empresa_admin
  FROM tb_pedido_venda pv JOIN tmp_pedido_venda t ON t.cd_pedido_venda = pv.cd_pedido_venda
  ORDER BY pv.cd_pedido_venda DESC;
  SELECT i.cd_pedido_venda, i.cd_produto, i.vlr_produto, i.vlr_unitario, i.nr_quantidade, i.fg_brinde,
    CAST(NULL AS CHAR) AS nr_codigo_produto, CAST(NULL AS CHAR) AS ds_produto
  FROM tb_pedido_venda_produto i JOIN tmp_pedido_venda t ON t.cd_pedido_venda = i.cd_pedido_venda
  ORDER BY i.cd_pedido_venda DESC, i.cd_pedido_venda_produto;
  DROP TEMPORARY TABLE tmp_pedido_venda;
END$$

-- clsPedidoVenda (Bebida, Cosmetico).Pesquisar: client, purchase order, executive, status, order, inclusion dates,
-- supplier and transport status.
CREATE OR REPLACE PROCEDURE pr_pedido_venda_seleciona_paginada(IN p_cd_cliente INT, IN p_nr_ordem_compra VARCHAR(200),
  IN p_cd_proposta VARCHAR(200), IN p_cd_executivo_conta INT, IN p_ind_status_pedido_venda INT, IN p_cd_categoria_produto INT,
  IN p_cd_pedido_venda INT, IN p_reservado VARCHAR(200), IN p_dt_inclusao_inicial DATETIME, IN p_dt_inclusao_final DATETIME,
  IN p_nr_serie VARCHAR(200), IN p_cd_fornecedor INT, IN p_cd_ordem_servico INT, IN p_cd_orcamento INT, IN p_ind_tipo INT,
  IN p_page INT, IN p_pagecount INT, IN p_sortexpression VARCHAR(100), IN p_ind_status_transporte INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT pv.*, (SELECT c.ds_razao_social FROM tb_cliente c WHERE c.cd_cliente = pv.cd_cliente) AS ds_razao_social_cliente
  FROM tb_pedido_venda pv
  WHERE (p_cd_cliente IS NULL OR pv.cd_cliente = p_cd_cliente)
    AND (p_nr_ordem_compra IS NULL OR pv.nr_ordem_compra LIKE CONCAT(p_nr_ordem_compra, '%'))
    AND (p_cd_executivo_conta IS NULL OR pv.cd_executivo_conta = p_cd_executivo_conta)
    AND (IFNULL(p_ind_status_pedido_venda, 0) = 0 OR pv.ind_status_pedido_venda = p_ind_status_pedido_venda)
    AND (p_cd_pedido_venda IS NULL OR pv.cd_pedido_venda = p_cd_pedido_venda)
    AND (p_dt_inclusao_inicial IS NULL OR pv.dt_inclusao >= p_dt_inclusao_inicial)
    AND (p_dt_inclusao_final IS NULL OR pv.dt_inclusao < p_dt_inclusao_final + INTERVAL 1 DAY)
    AND (p_cd_fornecedor IS NULL OR pv.cd_fornecedor = p_cd_fornecedor)
    AND (p_ind_status_transporte IS NULL OR pv.ind_status_transporte = p_ind_status_transporte)
  ORDER BY pv.cd_pedido_venda DESC LIMIT v_inicio, v_tamanho;
END$$

-- Segmento.Tinta.clsPedidoVenda.Pesquisar: client, purchase order, executive, status, order, inclusion dates, quote,
-- quote-only flag and delivery dates.
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_pedido_venda_seleciona_paginada(IN p_cd_cliente INT, IN p_nr_ordem_compra VARCHAR(200),
  IN p_cd_proposta VARCHAR(200), IN p_cd_executivo_conta INT, IN p_ind_status_pedido_venda INT, IN p_cd_categoria_produto INT,
  IN p_cd_pedido_venda INT, IN p_reservado VARCHAR(200), IN p_dt_inclusao_inicial DATETIME, IN p_dt_inclusao_final DATETIME,
  IN p_nr_serie VARCHAR(200), IN p_cd_fornecedor INT, IN p_cd_orcamento INT, IN p_cd_ordem_servico INT, IN p_ind_tipo INT,
  IN p_fg_atualiza_status TINYINT(1), IN p_fg_orcamento TINYINT(1), IN p_ind_situacao INT, IN p_dt_entrega_inicial DATETIME,
  IN p_dt_entrega_final DATETIME, IN p_page INT, IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT pv.*, (SELECT c.ds_razao_social FROM tb_cliente c WHERE c.cd_cliente = pv.cd_cliente) AS ds_razao_social_cliente
  FROM tb_pedido_venda pv
  WHERE (p_cd_cliente IS NULL OR pv.cd_cliente = p_cd_cliente)
    AND (p_nr_ordem_compra IS NULL OR pv.nr_ordem_compra LIKE CONCAT(p_nr_ordem_compra, '%'))
    AND (p_cd_executivo_conta IS NULL OR pv.cd_executivo_conta = p_cd_executivo_conta)
    AND (IFNULL(p_ind_status_pedido_venda, 0) = 0 OR pv.ind_status_pedido_venda = p_ind_status_pedido_venda)
    AND (p_cd_pedido_venda IS NULL OR pv.cd_pedido_venda = p_cd_pedido_venda)
    AND (p_dt_inclusao_inicial IS NULL OR pv.dt_inclusao >= p_dt_inclusao_inicial)
    AND (p_dt_inclusao_final IS NULL OR pv.dt_inclusao < p_dt_inclusao_final + INTERVAL 1 DAY)
    AND (p_cd_orcamento IS NULL OR pv.cd_orcamento = p_cd_orcamento)
    AND (IFNULL(p_fg_orcamento, 0) = 0 OR pv.fg_orcamento = 1)
    AND (p_dt_entrega_inicial IS NULL OR pv.dt_entrega >= p_dt_entrega_inicial)
    AND (p_dt_entrega_final IS NULL OR pv.dt_entrega < p_dt_entrega_final + INTERVAL 1 DAY)
  ORDER BY pv.cd_pedido_venda DESC LIMIT v_inicio, v_tamanho;
END$$

-- clsRMA (returns): header and items from the XML of GerarXml; p_cd NULL inserts.
CREATE OR REPLACE PROCEDURE pr_pedido_devolucao_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  IF p_cd IS NULL THEN
    INSERT INTO tb_pedido_devolucao (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_pedido_devolucao d SET
    d.dt_devolucao_mercadoria_avariada = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_devolucao/dado_pedido_devolucao/@dt_devolucao_mercadoria_avariada'), ''), NOW()),
    d.cd_cliente = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_devolucao/dado_pedido_devolucao/@cd_cliente'), ''),
    d.cd_executivo_conta = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_devolucao/dado_pedido_devolucao/@cd_executivo_conta'), ''),
    d.nr_nota_fiscal = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_devolucao/dado_pedido_devolucao/@nr_nota_fiscal'), ''),
    d.vl_total_itens = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_devolucao/dado_pedido_devolucao/@vl_total_itens'), ''),
    d.ds_observacao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_devolucao/dado_pedido_devolucao/@ds_observacao'), ''),
    d.cd_pedido_devolucao_status = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_devolucao/dado_pedido_devolucao/@cd_pedido_devolucao_status'), ''), 1),
    d.fg_finalizado = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_devolucao/dado_pedido_devolucao/@fg_finalizado'), ''), 0),
    d.fg_devolucao_troca = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_devolucao/dado_pedido_devolucao/@fg_devolucao_troca'), ''), 0),
    d.fg_credito_posterior = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_devolucao/dado_pedido_devolucao/@fg_credito_posterior'), ''), 0),
    d.vlr_total_devolvido_cliente = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_devolucao/dado_pedido_devolucao/@vlr_total_devolvido_cliente'), ''),
    d.fg_estorno_comissao = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_devolucao/dado_pedido_devolucao/@fg_estorno_comissao'), ''), 0),
    d.ind_tipo_devolucao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_devolucao/dado_pedido_devolucao/@ind_tipo_devolucao'), '')
  WHERE d.cd_retorno_mercadoria_avariada = p_cd;
  DELETE FROM tb_pedido_devolucao_produto WHERE tb_pedido_devolucao_produto.cd_retorno_mercadoria_avariada = p_cd;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_pedido_devolucao_produto/dado_pedido_devolucao_produto)');
  WHILE i <= n DO
    INSERT INTO tb_pedido_devolucao_produto (cd_retorno_mercadoria_avariada, cd_pedido_devolucao_item_motivo, cd_produto, vl_item,
      nr_quantidade_itens, nr_lote, cd_inventario, ind_tipo_devolucao, cd_pedido_venda, nr_nota_fiscal)
    VALUES (p_cd,
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_devolucao_produto/dado_pedido_devolucao_produto[', i, ']/@cd_pedido_devolucao_item_motivo')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_devolucao_produto/dado_pedido_devolucao_produto[', i, ']/@cd_produto')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_devolucao_produto/dado_pedido_devolucao_produto[', i, ']/@vl_item')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_devolucao_produto/dado_pedido_devolucao_produto[', i, ']/@nr_quantidade_itens')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_devolucao_produto/dado_pedido_devolucao_produto[', i, ']/@nr_lote')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_devolucao_produto/dado_pedido_devolucao_produto[', i, ']/@cd_inventario')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_devolucao_produto/dado_pedido_devolucao_produto[', i, ']/@ind_tipo_devolucao')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_devolucao_produto/dado_pedido_devolucao_produto[', i, ']/@cd_pedido_venda')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_pedido_devolucao_produto/dado_pedido_devolucao_produto[', i, ']/@nr_nota_fiscal')), ''));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_pedido_devolucao_inclui(IN xml_dados_pedido_devolucao LONGTEXT, IN cd_usuario_inclusao INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_pedido_devolucao_grava(xml_dados_pedido_devolucao, cd_usuario_inclusao, v_cd);
  SELECT v_cd AS cd_retorno_mercadoria_avariada;
END$$

CREATE OR REPLACE PROCEDURE pr_pedido_devolucao_altera(IN xml_dados_pedido_devolucao LONGTEXT, IN cd_usuario_alteracao INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULLIF(fn_xml_texto(xml_dados_pedido_devolucao, '/xml/dados_pedido_devolucao/dado_pedido_devolucao/@cd_retorno_mercadoria_avariada'), '');
  CALL pr_pedido_devolucao_grava(xml_dados_pedido_devolucao, cd_usuario_alteracao, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_pedido_devolucao_exclui(IN p_cd_retorno_mercadoria_avariada INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_pedido_devolucao SET fg_excluido = 1 WHERE cd_retorno_mercadoria_avariada = p_cd_retorno_mercadoria_avariada;
END$$

-- Carregar (code by position) and Pesquisar (the object's XML by name): header, items, superior/representative.
CREATE OR REPLACE PROCEDURE pr_pedido_devolucao_seleciona(IN cd_retorno_mercadoria_avariada INT, IN xml LONGTEXT,
  IN cd_usuario_inclusao INT, IN cd_executivo_conta LONGTEXT)
BEGIN
  DECLARE v_cd INT DEFAULT IFNULL(cd_retorno_mercadoria_avariada,
    NULLIF(fn_xml_texto(IFNULL(xml, '<xml/>'), '/xml/dados_pedido_devolucao/dado_pedido_devolucao/@cd_retorno_mercadoria_avariada'), ''));
  SELECT d.cd_retorno_mercadoria_avariada, d.cd_cliente, c.ds_razao_social AS ds_nome_cliente, d.dt_devolucao_mercadoria_avariada,
    d.cd_executivo_conta, CAST(NULL AS CHAR) AS ds_nome_executivo_conta, d.ds_observacao, d.dt_aprovacao, d.cd_usuario_aprovacao,
    d.vl_total_itens, d.nr_nota_fiscal, c.nr_perc_desconto, d.cd_pedido_devolucao_status,
    s.ds_pedido_devolucao_status, CAST(NULL AS CHAR) AS nr_telefone, c.nr_cnpj, c.nr_inscricao_estadual,
    CAST(NULL AS CHAR) AS ds_endereco, r.ds_regiao, d.fg_devolucao_troca, d.fg_credito_posterior, d.vlr_total_devolvido_cliente,
    d.fg_estorno_comissao
  FROM tb_pedido_devolucao d
  LEFT JOIN tb_cliente c ON c.cd_cliente = d.cd_cliente
  LEFT JOIN tb_regiao r ON r.cd_regiao = c.cd_regiao
  LEFT JOIN tb_pedido_devolucao_status s ON s.cd_pedido_devolucao_status = d.cd_pedido_devolucao_status
  WHERE d.cd_retorno_mercadoria_avariada = v_cd;
  SELECT i.cd_item, i.cd_retorno_mercadoria_avariada, i.cd_pedido_devolucao_item_motivo, m.ds_pedido_devolucao_item_motivo,
    i.cd_produto, i.vl_item, i.nr_quantidade_itens, i.nr_lote, i.cd_inventario, i.cd_pedido_venda, i.nr_nota_fiscal
  FROM tb_pedido_devolucao_produto i
  LEFT JOIN tb_pedido_devolucao_item_motivo m ON m.cd_pedido_devolucao_item_motivo = i.cd_pedido_devolucao_item_motivo
  WHERE i.cd_retorno_mercadoria_avariada = v_cd ORDER BY i.cd_item;
  SELECT CAST(NULL AS CHAR) AS ds_nome_superior, CAST(NULL AS CHAR) AS ds_email_superior,
    CAST(NULL AS CHAR) AS ds_nome_representante, CAST(NULL AS CHAR) AS ds_email_representante LIMIT 0;
END$$

CREATE OR REPLACE PROCEDURE pr_pedido_devolucao_seleciona_paginada(IN p_cd_retorno_mercadoria_avariada INT, IN p_cd_cliente INT,
  IN p_cd_executivo_conta INT, IN p_cd_pedido_devolucao_status INT, IN p_nr_nota_fiscal INT, IN p_dt_inicio DATETIME,
  IN p_dt_fim DATETIME, IN p_page INT, IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT d.cd_retorno_mercadoria_avariada, d.dt_devolucao_mercadoria_avariada, d.cd_cliente,
    (SELECT c.ds_razao_social FROM tb_cliente c WHERE c.cd_cliente = d.cd_cliente) AS ds_nome_cliente,
    d.nr_nota_fiscal, d.vl_total_itens, d.cd_pedido_devolucao_status, s.ds_pedido_devolucao_status
  FROM tb_pedido_devolucao d
  LEFT JOIN tb_pedido_devolucao_status s ON s.cd_pedido_devolucao_status = d.cd_pedido_devolucao_status
  WHERE d.fg_excluido = 0
    AND (p_cd_retorno_mercadoria_avariada IS NULL OR d.cd_retorno_mercadoria_avariada = p_cd_retorno_mercadoria_avariada)
    AND (p_cd_cliente IS NULL OR d.cd_cliente = p_cd_cliente)
    AND (p_cd_executivo_conta IS NULL OR d.cd_executivo_conta = p_cd_executivo_conta)
    AND (p_cd_pedido_devolucao_status IS NULL OR d.cd_pedido_devolucao_status = p_cd_pedido_devolucao_status)
    AND (p_nr_nota_fiscal IS NULL OR d.nr_nota_fiscal = p_nr_nota_fiscal)
    AND (p_dt_inicio IS NULL OR d.dt_devolucao_mercadoria_avariada >= p_dt_inicio)
    AND (p_dt_fim IS NULL OR d.dt_devolucao_mercadoria_avariada < p_dt_fim + INTERVAL 1 DAY)
  ORDER BY d.cd_retorno_mercadoria_avariada DESC LIMIT v_inicio, v_tamanho;
END$$

CREATE OR REPLACE PROCEDURE pr_pedido_devolucao_status_seleciona()
BEGIN
  SELECT cd_pedido_devolucao_status, ds_pedido_devolucao_status FROM tb_pedido_devolucao_status ORDER BY cd_pedido_devolucao_status;
END$$

CREATE OR REPLACE PROCEDURE pr_pedido_devolucao_item_motivo_seleciona()
BEGIN
  SELECT cd_pedido_devolucao_item_motivo, ds_pedido_devolucao_item_motivo FROM tb_pedido_devolucao_item_motivo ORDER BY ds_pedido_devolucao_item_motivo;
END$$

-- Items of a sales order that can be returned, in the columns clsRMA.GerarXml reads from DataTableItens.
CREATE OR REPLACE PROCEDURE pr_pedido_devolucao_busca_produtos(IN p_cd_pedido_venda INT, IN p_nr_nota_fiscal INT, IN p_cd_cliente INT)
BEGIN
  SELECT CAST(NULL AS SIGNED) AS cd_retorno_mercadoria_avariada, CAST(NULL AS SIGNED) AS cd_pedido_devolucao_item_motivo,
    i.cd_produto, i.vlr_unitario AS vl_item, i.nr_quantidade AS nr_quantidade_itens, i.nr_lote, CAST(NULL AS SIGNED) AS cd_inventario,
    i.cd_pedido_venda, CAST(NULL AS SIGNED) AS nr_nota_fiscal
  FROM tb_pedido_venda_produto i JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = i.cd_pedido_venda
  WHERE (p_cd_pedido_venda IS NULL OR i.cd_pedido_venda = p_cd_pedido_venda)
    AND (p_cd_cliente IS NULL OR pv.cd_cliente = p_cd_cliente)
  ORDER BY i.cd_pedido_venda, i.cd_pedido_venda_produto;
END$$

-- Approval by the supervisor or manager: new status, approver and date.
CREATE OR REPLACE PROCEDURE pr_pedido_devolucao_aprovacao_altera(IN cd_retorno_mercadoria_avariada INT,
  IN cd_pedido_devolucao_status INT, IN cd_usuario_aprovacao INT)
BEGIN
  UPDATE tb_pedido_devolucao d SET d.cd_pedido_devolucao_status = cd_pedido_devolucao_status,
    d.cd_usuario_aprovacao = cd_usuario_aprovacao, d.dt_aprovacao = NOW()
  WHERE d.cd_retorno_mercadoria_avariada = cd_retorno_mercadoria_avariada;
END$$

CREATE OR REPLACE PROCEDURE pr_pedido_devolucao_aprovacao_seleciona(IN p_cd_retorno_mercadoria_avariada INT)
BEGIN
  CALL pr_pedido_devolucao_seleciona(p_cd_retorno_mercadoria_avariada, NULL, NULL, NULL);
END$$

CREATE OR REPLACE PROCEDURE pr_pedido_devolucao_aprovacao_seleciona_paginada(IN p_cd_retorno_mercadoria_avariada INT,
  IN p_cd_cliente INT, IN p_cd_pedido_devolucao_status INT, IN p_cd_executivo_conta INT, IN p_cd_usuario_logado INT,
  IN p_dt_inicio DATETIME, IN p_dt_fim DATETIME, IN p_page INT, IN p_pagecount INT, IN p_sortexpression VARCHAR(100))
BEGIN
  CALL pr_pedido_devolucao_seleciona_paginada(p_cd_retorno_mercadoria_avariada, p_cd_cliente, p_cd_executivo_conta,
    p_cd_pedido_devolucao_status, NULL, p_dt_inicio, p_dt_fim, p_page, p_pagecount, p_sortexpression);
END$$

-- Return coupon: the return with its items.
CREATE OR REPLACE PROCEDURE pr_relatorio_cupom_pedido_devolucao(IN p_cd_retorno_mercadoria_avariada INT)
BEGIN
  SELECT d.cd_retorno_mercadoria_avariada, d.dt_devolucao_mercadoria_avariada, d.cd_cliente,
    (SELECT c.ds_razao_social FROM tb_cliente c WHERE c.cd_cliente = d.cd_cliente) AS ds_nome_cliente,
    i.cd_produto, i.nr_quantidade_itens, i.vl_item, i.nr_quantidade_itens * i.vl_item AS vlr_total_item, d.vlr_total_devolvido_cliente
  FROM tb_pedido_devolucao d JOIN tb_pedido_devolucao_produto i ON i.cd_retorno_mercadoria_avariada = d.cd_retorno_mercadoria_avariada
  WHERE d.cd_retorno_mercadoria_avariada = p_cd_retorno_mercadoria_avariada ORDER BY i.cd_item;
END$$

-- Client credit: approved returns up to the reference date.
CREATE OR REPLACE PROCEDURE pr_relatorio_cupom_credito_cliente(IN p_cd_cliente INT, IN p_dt_referencia DATETIME)
BEGIN
  SELECT d.cd_cliente, d.cd_retorno_mercadoria_avariada, d.dt_aprovacao,
    IFNULL(d.vlr_total_devolvido_cliente, (SELECT SUM(i.vl_item * i.nr_quantidade_itens) FROM tb_pedido_devolucao_produto i
      WHERE i.cd_retorno_mercadoria_avariada = d.cd_retorno_mercadoria_avariada)) AS vlr_credito
  FROM tb_pedido_devolucao d
  WHERE d.cd_cliente = p_cd_cliente AND d.cd_pedido_devolucao_status = 2 AND d.fg_excluido = 0
    AND (p_dt_referencia IS NULL OR d.dt_aprovacao < p_dt_referencia + INTERVAL 1 DAY)
  ORDER BY d.dt_aprovacao;
END$$

-- clsMontagemCarga: load header and its orders from the XML of GerarXml; p_cd NULL inserts. Segmento.Cosmetico's
-- clsMontagemCarga writes no header, only one /xml/dados_montagem_carga row per order (cd_montagem_carga,
-- cd_pedido_venda): those rows are the load's orders and the header stays as it is.
CREATE OR REPLACE PROCEDURE pr_montagem_carga_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
grava: BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  DECLARE v_cosmetico TINYINT(1) DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_montagem_carga/dados_pedidos_venda)') = 0;
  IF p_cd IS NULL THEN
    INSERT INTO tb_montagem_carga (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  IF v_cosmetico THEN
    DELETE FROM tb_montagem_carga_pedido_venda WHERE tb_montagem_carga_pedido_venda.cd_montagem_carga = p_cd;
    SET n = fn_xml_texto(p_xml, 'count(/xml/dados_montagem_carga[@cd_pedido_venda])');
    WHILE i <= n DO
      INSERT INTO tb_montagem_carga_pedido_venda (cd_montagem_carga, cd_pedido_venda)
      VALUES (p_cd, fn_xml_texto(p_xml, CONCAT('/xml/dados_montagem_carga[@cd_pedido_venda][', i, ']/@cd_pedido_venda')));
      SET i = i + 1;
    END WHILE;
    LEAVE grava;
  END IF;
  UPDATE tb_montagem_carga m SET
    m.ds_motorista = NULLIF(fn_xml_texto(p_xml, '/xml/dados_montagem_carga/@ds_motorista'), ''),
    m.ds_placa = NULLIF(fn_xml_texto(p_xml, '/xml/dados_montagem_carga/@ds_placa'), ''),
    m.dt_entrega = NULLIF(fn_xml_texto(p_xml, '/xml/dados_montagem_carga/@dt_entrega'), ''),
    m.nr_peso_extra = NULLIF(fn_xml_texto(p_xml, '/xml/dados_montagem_carga/@nr_peso_extra'), ''),
    m.nr_peso_total = NULLIF(fn_xml_texto(p_xml, '/xml/dados_montagem_carga/@nr_peso_total'), ''),
    m.nr_cubagem_total = NULLIF(fn_xml_texto(p_xml, '/xml/dados_montagem_carga/@nr_cubagem_total'), ''),
    m.nr_km_saida = NULLIF(fn_xml_texto(p_xml, '/xml/dados_montagem_carga/@nr_km_saida'), ''),
    m.nr_km_chegada = NULLIF(fn_xml_texto(p_xml, '/xml/dados_montagem_carga/@nr_km_chegada'), ''),
    m.vlr_frete = NULLIF(fn_xml_texto(p_xml, '/xml/dados_montagem_carga/@vlr_frete'), ''),
    m.nr_km_rodado = NULLIF(fn_xml_texto(p_xml, '/xml/dados_montagem_carga/@nr_km_rodado'), ''),
    m.nr_hora_saida = NULLIF(fn_xml_texto(p_xml, '/xml/dados_montagem_carga/@nr_hora_saida'), ''),
    m.nr_hora_chegada = NULLIF(fn_xml_texto(p_xml, '/xml/dados_montagem_carga/@nr_hora_chegada'), ''),
    m.nr_hora_total = NULLIF(fn_xml_texto(p_xml, '/xml/dados_montagem_carga/@nr_hora_total'), ''),
    m.ind_situacao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_montagem_carga/@ind_situacao'), ''),
    m.cd_transportadora = NULLIF(fn_xml_texto(p_xml, '/xml/dados_montagem_carga/@cd_transportadora'), ''),
    m.ds_recebedor = NULLIF(fn_xml_texto(p_xml, '/xml/dados_montagem_carga/@ds_recebedor'), ''),
    m.ds_observacao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_montagem_carga/@ds_observacao'), '')
  WHERE m.cd_montagem_carga = p_cd;
  DELETE FROM tb_montagem_carga_pedido_venda WHERE tb_montagem_carga_pedido_venda.cd_montagem_carga = p_cd;
  SET n = fn_xml_texto(p_xml, 'count(/xml/dados_montagem_carga/dados_pedidos_venda/dado_pedido_venda[@cd_pedido_venda])');
  WHILE i <= n DO
    INSERT INTO tb_montagem_carga_pedido_venda (cd_montagem_carga, cd_pedido_venda, nr_peso_bruto, fg_entregue, nr_sequencia,
      ds_informacao, fg_reentrega, nr_localizacao_latitude, nr_localizacao_longitude, ds_tipo_rota, ds_recebedor, ds_observacao)
    VALUES (p_cd,
      fn_xml_texto(p_xml, CONCAT('/xml/dados_montagem_carga/dados_pedidos_venda/dado_pedido_venda[@cd_pedido_venda][', i, ']/@cd_pedido_venda')),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_montagem_carga/dados_pedidos_venda/dado_pedido_venda[@cd_pedido_venda][', i, ']/@nr_peso_bruto')), ''),
      IFNULL(NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_montagem_carga/dados_pedidos_venda/dado_pedido_venda[@cd_pedido_venda][', i, ']/@fg_entregue')), ''), 0),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_montagem_carga/dados_pedidos_venda/dado_pedido_venda[@cd_pedido_venda][', i, ']/@nr_sequencia')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_montagem_carga/dados_pedidos_venda/dado_pedido_venda[@cd_pedido_venda][', i, ']/@ds_informacao')), ''),
      IFNULL(NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_montagem_carga/dados_pedidos_venda/dado_pedido_venda[@cd_pedido_venda][', i, ']/@fg_reentrega')), ''), 0),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_montagem_carga/dados_pedidos_venda/dado_pedido_venda[@cd_pedido_venda][', i, ']/@nr_localizacao_latitude')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_montagem_carga/dados_pedidos_venda/dado_pedido_venda[@cd_pedido_venda][', i, ']/@nr_localizacao_longitude')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_montagem_carga/dados_pedidos_venda/dado_pedido_venda[@cd_pedido_venda][', i, ']/@ds_tipo_rota')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_montagem_carga/dados_pedidos_venda/dado_pedido_venda[@cd_pedido_venda][', i, ']/@ds_recebedor')), ''),
      NULLIF(fn_xml_texto(p_xml, CONCAT('/xml/dados_montagem_carga/dados_pedidos_venda/dado_pedido_venda[@cd_pedido_venda][', i, ']/@ds_observacao')), ''));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_montagem_carga_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_montagem_carga_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_montagem_carga;
END$$

CREATE OR REPLACE PROCEDURE pr_montagem_carga_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULLIF(fn_xml_texto(p_xml, '/xml/dados_montagem_carga[1]/@cd_montagem_carga'), '');
  IF v_cd IS NOT NULL THEN
    CALL pr_montagem_carga_grava(p_xml, p_cd_usuario, v_cd);
  END IF;
END$$

CREATE OR REPLACE PROCEDURE pr_montagem_carga_exclui(IN p_cd_montagem_carga INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_montagem_carga_pedido_venda WHERE cd_montagem_carga = p_cd_montagem_carga;
  DELETE FROM tb_montagem_carga WHERE cd_montagem_carga = p_cd_montagem_carga;
  SELECT 1 AS retorno;
END$$

-- Carregar (clsMontagemCarga, by the load; Segmento.Cosmetico's, by the load with customer and order NULL) and
-- Segmento.Cosmetico's Pesquisar(load, customer, order): the loads (the one given, or those holding a customer's or an
-- order's orders), then their orders in the columns GerarXml writes back.
CREATE OR REPLACE PROCEDURE pr_montagem_carga_seleciona(IN p_cd_montagem_carga INT, IN p_cd_cliente INT, IN p_cd_pedido_venda INT)
BEGIN
  SELECT m.* FROM tb_montagem_carga m
  WHERE (p_cd_montagem_carga IS NULL OR m.cd_montagem_carga = p_cd_montagem_carga)
    AND (p_cd_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_montagem_carga_pedido_venda x JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = x.cd_pedido_venda
         WHERE x.cd_montagem_carga = m.cd_montagem_carga AND pv.cd_cliente = p_cd_cliente))
    AND (p_cd_pedido_venda IS NULL OR EXISTS (SELECT 1 FROM tb_montagem_carga_pedido_venda x
         WHERE x.cd_montagem_carga = m.cd_montagem_carga AND x.cd_pedido_venda = p_cd_pedido_venda))
  ORDER BY m.cd_montagem_carga DESC;
  SELECT mp.cd_montagem_carga, mp.cd_pedido_venda, mp.nr_peso_bruto, mp.fg_entregue, mp.nr_sequencia, mp.ds_informacao, mp.fg_reentrega,
    mp.nr_localizacao_latitude, mp.nr_localizacao_longitude, mp.ds_tipo_rota, mp.ds_recebedor, mp.ds_observacao, pv.cd_cliente,
    (SELECT c.ds_razao_social FROM tb_cliente c WHERE c.cd_cliente = pv.cd_cliente) AS ds_razao_social_cliente, pv.vlr_total
  FROM tb_montagem_carga_pedido_venda mp LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = mp.cd_pedido_venda
  WHERE (p_cd_montagem_carga IS NULL OR mp.cd_montagem_carga = p_cd_montagem_carga)
    AND (p_cd_cliente IS NULL OR pv.cd_cliente = p_cd_cliente)
    AND (p_cd_pedido_venda IS NULL OR mp.cd_pedido_venda = p_cd_pedido_venda)
  ORDER BY mp.cd_montagem_carga DESC, mp.nr_sequencia, mp.cd_pedido_venda;
END$$

CREATE OR REPLACE PROCEDURE pr_montagem_carga_seleciona_paginada(IN p_cd_montagem_carga INT, IN p_ds_motorista VARCHAR(200),
  IN p_ds_placa VARCHAR(20), IN p_dt_entrega_de DATETIME, IN p_dt_entrega_ate DATETIME, IN p_dt_inclusao_de DATETIME,
  IN p_dt_inclusao_ate DATETIME, IN p_cd_transportadora INT, IN p_ind_situacao INT, IN p_cd_pedido_venda INT, IN p_pagecount INT,
  IN p_page INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT m.cd_montagem_carga, m.dt_inclusao, m.dt_entrega, m.ds_motorista, m.ds_placa, m.cd_transportadora, m.ind_situacao,
    m.nr_peso_total, (SELECT CAST(COUNT(*) AS SIGNED) FROM tb_montagem_carga_pedido_venda x WHERE x.cd_montagem_carga = m.cd_montagem_carga) AS nr_pedidos
  FROM tb_montagem_carga m
  WHERE (p_cd_montagem_carga IS NULL OR m.cd_montagem_carga = p_cd_montagem_carga)
    AND (p_ds_motorista IS NULL OR m.ds_motorista LIKE CONCAT('%', p_ds_motorista, '%'))
    AND (p_ds_placa IS NULL OR m.ds_placa = p_ds_placa)
    AND (p_dt_entrega_de IS NULL OR m.dt_entrega >= p_dt_entrega_de)
    AND (p_dt_entrega_ate IS NULL OR m.dt_entrega < p_dt_entrega_ate + INTERVAL 1 DAY)
    AND (p_dt_inclusao_de IS NULL OR m.dt_inclusao >= p_dt_inclusao_de)
    AND (p_dt_inclusao_ate IS NULL OR m.dt_inclusao < p_dt_inclusao_ate + INTERVAL 1 DAY)
    AND (p_cd_transportadora IS NULL OR m.cd_transportadora = p_cd_transportadora)
    AND (p_ind_situacao IS NULL OR m.ind_situacao = p_ind_situacao)
    AND (p_cd_pedido_venda IS NULL OR m.cd_montagem_carga IN (SELECT x.cd_montagem_carga FROM tb_montagem_carga_pedido_venda x WHERE x.cd_pedido_venda = p_cd_pedido_venda))
  ORDER BY m.cd_montagem_carga DESC LIMIT v_inicio, v_tamanho;
END$$

-- Products that came back with the load, into the given inventory.
CREATE OR REPLACE PROCEDURE pr_montagem_carga_retorno_produtos(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_produtos_montagem_carga/dado_produtos_montagem_carga)');
  WHILE i <= n DO
    INSERT INTO tb_montagem_carga_retorno (cd_montagem_carga, cd_inventario, cd_produto, nr_quantidade, cd_usuario_inclusao)
    VALUES (fn_xml_texto(p_xml, '/xml/dados_montagem_carga/@cd_montagem_carga'),
      NULLIF(fn_xml_texto(p_xml, '/xml/dados_montagem_carga/@cd_inventario'), ''),
      fn_xml_texto(p_xml, CONCAT('/xml/dados_produtos_montagem_carga/dado_produtos_montagem_carga[', i, ']/@cd_produto')),
      fn_xml_texto(p_xml, CONCAT('/xml/dados_produtos_montagem_carga/dado_produtos_montagem_carga[', i, ']/@nr_quantidade')),
      p_cd_usuario);
    SET i = i + 1;
  END WHILE;
END$$

-- Orders of the load with their client and value, for the slips to be printed with the manifest.
CREATE OR REPLACE PROCEDURE pr_montagem_carga_seleciona_boleto_romaneio(IN p_cd_montagem_carga INT)
BEGIN
  SELECT mp.cd_pedido_venda, pv.cd_cliente,
    (SELECT c.ds_razao_social FROM tb_cliente c WHERE c.cd_cliente = pv.cd_cliente) AS ds_razao_social_cliente, pv.vlr_total
  FROM tb_montagem_carga_pedido_venda mp JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = mp.cd_pedido_venda
  WHERE mp.cd_montagem_carga = p_cd_montagem_carga ORDER BY mp.nr_sequencia, mp.cd_pedido_venda;
END$$

-- clsCadInstrucoesEmbarque (export shipping instructions of a sales order); p_cd NULL inserts.
CREATE OR REPLACE PROCEDURE pr_cad_instrucao_embarque_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  IF p_cd IS NULL THEN
    INSERT INTO tb_cad_instrucoes_embarque (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  ELSE
    UPDATE tb_cad_instrucoes_embarque SET cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW() WHERE cd_cad_instrucoes_embarque = p_cd;
  END IF;
  UPDATE tb_cad_instrucoes_embarque e SET
    e.fg_finalizado = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@fg_finalizado'), ''), 0),
    e.cd_pedido_venda = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@cd_pedido_venda'), ''),
    e.fg_excluido = IFNULL(NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@fg_excluido'), ''), 0),
    e.ds_referencia_interna = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_referencia_interna'), ''),
    e.ds_end_envio_doc = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_end_envio_doc'), ''),
    e.ds_consignatario = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_consignatario'), ''),
    e.ds_notificacao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_notificacao'), ''),
    e.ds_certificado_origem = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_certificado_origem'), ''),
    e.ds_dados_agente = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_dados_agente'), ''),
    e.ds_outros_detalhes = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_outros_detalhes'), ''),
    e.ind_tipo_agente = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ind_tipo_agente'), ''),
    e.fg_possui_representante = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@fg_possui_representante'), ''),
    e.nr_perc_comissiao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@nr_perc_comissiao'), ''),
    e.ds_dados_representante = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_dados_representante'), ''),
    e.ds_dados_financeiro_cobranca = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_dados_financeiro_cobranca'), ''),
    e.ds_armador = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_armador'), ''),
    e.ds_agente_carga = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_agente_carga'), ''),
    e.ds_exportacao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_exportacao'), ''),
    e.ds_pais_importador = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_pais_importador'), ''),
    e.ds_booking = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_booking'), ''),
    e.ds_tipo_container = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_tipo_container'), ''),
    e.ds_transite_time = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_transite_time'), ''),
    e.ds_mercadoria = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_mercadoria'), ''),
    e.ds_nota_fiscal_garsadex = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_nota_fiscal_garsadex'), ''),
    e.ds_terminal_operacao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_terminal_operacao'), ''),
    e.ds_certificado_fumigacao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_certificado_fumigacao'), ''),
    e.ds_courier = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_courier'), ''),
    e.ds_emissao_bl = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_emissao_bl'), ''),
    e.ds_taxas_tocais = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_taxas_tocais'), ''),
    e.ds_jogo_doc_importador = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_jogo_doc_importador'), ''),
    e.ds_terminal_embarque = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_terminal_embarque'), ''),
    e.ds_tt = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_tt'), ''),
    e.ds_cntrs = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_cntrs'), ''),
    e.ds_fornecedor = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_fornecedor'), ''),
    e.ds_termo_estufagem = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_termo_estufagem'), ''),
    e.dt_prontidao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@dt_prontidao'), ''),
    e.dt_retirada_vazios = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@dt_retirada_vazios'), ''),
    e.dt_ddl_draft = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@dt_ddl_draft'), ''),
    e.dt_limite_romaneio = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@dt_limite_romaneio'), ''),
    e.dt_limite_rio = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@dt_limite_rio'), ''),
    e.dt_ddl_carga = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@dt_ddl_carga'), ''),
    e.dt_bl = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@dt_bl'), ''),
    e.dt_previsao_saida_origem = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@dt_previsao_saida_origem'), ''),
    e.dt_previsao_etd_destino = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@dt_previsao_etd_destino'), ''),
    e.dt_ddl_vgm = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@dt_ddl_vgm'), ''),
    e.hr_ddl_draft = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@hr_ddl_draft'), ''),
    e.hr_ddl_carga = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@hr_ddl_carga'), ''),
    e.hr_ddl_vgm = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@hr_ddl_vgm'), ''),
    e.ds_campo3 = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_campo3'), ''),
    e.ds_campo_5_7 = NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@ds_campo_5_7'), '')
  WHERE e.cd_cad_instrucoes_embarque = p_cd;
END$$

CREATE OR REPLACE PROCEDURE pr_cad_instrucao_embarque_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_cad_instrucao_embarque_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_cad_instrucoes_embarque;
END$$

CREATE OR REPLACE PROCEDURE pr_cad_instrucao_embarque_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULLIF(fn_xml_texto(p_xml, '/xml/dados_cad_instrucao_embarque/dado_cad_instrucao_embarque/@cd_cad_instrucoes_embarque'), '');
  CALL pr_cad_instrucao_embarque_grava(p_xml, p_cd_usuario, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_cad_instrucao_embarque_seleciona(IN p_cd_cad_instrucoes_embarque INT)
BEGIN
  SELECT e.* FROM tb_cad_instrucoes_embarque e WHERE e.cd_cad_instrucoes_embarque = p_cd_cad_instrucoes_embarque;
END$$

CREATE OR REPLACE PROCEDURE pr_instrucoes_embarque_exclui(IN p_cd_cad_instrucoes_embarque INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_cad_instrucoes_embarque SET fg_excluido = 1, cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
  WHERE cd_cad_instrucoes_embarque = p_cd_cad_instrucoes_embarque;
END$$

-- Instructions of an order (or one instruction), with the order's client.
CREATE OR REPLACE PROCEDURE pr_cad_instrucao_embarque_seleciona_paginada(IN p_cd_pedido_venda INT, IN p_cd_cad_instrucoes_embarque INT)
BEGIN
  SELECT e.cd_cad_instrucoes_embarque, e.cd_pedido_venda, e.ds_referencia_interna, e.ds_booking, e.dt_inclusao, e.fg_finalizado,
    pv.cd_cliente, (SELECT c.ds_razao_social FROM tb_cliente c WHERE c.cd_cliente = pv.cd_cliente) AS ds_razao_social_cliente
  FROM tb_cad_instrucoes_embarque e LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = e.cd_pedido_venda
  WHERE e.fg_excluido = 0
    AND (p_cd_pedido_venda IS NULL OR e.cd_pedido_venda = p_cd_pedido_venda)
    AND (p_cd_cad_instrucoes_embarque IS NULL OR e.cd_cad_instrucoes_embarque = p_cd_cad_instrucoes_embarque)
  ORDER BY e.cd_cad_instrucoes_embarque DESC;
END$$

-- Report header: the order's instruction with the order and client data.
CREATE OR REPLACE PROCEDURE pr_relatorio_instrucao_embarque(IN p_ds_filtro VARCHAR(200), IN p_ind_tipo INT, IN p_cd_pedido_venda INT)
BEGIN
  SELECT e.*, pv.cd_cliente, pv.nr_ordem_compra, pv.dt_entrega, pv.vlr_total,
    (SELECT c.ds_razao_social FROM tb_cliente c WHERE c.cd_cliente = pv.cd_cliente) AS ds_razao_social_cliente
  FROM tb_pedido_venda pv LEFT JOIN tb_cad_instrucoes_embarque e ON e.cd_pedido_venda = pv.cd_pedido_venda AND e.fg_excluido = 0
  WHERE pv.cd_pedido_venda = p_cd_pedido_venda;
END$$

-- clsPackingListEmbarque: the packing list and its orders; p_cd NULL inserts.
CREATE OR REPLACE PROCEDURE pr_packing_list_embarque_grava(IN p_xml LONGTEXT, IN p_cd_usuario INT, INOUT p_cd INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dados_packing_list/dados_pedidos/dado_pedidos)');
  IF p_cd IS NULL THEN
    INSERT INTO tb_packing_list_embarque (cd_usuario_inclusao) VALUES (p_cd_usuario);
    SET p_cd = LAST_INSERT_ID();
  END IF;
  UPDATE tb_packing_list_embarque p SET
    p.ds_navio = NULLIF(fn_xml_texto(p_xml, '/xml/dados_packing_list/dado_packing_list/@ds_navio'), ''),
    p.dt_embarque = NULLIF(fn_xml_texto(p_xml, '/xml/dados_packing_list/dado_packing_list/@dt_embarque'), ''),
    p.cd_pais = NULLIF(fn_xml_texto(p_xml, '/xml/dados_packing_list/dado_packing_list/@cd_pais'), ''),
    p.ds_container = NULLIF(fn_xml_texto(p_xml, '/xml/dados_packing_list/dado_packing_list/@ds_container'), ''),
    p.ds_destino_final = NULLIF(fn_xml_texto(p_xml, '/xml/dados_packing_list/dado_packing_list/@ds_destino_final'), ''),
    p.ds_reserva = NULLIF(fn_xml_texto(p_xml, '/xml/dados_packing_list/dado_packing_list/@ds_reserva'), ''),
    p.ds_porto_desembarque = NULLIF(fn_xml_texto(p_xml, '/xml/dados_packing_list/dado_packing_list/@ds_porto_desembarque'), ''),
    p.ds_lote = NULLIF(fn_xml_texto(p_xml, '/xml/dados_packing_list/dado_packing_list/@ds_lote'), ''),
    p.ds_classe = NULLIF(fn_xml_texto(p_xml, '/xml/dados_packing_list/dado_packing_list/@ds_classe'), ''),
    p.dt_validade = NULLIF(fn_xml_texto(p_xml, '/xml/dados_packing_list/dado_packing_list/@dt_validade'), ''),
    p.ds_dimensao = NULLIF(fn_xml_texto(p_xml, '/xml/dados_packing_list/dado_packing_list/@ds_dimensao'), '')
  WHERE p.cd_packing_list_embarque = p_cd;
  DELETE FROM tb_packing_list_embarque_pedido_venda WHERE tb_packing_list_embarque_pedido_venda.cd_packing_list_embarque = p_cd;
  WHILE i <= n DO
    INSERT INTO tb_packing_list_embarque_pedido_venda (cd_packing_list_embarque, cd_pedido_venda)
    VALUES (p_cd, fn_xml_texto(p_xml, CONCAT('/xml/dados_packing_list/dados_pedidos/dado_pedidos[', i, ']/@cd_pedido_venda')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_packing_list_embarque_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_packing_list_embarque_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_packing_list_embarque;
END$$

CREATE OR REPLACE PROCEDURE pr_packing_list_embarque_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULLIF(fn_xml_texto(p_xml, '/xml/dados_packing_list/dado_packing_list/@cd_packing_list_embarque'), '');
  CALL pr_packing_list_embarque_grava(p_xml, p_cd_usuario, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_packing_list_embarque_seleciona(IN p_cd_packing_list_embarque INT)
BEGIN
  SELECT p.* FROM tb_packing_list_embarque p WHERE p.cd_packing_list_embarque = p_cd_packing_list_embarque;
  SELECT pp.cd_pedido_venda, pv.cd_cliente, (SELECT c.ds_razao_social FROM tb_cliente c WHERE c.cd_cliente = pv.cd_cliente) AS ds_razao_social_cliente
  FROM tb_packing_list_embarque_pedido_venda pp LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = pp.cd_pedido_venda
  WHERE pp.cd_packing_list_embarque = p_cd_packing_list_embarque ORDER BY pp.cd_pedido_venda;
END$$

CREATE OR REPLACE PROCEDURE pr_packing_list_embarque_exclui(IN p_cd_packing_list_embarque INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_packing_list_embarque_pedido_venda WHERE cd_packing_list_embarque = p_cd_packing_list_embarque;
  DELETE FROM tb_packing_list_embarque WHERE cd_packing_list_embarque = p_cd_packing_list_embarque;
END$$

-- Orders for a packing list: already in one (p_fg_gerado, optionally that list) or in none yet.
CREATE OR REPLACE PROCEDURE pr_packing_list_embarque_pedido_venda(IN p_cd_pedido_venda INT, IN p_cd_cliente INT,
  IN p_ind_status_pedido_venda INT, IN p_fg_gerado TINYINT(1), IN p_cd_packing_list_embarque INT)
BEGIN
  SELECT pv.cd_pedido_venda, pv.cd_cliente, (SELECT c.ds_razao_social FROM tb_cliente c WHERE c.cd_cliente = pv.cd_cliente) AS ds_razao_social_cliente,
    pv.dt_inclusao, pv.ind_status_pedido_venda, pp.cd_packing_list_embarque
  FROM tb_pedido_venda pv LEFT JOIN tb_packing_list_embarque_pedido_venda pp ON pp.cd_pedido_venda = pv.cd_pedido_venda
  WHERE (p_cd_pedido_venda IS NULL OR pv.cd_pedido_venda = p_cd_pedido_venda)
    AND (p_cd_cliente IS NULL OR pv.cd_cliente = p_cd_cliente)
    AND (IFNULL(p_ind_status_pedido_venda, 0) = 0 OR pv.ind_status_pedido_venda = p_ind_status_pedido_venda)
    AND (IF(IFNULL(p_fg_gerado, 0) = 1, pp.cd_packing_list_embarque IS NOT NULL
      AND (p_cd_packing_list_embarque IS NULL OR pp.cd_packing_list_embarque = p_cd_packing_list_embarque), pp.cd_packing_list_embarque IS NULL))
  ORDER BY pv.cd_pedido_venda DESC;
END$$

-- Segmento.Terceirista.clsPedidoVenda single-field updates.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_atualiza_status_pedido_venda_Meli(IN p_cd_pedido_venda_site VARCHAR(200),
  IN p_ind_status_pedido_MLB INT, IN p_cd_usuario INT)
BEGIN
  UPDATE tb_pedido_venda SET ind_status_pedido_MLB = p_ind_status_pedido_MLB, cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
  WHERE cd_pedido_venda_site = p_cd_pedido_venda_site;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_atualiza_impresso_pedido_venda(IN p_cd_pedido_venda INT, IN p_fg_impresso TINYINT(1), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_pedido_venda SET fg_impresso = p_fg_impresso, cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
  WHERE cd_pedido_venda = p_cd_pedido_venda;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_pedido_venda_atualiza_pre_faturamento(IN p_cd_pedido_venda INT, IN p_fg_pre_faturamento TINYINT(1), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_pedido_venda SET ind_pre_faturamento = p_fg_pre_faturamento, cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
  WHERE cd_pedido_venda = p_cd_pedido_venda;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_atualiza_preco_fixo_produto(IN p_cd_pedido_venda INT, IN p_fg_preco_fixo TINYINT(1), IN p_cd_usuario INT)
BEGIN
  UPDATE tb_pedido_venda SET fg_utiliza_preco_fixo = p_fg_preco_fixo, cd_usuario_alteracao = p_cd_usuario, dt_alteracao = NOW()
  WHERE cd_pedido_venda = p_cd_pedido_venda;
END$$

-- Orders of an import declaration (DI) and the items of the orders with a reference.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_pesquisa_pedido_di(IN p_nr_DI VARCHAR(200))
BEGIN
  SELECT pv.cd_pedido_venda, pv.cd_cliente, pv.dt_inclusao, pv.nr_DI, pv.vlr_total FROM tb_pedido_venda pv WHERE pv.nr_DI = p_nr_DI;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_pesquisa_produtos_remessa(IN p_nr_referencia VARCHAR(200))
BEGIN
  SELECT i.cd_pedido_venda, i.cd_produto, i.nr_quantidade, i.vlr_unitario, i.vlr_produto
  FROM tb_pedido_venda_produto i JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = i.cd_pedido_venda
  WHERE pv.nr_referencia = p_nr_referencia ORDER BY i.cd_pedido_venda, i.cd_pedido_venda_produto;
END$$

-- Point-of-sale order (Terceirista and Distribuicao AlterarPDV): saves the order and returns its code.
CREATE OR REPLACE PROCEDURE pr_segmento_Distribuicao_pedido_venda_pdv_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULLIF(fn_xml_texto(p_xml, '/xml/dados_pedido_venda/dado_pedido_venda/@cd_pedido_venda'), '');
  CALL pr_pedido_venda_grava(p_xml, p_cd_usuario, v_cd);
  SELECT v_cd AS cd_pedido_venda;
END$$

-- Segmento.Usinagem and Distribuicao Pesquisar: client, purchase order, executive, status, order, inclusion date
-- (Usinagem) or e-commerce flag (Distribuicao).
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_pedido_venda_seleciona_paginada(IN p_cd_cliente INT, IN p_nr_ordem_compra VARCHAR(200),
  IN p_cd_proposta VARCHAR(200), IN p_cd_executivo_conta INT, IN p_ind_status_pedido_venda INT, IN p_cd_categoria_produto INT,
  IN p_cd_pedido_venda INT, IN p_reservado VARCHAR(200), IN p_dt_inclusao DATETIME, IN p_page INT, IN p_pagecount INT,
  IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT pv.*, (SELECT c.ds_razao_social FROM tb_cliente c WHERE c.cd_cliente = pv.cd_cliente) AS ds_razao_social_cliente
  FROM tb_pedido_venda pv
  WHERE (p_cd_cliente IS NULL OR pv.cd_cliente = p_cd_cliente)
    AND (p_nr_ordem_compra IS NULL OR pv.nr_ordem_compra LIKE CONCAT(p_nr_ordem_compra, '%'))
    AND (p_cd_executivo_conta IS NULL OR pv.cd_executivo_conta = p_cd_executivo_conta)
    AND (IFNULL(p_ind_status_pedido_venda, 0) = 0 OR pv.ind_status_pedido_venda = p_ind_status_pedido_venda)
    AND (p_cd_pedido_venda IS NULL OR pv.cd_pedido_venda = p_cd_pedido_venda)
    AND (p_dt_inclusao IS NULL OR pv.dt_inclusao >= p_dt_inclusao)
  ORDER BY pv.cd_pedido_venda DESC LIMIT v_inicio, v_tamanho;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_Distribuicao_pedido_venda_seleciona_paginada(IN p_cd_cliente INT, IN p_nr_ordem_compra VARCHAR(200),
  IN p_cd_proposta VARCHAR(200), IN p_cd_executivo_conta INT, IN p_ind_status_pedido_venda INT, IN p_cd_categoria_produto INT,
  IN p_cd_pedido_venda INT, IN p_reservado VARCHAR(200), IN p_fg_ecommerce TINYINT(1), IN p_page INT, IN p_pagecount INT,
  IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagecount, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT pv.*, (SELECT c.ds_razao_social FROM tb_cliente c WHERE c.cd_cliente = pv.cd_cliente) AS ds_razao_social_cliente
  FROM tb_pedido_venda pv
  WHERE (p_cd_cliente IS NULL OR pv.cd_cliente = p_cd_cliente)
    AND (p_nr_ordem_compra IS NULL OR pv.nr_ordem_compra LIKE CONCAT(p_nr_ordem_compra, '%'))
    AND (p_cd_executivo_conta IS NULL OR pv.cd_executivo_conta = p_cd_executivo_conta)
    AND (IFNULL(p_ind_status_pedido_venda, 0) = 0 OR pv.ind_status_pedido_venda = p_ind_status_pedido_venda)
    AND (p_cd_pedido_venda IS NULL OR pv.cd_pedido_venda = p_cd_pedido_venda)
    AND (IFNULL(p_fg_ecommerce, 0) = 0 OR pv.fg_ecommerce = 1)
  ORDER BY pv.cd_pedido_venda DESC LIMIT v_inicio, v_tamanho;
END$$

-- clsCadInstrucoesEmbarque.ConsultaInvoicePedidoVenda: the invoice(s) issued for the order, newest first.
CREATE OR REPLACE PROCEDURE pr_consulta_invoice_pedido_venda(IN p_cd_pedido_venda INT)
BEGIN
  SELECT f.cd_faturamento, f.nr_nota_fiscal, f.nr_serie, f.dt_emissao, f.ind_status_nfe
    FROM tb_faturamento_pedido_venda fp JOIN tb_faturamento f ON f.cd_faturamento = fp.cd_faturamento
   WHERE fp.cd_pedido_venda = p_cd_pedido_venda ORDER BY f.cd_faturamento DESC;
END$$

-- clsPedidoVendaProduto.consultaHistoricoPedidoVendaProduto: what a customer ordered of a product before (either may
-- be left out), newest first.
CREATE OR REPLACE PROCEDURE pr_consulta_historico_pedido_venda_produto(IN p_cd_cliente INT, IN p_cd_produto INT)
BEGIN
  SELECT pv.cd_pedido_venda, pv.dt_inclusao, pv.cd_cliente, c.ds_razao_social, pv.ind_status_pedido_venda, i.cd_produto, p.nr_codigo_produto,
         p.ds_produto, i.nr_quantidade, i.vlr_unitario, i.nr_perc_desconto, i.vlr_produto
    FROM tb_pedido_venda pv JOIN tb_pedido_venda_produto i ON i.cd_pedido_venda = pv.cd_pedido_venda
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
   WHERE (p_cd_cliente IS NULL OR pv.cd_cliente = p_cd_cliente) AND (p_cd_produto IS NULL OR i.cd_produto = p_cd_produto)
   ORDER BY pv.dt_inclusao DESC, pv.cd_pedido_venda DESC;
END$$

-- Terceirista CarregaExpedicaoPedidoVenda (Table) and ...Relacionado (Table1): the order's items with what its packing
-- check has put in boxes and what is left (tipo 1: only the items with something left); Table1: the customer's other
-- orders available for shipping (status 2).
CREATE OR REPLACE PROCEDURE pr_consulta_expedicao_pedido_venda(IN p_cd_pedido_venda INT, IN p_ind_tipo INT)
BEGIN
  SELECT i.cd_pedido_venda, i.cd_pedido_venda_produto, i.cd_produto, p.nr_codigo_produto, p.ds_produto, i.cd_produto_kit, i.nr_quantidade,
         IFNULL(b.nr_quantidade_caixa, 0) AS nr_quantidade_caixa, i.nr_quantidade - IFNULL(b.nr_quantidade_caixa, 0) AS nr_quantidade_restante,
         p.nr_peso_liquido, p.nr_peso_bruto
    FROM tb_pedido_venda_produto i LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
    LEFT JOIN (SELECT cx.cd_produto, SUM(cx.nr_quantidade) AS nr_quantidade_caixa FROM tb_pedido_venda_caixa cx
                WHERE cx.cd_pedido_venda = p_cd_pedido_venda GROUP BY cx.cd_produto) b ON b.cd_produto = i.cd_produto
   WHERE i.cd_pedido_venda = p_cd_pedido_venda
     AND (IFNULL(p_ind_tipo, 0) <> 1 OR i.nr_quantidade > IFNULL(b.nr_quantidade_caixa, 0))
   ORDER BY i.cd_pedido_venda_produto;
  SELECT o.cd_pedido_venda, o.dt_inclusao, o.dt_entrega, o.cd_cliente, o.vlr_total, o.ind_status_pedido_venda
    FROM tb_pedido_venda pv JOIN tb_pedido_venda o ON o.cd_cliente = pv.cd_cliente AND o.cd_pedido_venda <> pv.cd_pedido_venda
   WHERE pv.cd_pedido_venda = p_cd_pedido_venda AND o.ind_status_pedido_venda = 2
   ORDER BY o.dt_entrega, o.cd_pedido_venda;
END$$

-- Terceirista ConferenciaPacking: the closed boxes sent (xml/dados_caixa_fechada/dado_caixa_fechada) replace each
-- order's previous ones; the orders' volume count and unit for the invoice are the quantity and unit given.
CREATE OR REPLACE PROCEDURE pr_pedido_venda_altera_packing(IN p_xml LONGTEXT, IN p_cd_usuario INT, IN p_nr_quantidade DECIMAL(18,4),
  IN p_cd_unidade_medida INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE l VARCHAR(200);
  DROP TEMPORARY TABLE IF EXISTS tmp_packing_pedido;
  CREATE TEMPORARY TABLE tmp_packing_pedido (cd_pedido_venda INT PRIMARY KEY);
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/dados_caixa_fechada/dado_caixa_fechada)') DO
    INSERT IGNORE INTO tmp_packing_pedido VALUES (fn_xml_valor(p_xml, CONCAT('/xml/dados_caixa_fechada/dado_caixa_fechada[', i, ']/@cd_pedido_venda')));
    SET i = i + 1;
  END WHILE;
  DELETE c FROM tb_pedido_venda_caixa c JOIN tmp_packing_pedido t ON t.cd_pedido_venda = c.cd_pedido_venda;
  SET i = 1;
  WHILE i <= fn_xml_texto(p_xml, 'count(/xml/dados_caixa_fechada/dado_caixa_fechada)') DO
    SET l = CONCAT('/xml/dados_caixa_fechada/dado_caixa_fechada[', i, ']/@');
    INSERT INTO tb_pedido_venda_caixa (cd_pedido_venda, cd_produto, cd_produto_kit, cd_embalagem, nr_caixa, nr_quantidade, nr_peso_liquido,
      nr_peso_bruto, cd_usuario_inclusao)
    VALUES (fn_xml_valor(p_xml, CONCAT(l, 'cd_pedido_venda')), fn_xml_valor(p_xml, CONCAT(l, 'cd_produto')),
      fn_xml_valor(p_xml, CONCAT(l, 'cd_produto_kit')), fn_xml_valor(p_xml, CONCAT(l, 'cd_embalagem')), fn_xml_valor(p_xml, CONCAT(l, 'nr_caixa')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_quantidade')), fn_xml_valor(p_xml, CONCAT(l, 'nr_peso_liquido')),
      fn_xml_valor(p_xml, CONCAT(l, 'nr_peso_bruto')), p_cd_usuario);
    SET i = i + 1;
  END WHILE;
  UPDATE tb_pedido_venda pv JOIN tmp_packing_pedido t ON t.cd_pedido_venda = pv.cd_pedido_venda
     SET pv.nr_quantidade_nota_fiscal = p_nr_quantidade, pv.cd_unidade_medida_nota_fiscal = p_cd_unidade_medida,
         pv.nr_peso_liquido_nota_fiscal = (SELECT SUM(c.nr_peso_liquido) FROM tb_pedido_venda_caixa c WHERE c.cd_pedido_venda = pv.cd_pedido_venda),
         pv.nr_peso_bruto_nota_fiscal = (SELECT SUM(c.nr_peso_bruto) FROM tb_pedido_venda_caixa c WHERE c.cd_pedido_venda = pv.cd_pedido_venda),
         pv.cd_usuario_alteracao = p_cd_usuario, pv.dt_alteracao = NOW();
END$$

-- Terceirista RetornaCodigoBarrasExpedicao (the name is called with a trailing space): what a bar code read at the
-- packing check stands for among the order's items (of the product given, when given): the product's own EAN is one
-- unit; a logistics box of it (tb_produto_embalagem), by the box's EAN or its DUN-14 (the logistics digit, the
-- product's EAN without its check digit, a check digit), is the box's capacity. With what the order asks and what its
-- closed boxes already hold.
CREATE OR REPLACE PROCEDURE pr_pedido_venda_packing_retorna_codigo_barra_expedicao(IN p_cd_pedido_venda INT, IN p_cd_produto INT,
  IN p_ds_codigo_barra VARCHAR(50))
BEGIN
  SELECT i.cd_pedido_venda, i.cd_pedido_venda_produto, i.cd_produto, p.nr_codigo_produto, p.ds_produto, x.cd_embalagem,
         CAST(x.nr_quantidade_caixa AS DECIMAL(18,4)) AS nr_quantidade_caixa, i.nr_quantidade,
         CAST(IFNULL((SELECT SUM(c.nr_quantidade) FROM tb_pedido_venda_caixa c WHERE c.cd_pedido_venda = i.cd_pedido_venda
                       AND c.cd_produto = i.cd_produto), 0) AS DECIMAL(18,4)) AS nr_quantidade_embalada,
         p_ds_codigo_barra AS ds_codigo_barra
    FROM tb_pedido_venda_produto i JOIN tb_produto p ON p.cd_produto = i.cd_produto
    JOIN (SELECT p2.cd_produto, NULL AS cd_embalagem, 1 AS nr_quantidade_caixa FROM tb_produto p2 WHERE p2.ds_codigo_barra = p_ds_codigo_barra
          UNION ALL
          SELECT pe.cd_produto, pe.cd_embalagem, IFNULL(e.nr_capacidade, 1) FROM tb_produto_embalagem pe
            JOIN tb_produto p3 ON p3.cd_produto = pe.cd_produto LEFT JOIN tb_embalagem e ON e.cd_embalagem = pe.cd_embalagem
           WHERE pe.ds_codigo_barra_caixa = p_ds_codigo_barra
              OR (LENGTH(p_ds_codigo_barra) = 14 AND LEFT(p_ds_codigo_barra, 13) = CONCAT(pe.nr_digito_logistica, LEFT(p3.ds_codigo_barra, 12)))) x
      ON x.cd_produto = i.cd_produto
   WHERE i.cd_pedido_venda = p_cd_pedido_venda AND (p_cd_produto IS NULL OR i.cd_produto = p_cd_produto)
   ORDER BY i.cd_pedido_venda_produto;
END$$

DELIMITER ;
