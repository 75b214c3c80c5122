-- The Joomla/VirtueMart store's database (created by tabelas.marketplace.sql) is the company's site connection.
UPDATE tb_configuracao SET ds_conexao = 'Server=127.0.0.1;Port=3306;Database=lormero_loja;Uid=lormero;Pwd=lormero;' WHERE cd_configuracao = 1;
