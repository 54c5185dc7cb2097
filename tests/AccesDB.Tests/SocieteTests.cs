/*
 * Tests the Societe table round trip through Base: a row added to DsGlobal is saved with
 * MAJSociete, reread with GetSociete, then edited and saved again. A second test checks that a
 * failed update makes MAJSociete return false and set Erreur.
 */
using System.Data;
using AccesDBWeldefen;
using Xunit;

namespace AccesDB.Tests
{
    public class SocieteTests
    {
        [Fact]
        public void MAJSociete_PuisGetSociete()
        {
            var Db = Base.Nouvelle();
            DataRow Dr = Db.DsGlobal.Tables["Societe"].NewRow();
            Dr["CodeJournalVente"] = "VT";
            Dr["ImprimantePDF"] = "PDF Writer";
            Dr["LogoSup"] = new byte[] { 1, 2, 3 };
            Db.DsGlobal.Tables["Societe"].Rows.Add(Dr);

            Assert.True(Db.MAJSociete(), Db.TextErreur);
            // The test expects MAJSociete to write a positive IdSociete back into the inserted
            // row.
            Assert.True((int)Dr["IdSociete"] > 0);

            Assert.True(Db.GetSociete(), Db.TextErreur);
            DataRow Lu = Db.DsGlobal.Tables["Societe"].Rows[0];
            Assert.Equal("VT", Lu["CodeJournalVente"]);
            Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])Lu["LogoSup"]);

            // Editing the reloaded row makes the second save an update rather than an insert.
            Lu["ImprimantePDF"] = "Autre";
            Assert.True(Db.MAJSociete(), Db.TextErreur);
            Assert.True(Db.GetSociete(), Db.TextErreur);
            Assert.Equal("Autre", Db.DsGlobal.Tables["Societe"].Rows[0]["ImprimantePDF"]);
        }

        [Fact]
        public void ModifSansLigne_Erreur()
        {
            var Db = Base.Nouvelle();
            DataTable Dt = Db.DsGlobal.Tables["Societe"];
            Dt.Rows.Add(Dt.NewRow());
            Dt.Rows[0]["IdSociete"] = 99;
            // AcceptChanges marks the row unchanged, so the edit below makes it Modified and the
            // save sends an update for IdSociete 99.
            Dt.AcceptChanges();
            Dt.Rows[0]["ImprimantePDF"] = "Autre";

            // Ps_ModifSociete ne touche aucune ligne : l'adaptateur lève, l'appel rend false.
            Assert.False(Db.MAJSociete());
            Assert.True(Db.Erreur);
            Assert.Contains("Concurrency", Db.TextErreur);
        }
    }
}
