/*
 * Loads and saves rows of several DataTables through SqlDataAdapters whose commands all call
 * stored procedures on the shared connection Connect. Each group of methods owns one adapter,
 * built by its Init method the first time any of its methods runs and reused afterwards. Get
 * overloads fill in defaults (the IdSociete field, a DsGlobal table, zero ids, DateTime.MinValue
 * dates) and pass them down to one full method, which turns unset filters into NULL, clears the
 * target table and fills it. MAJ methods send a table's pending inserts, updates and deletes back
 * through the same adapter. Every public method catches its exceptions and returns false,
 * recording the error in bErreurEnCours and sTextErreurEnCours and its own name in
 * sProcedureEnCours.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace AccesDBWeldefen
{
    public partial class ClAccesDB
    {
        #region CompteAnalytique
        /// <summary>
        /// Builds the adapter for this group with select, insert, update and delete procedures. The
        /// select parameters have no source column because the Get method sets them by hand on each
        /// call. The other commands' parameters name a DataTable column, so during Update each
        /// row's value in that column fills the parameter.
        /// </summary>
        private void InitCompteAnalytique()
        {
            DtACompteAnalytique = new SqlDataAdapter();
            DtACompteAnalytique.SelectCommand = new SqlCommand();
            DtACompteAnalytique.SelectCommand.Connection = Connect;
            DtACompteAnalytique.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtACompteAnalytique.SelectCommand.CommandText = "Ps_GetCompteAnalytique";

            // Both select parameters are overwritten on every Get call, so a filter from an
            // earlier call never carries over into the next one.
            DtACompteAnalytique.SelectCommand.Parameters.Add("@IdCompteAnalytique", SqlDbType.Int, 4);
            DtACompteAnalytique.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);

            DtACompteAnalytique.InsertCommand = new SqlCommand();
            DtACompteAnalytique.InsertCommand.Connection = Connect;
            DtACompteAnalytique.InsertCommand.CommandType = CommandType.StoredProcedure;
            DtACompteAnalytique.InsertCommand.CommandText = "Ps_AddCompteAnalytique";
            
            // IdCompteAnalytique is not sent on insert; only the company, the three section
            // strings and the comment are passed.
            DtACompteAnalytique.InsertCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4, "IdSociete");
            DtACompteAnalytique.InsertCommand.Parameters.Add("@Section1", SqlDbType.VarChar, 50, "Section1");
            DtACompteAnalytique.InsertCommand.Parameters.Add("@Section2", SqlDbType.VarChar, 50, "Section2");
            DtACompteAnalytique.InsertCommand.Parameters.Add("@Section3", SqlDbType.VarChar, 50, "Section3");
            DtACompteAnalytique.InsertCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 250, "Commentaire");

            DtACompteAnalytique.UpdateCommand = new SqlCommand();
            DtACompteAnalytique.UpdateCommand.Connection = Connect;
            DtACompteAnalytique.UpdateCommand.CommandType = CommandType.StoredProcedure;
            DtACompteAnalytique.UpdateCommand.CommandText = "Ps_ModifCompteAnalytique";
            
            // Update and delete find the record by the IdCompteAnalytique column of the changed
            // row, so that column must hold the database key for rows that were loaded by a Get.
            DtACompteAnalytique.UpdateCommand.Parameters.Add("@IdCompteAnalytique", SqlDbType.Int, 4, "IdCompteAnalytique");
            DtACompteAnalytique.UpdateCommand.Parameters.Add("@Section1", SqlDbType.VarChar, 50, "Section1");
            DtACompteAnalytique.UpdateCommand.Parameters.Add("@Section2", SqlDbType.VarChar, 50, "Section2");
            DtACompteAnalytique.UpdateCommand.Parameters.Add("@Section3", SqlDbType.VarChar, 50, "Section3");
            DtACompteAnalytique.UpdateCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 250, "Commentaire");

            DtACompteAnalytique.DeleteCommand = new SqlCommand();
            DtACompteAnalytique.DeleteCommand.Connection = Connect;
            DtACompteAnalytique.DeleteCommand.CommandType = CommandType.StoredProcedure;
            DtACompteAnalytique.DeleteCommand.CommandText = "Ps_SuppCompteAnalytique";

            DtACompteAnalytique.DeleteCommand.Parameters.Add("@IdCompteAnalytique", SqlDbType.Int, 4, "IdCompteAnalytique");
        }

        /// <summary>
        /// Defaults to the "CompteAnalytique" table of DsGlobal. If that table is not in the
        /// dataset, the indexer yields null, Dt.Clear throws, and the call returns false.
        /// </summary>
        public bool GetCompteAnalytique()
        {
            return GetCompteAnalytique(DsGlobal.Tables["CompteAnalytique"]);
        }
        public bool GetCompteAnalytique(DataTable Dt)
        {
            // A zero id becomes NULL in the full overload, so only the IdSociete field is passed
            // as a filter.
            return GetCompteAnalytique(0, IdSociete, Dt);
        }

        public bool GetCompteAnalytique(int IdCompteAnalytique)
        {
            return GetCompteAnalytique(IdCompteAnalytique, DsGlobal.Tables["CompteAnalytique"]);
        }
        public bool GetCompteAnalytique(int IdCompteAnalytique, DataTable Dt)
        {
            // Passes the IdSociete field as the company. In the three-argument overload the
            // parameter of the same name hides that field.
            return GetCompteAnalytique(IdCompteAnalytique, IdSociete, Dt);
        }

        public bool GetCompteAnalytique(int IdCompteAnalytique, int IdSociete, DataTable Dt)
        {
            try
            {
                // The adapter is created lazily, so the Get and MAJ methods can be called in
                // either order.
                if (DtACompteAnalytique == null)
                    InitCompteAnalytique();

                // The flag is reset at the start so that it only reflects this call.
                bErreurEnCours = false;
                Dt.Clear();

                if (IdCompteAnalytique > 0)
                    DtACompteAnalytique.SelectCommand.Parameters["@IdCompteAnalytique"].Value = IdCompteAnalytique;
                else
                    DtACompteAnalytique.SelectCommand.Parameters["@IdCompteAnalytique"].Value = System.DBNull.Value;

                if (IdSociete > 0)
                    DtACompteAnalytique.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else
                    DtACompteAnalytique.SelectCommand.Parameters["@IdSociete"].Value = System.DBNull.Value;

                DtACompteAnalytique.Fill(Dt);

                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                // Runs on success and on failure, so sProcedureEnCours always names the last
                // method entered, even when bErreurEnCours is false.
                sProcedureEnCours = "GetCompteAnalytique(int IdCompteAnalytique, int IdSociete, DataTable Dt)";
            }
        }

        /// <summary>
        /// Saves the changes held in DsGlobal's "CompteAnalytique" table.
        /// </summary>
        public bool MAJCompteAnalytique()
        {
            return MAJCompteAnalytique(DsGlobal.Tables["CompteAnalytique"]);
        }
        /// <summary>
        /// Update picks InsertCommand, UpdateCommand or DeleteCommand from each row's RowState.
        /// Rows that succeed are accepted and become Unchanged. If a row fails, Update throws, the
        /// rows already sent stay written, and this method returns false. A table with no changes
        /// runs no command and returns true.
        /// </summary>
        public bool MAJCompteAnalytique(DataTable Dt)
        {
            try
            {
                if (DtACompteAnalytique == null)
                    InitCompteAnalytique();

                bErreurEnCours = false;

                DtACompteAnalytique.Update(Dt);

                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "MAJCompteAnalytique(DataTable Dt)";
            }
        }
        #endregion

        #region CompteComptable
        /// <summary>
        /// Same layout as the CompteAnalytique adapter, but each row carries only NumComptable and
        /// Commentaire besides its keys.
        /// </summary>
        private void InitCompteComptable()
        {
            DtACompteComptable = new SqlDataAdapter();
            DtACompteComptable.SelectCommand = new SqlCommand();
            DtACompteComptable.SelectCommand.Connection = Connect;
            DtACompteComptable.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtACompteComptable.SelectCommand.CommandText = "Ps_GetCompteComptable";

            DtACompteComptable.SelectCommand.Parameters.Add("@IdCompteComptable", SqlDbType.Int, 4);
            DtACompteComptable.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);

            DtACompteComptable.InsertCommand = new SqlCommand();
            DtACompteComptable.InsertCommand.Connection = Connect;
            DtACompteComptable.InsertCommand.CommandType = CommandType.StoredProcedure;
            DtACompteComptable.InsertCommand.CommandText = "Ps_AddCompteComptable";
            
            DtACompteComptable.InsertCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4, "IdSociete");
            DtACompteComptable.InsertCommand.Parameters.Add("@NumComptable", SqlDbType.VarChar, 50, "NumComptable");
            DtACompteComptable.InsertCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 250, "Commentaire");

            DtACompteComptable.UpdateCommand = new SqlCommand();
            DtACompteComptable.UpdateCommand.Connection = Connect;
            DtACompteComptable.UpdateCommand.CommandType = CommandType.StoredProcedure;
            DtACompteComptable.UpdateCommand.CommandText = "Ps_ModifCompteComptable";

            // Modified and deleted rows are matched on their IdCompteComptable column.
            DtACompteComptable.UpdateCommand.Parameters.Add("@IdCompteComptable", SqlDbType.Int, 4, "IdCompteComptable");
            DtACompteComptable.UpdateCommand.Parameters.Add("@NumComptable", SqlDbType.VarChar, 50, "NumComptable");
            DtACompteComptable.UpdateCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 250, "Commentaire");

            DtACompteComptable.DeleteCommand = new SqlCommand();
            DtACompteComptable.DeleteCommand.Connection = Connect;
            DtACompteComptable.DeleteCommand.CommandType = CommandType.StoredProcedure;
            DtACompteComptable.DeleteCommand.CommandText = "Ps_SuppCompteComptable";

            DtACompteComptable.DeleteCommand.Parameters.Add("@IdCompteComptable", SqlDbType.Int, 4, "IdCompteComptable");
        }
     
        /// <summary>
        /// Uses DsGlobal's "CompteComptable" table and the IdSociete field, with no account filter.
        /// </summary>
        public bool GetCompteComptable()
        {
            return GetCompteComptable(DsGlobal.Tables["CompteComptable"]);
        }
        public bool GetCompteComptable(DataTable Dt)
        {
            return GetCompteComptable(0, IdSociete, Dt);
        }

        /// <summary>
        /// A positive id reads one account of the IdSociete company into DsGlobal's
        /// "CompteComptable" table.
        /// </summary>
        public bool GetCompteComptable(int IdCompteComptable)
        {
            return GetCompteComptable(IdCompteComptable, DsGlobal.Tables["CompteComptable"]);
        }
        public bool GetCompteComptable(int IdCompteComptable, DataTable Dt)
        {
            return GetCompteComptable(IdCompteComptable, IdSociete, Dt);
        }

        public bool GetCompteComptable(int IdCompteComptable, int IdSociete, DataTable Dt)
        {
            try
            {
                if (DtACompteComptable == null)
                    InitCompteComptable();

                bErreurEnCours = false;
                Dt.Clear();

                if (IdCompteComptable > 0)
                    DtACompteComptable.SelectCommand.Parameters["@IdCompteComptable"].Value = IdCompteComptable;
                else
                    DtACompteComptable.SelectCommand.Parameters["@IdCompteComptable"].Value = System.DBNull.Value;

                if (IdSociete > 0)
                    DtACompteComptable.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else
                    DtACompteComptable.SelectCommand.Parameters["@IdSociete"].Value = System.DBNull.Value;

                DtACompteComptable.Fill(Dt);

                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                // Recorded whatever the outcome.
                sProcedureEnCours = "GetCompteComptable(int IdCompteComptable, int IdSociete, DataTable Dt)";
            }
        }

        /// <summary>
        /// Sends the pending changes of DsGlobal's "CompteComptable" table.
        /// </summary>
        public bool MAJCompteComptable()
        {
            return MAJCompteComptable(DsGlobal.Tables["CompteComptable"]);
        }
        /// <summary>
        /// Runs the command that matches each row's state. The first failing row stops the batch
        /// with an exception, which is caught and returned as false.
        /// </summary>
        public bool MAJCompteComptable(DataTable Dt)
        {
            try
            {
                if (DtACompteComptable == null)
                    InitCompteComptable();

                bErreurEnCours = false;

                DtACompteComptable.Update(Dt);

                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "MAJCompteComptable(DataTable Dt)";
            }
        }
        #endregion

        #region DemTransTraitement
        /// <summary>
        /// The select takes six filters. The adapter gets only insert and delete commands. Because
        /// it has no UpdateCommand, Update throws on a row that was edited in place, and
        /// MAJDemandeTransTraitement then returns false. To change such a row, delete it and add it
        /// again.
        /// </summary>
        private void InitDemandeTransTraitement()
        {
            DtADemTransTr = new SqlDataAdapter();
            DtADemTransTr.SelectCommand = new SqlCommand();
            DtADemTransTr.SelectCommand.Connection = Connect;
            DtADemTransTr.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtADemTransTr.SelectCommand.CommandText = "Ps_GetDemandeTransTraitement";

            DtADemTransTr.SelectCommand.Parameters.Add("@IdDemTransTraitement", SqlDbType.Int, 4);
            DtADemTransTr.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
            DtADemTransTr.SelectCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
            DtADemTransTr.SelectCommand.Parameters.Add("@IdOT", SqlDbType.Int, 4);
            // The two date filters use SmallDateTime, so the values the Get method sends here must
            // fall in SQL Server's smalldatetime range.
            DtADemTransTr.SelectCommand.Parameters.Add("@DateDeb", SqlDbType.SmallDateTime, 4);
            DtADemTransTr.SelectCommand.Parameters.Add("@DateFin", SqlDbType.SmallDateTime, 4);

            DtADemTransTr.InsertCommand = new SqlCommand();
            DtADemTransTr.InsertCommand.Connection = Connect;
            DtADemTransTr.InsertCommand.CommandType = CommandType.StoredProcedure;
            DtADemTransTr.InsertCommand.CommandText = "Ps_AddDemandeTransTraitement";

            // Each inserted row supplies the company, request date, article, start and end centre
            // ids, and a transaction code taken from the row's columns.
            DtADemTransTr.InsertCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4, "IdSociete");
            DtADemTransTr.InsertCommand.Parameters.Add("@DateDemande", SqlDbType.SmallDateTime, 4, "DateDemande");
            DtADemTransTr.InsertCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4, "IdArticle");
            DtADemTransTr.InsertCommand.Parameters.Add("@IdCentreDepart", SqlDbType.Int, 4, "IdCentreDepart");
            DtADemTransTr.InsertCommand.Parameters.Add("@IdCentreArrive", SqlDbType.Int, 4, "IdCentreArrive");
            DtADemTransTr.InsertCommand.Parameters.Add("@CodeTransaction", SqlDbType.VarChar, 50, "CodeTransaction");

            DtADemTransTr.DeleteCommand = new SqlCommand();
            DtADemTransTr.DeleteCommand.Connection = Connect;
            DtADemTransTr.DeleteCommand.CommandType = CommandType.StoredProcedure;
            DtADemTransTr.DeleteCommand.CommandText = "Ps_SuppDemandeTransTraitement";

            // A row deleted from the DataTable is removed by its IdDemTransTraitement column.
            DtADemTransTr.DeleteCommand.Parameters.Add("@IdDemTransTraitement", SqlDbType.Int, 4, "IdDemTransTraitement");
        }

        /// <summary>
        /// Filters on the given IdOT and the IdSociete field only. Other ids are 0 and dates are
        /// DateTime.MinValue, and both become NULL in the full overload.
        /// </summary>
        public bool GetDemandeTransTraitement(int IdOT)
        {
            return GetDemandeTransTraitement(0, 0, IdOT, DateTime.MinValue, DateTime.MinValue, IdSociete, DsGlobal.Tables["DemandeTransTraitement"]);
        }
        public bool GetDemandeTransTraitement(int IdOT, DataTable Dt)
        {
            return GetDemandeTransTraitement(0, 0, IdOT, DateTime.MinValue, DateTime.MinValue, IdSociete, Dt);
        }
        /// <summary>
        /// The two ints are the request id and the article id, in that order. There is no IdOT
        /// here.
        /// </summary>
        public bool GetDemandeTransTraitement(int IdDemTransTraitement, int IdArticle, DateTime DateDeb, DateTime DateFin)
        {
            return GetDemandeTransTraitement(IdDemTransTraitement, IdArticle, DateDeb, DateFin, DsGlobal.Tables["DemandeTransTraitement"]);
        }
        public bool GetDemandeTransTraitement(int IdDemTransTraitement, int IdArticle, DateTime DateDeb, DateTime DateFin, DataTable Dt)
        {
            return GetDemandeTransTraitement(IdDemTransTraitement, IdArticle, DateDeb, DateFin, IdSociete, Dt);
        }
        public bool GetDemandeTransTraitement(int IdDemTransTraitement, int IdArticle, DateTime DateDeb, DateTime DateFin, int IdSociete)
        {
            return GetDemandeTransTraitement(IdDemTransTraitement, IdArticle, DateDeb, DateFin, IdSociete, DsGlobal.Tables["DemandeTransTraitement"]);
        }
        public bool GetDemandeTransTraitement(int IdDemTransTraitement, int IdArticle, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt)
        {
            return GetDemandeTransTraitement(IdDemTransTraitement, IdArticle, 0, DateDeb, DateFin, IdSociete, Dt);
        }
        public bool GetDemandeTransTraitement(int IdDemTransTraitement, int IdArticle, int IdOT, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt)
        {
            try
            {
                if (DtADemTransTr == null)
                    InitDemandeTransTraitement();

                bErreurEnCours = false;
                Dt.Clear();

                if (IdDemTransTraitement > 0)
                    DtADemTransTr.SelectCommand.Parameters["@IdDemTransTraitement"].Value = IdDemTransTraitement;
                else
                    DtADemTransTr.SelectCommand.Parameters["@IdDemTransTraitement"].Value = System.DBNull.Value;

                if (IdArticle > 0)
                    DtADemTransTr.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
                else
                    DtADemTransTr.SelectCommand.Parameters["@IdArticle"].Value = System.DBNull.Value;

                if (IdOT > 0)
                    DtADemTransTr.SelectCommand.Parameters["@IdOT"].Value = IdOT;
                else
                    DtADemTransTr.SelectCommand.Parameters["@IdOT"].Value = System.DBNull.Value;

                if (IdSociete > 0)
                    DtADemTransTr.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else
                    DtADemTransTr.SelectCommand.Parameters["@IdSociete"].Value = System.DBNull.Value;

                // DateTime.MinValue is the "no date" marker. Passing default(DateTime) gives the
                // same NULL, because the two are equal.
                if (DateDeb != DateTime.MinValue)
                    DtADemTransTr.SelectCommand.Parameters["@DateDeb"].Value = DateDeb;
                else
                    DtADemTransTr.SelectCommand.Parameters["@DateDeb"].Value = System.DBNull.Value;

                if (DateFin != DateTime.MinValue)
                    DtADemTransTr.SelectCommand.Parameters["@DateFin"].Value = DateFin;
                else
                    DtADemTransTr.SelectCommand.Parameters["@DateFin"].Value = System.DBNull.Value;

                DtADemTransTr.Fill(Dt);

                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                // Always set, whether the query worked or not.
                sProcedureEnCours = "GetDemandeTransTraitement(int IdDemTransTraitement, int IdArticle, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt)";
            }
        }

        /// <summary>
        /// Saves DsGlobal's "DemandeTransTraitement" table.
        /// </summary>
        public bool MAJDemandeTransTraitement()
        {
            return MAJDemandeTransTraitement(DsGlobal.Tables["DemandeTransTraitement"]);
        }
        /// <summary>
        /// Only added and deleted rows have commands on this adapter. A batch that reaches a
        /// modified row throws, and this method then returns false.
        /// </summary>
        public bool MAJDemandeTransTraitement(DataTable Dt)
        {
            try
            {
                if (DtADemTransTr == null)
                    InitDemandeTransTraitement();

                bErreurEnCours = false;

                DtADemTransTr.Update(Dt);

                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "MAJDemandeTransTraitement(DataTable Dt)";
            }
        }
        #endregion

        #region Departement
        /// <summary>
        /// Builds the department adapter. Rows carry a code, a name and a country id. The key
        /// IdDepartement is passed to update and delete but not to insert.
        /// </summary>
        private void InitDepartement()
        {
            DtADepartement = new SqlDataAdapter();
            DtADepartement.SelectCommand = new SqlCommand();
            DtADepartement.SelectCommand.Connection = Connect;
            DtADepartement.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtADepartement.SelectCommand.CommandText = "Ps_GetDepartement";

            // The select filters are country first and department second. The Get overloads below
            // keep a different order.
            DtADepartement.SelectCommand.Parameters.Add("@IdPays", SqlDbType.Int, 4);
            DtADepartement.SelectCommand.Parameters.Add("@IdDepartement", SqlDbType.Int, 4);

            DtADepartement.InsertCommand = new SqlCommand();
            DtADepartement.InsertCommand.Connection = Connect;
            DtADepartement.InsertCommand.CommandType = CommandType.StoredProcedure;
            DtADepartement.InsertCommand.CommandText = "Ps_AddDepartement";

            DtADepartement.InsertCommand.Parameters.Add("@CodeDep", SqlDbType.VarChar, 50, "CodeDep");
            DtADepartement.InsertCommand.Parameters.Add("@NomDep", SqlDbType.VarChar, 50, "NomDep");
            DtADepartement.InsertCommand.Parameters.Add("@IdPays", SqlDbType.Int, 4, "IdPays");

            DtADepartement.UpdateCommand = new SqlCommand();
            DtADepartement.UpdateCommand.Connection = Connect;
            DtADepartement.UpdateCommand.CommandType = CommandType.StoredProcedure;
            DtADepartement.UpdateCommand.CommandText = "Ps_ModifDepartement";

            DtADepartement.UpdateCommand.Parameters.Add("@IdDepartement", SqlDbType.Int, 4, "IdDepartement");
            DtADepartement.UpdateCommand.Parameters.Add("@IdPays", SqlDbType.Int, 4, "IdPays");
            DtADepartement.UpdateCommand.Parameters.Add("@NomDep", SqlDbType.VarChar, 50, "NomDep");
            DtADepartement.UpdateCommand.Parameters.Add("@CodeDep", SqlDbType.VarChar, 100, "CodeDep");

            DtADepartement.DeleteCommand = new SqlCommand();
            DtADepartement.DeleteCommand.Connection = Connect;
            DtADepartement.DeleteCommand.CommandType = CommandType.StoredProcedure;
            DtADepartement.DeleteCommand.CommandText = "Ps_SuppDepartement";

            DtADepartement.DeleteCommand.Parameters.Add("@IdDepartement", SqlDbType.Int, 4, "IdDepartement");
        }

        /// <summary>
        /// Ends in GetDepartement(0, 0, DsGlobal's "Departement" table), so both filters are NULL.
        /// </summary>
        public bool GetDepartement()
        {
            return GetDepartement(0);
        }
        /// <summary>
        /// Overload resolution picks GetDepartement(int IdPays, DataTable), so this reads
        /// departments with no country filter into Dt.
        /// </summary>
        public bool GetDepartement(DataTable Dt)
        {
            return GetDepartement(0, Dt);
        }

        public bool GetDepartement(int IdPays)
        {
            return GetDepartement(IdPays, DsGlobal.Tables["Departement"]);
        }
        public bool GetDepartement(int IdPays, DataTable Dt)
        {
            return GetDepartement(0, IdPays, Dt);
        }
        
        /// <summary>
        /// With two ints, the first is the department and the second is the country.
        /// </summary>
        public bool GetDepartement(int IdDepartement, int IdPays)
        {
            return GetDepartement(IdDepartement, IdPays, DsGlobal.Tables["Departement"]);
        }
        /// <summary>
        /// Each id of zero or less becomes NULL. Dt is cleared before Fill. An empty result returns
        /// true with no rows.
        /// </summary>
        public bool GetDepartement(int IdDepartement, int IdPays, DataTable Dt)
        {
            try
            {
                if (DtADepartement == null)
                    InitDepartement();

                bErreurEnCours = false;
                Dt.Clear();

                if (IdPays > 0)
                    DtADepartement.SelectCommand.Parameters["@IdPays"].Value = IdPays;
                else
                    DtADepartement.SelectCommand.Parameters["@IdPays"].Value = System.DBNull.Value;

                if (IdDepartement > 0)
                    DtADepartement.SelectCommand.Parameters["@IdDepartement"].Value = IdDepartement;
                else
                    DtADepartement.SelectCommand.Parameters["@IdDepartement"].Value = System.DBNull.Value;

                // Fill opens the connection itself if it is closed and closes it again afterwards,
                // so no Open call is needed here.
                DtADepartement.Fill(Dt);

                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetDepartement(int IdDepartement, int IdPays, DataTable Dt)";
            }
        }

        /// <summary>
        /// Saves DsGlobal's "Departement" table.
        /// </summary>
        public bool MAJDepartement()
        {
            return MAJDepartement(DsGlobal.Tables["Departement"]);
        }

        /// <summary>
        /// Update goes row by row on RowState. A failing row throws, the rows before it stay saved,
        /// and the result is false.
        /// </summary>
        public bool MAJDepartement(DataTable Dt)
        {
            try
            {
                if (DtADepartement == null)
                    InitDepartement();

                bErreurEnCours = false;

                DtADepartement.Update(Dt);

                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "MAJDepartement(DataTable Dt)";
            }
        }
        #endregion

        #region DetailZoneAff
        /// <summary>
        /// The select is the only command built here, so this adapter can read but has no MAJ
        /// method.
        /// </summary>
        private void InitDetailZoneAff()
        {
            DtADetailZoneAff = new SqlDataAdapter();
            DtADetailZoneAff.SelectCommand = new SqlCommand();
            DtADetailZoneAff.SelectCommand.Connection = Connect;
            DtADetailZoneAff.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtADetailZoneAff.SelectCommand.CommandText = "Ps_GetDetailZoneAffectation";

            DtADetailZoneAff.SelectCommand.Parameters.Add("@IdZoneAff", SqlDbType.Int, 4);
            DtADetailZoneAff.SelectCommand.Parameters.Add("@IdDetailZoneAff", SqlDbType.Int, 4);
            DtADetailZoneAff.SelectCommand.Parameters.Add("@IdChaineProd", SqlDbType.Int, 4);
        }

        /// <summary>
        /// Reads into DsGlobal's "DetailZoneAffectation" table with all three filters NULL.
        /// </summary>
        public bool GetDetailZoneAff()
        {
            return GetDetailZoneAff(DsGlobal.Tables["DetailZoneAffectation"]);
        }
        public bool GetDetailZoneAff(DataTable Dt)
        {
            return GetDetailZoneAff(0, Dt);
        }
        public bool GetDetailZoneAff(int IdDetailZoneAff)
        {
            return GetDetailZoneAff(IdDetailZoneAff, DsGlobal.Tables["DetailZoneAffectation"]);
        }
        public bool GetDetailZoneAff(int IdDetailZoneAff, DataTable Dt)
        {
            return GetDetailZoneAff(IdDetailZoneAff, 0, Dt);
        }
        /// <summary>
        /// Passes 0 for IdChaineProd, so only the detail and zone filters can apply.
        /// </summary>
        public bool GetDetailZoneAff(int IdDetailZoneAff, int IdZoneAff)
        {
            return GetDetailZoneAff(IdDetailZoneAff, IdZoneAff, 0, DsGlobal.Tables["DetailZoneAffectation"]);
        }
        public bool GetDetailZoneAff(int IdDetailZoneAff, int IdZoneAff, DataTable Dt)
        {
            return GetDetailZoneAff(IdDetailZoneAff, IdZoneAff, 0, Dt);
        }
        /// <summary>
        /// Unlike the other Get methods, only exactly 0 becomes NULL here, so a negative id is sent
        /// to the procedure as it is. Parameters are set before the error flag is reset and the
        /// table is cleared. A failure while setting them still lands in the catch.
        /// </summary>
        public bool GetDetailZoneAff(int IdDetailZoneAff, int IdZoneAff, int IdChaineProd, DataTable Dt)
        {
            try
            {
                if (DtADetailZoneAff == null)
                    InitDetailZoneAff();

                if(IdDetailZoneAff == 0)
                    DtADetailZoneAff.SelectCommand.Parameters["@IdDetailZoneAff"].Value = System.DBNull.Value;
                else
                    DtADetailZoneAff.SelectCommand.Parameters["@IdDetailZoneAff"].Value = IdDetailZoneAff;

                if (IdZoneAff == 0)
                    DtADetailZoneAff.SelectCommand.Parameters["@IdZoneAff"].Value = System.DBNull.Value;
                else
                    DtADetailZoneAff.SelectCommand.Parameters["@IdZoneAff"].Value = IdZoneAff;

                if (IdChaineProd == 0)
                    DtADetailZoneAff.SelectCommand.Parameters["@IdChaineProd"].Value = System.DBNull.Value;
                else
                    DtADetailZoneAff.SelectCommand.Parameters["@IdChaineProd"].Value = IdChaineProd;

                bErreurEnCours = false;
                Dt.Clear();
                // The table is cleared just before Fill, so it holds only this query's rows.
                DtADetailZoneAff.Fill(Dt);

                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetDetailZoneAff(int IdDetailZoneAff, int IdZoneAff, int IdChaineProd, DataTable Dt";
            }
        }
        #endregion

        #region  Login
        /// <summary>
        /// The sign-in query takes a login, a password and a one-bit flag. The two GetLogin
        /// overloads set that flag differently.
        /// </summary>
        private void InitLogin()
        {
            DtALogin = new SqlDataAdapter();
            DtALogin.SelectCommand = new SqlCommand();
            DtALogin.SelectCommand.Connection = Connect;
            DtALogin.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtALogin.SelectCommand.CommandText = "Ps_GetLogin";

            DtALogin.SelectCommand.Parameters.Add("@Login", SqlDbType.VarChar, 50);
            DtALogin.SelectCommand.Parameters.Add("@Pwd", SqlDbType.VarChar, 50);
            DtALogin.SelectCommand.Parameters.Add("@SecuAD", SqlDbType.Bit, 1);
        }

        /// <summary>
        /// Returns true only when the procedure returns at least one row for this login and
        /// password. false means either no rows or an exception, and bErreurEnCours tells the two
        /// apart. The rows stay in DsGlobal's "Login" table for the caller to read.
        /// </summary>
        public bool GetLogin(string Login, string Pwd)
        {
            try
            {
                if (DtALogin == null)
                    InitLogin();

                bErreurEnCours = false;

                DtALogin.SelectCommand.Parameters["@Login"].Value = Login;
                DtALogin.SelectCommand.Parameters["@Pwd"].Value = Pwd;
                // The bit is 0 when a password is sent.
                DtALogin.SelectCommand.Parameters["@SecuAD"].Value = 0;

                // The "Login" table is emptied first, so that only this sign-in's rows count;
                // success is judged by that table's row count.
                DsGlobal.Tables["Login"].Clear();
                // This overload of Fill writes into the DataSet table named "Login". It creates
                // that table if it is missing, but the Clear just above needs the table to exist
                // already.
                DtALogin.Fill(DsGlobal, "Login");

                if (DsGlobal.Tables["Login"].Rows.Count > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetLogin";
            }
        }
        /// <summary>
        /// Signs in by login alone. The password is NULL and the bit is 1. As in the other
        /// overload, a row count of zero gives false.
        /// </summary>
        public bool GetLogin(string Login)
        {
            try
            {
                if (DtALogin == null)
                    InitLogin();

                bErreurEnCours = false;
                
                DtALogin.SelectCommand.Parameters["@Login"].Value = Login;
                DtALogin.SelectCommand.Parameters["@Pwd"].Value = System.DBNull.Value;
                DtALogin.SelectCommand.Parameters["@SecuAD"].Value = 1;

                // The table is emptied first, as in the password overload, so rows from an earlier
                // sign-in cannot make this one succeed.
                DsGlobal.Tables["Login"].Clear();
                DtALogin.Fill(DsGlobal, "Login");

                if (DsGlobal.Tables["Login"].Rows.Count > 0)
                    return true;
                else
                    return false;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetLogin";
            }
        }
        #endregion

        /// <summary>
        /// Runs Ps_AddLettrage once with the given GUID, on a new command instead of an adapter,
        /// and ignores any rows it returns. Returns true once the call completes, and leaves
        /// Connect closed.
        /// </summary>
        public bool AddLettrage(Guid Identifiant)
        {
            try
            {
                bErreurEnCours = false;
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = Connect;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "Ps_AddLettrage";

                cmd.Parameters.Add("@Identifiant", SqlDbType.UniqueIdentifier);
                cmd.Parameters["@Identifiant"].Value = Identifiant;

                // SqlConnection.Open throws if the connection is already open. Closing first,
                // which does nothing on a closed connection, lets Open succeed whatever state a
                // previous call left.
                cmd.Connection.Close();
                cmd.Connection.Open();
                // ExecuteReader runs the procedure. The returned reader is not read, so only the
                // procedure's side effects matter.
                cmd.ExecuteReader();
                cmd.Connection.Close();
                cmd.Dispose();
                
                return true;
            }
            catch (Exception e)
            {
                // Closes the shared connection if the failure happened after Open, so the next
                // AddLettrage or Fill starts from a closed connection.
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                // Set on both success and failure.
                sProcedureEnCours = "AddLettrage(Guid Identifiant)";
            }
        }
    }
}
