/*
 * Reads and saves goods through the DtAMarchandise adapter, which InitMarchandise builds on first
 * use with select, insert, update and delete stored procedures over Connect. The overloads without
 * an id or a table fall back to id 0 and DsGlobal's "Marchandise" table. They pass everything on
 * to GetMarchandise(int, DataTable) and MAJMarchandise(DataTable), which hold all the logic.
 * Exceptions are caught into the shared error fields and those two methods return false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace AccesDBWeldefen
{
    public partial class ClAccesDB
    {
        private void InitMarchandise()
        {
            // ---------------------------------------------------------
            // Gestion des accès sur les Marchandise
            // ---------------------------------------------------------
            DtAMarchandise = new SqlDataAdapter();
            // ----------
            // Sélection
            // ----------
            DtAMarchandise.SelectCommand = new SqlCommand();
            DtAMarchandise.SelectCommand.Connection = Connect;
            DtAMarchandise.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtAMarchandise.SelectCommand.CommandText = "Ps_GetMarchandise";
            // The single select parameter is given its value in GetMarchandise before each fill.
            DtAMarchandise.SelectCommand.Parameters.Add("@IdMarch", SqlDbType.Int, 4);
            // ----------
            // Création
            // ----------
            DtAMarchandise.InsertCommand = new SqlCommand();
            DtAMarchandise.InsertCommand.Connection = Connect;
            DtAMarchandise.InsertCommand.CommandType = CommandType.StoredProcedure;
            DtAMarchandise.InsertCommand.CommandText = "Ps_AddMarchandise";
            // An added row sends only its Libelle; no id is passed to the insert.
            DtAMarchandise.InsertCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
            // ------------
            // Modification
            // ------------
            DtAMarchandise.UpdateCommand = new SqlCommand();
            DtAMarchandise.UpdateCommand.Connection = Connect;
            DtAMarchandise.UpdateCommand.CommandType = CommandType.StoredProcedure;
            DtAMarchandise.UpdateCommand.CommandText = "Ps_ModifMarchandise";
            // Update and delete take the row's IdMarch column, and update also sends the new
            // Libelle.
            DtAMarchandise.UpdateCommand.Parameters.Add("@IdMarch", SqlDbType.Int, 4, "IdMarch");
            DtAMarchandise.UpdateCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
            // ------------
            // Suppression
            // ------------
            DtAMarchandise.DeleteCommand = new SqlCommand();
            DtAMarchandise.DeleteCommand.Connection = Connect;
            DtAMarchandise.DeleteCommand.CommandType = CommandType.StoredProcedure;
            DtAMarchandise.DeleteCommand.CommandText = "Ps_SuppMarchandise";
            DtAMarchandise.DeleteCommand.Parameters.Add("@IdMarch", SqlDbType.Int, 4, "IdMarch");
        }
        public bool GetMarchandise()
        {
            // Id 0 becomes DBNull for @IdMarch in the worker overload.
            return GetMarchandise(0);
        }
        public bool GetMarchandise(int IdMarch)
        {
            // Targets DsGlobal's "Marchandise" table, which must exist there for Dt.Clear to
            // succeed.
            return GetMarchandise(IdMarch, DsGlobal.Tables["Marchandise"]);
        }
        public bool GetMarchandise(DataTable Dt)
        {
            return GetMarchandise(0, Dt);
        }
        /// <summary>
        /// Fills Dt with goods. An id of zero or less becomes DBNull, which means no filter.
        /// </summary>
        public bool GetMarchandise(int IdMarch, DataTable Dt)
        {
            try
            {
                if (DtAMarchandise == null)
                    InitMarchandise();

                bErreurEnCours = false;
                // Emptied before the parameter is set and before Fill, so a failure leaves Dt
                // empty instead of holding the previous result.
                Dt.Clear();
                // ------------
                // Sélection
                // ------------
                if (IdMarch > 0)
                    DtAMarchandise.SelectCommand.Parameters["@IdMarch"].Value = IdMarch;
                else
                    DtAMarchandise.SelectCommand.Parameters["@IdMarch"].Value = DBNull.Value;

                // Fill opens Connect if it is closed and restores its previous state afterwards.
                DtAMarchandise.Fill(Dt);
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
                sProcedureEnCours = "GetMarchandise(int IdMarch,DataTable Dt)";
            }
        }
        public bool MAJMarchandise()
        {
            // Sends the pending changes of DsGlobal's "Marchandise" table.
            return MAJMarchandise(DsGlobal.Tables["Marchandise"]);
        }
        public bool MAJMarchandise(DataTable Dt)
        {
            try
            {
                if (DtAMarchandise == null)
                    InitMarchandise();

                // The Update call below sends added, modified and deleted rows to
                // Ps_AddMarchandise, Ps_ModifMarchandise and Ps_SuppMarchandise in turn.
                bErreurEnCours = false;
                // ------------
                // Mise à jour
                // ------------
                DtAMarchandise.Update(Dt);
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
                sProcedureEnCours = "MAJMarchandise(DataTable Dt)";
            }
        }
    }
}
