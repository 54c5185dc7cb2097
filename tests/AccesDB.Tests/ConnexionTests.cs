using System.Data.SqlClient;
using System.Net;
using System.Net.Sockets;
using AccesDBWeldefen;
using Xunit;

namespace AccesDB.Tests
{
    /// <summary>Job 0 : connexion et compte rendu des erreurs.</summary>
    public class ConnexionTests
    {
        [Fact]
        public void ServeurAbsent_ErreurSansException()
        {
            // Un port de la boucle locale, réservé sans écoute : rien n'y répond.
            using var Reserve = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            Reserve.Bind(new IPEndPoint(IPAddress.Loopback, 0));
            int Port = ((IPEndPoint)Reserve.LocalEndPoint).Port;

            // Connect Timeout=2 keeps the failed attempt short.
            var Db = new ClAccesDB("Data Source=127.0.0.1," + Port + ";Initial Catalog=AccesDB;User Id=sa;Password=x;Connect Timeout=2");

            Assert.True(Db.Erreur);
            Assert.Contains("SqlException", Db.TextErreur);
            Assert.NotNull(Db.DsGlobal);
        }

        [Fact]
        public void TroisConstructeurs_SeConnectent()
        {
            string Srv = Base.Serveur();
            string Chaine = "Data Source=" + Srv + ";Initial Catalog=AccesDB;User Id=sa;Password=x";

            // Database name plus server, a full connection string, and an SqlConnection built from
            // that string must all end up with the same DBName and SrvSQL.
            foreach (var Db in new[] { new ClAccesDB("AccesDB", Srv), new ClAccesDB(Chaine), new ClAccesDB(new SqlConnection(Chaine)) })
            {
                Assert.False(Db.Erreur, Db.TextErreur);
                Assert.Equal("AccesDB", Db.DBName);
                Assert.Equal(Srv, Db.SrvSQL);
                Assert.Contains(Srv, Db.ConnectionString);
            }
        }
    }
}
