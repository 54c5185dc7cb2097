using System.Net;
using System.Net.Sockets;
using AccesDBWeldefen;
using Xunit;

namespace AccesDB.Tests
{
    public class ConnexionTests
    {
        [Fact]
        public void ServeurAbsent_ErreurSansException()
        {
            // Un port libre de la boucle locale, où rien n'écoute.
            var Ecoute = new TcpListener(IPAddress.Loopback, 0);
            Ecoute.Start();
            int Port = ((IPEndPoint)Ecoute.LocalEndpoint).Port;
            Ecoute.Stop();

            var Db = new ClAccesDB("Data Source=127.0.0.1," + Port + ";Initial Catalog=AccesDB;User Id=sa;Password=x;Connect Timeout=2");

            Assert.True(Db.Erreur);
            Assert.Contains("SqlException", Db.TextErreur);
            Assert.NotNull(Db.DsGlobal);
        }
    }
}
