/*
 * Wraps SQL Server stored procedures behind lazily built SqlDataAdapter fields, one per data area,
 * to fill DataTables and write their changes back. Each Init method binds its adapter's commands
 * to the shared Connect connection and declares the procedure parameters. Get methods turn zero,
 * negative or DateTime.MinValue arguments into SQL NULL, then clear and refill a table, by default
 * the matching one in DsGlobal. MAJ methods send each changed row through the insert, update or
 * delete procedure. Every public call resets the error flag, stores any exception text instead of
 * throwing, and records its own name in sProcedureEnCours.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccesDBWeldefen
{
    public partial class ClAccesDB
	{
    #region NS Booking

    /// <summary>
    /// Builds the booking adapter with all four commands, so one Update call can insert, modify and
    /// delete rows. Parameters given a source column take their value from that column of each row
    /// being saved.
    /// </summary>
    private void InitBooking()
    {
        // Assigned before any command is set up, so the null check in the public methods treats
        // the adapter as built from here on.
        DtABooking = new SqlDataAdapter();

        // The select parameter has no source column because its value is set by hand in GetBooking
        // before each Fill.
        DtABooking.SelectCommand = new SqlCommand();
        DtABooking.SelectCommand.Connection = this.Connect;
        DtABooking.SelectCommand.CommandType = CommandType.StoredProcedure;
        DtABooking.SelectCommand.CommandText = "Ps_GetBooking";
        // Param Get
        DtABooking.SelectCommand.Parameters.Add("@IdBooking", SqlDbType.Int, 4);

        // Param Ajout
        DtABooking.InsertCommand = new SqlCommand();
        DtABooking.InsertCommand.Connection = this.Connect;
        DtABooking.InsertCommand.CommandType = CommandType.StoredProcedure;
        DtABooking.InsertCommand.CommandText = "Ps_AddBooking";
        // Each value is read from the DataRow column of the same name, so the saved DataTable must
        // carry these column names exactly.
        DtABooking.InsertCommand.Parameters.Add("@NumBooking", SqlDbType.VarChar, 50, "NumBooking");
        // SmallDateTime only holds dates from 1900-01-01 to 2079-06-06 at minute precision, so a
        // row date outside that range fails on the server, and the calling MAJ method then returns
        // false.
        DtABooking.InsertCommand.Parameters.Add("@DateBooking", SqlDbType.SmallDateTime, 4, "DateBooking");
        DtABooking.InsertCommand.Parameters.Add("@DateEnlPrevue", SqlDbType.SmallDateTime, 4, "DateEnlPrevue");
        DtABooking.InsertCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4, "IdClient");
        DtABooking.InsertCommand.Parameters.Add("@IdEcoOrganisme", SqlDbType.Int, 4, "IdEcoOrganisme");
        DtABooking.InsertCommand.Parameters.Add("@IdTransitaire", SqlDbType.Int, 4, "IdTransitaire");
        DtABooking.InsertCommand.Parameters.Add("@IdPortDepart", SqlDbType.Int, 4, "IdPortDepart");
        DtABooking.InsertCommand.Parameters.Add("@IdPortArrive", SqlDbType.Int, 4, "IdPortArrive");
        DtABooking.InsertCommand.Parameters.Add("@IdEtatBooking", SqlDbType.Int, 4, "IdEtatBooking");
        DtABooking.InsertCommand.Parameters.Add("@TranspMultimodal", SqlDbType.Bit, 1, "TranspMultimodal");
        // With an explicit size of 300, a longer comment such as one of 320 characters is cut to
        // its first 300 characters before it is sent.
        DtABooking.InsertCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 300, "Commentaire");


        // Param Update
        DtABooking.UpdateCommand = new SqlCommand();
        DtABooking.UpdateCommand.Connection = this.Connect;
        DtABooking.UpdateCommand.CommandType = CommandType.StoredProcedure;
        DtABooking.UpdateCommand.CommandText = "Ps_ModifBooking";
        // Unlike the insert, the update also passes IdBooking, which tells the procedure which
        // existing row to change.
        DtABooking.UpdateCommand.Parameters.Add("@IdBooking", SqlDbType.Int, 4, "IdBooking");
        DtABooking.UpdateCommand.Parameters.Add("@NumBooking", SqlDbType.VarChar, 50, "NumBooking");
        DtABooking.UpdateCommand.Parameters.Add("@DateBooking", SqlDbType.SmallDateTime, 4, "DateBooking");
        DtABooking.UpdateCommand.Parameters.Add("@DateEnlPrevue", SqlDbType.SmallDateTime, 4, "DateEnlPrevue");
        DtABooking.UpdateCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4, "IdClient");
        DtABooking.UpdateCommand.Parameters.Add("@IdEcoOrganisme", SqlDbType.Int, 4, "IdEcoOrganisme");
        DtABooking.UpdateCommand.Parameters.Add("@IdTransitaire", SqlDbType.Int, 4, "IdTransitaire");
        DtABooking.UpdateCommand.Parameters.Add("@IdPortDepart", SqlDbType.Int, 4, "IdPortDepart");
        DtABooking.UpdateCommand.Parameters.Add("@IdPortArrive", SqlDbType.Int, 4, "IdPortArrive");
        DtABooking.UpdateCommand.Parameters.Add("@IdEtatBooking", SqlDbType.Int, 4, "IdEtatBooking");
        DtABooking.UpdateCommand.Parameters.Add("@TranspMultimodal", SqlDbType.Bit, 1, "TranspMultimodal");
        DtABooking.UpdateCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 300, "Commentaire");

        // Param Suppr
        DtABooking.DeleteCommand = new SqlCommand();
        DtABooking.DeleteCommand.Connection = this.Connect;
        DtABooking.DeleteCommand.CommandType = CommandType.StoredProcedure;
        DtABooking.DeleteCommand.CommandText = "Ps_SuppBooking";
        // Only the key is needed to remove a booking, so this is the only parameter read from a
        // deleted row.
        DtABooking.DeleteCommand.Parameters.Add("@IdBooking", SqlDbType.Int, 4, "IdBooking");
    }

		
    /// <summary>
    /// Loads into the shared Booking table of DsGlobal; if DsGlobal has no table by that name, the
    /// indexer yields null and the call returns false.
    /// </summary>
    public bool GetBooking(int IdBooking)
    {
        return GetBooking( IdBooking, DsGlobal.Tables["Booking"]);
    }

    /// <summary>
    /// Core single-booking read: it initializes the adapter if needed, sets the one select
    /// parameter, then replaces the contents of Dt with the procedure's result.
    /// </summary>
    public bool GetBooking(int IdBooking, DataTable Dt)
    {
        try
        {
            // Lazy initialization: the adapter and its commands are built only on the first call
            // that needs them and then reused.
            if (DtABooking == null) InitBooking();

            // Cleared at the start so that the flag describes only this call, and callers can read
            // it after either a true or a false return.
            this.bErreurEnCours = false;
            // Fill adds rows to whatever the table already holds, so clearing first makes the
            // table show only this query's result.
            Dt.Clear();
            // An IdBooking of 7 is sent as 7, while 0 or -3 is sent as SQL NULL, so the procedure
            // receives no booking id.
            if (IdBooking > 0)
                this.DtABooking.SelectCommand.Parameters["@IdBooking"].Value = IdBooking;
            else
                this.DtABooking.SelectCommand.Parameters["@IdBooking"].Value = DBNull.Value;
            
            // Fill opens Connect if it is closed and closes it again afterwards, so no explicit
            // open is needed here.
            this.DtABooking.Fill(Dt);
            return true;
        }
        catch (Exception ex)
        {
            // The full exception text, stack trace included, is kept for the caller; the exception
            // itself never leaves the method.
            this.sTextErreurEnCours = ex.ToString();
            bErreurEnCours = true;
            return false;
        }
        finally
        {
            // Runs on success and on failure alike, so sProcedureEnCours always names the most
            // recent data-access call.
            sProcedureEnCours = "GetBooking(int IdBooking, DataTable Dt)";
        }
    }

    /// <summary>
    /// Saves pending changes in the DsGlobal Booking table, including rows loaded by the search
    /// overload of GetBooking, since both fill that same table.
    /// </summary>
    public bool MAJBooking()
    {
        try
        {
            if (DtABooking == null) InitBooking();

            this.bErreurEnCours = false;
            // The adapter runs one stored procedure per changed row, chosen by RowState: Added
            // rows go to the insert, Modified to the update, Deleted to the delete; unchanged rows
            // are skipped.
            DtABooking.Update(this.DsGlobal, "Booking");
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
            sProcedureEnCours = "MAJBooking()";
        }
    }

    /// <summary>
    /// Same save as MAJBooking() but for any table laid out like the booking table, such as one
    /// filled by the two-argument GetBooking.
    /// </summary>
    public bool MAJBooking(DataTable Dt)
    {
        try
        {
            if (DtABooking == null) InitBooking();

            this.bErreurEnCours = false;
            DtABooking.Update(Dt);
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
            sProcedureEnCours = "MAJBooking(DataTable Dt)";
        }
    }
    #endregion

    #region NS BookingConteneur

    /// <summary>
    /// The link between a booking and a container is keyed by the pair of ids and has no update
    /// command, so it can only be added or removed.
    /// </summary>
    private void InitBookingConteneur()
    {
        DtABookingConteneur = new SqlDataAdapter();

        DtABookingConteneur.SelectCommand = new SqlCommand();
        DtABookingConteneur.SelectCommand.Connection = this.Connect;
        DtABookingConteneur.SelectCommand.CommandType = CommandType.StoredProcedure;
        DtABookingConteneur.SelectCommand.CommandText = "Ps_GetBookingConteneur";
        // Param Get
        DtABookingConteneur.SelectCommand.Parameters.Add("@IdBooking", SqlDbType.Int, 4);
        // Both select parameters are set on every call, so neither keeps a value from an earlier
        // call on this shared adapter.
        DtABookingConteneur.SelectCommand.Parameters.Add("@IdConteneur", SqlDbType.Int, 4);

        // Param Ajout
        DtABookingConteneur.InsertCommand = new SqlCommand();
        DtABookingConteneur.InsertCommand.Connection = this.Connect;
        DtABookingConteneur.InsertCommand.CommandType = CommandType.StoredProcedure;
        DtABookingConteneur.InsertCommand.CommandText = "Ps_AddBookingConteneur";
        DtABookingConteneur.InsertCommand.Parameters.Add("@IdBooking", SqlDbType.Int, 4, "IdBooking");
        // Insert and delete both take the two ids from the row, so a link row is identified only
        // by its IdBooking and IdConteneur values.
        DtABookingConteneur.InsertCommand.Parameters.Add("@IdConteneur", SqlDbType.Int, 4, "IdConteneur");

        // Param Suppr
        DtABookingConteneur.DeleteCommand = new SqlCommand();
        DtABookingConteneur.DeleteCommand.Connection = this.Connect;
        DtABookingConteneur.DeleteCommand.CommandType = CommandType.StoredProcedure;
        DtABookingConteneur.DeleteCommand.CommandText = "Ps_SuppBookingConteneur";
        DtABookingConteneur.DeleteCommand.Parameters.Add("@IdBooking", SqlDbType.Int, 4, "IdBooking");
        DtABookingConteneur.DeleteCommand.Parameters.Add("@IdConteneur", SqlDbType.Int, 4, "IdConteneur");
    }


    /// <summary>
    /// Loads into the DsGlobal BookingConteneur table; a 0 for either id leaves that criterion as
    /// SQL NULL.
    /// </summary>
    public bool GetBookingConteneur(int IdBooking, int IdConteneur)
    {
        return GetBookingConteneur( IdBooking, IdConteneur, DsGlobal.Tables["BookingConteneur"]);
    }

    /// <summary>
    /// Reads booking-container links filtered by booking, by container, by both or by neither,
    /// depending on which ids are positive.
    /// </summary>
    public bool GetBookingConteneur(int IdBooking, int IdConteneur, DataTable Dt)
    {
        try
        {
            if (DtABookingConteneur == null) InitBookingConteneur();

            this.bErreurEnCours = false;

            // For example, IdBooking 12 with IdConteneur 0 sends 12 and NULL, so only the booking
            // criterion carries a value.
            if (IdBooking > 0)
                this.DtABookingConteneur.SelectCommand.Parameters["@IdBooking"].Value = IdBooking;
            else
                this.DtABookingConteneur.SelectCommand.Parameters["@IdBooking"].Value = DBNull.Value;
            if (IdConteneur > 0)
                this.DtABookingConteneur.SelectCommand.Parameters["@IdConteneur"].Value = IdConteneur;
            else
                this.DtABookingConteneur.SelectCommand.Parameters["@IdConteneur"].Value = DBNull.Value;
            // Clearing after the parameters are set has the same effect as clearing first, since
            // Fill is the first step that touches the database.
            Dt.Clear();
            this.DtABookingConteneur.Fill(Dt);
            return true;
        }
        catch (Exception ex)
        {
            this.sTextErreurEnCours = ex.ToString();
            bErreurEnCours = true;
            return false;
        }
        finally
        {
            sProcedureEnCours = "GetBookingConteneur(int IdClient,int IdTransporteur, IdSociete,DataTable Dt)";
        }
    }

    /// <summary>
    /// Saves the DsGlobal BookingConteneur table through the overload below.
    /// </summary>
    public bool MAJBookingConteneur()
    {
        return MAJBookingConteneur( DsGlobal.Tables["BookingConteneur"]);
    }

    /// <summary>
    /// With no update command on this adapter, only Added and Deleted rows can be saved; a Modified
    /// row makes Update throw, and the method returns false.
    /// </summary>
    public bool MAJBookingConteneur(DataTable Dt)
    {
        try
        {
            if (DtABookingConteneur == null) InitBookingConteneur();

            this.bErreurEnCours = false;
            DtABookingConteneur.Update(Dt);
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
            sProcedureEnCours = "MAJBookingConteneur(DataTable Dt)";
        }
    }

    #endregion

    #region NS BookingRecherche

    /// <summary>
    /// Search adapter with a select command only; the rows it returns are saved, if at all, through
    /// the booking adapter in MAJBooking.
    /// </summary>
    private void InitBookingRech()
    {
        DtABookingRech = new SqlDataAdapter();

        DtABookingRech.SelectCommand = new SqlCommand();
        DtABookingRech.SelectCommand.Connection = this.Connect;
        DtABookingRech.SelectCommand.CommandType = CommandType.StoredProcedure;
        DtABookingRech.SelectCommand.CommandText = "Ps_GetBookingRech";
        // Param Get
        DtABookingRech.SelectCommand.Parameters.Add("@IdBooking", SqlDbType.Int, 4);
        DtABookingRech.SelectCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4);
        DtABookingRech.SelectCommand.Parameters.Add("@IdEcoOrganisme", SqlDbType.Int, 4);
        DtABookingRech.SelectCommand.Parameters.Add("@IdTransitaire", SqlDbType.Int, 4);
        DtABookingRech.SelectCommand.Parameters.Add("@IdEtatBooking", SqlDbType.Int, 4);
        // The booking-number criterion is limited to 50 characters, the same size as the
        // NumBooking column used on insert and update.
        DtABookingRech.SelectCommand.Parameters.Add("@NumBooking", SqlDbType.VarChar, 50);
        DtABookingRech.SelectCommand.Parameters.Add("@DateDeb", SqlDbType.SmallDateTime, 4);
        // The two dates bound a search range; each one can be sent as NULL on its own, leaving
        // that side of the range open.
        DtABookingRech.SelectCommand.Parameters.Add("@DateFin", SqlDbType.SmallDateTime, 4);
   }

    /// <summary>
    /// Search into the DsGlobal Booking table, so it replaces whatever GetBooking(int) last loaded
    /// there.
    /// </summary>
    public bool GetBooking( int IdBooking, int IdClient, int IdEcoOrganisme, int IdTransitaire, int IdEtatBooking,
                             string NumBooking, DateTime DateDeb, DateTime DateFin)
    {
        return GetBooking(IdBooking, IdClient, IdEcoOrganisme, IdTransitaire, IdEtatBooking, 
                            NumBooking, DateDeb, DateFin, DsGlobal.Tables["Booking"]);
    }

    /// <summary>
    /// Multi-criteria booking search: each argument is turned into a value or SQL NULL, then the
    /// procedure's rows replace the contents of Dt.
    /// </summary>
    public bool GetBooking(int IdBooking, int IdClient, int IdEcoOrganisme, int IdTransitaire, int IdEtatBooking,
                             string NumBooking, DateTime DateDeb, DateTime DateFin, DataTable Dt)
    {
        try
        {
            if (DtABookingRech == null) InitBookingRech();

            this.bErreurEnCours = false;
            Dt.Clear();
            if (IdBooking > 0)
                this.DtABookingRech.SelectCommand.Parameters["@IdBooking"].Value = IdBooking;
            else
                this.DtABookingRech.SelectCommand.Parameters["@IdBooking"].Value = DBNull.Value;
            if (IdClient > 0)
                this.DtABookingRech.SelectCommand.Parameters["@IdClient"].Value = IdClient;
            else
                this.DtABookingRech.SelectCommand.Parameters["@IdClient"].Value = DBNull.Value;
            if (IdEcoOrganisme > 0)
                this.DtABookingRech.SelectCommand.Parameters["@IdEcoOrganisme"].Value = IdEcoOrganisme;
            else
                this.DtABookingRech.SelectCommand.Parameters["@IdEcoOrganisme"].Value = DBNull.Value;
            if (IdTransitaire > 0)
                this.DtABookingRech.SelectCommand.Parameters["@IdTransitaire"].Value = IdTransitaire;
            else
                this.DtABookingRech.SelectCommand.Parameters["@IdTransitaire"].Value = DBNull.Value;
            if (IdEtatBooking > 0)
                this.DtABookingRech.SelectCommand.Parameters["@IdEtatBooking"].Value = IdEtatBooking;
            else
                this.DtABookingRech.SelectCommand.Parameters["@IdEtatBooking"].Value = DBNull.Value;
            // An empty NumBooking becomes NULL; a null NumBooking throws on Length and is caught
            // below, so the call returns false with no fill.
            if (NumBooking.Length > 0)
                this.DtABookingRech.SelectCommand.Parameters["@NumBooking"].Value = NumBooking;
            else
                this.DtABookingRech.SelectCommand.Parameters["@NumBooking"].Value = DBNull.Value;
            // DateTime.MinValue, the default of DateTime, means no lower bound, so new DateTime()
            // or default(DateTime) both send NULL here.
            if (DateDeb != DateTime.MinValue)
                this.DtABookingRech.SelectCommand.Parameters["@DateDeb"].Value = DateDeb;
            else
                this.DtABookingRech.SelectCommand.Parameters["@DateDeb"].Value = DBNull.Value;
            // Any other date is sent unchanged and must fit the SmallDateTime range; for example,
            // 1850-01-01 is not MinValue, so it is sent and fails on the server.
            if (DateFin != DateTime.MinValue)
                this.DtABookingRech.SelectCommand.Parameters["@DateFin"].Value = DateFin;
            else
                this.DtABookingRech.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;

            // All eight parameters have been set at this point, so no criterion from an earlier
            // search remains on the shared command.
            this.DtABookingRech.Fill(Dt);
            return true;
        }
        catch (Exception ex)
        {
            this.sTextErreurEnCours = ex.ToString();
            bErreurEnCours = true;
            return false;
        }
        finally
        {
            sProcedureEnCours = "GetBooking(int IdBooking, int IdClient, int IdEcoOrganisme, int IdTransitaire, string NumBooking, DateTime DateDeb, DateTime DateFin, DataTable Dt)";
        }
    }

    #endregion

    #region NS BookingTransporteur

    /// <summary>
    /// Carrier lines of a booking: a row is loaded by its own key IdBookTransp or by IdBooking,
    /// created under a booking, then changed or deleted by IdBookTransp alone.
    /// </summary>
    private void InitBookingTransporteur()
    {
        DtABookingTransporteur = new SqlDataAdapter();

        DtABookingTransporteur.SelectCommand = new SqlCommand();
        DtABookingTransporteur.SelectCommand.Connection = this.Connect;
        DtABookingTransporteur.SelectCommand.CommandType = CommandType.StoredProcedure;
        DtABookingTransporteur.SelectCommand.CommandText = "Ps_GetBookingTransporteur";
        // Param Get
        DtABookingTransporteur.SelectCommand.Parameters.Add("@IdBookTransp", SqlDbType.Int, 4);
        DtABookingTransporteur.SelectCommand.Parameters.Add("@IdBooking", SqlDbType.Int, 4);

        // Param Ajout
        DtABookingTransporteur.InsertCommand = new SqlCommand();
        DtABookingTransporteur.InsertCommand.Connection = this.Connect;
        DtABookingTransporteur.InsertCommand.CommandType = CommandType.StoredProcedure;
        DtABookingTransporteur.InsertCommand.CommandText = "Ps_AddBookingTransporteur";
        // The insert takes no IdBookTransp, so the row's own key is not sent on insert; IdBooking
        // ties the new line to its booking.
        DtABookingTransporteur.InsertCommand.Parameters.Add("@IdBooking", SqlDbType.Int, 4, "IdBooking");
        // NumLigne is sent as stored in the row, and the update also sends it, so a line can be
        // renumbered.
        DtABookingTransporteur.InsertCommand.Parameters.Add("@NumLigne", SqlDbType.Int, 4, "NumLigne");
        DtABookingTransporteur.InsertCommand.Parameters.Add("@IdModeTransport", SqlDbType.Int, 4, "IdModeTransport");
        DtABookingTransporteur.InsertCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4, "IdTransporteur");

        // Param Update
        DtABookingTransporteur.UpdateCommand = new SqlCommand();
        DtABookingTransporteur.UpdateCommand.Connection = this.Connect;
        DtABookingTransporteur.UpdateCommand.CommandType = CommandType.StoredProcedure;
        DtABookingTransporteur.UpdateCommand.CommandText = "Ps_ModifBookingTransporteur";
        // The update is keyed on IdBookTransp and does not pass IdBooking, so an update cannot
        // move a line to another booking.
        DtABookingTransporteur.UpdateCommand.Parameters.Add("@IdBookTransp", SqlDbType.Int, 4, "IdBookTransp");
        DtABookingTransporteur.UpdateCommand.Parameters.Add("@NumLigne", SqlDbType.Int, 4, "NumLigne");
        DtABookingTransporteur.UpdateCommand.Parameters.Add("@IdModeTransport", SqlDbType.Int, 4, "IdModeTransport");
        DtABookingTransporteur.UpdateCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4, "IdTransporteur");

        // Param Suppr
        DtABookingTransporteur.DeleteCommand = new SqlCommand();
        DtABookingTransporteur.DeleteCommand.Connection = this.Connect;
        DtABookingTransporteur.DeleteCommand.CommandType = CommandType.StoredProcedure;
        DtABookingTransporteur.DeleteCommand.CommandText = "Ps_SuppBookingTransporteur";
        // Deletion uses only the line key, so the row must carry a valid IdBookTransp when it is
        // deleted.
        DtABookingTransporteur.DeleteCommand.Parameters.Add("@IdBookTransp", SqlDbType.Int, 4, "IdBookTransp");
    }


    /// <summary>
    /// Loads one carrier line into the DsGlobal BookingTransporteur table; IdBooking is passed as
    /// 0, so that criterion is sent as NULL.
    /// </summary>
    public bool GetBookingTransporteur(int IdBookTransp)
    {
        return GetBookingTransporteur( IdBookTransp, 0, DsGlobal.Tables["BookingTransporteur"]);
    }

    /// <summary>
    /// For example, IdBookTransp 0 with IdBooking 5 sends NULL and 5, so the procedure receives
    /// only the booking id.
    /// </summary>
    public bool GetBookingTransporteur(int IdBookTransp, int IdBooking, DataTable Dt)
    {
        
        try
        {
            if (DtABookingTransporteur == null) InitBookingTransporteur();

            this.bErreurEnCours = false;

            Dt.Clear();
            // Both parameters are set on each call, so no id from a previous read stays on the
            // shared select command.
            if (IdBookTransp > 0)
                this.DtABookingTransporteur.SelectCommand.Parameters["@IdBookTransp"].Value = IdBookTransp;
            else
                this.DtABookingTransporteur.SelectCommand.Parameters["@IdBookTransp"].Value = DBNull.Value;
            if (IdBooking > 0)
                this.DtABookingTransporteur.SelectCommand.Parameters["@IdBooking"].Value = IdBooking;
            else
                this.DtABookingTransporteur.SelectCommand.Parameters["@IdBooking"].Value = DBNull.Value;

            this.DtABookingTransporteur.Fill(Dt);
            return true;
        }
        catch (Exception ex)
        {
            this.sTextErreurEnCours = ex.ToString();
            bErreurEnCours = true;
            return false;
        }
        finally
        {
            sProcedureEnCours = "GetBookingTransporteur(int IdBookTransp, int IdBooking, DataTable Dt)";
        }
    }

    /// <summary>
    /// Saves the DsGlobal BookingTransporteur table through the overload below.
    /// </summary>
    public bool MAJBookingTransporteur()
    {
        return MAJBookingTransporteur(DsGlobal.Tables["BookingTransporteur"]);
    }

    /// <summary>
    /// All three row states can be saved here, because this adapter has insert, update and delete
    /// commands.
    /// </summary>
    public bool MAJBookingTransporteur(DataTable Dt)
    {
        try
        {
            if (DtABookingTransporteur == null) InitBookingTransporteur();

            this.bErreurEnCours = false;
            DtABookingTransporteur.Update(Dt);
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
            sProcedureEnCours = "MAJBookingTransporteur(DataTable Dt)";
        }
    }



    #endregion

    #region NS ChiffreAffaire

    /// <summary>
    /// Read-only adapter for turnover detail; its parameters are declared without sizes, which the
    /// fixed-size int and date types do not need.
    /// </summary>
    private void InitChiffreAffaire()
    {
        DtACADetail = new SqlDataAdapter();

        DtACADetail.SelectCommand = new SqlCommand();
        DtACADetail.SelectCommand.Connection = this.Connect;
        DtACADetail.SelectCommand.CommandType = CommandType.StoredProcedure;
        DtACADetail.SelectCommand.CommandText = "Ps_GetCADetail";
        DtACADetail.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int);
        DtACADetail.SelectCommand.Parameters.Add("@IdClient", SqlDbType.Int);
        DtACADetail.SelectCommand.Parameters.Add("@DateDeb", SqlDbType.SmallDateTime);
        DtACADetail.SelectCommand.Parameters.Add("@DateFin", SqlDbType.SmallDateTime);
    }

    /// <summary>
    /// Fills the DsGlobal ChiffreAffaire table with an explicit company id instead of the
    /// instance's IdSociete field.
    /// </summary>
    public bool GetChiffreAffaire( int IdSociete, int IdClient, DateTime DateDeb, DateTime DateFin)
    {
        return GetChiffreAffaire( IdSociete,  IdClient, DateDeb, DateFin, DsGlobal.Tables["ChiffreAffaire"]);
    }
    /// <summary>
    /// Uses the instance's IdSociete field as the company filter and fills the DsGlobal
    /// ChiffreAffaire table.
    /// </summary>
    public bool GetChiffreAffaire( int IdClient, DateTime DateDeb, DateTime DateFin)
    {
        return GetChiffreAffaire(IdSociete , IdClient, DateDeb, DateFin, DsGlobal.Tables["ChiffreAffaire"]);
    }
    /// <summary>
    /// Uses the instance's IdSociete field as the company filter and fills the given table instead
    /// of the shared one.
    /// </summary>
    public bool GetChiffreAffaire(int IdClient, DateTime DateDeb, DateTime DateFin, DataTable Dt)
    {
        return GetChiffreAffaire(IdSociete, IdClient, DateDeb, DateFin, Dt);
    }

    /// <summary>
    /// Core turnover read; the IdSociete argument hides the field of the same name, so only the
    /// value passed in is used.
    /// </summary>
    public bool GetChiffreAffaire(int IdSociete, int IdClient, DateTime DateDeb, DateTime DateFin, DataTable Dt)
    {
        try
        {
            if (DtACADetail == null) InitChiffreAffaire();

            this.bErreurEnCours = false;
            // A client id of 0 sends NULL, so the procedure receives no client criterion.
            if (IdClient > 0)
                this.DtACADetail.SelectCommand.Parameters["@IdClient"].Value = IdClient;
            else
                this.DtACADetail.SelectCommand.Parameters["@IdClient"].Value = DBNull.Value;
            // An IdSociete of 0 or less sends NULL in the same way as the other ids.
            if (IdSociete > 0)
                this.DtACADetail.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
            else
                this.DtACADetail.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;
            // As in the booking search, DateTime.MinValue on either date sends NULL, leaving that
            // end of the period open.
            if (DateDeb != DateTime.MinValue)
                this.DtACADetail.SelectCommand.Parameters["@DateDeb"].Value = DateDeb;
            else
                this.DtACADetail.SelectCommand.Parameters["@DateDeb"].Value = DBNull.Value;
            if (DateFin != DateTime.MinValue)
                this.DtACADetail.SelectCommand.Parameters["@DateFin"].Value = DateFin;
            else
                this.DtACADetail.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;

            // Cleared after the parameters are set and just before Fill, so the table holds only
            // this query's rows.
            Dt.Clear();
            this.DtACADetail.Fill(Dt);
            return true;
        }
        catch (Exception ex)
        {
            this.sTextErreurEnCours = ex.ToString();
            bErreurEnCours = true;
            return false;
        }
        finally
        {
            sProcedureEnCours = "GetChiffreAffaire(DataTable Dt)";
        }
    }

    #endregion

    #region NS ClientTransporteur

    /// <summary>
    /// Link between a client and a carrier, keyed by the pair of ids; as with containers, there is
    /// no update command, so links are only added or removed.
    /// </summary>
    private void InitClientTransporteur()
    {
        DtAClientTransporteur = new SqlDataAdapter();

        DtAClientTransporteur.SelectCommand = new SqlCommand();
        DtAClientTransporteur.SelectCommand.Connection = this.Connect;
        DtAClientTransporteur.SelectCommand.CommandType = CommandType.StoredProcedure;
        DtAClientTransporteur.SelectCommand.CommandText = "Ps_GetClientTransporteur";
        // Param Get
        DtAClientTransporteur.SelectCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4);
        DtAClientTransporteur.SelectCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4);
        // The company id is only a read filter; insert and delete take just the client and carrier
        // ids from the row.
        DtAClientTransporteur.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);

        // Param Ajout
        DtAClientTransporteur.InsertCommand = new SqlCommand();
        DtAClientTransporteur.InsertCommand.Connection = this.Connect;
        DtAClientTransporteur.InsertCommand.CommandType = CommandType.StoredProcedure;
        DtAClientTransporteur.InsertCommand.CommandText = "Ps_AddClientTransporteur";
        DtAClientTransporteur.InsertCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4, "IdClient");
        DtAClientTransporteur.InsertCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4, "IdTransporteur");

        // Param Suppr
        DtAClientTransporteur.DeleteCommand = new SqlCommand();
        DtAClientTransporteur.DeleteCommand.Connection = this.Connect;
        DtAClientTransporteur.DeleteCommand.CommandType = CommandType.StoredProcedure;
        DtAClientTransporteur.DeleteCommand.CommandText = "Ps_SuppClientTransporteur";
        DtAClientTransporteur.DeleteCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4, "IdClient");
        DtAClientTransporteur.DeleteCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4, "IdTransporteur");
    }

    /// <summary>
    /// Loads every link for the instance's company, with the client and carrier criteria sent as
    /// NULL.
    /// </summary>
    public bool GetClientTransporteur()
    {
        return GetClientTransporteur( 0, 0, IdSociete, DsGlobal.Tables["ClientTransporteur"]);
    }
    /// <summary>
    /// Filters by client and carrier within the instance's company and fills the DsGlobal
    /// ClientTransporteur table.
    /// </summary>
    public bool GetClientTransporteur( int IdClient,int IdTransporteur)
    {
        return GetClientTransporteur(IdClient, IdTransporteur, IdSociete, DsGlobal.Tables["ClientTransporteur"]);
    }
    /// <summary>
    /// Same read as the no-argument overload but into a caller-supplied table.
    /// </summary>
    public bool GetClientTransporteur(DataTable Dt)
    {
        return GetClientTransporteur( 0, 0, IdSociete, Dt);
    }
    /// <summary>
    /// Filters by client and carrier within the instance's company and fills the given table.
    /// </summary>
    public bool GetClientTransporteur(int IdClient, int IdTransporteur, DataTable Dt)
    {
        return GetClientTransporteur(IdClient, IdTransporteur, IdSociete, Dt);
    }

    /// <summary>
    /// Core read; the IdSociete argument hides the field, so overloads that pass the field and
    /// callers that pass their own value go through the same code.
    /// </summary>
    public bool GetClientTransporteur(int IdClient, int IdTransporteur, int IdSociete, DataTable Dt)
    {
        try
        {
            if (DtAClientTransporteur == null) InitClientTransporteur();

            this.bErreurEnCours = false;
            if (IdClient > 0)
                this.DtAClientTransporteur.SelectCommand.Parameters["@IdClient"].Value = IdClient;
            else
                this.DtAClientTransporteur.SelectCommand.Parameters["@IdClient"].Value = DBNull.Value;
            if (IdTransporteur > 0)
                this.DtAClientTransporteur.SelectCommand.Parameters["@IdTransporteur"].Value = IdTransporteur;
            else
                this.DtAClientTransporteur.SelectCommand.Parameters["@IdTransporteur"].Value = DBNull.Value;
            // For example, IdSociete 3 sends 3, while 0 sends NULL and removes the company
            // criterion.
            if (IdSociete > 0)
                this.DtAClientTransporteur.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
            else
                this.DtAClientTransporteur.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;
            Dt.Clear();
            this.DtAClientTransporteur.Fill(Dt);
            return true;
        }
        catch (Exception ex)
        {
            this.sTextErreurEnCours = ex.ToString();
            bErreurEnCours = true;
            return false;
        }
        finally
        {
            sProcedureEnCours = "GetClientTransporteur(int IdClient,int IdTransporteur, IdSociete,DataTable Dt)";
        }
    }

    /// <summary>
    /// Saves the DsGlobal ClientTransporteur table; Modified rows make Update throw, since the
    /// adapter has no update command, and the method then returns false.
    /// </summary>
    public bool MAJClientTransporteur()
    {
        try
        {
            if (DtAClientTransporteur == null) InitClientTransporteur();

            this.bErreurEnCours = false;
            // Each Added row calls the add procedure and each Deleted row calls the delete
            // procedure, both using the row's IdClient and IdTransporteur.
            DtAClientTransporteur.Update(this.DsGlobal, "ClientTransporteur");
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
            sProcedureEnCours = "MAJClientTransporteur()";
        }
    }
    /// <summary>
    /// Same save for a caller-supplied table whose columns carry the same names as those in
    /// DsGlobal's ClientTransporteur table.
    /// </summary>
    public bool MAJClientTransporteur( DataTable Dt)
    {
        try
        {
            if (DtAClientTransporteur == null) InitClientTransporteur();

            this.bErreurEnCours = false;
            DtAClientTransporteur.Update(Dt);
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
            sProcedureEnCours = "MAJClientTransporteur(DataTable Dt)";
        }
    }
    #endregion
}
}
