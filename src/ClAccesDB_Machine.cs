/*
 * Builds one SqlDataAdapter, DtAMachine, with four stored-procedure commands over the shared
 * Connect connection, then uses it to read and save machine rows. Every public method that touches
 * the adapter first creates it through InitMachine if it is still null, then clears
 * bErreurEnCours. It then either fills a table or sends that table's pending changes. Reads and
 * saves each work on DsGlobal's "Machine" table or on a table the caller passes. Exceptions are
 * caught into sTextErreurEnCours with bErreurEnCours set and false returned, and sProcedureEnCours
 * is set in the finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace AccesDBWeldefen
{
    public partial class ClAccesDB
    {
        /// <summary>
        /// Builds the machine commands.
        /// </summary>
        private void InitMachine()
        {
            // ---------------------------------------------------------
            // Gestion des accès sur les Machines
            // ---------------------------------------------------------
            DtAMachine = new SqlDataAdapter();
            // ----------
            // Sélection
            // ----------
            DtAMachine.SelectCommand = new SqlCommand();
            DtAMachine.SelectCommand.Connection = Connect;
            DtAMachine.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtAMachine.SelectCommand.CommandText = "Ps_GetMachine";
            // The select parameters have no source column; GetMachine gives them values before
            // each fill.
            DtAMachine.SelectCommand.Parameters.Add("@IdMachine", SqlDbType.Int, 4);
            DtAMachine.SelectCommand.Parameters.Add("@IdChaineProd", SqlDbType.Int, 4);
            DtAMachine.SelectCommand.Parameters.Add("@SauvHeure", SqlDbType.Bit, 1);
            // ----------
            // Création
            // ----------
            DtAMachine.InsertCommand = new SqlCommand();
            DtAMachine.InsertCommand.Connection = Connect;
            DtAMachine.InsertCommand.CommandType = CommandType.StoredProcedure;
            DtAMachine.InsertCommand.CommandText = "Ps_AddMachine";
            // The fourth argument names the DataRow column whose value is sent for each added row.
            // The update and delete commands bind their parameters to columns the same way.
            DtAMachine.InsertCommand.Parameters.Add("@IdChaineProd", SqlDbType.Int, 4, "IdChaineProd");
            DtAMachine.InsertCommand.Parameters.Add("@Libelle", SqlDbType.VarChar,50, "Libelle");
            DtAMachine.InsertCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 50, "Commentaire");
            DtAMachine.InsertCommand.Parameters.Add("@SauvHeure", SqlDbType.Bit, 1, "SauvHeure");
            // ------------
            // Modification
            // ------------
            DtAMachine.UpdateCommand = new SqlCommand();
            DtAMachine.UpdateCommand.Connection = Connect;
            DtAMachine.UpdateCommand.CommandType = CommandType.StoredProcedure;
            DtAMachine.UpdateCommand.CommandText = "Ps_ModifMachine";
            // Update sends the row's IdMachine along with the new values.
            DtAMachine.UpdateCommand.Parameters.Add("@IdMachine", SqlDbType.Int, 4, "IdMachine");
            DtAMachine.UpdateCommand.Parameters.Add("@IdChaineProd", SqlDbType.Int, 4, "IdChaineProd");
            DtAMachine.UpdateCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
            DtAMachine.UpdateCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 255, "Commentaire");
            DtAMachine.UpdateCommand.Parameters.Add("@SauvHeure", SqlDbType.Bit, 1, "SauvHeure");
            // ------------
            // Suppression
            // ------------
            DtAMachine.DeleteCommand = new SqlCommand();
            DtAMachine.DeleteCommand.Connection = Connect;
            DtAMachine.DeleteCommand.CommandType = CommandType.StoredProcedure;
            DtAMachine.DeleteCommand.CommandText = "Ps_SuppMachine";
            // A deleted row sends only its IdMachine.
            DtAMachine.DeleteCommand.Parameters.Add("@IdMachine", SqlDbType.Int, 4,"IdMachine");
        }
        /// <summary>
        /// Ids of 0 and SauvHeure -1 make every select parameter DBNull.
        /// </summary>
        public bool GetMachine()
        {
            return GetMachine(0,0,-1);
        }
        public bool GetMachine(int IdChaineProd)
        {
            return GetMachine(0, IdChaineProd, -1);
        }
        public bool GetMachine(int IdMachine,int IdChaineProd,int SauvHeure)
        {          
            try
            {
                if (DtAMachine == null)
                    InitMachine();

                // Reset here so that a flag raised by an earlier failed call does not stay set
                // once this call succeeds.
                bErreurEnCours = false;
                // ------------
                // Sélection
                // ------------
                if (IdMachine > 0)
                    DtAMachine.SelectCommand.Parameters["@IdMachine"].Value = IdMachine;
                else
                    DtAMachine.SelectCommand.Parameters["@IdMachine"].Value = DBNull.Value;

                if (IdChaineProd > 0)
                    DtAMachine.SelectCommand.Parameters["@IdChaineProd"].Value = IdChaineProd;
                else
                    DtAMachine.SelectCommand.Parameters["@IdChaineProd"].Value = DBNull.Value;

                // Zero is a real bit value here, hence >= 0 instead of the > 0 used for the ids.
                if (SauvHeure >= 0)
                    DtAMachine.SelectCommand.Parameters["@SauvHeure"].Value = SauvHeure;
                else
                    DtAMachine.SelectCommand.Parameters["@SauvHeure"].Value = DBNull.Value;

                // The "Machine" table must already be in DsGlobal, or this throws and the method
                // returns false. Clearing first keeps rows from an earlier read out of the new
                // result.
                DsGlobal.Tables["Machine"].Clear();
                DtAMachine.Fill(DsGlobal, "Machine");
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
                sProcedureEnCours = "GetMachine(int IdMachine,int IdChaineProd)";
            }
        }
        public bool GetMachine(DataTable Dt)
        {
            return GetMachine(0, 0, -1, Dt);
        }
        public bool GetMachine(int IdChaineProd,DataTable Dt)
        {
            return GetMachine(0, IdChaineProd, -1, Dt);
        }
        /// <summary>
        /// Follows the same parameter rules as the DsGlobal overload, but the rows go to Dt.
        /// </summary>
        public bool GetMachine(int IdMachine, int IdChaineProd, int SauvHeure, DataTable Dt)
        {
            try
            {
                if (DtAMachine == null)
                    InitMachine();

                bErreurEnCours = false;
                // ------------
                // Sélection
                // ------------
                if (IdMachine > 0)
                    DtAMachine.SelectCommand.Parameters["@IdMachine"].Value = IdMachine;
                else
                    DtAMachine.SelectCommand.Parameters["@IdMachine"].Value = DBNull.Value;

                if (IdChaineProd > 0)
                    DtAMachine.SelectCommand.Parameters["@IdChaineProd"].Value = IdChaineProd;
                else
                    DtAMachine.SelectCommand.Parameters["@IdChaineProd"].Value = DBNull.Value;

                if (SauvHeure >= 0)
                    DtAMachine.SelectCommand.Parameters["@SauvHeure"].Value = SauvHeure;
                else
                    DtAMachine.SelectCommand.Parameters["@SauvHeure"].Value = DBNull.Value;

                // Dt is emptied only after all three parameters are set, right before Fill adds
                // the new rows.
                Dt.Clear();
                DtAMachine.Fill(Dt);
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
                sProcedureEnCours = "GetMachine(int IdMachine,int IdChaineProd,DataTable Dt)";
            }
        }
        /// <summary>
        /// Saves pending changes of DsGlobal's "Machine" table. New rows need IdChaineProd and the
        /// "Libelle" label column filled.
        /// </summary>
        public bool MAJMachine()
        {
            try
            {
                if (DtAMachine == null)
                    InitMachine();

                // Update then goes through the table's rows. Each added, modified or deleted row
                // goes to Ps_AddMachine, Ps_ModifMachine or Ps_SuppMachine, and unchanged rows
                // send nothing.
                bErreurEnCours = false;
                // ------------
                // Mise à jour
                // ------------
                DtAMachine.Update(DsGlobal, "Machine");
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
                sProcedureEnCours = "MAJMachine()";
            }
        }
        public bool MAJMachine(DataTable Dt)
        {
            try
            {
                if (DtAMachine == null)
                    InitMachine();

                // Works like MAJMachine() but on a caller's table. Dt needs columns named as bound
                // in InitMachine so each parameter finds its value.
                bErreurEnCours = false;
                // ------------
                // Mise à jour
                // ------------
                DtAMachine.Update(Dt);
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
                sProcedureEnCours = "Machine(DataTable Dt)";
            }
        }
    }
}
