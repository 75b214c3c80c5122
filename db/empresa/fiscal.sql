-- Tax registers, tax-rule services, import (DI/DUIMP, processes, cost simulations), GNRE, SPED files and received
-- invoices. The XML the classes write is copied into the columns of the same name by pr_xml_linha_grava
-- and pr_xml_linhas_grava (produto.sql).
DELIMITER $$

-- ===================================================================== tax situations, classifications

-- clsSituacaoTributaria.Carregar/Pesquisar: by code, or all (the second slot is the CST number); the combo text (number
-- and description) is what clsImplantacao's CFOP template writes.
CREATE OR REPLACE PROCEDURE pr_situacao_tributaria_seleciona(IN p_cd_situacao_tributaria INT, IN p_nr_situacao_tributaria VARCHAR(3))
BEGIN
  SELECT s.*, CONCAT(s.nr_situacao_tributaria, ' - ', IFNULL(s.ds_situacao_tributaria, '')) AS ds_situacao_tributaria_combo
    FROM tb_situacao_tributaria s
   WHERE (p_cd_situacao_tributaria IS NULL OR s.cd_situacao_tributaria = p_cd_situacao_tributaria)
     AND (p_nr_situacao_tributaria IS NULL OR s.nr_situacao_tributaria = p_nr_situacao_tributaria)
   ORDER BY s.nr_situacao_tributaria;
END$$

-- clsSituacaoTributariaIpi.Carregar/Pesquisar: the situations asked for, then those of them for exits (50 on), the
-- second table that clsImplantacao's buscarSituacaoTributariaIpi and CFOP template read; each with its combo text.
CREATE OR REPLACE PROCEDURE pr_situacao_tributaria_ipi_seleciona(IN p_cd_situacao_tributaria_ipi INT, IN p_nr_situacao_tributaria_ipi VARCHAR(2))
BEGIN
  SELECT s.*, CONCAT(s.nr_situacao_tributaria_ipi, ' - ', IFNULL(s.ds_situacao_tributaria_ipi, '')) AS ds_situacao_tributaria_ipi_combo
    FROM tb_situacao_tributaria_ipi s
   WHERE (p_cd_situacao_tributaria_ipi IS NULL OR s.cd_situacao_tributaria_ipi = p_cd_situacao_tributaria_ipi)
     AND (p_nr_situacao_tributaria_ipi IS NULL OR s.nr_situacao_tributaria_ipi = p_nr_situacao_tributaria_ipi)
   ORDER BY s.nr_situacao_tributaria_ipi;
  SELECT s.*, CONCAT(s.nr_situacao_tributaria_ipi, ' - ', IFNULL(s.ds_situacao_tributaria_ipi, '')) AS ds_situacao_tributaria_ipi_combo
    FROM tb_situacao_tributaria_ipi s
   WHERE (p_cd_situacao_tributaria_ipi IS NULL OR s.cd_situacao_tributaria_ipi = p_cd_situacao_tributaria_ipi)
     AND (p_nr_situacao_tributaria_ipi IS NULL OR s.nr_situacao_tributaria_ipi = p_nr_situacao_tributaria_ipi)
     AND s.nr_situacao_tributaria_ipi >= '50'
   ORDER BY s.nr_situacao_tributaria_ipi;
END$$

CREATE OR REPLACE PROCEDURE pr_classificacao_tributaria_seleciona(IN p_cd_classificacao_tributaria INT, IN p_nr_classificacao_tributaria VARCHAR(10))
BEGIN
  SELECT c.* FROM tb_classificacao_tributaria c
   WHERE (p_cd_classificacao_tributaria IS NULL OR c.cd_classificacao_tributaria = p_cd_classificacao_tributaria)
     AND (p_nr_classificacao_tributaria IS NULL OR c.nr_classificacao_tributaria = p_nr_classificacao_tributaria)
   ORDER BY c.nr_classificacao_tributaria;
END$$

-- ===================================================================== nomenclatures, named parameters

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

-- ===================================================================== NCM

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
-- rows (units of measure are another register: their descriptions come back NULL).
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

-- ===================================================================== operação fiscal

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

-- ===================================================================== IBPT, Systax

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

-- clsSystax.SelecionaProdutosEnvio: the products still to be sent to the tax-rule service (a product it doesn't know
-- yet joins the list), with what the service classifies them by.
CREATE OR REPLACE PROCEDURE pr_systax_produto_seleciona_envio()
BEGIN
  INSERT INTO tb_systax_produto (cd_produto, fg_ativar, fg_desativar)
  SELECT p.cd_produto, IFNULL(p.fg_ativo, 1), 1 - IFNULL(p.fg_ativo, 1) FROM tb_produto p
  WHERE NOT EXISTS (SELECT 1 FROM tb_systax_produto s WHERE s.cd_produto = p.cd_produto);
  SELECT s.cd_systax_produto, s.cd_produto, p.nr_codigo_produto, p.ds_produto, p.ds_codigo_barra, p.cd_ncm, p.ds_classificacao_fiscal,
    p.cd_origem_mercadoria, s.fg_ativar, s.fg_desativar
  FROM tb_systax_produto s JOIN tb_produto p ON p.cd_produto = s.cd_produto
  WHERE s.dt_envio_systax IS NULL ORDER BY s.cd_systax_produto;
END$$

-- clsSystax.AtualizaStatusProdutoRetornoSystax: the product's sending and the service's answer.
CREATE OR REPLACE PROCEDURE pr_systax_produto_atualiza(IN p_cd_systax_produto INT, IN p_fg_ativar INT, IN p_fg_desativar INT,
  IN p_dt_envio_systax DATETIME, IN p_dt_retorno_systax DATETIME, IN p_cd_retorno VARCHAR(50), IN p_ds_retorno TEXT)
BEGIN
  UPDATE tb_systax_produto SET fg_ativar = IFNULL(p_fg_ativar, fg_ativar), fg_desativar = IFNULL(p_fg_desativar, fg_desativar),
    dt_envio_systax = IFNULL(p_dt_envio_systax, dt_envio_systax), dt_retorno_systax = IFNULL(p_dt_retorno_systax, dt_retorno_systax),
    cd_retorno = p_cd_retorno, ds_retorno = p_ds_retorno
  WHERE cd_systax_produto = p_cd_systax_produto;
END$$

-- clsSystax.GravaRegraFiscal: the service's scenarios (xml/dado_cenario with id_cenario, ds_ponteiro and ds_cenario),
-- each replacing the one of the same id; retorno 1 when any was recorded.
CREATE OR REPLACE PROCEDURE pr_systax_gravacao_regra_fiscal(IN p_cd_empresa_admin INT, IN p_regras LONGTEXT)
BEGIN
  DECLARE i INT DEFAULT 1;
  DECLARE n INT DEFAULT IFNULL(fn_xml_texto(p_regras, 'count(/xml/dado_cenario)'), 0);
  WHILE i <= n DO
    REPLACE INTO tb_systax_cenario (id_cenario, cd_empresa_admin, ds_ponteiro, ds_cenario)
    VALUES (fn_xml_valor(p_regras, CONCAT('/xml/dado_cenario[', i, ']/@id_cenario')), p_cd_empresa_admin,
      fn_xml_valor(p_regras, CONCAT('/xml/dado_cenario[', i, ']/@ds_ponteiro')), fn_xml_valor(p_regras, CONCAT('/xml/dado_cenario[', i, ']/@ds_cenario')));
    SET i = i + 1;
  END WHILE;
  SELECT CAST(n > 0 AS INT) AS retorno;
END$$

-- clsSystax.ConsultaPonteiroCenario: the pointer of a scenario.
CREATE OR REPLACE PROCEDURE pr_systax_consulta_ponteiro_cenario(IN p_id_cenario VARCHAR(100))
BEGIN
  SELECT ds_ponteiro FROM tb_systax_cenario WHERE id_cenario = p_id_cenario;
END$$

-- clsSystax.MapaSelecionaPendencias: the map rows sent and not answered yet, then the products sent and not answered.
CREATE OR REPLACE PROCEDURE pr_systax_mapa_pendencia_retorno_seleciona()
BEGIN
  SELECT m.* FROM tb_systax_mapa_produto m WHERE m.dt_enviado_systax IS NOT NULL AND m.dt_retorno_systax IS NULL
  ORDER BY m.cd_mapa_systax_produto;
  SELECT s.cd_systax_produto, s.cd_produto, p.nr_codigo_produto, s.dt_envio_systax FROM tb_systax_produto s
  JOIN tb_produto p ON p.cd_produto = s.cd_produto
  WHERE s.dt_envio_systax IS NOT NULL AND s.dt_retorno_systax IS NULL ORDER BY s.cd_systax_produto;
END$$

-- clsSystax.ZerarCarga, ZerarMapa, ZerarProduto, ReiniciarMapa: the scenarios loaded are dropped; the map is dropped;
-- every product is to be sent again; every map row is to be sent again.
CREATE OR REPLACE PROCEDURE pr_systax_zera_carga(IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_systax_cenario;
END$$

CREATE OR REPLACE PROCEDURE pr_systax_zera_mapas(IN p_cd_usuario INT)
BEGIN
  DELETE FROM tb_systax_mapa_produto;
END$$

CREATE OR REPLACE PROCEDURE pr_systax_zera_produtos(IN p_cd_usuario INT)
BEGIN
  UPDATE tb_systax_produto SET dt_envio_systax = NULL, dt_retorno_systax = NULL, cd_retorno = NULL, ds_retorno = NULL,
    cd_usuario_alteracao = p_cd_usuario;
END$$

CREATE OR REPLACE PROCEDURE pr_systax_reinicia_mapas(IN p_cd_usuario INT)
BEGIN
  UPDATE tb_systax_mapa_produto SET dt_enviado_systax = NULL, dt_retorno_systax = NULL;
END$$

-- ===================================================================== DI / DUIMP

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

-- ===================================================================== import processes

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

-- ===================================================================== import-cost simulations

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

-- ===================================================================== GNRE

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

-- clsGnre.PesquisarGnreRelatorio: the same filters as the search (the revenue as text, the final date as given), one
-- page of slips, then the count and the total of the filtered slips.
CREATE OR REPLACE PROCEDURE pr_gnre_relatorio(IN p_ds_cliente_uf VARCHAR(2), IN p_nr_codigo_receita VARCHAR(20),
  IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_nr_mes VARCHAR(2), IN p_nr_ano VARCHAR(4), IN p_nr_nota_fiscal INT,
  IN p_fg_guia_gerada TINYINT(1), IN p_pagesize INT, IN p_page INT, IN p_ds_numero_nota VARCHAR(1000))
BEGIN
  DECLARE v_tamanho INT DEFAULT IFNULL(NULLIF(p_pagesize, 0), 1000000);
  DECLARE v_inicio INT DEFAULT (GREATEST(IFNULL(p_page, 1), 1) - 1) * v_tamanho;
  CREATE OR REPLACE TEMPORARY TABLE tmp_gnre_relatorio AS
  SELECT g.cd_gnre, g.nr_nota_fiscal, g.ds_cliente_uf, g.nr_codigo_receita, r.ds_receita, g.vlr_gnre, g.dt_vencimento,
         g.nr_mes_referencia, g.nr_ano_referencia, g.nr_codigo_barras, g.fg_guia_gerada, g.ind_status, g.dt_inclusao
    FROM tb_gnre g LEFT JOIN tb_gnre_receita r ON r.ds_uf = g.ds_cliente_uf AND r.nr_codigo_receita = g.nr_codigo_receita
   WHERE (IFNULL(p_ds_cliente_uf, '') = '' OR g.ds_cliente_uf = p_ds_cliente_uf)
     AND (IFNULL(p_nr_codigo_receita, '') = '' OR g.nr_codigo_receita = p_nr_codigo_receita)
     AND (p_dt_inicial IS NULL OR g.dt_inclusao >= p_dt_inicial) AND (p_dt_final IS NULL OR g.dt_inclusao <= p_dt_final)
     AND (IFNULL(p_nr_mes, '') = '' OR g.nr_mes_referencia = p_nr_mes) AND (IFNULL(p_nr_ano, '') = '' OR g.nr_ano_referencia = p_nr_ano)
     AND (p_nr_nota_fiscal IS NULL OR g.nr_nota_fiscal = p_nr_nota_fiscal)
     AND (IFNULL(p_fg_guia_gerada, 0) = 0 OR g.fg_guia_gerada = 1)
     AND (IFNULL(p_ds_numero_nota, '') = '' OR FIND_IN_SET(g.nr_nota_fiscal, REPLACE(p_ds_numero_nota, ' ', '')) > 0);
  SELECT * FROM tmp_gnre_relatorio ORDER BY ds_cliente_uf, nr_nota_fiscal, cd_gnre LIMIT v_inicio, v_tamanho;
  SELECT CAST(COUNT(*) AS INT) AS nr_total_registros, CAST(IFNULL(SUM(vlr_gnre), 0) AS DECIMAL(18,2)) AS vlr_total_gnre FROM tmp_gnre_relatorio;
  DROP TEMPORARY TABLE tmp_gnre_relatorio;
END$$

-- ===================================================================== received invoices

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

-- ===================================================================== SPED files

-- A value as a SPED field: decimals with a comma and two places, dates as ddmmyyyy.
CREATE OR REPLACE FUNCTION fn_sped_valor(p_valor DECIMAL(18,4)) RETURNS VARCHAR(30) DETERMINISTIC
RETURN REPLACE(CAST(ROUND(IFNULL(p_valor, 0), 2) AS CHAR), '.', ',')$$

-- A quantity as a SPED field (three places), and a document's value (empty for a cancelled document).
CREATE OR REPLACE FUNCTION fn_sped_quantidade(p_valor DECIMAL(18,4)) RETURNS VARCHAR(30) DETERMINISTIC
RETURN REPLACE(CAST(CAST(IFNULL(p_valor, 0) AS DECIMAL(18,3)) AS CHAR), '.', ',')$$

CREATE OR REPLACE FUNCTION fn_sped_documento_valor(p_valor DECIMAL(18,4), p_cancelado TINYINT(1)) RETURNS VARCHAR(30) DETERMINISTIC
RETURN IF(p_cancelado, '', fn_sped_valor(p_valor))$$

-- A CNPJ, CPF or state registration as the SPED fields take them: digits only.
CREATE OR REPLACE FUNCTION fn_sped_digitos(p_valor VARCHAR(200)) RETURNS VARCHAR(200) DETERMINISTIC
RETURN REGEXP_REPLACE(IFNULL(p_valor, ''), '[^0-9]', '')$$

-- The period's documents for both SPED files, with their participants: the received invoices entered by hand (by
-- entry date), the company's own invoices (by issue date; a cancelled one keeps only its identification) and the
-- supplier invoices recorded from their NF-e (by entry date). A supplier is its code, a customer 'C' and its code.
CREATE OR REPLACE PROCEDURE pr_sped_notas_periodo(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_sped_nota;
  CREATE TEMPORARY TABLE tmp_sped_nota AS
  SELECT 0 AS nr_origem, n.cd_nota_fiscal_lancamento AS cd_documento, '0' AS IND_OPER, '1' AS IND_EMIT, 0 AS fg_cancelado,
         CAST(n.cd_fornecedor AS CHAR(20)) AS COD_PART, n.cd_fornecedor, CAST(NULL AS SIGNED) AS cd_cliente, '55' AS COD_MOD,
         CAST(n.ds_serie AS CHAR(10)) AS SER, CAST(n.ds_numero_nf AS CHAR(20)) AS NUM_DOC, CAST('' AS CHAR(60)) AS CHV_NFE,
         n.dt_emissao, n.dt_entrada, n.vlr_total_nf, n.vlr_total_produtos, n.vlr_frete, n.vlr_seguro, n.vlr_outras_despesas,
         n.vlr_base_calculo_icms, n.vlr_icms, n.vlr_base_calculo_icms_subst, n.vlr_icms_subst, n.vlr_ipi, n.vlr_pis, n.vlr_cofins
    FROM tb_nota_fiscal_lancamento n
   WHERE n.dt_entrada >= p_dt_inicial AND n.dt_entrada < p_dt_final + INTERVAL 1 DAY
  UNION ALL
  SELECT 1, f.cd_faturamento, CAST(f.ind_movimentacao AS CHAR), CAST(f.ind_movimentacao = 0 AS CHAR), f.fg_cancelado,
         IF(f.ind_movimentacao = 0, CAST(f.cd_fornecedor AS CHAR), CONCAT('C', f.cd_cliente)), IF(f.ind_movimentacao = 0, f.cd_fornecedor, NULL),
         IF(f.ind_movimentacao = 0, NULL, f.cd_cliente), IF(f.fg_nfc = 1, '65', '55'), CAST(f.nr_serie AS CHAR), CAST(f.nr_nota_fiscal AS CHAR),
         IFNULL(f.nr_chave, ''), f.dt_emissao, IFNULL(f.dt_saida_entrada, f.dt_emissao), f.vlr_total_nf, f.vlr_total_prod, f.vlr_frete,
         f.vlr_seguro, f.vlr_despesas, f.vlr_base_icms, f.vlr_icms, f.vlr_base_icms_substituicao, f.vlr_icms_substituicao, f.vlr_ipi,
         f.vlr_PIS, f.vlr_COFINS
    FROM tb_faturamento f
   WHERE f.nr_nota_fiscal IS NOT NULL AND f.fg_espelho = 0
     AND IF(f.ind_movimentacao = 0, IFNULL(f.dt_saida_entrada, f.dt_emissao), f.dt_emissao) >= p_dt_inicial
     AND IF(f.ind_movimentacao = 0, IFNULL(f.dt_saida_entrada, f.dt_emissao), f.dt_emissao) < p_dt_final + INTERVAL 1 DAY;
  DROP TEMPORARY TABLE IF EXISTS tmp_sped_participante;
  CREATE TEMPORARY TABLE tmp_sped_participante AS
  SELECT 0 AS nr_tipo, f.cd_fornecedor AS cd, CAST(f.cd_fornecedor AS CHAR(20)) AS COD_PART, f.ds_razao_social, f.nr_cnpj, f.nr_cpf,
         f.nr_inscricao_estadual, 'fornecedor' AS ds_dono
    FROM tb_fornecedor f WHERE f.cd_fornecedor IN (SELECT t.cd_fornecedor FROM tmp_sped_nota t WHERE t.fg_cancelado = 0)
  UNION ALL
  SELECT 1, c.cd_cliente, CONCAT('C', c.cd_cliente), c.ds_razao_social, c.nr_cnpj, c.nr_cpf, c.nr_inscricao_estadual, 'cliente'
    FROM tb_cliente c WHERE c.cd_cliente IN (SELECT t.cd_cliente FROM tmp_sped_nota t WHERE t.fg_cancelado = 0);
  DROP TEMPORARY TABLE IF EXISTS tmp_sped_registro;
  CREATE TEMPORARY TABLE tmp_sped_registro (nr_ordem INT AUTO_INCREMENT PRIMARY KEY, ds_registro VARCHAR(4), nr_quantidade INT);
END$$

-- The stock of each product and raw material at the end of the period (today's balance less the movements after
-- it), and the production of the period as the stock records it: the products that entered for a production order
-- (K230, from the order's start to its end, or the first to the last entry) and what left for that order (K235).
-- tmp_sped_producao holds both in file order, in the columns clsSped.GeraSpedFiscal writes them from.
CREATE OR REPLACE PROCEDURE pr_sped_bloco_k(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_sped_estoque;
  CREATE TEMPORARY TABLE tmp_sped_estoque AS
  SELECT x.cd_produto, x.cd_materia_prima, IFNULL(p.nr_codigo_produto, mp.nr_codigo_materia_prima) AS COD_ITEM,
         IFNULL(p.ds_produto, mp.ds_materia_prima) AS DESCR_ITEM, IF(x.cd_produto IS NULL, '01', '04') AS TIPO_ITEM,
         IFNULL(p.cd_ncm, mp.cd_ncm) AS COD_NCM, IFNULL(p.vlr_custo_total, mp.vlr_custo) AS vlr_unitario,
         x.nr_saldo - IFNULL((SELECT SUM(IF(m.ind_movimentacao = 0, m.nr_quantidade, -m.nr_quantidade)) FROM tb_estoque_movimentacao m
           WHERE m.dt_movimentacao >= p_dt_final + INTERVAL 1 DAY AND m.cd_produto <=> x.cd_produto AND m.cd_materia_prima <=> x.cd_materia_prima), 0) AS nr_quantidade
    FROM (SELECT e.cd_produto, e.cd_materia_prima, SUM(e.nr_quantidade_atual) AS nr_saldo FROM tb_estoque e
          GROUP BY e.cd_produto, e.cd_materia_prima) x
    LEFT JOIN tb_produto p ON p.cd_produto = x.cd_produto
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = x.cd_materia_prima;
  DELETE FROM tmp_sped_estoque WHERE nr_quantidade <= 0 OR IFNULL(COD_ITEM, '') = '';
  DROP TEMPORARY TABLE IF EXISTS tmp_sped_producao;
  CREATE TEMPORARY TABLE tmp_sped_producao (nr_ordem INT AUTO_INCREMENT PRIMARY KEY, cd_ordem_producao INT, nr_tipo INT,
    cd_produto INT, cd_materia_prima INT, REG VARCHAR(4), DT_INI_OP VARCHAR(8), DT_FIN_OP VARCHAR(8), COD_DOC_OP VARCHAR(30),
    COD_ITEM VARCHAR(60), QTD VARCHAR(30), DT_SAIDA VARCHAR(8), COD_INS_SUBST VARCHAR(60));
  INSERT INTO tmp_sped_producao (cd_ordem_producao, nr_tipo, cd_produto, REG, DT_INI_OP, DT_FIN_OP, COD_DOC_OP, COD_ITEM, QTD)
  SELECT m.cd_ordem_producao, 0, m.cd_produto, 'K230',
         DATE_FORMAT(GREATEST(IFNULL(MIN(op.dt_inicio_producao), MIN(m.dt_movimentacao)), p_dt_inicial), '%d%m%Y'),
         DATE_FORMAT(LEAST(IFNULL(MAX(op.dt_fim_producao), MAX(m.dt_movimentacao)), p_dt_final), '%d%m%Y'),
         CAST(m.cd_ordem_producao AS CHAR), MIN(p.nr_codigo_produto), fn_sped_quantidade(SUM(m.nr_quantidade))
    FROM tb_estoque_movimentacao m
    JOIN tb_produto p ON p.cd_produto = m.cd_produto
    LEFT JOIN tb_ordem_producao op ON op.cd_ordem_producao = m.cd_ordem_producao
   WHERE m.cd_ordem_producao IS NOT NULL AND m.ind_movimentacao = 0 AND m.cd_produto IS NOT NULL
     AND m.dt_movimentacao >= p_dt_inicial AND m.dt_movimentacao < p_dt_final + INTERVAL 1 DAY
   GROUP BY m.cd_ordem_producao, m.cd_produto ORDER BY m.cd_ordem_producao, m.cd_produto;
  INSERT INTO tmp_sped_producao (cd_ordem_producao, nr_tipo, cd_produto, cd_materia_prima, REG, COD_ITEM, QTD, DT_SAIDA, COD_INS_SUBST)
  SELECT m.cd_ordem_producao, 1, m.cd_produto, m.cd_materia_prima, 'K235', MIN(IFNULL(mp.nr_codigo_materia_prima, p.nr_codigo_produto)),
         fn_sped_quantidade(SUM(m.nr_quantidade)), DATE_FORMAT(MIN(m.dt_movimentacao), '%d%m%Y'), ''
    FROM tb_estoque_movimentacao m
    LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = m.cd_materia_prima
    LEFT JOIN tb_produto p ON p.cd_produto = m.cd_produto
   WHERE m.ind_movimentacao = 1 AND m.dt_movimentacao >= p_dt_inicial AND m.dt_movimentacao < p_dt_final + INTERVAL 1 DAY
     AND m.cd_ordem_producao IN (SELECT k.cd_ordem_producao FROM (SELECT DISTINCT cd_ordem_producao FROM tmp_sped_producao) k)
   GROUP BY m.cd_ordem_producao, m.cd_materia_prima, m.cd_produto ORDER BY m.cd_ordem_producao, MIN(m.dt_movimentacao);
END$$

-- clsSped.GeraSpedFiscal (EFD ICMS/IPI): one result set per record type, in file order, each row a line.
-- Block 0: the company (CNPJ and IE as digits), the participants of the documents, and the units and items of blocks
-- H and K. Block C: one C100 per document of the period (pr_sped_notas_periodo). Block H: with p_inventario 1, the
-- inventory at the period's end (H005 with the reason p_motivo, '01' when none, and one H010 per item in stock).
-- Block K: with p_bloco_k 1, the period (K100), the stock at its end (K200) and, as p_tipo_arquivo asks (K010's
-- layout: 0 simplified, the production without its consumption; 1 complete, K230 with its K235; 2 only the stock),
-- the production. A block not asked for is opened and closed without movement. Block 9 counts each record type and
-- the lines of the file.
CREATE OR REPLACE PROCEDURE pr_gera_sped_fiscal(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME, IN p_finalidade INT,
  IN p_inventario INT, IN p_motivo VARCHAR(10), IN p_bloco_k INT, IN p_tipo_arquivo INT)
BEGIN
  DECLARE v_notas INT;
  DECLARE v_participantes INT;
  DECLARE v_inventario INT DEFAULT IF(IFNULL(p_inventario, 0) = 1, 1, 0);
  DECLARE v_bloco_k INT DEFAULT IF(IFNULL(p_bloco_k, 0) = 1, 1, 0);
  DECLARE v_leiaute INT DEFAULT IFNULL(p_tipo_arquivo, 1);
  DECLARE v_itens_h INT DEFAULT 0;
  DECLARE v_itens_k INT DEFAULT 0;
  DECLARE v_k230 INT DEFAULT 0;
  DECLARE v_k235 INT DEFAULT 0;
  DECLARE v_itens INT;
  DECLARE v_tipos INT;
  CALL pr_sped_notas_periodo(p_dt_inicial, p_dt_final);
  CALL pr_sped_bloco_k(p_dt_inicial, p_dt_final);
  IF v_leiaute = 2 OR v_bloco_k = 0 THEN
    DELETE FROM tmp_sped_producao;
  ELSEIF v_leiaute = 0 THEN
    DELETE FROM tmp_sped_producao WHERE REG = 'K235';
  END IF;
  SELECT CAST(COUNT(*) AS INT) INTO v_notas FROM tmp_sped_nota;
  SELECT CAST(COUNT(*) AS INT) INTO v_participantes FROM tmp_sped_participante;
  IF v_inventario = 1 THEN SELECT CAST(COUNT(*) AS INT) INTO v_itens_h FROM tmp_sped_estoque; END IF;
  IF v_bloco_k = 1 THEN
    SELECT CAST(COUNT(*) AS INT) INTO v_itens_k FROM tmp_sped_estoque;
    SELECT CAST(IFNULL(SUM(REG = 'K230'), 0) AS INT), CAST(IFNULL(SUM(REG = 'K235'), 0) AS INT) INTO v_k230, v_k235 FROM tmp_sped_producao;
  END IF;
  DROP TEMPORARY TABLE IF EXISTS tmp_sped_item;
  CREATE TEMPORARY TABLE tmp_sped_item AS
  SELECT e.COD_ITEM, e.DESCR_ITEM, e.TIPO_ITEM, e.COD_NCM FROM tmp_sped_estoque e WHERE v_inventario = 1 OR v_bloco_k = 1
  UNION
  SELECT k.COD_ITEM, IFNULL(p.ds_produto, mp.ds_materia_prima), IF(k.cd_materia_prima IS NULL, '04', '01'), IFNULL(p.cd_ncm, mp.cd_ncm)
    FROM tmp_sped_producao k LEFT JOIN tb_produto p ON p.cd_produto = k.cd_produto LEFT JOIN tb_materia_prima mp ON mp.cd_materia_prima = k.cd_materia_prima
   WHERE NOT EXISTS (SELECT 1 FROM tmp_sped_estoque e WHERE e.COD_ITEM = k.COD_ITEM AND (v_inventario = 1 OR v_bloco_k = 1));
  SELECT CAST(COUNT(*) AS INT) INTO v_itens FROM tmp_sped_item;
  INSERT INTO tmp_sped_registro (ds_registro, nr_quantidade) VALUES ('0000', 1), ('0001', 1), ('0150', v_participantes),
    ('0190', IF(v_itens > 0, 1, 0)), ('0200', v_itens), ('0990', 1), ('C001', 1), ('C100', v_notas), ('C990', 1), ('H001', 1),
    ('H005', v_inventario), ('H010', v_itens_h), ('H990', 1), ('K001', 1), ('K010', v_bloco_k), ('K100', v_bloco_k), ('K200', v_itens_k),
    ('K230', v_k230), ('K235', v_k235), ('K990', 1), ('9001', 1);
  DELETE FROM tmp_sped_registro WHERE nr_quantidade = 0;
  SELECT CAST(COUNT(*) AS INT) + 3 INTO v_tipos FROM tmp_sped_registro;
  INSERT INTO tmp_sped_registro (ds_registro, nr_quantidade) VALUES ('9900', v_tipos), ('9990', 1), ('9999', 1);
  SELECT '0000' AS REG, '017' AS COD_VER, IFNULL(p_finalidade, 0) AS COD_FIN, DATE_FORMAT(p_dt_inicial, '%d%m%Y') AS DT_INI,
         DATE_FORMAT(p_dt_final, '%d%m%Y') AS DT_FIN, c.ds_razao_social AS NOME, fn_sped_digitos(c.nr_cnpj) AS CNPJ, '' AS CPF, c.ds_UF AS UF,
         fn_sped_digitos(c.nr_ie) AS IE, c.nr_codigo_municipio AS COD_MUN, fn_sped_digitos(c.nr_IM) AS IM, '' AS SUFRAMA, 'A' AS IND_PERFIL,
         '0' AS IND_ATIV
    FROM tb_configuracao c WHERE c.cd_configuracao = 1;
  SELECT '0001' AS REG, '0' AS IND_MOV;
  SELECT '0150' AS REG, p.COD_PART, p.ds_razao_social AS NOME, '01058' AS COD_PAIS,
         IF(IFNULL(p.nr_cnpj, '') = '', '', fn_sped_digitos(p.nr_cnpj)) AS CNPJ, IF(IFNULL(p.nr_cnpj, '') = '', fn_sped_digitos(p.nr_cpf), '') AS CPF,
         fn_sped_digitos(p.nr_inscricao_estadual) AS IE, IFNULL(e.cd_municipio, '') AS COD_MUN, '' AS SUFRAMA, IFNULL(e.ds_endereco, '') AS END_,
         IFNULL(e.nr_numero, '') AS NUM, IFNULL(e.ds_complemento, '') AS COMPL, IFNULL(e.ds_bairro, '') AS BAIRRO
    FROM tmp_sped_participante p
    LEFT JOIN tb_endereco e ON e.cd_endereco = (SELECT MIN(x.cd_endereco) FROM tb_endereco x WHERE x.ds_dono = p.ds_dono AND x.cd_dono = p.cd)
   ORDER BY p.nr_tipo, p.cd;
  SELECT '0190' AS REG, 'UN' AS UNID, 'Unidade' AS DESCR FROM DUAL WHERE v_itens > 0;
  SELECT '0200' AS REG, i.COD_ITEM, i.DESCR_ITEM, '' AS COD_BARRA, '' AS COD_ANT_ITEM, 'UN' AS UNID_INV, i.TIPO_ITEM,
         IFNULL(i.COD_NCM, '') AS COD_NCM, '' AS EX_IPI, '' AS COD_GEN, '' AS COD_LST, '' AS ALIQ_ICMS, '' AS CEST
    FROM tmp_sped_item i ORDER BY i.COD_ITEM;
  SELECT '0990' AS REG, 3 + v_participantes + IF(v_itens > 0, 1, 0) + v_itens AS QTD_LIN_0;
  SELECT 'C001' AS REG, IF(v_notas > 0, '0', '1') AS IND_MOV;
  SELECT 'C100' AS REG, n.IND_OPER, n.IND_EMIT, IF(n.fg_cancelado, '', n.COD_PART) AS COD_PART, n.COD_MOD,
         IF(n.fg_cancelado, '02', '00') AS COD_SIT, n.SER, n.NUM_DOC, n.CHV_NFE, IF(n.fg_cancelado, '', DATE_FORMAT(n.dt_emissao, '%d%m%Y')) AS DT_DOC,
         IF(n.fg_cancelado, '', DATE_FORMAT(n.dt_entrada, '%d%m%Y')) AS DT_E_S, fn_sped_documento_valor(n.vlr_total_nf, n.fg_cancelado) AS VL_DOC,
         IF(n.fg_cancelado, '', '0') AS IND_PGTO, fn_sped_documento_valor(0, n.fg_cancelado) AS VL_DESC,
         fn_sped_documento_valor(0, n.fg_cancelado) AS VL_ABAT_NT, fn_sped_documento_valor(n.vlr_total_produtos, n.fg_cancelado) AS VL_MERC,
         IF(n.fg_cancelado, '', '9') AS IND_FRT, fn_sped_documento_valor(n.vlr_frete, n.fg_cancelado) AS VL_FRT,
         fn_sped_documento_valor(n.vlr_seguro, n.fg_cancelado) AS VL_SEG, fn_sped_documento_valor(n.vlr_outras_despesas, n.fg_cancelado) AS VL_OUT_DA,
         fn_sped_documento_valor(n.vlr_base_calculo_icms, n.fg_cancelado) AS VL_BC_ICMS, fn_sped_documento_valor(n.vlr_icms, n.fg_cancelado) AS VL_ICMS,
         fn_sped_documento_valor(n.vlr_base_calculo_icms_subst, n.fg_cancelado) AS VL_BC_ICMS_ST,
         fn_sped_documento_valor(n.vlr_icms_subst, n.fg_cancelado) AS VL_ICMS_ST, fn_sped_documento_valor(n.vlr_ipi, n.fg_cancelado) AS VL_IPI,
         fn_sped_documento_valor(n.vlr_pis, n.fg_cancelado) AS VL_PIS, fn_sped_documento_valor(n.vlr_cofins, n.fg_cancelado) AS VL_COFINS,
         fn_sped_documento_valor(0, n.fg_cancelado) AS VL_PIS_ST, fn_sped_documento_valor(0, n.fg_cancelado) AS VL_COFINS_ST
    FROM tmp_sped_nota n ORDER BY n.dt_entrada, n.nr_origem, n.cd_documento;
  SELECT 'C990' AS REG, 2 + v_notas AS QTD_LIN_C;
  SELECT 'H001' AS REG, IF(v_inventario = 1, '0', '1') AS IND_MOV;
  SELECT 'H005' AS REG, DATE_FORMAT(p_dt_final, '%d%m%Y') AS DT_INV, fn_sped_valor(IFNULL(SUM(e.nr_quantidade * IFNULL(e.vlr_unitario, 0)), 0)) AS VL_INV,
         IFNULL(NULLIF(p_motivo, ''), '01') AS MOT_INV
    FROM tmp_sped_estoque e HAVING v_inventario = 1;
  SELECT 'H010' AS REG, e.COD_ITEM, 'UN' AS UNID, fn_sped_quantidade(e.nr_quantidade) AS QTD, fn_sped_valor(e.vlr_unitario) AS VL_UNIT,
         fn_sped_valor(e.nr_quantidade * IFNULL(e.vlr_unitario, 0)) AS VL_ITEM, '0' AS IND_PROP, '' AS COD_PART, '' AS TXT_COMPL, '' AS COD_CTA,
         '' AS VL_ITEM_IR
    FROM tmp_sped_estoque e WHERE v_inventario = 1 ORDER BY e.COD_ITEM;
  SELECT 'H990' AS REG, 2 + IF(v_inventario = 1, 1 + v_itens_h, 0) AS QTD_LIN_H;
  SELECT 'K001' AS REG, IF(v_bloco_k = 1, '0', '1') AS IND_MOV;
  SELECT 'K010' AS REG, CAST(v_leiaute AS CHAR) AS IND_TP_LEIAUTE FROM DUAL WHERE v_bloco_k = 1;
  SELECT 'K100' AS REG, DATE_FORMAT(p_dt_inicial, '%d%m%Y') AS DT_INI, DATE_FORMAT(p_dt_final, '%d%m%Y') AS DT_FIN FROM DUAL WHERE v_bloco_k = 1;
  SELECT 'K200' AS REG, DATE_FORMAT(p_dt_final, '%d%m%Y') AS DT_EST, e.COD_ITEM, fn_sped_quantidade(e.nr_quantidade) AS QTD, '0' AS IND_EST,
         '' AS COD_PART
    FROM tmp_sped_estoque e WHERE v_bloco_k = 1 ORDER BY e.COD_ITEM;
  SELECT k.REG, k.DT_INI_OP, k.DT_FIN_OP, k.COD_DOC_OP, k.COD_ITEM, k.QTD, k.DT_SAIDA, k.COD_INS_SUBST
    FROM tmp_sped_producao k ORDER BY k.cd_ordem_producao, k.nr_tipo, k.nr_ordem;
  SELECT 'K990' AS REG, 2 + IF(v_bloco_k = 1, 2 + v_itens_k + v_k230 + v_k235, 0) AS QTD_LIN_K;
  SELECT '9001' AS REG, '0' AS IND_MOV;
  SELECT '9900' AS REG, r.ds_registro AS REG_BLC, r.nr_quantidade AS QTD_REG_BLC FROM tmp_sped_registro r ORDER BY r.nr_ordem;
  SELECT '9990' AS REG, 3 + v_tipos AS QTD_LIN_9;
  SELECT '9999' AS REG, (3 + v_participantes + IF(v_itens > 0, 1, 0) + v_itens) + (2 + v_notas) + (2 + IF(v_inventario = 1, 1 + v_itens_h, 0))
         + (2 + IF(v_bloco_k = 1, 2 + v_itens_k + v_k230 + v_k235, 0)) + (3 + v_tipos) AS QTD_LIN;
END$$

-- clsSped.GeraSpedPisCofins (EFD Contribuições): the opening (0000, 0001, 0110, 0150, 0990), block C (C001, C010 for
-- the establishment, one C100 per document of the period, C990) and block 9. CNPJ and IE as digits.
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
  DELETE FROM tmp_sped_registro WHERE nr_quantidade = 0;
  UPDATE tmp_sped_registro r JOIN (SELECT CAST(COUNT(*) AS INT) AS n FROM tmp_sped_registro) t SET r.nr_quantidade = t.n WHERE r.ds_registro = '9900';
  SELECT '0000' AS REG, '006' AS COD_VER, IFNULL(p_finalidade, 0) AS TIPO_ESCRIT, '' AS IND_SIT_ESP, '' AS NUM_REC_ANTERIOR,
         DATE_FORMAT(p_dt_inicial, '%d%m%Y') AS DT_INI, DATE_FORMAT(p_dt_final, '%d%m%Y') AS DT_FIN, c.ds_razao_social AS NOME,
         fn_sped_digitos(c.nr_cnpj) AS CNPJ, c.ds_UF AS UF, c.nr_codigo_municipio AS COD_MUN, '' AS SUFRAMA, '00' AS IND_NAT_PJ, '0' AS IND_ATIV
    FROM tb_configuracao c WHERE c.cd_configuracao = 1;
  SELECT '0001' AS REG, '0' AS IND_MOV;
  SELECT '0110' AS REG, '1' AS COD_INC_TRIB, '1' AS IND_APRO_CRED, '1' AS COD_TIPO_CONT, '' AS IND_REG_CUM;
  SELECT '0150' AS REG, p.COD_PART, p.ds_razao_social AS NOME, '01058' AS COD_PAIS,
         IF(IFNULL(p.nr_cnpj, '') = '', '', fn_sped_digitos(p.nr_cnpj)) AS CNPJ, IF(IFNULL(p.nr_cnpj, '') = '', fn_sped_digitos(p.nr_cpf), '') AS CPF,
         fn_sped_digitos(p.nr_inscricao_estadual) AS IE, '' AS COD_MUN, '' AS SUFRAMA, '' AS END_, '' AS NUM, '' AS COMPL, '' AS BAIRRO
    FROM tmp_sped_participante p ORDER BY p.nr_tipo, p.cd;
  SELECT '0990' AS REG, 4 + v_participantes AS QTD_LIN_0;
  SELECT 'C001' AS REG, IF(v_notas > 0, '0', '1') AS IND_MOV;
  SELECT 'C010' AS REG, fn_sped_digitos(c.nr_cnpj) AS CNPJ, '2' AS IND_ESCRI FROM tb_configuracao c WHERE c.cd_configuracao = 1;
  SELECT 'C100' AS REG, n.IND_OPER, n.IND_EMIT, IF(n.fg_cancelado, '', n.COD_PART) AS COD_PART, n.COD_MOD,
         IF(n.fg_cancelado, '02', '00') AS COD_SIT, n.SER, n.NUM_DOC, n.CHV_NFE, IF(n.fg_cancelado, '', DATE_FORMAT(n.dt_emissao, '%d%m%Y')) AS DT_DOC,
         IF(n.fg_cancelado, '', DATE_FORMAT(n.dt_entrada, '%d%m%Y')) AS DT_E_S, fn_sped_documento_valor(n.vlr_total_nf, n.fg_cancelado) AS VL_DOC,
         IF(n.fg_cancelado, '', '0') AS IND_PGTO, fn_sped_documento_valor(0, n.fg_cancelado) AS VL_DESC,
         fn_sped_documento_valor(0, n.fg_cancelado) AS VL_ABAT_NT, fn_sped_documento_valor(n.vlr_total_produtos, n.fg_cancelado) AS VL_MERC,
         IF(n.fg_cancelado, '', '9') AS IND_FRT, fn_sped_documento_valor(n.vlr_frete, n.fg_cancelado) AS VL_FRT,
         fn_sped_documento_valor(n.vlr_seguro, n.fg_cancelado) AS VL_SEG, fn_sped_documento_valor(n.vlr_outras_despesas, n.fg_cancelado) AS VL_OUT_DA,
         fn_sped_documento_valor(n.vlr_base_calculo_icms, n.fg_cancelado) AS VL_BC_ICMS, fn_sped_documento_valor(n.vlr_icms, n.fg_cancelado) AS VL_ICMS,
         fn_sped_documento_valor(n.vlr_base_calculo_icms_subst, n.fg_cancelado) AS VL_BC_ICMS_ST,
         fn_sped_documento_valor(n.vlr_icms_subst, n.fg_cancelado) AS VL_ICMS_ST, fn_sped_documento_valor(n.vlr_ipi, n.fg_cancelado) AS VL_IPI,
         fn_sped_documento_valor(n.vlr_pis, n.fg_cancelado) AS VL_PIS, fn_sped_documento_valor(n.vlr_cofins, n.fg_cancelado) AS VL_COFINS,
         fn_sped_documento_valor(0, n.fg_cancelado) AS VL_PIS_ST, fn_sped_documento_valor(0, n.fg_cancelado) AS VL_COFINS_ST
    FROM tmp_sped_nota n ORDER BY n.dt_entrada, n.nr_origem, n.cd_documento;
  SELECT 'C990' AS REG, 3 + v_notas AS QTD_LIN_C;
  SELECT '9001' AS REG, '0' AS IND_MOV;
  SELECT '9900' AS REG, r.ds_registro AS REG_BLC, r.nr_quantidade AS QTD_REG_BLC FROM tmp_sped_registro r ORDER BY r.nr_ordem;
  SELECT '9990' AS REG, 3 + (SELECT COUNT(*) FROM tmp_sped_registro) AS QTD_LIN_9;
  SELECT '9999' AS REG, (4 + v_participantes) + (3 + v_notas) + 3 + (SELECT COUNT(*) FROM tmp_sped_registro) AS QTD_LIN;
END$$

-- clsSped.GeraBlocoKContimatic: the Bloco K for Contimatic's import (CSV with these column names): the period's
-- production (K230 with its K235, as in the SPED file), then the stock at the period's end (block H).
CREATE OR REPLACE PROCEDURE pr_gera_bloco_k_contimatic(IN p_dt_inicial DATETIME, IN p_dt_final DATETIME)
BEGIN
  CALL pr_sped_bloco_k(p_dt_inicial, p_dt_final);
  SELECT k.REG AS Registro, k.COD_DOC_OP AS OrdemProducao, k.DT_INI_OP AS DataInicio, k.DT_FIN_OP AS DataFim, k.DT_SAIDA AS DataSaida,
         k.COD_ITEM AS CodigoItem, k.QTD AS Quantidade, k.COD_INS_SUBST AS CodigoInsumoSubstituido
    FROM tmp_sped_producao k ORDER BY k.cd_ordem_producao, k.nr_tipo, k.nr_ordem;
  SELECT DATE_FORMAT(p_dt_final, '%d%m%Y') AS DataInventario, e.COD_ITEM AS CodigoItem, e.DESCR_ITEM AS Descricao, 'UN' AS Unidade,
         fn_sped_quantidade(e.nr_quantidade) AS Quantidade, fn_sped_valor(e.vlr_unitario) AS ValorUnitario,
         fn_sped_valor(e.nr_quantidade * IFNULL(e.vlr_unitario, 0)) AS ValorTotal
    FROM tmp_sped_estoque e ORDER BY e.COD_ITEM;
END$$

DELIMITER ;
