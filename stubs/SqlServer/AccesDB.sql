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
