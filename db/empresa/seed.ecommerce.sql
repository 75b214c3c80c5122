-- The e-commerce platforms (codes as the store clients use them: the eEcommerce values, Tray's REST API as 10, Mercado
-- Livre 11, Jet 13, Shopee 14, NuvemShop 17, AnyMarket 18) and the units of measure.
INSERT INTO tb_plataforma_ecommerce (cd_plataforma_ecommerce, ds_plataforma_ecommerce) VALUES
  (1, 'Interno'), (2, 'Magento'), (3, 'Vtex'), (4, 'Tray'), (5, 'Loja Integrada'), (6, 'SalesForce'), (7, 'Woocommerce'),
  (8, 'D Loja Virtual'), (9, 'Tray Corp'), (10, 'Tray API'), (11, 'Mercado Livre'), (13, 'Jet'), (14, 'Shopee'),
  (17, 'NuvemShop'), (18, 'AnyMarket');
INSERT IGNORE INTO tb_unidade_medida (cd_unidade_medida, ds_unidade_medida) VALUES (1, 'UN'), (2, 'KG'), (3, 'CX');
-- The company's main stock inventory.
INSERT INTO tb_inventario (cd_inventario, ds_inventario) VALUES (1, 'Estoque Principal');
