-- Personnes et adresses (job 2), clients (job 3) : tables et procédures stockées.

CREATE TABLE Titre (
    IdTitre INTEGER PRIMARY KEY,
    Libelle VARCHAR(50),
    Abreviation VARCHAR(10)
);
INSERT INTO Titre (IdTitre, Libelle, Abreviation) VALUES (1, 'Monsieur', 'M.'), (2, 'Madame', 'Mme'), (3, 'Mademoiselle', 'Mlle');
GO

CREATE TABLE FormeJuridique (
    IdFormeJurid INTEGER PRIMARY KEY,
    Libelle VARCHAR(50),
    Abreviation VARCHAR(10)
);
INSERT INTO FormeJuridique (IdFormeJurid, Libelle, Abreviation) VALUES (1, 'Entreprise individuelle', 'EI'), (2, 'Société à responsabilité limitée', 'SARL'), (3, 'Société anonyme', 'SA'), (4, 'Société par actions simplifiée', 'SAS');
GO

CREATE TABLE Pays (
    IdPays INTEGER PRIMARY KEY,
    CodeIso VARCHAR(50),
    NomPays VARCHAR(50)
);
GO

CREATE TABLE Departement (
    IdDepartement INTEGER PRIMARY KEY,
    IdPays INT,
    CodeDep VARCHAR(10),
    NomDep VARCHAR(50)
);
GO

CREATE TABLE Ville (
    IdVille INTEGER PRIMARY KEY,
    IdDepartement INT,
    NomVille VARCHAR(50)
);
GO

CREATE TABLE CodePostal (
    IdCodePostal INTEGER PRIMARY KEY,
    IdVille INT,
    CodePostal VARCHAR(10),
    InfoSup VARCHAR(50),
    Cedex BIT
);
GO

CREATE TABLE TypeAdresse (
    IdTypeAdresse INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
INSERT INTO TypeAdresse (IdTypeAdresse, Libelle) VALUES (1, 'Facturation'), (2, 'Livraison'), (3, 'Siège');
GO

CREATE TABLE EtatAdresse (
    IdEtatAdresse INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
INSERT INTO EtatAdresse (IdEtatAdresse, Libelle) VALUES (1, 'En service'), (2, 'Ancienne');
GO

CREATE TABLE Adresse (
    IdAdresse INTEGER PRIMARY KEY,
    IdPersonne INT,
    IdTypeAdresse INT,
    IdEtatAdresse INT,
    IdCodePostal INT,
    AdLg1 VARCHAR(100),
    AdLg2 VARCHAR(100),
    Commentaire VARCHAR(500)
);
GO

CREATE TABLE TypeTelephone (
    IdTypeTelephone INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
INSERT INTO TypeTelephone (IdTypeTelephone, Libelle) VALUES (1, 'Fixe'), (2, 'Portable'), (3, 'Fax');
GO

CREATE TABLE Telephone (
    IdTelephone INTEGER PRIMARY KEY,
    IdPersonne INT,
    IdTypeTelephone INT,
    NumTel VARCHAR(50),
    Actif BIT DEFAULT 1
);
GO

CREATE TABLE Email (
    IdEmail INTEGER PRIMARY KEY,
    IdPersonne INT,
    Email VARCHAR(150),
    Actif BIT DEFAULT 1
);
GO

CREATE TABLE Contact (
    IdPersonne INT,
    IdPersContact INT,
    Commentaire VARCHAR(500),
    Actif BIT DEFAULT 1,
    SendBC BIT DEFAULT 0,
    PRIMARY KEY (IdPersonne, IdPersContact)
);
GO

CREATE TABLE Port (
    IdPort INTEGER PRIMARY KEY,
    Libelle VARCHAR(50),
    Embarquement BIT,
    Debarquement BIT,
    Actif BIT DEFAULT 1
);
GO

CREATE TABLE SourceInformation (
    IdSourceInfo INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
INSERT INTO SourceInformation (IdSourceInfo, Libelle) VALUES (1, 'Annuaire'), (2, 'Internet'), (3, 'Bouche à oreille');
GO

CREATE TABLE Client (
    IdClient INTEGER PRIMARY KEY,
    IdPersonne INT,
    IdSociete INT,
    NumCptTier VARCHAR(50),
    IdCompteComptable INT,
    IdModeReglement INT,
    FinDeMois BIT,
    Le INT,
    NbJour INT,
    Actif BIT DEFAULT 1,
    IdSage VARCHAR(50),
    IdGIP INT,
    TiersPayant BIT,
    IdTiersPayant INT,
    Revendeur BIT,
    IdRevendeur INT,
    ClientComptant BIT DEFAULT 0,
    CodeID VARCHAR(50),
    ActifExtranet BIT,
    LoginExtranet VARCHAR(50),
    PwdExtranet VARCHAR(50),
    IdModeleBSD INT,
    IdTypeBSD INT,
    IdComposition INT,
    EcoOrganisme BIT,
    Transitaire BIT
);
GO

CREATE TABLE TypePieceCivile (
    IdTypePieceCiv INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
INSERT INTO TypePieceCivile (IdTypePieceCiv, Libelle) VALUES (1, 'Carte d''identité'), (2, 'Passeport'), (3, 'Permis de conduire'), (4, 'Carte de séjour');
GO

CREATE TABLE PieceCivile (
    IdPieceCiv INTEGER PRIMARY KEY,
    IdTypePieceCiv INT,
    Numero VARCHAR(50),
    DateDelivrance DATETIME,
    LieuDelivrance VARCHAR(100),
    Note1 VARCHAR(500),
    Note2 VARCHAR(500),
    Note3 VARCHAR(500)
);
GO

CREATE TABLE ClientPieceCivile (
    IdClient INT,
    IdPieceCiv INT
);
GO

CREATE TABLE ClientTransporteur (
    IdClient INT,
    IdTransporteur INT
);
GO

CREATE TABLE ClientComposition (
    IdClient INT,
    IdTypePesee INT,
    IdComposition INT,
    IdSensPesee INT
);
GO

-- ===== Personnes et adresses =====

CREATE PROCEDURE Ps_GetPersonne AS
SELECT p.IdPersonne, p.PersPhysique, p.IdTitre, p.IdFormeJurid, p.Nom, p.Prenom,
       TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Personne,
       p.Siren, p.Siret, p.NAF, p.RCS, p.SiteWeb, p.Capital, p.Photo
FROM Personne p
WHERE (@IdPersonne IS NULL OR p.IdPersonne = @IdPersonne)
  AND (@Nom IS NULL OR p.Nom LIKE '%' || @Nom || '%')
ORDER BY p.Nom, p.Prenom;
GO

CREATE PROCEDURE Ps_AddPersonne AS
INSERT INTO Personne (IdTitre, IdFormeJurid, PersPhysique, Nom, Prenom, Siren, Siret, NAF, RCS,
    SiteWeb, Capital, Photo)
VALUES (@IdTitre, @IdFormeJurid, @PersPhysique, @Nom, @Prenom, @Siren, @Siret, @NAF, @RCS,
    @SiteWeb, @Capital, @Photo);
SELECT last_insert_rowid() AS IdPersonne;
GO

CREATE PROCEDURE Ps_ModifPersonne AS
UPDATE Personne SET IdTitre = @IdTitre, IdFormeJurid = @IdFormeJurid,
    PersPhysique = @PersPhysique, Nom = @Nom, Prenom = @Prenom, Siren = @Siren, Siret = @Siret,
    NAF = @NAF, RCS = @RCS, SiteWeb = @SiteWeb, Capital = @Capital, Photo = @Photo
WHERE IdPersonne = @IdPersonne;
GO

CREATE PROCEDURE Ps_SuppPersonne AS
DELETE FROM Personne WHERE IdPersonne = @IdPersonne;
GO

-- Une personne de même nom, prénom et nature existe-t-elle (hors @IdPersonne) ? Rend son id.
CREATE PROCEDURE Ps_VerifPersonne AS
SELECT CASE WHEN x.IdPersonne IS NULL THEN 0 ELSE 1 END AS Reponse, x.IdPersonne,
       CASE WHEN x.IdPersonne IS NULL THEN '' ELSE 'Cette personne existe déjà.' END AS Text
FROM (SELECT (SELECT p.IdPersonne FROM Personne p
              WHERE p.Nom = @Nom COLLATE NOCASE
                AND COALESCE(p.Prenom, '') = COALESCE(@Prenom, '') COLLATE NOCASE
                AND (@PersPhysique IS NULL OR COALESCE(p.PersPhysique, 0) = @PersPhysique)
                AND (@IdPersonne IS NULL OR p.IdPersonne <> @IdPersonne)
              ORDER BY p.IdPersonne LIMIT 1) AS IdPersonne) x;
GO

CREATE PROCEDURE Ps_GetTitre AS
SELECT IdTitre, Libelle, Abreviation FROM Titre ORDER BY IdTitre;
GO

CREATE PROCEDURE Ps_GetFormeJuridique AS
SELECT IdFormeJurid, Libelle, Abreviation FROM FormeJuridique ORDER BY Libelle;
GO

CREATE PROCEDURE Ps_GetSourceInformation AS
SELECT IdSourceInfo, Libelle FROM SourceInformation ORDER BY Libelle;
GO

CREATE PROCEDURE Ps_GetTypeAdresse AS
SELECT IdTypeAdresse, Libelle FROM TypeAdresse ORDER BY IdTypeAdresse;
GO

CREATE PROCEDURE Ps_GetEtatAdresse AS
SELECT IdEtatAdresse, Libelle FROM EtatAdresse ORDER BY IdEtatAdresse;
GO

CREATE PROCEDURE Ps_GetTypeTelephone AS
SELECT IdTypeTelephone, Libelle FROM TypeTelephone ORDER BY IdTypeTelephone;
GO

CREATE PROCEDURE Ps_GetPays AS
SELECT IdPays, CodeIso AS CodePays, NomPays
FROM Pays
WHERE (@IdPays IS NULL OR IdPays = @IdPays)
ORDER BY NomPays;
GO

CREATE PROCEDURE Ps_AddPays AS
INSERT INTO Pays (CodeIso, NomPays) VALUES (@CodeIso, @NomPays);
SELECT last_insert_rowid() AS IdPays;
GO

CREATE PROCEDURE Ps_ModifPays AS
UPDATE Pays SET CodeIso = @CodeIso, NomPays = @NomPays WHERE IdPays = @IdPays;
GO

CREATE PROCEDURE Ps_SuppPays AS
DELETE FROM Pays WHERE IdPays = @IdPays;
GO

CREATE PROCEDURE Ps_VerifPays AS
SELECT CASE WHEN n > 0 THEN 1 ELSE 0 END AS Reponse,
       CASE WHEN n > 0 THEN 'Ce code pays existe déjà.' ELSE '' END AS Text
FROM (SELECT COUNT(*) AS n FROM Pays
      WHERE CodeIso = @CodeIso COLLATE NOCASE
        AND (@IdPays IS NULL OR IdPays <> @IdPays));
GO

CREATE PROCEDURE Ps_GetDepartement AS
SELECT d.IdDepartement, d.IdPays, d.CodeDep, d.NomDep, pa.NomPays
FROM Departement d LEFT JOIN Pays pa ON pa.IdPays = d.IdPays
WHERE (@IdPays IS NULL OR d.IdPays = @IdPays)
  AND (@IdDepartement IS NULL OR d.IdDepartement = @IdDepartement)
ORDER BY d.CodeDep;
GO

CREATE PROCEDURE Ps_AddDepartement AS
INSERT INTO Departement (IdPays, CodeDep, NomDep) VALUES (@IdPays, @CodeDep, @NomDep);
SELECT last_insert_rowid() AS IdDepartement;
GO

CREATE PROCEDURE Ps_ModifDepartement AS
UPDATE Departement SET IdPays = @IdPays, CodeDep = @CodeDep, NomDep = @NomDep
WHERE IdDepartement = @IdDepartement;
GO

CREATE PROCEDURE Ps_SuppDepartement AS
DELETE FROM Departement WHERE IdDepartement = @IdDepartement;
GO

CREATE PROCEDURE Ps_VerifDepartement AS
SELECT CASE WHEN n > 0 THEN 1 ELSE 0 END AS Reponse,
       CASE WHEN n > 0 THEN 'Ce département existe déjà.' ELSE '' END AS Text
FROM (SELECT COUNT(*) AS n FROM Departement
      WHERE CodeDep = @CodeDep COLLATE NOCASE
        AND (@IdPays IS NULL OR IdPays = @IdPays)
        AND (@IdDepartement IS NULL OR IdDepartement <> @IdDepartement));
GO

CREATE PROCEDURE Ps_GetVille AS
SELECT v.IdVille, v.NomVille, v.IdDepartement, d.CodeDep, d.NomDep, d.IdPays
FROM Ville v LEFT JOIN Departement d ON d.IdDepartement = v.IdDepartement
WHERE (@IdVille IS NULL OR v.IdVille = @IdVille)
  AND (@IdDepartement IS NULL OR v.IdDepartement = @IdDepartement)
ORDER BY v.NomVille;
GO

CREATE PROCEDURE Ps_AddVille AS
INSERT INTO Ville (NomVille, IdDepartement) VALUES (@NomVille, @IdDepartement);
SELECT last_insert_rowid() AS IdVille;
GO

CREATE PROCEDURE Ps_ModifVille AS
UPDATE Ville SET NomVille = @NomVille, IdDepartement = @IdDepartement WHERE IdVille = @IdVille;
GO

CREATE PROCEDURE Ps_SuppVille AS
DELETE FROM Ville WHERE IdVille = @IdVille;
GO

CREATE PROCEDURE Ps_VerifVille AS
SELECT CASE WHEN n > 0 THEN 1 ELSE 0 END AS Reponse,
       CASE WHEN n > 0 THEN 'Cette ville existe déjà.' ELSE '' END AS Text
FROM (SELECT COUNT(*) AS n FROM Ville
      WHERE NomVille = @NomVille COLLATE NOCASE
        AND (@IdDepartement IS NULL OR IdDepartement = @IdDepartement)
        AND (@IdVille IS NULL OR IdVille <> @IdVille));
GO

CREATE PROCEDURE Ps_GetCodePostal AS
SELECT cp.IdCodePostal, cp.CodePostal, cp.InfoSup, cp.Cedex, cp.IdVille, v.NomVille,
       TRIM(COALESCE(cp.CodePostal, '') || ' ' || COALESCE(v.NomVille, '')) AS Ville,
       v.IdDepartement, d.CodeDep, d.NomDep, d.IdPays
FROM CodePostal cp
LEFT JOIN Ville v ON v.IdVille = cp.IdVille
LEFT JOIN Departement d ON d.IdDepartement = v.IdDepartement
WHERE (@IdCodePostal IS NULL OR cp.IdCodePostal = @IdCodePostal)
  AND (@IdVille IS NULL OR cp.IdVille = @IdVille)
ORDER BY cp.CodePostal, v.NomVille;
GO

CREATE PROCEDURE Ps_AddCodePostal AS
INSERT INTO CodePostal (CodePostal, InfoSup, Cedex, IdVille)
VALUES (@CodePostal, @InfoSup, COALESCE(@Cedex, 0), @IdVille);
SELECT last_insert_rowid() AS IdCodePostal;
GO

CREATE PROCEDURE Ps_ModifCodePostal AS
UPDATE CodePostal SET IdVille = @IdVille, CodePostal = @CodePostal, InfoSup = @InfoSup,
    Cedex = COALESCE(@Cedex, 0)
WHERE IdCodePostal = @IdCodePostal;
GO

CREATE PROCEDURE Ps_SuppCodePostal AS
DELETE FROM CodePostal WHERE IdCodePostal = @IdCodePostal;
GO

CREATE PROCEDURE Ps_VerifCodePostal AS
SELECT CASE WHEN n > 0 THEN 1 ELSE 0 END AS Reponse,
       CASE WHEN n > 0 THEN 'Ce code postal existe déjà.' ELSE '' END AS Text
FROM (SELECT COUNT(*) AS n FROM CodePostal cp
      LEFT JOIN Ville v ON v.IdVille = cp.IdVille
      LEFT JOIN Departement d ON d.IdDepartement = v.IdDepartement
      WHERE cp.CodePostal = @CodePostal COLLATE NOCASE
        AND (@IdPays IS NULL OR d.IdPays = @IdPays)
        AND (@IdCodePostal IS NULL OR cp.IdCodePostal <> @IdCodePostal));
GO

CREATE PROCEDURE Ps_GetVilleGlobal AS
SELECT cp.IdCodePostal, cp.CodePostal, v.IdVille, v.NomVille,
       TRIM(COALESCE(cp.CodePostal, '') || ' ' || COALESCE(v.NomVille, '')) AS Ville,
       d.IdDepartement, d.NomDep, pa.IdPays, pa.NomPays
FROM CodePostal cp
JOIN Ville v ON v.IdVille = cp.IdVille
LEFT JOIN Departement d ON d.IdDepartement = v.IdDepartement
LEFT JOIN Pays pa ON pa.IdPays = d.IdPays
ORDER BY cp.CodePostal, v.NomVille;
GO

CREATE PROCEDURE Ps_GetAdresse AS
SELECT a.IdAdresse, a.IdPersonne, a.IdTypeAdresse, a.IdEtatAdresse, a.AdLg1, a.AdLg2,
       a.IdCodePostal, cp.CodePostal, v.NomVille,
       TRIM(COALESCE(cp.CodePostal, '') || ' ' || COALESCE(v.NomVille, '')) AS Ville,
       cp.IdVille, d.NomDep, pa.NomPays, a.Commentaire
FROM Adresse a
LEFT JOIN CodePostal cp ON cp.IdCodePostal = a.IdCodePostal
LEFT JOIN Ville v ON v.IdVille = cp.IdVille
LEFT JOIN Departement d ON d.IdDepartement = v.IdDepartement
LEFT JOIN Pays pa ON pa.IdPays = d.IdPays
WHERE (@IdAdresse IS NULL OR a.IdAdresse = @IdAdresse)
  AND (@IdPersonne IS NULL OR a.IdPersonne = @IdPersonne)
ORDER BY a.IdAdresse;
GO

CREATE PROCEDURE Ps_AddAdresse AS
INSERT INTO Adresse (IdPersonne, IdTypeAdresse, IdEtatAdresse, IdCodePostal, AdLg1, AdLg2,
    Commentaire)
VALUES (@IdPersonne, @IdTypeAdresse, @IdEtatAdresse, @IdCodePostal, @AdLg1, @AdLg2,
    @Commentaire);
SELECT last_insert_rowid() AS IdAdresse;
GO

CREATE PROCEDURE Ps_ModifAdresse AS
UPDATE Adresse SET IdPersonne = @IdPersonne, IdTypeAdresse = @IdTypeAdresse,
    IdEtatAdresse = @IdEtatAdresse, IdCodePostal = @IdCodePostal, AdLg1 = @AdLg1,
    AdLg2 = @AdLg2, Commentaire = @Commentaire
WHERE IdAdresse = @IdAdresse;
GO

CREATE PROCEDURE Ps_SuppAdresse AS
DELETE FROM Adresse WHERE IdAdresse = @IdAdresse;
GO

CREATE PROCEDURE Ps_GetTelephone AS
SELECT t.IdTelephone, t.IdPersonne, t.IdTypeTelephone, tt.Libelle AS TypeTelephone, t.NumTel,
       t.Actif
FROM Telephone t LEFT JOIN TypeTelephone tt ON tt.IdTypeTelephone = t.IdTypeTelephone
WHERE (@IdTelephone IS NULL OR t.IdTelephone = @IdTelephone)
  AND (@IdPersonne IS NULL OR t.IdPersonne = @IdPersonne)
ORDER BY t.IdTelephone;
GO

CREATE PROCEDURE Ps_AddTelephone AS
INSERT INTO Telephone (IdPersonne, IdTypeTelephone, NumTel, Actif)
VALUES (@IdPersonne, @IdTypeTelephone, @NumTel, 1);
SELECT last_insert_rowid() AS IdTelephone;
GO

CREATE PROCEDURE Ps_ModifTelephone AS
UPDATE Telephone SET IdPersonne = @IdPersonne, IdTypeTelephone = @IdTypeTelephone,
    NumTel = @NumTel, Actif = COALESCE(@Actif, Actif)
WHERE IdTelephone = @IdTelephone;
GO

CREATE PROCEDURE Ps_SuppTelephone AS
DELETE FROM Telephone WHERE IdTelephone = @IdTelephone;
GO

CREATE PROCEDURE Ps_GetEmail AS
SELECT IdEmail, IdPersonne, Email, Actif
FROM Email
WHERE (@IdEmail IS NULL OR IdEmail = @IdEmail)
  AND (@IdPersonne IS NULL OR IdPersonne = @IdPersonne)
ORDER BY IdEmail;
GO

CREATE PROCEDURE Ps_AddEmail AS
INSERT INTO Email (IdPersonne, Email, Actif) VALUES (@IdPersonne, @Email, 1);
SELECT last_insert_rowid() AS IdEmail;
GO

CREATE PROCEDURE Ps_ModifEmail AS
UPDATE Email SET IdPersonne = @IdPersonne, Email = @Email, Actif = COALESCE(@Actif, Actif)
WHERE IdEmail = @IdEmail;
GO

CREATE PROCEDURE Ps_SuppEmail AS
DELETE FROM Email WHERE IdEmail = @IdEmail;
GO

-- Un contact est une personne (IdPersContact) attachée à une autre (IdPersonne) : client,
-- transporteur ou société.
CREATE PROCEDURE Ps_GetContact AS
SELECT c.IdPersContact, c.IdPersonne,
       COALESCE((SELECT s.IdSociete FROM Societe s WHERE s.IdPersonne = c.IdPersonne LIMIT 1),
                (SELECT cl.IdSociete FROM Client cl WHERE cl.IdPersonne = c.IdPersonne LIMIT 1)) AS IdSociete,
       p.IdTitre, t.Libelle AS Titre, p.IdFormeJurid, p.PersPhysique, p.Nom, p.Prenom,
       TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Contact,
       p.Siren, p.Siret, p.NAF, c.Actif, c.SendBC, c.Commentaire
FROM Contact c
LEFT JOIN Personne p ON p.IdPersonne = c.IdPersContact
LEFT JOIN Titre t ON t.IdTitre = p.IdTitre
WHERE (@IdPersonne IS NULL OR c.IdPersonne = @IdPersonne)
  AND (@IdPersContact IS NULL OR c.IdPersContact = @IdPersContact)
  AND (@Actif IS NULL OR COALESCE(c.Actif, 1) = @Actif)
  AND (@SendBC IS NULL OR COALESCE(c.SendBC, 0) = @SendBC)
ORDER BY p.Nom, p.Prenom;
GO

CREATE PROCEDURE Ps_AddContact AS
INSERT INTO Contact (IdPersonne, IdPersContact, Commentaire, Actif, SendBC)
VALUES (@IdPersonne, @IdPersContact, @Commentaire, 1, COALESCE(@SendBC, 0));
GO

CREATE PROCEDURE Ps_ModifContact AS
UPDATE Contact SET Commentaire = @Commentaire, Actif = COALESCE(@Actif, Actif),
    SendBC = COALESCE(@SendBC, SendBC)
WHERE IdPersonne = @IdPersonne AND IdPersContact = @IdPersContact;
GO

CREATE PROCEDURE Ps_SuppContact AS
DELETE FROM Contact WHERE IdPersonne = @IdPersonne AND IdPersContact = @IdPersContact;
GO

CREATE PROCEDURE Ps_GetPort AS
SELECT IdPort, Libelle, Embarquement, Debarquement, Actif
FROM Port
WHERE (@Actif IS NULL OR COALESCE(Actif, 1) = @Actif)
ORDER BY Libelle;
GO

CREATE PROCEDURE Ps_AddPort AS
INSERT INTO Port (Libelle, Embarquement, Debarquement, Actif)
VALUES (@Libelle, COALESCE(@Embarquement, 0), COALESCE(@Debarquement, 0), COALESCE(@Actif, 1));
SELECT last_insert_rowid() AS IdPort;
GO

CREATE PROCEDURE Ps_ModifPort AS
UPDATE Port SET Libelle = @Libelle, Embarquement = COALESCE(@Embarquement, 0),
    Debarquement = COALESCE(@Debarquement, 0), Actif = COALESCE(@Actif, Actif)
WHERE IdPort = @IdPort;
GO

CREATE PROCEDURE Ps_SuppPort AS
DELETE FROM Port WHERE IdPort = @IdPort;
GO

CREATE PROCEDURE Ps_VerifPort AS
SELECT CASE WHEN n > 0 THEN 1 ELSE 0 END AS Reponse,
       CASE WHEN n > 0 THEN 'Ce port existe déjà.' ELSE '' END AS Text
FROM (SELECT COUNT(*) AS n FROM Port
      WHERE Libelle = @Libelle COLLATE NOCASE
        AND (@IdPort IS NULL OR IdPort <> @IdPort));
GO

-- ===== Clients =====
-- Un client est une personne (Client.IdPersonne) d'une société. Un tiers payant ou un revendeur
-- est lui-même un client (IdTiersPayant, IdRevendeur : IdClient) ; un id négatif envoyé pour
-- l'un d'eux prend les clients qui n'en ont pas.

CREATE PROCEDURE Ps_GetClient AS
SELECT c.IdClient, c.IdPersonne, c.IdSociete, p.IdTitre, p.IdFormeJurid, p.PersPhysique,
       p.Nom, p.Prenom, TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Client,
       p.Siren, p.Siret, p.NAF, p.RCS, p.Photo, p.SiteWeb, p.Capital, c.NumCptTier,
       c.IdCompteComptable, cc.NumComptable, c.IdModeReglement, c.NbJour, c.FinDeMois, c.Le,
       c.Actif, c.IdSage, c.IdGIP, c.TiersPayant, c.IdTiersPayant,
       TRIM(COALESCE(ptp.Nom, '') || ' ' || COALESCE(ptp.Prenom, '')) AS NomTiersPayant,
       c.Revendeur, c.IdRevendeur,
       TRIM(COALESCE(prv.Nom, '') || ' ' || COALESCE(prv.Prenom, '')) AS NomRevendeur,
       c.ClientComptant, c.CodeID, c.LoginExtranet, c.PwdExtranet, c.ActifExtranet,
       c.IdModeleBSD, md.Libelle AS ModeleBSD, c.IdTypeBSD, tb.Libelle, c.EcoOrganisme,
       c.Transitaire, c.IdComposition
FROM Client c
LEFT JOIN Personne p ON p.IdPersonne = c.IdPersonne
LEFT JOIN CompteComptable cc ON cc.IdCompteComptable = c.IdCompteComptable
LEFT JOIN Client tp ON tp.IdClient = c.IdTiersPayant
LEFT JOIN Personne ptp ON ptp.IdPersonne = tp.IdPersonne
LEFT JOIN Client rv ON rv.IdClient = c.IdRevendeur
LEFT JOIN Personne prv ON prv.IdPersonne = rv.IdPersonne
LEFT JOIN ModeleDocument md ON md.IdModeleDoc = c.IdModeleBSD
LEFT JOIN TypeBSD tb ON tb.IdTypeBSD = c.IdTypeBSD
WHERE (@IdClient IS NULL OR c.IdClient = @IdClient)
  AND (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
  AND (@Actif IS NULL OR COALESCE(c.Actif, 0) = @Actif)
  AND (@Nom IS NULL OR TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) LIKE '%' || @Nom || '%')
  AND (@TiersPayant IS NULL OR COALESCE(c.TiersPayant, 0) = @TiersPayant)
  AND (@Revendeur IS NULL OR COALESCE(c.Revendeur, 0) = @Revendeur)
  AND (@IdTiersPayant IS NULL OR c.IdTiersPayant = @IdTiersPayant
       OR (@IdTiersPayant < 0 AND c.IdTiersPayant IS NULL))
  AND (@IdRevendeur IS NULL OR c.IdRevendeur = @IdRevendeur
       OR (@IdRevendeur < 0 AND c.IdRevendeur IS NULL))
ORDER BY p.Nom, p.Prenom;
GO

-- Les clients qui ont un tarif pour l'article @IdArticle.
CREATE PROCEDURE Ps_GetClientRechArt AS
SELECT c.IdClient, c.IdPersonne, c.IdSociete, p.IdTitre, p.IdFormeJurid, p.PersPhysique,
       p.Nom, p.Prenom, TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Client,
       p.Siren, p.Siret, p.NAF, p.RCS, p.Photo, p.SiteWeb, p.Capital, c.NumCptTier,
       c.IdCompteComptable, cc.NumComptable, c.IdModeReglement, c.NbJour, c.FinDeMois, c.Le,
       c.Actif, c.IdSage, c.IdGIP, c.TiersPayant, c.IdTiersPayant,
       TRIM(COALESCE(ptp.Nom, '') || ' ' || COALESCE(ptp.Prenom, '')) AS NomTiersPayant,
       c.Revendeur, c.IdRevendeur,
       TRIM(COALESCE(prv.Nom, '') || ' ' || COALESCE(prv.Prenom, '')) AS NomRevendeur,
       c.ClientComptant, c.CodeID, c.LoginExtranet, c.PwdExtranet, c.ActifExtranet,
       c.IdModeleBSD, md.Libelle AS ModeleBSD, c.IdTypeBSD, tb.Libelle, c.EcoOrganisme,
       c.Transitaire, c.IdComposition
FROM Client c
LEFT JOIN Personne p ON p.IdPersonne = c.IdPersonne
LEFT JOIN CompteComptable cc ON cc.IdCompteComptable = c.IdCompteComptable
LEFT JOIN Client tp ON tp.IdClient = c.IdTiersPayant
LEFT JOIN Personne ptp ON ptp.IdPersonne = tp.IdPersonne
LEFT JOIN Client rv ON rv.IdClient = c.IdRevendeur
LEFT JOIN Personne prv ON prv.IdPersonne = rv.IdPersonne
LEFT JOIN ModeleDocument md ON md.IdModeleDoc = c.IdModeleBSD
LEFT JOIN TypeBSD tb ON tb.IdTypeBSD = c.IdTypeBSD
WHERE (@IdClient IS NULL OR c.IdClient = @IdClient)
  AND (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
  AND (@IdTiersPayant IS NULL OR c.IdTiersPayant = @IdTiersPayant
       OR (@IdTiersPayant < 0 AND c.IdTiersPayant IS NULL))
  AND (@IdRevendeur IS NULL OR c.IdRevendeur = @IdRevendeur
       OR (@IdRevendeur < 0 AND c.IdRevendeur IS NULL))
  AND (@IdArticle IS NULL OR EXISTS (SELECT 1 FROM Tarif t
                                     WHERE t.IdClient = c.IdClient AND t.IdArticle = @IdArticle))
ORDER BY p.Nom, p.Prenom;
GO

-- Les clients qui ont une écriture à relancer (comme Ps_GetOperationARelancer) : au débit, non
-- lettrée, pas entièrement réglée, échue depuis au moins @NBJourMin jours et au plus @NBJourMax
-- jours (@NBJourMax à 0 : sans borne haute).
CREATE PROCEDURE Ps_GetClientARelancer AS
SELECT c.IdClient, c.IdPersonne, c.IdSociete, p.IdTitre, p.IdFormeJurid, p.PersPhysique,
       p.Nom, p.Prenom, TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Client,
       p.Siren, p.Siret, p.NAF, p.RCS, p.Photo, p.SiteWeb, p.Capital, c.NumCptTier,
       c.IdCompteComptable, cc.NumComptable, c.IdModeReglement, c.NbJour, c.FinDeMois, c.Le,
       c.Actif, c.IdSage, c.IdGIP, c.TiersPayant, c.IdTiersPayant,
       TRIM(COALESCE(ptp.Nom, '') || ' ' || COALESCE(ptp.Prenom, '')) AS NomTiersPayant,
       c.Revendeur, c.IdRevendeur,
       TRIM(COALESCE(prv.Nom, '') || ' ' || COALESCE(prv.Prenom, '')) AS NomRevendeur,
       c.ClientComptant, c.CodeID, c.LoginExtranet, c.PwdExtranet, c.ActifExtranet,
       c.IdModeleBSD, md.Libelle AS ModeleBSD, c.IdTypeBSD, tb.Libelle, c.EcoOrganisme,
       c.Transitaire, c.IdComposition
FROM Client c
LEFT JOIN Personne p ON p.IdPersonne = c.IdPersonne
LEFT JOIN CompteComptable cc ON cc.IdCompteComptable = c.IdCompteComptable
LEFT JOIN Client tp ON tp.IdClient = c.IdTiersPayant
LEFT JOIN Personne ptp ON ptp.IdPersonne = tp.IdPersonne
LEFT JOIN Client rv ON rv.IdClient = c.IdRevendeur
LEFT JOIN Personne prv ON prv.IdPersonne = rv.IdPersonne
LEFT JOIN ModeleDocument md ON md.IdModeleDoc = c.IdModeleBSD
LEFT JOIN TypeBSD tb ON tb.IdTypeBSD = c.IdTypeBSD
WHERE (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
  AND EXISTS (SELECT 1 FROM Operation o
              WHERE o.IdClient = c.IdClient AND COALESCE(o.Debit, 0) > 0 AND o.CLettrage IS NULL
                AND o.DateEch IS NOT NULL
                AND julianday(date('now', 'localtime')) - julianday(date(o.DateEch)) >= COALESCE(@NBJourMin, 0)
                AND (COALESCE(@NBJourMax, 0) = 0
                     OR julianday(date('now', 'localtime')) - julianday(date(o.DateEch)) <= @NBJourMax)
                AND o.Debit > COALESCE((SELECT SUM(rd.MontantRegle) FROM ReglementDetail rd
                                        WHERE rd.IdOperation = o.IdOperation), 0))
ORDER BY p.Nom, p.Prenom;
GO

CREATE PROCEDURE Ps_AddClient AS
INSERT INTO Client (IdPersonne, IdSociete, NumCptTier, IdCompteComptable, IdModeReglement,
    FinDeMois, Le, NbJour, Actif, IdSage, IdGIP, TiersPayant, IdTiersPayant, Revendeur,
    IdRevendeur, CodeID, ActifExtranet, LoginExtranet, PwdExtranet, IdModeleBSD, IdTypeBSD,
    IdComposition, EcoOrganisme, Transitaire)
VALUES (@IdPersonne, @IdSociete, @NumCptTier, @IdCompteComptable, @IdModeReglement,
    COALESCE(@FinDeMois, 0), @Le, @NbJour, COALESCE(@Actif, 1), @IdSage, @IdGIP,
    COALESCE(@TiersPayant, 0), @IdTiersPayant, COALESCE(@Revendeur, 0), @IdRevendeur, @CodeID,
    COALESCE(@ActifExtranet, 0), @LoginExtranet, @PwdExtranet, @IdModeleBSD, @IdTypeBSD,
    @IdComposition, COALESCE(@EcoOrganisme, 0), COALESCE(@Transitaire, 0));
SELECT last_insert_rowid() AS IdClient;
GO

CREATE PROCEDURE Ps_ModifClient AS
UPDATE Client SET IdPersonne = @IdPersonne, NumCptTier = @NumCptTier,
    IdCompteComptable = @IdCompteComptable, IdModeReglement = @IdModeReglement,
    FinDeMois = COALESCE(@FinDeMois, 0), Le = @Le, NbJour = @NbJour,
    Actif = COALESCE(@Actif, Actif), IdSage = @IdSage, IdGIP = @IdGIP,
    TiersPayant = COALESCE(@TiersPayant, 0), IdTiersPayant = @IdTiersPayant,
    Revendeur = COALESCE(@Revendeur, 0), IdRevendeur = @IdRevendeur, CodeID = @CodeID,
    ActifExtranet = COALESCE(@ActifExtranet, 0), LoginExtranet = @LoginExtranet,
    PwdExtranet = @PwdExtranet, IdModeleBSD = @IdModeleBSD, IdTypeBSD = @IdTypeBSD,
    IdComposition = @IdComposition, EcoOrganisme = COALESCE(@EcoOrganisme, 0),
    Transitaire = COALESCE(@Transitaire, 0)
WHERE IdClient = @IdClient;
GO

CREATE PROCEDURE Ps_SuppClient AS
DELETE FROM ClientPieceCivile WHERE IdClient = @IdClient;
DELETE FROM ClientTransporteur WHERE IdClient = @IdClient;
DELETE FROM ClientComposition WHERE IdClient = @IdClient;
DELETE FROM Client WHERE IdClient = @IdClient;
GO

-- Un client de la société existe-t-il déjà pour une personne de même nom, prénom et nature ?
CREATE PROCEDURE Ps_VerifClient AS
SELECT CASE WHEN n > 0 THEN 1 ELSE 0 END AS Reponse,
       CASE WHEN n > 0 THEN 'Ce client existe déjà.' ELSE '' END AS Text
FROM (SELECT COUNT(*) AS n FROM Client c JOIN Personne p ON p.IdPersonne = c.IdPersonne
      WHERE p.Nom = @Nom COLLATE NOCASE
        AND COALESCE(p.Prenom, '') = COALESCE(@Prenom, '') COLLATE NOCASE
        AND (@PersPhysique IS NULL OR COALESCE(p.PersPhysique, 0) = @PersPhysique)
        AND (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
        AND (@IdClient IS NULL OR c.IdClient <> @IdClient));
GO

-- Reponse 1 : le client peut être supprimé ; 0 : il sert encore, Text dit où.
CREATE PROCEDURE Ps_VerifSuppClient AS
SELECT CASE WHEN Motif = '' THEN 1 ELSE 0 END AS Reponse, Motif AS Text
FROM (SELECT CASE
    WHEN EXISTS (SELECT 1 FROM Pesee WHERE IdClient = @IdClient) THEN 'Ce client a des pesées.'
    WHEN EXISTS (SELECT 1 FROM BonCommande WHERE IdClient = @IdClient) THEN 'Ce client a des bons de commande.'
    WHEN EXISTS (SELECT 1 FROM Facture WHERE IdClient = @IdClient) THEN 'Ce client a des factures.'
    WHEN EXISTS (SELECT 1 FROM Client WHERE IdTiersPayant = @IdClient OR IdRevendeur = @IdClient)
        THEN 'Ce client est tiers payant ou revendeur d''un autre client.'
    ELSE '' END AS Motif);
GO

CREATE PROCEDURE Ps_GetTypePieceCivile AS
SELECT IdTypePieceCiv, Libelle FROM TypePieceCivile ORDER BY IdTypePieceCiv;
GO

-- Les pièces civiles, ou celles d'une pesée (PeseePieceCivile).
CREATE PROCEDURE Ps_GetPieceCivile AS
SELECT pc.IdPieceCiv, pc.IdTypePieceCiv, tpc.Libelle AS TypePieceCivile, pc.Numero,
       pc.DateDelivrance, pc.LieuDelivrance, pc.Note1, pc.Note2, pc.Note3
FROM PieceCivile pc LEFT JOIN TypePieceCivile tpc ON tpc.IdTypePieceCiv = pc.IdTypePieceCiv
WHERE (@IdPieceCiv IS NULL OR pc.IdPieceCiv = @IdPieceCiv)
  AND (@IdPesee IS NULL OR EXISTS (SELECT 1 FROM PeseePieceCivile pp
                                   WHERE pp.IdPieceCiv = pc.IdPieceCiv AND pp.IdPesee = @IdPesee))
ORDER BY pc.IdPieceCiv;
GO

CREATE PROCEDURE Ps_AddPieceCivile AS
INSERT INTO PieceCivile (IdTypePieceCiv, Numero, DateDelivrance, LieuDelivrance, Note1, Note2,
    Note3)
VALUES (@IdTypePieceCiv, @Numero, @DateDelivrance, @LieuDelivrance, @Note1, @Note2, @Note3);
SELECT last_insert_rowid() AS IdPieceCiv;
GO

CREATE PROCEDURE Ps_ModifPieceCivile AS
UPDATE PieceCivile SET IdTypePieceCiv = @IdTypePieceCiv, Numero = @Numero,
    DateDelivrance = @DateDelivrance, LieuDelivrance = @LieuDelivrance, Note1 = @Note1,
    Note2 = @Note2, Note3 = @Note3
WHERE IdPieceCiv = @IdPieceCiv;
GO

CREATE PROCEDURE Ps_SuppPieceCivile AS
DELETE FROM ClientPieceCivile WHERE IdPieceCiv = @IdPieceCiv;
DELETE FROM PieceCivile WHERE IdPieceCiv = @IdPieceCiv;
GO

CREATE PROCEDURE Ps_GetClientPieceCivile AS
SELECT pc.IdPieceCiv, cp.IdClient, pc.IdTypePieceCiv, tpc.Libelle AS TypePieceCivile,
       pc.Numero, pc.DateDelivrance, pc.LieuDelivrance, pc.Note1, pc.Note2, pc.Note3
FROM ClientPieceCivile cp
JOIN PieceCivile pc ON pc.IdPieceCiv = cp.IdPieceCiv
LEFT JOIN TypePieceCivile tpc ON tpc.IdTypePieceCiv = pc.IdTypePieceCiv
WHERE (@IdClient IS NULL OR cp.IdClient = @IdClient)
  AND (@IdPieceCiv IS NULL OR cp.IdPieceCiv = @IdPieceCiv)
ORDER BY pc.IdPieceCiv;
GO

CREATE PROCEDURE Ps_AddClientPieceCivile AS
INSERT INTO ClientPieceCivile (IdClient, IdPieceCiv) VALUES (@IdClient, @IdPieceCiv);
GO

CREATE PROCEDURE Ps_SuppClientPieceCivile AS
DELETE FROM ClientPieceCivile WHERE IdClient = @IdClient AND IdPieceCiv = @IdPieceCiv;
GO

CREATE PROCEDURE Ps_GetClientTransporteur AS
SELECT ct.IdClient, TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Client,
       c.IdTiersPayant, c.IdRevendeur, ct.IdTransporteur,
       TRIM(COALESCE(pt.Nom, '') || ' ' || COALESCE(pt.Prenom, '')) AS Transporteur
FROM ClientTransporteur ct
JOIN Client c ON c.IdClient = ct.IdClient
LEFT JOIN Personne p ON p.IdPersonne = c.IdPersonne
LEFT JOIN Transporteur t ON t.IdTransporteur = ct.IdTransporteur
LEFT JOIN Personne pt ON pt.IdPersonne = t.IdPersonne
WHERE (@IdClient IS NULL OR ct.IdClient = @IdClient)
  AND (@IdTransporteur IS NULL OR ct.IdTransporteur = @IdTransporteur)
  AND (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
ORDER BY p.Nom, pt.Nom;
GO

CREATE PROCEDURE Ps_AddClientTransporteur AS
INSERT INTO ClientTransporteur (IdClient, IdTransporteur) VALUES (@IdClient, @IdTransporteur);
GO

CREATE PROCEDURE Ps_SuppClientTransporteur AS
DELETE FROM ClientTransporteur WHERE IdClient = @IdClient AND IdTransporteur = @IdTransporteur;
GO

CREATE PROCEDURE Ps_GetClientComposition AS
SELECT cc.IdClient, TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Client,
       cc.IdComposition, co.Nom AS Composition, cc.IdTypePesee, tp.Libelle AS TypePesee,
       cc.IdSensPesee, sp.Libelle AS SensPesee
FROM ClientComposition cc
LEFT JOIN Client c ON c.IdClient = cc.IdClient
LEFT JOIN Personne p ON p.IdPersonne = c.IdPersonne
LEFT JOIN Composition co ON co.IdComposition = cc.IdComposition
LEFT JOIN TypePesee tp ON tp.IdTypePesee = cc.IdTypePesee
LEFT JOIN SensPesee sp ON sp.IdSensPesee = cc.IdSensPesee
WHERE (@IdClient IS NULL OR cc.IdClient = @IdClient)
  AND (@IdComposition IS NULL OR cc.IdComposition = @IdComposition)
  AND (@IdTypePesee IS NULL OR cc.IdTypePesee = @IdTypePesee)
  AND (@IdSensPesee IS NULL OR cc.IdSensPesee = @IdSensPesee)
ORDER BY cc.IdClient, cc.IdTypePesee, cc.IdSensPesee;
GO

CREATE PROCEDURE Ps_AddClientComposition AS
INSERT INTO ClientComposition (IdClient, IdTypePesee, IdComposition, IdSensPesee)
VALUES (@IdClient, @IdTypePesee, @IdComposition, @IdSensPesee);
GO

CREATE PROCEDURE Ps_ModifClientComposition AS
UPDATE ClientComposition SET IdComposition = @IdComposition
WHERE IdClient = @IdClient AND IdTypePesee = @IdTypePesee AND IdSensPesee = @IdSensPesee;
GO

CREATE PROCEDURE Ps_SuppClientComposition AS
DELETE FROM ClientComposition
WHERE IdClient = @IdClient AND IdTypePesee = @IdTypePesee AND IdSensPesee = @IdSensPesee;
GO
