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
LEFT JOIN Livraison lv ON lv.IdLivraison = p.IdLivraison
WHERE (@IdPesee IS NULL OR p.IdPesee = @IdPesee)
ORDER BY p.IdPesee;
GO

CREATE PROCEDURE Ps_GetPeseeRech AS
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
LEFT JOIN Livraison lv ON lv.IdLivraison = p.IdLivraison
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
                           AND NOT EXISTS (SELECT 1 FROM Pesee s WHERE s.IdPeseeRef = e.IdPesee))
            THEN 0 ELSE 1 END AS Reponse,
       CASE WHEN EXISTS (SELECT 1 FROM Pesee e WHERE e.IdVehicule = @IdVehicule
                           AND e.CodeEntreeSortie = 'E'
                           AND NOT EXISTS (SELECT 1 FROM Pesee s WHERE s.IdPeseeRef = e.IdPesee))
            THEN 'Le véhicule attend déjà sa pesée de sortie' ELSE '' END AS Text;
GO

-- Pesées d'entrée qui attendent leur pesée de sortie (ni pesée ni livraison ne la portent).
CREATE PROCEDURE Ps_GetPeseeEnAttente AS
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
LEFT JOIN BonCommande b ON b.IdBonCommande = p.IdBonCommande
WHERE p.CodeEntreeSortie = 'E'
  AND NOT EXISTS (SELECT 1 FROM Pesee s WHERE s.IdPeseeRef = p.IdPesee)
  AND NOT EXISTS (SELECT 1 FROM Livraison l WHERE l.IdPeseeEntree = p.IdPesee AND l.IdPeseeSortie IS NOT NULL)
ORDER BY p.IdPesee;
GO

-- Pesées de sortie (code S), avec les mêmes colonnes que les pesées en attente.
CREATE PROCEDURE Ps_GetPeseeEnSortie AS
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
LEFT JOIN BonCommande b ON b.IdBonCommande = p.IdBonCommande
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
LEFT JOIN SourceInformation si ON si.IdSourceInfo = b.IdSourceInfo
WHERE (@IdBonCommande IS NULL OR b.IdBonCommande = @IdBonCommande)
ORDER BY b.IdBonCommande;
GO

-- Bons de la société qui attendent leur pesée : aucune pesée ne s'y rapporte encore.
CREATE PROCEDURE Ps_GetBonCommandePesee AS
SELECT b.*, tb.Libelle AS TypeBC, eb.Libelle AS EtatBonCommande,
       NULLIF(TRIM(COALESCE(pc.Nom, '') || ' ' || COALESCE(pc.Prenom, '')), '') AS Client,
       NULLIF(TRIM(COALESCE(pt.Nom, '') || ' ' || COALESCE(pt.Prenom, '')), '') AS Transporteur,
       NULLIF(TRIM(COALESCE(ptp.Nom, '') || ' ' || COALESCE(ptp.Prenom, '')), '') AS TiersPayant,
       NULLIF(TRIM(COALESCE(pr.Nom, '') || ' ' || COALESCE(pr.Prenom, '')), '') AS Revendeur
FROM BonCommande b
LEFT JOIN TypeBonCommande tb ON tb.IdTypeBC = b.IdTypeBC
LEFT JOIN EtatBonCommande eb ON eb.IdEtatBC = b.IdEtatBC
LEFT JOIN Client c ON c.IdClient = b.IdClient
LEFT JOIN Personne pc ON pc.IdPersonne = c.IdPersonne
LEFT JOIN Transporteur t ON t.IdTransporteur = b.IdTransporteur
LEFT JOIN Personne pt ON pt.IdPersonne = t.IdPersonne
LEFT JOIN Client ctp ON ctp.IdClient = b.IdTiersPayant
LEFT JOIN Personne ptp ON ptp.IdPersonne = ctp.IdPersonne
LEFT JOIN Client cr ON cr.IdClient = b.IdRevendeur
LEFT JOIN Personne pr ON pr.IdPersonne = cr.IdPersonne
WHERE (@IdSociete IS NULL OR b.IdSociete = @IdSociete)
  AND NOT EXISTS (SELECT 1 FROM Pesee p WHERE p.IdBonCommande = b.IdBonCommande)
ORDER BY b.IdBonCommande;
GO

CREATE PROCEDURE Ps_GetBonCommandeRech AS
SELECT b.*, tb.Libelle AS TypeBC, eb.Libelle AS EtatBonCommande, mt.Libelle AS ModeTransport,
       NULLIF(TRIM(COALESCE(ptp.Nom, '') || ' ' || COALESCE(ptp.Prenom, '')), '') AS TiersPayant,
       NULLIF(TRIM(COALESCE(pr.Nom, '') || ' ' || COALESCE(pr.Prenom, '')), '') AS Revendeur,
       NULLIF(TRIM(COALESCE(pc.Nom, '') || ' ' || COALESCE(pc.Prenom, '')), '') AS Client,
       NULLIF(TRIM(COALESCE(pt.Nom, '') || ' ' || COALESCE(pt.Prenom, '')), '') AS Transporteur,
       NULLIF(TRIM(COALESCE(pa.Nom, '') || ' ' || COALESCE(pa.Prenom, '')), '') AS PointArrive,
       si.Libelle AS SourceInfo
FROM BonCommande b
LEFT JOIN TypeBonCommande tb ON tb.IdTypeBC = b.IdTypeBC
LEFT JOIN EtatBonCommande eb ON eb.IdEtatBC = b.IdEtatBC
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
LEFT JOIN SourceInformation si ON si.IdSourceInfo = b.IdSourceInfo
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
SELECT o.IdOT, o.IdSociete, o.IdEtatOT, eo.Libelle AS EtatOT, b.IdTypeBC, o.IdTypeContenant,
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
       ps.PoidsBrut AS PoidsSortie, l.SaisiePourcentage, l.Complete, pe.IdChauffeur,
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
LEFT JOIN Facture f ON f.IdFacture = l.IdFacture
WHERE (@IdOT IS NULL OR o.IdOT = @IdOT)
  AND (@IdBonCommande IS NULL OR EXISTS (SELECT 1 FROM BonCommandeOrdreTransport bo
         WHERE bo.IdOT = o.IdOT AND bo.IdBonCommande = @IdBonCommande))
  AND (@NumVoyage IS NULL OR o.NumVoyage LIKE '%' || @NumVoyage || '%')
  AND (@IdPesee IS NULL OR EXISTS (SELECT 1 FROM PeseeOrdreTransport po
         WHERE po.IdOT = o.IdOT AND po.IdPesee = @IdPesee))
  AND (@IdTypeMatiere IS NULL OR a.IdTypeMatiere = @IdTypeMatiere)
ORDER BY o.IdOT;
GO

CREATE PROCEDURE Ps_GetOrdreTransportRech AS
SELECT o.IdOT, o.IdSociete, o.IdEtatOT, eo.Libelle AS EtatOT, b.IdTypeBC, o.IdTypeContenant,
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
       ps.PoidsBrut AS PoidsSortie, l.SaisiePourcentage, l.Complete, pe.IdChauffeur,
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
LEFT JOIN Facture f ON f.IdFacture = l.IdFacture
WHERE (@IdOT IS NULL OR o.IdOT = @IdOT)
  AND (@IdSociete IS NULL OR o.IdSociete = @IdSociete)
  AND (@NumOT IS NULL OR o.NumOT LIKE '%' || @NumOT || '%')
  AND (@IdEtatOT IS NULL OR o.IdEtatOT = @IdEtatOT)
  AND (@IdLivraison IS NULL OR o.IdLivraison = @IdLivraison)
  AND (@IdTypeMatiere IS NULL OR a.IdTypeMatiere = @IdTypeMatiere)
  AND (@IdTypeContenant IS NULL OR o.IdTypeContenant = @IdTypeContenant)
  AND (@IdArticle IS NULL OR o.IdArticle = @IdArticle)
  AND (@IdTiersPayant IS NULL OR b.IdTiersPayant = @IdTiersPayant)
  AND (@DateDebut IS NULL OR o.DateEnlevement >= @DateDebut)
  AND (@DateFin IS NULL OR o.DateEnlevement <= @DateFin)
ORDER BY o.DateEnlevement, o.IdOT;
GO

-- Ordres de transport qui ne sont encore dans aucune demande de transfert.
CREATE PROCEDURE Ps_GetOrdreTransportPrDem AS
SELECT o.IdOT, o.IdSociete, o.IdEtatOT, eo.Libelle AS EtatOT, b.IdTypeBC, o.IdTypeContenant,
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
       ps.PoidsBrut AS PoidsSortie, l.SaisiePourcentage, l.Complete, pe.IdChauffeur,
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
LEFT JOIN Facture f ON f.IdFacture = l.IdFacture
WHERE (@IdArticle IS NULL OR o.IdArticle = @IdArticle)
  AND (@IdSociete IS NULL OR o.IdSociete = @IdSociete)
  AND (@DateDeb IS NULL OR o.DateEnlevement >= @DateDeb)
  AND (@DateFin IS NULL OR o.DateEnlevement <= @DateFin)
  AND NOT EXISTS (SELECT 1 FROM OrdreTransportDemandeTransTraitement od WHERE od.IdOT = o.IdOT)
ORDER BY o.DateEnlevement, o.IdOT;
GO

-- Ordres de transport en transfert : ils sont dans une demande de transfert.
CREATE PROCEDURE Ps_GetOrdreTransportPrTrans AS
SELECT o.IdOT, o.IdSociete, o.IdEtatOT, eo.Libelle AS EtatOT, b.IdTypeBC, o.IdTypeContenant,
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
       ps.PoidsBrut AS PoidsSortie, l.SaisiePourcentage, l.Complete, pe.IdChauffeur,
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
LEFT JOIN Facture f ON f.IdFacture = l.IdFacture
WHERE (@IdArticle IS NULL OR o.IdArticle = @IdArticle)
  AND (@IdSociete IS NULL OR o.IdSociete = @IdSociete)
  AND (@DateDeb IS NULL OR o.DateEnlevement >= @DateDeb)
  AND (@DateFin IS NULL OR o.DateEnlevement <= @DateFin)
  AND EXISTS (SELECT 1 FROM OrdreTransportDemandeTransTraitement od WHERE od.IdOT = o.IdOT)
ORDER BY o.DateEnlevement, o.IdOT;
GO

-- Ordres de transport à traiter : leur demande de transfert arrive dans un centre interne.
CREATE PROCEDURE Ps_GetOrdreTransportPrTrait AS
SELECT o.IdOT, o.IdSociete, o.IdEtatOT, eo.Libelle AS EtatOT, b.IdTypeBC, o.IdTypeContenant,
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
       ps.PoidsBrut AS PoidsSortie, l.SaisiePourcentage, l.Complete, pe.IdChauffeur,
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
LEFT JOIN Facture f ON f.IdFacture = l.IdFacture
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
SELECT o.IdOT, o.IdSociete, o.IdEtatOT, eo.Libelle AS EtatOT, b.IdTypeBC, o.IdTypeContenant,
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
       ps.PoidsBrut AS PoidsSortie, l.SaisiePourcentage, l.Complete, pe.IdChauffeur,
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
LEFT JOIN Facture f ON f.IdFacture = l.IdFacture
WHERE o.IdVehicule IS NOT NULL
  AND (@IdTransporteur IS NULL OR b.IdTransporteur = @IdTransporteur)
  AND (@IdClient IS NULL OR b.IdClient = @IdClient)
  AND (@IdTiersPayant IS NULL OR b.IdTiersPayant = @IdTiersPayant)
  AND (@IdRevendeur IS NULL OR b.IdRevendeur = @IdRevendeur)
  AND (@IdOT IS NULL OR o.IdOT = @IdOT)
  AND (@IdArticle IS NULL OR o.IdArticle = @IdArticle)
  AND (@Immatriculation IS NULL OR v.Immatriculation LIKE '%' || @Immatriculation || '%')
  AND (@NumSerie IS NULL OR v.NumSerie LIKE '%' || @NumSerie || '%')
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
