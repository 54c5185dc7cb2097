using System.Data;
using AccesDBWeldefen;
using SqlServer;

namespace AccesDB.Tests
{
    /// <summary>
    /// Démarre le stand-in de SQL Server dans le processus, sur un port libre de 127.0.0.1 et
    /// une base neuve en mémoire, et rend un ClAccesDB connecté comme le programme le fait.
    /// </summary>
    public static class Base
    {
        public static string Serveur()
        {
            Serveur Srv = new Serveur(0, ":memory:");
            Srv.Demarrer();
            return "127.0.0.1," + Srv.Port;
        }

        public static ClAccesDB Nouvelle()
        {
            return new ClAccesDB("AccesDB", Serveur());
        }

        /// <summary>Ajoute à Dt une ligne neuve des valeurs données (nom, valeur, nom, valeur…).</summary>
        public static DataRow Ligne(DataTable Dt, params object[] Valeurs)
        {
            DataRow Dr = Dt.NewRow();
            for (int i = 0; i < Valeurs.Length; i += 2) Dr[(string)Valeurs[i]] = Valeurs[i + 1];
            Dt.Rows.Add(Dr);
            return Dr;
        }
    }
}
