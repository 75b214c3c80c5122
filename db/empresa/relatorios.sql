DELIMITER $$

-- Report procedures of the methods that open an OleDbConnection on v_connectionstringOleDb (clsRelatorios and the
-- Tinta, Distribuicao and Usinagem clsRelatorios). Mono has no OLE DB provider, so those methods can't run here;
-- these procedures hold the same data over the tables that landed, for the day they run. Parameters in the order the
-- methods add them (OLE DB binds by position). Sales are the sales orders (status 3, Faturado, for invoiced ones);
-- parameters about what no landed table holds (branch, logged-in user, layout switches, occurrence codes, invoice
-- numbers and fiscal operations of issued invoices) are taken and not applied. A consolidated (group of companies)
-- form is the company's own, as this database is one company.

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
-- date and value; payables on an account that moves between own accounts can be left out.
CREATE OR REPLACE PROCEDURE pr_relatorio_fluxo_dados(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_cd_banco INT,
  IN p_fg_excluir_entre_contas TINYINT(1))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_fluxo;
  CREATE TEMPORARY TABLE tmp_fluxo AS
    SELECT * FROM (
      SELECT 'R' AS ds_tipo, r.cd_conta_receber, CAST(NULL AS SIGNED) AS cd_conta_pagar, r.cd_conta_receber_parcela AS cd_parcela,
             r.ds_razao_social AS ds_nome, r.nr_documento, r.dt_parcela AS dt_vencimento, r.dt_recebimento AS dt_liquidacao,
             IFNULL(r.fg_recebido, 0) AS fg_liquidado, IF(r.fg_recebido = 1, r.dt_recebimento, r.dt_parcela) AS dt_movimento,
             CAST(IF(r.fg_recebido = 1, IFNULL(r.vlr_recebido, r.vlr_parcela), r.vlr_parcela) AS DECIMAL(18,4)) AS vlr_entrada,
             CAST(0 AS DECIMAL(18,4)) AS vlr_saida, r.cd_banco, r.ds_banco
        FROM vw_relatorio_conta_receber_parcela r
      UNION ALL
      SELECT 'P', NULL, p.cd_conta_pagar, p.cd_conta_pagar_parcela, p.ds_razao_social, p.nr_documento, p.dt_parcela, p.dt_pagamento,
             IFNULL(p.fg_pago, 0), IF(p.fg_pago = 1, p.dt_pagamento, p.dt_parcela), 0,
             IF(p.fg_pago = 1, IFNULL(p.vlr_pago, p.vlr_parcela), p.vlr_parcela), p.cd_banco, p.ds_banco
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

-- PesquisarFluxoCaixaDetalhado: each movement of the period (the dates, else the month, else the year); p_ind_previsao 1
-- only the open ones (forecast), 0 only the settled ones.
CREATE OR REPLACE PROCEDURE pr_relatorio_cash_flow_detalhado(IN p_nr_ano INT, IN p_nr_mes INT, IN p_ind_previsao INT, IN p_cd_banco INT,
  IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_fg_matriz TINYINT(1))
BEGIN
  DECLARE v_inicio DATETIME DEFAULT COALESCE(p_dt_inicial, MAKEDATE(p_nr_ano, 1) + INTERVAL (IFNULL(p_nr_mes, 1) - 1) MONTH, '1900-01-01');
  DECLARE v_fim DATETIME DEFAULT COALESCE(p_dt_final + INTERVAL 1 DAY, v_inicio + INTERVAL IF(p_nr_mes IS NULL, 12, 1) MONTH);
  CALL pr_relatorio_fluxo_dados(v_inicio, v_fim, p_cd_banco, 0);
  SELECT f.* FROM tmp_fluxo f
   WHERE p_ind_previsao IS NULL OR p_ind_previsao NOT IN (0, 1) OR f.fg_liquidado = 1 - p_ind_previsao
   ORDER BY f.dt_movimento, f.ds_tipo, f.cd_parcela;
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
  IN p_cd_categoria_produto INT, IN p_cd_tipo_materia_prima INT, IN p_vlr_custo_inicial DECIMAL(18,4), IN p_vlr_custo_final DECIMAL(18,4),
  IN p_ind_vendido TINYINT(1), IN p_data_inicial DATETIME, IN p_data_final DATETIME)
BEGIN
  CALL pr_relatorio_produto_formulacao(p_cd_cliente, p_cd_materia_prima, p_cd_categoria_produto, p_cd_tipo_materia_prima, NULL, NULL,
    p_vlr_custo_inicial, p_vlr_custo_final, p_ind_vendido, p_data_inicial, p_data_final, NULL, NULL);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_usinagem_relatorio_produto_formulacao(IN p_cd_cliente INT, IN p_cd_materia_prima INT,
  IN p_cd_categoria_produto INT, IN p_cd_tipo_materia_prima INT, IN p_vlr_custo_inicial DECIMAL(18,4), IN p_vlr_custo_final DECIMAL(18,4),
  IN p_ind_vendido TINYINT(1), IN p_data_inicial DATETIME, IN p_data_final DATETIME)
BEGIN
  CALL pr_relatorio_produto_formulacao(p_cd_cliente, p_cd_materia_prima, p_cd_categoria_produto, p_cd_tipo_materia_prima, NULL, NULL,
    p_vlr_custo_inicial, p_vlr_custo_final, p_ind_vendido, p_data_inicial, p_data_final, NULL, NULL);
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

DELIMITER ;
