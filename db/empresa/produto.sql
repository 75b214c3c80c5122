DELIMITER $$

-- clsCor.Inserir
CREATE OR REPLACE PROCEDURE pr_cores_inclui(ds_descricao VARCHAR(100), cd_fornecedor INT, nr_codigo_cores VARCHAR(50), cd_usuario_inclusao INT)
BEGIN
  INSERT INTO tb_cores (ds_cores, cd_fornecedor, nr_codigo_cores, cd_usuario_inclusao, dt_inclusao)
  VALUES (ds_descricao, cd_fornecedor, nr_codigo_cores, cd_usuario_inclusao, NOW());
END$$

-- clsCor.Pesquisar: filters by code, part of the description and supplier when given.
CREATE OR REPLACE PROCEDURE pr_cores_seleciona(cd_codigo INT, ds_descricao VARCHAR(100), cd_fornecedor INT)
BEGIN
  SELECT c.cd_cores, c.ds_cores, c.cd_fornecedor, c.nr_codigo_cores
    FROM tb_cores c
   WHERE (cd_codigo IS NULL OR c.cd_cores = cd_codigo)
     AND (ds_descricao IS NULL OR c.ds_cores LIKE CONCAT('%', ds_descricao, '%'))
     AND (cd_fornecedor IS NULL OR c.cd_fornecedor = cd_fornecedor)
   ORDER BY c.ds_cores;
END$$

DELIMITER ;
