-- Job 1 : connexion, société, utilisateurs et modèles de documents.
-- Tables tenues ici : TypeUtilisateur, Utilisateur, Fonction, UtilisateurFonction,
-- UtilisateurChaineProduction, TypeModeleDocument, ModeleDocument, ServerMAJ, TypeBSD,
-- TmpModeleBSD, TmpModeleDeclarationDestruction (Personne et Societe sont dans AccesDB.sql).

-- Un utilisateur est administrateur quand son type est 1.
CREATE TABLE TypeUtilisateur (
    IdTypeUtilisateur INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
INSERT INTO TypeUtilisateur (IdTypeUtilisateur, Libelle) VALUES (1, 'Administrateur'), (2, 'Utilisateur');
GO

CREATE TABLE Utilisateur (
    IdUtilisateur INTEGER PRIMARY KEY,
    IdSociete INT,
    IdPersonne INT,
    IdTypeUtilisateur INT DEFAULT 2,
    Login VARCHAR(50),
    Pwd VARCHAR(50),
    SecuAD BIT DEFAULT 0,
    AdminEASI INT DEFAULT 0,
    Actif BIT DEFAULT 1
);
GO

CREATE TABLE Fonction (
    IdFonction INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
INSERT INTO Fonction (IdFonction, Libelle) VALUES (1, 'Chef d''équipe'), (2, 'Opérateur'), (3, 'Conducteur d''engin');
GO

CREATE TABLE UtilisateurFonction (
    IdUtilisateur INT,
    IdFonction INT,
    PRIMARY KEY (IdUtilisateur, IdFonction)
);
GO

CREATE TABLE UtilisateurChaineProduction (
    IdUtilisateur INT,
    IdChaineProd INT,
    PRIMARY KEY (IdUtilisateur, IdChaineProd)
);
GO

-- Le document d'un type de modèle est dans sa colonne TypeModeleDoc.
CREATE TABLE TypeModeleDocument (
    IdTypeModeleDoc INTEGER PRIMARY KEY,
    Libelle VARCHAR(50),
    TypeModeleDoc IMAGE
);
GO

CREATE TABLE ModeleDocument (
    IdModeleDoc INTEGER PRIMARY KEY,
    IdTypeModeleDoc INT,
    IdSociete INT,
    Libelle VARCHAR(50),
    Commentaire VARCHAR(255),
    ModeleDoc IMAGE,
    Actif BIT DEFAULT 1
);
GO

CREATE TABLE ServerMAJ (
    IdSrvMAJ INTEGER PRIMARY KEY,
    NomSrvMAJ VARCHAR(50),
    CheminMAJ VARCHAR(255),
    VersionMAJ DECIMAL(18,4),
    FileParamMAJ VARCHAR(255)
);
GO

CREATE TABLE TypeBSD (
    IdTypeBSD INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
INSERT INTO TypeBSD (IdTypeBSD, Libelle) VALUES (1, 'BSD'), (2, 'BSDA'), (3, 'BSDD');
GO

-- Données de fusion : les lignes d'un modèle (IdModeleWord) pour une session (NumConnexion).
CREATE TABLE TmpModeleBSD (
    IdLgTmp INTEGER PRIMARY KEY,
    IdModeleWord INT,
    NumConnexion VARCHAR(36),
    IdOT INT,
    IdArticle INT,
    IdBonCommande INT,
    IdRubDechet INT,
    BSD_NumVoyage VARCHAR(300),
    BSD_NumBSD VARCHAR(300),
    BSD1_Prod VARCHAR(300),
    BSD1_Col VARCHAR(300),
    BSD1_Pers VARCHAR(300),
    BSD1_Autre VARCHAR(300),
    BSD2_EmtreposageOui VARCHAR(300),
    BSD2_EmtreposageNon VARCHAR(300),
    BSD2_NumCAP VARCHAR(300),
    BSD2_CodeDR VARCHAR(300),
    BSD3_RubDechet VARCHAR(300),
    BSD3_RubDechet2 VARCHAR(300),
    BSD3_Solide VARCHAR(300),
    BSD3_Liquide VARCHAR(300),
    BSD3_Gazeux VARCHAR(300),
    BSD3_Denomination VARCHAR(300),
    BSD3_DenominationLong VARCHAR(300),
    BSD4_Reglement VARCHAR(300),
    BSD5_Benne VARCHAR(300),
    BSD5_Citerne VARCHAR(300),
    BSD5_GRV VARCHAR(300),
    BSD5_Fut VARCHAR(300),
    BSD5_Autre VARCHAR(300),
    BSD5_AutreDecr VARCHAR(300),
    BSD5_NBColis VARCHAR(300),
    BSD6_QteReel VARCHAR(300),
    BSD6_QteEstime VARCHAR(300),
    BSD6_NBTonne VARCHAR(300),
    BSD6_Unite VARCHAR(300),
    BSD8_ModeTransport VARCHAR(300),
    BSD8_DatePriseEnCharge VARCHAR(300),
    BSD8_TranspMM VARCHAR(300),
    BSD9_Date VARCHAR(300),
    BSD10_NBTonne VARCHAR(300),
    BSD10_AccepteOui VARCHAR(300),
    BSD10_AccepteNon VARCHAR(300),
    BSD10_DatePresentation VARCHAR(300),
    BSD10_Descrip VARCHAR(300),
    BSD10_Date VARCHAR(300),
    BSD11_CodeDR VARCHAR(300),
    BSD11_Descrip VARCHAR(300),
    BSD11_Date VARCHAR(300),
    Client_Titre VARCHAR(300),
    Client_Nom VARCHAR(300),
    Client_Prenom VARCHAR(300),
    Client_Adresse1 VARCHAR(300),
    Client_Adresse2 VARCHAR(300),
    Client_Code_Postal VARCHAR(300),
    Client_Ville VARCHAR(300),
    Client_Departement VARCHAR(300),
    Client_CodeDepartement VARCHAR(300),
    Client_Email VARCHAR(300),
    Client_Tel VARCHAR(300),
    Client_FAX VARCHAR(300),
    Client_Pays VARCHAR(300),
    Client_Siren VARCHAR(300),
    Client_Siren2 VARCHAR(300),
    Client_Siret VARCHAR(300),
    Client_Siret2 VARCHAR(300),
    Client_Contact VARCHAR(300),
    Client_NumRecepisse VARCHAR(300),
    Client_DateValidite VARCHAR(300),
    Transporteur_Titre VARCHAR(300),
    Transporteur_Nom VARCHAR(300),
    Transporteur_Prenom VARCHAR(300),
    Transporteur_Adresse1 VARCHAR(300),
    Transporteur_Adresse2 VARCHAR(300),
    Transporteur_Code_Postal VARCHAR(300),
    Transporteur_Ville VARCHAR(300),
    Transporteur_Departement VARCHAR(300),
    Transporteur_CodeDepartement VARCHAR(300),
    Transporteur_Email VARCHAR(300),
    Transporteur_Tel VARCHAR(300),
    Transporteur_FAX VARCHAR(300),
    Transporteur_Pays VARCHAR(300),
    Transporteur_Siren VARCHAR(300),
    Transporteur_Siren2 VARCHAR(300),
    Transporteur_Siret VARCHAR(300),
    Transporteur_Siret2 VARCHAR(300),
    Transporteur_Contact VARCHAR(300),
    Transporteur_NumRecepisse VARCHAR(300),
    Transporteur_DateValidite VARCHAR(300),
    Transproteur_ModeTransport VARCHAR(300),
    TiersPayant_Titre VARCHAR(300),
    TiersPayant_Nom VARCHAR(300),
    TiersPayant_Prenom VARCHAR(300),
    TiersPayant_Adresse1 VARCHAR(300),
    TiersPayant_Adresse2 VARCHAR(300),
    TiersPayant_Code_Postal VARCHAR(300),
    TiersPayant_Ville VARCHAR(300),
    TiersPayant_Departement VARCHAR(300),
    TiersPayant_CodeDepartement VARCHAR(300),
    TiersPayant_Email VARCHAR(300),
    TiersPayant_Tel VARCHAR(300),
    TiersPayant_FAX VARCHAR(300),
    TiersPayant_Pays VARCHAR(300),
    TiersPayant_Siren VARCHAR(300),
    TiersPayant_Siren2 VARCHAR(300),
    TiersPayant_Siret VARCHAR(300),
    TiersPayant_Siret2 VARCHAR(300),
    TiersPayant_Contact VARCHAR(300),
    TiersPayant_NumRecepisse VARCHAR(300),
    TiersPayant_DateValidite VARCHAR(300),
    TiersPayant_ModeTransport VARCHAR(300),
    Revendeur_Titre VARCHAR(300),
    Revendeur_Nom VARCHAR(300),
    Revendeur_Prenom VARCHAR(300),
    Revendeur_Adresse1 VARCHAR(300),
    Revendeur_Adresse2 VARCHAR(300),
    Revendeur_Code_Postal VARCHAR(300),
    Revendeur_Ville VARCHAR(300),
    Revendeur_Departement VARCHAR(300),
    Revendeur_CodeDepartement VARCHAR(300),
    Revendeur_Email VARCHAR(300),
    Revendeur_Tel VARCHAR(300),
    Revendeur_FAX VARCHAR(300),
    Revendeur_Pays VARCHAR(300),
    Revendeur_Siren VARCHAR(300),
    Revendeur_Siren2 VARCHAR(300),
    Revendeur_Siret VARCHAR(300),
    Revendeur_Siret2 VARCHAR(300),
    Revendeur_Contact VARCHAR(300),
    Revendeur_NumRecepisse VARCHAR(300),
    Revendeur_DateValidite VARCHAR(300),
    Revendeur_DatePriseEnCharge VARCHAR(300),
    Societe_Nom VARCHAR(300),
    Societe_Prenom VARCHAR(300),
    Societe_Adresse1 VARCHAR(300),
    Societe_Adresse2 VARCHAR(300),
    Societe_Code_Postal VARCHAR(300),
    Societe_Ville VARCHAR(300),
    Societe_Departement VARCHAR(300),
    Societe_CodeDepartement VARCHAR(300),
    Societe_Email VARCHAR(300),
    Societe_Tel VARCHAR(300),
    Societe_FAX VARCHAR(300),
    Societe_Pays VARCHAR(300),
    Societe_Siren VARCHAR(300),
    Societe_Siren2 VARCHAR(300),
    Societe_Siret VARCHAR(300),
    Societe_Siret2 VARCHAR(300),
    Societe_Contact VARCHAR(300),
    Societe_Contact2 VARCHAR(300),
    Societe_NumCAP VARCHAR(300),
    Societe_NumRecepisse VARCHAR(300),
    Societe_DateValidite VARCHAR(300),
    PointArrive_Titre VARCHAR(300),
    PointArrive_Nom VARCHAR(300),
    PointArrive_Prenom VARCHAR(300),
    PointArrive_Adresse1 VARCHAR(300),
    PointArrive_Adresse2 VARCHAR(300),
    PointArrive_Code_Postal VARCHAR(300),
    PointArrive_Ville VARCHAR(300),
    PointArrive_Departement VARCHAR(300),
    PointArrive_CodeDepartement VARCHAR(300),
    PointArrive_Email VARCHAR(300),
    PointArrive_Tel VARCHAR(300),
    PointArrive_FAX VARCHAR(300),
    PointArrive_Pays VARCHAR(300),
    PointArrive_Siren VARCHAR(300),
    PointArrive_Siren2 VARCHAR(300),
    PointArrive_Siret VARCHAR(300),
    PointArrive_Siret2 VARCHAR(300),
    PointArrive_Contact VARCHAR(300),
    PointArrive_NumRecepisse VARCHAR(300),
    PointArrive_DateValidite VARCHAR(300)
);
GO

CREATE TABLE TmpModeleDeclarationDestruction (
    IdLgTmp INTEGER PRIMARY KEY,
    IdModeleWord INT,
    NumConnexion VARCHAR(36),
    IdOT INT,
    PersPhy VARCHAR(300),
    Sexe_M VARCHAR(300),
    Sexe_F VARCHAR(300),
    PersMorale VARCHAR(300),
    Nom VARCHAR(300),
    Siren VARCHAR(300),
    NVoie VARCHAR(300),
    Extension VARCHAR(300),
    TypeVoie VARCHAR(300),
    NomVoie VARCHAR(300),
    CodePostal VARCHAR(300),
    Commune VARCHAR(300),
    Pays VARCHAR(300),
    NumAgrementVHU VARCHAR(300),
    Prefecture VARCHAR(300),
    JourD VARCHAR(300),
    MoisD VARCHAR(300),
    AnneeD VARCHAR(300),
    Immatriculation VARCHAR(300),
    NumSerie VARCHAR(300),
    Marque VARCHAR(300),
    Ville VARCHAR(300),
    Jour VARCHAR(300),
    Mois VARCHAR(300),
    Annees VARCHAR(300),
    Contact VARCHAR(300),
    Fonction VARCHAR(300)
);
GO

CREATE PROCEDURE Ps_AddTmpModeleBSD AS
INSERT INTO TmpModeleBSD (IdModeleWord, NumConnexion,
    BSD_NumVoyage, BSD_NumBSD, BSD1_Prod, BSD1_Col, BSD1_Pers, BSD1_Autre, BSD2_EmtreposageOui,
    BSD2_EmtreposageNon, BSD2_NumCAP, BSD2_CodeDR, BSD3_RubDechet, BSD3_RubDechet2,
    BSD3_Solide, BSD3_Liquide, BSD3_Gazeux, BSD3_Denomination, BSD3_DenominationLong,
    BSD4_Reglement, BSD5_Benne, BSD5_Citerne, BSD5_GRV, BSD5_Fut, BSD5_Autre, BSD5_AutreDecr,
    BSD5_NBColis, BSD6_QteReel, BSD6_QteEstime, BSD6_NBTonne, BSD6_Unite, BSD8_ModeTransport,
    BSD8_DatePriseEnCharge, BSD8_TranspMM, BSD9_Date, BSD10_NBTonne, BSD10_AccepteOui,
    BSD10_AccepteNon, BSD10_DatePresentation, BSD10_Descrip, BSD10_Date, BSD11_CodeDR,
    BSD11_Descrip, BSD11_Date, Client_Titre, Client_Nom, Client_Prenom, Client_Adresse1,
    Client_Adresse2, Client_Code_Postal, Client_Ville, Client_Departement,
    Client_CodeDepartement, Client_Email, Client_Tel, Client_FAX, Client_Pays, Client_Siren,
    Client_Siren2, Client_Siret, Client_Siret2, Client_Contact, Client_NumRecepisse,
    Client_DateValidite, Transporteur_Titre, Transporteur_Nom, Transporteur_Prenom,
    Transporteur_Adresse1, Transporteur_Adresse2, Transporteur_Code_Postal, Transporteur_Ville,
    Transporteur_Departement, Transporteur_CodeDepartement, Transporteur_Email,
    Transporteur_Tel, Transporteur_FAX, Transporteur_Pays, Transporteur_Siren,
    Transporteur_Siren2, Transporteur_Siret, Transporteur_Siret2, Transporteur_Contact,
    Transporteur_NumRecepisse, Transporteur_DateValidite, Transproteur_ModeTransport,
    TiersPayant_Titre, TiersPayant_Nom, TiersPayant_Prenom, TiersPayant_Adresse1,
    TiersPayant_Adresse2, TiersPayant_Code_Postal, TiersPayant_Ville, TiersPayant_Departement,
    TiersPayant_CodeDepartement, TiersPayant_Email, TiersPayant_Tel, TiersPayant_FAX,
    TiersPayant_Pays, TiersPayant_Siren, TiersPayant_Siren2, TiersPayant_Siret,
    TiersPayant_Siret2, TiersPayant_Contact, TiersPayant_NumRecepisse,
    TiersPayant_DateValidite, TiersPayant_ModeTransport, Revendeur_Titre, Revendeur_Nom,
    Revendeur_Prenom, Revendeur_Adresse1, Revendeur_Adresse2, Revendeur_Code_Postal,
    Revendeur_Ville, Revendeur_Departement, Revendeur_CodeDepartement, Revendeur_Email,
    Revendeur_Tel, Revendeur_FAX, Revendeur_Pays, Revendeur_Siren, Revendeur_Siren2,
    Revendeur_Siret, Revendeur_Siret2, Revendeur_Contact, Revendeur_NumRecepisse,
    Revendeur_DateValidite, Revendeur_DatePriseEnCharge, Societe_Nom, Societe_Prenom,
    Societe_Adresse1, Societe_Adresse2, Societe_Code_Postal, Societe_Ville,
    Societe_Departement, Societe_CodeDepartement, Societe_Email, Societe_Tel, Societe_FAX,
    Societe_Pays, Societe_Siren, Societe_Siren2, Societe_Siret, Societe_Siret2,
    Societe_Contact, Societe_Contact2, Societe_NumCAP, Societe_NumRecepisse,
    Societe_DateValidite, PointArrive_Titre, PointArrive_Nom, PointArrive_Prenom,
    PointArrive_Adresse1, PointArrive_Adresse2, PointArrive_Code_Postal, PointArrive_Ville,
    PointArrive_Departement, PointArrive_CodeDepartement, PointArrive_Email, PointArrive_Tel,
    PointArrive_FAX, PointArrive_Pays, PointArrive_Siren, PointArrive_Siren2,
    PointArrive_Siret, PointArrive_Siret2, PointArrive_Contact, PointArrive_NumRecepisse,
    PointArrive_DateValidite)
VALUES (@IdModeleWord, @NumConnexion,
    @BSD_NumVoyage, @BSD_NumBSD, @BSD1_Prod, @BSD1_Col, @BSD1_Pers, @BSD1_Autre,
    @BSD2_EmtreposageOui, @BSD2_EmtreposageNon, @BSD2_NumCAP, @BSD2_CodeDR, @BSD3_RubDechet,
    @BSD3_RubDechet2, @BSD3_Solide, @BSD3_Liquide, @BSD3_Gazeux, @BSD3_Denomination,
    @BSD3_DenominationLong, @BSD4_Reglement, @BSD5_Benne, @BSD5_Citerne, @BSD5_GRV, @BSD5_Fut,
    @BSD5_Autre, @BSD5_AutreDecr, @BSD5_NBColis, @BSD6_QteReel, @BSD6_QteEstime, @BSD6_NBTonne,
    @BSD6_Unite, @BSD8_ModeTransport, @BSD8_DatePriseEnCharge, @BSD8_TranspMM, @BSD9_Date,
    @BSD10_NBTonne, @BSD10_AccepteOui, @BSD10_AccepteNon, @BSD10_DatePresentation,
    @BSD10_Descrip, @BSD10_Date, @BSD11_CodeDR, @BSD11_Descrip, @BSD11_Date, @Client_Titre,
    @Client_Nom, @Client_Prenom, @Client_Adresse1, @Client_Adresse2, @Client_Code_Postal,
    @Client_Ville, @Client_Departement, @Client_CodeDepartement, @Client_Email, @Client_Tel,
    @Client_FAX, @Client_Pays, @Client_Siren, @Client_Siren2, @Client_Siret, @Client_Siret2,
    @Client_Contact, @Client_NumRecepisse, @Client_DateValidite, @Transporteur_Titre,
    @Transporteur_Nom, @Transporteur_Prenom, @Transporteur_Adresse1, @Transporteur_Adresse2,
    @Transporteur_Code_Postal, @Transporteur_Ville, @Transporteur_Departement,
    @Transporteur_CodeDepartement, @Transporteur_Email, @Transporteur_Tel, @Transporteur_FAX,
    @Transporteur_Pays, @Transporteur_Siren, @Transporteur_Siren2, @Transporteur_Siret,
    @Transporteur_Siret2, @Transporteur_Contact, @Transporteur_NumRecepisse,
    @Transporteur_DateValidite, @Transproteur_ModeTransport, @TiersPayant_Titre,
    @TiersPayant_Nom, @TiersPayant_Prenom, @TiersPayant_Adresse1, @TiersPayant_Adresse2,
    @TiersPayant_Code_Postal, @TiersPayant_Ville, @TiersPayant_Departement,
    @TiersPayant_CodeDepartement, @TiersPayant_Email, @TiersPayant_Tel, @TiersPayant_FAX,
    @TiersPayant_Pays, @TiersPayant_Siren, @TiersPayant_Siren2, @TiersPayant_Siret,
    @TiersPayant_Siret2, @TiersPayant_Contact, @TiersPayant_NumRecepisse,
    @TiersPayant_DateValidite, @TiersPayant_ModeTransport, @Revendeur_Titre, @Revendeur_Nom,
    @Revendeur_Prenom, @Revendeur_Adresse1, @Revendeur_Adresse2, @Revendeur_Code_Postal,
    @Revendeur_Ville, @Revendeur_Departement, @Revendeur_CodeDepartement, @Revendeur_Email,
    @Revendeur_Tel, @Revendeur_FAX, @Revendeur_Pays, @Revendeur_Siren, @Revendeur_Siren2,
    @Revendeur_Siret, @Revendeur_Siret2, @Revendeur_Contact, @Revendeur_NumRecepisse,
    @Revendeur_DateValidite, @Revendeur_DatePriseEnCharge, @Societe_Nom, @Societe_Prenom,
    @Societe_Adresse1, @Societe_Adresse2, @Societe_Code_Postal, @Societe_Ville,
    @Societe_Departement, @Societe_CodeDepartement, @Societe_Email, @Societe_Tel, @Societe_FAX,
    @Societe_Pays, @Societe_Siren, @Societe_Siren2, @Societe_Siret, @Societe_Siret2,
    @Societe_Contact, @Societe_Contact2, @Societe_NumCAP, @Societe_NumRecepisse,
    @Societe_DateValidite, @PointArrive_Titre, @PointArrive_Nom, @PointArrive_Prenom,
    @PointArrive_Adresse1, @PointArrive_Adresse2, @PointArrive_Code_Postal, @PointArrive_Ville,
    @PointArrive_Departement, @PointArrive_CodeDepartement, @PointArrive_Email,
    @PointArrive_Tel, @PointArrive_FAX, @PointArrive_Pays, @PointArrive_Siren,
    @PointArrive_Siren2, @PointArrive_Siret, @PointArrive_Siret2, @PointArrive_Contact,
    @PointArrive_NumRecepisse, @PointArrive_DateValidite);
SELECT last_insert_rowid() AS IdLgTmp;
GO

CREATE PROCEDURE Ps_SuppTmpModeleBSD AS
DELETE FROM TmpModeleBSD WHERE IdModeleWord = @IdModeleWord AND NumConnexion = @NumConnexion;
GO

CREATE PROCEDURE Ps_AddTmpModeleDeclarationDestruction AS
INSERT INTO TmpModeleDeclarationDestruction (IdModeleWord, NumConnexion,
    PersPhy, Sexe_M, Sexe_F, PersMorale, Nom, Siren, NVoie, Extension, TypeVoie, NomVoie,
    CodePostal, Commune, Pays, NumAgrementVHU, Prefecture, JourD, MoisD, AnneeD,
    Immatriculation, NumSerie, Marque, Ville, Jour, Mois, Annees, Contact, Fonction)
VALUES (@IdModeleWord, @NumConnexion,
    @PersPhy, @Sexe_M, @Sexe_F, @PersMorale, @Nom, @Siren, @NVoie, @Extension, @TypeVoie,
    @NomVoie, @CodePostal, @Commune, @Pays, @NumAgrementVHU, @Prefecture, @JourD, @MoisD,
    @AnneeD, @Immatriculation, @NumSerie, @Marque, @Ville, @Jour, @Mois, @Annees, @Contact,
    @Fonction);
SELECT last_insert_rowid() AS IdLgTmp;
GO

CREATE PROCEDURE Ps_SuppTmpModeleDeclarationDestruction AS
DELETE FROM TmpModeleDeclarationDestruction
WHERE IdModeleWord = @IdModeleWord AND NumConnexion = @NumConnexion;
GO

-- Connexion : un compte de l'annuaire (@SecuAD = 1) se connecte par son seul nom, un autre par
-- son nom et son mot de passe ; seul un utilisateur actif est rendu.
CREATE PROCEDURE Ps_GetLogin AS
SELECT u.IdUtilisateur, u.IdSociete, u.IdPersonne, u.IdTypeUtilisateur, tu.Libelle AS TypeUtilisateur,
       TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Utilisateur, u.Login,
       CASE WHEN u.IdTypeUtilisateur = 1 THEN 1 ELSE 0 END AS Admin, u.AdminEASI, u.SecuAD
FROM Utilisateur u
LEFT JOIN Personne p ON p.IdPersonne = u.IdPersonne
LEFT JOIN TypeUtilisateur tu ON tu.IdTypeUtilisateur = u.IdTypeUtilisateur
WHERE u.Login = @Login AND COALESCE(u.Actif, 1) = 1
  AND ((COALESCE(@SecuAD, 0) = 1 AND u.SecuAD = 1)
    OR (COALESCE(@SecuAD, 0) = 0 AND COALESCE(u.SecuAD, 0) = 0 AND u.Pwd = @Pwd));
GO

CREATE PROCEDURE Ps_GetUtilisateur AS
SELECT u.IdUtilisateur, u.IdSociete, u.IdTypeUtilisateur, tu.Libelle AS TypeUtilisateur, p.IdTitre,
       t.Libelle AS Titre, p.Nom, p.Prenom,
       TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Utilisateur, u.Login, u.Pwd,
       u.AdminEASI, u.Actif, p.IdFormeJurid, p.PersPhysique, p.Siren, p.Siret, p.NAF,
       u.IdPersonne, u.SecuAD
FROM Utilisateur u
LEFT JOIN Personne p ON p.IdPersonne = u.IdPersonne
LEFT JOIN Titre t ON t.IdTitre = p.IdTitre
LEFT JOIN TypeUtilisateur tu ON tu.IdTypeUtilisateur = u.IdTypeUtilisateur
WHERE (@IdUtilisateur IS NULL OR u.IdUtilisateur = @IdUtilisateur)
ORDER BY p.Nom, p.Prenom, u.IdUtilisateur;
GO

CREATE PROCEDURE Ps_AddUtilisateur AS
INSERT INTO Utilisateur (IdSociete, IdPersonne, Login, Pwd, SecuAD)
VALUES (@IdSociete, @IdPersonne, @Login, @Pwd, COALESCE(@SecuAD, 0));
SELECT last_insert_rowid() AS IdUtilisateur;
GO

CREATE PROCEDURE Ps_ModifUtilisateur AS
UPDATE Utilisateur SET IdPersonne = @IdPersonne, Login = @Login, Pwd = @Pwd,
    SecuAD = COALESCE(@SecuAD, 0), Actif = COALESCE(@Actif, Actif)
WHERE IdUtilisateur = @IdUtilisateur;
GO

CREATE PROCEDURE Ps_SuppUtilisateur AS
DELETE FROM Utilisateur WHERE IdUtilisateur = @IdUtilisateur;
GO

-- Un utilisateur ne se supprime que détaché des lignes des autres tables : ses fonctions, ses
-- chaînes de production, et ce qu'il a saisi ou à quoi il est affecté.
CREATE PROCEDURE Ps_VerifSuppUtilisateur AS
SELECT CASE WHEN n = 0 THEN 1 ELSE 0 END AS Reponse,
       CASE WHEN n = 0 THEN 'Suppression possible.'
            ELSE 'Utilisateur encore rattaché à ' || n || ' ligne(s) : suppression impossible.' END AS Text
FROM (SELECT (SELECT COUNT(*) FROM UtilisateurFonction WHERE IdUtilisateur = @IdUtilisateur)
           + (SELECT COUNT(*) FROM UtilisateurChaineProduction WHERE IdUtilisateur = @IdUtilisateur)
           + (SELECT COUNT(*) FROM Pesee WHERE IdUtilisateur = @IdUtilisateur)
           + (SELECT COUNT(*) FROM Livraison WHERE IdUtilisateur = @IdUtilisateur)
           + (SELECT COUNT(*) FROM Conteneur WHERE IdUtilisateur = @IdUtilisateur)
           + (SELECT COUNT(*) FROM HistoriqueOrdreTransport WHERE IdUtilisateur = @IdUtilisateur)
           + (SELECT COUNT(*) FROM Campagne WHERE IdUtilisateur = @IdUtilisateur)
           + (SELECT COUNT(*) FROM AffectationCampagne WHERE IdUtilisateur = @IdUtilisateur)
           + (SELECT COUNT(*) FROM ProductionEquipe WHERE IdUtilisateur = @IdUtilisateur)
           + (SELECT COUNT(*) FROM BigBag WHERE IdUtilisateur = @IdUtilisateur)
           + (SELECT COUNT(*) FROM HistoriqueBigBag WHERE IdUtilisateur = @IdUtilisateur) AS n);
GO

CREATE PROCEDURE Ps_GetFonction AS
SELECT IdFonction, Libelle AS Fonction, Libelle FROM Fonction ORDER BY Libelle;
GO

CREATE PROCEDURE Ps_GetUtilisateurFonction AS
SELECT uf.IdUtilisateur, TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Utilisateur,
       uf.IdFonction, f.Libelle AS Fonction
FROM UtilisateurFonction uf
LEFT JOIN Utilisateur u ON u.IdUtilisateur = uf.IdUtilisateur
LEFT JOIN Personne p ON p.IdPersonne = u.IdPersonne
LEFT JOIN Fonction f ON f.IdFonction = uf.IdFonction
WHERE (@IdUtilisateur IS NULL OR uf.IdUtilisateur = @IdUtilisateur)
  AND (@IdFonction IS NULL OR uf.IdFonction = @IdFonction)
ORDER BY uf.IdUtilisateur, f.Libelle;
GO

CREATE PROCEDURE Ps_AddUtilisateurFonction AS
INSERT INTO UtilisateurFonction (IdUtilisateur, IdFonction) VALUES (@IdUtilisateur, @IdFonction);
GO

CREATE PROCEDURE Ps_SuppUtilisateurFonction AS
DELETE FROM UtilisateurFonction WHERE IdUtilisateur = @IdUtilisateur AND IdFonction = @IdFonction;
GO

-- @IdFonction garde les utilisateurs qui tiennent cette fonction.
CREATE PROCEDURE Ps_GetUtilisateurChaineProduction AS
SELECT uc.IdUtilisateur, TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Utilisateur,
       uc.IdChaineProd, cp.Libelle AS ChaineProd
FROM UtilisateurChaineProduction uc
LEFT JOIN Utilisateur u ON u.IdUtilisateur = uc.IdUtilisateur
LEFT JOIN Personne p ON p.IdPersonne = u.IdPersonne
LEFT JOIN ChaineProduction cp ON cp.IdChaineProd = uc.IdChaineProd
WHERE (@IdUtilisateur IS NULL OR uc.IdUtilisateur = @IdUtilisateur)
  AND (@IdChaineProd IS NULL OR uc.IdChaineProd = @IdChaineProd)
  AND (@IdFonction IS NULL OR EXISTS (SELECT 1 FROM UtilisateurFonction uf
       WHERE uf.IdUtilisateur = uc.IdUtilisateur AND uf.IdFonction = @IdFonction))
ORDER BY uc.IdUtilisateur, uc.IdChaineProd;
GO

CREATE PROCEDURE Ps_AddUtilisateurChaineProduction AS
INSERT INTO UtilisateurChaineProduction (IdUtilisateur, IdChaineProd) VALUES (@IdUtilisateur, @IdChaineProd);
GO

CREATE PROCEDURE Ps_SuppUtilisateurChaineProduction AS
DELETE FROM UtilisateurChaineProduction WHERE IdUtilisateur = @IdUtilisateur AND IdChaineProd = @IdChaineProd;
GO

-- Les utilisateurs actifs d'une chaîne de production qui tiennent une fonction.
CREATE PROCEDURE Ps_GetUtilisateurChProdFct AS
SELECT u.IdUtilisateur, u.IdSociete, u.IdTypeUtilisateur, tu.Libelle AS TypeUtilisateur, p.IdTitre,
       t.Libelle AS Titre, p.Nom, p.Prenom,
       TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Utilisateur, u.Login, u.Pwd,
       u.AdminEASI, u.Actif, p.IdFormeJurid, p.PersPhysique, p.Siren, p.Siret, p.NAF,
       u.IdPersonne, u.SecuAD
FROM Utilisateur u
LEFT JOIN Personne p ON p.IdPersonne = u.IdPersonne
LEFT JOIN Titre t ON t.IdTitre = p.IdTitre
LEFT JOIN TypeUtilisateur tu ON tu.IdTypeUtilisateur = u.IdTypeUtilisateur
WHERE COALESCE(u.Actif, 1) = 1
  AND (@IdChaineProd IS NULL OR EXISTS (SELECT 1 FROM UtilisateurChaineProduction uc
       WHERE uc.IdUtilisateur = u.IdUtilisateur AND uc.IdChaineProd = @IdChaineProd))
  AND (@IdFonction IS NULL OR EXISTS (SELECT 1 FROM UtilisateurFonction uf
       WHERE uf.IdUtilisateur = u.IdUtilisateur AND uf.IdFonction = @IdFonction))
ORDER BY p.Nom, p.Prenom, u.IdUtilisateur;
GO

CREATE PROCEDURE Ps_GetTypeModeleDocument AS
SELECT IdTypeModeleDoc, Libelle, TypeModeleDoc FROM TypeModeleDocument ORDER BY Libelle;
GO

CREATE PROCEDURE Ps_AddTypeModeleDocument AS
INSERT INTO TypeModeleDocument (Libelle, TypeModeleDoc) VALUES (@Libelle, @ModeleDoc);
SELECT last_insert_rowid() AS IdTypeModeleDoc;
GO

CREATE PROCEDURE Ps_ModifTypeModeleDocument AS
UPDATE TypeModeleDocument SET Libelle = @Libelle, TypeModeleDoc = @ModeleDoc
WHERE IdTypeModeleDoc = @IdTypeModeleDoc;
GO

-- @IdModeleDoc porte ici la clé du type de modèle.
CREATE PROCEDURE Ps_SuppTypeModeleDoc AS
DELETE FROM TypeModeleDocument WHERE IdTypeModeleDoc = @IdModeleDoc;
GO

CREATE PROCEDURE Ps_GetModeleDocument AS
SELECT m.IdModeleDoc, m.IdTypeModeleDoc, t.Libelle AS TypeModeleDoc, m.IdSociete, m.Libelle,
       m.Commentaire, m.ModeleDoc, m.Actif
FROM ModeleDocument m LEFT JOIN TypeModeleDocument t ON t.IdTypeModeleDoc = m.IdTypeModeleDoc
WHERE (@IdModeleDoc IS NULL OR m.IdModeleDoc = @IdModeleDoc)
  AND (@IdTypeModeleDoc IS NULL OR m.IdTypeModeleDoc = @IdTypeModeleDoc)
  AND (@Actif IS NULL OR m.Actif = @Actif)
  AND (@IdSociete IS NULL OR m.IdSociete = @IdSociete)
ORDER BY m.Libelle;
GO

CREATE PROCEDURE Ps_AddModeleDocument AS
INSERT INTO ModeleDocument (IdSociete, IdTypeModeleDoc, Libelle, Commentaire, ModeleDoc)
VALUES (@IdSociete, @IdTypeModeleDoc, @Libelle, @Commentaire, @ModeleDoc);
SELECT last_insert_rowid() AS IdModeleDoc;
GO

CREATE PROCEDURE Ps_ModifModeleDocument AS
UPDATE ModeleDocument SET IdTypeModeleDoc = @IdTypeModeleDoc, Libelle = @Libelle,
    Commentaire = @Commentaire, Actif = COALESCE(@Actif, Actif), ModeleDoc = @ModeleDoc
WHERE IdModeleDoc = @IdModeleDoc;
GO

CREATE PROCEDURE Ps_SuppModeleDoc AS
DELETE FROM ModeleDocument WHERE IdModeleDoc = @IdModeleDoc;
GO

CREATE PROCEDURE Ps_GetServerMAJ AS
SELECT IdSrvMAJ, NomSrvMAJ, CheminMAJ, VersionMAJ, FileParamMAJ FROM ServerMAJ ORDER BY IdSrvMAJ;
GO

CREATE PROCEDURE Ps_AddServerMAJ AS
INSERT INTO ServerMAJ (IdSrvMAJ, NomSrvMAJ) VALUES (@IdServerMAJ, @Libelle);
SELECT last_insert_rowid() AS IdSrvMAJ;
GO

CREATE PROCEDURE Ps_ModifServerMAJ AS
UPDATE ServerMAJ SET NomSrvMAJ = @Libelle WHERE IdSrvMAJ = @IdServerMAJ;
GO

CREATE PROCEDURE Ps_SuppServerMAJ AS
DELETE FROM ServerMAJ WHERE IdSrvMAJ = @IdServerMAJ;
GO

CREATE PROCEDURE Ps_GetTypeBSD AS
SELECT IdTypeBSD, Libelle FROM TypeBSD ORDER BY IdTypeBSD;
GO
