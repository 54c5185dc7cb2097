-- Stand-in de SQL Server pour les essais : les tables et les procédures stockées que ClAccesDB
-- appelle, écrites pour SQLite. Les blocs sont séparés par des lignes GO ; un bloc
-- « CREATE PROCEDURE Nom AS » est une procédure, les autres blocs créent la base neuve.
--
-- Conventions que suit chaque procédure :
-- * une table par entité, nommée comme sa table de DsGlobal, de clé sa colonne Id
--   (INTEGER PRIMARY KEY) ; les autres colonnes prennent les types de SQL Server (INT, BIT,
--   DECIMAL(18,4), DATETIME, VARCHAR(n), IMAGE), que le serveur rend au client ;
-- * une procédure lit les paramètres de l'appel par leur @nom ; un paramètre absent ou NULL
--   vaut NULL ; un id envoyé à NULL veut dire « tous » : (@IdX IS NULL OR t.IdX = @IdX) ;
-- * un Get rend les colonnes de sa table de DsGlobal (les libellés joints depuis la table qui
--   les tient) et toutes les colonnes que lisent les commandes MAJ correspondantes ;
-- * un Add rend la clé de la ligne neuve sous le nom de sa colonne
--   (SELECT last_insert_rowid() AS IdX), que DataAdapter.Update récrit dans la DataRow ;
-- * un Modif ou un Supp touche la ligne de la clé envoyée ;
-- * un Verif rend une ligne : Reponse (entier, 1 ou 0) puis Text ;
-- * les dates sont du texte « aaaa-mm-jj hh:mm:ss.fff » ; une borne de date NULL est ouverte ;
-- * une recherche par nom ou numéro prend les lignes qui le contiennent (LIKE '%' || @Nom || '%').

CREATE TABLE Personne (
    IdPersonne INTEGER PRIMARY KEY,
    IdTitre INT,
    IdFormeJurid INT,
    PersPhysique BIT,
    Nom VARCHAR(50),
    Prenom VARCHAR(100),
    Siren VARCHAR(50),
    Siret VARCHAR(50),
    NAF VARCHAR(50),
    RCS VARCHAR(100),
    SiteWeb VARCHAR(150),
    Capital DECIMAL(18,4),
    Photo IMAGE
);
GO

CREATE TABLE Societe (
    IdSociete INTEGER PRIMARY KEY,
    IdPersonne INT,
    IdModeleDDest INT,
    IdArticleVHU INT,
    CodeJournalVente VARCHAR(50),
    NumAgrementVHU VARCHAR(50),
    CondGenVente VARCHAR(1000),
    NoteFacture VARCHAR(1000),
    NoteBonPesee VARCHAR(1000),
    BanqueFacture VARCHAR(500),
    TexteRelancePart1 VARCHAR(1000),
    TexteRelancePart2 VARCHAR(1000),
    BCServeurSMTP VARCHAR(150),
    BCPortSMTP INT,
    BCCompteMail VARCHAR(150),
    BCPwdCompte VARCHAR(150),
    BCMessageMail VARCHAR(3000),
    ImprimantePDF VARCHAR(150),
    PBIP VARCHAR(50),
    PBPort VARCHAR(10),
    NumFacture INT DEFAULT 0,
    NumAvoir INT DEFAULT 0,
    NumLettrage INT DEFAULT 0,
    LogoSup IMAGE
);
GO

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

-- Job 5 : catalogue et prix (articles, contenants, comptes, TVA, tarifs et listes de types).
-- Une matière est un article d'un type de matière (IdTypeMatiere), un produit un article d'une
-- chaîne de production (IdChaineProd) : Ps_GetMatiere et Ps_GetProduit les lisent dans Article.

CREATE TABLE Article (
    IdArticle INTEGER PRIMARY KEY,
    IdArticleSys INT,
    IdSociete INT,
    IdTypeArticle INT,
    IdTypeContenant INT,
    IdElementFac INT,
    GestionStock BIT,
    Prix DECIMAL(18,4),
    IdTVA INT,
    Reference VARCHAR(50),
    Libelle VARCHAR(50),
    IdCompteComptable INT,
    IdCompteAnalytique INT,
    Commentaire VARCHAR(250),
    Actif BIT DEFAULT 1,
    HideInFac INT,
    IdTypePrix INT,
    IdTypeConsistance INT,
    IdTypeMatiere INT,
    IdRubDechet INT,
    IdChaineProd INT,
    Extranet BIT,
    Poids DECIMAL(18,4),
    IdUnite INT,
    OrdreBSD INT,
    IdCodeTraitDEEE INT,
    LivrePolice BIT,
    IdCarburant INT,
    DechetDangereux BIT,
    IdSage VARCHAR(50),
    IdGIP INT
);
GO

CREATE TABLE ArticleTypeContenant (
    IdArticle INT,
    IdTypeContenant INT,
    IdUnite INT,
    Poids DECIMAL(18,4),
    PRIMARY KEY (IdArticle, IdTypeContenant)
);
GO

CREATE TABLE CodeDouanier (
    IdCodeDouanier INTEGER PRIMARY KEY,
    Libelle VARCHAR(50),
    Commentaire VARCHAR(250)
);
GO

CREATE TABLE CodeTraitementDEEE (
    IdCodeTraitDEEE INTEGER PRIMARY KEY,
    Libelle VARCHAR(50),
    Commentaire VARCHAR(300)
);
GO

CREATE TABLE Composition (
    IdComposition INTEGER PRIMARY KEY,
    IdSociete INT,
    Code VARCHAR(50),
    Nom VARCHAR(50),
    Commentaire VARCHAR(255),
    IdSage VARCHAR(50),
    IdGIP INT,
    Actif BIT DEFAULT 1,
    DateSaisie DATETIME,
    DateModif DATETIME
);
GO

CREATE TABLE CompteAnalytique (
    IdCompteAnalytique INTEGER PRIMARY KEY,
    IdSociete INT,
    Section1 VARCHAR(50),
    Section2 VARCHAR(50),
    Section3 VARCHAR(50),
    Commentaire VARCHAR(250)
);
GO

CREATE TABLE CompteComptable (
    IdCompteComptable INTEGER PRIMARY KEY,
    IdSociete INT,
    NumComptable VARCHAR(50),
    Commentaire VARCHAR(250)
);
GO

CREATE TABLE Contenant (
    IdContenant INTEGER PRIMARY KEY,
    IdSociete INT,
    IdTypeContenant INT,
    NumContenant VARCHAR(50),
    NumSerie VARCHAR(50),
    Commentaire VARCHAR(255),
    Poids DECIMAL(18,4),
    Interne BIT,
    Actif BIT DEFAULT 1,
    DateBonCommande DATETIME,
    DateEnlevement DATETIME
);
GO

CREATE TABLE ElementFacture (
    IdElementFac INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE Marchandise (
    IdMarch INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE MatiereComposition (
    IdArticle INT,
    IdComposition INT,
    Pourcentage FLOAT,
    PRIMARY KEY (IdArticle, IdComposition)
);
GO

CREATE TABLE RubriqueDechet (
    IdRubDechet INTEGER PRIMARY KEY,
    Libelle VARCHAR(50),
    Commentaire VARCHAR(255),
    NumOrdreRubDechet INT
);
GO

CREATE TABLE TVA (
    IdTVA INTEGER PRIMARY KEY,
    IdSociete INT,
    CodeTVA VARCHAR(50),
    TauxTVA DECIMAL(18,4),
    IdCompteComptable INT,
    Commentaire VARCHAR(250)
);
GO

CREATE TABLE Tarif (
    IdClient INT,
    IdArticle INT,
    IdTVA INT,
    IdElementFac INT,
    IdTypePrix INT,
    IdCompteComptable INT,
    IdCompteAnalytique INT,
    Prix DECIMAL(18,4),
    Remise DECIMAL(18,4),
    Commentaire VARCHAR(255),
    PRIMARY KEY (IdClient, IdArticle)
);
GO

CREATE TABLE PrixDegressif (
    IdPrixDegressif INTEGER PRIMARY KEY,
    IdArticle INT,
    BorneMin DECIMAL(18,4),
    BorneMax DECIMAL(18,4),
    Prix DECIMAL(18,4)
);
GO

CREATE TABLE TypeArticle (
    IdTypeArticle INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE TypeConditionnement (
    IdTypeConditionnement INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE TypeConsistance (
    IdTypeConsistance INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE TypeContenant (
    IdTypeContenant INTEGER PRIMARY KEY,
    IdSociete INT,
    IdTypeConditionnement INT,
    Code VARCHAR(50),
    Libelle VARCHAR(50),
    Poids DECIMAL(18,4),
    Commentaire VARCHAR(250),
    Actif BIT DEFAULT 1
);
GO

CREATE TABLE TypeMarchandise (
    IdTypeMarchandise INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE TypeMatiere (
    IdTypeMatiere INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE TypePrix (
    IdTypePrix INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE Unite (
    IdUnite INTEGER PRIMARY KEY,
    Libelle VARCHAR(50),
    Commentaire VARCHAR(250)
);
GO

-- Listes fixes : le programme les lit sans jamais les écrire.
INSERT INTO ElementFacture (IdElementFac, Libelle) VALUES (1, 'Article'), (2, 'Transport'), (3, 'Prestation');
INSERT INTO TypeArticle (IdTypeArticle, Libelle) VALUES (1, 'Matière'), (2, 'Produit'), (3, 'Prestation');
INSERT INTO TypeConditionnement (IdTypeConditionnement, Libelle) VALUES (1, 'Vrac'), (2, 'Big bag'), (3, 'Benne');
INSERT INTO TypeConsistance (IdTypeConsistance, Libelle) VALUES (1, 'Solide'), (2, 'Liquide'), (3, 'Gazeux');
INSERT INTO TypeMarchandise (IdTypeMarchandise, Libelle) VALUES (1, 'Ferreux'), (2, 'Non ferreux');
INSERT INTO TypeMatiere (IdTypeMatiere, Libelle) VALUES (1, 'Ferreux'), (2, 'Non ferreux'), (3, 'Déchet');
INSERT INTO TypePrix (IdTypePrix, Libelle) VALUES (1, 'Au poids'), (2, 'A l''unité'), (3, 'Forfait');
INSERT INTO Unite (IdUnite, Libelle, Commentaire) VALUES (1, 'kg', 'Kilogramme'), (2, 't', 'Tonne'), (3, 'u', 'Unité');
GO

-- Fragment des jobs 6 (pesées) et 7 (transport et bons de commande) : tables puis procédures.
-- CodeAction n'appartient à aucun job de la liste : il est déclaré ici avec l'historique des
-- ordres de transport qui s'en sert.

CREATE TABLE SensPesee (
    IdSensPesee INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE TypePesee (
    IdTypePesee INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE Pesee (
    IdPesee INTEGER PRIMARY KEY,
    IdSensPesee INT,
    IdTypePesee INT,
    IdTransporteur INT,
    IdChauffeur INT,
    IdVehicule INT,
    IdClient INT,
    MultiClient BIT,
    Quantite DECIMAL(18,4),
    IdPeseeRef INT,
    IdUtilisateur INT,
    IdTiersPayant INT,
    IdRevendeur INT,
    IdComposition INT,
    IdBonCommande INT,
    IdLivraison INT,
    ChronoPesee INT,
    CodeEntreeSortie VARCHAR(1),
    DatePesee DATETIME,
    IdBorneEntree INT,
    DateEvenementEntree DATETIME,
    ChronoIndicateurEntree INT,
    ChronoEvenementEntree INT,
    IdBorneSortie INT,
    ChronoIndicateurSortie INT,
    ChronoEvenementSortie INT,
    PoidsBrut DECIMAL(18,4),
    PoidsVide DECIMAL(18,4),
    PoidsNet DECIMAL(18,4),
    IdClientGIP INT,
    IdTransporteurGIP INT,
    IdArticleGIP INT,
    CodeParc INT,
    IdProvenance INT,
    IdDestination INT,
    IdTypeVehicule INT,
    TypeBadge VARCHAR(1),
    IdBadgeGIP VARCHAR(16),
    Immatriculation VARCHAR(11),
    CodeAnalytique1 INT,
    CodeAnalytique2 INT,
    CodeAnalytique3 INT,
    CodeModificationClient INT,
    CodeModificationTranporteur INT,
    CodeModifcationVehicule INT,
    CodeModificationProvenance INT,
    CodeSuppression INT,
    FlagInterventionPeseur VARCHAR(1),
    FlagPasDeBadgeAnalytique VARCHAR(1),
    FlagBadgeNonConcordant VARCHAR(1),
    FlagMessageAuPeseur VARCHAR(1),
    FlagDefautTare VARCHAR(1),
    FlagDefaultSurcharge VARCHAR(1),
    FlagTicketDemande VARCHAR(1),
    FlagManquePapier VARCHAR(1),
    FlagBouragePapier VARCHAR(1),
    FlagTicketEditer VARCHAR(1),
    FlagCompartimente VARCHAR(1),
    FlagPoidsNetForce VARCHAR(1),
    FlagAnomalie VARCHAR(1),
    ModePesage VARCHAR(1),
    ModeEnregistrementPesee VARCHAR(1),
    StatutPesee VARCHAR(1),
    ChronoBSDI INT,
    IdUtilisateurCreation INT,
    DateCreation DATETIME,
    IdUtilisateurModification INT,
    DateModification DATETIME,
    IdExtraction INT,
    FlagSuppression VARCHAR(1),
    ChronoCommentaire INT,
    CommentairePeseur VARCHAR(70),
    NumBonPeseeClient VARCHAR(50),
    IdConteneur INT,
    NbVHUSansCG INT,
    NbVHUAvecCG INT,
    IdCircuit INT,
    CodeDSD VARCHAR(50)
);
GO

CREATE TABLE PeseeClient (
    IdPesee INT,
    IdClient INT,
    Quantite DECIMAL(18,4),
    PoidsNet DECIMAL(18,4),
    PoidsBrut DECIMAL(18,4)
);
GO

CREATE TABLE PeseeContenant (
    IdPesee INT,
    IdTypeContenant INT,
    Quantite DECIMAL(18,4),
    Poids DECIMAL(18,4)
);
GO

CREATE TABLE PeseeOrdreTransport (
    IdPesee INT,
    IdOT INT
);
GO

CREATE TABLE PeseeOrigine (
    IdPesee INT,
    IdVille INT
);
GO

CREATE TABLE PeseePieceCivile (
    IdPesee INT,
    IdPieceCiv INT
);
GO

CREATE TABLE Circuit (
    IdCircuit INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE TypeBonCommande (
    IdTypeBC INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE EtatBonCommande (
    IdEtatBC INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE EtatOrdreTransport (
    IdEtatOT INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
GO

CREATE TABLE EtatChargement (
    IdEtatChargement INTEGER PRIMARY KEY,
    IdSociete INT,
    Code VARCHAR(50),
    Libelle VARCHAR(150),
    Actif BIT DEFAULT 1,
    Systeme BIT DEFAULT 0
);
GO

CREATE TABLE BonCommande (
    IdBonCommande INTEGER PRIMARY KEY,
    IdSociete INT,
    IdTypeBC INT,
    IdEtatBC INT,
    IdSourceInfo INT,
    NumVoyage VARCHAR(50),
    NumCAP VARCHAR(50),
    IdCodeTraitDEEE1 INT,
    IdCodeTraitDEEE2 INT,
    DateBonCommande DATETIME,
    DateEnlevement DATETIME,
    IdClient INT,
    IdTiersPayant INT,
    IdTransporteur INT,
    IdRevendeur INT,
    IdPointArrive INT,
    IdModeTransport INT,
    TranspMultimodal INT,
    IdTypeBSD INT,
    Commentaire VARCHAR(300)
);
GO

CREATE TABLE OrdreTransport (
    IdOT INTEGER PRIMARY KEY,
    IdSociete INT,
    IdEtatOT INT,
    IdTypeContenant INT,
    NumOT VARCHAR(50),
    NumVoyage VARCHAR(50),
    IdArticle INT,
    Poids DECIMAL(18,4),
    Quantite DECIMAL(18,4),
    DateEnlevement DATETIME,
    IdVehicule INT,
    IdUnite INT,
    IdLivraison INT,
    IdEtatChargement INT,
    Commentaire VARCHAR(300)
);
GO

CREATE TABLE BonCommandeOrdreTransport (
    IdBonCommande INT,
    IdOT INT
);
GO

CREATE TABLE OrdreTransportPieceCivile (
    IdOT INT,
    IdPieceCiv INT
);
GO

CREATE TABLE CentreTraitement (
    IdCentreTraitement INTEGER PRIMARY KEY,
    IdPersonne INT,
    IdSociete INT,
    CodeID VARCHAR(50),
    Depart BIT,
    Arrive BIT,
    Actif BIT DEFAULT 1,
    Interne BIT
);
GO

CREATE TABLE DemandeTransTraitement (
    IdDemTransTraitement INTEGER PRIMARY KEY,
    IdSociete INT,
    DateDemande DATETIME,
    IdArticle INT,
    IdCentreDepart INT,
    IdCentreArrive INT,
    CodeTransaction VARCHAR(50)
);
GO

CREATE TABLE OrdreTransportDemandeTransTraitement (
    IdOT INT,
    IdDemTransTraitement INT
);
GO

CREATE TABLE CodeAction (
    IdCodeAction INTEGER PRIMARY KEY,
    Code VARCHAR(50),
    Libelle VARCHAR(50)
);
GO

CREATE TABLE HistoriqueOrdreTransport (
    IdHistOT INTEGER PRIMARY KEY,
    IdOT INT,
    IdCodeAction INT,
    IdUtilisateur INT,
    DateSaisie DATETIME DEFAULT (strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')),
    Libelle VARCHAR(50),
    Commentaire VARCHAR(255)
);
GO

INSERT INTO SensPesee (IdSensPesee, Libelle) VALUES (1, 'Entrée'), (2, 'Sortie');
INSERT INTO TypePesee (IdTypePesee, Libelle) VALUES (1, 'Apport'), (2, 'Enlèvement'), (3, 'Transfert');
INSERT INTO TypeBonCommande (IdTypeBC, Libelle) VALUES (1, 'Collecte'), (2, 'Livraison');
INSERT INTO EtatBonCommande (IdEtatBC, Libelle) VALUES (1, 'En cours'), (2, 'Soldé'), (3, 'Annulé');
INSERT INTO EtatOrdreTransport (IdEtatOT, Libelle) VALUES (1, 'Planifié'), (2, 'Enlevé'), (3, 'Livré');
INSERT INTO CodeAction (IdCodeAction, Code, Libelle) VALUES (1, 'CRE', 'Création'), (2, 'MOD', 'Modification'), (3, 'SUP', 'Suppression');
GO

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

-- Listes fixes : le programme les lit sans jamais les écrire.
INSERT INTO EtatBooking (IdEtatBooking, Libelle) VALUES (1, 'En préparation'), (2, 'Confirmé'), (3, 'Embarqué'), (4, 'Clôturé');
INSERT INTO EtatConteneur (IdEtatConteneur, Libelle) VALUES (1, 'Vide'), (2, 'En empotage'), (3, 'Plein'), (4, 'Expédié');
INSERT INTO GenreConteneur (IdGenreConteneur, Libelle) VALUES (1, 'Sec'), (2, 'Frigorifique'), (3, 'Toit ouvert');
INSERT INTO TypeConteneur (IdTypeConteneur, Libelle) VALUES (1, '20 pieds'), (2, '40 pieds'), (3, '40 pieds high cube');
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
       pe.IdCircuit, ci.Libelle AS Circuit, l.ExportSage, l.DateExportSage,
       pe.CodeDSD AS CodeDSDEntree, ps.CodeDSD AS CodeDSDSortie,
       (SELECT ot.NumOT FROM OrdreTransport ot WHERE ot.IdLivraison = l.IdLivraison ORDER BY ot.IdOT LIMIT 1) AS NumOT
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

-- Un ordre de transport avec les libellés de son bon de commande, de sa livraison et de ses pesées.
CREATE VIEW VueOrdreTransport AS
SELECT o.IdOT, o.IdSociete, a.IdTypeMatiere, o.IdEtatOT, eo.Libelle AS EtatOT, b.IdTypeBC, o.IdTypeContenant,
       tc.Libelle AS TypeContenant, o.NumOT, o.Poids, o.Quantite, o.DateEnlevement, o.IdArticle,
       a.Libelle AS Matiere, o.IdVehicule, v.Immatriculation, v.NumSerie, v.Epave, v.CarteGrise,
       o.IdLivraison, o.IdEtatChargement, ec.Code AS CodeEtatChargement,
       ec.Libelle AS EtatChargement, o.Commentaire, b.IdClient,
       NULLIF(TRIM(COALESCE(pc.Nom, '') || ' ' || COALESCE(pc.Prenom, '')), '') AS Client,
       b.IdTransporteur,
       NULLIF(TRIM(COALESCE(pt.Nom, '') || ' ' || COALESCE(pt.Prenom, '')), '') AS Transporteur,
       b.IdTiersPayant,
       NULLIF(TRIM(COALESCE(ptp.Nom, '') || ' ' || COALESCE(ptp.Prenom, '')), '') AS TiersPayant,
       b.IdRevendeur,
       NULLIF(TRIM(COALESCE(pr.Nom, '') || ' ' || COALESCE(pr.Prenom, '')), '') AS Revendeur,
       o.IdUnite, un.Libelle AS Unite, o.NumVoyage,
       l.DateLivraison, l.IdFacture, l.Valide, l.Recalifie, l.IdUtilisateur,
       NULLIF(TRIM(COALESCE(pul.Nom, '') || ' ' || COALESCE(pul.Prenom, '')), '') AS Utilisateur,
       l.IdPeseeEntree, l.IdPeseeSortie, pe.PoidsBrut AS PoidsEntree,
       ps.PoidsBrut AS PoidsSortie, pe.PoidsBrut,
       ABS(pe.PoidsBrut - COALESCE(ps.PoidsBrut, 0)) AS PoidsNet, l.SaisiePourcentage, l.Complete, pe.IdChauffeur,
       NULLIF(TRIM(COALESCE(pch.Nom, '') || ' ' || COALESCE(pch.Prenom, '')), '') AS Chauffeur,
       pe.NumBonPeseeClient, CASE WHEN l.IdFacture IS NULL THEN 0 ELSE 1 END AS Facture,
       f.NumFacture
FROM OrdreTransport o
LEFT JOIN EtatOrdreTransport eo ON eo.IdEtatOT = o.IdEtatOT
LEFT JOIN BonCommande b ON b.IdBonCommande = (SELECT MIN(bo.IdBonCommande)
    FROM BonCommandeOrdreTransport bo WHERE bo.IdOT = o.IdOT)
LEFT JOIN TypeContenant tc ON tc.IdTypeContenant = o.IdTypeContenant
LEFT JOIN Article a ON a.IdArticle = o.IdArticle
LEFT JOIN Vehicule v ON v.IdVehicule = o.IdVehicule
LEFT JOIN EtatChargement ec ON ec.IdEtatChargement = o.IdEtatChargement
LEFT JOIN Client c ON c.IdClient = b.IdClient
LEFT JOIN Personne pc ON pc.IdPersonne = c.IdPersonne
LEFT JOIN Transporteur t ON t.IdTransporteur = b.IdTransporteur
LEFT JOIN Personne pt ON pt.IdPersonne = t.IdPersonne
LEFT JOIN Client ctp ON ctp.IdClient = b.IdTiersPayant
LEFT JOIN Personne ptp ON ptp.IdPersonne = ctp.IdPersonne
LEFT JOIN Client cr ON cr.IdClient = b.IdRevendeur
LEFT JOIN Personne pr ON pr.IdPersonne = cr.IdPersonne
LEFT JOIN Unite un ON un.IdUnite = o.IdUnite
LEFT JOIN Livraison l ON l.IdLivraison = o.IdLivraison
LEFT JOIN Utilisateur ul ON ul.IdUtilisateur = l.IdUtilisateur
LEFT JOIN Personne pul ON pul.IdPersonne = ul.IdPersonne
LEFT JOIN Pesee pe ON pe.IdPesee = l.IdPeseeEntree
LEFT JOIN Pesee ps ON ps.IdPesee = l.IdPeseeSortie
LEFT JOIN Chauffeur ch ON ch.IdChauffeur = pe.IdChauffeur
LEFT JOIN Personne pch ON pch.IdPersonne = ch.IdPersonne
LEFT JOIN Facture f ON f.IdFacture = l.IdFacture;
GO

-- Un bon de commande avec ses libellés.
CREATE VIEW VueBonCommande AS
SELECT b.*, tb.Libelle AS TypeBC, eb.Libelle AS EtatBonCommande,
       d1.Libelle AS CodeDR1, d1.Commentaire AS NoteCodeDR1,
       d2.Libelle AS CodeDR2, d2.Commentaire AS NoteCodeDR2, mt.Libelle AS ModeTransport,
       NULLIF(TRIM(COALESCE(ptp.Nom, '') || ' ' || COALESCE(ptp.Prenom, '')), '') AS TiersPayant,
       NULLIF(TRIM(COALESCE(pr.Nom, '') || ' ' || COALESCE(pr.Prenom, '')), '') AS Revendeur,
       NULLIF(TRIM(COALESCE(pc.Nom, '') || ' ' || COALESCE(pc.Prenom, '')), '') AS Client,
       NULLIF(TRIM(COALESCE(pt.Nom, '') || ' ' || COALESCE(pt.Prenom, '')), '') AS Transporteur,
       NULLIF(TRIM(COALESCE(pa.Nom, '') || ' ' || COALESCE(pa.Prenom, '')), '') AS PointArrive,
       si.Libelle AS SourceInfo
FROM BonCommande b
LEFT JOIN TypeBonCommande tb ON tb.IdTypeBC = b.IdTypeBC
LEFT JOIN EtatBonCommande eb ON eb.IdEtatBC = b.IdEtatBC
LEFT JOIN CodeTraitementDEEE d1 ON d1.IdCodeTraitDEEE = b.IdCodeTraitDEEE1
LEFT JOIN CodeTraitementDEEE d2 ON d2.IdCodeTraitDEEE = b.IdCodeTraitDEEE2
LEFT JOIN ModeTransport mt ON mt.IdModeTransport = b.IdModeTransport
LEFT JOIN Client ctp ON ctp.IdClient = b.IdTiersPayant
LEFT JOIN Personne ptp ON ptp.IdPersonne = ctp.IdPersonne
LEFT JOIN Client cr ON cr.IdClient = b.IdRevendeur
LEFT JOIN Personne pr ON pr.IdPersonne = cr.IdPersonne
LEFT JOIN Client c ON c.IdClient = b.IdClient
LEFT JOIN Personne pc ON pc.IdPersonne = c.IdPersonne
LEFT JOIN Transporteur t ON t.IdTransporteur = b.IdTransporteur
LEFT JOIN Personne pt ON pt.IdPersonne = t.IdPersonne
LEFT JOIN Client ca ON ca.IdClient = b.IdPointArrive
LEFT JOIN Personne pa ON pa.IdPersonne = ca.IdPersonne
LEFT JOIN SourceInformation si ON si.IdSourceInfo = b.IdSourceInfo;
GO

-- Un client avec le nom de sa personne et ses libellés.
CREATE VIEW VueClient AS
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
LEFT JOIN TypeBSD tb ON tb.IdTypeBSD = c.IdTypeBSD;
GO

-- Un booking avec ses libellés.
CREATE VIEW VueBooking AS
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
LEFT JOIN EtatBooking eb ON eb.IdEtatBooking = b.IdEtatBooking;
GO

-- Un article avec ses libellés.
CREATE VIEW VueArticle AS
SELECT a.IdArticle, a.IdArticleSys, a.IdSociete, a.IdTVA, t.CodeTVA, t.TauxTVA,
       a.IdTypeArticle, ta.Libelle AS TypeArticle, a.IdTypePrix, tp.Libelle AS TypePrix,
       a.IdElementFac, ef.Libelle AS ElementFacture, a.Reference, a.Libelle,
       a.IdCompteComptable, cc.NumComptable, a.IdCompteAnalytique,
       ca.Section1 || COALESCE(' ' || ca.Section2, '') || COALESCE(' ' || ca.Section3, '') AS CodeAnalytique,
       a.Commentaire, a.GestionStock, a.Actif, a.IdCarburant, a.Prix, a.HideInFac,
       rd.Libelle AS RubriqueDechet, a.IdRubDechet, a.IdTypeConsistance, tc.Libelle AS TypeConsistance,
       a.IdTypeMatiere, tm.Libelle AS TypeMatiere, a.DechetDangereux, a.Extranet, a.Poids,
       a.IdTypeContenant, tco.Libelle AS TypeContenant, a.IdUnite, u.Libelle AS Unite,
       u.Commentaire AS NoteUnite, a.OrdreBSD, a.IdCodeTraitDEEE, de.Libelle AS CodeTraitementDEEE,
       a.LivrePolice, a.IdChaineProd
FROM Article a
LEFT JOIN TVA t ON t.IdTVA = a.IdTVA
LEFT JOIN TypeArticle ta ON ta.IdTypeArticle = a.IdTypeArticle
LEFT JOIN TypePrix tp ON tp.IdTypePrix = a.IdTypePrix
LEFT JOIN ElementFacture ef ON ef.IdElementFac = a.IdElementFac
LEFT JOIN CompteComptable cc ON cc.IdCompteComptable = a.IdCompteComptable
LEFT JOIN CompteAnalytique ca ON ca.IdCompteAnalytique = a.IdCompteAnalytique
LEFT JOIN RubriqueDechet rd ON rd.IdRubDechet = a.IdRubDechet
LEFT JOIN TypeConsistance tc ON tc.IdTypeConsistance = a.IdTypeConsistance
LEFT JOIN TypeMatiere tm ON tm.IdTypeMatiere = a.IdTypeMatiere
LEFT JOIN TypeContenant tco ON tco.IdTypeContenant = a.IdTypeContenant
LEFT JOIN Unite u ON u.IdUnite = a.IdUnite
LEFT JOIN CodeTraitementDEEE de ON de.IdCodeTraitDEEE = a.IdCodeTraitDEEE;
GO

-- Une pesée avec ses libellés, pour les pesées en attente et en sortie.
CREATE VIEW VuePeseeAttente AS
SELECT p.IdPesee, p.IdTransporteur,
       NULLIF(TRIM(COALESCE(pt.Nom, '') || ' ' || COALESCE(pt.Prenom, '')), '') AS Transporteur,
       p.IdClient,
       NULLIF(TRIM(COALESCE(pc.Nom, '') || ' ' || COALESCE(pc.Prenom, '')), '') AS Client,
       p.IdUtilisateur,
       NULLIF(TRIM(COALESCE(pu.Nom, '') || ' ' || COALESCE(pu.Prenom, '')), '') AS Utilisateur,
       p.IdChauffeur,
       NULLIF(TRIM(COALESCE(pch.Nom, '') || ' ' || COALESCE(pch.Prenom, '')), '') AS Chauffeur,
       p.IdVehicule, v.Immatriculation AS Vehicule, p.IdComposition, co.Nom AS Composition,
       p.PoidsBrut, p.PoidsVide, p.PoidsNet, p.CodeEntreeSortie, p.IdLivraison, p.IdBonCommande,
       b.NumVoyage
FROM Pesee p
LEFT JOIN Transporteur t ON t.IdTransporteur = p.IdTransporteur
LEFT JOIN Personne pt ON pt.IdPersonne = t.IdPersonne
LEFT JOIN Client c ON c.IdClient = p.IdClient
LEFT JOIN Personne pc ON pc.IdPersonne = c.IdPersonne
LEFT JOIN Utilisateur u ON u.IdUtilisateur = p.IdUtilisateur
LEFT JOIN Personne pu ON pu.IdPersonne = u.IdPersonne
LEFT JOIN Chauffeur ch ON ch.IdChauffeur = p.IdChauffeur
LEFT JOIN Personne pch ON pch.IdPersonne = ch.IdPersonne
LEFT JOIN Vehicule v ON v.IdVehicule = p.IdVehicule
LEFT JOIN Composition co ON co.IdComposition = p.IdComposition
LEFT JOIN BonCommande b ON b.IdBonCommande = p.IdBonCommande;
GO

-- Une pesée avec ses libellés.
CREATE VIEW VuePesee AS
SELECT p.*, tp.Libelle AS TypePesee, sp.Libelle AS SensPesee,
       NULLIF(TRIM(COALESCE(pt.Nom, '') || ' ' || COALESCE(pt.Prenom, '')), '') AS Transporteur,
       NULLIF(TRIM(COALESCE(pc.Nom, '') || ' ' || COALESCE(pc.Prenom, '')), '') AS Client,
       NULLIF(TRIM(COALESCE(pu.Nom, '') || ' ' || COALESCE(pu.Prenom, '')), '') AS Utilisateur,
       NULLIF(TRIM(COALESCE(pch.Nom, '') || ' ' || COALESCE(pch.Prenom, '')), '') AS Chauffeur,
       v.Immatriculation AS Vehicule,
       NULLIF(TRIM(COALESCE(ptp.Nom, '') || ' ' || COALESCE(ptp.Prenom, '')), '') AS TiersPayant,
       NULLIF(TRIM(COALESCE(pr.Nom, '') || ' ' || COALESCE(pr.Prenom, '')), '') AS Revendeur,
       co.Nom AS Composition, ci.Libelle AS Circuit, lv.NumLivraison
FROM Pesee p
LEFT JOIN TypePesee tp ON tp.IdTypePesee = p.IdTypePesee
LEFT JOIN SensPesee sp ON sp.IdSensPesee = p.IdSensPesee
LEFT JOIN Transporteur t ON t.IdTransporteur = p.IdTransporteur
LEFT JOIN Personne pt ON pt.IdPersonne = t.IdPersonne
LEFT JOIN Client c ON c.IdClient = p.IdClient
LEFT JOIN Personne pc ON pc.IdPersonne = c.IdPersonne
LEFT JOIN Utilisateur u ON u.IdUtilisateur = p.IdUtilisateur
LEFT JOIN Personne pu ON pu.IdPersonne = u.IdPersonne
LEFT JOIN Chauffeur ch ON ch.IdChauffeur = p.IdChauffeur
LEFT JOIN Personne pch ON pch.IdPersonne = ch.IdPersonne
LEFT JOIN Vehicule v ON v.IdVehicule = p.IdVehicule
LEFT JOIN Client ctp ON ctp.IdClient = p.IdTiersPayant
LEFT JOIN Personne ptp ON ptp.IdPersonne = ctp.IdPersonne
LEFT JOIN Client cr ON cr.IdClient = p.IdRevendeur
LEFT JOIN Personne pr ON pr.IdPersonne = cr.IdPersonne
LEFT JOIN Composition co ON co.IdComposition = p.IdComposition
LEFT JOIN Circuit ci ON ci.IdCircuit = p.IdCircuit
LEFT JOIN Livraison lv ON lv.IdLivraison = p.IdLivraison;
GO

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
INSERT INTO TypeAssociationFacture (IdTypeAssFacture, Libelle) VALUES (1, 'Client'), (2, 'Transporteur');
INSERT INTO TypeReglement (IdTypeReglement, Libelle) VALUES (1, 'Espèces'), (2, 'Chèque'), (3, 'Virement'), (4, 'Carte bancaire');
-- Un export (ExportSage.IdTypeExportSage) écrit des écritures comptables ou des tiers ; la base
-- comptable a une table par sorte (TBSage), dont ChpSage nomme les champs qui prennent une valeur
-- par défaut (DefaultSage).
INSERT INTO TypeExportSage (IdTypeExportSage, Libelle) VALUES (1, 'Ecritures comptables'), (2, 'Tiers');
INSERT INTO TBSage (IdTBSage, Libelle) VALUES (1, 'Ecritures comptables'), (2, 'Tiers');
INSERT INTO ChpSage (IdChpSage, IdTBSage, Libelle) VALUES (1, 1, 'Date'), (2, 1, 'Numéro de pièce'), (3, 1, 'Code journal'),
    (4, 1, 'Compte général'), (5, 2, 'Compte collectif'), (6, 2, 'Catégorie tarifaire');
GO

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

-- Jobs 12 et 13 : stock et inventaire ; registres et statistiques.
-- Tables tenues ici : OrigineStock, SensStock, Stock, Inventaire, InventaireDetail. Les registres
-- et les statistiques se calculent des lignes que tiennent les autres jobs (Pesee, Livraison,
-- Qualification, Facture, FactureDetail, Operation, Production…).

CREATE TABLE OrigineStock (
    IdOrigineStock INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
INSERT INTO OrigineStock (IdOrigineStock, Libelle) VALUES
    (1, 'Pesée'), (2, 'Production'), (3, 'Livraison'), (4, 'Conteneur'), (5, 'Inventaire');
GO

CREATE TABLE SensStock (
    IdSensStock INTEGER PRIMARY KEY,
    Libelle VARCHAR(50)
);
INSERT INTO SensStock (IdSensStock, Libelle) VALUES (1, 'Entrée'), (2, 'Sortie');
GO

-- Un mouvement de stock : une entrée (Entree = 1) ou une sortie de Tonnage pour un article.
CREATE TABLE Stock (
    IdStock INTEGER PRIMARY KEY,
    IdSociete INT,
    IdOrigineStock INT,
    IdArticle INT,
    Tonnage DECIMAL(18,4),
    Entree BIT,
    DateStock DATETIME,
    Commentaire VARCHAR(250)
);
GO

CREATE TABLE Inventaire (
    IdInventaire INTEGER PRIMARY KEY,
    IdSociete INT,
    DateInventaire DATETIME,
    Commentaire VARCHAR(300)
);
GO

CREATE TABLE InventaireDetail (
    IdInventaireDetail INTEGER PRIMARY KEY,
    IdInventaire INT,
    IdArticle INT,
    IdStock INT,
    StockPhysique DECIMAL(18,4),
    Quantite DECIMAL(18,4),
    StockTheorique DECIMAL(18,4)
);
GO

CREATE PROCEDURE Ps_GetSociete AS
SELECT s.IdSociete, p.Nom AS Societe, p.IdFormeJurid, fj.Libelle AS FormeJuridique, p.Siren, p.Siret,
       p.NAF, a.AdLg1, a.AdLg2, a.IdCodePostal, cp.CodePostal, cp.IdVille, v.NomVille AS Ville,
       d.NomDep AS Departement, d.IdDepartement, pa.NomPays AS Pays, pa.IdPays,
       (SELECT t.NumTel FROM Telephone t LEFT JOIN TypeTelephone tt ON tt.IdTypeTelephone = t.IdTypeTelephone
        WHERE t.IdPersonne = s.IdPersonne AND COALESCE(t.Actif, 1) = 1
          AND COALESCE(tt.Libelle, '') NOT LIKE '%fax%' AND COALESCE(tt.Libelle, '') NOT LIKE '%portable%'
          AND COALESCE(tt.Libelle, '') NOT LIKE '%mobile%' AND COALESCE(tt.Libelle, '') NOT LIKE '%GSM%'
        ORDER BY t.IdTelephone LIMIT 1) AS NumTel,
       (SELECT t.NumTel FROM Telephone t JOIN TypeTelephone tt ON tt.IdTypeTelephone = t.IdTypeTelephone
        WHERE t.IdPersonne = s.IdPersonne AND COALESCE(t.Actif, 1) = 1 AND tt.Libelle LIKE '%fax%'
        ORDER BY t.IdTelephone LIMIT 1) AS NumFax,
       (SELECT t.NumTel FROM Telephone t JOIN TypeTelephone tt ON tt.IdTypeTelephone = t.IdTypeTelephone
        WHERE t.IdPersonne = s.IdPersonne AND COALESCE(t.Actif, 1) = 1
          AND (tt.Libelle LIKE '%portable%' OR tt.Libelle LIKE '%mobile%' OR tt.Libelle LIKE '%GSM%')
        ORDER BY t.IdTelephone LIMIT 1) AS NumGSM,
       (SELECT e.Email FROM Email e WHERE e.IdPersonne = s.IdPersonne AND COALESCE(e.Actif, 1) = 1
        ORDER BY e.IdEmail LIMIT 1) AS Email,
       p.SiteWeb, p.Photo, s.IdPersonne, s.IdModeleDDest, s.IdArticleVHU, av.Libelle AS ArticleVHU,
       s.CodeJournalVente, s.NumAgrementVHU, s.CondGenVente, s.NoteFacture, s.NoteBonPesee,
       s.BanqueFacture, s.TexteRelancePart1, s.TexteRelancePart2, s.BCServeurSMTP, s.BCPortSMTP,
       s.BCCompteMail, s.BCPwdCompte, s.BCMessageMail, s.ImprimantePDF, s.PBIP, s.PBPort,
       s.NumFacture, s.NumAvoir, s.NumLettrage, s.LogoSup
FROM Societe s
LEFT JOIN Personne p ON p.IdPersonne = s.IdPersonne
LEFT JOIN FormeJuridique fj ON fj.IdFormeJurid = p.IdFormeJurid
LEFT JOIN Adresse a ON a.IdAdresse = (SELECT MIN(IdAdresse) FROM Adresse WHERE IdPersonne = s.IdPersonne)
LEFT JOIN CodePostal cp ON cp.IdCodePostal = a.IdCodePostal
LEFT JOIN Ville v ON v.IdVille = cp.IdVille
LEFT JOIN Departement d ON d.IdDepartement = v.IdDepartement
LEFT JOIN Pays pa ON pa.IdPays = d.IdPays
LEFT JOIN Article av ON av.IdArticle = s.IdArticleVHU
ORDER BY s.IdSociete;
GO

CREATE PROCEDURE Ps_AddSociete AS
INSERT INTO Societe (IdPersonne, IdModeleDDest, IdArticleVHU, CodeJournalVente, NumAgrementVHU,
    CondGenVente, NoteFacture, NoteBonPesee, BanqueFacture, TexteRelancePart1, TexteRelancePart2,
    BCServeurSMTP, BCPortSMTP, BCCompteMail, BCPwdCompte, BCMessageMail, ImprimantePDF, PBIP,
    PBPort, LogoSup)
VALUES (@IdPersonne, @IdModeleDDest, @IdArticleVHU, @CodeJournalVente, @NumAgrementVHU,
    @CondGenVente, @NoteFacture, @NoteBonPesee, @BanqueFacture, @TexteRelancePart1,
    @TexteRelancePart2, @BCServeurSMTP, @BCPortSMTP, @BCCompteMail, @BCPwdCompte,
    @BCMessageMail, @ImprimantePDF, @PBIP, @PBPort, @LogoSup);
SELECT last_insert_rowid() AS IdSociete;
GO

CREATE PROCEDURE Ps_ModifSociete AS
UPDATE Societe SET IdModeleDDest = @IdModeleDDest, IdArticleVHU = @IdArticleVHU,
    CodeJournalVente = @CodeJournalVente, NumAgrementVHU = @NumAgrementVHU,
    CondGenVente = @CondGenVente, NoteFacture = @NoteFacture, NoteBonPesee = @NoteBonPesee,
    BanqueFacture = @BanqueFacture, TexteRelancePart1 = @TexteRelancePart1,
    TexteRelancePart2 = @TexteRelancePart2, BCServeurSMTP = @BCServeurSMTP,
    BCPortSMTP = @BCPortSMTP, BCCompteMail = @BCCompteMail, BCPwdCompte = @BCPwdCompte,
    BCMessageMail = @BCMessageMail, ImprimantePDF = @ImprimantePDF, PBIP = @PBIP,
    PBPort = @PBPort, LogoSup = @LogoSup
WHERE IdSociete = @IdSociete;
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
SELECT * FROM VueClient c
WHERE (@IdClient IS NULL OR c.IdClient = @IdClient)
  AND (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
  AND (@Actif IS NULL OR COALESCE(c.Actif, 0) = @Actif)
  AND (@Nom IS NULL OR TRIM(COALESCE(c.Nom, '') || ' ' || COALESCE(c.Prenom, '')) LIKE '%' || @Nom || '%')
  AND (@TiersPayant IS NULL OR COALESCE(c.TiersPayant, 0) = @TiersPayant)
  AND (@Revendeur IS NULL OR COALESCE(c.Revendeur, 0) = @Revendeur)
  AND (@IdTiersPayant IS NULL OR c.IdTiersPayant = @IdTiersPayant
       OR (@IdTiersPayant < 0 AND c.IdTiersPayant IS NULL))
  AND (@IdRevendeur IS NULL OR c.IdRevendeur = @IdRevendeur
       OR (@IdRevendeur < 0 AND c.IdRevendeur IS NULL))
ORDER BY c.Nom, c.Prenom;
GO

-- Les clients qui ont un tarif pour l'article @IdArticle.
CREATE PROCEDURE Ps_GetClientRechArt AS
SELECT * FROM VueClient c
WHERE (@IdClient IS NULL OR c.IdClient = @IdClient)
  AND (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
  AND (@IdTiersPayant IS NULL OR c.IdTiersPayant = @IdTiersPayant
       OR (@IdTiersPayant < 0 AND c.IdTiersPayant IS NULL))
  AND (@IdRevendeur IS NULL OR c.IdRevendeur = @IdRevendeur
       OR (@IdRevendeur < 0 AND c.IdRevendeur IS NULL))
  AND (@IdArticle IS NULL OR EXISTS (SELECT 1 FROM Tarif t
                                     WHERE t.IdClient = c.IdClient AND t.IdArticle = @IdArticle))
ORDER BY c.Nom, c.Prenom;
GO

-- Les clients qui ont une écriture à relancer (comme Ps_GetOperationARelancer) : au débit, non
-- lettrée, pas entièrement réglée, échue depuis au moins @NBJourMin jours et au plus @NBJourMax
-- jours (@NBJourMax à 0 : sans borne haute).
CREATE PROCEDURE Ps_GetClientARelancer AS
SELECT * FROM VueClient c
WHERE (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
  AND EXISTS (SELECT 1 FROM Operation o
              WHERE o.IdClient = c.IdClient AND COALESCE(o.Debit, 0) > 0 AND o.CLettrage IS NULL
                AND o.DateEch IS NOT NULL
                AND julianday(date('now', 'localtime')) - julianday(date(o.DateEch)) >= COALESCE(@NBJourMin, 0)
                AND (COALESCE(@NBJourMax, 0) = 0
                     OR julianday(date('now', 'localtime')) - julianday(date(o.DateEch)) <= @NBJourMax)
                AND o.Debit > COALESCE((SELECT SUM(rd.MontantRegle) FROM ReglementDetail rd
                                        WHERE rd.IdOperation = o.IdOperation), 0))
ORDER BY c.Nom, c.Prenom;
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

CREATE PROCEDURE Ps_GetArticle AS
SELECT * FROM VueArticle a
WHERE (@IdArticle IS NULL OR a.IdArticle = @IdArticle)
  AND (@IdSociete IS NULL OR a.IdSociete = @IdSociete)
  AND (@IdTypeArticle IS NULL OR a.IdTypeArticle = @IdTypeArticle)
  AND (@Actif IS NULL OR a.Actif = @Actif)
ORDER BY a.Libelle, a.IdArticle;
GO

CREATE PROCEDURE Ps_AddArticle AS
INSERT INTO Article (IdSociete, IdTypeArticle, IdTypeContenant, IdElementFac, GestionStock, Prix,
    IdTVA, Reference, Libelle, IdCompteComptable, IdCompteAnalytique, Commentaire, Actif, HideInFac,
    IdTypePrix, IdTypeConsistance, IdTypeMatiere, IdRubDechet, IdChaineProd, Extranet, Poids,
    IdUnite, OrdreBSD, IdCodeTraitDEEE, LivrePolice)
VALUES (@IdSociete, @IdTypeArticle, @IdTypeContenant, @IdElementFac, @GestionStock, @Prix,
    @IdTVA, @Reference, @Libelle, @IdCompteComptable, @IdCompteAnalytique, @Commentaire,
    COALESCE(@Actif, 1), @HideInFac, @IdTypePrix, @IdTypeConsistance, @IdTypeMatiere, @IdRubDechet,
    @IdChaineProd, @Extranet, @Poids, @IdUnite, @OrdreBSD, @IdCodeTraitDEEE, @LivrePolice);
SELECT last_insert_rowid() AS IdArticle;
GO

CREATE PROCEDURE Ps_ModifArticle AS
UPDATE Article SET IdArticleSys = @IdArticleSys, IdTypeArticle = @IdTypeArticle,
    IdTypeContenant = @IdTypeContenant, IdElementFac = @IdElementFac, GestionStock = @GestionStock,
    Prix = @Prix, IdTVA = @IdTVA, Reference = @Reference, Libelle = @Libelle,
    IdCompteComptable = @IdCompteComptable, IdCompteAnalytique = @IdCompteAnalytique,
    Commentaire = @Commentaire, Actif = COALESCE(@Actif, Actif), HideInFac = @HideInFac,
    IdTypePrix = @IdTypePrix, IdTypeConsistance = @IdTypeConsistance, IdTypeMatiere = @IdTypeMatiere,
    IdRubDechet = @IdRubDechet, IdChaineProd = COALESCE(@IdChaineProd, IdChaineProd),
    Extranet = @Extranet, Poids = @Poids, IdUnite = @IdUnite, OrdreBSD = @OrdreBSD,
    IdCodeTraitDEEE = @IdCodeTraitDEEE, LivrePolice = @LivrePolice
WHERE IdArticle = @IdArticle;
GO

CREATE PROCEDURE Ps_SuppArticle AS
DELETE FROM Article WHERE IdArticle = @IdArticle;
GO

-- Un article se supprime tant qu'aucun tarif, conditionnement, composition, prix dégressif
-- ni société ne s'en sert.
CREATE PROCEDURE Ps_VerifSuppArticle AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM Tarif WHERE IdArticle = @IdArticle)
              OR EXISTS (SELECT 1 FROM ArticleTypeContenant WHERE IdArticle = @IdArticle)
              OR EXISTS (SELECT 1 FROM MatiereComposition WHERE IdArticle = @IdArticle)
              OR EXISTS (SELECT 1 FROM PrixDegressif WHERE IdArticle = @IdArticle)
              OR EXISTS (SELECT 1 FROM Societe WHERE IdArticleVHU = @IdArticle)
            THEN 0 ELSE 1 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM Tarif WHERE IdArticle = @IdArticle)
              OR EXISTS (SELECT 1 FROM ArticleTypeContenant WHERE IdArticle = @IdArticle)
              OR EXISTS (SELECT 1 FROM MatiereComposition WHERE IdArticle = @IdArticle)
              OR EXISTS (SELECT 1 FROM PrixDegressif WHERE IdArticle = @IdArticle)
              OR EXISTS (SELECT 1 FROM Societe WHERE IdArticleVHU = @IdArticle)
            THEN 'Cet article est utilisé.' ELSE '' END AS Text;
GO

CREATE PROCEDURE Ps_GetArticleTypeContenant AS
SELECT atc.IdArticle, atc.IdTypeContenant, tc.Libelle AS TypeContenant, atc.IdUnite,
       u.Libelle AS Unite, atc.Poids
FROM ArticleTypeContenant atc
LEFT JOIN TypeContenant tc ON tc.IdTypeContenant = atc.IdTypeContenant
LEFT JOIN Unite u ON u.IdUnite = atc.IdUnite
WHERE (@IdArticle IS NULL OR atc.IdArticle = @IdArticle)
  AND (@IdTypeContenant IS NULL OR atc.IdTypeContenant = @IdTypeContenant)
  AND (@IdUnite IS NULL OR atc.IdUnite = @IdUnite)
ORDER BY atc.IdArticle, tc.Libelle;
GO

CREATE PROCEDURE Ps_AddArticleTypeContenant AS
INSERT INTO ArticleTypeContenant (IdArticle, IdTypeContenant, IdUnite, Poids)
VALUES (@IdArticle, @IdTypeContenant, @IdUnite, @Poids);
GO

CREATE PROCEDURE Ps_ModifArticleTypeContenant AS
UPDATE ArticleTypeContenant SET IdUnite = @IdUnite, Poids = @Poids
WHERE IdArticle = @IdArticle AND IdTypeContenant = @IdTypeContenant;
GO

CREATE PROCEDURE Ps_SuppArticleTypeContenant AS
DELETE FROM ArticleTypeContenant WHERE IdArticle = @IdArticle AND IdTypeContenant = @IdTypeContenant;
GO

CREATE PROCEDURE Ps_GetCodeDouanier AS
SELECT IdCodeDouanier, Libelle, Commentaire FROM CodeDouanier
WHERE (@IdCodeDouanier IS NULL OR IdCodeDouanier = @IdCodeDouanier)
ORDER BY Libelle;
GO

CREATE PROCEDURE Ps_AddCodeDouanier AS
INSERT INTO CodeDouanier (Libelle, Commentaire) VALUES (@Libelle, @Commentaire);
SELECT last_insert_rowid() AS IdCodeDouanier;
GO

CREATE PROCEDURE Ps_ModifCodeDouanier AS
UPDATE CodeDouanier SET Libelle = @Libelle, Commentaire = @Commentaire
WHERE IdCodeDouanier = @IdCodeDouanier;
GO

CREATE PROCEDURE Ps_SuppCodeDouanier AS
DELETE FROM CodeDouanier WHERE IdCodeDouanier = @IdCodeDouanier;
GO

CREATE PROCEDURE Ps_GetCodeTraitementDEEE AS
SELECT IdCodeTraitDEEE, Libelle, Commentaire FROM CodeTraitementDEEE
WHERE (@IdCodeTraitDEEE IS NULL OR IdCodeTraitDEEE = @IdCodeTraitDEEE)
ORDER BY Libelle;
GO

CREATE PROCEDURE Ps_AddCodeTraitementDEEE AS
INSERT INTO CodeTraitementDEEE (Libelle, Commentaire) VALUES (@Libelle, @Commentaire);
SELECT last_insert_rowid() AS IdCodeTraitDEEE;
GO

CREATE PROCEDURE Ps_ModifCodeTraitementDEEE AS
UPDATE CodeTraitementDEEE SET Libelle = @Libelle, Commentaire = @Commentaire
WHERE IdCodeTraitDEEE = @IdCodeTraitDEEE;
GO

CREATE PROCEDURE Ps_SuppCodeTraitementDEEE AS
DELETE FROM CodeTraitementDEEE WHERE IdCodeTraitDEEE = @IdCodeTraitDEEE;
GO

CREATE PROCEDURE Ps_VerifSuppCodeTraitementDEEE AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM Article WHERE IdCodeTraitDEEE = @IdCodeTraitDEEE) THEN 0 ELSE 1 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM Article WHERE IdCodeTraitDEEE = @IdCodeTraitDEEE)
            THEN 'Ce code de traitement est utilisé par un article.' ELSE '' END AS Text;
GO

CREATE PROCEDURE Ps_GetComposition AS
SELECT IdComposition, IdSociete, Code, Nom, Commentaire, IdGIP, IdSage, Actif, DateSaisie, DateModif
FROM Composition
WHERE (@IdComposition IS NULL OR IdComposition = @IdComposition)
  AND (@IdSociete IS NULL OR IdSociete = @IdSociete)
ORDER BY Code, IdComposition;
GO

CREATE PROCEDURE Ps_AddComposition AS
INSERT INTO Composition (IdSociete, Code, Nom, Commentaire, IdSage, IdGIP, Actif, DateSaisie)
VALUES (@IdSociete, @Code, @Nom, @Commentaire, @IdSage, @IdGIP, 1, strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime'));
SELECT last_insert_rowid() AS IdComposition;
GO

CREATE PROCEDURE Ps_ModifComposition AS
UPDATE Composition SET Code = @Code, Nom = @Nom, Commentaire = @Commentaire, IdSage = @IdSage,
    IdGIP = @IdGIP, Actif = COALESCE(@Actif, Actif),
    DateModif = strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')
WHERE IdComposition = @IdComposition;
GO

CREATE PROCEDURE Ps_SuppComposition AS
DELETE FROM Composition WHERE IdComposition = @IdComposition;
GO

CREATE PROCEDURE Ps_VerifSuppComposition AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM MatiereComposition WHERE IdComposition = @IdComposition) THEN 0 ELSE 1 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM MatiereComposition WHERE IdComposition = @IdComposition)
            THEN 'Cette composition est utilisée par une matière.' ELSE '' END AS Text;
GO

CREATE PROCEDURE Ps_GetCompteAnalytique AS
SELECT IdCompteAnalytique, IdSociete, Section1, Section2, Section3, Commentaire,
       Section1 || COALESCE(' ' || Section2, '') || COALESCE(' ' || Section3, '') || COALESCE(' - ' || Commentaire, '') AS Info
FROM CompteAnalytique
WHERE (@IdCompteAnalytique IS NULL OR IdCompteAnalytique = @IdCompteAnalytique)
  AND (@IdSociete IS NULL OR IdSociete = @IdSociete)
ORDER BY Section1, Section2, Section3;
GO

CREATE PROCEDURE Ps_AddCompteAnalytique AS
INSERT INTO CompteAnalytique (IdSociete, Section1, Section2, Section3, Commentaire)
VALUES (@IdSociete, @Section1, @Section2, @Section3, @Commentaire);
SELECT last_insert_rowid() AS IdCompteAnalytique;
GO

CREATE PROCEDURE Ps_ModifCompteAnalytique AS
UPDATE CompteAnalytique SET Section1 = @Section1, Section2 = @Section2, Section3 = @Section3,
    Commentaire = @Commentaire
WHERE IdCompteAnalytique = @IdCompteAnalytique;
GO

CREATE PROCEDURE Ps_SuppCompteAnalytique AS
DELETE FROM CompteAnalytique WHERE IdCompteAnalytique = @IdCompteAnalytique;
GO

CREATE PROCEDURE Ps_VerifSuppCompteAnalytique AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM Article WHERE IdCompteAnalytique = @IdCompteAnalytique)
              OR EXISTS (SELECT 1 FROM Tarif WHERE IdCompteAnalytique = @IdCompteAnalytique)
            THEN 0 ELSE 1 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM Article WHERE IdCompteAnalytique = @IdCompteAnalytique)
              OR EXISTS (SELECT 1 FROM Tarif WHERE IdCompteAnalytique = @IdCompteAnalytique)
            THEN 'Ce compte analytique est utilisé par un article ou un tarif.' ELSE '' END AS Text;
GO

CREATE PROCEDURE Ps_GetCompteComptable AS
SELECT IdCompteComptable, IdSociete, NumComptable, Commentaire,
       NumComptable || COALESCE(' - ' || Commentaire, '') AS Info
FROM CompteComptable
WHERE (@IdCompteComptable IS NULL OR IdCompteComptable = @IdCompteComptable)
  AND (@IdSociete IS NULL OR IdSociete = @IdSociete)
ORDER BY NumComptable;
GO

CREATE PROCEDURE Ps_AddCompteComptable AS
INSERT INTO CompteComptable (IdSociete, NumComptable, Commentaire)
VALUES (@IdSociete, @NumComptable, @Commentaire);
SELECT last_insert_rowid() AS IdCompteComptable;
GO

CREATE PROCEDURE Ps_ModifCompteComptable AS
UPDATE CompteComptable SET NumComptable = @NumComptable, Commentaire = @Commentaire
WHERE IdCompteComptable = @IdCompteComptable;
GO

CREATE PROCEDURE Ps_SuppCompteComptable AS
DELETE FROM CompteComptable WHERE IdCompteComptable = @IdCompteComptable;
GO

CREATE PROCEDURE Ps_VerifSuppCompteComptable AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM Article WHERE IdCompteComptable = @IdCompteComptable)
              OR EXISTS (SELECT 1 FROM Tarif WHERE IdCompteComptable = @IdCompteComptable)
              OR EXISTS (SELECT 1 FROM TVA WHERE IdCompteComptable = @IdCompteComptable)
            THEN 0 ELSE 1 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM Article WHERE IdCompteComptable = @IdCompteComptable)
              OR EXISTS (SELECT 1 FROM Tarif WHERE IdCompteComptable = @IdCompteComptable)
              OR EXISTS (SELECT 1 FROM TVA WHERE IdCompteComptable = @IdCompteComptable)
            THEN 'Ce compte comptable est utilisé par un article, un tarif ou une TVA.' ELSE '' END AS Text;
GO

CREATE PROCEDURE Ps_GetContenant AS
SELECT c.IdContenant, c.IdSociete, c.NumContenant, c.NumSerie, c.Commentaire, c.Poids,
       c.DateBonCommande, c.DateEnlevement, c.IdTypeContenant, tc.Libelle AS TypeContenant,
       c.Actif, c.Interne
FROM Contenant c
LEFT JOIN TypeContenant tc ON tc.IdTypeContenant = c.IdTypeContenant
WHERE (@IdContenant IS NULL OR c.IdContenant = @IdContenant)
  AND (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
ORDER BY c.NumContenant, c.IdContenant;
GO

CREATE PROCEDURE Ps_AddContenant AS
INSERT INTO Contenant (IdSociete, IdTypeContenant, NumContenant, NumSerie, Commentaire, Poids, Interne, Actif)
VALUES (@IdSociete, @IdTypeContenant, @NumContenant, @NumSerie, @Commentaire, @Poids, @Interne, 1);
SELECT last_insert_rowid() AS IdContenant;
GO

CREATE PROCEDURE Ps_ModifContenant AS
UPDATE Contenant SET IdTypeContenant = @IdTypeContenant, NumContenant = @NumContenant,
    NumSerie = @NumSerie, Commentaire = @Commentaire, Poids = @Poids, Interne = @Interne,
    Actif = COALESCE(@Actif, Actif)
WHERE IdContenant = @IdContenant;
GO

CREATE PROCEDURE Ps_SuppContenant AS
DELETE FROM Contenant WHERE IdContenant = @IdContenant;
GO

CREATE PROCEDURE Ps_GetElementFacture AS
SELECT IdElementFac, Libelle FROM ElementFacture ORDER BY IdElementFac;
GO

CREATE PROCEDURE Ps_GetMarchandise AS
SELECT IdMarch, Libelle FROM Marchandise
WHERE (@IdMarch IS NULL OR IdMarch = @IdMarch)
ORDER BY Libelle;
GO

CREATE PROCEDURE Ps_AddMarchandise AS
INSERT INTO Marchandise (Libelle) VALUES (@Libelle);
SELECT last_insert_rowid() AS IdMarch;
GO

CREATE PROCEDURE Ps_ModifMarchandise AS
UPDATE Marchandise SET Libelle = @Libelle WHERE IdMarch = @IdMarch;
GO

CREATE PROCEDURE Ps_SuppMarchandise AS
DELETE FROM Marchandise WHERE IdMarch = @IdMarch;
GO

-- Un contenant se supprime tant qu'aucun transporteur ni aucune livraison ne le tient.
CREATE PROCEDURE Ps_VerifSuppContenant AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM TransporteurContenant WHERE IdContenant = @IdContenant)
              OR EXISTS (SELECT 1 FROM LivraisonContenant WHERE IdContenant = @IdContenant)
            THEN 0 ELSE 1 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM TransporteurContenant WHERE IdContenant = @IdContenant)
              OR EXISTS (SELECT 1 FROM LivraisonContenant WHERE IdContenant = @IdContenant)
            THEN 'Ce contenant est utilisé par un transporteur ou une livraison.' ELSE '' END AS Text;
GO

-- Les matières : les articles qui ont un type de matière ; rendues dans la table Article.
CREATE PROCEDURE Ps_GetMatiere AS
SELECT * FROM VueArticle a
WHERE a.IdTypeMatiere IS NOT NULL
  AND (@IdArticle IS NULL OR a.IdArticle = @IdArticle)
  AND (@IdChaineProd IS NULL OR a.IdChaineProd = @IdChaineProd)
  AND (@IdTypeMatiere IS NULL OR a.IdTypeMatiere = @IdTypeMatiere)
  AND (@IdSociete IS NULL OR a.IdSociete = @IdSociete)
  AND (@Actif IS NULL OR a.Actif = @Actif)
ORDER BY a.Libelle, a.IdArticle;
GO

CREATE PROCEDURE Ps_VerifSuppMatiere AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM MatiereComposition WHERE IdArticle = @IdArticle)
              OR EXISTS (SELECT 1 FROM Tarif WHERE IdArticle = @IdArticle)
            THEN 0 ELSE 1 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM MatiereComposition WHERE IdArticle = @IdArticle)
              OR EXISTS (SELECT 1 FROM Tarif WHERE IdArticle = @IdArticle)
            THEN 'Cette matière est utilisée par une composition ou un tarif.' ELSE '' END AS Text;
GO

CREATE PROCEDURE Ps_GetMatiereComposition AS
SELECT a.IdSociete, mc.IdArticle, a.Libelle AS Matiere, mc.IdComposition, c.Nom AS Composition,
       mc.Pourcentage, a.IdChaineProd, cp.Libelle AS ChaineProd,
       a.Libelle || COALESCE(' - ' || cp.Libelle, '') AS MatiereProd
FROM MatiereComposition mc
LEFT JOIN Article a ON a.IdArticle = mc.IdArticle
LEFT JOIN Composition c ON c.IdComposition = mc.IdComposition
LEFT JOIN ChaineProduction cp ON cp.IdChaineProd = a.IdChaineProd
WHERE (@IdComposition IS NULL OR mc.IdComposition = @IdComposition)
  AND (@IdArticle IS NULL OR mc.IdArticle = @IdArticle)
ORDER BY a.Libelle, c.Nom;
GO

CREATE PROCEDURE Ps_AddMatiereComposition AS
INSERT INTO MatiereComposition (IdArticle, IdComposition, Pourcentage)
VALUES (@IdArticle, @IdComposition, @Pourcentage);
GO

CREATE PROCEDURE Ps_ModifMatiereComposition AS
UPDATE MatiereComposition SET Pourcentage = @Pourcentage
WHERE IdArticle = @IdArticle AND IdComposition = @IdComposition;
GO

CREATE PROCEDURE Ps_SuppMatiereComposition AS
DELETE FROM MatiereComposition WHERE IdArticle = @IdArticle AND IdComposition = @IdComposition;
GO

-- Les produits : les articles d'une chaîne de production.
CREATE PROCEDURE Ps_GetProduit AS
SELECT a.IdArticle, a.IdSociete, a.Libelle, a.Commentaire, a.IdChaineProd,
       cp.Libelle AS ChaineProduction, a.IdSage, a.IdGIP, a.Actif
FROM Article a
LEFT JOIN ChaineProduction cp ON cp.IdChaineProd = a.IdChaineProd
WHERE a.IdChaineProd IS NOT NULL
  AND (@IdArticle IS NULL OR a.IdArticle = @IdArticle)
  AND (@IdChaineProd IS NULL OR a.IdChaineProd = @IdChaineProd)
  AND (@IdSociete IS NULL OR a.IdSociete = @IdSociete)
ORDER BY a.Libelle, a.IdArticle;
GO

CREATE PROCEDURE Ps_VerifSuppProduit AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM Tarif WHERE IdArticle = @IdArticle)
              OR EXISTS (SELECT 1 FROM ArticleTypeContenant WHERE IdArticle = @IdArticle)
            THEN 0 ELSE 1 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM Tarif WHERE IdArticle = @IdArticle)
              OR EXISTS (SELECT 1 FROM ArticleTypeContenant WHERE IdArticle = @IdArticle)
            THEN 'Ce produit est utilisé par un tarif ou un conditionnement.' ELSE '' END AS Text;
GO

CREATE PROCEDURE Ps_GetRubriqueDechet AS
SELECT IdRubDechet, Libelle, Commentaire, NumOrdreRubDechet FROM RubriqueDechet
ORDER BY NumOrdreRubDechet, Libelle;
GO

CREATE PROCEDURE Ps_AddRubriqueDechet AS
INSERT INTO RubriqueDechet (Libelle, NumOrdreRubDechet, Commentaire)
VALUES (@Libelle, @NumOrdreRubDechet, @Commentaire);
SELECT last_insert_rowid() AS IdRubDechet;
GO

CREATE PROCEDURE Ps_ModifRubriqueDechet AS
UPDATE RubriqueDechet SET Libelle = @Libelle, Commentaire = @Commentaire,
    NumOrdreRubDechet = @NumOrdreRubDechet
WHERE IdRubDechet = @IdRubDechet;
GO

CREATE PROCEDURE Ps_SuppRubriqueDechet AS
DELETE FROM RubriqueDechet WHERE IdRubDechet = @IdRubDechet;
GO

CREATE PROCEDURE Ps_VerifRubriqueDechet AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM Article WHERE IdRubDechet = @IdRubDechet) THEN 0 ELSE 1 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM Article WHERE IdRubDechet = @IdRubDechet)
            THEN 'Cette rubrique est utilisée par un article.' ELSE '' END AS Text;
GO

CREATE PROCEDURE Ps_GetTVA AS
SELECT v.IdTVA, v.IdSociete, v.CodeTVA, v.TauxTVA,
       v.CodeTVA || ' - ' || printf('%g', v.TauxTVA) || ' %' AS InfoTVA,
       v.IdCompteComptable, cc.NumComptable, v.Commentaire
FROM TVA v
LEFT JOIN CompteComptable cc ON cc.IdCompteComptable = v.IdCompteComptable
WHERE (@IdSociete IS NULL OR v.IdSociete = @IdSociete)
ORDER BY v.CodeTVA;
GO

CREATE PROCEDURE Ps_AddTVA AS
INSERT INTO TVA (IdSociete, CodeTVA, TauxTVA, IdCompteComptable, Commentaire)
VALUES (@IdSociete, @CodeTVA, @TauxTVA, @IdCompteComptable, @Commentaire);
SELECT last_insert_rowid() AS IdTVA;
GO

CREATE PROCEDURE Ps_ModifTVA AS
UPDATE TVA SET CodeTVA = @CodeTVA, TauxTVA = @TauxTVA, IdCompteComptable = @IdCompteComptable,
    Commentaire = @Commentaire
WHERE IdTVA = @IdTVA;
GO

CREATE PROCEDURE Ps_SuppTVA AS
DELETE FROM TVA WHERE IdTVA = @IdTVA;
GO

CREATE PROCEDURE Ps_VerifSuppTVA AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM Article WHERE IdTVA = @IdTVA)
              OR EXISTS (SELECT 1 FROM Tarif WHERE IdTVA = @IdTVA)
            THEN 0 ELSE 1 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM Article WHERE IdTVA = @IdTVA)
              OR EXISTS (SELECT 1 FROM Tarif WHERE IdTVA = @IdTVA)
            THEN 'Cette TVA est utilisée par un article ou un tarif.' ELSE '' END AS Text;
GO

CREATE PROCEDURE Ps_GetTarif AS
SELECT t.IdClient, t.IdArticle, a.Reference, a.Libelle AS Article, t.IdTVA, v.CodeTVA, v.TauxTVA,
       t.IdElementFac, ef.Libelle AS ElementFac, t.IdTypePrix, tp.Libelle AS TypePrix, t.Prix,
       t.Remise, t.IdCompteComptable, cc.NumComptable, t.IdCompteAnalytique,
       ca.Section1 || COALESCE(' ' || ca.Section2, '') || COALESCE(' ' || ca.Section3, '') AS CodeAnalytique,
       t.Commentaire
FROM Tarif t
LEFT JOIN Article a ON a.IdArticle = t.IdArticle
LEFT JOIN TVA v ON v.IdTVA = t.IdTVA
LEFT JOIN ElementFacture ef ON ef.IdElementFac = t.IdElementFac
LEFT JOIN TypePrix tp ON tp.IdTypePrix = t.IdTypePrix
LEFT JOIN CompteComptable cc ON cc.IdCompteComptable = t.IdCompteComptable
LEFT JOIN CompteAnalytique ca ON ca.IdCompteAnalytique = t.IdCompteAnalytique
WHERE (@IdClient IS NULL OR t.IdClient = @IdClient)
  AND (@IdArticle IS NULL OR t.IdArticle = @IdArticle)
ORDER BY t.IdClient, a.Libelle;
GO

CREATE PROCEDURE Ps_AddTarif AS
INSERT INTO Tarif (IdClient, IdArticle, IdTVA, IdElementFac, IdTypePrix, IdCompteComptable,
    IdCompteAnalytique, Prix, Remise, Commentaire)
VALUES (@IdClient, @IdArticle, @IdTVA, @IdElementFac, @IdTypePrix, @IdCompteComptable,
    @IdCompteAnalytique, @Prix, @Remise, @Commentaire);
GO

CREATE PROCEDURE Ps_ModifTarif AS
UPDATE Tarif SET IdTVA = @IdTVA, IdElementFac = @IdElementFac, IdTypePrix = @IdTypePrix,
    IdCompteComptable = @IdCompteComptable, IdCompteAnalytique = @IdCompteAnalytique,
    Prix = @Prix, Remise = @Remise, Commentaire = @Commentaire
WHERE IdClient = @IdClient AND IdArticle = @IdArticle;
GO

CREATE PROCEDURE Ps_SuppTarif AS
DELETE FROM Tarif WHERE IdClient = @IdClient AND IdArticle = @IdArticle;
GO

-- Ce qu'on facture d'un article à un client, lu par position : 0 prix, 1 remise, 2 type de
-- prix, 3 IdTVA, 4 code TVA, 5 taux. Le tarif du client l'emporte sur le prix de l'article.
CREATE PROCEDURE Ps_GetTarifAFacturer AS
SELECT COALESCE(t.Prix, a.Prix) AS Prix, COALESCE(t.Remise, 0) AS Remise,
       COALESCE(t.IdTypePrix, a.IdTypePrix) AS IdTypePrix, v.IdTVA, v.CodeTVA, v.TauxTVA
FROM Article a
LEFT JOIN Tarif t ON t.IdArticle = a.IdArticle AND t.IdClient = @IdClient
LEFT JOIN TVA v ON v.IdTVA = COALESCE(t.IdTVA, a.IdTVA)
WHERE a.IdArticle = @IdArticle;
GO

CREATE PROCEDURE Ps_GetTypeArticle AS
SELECT IdTypeArticle, Libelle FROM TypeArticle ORDER BY IdTypeArticle;
GO

CREATE PROCEDURE Ps_GetTypeConditionnement AS
SELECT IdTypeConditionnement, Libelle FROM TypeConditionnement ORDER BY IdTypeConditionnement;
GO

CREATE PROCEDURE Ps_GetTypeConsistance AS
SELECT IdTypeConsistance, Libelle FROM TypeConsistance ORDER BY IdTypeConsistance;
GO

CREATE PROCEDURE Ps_GetTypeContenant AS
SELECT tc.IdTypeContenant, tc.IdSociete, tc.Code, tc.Libelle, tc.Commentaire, tc.Poids, tc.Actif,
       tc.IdTypeConditionnement, co.Libelle AS TypeConditionnement
FROM TypeContenant tc
LEFT JOIN TypeConditionnement co ON co.IdTypeConditionnement = tc.IdTypeConditionnement
WHERE (@IdTypeContenant IS NULL OR tc.IdTypeContenant = @IdTypeContenant)
  AND (@IdSociete IS NULL OR tc.IdSociete = @IdSociete)
  AND (@Actif IS NULL OR tc.Actif = @Actif)
ORDER BY tc.Libelle, tc.IdTypeContenant;
GO

CREATE PROCEDURE Ps_AddTypeContenant AS
INSERT INTO TypeContenant (IdSociete, IdTypeConditionnement, Code, Libelle, Poids, Commentaire, Actif)
VALUES (@IdSociete, @IdTypeConditionnement, @Code, @Libelle, @Poids, @Commentaire, 1);
SELECT last_insert_rowid() AS IdTypeContenant;
GO

CREATE PROCEDURE Ps_ModifTypeContenant AS
UPDATE TypeContenant SET IdTypeConditionnement = @IdTypeConditionnement, Code = @Code,
    Libelle = @Libelle, Poids = @Poids, Commentaire = @Commentaire, Actif = COALESCE(@Actif, Actif)
WHERE IdTypeContenant = @IdTypeContenant;
GO

CREATE PROCEDURE Ps_SuppTypeContenant AS
DELETE FROM TypeContenant WHERE IdTypeContenant = @IdTypeContenant;
GO

CREATE PROCEDURE Ps_VerifSuppTypeContenant AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM Contenant WHERE IdTypeContenant = @IdTypeContenant)
              OR EXISTS (SELECT 1 FROM Article WHERE IdTypeContenant = @IdTypeContenant)
              OR EXISTS (SELECT 1 FROM ArticleTypeContenant WHERE IdTypeContenant = @IdTypeContenant)
            THEN 0 ELSE 1 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM Contenant WHERE IdTypeContenant = @IdTypeContenant)
              OR EXISTS (SELECT 1 FROM Article WHERE IdTypeContenant = @IdTypeContenant)
              OR EXISTS (SELECT 1 FROM ArticleTypeContenant WHERE IdTypeContenant = @IdTypeContenant)
            THEN 'Ce type de contenant est utilisé par un contenant ou un article.' ELSE '' END AS Text;
GO

CREATE PROCEDURE Ps_GetTypeMarchandise AS
SELECT IdTypeMarchandise, Libelle FROM TypeMarchandise ORDER BY IdTypeMarchandise;
GO

CREATE PROCEDURE Ps_GetTypeMatiere AS
SELECT IdTypeMatiere, Libelle FROM TypeMatiere ORDER BY IdTypeMatiere;
GO

CREATE PROCEDURE Ps_GetTypePrix AS
SELECT IdTypePrix, Libelle FROM TypePrix ORDER BY IdTypePrix;
GO

CREATE PROCEDURE Ps_GetUnite AS
SELECT IdUnite, Libelle, Commentaire FROM Unite ORDER BY IdUnite;
GO

-- ===================================================================== Job 6 : pesées

CREATE PROCEDURE Ps_GetSensPesee AS
SELECT IdSensPesee, Libelle FROM SensPesee ORDER BY IdSensPesee;
GO

CREATE PROCEDURE Ps_GetTypePesee AS
SELECT IdTypePesee, Libelle FROM TypePesee ORDER BY IdTypePesee;
GO

CREATE PROCEDURE Ps_GetMaxChronoPesee AS
SELECT MAX(ChronoPesee) AS ChronoPesee FROM Pesee;
GO

CREATE PROCEDURE Ps_GetPesee AS
SELECT * FROM VuePesee p
WHERE (@IdPesee IS NULL OR p.IdPesee = @IdPesee)
ORDER BY p.IdPesee;
GO

CREATE PROCEDURE Ps_GetPeseeRech AS
SELECT * FROM VuePesee p
WHERE (@IdTypePesee IS NULL OR p.IdTypePesee = @IdTypePesee)
  AND (@IdTransporteur IS NULL OR p.IdTransporteur = @IdTransporteur)
  AND (@IdClient IS NULL OR p.IdClient = @IdClient)
  AND (@IdUtilisateur IS NULL OR p.IdUtilisateur = @IdUtilisateur)
  AND (@IdRevendeur IS NULL OR p.IdRevendeur = @IdRevendeur)
  AND (@IdTiersPayant IS NULL OR p.IdTiersPayant = @IdTiersPayant)
  AND (@IdComposition IS NULL OR p.IdComposition = @IdComposition)
  AND (@IdSensPesee IS NULL OR p.IdSensPesee = @IdSensPesee)
  AND (@DateDebut IS NULL OR p.DatePesee >= @DateDebut)
  AND (@DateFin IS NULL OR p.DatePesee <= @DateFin)
ORDER BY p.DatePesee, p.IdPesee;
GO

CREATE PROCEDURE Ps_AddPesee AS
INSERT INTO Pesee (IdSensPesee, IdTypePesee, IdTransporteur, IdChauffeur, IdVehicule, IdClient,
    MultiClient, Quantite, IdPeseeRef, IdUtilisateur, IdTiersPayant, IdRevendeur, IdComposition,
    IdBonCommande, ChronoPesee, CodeEntreeSortie, DatePesee, IdBorneEntree, DateEvenementEntree,
    ChronoIndicateurEntree, ChronoEvenementEntree, IdBorneSortie, ChronoIndicateurSortie,
    ChronoEvenementSortie, PoidsBrut, PoidsVide, PoidsNet, IdClientGIP, IdTransporteurGIP,
    CodeParc, IdProvenance, IdDestination, IdTypeVehicule, TypeBadge, IdBadgeGIP,
    Immatriculation, CodeAnalytique1, CodeAnalytique2, CodeAnalytique3, CodeModificationClient,
    CodeModificationTranporteur, CodeModifcationVehicule, CodeModificationProvenance,
    CodeSuppression, FlagInterventionPeseur, FlagPasDeBadgeAnalytique, FlagBadgeNonConcordant,
    FlagMessageAuPeseur, FlagDefautTare, FlagDefaultSurcharge, FlagTicketDemande,
    FlagManquePapier, FlagBouragePapier, FlagTicketEditer, FlagCompartimente, FlagPoidsNetForce,
    FlagAnomalie, ModePesage, ModeEnregistrementPesee, StatutPesee, ChronoBSDI,
    IdUtilisateurCreation, DateCreation, IdUtilisateurModification, DateModification,
    IdExtraction, FlagSuppression, ChronoCommentaire, CommentairePeseur, NumBonPeseeClient,
    IdConteneur, IdCircuit, CodeDSD)
VALUES (@IdSensPesee, @IdTypePesee, @IdTransporteur, @IdChauffeur, @IdVehicule, @IdClient,
    @MultiClient, @Quantite, @IdPeseeRef, @IdUtilisateur, @IdTiersPayant, @IdRevendeur,
    @IdComposition, @IdBonCommande, @Chronopesee, @CodeEntreeSortie, @DatePesee,
    @IdBorneEntree, @DateEvenementEntree, @ChronoIndicateurEntree, @ChronoEvenementEntree,
    @IdBorneSortie, @ChronoIndicateurSortie, @ChronoEvenementSortie, @PoidsBrut, @PoidsVide,
    @PoidsNet, @IdClientGIP, @IdTransporteurGIP, @CodeParc, @IdProvenance, @IdDestination,
    @IdTypeVehicule, @TypeBadge, @IdBadgeGIP, @Immatriculation, @CodeAnalytique1,
    @CodeAnalytique2, @CodeAnalytique3, @CodeModificationClient, @CodeModificationTranporteur,
    @CodeModifcationVehicule, @CodeModificationProvenance, @CodeSuppression,
    @FlagInterventionPeseur, @FlagPasDeBadgeAnalytique, @FlagBadgeNonConcordant,
    @FlagMessageAuPeseur, @FlagDefautTare, @FlagDefaultSurcharge, @FlagTicketDemande,
    @FlagManquePapier, @FlagBouragePapier, @FlagTicketEditer, @FlagCompartimente,
    @FlagPoidsNetForce, @FlagAnomalie, @ModePesage, @ModeEnregistrementPesee, @StatutPesee,
    @ChronoBSDI, @IdUtilisateurCreation, @DateCreation, @IdUtilisateurModification,
    @DateModification, @IdExtraction, @FlagSuppression, @ChronoCommentaire, @CommentairePeseur,
    @NumBonPeseeClient, @IdConteneur, @IdCircuit, @CodeDSD);
SELECT last_insert_rowid() AS IdPesee;
GO

CREATE PROCEDURE Ps_ModifPesee AS
UPDATE Pesee SET IdTransporteur = @IdTransporteur, IdChauffeur = @IdChauffeur,
    IdVehicule = @IdVehicule, IdClient = @IdClient, MultiClient = @MultiClient,
    Quantite = @Quantite, IdPeseeRef = @IdPeseeRef, IdUtilisateur = @IdUtilisateur,
    IdTiersPayant = @IdTiersPayant, IdRevendeur = @IdRevendeur, IdComposition = @IdComposition,
    IdBonCommande = @IdBonCommande, ChronoPesee = @Chronopesee, DatePesee = @DatePesee,
    IdBorneEntree = @IdBorneEntree, DateEvenementEntree = @DateEvenementEntree,
    ChronoIndicateurEntree = @ChronoIndicateurEntree, ChronoEvenementEntree = @ChronoEvenementEntree,
    IdBorneSortie = @IdBorneSortie, ChronoIndicateurSortie = @ChronoIndicateurSortie,
    ChronoEvenementSortie = @ChronoEvenementSortie, PoidsBrut = @PoidsBrut,
    PoidsVide = @PoidsVide, PoidsNet = @PoidsNet, IdClientGIP = @IdClientGIP,
    IdTransporteurGIP = @IdTransporteurGIP, CodeParc = @CodeParc, IdProvenance = @IdProvenance,
    IdDestination = @IdDestination, IdTypeVehicule = @IdTypeVehicule, TypeBadge = @TypeBadge,
    IdBadgeGIP = @IdBadgeGIP, Immatriculation = @Immatriculation,
    CodeAnalytique1 = @CodeAnalytique1, CodeAnalytique2 = @CodeAnalytique2,
    CodeAnalytique3 = @CodeAnalytique3, CodeModificationClient = @CodeModificationClient,
    CodeModificationTranporteur = @CodeModificationTranporteur,
    CodeModifcationVehicule = @CodeModifcationVehicule,
    CodeModificationProvenance = @CodeModificationProvenance, CodeSuppression = @CodeSuppression,
    FlagInterventionPeseur = @FlagInterventionPeseur,
    FlagPasDeBadgeAnalytique = @FlagPasDeBadgeAnalytique,
    FlagBadgeNonConcordant = @FlagBadgeNonConcordant, FlagMessageAuPeseur = @FlagMessageAuPeseur,
    FlagDefautTare = @FlagDefautTare, FlagDefaultSurcharge = @FlagDefaultSurcharge,
    FlagTicketDemande = @FlagTicketDemande, FlagManquePapier = @FlagManquePapier,
    FlagBouragePapier = @FlagBouragePapier, FlagTicketEditer = @FlagTicketEditer,
    FlagCompartimente = @FlagCompartimente, FlagPoidsNetForce = @FlagPoidsNetForce,
    FlagAnomalie = @FlagAnomalie, ModePesage = @ModePesage,
    ModeEnregistrementPesee = @ModeEnregistrementPesee, StatutPesee = @StatutPesee,
    ChronoBSDI = @ChronoBSDI, IdUtilisateurCreation = @IdUtilisateurCreation,
    DateCreation = @DateCreation, IdUtilisateurModification = @IdUtilisateurModification,
    DateModification = @DateModification, IdExtraction = @IdExtraction,
    FlagSuppression = @FlagSuppression, ChronoCommentaire = @ChronoCommentaire,
    CommentairePeseur = @CommentairePeseur, NumBonPeseeClient = @NumBonPeseeClient,
    IdConteneur = @IdConteneur, IdCircuit = @IdCircuit, CodeDSD = @CodeDSD
WHERE IdPesee = @IdPesee;
GO

CREATE PROCEDURE Ps_SuppPesee AS
DELETE FROM PeseeClient WHERE IdPesee = @IdPesee;
DELETE FROM PeseeContenant WHERE IdPesee = @IdPesee;
DELETE FROM PeseeOrdreTransport WHERE IdPesee = @IdPesee;
DELETE FROM PeseeOrigine WHERE IdPesee = @IdPesee;
DELETE FROM PeseePieceCivile WHERE IdPesee = @IdPesee;
DELETE FROM Pesee WHERE IdPesee = @IdPesee;
GO

-- Une pesée se supprime tant qu'aucune autre pesée ne s'y rapporte et qu'elle n'est pas livrée.
CREATE PROCEDURE Ps_VerifSuppPesee AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM Pesee r WHERE r.IdPeseeRef = @IdPesee)
              OR EXISTS (SELECT 1 FROM Pesee l WHERE l.IdPesee = @IdPesee AND l.IdLivraison IS NOT NULL)
              OR EXISTS (SELECT 1 FROM Livraison l WHERE l.IdPeseeEntree = @IdPesee OR l.IdPeseeSortie = @IdPesee)
            THEN 0 ELSE 1 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM Pesee r WHERE r.IdPeseeRef = @IdPesee)
            THEN 'Une autre pesée se rapporte à cette pesée'
            WHEN EXISTS (SELECT 1 FROM Pesee l WHERE l.IdPesee = @IdPesee AND l.IdLivraison IS NOT NULL)
              OR EXISTS (SELECT 1 FROM Livraison l WHERE l.IdPeseeEntree = @IdPesee OR l.IdPeseeSortie = @IdPesee)
            THEN 'La pesée appartient à une livraison' ELSE '' END AS Text;
GO

-- Le véhicule peut être saisi pour une pesée s'il n'attend pas déjà sa pesée de sortie.
CREATE PROCEDURE Ps_VerifSaisieVehiculePesee AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM Pesee e WHERE e.IdVehicule = @IdVehicule
                           AND e.CodeEntreeSortie = 'E'
                           AND NOT EXISTS (SELECT 1 FROM Pesee s WHERE s.IdPeseeRef = e.IdPesee)
                           AND NOT EXISTS (SELECT 1 FROM Livraison l WHERE l.IdPeseeEntree = e.IdPesee AND l.IdPeseeSortie IS NOT NULL))
            THEN 0 ELSE 1 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM Pesee e WHERE e.IdVehicule = @IdVehicule
                           AND e.CodeEntreeSortie = 'E'
                           AND NOT EXISTS (SELECT 1 FROM Pesee s WHERE s.IdPeseeRef = e.IdPesee)
                           AND NOT EXISTS (SELECT 1 FROM Livraison l WHERE l.IdPeseeEntree = e.IdPesee AND l.IdPeseeSortie IS NOT NULL))
            THEN 'Le véhicule attend déjà sa pesée de sortie' ELSE '' END AS Text;
GO

-- Pesées d'entrée qui attendent leur pesée de sortie (ni pesée ni livraison ne la portent).
CREATE PROCEDURE Ps_GetPeseeEnAttente AS
SELECT * FROM VuePeseeAttente p
WHERE p.CodeEntreeSortie = 'E'
  AND NOT EXISTS (SELECT 1 FROM Pesee s WHERE s.IdPeseeRef = p.IdPesee)
  AND NOT EXISTS (SELECT 1 FROM Livraison l WHERE l.IdPeseeEntree = p.IdPesee AND l.IdPeseeSortie IS NOT NULL)
ORDER BY p.IdPesee;
GO

-- Pesées de sortie (code S), avec les mêmes colonnes que les pesées en attente.
CREATE PROCEDURE Ps_GetPeseeEnSortie AS
SELECT * FROM VuePeseeAttente p
WHERE p.CodeEntreeSortie = 'S'
ORDER BY p.IdPesee;
GO

CREATE PROCEDURE Ps_GetPeseeClient AS
SELECT x.IdPesee, x.IdClient,
       NULLIF(TRIM(COALESCE(pc.Nom, '') || ' ' || COALESCE(pc.Prenom, '')), '') AS Client,
       x.Quantite, x.PoidsNet, x.PoidsBrut
FROM PeseeClient x
LEFT JOIN Client c ON c.IdClient = x.IdClient
LEFT JOIN Personne pc ON pc.IdPersonne = c.IdPersonne
WHERE (@IdPesee IS NULL OR x.IdPesee = @IdPesee) AND (@IdClient IS NULL OR x.IdClient = @IdClient)
ORDER BY x.IdPesee, x.IdClient;
GO

CREATE PROCEDURE Ps_AddPeseeClient AS
INSERT INTO PeseeClient (IdPesee, IdClient, Quantite, PoidsNet, PoidsBrut)
VALUES (@IdPesee, @IdClient, @Quantite, @PoidsNet, @PoidsBrut);
GO

CREATE PROCEDURE Ps_ModifPeseeClient AS
UPDATE PeseeClient SET Quantite = @Quantite, PoidsNet = @PoidsNet, PoidsBrut = @PoidsBrut
WHERE IdPesee = @IdPesee AND IdClient = @IdClient;
GO

CREATE PROCEDURE Ps_SuppPeseeClient AS
DELETE FROM PeseeClient WHERE IdPesee = @IdPesee AND IdClient = @IdClient;
GO

CREATE PROCEDURE Ps_GetPeseeContenant AS
SELECT x.IdPesee, x.IdTypeContenant, tc.Libelle AS TypeContenant, x.Quantite, x.Poids
FROM PeseeContenant x
LEFT JOIN TypeContenant tc ON tc.IdTypeContenant = x.IdTypeContenant
WHERE (@IdPesee IS NULL OR x.IdPesee = @IdPesee)
  AND (@IdTypeContenant IS NULL OR x.IdTypeContenant = @IdTypeContenant)
ORDER BY x.IdPesee, x.IdTypeContenant;
GO

CREATE PROCEDURE Ps_AddPeseeContenant AS
INSERT INTO PeseeContenant (IdPesee, IdTypeContenant, Quantite, Poids)
VALUES (@IdPesee, @IdTypeContenant, @Quantite, @Poids);
GO

CREATE PROCEDURE Ps_ModifPeseeContenant AS
UPDATE PeseeContenant SET Quantite = @Quantite, Poids = @Poids
WHERE IdPesee = @IdPesee AND IdTypeContenant = @IdTypeContenant;
GO

CREATE PROCEDURE Ps_SuppPeseeContenant AS
DELETE FROM PeseeContenant WHERE IdPesee = @IdPesee AND IdTypeContenant = @IdTypeContenant;
GO

CREATE PROCEDURE Ps_GetPeseeOrdreTransport AS
SELECT x.IdPesee, o.IdSociete, o.IdOT, o.IdEtatOT, eo.Libelle AS EtatOT, b.IdTypeBC,
       o.IdTypeContenant, tc.Libelle AS TypeContenant, o.NumOT, o.Poids, o.Quantite,
       o.DateEnlevement, o.IdArticle, a.Libelle AS Matiere, o.IdVehicule, v.Immatriculation,
       v.NumSerie, v.Epave
FROM PeseeOrdreTransport x
JOIN OrdreTransport o ON o.IdOT = x.IdOT
LEFT JOIN EtatOrdreTransport eo ON eo.IdEtatOT = o.IdEtatOT
LEFT JOIN BonCommande b ON b.IdBonCommande = (SELECT MIN(bo.IdBonCommande)
    FROM BonCommandeOrdreTransport bo WHERE bo.IdOT = o.IdOT)
LEFT JOIN TypeContenant tc ON tc.IdTypeContenant = o.IdTypeContenant
LEFT JOIN Article a ON a.IdArticle = o.IdArticle
LEFT JOIN Vehicule v ON v.IdVehicule = o.IdVehicule
WHERE (@IdPesee IS NULL OR x.IdPesee = @IdPesee) AND (@IdOT IS NULL OR x.IdOT = @IdOT)
ORDER BY x.IdPesee, x.IdOT;
GO

CREATE PROCEDURE Ps_AddPeseeOrdreTransport AS
INSERT INTO PeseeOrdreTransport (IdPesee, IdOT) VALUES (@IdPesee, @IdOT);
GO

CREATE PROCEDURE Ps_SuppPeseeOrdreTransport AS
DELETE FROM PeseeOrdreTransport WHERE IdPesee = @IdPesee AND IdOT = @IdOT;
GO

CREATE PROCEDURE Ps_GetPeseeOrigine AS
SELECT x.IdPesee, x.IdVille, v.NomVille
FROM PeseeOrigine x LEFT JOIN Ville v ON v.IdVille = x.IdVille
WHERE (@IdPesee IS NULL OR x.IdPesee = @IdPesee) AND (@IdVille IS NULL OR x.IdVille = @IdVille)
ORDER BY x.IdPesee, v.NomVille;
GO

CREATE PROCEDURE Ps_AddPeseeOrigine AS
INSERT INTO PeseeOrigine (IdPesee, IdVille) VALUES (@IdPesee, @IdVille);
GO

CREATE PROCEDURE Ps_SuppPeseeOrigine AS
DELETE FROM PeseeOrigine WHERE IdPesee = @IdPesee AND IdVille = @IdVille;
GO

CREATE PROCEDURE Ps_GetPeseePieceCivile AS
SELECT x.IdPesee, x.IdPieceCiv, pc.IdTypePieceCiv, t.Libelle AS TypePieceCivile, pc.Numero,
       pc.DateDelivrance, pc.LieuDelivrance, pc.Note1, pc.Note2, pc.Note3
FROM PeseePieceCivile x
LEFT JOIN PieceCivile pc ON pc.IdPieceCiv = x.IdPieceCiv
LEFT JOIN TypePieceCivile t ON t.IdTypePieceCiv = pc.IdTypePieceCiv
WHERE (@IdPesee IS NULL OR x.IdPesee = @IdPesee) AND (@IdPieceCiv IS NULL OR x.IdPieceCiv = @IdPieceCiv)
ORDER BY x.IdPesee, x.IdPieceCiv;
GO

CREATE PROCEDURE Ps_AddPeseePieceCivile AS
INSERT INTO PeseePieceCivile (IdPesee, IdPieceCiv) VALUES (@IdPesee, @IdPieceCiv);
GO

CREATE PROCEDURE Ps_SuppPeseePieceCivile AS
DELETE FROM PeseePieceCivile WHERE IdPesee = @IdPesee AND IdPieceCiv = @IdPieceCiv;
GO

-- ===================================================================== Job 7 : transport et bons de commande

CREATE PROCEDURE Ps_GetTypeBonCommande AS
SELECT IdTypeBC, Libelle FROM TypeBonCommande ORDER BY IdTypeBC;
GO

CREATE PROCEDURE Ps_GetEtatBonCommande AS
SELECT IdEtatBC, Libelle FROM EtatBonCommande ORDER BY IdEtatBC;
GO

CREATE PROCEDURE Ps_GetEtatOrdreTransport AS
SELECT IdEtatOT, Libelle FROM EtatOrdreTransport ORDER BY IdEtatOT;
GO

CREATE PROCEDURE Ps_GetCodeAction AS
SELECT IdCodeAction, Code, Libelle FROM CodeAction ORDER BY IdCodeAction;
GO

CREATE PROCEDURE Ps_GetCircuit AS
SELECT IdCircuit, Libelle FROM Circuit
WHERE (@IdCircuit IS NULL OR IdCircuit = @IdCircuit)
ORDER BY Libelle;
GO

CREATE PROCEDURE Ps_AddCircuit AS
INSERT INTO Circuit (Libelle) VALUES (@Libelle);
SELECT last_insert_rowid() AS IdCircuit;
GO

CREATE PROCEDURE Ps_ModifCircuit AS
UPDATE Circuit SET Libelle = @Libelle WHERE IdCircuit = @IdCircuit;
GO

CREATE PROCEDURE Ps_SuppCircuit AS
DELETE FROM Circuit WHERE IdCircuit = @IdCircuit;
GO

CREATE PROCEDURE Ps_VerifSuppCircuit AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM Pesee WHERE IdCircuit = @IdCircuit) THEN 0 ELSE 1 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM Pesee WHERE IdCircuit = @IdCircuit)
            THEN 'Le circuit est utilisé par des pesées' ELSE '' END AS Text;
GO

CREATE PROCEDURE Ps_GetEtatChargement AS
SELECT IdEtatChargement, IdSociete, Code, Libelle, Actif, Systeme FROM EtatChargement
WHERE (@IdSociete IS NULL OR IdSociete = @IdSociete) AND (@Actif IS NULL OR Actif = @Actif)
ORDER BY Code;
GO

CREATE PROCEDURE Ps_AddEtatChargement AS
INSERT INTO EtatChargement (IdSociete, Code, Libelle) VALUES (@IdSociete, @Code, @Libelle);
SELECT last_insert_rowid() AS IdEtatChargement;
GO

CREATE PROCEDURE Ps_ModifEtatChargement AS
UPDATE EtatChargement SET Code = @Code, Libelle = @Libelle, Actif = @Actif
WHERE IdEtatChargement = @IdEtatChargement;
GO

CREATE PROCEDURE Ps_SuppEtatChargement AS
DELETE FROM EtatChargement WHERE IdEtatChargement = @IdEtatChargement;
GO

-- Le code est déjà pris par un autre état de chargement.
CREATE PROCEDURE Ps_VerifEtatChargement AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM EtatChargement WHERE Code = @Code
                           AND (@IdEtatChargement IS NULL OR IdEtatChargement <> @IdEtatChargement))
            THEN 1 ELSE 0 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM EtatChargement WHERE Code = @Code
                           AND (@IdEtatChargement IS NULL OR IdEtatChargement <> @IdEtatChargement))
            THEN 'Code déjà utilisé' ELSE '' END AS Text;
GO

CREATE PROCEDURE Ps_VerifSuppEtatChargement AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM EtatChargement WHERE IdEtatChargement = @IdEtatChargement AND Systeme = 1)
              OR EXISTS (SELECT 1 FROM OrdreTransport WHERE IdEtatChargement = @IdEtatChargement)
            THEN 0 ELSE 1 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM EtatChargement WHERE IdEtatChargement = @IdEtatChargement AND Systeme = 1)
            THEN 'État réservé au système'
            WHEN EXISTS (SELECT 1 FROM OrdreTransport WHERE IdEtatChargement = @IdEtatChargement)
            THEN 'État utilisé par des ordres de transport' ELSE '' END AS Text;
GO

CREATE PROCEDURE Ps_GetCentreTraitement AS
SELECT ct.IdCentreTraitement, ct.CodeID, ct.Depart, ct.Arrive, ct.IdPersonne, ct.IdSociete,
       p.IdTitre, p.IdFormeJurid, p.PersPhysique, p.Nom, p.Prenom, p.Nom AS CentreTraitement,
       p.Siren, p.Siret, p.NAF, p.RCS, p.SiteWeb, p.Capital, ct.Actif, ct.Interne
FROM CentreTraitement ct LEFT JOIN Personne p ON p.IdPersonne = ct.IdPersonne
WHERE (@IdCentreTraitement IS NULL OR ct.IdCentreTraitement = @IdCentreTraitement)
  AND (@IdSociete IS NULL OR ct.IdSociete = @IdSociete)
  AND (@Actif IS NULL OR ct.Actif = @Actif)
  AND (@Nom IS NULL OR p.Nom LIKE '%' || @Nom || '%')
ORDER BY p.Nom;
GO

CREATE PROCEDURE Ps_AddCentreTraitement AS
INSERT INTO CentreTraitement (IdPersonne, IdSociete, CodeID, Depart, Arrive, Interne)
VALUES (@IdPersonne, @IdSociete, @CodeID, @Depart, @Arrive, @Interne);
SELECT last_insert_rowid() AS IdCentreTraitement;
GO

CREATE PROCEDURE Ps_ModifCentreTraitement AS
UPDATE CentreTraitement SET CodeID = @CodeID, Depart = @Depart, Arrive = @Arrive,
    Actif = @Actif, Interne = @Interne
WHERE IdCentreTraitement = @IdCentreTraitement;
GO

CREATE PROCEDURE Ps_SuppCentreTraitement AS
DELETE FROM CentreTraitement WHERE IdCentreTraitement = @IdCentreTraitement;
GO

CREATE PROCEDURE Ps_VerifSuppCentreTraitement AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM DemandeTransTraitement
                          WHERE IdCentreDepart = @IdCentreTraitement OR IdCentreArrive = @IdCentreTraitement)
            THEN 0 ELSE 1 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM DemandeTransTraitement
                          WHERE IdCentreDepart = @IdCentreTraitement OR IdCentreArrive = @IdCentreTraitement)
            THEN 'Le centre est utilisé par des demandes de transfert' ELSE '' END AS Text;
GO

CREATE PROCEDURE Ps_GetBonCommande AS
SELECT * FROM VueBonCommande b
WHERE (@IdBonCommande IS NULL OR b.IdBonCommande = @IdBonCommande)
ORDER BY b.IdBonCommande;
GO

-- Bons de la société qui attendent leur pesée : aucune pesée ne s'y rapporte encore.
CREATE PROCEDURE Ps_GetBonCommandePesee AS
SELECT * FROM VueBonCommande b
WHERE (@IdSociete IS NULL OR b.IdSociete = @IdSociete)
  AND NOT EXISTS (SELECT 1 FROM Pesee p WHERE p.IdBonCommande = b.IdBonCommande)
ORDER BY b.IdBonCommande;
GO

CREATE PROCEDURE Ps_GetBonCommandeRech AS
SELECT * FROM VueBonCommande b
WHERE (@IdBonCommande IS NULL OR b.IdBonCommande = @IdBonCommande)
  AND (@IdSociete IS NULL OR b.IdSociete = @IdSociete)
  AND (@IdTypeBC IS NULL OR b.IdTypeBC = @IdTypeBC)
  AND (@IdEtatBC IS NULL OR b.IdEtatBC = @IdEtatBC)
  AND (@IdSourceInfo IS NULL OR b.IdSourceInfo = @IdSourceInfo)
  AND (@IdClient IS NULL OR b.IdClient = @IdClient)
  AND (@IdTiersPayant IS NULL OR b.IdTiersPayant = @IdTiersPayant)
  AND (@IdRevendeur IS NULL OR b.IdRevendeur = @IdRevendeur)
  AND (@IdTransporteur IS NULL OR b.IdTransporteur = @IdTransporteur)
  AND (@NumVoyage IS NULL OR b.NumVoyage LIKE '%' || @NumVoyage || '%')
  AND (@DateDebut IS NULL OR b.DateBonCommande >= @DateDebut)
  AND (@DateFin IS NULL OR b.DateBonCommande <= @DateFin)
  AND (@IdArticle IS NULL OR EXISTS (SELECT 1 FROM BonCommandeOrdreTransport bo
         JOIN OrdreTransport o ON o.IdOT = bo.IdOT
         WHERE bo.IdBonCommande = b.IdBonCommande AND o.IdArticle = @IdArticle))
  AND (@IdTypeMatiere IS NULL OR EXISTS (SELECT 1 FROM BonCommandeOrdreTransport bo
         JOIN OrdreTransport o ON o.IdOT = bo.IdOT JOIN Article a ON a.IdArticle = o.IdArticle
         WHERE bo.IdBonCommande = b.IdBonCommande AND a.IdTypeMatiere = @IdTypeMatiere))
ORDER BY b.DateBonCommande, b.IdBonCommande;
GO

CREATE PROCEDURE Ps_AddBonCommande AS
INSERT INTO BonCommande (IdSociete, IdTypeBC, IdEtatBC, IdSourceInfo, NumVoyage, NumCAP,
    IdCodeTraitDEEE1, IdCodeTraitDEEE2, DateBonCommande, DateEnlevement, IdClient, IdTiersPayant,
    IdTransporteur, IdRevendeur, IdPointArrive, IdModeTransport, TranspMultimodal, Commentaire)
VALUES (@IdSociete, @IdTypeBC, @IdEtatBC, @IdSourceInfo, @NumVoyage, @NumCAP,
    @IdCodeTraitDEEE1, @IdCodeTraitDEEE2, @DateBonCommande, @DateEnlevement, @IdClient,
    @IdTiersPayant, @IdTransporteur, @IdRevendeur, @IdPointArrive, @IdModeTransport,
    @TranspMultimodal, @Commentaire);
SELECT last_insert_rowid() AS IdBonCommande;
GO

CREATE PROCEDURE Ps_ModifBonCommande AS
UPDATE BonCommande SET IdTypeBC = @IdTypeBC, IdEtatBC = @IdEtatBC, NumVoyage = @NumVoyage,
    NumCAP = @NumCAP, IdCodeTraitDEEE1 = @IdCodeTraitDEEE1, IdCodeTraitDEEE2 = @IdCodeTraitDEEE2,
    DateBonCommande = @DateBonCommande, DateEnlevement = @DateEnlevement, IdClient = @IdClient,
    IdTiersPayant = @IdTiersPayant, IdTransporteur = @IdTransporteur, IdRevendeur = @IdRevendeur,
    IdPointArrive = @IdPointArrive, IdModeTransport = @IdModeTransport,
    TranspMultimodal = @TranspMultimodal, Commentaire = @Commentaire
WHERE IdBonCommande = @IdBonCommande;
GO

CREATE PROCEDURE Ps_SuppBonCommande AS
DELETE FROM BonCommandeOrdreTransport WHERE IdBonCommande = @IdBonCommande;
DELETE FROM BonCommande WHERE IdBonCommande = @IdBonCommande;
GO

-- Le numéro de voyage est déjà pris par un autre bon de commande.
CREATE PROCEDURE Ps_VerifBonCommande AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM BonCommande WHERE NumVoyage = @NumVoyage
                           AND (@IdBonCommande IS NULL OR IdBonCommande <> @IdBonCommande))
            THEN 1 ELSE 0 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM BonCommande WHERE NumVoyage = @NumVoyage
                           AND (@IdBonCommande IS NULL OR IdBonCommande <> @IdBonCommande))
            THEN 'Numéro de voyage déjà utilisé' ELSE '' END AS Text;
GO

CREATE PROCEDURE Ps_VerifNumVoyage AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM BonCommande WHERE NumVoyage = @NumVoyage) THEN 1 ELSE 0 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM BonCommande WHERE NumVoyage = @NumVoyage)
            THEN 'Numéro de voyage déjà utilisé' ELSE '' END AS Text;
GO

-- Le bon est collecté dès qu'une pesée s'y rapporte, directement ou par un de ses ordres.
CREATE PROCEDURE Ps_VerifCollecteBonCommande AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM Pesee WHERE IdBonCommande = @IdBonCommande)
              OR EXISTS (SELECT 1 FROM BonCommandeOrdreTransport bo
                         JOIN PeseeOrdreTransport po ON po.IdOT = bo.IdOT
                         WHERE bo.IdBonCommande = @IdBonCommande)
            THEN 1 ELSE 0 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM Pesee WHERE IdBonCommande = @IdBonCommande)
              OR EXISTS (SELECT 1 FROM BonCommandeOrdreTransport bo
                         JOIN PeseeOrdreTransport po ON po.IdOT = bo.IdOT
                         WHERE bo.IdBonCommande = @IdBonCommande)
            THEN 'Bon de commande collecté' ELSE '' END AS Text;
GO

CREATE PROCEDURE Ps_VerifSuppBonCommande AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM BonCommandeOrdreTransport WHERE IdBonCommande = @IdBonCommande)
              OR EXISTS (SELECT 1 FROM Pesee WHERE IdBonCommande = @IdBonCommande)
            THEN 0 ELSE 1 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM BonCommandeOrdreTransport WHERE IdBonCommande = @IdBonCommande)
            THEN 'Le bon de commande a des ordres de transport'
            WHEN EXISTS (SELECT 1 FROM Pesee WHERE IdBonCommande = @IdBonCommande)
            THEN 'Le bon de commande a des pesées' ELSE '' END AS Text;
GO

CREATE PROCEDURE Ps_GetBonCommandeOrdreTransport AS
SELECT b.IdBonCommande, b.IdSociete, b.IdTypeBC, tb.Libelle AS TypeBC, b.NumVoyage,
       b.DateBonCommande, b.DateEnlevement AS DateEnlevementBC, b.IdTiersPayant,
       NULLIF(TRIM(COALESCE(ptp.Nom, '') || ' ' || COALESCE(ptp.Prenom, '')), '') AS TiersPayant,
       b.IdRevendeur,
       NULLIF(TRIM(COALESCE(pr.Nom, '') || ' ' || COALESCE(pr.Prenom, '')), '') AS Revendeur,
       b.IdClient,
       NULLIF(TRIM(COALESCE(pc.Nom, '') || ' ' || COALESCE(pc.Prenom, '')), '') AS Client,
       b.IdTransporteur,
       NULLIF(TRIM(COALESCE(pt.Nom, '') || ' ' || COALESCE(pt.Prenom, '')), '') AS Transporteur,
       b.IdPointArrive,
       NULLIF(TRIM(COALESCE(pa.Nom, '') || ' ' || COALESCE(pa.Prenom, '')), '') AS PointArrive,
       o.IdOT, o.IdEtatOT, eo.Libelle AS EtatOT, o.IdTypeContenant, tc.Libelle AS TypeContenant,
       tc.Code AS CodeTypeContenant, tc.IdTypeConditionnement,
       tco.Libelle AS TypeConditionnement, o.NumOT, o.Poids, o.Quantite, o.DateEnlevement,
       o.IdArticle, a.Libelle AS Matiere, rd.Libelle AS RubriqueDechet, rd.NumOrdreRubDechet,
       a.Commentaire AS CommentaireMatiere, a.IdTypeConsistance, tcs.Libelle AS TypeConsistance,
       b.NumCAP, b.IdCodeTraitDEEE1, d1.Libelle AS CodeDR1, d1.Commentaire AS NoteCodeDR1,
       b.IdCodeTraitDEEE2, d2.Libelle AS CodeDR2, d2.Commentaire AS NoteCodeDR2,
       b.TranspMultimodal, b.IdModeTransport, mt.Libelle AS ModeTransport, o.IdUnite,
       un.Libelle AS Unite
FROM BonCommandeOrdreTransport x
JOIN BonCommande b ON b.IdBonCommande = x.IdBonCommande
JOIN OrdreTransport o ON o.IdOT = x.IdOT
LEFT JOIN TypeBonCommande tb ON tb.IdTypeBC = b.IdTypeBC
LEFT JOIN Client ctp ON ctp.IdClient = b.IdTiersPayant
LEFT JOIN Personne ptp ON ptp.IdPersonne = ctp.IdPersonne
LEFT JOIN Client cr ON cr.IdClient = b.IdRevendeur
LEFT JOIN Personne pr ON pr.IdPersonne = cr.IdPersonne
LEFT JOIN Client c ON c.IdClient = b.IdClient
LEFT JOIN Personne pc ON pc.IdPersonne = c.IdPersonne
LEFT JOIN Transporteur t ON t.IdTransporteur = b.IdTransporteur
LEFT JOIN Personne pt ON pt.IdPersonne = t.IdPersonne
LEFT JOIN Client ca ON ca.IdClient = b.IdPointArrive
LEFT JOIN Personne pa ON pa.IdPersonne = ca.IdPersonne
LEFT JOIN EtatOrdreTransport eo ON eo.IdEtatOT = o.IdEtatOT
LEFT JOIN TypeContenant tc ON tc.IdTypeContenant = o.IdTypeContenant
LEFT JOIN TypeConditionnement tco ON tco.IdTypeConditionnement = tc.IdTypeConditionnement
LEFT JOIN Article a ON a.IdArticle = o.IdArticle
LEFT JOIN RubriqueDechet rd ON rd.IdRubDechet = a.IdRubDechet
LEFT JOIN TypeConsistance tcs ON tcs.IdTypeConsistance = a.IdTypeConsistance
LEFT JOIN CodeTraitementDEEE d1 ON d1.IdCodeTraitDEEE = b.IdCodeTraitDEEE1
LEFT JOIN CodeTraitementDEEE d2 ON d2.IdCodeTraitDEEE = b.IdCodeTraitDEEE2
LEFT JOIN ModeTransport mt ON mt.IdModeTransport = b.IdModeTransport
LEFT JOIN Unite un ON un.IdUnite = o.IdUnite
WHERE (@IdOT IS NULL OR x.IdOT = @IdOT)
  AND (@IdBonCommande IS NULL OR x.IdBonCommande = @IdBonCommande)
  AND (@IdSociete IS NULL OR b.IdSociete = @IdSociete)
  AND (@IdTypeBC IS NULL OR b.IdTypeBC = @IdTypeBC)
ORDER BY x.IdBonCommande, x.IdOT;
GO

CREATE PROCEDURE Ps_AddBonCommandeOrdreTransport AS
INSERT INTO BonCommandeOrdreTransport (IdBonCommande, IdOT) VALUES (@IdBonCommande, @IdOT);
GO

CREATE PROCEDURE Ps_SuppBonCommandeOrdreTransport AS
DELETE FROM BonCommandeOrdreTransport WHERE IdBonCommande = @IdBonCommande AND IdOT = @IdOT;
GO

CREATE PROCEDURE Ps_GetOrdreTransport AS
SELECT * FROM VueOrdreTransport o
WHERE (@IdOT IS NULL OR o.IdOT = @IdOT)
  AND (@IdBonCommande IS NULL OR EXISTS (SELECT 1 FROM BonCommandeOrdreTransport bo
         WHERE bo.IdOT = o.IdOT AND bo.IdBonCommande = @IdBonCommande))
  AND (@NumVoyage IS NULL OR o.NumVoyage LIKE '%' || @NumVoyage || '%')
  AND (@IdPesee IS NULL OR EXISTS (SELECT 1 FROM PeseeOrdreTransport po
         WHERE po.IdOT = o.IdOT AND po.IdPesee = @IdPesee))
  AND (@IdTypeMatiere IS NULL OR o.IdTypeMatiere = @IdTypeMatiere)
ORDER BY o.IdOT;
GO

CREATE PROCEDURE Ps_GetOrdreTransportRech AS
SELECT * FROM VueOrdreTransport o
WHERE (@IdOT IS NULL OR o.IdOT = @IdOT)
  AND (@IdSociete IS NULL OR o.IdSociete = @IdSociete)
  AND (@NumOT IS NULL OR o.NumOT LIKE '%' || @NumOT || '%')
  AND (@IdEtatOT IS NULL OR o.IdEtatOT = @IdEtatOT)
  AND (@IdLivraison IS NULL OR o.IdLivraison = @IdLivraison)
  AND (@IdTypeMatiere IS NULL OR o.IdTypeMatiere = @IdTypeMatiere)
  AND (@IdTypeContenant IS NULL OR o.IdTypeContenant = @IdTypeContenant)
  AND (@IdArticle IS NULL OR o.IdArticle = @IdArticle)
  AND (@IdTiersPayant IS NULL OR o.IdTiersPayant = @IdTiersPayant)
  AND (@DateDebut IS NULL OR o.DateEnlevement >= @DateDebut)
  AND (@DateFin IS NULL OR o.DateEnlevement <= @DateFin)
ORDER BY o.DateEnlevement, o.IdOT;
GO

-- Ordres de transport qui ne sont encore dans aucune demande de transfert.
CREATE PROCEDURE Ps_GetOrdreTransportPrDem AS
SELECT * FROM VueOrdreTransport o
WHERE (@IdArticle IS NULL OR o.IdArticle = @IdArticle)
  AND (@IdSociete IS NULL OR o.IdSociete = @IdSociete)
  AND (@DateDeb IS NULL OR o.DateEnlevement >= @DateDeb)
  AND (@DateFin IS NULL OR o.DateEnlevement <= @DateFin)
  AND NOT EXISTS (SELECT 1 FROM OrdreTransportDemandeTransTraitement od WHERE od.IdOT = o.IdOT)
ORDER BY o.DateEnlevement, o.IdOT;
GO

-- Ordres de transport en transfert : ils sont dans une demande de transfert.
CREATE PROCEDURE Ps_GetOrdreTransportPrTrans AS
SELECT * FROM VueOrdreTransport o
WHERE (@IdArticle IS NULL OR o.IdArticle = @IdArticle)
  AND (@IdSociete IS NULL OR o.IdSociete = @IdSociete)
  AND (@DateDeb IS NULL OR o.DateEnlevement >= @DateDeb)
  AND (@DateFin IS NULL OR o.DateEnlevement <= @DateFin)
  AND EXISTS (SELECT 1 FROM OrdreTransportDemandeTransTraitement od WHERE od.IdOT = o.IdOT)
ORDER BY o.DateEnlevement, o.IdOT;
GO

-- Ordres de transport à traiter : leur demande de transfert arrive dans un centre interne.
CREATE PROCEDURE Ps_GetOrdreTransportPrTrait AS
SELECT * FROM VueOrdreTransport o
WHERE (@IdArticle IS NULL OR o.IdArticle = @IdArticle)
  AND (@IdSociete IS NULL OR o.IdSociete = @IdSociete)
  AND (@DateDeb IS NULL OR o.DateEnlevement >= @DateDeb)
  AND (@DateFin IS NULL OR o.DateEnlevement <= @DateFin)
  AND EXISTS (SELECT 1 FROM OrdreTransportDemandeTransTraitement od
              JOIN DemandeTransTraitement d ON d.IdDemTransTraitement = od.IdDemTransTraitement
              JOIN CentreTraitement ct ON ct.IdCentreTraitement = d.IdCentreArrive
              WHERE od.IdOT = o.IdOT AND ct.Interne = 1)
ORDER BY o.DateEnlevement, o.IdOT;
GO

-- Véhicules hors d'usage : les ordres de transport qui portent un véhicule.
CREATE PROCEDURE Ps_GetVHURech AS
SELECT * FROM VueOrdreTransport o
WHERE o.IdVehicule IS NOT NULL
  AND (@IdTransporteur IS NULL OR o.IdTransporteur = @IdTransporteur)
  AND (@IdClient IS NULL OR o.IdClient = @IdClient)
  AND (@IdTiersPayant IS NULL OR o.IdTiersPayant = @IdTiersPayant
       OR (@IdTiersPayant < 0 AND o.IdTiersPayant IS NULL))
  AND (@IdRevendeur IS NULL OR o.IdRevendeur = @IdRevendeur
       OR (@IdRevendeur < 0 AND o.IdRevendeur IS NULL))
  AND (@IdOT IS NULL OR o.IdOT = @IdOT)
  AND (@IdArticle IS NULL OR o.IdArticle = @IdArticle)
  AND (@Immatriculation IS NULL OR o.Immatriculation LIKE '%' || @Immatriculation || '%')
  AND (@NumSerie IS NULL OR o.NumSerie LIKE '%' || @NumSerie || '%')
  AND (@DateDebut IS NULL OR o.DateEnlevement >= @DateDebut)
  AND (@DateFin IS NULL OR o.DateEnlevement <= @DateFin)
ORDER BY o.DateEnlevement, o.IdOT;
GO

CREATE PROCEDURE Ps_AddOrdreTransport AS
INSERT INTO OrdreTransport (IdSociete, IdEtatOT, IdTypeContenant, NumOT, NumVoyage, IdArticle,
    Poids, Quantite, DateEnlevement, IdVehicule, IdUnite)
VALUES (@IdSociete, @IdEtatOT, @IdTypeContenant, @NumOT, @NumVoyage, @IdArticle, @Poids,
    @Quantite, @DateEnlevement, @IdVehicule, @IdUnite);
SELECT last_insert_rowid() AS IdOT;
GO

CREATE PROCEDURE Ps_ModifOrdreTransport AS
UPDATE OrdreTransport SET IdEtatOT = @IdEtatOT, IdTypeContenant = @IdTypeContenant,
    NumOT = @NumOT, IdArticle = @IdArticle, Poids = @Poids, Quantite = @Quantite,
    DateEnlevement = @DateEnlevement, IdVehicule = @IdVehicule, IdUnite = @IdUnite
WHERE IdOT = @IdOT;
GO

CREATE PROCEDURE Ps_SuppOrdreTransport AS
DELETE FROM BonCommandeOrdreTransport WHERE IdOT = @IdOT;
DELETE FROM OrdreTransportDemandeTransTraitement WHERE IdOT = @IdOT;
DELETE FROM OrdreTransportPieceCivile WHERE IdOT = @IdOT;
DELETE FROM HistoriqueOrdreTransport WHERE IdOT = @IdOT;
DELETE FROM OrdreTransport WHERE IdOT = @IdOT;
GO

-- Le numéro d'ordre est déjà pris par un autre ordre de transport.
CREATE PROCEDURE Ps_VerifOrdreTransport AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM OrdreTransport WHERE NumOT = @NumOT
                           AND (@IdOT IS NULL OR IdOT <> @IdOT))
            THEN 1 ELSE 0 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM OrdreTransport WHERE NumOT = @NumOT
                           AND (@IdOT IS NULL OR IdOT <> @IdOT))
            THEN 'Numéro d''ordre de transport déjà utilisé' ELSE '' END AS Text;
GO

CREATE PROCEDURE Ps_VerifSuppOrdreTransport AS
SELECT CASE WHEN EXISTS (SELECT 1 FROM PeseeOrdreTransport WHERE IdOT = @IdOT)
              OR EXISTS (SELECT 1 FROM OrdreTransport WHERE IdOT = @IdOT AND IdLivraison IS NOT NULL)
            THEN 0 ELSE 1 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM PeseeOrdreTransport WHERE IdOT = @IdOT)
            THEN 'L''ordre de transport a des pesées'
            WHEN EXISTS (SELECT 1 FROM OrdreTransport WHERE IdOT = @IdOT AND IdLivraison IS NOT NULL)
            THEN 'L''ordre de transport appartient à une livraison' ELSE '' END AS Text;
GO

CREATE PROCEDURE Ps_GetHistoriqueOrdreTransport AS
SELECT h.IdHistOT, h.IdOT, h.IdCodeAction, ca.Libelle AS CodeAction, h.IdUtilisateur,
       NULLIF(TRIM(COALESCE(pu.Nom, '') || ' ' || COALESCE(pu.Prenom, '')), '') AS Utilisateur,
       h.DateSaisie, h.Libelle, h.Commentaire
FROM HistoriqueOrdreTransport h
LEFT JOIN CodeAction ca ON ca.IdCodeAction = h.IdCodeAction
LEFT JOIN Utilisateur u ON u.IdUtilisateur = h.IdUtilisateur
LEFT JOIN Personne pu ON pu.IdPersonne = u.IdPersonne
WHERE (@IdOT IS NULL OR h.IdOT = @IdOT)
  AND (@DateDeb IS NULL OR h.DateSaisie >= @DateDeb)
  AND (@DateFin IS NULL OR h.DateSaisie <= @DateFin)
ORDER BY h.DateSaisie, h.IdHistOT;
GO

CREATE PROCEDURE Ps_AddHistoriqueOrdreTransport AS
INSERT INTO HistoriqueOrdreTransport (IdOT, IdCodeAction, IdUtilisateur, Libelle, Commentaire)
VALUES (@IdOT, @IdCodeAction, @IdUtilisateur, @Libelle, @Commentaire);
SELECT last_insert_rowid() AS IdHistOT;
GO

CREATE PROCEDURE Ps_GetDemandeTransTraitement AS
SELECT d.IdDemTransTraitement, d.IdSociete, d.DateDemande, d.IdArticle, a.Libelle AS Matiere,
       d.IdCentreDepart, pd.Nom AS CentreDepart, d.IdCentreArrive, pa.Nom AS CentreArrive,
       d.CodeTransaction
FROM DemandeTransTraitement d
LEFT JOIN Article a ON a.IdArticle = d.IdArticle
LEFT JOIN CentreTraitement cd ON cd.IdCentreTraitement = d.IdCentreDepart
LEFT JOIN Personne pd ON pd.IdPersonne = cd.IdPersonne
LEFT JOIN CentreTraitement ca ON ca.IdCentreTraitement = d.IdCentreArrive
LEFT JOIN Personne pa ON pa.IdPersonne = ca.IdPersonne
WHERE (@IdDemTransTraitement IS NULL OR d.IdDemTransTraitement = @IdDemTransTraitement)
  AND (@IdSociete IS NULL OR d.IdSociete = @IdSociete)
  AND (@IdArticle IS NULL OR d.IdArticle = @IdArticle)
  AND (@IdOT IS NULL OR EXISTS (SELECT 1 FROM OrdreTransportDemandeTransTraitement od
         WHERE od.IdDemTransTraitement = d.IdDemTransTraitement AND od.IdOT = @IdOT))
  AND (@DateDeb IS NULL OR d.DateDemande >= @DateDeb)
  AND (@DateFin IS NULL OR d.DateDemande <= @DateFin)
ORDER BY d.DateDemande, d.IdDemTransTraitement;
GO

CREATE PROCEDURE Ps_AddDemandeTransTraitement AS
INSERT INTO DemandeTransTraitement (IdSociete, DateDemande, IdArticle, IdCentreDepart,
    IdCentreArrive, CodeTransaction)
VALUES (@IdSociete, @DateDemande, @IdArticle, @IdCentreDepart, @IdCentreArrive, @CodeTransaction);
SELECT last_insert_rowid() AS IdDemTransTraitement;
GO

CREATE PROCEDURE Ps_SuppDemandeTransTraitement AS
DELETE FROM OrdreTransportDemandeTransTraitement WHERE IdDemTransTraitement = @IdDemTransTraitement;
DELETE FROM DemandeTransTraitement WHERE IdDemTransTraitement = @IdDemTransTraitement;
GO

CREATE PROCEDURE Ps_GetOrdreTransportDemandeTransTraitement AS
SELECT x.IdDemTransTraitement, o.IdOT, o.IdSociete, o.IdEtatOT, eo.Libelle AS EtatOT,
       (SELECT b.IdTypeBC FROM BonCommandeOrdreTransport bo JOIN BonCommande b ON b.IdBonCommande = bo.IdBonCommande
        WHERE bo.IdOT = o.IdOT ORDER BY bo.IdBonCommande LIMIT 1) AS IdTypeBC,
       o.IdTypeContenant, tc.Libelle AS TypeContenant, o.NumOT, o.Poids, o.Quantite,
       o.DateEnlevement, o.IdArticle, a.Libelle AS Matiere, o.IdUnite, un.Libelle AS Unite
FROM OrdreTransportDemandeTransTraitement x
JOIN OrdreTransport o ON o.IdOT = x.IdOT
LEFT JOIN EtatOrdreTransport eo ON eo.IdEtatOT = o.IdEtatOT
LEFT JOIN TypeContenant tc ON tc.IdTypeContenant = o.IdTypeContenant
LEFT JOIN Article a ON a.IdArticle = o.IdArticle
LEFT JOIN Unite un ON un.IdUnite = o.IdUnite
WHERE (@IdOT IS NULL OR x.IdOT = @IdOT)
  AND (@IdDemTransTraitement IS NULL OR x.IdDemTransTraitement = @IdDemTransTraitement)
ORDER BY x.IdDemTransTraitement, x.IdOT;
GO

CREATE PROCEDURE Ps_AddOrdreTransportDemandeTransTraitement AS
INSERT INTO OrdreTransportDemandeTransTraitement (IdOT, IdDemTransTraitement)
VALUES (@IdOT, @IdDemTransTraitement);
GO

CREATE PROCEDURE Ps_SuppOrdreTransportDemandeTransTraitement AS
DELETE FROM OrdreTransportDemandeTransTraitement
WHERE IdOT = @IdOT AND IdDemTransTraitement = @IdDemTransTraitement;
GO

CREATE PROCEDURE Ps_GetOrdreTransportPieceCivile AS
SELECT x.IdOT, x.IdPieceCiv, pc.IdTypePieceCiv, t.Libelle AS TypePieceCivile, pc.Numero,
       pc.DateDelivrance, pc.LieuDelivrance, pc.Note1, pc.Note2, pc.Note3
FROM OrdreTransportPieceCivile x
LEFT JOIN PieceCivile pc ON pc.IdPieceCiv = x.IdPieceCiv
LEFT JOIN TypePieceCivile t ON t.IdTypePieceCiv = pc.IdTypePieceCiv
WHERE (@IdOT IS NULL OR x.IdOT = @IdOT)
  AND (@IdPieceCiv IS NULL OR x.IdPieceCiv = @IdPieceCiv)
  AND (@IdPesee IS NULL OR EXISTS (SELECT 1 FROM PeseeOrdreTransport po
         WHERE po.IdOT = x.IdOT AND po.IdPesee = @IdPesee))
ORDER BY x.IdOT, x.IdPieceCiv;
GO

CREATE PROCEDURE Ps_AddOrdreTransportPieceCivile AS
INSERT INTO OrdreTransportPieceCivile (IdOT, IdPieceCiv) VALUES (@IdOT, @IdPieceCiv);
GO

CREATE PROCEDURE Ps_SuppOrdreTransportPieceCivile AS
DELETE FROM OrdreTransportPieceCivile WHERE IdOT = @IdOT AND IdPieceCiv = @IdPieceCiv;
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
SELECT * FROM VueBooking b
WHERE (@IdBooking IS NULL OR b.IdBooking = @IdBooking)
ORDER BY b.IdBooking;
GO

CREATE PROCEDURE Ps_GetBookingRech AS
SELECT * FROM VueBooking b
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
SELECT bc.IdBooking, v.IdConteneur, v.IdTypeConteneur, v.TypeConteneur,
       v.IdTypeMarchandise, v.TypeMarchandise, v.IdGenreConteneur, v.GenreConteneur,
       v.IdArticle, v.Article, v.NumConteneur, b.NumBooking, v.NumPlomb, v.NumScelle1, v.NumScelle2,
       v.IdCodeDouanier, v.CodeDouanier, v.Commentaire, v.DateEmpotage, v.IdClient, v.Client,
       v.IdTiersPayant, v.TiersPayant, v.IdRevendeur, v.Revendeur, v.IdChauffeur, v.Chauffeur,
       v.IdTransporteur, v.Transporteur, v.IdVehicule, v.Immatriculation, v.IdUtilisateur,
       v.Utilisateur, v.IdFacture, v.Facture, v.NumFacture, v.Cloture, v.Import, v.IdPesee,
       v.IdLivraisonIn, v.IdLivraisonOut, v.Vente, v.MntVente
FROM BookingConteneur bc
JOIN Booking b ON b.IdBooking = bc.IdBooking
JOIN VueConteneur v ON v.IdConteneur = bc.IdConteneur
WHERE (@IdBooking IS NULL OR bc.IdBooking = @IdBooking)
  AND (@IdConteneur IS NULL OR bc.IdConteneur = @IdConteneur)
ORDER BY bc.IdBooking, v.NumConteneur;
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
  AND (@IdTiersPayant IS NULL OR IdTiersPayant = @IdTiersPayant
       OR (@IdTiersPayant < 0 AND IdTiersPayant IS NULL))
  AND (@IdRevendeur IS NULL OR IdRevendeur = @IdRevendeur
       OR (@IdRevendeur < 0 AND IdRevendeur IS NULL))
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
SELECT cot.IdConteneur, NULL AS IdStock, o.*
FROM ConteneurOrdreTransport cot
JOIN VueOrdreTransport o ON o.IdOT = cot.IdOT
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
  AND (@IdTiersPayant IS NULL OR IdTiersPayant = @IdTiersPayant
       OR (@IdTiersPayant < 0 AND IdTiersPayant IS NULL))
  AND (@IdRevendeur IS NULL OR IdRevendeur = @IdRevendeur
       OR (@IdRevendeur < 0 AND IdRevendeur IS NULL))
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
       ROUND(x.HT * COALESCE(d.TauxTVA, 0) / 100.0, 2) AS MntTVA,
       ROUND(x.HT, 2) + ROUND(x.HT * COALESCE(d.TauxTVA, 0) / 100.0, 2) AS MntTTC,
       d.Systeme, 0 AS PreSel, d.LgCommentaire, d.NumLigne, a.IdCompteComptable, a.IdUnite,
       u.Libelle AS Unite
FROM FactureDetail d
JOIN (SELECT IdFactureDetail,
             COALESCE(PrixUnitaire, 0) * COALESCE(Quantite, 0)
             - COALESCE(MntRemise, COALESCE(PrixUnitaire, 0) * COALESCE(Quantite, 0) * COALESCE(Remise, 0) / 100.0) AS HT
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
WHERE l.IdPeseeEntree IS NOT NULL AND l.IdPeseeSortie IS NULL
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

CREATE PROCEDURE Ps_GetOrigineStock AS
SELECT IdOrigineStock, Libelle FROM OrigineStock ORDER BY IdOrigineStock;
GO

CREATE PROCEDURE Ps_GetStock AS
SELECT s.IdStock, s.IdSociete, s.IdOrigineStock, o.Libelle AS OrigineStock, s.IdArticle,
       a.Libelle AS Article, s.Entree, s.Tonnage, s.DateStock, s.Commentaire
FROM Stock s
LEFT JOIN OrigineStock o ON o.IdOrigineStock = s.IdOrigineStock
LEFT JOIN Article a ON a.IdArticle = s.IdArticle
WHERE (@IdStock IS NULL OR s.IdStock = @IdStock)
ORDER BY s.DateStock, s.IdStock;
GO

CREATE PROCEDURE Ps_AddStock AS
INSERT INTO Stock (IdSociete, IdOrigineStock, IdArticle, Tonnage, Entree, DateStock, Commentaire)
VALUES (@IdSociete, @IdOrigineStock, @IdArticle, @Tonnage, @Entree, @DateStock, @Commentaire);
SELECT last_insert_rowid() AS IdStock;
GO

CREATE PROCEDURE Ps_ModifStock AS
UPDATE Stock SET IdOrigineStock = @IdOrigineStock, IdArticle = @IdArticle, Tonnage = @Tonnage,
    Entree = @Entree, DateStock = @DateStock, Commentaire = @Commentaire
WHERE IdStock = @IdStock;
GO

CREATE PROCEDURE Ps_SuppStock AS
DELETE FROM Stock WHERE IdStock = @IdStock;
GO

CREATE PROCEDURE Ps_GetStockRech AS
SELECT s.IdStock, s.IdSociete, s.IdOrigineStock, o.Libelle AS OrigineStock, s.IdArticle,
       a.Libelle AS Article, s.Entree, s.Tonnage, s.DateStock, s.Commentaire
FROM Stock s
LEFT JOIN OrigineStock o ON o.IdOrigineStock = s.IdOrigineStock
LEFT JOIN Article a ON a.IdArticle = s.IdArticle
WHERE (@IdStock IS NULL OR s.IdStock = @IdStock)
  AND (@IdArticle IS NULL OR s.IdArticle = @IdArticle)
  AND (@IdOrigineStock IS NULL OR s.IdOrigineStock = @IdOrigineStock)
  AND (@Entree IS NULL OR s.Entree = @Entree)
  AND (@DateDeb IS NULL OR s.DateStock >= @DateDeb)
  AND (@DateFin IS NULL OR s.DateStock <= @DateFin)
ORDER BY s.DateStock, s.IdStock;
GO

-- Les mouvements que tiennent les lignes d'un inventaire.
CREATE PROCEDURE Ps_GetStockAvInventaire AS
SELECT s.IdStock, s.IdSociete, s.IdOrigineStock, o.Libelle AS OrigineStock, s.IdArticle,
       a.Libelle AS Article, s.Entree, s.Tonnage, s.DateStock, s.Commentaire
FROM Stock s
LEFT JOIN OrigineStock o ON o.IdOrigineStock = s.IdOrigineStock
LEFT JOIN Article a ON a.IdArticle = s.IdArticle
WHERE s.IdStock IN (SELECT IdStock FROM InventaireDetail
                    WHERE @IdInventaire IS NULL OR IdInventaire = @IdInventaire)
ORDER BY s.DateStock, s.IdStock;
GO

-- Les mouvements que tiennent les qualifications d'une livraison.
CREATE PROCEDURE Ps_GetStockAvLivraison AS
SELECT s.IdStock, s.IdSociete, s.IdOrigineStock, o.Libelle AS OrigineStock, s.IdArticle,
       a.Libelle AS Article, s.Entree, s.Tonnage, s.DateStock, s.Commentaire
FROM Stock s
LEFT JOIN OrigineStock o ON o.IdOrigineStock = s.IdOrigineStock
LEFT JOIN Article a ON a.IdArticle = s.IdArticle
WHERE s.IdStock IN (SELECT IdStock FROM Qualification
                    WHERE (@IdLivraison IS NULL OR IdLivraison = @IdLivraison)
                      AND (@IdQualification IS NULL OR IdQualification = @IdQualification))
ORDER BY s.DateStock, s.IdStock;
GO

-- Les mouvements des sorties (détails) et des entrants d'une production ; un id de détail ne
-- garde que les sorties, un id d'entrant que les entrants.
CREATE PROCEDURE Ps_GetStockAvProduction AS
SELECT s.IdStock, s.IdSociete, s.IdOrigineStock, o.Libelle AS OrigineStock, s.IdArticle,
       a.Libelle AS Article, s.Entree, s.Tonnage, s.DateStock, s.Commentaire
FROM Stock s
LEFT JOIN OrigineStock o ON o.IdOrigineStock = s.IdOrigineStock
LEFT JOIN Article a ON a.IdArticle = s.IdArticle
WHERE s.IdStock IN (SELECT IdStock FROM ProductionDetail
                    WHERE @IdProdEntrant IS NULL
                      AND (@IdProduction IS NULL OR IdProduction = @IdProduction)
                      AND (@IdProductionDetail IS NULL OR IdProductionDetail = @IdProductionDetail)
                    UNION
                    SELECT IdStock FROM ProductionEntrant
                    WHERE @IdProductionDetail IS NULL
                      AND (@IdProduction IS NULL OR IdProduction = @IdProduction)
                      AND (@IdProdEntrant IS NULL OR IdProdEntrant = @IdProdEntrant))
ORDER BY s.DateStock, s.IdStock;
GO

-- Les mouvements des articles et des détails de production chargés dans un conteneur.
CREATE PROCEDURE Ps_GetStockAvConteneur AS
SELECT s.IdStock, s.IdSociete, s.IdOrigineStock, o.Libelle AS OrigineStock, s.IdArticle,
       a.Libelle AS Article, s.Entree, s.Tonnage, s.DateStock, s.Commentaire
FROM Stock s
LEFT JOIN OrigineStock o ON o.IdOrigineStock = s.IdOrigineStock
LEFT JOIN Article a ON a.IdArticle = s.IdArticle
WHERE s.IdStock IN (SELECT IdStock FROM ConteneurArticle
                    WHERE @IdConteneur IS NULL OR IdConteneur = @IdConteneur
                    UNION
                    SELECT IdStock FROM ConteneurProductionDetail
                    WHERE @IdConteneur IS NULL OR IdConteneur = @IdConteneur)
ORDER BY s.DateStock, s.IdStock;
GO

-- Par article : entrées et sorties de la période, et le stock à sa fin (tous les mouvements
-- jusqu'à @DateFin).
CREATE PROCEDURE Ps_GetStockValeur AS
SELECT s.IdArticle, a.Libelle AS Article,
       TOTAL(CASE WHEN s.Entree = 1 AND (@DateDebut IS NULL OR s.DateStock >= @DateDebut)
                  THEN s.Tonnage ELSE 0 END) AS TonnageEntree,
       TOTAL(CASE WHEN COALESCE(s.Entree, 0) = 0 AND (@DateDebut IS NULL OR s.DateStock >= @DateDebut)
                  THEN s.Tonnage ELSE 0 END) AS TonnageSortie,
       TOTAL(CASE WHEN s.Entree = 1 THEN s.Tonnage ELSE -s.Tonnage END) AS Stock
FROM Stock s LEFT JOIN Article a ON a.IdArticle = s.IdArticle
WHERE (@IdSociete IS NULL OR s.IdSociete = @IdSociete)
  AND (@IdArticle IS NULL OR s.IdArticle = @IdArticle)
  AND (@DateFin IS NULL OR s.DateStock <= @DateFin)
GROUP BY s.IdArticle, a.Libelle
ORDER BY a.Libelle;
GO

CREATE PROCEDURE Ps_GetInventaire AS
SELECT IdInventaire, IdSociete, DateInventaire, 'INV' || printf('%05d', IdInventaire) AS NumInventaire,
       Commentaire
FROM Inventaire
WHERE (@IdInventaire IS NULL OR IdInventaire = @IdInventaire)
ORDER BY DateInventaire DESC, IdInventaire DESC;
GO

CREATE PROCEDURE Ps_GetInventaireRech AS
SELECT IdInventaire, IdSociete, DateInventaire, 'INV' || printf('%05d', IdInventaire) AS NumInventaire,
       Commentaire
FROM Inventaire
WHERE (@DateDeb IS NULL OR DateInventaire >= @DateDeb)
  AND (@DateFin IS NULL OR DateInventaire <= @DateFin)
ORDER BY DateInventaire DESC, IdInventaire DESC;
GO

CREATE PROCEDURE Ps_AddInventaire AS
INSERT INTO Inventaire (IdSociete, DateInventaire, Commentaire) VALUES (@IdSociete, @DateInventaire, @Commentaire);
SELECT last_insert_rowid() AS IdInventaire;
GO

CREATE PROCEDURE Ps_ModifInventaire AS
UPDATE Inventaire SET DateInventaire = @DateInventaire, Commentaire = @Commentaire
WHERE IdInventaire = @IdInventaire;
GO

-- Un inventaire s'en va avec ses lignes.
CREATE PROCEDURE Ps_SuppInventaire AS
DELETE FROM InventaireDetail WHERE IdInventaire = @IdInventaire;
DELETE FROM Inventaire WHERE IdInventaire = @IdInventaire;
GO

CREATE PROCEDURE Ps_GetInventaireDetail AS
SELECT d.IdInventaireDetail, d.IdInventaire, d.IdArticle, d.IdStock, a.Reference, a.Libelle AS Article,
       a.IdTypeArticle, ta.Libelle AS TypeArticle, a.IdTypeContenant, tc.Libelle AS TypeContenant,
       d.StockPhysique, d.Quantite, d.StockTheorique,
       COALESCE(d.StockPhysique, 0) - COALESCE(d.StockTheorique, 0) AS EcartStock,
       a.IdUnite, u.Libelle AS Unite
FROM InventaireDetail d
LEFT JOIN Article a ON a.IdArticle = d.IdArticle
LEFT JOIN TypeArticle ta ON ta.IdTypeArticle = a.IdTypeArticle
LEFT JOIN TypeContenant tc ON tc.IdTypeContenant = a.IdTypeContenant
LEFT JOIN Unite u ON u.IdUnite = a.IdUnite
WHERE (@IdInventaire IS NULL OR d.IdInventaire = @IdInventaire)
  AND (@IdInventaireDetail IS NULL OR d.IdInventaireDetail = @IdInventaireDetail)
ORDER BY a.Libelle, d.IdInventaireDetail;
GO

CREATE PROCEDURE Ps_AddInventaireDetail AS
INSERT INTO InventaireDetail (IdInventaire, IdArticle, IdStock, StockPhysique, Quantite, StockTheorique)
VALUES (@IdInventaire, @IdArticle, @IdStock, @StockPhysique, @Quantite, @StockTheorique);
SELECT last_insert_rowid() AS IdInventaireDetail;
GO

CREATE PROCEDURE Ps_ModifInventaireDetail AS
UPDATE InventaireDetail SET IdStock = @IdStock, StockPhysique = @StockPhysique, Quantite = @Quantite,
    StockTheorique = @StockTheorique
WHERE IdInventaireDetail = @IdInventaireDetail;
GO

CREATE PROCEDURE Ps_SuppInventaireDetail AS
DELETE FROM InventaireDetail WHERE IdInventaireDetail = @IdInventaireDetail;
GO

-- Chiffre d'affaires : les écritures des factures (et avoirs) des clients de la société.
CREATE PROCEDURE Ps_GetCADetail AS
SELECT o.IdOperation, o.IdClient, TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Client,
       o.NumPiece, o.Debit, o.Credit, f.MntHT, f.MntTVA, f.MntTTC, o.DateOp, o.DateEch,
       o.IdTypeEcriture, te.Libelle AS TypeEcriture
FROM Operation o
JOIN Facture f ON f.IdOperation = o.IdOperation
LEFT JOIN Client c ON c.IdClient = o.IdClient
LEFT JOIN Personne p ON p.IdPersonne = c.IdPersonne
LEFT JOIN TypeEcriture te ON te.IdTypeEcriture = o.IdTypeEcriture
WHERE (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
  AND (@IdClient IS NULL OR o.IdClient = @IdClient)
  AND (@DateDeb IS NULL OR o.DateOp >= @DateDeb)
  AND (@DateFin IS NULL OR o.DateOp <= @DateFin)
ORDER BY o.DateOp, o.IdOperation;
GO

-- Livre de police : les pesées où la pièce d'identité du vendeur est relevée, avec le véhicule,
-- la livraison, le client et ce que la facture de la livraison en dit.
CREATE PROCEDURE Ps_GetLivrePolice AS
SELECT pe.IdPesee, pe.IdVehicule, v.IdMarqueVehicule, mv.Libelle AS Marque, v.Modele,
       COALESCE(v.Immatriculation, pe.Immatriculation) AS Immatriculation, v.IdGenreVehicule,
       gv.Libelle AS GenreVehicule, v.IdCategorieVehicule, cv.Libelle AS CategorieVehicule, v.NumSerie,
       v.AnneeModele, v.Epave, v.CarteGrise, pe.PoidsNet AS Tonnage, l.NumLivraison, l.DateLivraison,
       pe.IdClient, c.IdPersonne, TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Client,
       pc.Numero, pc.DateDelivrance, pc.LieuDelivrance,
       (SELECT TRIM(COALESCE(ad.AdLg1 || ' ', '') || COALESCE(ad.AdLg2 || ' ', '')
                    || COALESCE(cp.CodePostal || ' ', '') || COALESCE(vi.NomVille, ''))
        FROM Adresse ad LEFT JOIN CodePostal cp ON cp.IdCodePostal = ad.IdCodePostal
        LEFT JOIN Ville vi ON vi.IdVille = cp.IdVille
        WHERE ad.IdPersonne = c.IdPersonne ORDER BY ad.IdAdresse LIMIT 1) AS Adresse,
       (SELECT a.Libelle FROM FactureDetail fd JOIN Article a ON a.IdArticle = fd.IdArticle
        WHERE fd.IdLivraison = l.IdLivraison ORDER BY fd.IdFactureDetail LIMIT 1) AS Matiere,
       (SELECT fd.PrixUnitaire FROM FactureDetail fd
        WHERE fd.IdLivraison = l.IdLivraison AND fd.IdArticle IS NOT NULL
        ORDER BY fd.IdFactureDetail LIMIT 1) AS IndicePrix,
       l.IdFacture, f.MntTTC AS MntFacture
FROM Pesee pe
JOIN PeseePieceCivile ppc ON ppc.IdPesee = pe.IdPesee
LEFT JOIN PieceCivile pc ON pc.IdPieceCiv = ppc.IdPieceCiv
LEFT JOIN Vehicule v ON v.IdVehicule = pe.IdVehicule
LEFT JOIN MarqueVehicule mv ON mv.IdMarqueVehicule = v.IdMarqueVehicule
LEFT JOIN GenreVehicule gv ON gv.IdGenreVehicule = v.IdGenreVehicule
LEFT JOIN CategorieVehicule cv ON cv.IdCategorieVehicule = v.IdCategorieVehicule
LEFT JOIN Livraison l ON l.IdLivraison = COALESCE(pe.IdLivraison, (SELECT li.IdLivraison FROM Livraison li
    WHERE li.IdPeseeEntree = pe.IdPesee OR li.IdPeseeSortie = pe.IdPesee ORDER BY li.IdLivraison LIMIT 1))
LEFT JOIN Facture f ON f.IdFacture = l.IdFacture
LEFT JOIN Client c ON c.IdClient = pe.IdClient
LEFT JOIN Personne p ON p.IdPersonne = c.IdPersonne
WHERE (@IdClient IS NULL OR pe.IdClient = @IdClient)
  AND (@DateDeb IS NULL OR pe.DatePesee >= @DateDeb)
  AND (@DateFin IS NULL OR pe.DatePesee <= @DateFin)
ORDER BY pe.DatePesee, pe.IdPesee;
GO

-- Registre des déchets : par livraison, le tonnage qualifié de chaque article, le client et le
-- transporteur de la pesée d'entrée, et la société.
CREATE PROCEDURE Ps_GetRegistreDechet AS
SELECT l.NumLivraison, pe.IdClient, c.IdPersonne AS IdPersonne_Client,
       TRIM(COALESCE(pc.Nom, '') || ' ' || COALESCE(pc.Prenom, '')) AS Client,
       (SELECT TRIM(COALESCE(ad.AdLg1 || ' ', '') || COALESCE(ad.AdLg2 || ' ', '')
                    || COALESCE(cp.CodePostal || ' ', '') || COALESCE(vi.NomVille, ''))
        FROM Adresse ad LEFT JOIN CodePostal cp ON cp.IdCodePostal = ad.IdCodePostal
        LEFT JOIN Ville vi ON vi.IdVille = cp.IdVille
        WHERE ad.IdPersonne = c.IdPersonne ORDER BY ad.IdAdresse LIMIT 1) AS Client_Adresse,
       pc.Siren AS SirenClient, pc.Siret AS SiretClient, q.Tonnage, l.DateLivraison,
       a.Libelle AS Article, rd.Libelle AS RubriqueDechet,
       pe.IdTransporteur, t.IdPersonne AS IdPersonne_Transporteur,
       TRIM(COALESCE(pt.Nom, '') || ' ' || COALESCE(pt.Prenom, '')) AS Transporteur,
       (SELECT TRIM(COALESCE(ad.AdLg1 || ' ', '') || COALESCE(ad.AdLg2 || ' ', '')
                    || COALESCE(cp.CodePostal || ' ', '') || COALESCE(vi.NomVille, ''))
        FROM Adresse ad LEFT JOIN CodePostal cp ON cp.IdCodePostal = ad.IdCodePostal
        LEFT JOIN Ville vi ON vi.IdVille = cp.IdVille
        WHERE ad.IdPersonne = t.IdPersonne ORDER BY ad.IdAdresse LIMIT 1) AS Transporteur_Adresse,
       pt.Siren AS SirenTransporteur, pt.Siret AS SiretTransporteur, t.NumRecepisse,
       ps.Nom AS Societe_Nom,
       (SELECT TRIM(COALESCE(ad.AdLg1 || ' ', '') || COALESCE(ad.AdLg2 || ' ', '')
                    || COALESCE(cp.CodePostal || ' ', '') || COALESCE(vi.NomVille, ''))
        FROM Adresse ad LEFT JOIN CodePostal cp ON cp.IdCodePostal = ad.IdCodePostal
        LEFT JOIN Ville vi ON vi.IdVille = cp.IdVille
        WHERE ad.IdPersonne = s.IdPersonne ORDER BY ad.IdAdresse LIMIT 1) AS Societe_Adresse,
       ps.Siren AS Societe_Siren, ps.Siret AS Societe_Siret,
       (SELECT e.Email FROM Email e WHERE e.IdPersonne = s.IdPersonne AND COALESCE(e.Actif, 1) = 1
        ORDER BY e.IdEmail LIMIT 1) AS Societe_Email
FROM Qualification q
JOIN Livraison l ON l.IdLivraison = q.IdLivraison
LEFT JOIN Article a ON a.IdArticle = q.IdArticle
LEFT JOIN RubriqueDechet rd ON rd.IdRubDechet = a.IdRubDechet
LEFT JOIN Pesee pe ON pe.IdPesee = l.IdPeseeEntree
LEFT JOIN Client c ON c.IdClient = pe.IdClient
LEFT JOIN Personne pc ON pc.IdPersonne = c.IdPersonne
LEFT JOIN Transporteur t ON t.IdTransporteur = pe.IdTransporteur
LEFT JOIN Personne pt ON pt.IdPersonne = t.IdPersonne
LEFT JOIN Societe s ON s.IdSociete = l.IdSociete
LEFT JOIN Personne ps ON ps.IdPersonne = s.IdPersonne
WHERE (@IdArticle IS NULL OR q.IdArticle = @IdArticle)
  AND (@DateDeb IS NULL OR l.DateLivraison >= @DateDeb)
  AND (@DateFin IS NULL OR l.DateLivraison <= @DateFin)
ORDER BY l.DateLivraison, l.NumLivraison, a.Libelle;
GO

-- Statistiques des factures : les lignes d'article des factures des clients de la société, datées
-- par leur écriture ; HT = prix x quantité - remise, TVA au taux de la ligne.
CREATE PROCEDURE Ps_GetStatArticleFacture AS
SELECT fd.IdArticle, a.Libelle AS Article, TOTAL(fd.Quantite) AS Quantite,
       TOTAL(ht) AS MntHT, TOTAL(ht * COALESCE(fd.TauxTVA, 0) / 100.0) AS MntTVA,
       TOTAL(ht * (1 + COALESCE(fd.TauxTVA, 0) / 100.0)) AS MntTTC
FROM (SELECT d.*, COALESCE(d.PrixUnitaire, 0) * COALESCE(d.Quantite, 0) - COALESCE(d.MntRemise, 0) AS ht
      FROM FactureDetail d WHERE d.IdArticle IS NOT NULL) fd
JOIN Facture f ON f.IdFacture = fd.IdFacture
LEFT JOIN Operation o ON o.IdOperation = f.IdOperation
LEFT JOIN Client c ON c.IdClient = f.IdClient
LEFT JOIN Article a ON a.IdArticle = fd.IdArticle
WHERE (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
  AND (@IdClient IS NULL OR f.IdClient = @IdClient)
  AND (@IdArticle IS NULL OR fd.IdArticle = @IdArticle)
  AND (@DateDebut IS NULL OR o.DateOp >= @DateDebut)
  AND (@DateFin IS NULL OR o.DateOp <= @DateFin)
GROUP BY fd.IdArticle, a.Libelle
ORDER BY a.Libelle;
GO

CREATE PROCEDURE Ps_GetStatArticleFactureVrac AS
SELECT fd.IdArticle, a.Libelle AS Article, c.NumCptTier,
       TRIM(COALESCE(p.Nom, '') || ' ' || COALESCE(p.Prenom, '')) AS Client, tf.Libelle AS TypeFacture,
       COALESCE(o.NumPiece, f.NumFacture) AS NumPiece, o.DateOp, l.DateLivraison, fd.Quantite,
       fd.PrixUnitaire, cc.NumComptable, ca.Section1 AS NumCptAnalytique, fd.ht AS MntHT,
       fd.ht * COALESCE(fd.TauxTVA, 0) / 100.0 AS MntTVA, fd.ht * (1 + COALESCE(fd.TauxTVA, 0) / 100.0) AS MntTTC
FROM (SELECT d.*, COALESCE(d.PrixUnitaire, 0) * COALESCE(d.Quantite, 0) - COALESCE(d.MntRemise, 0) + 0.0 AS ht
      FROM FactureDetail d WHERE d.IdArticle IS NOT NULL) fd
JOIN Facture f ON f.IdFacture = fd.IdFacture
LEFT JOIN Operation o ON o.IdOperation = f.IdOperation
LEFT JOIN TypeFacture tf ON tf.IdTypeFacture = f.IdTypeFacture
LEFT JOIN Client c ON c.IdClient = f.IdClient
LEFT JOIN Personne p ON p.IdPersonne = c.IdPersonne
LEFT JOIN Livraison l ON l.IdLivraison = fd.IdLivraison
LEFT JOIN Article a ON a.IdArticle = fd.IdArticle
LEFT JOIN CompteComptable cc ON cc.IdCompteComptable = a.IdCompteComptable
LEFT JOIN CompteAnalytique ca ON ca.IdCompteAnalytique = a.IdCompteAnalytique
WHERE (@IdSociete IS NULL OR c.IdSociete = @IdSociete)
  AND (@IdClient IS NULL OR f.IdClient = @IdClient)
  AND (@IdArticle IS NULL OR fd.IdArticle = @IdArticle)
  AND (@DateDebut IS NULL OR o.DateOp >= @DateDebut)
  AND (@DateFin IS NULL OR o.DateOp <= @DateFin)
ORDER BY o.DateOp, f.IdFacture, fd.IdFactureDetail;
GO

-- Statistiques des articles : le tonnage des mouvements de stock par article et par mois (ou
-- semaine, comptée du lundi, la première de l'année étant la semaine 1).
CREATE PROCEDURE Ps_GetStatArticleMois AS
SELECT s.IdArticle, a.Libelle AS Article, TOTAL(s.Tonnage) AS Tonnage,
       CAST(strftime('%Y', s.DateStock) AS INTEGER) AS Annee, CAST(strftime('%m', s.DateStock) AS INTEGER) AS Mois
FROM Stock s LEFT JOIN Article a ON a.IdArticle = s.IdArticle
WHERE (@IdSociete IS NULL OR s.IdSociete = @IdSociete)
  AND (@IdTypeMatiere IS NULL OR a.IdTypeMatiere = @IdTypeMatiere)
  AND (@IdOrigineStock IS NULL OR s.IdOrigineStock = @IdOrigineStock)
  AND (@DateDebut IS NULL OR s.DateStock >= @DateDebut)
  AND (@DateFin IS NULL OR s.DateStock <= @DateFin)
GROUP BY s.IdArticle, a.Libelle, Annee, Mois
ORDER BY Annee, Mois, a.Libelle;
GO

CREATE PROCEDURE Ps_GetStatArticleSemaine AS
SELECT s.IdArticle, a.Libelle AS Article, TOTAL(s.Tonnage) AS Tonnage,
       CAST(strftime('%Y', s.DateStock) AS INTEGER) AS Annee, CAST(strftime('%m', s.DateStock) AS INTEGER) AS Mois,
       CAST(strftime('%W', s.DateStock) AS INTEGER) + 1 AS Semaine
FROM Stock s LEFT JOIN Article a ON a.IdArticle = s.IdArticle
WHERE (@IdSociete IS NULL OR s.IdSociete = @IdSociete)
  AND (@IdTypeMatiere IS NULL OR a.IdTypeMatiere = @IdTypeMatiere)
  AND (@IdOrigineStock IS NULL OR s.IdOrigineStock = @IdOrigineStock)
  AND (@DateDebut IS NULL OR s.DateStock >= @DateDebut)
  AND (@DateFin IS NULL OR s.DateStock <= @DateFin)
GROUP BY s.IdArticle, a.Libelle, Annee, Mois, Semaine
ORDER BY Annee, Semaine, a.Libelle;
GO

-- Statistiques de collecte : le tonnage qualifié des livraisons par article et par jour (semaine,
-- mois), filtré par le tiers payant de la livraison et le sens de sa pesée d'entrée.
CREATE PROCEDURE Ps_GetStatCollecteJour AS
SELECT q.IdArticle, a.Libelle AS Article, TOTAL(q.Tonnage) AS Tonnage,
       CAST(strftime('%Y', l.DateLivraison) AS INTEGER) AS Annee, CAST(strftime('%m', l.DateLivraison) AS INTEGER) AS Mois,
       CAST(strftime('%W', l.DateLivraison) AS INTEGER) + 1 AS Semaine,
       CAST(strftime('%d', l.DateLivraison) AS INTEGER) AS Jour
FROM Qualification q
JOIN Livraison l ON l.IdLivraison = q.IdLivraison
LEFT JOIN Pesee pe ON pe.IdPesee = l.IdPeseeEntree
LEFT JOIN Article a ON a.IdArticle = q.IdArticle
WHERE (@IdSociete IS NULL OR l.IdSociete = @IdSociete)
  AND (@IdTypeMatiere IS NULL OR a.IdTypeMatiere = @IdTypeMatiere)
  AND (@IdTiersPayant IS NULL OR l.IdTiersPayant = @IdTiersPayant)
  AND (@IdSensPesee IS NULL OR pe.IdSensPesee = @IdSensPesee)
  AND (@IdArticle IS NULL OR q.IdArticle = @IdArticle)
  AND (@DateDebut IS NULL OR l.DateLivraison >= @DateDebut)
  AND (@DateFin IS NULL OR l.DateLivraison <= @DateFin)
GROUP BY q.IdArticle, a.Libelle, Annee, Mois, Semaine, Jour
ORDER BY Annee, Mois, Jour, a.Libelle;
GO

CREATE PROCEDURE Ps_GetStatCollecteSemaine AS
SELECT q.IdArticle, a.Libelle AS Article, TOTAL(q.Tonnage) AS Tonnage,
       CAST(strftime('%Y', l.DateLivraison) AS INTEGER) AS Annee, CAST(strftime('%m', l.DateLivraison) AS INTEGER) AS Mois,
       CAST(strftime('%W', l.DateLivraison) AS INTEGER) + 1 AS Semaine
FROM Qualification q
JOIN Livraison l ON l.IdLivraison = q.IdLivraison
LEFT JOIN Pesee pe ON pe.IdPesee = l.IdPeseeEntree
LEFT JOIN Article a ON a.IdArticle = q.IdArticle
WHERE (@IdSociete IS NULL OR l.IdSociete = @IdSociete)
  AND (@IdTypeMatiere IS NULL OR a.IdTypeMatiere = @IdTypeMatiere)
  AND (@IdTiersPayant IS NULL OR l.IdTiersPayant = @IdTiersPayant)
  AND (@IdSensPesee IS NULL OR pe.IdSensPesee = @IdSensPesee)
  AND (@DateDebut IS NULL OR l.DateLivraison >= @DateDebut)
  AND (@DateFin IS NULL OR l.DateLivraison <= @DateFin)
GROUP BY q.IdArticle, a.Libelle, Annee, Mois, Semaine
ORDER BY Annee, Semaine, a.Libelle;
GO

CREATE PROCEDURE Ps_GetStatCollecteMois AS
SELECT q.IdArticle, a.Libelle AS Article, TOTAL(q.Tonnage) AS Tonnage,
       CAST(strftime('%Y', l.DateLivraison) AS INTEGER) AS Annee, CAST(strftime('%m', l.DateLivraison) AS INTEGER) AS Mois
FROM Qualification q
JOIN Livraison l ON l.IdLivraison = q.IdLivraison
LEFT JOIN Pesee pe ON pe.IdPesee = l.IdPeseeEntree
LEFT JOIN Article a ON a.IdArticle = q.IdArticle
WHERE (@IdSociete IS NULL OR l.IdSociete = @IdSociete)
  AND (@IdTypeMatiere IS NULL OR a.IdTypeMatiere = @IdTypeMatiere)
  AND (@IdTiersPayant IS NULL OR l.IdTiersPayant = @IdTiersPayant)
  AND (@IdSensPesee IS NULL OR pe.IdSensPesee = @IdSensPesee)
  AND (@DateDebut IS NULL OR l.DateLivraison >= @DateDebut)
  AND (@DateFin IS NULL OR l.DateLivraison <= @DateFin)
GROUP BY q.IdArticle, a.Libelle, Annee, Mois
ORDER BY Annee, Mois, a.Libelle;
GO
