/*
 * Loads and saves vehicle makes through DtAMarqueVehicule, which InitMarqueVehicule builds on
 * first use. The select procedure takes no parameters, so each read returns the full list, either
 * into DsGlobal's "MarqueVehicule" table or into a caller's table. Saves send the pending row
 * changes of either target through the insert, update and delete procedures. Each public method
 * catches exceptions into sTextErreurEnCours and bErreurEnCours and returns false, and sets
 * sProcedureEnCours in its finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace AccesDBWeldefen
{
    public partial class ClAccesDB
    {
        private void InitMarqueVehicule()
        {
            // ---------------------------------------------------------
            // Gestion des accès sur les Marques de véhicule
            // ---------------------------------------------------------
            DtAMarqueVehicule = new SqlDataAdapter();
            // ----------
            // Sélection
            // ----------
            DtAMarqueVehicule.SelectCommand = new SqlCommand();
            // All four commands share one connection, Connect.
            DtAMarqueVehicule.SelectCommand.Connection = Connect;
            DtAMarqueVehicule.SelectCommand.CommandType = CommandType.StoredProcedure;
            // No parameters are added to this command, so the read cannot be filtered.
            DtAMarqueVehicule.SelectCommand.CommandText = "Ps_GetMarqueVehicule";
            // ----------
            // Création
            // ----------
            DtAMarqueVehicule.InsertCommand = new SqlCommand();
            DtAMarqueVehicule.InsertCommand.Connection = Connect;
            DtAMarqueVehicule.InsertCommand.CommandType = CommandType.StoredProcedure;
            DtAMarqueVehicule.InsertCommand.CommandText = "Ps_AddMarqueVehicule";
            // An added row sends only its Libelle.
            DtAMarqueVehicule.InsertCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
            // ------------
            // Modification
            // ------------
            DtAMarqueVehicule.UpdateCommand = new SqlCommand();
            DtAMarqueVehicule.UpdateCommand.Connection = Connect;
            DtAMarqueVehicule.UpdateCommand.CommandType = CommandType.StoredProcedure;
            DtAMarqueVehicule.UpdateCommand.CommandText = "Ps_ModifMarqueVehicule";
            // Update and delete find the row by its IdMarqueVehicule column, and update also sends
            // Libelle.
            DtAMarqueVehicule.UpdateCommand.Parameters.Add("@IdMarqueVehicule", SqlDbType.Int, 4, "IdMarqueVehicule");
            DtAMarqueVehicule.UpdateCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
            // ------------
            // Suppression
            // ------------
            DtAMarqueVehicule.DeleteCommand = new SqlCommand();
            DtAMarqueVehicule.DeleteCommand.Connection = Connect;
            DtAMarqueVehicule.DeleteCommand.CommandType = CommandType.StoredProcedure;
            DtAMarqueVehicule.DeleteCommand.CommandText = "Ps_SuppMarqueVehicule";
            DtAMarqueVehicule.DeleteCommand.Parameters.Add("@IdMarqueVehicule", SqlDbType.Int, 4, "IdMarqueVehicule");
        }
        /// <summary>
        /// Works on DsGlobal's "MarqueVehicule" table, which must already exist. Otherwise the
        /// Clear call throws and the method returns false.
        /// </summary>
        public bool GetMarqueVehicule()
        {
            try
            {
                if (DtAMarqueVehicule == null)
                    InitMarqueVehicule();

                bErreurEnCours = false;
                // ------------
                // Sélection
                // ------------
                DsGlobal.Tables["MarqueVehicule"].Clear();

                // The table was just emptied, so repeated calls replace the list rather than add
                // to it.
                DtAMarqueVehicule.Fill(DsGlobal, "MarqueVehicule");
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
                sProcedureEnCours = "GetMarqueVehicule()";
            }
        }
        /// <summary>
        /// Reads the same list into a caller's table, emptying Dt first.
        /// </summary>
        public bool GetMarqueVehicule(DataTable Dt)
        {
            try
            {
                if (DtAMarqueVehicule == null)
                    InitMarqueVehicule();

                bErreurEnCours = false;
                // ------------
                // Sélection
                // ------------
                Dt.Clear();

                DtAMarqueVehicule.Fill(Dt);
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
                sProcedureEnCours = "GetMarqueVehicule(DataTable Dt)";
            }
        }
        public bool MAJMarqueVehicule()
        {
            try
            {
                if (DtAMarqueVehicule == null)
                    InitMarqueVehicule();

                // Each row of DsGlobal's "MarqueVehicule" table that was added, changed or deleted
                // since its changes were last accepted goes through the matching command.
                bErreurEnCours = false;
                // ------------
                // Mise à jour
                // ------------
                DtAMarqueVehicule.Update(DsGlobal, "MarqueVehicule");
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
                sProcedureEnCours = "MAJMarqueVehicule()";
            }
        }
        public bool MAJMarqueVehicule(DataTable Dt)
        {
            try
            {
                if (DtAMarqueVehicule == null)
                    InitMarqueVehicule();

                // Dt needs columns named Libelle and IdMarqueVehicule, because the bound
                // parameters read those names.
                bErreurEnCours = false;
                // ------------
                // Mise à jour
                // ------------
                DtAMarqueVehicule.Update(Dt);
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
                sProcedureEnCours = "MAJMarqueVehicule(DataTable Dt)";
            }
        }
    }
}
