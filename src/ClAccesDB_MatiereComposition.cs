/*
 * Reads and saves composition percentages, each tied to an article and a composition, through the
 * DtAMatiereComposition adapter. InitMatiereComposition builds that adapter over Connect on first
 * use. The select filters on either id, insert and update send both ids with Pourcentage, and
 * delete sends both ids. Reads fill DsGlobal's "MatiereComposition" table or a caller's table, and
 * saves push the pending changes of either one. Errors are caught into the shared error fields and
 * the methods return false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace AccesDBWeldefen
{
    public partial class ClAccesDB
    {
        private void InitMatiereComposition()
        {
            // ---------------------------------------------------------
            // Gestion des accès sur les Pourcentages de composition des Matières
            // ---------------------------------------------------------
            DtAMatiereComposition = new SqlDataAdapter();
            // ----------
            // Sélection
            // ----------
            DtAMatiereComposition.SelectCommand = new SqlCommand();
            DtAMatiereComposition.SelectCommand.Connection = Connect;
            DtAMatiereComposition.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtAMatiereComposition.SelectCommand.CommandText = "Ps_GetMatiereComposition";
            // Both select filters are optional; GetMatiereComposition turns a value of 0 or less
            // into DBNull.
            DtAMatiereComposition.SelectCommand.Parameters.Add("@IdComposition", SqlDbType.Int, 4);
            DtAMatiereComposition.SelectCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
            // ----------
            // Création
            // ----------
            DtAMatiereComposition.InsertCommand = new SqlCommand();
            DtAMatiereComposition.InsertCommand.Connection = Connect;
            DtAMatiereComposition.InsertCommand.CommandType = CommandType.StoredProcedure;
            DtAMatiereComposition.InsertCommand.CommandText = "Ps_AddMatiereComposition";
            DtAMatiereComposition.InsertCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4, "IdArticle");
            DtAMatiereComposition.InsertCommand.Parameters.Add("@IdComposition", SqlDbType.Int, 4, "IdComposition");
            // Pourcentage is bound as an 8-byte SQL float and read from each row's Pourcentage
            // column.
            DtAMatiereComposition.InsertCommand.Parameters.Add("@Pourcentage", SqlDbType.Float, 8, "Pourcentage");
            // ------------
            // Modification
            // ------------
            DtAMatiereComposition.UpdateCommand = new SqlCommand();
            DtAMatiereComposition.UpdateCommand.Connection = Connect;
            DtAMatiereComposition.UpdateCommand.CommandType = CommandType.StoredProcedure;
            DtAMatiereComposition.UpdateCommand.CommandText = "Ps_ModifMatiereComposition";
            DtAMatiereComposition.UpdateCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4, "IdArticle");
            DtAMatiereComposition.UpdateCommand.Parameters.Add("@IdComposition", SqlDbType.Int, 4, "IdComposition");
            // Update sends the same three columns as insert.
            DtAMatiereComposition.UpdateCommand.Parameters.Add("@Pourcentage", SqlDbType.Float, 8, "Pourcentage");
            // ------------
            // Suppression
            // ------------
            DtAMatiereComposition.DeleteCommand = new SqlCommand();
            DtAMatiereComposition.DeleteCommand.Connection = Connect;
            DtAMatiereComposition.DeleteCommand.CommandType = CommandType.StoredProcedure;
            DtAMatiereComposition.DeleteCommand.CommandText = "Ps_SuppMatiereComposition";
            // A deleted row sends both of its ids.
            DtAMatiereComposition.DeleteCommand.Parameters.Add("@IdComposition", SqlDbType.Int, 4, "IdComposition");
            DtAMatiereComposition.DeleteCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4, "IdArticle");

        }
        /// <summary>
        /// Appelle à la procedure "Ps_GetMatiereComposition" indiquant la liste des pourcentages de composition
        /// pour tout les Articles et matières
        /// </summary>
        /// <returns></returns>
        public bool GetMatiereComposition()
        {
            return GetMatiereComposition(0, 0, DsGlobal.Tables["MatiereComposition"]);
        }
        /// <summary>
        /// The arguments come article first, then composition, both written into DsGlobal's
        /// "MatiereComposition" table.
        /// </summary>
        public bool GetMatiereComposition(int IdArticle, int IdComposition)
        {
            return GetMatiereComposition(IdArticle, IdComposition, DsGlobal.Tables["MatiereComposition"]);
        }
        public bool GetMatiereComposition(DataTable Dt)
        {
            return GetMatiereComposition(0, 0, Dt);
        }
        public bool GetMatiereComposition(int IdArticle, int IdComposition, DataTable Dt)
        {
            try
            {
                if (DtAMatiereComposition == null)
                    InitMatiereComposition();

                bErreurEnCours = false;
                // ------------
                // Sélection
                // ------------
                if (IdComposition > 0)
                    DtAMatiereComposition.SelectCommand.Parameters["@IdComposition"].Value = IdComposition;
                else
                    DtAMatiereComposition.SelectCommand.Parameters["@IdComposition"].Value = DBNull.Value;

                if (IdArticle > 0)
                    DtAMatiereComposition.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
                else
                    DtAMatiereComposition.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value;

                // Emptied just before Fill, so the new result replaces the earlier rows.
                Dt.Clear();
                DtAMatiereComposition.Fill(Dt);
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
                sProcedureEnCours = "GetMatiereComposition(int IdArticle,int IdComposition,DataTable Dt)";
            }
        }

        /// <summary>
        /// Uses DsGlobal's "MatiereComposition" table, which must already exist for the Update call
        /// to succeed.
        /// </summary>
        public bool MAJMatiereComposition()
        {
            try
            {
                if (DtAMatiereComposition == null)
                    InitMatiereComposition();

                // The Update call below sends each added, modified or deleted row to
                // Ps_AddMatiereComposition, Ps_ModifMatiereComposition or
                // Ps_SuppMatiereComposition.
                bErreurEnCours = false;
                // ------------
                // Mise à jour
                // ------------
                DtAMatiereComposition.Update(DsGlobal, "MatiereComposition");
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
                sProcedureEnCours = "MAJMatiereComposition()";
            }
        }
        public bool MAJMatiereComposition(DataTable Dt)
        {
            try
            {
                if (DtAMatiereComposition == null)
                    InitMatiereComposition();

                // Dt needs columns named IdArticle, IdComposition and Pourcentage, because the
                // bound parameters read those names.
                bErreurEnCours = false;
                // ------------
                // Mise à jour
                // ------------
                DtAMatiereComposition.Update(Dt);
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
                sProcedureEnCours = "MAJMatiereComposition(DataTable Dt)";
            }
        }
    }
}
