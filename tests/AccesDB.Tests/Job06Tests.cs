/*
 * Tests the weighing (pesée) part of ClAccesDB. NouvellePesee saves one weighing through MAJPesee
 * and returns its key. The tests then attach client and container rows, edit and reread them, and
 * delete the weighing. An exit weighing points to its entry through IdPeseeRef, and that link
 * decides the waiting and exit lists, whether a vehicle may be entered again, and whether the
 * entry may be deleted. The last test checks the search overloads, including that a filter given
 * to one call does not carry into the next.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using AccesDBWeldefen;
using Xunit;

namespace AccesDB.Tests
{
    /// <summary>
    /// Job 6 : les pesées, leurs détails (clients, contenants) et leurs recherches.
    /// </summary>
    public class Job06Tests
    {
        // Ajoute une pesée par MAJPesee et rend sa clé.
        internal static int NouvellePesee(ClAccesDB Db, string Code, int IdTypePesee, int IdVehicule, object IdPeseeRef, DateTime DatePesee)
        {
            // The shared Pesee table is emptied first, so after the save the new row is the only
            // one. Clear removes rows outright instead of marking them Deleted, so earlier rows
            // are not deleted from the base.
            DataTable Dt = Db.DsGlobal.Tables["Pesee"];
            Dt.Clear();
            DataRow Dr = Dt.NewRow();
            Dr["CodeEntreeSortie"] = Code;
            Dr["IdTypePesee"] = IdTypePesee;
            Dr["IdSensPesee"] = 1;
            Dr["IdVehicule"] = IdVehicule;
            // DBNull for an entry weighing; an exit passes its entry's key.
            Dr["IdPeseeRef"] = IdPeseeRef;
            Dr["DatePesee"] = DatePesee;
            // Stored as the text "7"; GetPeseeChrono later returns it as the number 7.
            Dr["ChronoPesee"] = "7";
            Dr["PoidsBrut"] = 12000m;
            Dt.Rows.Add(Dr);
            Assert.True(Db.MAJPesee(), Db.TextErreur);
            return (int)Dr["IdPesee"];
        }

        [Fact]
        public void MAJPesee_PuisGetPesee()
        {
            var Db = Base.Nouvelle();
            int IdPesee = NouvellePesee(Db, "E", 1, 5, DBNull.Value, new DateTime(2024, 3, 5, 8, 30, 0));
            Assert.True(IdPesee > 0);

            DataRow Cl = Db.DsGlobal.Tables["PeseeClient"].NewRow();
            Cl["IdPesee"] = IdPesee; Cl["IdClient"] = 3; Cl["PoidsNet"] = 4000m;
            Db.DsGlobal.Tables["PeseeClient"].Rows.Add(Cl);
            Assert.True(Db.MAJPeseeClient(), Db.TextErreur);
            DataRow Co = Db.DsGlobal.Tables["PeseeContenant"].NewRow();
            Co["IdPesee"] = IdPesee; Co["IdTypeContenant"] = 2; Co["Quantite"] = 3m;
            Db.DsGlobal.Tables["PeseeContenant"].Rows.Add(Co);
            Assert.True(Db.MAJPeseeContenant(), Db.TextErreur);

            // TypePesee is a joined label: type 1 reads back as "Apport".
            Assert.True(Db.GetPesee(IdPesee), Db.TextErreur);
            DataRow Lu = Db.DsGlobal.Tables["Pesee"].Rows[0];
            Assert.Equal("Apport", Lu["TypePesee"]);
            Assert.Equal(12000m, Lu["PoidsBrut"]);
            Assert.Equal(new DateTime(2024, 3, 5, 8, 30, 0), Lu["DatePesee"]);
            Lu["PoidsVide"] = 8000m;
            Lu["PoidsNet"] = 4000m;
            // PoidsVide and PoidsNet are edited on the fetched row and saved through the same
            // MAJPesee that did the insert.
            Assert.True(Db.MAJPesee(), Db.TextErreur);
            Assert.True(Db.GetPesee(IdPesee), Db.TextErreur);
            Assert.Equal(4000m, Db.DsGlobal.Tables["Pesee"].Rows[0]["PoidsNet"]);
            Assert.Equal(7, Db.GetPeseeChrono());

            // With 0 the client read returns the weighing's client row; passing client 3 instead
            // returns the same edited row.
            Assert.True(Db.GetPeseeClient(IdPesee, 0), Db.TextErreur);
            DataRow LuCl = Db.DsGlobal.Tables["PeseeClient"].Rows[0];
            Assert.Equal(4000m, LuCl["PoidsNet"]);
            LuCl["PoidsNet"] = 3500m;
            Assert.True(Db.MAJPeseeClient(), Db.TextErreur);
            Assert.True(Db.GetPeseeClient(IdPesee, 3), Db.TextErreur);
            Assert.Equal(3500m, Db.DsGlobal.Tables["PeseeClient"].Rows[0]["PoidsNet"]);
            Assert.True(Db.GetPeseeContenant(IdPesee), Db.TextErreur);
            Assert.Equal(3m, Db.DsGlobal.Tables["PeseeContenant"].Rows[0]["Quantite"]);

            // Deletion is allowed while only client and container rows depend on the weighing.
            // After it, the client rows are gone as well, so the base removes them with the
            // weighing.
            Assert.True(Db.VerifSuppPesee(IdPesee).Reponse, Db.TextErreur);
            Db.DsGlobal.Tables["Pesee"].Rows[0].Delete();
            Assert.True(Db.MAJPesee(), Db.TextErreur);
            Assert.True(Db.GetPesee(IdPesee), Db.TextErreur);
            Assert.Empty(Db.DsGlobal.Tables["Pesee"].Rows);
            Assert.True(Db.GetPeseeClient(IdPesee, 0), Db.TextErreur);
            Assert.Empty(Db.DsGlobal.Tables["PeseeClient"].Rows);
        }

        [Fact]
        public void PeseeEntree_EnAttente_PuisSortie()
        {
            var Db = Base.Nouvelle();
            int Entree = NouvellePesee(Db, "E", 1, 5, DBNull.Value, new DateTime(2024, 3, 5));

            // Le véhicule attend sa sortie : il ne peut pas être saisi de nouveau.
            Assert.False(Db.VerifSaisieVehiculePesee(5));
            Assert.False(Db.Erreur);
            // Vehicle 6 has no weighing at all.
            Assert.True(Db.VerifSaisieVehiculePesee(6));
            Assert.True(Db.GetPeseeEnAttente(), Db.TextErreur);
            Assert.Equal(Entree, Db.DsGlobal.Tables["PeseeEnAttente"].Rows[0]["IdPesee"]);
            Assert.True(Db.GetPeseeEnSortie(), Db.TextErreur);
            Assert.Empty(Db.DsGlobal.Tables["PeseeEnSortie"].Rows);

            // The exit uses the same vehicle and refers to the entry. From then on, vehicle 5 may
            // be entered again and the entry leaves the waiting list.
            int Sortie = NouvellePesee(Db, "S", 1, 5, Entree, new DateTime(2024, 3, 5, 9, 0, 0));
            Assert.True(Db.VerifSaisieVehiculePesee(5));
            Assert.True(Db.GetPeseeEnAttente(), Db.TextErreur);
            Assert.Empty(Db.DsGlobal.Tables["PeseeEnAttente"].Rows);
            Assert.True(Db.GetPeseeEnSortie(), Db.TextErreur);
            Assert.Equal(Sortie, Db.DsGlobal.Tables["PeseeEnSortie"].Rows[0]["IdPesee"]);

            // La pesée d'entrée a sa sortie : elle ne se supprime plus.
            ClAccesDB.RpseSQL Rp = Db.VerifSuppPesee(Entree);
            // Reponse is false while Erreur is false: the refusal comes from the linked exit, not
            // from a database error.
            Assert.False(Rp.Reponse);
            Assert.False(Rp.Erreur);
        }

        [Fact]
        public void GetPeseeRech_FiltresEtParametresRemisANull()
        {
            var Db = Base.Nouvelle();
            NouvellePesee(Db, "E", 1, 5, DBNull.Value, new DateTime(2024, 3, 5));
            int Enlevement = NouvellePesee(Db, "E", 2, 6, DBNull.Value, new DateTime(2024, 3, 9));

            // Une date de fin laissée à MinValue est une borne ouverte.
            Assert.True(Db.GetPesee(new DateTime(2024, 3, 6), DateTime.MinValue, 0, 0, 0, 0), Db.TextErreur);
            Assert.Single(Db.DsGlobal.Tables["Pesee"].Rows);
            Assert.Equal(Enlevement, Db.DsGlobal.Tables["Pesee"].Rows[0]["IdPesee"]);
            // The 2 in ninth place is the weighing type, so only the Enlèvement comes back with
            // its joined label.
            Assert.True(Db.GetPesee(DateTime.MinValue, DateTime.MinValue, 0, 0, 0, 0, 0, 0, 2, 0), Db.TextErreur);
            Assert.Single(Db.DsGlobal.Tables["Pesee"].Rows);
            Assert.Equal("Enlèvement", Db.DsGlobal.Tables["Pesee"].Rows[0]["TypePesee"]);

            // La forme à SqlParameter n'a pas de type de pesée : le filtre précédent ne reste pas.
            Func<SqlParameter> Nul = () => new SqlParameter("@p", DBNull.Value);
            Assert.True(Db.GetPesee(Nul(), Nul(), Nul(), Nul(), Nul(), Nul()), Db.TextErreur);
            Assert.Equal(2, Db.DsGlobal.Tables["Pesee"].Rows.Count);
        }
    }
}
