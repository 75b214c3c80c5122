-- Company database: what the reports add to the other areas' tables (loaded after them, as tabelas files go in order).

-- clsRelatorios.FluxoCaixaFechamento closes a month with two flags (close the inventory, close the commissions) and the
-- user who closed it; the closing itself is tb_financeiro_fechamento's (tabelas.pagar.sql).
ALTER TABLE tb_financeiro_fechamento
  ADD COLUMN IF NOT EXISTS fg_fechar_inventario TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS fg_fechar_comissao TINYINT(1) NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS cd_usuario_inclusao INT NULL,
  ADD COLUMN IF NOT EXISTS dt_inclusao DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP;
