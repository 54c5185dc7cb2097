/*
 * Tests the client side of ClAccesDB. A client is a person saved through Job02Tests.Personne, then
 * a Client row of society 1, so every client costs two saves in that order. Reads by id, by name,
 * by role and by due date refill the Client table of DsGlobal. Ids turns its rows into a sorted
 * key list, so results compare without relying on row order. Other tests cover civil documents
 * linked through ClientPieceCivile, the delete check on clients still named as payer, and
 * compositions per weighing direction.
 */
using System;
using System.Data;
using System.Linq;
using AccesDBWeldefen;
using Xunit;

namespace AccesDB.Tests
{
    /// <summary>
    /// Clients : un client est une personne d'une société ; ses pièces civiles, ses compositions,
    /// ses rôles de tiers payant et de revendeur.
    /// </summary>
    public class Job03Tests
    {
        /// <summary>Enregistre une personne puis son client par MAJClient et rend l'IdClient.</summary>
        internal static int Client(ClAccesDB Db, string Nom, params object[] Valeurs)
        {
            // Every client gets the first name Jean, which is why names read back as Dupont Jean
            // or Bernard Jean.
            int IdPersonne = Job02Tests.Personne(Db, Nom, "Jean");
            DataRow Dr = Base.Ligne(Db.DsGlobal.Tables["Client"], "IdPersonne", IdPersonne, "IdSociete", 1, "Actif", true);
            // Valeurs alternates column names and values and must hold an even count. They
            // override the defaults set just above, so Actif false replaces true.
            for (int i = 0; i < Valeurs.Length; i += 2) Dr[(string)Valeurs[i]] = Valeurs[i + 1];
            Assert.True(Db.MAJClient(), Db.TextErreur);
            return (int)Dr["IdClient"];
        }

        private static int[] Ids(DataTable Dt)
        {
            // Sorting the keys makes the comparisons independent of the order in which the query
            // returns rows.
            return Dt.Rows.Cast<DataRow>().Select(r => (int)r["IdClient"]).OrderBy(i => i).ToArray();
        }

        /// <summary>
        /// Creates a payer and a client, links the client to the payer by editing the row read
        /// back, then adds a civil document and checks the duplicate rule.
        /// </summary>
        [Fact]
        public void MAJClient_PuisGetClient()
        {
            var Db = Base.Nouvelle();
            int IdPayeur = Client(Db, "Bernard", "TiersPayant", true);
            int IdClient = Client(Db, "Dupont", "NumCptTier", "411DUP", "NbJour", 30);
            // Keys grow with insertion order, so the second client has the larger key.
            Assert.True(IdClient > IdPayeur);

            Assert.True(Db.GetClient(IdClient, 1, 1), Db.TextErreur);
            DataRow Lu = Db.DsGlobal.Tables["Client"].Rows[0];
            Assert.Equal("Dupont Jean", Lu["Client"]);
            Assert.Equal("411DUP", Lu["NumCptTier"]);
            // Editing the read row makes the next MAJClient an update; the reread then shows the
            // payer's full name as NomTiersPayant.
            Lu["IdTiersPayant"] = IdPayeur;
            Assert.True(Db.MAJClient(), Db.TextErreur);
            Assert.True(Db.GetClient(IdClient, 1, 1), Db.TextErreur);
            Assert.Equal("Bernard Jean", Db.DsGlobal.Tables["Client"].Rows[0]["NomTiersPayant"]);

            // Pièce civile du client.
            DataRow Piece = Base.Ligne(Db.DsGlobal.Tables["PieceCivile"], "IdTypePieceCiv", 2, "Numero", "12AB34567",
                "DateDelivrance", new DateTime(2020, 5, 4));
            // The document is saved on its own first, because the link row needs its generated
            // IdPieceCiv.
            Assert.True(Db.MAJPieceCivile(), Db.TextErreur);
            Base.Ligne(Db.DsGlobal.Tables["ClientPieceCivile"], "IdClient", IdClient, "IdPieceCiv", Piece["IdPieceCiv"]);
            Assert.True(Db.MAJClientPieceCivile(), Db.TextErreur);
            Assert.True(Db.GetClientPieceCivile(IdClient), Db.TextErreur);
            DataRow Pc = Db.DsGlobal.Tables["ClientPieceCivile"].Rows[0];
            // Document type 2 reads back as Passeport through the link, and the delivery date
            // survives the round trip.
            Assert.Equal("Passeport", Pc["TypePieceCivile"]);
            Assert.Equal(new DateTime(2020, 5, 4), Pc["DateDelivrance"]);

            // A lower-case name with id 0 still finds Dupont Jean; giving the client's own id
            // leaves it out.
            Assert.True(Db.VerifClient(0, 1, "dupont", "Jean", 1).Reponse);
            Assert.False(Db.VerifClient(IdClient, 1, "Dupont", "Jean", 1).Reponse);
            Assert.False(Db.Erreur);
        }

        /// <summary>
        /// A filtered read followed by a name search checks that the name search starts from fresh
        /// parameters.
        /// </summary>
        [Fact]
        public void GetClient_ParNom_IgnoreActifEtRoles()
        {
            var Db = Base.Nouvelle();
            int IdPayeur = Client(Db, "Bernard", "TiersPayant", true);
            int IdInactif = Client(Db, "Dupont", "Actif", false, "IdTiersPayant", IdPayeur);

            // Une recherche filtrée laisse @Actif, @IdTiersPayant et @IdRevendeur posés...
            Assert.True(Db.GetClient(0, 1, 1, -1, IdPayeur + 10, -1, IdPayeur + 10), Db.TextErreur);
            Assert.Empty(Db.DsGlobal.Tables["Client"].Rows);
            // ... que la recherche par nom ne doit pas reprendre.
            Assert.True(Db.GetClient("upon", 1), Db.TextErreur);
            Assert.Equal(new[] { IdInactif }, Ids(Db.DsGlobal.Tables["Client"]));
        }

        [Fact]
        public void GetRevendeurEtTiersPayant_SelonLeRole()
        {
            var Db = Base.Nouvelle();
            int IdRevendeur = Client(Db, "Garage", "Revendeur", true);
            int IdPayeur = Client(Db, "Assurance", "TiersPayant", true);
            int IdClient = Client(Db, "Dupont", "IdRevendeur", IdRevendeur);
            // An inactive reseller, so the read below shows GetRevendeur leaves inactive ones out.
            Client(Db, "Ancien", "Revendeur", true, "Actif", false);

            Assert.True(Db.GetRevendeur(1), Db.TextErreur);
            Assert.Equal(new[] { IdRevendeur }, Ids(Db.DsGlobal.Tables["Client"]));
            Assert.True(Db.GetTiersPayant(1), Db.TextErreur);
            Assert.Equal(new[] { IdPayeur }, Ids(Db.DsGlobal.Tables["Client"]));
            // Only the last filter is set to the reseller, leaving Dupont, the one client pointing
            // at it.
            Assert.True(Db.GetClient(0, 1, 1, -1, 0, -1, IdRevendeur), Db.TextErreur);
            Assert.Equal(new[] { IdClient }, Ids(Db.DsGlobal.Tables["Client"]));
            // This overload reads into the given table; society 2 has no clients, so the table
            // ends up empty.
            Assert.True(Db.GetClient(0, 2, -1, Db.DsGlobal.Tables["Client"]), Db.TextErreur);
            Assert.Empty(Db.DsGlobal.Tables["Client"].Rows);
        }

        [Fact]
        public void GetClientARelancer_SelonLEcheance()
        {
            var Db = Base.Nouvelle();
            int IdAncien = Client(Db, "Ancien");
            int IdRecent = Client(Db, "Recent");
            int IdLettre = Client(Db, "Lettre");
            DataTable Op = Db.DsGlobal.Tables["Operation"];
            // Three due dates: 40 days past, 10 days past, and 40 days past with a lettering code.
            Base.Ligne(Op, "IdClient", IdAncien, "Debit", 100m, "DateEch", DateTime.Today.AddDays(-40));
            Base.Ligne(Op, "IdClient", IdRecent, "Debit", 100m, "DateEch", DateTime.Today.AddDays(-10));
            Base.Ligne(Op, "IdClient", IdLettre, "Debit", 100m, "DateEch", DateTime.Today.AddDays(-40), "CLettrage", "A");
            Assert.True(Db.MAJOperation(), Db.TextErreur);

            // A window of 30 to 60 days keeps Ancien at 40 days. Recent at 10 days is too recent,
            // and Lettre stays out because its CLettrage is set.
            Assert.True(Db.GetClientARelancer(30, 60, 1), Db.TextErreur);
            Assert.Equal(new[] { IdAncien }, Ids(Db.DsGlobal.Tables["Client"]));
            // Une borne haute à 0 laisse la fenêtre ouverte.
            Assert.True(Db.GetClientARelancer(5, 0, 1), Db.TextErreur);
            // From 5 days with no upper bound, Recent at 10 days joins Ancien, while Lettre still
            // stays out.
            Assert.Equal(new[] { IdAncien, IdRecent }, Ids(Db.DsGlobal.Tables["Client"]));
        }

        [Fact]
        public void VerifSuppClient_LibreOuEncoreUtilise()
        {
            var Db = Base.Nouvelle();
            int IdPayeur = Client(Db, "Bernard", "TiersPayant", true);
            int IdClient = Client(Db, "Dupont", "IdTiersPayant", IdPayeur);

            // The payer is still named in another client's IdTiersPayant, so the delete is refused
            // with a text about tiers payant and Erreur stays false.
            ClAccesDB.RpseSQL Rp = Db.VerifSuppClient(IdPayeur);
            Assert.False(Rp.Reponse);
            Assert.Contains("tiers payant", Rp.Text);
            Assert.True(Db.VerifSuppClient(IdClient).Reponse);
            Assert.False(Db.Erreur);

            Assert.True(Db.GetClient(IdClient, 1, 1), Db.TextErreur);
            // Deleting the client that pointed at the payer frees the payer for deletion.
            Db.DsGlobal.Tables["Client"].Rows[0].Delete();
            Assert.True(Db.MAJClient(), Db.TextErreur);
            Assert.True(Db.VerifSuppClient(IdPayeur).Reponse);
        }

        [Fact]
        public void GetClientComposition_ParSensPesee()
        {
            var Db = Base.Nouvelle();
            int IdClient = Client(Db, "Dupont");
            // Directions 1 and 2 on the same weighing type give two separate rows for one client.
            Base.Ligne(Db.DsGlobal.Tables["ClientComposition"], "IdClient", IdClient, "IdTypePesee", 1, "IdSensPesee", 1, "IdComposition", 7);
            Base.Ligne(Db.DsGlobal.Tables["ClientComposition"], "IdClient", IdClient, "IdTypePesee", 1, "IdSensPesee", 2, "IdComposition", 8);
            Assert.True(Db.MAJClientComposition(), Db.TextErreur);

            // Le sens de pesée 2 (sortie) est un id, pas un booléen.
            Assert.True(Db.GetClientComposition(IdClient, 1, 2), Db.TextErreur);
            // Assert.Single checks the count and returns the row; the read adds the direction name
            // Sortie and the client's full name.
            DataRow Cc = Assert.Single(Db.DsGlobal.Tables["ClientComposition"].Rows.Cast<DataRow>());
            Assert.Equal(8, Cc["IdComposition"]);
            Assert.Equal("Sortie", Cc["SensPesee"]);
            Assert.Equal("Dupont Jean", Cc["Client"]);
            // Only composition 8 becomes 9; 7 is untouched, as the last read without direction
            // filter shows.
            Cc["IdComposition"] = 9;
            Assert.True(Db.MAJClientComposition(), Db.TextErreur);
            Assert.True(Db.GetClientComposition(IdClient), Db.TextErreur);
            Assert.Equal(new[] { 7, 9 }, Db.DsGlobal.Tables["ClientComposition"].Rows.Cast<DataRow>().Select(r => (int)r["IdComposition"]).OrderBy(i => i).ToArray());
        }
    }
}
