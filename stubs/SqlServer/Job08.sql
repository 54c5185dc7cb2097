-- Job 8 : conteneurs, bookings et livraisons.

CREATE TABLE EtatBooking (
    IdEtatBooking INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE EtatConteneur (
    IdEtatConteneur INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE GenreConteneur (
    IdGenreConteneur INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE TypeConteneur (
    IdTypeConteneur INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE Navire (
    IdNavire INTEGER PRIMARY KEY,
    Libelle VARCHAR(50),
    Actif BIT DEFAULT 1
);
GO

CREATE TABLE Booking (
    IdBooking INTEGER PRIMARY KEY,
    NumBooking VARCHAR(50),
    DateBooking DATETIME,
    DateEnlPrevue DATETIME,
    IdClient INT,
    IdEcoOrganisme INT,
    IdTransitaire INT,
    IdPortDepart INT,
    IdPortArrive INT,
    IdEtatBooking INT,
    TranspMultimodal BIT,
    Commentaire VARCHAR(300)
);
GO

CREATE TABLE BookingConteneur (
    IdBooking INT,
    IdConteneur INT,
    PRIMARY KEY (IdBooking, IdConteneur)
);
GO

CREATE TABLE BookingTransporteur (
    IdBookTransp INTEGER PRIMARY KEY,
    IdBooking INT,
    NumLigne INT,
    IdModeTransport INT,
    IdTransporteur INT
);
GO

CREATE TABLE Conteneur (
    IdConteneur INTEGER PRIMARY KEY,
    IdUtilisateur INT,
    IdTypeMarchandise INT,
    NumConteneur VARCHAR(50),
    NumPlomb VARCHAR(50),
    NumScelle1 VARCHAR(50),
    NumScelle2 VARCHAR(50),
    Commentaire VARCHAR(255),
    DateEmpotage DATETIME,
    IdTransporteur INT,
    IdClient INT,
    IdTiersPayant INT,
    IdTypeConteneur INT,
    IdGenreConteneur INT,
    Cloture BIT DEFAULT 0,
    IdPesee INT,
    IdLivraisonIn INT,
    IdLivraisonOut INT,
    IdFacture INT,
    Import BIT DEFAULT 0,
    IdArticle INT,
    IdCodeDouanier INT,
    IdEtatConteneur INT,
    Vente BIT DEFAULT 0,
    MntVente DECIMAL(18,4)
);
GO

CREATE TABLE ConteneurArticle (
    IdConteneur INT,
    IdArticle INT,
    IdStock INT,
    Tonnage DECIMAL(18,4),
    Pourcentage DECIMAL(18,4),
    PRIMARY KEY (IdConteneur, IdArticle)
);
GO

CREATE TABLE ConteneurOrdreTransport (
    IdConteneur INT,
    IdOT INT,
    PRIMARY KEY (IdConteneur, IdOT)
);
GO

CREATE TABLE ConteneurProductionDetail (
    IdConteneur INT,
    IdProductionDetail INT,
    IdStock INT,
    PRIMARY KEY (IdConteneur, IdProductionDetail)
);
GO

CREATE TABLE Livraison (
    IdLivraison INTEGER PRIMARY KEY,
    IdSociete INT,
    NumLivraison VARCHAR(50),
    DateSaisie DATETIME DEFAULT (strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')),
    DateLivraison DATETIME,
    IdFacture INT,
    Valide INT DEFAULT 0,
    Recalifie INT DEFAULT 0,
    Complete BIT DEFAULT 0,
    IdUtilisateur INT,
    IdPeseeEntree INT,
    IdPeseeSortie INT,
    IdTiersPayant INT,
    IdRevendeur INT,
    IdEtatChargement INT,
    Commentaire VARCHAR(255),
    SaisiePourcentage BIT DEFAULT 0,
    ExportSage BIT DEFAULT 0,
    DateExportSage DATETIME
);
GO

CREATE TABLE LivraisonContenant (
    IdLivraison INT,
    IdContenant INT,
    Poids DECIMAL(18,4),
    PRIMARY KEY (IdLivraison, IdContenant)
);
GO

-- Vues de lecture communes aux Get de la job 8 : les colonnes des tables Conteneur et Livraison
-- de DsGlobal, libellés joints (une vue garde le type déclaré des colonnes qu'elle reprend).
CREATE VIEW VueConteneur AS
SELECT c.IdConteneur, c.IdTypeConteneur, tc.Libelle AS TypeConteneur,
       c.IdTypeMarchandise, tm.Libelle AS TypeMarchandise,
       c.IdGenreConteneur, gc.Libelle AS GenreConteneur,
       c.IdArticle, a.Libelle AS Article,
       c.IdEtatConteneur, ec.Libelle AS EtatConteneur,
       c.IdCodeDouanier, cd.Libelle AS CodeDouanier,
       c.NumConteneur,
       (SELECT b.NumBooking FROM BookingConteneur bc JOIN Booking b ON b.IdBooking = bc.IdBooking
        WHERE bc.IdConteneur = c.IdConteneur ORDER BY b.IdBooking DESC LIMIT 1) AS NumBooking,
       c.NumPlomb, c.NumScelle1, c.NumScelle2, c.Commentaire, c.DateEmpotage,
       c.IdClient, pcl.Nom AS Client,
       c.IdTiersPayant, ptp.Nom AS TiersPayant,
       lo.IdRevendeur, prv.Nom AS Revendeur,
       pe.IdChauffeur, pch.Nom AS Chauffeur,
       c.IdTransporteur, ptr.Nom AS Transporteur,
       pe.IdVehicule, ve.Immatriculation,
       c.IdUtilisateur, put.Nom AS Utilisateur,
       c.IdFacture, CASE WHEN c.IdFacture IS NULL THEN 0 ELSE 1 END AS Facture, f.NumFacture,
       c.Cloture, c.Import, c.IdPesee, c.IdLivraisonIn, c.IdLivraisonOut, c.Vente, c.MntVente,
       cl.IdSociete
FROM Conteneur c
LEFT JOIN TypeConteneur tc ON tc.IdTypeConteneur = c.IdTypeConteneur
LEFT JOIN TypeMarchandise tm ON tm.IdTypeMarchandise = c.IdTypeMarchandise
LEFT JOIN GenreConteneur gc ON gc.IdGenreConteneur = c.IdGenreConteneur
LEFT JOIN Article a ON a.IdArticle = c.IdArticle
LEFT JOIN EtatConteneur ec ON ec.IdEtatConteneur = c.IdEtatConteneur
LEFT JOIN CodeDouanier cd ON cd.IdCodeDouanier = c.IdCodeDouanier
LEFT JOIN Client cl ON cl.IdClient = c.IdClient
LEFT JOIN Personne pcl ON pcl.IdPersonne = cl.IdPersonne
LEFT JOIN Client tp ON tp.IdClient = c.IdTiersPayant
LEFT JOIN Personne ptp ON ptp.IdPersonne = tp.IdPersonne
LEFT JOIN Livraison lo ON lo.IdLivraison = c.IdLivraisonOut
LEFT JOIN Client rv ON rv.IdClient = lo.IdRevendeur
LEFT JOIN Personne prv ON prv.IdPersonne = rv.IdPersonne
LEFT JOIN Pesee pe ON pe.IdPesee = c.IdPesee
LEFT JOIN Chauffeur ch ON ch.IdChauffeur = pe.IdChauffeur
LEFT JOIN Personne pch ON pch.IdPersonne = ch.IdPersonne
LEFT JOIN Transporteur tr ON tr.IdTransporteur = c.IdTransporteur
LEFT JOIN Personne ptr ON ptr.IdPersonne = tr.IdPersonne
LEFT JOIN Vehicule ve ON ve.IdVehicule = pe.IdVehicule
LEFT JOIN Utilisateur ut ON ut.IdUtilisateur = c.IdUtilisateur
LEFT JOIN Personne put ON put.IdPersonne = ut.IdPersonne
LEFT JOIN Facture f ON f.IdFacture = c.IdFacture;
GO

CREATE VIEW VueLivraison AS
SELECT l.NumLivraison, l.DateSaisie, l.DateLivraison, l.IdLivraison, l.IdFacture, l.IdSociete,
       l.Valide, l.Recalifie, l.IdUtilisateur, put.Nom AS Utilisateur,
       l.IdTiersPayant, ptp.Nom AS TiersPayant, l.IdRevendeur, prv.Nom AS Revendeur,
       pe.NumBonPeseeClient, l.IdEtatChargement, ech.Code AS CodeEtatChargement,
       ech.Libelle AS EtatChargement, l.IdPeseeEntree, l.IdPeseeSortie, l.Commentaire,
       pe.IdClient, pcl.Nom AS Client, pe.IdTransporteur, ptr.Nom AS Transporteur,
       pe.IdChauffeur, pch.Nom AS Chauffeur, pe.IdVehicule, ve.Immatriculation AS Vehicule,
       ABS(pe.PoidsBrut - COALESCE(ps.PoidsBrut, 0)) AS PoidsNet,
       pe.PoidsBrut, pe.PoidsBrut AS PoidsEntree,
       (SELECT SUM(lc.Poids) FROM LivraisonContenant lc WHERE lc.IdLivraison = l.IdLivraison) AS PoidsContenantEntree,
       ps.PoidsBrut AS PoidsSortie, NULL AS PoidsContenantSortie, pe.Quantite,
       l.SaisiePourcentage, l.Complete, CASE WHEN l.IdFacture IS NULL THEN 0 ELSE 1 END AS Facture,
       f.NumFacture, pe.IdBonCommande,
       (SELECT ot.NumVoyage FROM OrdreTransport ot WHERE ot.IdLivraison = l.IdLivraison ORDER BY ot.IdOT LIMIT 1) AS NumVoyage,
       pe.MultiClient, pe.IdTypePesee, tpe.Libelle AS TypePesee, pe.IdSensPesee,
       pe.IdConteneur, c.NumConteneur, c.IdArticle, a.Libelle AS Article,
       (SELECT SUM(ca.Tonnage) FROM ConteneurArticle ca WHERE ca.IdConteneur = c.IdConteneur) AS Tonnage,
       pe.IdCircuit, ci.Libelle AS Circuit, l.ExportSage, l.DateExportSage
FROM Livraison l
LEFT JOIN Pesee pe ON pe.IdPesee = l.IdPeseeEntree
LEFT JOIN Pesee ps ON ps.IdPesee = l.IdPeseeSortie
LEFT JOIN Utilisateur ut ON ut.IdUtilisateur = l.IdUtilisateur
LEFT JOIN Personne put ON put.IdPersonne = ut.IdPersonne
LEFT JOIN Client tp ON tp.IdClient = l.IdTiersPayant
LEFT JOIN Personne ptp ON ptp.IdPersonne = tp.IdPersonne
LEFT JOIN Client rv ON rv.IdClient = l.IdRevendeur
LEFT JOIN Personne prv ON prv.IdPersonne = rv.IdPersonne
LEFT JOIN EtatChargement ech ON ech.IdEtatChargement = l.IdEtatChargement
LEFT JOIN Client cl ON cl.IdClient = pe.IdClient
LEFT JOIN Personne pcl ON pcl.IdPersonne = cl.IdPersonne
LEFT JOIN Transporteur tr ON tr.IdTransporteur = pe.IdTransporteur
LEFT JOIN Personne ptr ON ptr.IdPersonne = tr.IdPersonne
LEFT JOIN Chauffeur ch ON ch.IdChauffeur = pe.IdChauffeur
LEFT JOIN Personne pch ON pch.IdPersonne = ch.IdPersonne
LEFT JOIN Vehicule ve ON ve.IdVehicule = pe.IdVehicule
LEFT JOIN Facture f ON f.IdFacture = l.IdFacture
LEFT JOIN TypePesee tpe ON tpe.IdTypePesee = pe.IdTypePesee
LEFT JOIN Conteneur c ON c.IdConteneur = pe.IdConteneur
LEFT JOIN Article a ON a.IdArticle = c.IdArticle
LEFT JOIN Circuit ci ON ci.IdCircuit = pe.IdCircuit;
GO

CREATE PROCEDURE Ps_GetEtatBooking AS
SELECT IdEtatBooking, Libelle FROM EtatBooking ORDER BY Libelle;
GO

CREATE PROCEDURE Ps_GetEtatConteneur AS
SELECT IdEtatConteneur, Libelle FROM EtatConteneur ORDER BY Libelle;
GO

CREATE PROCEDURE Ps_GetGenreConteneur AS
SELECT IdGenreConteneur, Libelle FROM GenreConteneur ORDER BY Libelle;
GO

CREATE PROCEDURE Ps_GetTypeConteneur AS
SELECT IdTypeConteneur, Libelle FROM TypeConteneur ORDER BY Libelle;
GO

CREATE PROCEDURE Ps_GetNavire AS
SELECT IdNavire, Libelle, Actif FROM Navire
WHERE (@Actif IS NULL OR Actif = @Actif)
ORDER BY Libelle;
GO

CREATE PROCEDURE Ps_AddNavire AS
INSERT INTO Navire (Libelle, Actif) VALUES (@Libelle, COALESCE(@Actif, 1));
SELECT last_insert_rowid() AS IdNavire;
GO

CREATE PROCEDURE Ps_ModifNavire AS
UPDATE Navire SET Libelle = @Libelle, Actif = @Actif WHERE IdNavire = @IdNavire;
GO

CREATE PROCEDURE Ps_SuppNavire AS
DELETE FROM Navire WHERE IdNavire = @IdNavire;
GO

CREATE PROCEDURE Ps_GetBooking AS
SELECT b.IdBooking, b.NumBooking, b.DateBooking, b.DateEnlPrevue,
       b.IdClient, pcl.Nom AS Client, b.IdEcoOrganisme, peo.Nom AS EcoOrganisme,
       b.IdTransitaire, ptr.Nom AS Transitaire,
       b.IdPortDepart, pd.Libelle AS PortDepart, b.IdPortArrive, pa.Libelle AS PortArrive,
       b.IdEtatBooking, eb.Libelle AS EtatBooking, b.TranspMultimodal, b.Commentaire
FROM Booking b
LEFT JOIN Client cl ON cl.IdClient = b.IdClient
LEFT JOIN Personne pcl ON pcl.IdPersonne = cl.IdPersonne
LEFT JOIN Client eo ON eo.IdClient = b.IdEcoOrganisme
LEFT JOIN Personne peo ON peo.IdPersonne = eo.IdPersonne
LEFT JOIN Client tr ON tr.IdClient = b.IdTransitaire
LEFT JOIN Personne ptr ON ptr.IdPersonne = tr.IdPersonne
LEFT JOIN Port pd ON pd.IdPort = b.IdPortDepart
LEFT JOIN Port pa ON pa.IdPort = b.IdPortArrive
LEFT JOIN EtatBooking eb ON eb.IdEtatBooking = b.IdEtatBooking
WHERE (@IdBooking IS NULL OR b.IdBooking = @IdBooking)
ORDER BY b.IdBooking;
GO

CREATE PROCEDURE Ps_GetBookingRech AS
SELECT b.IdBooking, b.NumBooking, b.DateBooking, b.DateEnlPrevue,
       b.IdClient, pcl.Nom AS Client, b.IdEcoOrganisme, peo.Nom AS EcoOrganisme,
       b.IdTransitaire, ptr.Nom AS Transitaire,
       b.IdPortDepart, pd.Libelle AS PortDepart, b.IdPortArrive, pa.Libelle AS PortArrive,
       b.IdEtatBooking, eb.Libelle AS EtatBooking, b.TranspMultimodal, b.Commentaire
FROM Booking b
LEFT JOIN Client cl ON cl.IdClient = b.IdClient
LEFT JOIN Personne pcl ON pcl.IdPersonne = cl.IdPersonne
LEFT JOIN Client eo ON eo.IdClient = b.IdEcoOrganisme
LEFT JOIN Personne peo ON peo.IdPersonne = eo.IdPersonne
LEFT JOIN Client tr ON tr.IdClient = b.IdTransitaire
LEFT JOIN Personne ptr ON ptr.IdPersonne = tr.IdPersonne
LEFT JOIN Port pd ON pd.IdPort = b.IdPortDepart
LEFT JOIN Port pa ON pa.IdPort = b.IdPortArrive
LEFT JOIN EtatBooking eb ON eb.IdEtatBooking = b.IdEtatBooking
WHERE (@IdBooking IS NULL OR b.IdBooking = @IdBooking)
  AND (@IdClient IS NULL OR b.IdClient = @IdClient)
  AND (@IdEcoOrganisme IS NULL OR b.IdEcoOrganisme = @IdEcoOrganisme)
  AND (@IdTransitaire IS NULL OR b.IdTransitaire = @IdTransitaire)
  AND (@IdEtatBooking IS NULL OR b.IdEtatBooking = @IdEtatBooking)
  AND (@NumBooking IS NULL OR b.NumBooking LIKE '%' || @NumBooking || '%')
  AND (@DateDeb IS NULL OR b.DateBooking >= @DateDeb)
  AND (@DateFin IS NULL OR b.DateBooking <= @DateFin)
ORDER BY b.DateBooking, b.IdBooking;
GO

CREATE PROCEDURE Ps_AddBooking AS
INSERT INTO Booking (NumBooking, DateBooking, DateEnlPrevue, IdClient, IdEcoOrganisme,
    IdTransitaire, IdPortDepart, IdPortArrive, IdEtatBooking, TranspMultimodal, Commentaire)
VALUES (@NumBooking, @DateBooking, @DateEnlPrevue, @IdClient, @IdEcoOrganisme,
    @IdTransitaire, @IdPortDepart, @IdPortArrive, @IdEtatBooking, @TranspMultimodal, @Commentaire);
SELECT last_insert_rowid() AS IdBooking;
GO

CREATE PROCEDURE Ps_ModifBooking AS
UPDATE Booking SET NumBooking = @NumBooking, DateBooking = @DateBooking,
    DateEnlPrevue = @DateEnlPrevue, IdClient = @IdClient, IdEcoOrganisme = @IdEcoOrganisme,
    IdTransitaire = @IdTransitaire, IdPortDepart = @IdPortDepart, IdPortArrive = @IdPortArrive,
    IdEtatBooking = @IdEtatBooking, TranspMultimodal = @TranspMultimodal, Commentaire = @Commentaire
WHERE IdBooking = @IdBooking;
GO

CREATE PROCEDURE Ps_SuppBooking AS
DELETE FROM BookingConteneur WHERE IdBooking = @IdBooking;
DELETE FROM BookingTransporteur WHERE IdBooking = @IdBooking;
DELETE FROM Booking WHERE IdBooking = @IdBooking;
GO

CREATE PROCEDURE Ps_GetBookingConteneur AS
SELECT bc.IdBooking, bc.IdConteneur, c.IdTypeConteneur, tc.Libelle AS TypeConteneur,
       c.IdTypeMarchandise, tm.Libelle AS TypeMarchandise,
       c.IdGenreConteneur, gc.Libelle AS GenreConteneur,
       c.IdArticle, a.Libelle AS Article, c.NumConteneur
FROM BookingConteneur bc
JOIN Conteneur c ON c.IdConteneur = bc.IdConteneur
LEFT JOIN TypeConteneur tc ON tc.IdTypeConteneur = c.IdTypeConteneur
LEFT JOIN TypeMarchandise tm ON tm.IdTypeMarchandise = c.IdTypeMarchandise
LEFT JOIN GenreConteneur gc ON gc.IdGenreConteneur = c.IdGenreConteneur
LEFT JOIN Article a ON a.IdArticle = c.IdArticle
WHERE (@IdBooking IS NULL OR bc.IdBooking = @IdBooking)
  AND (@IdConteneur IS NULL OR bc.IdConteneur = @IdConteneur)
ORDER BY bc.IdBooking, c.NumConteneur;
GO

CREATE PROCEDURE Ps_AddBookingConteneur AS
INSERT INTO BookingConteneur (IdBooking, IdConteneur) VALUES (@IdBooking, @IdConteneur);
GO

CREATE PROCEDURE Ps_SuppBookingConteneur AS
DELETE FROM BookingConteneur WHERE IdBooking = @IdBooking AND IdConteneur = @IdConteneur;
GO

CREATE PROCEDURE Ps_GetBookingTransporteur AS
SELECT bt.IdBookTransp, bt.IdBooking, bt.NumLigne, bt.IdModeTransport, mt.Libelle AS ModeTransport,
       bt.IdTransporteur, ptr.Nom AS Transporteur
FROM BookingTransporteur bt
LEFT JOIN ModeTransport mt ON mt.IdModeTransport = bt.IdModeTransport
LEFT JOIN Transporteur tr ON tr.IdTransporteur = bt.IdTransporteur
LEFT JOIN Personne ptr ON ptr.IdPersonne = tr.IdPersonne
WHERE (@IdBookTransp IS NULL OR bt.IdBookTransp = @IdBookTransp)
  AND (@IdBooking IS NULL OR bt.IdBooking = @IdBooking)
ORDER BY bt.IdBooking, bt.NumLigne;
GO

CREATE PROCEDURE Ps_AddBookingTransporteur AS
INSERT INTO BookingTransporteur (IdBooking, NumLigne, IdModeTransport, IdTransporteur)
VALUES (@IdBooking, @NumLigne, @IdModeTransport, @IdTransporteur);
SELECT last_insert_rowid() AS IdBookTransp;
GO

CREATE PROCEDURE Ps_ModifBookingTransporteur AS
UPDATE BookingTransporteur SET NumLigne = @NumLigne, IdModeTransport = @IdModeTransport,
    IdTransporteur = @IdTransporteur
WHERE IdBookTransp = @IdBookTransp;
GO

CREATE PROCEDURE Ps_SuppBookingTransporteur AS
DELETE FROM BookingTransporteur WHERE IdBookTransp = @IdBookTransp;
GO

CREATE PROCEDURE Ps_GetConteneur AS
SELECT * FROM VueConteneur
WHERE (@IdConteneur IS NULL OR IdConteneur = @IdConteneur)
ORDER BY IdConteneur;
GO

CREATE PROCEDURE Ps_AddConteneur AS
INSERT INTO Conteneur (IdUtilisateur, IdTypeMarchandise, NumConteneur, NumPlomb, NumScelle1,
    NumScelle2, DateEmpotage, IdTransporteur, IdClient, IdTiersPayant, IdTypeConteneur,
    IdGenreConteneur, Cloture, IdPesee, IdLivraisonIn, IdLivraisonOut, IdFacture, Import,
    IdArticle, IdCodeDouanier, IdEtatConteneur, Vente, MntVente)
VALUES (@IdUtilisateur, @IdTypeMarchandise, @NumConteneur, @NumPlomb, @NumScelle1,
    @NumScelle2, @DateEmpotage, @IdTransporteur, @IdClient, @IdTiersPayant, @IdTypeConteneur,
    @IdGenreConteneur, COALESCE(@Cloture, 0), @IdPesee, @IdLivraisonIn, @IdLivraisonOut,
    @IdFacture, COALESCE(@Import, 0), @IdArticle, @IdCodeDouanier, @IdEtatConteneur,
    COALESCE(@Vente, 0), @MntVente);
SELECT last_insert_rowid() AS IdConteneur;
GO

CREATE PROCEDURE Ps_ModifConteneur AS
UPDATE Conteneur SET IdUtilisateur = @IdUtilisateur, NumConteneur = @NumConteneur,
    NumPlomb = @NumPlomb, NumScelle1 = @NumScelle1, NumScelle2 = @NumScelle2,
    DateEmpotage = @DateEmpotage, IdTransporteur = @IdTransporteur, IdClient = @IdClient,
    IdTiersPayant = @IdTiersPayant, IdTypeConteneur = @IdTypeConteneur,
    IdGenreConteneur = @IdGenreConteneur, IdTypeMarchandise = @IdTypeMarchandise,
    Cloture = COALESCE(@Cloture, 0), IdPesee = @IdPesee, IdLivraisonIn = @IdLivraisonIn,
    IdLivraisonOut = @IdLivraisonOut, IdFacture = @IdFacture, Import = COALESCE(@Import, 0),
    IdArticle = @IdArticle, IdCodeDouanier = @IdCodeDouanier, IdEtatConteneur = @IdEtatConteneur,
    Vente = COALESCE(@Vente, 0), MntVente = @MntVente
WHERE IdConteneur = @IdConteneur;
GO

CREATE PROCEDURE Ps_SuppConteneur AS
DELETE FROM ConteneurArticle WHERE IdConteneur = @IdConteneur;
DELETE FROM ConteneurOrdreTransport WHERE IdConteneur = @IdConteneur;
DELETE FROM ConteneurProductionDetail WHERE IdConteneur = @IdConteneur;
DELETE FROM BookingConteneur WHERE IdConteneur = @IdConteneur;
DELETE FROM Conteneur WHERE IdConteneur = @IdConteneur;
GO

CREATE PROCEDURE Ps_VerifSuppConteneur AS
SELECT CASE WHEN c.IdFacture IS NOT NULL OR c.IdLivraisonOut IS NOT NULL
                 OR EXISTS (SELECT 1 FROM BookingConteneur bc WHERE bc.IdConteneur = c.IdConteneur)
            THEN 0 ELSE 1 END AS Reponse,
       CASE WHEN c.IdFacture IS NOT NULL THEN 'Le conteneur est facturé.'
            WHEN c.IdLivraisonOut IS NOT NULL THEN 'Le conteneur est sorti par une livraison.'
            WHEN EXISTS (SELECT 1 FROM BookingConteneur bc WHERE bc.IdConteneur = c.IdConteneur)
            THEN 'Le conteneur est rattaché à un booking.'
            ELSE 'Le conteneur peut être supprimé.' END AS Text
FROM (SELECT @IdConteneur AS Id) p
LEFT JOIN Conteneur c ON c.IdConteneur = p.Id;
GO

CREATE PROCEDURE Ps_GetConteneurEnEmpotage AS
SELECT * FROM VueConteneur
WHERE COALESCE(Cloture, 0) = 0
  AND (@IdTypeMarchandise IS NULL OR IdTypeMarchandise = @IdTypeMarchandise)
ORDER BY DateEmpotage, IdConteneur;
GO

CREATE PROCEDURE Ps_GetConteneurEnSortie AS
SELECT * FROM VueConteneur
WHERE Cloture = 1 AND IdLivraisonOut IS NULL
  AND (@IdTypeMarchandise IS NULL OR IdTypeMarchandise = @IdTypeMarchandise)
  AND (@Import IS NULL OR COALESCE(Import, 0) = @Import)
ORDER BY DateEmpotage, IdConteneur;
GO

CREATE PROCEDURE Ps_GetConteneurLiv AS
SELECT * FROM VueConteneur
WHERE (@IdLivraison IS NULL OR IdLivraisonIn = @IdLivraison OR IdLivraisonOut = @IdLivraison)
ORDER BY IdConteneur;
GO

CREATE PROCEDURE Ps_GetConteneurPesee AS
SELECT * FROM VueConteneur
WHERE (@IdPesee IS NULL OR IdPesee = @IdPesee)
ORDER BY IdConteneur;
GO

CREATE PROCEDURE Ps_GetConteneurPrBooking AS
SELECT v.* FROM VueConteneur v
WHERE (@IdBooking IS NULL
       OR EXISTS (SELECT 1 FROM BookingConteneur bc WHERE bc.IdConteneur = v.IdConteneur AND bc.IdBooking = @IdBooking))
ORDER BY v.NumConteneur;
GO

CREATE PROCEDURE Ps_GetConteneurRech AS
SELECT * FROM VueConteneur
WHERE (@IdTransporteur IS NULL OR IdTransporteur = @IdTransporteur)
  AND (@IdClient IS NULL OR IdClient = @IdClient)
  AND (@IdUtilisateur IS NULL OR IdUtilisateur = @IdUtilisateur)
  AND (@IdTiersPayant IS NULL OR IdTiersPayant = @IdTiersPayant)
  AND (@IdRevendeur IS NULL OR IdRevendeur = @IdRevendeur)
  AND (@IdArticle IS NULL OR IdArticle = @IdArticle
       OR EXISTS (SELECT 1 FROM ConteneurArticle ca WHERE ca.IdConteneur = VueConteneur.IdConteneur AND ca.IdArticle = @IdArticle))
  AND (@IdConteneur IS NULL OR IdConteneur = @IdConteneur)
  AND (@IdFacture IS NULL OR IdFacture = @IdFacture)
  AND (@NumConteneur IS NULL OR NumConteneur LIKE '%' || @NumConteneur || '%')
  AND (@DateDebut IS NULL OR DateEmpotage >= @DateDebut)
  AND (@DateFin IS NULL OR DateEmpotage <= @DateFin)
ORDER BY DateEmpotage, IdConteneur;
GO

CREATE PROCEDURE Ps_GetConteneurSansFacture AS
SELECT * FROM VueConteneur
WHERE IdFacture IS NULL
  AND (@IdClient IS NULL OR IdClient = @IdClient)
  AND (@IdTransporteur IS NULL OR IdTransporteur = @IdTransporteur)
  AND (@IdArticle IS NULL OR IdArticle = @IdArticle)
  AND (@IdSociete IS NULL OR IdSociete = @IdSociete)
  AND (@DateDeb IS NULL OR DateEmpotage >= @DateDeb)
  AND (@DateFin IS NULL OR DateEmpotage <= @DateFin)
ORDER BY DateEmpotage, IdConteneur;
GO

CREATE PROCEDURE Ps_GetConteneurArticle AS
SELECT ca.IdConteneur, ca.IdArticle, ca.IdStock, a.Libelle AS Article, ca.Tonnage, ca.Pourcentage
FROM ConteneurArticle ca
LEFT JOIN Article a ON a.IdArticle = ca.IdArticle
WHERE (@IdConteneur IS NULL OR ca.IdConteneur = @IdConteneur)
  AND (@IdArticle IS NULL OR ca.IdArticle = @IdArticle)
ORDER BY ca.IdConteneur, a.Libelle;
GO

CREATE PROCEDURE Ps_AddConteneurArticle AS
INSERT INTO ConteneurArticle (IdConteneur, IdArticle, Tonnage, Pourcentage, IdStock)
VALUES (@IdConteneur, @IdArticle, @Tonnage, @Pourcentage, @IdStock);
GO

CREATE PROCEDURE Ps_ModifConteneurArticle AS
UPDATE ConteneurArticle SET Tonnage = @Tonnage, Pourcentage = @Pourcentage
WHERE IdConteneur = @IdConteneur AND IdArticle = @IdArticle;
GO

CREATE PROCEDURE Ps_SuppConteneurArticle AS
DELETE FROM ConteneurArticle WHERE IdConteneur = @IdConteneur AND IdArticle = @IdArticle;
GO

CREATE PROCEDURE Ps_GetConteneurOrdreTransport AS
SELECT cot.IdConteneur, ot.*
FROM ConteneurOrdreTransport cot
JOIN OrdreTransport ot ON ot.IdOT = cot.IdOT
WHERE (@IdConteneur IS NULL OR cot.IdConteneur = @IdConteneur)
  AND (@IdOT IS NULL OR cot.IdOT = @IdOT)
ORDER BY cot.IdConteneur, cot.IdOT;
GO

CREATE PROCEDURE Ps_AddConteneurOrdreTransport AS
INSERT INTO ConteneurOrdreTransport (IdConteneur, IdOT) VALUES (@IdConteneur, @IdOT);
GO

CREATE PROCEDURE Ps_SuppConteneurOrdreTransport AS
DELETE FROM ConteneurOrdreTransport WHERE IdConteneur = @IdConteneur AND IdOT = @IdOT;
GO

CREATE PROCEDURE Ps_GetConteneurProductionDetail AS
SELECT cpd.IdConteneur, cpd.IdProductionDetail, pd.IdProduction, pr.NumProduction, pr.DateDebut,
       pd.NumProdDetail, pd.NumManuel, pd.NumScelle, pd.CodeBar, pd.Quantite, pd.Tonnage,
       pd.IdArticle, a.Libelle AS Article, pd.IdTypeContenant, tc.Libelle AS TypeContenant,
       pr.IdChaineProd, cp.Libelle AS ChaineProduction, cpd.IdStock, pd.Commentaire
FROM ConteneurProductionDetail cpd
LEFT JOIN ProductionDetail pd ON pd.IdProductionDetail = cpd.IdProductionDetail
LEFT JOIN Production pr ON pr.IdProduction = pd.IdProduction
LEFT JOIN Article a ON a.IdArticle = pd.IdArticle
LEFT JOIN TypeContenant tc ON tc.IdTypeContenant = pd.IdTypeContenant
LEFT JOIN ChaineProduction cp ON cp.IdChaineProd = pr.IdChaineProd
WHERE (@IdConteneur IS NULL OR cpd.IdConteneur = @IdConteneur)
  AND (@IdProductionDetail IS NULL OR cpd.IdProductionDetail = @IdProductionDetail)
ORDER BY cpd.IdConteneur, cpd.IdProductionDetail;
GO

CREATE PROCEDURE Ps_AddConteneurProductionDetail AS
INSERT INTO ConteneurProductionDetail (IdConteneur, IdProductionDetail, IdStock)
VALUES (@IdConteneur, @IdProductionDetail, @IdStock);
GO

CREATE PROCEDURE Ps_SuppConteneurProductionDetail AS
DELETE FROM ConteneurProductionDetail
WHERE IdConteneur = @IdConteneur AND IdProductionDetail = @IdProductionDetail;
GO

CREATE PROCEDURE Ps_GetLivraison AS
SELECT * FROM VueLivraison
WHERE (@IdLivraison IS NULL OR IdLivraison = @IdLivraison)
  AND (@IdFacture IS NULL OR IdFacture = @IdFacture)
  AND (@IdPeseeEntree IS NULL OR IdPeseeEntree = @IdPeseeEntree)
  AND (@IdPeseeSortie IS NULL OR IdPeseeSortie = @IdPeseeSortie)
ORDER BY IdLivraison;
GO

CREATE PROCEDURE Ps_AddLivraison AS
INSERT INTO Livraison (IdSociete, Valide, Recalifie, Complete, IdUtilisateur, IdPeseeEntree,
    IdPeseeSortie, IdTiersPayant, IdRevendeur, IdEtatChargement, Commentaire, NumLivraison,
    SaisiePourcentage, DateLivraison)
VALUES (@IdSociete, COALESCE(@Valide, 0), COALESCE(@Recalifie, 0), COALESCE(@Complete, 0),
    @IdUtilisateur, @IdPeseeEntree, @IdPeseeSortie, @IdTiersPayant, @IdRevendeur,
    @IdEtatChargement, @Commentaire, @NumLivraison, COALESCE(@SaisiePourcentage, 0),
    @DateLivraison);
SELECT last_insert_rowid() AS IdLivraison;
GO

CREATE PROCEDURE Ps_ModifLivraison AS
UPDATE Livraison SET IdFacture = @IdFacture, DateLivraison = @DateLivraison,
    Valide = COALESCE(@Valide, 0), Recalifie = COALESCE(@Recalifie, 0),
    Complete = COALESCE(@Complete, 0), IdUtilisateur = @IdUtilisateur,
    IdPeseeEntree = @IdPeseeEntree, IdPeseeSortie = @IdPeseeSortie,
    IdTiersPayant = @IdTiersPayant, IdRevendeur = @IdRevendeur,
    IdEtatChargement = @IdEtatChargement, Commentaire = @Commentaire,
    ExportSage = COALESCE(@ExportSage, 0), DateExportSage = @DateExportSage,
    SaisiePourcentage = COALESCE(@SaisiePourcentage, 0)
WHERE IdLivraison = @IdLivraison;
GO

CREATE PROCEDURE Ps_SuppLivraison AS
DELETE FROM LivraisonContenant WHERE IdLivraison = @IdLivraison;
DELETE FROM Livraison WHERE IdLivraison = @IdLivraison;
GO

CREATE PROCEDURE Ps_VerifSuppLivraison AS
SELECT CASE WHEN l.IdFacture IS NOT NULL
                 OR EXISTS (SELECT 1 FROM Conteneur c WHERE c.IdLivraisonIn = l.IdLivraison OR c.IdLivraisonOut = l.IdLivraison)
            THEN 0 ELSE 1 END AS Reponse,
       CASE WHEN l.IdFacture IS NOT NULL THEN 'La livraison est facturée.'
            WHEN EXISTS (SELECT 1 FROM Conteneur c WHERE c.IdLivraisonIn = l.IdLivraison OR c.IdLivraisonOut = l.IdLivraison)
            THEN 'Des conteneurs sont rattachés à la livraison.'
            ELSE 'La livraison peut être supprimée.' END AS Text
FROM (SELECT @IdLivraison AS Id) p
LEFT JOIN Livraison l ON l.IdLivraison = p.Id;
GO

CREATE PROCEDURE Ps_GetLivraisonContenant AS
SELECT lc.IdLivraison, l.NumLivraison, lc.IdContenant, ct.NumContenant, ct.NumSerie,
       ct.IdTypeContenant, tc.Libelle AS TypeContenant, lc.Poids
FROM LivraisonContenant lc
JOIN Livraison l ON l.IdLivraison = lc.IdLivraison
LEFT JOIN Contenant ct ON ct.IdContenant = lc.IdContenant
LEFT JOIN TypeContenant tc ON tc.IdTypeContenant = ct.IdTypeContenant
WHERE (@IdLivraison IS NULL OR lc.IdLivraison = @IdLivraison)
  AND (@IdContenant IS NULL OR lc.IdContenant = @IdContenant)
  AND (@IdSociete IS NULL OR l.IdSociete = @IdSociete)
ORDER BY lc.IdLivraison, ct.NumContenant;
GO

CREATE PROCEDURE Ps_AddLivraisonContenant AS
INSERT INTO LivraisonContenant (IdContenant, IdLivraison, Poids) VALUES (@IdContenant, @IdLivraison, @Poids);
GO

CREATE PROCEDURE Ps_SuppLivraisonContenant AS
DELETE FROM LivraisonContenant WHERE IdContenant = @IdContenant AND IdLivraison = @IdLivraison;
GO

CREATE PROCEDURE Ps_GetLivraisonEnSortie AS
SELECT IdLivraison, NumLivraison, DateLivraison, IdPeseeEntree, IdClient, Client,
       IdTransporteur, Transporteur, IdVehicule, Vehicule, PoidsEntree
FROM VueLivraison
WHERE IdPeseeEntree IS NOT NULL AND IdPeseeSortie IS NULL
ORDER BY IdLivraison;
GO

CREATE PROCEDURE Ps_GetLivraisonRech AS
SELECT * FROM VueLivraison
WHERE (@IdTransporteur IS NULL OR IdTransporteur = @IdTransporteur)
  AND (@IdClient IS NULL OR IdClient = @IdClient)
  AND (@IdUtilisateur IS NULL OR IdUtilisateur = @IdUtilisateur)
  AND (@IdTiersPayant IS NULL OR IdTiersPayant = @IdTiersPayant)
  AND (@IdRevendeur IS NULL OR IdRevendeur = @IdRevendeur)
  AND (@IdOT IS NULL OR EXISTS (SELECT 1 FROM OrdreTransport ot WHERE ot.IdOT = @IdOT AND ot.IdLivraison = VueLivraison.IdLivraison))
  AND (@IdArticle IS NULL OR IdArticle = @IdArticle
       OR EXISTS (SELECT 1 FROM OrdreTransport ot WHERE ot.IdLivraison = VueLivraison.IdLivraison AND ot.IdArticle = @IdArticle))
  AND (@NumLivraison IS NULL OR NumLivraison LIKE '%' || @NumLivraison || '%')
  AND (@DateDebut IS NULL OR DateLivraison >= @DateDebut)
  AND (@DateFin IS NULL OR DateLivraison <= @DateFin)
  AND (@IdSensPesee IS NULL OR IdSensPesee = @IdSensPesee)
  AND (@IdTypePesee IS NULL OR IdTypePesee = @IdTypePesee)
  AND (@IdVehicule IS NULL OR IdVehicule = @IdVehicule)
  AND (@IdCircuit IS NULL OR IdCircuit = @IdCircuit)
ORDER BY DateLivraison, IdLivraison;
GO

CREATE PROCEDURE Ps_GetLivraisonRechExport AS
SELECT * FROM VueLivraison
WHERE (@IdTransporteur IS NULL OR IdTransporteur = @IdTransporteur)
  AND (@IdClient IS NULL OR IdClient = @IdClient)
  AND (@IdUtilisateur IS NULL OR IdUtilisateur = @IdUtilisateur)
  AND (@DateDebut IS NULL OR DateLivraison >= @DateDebut)
  AND (@DateFin IS NULL OR DateLivraison <= @DateFin)
  AND (@ExportSage IS NULL OR COALESCE(ExportSage, 0) = @ExportSage)
ORDER BY DateLivraison, IdLivraison;
GO

CREATE PROCEDURE Ps_GetLivraisonSansFacture AS
SELECT * FROM VueLivraison
WHERE IdFacture IS NULL
  AND (@IdClient IS NULL OR IdClient = @IdClient)
  AND (@IdTransporteur IS NULL OR IdTransporteur = @IdTransporteur)
  AND (@IdArticle IS NULL OR IdArticle = @IdArticle
       OR EXISTS (SELECT 1 FROM OrdreTransport ot WHERE ot.IdLivraison = VueLivraison.IdLivraison AND ot.IdArticle = @IdArticle))
  AND (@IdSociete IS NULL OR IdSociete = @IdSociete)
  AND (@DateDeb IS NULL OR DateLivraison >= @DateDeb)
  AND (@DateFin IS NULL OR DateLivraison <= @DateFin)
  AND (@IdSensPesee IS NULL OR IdSensPesee = @IdSensPesee)
ORDER BY DateLivraison, IdLivraison;
GO
