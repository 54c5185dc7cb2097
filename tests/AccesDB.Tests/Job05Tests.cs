/*
 * Exercises the catalogue side of ClAccesDB against a fresh base from Base.Nouvelle. Rows are put
 * into DsGlobal tables and saved by the matching MAJ method. Get methods then refill those same
 * tables, with joined labels, for the asserts. The TVA and Article helpers return the key that the
 * save writes back into the row, so later rows can refer to it. The tests check joined labels,
 * read filters, Verif answers that depend on rows still using a key, tarif fallback to the
 * article, and how Erreur and TextErreur report a refused save or a failed read.
 */
using System.Data;
using AccesDBWeldefen;
using Xunit;

namespace AccesDB.Tests
{
    /// <summary>
    /// Catalogue et prix : articles, TVA, contenants, compositions et tarifs.
    /// </summary>
    public class Job05Tests
    {
        /// <summary>
        /// Fails the test unless the table holds exactly one row, then returns that row so a caller
        /// can assert on it in a single expression.
        /// </summary>
        static DataRow Seule(DataTable Dt)
        {
            Assert.Equal(1, Dt.Rows.Count);
            return Dt.Rows[0];
        }

        // Une TVA enregistrée par MAJTVA ; rend sa clé.
        static int TVA(ClAccesDB Db, string Code, decimal Taux)
        {
            // The key is read from this same row after MAJTVA, so the save has to write IdTVA back
            // into the in-memory row; every row built here belongs to company 1.
            DataRow Dr = Base.Ligne(Db.DsGlobal.Tables["TVA"], "IdSociete", 1, "CodeTVA", Code, "TauxTVA", Taux);
            // TextErreur is passed as the assert message, so a refused save shows the error text
            // from the base.
            Assert.True(Db.MAJTVA(), Db.TextErreur);
            return (int)Dr["IdTVA"];
        }

        // Un article enregistré par MAJArticle ; rend sa clé.
        static int Article(ClAccesDB Db, string Libelle, decimal Prix, int IdTVA, params object[] Autres)
        {
            // Defaults every article shares: company 1, type 1, active, HideInFac 0. Reference is
            // derived from the label, so "Cuivre" gives "R-Cuivre".
            DataRow Dr = Base.Ligne(Db.DsGlobal.Tables["Article"], "IdSociete", 1, "Reference", "R-" + Libelle,
                "Libelle", Libelle, "Prix", Prix, "IdTVA", IdTVA, "IdTypeArticle", 1, "Actif", true, "HideInFac", 0);
            // Autres is read as name/value pairs applied after the defaults, so a pair can
            // override one; for example ("Actif", false) replaces the default true. The count must
            // be even, or the last name has no value and indexing past the end throws.
            for (int i = 0; i < Autres.Length; i += 2) Dr[(string)Autres[i]] = Autres[i + 1];
            Assert.True(Db.MAJArticle(), Db.TextErreur);
            return (int)Dr["IdArticle"];
        }

        [Fact]
        public void MAJArticleTVAContenant_PuisGet()
        {
            var Db = Base.Nouvelle();
            int IdTVA = TVA(Db, "T1", 20m);
            DataRow Tc = Base.Ligne(Db.DsGlobal.Tables["TypeContenant"], "IdSociete", 1, "IdTypeConditionnement", 3,
                "Code", "B30", "Libelle", "Benne 30 m3", "Poids", 3200m);
            // The container type is saved first so its generated key exists before the article and
            // the link row refer to it.
            Assert.True(Db.MAJTypeContenant(), Db.TextErreur);
            int IdTypeContenant = (int)Tc["IdTypeContenant"];
            int IdArticle = Article(Db, "Cuivre", 5.5m, IdTVA, "IdTypeContenant", IdTypeContenant, "IdUnite", 2);
            // Link row giving this article a weight per container type; it has its own save
            // method.
            Base.Ligne(Db.DsGlobal.Tables["ArticleTypeContenant"], "IdArticle", IdArticle, "IdTypeContenant", IdTypeContenant,
                "IdUnite", 2, "Poids", 850m);
            Assert.True(Db.MAJArticleTypeContenant(), Db.TextErreur);

            // L'article revient avec les libellés joints.
            Assert.True(Db.GetArticle(IdArticle), Db.TextErreur);
            // GetArticle(Id) refills the Article table, so Rows[0] is the saved article, now with
            // joined columns such as CodeTVA, TypeArticle and Unite that were never set on it.
            DataRow Lu = Db.DsGlobal.Tables["Article"].Rows[0];
            Assert.Equal("Cuivre", Lu["Libelle"]);
            Assert.Equal(5.5m, Lu["Prix"]);
            Assert.Equal("T1", Lu["CodeTVA"]);
            Assert.Equal(20m, Lu["TauxTVA"]);
            Assert.Equal("Matière", Lu["TypeArticle"]);
            Assert.Equal("Benne 30 m3", Lu["TypeContenant"]);
            Assert.Equal("t", Lu["Unite"]);
            Assert.True(Db.GetTypeContenant(), Db.TextErreur);
            Assert.Equal("Benne", Db.DsGlobal.Tables["TypeContenant"].Rows[0]["TypeConditionnement"]);
            Assert.True(Db.GetArticleTypeContenant(IdArticle), Db.TextErreur);
            Assert.Equal(850m, Db.DsGlobal.Tables["ArticleTypeContenant"].Rows[0]["Poids"]);

            // Modification puis relecture.
            Lu["Prix"] = 6.25m;
            // Saving a row that came from GetArticle updates it in place rather than adding a
            // second article, as the reread price shows.
            Assert.True(Db.MAJArticle(), Db.TextErreur);
            Assert.True(Db.GetArticle(IdArticle), Db.TextErreur);
            Assert.Equal(6.25m, Db.DsGlobal.Tables["Article"].Rows[0]["Prix"]);

            // Les Verif répondent d'après les lignes qui s'en servent.
            Assert.False(Db.VerifSuppTVA(IdTVA).Reponse);
            Assert.False(Db.VerifSuppTypeContenant(IdTypeContenant).Reponse);
            Assert.False(Db.VerifSuppArticle(IdArticle));
            // Order matters here: the link row must go before the article may be deleted, and the
            // article must go before its TVA is free.
            Db.DsGlobal.Tables["ArticleTypeContenant"].Rows[0].Delete();
            Assert.True(Db.MAJArticleTypeContenant(), Db.TextErreur);
            Assert.True(Db.VerifSuppArticle(IdArticle), Db.TextErreur);
            Db.DsGlobal.Tables["Article"].Rows[0].Delete();
            Assert.True(Db.MAJArticle(), Db.TextErreur);
            Assert.True(Db.VerifSuppTVA(IdTVA).Reponse);
            Assert.True(Db.GetArticle(IdArticle), Db.TextErreur);
            // A Get on a key that no longer exists succeeds and leaves the table empty rather than
            // failing.
            Assert.Empty(Db.DsGlobal.Tables["Article"].Rows);
        }

        [Fact]
        public void GetArticle_FiltresTypeEtActif()
        {
            var Db = Base.Nouvelle();
            int IdTVA = TVA(Db, "T1", 20m);
            Article(Db, "Cuivre", 5m, IdTVA);
            Article(Db, "Tri", 40m, IdTVA, "IdTypeArticle", 3);
            Article(Db, "Laiton", 3m, IdTVA, "Actif", false);
            // Clone copies the schema only, so the reads below fill a separate table and leave
            // DsGlobal's Article table as it was.
            DataTable Dt = Db.DsGlobal.Tables["Article"].Clone();

            // Par défaut les articles actifs seuls ; -1 rend les deux états ; un type ne rend que le sien.
            Assert.True(Db.GetArticle(Dt), Db.TextErreur);
            Assert.Equal(2, Dt.Rows.Count);
            // Here 0 in second place admits every type and -1 in third admits both states, giving
            // all three; 3 in second place keeps only Tri.
            Assert.True(Db.GetArticle(0, 0, -1, 0, Dt), Db.TextErreur);
            Assert.Equal(3, Dt.Rows.Count);
            Assert.True(Db.GetArticle(0, 3, -1, 0, Dt), Db.TextErreur);
            Assert.Equal("Tri", Seule(Dt)["Libelle"]);
            // A 2 in the fourth place filters out all three articles, which were all created with
            // the helper's defaults.
            Assert.True(Db.GetArticle(0, 0, 1, 2, Dt), Db.TextErreur);
            Assert.Empty(Dt.Rows);
        }

        [Fact]
        public void Tarif_PrixDuClientPuisPrixDeLArticle()
        {
            var Db = Base.Nouvelle();
            int IdTVA = TVA(Db, "T1", 20m);
            int IdTVAReduite = TVA(Db, "T2", 5.5m);
            // The article's own price of 5 and TVA T1 at 20 are what a client without a tarif
            // gets.
            int IdArticle = Article(Db, "Cuivre", 5m, IdTVA, "IdTypePrix", 1);
            // Client 7's tarif overrides price, TVA and price type; its remise of 10 is raised to
            // 12 below, before the reads.
            Base.Ligne(Db.DsGlobal.Tables["Tarif"], "IdClient", 7, "IdArticle", IdArticle, "IdTVA", IdTVAReduite,
                "IdTypePrix", 3, "Prix", 4.2m, "Remise", 10m, "Commentaire", "Contrat");
            Assert.True(Db.MAJTarif(), Db.TextErreur);

            // GetTarif(7) returns client 7's tarif with joined article, TVA code and price-type
            // labels.
            Assert.True(Db.GetTarif(7), Db.TextErreur);
            DataRow Lu = Seule(Db.DsGlobal.Tables["Tarif"]);
            Assert.Equal("Cuivre", Lu["Article"]);
            Assert.Equal("T2", Lu["CodeTVA"]);
            Assert.Equal("Forfait", Lu["TypePrix"]);
            Lu["Remise"] = 12m;
            Assert.True(Db.MAJTarif(), Db.TextErreur);

            // Le client 7 a son tarif ; le client 8 paie le prix de l'article.
            Assert.Equal(4.2m, Db.GetTarifPrixAFacturer(IdArticle, 7));
            Assert.Equal(12m, Db.GetTarifRemiseAFacturer(IdArticle, 7));
            Assert.Equal(IdTVAReduite, Db.GetTarifIdTVAAFacturer(IdArticle, 7));
            Assert.Equal("T2", Db.GetTarifCodeTVAAFacturer(IdArticle, 7));
            Assert.Equal(5.5m, Db.GetTarifTauxTVAAFacturer(IdArticle, 7));
            Assert.Equal(5m, Db.GetTarifPrixAFacturer(IdArticle, 8));
            Assert.Equal(0m, Db.GetTarifRemiseAFacturer(IdArticle, 8));
            Assert.Equal(20m, Db.GetTarifTauxTVAAFacturer(IdArticle, 8));
            // None of these fallback reads set Erreur, so falling back is a normal result.
            Assert.False(Db.Erreur, Db.TextErreur);

            // Un second tarif pour le même client et le même article est refusé par la base.
            Base.Ligne(Db.DsGlobal.Tables["Tarif"], "IdClient", 7, "IdArticle", IdArticle, "Prix", 1m);
            // A refused save returns false and leaves the base's message in TextErreur instead of
            // throwing.
            Assert.False(Db.MAJTarif());
            Assert.True(Db.Erreur);
            Assert.Contains("UNIQUE", Db.TextErreur);

            // Sans prix ni tarif, la lecture échoue ; la connexion partagée sert ensuite encore.
            int IdSansPrix = Article(Db, "Laiton", 0m, IdTVA, "Prix", System.DBNull.Value);
            // The read returns 0 here too, so only Erreur tells this failure apart from a real
            // price of zero.
            Assert.Equal(0m, Db.GetTarifPrixAFacturer(IdSansPrix, 8));
            Assert.True(Db.Erreur);
            Assert.True(Db.GetArticle(IdSansPrix), Db.TextErreur);
        }

        [Fact]
        public void MatiereProduitComposition_ParChaineEtSociete()
        {
            var Db = Base.Nouvelle();
            int IdTVA = TVA(Db, "T1", 20m);
            // Only this article gets an IdTypeMatiere; all three articles share production chain
            // 1.
            int IdMatiere = Article(Db, "Cuivre", 5m, IdTVA, "IdTypeMatiere", 2, "IdChaineProd", 1);
            Article(Db, "Granulé", 9m, IdTVA, "IdTypeArticle", 2, "IdChaineProd", 1);
            // Same chain but company 2, so it is the only row a company-2 filter should return.
            Article(Db, "Granulé B", 9m, IdTVA, "IdTypeArticle", 2, "IdChaineProd", 1, "IdSociete", 2);
            DataRow Co = Base.Ligne(Db.DsGlobal.Tables["Composition"], "IdSociete", 1, "Code", "CU", "Nom", "Cuivre nu");
            Assert.True(Db.MAJComposition(), Db.TextErreur);
            // The composition key comes from the row saved just above; the percentage is kept as a
            // decimal.
            Base.Ligne(Db.DsGlobal.Tables["MatiereComposition"], "IdArticle", IdMatiere,
                "IdComposition", (int)Co["IdComposition"], "Pourcentage", 33.3m);
            Assert.True(Db.MAJMatiereComposition(), Db.TextErreur);

            // Une matière est un article d'un type de matière.
            Assert.True(Db.GetMatiere(0, 1, 2, 0, -1, Db.DsGlobal.Tables["Article"]), Db.TextErreur);
            Assert.Equal("Cuivre", Seule(Db.DsGlobal.Tables["Article"])["Libelle"]);
            // Both answers are false because the MatiereComposition row still links the matière to
            // the composition.
            Assert.False(Db.VerifSuppMatiere(IdMatiere).Reponse);
            Assert.False(Db.VerifSuppComposition((int)Co["IdComposition"]).Reponse);
            Assert.True(Db.GetMatiereComposition(IdMatiere, 0), Db.TextErreur);
            DataRow Mc = Seule(Db.DsGlobal.Tables["MatiereComposition"]);
            // The joined Composition column carries the composition's Nom, not its Code.
            Assert.Equal("Cuivre nu", Mc["Composition"]);
            Assert.Equal(33.3m, Mc["Pourcentage"]);

            // GetProduit(IdChaineProd, IdSociete, Dt) filtre sur la société qu'on lui passe.
            DataTable Dt = Db.DsGlobal.Tables["Produit"];
            // DsGlobal's Produit table is refilled in place on each call. Company 2 keeps only
            // Granulé B, while 0 returns all three chain-1 articles, including the matière Cuivre.
            Assert.True(Db.GetProduit(1, 2, Dt), Db.TextErreur);
            Assert.Equal("Granulé B", Seule(Dt)["Libelle"]);
            Assert.True(Db.GetProduit(1, 0, Dt), Db.TextErreur);
            Assert.Equal(3, Dt.Rows.Count);
        }

        [Fact]
        public void Marchandise_GetSansIdRendTout_TypeMarchandiseDansSaTable()
        {
            var Db = Base.Nouvelle();
            // Two marchandises with only a label, saved in one MAJ call.
            Base.Ligne(Db.DsGlobal.Tables["Marchandise"], "Libelle", "Ferraille");
            Base.Ligne(Db.DsGlobal.Tables["Marchandise"], "Libelle", "Câble");
            Assert.True(Db.MAJMarchandise(), Db.TextErreur);

            // 0 veut dire « toutes », comme pour les autres entités.
            Assert.True(Db.GetMarchandise(), Db.TextErreur);
            Assert.Equal(2, Db.DsGlobal.Tables["Marchandise"].Rows.Count);

            // Without the test saving any, the first type read is "Ferreux", and the TypeMatiere
            // table stays empty, so this read fills only its own table.
            Assert.True(Db.GetTypeMarchandise(), Db.TextErreur);
            Assert.Equal("Ferreux", Db.DsGlobal.Tables["TypeMarchandise"].Rows[0]["Libelle"]);
            Assert.Empty(Db.DsGlobal.Tables["TypeMatiere"].Rows);
        }
    }
}
