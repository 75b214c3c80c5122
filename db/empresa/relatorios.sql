DELIMITER $$

-- Report procedures of the methods that open an OleDbConnection on v_connectionstringOleDb (clsRelatorios and the
-- Tinta, Distribuicao and Usinagem clsRelatorios). Mono has no OLE DB provider, so those methods can't run here;
-- these procedures hold the same data over the tables that landed, for the day they run. Parameters in the order the
-- methods add them (OLE DB binds by position). Sales are the sales orders (status 3, Faturado, for invoiced ones);
-- parameters about what no landed table holds (branch, logged-in user, layout switches, occurrence codes, invoice
-- numbers and fiscal operations of issued invoices) are taken and not applied. A consolidated (group of companies)
-- form is the company's own, as this database is one company. After them come the reports that clsRelatorios runs through
-- SqlHelper (values in the order of the call) and the data of clsGrafico's charts.

-- ===================================================================== shared row sources

-- Sales order lines with the customer (first address), the executive and the product.
CREATE OR REPLACE VIEW vw_relatorio_venda_item AS
SELECT pv.cd_pedido_venda, pv.dt_inclusao AS dt_pedido, pv.dt_entrega, pv.dt_alteracao, pv.ind_status_pedido_venda, pv.ind_tipo_venda,
       pv.cd_usuario_inclusao, pv.cd_cliente, c.ds_razao_social, c.ds_nome_fantasia, c.cd_tipo_cliente, c.cd_grupo_cliente, c.cd_regiao,
       e.ds_cidade, e.ds_uf, pv.cd_executivo_conta, pe.ds_nome AS ds_executivo_conta, i.cd_pedido_venda_produto, i.cd_produto,
       p.nr_codigo_produto, p.ds_produto, p.ds_variante, p.cd_categoria AS cd_categoria_produto, p.cd_subcategoria AS cd_subcategoria_produto,
       p.ind_tipo AS cd_tipo_produto, p.cd_projeto_desenvolvimento, i.nr_quantidade, i.nr_quantidade_atendida, i.vlr_unitario,
       CAST(IFNULL(i.nr_quantidade, 0) * IFNULL(i.vlr_unitario, 0) AS DECIMAL(18,4)) AS vlr_total,
       CAST(COALESCE(i.vlr_custo, p.vlr_custo_total, p.vlr_preco_custo, 0) AS DECIMAL(18,4)) AS vlr_custo_unitario,
       IFNULL(i.nr_perc_comissao, 0) AS nr_perc_comissao, i.vlr_previsao_ipi, i.vlr_previsao_st
  FROM tb_pedido_venda pv
  JOIN tb_pedido_venda_produto i ON i.cd_pedido_venda = pv.cd_pedido_venda
  LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
  LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
  LEFT JOIN tb_endereco e ON e.cd_endereco = (SELECT MIN(x.cd_endereco) FROM tb_endereco x WHERE x.ds_dono = 'cliente' AND x.cd_dono = pv.cd_cliente)
  LEFT JOIN tb_usuario u ON u.cd_usuario = pv.cd_executivo_conta
  LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa$$

-- Payable instalments with the supplier, ledger account, cost centre and bank.
CREATE OR REPLACE VIEW vw_relatorio_conta_pagar_parcela AS
SELECT cp.cd_conta_pagar, pp.cd_conta_pagar_parcela, cp.cd_fornecedor, f.ds_razao_social, cp.nr_documento, pp.nr_numero, cp.dt_emissao,
       cp.dt_despesa, pp.dt_parcela, pp.vlr_parcela, pp.vlr_pago, pp.dt_pagamento, pp.ind_recebido AS fg_pago, cp.cd_conta_contabil,
       cc.nr_conta_contabil, cc.ds_conta_contabil, cc.cd_tipo_conta_contabil, IFNULL(cc.fg_movimentacao_entre_contas, 0) AS fg_movimentacao_entre_contas,
       cp.cd_centro_custo, ce.ds_centro_custo, cp.cd_tipo_documento, pp.cd_tipo_documento_parcela, cp.fg_antecipado,
       IFNULL(pp.cd_banco, cp.cd_banco) AS cd_banco, b.ds_banco, cp.ds_observacao
  FROM tb_conta_pagar cp
  JOIN tb_conta_pagar_parcela pp ON pp.cd_conta_pagar = cp.cd_conta_pagar
  LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = cp.cd_fornecedor
  LEFT JOIN tb_conta_contabil cc ON cc.cd_conta_contabil = cp.cd_conta_contabil
  LEFT JOIN tb_centro_custo ce ON ce.cd_centro_custo = cp.cd_centro_custo
  LEFT JOIN tb_banco b ON b.cd_banco = IFNULL(pp.cd_banco, cp.cd_banco)$$

-- Receivable instalments with the customer, its executive (the order's, else the customer's first) and the bank.
CREATE OR REPLACE VIEW vw_relatorio_conta_receber_parcela AS
SELECT cr.cd_conta_receber, rp.cd_conta_receber_parcela, cr.cd_cliente, c.ds_razao_social, c.cd_tipo_cliente, c.cd_grupo_cliente,
       cr.cd_pedido_venda, COALESCE(pv.cd_executivo_conta, (SELECT MIN(x.cd_executivo_conta) FROM tb_cliente_executivo_conta x
                                                             WHERE x.cd_cliente = cr.cd_cliente)) AS cd_executivo_conta,
       cr.nr_documento, rp.nr_numero, cr.dt_emissao, cr.dt_despesa, rp.dt_parcela, rp.vlr_parcela, rp.vlr_recebido, rp.dt_recebimento,
       rp.ind_recebido AS fg_recebido, cr.cd_conta_contabil, cr.cd_centro_custo, cr.cd_tipo_documento, rp.cd_tipo_documento_parcela,
       cr.fg_antecipado, IFNULL(rp.cd_banco, cr.cd_banco) AS cd_banco, b.ds_banco, cr.ds_observacao
  FROM tb_conta_receber cr
  JOIN tb_conta_receber_parcela rp ON rp.cd_conta_receber = cr.cd_conta_receber
  LEFT JOIN tb_cliente c ON c.cd_cliente = cr.cd_cliente
  LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = cr.cd_pedido_venda
  LEFT JOIN tb_banco b ON b.cd_banco = IFNULL(rp.cd_banco, cr.cd_banco)$$

-- ===================================================================== payables and receivables

-- PesquisarContasPagar: the payable instalments (p_ind_pago 0 open, 1 paid; p_orderBy 1 due date, 2 supplier).
CREATE OR REPLACE PROCEDURE pr_relatorio_contas_pagar(IN p_cd_fornecedor INT, IN p_cd_conta_contabil INT, IN p_cd_conta_contabil_despesa INT,
  IN p_dt_despesa_inicial DATETIME, IN p_dt_despesa_final DATETIME, IN p_dt_vencimento_inicial DATETIME, IN p_dt_vencimento_final DATETIME,
  IN p_dt_pagamento_inicial DATETIME, IN p_dt_pagamento_final DATETIME, IN p_ind_pago INT, IN p_orderBy INT, IN p_fg_filial INT,
  IN p_nr_documento VARCHAR(100), IN p_nr_banco INT, IN p_cd_centro_custo INT, IN p_fg_incluir_comissoes INT, IN p_cd_tipo_documento INT,
  IN p_cd_tipo_documento_parcela INT, IN p_fg_antecipado TINYINT(1), IN p_cd_usuario_logado INT, IN p_fg_relacionado_antecipacao INT)
BEGIN
  SELECT v.* FROM vw_relatorio_conta_pagar_parcela v
   WHERE (p_cd_fornecedor IS NULL OR v.cd_fornecedor = p_cd_fornecedor)
     AND (p_cd_conta_contabil IS NULL OR v.cd_conta_contabil = p_cd_conta_contabil)
     AND (p_cd_conta_contabil_despesa IS NULL OR EXISTS (SELECT 1 FROM tb_conta_pagar_parcela_conta_contabil x
          WHERE x.cd_conta_pagar_parcela = v.cd_conta_pagar_parcela AND x.cd_conta_contabil = p_cd_conta_contabil_despesa))
     AND (p_dt_despesa_inicial IS NULL OR v.dt_despesa >= p_dt_despesa_inicial) AND (p_dt_despesa_final IS NULL OR v.dt_despesa < p_dt_despesa_final + INTERVAL 1 DAY)
     AND (p_dt_vencimento_inicial IS NULL OR v.dt_parcela >= p_dt_vencimento_inicial) AND (p_dt_vencimento_final IS NULL OR v.dt_parcela < p_dt_vencimento_final + INTERVAL 1 DAY)
     AND (p_dt_pagamento_inicial IS NULL OR v.dt_pagamento >= p_dt_pagamento_inicial) AND (p_dt_pagamento_final IS NULL OR v.dt_pagamento < p_dt_pagamento_final + INTERVAL 1 DAY)
     AND (p_ind_pago IS NULL OR p_ind_pago NOT IN (0, 1) OR IFNULL(v.fg_pago, 0) = p_ind_pago)
     AND (p_nr_documento IS NULL OR v.nr_documento = p_nr_documento) AND (p_nr_banco IS NULL OR v.cd_banco = p_nr_banco)
     AND (p_cd_centro_custo IS NULL OR v.cd_centro_custo = p_cd_centro_custo) AND (p_cd_tipo_documento IS NULL OR v.cd_tipo_documento = p_cd_tipo_documento)
     AND (p_cd_tipo_documento_parcela IS NULL OR v.cd_tipo_documento_parcela = p_cd_tipo_documento_parcela)
     AND (IFNULL(p_fg_antecipado, 0) = 0 OR v.fg_antecipado = 1)
   ORDER BY CASE p_orderBy WHEN 1 THEN v.dt_parcela END, CASE p_orderBy WHEN 2 THEN v.ds_razao_social END, v.cd_conta_pagar, v.cd_conta_pagar_parcela;
END$$

-- PesquisarContasPagarSintetico: the same instalments summed by supplier.
CREATE OR REPLACE PROCEDURE pr_relatorio_contas_pagar_sintetico(IN p_cd_fornecedor INT, IN p_cd_conta_contabil INT, IN p_cd_conta_contabil_despesa INT,
  IN p_dt_despesa_inicial DATETIME, IN p_dt_despesa_final DATETIME, IN p_dt_vencimento_inicial DATETIME, IN p_dt_vencimento_final DATETIME,
  IN p_dt_pagamento_inicial DATETIME, IN p_dt_pagamento_final DATETIME, IN p_ind_pago INT, IN p_orderBy INT, IN p_fg_filial INT,
  IN p_nr_documento VARCHAR(100), IN p_nr_banco INT, IN p_cd_centro_custo INT, IN p_cd_usuario_logado INT, IN p_fg_relacionado_antecipacao INT)
BEGIN
  SELECT v.cd_fornecedor, v.ds_razao_social, CAST(COUNT(*) AS SIGNED) AS nr_parcelas, CAST(SUM(v.vlr_parcela) AS DECIMAL(18,4)) AS vlr_parcela,
         CAST(SUM(IFNULL(v.vlr_pago, 0)) AS DECIMAL(18,4)) AS vlr_pago, CAST(SUM(IF(IFNULL(v.fg_pago, 0) = 1, 0, v.vlr_parcela)) AS DECIMAL(18,4)) AS vlr_aberto
    FROM vw_relatorio_conta_pagar_parcela v
   WHERE (p_cd_fornecedor IS NULL OR v.cd_fornecedor = p_cd_fornecedor)
     AND (p_cd_conta_contabil IS NULL OR v.cd_conta_contabil = p_cd_conta_contabil)
     AND (p_cd_conta_contabil_despesa IS NULL OR EXISTS (SELECT 1 FROM tb_conta_pagar_parcela_conta_contabil x
          WHERE x.cd_conta_pagar_parcela = v.cd_conta_pagar_parcela AND x.cd_conta_contabil = p_cd_conta_contabil_despesa))
     AND (p_dt_despesa_inicial IS NULL OR v.dt_despesa >= p_dt_despesa_inicial) AND (p_dt_despesa_final IS NULL OR v.dt_despesa < p_dt_despesa_final + INTERVAL 1 DAY)
     AND (p_dt_vencimento_inicial IS NULL OR v.dt_parcela >= p_dt_vencimento_inicial) AND (p_dt_vencimento_final IS NULL OR v.dt_parcela < p_dt_vencimento_final + INTERVAL 1 DAY)
     AND (p_dt_pagamento_inicial IS NULL OR v.dt_pagamento >= p_dt_pagamento_inicial) AND (p_dt_pagamento_final IS NULL OR v.dt_pagamento < p_dt_pagamento_final + INTERVAL 1 DAY)
     AND (p_ind_pago IS NULL OR p_ind_pago NOT IN (0, 1) OR IFNULL(v.fg_pago, 0) = p_ind_pago)
     AND (p_nr_documento IS NULL OR v.nr_documento = p_nr_documento) AND (p_nr_banco IS NULL OR v.cd_banco = p_nr_banco)
     AND (p_cd_centro_custo IS NULL OR v.cd_centro_custo = p_cd_centro_custo)
   GROUP BY v.cd_fornecedor, v.ds_razao_social ORDER BY v.ds_razao_social;
END$$

-- PesquisarClientesReceber: the receivable instalments (p_ind_recebido 0 open, 1 received; p_fg_faturado 1 those of a sales
-- order; p_orderBy 1 due date, 2 customer).
CREATE OR REPLACE PROCEDURE pr_relatorio_clientes_receber(IN p_cd_cliente INT, IN p_dt_despesa_inicial DATETIME, IN p_dt_despesa_final DATETIME,
  IN p_dt_vencimento_inicial DATETIME, IN p_dt_vencimento_final DATETIME, IN p_dt_recebimento_inicial DATETIME, IN p_dt_recebimento_final DATETIME,
  IN p_ind_recebido INT, IN p_orderBy INT, IN p_fg_filial INT, IN p_nr_documento VARCHAR(50), IN p_nr_banco INT, IN p_cd_centro_custo INT,
  IN p_tipo INT, IN p_cd_tipo_documento INT, IN p_fg_antecipado INT, IN p_cd_executivo_conta INT, IN p_itens VARCHAR(4000), IN p_TipoCliente INT,
  IN p_CodigoGrupoCliente INT, IN p_cd_usuario_logado INT, IN p_fg_faturado INT, IN p_ind_apresentacao INT, IN p_ind_antecipacao INT)
BEGIN
  SELECT v.*, CAST(GREATEST(DATEDIFF(IFNULL(v.dt_recebimento, CURDATE()), v.dt_parcela), 0) AS SIGNED) AS nr_dias_atraso
    FROM vw_relatorio_conta_receber_parcela v
   WHERE (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente)
     AND (p_dt_despesa_inicial IS NULL OR v.dt_despesa >= p_dt_despesa_inicial) AND (p_dt_despesa_final IS NULL OR v.dt_despesa < p_dt_despesa_final + INTERVAL 1 DAY)
     AND (p_dt_vencimento_inicial IS NULL OR v.dt_parcela >= p_dt_vencimento_inicial) AND (p_dt_vencimento_final IS NULL OR v.dt_parcela < p_dt_vencimento_final + INTERVAL 1 DAY)
     AND (p_dt_recebimento_inicial IS NULL OR v.dt_recebimento >= p_dt_recebimento_inicial)
     AND (p_dt_recebimento_final IS NULL OR v.dt_recebimento < p_dt_recebimento_final + INTERVAL 1 DAY)
     AND (p_ind_recebido IS NULL OR p_ind_recebido NOT IN (0, 1) OR IFNULL(v.fg_recebido, 0) = p_ind_recebido)
     AND (p_nr_documento IS NULL OR v.nr_documento = p_nr_documento) AND (p_nr_banco IS NULL OR v.cd_banco = p_nr_banco)
     AND (p_cd_centro_custo IS NULL OR v.cd_centro_custo = p_cd_centro_custo)
     AND (p_cd_tipo_documento IS NULL OR v.cd_tipo_documento_parcela = p_cd_tipo_documento)
     AND (IFNULL(p_fg_antecipado, 0) = 0 OR v.fg_antecipado = 1) AND (p_cd_executivo_conta IS NULL OR v.cd_executivo_conta = p_cd_executivo_conta)
     AND (p_TipoCliente IS NULL OR v.cd_tipo_cliente = p_TipoCliente) AND (p_CodigoGrupoCliente IS NULL OR v.cd_grupo_cliente = p_CodigoGrupoCliente)
     AND (IFNULL(p_fg_faturado, 0) = 0 OR v.cd_pedido_venda IS NOT NULL)
   ORDER BY CASE p_orderBy WHEN 1 THEN v.dt_parcela END, CASE p_orderBy WHEN 2 THEN v.ds_razao_social END, v.cd_conta_receber, v.cd_conta_receber_parcela;
END$$

CREATE OR REPLACE PROCEDURE pr_relatorio_clientes_receber_consolidado(IN p_cd_cliente INT, IN p_dt_despesa_inicial DATETIME, IN p_dt_despesa_final DATETIME,
  IN p_dt_vencimento_inicial DATETIME, IN p_dt_vencimento_final DATETIME, IN p_dt_recebimento_inicial DATETIME, IN p_dt_recebimento_final DATETIME,
  IN p_ind_recebido INT, IN p_orderBy INT, IN p_fg_filial INT, IN p_nr_documento VARCHAR(50), IN p_nr_banco INT, IN p_cd_centro_custo INT,
  IN p_tipo INT, IN p_cd_tipo_documento INT, IN p_fg_antecipado INT, IN p_cd_executivo_conta INT, IN p_itens VARCHAR(4000), IN p_TipoCliente INT,
  IN p_CodigoGrupoCliente INT, IN p_cd_usuario_logado INT, IN p_fg_faturado INT, IN p_ind_apresentacao INT, IN p_ind_antecipacao INT)
BEGIN
  CALL pr_relatorio_clientes_receber(p_cd_cliente, p_dt_despesa_inicial, p_dt_despesa_final, p_dt_vencimento_inicial, p_dt_vencimento_final,
    p_dt_recebimento_inicial, p_dt_recebimento_final, p_ind_recebido, p_orderBy, p_fg_filial, p_nr_documento, p_nr_banco, p_cd_centro_custo,
    p_tipo, p_cd_tipo_documento, p_fg_antecipado, p_cd_executivo_conta, p_itens, p_TipoCliente, p_CodigoGrupoCliente, p_cd_usuario_logado,
    p_fg_faturado, p_ind_apresentacao, p_ind_antecipacao);
END$$

-- PesquisarClientesInadimplentes: the open instalments already due (within the reference dates), with the days overdue
-- (p_tipo_ordenacao 1 customer, else due date).
CREATE OR REPLACE PROCEDURE pr_relatorio_clientes_inadimplentes(IN p_cd_cliente INT, IN p_dt_referencia_inicio DATETIME, IN p_dt_referencia_fim DATETIME,
  IN p_cd_executivo_conta INT, IN p_cd_ocorrencia VARCHAR(100), IN p_tipo_ordenacao INT, IN p_cd_tipo_documento INT, IN p_cd_banco INT)
BEGIN
  SELECT v.cd_cliente, v.ds_razao_social, v.cd_executivo_conta, v.cd_conta_receber, v.cd_conta_receber_parcela, v.nr_documento, v.nr_numero,
         v.dt_parcela, v.vlr_parcela, v.cd_banco, v.ds_banco, CAST(DATEDIFF(CURDATE(), v.dt_parcela) AS SIGNED) AS nr_dias_atraso
    FROM vw_relatorio_conta_receber_parcela v
   WHERE IFNULL(v.fg_recebido, 0) = 0 AND v.dt_parcela < CURDATE()
     AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente)
     AND (p_dt_referencia_inicio IS NULL OR v.dt_parcela >= p_dt_referencia_inicio)
     AND (p_dt_referencia_fim IS NULL OR v.dt_parcela < p_dt_referencia_fim + INTERVAL 1 DAY)
     AND (p_cd_executivo_conta IS NULL OR v.cd_executivo_conta = p_cd_executivo_conta)
     AND (p_cd_tipo_documento IS NULL OR v.cd_tipo_documento_parcela = p_cd_tipo_documento) AND (p_cd_banco IS NULL OR v.cd_banco = p_cd_banco)
   ORDER BY CASE p_tipo_ordenacao WHEN 1 THEN v.ds_razao_social END, v.dt_parcela, v.cd_conta_receber_parcela;
END$$

CREATE OR REPLACE PROCEDURE pr_relatorio_clientes_inadimplentes_consolidado(IN p_cd_cliente INT, IN p_dt_referencia_inicio DATETIME,
  IN p_dt_referencia_fim DATETIME, IN p_cd_executivo_conta INT, IN p_cd_ocorrencia VARCHAR(100), IN p_tipo_ordenacao INT, IN p_cd_tipo_documento INT,
  IN p_cd_banco INT)
BEGIN
  CALL pr_relatorio_clientes_inadimplentes(p_cd_cliente, p_dt_referencia_inicio, p_dt_referencia_fim, p_cd_executivo_conta, p_cd_ocorrencia,
    p_tipo_ordenacao, p_cd_tipo_documento, p_cd_banco);
END$$

-- ===================================================================== cheques

-- PesquisarControleCheque: the cheques with the order they paid (and its customer) and the instalment that settled them;
-- p_fg_utilizacao 1 those used on an order, 0 the others; p_resumido 1 gives the count and total by situation.
CREATE OR REPLACE PROCEDURE pr_relatorio_controle_cheque(IN p_fg_tipo INT, IN p_ds_emitente VARCHAR(200), IN p_cd_banco INT, IN p_nr_cheque VARCHAR(30),
  IN p_cd_situacao INT, IN p_dt_vencimento_inicial DATETIME, IN p_dt_vencimento_final DATETIME, IN p_dt_liquidacao_inicial DATETIME,
  IN p_dt_liquidacao_final DATETIME, IN p_cd_pedido INT, IN p_dt_lancamento_inicial DATETIME, IN p_dt_lancamento_final DATETIME, IN p_cd_cliente INT,
  IN p_nr_dias_compensacao_inicio INT, IN p_nr_dias_compensacao_fim INT, IN p_fg_utilizacao INT, IN p_cd_grupo_cliente INT, IN p_resumido TINYINT(1),
  IN p_consolidado TINYINT(1))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_cheque;
  CREATE TEMPORARY TABLE tmp_cheque AS
    SELECT ch.cd_cheque, ch.ind_tipo_cheque, ch.nr_banco, ch.nr_agencia, ch.nr_conta, ch.nr_cheque, ch.ds_emitente, ch.nr_cpf, ch.nr_cnpj,
           ch.cd_situacao_cheque, ch.vlr_cheque, ch.dt_cheque AS dt_vencimento, ch.dt_inclusao AS dt_lancamento, ch.cd_banco, ch.ds_observacoes,
           l.cd_pedido_venda, pv.cd_cliente, c.ds_razao_social, rp.dt_recebimento AS dt_liquidacao,
           CAST(DATEDIFF(ch.dt_cheque, CURDATE()) AS SIGNED) AS nr_dias_compensacao
      FROM tb_cheque ch
      LEFT JOIN tb_pedido_venda_lancamento_cheque l ON l.cd_cheque = ch.cd_cheque
      LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = l.cd_pedido_venda
      LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
      LEFT JOIN tb_conta_receber_parcela rp ON rp.cd_conta_receber_parcela = (SELECT MIN(x.cd_conta_receber_parcela) FROM tb_conta_receber_parcela x
                                                                             WHERE x.cd_cheque = ch.cd_cheque)
     WHERE (p_fg_tipo IS NULL OR ch.ind_tipo_cheque = p_fg_tipo)
       AND (p_ds_emitente IS NULL OR ch.ds_emitente LIKE CONCAT('%', p_ds_emitente, '%'))
       AND (p_cd_banco IS NULL OR ch.cd_banco = p_cd_banco) AND (p_nr_cheque IS NULL OR ch.nr_cheque = p_nr_cheque)
       AND (p_cd_situacao IS NULL OR ch.cd_situacao_cheque = p_cd_situacao)
       AND (p_dt_vencimento_inicial IS NULL OR ch.dt_cheque >= p_dt_vencimento_inicial)
       AND (p_dt_vencimento_final IS NULL OR ch.dt_cheque < p_dt_vencimento_final + INTERVAL 1 DAY)
       AND (p_dt_liquidacao_inicial IS NULL OR rp.dt_recebimento >= p_dt_liquidacao_inicial)
       AND (p_dt_liquidacao_final IS NULL OR rp.dt_recebimento < p_dt_liquidacao_final + INTERVAL 1 DAY)
       AND (p_cd_pedido IS NULL OR l.cd_pedido_venda = p_cd_pedido)
       AND (p_dt_lancamento_inicial IS NULL OR ch.dt_inclusao >= p_dt_lancamento_inicial)
       AND (p_dt_lancamento_final IS NULL OR ch.dt_inclusao < p_dt_lancamento_final + INTERVAL 1 DAY)
       AND (p_cd_cliente IS NULL OR pv.cd_cliente = p_cd_cliente) AND (p_cd_grupo_cliente IS NULL OR c.cd_grupo_cliente = p_cd_grupo_cliente)
       AND (p_nr_dias_compensacao_inicio IS NULL OR DATEDIFF(ch.dt_cheque, CURDATE()) >= p_nr_dias_compensacao_inicio)
       AND (p_nr_dias_compensacao_fim IS NULL OR DATEDIFF(ch.dt_cheque, CURDATE()) <= p_nr_dias_compensacao_fim)
       AND (p_fg_utilizacao IS NULL OR p_fg_utilizacao NOT IN (0, 1) OR (l.cd_pedido_venda IS NOT NULL) = (p_fg_utilizacao = 1));
  IF IFNULL(p_resumido, 0) = 1 THEN
    SELECT t.cd_situacao_cheque, CAST(COUNT(*) AS SIGNED) AS nr_cheques, CAST(SUM(t.vlr_cheque) AS DECIMAL(18,4)) AS vlr_cheque
      FROM tmp_cheque t GROUP BY t.cd_situacao_cheque ORDER BY t.cd_situacao_cheque;
  ELSE
    SELECT t.* FROM tmp_cheque t ORDER BY t.dt_vencimento, t.cd_cheque;
  END IF;
END$$

CREATE OR REPLACE PROCEDURE pr_relatorio_controle_cheque_consolidado(IN p_fg_tipo INT, IN p_ds_emitente VARCHAR(200), IN p_cd_banco INT,
  IN p_nr_cheque VARCHAR(30), IN p_cd_situacao INT, IN p_dt_vencimento_inicial DATETIME, IN p_dt_vencimento_final DATETIME,
  IN p_dt_liquidacao_inicial DATETIME, IN p_dt_liquidacao_final DATETIME, IN p_cd_pedido INT, IN p_dt_lancamento_inicial DATETIME,
  IN p_dt_lancamento_final DATETIME, IN p_cd_cliente INT, IN p_nr_dias_compensacao_inicio INT, IN p_nr_dias_compensacao_fim INT,
  IN p_fg_utilizacao INT, IN p_cd_grupo_cliente INT, IN p_resumido TINYINT(1))
BEGIN
  CALL pr_relatorio_controle_cheque(p_fg_tipo, p_ds_emitente, p_cd_banco, p_nr_cheque, p_cd_situacao, p_dt_vencimento_inicial, p_dt_vencimento_final,
    p_dt_liquidacao_inicial, p_dt_liquidacao_final, p_cd_pedido, p_dt_lancamento_inicial, p_dt_lancamento_final, p_cd_cliente,
    p_nr_dias_compensacao_inicio, p_nr_dias_compensacao_fim, p_fg_utilizacao, p_cd_grupo_cliente, p_resumido, 1);
END$$

-- PesquisarVisaoCheques: the same view of the cheques.
CREATE OR REPLACE PROCEDURE pr_relatorio_visao_cheque(IN p_fg_tipo INT, IN p_ds_emitente VARCHAR(200), IN p_cd_banco INT, IN p_nr_cheque VARCHAR(30),
  IN p_cd_situacao INT, IN p_dt_vencimento_inicial DATETIME, IN p_dt_vencimento_final DATETIME, IN p_dt_liquidacao_inicial DATETIME,
  IN p_dt_liquidacao_final DATETIME, IN p_cd_pedido INT, IN p_dt_lancamento_inicial DATETIME, IN p_dt_lancamento_final DATETIME, IN p_cd_cliente INT,
  IN p_nr_dias_compensacao_inicio INT, IN p_nr_dias_compensacao_fim INT, IN p_fg_utilizacao INT, IN p_cd_grupo_cliente INT, IN p_resumido TINYINT(1),
  IN p_consolidado TINYINT(1))
BEGIN
  CALL pr_relatorio_controle_cheque(p_fg_tipo, p_ds_emitente, p_cd_banco, p_nr_cheque, p_cd_situacao, p_dt_vencimento_inicial, p_dt_vencimento_final,
    p_dt_liquidacao_inicial, p_dt_liquidacao_final, p_cd_pedido, p_dt_lancamento_inicial, p_dt_lancamento_final, p_cd_cliente,
    p_nr_dias_compensacao_inicio, p_nr_dias_compensacao_fim, p_fg_utilizacao, p_cd_grupo_cliente, p_resumido, p_consolidado);
END$$

CREATE OR REPLACE PROCEDURE pr_relatorio_visao_cheque_consolidado(IN p_fg_tipo INT, IN p_ds_emitente VARCHAR(200), IN p_cd_banco INT,
  IN p_nr_cheque VARCHAR(30), IN p_cd_situacao INT, IN p_dt_vencimento_inicial DATETIME, IN p_dt_vencimento_final DATETIME,
  IN p_dt_liquidacao_inicial DATETIME, IN p_dt_liquidacao_final DATETIME, IN p_cd_pedido INT, IN p_dt_lancamento_inicial DATETIME,
  IN p_dt_lancamento_final DATETIME, IN p_cd_cliente INT, IN p_nr_dias_compensacao_inicio INT, IN p_nr_dias_compensacao_fim INT,
  IN p_fg_utilizacao INT, IN p_cd_grupo_cliente INT, IN p_resumido TINYINT(1), IN p_consolidado TINYINT(1))
BEGIN
  CALL pr_relatorio_controle_cheque(p_fg_tipo, p_ds_emitente, p_cd_banco, p_nr_cheque, p_cd_situacao, p_dt_vencimento_inicial, p_dt_vencimento_final,
    p_dt_liquidacao_inicial, p_dt_liquidacao_final, p_cd_pedido, p_dt_lancamento_inicial, p_dt_lancamento_final, p_cd_cliente,
    p_nr_dias_compensacao_inicio, p_nr_dias_compensacao_fim, p_fg_utilizacao, p_cd_grupo_cliente, p_resumido, p_consolidado);
END$$

-- ===================================================================== cash flow and budget

-- Receivable (R) and payable (P) instalments as cash movements: the settlement date and value once settled, else the due
-- date and value; payables on an account that moves between own accounts can be left out. Each keeps its document type
-- (the instalment's, else the title's) and whether its bank is a savings or investment account.
CREATE OR REPLACE PROCEDURE pr_relatorio_fluxo_dados(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_banco INT,
  IN p_fg_excluir_entre_contas TINYINT(1))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_fluxo;
  CREATE TEMPORARY TABLE tmp_fluxo AS
    SELECT f.*, IFNULL((SELECT b.fg_conta_poupanca_investimento FROM tb_banco b WHERE b.cd_banco = f.cd_banco), 0) AS fg_poupanca_investimento
      FROM (
      SELECT 'R' AS ds_tipo, r.cd_conta_receber, CAST(NULL AS SIGNED) AS cd_conta_pagar, r.cd_conta_receber_parcela AS cd_parcela,
             r.ds_razao_social AS ds_nome, r.nr_documento, r.dt_parcela AS dt_vencimento, r.dt_recebimento AS dt_liquidacao,
             IFNULL(r.fg_recebido, 0) AS fg_liquidado, IF(r.fg_recebido = 1, r.dt_recebimento, r.dt_parcela) AS dt_movimento,
             CAST(IF(r.fg_recebido = 1, IFNULL(r.vlr_recebido, r.vlr_parcela), r.vlr_parcela) AS DECIMAL(18,4)) AS vlr_entrada,
             CAST(0 AS DECIMAL(18,4)) AS vlr_saida, r.cd_banco, r.ds_banco, IFNULL(r.cd_tipo_documento_parcela, r.cd_tipo_documento) AS cd_tipo_documento
        FROM vw_relatorio_conta_receber_parcela r
      UNION ALL
      SELECT 'P', NULL, p.cd_conta_pagar, p.cd_conta_pagar_parcela, p.ds_razao_social, p.nr_documento, p.dt_parcela, p.dt_pagamento,
             IFNULL(p.fg_pago, 0), IF(p.fg_pago = 1, p.dt_pagamento, p.dt_parcela), 0,
             IF(p.fg_pago = 1, IFNULL(p.vlr_pago, p.vlr_parcela), p.vlr_parcela), p.cd_banco, p.ds_banco,
             IFNULL(p.cd_tipo_documento_parcela, p.cd_tipo_documento)
        FROM vw_relatorio_conta_pagar_parcela p WHERE IFNULL(p_fg_excluir_entre_contas, 0) = 0 OR p.fg_movimentacao_entre_contas = 0) f
     WHERE f.dt_movimento >= p_dt_inicial AND f.dt_movimento < p_dt_final AND (p_cd_banco IS NULL OR f.cd_banco = p_cd_banco);
END$$

-- PesquisarCashFlow: entries, exits and balance a day of the month (p_ind_diario 1) or a month of the year, with the running
-- balance; by bank when p_fg_apresenta_banco is 1.
CREATE OR REPLACE PROCEDURE pr_relatorio_cash_flow(IN p_ind_diario INT, IN p_nr_ano INT, IN p_nr_mes INT, IN p_cd_banco INT,
  IN p_fg_apresenta_banco TINYINT(1), IN p_moeda INT, IN p_fg_excluir_movimentacoes_entre_contas TINYINT(1), IN p_fg_matriz TINYINT(1))
BEGIN
  DECLARE v_inicio DATETIME DEFAULT IF(p_ind_diario = 1, MAKEDATE(p_nr_ano, 1) + INTERVAL (IFNULL(p_nr_mes, 1) - 1) MONTH, MAKEDATE(p_nr_ano, 1));
  CALL pr_relatorio_fluxo_dados(v_inicio, v_inicio + INTERVAL IF(p_ind_diario = 1, 1, 12) MONTH, p_cd_banco, p_fg_excluir_movimentacoes_entre_contas);
  SELECT x.*, CAST(SUM(x.vlr_saldo) OVER (PARTITION BY x.cd_banco ORDER BY x.dt_referencia) AS DECIMAL(18,4)) AS vlr_saldo_acumulado
    FROM (SELECT CAST(IF(p_ind_diario = 1, DATE(f.dt_movimento), DATE_FORMAT(f.dt_movimento, '%Y-%m-01')) AS DATETIME) AS dt_referencia,
                 IF(p_fg_apresenta_banco = 1, f.cd_banco, NULL) AS cd_banco, IF(p_fg_apresenta_banco = 1, f.ds_banco, NULL) AS ds_banco,
                 CAST(SUM(f.vlr_entrada) AS DECIMAL(18,4)) AS vlr_entrada, CAST(SUM(f.vlr_saida) AS DECIMAL(18,4)) AS vlr_saida,
                 CAST(SUM(f.vlr_entrada - f.vlr_saida) AS DECIMAL(18,4)) AS vlr_saldo
            FROM tmp_fluxo f GROUP BY 1, 2, 3) x
   ORDER BY x.cd_banco, x.dt_referencia;
END$$

-- PesquisaCashFlowDetalhado (SqlHelper, twelve values) and PesquisarFluxoCaixaDetalhado (OLE DB, the first seven): each
-- movement of the period (the dates, else the month, else the year); p_ind_previsao 1 only the open ones (forecast), 0 only
-- the settled ones; p_fg_float_bancario 1 moves the open receivables by their document type's bank float days;
-- p_fg_poupanca_investimento 0 leaves out the savings and investment accounts; p_fg_excluir_movimentacoes_entre_contas 1 the
-- payables between own accounts; p_ind_resumido 1 gives a row a day with the running balance. The first six are the OLE DB
-- method's; it adds its matrix flag seventh, so by position that value reaches p_fg_float_bancario. As in
-- pr_relatorio_cash_flow, the currency (values are in reais) and the matrix flag (one company) are taken and not applied.
CREATE OR REPLACE PROCEDURE pr_relatorio_cash_flow_detalhado(IN p_nr_ano INT, IN p_nr_mes INT, IN p_ind_previsao INT, IN p_cd_banco INT,
  IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_fg_float_bancario TINYINT(1), IN p_fg_poupanca_investimento TINYINT(1), IN p_moeda INT,
  IN p_ind_resumido INT, IN p_fg_excluir_movimentacoes_entre_contas TINYINT(1), IN p_fg_matriz TINYINT(1))
BEGIN
  DECLARE v_inicio DATETIME DEFAULT COALESCE(p_dt_inicial, MAKEDATE(p_nr_ano, 1) + INTERVAL (IFNULL(p_nr_mes, 1) - 1) MONTH, '1900-01-01');
  DECLARE v_fim DATETIME DEFAULT COALESCE(p_dt_final + INTERVAL 1 DAY, v_inicio + INTERVAL IF(p_nr_mes IS NULL, 12, 1) MONTH);
  CALL pr_relatorio_fluxo_dados(v_inicio, v_fim, p_cd_banco, p_fg_excluir_movimentacoes_entre_contas);
  IF p_fg_float_bancario = 1 THEN
    UPDATE tmp_fluxo f JOIN tb_tipo_documento t ON t.cd_tipo_documento = f.cd_tipo_documento
       SET f.dt_movimento = f.dt_movimento + INTERVAL IFNULL(t.nr_float_bancario, 0) DAY
     WHERE f.ds_tipo = 'R' AND f.fg_liquidado = 0;
  END IF;
  DELETE FROM tmp_fluxo WHERE (p_ind_previsao IN (0, 1) AND fg_liquidado <> 1 - p_ind_previsao)
                           OR (p_fg_poupanca_investimento = 0 AND fg_poupanca_investimento = 1);
  IF p_ind_resumido = 1 THEN
    SELECT x.*, CAST(SUM(x.vlr_saldo) OVER (ORDER BY x.dt_movimento) AS DECIMAL(18,4)) AS vlr_saldo_acumulado
      FROM (SELECT CAST(DATE(f.dt_movimento) AS DATETIME) AS dt_movimento, CAST(SUM(f.vlr_entrada) AS DECIMAL(18,4)) AS vlr_entrada,
                   CAST(SUM(f.vlr_saida) AS DECIMAL(18,4)) AS vlr_saida, CAST(SUM(f.vlr_entrada - f.vlr_saida) AS DECIMAL(18,4)) AS vlr_saldo
              FROM tmp_fluxo f GROUP BY DATE(f.dt_movimento)) x
     ORDER BY x.dt_movimento;
  ELSE
    SELECT f.* FROM tmp_fluxo f ORDER BY f.dt_movimento, f.ds_tipo, f.cd_parcela;
  END IF;
END$$

-- PesquisarFluxoCaixaObservacao: the remark of the receivable or payable (ds_observacao).
CREATE OR REPLACE PROCEDURE pr_financeiro_cash_flow_seleciona(IN p_cd_conta_receber INT, IN p_cd_conta_pagar INT)
BEGIN
  SELECT COALESCE((SELECT r.ds_observacao FROM tb_conta_receber r WHERE r.cd_conta_receber = p_cd_conta_receber),
                  (SELECT p.ds_observacao FROM tb_conta_pagar p WHERE p.cd_conta_pagar = p_cd_conta_pagar), '') AS ds_observacao;
END$$

-- The budget (tb_previsao_despesa, a value a month) against the payables of the same account and cost centre, a row for
-- each account, cost centre and month from p_dt_mes_de (else January of p_nr_ano) to p_dt_mes_ate (else December of
-- p_nr_ano_final or p_nr_ano).
CREATE OR REPLACE PROCEDURE pr_relatorio_budget_dados(IN p_nr_ano INT, IN p_cd_tipo_conta_contabil INT, IN p_nr_conta_contabil VARCHAR(50),
  IN p_fg_movimentacao_entre_contas TINYINT(1), IN p_cd_centro_custo INT, IN p_nr_ano_final INT, IN p_dt_mes_de DATETIME, IN p_dt_mes_ate DATETIME)
BEGIN
  DECLARE v_de DATE DEFAULT IFNULL(DATE_FORMAT(p_dt_mes_de, '%Y-%m-01'), MAKEDATE(IFNULL(p_nr_ano, YEAR(CURDATE())), 1));
  DECLARE v_ate DATE DEFAULT IFNULL(DATE_FORMAT(p_dt_mes_ate, '%Y-%m-01'), MAKEDATE(COALESCE(p_nr_ano_final, p_nr_ano, YEAR(CURDATE())), 1) + INTERVAL 11 MONTH);
  DROP TEMPORARY TABLE IF EXISTS tmp_budget;
  CREATE TEMPORARY TABLE tmp_budget AS
    WITH RECURSIVE meses (dt_mes) AS (SELECT v_de UNION ALL SELECT dt_mes + INTERVAL 1 MONTH FROM meses WHERE dt_mes < v_ate),
    valores AS (
      SELECT pd.cd_conta_contabil, pd.cd_centro_custo, m.dt_mes,
             ELT(MONTH(m.dt_mes), pd.vlr_previsto_jan, pd.vlr_previsto_fev, pd.vlr_previsto_mar, pd.vlr_previsto_abr, pd.vlr_previsto_mai,
                 pd.vlr_previsto_jun, pd.vlr_previsto_jul, pd.vlr_previsto_ago, pd.vlr_previsto_set, pd.vlr_previsto_out, pd.vlr_previsto_nov,
                 pd.vlr_previsto_dez) AS vlr_previsto, 0 AS vlr_realizado
        FROM tb_previsao_despesa pd JOIN meses m ON YEAR(m.dt_mes) = pd.nr_ano
      UNION ALL
      SELECT p.cd_conta_contabil, p.cd_centro_custo, DATE_FORMAT(p.dt_parcela, '%Y-%m-01'), 0, IFNULL(p.vlr_pago, p.vlr_parcela)
        FROM vw_relatorio_conta_pagar_parcela p WHERE p.dt_parcela >= v_de AND p.dt_parcela < v_ate + INTERVAL 1 MONTH)
    SELECT YEAR(v.dt_mes) AS nr_ano, MONTH(v.dt_mes) AS nr_mes, cc.cd_tipo_conta_contabil, t.ds_tipo_conta_contabil, v.cd_conta_contabil,
           cc.nr_conta_contabil, cc.ds_conta_contabil, v.cd_centro_custo, ce.ds_centro_custo,
           CAST(SUM(IFNULL(v.vlr_previsto, 0)) AS DECIMAL(18,4)) AS vlr_previsto, CAST(SUM(v.vlr_realizado) AS DECIMAL(18,4)) AS vlr_realizado
      FROM valores v
      LEFT JOIN tb_conta_contabil cc ON cc.cd_conta_contabil = v.cd_conta_contabil
      LEFT JOIN tb_tipo_conta_contabil t ON t.cd_tipo_conta_contabil = cc.cd_tipo_conta_contabil
      LEFT JOIN tb_centro_custo ce ON ce.cd_centro_custo = v.cd_centro_custo
     WHERE (p_cd_tipo_conta_contabil IS NULL OR cc.cd_tipo_conta_contabil = p_cd_tipo_conta_contabil)
       AND (p_nr_conta_contabil IS NULL OR cc.nr_conta_contabil LIKE CONCAT(p_nr_conta_contabil, '%'))
       AND (IFNULL(p_fg_movimentacao_entre_contas, 0) = 1 OR IFNULL(cc.fg_movimentacao_entre_contas, 0) = 0)
       AND (p_cd_centro_custo IS NULL OR v.cd_centro_custo = p_cd_centro_custo)
     GROUP BY YEAR(v.dt_mes), MONTH(v.dt_mes), cc.cd_tipo_conta_contabil, t.ds_tipo_conta_contabil, v.cd_conta_contabil, cc.nr_conta_contabil,
              cc.ds_conta_contabil, v.cd_centro_custo, ce.ds_centro_custo;
END$$

-- PesquisarBudgetAnalitico: budget and actual an account, cost centre and month, with the difference.
CREATE OR REPLACE PROCEDURE pr_relatorio_budget_analitico(IN p_nr_ano INT, IN p_cd_tipo_conta_contabil INT, IN p_nr_conta_contabil VARCHAR(50),
  IN p_fg_movimentacao_entre_contas TINYINT(1), IN p_cd_centro_custo INT, IN p_nr_ano_final INT, IN p_dt_mes_de DATETIME, IN p_dt_mes_ate DATETIME,
  IN p_tipo INT)
BEGIN
  CALL pr_relatorio_budget_dados(p_nr_ano, p_cd_tipo_conta_contabil, p_nr_conta_contabil, p_fg_movimentacao_entre_contas, p_cd_centro_custo,
    p_nr_ano_final, p_dt_mes_de, p_dt_mes_ate);
  SELECT b.*, CAST(b.vlr_previsto - b.vlr_realizado AS DECIMAL(18,4)) AS vlr_diferenca FROM tmp_budget b
   ORDER BY b.nr_conta_contabil, b.cd_centro_custo, b.nr_ano, b.nr_mes;
END$$

CREATE OR REPLACE PROCEDURE pr_relatorio_budget_analitico_consolidado(IN p_nr_ano INT, IN p_cd_tipo_conta_contabil INT,
  IN p_nr_conta_contabil VARCHAR(50), IN p_fg_movimentacao_entre_contas TINYINT(1), IN p_cd_centro_custo INT, IN p_nr_ano_final INT,
  IN p_dt_mes_de DATETIME, IN p_dt_mes_ate DATETIME, IN p_tipo INT)
BEGIN
  CALL pr_relatorio_budget_analitico(p_nr_ano, p_cd_tipo_conta_contabil, p_nr_conta_contabil, p_fg_movimentacao_entre_contas, p_cd_centro_custo,
    p_nr_ano_final, p_dt_mes_de, p_dt_mes_ate, p_tipo);
END$$

-- PesquisarBudgetSintetico: budget and actual an account type and month.
CREATE OR REPLACE PROCEDURE pr_relatorio_budget_sintetico(IN p_nr_ano INT, IN p_fg_movimentacao_entre_contas TINYINT(1), IN p_cd_centro_custo INT,
  IN p_nr_ano_final INT, IN p_dt_mes_de DATETIME, IN p_dt_mes_ate DATETIME, IN p_tipo INT)
BEGIN
  CALL pr_relatorio_budget_dados(p_nr_ano, NULL, NULL, p_fg_movimentacao_entre_contas, p_cd_centro_custo, p_nr_ano_final, p_dt_mes_de, p_dt_mes_ate);
  SELECT b.nr_ano, b.nr_mes, b.cd_tipo_conta_contabil, b.ds_tipo_conta_contabil, CAST(SUM(b.vlr_previsto) AS DECIMAL(18,4)) AS vlr_previsto,
         CAST(SUM(b.vlr_realizado) AS DECIMAL(18,4)) AS vlr_realizado, CAST(SUM(b.vlr_previsto - b.vlr_realizado) AS DECIMAL(18,4)) AS vlr_diferenca
    FROM tmp_budget b GROUP BY b.nr_ano, b.nr_mes, b.cd_tipo_conta_contabil, b.ds_tipo_conta_contabil
   ORDER BY b.cd_tipo_conta_contabil, b.nr_ano, b.nr_mes;
END$$

CREATE OR REPLACE PROCEDURE pr_relatorio_budget_sintetico_consolidado(IN p_nr_ano INT, IN p_fg_movimentacao_entre_contas TINYINT(1),
  IN p_cd_centro_custo INT, IN p_nr_ano_final INT, IN p_dt_mes_de DATETIME, IN p_dt_mes_ate DATETIME, IN p_tipo INT)
BEGIN
  CALL pr_relatorio_budget_sintetico(p_nr_ano, p_fg_movimentacao_entre_contas, p_cd_centro_custo, p_nr_ano_final, p_dt_mes_de, p_dt_mes_ate, p_tipo);
END$$

-- ===================================================================== sales, customers and products

-- PesquisarClientesFaturamento: what each customer was invoiced in the period.
CREATE OR REPLACE PROCEDURE pr_relatorio_clientes_faturamento(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_cliente INT,
  IN p_cd_executivo_conta INT, IN p_cd_categoria_produto INT, IN p_cd_tipo_cliente INT, IN p_fg_filial INT, IN p_ds_UF VARCHAR(2),
  IN p_ds_cidade VARCHAR(100))
BEGIN
  SELECT v.cd_cliente, v.ds_razao_social, v.ds_cidade, v.ds_uf, v.cd_executivo_conta, v.ds_executivo_conta,
         CAST(COUNT(DISTINCT v.cd_pedido_venda) AS SIGNED) AS nr_pedidos, CAST(SUM(v.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade,
         CAST(SUM(v.vlr_total) AS DECIMAL(18,4)) AS vlr_faturado
    FROM vw_relatorio_venda_item v
   WHERE v.ind_status_pedido_venda = 3
     AND (p_dt_inicial IS NULL OR v.dt_pedido >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_pedido < p_dt_final + INTERVAL 1 DAY)
     AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente) AND (p_cd_executivo_conta IS NULL OR v.cd_executivo_conta = p_cd_executivo_conta)
     AND (p_cd_categoria_produto IS NULL OR v.cd_categoria_produto = p_cd_categoria_produto)
     AND (p_cd_tipo_cliente IS NULL OR v.cd_tipo_cliente = p_cd_tipo_cliente)
     AND (p_ds_UF IS NULL OR v.ds_uf = p_ds_UF) AND (p_ds_cidade IS NULL OR v.ds_cidade = p_ds_cidade)
   GROUP BY v.cd_cliente, v.ds_razao_social, v.ds_cidade, v.ds_uf, v.cd_executivo_conta, v.ds_executivo_conta
   ORDER BY vlr_faturado DESC, v.ds_razao_social;
END$$

-- PesquisarClientesFaturamentoRepresentatividade: the p_TOP customers (all with NULL or 0) by value invoiced, with their
-- share of the period's total.
CREATE OR REPLACE PROCEDURE pr_relatorio_clientes_faturamento_percentual(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_cliente INT,
  IN p_TOP INT, IN p_cd_executivo_conta INT, IN p_cd_tipo_cliente INT, IN p_fg_filial INT, IN p_seEmpresa INT)
BEGIN
  DECLARE v_top INT DEFAULT IFNULL(NULLIF(p_TOP, 0), 1000000);
  SELECT x.*, CAST(100 * x.vlr_faturado / NULLIF(SUM(x.vlr_faturado) OVER (), 0) AS DECIMAL(18,4)) AS nr_perc_representatividade
    FROM (SELECT v.cd_cliente, v.ds_razao_social, CAST(SUM(v.vlr_total) AS DECIMAL(18,4)) AS vlr_faturado
            FROM vw_relatorio_venda_item v
           WHERE v.ind_status_pedido_venda = 3
             AND (p_dt_inicial IS NULL OR v.dt_pedido >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_pedido < p_dt_final + INTERVAL 1 DAY)
             AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente) AND (p_cd_executivo_conta IS NULL OR v.cd_executivo_conta = p_cd_executivo_conta)
             AND (p_cd_tipo_cliente IS NULL OR v.cd_tipo_cliente = p_cd_tipo_cliente)
           GROUP BY v.cd_cliente, v.ds_razao_social) x
   ORDER BY x.vlr_faturado DESC, x.ds_razao_social LIMIT v_top;
END$$

-- PesquisarClientesProdutoNaoComprado: the products a customer bought before and not in the last p_qtde_meses months.
CREATE OR REPLACE PROCEDURE pr_relatorio_clientes_produto_nao_comprado(IN p_cd_cliente INT, IN p_qtde_meses INT)
BEGIN
  SELECT v.cd_cliente, v.ds_razao_social, v.cd_produto, v.nr_codigo_produto, v.ds_produto, MAX(v.dt_pedido) AS dt_ultima_compra,
         CAST(SUM(v.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade
    FROM vw_relatorio_venda_item v WHERE p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente
   GROUP BY v.cd_cliente, v.ds_razao_social, v.cd_produto, v.nr_codigo_produto, v.ds_produto
  HAVING MAX(v.dt_pedido) < CURDATE() - INTERVAL IFNULL(p_qtde_meses, 0) MONTH
   ORDER BY v.ds_razao_social, v.ds_produto;
END$$

-- PesquisarProdutoNaoCompradoPorCliente: the products a customer bought and not in the period.
CREATE OR REPLACE PROCEDURE pr_relatorio_produto_nao_comprado_por_cliente(IN p_cd_cliente INT, IN p_cd_tipo_cliente INT, IN p_dt_inicial DATETIME,
  IN p_dt_final DATETIME)
BEGIN
  SELECT v.cd_cliente, v.ds_razao_social, v.cd_produto, v.nr_codigo_produto, v.ds_produto, MAX(v.dt_pedido) AS dt_ultima_compra
    FROM vw_relatorio_venda_item v
   WHERE (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente) AND (p_cd_tipo_cliente IS NULL OR v.cd_tipo_cliente = p_cd_tipo_cliente)
   GROUP BY v.cd_cliente, v.ds_razao_social, v.cd_produto, v.nr_codigo_produto, v.ds_produto
  HAVING SUM((p_dt_inicial IS NULL OR v.dt_pedido >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_pedido < p_dt_final + INTERVAL 1 DAY)) = 0
   ORDER BY v.ds_razao_social, v.ds_produto;
END$$

-- PesquisarNotasFiscaisEmitidas: the invoiced sales orders (p_tipoOrdenacao 1 customer, else date).
CREATE OR REPLACE PROCEDURE pr_relatorio_notas_fiscais_emitidas(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_cliente INT,
  IN p_cd_operacao_fiscal INT, IN p_tipoOrdenacao INT, IN p_tipoNota INT, IN p_status INT, IN p_cd_grupo_cliente INT, IN p_tipoVenda INT,
  IN p_tipoNF INT)
BEGIN
  SELECT v.cd_pedido_venda, v.dt_pedido, v.dt_alteracao AS dt_faturamento, v.cd_cliente, v.ds_razao_social, v.ds_uf, v.ind_tipo_venda,
         CAST(SUM(v.vlr_total) AS DECIMAL(18,4)) AS vlr_produtos, CAST(SUM(IFNULL(v.vlr_previsao_ipi, 0)) AS DECIMAL(18,4)) AS vlr_ipi,
         CAST(SUM(IFNULL(v.vlr_previsao_st, 0)) AS DECIMAL(18,4)) AS vlr_st,
         CAST(SUM(v.vlr_total + IFNULL(v.vlr_previsao_ipi, 0) + IFNULL(v.vlr_previsao_st, 0)) AS DECIMAL(18,4)) AS vlr_total
    FROM vw_relatorio_venda_item v
   WHERE v.ind_status_pedido_venda = 3
     AND (p_dt_inicial IS NULL OR v.dt_pedido >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_pedido < p_dt_final + INTERVAL 1 DAY)
     AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente) AND (p_cd_grupo_cliente IS NULL OR v.cd_grupo_cliente = p_cd_grupo_cliente)
     AND (p_tipoVenda IS NULL OR v.ind_tipo_venda = p_tipoVenda)
   GROUP BY v.cd_pedido_venda, v.dt_pedido, v.dt_alteracao, v.cd_cliente, v.ds_razao_social, v.ds_uf, v.ind_tipo_venda
   ORDER BY CASE p_tipoOrdenacao WHEN 1 THEN v.ds_razao_social END, v.dt_pedido, v.cd_pedido_venda;
END$$

-- PesquisarPedidoEntrega: the order lines with their delivery (p_ind_faturado 1 invoiced, 0 not yet; the ...Fat dates
-- bound the invoicing, the order's last change once invoiced).
CREATE OR REPLACE PROCEDURE pr_relatorio_pedido_entrega(IN p_cd_cliente INT, IN p_dt_pedido_inicial DATETIME, IN p_dt_pedido_final DATETIME,
  IN p_ordem INT, IN p_dt_pedido_inicialFat DATETIME, IN p_dt_pedido_finalFat DATETIME, IN p_dt_inicialFat DATETIME, IN p_dt_finalFat DATETIME,
  IN p_ind_faturado INT, IN p_fg_filial INT, IN p_cd_pedido_venda INT, IN p_nr_codigo_produto VARCHAR(50), IN p_cd_categoria_produto INT,
  IN p_cd_subcategoria_produto INT, IN p_cd_tipo_produto INT, IN p_ds_uf VARCHAR(2), IN p_ind_tipo_detalhamento INT, IN p_cd_executivo_conta INT,
  IN p_cd_operador INT)
BEGIN
  SELECT v.cd_pedido_venda, v.dt_pedido, v.dt_entrega, v.ind_status_pedido_venda, v.cd_cliente, v.ds_razao_social, v.ds_uf, v.cd_executivo_conta,
         v.ds_executivo_conta, v.cd_produto, v.nr_codigo_produto, v.ds_produto, v.nr_quantidade, v.nr_quantidade_atendida,
         CAST(IFNULL(v.nr_quantidade, 0) - IFNULL(v.nr_quantidade_atendida, 0) AS DECIMAL(18,4)) AS nr_quantidade_pendente, v.vlr_unitario, v.vlr_total
    FROM vw_relatorio_venda_item v
   WHERE (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente)
     AND (p_dt_pedido_inicial IS NULL OR v.dt_pedido >= p_dt_pedido_inicial) AND (p_dt_pedido_final IS NULL OR v.dt_pedido < p_dt_pedido_final + INTERVAL 1 DAY)
     AND (p_dt_pedido_inicialFat IS NULL OR v.dt_pedido >= p_dt_pedido_inicialFat)
     AND (p_dt_pedido_finalFat IS NULL OR v.dt_pedido < p_dt_pedido_finalFat + INTERVAL 1 DAY)
     AND (p_dt_inicialFat IS NULL OR (v.ind_status_pedido_venda = 3 AND v.dt_alteracao >= p_dt_inicialFat))
     AND (p_dt_finalFat IS NULL OR (v.ind_status_pedido_venda = 3 AND v.dt_alteracao < p_dt_finalFat + INTERVAL 1 DAY))
     AND (p_ind_faturado IS NULL OR p_ind_faturado NOT IN (0, 1) OR (IFNULL(v.ind_status_pedido_venda, 0) = 3) = (p_ind_faturado = 1))
     AND (p_cd_pedido_venda IS NULL OR v.cd_pedido_venda = p_cd_pedido_venda) AND (p_nr_codigo_produto IS NULL OR v.nr_codigo_produto = p_nr_codigo_produto)
     AND (p_cd_categoria_produto IS NULL OR v.cd_categoria_produto = p_cd_categoria_produto)
     AND (p_cd_subcategoria_produto IS NULL OR v.cd_subcategoria_produto = p_cd_subcategoria_produto)
     AND (p_cd_tipo_produto IS NULL OR v.cd_tipo_produto = p_cd_tipo_produto) AND (p_ds_uf IS NULL OR v.ds_uf = p_ds_uf)
     AND (p_cd_executivo_conta IS NULL OR v.cd_executivo_conta = p_cd_executivo_conta) AND (p_cd_operador IS NULL OR v.cd_usuario_inclusao = p_cd_operador)
   ORDER BY CASE p_ordem WHEN 1 THEN v.ds_razao_social END, v.dt_entrega, v.cd_pedido_venda, v.cd_pedido_venda_produto;
END$$

-- PesquisarProdutoCliente: quantity and value sold a customer and product in the period (with IPI and ST unless
-- p_fg_exclui_ipi_st is 1).
CREATE OR REPLACE PROCEDURE pr_relatorio_clientes_produto(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_cliente INT,
  IN p_cd_executivo_conta INT, IN p_cd_centro_custo INT, IN p_nr_codigo_produto VARCHAR(50), IN p_ds_produto VARCHAR(200), IN p_tipo INT,
  IN p_saida INT, IN p_analise INT, IN p_tipoItens INT, IN p_tipoCliente INT, IN p_catProduto INT, IN p_subCatProduto INT, IN p_cd_tipo_produto INT,
  IN p_acessorio INT, IN p_fg_exclui_ipi_st TINYINT(1), IN p_tipo_agrupamento INT, IN p_cd_grupo_cliente INT, IN p_uf VARCHAR(2))
BEGIN
  SELECT v.cd_cliente, v.ds_razao_social, v.ds_uf, v.cd_produto, v.nr_codigo_produto, v.ds_produto,
         CAST(SUM(v.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade,
         CAST(SUM(v.vlr_total + IF(IFNULL(p_fg_exclui_ipi_st, 0) = 1, 0, IFNULL(v.vlr_previsao_ipi, 0) + IFNULL(v.vlr_previsao_st, 0))) AS DECIMAL(18,4)) AS vlr_total
    FROM vw_relatorio_venda_item v
   WHERE (p_dt_inicial IS NULL OR v.dt_pedido >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_pedido < p_dt_final + INTERVAL 1 DAY)
     AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente) AND (p_cd_executivo_conta IS NULL OR v.cd_executivo_conta = p_cd_executivo_conta)
     AND (p_nr_codigo_produto IS NULL OR v.nr_codigo_produto = p_nr_codigo_produto)
     AND (p_ds_produto IS NULL OR v.ds_produto LIKE CONCAT('%', p_ds_produto, '%'))
     AND (p_tipoCliente IS NULL OR v.cd_tipo_cliente = p_tipoCliente) AND (p_catProduto IS NULL OR v.cd_categoria_produto = p_catProduto)
     AND (p_subCatProduto IS NULL OR v.cd_subcategoria_produto = p_subCatProduto) AND (p_cd_tipo_produto IS NULL OR v.cd_tipo_produto = p_cd_tipo_produto)
     AND (p_cd_grupo_cliente IS NULL OR v.cd_grupo_cliente = p_cd_grupo_cliente) AND (p_uf IS NULL OR v.ds_uf = p_uf)
   GROUP BY v.cd_cliente, v.ds_razao_social, v.ds_uf, v.cd_produto, v.nr_codigo_produto, v.ds_produto
   ORDER BY v.ds_razao_social, v.ds_produto;
END$$

-- The sales comparison screen's form: p_fgTelaMapaComparativoVenda comes sixteenth.
CREATE OR REPLACE PROCEDURE pr_relatorio_clientes_produto2(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_cliente INT,
  IN p_cd_executivo_conta INT, IN p_cd_centro_custo INT, IN p_nr_codigo_produto VARCHAR(50), IN p_ds_produto VARCHAR(200), IN p_tipo INT,
  IN p_saida INT, IN p_analise INT, IN p_tipoItens INT, IN p_tipoCliente INT, IN p_catProduto INT, IN p_subCatProduto INT, IN p_cd_tipo_produto INT,
  IN p_fgTelaMapaComparativoVenda TINYINT(1), IN p_acessorio INT, IN p_fg_exclui_ipi_st TINYINT(1), IN p_tipo_agrupamento INT,
  IN p_cd_grupo_cliente INT, IN p_uf VARCHAR(2))
BEGIN
  CALL pr_relatorio_clientes_produto(p_dt_inicial, p_dt_final, p_cd_cliente, p_cd_executivo_conta, p_cd_centro_custo, p_nr_codigo_produto,
    p_ds_produto, p_tipo, p_saida, p_analise, p_tipoItens, p_tipoCliente, p_catProduto, p_subCatProduto, p_cd_tipo_produto, p_acessorio,
    p_fg_exclui_ipi_st, p_tipo_agrupamento, p_cd_grupo_cliente, p_uf);
END$$

CREATE OR REPLACE PROCEDURE pr_relatorio_clientes_produto_consolidado(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_cliente INT,
  IN p_cd_executivo_conta INT, IN p_cd_centro_custo INT, IN p_nr_codigo_produto VARCHAR(50), IN p_ds_produto VARCHAR(200), IN p_tipo INT,
  IN p_saida INT, IN p_analise INT, IN p_tipoItens INT, IN p_tipoCliente INT, IN p_catProduto INT, IN p_subCatProduto INT, IN p_cd_tipo_produto INT,
  IN p_acessorio INT, IN p_fg_exclui_ipi_st TINYINT(1), IN p_tipo_agrupamento INT, IN p_cd_grupo_cliente INT, IN p_uf VARCHAR(2))
BEGIN
  CALL pr_relatorio_clientes_produto(p_dt_inicial, p_dt_final, p_cd_cliente, p_cd_executivo_conta, p_cd_centro_custo, p_nr_codigo_produto,
    p_ds_produto, p_tipo, p_saida, p_analise, p_tipoItens, p_tipoCliente, p_catProduto, p_subCatProduto, p_cd_tipo_produto, p_acessorio,
    p_fg_exclui_ipi_st, p_tipo_agrupamento, p_cd_grupo_cliente, p_uf);
END$$

-- Segment forms (customer, executive, product code, kind); Tinta names the product by its code number.
CREATE OR REPLACE PROCEDURE pr_segmento_Distribuicao_relatorio_clientes_produto(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME,
  IN p_cd_cliente INT, IN p_cd_executivo_conta INT, IN p_nr_codigo_produto VARCHAR(50), IN p_tipo INT)
BEGIN
  CALL pr_relatorio_clientes_produto(p_dt_inicial, p_dt_final, p_cd_cliente, p_cd_executivo_conta, NULL, p_nr_codigo_produto, NULL, p_tipo,
    NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_relatorio_clientes_produto(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME,
  IN p_cd_cliente INT, IN p_cd_executivo_conta INT, IN p_nr_codigo_produto VARCHAR(50), IN p_tipo INT)
BEGIN
  CALL pr_relatorio_clientes_produto(p_dt_inicial, p_dt_final, p_cd_cliente, p_cd_executivo_conta, NULL, p_nr_codigo_produto, NULL, p_tipo,
    NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_relatorio_clientes_produto(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME,
  IN p_cd_cliente INT, IN p_cd_executivo_conta INT, IN p_produto INT, IN p_tipo INT)
BEGIN
  DECLARE v_codigo VARCHAR(50) DEFAULT (SELECT p.nr_codigo_produto FROM tb_produto p WHERE p.cd_produto = p_produto);
  IF p_produto IS NOT NULL AND v_codigo IS NULL THEN SET v_codigo = ''; END IF;
  CALL pr_relatorio_clientes_produto(p_dt_inicial, p_dt_final, p_cd_cliente, p_cd_executivo_conta, NULL, v_codigo, NULL, p_tipo,
    NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL);
END$$

-- PesquisarProdutoMarkup: a product's average selling price over its cost (nr_markup) in the period, within the markup
-- range (p_ordem 1 markup, 2 name, else code; p_tipoordem 1 descending).
CREATE OR REPLACE PROCEDURE pr_relatorio_produto_markup(IN p_cd_cliente INT, IN p_nr_codigo_produto VARCHAR(50), IN p_dt_venda_inicial DATETIME,
  IN p_dt_venda_final DATETIME, IN p_mkp_inicial DECIMAL(18,4), IN p_mkp_final DECIMAL(18,4), IN p_cd_categoria_produto INT, IN p_ordem INT,
  IN p_tipoordem INT)
BEGIN
  SELECT x.* FROM (
    SELECT v.cd_produto, v.nr_codigo_produto, v.ds_produto, v.cd_categoria_produto, CAST(SUM(v.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade,
           CAST(SUM(v.vlr_total) AS DECIMAL(18,4)) AS vlr_total, CAST(SUM(v.vlr_total) / NULLIF(SUM(v.nr_quantidade), 0) AS DECIMAL(18,4)) AS vlr_preco_medio,
           CAST(AVG(v.vlr_custo_unitario) AS DECIMAL(18,4)) AS vlr_custo_unitario,
           CAST(SUM(v.vlr_total) / NULLIF(SUM(v.nr_quantidade), 0) / NULLIF(AVG(v.vlr_custo_unitario), 0) AS DECIMAL(18,4)) AS nr_markup
      FROM vw_relatorio_venda_item v
     WHERE (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente) AND (p_nr_codigo_produto IS NULL OR v.nr_codigo_produto = p_nr_codigo_produto)
       AND (p_dt_venda_inicial IS NULL OR v.dt_pedido >= p_dt_venda_inicial) AND (p_dt_venda_final IS NULL OR v.dt_pedido < p_dt_venda_final + INTERVAL 1 DAY)
       AND (p_cd_categoria_produto IS NULL OR v.cd_categoria_produto = p_cd_categoria_produto)
     GROUP BY v.cd_produto, v.nr_codigo_produto, v.ds_produto, v.cd_categoria_produto) x
   WHERE (p_mkp_inicial IS NULL OR x.nr_markup >= p_mkp_inicial) AND (p_mkp_final IS NULL OR x.nr_markup <= p_mkp_final)
   ORDER BY CASE p_ordem WHEN 1 THEN x.nr_markup * IF(p_tipoordem = 1, -1, 1) END, CASE p_ordem WHEN 2 THEN x.ds_produto END, x.nr_codigo_produto;
END$$

-- The segment forms (Tinta and Usinagem share one); no sort direction.
CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_relatorio_produto_markup(IN p_cd_cliente INT, IN p_nr_codigo_produto VARCHAR(50),
  IN p_dt_venda_inicial DATETIME, IN p_dt_venda_final DATETIME, IN p_mkp_inicial DECIMAL(18,4), IN p_mkp_final DECIMAL(18,4),
  IN p_cd_categoria_produto INT, IN p_ordem INT)
BEGIN
  CALL pr_relatorio_produto_markup(p_cd_cliente, p_nr_codigo_produto, p_dt_venda_inicial, p_dt_venda_final, p_mkp_inicial, p_mkp_final,
    p_cd_categoria_produto, p_ordem, NULL);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_Distribuicao_relatorio_produto_markup(IN p_cd_cliente INT, IN p_nr_codigo_produto VARCHAR(50),
  IN p_dt_venda_inicial DATETIME, IN p_dt_venda_final DATETIME, IN p_mkp_inicial DECIMAL(18,4), IN p_mkp_final DECIMAL(18,4),
  IN p_cd_categoria_produto INT, IN p_ordem INT)
BEGIN
  CALL pr_relatorio_produto_markup(p_cd_cliente, p_nr_codigo_produto, p_dt_venda_inicial, p_dt_venda_final, p_mkp_inicial, p_mkp_final,
    p_cd_categoria_produto, p_ordem, NULL);
END$$

-- PesquisarCurvaABC: the products by value sold, with the running share: A up to 80%, B up to 95%, C the rest.
CREATE OR REPLACE PROCEDURE pr_relatorio_curva_ABC_novo(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_usuario_logado INT,
  IN p_cd_usuario_logado2 INT)
BEGIN
  SELECT y.*, CASE WHEN y.nr_perc_acumulado - y.nr_perc <= 80 THEN 'A' WHEN y.nr_perc_acumulado - y.nr_perc <= 95 THEN 'B' ELSE 'C' END AS ds_curva
    FROM (SELECT x.*, CAST(100 * x.vlr_total / NULLIF(SUM(x.vlr_total) OVER (), 0) AS DECIMAL(18,4)) AS nr_perc,
                 CAST(100 * SUM(x.vlr_total) OVER (ORDER BY x.vlr_total DESC, x.cd_produto) / NULLIF(SUM(x.vlr_total) OVER (), 0) AS DECIMAL(18,4)) AS nr_perc_acumulado
            FROM (SELECT v.cd_produto, v.nr_codigo_produto, v.ds_produto, CAST(SUM(v.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade,
                         CAST(SUM(v.vlr_total) AS DECIMAL(18,4)) AS vlr_total
                    FROM vw_relatorio_venda_item v
                   WHERE (p_dt_inicial IS NULL OR v.dt_pedido >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_pedido < p_dt_final + INTERVAL 1 DAY)
                   GROUP BY v.cd_produto, v.nr_codigo_produto, v.ds_produto) x) y
   ORDER BY y.vlr_total DESC, y.cd_produto;
END$$

-- PesquisarCustoReal: each invoiced line with its real cost (the formula's raw materials at their cost, else the
-- product's cost) and margin.
CREATE OR REPLACE PROCEDURE pr_relatorio_custo_real(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_cliente INT, IN p_cd_executivo_conta INT,
  IN p_cd_operacao_fiscal INT, IN p_nr_nota_fiscal INT)
BEGIN
  SELECT x.*, CAST(x.vlr_total - x.vlr_custo_real_total AS DECIMAL(18,4)) AS vlr_margem,
         CAST(100 * (x.vlr_total - x.vlr_custo_real_total) / NULLIF(x.vlr_total, 0) AS DECIMAL(18,4)) AS nr_perc_margem
    FROM (SELECT v.cd_pedido_venda, v.dt_pedido, v.cd_cliente, v.ds_razao_social, v.cd_executivo_conta, v.cd_produto, v.nr_codigo_produto,
                 v.ds_produto, v.nr_quantidade, v.vlr_unitario, v.vlr_total, c.vlr_custo_real_unitario,
                 CAST(c.vlr_custo_real_unitario * IFNULL(v.nr_quantidade, 0) AS DECIMAL(18,4)) AS vlr_custo_real_total
            FROM vw_relatorio_venda_item v
            JOIN (SELECT w.cd_pedido_venda_produto, CAST(COALESCE((SELECT SUM(d.nr_perc_materia_prima / 100 * mp.vlr_custo)
                          FROM tb_projeto_desenvolvimento_ingrediente d JOIN tb_materia_prima mp ON mp.cd_materia_prima = d.cd_materia_prima
                         WHERE d.cd_projeto_desenvolvimento = w.cd_projeto_desenvolvimento), w.vlr_custo_unitario) AS DECIMAL(18,4)) AS vlr_custo_real_unitario
                    FROM vw_relatorio_venda_item w) c ON c.cd_pedido_venda_produto = v.cd_pedido_venda_produto
           WHERE v.ind_status_pedido_venda = 3
             AND (p_dt_inicial IS NULL OR v.dt_pedido >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_pedido < p_dt_final + INTERVAL 1 DAY)
             AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente) AND (p_cd_executivo_conta IS NULL OR v.cd_executivo_conta = p_cd_executivo_conta)) x
   ORDER BY x.dt_pedido, x.cd_pedido_venda;
END$$

-- PesquisarMapaProduto: quantity and value sold a product and month, in the month of p_dt_periodo or the twelve months up
-- to it (p_fg_12meses 1); p_cd_materia_prima keeps the products whose formula holds it.
CREATE OR REPLACE PROCEDURE pr_relatorio_mapa_produto(IN p_dt_periodo DATETIME, IN p_cd_cliente INT, IN p_cd_materia_prima INT,
  IN p_cd_categoria_produto INT, IN p_cd_tipo_produto INT, IN p_fg_12meses INT)
BEGIN
  DECLARE v_fim DATE DEFAULT DATE_FORMAT(IFNULL(p_dt_periodo, CURDATE()), '%Y-%m-01') + INTERVAL 1 MONTH;
  SELECT YEAR(v.dt_pedido) AS nr_ano, MONTH(v.dt_pedido) AS nr_mes, v.cd_produto, v.nr_codigo_produto, v.ds_produto,
         CAST(SUM(v.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade, CAST(SUM(v.vlr_total) AS DECIMAL(18,4)) AS vlr_total
    FROM vw_relatorio_venda_item v
   WHERE v.dt_pedido >= v_fim - INTERVAL IF(p_fg_12meses = 1, 12, 1) MONTH AND v.dt_pedido < v_fim
     AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente)
     AND (p_cd_materia_prima IS NULL OR EXISTS (SELECT 1 FROM tb_projeto_desenvolvimento_ingrediente d
          WHERE d.cd_projeto_desenvolvimento = v.cd_projeto_desenvolvimento AND d.cd_materia_prima = p_cd_materia_prima))
     AND (p_cd_categoria_produto IS NULL OR v.cd_categoria_produto = p_cd_categoria_produto)
     AND (p_cd_tipo_produto IS NULL OR v.cd_tipo_produto = p_cd_tipo_produto)
   GROUP BY YEAR(v.dt_pedido), MONTH(v.dt_pedido), v.cd_produto, v.nr_codigo_produto, v.ds_produto
   ORDER BY v.ds_produto, nr_ano, nr_mes;
END$$

-- PesquisarMapaMateriaPrima: the raw materials the products sold took (quantity times the formula's share) a month.
CREATE OR REPLACE PROCEDURE pr_relatorio_mapa_materia_prima(IN p_dt_periodo DATETIME, IN p_cd_cliente INT, IN p_cd_materia_prima INT,
  IN p_cd_categoria_produto INT, IN p_cd_tipo_produto INT, IN p_fg_12meses INT)
BEGIN
  DECLARE v_fim DATE DEFAULT DATE_FORMAT(IFNULL(p_dt_periodo, CURDATE()), '%Y-%m-01') + INTERVAL 1 MONTH;
  SELECT YEAR(v.dt_pedido) AS nr_ano, MONTH(v.dt_pedido) AS nr_mes, mp.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima,
         CAST(SUM(IFNULL(v.nr_quantidade, 0) * d.nr_perc_materia_prima / 100) AS DECIMAL(18,4)) AS nr_quantidade,
         CAST(SUM(IFNULL(v.nr_quantidade, 0) * d.nr_perc_materia_prima / 100 * IFNULL(mp.vlr_custo, 0)) AS DECIMAL(18,4)) AS vlr_custo
    FROM vw_relatorio_venda_item v
    JOIN tb_projeto_desenvolvimento_ingrediente d ON d.cd_projeto_desenvolvimento = v.cd_projeto_desenvolvimento
    JOIN tb_materia_prima mp ON mp.cd_materia_prima = d.cd_materia_prima
   WHERE v.dt_pedido >= v_fim - INTERVAL IF(p_fg_12meses = 1, 12, 1) MONTH AND v.dt_pedido < v_fim
     AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente) AND (p_cd_materia_prima IS NULL OR d.cd_materia_prima = p_cd_materia_prima)
     AND (p_cd_categoria_produto IS NULL OR v.cd_categoria_produto = p_cd_categoria_produto)
     AND (p_cd_tipo_produto IS NULL OR v.cd_tipo_produto = p_cd_tipo_produto)
   GROUP BY YEAR(v.dt_pedido), MONTH(v.dt_pedido), mp.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima
   ORDER BY mp.ds_materia_prima, nr_ano, nr_mes;
END$$

-- Segment maps: Distribuicao and Usinagem take the base's parameters; in Tinta's product map the semi-finished,
-- category-domain and line filters have no landed column.
CREATE OR REPLACE PROCEDURE pr_segmento_Distribuicao_relatorio_mapa_produto(IN p_dt_periodo DATETIME, IN p_cd_cliente INT,
  IN p_cd_materia_prima INT, IN p_cd_categoria_produto INT, IN p_cd_tipo_produto INT, IN p_fg_12meses INT)
BEGIN
  CALL pr_relatorio_mapa_produto(p_dt_periodo, p_cd_cliente, p_cd_materia_prima, p_cd_categoria_produto, p_cd_tipo_produto, p_fg_12meses);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_Distribuicao_relatorio_mapa_materia_prima(IN p_dt_periodo DATETIME, IN p_cd_cliente INT,
  IN p_cd_materia_prima INT, IN p_cd_categoria_produto INT, IN p_cd_tipo_produto INT, IN p_fg_12meses INT)
BEGIN
  CALL pr_relatorio_mapa_materia_prima(p_dt_periodo, p_cd_cliente, p_cd_materia_prima, p_cd_categoria_produto, p_cd_tipo_produto, p_fg_12meses);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_relatorio_mapa_produto(IN p_dt_periodo DATETIME, IN p_cd_cliente INT,
  IN p_cd_materia_prima INT, IN p_cd_categoria_produto INT, IN p_cd_tipo_produto INT, IN p_fg_12meses INT)
BEGIN
  CALL pr_relatorio_mapa_produto(p_dt_periodo, p_cd_cliente, p_cd_materia_prima, p_cd_categoria_produto, p_cd_tipo_produto, p_fg_12meses);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_relatorio_mapa_materia_prima(IN p_dt_periodo DATETIME, IN p_cd_cliente INT,
  IN p_cd_materia_prima INT, IN p_cd_categoria_produto INT, IN p_cd_tipo_produto INT, IN p_fg_12meses INT)
BEGIN
  CALL pr_relatorio_mapa_materia_prima(p_dt_periodo, p_cd_cliente, p_cd_materia_prima, p_cd_categoria_produto, p_cd_tipo_produto, p_fg_12meses);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_relatorio_mapa_produto(IN p_dt_periodo DATETIME, IN p_cd_cliente INT, IN p_cd_materia_prima INT,
  IN p_cd_semi_acabado INT, IN p_cd_dominio_categoria_produto INT, IN p_cd_dominio_linha INT, IN p_fg_12meses INT)
BEGIN
  CALL pr_relatorio_mapa_produto(p_dt_periodo, p_cd_cliente, p_cd_materia_prima, NULL, NULL, p_fg_12meses);
END$$

-- Tinta's raw-material map: the semi-finished slot holds the product sold (the class sends the product there); the
-- category-domain and line filters are the raw material's (cd_dominio_categoria, cd_dominio_linha).
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_relatorio_mapa_materia_prima(IN p_dt_periodo DATETIME, IN p_cd_cliente INT,
  IN p_cd_materia_prima INT, IN p_cd_semi_acabado INT, IN p_cd_dominio_categoria_produto INT, IN p_cd_dominio_linha INT, IN p_fg_12meses INT)
BEGIN
  DECLARE v_fim DATE DEFAULT DATE_FORMAT(IFNULL(p_dt_periodo, CURDATE()), '%Y-%m-01') + INTERVAL 1 MONTH;
  SELECT YEAR(v.dt_pedido) AS nr_ano, MONTH(v.dt_pedido) AS nr_mes, mp.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima,
         CAST(SUM(IFNULL(v.nr_quantidade, 0) * d.nr_perc_materia_prima / 100) AS DECIMAL(18,4)) AS nr_quantidade,
         CAST(SUM(IFNULL(v.nr_quantidade, 0) * d.nr_perc_materia_prima / 100 * IFNULL(mp.vlr_custo, 0)) AS DECIMAL(18,4)) AS vlr_custo
    FROM vw_relatorio_venda_item v
    JOIN tb_projeto_desenvolvimento_ingrediente d ON d.cd_projeto_desenvolvimento = v.cd_projeto_desenvolvimento
    JOIN tb_materia_prima mp ON mp.cd_materia_prima = d.cd_materia_prima
   WHERE v.dt_pedido >= v_fim - INTERVAL IF(p_fg_12meses = 1, 12, 1) MONTH AND v.dt_pedido < v_fim
     AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente) AND (p_cd_materia_prima IS NULL OR d.cd_materia_prima = p_cd_materia_prima)
     AND (p_cd_semi_acabado IS NULL OR v.cd_produto = p_cd_semi_acabado)
     AND (p_cd_dominio_categoria_produto IS NULL OR mp.cd_dominio_categoria = p_cd_dominio_categoria_produto)
     AND (p_cd_dominio_linha IS NULL OR mp.cd_dominio_linha = p_cd_dominio_linha)
   GROUP BY YEAR(v.dt_pedido), MONTH(v.dt_pedido), mp.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima
   ORDER BY mp.ds_materia_prima, nr_ano, nr_mes;
END$$

-- PesquisarProdutoFormulacao: the products with their formula's raw materials (a row each), by cost range; p_ind_vendido 1
-- keeps the products sold (to p_cd_cliente, when given) in the period.
CREATE OR REPLACE PROCEDURE pr_relatorio_produto_formulacao(IN p_cd_cliente INT, IN p_cd_materia_prima INT, IN p_cd_categoria_produto INT,
  IN p_cd_tipo_materia_prima INT, IN p_cd_benchmark INT, IN p_cd_descricao_olfativa INT, IN p_vlr_custo_inicial DECIMAL(18,4),
  IN p_vlr_custo_final DECIMAL(18,4), IN p_ind_vendido TINYINT(1), IN p_data_inicial DATETIME, IN p_data_final DATETIME, IN p_variante VARCHAR(100),
  IN p_cd_produto INT)
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_variante, p.cd_categoria AS cd_categoria_produto, p.vlr_custo_total,
         mp.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, mp.cd_descricao_olfativa, d.nr_perc_materia_prima,
         mp.vlr_custo AS vlr_custo_materia_prima
    FROM tb_produto p
    LEFT JOIN tb_projeto_desenvolvimento_ingrediente d ON d.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = d.cd_materia_prima
   WHERE (p_cd_produto IS NULL OR p.cd_produto = p_cd_produto) AND (p_variante IS NULL OR p.ds_variante = p_variante)
     AND (p_cd_categoria_produto IS NULL OR p.cd_categoria = p_cd_categoria_produto)
     AND (p_vlr_custo_inicial IS NULL OR p.vlr_custo_total >= p_vlr_custo_inicial) AND (p_vlr_custo_final IS NULL OR p.vlr_custo_total <= p_vlr_custo_final)
     AND (p_cd_materia_prima IS NULL OR EXISTS (SELECT 1 FROM tb_projeto_desenvolvimento_ingrediente x
          WHERE x.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento AND x.cd_materia_prima = p_cd_materia_prima))
     AND (p_cd_tipo_materia_prima IS NULL OR EXISTS (SELECT 1 FROM tb_projeto_desenvolvimento_ingrediente x
          JOIN tb_materia_prima_tipo t ON t.cd_materia_prima = x.cd_materia_prima
          WHERE x.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento AND t.cd_tipo_produto = p_cd_tipo_materia_prima))
     AND (p_cd_descricao_olfativa IS NULL OR EXISTS (SELECT 1 FROM tb_projeto_desenvolvimento_ingrediente x
          JOIN tb_materia_prima m2 ON m2.cd_materia_prima = x.cd_materia_prima
          WHERE x.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento AND m2.cd_descricao_olfativa = p_cd_descricao_olfativa))
     AND ((IFNULL(p_ind_vendido, 0) = 0 AND p_cd_cliente IS NULL) OR EXISTS (SELECT 1 FROM vw_relatorio_venda_item v WHERE v.cd_produto = p.cd_produto
          AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente)
          AND (p_data_inicial IS NULL OR v.dt_pedido >= p_data_inicial) AND (p_data_final IS NULL OR v.dt_pedido < p_data_final + INTERVAL 1 DAY)))
   ORDER BY p.ds_produto, d.nr_ordem, d.id_linha;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_Distribuicao_relatorio_produto_formulacao(IN p_cd_cliente INT, IN p_cd_materia_prima INT,
  IN p_cd_categoria_produto INT, IN p_cd_tipo_materia_prima INT, IN p_cd_benchmark INT, IN p_cd_descricao_olfativa INT,
  IN p_vlr_custo_inicial DECIMAL(18,4), IN p_vlr_custo_final DECIMAL(18,4), IN p_ind_vendido TINYINT(1), IN p_data_inicial DATETIME,
  IN p_data_final DATETIME)
BEGIN
  CALL pr_relatorio_produto_formulacao(p_cd_cliente, p_cd_materia_prima, p_cd_categoria_produto, p_cd_tipo_materia_prima, p_cd_benchmark,
    p_cd_descricao_olfativa, p_vlr_custo_inicial, p_vlr_custo_final, p_ind_vendido, p_data_inicial, p_data_final, NULL, NULL);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_relatorio_produto_formulacao(IN p_cd_cliente INT, IN p_cd_materia_prima INT,
  IN p_cd_categoria_produto INT, IN p_cd_tipo_materia_prima INT, IN p_cd_benchmark INT, IN p_cd_descricao_olfativa INT,
  IN p_vlr_custo_inicial DECIMAL(18,4), IN p_vlr_custo_final DECIMAL(18,4), IN p_ind_vendido TINYINT(1), IN p_data_inicial DATETIME,
  IN p_data_final DATETIME)
BEGIN
  CALL pr_relatorio_produto_formulacao(p_cd_cliente, p_cd_materia_prima, p_cd_categoria_produto, p_cd_tipo_materia_prima, p_cd_benchmark,
    p_cd_descricao_olfativa, p_vlr_custo_inicial, p_vlr_custo_final, p_ind_vendido, p_data_inicial, p_data_final, NULL, NULL);
END$$

-- Tinta: its base, category-domain, family, colour-palette and line filters have no landed column.
CREATE OR REPLACE PROCEDURE pr_relatorio_segmento_tinta_produto_formulacao(IN p_cd_cliente INT, IN p_cd_materia_prima INT, IN p_cd_base INT,
  IN p_cd_dominiocategoria_produto INT, IN p_cd_dominio_familia_produto INT, IN p_cd_dominio_paleta_cor INT, IN p_vlr_custo_inicial DECIMAL(18,4),
  IN p_vlr_custo_final DECIMAL(18,4), IN p_ind_vendido TINYINT(1), IN p_data_inicial DATETIME, IN p_data_final DATETIME,
  IN p_cd_dominio_linha_produto INT)
BEGIN
  CALL pr_relatorio_produto_formulacao(p_cd_cliente, p_cd_materia_prima, NULL, NULL, NULL, NULL, p_vlr_custo_inicial, p_vlr_custo_final,
    p_ind_vendido, p_data_inicial, p_data_final, NULL, NULL);
END$$

-- PesquisarMateriaPrimaPorAplicacao: the raw materials with the product categories they apply to and their kinds.
CREATE OR REPLACE PROCEDURE pr_relatorio_mp_por_aplicacao(IN p_cd_materia_prima INT, IN p_cd_categoria_mp INT, IN p_cd_tipo_mp INT)
BEGIN
  SELECT mp.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, c.cd_categoria_produto, cp.ds_categoria_produto, t.cd_tipo_produto
    FROM tb_materia_prima mp
    LEFT JOIN tb_materia_prima_categoria c ON c.cd_materia_prima = mp.cd_materia_prima
    LEFT JOIN tb_categoria_produto cp ON cp.cd_categoria_produto = c.cd_categoria_produto
    LEFT JOIN tb_materia_prima_tipo t ON t.cd_materia_prima = mp.cd_materia_prima
   WHERE (p_cd_materia_prima IS NULL OR mp.cd_materia_prima = p_cd_materia_prima)
     AND (p_cd_categoria_mp IS NULL OR c.cd_categoria_produto = p_cd_categoria_mp) AND (p_cd_tipo_mp IS NULL OR t.cd_tipo_produto = p_cd_tipo_mp)
   ORDER BY cp.ds_categoria_produto, mp.ds_materia_prima;
END$$

-- PesquisarEtiquetas: the label data of a product.
CREATE OR REPLACE PROCEDURE pr_relatorio_etiquetas(IN p_nr_codigo_produto VARCHAR(50))
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_variante, p.ds_codigo_barra, p.nr_peso_liquido, p.nr_peso_bruto, p.nr_onu
    FROM tb_produto p WHERE p_nr_codigo_produto IS NULL OR p.nr_codigo_produto = p_nr_codigo_produto ORDER BY p.nr_codigo_produto;
END$$

-- ===================================================================== executives: commission, forecast, coverage, visits

-- PesquisarExecutivoContaComissao: each order of the month of p_dt_periodo with the commission of its lines (p_status:
-- the order status, 0 or NULL all).
CREATE OR REPLACE PROCEDURE pr_relatorio_executivo_conta_comissao(IN p_cd_executivo_conta INT, IN p_cd_cliente INT, IN p_dt_periodo DATETIME,
  IN p_status INT)
BEGIN
  DECLARE v_inicio DATE DEFAULT DATE_FORMAT(IFNULL(p_dt_periodo, CURDATE()), '%Y-%m-01');
  SELECT v.cd_executivo_conta, v.ds_executivo_conta, v.cd_pedido_venda, v.dt_pedido, v.ind_status_pedido_venda, v.cd_cliente, v.ds_razao_social,
         CAST(SUM(v.vlr_total) AS DECIMAL(18,4)) AS vlr_total, CAST(SUM(v.vlr_total * v.nr_perc_comissao / 100) AS DECIMAL(18,4)) AS vlr_comissao
    FROM vw_relatorio_venda_item v
   WHERE v.dt_pedido >= v_inicio AND v.dt_pedido < v_inicio + INTERVAL 1 MONTH
     AND (p_cd_executivo_conta IS NULL OR v.cd_executivo_conta = p_cd_executivo_conta) AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente)
     AND (IFNULL(p_status, 0) = 0 OR v.ind_status_pedido_venda = p_status)
   GROUP BY v.cd_executivo_conta, v.ds_executivo_conta, v.cd_pedido_venda, v.dt_pedido, v.ind_status_pedido_venda, v.cd_cliente, v.ds_razao_social
   ORDER BY v.ds_executivo_conta, v.dt_pedido, v.cd_pedido_venda;
END$$

-- PesquisarExecutivoContaComissaoAnalitico: each invoiced line of the period with its commission.
CREATE OR REPLACE PROCEDURE pr_relatorio_executivo_conta_comissao_analitico(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME,
  IN p_cd_executivo_conta INT, IN p_cd_cliente INT, IN p_nr_nota_fiscal INT)
BEGIN
  SELECT v.cd_executivo_conta, v.ds_executivo_conta, v.cd_pedido_venda, v.dt_pedido, v.cd_cliente, v.ds_razao_social, v.cd_produto,
         v.nr_codigo_produto, v.ds_produto, v.nr_quantidade, v.vlr_unitario, v.vlr_total, v.nr_perc_comissao,
         CAST(v.vlr_total * v.nr_perc_comissao / 100 AS DECIMAL(18,4)) AS vlr_comissao
    FROM vw_relatorio_venda_item v
   WHERE v.ind_status_pedido_venda = 3
     AND (p_dt_inicial IS NULL OR v.dt_pedido >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_pedido < p_dt_final + INTERVAL 1 DAY)
     AND (p_cd_executivo_conta IS NULL OR v.cd_executivo_conta = p_cd_executivo_conta) AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente)
   ORDER BY v.ds_executivo_conta, v.dt_pedido, v.cd_pedido_venda, v.cd_pedido_venda_produto;
END$$

-- The forecasts (tb_forecast) and the orders of an executive's customers in a period, a row per executive and customer.
CREATE OR REPLACE PROCEDURE pr_relatorio_forecast_dados(IN p_cd_executivo_conta INT, IN p_dt_inicial DATETIME, IN p_dt_fim DATETIME)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_forecast;
  CREATE TEMPORARY TABLE tmp_forecast AS
    SELECT x.cd_executivo_conta, pe.ds_nome AS ds_executivo_conta, x.cd_cliente, c.ds_razao_social,
           CAST(SUM(x.vlr_forecast) AS DECIMAL(18,4)) AS vlr_forecast, CAST(SUM(x.vlr_realizado) AS DECIMAL(18,4)) AS vlr_realizado
      FROM (SELECT f.cd_executivo_conta, f.cd_cliente, IFNULL(f.vlr_total, 0) AS vlr_forecast, 0 AS vlr_realizado FROM tb_forecast f
             WHERE f.fg_excluido = 0 AND f.dt_forecast >= p_dt_inicial AND f.dt_forecast < p_dt_fim
            UNION ALL
            SELECT v.cd_executivo_conta, v.cd_cliente, 0, v.vlr_total FROM vw_relatorio_venda_item v
             WHERE v.dt_pedido >= p_dt_inicial AND v.dt_pedido < p_dt_fim) x
      LEFT JOIN tb_cliente c ON c.cd_cliente = x.cd_cliente
      LEFT JOIN tb_usuario u ON u.cd_usuario = x.cd_executivo_conta
      LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
     WHERE p_cd_executivo_conta IS NULL OR x.cd_executivo_conta = p_cd_executivo_conta
     GROUP BY x.cd_executivo_conta, pe.ds_nome, x.cd_cliente, c.ds_razao_social;
END$$

-- PesquisarExecutivoContaForecastResultadoDetalhado: forecast against what was sold, a customer at a time.
CREATE OR REPLACE PROCEDURE pr_relatorio_executivo_conta_forecast_resultado_detalhado(IN p_cd_executivo_conta INT, IN p_dt_inicial DATETIME,
  IN p_dt_final DATETIME)
BEGIN
  CALL pr_relatorio_forecast_dados(p_cd_executivo_conta, IFNULL(p_dt_inicial, '1900-01-01'), IFNULL(p_dt_final + INTERVAL 1 DAY, '9999-01-01'));
  SELECT t.*, CAST(100 * t.vlr_realizado / NULLIF(t.vlr_forecast, 0) AS DECIMAL(18,4)) AS nr_perc_atingido FROM tmp_forecast t
   ORDER BY t.ds_executivo_conta, t.ds_razao_social;
END$$

-- PesquisarExecutivoContaForecastRanking: the executives ranked by what they sold in the month of p_dt_periodo.
CREATE OR REPLACE PROCEDURE pr_relatorio_executivo_conta_forecast_ranking(IN p_cd_executivo_conta INT, IN p_dt_periodo DATETIME)
BEGIN
  DECLARE v_inicio DATE DEFAULT DATE_FORMAT(IFNULL(p_dt_periodo, CURDATE()), '%Y-%m-01');
  CALL pr_relatorio_forecast_dados(p_cd_executivo_conta, v_inicio, v_inicio + INTERVAL 1 MONTH);
  SELECT x.*, CAST(100 * x.vlr_realizado / NULLIF(x.vlr_forecast, 0) AS DECIMAL(18,4)) AS nr_perc_atingido,
         CAST(RANK() OVER (ORDER BY x.vlr_realizado DESC) AS SIGNED) AS nr_posicao
    FROM (SELECT t.cd_executivo_conta, t.ds_executivo_conta, CAST(SUM(t.vlr_forecast) AS DECIMAL(18,4)) AS vlr_forecast,
                 CAST(SUM(t.vlr_realizado) AS DECIMAL(18,4)) AS vlr_realizado
            FROM tmp_forecast t GROUP BY t.cd_executivo_conta, t.ds_executivo_conta) x
   ORDER BY nr_posicao, x.ds_executivo_conta;
END$$

-- PesquisarExecutivoContaAbrangencia: each executive's customers with region, kind, last order and whether they bought in
-- the active period (fg_ativo).
CREATE OR REPLACE PROCEDURE pr_relatorio_executivo_conta_abrangencia(IN p_cd_executivo_conta INT, IN p_cd_tipo_cliente INT, IN p_cd_regiao INT,
  IN p_data_ativo_inicial DATETIME, IN p_data_ativo_final DATETIME, IN p_cd_usuario_logado INT)
BEGIN
  SELECT ce.cd_executivo_conta, pe.ds_nome AS ds_executivo_conta, c.cd_cliente, c.ds_razao_social, c.cd_regiao, r.ds_regiao, c.cd_tipo_cliente,
         t.ds_tipo_cliente, (SELECT MAX(pv.dt_inclusao) FROM tb_pedido_venda pv WHERE pv.cd_cliente = c.cd_cliente) AS dt_ultima_compra,
         EXISTS (SELECT 1 FROM tb_pedido_venda pv WHERE pv.cd_cliente = c.cd_cliente
                    AND (p_data_ativo_inicial IS NULL OR pv.dt_inclusao >= p_data_ativo_inicial)
                    AND (p_data_ativo_final IS NULL OR pv.dt_inclusao < p_data_ativo_final + INTERVAL 1 DAY)) AS fg_ativo
    FROM tb_cliente_executivo_conta ce
    JOIN tb_cliente c ON c.cd_cliente = ce.cd_cliente
    LEFT JOIN tb_regiao r ON r.cd_regiao = c.cd_regiao
    LEFT JOIN tb_tipo_cliente t ON t.cd_tipo_cliente = c.cd_tipo_cliente
    LEFT JOIN tb_usuario u ON u.cd_usuario = ce.cd_executivo_conta
    LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
   WHERE (p_cd_executivo_conta IS NULL OR ce.cd_executivo_conta = p_cd_executivo_conta)
     AND (p_cd_tipo_cliente IS NULL OR c.cd_tipo_cliente = p_cd_tipo_cliente) AND (p_cd_regiao IS NULL OR c.cd_regiao = p_cd_regiao)
   ORDER BY pe.ds_nome, c.ds_razao_social;
END$$

-- PesquisarExecutivoContaVisitas: the follow-up visits (scheduled, registered and return dates).
CREATE OR REPLACE PROCEDURE pr_relatorio_executivo_conta_visitas(IN p_cd_cliente INT, IN p_cd_pessoa_responsavel INT,
  IN p_dt_agendamento_inicial DATETIME, IN p_dt_agendamento_final DATETIME, IN p_cd_tipo_visita INT, IN p_dt_alteracao_inicial DATETIME,
  IN p_dt_alteracao_final DATETIME, IN p_dt_retorno_de DATETIME, IN p_dt_retorno_ate DATETIME)
BEGIN
  SELECT f.cd_followup, f.dt_agendado, f.dt_retorno, f.dt_inclusao, f.cd_cliente, c.ds_razao_social, f.cd_responsavel, pe.ds_nome AS ds_responsavel,
         f.cd_tipo_visita, tv.ds_tipo_visita, f.cd_tipo_resultado_visita, tr.ds_tipo_resultado_visita, f.fg_visitou, f.nr_min_total_visita, f.ds_descricao
    FROM tb_followup f
    LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente
    LEFT JOIN tb_usuario u ON u.cd_usuario = f.cd_responsavel
    LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
    LEFT JOIN tb_tipo_visita tv ON tv.cd_tipo_visita = f.cd_tipo_visita
    LEFT JOIN tb_tipo_resultado_visita tr ON tr.cd_tipo_resultado_visita = f.cd_tipo_resultado_visita
   WHERE (p_cd_cliente IS NULL OR f.cd_cliente = p_cd_cliente) AND (p_cd_pessoa_responsavel IS NULL OR f.cd_responsavel = p_cd_pessoa_responsavel)
     AND (p_dt_agendamento_inicial IS NULL OR f.dt_agendado >= p_dt_agendamento_inicial)
     AND (p_dt_agendamento_final IS NULL OR f.dt_agendado < p_dt_agendamento_final + INTERVAL 1 DAY)
     AND (p_cd_tipo_visita IS NULL OR f.cd_tipo_visita = p_cd_tipo_visita)
     AND (p_dt_alteracao_inicial IS NULL OR f.dt_inclusao >= p_dt_alteracao_inicial)
     AND (p_dt_alteracao_final IS NULL OR f.dt_inclusao < p_dt_alteracao_final + INTERVAL 1 DAY)
     AND (p_dt_retorno_de IS NULL OR f.dt_retorno >= p_dt_retorno_de) AND (p_dt_retorno_ate IS NULL OR f.dt_retorno < p_dt_retorno_ate + INTERVAL 1 DAY)
   ORDER BY f.dt_agendado, f.cd_followup;
END$$

-- ===================================================================== projects

-- PesquisarProjetosApresentados: the project requests of the period.
CREATE OR REPLACE PROCEDURE pr_relatorio_projetos_apresentados(IN p_cd_cliente INT, IN p_cd_executivo_conta INT, IN p_data_inicial DATETIME,
  IN p_data_final DATETIME)
BEGIN
  SELECT s.cd_projeto_solicitacao, s.dt_entrada, s.dt_inclusao, s.cd_cliente, c.ds_razao_social, s.cd_executivo_conta, pe.ds_nome AS ds_executivo_conta,
         s.ds_descricao_produto, s.ds_codigo_cliente, s.ind_status, s.fg_finalizado, s.ind_aprovacao_decisao
    FROM tb_projeto_solicitacao s
    LEFT JOIN tb_cliente c ON c.cd_cliente = s.cd_cliente
    LEFT JOIN tb_usuario u ON u.cd_usuario = s.cd_executivo_conta
    LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
   WHERE (p_cd_cliente IS NULL OR s.cd_cliente = p_cd_cliente) AND (p_cd_executivo_conta IS NULL OR s.cd_executivo_conta = p_cd_executivo_conta)
     AND (p_data_inicial IS NULL OR s.dt_inclusao >= p_data_inicial) AND (p_data_final IS NULL OR s.dt_inclusao < p_data_final + INTERVAL 1 DAY)
   ORDER BY s.dt_inclusao, s.cd_projeto_solicitacao;
END$$

-- PesquisarProjetosPotencial: the requests with their monthly estimate (kg) and its value at the developments' final price.
CREATE OR REPLACE PROCEDURE pr_relatorio_projetos_potencial(IN p_cd_cliente INT, IN p_cd_materia_prima INT, IN p_cd_tipo_produto INT,
  IN p_nr_potencial_kg_inicial INT, IN p_nr_potencial_kg_final INT, IN p_vlr_potencial_inicial DECIMAL(18,4), IN p_vlr_potencial_final DECIMAL(18,4),
  IN p_dt_criacao_inicial DATETIME, IN p_dt_criacao_final DATETIME, IN p_cd_modelo_projeto INT)
BEGIN
  SELECT x.* FROM (
    SELECT s.cd_projeto_solicitacao, s.dt_inclusao, s.cd_cliente, c.ds_razao_social, s.ds_descricao_produto, s.ind_tipo_produto,
           s.ind_tipo_modelo_projeto_solicitacao, s.nr_estimativa_mensal AS nr_potencial_kg,
           CAST(IFNULL(s.nr_estimativa_mensal, 0) * IFNULL((SELECT MAX(d.vlr_preco_final) FROM tb_projeto_desenvolvimento d
                WHERE d.cd_projeto_solicitacao = s.cd_projeto_solicitacao), 0) AS DECIMAL(18,4)) AS vlr_potencial
      FROM tb_projeto_solicitacao s LEFT JOIN tb_cliente c ON c.cd_cliente = s.cd_cliente
     WHERE (p_cd_cliente IS NULL OR s.cd_cliente = p_cd_cliente) AND (p_cd_tipo_produto IS NULL OR s.ind_tipo_produto = p_cd_tipo_produto)
       AND (p_cd_materia_prima IS NULL OR EXISTS (SELECT 1 FROM tb_projeto_solicitacao_materia_prima m
            WHERE m.cd_projeto_solicitacao = s.cd_projeto_solicitacao AND m.cd_materia_prima = p_cd_materia_prima))
       AND (p_dt_criacao_inicial IS NULL OR s.dt_inclusao >= p_dt_criacao_inicial) AND (p_dt_criacao_final IS NULL OR s.dt_inclusao < p_dt_criacao_final + INTERVAL 1 DAY)
       AND (p_cd_modelo_projeto IS NULL OR s.ind_tipo_modelo_projeto_solicitacao = p_cd_modelo_projeto)) x
   WHERE (p_nr_potencial_kg_inicial IS NULL OR x.nr_potencial_kg >= p_nr_potencial_kg_inicial)
     AND (p_nr_potencial_kg_final IS NULL OR x.nr_potencial_kg <= p_nr_potencial_kg_final)
     AND (p_vlr_potencial_inicial IS NULL OR x.vlr_potencial >= p_vlr_potencial_inicial) AND (p_vlr_potencial_final IS NULL OR x.vlr_potencial <= p_vlr_potencial_final)
   ORDER BY x.vlr_potencial DESC, x.cd_projeto_solicitacao;
END$$

-- PesquisarProjetosEstatistica: the requests of the period an executive: total, approved (decision 4 or 5), not approved
-- (2), finished and open.
CREATE OR REPLACE PROCEDURE pr_relatorio_projetos_estatistica(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_executivo_conta INT,
  IN p_cd_cliente INT)
BEGIN
  SELECT s.cd_executivo_conta, pe.ds_nome AS ds_executivo_conta, CAST(COUNT(*) AS SIGNED) AS nr_total,
         CAST(SUM(IFNULL(s.ind_aprovacao_decisao IN (4, 5), 0)) AS SIGNED) AS nr_aprovados,
         CAST(SUM(IFNULL(s.ind_aprovacao_decisao = 2, 0)) AS SIGNED) AS nr_nao_aprovados,
         CAST(SUM(IFNULL(s.fg_finalizado, 0)) AS SIGNED) AS nr_finalizados, CAST(SUM(1 - IFNULL(s.fg_finalizado, 0)) AS SIGNED) AS nr_em_andamento
    FROM tb_projeto_solicitacao s
    LEFT JOIN tb_usuario u ON u.cd_usuario = s.cd_executivo_conta
    LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
   WHERE (p_cd_executivo_conta IS NULL OR s.cd_executivo_conta = p_cd_executivo_conta) AND (p_cd_cliente IS NULL OR s.cd_cliente = p_cd_cliente)
     AND (p_dt_inicial IS NULL OR s.dt_inclusao >= p_dt_inicial) AND (p_dt_final IS NULL OR s.dt_inclusao < p_dt_final + INTERVAL 1 DAY)
   GROUP BY s.cd_executivo_conta, pe.ds_nome ORDER BY pe.ds_nome;
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_tinta_relatorio_projetos_estatistica(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME,
  IN p_cd_executivo_conta INT, IN p_cd_cliente INT)
BEGIN
  CALL pr_relatorio_projetos_estatistica(p_dt_inicial, p_dt_final, p_cd_executivo_conta, p_cd_cliente);
END$$

-- ===================================================================== stock, production and purchases

-- The stock movements with the item (product or raw material), customer and supplier.
CREATE OR REPLACE VIEW vw_relatorio_estoque_movimentacao AS
SELECT m.cd_estoque_movimentacao, m.dt_movimentacao, m.ind_movimentacao, m.cd_produto, m.cd_materia_prima,
       IF(m.cd_materia_prima IS NULL, 0, 1) AS ind_tipo_material, COALESCE(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo,
       COALESCE(p.ds_produto, mp.ds_materia_prima) AS ds_descricao, m.nr_lote, m.nr_quantidade, m.vlr_valor_unitario, m.ds_NF, m.dt_fabricacao,
       m.dt_validade, m.cd_ordem_producao, m.cd_pedido_compra, m.cd_pedido_venda, m.cd_cliente, c.ds_razao_social AS ds_cliente, m.cd_fornecedor,
       f.ds_razao_social AS ds_fornecedor, m.ds_observacoes
  FROM tb_estoque_movimentacao m
  LEFT JOIN tb_produto p ON p.cd_produto = m.cd_produto
  LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
  LEFT JOIN tb_cliente c ON c.cd_cliente = m.cd_cliente
  LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = m.cd_fornecedor$$

-- PesquisarMateriaPrimaComCliente: what of each customer's material is in stock here (entries less exits by lot).
CREATE OR REPLACE PROCEDURE pr_relatorio_materiais_em_industrializacao(IN p_cd_cliente INT, IN p_cd_materia_prima INT, IN p_cd_produto INT)
BEGIN
  SELECT m.cd_cliente, m.ds_cliente, m.ind_tipo_material, m.cd_materia_prima, m.cd_produto, m.nr_codigo, m.ds_descricao, m.nr_lote,
         CAST(SUM(IF(m.ind_movimentacao = 1, -1, 1) * IFNULL(m.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_saldo
    FROM vw_relatorio_estoque_movimentacao m
   WHERE m.cd_cliente IS NOT NULL AND (p_cd_cliente IS NULL OR m.cd_cliente = p_cd_cliente)
     AND (p_cd_materia_prima IS NULL OR m.cd_materia_prima = p_cd_materia_prima) AND (p_cd_produto IS NULL OR m.cd_produto = p_cd_produto)
   GROUP BY m.cd_cliente, m.ds_cliente, m.ind_tipo_material, m.cd_materia_prima, m.cd_produto, m.nr_codigo, m.ds_descricao, m.nr_lote
  HAVING nr_saldo <> 0
   ORDER BY m.ds_cliente, m.ds_descricao, m.nr_lote;
END$$

-- EntradaNotaFiscalCompra: the raw-material entries with an invoice, with its issue date where it was entered.
CREATE OR REPLACE PROCEDURE pr_relatorio_entrada_nota_fiscal_compra(IN p_ds_nf VARCHAR(50), IN p_dt_recebimento_inicial DATETIME,
  IN p_dt_recebimento_final DATETIME, IN p_dt_emissao_inicial DATETIME, IN p_dt_emissao_final DATETIME, IN p_nr_codigo_materia_prima VARCHAR(50))
BEGIN
  SELECT x.* FROM (
    SELECT m.cd_estoque_movimentacao, m.ds_NF, m.cd_fornecedor, m.ds_fornecedor, m.dt_movimentacao AS dt_recebimento,
           (SELECT MIN(n.dt_emissao) FROM tb_nota_fiscal_lancamento n WHERE n.ds_numero_nf = m.ds_NF
               AND (m.cd_fornecedor IS NULL OR n.cd_fornecedor = m.cd_fornecedor)) AS dt_emissao,
           m.cd_materia_prima, m.nr_codigo, m.ds_descricao, m.nr_lote, m.nr_quantidade, m.vlr_valor_unitario, m.dt_validade
      FROM vw_relatorio_estoque_movimentacao m
     WHERE m.ind_movimentacao = 0 AND m.cd_materia_prima IS NOT NULL AND m.ds_NF IS NOT NULL
       AND (p_ds_nf IS NULL OR m.ds_NF = p_ds_nf) AND (p_nr_codigo_materia_prima IS NULL OR m.nr_codigo = p_nr_codigo_materia_prima)
       AND (p_dt_recebimento_inicial IS NULL OR m.dt_movimentacao >= p_dt_recebimento_inicial)
       AND (p_dt_recebimento_final IS NULL OR m.dt_movimentacao < p_dt_recebimento_final + INTERVAL 1 DAY)) x
   WHERE (p_dt_emissao_inicial IS NULL OR x.dt_emissao >= p_dt_emissao_inicial) AND (p_dt_emissao_final IS NULL OR x.dt_emissao < p_dt_emissao_final + INTERVAL 1 DAY)
   ORDER BY x.dt_recebimento, x.cd_estoque_movimentacao;
END$$

-- SaidaNotaFiscalVenda: the stock exits with an invoice (product or raw material, lot, customer).
CREATE OR REPLACE PROCEDURE pr_relatorio_saida_nota_fiscal_venda(IN p_ds_nf VARCHAR(50), IN p_nr_codigo_item VARCHAR(50), IN p_nr_lote VARCHAR(50),
  IN p_dt_emissao_inicial DATETIME, IN p_dt_emissao_final DATETIME)
BEGIN
  SELECT m.cd_estoque_movimentacao, m.ds_NF, m.dt_movimentacao AS dt_emissao, m.cd_cliente, m.ds_cliente, m.cd_pedido_venda, m.ind_tipo_material,
         m.nr_codigo, m.ds_descricao, m.nr_lote, m.nr_quantidade, m.vlr_valor_unitario, m.dt_fabricacao, m.dt_validade
    FROM vw_relatorio_estoque_movimentacao m
   WHERE m.ind_movimentacao = 1 AND m.ds_NF IS NOT NULL AND (p_ds_nf IS NULL OR m.ds_NF = p_ds_nf)
     AND (p_nr_codigo_item IS NULL OR m.nr_codigo = p_nr_codigo_item) AND (p_nr_lote IS NULL OR m.nr_lote = p_nr_lote)
     AND (p_dt_emissao_inicial IS NULL OR m.dt_movimentacao >= p_dt_emissao_inicial)
     AND (p_dt_emissao_final IS NULL OR m.dt_movimentacao < p_dt_emissao_final + INTERVAL 1 DAY)
   ORDER BY m.dt_movimentacao, m.cd_estoque_movimentacao;
END$$

-- SaidaNotaMateriaPrimaOP: the raw materials taken out of stock for a production order.
CREATE OR REPLACE PROCEDURE pr_relatorio_saida_materia_prima_op(IN p_OP VARCHAR(50))
BEGIN
  SELECT m.cd_ordem_producao, m.cd_estoque_movimentacao, m.dt_movimentacao, m.cd_materia_prima, m.nr_codigo, m.ds_descricao, m.nr_lote,
         m.nr_quantidade, m.vlr_valor_unitario
    FROM vw_relatorio_estoque_movimentacao m
   WHERE m.ind_movimentacao = 1 AND m.cd_materia_prima IS NOT NULL AND m.cd_ordem_producao = p_OP
   ORDER BY m.ds_descricao, m.cd_estoque_movimentacao;
END$$

-- EntradaProdutoAcabadoEstoqueOP: the finished products that production orders put into stock (the order's exit date
-- and the lot's manufacturing date bound them).
CREATE OR REPLACE PROCEDURE pr_relatorio_entrada_produto_acabado_estoque_op(IN p_nr_lote VARCHAR(50), IN p_nr_codigo_produto VARCHAR(50),
  IN p_dt_saida_inicial DATETIME, IN p_dt_saida_final DATETIME, IN p_dt_fabricacao_inicial DATETIME, IN p_dt_fabricacao_final DATETIME)
BEGIN
  SELECT m.cd_ordem_producao, o.dt_saida, m.cd_estoque_movimentacao, m.dt_movimentacao, m.cd_produto, m.nr_codigo, m.ds_descricao, m.nr_lote,
         m.nr_quantidade, m.dt_fabricacao, m.dt_validade
    FROM vw_relatorio_estoque_movimentacao m
    LEFT JOIN tb_ordem_producao o ON o.cd_ordem_producao = m.cd_ordem_producao
   WHERE m.ind_movimentacao = 0 AND m.cd_produto IS NOT NULL AND m.cd_ordem_producao IS NOT NULL
     AND (p_nr_lote IS NULL OR m.nr_lote = p_nr_lote) AND (p_nr_codigo_produto IS NULL OR m.nr_codigo = p_nr_codigo_produto)
     AND (p_dt_saida_inicial IS NULL OR o.dt_saida >= p_dt_saida_inicial) AND (p_dt_saida_final IS NULL OR o.dt_saida < p_dt_saida_final + INTERVAL 1 DAY)
     AND (p_dt_fabricacao_inicial IS NULL OR m.dt_fabricacao >= p_dt_fabricacao_inicial)
     AND (p_dt_fabricacao_final IS NULL OR m.dt_fabricacao < p_dt_fabricacao_final + INTERVAL 1 DAY)
   ORDER BY m.cd_ordem_producao, m.cd_estoque_movimentacao;
END$$

-- ControleCompras: the stock entries of purchase orders (p_ind_tipo_pesquisa 0 products, 1 raw materials, else both).
CREATE OR REPLACE PROCEDURE pr_relatorio_controle_compras(IN p_ind_tipo_pesquisa INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME,
  IN p_cd_pedido_compra INT, IN p_cd_produto INT, IN p_cd_materia_prima INT)
BEGIN
  SELECT m.cd_pedido_compra, m.cd_fornecedor, m.ds_fornecedor, m.cd_estoque_movimentacao, m.dt_movimentacao, m.ds_NF, m.ind_tipo_material,
         m.cd_produto, m.cd_materia_prima, m.nr_codigo, m.ds_descricao, m.nr_lote, m.nr_quantidade, m.vlr_valor_unitario,
         CAST(IFNULL(m.nr_quantidade, 0) * IFNULL(m.vlr_valor_unitario, 0) AS DECIMAL(18,4)) AS vlr_total
    FROM vw_relatorio_estoque_movimentacao m
   WHERE m.ind_movimentacao = 0 AND m.cd_pedido_compra IS NOT NULL
     AND (p_ind_tipo_pesquisa IS NULL OR p_ind_tipo_pesquisa NOT IN (0, 1) OR m.ind_tipo_material = p_ind_tipo_pesquisa)
     AND (p_dt_inicial IS NULL OR m.dt_movimentacao >= p_dt_inicial) AND (p_dt_final IS NULL OR m.dt_movimentacao < p_dt_final + INTERVAL 1 DAY)
     AND (p_cd_pedido_compra IS NULL OR m.cd_pedido_compra = p_cd_pedido_compra) AND (p_cd_produto IS NULL OR m.cd_produto = p_cd_produto)
     AND (p_cd_materia_prima IS NULL OR m.cd_materia_prima = p_cd_materia_prima)
   ORDER BY m.cd_pedido_compra, m.cd_estoque_movimentacao;
END$$

-- ===================================================================== heat treatment service orders

-- The service orders with customer and part, open (no exit date) or shipped.
CREATE OR REPLACE VIEW vw_relatorio_ordem_servico AS
SELECT o.cd_ordem_producao, o.nr_codigo_ordem_producao, o.dt_inclusao, o.dt_saida, o.cd_cliente, c.ds_razao_social, o.cd_produto,
       p.nr_codigo_produto, p.ds_produto, o.nr_nf_cliente, o.nr_quantidade, o.nr_peso, o.nr_quantidade_produzida, o.nr_quantidade_saldo,
       o.ind_status, o.fg_desengraxe, o.nr_qtde_horas_forno1, o.nr_qtde_horas_forno2, o.nr_qtde_horas_forno4,
       CAST(IFNULL(o.nr_qtde_horas_forno1, 0) + IFNULL(o.nr_qtde_horas_forno2, 0) + IFNULL(o.nr_qtde_horas_forno4, 0) AS DECIMAL(18,4)) AS nr_horas_forno,
       o.nr_qtde_retrabalho1, o.nr_qtde_retrabalho2, o.nr_qtde_retrabalho3,
       IFNULL(o.nr_qtde_retrabalho1, 0) + IFNULL(o.nr_qtde_retrabalho2, 0) + IFNULL(o.nr_qtde_retrabalho3, 0) AS nr_qtde_retrabalho, o.ds_resultado
  FROM tb_ordem_producao_tratamento_termico o
  LEFT JOIN tb_cliente c ON c.cd_cliente = o.cd_cliente
  LEFT JOIN tb_produto p ON p.cd_produto = o.cd_produto$$

-- PesquisaHoraForno: the furnace hours of each order.
CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_relatorio_hora_forno(IN p_cd_cliente INT)
BEGIN
  SELECT o.* FROM vw_relatorio_ordem_servico o WHERE (p_cd_cliente IS NULL OR o.cd_cliente = p_cd_cliente) AND o.nr_horas_forno > 0
   ORDER BY o.cd_ordem_producao;
END$$

-- PesquisarOSAberta: the orders not shipped yet, entered in the period.
CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_relatorio_os_aberta(IN p_cd_cliente INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  SELECT o.* FROM vw_relatorio_ordem_servico o
   WHERE o.dt_saida IS NULL AND (p_cd_cliente IS NULL OR o.cd_cliente = p_cd_cliente)
     AND (p_dt_inicial IS NULL OR o.dt_inclusao >= p_dt_inicial) AND (p_dt_final IS NULL OR o.dt_inclusao < p_dt_final + INTERVAL 1 DAY)
   ORDER BY o.dt_inclusao, o.cd_ordem_producao;
END$$

-- PesquisarDesengraxe: the orders with degreasing, entered in the period.
CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_relatorio_desengraxe(IN p_cd_cliente INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  SELECT o.* FROM vw_relatorio_ordem_servico o
   WHERE o.fg_desengraxe = 1 AND (p_cd_cliente IS NULL OR o.cd_cliente = p_cd_cliente)
     AND (p_dt_inicial IS NULL OR o.dt_inclusao >= p_dt_inicial) AND (p_dt_final IS NULL OR o.dt_inclusao < p_dt_final + INTERVAL 1 DAY)
   ORDER BY o.dt_inclusao, o.cd_ordem_producao;
END$$

-- PesquisarExpedicao: the orders shipped in the period.
CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_relatorio_expedicao(IN p_cd_cliente INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  SELECT o.* FROM vw_relatorio_ordem_servico o
   WHERE o.dt_saida IS NOT NULL AND (p_cd_cliente IS NULL OR o.cd_cliente = p_cd_cliente)
     AND (p_dt_inicial IS NULL OR o.dt_saida >= p_dt_inicial) AND (p_dt_final IS NULL OR o.dt_saida < p_dt_final + INTERVAL 1 DAY)
   ORDER BY o.dt_saida, o.cd_ordem_producao;
END$$

-- PesquisarRetrabalho: the orders with parts reworked, entered in the period.
CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_relatorio_retrabalho(IN p_cd_cliente INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  SELECT o.* FROM vw_relatorio_ordem_servico o
   WHERE o.nr_qtde_retrabalho > 0 AND (p_cd_cliente IS NULL OR o.cd_cliente = p_cd_cliente)
     AND (p_dt_inicial IS NULL OR o.dt_inclusao >= p_dt_inicial) AND (p_dt_final IS NULL OR o.dt_inclusao < p_dt_final + INTERVAL 1 DAY)
   ORDER BY o.dt_inclusao, o.cd_ordem_producao;
END$$

-- PesquisarListaPreco: the customer's parts with their code and price for that customer.
CREATE OR REPLACE PROCEDURE pr_segmento_tratamentotermico_relatorio_listapreco(IN p_cd_cliente INT)
BEGIN
  SELECT pc.cd_cliente, c.ds_razao_social, pc.cd_produto, p.nr_codigo_produto, p.ds_produto, pc.nr_codigo_cliente, pc.ds_descricao, pc.vlr_produto
    FROM tb_produto_cliente pc
    JOIN tb_produto p ON p.cd_produto = pc.cd_produto
    LEFT JOIN tb_cliente c ON c.cd_cliente = pc.cd_cliente
   WHERE p_cd_cliente IS NULL OR pc.cd_cliente = p_cd_cliente
   ORDER BY c.ds_razao_social, p.ds_produto;
END$$

-- ===================================================================== SqlHelper reports: stock and quality

-- Stock balance and average entry cost of each product (ind_tipo_material 0) and raw material (1), from tb_estoque and
-- the entries of tb_estoque_movimentacao.
CREATE OR REPLACE VIEW vw_relatorio_estoque_item AS
SELECT 0 AS ind_tipo_material, p.cd_produto, CAST(NULL AS INT) AS cd_materia_prima, p.nr_codigo_produto AS nr_codigo, p.ds_produto AS ds_descricao,
       p.cd_categoria, p.cd_subcategoria, p.ind_tipo AS cd_tipo_produto, CAST(NULL AS INT) AS cd_descricao_olfativa, p.cd_fornecedor,
       0 AS fg_insumo_interno, p.fg_ativo, p.cd_unidade_medida, p.nr_estoque_minimo AS nr_quantidade_minima_estoque,
       CAST(NULL AS DECIMAL(18,4)) AS nr_quantidade_maxima_estoque,
       CAST((SELECT IFNULL(SUM(e.nr_quantidade_atual), 0) FROM tb_estoque e WHERE e.cd_produto = p.cd_produto) AS DECIMAL(18,4)) AS nr_quantidade_atual,
       CAST(COALESCE((SELECT SUM(x.nr_quantidade * x.vlr_valor_unitario) / NULLIF(SUM(x.nr_quantidade), 0) FROM tb_estoque_movimentacao x
                       WHERE x.cd_produto = p.cd_produto AND x.ind_movimentacao = 0 AND x.vlr_valor_unitario IS NOT NULL),
                     p.vlr_custo_medio_unitario, p.vlr_preco_custo, p.vlr_custo_total, 0) AS DECIMAL(18,4)) AS vlr_unitario_medio,
       p.vlr_preco_venda, p.dt_inclusao
  FROM tb_produto p
UNION ALL
SELECT 1, NULL, m.cd_materia_prima, m.nr_codigo_materia_prima, m.ds_materia_prima, NULL, NULL, NULL, m.cd_descricao_olfativa, NULL,
       IFNULL(m.fg_insumo_interno, 0), m.fg_ativo, m.cd_unidade_medida, m.nr_quantidade_minima_estoque, m.nr_quantidade_maxima_estoque,
       CAST((SELECT IFNULL(SUM(e.nr_quantidade_atual), 0) FROM tb_estoque e WHERE e.cd_materia_prima = m.cd_materia_prima) AS DECIMAL(18,4)),
       CAST(COALESCE((SELECT SUM(x.nr_quantidade * x.vlr_valor_unitario) / NULLIF(SUM(x.nr_quantidade), 0) FROM tb_estoque_movimentacao x
                       WHERE x.cd_materia_prima = m.cd_materia_prima AND x.ind_movimentacao = 0 AND x.vlr_valor_unitario IS NOT NULL),
                     m.vlr_custo, 0) AS DECIMAL(18,4)),
       m.vlr_preco_venda, m.dt_inclusao
  FROM tb_materia_prima m$$

-- clsRelatorios.PesquisarPosicaoEstoque: each product's balance, average cost and stock value (product, category,
-- subcategory, type; no landed table holds a brand, so p_cd_marca is taken and not applied).
CREATE OR REPLACE PROCEDURE pr_relatorio_estoque_posicao(IN p_cd_produto INT, IN p_cd_categoria INT, IN p_cd_subcategoria INT,
  IN p_cd_tipo INT, IN p_cd_marca INT)
BEGIN
  SELECT i.cd_produto, i.nr_codigo AS nr_codigo_produto, i.ds_descricao AS ds_produto, i.cd_categoria, c.ds_categoria_produto,
         i.cd_subcategoria, i.cd_tipo_produto, t.ds_tipo_produto, u.ds_unidade_medida, i.nr_quantidade_atual, i.vlr_unitario_medio,
         CAST(i.nr_quantidade_atual * i.vlr_unitario_medio AS DECIMAL(18,4)) AS vlr_estoque
    FROM vw_relatorio_estoque_item i
    LEFT JOIN tb_categoria_produto c ON c.cd_categoria_produto = i.cd_categoria
    LEFT JOIN tb_tipo_produto t ON t.cd_tipo_produto = i.cd_tipo_produto
    LEFT JOIN tb_unidade_medida u ON u.cd_unidade_medida = i.cd_unidade_medida
   WHERE i.ind_tipo_material = 0 AND (p_cd_produto IS NULL OR i.cd_produto = p_cd_produto)
     AND (p_cd_categoria IS NULL OR i.cd_categoria = p_cd_categoria) AND (p_cd_subcategoria IS NULL OR i.cd_subcategoria = p_cd_subcategoria)
     AND (p_cd_tipo IS NULL OR i.cd_tipo_produto = p_cd_tipo)
   ORDER BY i.ds_descricao;
END$$

-- clsRelatorios.PesquisarEstoqueAtual: the balance of each raw material (p_ind_filtro 1) or product (2), or both, with the
-- average unit value of its entries: raw material, ingredient (raw materials whose movements carry it), product, supplier,
-- type, olfactory description, category, average value from and to, in stock (1 yes, 2 no), internal input (1 yes, 2 no),
-- samples (1 only items with sample movements, 2 only without).
CREATE OR REPLACE PROCEDURE pr_relatorio_estoque_atual(IN p_ind_filtro INT, IN p_cd_materia_prima INT, IN p_cd_ingrediente INT, IN p_cd_produto INT,
  IN p_cd_fornecedor INT, IN p_cd_tipo_produto INT, IN p_cd_descricao_olfativa INT, IN p_cd_categoria_produto INT,
  IN p_vlr_unitario_medio DECIMAL(18,4), IN p_vlr_unitario_medio_ate DECIMAL(18,4), IN p_fg_estoque INT, IN p_fg_insumo_interno INT, IN p_fg_amostra INT)
BEGIN
  SELECT x.* FROM (
    SELECT i.ind_tipo_material, i.cd_materia_prima, i.cd_produto, i.nr_codigo, i.ds_descricao, u.ds_unidade_medida, i.fg_insumo_interno,
           i.nr_quantidade_atual, i.vlr_unitario_medio, CAST(i.nr_quantidade_atual * i.vlr_unitario_medio AS DECIMAL(18,4)) AS vlr_total,
           CAST(EXISTS (SELECT 1 FROM tb_estoque_movimentacao a WHERE a.fg_amostra = 1
                 AND ((i.ind_tipo_material = 0 AND a.cd_produto = i.cd_produto) OR (i.ind_tipo_material = 1 AND a.cd_materia_prima = i.cd_materia_prima)))
                AS INT) AS fg_amostra
      FROM vw_relatorio_estoque_item i
      LEFT JOIN tb_unidade_medida u ON u.cd_unidade_medida = i.cd_unidade_medida
     WHERE (p_ind_filtro IS NULL OR p_ind_filtro NOT IN (1, 2) OR i.ind_tipo_material = IF(p_ind_filtro = 1, 1, 0))
       AND (p_cd_materia_prima IS NULL OR i.cd_materia_prima = p_cd_materia_prima)
       AND (p_cd_produto IS NULL OR i.cd_produto = p_cd_produto)
       AND (p_cd_ingrediente IS NULL OR EXISTS (SELECT 1 FROM tb_estoque_movimentacao g WHERE g.cd_materia_prima = i.cd_materia_prima
            AND g.cd_ingrediente = p_cd_ingrediente))
       AND (p_cd_fornecedor IS NULL OR i.cd_fornecedor = p_cd_fornecedor
            OR EXISTS (SELECT 1 FROM tb_materia_prima_fornecedor f WHERE f.cd_materia_prima = i.cd_materia_prima AND f.cd_fornecedor = p_cd_fornecedor)
            OR EXISTS (SELECT 1 FROM tb_produto_fornecedor f WHERE f.cd_produto = i.cd_produto AND f.cd_fornecedor = p_cd_fornecedor))
       AND (p_cd_tipo_produto IS NULL OR i.cd_tipo_produto = p_cd_tipo_produto
            OR EXISTS (SELECT 1 FROM tb_materia_prima_tipo t WHERE t.cd_materia_prima = i.cd_materia_prima AND t.cd_tipo_produto = p_cd_tipo_produto))
       AND (p_cd_descricao_olfativa IS NULL OR i.cd_descricao_olfativa = p_cd_descricao_olfativa)
       AND (p_cd_categoria_produto IS NULL OR i.cd_categoria = p_cd_categoria_produto
            OR EXISTS (SELECT 1 FROM tb_materia_prima_categoria c WHERE c.cd_materia_prima = i.cd_materia_prima AND c.cd_categoria_produto = p_cd_categoria_produto))
       AND (p_vlr_unitario_medio IS NULL OR i.vlr_unitario_medio >= p_vlr_unitario_medio)
       AND (p_vlr_unitario_medio_ate IS NULL OR i.vlr_unitario_medio <= p_vlr_unitario_medio_ate)
       AND (p_fg_estoque IS NULL OR p_fg_estoque NOT IN (1, 2) OR (i.nr_quantidade_atual > 0) = (p_fg_estoque = 1))
       AND (p_fg_insumo_interno IS NULL OR p_fg_insumo_interno NOT IN (1, 2) OR (i.fg_insumo_interno = 1) = (p_fg_insumo_interno = 1))) x
   WHERE p_fg_amostra IS NULL OR p_fg_amostra NOT IN (1, 2) OR (x.fg_amostra = 1) = (p_fg_amostra = 1)
   ORDER BY x.ind_tipo_material DESC, x.ds_descricao;
END$$

-- The balance of each lot (entries less exits of the same item and lot) with its validity date.
CREATE OR REPLACE VIEW vw_relatorio_estoque_lote AS
SELECT IF(m.cd_materia_prima IS NULL, 0, 1) AS ind_tipo_material, m.cd_produto, m.cd_materia_prima, m.cd_ingrediente, m.cd_estoque,
       m.nr_lote, MAX(m.dt_fabricacao) AS dt_fabricacao, MAX(m.dt_validade) AS dt_validade, MIN(IF(m.ind_movimentacao = 0, m.cd_fornecedor, NULL)) AS cd_fornecedor,
       CAST(SUM(IF(m.ind_movimentacao = 1, -1, 1) * IFNULL(m.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_saldo,
       CAST(SUM(IF(m.ind_movimentacao = 0, m.nr_quantidade * m.vlr_valor_unitario, 0)) / NULLIF(SUM(IF(m.ind_movimentacao = 0 AND m.vlr_valor_unitario IS NOT NULL,
            m.nr_quantidade, 0)), 0) AS DECIMAL(18,4)) AS vlr_custo_unitario
  FROM tb_estoque_movimentacao m
 GROUP BY IF(m.cd_materia_prima IS NULL, 0, 1), m.cd_produto, m.cd_materia_prima, m.cd_ingrediente, m.cd_estoque, m.nr_lote$$

-- clsRelatorios.PesquisarEstoqueVencer: the lots with a balance whose validity ends by the reference date (else today) or
-- within the validity dates: p_ind_filtro 1 raw materials, 2 products, else both; raw material, ingredient, product,
-- supplier of the entry, stock.
CREATE OR REPLACE PROCEDURE pr_relatorio_estoque_vencido(IN p_ind_filtro INT, IN p_cd_materia_prima INT, IN p_cd_ingrediente INT, IN p_cd_produto INT,
  IN p_cd_fornecedor INT, IN p_dt_referencia DATETIME, IN p_dt_validade_inicial DATETIME, IN p_dt_validade_final DATETIME, IN p_cd_estoque INT)
BEGIN
  SELECT l.ind_tipo_material, l.cd_materia_prima, l.cd_produto, COALESCE(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo,
         COALESCE(p.ds_produto, mp.ds_materia_prima) AS ds_descricao, l.cd_estoque, l.nr_lote, l.dt_fabricacao, l.dt_validade, l.cd_fornecedor,
         f.ds_razao_social AS ds_fornecedor, l.nr_saldo, l.vlr_custo_unitario, CAST(l.nr_saldo * IFNULL(l.vlr_custo_unitario, 0) AS DECIMAL(18,4)) AS vlr_total,
         CAST(DATEDIFF(l.dt_validade, IFNULL(p_dt_referencia, CURDATE())) AS INT) AS nr_dias_vencimento
    FROM vw_relatorio_estoque_lote l
    LEFT JOIN tb_produto p ON p.cd_produto = l.cd_produto
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = l.cd_materia_prima
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = l.cd_fornecedor
   WHERE l.nr_saldo > 0 AND l.dt_validade IS NOT NULL
     AND (p_ind_filtro IS NULL OR p_ind_filtro NOT IN (1, 2) OR l.ind_tipo_material = IF(p_ind_filtro = 1, 1, 0))
     AND (p_cd_materia_prima IS NULL OR l.cd_materia_prima = p_cd_materia_prima) AND (p_cd_ingrediente IS NULL OR l.cd_ingrediente = p_cd_ingrediente)
     AND (p_cd_produto IS NULL OR l.cd_produto = p_cd_produto) AND (p_cd_fornecedor IS NULL OR l.cd_fornecedor = p_cd_fornecedor)
     AND (p_cd_estoque IS NULL OR l.cd_estoque = p_cd_estoque)
     AND ((p_dt_validade_inicial IS NULL AND p_dt_validade_final IS NULL AND l.dt_validade < IFNULL(p_dt_referencia, CURDATE()) + INTERVAL 1 DAY)
          OR ((p_dt_validade_inicial IS NOT NULL OR p_dt_validade_final IS NOT NULL)
              AND (p_dt_validade_inicial IS NULL OR l.dt_validade >= p_dt_validade_inicial)
              AND (p_dt_validade_final IS NULL OR l.dt_validade < p_dt_validade_final + INTERVAL 1 DAY)))
   ORDER BY l.dt_validade, ds_descricao, l.nr_lote;
END$$

-- The raw materials under their minimum stock, with what to buy (up to the maximum, else the minimum), the last purchase
-- and the next delivery of an open purchase order.
CREATE OR REPLACE PROCEDURE pr_relatorio_estoque_reposicao_dados(IN p_cd_tipo_produto INT, IN p_cd_descricao_olfativa INT,
  IN p_cd_categoria_produto INT, IN p_dt_validade_inicial DATETIME, IN p_dt_validade_final DATETIME, IN p_vlr_custo_aquisicao DECIMAL(18,4),
  IN p_vlr_custo_aquisicao_ate DECIMAL(18,4))
BEGIN
  SELECT i.cd_materia_prima, i.nr_codigo AS nr_codigo_materia_prima, i.ds_descricao AS ds_materia_prima, u.ds_unidade_medida,
         i.nr_quantidade_minima_estoque, i.nr_quantidade_maxima_estoque, i.nr_quantidade_atual,
         CAST(GREATEST(IFNULL(NULLIF(i.nr_quantidade_maxima_estoque, 0), i.nr_quantidade_minima_estoque) - i.nr_quantidade_atual, 0) AS DECIMAL(18,4)) AS nr_quantidade_repor,
         i.vlr_unitario_medio AS vlr_custo_aquisicao,
         (SELECT MAX(pc.dt_pedido_compra) FROM tb_pedido_compra_materia_prima x JOIN tb_pedido_compra pc ON pc.cd_pedido_compra = x.cd_pedido_compra
           WHERE x.cd_materia_prima = i.cd_materia_prima) AS dt_ultima_compra,
         (SELECT MIN(IFNULL(x.dt_previsao_entrega, pc.dt_previsao_entrega)) FROM tb_pedido_compra_materia_prima x
            JOIN tb_pedido_compra pc ON pc.cd_pedido_compra = x.cd_pedido_compra
           WHERE x.cd_materia_prima = i.cd_materia_prima AND IFNULL(x.nr_quantidade_recebida, 0) < x.nr_quantidade AND pc.dt_cancelamento IS NULL) AS dt_previsao_entrega
    FROM vw_relatorio_estoque_item i
    LEFT JOIN tb_unidade_medida u ON u.cd_unidade_medida = i.cd_unidade_medida
   WHERE i.ind_tipo_material = 1 AND IFNULL(i.fg_ativo, 1) = 1 AND i.nr_quantidade_atual < IFNULL(i.nr_quantidade_minima_estoque, 0)
     AND (p_cd_tipo_produto IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_tipo t WHERE t.cd_materia_prima = i.cd_materia_prima
          AND t.cd_tipo_produto = p_cd_tipo_produto))
     AND (p_cd_descricao_olfativa IS NULL OR i.cd_descricao_olfativa = p_cd_descricao_olfativa)
     AND (p_cd_categoria_produto IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_categoria c WHERE c.cd_materia_prima = i.cd_materia_prima
          AND c.cd_categoria_produto = p_cd_categoria_produto))
     AND ((p_dt_validade_inicial IS NULL AND p_dt_validade_final IS NULL) OR EXISTS (SELECT 1 FROM vw_relatorio_estoque_lote l
          WHERE l.cd_materia_prima = i.cd_materia_prima AND l.nr_saldo > 0
            AND (p_dt_validade_inicial IS NULL OR l.dt_validade >= p_dt_validade_inicial)
            AND (p_dt_validade_final IS NULL OR l.dt_validade < p_dt_validade_final + INTERVAL 1 DAY)))
     AND (p_vlr_custo_aquisicao IS NULL OR i.vlr_unitario_medio >= p_vlr_custo_aquisicao)
     AND (p_vlr_custo_aquisicao_ate IS NULL OR i.vlr_unitario_medio <= p_vlr_custo_aquisicao_ate)
   ORDER BY i.ds_descricao;
END$$

-- clsRelatorios.PesquisarEstoqueReposicao: raw materials to replace (type, olfactory description, category, lots valid
-- within the dates, acquisition cost from and to).
CREATE OR REPLACE PROCEDURE pr_relatorio_estoque_reposicao(IN p_cd_tipo_produto INT, IN p_cd_descricao_olfativa INT, IN p_cd_categoria_produto INT,
  IN p_dt_validade_inicial DATETIME, IN p_dt_validade_final DATETIME, IN p_vlr_custo_aquisicao DECIMAL(18,4), IN p_vlr_custo_aquisicao_ate DECIMAL(18,4))
BEGIN
  CALL pr_relatorio_estoque_reposicao_dados(p_cd_tipo_produto, p_cd_descricao_olfativa, p_cd_categoria_produto, p_dt_validade_inicial,
    p_dt_validade_final, p_vlr_custo_aquisicao, p_vlr_custo_aquisicao_ate);
END$$

-- clsRelatorios.PesquisarEstoqueReposicao (Cosmetico's four values): the same without the type, description and category.
CREATE OR REPLACE PROCEDURE pr_segmento_cosmetico_relatorio_estoque_reposicao(IN p_dt_validade_inicial DATETIME, IN p_dt_validade_final DATETIME,
  IN p_vlr_custo_aquisicao DECIMAL(18,4), IN p_vlr_custo_aquisicao_ate DECIMAL(18,4))
BEGIN
  CALL pr_relatorio_estoque_reposicao_dados(NULL, NULL, NULL, p_dt_validade_inicial, p_dt_validade_final, p_vlr_custo_aquisicao,
    p_vlr_custo_aquisicao_ate);
END$$

-- Each product's balance and value at the end of a day: the movements up to it (entries add, exits take away), valued at
-- the average cost of the entries up to it.
CREATE OR REPLACE PROCEDURE pr_relatorio_estoque_na_data(IN p_dt_referencia DATETIME)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_estoque_data;
  CREATE TEMPORARY TABLE tmp_estoque_data AS
    SELECT IF(m.cd_materia_prima IS NULL, 0, 1) AS ind_tipo_material, m.cd_produto, m.cd_materia_prima, m.cd_inventario,
           CAST(SUM(IF(m.ind_movimentacao = 1, -1, 1) * IFNULL(m.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_quantidade,
           CAST(SUM(IF(m.ind_movimentacao = 0, m.nr_quantidade * IFNULL(m.vlr_valor_unitario, 0), 0))
                / NULLIF(SUM(IF(m.ind_movimentacao = 0 AND m.vlr_valor_unitario IS NOT NULL, m.nr_quantidade, 0)), 0) AS DECIMAL(18,4)) AS vlr_custo_medio
      FROM tb_estoque_movimentacao m
     WHERE m.dt_movimentacao < DATE(p_dt_referencia) + INTERVAL 1 DAY
     GROUP BY IF(m.cd_materia_prima IS NULL, 0, 1), m.cd_produto, m.cd_materia_prima, m.cd_inventario;
END$$

-- clsRelatorios.PesquisarFinanceiroEstoque: the products' stock value at the end of the month given as text
-- (MM/yyyy, dd/MM/yyyy or yyyy-MM-dd; else today): product, category, subcategory, type, supplier (brand not held).
CREATE OR REPLACE PROCEDURE pr_relatorio_financeiro_estoque(IN p_cd_produto INT, IN p_cd_categoria INT, IN p_cd_subcategoria INT, IN p_cd_tipo INT,
  IN p_cd_marca INT, IN p_dt_periodo VARCHAR(20), IN p_cd_fornecedor INT)
BEGIN
  DECLARE v_data DATE DEFAULT COALESCE(STR_TO_DATE(CONCAT('01/', p_dt_periodo), '%d/%m/%Y'), STR_TO_DATE(p_dt_periodo, '%d/%m/%Y'),
                                       STR_TO_DATE(p_dt_periodo, '%Y-%m-%d'), CURDATE());
  IF p_dt_periodo REGEXP '^[0-9]{1,2}/[0-9]{4}$' THEN SET v_data = LAST_DAY(v_data); END IF;
  CALL pr_relatorio_estoque_na_data(v_data);
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.cd_categoria, c.ds_categoria_produto, p.cd_subcategoria, p.ind_tipo AS cd_tipo_produto,
         p.cd_fornecedor, f.ds_razao_social AS ds_fornecedor, CAST(v_data AS DATETIME) AS dt_referencia,
         CAST(SUM(e.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade, CAST(MAX(e.vlr_custo_medio) AS DECIMAL(18,4)) AS vlr_custo_medio,
         CAST(SUM(e.nr_quantidade * IFNULL(e.vlr_custo_medio, 0)) AS DECIMAL(18,4)) AS vlr_estoque
    FROM tmp_estoque_data e
    JOIN tb_produto p ON p.cd_produto = e.cd_produto
    LEFT JOIN tb_categoria_produto c ON c.cd_categoria_produto = p.cd_categoria
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = p.cd_fornecedor
   WHERE (p_cd_produto IS NULL OR p.cd_produto = p_cd_produto) AND (p_cd_categoria IS NULL OR p.cd_categoria = p_cd_categoria)
     AND (p_cd_subcategoria IS NULL OR p.cd_subcategoria = p_cd_subcategoria) AND (p_cd_tipo IS NULL OR p.ind_tipo = p_cd_tipo)
     AND (p_cd_fornecedor IS NULL OR p.cd_fornecedor = p_cd_fornecedor
          OR EXISTS (SELECT 1 FROM tb_produto_fornecedor x WHERE x.cd_produto = p.cd_produto AND x.cd_fornecedor = p_cd_fornecedor))
   GROUP BY p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.cd_categoria, c.ds_categoria_produto, p.cd_subcategoria, p.ind_tipo, p.cd_fornecedor,
            f.ds_razao_social
   ORDER BY p.ds_produto;
END$$

-- clsRelatorios.RelatorioInventarioMensal: the month's inventory (balances at the month's last day) of products
-- (p_ind_filtro 2), raw materials (1) or both; p_fg_zera_estoque 1 keeps the items with no balance (0 leaves them out);
-- p_ds_ordenacao 'ds_descricao', 'nr_codigo' or 'vlr_total' (optionally ' DESC') orders it, else the description.
CREATE OR REPLACE PROCEDURE pr_relatorio_inventario_mensal(IN p_nr_ano VARCHAR(4), IN p_nr_mes VARCHAR(2), IN p_fg_zera_estoque INT, IN p_ind_filtro INT,
  IN p_ds_ordenacao VARCHAR(100))
BEGIN
  DECLARE v_data DATE DEFAULT LAST_DAY(MAKEDATE(IFNULL(CAST(p_nr_ano AS INT), YEAR(CURDATE())), 1) + INTERVAL (IFNULL(CAST(p_nr_mes AS INT), MONTH(CURDATE())) - 1) MONTH);
  DECLARE v_desc TINYINT DEFAULT IFNULL(p_ds_ordenacao, '') LIKE '% DESC';
  DECLARE v_campo VARCHAR(100) DEFAULT TRIM(REPLACE(REPLACE(IFNULL(p_ds_ordenacao, ''), ' DESC', ''), ' ASC', ''));
  CALL pr_relatorio_estoque_na_data(v_data);
  SELECT x.* FROM (
    SELECT i.ind_tipo_material, i.cd_produto, i.cd_materia_prima, i.nr_codigo, i.ds_descricao, u.ds_unidade_medida,
           CAST(v_data AS DATETIME) AS dt_inventario, CAST(IFNULL(SUM(e.nr_quantidade), 0) AS DECIMAL(18,4)) AS nr_quantidade,
           CAST(IFNULL(MAX(e.vlr_custo_medio), i.vlr_unitario_medio) AS DECIMAL(18,4)) AS vlr_unitario,
           CAST(IFNULL(SUM(e.nr_quantidade * IFNULL(e.vlr_custo_medio, i.vlr_unitario_medio)), 0) AS DECIMAL(18,4)) AS vlr_total
      FROM vw_relatorio_estoque_item i
      LEFT JOIN tmp_estoque_data e ON e.ind_tipo_material = i.ind_tipo_material
             AND ((i.ind_tipo_material = 0 AND e.cd_produto = i.cd_produto) OR (i.ind_tipo_material = 1 AND e.cd_materia_prima = i.cd_materia_prima))
      LEFT JOIN tb_unidade_medida u ON u.cd_unidade_medida = i.cd_unidade_medida
     WHERE p_ind_filtro IS NULL OR p_ind_filtro NOT IN (1, 2) OR i.ind_tipo_material = IF(p_ind_filtro = 1, 1, 0)
     GROUP BY i.ind_tipo_material, i.cd_produto, i.cd_materia_prima, i.nr_codigo, i.ds_descricao, u.ds_unidade_medida, i.vlr_unitario_medio) x
   WHERE IFNULL(p_fg_zera_estoque, 0) = 1 OR x.nr_quantidade <> 0
   ORDER BY CASE WHEN v_desc = 0 AND v_campo = 'nr_codigo' THEN x.nr_codigo END, CASE WHEN v_desc = 1 AND v_campo = 'nr_codigo' THEN x.nr_codigo END DESC,
            CASE WHEN v_desc = 0 AND v_campo = 'vlr_total' THEN x.vlr_total END, CASE WHEN v_desc = 1 AND v_campo = 'vlr_total' THEN x.vlr_total END DESC,
            CASE WHEN v_desc = 1 AND v_campo = 'ds_descricao' THEN x.ds_descricao END DESC, x.ds_descricao, x.nr_codigo;
END$$

-- clsRelatorios.PesquisarEstoquePainelOrdemProducao: what the open sales orders (numbers and delivery dates within the
-- bounds) need of a raw material through their products' formulas, against its balance and the production orders that
-- already take it.
CREATE OR REPLACE PROCEDURE pr_relatorio_estoque_consulta_pedido_venda_ordem_producao(IN p_cd_materia_prima INT, IN p_cd_pedido_venda_de INT,
  IN p_cd_pedido_venda_ate INT, IN p_dt_entrega_de DATETIME, IN p_dt_entrega_ate DATETIME)
BEGIN
  SELECT pv.cd_pedido_venda, pv.dt_entrega, pv.cd_cliente, c.ds_razao_social, i.cd_produto, p.nr_codigo_produto, p.ds_produto,
         CAST(IFNULL(i.nr_quantidade, 0) - IFNULL(i.nr_quantidade_atendida, 0) AS DECIMAL(18,4)) AS nr_quantidade_pendente,
         d.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, d.nr_perc_materia_prima,
         CAST((IFNULL(i.nr_quantidade, 0) - IFNULL(i.nr_quantidade_atendida, 0)) * d.nr_perc_materia_prima / 100 AS DECIMAL(18,4)) AS nr_quantidade_necessaria,
         CAST((SELECT IFNULL(SUM(e.nr_quantidade_atual), 0) FROM tb_estoque e WHERE e.cd_materia_prima = d.cd_materia_prima) AS DECIMAL(18,4)) AS nr_quantidade_estoque,
         (SELECT MIN(oi.cd_ordem_producao) FROM tb_ordem_producao_item oi JOIN tb_ordem_producao_item_materia_prima om ON om.cd_ordem_producao_item = oi.cd_ordem_producao_item
           WHERE oi.cd_pedido_venda = pv.cd_pedido_venda AND oi.cd_produto = i.cd_produto AND om.cd_materia_prima = d.cd_materia_prima) AS cd_ordem_producao
    FROM tb_pedido_venda pv
    JOIN tb_pedido_venda_produto i ON i.cd_pedido_venda = pv.cd_pedido_venda
    JOIN tb_produto p ON p.cd_produto = i.cd_produto
    JOIN tb_projeto_desenvolvimento_ingrediente d ON d.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = d.cd_materia_prima
    LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
   WHERE IFNULL(pv.ind_status_pedido_venda, 0) <> 3 AND IFNULL(i.nr_quantidade, 0) > IFNULL(i.nr_quantidade_atendida, 0)
     AND (p_cd_materia_prima IS NULL OR d.cd_materia_prima = p_cd_materia_prima)
     AND (p_cd_pedido_venda_de IS NULL OR pv.cd_pedido_venda >= p_cd_pedido_venda_de)
     AND (p_cd_pedido_venda_ate IS NULL OR pv.cd_pedido_venda <= p_cd_pedido_venda_ate)
     AND (p_dt_entrega_de IS NULL OR pv.dt_entrega >= p_dt_entrega_de) AND (p_dt_entrega_ate IS NULL OR pv.dt_entrega < p_dt_entrega_ate + INTERVAL 1 DAY)
   ORDER BY pv.dt_entrega, pv.cd_pedido_venda, p.ds_produto, mp.ds_materia_prima;
END$$

-- clsRelatorios.PesquisarControleQualidade: the analyses of the stock movements (p_ind_tipo 0 products, 1 raw materials),
-- the same as the Terceirista report.
CREATE OR REPLACE PROCEDURE pr_relatorio_controle_qualidade(IN p_ind_tipo INT, IN p_nr_lote VARCHAR(50), IN p_cd_pedido_compra INT,
  IN p_cd_fornecedor INT, IN p_cd_pedido_venda INT, IN p_cd_ordem_producao INT, IN p_cd_cliente INT, IN p_nr_codigo VARCHAR(50),
  IN p_dt_inicial_qualidade DATETIME, IN p_dt_final_qualidade DATETIME, IN p_dt_inicial_producao DATETIME, IN p_dt_final_producao DATETIME)
BEGIN
  CALL pr_segmento_terceirista_relatorio_controle_qualidade(p_ind_tipo, p_nr_lote, p_cd_pedido_compra, p_cd_fornecedor, p_cd_pedido_venda,
    p_cd_ordem_producao, p_cd_cliente, p_nr_codigo, p_dt_inicial_qualidade, p_dt_final_qualidade, p_dt_inicial_producao, p_dt_final_producao);
END$$

-- ===================================================================== SqlHelper reports: products, projects, production

-- clsRelatorios.RelatorioPosicaoCadastros: the registered items with their unit, NCM, cost, price and balance:
-- p_ind_filtro 1 raw materials, 2 products, else both; p_cd_tipo_material the type (the product's, or the raw material's
-- types); p_ind_situacao 1 active, 0 inactive, else both.
CREATE OR REPLACE PROCEDURE pr_relatorio_posicao_cadastros(IN p_cd_materia_prima INT, IN p_cd_produto INT, IN p_ind_filtro INT,
  IN p_cd_tipo_material INT, IN p_ind_situacao INT)
BEGIN
  SELECT i.ind_tipo_material, i.cd_produto, i.cd_materia_prima, i.nr_codigo, i.ds_descricao, u.ds_unidade_medida,
         IFNULL(p.cd_ncm, m.cd_ncm) AS cd_ncm, i.cd_tipo_produto, i.cd_categoria, c.ds_categoria_produto, i.fg_ativo, i.vlr_unitario_medio AS vlr_custo,
         i.vlr_preco_venda, i.nr_quantidade_minima_estoque, i.nr_quantidade_atual, i.dt_inclusao
    FROM vw_relatorio_estoque_item i
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
    LEFT JOIN tb_materia_prima m ON m.cd_materia_prima = i.cd_materia_prima
    LEFT JOIN tb_unidade_medida u ON u.cd_unidade_medida = i.cd_unidade_medida
    LEFT JOIN tb_categoria_produto c ON c.cd_categoria_produto = i.cd_categoria
   WHERE (p_ind_filtro IS NULL OR p_ind_filtro NOT IN (1, 2) OR i.ind_tipo_material = IF(p_ind_filtro = 1, 1, 0))
     AND (p_cd_materia_prima IS NULL OR i.cd_materia_prima = p_cd_materia_prima) AND (p_cd_produto IS NULL OR i.cd_produto = p_cd_produto)
     AND (p_cd_tipo_material IS NULL OR i.cd_tipo_produto = p_cd_tipo_material
          OR EXISTS (SELECT 1 FROM tb_materia_prima_tipo t WHERE t.cd_materia_prima = i.cd_materia_prima AND t.cd_tipo_produto = p_cd_tipo_material))
     AND (p_ind_situacao IS NULL OR p_ind_situacao NOT IN (0, 1) OR IFNULL(i.fg_ativo, 1) = p_ind_situacao)
   ORDER BY i.ind_tipo_material, i.ds_descricao;
END$$

-- clsRelatorios.RelatorioPosicaoCadastrosIdeal: the raw materials (p_ind_filtro 1), products (2) or both, active or not,
-- of the departments and families the XML lists: any root with one element a pair, attributes cd_departamento and
-- cd_familia (either may be left out); no XML (or no pair) means every one.
CREATE OR REPLACE PROCEDURE pr_empresa_ideal_mecanica_relatorio_posicao_cadastros(IN p_cd_materia_prima INT, IN p_cd_produto INT,
  IN p_ind_filtro INT, IN p_ind_situacao INT, IN p_xml LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DROP TEMPORARY TABLE IF EXISTS tmp_departamento_familia;
  CREATE TEMPORARY TABLE tmp_departamento_familia (cd_departamento INT NULL, cd_familia INT NULL);
  WHILE p_xml IS NOT NULL AND (fn_xml_valor(p_xml, CONCAT('/*/*[', i, ']/@cd_departamento')) IS NOT NULL
                               OR fn_xml_valor(p_xml, CONCAT('/*/*[', i, ']/@cd_familia')) IS NOT NULL) DO
    INSERT INTO tmp_departamento_familia VALUES (fn_xml_valor(p_xml, CONCAT('/*/*[', i, ']/@cd_departamento')),
                                                 fn_xml_valor(p_xml, CONCAT('/*/*[', i, ']/@cd_familia')));
    SET i = i + 1;
  END WHILE;
  SELECT i.ind_tipo_material, i.cd_produto, i.cd_materia_prima, i.nr_codigo, i.ds_descricao, u.ds_unidade_medida, p.cd_departamento,
         p.cd_familia, i.fg_ativo, i.vlr_unitario_medio AS vlr_custo, i.vlr_preco_venda, i.nr_quantidade_atual, i.dt_inclusao
    FROM vw_relatorio_estoque_item i
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
    LEFT JOIN tb_unidade_medida u ON u.cd_unidade_medida = i.cd_unidade_medida
   WHERE (p_ind_filtro IS NULL OR p_ind_filtro NOT IN (1, 2) OR i.ind_tipo_material = IF(p_ind_filtro = 1, 1, 0))
     AND (p_cd_materia_prima IS NULL OR i.cd_materia_prima = p_cd_materia_prima) AND (p_cd_produto IS NULL OR i.cd_produto = p_cd_produto)
     AND (p_ind_situacao IS NULL OR p_ind_situacao NOT IN (0, 1) OR IFNULL(i.fg_ativo, 1) = p_ind_situacao)
     AND (NOT EXISTS (SELECT 1 FROM tmp_departamento_familia) OR EXISTS (SELECT 1 FROM tmp_departamento_familia d
          WHERE (d.cd_departamento IS NULL OR d.cd_departamento = p.cd_departamento) AND (d.cd_familia IS NULL OR d.cd_familia = p.cd_familia)))
   ORDER BY i.ind_tipo_material, i.ds_descricao;
  DROP TEMPORARY TABLE tmp_departamento_familia;
END$$

-- clsRelatorios.RetornaCaixasProduto: the boxes (packings) of a product, with their capacity and size.
CREATE OR REPLACE PROCEDURE pr_relatorio_retorna_caixas_produto(IN p_cd_produto INT)
BEGIN
  SELECT pe.cd_produto, e.cd_embalagem, e.ds_embalagem, e.nr_capacidade, e.nr_cubagem_comprimento, e.nr_cubagem_largura, e.nr_cubagem_altura
    FROM tb_produto_embalagem pe
    JOIN tb_embalagem e ON e.cd_embalagem = pe.cd_embalagem
   WHERE pe.cd_produto = p_cd_produto AND IFNULL(e.fg_excluido, 0) = 0
   ORDER BY e.nr_capacidade, e.ds_embalagem;
END$$

-- clsRelatorios.ProdutoCodigoBarra: the bar codes to print of the products (or of the raw materials when
-- p_fg_materia_prima is 1): product, active, category, subcategory, type, supplier, code text (part of it); the
-- brand (sixth value) is not held; the seal type and label format are the layout's, returned as given.
CREATE OR REPLACE PROCEDURE pr_relatorio_produto_codigo_barra(IN p_cd_produto INT, IN p_fg_ativo TINYINT(1), IN p_cd_categoria INT,
  IN p_cd_subcategoria INT, IN p_cd_tipo_produto INT, IN p_cd_marca INT, IN p_fg_materia_prima TINYINT(1), IN p_cd_fornecedor INT,
  IN p_ind_tipo_selo INT, IN p_ind_formato INT, IN p_ds_codigo_barra VARCHAR(50))
BEGIN
  SELECT x.*, p_ind_tipo_selo AS ind_tipo_selo, p_ind_formato AS ind_formato FROM (
    SELECT 0 AS ind_tipo_material, p.cd_produto AS cd_codigo, p.nr_codigo_produto AS nr_codigo, p.ds_produto AS ds_descricao,
           p.ds_codigo_barra, p.vlr_preco_venda, p.fg_ativo
      FROM tb_produto p
     WHERE IFNULL(p_fg_materia_prima, 0) = 0 AND (p_cd_produto IS NULL OR p.cd_produto = p_cd_produto)
       AND (p_fg_ativo IS NULL OR IFNULL(p.fg_ativo, 1) = p_fg_ativo) AND (p_cd_categoria IS NULL OR p.cd_categoria = p_cd_categoria)
       AND (p_cd_subcategoria IS NULL OR p.cd_subcategoria = p_cd_subcategoria) AND (p_cd_tipo_produto IS NULL OR p.ind_tipo = p_cd_tipo_produto)
       AND (p_cd_fornecedor IS NULL OR p.cd_fornecedor = p_cd_fornecedor)
       AND (p_ds_codigo_barra IS NULL OR p.ds_codigo_barra LIKE CONCAT('%', p_ds_codigo_barra, '%'))
    UNION ALL
    SELECT 1, m.cd_materia_prima, m.nr_codigo_materia_prima, m.ds_materia_prima, m.ds_codigo_barras, m.vlr_preco_venda, m.fg_ativo
      FROM tb_materia_prima m
     WHERE p_fg_materia_prima = 1 AND (p_fg_ativo IS NULL OR IFNULL(m.fg_ativo, 1) = p_fg_ativo)
       AND (p_cd_categoria IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_categoria c WHERE c.cd_materia_prima = m.cd_materia_prima
            AND c.cd_categoria_produto = p_cd_categoria))
       AND (p_cd_tipo_produto IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_tipo t WHERE t.cd_materia_prima = m.cd_materia_prima
            AND t.cd_tipo_produto = p_cd_tipo_produto))
       AND (p_cd_fornecedor IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_fornecedor f WHERE f.cd_materia_prima = m.cd_materia_prima
            AND f.cd_fornecedor = p_cd_fornecedor))
       AND (p_ds_codigo_barra IS NULL OR m.ds_codigo_barras LIKE CONCAT('%', p_ds_codigo_barra, '%'))) x
   ORDER BY x.ds_descricao;
END$$

-- clsRelatorios.ProdutoProcedimentos: the formula of each product (its development's raw materials in order) with the
-- procedure and phase of each step: product, active, category, subcategory, type.
CREATE OR REPLACE PROCEDURE pr_relatorio_produto_procedimento_formulacao(IN p_cd_produto INT, IN p_fg_ativo TINYINT(1), IN p_cd_categoria INT,
  IN p_cd_subcategoria INT, IN p_cd_tipo_produto INT)
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.cd_projeto_desenvolvimento, d.nr_ordem, d.ds_fase, d.cd_materia_prima,
         m.nr_codigo_materia_prima, m.ds_materia_prima, d.nr_perc_materia_prima, d.ds_procedimento
    FROM tb_produto p
    JOIN tb_projeto_desenvolvimento_ingrediente d ON d.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento
    LEFT JOIN tb_materia_prima m ON m.cd_materia_prima = d.cd_materia_prima
   WHERE (p_cd_produto IS NULL OR p.cd_produto = p_cd_produto) AND (p_fg_ativo IS NULL OR IFNULL(p.fg_ativo, 1) = p_fg_ativo)
     AND (p_cd_categoria IS NULL OR p.cd_categoria = p_cd_categoria) AND (p_cd_subcategoria IS NULL OR p.cd_subcategoria = p_cd_subcategoria)
     AND (p_cd_tipo_produto IS NULL OR p.ind_tipo = p_cd_tipo_produto)
   ORDER BY p.ds_produto, d.nr_ordem, d.id_linha;
END$$

-- clsRelatorios.RelatorioFormulaPadrao: the standard formula of a product (or of a development): Table: the product and
-- development; Table1: its raw materials with their share and cost.
CREATE OR REPLACE PROCEDURE pr_relatorio_produto_formula_padrao(IN p_cd_produto INT, IN p_cd_projeto_desenvolvimento INT)
BEGIN
  DECLARE v_desenvolvimento INT DEFAULT IFNULL(p_cd_projeto_desenvolvimento,
    (SELECT p.cd_projeto_desenvolvimento FROM tb_produto p WHERE p.cd_produto = p_cd_produto));
  SELECT d.cd_projeto_desenvolvimento, d.ds_nome_projeto, d.vlr_custo_materia_prima, d.nr_perc_markup, d.vlr_preco_final, p.cd_produto,
         p.nr_codigo_produto, p.ds_produto
    FROM tb_projeto_desenvolvimento d
    LEFT JOIN tb_produto p ON p.cd_produto = IFNULL(p_cd_produto, (SELECT MIN(x.cd_produto) FROM tb_produto x WHERE x.cd_projeto_desenvolvimento = d.cd_projeto_desenvolvimento))
   WHERE d.cd_projeto_desenvolvimento = v_desenvolvimento;
  SELECT i.nr_ordem, i.cd_materia_prima, m.nr_codigo_materia_prima, m.ds_materia_prima, i.nr_perc_materia_prima, i.ds_fase, i.ds_procedimento,
         m.vlr_custo, CAST(i.nr_perc_materia_prima / 100 * IFNULL(m.vlr_custo, 0) AS DECIMAL(18,4)) AS vlr_custo_formula
    FROM tb_projeto_desenvolvimento_ingrediente i
    LEFT JOIN tb_materia_prima m ON m.cd_materia_prima = i.cd_materia_prima
   WHERE i.cd_projeto_desenvolvimento = v_desenvolvimento
   ORDER BY i.nr_ordem, i.id_linha;
END$$

-- clsRelatorios.RelatorioCriterioQualidade: a product's quality criteria: the analysis ranges of the product and of its
-- development, and the technical specifications of the development's briefing (one row a criterion).
CREATE OR REPLACE PROCEDURE pr_relatorio_produto_criterios_qualidade(IN p_cd_produto INT, IN p_cd_projeto_desenvolvimento INT)
BEGIN
  DECLARE v_desenvolvimento INT DEFAULT IFNULL(p_cd_projeto_desenvolvimento,
    (SELECT p.cd_projeto_desenvolvimento FROM tb_produto p WHERE p.cd_produto = p_cd_produto));
  SELECT x.* FROM (
    SELECT 1 AS nr_ordem, 'Densidade' AS ds_criterio, CAST(p.nr_analise_densidade_minima AS CHAR) AS ds_minimo,
           CAST(p.nr_analise_densidade_maxima AS CHAR) AS ds_maximo, CAST(NULL AS CHAR) AS ds_valor_padrao
      FROM tb_produto p WHERE p.cd_produto = p_cd_produto AND (p.nr_analise_densidade_minima IS NOT NULL OR p.nr_analise_densidade_maxima IS NOT NULL)
    UNION ALL
    SELECT 2, 'Índice de refração', CAST(p.nr_analise_refracao_minima AS CHAR), CAST(p.nr_analise_refracao_maxima AS CHAR), NULL
      FROM tb_produto p WHERE p.cd_produto = p_cd_produto AND (p.nr_analise_refracao_minima IS NOT NULL OR p.nr_analise_refracao_maxima IS NOT NULL)
    UNION ALL
    SELECT 3, 'Dureza', CAST(d.nr_dureza_minima AS CHAR), CAST(d.nr_dureza_maxima AS CHAR), CAST(d.nr_dureza AS CHAR)
      FROM tb_projeto_desenvolvimento d WHERE d.cd_projeto_desenvolvimento = v_desenvolvimento
       AND (d.nr_dureza IS NOT NULL OR d.nr_dureza_minima IS NOT NULL OR d.nr_dureza_maxima IS NOT NULL)
    UNION ALL
    SELECT 4, 'Condutividade', CAST(d.nr_condutividade_minima AS CHAR), CAST(d.nr_condutividade_maxima AS CHAR), CAST(d.nr_condutividade AS CHAR)
      FROM tb_projeto_desenvolvimento d WHERE d.cd_projeto_desenvolvimento = v_desenvolvimento
       AND (d.nr_condutividade IS NOT NULL OR d.nr_condutividade_minima IS NOT NULL OR d.nr_condutividade_maxima IS NOT NULL)
    UNION ALL
    SELECT 5, 'Dimensional', NULL, NULL, d.ds_dimensional FROM tb_projeto_desenvolvimento d
     WHERE d.cd_projeto_desenvolvimento = v_desenvolvimento AND d.ds_dimensional IS NOT NULL
    UNION ALL
    SELECT 10 + IFNULL(e.nr_ordem, 0), e.ds_especificacao_tecnica, NULL, NULL, IFNULL(b.ds_valor_padrao, e.ds_valor_padrao)
      FROM tb_projeto_desenvolvimento d
      JOIN tb_projeto_solicitacao_briefing_espec_tecnica b ON b.cd_projeto_solicitacao_briefing = d.cd_projeto_solicitacao_briefing
      JOIN tb_especificacao_tecnica e ON e.cd_especificacao_tecnica = b.cd_especificacao_tecnica
     WHERE d.cd_projeto_desenvolvimento = v_desenvolvimento) x
   ORDER BY x.nr_ordem, x.ds_criterio;
END$$

-- clsRelatorios.PesquisarProdutoProducaoDetalhe: what a production order's sheet prints: Table: the items (of the product
-- when given) with the order and its customer; Table1: the raw materials of each item; Table2: the volumes weighed.
CREATE OR REPLACE PROCEDURE pr_relatorio_produto_producao_detalhe(IN p_cd_ordem_producao INT, IN p_cd_produto INT)
BEGIN
  SELECT i.cd_ordem_producao, i.cd_ordem_producao_item, i.cd_produto, p.nr_codigo_produto, p.ds_produto, i.nr_lote, i.nr_quantidade,
         i.nr_quantidade_produzida, i.nr_quantidade_refugada, i.dt_fabricacao, i.dt_validade, i.fg_finalizado, i.ds_observacao,
         op.cd_pedido_venda, pv.cd_cliente, c.ds_razao_social, op.dt_pedido, op.dt_saida, op.ds_observacao AS ds_observacao_ordem
    FROM tb_ordem_producao_item i
    JOIN tb_ordem_producao op ON op.cd_ordem_producao = i.cd_ordem_producao
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
    LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = IFNULL(i.cd_pedido_venda, op.cd_pedido_venda)
    LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
   WHERE i.cd_ordem_producao = p_cd_ordem_producao AND (p_cd_produto IS NULL OR i.cd_produto = p_cd_produto)
   ORDER BY i.cd_ordem_producao_item;
  SELECT m.cd_ordem_producao_item, m.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, m.nr_perc_materia_prima, m.nr_quantidade,
         m.nr_lote, m.ds_lotes, m.ds_observacao
    FROM tb_ordem_producao_item_materia_prima m
    JOIN tb_ordem_producao_item i ON i.cd_ordem_producao_item = m.cd_ordem_producao_item
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   WHERE i.cd_ordem_producao = p_cd_ordem_producao AND (p_cd_produto IS NULL OR i.cd_produto = p_cd_produto)
   ORDER BY m.cd_ordem_producao_item, m.id_linha;
  SELECT v.cd_ordem_producao_item, v.nr_volume, v.cd_materia_prima, v.nr_peso, v.nr_tara, v.nr_lote, v.nr_quantidade
    FROM tb_ordem_producao_item_volume v
    JOIN tb_ordem_producao_item i ON i.cd_ordem_producao_item = v.cd_ordem_producao_item
   WHERE i.cd_ordem_producao = p_cd_ordem_producao AND (p_cd_produto IS NULL OR i.cd_produto = p_cd_produto)
   ORDER BY v.cd_ordem_producao_item, v.nr_volume;
END$$

-- clsRelatorios.OrdemProducaoLancamentos: the stock movements of a production order item (what it took and put back).
CREATE OR REPLACE PROCEDURE pr_ordem_producao_item_seleciona_lancamentos(IN p_cd_ordem_producao_item INT)
BEGIN
  SELECT m.cd_estoque_movimentacao, m.cd_ordem_producao, m.cd_ordem_producao_item, m.dt_movimentacao, m.ind_movimentacao,
         IF(m.cd_materia_prima IS NULL, 0, 1) AS ind_tipo_material, m.cd_produto, m.cd_materia_prima,
         COALESCE(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo, COALESCE(p.ds_produto, mp.ds_materia_prima) AS ds_descricao,
         m.nr_lote, m.nr_quantidade, m.vlr_valor_unitario, m.cd_inventario, m.ds_observacoes, pe.ds_nome AS ds_usuario_inclusao
    FROM tb_estoque_movimentacao m
    LEFT JOIN tb_produto p ON p.cd_produto = m.cd_produto
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
    LEFT JOIN tb_usuario u ON u.cd_usuario = m.cd_usuario_inclusao
    LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
   WHERE m.cd_ordem_producao_item = p_cd_ordem_producao_item
   ORDER BY m.dt_movimentacao, m.cd_estoque_movimentacao;
END$$

-- clsRelatorios.OrdemProducao (Autopeca): the production order sheet of the order code (or of one item): Table: the items
-- with product and customer; Table1: their raw materials; Table2: the development's machine steps of each product.
-- p_ind_tipo 1 leaves the finished items out; p_ind_modelo is the sheet's layout (returned as given).
CREATE OR REPLACE PROCEDURE pr_segmento_autopeca_relatorio_ordem_producao(IN p_cd_ordem_producao VARCHAR(50), IN p_ind_tipo INT,
  IN p_ind_modelo INT, IN p_cd_ordem_producao_item INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_op_itens;
  CREATE TEMPORARY TABLE tmp_op_itens AS
    SELECT i.cd_ordem_producao_item FROM tb_ordem_producao_item i
     WHERE (p_cd_ordem_producao IS NULL OR i.cd_ordem_producao = CAST(p_cd_ordem_producao AS INT))
       AND (p_cd_ordem_producao_item IS NULL OR i.cd_ordem_producao_item = p_cd_ordem_producao_item)
       AND (IFNULL(p_ind_tipo, 0) <> 1 OR IFNULL(i.fg_finalizado, 0) = 0);
  SELECT i.cd_ordem_producao, i.cd_ordem_producao_item, p_ind_modelo AS ind_modelo, i.cd_produto, p.nr_codigo_produto, p.ds_produto,
         p.cd_projeto_desenvolvimento, i.nr_lote, i.nr_quantidade, i.nr_quantidade_produzida, i.dt_fabricacao, i.dt_desejada, i.nr_molde,
         i.nr_cavidades_peca, i.ds_cor, i.ds_observacao, op.cd_pedido_venda, pv.nr_ordem_compra, pv.dt_entrega, c.ds_razao_social
    FROM tb_ordem_producao_item i JOIN tmp_op_itens t ON t.cd_ordem_producao_item = i.cd_ordem_producao_item
    JOIN tb_ordem_producao op ON op.cd_ordem_producao = i.cd_ordem_producao
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
    LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = IFNULL(i.cd_pedido_venda, op.cd_pedido_venda)
    LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
   ORDER BY i.cd_ordem_producao, i.cd_ordem_producao_item;
  SELECT m.cd_ordem_producao_item, m.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, m.nr_quantidade, m.nr_lote
    FROM tb_ordem_producao_item_materia_prima m JOIN tmp_op_itens t ON t.cd_ordem_producao_item = m.cd_ordem_producao_item
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   ORDER BY m.cd_ordem_producao_item, m.id_linha;
  SELECT i.cd_ordem_producao_item, q.nr_ordem, q.ds_fase, q.ds_procedimento, q.cd_segmento_usinagem_maquina, q.nr_setup_minutos,
         q.nr_quantidade_horas_maquina
    FROM tb_ordem_producao_item i JOIN tmp_op_itens t ON t.cd_ordem_producao_item = i.cd_ordem_producao_item
    JOIN tb_produto p ON p.cd_produto = i.cd_produto
    JOIN tb_projeto_desenvolvimento_maquina q ON q.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento
   ORDER BY i.cd_ordem_producao_item, q.nr_ordem;
  DROP TEMPORARY TABLE tmp_op_itens;
END$$

-- clsRelatorios.PesquisarLaudoAnalise: the analysis certificate of a production order: Table: each item (of the product
-- when given) with its lot, the product's ranges and the results recorded on the stock entry of the item; Table1: the
-- company.
CREATE OR REPLACE PROCEDURE pr_relatorio_laudo_analise_seleciona(IN p_cd_ordem_producao INT, IN p_cd_produto INT)
BEGIN
  SELECT i.cd_ordem_producao, i.cd_ordem_producao_item, i.cd_produto, p.nr_codigo_produto, p.ds_produto, i.nr_lote, i.dt_fabricacao, i.dt_validade,
         i.nr_quantidade_produzida, p.nr_analise_densidade_minima, p.nr_analise_densidade_maxima, m.nr_analise_densidade_resultado,
         p.nr_analise_refracao_minima, p.nr_analise_refracao_maxima, m.nr_analise_refracao_resultado, m.ds_analise_ctrl_olfativo_resultado,
         i.ds_aspecto, i.ds_viscosidade, i.ds_observacao_qualidade, c.ds_razao_social
    FROM tb_ordem_producao_item i
    JOIN tb_ordem_producao op ON op.cd_ordem_producao = i.cd_ordem_producao
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
    LEFT JOIN tb_estoque_movimentacao m ON m.cd_estoque_movimentacao = (SELECT MAX(x.cd_estoque_movimentacao) FROM tb_estoque_movimentacao x
                                          WHERE x.cd_ordem_producao_item = i.cd_ordem_producao_item AND x.ind_movimentacao = 0 AND x.cd_produto = i.cd_produto)
    LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = IFNULL(i.cd_pedido_venda, op.cd_pedido_venda)
    LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
   WHERE i.cd_ordem_producao = p_cd_ordem_producao AND (p_cd_produto IS NULL OR i.cd_produto = p_cd_produto)
   ORDER BY i.cd_ordem_producao_item;
  SELECT cfg.ds_razao_social, cfg.nr_cnpj, cfg.ds_endereco, cfg.nr_numero, cfg.ds_bairro, cfg.ds_cidade, cfg.ds_UF, cfg.nr_cep, cfg.ds_telefone
    FROM tb_configuracao cfg WHERE cfg.cd_configuracao = 1;
END$$

-- clsRelatorios.RetornaCodigoOP: the production order, item and lot of a stock movement (or of the order given); a row
-- always comes back, empty when neither is found.
CREATE OR REPLACE PROCEDURE pr_relatorio_laudo_analise_nutri(IN p_cd_ordem_producao INT, IN p_cd_estoque_movimentacao INT)
BEGIN
  SELECT COALESCE(m.cd_ordem_producao, i.cd_ordem_producao, p_cd_ordem_producao) AS cd_ordem_producao,
         COALESCE(m.cd_ordem_producao_item, i.cd_ordem_producao_item) AS cd_ordem_producao_item, COALESCE(m.cd_produto, i.cd_produto) AS cd_produto,
         COALESCE(m.nr_lote, i.nr_lote) AS nr_lote, COALESCE(m.dt_fabricacao, i.dt_fabricacao) AS dt_fabricacao,
         COALESCE(m.dt_validade, i.dt_validade) AS dt_validade
    FROM (SELECT 1 AS k) one
    LEFT JOIN tb_estoque_movimentacao m ON m.cd_estoque_movimentacao = p_cd_estoque_movimentacao
    LEFT JOIN tb_ordem_producao_item i ON i.cd_ordem_producao_item = (SELECT MIN(x.cd_ordem_producao_item) FROM tb_ordem_producao_item x
                                         WHERE x.cd_ordem_producao = IFNULL(m.cd_ordem_producao, p_cd_ordem_producao));
END$$

-- clsRelatorios.PesquisarProdutoDesenvolvimentoDetalhe: a development's sheet: Table: the request, briefing and
-- development; Table1: its formula (of one raw material when given) scaled to the formulation's oil quantity when given,
-- else to its share; p_ind_tipo_impressao 1 hides the costs; p_cd_formulacao names the formulation whose ingredients
-- come in Table2.
CREATE OR REPLACE PROCEDURE pr_relatorio_produto_desenvolvimento_detalhe(IN p_cd_projeto_solicitacao INT, IN p_cd_projeto_desenvolvimento INT,
  IN p_cd_materia_prima INT, IN p_ind_tipo_impressao INT, IN p_cd_formulacao INT, IN p_nr_quantidade_oleo INT)
BEGIN
  SELECT s.cd_projeto_solicitacao, s.cd_cliente, c.ds_razao_social, s.cd_executivo_conta, s.dt_entrada, s.ds_descricao_produto, b.cd_projeto_solicitacao_briefing,
         b.ds_nome_projeto, b.nr_qtde_oleo, b.nr_qtde_dosagem, d.cd_projeto_desenvolvimento, d.ds_nome_projeto AS ds_nome_desenvolvimento, d.ds_aplicacao,
         IF(p_ind_tipo_impressao = 1, NULL, d.vlr_custo_materia_prima) AS vlr_custo_materia_prima,
         IF(p_ind_tipo_impressao = 1, NULL, d.vlr_preco_final) AS vlr_preco_final, d.fg_selecionado, d.fg_finalizado
    FROM tb_projeto_desenvolvimento d
    LEFT JOIN tb_projeto_solicitacao s ON s.cd_projeto_solicitacao = d.cd_projeto_solicitacao
    LEFT JOIN tb_projeto_solicitacao_briefing b ON b.cd_projeto_solicitacao_briefing = d.cd_projeto_solicitacao_briefing
    LEFT JOIN tb_cliente c ON c.cd_cliente = s.cd_cliente
   WHERE (p_cd_projeto_desenvolvimento IS NULL OR d.cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento)
     AND (p_cd_projeto_solicitacao IS NULL OR d.cd_projeto_solicitacao = p_cd_projeto_solicitacao)
   ORDER BY d.cd_projeto_desenvolvimento;
  SELECT i.cd_projeto_desenvolvimento, i.nr_ordem, i.cd_materia_prima, m.nr_codigo_materia_prima, m.ds_materia_prima, i.nr_perc_materia_prima,
         CAST(i.nr_perc_materia_prima / 100 * IFNULL(NULLIF(p_nr_quantidade_oleo, 0), 100) AS DECIMAL(18,4)) AS nr_quantidade, i.ds_fase, i.ds_procedimento,
         IF(p_ind_tipo_impressao = 1, NULL, m.vlr_custo) AS vlr_custo
    FROM tb_projeto_desenvolvimento_ingrediente i
    JOIN tb_projeto_desenvolvimento d ON d.cd_projeto_desenvolvimento = i.cd_projeto_desenvolvimento
    LEFT JOIN tb_materia_prima m ON m.cd_materia_prima = i.cd_materia_prima
   WHERE (p_cd_projeto_desenvolvimento IS NULL OR d.cd_projeto_desenvolvimento = p_cd_projeto_desenvolvimento)
     AND (p_cd_projeto_solicitacao IS NULL OR d.cd_projeto_solicitacao = p_cd_projeto_solicitacao)
     AND (p_cd_materia_prima IS NULL OR i.cd_materia_prima = p_cd_materia_prima)
   ORDER BY i.cd_projeto_desenvolvimento, i.nr_ordem, i.id_linha;
  SELECT f.cd_formulacao, f.nr_codigo_formula, f.ds_formula, fi.cd_ingrediente, g.ds_ingrediente, fi.cd_materia_prima, m.ds_materia_prima,
         fi.nr_qtde_gramas, fi.vlr_formula_perc, IF(p_ind_tipo_impressao = 1, NULL, fi.vlr_custo_total) AS vlr_custo_total
    FROM tb_formulacao f
    JOIN tb_formulacao_ingrediente fi ON fi.cd_formulacao = f.cd_formulacao
    LEFT JOIN tb_ingrediente g ON g.cd_ingrediente = fi.cd_ingrediente
    LEFT JOIN tb_materia_prima m ON m.cd_materia_prima = fi.cd_materia_prima
   WHERE f.cd_formulacao = p_cd_formulacao
   ORDER BY fi.id_linha;
END$$

-- clsRelatorios.PesquisarCartaAcompanhamento: the follow-up letter of a project request: Table: the request with its
-- customer and the user who signs; Table1: its briefings (the one given, else all) with their developments and the
-- product made of each.
CREATE OR REPLACE PROCEDURE pr_relatorio_carta_acompanhamento_seleciona(IN p_cd_projeto_solicitacao INT, IN p_cd_projeto_solicitacao_briefing INT,
  IN p_cd_usuario INT)
BEGIN
  SELECT s.*, c.ds_razao_social, c.ds_nome_fantasia, pe.ds_nome AS ds_nome_usuario, u.ds_email AS ds_email_usuario
    FROM tb_projeto_solicitacao s
    LEFT JOIN tb_cliente c ON c.cd_cliente = s.cd_cliente
    LEFT JOIN tb_usuario u ON u.cd_usuario = p_cd_usuario LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
   WHERE s.cd_projeto_solicitacao = p_cd_projeto_solicitacao;
  SELECT b.cd_projeto_solicitacao_briefing, b.ds_nome_projeto, b.nr_qtde_dosagem, b.fg_imprime_dosagem_carta, b.vlr_preco_final, b.ds_notas,
         d.cd_projeto_desenvolvimento, d.fg_selecionado, d.vlr_preco_final AS vlr_preco_desenvolvimento, p.cd_produto, p.nr_codigo_produto, p.ds_produto
    FROM tb_projeto_solicitacao_briefing b
    LEFT JOIN tb_projeto_desenvolvimento d ON d.cd_projeto_solicitacao_briefing = b.cd_projeto_solicitacao_briefing
    LEFT JOIN tb_produto p ON p.cd_produto = (SELECT MIN(x.cd_produto) FROM tb_produto x WHERE x.cd_projeto_desenvolvimento = d.cd_projeto_desenvolvimento)
   WHERE b.cd_projeto_solicitacao = p_cd_projeto_solicitacao
     AND (p_cd_projeto_solicitacao_briefing IS NULL OR b.cd_projeto_solicitacao_briefing = p_cd_projeto_solicitacao_briefing)
   ORDER BY b.cd_projeto_solicitacao_briefing, d.cd_projeto_desenvolvimento;
END$$

-- clsRelatorios.PesquisarAcompanhamentoProjeto: the project requests of the period with their developments and whether a
-- product of them was sold (p_ind_houve_venda 1 sold, 0 not): customer, request, executive, project name (part of it);
-- p_ds_ordenacao 'dt_entrada', 'ds_razao_social' or 'ds_nome_projeto' (optionally ' DESC'), else the request.
CREATE OR REPLACE PROCEDURE pr_relatorio_projetos_acompanhamento(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_ind_houve_venda INT,
  IN p_cd_cliente INT, IN p_cd_projeto_solicitacao INT, IN p_cd_executivo_conta INT, IN p_ds_ordenacao VARCHAR(100), IN p_ds_nome_projeto VARCHAR(200))
BEGIN
  DECLARE v_desc TINYINT DEFAULT IFNULL(p_ds_ordenacao, '') LIKE '% DESC';
  DECLARE v_campo VARCHAR(100) DEFAULT TRIM(REPLACE(REPLACE(IFNULL(p_ds_ordenacao, ''), ' DESC', ''), ' ASC', ''));
  SELECT x.* FROM (
    SELECT s.cd_projeto_solicitacao, s.dt_entrada, s.cd_cliente, c.ds_razao_social, s.cd_executivo_conta, pe.ds_nome AS ds_executivo_conta,
           b.cd_projeto_solicitacao_briefing, b.ds_nome_projeto, d.cd_projeto_desenvolvimento, d.fg_selecionado, d.fg_finalizado,
           s.ind_aprovacao_decisao, pr.cd_produto, pr.nr_codigo_produto,
           (SELECT MIN(v.dt_pedido) FROM vw_relatorio_venda_item v WHERE v.cd_projeto_desenvolvimento = d.cd_projeto_desenvolvimento) AS dt_primeira_venda,
           CAST(IFNULL((SELECT SUM(v.vlr_total) FROM vw_relatorio_venda_item v WHERE v.cd_projeto_desenvolvimento = d.cd_projeto_desenvolvimento), 0)
                AS DECIMAL(18,4)) AS vlr_vendido
      FROM tb_projeto_solicitacao s
      LEFT JOIN tb_projeto_solicitacao_briefing b ON b.cd_projeto_solicitacao = s.cd_projeto_solicitacao
      LEFT JOIN tb_projeto_desenvolvimento d ON d.cd_projeto_solicitacao_briefing = b.cd_projeto_solicitacao_briefing
      LEFT JOIN tb_produto pr ON pr.cd_produto = (SELECT MIN(x.cd_produto) FROM tb_produto x WHERE x.cd_projeto_desenvolvimento = d.cd_projeto_desenvolvimento)
      LEFT JOIN tb_cliente c ON c.cd_cliente = s.cd_cliente
      LEFT JOIN tb_usuario u ON u.cd_usuario = s.cd_executivo_conta LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
     WHERE (p_dt_inicial IS NULL OR s.dt_entrada >= p_dt_inicial) AND (p_dt_final IS NULL OR s.dt_entrada < p_dt_final + INTERVAL 1 DAY)
       AND (p_cd_cliente IS NULL OR s.cd_cliente = p_cd_cliente) AND (p_cd_projeto_solicitacao IS NULL OR s.cd_projeto_solicitacao = p_cd_projeto_solicitacao)
       AND (p_cd_executivo_conta IS NULL OR s.cd_executivo_conta = p_cd_executivo_conta)
       AND (p_ds_nome_projeto IS NULL OR b.ds_nome_projeto LIKE CONCAT('%', p_ds_nome_projeto, '%'))) x
   WHERE p_ind_houve_venda IS NULL OR p_ind_houve_venda NOT IN (0, 1) OR (x.dt_primeira_venda IS NOT NULL) = (p_ind_houve_venda = 1)
   ORDER BY CASE WHEN v_desc = 0 AND v_campo = 'dt_entrada' THEN x.dt_entrada END, CASE WHEN v_desc = 1 AND v_campo = 'dt_entrada' THEN x.dt_entrada END DESC,
            CASE WHEN v_desc = 0 AND v_campo = 'ds_razao_social' THEN x.ds_razao_social END,
            CASE WHEN v_desc = 1 AND v_campo = 'ds_razao_social' THEN x.ds_razao_social END DESC,
            CASE WHEN v_desc = 0 AND v_campo = 'ds_nome_projeto' THEN x.ds_nome_projeto END,
            CASE WHEN v_desc = 1 AND v_campo = 'ds_nome_projeto' THEN x.ds_nome_projeto END DESC,
            x.cd_projeto_solicitacao, x.cd_projeto_solicitacao_briefing, x.cd_projeto_desenvolvimento;
END$$

-- clsRelatorios.OrcamentoMateriaPrima: the suppliers' quotes of a raw material in the period.
CREATE OR REPLACE PROCEDURE pr_relatorio_orcamento_materia_prima(IN p_cd_materia_prima INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  SELECT o.id_linha, o.cd_materia_prima, m.nr_codigo_materia_prima, m.ds_materia_prima, o.dt_orcamento, o.cd_fornecedor,
         f.ds_razao_social AS ds_fornecedor, o.vlr_orcamento, o.ds_observacao
    FROM tb_materia_prima_orcamento o
    LEFT JOIN tb_materia_prima m ON m.cd_materia_prima = o.cd_materia_prima
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = o.cd_fornecedor
   WHERE (p_cd_materia_prima IS NULL OR o.cd_materia_prima = p_cd_materia_prima)
     AND (p_dt_inicial IS NULL OR o.dt_orcamento >= p_dt_inicial) AND (p_dt_final IS NULL OR o.dt_orcamento < p_dt_final + INTERVAL 1 DAY)
   ORDER BY m.ds_materia_prima, o.dt_orcamento DESC, o.vlr_orcamento;
END$$

-- clsRelatorios.PesquisarCompraMateriaPrima: the raw-material lines of the purchase orders: type, olfactory description,
-- category, p_fg_situacao (1 lines received in full, 0 lines still open), supplier, purchase dates, expected delivery
-- dates, raw-material code and ingredient code (raw materials whose entries carry the ingredient).
CREATE OR REPLACE PROCEDURE pr_relatorio_compra_materia_prima(IN p_cd_tipo_produto INT, IN p_cd_descricao_olfativa INT, IN p_cd_categoria_produto INT,
  IN p_fg_situacao TINYINT(1), IN p_cd_fornecedor INT, IN p_dt_compra_inicial DATETIME, IN p_dt_compra_final DATETIME,
  IN p_dt_previsao_entrega_inicial DATETIME, IN p_dt_previsao_entrega_final DATETIME, IN p_nr_codigo_materia_prima VARCHAR(50),
  IN p_nr_codigo_ingrediente VARCHAR(50))
BEGIN
  SELECT pc.cd_pedido_compra, pc.dt_pedido_compra, pc.cd_fornecedor, f.ds_razao_social AS ds_fornecedor, x.cd_materia_prima, m.nr_codigo_materia_prima,
         m.ds_materia_prima, x.nr_quantidade, IFNULL(x.nr_quantidade_recebida, 0) AS nr_quantidade_recebida,
         CAST(x.nr_quantidade - IFNULL(x.nr_quantidade_recebida, 0) AS DECIMAL(18,4)) AS nr_quantidade_pendente, x.vlr_materia_prima_dolar,
         CAST(x.nr_quantidade * IFNULL(x.vlr_materia_prima_dolar, 0) AS DECIMAL(18,4)) AS vlr_total, IFNULL(x.dt_previsao_entrega, pc.dt_previsao_entrega) AS dt_previsao_entrega
    FROM tb_pedido_compra_materia_prima x
    JOIN tb_pedido_compra pc ON pc.cd_pedido_compra = x.cd_pedido_compra
    LEFT JOIN tb_materia_prima m ON m.cd_materia_prima = x.cd_materia_prima
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = pc.cd_fornecedor
   WHERE pc.dt_cancelamento IS NULL
     AND (p_cd_tipo_produto IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_tipo t WHERE t.cd_materia_prima = x.cd_materia_prima AND t.cd_tipo_produto = p_cd_tipo_produto))
     AND (p_cd_descricao_olfativa IS NULL OR m.cd_descricao_olfativa = p_cd_descricao_olfativa)
     AND (p_cd_categoria_produto IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_categoria c WHERE c.cd_materia_prima = x.cd_materia_prima
          AND c.cd_categoria_produto = p_cd_categoria_produto))
     AND (p_fg_situacao IS NULL OR (IFNULL(x.nr_quantidade_recebida, 0) >= x.nr_quantidade) = (p_fg_situacao = 1))
     AND (p_cd_fornecedor IS NULL OR pc.cd_fornecedor = p_cd_fornecedor)
     AND (p_dt_compra_inicial IS NULL OR pc.dt_pedido_compra >= p_dt_compra_inicial) AND (p_dt_compra_final IS NULL OR pc.dt_pedido_compra < p_dt_compra_final + INTERVAL 1 DAY)
     AND (p_dt_previsao_entrega_inicial IS NULL OR IFNULL(x.dt_previsao_entrega, pc.dt_previsao_entrega) >= p_dt_previsao_entrega_inicial)
     AND (p_dt_previsao_entrega_final IS NULL OR IFNULL(x.dt_previsao_entrega, pc.dt_previsao_entrega) < p_dt_previsao_entrega_final + INTERVAL 1 DAY)
     AND (p_nr_codigo_materia_prima IS NULL OR m.nr_codigo_materia_prima = p_nr_codigo_materia_prima)
     AND (p_nr_codigo_ingrediente IS NULL OR EXISTS (SELECT 1 FROM tb_estoque_movimentacao e JOIN tb_ingrediente g ON g.cd_ingrediente = e.cd_ingrediente
          WHERE e.cd_materia_prima = x.cd_materia_prima AND g.nr_codigo_ingrediente = p_nr_codigo_ingrediente))
   ORDER BY pc.dt_pedido_compra, pc.cd_pedido_compra, x.id_linha;
END$$

-- clsRelatorios.PesquisaComprasDetalhado: what purchases put into stock (entries of a purchase order or a supplier), with
-- the invoice's emission date where it was entered: p_ind_tipo 0 products, 1 raw materials, else both; the products'
-- category; p_cd_inventario the stock; p_fg_negativo 1 also the returns to suppliers (exits, with a negative quantity);
-- emission dates; receipt dates. The consolidated form is the company's own.
CREATE OR REPLACE PROCEDURE pr_relatorio_compras_detalhado(IN p_ind_tipo INT, IN p_cd_categoria INT, IN p_fg_consolidado INT, IN p_cd_inventario INT,
  IN p_fg_negativo TINYINT(1), IN p_dt_emissao_inicial DATETIME, IN p_dt_emissao_final DATETIME, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  SELECT x.* FROM (
    SELECT m.cd_estoque_movimentacao, m.dt_movimentacao AS dt_recebimento, m.ind_movimentacao, m.cd_pedido_compra, m.cd_fornecedor,
           f.ds_razao_social AS ds_fornecedor, m.ds_NF,
           (SELECT MIN(n.dt_emissao) FROM tb_nota_fiscal_lancamento n WHERE n.ds_numero_nf = m.ds_NF
               AND (m.cd_fornecedor IS NULL OR n.cd_fornecedor = m.cd_fornecedor)) AS dt_emissao,
           m.cd_inventario, IF(m.cd_materia_prima IS NULL, 0, 1) AS ind_tipo_material, m.cd_produto, m.cd_materia_prima,
           COALESCE(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo, COALESCE(p.ds_produto, mp.ds_materia_prima) AS ds_descricao,
           p.cd_categoria, m.nr_lote, CAST(IF(m.ind_movimentacao = 1, -1, 1) * IFNULL(m.nr_quantidade, 0) AS DECIMAL(18,4)) AS nr_quantidade,
           m.vlr_valor_unitario, CAST(IF(m.ind_movimentacao = 1, -1, 1) * IFNULL(m.nr_quantidade, 0) * IFNULL(m.vlr_valor_unitario, 0) AS DECIMAL(18,4)) AS vlr_total,
           m.vlr_ipi, m.vlr_icms
      FROM tb_estoque_movimentacao m
      LEFT JOIN tb_produto p ON p.cd_produto = m.cd_produto
      LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
      LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = m.cd_fornecedor
     WHERE (m.cd_pedido_compra IS NOT NULL OR m.cd_fornecedor IS NOT NULL)
       AND (m.ind_movimentacao = 0 OR (p_fg_negativo = 1 AND m.ind_movimentacao = 1 AND m.cd_fornecedor IS NOT NULL))
       AND (p_ind_tipo IS NULL OR p_ind_tipo NOT IN (0, 1) OR IF(m.cd_materia_prima IS NULL, 0, 1) = p_ind_tipo)
       AND (p_cd_categoria IS NULL OR p.cd_categoria = p_cd_categoria) AND (p_cd_inventario IS NULL OR m.cd_inventario = p_cd_inventario)
       AND (p_dt_inicial IS NULL OR m.dt_movimentacao >= p_dt_inicial) AND (p_dt_final IS NULL OR m.dt_movimentacao < p_dt_final + INTERVAL 1 DAY)) x
   WHERE (p_dt_emissao_inicial IS NULL OR x.dt_emissao >= p_dt_emissao_inicial) AND (p_dt_emissao_final IS NULL OR x.dt_emissao < p_dt_emissao_final + INTERVAL 1 DAY)
   ORDER BY x.dt_recebimento, x.cd_estoque_movimentacao;
END$$

-- clsRelatorios.EmitePedidoCompra (and Tinta's): the sales order as the customer's purchase order, as the segments' forms
-- read it (the value is the sales order's code): Table: the order with its customer, executive and condition; Table1:
-- its products; Table2: the user who prints it.
CREATE OR REPLACE PROCEDURE pr_segmento_tinta_relatorio_pedido_compra_detalhe(IN p_cd_pedido_venda INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_segmento_cosmetico_relatorio_pedido_compra_detalhe(p_cd_pedido_venda, p_cd_usuario);
END$$

-- ===================================================================== SqlHelper reports: finance

-- The attachments (tb_anexo) of the payables whose instalments were paid in the payment dates and whose expense date falls
-- in the expense dates: p_ind_tipo 1 paid instalments, 0 open ones, else both.
CREATE OR REPLACE PROCEDURE pr_relatorio_anexos_dados(IN p_dt_pagamento_inicial DATETIME, IN p_dt_pagamento_final DATETIME,
  IN p_dt_despesa_inicial DATETIME, IN p_dt_despesa_final DATETIME, IN p_ind_tipo INT)
BEGIN
  SELECT a.cd_anexo, a.cd_tipo_anexo, t.ds_tipo_anexo, a.ds_caminho_anexo, v.cd_conta_pagar, v.cd_conta_pagar_parcela, v.cd_fornecedor,
         v.ds_razao_social, v.nr_documento, v.nr_numero, v.dt_despesa, v.dt_parcela, v.vlr_parcela, v.dt_pagamento, v.vlr_pago, v.fg_pago
    FROM tb_anexo a
    JOIN vw_relatorio_conta_pagar_parcela v ON v.cd_conta_pagar = a.cd_conta_pagar
    LEFT JOIN tb_tipo_anexo t ON t.cd_tipo_anexo = a.cd_tipo_anexo
   WHERE (p_dt_pagamento_inicial IS NULL OR v.dt_pagamento >= p_dt_pagamento_inicial)
     AND (p_dt_pagamento_final IS NULL OR v.dt_pagamento < p_dt_pagamento_final + INTERVAL 1 DAY)
     AND (p_dt_despesa_inicial IS NULL OR v.dt_despesa >= p_dt_despesa_inicial)
     AND (p_dt_despesa_final IS NULL OR v.dt_despesa < p_dt_despesa_final + INTERVAL 1 DAY)
     AND (p_ind_tipo IS NULL OR p_ind_tipo NOT IN (0, 1) OR IFNULL(v.fg_pago, 0) = p_ind_tipo)
   ORDER BY v.dt_pagamento, v.cd_conta_pagar, v.cd_conta_pagar_parcela, a.cd_anexo;
END$$

-- clsRelatorios.ExportacaoDocumentos: the payables' attachments to export.
CREATE OR REPLACE PROCEDURE pr_exportacao_documentos(IN p_dt_pagamento_inicial DATETIME, IN p_dt_pagamento_final DATETIME,
  IN p_dt_despesa_inicial DATETIME, IN p_dt_despesa_final DATETIME, IN p_ind_tipo INT)
BEGIN
  CALL pr_relatorio_anexos_dados(p_dt_pagamento_inicial, p_dt_pagamento_final, p_dt_despesa_inicial, p_dt_despesa_final, p_ind_tipo);
END$$

-- clsRelatorios.RelatorioAnexos: the same list as a report.
CREATE OR REPLACE PROCEDURE pr_relatorio_anexos(IN p_dt_pagamento_inicial DATETIME, IN p_dt_pagamento_final DATETIME,
  IN p_dt_despesa_inicial DATETIME, IN p_dt_despesa_final DATETIME, IN p_ind_tipo INT)
BEGIN
  CALL pr_relatorio_anexos_dados(p_dt_pagamento_inicial, p_dt_pagamento_final, p_dt_despesa_inicial, p_dt_despesa_final, p_ind_tipo);
END$$

-- clsRelatorios.ExportarDocumentosNFe: the files of the received invoices entered in the period (the invoice's own file,
-- then the attachments of its payables), each as ds_caminho_anexo.
CREATE OR REPLACE PROCEDURE pr_exportacao_documentos_nfe_lancamento(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  SELECT x.* FROM (
    SELECT n.cd_nota_fiscal_lancamento, n.ds_numero_nf, n.ds_nome_fornecedor, n.dt_emissao, n.dt_entrada, n.ds_caminho_arquivo_origem AS ds_caminho_anexo
      FROM tb_nota_fiscal_lancamento n
     WHERE n.ds_caminho_arquivo_origem IS NOT NULL AND n.ds_caminho_arquivo_origem <> ''
       AND (p_dt_inicial IS NULL OR n.dt_entrada >= p_dt_inicial) AND (p_dt_final IS NULL OR n.dt_entrada < p_dt_final + INTERVAL 1 DAY)
    UNION ALL
    SELECT n.cd_nota_fiscal_lancamento, n.ds_numero_nf, n.ds_nome_fornecedor, n.dt_emissao, n.dt_entrada, a.ds_caminho_anexo
      FROM tb_nota_fiscal_lancamento n
      JOIN tb_conta_pagar cp ON cp.cd_nota_fiscal_lancamento = n.cd_nota_fiscal_lancamento
      JOIN tb_anexo a ON a.cd_conta_pagar = cp.cd_conta_pagar
     WHERE (p_dt_inicial IS NULL OR n.dt_entrada >= p_dt_inicial) AND (p_dt_final IS NULL OR n.dt_entrada < p_dt_final + INTERVAL 1 DAY)) x
   ORDER BY x.dt_entrada, x.cd_nota_fiscal_lancamento;
END$$

-- clsRelatorios.FluxoCaixaObservacaoAtualiza: the remark of the receivable, else of the payable, that
-- pr_financeiro_cash_flow_seleciona reads.
CREATE OR REPLACE PROCEDURE pr_financeiro_cash_flow_atualiza(IN p_ds_observacao VARCHAR(4000), IN p_cd_conta_receber INT, IN p_cd_conta_pagar INT)
BEGIN
  IF p_cd_conta_receber IS NOT NULL THEN
    UPDATE tb_conta_receber SET ds_observacao = p_ds_observacao, dt_alteracao = NOW() WHERE cd_conta_receber = p_cd_conta_receber;
  ELSE
    UPDATE tb_conta_pagar SET ds_observacao = p_ds_observacao, dt_alteracao = NOW() WHERE cd_conta_pagar = p_cd_conta_pagar;
  END IF;
END$$

-- clsRelatorios.FluxoCaixaFechamento: closes the month (its last day) for the bank (every bank when NULL) in
-- tb_financeiro_fechamento, which pr_financeiro_liberacao_campo_ate_fechamento checks; the flags of the closing
-- (inventory, commissions) and the user are kept with it. A month closed again keeps one row.
CREATE OR REPLACE PROCEDURE pr_financeiro_cash_flow_fechamento(IN p_nr_ano INT, IN p_nr_mes INT, IN p_cd_banco INT, IN p_fg_fechar_inventario TINYINT(1),
  IN p_fg_fechar_comissao TINYINT(1), IN p_cd_usuario INT)
BEGIN
  DECLARE v_data DATETIME DEFAULT CAST(LAST_DAY(MAKEDATE(p_nr_ano, 1) + INTERVAL (p_nr_mes - 1) MONTH) AS DATETIME);
  DELETE FROM tb_financeiro_fechamento WHERE dt_fechamento = v_data AND cd_banco <=> p_cd_banco;
  INSERT INTO tb_financeiro_fechamento (dt_fechamento, cd_banco, fg_fechar_inventario, fg_fechar_comissao, cd_usuario_inclusao)
  VALUES (v_data, p_cd_banco, IFNULL(p_fg_fechar_inventario, 0), IFNULL(p_fg_fechar_comissao, 0), p_cd_usuario);
END$$

-- clsRelatorios.PesquisaItensFechamentoMensalFechados: the months closed, latest first.
CREATE OR REPLACE PROCEDURE pr_financeiro_cash_flow_fechamento_itens_fechado()
BEGIN
  SELECT f.cd_financeiro_fechamento, f.dt_fechamento, CAST(YEAR(f.dt_fechamento) AS INT) AS nr_ano, CAST(MONTH(f.dt_fechamento) AS INT) AS nr_mes,
         f.cd_banco, b.ds_banco, f.fg_fechar_inventario, f.fg_fechar_comissao, f.cd_usuario_inclusao, pe.ds_nome AS ds_usuario_inclusao, f.dt_inclusao
    FROM tb_financeiro_fechamento f
    LEFT JOIN tb_banco b ON b.cd_banco = f.cd_banco
    LEFT JOIN tb_usuario u ON u.cd_usuario = f.cd_usuario_inclusao LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
   ORDER BY f.dt_fechamento DESC, f.cd_banco;
END$$

-- clsRelatorios.PesquisaUltimoMesFerchamento: the last closing date (RetornoData; NULL before any closing).
CREATE OR REPLACE PROCEDURE pr_financeiro_cash_flow_fechamento_mes_fechamento()
BEGIN
  SELECT MAX(f.dt_fechamento) AS RetornoData FROM tb_financeiro_fechamento f;
END$$

-- clsRelatorios.PesquisaControleSaldo: each bank's balance in the month: the settled movements before it, its entries and
-- exits, the closing balance, and the last statement balance loaded for the month with the difference.
CREATE OR REPLACE PROCEDURE pr_relatorio_controle_saldo(IN p_nr_ano INT, IN p_nr_mes INT)
BEGIN
  DECLARE v_inicio DATETIME DEFAULT MAKEDATE(IFNULL(p_nr_ano, YEAR(CURDATE())), 1) + INTERVAL (IFNULL(p_nr_mes, MONTH(CURDATE())) - 1) MONTH;
  CALL pr_relatorio_fluxo_dados('1900-01-01', v_inicio + INTERVAL 1 MONTH, NULL, 0);
  SELECT x.*, CAST(x.vlr_saldo_anterior + x.vlr_entrada - x.vlr_saida AS DECIMAL(18,4)) AS vlr_saldo_final,
         (SELECT e.vlr_saldo_final FROM tb_conciliacao_extrato e WHERE e.cd_banco = x.cd_banco AND e.dt_saldo_final >= v_inicio
             AND e.dt_saldo_final < v_inicio + INTERVAL 1 MONTH ORDER BY e.dt_saldo_final DESC, e.cd_conciliacao_extrato DESC LIMIT 1) AS vlr_saldo_extrato
    FROM (SELECT b.cd_banco, b.ds_banco, b.nr_banco, b.nr_agencia, b.nr_conta,
                 CAST(IFNULL(SUM(IF(f.dt_movimento < v_inicio, f.vlr_entrada - f.vlr_saida, 0)), 0) AS DECIMAL(18,4)) AS vlr_saldo_anterior,
                 CAST(IFNULL(SUM(IF(f.dt_movimento >= v_inicio, f.vlr_entrada, 0)), 0) AS DECIMAL(18,4)) AS vlr_entrada,
                 CAST(IFNULL(SUM(IF(f.dt_movimento >= v_inicio, f.vlr_saida, 0)), 0) AS DECIMAL(18,4)) AS vlr_saida
            FROM tb_banco b LEFT JOIN tmp_fluxo f ON f.cd_banco = b.cd_banco AND f.fg_liquidado = 1
           GROUP BY b.cd_banco, b.ds_banco, b.nr_banco, b.nr_agencia, b.nr_conta) x
   ORDER BY x.ds_banco;
END$$

-- The paid payable instalments of the payment dates by cost centre: the payable's apportionment (tb_conta_pagar_centro_custo)
-- where it has one, else its own cost centre.
CREATE OR REPLACE PROCEDURE pr_relatorio_centro_custo_dados(IN p_cd_centro_custo INT, IN p_dt_pagamento_inicial DATETIME, IN p_dt_pagamento_final DATETIME)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_centro_custo;
  CREATE TEMPORARY TABLE tmp_centro_custo AS
    SELECT x.*, cc.ds_centro_custo, c.nr_conta_contabil, c.ds_conta_contabil FROM (
      SELECT v.cd_conta_pagar, v.cd_conta_pagar_parcela, v.cd_fornecedor, v.ds_razao_social, v.nr_documento, v.nr_numero, v.dt_parcela, v.dt_pagamento,
             IFNULL(r.cd_centro_custo, v.cd_centro_custo) AS cd_centro_custo, IFNULL(r.cd_conta_contabil, v.cd_conta_contabil) AS cd_conta_contabil,
             IFNULL(r.nr_perc_rateio, 100) AS nr_perc_rateio,
             CAST(IFNULL(v.vlr_pago, v.vlr_parcela) * IFNULL(r.nr_perc_rateio, 100) / 100 AS DECIMAL(18,4)) AS vlr_pago
        FROM vw_relatorio_conta_pagar_parcela v
        LEFT JOIN tb_conta_pagar_centro_custo r ON r.cd_conta_pagar = v.cd_conta_pagar
       WHERE v.fg_pago = 1
         AND (p_dt_pagamento_inicial IS NULL OR v.dt_pagamento >= p_dt_pagamento_inicial)
         AND (p_dt_pagamento_final IS NULL OR v.dt_pagamento < p_dt_pagamento_final + INTERVAL 1 DAY)) x
      LEFT JOIN tb_centro_custo cc ON cc.cd_centro_custo = x.cd_centro_custo
      LEFT JOIN tb_conta_contabil c ON c.cd_conta_contabil = x.cd_conta_contabil
     WHERE p_cd_centro_custo IS NULL OR x.cd_centro_custo = p_cd_centro_custo;
END$$

-- clsRelatorios.CentroCustoAnalitico: each paid instalment (or its share) of the cost centre.
CREATE OR REPLACE PROCEDURE pr_relatorio_centro_custo_analitico(IN p_cd_centro_custo INT, IN p_dt_pagamento_inicial DATETIME, IN p_dt_pagamento_final DATETIME)
BEGIN
  CALL pr_relatorio_centro_custo_dados(p_cd_centro_custo, p_dt_pagamento_inicial, p_dt_pagamento_final);
  SELECT t.* FROM tmp_centro_custo t ORDER BY t.ds_centro_custo, t.dt_pagamento, t.cd_conta_pagar, t.cd_conta_pagar_parcela;
END$$

-- clsRelatorios.CentroCustoSintetico: the same summed by cost centre and ledger account.
CREATE OR REPLACE PROCEDURE pr_relatorio_centro_custo_sintetico(IN p_cd_centro_custo INT, IN p_dt_pagamento_inicial DATETIME, IN p_dt_pagamento_final DATETIME)
BEGIN
  CALL pr_relatorio_centro_custo_dados(p_cd_centro_custo, p_dt_pagamento_inicial, p_dt_pagamento_final);
  SELECT t.cd_centro_custo, t.ds_centro_custo, t.cd_conta_contabil, t.nr_conta_contabil, t.ds_conta_contabil,
         CAST(COUNT(*) AS INT) AS nr_parcelas, CAST(SUM(t.vlr_pago) AS DECIMAL(18,4)) AS vlr_pago
    FROM tmp_centro_custo t
   GROUP BY t.cd_centro_custo, t.ds_centro_custo, t.cd_conta_contabil, t.nr_conta_contabil, t.ds_conta_contabil
   ORDER BY t.ds_centro_custo, t.nr_conta_contabil;
END$$

-- clsRelatorios.PesquisarRelatorioDRE: the income statement by DRE group and ledger account: receivables as revenue,
-- payables as expense; p_ind_tipo_analise 1 cash basis (settled, by settlement date), else accrual (by expense date);
-- p_ind_tipo_periodo 1 the month of p_dt_mes_ano (and the month before when p_fg_mes_anterior is 1), else each month of
-- p_nr_ano; cost centre.
CREATE OR REPLACE PROCEDURE pr_relatorio_dre(IN p_cd_centro_custo INT, IN p_ind_tipo_analise INT, IN p_ind_tipo_periodo INT, IN p_nr_ano INT,
  IN p_fg_mes_anterior TINYINT(1), IN p_dt_mes_ano DATETIME)
BEGIN
  DECLARE v_mes DATE DEFAULT DATE_FORMAT(IFNULL(p_dt_mes_ano, CURDATE()), '%Y-%m-01');
  DECLARE v_de DATE DEFAULT IF(p_ind_tipo_periodo = 1, v_mes - INTERVAL IF(p_fg_mes_anterior = 1, 1, 0) MONTH, MAKEDATE(IFNULL(p_nr_ano, YEAR(CURDATE())), 1));
  DECLARE v_ate DATE DEFAULT IF(p_ind_tipo_periodo = 1, v_mes + INTERVAL 1 MONTH, MAKEDATE(IFNULL(p_nr_ano, YEAR(CURDATE())), 1) + INTERVAL 1 YEAR);
  SELECT CAST(YEAR(x.dt_referencia) AS INT) AS nr_ano, CAST(MONTH(x.dt_referencia) AS INT) AS nr_mes, g.cd_grupo_dre, g.ds_grupo_dre,
         g.nr_ordem, x.cd_conta_contabil, c.nr_conta_contabil, c.ds_conta_contabil,
         CAST(SUM(x.vlr_receita) AS DECIMAL(18,4)) AS vlr_receita, CAST(SUM(x.vlr_despesa) AS DECIMAL(18,4)) AS vlr_despesa,
         CAST(SUM(x.vlr_receita - x.vlr_despesa) AS DECIMAL(18,4)) AS vlr_resultado
    FROM (SELECT IF(p_ind_tipo_analise = 1, r.dt_recebimento, r.dt_despesa) AS dt_referencia, r.cd_conta_contabil, r.cd_centro_custo,
                 IF(p_ind_tipo_analise = 1, IFNULL(r.vlr_recebido, r.vlr_parcela), r.vlr_parcela) AS vlr_receita, 0 AS vlr_despesa
            FROM vw_relatorio_conta_receber_parcela r WHERE p_ind_tipo_analise <> 1 OR p_ind_tipo_analise IS NULL OR r.fg_recebido = 1
          UNION ALL
          SELECT IF(p_ind_tipo_analise = 1, p.dt_pagamento, p.dt_despesa), p.cd_conta_contabil, p.cd_centro_custo, 0,
                 IF(p_ind_tipo_analise = 1, IFNULL(p.vlr_pago, p.vlr_parcela), p.vlr_parcela)
            FROM vw_relatorio_conta_pagar_parcela p WHERE (p_ind_tipo_analise <> 1 OR p_ind_tipo_analise IS NULL OR p.fg_pago = 1)
             AND p.fg_movimentacao_entre_contas = 0) x
    LEFT JOIN tb_conta_contabil c ON c.cd_conta_contabil = x.cd_conta_contabil
    LEFT JOIN tb_grupo_dre g ON g.cd_grupo_dre = c.cd_grupo_dre
   WHERE x.dt_referencia >= v_de AND x.dt_referencia < v_ate AND (p_cd_centro_custo IS NULL OR x.cd_centro_custo = p_cd_centro_custo)
   GROUP BY YEAR(x.dt_referencia), MONTH(x.dt_referencia), g.cd_grupo_dre, g.ds_grupo_dre, g.nr_ordem, x.cd_conta_contabil, c.nr_conta_contabil,
            c.ds_conta_contabil
   ORDER BY g.nr_ordem, g.ds_grupo_dre, c.nr_conta_contabil, nr_ano, nr_mes;
END$$

-- clsRelatorios.InformacoesFinanceiras: a customer's financial situation, by its CNPJ or CPF (punctuation ignored; every
-- customer when NULL): Table: per customer, open, overdue and received in the period and the average days late;
-- Table1: its instalments due in the period.
CREATE OR REPLACE PROCEDURE pr_informacoes_financeiras(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_ds_documento VARCHAR(20))
BEGIN
  DECLARE v_doc VARCHAR(20) DEFAULT NULLIF(REGEXP_REPLACE(IFNULL(p_ds_documento, ''), '[^0-9]', ''), '');
  DROP TEMPORARY TABLE IF EXISTS tmp_informacoes;
  CREATE TEMPORARY TABLE tmp_informacoes AS
    SELECT v.*, IFNULL(c.nr_cnpj, c.nr_cpf) AS nr_documento_cliente,
           CAST(IF(v.fg_recebido = 1, DATEDIFF(v.dt_recebimento, v.dt_parcela), DATEDIFF(CURDATE(), v.dt_parcela)) AS INT) AS nr_dias_atraso
      FROM vw_relatorio_conta_receber_parcela v
      JOIN tb_cliente c ON c.cd_cliente = v.cd_cliente
     WHERE (v_doc IS NULL OR REGEXP_REPLACE(IFNULL(c.nr_cnpj, ''), '[^0-9]', '') = v_doc OR REGEXP_REPLACE(IFNULL(c.nr_cpf, ''), '[^0-9]', '') = v_doc)
       AND (p_dt_inicial IS NULL OR v.dt_parcela >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_parcela < p_dt_final + INTERVAL 1 DAY);
  SELECT t.cd_cliente, t.ds_razao_social, t.nr_documento_cliente, CAST(COUNT(*) AS INT) AS nr_parcelas,
         CAST(SUM(IF(IFNULL(t.fg_recebido, 0) = 0, t.vlr_parcela, 0)) AS DECIMAL(18,4)) AS vlr_aberto,
         CAST(SUM(IF(IFNULL(t.fg_recebido, 0) = 0 AND t.dt_parcela < CURDATE(), t.vlr_parcela, 0)) AS DECIMAL(18,4)) AS vlr_vencido,
         CAST(SUM(IF(t.fg_recebido = 1, IFNULL(t.vlr_recebido, t.vlr_parcela), 0)) AS DECIMAL(18,4)) AS vlr_recebido,
         CAST(AVG(IF(t.fg_recebido = 1, GREATEST(t.nr_dias_atraso, 0), NULL)) AS DECIMAL(18,4)) AS nr_media_dias_atraso
    FROM tmp_informacoes t GROUP BY t.cd_cliente, t.ds_razao_social, t.nr_documento_cliente ORDER BY t.ds_razao_social;
  SELECT t.cd_cliente, t.ds_razao_social, t.cd_conta_receber, t.cd_conta_receber_parcela, t.nr_documento, t.nr_numero, t.dt_emissao, t.dt_parcela,
         t.vlr_parcela, t.fg_recebido, t.dt_recebimento, t.vlr_recebido, t.nr_dias_atraso
    FROM tmp_informacoes t ORDER BY t.ds_razao_social, t.dt_parcela, t.cd_conta_receber_parcela;
  DROP TEMPORARY TABLE tmp_informacoes;
END$$

-- clsRelatorios.RelatorioMovimentacaoContabilidade: the payable (p_ind_tipo 1) and receivable (2) instalments, or both, for
-- the accountants: cost centre, ledger account, financial function, nature and company (payables only hold these three);
-- p_ind_tipo_operacao 1 dates by due date, 2 by settlement, else by issue; p_ind_tipo_receber 0 open, 1 settled, else both.
CREATE OR REPLACE PROCEDURE pr_relatorio_movimentacao_contabilidade(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_centro_custo INT,
  IN p_cd_conta_contabil INT, IN p_cd_financeiro_funcao INT, IN p_cd_financeiro_natureza INT, IN p_cd_financeiro_empresa INT, IN p_ind_tipo INT,
  IN p_ind_tipo_operacao INT, IN p_ind_tipo_receber INT)
BEGIN
  SELECT x.*, c.nr_conta_contabil, c.ds_conta_contabil, cc.ds_centro_custo, fu.ds_financeiro_funcao, na.ds_financeiro_natureza,
         em.ds_financeiro_empresa
    FROM (SELECT 'P' AS ds_tipo, v.cd_conta_pagar AS cd_conta, v.cd_conta_pagar_parcela AS cd_parcela, v.cd_fornecedor AS cd_pessoa, v.ds_razao_social,
                 v.nr_documento, v.nr_numero, v.dt_emissao, v.dt_despesa, v.dt_parcela, v.dt_pagamento AS dt_liquidacao, IFNULL(v.fg_pago, 0) AS fg_liquidado,
                 v.vlr_parcela, v.vlr_pago AS vlr_liquidado, v.cd_conta_contabil, v.cd_centro_custo, cp.cd_financeiro_funcao, cp.cd_financeiro_natureza,
                 cp.cd_financeiro_empresa
            FROM vw_relatorio_conta_pagar_parcela v JOIN tb_conta_pagar cp ON cp.cd_conta_pagar = v.cd_conta_pagar
           WHERE IFNULL(p_ind_tipo, 0) <> 2
          UNION ALL
          SELECT 'R', r.cd_conta_receber, r.cd_conta_receber_parcela, r.cd_cliente, r.ds_razao_social, r.nr_documento, r.nr_numero, r.dt_emissao,
                 r.dt_despesa, r.dt_parcela, r.dt_recebimento, IFNULL(r.fg_recebido, 0), r.vlr_parcela, r.vlr_recebido, r.cd_conta_contabil,
                 r.cd_centro_custo, NULL, NULL, NULL
            FROM vw_relatorio_conta_receber_parcela r
           WHERE IFNULL(p_ind_tipo, 0) <> 1) x
    LEFT JOIN tb_conta_contabil c ON c.cd_conta_contabil = x.cd_conta_contabil
    LEFT JOIN tb_centro_custo cc ON cc.cd_centro_custo = x.cd_centro_custo
    LEFT JOIN tb_financeiro_funcao fu ON fu.cd_financeiro_funcao = x.cd_financeiro_funcao
    LEFT JOIN tb_financeiro_natureza na ON na.cd_financeiro_natureza = x.cd_financeiro_natureza
    LEFT JOIN tb_financeiro_empresa em ON em.cd_financeiro_empresa = x.cd_financeiro_empresa
   WHERE (p_dt_inicial IS NULL OR CASE p_ind_tipo_operacao WHEN 1 THEN x.dt_parcela WHEN 2 THEN x.dt_liquidacao ELSE x.dt_emissao END >= p_dt_inicial)
     AND (p_dt_final IS NULL OR CASE p_ind_tipo_operacao WHEN 1 THEN x.dt_parcela WHEN 2 THEN x.dt_liquidacao ELSE x.dt_emissao END < p_dt_final + INTERVAL 1 DAY)
     AND (p_cd_centro_custo IS NULL OR x.cd_centro_custo = p_cd_centro_custo) AND (p_cd_conta_contabil IS NULL OR x.cd_conta_contabil = p_cd_conta_contabil)
     AND (p_cd_financeiro_funcao IS NULL OR x.cd_financeiro_funcao = p_cd_financeiro_funcao)
     AND (p_cd_financeiro_natureza IS NULL OR x.cd_financeiro_natureza = p_cd_financeiro_natureza)
     AND (p_cd_financeiro_empresa IS NULL OR x.cd_financeiro_empresa = p_cd_financeiro_empresa)
     AND (p_ind_tipo_receber IS NULL OR p_ind_tipo_receber NOT IN (0, 1) OR x.fg_liquidado = p_ind_tipo_receber)
   ORDER BY x.ds_tipo, CASE p_ind_tipo_operacao WHEN 1 THEN x.dt_parcela WHEN 2 THEN x.dt_liquidacao ELSE x.dt_emissao END, x.cd_conta, x.cd_parcela;
END$$

-- clsRelatorios.PesquisarRelatorioConciliacaoMiniDistribuidores: the sales orders (executive, customer, order, delivery and
-- inclusion dates) against their receivable instalments (due dates): ordered, due, received and the balance.
CREATE OR REPLACE PROCEDURE pr_relatorio_conciliacao_mini_distribuidores(IN p_cd_executivo_conta INT, IN p_cd_cliente INT, IN p_cd_pedido_venda INT,
  IN p_dt_entrega_inicial DATETIME, IN p_dt_entrega_final DATETIME, IN p_dt_inclusao_inicial DATETIME, IN p_dt_inclusao_final DATETIME,
  IN p_dt_vencimento_inicial DATETIME, IN p_dt_vencimento_final DATETIME)
BEGIN
  SELECT pv.cd_pedido_venda, pv.dt_inclusao, pv.dt_entrega, pv.cd_cliente, c.ds_razao_social, pv.cd_executivo_conta, pe.ds_nome AS ds_executivo_conta,
         pv.vlr_total AS vlr_pedido, r.cd_conta_receber, r.cd_conta_receber_parcela, r.nr_documento, r.nr_numero, r.dt_parcela, r.vlr_parcela,
         r.fg_recebido, r.dt_recebimento, r.vlr_recebido,
         CAST(IFNULL(r.vlr_parcela, 0) - IF(r.fg_recebido = 1, IFNULL(r.vlr_recebido, r.vlr_parcela), 0) AS DECIMAL(18,4)) AS vlr_saldo
    FROM tb_pedido_venda pv
    LEFT JOIN vw_relatorio_conta_receber_parcela r ON r.cd_pedido_venda = pv.cd_pedido_venda
    LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
    LEFT JOIN tb_usuario u ON u.cd_usuario = pv.cd_executivo_conta LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
   WHERE (p_cd_executivo_conta IS NULL OR pv.cd_executivo_conta = p_cd_executivo_conta) AND (p_cd_cliente IS NULL OR pv.cd_cliente = p_cd_cliente)
     AND (p_cd_pedido_venda IS NULL OR pv.cd_pedido_venda = p_cd_pedido_venda)
     AND (p_dt_entrega_inicial IS NULL OR pv.dt_entrega >= p_dt_entrega_inicial) AND (p_dt_entrega_final IS NULL OR pv.dt_entrega < p_dt_entrega_final + INTERVAL 1 DAY)
     AND (p_dt_inclusao_inicial IS NULL OR pv.dt_inclusao >= p_dt_inclusao_inicial)
     AND (p_dt_inclusao_final IS NULL OR pv.dt_inclusao < p_dt_inclusao_final + INTERVAL 1 DAY)
     AND (p_dt_vencimento_inicial IS NULL OR r.dt_parcela >= p_dt_vencimento_inicial)
     AND (p_dt_vencimento_final IS NULL OR r.dt_parcela < p_dt_vencimento_final + INTERVAL 1 DAY)
   ORDER BY c.ds_razao_social, pv.cd_pedido_venda, r.dt_parcela, r.cd_conta_receber_parcela;
END$$

-- ===================================================================== SqlHelper reports: sales, invoices and prices

-- The issued invoices' lines (not voided) with the invoice, its customer, executive, first sales order and the product.
CREATE OR REPLACE VIEW vw_relatorio_faturamento_item AS
SELECT f.cd_faturamento, f.nr_nota_fiscal, f.nr_serie, f.dt_emissao, f.dt_inclusao AS dt_inclusao_nota, f.ind_movimentacao, f.fg_nfc,
       f.cd_operacao_fiscal, f.cd_inventario, f.cd_transportadora, f.cd_cliente, c.ds_razao_social, c.nr_cnpj, c.nr_cpf, c.cd_grupo_cliente,
       f.cd_executivo_conta, (SELECT MIN(x.cd_pedido_venda) FROM tb_faturamento_pedido_venda x WHERE x.cd_faturamento = f.cd_faturamento) AS cd_pedido_venda,
       l.cd_faturamento_linha, l.cd_produto, l.cd_materia_prima, IFNULL(l.nr_codigo_item, p.nr_codigo_produto) AS nr_codigo_produto,
       IFNULL(l.ds_descricao_item, p.ds_produto) AS ds_produto, p.cd_categoria, p.cd_subcategoria, p.ind_tipo AS cd_tipo_produto, p.cd_fornecedor,
       l.nr_codigo_cfop, l.nr_quantidade, l.vlr_unitario, l.vlr_total, l.vlr_icms, l.vlr_ipi, l.vlr_PIS, l.vlr_COFINS, l.nr_aliquota_PIS,
       l.nr_aliquota_COFINS, l.ds_situacao_tributaria_PIS, l.ds_situacao_tributaria_COFINS,
       CAST(COALESCE(p.vlr_custo_medio_unitario, p.vlr_preco_custo, p.vlr_custo_total, 0) AS DECIMAL(18,4)) AS vlr_custo_unitario
  FROM tb_faturamento f
  JOIN tb_faturamento_linha l ON l.cd_faturamento = f.cd_faturamento
  LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente
  LEFT JOIN tb_produto p ON p.cd_produto = l.cd_produto
 WHERE IFNULL(f.fg_cancelado, 0) = 0$$

-- clsRelatorios.RelatorioTabelaPreco: the price-table rows of a region and customer type (each, or all when NULL).
CREATE OR REPLACE PROCEDURE pr_relatorio_tabela_preco(IN p_cd_regiao INT, IN p_cd_tipo_cliente INT)
BEGIN
  SELECT t.id_linha, t.cd_regiao, r.ds_regiao, t.cd_tipo_cliente, tc.ds_tipo_cliente, t.cd_cliente, c.ds_razao_social, t.cd_produto, p.nr_codigo_produto,
         p.ds_produto, t.vlr_preco, t.vlr_preco_a_vista, t.vlr_preco_minimo, t.nr_perc_comissao, t.ds_observacao
    FROM tb_tabela_preco t
    JOIN tb_produto p ON p.cd_produto = t.cd_produto
    LEFT JOIN tb_regiao r ON r.cd_regiao = t.cd_regiao
    LEFT JOIN tb_tipo_cliente tc ON tc.cd_tipo_cliente = t.cd_tipo_cliente
    LEFT JOIN tb_cliente c ON c.cd_cliente = t.cd_cliente
   WHERE (p_cd_regiao IS NULL OR t.cd_regiao = p_cd_regiao) AND (p_cd_tipo_cliente IS NULL OR t.cd_tipo_cliente = p_cd_tipo_cliente)
   ORDER BY r.ds_regiao, tc.ds_tipo_cliente, p.ds_produto;
END$$

-- clsRelatorios.ProdutoTabelaPreco: the prices of the products in the price table and the product's own list price:
-- product, customer, customer type, region, the customers' state (rows of a customer elsewhere left out); the logged-in
-- user is taken and not applied.
CREATE OR REPLACE PROCEDURE pr_relatorio_produto_tabela_preco(IN p_cd_produto INT, IN p_cd_cliente INT, IN p_cd_tipo_cliente INT, IN p_cd_regiao INT,
  IN p_ds_uf VARCHAR(2), IN p_cd_usuario INT)
BEGIN
  SELECT p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.vlr_preco_venda, p.vlr_preco_minimo AS vlr_preco_minimo_produto, t.id_linha, t.cd_cliente,
         c.ds_razao_social, t.cd_tipo_cliente, tc.ds_tipo_cliente, t.cd_regiao, r.ds_regiao, t.vlr_preco, t.vlr_preco_a_vista, t.vlr_preco_minimo
    FROM tb_produto p
    LEFT JOIN tb_tabela_preco t ON t.cd_produto = p.cd_produto
    LEFT JOIN tb_cliente c ON c.cd_cliente = t.cd_cliente
    LEFT JOIN tb_tipo_cliente tc ON tc.cd_tipo_cliente = t.cd_tipo_cliente
    LEFT JOIN tb_regiao r ON r.cd_regiao = t.cd_regiao
   WHERE IFNULL(p.fg_ativo, 1) = 1 AND (p_cd_produto IS NULL OR p.cd_produto = p_cd_produto)
     AND (p_cd_cliente IS NULL OR t.cd_cliente = p_cd_cliente) AND (p_cd_tipo_cliente IS NULL OR t.cd_tipo_cliente = p_cd_tipo_cliente)
     AND (p_cd_regiao IS NULL OR t.cd_regiao = p_cd_regiao)
     AND (p_ds_uf IS NULL OR t.cd_cliente IS NULL OR EXISTS (SELECT 1 FROM tb_endereco e WHERE e.ds_dono = 'cliente' AND e.cd_dono = t.cd_cliente
          AND e.ds_uf = p_ds_uf))
   ORDER BY p.ds_produto, c.ds_razao_social, tc.ds_tipo_cliente, r.ds_regiao;
END$$

-- clsRelatorios.PesquisarClienteTipoCliente: the customers of a type (all when NULL) with their city, executive and group.
CREATE OR REPLACE PROCEDURE pr_relatorio_cliente_tipo_cliente(IN p_cd_tipo_cliente INT)
BEGIN
  SELECT c.cd_tipo_cliente, t.ds_tipo_cliente, c.cd_cliente, c.ds_razao_social, c.ds_nome_fantasia, IFNULL(c.nr_cnpj, c.nr_cpf) AS nr_documento,
         e.ds_cidade, e.ds_uf, c.cd_grupo_cliente, g.ds_grupo_cliente, ce.cd_executivo_conta, pe.ds_nome AS ds_executivo_conta, c.fg_ativo
    FROM tb_cliente c
    LEFT JOIN tb_tipo_cliente t ON t.cd_tipo_cliente = c.cd_tipo_cliente
    LEFT JOIN tb_grupo_cliente g ON g.cd_grupo_cliente = c.cd_grupo_cliente
    LEFT JOIN tb_endereco e ON e.cd_endereco = (SELECT MIN(x.cd_endereco) FROM tb_endereco x WHERE x.ds_dono = 'cliente' AND x.cd_dono = c.cd_cliente)
    LEFT JOIN tb_cliente_executivo_conta ce ON ce.cd_cliente = c.cd_cliente
         AND ce.cd_executivo_conta = (SELECT MIN(y.cd_executivo_conta) FROM tb_cliente_executivo_conta y WHERE y.cd_cliente = c.cd_cliente)
    LEFT JOIN tb_usuario u ON u.cd_usuario = ce.cd_executivo_conta LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
   WHERE p_cd_tipo_cliente IS NULL OR c.cd_tipo_cliente = p_cd_tipo_cliente
   ORDER BY t.ds_tipo_cliente, c.ds_razao_social;
END$$

-- clsRelatorios.PesquisarCartaCorrecao: the correction letters of an invoice with the invoice, its customer and the
-- company that issues them.
CREATE OR REPLACE PROCEDURE pr_relatorio_carta_correcao(IN p_cd_faturamento INT)
BEGIN
  SELECT cc.cd_carta_correcao_eletronica, cc.cd_faturamento, cc.nr_sequencia, cc.ds_correcao, cc.cd_status, cc.nr_protocolo, cc.dt_registro_sefaz,
         cc.dt_inclusao, IFNULL(cc.nr_chave, f.nr_chave) AS nr_chave, f.nr_nota_fiscal, f.nr_serie, f.dt_emissao, f.cd_cliente,
         c.ds_razao_social AS ds_cliente_razao_social, IFNULL(c.nr_cnpj, c.nr_cpf) AS ds_cliente_cnpj, cfg.ds_razao_social AS ds_emitente_razao_social,
         cfg.nr_cnpj AS ds_emitente_cnpj, cfg.nr_ie AS ds_emitente_ie, cfg.ds_endereco AS ds_emitente_endereco, cfg.nr_numero AS ds_emitente_numero,
         cfg.ds_bairro AS ds_emitente_bairro, cfg.ds_cidade AS ds_emitente_cidade, cfg.ds_UF AS ds_emitente_uf, cfg.nr_cep AS ds_emitente_cep
    FROM tb_carta_correcao_eletronica cc
    JOIN tb_faturamento f ON f.cd_faturamento = cc.cd_faturamento
    LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente
    LEFT JOIN tb_configuracao cfg ON cfg.cd_configuracao = 1
   WHERE cc.cd_faturamento = p_cd_faturamento
   ORDER BY cc.nr_sequencia, cc.cd_carta_correcao_eletronica;
END$$

-- The sales order form: Table: the order with its customer (and its address), executive, condition and carrier;
-- Table1: its lines (p_fg_servico 1 with the service values); Table2: its billing conditions; Table3: the user who prints.
CREATE OR REPLACE PROCEDURE pr_relatorio_pedido_venda_formulario(IN p_cd_pedido_venda INT, IN p_cd_usuario INT, IN p_fg_servico TINYINT(1))
BEGIN
  SELECT pv.cd_pedido_venda, pv.dt_inclusao AS dt_pedido, pv.dt_entrega, pv.ind_status_pedido_venda, pv.ind_tipo_venda, pv.nr_ordem_compra,
         pv.cd_cliente, c.ds_razao_social, c.ds_nome_fantasia, IFNULL(c.nr_cnpj, c.nr_cpf) AS nr_documento, c.nr_inscricao_estadual, e.ds_endereco,
         e.nr_numero, e.ds_complemento, e.ds_bairro, e.ds_cidade, e.ds_uf, e.nr_cep, pv.cd_executivo_conta, pe.ds_nome AS ds_executivo_conta,
         pv.cd_condicao_faturamento, cf.ds_condicao_faturamento, pv.cd_transportadora, t.ds_razao_social AS ds_transportadora, pv.ind_frete,
         pv.vlr_frete, pv.vlr_total, pv.vlr_previsao_ipi, pv.vlr_previsao_icms_st, pv.ds_obs_comerciais, pv.ds_obs_producao
    FROM tb_pedido_venda pv
    LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
    LEFT JOIN tb_endereco e ON e.cd_endereco = IFNULL(pv.cd_endereco_cliente, (SELECT MIN(x.cd_endereco) FROM tb_endereco x
                                                       WHERE x.ds_dono = 'cliente' AND x.cd_dono = pv.cd_cliente))
    LEFT JOIN tb_usuario u ON u.cd_usuario = pv.cd_executivo_conta LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
    LEFT JOIN tb_condicao_faturamento cf ON cf.cd_condicao_faturamento = pv.cd_condicao_faturamento
    LEFT JOIN tb_transportadora t ON t.cd_transportadora = pv.cd_transportadora
   WHERE pv.cd_pedido_venda = p_cd_pedido_venda;
  SELECT i.cd_pedido_venda_produto, i.cd_produto, IFNULL(p.nr_codigo_produto, '') AS nr_codigo_produto, p.ds_produto, u.ds_unidade_medida,
         i.nr_quantidade, i.nr_quantidade_atendida, i.vlr_unitario, CAST(IFNULL(i.nr_quantidade, 0) * IFNULL(i.vlr_unitario, 0) AS DECIMAL(18,4)) AS vlr_total,
         i.nr_perc_desconto, i.nr_ipi, i.vlr_previsao_ipi, i.vlr_previsao_st, i.nr_lote, i.fg_servico,
         IF(p_fg_servico = 1, i.vlr_mao_de_obra_servico, NULL) AS vlr_mao_de_obra_servico, IF(p_fg_servico = 1, i.vlr_taxa_servico, NULL) AS vlr_taxa_servico
    FROM tb_pedido_venda_produto i
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
    LEFT JOIN tb_unidade_medida u ON u.cd_unidade_medida = p.cd_unidade_medida
   WHERE i.cd_pedido_venda = p_cd_pedido_venda AND (IFNULL(p_fg_servico, 0) = 0 OR i.fg_servico = 1 OR i.vlr_mao_de_obra_servico IS NOT NULL
         OR NOT EXISTS (SELECT 1 FROM tb_pedido_venda_produto s WHERE s.cd_pedido_venda = p_cd_pedido_venda AND (s.fg_servico = 1 OR s.vlr_mao_de_obra_servico IS NOT NULL)))
   ORDER BY IFNULL(i.nr_sequencia_digitacao, i.cd_pedido_venda_produto), i.cd_pedido_venda_produto;
  SELECT x.cd_pedido_venda_condicao_faturamento, x.cd_tipo_documento, td.ds_tipo_documento, x.cd_condicao_faturamento, cf.ds_condicao_faturamento,
         x.vlr_condicao_faturamento
    FROM tb_pedido_venda_condicao_faturamento x
    LEFT JOIN tb_tipo_documento td ON td.cd_tipo_documento = x.cd_tipo_documento
    LEFT JOIN tb_condicao_faturamento cf ON cf.cd_condicao_faturamento = x.cd_condicao_faturamento
   WHERE x.cd_pedido_venda = p_cd_pedido_venda ORDER BY x.cd_pedido_venda_condicao_faturamento;
  SELECT u.cd_usuario, pe.ds_nome, u.ds_email FROM tb_usuario u LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa WHERE u.cd_usuario = p_cd_usuario;
END$$

-- clsRelatorios.EmitePedidoVenda: the order form.
CREATE OR REPLACE PROCEDURE pr_relatorio_pedido_venda_detalhe(IN p_cd_pedido_venda INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_relatorio_pedido_venda_formulario(p_cd_pedido_venda, p_cd_usuario, 0);
END$$

-- clsRelatorios.EmitePedidoVendaServico: the order form of the services (the service lines, when it has any).
CREATE OR REPLACE PROCEDURE pr_relatorio_pedido_venda_detalhe_servico(IN p_cd_pedido_venda INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_relatorio_pedido_venda_formulario(p_cd_pedido_venda, p_cd_usuario, 1);
END$$

-- clsRelatorios.RetornaFaturamentoAutomatico: the billing conditions of the customer's last sales order (document type,
-- condition, value), else the customer's own condition.
CREATE OR REPLACE PROCEDURE pr_retorna_ultima_condicao_faturamento(IN p_cd_cliente INT)
BEGIN
  DECLARE v_pedido INT DEFAULT (SELECT MAX(pv.cd_pedido_venda) FROM tb_pedido_venda pv WHERE pv.cd_cliente = p_cd_cliente
                                   AND (pv.cd_condicao_faturamento IS NOT NULL
                                        OR EXISTS (SELECT 1 FROM tb_pedido_venda_condicao_faturamento x WHERE x.cd_pedido_venda = pv.cd_pedido_venda)));
  SELECT v_pedido AS cd_pedido_venda, x.cd_tipo_documento, td.ds_tipo_documento, x.cd_condicao_faturamento, cf.ds_condicao_faturamento,
         x.vlr_condicao_faturamento
    FROM (SELECT y.cd_pedido_venda_condicao_faturamento AS nr_ordem, y.cd_tipo_documento, y.cd_condicao_faturamento, y.vlr_condicao_faturamento
            FROM tb_pedido_venda_condicao_faturamento y WHERE y.cd_pedido_venda = v_pedido
          UNION ALL
          SELECT 0, pv.cd_tipo_documento, pv.cd_condicao_faturamento, NULL FROM tb_pedido_venda pv
           WHERE pv.cd_pedido_venda = v_pedido AND NOT EXISTS (SELECT 1 FROM tb_pedido_venda_condicao_faturamento z WHERE z.cd_pedido_venda = v_pedido)
          UNION ALL
          SELECT 0, NULL, c.cd_condicao_faturamento, NULL FROM tb_cliente c WHERE v_pedido IS NULL AND c.cd_cliente = p_cd_cliente
             AND c.cd_condicao_faturamento IS NOT NULL) x
    LEFT JOIN tb_tipo_documento td ON td.cd_tipo_documento = x.cd_tipo_documento
    LEFT JOIN tb_condicao_faturamento cf ON cf.cd_condicao_faturamento = x.cd_condicao_faturamento
   ORDER BY x.nr_ordem;
END$$

-- clsRelatorios.RetornaUltimoValorUnitario: the last unit price of the product to the customer: of an invoice line (with
-- the CFOP when given), else of a sales order line.
CREATE OR REPLACE PROCEDURE pr_retorna_ultimo_vlr_unitario(IN p_cd_produto INT, IN p_cd_cliente INT, IN p_nr_codigo_cfop INT)
BEGIN
  SELECT x.* FROM (
    SELECT 1 AS nr_ordem, v.vlr_unitario, v.dt_emissao AS dt_referencia, v.cd_faturamento, v.nr_nota_fiscal, v.cd_pedido_venda, v.nr_codigo_cfop
      FROM vw_relatorio_faturamento_item v
     WHERE v.cd_produto = p_cd_produto AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente)
       AND (p_nr_codigo_cfop IS NULL OR v.nr_codigo_cfop = p_nr_codigo_cfop)
    UNION ALL
    SELECT 2, CAST(v.vlr_unitario AS DECIMAL(18,6)), v.dt_pedido, NULL, NULL, v.cd_pedido_venda, NULL
      FROM vw_relatorio_venda_item v
     WHERE v.cd_produto = p_cd_produto AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente)) x
   ORDER BY x.nr_ordem, x.dt_referencia DESC LIMIT 1;
END$$

-- clsRelatorios.PesquisarValidacaoFiscal: the fiscal data of the products against their NCM and operation, a row an item
-- with what is wrong (ds_inconsistencia): p_ind_tipo_pesquisa 1 the registered products (of the code given), 2 the lines
-- of the invoice (or of the sales order's invoices), 3 the products of the import (DI number); p_fg_errados 1 only rows
-- with something wrong; p_ind_tipo_validacao 1 NCM, 2 IPI, 3 PIS/COFINS, 4 CFOP, else all; the address makes the CFOP
-- check (5 inside the company's state, 6 outside); p_cd_operacao_fiscal_entrada the operation the import lines enter by.
CREATE OR REPLACE PROCEDURE pr_validacao_fiscal(IN p_ind_tipo_pesquisa INT, IN p_nr_codigo_produto VARCHAR(50), IN p_cd_pedido_venda INT,
  IN p_cd_faturamento INT, IN p_fg_errados TINYINT(1), IN p_nr_di VARCHAR(30), IN p_ind_tipo_validacao INT, IN p_cd_endereco INT,
  IN p_cd_operacao_fiscal_entrada INT)
BEGIN
  DECLARE v_uf_empresa VARCHAR(2) DEFAULT (SELECT LEFT(cfg.ds_UF, 2) FROM tb_configuracao cfg WHERE cfg.cd_configuracao = 1);
  DECLARE v_uf_destino VARCHAR(2) DEFAULT (SELECT e.ds_uf FROM tb_endereco e WHERE e.cd_endereco = p_cd_endereco);
  DROP TEMPORARY TABLE IF EXISTS tmp_validacao;
  CREATE TEMPORARY TABLE tmp_validacao AS
    SELECT 1 AS ind_origem, CAST(NULL AS INT) AS cd_documento, p.cd_produto, p.nr_codigo_produto, p.ds_produto, p.cd_ncm, p.nr_ipi,
           CAST(NULL AS INT) AS nr_codigo_cfop, p.cd_operacao_fiscal, p.nr_ST_PIS AS ds_st_pis, p.nr_ST_COFINS AS ds_st_cofins, CAST(NULL AS CHAR(2)) AS ds_uf_destino
      FROM tb_produto p
     WHERE IFNULL(p_ind_tipo_pesquisa, 1) = 1 AND (p_nr_codigo_produto IS NULL OR p.nr_codigo_produto = p_nr_codigo_produto)
    UNION ALL
    SELECT 2, f.cd_faturamento, l.cd_produto, IFNULL(l.nr_codigo_item, p.nr_codigo_produto), IFNULL(l.ds_descricao_item, p.ds_produto), p.cd_ncm,
           l.nr_perc_ipi, l.nr_codigo_cfop, f.cd_operacao_fiscal, l.ds_situacao_tributaria_PIS, l.ds_situacao_tributaria_COFINS,
           (SELECT e.ds_uf FROM tb_endereco e WHERE e.cd_endereco = IFNULL(f.cd_endereco, (SELECT MIN(x.cd_endereco) FROM tb_endereco x
              WHERE x.ds_dono = 'cliente' AND x.cd_dono = f.cd_cliente)))
      FROM tb_faturamento f
      JOIN tb_faturamento_linha l ON l.cd_faturamento = f.cd_faturamento
      LEFT JOIN tb_produto p ON p.cd_produto = l.cd_produto
     WHERE p_ind_tipo_pesquisa = 2
       AND (p_cd_faturamento IS NULL OR f.cd_faturamento = p_cd_faturamento)
       AND (p_cd_pedido_venda IS NULL OR EXISTS (SELECT 1 FROM tb_faturamento_pedido_venda x WHERE x.cd_faturamento = f.cd_faturamento
            AND x.cd_pedido_venda = p_cd_pedido_venda))
       AND (p_nr_codigo_produto IS NULL OR IFNULL(l.nr_codigo_item, p.nr_codigo_produto) = p_nr_codigo_produto)
    UNION ALL
    SELECT 3, d.cd_di, p.cd_produto, p.nr_codigo_produto, p.ds_produto, IFNULL(i.cd_ncm, p.cd_ncm), p.nr_ipi, NULL,
           IFNULL(p_cd_operacao_fiscal_entrada, d.cd_operacao_fiscal), p.nr_ST_PIS, p.nr_ST_COFINS, NULL
      FROM tb_di d
      JOIN tb_di_adicao_item i ON i.cd_di = d.cd_di
      LEFT JOIN tb_produto p ON p.cd_produto = i.cd_item
     WHERE p_ind_tipo_pesquisa = 3 AND (p_nr_di IS NULL OR d.nr_DI = p_nr_di)
       AND (p_nr_codigo_produto IS NULL OR p.nr_codigo_produto = p_nr_codigo_produto);
  SELECT y.* FROM (
    SELECT t.*, n.ds_ncm, n.nr_aliquota_ipi AS nr_aliquota_ipi_ncm, o.ds_codigo_operacao_fiscal, IFNULL(v_uf_destino, t.ds_uf_destino) AS ds_uf_validada,
           NULLIF(CONCAT_WS('; ',
             IF(IFNULL(p_ind_tipo_validacao, 1) IN (1, 0) OR p_ind_tipo_validacao NOT IN (1, 2, 3, 4),
                IF(t.cd_ncm IS NULL, 'NCM não informado', IF(n.cd_ncm IS NULL, 'NCM não cadastrado', NULL)), NULL),
             IF(p_ind_tipo_validacao IS NULL OR p_ind_tipo_validacao = 2 OR p_ind_tipo_validacao NOT IN (1, 2, 3, 4),
                IF(n.cd_ncm IS NOT NULL AND IFNULL(t.nr_ipi, 0) <> IFNULL(n.nr_aliquota_ipi, 0), 'IPI diferente do NCM', NULL), NULL),
             IF(p_ind_tipo_validacao IS NULL OR p_ind_tipo_validacao = 3 OR p_ind_tipo_validacao NOT IN (1, 2, 3, 4),
                IF(IFNULL(t.ds_st_pis, '') = '' OR IFNULL(t.ds_st_cofins, '') = '', 'CST de PIS/COFINS não informado', NULL), NULL),
             IF(p_ind_tipo_validacao IS NULL OR p_ind_tipo_validacao = 4 OR p_ind_tipo_validacao NOT IN (1, 2, 3, 4),
                CASE WHEN t.ind_origem = 1 AND t.cd_operacao_fiscal IS NULL THEN 'Operação fiscal não informada'
                     WHEN t.nr_codigo_cfop IS NOT NULL AND IFNULL(v_uf_destino, t.ds_uf_destino) IS NOT NULL
                          AND LEFT(t.nr_codigo_cfop, 1) IN ('5', '6')
                          AND (LEFT(t.nr_codigo_cfop, 1) = '5') <> (IFNULL(v_uf_destino, t.ds_uf_destino) = v_uf_empresa) THEN 'CFOP incompatível com o destino'
                END, NULL)), '') AS ds_inconsistencia
      FROM tmp_validacao t
      LEFT JOIN tb_ncm n ON n.cd_ncm = t.cd_ncm
      LEFT JOIN tb_operacao_fiscal o ON o.cd_operacao_fiscal = t.cd_operacao_fiscal) y
   WHERE IFNULL(p_fg_errados, 0) = 0 OR y.ds_inconsistencia IS NOT NULL
   ORDER BY y.ind_origem, y.cd_documento, y.ds_produto;
  DROP TEMPORARY TABLE tmp_validacao;
END$$

-- The sales order lines with what their invoices, loads and product add: the first invoice's emission date, the first
-- load's inclusion date, the product's inclusion date and supplier.
CREATE OR REPLACE VIEW vw_relatorio_venda_item_faturamento AS
SELECT v.*, (SELECT MIN(f.dt_emissao) FROM tb_faturamento_pedido_venda fp JOIN tb_faturamento f ON f.cd_faturamento = fp.cd_faturamento
              WHERE fp.cd_pedido_venda = v.cd_pedido_venda AND IFNULL(f.fg_cancelado, 0) = 0) AS dt_faturamento,
       (SELECT MIN(m.dt_inclusao) FROM tb_montagem_carga_pedido_venda mp JOIN tb_montagem_carga m ON m.cd_montagem_carga = mp.cd_montagem_carga
         WHERE mp.cd_pedido_venda = v.cd_pedido_venda) AS dt_montagem_carga,
       p.dt_inclusao AS dt_inclusao_produto, p.cd_fornecedor
  FROM vw_relatorio_venda_item v
  LEFT JOIN tb_produto p ON p.cd_produto = v.cd_produto$$

-- clsRelatorios.PesquisarRentabilidade: quantity, revenue, cost and margin of each product sold: product, category,
-- subcategory, type, brand (not held: taken and not applied), the order dates, supplier, the product's inclusion dates,
-- the load's inclusion dates and the invoice's emission dates.
CREATE OR REPLACE PROCEDURE pr_relatorio_rentabilidade(IN p_cd_produto INT, IN p_cd_categoria INT, IN p_cd_subcategoria INT, IN p_cd_tipo INT,
  IN p_cd_marca INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_fornecedor INT, IN p_dt_inclusao_inicial DATETIME,
  IN p_dt_inclusao_final DATETIME, IN p_dt_montagem_inicial DATETIME, IN p_dt_montagem_final DATETIME, IN p_dt_faturamento_inicial DATETIME,
  IN p_dt_faturamento_final DATETIME)
BEGIN
  SELECT x.*, CAST(x.vlr_total - x.vlr_custo AS DECIMAL(18,4)) AS vlr_margem,
         CAST(100 * (x.vlr_total - x.vlr_custo) / NULLIF(x.vlr_total, 0) AS DECIMAL(18,4)) AS nr_perc_margem
    FROM (SELECT v.cd_produto, v.nr_codigo_produto, v.ds_produto, v.cd_categoria_produto, v.cd_subcategoria_produto, v.cd_tipo_produto,
                 CAST(SUM(v.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade, CAST(SUM(v.vlr_total) AS DECIMAL(18,4)) AS vlr_total,
                 CAST(SUM(IFNULL(v.nr_quantidade, 0) * v.vlr_custo_unitario) AS DECIMAL(18,4)) AS vlr_custo
            FROM vw_relatorio_venda_item_faturamento v
           WHERE (p_cd_produto IS NULL OR v.cd_produto = p_cd_produto) AND (p_cd_categoria IS NULL OR v.cd_categoria_produto = p_cd_categoria)
             AND (p_cd_subcategoria IS NULL OR v.cd_subcategoria_produto = p_cd_subcategoria) AND (p_cd_tipo IS NULL OR v.cd_tipo_produto = p_cd_tipo)
             AND (p_dt_inicial IS NULL OR v.dt_pedido >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_pedido < p_dt_final + INTERVAL 1 DAY)
             AND (p_cd_fornecedor IS NULL OR v.cd_fornecedor = p_cd_fornecedor)
             AND (p_dt_inclusao_inicial IS NULL OR v.dt_inclusao_produto >= p_dt_inclusao_inicial)
             AND (p_dt_inclusao_final IS NULL OR v.dt_inclusao_produto < p_dt_inclusao_final + INTERVAL 1 DAY)
             AND (p_dt_montagem_inicial IS NULL OR v.dt_montagem_carga >= p_dt_montagem_inicial)
             AND (p_dt_montagem_final IS NULL OR v.dt_montagem_carga < p_dt_montagem_final + INTERVAL 1 DAY)
             AND (p_dt_faturamento_inicial IS NULL OR v.dt_faturamento >= p_dt_faturamento_inicial)
             AND (p_dt_faturamento_final IS NULL OR v.dt_faturamento < p_dt_faturamento_final + INTERVAL 1 DAY)
           GROUP BY v.cd_produto, v.nr_codigo_produto, v.ds_produto, v.cd_categoria_produto, v.cd_subcategoria_produto, v.cd_tipo_produto) x
   ORDER BY x.vlr_total DESC, x.ds_produto;
END$$

-- clsRelatorios.PesquisarRentabilidadeConsolidado: the company's own (one company).
CREATE OR REPLACE PROCEDURE pr_relatorio_rentabilidade_consolidado(IN p_cd_produto INT, IN p_cd_categoria INT, IN p_cd_subcategoria INT, IN p_cd_tipo INT,
  IN p_cd_marca INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_fornecedor INT, IN p_dt_inclusao_inicial DATETIME,
  IN p_dt_inclusao_final DATETIME, IN p_dt_montagem_inicial DATETIME, IN p_dt_montagem_final DATETIME, IN p_dt_faturamento_inicial DATETIME,
  IN p_dt_faturamento_final DATETIME)
BEGIN
  CALL pr_relatorio_rentabilidade(p_cd_produto, p_cd_categoria, p_cd_subcategoria, p_cd_tipo, p_cd_marca, p_dt_inicial, p_dt_final, p_cd_fornecedor,
    p_dt_inclusao_inicial, p_dt_inclusao_final, p_dt_montagem_inicial, p_dt_montagem_final, p_dt_faturamento_inicial, p_dt_faturamento_final);
END$$

-- clsRelatorios.PesquisarRelatorioCMV: the cost of the goods invoiced out in the period (quantity at the product's
-- average cost) against their revenue: product, category, subcategory, type, supplier (brand not held);
-- p_fg_agrupa_inventario 1 a row an inventory too.
CREATE OR REPLACE PROCEDURE pr_relatorio_cmv(IN p_cd_produto INT, IN p_cd_categoria INT, IN p_cd_subcategoria INT, IN p_cd_tipo INT, IN p_cd_marca INT,
  IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_fornecedor INT, IN p_fg_agrupa_inventario INT)
BEGIN
  SELECT IF(p_fg_agrupa_inventario = 1, v.cd_inventario, NULL) AS cd_inventario, v.cd_produto, v.nr_codigo_produto, v.ds_produto,
         CAST(SUM(v.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade, CAST(SUM(v.vlr_total) AS DECIMAL(18,4)) AS vlr_faturado,
         CAST(MAX(v.vlr_custo_unitario) AS DECIMAL(18,4)) AS vlr_custo_unitario,
         CAST(SUM(v.nr_quantidade * v.vlr_custo_unitario) AS DECIMAL(18,4)) AS vlr_cmv,
         CAST(SUM(v.vlr_total - v.nr_quantidade * v.vlr_custo_unitario) AS DECIMAL(18,4)) AS vlr_margem
    FROM vw_relatorio_faturamento_item v
   WHERE v.ind_movimentacao = 1 AND v.cd_produto IS NOT NULL
     AND (p_cd_produto IS NULL OR v.cd_produto = p_cd_produto) AND (p_cd_categoria IS NULL OR v.cd_categoria = p_cd_categoria)
     AND (p_cd_subcategoria IS NULL OR v.cd_subcategoria = p_cd_subcategoria) AND (p_cd_tipo IS NULL OR v.cd_tipo_produto = p_cd_tipo)
     AND (p_cd_fornecedor IS NULL OR v.cd_fornecedor = p_cd_fornecedor)
     AND (p_dt_inicial IS NULL OR v.dt_emissao >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_emissao < p_dt_final + INTERVAL 1 DAY)
   GROUP BY IF(p_fg_agrupa_inventario = 1, v.cd_inventario, NULL), v.cd_produto, v.nr_codigo_produto, v.ds_produto
   ORDER BY cd_inventario, v.ds_produto;
END$$

-- clsRelatorios.PesquisarRelatorioComprasPisCofins: the stock entries with an invoice and their PIS/COFINS credit: product,
-- period, supplier, p_fg_apresenta_pis_cofins 1 only entries with PIS or COFINS, p_fg_agrupa_inventario 1 summed an
-- inventory and product, p_ds_inventario the inventories (codes separated by commas).
CREATE OR REPLACE PROCEDURE pr_relatorio_compra_piscofins(IN p_cd_produto INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_fornecedor INT,
  IN p_fg_apresenta_pis_cofins TINYINT(1), IN p_fg_agrupa_inventario INT, IN p_ds_inventario VARCHAR(1000))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_piscofins;
  CREATE TEMPORARY TABLE tmp_piscofins AS
    SELECT m.cd_estoque_movimentacao, m.dt_movimentacao, m.ds_NF, m.cd_fornecedor, f.ds_razao_social AS ds_fornecedor, m.cd_inventario,
           IF(m.cd_materia_prima IS NULL, 0, 1) AS ind_tipo_material, m.cd_produto, m.cd_materia_prima,
           COALESCE(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo, COALESCE(p.ds_produto, mp.ds_materia_prima) AS ds_descricao,
           m.nr_quantidade, m.vlr_valor_unitario, CAST(IFNULL(m.nr_quantidade, 0) * IFNULL(m.vlr_valor_unitario, 0) AS DECIMAL(18,4)) AS vlr_total,
           m.nr_perc_pis, m.vlr_pis, m.nr_perc_cofins, m.vlr_cofins
      FROM tb_estoque_movimentacao m
      LEFT JOIN tb_produto p ON p.cd_produto = m.cd_produto
      LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
      LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = m.cd_fornecedor
     WHERE m.ind_movimentacao = 0 AND m.ds_NF IS NOT NULL AND (m.cd_fornecedor IS NOT NULL OR m.cd_pedido_compra IS NOT NULL)
       AND (p_cd_produto IS NULL OR m.cd_produto = p_cd_produto) AND (p_cd_fornecedor IS NULL OR m.cd_fornecedor = p_cd_fornecedor)
       AND (p_dt_inicial IS NULL OR m.dt_movimentacao >= p_dt_inicial) AND (p_dt_final IS NULL OR m.dt_movimentacao < p_dt_final + INTERVAL 1 DAY)
       AND (IFNULL(p_fg_apresenta_pis_cofins, 0) = 0 OR IFNULL(m.vlr_pis, 0) + IFNULL(m.vlr_cofins, 0) > 0)
       AND (IFNULL(p_ds_inventario, '') = '' OR FIND_IN_SET(m.cd_inventario, REPLACE(p_ds_inventario, ' ', '')) > 0);
  IF p_fg_agrupa_inventario = 1 THEN
    SELECT t.cd_inventario, t.ind_tipo_material, t.cd_produto, t.cd_materia_prima, t.nr_codigo, t.ds_descricao,
           CAST(SUM(t.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade, CAST(SUM(t.vlr_total) AS DECIMAL(18,4)) AS vlr_total,
           CAST(SUM(IFNULL(t.vlr_pis, 0)) AS DECIMAL(18,4)) AS vlr_pis, CAST(SUM(IFNULL(t.vlr_cofins, 0)) AS DECIMAL(18,4)) AS vlr_cofins
      FROM tmp_piscofins t GROUP BY t.cd_inventario, t.ind_tipo_material, t.cd_produto, t.cd_materia_prima, t.nr_codigo, t.ds_descricao
     ORDER BY t.cd_inventario, t.ds_descricao;
  ELSE
    SELECT t.* FROM tmp_piscofins t ORDER BY t.dt_movimentacao, t.cd_estoque_movimentacao;
  END IF;
  DROP TEMPORARY TABLE tmp_piscofins;
END$$

-- clsRelatorios.PesquisarRelatorioVendasPisCofins: the invoice lines out and their PIS/COFINS: product, period, customer,
-- p_fg_apresenta_pis_cofins 1 only lines with PIS or COFINS, p_fg_agrupa_inventario 1 summed an inventory and product,
-- p_ds_inventario the inventories (codes separated by commas), p_ind_tipo_nf 0 NF-e, 1 NFC-e, else both.
CREATE OR REPLACE PROCEDURE pr_relatorio_venda_piscofins(IN p_cd_produto INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_cliente INT,
  IN p_fg_apresenta_pis_cofins TINYINT(1), IN p_fg_agrupa_inventario INT, IN p_ds_inventario VARCHAR(1000), IN p_ind_tipo_nf INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_piscofins;
  CREATE TEMPORARY TABLE tmp_piscofins AS
    SELECT v.cd_faturamento, v.nr_nota_fiscal, v.nr_serie, v.dt_emissao, v.fg_nfc, v.cd_cliente, v.ds_razao_social, v.cd_inventario, v.cd_produto,
           v.nr_codigo_produto, v.ds_produto, v.nr_codigo_cfop, v.nr_quantidade, v.vlr_unitario, v.vlr_total, v.ds_situacao_tributaria_PIS,
           v.nr_aliquota_PIS, v.vlr_PIS, v.ds_situacao_tributaria_COFINS, v.nr_aliquota_COFINS, v.vlr_COFINS
      FROM vw_relatorio_faturamento_item v
     WHERE v.ind_movimentacao = 1
       AND (p_cd_produto IS NULL OR v.cd_produto = p_cd_produto) AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente)
       AND (p_dt_inicial IS NULL OR v.dt_emissao >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_emissao < p_dt_final + INTERVAL 1 DAY)
       AND (IFNULL(p_fg_apresenta_pis_cofins, 0) = 0 OR IFNULL(v.vlr_PIS, 0) + IFNULL(v.vlr_COFINS, 0) > 0)
       AND (IFNULL(p_ds_inventario, '') = '' OR FIND_IN_SET(v.cd_inventario, REPLACE(p_ds_inventario, ' ', '')) > 0)
       AND (p_ind_tipo_nf IS NULL OR p_ind_tipo_nf NOT IN (0, 1) OR IFNULL(v.fg_nfc, 0) = p_ind_tipo_nf);
  IF p_fg_agrupa_inventario = 1 THEN
    SELECT t.cd_inventario, t.cd_produto, t.nr_codigo_produto, t.ds_produto, CAST(SUM(t.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade,
           CAST(SUM(t.vlr_total) AS DECIMAL(18,4)) AS vlr_total, CAST(SUM(IFNULL(t.vlr_PIS, 0)) AS DECIMAL(18,4)) AS vlr_PIS,
           CAST(SUM(IFNULL(t.vlr_COFINS, 0)) AS DECIMAL(18,4)) AS vlr_COFINS
      FROM tmp_piscofins t GROUP BY t.cd_inventario, t.cd_produto, t.nr_codigo_produto, t.ds_produto ORDER BY t.cd_inventario, t.ds_produto;
  ELSE
    SELECT t.* FROM tmp_piscofins t ORDER BY t.dt_emissao, t.nr_nota_fiscal, t.cd_produto;
  END IF;
  DROP TEMPORARY TABLE tmp_piscofins;
END$$

-- clsRelatorios.PesquisarControleSaidaFaturamento: the invoiced lines out with their carrier and the lots that left stock
-- for the order: customer, carrier, sales order, invoice number, product, lot, emission dates, sale type (the order's).
CREATE OR REPLACE PROCEDURE pr_relatorio_controle_saida_faturamento(IN p_cd_cliente INT, IN p_cd_transportadora INT, IN p_cd_pedido_venda INT,
  IN p_nr_nota_fiscal INT, IN p_cd_produto INT, IN p_nr_lote VARCHAR(50), IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_ind_tipo_venda INT)
BEGIN
  SELECT x.* FROM (
    SELECT v.cd_faturamento, v.nr_nota_fiscal, v.nr_serie, v.dt_emissao, v.cd_cliente, v.ds_razao_social, v.cd_transportadora,
           t.ds_razao_social AS ds_transportadora, v.cd_pedido_venda, pv.ind_tipo_venda, v.cd_produto, v.nr_codigo_produto, v.ds_produto,
           v.nr_quantidade, v.vlr_unitario, v.vlr_total,
           (SELECT GROUP_CONCAT(DISTINCT m.nr_lote ORDER BY m.nr_lote SEPARATOR ', ') FROM tb_estoque_movimentacao m
             WHERE m.ind_movimentacao = 1 AND m.cd_produto = v.cd_produto AND m.nr_lote IS NOT NULL
               AND (m.cd_pedido_venda = v.cd_pedido_venda OR m.ds_NF = CAST(v.nr_nota_fiscal AS CHAR))) AS ds_lotes
      FROM vw_relatorio_faturamento_item v
      LEFT JOIN tb_transportadora t ON t.cd_transportadora = v.cd_transportadora
      LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = v.cd_pedido_venda
     WHERE v.ind_movimentacao = 1
       AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente) AND (p_cd_transportadora IS NULL OR v.cd_transportadora = p_cd_transportadora)
       AND (p_cd_pedido_venda IS NULL OR EXISTS (SELECT 1 FROM tb_faturamento_pedido_venda x WHERE x.cd_faturamento = v.cd_faturamento
            AND x.cd_pedido_venda = p_cd_pedido_venda))
       AND (p_nr_nota_fiscal IS NULL OR v.nr_nota_fiscal = p_nr_nota_fiscal) AND (p_cd_produto IS NULL OR v.cd_produto = p_cd_produto)
       AND (p_dt_inicial IS NULL OR v.dt_emissao >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_emissao < p_dt_final + INTERVAL 1 DAY)
       AND (p_ind_tipo_venda IS NULL OR pv.ind_tipo_venda = p_ind_tipo_venda)) x
   WHERE p_nr_lote IS NULL OR FIND_IN_SET(p_nr_lote, REPLACE(x.ds_lotes, ', ', ',')) > 0
   ORDER BY x.dt_emissao, x.nr_nota_fiscal, x.ds_produto;
END$$

-- clsRelatorios.PesquisarRelatorioFaturamentoMensal: what was invoiced out a month of the period: p_ds_tipo 'C' a customer
-- a month, 'P' a product, 'E' an executive, else the month's totals.
CREATE OR REPLACE PROCEDURE pr_relatorio_faturamento_mensal(IN p_ds_tipo VARCHAR(20), IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  DECLARE v_tipo CHAR(1) DEFAULT UPPER(LEFT(IFNULL(p_ds_tipo, ''), 1));
  SELECT CAST(YEAR(v.dt_emissao) AS INT) AS nr_ano, CAST(MONTH(v.dt_emissao) AS INT) AS nr_mes,
         CASE v_tipo WHEN 'C' THEN v.cd_cliente WHEN 'P' THEN v.cd_produto WHEN 'E' THEN v.cd_executivo_conta END AS cd_codigo,
         CASE v_tipo WHEN 'C' THEN v.ds_razao_social WHEN 'P' THEN v.ds_produto WHEN 'E' THEN pe.ds_nome END AS ds_descricao,
         CAST(COUNT(DISTINCT v.cd_faturamento) AS INT) AS nr_notas, CAST(SUM(v.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade,
         CAST(SUM(v.vlr_total) AS DECIMAL(18,4)) AS vlr_produtos, CAST(SUM(IFNULL(v.vlr_ipi, 0)) AS DECIMAL(18,4)) AS vlr_ipi,
         CAST(SUM(IFNULL(v.vlr_icms, 0)) AS DECIMAL(18,4)) AS vlr_icms
    FROM vw_relatorio_faturamento_item v
    LEFT JOIN tb_usuario u ON u.cd_usuario = v.cd_executivo_conta LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
   WHERE v.ind_movimentacao = 1
     AND (p_dt_inicial IS NULL OR v.dt_emissao >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_emissao < p_dt_final + INTERVAL 1 DAY)
   GROUP BY YEAR(v.dt_emissao), MONTH(v.dt_emissao), cd_codigo, ds_descricao
   ORDER BY nr_ano, nr_mes, vlr_produtos DESC;
END$$

-- clsRelatorios.GeraNotaFiscalGeral: the invoices out (Table) and their lines (Table1) for the text file: customer,
-- product (invoices with it), executive, emission and inclusion dates.
CREATE OR REPLACE PROCEDURE pr_relatorio_geral_nota_fiscal(IN p_cd_cliente INT, IN p_cd_produto INT, IN p_cd_executivo_conta INT,
  IN p_dt_emissao_inicial DATETIME, IN p_dt_emissao_final DATETIME, IN p_dt_inclusao_inicial DATETIME, IN p_dt_inclusao_final DATETIME)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_geral_nota;
  CREATE TEMPORARY TABLE tmp_geral_nota AS
    SELECT f.cd_faturamento FROM tb_faturamento f
     WHERE IFNULL(f.fg_cancelado, 0) = 0 AND f.ind_movimentacao = 1
       AND (p_cd_cliente IS NULL OR f.cd_cliente = p_cd_cliente) AND (p_cd_executivo_conta IS NULL OR f.cd_executivo_conta = p_cd_executivo_conta)
       AND (p_cd_produto IS NULL OR EXISTS (SELECT 1 FROM tb_faturamento_linha l WHERE l.cd_faturamento = f.cd_faturamento AND l.cd_produto = p_cd_produto))
       AND (p_dt_emissao_inicial IS NULL OR f.dt_emissao >= p_dt_emissao_inicial)
       AND (p_dt_emissao_final IS NULL OR f.dt_emissao < p_dt_emissao_final + INTERVAL 1 DAY)
       AND (p_dt_inclusao_inicial IS NULL OR f.dt_inclusao >= p_dt_inclusao_inicial)
       AND (p_dt_inclusao_final IS NULL OR f.dt_inclusao < p_dt_inclusao_final + INTERVAL 1 DAY);
  SELECT f.cd_faturamento, f.nr_nota_fiscal, f.nr_serie, f.nr_chave, f.dt_emissao, f.cd_cliente, c.ds_razao_social, IFNULL(c.nr_cnpj, c.nr_cpf) AS nr_documento,
         f.cd_executivo_conta, f.ds_natureza_operacao, f.vlr_total_prod, f.vlr_ipi, f.vlr_icms, f.vlr_icms_substituicao, f.vlr_frete, f.vlr_total_nf
    FROM tb_faturamento f JOIN tmp_geral_nota t ON t.cd_faturamento = f.cd_faturamento
    LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente
   ORDER BY f.dt_emissao, f.nr_nota_fiscal;
  SELECT l.cd_faturamento, l.cd_faturamento_linha, l.nr_codigo_item, l.ds_descricao_item, l.nr_codigo_cfop, l.ds_unidade, l.nr_quantidade, l.vlr_unitario,
         l.vlr_total, l.vlr_icms, l.vlr_ipi
    FROM tb_faturamento_linha l JOIN tmp_geral_nota t ON t.cd_faturamento = l.cd_faturamento
   ORDER BY l.cd_faturamento, l.cd_faturamento_linha;
  DROP TEMPORARY TABLE tmp_geral_nota;
END$$

-- clsRelatorios.PesquisarRelatorioGerencialVendasAnalitico: quantity and value sold a product and month: product,
-- category, subcategory, type, customer group, order dates.
CREATE OR REPLACE PROCEDURE pr_relatorio_gerencial_vendas_analitico(IN p_cd_produto INT, IN p_cd_categoria INT, IN p_cd_subcategoria INT, IN p_cd_tipo INT,
  IN p_cd_grupo_cliente INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  SELECT CAST(YEAR(v.dt_pedido) AS INT) AS nr_ano, CAST(MONTH(v.dt_pedido) AS INT) AS nr_mes, v.cd_produto, v.nr_codigo_produto, v.ds_produto,
         v.cd_categoria_produto, c.ds_categoria_produto, CAST(COUNT(DISTINCT v.cd_pedido_venda) AS INT) AS nr_pedidos,
         CAST(COUNT(DISTINCT v.cd_cliente) AS INT) AS nr_clientes, CAST(SUM(v.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade,
         CAST(SUM(v.vlr_total) AS DECIMAL(18,4)) AS vlr_total, CAST(SUM(v.vlr_total) / NULLIF(SUM(v.nr_quantidade), 0) AS DECIMAL(18,4)) AS vlr_preco_medio
    FROM vw_relatorio_venda_item v
    LEFT JOIN tb_categoria_produto c ON c.cd_categoria_produto = v.cd_categoria_produto
   WHERE (p_cd_produto IS NULL OR v.cd_produto = p_cd_produto) AND (p_cd_categoria IS NULL OR v.cd_categoria_produto = p_cd_categoria)
     AND (p_cd_subcategoria IS NULL OR v.cd_subcategoria_produto = p_cd_subcategoria) AND (p_cd_tipo IS NULL OR v.cd_tipo_produto = p_cd_tipo)
     AND (p_cd_grupo_cliente IS NULL OR v.cd_grupo_cliente = p_cd_grupo_cliente)
     AND (p_dt_inicial IS NULL OR v.dt_pedido >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_pedido < p_dt_final + INTERVAL 1 DAY)
   GROUP BY YEAR(v.dt_pedido), MONTH(v.dt_pedido), v.cd_produto, v.nr_codigo_produto, v.ds_produto, v.cd_categoria_produto, c.ds_categoria_produto
   ORDER BY v.ds_produto, nr_ano, nr_mes;
END$$

-- clsRelatorios.PesquisarRelatorioPedidosCarteira: the order book: the lines not invoiced yet with what is still to
-- deliver: product, category, subcategory, type, customer group, order dates; consolidated is the company's own.
CREATE OR REPLACE PROCEDURE pr_relatorio_pedidos_carteira(IN p_cd_produto INT, IN p_cd_categoria INT, IN p_cd_subcategoria INT, IN p_cd_tipo INT,
  IN p_cd_grupo_cliente INT, IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_fg_consolidado TINYINT(1))
BEGIN
  SELECT v.cd_pedido_venda, v.dt_pedido, v.dt_entrega, v.ind_status_pedido_venda, v.cd_cliente, v.ds_razao_social, v.cd_executivo_conta,
         v.ds_executivo_conta, v.cd_produto, v.nr_codigo_produto, v.ds_produto, v.nr_quantidade, v.nr_quantidade_atendida,
         CAST(IFNULL(v.nr_quantidade, 0) - IFNULL(v.nr_quantidade_atendida, 0) AS DECIMAL(18,4)) AS nr_quantidade_pendente, v.vlr_unitario,
         CAST((IFNULL(v.nr_quantidade, 0) - IFNULL(v.nr_quantidade_atendida, 0)) * IFNULL(v.vlr_unitario, 0) AS DECIMAL(18,4)) AS vlr_pendente
    FROM vw_relatorio_venda_item v
   WHERE IFNULL(v.ind_status_pedido_venda, 0) <> 3 AND IFNULL(v.nr_quantidade, 0) > IFNULL(v.nr_quantidade_atendida, 0)
     AND (p_cd_produto IS NULL OR v.cd_produto = p_cd_produto) AND (p_cd_categoria IS NULL OR v.cd_categoria_produto = p_cd_categoria)
     AND (p_cd_subcategoria IS NULL OR v.cd_subcategoria_produto = p_cd_subcategoria) AND (p_cd_tipo IS NULL OR v.cd_tipo_produto = p_cd_tipo)
     AND (p_cd_grupo_cliente IS NULL OR v.cd_grupo_cliente = p_cd_grupo_cliente)
     AND (p_dt_inicial IS NULL OR v.dt_pedido >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_pedido < p_dt_final + INTERVAL 1 DAY)
   ORDER BY v.dt_entrega, v.cd_pedido_venda, v.cd_pedido_venda_produto;
END$$

-- clsRelatorios.PesquisarRelatorioComissao: the commission of each order of the period (order date) an executive: order
-- status (3 invoiced), p_fg_gerencia 1 adds the supervisor's share, p_ind_apresenta_sem_nfe 0 only orders with an invoice.
CREATE OR REPLACE PROCEDURE pr_relatorio_comissao_especifico(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_executivo_conta INT,
  IN p_ind_status INT, IN p_fg_gerencia TINYINT(1), IN p_ind_apresenta_sem_nfe INT)
BEGIN
  SELECT v.cd_executivo_conta, v.ds_executivo_conta, v.cd_pedido_venda, v.dt_pedido, v.ind_status_pedido_venda, v.cd_cliente, v.ds_razao_social,
         (SELECT MIN(f.nr_nota_fiscal) FROM tb_faturamento_pedido_venda fp JOIN tb_faturamento f ON f.cd_faturamento = fp.cd_faturamento
           WHERE fp.cd_pedido_venda = v.cd_pedido_venda AND IFNULL(f.fg_cancelado, 0) = 0) AS nr_nota_fiscal,
         CAST(SUM(v.vlr_total) AS DECIMAL(18,4)) AS vlr_total,
         CAST(SUM(v.vlr_total * v.nr_perc_comissao / 100) AS DECIMAL(18,4)) AS vlr_comissao,
         CAST(IF(p_fg_gerencia = 1, SUM(v.vlr_total * IFNULL(i.nr_perc_comissao_supervisor_imediato, 0) / 100), 0) AS DECIMAL(18,4)) AS vlr_comissao_gerencia
    FROM vw_relatorio_venda_item v
    JOIN tb_pedido_venda_produto i ON i.cd_pedido_venda_produto = v.cd_pedido_venda_produto
   WHERE (p_dt_inicial IS NULL OR v.dt_pedido >= p_dt_inicial) AND (p_dt_final IS NULL OR v.dt_pedido < p_dt_final + INTERVAL 1 DAY)
     AND (p_cd_executivo_conta IS NULL OR v.cd_executivo_conta = p_cd_executivo_conta)
     AND (p_ind_status IS NULL OR p_ind_status = 0 OR v.ind_status_pedido_venda = p_ind_status)
     AND (IFNULL(p_ind_apresenta_sem_nfe, 1) <> 0 OR EXISTS (SELECT 1 FROM tb_faturamento_pedido_venda fp JOIN tb_faturamento f
          ON f.cd_faturamento = fp.cd_faturamento WHERE fp.cd_pedido_venda = v.cd_pedido_venda AND IFNULL(f.fg_cancelado, 0) = 0))
   GROUP BY v.cd_executivo_conta, v.ds_executivo_conta, v.cd_pedido_venda, v.dt_pedido, v.ind_status_pedido_venda, v.cd_cliente, v.ds_razao_social
   ORDER BY v.ds_executivo_conta, v.dt_pedido, v.cd_pedido_venda;
END$$

-- clsRelatorios.RelatorioPedidoVendaAnalise: each order with what was invoiced of it, its cost and margin: order, order
-- dates, invoice dates, customer, executive, customer group.
CREATE OR REPLACE PROCEDURE pr_relatorio_pedido_venda_analise(IN p_cd_pedido_venda INT, IN p_dt_pedido_inicial DATETIME, IN p_dt_pedido_final DATETIME,
  IN p_dt_faturamento_inicial DATETIME, IN p_dt_faturamento_final DATETIME, IN p_cd_cliente INT, IN p_cd_executivo_conta INT, IN p_cd_grupo_cliente INT)
BEGIN
  SELECT x.*, CAST(x.vlr_total - x.vlr_custo AS DECIMAL(18,4)) AS vlr_margem,
         CAST(100 * (x.vlr_total - x.vlr_custo) / NULLIF(x.vlr_total, 0) AS DECIMAL(18,4)) AS nr_perc_margem
    FROM (SELECT v.cd_pedido_venda, v.dt_pedido, v.dt_entrega, v.ind_status_pedido_venda, v.cd_cliente, v.ds_razao_social, v.cd_executivo_conta,
                 v.ds_executivo_conta, MIN(v.dt_faturamento) AS dt_faturamento, CAST(SUM(v.vlr_total) AS DECIMAL(18,4)) AS vlr_total,
                 CAST(SUM(IFNULL(v.nr_quantidade, 0) * v.vlr_custo_unitario) AS DECIMAL(18,4)) AS vlr_custo,
                 CAST(IFNULL((SELECT SUM(f.vlr_total_nf) FROM tb_faturamento_pedido_venda fp JOIN tb_faturamento f ON f.cd_faturamento = fp.cd_faturamento
                               WHERE fp.cd_pedido_venda = v.cd_pedido_venda AND IFNULL(f.fg_cancelado, 0) = 0), 0) AS DECIMAL(18,4)) AS vlr_faturado
            FROM vw_relatorio_venda_item_faturamento v
           WHERE (p_cd_pedido_venda IS NULL OR v.cd_pedido_venda = p_cd_pedido_venda)
             AND (p_dt_pedido_inicial IS NULL OR v.dt_pedido >= p_dt_pedido_inicial) AND (p_dt_pedido_final IS NULL OR v.dt_pedido < p_dt_pedido_final + INTERVAL 1 DAY)
             AND (p_dt_faturamento_inicial IS NULL OR v.dt_faturamento >= p_dt_faturamento_inicial)
             AND (p_dt_faturamento_final IS NULL OR v.dt_faturamento < p_dt_faturamento_final + INTERVAL 1 DAY)
             AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente) AND (p_cd_executivo_conta IS NULL OR v.cd_executivo_conta = p_cd_executivo_conta)
             AND (p_cd_grupo_cliente IS NULL OR v.cd_grupo_cliente = p_cd_grupo_cliente)
           GROUP BY v.cd_pedido_venda, v.dt_pedido, v.dt_entrega, v.ind_status_pedido_venda, v.cd_cliente, v.ds_razao_social, v.cd_executivo_conta,
                    v.ds_executivo_conta) x
   ORDER BY x.dt_pedido, x.cd_pedido_venda;
END$$

-- clsRelatorios.RelatorioPedidoVendaPCP: the orders for production planning with their production orders: order, delivery
-- and inclusion dates, customer, order status; p_ind_tipo_relatorio 1 a row an order, else a row a line.
CREATE OR REPLACE PROCEDURE pr_relatorio_pedido_venda_pcp(IN p_cd_pedido_venda INT, IN p_dt_entrega_inicial DATETIME, IN p_dt_entrega_final DATETIME,
  IN p_dt_inclusao_inicial DATETIME, IN p_dt_inclusao_final DATETIME, IN p_cd_cliente INT, IN p_ind_situacao INT, IN p_ind_tipo_relatorio INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_pcp;
  CREATE TEMPORARY TABLE tmp_pcp AS
    SELECT v.cd_pedido_venda, v.dt_pedido, v.dt_entrega, v.ind_status_pedido_venda, v.cd_cliente, v.ds_razao_social, v.cd_pedido_venda_produto,
           v.cd_produto, v.nr_codigo_produto, v.ds_produto, v.nr_quantidade, v.nr_quantidade_atendida,
           (SELECT MIN(oi.cd_ordem_producao) FROM tb_ordem_producao_item oi WHERE oi.cd_pedido_venda = v.cd_pedido_venda AND oi.cd_produto = v.cd_produto) AS cd_ordem_producao,
           CAST(IFNULL((SELECT SUM(oi.nr_quantidade_produzida) FROM tb_ordem_producao_item oi WHERE oi.cd_pedido_venda = v.cd_pedido_venda
                         AND oi.cd_produto = v.cd_produto), 0) AS DECIMAL(18,4)) AS nr_quantidade_produzida,
           CAST((SELECT IFNULL(SUM(e.nr_quantidade_atual), 0) FROM tb_estoque e WHERE e.cd_produto = v.cd_produto) AS DECIMAL(18,4)) AS nr_quantidade_estoque
      FROM vw_relatorio_venda_item v
     WHERE (p_cd_pedido_venda IS NULL OR v.cd_pedido_venda = p_cd_pedido_venda)
       AND (p_dt_entrega_inicial IS NULL OR v.dt_entrega >= p_dt_entrega_inicial) AND (p_dt_entrega_final IS NULL OR v.dt_entrega < p_dt_entrega_final + INTERVAL 1 DAY)
       AND (p_dt_inclusao_inicial IS NULL OR v.dt_pedido >= p_dt_inclusao_inicial) AND (p_dt_inclusao_final IS NULL OR v.dt_pedido < p_dt_inclusao_final + INTERVAL 1 DAY)
       AND (p_cd_cliente IS NULL OR v.cd_cliente = p_cd_cliente)
       AND (p_ind_situacao IS NULL OR p_ind_situacao = 0 OR v.ind_status_pedido_venda = p_ind_situacao);
  IF p_ind_tipo_relatorio = 1 THEN
    SELECT t.cd_pedido_venda, t.dt_pedido, t.dt_entrega, t.ind_status_pedido_venda, t.cd_cliente, t.ds_razao_social, CAST(COUNT(*) AS INT) AS nr_itens,
           CAST(SUM(t.cd_ordem_producao IS NOT NULL) AS INT) AS nr_itens_com_ordem, CAST(SUM(t.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade,
           CAST(SUM(t.nr_quantidade_produzida) AS DECIMAL(18,4)) AS nr_quantidade_produzida
      FROM tmp_pcp t GROUP BY t.cd_pedido_venda, t.dt_pedido, t.dt_entrega, t.ind_status_pedido_venda, t.cd_cliente, t.ds_razao_social
     ORDER BY t.dt_entrega, t.cd_pedido_venda;
  ELSE
    SELECT t.* FROM tmp_pcp t ORDER BY t.dt_entrega, t.cd_pedido_venda, t.cd_pedido_venda_produto;
  END IF;
  DROP TEMPORARY TABLE tmp_pcp;
END$$

-- The documents that carry an internal reference (nr_referencia) in the period: purchase orders, imports (DI), sales
-- orders and invoices; the reference's start when given.
CREATE OR REPLACE PROCEDURE pr_relatorio_referencia_interna_dados(IN p_nr_referencia VARCHAR(100), IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  SELECT x.* FROM (
    SELECT 'Pedido de compra' AS ds_documento, pc.cd_pedido_compra AS cd_documento, pc.nr_referencia, pc.dt_pedido_compra AS dt_documento,
           f.ds_razao_social AS ds_nome, pc.vlr_total
      FROM tb_pedido_compra pc LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = pc.cd_fornecedor WHERE pc.nr_referencia IS NOT NULL
    UNION ALL
    SELECT 'DI', d.cd_di, d.nr_referencia, d.dt_registro_di, f.ds_razao_social, NULL
      FROM tb_di d LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = d.cd_fornecedor WHERE d.nr_referencia IS NOT NULL
    UNION ALL
    SELECT 'Pedido de venda', pv.cd_pedido_venda, pv.nr_referencia, pv.dt_inclusao, c.ds_razao_social, pv.vlr_total
      FROM tb_pedido_venda pv LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente WHERE pv.nr_referencia IS NOT NULL
    UNION ALL
    SELECT 'Nota fiscal', f.nr_nota_fiscal, f.nr_referencia, f.dt_emissao, c.ds_razao_social, f.vlr_total_nf
      FROM tb_faturamento f LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente WHERE f.nr_referencia IS NOT NULL AND IFNULL(f.fg_cancelado, 0) = 0) x
   WHERE (p_nr_referencia IS NULL OR x.nr_referencia LIKE CONCAT(p_nr_referencia, '%'))
     AND (p_dt_inicial IS NULL OR x.dt_documento >= p_dt_inicial) AND (p_dt_final IS NULL OR x.dt_documento < p_dt_final + INTERVAL 1 DAY)
   ORDER BY x.nr_referencia, x.dt_documento, x.ds_documento;
END$$

-- clsRelatorios.PesquisarRelatorioReferenciaInterna and PesquisarRelatorioReferenciaInternaExcelSFormat (the same rows,
-- for the spreadsheet).
CREATE OR REPLACE PROCEDURE pr_relatorio_referencia_interna(IN p_nr_referencia VARCHAR(100), IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  CALL pr_relatorio_referencia_interna_dados(p_nr_referencia, p_dt_inicial, p_dt_final);
END$$

CREATE OR REPLACE PROCEDURE pr_relatorio_referencia_interna_excel_s_format(IN p_nr_referencia VARCHAR(100), IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  CALL pr_relatorio_referencia_interna_dados(p_nr_referencia, p_dt_inicial, p_dt_final);
END$$

-- clsRelatorios.Romaneio (Terceirista): the packing list of a sales order: Table: the order and its customer; Table1: what
-- left stock for it, by product and lot (p_fg_ultima_expedicao 1 only the last day's shipment).
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_relatorio_romaneio(IN p_cd_pedido_venda INT, IN p_fg_ultima_expedicao INT)
BEGIN
  DECLARE v_ultima DATE DEFAULT (SELECT MAX(DATE(m.dt_movimentacao)) FROM tb_estoque_movimentacao m
                                 WHERE m.cd_pedido_venda = p_cd_pedido_venda AND m.ind_movimentacao = 1);
  SELECT pv.cd_pedido_venda, pv.dt_inclusao AS dt_pedido, pv.dt_entrega, pv.nr_ordem_compra, pv.cd_cliente, c.ds_razao_social,
         IFNULL(c.nr_cnpj, c.nr_cpf) AS nr_documento, e.ds_endereco, e.nr_numero, e.ds_bairro, e.ds_cidade, e.ds_uf, e.nr_cep,
         t.ds_razao_social AS ds_transportadora, pv.nr_peso_bruto_pedido
    FROM tb_pedido_venda pv
    LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
    LEFT JOIN tb_endereco e ON e.cd_endereco = IFNULL(pv.cd_endereco_entrega, (SELECT MIN(x.cd_endereco) FROM tb_endereco x
                                                       WHERE x.ds_dono = 'cliente' AND x.cd_dono = pv.cd_cliente))
    LEFT JOIN tb_transportadora t ON t.cd_transportadora = pv.cd_transportadora
   WHERE pv.cd_pedido_venda = p_cd_pedido_venda;
  SELECT m.cd_produto, COALESCE(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo, COALESCE(p.ds_produto, mp.ds_materia_prima) AS ds_descricao,
         m.nr_lote, MAX(m.dt_fabricacao) AS dt_fabricacao, MAX(m.dt_validade) AS dt_validade, CAST(DATE(MAX(m.dt_movimentacao)) AS DATETIME) AS dt_expedicao,
         CAST(SUM(m.nr_quantidade) AS DECIMAL(18,4)) AS nr_quantidade, CAST(SUM(m.nr_quantidade * IFNULL(p.nr_peso_bruto, 0)) AS DECIMAL(18,4)) AS nr_peso_bruto
    FROM tb_estoque_movimentacao m
    LEFT JOIN tb_produto p ON p.cd_produto = m.cd_produto
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   WHERE m.cd_pedido_venda = p_cd_pedido_venda AND m.ind_movimentacao = 1
     AND (IFNULL(p_fg_ultima_expedicao, 0) = 0 OR DATE(m.dt_movimentacao) = v_ultima)
   GROUP BY m.cd_produto, m.cd_materia_prima, nr_codigo, ds_descricao, m.nr_lote
   ORDER BY ds_descricao, m.nr_lote;
END$$

-- clsRelatorios.RelatorioConsolidadoQualidade (Terceirista): the analyses of the movements of an invoice (ds_NF):
-- p_ind_tipo 0 its entries, 1 its exits, else both.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_relatorio_consolidado_qualidade(IN p_ds_nf VARCHAR(50), IN p_ind_tipo INT)
BEGIN
  SELECT m.cd_estoque_movimentacao, m.ds_NF, m.dt_movimentacao, m.ind_movimentacao, COALESCE(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS nr_codigo,
         COALESCE(p.ds_produto, mp.ds_materia_prima) AS ds_descricao, m.nr_lote, m.nr_quantidade, m.dt_fabricacao, m.dt_validade,
         m.nr_analise_densidade_minima, m.nr_analise_densidade_maxima, m.nr_analise_densidade_resultado, m.nr_analise_refracao_minima,
         m.nr_analise_refracao_maxima, m.nr_analise_refracao_resultado, m.ds_analise_ctrl_olfativo_resultado, q.cd_estoque_movimentacao_qualidade,
         q.ind_cor_qualidade, q.ind_odor_qualidade, q.ind_densidade_qualidade, q.ind_refracao_qualidade, q.ds_observacoes, q.dt_inclusao AS dt_qualidade
    FROM tb_estoque_movimentacao m
    LEFT JOIN tb_estoque_movimentacao_qualidade q ON q.cd_estoque_movimentacao = m.cd_estoque_movimentacao
    LEFT JOIN tb_produto p ON p.cd_produto = m.cd_produto
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   WHERE m.ds_NF = p_ds_nf AND (p_ind_tipo IS NULL OR p_ind_tipo NOT IN (0, 1) OR m.ind_movimentacao = p_ind_tipo)
   ORDER BY m.ind_movimentacao, ds_descricao, m.nr_lote, m.cd_estoque_movimentacao;
END$$

-- clsRelatorios.DataMatrix (called as "pr_relatorio_etiqueta_postagem "): a sales order's posting label, ds_data_matrix
-- its text: p_fg_data_matrix 1 the Correios DataMatrix layout (destination CEP and number, sender CEP and number, the
-- destination CEP's check digit, the object's label, which no table keeps for an order and stays blank, additional
-- services, posting card, the code of the service type given or else the configured one, number, complement, phone,
-- the order and product in the customer's reserve); else only the destination CEP, the label's bar code. The product is
-- the one given or the order's first.
CREATE OR REPLACE PROCEDURE pr_relatorio_etiqueta_postagem(IN p_cd_pedido_venda INT, IN p_cd_tipo_servico_postagem INT, IN p_cd_produto INT,
  IN p_fg_data_matrix TINYINT(1))
BEGIN
  DECLARE v_cep VARCHAR(8);
  DECLARE v_soma INT DEFAULT 0;
  DECLARE i INT DEFAULT 1;
  SELECT LPAD(LEFT(REGEXP_REPLACE(IFNULL(e.nr_cep, ''), '[^0-9]', ''), 8), 8, '0') INTO v_cep
    FROM tb_pedido_venda pv
    LEFT JOIN tb_endereco e ON e.cd_endereco = IFNULL(pv.cd_endereco_entrega, (SELECT MIN(x.cd_endereco) FROM tb_endereco x
                                                       WHERE x.ds_dono = 'cliente' AND x.cd_dono = pv.cd_cliente))
   WHERE pv.cd_pedido_venda = p_cd_pedido_venda;
  WHILE i <= 8 DO
    SET v_soma = v_soma + CAST(SUBSTRING(IFNULL(v_cep, '00000000'), i, 1) AS INT);
    SET i = i + 1;
  END WHILE;
  SELECT pv.cd_pedido_venda, pr.cd_produto, pr.nr_codigo_produto, pr.ds_produto, c.ds_razao_social, e.ds_endereco, e.nr_numero, e.ds_complemento,
         e.ds_bairro, e.ds_cidade, e.ds_uf, e.nr_cep, COALESCE(t.nr_codigo_tipo_servico_etiqueta, cfg2.ds_sigep_codigo_servico) AS nr_codigo_servico,
         CAST(CASE WHEN IFNULL(p_fg_data_matrix, 0) = 1 THEN CONCAT(
           v_cep, LPAD(LEFT(REGEXP_REPLACE(IFNULL(e.nr_numero, ''), '[^0-9]', ''), 5), 5, '0'),
           LPAD(LEFT(REGEXP_REPLACE(IFNULL(cfg.nr_cep, ''), '[^0-9]', ''), 8), 8, '0'),
           LPAD(LEFT(REGEXP_REPLACE(IFNULL(cfg.nr_numero, ''), '[^0-9]', ''), 5), 5, '0'),
           (10 - v_soma MOD 10) MOD 10, '51', REPEAT(' ', 13), '0000000000',
           LPAD(LEFT(REGEXP_REPLACE(IFNULL(cfg2.ds_sigep_cartao_postagem, ''), '[^0-9]', ''), 10), 10, '0'),
           LPAD(LEFT(REGEXP_REPLACE(IFNULL(COALESCE(t.nr_codigo_tipo_servico_etiqueta, cfg2.ds_sigep_codigo_servico), ''), '[^0-9]', ''), 5), 5, '0'), '00',
           LPAD(LEFT(REGEXP_REPLACE(IFNULL(e.nr_numero, ''), '[^0-9]', ''), 5), 5, '0'), RPAD(LEFT(IFNULL(e.ds_complemento, ''), 20), 20, ' '), '00000',
           LPAD(LEFT(CONCAT(IFNULL(tel.nr_ddd, ''), REGEXP_REPLACE(IFNULL(tel.nr_telefone, ''), '[^0-9]', '')), 12), 12, '0'),
           '-00.000000', '-00.000000', '|', RPAD(LEFT(CONCAT(pv.cd_pedido_venda, ' ', IFNULL(pr.nr_codigo_produto, '')), 30), 30, ' '))
         ELSE v_cep END AS CHAR(200)) AS ds_data_matrix
    FROM tb_pedido_venda pv
    LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente
    LEFT JOIN tb_endereco e ON e.cd_endereco = IFNULL(pv.cd_endereco_entrega, (SELECT MIN(x.cd_endereco) FROM tb_endereco x
                                                       WHERE x.ds_dono = 'cliente' AND x.cd_dono = pv.cd_cliente))
    LEFT JOIN tb_telefone tel ON tel.cd_telefone = IFNULL(pv.cd_telefone_entrega, pv.cd_telefone)
    LEFT JOIN tb_produto pr ON pr.cd_produto = IFNULL(p_cd_produto, (SELECT MIN(x.cd_produto) FROM tb_pedido_venda_produto x
                                                      WHERE x.cd_pedido_venda = pv.cd_pedido_venda))
    LEFT JOIN tb_tipo_servico_etiqueta t ON t.cd_tipo_servico_etiqueta = p_cd_tipo_servico_postagem
    LEFT JOIN tb_configuracao cfg ON cfg.cd_configuracao = 1
    LEFT JOIN tb_configuracao_2 cfg2 ON cfg2.cd_configuracao_2 = 1
   WHERE pv.cd_pedido_venda = p_cd_pedido_venda;
END$$

-- braveLia.Relatorios servicoConjugada and servicoConjugadaHorizontal: the design-time data source of the service section
-- ("pr_segmento_terceirista_relatorio_ordem_producao 69"; NotaFiscalVertical gives servicoConjugada its invoice's
-- pr_relatorio_nota_fiscal_conjugada_servico_detalhe at run time): a production order's items with their product, quantity
-- and the unit price of their sales-order line, and the fields the section binds: the company's municipal registration,
-- the items' total and its ISS at the rate of the order's last invoice (0 before one).
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_relatorio_ordem_producao(IN p_cd_ordem_producao INT)
BEGIN
  DECLARE v_aliquota DECIMAL(18,4) DEFAULT IFNULL((SELECT f.nr_aliquota_iss FROM tb_ordem_producao op
    JOIN tb_faturamento_pedido_venda fp ON fp.cd_pedido_venda = op.cd_pedido_venda
    JOIN tb_faturamento f ON f.cd_faturamento = fp.cd_faturamento AND f.fg_cancelado = 0
   WHERE op.cd_ordem_producao = p_cd_ordem_producao ORDER BY f.cd_faturamento DESC LIMIT 1), 0);
  SELECT x.*, CAST(x.nr_quantidade * x.vlr_unitario AS DECIMAL(18,4)) AS vlr_total, cfg.nr_IM AS nr_inscricao_municipal,
         CAST(SUM(x.nr_quantidade * x.vlr_unitario) OVER () AS DECIMAL(18,4)) AS vlr_total_servicos,
         CAST(ROUND(SUM(x.nr_quantidade * x.vlr_unitario) OVER () * v_aliquota / 100, 2) AS DECIMAL(18,4)) AS vlr_total_iss
    FROM (SELECT op.cd_ordem_producao, op.cd_pedido_venda, i.cd_ordem_producao_item, i.cd_produto, p.nr_codigo_produto, p.ds_produto, i.nr_lote,
                 CAST(IFNULL(i.nr_quantidade, 0) AS DECIMAL(18,4)) AS nr_quantidade,
                 CAST(IFNULL((SELECT MAX(v.vlr_unitario) FROM tb_pedido_venda_produto v WHERE v.cd_pedido_venda = IFNULL(i.cd_pedido_venda, op.cd_pedido_venda)
                                AND v.cd_produto = i.cd_produto), 0) AS DECIMAL(18,4)) AS vlr_unitario
            FROM tb_ordem_producao op
            JOIN tb_ordem_producao_item i ON i.cd_ordem_producao = op.cd_ordem_producao
            LEFT JOIN tb_produto p ON p.cd_produto = i.cd_produto
           WHERE op.cd_ordem_producao = p_cd_ordem_producao) x
    LEFT JOIN tb_configuracao cfg ON cfg.cd_configuracao = 1
   ORDER BY x.cd_ordem_producao_item;
END$$

-- clsRelatorios.PesquisaGeralAgendamento: the follow-ups (visits and calls): recorded (attendance) dates, who recorded
-- them, customer, product, scheduled dates.
CREATE OR REPLACE PROCEDURE pr_relatorio_geral_agendamento(IN p_dt_atendimento_inicial DATETIME, IN p_dt_atendimento_final DATETIME,
  IN p_cd_usuario_inclusao INT, IN p_cd_cliente INT, IN p_cd_produto INT, IN p_dt_agendamento_inicial DATETIME, IN p_dt_agendamento_final DATETIME)
BEGIN
  SELECT f.cd_followup, f.dt_inclusao AS dt_atendimento, f.dt_agendado, f.dt_retorno, f.cd_usuario_inclusao, pu.ds_nome AS ds_usuario_inclusao,
         f.cd_cliente, c.ds_razao_social, f.cd_produto, p.nr_codigo_produto, p.ds_produto, f.cd_tipo_visita, tv.ds_tipo_visita,
         f.cd_tipo_resultado_visita, tr.ds_tipo_resultado_visita, f.cd_responsavel, pr.ds_nome AS ds_responsavel, f.fg_visitou, f.ds_descricao
    FROM tb_followup f
    LEFT JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente
    LEFT JOIN tb_produto p ON p.cd_produto = f.cd_produto
    LEFT JOIN tb_tipo_visita tv ON tv.cd_tipo_visita = f.cd_tipo_visita
    LEFT JOIN tb_tipo_resultado_visita tr ON tr.cd_tipo_resultado_visita = f.cd_tipo_resultado_visita
    LEFT JOIN tb_usuario u ON u.cd_usuario = f.cd_usuario_inclusao LEFT JOIN tb_pessoa pu ON pu.cd_pessoa = u.cd_pessoa
    LEFT JOIN tb_usuario ur ON ur.cd_usuario = f.cd_responsavel LEFT JOIN tb_pessoa pr ON pr.cd_pessoa = ur.cd_pessoa
   WHERE (p_dt_atendimento_inicial IS NULL OR f.dt_inclusao >= p_dt_atendimento_inicial)
     AND (p_dt_atendimento_final IS NULL OR f.dt_inclusao < p_dt_atendimento_final + INTERVAL 1 DAY)
     AND (p_cd_usuario_inclusao IS NULL OR f.cd_usuario_inclusao = p_cd_usuario_inclusao) AND (p_cd_cliente IS NULL OR f.cd_cliente = p_cd_cliente)
     AND (p_cd_produto IS NULL OR f.cd_produto = p_cd_produto)
     AND (p_dt_agendamento_inicial IS NULL OR f.dt_agendado >= p_dt_agendamento_inicial)
     AND (p_dt_agendamento_final IS NULL OR f.dt_agendado < p_dt_agendamento_final + INTERVAL 1 DAY)
   ORDER BY f.dt_agendado, f.cd_followup;
END$$

-- clsRelatorios.PesquisaConversao: a salesperson's conversion in the reference month: the quotes they entered and the sales
-- orders made of them, and their orders: the user, else the users under the chief (and the chief), else everyone.
CREATE OR REPLACE PROCEDURE pr_relatorio_conversao_vendas(IN p_dt_referencia DATETIME, IN p_cd_usuario_chefe INT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_de DATE DEFAULT DATE_FORMAT(IFNULL(p_dt_referencia, CURDATE()), '%Y-%m-01');
  SELECT u.cd_usuario, pe.ds_nome, u.cd_usuario_chefe,
         CAST((SELECT COUNT(*) FROM tb_orcamento o WHERE o.cd_usuario_inclusao = u.cd_usuario AND o.dt_inclusao >= v_de
                 AND o.dt_inclusao < v_de + INTERVAL 1 MONTH) AS INT) AS nr_orcamentos,
         CAST((SELECT COUNT(DISTINCT pv.cd_orcamento) FROM tb_pedido_venda pv JOIN tb_orcamento o ON o.cd_orcamento = pv.cd_orcamento
                WHERE o.cd_usuario_inclusao = u.cd_usuario AND o.dt_inclusao >= v_de AND o.dt_inclusao < v_de + INTERVAL 1 MONTH) AS INT) AS nr_orcamentos_convertidos,
         CAST((SELECT COUNT(*) FROM tb_pedido_venda pv WHERE pv.cd_usuario_inclusao = u.cd_usuario AND pv.dt_inclusao >= v_de
                 AND pv.dt_inclusao < v_de + INTERVAL 1 MONTH) AS INT) AS nr_pedidos,
         CAST(IFNULL((SELECT SUM(pv.vlr_total) FROM tb_pedido_venda pv WHERE pv.cd_usuario_inclusao = u.cd_usuario AND pv.dt_inclusao >= v_de
                 AND pv.dt_inclusao < v_de + INTERVAL 1 MONTH), 0) AS DECIMAL(18,4)) AS vlr_pedidos
    FROM tb_usuario u LEFT JOIN tb_pessoa pe ON pe.cd_pessoa = u.cd_pessoa
   WHERE (p_cd_usuario IS NULL OR u.cd_usuario = p_cd_usuario)
     AND (p_cd_usuario_chefe IS NULL OR u.cd_usuario_chefe = p_cd_usuario_chefe OR u.cd_usuario = p_cd_usuario_chefe)
   ORDER BY pe.ds_nome;
END$$

-- clsRelatorios.PesquisarAcompanhamentoCorreios: the objects of the Correios' files, each tied to its sales order by the
-- posting code (nr_codigo_postagem_vipp, the sender's reference: the order's code): customer, marketplace order
-- (cd_pedido_venda_site), invoice number, cost centre (the order's point of sale), tracking code, posting, deadline
-- (posting plus the days of nr_prazo_correios) and delivery dates.
CREATE OR REPLACE PROCEDURE pr_relatorio_acompanhamento_correios(IN p_cd_cliente INT, IN p_cd_pedido_site INT, IN p_nr_nota_fiscal INT,
  IN p_cd_centro_custo INT, IN p_nr_objeto VARCHAR(20), IN p_dt_postagem_inicial DATETIME, IN p_dt_postagem_final DATETIME,
  IN p_dt_limite_inicial DATETIME, IN p_dt_limite_final DATETIME, IN p_dt_entrega_inicial DATETIME, IN p_dt_entrega_final DATETIME)
BEGIN
  SELECT x.* FROM (
    SELECT a.cd_arquivo_correios, a.nr_objeto, a.nr_codigo_postagem_vipp, a.vlr_postagem_correios, a.nr_prazo_correios, a.status_postagem_correios,
           a.dt_evento_correios, a.ds_evento_correios, a.dt_postagem_correios, a.dt_entrega_correios,
           a.dt_postagem_correios + INTERVAL IFNULL(CAST(NULLIF(REGEXP_REPLACE(a.nr_prazo_correios, '[^0-9]', ''), '') AS INT), 0) DAY AS dt_limite_entrega,
           pv.cd_pedido_venda, pv.cd_pedido_venda_site, pv.cd_centro_custo_pdv, pv.cd_cliente, c.ds_razao_social,
           (SELECT MIN(f.nr_nota_fiscal) FROM tb_faturamento_pedido_venda fp JOIN tb_faturamento f ON f.cd_faturamento = fp.cd_faturamento
             WHERE fp.cd_pedido_venda = pv.cd_pedido_venda AND IFNULL(f.fg_cancelado, 0) = 0) AS nr_nota_fiscal
      FROM tb_arquivo_correios a
      LEFT JOIN tb_pedido_venda pv ON CAST(pv.cd_pedido_venda AS CHAR) = a.nr_codigo_postagem_vipp
      LEFT JOIN tb_cliente c ON c.cd_cliente = pv.cd_cliente) x
   WHERE (p_cd_cliente IS NULL OR x.cd_cliente = p_cd_cliente) AND (p_cd_pedido_site IS NULL OR x.cd_pedido_venda_site = CAST(p_cd_pedido_site AS CHAR))
     AND (p_nr_nota_fiscal IS NULL OR x.nr_nota_fiscal = p_nr_nota_fiscal) AND (p_cd_centro_custo IS NULL OR x.cd_centro_custo_pdv = p_cd_centro_custo)
     AND (p_nr_objeto IS NULL OR x.nr_objeto = p_nr_objeto)
     AND (p_dt_postagem_inicial IS NULL OR x.dt_postagem_correios >= p_dt_postagem_inicial)
     AND (p_dt_postagem_final IS NULL OR x.dt_postagem_correios < p_dt_postagem_final + INTERVAL 1 DAY)
     AND (p_dt_limite_inicial IS NULL OR x.dt_limite_entrega >= p_dt_limite_inicial)
     AND (p_dt_limite_final IS NULL OR x.dt_limite_entrega < p_dt_limite_final + INTERVAL 1 DAY)
     AND (p_dt_entrega_inicial IS NULL OR x.dt_entrega_correios >= p_dt_entrega_inicial)
     AND (p_dt_entrega_final IS NULL OR x.dt_entrega_correios < p_dt_entrega_final + INTERVAL 1 DAY)
   ORDER BY x.dt_postagem_correios, x.nr_objeto;
END$$

-- ===================================================================== SqlHelper reports: data for the BI database

-- clsRelatorios.RelatorioDisponibilizacaoDadosVendasBI: the sales order lines, a page at a time (Table1: the total):
-- customer CPF or CNPJ (punctuation ignored), order dates, product code, the store's order code, status (codes separated
-- by commas).
CREATE OR REPLACE PROCEDURE pr_relatorio_disponibilizacao_dados_vendas(IN p_nr_cpf VARCHAR(20), IN p_nr_cnpj VARCHAR(20), IN p_dt_pedido_inicial DATETIME,
  IN p_dt_pedido_final DATETIME, IN p_nr_codigo_produto VARCHAR(50), IN p_cd_pedido_venda_site VARCHAR(200), IN p_ds_status VARCHAR(100),
  IN p_page INT, IN p_pagesize INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_bi;
  CREATE TEMPORARY TABLE tmp_bi AS
    SELECT v.cd_pedido_venda, pv.cd_pedido_venda_site, v.dt_pedido, v.dt_entrega, v.ind_status_pedido_venda, v.cd_cliente, v.ds_razao_social,
           c.nr_cpf, c.nr_cnpj, v.ds_cidade, v.ds_uf, v.cd_executivo_conta, v.ds_executivo_conta, v.cd_pedido_venda_produto, v.cd_produto,
           v.nr_codigo_produto, v.ds_produto, v.nr_quantidade, v.vlr_unitario, v.vlr_total
      FROM vw_relatorio_venda_item v
      JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = v.cd_pedido_venda
      LEFT JOIN tb_cliente c ON c.cd_cliente = v.cd_cliente
     WHERE (p_nr_cpf IS NULL OR REGEXP_REPLACE(IFNULL(c.nr_cpf, ''), '[^0-9]', '') = REGEXP_REPLACE(p_nr_cpf, '[^0-9]', ''))
       AND (p_nr_cnpj IS NULL OR REGEXP_REPLACE(IFNULL(c.nr_cnpj, ''), '[^0-9]', '') = REGEXP_REPLACE(p_nr_cnpj, '[^0-9]', ''))
       AND (p_dt_pedido_inicial IS NULL OR v.dt_pedido >= p_dt_pedido_inicial) AND (p_dt_pedido_final IS NULL OR v.dt_pedido < p_dt_pedido_final + INTERVAL 1 DAY)
       AND (p_nr_codigo_produto IS NULL OR v.nr_codigo_produto = p_nr_codigo_produto)
       AND (p_cd_pedido_venda_site IS NULL OR pv.cd_pedido_venda_site = p_cd_pedido_venda_site)
       AND (p_ds_status IS NULL OR FIND_IN_SET(v.ind_status_pedido_venda, REPLACE(p_ds_status, ' ', '')) > 0);
  SELECT t.* FROM tmp_bi t ORDER BY t.dt_pedido, t.cd_pedido_venda, t.cd_pedido_venda_produto LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_bi;
  DROP TEMPORARY TABLE tmp_bi;
END$$

-- clsRelatorios.RelatorioDisponibilizacaoDadosFaturamentoBI: the invoice lines, a page at a time (Table1: the total):
-- customer CPF or CNPJ, emission dates, product code, the store's order code, movement ('E' or 0 entries, 'S' or 1 exits).
CREATE OR REPLACE PROCEDURE pr_relatorio_disponibilizacao_dados_faturamento(IN p_nr_cpf VARCHAR(20), IN p_nr_cnpj VARCHAR(20), IN p_dt_emissao_inicial DATETIME,
  IN p_dt_emissao_final DATETIME, IN p_nr_codigo_produto VARCHAR(50), IN p_cd_pedido_venda_site VARCHAR(200), IN p_ds_tipo_movimentacao VARCHAR(20),
  IN p_page INT, IN p_pagesize INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DECLARE v_movimentacao INT DEFAULT CASE UPPER(LEFT(IFNULL(p_ds_tipo_movimentacao, ''), 1)) WHEN 'E' THEN 0 WHEN '0' THEN 0 WHEN 'S' THEN 1 WHEN '1' THEN 1 END;
  DROP TEMPORARY TABLE IF EXISTS tmp_bi;
  CREATE TEMPORARY TABLE tmp_bi AS
    SELECT v.cd_faturamento, v.nr_nota_fiscal, v.nr_serie, v.dt_emissao, v.ind_movimentacao, v.cd_pedido_venda, pv.cd_pedido_venda_site, v.cd_cliente,
           v.ds_razao_social, v.nr_cpf, v.nr_cnpj, v.cd_faturamento_linha, v.cd_produto, v.nr_codigo_produto, v.ds_produto, v.nr_codigo_cfop,
           v.nr_quantidade, v.vlr_unitario, v.vlr_total, v.vlr_icms, v.vlr_ipi, v.vlr_PIS, v.vlr_COFINS
      FROM vw_relatorio_faturamento_item v
      LEFT JOIN tb_pedido_venda pv ON pv.cd_pedido_venda = v.cd_pedido_venda
     WHERE (p_nr_cpf IS NULL OR REGEXP_REPLACE(IFNULL(v.nr_cpf, ''), '[^0-9]', '') = REGEXP_REPLACE(p_nr_cpf, '[^0-9]', ''))
       AND (p_nr_cnpj IS NULL OR REGEXP_REPLACE(IFNULL(v.nr_cnpj, ''), '[^0-9]', '') = REGEXP_REPLACE(p_nr_cnpj, '[^0-9]', ''))
       AND (p_dt_emissao_inicial IS NULL OR v.dt_emissao >= p_dt_emissao_inicial)
       AND (p_dt_emissao_final IS NULL OR v.dt_emissao < p_dt_emissao_final + INTERVAL 1 DAY)
       AND (p_nr_codigo_produto IS NULL OR v.nr_codigo_produto = p_nr_codigo_produto)
       AND (p_cd_pedido_venda_site IS NULL OR pv.cd_pedido_venda_site = p_cd_pedido_venda_site)
       AND (v_movimentacao IS NULL OR v.ind_movimentacao = v_movimentacao);
  SELECT t.* FROM tmp_bi t ORDER BY t.dt_emissao, t.nr_nota_fiscal, t.cd_faturamento_linha LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_bi;
  DROP TEMPORARY TABLE tmp_bi;
END$$

-- clsRelatorios.RelatorioDisponibilizacaoDadosFinanceiroBI: the payable and receivable instalments, a page at a time (Table1:
-- the total): the person's CPF or CNPJ, issue, due (prevista), settlement (realizada) and expense dates, the payment form
-- (document type's description, part of it), sales order, purchase order, p_ds_tipo 'P' payables, 'R' receivables, else both.
CREATE OR REPLACE PROCEDURE pr_relatorio_disponibilizacao_dados_financeiro(IN p_nr_cpf VARCHAR(20), IN p_nr_cnpj VARCHAR(20), IN p_dt_emissao_inicial DATETIME,
  IN p_dt_emissao_final DATETIME, IN p_dt_prevista_inicial DATETIME, IN p_dt_prevista_final DATETIME, IN p_dt_realizada_inicial DATETIME,
  IN p_dt_realizada_final DATETIME, IN p_dt_despesa_inicial DATETIME, IN p_dt_despesa_final DATETIME, IN p_ds_forma_pagamento VARCHAR(100),
  IN p_cd_pedido_venda INT, IN p_cd_pedido_compra INT, IN p_ds_tipo VARCHAR(20), IN p_page INT, IN p_pagesize INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DECLARE v_tipo CHAR(1) DEFAULT UPPER(LEFT(IFNULL(p_ds_tipo, ''), 1));
  DROP TEMPORARY TABLE IF EXISTS tmp_bi;
  CREATE TEMPORARY TABLE tmp_bi AS
    SELECT x.*, td.ds_tipo_documento AS ds_forma_pagamento FROM (
      SELECT 'P' AS ds_tipo, v.cd_conta_pagar AS cd_conta, v.cd_conta_pagar_parcela AS cd_parcela, v.cd_fornecedor AS cd_pessoa, v.ds_razao_social,
             f.nr_cpf, f.nr_cnpj, CAST(NULL AS INT) AS cd_pedido_venda, cp.cd_pedido_compra, v.nr_documento, v.nr_numero, v.dt_emissao, v.dt_despesa,
             v.dt_parcela AS dt_prevista, v.dt_pagamento AS dt_realizada, v.vlr_parcela, v.vlr_pago AS vlr_realizado,
             IFNULL(v.cd_tipo_documento_parcela, v.cd_tipo_documento) AS cd_tipo_documento
        FROM vw_relatorio_conta_pagar_parcela v JOIN tb_conta_pagar cp ON cp.cd_conta_pagar = v.cd_conta_pagar
        LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = v.cd_fornecedor
       WHERE v_tipo <> 'R'
      UNION ALL
      SELECT 'R', r.cd_conta_receber, r.cd_conta_receber_parcela, r.cd_cliente, r.ds_razao_social, c.nr_cpf, c.nr_cnpj, r.cd_pedido_venda, NULL,
             r.nr_documento, r.nr_numero, r.dt_emissao, r.dt_despesa, r.dt_parcela, r.dt_recebimento, r.vlr_parcela, r.vlr_recebido,
             IFNULL(r.cd_tipo_documento_parcela, r.cd_tipo_documento)
        FROM vw_relatorio_conta_receber_parcela r LEFT JOIN tb_cliente c ON c.cd_cliente = r.cd_cliente
       WHERE v_tipo <> 'P') x
      LEFT JOIN tb_tipo_documento td ON td.cd_tipo_documento = x.cd_tipo_documento
     WHERE (p_nr_cpf IS NULL OR REGEXP_REPLACE(IFNULL(x.nr_cpf, ''), '[^0-9]', '') = REGEXP_REPLACE(p_nr_cpf, '[^0-9]', ''))
       AND (p_nr_cnpj IS NULL OR REGEXP_REPLACE(IFNULL(x.nr_cnpj, ''), '[^0-9]', '') = REGEXP_REPLACE(p_nr_cnpj, '[^0-9]', ''))
       AND (p_dt_emissao_inicial IS NULL OR x.dt_emissao >= p_dt_emissao_inicial) AND (p_dt_emissao_final IS NULL OR x.dt_emissao < p_dt_emissao_final + INTERVAL 1 DAY)
       AND (p_dt_prevista_inicial IS NULL OR x.dt_prevista >= p_dt_prevista_inicial) AND (p_dt_prevista_final IS NULL OR x.dt_prevista < p_dt_prevista_final + INTERVAL 1 DAY)
       AND (p_dt_realizada_inicial IS NULL OR x.dt_realizada >= p_dt_realizada_inicial)
       AND (p_dt_realizada_final IS NULL OR x.dt_realizada < p_dt_realizada_final + INTERVAL 1 DAY)
       AND (p_dt_despesa_inicial IS NULL OR x.dt_despesa >= p_dt_despesa_inicial) AND (p_dt_despesa_final IS NULL OR x.dt_despesa < p_dt_despesa_final + INTERVAL 1 DAY)
       AND (p_ds_forma_pagamento IS NULL OR td.ds_tipo_documento LIKE CONCAT('%', p_ds_forma_pagamento, '%'))
       AND (p_cd_pedido_venda IS NULL OR x.cd_pedido_venda = p_cd_pedido_venda) AND (p_cd_pedido_compra IS NULL OR x.cd_pedido_compra = p_cd_pedido_compra);
  SELECT t.* FROM tmp_bi t ORDER BY t.dt_prevista, t.ds_tipo, t.cd_parcela LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_bi;
  DROP TEMPORARY TABLE tmp_bi;
END$$

-- clsRelatorios.RelatorioDisponibilizacaoDadosClientesBI: the customers, a page at a time (Table1: the total): company and
-- trade name (part of them), CPF, CNPJ, registration dates, type, group and region (code or description), country code,
-- active, code, tax regime (code).
CREATE OR REPLACE PROCEDURE pr_relatorio_disponibilizacao_dados_cliente(IN p_ds_razao_social VARCHAR(200), IN p_ds_nome_fantasia VARCHAR(200),
  IN p_nr_cpf VARCHAR(20), IN p_nr_cnpj VARCHAR(20), IN p_dt_cadastro_inicial DATETIME, IN p_dt_cadastro_final DATETIME, IN p_ds_tipo_cliente VARCHAR(100),
  IN p_ds_grupo_cliente VARCHAR(100), IN p_ds_pais VARCHAR(100), IN p_fg_ativo TINYINT(1), IN p_cd_cliente INT, IN p_ds_apuracao_fiscal VARCHAR(50),
  IN p_ds_regiao VARCHAR(100), IN p_page INT, IN p_pagesize INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DROP TEMPORARY TABLE IF EXISTS tmp_bi;
  CREATE TEMPORARY TABLE tmp_bi AS
    SELECT c.cd_cliente, c.ds_razao_social, c.ds_nome_fantasia, c.nr_cpf, c.nr_cnpj, c.nr_inscricao_estadual, c.dt_inclusao AS dt_cadastro,
           c.cd_tipo_cliente, t.ds_tipo_cliente, c.cd_grupo_cliente, g.ds_grupo_cliente, c.cd_regiao, r.ds_regiao, c.cd_pais, c.fg_ativo,
           c.ind_apuracao_fiscal, e.ds_endereco, e.nr_numero, e.ds_bairro, e.ds_cidade, e.ds_uf, e.nr_cep
      FROM tb_cliente c
      LEFT JOIN tb_tipo_cliente t ON t.cd_tipo_cliente = c.cd_tipo_cliente
      LEFT JOIN tb_grupo_cliente g ON g.cd_grupo_cliente = c.cd_grupo_cliente
      LEFT JOIN tb_regiao r ON r.cd_regiao = c.cd_regiao
      LEFT JOIN tb_endereco e ON e.cd_endereco = (SELECT MIN(x.cd_endereco) FROM tb_endereco x WHERE x.ds_dono = 'cliente' AND x.cd_dono = c.cd_cliente)
     WHERE (p_ds_razao_social IS NULL OR c.ds_razao_social LIKE CONCAT('%', p_ds_razao_social, '%'))
       AND (p_ds_nome_fantasia IS NULL OR c.ds_nome_fantasia LIKE CONCAT('%', p_ds_nome_fantasia, '%'))
       AND (p_nr_cpf IS NULL OR REGEXP_REPLACE(IFNULL(c.nr_cpf, ''), '[^0-9]', '') = REGEXP_REPLACE(p_nr_cpf, '[^0-9]', ''))
       AND (p_nr_cnpj IS NULL OR REGEXP_REPLACE(IFNULL(c.nr_cnpj, ''), '[^0-9]', '') = REGEXP_REPLACE(p_nr_cnpj, '[^0-9]', ''))
       AND (p_dt_cadastro_inicial IS NULL OR c.dt_inclusao >= p_dt_cadastro_inicial) AND (p_dt_cadastro_final IS NULL OR c.dt_inclusao < p_dt_cadastro_final + INTERVAL 1 DAY)
       AND (p_ds_tipo_cliente IS NULL OR CAST(c.cd_tipo_cliente AS CHAR) = p_ds_tipo_cliente OR t.ds_tipo_cliente = p_ds_tipo_cliente)
       AND (p_ds_grupo_cliente IS NULL OR CAST(c.cd_grupo_cliente AS CHAR) = p_ds_grupo_cliente OR g.ds_grupo_cliente = p_ds_grupo_cliente)
       AND (p_ds_pais IS NULL OR CAST(c.cd_pais AS CHAR) = p_ds_pais) AND (p_fg_ativo IS NULL OR IFNULL(c.fg_ativo, 1) = p_fg_ativo)
       AND (p_cd_cliente IS NULL OR c.cd_cliente = p_cd_cliente)
       AND (p_ds_apuracao_fiscal IS NULL OR CAST(c.ind_apuracao_fiscal AS CHAR) = p_ds_apuracao_fiscal)
       AND (p_ds_regiao IS NULL OR CAST(c.cd_regiao AS CHAR) = p_ds_regiao OR r.ds_regiao = p_ds_regiao);
  SELECT t.* FROM tmp_bi t ORDER BY t.ds_razao_social, t.cd_cliente LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_bi;
  DROP TEMPORARY TABLE tmp_bi;
END$$

-- clsRelatorios.RelatorioDisponibilizacaoDadosEstoqueBI: the balances a stock (inventory) and item, a page at a time
-- (Table1: the total): product code, type and category (code or description), p_ds_tipo_registro 'P' products, 'M' raw
-- materials, else both, inventory (codes separated by commas); no landed table holds a brand (taken and not applied).
CREATE OR REPLACE PROCEDURE pr_relatorio_disponibilizacao_dados_estoque(IN p_nr_codigo_produto VARCHAR(50), IN p_ds_tipo_produto VARCHAR(100),
  IN p_ds_marca VARCHAR(100), IN p_ds_categoria VARCHAR(100), IN p_ds_tipo_registro VARCHAR(20), IN p_ds_inventario VARCHAR(1000), IN p_page INT,
  IN p_pagesize INT)
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  DECLARE v_registro CHAR(1) DEFAULT UPPER(LEFT(IFNULL(p_ds_tipo_registro, ''), 1));
  DROP TEMPORARY TABLE IF EXISTS tmp_bi;
  CREATE TEMPORARY TABLE tmp_bi AS
    SELECT e.cd_estoque, e.cd_inventario, IF(e.cd_materia_prima IS NULL, 'P', 'M') AS ds_tipo_registro, e.cd_produto, e.cd_materia_prima,
           COALESCE(p.nr_codigo_produto, m.nr_codigo_materia_prima) AS nr_codigo, COALESCE(p.ds_produto, m.ds_materia_prima) AS ds_descricao,
           p.ind_tipo AS cd_tipo_produto, t.ds_tipo_produto, p.cd_categoria, c.ds_categoria_produto, e.nr_quantidade_atual, e.dt_alteracao
      FROM tb_estoque e
      LEFT JOIN tb_produto p ON p.cd_produto = e.cd_produto
      LEFT JOIN tb_materia_prima m ON m.cd_materia_prima = e.cd_materia_prima
      LEFT JOIN tb_tipo_produto t ON t.cd_tipo_produto = p.ind_tipo
      LEFT JOIN tb_categoria_produto c ON c.cd_categoria_produto = p.cd_categoria
     WHERE (v_registro NOT IN ('P', 'M') OR IF(e.cd_materia_prima IS NULL, 'P', 'M') = v_registro)
       AND (p_nr_codigo_produto IS NULL OR COALESCE(p.nr_codigo_produto, m.nr_codigo_materia_prima) = p_nr_codigo_produto)
       AND (p_ds_tipo_produto IS NULL OR CAST(p.ind_tipo AS CHAR) = p_ds_tipo_produto OR t.ds_tipo_produto = p_ds_tipo_produto)
       AND (p_ds_categoria IS NULL OR CAST(p.cd_categoria AS CHAR) = p_ds_categoria OR c.ds_categoria_produto = p_ds_categoria)
       AND (IFNULL(p_ds_inventario, '') = '' OR FIND_IN_SET(e.cd_inventario, REPLACE(p_ds_inventario, ' ', '')) > 0);
  SELECT t.* FROM tmp_bi t ORDER BY t.ds_descricao, t.cd_inventario LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM tmp_bi;
  DROP TEMPORARY TABLE tmp_bi;
END$$

-- ===================================================================== clsGrafico

-- DadosMateriasPrimasMaisVendidas: the ten raw materials most used (taken out of stock) in the period.
CREATE OR REPLACE PROCEDURE pr_grafico_materia_prima_maisvendidas(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  SELECT mp.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima, CAST(SUM(m.nr_quantidade) AS DECIMAL(18,3)) AS total
    FROM tb_estoque_movimentacao m JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
   WHERE m.ind_movimentacao = 1 AND (p_dt_inicial IS NULL OR m.dt_movimentacao >= p_dt_inicial) AND (p_dt_final IS NULL OR m.dt_movimentacao <= p_dt_final)
   GROUP BY mp.cd_materia_prima, mp.nr_codigo_materia_prima, mp.ds_materia_prima
   ORDER BY total DESC, mp.nr_codigo_materia_prima LIMIT 10;
END$$

-- DadosOrcadoRealizado: the year's budget against the payables an account type (previsto, realizado).
CREATE OR REPLACE PROCEDURE pr_grafico_orcamento_orcadorealizado(IN p_nr_ano INT)
BEGIN
  CALL pr_relatorio_budget_dados(IFNULL(p_nr_ano, YEAR(CURDATE())), NULL, NULL, 1, NULL, NULL, NULL, NULL);
  SELECT b.cd_tipo_conta_contabil, IFNULL(b.ds_tipo_conta_contabil, 'Sem tipo') AS ds_tipo_conta_contabil,
         CAST(SUM(b.vlr_previsto) AS DECIMAL(18,2)) AS previsto, CAST(SUM(b.vlr_realizado) AS DECIMAL(18,2)) AS realizado
    FROM tmp_budget b GROUP BY b.cd_tipo_conta_contabil, b.ds_tipo_conta_contabil ORDER BY ds_tipo_conta_contabil;
END$$

-- RendimentoProducao: Table: what production put into stock each day (dt_dia) of the month (whole units); Table1: the
-- month's target (tb_ordem_producao_metas).
CREATE OR REPLACE PROCEDURE pr_grafico_rendimento_producao(IN p_dt_mes DATETIME)
BEGIN
  DECLARE v_de DATE DEFAULT DATE_FORMAT(IFNULL(p_dt_mes, CURDATE()), '%Y-%m-01');
  SELECT CAST(DAY(m.dt_movimentacao) AS INT) AS dt_dia, CAST(ROUND(SUM(m.nr_quantidade)) AS INT) AS nr_quantidade
    FROM tb_estoque_movimentacao m
   WHERE m.ind_movimentacao = 0 AND m.cd_produto IS NOT NULL AND m.cd_ordem_producao IS NOT NULL
     AND m.dt_movimentacao >= v_de AND m.dt_movimentacao < v_de + INTERVAL 1 MONTH
   GROUP BY DAY(m.dt_movimentacao) ORDER BY dt_dia;
  SELECT CAST(m.nr_quantidade AS INT) AS nr_quantidade, m.dt_meta_mensal FROM tb_ordem_producao_metas m
   WHERE IFNULL(m.fg_excluido, 0) = 0 AND m.dt_meta_mensal >= v_de AND m.dt_meta_mensal < v_de + INTERVAL 1 MONTH
   ORDER BY m.cd_ordem_producao_metas DESC LIMIT 1;
END$$

-- DadosForecastVendas: Table: the forecasts of the period (valor_forecast); Table1: what was invoiced out in it
-- (vlr_faturado); one row each, 0 when none.
CREATE OR REPLACE PROCEDURE pr_grafico_forecast_vendas(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  SELECT CAST(IFNULL(SUM(f.vlr_total), 0) AS DECIMAL(18,2)) AS valor_forecast FROM tb_forecast f
   WHERE IFNULL(f.fg_excluido, 0) = 0 AND f.dt_forecast >= p_dt_inicial AND f.dt_forecast < p_dt_final + INTERVAL 1 DAY;
  SELECT CAST(IFNULL(SUM(f.vlr_total_nf), 0) AS DECIMAL(18,2)) AS vlr_faturado FROM tb_faturamento f
   WHERE f.ind_movimentacao = 1 AND IFNULL(f.fg_cancelado, 0) = 0 AND f.dt_emissao >= p_dt_inicial AND f.dt_emissao < p_dt_final + INTERVAL 1 DAY;
END$$

-- DadosABCClientes: the ten customers invoiced most in the period.
CREATE OR REPLACE PROCEDURE pr_grafico_clientes_abc(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  SELECT f.cd_cliente, COALESCE(NULLIF(c.ds_nome_fantasia, ''), c.ds_razao_social) AS ds_nome_fantasia,
         CAST(SUM(f.vlr_total_nf) AS DECIMAL(18,2)) AS valor_faturado_reais
    FROM tb_faturamento f JOIN tb_cliente c ON c.cd_cliente = f.cd_cliente
   WHERE f.ind_movimentacao = 1 AND IFNULL(f.fg_cancelado, 0) = 0 AND f.dt_emissao >= p_dt_inicial AND f.dt_emissao <= p_dt_final
   GROUP BY f.cd_cliente, ds_nome_fantasia ORDER BY valor_faturado_reais DESC LIMIT 10;
END$$

-- DadosForcaVendasAnual: Table: the visit results of the year (one series each); Table1: the visits to the executive's
-- customers by result and month (mes 1 to 12, QTDE).
CREATE OR REPLACE PROCEDURE pr_grafico_forca_vendas_evolucao_visitas(IN p_ano INT, IN p_cd_executivo_conta INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_visitas;
  CREATE TEMPORARY TABLE tmp_visitas AS
    SELECT COALESCE(t.ds_tipo_resultado_visita, 'Sem resultado') AS ds_tipo_resultado_visita, CAST(MONTH(f.dt_agendado) AS INT) AS mes
      FROM tb_followup f
      LEFT JOIN tb_tipo_resultado_visita t ON t.cd_tipo_resultado_visita = f.cd_tipo_resultado_visita
     WHERE f.dt_agendado IS NOT NULL AND (p_ano IS NULL OR YEAR(f.dt_agendado) = p_ano)
       AND (p_cd_executivo_conta IS NULL OR EXISTS (SELECT 1 FROM tb_cliente_executivo_conta ce WHERE ce.cd_cliente = f.cd_cliente
            AND ce.cd_executivo_conta = p_cd_executivo_conta));
  SELECT DISTINCT v.ds_tipo_resultado_visita FROM tmp_visitas v ORDER BY v.ds_tipo_resultado_visita;
  SELECT v.ds_tipo_resultado_visita, v.mes, CAST(COUNT(*) AS INT) AS QTDE FROM tmp_visitas v
   GROUP BY v.ds_tipo_resultado_visita, v.mes ORDER BY v.ds_tipo_resultado_visita, v.mes;
  DROP TEMPORARY TABLE tmp_visitas;
END$$

-- retornaAnoPrevisao: the years of the expense budget (tb_previsao_despesa), and the current one.
CREATE OR REPLACE PROCEDURE pr_grafico_ano_previsao_despesa()
BEGIN
  SELECT x.nr_ano FROM (SELECT DISTINCT p.nr_ano FROM tb_previsao_despesa p WHERE p.nr_ano IS NOT NULL
                        UNION SELECT CAST(YEAR(CURDATE()) AS INT)) x ORDER BY x.nr_ano DESC;
END$$

-- The monthly series of the stock charts: tmp_grafico_serie (item, code, kind, month index 0 to 18 from twelve months
-- before the current one to six after, quantity) turned into a row an item and kind with its 19 months (the chart reads
-- the code and tipo, then every further column as a month); p_fg_top10 1 keeps the ten items of most quantity; the rows
-- from p_inicio, p_tamanho of them; p_fg_produto names the code column for products.
CREATE OR REPLACE PROCEDURE pr_grafico_serie_mensal(IN p_fg_top10 TINYINT(1), IN p_inicio INT, IN p_tamanho INT, IN p_fg_produto TINYINT(1))
BEGIN
  DELETE FROM tmp_grafico_serie WHERE nr_indice IS NULL OR nr_indice NOT BETWEEN 0 AND 18;
  IF p_fg_top10 = 1 THEN
    DROP TEMPORARY TABLE IF EXISTS tmp_grafico_top;
    CREATE TEMPORARY TABLE tmp_grafico_top AS
      SELECT s.cd_item FROM tmp_grafico_serie s GROUP BY s.cd_item ORDER BY SUM(s.nr_quantidade) DESC, s.cd_item LIMIT 10;
    DELETE s FROM tmp_grafico_serie s LEFT JOIN tmp_grafico_top t ON t.cd_item = s.cd_item WHERE t.cd_item IS NULL;
    DROP TEMPORARY TABLE tmp_grafico_top;
  END IF;
  IF p_fg_produto = 1 THEN
    SELECT s.nr_codigo AS nr_codigo_produto, s.tipo,
         CAST(SUM(IF(s.nr_indice = 0, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_01,
         CAST(SUM(IF(s.nr_indice = 1, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_02,
         CAST(SUM(IF(s.nr_indice = 2, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_03,
         CAST(SUM(IF(s.nr_indice = 3, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_04,
         CAST(SUM(IF(s.nr_indice = 4, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_05,
         CAST(SUM(IF(s.nr_indice = 5, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_06,
         CAST(SUM(IF(s.nr_indice = 6, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_07,
         CAST(SUM(IF(s.nr_indice = 7, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_08,
         CAST(SUM(IF(s.nr_indice = 8, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_09,
         CAST(SUM(IF(s.nr_indice = 9, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_10,
         CAST(SUM(IF(s.nr_indice = 10, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_11,
         CAST(SUM(IF(s.nr_indice = 11, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_12,
         CAST(SUM(IF(s.nr_indice = 12, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_13,
         CAST(SUM(IF(s.nr_indice = 13, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_14,
         CAST(SUM(IF(s.nr_indice = 14, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_15,
         CAST(SUM(IF(s.nr_indice = 15, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_16,
         CAST(SUM(IF(s.nr_indice = 16, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_17,
         CAST(SUM(IF(s.nr_indice = 17, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_18,
         CAST(SUM(IF(s.nr_indice = 18, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_19
      FROM tmp_grafico_serie s GROUP BY s.cd_item, s.nr_codigo, s.tipo ORDER BY s.nr_codigo, s.tipo LIMIT p_inicio, p_tamanho;
  ELSE
    SELECT s.nr_codigo AS nr_codigo_materia_prima, s.tipo,
         CAST(SUM(IF(s.nr_indice = 0, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_01,
         CAST(SUM(IF(s.nr_indice = 1, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_02,
         CAST(SUM(IF(s.nr_indice = 2, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_03,
         CAST(SUM(IF(s.nr_indice = 3, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_04,
         CAST(SUM(IF(s.nr_indice = 4, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_05,
         CAST(SUM(IF(s.nr_indice = 5, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_06,
         CAST(SUM(IF(s.nr_indice = 6, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_07,
         CAST(SUM(IF(s.nr_indice = 7, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_08,
         CAST(SUM(IF(s.nr_indice = 8, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_09,
         CAST(SUM(IF(s.nr_indice = 9, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_10,
         CAST(SUM(IF(s.nr_indice = 10, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_11,
         CAST(SUM(IF(s.nr_indice = 11, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_12,
         CAST(SUM(IF(s.nr_indice = 12, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_13,
         CAST(SUM(IF(s.nr_indice = 13, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_14,
         CAST(SUM(IF(s.nr_indice = 14, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_15,
         CAST(SUM(IF(s.nr_indice = 15, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_16,
         CAST(SUM(IF(s.nr_indice = 16, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_17,
         CAST(SUM(IF(s.nr_indice = 17, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_18,
         CAST(SUM(IF(s.nr_indice = 18, s.nr_quantidade, 0)) AS DECIMAL(18,4)) AS nr_mes_19
      FROM tmp_grafico_serie s GROUP BY s.cd_item, s.nr_codigo, s.tipo ORDER BY s.nr_codigo, s.tipo LIMIT p_inicio, p_tamanho;
  END IF;
END$$

-- The raw-material demand of the forecasts (each product's forecast line at the raw material's share of its formula), by
-- the month it is expected to be invoiced, into tmp_grafico_serie as tipo 'FCST': raw material, supplier.
CREATE OR REPLACE PROCEDURE pr_grafico_serie_forecast_materia_prima(IN p_cd_materia_prima INT, IN p_cd_fornecedor INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_grafico_serie;
  CREATE TEMPORARY TABLE tmp_grafico_serie AS
    SELECT i.cd_materia_prima AS cd_item, mp.nr_codigo_materia_prima AS nr_codigo, CAST('FCST' AS CHAR(20)) AS tipo,
           CAST(PERIOD_DIFF(DATE_FORMAT(IFNULL(fp.dt_previsao_faturamento, f.dt_forecast), '%Y%m'), DATE_FORMAT(CURDATE(), '%Y%m')) + 12 AS INT) AS nr_indice,
           CAST(fp.nr_quantidade * i.nr_perc_materia_prima / 100 AS DECIMAL(18,4)) AS nr_quantidade
      FROM tb_forecast f
      JOIN tb_forecast_produto fp ON fp.cd_forecast = f.cd_forecast
      JOIN tb_produto p ON p.cd_produto = fp.cd_produto
      JOIN tb_projeto_desenvolvimento_ingrediente i ON i.cd_projeto_desenvolvimento = p.cd_projeto_desenvolvimento AND i.cd_materia_prima IS NOT NULL
      JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima
     WHERE IFNULL(f.fg_excluido, 0) = 0 AND (p_cd_materia_prima IS NULL OR i.cd_materia_prima = p_cd_materia_prima)
       AND (p_cd_fornecedor IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_fornecedor x WHERE x.cd_materia_prima = i.cd_materia_prima
            AND x.cd_fornecedor = p_cd_fornecedor));
END$$

-- DadosForecastProducao (any kind but 1 and 2): a raw material's forecast demand against what production took of it
-- (stock exits of production orders, tipo 'Produção'), a row each with its 19 months: raw material, supplier, the ten
-- most used only (p_fg_top10 1).
CREATE OR REPLACE PROCEDURE pr_grafico_estoque_forecast(IN p_cd_materia_prima INT, IN p_cd_fornecedor INT, IN p_fg_top10 TINYINT(1))
BEGIN
  CALL pr_grafico_serie_forecast_materia_prima(p_cd_materia_prima, p_cd_fornecedor);
  INSERT INTO tmp_grafico_serie
    SELECT m.cd_materia_prima, mp.nr_codigo_materia_prima, 'Produção',
           PERIOD_DIFF(DATE_FORMAT(m.dt_movimentacao, '%Y%m'), DATE_FORMAT(CURDATE(), '%Y%m')) + 12, m.nr_quantidade
      FROM tb_estoque_movimentacao m JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
     WHERE m.ind_movimentacao = 1 AND m.cd_ordem_producao IS NOT NULL AND (p_cd_materia_prima IS NULL OR m.cd_materia_prima = p_cd_materia_prima)
       AND (p_cd_fornecedor IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_fornecedor x WHERE x.cd_materia_prima = m.cd_materia_prima
            AND x.cd_fornecedor = p_cd_fornecedor));
  CALL pr_grafico_serie_mensal(p_fg_top10, 0, 1000000, 0);
  DROP TEMPORARY TABLE tmp_grafico_serie;
END$$

-- DadosForecastProducao (kind 1): a raw material's forecast demand against the demand of the sales orders (their products
-- at the raw material's share, by order month, tipo 'Vendas'), a page at a time (Table1: the total): raw material,
-- supplier, the ten of most demand only (p_fg_top10 1), page number and size; the sort is the code's.
CREATE OR REPLACE PROCEDURE pr_forecast_consulta_paginada_produto_produto(IN p_cd_materia_prima INT, IN p_cd_fornecedor INT, IN p_fg_top10 TINYINT(1),
  IN p_page INT, IN p_pagesize INT, IN p_sortexpression VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  CALL pr_grafico_serie_forecast_materia_prima(p_cd_materia_prima, p_cd_fornecedor);
  INSERT INTO tmp_grafico_serie
    SELECT i.cd_materia_prima, mp.nr_codigo_materia_prima, 'Vendas', PERIOD_DIFF(DATE_FORMAT(v.dt_pedido, '%Y%m'), DATE_FORMAT(CURDATE(), '%Y%m')) + 12,
           IFNULL(v.nr_quantidade, 0) * i.nr_perc_materia_prima / 100
      FROM vw_relatorio_venda_item v
      JOIN tb_projeto_desenvolvimento_ingrediente i ON i.cd_projeto_desenvolvimento = v.cd_projeto_desenvolvimento AND i.cd_materia_prima IS NOT NULL
      JOIN tb_materia_prima mp ON mp.cd_materia_prima = i.cd_materia_prima
     WHERE (p_cd_materia_prima IS NULL OR i.cd_materia_prima = p_cd_materia_prima)
       AND (p_cd_fornecedor IS NULL OR EXISTS (SELECT 1 FROM tb_materia_prima_fornecedor x WHERE x.cd_materia_prima = i.cd_materia_prima
            AND x.cd_fornecedor = p_cd_fornecedor));
  CALL pr_grafico_serie_mensal(p_fg_top10, v_inicio, v_tamanho, 0);
  SELECT CAST(COUNT(*) AS INT) AS nr_total FROM (SELECT DISTINCT s.cd_item, s.tipo FROM tmp_grafico_serie s) x;
  DROP TEMPORARY TABLE tmp_grafico_serie;
END$$

-- DadosEstoque: a product's forecast (tipo 'FCST', by the month it is expected to be invoiced) against what left stock
-- (tipo 'Saída'), a row each with its 19 months: product, the ten of most quantity only (p_fg_top10 1).
CREATE OR REPLACE PROCEDURE pr_grafico_estoque_produto(IN p_cd_produto INT, IN p_fg_top10 TINYINT(1))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_grafico_serie;
  CREATE TEMPORARY TABLE tmp_grafico_serie AS
    SELECT p.cd_produto AS cd_item, p.nr_codigo_produto AS nr_codigo, CAST('FCST' AS CHAR(20)) AS tipo,
           CAST(PERIOD_DIFF(DATE_FORMAT(IFNULL(fp.dt_previsao_faturamento, f.dt_forecast), '%Y%m'), DATE_FORMAT(CURDATE(), '%Y%m')) + 12 AS INT) AS nr_indice,
           CAST(fp.nr_quantidade AS DECIMAL(18,4)) AS nr_quantidade
      FROM tb_forecast f
      JOIN tb_forecast_produto fp ON fp.cd_forecast = f.cd_forecast
      JOIN tb_produto p ON p.cd_produto = fp.cd_produto
     WHERE IFNULL(f.fg_excluido, 0) = 0 AND (p_cd_produto IS NULL OR p.cd_produto = p_cd_produto)
    UNION ALL
    SELECT p.cd_produto, p.nr_codigo_produto, 'Saída', PERIOD_DIFF(DATE_FORMAT(m.dt_movimentacao, '%Y%m'), DATE_FORMAT(CURDATE(), '%Y%m')) + 12, m.nr_quantidade
      FROM tb_estoque_movimentacao m JOIN tb_produto p ON p.cd_produto = m.cd_produto
     WHERE m.ind_movimentacao = 1 AND (p_cd_produto IS NULL OR m.cd_produto = p_cd_produto);
  CALL pr_grafico_serie_mensal(p_fg_top10, 0, 1000000, 1);
  DROP TEMPORARY TABLE tmp_grafico_serie;
END$$

DELIMITER ;
