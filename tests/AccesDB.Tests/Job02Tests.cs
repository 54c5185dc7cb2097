/*
 * Exercises the person and address side of ClAccesDB on a fresh database from Base.Nouvelle in
 * each test. Rows are put into the shared DsGlobal tables and saved by the matching MAJ method.
 * Get methods then read them back into the same tables, and Verif methods answer with a RpseSQL.
 * Every save or read returns a boolean and leaves its message in TextErreur, which each assertion
 * passes as its failure text. Keys flow forward, so order matters: country feeds department,
 * department feeds town, town feeds postcode, and the person key feeds addresses, phones, emails
 * and contacts.
 */
using System.Data;
using AccesDBWeldefen;
using Xunit;

namespace AccesDB.Tests
{
    /// <summary>
    /// Personnes et adresses : pays, département, ville, code postal, personne et ses
    /// coordonnées, contacts et ports.
    /// </summary>
    public class Job02Tests
    {
        /// <summary>Enregistre une personne par MAJPersonne et rend son IdPersonne.</summary>
        internal static int Personne(ClAccesDB Db, string Nom, string Prenom)
        {
            // A null first name is stored as DBNull and marks a legal entity (PersPhysique 0). Any
            // first name marks a natural person. Title 1 is the one the contact test later expects
            // to read back as Monsieur.
            DataRow Dr = Base.Ligne(Db.DsGlobal.Tables["Personne"], "Nom", Nom, "Prenom", (object)Prenom ?? System.DBNull.Value,
                "PersPhysique", Prenom == null ? 0 : 1, "IdTitre", 1);
            // The key is read from the same row after the save, so the helper depends on
            // MAJPersonne writing the generated IdPersonne back into Dr.
            Assert.True(Db.MAJPersonne(), Db.TextErreur);
            return (int)Dr["IdPersonne"];
        }

        /// <summary>
        /// Builds the full chain of country, department, town, postcode and person, then an
        /// address, phone and email, each saved before the next needs its key. It then reads them
        /// back and checks the duplicate rules of the Verif methods.
        /// </summary>
        [Fact]
        public void MAJPersonne_PuisGetAdresseTelephoneEmail()
        {
            var Db = Base.Nouvelle();
            // Pays saisi dans DsGlobal : son code part sous la colonne CodePays.
            DataRow Pays = Base.Ligne(Db.DsGlobal.Tables["Pays"], "CodePays", "FR", "NomPays", "France");
            Assert.True(Db.MAJPays(), Db.TextErreur);
            // IdPays only exists after MAJPays; a positive value shows the generated key came back
            // into the row.
            int IdPays = (int)Pays["IdPays"];
            Assert.True(IdPays > 0);
            DataRow Dep = Base.Ligne(Db.DsGlobal.Tables["Departement"], "IdPays", IdPays, "CodeDep", "69", "NomDep", "Rhône");
            Assert.True(Db.MAJDepartement(), Db.TextErreur);
            DataRow Ville = Base.Ligne(Db.DsGlobal.Tables["Ville"], "IdDepartement", Dep["IdDepartement"], "NomVille", "Lyon");
            Assert.True(Db.MAJVille(), Db.TextErreur);
            DataRow Cp = Base.Ligne(Db.DsGlobal.Tables["CodePostal"], "IdVille", Ville["IdVille"], "CodePostal", "69001", "Cedex", false);
            Assert.True(Db.MAJCodePostal(), Db.TextErreur);

            int IdPersonne = Personne(Db, "Durand", "Paul");
            Base.Ligne(Db.DsGlobal.Tables["Adresse"], "IdPersonne", IdPersonne, "IdTypeAdresse", 1, "IdEtatAdresse", 1,
                "IdCodePostal", Cp["IdCodePostal"], "AdLg1", "1 rue de la Gare");
            Assert.True(Db.MAJAdresse(), Db.TextErreur);
            // Phone type 2 is what the read below expects as Portable.
            Base.Ligne(Db.DsGlobal.Tables["Telephone"], "IdPersonne", IdPersonne, "IdTypeTelephone", 2, "NumTel", "0600000000");
            Assert.True(Db.MAJTelephone(), Db.TextErreur);
            Base.Ligne(Db.DsGlobal.Tables["Email"], "IdPersonne", IdPersonne, "Email", "paul@exemple.fr");
            Assert.True(Db.MAJEmail(), Db.TextErreur);

            Assert.True(Db.GetPays(), Db.TextErreur);
            Assert.Equal("FR", Db.DsGlobal.Tables["Pays"].Rows[0]["CodePays"]);
            // Rows[0] is enough because this person has a single address. The read also brings
            // CodePostal, NomVille and NomPays from the linked postcode, town and country.
            Assert.True(Db.GetAdresse(IdPersonne), Db.TextErreur);
            DataRow Ad = Db.DsGlobal.Tables["Adresse"].Rows[0];
            Assert.Equal("1 rue de la Gare", Ad["AdLg1"]);
            Assert.Equal("69001", Ad["CodePostal"]);
            Assert.Equal("Lyon", Ad["NomVille"]);
            Assert.Equal("France", Ad["NomPays"]);
            Assert.True(Db.GetTelephone(IdPersonne), Db.TextErreur);
            Assert.Equal("Portable", Db.DsGlobal.Tables["Telephone"].Rows[0]["TypeTelephone"]);
            // Actif was not set in the inserted row, yet it reads back true.
            Assert.True((bool)Db.DsGlobal.Tables["Telephone"].Rows[0]["Actif"]);
            Assert.True(Db.GetEmail(IdPersonne), Db.TextErreur);
            DataRow Mail = Db.DsGlobal.Tables["Email"].Rows[0];
            Assert.Equal("paul@exemple.fr", Mail["Email"]);

            // Modification d'une ligne lue, puis suppression.
            Mail["Email"] = "p.durand@exemple.fr";
            // The row came from GetEmail, so this save is an update of the stored email rather
            // than an insert.
            Assert.True(Db.MAJEmail(), Db.TextErreur);
            Assert.True(Db.GetEmail(IdPersonne), Db.TextErreur);
            Assert.Equal("p.durand@exemple.fr", Db.DsGlobal.Tables["Email"].Rows[0]["Email"]);
            // Delete only marks the row. The following MAJEmail removes it from the database,
            // which the empty reread confirms.
            Db.DsGlobal.Tables["Email"].Rows[0].Delete();
            Assert.True(Db.MAJEmail(), Db.TextErreur);
            Assert.True(Db.GetEmail(IdPersonne), Db.TextErreur);
            Assert.Empty(Db.DsGlobal.Tables["Email"].Rows);

            Assert.True(Db.GetVilleGlobal(), Db.TextErreur);
            // VilleGlobal joins postcode and town into one text: 69001 and Lyon give 69001 Lyon.
            Assert.Equal("69001 Lyon", Db.DsGlobal.Tables["VilleGlobal"].Rows[0]["Ville"]);
            // Id 0 means a new record and true means another record already holds the value; LYON
            // matches Lyon, so case is ignored.
            Assert.True(Db.VerifVille(0, (int)Dep["IdDepartement"], "LYON").Reponse);
            // Passing the town's own id leaves it out, so no other Lyon is found in that
            // department.
            Assert.False(Db.VerifVille((int)Ville["IdVille"], (int)Dep["IdDepartement"], "Lyon").Reponse);
            Assert.True(Db.VerifPays(0, "fr").Reponse);
            Assert.True(Db.VerifCodePostal(0, IdPays, "69001").Reponse);
            // No department 01 exists for this country, so the check answers false.
            Assert.False(Db.VerifDepartement(0, IdPays, "01").Reponse);
        }

        /// <summary>
        /// Saves two persons, then calls GetPersonne with no argument, with an id and with part of
        /// a name; each call replaces the rows of the Personne table.
        /// </summary>
        [Fact]
        public void GetPersonne_ParIdOuParNom()
        {
            var Db = Base.Nouvelle();
            int IdDurand = Personne(Db, "Durand", "Paul");
            int IdMartin = Personne(Db, "Martin", "Anne");

            Assert.True(Db.GetPersonne(), Db.TextErreur);
            Assert.Equal(2, Db.DsGlobal.Tables["Personne"].Rows.Count);
            Assert.True(Db.GetPersonne(IdMartin), Db.TextErreur);
            Assert.Single(Db.DsGlobal.Tables["Personne"].Rows);
            // The Personne column joins Nom and Prenom with a space.
            Assert.Equal("Martin Anne", Db.DsGlobal.Tables["Personne"].Rows[0]["Personne"]);
            // Le nom cherché est contenu dans le nom de la personne.
            Assert.True(Db.GetPersonne("ura"), Db.TextErreur);
            Assert.Single(Db.DsGlobal.Tables["Personne"].Rows);
            // Only Durand contains ura, so Martin is left out.
            Assert.Equal(IdDurand, Db.DsGlobal.Tables["Personne"].Rows[0]["IdPersonne"]);
        }

        /// <summary>
        /// The duplicate check takes name, first name and a last argument of 1; a match returns
        /// true with the existing key in IdEnregistrement.
        /// </summary>
        [Fact]
        public void VerifPersonne_ExisteRendSonId_SinonNon()
        {
            var Db = Base.Nouvelle();
            int IdDurand = Personne(Db, "Durand", "Paul");

            ClAccesDB.RpseSQL Rp = Db.VerifPersonne(0, "Durand", "Paul", 1);
            Assert.True(Rp.Reponse);
            Assert.Equal(IdDurand, Rp.IdEnregistrement);
            Assert.False(Db.VerifPersonne(0, "Durand", "Pierre", 1).Reponse);
            // La personne en cours de modification ne se compte pas elle-même.
            Assert.False(Db.VerifPersonne(IdDurand, "Durand", "Paul", 1).Reponse);
            // A false answer is not a failure, so Erreur stays false.
            Assert.False(Db.Erreur);
        }

        [Fact]
        public void GetPortEtContact_FiltresDEtat()
        {
            var Db = Base.Nouvelle();
            Base.Ligne(Db.DsGlobal.Tables["Port"], "Libelle", "Le Havre", "Embarquement", 1, "Debarquement", 0);
            DataRow Fos = Base.Ligne(Db.DsGlobal.Tables["Port"], "Libelle", "Fos", "Embarquement", 0, "Debarquement", 1);
            // Both ports are saved first so Fos has a key; the second MAJPort then sends only its
            // Actif change.
            Assert.True(Db.MAJPort(), Db.TextErreur);
            Fos["Actif"] = false;
            Assert.True(Db.MAJPort(), Db.TextErreur);
            Assert.True(Db.GetPort(), Db.TextErreur);
            Assert.Single(Db.DsGlobal.Tables["Port"].Rows);
            Assert.Equal("Le Havre", Db.DsGlobal.Tables["Port"].Rows[0]["Libelle"]);
            // -1 drops the active filter, so the inactive Fos comes back with Le Havre.
            Assert.True(Db.GetPort(-1), Db.TextErreur);
            Assert.Equal(2, Db.DsGlobal.Tables["Port"].Rows.Count);
            // The name check ignores case and still finds Fos although it is inactive.
            Assert.True(Db.VerifPort(0, "fos").Reponse);

            // A null first name makes Négoce a legal entity; it holds both contacts below.
            int IdSte = Personne(Db, "Négoce", null);
            int IdPaul = Personne(Db, "Durand", "Paul");
            int IdAnne = Personne(Db, "Martin", "Anne");
            Base.Ligne(Db.DsGlobal.Tables["Contact"], "IdPersonne", IdSte, "IdPersContact", IdPaul, "SendBC", true);
            Base.Ligne(Db.DsGlobal.Tables["Contact"], "IdPersonne", IdSte, "IdPersContact", IdAnne, "SendBC", false);
            Assert.True(Db.MAJContact(), Db.TextErreur);
            // The call with 0 and 1 leaves only Paul, the contact saved with SendBC true; the call
            // with the person alone returns both.
            Assert.True(Db.GetContact(IdSte, 0, 1), Db.TextErreur);
            Assert.Single(Db.DsGlobal.Tables["Contact"].Rows);
            Assert.Equal("Durand Paul", Db.DsGlobal.Tables["Contact"].Rows[0]["Contact"]);
            // Title 1 set by the Personne helper reads back as Monsieur.
            Assert.Equal("Monsieur", Db.DsGlobal.Tables["Contact"].Rows[0]["Titre"]);
            Assert.True(Db.GetContact(IdSte), Db.TextErreur);
            Assert.Equal(2, Db.DsGlobal.Tables["Contact"].Rows.Count);
        }

        /// <summary>
        /// Sends the same deletion twice and expects the second one to fail because no row is left
        /// to delete.
        /// </summary>
        [Fact]
        public void SuppTelephoneDejaSupprime_Erreur()
        {
            var Db = Base.Nouvelle();
            DataRow Tel = Base.Ligne(Db.DsGlobal.Tables["Telephone"], "IdPersonne", 1, "IdTypeTelephone", 1, "NumTel", "0400000000");
            Assert.True(Db.MAJTelephone(), Db.TextErreur);
            // The copy is taken after the save, so its row holds the saved key and stays
            // independent of Tel.
            DataTable Copie = Db.DsGlobal.Tables["Telephone"].Copy();
            Tel.Delete();
            Assert.True(Db.MAJTelephone(), Db.TextErreur);

            // La même ligne supprimée une seconde fois : Ps_SuppTelephone ne touche rien.
            Copie.Rows[0].Delete();
            // This overload saves the given table instead of DsGlobal; deleting the stale copy's
            // row asks to delete a record that is already gone.
            Assert.False(Db.MAJTelephone(Copie));
            Assert.True(Db.Erreur);
            // The failure shows in Erreur with a message containing Concurrency.
            Assert.Contains("Concurrency", Db.TextErreur);
        }
    }
}
