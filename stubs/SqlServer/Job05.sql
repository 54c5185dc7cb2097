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

CREATE PROCEDURE Ps_GetArticle AS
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
LEFT JOIN CodeTraitementDEEE de ON de.IdCodeTraitDEEE = a.IdCodeTraitDEEE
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
LEFT JOIN CodeTraitementDEEE de ON de.IdCodeTraitDEEE = a.IdCodeTraitDEEE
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
