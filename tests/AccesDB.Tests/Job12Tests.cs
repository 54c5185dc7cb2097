/*
 * Covers stock, inventory, registers and statistics on the shared DataSet. Rows are built with
 * Base.Ligne, and each table is saved before dependent rows use its keys. Mouvements builds the
 * common fixture and returns the movement keys in insertion order, so tests can point inventories
 * and qualifications at one chosen movement. The queries are then checked against totals worked
 * out from the fixture's tonnages. DateTime.MinValue is passed wherever a date bound is left open.
 */
using System;
using System.Data;
using AccesDBWeldefen;
using Xunit;

namespace AccesDB.Tests
{
    /// <summary>
    /// Jobs 12 et 13 : stock et inventaire ; registres et statistiques.
    /// </summary>
    public class Job12Tests
    {
        /// <summary>
        /// Passed for any date bound left open; the assertions show such a bound filters nothing.
        /// </summary>
        static readonly DateTime Aucune = DateTime.MinValue;

        // Un article « Cuivre » et trois mouvements de la société 1 : +10 en janvier (pesée),
        // -4 puis +2 en février (livraison, pesée).
        static int[] Mouvements(ClAccesDB Db, out int IdArticle)
        {
            // The row comes back from Base.Ligne, and its generated IdArticle is read only after
            // MAJArticle has saved it.
            DataRow Art = Base.Ligne(Db.DsGlobal.Tables["Article"], "IdSociete", 1, "Libelle", "Cuivre", "IdTypeMatiere", 3);
            Assert.True(Db.MAJArticle(), Db.TextErreur);
            IdArticle = (int)Art["IdArticle"];
            DataTable Dt = Db.DsGlobal.Tables["Stock"];
            // Tonnages are stored as positive numbers, and Entree says whether a movement adds or
            // removes, so the removal is 4 with Entree false rather than -4.
            DataRow[] Lg = {
                Base.Ligne(Dt, "IdSociete", 1, "IdOrigineStock", 1, "IdArticle", IdArticle, "Tonnage", 10m, "Entree", true, "DateStock", new DateTime(2024, 1, 10)),
                Base.Ligne(Dt, "IdSociete", 1, "IdOrigineStock", 3, "IdArticle", IdArticle, "Tonnage", 4m, "Entree", false, "DateStock", new DateTime(2024, 2, 5)),
                Base.Ligne(Dt, "IdSociete", 1, "IdOrigineStock", 1, "IdArticle", IdArticle, "Tonnage", 2m, "Entree", true, "DateStock", new DateTime(2024, 2, 20)) };
            Assert.True(Db.MAJStock(), Db.TextErreur);
            // The keys keep the row order: index 1 is the 4-tonne removal and index 2 the 2-tonne
            // addition.
            return Array.ConvertAll(Lg, r => (int)r["IdStock"]);
        }

        /// <summary>
        /// Saves an inventory with one line on the last movement, checks the computed gap before
        /// and after an edit, loads the movement that line holds, then deletes the inventory.
        /// </summary>
        [Fact]
        public void MAJInventaire_PuisGetInventaireDetail()
        {
            var Db = Base.Nouvelle();
            int IdArticle;
            int[] IdStock = Mouvements(Db, out IdArticle);
            Assert.True(IdStock[0] > 0);

            // Inventaire is saved first because its detail line needs the generated IdInventaire.
            DataRow Inv = Base.Ligne(Db.DsGlobal.Tables["Inventaire"], "IdSociete", 1, "DateInventaire", new DateTime(2024, 3, 1), "Commentaire", "Fin T1");
            Assert.True(Db.MAJInventaire(), Db.TextErreur);
            int IdInv = (int)Inv["IdInventaire"];
            Base.Ligne(Db.DsGlobal.Tables["InventaireDetail"], "IdInventaire", IdInv, "IdArticle", IdArticle, "IdStock", IdStock[2],
                "StockPhysique", 7m, "StockTheorique", 8m);
            Assert.True(Db.MAJInventaireDetail(), Db.TextErreur);

            Assert.True(Db.GetInventaireDetail(0, IdInv), Db.TextErreur);
            DataRow Det = Db.DsGlobal.Tables["InventaireDetail"].Rows[0];
            Assert.Equal("Cuivre", Det["Article"]);
            // EcartStock is physical minus theoretical stock: 7 - 8 = -1, and once StockPhysique
            // is set to 8 it becomes 0.
            Assert.Equal(-1m, Det["EcartStock"]);
            Det["StockPhysique"] = 8m;
            Assert.True(Db.MAJInventaireDetail(), Db.TextErreur);
            Assert.True(Db.GetInventaireDetail(0, IdInv), Db.TextErreur);
            Assert.Equal(0m, Db.DsGlobal.Tables["InventaireDetail"].Rows[0]["EcartStock"]);

            // Le mouvement que tient l'inventaire, avec ses libellés.
            Assert.True(Db.GetStockAvInventaire(IdInv), Db.TextErreur);
            // Only the movement named by the detail's IdStock comes back, with its origin label
            // joined in.
            DataRow St = Assert.Single(Db.DsGlobal.Tables["Stock"].Select());
            Assert.Equal(IdStock[2], St["IdStock"]);
            Assert.Equal("Pesée", St["OrigineStock"]);
            Assert.Equal(new DateTime(2024, 2, 20), St["DateStock"]);

            Assert.True(Db.GetInventaire(IdInv), Db.TextErreur);
            Db.DsGlobal.Tables["Inventaire"].Rows[0].Delete();
            Assert.True(Db.MAJInventaire(), Db.TextErreur);
            Assert.True(Db.GetInventaire(), Db.TextErreur);
            // After the inventory is deleted and saved, both the inventory and its detail table
            // reload empty, so removing an inventory also removes its lines.
            Assert.Empty(Db.DsGlobal.Tables["Inventaire"].Rows);
            Assert.True(Db.GetInventaireDetail(), Db.TextErreur);
            Assert.Empty(Db.DsGlobal.Tables["InventaireDetail"].Rows);
        }

        /// <summary>
        /// Checks the GetStock overloads, the value of a period, and the date filter on inventories
        /// against the three fixture movements.
        /// </summary>
        [Fact]
        public void GetStock_FiltresEtValeur()
        {
            var Db = Base.Nouvelle();
            int IdArticle;
            Mouvements(Db, out IdArticle);
            DataTable Dt = Db.DsGlobal.Tables["Stock"];

            // Two of the three movements match these arguments.
            Assert.True(Db.GetStock(1, 0, -1, Aucune, Aucune), Db.TextErreur);
            Assert.Equal(2, Dt.Rows.Count);
            // Filtering on the article with the four-argument overload returns only the 4-tonne
            // removal.
            Assert.True(Db.GetStock(IdArticle, 0, Aucune, Aucune), Db.TextErreur);
            Assert.Equal(4m, Assert.Single(Dt.Select())["Tonnage"]);
            // Une période de fin ouverte.
            Assert.True(Db.GetStock(0, -1, new DateTime(2024, 2, 1), Aucune), Db.TextErreur);
            // From the start of February, the two February movements remain.
            Assert.Equal(2, Dt.Rows.Count);

            // Entrées et sorties de février, stock à fin février.
            Assert.True(Db.GetStockValeur(IdArticle, new DateTime(2024, 2, 1), new DateTime(2024, 2, 29), 1), Db.TextErreur);
            DataRow V = Assert.Single(Db.DsGlobal.Tables["StockValeur"].Select());
            Assert.Equal(2m, V["TonnageEntree"]);
            Assert.Equal(4m, V["TonnageSortie"]);
            // Stock counts every movement up to the end bound, 10 + 2 - 4 = 8, while the entry and
            // exit totals count only the period's 2 and 4.
            Assert.Equal(8m, V["Stock"]);

            DataRow Inv = Base.Ligne(Db.DsGlobal.Tables["Inventaire"], "IdSociete", 1, "DateInventaire", new DateTime(2024, 3, 1));
            Base.Ligne(Db.DsGlobal.Tables["Inventaire"], "IdSociete", 1, "DateInventaire", new DateTime(2024, 6, 1));
            Assert.True(Db.MAJInventaire(), Db.TextErreur);
            int IdInv = (int)Inv["IdInventaire"];
            // Of the two saved inventories, an end bound between their dates keeps only the first.
            Assert.True(Db.GetInventaire(Aucune, new DateTime(2024, 4, 1)), Db.TextErreur);
            Assert.Equal(IdInv, Assert.Single(Db.DsGlobal.Tables["Inventaire"].Select())["IdInventaire"]);
        }

        /// <summary>
        /// Checks the monthly and weekly article statistics against the fixture.
        /// </summary>
        [Fact]
        public void GetStatArticle_ParMoisEtSemaine()
        {
            var Db = Base.Nouvelle();
            int IdArticle;
            Mouvements(Db, out IdArticle);

            Assert.True(Db.GetStatArticleMois(3, 0, Aucune, Aucune, 1), Db.TextErreur);
            DataTable Mois = Db.DsGlobal.Tables["StatArticleMois"];
            Assert.Equal(2, Mois.Rows.Count);
            Assert.Equal(2, Mois.Rows[1]["Mois"]);
            // February's total is 4 + 2 = 6, so in this statistic a removal adds to the month like
            // an entry does; January forms the other row.
            Assert.Equal(6m, Mois.Rows[1]["Tonnage"]);
            Assert.True(Db.GetStatArticleMois(0, 1, new DateTime(2024, 2, 1), Aucune, 1), Db.TextErreur);
            // Starting in February with 1 as second argument leaves one month whose Tonnage is 2,
            // the February addition alone.
            Assert.Equal(2m, Assert.Single(Mois.Select())["Tonnage"]);
            Assert.True(Db.GetStatArticleMois(4, 0, Aucune, Aucune, 1), Db.TextErreur);
            // With 4 as first argument nothing matches, and the call still succeeds.
            Assert.Empty(Mois.Rows);

            Assert.True(Db.GetStatArticleSemaine(0, 0, Aucune, Aucune, 1), Db.TextErreur);
            // The three movement dates fall in three different weeks, which gives one row each.
            Assert.Equal(3, Db.DsGlobal.Tables["StatArticleSemaine"].Rows.Count);
        }

        /// <summary>
        /// Ties a delivery to the removal movement through a qualification, then checks the
        /// collection statistics and the waste register built on that link.
        /// </summary>
        [Fact]
        public void MAJQualification_PuisStatCollecteEtRegistreDechet()
        {
            var Db = Base.Nouvelle();
            int IdArticle;
            int[] IdStock = Mouvements(Db, out IdArticle);
            // IdTiersPayant 9 is the value that the collection statistics below match, while 8
            // matches nothing.
            DataRow Liv = Base.Ligne(Db.DsGlobal.Tables["Livraison"], "IdSociete", 1, "NumLivraison", "L-001",
                "DateLivraison", new DateTime(2024, 2, 5), "IdTiersPayant", 9);
            Assert.True(Db.MAJLivraison(), Db.TextErreur);
            int IdLiv = (int)Liv["IdLivraison"];
            // IdStock[1] is the 4-tonne removal, so the qualification links the delivery to that
            // movement.
            DataRow Q = Base.Ligne(Db.DsGlobal.Tables["Qualification"], "IdLivraison", IdLiv, "IdArticle", IdArticle,
                "Tonnage", 4m, "IdStock", IdStock[1]);
            Assert.True(Db.MAJQualification(), Db.TextErreur);

            // Given the delivery and qualification keys, GetStock returns only the linked
            // movement.
            Assert.True(Db.GetStock(IdLiv, (int)Q["IdQualification"]), Db.TextErreur);
            Assert.Equal(IdStock[1], Assert.Single(Db.DsGlobal.Tables["Stock"].Select())["IdStock"]);

            Assert.True(Db.GetStatCollecteMois(3, 9, -1, Aucune, Aucune, 1), Db.TextErreur);
            DataRow M = Assert.Single(Db.DsGlobal.Tables["StatCollecteMois"].Select());
            Assert.Equal("Cuivre", M["Article"]);
            Assert.Equal(4m, M["Tonnage"]);
            Assert.True(Db.GetStatCollecteJour(0, 0, -1, IdArticle, Aucune, Aucune, 1), Db.TextErreur);
            // Jour holds the delivery's day of the month, 5.
            Assert.Equal(5, Assert.Single(Db.DsGlobal.Tables["StatCollecteJour"].Select())["Jour"]);
            Assert.True(Db.GetStatCollecteSemaine(0, 8, -1, Aucune, Aucune, 1), Db.TextErreur);
            Assert.Empty(Db.DsGlobal.Tables["StatCollecteSemaine"].Rows);

            // The register lists the article's delivery from February on, with its number and
            // date.
            Assert.True(Db.GetRegistreDechet(IdArticle, new DateTime(2024, 2, 1), Aucune), Db.TextErreur);
            DataRow R = Assert.Single(Db.DsGlobal.Tables["RegistreDechet"].Select());
            Assert.Equal("L-001", R["NumLivraison"]);
            Assert.Equal(new DateTime(2024, 2, 5), R["DateLivraison"]);
        }

        /// <summary>
        /// Builds two clients with one invoice each and checks the invoice-line statistics and the
        /// revenue query.
        /// </summary>
        [Fact]
        public void MAJFacture_PuisStatArticleFactureEtChiffreAffaire()
        {
            var Db = Base.Nouvelle();
            int IdArticle;
            Mouvements(Db, out IdArticle);
            int[] IdClient = new int[2];
            // Each pass saves client, operation, invoice and lines in turn, because each row needs
            // the key generated just before it.
            for (int i = 0; i < 2; i++)
            {
                DataRow Cl = Base.Ligne(Db.DsGlobal.Tables["Client"], "IdSociete", i + 1, "NumCptTier", "411C" + i);
                Assert.True(Db.MAJClient(), Db.TextErreur);
                IdClient[i] = (int)Cl["IdClient"];
                DataRow Op = Base.Ligne(Db.DsGlobal.Tables["Operation"], "IdClient", IdClient[i], "NumPiece", "F" + i,
                    "Debit", 120m, "Credit", 0m, "DateOp", new DateTime(2024, 3, 2 + i), "IdTypeEcriture", 1);
                Assert.True(Db.MAJOperation(), Db.TextErreur);
                DataRow Fa = Base.Ligne(Db.DsGlobal.Tables["Facture"], "IdClient", IdClient[i], "IdOperation", Op["IdOperation"],
                    "IdTypeFacture", 1, "NumFacture", "F" + i, "MntHT", 100m, "MntTVA", 20m, "MntTTC", 120m);
                Assert.True(Db.MAJFacture(), Db.TextErreur);
                Base.Ligne(Db.DsGlobal.Tables["FactureDetail"], "IdFacture", Fa["IdFacture"], "IdArticle", IdArticle, "Libelle", "Cuivre",
                    "PrixUnitaire", 25m, "Quantite", 4m, "MntRemise", 0m, "TauxTVA", 20m, "Systeme", 0, "LgCommentaire", 0, "NumLigne", 1);
                // The second line is a comment line with no article, marked by LgCommentaire 1.
                Base.Ligne(Db.DsGlobal.Tables["FactureDetail"], "IdFacture", Fa["IdFacture"], "Libelle", "Commentaire",
                    "Systeme", 0, "LgCommentaire", 1, "NumLigne", 2);
                Assert.True(Db.MAJFactureDetail(), Db.TextErreur);
            }

            // Les lignes d'article des factures des clients de la société 1.
            Assert.True(Db.GetStatArticleFacture(0, 0, Aucune, Aucune, 1), Db.TextErreur);
            DataRow St = Assert.Single(Db.DsGlobal.Tables["StatArticleFacture"].Select());
            Assert.Equal(4m, St["Quantite"]);
            Assert.Equal(100m, St["MntHT"]);
            // The article line gives 4 × 25 = 100 excluding tax and 120 with 20% VAT; the comment
            // line adds nothing, and only the first client, of company 1, counts.
            Assert.Equal(120m, St["MntTTC"]);
            Assert.True(Db.GetStatArticleFactureVrac(IdClient[1], IdArticle, Aucune, Aucune, -1), Db.TextErreur);
            DataRow Vr = Assert.Single(Db.DsGlobal.Tables["StatArticleFactureVrac"].Select());
            Assert.Equal("411C1", Vr["NumCptTier"]);
            // The bulk statistic for the second client returns its account number and the date of
            // its own operation.
            Assert.Equal(new DateTime(2024, 3, 3), Vr["DateOp"]);

            Assert.True(Db.GetChiffreAffaire(0, 0, new DateTime(2024, 3, 3), Aucune), Db.TextErreur);
            DataRow Ca = Assert.Single(Db.DsGlobal.Tables["ChiffreAffaire"].Select());
            Assert.Equal(IdClient[1], Ca["IdClient"]);
            // Starting on the second operation's date keeps only the second client's invoice,
            // worth 120.
            Assert.Equal(120m, Ca["MntTTC"]);
            Assert.True(Db.GetChiffreAffaire(1, 0, Aucune, Aucune), Db.TextErreur);
            // With 1 as first argument, only the first client's invoice remains.
            Assert.Equal(IdClient[0], Assert.Single(Db.DsGlobal.Tables["ChiffreAffaire"].Select())["IdClient"]);
        }

        /// <summary>
        /// Builds two weighings for client 5, links an identity document and a delivery to the
        /// first one, then checks which weighing appears in the police register.
        /// </summary>
        [Fact]
        public void MAJPeseePieceCivile_PuisGetLivrePolice()
        {
            var Db = Base.Nouvelle();
            DataTable Pesee = Db.DsGlobal.Tables["Pesee"];
            DataRow P1 = Base.Ligne(Pesee, "IdClient", 5, "DatePesee", new DateTime(2024, 5, 2), "PoidsNet", 1.5m);
            Base.Ligne(Pesee, "IdClient", 5, "DatePesee", new DateTime(2024, 5, 3), "PoidsNet", 2m);
            Assert.True(Db.MAJPesee(), Db.TextErreur);
            DataRow Pc = Base.Ligne(Db.DsGlobal.Tables["PieceCivile"], "Numero", "CNI-77", "LieuDelivrance", "Brest");
            Assert.True(Db.MAJPieceCivile(), Db.TextErreur);
            // Only the first weighing gets an identity document linked to it.
            Base.Ligne(Db.DsGlobal.Tables["PeseePieceCivile"], "IdPesee", P1["IdPesee"], "IdPieceCiv", Pc["IdPieceCiv"]);
            Assert.True(Db.MAJPeseePieceCivile(), Db.TextErreur);
            // The delivery names the first weighing as its incoming weighing, which supplies
            // NumLivraison in the register.
            Base.Ligne(Db.DsGlobal.Tables["Livraison"], "IdSociete", 1, "NumLivraison", "L-002", "IdPeseeEntree", P1["IdPesee"]);
            Assert.True(Db.MAJLivraison(), Db.TextErreur);

            // Seule la pesée dont la pièce d'identité est relevée entre au livre.
            DataTable Dt = Db.DsGlobal.Tables["LivrePolice"];
            Assert.True(Db.GetLivrePolice(5, new DateTime(2024, 5, 1), Aucune, Dt, true), Db.TextErreur);
            DataRow Lp = Assert.Single(Dt.Select());
            Assert.Equal("CNI-77", Lp["Numero"]);
            Assert.Equal(1.5m, Lp["Tonnage"]);
            // The register row joins the document number, the weighing's net weight as Tonnage and
            // the delivery number.
            Assert.Equal("L-002", Lp["NumLivraison"]);
            Assert.True(Db.GetLivrePolice(6, Aucune, Aucune, Dt, true), Db.TextErreur);
            // Client 6 has no weighing, so the register comes back empty.
            Assert.Empty(Dt.Rows);
        }
    }
}
