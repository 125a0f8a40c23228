-- Rows for J01-J08 (CoreTests): outlets 1-5, devices "J0...", ids below 1000.
INSERT INTO GENERAL_SETTING (Client, emailBureau, emailToSocial, emailFrom, emailFromCommandes, emailGrossisteStockCmd)
VALUES ('Brilatro', 'bureau@brilatro.example', 'social@brilatro.example', 'noreply@brilatro.example', 'commandes@brilatro.example', 'grossiste@brilatro.example');
INSERT INTO GENERAL_SETTINGS (APPVERSION) VALUES ('42');

INSERT INTO POS (ID, ShortName, LongName, Adresse, TVA, email, numeroAgreement, StockCmdCodeClient, GeoLocation,
  emailFournDepannageDay, emailFournDepannageEvening, emailFournDepannageBis, emailFournDepannageOrder, emailFournCmdFresh) VALUES
(1, 'NOR', 'Snack Norrania', 'Rue de Thorembais 1, 1360 Perwez', 'BE0123456789', 'norrania@brilatro.example', 'AG-1001', 'C-0001', 'zz-wavre,zz-ottignies',
  'jour@fourn.example', 'soir@fourn.example', 'bis@fourn.example', 'order@fourn.example', 'fresh@fourn.example'),
(2, 'ELS', 'Snack Elsania', 'Rue de Jodoigne 2, 1370 Jodoigne', 'BE0123456790', 'elsania@brilatro.example', 'AG-1002', '', 'zz-tubize', '', '', '', '', ''),
(99, 'TST', 'Snack Testing', 'Genappe', '', '', '', '', 'ZZ-Pos-99,', '', '', '', '', '');

INSERT INTO PrinterMapping (IDMainPOS, typePrinter, HostName) VALUES
(1, '0', '127.0.0.1'), (1, '1', '127.0.0.1'),
(2, '0', '127.0.0.2'), (2, '1', '127.0.0.1');

INSERT INTO DeviceMapping (IDDevice, IDEmployee, IDMainPos, Authorized, BarCode) VALUES
('J03-AUTH', '0', '1', 1, 'DEV-J03'),
('J07-PDA', '0', '1', 1, ''),
('J08-PDA', '0', '2', 1, '');

INSERT INTO Employee (ID, IDEmployee, Prenom, Nom, CodeBarre, IDMainPos, Active) VALUES
(1, 'EZH-1', 'Jean', 'Dupont', 'EMP0001', '1', 1),
(2, 'EZH-2', 'Anne', 'Martin', 'EMP0002', '1', 1),
(3, 'EZH-3', 'Paul', 'Retired', 'EMP0003', '1', 0);

INSERT INTO Article_cmd_Fournisseurs (ID, NomFournisseur, Telephone, Fax, email, CodeBarre, Active) VALUES
(1, 'Boulangerie Léon', '010 11 22 33', '010 11 22 34', 'leon@fourn.example', 'FOU0001', 1),
(2, 'Ancien Fournisseur', '', '', '', 'FOU0002', 0);

INSERT INTO StockCmd_Fournisseurs (ID, email, emailFournDepannageDay, emailFournDepannageEvening, emailFournDepannageBis, emailFournDepannageOrder, isQTECmdDepannageCalculatedViaStockMin) VALUES
(1, 'cmd@leon.example', 'jour@leon.example', 'soir@leon.example', 'bis@leon.example', 'order@leon.example', 1),
(2, '', '', '', '', '', 0);

INSERT INTO CASCADE_CLIENTS (ID, NomClient, Active) VALUES
(1, 'Traiteur Wavre', 1),
(2, 'Client Fermé', 0);
