/*
 * Exercises the container, booking, ship and delivery calls of ClAccesDB, each test on a new
 * database from Base.Nouvelle. Rows are staged in the tables of DsGlobal and saved with the
 * matching MAJ call, which writes generated keys back into the staged rows. They are then read
 * back with Get or Verif calls. In these tests the Get calls leave only the rows they read in the
 * target table. Each MAJ and Get returns a success flag, and TextErreur is the assert message, so
 * a failure shows the error the call recorded.
 */
using System;
using System.Data;
using System.Linq;
using AccesDBWeldefen;
using Xunit;

namespace AccesDB.Tests
{
    /// <summary>
    /// Job 8 : conteneurs, bookings et livraisons, à travers ClAccesDB et le stand-in.
    /// </summary>
    public class Job08Tests
    {
        /// <summary>
        /// Stages one container with IdTypeMarchandise fixed at 3, saves it and returns the key
        /// that MAJConteneur wrote back into the staged row. The state tests below rely on all
        /// containers sharing that type.
        /// </summary>
        private static int Conteneur(ClAccesDB Db, string Num, bool Cloture, bool Import, DateTime DateEmpotage)
        {
            DataRow Dr = Base.Ligne(Db.DsGlobal.Tables["Conteneur"], "NumConteneur", Num, "Cloture", Cloture,
                "Import", Import, "DateEmpotage", DateEmpotage, "IdTypeMarchandise", 3);
            Assert.True(Db.MAJConteneur(), Db.TextErreur);
            return (int)Dr["IdConteneur"];
        }

        [Fact]
        public void MAJBookingConteneurLivraison_PuisGet_EtVerifSupp()
        {
            var Db = Base.Nouvelle();
            DateTime Jour = new DateTime(2024, 3, 4);
            int IdLibre = Conteneur(Db, "MSCU0001", false, false, Jour);
            int IdCont = Conteneur(Db, "MSCU0002", true, false, Jour);
            // Keys follow save order, so the free container, saved first, has the smaller key.
            Assert.True(IdCont > IdLibre);

            Base.Ligne(Db.DsGlobal.Tables["ConteneurArticle"], "IdConteneur", IdCont, "IdArticle", 7,
                "Tonnage", 12.5m, "Pourcentage", 100m);
            Assert.True(Db.MAJConteneurArticle(), Db.TextErreur);

            DataRow Bk = Base.Ligne(Db.DsGlobal.Tables["Booking"], "NumBooking", "BK-2024-01", "DateBooking", Jour,
                "TranspMultimodal", true, "Commentaire", "Départ semaine 10");
            Assert.True(Db.MAJBooking(), Db.TextErreur);
            int IdBooking = (int)Bk["IdBooking"];
            // The booking is the first row of its table, as the free container was of its own, so
            // both keys are equal. That equality lets the next query catch a lookup made on the
            // wrong key: it would return MSCU0001 instead of MSCU0002.
            Assert.Equal(IdLibre, IdBooking);
            Base.Ligne(Db.DsGlobal.Tables["BookingConteneur"], "IdBooking", IdBooking, "IdConteneur", IdCont);
            Assert.True(Db.MAJBookingConteneur(), Db.TextErreur);

            // Les conteneurs du booking, pas le conteneur dont l'id vaut celui du booking.
            Assert.True(Db.GetConteneurBooking(IdBooking), Db.TextErreur);
            // Dt keeps pointing at the Conteneur table object, which later Get calls refill, so it
            // is reused down to the end of the test.
            DataTable Dt = Db.DsGlobal.Tables["Conteneur"];
            Assert.Single(Dt.Rows);
            Assert.Equal("MSCU0002", Dt.Rows[0]["NumConteneur"]);
            // NumBooking was never set on the container row; it comes back joined from the booking
            // linked just above.
            Assert.Equal("BK-2024-01", Dt.Rows[0]["NumBooking"]);
            Assert.Equal(Jour, Dt.Rows[0]["DateEmpotage"]);

            Assert.True(Db.GetBooking(IdBooking), Db.TextErreur);
            DataRow Lu = Db.DsGlobal.Tables["Booking"].Rows[0];
            Assert.Equal(true, Lu["TranspMultimodal"]);
            Lu["Commentaire"] = "Reporté";
            Assert.True(Db.MAJBooking(), Db.TextErreur);
            // 0 leaves the first filter unused, so the link is found by container key alone.
            Assert.True(Db.GetBookingConteneur(0, IdCont), Db.TextErreur);
            Assert.Equal(IdBooking, Db.DsGlobal.Tables["BookingConteneur"].Rows[0]["IdBooking"]);

            // The article line is found by container key, with 0 for the second filter.
            Assert.True(Db.GetConteneurArticle(IdCont, 0), Db.TextErreur);
            Assert.Equal(12.5m, Db.DsGlobal.Tables["ConteneurArticle"].Rows[0]["Tonnage"]);

            // Un conteneur rattaché à un booking ne se supprime pas ; un conteneur libre, si.
            var Rep = Db.VerifSuppConteneur(IdCont);
            Assert.False(Rep.Reponse);
            // The refusal carries a text that names the booking as the reason.
            Assert.Contains("booking", Rep.Text);
            Assert.True(Db.VerifSuppConteneur(IdLibre).Reponse);

            DataRow Lv = Base.Ligne(Db.DsGlobal.Tables["Livraison"], "NumLivraison", "LV-001", "DateLivraison", Jour,
                "IdSociete", 1, "Valide", 1, "Commentaire", "Quai 2");
            Assert.True(Db.MAJLivraison(), Db.TextErreur);
            int IdLiv = (int)Lv["IdLivraison"];
            Base.Ligne(Db.DsGlobal.Tables["LivraisonContenant"], "IdLivraison", IdLiv, "IdContenant", 5, "Poids", 80m);
            Assert.True(Db.MAJLivraisonContenant(), Db.TextErreur);
            Assert.True(Db.GetLivraison(IdLiv), Db.TextErreur);
            Lu = Db.DsGlobal.Tables["Livraison"].Rows[0];
            Assert.Equal("LV-001", Lu["NumLivraison"]);
            Assert.Equal(1, Lu["Valide"]);
            // PoidsContenantEntree was not set on the delivery; it is read back from the
            // LivraisonContenant row of 80 saved above.
            Assert.Equal(80m, Lu["PoidsContenantEntree"]);
            // No container leaves by this delivery yet, so deletion is still allowed here.
            Assert.True(Db.VerifSuppLivraison(IdLiv).Reponse);

            // Le conteneur sort par cette livraison : la livraison ne se supprime plus.
            Assert.True(Db.GetConteneur(IdCont), Db.TextErreur);
            // GetConteneur left only the row of IdCont in Dt, so Rows[0] is that container.
            Dt.Rows[0]["IdLivraisonOut"] = IdLiv;
            Assert.True(Db.MAJConteneur(), Db.TextErreur);
            Assert.True(Db.GetConteneurLiv(IdLiv), Db.TextErreur);
            Assert.Single(Dt.Rows);
            Assert.False(Db.VerifSuppLivraison(IdLiv).Reponse);
        }

        [Fact]
        public void MAJBookingTransporteur_AjoutModifSupp()
        {
            var Db = Base.Nouvelle();
            DataTable Dt = Db.DsGlobal.Tables["BookingTransporteur"];
            // Two lines for booking 4; no booking row with that key is created, and the save still
            // succeeds.
            DataRow Dr = Base.Ligne(Dt, "IdBooking", 4, "NumLigne", 1, "IdModeTransport", 2);
            Base.Ligne(Dt, "IdBooking", 4, "NumLigne", 2, "IdModeTransport", 1);
            Assert.True(Db.MAJBookingTransporteur(), Db.TextErreur);
            // The key is read from the first staged row after the save wrote it back.
            int IdLigne = (int)Dr["IdBookTransp"];
            Assert.True(IdLigne > 0);

            Dr["IdModeTransport"] = 3;
            Assert.True(Db.MAJBookingTransporteur(), Db.TextErreur);
            // Reading by line key leaves only that line, so Rows[0] is the one just edited to mode
            // 3.
            Assert.True(Db.GetBookingTransporteur(IdLigne), Db.TextErreur);
            Assert.Equal(3, Dt.Rows[0]["IdModeTransport"]);

            // La suppression passe par Ps_SuppBookingTransporteur.
            Dt.Rows[0].Delete();
            Assert.True(Db.MAJBookingTransporteur(), Db.TextErreur);
            Assert.True(Db.GetBookingTransporteur(0, 4, Dt), Db.TextErreur);
            Assert.Single(Dt.Rows);
            Assert.Equal(2, Dt.Rows[0]["NumLigne"]);
        }

        [Fact]
        public void MAJNavire_PuisGetNavire_ActifsSeuls()
        {
            var Db = Base.Nouvelle();
            DataTable Dt = Db.DsGlobal.Tables["Navire"];
            Base.Ligne(Dt, "Libelle", "Atlantique", "Actif", true);
            // One active ship and one inactive, so the active filter has something to drop.
            DataRow Dr = Base.Ligne(Dt, "Libelle", "Baltique", "Actif", false);
            Assert.True(Db.MAJNavire(), Db.TextErreur);
            Assert.True((int)Dr["IdNavire"] > 0);

            // Without an argument only active ships come back; -1 lifts that filter and both rows
            // return.
            Assert.True(Db.GetNavire(), Db.TextErreur);
            Assert.Single(Dt.Rows);
            Assert.Equal("Atlantique", Dt.Rows[0]["Libelle"]);
            Assert.True(Db.GetNavire(-1), Db.TextErreur);
            Assert.Equal(2, Dt.Rows.Count);

            // Un Modif qui ne touche aucune ligne : l'appel rend false avec l'erreur.
            Dt.Rows[0]["IdNavire"] = 99;
            // AcceptChanges makes the row Unchanged with 99 as its stored key, so the edit below
            // marks it Modified. It is then saved as an update of ship 99, which does not exist,
            // instead of as an insert.
            Dt.AcceptChanges();
            Dt.Rows[0]["Libelle"] = "Autre";
            Assert.False(Db.MAJNavire());
            Assert.True(Db.Erreur);
            // The failure is reported through Erreur and a TextErreur containing "Concurrency",
            // not through an exception reaching the test.
            Assert.Contains("Concurrency", Db.TextErreur);
        }

        [Fact]
        public void GetBookingRech_Filtres()
        {
            var Db = Base.Nouvelle();
            DataTable Dt = Db.DsGlobal.Tables["Booking"];
            // Three bookings over two clients, one of them with a number that does not start with
            // BK.
            Base.Ligne(Dt, "NumBooking", "BK-100", "DateBooking", new DateTime(2024, 1, 10), "IdClient", 1);
            Base.Ligne(Dt, "NumBooking", "BK-200", "DateBooking", new DateTime(2024, 2, 10), "IdClient", 2);
            Base.Ligne(Dt, "NumBooking", "XX-300", "DateBooking", new DateTime(2024, 3, 10), "IdClient", 2);
            Assert.True(Db.MAJBooking(), Db.TextErreur);

            // Zeros, an empty string and DateTime.MinValue leave every filter unused, so all three
            // bookings come back.
            Assert.True(Db.GetBooking(0, 0, 0, 0, 0, "", DateTime.MinValue, DateTime.MinValue), Db.TextErreur);
            Assert.Equal(3, Dt.Rows.Count);
            // Client 2 owns BK-200 and XX-300.
            Assert.True(Db.GetBooking(0, 2, 0, 0, 0, "", DateTime.MinValue, DateTime.MinValue), Db.TextErreur);
            Assert.Equal(2, Dt.Rows.Count);
            // The text "BK" keeps BK-100 and BK-200 and drops XX-300.
            Assert.True(Db.GetBooking(0, 0, 0, 0, 0, "BK", DateTime.MinValue, DateTime.MinValue), Db.TextErreur);
            Assert.Equal(2, Dt.Rows.Count);
            // Borne de fin ouverte : tout ce qui suit la date de début.
            Assert.True(Db.GetBooking(0, 0, 0, 0, 0, "", new DateTime(2024, 2, 1), DateTime.MinValue), Db.TextErreur);
            // From 1 February with no end, the bookings of 10 February and 10 March remain.
            Assert.Equal(2, Dt.Rows.Count);
            // Between 1 and 28 February only the booking of 10 February is left.
            Assert.True(Db.GetBooking(0, 0, 0, 0, 0, "", new DateTime(2024, 2, 1), new DateTime(2024, 2, 28)), Db.TextErreur);
            Assert.Equal("BK-200", Assert.Single(Dt.Rows.Cast<DataRow>())["NumBooking"]);
        }

        [Fact]
        public void GetConteneurEtLivraison_ParEtat()
        {
            var Db = Base.Nouvelle();
            DateTime Jour = new DateTime(2024, 5, 2);
            // The three containers differ in state: TGHU0001 open, TGHU0002 closed and import,
            // TGHU0003 closed only.
            int IdEmpotage = Conteneur(Db, "TGHU0001", false, false, Jour);
            int IdSortie = Conteneur(Db, "TGHU0002", true, true, Jour.AddDays(1));
            Conteneur(Db, "TGHU0003", true, false, Jour.AddDays(2));
            DataTable Dt = Db.DsGlobal.Tables["Conteneur"];

            // Only the container that is not closed counts as being filled.
            Assert.True(Db.GetConteneurEnEmpotage(), Db.TextErreur);
            Assert.Equal(IdEmpotage, Assert.Single(Dt.Rows.Cast<DataRow>())["IdConteneur"]);
            // Both closed containers count as leaving.
            Assert.True(Db.GetConteneurEnSortie(), Db.TextErreur);
            Assert.Equal(2, Dt.Rows.Count);
            // With 3 and 1 only TGHU0002 remains, the one saved with Import true; all three share
            // IdTypeMarchandise 3.
            Assert.True(Db.GetConteneurEnSortie(3, 1, Dt), Db.TextErreur);
            Assert.Equal(IdSortie, Assert.Single(Dt.Rows.Cast<DataRow>())["IdConteneur"]);
            // Every filter is unused except the text "0002", which matches TGHU0002 alone.
            Assert.True(Db.GetConteneur(DateTime.MinValue, DateTime.MinValue, 0, 0, 0, 0, 0, 0, 0, "0002"), Db.TextErreur);
            Assert.Equal(IdSortie, Assert.Single(Dt.Rows.Cast<DataRow>())["IdConteneur"]);

            // Un conteneur facturé quitte la liste des conteneurs sans facture.
            Assert.True(Db.GetConteneurSansFacture(0, 0, 0, DateTime.MinValue, DateTime.MinValue, 0, Dt), Db.TextErreur);
            // None of the three has an invoice yet.
            Assert.Equal(3, Dt.Rows.Count);
            // Rows[0] is whichever container the last query returned first; giving it invoice 9
            // leaves two without an invoice.
            Dt.Rows[0]["IdFacture"] = 9;
            Assert.True(Db.MAJConteneur(), Db.TextErreur);
            Assert.True(Db.GetConteneurSansFacture(0, 0, 0, DateTime.MinValue, DateTime.MinValue, 0, Dt), Db.TextErreur);
            Assert.Equal(2, Dt.Rows.Count);
            Assert.True(Db.GetConteneurFacture(9), Db.TextErreur);
            // Facture is not stored on the row; the query reports true for the container carrying
            // an invoice.
            Assert.Equal(true, Assert.Single(Dt.Rows.Cast<DataRow>())["Facture"]);

            // Une livraison pesée en entrée et pas en sortie est en sortie.
            DataTable Lv = Db.DsGlobal.Tables["Livraison"];
            // LV-1 has an entry weighing and no exit weighing; LV-2 has both.
            DataRow EnSortie = Base.Ligne(Lv, "NumLivraison", "LV-1", "IdPeseeEntree", 11, "DateLivraison", Jour);
            Base.Ligne(Lv, "NumLivraison", "LV-2", "IdPeseeEntree", 12, "IdPeseeSortie", 13, "DateLivraison", Jour);
            Assert.True(Db.MAJLivraison(), Db.TextErreur);
            Assert.True(Db.GetLivraisonEnSortie(), Db.TextErreur);
            // The result lands in the separate LivraisonEnSortie table, not in Livraison.
            Assert.Equal(EnSortie["IdLivraison"], Assert.Single(Db.DsGlobal.Tables["LivraisonEnSortie"].Rows.Cast<DataRow>())["IdLivraison"]);
            // All filters unused except the delivery number text, which selects LV-2.
            Assert.True(Db.GetLivraison(DateTime.MinValue, DateTime.MinValue, 0, 0, 0, 0, 0, 0, 0, "LV-2"), Db.TextErreur);
            Assert.Equal(13, Assert.Single(Lv.Rows.Cast<DataRow>())["IdPeseeSortie"]);
        }
    }
}
