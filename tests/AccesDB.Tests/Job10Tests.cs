/*
 * Covers accounting entries: lettering, checks before edit or delete, overdue entries for
 * reminders, and the ExportSage, DBSage and DefaultSage tables. Data is built with the Job09Tests
 * helpers, so every debit entry is type 1 and every credit entry type 3. Lettering goes through a
 * staging table. Rows tagged with one Guid are saved with MAJTmpLettrage, then AddLettrage letters
 * that group, and SuppLettrage undoes it for the whole group.
 */
using System;
using System.Data;
using System.Linq;
using AccesDBWeldefen;
using Xunit;

namespace AccesDB.Tests
{
    /// <summary>
    /// Écritures, lettrage, relances et export comptable.
    /// </summary>
    public class Job10Tests
    {
        [Fact]
        public void MAJOperation_LettrageEtVerif()
        {
            var Db = Base.Nouvelle();
            int IdSociete = Job09Tests.Societe(Db);
            int IdClient = Job09Tests.Client(Db, IdSociete, "411C1");
            int IdOpFac = Job09Tests.Operation(Db, IdClient, 100m, 0m, new DateTime(2026, 3, 2), new DateTime(2026, 4, 1));
            int IdOpRegl = Job09Tests.Operation(Db, IdClient, 0m, 100m, new DateTime(2026, 3, 9), new DateTime(2026, 3, 9));
            // The payment entry is saved after the invoice entry, so it has the larger key.
            Assert.True(IdOpRegl > IdOpFac);

            DataTable Dt = Db.DsGlobal.Tables["Operation"];
            Assert.True(Db.GetOperation(IdClient), Db.TextErreur);
            Assert.Equal(2, Dt.Rows.Count);
            // Row 0 is the invoice entry; its type 1 reads back as "Facture".
            Assert.Equal("Facture", Dt.Rows[0]["TypeEcriture"]);
            Assert.Equal(new DateTime(2026, 3, 2), Dt.Rows[0]["DateOp"]);
            // Before lettering, the entry may still be modified.
            Assert.True(Db.VerifModifOperation(IdOpFac).Reponse);

            // Les deux écritures posées sous un même identifiant se lettrent ensemble.
            Guid Lot = Guid.NewGuid();
            // Both entries are staged under the same Guid so AddLettrage treats them as one group.
            foreach (int IdOp in new[] { IdOpFac, IdOpRegl })
            {
                DataRow Dr = Db.DsGlobal.Tables["TmpLettrage"].NewRow();
                Dr["IdOperation"] = IdOp;
                Dr["Identifiant"] = Lot;
                Db.DsGlobal.Tables["TmpLettrage"].Rows.Add(Dr);
            }
            Assert.True(Db.MAJTmpLettrage(), Db.TextErreur);
            Assert.True(Db.AddLettrage(Lot), Db.TextErreur);
            Assert.True(Db.GetOperation(IdClient), Db.TextErreur);
            // Both entries carry the code "1", the first number of the société's lettering
            // counter.
            Assert.All(Dt.Rows.Cast<DataRow>(), r => Assert.Equal("1", r["CLettrage"]));
            Assert.IsType<DateTime>(Dt.Rows[0]["DateLettrage"]);
            // The lettering used number 1, so the counter now hands out 2.
            Assert.Equal(2, Db.GetNumLettrage(IdSociete));

            // Lettrée, l'écriture ne se modifie ni ne se supprime.
            var Modif = Db.VerifModifOperation(IdOpFac);
            Assert.False(Modif.Reponse);
            // The refusal text names lettering as the reason.
            Assert.Contains("lettr", Modif.Text);
            Assert.False(Db.VerifSuppOperation(IdOpRegl).Reponse);

            // Le lettrage retiré d'une écriture l'est de tout son groupe.
            Assert.True(Db.SuppLettrage(IdOpFac), Db.TextErreur);
            Assert.True(Db.GetOperation(IdClient), Db.TextErreur);
            Assert.All(Dt.Rows.Cast<DataRow>(), r => Assert.Equal(DBNull.Value, r["CLettrage"]));
            Assert.True(Db.VerifSuppOperation(IdOpRegl).Reponse);

            // Rows[1] is the payment entry, now unlettered and so deletable.
            Dt.Rows[1].Delete();
            Assert.True(Db.MAJOperation(), Db.TextErreur);
            // Four-filter overload with client and société set; only the invoice entry is left.
            Assert.True(Db.GetOperation(0, IdClient, IdSociete, 0), Db.TextErreur);
            Assert.Equal(IdOpFac, Assert.Single(Dt.Rows.Cast<DataRow>())["IdOperation"]);
        }

        [Fact]
        public void GetOperationARelancer_ParRetard()
        {
            var Db = Base.Nouvelle();
            int IdClient = Job09Tests.Client(Db, Job09Tests.Societe(Db), "411C1");
            // Dates are taken from today, so the days late stay fixed whenever the test runs.
            DateTime Jour = DateTime.Today;
            // Due 40 days ago, 10 days ago, and in 10 days.
            int IdRetard40 = Job09Tests.Operation(Db, IdClient, 10m, 0m, Jour.AddDays(-70), Jour.AddDays(-40));
            int IdRetard10 = Job09Tests.Operation(Db, IdClient, 20m, 0m, Jour.AddDays(-40), Jour.AddDays(-10));
            Job09Tests.Operation(Db, IdClient, 30m, 0m, Jour, Jour.AddDays(10));

            DataTable Dt = Db.DsGlobal.Tables["Operation"];
            // With 30 and 0 only the entry 40 days late comes back.
            Assert.True(Db.GetOperationARelancer(IdClient, 30, 0), Db.TextErreur);
            Assert.Equal(IdRetard40, Assert.Single(Dt.Rows.Cast<DataRow>())["IdOperation"]);
            // With 5 and 20 only the entry 10 days late comes back; the one 40 days late is left
            // out.
            Assert.True(Db.GetOperationARelancer(IdClient, 5, 20), Db.TextErreur);
            Assert.Equal(IdRetard10, Assert.Single(Dt.Rows.Cast<DataRow>())["IdOperation"]);
            // With no client and zero bounds both overdue entries come back, and the entry not yet
            // due does not.
            Assert.True(Db.GetOperationARelancer(0, 0, 0), Db.TextErreur);
            Assert.Equal(2, Dt.Rows.Count);
        }

        [Fact]
        public void MAJExportSage_EcrituresExporteesOuNon()
        {
            var Db = Base.Nouvelle();
            int IdSociete = Job09Tests.Societe(Db);
            int IdClientA = Job09Tests.Client(Db, IdSociete, "411A");
            // Client B has an empty account number, which later keeps its entry out of the Ok
            // list.
            int IdClientB = Job09Tests.Client(Db, IdSociete, "");
            int IdOpA = Job09Tests.Operation(Db, IdClientA, 10m, 0m, new DateTime(2026, 2, 1), new DateTime(2026, 3, 1));
            int IdOpB = Job09Tests.Operation(Db, IdClientB, 20m, 0m, new DateTime(2026, 2, 1), new DateTime(2026, 3, 1));

            DataRow Exp = Db.DsGlobal.Tables["ExportSage"].NewRow();
            Exp["IdSociete"] = IdSociete;
            Exp["IdTypeExportSage"] = 1;
            Exp["CheminExport"] = @"C:\Export\Ecritures.txt";
            Db.DsGlobal.Tables["ExportSage"].Rows.Add(Exp);
            Assert.True(Db.MAJExportSage(), Db.TextErreur);
            int IdExport = (int)Exp["IdExportSage"];

            DataRow Ligne = Db.DsGlobal.Tables["ExportSageDetail"].NewRow();
            Ligne["IdExportSage"] = IdExport;
            Ligne["Libelle"] = "VT;411A;10,00";
            Db.DsGlobal.Tables["ExportSageDetail"].Rows.Add(Ligne);
            Assert.True(Db.MAJExportSageDetail(), Db.TextErreur);
            // Only entry A is linked to the export, which makes it the one already exported.
            DataRow Lien = Db.DsGlobal.Tables["OperationExportSage"].NewRow();
            Lien["IdOperation"] = IdOpA;
            Lien["IdExportSage"] = IdExport;
            Db.DsGlobal.Tables["OperationExportSage"].Rows.Add(Lien);
            Assert.True(Db.MAJOperationExportSage(), Db.TextErreur);

            Assert.True(Db.GetExportSage(IdExport), Db.TextErreur);
            // DateSaisie was never set on the staged row; it is filled in when the export is
            // saved.
            Assert.IsType<DateTime>(Db.DsGlobal.Tables["ExportSage"].Rows[0]["DateSaisie"]);
            // Starting tomorrow, the export entered today falls outside the range, so nothing
            // comes back.
            Assert.True(Db.GetExportSage(0, DateTime.Today.AddDays(1), DateTime.MinValue, IdSociete, Db.DsGlobal.Tables["ExportSage"]), Db.TextErreur);
            Assert.Equal(0, Db.DsGlobal.Tables["ExportSage"].Rows.Count);
            Assert.True(Db.GetExportSageDetail(IdExport), Db.TextErreur);
            Assert.Equal("VT;411A;10,00", Db.DsGlobal.Tables["ExportSageDetail"].Rows[0]["Libelle"]);

            // Export 1 : écritures déjà exportées, 0 : à exporter ; Ok et No partagent les
            // écritures selon que le compte du tiers et le code journal sont connus.
            DataTable Ecr = new DataTable();
            // With 1 the already exported entry A comes back; with 0 the entry still to export, B.
            Assert.True(Db.GetExportSage(DateTime.MinValue, DateTime.MinValue, 1, IdSociete, Ecr), Db.TextErreur);
            Assert.Equal(IdOpA, Convert.ToInt32(Assert.Single(Ecr.Rows.Cast<DataRow>())["IdOperation"]));
            Assert.True(Db.GetExportSage(DateTime.MinValue, DateTime.MinValue, 0, IdSociete, Ecr), Db.TextErreur);
            Assert.Equal(IdOpB, Convert.ToInt32(Assert.Single(Ecr.Rows.Cast<DataRow>())["IdOperation"]));
            // With -1 in that slot, Ok keeps A, whose account is known, and No keeps B, whose
            // account is empty.
            Assert.True(Db.GetExportSageOk(DateTime.MinValue, DateTime.MinValue, -1, IdSociete, Ecr), Db.TextErreur);
            Assert.Equal(IdOpA, Convert.ToInt32(Assert.Single(Ecr.Rows.Cast<DataRow>())["IdOperation"]));
            Assert.True(Db.GetExportSageNo(DateTime.MinValue, DateTime.MinValue, -1, IdSociete, Ecr), Db.TextErreur);
            Assert.Equal(IdOpB, Convert.ToInt32(Assert.Single(Ecr.Rows.Cast<DataRow>())["IdOperation"]));

            // Sans code journal, plus aucune écriture de ventes n'est exportable.
            Assert.True(Db.GetTypeEcriture(), Db.TextErreur);
            // Both entries are debits of type 1, so clearing that type's journal code leaves Ok
            // empty.
            Db.DsGlobal.Tables["TypeEcriture"].Select("IdTypeEcriture = 1")[0]["CodeJournal"] = "";
            Assert.True(Db.MAJTypeEcriture(), Db.TextErreur);
            Assert.True(Db.GetExportSageOk(DateTime.MinValue, DateTime.MinValue, -1, IdSociete, Ecr), Db.TextErreur);
            Assert.Equal(0, Ecr.Rows.Count);

            // L'export supprimé rend ses écritures à exporter.
            Assert.True(Db.GetExportSage(IdExport), Db.TextErreur);
            Db.DsGlobal.Tables["ExportSage"].Rows[0].Delete();
            Assert.True(Db.MAJExportSage(), Db.TextErreur);
            // Deleting the export also removed its link to entry A.
            Assert.True(Db.GetOperationExportSage(IdOpA, 0), Db.TextErreur);
            Assert.Equal(0, Db.DsGlobal.Tables["OperationExportSage"].Rows.Count);
        }

        [Fact]
        public void MAJDBSage_SuppressionEtValeursParDefaut()
        {
            var Db = Base.Nouvelle();
            Assert.True(Db.GetDBSage(), Db.TextErreur);
            DataRow Lien = Db.DsGlobal.Tables["DBSage"].NewRow();
            Lien["NomSrvSQL"] = "SRV";
            Lien["NomDB"] = "COMPTA";
            Db.DsGlobal.Tables["DBSage"].Rows.Add(Lien);
            Assert.True(Db.MAJDBSage(), Db.TextErreur);
            int IdDBSage = Convert.ToInt32(Lien["IdDBSage"]);

            Assert.True(Db.GetDefaultSage(), Db.TextErreur);
            DataRow Val = Db.DsGlobal.Tables["DefaultSage"].NewRow();
            Val["IdDBSage"] = IdDBSage;
            Val["IdChpSage"] = 3;
            Val["Valeur"] = "VT";
            Db.DsGlobal.Tables["DefaultSage"].Rows.Add(Val);
            Assert.True(Db.MAJDefaultSage(), Db.TextErreur);
            // The values are read back by link id, with 0 for the second filter.
            Assert.True(Db.GetDefaultSage(IdDBSage, 0), Db.TextErreur);
            Assert.Equal("VT", Assert.Single(Db.DsGlobal.Tables["DefaultSage"].Rows.Cast<DataRow>())["Valeur"]);

            // La suppression passe par la procédure du lien et emporte ses valeurs par défaut.
            Assert.True(Db.GetDBSage(IdDBSage), Db.TextErreur);
            Db.DsGlobal.Tables["DBSage"].Rows[0].Delete();
            // Deleting the link also removes its default value, as the last check shows.
            Assert.True(Db.MAJDBSage(), Db.TextErreur);
            Assert.True(Db.GetDBSage(), Db.TextErreur);
            Assert.Equal(0, Db.DsGlobal.Tables["DBSage"].Rows.Count);
            Assert.True(Db.GetDefaultSage(IdDBSage, 0), Db.TextErreur);
            Assert.Equal(0, Db.DsGlobal.Tables["DefaultSage"].Rows.Count);
        }
    }
}
