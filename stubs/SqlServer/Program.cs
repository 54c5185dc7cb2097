// Stand-in de SQL Server pour les essais de ClAccesDB : un petit serveur TDS 7.4 sur 127.0.0.1,
// sans chiffrement ni contrôle de connexion, qui exécute les procédures stockées du script
// AccesDB.sql sur une base SQLite. Ce n'est pas SQL Server : il ne sert que les appels RPC
// que la bibliothèque fait.
using System;
using System.Threading;

namespace SqlServer
{
    public static class Program
    {
        /// <summary>
        /// dotnet run --project stubs/SqlServer -- 14330 AccesDB.db
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage : SqlServer <port> <fichier SQLite>");
                return 1;
            }
            Serveur Srv = new Serveur(int.Parse(args[0]), args[1]);
            Srv.Demarrer();
            Console.WriteLine("Stand-in SQL Server à l'écoute sur 127.0.0.1," + Srv.Port + " (base " + args[1] + ")");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
