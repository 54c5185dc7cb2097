/*
 * Fetches deliveries into a caller's table through the DtALivraisonSansFac adapter, which is built
 * on first use. Before the fill, each id of 0 or less and each date equal to DateTime.MinValue
 * becomes DBNull. Failures are not thrown to the caller: they land in the shared error fields and
 * the method returns false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace AccesDBWeldefen
{
    public partial class ClAccesDB
    {
        public bool GetLivraisonSansFacture(int IdClient, int IdTransporteur, int IdArticle, DateTime DateDeb, DateTime DateFin, int IdSociete, int IdSensPesee, DataTable Dt)
        {
            try
            {
                // Must come before any use of SelectCommand, since the adapter does not exist
                // until InitLivraisonSansFac runs.
                if (DtALivraisonSansFac == null)
                    InitLivraisonSansFac();

                bErreurEnCours = false;
                // Emptied before anything can fail, so an error leaves Dt empty rather than
                // holding old rows.
                Dt.Clear();
                if (IdClient > 0)
                    DtALivraisonSansFac.SelectCommand.Parameters["@IdClient"].Value = IdClient;
                else
                    DtALivraisonSansFac.SelectCommand.Parameters["@IdClient"].Value = DBNull.Value;

                if (IdTransporteur > 0)
                    DtALivraisonSansFac.SelectCommand.Parameters["@IdTransporteur"].Value = IdTransporteur;
                else
                    DtALivraisonSansFac.SelectCommand.Parameters["@IdTransporteur"].Value = DBNull.Value;

                if (IdArticle > 0)
                    DtALivraisonSansFac.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
                else
                    DtALivraisonSansFac.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value;

                if (IdSociete > 0)
                    DtALivraisonSansFac.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else
                    DtALivraisonSansFac.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;

                if (DateDeb != DateTime.MinValue)
                    DtALivraisonSansFac.SelectCommand.Parameters["@DateDeb"].Value = DateDeb;
                else
                    DtALivraisonSansFac.SelectCommand.Parameters["@DateDeb"].Value = DBNull.Value;

                if (DateFin != DateTime.MinValue)
                    DtALivraisonSansFac.SelectCommand.Parameters["@DateFin"].Value = DateFin;
                else
                    DtALivraisonSansFac.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;

                if (IdSensPesee > 0)
                    DtALivraisonSansFac.SelectCommand.Parameters["@IdSensPesee"].Value = IdSensPesee;
                else
                    DtALivraisonSansFac.SelectCommand.Parameters["@IdSensPesee"].Value = DBNull.Value;

                DtALivraisonSansFac.Fill(Dt);
                return true;
            }
            catch (Exception ex)
            {
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                // Runs on success and on failure alike.
                sProcedureEnCours = "GetLivraisonSansFacture(int IdClient, int IdTransporteur, int IdSociete, DataTable Dt)";
            }
        }
    }
}
