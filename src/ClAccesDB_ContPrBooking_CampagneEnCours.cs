/*
 * Runs SQL Server stored procedures that read containers, the links between containers and
 * bookings, production details or transport orders, and production campaigns into DataTables, and
 * saves some of those tables back. Each group has one SqlDataAdapter field. Its Init method builds
 * it on first use on the shared Connect connection, and later calls reuse it and only change its
 * parameter values. Short overloads supply zero, DateTime.MinValue or a named DsGlobal table and
 * pass to one full overload that does the work. Each full method clears bErreurEnCours on entry.
 * On an exception it stores the text in sTextErreurEnCours, sets bErreurEnCours and returns false.
 * It always writes its own name into sProcedureEnCours, so callers read those fields after a false
 * result.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace AccesDBWeldefen
{
    public partial class ClAccesDB
    {

        #region "Conteneurs"

        /// <summary>
        /// Fills DsGlobal's "Conteneur" table. If DsGlobal has no table by that name, null reaches
        /// the full overload, Dt.Clear throws inside its try, and the call returns false with
        /// bErreurEnCours set.
        /// </summary>
        public bool GetConteneur(DateTime DateDebut,DateTime DateFin,int IdUtilisateur,int IdClient,int IdTransporteur,int IdTiersPayant,int IdRevendeur,int IdConteneur,int IdArticle,string NumConteneur,int IdFacture)
        {
            return (this.GetConteneur(DateDebut, DateFin, IdUtilisateur, IdClient, IdTransporteur, IdTiersPayant, IdRevendeur,IdConteneur,IdArticle,NumConteneur,IdFacture, DsGlobal.Tables["Conteneur"])); 
        }

        /// <summary>
        /// Turns each argument into a parameter value of DtAConteneurRech's select command and
        /// fills Dt. These values are sent as DBNull: DateTime.MinValue for the dates, zero or less
        /// for most ids, exactly zero for IdTiersPayant and IdRevendeur, and an empty string for
        /// NumConteneur.
        /// </summary>
        public bool GetConteneur(DateTime DateDebut,DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur,int IdTiersPayant,int IdRevendeur,int IdConteneur,int IdArticle,string NumConteneur,int IdFacture, DataTable Dt)
        {
            try
            {
                // The adapter is built once and kept, and later calls only overwrite parameter
                // values. Every parameter is reassigned below so that a value from an earlier call
                // cannot carry over into this one.
                if (this.DtAConteneurRech == null)
                    InitConteneurRech();

                // Reset so that the flag reflects only this call; the catch sets it again on
                // failure.
                bErreurEnCours = false;

                // Fill appends rows, or merges them by primary key, so the table is emptied first.
                // Because this runs before the parameters are set, a failure further down still
                // leaves Dt empty.
                Dt.Clear();

                // DateTime.MinValue means no date and goes to the procedure as DBNull, not as an
                // actual date value.
                if (DateDebut != DateTime.MinValue)
                    this.DtAConteneurRech.SelectCommand.Parameters["@DateDebut"].Value = DateDebut;
                else
                    this.DtAConteneurRech.SelectCommand.Parameters["@DateDebut"].Value = DBNull.Value;

                if (DateFin != DateTime.MinValue)
                    this.DtAConteneurRech.SelectCommand.Parameters["@DateFin"].Value = DateFin;
                else
                    this.DtAConteneurRech.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;

                // Ids of zero or less are sent as DBNull: IdTransporteur = -3 and IdTransporteur =
                // 0 both give DBNull, while 12 is sent as 12. IdClient, IdUtilisateur,
                // IdConteneur, IdArticle and IdFacture follow the same test.
                if (IdTransporteur > 0)
                    this.DtAConteneurRech.SelectCommand.Parameters["@IdTransporteur"].Value = IdTransporteur;
                else
                    this.DtAConteneurRech.SelectCommand.Parameters["@IdTransporteur"].Value = DBNull.Value;

                if (IdClient > 0)
                    this.DtAConteneurRech.SelectCommand.Parameters["@IdClient"].Value = IdClient;
                else
                    this.DtAConteneurRech.SelectCommand.Parameters["@IdClient"].Value = DBNull.Value;

                if (IdUtilisateur > 0)
                    this.DtAConteneurRech.SelectCommand.Parameters["@IdUtilisateur"].Value = IdUtilisateur;
                else
                    this.DtAConteneurRech.SelectCommand.Parameters["@IdUtilisateur"].Value = DBNull.Value;

                // This test is != 0, not > 0, so a negative IdTiersPayant such as -1 is sent as -1
                // and only exactly 0 becomes DBNull. IdRevendeur just below works the same way.
                if (IdTiersPayant != 0)
                    this.DtAConteneurRech.SelectCommand.Parameters["@IdTiersPayant"].Value = IdTiersPayant;
                else
                    this.DtAConteneurRech.SelectCommand.Parameters["@IdTiersPayant"].Value = DBNull.Value;

                if (IdRevendeur != 0)
                    this.DtAConteneurRech.SelectCommand.Parameters["@IdRevendeur"].Value = IdRevendeur;
                else
                    this.DtAConteneurRech.SelectCommand.Parameters["@IdRevendeur"].Value = DBNull.Value;

                if (IdConteneur > 0)
                    this.DtAConteneurRech.SelectCommand.Parameters["@IdConteneur"].Value = IdConteneur;
                else
                    this.DtAConteneurRech.SelectCommand.Parameters["@IdConteneur"].Value = DBNull.Value;

                if (IdArticle > 0)
                    this.DtAConteneurRech.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
                else
                    this.DtAConteneurRech.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value;

                if (IdFacture > 0)
                    this.DtAConteneurRech.SelectCommand.Parameters["@IdFacture"].Value = IdFacture;
                else
                    this.DtAConteneurRech.SelectCommand.Parameters["@IdFacture"].Value = DBNull.Value;

                // NumConteneur must not be null: reading Length on null throws, and the catch
                // turns that into a false return with Dt already cleared. An empty string is sent
                // as DBNull.
                if (NumConteneur.Length > 0)
                    this.DtAConteneurRech.SelectCommand.Parameters["@NumConteneur"].Value = NumConteneur;
                else
                    this.DtAConteneurRech.SelectCommand.Parameters["@NumConteneur"].Value = DBNull.Value;

                // Fill opens the connection if it is closed and closes it again afterwards; an
                // already open connection is left open.
                DtAConteneurRech.Fill(Dt);

                return true;
            }
            catch (Exception e)
            {
                // The full exception text, stack trace included, is kept so the caller can show or
                // log it after a false return.
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false; ;
            }
            finally
            {
                // Runs on success and on failure alike, so after any call sProcedureEnCours holds
                // this method's name.
                sProcedureEnCours = "GetConteneur(DateTime DateDebut,DateTime DateFin,int IdUtilisateur,int IdClient,int IdTransporteur, int IdTiersPayant, int IdRevendeur,DataTable Dt)";
            }
        }

        #endregion

        #region "Contenuer Pr Booking"

        /// <summary>
        /// Builds the adapter that reads a booking's containers through Ps_GetConteneurPrBooking
        /// with one int parameter. It has no insert, update or delete command, so it can only read.
        /// </summary>
        private void InitContPrBooking()
        {
            this.DtAContPrBooking = new SqlDataAdapter();

            this.DtAContPrBooking.SelectCommand = new SqlCommand();
            this.DtAContPrBooking.SelectCommand.Connection = this.Connect;

            this.DtAContPrBooking.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAContPrBooking.SelectCommand.CommandText = "Ps_GetConteneurPrBooking";

            // The parameter has no source column because its value is set by hand before each
            // Fill, not read from a row.
            this.DtAContPrBooking.SelectCommand.Parameters.Add("@IdBooking", System.Data.SqlDbType.Int, 4);
        }

        /// <summary>
        /// Uses the same DsGlobal "Conteneur" table as GetConteneur and GetConteneurSansFacture, so
        /// each of these calls clears and replaces whatever rows the others loaded there.
        /// </summary>
        public bool GetConteneurBooking(int IdBooking)
        {
            return(this.GetConteneurBooking(IdBooking, DsGlobal.Tables["Conteneur"]));
        }

        public bool GetConteneurBooking(int IdBooking, DataTable Dt)
        {
            try
            {
                if (this.DtAContPrBooking == null)
                    InitContPrBooking();

                bErreurEnCours = false;

                Dt.Clear();

                // An IdBooking of zero or less is sent as DBNull, so GetConteneurBooking(0) still
                // runs the procedure instead of failing.
                if (IdBooking > 0)
                    this.DtAContPrBooking.SelectCommand.Parameters["@IdBooking"].Value = IdBooking;
                else
                    this.DtAContPrBooking.SelectCommand.Parameters["@IdBooking"].Value = DBNull.Value;

                DtAContPrBooking.Fill(Dt);

                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false; ;
            }
            finally
            {
                sProcedureEnCours = "GetConteneurBooking(int IdBooking, DataTable Dt)";
            }
        }

        #endregion

        #region "Contenuer sans Facture"

        /// <summary>
        /// Builds the read-only adapter for Ps_GetConteneurSansFacture with six filters: four int
        /// ids and two SmallDateTime dates.
        /// </summary>
        private void InitConteneurSansFac()
        {
            this.DtAConteneurSansFac = new SqlDataAdapter();

            this.DtAConteneurSansFac.SelectCommand = new SqlCommand();
            this.DtAConteneurSansFac.SelectCommand.Connection = this.Connect;

            this.DtAConteneurSansFac.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAConteneurSansFac.SelectCommand.CommandText = "Ps_GetConteneurSansFacture";

            this.DtAConteneurSansFac.SelectCommand.Parameters.Add("@IdClient", System.Data.SqlDbType.Int, 4);
            this.DtAConteneurSansFac.SelectCommand.Parameters.Add("@IdTransporteur", System.Data.SqlDbType.Int, 4);
            this.DtAConteneurSansFac.SelectCommand.Parameters.Add("@IdArticle", System.Data.SqlDbType.Int, 4);
            this.DtAConteneurSansFac.SelectCommand.Parameters.Add("@IdSociete", System.Data.SqlDbType.Int, 4);
            // Dates go as SmallDateTime, which SQL Server keeps only to the minute, so the seconds
            // in DateDeb and DateFin are rounded away.
            this.DtAConteneurSansFac.SelectCommand.Parameters.Add("@DateDeb", System.Data.SqlDbType.SmallDateTime, 4);
            this.DtAConteneurSansFac.SelectCommand.Parameters.Add("@DateFin", System.Data.SqlDbType.SmallDateTime, 4);
        }

        /// <summary>
        /// With no arguments: no client, transporteur, article or date filter, but the class's own
        /// IdSociete member as the IdSociete filter, loading into DsGlobal's "Conteneur" table.
        /// </summary>
        public bool GetConteneurSansFacture()
        {
            return GetConteneurSansFacture(0,0,DateTime.MinValue,DateTime.MinValue,IdSociete,DsGlobal.Tables["Conteneur"]);
        }

        /// <summary>
        /// Same defaults as the overload above, written into a table the caller chooses.
        /// </summary>
        public bool GetConteneurSansFacture(DataTable Dt)
        {
            return GetConteneurSansFacture(0, 0, DateTime.MinValue, DateTime.MinValue, IdSociete, Dt);
        }

        public bool GetConteneurSansFacture(int IdPoduit)
        {
            return GetConteneurSansFacture(IdPoduit, DsGlobal.Tables["Conteneur"]);
        }

        public bool GetConteneurSansFacture(int IdPoduit,DataTable Dt)
        {
            return GetConteneurSansFacture(0,0,IdPoduit,DateTime.MinValue,DateTime.MinValue,IdSociete,Dt); 
        }

        /// <summary>
        /// Here IdSociete is an argument that hides the class member of the same name, so the
        /// caller picks the filter; passing 0 sends DBNull for it.
        /// </summary>
        public bool GetConteneurSansFacture(int IdClient, int IdTransporteur, int IdSociete)
        {
            return GetConteneurSansFacture  (IdClient, IdTransporteur, DateTime.MinValue, DateTime.MinValue,  IdSociete,DsGlobal.Tables["Conteneur"]);
        }

        /// <summary>
        /// Passes 0 as IdArticle, which the full overload turns into DBNull, so this overload never
        /// filters by article.
        /// </summary>
        public bool GetConteneurSansFacture(int IdClient,int IdTransporteur,DateTime DateDeb,DateTime DateFin,int IdSociete,DataTable Dt)
        {
            return GetConteneurSansFacture(IdClient, IdTransporteur, 0, DateDeb, DateFin, IdSociete, Dt);
        }

        /// <summary>
        /// Takes every filter explicitly and writes into DsGlobal's "Conteneur" table.
        /// </summary>
        public bool GetConteneurSansFacture(int IdClient, int IdTransporteur,int IdPoduit, DateTime DateDeb, DateTime DateFin, int IdSociete)
        {
            return GetConteneurSansFacture(IdClient, IdTransporteur, IdPoduit,DateDeb, DateFin,  IdSociete,DsGlobal.Tables["Conteneur"]);
        }

        /// <summary>
        /// Only positive ids and dates other than DateTime.MinValue are sent as values; all others
        /// become DBNull. IdSociete follows the same rule, so when the class member is 0, the
        /// no-argument overloads send no IdSociete.
        /// </summary>
        public bool GetConteneurSansFacture(int IdClient, int IdTransporteur,int IdArticle, DateTime DateDeb, DateTime DateFin, int IdSociete,DataTable Dt)
        {
            try
            {
                if (this.DtAConteneurSansFac == null)
                    InitConteneurSansFac();

                bErreurEnCours = false;

                Dt.Clear();

                if (IdClient > 0)
                    this.DtAConteneurSansFac.SelectCommand.Parameters["@IdClient"].Value = IdClient;
                else
                    this.DtAConteneurSansFac.SelectCommand.Parameters["@IdClient"].Value = DBNull.Value;

                if (IdTransporteur > 0)
                    this.DtAConteneurSansFac.SelectCommand.Parameters["@IdTransporteur"].Value = IdTransporteur;
                else
                    this.DtAConteneurSansFac.SelectCommand.Parameters["@IdTransporteur"].Value = DBNull.Value;

                if (IdArticle > 0)
                    this.DtAConteneurSansFac.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
                else
                    this.DtAConteneurSansFac.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value;

                if (IdSociete > 0)
                    this.DtAConteneurSansFac.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else
                    this.DtAConteneurSansFac.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;

                if (DateDeb != DateTime.MinValue)
                    this.DtAConteneurSansFac.SelectCommand.Parameters["@DateDeb"].Value = DateDeb;
                else
                    this.DtAConteneurSansFac.SelectCommand.Parameters["@DateDeb"].Value = DBNull.Value;

                if (DateFin != DateTime.MinValue)
                    this.DtAConteneurSansFac.SelectCommand.Parameters["@DateFin"].Value = DateFin;
                else
                    this.DtAConteneurSansFac.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;

                // Like the other reads, this adds the procedure's rows to the table just cleared,
                // so Dt ends up holding only this call's result.
                DtAConteneurSansFac.Fill(Dt);

                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false; ;
            }
            finally
            {
                sProcedureEnCours = "GetConteneurSansFacture(int IdClient, int IdTransporteur, int IdPoduit, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt))";
            }
        }

        #endregion

        #region "ConteneurProductionDetail"

        /// <summary>
        /// Builds one adapter for the links between containers and production details. It has a
        /// select by two optional ids, an insert of IdConteneur, IdProductionDetail and IdStock,
        /// and a delete keyed on IdConteneur and IdProductionDetail. No update command is set, so
        /// MAJConteneurProductionDetail can save only added and deleted rows.
        /// </summary>
        private void InitConteneurProductionDetail()
        {
            this.DtAConteneurProdDetail = new SqlDataAdapter();

            //Commande de Sélection
            this.DtAConteneurProdDetail.SelectCommand = new SqlCommand();
            this.DtAConteneurProdDetail.SelectCommand.Connection = this.Connect;

            this.DtAConteneurProdDetail.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAConteneurProdDetail.SelectCommand.CommandText = "Ps_GetConteneurProductionDetail";

            this.DtAConteneurProdDetail.SelectCommand.Parameters.Add("@IdConteneur", System.Data.SqlDbType.Int, 4);
            this.DtAConteneurProdDetail.SelectCommand.Parameters.Add("@IdProductionDetail", System.Data.SqlDbType.Int, 4);
            
            //Commande d' Insertion
            this.DtAConteneurProdDetail.InsertCommand = new SqlCommand();
            this.DtAConteneurProdDetail.InsertCommand.Connection = this.Connect;

            this.DtAConteneurProdDetail.InsertCommand.CommandType = CommandType.StoredProcedure;
            this.DtAConteneurProdDetail.InsertCommand.CommandText = "Ps_AddConteneurProductionDetail";

            // The fourth argument names the DataTable column that Update reads each value from for
            // an added row, so the saved table must have columns with exactly these names.
            this.DtAConteneurProdDetail.InsertCommand.Parameters.Add("@IdConteneur", System.Data.SqlDbType.Int,4,"IdConteneur");
            this.DtAConteneurProdDetail.InsertCommand.Parameters.Add("@IdProductionDetail", System.Data.SqlDbType.Int,4, "IdProductionDetail");
            this.DtAConteneurProdDetail.InsertCommand.Parameters.Add("@IdStock", System.Data.SqlDbType.Int, 4, "IdStock");
            
            //Commande de Supp
            this.DtAConteneurProdDetail.DeleteCommand = new SqlCommand();
            this.DtAConteneurProdDetail.DeleteCommand.Connection = this.Connect;

            this.DtAConteneurProdDetail.DeleteCommand.CommandType = CommandType.StoredProcedure;
            this.DtAConteneurProdDetail.DeleteCommand.CommandText = "Ps_SuppConteneurProductionDetail";

            // The delete is keyed on the pair of ids only, so IdStock does not take part in
            // removing a row.
            this.DtAConteneurProdDetail.DeleteCommand.Parameters.Add("@IdConteneur", System.Data.SqlDbType.Int, 4, "IdConteneur");
            this.DtAConteneurProdDetail.DeleteCommand.Parameters.Add("@IdProductionDetail", System.Data.SqlDbType.Int, 4, "IdProductionDetail");
 
        }


        /// <summary>
        /// Loads every row, with both ids sent as DBNull, into DsGlobal's
        /// "ConteneurProductionDetail" table.
        /// </summary>
        public bool GetConteneurProductionDetail()
        {
            return (this.GetConteneurProductionDetail(0,0));
        }

        public bool GetConteneurProductionDetail(int IdConteneur, int IdProductionDetail)
        {
            return GetConteneurProductionDetail(IdConteneur, IdProductionDetail,DsGlobal.Tables["ConteneurProductionDetail"]);
        }

        /// <summary>
        /// Same unfiltered load, into a table the caller chooses.
        /// </summary>
        public bool GetConteneurProductionDetail(DataTable Dt)
        {
            return GetConteneurProductionDetail(0, 0, Dt);
        }

        public bool GetConteneurProductionDetail(int IdConteneur, int IdProductionDetail, DataTable Dt)
        { 
            try
            {
                if (this.DtAConteneurProdDetail == null)
                    InitConteneurProductionDetail();

                bErreurEnCours = false;

                // Each id of zero or less is sent as DBNull. For example, (7, 0) sends
                // @IdConteneur = 7 and @IdProductionDetail = DBNull.
                if (IdConteneur > 0)
                    this.DtAConteneurProdDetail.SelectCommand.Parameters["@IdConteneur"].Value = IdConteneur;
                else
                    this.DtAConteneurProdDetail.SelectCommand.Parameters["@IdConteneur"].Value = DBNull.Value;

                if (IdProductionDetail > 0)
                    this.DtAConteneurProdDetail.SelectCommand.Parameters["@IdProductionDetail"].Value = IdProductionDetail;
                else
                    this.DtAConteneurProdDetail.SelectCommand.Parameters["@IdProductionDetail"].Value = DBNull.Value;


                // Clear also throws away added or deleted rows not yet sent by
                // MAJConteneurProductionDetail, so pending changes must be saved before reloading.
                Dt.Clear();

                DtAConteneurProdDetail.Fill(Dt);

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
                sProcedureEnCours = "GetConteneurProductionDetail(int IdConteneur, int IdProductionDetail, DataTable Dt)";
            }
        }

        /// <summary>
        /// Saves DsGlobal's "ConteneurProductionDetail" table, the one the parameterless and two-id
        /// reads fill.
        /// </summary>
        public bool MAJConteneurProductionDetail()
        {
            return MAJConteneurProductionDetail(DsGlobal.Tables["ConteneurProductionDetail"]);
        }

        /// <summary>
        /// Each added row runs Ps_AddConteneurProductionDetail and each deleted row runs
        /// Ps_SuppConteneurProductionDetail. Rows sent without error are accepted and return to
        /// Unchanged. A modified row has no update command, so Update throws and the method returns
        /// false.
        /// </summary>
        public bool MAJConteneurProductionDetail(DataTable Dt)
        {
            try
            {
                // The adapter may not exist yet if nothing has been read; building it here gives
                // Update its insert and delete commands.
                if (this.DtAConteneurProdDetail == null)
                    InitConteneurProductionDetail();

                bErreurEnCours = false;

                // Update sends rows one at a time, so when one fails, the rows sent before it are
                // already saved in the database.
                this.DtAConteneurProdDetail.Update(Dt);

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
                sProcedureEnCours = "MAJConteneurProductionDetail(DataTable Dt)";
            }
        }

        #endregion

        #region "ConteneurOrdreTransport"

        /// <summary>
        /// Same layout as the production detail adapter, for the links between containers and
        /// transport orders: a select by optional IdConteneur and IdOT, an insert and a delete
        /// keyed on that pair, and no update command.
        /// </summary>
        private void InitConteneurOT()
        {
            this.DtAConteneurOT = new SqlDataAdapter();

            //Commande de Sélection
            this.DtAConteneurOT.SelectCommand = new SqlCommand();
            this.DtAConteneurOT.SelectCommand.Connection = this.Connect;

            this.DtAConteneurOT.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAConteneurOT.SelectCommand.CommandText = "Ps_GetConteneurOrdreTransport";

            this.DtAConteneurOT.SelectCommand.Parameters.Add("@IdConteneur", System.Data.SqlDbType.Int, 4);
            this.DtAConteneurOT.SelectCommand.Parameters.Add("@IdOT", System.Data.SqlDbType.Int, 4);

            //Commande d' Insertion
            this.DtAConteneurOT.InsertCommand = new SqlCommand();
            this.DtAConteneurOT.InsertCommand.Connection = this.Connect;

            this.DtAConteneurOT.InsertCommand.CommandType = CommandType.StoredProcedure;
            this.DtAConteneurOT.InsertCommand.CommandText = "Ps_AddConteneurOrdreTransport";

            // Both values are read from the row's IdConteneur and IdOT columns when Update sends
            // an added row.
            this.DtAConteneurOT.InsertCommand.Parameters.Add("@IdConteneur", System.Data.SqlDbType.Int, 4, "IdConteneur");
            this.DtAConteneurOT.InsertCommand.Parameters.Add("@IdOT", System.Data.SqlDbType.Int, 4, "IdOT");

            //Commande de Supp
            this.DtAConteneurOT.DeleteCommand = new SqlCommand();
            this.DtAConteneurOT.DeleteCommand.Connection = this.Connect;

            this.DtAConteneurOT.DeleteCommand.CommandType = CommandType.StoredProcedure;
            this.DtAConteneurOT.DeleteCommand.CommandText = "Ps_SuppConteneurOrdreTransport";

            this.DtAConteneurOT.DeleteCommand.Parameters.Add("@IdConteneur", System.Data.SqlDbType.Int, 4, "IdConteneur");
            this.DtAConteneurOT.DeleteCommand.Parameters.Add("@IdOT", System.Data.SqlDbType.Int, 4, "IdOT");
        }


        /// <summary>
        /// Loads every link, with both ids sent as DBNull, into DsGlobal's
        /// "ConteneurOrdreTransport" table.
        /// </summary>
        public bool GetConteneurOrdreTransport()
        {
            return (this.GetConteneurOrdreTransport(0, 0));
        }

        public bool GetConteneurOrdreTransport(int IdConteneur, int IdOT)
        {
            return GetConteneurOrdreTransport(IdConteneur, IdOT, DsGlobal.Tables["ConteneurOrdreTransport"]);
        }

        public bool GetConteneurOrdreTransport(DataTable Dt)
        {
            return GetConteneurOrdreTransport(0, 0, Dt);
        }

        public bool GetConteneurOrdreTransport(int IdConteneur, int IdOT, DataTable Dt)
        {
            try
            {
                if (this.DtAConteneurOT == null)
                    InitConteneurOT();

                bErreurEnCours = false;

                if (IdConteneur > 0)
                    this.DtAConteneurOT.SelectCommand.Parameters["@IdConteneur"].Value = IdConteneur;
                else
                    this.DtAConteneurOT.SelectCommand.Parameters["@IdConteneur"].Value = DBNull.Value;

                if (IdOT > 0)
                    this.DtAConteneurOT.SelectCommand.Parameters["@IdOT"].Value = IdOT;
                else
                    this.DtAConteneurOT.SelectCommand.Parameters["@IdOT"].Value = DBNull.Value;

                // Clearing here also discards added or deleted rows that
                // MAJConteneurOrdreTransport has not yet sent.
                Dt.Clear();

                DtAConteneurOT.Fill(Dt);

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
                sProcedureEnCours = "GetConteneurOrdreTransport(int IdConteneur, int IdOT, DataTable Dt)";
            }
        }

        /// <summary>
        /// Saves DsGlobal's "ConteneurOrdreTransport" table, the one the default reads fill.
        /// </summary>
        public bool MAJConteneurOrdreTransport()
        {
            return MAJConteneurOrdreTransport(DsGlobal.Tables["ConteneurOrdreTransport"]);
        }

        /// <summary>
        /// Added rows go to Ps_AddConteneurOrdreTransport and deleted rows to
        /// Ps_SuppConteneurOrdreTransport. A modified row has no command, so Update throws and the
        /// method returns false.
        /// </summary>
        public bool MAJConteneurOrdreTransport(DataTable Dt)
        {
            try
            {
                if (this.DtAConteneurOT == null)
                    InitConteneurOT();

                bErreurEnCours = false;

                this.DtAConteneurOT.Update(Dt);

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
                sProcedureEnCours = "MAJConteneurOrdreTransport(DataTable Dt)";
            }
        }

        #endregion

        #region "Campagne"

        /// <summary>
        /// Builds the campaign adapter with select, insert and update commands but no delete
        /// command. MAJCampagne can therefore save added and modified rows, while a deleted row
        /// makes Update throw.
        /// </summary>
        private void InitCampagne()
        {
            this.DtACampagne = new SqlDataAdapter();

            this.DtACampagne.SelectCommand = new SqlCommand();
            this.DtACampagne.SelectCommand.Connection = this.Connect;

            this.DtACampagne.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtACampagne.SelectCommand.CommandText = "Ps_GetCampagne";

            this.DtACampagne.SelectCommand.Parameters.Add("@IdCampagne", System.Data.SqlDbType.Int, 4);
            // These filters use DateTime, so unlike the SmallDateTime filters of the search for
            // containers without an invoice, their seconds are sent as given.
            this.DtACampagne.SelectCommand.Parameters.Add("@DateDeb", System.Data.SqlDbType.DateTime, 8);
            this.DtACampagne.SelectCommand.Parameters.Add("@DateFin", System.Data.SqlDbType.DateTime, 8);
            this.DtACampagne.SelectCommand.Parameters.Add("@IdUtilisateur", System.Data.SqlDbType.Int, 4);

            this.DtACampagne.InsertCommand = new SqlCommand();
            this.DtACampagne.InsertCommand.Connection = this.Connect;

            this.DtACampagne.InsertCommand.CommandType = CommandType.StoredProcedure;
            this.DtACampagne.InsertCommand.CommandText = "Ps_AddCampagne";

            this.DtACampagne.InsertCommand.Parameters.Add("@IdChaineProd", System.Data.SqlDbType.Int, 4, "IdChaineProd");
            this.DtACampagne.InsertCommand.Parameters.Add("@IdUtilisateur", System.Data.SqlDbType.Int, 4, "IdUtilisateur");
            // The VarChar sizes cap what is sent: a Commentaire longer than 255 characters or a
            // Consigne longer than 500 is cut to that length. The update command below uses the
            // same caps.
            this.DtACampagne.InsertCommand.Parameters.Add("@Commentaire", System.Data.SqlDbType.VarChar, 255, "Commentaire");
            this.DtACampagne.InsertCommand.Parameters.Add("@Consigne", System.Data.SqlDbType.VarChar, 500, "Consigne");
            this.DtACampagne.InsertCommand.Parameters.Add("@DateDebut", System.Data.SqlDbType.DateTime, 8, "DateDebut");
            this.DtACampagne.InsertCommand.Parameters.Add("@DateFin", System.Data.SqlDbType.DateTime, 8, "DateFin");

            this.DtACampagne.UpdateCommand = new SqlCommand();
            this.DtACampagne.UpdateCommand.Connection = this.Connect;

            this.DtACampagne.UpdateCommand.CommandType = CommandType.StoredProcedure;
            this.DtACampagne.UpdateCommand.CommandText = "Ps_ModifCampagne";

            // IdCampagne is read from each modified row to tell Ps_ModifCampagne which campaign to
            // change; the insert command has no such parameter.
            this.DtACampagne.UpdateCommand.Parameters.Add("@IdCampagne", System.Data.SqlDbType.Int, 4, "IdCampagne");
            this.DtACampagne.UpdateCommand.Parameters.Add("@IdChaineProd", System.Data.SqlDbType.Int, 4, "IdChaineProd");
            this.DtACampagne.UpdateCommand.Parameters.Add("@IdUtilisateur", System.Data.SqlDbType.Int, 4, "IdUtilisateur");
            this.DtACampagne.UpdateCommand.Parameters.Add("@Commentaire", System.Data.SqlDbType.VarChar, 255, "Commentaire");
            this.DtACampagne.UpdateCommand.Parameters.Add("@Consigne", System.Data.SqlDbType.VarChar, 500, "Consigne");
            this.DtACampagne.UpdateCommand.Parameters.Add("@DateDebut", System.Data.SqlDbType.DateTime, 8, "DateDebut");
            this.DtACampagne.UpdateCommand.Parameters.Add("@DateFin", System.Data.SqlDbType.DateTime, 8, "DateFin");
        }

        /// <summary>
        /// Loads every campaign, with all four filters sent as DBNull, into DsGlobal's "Campagne"
        /// table.
        /// </summary>
        public bool GetCampagne()
        {
            return GetCampagne(0,0,DateTime.MinValue,DateTime.MinValue,DsGlobal.Tables["Campagne"]);
        }

        public bool GetCampagne(int IdCampagne,int IdUtilisateur,DateTime DateDeb,DateTime DateFin)
        {
            return GetCampagne(IdCampagne, IdUtilisateur, DateDeb, DateFin, DsGlobal.Tables["Campagne"]);
        }

        public bool GetCampagne(DataTable Dt)
        {
            return GetCampagne  (0,0,DateTime.MinValue,DateTime.MinValue, Dt);
        }

        public bool GetCampagne(int IdCampagne, int IdUtilisateur, DateTime DateDeb, DateTime DateFin, DataTable Dt)
        {
            try
            {
                if (this.DtACampagne == null)
                    InitCampagne();

                bErreurEnCours = false;

                // Clearing also drops campaign rows added or changed but not yet saved through
                // MAJCampagne.
                Dt.Clear();

                if (IdCampagne > 0)
                    this.DtACampagne.SelectCommand.Parameters["@IdCampagne"].Value = IdCampagne;
                else
                    this.DtACampagne.SelectCommand.Parameters["@IdCampagne"].Value = DBNull.Value;
                
                if (IdUtilisateur > 0)
                    this.DtACampagne.SelectCommand.Parameters["@IdUtilisateur"].Value = IdUtilisateur;
                else
                    this.DtACampagne.SelectCommand.Parameters["@IdUtilisateur"].Value = DBNull.Value;

                if (DateDeb != DateTime.MinValue)
                    this.DtACampagne.SelectCommand.Parameters["@DateDeb"].Value  = DateDeb;
                else
                    this.DtACampagne.SelectCommand.Parameters["@DateDeb"].Value = DBNull.Value;

                if (DateFin != DateTime.MinValue)
                    this.DtACampagne.SelectCommand.Parameters["@DateFin"].Value = DateFin;
                else
                    this.DtACampagne.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;

                DtACampagne.Fill(Dt);
                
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
                sProcedureEnCours = "GetCampagne(int IdCampagne, int IdUtilisateur, DateTime DateDeb, DateTime DateFin, DataTable Dt)";
            }
        }

        /// <summary>
        /// Saves DsGlobal's "Campagne" table by name through the DataSet overload of Update. That
        /// overload throws when DsGlobal has no table called "Campagne", and the catch then returns
        /// false.
        /// </summary>
        public bool MAJCampagne()
        {
            try
            {
                if (this.DtACampagne == null)
                    InitCampagne();

                bErreurEnCours = false;

                // Added rows go to Ps_AddCampagne and modified rows to Ps_ModifCampagne; rows sent
                // before a failing one stay saved.
                DtACampagne.Update(DsGlobal, "Campagne");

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
                sProcedureEnCours = "MAJCampagne()";
            }
        }

        /// <summary>
        /// Saves a table the caller chooses. It must hold the campaign columns the insert and
        /// update parameters read: IdCampagne, IdChaineProd, IdUtilisateur, Commentaire, Consigne,
        /// DateDebut and DateFin.
        /// </summary>
        public bool MAJCampagne(DataTable Dt)
        {
            try
            {
                if (this.DtACampagne == null)
                    InitCampagne();

                bErreurEnCours = false;

                DtACampagne.Update(Dt);
                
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
                sProcedureEnCours = "MAJCampagne(DataTable Dt)";
            }
        }

        /// <summary>
        /// Builds a read-only adapter for Ps_GetCampagneEnCours. It keeps the one parameter in
        /// _IdChaineProdCampEnCours so both GetCampagneEnCours overloads set its value directly
        /// instead of looking it up by name.
        /// </summary>
        private void InitCampagneEnCours()
        {
            this.DtACampagneEnCours = new SqlDataAdapter();
            this._IdChaineProdCampEnCours = new SqlParameter();

            this.DtACampagneEnCours.SelectCommand = new SqlCommand();
            this.DtACampagneEnCours.SelectCommand.Connection = this.Connect;

            this.DtACampagneEnCours.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtACampagneEnCours.SelectCommand.CommandText = "Ps_GetCampagneEnCours";

            // Parameters.Add returns the parameter it adds, so the field and the command share one
            // SqlParameter; setting the field's Value changes what the command sends.
            this._IdChaineProdCampEnCours = this.DtACampagneEnCours.SelectCommand.Parameters.Add("@IdChaineProd", System.Data.SqlDbType.Int, 4);
        }

        /// <summary>
        /// Loads the running campaign of one production line into DsGlobal's "CampagneEnCours"
        /// table.
        /// </summary>
        public bool GetCampagneEnCours(int IdChaineProd)
        {
            try
            {
                if (this.DtACampagneEnCours == null)
                    InitCampagneEnCours();

                bErreurEnCours = false;

                // DsGlobal must already hold a "CampagneEnCours" table. If it does not, Tables
                // returns null, Clear throws and the method returns false.
                DsGlobal.Tables["CampagneEnCours"].Clear();

                // IdChaineProd is sent exactly as given, 0 and negatives included; unlike the
                // other lookups here, no value is turned into DBNull.
                this._IdChaineProdCampEnCours.Value = IdChaineProd;

                // Filling by table name puts the rows into DsGlobal's existing "CampagneEnCours"
                // table, the one just cleared.
                this.DtACampagneEnCours.Fill(DsGlobal, "CampagneEnCours");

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
                sProcedureEnCours = "GetCampagneEnCours(int IdChaineProd)";
            }
        }

        /// <summary>
        /// Same lookup into a table the caller chooses. Dt must not be null, or Clear throws and
        /// the call returns false.
        /// </summary>
        public bool GetCampagneEnCours(int IdChaineProd,DataTable Dt)
        {
            try
            {
                if (this.DtACampagneEnCours == null)
                    InitCampagneEnCours();

                bErreurEnCours = false;

                Dt.Clear();

                // Goes through the shared parameter field, so the value set here stays on the
                // command until the next call overwrites it.
                this._IdChaineProdCampEnCours.Value = IdChaineProd;

                this.DtACampagneEnCours.Fill(Dt);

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
                sProcedureEnCours = "GetCampagneEnCours(int IdChaineProd,DataTable Dt)";
            }
        }
        #endregion
    }
}
