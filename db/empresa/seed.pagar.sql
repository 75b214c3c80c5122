-- Rows the payables start from: the account types of the chart of accounts.
INSERT INTO tb_tipo_conta_contabil (cd_tipo_conta_contabil, ds_tipo_conta_contabil) VALUES
  (1, 'Ativo'), (2, 'Passivo'), (3, 'Despesas'), (4, 'Receitas'), (5, 'Custos'), (6, 'Investimentos');
