/*
 * Tests the carrier, driver and vehicle side of ClAccesDB with local helpers. Each helper adds a
 * row through Ajout, saves it with the matching MAJ method and returns the key written back into
 * the row. A carrier or driver needs its person saved first. Link rows in TransporteurChauffeur,
 * TransporteurVehicule and TransporteurContenant need the keys of both sides, so saves run in that
 * order. Reads refill the DsGlobal tables with joined names and apply active and carrier filters,
 * and delete checks refuse records still linked. The last tests cover vehicles still in a delivery
 * and deleting a link that was never stored.
 */
using System;
using System.Data;
using AccesDBWeldefen;
using Xunit;

namespace AccesDB.Tests
{
    /// <summary>
    /// Transporteurs, chauffeurs et véhicules.
    /// </summary>
    public class Job04Tests
    {
        // Une Personne enregistrée par MAJPersonne ; rend sa clé.
        static int Personne(ClAccesDB Db, string Nom, string Prenom)
        {
            // Unlike Job02Tests.Personne, no title is set; PersPhysique is 0 when the first name
            // is null.
            DataRow Dr = Db.DsGlobal.Tables["Personne"].NewRow();
            Dr["Nom"] = Nom;
            Dr["Prenom"] = Prenom;
            Dr["PersPhysique"] = Prenom == null ? 0 : 1;
            Db.DsGlobal.Tables["Personne"].Rows.Add(Dr);
            Assert.True(Db.MAJPersonne(), Db.TextErreur);
            return (int)Dr["IdPersonne"];
        }

        static DataRow Ajout(ClAccesDB Db, string Table, params object[] NomsValeurs)
        {
            DataRow Dr = Db.DsGlobal.Tables[Table].NewRow();
            // NomsValeurs alternates column names and values and must hold an even count; the row
            // joins the table only after every value is set.
            for (int i = 0; i < NomsValeurs.Length; i += 2) Dr[(string)NomsValeurs[i]] = NomsValeurs[i + 1];
            Db.DsGlobal.Tables[Table].Rows.Add(Dr);
            return Dr;
        }

        static int Transporteur(ClAccesDB Db, string Nom)
        {
            // The carrier's person has no first name, so it is a legal entity; the receipt number
            // is built from the name.
            DataRow Dr = Ajout(Db, "Transporteur", "IdPersonne", Personne(Db, Nom, null), "IdSociete", 1,
                "NumRecepisse", "R-" + Nom, "DateLimiteValid", new DateTime(2027, 6, 30), "IdModeTransport", 1);
            Assert.True(Db.MAJTransporteur(), Db.TextErreur);
            return (int)Dr["IdTransporteur"];
        }

        static int Chauffeur(ClAccesDB Db, string Nom, string Prenom, int IdTransporteur)
        {
            // Personne runs first, so the driver row receives an existing person key.
            DataRow Dr = Ajout(Db, "Chauffeur", "IdPersonne", Personne(Db, Nom, Prenom),
                "IdTransporteur", IdTransporteur, "IdSociete", 1);
            Assert.True(Db.MAJChauffeur(), Db.TextErreur);
            return (int)Dr["IdChauffeur"];
        }

        static int Vehicule(ClAccesDB Db, string Immatriculation, int IdMarque, int IdGenre = 0, int IdCategorie = 0)
        {
            // Genre and category default to 0 when not given; the weight keeps a decimal fraction
            // that the first test reads back.
            DataRow Dr = Ajout(Db, "Vehicule", "IdSociete", 1, "IdMarqueVehicule", IdMarque, "IdGenreVehicule", IdGenre,
                "IdCategorieVehicule", IdCategorie, "Modele", "Semi",
                "Poids", 14500.5m, "Immatriculation", Immatriculation, "Epave", false, "CarteGrise", true);
            Assert.True(Db.MAJVehicule(), Db.TextErreur);
            return (int)Dr["IdVehicule"];
        }

        /// <summary>
        /// Builds a carrier with a driver, a vehicle and a container, links them, and checks the
        /// joined names each Get returns.
        /// </summary>
        [Fact]
        public void MAJTransporteurChauffeurVehicule_PuisGet()
        {
            var Db = Base.Nouvelle();
            // Transport modes are read without any being saved here, and Route is expected first.
            Assert.True(Db.GetModeTransport(), Db.TextErreur);
            Assert.Equal("Route", Db.DsGlobal.Tables["ModeTransport"].Rows[0]["Libelle"]);

            DataRow Marque = Ajout(Db, "MarqueVehicule", "Libelle", "Marque A");
            DataRow Genre = Ajout(Db, "GenreVehicule", "Libelle", "Tracteur");
            DataRow Categorie = Ajout(Db, "CategorieVehicule", "Libelle", "Poids lourd");
            // The && chain stops at the first failed save, so TextErreur belongs to that save.
            Assert.True(Db.MAJMarqueVehicule() && Db.MAJGenreVehicule() && Db.MAJCategorieVehicule(), Db.TextErreur);
            int IdT = Transporteur(Db, "Transports Martin");
            int IdC = Chauffeur(Db, "Durand", "Paul", IdT);
            int IdV = Vehicule(Db, "AB-123-CD", (int)Marque["IdMarqueVehicule"], (int)Genre["IdGenreVehicule"],
                (int)Categorie["IdCategorieVehicule"]);
            Assert.True(IdT > 0 && IdC > 0 && IdV > 0);

            // Les liens du transporteur : son chauffeur (table TransporteurChauffeur de DsGlobal)
            // et son véhicule conduit par ce chauffeur.
            Ajout(Db, "TransporteurChauffeur", "IdTransporteur", IdT, "IdChauffeur", IdC);
            Assert.True(Db.MAJTransporteurChauffeur(), Db.TextErreur);
            // The vehicle link also names the driver, which is how GetVehicule later reports
            // IdChauffeur and Chauffeur.
            Ajout(Db, "TransporteurVehicule", "IdTransporteur", IdT, "IdVehicule", IdV, "IdChauffeur", IdC);
            Assert.True(Db.MAJTransporteurVehicule(), Db.TextErreur);
            // The container is saved before its link row needs IdContenant.
            DataRow Benne = Ajout(Db, "Contenant", "IdSociete", 1, "NumContenant", "B-12");
            Assert.True(Db.MAJContenant(), Db.TextErreur);
            Ajout(Db, "TransporteurContenant", "IdTransporteur", IdT, "IdContenant", Benne["IdContenant"]);
            Assert.True(Db.MAJTransporteurContenant(), Db.TextErreur);

            Assert.True(Db.GetTransporteur(), Db.TextErreur);
            DataRow T = Db.DsGlobal.Tables["Transporteur"].Rows[0];
            Assert.Equal("Transports Martin", T["Transporteur"]);
            Assert.Equal(new DateTime(2027, 6, 30), T["DateLimiteValid"]);
            Assert.True((bool)T["Actif"]);

            Assert.True(Db.GetTransporteurChauffeur(), Db.TextErreur);
            DataRow TC = Db.DsGlobal.Tables["TransporteurChauffeur"].Rows[0];
            Assert.Equal("Transports Martin", TC["Transporteur"]);
            Assert.Equal("Durand Paul", TC["Chauffeur"]);

            Assert.True(Db.GetTransporteurVehicule(), Db.TextErreur);
            DataRow TV = Db.DsGlobal.Tables["TransporteurVehicule"].Rows[0];
            Assert.Equal("Marque A", TV["Marque"]);
            Assert.Equal("Durand Paul", TV["Chauffeur"]);
            Assert.Equal(14500.5m, TV["Poids"]);

            // Filtering by IdT finds the vehicle through its link row and brings genre and
            // category names with it.
            Assert.True(Db.GetVehicule(0, IdT, 0), Db.TextErreur);
            DataRow V = Db.DsGlobal.Tables["Vehicule"].Rows[0];
            Assert.Equal(IdC, V["IdChauffeur"]);
            Assert.Equal("Durand Paul", V["Chauffeur"]);
            Assert.True((bool)V["CarteGrise"]);
            Assert.Equal("Tracteur", V["GenreVehicule"]);
            Assert.Equal("Poids lourd", V["CategorieVehicule"]);

            Assert.True(Db.GetTransporteurContenant(), Db.TextErreur);
            Assert.Equal("B-12", Db.DsGlobal.Tables["TransporteurContenant"].Rows[0]["NumContenant"]);

            // This overload reads into the table given last; IdT with 1 keeps the carrier's active
            // drivers.
            Assert.True(Db.GetChauffeur(0, 0, IdT, 1, Db.DsGlobal.Tables["Chauffeur"]), Db.TextErreur);
            Assert.Equal("Transports Martin", Db.DsGlobal.Tables["Chauffeur"].Rows[0]["Transporteur"]);

            // Le transporteur tient à ses chauffeurs et véhicules : pas de suppression.
            var Rp = Db.VerifSuppTransporteur(IdT);
            Assert.False(Rp.Erreur);
            Assert.False(Rp.Reponse);
            Assert.Contains("véhicules", Rp.Text);
        }

        [Fact]
        public void GetChauffeur_FiltresEtRechercheParNom()
        {
            var Db = Base.Nouvelle();
            int IdT = Transporteur(Db, "Transports Martin");
            int IdC1 = Chauffeur(Db, "Durand", "Paul", IdT);
            Chauffeur(Db, "Dupuis", "Marc", IdT);
            Chauffeur(Db, "Petit", "Luc", Transporteur(Db, "Autre"));

            // Dupuis quitte le transporteur : Actif à 0 par MAJChauffeur.
            Assert.True(Db.GetChauffeur(0, 0, 0, -1, Db.DsGlobal.Tables["Chauffeur"]), Db.TextErreur);
            Assert.Equal(3, Db.DsGlobal.Tables["Chauffeur"].Rows.Count);
            // Select takes a filter expression; editing the found row makes the next MAJChauffeur
            // an update.
            Db.DsGlobal.Tables["Chauffeur"].Select("Nom = 'Dupuis'")[0]["Actif"] = false;
            Assert.True(Db.MAJChauffeur(), Db.TextErreur);

            // Without arguments only active drivers come back: 3 minus Dupuis gives 2.
            Assert.True(Db.GetChauffeur(), Db.TextErreur);
            Assert.Equal(2, Db.DsGlobal.Tables["Chauffeur"].Rows.Count);
            // Carrier IdT with 1 leaves only Paul: Dupuis is inactive and Petit belongs to another
            // carrier.
            Assert.True(Db.GetChauffeur(0, 0, IdT, 1, Db.DsGlobal.Tables["Chauffeur"]), Db.TextErreur);
            Assert.Equal(IdC1, Db.DsGlobal.Tables["Chauffeur"].Rows[0]["IdChauffeur"]);
            Assert.Single(Db.DsGlobal.Tables["Chauffeur"].Rows);

            // Après une lecture des inactifs, la recherche par nom rend actifs et inactifs.
            Assert.True(Db.GetChauffeur(0, 0, 0, 0, Db.DsGlobal.Tables["Chauffeur"]), Db.TextErreur);
            Assert.Single(Db.DsGlobal.Tables["Chauffeur"].Rows);
            // Du matches Durand and Dupuis, so the name search does not keep the earlier 0 filter.
            Assert.True(Db.GetChauffeur("Du", 0), Db.TextErreur);
            Assert.Equal(2, Db.DsGlobal.Tables["Chauffeur"].Rows.Count);

            // Le même principe pour les transporteurs : un nom qui les contient.
            Assert.True(Db.GetTransporteur("Martin"), Db.TextErreur);
            Assert.Single(Db.DsGlobal.Tables["Transporteur"].Rows);
        }

        /// <summary>
        /// Checks plate duplicates, the delete checks on linked and free records, and the active
        /// filter of GetVehicule.
        /// </summary>
        [Fact]
        public void Vehicule_VerifEtSuppression()
        {
            var Db = Base.Nouvelle();
            int IdT = Transporteur(Db, "Transports Martin");
            int IdV1 = Vehicule(Db, "AB-123-CD", 0);
            int IdV2 = Vehicule(Db, "EF-456-GH", 0);
            Ajout(Db, "TransporteurVehicule", "IdTransporteur", IdT, "IdVehicule", IdV1);
            Assert.True(Db.MAJTransporteurVehicule(), Db.TextErreur);

            // L'immatriculation est déjà prise par un autre véhicule, pas par lui-même.
            var Rp = Db.VerifVehicule(0, "ab-123-cd");
            Assert.True(Rp.Reponse);
            Assert.Equal(IdV1, Rp.IdEnregistrement);
            // The vehicle's own id leaves it out, so no duplicate is reported.
            Assert.False(Db.VerifVehicule(IdV1, "AB-123-CD").Reponse);

            // Le véhicule lié ne se supprime pas, l'autre si.
            Assert.False(Db.VerifSuppVehicule(IdV1).Reponse);
            Assert.True(Db.VerifSuppVehicule(IdV2).Reponse);
            // A driver just created has no links, so its delete is allowed.
            Assert.True(Db.VerifSuppChauffeur(Chauffeur(Db, "Durand", "Paul", IdT)).Reponse);

            // Filtres : le transporteur ne garde que ses véhicules ; le véhicule mis inactif sort
            // de la lecture des actifs.
            Assert.True(Db.GetVehicule(0, IdT, 0), Db.TextErreur);
            Assert.Single(Db.DsGlobal.Tables["Vehicule"].Rows);
            Assert.True(Db.GetVehicule(), Db.TextErreur);
            Assert.Equal(2, Db.DsGlobal.Tables["Vehicule"].Rows.Count);
            // IdV2 is set inactive and saved, so the default read that follows returns IdV1 only.
            Db.DsGlobal.Tables["Vehicule"].Select("IdVehicule = " + IdV2)[0]["Actif"] = false;
            Assert.True(Db.MAJVehicule(), Db.TextErreur);
            Assert.True(Db.GetVehicule(), Db.TextErreur);
            Assert.Single(Db.DsGlobal.Tables["Vehicule"].Rows);

            // Le lien retiré, le véhicule se supprime.
            Assert.True(Db.GetTransporteurVehicule(), Db.TextErreur);
            // Deleting the only link row frees IdV1 for deletion.
            Db.DsGlobal.Tables["TransporteurVehicule"].Rows[0].Delete();
            Assert.True(Db.MAJTransporteurVehicule(), Db.TextErreur);
            Assert.True(Db.VerifSuppVehicule(IdV1).Reponse);
            Assert.True(Db.GetVehicule(), Db.TextErreur);
            // The default read now holds only IdV1, so Rows[0] is the vehicle deleted here.
            Db.DsGlobal.Tables["Vehicule"].Rows[0].Delete();
            Assert.True(Db.MAJVehicule(), Db.TextErreur);
            // -1 in the active position still returns the inactive IdV2, now the only vehicle
            // left.
            Assert.True(Db.GetVehicule(0, 0, 0, -1, 0), Db.TextErreur);
            Assert.Single(Db.DsGlobal.Tables["Vehicule"].Rows);
        }

        [Fact]
        public void GetVehiculeEnLivraison_SansPeseeDeSortie()
        {
            var Db = Base.Nouvelle();
            int IdV = Vehicule(Db, "AB-123-CD", 0);
            // Entree is the latest weighing. Sortie and Ancienne are earlier ones that open and
            // close the older delivery.
            DataRow Entree = Ajout(Db, "Pesee", "IdSensPesee", 1, "IdTypePesee", 2, "IdVehicule", IdV,
                "DatePesee", new DateTime(2026, 3, 2, 8, 30, 0), "PoidsBrut", 30000m);
            DataRow Sortie = Ajout(Db, "Pesee", "IdSensPesee", 1, "IdTypePesee", 2, "IdVehicule", IdV,
                "DatePesee", new DateTime(2026, 3, 1, 9, 0, 0));
            DataRow Ancienne = Ajout(Db, "Pesee", "IdSensPesee", 1, "IdTypePesee", 2, "IdVehicule", IdV,
                "DatePesee", new DateTime(2026, 3, 1, 8, 0, 0));
            Assert.True(Db.MAJPesee(), Db.TextErreur);

            // Une livraison encore ouverte, une autre close par sa pesée de sortie.
            Ajout(Db, "Livraison", "IdSociete", 1, "NumLivraison", "L1", "IdPeseeEntree", Entree["IdPesee"]);
            Ajout(Db, "Livraison", "IdSociete", 1, "NumLivraison", "L0", "IdPeseeEntree", Ancienne["IdPesee"],
                "IdPeseeSortie", Sortie["IdPesee"]);
            // L1 has only an entry weighing, while L0 also has its exit weighing and so is no
            // longer in delivery.
            Assert.True(Db.MAJLivraison(), Db.TextErreur);

            // Society 1 with weighing type 2 returns the open delivery with the plate and the
            // entry time. Type 3 is never used here and returns nothing.
            Assert.True(Db.GetVehiculeEnLivraison(1, 2), Db.TextErreur);
            DataRow Lu = (DataRow)Assert.Single(Db.DsGlobal.Tables["VehiculeEnLivraison"].Rows);
            Assert.Equal("L1", Lu["NumLivraison"]);
            Assert.Equal("AB-123-CD", Lu["Vehicule"]);
            Assert.Equal(new DateTime(2026, 3, 2, 8, 30, 0), Lu["DatePesee"]);
            Assert.True(Db.GetVehiculeEnLivraison(1, 3), Db.TextErreur);
            Assert.Empty(Db.DsGlobal.Tables["VehiculeEnLivraison"].Rows);
        }

        [Fact]
        public void SuppLienAbsent_Erreur()
        {
            var Db = Base.Nouvelle();
            DataTable Dt = Db.DsGlobal.Tables["TransporteurChauffeur"];
            Ajout(Db, "TransporteurChauffeur", "IdTransporteur", 5, "IdChauffeur", 7);
            // AcceptChanges makes the row look stored although it never was, so Delete leaves a
            // pending delete instead of dropping an added row.
            Dt.AcceptChanges();
            Dt.Rows[0].Delete();

            // Ps_SuppTransporteurChauffeur ne trouve pas le lien : l'appel rend false.
            Assert.False(Db.MAJTransporteurChauffeur());
            Assert.True(Db.Erreur);
            // The failed delete shows as Erreur with a message containing Concurrency, and no
            // exception leaves the call.
            Assert.Contains("Concurrency", Db.TextErreur);
        }
    }
}
