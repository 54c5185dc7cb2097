/*
 * Loads and saves transport orders, transport-order/civil-document links, stock origins, countries
 * and persons through SqlDataAdapter objects that call stored procedures. Each adapter field is
 * built on first use by its Init method, which binds it to the Connect connection and registers
 * its parameters. The Get methods set their select parameters, turning zero or negative ids, a
 * null name and DateTime.MinValue into DBNull, then clear the target table and fill it. The MAJ
 * methods send a table's pending row changes back through the adapter. The working methods catch
 * exceptions and report them through bErreurEnCours, sTextErreurEnCours and sProcedureEnCours
 * rather than throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccesDBWeldefen
{
    public partial class ClAccesDB
    {
        #region Attribut_Accès

        /// <summary>
        /// Fills Dt with transport orders through the DtAOrdreTransportPrTrans adapter, filtered by
        /// article, company and date range; returns true on success and false after recording the
        /// exception, so callers must test the result or bErreurEnCours.
        /// </summary>
        public bool GetOrdreTransportPrTrans(int IdArticle, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt)
        {
            try
            {
                // The adapter is created lazily, so the first call to any method that uses it pays
                // the setup cost and later calls reuse the same command and parameter objects.
                if (this.DtAOrdreTransportPrTrans == null) this.InitOrdreTransportPrTrans();

                // The flag is cleared before the work starts, so after the call it describes only
                // this call: false on success, true if the catch block ran.
                this.bErreurEnCours = false;
                // Clearing first keeps rows from a previous query out of the result, because Fill
                // adds rows to whatever the table already holds; Clear is inside the try, so a
                // null Dt is reported as a failure and not thrown.
                Dt.Clear();

                // Ids of zero or below mean "no filter" and are sent as DBNull; for example
                // IdArticle = 0 with IdSociete = 7 sends @IdArticle = NULL and @IdSociete = 7.
                if (IdArticle > 0) this.DtAOrdreTransportPrTrans.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
                else this.DtAOrdreTransportPrTrans.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value;

                if (IdSociete > 0) this.DtAOrdreTransportPrTrans.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else this.DtAOrdreTransportPrTrans.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;
                
                // DateTime.MinValue is the "no bound" marker: passing it for DateDeb sends NULL,
                // so only DateFin (if set) limits the range.
                if (DateDeb != DateTime.MinValue) this.DtAOrdreTransportPrTrans.SelectCommand.Parameters["@DateDeb"].Value = DateDeb;
                else this.DtAOrdreTransportPrTrans.SelectCommand.Parameters["@DateDeb"].Value = DBNull.Value;

                if (DateFin != DateTime.MinValue) this.DtAOrdreTransportPrTrans.SelectCommand.Parameters["@DateFin"].Value = DateFin;
                else this.DtAOrdreTransportPrTrans.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;

                // Fill opens the connection if it is closed and closes it again afterwards, so the
                // caller does not need to manage Connect around this call.
                this.DtAOrdreTransportPrTrans.Fill(Dt);
                return true;
            }
            catch (Exception e)
            {
                // The full exception text, including the stack trace, is kept for later display or
                // logging; the finally block then records which method ran, on success and on
                // failure alike.
                this.sTextErreurEnCours = e.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally { this.sProcedureEnCours = "GetOrdreTransportPrTrans(int IdArticle, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt)"; }
        }

        #endregion

        #region Init_Attribut

        /// <summary>
        /// Builds the read-only adapter for Ps_GetOrdreTransportPrTrait; only a SelectCommand is
        /// configured, so this adapter can fill tables but cannot save changes.
        /// </summary>
        private void InitOrdreTransportPrTrait()
        {
            this.DtAOrdreTransportPrTrait = new SqlDataAdapter();

                #region SelectCommand

                this.DtAOrdreTransportPrTrait.SelectCommand = new SqlCommand();
                // The command shares the class's Connect connection, so every adapter in this
                // class talks to the same database connection.
                this.DtAOrdreTransportPrTrait.SelectCommand.Connection = Connect;
                this.DtAOrdreTransportPrTrait.SelectCommand.CommandType = CommandType.StoredProcedure;

                this.DtAOrdreTransportPrTrait.SelectCommand.CommandText = "Ps_GetOrdreTransportPrTrait";

                // Parameters are registered without values here; the Get method assigns every one
                // of them before each Fill, so no value from an earlier call carries over.
                this.DtAOrdreTransportPrTrait.SelectCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
                this.DtAOrdreTransportPrTrait.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
                // SmallDateTime covers a much narrower range than DateTime, so dates sent through
                // @DateDeb and @DateFin must fall inside what SQL Server accepts for that type,
                // and their seconds are rounded.
                this.DtAOrdreTransportPrTrait.SelectCommand.Parameters.Add("@DateDeb", SqlDbType.SmallDateTime, 4);
                this.DtAOrdreTransportPrTrait.SelectCommand.Parameters.Add("@DateFin", SqlDbType.SmallDateTime, 4);
                

                #endregion
        }

        /// <summary>
        /// Shortest form: uses the company held in this.IdSociete and fills the shared
        /// "OrdreTransport" table of DsGlobal.
        /// </summary>
        public bool GetOrdreTransportPrTrait(int IdArticle, DateTime DateDeb, DateTime DateFin)
        {
            return this.GetOrdreTransportPrTrait(IdArticle, DateDeb, DateFin, this.DsGlobal.Tables["OrdreTransport"]);
        }

        /// <summary>
        /// Same as the full overload with the company taken from this.IdSociete; a value of zero or
        /// below there turns off the company filter.
        /// </summary>
        public bool GetOrdreTransportPrTrait(int IdArticle, DateTime DateDeb, DateTime DateFin, DataTable Dt)
        {
            return this.GetOrdreTransportPrTrait(IdArticle, DateDeb, DateFin, this.IdSociete, Dt);
        }

        /// <summary>
        /// Fills the shared "OrdreTransport" table of DsGlobal with an explicit company filter.
        /// </summary>
        public bool GetOrdreTransportPrTrait(int IdArticle, DateTime DateDeb, DateTime DateFin, int IdSociete)
        {
            return this.GetOrdreTransportPrTrait(IdArticle, DateDeb, DateFin, IdSociete, this.DsGlobal.Tables["OrdreTransport"]);
        }

        /// <summary>
        /// Does the work for the overloads above, with the same steps and null rules as
        /// GetOrdreTransportPrTrans but through the DtAOrdreTransportPrTrait adapter and its stored
        /// procedure.
        /// </summary>
        public bool GetOrdreTransportPrTrait(int IdArticle, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt)
        {
            try
            {
                if (this.DtAOrdreTransportPrTrait == null) this.InitOrdreTransportPrTrait();

                this.bErreurEnCours = false;
                Dt.Clear();

                // Every select parameter is set on each call, because the parameter objects live
                // on the shared adapter and would otherwise keep the previous call's values.
                if (IdArticle > 0) this.DtAOrdreTransportPrTrait.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
                else this.DtAOrdreTransportPrTrait.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value;

                if (IdSociete > 0) this.DtAOrdreTransportPrTrait.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else this.DtAOrdreTransportPrTrait.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;

                // For example DateDeb = DateTime.MinValue and DateFin = 31 March sends @DateDeb =
                // NULL and @DateFin = 31 March, leaving the lower bound open.
                if (DateDeb != DateTime.MinValue) this.DtAOrdreTransportPrTrait.SelectCommand.Parameters["@DateDeb"].Value = DateDeb;
                else this.DtAOrdreTransportPrTrait.SelectCommand.Parameters["@DateDeb"].Value = DBNull.Value;

                if (DateFin != DateTime.MinValue) this.DtAOrdreTransportPrTrait.SelectCommand.Parameters["@DateFin"].Value = DateFin;
                else this.DtAOrdreTransportPrTrait.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;

                this.DtAOrdreTransportPrTrait.Fill(Dt);
                return true;
            }
            catch (Exception e)
            {
                this.sTextErreurEnCours = e.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally { this.sProcedureEnCours = "GetOrdreTransportPrTrait(int IdArticle, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt)"; }
        }
        
        /// <summary>
        /// Builds the adapter that links transport orders to civil documents: select by order,
        /// document or weighing, plus insert and delete procedures keyed on the IdOT/IdPieceCiv
        /// pair.
        /// </summary>
        private void InitOTPieceCiv()
        {
            this.DtAOTPieceCiv = new SqlDataAdapter();
            #region SelectCommand

            this.DtAOTPieceCiv.SelectCommand = new SqlCommand();
            this.DtAOTPieceCiv.SelectCommand.Connection = Connect;
            this.DtAOTPieceCiv.SelectCommand.CommandType = CommandType.StoredProcedure;

            this.DtAOTPieceCiv.SelectCommand.CommandText = "Ps_GetOrdreTransportPieceCivile";
            
            // The select takes three optional filters; the Get method sends NULL for any id of
            // zero or below.
            this.DtAOTPieceCiv.SelectCommand.Parameters.Add("@IdOT", SqlDbType.Int, 4);
            this.DtAOTPieceCiv.SelectCommand.Parameters.Add("@IdPieceCiv", SqlDbType.Int, 4);
            this.DtAOTPieceCiv.SelectCommand.Parameters.Add("@IdPesee", SqlDbType.Int, 4);

            #endregion

            #region InsertCommand

            this.DtAOTPieceCiv.InsertCommand = new SqlCommand();
            this.DtAOTPieceCiv.InsertCommand.Connection = Connect;
            this.DtAOTPieceCiv.InsertCommand.CommandType = CommandType.StoredProcedure;

            this.DtAOTPieceCiv.InsertCommand.CommandText = "Ps_AddOrdreTransportPieceCivile";
            // The fourth argument names the DataRow column the value is read from when Update
            // runs, so a row must have IdOT and IdPieceCiv columns for inserts to work.
            this.DtAOTPieceCiv.InsertCommand.Parameters.Add("@IdOT", SqlDbType.Int, 4, "IdOT");
            this.DtAOTPieceCiv.InsertCommand.Parameters.Add("@IdPieceCiv", SqlDbType.Int, 4, "IdPieceCiv");

            #endregion

            #region DeleteCommand

            // Deleting a link row in the table and calling MAJOrdreTransportPieceCivile runs
            // Ps_SuppOrdreTransportPieceCivile with that row's two ids; no UpdateCommand is set
            // for this adapter.
            this.DtAOTPieceCiv.DeleteCommand = new SqlCommand();
            this.DtAOTPieceCiv.DeleteCommand.Connection = Connect;
            this.DtAOTPieceCiv.DeleteCommand.CommandType = CommandType.StoredProcedure;

            this.DtAOTPieceCiv.DeleteCommand.CommandText = "Ps_SuppOrdreTransportPieceCivile";
            this.DtAOTPieceCiv.DeleteCommand.Parameters.Add("@IdOT", SqlDbType.Int, 4, "IdOT");
            this.DtAOTPieceCiv.DeleteCommand.Parameters.Add("@IdPieceCiv", SqlDbType.Int, 4, "IdPieceCiv");

            #endregion
        }

        /// <summary>
        /// The shorter overloads chain down to the four-argument form, filling 0 for each omitted
        /// id (which becomes NULL) and defaulting the table to DsGlobal's
        /// "OrdreTransportPieceCivile".
        /// </summary>
        public bool GetOrdreTransportPieceCivile(int IdOT)
        {
            return this.GetOrdreTransportPieceCivile(IdOT, this.DsGlobal.Tables["OrdreTransportPieceCivile"]);
        }

        public bool GetOrdreTransportPieceCivile(int IdOT, DataTable Dt)
        {
            return this.GetOrdreTransportPieceCivile(IdOT, 0, Dt);
        }

        public bool GetOrdreTransportPieceCivile(int IdOT, int IdPieceCiv)
        {
            return this.GetOrdreTransportPieceCivile(IdOT, IdPieceCiv, this.DsGlobal.Tables["OrdreTransportPieceCivile"]);
        }

        public bool GetOrdreTransportPieceCivile(int IdOT, int IdPieceCiv, DataTable Dt)
        {
            return this.GetOrdreTransportPieceCivile(IdOT, IdPieceCiv, 0, Dt);
        }

        public bool GetOrdreTransportPieceCivile(int IdOT, int IdPieceCiv, int IdPesee)
        {
            return this.GetOrdreTransportPieceCivile(IdOT, IdPieceCiv, IdPesee, this.DsGlobal.Tables["OrdreTransportPieceCivile"]);
        }

        public bool GetOrdreTransportPieceCivile(int IdOT, int IdPieceCiv, int IdPesee, DataTable Dt)
        {
            try
            {
                if (this.DtAOTPieceCiv == null) this.InitOTPieceCiv();

                this.bErreurEnCours = false;
                Dt.Clear();

                if (IdOT > 0) this.DtAOTPieceCiv.SelectCommand.Parameters["@IdOT"].Value = IdOT;
                else this.DtAOTPieceCiv.SelectCommand.Parameters["@IdOT"].Value = DBNull.Value;

                if (IdPieceCiv > 0) this.DtAOTPieceCiv.SelectCommand.Parameters["@IdPieceCiv"].Value = IdPieceCiv;
                else this.DtAOTPieceCiv.SelectCommand.Parameters["@IdPieceCiv"].Value = DBNull.Value;

                if (IdPesee > 0) this.DtAOTPieceCiv.SelectCommand.Parameters["@IdPesee"].Value = IdPesee;
                else this.DtAOTPieceCiv.SelectCommand.Parameters["@IdPesee"].Value = DBNull.Value;

                this.DtAOTPieceCiv.Fill(Dt);
                return true;
            }
            catch (Exception e)
            {
                this.sTextErreurEnCours = e.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally { this.sProcedureEnCours = "GetOrdreTransportPieceCivile(int IdOT, int IdPieceCiv,DataTable Dt)"; }
        }

        /// <summary>
        /// Saves the pending changes of the shared "OrdreTransportPieceCivile" table.
        /// </summary>
        public bool MAJOrdreTransportPieceCivile()
        {
            return this.MAJOrdreTransportPieceCivile(this.DsGlobal.Tables["OrdreTransportPieceCivile"]);
        }

        public bool MAJOrdreTransportPieceCivile(DataTable Dt)
        {
            try
            {
                if (this.DtAOTPieceCiv == null) this.InitOTPieceCiv();
                this.bErreurEnCours = false;
                // Update sends one stored-procedure call per added or deleted row in Dt and then
                // accepts those changes, so a second call without new edits sends nothing.
                this.DtAOTPieceCiv.Update(Dt);
                return true;
            }
            catch (Exception e)
            {
                this.sTextErreurEnCours = e.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally { this.sProcedureEnCours = "MAJOrdreTransportPieceCivile(DataTable Dt)"; }
        }

        /// <summary>
        /// Builds a read-only, parameterless adapter for Ps_GetOrigineStock.
        /// </summary>
        private void InitOrigineStock()
        {
              this.DtAOrigineStock = new SqlDataAdapter();

            #region SelectCommand

            this.DtAOrigineStock.SelectCommand = new SqlCommand();
            this.DtAOrigineStock.SelectCommand.Connection = Connect;
            this.DtAOrigineStock.SelectCommand.CommandType = CommandType.StoredProcedure;

            this.DtAOrigineStock.SelectCommand.CommandText = "Ps_GetOrigineStock";

            #endregion
        }

        /// <summary>
        /// Fills the shared "OrigineStock" table of DsGlobal.
        /// </summary>
        public bool GetOrigineStock()
        {
            return this.GetOrigineStock(this.DsGlobal.Tables["OrigineStock"]);
        }

        /// <summary>
        /// Replaces Dt's rows with the full result of Ps_GetOrigineStock; there is no filter.
        /// </summary>
        public bool GetOrigineStock(DataTable Dt)
        {
            try
            {
                if (this.DtAOrigineStock == null) this.InitOrigineStock();
                this.bErreurEnCours = false;
                Dt.Clear();
                this.DtAOrigineStock.Fill(Dt);
                return true;
            }
            catch (Exception e)
            {
                this.sTextErreurEnCours = e.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally { this.sProcedureEnCours = "GetOrigineStock(DataTable Dt)"; }
        }

        /// <summary>
        /// Builds the country adapter with select, insert, update and delete stored procedures.
        /// </summary>
        private void InitPays()
        {
            this.DtAPays = new SqlDataAdapter();

            #region SelectCommand

            this.DtAPays.SelectCommand = new SqlCommand();
            this.DtAPays.SelectCommand.Connection = Connect;
            this.DtAPays.SelectCommand.CommandType = CommandType.StoredProcedure;

            this.DtAPays.SelectCommand.CommandText = "Ps_GetPays";

            this.DtAPays.SelectCommand.Parameters.Add("@IdPays", SqlDbType.Int, 4);

            #endregion

            #region InsertCommand

            this.DtAPays.InsertCommand = new SqlCommand();
            this.DtAPays.InsertCommand.Connection = Connect;
            this.DtAPays.InsertCommand.CommandType = CommandType.StoredProcedure;

            this.DtAPays.InsertCommand.CommandText = "Ps_AddPays";

            // The @CodeIso parameter reads from the "CodePays" column, so the table's column name
            // and the procedure's parameter name differ on purpose and must not be aligned by
            // renaming only one side.
            this.DtAPays.InsertCommand.Parameters.Add("@CodeIso", SqlDbType.VarChar, 50, "CodePays");
            this.DtAPays.InsertCommand.Parameters.Add("@NomPays", SqlDbType.VarChar, 50, "NomPays");

            #endregion

            #region UpdateCommand

            this.DtAPays.UpdateCommand = new SqlCommand();
            this.DtAPays.UpdateCommand.Connection = Connect;
            this.DtAPays.UpdateCommand.CommandType = CommandType.StoredProcedure;

            this.DtAPays.UpdateCommand.CommandText = "Ps_ModifPays";

            // The update procedure receives the row's IdPays to locate the record, plus the new
            // name and code from the same row.
            this.DtAPays.UpdateCommand.Parameters.Add("@IdPays", SqlDbType.Int, 4, "IdPays");
            this.DtAPays.UpdateCommand.Parameters.Add("@NomPays", SqlDbType.VarChar, 50, "NomPays");
            this.DtAPays.UpdateCommand.Parameters.Add("@CodeIso", SqlDbType.VarChar, 50, "CodePays");
            #endregion

            #region DeleteCommand

            this.DtAPays.DeleteCommand = new SqlCommand();
            this.DtAPays.DeleteCommand.Connection = Connect;
            this.DtAPays.DeleteCommand.CommandType = CommandType.StoredProcedure;

            this.DtAPays.DeleteCommand.CommandText = "Ps_SuppPays";

            this.DtAPays.DeleteCommand.Parameters.Add("@IdPays", SqlDbType.Int, 4, "IdPays");
            #endregion
        }

        /// <summary>
        /// Loads every country, since an id of 0 is sent as NULL.
        /// </summary>
        public bool GetPays()
        {
            return this.GetPays(0);
        }

        /// <summary>
        /// Unlike GetPays(int, DataTable), this overload fills the "Pays" table of DsGlobal by
        /// name, through the Fill(DataSet, string) form.
        /// </summary>
        public bool GetPays(int IdPays)
        {
            try
            {
                if (this.DtAPays == null) this.InitPays();

                this.bErreurEnCours = false;
                // Emptied first so the shared "Pays" table holds only this query's rows; if the
                // table lookup returns null this throws and is reported as a failure.
                this.DsGlobal.Tables["Pays"].Clear();

                if (IdPays > 0) this.DtAPays.SelectCommand.Parameters["@IdPays"].Value = IdPays;
                else this.DtAPays.SelectCommand.Parameters["@IdPays"].Value = DBNull.Value;

                // Filling by table name writes into the existing "Pays" table of DsGlobal, or
                // creates one of that name if it is missing.
                this.DtAPays.Fill(this.DsGlobal, "Pays");
                return true;

            }
            catch (Exception e)
            {
                this.sTextErreurEnCours = e.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally { this.sProcedureEnCours = "GetPays(int IdPays)"; }
        }

        /// <summary>
        /// Loads every country into the given table.
        /// </summary>
        public bool GetPays(DataTable Dt)
        {
            return this.GetPays(0, Dt);
        }

        /// <summary>
        /// Same as GetPays(int) but into a caller-supplied table, so the shared dataset is left
        /// untouched.
        /// </summary>
        public bool GetPays(int IdPays, DataTable Dt)
        {
            try
            {
                if (this.DtAPays == null) this.InitPays();

                this.bErreurEnCours = false;
                Dt.Clear();

                if (IdPays > 0) this.DtAPays.SelectCommand.Parameters["@IdPays"].Value = IdPays;
                else this.DtAPays.SelectCommand.Parameters["@IdPays"].Value = DBNull.Value;

                this.DtAPays.Fill(Dt);
                return true;

            }
            catch (Exception e)
            {
                this.sTextErreurEnCours = e.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally { this.sProcedureEnCours = "GetPays(int IdPays, DataTable Dt)"; }
        }

        /// <summary>
        /// Saves the pending changes of the shared "Pays" table.
        /// </summary>
        public bool MAJPays()
        {
            return this.MAJPays(this.DsGlobal.Tables["Pays"]);
        }

        public bool MAJPays(DataTable Dt)
        {
            try
            {
                if (this.DtAPays == null) this.InitPays();
                this.bErreurEnCours = false;
                // Each added, modified or deleted row is sent to Ps_AddPays, Ps_ModifPays or
                // Ps_SuppPays respectively, by row state.
                this.DtAPays.Update(Dt);
                return true;
            }
            catch (Exception e)
            {
                this.sTextErreurEnCours = e.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally { this.sProcedureEnCours = "MAJPays(DataTable Dt)"; }
        }

        /// <summary>
        /// Builds the person adapter: select by id or name, and insert, update and delete
        /// procedures that carry the identity, legal and company fields of a row.
        /// </summary>
        private void InitPersonne()
        {
            this.DtAPersonne = new SqlDataAdapter();
            #region SelectCommand

            this.DtAPersonne.SelectCommand = new SqlCommand();
            this.DtAPersonne.SelectCommand.Connection = Connect;
            this.DtAPersonne.SelectCommand.CommandType = CommandType.StoredProcedure;

            this.DtAPersonne.SelectCommand.CommandText = "Ps_GetPersonne";

            this.DtAPersonne.SelectCommand.Parameters.Add("@IdPersonne", SqlDbType.Int, 4);
            // Both select filters share one adapter, so each Get overload sets the one it uses and
            // explicitly nulls the other.
            this.DtAPersonne.SelectCommand.Parameters.Add("@Nom", SqlDbType.VarChar, 50);
            #endregion

            #region InsertCommand

            this.DtAPersonne.InsertCommand = new SqlCommand();
            this.DtAPersonne.InsertCommand.Connection = Connect;
            this.DtAPersonne.InsertCommand.CommandType = CommandType.StoredProcedure;

            this.DtAPersonne.InsertCommand.CommandText = "Ps_AddPersonne";


            this.DtAPersonne.InsertCommand.Parameters.Add("@IdTitre", SqlDbType.Int, 4, "IdTitre");
            this.DtAPersonne.InsertCommand.Parameters.Add("@IdFormeJurid", SqlDbType.Int, 4, "IdFormeJurid");
            // PersPhysique is sent as a bit, so the row's column should hold a boolean or a 0/1
            // value.
            this.DtAPersonne.InsertCommand.Parameters.Add("@PersPhysique", SqlDbType.Bit, 1, "PersPhysique");
            this.DtAPersonne.InsertCommand.Parameters.Add("@Nom", SqlDbType.VarChar, 50, "Nom");
            this.DtAPersonne.InsertCommand.Parameters.Add("@Prenom", SqlDbType.VarChar, 100, "Prenom");
            this.DtAPersonne.InsertCommand.Parameters.Add("@Siren", SqlDbType.VarChar, 50, "Siren");
            this.DtAPersonne.InsertCommand.Parameters.Add("@Siret", SqlDbType.VarChar, 50, "Siret");
            this.DtAPersonne.InsertCommand.Parameters.Add("@NAF", SqlDbType.VarChar, 50, "NAF");
            this.DtAPersonne.InsertCommand.Parameters.Add("@RCS", SqlDbType.VarChar, 100, "RCS");
            this.DtAPersonne.InsertCommand.Parameters.Add("@SiteWeb", SqlDbType.VarChar, 150, "SiteWeb");
            // Capital is sent as SQL money; its source column should be numeric.
            this.DtAPersonne.InsertCommand.Parameters.Add("@Capital", SqlDbType.Money, 8, "Capital");
            // The image parameter is added without a size, and its source column is assigned
            // separately because this Add overload does not take one.
            this.DtAPersonne.InsertCommand.Parameters.Add("@Photo", SqlDbType.Image);
            this.DtAPersonne.InsertCommand.Parameters["@Photo"].SourceColumn = "Photo";

            #endregion

            #region UpdateCommand

            this.DtAPersonne.UpdateCommand = new SqlCommand();
            this.DtAPersonne.UpdateCommand.Connection = Connect;
            this.DtAPersonne.UpdateCommand.CommandType = CommandType.StoredProcedure;

            this.DtAPersonne.UpdateCommand.CommandText = "Ps_ModifPersonne";

            // The update procedure locates the person by IdPersonne and rewrites all other fields
            // from the row, so every mapped column must be present in the table being saved.
            this.DtAPersonne.UpdateCommand.Parameters.Add("@IdPersonne", SqlDbType.Int, 4, "IdPersonne");
            this.DtAPersonne.UpdateCommand.Parameters.Add("@IdTitre", SqlDbType.Int, 4, "IdTitre");
            this.DtAPersonne.UpdateCommand.Parameters.Add("@IdFormeJurid", SqlDbType.Int, 4, "IdFormeJurid");
            this.DtAPersonne.UpdateCommand.Parameters.Add("@PersPhysique", SqlDbType.Bit, 1, "PersPhysique");
            this.DtAPersonne.UpdateCommand.Parameters.Add("@Nom", SqlDbType.VarChar, 50, "Nom");
            this.DtAPersonne.UpdateCommand.Parameters.Add("@Prenom", SqlDbType.VarChar, 100, "Prenom");
            this.DtAPersonne.UpdateCommand.Parameters.Add("@Siren", SqlDbType.VarChar, 50, "Siren");
            this.DtAPersonne.UpdateCommand.Parameters.Add("@Siret", SqlDbType.VarChar, 50, "Siret");
            this.DtAPersonne.UpdateCommand.Parameters.Add("@NAF", SqlDbType.VarChar, 50, "NAF");
            this.DtAPersonne.UpdateCommand.Parameters.Add("@RCS", SqlDbType.VarChar, 100, "RCS");
            this.DtAPersonne.UpdateCommand.Parameters.Add("@SiteWeb", SqlDbType.VarChar, 150, "SiteWeb");
            this.DtAPersonne.UpdateCommand.Parameters.Add("@Capital", SqlDbType.Money, 8, "Capital");
            this.DtAPersonne.UpdateCommand.Parameters.Add("@Photo", SqlDbType.Image);
            this.DtAPersonne.UpdateCommand.Parameters["@Photo"].SourceColumn = "Photo";
            #endregion

            #region DeleteCommand

            this.DtAPersonne.DeleteCommand = new SqlCommand();
            this.DtAPersonne.DeleteCommand.Connection = Connect;
            this.DtAPersonne.DeleteCommand.CommandType = CommandType.StoredProcedure;

            this.DtAPersonne.DeleteCommand.CommandText = "Ps_SuppPersonne";

            // Deleting needs only the id.
            this.DtAPersonne.DeleteCommand.Parameters.Add("@IdPersonne", SqlDbType.Int, 4, "IdPersonne");
            #endregion
        }

        /// <summary>
        /// Loads every person into the shared "Personne" table, since id 0 is sent as NULL.
        /// </summary>
        public bool GetPersonne()
        {
            return this.GetPersonne(0, this.DsGlobal.Tables["Personne"]);
        }

        public bool GetPersonne(int IdPersonne)
        {
            return this.GetPersonne(IdPersonne, this.DsGlobal.Tables["Personne"]);
        }

        /// <summary>
        /// Searches by name into the shared "Personne" table; matching rules belong to the stored
        /// procedure.
        /// </summary>
        public bool GetPersonne(string Nom)
        {
            return this.GetPersonne(Nom, this.DsGlobal.Tables["Personne"]);
        }

        /// <summary>
        /// Loads every person into the given table.
        /// </summary>
        public bool GetPersonne(DataTable Dt)
        {
            return this.GetPersonne(0, Dt);
        }

        /// <summary>
        /// Loads persons by id; zero or below sends NULL, which selects without an id filter.
        /// </summary>
        public bool GetPersonne(int IdPersonne, DataTable Dt)
        {
            try
            {
                if (this.DtAPersonne == null) this.InitPersonne();

                this.bErreurEnCours = false;
                Dt.Clear();

                if (IdPersonne > 0) this.DtAPersonne.SelectCommand.Parameters["@IdPersonne"].Value = IdPersonne;
                else this.DtAPersonne.SelectCommand.Parameters["@IdPersonne"].Value = DBNull.Value;
                // @Nom is forced to NULL so a name left by an earlier GetPersonne(string) call
                // does not narrow this search.
                this.DtAPersonne.SelectCommand.Parameters["@Nom"].Value = System.DBNull.Value;

                this.DtAPersonne.Fill(Dt);
                return true;

            }
            catch (Exception e)
            {
                this.sTextErreurEnCours = e.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally { this.sProcedureEnCours = "GetPersonne(int IdPersonne, DataTable Dt)"; }
        }

        /// <summary>
        /// Loads persons matching a name; a null name sends NULL, while an empty string is passed
        /// through as given.
        /// </summary>
        public bool GetPersonne(string Nom, DataTable Dt)
        {
            try
            {
                if (this.DtAPersonne == null) this.InitPersonne();

                this.bErreurEnCours = false;
                Dt.Clear();

                if (Nom != null) this.DtAPersonne.SelectCommand.Parameters["@Nom"].Value = Nom;
                else this.DtAPersonne.SelectCommand.Parameters["@Nom"].Value = DBNull.Value;

                // Clears the id filter for the same reason the id overload clears @Nom: the
                // parameter objects are shared between calls.
                this.DtAPersonne.SelectCommand.Parameters["@IdPersonne"].Value = System.DBNull.Value;

                this.DtAPersonne.Fill(Dt);
                return true;

            }
            catch (Exception e)
            {
                this.sTextErreurEnCours = e.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally { this.sProcedureEnCours = "GetPersonne(string Nom, DataTable Dt)"; }
        }

        /// <summary>
        /// Saves the "Personne" table of DsGlobal by name through Update(DataSet, string).
        /// </summary>
        public bool MAJPersonne()
        {
            try
            {
                if (this.DtAPersonne == null) this.InitPersonne();

                this.bErreurEnCours = false;
                // Rows are sent to Ps_AddPersonne, Ps_ModifPersonne or Ps_SuppPersonne according
                // to their state; if one call fails, the exception ends the method with false and
                // the remaining rows stay unsent.
                this.DtAPersonne.Update(this.DsGlobal, "Personne");
                return true;
            }
            catch (Exception e)
            {
                this.sTextErreurEnCours = e.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally { this.sProcedureEnCours = "MAJPersonne()"; }
        }

        /// <summary>
        /// Same as MAJPersonne() but saves a caller-supplied table.
        /// </summary>
        public bool MAJPersonne(DataTable Dt)
        {
            try
            {
                if (this.DtAPersonne == null) this.InitPersonne();

                this.bErreurEnCours = false;
                this.DtAPersonne.Update(Dt);
                return true;
            }
            catch (Exception e)
            {
                this.sTextErreurEnCours = e.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally { this.sProcedureEnCours = "MAJPersonne(DataTable Dt)"; }
        }
        #endregion
    }
}
