/*
 * Covers invoices and credit notes, their lines, the numbering counters, payment modes and how
 * payments are spread over invoices. The internal static helpers each stage one row, save it with
 * its MAJ call and return the key written back. They chain in order: a société, then a client of
 * it, then an accounting entry of that client, then a document on that entry. Job10Tests reuses
 * them. Read-back checks focus on values that the Get calls compute or join, such as document
 * type, due date, line totals and amount left to pay.
 */
using System;
using System.Data;
using System.Linq;
using AccesDBWeldefen;
using Xunit;

namespace AccesDB.Tests
{
    /// <summary>
    /// Factures et règlements : pièces, lignes, avoirs, numéros, modes de règlement et
    /// répartition des règlements sur les factures.
    /// </summary>
    public class Job09Tests
    {
        // Une société neuve, rendue par sa clé.
        internal static int Societe(ClAccesDB Db)
        {
            // An empty row is enough for MAJSociete, which fills in the key.
            DataRow Dr = Db.DsGlobal.Tables["Societe"].NewRow();
            Db.DsGlobal.Tables["Societe"].Rows.Add(Dr);
            Assert.True(Db.MAJSociete(), Db.TextErreur);
            return (int)Dr["IdSociete"];
        }

        // Un client de la société, rendu par sa clé.
        internal static int Client(ClAccesDB Db, int IdSociete, string NumCptTier)
        {
            DataRow Dr = Db.DsGlobal.Tables["Client"].NewRow();
            Dr["IdSociete"] = IdSociete;
            Dr["NumCptTier"] = NumCptTier;
            Db.DsGlobal.Tables["Client"].Rows.Add(Dr);
            Assert.True(Db.MAJClient(), Db.TextErreur);
            return (int)Dr["IdClient"];
        }

        // Une écriture du client, rendue par sa clé.
        internal static int Operation(ClAccesDB Db, int IdClient, decimal Debit, decimal Credit, DateTime DateOp, DateTime DateEch)
        {
            DataRow Dr = Db.DsGlobal.Tables["Operation"].NewRow();
            Dr["IdClient"] = IdClient;
            // The piece number is built from the client key, so every entry of one client carries
            // the same number.
            Dr["NumPiece"] = "P" + IdClient;
            Dr["Debit"] = Debit;
            Dr["Credit"] = Credit;
            Dr["DateOp"] = DateOp;
            Dr["DateEch"] = DateEch;
            // A debit entry gets type 1, any other entry type 3. Type 1 reads back as "Facture" in
            // Job10Tests, and it is the type whose journal code the export test clears.
            Dr["IdTypeEcriture"] = Debit > 0 ? 1 : 3;
            Db.DsGlobal.Tables["Operation"].Rows.Add(Dr);
            Assert.True(Db.MAJOperation(), Db.TextErreur);
            return (int)Dr["IdOperation"];
        }

        // Une pièce (IdTypeFacture 1 facture, 4 avoir) du client sur son écriture.
        internal static int Facture(ClAccesDB Db, int IdClient, int IdOperation, int IdTypeFacture, string NumFacture, decimal MntTTC)
        {
            DataRow Dr = Db.DsGlobal.Tables["Facture"].NewRow();
            Dr["IdClient"] = IdClient;
            Dr["IdOperation"] = IdOperation;
            Dr["IdTypeFacture"] = IdTypeFacture;
            Dr["NumFacture"] = NumFacture;
            // HT and TVA are derived from TTC at 20 percent with no rounding: 120 gives 100 HT and
            // 20 TVA; 10 gives 8.333… HT.
            Dr["MntHT"] = MntTTC / 1.2m;
            Dr["MntTVA"] = MntTTC - MntTTC / 1.2m;
            Dr["MntTTC"] = MntTTC;
            Db.DsGlobal.Tables["Facture"].Rows.Add(Dr);
            Assert.True(Db.MAJFacture(), Db.TextErreur);
            return (int)Dr["IdFacture"];
        }

        [Fact]
        public void MAJFacture_PuisGetFacture()
        {
            var Db = Base.Nouvelle();
            int IdClient = Client(Db, Societe(Db), "411C1");
            int IdOp = Operation(Db, IdClient, 120m, 0m, new DateTime(2026, 3, 2), new DateTime(2026, 4, 1));
            int IdFacture = Facture(Db, IdClient, IdOp, 1, "F0001", 120m);
            Assert.True(IdFacture > 0);

            // One line of 4 at 25 with no discount at 20 percent, whose totals are checked after
            // reading back.
            DataRow Ligne = Db.DsGlobal.Tables["FactureDetail"].NewRow();
            Ligne["IdFacture"] = IdFacture;
            Ligne["Libelle"] = "Ferraille";
            Ligne["PrixUnitaire"] = 25m;
            Ligne["Quantite"] = 4m;
            Ligne["MntRemise"] = 0m;
            Ligne["TauxTVA"] = 20m;
            Ligne["Systeme"] = 0;
            Ligne["LgCommentaire"] = 0;
            Ligne["NumLigne"] = 1;
            Db.DsGlobal.Tables["FactureDetail"].Rows.Add(Ligne);
            Assert.True(Db.MAJFactureDetail(), Db.TextErreur);
            Assert.True((int)Ligne["IdFactureDetail"] > 0);

            // La surcharge à cinq ids remplit la table "Facture".
            Db.DsGlobal.Tables["Operation"].Clear();
            // Client and document type 1 are the only filters used; the other three ids are 0.
            Assert.True(Db.GetFacture(0, IdClient, 0, 1, 0), Db.TextErreur);
            DataRow Lu = Db.DsGlobal.Tables["Facture"].Rows[0];
            Assert.Equal("F0001", Lu["NumFacture"]);
            // TypeFacture is not stored on the row; type 1 reads back as "Facture".
            Assert.Equal("Facture", Lu["TypeFacture"]);
            // DateEch comes from the entry the invoice was saved on: due 1 April 2026.
            Assert.Equal(new DateTime(2026, 4, 1), Lu["DateEch"]);
            Assert.Equal(0, Db.DsGlobal.Tables["Operation"].Rows.Count);

            Lu["NoteFacture"] = "Payable à réception";
            Assert.True(Db.MAJFacture(), Db.TextErreur);
            // The two-id overload reads the invoice back to prove the note was saved.
            Assert.True(Db.GetFacture(IdClient, IdFacture), Db.TextErreur);
            Assert.Equal("Payable à réception", Db.DsGlobal.Tables["Facture"].Rows[0]["NoteFacture"]);

            Assert.True(Db.GetFactureDetail(IdFacture), Db.TextErreur);
            DataRow Det = Db.DsGlobal.Tables["FactureDetail"].Rows[0];
            // Totals are computed on read: 25 × 4 less 0 discount is 100 HT, and 20 percent TVA
            // brings it to 120 TTC.
            Assert.Equal(100m, Det["MntHT"]);
            Assert.Equal(120m, Det["MntTTC"]);

            // Le numéro pris répond 1, un numéro libre 0.
            var Pris = Db.VerifNumFacture("F0001");
            Assert.True(Pris.Reponse);
            Assert.False(Db.VerifNumFacture("F0002").Reponse);
            // Taken and free numbers also get different texts, not only different flags.
            Assert.NotEqual(Pris.Text, Db.VerifNumFacture("F0002").Text);
        }

        [Fact]
        public void MAJReglement_PuisFactureNonReglee()
        {
            var Db = Base.Nouvelle();
            int IdClient = Client(Db, Societe(Db), "411C1");
            int IdOpFac = Operation(Db, IdClient, 120m, 0m, new DateTime(2026, 3, 2), new DateTime(2026, 4, 1));
            int IdFacture = Facture(Db, IdClient, IdOpFac, 1, "F0001", 120m);
            // The payment is a credit entry of 50 for the same client.
            int IdOpRegl = Operation(Db, IdClient, 0m, 50m, new DateTime(2026, 3, 20), new DateTime(2026, 3, 20));

            DataRow Regl = Db.DsGlobal.Tables["Reglement"].NewRow();
            Regl["IdOperation"] = IdOpRegl;
            // 41.67 HT plus the 8.33 TVA saved below make the 50 paid.
            Regl["MntHT"] = 41.67m;
            Db.DsGlobal.Tables["Reglement"].Rows.Add(Regl);
            Assert.True(Db.MAJReglement(), Db.TextErreur);
            int IdReglement = (int)Regl["IdReglement"];

            DataRow Det = Db.DsGlobal.Tables["ReglementDetail"].NewRow();
            Det["IdReglement"] = IdReglement;
            // The detail points at the invoice's accounting entry, not at the invoice key; the
            // read-back still finds F0001 through it.
            Det["IdOperation"] = IdOpFac;
            Det["MontantRegle"] = 50m;
            Db.DsGlobal.Tables["ReglementDetail"].Rows.Add(Det);
            Assert.True(Db.MAJReglementDetail(), Db.TextErreur);
            int IdReglDetail = (int)Det["IdReglDetail"];

            DataRow Tva = Db.DsGlobal.Tables["ReglementTVA"].NewRow();
            Tva["IdReglDetail"] = IdReglDetail;
            Tva["IdTVA"] = 1;
            Tva["MntTVA"] = 8.33m;
            Db.DsGlobal.Tables["ReglementTVA"].Rows.Add(Tva);
            Assert.True(Db.MAJReglementTVA(), Db.TextErreur);

            Assert.True(Db.GetReglement(IdReglement, true), Db.TextErreur);
            // Credit is not set on the payment row; it comes from the payment's entry, 50.
            Assert.Equal(50m, Db.DsGlobal.Tables["Reglement"].Rows[0]["Credit"]);
            Assert.True(Db.GetReglementDetail(IdReglement), Db.TextErreur);
            Assert.Equal("F0001", Db.DsGlobal.Tables["ReglementDetail"].Rows[0]["NumFacture"]);
            // Left to pay is 120 TTC less the 50 allocated, so 70.
            Assert.Equal(70m, Db.DsGlobal.Tables["ReglementDetail"].Rows[0]["ResteARegler"]);
            Assert.True(Db.GetReglementTVA(IdReglement), Db.TextErreur);
            Assert.Equal(8.33m, Db.DsGlobal.Tables["ReglementTVA"].Rows[0]["MntTVA"]);

            // La facture reste due de 70 ; réglée en entier, elle sort de la liste.
            Assert.True(Db.GetFactureNonReglee(IdClient), Db.TextErreur);
            // GetFactureNonReglee fills the ReglementDetail table, not Facture.
            DataRow Due = Db.DsGlobal.Tables["ReglementDetail"].Rows[0];
            Assert.Equal(IdFacture, Due["IdFacture"]);
            Assert.Equal(70m, Due["ResteARegler"]);

            Assert.True(Db.GetReglementDetail(IdReglement), Db.TextErreur);
            // Allocating the full 120 leaves nothing to pay, so the invoice drops out of the list.
            Db.DsGlobal.Tables["ReglementDetail"].Rows[0]["MontantRegle"] = 120m;
            Assert.True(Db.MAJReglementDetail(), Db.TextErreur);
            Assert.True(Db.GetFactureNonReglee(IdClient), Db.TextErreur);
            Assert.Equal(0, Db.DsGlobal.Tables["ReglementDetail"].Rows.Count);

            // Le règlement supprimé emporte sa répartition : la facture redevient due.
            Assert.True(Db.GetReglement(IdReglement, true), Db.TextErreur);
            // Deleting the payment also removes its allocation, as the next check shows.
            Db.DsGlobal.Tables["Reglement"].Rows[0].Delete();
            Assert.True(Db.MAJReglement(), Db.TextErreur);
            Assert.True(Db.GetFactureNonReglee(IdClient), Db.TextErreur);
            // With no allocation left, the whole 120 is due again.
            Assert.Equal(120m, Db.DsGlobal.Tables["ReglementDetail"].Rows[0]["ResteARegler"]);
        }

        [Fact]
        public void GetFactureNonReglee_ParSocieteSansVider()
        {
            var Db = Base.Nouvelle();
            int IdSocA = Societe(Db), IdSocB = Societe(Db);
            int IdClientA = Client(Db, IdSocA, "411A"), IdClientB = Client(Db, IdSocB, "411B");
            Facture(Db, IdClientA, Operation(Db, IdClientA, 10m, 0m, new DateTime(2026, 1, 5), new DateTime(2026, 2, 5)), 1, "A1", 10m);
            Facture(Db, IdClientB, Operation(Db, IdClientB, 20m, 0m, new DateTime(2026, 1, 5), new DateTime(2026, 2, 5)), 1, "B1", 20m);

            // La société passée filtre ; sans vider, le second appel s'ajoute au premier.
            Assert.True(Db.GetFactureNonReglee(0, IdSocA, true), Db.TextErreur);
            Assert.Equal(1, Db.DsGlobal.Tables["ReglementDetail"].Rows.Count);
            Assert.Equal("A1", Db.DsGlobal.Tables["ReglementDetail"].Rows[0]["NumFacture"]);
            // false keeps A1 and appends B1, giving two rows.
            Assert.True(Db.GetFactureNonReglee(0, IdSocB, false), Db.TextErreur);
            Assert.Equal(2, Db.DsGlobal.Tables["ReglementDetail"].Rows.Count);
        }

        [Fact]
        public void GetNumFacture_GetNumAvoir_CompteursDistincts()
        {
            var Db = Base.Nouvelle();
            int IdSociete = Societe(Db);

            // A new société's counters start at 1, and each call hands out the next number: 1,
            // then 2.
            Assert.Equal(1, Db.GetNumFacture(IdSociete));
            Assert.Equal(2, Db.GetNumFacture(IdSociete));
            // Credit notes have their own counter, which still starts at 1 after two invoice
            // numbers.
            Assert.Equal(1, Db.GetNumAvoir(IdSociete));
            Assert.False(Db.Erreur, Db.TextErreur);
            Assert.True(Db.GetSociete(), Db.TextErreur);
            // The société row keeps the last number handed out by each counter.
            Assert.Equal(2, Db.DsGlobal.Tables["Societe"].Rows[0]["NumFacture"]);
            Assert.Equal(1, Db.DsGlobal.Tables["Societe"].Rows[0]["NumAvoir"]);
        }

        [Fact]
        public void Filtres_SuivieAvoirEtSansAvoir()
        {
            var Db = Base.Nouvelle();
            int IdClient = Client(Db, Societe(Db), "411C1");
            int IdFacMars = Facture(Db, IdClient, Operation(Db, IdClient, 10m, 0m, new DateTime(2026, 3, 1), new DateTime(2026, 4, 1)), 1, "F1", 10m);
            int IdFacMai = Facture(Db, IdClient, Operation(Db, IdClient, 30m, 0m, new DateTime(2026, 5, 1), new DateTime(2026, 6, 1)), 1, "F2", 30m);
            int IdAvoir = Facture(Db, IdClient, Operation(Db, IdClient, 0m, 10m, new DateTime(2026, 5, 2), new DateTime(2026, 5, 2)), 4, "AV1", 10m);
            // Rows[0] is F1, the first document saved in this new table, and carrier 7 is set on
            // it alone.
            Db.DsGlobal.Tables["Facture"].Rows[0]["IdTransporteur"] = 7;
            Assert.True(Db.MAJFacture(), Db.TextErreur);

            DataRow Lien = Db.DsGlobal.Tables["FactureAvoir"].NewRow();
            Lien["IdFacture"] = IdFacMars;
            Lien["IdAvoir"] = IdAvoir;
            Db.DsGlobal.Tables["FactureAvoir"].Rows.Add(Lien);
            Assert.True(Db.MAJFactureAvoir(), Db.TextErreur);
            Assert.True(Db.GetFactureAvoir(IdFacMars, 0), Db.TextErreur);
            Assert.Equal("AV1", Db.DsGlobal.Tables["FactureAvoir"].Rows[0]["NumFacture"]);

            // Les pièces d'une période, d'un transporteur ; une borne de fin absente est ouverte.
            DataTable Dt = Db.DsGlobal.Tables["Facture"];
            // Client, type 1 and 1 April to 31 December: F1 of March falls outside, and AV1 is
            // type 4, so only F2 is left.
            Assert.True(Db.GetFactureSuivie(IdClient, 0, 1, 0, new DateTime(2026, 4, 1), new DateTime(2026, 12, 31)), Db.TextErreur);
            Assert.Equal("F2", Assert.Single(Dt.Rows.Cast<DataRow>())["NumFacture"]);
            // Carrier 7 over the whole year selects F1 alone.
            Assert.True(Db.GetFactureSuivie(0, 7, 0, 0, new DateTime(2026, 1, 1), new DateTime(2026, 12, 31)), Db.TextErreur);
            Assert.Equal("F1", Assert.Single(Dt.Rows.Cast<DataRow>())["NumFacture"]);
            // From 1 May with an open end, AV1 is the only credit note.
            Assert.True(Db.GetAvoir(0, IdClient, new DateTime(2026, 5, 1), DateTime.MinValue, 0, Dt), Db.TextErreur);
            Assert.Equal("AV1", Assert.Single(Dt.Rows.Cast<DataRow>())["NumFacture"]);

            // La facture qui a un avoir n'est plus « sans avoir ».
            Assert.True(Db.GetFactureSansAvoir(IdClient, 0), Db.TextErreur);
            // F1 has its credit note, and AV1 is itself a credit note, so F2 is the only row.
            Assert.Equal(IdFacMai, Assert.Single(Dt.Rows.Cast<DataRow>())["IdFacture"]);
        }

        [Fact]
        public void MAJModeReglement_FiltreActif()
        {
            var Db = Base.Nouvelle();
            DataTable Dt = Db.DsGlobal.Tables["ModeReglement"];
            // One active mode and one inactive mode, saved in that order.
            foreach (bool Actif in new[] { true, false })
            {
                DataRow Dr = Dt.NewRow();
                Dr["Libelle"] = Actif ? "Chèque" : "Traite";
                Dr["Systeme"] = 0;
                Dr["Actif"] = Actif;
                Dt.Rows.Add(Dr);
            }
            Assert.True(Db.MAJModeReglement(), Db.TextErreur);
            Assert.True((int)Dt.Rows[1]["IdModeReglement"] > (int)Dt.Rows[0]["IdModeReglement"]);

            // 1 keeps active modes only; -1 returns both.
            Assert.True(Db.GetModeReglement(0, 1), Db.TextErreur);
            Assert.Equal("Chèque", Assert.Single(Dt.Rows.Cast<DataRow>())["Libelle"]);
            Assert.True(Db.GetModeReglement(0, -1), Db.TextErreur);
            Assert.Equal(2, Dt.Rows.Count);
        }

        [Fact]
        public void ModifFactureSansLigne_Erreur()
        {
            var Db = Base.Nouvelle();
            DataTable Dt = Db.DsGlobal.Tables["Facture"];
            // An empty invoice row with a key of 99 that was never saved. AcceptChanges turns the
            // later edit into an update of that missing invoice instead of an insert.
            Dt.Rows.Add(Dt.NewRow());
            Dt.Rows[0]["IdFacture"] = 99;
            Dt.AcceptChanges();
            Dt.Rows[0]["NoteFacture"] = "Autre";

            // Ps_ModifFacture ne touche aucune ligne : l'appel rend false et garde le message.
            Assert.False(Db.MAJFacture());
            Assert.True(Db.Erreur);
            Assert.Contains("Concurrency", Db.TextErreur);
        }
    }
}
