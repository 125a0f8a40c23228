-- Rows for the StockCount example: one outlet, its printer, a handheld and its employee, articles.
INSERT INTO POS (ID, ShortName, LongName, GeoLocation) VALUES (29, 'GARE', 'Snack de la Gare', 'zz-pos-29');
INSERT INTO Employee (ID, IDEmployee, Prenom, Nom, IDMainPos, Active) VALUES (2900, 'E2900', 'Marc', 'Dupont', 29, 1);
INSERT INTO DeviceMapping (ID, IDDevice, Authorized, IDEmployee, IDMainPos, IDMainPosStockCommander) VALUES (2900, 'STOCK-EX1', 1, 2900, 29, 29);
INSERT INTO PrinterMapping (ID, IDMainPOS, typePrinter, HostName) VALUES (2900, 29, '0', '127.0.0.1');
INSERT INTO Article_cmd (ID, IDArticle, IDMainPos, Libelle, Reference, Ordre, StockMin, Arrondis, DLC, PrixAchat, Active) VALUES
  (2901, 'A2901', 29, 'Sandwich jambon', '5410000029016', 10, 12, 0.5, 1, 1.8, 1),
  (2902, 'A2902', 29, 'Salade César', '5410000029023', 20, 6, 0.5, 2, 3.2, 1),
  (2903, 'A2903', 29, 'Tarte au riz', '5410000029030', 30, 4, 0.5, 3, 2.5, 0),
  (2904, 'A2904', 29, 'Jus d''orange 33cl', '5410000029047', 40, 24, 0.5, 30, 0.9, 1);
