// Exemple : enregistre une société par MAJSociete puis la relit par GetSociete.
// dotnet run --project example -- 127.0.0.1,14330
using System;
using System.Data;
using AccesDBWeldefen;

namespace Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // The first argument, when given, names the server as host,port; otherwise it uses the
            // address shown in the run line above.
            ClAccesDB Db = new ClAccesDB("AccesDB", args.Length > 0 ? args[0] : "127.0.0.1,14330");
            // A failed connection is reported through Erreur and TextErreur instead of an
            // exception, so each step below is checked the same way.
            if (Db.Erreur) return Echec(Db);

            // The row stays in the local Societe table until MAJSociete sends it.
            DataRow Dr = Db.DsGlobal.Tables["Societe"].NewRow();
            Dr["CodeJournalVente"] = "VT";
            Dr["NumAgrementVHU"] = "PR 00 000 00 D";
            Dr["ImprimantePDF"] = "PDF";
            Db.DsGlobal.Tables["Societe"].Rows.Add(Dr);
            if (!Db.MAJSociete()) return Echec(Db);

            // GetSociete refills the table with the stored rows, including IdSociete.
            if (!Db.GetSociete()) return Echec(Db);
            foreach (DataRow Societe in Db.DsGlobal.Tables["Societe"].Rows)
                Console.WriteLine("Société " + Societe["IdSociete"] + " : journal " + Societe["CodeJournalVente"]
                    + ", agrément VHU " + Societe["NumAgrementVHU"] + ", imprimante " + Societe["ImprimantePDF"]);
            return 0;
        }

        /// <summary>
        /// Gives exit code 1, so any failed step ends Main.
        /// </summary>
        private static int Echec(ClAccesDB Db)
        {
            Console.Error.WriteLine(Db.TextErreur);
            return 1;
        }
    }
}
