-- Company database procedures: people/addresses/phones (clsPessoa, clsEndereco, clsTelefone and the XML other
-- classes embed), users (clsUsuario, company side), profiles (clsPerfil), holidays (clsFeriado, clsUtil.RetornaDiaUtil).
-- Parameter names are the callers' SqlParameter names; columns are aliased because a parameter of the same
-- name would shadow them.
DELIMITER $$

-- ---------------------------------------------------------------------------------------------------------------
-- XML helpers (called by procedures, not by C#). p_item is the XPath of one element, p_caminho of a list.
-- ---------------------------------------------------------------------------------------------------------------

-- One <telefone> element: updates the phone with its cd_telefone, or adds it. p_cd_telefone returns its code.
CREATE OR REPLACE PROCEDURE pr_xml_telefone_grava(IN p_xml LONGTEXT, IN p_item VARCHAR(500), IN p_cd_pessoa INT, OUT p_cd_telefone INT)
BEGIN
  SET p_cd_telefone = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@cd_telefone')), '');
  IF p_cd_telefone IS NULL OR NOT EXISTS (SELECT 1 FROM tb_telefone t WHERE t.cd_telefone = p_cd_telefone) THEN
    INSERT INTO tb_telefone (cd_pessoa) VALUES (p_cd_pessoa);
    SET p_cd_telefone = LAST_INSERT_ID();
  END IF;
  UPDATE tb_telefone t SET
    t.cd_pessoa = IFNULL(p_cd_pessoa, t.cd_pessoa),
    t.cd_tipo_telefone = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@cd_tipo_telefone')), ''),
    t.nr_ddd = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@nr_ddd')), ''),
    t.nr_ddi = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@nr_ddi')), ''),
    t.nr_telefone = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@nr_telefone')), ''),
    t.nr_ramal = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@nr_ramal')), ''),
    t.nr_id_nextel = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@nr_id_nextel')), ''),
    t.nr_0800 = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@nr_0800')), '')
  WHERE t.cd_telefone = p_cd_telefone;
END$$

-- The <telefone> list of one person: saves each; the person's phones not listed are removed.
CREATE OR REPLACE PROCEDURE pr_xml_telefones_grava(IN p_xml LONGTEXT, IN p_caminho VARCHAR(500), IN p_cd_pessoa INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  DECLARE v_cd INT;
  DECLARE v_lista TEXT DEFAULT '';
  SET n = fn_xml_texto(p_xml, CONCAT('count(', p_caminho, ')'));
  WHILE i <= n DO
    CALL pr_xml_telefone_grava(p_xml, CONCAT(p_caminho, '[', i, ']'), p_cd_pessoa, v_cd);
    SET v_lista = CONCAT(v_lista, ',', v_cd);
    SET i = i + 1;
  END WHILE;
  DELETE FROM tb_telefone WHERE tb_telefone.cd_pessoa = p_cd_pessoa AND FIND_IN_SET(tb_telefone.cd_telefone, v_lista) = 0;
END$$

-- One person (attributes of p_item, phones at p_telefones). p_cd_pessoa: in, the code to use when the element
-- has no cd_pessoa (NULL adds a person); out, the person's code.
CREATE OR REPLACE PROCEDURE pr_xml_pessoa_grava(IN p_xml LONGTEXT, IN p_item VARCHAR(500), IN p_telefones VARCHAR(500),
  IN p_cd_endereco INT, INOUT p_cd_pessoa INT)
BEGIN
  SET p_cd_pessoa = IFNULL(NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@cd_pessoa')), ''), p_cd_pessoa);
  IF p_cd_pessoa IS NULL OR NOT EXISTS (SELECT 1 FROM tb_pessoa p WHERE p.cd_pessoa = p_cd_pessoa) THEN
    INSERT INTO tb_pessoa (cd_endereco) VALUES (p_cd_endereco);
    SET p_cd_pessoa = LAST_INSERT_ID();
  END IF;
  UPDATE tb_pessoa p SET
    p.cd_endereco = IFNULL(p_cd_endereco, p.cd_endereco),
    p.ds_nome = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@ds_nome')), ''),
    p.ds_email = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@ds_email')), ''),
    p.ds_cpf = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@ds_cpf')), ''),
    p.ds_rg = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@ds_rg')), ''),
    p.dt_aniversario = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@dt_aniversario')), ''),
    p.cd_cargo = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@cd_cargo')), ''),
    p.fg_sexo = IFNULL(NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@fg_sexo')), ''), 0),
    p.ds_nome_pai = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@ds_nome_pai')), ''),
    p.ds_nome_mae = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@ds_nome_mae')), ''),
    p.ds_profissao = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@ds_profissao')), ''),
    p.ds_responsavel = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@ds_responsavel')), ''),
    p.ind_estado_civil = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@ind_estado_civil')), '')
  WHERE p.cd_pessoa = p_cd_pessoa;
  CALL pr_xml_telefones_grava(p_xml, p_telefones, p_cd_pessoa);
END$$

-- One <endereco> element with its <pessoa> children (each with <telefone> children). The owner (ds_dono,
-- cd_dono) is set when given. The address's people not listed are removed. p_cd_endereco returns its code.
CREATE OR REPLACE PROCEDURE pr_xml_endereco_grava(IN p_xml LONGTEXT, IN p_item VARCHAR(500), IN p_ds_dono VARCHAR(30),
  IN p_cd_dono INT, OUT p_cd_endereco INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  DECLARE v_pessoa VARCHAR(600);
  DECLARE v_cd_pessoa INT;
  DECLARE v_lista TEXT DEFAULT '';
  SET p_cd_endereco = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@cd_endereco')), '');
  IF p_cd_endereco IS NULL OR NOT EXISTS (SELECT 1 FROM tb_endereco e WHERE e.cd_endereco = p_cd_endereco) THEN
    INSERT INTO tb_endereco (ds_dono, cd_dono) VALUES (p_ds_dono, p_cd_dono);
    SET p_cd_endereco = LAST_INSERT_ID();
  END IF;
  UPDATE tb_endereco e SET
    e.ds_dono = IFNULL(p_ds_dono, e.ds_dono),
    e.cd_dono = IFNULL(p_cd_dono, e.cd_dono),
    e.cd_tipo_endereco = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@cd_tipo_endereco')), ''),
    e.ds_endereco = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@ds_endereco')), ''),
    e.nr_numero = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@nr_numero')), ''),
    e.ds_complemento = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@ds_complemento')), ''),
    e.ds_bairro = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@ds_bairro')), ''),
    e.nr_cep = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@nr_cep')), ''),
    e.ds_cidade = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@ds_cidade')), ''),
    e.ds_uf = NULLIF(fn_xml_texto(p_xml, CONCAT(p_item, '/@ds_uf')), '')
  WHERE e.cd_endereco = p_cd_endereco;
  SET n = fn_xml_texto(p_xml, CONCAT('count(', p_item, '/pessoa)'));
  WHILE i <= n DO
    SET v_pessoa = CONCAT(p_item, '/pessoa[', i, ']');
    SET v_cd_pessoa = NULL;
    CALL pr_xml_pessoa_grava(p_xml, v_pessoa, CONCAT(v_pessoa, '/telefone'), p_cd_endereco, v_cd_pessoa);
    SET v_lista = CONCAT(v_lista, ',', v_cd_pessoa);
    SET i = i + 1;
  END WHILE;
  DELETE t FROM tb_telefone t JOIN tb_pessoa p ON p.cd_pessoa = t.cd_pessoa
  WHERE p.cd_endereco = p_cd_endereco AND FIND_IN_SET(p.cd_pessoa, v_lista) = 0;
  DELETE FROM tb_pessoa WHERE tb_pessoa.cd_endereco = p_cd_endereco AND FIND_IN_SET(tb_pessoa.cd_pessoa, v_lista) = 0;
END$$

-- An owner's <endereco> list (e.g. '/xml/dados_cliente/enderecos/endereco', owner 'cliente' and its code):
-- saves each; the owner's addresses not listed are removed with their people and phones.
CREATE OR REPLACE PROCEDURE pr_xml_enderecos_grava(IN p_xml LONGTEXT, IN p_caminho VARCHAR(500), IN p_ds_dono VARCHAR(30), IN p_cd_dono INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  DECLARE v_cd INT;
  DECLARE v_lista TEXT DEFAULT '';
  SET n = fn_xml_texto(p_xml, CONCAT('count(', p_caminho, ')'));
  WHILE i <= n DO
    CALL pr_xml_endereco_grava(p_xml, CONCAT(p_caminho, '[', i, ']'), p_ds_dono, p_cd_dono, v_cd);
    SET v_lista = CONCAT(v_lista, ',', v_cd);
    SET i = i + 1;
  END WHILE;
  DELETE t FROM tb_telefone t JOIN tb_pessoa p ON p.cd_pessoa = t.cd_pessoa JOIN tb_endereco e ON e.cd_endereco = p.cd_endereco
  WHERE e.ds_dono = p_ds_dono AND e.cd_dono = p_cd_dono AND FIND_IN_SET(e.cd_endereco, v_lista) = 0;
  DELETE p FROM tb_pessoa p JOIN tb_endereco e ON e.cd_endereco = p.cd_endereco
  WHERE e.ds_dono = p_ds_dono AND e.cd_dono = p_cd_dono AND FIND_IN_SET(e.cd_endereco, v_lista) = 0;
  DELETE FROM tb_endereco WHERE tb_endereco.ds_dono = p_ds_dono AND tb_endereco.cd_dono = p_cd_dono
    AND FIND_IN_SET(tb_endereco.cd_endereco, v_lista) = 0;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsEndereco
-- ---------------------------------------------------------------------------------------------------------------

-- Inserir and Alterar: <xml><endereco ...><pessoa ...><telefone .../></pessoa></endereco></xml>.
CREATE OR REPLACE PROCEDURE pr_endereco_inclui(IN xml_endereco LONGTEXT, IN cd_usuario_inclusao INT)
BEGIN
  DECLARE v_cd INT;
  CALL pr_xml_endereco_grava(xml_endereco, '/xml/endereco', NULL, NULL, v_cd);
  SELECT v_cd AS cd_endereco_retorno;
END$$

CREATE OR REPLACE PROCEDURE pr_endereco_exclui(IN cd_endereco INT)
BEGIN
  DELETE t FROM tb_telefone t JOIN tb_pessoa p ON p.cd_pessoa = t.cd_pessoa WHERE p.cd_endereco = cd_endereco;
  DELETE FROM tb_pessoa WHERE tb_pessoa.cd_endereco = cd_endereco;
  DELETE FROM tb_endereco WHERE tb_endereco.cd_endereco = cd_endereco;
END$$

-- Tables[0]: addresses by code / customer / supplier (a negative code filters nothing); Tables[1]: their people.
CREATE OR REPLACE PROCEDURE pr_endereco_seleciona(IN cd_endereco INT, IN cd_cliente INT, IN cd_fornecedor INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_endereco;
  CREATE TEMPORARY TABLE tmp_endereco AS
    SELECT e.cd_endereco FROM tb_endereco e
    WHERE (cd_endereco IS NULL OR e.cd_endereco = cd_endereco)
      AND (cd_cliente IS NULL OR cd_cliente < 0 OR (e.ds_dono = 'cliente' AND e.cd_dono = cd_cliente))
      AND (cd_fornecedor IS NULL OR cd_fornecedor < 0 OR (e.ds_dono = 'fornecedor' AND e.cd_dono = cd_fornecedor));
  SELECT e.cd_endereco, e.cd_tipo_endereco, te.ds_tipo_endereco, e.ds_endereco, e.nr_numero, e.ds_complemento,
         e.ds_bairro, e.nr_cep, e.ds_cidade, e.ds_uf, e.cd_municipio, e.ds_dono, e.cd_dono,
         CONCAT_WS(', ', e.ds_endereco, e.nr_numero, e.ds_complemento, e.ds_bairro, e.ds_cidade, e.ds_uf, e.nr_cep) AS ds_endereco_completo
  FROM tmp_endereco x JOIN tb_endereco e ON e.cd_endereco = x.cd_endereco
  LEFT JOIN tb_tipo_endereco te ON te.cd_tipo_endereco = e.cd_tipo_endereco
  ORDER BY e.cd_endereco;
  SELECT p.cd_pessoa, p.cd_endereco, p.ds_nome, p.ds_email
  FROM tmp_endereco x JOIN tb_pessoa p ON p.cd_endereco = x.cd_endereco
  ORDER BY p.cd_pessoa;
END$$

-- The customer's billing addresses (type 2).
CREATE OR REPLACE PROCEDURE pr_endereco_cobranca_seleciona(IN cd_endereco INT, IN cd_cliente INT, IN cd_fornecedor INT)
BEGIN
  SELECT e.cd_endereco, e.cd_tipo_endereco, te.ds_tipo_endereco, e.ds_endereco, e.nr_numero, e.ds_complemento,
         e.ds_bairro, e.nr_cep, e.ds_cidade, e.ds_uf, e.cd_municipio
  FROM tb_endereco e LEFT JOIN tb_tipo_endereco te ON te.cd_tipo_endereco = e.cd_tipo_endereco
  WHERE e.cd_tipo_endereco = 2
    AND (cd_endereco IS NULL OR e.cd_endereco = cd_endereco)
    AND (cd_cliente IS NULL OR (e.ds_dono = 'cliente' AND e.cd_dono = cd_cliente))
    AND (cd_fornecedor IS NULL OR (e.ds_dono = 'fornecedor' AND e.cd_dono = cd_fornecedor));
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsPessoa
-- ---------------------------------------------------------------------------------------------------------------

-- Tables[0]: people by code (1st or 6th value), address, supplier, customer, job title; Tables[1]: their phones.
CREATE OR REPLACE PROCEDURE pr_pessoa_seleciona(IN cd_pessoa INT, IN cd_usuario INT, IN cd_endereco INT, IN cd_fornecedor INT,
  IN cd_cliente INT, IN cd_pessoa_contato INT, IN cd_cargo INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_pessoa;
  CREATE TEMPORARY TABLE tmp_pessoa AS
    SELECT p.cd_pessoa FROM tb_pessoa p
    LEFT JOIN tb_endereco e ON e.cd_endereco = p.cd_endereco
    WHERE (cd_pessoa IS NULL OR p.cd_pessoa = cd_pessoa)
      AND (cd_pessoa_contato IS NULL OR p.cd_pessoa = cd_pessoa_contato)
      AND (cd_usuario IS NULL OR EXISTS (SELECT 1 FROM tb_usuario u WHERE u.cd_pessoa = p.cd_pessoa AND u.cd_usuario = cd_usuario))
      AND (cd_endereco IS NULL OR p.cd_endereco = cd_endereco)
      AND (cd_fornecedor IS NULL OR (e.ds_dono = 'fornecedor' AND e.cd_dono = cd_fornecedor))
      AND (cd_cliente IS NULL OR (e.ds_dono = 'cliente' AND e.cd_dono = cd_cliente))
      AND (cd_cargo IS NULL OR p.cd_cargo = cd_cargo);
  SELECT p.cd_pessoa, p.cd_endereco, p.ds_nome, p.ds_email, p.ds_cpf, p.ds_rg, p.dt_aniversario, p.cd_cargo, c.ds_cargo,
         p.fg_sexo, p.ds_nome_pai, p.ds_nome_mae, p.ds_profissao, p.ds_responsavel, p.ind_estado_civil
  FROM tmp_pessoa x JOIN tb_pessoa p ON p.cd_pessoa = x.cd_pessoa
  LEFT JOIN tb_cargo c ON c.cd_cargo = p.cd_cargo
  ORDER BY p.ds_nome;
  SELECT t.cd_telefone, t.cd_pessoa FROM tmp_pessoa x JOIN tb_telefone t ON t.cd_pessoa = x.cd_pessoa ORDER BY t.cd_telefone;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsTelefone
-- ---------------------------------------------------------------------------------------------------------------

-- Phones by person, code, or the address of their person (a negative value filters nothing).
CREATE OR REPLACE PROCEDURE pr_telefone_seleciona(IN cd_pessoa INT, IN cd_telefone INT, IN cd_endereco INT)
BEGIN
  SELECT t.cd_telefone, t.cd_pessoa, t.cd_tipo_telefone, tt.ds_tipo_telefone, t.nr_ddi AS nr_DDI, t.nr_ddd AS nr_DDD,
         t.nr_telefone, t.nr_ramal, t.nr_id_nextel, t.nr_0800,
         CONCAT(IF(t.nr_ddd IS NULL, '', CONCAT('(', t.nr_ddd, ') ')), IFNULL(t.nr_telefone, ''),
                IF(t.nr_ramal IS NULL, '', CONCAT(' r. ', t.nr_ramal))) AS ds_telefone
  FROM tb_telefone t
  LEFT JOIN tb_tipo_telefone tt ON tt.cd_tipo_telefone = t.cd_tipo_telefone
  LEFT JOIN tb_pessoa p ON p.cd_pessoa = t.cd_pessoa
  WHERE (cd_pessoa IS NULL OR t.cd_pessoa = cd_pessoa)
    AND (cd_telefone IS NULL OR t.cd_telefone = cd_telefone)
    AND (cd_endereco IS NULL OR cd_endereco < 0 OR p.cd_endereco = cd_endereco)
  ORDER BY t.cd_telefone;
END$$

-- Inserir and Alterar: <xml><telefone .../></xml>.
CREATE OR REPLACE PROCEDURE pr_telefone_inclui(IN xml_telefone LONGTEXT, IN cd_usuario_inclusao INT)
BEGIN
  DECLARE v_cd INT;
  CALL pr_xml_telefone_grava(xml_telefone, '/xml/telefone', NULL, v_cd);
  SELECT v_cd AS cd_telefone_retorno;
END$$

CREATE OR REPLACE PROCEDURE pr_telefone_exclui(IN cd_telefone INT)
BEGIN
  DELETE FROM tb_telefone WHERE tb_telefone.cd_telefone = cd_telefone;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsUsuario (company side). The user's person takes the attributes of dado_usuario; its phones are the
-- <telefone> elements of dados_usuario; its addresses belong to owner 'usuario'.
-- ---------------------------------------------------------------------------------------------------------------

CREATE OR REPLACE PROCEDURE pr_usuario_login(IN login VARCHAR(150))
BEGIN
  UPDATE tb_usuario u SET u.ind_logado = 1 WHERE u.ds_email = login;
  SELECT u.cd_usuario, u.cd_pessoa, p.ds_nome, u.ds_email, u.cd_perfil, pf.ds_perfil, u.ind_bloqueado, u.cd_usuario_chefe,
         p.cd_cargo, u.ds_codigo_funcionario, u.ds_orgao_emissor, u.ds_uf
  FROM tb_usuario u JOIN tb_pessoa p ON p.cd_pessoa = u.cd_pessoa
  LEFT JOIN tb_perfil pf ON pf.cd_perfil = u.cd_perfil
  WHERE u.ds_email = login;
END$$

CREATE OR REPLACE PROCEDURE pr_usuario_seleciona_informacoes(IN ds_email VARCHAR(150))
BEGIN
  SELECT u.cd_usuario, u.cd_pessoa, p.ds_nome, u.ds_email, u.cd_perfil, pf.ds_perfil, u.ind_bloqueado, u.cd_usuario_chefe,
         p.cd_cargo, u.ds_codigo_funcionario, u.ds_orgao_emissor, u.ds_uf, p.ds_cpf, p.ds_rg
  FROM tb_usuario u JOIN tb_pessoa p ON p.cd_pessoa = u.cd_pessoa
  LEFT JOIN tb_perfil pf ON pf.cd_perfil = u.cd_perfil
  WHERE u.ds_email = ds_email;
END$$

CREATE OR REPLACE PROCEDURE pr_usuario_inclui(IN xml_dados_usuario LONGTEXT, IN cd_usuario_inclusao INT)
BEGIN
  DECLARE v_base VARCHAR(100) DEFAULT '/xml/dados_usuario/dado_usuario';
  DECLARE v_cd_pessoa INT DEFAULT NULL;
  DECLARE v_cd INT;
  CALL pr_xml_pessoa_grava(xml_dados_usuario, v_base, '/xml/dados_usuario/telefone', NULL, v_cd_pessoa);
  INSERT INTO tb_usuario (cd_pessoa, ds_email, ds_senha, ds_lembrete_senha, cd_perfil, ds_orgao_emissor, ds_uf,
    ds_codigo_funcionario, cd_usuario_chefe, fg_email_cde, cd_usuario_inclusao)
  VALUES (v_cd_pessoa,
    fn_xml_texto(xml_dados_usuario, CONCAT(v_base, '/@ds_email')),
    NULLIF(fn_xml_texto(xml_dados_usuario, CONCAT(v_base, '/@ds_senha')), ''),
    NULLIF(fn_xml_texto(xml_dados_usuario, CONCAT(v_base, '/@ds_lembrete_senha')), ''),
    NULLIF(fn_xml_texto(xml_dados_usuario, CONCAT(v_base, '/@cd_perfil')), ''),
    NULLIF(fn_xml_texto(xml_dados_usuario, CONCAT(v_base, '/@ds_orgao_emissor')), ''),
    NULLIF(fn_xml_texto(xml_dados_usuario, CONCAT(v_base, '/@ds_uf')), ''),
    NULLIF(fn_xml_texto(xml_dados_usuario, CONCAT(v_base, '/@ds_codigo_funcionario')), ''),
    NULLIF(fn_xml_texto(xml_dados_usuario, CONCAT(v_base, '/@cd_usuario_chefe')), ''),
    IFNULL(NULLIF(fn_xml_texto(xml_dados_usuario, CONCAT(v_base, '/@fg_email_cde')), ''), 1),
    cd_usuario_inclusao);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_xml_enderecos_grava(xml_dados_usuario, '/xml/dados_usuario/enderecos/endereco', 'usuario', v_cd);
  SELECT u.cd_usuario, u.ds_email FROM tb_usuario u WHERE u.cd_usuario = v_cd;
END$$

-- A password is changed only when one is sent.
CREATE OR REPLACE PROCEDURE pr_usuario_altera(IN xml_dados_usuario LONGTEXT, IN cd_usuario_alteracao INT)
BEGIN
  DECLARE v_base VARCHAR(100) DEFAULT '/xml/dados_usuario/dado_usuario';
  DECLARE v_cd INT;
  DECLARE v_cd_pessoa INT;
  SET v_cd = fn_xml_texto(xml_dados_usuario, CONCAT(v_base, '/@cd_usuario'));
  SET v_cd_pessoa = (SELECT u.cd_pessoa FROM tb_usuario u WHERE u.cd_usuario = v_cd);
  CALL pr_xml_pessoa_grava(xml_dados_usuario, v_base, '/xml/dados_usuario/telefone', NULL, v_cd_pessoa);
  UPDATE tb_usuario u SET
    u.cd_pessoa = v_cd_pessoa,
    u.ds_email = fn_xml_texto(xml_dados_usuario, CONCAT(v_base, '/@ds_email')),
    u.ds_senha = IFNULL(NULLIF(fn_xml_texto(xml_dados_usuario, CONCAT(v_base, '/@ds_senha')), ''), u.ds_senha),
    u.cd_perfil = NULLIF(fn_xml_texto(xml_dados_usuario, CONCAT(v_base, '/@cd_perfil')), ''),
    u.ds_orgao_emissor = NULLIF(fn_xml_texto(xml_dados_usuario, CONCAT(v_base, '/@ds_orgao_emissor')), ''),
    u.ds_uf = NULLIF(fn_xml_texto(xml_dados_usuario, CONCAT(v_base, '/@ds_uf')), ''),
    u.ds_codigo_funcionario = NULLIF(fn_xml_texto(xml_dados_usuario, CONCAT(v_base, '/@ds_codigo_funcionario')), ''),
    u.cd_usuario_chefe = NULLIF(fn_xml_texto(xml_dados_usuario, CONCAT(v_base, '/@cd_usuario_chefe')), '')
  WHERE u.cd_usuario = v_cd;
  CALL pr_xml_enderecos_grava(xml_dados_usuario, '/xml/dados_usuario/enderecos/endereco', 'usuario', v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_usuario_exclui(IN cd_usuario INT, IN cd_usuario_alteracao INT)
BEGIN
  DECLARE v_cd_pessoa INT;
  SET v_cd_pessoa = (SELECT u.cd_pessoa FROM tb_usuario u WHERE u.cd_usuario = cd_usuario);
  CALL pr_xml_enderecos_grava('<xml/>', '/xml/endereco', 'usuario', cd_usuario);
  DELETE FROM tb_telefone WHERE tb_telefone.cd_pessoa = v_cd_pessoa;
  DELETE FROM tb_pessoa WHERE tb_pessoa.cd_pessoa = v_cd_pessoa;
  DELETE FROM tb_usuario WHERE tb_usuario.cd_usuario = cd_usuario;
END$$

-- Pesquisar (name/e-mail contain; profile, blocked, logged in; cd_usuario: that user and those under them) and
-- VerificaQuantidadeMaximaUsuario (no filter: every user of the company).
CREATE OR REPLACE PROCEDURE pr_usuario_seleciona(IN ds_nome VARCHAR(150), IN ds_email VARCHAR(150), IN cd_perfil INT,
  IN ind_bloqueado TINYINT(1), IN ind_logado TINYINT(1), IN cd_usuario INT)
BEGIN
  SELECT u.cd_usuario, u.cd_pessoa, p.ds_nome, u.ds_email, u.cd_perfil, pf.ds_perfil, u.ind_bloqueado, u.ind_logado,
         u.cd_usuario_chefe, u.ds_codigo_funcionario, p.cd_cargo
  FROM tb_usuario u JOIN tb_pessoa p ON p.cd_pessoa = u.cd_pessoa
  LEFT JOIN tb_perfil pf ON pf.cd_perfil = u.cd_perfil
  WHERE (ds_nome IS NULL OR p.ds_nome LIKE CONCAT('%', ds_nome, '%'))
    AND (ds_email IS NULL OR u.ds_email LIKE CONCAT('%', ds_email, '%'))
    AND (cd_perfil IS NULL OR u.cd_perfil = cd_perfil)
    AND (ind_bloqueado IS NULL OR u.ind_bloqueado = ind_bloqueado)
    AND (ind_logado IS NULL OR u.ind_logado = ind_logado)
    AND (cd_usuario IS NULL OR u.cd_usuario = cd_usuario OR u.cd_usuario_chefe = cd_usuario)
  ORDER BY p.ds_nome;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsPerfil (xml_funcionalidades: <xml><funcionalidades><funcionalidade cd_funcionalidade=".."/>...)
-- ---------------------------------------------------------------------------------------------------------------

CREATE OR REPLACE PROCEDURE pr_perfil_funcionalidades_grava(IN p_cd_perfil INT, IN p_xml LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  DELETE FROM tb_perfil_funcionalidade WHERE tb_perfil_funcionalidade.cd_perfil = p_cd_perfil;
  SET n = fn_xml_texto(p_xml, 'count(/xml/funcionalidades/funcionalidade)');
  WHILE i <= n DO
    INSERT IGNORE INTO tb_perfil_funcionalidade (cd_perfil, cd_funcionalidade)
    VALUES (p_cd_perfil, fn_xml_texto(p_xml, CONCAT('/xml/funcionalidades/funcionalidade[', i, ']/@cd_funcionalidade')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_perfil_inclui(IN ds_perfil VARCHAR(100), IN xml_funcionalidades LONGTEXT, IN cd_usuario_inclusao INT)
BEGIN
  INSERT INTO tb_perfil (ds_perfil, cd_usuario_inclusao) VALUES (ds_perfil, cd_usuario_inclusao);
  CALL pr_perfil_funcionalidades_grava(LAST_INSERT_ID(), xml_funcionalidades);
END$$

CREATE OR REPLACE PROCEDURE pr_perfil_altera(IN cd_perfil INT, IN ds_perfil VARCHAR(100), IN xml_funcionalidades LONGTEXT, IN cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_perfil p SET p.ds_perfil = ds_perfil, p.cd_usuario_alteracao = cd_usuario_alteracao WHERE p.cd_perfil = cd_perfil;
  CALL pr_perfil_funcionalidades_grava(cd_perfil, xml_funcionalidades);
END$$

CREATE OR REPLACE PROCEDURE pr_perfil_exclui(IN cd_perfil INT, IN cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_perfil_funcionalidade WHERE tb_perfil_funcionalidade.cd_perfil = cd_perfil;
  DELETE FROM tb_perfil WHERE tb_perfil.cd_perfil = cd_perfil;
END$$

-- Tables[0]: profiles by code / name (contains); Tables[1]: their features.
CREATE OR REPLACE PROCEDURE pr_perfil_seleciona(IN cd_perfil INT, IN ds_perfil VARCHAR(100))
BEGIN
  SELECT p.cd_perfil, p.ds_perfil FROM tb_perfil p
  WHERE (cd_perfil IS NULL OR p.cd_perfil = cd_perfil) AND (ds_perfil IS NULL OR p.ds_perfil LIKE CONCAT('%', ds_perfil, '%'))
  ORDER BY p.ds_perfil;
  SELECT pf.cd_perfil, f.cd_funcionalidade, f.ds_funcionalidade, f.ds_modulo
  FROM tb_perfil p JOIN tb_perfil_funcionalidade pf ON pf.cd_perfil = p.cd_perfil
  JOIN tb_funcionalidade f ON f.cd_funcionalidade = pf.cd_funcionalidade
  WHERE (cd_perfil IS NULL OR p.cd_perfil = cd_perfil) AND (ds_perfil IS NULL OR p.ds_perfil LIKE CONCAT('%', ds_perfil, '%'))
  ORDER BY pf.cd_perfil, f.cd_funcionalidade;
END$$

CREATE OR REPLACE PROCEDURE pr_funcionalidades_seleciona()
BEGIN
  SELECT f.cd_funcionalidade, f.ds_funcionalidade, f.ds_modulo FROM tb_funcionalidade f ORDER BY f.ds_modulo, f.ds_funcionalidade;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsFeriado
-- ---------------------------------------------------------------------------------------------------------------

CREATE OR REPLACE PROCEDURE pr_feriado_seleciona(IN cd_codigo INT, IN ds_descricao VARCHAR(100))
BEGIN
  SELECT f.cd_feriado, f.ds_descricao, f.dt_feriado FROM tb_feriado f
  WHERE (cd_codigo IS NULL OR f.cd_feriado = cd_codigo)
    AND (ds_descricao IS NULL OR f.ds_descricao LIKE CONCAT('%', ds_descricao, '%'))
  ORDER BY f.dt_feriado;
END$$

-- Holidays from one day to another (whole days), by code / description; pages of nr_tamanho_pagina rows from
-- page 1 when a size is given.
CREATE OR REPLACE PROCEDURE pr_feriado_seleciona_paginada(IN dt_feriado_inicial DATETIME, IN dt_feriado_final DATETIME,
  IN cd_codigo INT, IN ds_descricao VARCHAR(100), IN nr_tamanho_pagina INT, IN nr_pagina INT, IN ds_ordenacao VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(nr_tamanho_pagina, 2147483647);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(nr_pagina, 1), 1) - 1) * IFNULL(nr_tamanho_pagina, 0);
  SELECT f.cd_feriado, f.ds_descricao, f.dt_feriado FROM tb_feriado f
  WHERE (dt_feriado_inicial IS NULL OR f.dt_feriado >= DATE(dt_feriado_inicial))
    AND (dt_feriado_final IS NULL OR f.dt_feriado < DATE(dt_feriado_final) + INTERVAL 1 DAY)
    AND (cd_codigo IS NULL OR f.cd_feriado = cd_codigo)
    AND (ds_descricao IS NULL OR f.ds_descricao LIKE CONCAT('%', ds_descricao, '%'))
  ORDER BY f.dt_feriado
  LIMIT v_inicio, v_tamanho;
END$$

CREATE OR REPLACE PROCEDURE pr_feriado_inclui(IN ds_descricao VARCHAR(100), IN dt_feriado DATETIME, IN cd_usuario_inclusao INT)
BEGIN
  INSERT INTO tb_feriado (ds_descricao, dt_feriado, cd_usuario_inclusao) VALUES (ds_descricao, DATE(dt_feriado), cd_usuario_inclusao);
END$$

CREATE OR REPLACE PROCEDURE pr_feriado_altera(IN cd_codigo INT, IN ds_descricao VARCHAR(100), IN dt_feriado DATETIME, IN cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_feriado f SET f.ds_descricao = ds_descricao, f.dt_feriado = DATE(dt_feriado), f.cd_usuario_alteracao = cd_usuario_alteracao
  WHERE f.cd_feriado = cd_codigo;
END$$

CREATE OR REPLACE PROCEDURE pr_feriado_exclui(IN cd_codigo INT, IN cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_feriado WHERE tb_feriado.cd_feriado = cd_codigo;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- Companies of the group (clsBase.PesquisarEmpresas; clsUsuario Inserir(bool), AlterarEmpresas,
-- SelecionarGrupoEmpresas). xml: <xml><dados_empresas_grupo ds_email=".."><dado_empresas_grupo cd_empresa_admin=".."/>
-- ---------------------------------------------------------------------------------------------------------------

CREATE OR REPLACE PROCEDURE pr_empresa_admin_matriz_filial_seleciona(IN cd_empresa_admin INT)
BEGIN
  SELECT g.cd_empresa_admin, g.nm_empresa, g.fg_matriz FROM tb_empresa_grupo g ORDER BY g.fg_matriz DESC, g.cd_empresa_admin;
END$$

CREATE OR REPLACE PROCEDURE pr_usuario_admin_inclui_empresas_grupo(IN xml_dados_empresas_grupo_admin LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT;
  DECLARE v_email VARCHAR(150);
  SET v_email = fn_xml_texto(xml_dados_empresas_grupo_admin, '/xml/dados_empresas_grupo/@ds_email');
  SET n = fn_xml_texto(xml_dados_empresas_grupo_admin, 'count(/xml/dados_empresas_grupo/dado_empresas_grupo)');
  WHILE i <= n DO
    INSERT IGNORE INTO tb_usuario_empresa_grupo (ds_email, cd_empresa_admin)
    VALUES (v_email, fn_xml_texto(xml_dados_empresas_grupo_admin, CONCAT('/xml/dados_empresas_grupo/dado_empresas_grupo[', i, ']/@cd_empresa_admin')));
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_usuario_admin_altera_empresas_grupo(IN xml_dados_empresas_grupo_admin LONGTEXT, IN cd_empresa_admin INT, IN cd_usuario INT)
BEGIN
  DELETE FROM tb_usuario_empresa_grupo
  WHERE tb_usuario_empresa_grupo.ds_email = fn_xml_texto(xml_dados_empresas_grupo_admin, '/xml/dados_empresas_grupo/@ds_email');
  CALL pr_usuario_admin_inclui_empresas_grupo(xml_dados_empresas_grupo_admin);
END$$

-- The group's companies, fg_selecionado = 1 where the user (cd_usuario) has access.
CREATE OR REPLACE PROCEDURE pr_usuario_admin_seleciona_empresas_grupo(IN cd_empresa_admin INT, IN cd_usuario INT, IN fg_operacao TINYINT(1), IN ind_busca INT)
BEGIN
  SELECT g.cd_empresa_admin, g.nm_empresa, g.fg_matriz,
         CAST(EXISTS (SELECT 1 FROM tb_usuario_empresa_grupo ug JOIN tb_usuario u ON u.ds_email = ug.ds_email
                      WHERE u.cd_usuario = cd_usuario AND ug.cd_empresa_admin = g.cd_empresa_admin) AS SIGNED) AS fg_selecionado
  FROM tb_empresa_grupo g ORDER BY g.fg_matriz DESC, g.cd_empresa_admin;
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsEndereco (change, municipalities), clsPessoa (write, operator, birthdays), clsTelefone (change)
-- ---------------------------------------------------------------------------------------------------------------

-- The change of an address: the XML of Inserir (<xml><endereco cd_endereco=".."><pessoa ...>), saved in place.
CREATE OR REPLACE PROCEDURE pr_endereco_altera(IN xml_endereco LONGTEXT, IN cd_usuario_alteracao INT)
BEGIN
  DECLARE v_cd INT;
  CALL pr_xml_endereco_grava(xml_endereco, '/xml/endereco', NULL, NULL, v_cd);
END$$

-- clsEndereco.PesquisarMunicipios(UF) and PesquisarWebServiceMunicipio(UF, name) / (municipality): the state's IBGE
-- code, the name by its start, the municipality's code.
CREATE OR REPLACE PROCEDURE pr_municipio_seleciona(IN p_codigo INT, IN p_ds_municipio VARCHAR(100), IN p_cd_municipio INT)
BEGIN
  SELECT m.cd_municipio, m.ds_municipio, m.nr_codigo_ibge_uf, u.cd_uf, u.cd_uf AS ds_uf
  FROM tb_municipio m LEFT JOIN tb_uf u ON u.nr_codigo_ibge = m.nr_codigo_ibge_uf
  WHERE (p_codigo IS NULL OR m.nr_codigo_ibge_uf = p_codigo) AND (p_cd_municipio IS NULL OR m.cd_municipio = p_cd_municipio)
    AND (p_ds_municipio IS NULL OR m.ds_municipio LIKE CONCAT(p_ds_municipio, '%'))
  ORDER BY m.ds_municipio;
END$$

-- clsEndereco.PesquisarMunicipioIbge: the municipality by its state's two-letter code and its whole name.
CREATE OR REPLACE PROCEDURE pr_municipioIbge_seleciona(IN p_ds_uf VARCHAR(2), IN p_ds_municipio VARCHAR(100))
BEGIN
  SELECT m.cd_municipio, m.ds_municipio, m.nr_codigo_ibge_uf, u.cd_uf, u.cd_uf AS ds_uf
  FROM tb_municipio m JOIN tb_uf u ON u.nr_codigo_ibge = m.nr_codigo_ibge_uf
  WHERE (p_ds_uf IS NULL OR u.cd_uf = p_ds_uf) AND (p_ds_municipio IS NULL OR m.ds_municipio = p_ds_municipio)
  ORDER BY m.ds_municipio;
END$$

-- clsPessoa: one person, <xml><pessoa ...><telefone .../></pessoa></xml> (GeraXMLPessoa), with its phones; the
-- change keeps the person's address. The new code comes back as cd_pessoa_retorno.
CREATE OR REPLACE PROCEDURE pr_pessoa_inclui(IN xml_pessoa LONGTEXT, IN cd_usuario_inclusao INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_xml_pessoa_grava(xml_pessoa, '/xml/pessoa', '/xml/pessoa/telefone', NULL, v_cd);
  SELECT v_cd AS cd_pessoa_retorno;
END$$

CREATE OR REPLACE PROCEDURE pr_pessoa_altera(IN xml_pessoa LONGTEXT, IN cd_usuario_alteracao INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULL;
  CALL pr_xml_pessoa_grava(xml_pessoa, '/xml/pessoa', '/xml/pessoa/telefone', NULL, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_pessoa_exclui(IN cd_pessoa INT, IN cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_telefone WHERE tb_telefone.cd_pessoa = cd_pessoa;
  DELETE FROM tb_pessoa WHERE tb_pessoa.cd_pessoa = cd_pessoa;
END$$

-- clsPessoa.PesquisaPessoaOperador: the user whose employee code is given, with their person.
CREATE OR REPLACE PROCEDURE pr_pessoa_operador_seleciona(IN ds_codigo_funcionario VARCHAR(30))
BEGIN
  SELECT p.cd_pessoa, p.ds_nome, p.ds_email, p.ds_cpf, u.cd_usuario, u.ds_codigo_funcionario
  FROM tb_usuario u JOIN tb_pessoa p ON p.cd_pessoa = u.cd_pessoa
  WHERE u.ds_codigo_funcionario = ds_codigo_funcionario;
END$$

-- clsPessoa.PesquisarAniversariantes: the people whose birthday falls in the current month, by day; the kind of person
-- 1 customers' contacts, 2 suppliers' contacts, 3 users, any other value (or none) everyone.
CREATE OR REPLACE PROCEDURE pr_segmento_bebida_aniversariantes_seleciona(IN p_ind_tipo_pessoa INT)
BEGIN
  SELECT p.cd_pessoa, p.ds_nome, p.ds_email, p.dt_aniversario, DAY(p.dt_aniversario) AS nr_dia, e.ds_dono, e.cd_dono,
         COALESCE(c.ds_razao_social, f.ds_razao_social) AS ds_razao_social, u.cd_usuario
  FROM tb_pessoa p
  LEFT JOIN tb_endereco e ON e.cd_endereco = p.cd_endereco
  LEFT JOIN tb_cliente c ON e.ds_dono = 'cliente' AND c.cd_cliente = e.cd_dono
  LEFT JOIN tb_fornecedor f ON e.ds_dono = 'fornecedor' AND f.cd_fornecedor = e.cd_dono
  LEFT JOIN tb_usuario u ON u.cd_pessoa = p.cd_pessoa
  WHERE MONTH(p.dt_aniversario) = MONTH(CURDATE())
    AND (IFNULL(p_ind_tipo_pessoa, 0) NOT IN (1, 2, 3) OR (p_ind_tipo_pessoa = 1 AND e.ds_dono = 'cliente')
         OR (p_ind_tipo_pessoa = 2 AND e.ds_dono = 'fornecedor') OR (p_ind_tipo_pessoa = 3 AND u.cd_usuario IS NOT NULL))
  ORDER BY DAY(p.dt_aniversario), p.ds_nome;
END$$

-- clsTelefone: the change of a phone, <xml><telefone cd_telefone=".." .../></xml>, saved in place.
CREATE OR REPLACE PROCEDURE pr_telefone_altera(IN xml_telefone LONGTEXT, IN cd_usuario_alteracao INT)
BEGIN
  DECLARE v_cd INT;
  CALL pr_xml_telefone_grava(xml_telefone, '/xml/telefone', NULL, v_cd);
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsUsuario (the company side of a password change), clsConfiguracaoSistema.alterarSenhaCadastroUsuario and
-- SelecionarGrupoEmpresas
-- ---------------------------------------------------------------------------------------------------------------

-- The company side of pr_usuario_admin_troca_senha: cd_retorno 1 when the old password matched (or none is needed:
-- a new generated password, ind_troca_senha = 1) and the new one was kept.
CREATE OR REPLACE PROCEDURE pr_usuario_troca_senha(IN nova_senha VARCHAR(100), IN senha_antiga VARCHAR(100),
  IN ds_email VARCHAR(150), IN ind_troca_senha TINYINT(1), IN ds_lembrete VARCHAR(200))
BEGIN
  DECLARE v_cd INT;
  SET v_cd = (SELECT u.cd_usuario FROM tb_usuario u
              WHERE u.ds_email = ds_email
                AND (u.ds_senha = senha_antiga OR (senha_antiga IS NULL AND ind_troca_senha = 1)));
  IF v_cd IS NULL THEN
    SELECT 0 AS cd_retorno;
  ELSE
    UPDATE tb_usuario u SET u.ds_senha = nova_senha, u.ds_lembrete_senha = IFNULL(ds_lembrete, u.ds_lembrete_senha),
      u.ind_bloqueado = 0
    WHERE u.cd_usuario = v_cd;
    SELECT 1 AS cd_retorno;
  END IF;
END$$

-- clsConfiguracaoSistema.alterarSenhaCadastroUsuario(senha, email): the password of the company's user record.
CREATE OR REPLACE PROCEDURE pr_atualiza_senha_cadastro_usuario(IN ds_senha VARCHAR(100), IN ds_email VARCHAR(150))
BEGIN
  UPDATE tb_usuario u SET u.ds_senha = ds_senha WHERE u.ds_email = ds_email;
END$$

-- clsConfiguracaoSistema.SelecionarGrupoEmpresas (company, user, operation, search kind: the values of
-- pr_usuario_admin_seleciona_empresas_grupo): the group's companies, fg_selecionado where the user may use them.
CREATE OR REPLACE PROCEDURE pr_seleciona_empresas_grupo(IN cd_empresa_admin INT, IN cd_usuario INT, IN fg_operacao TINYINT(1),
  IN ind_busca INT)
BEGIN
  CALL pr_usuario_admin_seleciona_empresas_grupo(cd_empresa_admin, cd_usuario, fg_operacao, ind_busca);
END$$

-- ---------------------------------------------------------------------------------------------------------------
-- clsBase: a group company's database (RetornaDataBaseName), the EDI partner companies (c_pr_consulta_empresa_edi),
-- the suppliers of the items a check found wrong (Pesquisar(DataTable))
-- ---------------------------------------------------------------------------------------------------------------

CREATE OR REPLACE PROCEDURE pr_retorna_database_name(IN p_cd_empresa_admin INT)
BEGIN
  SELECT g.cd_empresa_admin, g.nm_empresa, g.ds_database_name FROM tb_empresa_grupo g
  WHERE g.cd_empresa_admin = p_cd_empresa_admin;
END$$

-- The group's companies (one, or all when NULL) with their database and the supplier that stands for each in EDI
-- purchase orders (tb_fornecedor.nr_codigo_fornecedor_edi is the company's admin code).
CREATE OR REPLACE PROCEDURE pr_consulta_empresa_edi(IN p_cd_empresa_admin INT)
BEGIN
  SELECT g.cd_empresa_admin, g.nm_empresa, g.ds_database_name,
         (SELECT MIN(f.cd_fornecedor) FROM tb_fornecedor f WHERE f.nr_codigo_fornecedor_edi = g.cd_empresa_admin) AS cd_fornecedor
  FROM tb_empresa_grupo g
  WHERE p_cd_empresa_admin IS NULL OR g.cd_empresa_admin = p_cd_empresa_admin
  ORDER BY g.cd_empresa_admin;
END$$

-- <xml><dado_item cd_item ind_item ds_unidade_medida/>...: each item (ind_item 1 a raw material, else a product) with
-- the suppliers registered for it, their code and price for it.
CREATE OR REPLACE PROCEDURE pr_seleciona_fornecedor_item(IN p_xml LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT fn_xml_texto(p_xml, 'count(/xml/dado_item)');
  DROP TEMPORARY TABLE IF EXISTS tmp_item;
  CREATE TEMPORARY TABLE tmp_item (nr_seq INT, cd_item INT, ind_item INT, ds_unidade_medida VARCHAR(50));
  WHILE i <= n DO
    INSERT INTO tmp_item VALUES (i, fn_xml_valor(p_xml, CONCAT('/xml/dado_item[', i, ']/@cd_item')),
      fn_xml_valor(p_xml, CONCAT('/xml/dado_item[', i, ']/@ind_item')),
      fn_xml_valor(p_xml, CONCAT('/xml/dado_item[', i, ']/@ds_unidade_medida')));
    SET i = i + 1;
  END WHILE;
  SELECT t.cd_item, t.ind_item, t.ds_unidade_medida, x.cd_fornecedor, f.ds_razao_social, f.ds_nome_fantasia,
         x.nr_codigo_fornecedor_item, x.vlr_item
  FROM tmp_item t
  LEFT JOIN (SELECT 1 AS ind_item, mf.cd_materia_prima AS cd_item, mf.cd_fornecedor,
                    mf.nr_codigo_materia_prima_fornecedor AS nr_codigo_fornecedor_item, mf.vlr_materia_prima AS vlr_item
             FROM tb_materia_prima_fornecedor mf
             UNION ALL
             SELECT 0, pf.cd_produto, pf.cd_fornecedor, pf.nr_codigo_produto_fornecedor, pf.vlr_produto
             FROM tb_produto_fornecedor pf) x ON x.cd_item = t.cd_item AND x.ind_item = IF(IFNULL(t.ind_item, 0) = 1, 1, 0)
  LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = x.cd_fornecedor
  ORDER BY t.nr_seq, f.ds_razao_social;
  DROP TEMPORARY TABLE tmp_item;
END$$

DELIMITER ;
