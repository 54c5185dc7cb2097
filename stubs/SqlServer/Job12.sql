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
