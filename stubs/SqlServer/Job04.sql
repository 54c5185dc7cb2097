-- Transporteurs, chauffeurs et véhicules : tables et procédures (mêmes conventions que
-- AccesDB.sql). Un transporteur et un chauffeur sont des Personnes (IdPersonne).

CREATE TABLE ModeTransport (
    IdModeTransport INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

INSERT INTO ModeTransport (Libelle) VALUES ('Route'), ('Fer'), ('Fluvial'), ('Maritime'), ('Aérien');
GO

CREATE TABLE Transporteur (
    IdTransporteur INTEGER PRIMARY KEY,
    IdSociete INT,
    IdPersonne INT,
    NumRecepisse VARCHAR(50),
    DateLimiteValid DATETIME,
    IdModeTransport INT,
    IdGIP INT,
    IdSage VARCHAR(50),
    CodeID VARCHAR(50),
    Actif BIT DEFAULT 1,
    ActifExtranet BIT,
    LoginExtranet VARCHAR(50),
    PwdExtranet VARCHAR(50)
);
GO

CREATE TABLE Chauffeur (
    IdChauffeur INTEGER PRIMARY KEY,
    IdPersonne INT,
    IdSociete INT,
    IdTransporteur INT,
    Actif BIT DEFAULT 1
);
GO

CREATE TABLE TransporteurChauffeur (
    IdTransporteur INT,
    IdChauffeur INT
);
GO

CREATE TABLE TransporteurContenant (
    IdTransporteur INT,
    IdContenant INT
);
GO

CREATE TABLE CategorieVehicule (
    IdCategorieVehicule INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE GenreVehicule (
    IdGenreVehicule INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE MarqueVehicule (
    IdMarqueVehicule INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE Vehicule (
    IdVehicule INTEGER PRIMARY KEY,
    IdSociete INT,
    IdMarqueVehicule INT,
    IdGenreVehicule INT,
    IdCategorieVehicule INT,
    Modele VARCHAR(50),
    Poids DECIMAL(18,4),
    Immatriculation VARCHAR(50),
    NumSerie VARCHAR(100),
    AnneeModele VARCHAR(10),
    Epave BIT,
    CarteGrise BIT,
    Actif BIT DEFAULT 1
);
GO

CREATE TABLE TransporteurVehicule (
    IdVehicule INT,
    IdTransporteur INT,
    IdChauffeur INT
);
GO

CREATE PROCEDURE Ps_GetModeTransport AS
SELECT IdModeTransport, Libelle FROM ModeTransport ORDER BY IdModeTransport;
GO

CREATE PROCEDURE Ps_GetCategorieVehicule AS
SELECT IdCategorieVehicule, Libelle FROM CategorieVehicule ORDER BY Libelle;
GO

CREATE PROCEDURE Ps_AddCategorieVehicule AS
INSERT INTO CategorieVehicule (Libelle) VALUES (@Libelle);
SELECT last_insert_rowid() AS IdCategorieVehicule;
GO

CREATE PROCEDURE Ps_ModifCategorieVehicule AS
UPDATE CategorieVehicule SET Libelle = @Libelle WHERE IdCategorieVehicule = @IdCategorieVehicule;
GO

CREATE PROCEDURE Ps_SuppCategorieVehicule AS
DELETE FROM CategorieVehicule WHERE IdCategorieVehicule = @IdCategorieVehicule;
GO

CREATE PROCEDURE Ps_GetGenreVehicule AS
SELECT IdGenreVehicule, Libelle FROM GenreVehicule ORDER BY Libelle;
GO

CREATE PROCEDURE Ps_AddGenreVehicule AS
INSERT INTO GenreVehicule (Libelle) VALUES (@Libelle);
SELECT last_insert_rowid() AS IdGenreVehicule;
GO

CREATE PROCEDURE Ps_ModifGenreVehicule AS
UPDATE GenreVehicule SET Libelle = @Libelle WHERE IdGenreVehicule = @IdGenreVehicule;
GO

CREATE PROCEDURE Ps_SuppGenreVehicule AS
DELETE FROM GenreVehicule WHERE IdGenreVehicule = @IdGenreVehicule;
GO

CREATE PROCEDURE Ps_GetMarqueVehicule AS
SELECT IdMarqueVehicule, Libelle FROM MarqueVehicule ORDER BY Libelle;
GO

CREATE PROCEDURE Ps_AddMarqueVehicule AS
INSERT INTO MarqueVehicule (Libelle) VALUES (@Libelle);
SELECT last_insert_rowid() AS IdMarqueVehicule;
GO

CREATE PROCEDURE Ps_ModifMarqueVehicule AS
UPDATE MarqueVehicule SET Libelle = @Libelle WHERE IdMarqueVehicule = @IdMarqueVehicule;
GO

CREATE PROCEDURE Ps_SuppMarqueVehicule AS
DELETE FROM MarqueVehicule WHERE IdMarqueVehicule = @IdMarqueVehicule;
GO

-- Transporteur : le libellé est le nom (et prénom) de sa Personne.
CREATE PROCEDURE Ps_GetTransporteur AS
SELECT t.IdTransporteur, t.IdPersonne, t.IdSociete, p.IdTitre, p.IdFormeJurid, p.Nom, p.Prenom,
       TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Transporteur,
       t.NumRecepisse, t.DateLimiteValid, t.IdModeTransport, t.IdSage, t.IdGIP, t.Actif, t.CodeID,
       t.LoginExtranet, t.PwdExtranet, t.ActifExtranet
FROM Transporteur t LEFT JOIN Personne p ON p.IdPersonne = t.IdPersonne
WHERE (@IdTransporteur IS NULL OR t.IdTransporteur = @IdTransporteur)
  AND (@IdSociete IS NULL OR t.IdSociete = @IdSociete)
  AND (@Actif IS NULL OR t.Actif = @Actif)
  AND (@Nom IS NULL OR p.Nom LIKE '%' || @Nom || '%' OR p.Prenom LIKE '%' || @Nom || '%')
ORDER BY p.Nom, p.Prenom, t.IdTransporteur;
GO

CREATE PROCEDURE Ps_AddTransporteur AS
INSERT INTO Transporteur (IdSociete, IdPersonne, NumRecepisse, DateLimiteValid, IdModeTransport,
    IdGIP, IdSage, Actif, ActifExtranet, LoginExtranet, PwdExtranet)
VALUES (@IdSociete, @IdPersonne, @NumRecepisse, @DateLimiteValid, @IdModeTransport,
    @IdGIP, @IdSage, 1, @ActifExtranet, @LoginExtranet, @PwdExtranet);
SELECT last_insert_rowid() AS IdTransporteur;
GO

CREATE PROCEDURE Ps_ModifTransporteur AS
UPDATE Transporteur SET IdPersonne = @IdPersonne, NumRecepisse = @NumRecepisse,
    DateLimiteValid = @DateLimiteValid, IdModeTransport = @IdModeTransport, IdGIP = @IdGIP,
    IdSage = @IdSage, Actif = @Actif, ActifExtranet = @ActifExtranet,
    LoginExtranet = @LoginExtranet, PwdExtranet = @PwdExtranet
WHERE IdTransporteur = @IdTransporteur;
GO

CREATE PROCEDURE Ps_SuppTransporteur AS
DELETE FROM Transporteur WHERE IdTransporteur = @IdTransporteur;
GO

-- Chauffeur : une Personne rattachée à un transporteur (IdTransporteur) ou liée par
-- TransporteurChauffeur.
CREATE PROCEDURE Ps_GetChauffeur AS
SELECT c.IdChauffeur, c.IdPersonne, c.IdSociete, c.IdTransporteur,
       TRIM(COALESCE(pt.Nom, '') || ' ' || COALESCE(pt.Prenom, '')) AS Transporteur,
       p.IdTitre, p.IdFormeJurid, p.PersPhysique, p.Nom, p.Prenom,
       TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Chauffeur,
       p.Siren, p.Siret, p.NAF, c.Actif
FROM Chauffeur c
LEFT JOIN Personne p ON p.IdPersonne = c.IdPersonne
LEFT JOIN Transporteur t ON t.IdTransporteur = c.IdTransporteur
LEFT JOIN Personne pt ON pt.IdPersonne = t.IdPersonne
WHERE (@IdChauffeur IS NULL OR c.IdChauffeur = @IdChauffeur)
  AND (@IdTransporteur IS NULL OR c.IdTransporteur = @IdTransporteur
       OR EXISTS (SELECT 1 FROM TransporteurChauffeur tc
                  WHERE tc.IdChauffeur = c.IdChauffeur AND tc.IdTransporteur = @IdTransporteur))
  AND (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
  AND (@Actif IS NULL OR c.Actif = @Actif)
  AND (@Nom IS NULL OR p.Nom LIKE '%' || @Nom || '%' OR p.Prenom LIKE '%' || @Nom || '%')
ORDER BY p.Nom, p.Prenom, c.IdChauffeur;
GO

CREATE PROCEDURE Ps_AddChauffeur AS
INSERT INTO Chauffeur (IdPersonne, IdTransporteur, IdSociete, Actif)
VALUES (@IdPersonne, @IdTransporteur, @IdSociete, 1);
SELECT last_insert_rowid() AS IdChauffeur;
GO

CREATE PROCEDURE Ps_ModifChauffeur AS
UPDATE Chauffeur SET IdPersonne = @IdPersonne, IdTransporteur = @IdTransporteur, Actif = @Actif
WHERE IdChauffeur = @IdChauffeur;
GO

CREATE PROCEDURE Ps_SuppChauffeur AS
DELETE FROM Chauffeur WHERE IdChauffeur = @IdChauffeur;
GO

CREATE PROCEDURE Ps_GetTransporteurChauffeur AS
SELECT tc.IdTransporteur,
       TRIM(COALESCE(pt.Nom, '') || ' ' || COALESCE(pt.Prenom, '')) AS Transporteur,
       tc.IdChauffeur,
       TRIM(COALESCE(pc.Nom, '') || ' ' || COALESCE(pc.Prenom, '')) AS Chauffeur,
       t.IdSociete
FROM TransporteurChauffeur tc
LEFT JOIN Transporteur t ON t.IdTransporteur = tc.IdTransporteur
LEFT JOIN Personne pt ON pt.IdPersonne = t.IdPersonne
LEFT JOIN Chauffeur c ON c.IdChauffeur = tc.IdChauffeur
LEFT JOIN Personne pc ON pc.IdPersonne = c.IdPersonne
WHERE (@IdTransporteur IS NULL OR tc.IdTransporteur = @IdTransporteur)
  AND (@IdChauffeur IS NULL OR tc.IdChauffeur = @IdChauffeur)
  AND (@IdSociete IS NULL OR t.IdSociete = @IdSociete)
ORDER BY Transporteur, Chauffeur;
GO

CREATE PROCEDURE Ps_AddTransporteurChauffeur AS
INSERT INTO TransporteurChauffeur (IdChauffeur, IdTransporteur) VALUES (@IdChauffeur, @IdTransporteur);
GO

CREATE PROCEDURE Ps_SuppTransporteurChauffeur AS
DELETE FROM TransporteurChauffeur WHERE IdChauffeur = @IdChauffeur AND IdTransporteur = @IdTransporteur;
GO

CREATE PROCEDURE Ps_GetTransporteurContenant AS
SELECT tc.IdTransporteur,
       TRIM(COALESCE(pt.Nom, '') || ' ' || COALESCE(pt.Prenom, '')) AS Transporteur,
       tc.IdContenant, co.NumContenant, co.NumSerie, co.IdTypeContenant, ty.Libelle AS TypeContenant
FROM TransporteurContenant tc
LEFT JOIN Transporteur t ON t.IdTransporteur = tc.IdTransporteur
LEFT JOIN Personne pt ON pt.IdPersonne = t.IdPersonne
LEFT JOIN Contenant co ON co.IdContenant = tc.IdContenant
LEFT JOIN TypeContenant ty ON ty.IdTypeContenant = co.IdTypeContenant
WHERE (@IdTransporteur IS NULL OR tc.IdTransporteur = @IdTransporteur)
  AND (@IdContenant IS NULL OR tc.IdContenant = @IdContenant)
  AND (@IdSociete IS NULL OR t.IdSociete = @IdSociete)
ORDER BY Transporteur, co.NumContenant;
GO

CREATE PROCEDURE Ps_AddTransporteurContenant AS
INSERT INTO TransporteurContenant (IdTransporteur, IdContenant) VALUES (@IdTransporteur, @IdContenant);
GO

CREATE PROCEDURE Ps_SuppTransporteurContenant AS
DELETE FROM TransporteurContenant WHERE IdContenant = @IdContenant AND IdTransporteur = @IdTransporteur;
GO

-- Véhicule : le libellé est l'immatriculation ; son transporteur et son chauffeur viennent du
-- lien TransporteurVehicule.
CREATE PROCEDURE Ps_GetTransporteurVehicule AS
SELECT tv.IdVehicule, v.IdSociete, tv.IdTransporteur,
       TRIM(COALESCE(pt.Nom, '') || ' ' || COALESCE(pt.Prenom, '')) AS Transporteur,
       tv.IdChauffeur,
       TRIM(COALESCE(pc.Nom, '') || ' ' || COALESCE(pc.Prenom, '')) AS Chauffeur,
       m.Libelle AS Marque, v.Modele, v.Immatriculation, v.Poids, v.Immatriculation AS Vehicule,
       v.Actif
FROM TransporteurVehicule tv
LEFT JOIN Vehicule v ON v.IdVehicule = tv.IdVehicule
LEFT JOIN MarqueVehicule m ON m.IdMarqueVehicule = v.IdMarqueVehicule
LEFT JOIN Transporteur t ON t.IdTransporteur = tv.IdTransporteur
LEFT JOIN Personne pt ON pt.IdPersonne = t.IdPersonne
LEFT JOIN Chauffeur c ON c.IdChauffeur = tv.IdChauffeur
LEFT JOIN Personne pc ON pc.IdPersonne = c.IdPersonne
WHERE (@IdTransporteur IS NULL OR tv.IdTransporteur = @IdTransporteur)
  AND (@IdVehicule IS NULL OR tv.IdVehicule = @IdVehicule)
  AND (@IdSociete IS NULL OR v.IdSociete = @IdSociete)
ORDER BY v.Immatriculation;
GO

CREATE PROCEDURE Ps_AddTransporteurVehicule AS
INSERT INTO TransporteurVehicule (IdVehicule, IdTransporteur, IdChauffeur)
VALUES (@IdVehicule, @IdTransporteur, @IdChauffeur);
GO

CREATE PROCEDURE Ps_ModifTransporteurVehicule AS
UPDATE TransporteurVehicule SET IdChauffeur = @IdChauffeur
WHERE IdVehicule = @IdVehicule AND IdTransporteur = @IdTransporteur;
GO

CREATE PROCEDURE Ps_SuppTransporteurVehicule AS
DELETE FROM TransporteurVehicule WHERE IdVehicule = @IdVehicule AND IdTransporteur = @IdTransporteur;
GO

-- Le chauffeur d'un véhicule est celui de son premier lien TransporteurVehicule qui répond aux
-- filtres transporteur et chauffeur ; un filtre posé écarte les véhicules sans tel lien.
CREATE PROCEDURE Ps_GetVehicule AS
SELECT v.IdVehicule, v.IdSociete, v.Immatriculation, v.IdMarqueVehicule, m.Libelle AS Marque,
       v.Modele, v.Poids, v.Actif, tv.IdChauffeur,
       TRIM(COALESCE(pc.Nom, '') || ' ' || COALESCE(pc.Prenom, '')) AS Chauffeur,
       v.IdGenreVehicule, g.Libelle AS GenreVehicule, v.IdCategorieVehicule,
       ca.Libelle AS CategorieVehicule, v.NumSerie, v.AnneeModele, v.Epave, v.CarteGrise
FROM Vehicule v
LEFT JOIN TransporteurVehicule tv ON tv.rowid = (SELECT MIN(x.rowid) FROM TransporteurVehicule x
    WHERE x.IdVehicule = v.IdVehicule
      AND (@IdTransporteur IS NULL OR x.IdTransporteur = @IdTransporteur)
      AND (@IdChauffeur IS NULL OR x.IdChauffeur = @IdChauffeur))
LEFT JOIN Chauffeur c ON c.IdChauffeur = tv.IdChauffeur
LEFT JOIN Personne pc ON pc.IdPersonne = c.IdPersonne
LEFT JOIN MarqueVehicule m ON m.IdMarqueVehicule = v.IdMarqueVehicule
LEFT JOIN GenreVehicule g ON g.IdGenreVehicule = v.IdGenreVehicule
LEFT JOIN CategorieVehicule ca ON ca.IdCategorieVehicule = v.IdCategorieVehicule
WHERE (@IdVehicule IS NULL OR v.IdVehicule = @IdVehicule)
  AND (@IdTransporteur IS NULL OR tv.IdTransporteur = @IdTransporteur)
  AND (@IdChauffeur IS NULL OR tv.IdChauffeur = @IdChauffeur)
  AND (@IdSociete IS NULL OR v.IdSociete = @IdSociete)
  AND (@Actif IS NULL OR v.Actif = @Actif)
ORDER BY v.Immatriculation, v.IdVehicule;
GO

CREATE PROCEDURE Ps_AddVehicule AS
INSERT INTO Vehicule (IdSociete, IdMarqueVehicule, IdGenreVehicule, IdCategorieVehicule, Modele,
    Poids, Immatriculation, NumSerie, Epave, CarteGrise, Actif)
VALUES (@IdSociete, @IdMarqueVehicule, @IdGenreVehicule, @IdCategorieVehicule, @Modele,
    @Poids, @Immatriculation, @NumSerie, @Epave, @CarteGrise, 1);
SELECT last_insert_rowid() AS IdVehicule;
GO

CREATE PROCEDURE Ps_ModifVehicule AS
UPDATE Vehicule SET IdMarqueVehicule = @IdMarqueVehicule, IdGenreVehicule = @IdGenreVehicule,
    IdCategorieVehicule = @IdCategorieVehicule, Modele = @Modele, Poids = @Poids,
    Immatriculation = @Immatriculation, NumSerie = @NumSerie, Epave = @Epave,
    CarteGrise = @CarteGrise, Actif = @Actif
WHERE IdVehicule = @IdVehicule;
GO

CREATE PROCEDURE Ps_SuppVehicule AS
DELETE FROM Vehicule WHERE IdVehicule = @IdVehicule;
GO

-- Un autre véhicule porte-t-il déjà cette immatriculation ? Reponse 1 et son IdVehicule si oui.
CREATE PROCEDURE Ps_VerifVehicule AS
SELECT CASE WHEN d.IdVehicule IS NULL THEN 0 ELSE 1 END AS Reponse, d.IdVehicule,
       CASE WHEN d.IdVehicule IS NULL THEN '' ELSE 'Immatriculation déjà utilisée' END AS Text
FROM (SELECT (SELECT v.IdVehicule FROM Vehicule v
              WHERE UPPER(v.Immatriculation) = UPPER(@Immatriculation)
                AND (@IdVehicule IS NULL OR v.IdVehicule <> @IdVehicule)
              ORDER BY v.IdVehicule LIMIT 1) AS IdVehicule) d;
GO

-- Les Verif de suppression rendent Reponse 1 (et un Text vide) quand rien ne tient à la ligne,
-- sinon Reponse 0 et le Text qui dit ce qui s'en sert.
CREATE PROCEDURE Ps_VerifSuppTransporteur AS
SELECT CASE WHEN u.Texte = '' THEN 1 ELSE 0 END AS Reponse,
       CASE WHEN u.Texte = '' THEN '' ELSE 'Transporteur utilisé par :' || u.Texte END AS Text
FROM (SELECT
    CASE WHEN EXISTS (SELECT 1 FROM Chauffeur WHERE IdTransporteur = @IdTransporteur)
           OR EXISTS (SELECT 1 FROM TransporteurChauffeur WHERE IdTransporteur = @IdTransporteur)
         THEN ' chauffeurs' ELSE '' END
 || CASE WHEN EXISTS (SELECT 1 FROM TransporteurVehicule WHERE IdTransporteur = @IdTransporteur)
         THEN ' véhicules' ELSE '' END
 || CASE WHEN EXISTS (SELECT 1 FROM TransporteurContenant WHERE IdTransporteur = @IdTransporteur)
         THEN ' contenants' ELSE '' END
 || CASE WHEN EXISTS (SELECT 1 FROM ClientTransporteur WHERE IdTransporteur = @IdTransporteur)
         THEN ' clients' ELSE '' END
 || CASE WHEN EXISTS (SELECT 1 FROM BonCommande WHERE IdTransporteur = @IdTransporteur)
         THEN ' bons de commande' ELSE '' END
 || CASE WHEN EXISTS (SELECT 1 FROM BookingTransporteur WHERE IdTransporteur = @IdTransporteur)
         THEN ' bookings' ELSE '' END
 || CASE WHEN EXISTS (SELECT 1 FROM Conteneur WHERE IdTransporteur = @IdTransporteur)
         THEN ' conteneurs' ELSE '' END
 || CASE WHEN EXISTS (SELECT 1 FROM Facture WHERE IdTransporteur = @IdTransporteur)
         THEN ' factures' ELSE '' END
 || CASE WHEN EXISTS (SELECT 1 FROM Pesee WHERE IdTransporteur = @IdTransporteur)
         THEN ' pesées' ELSE '' END AS Texte) u;
GO

CREATE PROCEDURE Ps_VerifSuppChauffeur AS
SELECT CASE WHEN u.Texte = '' THEN 1 ELSE 0 END AS Reponse,
       CASE WHEN u.Texte = '' THEN '' ELSE 'Chauffeur utilisé par :' || u.Texte END AS Text
FROM (SELECT
    CASE WHEN EXISTS (SELECT 1 FROM TransporteurChauffeur WHERE IdChauffeur = @IdChauffeur)
         THEN ' transporteurs' ELSE '' END
 || CASE WHEN EXISTS (SELECT 1 FROM TransporteurVehicule WHERE IdChauffeur = @IdChauffeur)
         THEN ' véhicules' ELSE '' END
 || CASE WHEN EXISTS (SELECT 1 FROM Pesee WHERE IdChauffeur = @IdChauffeur)
         THEN ' pesées' ELSE '' END AS Texte) u;
GO

CREATE PROCEDURE Ps_VerifSuppVehicule AS
SELECT CASE WHEN u.Texte = '' THEN 1 ELSE 0 END AS Reponse,
       CASE WHEN u.Texte = '' THEN '' ELSE 'Véhicule utilisé par :' || u.Texte END AS Text
FROM (SELECT
    CASE WHEN EXISTS (SELECT 1 FROM TransporteurVehicule WHERE IdVehicule = @IdVehicule)
         THEN ' transporteurs' ELSE '' END
 || CASE WHEN EXISTS (SELECT 1 FROM OrdreTransport WHERE IdVehicule = @IdVehicule)
         THEN ' ordres de transport' ELSE '' END
 || CASE WHEN EXISTS (SELECT 1 FROM Pesee WHERE IdVehicule = @IdVehicule)
         THEN ' pesées' ELSE '' END AS Texte) u;
GO

-- Véhicules en livraison : les livraisons dont la pesée d'entrée est faite et la pesée de sortie
-- pas encore, vues depuis leur pesée d'entrée. Aucune table ne relie une pesée à une chaîne de
-- production : IdChaineProd et ChaineProd restent NULL.
CREATE PROCEDURE Ps_GetVehiculeEnLivraison AS
SELECT p.IdPesee, p.DatePesee, p.IdTypePesee, tp.Libelle AS TypePesee, l.IdLivraison,
       l.IdEtatChargement AS IdEtatLivraison, ec.Libelle AS EtatLivraison,
       p.IdBonCommande, bc.NumVoyage,
       p.IdTransporteur, TRIM(COALESCE(pt.Nom, '') || ' ' || COALESCE(pt.Prenom, '')) AS Transporteur,
       p.IdClient, pcl.Nom AS Client, p.MultiClient,
       p.IdUtilisateur, put.Nom AS Utilisateur,
       p.IdChauffeur, TRIM(COALESCE(pch.Nom, '') || ' ' || COALESCE(pch.Prenom, '')) AS Chauffeur,
       p.IdVehicule, v.Immatriculation AS Vehicule,
       l.IdTiersPayant, ptp.Nom AS TiersPayant, l.IdRevendeur, prv.Nom AS Revendeur,
       p.IdComposition, co.Nom AS Composition,
       p.PoidsBrut, p.PoidsVide, p.PoidsNet, NULL AS IdChaineProd, NULL AS ChaineProd,
       p.NumBonPeseeClient, l.NumLivraison, l.DateLivraison, l.Valide, l.Recalifie,
       l.Commentaire, l.SaisiePourcentage, l.Complete
FROM Livraison l
JOIN Pesee p ON p.IdPesee = l.IdPeseeEntree
LEFT JOIN TypePesee tp ON tp.IdTypePesee = p.IdTypePesee
LEFT JOIN EtatChargement ec ON ec.IdEtatChargement = l.IdEtatChargement
LEFT JOIN BonCommande bc ON bc.IdBonCommande = p.IdBonCommande
LEFT JOIN Transporteur t ON t.IdTransporteur = p.IdTransporteur
LEFT JOIN Personne pt ON pt.IdPersonne = t.IdPersonne
LEFT JOIN Client cl ON cl.IdClient = p.IdClient
LEFT JOIN Personne pcl ON pcl.IdPersonne = cl.IdPersonne
LEFT JOIN Utilisateur ut ON ut.IdUtilisateur = p.IdUtilisateur
LEFT JOIN Personne put ON put.IdPersonne = ut.IdPersonne
LEFT JOIN Chauffeur ch ON ch.IdChauffeur = p.IdChauffeur
LEFT JOIN Personne pch ON pch.IdPersonne = ch.IdPersonne
LEFT JOIN Vehicule v ON v.IdVehicule = p.IdVehicule
LEFT JOIN Client tpa ON tpa.IdClient = l.IdTiersPayant
LEFT JOIN Personne ptp ON ptp.IdPersonne = tpa.IdPersonne
LEFT JOIN Client rv ON rv.IdClient = l.IdRevendeur
LEFT JOIN Personne prv ON prv.IdPersonne = rv.IdPersonne
LEFT JOIN Composition co ON co.IdComposition = p.IdComposition
WHERE l.IdPeseeSortie IS NULL
  AND (@IdSensPesee IS NULL OR p.IdSensPesee = @IdSensPesee)
  AND (@IdTypePesee IS NULL OR p.IdTypePesee = @IdTypePesee)
  AND (@IdSociete IS NULL OR l.IdSociete = @IdSociete)
ORDER BY p.DatePesee, p.IdPesee;
GO
