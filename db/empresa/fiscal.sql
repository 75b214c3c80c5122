-- Tax registers, tax-rule services, import (DI/DUIMP, processes, cost simulations), GNRE, SPED files and received
-- invoices (FIS8-FIS13). The XML the classes write is copied into the columns of the same name by pr_xml_linha_grava
-- and pr_xml_linhas_grava (produto.sql).
DELIMITER $$

-- ===================================================================== tax situations, classifications (FIS8)

-- clsSituacaoTributaria.Carregar/Pesquisar: by code, or all (the second slot is the CST number).
CREATE OR REPLACE PROCEDURE pr_situacao_tributaria_seleciona(IN p_cd_situacao_tributaria INT, IN p_nr_situacao_tributaria VARCHAR(3))
BEGIN
  SELECT s.* FROM tb_situacao_tributaria s
   WHERE (p_cd_situacao_tributaria IS NULL OR s.cd_situacao_tributaria = p_cd_situacao_tributaria)
     AND (p_nr_situacao_tributaria IS NULL OR s.nr_situacao_tributaria = p_nr_situacao_tributaria)
   ORDER BY s.nr_situacao_tributaria;
END$$

CREATE OR REPLACE PROCEDURE pr_situacao_tributaria_ipi_seleciona(IN p_cd_situacao_tributaria_ipi INT, IN p_nr_situacao_tributaria_ipi VARCHAR(2))
BEGIN
  SELECT s.* FROM tb_situacao_tributaria_ipi s
   WHERE (p_cd_situacao_tributaria_ipi IS NULL OR s.cd_situacao_tributaria_ipi = p_cd_situacao_tributaria_ipi)
     AND (p_nr_situacao_tributaria_ipi IS NULL OR s.nr_situacao_tributaria_ipi = p_nr_situacao_tributaria_ipi)
   ORDER BY s.nr_situacao_tributaria_ipi;
END$$

CREATE OR REPLACE PROCEDURE pr_classificacao_tributaria_seleciona(IN p_cd_classificacao_tributaria INT, IN p_nr_classificacao_tributaria VARCHAR(10))
BEGIN
  SELECT c.* FROM tb_classificacao_tributaria c
   WHERE (p_cd_classificacao_tributaria IS NULL OR c.cd_classificacao_tributaria = p_cd_classificacao_tributaria)
     AND (p_nr_classificacao_tributaria IS NULL OR c.nr_classificacao_tributaria = p_nr_classificacao_tributaria)
   ORDER BY c.nr_classificacao_tributaria;
END$$

-- ===================================================================== nomenclatures (FIS8), named parameters

CREATE OR REPLACE PROCEDURE pr_nomenclatura_seleciona(IN cd_nomenclatura INT, IN nr_codigo_nomenclatura VARCHAR(50),
  IN ds_nomenclatura VARCHAR(200), IN cd_fornecedor INT, IN cd_colecao INT)
BEGIN
  SELECT n.*, f.ds_razao_social AS ds_fornecedor FROM tb_nomenclatura n
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = n.cd_fornecedor
   WHERE (cd_nomenclatura IS NULL OR n.cd_nomenclatura = cd_nomenclatura)
     AND (nr_codigo_nomenclatura IS NULL OR n.nr_codigo_nomenclatura = nr_codigo_nomenclatura)
     AND (ds_nomenclatura IS NULL OR n.ds_nomenclatura LIKE CONCAT('%', ds_nomenclatura, '%'))
     AND (cd_fornecedor IS NULL OR n.cd_fornecedor = cd_fornecedor)
     AND (cd_colecao IS NULL OR n.cd_colecao = cd_colecao)
   ORDER BY n.ds_nomenclatura;
END$$

CREATE OR REPLACE PROCEDURE pr_nomenclatura_seleciona_paginada(IN cd_nomenclatura INT, IN nr_codigo_nomenclatura VARCHAR(50),
  IN ds_nomenclatura VARCHAR(200), IN cd_fornecedor INT, IN cd_colecao INT, IN PAGE INT, IN PAGECOUNT INT, IN SORTEXPRESSION VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(PAGECOUNT, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(PAGE, 1), 1) - 1) * v_tamanho;
  SELECT n.*, f.ds_razao_social AS ds_fornecedor FROM tb_nomenclatura n
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = n.cd_fornecedor
   WHERE (cd_nomenclatura IS NULL OR n.cd_nomenclatura = cd_nomenclatura)
     AND (nr_codigo_nomenclatura IS NULL OR n.nr_codigo_nomenclatura LIKE CONCAT(nr_codigo_nomenclatura, '%'))
     AND (ds_nomenclatura IS NULL OR n.ds_nomenclatura LIKE CONCAT('%', ds_nomenclatura, '%'))
     AND (cd_fornecedor IS NULL OR n.cd_fornecedor = cd_fornecedor)
     AND (cd_colecao IS NULL OR n.cd_colecao = cd_colecao)
   ORDER BY n.ds_nomenclatura LIMIT v_inicio, v_tamanho;
END$$

CREATE OR REPLACE PROCEDURE pr_nomenclatura_inclui(IN nr_codigo_nomenclatura VARCHAR(50), IN ds_nomenclatura VARCHAR(200),
  IN Cd_fornecedor INT, IN cd_colecao INT, IN cd_usuario_inclusao INT)
BEGIN
  INSERT INTO tb_nomenclatura (nr_codigo_nomenclatura, ds_nomenclatura, cd_fornecedor, cd_colecao, cd_usuario_inclusao)
  VALUES (nr_codigo_nomenclatura, ds_nomenclatura, Cd_fornecedor, cd_colecao, cd_usuario_inclusao);
END$$

CREATE OR REPLACE PROCEDURE pr_nomenclatura_altera(IN cd_nomenclatura INT, IN nr_codigo_nomenclatura VARCHAR(50),
  IN ds_nomenclatura VARCHAR(200), IN Cd_fornecedor INT, IN cd_colecao INT, IN cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_nomenclatura n SET n.nr_codigo_nomenclatura = nr_codigo_nomenclatura, n.ds_nomenclatura = ds_nomenclatura,
         n.cd_fornecedor = Cd_fornecedor, n.cd_colecao = cd_colecao, n.cd_usuario_alteracao = cd_usuario_alteracao
   WHERE n.cd_nomenclatura = cd_nomenclatura;
END$$

CREATE OR REPLACE PROCEDURE pr_nomenclatura_exclui(IN cd_nomenclatura INT, IN cd_usuario_alteracao INT)
BEGIN
  DELETE FROM tb_nomenclatura WHERE tb_nomenclatura.cd_nomenclatura = cd_nomenclatura;
END$$

-- ===================================================================== NCM (FIS8)

-- clsNcm (xml/dado_ncm, keyed by the NCM code) with its ICMS, CNAE, customer, product and origin rows, each list
-- replaced by the one sent.
CREATE OR REPLACE PROCEDURE pr_ncm_grava(IN p_xml LONGTEXT, IN p_cd_ncm INT)
BEGIN
  CALL pr_xml_linha_grava(p_xml, '/xml/dado_ncm', 'tb_ncm', 'cd_ncm', p_cd_ncm);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dado_ncm/dado_icms', 'tb_ncm_icms', 'cd_ncm', p_cd_ncm);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dado_ncm/dado_cnae', 'tb_ncm_cnae', 'cd_ncm', p_cd_ncm);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dado_ncm/ncm_iva', 'tb_ncm_cliente', 'cd_ncm', p_cd_ncm);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dado_ncm/ncm_produto', 'tb_ncm_produto', 'cd_ncm', p_cd_ncm);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dado_ncm/dado_origem_mercadoria', 'tb_ncm_origem_mercadoria', 'cd_ncm', p_cd_ncm);
END$$

CREATE OR REPLACE PROCEDURE pr_ncm_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_texto(p_xml, '/xml/dado_ncm/@cd_ncm');
  INSERT INTO tb_ncm (cd_ncm, cd_usuario_inclusao) VALUES (v_cd, p_cd_usuario);
  CALL pr_ncm_grava(p_xml, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_ncm_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_texto(p_xml, '/xml/dado_ncm/@cd_ncm');
  CALL pr_ncm_grava(p_xml, v_cd);
  UPDATE tb_ncm SET cd_usuario_alteracao = p_cd_usuario WHERE cd_ncm = v_cd;
END$$

CREATE OR REPLACE PROCEDURE pr_ncm_exclui(IN p_cd_ncm INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_ncm_icms WHERE cd_ncm = p_cd_ncm;
  DELETE FROM tb_ncm_cnae WHERE cd_ncm = p_cd_ncm;
  DELETE FROM tb_ncm_cliente WHERE cd_ncm = p_cd_ncm;
  DELETE FROM tb_ncm_produto WHERE cd_ncm = p_cd_ncm;
  DELETE FROM tb_ncm_origem_mercadoria WHERE cd_ncm = p_cd_ncm;
  DELETE FROM tb_ncm WHERE cd_ncm = p_cd_ncm;
END$$

-- clsNcm.Carregar/Pesquisar(/Ativos): the NCMs, then of the one asked for its ICMS, CNAE, customer, product and origin
-- rows (units of measure are another job's register: their descriptions come back NULL).
CREATE OR REPLACE PROCEDURE pr_ncm_seleciona(IN p_cd_ncm INT, IN p_fg_ativo INT)
BEGIN
  SELECT n.*, CAST(NULL AS CHAR) AS ds_unidade_medida, CAST(NULL AS CHAR) AS ds_unidade_medida_exportacao FROM tb_ncm n
   WHERE (p_cd_ncm IS NULL OR n.cd_ncm = p_cd_ncm) AND (p_fg_ativo IS NULL OR n.fg_ativo = p_fg_ativo)
   ORDER BY n.cd_ncm;
  SELECT i.id_linha AS cd_icms, i.* FROM tb_ncm_icms i WHERE i.cd_ncm = p_cd_ncm ORDER BY i.id_linha;
  SELECT c.* FROM tb_ncm_cnae c WHERE c.cd_ncm = p_cd_ncm ORDER BY c.id_linha;
  SELECT c.cd_ncm, c.cd_cliente, cl.ds_razao_social, c.nr_aliquota_iva FROM tb_ncm_cliente c
    LEFT JOIN tb_cliente cl ON cl.cd_cliente = c.cd_cliente WHERE c.cd_ncm = p_cd_ncm ORDER BY c.id_linha;
  SELECT p.cd_ncm, p.cd_produto, p.cd_cliente, p.cd_situacao_tributaria FROM tb_ncm_produto p WHERE p.cd_ncm = p_cd_ncm ORDER BY p.id_linha;
  SELECT o.* FROM tb_ncm_origem_mercadoria o WHERE o.cd_ncm = p_cd_ncm ORDER BY o.id_linha;
END$$

-- clsNcm paged search: code (its start), description, page number, page size, sort.
CREATE OR REPLACE PROCEDURE pr_ncm_seleciona_paginada(IN p_cd_ncm VARCHAR(20), IN p_ds_ncm VARCHAR(300), IN p_page INT,
  IN p_pagesize INT, IN p_sort VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT n.cd_ncm, n.ds_ncm, n.fg_ativo, n.nr_aliquota_ipi, n.nr_aliquota_pis, n.nr_aliquota_cofins, n.nr_aliquota_ii
    FROM tb_ncm n
   WHERE (p_cd_ncm IS NULL OR CAST(n.cd_ncm AS CHAR) LIKE CONCAT(p_cd_ncm, '%'))
     AND (p_ds_ncm IS NULL OR n.ds_ncm LIKE CONCAT('%', p_ds_ncm, '%'))
   ORDER BY n.cd_ncm LIMIT v_inicio, v_tamanho;
END$$

-- ===================================================================== operação fiscal (FIS8)

-- clsOperacaoFiscal (xml/dados_operacao_fiscal/dado_operacao_fiscal) with its ICMS, IPI, PIS, COFINS, product and
-- product PIS/COFINS exceptions, each list replaced by the one sent.
CREATE OR REPLACE PROCEDURE pr_operacao_fiscal_grava(IN p_xml LONGTEXT, IN p_cd INT)
BEGIN
  DECLARE d VARCHAR(60) DEFAULT '/xml/dados_operacao_fiscal/dado_operacao_fiscal';
  CALL pr_xml_linha_grava(p_xml, d, 'tb_operacao_fiscal', 'cd_operacao_fiscal', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(d, '/excessoes_icms/excessao_icms'), 'tb_operacao_fiscal_excessao_icms', 'cd_operacao_fiscal', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(d, '/excessoes_ipi/excessao_ipi'), 'tb_operacao_fiscal_excessao_ipi', 'cd_operacao_fiscal', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(d, '/excessoes_pis/excessao_pis'), 'tb_operacao_fiscal_excessao_pis', 'cd_operacao_fiscal', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(d, '/excessoes_cofins/excessao_cofins'), 'tb_operacao_fiscal_excessao_cofins', 'cd_operacao_fiscal', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(d, '/excecoes_produto/excecao_produto'), 'tb_operacao_fiscal_excecao_produto', 'cd_operacao_fiscal', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(d, '/excecoes_pis_cofins_produto/excecao_pis_cofins_produto'),
    'tb_operacao_fiscal_excecao_pis_cofins_produto', 'cd_operacao_fiscal', p_cd);
END$$

-- clsOperacaoFiscal.Inserir/Alterar/Excluir (named parameters).
CREATE OR REPLACE PROCEDURE pr_operacao_fiscal_inclui(IN xml_dados_operacao_fiscal LONGTEXT, IN cd_usuario_inclusao INT)
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_operacao_fiscal (cd_usuario_inclusao) VALUES (cd_usuario_inclusao);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_operacao_fiscal_grava(xml_dados_operacao_fiscal, v_cd);
END$$

CREATE OR REPLACE PROCEDURE pr_operacao_fiscal_altera(IN xml_dados_operacao_fiscal LONGTEXT, IN cd_usuario_alteracao INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_texto(xml_dados_operacao_fiscal, '/xml/dados_operacao_fiscal/dado_operacao_fiscal/@cd_operacao_fiscal');
  CALL pr_operacao_fiscal_grava(xml_dados_operacao_fiscal, v_cd);
  UPDATE tb_operacao_fiscal o SET o.cd_usuario_alteracao = cd_usuario_alteracao WHERE o.cd_operacao_fiscal = v_cd;
END$$

CREATE OR REPLACE PROCEDURE pr_operacao_fiscal_exclui(IN cd_operacao_fiscal INT, IN cd_usuario_alteracao INT)
BEGIN
  UPDATE tb_operacao_fiscal o SET o.fg_excluido = 1, o.cd_usuario_alteracao = cd_usuario_alteracao
   WHERE o.cd_operacao_fiscal = cd_operacao_fiscal;
END$$

-- clsOperacaoFiscal.Pesquisar/Carregar: by code and CFOP; then the exceptions of the one asked for by code (ICMS, IPI,
-- PIS, COFINS, product, product PIS/COFINS) with the numbers and names of their tax situations.
CREATE OR REPLACE PROCEDURE pr_operacao_fiscal_seleciona(IN p_cd_operacao_fiscal INT, IN p_ds_codigo_operacao_fiscal VARCHAR(10))
BEGIN
  SELECT o.*, s.nr_situacao_tributaria, n.nr_situacao_tributaria AS nr_situacao_tributaria_nao_contribuinte
    FROM tb_operacao_fiscal o
    LEFT JOIN tb_situacao_tributaria s ON s.cd_situacao_tributaria = o.cd_situacao_tributaria
    LEFT JOIN tb_situacao_tributaria n ON n.cd_situacao_tributaria = o.cd_situacao_tributaria_nao_contribuinte
   WHERE o.fg_excluido = 0 AND (p_cd_operacao_fiscal IS NULL OR o.cd_operacao_fiscal = p_cd_operacao_fiscal)
     AND (p_ds_codigo_operacao_fiscal IS NULL OR o.ds_codigo_operacao_fiscal = p_ds_codigo_operacao_fiscal)
   ORDER BY o.ds_codigo_operacao_fiscal;
  SELECT e.*, s.nr_situacao_tributaria, s.ds_situacao_tributaria FROM tb_operacao_fiscal_excessao_icms e
    LEFT JOIN tb_situacao_tributaria s ON s.cd_situacao_tributaria = e.cd_situacao_tributaria
   WHERE e.cd_operacao_fiscal = p_cd_operacao_fiscal ORDER BY e.id_linha;
  SELECT e.*, s.nr_situacao_tributaria_ipi, s.ds_situacao_tributaria_ipi FROM tb_operacao_fiscal_excessao_ipi e
    LEFT JOIN tb_situacao_tributaria_ipi s ON s.cd_situacao_tributaria_ipi = e.cd_situacao_tributaria_ipi
   WHERE e.cd_operacao_fiscal = p_cd_operacao_fiscal ORDER BY e.id_linha;
  SELECT e.*, s.nr_situacao_tributaria_pis_cofins AS nr_situacao_tributaria_pis, s.ds_situacao_tributaria_pis_cofins AS ds_situacao_tributaria_pis
    FROM tb_operacao_fiscal_excessao_pis e
    LEFT JOIN tb_situacao_tributaria_pis_cofins s ON s.cd_situacao_tributaria_pis_cofins = e.cd_situacao_tributaria_pis
   WHERE e.cd_operacao_fiscal = p_cd_operacao_fiscal ORDER BY e.id_linha;
  SELECT e.*, s.nr_situacao_tributaria_pis_cofins AS nr_situacao_tributaria_cofins, s.ds_situacao_tributaria_pis_cofins AS ds_situacao_tributaria_cofins
    FROM tb_operacao_fiscal_excessao_cofins e
    LEFT JOIN tb_situacao_tributaria_pis_cofins s ON s.cd_situacao_tributaria_pis_cofins = e.cd_situacao_tributaria_cofins
   WHERE e.cd_operacao_fiscal = p_cd_operacao_fiscal ORDER BY e.id_linha;
  SELECT e.*, p.nr_codigo_produto FROM tb_operacao_fiscal_excecao_produto e LEFT JOIN tb_produto p ON p.cd_produto = e.cd_produto
   WHERE e.cd_operacao_fiscal = p_cd_operacao_fiscal ORDER BY e.id_linha;
  SELECT e.*, p.nr_situacao_tributaria_pis_cofins AS nr_situacao_tributaria_pis, p.ds_situacao_tributaria_pis_cofins AS ds_situacao_tributaria_pis,
         c.nr_situacao_tributaria_pis_cofins AS nr_situacao_tributaria_cofins, c.ds_situacao_tributaria_pis_cofins AS ds_situacao_tributaria_cofins
    FROM tb_operacao_fiscal_excecao_pis_cofins_produto e
    LEFT JOIN tb_situacao_tributaria_pis_cofins p ON p.cd_situacao_tributaria_pis_cofins = e.cd_situacao_tributaria_pis
    LEFT JOIN tb_situacao_tributaria_pis_cofins c ON c.cd_situacao_tributaria_pis_cofins = e.cd_situacao_tributaria_cofins
   WHERE e.cd_operacao_fiscal = p_cd_operacao_fiscal ORDER BY e.id_linha;
END$$

-- clsOperacaoFiscal paged search: CFOP (its start), description, page number, page size, sort.
CREATE OR REPLACE PROCEDURE pr_operacao_fiscal_seleciona_paginada(IN p_ds_codigo_operacao_fiscal VARCHAR(10),
  IN p_ds_operacao_fiscal VARCHAR(200), IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT o.cd_operacao_fiscal, o.ds_codigo_operacao_fiscal, o.ds_operacao_fiscal, s.nr_situacao_tributaria
    FROM tb_operacao_fiscal o LEFT JOIN tb_situacao_tributaria s ON s.cd_situacao_tributaria = o.cd_situacao_tributaria
   WHERE o.fg_excluido = 0
     AND (p_ds_codigo_operacao_fiscal IS NULL OR o.ds_codigo_operacao_fiscal LIKE CONCAT(p_ds_codigo_operacao_fiscal, '%'))
     AND (p_ds_operacao_fiscal IS NULL OR o.ds_operacao_fiscal LIKE CONCAT('%', p_ds_operacao_fiscal, '%'))
   ORDER BY o.ds_codigo_operacao_fiscal LIMIT v_inicio, v_tamanho;
END$$

-- ===================================================================== IBPT, Systax (FIS9)

-- clsIBPT.Inserir: each row of the table sent (xml/dados_ibpt/dado_ibpt) replaces the one of the same NCM, exception
-- and type.
CREATE OR REPLACE PROCEDURE pr_ibpt_inclui(IN p_xml LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_xml, 'count(/xml/dados_ibpt/dado_ibpt)'), 0);
  DECLARE v_cd INT;
  WHILE i <= n DO
    INSERT INTO tb_ibpt (cd_ncm) VALUES (NULL);
    SET v_cd = LAST_INSERT_ID();
    CALL pr_xml_linha_grava(p_xml, CONCAT('/xml/dados_ibpt/dado_ibpt[', i, ']'), 'tb_ibpt', 'cd_ibpt', v_cd);
    DELETE a FROM tb_ibpt a JOIN tb_ibpt b ON b.cd_ibpt = v_cd
     WHERE a.cd_ibpt <> v_cd AND a.cd_ncm <=> b.cd_ncm AND a.nr_excecao <=> b.nr_excecao AND a.ind_tipo <=> b.ind_tipo;
    SET i = i + 1;
  END WHILE;
END$$

CREATE OR REPLACE PROCEDURE pr_relatorio_ibpt()
BEGIN
  SELECT i.* FROM tb_ibpt i ORDER BY i.cd_ncm, i.nr_excecao;
END$$

-- clsSystax.RegistraLog: one row of the services' log.
CREATE OR REPLACE PROCEDURE pr_grava_log_servico(IN p_ds_nome_servico VARCHAR(100), IN p_ind_tipo INT, IN p_dt_registro DATETIME,
  IN p_ds_titulo_log VARCHAR(300), IN p_cd_retorno VARCHAR(50), IN p_ds_retorno TEXT, IN p_ds_log_detalhado TEXT, IN p_cd_item VARCHAR(300))
BEGIN
  INSERT INTO tb_log_servico (ds_nome_servico, ind_tipo, dt_registro, ds_titulo_log, cd_retorno, ds_retorno, ds_log_detalhado, cd_item)
  VALUES (p_ds_nome_servico, p_ind_tipo, IFNULL(p_dt_registro, NOW()), p_ds_titulo_log, p_cd_retorno, p_ds_retorno, p_ds_log_detalhado, p_cd_item);
END$$

-- clsSystax.MapaGrava: the tax-rule service's map of products and raw materials to its scenarios
-- (xml/dado_mapa with nr_codigo_produto or nr_codigo_materia_prima and ds_cenario); a row sent again starts over as
-- not sent.
CREATE OR REPLACE PROCEDURE pr_systax_grava_mapa(IN p_mapa LONGTEXT, IN p_cd_usuario_admin INT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_mapa, 'count(/xml/dado_mapa)'), 0);
  DECLARE v_cd INT;
  WHILE i <= n DO
    INSERT INTO tb_systax_mapa_produto (cd_usuario_admin) VALUES (p_cd_usuario_admin);
    SET v_cd = LAST_INSERT_ID();
    CALL pr_xml_linha_grava(p_mapa, CONCAT('/xml/dado_mapa[', i, ']'), 'tb_systax_mapa_produto', 'cd_mapa_systax_produto', v_cd);
    DELETE a FROM tb_systax_mapa_produto a JOIN tb_systax_mapa_produto b ON b.cd_mapa_systax_produto = v_cd
     WHERE a.cd_mapa_systax_produto <> v_cd AND a.nr_codigo_produto <=> b.nr_codigo_produto
       AND a.nr_codigo_materia_prima <=> b.nr_codigo_materia_prima;
    SET i = i + 1;
  END WHILE;
END$$

-- clsSystax.MapaSeleciona: only the rows not sent yet, only those not answered yet, by product or raw-material code.
CREATE OR REPLACE PROCEDURE pr_systax_mapa_seleciona(IN p_nao_enviados TINYINT(1), IN p_nao_retornados TINYINT(1),
  IN p_nr_codigo_produto VARCHAR(50), IN p_nr_codigo_materia_prima VARCHAR(50))
BEGIN
  SELECT m.* FROM tb_systax_mapa_produto m
   WHERE (IFNULL(p_nao_enviados, 0) = 0 OR m.dt_enviado_systax IS NULL)
     AND (IFNULL(p_nao_retornados, 0) = 0 OR m.dt_retorno_systax IS NULL)
     AND (p_nr_codigo_produto IS NULL OR m.nr_codigo_produto = p_nr_codigo_produto)
     AND (p_nr_codigo_materia_prima IS NULL OR m.nr_codigo_materia_prima = p_nr_codigo_materia_prima)
   ORDER BY m.cd_mapa_systax_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_systax_mapa_produto_atualiza(IN p_cd_mapa_systax_produto INT, IN p_dt_enviado_systax DATETIME)
BEGIN
  UPDATE tb_systax_mapa_produto SET dt_enviado_systax = p_dt_enviado_systax WHERE cd_mapa_systax_produto = p_cd_mapa_systax_produto;
END$$

-- ===================================================================== DI / DUIMP (FIS10)

-- clsDI (xml/dado_di) with its additions, addition items and import expenses, each list replaced by the one sent.
CREATE OR REPLACE PROCEDURE pr_di_grava(IN p_xml LONGTEXT, IN p_cd_di INT)
BEGIN
  CALL pr_xml_linha_grava(p_xml, '/xml/dado_di', 'tb_di', 'cd_di', p_cd_di);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dado_di/dado_adicao', 'tb_di_adicao', 'cd_di', p_cd_di);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dado_di/dado_adicao_item', 'tb_di_adicao_item', 'cd_di', p_cd_di);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dado_di/dados_despesas_importacao/dado_despesa_importacao', 'tb_despesa_importacao', 'cd_di', p_cd_di);
END$$

CREATE OR REPLACE PROCEDURE pr_di_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_di (cd_usuario_inclusao) VALUES (p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_di_grava(p_xml, v_cd);
END$$

-- clsDI.InserirDuimp: a DUIMP is saved as a DI (the XML carries fg_duimp and its version).
CREATE OR REPLACE PROCEDURE pr_duimp_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_di_inclui(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_di_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_di_grava(p_xml, fn_xml_texto(p_xml, '/xml/dado_di/@cd_di'));
END$$

CREATE OR REPLACE PROCEDURE pr_di_exclui(IN p_cd_di INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_di_adicao WHERE cd_di = p_cd_di;
  DELETE FROM tb_di_adicao_item WHERE cd_di = p_cd_di;
  DELETE FROM tb_despesa_importacao WHERE cd_di = p_cd_di;
  DELETE FROM tb_di WHERE cd_di = p_cd_di;
END$$

-- clsDI.Carregar(code)/Carregar(number)/CarregarChaveDI(reference): the latest DI that matches; its additions; its
-- items with the code and name of the product or raw material; its expenses.
CREATE OR REPLACE PROCEDURE pr_di_seleciona(IN p_cd_di INT, IN p_nr_di VARCHAR(30), IN p_nr_referencia VARCHAR(50))
BEGIN
  DECLARE v_cd INT;
  SELECT MAX(d.cd_di) INTO v_cd FROM tb_di d
   WHERE (p_cd_di IS NULL OR d.cd_di = p_cd_di) AND (p_nr_di IS NULL OR d.nr_DI = p_nr_di)
     AND (p_nr_referencia IS NULL OR d.nr_referencia = p_nr_referencia);
  SELECT d.* FROM tb_di d WHERE d.cd_di = v_cd;
  SELECT a.id_linha AS cd_di_adicao, a.* FROM tb_di_adicao a WHERE a.cd_di = v_cd ORDER BY a.nr_adicao, a.id_linha;
  SELECT i.id_linha AS cd_di_adicao_item, i.*, IF(i.fg_produto, p.nr_codigo_produto, m.nr_codigo_materia_prima) AS nr_codigo_item,
         IF(i.fg_produto, p.ds_produto, m.ds_materia_prima) AS ds_item, CAST(NULL AS CHAR) AS ds_unidade_medida
    FROM tb_di_adicao_item i
    LEFT JOIN tb_produto p ON p.cd_produto = i.cd_item
    LEFT JOIN tb_materia_prima m ON m.cd_materia_prima = i.cd_item
   WHERE i.cd_di = v_cd ORDER BY i.nr_adicao, i.id_linha;
  SELECT e.ds_nome_despesa, e.vlr_despesa FROM tb_despesa_importacao e WHERE e.cd_di = v_cd ORDER BY e.id_linha;
END$$

-- clsDI.Pesquisar: number, registration and clearance date ranges, reference, page size, page number, sort.
CREATE OR REPLACE PROCEDURE pr_di_seleciona_paginada(IN p_nr_di VARCHAR(30), IN p_dt_registro_inicial DATETIME,
  IN p_dt_registro_final DATETIME, IN p_dt_desembaraco_inicial DATETIME, IN p_dt_desembaraco_final DATETIME,
  IN p_nr_referencia VARCHAR(50), IN p_pagesize INT, IN p_page INT, IN p_sort VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT d.cd_di, d.nr_DI, d.nr_referencia, d.dt_registro_di, d.dt_desembaraco, d.ds_local_desembaraco, d.ds_uf_desembaraco,
         d.fg_duimp, d.nr_versao_duimp, d.fg_utilizada
    FROM tb_di d
   WHERE (p_nr_di IS NULL OR d.nr_DI LIKE CONCAT(p_nr_di, '%'))
     AND (p_dt_registro_inicial IS NULL OR d.dt_registro_di >= p_dt_registro_inicial)
     AND (p_dt_registro_final IS NULL OR d.dt_registro_di < p_dt_registro_final + INTERVAL 1 DAY)
     AND (p_dt_desembaraco_inicial IS NULL OR d.dt_desembaraco >= p_dt_desembaraco_inicial)
     AND (p_dt_desembaraco_final IS NULL OR d.dt_desembaraco < p_dt_desembaraco_final + INTERVAL 1 DAY)
     AND (p_nr_referencia IS NULL OR d.nr_referencia = p_nr_referencia)
   ORDER BY d.cd_di DESC LIMIT v_inicio, v_tamanho;
END$$

-- Segmento.Terceirista.clsProduto paged search (the base paged search's slots: code, name, cost, active, page number,
-- page size, sort, ICMS origin, storage address, model, customer, type); a negative cost is no filter.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_produto_seleciona_paginada(IN p_nr_codigo_produto VARCHAR(50),
  IN p_ds_produto VARCHAR(200), IN p_vlr_custo DECIMAL(18,4), IN p_fg_ativo INT, IN p_page INT, IN p_pagesize INT,
  IN p_sort VARCHAR(100), IN p_cd_icms_origem_mercadoria INT, IN p_ds_enderecamento VARCHAR(100), IN p_modelo INT,
  IN p_cd_cliente INT, IN p_ind_tipo INT)
BEGIN
  CALL pr_produto_seleciona_paginada(p_nr_codigo_produto, p_ds_produto, p_vlr_custo, p_fg_ativo, p_page, p_pagesize, p_sort,
    p_cd_icms_origem_mercadoria, p_ds_enderecamento, p_modelo, p_cd_cliente, p_ind_tipo);
END$$

-- ===================================================================== import processes (FIS10)

CREATE OR REPLACE PROCEDURE pr_processo_importacao_grava(IN p_xml LONGTEXT, IN p_cd INT)
BEGIN
  CALL pr_xml_linha_grava(p_xml, '/xml/dado_processo_importacao', 'tb_processo_importacao', 'cd_processo_importacao', p_cd);
  CALL pr_xml_linhas_grava(p_xml, '/xml/dado_processo_importacao/dado_processo_importacao_produto', 'tb_processo_importacao_produto',
    'cd_processo_importacao', p_cd);
END$$

-- clsProcessoImportacao.Inserir: the new code in cd_processo_importacao.
CREATE OR REPLACE PROCEDURE pr_processo_importacao_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_processo_importacao (cd_usuario_inclusao) VALUES (p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_processo_importacao_grava(p_xml, v_cd);
  SELECT v_cd AS cd_processo_importacao;
END$$

CREATE OR REPLACE PROCEDURE pr_processo_importacao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_processo_importacao_grava(p_xml, fn_xml_texto(p_xml, '/xml/dado_processo_importacao/@cd_processo_importacao'));
END$$

CREATE OR REPLACE PROCEDURE pr_processo_importacao_exclui(IN p_cd_processo_importacao INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_processo_importacao_produto WHERE cd_processo_importacao = p_cd_processo_importacao;
  DELETE FROM tb_processo_importacao WHERE cd_processo_importacao = p_cd_processo_importacao;
END$$

-- clsProcessoImportacao.Pesquisar: code, process number, DI number, shipment forecast from/to.
CREATE OR REPLACE PROCEDURE pr_processo_importacao_seleciona(IN p_cd_processo_importacao INT, IN p_nr_processo VARCHAR(50),
  IN p_nr_di VARCHAR(30), IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  SELECT p.*, f.ds_razao_social AS ds_fornecedor FROM tb_processo_importacao p
    LEFT JOIN tb_fornecedor f ON f.cd_fornecedor = p.cd_fornecedor
   WHERE (p_cd_processo_importacao IS NULL OR p.cd_processo_importacao = p_cd_processo_importacao)
     AND (p_nr_processo IS NULL OR p.nr_processo LIKE CONCAT(p_nr_processo, '%'))
     AND (p_nr_di IS NULL OR p.nr_di = p_nr_di)
     AND (p_dt_inicial IS NULL OR p.dt_previsao_embarque >= p_dt_inicial)
     AND (p_dt_final IS NULL OR p.dt_previsao_embarque < p_dt_final + INTERVAL 1 DAY)
   ORDER BY p.cd_processo_importacao DESC;
END$$

-- clsProcessoImportacao.CarregarProdutos: the product code first (GerarXml reads column 0).
CREATE OR REPLACE PROCEDURE pr_processo_importacao_seleciona_produtos(IN p_cd_processo_importacao INT)
BEGIN
  SELECT x.cd_produto, p.nr_codigo_produto, p.ds_produto FROM tb_processo_importacao_produto x
    LEFT JOIN tb_produto p ON p.cd_produto = x.cd_produto
   WHERE x.cd_processo_importacao = p_cd_processo_importacao ORDER BY x.id_linha;
END$$

-- ===================================================================== import-cost simulations (FIS10)

-- The Terceirista simulation's XML (xml/dados_simulacao_importacao): the header, the import data, the calculation
-- rows, the expenses and the invoice items, each list replaced by the one sent.
CREATE OR REPLACE PROCEDURE pr_simulacao_importacao_grava(IN p_xml LONGTEXT, IN p_cd INT)
BEGIN
  DECLARE d VARCHAR(40) DEFAULT '/xml/dados_simulacao_importacao';
  CALL pr_xml_linha_grava(p_xml, CONCAT(d, '/dado_simulacao_importacao'), 'tb_simulacao_importacao', 'cd_simulacao_importacao', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(d, '/dados_importacao/dado_importacao'), 'tb_simulacao_importacao_dado', 'cd_simulacao_importacao', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(d, '/dados_calculo_importacao/dado_calculo_importacao'), 'tb_simulacao_importacao_calculo',
    'cd_simulacao_importacao', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(d, '/dados_despesas_importacao/dado_despesa_importacao'), 'tb_despesa_importacao',
    'cd_simulacao_importacao', p_cd);
  CALL pr_xml_linhas_grava(p_xml, CONCAT(d, '/dados_simulacao_importacao_item/dado_simulacao_importacao_item'), 'tb_simulacao_importacao_item',
    'cd_simulacao_importacao', p_cd);
END$$

-- clsSimulacaoImportacao.Inserir: the new code.
CREATE OR REPLACE PROCEDURE pr_simulacao_importacao_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_simulacao_importacao (cd_usuario_inclusao) VALUES (p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_simulacao_importacao_grava(p_xml, v_cd);
  SELECT v_cd AS cd_simulacao_importacao;
END$$

CREATE OR REPLACE PROCEDURE pr_simulacao_importacao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT NULLIF(fn_xml_texto(p_xml, '/xml/dados_simulacao_importacao/dado_simulacao_importacao/@cd_simulacao_importacao'), '');
  CALL pr_simulacao_importacao_grava(p_xml, v_cd);
  SELECT v_cd AS cd_simulacao_importacao;
END$$

CREATE OR REPLACE PROCEDURE pr_simulacao_importacao_exclui(IN p_cd_simulacao_importacao INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_simulacao_importacao_dado WHERE cd_simulacao_importacao = p_cd_simulacao_importacao;
  DELETE FROM tb_simulacao_importacao_calculo WHERE cd_simulacao_importacao = p_cd_simulacao_importacao;
  DELETE FROM tb_simulacao_importacao_item WHERE cd_simulacao_importacao = p_cd_simulacao_importacao;
  DELETE FROM tb_despesa_importacao WHERE cd_simulacao_importacao = p_cd_simulacao_importacao;
  DELETE FROM tb_simulacao_importacao WHERE cd_simulacao_importacao = p_cd_simulacao_importacao;
END$$

-- clsSimulacaoImportacao.Carregar: the header; the items (the Terceirista one reads them); the import data; the
-- expenses.
CREATE OR REPLACE PROCEDURE pr_simulacao_importacao_seleciona(IN p_cd_simulacao_importacao INT)
BEGIN
  SELECT s.* FROM tb_simulacao_importacao s WHERE s.cd_simulacao_importacao = p_cd_simulacao_importacao;
  SELECT i.* FROM tb_simulacao_importacao_item i WHERE i.cd_simulacao_importacao = p_cd_simulacao_importacao ORDER BY i.nr_index, i.id_linha;
  SELECT d.* FROM tb_simulacao_importacao_dado d WHERE d.cd_simulacao_importacao = p_cd_simulacao_importacao ORDER BY d.id_linha;
  SELECT e.ds_nome_despesa, e.vlr_despesa FROM tb_despesa_importacao e WHERE e.cd_simulacao_importacao = p_cd_simulacao_importacao
   ORDER BY e.id_linha;
END$$

-- clsSimulacaoImportacao.Pesquisar: code, customer, included from/to, reference, page size, page number, sort.
CREATE OR REPLACE PROCEDURE pr_simulacao_importacao_seleciona_paginada(IN p_cd_simulacao_importacao INT, IN p_cd_cliente INT,
  IN p_dt_inclusao_de DATETIME, IN p_dt_inclusao_ate DATETIME, IN p_nr_referencia VARCHAR(50), IN p_pagesize INT, IN p_page INT,
  IN p_sort VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT s.cd_simulacao_importacao, s.nr_referencia, s.nr_DI, s.ds_descricao, s.cd_cliente, c.ds_razao_social,
         s.vlr_total_produtos, s.vlr_total_geral, s.dt_inclusao,
         (SELECT CAST(COUNT(*) AS INT) FROM tb_simulacao_importacao_item i WHERE i.cd_simulacao_importacao = s.cd_simulacao_importacao) AS nr_itens
    FROM tb_simulacao_importacao s LEFT JOIN tb_cliente c ON c.cd_cliente = s.cd_cliente
   WHERE (p_cd_simulacao_importacao IS NULL OR s.cd_simulacao_importacao = p_cd_simulacao_importacao)
     AND (p_cd_cliente IS NULL OR s.cd_cliente = p_cd_cliente)
     AND (p_dt_inclusao_de IS NULL OR s.dt_inclusao >= p_dt_inclusao_de)
     AND (p_dt_inclusao_ate IS NULL OR s.dt_inclusao < p_dt_inclusao_ate + INTERVAL 1 DAY)
     AND (p_nr_referencia IS NULL OR s.nr_referencia = p_nr_referencia)
   ORDER BY s.cd_simulacao_importacao DESC LIMIT v_inicio, v_tamanho;
END$$

-- The Terceirista simulation's procedures: the same records.
CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_simulacao_importacao_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_simulacao_importacao_inclui(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_simulacao_importacao_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  CALL pr_simulacao_importacao_altera(p_xml, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_simulacao_importacao_exclui(IN p_cd_simulacao_importacao INT, IN p_cd_usuario INT)
BEGIN
  CALL pr_simulacao_importacao_exclui(p_cd_simulacao_importacao, p_cd_usuario);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_simulacao_importacao_seleciona(IN p_cd_simulacao_importacao INT)
BEGIN
  CALL pr_simulacao_importacao_seleciona(p_cd_simulacao_importacao);
END$$

CREATE OR REPLACE PROCEDURE pr_segmento_terceirista_simulacao_importacao_seleciona_paginada(IN p_cd_simulacao_importacao INT,
  IN p_cd_cliente INT, IN p_dt_inclusao_de DATETIME, IN p_dt_inclusao_ate DATETIME, IN p_nr_referencia VARCHAR(50), IN p_pagesize INT,
  IN p_page INT, IN p_sort VARCHAR(100))
BEGIN
  CALL pr_simulacao_importacao_seleciona_paginada(p_cd_simulacao_importacao, p_cd_cliente, p_dt_inclusao_de, p_dt_inclusao_ate,
    p_nr_referencia, p_pagesize, p_page, p_sort);
END$$

-- ===================================================================== GNRE (FIS11)

-- clsGnre.PesquisarReceita: the revenue codes of a state.
CREATE OR REPLACE PROCEDURE pr_receita_seleciona(IN p_ds_uf VARCHAR(2), IN p_nr_codigo_receita INT)
BEGIN
  SELECT r.ds_uf, r.nr_codigo_receita, r.ds_receita FROM tb_gnre_receita r
   WHERE (p_ds_uf IS NULL OR r.ds_uf = p_ds_uf) AND (p_nr_codigo_receita IS NULL OR r.nr_codigo_receita = p_nr_codigo_receita)
   ORDER BY r.ds_uf, r.nr_codigo_receita;
END$$

-- clsGnre.InseriGnre: the slip sent (a GNRE lot, layout 1 (c01_UfFavorecida...) or 2 (ufFavorecida...)) with its
-- invoice; state, revenue, value, due date and reference month are read from the lot.
CREATE OR REPLACE PROCEDURE pr_gnre_inclui(IN p_xml_gnre LONGTEXT, IN p_cd_usuario INT, IN p_nr_nota_fiscal INT, IN p_ind_tipo_gnre INT,
  IN p_cd_nota_fiscal_eletronica INT, IN p_ds_retorno TEXT, IN p_cd_faturamento INT)
BEGIN
  INSERT INTO tb_gnre (cd_nota_fiscal_eletronica, cd_faturamento, nr_nota_fiscal, ind_tipo_gnre, ds_cliente_uf, nr_codigo_receita,
    vlr_gnre, dt_vencimento, nr_mes_referencia, nr_ano_referencia, ds_retorno, xml_gnre, cd_usuario_inclusao)
  VALUES (p_cd_nota_fiscal_eletronica, p_cd_faturamento, p_nr_nota_fiscal, p_ind_tipo_gnre,
    COALESCE(fn_xml_valor(p_xml_gnre, '//c01_UfFavorecida'), fn_xml_valor(p_xml_gnre, '//ufFavorecida')),
    COALESCE(fn_xml_valor(p_xml_gnre, '//c02_receita'), fn_xml_valor(p_xml_gnre, '//receita')),
    COALESCE(fn_xml_valor(p_xml_gnre, '//c10_valorTotal'), fn_xml_valor(p_xml_gnre, '//c06_valorPrincipal'), fn_xml_valor(p_xml_gnre, '//valorGNRE')),
    COALESCE(fn_xml_valor(p_xml_gnre, '//c14_dataVencimento'), fn_xml_valor(p_xml_gnre, '//dataVencimento')),
    fn_xml_valor(p_xml_gnre, '//mes'), fn_xml_valor(p_xml_gnre, '//ano'), p_ds_retorno, p_xml_gnre, p_cd_usuario);
END$$

-- clsGnre.InseriGnreBoleto: the lot result with the slip of the invoice's GNRE; the slip counts as issued when it
-- carries its typeable line.
CREATE OR REPLACE PROCEDURE pr_gnre_retorno_boleto(IN p_cd_nota_fiscal_eletronica VARCHAR(20), IN p_xml_gnre_boleto LONGTEXT,
  IN p_cd_usuario INT, IN p_ind_status INT)
BEGIN
  DECLARE v_linha VARCHAR(60) DEFAULT fn_xml_valor(p_xml_gnre_boleto, '//linhaDigitavel');
  UPDATE tb_gnre SET xml_gnre_boleto = p_xml_gnre_boleto, nr_codigo_barras = IFNULL(v_linha, nr_codigo_barras),
         ind_status = p_ind_status, fg_guia_gerada = (v_linha IS NOT NULL)
   WHERE cd_nota_fiscal_eletronica = p_cd_nota_fiscal_eletronica;
END$$

-- clsGnre.PesquisarGnre: state, revenue, sent from/to, reference month and year, invoice, only issued slips, page size,
-- page number, a list of invoice numbers (comma separated).
CREATE OR REPLACE PROCEDURE pr_gnre_seleciona_paginada(IN p_ds_cliente_uf VARCHAR(2), IN p_nr_codigo_receita INT,
  IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_nr_mes VARCHAR(2), IN p_nr_ano VARCHAR(4), IN p_nr_nota_fiscal INT,
  IN p_fg_guia_gerada TINYINT(1), IN p_pagesize INT, IN p_page INT, IN p_ds_numero_nota VARCHAR(1000))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT g.cd_gnre, g.cd_nota_fiscal_eletronica, g.nr_nota_fiscal, g.ind_tipo_gnre, g.ds_cliente_uf, g.nr_codigo_receita, r.ds_receita,
         g.vlr_gnre, g.dt_vencimento, g.nr_mes_referencia, g.nr_ano_referencia, g.nr_codigo_barras, g.fg_guia_gerada, g.ind_status,
         g.ds_retorno, g.dt_inclusao
    FROM tb_gnre g LEFT JOIN tb_gnre_receita r ON r.ds_uf = g.ds_cliente_uf AND r.nr_codigo_receita = g.nr_codigo_receita
   WHERE (p_ds_cliente_uf IS NULL OR g.ds_cliente_uf = p_ds_cliente_uf)
     AND (p_nr_codigo_receita IS NULL OR g.nr_codigo_receita = p_nr_codigo_receita)
     AND (p_dt_inicial IS NULL OR g.dt_inclusao >= p_dt_inicial) AND (p_dt_final IS NULL OR g.dt_inclusao <= p_dt_final)
     AND (p_nr_mes IS NULL OR g.nr_mes_referencia = p_nr_mes) AND (p_nr_ano IS NULL OR g.nr_ano_referencia = p_nr_ano)
     AND (p_nr_nota_fiscal IS NULL OR g.nr_nota_fiscal = p_nr_nota_fiscal)
     AND (IFNULL(p_fg_guia_gerada, 0) = 0 OR g.fg_guia_gerada = 1)
     AND (p_ds_numero_nota IS NULL OR FIND_IN_SET(g.nr_nota_fiscal, REPLACE(p_ds_numero_nota, ' ', '')) > 0)
   ORDER BY g.cd_gnre DESC LIMIT v_inicio, v_tamanho;
END$$

-- ===================================================================== received invoices (FIS13)

CREATE OR REPLACE PROCEDURE pr_nota_fiscal_lancamento_inclui(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT;
  INSERT INTO tb_nota_fiscal_lancamento (cd_usuario_inclusao) VALUES (p_cd_usuario);
  SET v_cd = LAST_INSERT_ID();
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_nota_fiscal_lancamento', 'tb_nota_fiscal_lancamento', 'cd_nota_fiscal_lancamento', v_cd);
  SELECT v_cd AS cd_nota_fiscal_lancamento;
END$$

CREATE OR REPLACE PROCEDURE pr_nota_fiscal_lancamento_altera(IN p_xml LONGTEXT, IN p_cd_usuario INT)
BEGIN
  DECLARE v_cd INT DEFAULT fn_xml_texto(p_xml, '/xml/dados_nota_fiscal_lancamento/@cd_nota_fiscal_lancamento');
  CALL pr_xml_linha_grava(p_xml, '/xml/dados_nota_fiscal_lancamento', 'tb_nota_fiscal_lancamento', 'cd_nota_fiscal_lancamento', v_cd);
  UPDATE tb_nota_fiscal_lancamento SET cd_usuario_alteracao = p_cd_usuario WHERE cd_nota_fiscal_lancamento = v_cd;
END$$

CREATE OR REPLACE PROCEDURE pr_nota_fiscal_lancamento_exclui(IN p_cd_nota_fiscal_lancamento INT, IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_nota_fiscal_lancamento WHERE cd_nota_fiscal_lancamento = p_cd_nota_fiscal_lancamento;
END$$

-- clsNotaFiscalLancamento.Pesquisar/Carregar: supplier, issue and entry date ranges, total, number; the key last.
CREATE OR REPLACE PROCEDURE pr_nota_fiscal_lancamento_seleciona(IN p_cd_fornecedor INT, IN p_dt_emissao_de DATETIME,
  IN p_dt_emissao_ate DATETIME, IN p_dt_entrada_de DATETIME, IN p_dt_entrada_ate DATETIME, IN p_vlr_total_nf DECIMAL(18,2),
  IN p_ds_numero_nf VARCHAR(20), IN p_cd_nota_fiscal_lancamento INT)
BEGIN
  SELECT n.*, t.ds_razao_social AS ds_nome_transportadora FROM tb_nota_fiscal_lancamento n
    LEFT JOIN tb_transportadora t ON t.cd_transportadora = n.cd_transportadora
   WHERE (p_cd_nota_fiscal_lancamento IS NULL OR n.cd_nota_fiscal_lancamento = p_cd_nota_fiscal_lancamento)
     AND (p_cd_fornecedor IS NULL OR n.cd_fornecedor = p_cd_fornecedor)
     AND (p_dt_emissao_de IS NULL OR n.dt_emissao >= p_dt_emissao_de)
     AND (p_dt_emissao_ate IS NULL OR n.dt_emissao < p_dt_emissao_ate + INTERVAL 1 DAY)
     AND (p_dt_entrada_de IS NULL OR n.dt_entrada >= p_dt_entrada_de)
     AND (p_dt_entrada_ate IS NULL OR n.dt_entrada < p_dt_entrada_ate + INTERVAL 1 DAY)
     AND (p_vlr_total_nf IS NULL OR n.vlr_total_nf = p_vlr_total_nf)
     AND (p_ds_numero_nf IS NULL OR n.ds_numero_nf = p_ds_numero_nf)
   ORDER BY n.dt_entrada DESC, n.cd_nota_fiscal_lancamento DESC;
END$$

CREATE OR REPLACE PROCEDURE pr_nota_fiscal_lancamento_seleciona_paginada(IN p_cd_fornecedor INT, IN p_cd_transportadora INT,
  IN p_dt_emissao_de DATETIME, IN p_dt_emissao_ate DATETIME, IN p_dt_entrada_de DATETIME, IN p_dt_entrada_ate DATETIME,
  IN p_vlr_total_nf DECIMAL(18,2), IN p_ds_numero_nf VARCHAR(20), IN p_page INT, IN p_pagesize INT, IN p_sort VARCHAR(100))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  SELECT n.cd_nota_fiscal_lancamento, n.ds_numero_nf, n.ds_serie, n.dt_emissao, n.dt_entrada, n.cd_fornecedor, n.ds_nome_fornecedor,
         n.cd_transportadora, t.ds_razao_social AS ds_nome_transportadora, n.ds_operacao_fiscal, n.vlr_total_nf
    FROM tb_nota_fiscal_lancamento n LEFT JOIN tb_transportadora t ON t.cd_transportadora = n.cd_transportadora
   WHERE (p_cd_fornecedor IS NULL OR n.cd_fornecedor = p_cd_fornecedor)
     AND (p_cd_transportadora IS NULL OR n.cd_transportadora = p_cd_transportadora)
     AND (p_dt_emissao_de IS NULL OR n.dt_emissao >= p_dt_emissao_de)
     AND (p_dt_emissao_ate IS NULL OR n.dt_emissao < p_dt_emissao_ate + INTERVAL 1 DAY)
     AND (p_dt_entrada_de IS NULL OR n.dt_entrada >= p_dt_entrada_de)
     AND (p_dt_entrada_ate IS NULL OR n.dt_entrada < p_dt_entrada_ate + INTERVAL 1 DAY)
     AND (p_vlr_total_nf IS NULL OR n.vlr_total_nf = p_vlr_total_nf)
     AND (p_ds_numero_nf IS NULL OR n.ds_numero_nf = p_ds_numero_nf)
   ORDER BY n.dt_entrada DESC, n.cd_nota_fiscal_lancamento DESC LIMIT v_inicio, v_tamanho;
END$$

-- ===================================================================== SPED files (FIS12)

-- A value as a SPED field: decimals with a comma and two places, dates as ddmmyyyy.
CREATE OR REPLACE FUNCTION fn_sped_valor(p_valor DECIMAL(18,4)) RETURNS VARCHAR(30) DETERMINISTIC
RETURN REPLACE(CAST(ROUND(IFNULL(p_valor, 0), 2) AS CHAR), '.', ',')$$

-- The period's received invoices (by entry date) with their suppliers, for both SPED files.
CREATE OR REPLACE PROCEDURE pr_sped_notas_periodo(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_sped_nota;
  CREATE TEMPORARY TABLE tmp_sped_nota AS
  SELECT n.* FROM tb_nota_fiscal_lancamento n
   WHERE n.dt_entrada >= p_dt_inicial AND n.dt_entrada < p_dt_final + INTERVAL 1 DAY;
  DROP TEMPORARY TABLE IF EXISTS tmp_sped_participante;
  CREATE TEMPORARY TABLE tmp_sped_participante AS
  SELECT f.cd_fornecedor, f.ds_razao_social, f.nr_cnpj, f.nr_inscricao_estadual FROM tb_fornecedor f
   WHERE f.cd_fornecedor IN (SELECT t.cd_fornecedor FROM tmp_sped_nota t);
  DROP TEMPORARY TABLE IF EXISTS tmp_sped_registro;
  CREATE TEMPORARY TABLE tmp_sped_registro (nr_ordem INT AUTO_INCREMENT PRIMARY KEY, ds_registro VARCHAR(4), nr_quantidade INT);
END$$

-- clsSped.GeraSpedFiscal (EFD ICMS/IPI): one result set per record type, in file order, each row a line: the opening
-- (0000, 0001, 0150 per supplier, 0990), block C with one C100 per received invoice of the period, and block 9 with
-- the count of each record and of all lines.
CREATE OR REPLACE PROCEDURE pr_gera_sped_fiscal(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_finalidade INT,
  IN p_inventario INT, IN p_motivo VARCHAR(10), IN p_bloco_k INT, IN p_tipo_arquivo INT)
BEGIN
  DECLARE v_notas INT;
  DECLARE v_participantes INT;
  CALL pr_sped_notas_periodo(p_dt_inicial, p_dt_final);
  SELECT CAST(COUNT(*) AS INT) INTO v_notas FROM tmp_sped_nota;
  SELECT CAST(COUNT(*) AS INT) INTO v_participantes FROM tmp_sped_participante;
  INSERT INTO tmp_sped_registro (ds_registro, nr_quantidade) VALUES ('0000', 1), ('0001', 1), ('0150', v_participantes), ('0990', 1),
    ('C001', 1), ('C100', v_notas), ('C990', 1), ('9001', 1), ('9900', 11), ('9990', 1), ('9999', 1);
  SELECT '0000' AS REG, '017' AS COD_VER, IFNULL(p_finalidade, 0) AS COD_FIN, DATE_FORMAT(p_dt_inicial, '%d%m%Y') AS DT_INI,
         DATE_FORMAT(p_dt_final, '%d%m%Y') AS DT_FIN, c.ds_razao_social AS NOME, c.nr_cnpj AS CNPJ, '' AS CPF, c.ds_UF AS UF,
         c.nr_ie AS IE, c.nr_codigo_municipio AS COD_MUN, '' AS IM, '' AS SUFRAMA, 'A' AS IND_PERFIL, '0' AS IND_ATIV
    FROM tb_configuracao c WHERE c.cd_configuracao = 1;
  SELECT '0001' AS REG, '0' AS IND_MOV;
  SELECT '0150' AS REG, p.cd_fornecedor AS COD_PART, p.ds_razao_social AS NOME, '01058' AS COD_PAIS, p.nr_cnpj AS CNPJ, '' AS CPF,
         p.nr_inscricao_estadual AS IE, '' AS COD_MUN, '' AS SUFRAMA, '' AS END_, '' AS NUM, '' AS COMPL, '' AS BAIRRO
    FROM tmp_sped_participante p ORDER BY p.cd_fornecedor;
  SELECT '0990' AS REG, 3 + v_participantes AS QTD_LIN_0;
  SELECT 'C001' AS REG, IF(v_notas > 0, '0', '1') AS IND_MOV;
  SELECT 'C100' AS REG, '0' AS IND_OPER, '1' AS IND_EMIT, n.cd_fornecedor AS COD_PART, '55' AS COD_MOD, '00' AS COD_SIT,
         n.ds_serie AS SER, n.ds_numero_nf AS NUM_DOC, '' AS CHV_NFE, DATE_FORMAT(n.dt_emissao, '%d%m%Y') AS DT_DOC,
         DATE_FORMAT(n.dt_entrada, '%d%m%Y') AS DT_E_S, fn_sped_valor(n.vlr_total_nf) AS VL_DOC, '0' AS IND_PGTO,
         fn_sped_valor(0) AS VL_DESC, fn_sped_valor(0) AS VL_ABAT_NT, fn_sped_valor(n.vlr_total_produtos) AS VL_MERC, '9' AS IND_FRT,
         fn_sped_valor(n.vlr_frete) AS VL_FRT, fn_sped_valor(n.vlr_seguro) AS VL_SEG, fn_sped_valor(n.vlr_outras_despesas) AS VL_OUT_DA,
         fn_sped_valor(n.vlr_base_calculo_icms) AS VL_BC_ICMS, fn_sped_valor(n.vlr_icms) AS VL_ICMS,
         fn_sped_valor(n.vlr_base_calculo_icms_subst) AS VL_BC_ICMS_ST, fn_sped_valor(n.vlr_icms_subst) AS VL_ICMS_ST,
         fn_sped_valor(n.vlr_ipi) AS VL_IPI, fn_sped_valor(n.vlr_pis) AS VL_PIS, fn_sped_valor(n.vlr_cofins) AS VL_COFINS,
         fn_sped_valor(0) AS VL_PIS_ST, fn_sped_valor(0) AS VL_COFINS_ST
    FROM tmp_sped_nota n ORDER BY n.dt_entrada, n.cd_nota_fiscal_lancamento;
  SELECT 'C990' AS REG, 2 + v_notas AS QTD_LIN_C;
  SELECT '9001' AS REG, '0' AS IND_MOV;
  SELECT '9900' AS REG, r.ds_registro AS REG_BLC, r.nr_quantidade AS QTD_REG_BLC FROM tmp_sped_registro r ORDER BY r.nr_ordem;
  SELECT '9990' AS REG, 14 AS QTD_LIN_9;
  SELECT '9999' AS REG, (3 + v_participantes) + (2 + v_notas) + 14 AS QTD_LIN;
END$$

-- clsSped.GeraSpedPisCofins (EFD Contribuições): the opening (0000, 0001, 0110, 0150, 0990), block C (C001, C010 for
-- the establishment, one C100 per received invoice, C990) and block 9.
CREATE OR REPLACE PROCEDURE pr_gera_sped_fiscal_PIS_COFINS(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_finalidade INT,
  IN p_inventario INT)
BEGIN
  DECLARE v_notas INT;
  DECLARE v_participantes INT;
  CALL pr_sped_notas_periodo(p_dt_inicial, p_dt_final);
  SELECT CAST(COUNT(*) AS INT) INTO v_notas FROM tmp_sped_nota;
  SELECT CAST(COUNT(*) AS INT) INTO v_participantes FROM tmp_sped_participante;
  INSERT INTO tmp_sped_registro (ds_registro, nr_quantidade) VALUES ('0000', 1), ('0001', 1), ('0110', 1), ('0150', v_participantes),
    ('0990', 1), ('C001', 1), ('C010', 1), ('C100', v_notas), ('C990', 1), ('9001', 1), ('9900', 13), ('9990', 1), ('9999', 1);
  SELECT '0000' AS REG, '006' AS COD_VER, IFNULL(p_finalidade, 0) AS TIPO_ESCRIT, '' AS IND_SIT_ESP, '' AS NUM_REC_ANTERIOR,
         DATE_FORMAT(p_dt_inicial, '%d%m%Y') AS DT_INI, DATE_FORMAT(p_dt_final, '%d%m%Y') AS DT_FIN, c.ds_razao_social AS NOME,
         c.nr_cnpj AS CNPJ, c.ds_UF AS UF, c.nr_codigo_municipio AS COD_MUN, '' AS SUFRAMA, '00' AS IND_NAT_PJ, '0' AS IND_ATIV
    FROM tb_configuracao c WHERE c.cd_configuracao = 1;
  SELECT '0001' AS REG, '0' AS IND_MOV;
  SELECT '0110' AS REG, '1' AS COD_INC_TRIB, '1' AS IND_APRO_CRED, '1' AS COD_TIPO_CONT, '' AS IND_REG_CUM;
  SELECT '0150' AS REG, p.cd_fornecedor AS COD_PART, p.ds_razao_social AS NOME, '01058' AS COD_PAIS, p.nr_cnpj AS CNPJ, '' AS CPF,
         p.nr_inscricao_estadual AS IE, '' AS COD_MUN, '' AS SUFRAMA, '' AS END_, '' AS NUM, '' AS COMPL, '' AS BAIRRO
    FROM tmp_sped_participante p ORDER BY p.cd_fornecedor;
  SELECT '0990' AS REG, 4 + v_participantes AS QTD_LIN_0;
  SELECT 'C001' AS REG, IF(v_notas > 0, '0', '1') AS IND_MOV;
  SELECT 'C010' AS REG, c.nr_cnpj AS CNPJ, '2' AS IND_ESCRI FROM tb_configuracao c WHERE c.cd_configuracao = 1;
  SELECT 'C100' AS REG, '0' AS IND_OPER, '1' AS IND_EMIT, n.cd_fornecedor AS COD_PART, '55' AS COD_MOD, '00' AS COD_SIT,
         n.ds_serie AS SER, n.ds_numero_nf AS NUM_DOC, '' AS CHV_NFE, DATE_FORMAT(n.dt_emissao, '%d%m%Y') AS DT_DOC,
         DATE_FORMAT(n.dt_entrada, '%d%m%Y') AS DT_E_S, fn_sped_valor(n.vlr_total_nf) AS VL_DOC, '0' AS IND_PGTO,
         fn_sped_valor(0) AS VL_DESC, fn_sped_valor(0) AS VL_ABAT_NT, fn_sped_valor(n.vlr_total_produtos) AS VL_MERC, '9' AS IND_FRT,
         fn_sped_valor(n.vlr_frete) AS VL_FRT, fn_sped_valor(n.vlr_seguro) AS VL_SEG, fn_sped_valor(n.vlr_outras_despesas) AS VL_OUT_DA,
         fn_sped_valor(n.vlr_base_calculo_icms) AS VL_BC_ICMS, fn_sped_valor(n.vlr_icms) AS VL_ICMS,
         fn_sped_valor(n.vlr_base_calculo_icms_subst) AS VL_BC_ICMS_ST, fn_sped_valor(n.vlr_icms_subst) AS VL_ICMS_ST,
         fn_sped_valor(n.vlr_ipi) AS VL_IPI, fn_sped_valor(n.vlr_pis) AS VL_PIS, fn_sped_valor(n.vlr_cofins) AS VL_COFINS,
         fn_sped_valor(0) AS VL_PIS_ST, fn_sped_valor(0) AS VL_COFINS_ST
    FROM tmp_sped_nota n ORDER BY n.dt_entrada, n.cd_nota_fiscal_lancamento;
  SELECT 'C990' AS REG, 3 + v_notas AS QTD_LIN_C;
  SELECT '9001' AS REG, '0' AS IND_MOV;
  SELECT '9900' AS REG, r.ds_registro AS REG_BLC, r.nr_quantidade AS QTD_REG_BLC FROM tmp_sped_registro r ORDER BY r.nr_ordem;
  SELECT '9990' AS REG, 16 AS QTD_LIN_9;
  SELECT '9999' AS REG, (4 + v_participantes) + (3 + v_notas) + 16 AS QTD_LIN;
END$$

DELIMITER ;
