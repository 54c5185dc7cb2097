/*
 * Runs six statistics stored procedures on SQL Server and loads each result set into a DataTable,
 * one region per procedure, all built the same way. Each region keeps one SqlDataAdapter field,
 * built by its Init method on first use and then reused, and bound to the class's shared Connect
 * connection. The shorter public overloads fill in the instance IdSociete field and a named
 * DsGlobal table, then call one full overload. The full overload maps each filter to a value or to
 * DBNull, clears the target table and calls Fill. Errors are never thrown: the call returns false
 * and records the exception in sTextErreurEnCours and bErreurEnCours.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccesDBWeldefen
{
    public partial class ClAccesDB
    {
        #region StatArticleFactureVrac

        /// <summary>
        /// Builds the adapter for Ps_GetStatArticleFactureVrac. It is called only from the full
        /// GetStatArticleFactureVrac overload while the field is still null, so the command and its
        /// parameter collection last as long as the object and later calls only change parameter
        /// values.
        /// </summary>
        private void InitStatArticleFactureVrac()
        {
            DtAStatArticleFactureVrac = new SqlDataAdapter();
            DtAStatArticleFactureVrac.SelectCommand = new SqlCommand();
            // The command uses the shared Connect connection instead of owning one. Fill opens the
            // connection if it is closed and closes it again afterwards; if it was already open,
            // Fill leaves it open.
            DtAStatArticleFactureVrac.SelectCommand.Connection = Connect;

            // With CommandType.StoredProcedure, CommandText is read as a procedure name and the
            // parameters below are passed to it by name.
            DtAStatArticleFactureVrac.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtAStatArticleFactureVrac.SelectCommand.CommandText = "Ps_GetStatArticleFactureVrac";

            // The parameters are declared here without values. Each call gives every one of them a
            // value or DBNull before Fill, so none keeps a value from a previous call.
            DtAStatArticleFactureVrac.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
            DtAStatArticleFactureVrac.SelectCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4);
            DtAStatArticleFactureVrac.SelectCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
            DtAStatArticleFactureVrac.SelectCommand.Parameters.Add("@DateDebut", SqlDbType.DateTime);
            DtAStatArticleFactureVrac.SelectCommand.Parameters.Add("@DateFin", SqlDbType.DateTime);
        }

        /// <summary>
        /// Shortest overload: it uses the instance IdSociete field and the StatArticleFactureVrac
        /// table of DsGlobal. If DsGlobal has no table by that name, the indexer returns null and
        /// Dt.Clear throws inside the try. The call then returns false with the error recorded.
        /// </summary>
        public bool GetStatArticleFactureVrac(int IdClient, int IdArticle, DateTime DateDebut, DateTime DateFin)
        {
            return GetStatArticleFactureVrac(IdClient, IdArticle, DateDebut, DateFin, IdSociete, DsGlobal.Tables["StatArticleFactureVrac"]);
        }

        /// <summary>
        /// Lets the caller supply its own table while keeping the instance IdSociete.
        /// </summary>
        public bool GetStatArticleFactureVrac(int IdClient, int IdArticle, DateTime DateDebut, DateTime DateFin, DataTable Dt)
        {
            return GetStatArticleFactureVrac(IdClient, IdArticle, DateDebut, DateFin, IdSociete, Dt);
        }

        /// <summary>
        /// Passes an explicit IdSociete in place of the instance field, but still writes into the
        /// shared DsGlobal table.
        /// </summary>
        public bool GetStatArticleFactureVrac(int IdClient, int IdArticle, DateTime DateDebut, DateTime DateFin, int IdSociete)
        {
            return GetStatArticleFactureVrac(IdClient, IdArticle, DateDebut, DateFin, IdSociete, DsGlobal.Tables["StatArticleFactureVrac"]);
        }

        /// <summary>
        /// Full overload that all the others reach. It reports failure through a bool, not an
        /// exception: it returns true once Fill has loaded Dt, and false if anything in the try
        /// throws, including a null Dt or a failed procedure call.
        /// </summary>
        public bool GetStatArticleFactureVrac(int IdClient, int IdArticle, DateTime DateDebut, DateTime DateFin, int IdSociete, DataTable Dt)
        {
            try
            {
                // Lazy setup: the first call builds the adapter and every later call reuses it.
                if (DtAStatArticleFactureVrac == null)
                    InitStatArticleFactureVrac();

                // Reset first so that an earlier failure does not leave the flag set after this
                // call succeeds. Only the catch sets it back to true.
                bErreurEnCours = false;
                // Fill adds rows to what the table already holds, so without this step the rows of
                // an earlier call would stay next to the new ones. If a later step fails, the old
                // rows are already gone.
                Dt.Clear();

                // A zero or negative id means no filter and is sent as DBNull. For example,
                // IdClient 0 passes NULL and IdClient 12 passes 12. The same rule applies to
                // IdArticle below.
                if (IdClient > 0)
                    DtAStatArticleFactureVrac.SelectCommand.Parameters["@IdClient"].Value = IdClient;
                else
                    DtAStatArticleFactureVrac.SelectCommand.Parameters["@IdClient"].Value = DBNull.Value;

                if (IdArticle > 0)
                    DtAStatArticleFactureVrac.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
                else
                    DtAStatArticleFactureVrac.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value;


                // DateTime.MinValue marks an open bound and is sent as NULL. Any other DateDebut
                // is sent unchanged, time of day included. MinValue also falls below the earliest
                // value the SQL datetime type can hold (the year 1753), so it could not be sent as
                // a real value.
                if (DateDebut != DateTime.MinValue)
                    DtAStatArticleFactureVrac.SelectCommand.Parameters["@DateDebut"].Value = DateDebut;
                else
                    DtAStatArticleFactureVrac.SelectCommand.Parameters["@DateDebut"].Value = DBNull.Value;

                if (DateFin != DateTime.MinValue)
                    DtAStatArticleFactureVrac.SelectCommand.Parameters["@DateFin"].Value = DateFin;
                else
                    DtAStatArticleFactureVrac.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;


                // Unlike the other ids, IdSociete is tested with >= 0. So 0 is passed as a real
                // value, and only a negative number such as -1 becomes NULL.
                if (IdSociete >= 0)
                    DtAStatArticleFactureVrac.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else
                    DtAStatArticleFactureVrac.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;

                // Runs the procedure and adds its result set to Dt. If Dt has no columns yet, Fill
                // creates them from the result. A SqlException from the server ends up in the
                // catch below.
                DtAStatArticleFactureVrac.Fill(Dt);
                return true;

            }
            catch (System.Exception e)
            {
                // Keeps the full exception text, stack trace included. The caller must read it
                // from sTextErreurEnCours because nothing is rethrown.
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                // Runs on success and on failure, so after any call sProcedureEnCours holds this
                // method's label whatever the outcome. Callers can read it together with the error
                // fields.
                sProcedureEnCours = "GetStatArticleFactureVrac(int IdTypeMatiere, int IdOrigineStock, DateTime DateDebut, DateTime DateFin, int IdSociete, DataTable Dt)";
            }
        }

        #endregion


        #region StatArticleSemaine

        private void InitStatArticleSemaine()
        {
            DtAStatArticleSemaine = new SqlDataAdapter();
            DtAStatArticleSemaine.SelectCommand = new SqlCommand();
            DtAStatArticleSemaine.SelectCommand.Connection = Connect;

            DtAStatArticleSemaine.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtAStatArticleSemaine.SelectCommand.CommandText = "Ps_GetStatArticleSemaine";

            // The order of the Add calls does not matter here, because SqlClient passes stored
            // procedure parameters by name.
            DtAStatArticleSemaine.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
            DtAStatArticleSemaine.SelectCommand.Parameters.Add("@IdTypeMatiere", SqlDbType.Int, 4);
            DtAStatArticleSemaine.SelectCommand.Parameters.Add("@IdOrigineStock", SqlDbType.Int, 4);
            DtAStatArticleSemaine.SelectCommand.Parameters.Add("@DateDebut", SqlDbType.DateTime);
            DtAStatArticleSemaine.SelectCommand.Parameters.Add("@DateFin", SqlDbType.DateTime);
        }

        /// <summary>
        /// These overloads follow the same pattern as above: a missing IdSociete comes from the
        /// instance field, and a missing table means DsGlobal's StatArticleSemaine table.
        /// </summary>
        public bool GetStatArticleSemaine(int IdTypeMatiere, int IdOrigineStock, DateTime DateDebut, DateTime DateFin)
        {
            return GetStatArticleSemaine(IdTypeMatiere, IdOrigineStock, DateDebut, DateFin, IdSociete, DsGlobal.Tables["StatArticleSemaine"]);
        }

        public bool GetStatArticleSemaine(int IdTypeMatiere, int IdOrigineStock, DateTime DateDebut, DateTime DateFin, DataTable Dt)
        {
            return GetStatArticleSemaine(IdTypeMatiere, IdOrigineStock, DateDebut, DateFin, IdSociete, Dt);
        }

        public bool GetStatArticleSemaine(int IdTypeMatiere, int IdOrigineStock, DateTime DateDebut, DateTime DateFin, int IdSociete)
        {
            return GetStatArticleSemaine(IdTypeMatiere, IdOrigineStock, DateDebut, DateFin, IdSociete, DsGlobal.Tables["StatArticleSemaine"]);
        }

        /// <summary>
        /// Core of the weekly article query. The steps and error handling match
        /// GetStatArticleFactureVrac, but it uses its own adapter, so the two queries never share
        /// parameter values.
        /// </summary>
        public bool GetStatArticleSemaine(int IdTypeMatiere, int IdOrigineStock, DateTime DateDebut, DateTime DateFin, int IdSociete, DataTable Dt)
        {
            try
            {
                if (DtAStatArticleSemaine == null)
                    InitStatArticleSemaine();

                bErreurEnCours = false;
                Dt.Clear();

                // IdTypeMatiere and IdOrigineStock filter only when positive. Passing 0 or a
                // negative number sends NULL, which removes the filter.
                if (IdTypeMatiere > 0)
                    DtAStatArticleSemaine.SelectCommand.Parameters["@IdTypeMatiere"].Value = IdTypeMatiere;
                else
                    DtAStatArticleSemaine.SelectCommand.Parameters["@IdTypeMatiere"].Value = DBNull.Value;

                if (IdOrigineStock > 0)
                    DtAStatArticleSemaine.SelectCommand.Parameters["@IdOrigineStock"].Value = IdOrigineStock;
                else
                    DtAStatArticleSemaine.SelectCommand.Parameters["@IdOrigineStock"].Value = DBNull.Value;


                // An unset DateTime, which is MinValue, gives NULL here, just as in the first
                // region.
                if (DateDebut != DateTime.MinValue)
                    DtAStatArticleSemaine.SelectCommand.Parameters["@DateDebut"].Value = DateDebut;
                else
                    DtAStatArticleSemaine.SelectCommand.Parameters["@DateDebut"].Value = DBNull.Value;

                if (DateFin != DateTime.MinValue)
                    DtAStatArticleSemaine.SelectCommand.Parameters["@DateFin"].Value = DateFin;
                else
                    DtAStatArticleSemaine.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;


                // Same >= 0 rule for IdSociete as elsewhere: an instance IdSociete of 0 is still
                // sent as 0, not as NULL.
                if (IdSociete >= 0)
                    DtAStatArticleSemaine.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else
                    DtAStatArticleSemaine.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;

                // Because the adapter persists, Fill uses exactly the five values set above. Every
                // branch assigns one, so no filter from an earlier call carries over.
                DtAStatArticleSemaine.Fill(Dt);
                return true;

            }
            catch (System.Exception e)
            {
                // The error text replaces whatever an earlier call left in the field.
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetStatArticleSemaine(int IdTypeMatiere, int IdOrigineStock, DateTime DateDebut, DateTime DateFin, int IdSociete, DataTable Dt)";
            }
        }

        #endregion


        #region StatArticleMois

        /// <summary>
        /// Builds the adapter for Ps_GetStatArticleMois. Its parameter list is the same as the
        /// weekly one; only the procedure name and the adapter field differ.
        /// </summary>
        private void InitStatArticleMois()
        {
            DtAStatArticleMois = new SqlDataAdapter();
            DtAStatArticleMois.SelectCommand = new SqlCommand();
            DtAStatArticleMois.SelectCommand.Connection = Connect;

            DtAStatArticleMois.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtAStatArticleMois.SelectCommand.CommandText = "Ps_GetStatArticleMois";

            DtAStatArticleMois.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
            DtAStatArticleMois.SelectCommand.Parameters.Add("@IdTypeMatiere", SqlDbType.Int, 4);
            DtAStatArticleMois.SelectCommand.Parameters.Add("@IdOrigineStock", SqlDbType.Int, 4);
            DtAStatArticleMois.SelectCommand.Parameters.Add("@DateDebut", SqlDbType.DateTime);
            DtAStatArticleMois.SelectCommand.Parameters.Add("@DateFin", SqlDbType.DateTime);
        }

        /// <summary>
        /// These overloads fall back to the instance IdSociete and to DsGlobal's StatArticleMois
        /// table, in the same way as the weekly group.
        /// </summary>
        public bool GetStatArticleMois(int IdTypeMatiere, int IdOrigineStock, DateTime DateDebut, DateTime DateFin)
        {
            return GetStatArticleMois(IdTypeMatiere, IdOrigineStock, DateDebut, DateFin, IdSociete, DsGlobal.Tables["StatArticleMois"]);
        }

        public bool GetStatArticleMois(int IdTypeMatiere, int IdOrigineStock, DateTime DateDebut, DateTime DateFin, DataTable Dt)
        {
            return GetStatArticleMois(IdTypeMatiere, IdOrigineStock, DateDebut, DateFin, IdSociete, Dt);
        }

        public bool GetStatArticleMois(int IdTypeMatiere, int IdOrigineStock, DateTime DateDebut, DateTime DateFin, int IdSociete)
        {
            return GetStatArticleMois(IdTypeMatiere, IdOrigineStock, DateDebut, DateFin, IdSociete, DsGlobal.Tables["StatArticleMois"]);
        }

        /// <summary>
        /// Monthly counterpart of GetStatArticleSemaine, with identical argument mapping. The
        /// regions share no helper, so a change to a mapping rule must be repeated in each region.
        /// </summary>
        public bool GetStatArticleMois(int IdTypeMatiere, int IdOrigineStock, DateTime DateDebut, DateTime DateFin, int IdSociete, DataTable Dt)
        {
            try
            {
                if (DtAStatArticleMois == null)
                    InitStatArticleMois();

                bErreurEnCours = false;
                Dt.Clear();

                // Positive ids filter the query; 0 or a negative number sends NULL.
                if (IdTypeMatiere > 0)
                    DtAStatArticleMois.SelectCommand.Parameters["@IdTypeMatiere"].Value = IdTypeMatiere;
                else
                    DtAStatArticleMois.SelectCommand.Parameters["@IdTypeMatiere"].Value = DBNull.Value;

                if (IdOrigineStock > 0)
                    DtAStatArticleMois.SelectCommand.Parameters["@IdOrigineStock"].Value = IdOrigineStock;
                else
                    DtAStatArticleMois.SelectCommand.Parameters["@IdOrigineStock"].Value = DBNull.Value;


                // MinValue for either date leaves that bound open by sending NULL.
                if (DateDebut != DateTime.MinValue)
                    DtAStatArticleMois.SelectCommand.Parameters["@DateDebut"].Value = DateDebut;
                else
                    DtAStatArticleMois.SelectCommand.Parameters["@DateDebut"].Value = DBNull.Value;

                if (DateFin != DateTime.MinValue)
                    DtAStatArticleMois.SelectCommand.Parameters["@DateFin"].Value = DateFin;
                else
                    DtAStatArticleMois.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;


                // IdSociete 0 is kept as a value; only a negative IdSociete sends NULL.
                if (IdSociete >= 0)
                    DtAStatArticleMois.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else
                    DtAStatArticleMois.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;

                // Results go into the caller's Dt, or into DsGlobal's StatArticleMois table when a
                // shorter overload was used.
                DtAStatArticleMois.Fill(Dt);
                return true;

            }
            catch (System.Exception e)
            {
                // The catch swallows the exception, so callers must check the return value or
                // bErreurEnCours.
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetStatArticleMois(int IdTypeMatiere, int IdOrigineStock, DateTime DateDebut, DateTime DateFin, int IdSociete, DataTable Dt)";
            }
        }
        #endregion

        #region StatCollecteJour

        private void InitStatCollecteJour()
        {
            DtAStatCollecteJour = new SqlDataAdapter();
            DtAStatCollecteJour.SelectCommand = new SqlCommand();
            DtAStatCollecteJour.SelectCommand.Connection = Connect;

            DtAStatCollecteJour.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtAStatCollecteJour.SelectCommand.CommandText = "Ps_GetStatCollecteJour";

            DtAStatCollecteJour.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
            DtAStatCollecteJour.SelectCommand.Parameters.Add("@IdTypeMatiere", SqlDbType.Int, 4);
            DtAStatCollecteJour.SelectCommand.Parameters.Add("@IdTiersPayant", SqlDbType.Int, 4);
            DtAStatCollecteJour.SelectCommand.Parameters.Add("@IdSensPesee", SqlDbType.Int, 4);
            DtAStatCollecteJour.SelectCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
            DtAStatCollecteJour.SelectCommand.Parameters.Add("@DateDebut", SqlDbType.DateTime);
            DtAStatCollecteJour.SelectCommand.Parameters.Add("@DateFin", SqlDbType.DateTime);
        }

        /// <summary>
        /// The overloads without IdArticle all end at the seven-argument overload below, which
        /// fills in 0 for IdArticle.
        /// </summary>
        public bool GetStatCollecteJour(int IdTypeMatiere, int IdTiersPayant, int IdSensPesee, DateTime DateDebut, DateTime DateFin)
        {
            return GetStatCollecteJour(IdTypeMatiere, IdTiersPayant, IdSensPesee, DateDebut, DateFin, IdSociete, DsGlobal.Tables["StatCollecteJour"]);
        }

        public bool GetStatCollecteJour(int IdTypeMatiere, int IdTiersPayant, int IdSensPesee, DateTime DateDebut, DateTime DateFin, DataTable Dt)
        {
            return GetStatCollecteJour(IdTypeMatiere, IdTiersPayant, IdSensPesee, DateDebut, DateFin, IdSociete, Dt);
        }

        public bool GetStatCollecteJour(int IdTypeMatiere, int IdTiersPayant, int IdSensPesee, DateTime DateDebut, DateTime DateFin, int IdSociete)
        {
            return GetStatCollecteJour(IdTypeMatiere, IdTiersPayant, IdSensPesee, DateDebut, DateFin, IdSociete, DsGlobal.Tables["StatCollecteJour"]);
        }

        /// <summary>
        /// Passes IdArticle = 0, which the full overload turns into NULL. Callers that name no
        /// article therefore get no article filter.
        /// </summary>
        public bool GetStatCollecteJour(int IdTypeMatiere, int IdTiersPayant, int IdSensPesee, DateTime DateDebut, DateTime DateFin, int IdSociete, DataTable Dt)
        {
            return GetStatCollecteJour(IdTypeMatiere, IdTiersPayant, IdSensPesee, 0, DateDebut, DateFin, IdSociete, Dt);
        }

        /// <summary>
        /// Only this overload and the next accept an article id. This one writes into DsGlobal's
        /// StatCollecteJour table with an explicit IdSociete.
        /// </summary>
        public bool GetStatCollecteJour(int IdTypeMatiere, int IdTiersPayant, int IdSensPesee, int IdArticle, DateTime DateDebut, DateTime DateFin, int IdSociete)
        {
            return GetStatCollecteJour(IdTypeMatiere, IdTiersPayant, IdSensPesee, IdArticle, DateDebut, DateFin, IdSociete, DsGlobal.Tables["StatCollecteJour"]);
        }

        /// <summary>
        /// Core of the daily query. It sets all seven parameters on every call before Fill, and it
        /// handles errors in the same way as the other regions.
        /// </summary>
        public bool GetStatCollecteJour(int IdTypeMatiere, int IdTiersPayant, int IdSensPesee, int IdArticle, DateTime DateDebut, DateTime DateFin, int IdSociete, DataTable Dt)
        {
            try
            {
                if (DtAStatCollecteJour == null)
                    InitStatCollecteJour();

                bErreurEnCours = false;
                Dt.Clear();

                if (IdTypeMatiere > 0)
                    DtAStatCollecteJour.SelectCommand.Parameters["@IdTypeMatiere"].Value = IdTypeMatiere;
                else
                    DtAStatCollecteJour.SelectCommand.Parameters["@IdTypeMatiere"].Value = DBNull.Value;

                // The IdArticle of 0 supplied by the shorter overloads arrives here and becomes
                // NULL.
                if (IdArticle > 0)
                    DtAStatCollecteJour.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
                else
                    DtAStatCollecteJour.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value;

                if (IdTiersPayant > 0)
                    DtAStatCollecteJour.SelectCommand.Parameters["@IdTiersPayant"].Value = IdTiersPayant;
                else
                    DtAStatCollecteJour.SelectCommand.Parameters["@IdTiersPayant"].Value = DBNull.Value;

                // IdSensPesee is tested with >= 0, not > 0. So 0 is sent as a real value and only
                // a negative number such as -1 sends NULL. A caller who wants no filter on it must
                // pass a negative value.
                if (IdSensPesee >= 0)
                    DtAStatCollecteJour.SelectCommand.Parameters["@IdSensPesee"].Value = IdSensPesee;
                else
                    DtAStatCollecteJour.SelectCommand.Parameters["@IdSensPesee"].Value = DBNull.Value;


                if (DateDebut != DateTime.MinValue)
                    DtAStatCollecteJour.SelectCommand.Parameters["@DateDebut"].Value = DateDebut;
                else
                    DtAStatCollecteJour.SelectCommand.Parameters["@DateDebut"].Value = DBNull.Value;

                if (DateFin != DateTime.MinValue)
                    DtAStatCollecteJour.SelectCommand.Parameters["@DateFin"].Value = DateFin;
                else
                    DtAStatCollecteJour.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;


                // IdSociete follows the same >= 0 rule as IdSensPesee.
                if (IdSociete >= 0)
                    DtAStatCollecteJour.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else
                    DtAStatCollecteJour.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;

                // Runs the daily procedure with the values just assigned. An exception here leaves
                // Dt empty or partly filled and returns false.
                DtAStatCollecteJour.Fill(Dt);
                return true;

            }
            catch (System.Exception e)
            {
                // Stores the exception text and sets the flag for the caller to inspect.
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                // The label is set in finally, so it is updated even when Fill throws.
                sProcedureEnCours = "GetStatCollecteJour(int IdTypeMatiere, int IdTiersPayant, int IdSensPesee, DateTime DateDebut, DateTime DateFin, int IdSociete, DataTable Dt)";
            }
        }

        #endregion


        #region StatCollecteSemaine

        private void InitStatCollecteSemaine()
        {
            DtAStatCollecteSemaine = new SqlDataAdapter();
            DtAStatCollecteSemaine.SelectCommand = new SqlCommand();
            DtAStatCollecteSemaine.SelectCommand.Connection = Connect;

            DtAStatCollecteSemaine.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtAStatCollecteSemaine.SelectCommand.CommandText = "Ps_GetStatCollecteSemaine";

            DtAStatCollecteSemaine.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
            DtAStatCollecteSemaine.SelectCommand.Parameters.Add("@IdTypeMatiere", SqlDbType.Int, 4);
            DtAStatCollecteSemaine.SelectCommand.Parameters.Add("@IdTiersPayant", SqlDbType.Int, 4);
            DtAStatCollecteSemaine.SelectCommand.Parameters.Add("@IdSensPesee", SqlDbType.Int, 4);
            DtAStatCollecteSemaine.SelectCommand.Parameters.Add("@DateDebut", SqlDbType.DateTime);
            DtAStatCollecteSemaine.SelectCommand.Parameters.Add("@DateFin", SqlDbType.DateTime);
        }

        /// <summary>
        /// These overloads default IdSociete to the instance field and the table to DsGlobal's
        /// StatCollecteSemaine table.
        /// </summary>
        public bool GetStatCollecteSemaine(int IdTypeMatiere, int IdTiersPayant, int IdSensPesee, DateTime DateDebut, DateTime DateFin)
        {
            return GetStatCollecteSemaine(IdTypeMatiere, IdTiersPayant, IdSensPesee, DateDebut, DateFin, IdSociete, DsGlobal.Tables["StatCollecteSemaine"]);
        }

        public bool GetStatCollecteSemaine(int IdTypeMatiere, int IdTiersPayant, int IdSensPesee, DateTime DateDebut, DateTime DateFin, DataTable Dt)
        {
            return GetStatCollecteSemaine(IdTypeMatiere, IdTiersPayant, IdSensPesee, DateDebut, DateFin, IdSociete, Dt);
        }

        public bool GetStatCollecteSemaine(int IdTypeMatiere, int IdTiersPayant, int IdSensPesee, DateTime DateDebut, DateTime DateFin, int IdSociete)
        {
            return GetStatCollecteSemaine(IdTypeMatiere, IdTiersPayant, IdSensPesee, DateDebut, DateFin, IdSociete, DsGlobal.Tables["StatCollecteSemaine"]);
        }

        /// <summary>
        /// Core of the weekly collection query. It sets six parameters per call and otherwise
        /// matches GetStatCollecteJour.
        /// </summary>
        public bool GetStatCollecteSemaine(int IdTypeMatiere, int IdTiersPayant, int IdSensPesee, DateTime DateDebut, DateTime DateFin, int IdSociete, DataTable Dt)
        {
            try
            {
                if (DtAStatCollecteSemaine == null)
                    InitStatCollecteSemaine();

                bErreurEnCours = false;
                Dt.Clear();

                if (IdTypeMatiere > 0)
                    DtAStatCollecteSemaine.SelectCommand.Parameters["@IdTypeMatiere"].Value = IdTypeMatiere;
                else
                    DtAStatCollecteSemaine.SelectCommand.Parameters["@IdTypeMatiere"].Value = DBNull.Value;

                if (IdTiersPayant > 0)
                    DtAStatCollecteSemaine.SelectCommand.Parameters["@IdTiersPayant"].Value = IdTiersPayant;
                else
                    DtAStatCollecteSemaine.SelectCommand.Parameters["@IdTiersPayant"].Value = DBNull.Value;

                // As in the daily query, IdSensPesee 0 is a real filter value and only a negative
                // number gives NULL.
                if (IdSensPesee >= 0)
                    DtAStatCollecteSemaine.SelectCommand.Parameters["@IdSensPesee"].Value = IdSensPesee;
                else
                    DtAStatCollecteSemaine.SelectCommand.Parameters["@IdSensPesee"].Value = DBNull.Value;


                if (DateDebut != DateTime.MinValue)
                    DtAStatCollecteSemaine.SelectCommand.Parameters["@DateDebut"].Value = DateDebut;
                else
                    DtAStatCollecteSemaine.SelectCommand.Parameters["@DateDebut"].Value = DBNull.Value;

                // DateFin of MinValue leaves the upper bound open.
                if (DateFin != DateTime.MinValue)
                    DtAStatCollecteSemaine.SelectCommand.Parameters["@DateFin"].Value = DateFin;
                else
                    DtAStatCollecteSemaine.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;


                if (IdSociete >= 0)
                    DtAStatCollecteSemaine.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else
                    DtAStatCollecteSemaine.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;

                // Loads the weekly rows into Dt after the clear above.
                DtAStatCollecteSemaine.Fill(Dt);
                return true;

            }
            catch (System.Exception e)
            {
                // Keeps the exception text for the caller; the method then returns false.
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetStatCollecteSemaine(int IdTypeMatiere, int IdOrigineStock, DateTime DateDebut, DateTime DateFin, int IdSociete, DataTable Dt)";
            }
        }

        #endregion

        #region StatCollecteMois

        /// <summary>
        /// Adapter for Ps_GetStatCollecteMois, with the same six parameters as the weekly
        /// collection query.
        /// </summary>
        private void InitStatCollecteMois()
        {
            DtAStatCollecteMois = new SqlDataAdapter();
            DtAStatCollecteMois.SelectCommand = new SqlCommand();
            DtAStatCollecteMois.SelectCommand.Connection = Connect;

            DtAStatCollecteMois.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtAStatCollecteMois.SelectCommand.CommandText = "Ps_GetStatCollecteMois";

            DtAStatCollecteMois.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
            DtAStatCollecteMois.SelectCommand.Parameters.Add("@IdTypeMatiere", SqlDbType.Int, 4);
            DtAStatCollecteMois.SelectCommand.Parameters.Add("@IdTiersPayant", SqlDbType.Int, 4);
            DtAStatCollecteMois.SelectCommand.Parameters.Add("@IdSensPesee", SqlDbType.Int, 4);
            DtAStatCollecteMois.SelectCommand.Parameters.Add("@DateDebut", SqlDbType.DateTime);
            DtAStatCollecteMois.SelectCommand.Parameters.Add("@DateFin", SqlDbType.DateTime);
        }

        /// <summary>
        /// These overloads default IdSociete to the instance field and the table to DsGlobal's
        /// StatCollecteMois table.
        /// </summary>
        public bool GetStatCollecteMois(int IdTypeMatiere, int IdTiersPayant, int IdSensPesee, DateTime DateDebut, DateTime DateFin)
        {
            return GetStatCollecteMois(IdTypeMatiere, IdTiersPayant, IdSensPesee, DateDebut, DateFin, IdSociete, DsGlobal.Tables["StatCollecteMois"]);
        }

        public bool GetStatCollecteMois(int IdTypeMatiere, int IdTiersPayant, int IdSensPesee, DateTime DateDebut, DateTime DateFin, DataTable Dt)
        {
            return GetStatCollecteMois(IdTypeMatiere, IdTiersPayant, IdSensPesee, DateDebut, DateFin, IdSociete, Dt);
        }

        public bool GetStatCollecteMois(int IdTypeMatiere, int IdTiersPayant, int IdSensPesee, DateTime DateDebut, DateTime DateFin, int IdSociete)
        {
            return GetStatCollecteMois(IdTypeMatiere, IdTiersPayant, IdSensPesee, DateDebut, DateFin, IdSociete, DsGlobal.Tables["StatCollecteMois"]);
        }

        /// <summary>
        /// Core of the monthly collection query. It maps arguments exactly like
        /// GetStatCollecteSemaine and reports failure through the return value and the error
        /// fields.
        /// </summary>
        public bool GetStatCollecteMois(int IdTypeMatiere, int IdTiersPayant, int IdSensPesee, DateTime DateDebut, DateTime DateFin, int IdSociete, DataTable Dt)
        {
            try
            {
                if (DtAStatCollecteMois == null)
                    InitStatCollecteMois();

                bErreurEnCours = false;
                Dt.Clear();

                if (IdTypeMatiere > 0)
                    DtAStatCollecteMois.SelectCommand.Parameters["@IdTypeMatiere"].Value = IdTypeMatiere;
                else
                    DtAStatCollecteMois.SelectCommand.Parameters["@IdTypeMatiere"].Value = DBNull.Value;

                if (IdTiersPayant > 0)
                    DtAStatCollecteMois.SelectCommand.Parameters["@IdTiersPayant"].Value = IdTiersPayant;
                else
                    DtAStatCollecteMois.SelectCommand.Parameters["@IdTiersPayant"].Value = DBNull.Value;

                // The >= 0 test means 0 filters on that value, while -1 sends NULL and removes the
                // filter.
                if (IdSensPesee >= 0)
                    DtAStatCollecteMois.SelectCommand.Parameters["@IdSensPesee"].Value = IdSensPesee;
                else
                    DtAStatCollecteMois.SelectCommand.Parameters["@IdSensPesee"].Value = DBNull.Value;


                if (DateDebut != DateTime.MinValue)
                    DtAStatCollecteMois.SelectCommand.Parameters["@DateDebut"].Value = DateDebut;
                else
                    DtAStatCollecteMois.SelectCommand.Parameters["@DateDebut"].Value = DBNull.Value;

                if (DateFin != DateTime.MinValue)
                    DtAStatCollecteMois.SelectCommand.Parameters["@DateFin"].Value = DateFin;
                else
                    DtAStatCollecteMois.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;


                // A negative IdSociete is the only way to send NULL for it.
                if (IdSociete >= 0)
                    DtAStatCollecteMois.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else
                    DtAStatCollecteMois.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;

                // Fills Dt from Ps_GetStatCollecteMois using the shared Connect connection.
                DtAStatCollecteMois.Fill(Dt);
                return true;

            }
            catch (System.Exception e)
            {
                // Any exception, including a missing DsGlobal table that left Dt null, is recorded
                // here.
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                // The label is set on every exit, so it always names the last Stat method that
                // ran.
                sProcedureEnCours = "GetStatCollecteMois(int IdTypeMatiere, int IdTiersPayant, int IdSensPesee, DateTime DateDebut, DateTime DateFin, int IdSociete, DataTable Dt)";
            }
        }
        #endregion
    }
}
