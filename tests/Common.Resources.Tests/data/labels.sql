-- J15-J23 (labels and traceability): POS 30-39, devices "LABEL...", row ids 3000-3999.
INSERT INTO POS (ID, ShortName, LongName, Adresse, TVA, email, numeroAgreement, GeoLocation) VALUES
 (30, 'ATL', 'Atelier Wavre', 'Rue du Moulin 30, 1300 Wavre', 'BE0830300030', 'atelier@example.be', 'BE 3030 EG', 'zz-pos-30'),
 (31, 'CLI', 'Boutique Ottignies', 'Place Galilée 31, 1340 Ottignies', 'BE0831310031', 'boutique@example.be', '', 'zz-pos-31');
INSERT INTO PrinterMapping (ID, IDMainPOS, typePrinter, HostName) VALUES
 (3000, 30, '0', '127.0.0.1'), (3001, 30, '1', '127.0.0.1');
INSERT INTO Employee (ID, IDEmployee, Prenom, Nom, CodeBarre, IDMainPos, Active) VALUES
 (3000, 'E3000', 'Marie', 'Dupont', 'LBLEMP3000', 30, 1);
-- A small day (TypeJournee 0).
INSERT INTO DeviceMapping (ID, IDDevice, Authorized, IDEmployee, IDMainPos, TypeJournee) VALUES
 (3000, 'LABEL-01', 1, 3000, 30, 0);

INSERT INTO Article_produit_fini (ID, Libelle, CodeBarre, DLC, IDMainPos, Poids, Prix, Ingredients, ValeurNutritive, Allergenes, Notice, Active) VALUES
 (3000, 'Salade liégeoise', 'LBLPF3000', 3, 30, '350 g', '6,50', 'haricots,pommes de terre, lardons, oignons, vinaigre', 'Énergie 120 kcal', 'moutarde', 'Entre 0 et 4 °C', 1);
INSERT INTO Article_bac_crudites (ID, Libelle, CodeBarre, DLC, IDMainPos, Active) VALUES
 (3000, 'Carottes râpées', 'LBLBAC3000', 2, 30, 1);

INSERT INTO SauceLocation (ID, Location) VALUES (3000, 'Frigo bar'), (3001, 'Chambre froide');
INSERT INTO SauceArticle (ID, Ordre, Libelle, QTEBig, QTESmall, IDLocation, IDMainPos, Active) VALUES
 (3000, 1, 'Andalouse', 12, 6, 3000, 30, 1),
 (3001, 2, 'Samouraï', 10, 4, 3001, 30, 1),
 (3002, 3, 'Tartare', 8, 3, 3001, 30, 0),
 (3003, 1, 'Cocktail', 7, 2, 3000, 31, 1);

-- Articles of the recipe, kept out of every outlet's stock walk (inactive).
INSERT INTO Article_cmd (ID, IDArticle, IDMainPos, Libelle, Ordre, DLC, Active) VALUES
 (3000, 'A3000', 30, 'Huile de tournesol', 1, 90, 0),
 (3001, 'A3001', 30, 'Vinaigre de vin', 2, 90, 0);
INSERT INTO Recette (ID, NomRecette, CodeBarre, DLC, Active) VALUES
 (3000, 'Vinaigrette maison', 'LBLREC3000', 4, 1);
INSERT INTO RecetteArticle (ID, IDRecette, IDArticleCmd, QTE, Ordre, Active) VALUES
 (3000, 3000, 3000, 0.5, 1, 1),
 (3001, 3000, 3001, 0.25, 2, 1),
 (3002, 3000, 3001, 1, 3, 0);
INSERT INTO Article_cmd_Fournisseurs (ID, NomFournisseur, CodeBarre, Active) VALUES
 (3000, 'Huilerie Lambert', 'LBLF3000', 1),
 (3001, 'Vinaigrerie Dubois', 'LBLF3001', 1);
-- Two supplier deliveries to draw a recipe lot from (J20).
INSERT INTO TracingFournisseurDate (ID, IDFournisseur, DateScan, CodeBarre) VALUES
 (3000, 3000, '2024-03-12', 'LBLTFD3000'), (3001, 3001, '2024-03-12', 'LBLTFD3001');
-- A recipe lot ready to leave the workshop (J21).
INSERT INTO TracingRecetteLot (ID, IDRecette, NumeroLot, CodeBarre) VALUES
 (3000, 3000, '240310', 'LBLLOT3000');

INSERT INTO TracingNetAppareils (ID, NomAppareil, CodeBarre, FreqNett, IDMainPOS, Active) VALUES
 (3000, 'Trancheuse', 'LBLNET3000', 7, 30, 1);
INSERT INTO CHECKLIST (ID, Titre, CodeBarre, IDMainPos, Active) VALUES
 (3000, 'Ouverture cuisine', 'LBLCHK3000', 30, 1);
INSERT INTO CHECKLIST_LINES (ID, IDCheckList, Titre, Ordre, Active) VALUES
 (3000, 3000, 'Allumer la hotte', 2, 1),
 (3001, 3000, 'Vérifier les frigos', 1, 1),
 (3002, 3000, 'Ancienne consigne', 3, 0);
