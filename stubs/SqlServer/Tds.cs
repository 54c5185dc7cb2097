// Stand-in de SQL Server pour les essais : lecture des valeurs des paramètres RPC et écriture
// des jetons TDS de la réponse (MS-TDS, TDS 7.4).
using System;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServer
{
    /// <summary>Types des colonnes envoyées au client.</summary>
    public enum TypeColonne { Entier, Bit, Decimal, Reel, DateHeure, Texte, Binaire }

    public class TdsLecture
    {
        private byte[] Donnees;
        public int Position;

        static TdsLecture()
        {
            // Registers code pages so that Latin1 can be built; every non-Unicode string parameter
            // is decoded with page 1252 whatever collation its TYPE_INFO carries, while SQL Server
            // honours that collation.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Latin1 = Encoding.GetEncoding(1252);
        }

        public static readonly Encoding Latin1;

        public TdsLecture(byte[] Message)
        {
            Donnees = Message;
        }

        public byte Octet() { return Donnees[Position++]; }
        public int UInt16() { int v = BitConverter.ToUInt16(Donnees, Position); Position += 2; return v; }
        public uint UInt32() { uint v = BitConverter.ToUInt32(Donnees, Position); Position += 4; return v; }

        public byte[] Octets(int Nb)
        {
            byte[] v = new byte[Nb];
            Array.Copy(Donnees, Position, v, 0, Nb);
            Position += Nb;
            return v;
        }

        public string Unicode(int NbCaracteres)
        {
            return Encoding.Unicode.GetString(Octets(NbCaracteres * 2));
        }

        /// <summary>Lit le TYPE_INFO d'un paramètre puis sa valeur ; NULL donne null.</summary>
        public object Valeur()
        {
            byte Type = Octet();
            switch (Type)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    {
                        Octet();
                        int Long = Octet();
                        if (Long == 0) return null;
                        byte[] v = Octets(Long);
                        switch (Type)
                        {
                            case 0x26: return Long == 8 ? BitConverter.ToInt64(v, 0) : Long == 4 ? BitConverter.ToInt32(v, 0) : Long == 2 ? BitConverter.ToInt16(v, 0) : (long)v[0];
                            case 0x68: return v[0] != 0;
                            case 0x6D: return Long == 8 ? BitConverter.ToDouble(v, 0) : BitConverter.ToSingle(v, 0);
                            case 0x6E:
                                long m = Long == 8 ? ((long)BitConverter.ToInt32(v, 0) << 32) | BitConverter.ToUInt32(v, 4) : BitConverter.ToInt32(v, 0);
                                return m / 10000m;
                            case 0x6F:
                                if (Long == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(v, 0)).AddMinutes(BitConverter.ToUInt16(v, 2));
                                return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(v, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(v, 4) / 0.3));
                            default: return new Guid(v);
                        }
                    }
                case 0x6A: case 0x6C:
                    {
                        Octet();
                        Octet();
                        int Echelle = Octet();
                        int Long = Octet();
                        if (Long == 0) return null;
                        bool Positif = Octet() == 1;
                        byte[] Mantisse = Octets(Long - 1);
                        decimal d = (decimal)new BigInteger(Mantisse, true) / (decimal)Math.Pow(10, Echelle);
                        return Positif ? d : -d;
                    }
                case 0x28:
                    {
                        int Long = Octet();
                        if (Long == 0) return null;
                        byte[] v = Octets(3);
                        return new DateTime(1, 1, 1).AddDays(v[0] | v[1] << 8 | v[2] << 16);
                    }
                case 0x29: case 0x2A:
                    {
                        int Echelle = Octet();
                        int Long = Octet();
                        if (Long == 0) return null;
                        byte[] v = Octets(Long);
                        int LongHeure = Type == 0x29 ? Long : Long - 3;
                        long Unites = 0;
                        for (int i = LongHeure - 1; i >= 0; i--) Unites = Unites << 8 | v[i];
                        TimeSpan Heure = TimeSpan.FromTicks(Unites * (long)Math.Pow(10, 7 - Echelle));
                        if (Type == 0x29) return Heure;
                        return new DateTime(1, 1, 1).AddDays(v[LongHeure] | v[LongHeure + 1] << 8 | v[LongHeure + 2] << 16) + Heure;
                    }
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                    {
                        int Max = UInt16();
                        bool Texte = Type != 0xA5 && Type != 0xAD;
                        if (Texte) Octets(5);
                        byte[] v;
                        if (Max == 0xFFFF) v = Plp();
                        else
                        {
                            int Long = UInt16();
                            v = Long == 0xFFFF ? null : Octets(Long);
                        }
                        return Convertir(v, Texte, Type == 0xE7 || Type == 0xEF);
                    }
                case 0x23: case 0x63: case 0x22:
                    {
                        UInt32();
                        if (Type != 0x22) Octets(5);
                        int Long = (int)UInt32();
                        byte[] v = Long == -1 ? null : Octets(Long);
                        return Convertir(v, Type != 0x22, Type == 0x63);
                    }
                default:
                    // Other parameter types, such as xml, sql_variant or table-valued, throw here;
                    // this read happens before RepondreRpc's try, so the session is closed instead
                    // of getting an error token as SQL Server would send.
                    throw new InvalidDataException("Type de paramètre TDS non servi : 0x" + Type.ToString("X2"));
            }
        }

        private static object Convertir(byte[] v, bool Texte, bool Unicode)
        {
            if (v == null || !Texte) return v;
            return (Unicode ? Encoding.Unicode : Latin1).GetString(v);
        }

        private byte[] Plp()
        {
            ulong Total = BitConverter.ToUInt64(Donnees, Position);
            Position += 8;
            if (Total == ulong.MaxValue) return null;
            MemoryStream v = new MemoryStream();
            while (true)
            {
                int Morceau = (int)UInt32();
                if (Morceau == 0) return v.ToArray();
                v.Write(Octets(Morceau), 0, Morceau);
            }
        }
    }

    public class TdsEcriture
    {
        private MemoryStream Flux = new MemoryStream();

        public byte[] ToArray() { return Flux.ToArray(); }
        public void Vider() { Flux.SetLength(0); }

        public void Octet(byte v) { Flux.WriteByte(v); }
        public void Octets(byte[] v) { Flux.Write(v, 0, v.Length); }
        public void UInt16(int v) { Octets(BitConverter.GetBytes((ushort)v)); }
        public void UInt16BE(int v) { Octet((byte)(v >> 8)); Octet((byte)v); }
        public void Int32(int v) { Octets(BitConverter.GetBytes(v)); }

        public void BVarChar(string v)
        {
            Octet((byte)v.Length);
            Octets(Encoding.Unicode.GetBytes(v));
        }

        public void EnvChange(byte Type, string Nouveau, string Ancien)
        {
            Octet(0xE3);
            UInt16(1 + 1 + Nouveau.Length * 2 + 1 + Ancien.Length * 2);
            Octet(Type);
            BVarChar(Nouveau);
            BVarChar(Ancien);
        }

        /// <summary>DONE (0xFD), DONEPROC (0xFE) ou DONEINPROC (0xFF).</summary>
        public void Done(byte Jeton, int Etat, int Commande, long Nombre)
        {
            Octet(Jeton);
            UInt16(Etat);
            UInt16(Commande);
            Octets(BitConverter.GetBytes(Nombre));
        }

        public void ReturnStatus(int v)
        {
            Octet(0x79);
            Int32(v);
        }

        /// <summary>Jeton ERROR de classe 16, que le client lève en SqlException.</summary>
        public void Erreur(string Message)
        {
            if (Message.Length > 4000) Message = Message.Substring(0, 4000);
            string Srv = "AccesDB";
            Octet(0xAA);
            UInt16(4 + 1 + 1 + 2 + Message.Length * 2 + 1 + Srv.Length * 2 + 1 + 4);
            Int32(50000);
            Octet(1);
            Octet(16);
            UInt16(Message.Length);
            Octets(Encoding.Unicode.GetBytes(Message));
            BVarChar(Srv);
            Octet(0);
            Int32(1);
        }

        /// <summary>COLMETADATA : toutes les colonnes acceptent NULL.</summary>
        public void Colonnes(string[] Noms, TypeColonne[] Types)
        {
            Octet(0x81);
            UInt16(Noms.Length);
            for (int i = 0; i < Noms.Length; i++)
            {
                Int32(0);
                UInt16(0x0001);
                // Types are fixed per TypeColonne, not taken from the declared column: every
                // integer as int, decimals as decimal(38,4), dates as datetime, text as
                // nvarchar(max) with one fixed collation, binary as varbinary(max); SQL Server
                // reports each column's real type and length.
                switch (Types[i])
                {
                    case TypeColonne.Entier: Octet(0x26); Octet(4); break;
                    case TypeColonne.Bit: Octet(0x68); Octet(1); break;
                    case TypeColonne.Decimal: Octet(0x6A); Octet(17); Octet(38); Octet(4); break;
                    case TypeColonne.Reel: Octet(0x6D); Octet(8); break;
                    case TypeColonne.DateHeure: Octet(0x6F); Octet(8); break;
                    case TypeColonne.Texte: Octet(0xE7); UInt16(0xFFFF); Octets(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }); break;
                    default: Octet(0xA5); UInt16(0xFFFF); break;
                }
                BVarChar(Noms[i]);
            }
        }

        /// <summary>Jeton ROW : chaque valeur dans le type de sa colonne.</summary>
        public void Ligne(object[] Valeurs, TypeColonne[] Types)
        {
            Octet(0xD1);
            for (int i = 0; i < Valeurs.Length; i++)
            {
                object v = Valeurs[i];
                if (Types[i] == TypeColonne.Texte || Types[i] == TypeColonne.Binaire)
                {
                    if (v == null) { Octets(BitConverter.GetBytes(ulong.MaxValue)); continue; }
                    byte[] b = v as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                    Octets(BitConverter.GetBytes((ulong)b.Length));
                    if (b.Length > 0) { Int32(b.Length); Octets(b); }
                    Int32(0);
                    continue;
                }
                if (v == null) { Octet(0); continue; }
                switch (Types[i])
                {
                    case TypeColonne.Entier: Octet(4); Int32(Convert.ToInt32(v)); break;
                    case TypeColonne.Bit: Octet(1); Octet((byte)(Convert.ToInt64(v) != 0 ? 1 : 0)); break;
                    case TypeColonne.Reel: Octet(8); Octets(BitConverter.GetBytes(Convert.ToDouble(v))); break;
                    case TypeColonne.Decimal:
                        {
                            // Rounded to the four decimal places that COLMETADATA declares:
                            // 1.23456 goes out as 1.2346, mantissa 12346, sign byte 1, padded to
                            // 16 bytes.
                            decimal d = Math.Round(Convert.ToDecimal(v), 4);
                            byte[] m = BigInteger.Abs(new BigInteger(d * 10000m)).ToByteArray(true);
                            Octet(17);
                            Octet((byte)(d < 0 ? 0 : 1));
                            Octets(m);
                            Octets(new byte[16 - m.Length]);
                            break;
                        }
                    default:
                        {
                            DateTime Dt = v is DateTime ? (DateTime)v : DateTime.Parse(Convert.ToString(v), System.Globalization.CultureInfo.InvariantCulture);
                            Octet(8);
                            Int32((Dt.Date - new DateTime(1900, 1, 1)).Days);
                            Octets(BitConverter.GetBytes((uint)Math.Round(Dt.TimeOfDay.TotalMilliseconds * 0.3)));
                            break;
                        }
                }
            }
        }
    }
}
