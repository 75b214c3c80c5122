-- Admin database procedures for clsUsuario (login, session, passwords, the admin side of user accounts),
-- clsUtil.GravaLogErro. Parameter names are the callers' SqlParameter names; columns are aliased
-- because a parameter of the same name would shadow them.
DELIMITER $$

-- The text of an XML document's attribute or element by its XPath, as SQL Server's XML reading gives it: MariaDB's
-- ExtractValue keeps the entities that the writer put in (&amp; &lt; &gt; &quot; &apos;, line breaks); decoded here.
CREATE OR REPLACE FUNCTION fn_xml_texto(p_xml LONGTEXT, p_caminho VARCHAR(500)) RETURNS LONGTEXT DETERMINISTIC
RETURN REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(ExtractValue(p_xml, p_caminho),
  '&lt;', '<'), '&gt;', '>'), '&quot;', '"'), '&apos;', ''''), '&#xD;', '\r'), '&#xA;', '\n'), '&#x9;', '\t'), '&amp;', '&')$$


-- clsUsuario.LoginAdmin: one row per company of the user when the password hash matches; none otherwise.
-- A wrong password counts an attempt; at nr_quantidade_tentativas attempts the user is blocked.
CREATE OR REPLACE PROCEDURE pr_login_seleciona(IN login VARCHAR(150), IN senha VARCHAR(100), IN sessao VARCHAR(100),
  IN nr_ip VARCHAR(50), IN ds_host_name VARCHAR(100), IN nr_quantidade_tentativas VARCHAR(20))
BEGIN
  DECLARE v_cd INT;
  SET v_cd = (SELECT u.cd_usuario_admin FROM tb_usuario_admin u
              WHERE u.ds_email = login AND u.ds_senha = senha AND u.ind_bloqueado = 0);
  IF v_cd IS NULL THEN
    UPDATE tb_usuario_admin u SET u.nr_tentativas = u.nr_tentativas + 1 WHERE u.ds_email = login;
    IF nr_quantidade_tentativas IS NOT NULL THEN
      UPDATE tb_usuario_admin u SET u.ind_bloqueado = 1
      WHERE u.ds_email = login AND u.nr_tentativas >= CAST(nr_quantidade_tentativas AS SIGNED);
    END IF;
  ELSE
    UPDATE tb_usuario_admin u SET u.nr_tentativas = 0, u.ind_logado = 1, u.ds_sessao = sessao, u.nr_ip = nr_ip,
      u.ds_host_name = ds_host_name, u.dt_ultimo_acesso = NOW()
    WHERE u.cd_usuario_admin = v_cd;
  END IF;
  SELECT u.cd_usuario_admin, u.ds_email, u.ind_troca_senha, u.ind_bloqueado, ue.cd_perfil,
         e.cd_empresa_admin, e.nm_empresa, e.ds_pasta, e.ds_segmento_pasta, e.ds_atividade, e.nr_maximo_usuario
  FROM tb_usuario_admin u
  JOIN tb_usuario_empresa_admin ue ON ue.cd_usuario_admin = u.cd_usuario_admin
  JOIN tb_empresa_admin e ON e.cd_empresa_admin = ue.cd_empresa_admin AND e.fg_ativo = 1
  WHERE u.cd_usuario_admin = v_cd
  ORDER BY e.cd_empresa_admin;
END$$

-- clsUsuario.ConectionStringUsuario: the (encrypted) connection string of the user's company.
CREATE OR REPLACE PROCEDURE pr_usuario_conexao(IN login VARCHAR(150))
BEGIN
  SELECT e.ds_banco, e.cd_empresa_admin
  FROM tb_usuario_admin u
  JOIN tb_usuario_empresa_admin ue ON ue.cd_usuario_admin = u.cd_usuario_admin
  JOIN tb_empresa_admin e ON e.cd_empresa_admin = ue.cd_empresa_admin
  WHERE u.ds_email = login
  ORDER BY e.cd_empresa_admin
  LIMIT 1;
END$$

-- clsUsuario.Logout
CREATE OR REPLACE PROCEDURE pr_usuario_admin_libera_sessao(IN ds_email VARCHAR(150), IN nr_ip VARCHAR(50), IN ds_host_name VARCHAR(100))
BEGIN
  UPDATE tb_usuario_admin u SET u.ind_logado = 0, u.ds_sessao = NULL, u.nr_ip = nr_ip, u.ds_host_name = ds_host_name
  WHERE u.ds_email = ds_email;
END$$

-- clsUsuario.EsqueciSenha: the password reminder.
CREATE OR REPLACE PROCEDURE pr_usuario_admin_esqueci_senha(IN login VARCHAR(150))
BEGIN
  SELECT u.ds_lembrete_senha, u.ds_email FROM tb_usuario_admin u WHERE u.ds_email = login;
END$$

-- clsUsuario.TrocaSenha: cd_retorno 1 when changed. The old password must match, except for a new generated
-- password (ind_troca_senha = 1, no old password), which the user must change at the next login.
CREATE OR REPLACE PROCEDURE pr_usuario_admin_troca_senha(IN nova_senha VARCHAR(100), IN senha_antiga VARCHAR(100),
  IN ds_email VARCHAR(150), IN ind_troca_senha TINYINT(1), IN ds_lembrete VARCHAR(200), IN fg_admin TINYINT(1))
BEGIN
  DECLARE v_cd INT;
  SET v_cd = (SELECT u.cd_usuario_admin FROM tb_usuario_admin u
              WHERE u.ds_email = ds_email
                AND (u.ds_senha = senha_antiga OR (senha_antiga IS NULL AND ind_troca_senha = 1)));
  IF v_cd IS NULL THEN
    SELECT 0 AS cd_retorno;
  ELSE
    UPDATE tb_usuario_admin u SET u.ds_senha = nova_senha, u.ind_troca_senha = IFNULL(ind_troca_senha, 0),
      u.ds_lembrete_senha = IFNULL(ds_lembrete, u.ds_lembrete_senha), u.nr_tentativas = 0, u.ind_bloqueado = 0
    WHERE u.cd_usuario_admin = v_cd;
    SELECT 1 AS cd_retorno;
  END IF;
END$$

-- clsUsuario.Inserir (admin side): the login and its access to the company, with the profile.
CREATE OR REPLACE PROCEDURE pr_usuario_admin_inclui(IN xml_dados_usuario_admin LONGTEXT, IN cd_usuario_admin_inclusao INT)
BEGIN
  DECLARE v_email VARCHAR(150);
  DECLARE v_cd INT;
  DECLARE v_base VARCHAR(100) DEFAULT '/xml/dados_usuario_admin/dado_usuario_admin';
  SET v_email = fn_xml_texto(xml_dados_usuario_admin, CONCAT(v_base, '/@ds_email'));
  SET v_cd = (SELECT u.cd_usuario_admin FROM tb_usuario_admin u WHERE u.ds_email = v_email);
  IF v_cd IS NULL THEN
    INSERT INTO tb_usuario_admin (ds_email, ds_senha, cd_usuario_admin_inclusao)
    VALUES (v_email, fn_xml_texto(xml_dados_usuario_admin, CONCAT(v_base, '/@ds_senha')), cd_usuario_admin_inclusao);
    SET v_cd = LAST_INSERT_ID();
  END IF;
  REPLACE INTO tb_usuario_empresa_admin (cd_usuario_admin, cd_empresa_admin, cd_perfil)
  VALUES (v_cd, NULLIF(fn_xml_texto(xml_dados_usuario_admin, CONCAT(v_base, '/dado_usuario_empresa_admin/@cd_empresa_admin')), ''),
          NULLIF(fn_xml_texto(xml_dados_usuario_admin, CONCAT(v_base, '/dado_usuario_empresa_admin/@cd_perfil')), ''));
END$$

-- clsUsuario.Excluir (admin side): removes the access to the company; the login goes with its last company.
CREATE OR REPLACE PROCEDURE pr_usuario_admin_exclui(IN cd_usuario_admin INT, IN ds_email VARCHAR(150),
  IN cd_usuario_admin_alteracao INT, IN cd_empresa_admin INT)
BEGIN
  DECLARE v_cd INT;
  SET v_cd = IFNULL(cd_usuario_admin, (SELECT u.cd_usuario_admin FROM tb_usuario_admin u WHERE u.ds_email = ds_email));
  DELETE FROM tb_usuario_empresa_admin
  WHERE tb_usuario_empresa_admin.cd_usuario_admin = v_cd
    AND (cd_empresa_admin IS NULL OR tb_usuario_empresa_admin.cd_empresa_admin = cd_empresa_admin);
  DELETE FROM tb_usuario_admin
  WHERE tb_usuario_admin.cd_usuario_admin = v_cd
    AND NOT EXISTS (SELECT 1 FROM tb_usuario_empresa_admin ue WHERE ue.cd_usuario_admin = v_cd);
END$$

-- clsUsuario.VerificaQuantidadeMaximaUsuario (nr_maximo_usuario), clsAlertaEmail/clsECommerce (all companies; the
-- intercompany NF-e return finds a company by ds_empresa).
CREATE OR REPLACE PROCEDURE pr_empresa_admin_seleciona(IN cd_empresa INT)
BEGIN
  SELECT e.cd_empresa_admin, e.nm_empresa, e.nm_empresa AS ds_empresa, e.ds_banco, e.nr_maximo_usuario, e.ds_pasta, e.ds_segmento_pasta, e.ds_atividade
  FROM tb_empresa_admin e
  WHERE e.fg_ativo = 1 AND (cd_empresa IS NULL OR e.cd_empresa_admin = cd_empresa)
  ORDER BY e.cd_empresa_admin;
END$$

-- clsUtil.GravaLogErro
CREATE OR REPLACE PROCEDURE pr_log_erro_inclui(IN dt_ocorrencia DATETIME, IN ds_pagina_erro TEXT, IN ds_msg_erro TEXT,
  IN cd_usuario INT, IN ds_login_usuario VARCHAR(150), IN nr_ip VARCHAR(50), IN ds_trace_erro TEXT, IN ds_ambiente VARCHAR(100))
BEGIN
  INSERT INTO tb_log_erro (dt_ocorrencia, ds_pagina_erro, ds_msg_erro, cd_usuario, ds_login_usuario, nr_ip, ds_trace_erro, ds_ambiente)
  VALUES (IFNULL(dt_ocorrencia, NOW()), ds_pagina_erro, ds_msg_erro, cd_usuario, ds_login_usuario, nr_ip, ds_trace_erro, ds_ambiente);
END$$

-- clsUsuario (c_pr_altera_admin): the admin side of a change, the XML of pr_usuario_admin_inclui: the password when one
-- is sent, and the profile of the user's access to the company.
CREATE OR REPLACE PROCEDURE pr_usuario_admin_altera(IN xml_dados_usuario_admin LONGTEXT, IN cd_usuario_admin_alteracao INT)
BEGIN
  DECLARE v_base VARCHAR(100) DEFAULT '/xml/dados_usuario_admin/dado_usuario_admin';
  DECLARE v_cd INT;
  SET v_cd = (SELECT u.cd_usuario_admin FROM tb_usuario_admin u
              WHERE u.ds_email = fn_xml_texto(xml_dados_usuario_admin, CONCAT(v_base, '/@ds_email')));
  UPDATE tb_usuario_admin u
  SET u.ds_senha = IFNULL(NULLIF(fn_xml_texto(xml_dados_usuario_admin, CONCAT(v_base, '/@ds_senha')), ''), u.ds_senha)
  WHERE u.cd_usuario_admin = v_cd;
  UPDATE tb_usuario_empresa_admin ue
  SET ue.cd_perfil = NULLIF(fn_xml_texto(xml_dados_usuario_admin, CONCAT(v_base, '/dado_usuario_empresa_admin/@cd_perfil')), '')
  WHERE ue.cd_usuario_admin = v_cd
    AND ue.cd_empresa_admin = NULLIF(fn_xml_texto(xml_dados_usuario_admin, CONCAT(v_base, '/dado_usuario_empresa_admin/@cd_empresa_admin')), '');
END$$

-- clsUsuario (c_pr_*_sistema_admin): the system's own administrators, who reach every active company: the login of
-- the XML of pr_usuario_admin_inclui with the profile given, in each company; the change keeps that (new companies
-- included) and the password when one is sent; the deletion removes the login and its access.
CREATE OR REPLACE PROCEDURE pr_usuario_admin_sistema_inclui(IN xml_dados_usuario_admin LONGTEXT, IN cd_usuario_admin_inclusao INT)
BEGIN
  DECLARE v_base VARCHAR(100) DEFAULT '/xml/dados_usuario_admin/dado_usuario_admin';
  DECLARE v_email VARCHAR(150);
  DECLARE v_cd INT;
  SET v_email = fn_xml_texto(xml_dados_usuario_admin, CONCAT(v_base, '/@ds_email'));
  SET v_cd = (SELECT u.cd_usuario_admin FROM tb_usuario_admin u WHERE u.ds_email = v_email);
  IF v_cd IS NULL THEN
    INSERT INTO tb_usuario_admin (ds_email, ds_senha, cd_usuario_admin_inclusao)
    VALUES (v_email, fn_xml_texto(xml_dados_usuario_admin, CONCAT(v_base, '/@ds_senha')), cd_usuario_admin_inclusao);
    SET v_cd = LAST_INSERT_ID();
  END IF;
  REPLACE INTO tb_usuario_empresa_admin (cd_usuario_admin, cd_empresa_admin, cd_perfil)
  SELECT v_cd, e.cd_empresa_admin,
         NULLIF(fn_xml_texto(xml_dados_usuario_admin, CONCAT(v_base, '/dado_usuario_empresa_admin/@cd_perfil')), '')
  FROM tb_empresa_admin e WHERE e.fg_ativo = 1;
END$$

CREATE OR REPLACE PROCEDURE pr_usuario_admin_sistema_altera(IN xml_dados_usuario_admin LONGTEXT, IN cd_usuario_admin_alteracao INT)
BEGIN
  DECLARE v_base VARCHAR(100) DEFAULT '/xml/dados_usuario_admin/dado_usuario_admin';
  UPDATE tb_usuario_admin u
  SET u.ds_senha = IFNULL(NULLIF(fn_xml_texto(xml_dados_usuario_admin, CONCAT(v_base, '/@ds_senha')), ''), u.ds_senha)
  WHERE u.ds_email = fn_xml_texto(xml_dados_usuario_admin, CONCAT(v_base, '/@ds_email'));
  CALL pr_usuario_admin_sistema_inclui(xml_dados_usuario_admin, cd_usuario_admin_alteracao);
END$$

CREATE OR REPLACE PROCEDURE pr_usuario_admin_sistema_exclui(IN cd_usuario_admin INT, IN ds_email VARCHAR(150),
  IN cd_usuario_admin_alteracao INT)
BEGIN
  DECLARE v_cd INT;
  SET v_cd = IFNULL(cd_usuario_admin, (SELECT u.cd_usuario_admin FROM tb_usuario_admin u WHERE u.ds_email = ds_email));
  DELETE FROM tb_usuario_empresa_admin WHERE tb_usuario_empresa_admin.cd_usuario_admin = v_cd;
  DELETE FROM tb_usuario_admin WHERE tb_usuario_admin.cd_usuario_admin = v_cd;
END$$

-- clsUsuario (c_pr_desbloqueia): a login blocked by wrong passwords (pr_login_seleciona) is let in again.
CREATE OR REPLACE PROCEDURE pr_usuario_desbloqueia(IN ds_email VARCHAR(150))
BEGIN
  UPDATE tb_usuario_admin u SET u.ind_bloqueado = 0, u.nr_tentativas = 0 WHERE u.ds_email = ds_email;
END$$

-- clsECommerce.PesquisaEmpresasComDadosMeli / pesquisaEmpresasComDadosShopee: the active companies that sell on
-- Mercado Livre / Shopee, with their (encrypted) connection string, for the runs over every company.
CREATE OR REPLACE PROCEDURE pr_seleciona_empresa_mercado_livre()
BEGIN
  SELECT e.cd_empresa_admin, e.nm_empresa, e.ds_banco, e.ds_pasta FROM tb_empresa_admin e
  WHERE e.fg_ativo = 1 AND e.fg_mercado_livre = 1 ORDER BY e.cd_empresa_admin;
END$$

CREATE OR REPLACE PROCEDURE pr_seleciona_empresa_shopee()
BEGIN
  SELECT e.cd_empresa_admin, e.nm_empresa, e.ds_banco, e.ds_pasta FROM tb_empresa_admin e
  WHERE e.fg_ativo = 1 AND e.fg_shopee = 1 ORDER BY e.cd_empresa_admin;
END$$

DELIMITER ;
