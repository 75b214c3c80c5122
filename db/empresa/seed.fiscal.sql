-- Fiscal lists the registers read: ICMS tax situations (table B and the Simples Nacional CSOSN), IPI
-- and PIS/COFINS tax situations, IBS/CBS tax classifications, GNRE revenue codes; and the company's state and tax ids, which the tax
-- calculation and the SPED files read, where the company has none yet.
INSERT INTO tb_situacao_tributaria (nr_situacao_tributaria, ds_situacao_tributaria, fg_isento, fg_tributado, fg_substituicao_tributaria,
  fg_reducao_base, fg_icms_compra_anterior, fg_deferimento, fg_suspenso) VALUES
  ('00', 'Tributada integralmente', 0, 1, 0, 0, 0, 0, 0),
  ('10', 'Tributada e com cobrança do ICMS por substituição tributária', 0, 1, 1, 0, 0, 0, 0),
  ('20', 'Com redução de base de cálculo', 0, 1, 0, 1, 0, 0, 0),
  ('30', 'Isenta ou não tributada e com cobrança do ICMS por substituição tributária', 1, 0, 1, 0, 0, 0, 0),
  ('40', 'Isenta', 1, 0, 0, 0, 0, 0, 0),
  ('41', 'Não tributada', 1, 0, 0, 0, 0, 0, 0),
  ('50', 'Suspensão', 0, 0, 0, 0, 0, 0, 1),
  ('51', 'Diferimento', 0, 1, 0, 0, 0, 1, 0),
  ('60', 'ICMS cobrado anteriormente por substituição tributária', 0, 0, 0, 0, 1, 0, 0),
  ('70', 'Com redução de base de cálculo e cobrança do ICMS por substituição tributária', 0, 1, 1, 1, 0, 0, 0),
  ('90', 'Outras', 0, 1, 0, 0, 0, 0, 0),
  ('101', 'Tributada pelo Simples Nacional com permissão de crédito', 0, 0, 0, 0, 0, 0, 0),
  ('102', 'Tributada pelo Simples Nacional sem permissão de crédito', 0, 0, 0, 0, 0, 0, 0),
  ('103', 'Isenção do ICMS no Simples Nacional para faixa de receita bruta', 1, 0, 0, 0, 0, 0, 0),
  ('201', 'Tributada pelo Simples Nacional com permissão de crédito e com cobrança do ICMS por ST', 0, 0, 1, 0, 0, 0, 0),
  ('202', 'Tributada pelo Simples Nacional sem permissão de crédito e com cobrança do ICMS por ST', 0, 0, 1, 0, 0, 0, 0),
  ('203', 'Isenção do ICMS no Simples Nacional para faixa de receita bruta e com cobrança do ICMS por ST', 1, 0, 1, 0, 0, 0, 0),
  ('300', 'Imune', 1, 0, 0, 0, 0, 0, 0),
  ('400', 'Não tributada pelo Simples Nacional', 1, 0, 0, 0, 0, 0, 0),
  ('500', 'ICMS cobrado anteriormente por ST ou por antecipação', 0, 0, 0, 0, 1, 0, 0),
  ('900', 'Outros', 0, 1, 0, 0, 0, 0, 0);

INSERT INTO tb_situacao_tributaria_ipi (nr_situacao_tributaria_ipi, ds_situacao_tributaria_ipi) VALUES
  ('00', 'Entrada com recuperação de crédito'), ('01', 'Entrada tributada com alíquota zero'), ('02', 'Entrada isenta'),
  ('03', 'Entrada não tributada'), ('04', 'Entrada imune'), ('05', 'Entrada com suspensão'), ('49', 'Outras entradas'),
  ('50', 'Saída tributada'), ('51', 'Saída tributada com alíquota zero'), ('52', 'Saída isenta'), ('53', 'Saída não tributada'),
  ('54', 'Saída imune'), ('55', 'Saída com suspensão'), ('99', 'Outras saídas');

INSERT INTO tb_situacao_tributaria_pis_cofins (cd_situacao_tributaria_pis_cofins, nr_situacao_tributaria_pis_cofins, ds_situacao_tributaria_pis_cofins) VALUES
  (1, '01', 'Operação tributável com alíquota básica'), (2, '02', 'Operação tributável com alíquota diferenciada'),
  (3, '03', 'Operação tributável com alíquota por unidade de medida de produto'),
  (4, '04', 'Operação tributável monofásica, revenda a alíquota zero'), (5, '05', 'Operação tributável por substituição tributária'),
  (6, '06', 'Operação tributável a alíquota zero'), (7, '07', 'Operação isenta da contribuição'),
  (8, '08', 'Operação sem incidência da contribuição'), (9, '09', 'Operação com suspensão da contribuição'),
  (49, '49', 'Outras operações de saída'), (50, '50', 'Operação com direito a crédito'), (70, '70', 'Operação de aquisição sem direito a crédito'),
  (98, '98', 'Outras operações de entrada'), (99, '99', 'Outras operações');

INSERT INTO tb_classificacao_tributaria (nr_classificacao_tributaria, ds_classificacao_tributaria, fg_exige_tributacao, fg_reducao_base,
  fg_reducao_aliquota, fg_tranferencia_credito, fg_diferimento, fg_monofasica, fg_credito_presumido_ibs_zfm, fg_ajuste_credito) VALUES
  ('000001', 'Situações tributadas integralmente pelo IBS e CBS', 1, 0, 0, 0, 0, 0, 0, 0),
  ('200001', 'Tributação com redução de alíquota', 1, 0, 1, 0, 0, 0, 0, 0),
  ('410001', 'Imunidade e não incidência', 0, 0, 0, 0, 0, 0, 0, 0),
  ('510001', 'Diferimento', 1, 0, 0, 0, 1, 0, 0, 0),
  ('620001', 'Tributação monofásica', 1, 0, 0, 0, 0, 1, 0, 0);

INSERT INTO tb_gnre_receita (ds_uf, nr_codigo_receita, ds_receita)
SELECT u.ds_uf, r.nr_codigo_receita, r.ds_receita
  FROM (SELECT 'BA' AS ds_uf UNION ALL SELECT 'MG' UNION ALL SELECT 'PR' UNION ALL SELECT 'RJ' UNION ALL SELECT 'RS'
        UNION ALL SELECT 'SC') u
 CROSS JOIN (SELECT 100099 AS nr_codigo_receita, 'ICMS Substituição Tributária por Operação' AS ds_receita
             UNION ALL SELECT 100102, 'ICMS Consumidor Final Não Contribuinte Outra UF por Operação'
             UNION ALL SELECT 100129, 'ICMS Fundo de Pobreza por Operação'
             UNION ALL SELECT 100048, 'ICMS Substituição Tributária por Apuração') r;

UPDATE tb_configuracao SET ds_UF = IFNULL(ds_UF, 'SP'), ds_razao_social = IFNULL(ds_razao_social, 'Empresa Exemplo Ltda'),
       nr_cnpj = IFNULL(nr_cnpj, '11222333000181'), nr_ie = IFNULL(nr_ie, '110042490114'),
       nr_codigo_municipio = IFNULL(nr_codigo_municipio, 3550308)
 WHERE cd_configuracao = 1;
