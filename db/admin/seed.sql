-- One company (ds_banco: the company database's connection string, encrypted with clsBase.Encrypt and its key)
-- and its administrator, password 'lormero123' stored as clsUsuario hashes it (SHA1, Base64).
INSERT INTO tb_empresa_admin (cd_empresa_admin, nm_empresa, ds_banco, nr_maximo_usuario, ds_pasta, ds_segmento_pasta, ds_atividade)
VALUES (1, 'Empresa Exemplo', 'bTGU6hZryp9hbUCSEPz6jwicz0eiu5nWBjHJtrxOiC2uc0oEPwqiHLbFITptqfXs/LZyoTBw82/5fpzVo2nT76ea1DbFAjivA4z+z7hIHKQiMMTGRuMv1pA1Phi1Bk9LHYXWg7u1Dg2CX5Q+DeQhGg==',
        3, 'empresa', 'Terceirista', 'Industria');
INSERT INTO tb_usuario_admin (cd_usuario_admin, ds_email, ds_senha, ds_lembrete_senha)
VALUES (1, 'admin@empresa.example', 'tOKwXbgK2QnvjMzUOTtfnl1zdD8=', 'senha do exemplo');
INSERT INTO tb_usuario_empresa_admin (cd_usuario_admin, cd_empresa_admin, cd_perfil) VALUES (1, 1, 1);
