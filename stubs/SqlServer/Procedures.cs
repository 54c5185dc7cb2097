// Stand-in de SQL Server pour les essais : les procédures stockées du script AccesDB.sql,
// exécutées sur SQLite. Les tables du script sont créées quand le fichier de base est neuf ;
// chaque procédure est un bloc d'instructions SQLite qui lit les paramètres de l'appel par
// leur @nom, toujours liés, jamais collés dans le texte.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    public class Procedures
    {
        private SqliteConnection Cnx;
        private Dictionary<string, string> Corps = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private static readonly Regex Entete = new Regex(@"^\s*CREATE\s+PROCEDURE\s+(\w+)\s+AS\b", RegexOptions.IgnoreCase | RegexOptions.Multiline);
        private static readonly Regex Parametre = new Regex(@"@\w+");

        public Procedures(string FichierBase)
        {
            bool Neuve = !File.Exists(FichierBase);
            Cnx = new SqliteConnection("Data Source=" + FichierBase);
            Cnx.Open();
            // Le script se découpe en blocs séparés par des lignes GO.
            string Script = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "AccesDB.sql"));
            foreach (string Bloc in Regex.Split(Script, @"^\s*GO\s*$", RegexOptions.IgnoreCase | RegexOptions.Multiline))
            {
                Match m = Entete.Match(Bloc);
                if (m.Success) Corps[m.Groups[1].Value] = Bloc.Substring(m.Index + m.Length);
                else if (Neuve && Bloc.Trim().Length > 0) Executer(Bloc);
            }
        }

        private void Executer(string Sql)
        {
            using (SqliteCommand Cmd = new SqliteCommand(Sql, Cnx)) Cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Exécute la procédure dans une transaction et écrit ses résultats : chaque jeu de lignes
        /// (COLMETADATA, ROW, DONEINPROC) et le nombre de lignes de chaque écriture.
        /// </summary>
        public void Executer(string Nom, Dictionary<string, object> Parametres, TdsEcriture Rep)
        {
            string Sql;
            if (!Corps.TryGetValue(Nom, out Sql))
                throw new InvalidOperationException("Procédure stockée introuvable : " + Nom);
            using (SqliteTransaction Tr = Cnx.BeginTransaction())
            using (SqliteCommand Cmd = new SqliteCommand(Sql, Cnx, Tr))
            {
                foreach (string p in Parametre.Matches(Sql).Select(x => x.Value).Distinct())
                {
                    object v;
                    Parametres.TryGetValue(p.Substring(1), out v);
                    Cmd.Parameters.AddWithValue(p, Lier(v));
                }
                using (SqliteDataReader Lecteur = Cmd.ExecuteReader())
                {
                    int Ecrites = -1;
                    do
                    {
                        Ecritures(Rep, Lecteur.RecordsAffected, ref Ecrites);
                        if (Lecteur.FieldCount > 0) JeuDeLignes(Lecteur, Rep);
                    } while (Lecteur.NextResult());
                    Ecritures(Rep, Lecteur.RecordsAffected, ref Ecrites);
                }
                Tr.Commit();
            }
        }

        private static void Ecritures(TdsEcriture Rep, int Total, ref int Ecrites)
        {
            // SQLite compte -1 tant qu'aucune écriture n'a eu lieu, puis le cumul des lignes.
            if (Total > Ecrites) Rep.Done(0xFF, 0x0011, 0xC5, Total - Math.Max(Ecrites, 0));
            if (Total > Ecrites) Ecrites = Total;
        }

        private static object Lier(object v)
        {
            if (v == null) return DBNull.Value;
            if (v is bool) return (bool)v ? 1 : 0;
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            if (v is TimeSpan) return ((TimeSpan)v).ToString(@"hh\:mm\:ss", CultureInfo.InvariantCulture);
            if (v is decimal) return (double)(decimal)v;
            if (v is Guid) return v.ToString();
            return v;
        }

        private static void JeuDeLignes(SqliteDataReader Lecteur, TdsEcriture Rep)
        {
            int n = Lecteur.FieldCount;
            List<object[]> Lignes = new List<object[]>();
            while (Lecteur.Read())
            {
                object[] Ligne = new object[n];
                Lecteur.GetValues(Ligne);
                for (int i = 0; i < n; i++) if (Ligne[i] is DBNull) Ligne[i] = null;
                Lignes.Add(Ligne);
            }
            string[] Noms = new string[n];
            TypeColonne[] Types = new TypeColonne[n];
            for (int i = 0; i < n; i++)
            {
                Noms[i] = Lecteur.GetName(i);
                Types[i] = TypeDe(Lecteur.GetDataTypeName(i), Lignes.Select(l => l[i]).FirstOrDefault(v => v != null));
            }
            Rep.Colonnes(Noms, Types);
            foreach (object[] Ligne in Lignes) Rep.Ligne(Ligne, Types);
            Rep.Done(0xFF, 0x0011, 0xC1, Lignes.Count);
        }

        /// <summary>
        /// Le type déclaré de la colonne SQLite d'origine, ou, pour une expression (que SQLite
        /// décrit par INTEGER, REAL, TEXT ou BLOB), le type de sa première valeur non NULL.
        /// </summary>
        private static TypeColonne TypeDe(string Declare, object Valeur)
        {
            string t = (Declare ?? "").ToUpperInvariant();
            if (t == "INTEGER" || t == "REAL" || t == "TEXT" || t == "BLOB" || t == "")
            {
                if (Valeur is long) return TypeColonne.Entier;
                if (Valeur is double) return TypeColonne.Reel;
                if (Valeur is byte[]) return TypeColonne.Binaire;
                // Sans valeur, une clé INTEGER reste un entier.
                if (Valeur == null && t == "INTEGER") return TypeColonne.Entier;
                return TypeColonne.Texte;
            }
            if (t.Contains("BIT") || t.Contains("BOOL")) return TypeColonne.Bit;
            if (t.Contains("INT")) return TypeColonne.Entier;
            if (t.Contains("DEC") || t.Contains("NUM") || t.Contains("MONEY")) return TypeColonne.Decimal;
            if (t.Contains("DATE") || t.Contains("TIME")) return TypeColonne.DateHeure;
            if (t.Contains("REAL") || t.Contains("FLOA") || t.Contains("DOUB")) return TypeColonne.Reel;
            if (t.Contains("BLOB") || t.Contains("BINARY") || t.Contains("IMAGE")) return TypeColonne.Binaire;
            return TypeColonne.Texte;
        }
    }
}
