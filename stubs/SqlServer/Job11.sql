-- Job 11 : production (chaînes, campagnes, big bags, machines et mesures, silos, productions,
-- quarts et qualifications des livraisons).
-- Une campagne tourne sur une chaîne de production ; la chaîne d'un big bag est celle de sa
-- campagne. Un big bag est « injecté » quand CampagneBigBag le lie à une campagne.
-- Production.Tonnage et Production.TonnageEntrant sont les totaux que tiennent les procédures
-- de ProductionDetail et de ProductionEntrant.

CREATE TABLE ChaineProduction (
    IdChaineProd INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
INSERT INTO ChaineProduction (IdChaineProd, Libelle) VALUES (1, 'Ligne 1'), (2, 'Ligne 2');
GO

CREATE TABLE ChaineProductionFonction (
    IdChaineProd INT,
    IdFonction INT,
    PRIMARY KEY (IdChaineProd, IdFonction)
);
GO

CREATE TABLE Campagne (
    IdCampagne INTEGER PRIMARY KEY,
    IdChaineProd INT,
    IdUtilisateur INT,
    Commentaire VARCHAR(255),
    Consigne VARCHAR(500),
    DateDebut DATETIME,
    DateFin DATETIME
);
GO

CREATE TABLE CampagneBigBag (
    IdCampagne INT,
    IdBigBag INT,
    PRIMARY KEY (IdCampagne, IdBigBag)
);
GO

CREATE TABLE CampagneHeureMachine (
    IdCampagne INT,
    IdMachine INT,
    DateDebut DATETIME,
    DateFin DATETIME,
    PRIMARY KEY (IdCampagne, IdMachine)
);
GO

CREATE TABLE ZoneAffectation (
    IdZoneAff INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE DetailZoneAffectation (
    IdDetailZoneAff INTEGER PRIMARY KEY,
    IdZoneAff INT,
    IdChaineProd INT,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE AffectationCampagne (
    IdAffCampagne INTEGER PRIMARY KEY,
    IdCampagne INT,
    IdUtilisateur INT,
    IdFonction INT,
    IdDetailZoneAff INT,
    NBHeure INT
);
GO

CREATE TABLE Machine (
    IdMachine INTEGER PRIMARY KEY,
    IdChaineProd INT,
    Libelle VARCHAR(50),
    Commentaire VARCHAR(255),
    SauvHeure BIT DEFAULT 0
);
GO

CREATE TABLE MotifArret (
    IdMotifArret INTEGER PRIMARY KEY,
    Libelle VARCHAR(50),
    Commentaire VARCHAR(255),
    Actif BIT DEFAULT 1
);
GO

CREATE TABLE ArretMachine (
    IdArretMach INTEGER PRIMARY KEY,
    IdCampagne INT,
    IdMachine INT,
    IdMotifArret INT,
    DateArret DATETIME,
    TpsArret INT,
    Frequence INT,
    Planifie BIT,
    Commentaire VARCHAR(255)
);
GO

CREATE TABLE TypeMesure (
    IdTypeMesure INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
INSERT INTO TypeMesure (IdTypeMesure, Libelle) VALUES (1, 'Compteur'), (2, 'Relevé');
GO

CREATE TABLE Mesure (
    IdMesure INTEGER PRIMARY KEY,
    IdTypeMesure INT,
    IdUnite INT,
    Libelle VARCHAR(50),
    Commentaire VARCHAR(50)
);
GO

CREATE TABLE MachineMesure (
    IdMachine INT,
    IdMesure INT,
    PRIMARY KEY (IdMachine, IdMesure)
);
GO

CREATE TABLE MachineCompteur (
    IdMachineCpt INTEGER PRIMARY KEY,
    IdMachine INT,
    IdMesure INT,
    IdProduction INT,
    Valeur DECIMAL(18,4),
    DateMesure DATETIME
);
GO

CREATE TABLE MesureCampagne (
    IdMesureCamp INTEGER PRIMARY KEY,
    IdMesure INT,
    IdCampagne INT,
    IdMachine INT,
    Valeur DECIMAL(18,4),
    DateMesure DATETIME
);
GO

CREATE TABLE MatiereCampagne (
    IdArticle INT,
    IdCampagne INT,
    Valeur DECIMAL(18,4),
    PRIMARY KEY (IdArticle, IdCampagne)
);
GO

CREATE TABLE Silo (
    IdSilo INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE SiloChaineProduction (
    IdSilo INT,
    IdChaineProd INT,
    PRIMARY KEY (IdSilo, IdChaineProd)
);
GO

CREATE TABLE MesureSilo (
    IdMesureSilo INTEGER PRIMARY KEY,
    IdSilo INT,
    IdCampagne INT,
    DateMesure DATETIME,
    Valeur DECIMAL(18,4)
);
GO

-- Listes fixes : le programme les lit sans jamais les écrire. Un big bag neuf prend le premier
-- état ; Valide dit si un big bag de cet état peut encore être injecté.
CREATE TABLE EtatBigBag (
    IdEtatBigBag INTEGER PRIMARY KEY,
    Libelle VARCHAR(50),
    Commentaire VARCHAR(255),
    Valide BIT DEFAULT 1,
    Systeme BIT DEFAULT 0
);
INSERT INTO EtatBigBag (IdEtatBigBag, Libelle, Valide, Systeme) VALUES
    (1, 'Produit', 1, 1), (2, 'Contrôlé', 1, 1), (3, 'Rebuté', 0, 1);
GO

CREATE TABLE BigBag (
    IdBigBag INTEGER PRIMARY KEY,
    IdCampagne INT,
    IdArticle INT,
    IdEtatBigBag INT,
    IdUtilisateur INT,
    CodeBar VARCHAR(50),
    PoidsNet DECIMAL(18,4),
    DateProduction DATETIME,
    ExportSage BIT DEFAULT 0,
    DateExportSage DATETIME
);
GO

CREATE TABLE HistoriqueBigBag (
    IdHistBigBag INTEGER PRIMARY KEY,
    IdBigBag INT,
    IdEtatBigBag INT,
    IdUtilisateur INT,
    Commentaire VARCHAR(255),
    DateSaisie DATETIME DEFAULT (strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime'))
);
GO

CREATE TABLE BlocInfoPB (
    IdBlocInfoPB INTEGER PRIMARY KEY,
    Code VARCHAR(50),
    Libelle VARCHAR(255)
);
GO

CREATE TABLE Compteur (
    IdCompteur INTEGER PRIMARY KEY,
    Libelle VARCHAR(50),
    Valeur INT DEFAULT 0
);
INSERT INTO Compteur (IdCompteur, Libelle, Valeur) VALUES
    (1, 'Production', 0), (2, 'ProductionDetail', 0), (3, 'BigBag', 0);
GO

-- Les heures d'un quart sont du texte « hh:mm:ss » : le stand-in n'a pas de type time, et
-- DsGlobal les lit en TimeSpan.
CREATE TABLE Quart (
    IdQuart INTEGER PRIMARY KEY,
    HeureDeb VARCHAR(8),
    HeureFin VARCHAR(8)
);
GO

CREATE TABLE Production (
    IdProduction INTEGER PRIMARY KEY,
    IdSociete INT,
    IdChaineProd INT,
    NumProduction VARCHAR(50),
    IdQuart INT,
    DateDebut DATETIME,
    DateFin DATETIME,
    Commentaire VARCHAR(300),
    Tonnage DECIMAL(18,4) DEFAULT 0,
    TonnageEntrant DECIMAL(18,4) DEFAULT 0
);
GO

CREATE TABLE ProductionDetail (
    IdProductionDetail INTEGER PRIMARY KEY,
    IdProduction INT,
    IdArticle INT,
    IdTypeContenant INT,
    IdStock INT,
    NumProdDetail VARCHAR(50),
    NumManuel VARCHAR(50),
    NumScelle VARCHAR(50),
    CodeBar VARCHAR(50),
    Quantite DECIMAL(18,4),
    Tonnage DECIMAL(18,4),
    Commentaire VARCHAR(255)
);
GO

CREATE TABLE ProductionEntrant (
    IdProdEntrant INTEGER PRIMARY KEY,
    IdProduction INT,
    IdArticle INT,
    IdStock INT,
    Quantite DECIMAL(18,4),
    Tonnage DECIMAL(18,4),
    Commentaire VARCHAR(255)
);
GO

CREATE TABLE ProductionEquipe (
    IdProduction INT,
    IdUtilisateur INT,
    IdFonction INT,
    PRIMARY KEY (IdProduction, IdUtilisateur, IdFonction)
);
GO

CREATE TABLE Qualification (
    IdQualification INTEGER PRIMARY KEY,
    IdLivraison INT,
    IdArticle INT,
    Pourcentage DECIMAL(18,4),
    Tonnage DECIMAL(18,4),
    Nombre INT,
    IdOT INT,
    IdStock INT
);
GO

-- Vues : les colonnes des tables BigBag, Production, ProductionDetail et ProductionEntrant de
-- DsGlobal, libellés joints.
CREATE VIEW VueBigBag AS
SELECT b.IdBigBag, b.IdCampagne, b.IdArticle, a.Libelle AS Produit, c.IdChaineProd,
       cp.Libelle AS ChaineProduction, b.IdEtatBigBag, b.CodeBar, b.PoidsNet, e.Valide,
       b.IdUtilisateur, p.Nom, p.Prenom,
       TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Utilisateur,
       b.DateProduction, b.ExportSage, b.DateExportSage
FROM BigBag b
LEFT JOIN Campagne c ON c.IdCampagne = b.IdCampagne
LEFT JOIN ChaineProduction cp ON cp.IdChaineProd = c.IdChaineProd
LEFT JOIN Article a ON a.IdArticle = b.IdArticle
LEFT JOIN EtatBigBag e ON e.IdEtatBigBag = b.IdEtatBigBag
LEFT JOIN Utilisateur u ON u.IdUtilisateur = b.IdUtilisateur
LEFT JOIN Personne p ON p.IdPersonne = u.IdPersonne;
GO

CREATE VIEW VueProduction AS
SELECT p.IdProduction, p.IdSociete, p.NumProduction, p.IdChaineProd,
       cp.Libelle AS ChaineProduction, p.IdQuart,
       substr(q.HeureDeb, 1, 5) || ' - ' || substr(q.HeureFin, 1, 5) AS Quart,
       p.DateDebut, p.DateFin, p.Commentaire, p.Tonnage, p.TonnageEntrant
FROM Production p
LEFT JOIN ChaineProduction cp ON cp.IdChaineProd = p.IdChaineProd
LEFT JOIN Quart q ON q.IdQuart = p.IdQuart;
GO

CREATE VIEW VueProductionDetail AS
SELECT d.IdProductionDetail, d.IdProduction, p.NumProduction, p.DateDebut, p.IdQuart,
       substr(q.HeureDeb, 1, 5) || ' - ' || substr(q.HeureFin, 1, 5) AS Quart,
       d.NumProdDetail, d.NumManuel, d.NumScelle, d.CodeBar, d.Quantite, d.Tonnage,
       d.IdArticle, a.Libelle AS Article, d.IdTypeContenant, tc.Libelle AS TypeContenant,
       p.IdChaineProd, cp.Libelle AS ChaineProduction, d.IdStock, d.Commentaire
FROM ProductionDetail d
LEFT JOIN Production p ON p.IdProduction = d.IdProduction
LEFT JOIN Quart q ON q.IdQuart = p.IdQuart
LEFT JOIN Article a ON a.IdArticle = d.IdArticle
LEFT JOIN TypeContenant tc ON tc.IdTypeContenant = d.IdTypeContenant
LEFT JOIN ChaineProduction cp ON cp.IdChaineProd = p.IdChaineProd;
GO

CREATE VIEW VueProductionEntrant AS
SELECT e.IdProdEntrant, e.IdProduction, p.NumProduction, p.DateDebut, p.IdQuart,
       substr(q.HeureDeb, 1, 5) || ' - ' || substr(q.HeureFin, 1, 5) AS Quart,
       e.Quantite, e.Tonnage, e.IdArticle, a.Libelle AS Article, p.IdChaineProd,
       cp.Libelle AS ChaineProduction, e.IdStock, e.Commentaire
FROM ProductionEntrant e
LEFT JOIN Production p ON p.IdProduction = e.IdProduction
LEFT JOIN Quart q ON q.IdQuart = p.IdQuart
LEFT JOIN Article a ON a.IdArticle = e.IdArticle
LEFT JOIN ChaineProduction cp ON cp.IdChaineProd = p.IdChaineProd;
GO

-- ===== Affectations, arrêts et heures machine d'une campagne =====

CREATE PROCEDURE Ps_GetAffectationCampagne AS
SELECT ac.IdAffCampagne, ac.IdCampagne, ac.IdUtilisateur,
       TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Utilisateur,
       ac.IdFonction, f.Libelle AS Fonction, ac.IdDetailZoneAff,
       TRIM(COALESCE(z.Libelle, '') || ' ' || COALESCE(d.Libelle, '')) AS Info, ac.NBHeure
FROM AffectationCampagne ac
LEFT JOIN Utilisateur u ON u.IdUtilisateur = ac.IdUtilisateur
LEFT JOIN Personne p ON p.IdPersonne = u.IdPersonne
LEFT JOIN Fonction f ON f.IdFonction = ac.IdFonction
LEFT JOIN DetailZoneAffectation d ON d.IdDetailZoneAff = ac.IdDetailZoneAff
LEFT JOIN ZoneAffectation z ON z.IdZoneAff = d.IdZoneAff
WHERE (@IdCampagne IS NULL OR ac.IdCampagne = @IdCampagne)
  AND (@IdUtilisateur IS NULL OR ac.IdUtilisateur = @IdUtilisateur)
ORDER BY ac.IdAffCampagne;
GO

CREATE PROCEDURE Ps_AddAffectationCampagne AS
INSERT INTO AffectationCampagne (IdCampagne, IdUtilisateur, IdFonction, IdDetailZoneAff, NBHeure)
VALUES (@IdCampagne, @IdUtilisateur, @IdFonction, @IdDetailZoneAff, @NBHeure);
SELECT last_insert_rowid() AS IdAffCampagne;
GO

CREATE PROCEDURE Ps_ModifAffectationCampagne AS
UPDATE AffectationCampagne SET NBHeure = @NBHeure WHERE IdAffCampagne = @IdAffCampagne;
GO

CREATE PROCEDURE Ps_SuppAffectationCampagne AS
DELETE FROM AffectationCampagne WHERE IdAffCampagne = @IdAffCampagne;
GO

CREATE PROCEDURE Ps_GetArretMachine AS
SELECT am.IdArretMach, am.IdCampagne, am.IdMachine, m.Libelle AS Machine, am.IdMotifArret,
       mo.Libelle AS Motif, am.DateArret, am.TpsArret, am.Frequence, am.Planifie, am.Commentaire
FROM ArretMachine am
LEFT JOIN Machine m ON m.IdMachine = am.IdMachine
LEFT JOIN MotifArret mo ON mo.IdMotifArret = am.IdMotifArret
WHERE (@IdCampagne IS NULL OR am.IdCampagne = @IdCampagne)
  AND (@IdMachine IS NULL OR am.IdMachine = @IdMachine)
ORDER BY am.DateArret, am.IdArretMach;
GO

CREATE PROCEDURE Ps_AddArretMachine AS
INSERT INTO ArretMachine (IdCampagne, IdMachine, IdMotifArret, DateArret, TpsArret, Frequence,
    Planifie, Commentaire)
VALUES (@IdCampagne, @IdMachine, @IdMotifArret, @DateArret, @TpsArret, @Frequence, @Planifie,
    @Commentaire);
SELECT last_insert_rowid() AS IdArretMach;
GO

CREATE PROCEDURE Ps_ModifArretMachine AS
UPDATE ArretMachine SET IdMachine = @IdMachine, IdMotifArret = @IdMotifArret,
    DateArret = @DateArret, TpsArret = @TpsArret, Frequence = @Frequence, Planifie = @Planifie,
    Commentaire = @Commentaire
WHERE IdArretMach = @IdArretMach;
GO

CREATE PROCEDURE Ps_SuppArretMachine AS
DELETE FROM ArretMachine WHERE IdArretMach = @IdArretMach;
GO

CREATE PROCEDURE Ps_GetCampagneHeureMachine AS
SELECT ch.IdCampagne, ch.IdMachine, m.Libelle AS Machine, ch.DateDebut, ch.DateFin
FROM CampagneHeureMachine ch
LEFT JOIN Machine m ON m.IdMachine = ch.IdMachine
WHERE (@IdCampagne IS NULL OR ch.IdCampagne = @IdCampagne)
  AND (@IdMachine IS NULL OR ch.IdMachine = @IdMachine)
ORDER BY ch.IdCampagne, ch.IdMachine;
GO

CREATE PROCEDURE Ps_AddCampagneHeureMachine AS
INSERT INTO CampagneHeureMachine (IdCampagne, IdMachine, DateDebut, DateFin)
VALUES (@IdCampagne, @IdMachine, @DateDebut, @DateFin);
GO

CREATE PROCEDURE Ps_ModifCampagneHeureMachine AS
UPDATE CampagneHeureMachine SET DateDebut = @DateDebut, DateFin = @DateFin
WHERE IdCampagne = @IdCampagne AND IdMachine = @IdMachine;
GO

CREATE PROCEDURE Ps_SuppCampagneHeureMachine AS
DELETE FROM CampagneHeureMachine WHERE IdCampagne = @IdCampagne AND IdMachine = @IdMachine;
GO

-- ===== Big bags =====

CREATE PROCEDURE Ps_GetBigBag AS
SELECT v.* FROM VueBigBag v
WHERE (@IdCampagne IS NULL OR v.IdCampagne = @IdCampagne)
  AND (@IdBigBag IS NULL OR v.IdBigBag = @IdBigBag)
  AND (@IdArticle IS NULL OR v.IdArticle = @IdArticle)
  AND (@IdUtilisateur IS NULL OR v.IdUtilisateur = @IdUtilisateur)
ORDER BY v.IdBigBag;
GO

-- Un big bag neuf prend le premier état ; ExportSage absent vaut 0.
CREATE PROCEDURE Ps_AddBigBag AS
INSERT INTO BigBag (IdCampagne, IdArticle, IdEtatBigBag, IdUtilisateur, CodeBar, PoidsNet,
    DateProduction, ExportSage, DateExportSage)
VALUES (@IdCampagne, @IdArticle, (SELECT MIN(IdEtatBigBag) FROM EtatBigBag), @IdUtilisateur,
    @CodeBar, @PoidsNet, @DateProduction, COALESCE(@ExportSage, 0), @DateExportSage);
SELECT last_insert_rowid() AS IdBigBag;
GO

CREATE PROCEDURE Ps_ModifBigBag AS
UPDATE BigBag SET IdCampagne = @IdCampagne, IdArticle = @IdArticle, IdEtatBigBag = @IdEtatBigBag,
    IdUtilisateur = @IdUtilisateur, CodeBar = @CodeBar, PoidsNet = @PoidsNet,
    DateProduction = @DateProduction, ExportSage = COALESCE(@ExportSage, 0),
    DateExportSage = @DateExportSage
WHERE IdBigBag = @IdBigBag;
GO

CREATE PROCEDURE Ps_ModifBigBagEtat AS
UPDATE BigBag SET IdEtatBigBag = @IdEtatBigBag WHERE IdBigBag = @IdBigBag;
GO

-- Un big bag peut être supprimé tant qu'il n'est ni injecté ni exporté.
CREATE PROCEDURE Ps_VerifSuppBigBag AS
SELECT CASE WHEN b.IdBigBag IS NULL THEN 0
            WHEN EXISTS (SELECT 1 FROM CampagneBigBag cb WHERE cb.IdBigBag = b.IdBigBag) THEN 0
            WHEN COALESCE(b.ExportSage, 0) = 1 THEN 0
            ELSE 1 END AS Reponse,
       CASE WHEN b.IdBigBag IS NULL THEN 'Ce big bag n''existe pas.'
            WHEN EXISTS (SELECT 1 FROM CampagneBigBag cb WHERE cb.IdBigBag = b.IdBigBag)
                THEN 'Ce big bag est injecté dans une campagne.'
            WHEN COALESCE(b.ExportSage, 0) = 1 THEN 'Ce big bag est déjà exporté.'
            ELSE 'Ce big bag peut être supprimé.' END AS Text
FROM (SELECT @IdBigBag AS Id) k
LEFT JOIN BigBag b ON b.IdBigBag = k.Id;
GO

-- À injecter : big bags d'un état valide que CampagneBigBag ne lie encore à aucune campagne.
CREATE PROCEDURE Ps_GetBigBagAInjecter AS
SELECT v.* FROM VueBigBag v
WHERE COALESCE(v.Valide, 1) = 1
  AND NOT EXISTS (SELECT 1 FROM CampagneBigBag cb WHERE cb.IdBigBag = v.IdBigBag)
  AND (@IdChaineProd IS NULL OR v.IdChaineProd = @IdChaineProd)
  AND (@IdCampagne IS NULL OR v.IdCampagne = @IdCampagne)
ORDER BY v.DateProduction, v.IdBigBag;
GO

CREATE PROCEDURE Ps_GetBigBagChpEtat AS
SELECT v.* FROM VueBigBag v
WHERE (@IdChaineProd IS NULL OR v.IdChaineProd = @IdChaineProd)
  AND (@IdEtatBigBag IS NULL OR v.IdEtatBigBag = @IdEtatBigBag)
  AND (@IdArticle IS NULL OR v.IdArticle = @IdArticle)
  AND (@DateDeb IS NULL OR v.DateProduction >= @DateDeb)
  AND (@DateFin IS NULL OR v.DateProduction <= @DateFin)
ORDER BY v.DateProduction, v.IdBigBag;
GO

CREATE PROCEDURE Ps_GetBigBagExport AS
SELECT v.* FROM VueBigBag v
WHERE (@ExportSage IS NULL OR COALESCE(v.ExportSage, 0) = @ExportSage)
  AND (@IdArticle IS NULL OR v.IdArticle = @IdArticle)
  AND (@IdChaineProd IS NULL OR v.IdChaineProd = @IdChaineProd)
  AND (@IdUtilisateur IS NULL OR v.IdUtilisateur = @IdUtilisateur)
  AND (@DateDeb IS NULL OR v.DateProduction >= @DateDeb)
  AND (@DateFin IS NULL OR v.DateProduction <= @DateFin)
ORDER BY v.DateProduction, v.IdBigBag;
GO

CREATE PROCEDURE Ps_GetBigBagRech AS
SELECT v.* FROM VueBigBag v
WHERE (@IdArticle IS NULL OR v.IdArticle = @IdArticle)
  AND (@IdChaineProd IS NULL OR v.IdChaineProd = @IdChaineProd)
  AND (@IdUtilisateur IS NULL OR v.IdUtilisateur = @IdUtilisateur)
  AND (@CodeBar IS NULL OR v.CodeBar LIKE '%' || @CodeBar || '%')
  AND (@DateDeb IS NULL OR v.DateProduction >= @DateDeb)
  AND (@DateFin IS NULL OR v.DateProduction <= @DateFin)
ORDER BY v.DateProduction, v.IdBigBag;
GO

CREATE PROCEDURE Ps_AddCampagneBigBag AS
INSERT INTO CampagneBigBag (IdCampagne, IdBigBag) VALUES (@IdCampagne, @IdBigBag);
GO

CREATE PROCEDURE Ps_SuppCampagneBigBag AS
DELETE FROM CampagneBigBag WHERE IdCampagne = @IdCampagne AND IdBigBag = @IdBigBag;
GO

CREATE PROCEDURE Ps_GetEtatBigBag AS
SELECT IdEtatBigBag, Libelle, Commentaire, Valide, Systeme FROM EtatBigBag ORDER BY IdEtatBigBag;
GO

CREATE PROCEDURE Ps_GetHistoriqueBigBag AS
SELECT h.IdHistBigBag, h.IdBigBag, b.CodeBar, h.IdEtatBigBag, e.Libelle AS EtatBigBag, e.Valide,
       h.IdUtilisateur, TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Utilisateur,
       h.Commentaire, h.DateSaisie
FROM HistoriqueBigBag h
LEFT JOIN BigBag b ON b.IdBigBag = h.IdBigBag
LEFT JOIN EtatBigBag e ON e.IdEtatBigBag = h.IdEtatBigBag
LEFT JOIN Utilisateur u ON u.IdUtilisateur = h.IdUtilisateur
LEFT JOIN Personne p ON p.IdPersonne = u.IdPersonne
WHERE (@IdBigBag IS NULL OR h.IdBigBag = @IdBigBag)
  AND (@IdArticle IS NULL OR b.IdArticle = @IdArticle)
  AND (@IdEtatBigBag IS NULL OR h.IdEtatBigBag = @IdEtatBigBag)
  AND (@DateDeb IS NULL OR h.DateSaisie >= @DateDeb)
  AND (@DateFin IS NULL OR h.DateSaisie <= @DateFin)
ORDER BY h.DateSaisie, h.IdHistBigBag;
GO

CREATE PROCEDURE Ps_AddHistoriqueBigBag AS
INSERT INTO HistoriqueBigBag (IdBigBag, IdEtatBigBag, IdUtilisateur, Commentaire)
VALUES (@IdBigBag, @IdEtatBigBag, @IdUtilisateur, @Commentaire);
SELECT last_insert_rowid() AS IdHistBigBag;
GO

CREATE PROCEDURE Ps_GetBlocInfoPB AS
SELECT IdBlocInfoPB, Code, Libelle FROM BlocInfoPB ORDER BY Code, IdBlocInfoPB;
GO

-- ===== Campagnes et chaînes de production =====

CREATE PROCEDURE Ps_GetCampagne AS
SELECT c.IdCampagne, c.DateDebut, c.DateFin, c.IdChaineProd, cp.Libelle AS ChaineProduction,
       c.IdUtilisateur, TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Utilisateur,
       c.Commentaire, c.Consigne
FROM Campagne c
LEFT JOIN ChaineProduction cp ON cp.IdChaineProd = c.IdChaineProd
LEFT JOIN Utilisateur u ON u.IdUtilisateur = c.IdUtilisateur
LEFT JOIN Personne p ON p.IdPersonne = u.IdPersonne
WHERE (@IdCampagne IS NULL OR c.IdCampagne = @IdCampagne)
  AND (@IdUtilisateur IS NULL OR c.IdUtilisateur = @IdUtilisateur)
  AND (@DateDeb IS NULL OR c.DateDebut >= @DateDeb)
  AND (@DateFin IS NULL OR c.DateDebut <= @DateFin)
ORDER BY c.DateDebut, c.IdCampagne;
GO

CREATE PROCEDURE Ps_AddCampagne AS
INSERT INTO Campagne (IdChaineProd, IdUtilisateur, Commentaire, Consigne, DateDebut, DateFin)
VALUES (@IdChaineProd, @IdUtilisateur, @Commentaire, @Consigne, @DateDebut, @DateFin);
SELECT last_insert_rowid() AS IdCampagne;
GO

CREATE PROCEDURE Ps_ModifCampagne AS
UPDATE Campagne SET IdChaineProd = @IdChaineProd, IdUtilisateur = @IdUtilisateur,
    Commentaire = @Commentaire, Consigne = @Consigne, DateDebut = @DateDebut, DateFin = @DateFin
WHERE IdCampagne = @IdCampagne;
GO

-- En cours : campagne commencée et pas encore finie (DateFin NULL ou à venir).
CREATE PROCEDURE Ps_GetCampagneEnCours AS
SELECT c.IdCampagne, c.DateDebut, c.DateFin, c.IdChaineProd, cp.Libelle AS ChaineProduction,
       c.IdUtilisateur, TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Utilisateur,
       c.Commentaire, c.Consigne
FROM Campagne c
LEFT JOIN ChaineProduction cp ON cp.IdChaineProd = c.IdChaineProd
LEFT JOIN Utilisateur u ON u.IdUtilisateur = c.IdUtilisateur
LEFT JOIN Personne p ON p.IdPersonne = u.IdPersonne
WHERE (@IdChaineProd IS NULL OR c.IdChaineProd = @IdChaineProd)
  AND c.DateDebut <= strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')
  AND (c.DateFin IS NULL OR c.DateFin >= strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime'))
ORDER BY c.DateDebut DESC, c.IdCampagne DESC;
GO

CREATE PROCEDURE Ps_GetChaineProduction AS
SELECT IdChaineProd, Libelle FROM ChaineProduction ORDER BY Libelle, IdChaineProd;
GO

CREATE PROCEDURE Ps_GetChaineProductionFonction AS
SELECT cf.IdChaineProd, cp.Libelle AS ChaineProd, cf.IdFonction, f.Libelle AS Fonction
FROM ChaineProductionFonction cf
LEFT JOIN ChaineProduction cp ON cp.IdChaineProd = cf.IdChaineProd
LEFT JOIN Fonction f ON f.IdFonction = cf.IdFonction
WHERE (@IdChaineProd IS NULL OR cf.IdChaineProd = @IdChaineProd)
  AND (@IdFonction IS NULL OR cf.IdFonction = @IdFonction)
ORDER BY cf.IdChaineProd, cf.IdFonction;
GO

CREATE PROCEDURE Ps_AddChaineProductionFonction AS
INSERT INTO ChaineProductionFonction (IdChaineProd, IdFonction) VALUES (@IdChaineProd, @IdFonction);
GO

CREATE PROCEDURE Ps_SuppChaineProductionFonction AS
DELETE FROM ChaineProductionFonction WHERE IdChaineProd = @IdChaineProd AND IdFonction = @IdFonction;
GO

CREATE PROCEDURE Ps_GetCompteur AS
SELECT IdCompteur, Libelle, Valeur FROM Compteur
WHERE (@IdCompteur IS NULL OR IdCompteur = @IdCompteur)
ORDER BY IdCompteur;
GO

CREATE PROCEDURE Ps_ModifCompteur AS
UPDATE Compteur SET Valeur = @Valeur WHERE IdCompteur = @IdCompteur;
GO

CREATE PROCEDURE Ps_GetDetailZoneAffectation AS
SELECT d.IdDetailZoneAff, d.IdZoneAff, z.Libelle AS ZoneAffectation, d.IdChaineProd,
       cp.Libelle AS ChaineProduction, d.Libelle,
       TRIM(COALESCE(z.Libelle, '') || ' ' || COALESCE(d.Libelle, '')) AS Info
FROM DetailZoneAffectation d
LEFT JOIN ZoneAffectation z ON z.IdZoneAff = d.IdZoneAff
LEFT JOIN ChaineProduction cp ON cp.IdChaineProd = d.IdChaineProd
WHERE (@IdZoneAff IS NULL OR d.IdZoneAff = @IdZoneAff)
  AND (@IdDetailZoneAff IS NULL OR d.IdDetailZoneAff = @IdDetailZoneAff)
  AND (@IdChaineProd IS NULL OR d.IdChaineProd = @IdChaineProd)
ORDER BY z.Libelle, d.Libelle, d.IdDetailZoneAff;
GO

-- ===== Machines, mesures et compteurs =====

CREATE PROCEDURE Ps_GetMachine AS
SELECT m.IdMachine, m.Libelle, m.IdChaineProd, cp.Libelle AS ChaineProd,
       m.Commentaire, m.SauvHeure
FROM Machine m
LEFT JOIN ChaineProduction cp ON cp.IdChaineProd = m.IdChaineProd
WHERE (@IdMachine IS NULL OR m.IdMachine = @IdMachine)
  AND (@IdChaineProd IS NULL OR m.IdChaineProd = @IdChaineProd)
  AND (@SauvHeure IS NULL OR COALESCE(m.SauvHeure, 0) = @SauvHeure)
ORDER BY m.Libelle, m.IdMachine;
GO

CREATE PROCEDURE Ps_AddMachine AS
INSERT INTO Machine (IdChaineProd, Libelle, Commentaire, SauvHeure)
VALUES (@IdChaineProd, @Libelle, @Commentaire, COALESCE(@SauvHeure, 0));
SELECT last_insert_rowid() AS IdMachine;
GO

CREATE PROCEDURE Ps_ModifMachine AS
UPDATE Machine SET IdChaineProd = @IdChaineProd, Libelle = @Libelle, Commentaire = @Commentaire,
    SauvHeure = COALESCE(@SauvHeure, 0)
WHERE IdMachine = @IdMachine;
GO

CREATE PROCEDURE Ps_SuppMachine AS
DELETE FROM Machine WHERE IdMachine = @IdMachine;
GO

CREATE PROCEDURE Ps_GetMachineCompteur AS
SELECT mc.IdMachineCpt, mc.IdMachine, m.Libelle AS Machine, mc.IdMesure, me.Libelle AS Mesure,
       me.IdTypeMesure, tm.Libelle AS TypeMesure, me.IdUnite, un.Libelle AS Unite,
       mc.IdProduction, mc.Valeur, mc.DateMesure
FROM MachineCompteur mc
LEFT JOIN Machine m ON m.IdMachine = mc.IdMachine
LEFT JOIN Mesure me ON me.IdMesure = mc.IdMesure
LEFT JOIN TypeMesure tm ON tm.IdTypeMesure = me.IdTypeMesure
LEFT JOIN Unite un ON un.IdUnite = me.IdUnite
WHERE (@IdMesure IS NULL OR mc.IdMesure = @IdMesure)
  AND (@IdMachine IS NULL OR mc.IdMachine = @IdMachine)
  AND (@IdProduction IS NULL OR mc.IdProduction = @IdProduction)
ORDER BY mc.DateMesure, mc.IdMachineCpt;
GO

CREATE PROCEDURE Ps_AddMachineCompteur AS
INSERT INTO MachineCompteur (IdMachine, IdMesure, IdProduction, Valeur, DateMesure)
VALUES (@IdMachine, @IdMesure, @IdProduction, @Valeur, @DateMesure);
SELECT last_insert_rowid() AS IdMachineCpt;
GO

CREATE PROCEDURE Ps_ModifMachineCompteur AS
UPDATE MachineCompteur SET Valeur = @Valeur, DateMesure = @DateMesure
WHERE IdMachineCpt = @IdMachineCpt;
GO

CREATE PROCEDURE Ps_SuppMachineCompteur AS
DELETE FROM MachineCompteur WHERE IdMachineCpt = @IdMachineCpt;
GO

CREATE PROCEDURE Ps_GetMachineMesure AS
SELECT mm.IdMachine, m.Libelle AS Machine, mm.IdMesure, me.Libelle AS Mesure, me.IdTypeMesure,
       tm.Libelle AS TypeMesure
FROM MachineMesure mm
LEFT JOIN Machine m ON m.IdMachine = mm.IdMachine
LEFT JOIN Mesure me ON me.IdMesure = mm.IdMesure
LEFT JOIN TypeMesure tm ON tm.IdTypeMesure = me.IdTypeMesure
WHERE (@IdMachine IS NULL OR mm.IdMachine = @IdMachine)
  AND (@IdMesure IS NULL OR mm.IdMesure = @IdMesure)
  AND (@IdTypeMesure IS NULL OR me.IdTypeMesure = @IdTypeMesure)
  AND (@IdChaineProd IS NULL OR m.IdChaineProd = @IdChaineProd)
ORDER BY mm.IdMachine, mm.IdMesure;
GO

CREATE PROCEDURE Ps_AddMachineMesure AS
INSERT INTO MachineMesure (IdMachine, IdMesure) VALUES (@IdMachine, @IdMesure);
GO

CREATE PROCEDURE Ps_SuppMachineMesure AS
DELETE FROM MachineMesure WHERE IdMachine = @IdMachine AND IdMesure = @IdMesure;
GO

CREATE PROCEDURE Ps_GetMatiereCampagne AS
SELECT mc.IdArticle, a.Libelle AS Matiere, mc.IdCampagne, mc.Valeur
FROM MatiereCampagne mc
LEFT JOIN Article a ON a.IdArticle = mc.IdArticle
WHERE (@IdArticle IS NULL OR mc.IdArticle = @IdArticle)
  AND (@IdCampagne IS NULL OR mc.IdCampagne = @IdCampagne)
ORDER BY mc.IdCampagne, a.Libelle;
GO

CREATE PROCEDURE Ps_AddMatiereCampagne AS
INSERT INTO MatiereCampagne (IdArticle, IdCampagne, Valeur) VALUES (@IdArticle, @IdCampagne, @Valeur);
GO

CREATE PROCEDURE Ps_ModifMatiereCampagne AS
UPDATE MatiereCampagne SET Valeur = @Valeur WHERE IdArticle = @IdArticle AND IdCampagne = @IdCampagne;
GO

CREATE PROCEDURE Ps_SuppMatiereCampagne AS
DELETE FROM MatiereCampagne WHERE IdArticle = @IdArticle AND IdCampagne = @IdCampagne;
GO

-- Mesure reprend Libelle : les commandes MAJ de Mesure lisent le libellé dans cette colonne.
CREATE PROCEDURE Ps_GetMesure AS
SELECT me.IdMesure, me.Libelle, me.Libelle AS Mesure, me.IdTypeMesure, tm.Libelle AS TypeMesure,
       me.IdUnite, un.Libelle AS Unite, me.Commentaire
FROM Mesure me
LEFT JOIN TypeMesure tm ON tm.IdTypeMesure = me.IdTypeMesure
LEFT JOIN Unite un ON un.IdUnite = me.IdUnite
ORDER BY me.Libelle, me.IdMesure;
GO

CREATE PROCEDURE Ps_AddMesure AS
INSERT INTO Mesure (IdTypeMesure, IdUnite, Libelle, Commentaire)
VALUES (@IdTypeMesure, @IdUnite, @Libelle, @Commentaire);
SELECT last_insert_rowid() AS IdMesure;
GO

CREATE PROCEDURE Ps_ModifMesure AS
UPDATE Mesure SET IdTypeMesure = @IdTypeMesure, IdUnite = @IdUnite, Libelle = @Libelle,
    Commentaire = @Commentaire
WHERE IdMesure = @IdMesure;
GO

CREATE PROCEDURE Ps_SuppMesure AS
DELETE FROM Mesure WHERE IdMesure = @IdMesure;
GO

CREATE PROCEDURE Ps_GetMesureCampagne AS
SELECT mc.IdMesureCamp, mc.IdMesure, me.Libelle AS Mesure, mc.IdCampagne, mc.IdMachine,
       m.Libelle AS Machine, me.IdTypeMesure, mc.Valeur, mc.DateMesure, me.IdUnite,
       un.Libelle AS Unite
FROM MesureCampagne mc
LEFT JOIN Mesure me ON me.IdMesure = mc.IdMesure
LEFT JOIN Machine m ON m.IdMachine = mc.IdMachine
LEFT JOIN Unite un ON un.IdUnite = me.IdUnite
WHERE (@IdMesureCamp IS NULL OR mc.IdMesureCamp = @IdMesureCamp)
  AND (@IdMesure IS NULL OR mc.IdMesure = @IdMesure)
  AND (@IdTypeMesure IS NULL OR me.IdTypeMesure = @IdTypeMesure)
  AND (@IdCampagne IS NULL OR mc.IdCampagne = @IdCampagne)
  AND (@IdMachine IS NULL OR mc.IdMachine = @IdMachine)
ORDER BY mc.DateMesure, mc.IdMesureCamp;
GO

CREATE PROCEDURE Ps_AddMesureCampagne AS
INSERT INTO MesureCampagne (IdMesure, IdCampagne, IdMachine, Valeur, DateMesure)
VALUES (@IdMesure, @IdCampagne, @IdMachine, @Valeur, @DateMesure);
SELECT last_insert_rowid() AS IdMesureCamp;
GO

CREATE PROCEDURE Ps_ModifMesureCampagne AS
UPDATE MesureCampagne SET IdMesure = @IdMesure, IdCampagne = @IdCampagne, IdMachine = @IdMachine,
    Valeur = @Valeur, DateMesure = @DateMesure
WHERE IdMesureCamp = @IdMesureCamp;
GO

CREATE PROCEDURE Ps_SuppMesureCampagne AS
DELETE FROM MesureCampagne WHERE IdMesureCamp = @IdMesureCamp;
GO

CREATE PROCEDURE Ps_GetTypeMesure AS
SELECT IdTypeMesure, Libelle FROM TypeMesure ORDER BY IdTypeMesure;
GO

CREATE PROCEDURE Ps_GetMotifArret AS
SELECT IdMotifArret, Libelle, Actif, Commentaire FROM MotifArret ORDER BY Libelle, IdMotifArret;
GO

CREATE PROCEDURE Ps_AddMotifArret AS
INSERT INTO MotifArret (Libelle, Commentaire, Actif) VALUES (@Libelle, @Commentaire, 1);
SELECT last_insert_rowid() AS IdMotifArret;
GO

CREATE PROCEDURE Ps_ModifMotifArret AS
UPDATE MotifArret SET Libelle = @Libelle, Commentaire = @Commentaire, Actif = COALESCE(@Actif, 1)
WHERE IdMotifArret = @IdMotifArret;
GO

CREATE PROCEDURE Ps_SuppMotifArret AS
DELETE FROM MotifArret WHERE IdMotifArret = @IdMotifArret;
GO

-- Un motif peut être supprimé tant qu'aucun arrêt machine ne le cite.
CREATE PROCEDURE Ps_VerifSuppMotifArret AS
SELECT CASE WHEN n = 0 THEN 1 ELSE 0 END AS Reponse,
       CASE WHEN n = 0 THEN 'Ce motif peut être supprimé.'
            ELSE 'Ce motif est cité par ' || n || ' arrêt(s) machine.' END AS Text
FROM (SELECT COUNT(*) AS n FROM ArretMachine WHERE IdMotifArret = @IdMotifArret);
GO

-- ===== Silos =====

CREATE PROCEDURE Ps_GetSilo AS
SELECT s.IdSilo, s.Libelle FROM Silo s
WHERE (@IdSilo IS NULL OR s.IdSilo = @IdSilo)
  AND (@IdChaineProd IS NULL OR EXISTS (SELECT 1 FROM SiloChaineProduction sc
       WHERE sc.IdSilo = s.IdSilo AND sc.IdChaineProd = @IdChaineProd))
ORDER BY s.IdSilo;
GO

CREATE PROCEDURE Ps_AddSilo AS
INSERT INTO Silo (IdSilo, Libelle) VALUES (@IdSilo, @Libelle);
SELECT last_insert_rowid() AS IdSilo;
GO

CREATE PROCEDURE Ps_ModifSilo AS
UPDATE Silo SET Libelle = @Libelle WHERE IdSilo = @IdSilo;
GO

CREATE PROCEDURE Ps_SuppSilo AS
DELETE FROM SiloChaineProduction WHERE IdSilo = @IdSilo;
DELETE FROM Silo WHERE IdSilo = @IdSilo;
GO

CREATE PROCEDURE Ps_GetSiloChaineProduction AS
SELECT sc.IdSilo, s.Libelle AS Silo, sc.IdChaineProd, cp.Libelle AS ChaineProd
FROM SiloChaineProduction sc
LEFT JOIN Silo s ON s.IdSilo = sc.IdSilo
LEFT JOIN ChaineProduction cp ON cp.IdChaineProd = sc.IdChaineProd
WHERE (@IdSilo IS NULL OR sc.IdSilo = @IdSilo)
  AND (@IdChaineProd IS NULL OR sc.IdChaineProd = @IdChaineProd)
ORDER BY sc.IdChaineProd, sc.IdSilo;
GO

CREATE PROCEDURE Ps_AddSiloChaineProduction AS
INSERT INTO SiloChaineProduction (IdSilo, IdChaineProd) VALUES (@IdSilo, @IdChaineProd);
GO

CREATE PROCEDURE Ps_SuppSiloChaineProduction AS
DELETE FROM SiloChaineProduction WHERE IdSilo = @IdSilo AND IdChaineProd = @IdChaineProd;
GO

CREATE PROCEDURE Ps_GetMesureSilo AS
SELECT ms.IdMesureSilo, ms.IdSilo, s.Libelle AS Silo, ms.IdCampagne, ms.DateMesure, ms.Valeur
FROM MesureSilo ms
LEFT JOIN Silo s ON s.IdSilo = ms.IdSilo
WHERE (@IdSilo IS NULL OR ms.IdSilo = @IdSilo)
  AND (@IdCampagne IS NULL OR ms.IdCampagne = @IdCampagne)
ORDER BY ms.DateMesure, ms.IdMesureSilo;
GO

CREATE PROCEDURE Ps_AddMesureSilo AS
INSERT INTO MesureSilo (IdSilo, IdCampagne, DateMesure, Valeur)
VALUES (@IdSilo, @IdCampagne, @DateMesure, @Valeur);
SELECT last_insert_rowid() AS IdMesureSilo;
GO

CREATE PROCEDURE Ps_ModifMesureSilo AS
UPDATE MesureSilo SET DateMesure = @DateMesure, Valeur = @Valeur WHERE IdMesureSilo = @IdMesureSilo;
GO

CREATE PROCEDURE Ps_SuppMesureSilo AS
DELETE FROM MesureSilo WHERE IdMesureSilo = @IdMesureSilo;
GO

-- ===== Quarts et productions =====

CREATE PROCEDURE Ps_GetQuart AS
SELECT IdQuart, substr(HeureDeb, 1, 5) || ' - ' || substr(HeureFin, 1, 5) AS Libelle,
       HeureDeb, HeureFin
FROM Quart
WHERE (@IdQuart IS NULL OR IdQuart = @IdQuart)
ORDER BY HeureDeb, IdQuart;
GO

CREATE PROCEDURE Ps_AddQuart AS
INSERT INTO Quart (HeureDeb, HeureFin) VALUES (@HeureDeb, @HeureFin);
SELECT last_insert_rowid() AS IdQuart;
GO

CREATE PROCEDURE Ps_ModifQuart AS
UPDATE Quart SET HeureDeb = @HeureDeb, HeureFin = @HeureFin WHERE IdQuart = @IdQuart;
GO

CREATE PROCEDURE Ps_SuppQuart AS
DELETE FROM Quart WHERE IdQuart = @IdQuart;
GO

CREATE PROCEDURE Ps_GetProduction AS
SELECT v.* FROM VueProduction v
WHERE (@IdProduction IS NULL OR v.IdProduction = @IdProduction)
  AND (@IdSociete IS NULL OR v.IdSociete = @IdSociete)
ORDER BY v.DateDebut, v.IdProduction;
GO

-- Dates bornées au jour (DateDeb, DateFin) et heures au moment de la journée (HeureDeb, HeureFin),
-- sur le début de la production.
CREATE PROCEDURE Ps_GetProductionRech AS
SELECT v.* FROM VueProduction v
WHERE (@IdChaineProd IS NULL OR v.IdChaineProd = @IdChaineProd)
  AND (@IdSociete IS NULL OR v.IdSociete = @IdSociete)
  AND (@IdQuart IS NULL OR v.IdQuart = @IdQuart)
  AND (@DateDeb IS NULL OR date(v.DateDebut) >= date(@DateDeb))
  AND (@DateFin IS NULL OR date(v.DateDebut) <= date(@DateFin))
  AND (@HeureDeb IS NULL OR time(v.DateDebut) >= time(@HeureDeb))
  AND (@HeureFin IS NULL OR time(v.DateDebut) <= time(@HeureFin))
ORDER BY v.DateDebut, v.IdProduction;
GO

CREATE PROCEDURE Ps_AddProduction AS
INSERT INTO Production (IdSociete, IdChaineProd, NumProduction, IdQuart, DateDebut, DateFin,
    Commentaire)
VALUES (@IdSociete, @IdChaineProd, @NumProduction, @IdQuart, @DateDebut, @DateFin, @Commentaire);
SELECT last_insert_rowid() AS IdProduction;
GO

CREATE PROCEDURE Ps_ModifProduction AS
UPDATE Production SET IdChaineProd = @IdChaineProd, NumProduction = @NumProduction,
    IdQuart = @IdQuart, DateDebut = @DateDebut, DateFin = @DateFin, Commentaire = @Commentaire
WHERE IdProduction = @IdProduction;
GO

-- Les lignes produites, entrantes et l'équipe d'une production partent avec elle.
CREATE PROCEDURE Ps_SuppProduction AS
DELETE FROM ProductionDetail WHERE IdProduction = @IdProduction;
DELETE FROM ProductionEntrant WHERE IdProduction = @IdProduction;
DELETE FROM ProductionEquipe WHERE IdProduction = @IdProduction;
DELETE FROM Production WHERE IdProduction = @IdProduction;
GO

CREATE PROCEDURE Ps_GetProductionDetail AS
SELECT v.* FROM VueProductionDetail v
WHERE (@IdProduction IS NULL OR v.IdProduction = @IdProduction)
  AND (@IdProductionDetail IS NULL OR v.IdProductionDetail = @IdProductionDetail)
ORDER BY v.IdProductionDetail;
GO

CREATE PROCEDURE Ps_AddProductionDetail AS
INSERT INTO ProductionDetail (IdProduction, IdArticle, IdTypeContenant, IdStock, NumProdDetail,
    NumManuel, NumScelle, Quantite, Tonnage, Commentaire)
VALUES (@IdProduction, @IdArticle, @IdTypeContenant, @IdStock, @NumProdDetail, @NumManuel,
    @NumScelle, @Quantite, @Tonnage, @Commentaire);
SELECT last_insert_rowid() AS IdProductionDetail;
UPDATE Production SET Tonnage = (SELECT COALESCE(SUM(d.Tonnage), 0) FROM ProductionDetail d
    WHERE d.IdProduction = Production.IdProduction)
WHERE IdProduction = @IdProduction;
GO

CREATE PROCEDURE Ps_ModifProductionDetail AS
UPDATE ProductionDetail SET IdArticle = @IdArticle, IdTypeContenant = @IdTypeContenant,
    NumProdDetail = @NumProdDetail, NumManuel = @NumManuel, NumScelle = @NumScelle,
    Quantite = @Quantite, Tonnage = @Tonnage, Commentaire = @Commentaire
WHERE IdProductionDetail = @IdProductionDetail;
UPDATE Production SET Tonnage = (SELECT COALESCE(SUM(d.Tonnage), 0) FROM ProductionDetail d
    WHERE d.IdProduction = Production.IdProduction)
WHERE IdProduction = (SELECT IdProduction FROM ProductionDetail
    WHERE IdProductionDetail = @IdProductionDetail);
GO

CREATE PROCEDURE Ps_SuppProductionDetail AS
UPDATE Production SET Tonnage = (SELECT COALESCE(SUM(d.Tonnage), 0) FROM ProductionDetail d
    WHERE d.IdProduction = Production.IdProduction AND d.IdProductionDetail <> @IdProductionDetail)
WHERE IdProduction = (SELECT IdProduction FROM ProductionDetail
    WHERE IdProductionDetail = @IdProductionDetail);
DELETE FROM ProductionDetail WHERE IdProductionDetail = @IdProductionDetail;
GO

-- À emporter : lignes produites qu'aucun conteneur n'a encore chargées.
CREATE PROCEDURE Ps_GetProductionDetailAEmpoter AS
SELECT v.* FROM VueProductionDetail v
LEFT JOIN TypeContenant tc ON tc.IdTypeContenant = v.IdTypeContenant
WHERE NOT EXISTS (SELECT 1 FROM ConteneurProductionDetail cd
                  WHERE cd.IdProductionDetail = v.IdProductionDetail)
  AND (@IdArticle IS NULL OR v.IdArticle = @IdArticle)
  AND (@IdTypeConditionnement IS NULL OR tc.IdTypeConditionnement = @IdTypeConditionnement)
ORDER BY v.DateDebut, v.IdProductionDetail;
GO

CREATE PROCEDURE Ps_GetProductionDetailRech AS
SELECT v.* FROM VueProductionDetail v
LEFT JOIN Production p ON p.IdProduction = v.IdProduction
WHERE (@IdChaineProd IS NULL OR v.IdChaineProd = @IdChaineProd)
  AND (@IdSociete IS NULL OR p.IdSociete = @IdSociete)
  AND (@IdArticle IS NULL OR v.IdArticle = @IdArticle)
  AND (@IdQuart IS NULL OR v.IdQuart = @IdQuart)
  AND (@IdTypeContenant IS NULL OR v.IdTypeContenant = @IdTypeContenant)
  AND (@NumProdDetail IS NULL OR v.NumProdDetail LIKE '%' || @NumProdDetail || '%')
  AND (@NumManuel IS NULL OR v.NumManuel LIKE '%' || @NumManuel || '%')
  AND (@DateDeb IS NULL OR date(v.DateDebut) >= date(@DateDeb))
  AND (@DateFin IS NULL OR date(v.DateDebut) <= date(@DateFin))
  AND (@HeureDeb IS NULL OR time(v.DateDebut) >= time(@HeureDeb))
  AND (@HeureFin IS NULL OR time(v.DateDebut) <= time(@HeureFin))
ORDER BY v.DateDebut, v.IdProductionDetail;
GO

CREATE PROCEDURE Ps_GetProductionEntrant AS
SELECT v.* FROM VueProductionEntrant v
WHERE (@IdProduction IS NULL OR v.IdProduction = @IdProduction)
  AND (@IdProdEntrant IS NULL OR v.IdProdEntrant = @IdProdEntrant)
ORDER BY v.IdProdEntrant;
GO

CREATE PROCEDURE Ps_AddProductionEntrant AS
INSERT INTO ProductionEntrant (IdProduction, IdArticle, IdStock, Quantite, Tonnage, Commentaire)
VALUES (@IdProduction, @IdArticle, @IdStock, @Quantite, @Tonnage, @Commentaire);
SELECT last_insert_rowid() AS IdProdEntrant;
UPDATE Production SET TonnageEntrant = (SELECT COALESCE(SUM(e.Tonnage), 0) FROM ProductionEntrant e
    WHERE e.IdProduction = Production.IdProduction)
WHERE IdProduction = @IdProduction;
GO

CREATE PROCEDURE Ps_ModifProductionEntrant AS
UPDATE ProductionEntrant SET IdArticle = @IdArticle, Quantite = @Quantite, Tonnage = @Tonnage,
    Commentaire = @Commentaire
WHERE IdProdEntrant = @IdProdEntrant;
UPDATE Production SET TonnageEntrant = (SELECT COALESCE(SUM(e.Tonnage), 0) FROM ProductionEntrant e
    WHERE e.IdProduction = Production.IdProduction)
WHERE IdProduction = (SELECT IdProduction FROM ProductionEntrant WHERE IdProdEntrant = @IdProdEntrant);
GO

CREATE PROCEDURE Ps_SuppProductionEntrant AS
UPDATE Production SET TonnageEntrant = (SELECT COALESCE(SUM(e.Tonnage), 0) FROM ProductionEntrant e
    WHERE e.IdProduction = Production.IdProduction AND e.IdProdEntrant <> @IdProdEntrant)
WHERE IdProduction = (SELECT IdProduction FROM ProductionEntrant WHERE IdProdEntrant = @IdProdEntrant);
DELETE FROM ProductionEntrant WHERE IdProdEntrant = @IdProdEntrant;
GO

-- Le type de contenant d'une ligne entrante est celui de son article.
CREATE PROCEDURE Ps_GetProductionEntrantRech AS
SELECT v.* FROM VueProductionEntrant v
LEFT JOIN Production p ON p.IdProduction = v.IdProduction
LEFT JOIN Article a ON a.IdArticle = v.IdArticle
WHERE (@IdChaineProd IS NULL OR v.IdChaineProd = @IdChaineProd)
  AND (@IdSociete IS NULL OR p.IdSociete = @IdSociete)
  AND (@IdArticle IS NULL OR v.IdArticle = @IdArticle)
  AND (@IdTypeContenant IS NULL OR a.IdTypeContenant = @IdTypeContenant)
  AND (@IdQuart IS NULL OR v.IdQuart = @IdQuart)
  AND (@DateDeb IS NULL OR date(v.DateDebut) >= date(@DateDeb))
  AND (@DateFin IS NULL OR date(v.DateDebut) <= date(@DateFin))
  AND (@HeureDeb IS NULL OR time(v.DateDebut) >= time(@HeureDeb))
  AND (@HeureFin IS NULL OR time(v.DateDebut) <= time(@HeureFin))
ORDER BY v.DateDebut, v.IdProdEntrant;
GO

CREATE PROCEDURE Ps_GetProductionEquipe AS
SELECT pe.IdProduction, pe.IdUtilisateur,
       TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Utilisateur,
       pe.IdFonction, f.Libelle AS Fonction
FROM ProductionEquipe pe
LEFT JOIN Utilisateur u ON u.IdUtilisateur = pe.IdUtilisateur
LEFT JOIN Personne p ON p.IdPersonne = u.IdPersonne
LEFT JOIN Fonction f ON f.IdFonction = pe.IdFonction
WHERE (@IdProduction IS NULL OR pe.IdProduction = @IdProduction)
  AND (@IdUtilisateur IS NULL OR pe.IdUtilisateur = @IdUtilisateur)
ORDER BY pe.IdProduction, pe.IdUtilisateur, pe.IdFonction;
GO

CREATE PROCEDURE Ps_AddProductionEquipe AS
INSERT INTO ProductionEquipe (IdProduction, IdUtilisateur, IdFonction)
VALUES (@IdProduction, @IdUtilisateur, @IdFonction);
GO

CREATE PROCEDURE Ps_SuppProductionEquipe AS
DELETE FROM ProductionEquipe
WHERE IdProduction = @IdProduction AND IdUtilisateur = @IdUtilisateur AND IdFonction = @IdFonction;
GO

-- ===== Qualifications (tri des matières d'une livraison ou d'un ordre de transport) =====

CREATE PROCEDURE Ps_GetQualification AS
SELECT q.IdQualification, q.IdLivraison, q.IdArticle, a.Libelle AS Matiere, q.Pourcentage,
       q.Tonnage, q.Nombre, q.IdOT, ot.NumOT, q.IdStock,
       COALESCE(vo.Immatriculation, vp.Immatriculation, pe.Immatriculation) AS Immatriculation
FROM Qualification q
LEFT JOIN Article a ON a.IdArticle = q.IdArticle
LEFT JOIN OrdreTransport ot ON ot.IdOT = q.IdOT
LEFT JOIN Vehicule vo ON vo.IdVehicule = ot.IdVehicule
LEFT JOIN Livraison l ON l.IdLivraison = q.IdLivraison
LEFT JOIN Pesee pe ON pe.IdPesee = l.IdPeseeEntree
LEFT JOIN Vehicule vp ON vp.IdVehicule = pe.IdVehicule
WHERE (@IdLivraison IS NULL OR q.IdLivraison = @IdLivraison)
  AND (@IdArticle IS NULL OR q.IdArticle = @IdArticle)
  AND (@IdOT IS NULL OR q.IdOT = @IdOT)
ORDER BY q.IdQualification;
GO

-- En sortie : qualifications des livraisons pesées à l'entrée dont la pesée de sortie manque.
CREATE PROCEDURE Ps_GetQualificationEnSortie AS
SELECT q.IdQualification, q.IdLivraison, q.IdArticle, a.Libelle AS Matiere, q.Pourcentage,
       q.Tonnage, q.Nombre, q.IdOT, ot.NumOT, q.IdStock,
       COALESCE(vo.Immatriculation, vp.Immatriculation, pe.Immatriculation) AS Immatriculation
FROM Qualification q
JOIN Livraison l ON l.IdLivraison = q.IdLivraison
LEFT JOIN Article a ON a.IdArticle = q.IdArticle
LEFT JOIN OrdreTransport ot ON ot.IdOT = q.IdOT
LEFT JOIN Vehicule vo ON vo.IdVehicule = ot.IdVehicule
LEFT JOIN Pesee pe ON pe.IdPesee = l.IdPeseeEntree
LEFT JOIN Vehicule vp ON vp.IdVehicule = pe.IdVehicule
WHERE l.IdPeseeSortie IS NULL
  AND (@IdSociete IS NULL OR l.IdSociete = @IdSociete)
ORDER BY q.IdLivraison, q.IdQualification;
GO

CREATE PROCEDURE Ps_AddQualification AS
INSERT INTO Qualification (IdArticle, IdLivraison, Pourcentage, Tonnage, Nombre, IdOT, IdStock)
VALUES (@IdArticle, @IdLivraison, @Pourcentage, @Tonnage, @Nombre, @IdOT, @IdStock);
SELECT last_insert_rowid() AS IdQualification;
GO

CREATE PROCEDURE Ps_ModifQualification AS
UPDATE Qualification SET IdArticle = @IdArticle, IdLivraison = @IdLivraison,
    Pourcentage = @Pourcentage, Tonnage = @Tonnage, Nombre = @Nombre, IdOT = @IdOT,
    IdStock = @IdStock
WHERE IdQualification = @IdQualification;
GO

CREATE PROCEDURE Ps_SuppQualification AS
DELETE FROM Qualification WHERE IdQualification = @IdQualification;
GO
