-- Price-table features: the individual and the minimum price columns of a price table's CSV (clsTabelaPreco),
-- held by the administrator profile like every other feature.
INSERT INTO tb_funcionalidade (cd_funcionalidade, ds_funcionalidade, ds_modulo) VALUES
  (1709, 'Tabela de preço: preço individual', 'Comercial'), (1823, 'Tabela de preço: preço mínimo', 'Comercial');
INSERT INTO tb_perfil_funcionalidade (cd_perfil, cd_funcionalidade) VALUES (1, 1709), (1, 1823);
