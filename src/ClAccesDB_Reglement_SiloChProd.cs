/*
 * Reads and saves payments, payment detail lines, payment VAT amounts, waste categories, update
 * servers, silos and silo links through stored procedures, and reads weighing directions. Each
 * entity has an SqlDataAdapter field that is built on first use by its Init method and then
 * reused, with every command bound to the shared Connect connection. Get methods fill a DataTable,
 * by default the matching table of DsGlobal, and MAJ methods push that table's pending row changes
 * back with the adapter's insert, update and delete commands. No method throws: each catches any
 * exception, stores its text in sTextErreurEnCours, sets bErreurEnCours and returns false, and
 * every method with a try block records its own signature in sProcedureEnCours, whether it
 * succeeds or fails. These three fields are shared by all methods, so they describe only the most
 * recent call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace AccesDBWeldefen
{
	public partial class ClAccesDB
	{
		// REGLEMENTS
		//-----------
		private void InitReglement()
		{
			// A new adapter is built only when DtAReglement is null, so later calls reuse these
			// commands and the parameter values left on them by the last call.
			DtAReglement = new SqlDataAdapter();
			DtAReglement.SelectCommand = new SqlCommand();
			DtAReglement.SelectCommand.Connection = Connect;
			DtAReglement.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAReglement.SelectCommand.CommandText = "Ps_GetReglement";
			// This filter has no source column because it is set by hand before each Fill, not
			// read from a row.
			DtAReglement.SelectCommand.Parameters.Add("@IdReglement", SqlDbType.Int, 4);
			DtAReglement.InsertCommand = new SqlCommand();
			DtAReglement.InsertCommand.Connection = Connect;
			DtAReglement.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtAReglement.InsertCommand.CommandText = "Ps_AddReglement";
			// The insert sends only IdOperation and MntHT from the row, so whatever IdReglement a
			// new row holds is not passed to Ps_AddReglement.
			DtAReglement.InsertCommand.Parameters.Add("@IdOperation", SqlDbType.Int, 4, "IdOperation");
			DtAReglement.InsertCommand.Parameters.Add("@MntHT", SqlDbType.Decimal, 8, "MntHT");
			DtAReglement.UpdateCommand = new SqlCommand();
			DtAReglement.UpdateCommand.Connection = Connect;
			DtAReglement.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtAReglement.UpdateCommand.CommandText = "Ps_ModifReglement";
			// Updates are keyed by the row's IdReglement, and MntHT is the only other value sent,
			// so edits to other columns of a modified row reach the database only if the procedure
			// derives them.
			DtAReglement.UpdateCommand.Parameters.Add("@IdReglement", SqlDbType.Int, 4, "IdReglement");
			DtAReglement.UpdateCommand.Parameters.Add("@MntHT", SqlDbType.Decimal, 8, "MntHT");
			DtAReglement.DeleteCommand = new SqlCommand();
			DtAReglement.DeleteCommand.Connection = Connect;
			DtAReglement.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAReglement.DeleteCommand.CommandText = "Ps_SuppReglement";
			DtAReglement.DeleteCommand.Parameters.Add("@IdReglement", SqlDbType.Int, 4, "IdReglement");
		}

		/// <summary>
		/// Fills the shared "Reglement" table of DsGlobal.
		/// </summary>
		public bool GetReglement(int IdReglement, bool ClearBeforeFill)
		{
			// Targets DsGlobal's "Reglement" table; if DsGlobal has no such table the indexer
			// yields null, and with ClearBeforeFill true the Clear call then throws inside the
			// callee and the call returns false.
			return (GetReglement(IdReglement, DsGlobal.Tables["Reglement"], ClearBeforeFill));
		}

		public bool GetReglement(int IdReglement, System.Data.DataTable Dt, bool ClearBeforeFill)
		{
			try
			{
				// Lazy set-up means the first Get or MAJ call, whichever comes first, builds the
				// adapter.
				if (DtAReglement == null)
				    InitReglement();
				// The flag is reset before any work so that a successful call always leaves it
				// false, even after an earlier failure.
				bErreurEnCours = false;
				// With ClearBeforeFill false, Fill adds the rows to those already in Dt; if Dt has
				// a primary key, rows with a matching key are refreshed instead of duplicated.
				if (ClearBeforeFill)
				    Dt.Clear();
				// Any id of 0 or below sends NULL instead of a value, e.g. 7 sends 7 while 0 or -3
				// both send NULL; which rows NULL selects is decided by Ps_GetReglement.
				if (IdReglement > 0)
				    DtAReglement.SelectCommand.Parameters["@IdReglement"].Value = IdReglement;
				else
				    DtAReglement.SelectCommand.Parameters["@IdReglement"].Value = System.DBNull.Value;
				DtAReglement.Fill(Dt);
				return true;
			}
			catch (System.Exception except)
			{
				// except.ToString() keeps the exception type, message and stack trace, not just
				// the message.
				sTextErreurEnCours = except.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				// Runs after the catch block too, so sProcedureEnCours names this overload whether
				// the call succeeded or failed.
				sProcedureEnCours = "GetReglement(int IdReglement, DataTable Dt, bool ClearBeforeFill)";
			}
		}

		public bool MAJReglement()
		{
			// Saves DsGlobal's "Reglement" table; the outer wrapper does not set sProcedureEnCours
			// itself, so the recorded name is always that of the DataTable overload.
			return (MAJReglement(DsGlobal.Tables["Reglement"]));
		}

		public bool MAJReglement(System.Data.DataTable Dt)
		{
			try
			{
				if (DtAReglement == null)
				    InitReglement();
				bErreurEnCours = false;
				// Update sends each added row through Ps_AddReglement, each modified row through
				// Ps_ModifReglement and each deleted row through Ps_SuppReglement, then accepts
				// the changes row by row; if one row fails, rows already sent stay written and the
				// method returns false.
				DtAReglement.Update(Dt);
				return true;
			}
			catch (System.Exception except)
			{
				sTextErreurEnCours = except.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJReglement(DataTable Dt)";
			}
		}

		// REGLEMENTS DETAIL
		//------------------
		private void InitReglementDetail()
		{
			// Same lazy, shared-connection pattern as the payment adapter, with a second filter
			// for a single detail line.
			DtAReglementDetail = new SqlDataAdapter();
			DtAReglementDetail.SelectCommand = new SqlCommand();
			DtAReglementDetail.SelectCommand.Connection = Connect;
			DtAReglementDetail.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAReglementDetail.SelectCommand.CommandText = "Ps_GetReglementDetail";
			DtAReglementDetail.SelectCommand.Parameters.Add("@IdReglement", SqlDbType.Int, 4);
			// Both filters are set on every call, so a value from one call never carries over to
			// the next.
			DtAReglementDetail.SelectCommand.Parameters.Add("@IdReglDetail", SqlDbType.Int, 4);
			DtAReglementDetail.InsertCommand = new SqlCommand();
			DtAReglementDetail.InsertCommand.Connection = Connect;
			DtAReglementDetail.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtAReglementDetail.InsertCommand.CommandText = "Ps_AddReglementDetail";
			// Each detail row sends its parent IdReglement, so rows must already hold the id of
			// their payment when MAJReglementDetail runs.
			DtAReglementDetail.InsertCommand.Parameters.Add("@IdReglement", SqlDbType.Int, 4, "IdReglement");
			DtAReglementDetail.InsertCommand.Parameters.Add("@IdOperation", SqlDbType.Int, 4, "IdOperation");
			DtAReglementDetail.InsertCommand.Parameters.Add("@MontantRegle", SqlDbType.Decimal, 8, "MontantRegle");
			DtAReglementDetail.UpdateCommand = new SqlCommand();
			DtAReglementDetail.UpdateCommand.Connection = Connect;
			DtAReglementDetail.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtAReglementDetail.UpdateCommand.CommandText = "Ps_ModifReglementDetail";
			// Updates are keyed by IdReglDetail and change only MontantRegle.
			DtAReglementDetail.UpdateCommand.Parameters.Add("@IdReglDetail", SqlDbType.Int, 4, "IdReglDetail");
			DtAReglementDetail.UpdateCommand.Parameters.Add("@MontantRegle", SqlDbType.Decimal, 8, "MontantRegle");
			DtAReglementDetail.DeleteCommand = new SqlCommand();
			DtAReglementDetail.DeleteCommand.Connection = Connect;
			DtAReglementDetail.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAReglementDetail.DeleteCommand.CommandText = "Ps_SuppReglementDetail";
			DtAReglementDetail.DeleteCommand.Parameters.Add("@IdReglDetail", SqlDbType.Int, 4, "IdReglDetail");
		}

		public bool GetReglementDetail(int IdReglement)
		{
			return (GetReglementDetail(IdReglement, DsGlobal.Tables["ReglementDetail"]));
		}

		public bool GetReglementDetail(int IdReglement, System.Data.DataTable Dt)
		{
			// Passes 0 for IdReglDetail, which becomes NULL, and always clears Dt first; e.g.
			// GetReglementDetail(12) ends up sending @IdReglement 12 and @IdReglDetail NULL into
			// DsGlobal's "ReglementDetail" table.
			return (GetReglementDetail(IdReglement, 0, Dt, true));
		}

		public bool GetReglementDetail(int IdReglement, int IdReglDetail, bool ClearBeforeFill)
		{
			return (GetReglementDetail(IdReglement, IdReglDetail, DsGlobal.Tables["ReglementDetail"], ClearBeforeFill));
		}

		public bool GetReglementDetail(int IdReglement, int IdReglDetail, System.Data.DataTable Dt, bool ClearBeforeFill)
		{
			try
			{
				if (DtAReglementDetail == null)
				    InitReglementDetail();
				bErreurEnCours = false;
				if (ClearBeforeFill)
				    Dt.Clear();
				// Each id is mapped separately, so GetReglementDetail(0, 5, ...) sends
				// @IdReglement NULL and @IdReglDetail 5.
				if (IdReglement > 0)
				    DtAReglementDetail.SelectCommand.Parameters["@IdReglement"].Value = IdReglement;
				else
				    DtAReglementDetail.SelectCommand.Parameters["@IdReglement"].Value = System.DBNull.Value;
				if (IdReglDetail > 0)
				    DtAReglementDetail.SelectCommand.Parameters["@IdReglDetail"].Value = IdReglDetail;
				else
				    DtAReglementDetail.SelectCommand.Parameters["@IdReglDetail"].Value = System.DBNull.Value;
				DtAReglementDetail.Fill(Dt);
				return true;
			}
			catch (System.Exception except)
			{
				sTextErreurEnCours = except.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetReglementDetail(int IdReglement, int IdReglDetail, DataTable Dt, bool ClearBeforeFill)";
			}
		}

		public bool MAJReglementDetail()
		{
			return (MAJReglementDetail(DsGlobal.Tables["ReglementDetail"]));
		}

		public bool MAJReglementDetail(System.Data.DataTable Dt)
		{
			try
			{
				if (DtAReglementDetail == null)
				    InitReglementDetail();
				bErreurEnCours = false;
				// Added, modified and deleted detail rows go to Ps_AddReglementDetail,
				// Ps_ModifReglementDetail and Ps_SuppReglementDetail respectively.
				DtAReglementDetail.Update(Dt);
				return true;
			}
			catch (System.Exception except)
			{
				sTextErreurEnCours = except.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJReglementDetail(DataTable Dt)";
			}
		}

		// REGLEMENTS TVA
		//---------------
		private void InitReglementTVA()
		{
			// VAT rows are read by payment or by detail line, like detail rows, but are written
			// per detail line and VAT id pair.
			DtAReglementTVA = new SqlDataAdapter();
			DtAReglementTVA.SelectCommand = new SqlCommand();
			DtAReglementTVA.SelectCommand.Connection = Connect;
			DtAReglementTVA.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAReglementTVA.SelectCommand.CommandText = "Ps_GetReglementTVA";
			DtAReglementTVA.SelectCommand.Parameters.Add("@IdReglement", SqlDbType.Int, 4);
			DtAReglementTVA.SelectCommand.Parameters.Add("@IdReglDetail", SqlDbType.Int, 4);
			DtAReglementTVA.InsertCommand = new SqlCommand();
			DtAReglementTVA.InsertCommand.Connection = Connect;
			DtAReglementTVA.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtAReglementTVA.InsertCommand.CommandText = "Ps_AddReglementTVA";
			// An insert carries the detail line id, the VAT id and the amount, so a new VAT row
			// needs its IdReglDetail set before saving.
			DtAReglementTVA.InsertCommand.Parameters.Add("@IdReglDetail", SqlDbType.Int, 4, "IdReglDetail");
			DtAReglementTVA.InsertCommand.Parameters.Add("@IdTVA", SqlDbType.Int, 4, "IdTVA");
			DtAReglementTVA.InsertCommand.Parameters.Add("@MntTVA", SqlDbType.Decimal, 8, "MntTVA");
			DtAReglementTVA.UpdateCommand = new SqlCommand();
			DtAReglementTVA.UpdateCommand.Connection = Connect;
			DtAReglementTVA.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtAReglementTVA.UpdateCommand.CommandText = "Ps_ModifReglementTVA";
			// The pair IdReglDetail and IdTVA picks the row to change; both parameters read the
			// row's current values, so an edited IdTVA reaches Ps_ModifReglementTVA as the new
			// value, not the old one.
			DtAReglementTVA.UpdateCommand.Parameters.Add("@IdReglDetail", SqlDbType.Int, 4, "IdReglDetail");
			DtAReglementTVA.UpdateCommand.Parameters.Add("@IdTVA", SqlDbType.Int, 4, "IdTVA");
			DtAReglementTVA.UpdateCommand.Parameters.Add("@MntTVA", SqlDbType.Decimal, 8, "MntTVA");
			DtAReglementTVA.DeleteCommand = new SqlCommand();
			DtAReglementTVA.DeleteCommand.Connection = Connect;
			DtAReglementTVA.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAReglementTVA.DeleteCommand.CommandText = "Ps_SuppReglementTVA";
			// Deletion also needs both ids, matching the pair used by the update command.
			DtAReglementTVA.DeleteCommand.Parameters.Add("@IdReglDetail", SqlDbType.Int, 4, "IdReglDetail");
			DtAReglementTVA.DeleteCommand.Parameters.Add("@IdTVA", SqlDbType.Int, 4, "IdTVA");
		}

		public bool GetReglementTVA(int IdReglement)
		{
			return (GetReglementTVA(IdReglement, DsGlobal.Tables["ReglementTVA"]));
		}

		public bool GetReglementTVA(int IdReglement, System.Data.DataTable Dt)
		{
			// Like the detail overload, this sends NULL for IdReglDetail and always clears Dt
			// before filling.
			return (GetReglementTVA(IdReglement, 0, Dt, true));
		}

		public bool GetReglementTVA(int IdReglement, int IdReglDetail, bool ClearBeforeFill)
		{
			return (GetReglementTVA(IdReglement, IdReglDetail, DsGlobal.Tables["ReglementTVA"], ClearBeforeFill));
		}

		public bool GetReglementTVA(int IdReglement, int IdReglDetail, System.Data.DataTable Dt, bool ClearBeforeFill)
		{
			try
			{
				if (DtAReglementTVA == null)
				    InitReglementTVA();
				bErreurEnCours = false;
				if (ClearBeforeFill)
				    Dt.Clear();
				// Ids of 0 or below become NULL, so GetReglementTVA(0, 0, Dt, true) calls the
				// procedure with both filters NULL.
				if (IdReglement > 0)
				    DtAReglementTVA.SelectCommand.Parameters["@IdReglement"].Value = IdReglement;
				else
				    DtAReglementTVA.SelectCommand.Parameters["@IdReglement"].Value = System.DBNull.Value;
				if (IdReglDetail > 0)
				    DtAReglementTVA.SelectCommand.Parameters["@IdReglDetail"].Value = IdReglDetail;
				else
				    DtAReglementTVA.SelectCommand.Parameters["@IdReglDetail"].Value = System.DBNull.Value;
				DtAReglementTVA.Fill(Dt);
				return true;
			}
			catch (System.Exception except)
			{
				sTextErreurEnCours = except.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetReglementTVA(int IdReglement, int IdReglDetail, DataTable Dt, bool ClearBeforeFill)";
			}
		}

		public bool MAJReglementTVA()
		{
			return (MAJReglementTVA(DsGlobal.Tables["ReglementTVA"]));
		}

		public bool MAJReglementTVA(System.Data.DataTable Dt)
		{
			try
			{
				if (DtAReglementTVA == null)
				    InitReglementTVA();
				bErreurEnCours = false;
				// Rows are routed by state to Ps_AddReglementTVA, Ps_ModifReglementTVA or
				// Ps_SuppReglementTVA.
				DtAReglementTVA.Update(Dt);
				return true;
			}
			catch (System.Exception except)
			{
				sTextErreurEnCours = except.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJReglementTVA(DataTable Dt)";
			}
		}

		// RUBRIQUE DECHETS
		//-----------------
		private void InitRubDechet()
		{
			// The select has no parameters, so each read asks Ps_GetRubriqueDechet for its full
			// result.
			DtARubDechet = new SqlDataAdapter();
			DtARubDechet.SelectCommand = new SqlCommand();
			DtARubDechet.SelectCommand.Connection = Connect;
			DtARubDechet.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtARubDechet.SelectCommand.CommandText = "Ps_GetRubriqueDechet";
			DtARubDechet.InsertCommand = new SqlCommand();
			DtARubDechet.InsertCommand.Connection = Connect;
			DtARubDechet.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtARubDechet.InsertCommand.CommandText = "Ps_AddRubriqueDechet";
			// Insert sends label, order number and comment but no IdRubDechet; update adds the
			// IdRubDechet key.
			DtARubDechet.InsertCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
			DtARubDechet.InsertCommand.Parameters.Add("@NumOrdreRubDechet", SqlDbType.Int, 4, "NumOrdreRubDechet");
			DtARubDechet.InsertCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 255, "Commentaire");
			DtARubDechet.UpdateCommand = new SqlCommand();
			DtARubDechet.UpdateCommand.Connection = Connect;
			DtARubDechet.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtARubDechet.UpdateCommand.CommandText = "Ps_ModifRubriqueDechet";
			DtARubDechet.UpdateCommand.Parameters.Add("@IdRubDechet", SqlDbType.Int, 4, "IdRubDechet");
			DtARubDechet.UpdateCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
			DtARubDechet.UpdateCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 255, "Commentaire");
			DtARubDechet.UpdateCommand.Parameters.Add("@NumOrdreRubDechet", SqlDbType.Int, 4, "NumOrdreRubDechet");
			DtARubDechet.DeleteCommand = new SqlCommand();
			DtARubDechet.DeleteCommand.Connection = Connect;
			DtARubDechet.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtARubDechet.DeleteCommand.CommandText = "Ps_SuppRubriqueDechet";
			DtARubDechet.DeleteCommand.Parameters.Add("@IdRubDechet", SqlDbType.Int, 4, "IdRubDechet");
		}

		public bool GetRubriqueDechet()
		{
			return (GetRubriqueDechet(DsGlobal.Tables["RubriqueDechet"]));
		}

		public bool GetRubriqueDechet(System.Data.DataTable Dt)
		{
			try
			{
				if (DtARubDechet == null)
				    InitRubDechet();
				bErreurEnCours = false;
				// Unlike the payment reads, this one always clears Dt, so the table holds only the
				// latest result.
				Dt.Clear();
				DtARubDechet.Fill(Dt);
				return true;
			}
			catch (System.Exception except)
			{
				sTextErreurEnCours = except.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetRubriqueDechet(DataTable Dt)";
			}
		}

		public bool MAJRubriqueDechet()
		{
			return (MAJRubriqueDechet(DsGlobal.Tables["RubriqueDechet"]));
		}

		public bool MAJRubriqueDechet(System.Data.DataTable Dt)
		{
			try
			{
				if (DtARubDechet == null)
				    InitRubDechet();
				bErreurEnCours = false;
				// Added, modified and deleted rows go to Ps_AddRubriqueDechet,
				// Ps_ModifRubriqueDechet and Ps_SuppRubriqueDechet.
				DtARubDechet.Update(Dt);
				return true;
			}
			catch (System.Exception except)
			{
				sTextErreurEnCours = except.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJRubriqueDechet(DataTable Dt)";
			}
		}

		// SERVEURS MAJ
		//-------------
		private void InitServerMAJ()
		{
			// Server rows use the columns IdSrvMAJ and NomSrvMAJ, which feed parameters with other
			// names.
			DtAServerMAJ = new SqlDataAdapter();
			DtAServerMAJ.SelectCommand = new SqlCommand();
			DtAServerMAJ.SelectCommand.Connection = Connect;
			DtAServerMAJ.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAServerMAJ.SelectCommand.CommandText = "Ps_GetServerMAJ";
			DtAServerMAJ.InsertCommand = new SqlCommand();
			DtAServerMAJ.InsertCommand.Connection = Connect;
			DtAServerMAJ.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtAServerMAJ.InsertCommand.CommandText = "Ps_AddServerMAJ";
			// Unlike payments, the caller supplies the server id on insert, so the row must hold
			// its IdSrvMAJ before MAJServerMAJ runs.
			DtAServerMAJ.InsertCommand.Parameters.Add("@IdServerMAJ", SqlDbType.Int, 4, "IdSrvMAJ");
			// The procedure's @Libelle parameter takes the row's NomSrvMAJ column.
			DtAServerMAJ.InsertCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "NomSrvMAJ");
			DtAServerMAJ.UpdateCommand = new SqlCommand();
			DtAServerMAJ.UpdateCommand.Connection = Connect;
			DtAServerMAJ.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtAServerMAJ.UpdateCommand.CommandText = "Ps_ModifServerMAJ";
			// Updates are keyed by IdSrvMAJ and can change only the name.
			DtAServerMAJ.UpdateCommand.Parameters.Add("@IdServerMAJ", SqlDbType.Int, 4, "IdSrvMAJ");
			DtAServerMAJ.UpdateCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "NomSrvMAJ");
			DtAServerMAJ.DeleteCommand = new SqlCommand();
			DtAServerMAJ.DeleteCommand.Connection = Connect;
			DtAServerMAJ.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAServerMAJ.DeleteCommand.CommandText = "Ps_SuppServerMAJ";
			DtAServerMAJ.DeleteCommand.Parameters.Add("@IdServerMAJ", SqlDbType.Int, 4, "IdSrvMAJ");
		}

		public bool GetServerMAJ()
		{
			return (GetServerMAJ(DsGlobal.Tables["ServerMAJ"]));
		}

		public bool GetServerMAJ(System.Data.DataTable Dt)
		{
			try
			{
				if (DtAServerMAJ == null)
				    InitServerMAJ();
				bErreurEnCours = false;
				// Always cleared first, so repeated reads do not pile up rows.
				Dt.Clear();
				DtAServerMAJ.Fill(Dt);
				return true;
			}
			catch (System.Exception except)
			{
				sTextErreurEnCours = except.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetServerMAJ(DataTable Dt)";
			}
		}

		public bool MAJServerMAJ()
		{
			return (MAJServerMAJ(DsGlobal.Tables["ServerMAJ"]));
		}

		public bool MAJServerMAJ(System.Data.DataTable Dt)
		{
			try
			{
				if (DtAServerMAJ == null)
				    InitServerMAJ();
				bErreurEnCours = false;
				// Each pending server row is sent through the add, modify or delete procedure
				// according to its row state.
				DtAServerMAJ.Update(Dt);
				return true;
			}
			catch (System.Exception except)
			{
				sTextErreurEnCours = except.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJServerMAJ(DataTable Dt)";
			}
		}

		// SENS PESEE
		//-----------
		private void InitSensPesee()
		{
			// Only a select command is built, so weighing directions can be read here but this
			// adapter has no commands to write them.
			DtASensPesee = new SqlDataAdapter();
			DtASensPesee.SelectCommand = new SqlCommand();
			DtASensPesee.SelectCommand.Connection = Connect;
			DtASensPesee.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtASensPesee.SelectCommand.CommandText = "Ps_GetSensPesee";
		}

		public bool GetSensPesee()
		{
			return (GetSensPesee(DsGlobal.Tables["SensPesee"]));
		}

		public bool GetSensPesee(System.Data.DataTable Dt)
		{
			try
			{
				if (DtASensPesee == null)
				    InitSensPesee();
				bErreurEnCours = false;
				// Dt is emptied on every call before Ps_GetSensPesee's rows are added.
				Dt.Clear();
				DtASensPesee.Fill(Dt);
				return true;
			}
			catch (System.Exception except)
			{
				sTextErreurEnCours = except.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetSensPesee(DataTable Dt)";
			}
		}

		// SILO
		//-----
		private void InitSilo()
		{
			// The select declares @IdSilo and @IdChaineProd, but both GetSilo overloads assign
			// only @IdSilo.
			DtASilo = new SqlDataAdapter();
			DtASilo.SelectCommand = new SqlCommand();
			DtASilo.SelectCommand.Connection = Connect;
			DtASilo.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtASilo.SelectCommand.CommandText = "Ps_GetSilo";
			DtASilo.SelectCommand.Parameters.Add("@IdSilo", SqlDbType.Int, 4);
			DtASilo.SelectCommand.Parameters.Add("@IdChaineProd", SqlDbType.Int, 4);
			DtASilo.InsertCommand = new SqlCommand();
			DtASilo.InsertCommand.Connection = Connect;
			DtASilo.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtASilo.InsertCommand.CommandText = "Ps_AddSilo";
			// As with servers, the silo id comes from the row on insert, so IdSilo must be set
			// before MAJSilo runs.
			DtASilo.InsertCommand.Parameters.Add("@IdSilo", SqlDbType.Int, 4, "IdSilo");
			DtASilo.InsertCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
			DtASilo.UpdateCommand = new SqlCommand();
			DtASilo.UpdateCommand.Connection = Connect;
			DtASilo.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtASilo.UpdateCommand.CommandText = "Ps_ModifSilo";
			DtASilo.UpdateCommand.Parameters.Add("@IdSilo", SqlDbType.Int, 4, "IdSilo");
			DtASilo.UpdateCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
			DtASilo.DeleteCommand = new SqlCommand();
			DtASilo.DeleteCommand.Connection = Connect;
			DtASilo.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtASilo.DeleteCommand.CommandText = "Ps_SuppSilo";
			DtASilo.DeleteCommand.Parameters.Add("@IdSilo", SqlDbType.Int, 4, "IdSilo");
		}

		public bool GetSilo(int IdSilo)
		{
			try
			{
				if (DtASilo == null)
				    InitSilo();
				bErreurEnCours = false;
				if (IdSilo > 0)
				    DtASilo.SelectCommand.Parameters["@IdSilo"].Value = IdSilo;
				else
				    DtASilo.SelectCommand.Parameters["@IdSilo"].Value = System.DBNull.Value;
				// Fill(DsGlobal, "Silo") writes into the DataSet table named "Silo"; clearing it
				// first keeps the result limited to this call.
				DsGlobal.Tables["Silo"].Clear();
				DtASilo.Fill(DsGlobal, "Silo");
				return true;
			}
			catch (System.Exception except)
			{
				sTextErreurEnCours = except.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetSilo(int IdSilo)";
			}
		}

		/// <summary>
		/// Same query as the single-argument overload but fills the caller's table, which is always
		/// cleared first.
		/// </summary>
		public bool GetSilo(int IdSilo, System.Data.DataTable Dt)
		{
			try
			{
				if (DtASilo == null)
				    InitSilo();
				bErreurEnCours = false;
				if (IdSilo > 0)
				    DtASilo.SelectCommand.Parameters["@IdSilo"].Value = IdSilo;
				else
				    DtASilo.SelectCommand.Parameters["@IdSilo"].Value = System.DBNull.Value;
				Dt.Clear();
				DtASilo.Fill(Dt);
				return true;
			}
			catch (System.Exception except)
			{
				sTextErreurEnCours = except.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetSilo(int IdSilo, DataTable Dt)";
			}
		}

		public bool MAJSilo()
		{
			// Saves DsGlobal's "Silo" table.
			return (MAJSilo(DsGlobal.Tables["Silo"]));
		}

		public bool MAJSilo(System.Data.DataTable Dt)
		{
			try
			{
				if (DtASilo == null)
				    InitSilo();
				bErreurEnCours = false;
				// Pending silo rows go to Ps_AddSilo, Ps_ModifSilo or Ps_SuppSilo according to
				// their state.
				DtASilo.Update(Dt);
				return true;
			}
			catch (System.Exception except)
			{
				sTextErreurEnCours = except.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJSilo(DataTable Dt)";
			}
		}

		// SILO CHAINE PROD
		//-----------------
		private void InitSiloChProd()
		{
			// Links between a silo and a production line are a pair of ids, added or removed as a
			// whole; no update command is set, so a modified link row passed to Update would make
			// the adapter throw.
			DtASiloChProd = new SqlDataAdapter();
			DtASiloChProd.SelectCommand = new SqlCommand();
			DtASiloChProd.SelectCommand.Connection = Connect;
			DtASiloChProd.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtASiloChProd.SelectCommand.CommandText = "Ps_GetSiloChaineProduction";
			DtASiloChProd.SelectCommand.Parameters.Add("@IdSilo", SqlDbType.Int, 4);
			DtASiloChProd.SelectCommand.Parameters.Add("@IdChaineProd", SqlDbType.Int, 4);
			DtASiloChProd.InsertCommand = new SqlCommand();
			DtASiloChProd.InsertCommand.Connection = Connect;
			DtASiloChProd.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtASiloChProd.InsertCommand.CommandText = "Ps_AddSiloChaineProduction";
			// Insert and delete both send the IdSilo and IdChaineProd pair, which identifies the
			// link.
			DtASiloChProd.InsertCommand.Parameters.Add("@IdSilo", SqlDbType.Int, 4, "IdSilo");
			DtASiloChProd.InsertCommand.Parameters.Add("@IdChaineProd", SqlDbType.Int, 4, "IdChaineProd");
			DtASiloChProd.DeleteCommand = new SqlCommand();
			DtASiloChProd.DeleteCommand.Connection = Connect;
			DtASiloChProd.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtASiloChProd.DeleteCommand.CommandText = "Ps_SuppSiloChaineProduction";
			DtASiloChProd.DeleteCommand.Parameters.Add("@IdSilo", SqlDbType.Int, 4, "IdSilo");
			DtASiloChProd.DeleteCommand.Parameters.Add("@IdChaineProd", SqlDbType.Int, 4, "IdChaineProd");
		}
	}
}
