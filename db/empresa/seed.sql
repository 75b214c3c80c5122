-- The administrator (same login as the admin database), the administrator profile with every feature, and the
-- address and phone types.
INSERT INTO tb_tipo_endereco (cd_tipo_endereco, ds_tipo_endereco) VALUES (1, 'Comercial'), (2, 'Cobrança'), (3, 'Entrega');
INSERT INTO tb_tipo_telefone (cd_tipo_telefone, ds_tipo_telefone) VALUES (1, 'Comercial'), (2, 'Celular'), (3, 'Residencial'), (4, 'Fax');
INSERT INTO tb_funcionalidade (cd_funcionalidade, ds_funcionalidade, ds_modulo) VALUES
  (1, 'Usuários', 'Sistema'), (2, 'Perfis', 'Sistema'), (3, 'Feriados', 'Sistema'), (4, 'Configurações', 'Sistema'),
  (5, 'Clientes', 'Comercial'), (6, 'Fornecedores', 'Comercial'), (7, 'Pedidos de venda', 'Comercial'), (8, 'Contas a pagar', 'Financeiro');
INSERT INTO tb_perfil (cd_perfil, ds_perfil) VALUES (1, 'Administrador');
INSERT INTO tb_perfil_funcionalidade (cd_perfil, cd_funcionalidade) SELECT 1, cd_funcionalidade FROM tb_funcionalidade;
INSERT INTO tb_pessoa (cd_pessoa, ds_nome, ds_email) VALUES (1, 'Administrador', 'admin@empresa.example');
INSERT INTO tb_usuario (cd_usuario, cd_pessoa, ds_email, ds_senha, cd_perfil)
VALUES (1, 1, 'admin@empresa.example', 'tOKwXbgK2QnvjMzUOTtfnl1zdD8=', 1);
INSERT INTO tb_empresa_grupo (cd_empresa_admin, nm_empresa, fg_matriz) VALUES (1, 'Empresa Exemplo', 1);
INSERT INTO tb_usuario_empresa_grupo (ds_email, cd_empresa_admin) VALUES ('admin@empresa.example', 1);
UPDATE tb_configuracao SET nr_markup = 1.0000 WHERE cd_configuracao = 1;
UPDATE tb_configuracao_2 SET ds_segmento_empresa = 'Terceirista' WHERE cd_configuracao_2 = 1;
