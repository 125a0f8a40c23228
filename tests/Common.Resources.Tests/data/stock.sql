-- J09–J14 (StockTests): outlets 20–26, devices STOCK-*, rows 2000–2999, employee 2000.
INSERT INTO POS (ID, ShortName, LongName, GeoLocation) VALUES
  (20, 'STK20', 'Stock Comptage', 'zz-pos-20'),
  (21, 'STK21', 'Stock Revue', 'zz-pos-21'),
  (22, 'STK22', 'Stock Promo', 'zz-pos-22'),
  (23, 'STK23', 'Stock Depannage', 'zz-pos-23'),
  (24, 'STK24', 'Stock Pertes', 'zz-pos-24'),
  (25, 'STK25', 'Stock Transfert', 'zz-pos-25'),
  (26, 'STK26', 'Stock Etiquettes', 'zz-pos-26'),
  (27, 'STK27', 'Stock Saisie', 'zz-pos-27');

INSERT INTO Employee (ID, IDEmployee, Prenom, Nom, IDMainPos, Active) VALUES (2000, 'E2000', 'Anne', 'Compteuse', 20, 1);

INSERT INTO DeviceMapping (ID, IDDevice, Authorized, IDEmployee, IDMainPos, IDMainPosStockCommander) VALUES
  (2009, 'STOCK-09', 1, 2000, 20, 20),
  (2010, 'STOCK-10', 1, 2000, 21, 21),
  (2011, 'STOCK-11', 1, 2000, 22, 22),
  (2012, 'STOCK-12', 1, 2000, 23, 23),
  (2013, 'STOCK-13', 1, 2000, 24, 24),
  (2014, 'STOCK-14', 1, 2000, 26, 26),
  (2015, 'STOCK-27', 1, 2000, 27, 27);

INSERT INTO PrinterMapping (ID, IDMainPOS, typePrinter, HostName) VALUES (2014, 26, '0', '127.0.0.1');

INSERT INTO StockCmd_Fournisseurs (ID, email, isFournDepannage) VALUES
  (2030, 'depannage@stock.test', 1),
  (2031, 'frais@stock.test', 0);

-- J09: a walk with an inactive article between the first two.
INSERT INTO Article_cmd (ID, IDArticle, IDMainPos, IDFournisseur, Libelle, Reference, Ordre, StockMin, Arrondis, DLC, PrixAchat, Active) VALUES
  (2001, 'A2001', 20, 2031, 'Baguette', 'R2001', 10, 10, 0.3, 2, 0.45, 1),
  (2002, 'A2002', 20, 2031, 'Croissant', 'R2002', 20, 30, 0.5, 2, 0.35, 1),
  (2003, 'A2003', 20, 2031, 'Jus d''orange', 'R2003', 30, 6, 0.5, 10, 1.2, 1),
  (2004, 'A2004', 20, 2031, 'Brioche', 'R2004', 15, 4, 0.5, 3, 2.1, 0);

-- J10: counted today (one not validated, with a comment), one not counted, one inactive; yesterday's count still open.
INSERT INTO Article_cmd (ID, IDArticle, IDMainPos, IDFournisseur, Libelle, Reference, Ordre, StockMin, Arrondis, DLC, PrixAchat, Active) VALUES
  (2011, 'A2011', 21, 2031, 'Baguette blanche', 'R2011', 1, 10, 0.5, 1, 0.4, 1),
  (2012, 'A2012', 21, 2031, 'Baguette grise', 'R2012', 2, 10, 0.5, 1, 0.5, 1),
  (2013, 'A2013', 21, 2031, 'Pistolets', 'R2013', 3, 40, 0.5, 1, 0.2, 1),
  (2014, 'A2014', 21, 2031, 'Baguette rustique', 'R2014', 4, 5, 0.5, 1, 0.6, 0);
INSERT INTO HISTORY_article_cmd (ID, IDArticleCmd, IDEmployee, DateCreation, TimeCreation, NombreStock, NombreACommander, ValidEmployee, IDMainPos, IDDevice, CommentaireCmdNotOK) VALUES
  (2011, 2011, 2000, CURDATE(), '06:30:00', 7.5, 3, 0, 21, 'STOCK-10', 'four en panne'),
  (2012, 2012, 2000, CURDATE(), '06:31:00', 2, 8, 1, 21, 'STOCK-10', ''),
  (2013, 2013, 2000, CURDATE() - INTERVAL 1 DAY, '06:32:00', 30, 10, 1, 21, 'STOCK-10', '');

-- J11: one plan in its stock-min window, one past it, one inactive; an inactive article line.
INSERT INTO Article_cmd (ID, IDArticle, IDMainPos, IDFournisseur, Libelle, Reference, Ordre, StockMin, Arrondis, DLC, PrixAchat, Active) VALUES
  (2021, 'A2021', 22, 2031, 'Glace vanille', 'R2021', 1, 10, 0.5, 90, 3.5, 1),
  (2022, 'A2022', 22, 2031, 'Cornets', 'R2022', 2, 20, 0.5, 180, 1.1, 1);
INSERT INTO PromoProduit (ID, NomProduit, Active, IDMainPOS, CodeBarre) VALUES (2020, 'Été glacé', 1, 22, 'PP2020');
INSERT INTO PromoProduitArticle (ID, IDProduitPromo, IDArticleCmd, QTE, Ordre, Active) VALUES
  (2020, 2020, 2021, 1.5, 1, 1),
  (2021, 2020, 2021, 2, 2, 1),
  (2022, 2020, 2022, 4, 3, 1),
  (2023, 2020, 2021, 100, 4, 0);
INSERT INTO PromoPlanning (ID, DateDebut, DateFin, IDProduit, IDMainPOS, DateDebutStockMin, DateFinStockMin, Active) VALUES
  (2020, CURDATE() + INTERVAL 3 DAY, CURDATE() + INTERVAL 10 DAY, 2020, 22, CURDATE() - INTERVAL 1 DAY, CURDATE() + INTERVAL 10 DAY, 1),
  (2021, CURDATE() - INTERVAL 15 DAY, CURDATE() - INTERVAL 8 DAY, 2020, 22, CURDATE() - INTERVAL 20 DAY, CURDATE() - INTERVAL 8 DAY, 1),
  (2022, CURDATE(), CURDATE() + INTERVAL 5 DAY, 2020, 22, CURDATE() - INTERVAL 2 DAY, CURDATE() + INTERVAL 5 DAY, 0);

-- J12: an emergency supplier's article, an extra-fresh article, an ordinary one.
INSERT INTO Article_cmd (ID, IDArticle, IDMainPos, IDFournisseur, Libelle, Reference, Ordre, StockMin, Arrondis, DLC, PrixAchat, Active, isExtraFresh) VALUES
  (2031, 'A2031', 23, 2030, 'Lait entier', 'LAIT-1', 1, 12, 0.5, 7, 0.9, 1, 0),
  (2032, 'A2032', 23, 2031, 'Fraises des bois', 'FRAI-1', 2, 5, 0.5, 2, 4.5, 1, 1),
  (2033, 'A2033', 23, 2031, 'Sel fin', 'SEL-1', 3, 2, 0.5, 999, 0.3, 1, 0);

-- J13, J14, the later saves.
INSERT INTO Article_cmd (ID, IDArticle, IDMainPos, IDFournisseur, Libelle, Reference, Ordre, StockMin, Arrondis, DLC, PrixAchat, Active) VALUES
  (2041, 'A2041', 24, 2031, 'Yaourt nature', 'R2041', 1, 24, 0.5, 14, 0.3, 1),
  (2061, 'A2061', 26, 2031, 'Pâté de campagne', '5410000020618', 1, 3, 0.5, 10, 2.8, 1),
  (2071, 'A2071', 27, 2031, 'Café moulu', 'R2071', 1, 8, 0.5, 365, 5.2, 1);
