/*
 * Loads and saves invoice rows, lookup lists and big-bag history through SQL Server stored
 * procedures, as part of the shared ClAccesDB class. Each group of methods owns one SqlDataAdapter
 * field. An Init method builds that adapter on first use and binds every command to the shared
 * connection Connect, and later calls reuse the adapter and its parameter objects. Get methods
 * copy their arguments into the select parameters, clear the target table and fill it, either a
 * table passed in or a named table of DsGlobal. MAJ methods send a table's pending row changes
 * back through the adapter, and the working methods report the outcome through bErreurEnCours,
 * sTextErreurEnCours and sProcedureEnCours as well as their bool return.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccesDBWeldefen
{
	public partial class ClAccesDB
	{
		/// <summary>
		/// Fills Dt with the rows Ps_GetFactureSuivie returns for the given client, carrier,
		/// invoice type, company and date range, and returns false instead of throwing on any
		/// error.
		/// </summary>
		public bool GetFactureSuivie(
			int	IdClient, 
			int	IdTransporteur,int IdTypeFacture,
			int	IdSociete,
			DateTime DateDeb,DateTime DateFin,
			DataTable Dt)
		{
			try
			{
				// The adapter is built only once, by InitFactureSuivie, and kept in
				// DtAFactureSuivie; later calls reuse the same command and parameter objects.
				if (DtAFactureSuivie == null) InitFactureSuivie();
				// The error flag is reset at the start, so after the call it describes only this
				// call.
				bErreurEnCours = false;
				// Clearing first keeps rows from an earlier fill from piling up in Dt.
				Dt.Clear();
				// An id of zero or less is sent as SQL NULL rather than as a value. For example,
				// IdClient = 0 sends NULL and IdClient = 17 sends 17. Parameter values stay on the
				// shared command between calls, so each one is set on every call.
				if(IdClient > 0) DtAFactureSuivie.SelectCommand.Parameters["@IdClient"].Value = IdClient;
				else DtAFactureSuivie.SelectCommand.Parameters["@IdClient"].Value = System.DBNull.Value;
				if(IdTransporteur > 0) DtAFactureSuivie.SelectCommand.Parameters["@IdTransporteur"].Value = IdTransporteur;
				else DtAFactureSuivie.SelectCommand.Parameters["@IdTransporteur"].Value = System.DBNull.Value;
				if(IdTypeFacture > 0) DtAFactureSuivie.SelectCommand.Parameters["@IdTypeFacture"].Value = IdTypeFacture;
				else DtAFactureSuivie.SelectCommand.Parameters["@IdTypeFacture"].Value = System.DBNull.Value;
				if(IdSociete > 0) DtAFactureSuivie.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
				else DtAFactureSuivie.SelectCommand.Parameters["@IdSociete"].Value = System.DBNull.Value;
				// DateTime is a value type and can't be null, so both dates are always sent as
				// given.
				DtAFactureSuivie.SelectCommand.Parameters["@DateDeb"].Value = DateDeb;
				DtAFactureSuivie.SelectCommand.Parameters["@DateFin"].Value = DateFin;
				// Fill opens the connection if it is closed and puts it back in its earlier state
				// afterwards.
				DtAFactureSuivie.Fill(Dt);
				return true;				
			}
			catch (Exception ex)
			{
				// The whole exception text, including the stack trace, is kept for the caller to
				// read; the exception itself is not rethrown.
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				// The finally block runs on success and on failure, so sProcedureEnCours always
				// holds the name of the last method that ran.
				sProcedureEnCours = "GetFactureSuivie(int IdClient, int IdChauffeur, int IdVehicule, int IdTypeVehicule, int IdTransporteur, int IdChantier, int IdTypeFacture, DateTime DateDeb, DateTime DateFin, DataTable Dt)";
			}
		}

		/// <summary>
		/// Builds the select-only adapter for Ps_GetFactureNonReglee, with two int parameters whose
		/// values each call sets.
		/// </summary>
		private void InitFactureNonReglee()
		{
			DtAFactureNonReglee = new SqlDataAdapter();
			DtAFactureNonReglee.SelectCommand = new SqlCommand();
			// The command uses the shared connection Connect.
			DtAFactureNonReglee.SelectCommand.Connection = Connect;
			DtAFactureNonReglee.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAFactureNonReglee.SelectCommand.CommandText = "Ps_GetFactureNonReglee";
			// Parameters are created without values; GetFactureNonReglee assigns them before each
			// Fill.
			DtAFactureNonReglee.SelectCommand.Parameters.Add("@IdClient", System.Data.SqlDbType.Int,4);
			DtAFactureNonReglee.SelectCommand.Parameters.Add("@IdSociete", System.Data.SqlDbType.Int,4);
		}
		
		/// <summary>
		/// Delegates with the class field IdSociete and clears the target table first.
		/// </summary>
		public bool GetFactureNonReglee(int IdClient)
		{
			// Fills the "ReglementDetail" table of DsGlobal.
			return GetFactureNonReglee(IdClient,DsGlobal.Tables["ReglementDetail"]);
		}
		/// <summary>
		/// No IdSociete parameter is in scope here, so the class field IdSociete is passed on. For
		/// example, with that field at 2, the call (5, Dt) becomes (5, 2, Dt, true).
		/// </summary>
		public bool GetFactureNonReglee(int IdClient, DataTable Dt)
		{
			return GetFactureNonReglee(IdClient,IdSociete,Dt,true);
		}
		/// <summary>
		/// Targets DsGlobal's "ReglementDetail" table; the caller's IdSociete parameter overrides
		/// the class field.
		/// </summary>
		public bool GetFactureNonReglee(int IdClient,int IdSociete, bool ClearBeforeFill)
		{
			return GetFactureNonReglee(IdClient,IdSociete,DsGlobal.Tables["ReglementDetail"],ClearBeforeFill);
		}
		/// <summary>
		/// Does the work for every GetFactureNonReglee overload. ClearBeforeFill decides whether Dt
		/// is emptied first.
		/// </summary>
		public bool GetFactureNonReglee(int IdClient, int IdSociete, DataTable Dt, bool ClearBeforeFill)
		{
			try
			{
				if (DtAFactureNonReglee == null) InitFactureNonReglee();
				bErreurEnCours = false;
				// With ClearBeforeFill false, rows from several calls build up in the same table,
				// for example the unpaid invoices of two clients in one list.
				if(ClearBeforeFill) Dt.Clear();
				// Zero or a negative id is sent as NULL, the same rule as in the other Get
				// methods.
				if(IdClient > 0) DtAFactureNonReglee.SelectCommand.Parameters["@IdClient"].Value = IdClient;
				else DtAFactureNonReglee.SelectCommand.Parameters["@IdClient"].Value = System.DBNull.Value;
				if(IdSociete > 0) DtAFactureNonReglee.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
				else DtAFactureNonReglee.SelectCommand.Parameters["@IdSociete"].Value = System.DBNull.Value;
				// Fill(Dt) writes into the given table whatever DataSet it belongs to, so DsGlobal
				// is affected only when Dt is one of its tables.
				DtAFactureNonReglee.Fill(Dt);
				return true;				
			}
			catch (Exception ex)
			{
				// On failure Dt may already be cleared or partly filled, so callers should check
				// the return value before using it.
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetFactureNonReglee(int IdClient, int IdSociete, DataTable Dt, bool ClearBeforeFill)";
			}
		}

		/// <summary>
		/// Builds the select-only adapter for Ps_GetFactureSansAvoir. Both overload pairs below
		/// share this one adapter and its parameters.
		/// </summary>
		private void InitFactureSansAvoir()
		{
			DtAFactureSansAvoir = new SqlDataAdapter();
			DtAFactureSansAvoir.SelectCommand = new SqlCommand();
			DtAFactureSansAvoir.SelectCommand.Connection = Connect;
			DtAFactureSansAvoir.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAFactureSansAvoir.SelectCommand.CommandText = "Ps_GetFactureSansAvoir";
			DtAFactureSansAvoir.SelectCommand.Parameters.Add("@IdClient", System.Data.SqlDbType.Int,4);
			DtAFactureSansAvoir.SelectCommand.Parameters.Add("@IdSociete", System.Data.SqlDbType.Int,4);
		}
		
		/// <summary>
		/// Uses the class field IdSociete as the company filter.
		/// </summary>
		public bool GetFactureSansAvoir(int IdClient)
		{
			return GetFactureSansAvoir(IdClient,IdSociete);
		}
		/// <summary>
		/// Fills DsGlobal's "Facture" table in place of a table passed in.
		/// </summary>
		public bool GetFactureSansAvoir(int IdClient, int IdSociete)
		{
			try
			{
				if (DtAFactureSansAvoir == null) InitFactureSansAvoir();
				bErreurEnCours = false;
				// The table is cleared before the fill, so only this query's rows remain in
				// "Facture".
				DsGlobal.Tables["Facture"].Clear();
				if(IdClient > 0) DtAFactureSansAvoir.SelectCommand.Parameters["@IdClient"].Value = IdClient;
				else DtAFactureSansAvoir.SelectCommand.Parameters["@IdClient"].Value = System.DBNull.Value;
				if(IdSociete > 0) DtAFactureSansAvoir.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
				else DtAFactureSansAvoir.SelectCommand.Parameters["@IdSociete"].Value = System.DBNull.Value;
				// Filling by table name maps the result onto DsGlobal's existing "Facture" table;
				// under the adapter's default missing-schema action, a table of that name would be
				// added if it were absent.
				DtAFactureSansAvoir.Fill(DsGlobal,"Facture");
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
				sProcedureEnCours = "GetFactureSansAvoir(int IdClient, int IdSociete)";
			}
		}

		/// <summary>
		/// Same as the DsGlobal variant, but uses the class field IdSociete and writes into the
		/// caller's table.
		/// </summary>
		public bool GetFactureSansAvoir(int IdClient, DataTable Dt)
		{
			return GetFactureSansAvoir(IdClient,IdSociete,Dt);
		}
		/// <summary>
		/// Same parameter rules as GetFactureSansAvoir(int, int), but fills Dt rather than
		/// DsGlobal's "Facture" table.
		/// </summary>
		public bool GetFactureSansAvoir(int IdClient, int IdSociete, DataTable Dt)
		{
			try
			{
				if (DtAFactureSansAvoir == null) InitFactureSansAvoir();
				bErreurEnCours = false;
				// The table is always cleared first; this overload has no option to append.
				Dt.Clear();
				if(IdClient > 0) DtAFactureSansAvoir.SelectCommand.Parameters["@IdClient"].Value = IdClient;
				else DtAFactureSansAvoir.SelectCommand.Parameters["@IdClient"].Value = System.DBNull.Value;
				if(IdSociete > 0) DtAFactureSansAvoir.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
				else DtAFactureSansAvoir.SelectCommand.Parameters["@IdSociete"].Value = System.DBNull.Value;
				DtAFactureSansAvoir.Fill(Dt);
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
				sProcedureEnCours = "GetFactureSansAvoir(int IdClient, int IdSociete, DataTable Dt)";
			}
		}

		/// <summary>
		/// Builds the invoice-line adapter with all four commands, so MAJFactureDetail can insert,
		/// change and delete lines as well as read them.
		/// </summary>
		private void InitFactureDetail()
		{
			DtAFactureDetail = new SqlDataAdapter();
			DtAFactureDetail.SelectCommand = new SqlCommand();
			DtAFactureDetail.SelectCommand.Connection = Connect;
			DtAFactureDetail.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAFactureDetail.SelectCommand.CommandText = "Ps_GetFactureDetail";
			DtAFactureDetail.SelectCommand.Parameters.Add("@IdFacture", System.Data.SqlDbType.Int,4);
			// Each insert and update parameter names a source column, so the adapter reads that
			// column from each changed row. The column names in the DataTable must match these
			// names.
			DtAFactureDetail.InsertCommand = new SqlCommand();
			DtAFactureDetail.InsertCommand.Connection = Connect;
			DtAFactureDetail.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAFactureDetail.InsertCommand.CommandText = "Ps_AddFactureDetail";
			// The insert does not send IdFactureDetail, while the update and delete commands
			// identify a line only by that column.
			DtAFactureDetail.InsertCommand.Parameters.Add("@IdFacture", System.Data.SqlDbType.Int,4,"IdFacture");
			DtAFactureDetail.InsertCommand.Parameters.Add("@IdFactDetailAvoir", System.Data.SqlDbType.Int,4,"IdFactDetailAvoir");
			DtAFactureDetail.InsertCommand.Parameters.Add("@IdArticle", System.Data.SqlDbType.Int,4,"IdArticle");
			DtAFactureDetail.InsertCommand.Parameters.Add("@IdLivraison", System.Data.SqlDbType.Int,4,"IdLivraison");
			DtAFactureDetail.InsertCommand.Parameters.Add("@IdConteneur", System.Data.SqlDbType.Int,4,"IdConteneur");
			DtAFactureDetail.InsertCommand.Parameters.Add("@RefArticle", System.Data.SqlDbType.VarChar,50,"RefArticle");			
			DtAFactureDetail.InsertCommand.Parameters.Add("@Libelle", System.Data.SqlDbType.VarChar,150,"Libelle");			
			DtAFactureDetail.InsertCommand.Parameters.Add("@PrixUnitaire", System.Data.SqlDbType.Money,8,"PrixUnitaire");			
			DtAFactureDetail.InsertCommand.Parameters.Add("@Quantite", System.Data.SqlDbType.Decimal,8,"Quantite");			
			DtAFactureDetail.InsertCommand.Parameters.Add("@Remise", System.Data.SqlDbType.Decimal,8,"Remise");			
			DtAFactureDetail.InsertCommand.Parameters.Add("@MntRemise", System.Data.SqlDbType.Decimal,8,"MntRemise");			
			DtAFactureDetail.InsertCommand.Parameters.Add("@IdTVA", System.Data.SqlDbType.Int,4,"IdTVA");			
			DtAFactureDetail.InsertCommand.Parameters.Add("@TauxTVA", System.Data.SqlDbType.Decimal,8,"TauxTVA");			
			DtAFactureDetail.InsertCommand.Parameters.Add("@CodeTVA", System.Data.SqlDbType.VarChar,50,"CodeTVA");			
			DtAFactureDetail.InsertCommand.Parameters.Add("@Systeme", System.Data.SqlDbType.Bit,1,"Systeme");			
			DtAFactureDetail.InsertCommand.Parameters.Add("@LgCommentaire", System.Data.SqlDbType.Bit,1,"LgCommentaire");			
			DtAFactureDetail.InsertCommand.Parameters.Add("@NumLigne", System.Data.SqlDbType.Int,4,"NumLigne");			
			// The update command does not send IdFacture, so a change to that column on an
			// existing row is not written by this command.
			DtAFactureDetail.UpdateCommand = new SqlCommand();
			DtAFactureDetail.UpdateCommand.Connection = Connect;
			DtAFactureDetail.UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAFactureDetail.UpdateCommand.CommandText = "Ps_ModifFactureDetail";
			// IdFactureDetail is the row key that Ps_ModifFactureDetail receives for each modified
			// row.
			DtAFactureDetail.UpdateCommand.Parameters.Add("@IdFactureDetail", System.Data.SqlDbType.Int, 4, "IdFactureDetail");
			DtAFactureDetail.UpdateCommand.Parameters.Add("@IdFactDetailAvoir", System.Data.SqlDbType.Int,4,"IdFactDetailAvoir");
			DtAFactureDetail.UpdateCommand.Parameters.Add("@IdArticle", System.Data.SqlDbType.Int, 4, "IdArticle");
			DtAFactureDetail.UpdateCommand.Parameters.Add("@IdLivraison", System.Data.SqlDbType.Int, 4, "IdLivraison");
			DtAFactureDetail.UpdateCommand.Parameters.Add("@IdConteneur", System.Data.SqlDbType.Int, 4, "IdConteneur");
			DtAFactureDetail.UpdateCommand.Parameters.Add("@RefArticle", System.Data.SqlDbType.VarChar, 50, "RefArticle");
			DtAFactureDetail.UpdateCommand.Parameters.Add("@Libelle", System.Data.SqlDbType.VarChar, 150, "Libelle");
			DtAFactureDetail.UpdateCommand.Parameters.Add("@PrixUnitaire", System.Data.SqlDbType.Money, 8, "PrixUnitaire");
			DtAFactureDetail.UpdateCommand.Parameters.Add("@Quantite", System.Data.SqlDbType.Decimal, 8, "Quantite");
			DtAFactureDetail.UpdateCommand.Parameters.Add("@Remise", System.Data.SqlDbType.Decimal,8,"Remise");			
			DtAFactureDetail.UpdateCommand.Parameters.Add("@MntRemise", System.Data.SqlDbType.Decimal,8,"MntRemise");			
			DtAFactureDetail.UpdateCommand.Parameters.Add("@IdTVA", System.Data.SqlDbType.Int, 4, "IdTVA");
			DtAFactureDetail.UpdateCommand.Parameters.Add("@TauxTVA", System.Data.SqlDbType.Decimal,8,"TauxTVA");			
			DtAFactureDetail.UpdateCommand.Parameters.Add("@CodeTVA", System.Data.SqlDbType.VarChar, 50, "CodeTVA");
			DtAFactureDetail.UpdateCommand.Parameters.Add("@Systeme", System.Data.SqlDbType.Bit, 1, "Systeme");
			DtAFactureDetail.UpdateCommand.Parameters.Add("@LgCommentaire", System.Data.SqlDbType.Bit,1,"LgCommentaire");			
			DtAFactureDetail.UpdateCommand.Parameters.Add("@NumLigne", System.Data.SqlDbType.Int,4,"NumLigne");			
			// Only IdFactureDetail is sent for each deleted row.
			DtAFactureDetail.DeleteCommand = new SqlCommand();
			DtAFactureDetail.DeleteCommand.Connection = Connect;
			DtAFactureDetail.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAFactureDetail.DeleteCommand.CommandText = "Ps_SuppFactureDetail";
			DtAFactureDetail.DeleteCommand.Parameters.Add("@IdFactureDetail", System.Data.SqlDbType.Int, 4, "IdFactureDetail");
		}
		
		/// <summary>
		/// Reads the lines of one invoice into DsGlobal's "FactureDetail" table.
		/// </summary>
		public bool GetFactureDetail(int IdFacture)
		{
			return GetFactureDetail(IdFacture, DsGlobal.Tables["FactureDetail"]);
		}

		/// <summary>
		/// Fills Dt with the lines of invoice IdFacture; an id of zero or less is sent as NULL.
		/// </summary>
		public bool GetFactureDetail(int IdFacture, DataTable Dt)
		{
			try
			{
				if (DtAFactureDetail == null) InitFactureDetail();
				bErreurEnCours = false;
				Dt.Clear();
				// The parameter is reset on every call, so no invoice id from an earlier call
				// carries over.
				if(IdFacture > 0) DtAFactureDetail.SelectCommand.Parameters["@IdFacture"].Value = IdFacture;
				else DtAFactureDetail.SelectCommand.Parameters["@IdFacture"].Value = System.DBNull.Value;
				DtAFactureDetail.Fill(Dt);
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
				sProcedureEnCours = "GetFactureDetail(int IdFacture, DataTable Dt)";
			}
		}
		
		/// <summary>
		/// Sends the pending changes of DsGlobal's "FactureDetail" table to the database.
		/// </summary>
		public bool MAJFactureDetail()
		{
			try
			{
				if(DtAFactureDetail == null) InitFactureDetail();
				bErreurEnCours = false;
				// Update runs the insert, update or delete command for each added, modified or
				// deleted row and accepts the changes on rows that succeed. If a row fails, Update
				// stops there. Rows sent before it stay written, because no transaction is used
				// here, and the exception ends up in the catch.
				DtAFactureDetail.Update(DsGlobal,"FactureDetail");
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
				sProcedureEnCours = "MAJFactureDetail()";
			}
		}

		/// <summary>
		/// Same as MAJFactureDetail(), but for a table the caller holds, which needs the same
		/// column names.
		/// </summary>
		public bool MAJFactureDetail(DataTable Dt)
		{
			try
			{
				if(DtAFactureDetail == null) InitFactureDetail();
				bErreurEnCours = false;
				// Unchanged rows send no command; a table with no pending changes still returns
				// true.
				DtAFactureDetail.Update(Dt);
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
				sProcedureEnCours = "MAJFactureDetail(DataTable Dt)";
			}
		}
		
		/// <summary>
		/// Builds a select-only adapter with no parameters, so these rows can be read but not saved
		/// through it.
		/// </summary>
		private void InitFormeJuridique()
		{
			DtAFormeJuridique = new SqlDataAdapter();
			DtAFormeJuridique.SelectCommand = new SqlCommand();
			DtAFormeJuridique.SelectCommand.Connection = Connect;
			DtAFormeJuridique.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAFormeJuridique.SelectCommand.CommandText = "Ps_GetFormeJuridique";
		}
		
		/// <summary>
		/// Replaces the contents of DsGlobal's "FormeJuridique" table with the full list from
		/// Ps_GetFormeJuridique.
		/// </summary>
		public bool GetFormeJuridique()
		{
			try
			{
				if (DtAFormeJuridique == null) InitFormeJuridique();
				bErreurEnCours = false;
				// Without this Clear, the fill would add the same rows again on each call.
				DsGlobal.Tables["FormeJuridique"].Clear();
				DtAFormeJuridique.Fill(DsGlobal, "FormeJuridique");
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
				sProcedureEnCours = "GetFormeJuridique()";
			}
		}

		/// <summary>
		/// Builds a select-only adapter with no parameters for Ps_GetFonction.
		/// </summary>
		private void InitFonction()
		{
            DtAFonction = new SqlDataAdapter();
            DtAFonction.SelectCommand = new SqlCommand();
            DtAFonction.SelectCommand.Connection = Connect;
            DtAFonction.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DtAFonction.SelectCommand.CommandText = "Ps_GetFonction";
		}

		/// <summary>
		/// Targets DsGlobal's "Fonction" table.
		/// </summary>
		public bool GetFonction()
		{
			return GetFonction(DsGlobal.Tables["Fonction"]);
		}

        /// <summary>
        /// Clears Dt and reloads it from Ps_GetFonction; there is no filter, so every row the
        /// procedure returns is loaded.
        /// </summary>
        public bool GetFonction(DataTable Dt)
		{
			try
			{
                if (DtAFonction == null) InitFonction();
				bErreurEnCours = false;
                Dt.Clear();
                DtAFonction.Fill(Dt);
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
                sProcedureEnCours = "GetFonction(DataTable Dt)";
			}
		}

		/// <summary>
		/// Builds the vehicle-genre adapter with select, insert, update and delete commands, so the
		/// list can be edited through MAJGenreVehicule.
		/// </summary>
		private void InitGenreVehicule()
		{
			DtAGenreVehicule = new SqlDataAdapter();
			DtAGenreVehicule.SelectCommand = new SqlCommand();
			DtAGenreVehicule.SelectCommand.Connection = Connect;
			DtAGenreVehicule.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAGenreVehicule.SelectCommand.CommandText = "Ps_GetGenreVehicule";
			// The insert sends only Libelle; IdGenreVehicule is absent from it, while the update
			// and delete commands use it as the row key.
			DtAGenreVehicule.InsertCommand = new SqlCommand();
			DtAGenreVehicule.InsertCommand.Connection = Connect;
			DtAGenreVehicule.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAGenreVehicule.InsertCommand.CommandText = "Ps_AddGenreVehicule";
			DtAGenreVehicule.InsertCommand.Parameters.Add("@Libelle", System.Data.SqlDbType.VarChar,50,"Libelle");			
			DtAGenreVehicule.UpdateCommand = new SqlCommand();
			DtAGenreVehicule.UpdateCommand.Connection = Connect;
			DtAGenreVehicule.UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAGenreVehicule.UpdateCommand.CommandText = "Ps_ModifGenreVehicule";
			DtAGenreVehicule.UpdateCommand.Parameters.Add("@IdGenreVehicule", System.Data.SqlDbType.Int,4,"IdGenreVehicule");			
			DtAGenreVehicule.UpdateCommand.Parameters.Add("@Libelle", System.Data.SqlDbType.VarChar,50,"Libelle");			
			DtAGenreVehicule.DeleteCommand = new SqlCommand();
			DtAGenreVehicule.DeleteCommand.Connection = Connect;
			DtAGenreVehicule.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAGenreVehicule.DeleteCommand.CommandText = "Ps_SuppGenreVehicule";
			DtAGenreVehicule.DeleteCommand.Parameters.Add("@IdGenreVehicule", System.Data.SqlDbType.Int,4,"IdGenreVehicule");			
		}
		
		/// <summary>
		/// Reloads DsGlobal's "GenreVehicule" table from Ps_GetGenreVehicule, removing its earlier
		/// rows and any unsaved edits.
		/// </summary>
		public bool GetGenreVehicule()
		{
			try
			{
				if (DtAGenreVehicule == null) InitGenreVehicule();
				bErreurEnCours = false;
				DsGlobal.Tables["GenreVehicule"].Clear();
				DtAGenreVehicule.Fill(DsGlobal, "GenreVehicule");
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
				sProcedureEnCours = "GetGenreVehicule()";
			}
		}

		/// <summary>
		/// Same reload as GetGenreVehicule(), but into the caller's table.
		/// </summary>
		public bool GetGenreVehicule(DataTable Dt)
		{
			try
			{
				if (DtAGenreVehicule == null) InitGenreVehicule();
				bErreurEnCours = false;
				Dt.Clear();
				DtAGenreVehicule.Fill(Dt);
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
				sProcedureEnCours = "GetGenreVehicule(DataTable Dt)";
			}
		}

        /// <summary>
        /// Saves the added, changed and deleted rows of DsGlobal's "GenreVehicule" table.
        /// </summary>
        public bool MAJGenreVehicule()
		{
			try
			{
				if(DtAGenreVehicule == null) InitGenreVehicule();
				bErreurEnCours = false;
				// Works row by row as in MAJFactureDetail, so a failure partway leaves earlier
				// rows saved and later rows still pending.
				DtAGenreVehicule.Update(DsGlobal, "GenreVehicule");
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
				sProcedureEnCours = "MAJGenreVehicule()";
			}
		}

        /// <summary>
        /// Saves the pending changes of a caller-held table with the same column names.
        /// </summary>
        public bool MAJGenreVehicule(DataTable Dt)
		{
			try
			{
				if(DtAGenreVehicule == null) InitGenreVehicule();
				bErreurEnCours = false;
				DtAGenreVehicule.Update(Dt);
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
				sProcedureEnCours = "MAJGenreVehicule(DataTable Dt)";
			}
		}

		/// <summary>
		/// Builds a select-only adapter with no parameters for Ps_GetGenreConteneur; no save method
		/// uses it.
		/// </summary>
		private void InitGenreConteneur()
		{
			DtAGenreConteneur = new SqlDataAdapter();
			DtAGenreConteneur.SelectCommand = new SqlCommand();
			DtAGenreConteneur.SelectCommand.Connection = Connect;
			DtAGenreConteneur.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAGenreConteneur.SelectCommand.CommandText = "Ps_GetGenreConteneur";
		}
		
		/// <summary>
		/// Targets DsGlobal's "GenreConteneur" table.
		/// </summary>
		public bool GetGenreConteneur()
		{
			return GetGenreConteneur(DsGlobal.Tables["GenreConteneur"]);
		}

        /// <summary>
        /// Clears Dt and reloads every row Ps_GetGenreConteneur returns.
        /// </summary>
        public bool GetGenreConteneur(DataTable Dt)
		{
			try
			{
                if (DtAGenreConteneur == null) InitGenreConteneur();
				bErreurEnCours = false;
                Dt.Clear();
                DtAGenreConteneur.Fill(Dt);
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
                sProcedureEnCours = "GetGenreConteneur()";
			}
		}

		/// <summary>
		/// Builds the big-bag history adapter with a filtered select and an insert only, with no
		/// update or delete command.
		/// </summary>
		private void InitHistBigBag()
		{
			DtAHistBigBag = new SqlDataAdapter();
			DtAHistBigBag.SelectCommand = new SqlCommand();
			DtAHistBigBag.SelectCommand.Connection = Connect;
			DtAHistBigBag.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAHistBigBag.SelectCommand.CommandText = "Ps_GetHistoriqueBigBag";
			// Three optional ids and a date range make up the select filter; GetHistoriqueBigBag
			// fills them before each query.
			DtAHistBigBag.SelectCommand.Parameters.Add("@IdBigBag", System.Data.SqlDbType.Int,4);
			DtAHistBigBag.SelectCommand.Parameters.Add("@IdArticle", System.Data.SqlDbType.Int,4);
			DtAHistBigBag.SelectCommand.Parameters.Add("@IdEtatBigBag", System.Data.SqlDbType.Int,4);
			DtAHistBigBag.SelectCommand.Parameters.Add("@DateDeb", System.Data.SqlDbType.DateTime,8);
			DtAHistBigBag.SelectCommand.Parameters.Add("@DateFin", System.Data.SqlDbType.DateTime,8);
			// History rows can only be added. If a table holds modified or deleted rows, Update
			// throws for lack of a matching command, and the MAJ methods return false.
			DtAHistBigBag.InsertCommand = new SqlCommand();
			DtAHistBigBag.InsertCommand.Connection = Connect;
			DtAHistBigBag.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAHistBigBag.InsertCommand.CommandText = "Ps_AddHistoriqueBigBag";
			DtAHistBigBag.InsertCommand.Parameters.Add("@IdBigBag", System.Data.SqlDbType.Int,4,"IdBigBag");			
			DtAHistBigBag.InsertCommand.Parameters.Add("@IdEtatBigBag", System.Data.SqlDbType.Int,4,"IdEtatBigBag");			
			DtAHistBigBag.InsertCommand.Parameters.Add("@IdUtilisateur", System.Data.SqlDbType.Int,4,"IdUtilisateur");			
			DtAHistBigBag.InsertCommand.Parameters.Add("@Commentaire", System.Data.SqlDbType.VarChar,255,"Commentaire");			
		}
		
		/// <summary>
		/// Loads the history that matches the filters into DsGlobal's "HistoriqueBigBag" table. An
		/// id of zero or less is sent as NULL, and both dates are always sent.
		/// </summary>
		public bool GetHistoriqueBigBag(int IdBigBag, int IdArticle, int IdEtatBigBag, DateTime DateDeb, DateTime DateFin)
		{
			try
			{
				// Parameters are set before the error flag is reset; a failure here still reaches
				// the catch and sets the flag.
				if (DtAHistBigBag == null)  InitHistBigBag();
				if(IdBigBag > 0) DtAHistBigBag.SelectCommand.Parameters["@IdBigBag"].Value = IdBigBag;
				else DtAHistBigBag.SelectCommand.Parameters["@IdBigBag"].Value = System.DBNull.Value;
				if(IdArticle > 0) DtAHistBigBag.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
				else DtAHistBigBag.SelectCommand.Parameters["@IdArticle"].Value = System.DBNull.Value;
				if(IdEtatBigBag > 0) DtAHistBigBag.SelectCommand.Parameters["@IdEtatBigBag"].Value = IdEtatBigBag;
				else DtAHistBigBag.SelectCommand.Parameters["@IdEtatBigBag"].Value = System.DBNull.Value;
				DtAHistBigBag.SelectCommand.Parameters["@DateDeb"].Value = DateDeb;
				DtAHistBigBag.SelectCommand.Parameters["@DateFin"].Value = DateFin;
				bErreurEnCours = false;
				// Clearing the table drops any history rows added but not yet saved with
				// MAJHistoriqueBigBag.
				DsGlobal.Tables["HistoriqueBigBag"].Clear();
				DtAHistBigBag.Fill(DsGlobal, "HistoriqueBigBag");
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
				sProcedureEnCours = "GetHistoriqueBigBag(int IdBigBag,int IdArticle,int IdEtatBigBag,DateTime DateDeb,DateTime DateFin)";
			}
		}

		/// <summary>
		/// Same filters as the DsGlobal variant, but the rows go into the caller's table.
		/// </summary>
		public bool GetHistoriqueBigBag(int IdBigBag, int IdArticle, int IdEtatBigBag, DateTime DateDeb, DateTime DateFin, DataTable Dt)
		{
			try
			{
				if (DtAHistBigBag == null)  InitHistBigBag();
				if(IdBigBag > 0) DtAHistBigBag.SelectCommand.Parameters["@IdBigBag"].Value = IdBigBag;
				else DtAHistBigBag.SelectCommand.Parameters["@IdBigBag"].Value = System.DBNull.Value;
				if(IdArticle > 0) DtAHistBigBag.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
				else DtAHistBigBag.SelectCommand.Parameters["@IdArticle"].Value = System.DBNull.Value;
				if(IdEtatBigBag > 0) DtAHistBigBag.SelectCommand.Parameters["@IdEtatBigBag"].Value = IdEtatBigBag;
				else DtAHistBigBag.SelectCommand.Parameters["@IdEtatBigBag"].Value = System.DBNull.Value;
				DtAHistBigBag.SelectCommand.Parameters["@DateDeb"].Value = DateDeb;
				DtAHistBigBag.SelectCommand.Parameters["@DateFin"].Value = DateFin;
				bErreurEnCours = false;
				// Dt is cleared only after all parameters are set, so a failure while setting them
				// leaves its rows in place.
				Dt.Clear();
				DtAHistBigBag.Fill(Dt);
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
				sProcedureEnCours = "GetHistoriqueBigBag(int IdBigBag,int IdArticle,int IdEtatBigBag,DateTime DateDeb,DateTime DateFin,DataTable Dt)";
			}
		}
		
		/// <summary>
		/// Inserts the new rows of DsGlobal's "HistoriqueBigBag" table through
		/// Ps_AddHistoriqueBigBag.
		/// </summary>
		public bool MAJHistoriqueBigBag()
		{
			try
			{
				if(DtAHistBigBag == null) InitHistBigBag();
				bErreurEnCours = false;
				// Each added row sends IdBigBag, IdEtatBigBag, IdUtilisateur and Commentaire from
				// its columns, and on success its state becomes Unchanged.
				DtAHistBigBag.Update(DsGlobal, "HistoriqueBigBag");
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
				sProcedureEnCours = "MAJHistoriqueBigBag()";
			}
		}

		/// <summary>
		/// Inserts the new rows of a caller-held history table.
		/// </summary>
		public bool MAJHistoriqueBigBag(DataTable Dt)
		{
			try
			{
				if(DtAHistBigBag == null) InitHistBigBag();
				bErreurEnCours = false;
				// Only added rows can succeed here; a changed or deleted row makes Update throw,
				// and this method then returns false.
				DtAHistBigBag.Update(Dt);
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
				sProcedureEnCours = "MAJHistoriqueBigBag(DataTable Dt)";
			}
		}
	}
}
