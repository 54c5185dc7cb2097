using System;
using System.Data;
using AccesDBWeldefen;
using Xunit;

namespace AccesDB.Tests
{
    /// <summary>
    /// Job 1 : connexion, société, utilisateurs et modèles de documents.
    /// </summary>
    public class Job01Tests
    {
        // Une personne puis son utilisateur.
        static int NouvelUtilisateur(ClAccesDB Db, string Nom, string Login, string Pwd, bool SecuAD)
        {
            // MAJPersonne must run before the user row is built, because it fills IdPersonne in
            // Pers, which the user row then references.
            DataRow Pers = Base.Ligne(Db.DsGlobal.Tables["Personne"], "Nom", Nom, "Prenom", "Jean", "PersPhysique", 1);
            Assert.True(Db.MAJPersonne(), Db.TextErreur);
            // Pwd may be null, as for the SecuAD account in GetLogin_MotDePasseEtAnnuaire.
            DataRow Dr = Base.Ligne(Db.DsGlobal.Tables["Utilisateur"], "IdSociete", 1, "IdPersonne", Pers["IdPersonne"],
                "Login", Login, "Pwd", Pwd, "SecuAD", SecuAD);
            Assert.True(Db.MAJUtilisateur(), Db.TextErreur);
            // MAJUtilisateur writes the generated IdUtilisateur back into Dr, so the cast reads
            // the new key.
            return (int)Dr["IdUtilisateur"];
        }

        [Fact]
        public void MAJUtilisateur_PuisGetLogin()
        {
            var Db = Base.Nouvelle();
            int IdUtil = NouvelUtilisateur(Db, "Martin", "jmartin", "secret", false);
            Assert.True(IdUtil > 0);

            // IdFonction 2 refers to a function already present in a new database, where
            // GetFonction finds three; it is named Opérateur, as asserted below.
            Base.Ligne(Db.DsGlobal.Tables["UtilisateurFonction"], "IdUtilisateur", IdUtil, "IdFonction", 2);
            Assert.True(Db.MAJUtilisateurFonction(), Db.TextErreur);
            Base.Ligne(Db.DsGlobal.Tables["UtilisateurChaineProduction"], "IdUtilisateur", IdUtil, "IdChaineProd", 7);
            Assert.True(Db.MAJUtilisateurChaineProduction(), Db.TextErreur);

            // Returns the link just written, with joined labels: Utilisateur is Nom then Prenom,
            // hence "Martin Jean".
            Assert.True(Db.GetUtilisateurFonction(IdUtil, 0), Db.TextErreur);
            DataRow Uf = Db.DsGlobal.Tables["UtilisateurFonction"].Rows[0];
            Assert.Equal("Martin Jean", Uf["Utilisateur"]);
            Assert.Equal("Opérateur", Uf["Fonction"]);
            // Fills the Utilisateur table by chain and function: chain 7 with function 2 finds the
            // user, while chain 7 with function 1 finds no one, so both links count.
            Assert.True(Db.GetUtilisateurChProdFct(7, 2), Db.TextErreur);
            Assert.Equal(IdUtil, Db.DsGlobal.Tables["Utilisateur"].Rows[0]["IdUtilisateur"]);
            Assert.True(Db.GetUtilisateurChProdFct(7, 1), Db.TextErreur);
            Assert.Empty(Db.DsGlobal.Tables["Utilisateur"].Rows);

            // Ce qu'une connexion réussie installe.
            Assert.True(Db.GetLogin("jmartin", "secret"), Db.TextErreur);
            Assert.Equal(IdUtil, Db.IdUtilisateur);
            Assert.Equal("Martin Jean", Db.Utilisateur);
            Assert.False(Db.Admin);
            Assert.Equal("Utilisateur", Db.TypeUtilisateur);

            // Rattaché, l'utilisateur ne se supprime pas ; détaché, si.
            Assert.False(Db.VerifSuppUtilisateur(IdUtil).Reponse);
            // Delete only marks the row; MAJUtilisateurFonction sends the deletion, and both links
            // must be gone before VerifSuppUtilisateur allows removal.
            Db.DsGlobal.Tables["UtilisateurFonction"].Rows[0].Delete();
            Assert.True(Db.MAJUtilisateurFonction(), Db.TextErreur);
            // Loads the link for this user and chain 7 as row 0, which is then deleted.
            Assert.True(Db.GetUtilisateurChaineProduction(IdUtil, 7), Db.TextErreur);
            Db.DsGlobal.Tables["UtilisateurChaineProduction"].Rows[0].Delete();
            Assert.True(Db.MAJUtilisateurChaineProduction(), Db.TextErreur);
            var Rpse = Db.VerifSuppUtilisateur(IdUtil);
            // Rpse.Text is shown only if the check refuses.
            Assert.True(Rpse.Reponse, Rpse.Text);
        }

        [Fact]
        public void GetLogin_MotDePasseEtAnnuaire()
        {
            var Db = Base.Nouvelle();
            NouvelUtilisateur(Db, "Durand", "pdurand", "secret", false);
            // An account with a domain-prefixed login, no password and SecuAD true.
            int IdPetit = NouvelUtilisateur(Db, "Petit", "DOMAINE\\petit", null, true);

            // Un refus n'est pas une erreur, et ce qu'a rendu une connexion précédente ne compte plus.
            Assert.True(Db.GetLogin("pdurand", "secret"), Db.TextErreur);
            // A wrong password returns false but leaves Erreur clear, so callers tell a refusal
            // from a failure by Erreur.
            Assert.False(Db.GetLogin("pdurand", "faux"));
            Assert.False(Db.Erreur);
            // Without a password, pdurand is refused, while the SecuAD account on the next line
            // logs in.
            Assert.False(Db.GetLogin("pdurand"));
            Assert.True(Db.GetLogin("DOMAINE\\petit"), Db.TextErreur);
            // IdUtilisateur and Utilisateur now describe Petit, replacing what the pdurand login
            // set.
            Assert.Equal(IdPetit, Db.IdUtilisateur);
            Assert.Equal("Petit Jean", Db.Utilisateur);

            // Un utilisateur rendu inactif ne se connecte plus.
            Assert.True(Db.GetUtilisateur(), Db.TextErreur);
            foreach (DataRow Dr in Db.DsGlobal.Tables["Utilisateur"].Rows)
                if ((string)Dr["Login"] == "pdurand") Dr["Actif"] = false;
            Assert.True(Db.MAJUtilisateur(), Db.TextErreur);
            Assert.False(Db.GetLogin("pdurand", "secret"));
        }

        [Fact]
        public void MAJSociete_LibellesEtDrSociete()
        {
            var Db = Base.Nouvelle();
            // This person's Nom and Photo come back as Db.Societe and Db.LogoSociete below.
            DataRow Pers = Base.Ligne(Db.DsGlobal.Tables["Personne"], "Nom", "Recyclage du Port", "PersPhysique", 0,
                "Photo", new byte[] { 9, 8 });
            Assert.True(Db.MAJPersonne(), Db.TextErreur);
            int IdPers = (int)Pers["IdPersonne"];
            // Each MAJ fills the generated key that the next rows need: IdPersonne for Email and
            // Adresse, IdVille for CodePostal, IdCodePostal for Adresse.
            Base.Ligne(Db.DsGlobal.Tables["Email"], "IdPersonne", IdPers, "Email", "contact@port.test");
            Assert.True(Db.MAJEmail(), Db.TextErreur);
            DataRow Ville = Base.Ligne(Db.DsGlobal.Tables["Ville"], "NomVille", "Brest");
            Assert.True(Db.MAJVille(), Db.TextErreur);
            DataRow Cp = Base.Ligne(Db.DsGlobal.Tables["CodePostal"], "CodePostal", "29200", "IdVille", Ville["IdVille"]);
            Assert.True(Db.MAJCodePostal(), Db.TextErreur);
            Base.Ligne(Db.DsGlobal.Tables["Adresse"], "IdPersonne", IdPers, "IdCodePostal", Cp["IdCodePostal"], "AdLg1", "1 quai Ouest");
            Assert.True(Db.MAJAdresse(), Db.TextErreur);
            Base.Ligne(Db.DsGlobal.Tables["Societe"], "IdPersonne", IdPers, "ImprimantePDF", "PDF");
            Assert.True(Db.MAJSociete(), Db.TextErreur);

            Assert.True(Db.GetSociete(), Db.TextErreur);
            // DrSociete is set by hand from the reloaded row, which carries the joined address,
            // postal code, town and email; IdSociete, Societe, ImprimantePDF and LogoSociete are
            // checked only after this.
            Db.DrSociete = Db.DsGlobal.Tables["Societe"].Rows[0];
            Assert.Equal("1 quai Ouest", Db.DrSociete["AdLg1"]);
            Assert.Equal("29200", Db.DrSociete["CodePostal"]);
            Assert.Equal("Brest", Db.DrSociete["Ville"]);
            Assert.Equal("contact@port.test", Db.DrSociete["Email"]);
            Assert.True(Db.IdSociete > 0);
            Assert.Equal("Recyclage du Port", Db.Societe);
            Assert.Equal("PDF", Db.ImprimantePDF);
            Assert.Equal(new byte[] { 9, 8 }, Db.LogoSociete);
        }

        [Fact]
        public void MAJServerMAJ_ParIdSrvMAJEtNomSrvMAJ()
        {
            var Db = Base.Nouvelle();
            DataTable Dt = Db.DsGlobal.Tables["ServerMAJ"];
            // IdSrvMAJ is supplied by the caller, as text, rather than generated.
            Base.Ligne(Dt, "IdSrvMAJ", "3", "NomSrvMAJ", "Serveur A");
            Assert.True(Db.MAJServerMAJ(), Db.TextErreur);
            Assert.True(Db.GetServerMAJ(), Db.TextErreur);
            Assert.Equal("3", Dt.Rows[0]["IdSrvMAJ"]);
            Assert.Equal("Serveur A", Dt.Rows[0]["NomSrvMAJ"]);

            // Changing a loaded row sends an update; the reload shows one row with the new name.
            Dt.Rows[0]["NomSrvMAJ"] = "Serveur B";
            Assert.True(Db.MAJServerMAJ(), Db.TextErreur);
            Assert.True(Db.GetServerMAJ(), Db.TextErreur);
            Assert.Equal("Serveur B", Dt.Rows[0]["NomSrvMAJ"]);

            // The delete removes the only row, so the reload leaves the table empty.
            Dt.Rows[0].Delete();
            Assert.True(Db.MAJServerMAJ(), Db.TextErreur);
            Assert.True(Db.GetServerMAJ(), Db.TextErreur);
            Assert.Empty(Dt.Rows);
        }

        [Fact]
        public void MAJTypeModeleDocument_DocumentEtSuppression()
        {
            var Db = Base.Nouvelle();
            DataTable Dt = Db.DsGlobal.Tables["TypeModeleDocument"];
            // Le document d'un type de modèle est dans sa colonne TypeModeleDoc.
            DataRow Dr = Base.Ligne(Dt, "Libelle", "Facture", "TypeModeleDoc", new byte[] { 1, 2 });
            Assert.True(Db.MAJTypeModeleDocument(), Db.TextErreur);
            Assert.True((int)Dr["IdTypeModeleDoc"] > 0);

            // New bytes on an existing row go out as an update; the reload shows the single byte
            // 3.
            Dr["TypeModeleDoc"] = new byte[] { 3 };
            Assert.True(Db.MAJTypeModeleDocument(), Db.TextErreur);
            Assert.True(Db.GetTypeModeleDocument(), Db.TextErreur);
            Assert.Equal(new byte[] { 3 }, (byte[])Dt.Rows[0]["TypeModeleDoc"]);

            Dt.Rows[0].Delete();
            Assert.True(Db.MAJTypeModeleDocument(), Db.TextErreur);
            Assert.True(Db.GetTypeModeleDocument(), Db.TextErreur);
            Assert.Empty(Dt.Rows);
        }

        [Fact]
        public void MAJModeleDocument_FiltresTypeSocieteActif()
        {
            var Db = Base.Nouvelle();
            DataRow Type = Base.Ligne(Db.DsGlobal.Tables["TypeModeleDocument"], "Libelle", "Bon de pesée");
            Assert.True(Db.MAJTypeModeleDocument(), Db.TextErreur);
            int IdType = (int)Type["IdTypeModeleDoc"];
            DataTable Dt = Db.DsGlobal.Tables["ModeleDocument"];
            // Two models of one type, in companies 1 and 2; only M1 has document bytes, and only
            // its new IdModeleDoc is kept.
            DataRow M1 = Base.Ligne(Dt, "IdSociete", 1, "IdTypeModeleDoc", IdType, "Libelle", "Modèle A", "ModeleDoc", new byte[] { 5 });
            Base.Ligne(Dt, "IdSociete", 2, "IdTypeModeleDoc", IdType, "Libelle", "Modèle B");
            Assert.True(Db.MAJModeleDocument(), Db.TextErreur);
            int IdM1 = (int)M1["IdModeleDoc"];
            Assert.True(IdM1 > 0);

            // Of the two models, exactly one matches these arguments; it comes back with
            // TypeModeleDoc holding the type's label and Actif true.
            Assert.True(Db.GetModeleDocument(0, IdType, -1, 1), Db.TextErreur);
            Assert.Single(Dt.Rows);
            Assert.Equal("Bon de pesée", Dt.Rows[0]["TypeModeleDoc"]);
            Assert.True((bool)Dt.Rows[0]["Actif"]);
            Dt.Rows[0]["Actif"] = false;
            Assert.True(Db.MAJModeleDocument(), Db.TextErreur);
            // These arguments return only Modèle B.
            Assert.True(Db.GetModeleDocument(0, 0, 1, 0), Db.TextErreur);
            Assert.Equal("Modèle B", ((DataRow)Assert.Single(Dt.Rows))["Libelle"]);

            // Loading by IdM1 alone gives M1 as row 0, which is deleted; afterwards (0, 0, -1, 0)
            // finds one model left of the two.
            Assert.True(Db.GetModeleDocument(IdM1), Db.TextErreur);
            Dt.Rows[0].Delete();
            Assert.True(Db.MAJModeleDocument(), Db.TextErreur);
            Assert.True(Db.GetModeleDocument(0, 0, -1, 0), Db.TextErreur);
            Assert.Single(Dt.Rows);
        }

        [Fact]
        public void MAJTmpModeles_ParModeleEtSession()
        {
            var Db = Base.Nouvelle();
            // S1 and S2 tag the rows as two sessions of the same model 4.
            Guid S1 = Guid.NewGuid(), S2 = Guid.NewGuid();
            DataTable Bsd = Db.DsGlobal.Tables["TmpModeleBSD"];
            DataRow A = Base.Ligne(Bsd, "IdModeleWord", 4, "NumConnexion", S1, "BSD_NumBSD", "BSD-1");
            DataRow B = Base.Ligne(Bsd, "IdModeleWord", 4, "NumConnexion", S2, "BSD_NumBSD", "BSD-2");
            Assert.True(Db.MAJTmpModeleBSD(), Db.TextErreur);

            // La suppression vide le modèle de la session ; une seconde n'a plus de ligne.
            A.Delete();
            Assert.True(Db.MAJTmpModeleBSD(), Db.TextErreur);
            // NumConnexion moves to S1 and is accepted locally only, so B's delete targets model 4
            // and session S1, which A's delete already emptied; no row is affected and the data
            // adapter reports a concurrency violation.
            B["NumConnexion"] = S1;
            B.AcceptChanges();
            B.Delete();
            Assert.False(Db.MAJTmpModeleBSD());
            Assert.Contains("Concurrency", Db.TextErreur);

            DataTable Dd = Db.DsGlobal.Tables["TmpDeclarationDestruction"];
            DataRow C = Base.Ligne(Dd, "IdModeleWord", 5, "NumConnexion", S2, "Immatriculation", "AB-123-CD");
            Assert.True(Db.MAJTmpModeleDeclarationDestruction(), Db.TextErreur);
            // The same insert-then-delete cycle for the declaration table, with one row, succeeds.
            C.Delete();
            Assert.True(Db.MAJTmpModeleDeclarationDestruction(), Db.TextErreur);
        }

        [Fact]
        public void MAJUtilisateurFonction_EnDouble_Erreur()
        {
            var Db = Base.Nouvelle();
            // The same (IdUtilisateur, IdFonction) pair twice: the second insert breaks a unique
            // constraint, so MAJUtilisateurFonction returns false and TextErreur names UNIQUE.
            Base.Ligne(Db.DsGlobal.Tables["UtilisateurFonction"], "IdUtilisateur", 1, "IdFonction", 1);
            Base.Ligne(Db.DsGlobal.Tables["UtilisateurFonction"], "IdUtilisateur", 1, "IdFonction", 1);
            Assert.False(Db.MAJUtilisateurFonction());
            Assert.True(Db.Erreur);
            Assert.Contains("UNIQUE", Db.TextErreur);
            // The connection still works after the failed update, and a new database holds three
            // Fonction rows.
            Assert.True(Db.GetFonction(), Db.TextErreur);
            Assert.Equal(3, Db.DsGlobal.Tables["Fonction"].Rows.Count);
        }
    }
}
