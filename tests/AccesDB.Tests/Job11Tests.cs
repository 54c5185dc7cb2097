/*
 * Exercises the production side of the data-access object through its shared DsGlobal DataSet.
 * Each test adds rows to a table and saves them with a MAJ method, which writes the generated keys
 * back into those same rows. It then reloads with a Get method that replaces the table's contents,
 * and checks the joined labels and the filters. Keys from one save feed the next rows, so each
 * save must run before the rows that reference it are built. Every call returns a bool, and
 * TextErreur is the assertion message, so a failed call shows the stored error.
 */
using System;
using System.Data;
using System.Linq;
using AccesDBWeldefen;
using Xunit;

namespace AccesDB.Tests
{
    /// <summary>
    /// Production : campagnes, big bags, productions, arrêts machine, mesures et silos.
    /// </summary>
    public class Job11Tests
    {
        /// <summary>
        /// Follows a campaign and a big bag through their whole life: an open campaign against a
        /// finished one, the state a new bag gets, injection into the running campaign, then a
        /// state change that the state search reports as no longer valid.
        /// </summary>
        [Fact]
        public void MAJCampagne_PuisBigBagInjecte()
        {
            var Db = Base.Nouvelle();
            DataTable Camp = Db.DsGlobal.Tables["Campagne"];
            DataRow Ouverte = Camp.NewRow();
            Ouverte["IdChaineProd"] = 1;
            // The open campaign gets no DateFin, and that missing end is what sets it apart from
            // the second campaign on the same chain.
            Ouverte["DateDebut"] = DateTime.Now.AddHours(-2);
            Ouverte["Consigne"] = "Broyage fin";
            Camp.Rows.Add(Ouverte);
            DataRow Finie = Camp.NewRow();
            Finie["IdChaineProd"] = 1;
            Finie["DateDebut"] = DateTime.Now.AddDays(-3);
            // Setting DateFin marks this campaign as finished even though it shares chain 1 with
            // the open one.
            Finie["DateFin"] = DateTime.Now.AddDays(-2);
            Camp.Rows.Add(Finie);
            // Both inserts go through one save in row order, which is why the finished campaign,
            // added second, must receive the larger key checked below.
            Assert.True(Db.MAJCampagne(), Db.TextErreur);
            // The keys are read from the same DataRow objects that were added, so MAJCampagne must
            // write each generated identity back into its in-memory row.
            int IdOuverte = (int)Ouverte["IdCampagne"], IdFinie = (int)Finie["IdCampagne"];
            Assert.True(IdOuverte > 0 && IdFinie > IdOuverte);

            // Seule la campagne sans fin de la chaîne 1 est en cours ; la chaîne 2 n'en a pas.
            DataTable EnCours = Db.DsGlobal.Tables["CampagneEnCours"];
            Assert.True(Db.GetCampagneEnCours(1), Db.TextErreur);
            Assert.Single(EnCours.Rows);
            Assert.Equal(IdOuverte, EnCours.Rows[0]["IdCampagne"]);
            Assert.Equal("Ligne 1", EnCours.Rows[0]["ChaineProduction"]);
            Assert.Equal("Broyage fin", EnCours.Rows[0]["Consigne"]);
            // Chain 2 has no campaign: the call still returns true and leaves the table empty, so
            // an empty result is not treated as an error.
            Assert.True(Db.GetCampagneEnCours(2), Db.TextErreur);
            Assert.Empty(EnCours.Rows);

            // Un big bag produit par la campagne finie prend le premier état.
            DataTable Bb = Db.DsGlobal.Tables["BigBag"];
            DataRow B = Bb.NewRow();
            B["IdCampagne"] = IdFinie;
            B["CodeBar"] = "BB-000123";
            B["PoidsNet"] = 812.5m;
            B["DateProduction"] = DateTime.Now.AddDays(-2);
            Bb.Rows.Add(B);
            Assert.True(Db.MAJBigBag(), Db.TextErreur);
            int IdBigBag = (int)B["IdBigBag"];
            Assert.True(Db.GetBigBag(IdFinie), Db.TextErreur);
            DataRow Lu = Assert.Single(Bb.Rows.Cast<DataRow>());
            // The test never set IdEtatBigBag, so the value 1 comes from the save path rather than
            // from the row built here.
            Assert.Equal(1, Lu["IdEtatBigBag"]);
            Assert.Equal(true, Lu["Valide"]);
            Assert.Equal(812.5m, Lu["PoidsNet"]);
            Assert.Equal("Ligne 1", Lu["ChaineProduction"]);
            // Before any injection the bag can be deleted, and VerifSuppBigBag says so through
            // Reponse.
            Assert.True(Db.VerifSuppBigBag(IdBigBag).Reponse);

            // Injecté dans la campagne en cours, il n'est plus à injecter ni supprimable.
            Assert.True(Db.GetBigBagAInjecter(0, 1), Db.TextErreur);
            Assert.Single(Bb.Rows);
            // The injection link reuses the BigBag table and carries only the bag key and the
            // target campaign, saved through MAJBigBagAInjecter rather than MAJBigBag.
            DataRow Lien = Bb.NewRow();
            Lien["IdBigBag"] = IdBigBag;
            Lien["IdCampagne"] = IdOuverte;
            Bb.Rows.Add(Lien);
            Assert.True(Db.MAJBigBagAInjecter(), Db.TextErreur);
            Assert.True(Db.GetBigBagAInjecter(0, 1), Db.TextErreur);
            Assert.Empty(Bb.Rows);
            var Rpse = Db.VerifSuppBigBag(IdBigBag);
            // Reponse false with Erreur false means the deletion is refused because of the
            // injection, not because the check failed, so callers must read both fields.
            Assert.False(Rpse.Reponse);
            Assert.False(Rpse.Erreur);

            // Changement d'état, puis recherche par état et par plage de dates.
            Assert.True(Db.GetBigBag(IdFinie), Db.TextErreur);
            // Rows[0] is the bag just reloaded by GetBigBag(IdFinie); only its state changes, and
            // MAJBigBagEtat saves that column.
            Bb.Rows[0]["IdEtatBigBag"] = 3;
            Assert.True(Db.MAJBigBagEtat(), Db.TextErreur);
            Assert.True(Db.GetBigBagRechEtat(0, 3, 0, DateTime.Now.AddDays(-5), DateTime.Now), Db.TextErreur);
            // After the move from state 1 to state 3, Valide reads false, where it read true
            // before.
            Assert.Equal(false, Assert.Single(Bb.Rows.Cast<DataRow>())["Valide"]);
            // The bag and its campaign both date from two days back, so a one-day window leaves it
            // out while the five-day window above keeps it.
            Assert.True(Db.GetBigBagRechEtat(0, 3, 0, DateTime.Now.AddDays(-1), DateTime.Now), Db.TextErreur);
            Assert.Empty(Bb.Rows);
        }

        /// <summary>
        /// Builds a shift, a production in that shift, two output lines and one input line. It then
        /// checks that the production's read-back totals come from those lines and follow an edit
        /// and a delete.
        /// </summary>
        [Fact]
        public void MAJProduction_PuisGetProduction()
        {
            var Db = Base.Nouvelle();
            DataTable Qt = Db.DsGlobal.Tables["Quart"];
            DataRow Q = Qt.NewRow();
            Q["HeureDeb"] = new TimeSpan(6, 0, 0);
            Q["HeureFin"] = new TimeSpan(14, 0, 0);
            Qt.Rows.Add(Q);
            Assert.True(Db.MAJQuart(), Db.TextErreur);

            DataTable Pr = Db.DsGlobal.Tables["Production"];
            DataRow P = Pr.NewRow();
            P["IdSociete"] = 1;
            P["IdChaineProd"] = 1;
            P["NumProduction"] = "PR-001";
            // The shift key exists only after MAJQuart has run, so this assignment must follow
            // that save.
            P["IdQuart"] = Q["IdQuart"];
            P["DateDebut"] = new DateTime(2026, 3, 2, 7, 30, 0);
            P["DateFin"] = new DateTime(2026, 3, 2, 13, 30, 0);
            Pr.Rows.Add(P);
            Assert.True(Db.MAJProduction(), Db.TextErreur);
            int IdProduction = (int)P["IdProduction"];

            DataTable Det = Db.DsGlobal.Tables["ProductionDetail"];
            foreach (var (Num, Tonnage) in new[] { ("PD-01", 1.2m), ("PD-02", 0.8m) })
            {
                DataRow D = Det.NewRow();
                D["IdProduction"] = IdProduction;
                D["NumProdDetail"] = Num;
                D["Quantite"] = 1m;
                D["Tonnage"] = Tonnage;
                Det.Rows.Add(D);
            }
            Assert.True(Db.MAJProductionDetail(), Db.TextErreur);
            DataTable Ent = Db.DsGlobal.Tables["ProductionEntrant"];
            DataRow E = Ent.NewRow();
            E["IdProduction"] = IdProduction;
            E["Tonnage"] = 2.5m;
            Ent.Rows.Add(E);
            Assert.True(Db.MAJProductionEntrant(), Db.TextErreur);
            // MAJProductionEntrant fills IdProdEntrant, the input row's own generated key.
            Assert.True((int)E["IdProdEntrant"] > 0);

            // Les totaux de la production suivent ses lignes produites et entrantes.
            Assert.True(Db.GetProduction(IdProduction, 0), Db.TextErreur);
            DataRow Lu = Assert.Single(Pr.Rows.Cast<DataRow>());
            // The Quart label is built from HeureDeb and HeureFin as hours and minutes joined by "
            // - ": 6:00 and 14:00 give "06:00 - 14:00".
            Assert.Equal("06:00 - 14:00", Lu["Quart"]);
            Assert.Equal("Ligne 1", Lu["ChaineProduction"]);
            Assert.Equal(new DateTime(2026, 3, 2, 7, 30, 0), Lu["DateDebut"]);
            // Tonnage sums the output lines, 1.2 + 0.8 = 2.0, while TonnageEntrant holds the
            // single input line's 2.5 and not the outputs.
            Assert.Equal(2.0m, Lu["Tonnage"]);
            Assert.Equal(2.5m, Lu["TonnageEntrant"]);

            Assert.True(Db.GetProductionDetail(0, IdProduction), Db.TextErreur);
            // Each loaded detail line carries its parent's NumProduction through a join.
            Assert.Equal("PR-001", Det.Rows[0]["NumProduction"]);
            Det.Rows[0]["Tonnage"] = 2.2m;
            // One line is edited and the other deleted before a single save. The total becomes 2.2
            // whatever order the lines loaded in, because only the edited line remains.
            Det.Rows[1].Delete();
            Assert.True(Db.MAJProductionDetail(), Db.TextErreur);
            Assert.True(Db.GetProduction(IdProduction, 0), Db.TextErreur);
            Assert.Equal(2.2m, Pr.Rows[0]["Tonnage"]);

            Assert.True(Db.GetQuart(), Db.TextErreur);
            // Reloading the shift shows that the TimeSpan comes back unchanged.
            Assert.Equal(new TimeSpan(6, 0, 0), Qt.Rows[0]["HeureDeb"]);
        }

        /// <summary>
        /// Two productions on chain 2 each get two detail lines. The long GetProductionDetail
        /// overload is then checked filter by filter, filling a DataTable passed in by the caller.
        /// </summary>
        [Fact]
        public void GetProductionDetail_FiltresNumeroJourEtHeure()
        {
            var Db = Base.Nouvelle();
            DataTable Pr = Db.DsGlobal.Tables["Production"];
            foreach (var Debut in new[] { new DateTime(2026, 3, 2, 7, 30, 0), new DateTime(2026, 3, 3, 15, 0, 0) })
            {
                DataRow P = Pr.NewRow();
                P["IdSociete"] = 1;
                P["IdChaineProd"] = 2;
                P["DateDebut"] = Debut;
                Pr.Rows.Add(P);
            }
            Assert.True(Db.MAJProduction(), Db.TextErreur);
            DataTable Det = Db.DsGlobal.Tables["ProductionDetail"];
            foreach (DataRow P in Pr.Rows)
                foreach (var Num in new[] { "A-10", "A-20" })
                {
                    DataRow D = Det.NewRow();
                    D["IdProduction"] = P["IdProduction"];
                    // The production key is appended to each number, so when the first production
                    // gets key 1 its lines read A-10-1 and A-20-1, as asserted further down.
                    D["NumProdDetail"] = Num + "-" + P["IdProduction"];
                    Det.Rows.Add(D);
                }
            Assert.True(Db.MAJProductionDetail(), Db.TextErreur);

            DataTable Dt = Db.DsGlobal.Tables["ProductionDetail"];
            // DateTime.MinValue passed for a date or hour bound leaves that bound unused in every
            // call below.
            DateTime Min = DateTime.MinValue;
            // Une chaîne à 0 veut dire toutes ; un numéro cherche les lignes qui le contiennent.
            Assert.True(Db.GetProductionDetail(0, 0, 0, "20", "", Min, Min, Min, Min, 0, 0, Dt, true), Db.TextErreur);
            // "20" matches A-20-1 and A-20-2, one line from each production, which gives two rows.
            Assert.Equal(2, Dt.Rows.Count);
            // Un jour borne les dates, une heure le moment de la journée.
            DateTime Jour = new DateTime(2026, 3, 3);
            // Chain 2, with the later production's day as both bounds, keeps that production's two
            // lines. Its mid-afternoon start passes a midnight end bound, so the end day counts as
            // the whole day.
            Assert.True(Db.GetProductionDetail(2, 0, 0, "", "", Jour, Jour, Min, Min, 0, 1, Dt, true), Db.TextErreur);
            Assert.Equal(2, Dt.Rows.Count);
            // The hour window falls on a different day from the first production yet still keeps
            // its lines, so only the time of day is compared: 07:30 lies inside 07:00–08:00, and
            // 15:00 does not.
            Assert.True(Db.GetProductionDetail(0, 0, 0, "", "", Min, Min, Jour.AddHours(7), Jour.AddHours(8), 0, 0, Dt, true), Db.TextErreur);
            Assert.Equal(new[] { "A-10-1", "A-20-1" }, Dt.Rows.Cast<DataRow>().Select(r => (string)r["NumProdDetail"]));
            // Chain 1 has no production in this test, so the call returns true with no rows.
            Assert.True(Db.GetProductionDetail(1, 0, 0, "", "", Min, Min, Min, Min, 0, 0, Dt, true), Db.TextErreur);
            Assert.Empty(Dt.Rows);
        }

        /// <summary>
        /// Adds two stop reasons and two planned stops, checks the campaign filter and the separate
        /// saving of Planifie and Frequence, then checks whether a reason can be deleted.
        /// </summary>
        [Fact]
        public void MAJArretMachine_PlanifieEtVerifSuppMotifArret()
        {
            var Db = Base.Nouvelle();
            DataTable Mo = Db.DsGlobal.Tables["MotifArret"];
            // The reads at index 0 and 1 below assume this load leaves the table empty before the
            // two reasons are added.
            Assert.True(Db.GetMotifArret(), Db.TextErreur);
            foreach (var Libelle in new[] { "Bourrage", "Maintenance" })
            {
                DataRow M = Mo.NewRow();
                M["Libelle"] = Libelle;
                M["Commentaire"] = "";
                Mo.Rows.Add(M);
            }
            Assert.True(Db.MAJMotifArret(), Db.TextErreur);
            int IdBourrage = (int)Mo.Rows[0]["IdMotifArret"], IdMaintenance = (int)Mo.Rows[1]["IdMotifArret"];

            // Planifie est lu dans sa colonne, et non dans Frequence.
            DataTable Ar = Db.DsGlobal.Tables["ArretMachine"];
            // The same stop is added for campaigns 1 and 2 so that the campaign filter has
            // something to exclude.
            foreach (int IdCampagne in new[] { 1, 2 })
            {
                DataRow A = Ar.NewRow();
                A["IdCampagne"] = IdCampagne;
                A["IdMotifArret"] = IdBourrage;
                A["DateArret"] = new DateTime(2026, 3, 2, 10, 0, 0);
                A["TpsArret"] = 15;
                A["Frequence"] = 0;
                A["Planifie"] = true;
                Ar.Rows.Add(A);
            }
            Assert.True(Db.MAJArretMachine(), Db.TextErreur);
            // Campaign 1 keeps one stop, and the reason's label is joined in as Motif.
            Assert.True(Db.GetArretMachine(1), Db.TextErreur);
            DataRow Lu = Assert.Single(Ar.Rows.Cast<DataRow>());
            Assert.Equal(true, Lu["Planifie"]);
            Assert.Equal("Bourrage", Lu["Motif"]);
            Lu["Planifie"] = false;
            Lu["Frequence"] = 5;
            // Both columns change on the reloaded row, and reading them back shows that each one
            // is saved on its own.
            Assert.True(Db.MAJArretMachine(), Db.TextErreur);
            // Passing 0 loads the stops of every campaign, so both rows return, and Select picks
            // campaign 1's row to check the update.
            Assert.True(Db.GetArretMachine(0), Db.TextErreur);
            Assert.Equal(2, Ar.Rows.Count);
            Assert.Equal(false, Ar.Select("IdCampagne = 1")[0]["Planifie"]);
            Assert.Equal(5, Ar.Select("IdCampagne = 1")[0]["Frequence"]);

            // Un motif cité par un arrêt ne peut pas être supprimé.
            Assert.False(Db.VerifSuppMotifArret(IdBourrage).Reponse);
            // No stop references Maintenance, so the deletion check allows it.
            Assert.True(Db.VerifSuppMotifArret(IdMaintenance).Reponse);
        }

        /// <summary>
        /// Adds two machines on chain 1 that differ only in SauvHeure. It checks that the flag
        /// filters, then renames one machine and reloads the list.
        /// </summary>
        [Fact]
        public void MAJMachine_LibelleEtFiltreSauvHeure()
        {
            var Db = Base.Nouvelle();
            DataTable Ma = Db.DsGlobal.Tables["Machine"];
            foreach (var (Libelle, SauvHeure) in new[] { ("Broyeur", true), ("Crible", false) })
            {
                DataRow M = Ma.NewRow();
                M["IdChaineProd"] = 1;
                M["Libelle"] = Libelle;
                M["SauvHeure"] = SauvHeure;
                Ma.Rows.Add(M);
            }
            Assert.True(Db.MAJMachine(), Db.TextErreur);

            // SauvHeure à 0 est un vrai filtre : seules les machines sans relevé d'heures.
            Assert.True(Db.GetMachine(0, 1, 0), Db.TextErreur);
            DataRow Lu = Assert.Single(Ma.Rows.Cast<DataRow>());
            Assert.Equal("Crible", Lu["Libelle"]);
            Assert.Equal("Ligne 1", Lu["ChaineProd"]);
            Lu["Libelle"] = "Crible 2";
            Assert.True(Db.MAJMachine(), Db.TextErreur);
            // After the rename is saved in place, the one-argument load returns both machines in
            // the asserted order, Broyeur first.
            Assert.True(Db.GetMachine(1), Db.TextErreur);
            Assert.Equal(new[] { "Broyeur", "Crible 2" }, Ma.Rows.Cast<DataRow>().Select(r => (string)r["Libelle"]));
        }

        /// <summary>
        /// Creates, renames and deletes one measure, reloading after each save.
        /// </summary>
        [Fact]
        public void MAJMesure_ModifEtSuppParIdMesure()
        {
            var Db = Base.Nouvelle();
            DataTable Me = Db.DsGlobal.Tables["Mesure"];
            DataRow M = Me.NewRow();
            M["IdTypeMesure"] = 1;
            M["Mesure"] = "Heures broyeur";
            // The name goes into the Mesure column but is read back as Libelle, so the load
            // renames that column.
            Me.Rows.Add(M);
            Assert.True(Db.MAJMesure(), Db.TextErreur);

            Assert.True(Db.GetMesure(), Db.TextErreur);
            DataRow Lu = Assert.Single(Me.Rows.Cast<DataRow>());
            Assert.Equal("Heures broyeur", Lu["Libelle"]);
            // Type 1 reads back as "Compteur", a label joined in from the measure types.
            Assert.Equal("Compteur", Lu["TypeMesure"]);
            Lu["Mesure"] = "Heures crible";
            Assert.True(Db.MAJMesure(), Db.TextErreur);
            Assert.True(Db.GetMesure(), Db.TextErreur);
            Assert.Equal("Heures crible", Me.Rows[0]["Libelle"]);

            Me.Rows[0].Delete();
            // The deletion is sent by the save, so the reload that follows finds nothing.
            Assert.True(Db.MAJMesure(), Db.TextErreur);
            Assert.True(Db.GetMesure(), Db.TextErreur);
            Assert.Empty(Me.Rows);
        }

        /// <summary>
        /// Adds a silo and a link from it to chain 2, then checks that loading the links fills
        /// SiloChaineProduction with labels and filters them by chain.
        /// </summary>
        [Fact]
        public void MAJSiloChaineProd_LiensDansSiloChaineProduction()
        {
            var Db = Base.Nouvelle();
            DataTable Si = Db.DsGlobal.Tables["Silo"];
            DataRow S = Si.NewRow();
            // The test chooses the silo key itself, so MAJSilo inserts the key it is given.
            S["IdSilo"] = "7";
            S["Libelle"] = "Silo 7";
            Si.Rows.Add(S);
            Assert.True(Db.MAJSilo(), Db.TextErreur);

            DataTable Liens = Db.DsGlobal.Tables["SiloChaineProduction"];
            DataRow L = Liens.NewRow();
            L["IdSilo"] = "7";
            L["IdChaineProd"] = "2";
            Liens.Rows.Add(L);
            Assert.True(Db.MAJSiloChaineProd(), Db.TextErreur);

            // Les liens remplissent SiloChaineProduction ; la liste des silos n'est pas touchée.
            Assert.True(Db.GetSilo(0), Db.TextErreur);
            // Asking for chain 2 returns the one link, with the silo and chain labels joined in.
            Assert.True(Db.GetSiloChaineProd(0, 2), Db.TextErreur);
            DataRow Lu = Assert.Single(Liens.Rows.Cast<DataRow>());
            Assert.Equal("Silo 7", Lu["Silo"]);
            Assert.Equal("Ligne 2", Lu["ChaineProd"]);
            Assert.Equal("Silo 7", Assert.Single(Si.Rows.Cast<DataRow>())["Libelle"]);
            // Chain 1 has no link to silo 7, so the load returns true with no rows.
            Assert.True(Db.GetSiloChaineProd(0, 1), Db.TextErreur);
            Assert.Empty(Liens.Rows);
        }

        /// <summary>
        /// Saves the same chain–function pair twice and checks how the save reports the refusal.
        /// </summary>
        [Fact]
        public void MAJChaineProdFonction_Doublon_Erreur()
        {
            var Db = Base.Nouvelle();
            DataTable Cf = Db.DsGlobal.Tables["ChaineProductionFonction"];
            // Two identical rows pair chain 1 with function 2 and are queued for one save.
            for (int i = 0; i < 2; i++)
            {
                DataRow R = Cf.NewRow();
                R["IdChaineProd"] = 1;
                R["IdFonction"] = 2;
                Cf.Rows.Add(R);
            }

            // Le second lien est refusé par la base : l'appel rend false et garde le message.
            Assert.False(Db.MAJChaineProdFonction());
            Assert.True(Db.Erreur);
            // TextErreur keeps the database's own message, which names the UNIQUE constraint.
            Assert.Contains("UNIQUE", Db.TextErreur);
            Assert.True(Db.GetChaineProdFonction(1, 0), Db.TextErreur);
            // After reload a single link exists, so the first insert was kept even though the
            // second failed, and function 2 reads back as "Opérateur".
            Assert.Equal("Opérateur", Assert.Single(Cf.Rows.Cast<DataRow>())["Fonction"]);
        }
    }
}
