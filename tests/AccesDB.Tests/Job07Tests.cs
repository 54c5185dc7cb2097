/*
 * Tests bons de commande, transport orders and transfer requests in ClAccesDB. NouveauBon and
 * NouvelOrdre add a row to a DsGlobal table, save it and return the key written back into the row.
 * Link tables then tie an order to a bon or to a request, and the Get methods follow those links
 * and join state labels. Other tests cover action history, treatment centres read by name, loading
 * states with their code check, and an update that matches no row and comes back as a concurrency
 * error.
 */
using System;
using System.Data;
using AccesDBWeldefen;
using Xunit;

namespace AccesDB.Tests
{
    /// <summary>
    /// Job 7 : bons de commande, ordres de transport, demandes de transfert et leurs listes.
    /// </summary>
    public class Job07Tests
    {
        /// <summary>
        /// Client 4 and state 1 are fixed, so later reads can check the joined client and state
        /// label.
        /// </summary>
        private static int NouveauBon(ClAccesDB Db, string NumVoyage, DateTime DateBC)
        {
            DataTable Dt = Db.DsGlobal.Tables["BonCommande"];
            DataRow Dr = Dt.NewRow();
            Dr["IdTypeBC"] = 1; Dr["IdEtatBC"] = 1; Dr["NumVoyage"] = NumVoyage;
            Dr["DateBonCommande"] = DateBC; Dr["IdClient"] = 4; Dr["TranspMultimodal"] = 1;
            Dt.Rows.Add(Dr);
            Assert.True(Db.MAJBonCommande(), Db.TextErreur);
            return (int)Dr["IdBonCommande"];
        }

        /// <summary>
        /// Each order gets a voyage derived from its number, so "OT-1" gives "V-OT-1", plus vehicle
        /// 9 and no client.
        /// </summary>
        private static int NouvelOrdre(ClAccesDB Db, string NumOT, DateTime DateEnl)
        {
            DataTable Dt = Db.DsGlobal.Tables["OrdreTransport"];
            DataRow Dr = Dt.NewRow();
            Dr["IdEtatOT"] = 1; Dr["NumOT"] = NumOT; Dr["NumVoyage"] = "V-" + NumOT;
            Dr["Poids"] = 1500m; Dr["DateEnlevement"] = DateEnl; Dr["IdVehicule"] = 9;
            Dt.Rows.Add(Dr);
            Assert.True(Db.MAJOrdreTransport(), Db.TextErreur);
            return (int)Dr["IdOT"];
        }

        [Fact]
        public void MAJBonCommande_MAJOrdreTransport_PuisGetBonComOrdreTrans()
        {
            var Db = Base.Nouvelle();
            int IdBC = NouveauBon(Db, "VOY-001", new DateTime(2024, 4, 2));
            int IdOT = NouvelOrdre(Db, "OT-1", new DateTime(2024, 4, 3));
            NouvelOrdre(Db, "OT-2", new DateTime(2024, 4, 3));
            // Only the first order is linked to the bon; OT-2 stays unlinked for the checks that
            // follow.
            DataTable Lien = Db.DsGlobal.Tables["BonCommandeOrdreTransport"];
            DataRow Dr = Lien.NewRow();
            Dr["IdBonCommande"] = IdBC; Dr["IdOT"] = IdOT;
            Lien.Rows.Add(Dr);
            Assert.True(Db.MAJBonComOrdreTrans(), Db.TextErreur);

            // The link row comes back with columns joined from both sides: NumOT and
            // DateEnlevement from the order, TypeBC and DateBonCommande from the bon.
            Assert.True(Db.GetBonComOrdreTrans(IdBC, 0), Db.TextErreur);
            DataRow Lu = Lien.Rows[0];
            Assert.Equal("OT-1", Lu["NumOT"]);
            Assert.Equal("Collecte", Lu["TypeBC"]);
            Assert.Equal(new DateTime(2024, 4, 2), Lu["DateBonCommande"]);
            Assert.Equal(new DateTime(2024, 4, 3), Lu["DateEnlevement"]);

            // Le filtre par bon de commande passe par le lien.
            Assert.True(Db.GetOrdreTransport(0, IdBC), Db.TextErreur);
            DataRow Ot = Db.DsGlobal.Tables["OrdreTransport"].Rows[0];
            Assert.Single(Db.DsGlobal.Tables["OrdreTransport"].Rows);
            Assert.Equal(4, Ot["IdClient"]);
            Assert.Equal("Planifié", Ot["EtatOT"]);
            // Changing the state key and rereading shows that EtatOT follows IdEtatOT: 1 reads
            // "Planifié" and 2 reads "Enlevé".
            Ot["IdEtatOT"] = 2;
            Assert.True(Db.MAJOrdreTransport(), Db.TextErreur);
            Assert.True(Db.GetOrdreTransport(IdOT), Db.TextErreur);
            Assert.Equal("Enlevé", Db.DsGlobal.Tables["OrdreTransport"].Rows[0]["EtatOT"]);

            Assert.True(Db.GetBonCommande(IdBC), Db.TextErreur);
            DataRow Bc = Db.DsGlobal.Tables["BonCommande"].Rows[0];
            Assert.Equal("En cours", Bc["EtatBonCommande"]);
            // TranspMultimodal reads back as the int 1 it was saved with.
            Assert.Equal(1, Bc["TranspMultimodal"]);
            Bc["IdEtatBC"] = 2;
            Assert.True(Db.MAJBonCommande(), Db.TextErreur);
            Assert.True(Db.GetBonCommande(IdBC), Db.TextErreur);
            Assert.Equal("Soldé", Db.DsGlobal.Tables["BonCommande"].Rows[0]["EtatBonCommande"]);

            // Les Verif : le voyage existe, le bon a un ordre et ne se supprime pas.
            Assert.True(Db.VerifNumVoyage("VOY-001").Reponse);
            Assert.False(Db.VerifNumVoyage("VOY-999").Reponse);
            Assert.True(Db.VerifBonCommande(0, "VOY-001").Reponse);
            Assert.False(Db.VerifBonCommande(IdBC, "VOY-001").Reponse);
            // The refusal text names the linked transport orders.
            ClAccesDB.RpseSQL Rp = Db.VerifSuppBonCommande(IdBC);
            Assert.False(Rp.Reponse);
            Assert.Contains("ordres de transport", Rp.Text);
            // With key 0, OT-2 reads as taken; OT-1 may still be deleted although a bon links to
            // it.
            Assert.True(Db.VerifOrdreTransport(0, "OT-2").Reponse);
            Assert.True(Db.VerifSuppOrdreTransport(IdOT).Reponse);
        }

        [Fact]
        public void GetBonCommande_RechercheParVoyageEtDates()
        {
            var Db = Base.Nouvelle();
            NouveauBon(Db, "VOY-A12", new DateTime(2024, 1, 10));
            int Fevrier = NouveauBon(Db, "VOY-B12", new DateTime(2024, 2, 10));

            // Un numéro contenu suffit ; une date de fin à MinValue laisse la borne ouverte.
            Assert.True(Db.GetBonCommande(0, 0, 0, -1, -1, "B1", new DateTime(2024, 2, 1), DateTime.MinValue), Db.TextErreur);
            Assert.Single(Db.DsGlobal.Tables["BonCommande"].Rows);
            Assert.Equal(Fevrier, Db.DsGlobal.Tables["BonCommande"].Rows[0]["IdBonCommande"]);
            // "12" is in both numbers, so it is the end bound alone that leaves a single row, the
            // earlier bon.
            Assert.True(Db.GetBonCommande(0, 0, 0, -1, -1, "12", DateTime.MinValue, new DateTime(2024, 1, 31)), Db.TextErreur);
            Assert.Single(Db.DsGlobal.Tables["BonCommande"].Rows);
            // Without arguments, GetBonCommandePesee fills the same BonCommande table with both
            // bons.
            Assert.True(Db.GetBonCommandePesee(), Db.TextErreur);
            Assert.Equal(2, Db.DsGlobal.Tables["BonCommande"].Rows.Count);
        }

        [Fact]
        public void DemandeTransTraitement_AvecOrdres_PuisListes()
        {
            var Db = Base.Nouvelle();
            int IdOT = NouvelOrdre(Db, "OT-1", new DateTime(2024, 5, 6));
            int Libre = NouvelOrdre(Db, "OT-2", new DateTime(2024, 5, 7));
            DataTable Dem = Db.DsGlobal.Tables["DemandeTransTraitement"];
            DataRow Dr = Dem.NewRow();
            // DateDemande is set from a text value, yet still matches the date ranges below.
            Dr["DateDemande"] = "2024-05-06"; Dr["CodeTransaction"] = "TR1";
            Dem.Rows.Add(Dr);
            Assert.True(Db.MAJDemandeTransTraitement(), Db.TextErreur);
            int IdDem = (int)Dr["IdDemTransTraitement"];

            DataTable Lien = Db.DsGlobal.Tables["OrdreTransportDemandeTransTraitement"];
            DataRow L = Lien.NewRow();
            L["IdOT"] = IdOT; L["IdDemTransTraitement"] = IdDem;
            Lien.Rows.Add(L);
            Assert.True(Db.MAJOrdreTransportDemTransTraitemant(), Db.TextErreur);
            // With 0 in first place and the request key in second, the linked order comes back
            // with its NumOT joined.
            Assert.True(Db.GetOrdreTransportDemTransTraitemant(0, IdDem), Db.TextErreur);
            Assert.Equal("OT-1", Lien.Rows[0]["NumOT"]);

            // Par ordre de transport, dans la table DemandeTransTraitement de DsGlobal.
            Assert.True(Db.GetDemandeTransTraitement(IdOT), Db.TextErreur);
            Assert.Equal("TR1", Dem.Rows[0]["CodeTransaction"]);
            Assert.True(Db.GetDemandeTransTraitement(Libre), Db.TextErreur);
            Assert.Empty(Dem.Rows);
            // Les dates données filtrent.
            Assert.True(Db.GetDemandeTransTraitement(0, 0, new DateTime(2024, 5, 7), DateTime.MinValue), Db.TextErreur);
            Assert.Empty(Dem.Rows);
            Assert.True(Db.GetDemandeTransTraitement(0, 0, new DateTime(2024, 5, 1), new DateTime(2024, 5, 31)), Db.TextErreur);
            Assert.Single(Dem.Rows);

            // Ordres pour une demande (sans demande) et en transfert (dans une demande).
            Assert.True(Db.GetOrdreTransportPrDemTransTrait(0, DateTime.MinValue, DateTime.MinValue), Db.TextErreur);
            Assert.Equal(Libre, Db.DsGlobal.Tables["OrdreTransport"].Rows[0]["IdOT"]);
            Assert.True(Db.GetOrdreTransportPrTrans(0, DateTime.MinValue, DateTime.MinValue), Db.TextErreur);
            Assert.Equal(IdOT, Db.DsGlobal.Tables["OrdreTransport"].Rows[0]["IdOT"]);
            // With open dates, zeros and empty strings, GetVHU returns both orders into the same
            // table.
            Assert.True(Db.GetVHU(DateTime.MinValue, DateTime.MinValue, 0, 0, 0, 0, 0, 0, "", ""), Db.TextErreur);
            Assert.Equal(2, Db.DsGlobal.Tables["OrdreTransport"].Rows.Count);
        }

        [Fact]
        public void MAJHistOrdreTransport_PuisGetHistEtCodeAction()
        {
            var Db = Base.Nouvelle();
            // A new base already holds action codes: the first reads "Création", and key 2, used
            // below, reads "Modification".
            Assert.True(Db.GetCodeAction(), Db.TextErreur);
            Assert.Equal("Création", Db.DsGlobal.Tables["CodeAction"].Rows[0]["Libelle"]);

            DataTable Hist = Db.DsGlobal.Tables["HistoriqueOrdreTransport"];
            DataRow Dr = Hist.NewRow();
            Dr["IdOT"] = 7; Dr["IdCodeAction"] = 2; Dr["Libelle"] = "Poids corrigé";
            Hist.Rows.Add(Dr);
            Assert.True(Db.MAJHistOrdreTransport(), Db.TextErreur);
            // The save writes the generated IdHistOT back into the row.
            Assert.True((int)Dr["IdHistOT"] > 0);
            // The date range is wide enough to hold the row just saved, whose time the test never
            // sets.
            Assert.True(Db.GetHistOrdreTransport(7, new DateTime(2000, 1, 1), new DateTime(2100, 1, 1)), Db.TextErreur);
            Assert.Equal("Modification", Hist.Rows[0]["CodeAction"]);
            Assert.Equal("Poids corrigé", Hist.Rows[0]["Libelle"]);
        }

        [Fact]
        public void CentreTraitement_LectureParNomApresLectureDesActifs()
        {
            var Db = Base.Nouvelle();
            // A centre points to a Personne, so the person is saved first to get its key; the
            // centre's name comes back from that person.
            DataRow P = Db.DsGlobal.Tables["Personne"].NewRow();
            P["Nom"] = "Centre Nord";
            Db.DsGlobal.Tables["Personne"].Rows.Add(P);
            Assert.True(Db.MAJPersonne(), Db.TextErreur);
            DataTable Dt = Db.DsGlobal.Tables["CentreTraitement"];
            DataRow C = Dt.NewRow();
            C["IdPersonne"] = P["IdPersonne"]; C["CodeID"] = "CN"; C["Interne"] = true;
            Dt.Rows.Add(C);
            Assert.True(Db.MAJCentreTraitement(), Db.TextErreur);
            Assert.True(Db.GetCentreTraitement((int)C["IdCentreTraitement"]), Db.TextErreur);
            // The centre is deactivated through the reread row, so the active-only read below has
            // nothing to return.
            Dt.Rows[0]["Actif"] = false;
            Assert.True(Db.MAJCentreTraitement(), Db.TextErreur);

            // Les actifs seuls, puis par nom : le filtre Actif de la lecture précédente ne reste pas.
            Assert.True(Db.GetCentreTraitement(0, 0, 1), Db.TextErreur);
            Assert.Empty(Dt.Rows);
            // The name search finds "Nord" inside the person's name and still returns the inactive
            // centre.
            Assert.True(Db.GetCentreTraitement("Nord", 0), Db.TextErreur);
            Assert.Equal("Centre Nord", Dt.Rows[0]["CentreTraitement"]);
            // Nothing refers to this centre, so it may be deleted.
            Assert.True(Db.VerifSuppCentreTraitement((int)Dt.Rows[0]["IdCentreTraitement"]).Reponse);
        }

        [Fact]
        public void MAJEtatChargement_SocieteEnCours_PuisGetEtatChargement()
        {
            var Db = Base.Nouvelle();
            // The first Societe row becomes DrSociete before Db.IdSociete is read for the new row.
            Job09Tests.Societe(Db);
            Db.DrSociete = Db.DsGlobal.Tables["Societe"].Rows[0];

            // Un objet neuf : aucun Get n'a encore donné ses colonnes à la table.
            Base.Ligne(Db.DsGlobal.Tables["EtatChargement"], "IdSociete", Db.IdSociete, "Code", "CHG", "Libelle", "En charge");
            Assert.True(Db.MAJEtatChargement(), Db.TextErreur);
            // The read without arguments returns just the row saved above, with its code CHG.
            Assert.True(Db.GetEtatChargement(), Db.TextErreur);
            Assert.Single(Db.DsGlobal.Tables["EtatChargement"].Rows);
            Assert.Equal("CHG", Db.DsGlobal.Tables["EtatChargement"].Rows[0]["Code"]);
        }

        [Fact]
        public void EtatChargement_VerifCode_EtModifSansLigne()
        {
            var Db = Base.Nouvelle();
            DataTable Dt = Db.DsGlobal.Tables["EtatChargement"];
            // No company is set here, and IdSociete is left out of the row.
            DataRow Dr = Dt.NewRow();
            Dr["Code"] = "CH"; Dr["Libelle"] = "Chargé";
            Dt.Rows.Add(Dr);
            Assert.True(Db.MAJEtatChargement(), Db.TextErreur);
            int Id = (int)Dr["IdEtatChargement"];
            Assert.True(Db.GetEtatChargement(1, 0), Db.TextErreur);
            Assert.Equal("Chargé", Dt.Rows[0]["Libelle"]);

            // Code pris par un autre état, libre pour lui-même.
            Assert.True(Db.VerifEtatChargement(0, "CH").Reponse);
            Assert.False(Db.VerifEtatChargement(Id, "CH").Reponse);
            // No row uses the new state, so it may be deleted.
            Assert.True(Db.VerifSuppEtatChargement(Id).Reponse);

            // Un ordre de transport absent : Ps_ModifOrdreTransport ne touche aucune ligne.
            DataTable Ot = Db.DsGlobal.Tables["OrdreTransport"];
            // A made-up row: AcceptChanges marks it Unchanged, so the NumOT edit turns it
            // Modified, and the save sends an update for key 99, which no stored order has.
            Ot.Rows.Add(Ot.NewRow());
            Ot.Rows[0]["IdOT"] = 99;
            Ot.AcceptChanges();
            Ot.Rows[0]["NumOT"] = "X";
            // The update that touches no row returns false and is reported through Erreur and a
            // TextErreur containing "Concurrency", not thrown.
            Assert.False(Db.MAJOrdreTransport());
            Assert.True(Db.Erreur);
            Assert.Contains("Concurrency", Db.TextErreur);
        }
    }
}
