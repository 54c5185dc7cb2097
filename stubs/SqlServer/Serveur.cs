// Stand-in de SQL Server pour les essais : la partie TDS 7.4 (MS-TDS) du serveur. Il écoute sur
// 127.0.0.1, répond au PRELOGIN sans chiffrement, accepte tout LOGIN7 et sert les requêtes RPC
// une à la fois, en les passant à Procedures.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServer
{
    public class Serveur
    {
        private TcpListener Ecoute;
        private Procedures Base;

        public Serveur(int Port, string FichierBase)
        {
            Base = new Procedures(FichierBase);
            Ecoute = new TcpListener(IPAddress.Loopback, Port);
        }

        /// <summary>Port d'écoute, utile quand le port 0 a laissé le système le choisir.</summary>
        public int Port
        {
            get { return ((IPEndPoint)Ecoute.LocalEndpoint).Port; }
        }

        public void Demarrer()
        {
            Ecoute.Start();
            Thread Boucle = new Thread(() =>
            {
                while (true)
                {
                    TcpClient Client = Ecoute.AcceptTcpClient();
                    Thread Session = new Thread(() => Servir(Client));
                    Session.IsBackground = true;
                    Session.Start();
                }
            });
            Boucle.IsBackground = true;
            Boucle.Start();
        }

        private void Servir(TcpClient Client)
        {
            int TaillePaquet = 4096;
            try
            {
                using (Client)
                {
                    NetworkStream Flux = Client.GetStream();
                    while (true)
                    {
                        byte Type;
                        byte[] Message = LireMessage(Flux, out Type);
                        if (Message == null) return;
                        TdsEcriture Rep = new TdsEcriture();
                        switch (Type)
                        {
                            case 0x12: RepondrePrelogin(Rep); break;
                            case 0x10: TaillePaquet = RepondreLogin(Message, Rep); break;
                            case 0x03: RepondreRpc(Message, Rep); break;
                            case 0x06: Rep.Done(0xFD, 0x0020, 0, 0); break;
                            default:
                                // Anything other than PRELOGIN, LOGIN7, RPC or attention gets an
                                // error here, SQL batches included, whereas SQL Server would run a
                                // batch.
                                Rep.Erreur("Seules les procédures stockées (RPC) sont servies.");
                                Rep.Done(0xFD, 0x0002, 0, 0);
                                break;
                        }
                        EcrireMessage(Flux, Rep.ToArray(), TaillePaquet);
                    }
                }
            }
            catch (Exception Ex)
            {
                // Une session qui tombe ferme sa connexion, pas le serveur.
                Console.Error.WriteLine(Ex.Message);
            }
        }

        // Un message TDS est une suite de paquets : en-tête de 8 octets, le dernier a le bit EOM.
        private static byte[] LireMessage(Stream Flux, out byte Type)
        {
            MemoryStream Message = new MemoryStream();
            byte[] Entete = new byte[8];
            Type = 0;
            while (true)
            {
                if (!LireTout(Flux, Entete, 8)) return null;
                Type = Entete[0];
                int Longueur = (Entete[2] << 8) | Entete[3];
                byte[] Donnees = new byte[Longueur - 8];
                if (!LireTout(Flux, Donnees, Donnees.Length)) return null;
                Message.Write(Donnees, 0, Donnees.Length);
                if ((Entete[1] & 0x01) != 0) return Message.ToArray();
            }
        }

        private static bool LireTout(Stream Flux, byte[] Tampon, int Nb)
        {
            int Lu = 0;
            while (Lu < Nb)
            {
                int n = Flux.Read(Tampon, Lu, Nb - Lu);
                if (n <= 0) return false;
                Lu += n;
            }
            return true;
        }

        private static void EcrireMessage(Stream Flux, byte[] Message, int TaillePaquet)
        {
            int Max = TaillePaquet - 8;
            int Pos = 0;
            byte Numero = 1;
            do
            {
                int n = Math.Min(Max, Message.Length - Pos);
                bool Dernier = Pos + n >= Message.Length;
                byte[] Paquet = new byte[n + 8];
                Paquet[0] = 0x04;
                Paquet[1] = (byte)(Dernier ? 0x01 : 0x00);
                Paquet[2] = (byte)((n + 8) >> 8);
                Paquet[3] = (byte)(n + 8);
                Paquet[6] = Numero++;
                Array.Copy(Message, Pos, Paquet, 8, n);
                Flux.Write(Paquet, 0, Paquet.Length);
                Pos += n;
            } while (Pos < Message.Length);
            Flux.Flush();
        }

        /// <summary>
        /// ENCRYPTION is always answered with 2 (not supported), whatever the client asks; SQL
        /// Server can negotiate TLS, so a client that requires encryption cannot connect to this
        /// stub.
        /// </summary>
        private static void RepondrePrelogin(TdsEcriture Rep)
        {
            // Options : VERSION, ENCRYPTION (NOT_SUP), INSTOPT, THREADID, MARS, puis la fin.
            byte[][] Valeurs = { new byte[] { 15, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            int Position = Valeurs.Length * 5 + 1;
            for (int i = 0; i < Valeurs.Length; i++)
            {
                Rep.Octet((byte)i);
                Rep.UInt16BE(Position);
                Rep.UInt16BE(Valeurs[i].Length);
                Position += Valeurs[i].Length;
            }
            Rep.Octet(0xFF);
            foreach (byte[] v in Valeurs) Rep.Octets(v);
        }

        /// <summary>
        /// Any LOGIN7 is accepted: user, password and database go unchecked and the catalogue is
        /// only echoed in ENVCHANGE, whereas SQL Server refuses bad credentials or an unknown
        /// database with a login error.
        /// </summary>
        private static int RepondreLogin(byte[] Login, TdsEcriture Rep)
        {
            int TaillePaquet = BitConverter.ToInt32(Login, 8);
            string Catalogue = ChaineLogin(Login, 68);
            if (Catalogue == "") Catalogue = "master";
            Rep.EnvChange(1, Catalogue, "master");
            // Collation SQL_Latin1_General_CP1_CI_AS : LCID 1033, sans casse, tri 52 (page 1252).
            Rep.Octet(0xE3);
            Rep.UInt16(1 + 1 + 5 + 1);
            Rep.Octet(7);
            Rep.Octet(5);
            Rep.Octets(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 });
            Rep.Octet(0);
            Rep.EnvChange(4, TaillePaquet.ToString(), "4096");
            // LOGINACK : interface T-SQL, TDS 7.4 (octets dans l'ordre réseau), nom et version.
            string Nom = "AccesDB stand-in";
            Rep.Octet(0xAD);
            Rep.UInt16(1 + 4 + 1 + Nom.Length * 2 + 4);
            Rep.Octet(1);
            Rep.Octets(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            Rep.BVarChar(Nom);
            Rep.Octets(new byte[] { 15, 0, 0, 0 });
            Rep.Done(0xFD, 0, 0, 0);
            return TaillePaquet;
        }

        private static string ChaineLogin(byte[] Login, int Position)
        {
            int Debut = BitConverter.ToUInt16(Login, Position);
            int Nb = BitConverter.ToUInt16(Login, Position + 2);
            return Encoding.Unicode.GetString(Login, Debut, Nb * 2);
        }

        private void RepondreRpc(byte[] Message, TdsEcriture Rep)
        {
            TdsLecture Lec = new TdsLecture(Message);
            Lec.Position = (int)Lec.UInt32();
            int LongNom = Lec.UInt16();
            // Un nom entre crochets ([Ps_X]) désigne la même procédure.
            string Nom = LongNom == 0xFFFF ? "#" + Lec.UInt16() : Lec.Unicode(LongNom).Trim('[', ']');
            Lec.UInt16();
            Dictionary<string, object> Parametres = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            while (Lec.Position < Message.Length)
            {
                string NomParam = Lec.Unicode(Lec.Octet());
                // The parameter status byte is skipped, so OUTPUT parameters get no RETURNVALUE
                // back, unlike SQL Server.
                Lec.Octet();
                Parametres[NomParam.TrimStart('@')] = Lec.Valeur();
            }
            try
            {
                // The lock runs one procedure at a time across all sessions, unlike SQL Server,
                // which runs sessions concurrently.
                lock (Base)
                {
                    Base.Executer(Nom, Parametres, Rep);
                }
                Rep.ReturnStatus(0);
                Rep.Done(0xFE, 0, 0xE0, 0);
            }
            catch (Exception Ex)
            {
                Rep.Vider();
                Rep.Erreur(Ex.Message);
                Rep.ReturnStatus(-6);
                Rep.Done(0xFE, 0x0002, 0xE0, 0);
            }
        }
    }
}
