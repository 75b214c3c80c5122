-- The administrator (same login as the admin database), the administrator profile with every feature, the address
-- and phone types, the states (their NF-e consultation at the SEFAZ stand-in), the NF-e ICMS base-calculation
-- modalities and the company's city; the company (its admin code in the settings) heads the group.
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
INSERT INTO tb_empresa_grupo (cd_empresa_admin, nm_empresa, fg_matriz, ds_database_name) VALUES (1, 'Empresa Exemplo', 1, 'lormero_empresa');
INSERT INTO tb_usuario_empresa_grupo (ds_email, cd_empresa_admin) VALUES ('admin@empresa.example', 1);
UPDATE tb_configuracao SET nr_markup = 1.0000 WHERE cd_configuracao = 1;
UPDATE tb_configuracao_2 SET ds_segmento_empresa = 'Terceirista', cd_empresa_admin = 1 WHERE cd_configuracao_2 = 1;
INSERT INTO tb_uf (cd_uf, nr_codigo_ibge, ds_uf) VALUES ('RO', 11, 'Rondônia'), ('AC', 12, 'Acre'), ('AM', 13, 'Amazonas'),
  ('RR', 14, 'Roraima'), ('PA', 15, 'Pará'), ('AP', 16, 'Amapá'), ('TO', 17, 'Tocantins'), ('MA', 21, 'Maranhão'),
  ('PI', 22, 'Piauí'), ('CE', 23, 'Ceará'), ('RN', 24, 'Rio Grande do Norte'), ('PB', 25, 'Paraíba'),
  ('PE', 26, 'Pernambuco'), ('AL', 27, 'Alagoas'), ('SE', 28, 'Sergipe'), ('BA', 29, 'Bahia'), ('MG', 31, 'Minas Gerais'),
  ('ES', 32, 'Espírito Santo'), ('RJ', 33, 'Rio de Janeiro'), ('SP', 35, 'São Paulo'), ('PR', 41, 'Paraná'),
  ('SC', 42, 'Santa Catarina'), ('RS', 43, 'Rio Grande do Sul'), ('MS', 50, 'Mato Grosso do Sul'), ('MT', 51, 'Mato Grosso'),
  ('GO', 52, 'Goiás'), ('DF', 53, 'Distrito Federal');
UPDATE tb_uf SET ds_web_service_consulta = 'http://127.0.0.1:8090/Sefaz/NfeConsulta2.asmx';
INSERT INTO tb_icms_modalidade_base_calculo (cd_icms_modalidade_base_calculo, ds_icms_modalidade_base_calculo) VALUES
  (0, 'Margem Valor Agregado (%)'), (1, 'Pauta (valor)'), (2, 'Preço tabelado máximo (valor)'), (3, 'Valor da operação');
INSERT INTO tb_icms_modalidade_base_calculo_substituicao (cd_icms_modalidade_base_calculo_substituicao,
  ds_icms_modalidade_base_calculo_substituicao) VALUES
  (0, 'Preço tabelado ou máximo sugerido'), (1, 'Lista negativa (valor)'), (2, 'Lista positiva (valor)'),
  (3, 'Lista neutra (valor)'), (4, 'Margem Valor Agregado (%)'), (5, 'Pauta (valor)'), (6, 'Valor da operação');
INSERT INTO tb_municipio (cd_municipio, ds_municipio, nr_codigo_ibge_uf) VALUES (3550308, 'São Paulo', 35);
