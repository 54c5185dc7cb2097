/*
 * Loads and saves production records, their detail lines and their incoming lines through SQL
 * Server stored procedures, each reached through a SqlDataAdapter that is built on first use and
 * then kept on the instance for reuse. The public overloads fill in defaults, such as DsGlobal's
 * "ProductionDetail" or "ProductionEntrant" table, zero ids and clearing first, and pass them down
 * to one worker per adapter. Each worker turns zero, empty or DateTime.MinValue arguments into
 * DBNull before calling Fill. The MAJ methods send a table's pending row changes back through the
 * same adapter's insert, update and delete procedures. Each worker and MAJ method shares the error
 * fields: bErreurEnCours is reset on entry, set with the exception text in sTextErreurEnCours on
 * failure, and sProcedureEnCours is written in finally whether or not the call succeeded. Every
 * command takes the Connect object as it stands when its adapter is built, so replacing Connect
 * later does not reach adapters already built.
 */
namespace AccesDBWeldefen
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public partial class ClAccesDB
    {
        /// <summary>
        /// Recherche de la production entre 2 dates
        /// </summary>
        /// <param name="IdChaineProd"></param>
        /// <param name="DateDeb"></param>
        /// <param name="DateFin"></param>
        /// <param name="Dt"></param>
        /// <param name="ClearBeforeFill"></param>
        /// <returns></returns>
        public bool GetProduction(int IdChaineProd, DateTime DateDeb, DateTime DateFin, DateTime HeureDeb, DateTime HeureFin, int IdQuart, int IdSociete, DataTable Dt, bool ClearBeforeFill)
        {
            // Any exception below, including a null Dt or a failed Fill, becomes a false return;
            // callers read the cause from sTextErreurEnCours instead of catching it.
            try
            {
                // The search adapter is created on the first call and reused afterwards, so the
                // parameter values set below overwrite those left by the previous search.
                if (DtAProdRech == null)
                    InitProductionRech();

                // Reset before any work so that an error flag left by an earlier call is not
                // reported for this one.
                bErreurEnCours = false;

                // Without clearing, Fill adds the result rows to what Dt already holds, and rows
                // whose primary key matches are refreshed in place if Dt has a key. This lets a
                // caller combine several searches in one table.
                if (ClearBeforeFill == true)
                    Dt.Clear();

                // Each id filter follows one rule: a positive id is passed as is, and zero or a
                // negative id becomes DBNull, which the procedure receives as SQL NULL. For
                // example, IdChaineProd = 0 sends NULL for @IdChaineProd.
                if (IdChaineProd > 0)
                    DtAProdRech.SelectCommand.Parameters["@IdChaineProd"].Value = IdChaineProd;
                else
                    DtAProdRech.SelectCommand.Parameters["@IdChaineProd"].Value = DBNull.Value;

                if (IdQuart > 0)
                    DtAProdRech.SelectCommand.Parameters["@IdQuart"].Value = IdQuart;
                else
                    DtAProdRech.SelectCommand.Parameters["@IdQuart"].Value = DBNull.Value;

                // DateTime.MinValue marks an unused date: it is sent as DBNull, and any other
                // value is passed unchanged.
                if (DateDeb != DateTime.MinValue)
                    DtAProdRech.SelectCommand.Parameters["@DateDeb"].Value = DateDeb;
                else
                    DtAProdRech.SelectCommand.Parameters["@DateDeb"].Value = DBNull.Value;

                if (DateFin != DateTime.MinValue)
                    DtAProdRech.SelectCommand.Parameters["@DateFin"].Value = DateFin;
                else
                    DtAProdRech.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;

                // The hour bounds are parameters separate from the dates and follow the same
                // MinValue-to-DBNull rule.
                if (HeureDeb != DateTime.MinValue)
                    DtAProdRech.SelectCommand.Parameters["@HeureDeb"].Value = HeureDeb;
                else
                    DtAProdRech.SelectCommand.Parameters["@HeureDeb"].Value = DBNull.Value;

                if (HeureFin != DateTime.MinValue)
                    DtAProdRech.SelectCommand.Parameters["@HeureFin"].Value = HeureFin;
                else
                    DtAProdRech.SelectCommand.Parameters["@HeureFin"].Value = DBNull.Value;

                if (IdSociete > 0)
                    DtAProdRech.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else
                    DtAProdRech.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;

                // Fill opens the shared connection if it is closed and closes it again afterwards;
                // a connection that was already open is left open.
                DtAProdRech.Fill(Dt);

                return true;
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is kept for the caller to show or
                // log.
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                // Runs on success and on failure alike, so sProcedureEnCours is written after
                // every call whatever bErreurEnCours ends up as.
                sProcedureEnCours = "GetProduction(int IdChaineProd, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt, bool ClearBeforeFill)";
            }
        }

        /// <summary>
        /// Builds the adapter for detail lines. It has one select procedure keyed by production id
        /// or detail id, plus insert, update and delete procedures whose parameters are bound to
        /// DataTable columns by name, so Update can fill them from each changed row.
        /// </summary>
        private void InitProductionDetail()
        {
            DtAProdDetail = new SqlDataAdapter();
            DtAProdDetail.SelectCommand = new SqlCommand();
            DtAProdDetail.SelectCommand.Connection = Connect;
            DtAProdDetail.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtAProdDetail.SelectCommand.CommandText = "Ps_GetProductionDetail";
            // These select parameters have no source column; the GetProductionDetail worker sets
            // their values before each Fill.
            DtAProdDetail.SelectCommand.Parameters.Add("@IdProduction", SqlDbType.Int, 4);
            DtAProdDetail.SelectCommand.Parameters.Add("@IdProductionDetail", SqlDbType.Int, 4);

            DtAProdDetail.InsertCommand = new SqlCommand();
            DtAProdDetail.InsertCommand.Connection = Connect;
            DtAProdDetail.InsertCommand.CommandType = CommandType.StoredProcedure;
            DtAProdDetail.InsertCommand.CommandText = "Ps_AddProductionDetail";
            // The fourth argument names the source column: on Update, each added row's value in
            // the column of that name becomes the parameter value.
            DtAProdDetail.InsertCommand.Parameters.Add("@IdProduction", SqlDbType.Int, 4, "IdProduction");
            DtAProdDetail.InsertCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4, "IdArticle");
            DtAProdDetail.InsertCommand.Parameters.Add("@IdTypeContenant", SqlDbType.Int, 4, "IdTypeContenant");
            DtAProdDetail.InsertCommand.Parameters.Add("@IdStock", SqlDbType.Int, 4, "IdStock");
            DtAProdDetail.InsertCommand.Parameters.Add("@NumProdDetail", SqlDbType.VarChar, 50, "NumProdDetail");
            DtAProdDetail.InsertCommand.Parameters.Add("@NumManuel", SqlDbType.VarChar, 50, "NumManuel");
            DtAProdDetail.InsertCommand.Parameters.Add("@NumScelle", SqlDbType.VarChar, 50, "NumScelle");
            DtAProdDetail.InsertCommand.Parameters.Add("@Quantite", SqlDbType.Decimal, 8, "Quantite");
            DtAProdDetail.InsertCommand.Parameters.Add("@Tonnage", SqlDbType.Decimal, 8, "Tonnage");
            DtAProdDetail.InsertCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 300, "Commentaire");

            DtAProdDetail.UpdateCommand = new SqlCommand();
            DtAProdDetail.UpdateCommand.Connection = Connect;
            DtAProdDetail.UpdateCommand.CommandType = CommandType.StoredProcedure;
            DtAProdDetail.UpdateCommand.CommandText = "Ps_ModifProductionDetail";
            // Updates are keyed by IdProductionDetail. IdProduction and IdStock have no parameter
            // here, so changes to those columns on an existing row are not sent to the database.
            DtAProdDetail.UpdateCommand.Parameters.Add("@IdProductionDetail", SqlDbType.Int, 4, "IdProductionDetail");
            DtAProdDetail.UpdateCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4, "IdArticle");
            DtAProdDetail.UpdateCommand.Parameters.Add("@IdTypeContenant", SqlDbType.Int, 4, "IdTypeContenant");
            DtAProdDetail.UpdateCommand.Parameters.Add("@NumProdDetail", SqlDbType.VarChar, 50, "NumProdDetail");
            DtAProdDetail.UpdateCommand.Parameters.Add("@NumManuel", SqlDbType.VarChar, 50, "NumManuel");
            DtAProdDetail.UpdateCommand.Parameters.Add("@NumScelle", SqlDbType.VarChar, 50, "NumScelle");
            DtAProdDetail.UpdateCommand.Parameters.Add("@Quantite", SqlDbType.Decimal, 8, "Quantite");
            DtAProdDetail.UpdateCommand.Parameters.Add("@Tonnage", SqlDbType.Decimal, 8, "Tonnage");
            DtAProdDetail.UpdateCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 300, "Commentaire");

            DtAProdDetail.DeleteCommand = new SqlCommand();
            DtAProdDetail.DeleteCommand.Connection = Connect;
            DtAProdDetail.DeleteCommand.CommandType = CommandType.StoredProcedure;
            DtAProdDetail.DeleteCommand.CommandText = "Ps_SuppProductionDetail";
            // Deletion passes only the row's IdProductionDetail to the procedure.
            DtAProdDetail.DeleteCommand.Parameters.Add("@IdProductionDetail", SqlDbType.Int, 4, "IdProductionDetail");
        }

        /// <summary>
        /// Builds the detail adapter if needed. It then returns true only when the connection on
        /// its select command is in the Closed state; Open, Connecting, Executing, Fetching or
        /// Broken all give false.
        /// </summary>
        public bool GetProductionDetailOk
        {
            get
            {
                if (DtAProdDetail == null)
                    InitProductionDetail();

                return DtAProdDetail.SelectCommand.Connection.State == ConnectionState.Closed;
            }
        }

        /// <summary>
        /// The overloads from here to the worker only supply defaults. For example,
        /// GetProductionDetail() becomes (0, 0, DsGlobal.Tables["ProductionDetail"], true), so both
        /// ids go out as NULL and the global table is cleared first.
        /// </summary>
        public bool GetProductionDetail()
        {
            // If DsGlobal has no table of that name, the indexer yields null. The worker's
            // Dt.Clear then fails inside its try block, and the call returns false.
            return GetProductionDetail(DsGlobal.Tables["ProductionDetail"]);
        }

        public bool GetProductionDetail(DataTable Dt)
        {
            return GetProductionDetail(0, Dt);
        }

        public bool GetProductionDetail(int IdProductionDetail)
        {
            return GetProductionDetail(IdProductionDetail, DsGlobal.Tables["ProductionDetail"]);
        }

        public bool GetProductionDetail(int IdProductionDetail, DataTable Dt)
        {
            return GetProductionDetail(IdProductionDetail, Dt, true);
        }

        public bool GetProductionDetail(int IdProductionDetail, bool ClearBeforeFill)
        {
            return GetProductionDetail(IdProductionDetail, DsGlobal.Tables["ProductionDetail"], ClearBeforeFill);
        }

        /// <summary>
        /// Zero for IdProduction means only the detail id can filter.
        /// </summary>
        public bool GetProductionDetail(int IdProductionDetail, DataTable Dt, bool ClearBeforeFill)
        {
            return GetProductionDetail(IdProductionDetail, 0, Dt, ClearBeforeFill);
        }

        public bool GetProductionDetail(int IdProductionDetail, int IdProduction)
        {
            return GetProductionDetail(IdProductionDetail, IdProduction, DsGlobal.Tables["ProductionDetail"]);
        }

        public bool GetProductionDetail(int IdProductionDetail, int IdProduction, DataTable Dt)
        {
            return GetProductionDetail(IdProductionDetail, IdProduction, Dt, true);
        }

        public bool GetProductionDetail(int IdProductionDetail, int IdProduction, DataTable Dt, bool ClearBeforeFill)
        {
            try
            {
                // Shared with MAJProductionDetail: whichever of the two runs first builds the
                // adapter.
                if (DtAProdDetail == null)
                    InitProductionDetail();

                bErreurEnCours = false;

                if (ClearBeforeFill == true)
                    Dt.Clear();

                // Both ids follow the positive-or-DBNull rule. With IdProductionDetail = 12 and
                // IdProduction = 0, the procedure gets @IdProductionDetail = 12 and @IdProduction
                // = NULL.
                if (IdProductionDetail > 0)
                    DtAProdDetail.SelectCommand.Parameters["@IdProductionDetail"].Value = IdProductionDetail;
                else
                    DtAProdDetail.SelectCommand.Parameters["@IdProductionDetail"].Value = DBNull.Value;

                if (IdProduction > 0)
                    DtAProdDetail.SelectCommand.Parameters["@IdProduction"].Value = IdProduction;
                else
                    DtAProdDetail.SelectCommand.Parameters["@IdProduction"].Value = DBNull.Value;

                // Parameter values stay on the reused command after this call and are overwritten
                // by the next one.
                DtAProdDetail.Fill(Dt);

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
                sProcedureEnCours = "GetProductionDetail(int IdProductionDetail, int IdProduction, DataTable Dt, bool ClearBeforeFill)";
            }
        }

        /// <summary>
        /// Saves the pending changes of DsGlobal's "ProductionDetail" table.
        /// </summary>
        public bool MAJProductionDetail()
        {
            return MAJProductionDetail(DsGlobal.Tables["ProductionDetail"]);
        }

        public bool MAJProductionDetail(DataTable Dt)
        {
            try
            {
                // Building the adapter here lets a save work even when no detail load has run
                // before it.
                if (DtAProdDetail == null)
                    InitProductionDetail();

                bErreurEnCours = false;

                // Update walks the rows of Dt. It runs the insert procedure for Added rows, the
                // update procedure for Modified rows and the delete procedure for Deleted rows,
                // and accepts each row's changes once its command succeeds; Unchanged rows send
                // nothing. A failing row throws and stops the walk: rows handled before it are
                // already written and accepted, and the rest keep their pending state.
                DtAProdDetail.Update(Dt);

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
                sProcedureEnCours = "MAJProductionDetail(DataTable Dt)";
            }
        }

        /// <summary>
        /// Builds a select-only adapter with no insert, update or delete command, so it can only
        /// read.
        /// </summary>
        private void InitProdDetailAEmpo()
        {
            DtAProdDetailAEmpo = new SqlDataAdapter();
            DtAProdDetailAEmpo.SelectCommand = new SqlCommand();
            DtAProdDetailAEmpo.SelectCommand.Connection = Connect;
            DtAProdDetailAEmpo.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtAProdDetailAEmpo.SelectCommand.CommandText = "Ps_GetProductionDetailAEmpoter";
            // Both parameters have no source column; GetProductionDetailAEmpoter sets them before
            // each Fill.
            DtAProdDetailAEmpo.SelectCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
            DtAProdDetailAEmpo.SelectCommand.Parameters.Add("@IdTypeConditionnement", SqlDbType.Int, 4);
        }

        /// <summary>
        /// Loads into the same global "ProductionDetail" table that the detail getters use, so its
        /// result replaces any detail rows already loaded there.
        /// </summary>
        public bool GetProductionDetailAEmpoter(int IdArticle, int IdTypeConditionnement)
        {
            return GetProductionDetailAEmpoter(IdArticle, IdTypeConditionnement, DsGlobal.Tables["ProductionDetail"]);
        }

        public bool GetProductionDetailAEmpoter(int IdArticle, int IdTypeConditionnement, DataTable Dt)
        {
            try
            {
                if (DtAProdDetailAEmpo == null)
                    InitProdDetailAEmpo();

                bErreurEnCours = false;

                // Same rule as the other filters: a positive id is passed, and anything else is
                // sent as NULL.
                if (IdArticle > 0)
                    DtAProdDetailAEmpo.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
                else
                    DtAProdDetailAEmpo.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value;

                if (IdTypeConditionnement > 0)
                    DtAProdDetailAEmpo.SelectCommand.Parameters["@IdTypeConditionnement"].Value = IdTypeConditionnement;
                else
                    DtAProdDetailAEmpo.SelectCommand.Parameters["@IdTypeConditionnement"].Value = DBNull.Value;

                // Unlike the other getters, this one offers no ClearBeforeFill choice: the table
                // is always emptied before the fill.
                Dt.Clear();
                DtAProdDetailAEmpo.Fill(Dt);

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
                sProcedureEnCours = "GetProdDetailAEmpoter(int IdArticle, int IdTypeConditionnement, DataTable Dt)";
            }
        }

        /// <summary>
        /// Builds the select-only adapter for the detail search by several criteria; the four date
        /// and hour parameters are typed SmallDateTime.
        /// </summary>
        private void InitProductionDetailRech()
        {
            DtAProdDetailRech = new SqlDataAdapter();
            DtAProdDetailRech.SelectCommand = new SqlCommand();
            DtAProdDetailRech.SelectCommand.Connection = Connect;
            DtAProdDetailRech.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtAProdDetailRech.SelectCommand.CommandText = "Ps_GetProductionDetailRech";
            DtAProdDetailRech.SelectCommand.Parameters.Add("@IdChaineProd", SqlDbType.Int);
            DtAProdDetailRech.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int);
            DtAProdDetailRech.SelectCommand.Parameters.Add("@IdArticle", SqlDbType.Int);
            DtAProdDetailRech.SelectCommand.Parameters.Add("@IdQuart", SqlDbType.Int);
            DtAProdDetailRech.SelectCommand.Parameters.Add("@IdTypeContenant", SqlDbType.Int);
            DtAProdDetailRech.SelectCommand.Parameters.Add("@NumProdDetail", SqlDbType.VarChar, 50);
            DtAProdDetailRech.SelectCommand.Parameters.Add("@NumManuel", SqlDbType.VarChar, 50);
            // SmallDateTime holds a narrower range than DateTime and keeps whole minutes. A
            // DateTime outside that range makes the command fail when it runs, which the worker
            // reports as false, and seconds are rounded away.
            DtAProdDetailRech.SelectCommand.Parameters.Add("@DateDeb", SqlDbType.SmallDateTime);
            DtAProdDetailRech.SelectCommand.Parameters.Add("@DateFin", SqlDbType.SmallDateTime);
            DtAProdDetailRech.SelectCommand.Parameters.Add("@HeureDeb", SqlDbType.SmallDateTime);
            DtAProdDetailRech.SelectCommand.Parameters.Add("@HeureFin", SqlDbType.SmallDateTime);
        }

        /// <summary>
        /// These search overloads chain to the thirteen-argument worker below. Missing values are
        /// filled in as DsGlobal's "ProductionDetail" table, ClearBeforeFill = true, no hour bounds
        /// and no shift.
        /// </summary>
        public bool GetProductionDetail(int IdChaineProd, int IdArticle, int IdTypeContenant, string NumProdDetail, string NumManuel, DateTime DateDeb, DateTime DateFin)
        {
            return GetProductionDetail(IdChaineProd, IdArticle, IdTypeContenant, NumProdDetail, NumManuel, DateDeb, DateFin, DsGlobal.Tables["ProductionDetail"]);
        }

        public bool GetProductionDetail(int IdChaineProd, int IdArticle, int IdTypeContenant, string NumProdDetail, string NumManuel, DateTime DateDeb, DateTime DateFin, DataTable Dt)
        {
            return GetProductionDetail(IdChaineProd, IdArticle, IdTypeContenant, NumProdDetail, NumManuel, DateDeb, DateFin, Dt, true);
        }

        public bool GetProductionDetail(int IdChaineProd, int IdArticle, int IdTypeContenant, string NumProdDetail, string NumManuel, DateTime DateDeb, DateTime DateFin, bool ClearBeforeFill)
        {
            // IdSociete is not a parameter of this overload but the instance member of that name,
            // so the company filter comes from the object's current state.
            return GetProductionDetail(IdChaineProd, IdArticle, IdTypeContenant, NumProdDetail, NumManuel, DateDeb, DateFin, IdSociete, DsGlobal.Tables["ProductionDetail"], ClearBeforeFill);
        }

        public bool GetProductionDetail(int IdChaineProd, int IdArticle, int IdTypeContenant, string NumProdDetail, string NumManuel, DateTime DateDeb, DateTime DateFin, DataTable Dt, bool ClearBeforeFill)
        {
            // This overload also takes IdSociete from the instance member, not from the caller.
            return GetProductionDetail(IdChaineProd, IdArticle, IdTypeContenant, NumProdDetail, NumManuel, DateDeb, DateFin, IdSociete, Dt, ClearBeforeFill);
        }

        public bool GetProductionDetail(int IdChaineProd, int IdArticle, int IdTypeContenant, string NumProdDetail, string NumManuel, DateTime DateDeb, DateTime DateFin, int IdSociete, bool ClearBeforeFill)
        {
            return GetProductionDetail(IdChaineProd, IdArticle, IdTypeContenant, NumProdDetail, NumManuel, DateDeb, DateFin, IdSociete, DsGlobal.Tables["ProductionDetail"], ClearBeforeFill);
        }

        public bool GetProductionDetail(int IdChaineProd, int IdArticle, int IdTypeContenant, string NumProdDetail, string NumManuel, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt, bool ClearBeforeFill)
        {
            // The hours default to DateTime.MinValue, which the worker sends as NULL.
            return GetProductionDetail(IdChaineProd, IdArticle, IdTypeContenant, NumProdDetail, NumManuel, DateDeb, DateFin, DateTime.MinValue, DateTime.MinValue, IdSociete, Dt, ClearBeforeFill);
        }

        public bool GetProductionDetail(int IdChaineProd, int IdArticle, int IdTypeContenant, string NumProdDetail, string NumManuel, DateTime DateDeb, DateTime DateFin, DateTime HeureDeb, DateTime HeureFin, int IdSociete, bool ClearBeforeFill)
        {
            return GetProductionDetail(IdChaineProd, IdArticle, IdTypeContenant, NumProdDetail, NumManuel, DateDeb, DateFin, HeureDeb, HeureFin, IdSociete, DsGlobal.Tables["ProductionDetail"], ClearBeforeFill);
        }

        public bool GetProductionDetail(int IdChaineProd, int IdArticle, int IdTypeContenant, string NumProdDetail, string NumManuel, DateTime DateDeb, DateTime DateFin, DateTime HeureDeb, DateTime HeureFin, int IdSociete, DataTable Dt, bool ClearBeforeFill)
        {
            // IdQuart is fixed at zero here and so reaches the procedure as NULL.
            return GetProductionDetail(IdChaineProd, IdArticle, IdTypeContenant, NumProdDetail, NumManuel, DateDeb, DateFin, HeureDeb, HeureFin, 0, IdSociete, Dt, ClearBeforeFill);
        }

        public bool GetProductionDetail(int IdChaineProd, int IdArticle, int IdTypeContenant, string NumProdDetail, string NumManuel, DateTime DateDeb, DateTime DateFin, DateTime HeureDeb, DateTime HeureFin, int IdQuart, int IdSociete, bool ClearBeforeFill)
        {
            return GetProductionDetail(IdChaineProd, IdArticle, IdTypeContenant, NumProdDetail, NumManuel, DateDeb, DateFin, HeureDeb, HeureFin, IdQuart, IdSociete, DsGlobal.Tables["ProductionDetail"], ClearBeforeFill);
        }

        public bool GetProductionDetail(int IdChaineProd, int IdArticle, int IdTypeContenant, string NumProdDetail, string NumManuel, DateTime DateDeb, DateTime DateFin, DateTime HeureDeb, DateTime HeureFin, int IdQuart, int IdSociete, DataTable Dt, bool ClearBeforeFill)
        {
            try
            {
                // Built on first search and reused, like the other adapters.
                if (DtAProdDetailRech == null)
                    InitProductionDetailRech();

                bErreurEnCours = false;

                if (ClearBeforeFill == true)
                    Dt.Clear();

                if (IdChaineProd > 0)
                    DtAProdDetailRech.SelectCommand.Parameters["@IdChaineProd"].Value = IdChaineProd;
                else
                    DtAProdDetailRech.SelectCommand.Parameters["@IdChaineProd"].Value = DBNull.Value;

                if (IdArticle > 0)
                    DtAProdDetailRech.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
                else
                    DtAProdDetailRech.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value;

                if (IdTypeContenant > 0)
                    DtAProdDetailRech.SelectCommand.Parameters["@IdTypeContenant"].Value = IdTypeContenant;
                else
                    DtAProdDetailRech.SelectCommand.Parameters["@IdTypeContenant"].Value = DBNull.Value;

                // Unlike the ids, the two strings are checked by length: an empty string becomes
                // DBNull. A null string throws on .Length, which ends in a false return with the
                // exception text recorded.
                if (NumProdDetail.Length > 0)
                    DtAProdDetailRech.SelectCommand.Parameters["@NumProdDetail"].Value = NumProdDetail;
                else
                    DtAProdDetailRech.SelectCommand.Parameters["@NumProdDetail"].Value = DBNull.Value;

                if (NumManuel.Length > 0)
                    DtAProdDetailRech.SelectCommand.Parameters["@NumManuel"].Value = NumManuel;
                else
                    DtAProdDetailRech.SelectCommand.Parameters["@NumManuel"].Value = DBNull.Value;

                // Turning the MinValue marker into DBNull also keeps it out of the SmallDateTime
                // parameter, whose range does not include it.
                if (DateDeb != DateTime.MinValue)
                    DtAProdDetailRech.SelectCommand.Parameters["@DateDeb"].Value = DateDeb;
                else
                    DtAProdDetailRech.SelectCommand.Parameters["@DateDeb"].Value = DBNull.Value;

                if (DateFin != DateTime.MinValue)
                    DtAProdDetailRech.SelectCommand.Parameters["@DateFin"].Value = DateFin;
                else
                    DtAProdDetailRech.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;

                if (HeureDeb != DateTime.MinValue)
                    DtAProdDetailRech.SelectCommand.Parameters["@HeureDeb"].Value = HeureDeb;
                else
                    DtAProdDetailRech.SelectCommand.Parameters["@HeureDeb"].Value = DBNull.Value;

                if (HeureFin != DateTime.MinValue)
                    DtAProdDetailRech.SelectCommand.Parameters["@HeureFin"].Value = HeureFin;
                else
                    DtAProdDetailRech.SelectCommand.Parameters["@HeureFin"].Value = DBNull.Value;

                // A positive shift id is passed; zero, as sent by the shorter overloads, becomes
                // NULL.
                if (IdQuart > 0)
                    DtAProdDetailRech.SelectCommand.Parameters["@IdQuart"].Value = IdQuart;
                else
                    DtAProdDetailRech.SelectCommand.Parameters["@IdQuart"].Value = DBNull.Value;

                if (IdSociete > 0)
                    DtAProdDetailRech.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else
                    DtAProdDetailRech.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;

                // The result rows are appended to Dt, or replace its contents when ClearBeforeFill
                // cleared it above.
                DtAProdDetailRech.Fill(Dt);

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
                sProcedureEnCours = "GetProduction(int IdChaineProd, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt, bool ClearBeforeFill)";
            }
        }

        /// <summary>
        /// Same pattern as InitProductionDetail, for incoming lines: select by production id or
        /// incoming id, plus insert, update and delete procedures bound to row columns.
        /// </summary>
        private void InitProductionEntrant()
        {
            DtAProdEntrant = new SqlDataAdapter();
            DtAProdEntrant.SelectCommand = new SqlCommand();
            DtAProdEntrant.SelectCommand.Connection = Connect;
            DtAProdEntrant.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtAProdEntrant.SelectCommand.CommandText = "Ps_GetProductionEntrant";
            DtAProdEntrant.SelectCommand.Parameters.Add("@IdProduction", SqlDbType.Int, 4);
            DtAProdEntrant.SelectCommand.Parameters.Add("@IdProdEntrant", SqlDbType.Int, 4);

            DtAProdEntrant.InsertCommand = new SqlCommand();
            DtAProdEntrant.InsertCommand.Connection = Connect;
            DtAProdEntrant.InsertCommand.CommandType = CommandType.StoredProcedure;
            DtAProdEntrant.InsertCommand.CommandText = "Ps_AddProductionEntrant";
            // Insert carries IdProduction and IdStock from each new row. The update command below
            // has neither, so changes to them on existing rows are not written.
            DtAProdEntrant.InsertCommand.Parameters.Add("@IdProduction", SqlDbType.Int, 4, "IdProduction");
            DtAProdEntrant.InsertCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4, "IdArticle");
            DtAProdEntrant.InsertCommand.Parameters.Add("@IdStock", SqlDbType.Int, 4, "IdStock");
            DtAProdEntrant.InsertCommand.Parameters.Add("@Quantite", SqlDbType.Decimal, 8, "Quantite");
            DtAProdEntrant.InsertCommand.Parameters.Add("@Tonnage", SqlDbType.Decimal, 8, "Tonnage");
            DtAProdEntrant.InsertCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 300, "Commentaire");

            DtAProdEntrant.UpdateCommand = new SqlCommand();
            DtAProdEntrant.UpdateCommand.Connection = Connect;
            DtAProdEntrant.UpdateCommand.CommandType = CommandType.StoredProcedure;
            DtAProdEntrant.UpdateCommand.CommandText = "Ps_ModifProductionEntrant";
            // Updates and deletes find the row through IdProdEntrant.
            DtAProdEntrant.UpdateCommand.Parameters.Add("@IdProdEntrant", SqlDbType.Int, 4, "IdProdEntrant");
            DtAProdEntrant.UpdateCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4, "IdArticle");
            DtAProdEntrant.UpdateCommand.Parameters.Add("@Quantite", SqlDbType.Decimal, 8, "Quantite");
            DtAProdEntrant.UpdateCommand.Parameters.Add("@Tonnage", SqlDbType.Decimal, 8, "Tonnage");
            DtAProdEntrant.UpdateCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 300, "Commentaire");

            DtAProdEntrant.DeleteCommand = new SqlCommand();
            DtAProdEntrant.DeleteCommand.Connection = Connect;
            DtAProdEntrant.DeleteCommand.CommandType = CommandType.StoredProcedure;
            DtAProdEntrant.DeleteCommand.CommandText = "Ps_SuppProductionEntrant";
            DtAProdEntrant.DeleteCommand.Parameters.Add("@IdProdEntrant", SqlDbType.Int, 4, "IdProdEntrant");
        }

        /// <summary>
        /// Builds the incoming adapter if needed and returns true only when its select command's
        /// connection is in the Closed state.
        /// </summary>
        public bool GetProductionEntrantOk
        {
            get
            {
                if (DtAProdEntrant == null)
                    InitProductionEntrant();

                return DtAProdEntrant.SelectCommand.Connection.State == ConnectionState.Closed;
            }
        }

        /// <summary>
        /// GetProductionEntrant() expands to (0, 0, DsGlobal.Tables["ProductionEntrant"], true):
        /// both ids are sent as NULL and the global table is cleared first.
        /// </summary>
        public bool GetProductionEntrant()
        {
            return GetProductionEntrant(DsGlobal.Tables["ProductionEntrant"]);
        }

        public bool GetProductionEntrant(DataTable Dt)
        {
            return GetProductionEntrant(0, Dt);
        }

        public bool GetProductionEntrant(int IdProdEntrant)
        {
            return GetProductionEntrant(IdProdEntrant, DsGlobal.Tables["ProductionEntrant"]);
        }

        public bool GetProductionEntrant(int IdProdEntrant, DataTable Dt)
        {
            return GetProductionEntrant(IdProdEntrant, Dt, true);
        }

        public bool GetProductionEntrant(int IdProdEntrant, bool ClearBeforeFill)
        {
            return GetProductionEntrant(IdProdEntrant, DsGlobal.Tables["ProductionEntrant"], ClearBeforeFill);
        }

        public bool GetProductionEntrant(int IdProdEntrant, DataTable Dt, bool ClearBeforeFill)
        {
            // Zero for IdProduction leaves only the incoming id as a filter.
            return GetProductionEntrant(IdProdEntrant, 0, Dt, ClearBeforeFill);
        }

        public bool GetProductionEntrant(int IdProdEntrant, int IdProduction)
        {
            return GetProductionEntrant(IdProdEntrant, IdProduction, DsGlobal.Tables["ProductionEntrant"]);
        }

        public bool GetProductionEntrant(int IdProdEntrant, int IdProduction, DataTable Dt)
        {
            return GetProductionEntrant(IdProdEntrant, IdProduction, Dt, true);
        }

        public bool GetProductionEntrant(int IdProdEntrant, int IdProduction, DataTable Dt, bool ClearBeforeFill)
        {
            try
            {
                // Shared with MAJProductionEntrant: whichever of the two runs first builds the
                // adapter.
                if (DtAProdEntrant == null)
                    InitProductionEntrant();

                bErreurEnCours = false;

                if (ClearBeforeFill == true)
                    Dt.Clear();

                // With IdProdEntrant = 0 and IdProduction = 7, the procedure gets @IdProdEntrant =
                // NULL and @IdProduction = 7.
                if (IdProdEntrant > 0)
                    DtAProdEntrant.SelectCommand.Parameters["@IdProdEntrant"].Value = IdProdEntrant;
                else
                    DtAProdEntrant.SelectCommand.Parameters["@IdProdEntrant"].Value = DBNull.Value;

                if (IdProduction > 0)
                    DtAProdEntrant.SelectCommand.Parameters["@IdProduction"].Value = IdProduction;
                else
                    DtAProdEntrant.SelectCommand.Parameters["@IdProduction"].Value = DBNull.Value;

                // Fill opens and closes the connection itself when it finds it closed.
                DtAProdEntrant.Fill(Dt);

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
                sProcedureEnCours = "GetProductionEntrant(int IdProdEntrant, int IdProduction, DataTable Dt, bool ClearBeforeFill)";
            }
        }

        /// <summary>
        /// Saves the pending changes of DsGlobal's "ProductionEntrant" table.
        /// </summary>
        public bool MAJProductionEntrant()
        {
            return MAJProductionEntrant(DsGlobal.Tables["ProductionEntrant"]);
        }

        public bool MAJProductionEntrant(DataTable Dt)
        {
            try
            {
                if (DtAProdEntrant == null)
                    InitProductionEntrant();

                bErreurEnCours = false;

                // Added, Modified and Deleted rows go to the insert, update and delete procedures
                // in turn. Each row is accepted after its command succeeds, and the first failure
                // stops the walk and is returned as false.
                DtAProdEntrant.Update(Dt);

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
                sProcedureEnCours = "MAJProductionEntrant(DataTable Dt)";
            }
        }
    }
}
