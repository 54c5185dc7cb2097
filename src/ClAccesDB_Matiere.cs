/*
 * Reads materials through DtAMatiere, whose one command is the Ps_GetMatiere select; no save
 * method appears here. The short overloads fill in defaults and all end in the six-argument
 * GetMatiere. That method turns each filter into a parameter value and fills the target table.
 * Overloads without a table write into DsGlobal's "Article" table, and those without a company
 * argument use the class's IdSociete.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace AccesDBWeldefen
{
    public partial class ClAccesDB
    {
        private void InitMatiere()
        {
            // ---------------------------------------------------------
            // Gestion des accès sur les Matière
            // ---------------------------------------------------------
            DtAMatiere = new SqlDataAdapter();
            // ----------
            // Sélection
            // ----------
            DtAMatiere.SelectCommand = new SqlCommand();
            DtAMatiere.SelectCommand.Connection = Connect;
            DtAMatiere.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtAMatiere.SelectCommand.CommandText = "Ps_GetMatiere";
            DtAMatiere.SelectCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
            DtAMatiere.SelectCommand.Parameters.Add("@IdChaineProd", SqlDbType.Int, 4);
            DtAMatiere.SelectCommand.Parameters.Add("@IdTypeMatiere", SqlDbType.Int, 4);
            DtAMatiere.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
            // @Actif is a bit, so GetMatiere sends 0, 1 or DBNull.
            DtAMatiere.SelectCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1);
        }
        public bool GetMatiere()
        {
            // Asks for Actif 1 by default. The overloads that take only IdArticle pass -1 instead,
            // which sends DBNull for @Actif.
            return GetMatiere(0, 0, IdSociete, 1, DsGlobal.Tables["Article"]);
        }
        public bool GetMatiere(int IdArticle)
        {
            return GetMatiere(IdArticle, 0, IdSociete, -1, DsGlobal.Tables["Article"]);
        }
        public bool GetMatiere(int IdArticle, int IdChaineProd)
        {
            return GetMatiere(IdArticle, IdChaineProd, IdSociete, 1, DsGlobal.Tables["Article"]);
        }
        public bool GetMatiere(DataTable Dt)
        {
            return GetMatiere(0, 0, IdSociete, 1, Dt);
        }
        public bool GetMatiere(int IdArticle, DataTable Dt)
        {
            return GetMatiere(IdArticle, 0, IdSociete, -1, Dt);
        }
        public bool GetMatiere(int IdArticle, int IdChaineProd, DataTable Dt)
        {
            return GetMatiere(IdArticle, IdChaineProd, IdSociete, 1, Dt);
        }
        /// <summary>
        /// IdSociete here is the argument, which hides the class member. IdTypeMatiere is fixed at
        /// 0 and so always becomes DBNull.
        /// </summary>
        public bool GetMatiere(int IdArticle, int IdChaineProd, int IdSociete, int Actif, DataTable Dt)
        {
            return GetMatiere(IdArticle, IdChaineProd,0, IdSociete, Actif,Dt);

        }
        public bool GetMatiere(int IdArticle, int IdChaineProd, int IdTypeMatiere, int IdSociete, int Actif, DataTable Dt)
        {
            try
            {
                if (DtAMatiere == null)
                    InitMatiere();

                bErreurEnCours = false;
                // ------------
                // Sélection
                // ------------
                if (IdArticle > 0)
                    DtAMatiere.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
                else
                    DtAMatiere.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value;

                if (IdChaineProd > 0)
                    DtAMatiere.SelectCommand.Parameters["@IdChaineProd"].Value = IdChaineProd;
                else
                    DtAMatiere.SelectCommand.Parameters["@IdChaineProd"].Value = DBNull.Value;

                if (IdTypeMatiere > 0)
                    DtAMatiere.SelectCommand.Parameters["@IdTypeMatiere"].Value = IdTypeMatiere;
                else
                    DtAMatiere.SelectCommand.Parameters["@IdTypeMatiere"].Value = DBNull.Value;

                if (IdSociete > 0)
                    DtAMatiere.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else
                    DtAMatiere.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;

                // Values from 0 up are sent as given, so 0 and 1 pass; -1 or lower sends DBNull.
                if (Actif > -1)
                    DtAMatiere.SelectCommand.Parameters["@Actif"].Value = Actif;
                else
                    DtAMatiere.SelectCommand.Parameters["@Actif"].Value = DBNull.Value;

                // Dt is emptied only after every parameter is set, right before Fill adds the new
                // rows.
                Dt.Clear();
                DtAMatiere.Fill(Dt);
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
                sProcedureEnCours = "public bool GetMatiere(int IdArticle, int IdChaineProd, int IdTypeMatiere, int IdSociete, int Actif, DataTable Dt)";
            }
        }
    }
}
