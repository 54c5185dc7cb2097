-- Factures et règlements (job 9), comptes, lettrage et export comptable (job 10).
-- Une facture (ou un devis, un bon de livraison, un avoir : IdTypeFacture 1, 2, 3, 4) porte son
-- écriture dans Operation (IdOperation) ; la société d'une facture ou d'une écriture est celle
-- de son client (Client.IdSociete). Un règlement est une écriture (Reglement.IdOperation) répartie
-- sur les écritures des factures qu'il solde (ReglementDetail.IdOperation, MontantRegle).

CREATE TABLE TypeFacture (
    IdTypeFacture INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE TypeAssociationFacture (
    IdTypeAssFacture INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE Facture (
    IdFacture INTEGER PRIMARY KEY,
    IdOperation INT,
    IdClient INT,
    IdTransporteur INT,
    IdTypeFacture INT,
    IdTypeAssFacture INT,
    NumFacture VARCHAR(50),
    IdAdresseFac INT,
    AdLg1Fac VARCHAR(150),
    AdLg2Fac VARCHAR(150),
    IdCodePostalFac INT,
    CondGenVente VARCHAR(1000),
    NoteFacture VARCHAR(1000),
    MntHT DECIMAL(18,4),
    MntTVA DECIMAL(18,4),
    MntTTC DECIMAL(18,4)
);
GO

CREATE TABLE FactureAvoir (
    IdFacture INT,
    IdAvoir INT
);
GO

CREATE TABLE FactureDetail (
    IdFactureDetail INTEGER PRIMARY KEY,
    IdFacture INT,
    IdFactDetailAvoir INT,
    IdArticle INT,
    IdLivraison INT,
    IdConteneur INT,
    RefArticle VARCHAR(50),
    Libelle VARCHAR(150),
    PrixUnitaire DECIMAL(18,4),
    Quantite DECIMAL(18,4),
    Remise DECIMAL(18,4),
    MntRemise DECIMAL(18,4),
    IdTVA INT,
    TauxTVA DECIMAL(18,4),
    CodeTVA VARCHAR(50),
    Systeme BIT,
    LgCommentaire BIT,
    NumLigne INT
);
GO

CREATE TABLE TypeReglement (
    IdTypeReglement INTEGER PRIMARY KEY,
    Libelle VARCHAR(50),
    IdCompteComptable INT
);
GO

CREATE TABLE ModeReglement (
    IdModeReglement INTEGER PRIMARY KEY,
    IdTypeReglement INT,
    Libelle VARCHAR(50),
    Abreviation VARCHAR(50),
    IdCompteComptable INT,
    CJournal VARCHAR(50),
    Systeme BIT,
    Actif BIT DEFAULT 1
);
GO

CREATE TABLE Reglement (
    IdReglement INTEGER PRIMARY KEY,
    IdOperation INT,
    MntHT DECIMAL(18,4)
);
GO

CREATE TABLE ReglementDetail (
    IdReglDetail INTEGER PRIMARY KEY,
    IdReglement INT,
    IdOperation INT,
    MontantRegle DECIMAL(18,4)
);
GO

CREATE TABLE ReglementTVA (
    IdReglDetail INT,
    IdTVA INT,
    MntTVA DECIMAL(18,4)
);
GO

CREATE TABLE TypeEcriture (
    IdTypeEcriture INTEGER PRIMARY KEY,
    Libelle VARCHAR(50),
    CodeJournal VARCHAR(50),
    NumCptGene VARCHAR(50)
);
GO

CREATE TABLE Operation (
    IdOperation INTEGER PRIMARY KEY,
    IdClient INT,
    NumPiece VARCHAR(50),
    Libelle VARCHAR(150),
    Debit DECIMAL(18,4),
    Credit DECIMAL(18,4),
    DateOp DATETIME,
    DateEch DATETIME,
    IdModeReglement INT,
    IdTypeEcriture INT,
    CLettrage VARCHAR(50),
    DateLettrage DATETIME,
    IdImpaye INT,
    Commentaire VARCHAR(300)
);
GO

CREATE TABLE TmpLettrage (
    IdOperation INT,
    Identifiant VARCHAR(36)
);
GO

CREATE TABLE TypeExportSage (
    IdTypeExportSage INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE ExportSage (
    IdExportSage INTEGER PRIMARY KEY,
    IdSociete INT,
    IdTypeExportSage INT,
    DateSaisie DATETIME DEFAULT (strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')),
    CheminExport VARCHAR(300)
);
GO

CREATE TABLE ExportSageDetail (
    IdExportSageDetail INTEGER PRIMARY KEY,
    IdExportSage INT,
    Libelle TEXT
);
GO

CREATE TABLE OperationExportSage (
    IdOperation INT,
    IdExportSage INT
);
GO

CREATE TABLE DBSage (
    IdDBSage INTEGER PRIMARY KEY,
    NomSrvSQL VARCHAR(50),
    NomDB VARCHAR(50)
);
GO

CREATE TABLE TBSage (
    IdTBSage INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE ChpSage (
    IdChpSage INTEGER PRIMARY KEY,
    IdTBSage INT,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE DefaultSage (
    IdDefValue INTEGER PRIMARY KEY,
    IdDBSage INT,
    IdChpSage INT,
    Valeur VARCHAR(50)
);
GO

-- Listes fixes : le programme les lit sans jamais les écrire (IdTypeFacture comme le fixent
-- GetFacture, GetDevis, GetBL et GetAvoir).
INSERT INTO TypeFacture (IdTypeFacture, Libelle) VALUES (1, 'Facture'), (2, 'Devis'), (3, 'Bon de livraison'), (4, 'Avoir');
INSERT INTO TypeEcriture (IdTypeEcriture, Libelle, CodeJournal, NumCptGene) VALUES (1, 'Facture', 'VT', '411000'), (2, 'Avoir', 'VT', '411000'), (3, 'Règlement', 'BQ', '411000');
GO

-- ---- Factures (job 9) ----
-- TypeAssFacture est un Int32 dans DsGlobal : le libellé du type d'association n'y tient pas,
-- la colonne revient à NULL (le libellé se lit par Ps_GetTypeAssociationFacture).
CREATE PROCEDURE Ps_GetFacture AS
SELECT f.IdFacture, f.IdClient, TRIM(COALESCE(pc.Nom, '') || ' ' || COALESCE(pc.Prenom, '')) AS Client,
       f.IdTypeFacture, tf.Libelle AS TypeFacture, f.IdTypeAssFacture, NULL AS TypeAssFacture,
       f.IdOperation,
       (SELECT fa.IdAvoir FROM FactureAvoir fa WHERE fa.IdFacture = f.IdFacture ORDER BY fa.IdAvoir LIMIT 1) AS IdAvoir,
       f.NumFacture, f.IdAdresseFac, f.AdLg1Fac, f.AdLg2Fac, f.IdCodePostalFac, f.CondGenVente,
       f.NoteFacture, f.MntHT, f.MntTVA, f.MntTTC, f.IdTransporteur,
       NULLIF(TRIM(COALESCE(pt.Nom, '') || ' ' || COALESCE(pt.Prenom, '')), '') AS Transporteur,
       o.DateOp, o.DateEch, o.NumPiece
FROM Facture f
LEFT JOIN Client c ON c.IdClient = f.IdClient
LEFT JOIN Personne pc ON pc.IdPersonne = c.IdPersonne
LEFT JOIN Transporteur t ON t.IdTransporteur = f.IdTransporteur
LEFT JOIN Personne pt ON pt.IdPersonne = t.IdPersonne
LEFT JOIN TypeFacture tf ON tf.IdTypeFacture = f.IdTypeFacture
LEFT JOIN Operation o ON o.IdOperation = f.IdOperation
WHERE (@IdFacture IS NULL OR f.IdFacture = @IdFacture)
  AND (@IdClient IS NULL OR f.IdClient = @IdClient)
  AND (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
  AND (@IdTypeFacture IS NULL OR f.IdTypeFacture = @IdTypeFacture)
  AND (@IdOperation IS NULL OR f.IdOperation = @IdOperation)
  AND (@DateDeb IS NULL OR o.DateOp >= @DateDeb)
  AND (@DateFin IS NULL OR o.DateOp <= @DateFin)
ORDER BY f.IdFacture;
GO

CREATE PROCEDURE Ps_AddFacture AS
INSERT INTO Facture (IdOperation, IdClient, IdTransporteur, IdTypeFacture, IdTypeAssFacture, NumFacture,
    IdAdresseFac, AdLg1Fac, AdLg2Fac, IdCodePostalFac, CondGenVente, NoteFacture, MntHT, MntTVA, MntTTC)
VALUES (@IdOperation, @IdClient, @IdTransporteur, @IdTypeFacture, @IdTypeAssFacture, @NumFacture,
    @IdAdresse, @AdLg1, @AdLg2, @IdCodePostal, @CondGenVente, @NoteFacture, @MntHT, @MntTVA, @MntTTC);
SELECT last_insert_rowid() AS IdFacture;
GO

CREATE PROCEDURE Ps_ModifFacture AS
UPDATE Facture SET IdTransporteur = @IdTransporteur, IdOperation = @IdOperation,
    IdTypeFacture = @IdTypeFacture, IdTypeAssFacture = @IdTypeAssFacture, NumFacture = @NumFacture,
    IdAdresseFac = @IdAdresse, AdLg1Fac = @AdLg1, AdLg2Fac = @AdLg2, IdCodePostalFac = @IdCodePostal,
    CondGenVente = @CondGenVente, NoteFacture = @NoteFacture, MntHT = @MntHT, MntTVA = @MntTVA,
    MntTTC = @MntTTC
WHERE IdFacture = @IdFacture;
GO

-- Les lignes et les liens facture-avoir de la pièce partent avec elle.
CREATE PROCEDURE Ps_SuppFacture AS
DELETE FROM FactureDetail WHERE IdFacture = @IdFacture;
DELETE FROM FactureAvoir WHERE IdFacture = @IdFacture OR IdAvoir = @IdFacture;
DELETE FROM Facture WHERE IdFacture = @IdFacture;
GO

-- Une ligne par lien : les colonnes décrivent l'avoir (IdAvoir) lié à la facture (IdFacture).
CREATE PROCEDURE Ps_GetFactureAvoir AS
SELECT fa.IdFacture, fa.IdAvoir, f.IdClient,
       TRIM(COALESCE(pc.Nom, '') || ' ' || COALESCE(pc.Prenom, '')) AS Client,
       f.IdTypeFacture, tf.Libelle AS TypeFacture, f.IdTypeAssFacture, NULL AS TypeAssFacture,
       f.IdOperation, f.NumFacture, f.IdAdresseFac, f.AdLg1Fac, f.AdLg2Fac, f.IdCodePostalFac,
       f.CondGenVente, f.NoteFacture, f.MntHT, f.MntTVA, f.MntTTC, f.IdTransporteur,
       NULLIF(TRIM(COALESCE(pt.Nom, '') || ' ' || COALESCE(pt.Prenom, '')), '') AS Transporteur,
       o.DateOp, o.DateEch, o.NumPiece
FROM FactureAvoir fa
LEFT JOIN Facture f ON f.IdFacture = fa.IdAvoir
LEFT JOIN Client c ON c.IdClient = f.IdClient
LEFT JOIN Personne pc ON pc.IdPersonne = c.IdPersonne
LEFT JOIN Transporteur t ON t.IdTransporteur = f.IdTransporteur
LEFT JOIN Personne pt ON pt.IdPersonne = t.IdPersonne
LEFT JOIN TypeFacture tf ON tf.IdTypeFacture = f.IdTypeFacture
LEFT JOIN Operation o ON o.IdOperation = f.IdOperation
WHERE (@IdFacture IS NULL OR fa.IdFacture = @IdFacture)
  AND (@IdAvoir IS NULL OR fa.IdAvoir = @IdAvoir)
ORDER BY fa.IdFacture, fa.IdAvoir;
GO

CREATE PROCEDURE Ps_AddFactureAvoir AS
INSERT INTO FactureAvoir (IdFacture, IdAvoir) VALUES (@IdFacture, @IdAvoir);
GO

CREATE PROCEDURE Ps_SuppFactureAvoir AS
DELETE FROM FactureAvoir WHERE IdFacture = @IdFacture AND IdAvoir = @IdAvoir;
GO

-- Les montants d'une ligne se calculent : HT = prix x quantité - remise (MntRemise, sinon Remise
-- en pour cent), TVA = HT x TauxTVA / 100, TTC = HT + TVA.
CREATE PROCEDURE Ps_GetFactureDetail AS
SELECT d.IdFactureDetail, d.IdFactDetailAvoir, d.IdFacture, d.IdLivraison, d.IdConteneur,
       co.NumConteneur, l.NumLivraison, d.IdArticle, d.RefArticle, d.Libelle, d.PrixUnitaire,
       d.Quantite, d.IdTVA, d.CodeTVA, d.TauxTVA, d.Remise, d.MntRemise,
       ROUND(x.HT, 2) AS MntHT,
       ROUND(x.HT * COALESCE(d.TauxTVA, 0) / 100, 2) AS MntTVA,
       ROUND(x.HT, 2) + ROUND(x.HT * COALESCE(d.TauxTVA, 0) / 100, 2) AS MntTTC,
       d.Systeme, 0 AS PreSel, d.LgCommentaire, d.NumLigne, a.IdCompteComptable, a.IdUnite,
       u.Libelle AS Unite
FROM FactureDetail d
JOIN (SELECT IdFactureDetail,
             COALESCE(PrixUnitaire, 0) * COALESCE(Quantite, 0)
             - COALESCE(MntRemise, COALESCE(PrixUnitaire, 0) * COALESCE(Quantite, 0) * COALESCE(Remise, 0) / 100) AS HT
      FROM FactureDetail) x ON x.IdFactureDetail = d.IdFactureDetail
LEFT JOIN Article a ON a.IdArticle = d.IdArticle
LEFT JOIN Unite u ON u.IdUnite = a.IdUnite
LEFT JOIN Livraison l ON l.IdLivraison = d.IdLivraison
LEFT JOIN Conteneur co ON co.IdConteneur = d.IdConteneur
WHERE (@IdFacture IS NULL OR d.IdFacture = @IdFacture)
ORDER BY d.IdFacture, d.NumLigne, d.IdFactureDetail;
GO

CREATE PROCEDURE Ps_AddFactureDetail AS
INSERT INTO FactureDetail (IdFacture, IdFactDetailAvoir, IdArticle, IdLivraison, IdConteneur, RefArticle,
    Libelle, PrixUnitaire, Quantite, Remise, MntRemise, IdTVA, TauxTVA, CodeTVA, Systeme, LgCommentaire, NumLigne)
VALUES (@IdFacture, @IdFactDetailAvoir, @IdArticle, @IdLivraison, @IdConteneur, @RefArticle,
    @Libelle, @PrixUnitaire, @Quantite, @Remise, @MntRemise, @IdTVA, @TauxTVA, @CodeTVA, @Systeme,
    @LgCommentaire, @NumLigne);
SELECT last_insert_rowid() AS IdFactureDetail;
GO

CREATE PROCEDURE Ps_ModifFactureDetail AS
UPDATE FactureDetail SET IdFactDetailAvoir = @IdFactDetailAvoir, IdArticle = @IdArticle,
    IdLivraison = @IdLivraison, IdConteneur = @IdConteneur, RefArticle = @RefArticle,
    Libelle = @Libelle, PrixUnitaire = @PrixUnitaire, Quantite = @Quantite, Remise = @Remise,
    MntRemise = @MntRemise, IdTVA = @IdTVA, TauxTVA = @TauxTVA, CodeTVA = @CodeTVA,
    Systeme = @Systeme, LgCommentaire = @LgCommentaire, NumLigne = @NumLigne
WHERE IdFactureDetail = @IdFactureDetail;
GO

CREATE PROCEDURE Ps_SuppFactureDetail AS
DELETE FROM FactureDetail WHERE IdFactureDetail = @IdFactureDetail;
GO

-- Factures (type 1) du client dont l'écriture n'est pas soldée par les règlements : une ligne
-- de ReglementDetail à saisir (IdReglDetail, IdReglement et MontantRegle vides) par facture.
CREATE PROCEDURE Ps_GetFactureNonReglee AS
SELECT NULL AS IdReglDetail, NULL AS IdReglement, f.IdOperation, f.IdFacture, f.NumFacture,
       o.DateOp, o.DateEch, f.MntTTC,
       ROUND(COALESCE(f.MntTTC, 0) - COALESCE((SELECT SUM(rd.MontantRegle) FROM ReglementDetail rd
                                              WHERE rd.IdOperation = f.IdOperation), 0), 2) AS ResteARegler,
       NULL AS MontantRegle
FROM Facture f
JOIN Operation o ON o.IdOperation = f.IdOperation
LEFT JOIN Client c ON c.IdClient = f.IdClient
WHERE f.IdTypeFacture = 1
  AND (@IdClient IS NULL OR f.IdClient = @IdClient)
  AND (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
  AND COALESCE(f.MntTTC, 0) > COALESCE((SELECT SUM(rd.MontantRegle) FROM ReglementDetail rd
                                       WHERE rd.IdOperation = f.IdOperation), 0)
ORDER BY o.DateEch, f.IdFacture;
GO

-- Factures (type 1) auxquelles aucun avoir n'est lié.
CREATE PROCEDURE Ps_GetFactureSansAvoir AS
SELECT f.IdFacture, f.IdClient, TRIM(COALESCE(pc.Nom, '') || ' ' || COALESCE(pc.Prenom, '')) AS Client,
       f.IdTypeFacture, tf.Libelle AS TypeFacture, f.IdTypeAssFacture, NULL AS TypeAssFacture,
       f.IdOperation, NULL AS IdAvoir, f.NumFacture, f.IdAdresseFac, f.AdLg1Fac, f.AdLg2Fac,
       f.IdCodePostalFac, f.CondGenVente, f.NoteFacture, f.MntHT, f.MntTVA, f.MntTTC, f.IdTransporteur,
       NULLIF(TRIM(COALESCE(pt.Nom, '') || ' ' || COALESCE(pt.Prenom, '')), '') AS Transporteur,
       o.DateOp, o.DateEch, o.NumPiece
FROM Facture f
LEFT JOIN Client c ON c.IdClient = f.IdClient
LEFT JOIN Personne pc ON pc.IdPersonne = c.IdPersonne
LEFT JOIN Transporteur t ON t.IdTransporteur = f.IdTransporteur
LEFT JOIN Personne pt ON pt.IdPersonne = t.IdPersonne
LEFT JOIN TypeFacture tf ON tf.IdTypeFacture = f.IdTypeFacture
LEFT JOIN Operation o ON o.IdOperation = f.IdOperation
WHERE f.IdTypeFacture = 1
  AND NOT EXISTS (SELECT 1 FROM FactureAvoir fa WHERE fa.IdFacture = f.IdFacture)
  AND (@IdClient IS NULL OR f.IdClient = @IdClient)
  AND (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
ORDER BY f.IdFacture;
GO

CREATE PROCEDURE Ps_GetFactureSuivie AS
SELECT f.IdFacture, f.IdClient, TRIM(COALESCE(pc.Nom, '') || ' ' || COALESCE(pc.Prenom, '')) AS Client,
       f.IdTypeFacture, tf.Libelle AS TypeFacture, f.IdTypeAssFacture, NULL AS TypeAssFacture,
       f.IdOperation,
       (SELECT fa.IdAvoir FROM FactureAvoir fa WHERE fa.IdFacture = f.IdFacture ORDER BY fa.IdAvoir LIMIT 1) AS IdAvoir,
       f.NumFacture, f.IdAdresseFac, f.AdLg1Fac, f.AdLg2Fac, f.IdCodePostalFac, f.CondGenVente,
       f.NoteFacture, f.MntHT, f.MntTVA, f.MntTTC, f.IdTransporteur,
       NULLIF(TRIM(COALESCE(pt.Nom, '') || ' ' || COALESCE(pt.Prenom, '')), '') AS Transporteur,
       o.DateOp, o.DateEch, o.NumPiece
FROM Facture f
LEFT JOIN Client c ON c.IdClient = f.IdClient
LEFT JOIN Personne pc ON pc.IdPersonne = c.IdPersonne
LEFT JOIN Transporteur t ON t.IdTransporteur = f.IdTransporteur
LEFT JOIN Personne pt ON pt.IdPersonne = t.IdPersonne
LEFT JOIN TypeFacture tf ON tf.IdTypeFacture = f.IdTypeFacture
LEFT JOIN Operation o ON o.IdOperation = f.IdOperation
WHERE (@IdClient IS NULL OR f.IdClient = @IdClient)
  AND (@IdTransporteur IS NULL OR f.IdTransporteur = @IdTransporteur)
  AND (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
  AND (@IdTypeFacture IS NULL OR f.IdTypeFacture = @IdTypeFacture)
  AND (@DateDeb IS NULL OR o.DateOp >= @DateDeb)
  AND (@DateFin IS NULL OR o.DateOp <= @DateFin)
ORDER BY o.DateOp, f.IdFacture;
GO

-- Le numéro suivant de la société : le compteur avance et la procédure rend sa nouvelle valeur.
CREATE PROCEDURE Ps_GetNumFacture AS
UPDATE Societe SET NumFacture = COALESCE(NumFacture, 0) + 1 WHERE IdSociete = @IdSociete;
SELECT NumFacture FROM Societe WHERE IdSociete = @IdSociete;
GO

CREATE PROCEDURE Ps_GetNumAvoir AS
UPDATE Societe SET NumAvoir = COALESCE(NumAvoir, 0) + 1 WHERE IdSociete = @IdSociete;
SELECT NumAvoir FROM Societe WHERE IdSociete = @IdSociete;
GO

-- Reponse 1 : le numéro est déjà pris par une pièce.
CREATE PROCEDURE Ps_VerifNumFacture AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM Facture WHERE NumFacture = @NumFacture) THEN 1 ELSE 0 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM Facture WHERE NumFacture = @NumFacture)
            THEN 'Ce numéro de facture existe déjà.' ELSE 'Numéro de facture libre.' END AS Text;
GO

-- ---- Modes et types de règlement ----
-- Les modes n'ont pas de société : celle de leur compte comptable (IdSocete), et les modes sans
-- compte valent pour toutes les sociétés.
CREATE PROCEDURE Ps_GetModeReglement AS
SELECT m.IdModeReglement, m.IdTypeReglement, tr.Libelle AS TypeReglement, cc.IdSociete AS IdSocete,
       m.Libelle, m.Abreviation, cc.NumComptable, m.CJournal, m.Systeme, m.Actif, m.IdCompteComptable
FROM ModeReglement m
LEFT JOIN TypeReglement tr ON tr.IdTypeReglement = m.IdTypeReglement
LEFT JOIN CompteComptable cc ON cc.IdCompteComptable = m.IdCompteComptable
WHERE (@IdSociete IS NULL OR @IdSociete <= 0 OR cc.IdSociete IS NULL OR cc.IdSociete = @IdSociete)
  AND (@Actif IS NULL OR m.Actif = @Actif)
ORDER BY m.Libelle;
GO

CREATE PROCEDURE Ps_AddModeReglement AS
INSERT INTO ModeReglement (IdTypeReglement, Libelle, Abreviation, IdCompteComptable, Systeme, Actif)
VALUES (@IdTypeReglement, @Libelle, @Abreviation, @IdCompteComptable, @Systeme, COALESCE(@Actif, 1));
SELECT last_insert_rowid() AS IdModeReglement;
GO

CREATE PROCEDURE Ps_ModifModeReglement AS
UPDATE ModeReglement SET IdTypeReglement = @IdTypeReglement, Libelle = @Libelle,
    Abreviation = @Abreviation, IdCompteComptable = @IdCompteComptable, Systeme = @Systeme,
    Actif = @Actif
WHERE IdModeReglement = @IdModeReglement;
GO

CREATE PROCEDURE Ps_SuppModeReglement AS
DELETE FROM ModeReglement WHERE IdModeReglement = @IdModeReglement;
GO

CREATE PROCEDURE Ps_GetTypeReglement AS
SELECT tr.IdTypeReglement, tr.Libelle, tr.IdCompteComptable, cc.NumComptable
FROM TypeReglement tr
LEFT JOIN CompteComptable cc ON cc.IdCompteComptable = tr.IdCompteComptable
ORDER BY tr.IdTypeReglement;
GO

CREATE PROCEDURE Ps_GetTypeAssociationFacture AS
SELECT IdTypeAssFacture, Libelle FROM TypeAssociationFacture ORDER BY IdTypeAssFacture;
GO

-- ---- Règlements ----
CREATE PROCEDURE Ps_GetReglement AS
SELECT r.IdReglement, r.IdOperation, o.IdClient,
       TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Client,
       o.NumPiece, o.DateOp, o.IdModeReglement, m.Libelle AS ModeReglement, o.Credit, r.MntHT
FROM Reglement r
LEFT JOIN Operation o ON o.IdOperation = r.IdOperation
LEFT JOIN Client c ON c.IdClient = o.IdClient
LEFT JOIN Personne p ON p.IdPersonne = c.IdPersonne
LEFT JOIN ModeReglement m ON m.IdModeReglement = o.IdModeReglement
WHERE (@IdReglement IS NULL OR r.IdReglement = @IdReglement)
ORDER BY r.IdReglement;
GO

CREATE PROCEDURE Ps_AddReglement AS
INSERT INTO Reglement (IdOperation, MntHT) VALUES (@IdOperation, @MntHT);
SELECT last_insert_rowid() AS IdReglement;
GO

CREATE PROCEDURE Ps_ModifReglement AS
UPDATE Reglement SET MntHT = @MntHT WHERE IdReglement = @IdReglement;
GO

-- Le règlement part avec sa répartition et la TVA de celle-ci.
CREATE PROCEDURE Ps_SuppReglement AS
DELETE FROM ReglementTVA WHERE IdReglDetail IN (SELECT IdReglDetail FROM ReglementDetail WHERE IdReglement = @IdReglement);
DELETE FROM ReglementDetail WHERE IdReglement = @IdReglement;
DELETE FROM Reglement WHERE IdReglement = @IdReglement;
GO

-- ResteARegler : ce qui reste dû sur la facture après tous ses règlements.
CREATE PROCEDURE Ps_GetReglementDetail AS
SELECT rd.IdReglDetail, rd.IdReglement, rd.IdOperation, f.IdFacture, f.NumFacture, o.DateOp,
       o.DateEch, f.MntTTC,
       ROUND(COALESCE(f.MntTTC, o.Debit, 0) - COALESCE((SELECT SUM(x.MontantRegle) FROM ReglementDetail x
                                                       WHERE x.IdOperation = rd.IdOperation), 0), 2) AS ResteARegler,
       rd.MontantRegle
FROM ReglementDetail rd
LEFT JOIN Operation o ON o.IdOperation = rd.IdOperation
LEFT JOIN Facture f ON f.IdFacture = (SELECT MIN(y.IdFacture) FROM Facture y WHERE y.IdOperation = rd.IdOperation)
WHERE (@IdReglement IS NULL OR rd.IdReglement = @IdReglement)
  AND (@IdReglDetail IS NULL OR rd.IdReglDetail = @IdReglDetail)
ORDER BY rd.IdReglDetail;
GO

CREATE PROCEDURE Ps_AddReglementDetail AS
INSERT INTO ReglementDetail (IdReglement, IdOperation, MontantRegle) VALUES (@IdReglement, @IdOperation, @MontantRegle);
SELECT last_insert_rowid() AS IdReglDetail;
GO

CREATE PROCEDURE Ps_ModifReglementDetail AS
UPDATE ReglementDetail SET MontantRegle = @MontantRegle WHERE IdReglDetail = @IdReglDetail;
GO

CREATE PROCEDURE Ps_SuppReglementDetail AS
DELETE FROM ReglementTVA WHERE IdReglDetail = @IdReglDetail;
DELETE FROM ReglementDetail WHERE IdReglDetail = @IdReglDetail;
GO

CREATE PROCEDURE Ps_GetReglementTVA AS
SELECT rt.IdReglDetail, rd.IdReglement, rt.IdTVA, t.CodeTVA, t.TauxTVA, rt.MntTVA
FROM ReglementTVA rt
LEFT JOIN ReglementDetail rd ON rd.IdReglDetail = rt.IdReglDetail
LEFT JOIN TVA t ON t.IdTVA = rt.IdTVA
WHERE (@IdReglement IS NULL OR rd.IdReglement = @IdReglement)
  AND (@IdReglDetail IS NULL OR rt.IdReglDetail = @IdReglDetail)
ORDER BY rt.IdReglDetail, rt.IdTVA;
GO

CREATE PROCEDURE Ps_AddReglementTVA AS
INSERT INTO ReglementTVA (IdReglDetail, IdTVA, MntTVA) VALUES (@IdReglDetail, @IdTVA, @MntTVA);
GO

CREATE PROCEDURE Ps_ModifReglementTVA AS
UPDATE ReglementTVA SET MntTVA = @MntTVA WHERE IdReglDetail = @IdReglDetail AND IdTVA = @IdTVA;
GO

CREATE PROCEDURE Ps_SuppReglementTVA AS
DELETE FROM ReglementTVA WHERE IdReglDetail = @IdReglDetail AND IdTVA = @IdTVA;
GO

-- ---- Écritures (job 10) ----
CREATE PROCEDURE Ps_GetOperation AS
SELECT o.IdOperation, o.IdClient, TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Client,
       0 AS Sel, o.NumPiece, o.Libelle, o.Debit, o.Credit, o.DateOp, o.DateEch, o.IdModeReglement,
       m.Libelle AS ModeReglement, o.IdTypeEcriture, te.Libelle AS TypeEcriture, o.CLettrage,
       o.DateLettrage, o.IdImpaye, CASE WHEN o.IdImpaye IS NULL THEN 0 ELSE 1 END AS Impaye,
       (SELECT MIN(f.IdFacture) FROM Facture f WHERE f.IdOperation = o.IdOperation AND COALESCE(f.IdTypeFacture, 1) <> 4) AS IdFacture,
       o.Commentaire,
       (SELECT MIN(f.IdFacture) FROM Facture f WHERE f.IdOperation = o.IdOperation AND f.IdTypeFacture = 4) AS IdAvoir
FROM Operation o
LEFT JOIN Client c ON c.IdClient = o.IdClient
LEFT JOIN Personne p ON p.IdPersonne = c.IdPersonne
LEFT JOIN ModeReglement m ON m.IdModeReglement = o.IdModeReglement
LEFT JOIN TypeEcriture te ON te.IdTypeEcriture = o.IdTypeEcriture
WHERE (@IdOperation IS NULL OR o.IdOperation = @IdOperation)
  AND (@IdClient IS NULL OR o.IdClient = @IdClient)
  AND (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
  AND (@IdTypeEcriture IS NULL OR o.IdTypeEcriture = @IdTypeEcriture)
ORDER BY o.DateOp, o.IdOperation;
GO

CREATE PROCEDURE Ps_AddOperation AS
INSERT INTO Operation (IdClient, NumPiece, Libelle, Debit, Credit, DateOp, DateEch, IdModeReglement,
    IdTypeEcriture, CLettrage, DateLettrage, IdImpaye, Commentaire)
VALUES (@IdClient, @NumPiece, @Libelle, @Debit, @Credit, @DateOp, @DateEch, @IdModeReglement,
    @IdTypeEcriture, @CLettrage, @DateLettrage, @IdImpaye, @Commentaire);
SELECT last_insert_rowid() AS IdOperation;
GO

CREATE PROCEDURE Ps_ModifOperation AS
UPDATE Operation SET NumPiece = @NumPiece, Libelle = @Libelle, Debit = @Debit, Credit = @Credit,
    DateOp = @DateOp, DateEch = @DateEch, IdModeReglement = @IdModeReglement,
    IdTypeEcriture = @IdTypeEcriture, CLettrage = @CLettrage, DateLettrage = @DateLettrage,
    IdImpaye = @IdImpaye, Commentaire = @Commentaire
WHERE IdOperation = @IdOperation;
GO

CREATE PROCEDURE Ps_SuppOperation AS
DELETE FROM TmpLettrage WHERE IdOperation = @IdOperation;
DELETE FROM Operation WHERE IdOperation = @IdOperation;
GO

-- Reponse 1 : l'écriture peut être modifiée (ni lettrée, ni exportée en comptabilité).
CREATE PROCEDURE Ps_VerifModifOperation AS
SELECT CASE WHEN NOT EXISTS (SELECT 1 FROM Operation WHERE IdOperation = @IdOperation) THEN 0
            WHEN EXISTS (SELECT 1 FROM Operation WHERE IdOperation = @IdOperation AND CLettrage IS NOT NULL) THEN 0
            WHEN EXISTS (SELECT 1 FROM OperationExportSage WHERE IdOperation = @IdOperation) THEN 0
            ELSE 1 END AS Reponse,
       CASE WHEN NOT EXISTS (SELECT 1 FROM Operation WHERE IdOperation = @IdOperation) THEN 'Écriture introuvable.'
            WHEN EXISTS (SELECT 1 FROM Operation WHERE IdOperation = @IdOperation AND CLettrage IS NOT NULL) THEN 'Écriture lettrée : retirez d''abord le lettrage.'
            WHEN EXISTS (SELECT 1 FROM OperationExportSage WHERE IdOperation = @IdOperation) THEN 'Écriture déjà exportée en comptabilité.'
            ELSE 'Modification possible.' END AS Text;
GO

-- Reponse 1 : l'écriture peut être supprimée (ni lettrée, ni exportée, ni pièce d'une facture
-- ou d'un règlement).
CREATE PROCEDURE Ps_VerifSuppOperation AS
SELECT CASE WHEN NOT EXISTS (SELECT 1 FROM Operation WHERE IdOperation = @IdOperation) THEN 0
            WHEN EXISTS (SELECT 1 FROM Operation WHERE IdOperation = @IdOperation AND CLettrage IS NOT NULL) THEN 0
            WHEN EXISTS (SELECT 1 FROM OperationExportSage WHERE IdOperation = @IdOperation) THEN 0
            WHEN EXISTS (SELECT 1 FROM Facture WHERE IdOperation = @IdOperation) THEN 0
            WHEN EXISTS (SELECT 1 FROM Reglement WHERE IdOperation = @IdOperation)
              OR EXISTS (SELECT 1 FROM ReglementDetail WHERE IdOperation = @IdOperation) THEN 0
            ELSE 1 END AS Reponse,
       CASE WHEN NOT EXISTS (SELECT 1 FROM Operation WHERE IdOperation = @IdOperation) THEN 'Écriture introuvable.'
            WHEN EXISTS (SELECT 1 FROM Operation WHERE IdOperation = @IdOperation AND CLettrage IS NOT NULL) THEN 'Écriture lettrée : retirez d''abord le lettrage.'
            WHEN EXISTS (SELECT 1 FROM OperationExportSage WHERE IdOperation = @IdOperation) THEN 'Écriture déjà exportée en comptabilité.'
            WHEN EXISTS (SELECT 1 FROM Facture WHERE IdOperation = @IdOperation) THEN 'Écriture d''une facture.'
            WHEN EXISTS (SELECT 1 FROM Reglement WHERE IdOperation = @IdOperation)
              OR EXISTS (SELECT 1 FROM ReglementDetail WHERE IdOperation = @IdOperation) THEN 'Écriture liée à un règlement.'
            ELSE 'Suppression possible.' END AS Text;
GO

-- Écritures de débit non lettrées, encore dues, échues depuis NbJourMin jours au moins et
-- NbJourMax jours au plus (NbJourMax à 0 : sans limite).
CREATE PROCEDURE Ps_GetOperationARelancer AS
SELECT o.IdOperation, o.IdClient, TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Client,
       0 AS Sel, o.NumPiece, o.Libelle, o.Debit, o.Credit, o.DateOp, o.DateEch, o.IdModeReglement,
       m.Libelle AS ModeReglement, o.IdTypeEcriture, te.Libelle AS TypeEcriture, o.CLettrage,
       o.DateLettrage, o.IdImpaye, CASE WHEN o.IdImpaye IS NULL THEN 0 ELSE 1 END AS Impaye,
       (SELECT MIN(f.IdFacture) FROM Facture f WHERE f.IdOperation = o.IdOperation AND COALESCE(f.IdTypeFacture, 1) <> 4) AS IdFacture,
       o.Commentaire,
       (SELECT MIN(f.IdFacture) FROM Facture f WHERE f.IdOperation = o.IdOperation AND f.IdTypeFacture = 4) AS IdAvoir
FROM Operation o
LEFT JOIN Client c ON c.IdClient = o.IdClient
LEFT JOIN Personne p ON p.IdPersonne = c.IdPersonne
LEFT JOIN ModeReglement m ON m.IdModeReglement = o.IdModeReglement
LEFT JOIN TypeEcriture te ON te.IdTypeEcriture = o.IdTypeEcriture
WHERE (@IdClient IS NULL OR o.IdClient = @IdClient)
  AND (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
  AND COALESCE(o.Debit, 0) > 0
  AND o.CLettrage IS NULL
  AND o.DateEch IS NOT NULL
  AND julianday(date('now', 'localtime')) - julianday(date(o.DateEch)) >= COALESCE(@NbJourMin, 0)
  AND (COALESCE(@NbJourMax, 0) = 0 OR julianday(date('now', 'localtime')) - julianday(date(o.DateEch)) <= @NbJourMax)
  AND o.Debit > COALESCE((SELECT SUM(rd.MontantRegle) FROM ReglementDetail rd WHERE rd.IdOperation = o.IdOperation), 0)
ORDER BY o.IdClient, o.DateEch, o.IdOperation;
GO

-- ---- Lettrage ----
CREATE PROCEDURE Ps_AddTmpLettrage AS
INSERT INTO TmpLettrage (IdOperation, Identifiant) VALUES (@IdOperation, @Identifiant);
GO

CREATE PROCEDURE Ps_SuppTmpLettrage AS
DELETE FROM TmpLettrage WHERE IdOperation = @IdOperation AND Identifiant = @Identifiant;
GO

-- Lettre ensemble les écritures posées dans TmpLettrage sous l'Identifiant : elles prennent le
-- numéro de lettrage suivant de la société de leur client, puis TmpLettrage est vidé de ce lot.
CREATE PROCEDURE Ps_AddLettrage AS
UPDATE Societe SET NumLettrage = COALESCE(NumLettrage, 0) + 1
WHERE IdSociete = (SELECT c.IdSociete FROM TmpLettrage t
                   JOIN Operation o ON o.IdOperation = t.IdOperation
                   JOIN Client c ON c.IdClient = o.IdClient
                   WHERE t.Identifiant = @Identifiant LIMIT 1);
UPDATE Operation SET
    CLettrage = (SELECT CAST(s.NumLettrage AS TEXT) FROM Societe s
                 WHERE s.IdSociete = (SELECT c.IdSociete FROM TmpLettrage t
                                      JOIN Operation o ON o.IdOperation = t.IdOperation
                                      JOIN Client c ON c.IdClient = o.IdClient
                                      WHERE t.Identifiant = @Identifiant LIMIT 1)),
    DateLettrage = strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')
WHERE IdOperation IN (SELECT IdOperation FROM TmpLettrage WHERE Identifiant = @Identifiant);
DELETE FROM TmpLettrage WHERE Identifiant = @Identifiant;
GO

-- Retire le lettrage de tout le groupe de l'écriture (même code, même client).
CREATE PROCEDURE Ps_SuppLettrage AS
UPDATE Operation SET CLettrage = NULL, DateLettrage = NULL
WHERE CLettrage = (SELECT CLettrage FROM Operation WHERE IdOperation = @IdOperation)
  AND IdClient = (SELECT IdClient FROM Operation WHERE IdOperation = @IdOperation);
GO

CREATE PROCEDURE Ps_GetNumLettrage AS
UPDATE Societe SET NumLettrage = COALESCE(NumLettrage, 0) + 1 WHERE IdSociete = @IdSociete;
SELECT NumLettrage FROM Societe WHERE IdSociete = @IdSociete;
GO

CREATE PROCEDURE Ps_GetTypeEcriture AS
SELECT IdTypeEcriture, Libelle, CodeJournal, NumCptGene FROM TypeEcriture ORDER BY IdTypeEcriture;
GO

CREATE PROCEDURE Ps_ModifTypeEcriture AS
UPDATE TypeEcriture SET CodeJournal = @CodeJournal WHERE IdTypeEcriture = @IdTypeEcriture;
GO

-- ---- Export comptable ----
-- TypeExportSage est un Int32 dans DsGlobal : le libellé n'y tient pas et revient à NULL (il se
-- lit par Ps_GetTypeExportSage).
CREATE PROCEDURE Ps_GetExportSage AS
SELECT e.IdExportSage, e.IdSociete, e.IdTypeExportSage, NULL AS TypeExportSage, e.DateSaisie, e.CheminExport
FROM ExportSage e
WHERE (@IdExportSage IS NULL OR e.IdExportSage = @IdExportSage)
  AND (@IdSociete IS NULL OR e.IdSociete = @IdSociete)
  AND (@DateDeb IS NULL OR e.DateSaisie >= @DateDeb)
  AND (@DateFin IS NULL OR e.DateSaisie <= @DateFin)
ORDER BY e.DateSaisie, e.IdExportSage;
GO

CREATE PROCEDURE Ps_AddExportSage AS
INSERT INTO ExportSage (IdSociete, IdTypeExportSage, CheminExport) VALUES (@IdSociete, @IdTypeExportSage, @CheminExport);
SELECT last_insert_rowid() AS IdExportSage;
GO

CREATE PROCEDURE Ps_ModifExportSage AS
UPDATE ExportSage SET CheminExport = @CheminExport WHERE IdExportSage = @IdExportSage;
GO

-- Un export supprimé emporte ses lignes, et ses écritures redeviennent à exporter.
CREATE PROCEDURE Ps_SuppExportSage AS
DELETE FROM ExportSageDetail WHERE IdExportSage = @IdExportSage;
DELETE FROM OperationExportSage WHERE IdExportSage = @IdExportSage;
DELETE FROM ExportSage WHERE IdExportSage = @IdExportSage;
GO

CREATE PROCEDURE Ps_GetExportSageDetail AS
SELECT IdExportSageDetail, IdExportSage, Libelle FROM ExportSageDetail
WHERE (@IdExportSageDetail IS NULL OR IdExportSageDetail = @IdExportSageDetail)
  AND (@IdExportSage IS NULL OR IdExportSage = @IdExportSage)
ORDER BY IdExportSageDetail;
GO

CREATE PROCEDURE Ps_AddExportSageDetail AS
INSERT INTO ExportSageDetail (IdExportSage, Libelle) VALUES (@IdExportSage, @Libelle);
SELECT last_insert_rowid() AS IdExportSageDetail;
GO

CREATE PROCEDURE Ps_ModifExportSageDetail AS
UPDATE ExportSageDetail SET Libelle = @Libelle WHERE IdExportSageDetail = @IdExportSageDetail;
GO

CREATE PROCEDURE Ps_SuppExportSageDetail AS
DELETE FROM ExportSageDetail WHERE IdExportSageDetail = @IdExportSageDetail;
GO

CREATE PROCEDURE Ps_GetOperationExportSage AS
SELECT IdOperation, IdExportSage FROM OperationExportSage
WHERE (@IdOperation IS NULL OR IdOperation = @IdOperation)
  AND (@IdExportSage IS NULL OR IdExportSage = @IdExportSage)
ORDER BY IdExportSage, IdOperation;
GO

CREATE PROCEDURE Ps_AddOperationExportSage AS
INSERT INTO OperationExportSage (IdOperation, IdExportSage) VALUES (@IdOperation, @IdExportSage);
GO

CREATE PROCEDURE Ps_SuppOperationExportSage AS
DELETE FROM OperationExportSage WHERE IdOperation = @IdOperation AND IdExportSage = @IdExportSage;
GO

-- Écritures comptables de la période, une ligne par écriture, au compte du tiers (NumCptTier du
-- client) dans le journal de son type. Export 1 : déjà exportées (liées à un export), 0 : pas
-- encore. EcrCptOk ne garde que les écritures exportables (compte du tiers et code journal
-- connus), EcrCptNo celles auxquelles il en manque un.
CREATE PROCEDURE Ps_GetExportSageEcrCpt AS
SELECT o.IdOperation, c.IdSociete, o.IdClient, TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Client,
       c.NumCptTier, o.IdTypeEcriture, te.Libelle AS TypeEcriture, te.CodeJournal, te.NumCptGene,
       o.DateOp, o.DateEch, o.NumPiece, o.Libelle, o.Debit, o.Credit, o.IdModeReglement,
       m.Libelle AS ModeReglement,
       CASE WHEN EXISTS (SELECT 1 FROM OperationExportSage x WHERE x.IdOperation = o.IdOperation) THEN 1 ELSE 0 END AS Export
FROM Operation o
LEFT JOIN Client c ON c.IdClient = o.IdClient
LEFT JOIN Personne p ON p.IdPersonne = c.IdPersonne
LEFT JOIN TypeEcriture te ON te.IdTypeEcriture = o.IdTypeEcriture
LEFT JOIN ModeReglement m ON m.IdModeReglement = o.IdModeReglement
WHERE (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
  AND (@DateDeb IS NULL OR o.DateOp >= @DateDeb)
  AND (@DateFin IS NULL OR o.DateOp <= @DateFin)
  AND (@Export IS NULL OR EXISTS (SELECT 1 FROM OperationExportSage x WHERE x.IdOperation = o.IdOperation) = (@Export <> 0))
ORDER BY o.DateOp, o.IdOperation;
GO

CREATE PROCEDURE Ps_GetExportSageEcrCptOk AS
SELECT o.IdOperation, c.IdSociete, o.IdClient, TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Client,
       c.NumCptTier, o.IdTypeEcriture, te.Libelle AS TypeEcriture, te.CodeJournal, te.NumCptGene,
       o.DateOp, o.DateEch, o.NumPiece, o.Libelle, o.Debit, o.Credit, o.IdModeReglement,
       m.Libelle AS ModeReglement,
       CASE WHEN EXISTS (SELECT 1 FROM OperationExportSage x WHERE x.IdOperation = o.IdOperation) THEN 1 ELSE 0 END AS Export
FROM Operation o
LEFT JOIN Client c ON c.IdClient = o.IdClient
LEFT JOIN Personne p ON p.IdPersonne = c.IdPersonne
LEFT JOIN TypeEcriture te ON te.IdTypeEcriture = o.IdTypeEcriture
LEFT JOIN ModeReglement m ON m.IdModeReglement = o.IdModeReglement
WHERE (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
  AND (@DateDeb IS NULL OR o.DateOp >= @DateDeb)
  AND (@DateFin IS NULL OR o.DateOp <= @DateFin)
  AND (@Export IS NULL OR EXISTS (SELECT 1 FROM OperationExportSage x WHERE x.IdOperation = o.IdOperation) = (@Export <> 0))
  AND COALESCE(c.NumCptTier, '') <> '' AND COALESCE(te.CodeJournal, '') <> ''
ORDER BY o.DateOp, o.IdOperation;
GO

CREATE PROCEDURE Ps_GetExportSageEcrCptNo AS
SELECT o.IdOperation, c.IdSociete, o.IdClient, TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Client,
       c.NumCptTier, o.IdTypeEcriture, te.Libelle AS TypeEcriture, te.CodeJournal, te.NumCptGene,
       o.DateOp, o.DateEch, o.NumPiece, o.Libelle, o.Debit, o.Credit, o.IdModeReglement,
       m.Libelle AS ModeReglement,
       CASE WHEN EXISTS (SELECT 1 FROM OperationExportSage x WHERE x.IdOperation = o.IdOperation) THEN 1 ELSE 0 END AS Export
FROM Operation o
LEFT JOIN Client c ON c.IdClient = o.IdClient
LEFT JOIN Personne p ON p.IdPersonne = c.IdPersonne
LEFT JOIN TypeEcriture te ON te.IdTypeEcriture = o.IdTypeEcriture
LEFT JOIN ModeReglement m ON m.IdModeReglement = o.IdModeReglement
WHERE (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
  AND (@DateDeb IS NULL OR o.DateOp >= @DateDeb)
  AND (@DateFin IS NULL OR o.DateOp <= @DateFin)
  AND (@Export IS NULL OR EXISTS (SELECT 1 FROM OperationExportSage x WHERE x.IdOperation = o.IdOperation) = (@Export <> 0))
  AND (COALESCE(c.NumCptTier, '') = '' OR COALESCE(te.CodeJournal, '') = '')
ORDER BY o.DateOp, o.IdOperation;
GO

CREATE PROCEDURE Ps_GetTypeExportSage AS
SELECT IdTypeExportSage, Libelle FROM TypeExportSage ORDER BY IdTypeExportSage;
GO

-- ---- Base comptable : liens, tables, champs et valeurs par défaut ----
CREATE PROCEDURE Ps_GetDBSage AS
SELECT IdDBSage, NomSrvSQL, NomDB FROM DBSage
WHERE (@IdDBSage IS NULL OR IdDBSage = @IdDBSage)
ORDER BY IdDBSage;
GO

CREATE PROCEDURE Ps_AddDBSage AS
INSERT INTO DBSage (NomSrvSQL, NomDB) VALUES (@NomSrvSQL, @NomDB);
SELECT last_insert_rowid() AS IdDBSage;
GO

CREATE PROCEDURE Ps_ModifDBSage AS
UPDATE DBSage SET NomSrvSQL = @NomSrvSQL, NomDB = @NomDB WHERE IdDBSage = @IdDBSage;
GO

-- Le lien part avec ses valeurs par défaut.
CREATE PROCEDURE Ps_SuppDBSage AS
DELETE FROM DefaultSage WHERE IdDBSage = @IdDBSage;
DELETE FROM DBSage WHERE IdDBSage = @IdDBSage;
GO

CREATE PROCEDURE Ps_GetTBSage AS
SELECT IdTBSage, Libelle FROM TBSage ORDER BY IdTBSage;
GO

CREATE PROCEDURE Ps_GetChpSage AS
SELECT ch.IdChpSage, ch.IdTBSage, tb.Libelle AS TBSage, ch.Libelle
FROM ChpSage ch
LEFT JOIN TBSage tb ON tb.IdTBSage = ch.IdTBSage
WHERE (@IdTBSage IS NULL OR ch.IdTBSage = @IdTBSage)
ORDER BY ch.IdTBSage, ch.IdChpSage;
GO

CREATE PROCEDURE Ps_GetDefaultSage AS
SELECT d.IdDefValue, d.IdDBSage, d.IdChpSage, ch.Libelle AS ChpSage, ch.IdTBSage, tb.Libelle AS TBSage, d.Valeur
FROM DefaultSage d
LEFT JOIN ChpSage ch ON ch.IdChpSage = d.IdChpSage
LEFT JOIN TBSage tb ON tb.IdTBSage = ch.IdTBSage
WHERE (@IdDBSage IS NULL OR d.IdDBSage = @IdDBSage)
  AND (@IdChpSage IS NULL OR d.IdChpSage = @IdChpSage)
ORDER BY d.IdDBSage, d.IdChpSage;
GO

CREATE PROCEDURE Ps_AddDefaultSage AS
INSERT INTO DefaultSage (Valeur, IdChpSage, IdDBSage) VALUES (@Valeur, @IdChpSage, @IdDBSage);
SELECT last_insert_rowid() AS IdDefValue;
GO

CREATE PROCEDURE Ps_ModifDefaultSage AS
UPDATE DefaultSage SET Valeur = @Valeur, IdChpSage = @IdChpSage, IdDBSage = @IdDBSage WHERE IdDefValue = @IdDefValue;
GO

CREATE PROCEDURE Ps_SuppDefaultSage AS
DELETE FROM DefaultSage WHERE IdDefValue = @IdDefValue;
GO
