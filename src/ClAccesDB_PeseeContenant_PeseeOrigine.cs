/*
 * Reads and saves the PeseeContenant, PeseeEnAttente, PeseeEnSortie, PeseeOrdreTransport, Pesee
 * and PeseeOrigine data through stored procedures, as one part of the partial ClAccesDB class.
 * Each group has its own SqlDataAdapter field, built on first use by its Init method and reused
 * after that. Get methods clear a DataTable and fill it, and MAJ methods send a table's pending
 * row changes back through the same adapter. All of them share the Connect connection and the
 * DsGlobal data set. They report failure through a false (or -1) return and the bErreurEnCours,
 * sTextErreurEnCours and sProcedureEnCours fields. Ids of 0 or less, and DateTime.MinValue, are
 * sent to the procedures as NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccesDBWeldefen
{

	public partial class ClAccesDB
	{
		/// <summary>
		/// Called only while DtAPeseeCont is null, from the first GetPeseeContenant or
		/// MAJPeseeContenant call. The adapter and its parameter collections then last as long as
		/// this object.
		/// </summary>
		private void InitPeseeContenant()
		{
			// SELECTCOMMAND
			DtAPeseeCont = new SqlDataAdapter();
			DtAPeseeCont.SelectCommand = new SqlCommand();
			// Every command of this adapter runs on the one class-wide connection.
			DtAPeseeCont.SelectCommand.Connection = Connect;
			DtAPeseeCont.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAPeseeCont.SelectCommand.CommandText = "Ps_GetPeseeContenant";
			// Select parameters have no source column. Their values are set by hand before each
			// Fill, because they are filters and not row data.
			DtAPeseeCont.SelectCommand.Parameters.Add("@IdPesee", SqlDbType.Int, 4);
			DtAPeseeCont.SelectCommand.Parameters.Add("@IdTypeContenant", SqlDbType.Int, 4);
			// INSERTCOMMAND
			DtAPeseeCont.InsertCommand = new SqlCommand();
			DtAPeseeCont.InsertCommand.Connection = Connect;
			DtAPeseeCont.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtAPeseeCont.InsertCommand.CommandText = "Ps_AddPeseeContenant";
			// Insert parameters name a source column, so on Update each added row supplies its own
			// values. Any table passed to MAJPeseeContenant needs columns named IdPesee,
			// IdTypeContenant, Quantite and Poids.
			DtAPeseeCont.InsertCommand.Parameters.Add("@IdPesee", SqlDbType.Int, 4, "IdPesee");
			DtAPeseeCont.InsertCommand.Parameters.Add("@IdTypeContenant", SqlDbType.Int, 4, "IdTypeContenant");
			DtAPeseeCont.InsertCommand.Parameters.Add("@Quantite", SqlDbType.Decimal, 8, "Quantite");
			DtAPeseeCont.InsertCommand.Parameters.Add("@Poids", SqlDbType.Decimal, 8, "Poids");
			// UPDATECOMMAND
			DtAPeseeCont.UpdateCommand = new SqlCommand();
			DtAPeseeCont.UpdateCommand.Connection = Connect;
			DtAPeseeCont.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtAPeseeCont.UpdateCommand.CommandText = "Ps_ModifPeseeContenant";
			// Each modified row sends these same four columns with their current values. No
			// original-version parameter is declared, so the key pair goes out as it now stands in
			// the row.
			DtAPeseeCont.UpdateCommand.Parameters.Add("@IdPesee", SqlDbType.Int, 4, "IdPesee");
			DtAPeseeCont.UpdateCommand.Parameters.Add("@IdTypeContenant", SqlDbType.Int, 4, "IdTypeContenant");
			DtAPeseeCont.UpdateCommand.Parameters.Add("@Quantite", SqlDbType.Decimal, 8, "Quantite");
			DtAPeseeCont.UpdateCommand.Parameters.Add("@Poids", SqlDbType.Decimal, 8, "Poids");
			// DELETECOMMAND
			DtAPeseeCont.DeleteCommand = new SqlCommand();
			DtAPeseeCont.DeleteCommand.Connection = Connect;
			DtAPeseeCont.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAPeseeCont.DeleteCommand.CommandText = "Ps_SuppPeseeContenant";
			// Deleted rows send only the IdPesee and IdTypeContenant pair.
			DtAPeseeCont.DeleteCommand.Parameters.Add("@IdPesee", SqlDbType.Int, 4, "IdPesee");
			DtAPeseeCont.DeleteCommand.Parameters.Add("@IdTypeContenant", SqlDbType.Int, 4, "IdTypeContenant");
		}

		/// <summary>
		/// Targets the shared DsGlobal table. If DsGlobal has no PeseeContenant table, Tables
		/// returns null, and the core overload ends in its catch and returns false.
		/// </summary>
		public bool GetPeseeContenant(int IdPesee)
		{
			return GetPeseeContenant(IdPesee, DsGlobal.Tables["PeseeContenant"]);
		}

		public bool GetPeseeContenant(int IdPesee, DataTable Dt)
		{
			// The 0 type becomes NULL at the mapping below, so no type filter is sent.
			return GetPeseeContenant(IdPesee, 0, Dt);
		}

		public bool GetPeseeContenant(int IdPesee, int IdContenant)
		{
			// IdContenant is passed in the IdTypeContenant position and follows the same rule: 0
			// or less means no filter.
			return GetPeseeContenant(IdPesee, IdContenant, DsGlobal.Tables["PeseeContenant"]);
		}

		public bool GetPeseeContenant(int IdPesee, int IdTypeContenant, DataTable Dt)
		{
			try
			{
				//Execution de la procédure
				if (DtAPeseeCont == null) InitPeseeContenant();
				bErreurEnCours = false;
				// Fill adds to the rows a table already holds, or updates rows that match a
				// primary key. Clearing first makes Dt hold only this result.
				Dt.Clear();

				// Both branches assign a value because the parameter objects stay in the adapter
				// between calls, and a value left from an earlier call would otherwise be reused.
				// Example: GetPeseeContenant(12, 0, dt) sends @IdPesee = 12 and @IdTypeContenant =
				// NULL.
				if (IdPesee > 0) DtAPeseeCont.SelectCommand.Parameters["@IdPesee"].Value = IdPesee; else DtAPeseeCont.SelectCommand.Parameters["@IdPesee"].Value = DBNull.Value;
				if (IdTypeContenant > 0) DtAPeseeCont.SelectCommand.Parameters["@IdTypeContenant"].Value = IdTypeContenant; else DtAPeseeCont.SelectCommand.Parameters["@IdTypeContenant"].Value = DBNull.Value;

				// Fill opens the connection when it is closed and closes it again afterwards; a
				// connection that was already open is left open.
				DtAPeseeCont.Fill(Dt);
				return true;
			}
			catch (Exception ex)
			{
				//Trace les erreurs
				sTextErreurEnCours = ex.ToString();
				// Any exception is caught here, including a null Dt, so callers must test the bool
				// or bErreurEnCours instead of relying on a throw.
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				// Runs on success too, so after every call sProcedureEnCours names the last method
				// entered, not only a failing one.
				sProcedureEnCours = "GetPeseeContenant(int IdPesee, int IdTypeContenant, DataTable Dt)";
			}
		}

		public bool MAJPeseeContenant()
		{
			return MAJPeseeContenant(DsGlobal.Tables["PeseeContenant"]);
		}

		/// <summary>
		/// Update runs the insert, update or delete command for each row according to its RowState
		/// and accepts the changes of each row that succeeds. On the first failing row it stops,
		/// later rows keep their pending state, and false is returned. Rows already written are not
		/// undone by this method.
		/// </summary>
		public bool MAJPeseeContenant(DataTable Dt)
		{
			try
			{
				//Execution de la procédure
				if (DtAPeseeCont == null) InitPeseeContenant();
				bErreurEnCours = false;
				DtAPeseeCont.Update(Dt);
				return true;
			}
			catch (Exception ex)
			{
				//Trace les erreurs
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJPeseeContenant(DataTable Dt)";
			}
		}

		/// <summary>
		/// This adapter has only a select command and no parameters, so its lists can be read but
		/// not saved through it.
		/// </summary>
		private void InitPeseeEnAttente()
		{
			// SELECTCOMMAND
			DtAPeseeEnAttente = new SqlDataAdapter();
			DtAPeseeEnAttente.SelectCommand = new SqlCommand();
			DtAPeseeEnAttente.SelectCommand.Connection = Connect;
			DtAPeseeEnAttente.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAPeseeEnAttente.SelectCommand.CommandText = "Ps_GetPeseeEnAttente";
		}

		/// <summary>
		/// Fill(DsGlobal, name) could create a missing table, but the Clear before it needs the
		/// PeseeEnAttente table to exist already. If it is missing, the null reference ends in the
		/// catch and the method returns false.
		/// </summary>
		public bool GetPeseeEnAttente()
		{
			try
			{
				//Execution de la procédure
				if (DtAPeseeEnAttente == null) InitPeseeEnAttente();
				bErreurEnCours = false;
				DsGlobal.Tables["PeseeEnAttente"].Clear();
				DtAPeseeEnAttente.Fill(DsGlobal, "PeseeEnAttente");
				return true;
			}
			catch (Exception ex)
			{
				//Trace les erreurs
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetPeseeEnAttente()";
			}
		}

		/// <summary>
		/// Same query into a caller-owned table. It is cleared first, so rows from earlier fills do
		/// not remain.
		/// </summary>
		public bool GetPeseeEnAttente(DataTable Dt)
		{
			try
			{
				//Execution de la procédure
				if (DtAPeseeEnAttente == null) InitPeseeEnAttente();
				bErreurEnCours = false;
				Dt.Clear();
				DtAPeseeEnAttente.Fill(Dt);
				return true;
			}
			catch (Exception ex)
			{
				//Trace les erreurs
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetPeseeEnAttente(DataTable Dt)";
			}
		}

		/// <summary>
		/// Same shape as the PeseeEnAttente adapter: one parameterless select, no write commands.
		/// </summary>
		private void InitPeseeEnSortie()
		{
			// SELECTCOMMAND
			DtAPeseeEnSortie = new SqlDataAdapter();
			DtAPeseeEnSortie.SelectCommand = new SqlCommand();
			DtAPeseeEnSortie.SelectCommand.Connection = Connect;
			DtAPeseeEnSortie.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAPeseeEnSortie.SelectCommand.CommandText = "Ps_GetPeseeEnSortie";
		}

		/// <summary>
		/// Refreshes the DsGlobal table PeseeEnSortie. The table must already exist, since Clear
		/// runs before Fill.
		/// </summary>
		public bool GetPeseeEnSortie()
		{
			try
			{
				//Execution de la procédure
				if (DtAPeseeEnSortie == null) InitPeseeEnSortie();
				bErreurEnCours = false;
				DsGlobal.Tables["PeseeEnSortie"].Clear();
				DtAPeseeEnSortie.Fill(DsGlobal, "PeseeEnSortie");
				return true;
			}
			catch (Exception ex)
			{
				//Trace les erreurs
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetPeseeEnSortie()";
			}
		}

		/// <summary>
		/// Caller-owned table variant. A null Dt fails at Clear and returns false.
		/// </summary>
		public bool GetPeseeEnSortie(DataTable Dt)
		{
			try
			{
				//Execution de la procédure
				if (DtAPeseeEnSortie == null) InitPeseeEnSortie();
				bErreurEnCours = false;
				Dt.Clear();
				DtAPeseeEnSortie.Fill(Dt);
				return true;
			}
			catch (Exception ex)
			{
				//Trace les erreurs
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetPeseeEnSortie(DataTable Dt)";
			}
		}

		/// <summary>
		/// Only insert and delete commands are built here. MAJPeseeOrdreTransport can therefore
		/// save added and deleted rows, while a modified row makes Update throw, which the caller
		/// sees as false.
		/// </summary>
		private void InitPeseeOrdreTransport()
		{
			// SELECTCOMMAND
			DtAPeseeOrdreTransport = new SqlDataAdapter();
			DtAPeseeOrdreTransport.SelectCommand = new SqlCommand();
			DtAPeseeOrdreTransport.SelectCommand.Connection = Connect;
			DtAPeseeOrdreTransport.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAPeseeOrdreTransport.SelectCommand.CommandText = "Ps_GetPeseeOrdreTransport";
			DtAPeseeOrdreTransport.SelectCommand.Parameters.Add("@IdPesee", SqlDbType.Int, 4);
			DtAPeseeOrdreTransport.SelectCommand.Parameters.Add("@IdOT", SqlDbType.Int, 4);
			// INSERTCOMMAND
			DtAPeseeOrdreTransport.InsertCommand = new SqlCommand();
			DtAPeseeOrdreTransport.InsertCommand.Connection = Connect;
			DtAPeseeOrdreTransport.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtAPeseeOrdreTransport.InsertCommand.CommandText = "Ps_AddPeseeOrdreTransport";
			DtAPeseeOrdreTransport.InsertCommand.Parameters.Add("@IdPesee", SqlDbType.Int, 4, "IdPesee");
			DtAPeseeOrdreTransport.InsertCommand.Parameters.Add("@IdOT", SqlDbType.Int, 4, "IdOT");
			// DELETECOMMAND
			DtAPeseeOrdreTransport.DeleteCommand = new SqlCommand();
			DtAPeseeOrdreTransport.DeleteCommand.Connection = Connect;
			DtAPeseeOrdreTransport.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAPeseeOrdreTransport.DeleteCommand.CommandText = "Ps_SuppPeseeOrdreTransport";
			DtAPeseeOrdreTransport.DeleteCommand.Parameters.Add("@IdPesee", SqlDbType.Int, 4, "IdPesee");
			DtAPeseeOrdreTransport.DeleteCommand.Parameters.Add("@IdOT", SqlDbType.Int, 4, "IdOT");
		}

		public bool GetPeseeOrdreTransport(int IdPesee, int IdOT)
		{
			// Fills the shared DsGlobal table PeseeOrdreTransport with the same filters.
			return GetPeseeOrdreTransport(IdPesee, IdOT, DsGlobal.Tables["PeseeOrdreTransport"]);
		}

		public bool GetPeseeOrdreTransport(int IdPesee, int IdOT, DataTable Dt)
		{
			try
			{
				//Execution de la procédure
				if (DtAPeseeOrdreTransport == null) InitPeseeOrdreTransport();
				bErreurEnCours = false;
				Dt.Clear();
				// Example: GetPeseeOrdreTransport(0, 7, dt) sends @IdPesee = NULL and @IdOT = 7;
				// passing 0 for both sends two NULLs.
				if (IdPesee > 0) DtAPeseeOrdreTransport.SelectCommand.Parameters["@IdPesee"].Value = IdPesee; else DtAPeseeOrdreTransport.SelectCommand.Parameters["@IdPesee"].Value = DBNull.Value;
				if (IdOT > 0) DtAPeseeOrdreTransport.SelectCommand.Parameters["@IdOT"].Value = IdOT; else DtAPeseeOrdreTransport.SelectCommand.Parameters["@IdOT"].Value = DBNull.Value;
				DtAPeseeOrdreTransport.Fill(Dt);
				return true;
			}
			catch (Exception ex)
			{
				//Trace les erreurs
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetPeseeOrdreTransport(int IdPesee, int IdOT, DataTable Dt)";
			}
		}

		public bool MAJPeseeOrdreTransport()
		{
			// Saves the pending rows of the shared DsGlobal table PeseeOrdreTransport.
			return MAJPeseeOrdreTransport(DsGlobal.Tables["PeseeOrdreTransport"]);
		}

		public bool MAJPeseeOrdreTransport(DataTable Dt)
		{
			try
			{
				//Execution de la procédure
				if (DtAPeseeOrdreTransport == null) InitPeseeOrdreTransport();
				bErreurEnCours = false;
				// Rows must carry IdPesee and IdOT columns, which both write commands read.
				DtAPeseeOrdreTransport.Update(Dt);
				return true;
			}
			catch (Exception ex)
			{
				//Trace les erreurs
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJPesee(DataTable Dt)";
			}
		}

		/// <summary>
		/// One adapter with ten optional criteria serves both GetPesee families. Because its
		/// parameters persist, every GetPesee call sets all ten before Fill.
		/// </summary>
		private void InitPeseeRech()
		{
			// SELECTCOMMAND
			DtAPeseeRech = new SqlDataAdapter();
			DtAPeseeRech.SelectCommand = new SqlCommand();
			DtAPeseeRech.SelectCommand.Connection = Connect;
			DtAPeseeRech.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAPeseeRech.SelectCommand.CommandText = "Ps_GetPeseeRech";
			DtAPeseeRech.SelectCommand.Parameters.Add("@IdTypePesee", SqlDbType.Int, 4);
			DtAPeseeRech.SelectCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4);
			DtAPeseeRech.SelectCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4);
			DtAPeseeRech.SelectCommand.Parameters.Add("@IdUtilisateur", SqlDbType.Int, 4);
			DtAPeseeRech.SelectCommand.Parameters.Add("@IdRevendeur", SqlDbType.Int, 4);
			DtAPeseeRech.SelectCommand.Parameters.Add("@IdTiersPayant", SqlDbType.Int, 4);
			DtAPeseeRech.SelectCommand.Parameters.Add("@IdComposition", SqlDbType.Int, 4);
			DtAPeseeRech.SelectCommand.Parameters.Add("@DateDebut", SqlDbType.DateTime, 8);
			DtAPeseeRech.SelectCommand.Parameters.Add("@DateFin", SqlDbType.DateTime, 8);
			DtAPeseeRech.SelectCommand.Parameters.Add("@IdSensPesee", SqlDbType.Int, 4);
		}

		public bool GetPesee(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, int IdComposition)
		{
			return GetPesee(DateDebut, DateFin, IdUtilisateur, IdClient, IdTransporteur, IdComposition, DsGlobal.Tables["Pesee"]);
		}

		public bool GetPesee(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, int IdComposition, DataTable Dt)
		{
			return GetPesee(DateDebut, DateFin, IdUtilisateur, IdClient, IdTransporteur, IdComposition, 0, 0, Dt);
		}

		public bool GetPesee(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, int IdComposition, int IdTiersPayant, int IdRevendeur)
		{
			return GetPesee(DateDebut, DateFin, IdUtilisateur, IdClient, IdTransporteur, IdComposition, IdTiersPayant, IdRevendeur, DsGlobal.Tables["Pesee"]);
		}

		public bool GetPesee(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, int IdComposition, int IdTiersPayant, int IdRevendeur, DataTable Dt)
		{
			// The extra 0 is IdTypePesee, mapped to NULL in the core overload.
			return GetPesee(DateDebut, DateFin, IdUtilisateur, IdClient, IdTransporteur, IdComposition, IdTiersPayant, IdRevendeur, 0, Dt);
		}

		public bool GetPesee(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, int IdComposition, int IdTiersPayant, int IdRevendeur, int IdTypePesee)
		{
			return GetPesee(DateDebut, DateFin, IdUtilisateur, IdClient, IdTransporteur, IdComposition, IdTiersPayant, IdRevendeur, IdTypePesee, DsGlobal.Tables["Pesee"]);
		}

		public bool GetPesee(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, int IdComposition, int IdTiersPayant, int IdRevendeur, int IdTypePesee, DataTable Dt)
		{
			// The extra 0 is IdSensPesee.
			return GetPesee(DateDebut, DateFin, IdUtilisateur, IdClient, IdTransporteur, IdComposition, IdTiersPayant, IdRevendeur, IdTypePesee, 0, Dt);
		}

		public bool GetPesee(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, int IdComposition, int IdTiersPayant, int IdRevendeur, int IdTypePesee, int IdSensPesee)
		{
			return GetPesee(DateDebut, DateFin, IdUtilisateur, IdClient, IdTransporteur, IdComposition, IdTiersPayant, IdRevendeur, IdTypePesee, IdSensPesee, DsGlobal.Tables["Pesee"]);
		}

		public bool GetPesee(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, int IdComposition, int IdTiersPayant, int IdRevendeur, int IdTypePesee, int IdSensPesee, DataTable Dt)
		{
			try
			{
				//Execution de la procédure
				if (DtAPeseeRech == null) InitPeseeRech();
				bErreurEnCours = false;
				Dt.Clear();
				// An unset DateTime equals DateTime.MinValue, so passing default(DateTime) sends
				// NULL for that bound. Example: DateDebut = 2020-01-01 with DateFin = MinValue
				// sends only the start bound.
				if (DateDebut != DateTime.MinValue) DtAPeseeRech.SelectCommand.Parameters["@DateDebut"].Value = DateDebut; else DtAPeseeRech.SelectCommand.Parameters["@DateDebut"].Value = DBNull.Value;
				if (DateFin != DateTime.MinValue) DtAPeseeRech.SelectCommand.Parameters["@DateFin"].Value = DateFin; else DtAPeseeRech.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;
				// Ids follow the same rule as the other Get methods: a value greater than 0 is
				// sent, while 0 or a negative id becomes NULL.
				if (IdTransporteur > 0) DtAPeseeRech.SelectCommand.Parameters["@IdTransporteur"].Value = IdTransporteur; else DtAPeseeRech.SelectCommand.Parameters["@IdTransporteur"].Value = DBNull.Value;
				if (IdClient > 0) DtAPeseeRech.SelectCommand.Parameters["@IdClient"].Value = IdClient; else DtAPeseeRech.SelectCommand.Parameters["@IdClient"].Value = DBNull.Value;
				if (IdUtilisateur > 0) DtAPeseeRech.SelectCommand.Parameters["@IdUtilisateur"].Value = IdUtilisateur; else DtAPeseeRech.SelectCommand.Parameters["@IdUtilisateur"].Value = DBNull.Value;
				if (IdComposition > 0) DtAPeseeRech.SelectCommand.Parameters["@IdComposition"].Value = IdComposition; else DtAPeseeRech.SelectCommand.Parameters["@IdComposition"].Value = DBNull.Value;
				if (IdTiersPayant > 0) DtAPeseeRech.SelectCommand.Parameters["@IdTiersPayant"].Value = IdTiersPayant; else DtAPeseeRech.SelectCommand.Parameters["@IdTiersPayant"].Value = DBNull.Value;
				if (IdRevendeur > 0) DtAPeseeRech.SelectCommand.Parameters["@IdRevendeur"].Value = IdRevendeur; else DtAPeseeRech.SelectCommand.Parameters["@IdRevendeur"].Value = DBNull.Value;
				if (IdTypePesee > 0) DtAPeseeRech.SelectCommand.Parameters["@IdTypePesee"].Value = IdTypePesee; else DtAPeseeRech.SelectCommand.Parameters["@IdTypePesee"].Value = DBNull.Value;
				if (IdSensPesee > 0) DtAPeseeRech.SelectCommand.Parameters["@IdSensPesee"].Value = IdSensPesee; else DtAPeseeRech.SelectCommand.Parameters["@IdSensPesee"].Value = DBNull.Value;
				// The rows land in Dt, which was cleared above, so it holds only this search.
				DtAPeseeRech.Fill(Dt);
				return true;
			}
			catch (Exception ex)
			{
				//Trace les erreurs
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetPesee(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, int IdComposition, int IdTiersPayant, int IdRevendeur, int IdTypePesee, DataTable Dt)";
			}
		}

		/// <summary>
		/// Variant taking ready-made SqlParameter objects. Only their Value is read, and the result
		/// goes into DsGlobal.Tables["Pesee"].
		/// </summary>
		public bool GetPesee(SqlParameter DateDebut, SqlParameter DateFin, SqlParameter IdUtilisateur, SqlParameter IdClient, SqlParameter IdTransporteur, SqlParameter IdComposition)
		{
			return GetPesee(DateDebut, DateFin, IdUtilisateur, IdClient, IdTransporteur, IdComposition, DsGlobal.Tables["Pesee"]);
		}

		public bool GetPesee(SqlParameter DateDebut, SqlParameter DateFin, SqlParameter IdUtilisateur, SqlParameter IdClient, SqlParameter IdTransporteur, SqlParameter IdComposition, DataTable Dt)
		{
			try
			{
				//Execution de la procédure
				if (DtAPeseeRech == null) InitPeseeRech();
				bErreurEnCours = false;
				// A null SqlParameter argument throws at the copy below; the catch turns that into
				// false.
				Dt.Clear();
				// The callers' SqlParameter values are copied as they are, with no 0 or MinValue
				// to DBNull mapping. IdTiersPayant, IdRevendeur, IdTypePesee and IdSensPesee have
				// no argument here and are sent as NULL.
				DtAPeseeRech.SelectCommand.Parameters["@DateDebut"].Value =  DateDebut.Value; 
				DtAPeseeRech.SelectCommand.Parameters["@DateFin"].Value = DateFin.Value; 
				DtAPeseeRech.SelectCommand.Parameters["@IdTransporteur"].Value = IdTransporteur.Value; 
				DtAPeseeRech.SelectCommand.Parameters["@IdClient"].Value = IdClient.Value;
				DtAPeseeRech.SelectCommand.Parameters["@IdUtilisateur"].Value = IdUtilisateur.Value; 
				DtAPeseeRech.SelectCommand.Parameters["@IdComposition"].Value = IdComposition.Value; 
				DtAPeseeRech.SelectCommand.Parameters["@IdTypePesee"].Value = DBNull.Value;
				DtAPeseeRech.SelectCommand.Parameters["@IdRevendeur"].Value = DBNull.Value;
				DtAPeseeRech.SelectCommand.Parameters["@IdTiersPayant"].Value = DBNull.Value;
				DtAPeseeRech.SelectCommand.Parameters["@IdSensPesee"].Value = DBNull.Value;
				DtAPeseeRech.Fill(Dt);
				return true;
			}
			catch (Exception ex)
			{
				//Trace les erreurs
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetPesee(SqlParameter DateDebut,SqlParameter DateFin,SqlParameter IdUtilisateur,SqlParameter IdClient,SqlParameter IdTransporteur,SqlParameter IdComposition,DataTable Dt)";
			}
		}

		/// <summary>
		/// Returns the first column of the first row from Ps_GetMaxChronoPesee. It returns 0 when
		/// no row comes back or the value is NULL, and -1 on any failure, so callers can tell an
		/// error apart from an empty result.
		/// </summary>
		public int GetPeseeChrono()
		{
			try
			{
				//Execution de la procédure
				bErreurEnCours = false;

				int intRetour = 0;
				// A new command is created on each call. It is disposed only on the success path.
				SqlCommand cmdPeseeChrono = new SqlCommand();
				cmdPeseeChrono.Connection = Connect;
				cmdPeseeChrono.CommandType = CommandType.StoredProcedure;
				cmdPeseeChrono.CommandText = "Ps_GetMaxChronoPesee";

				// Open throws on a connection that is already open, while Close on a closed one
				// does nothing. This pair therefore leaves the connection open whatever state it
				// was in, and it also ends any work another caller had in progress on it.
				cmdPeseeChrono.Connection.Close();
				cmdPeseeChrono.Connection.Open();

				SqlDataReader MonEnreg = cmdPeseeChrono.ExecuteReader();
				if (MonEnreg.Read())
				{
					// A NULL first column, or no row at all, leaves intRetour at 0.
					if (MonEnreg.GetValue(0) != DBNull.Value)
					{
						// The value goes through its text form. Example: 57 gives "57" and then
						// 57; text that is not an Int32, such as a fraction or a number past Int32
						// range, throws and the method returns -1.
						intRetour = int.Parse(MonEnreg.GetValue(0).ToString());
					}
				}

				// If ExecuteReader or Read throws, the catch closes the shared connection, and the
				// reader with it.
				MonEnreg.Close();
				MonEnreg = null;

				// The shared connection is left closed on return, even if it was open on entry.
				cmdPeseeChrono.Connection.Close();
				cmdPeseeChrono.Dispose();

				return intRetour;
			}
			catch (Exception ex)
			{
				// Closing here also closes any reader still open on the connection, so later calls
				// start from a closed connection.
				if (Connect != null)
					Connect.Close();
				//Trace les erreurs
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return -1;
			}
			finally
			{
				sProcedureEnCours = "GetPeseeChrono()";
			}
		}

		/// <summary>
		/// Only insert and delete commands are built, as for PeseeOrdreTransport, so saved rows
		/// carry just IdPesee and IdVille.
		/// </summary>
		private void InitPeseeOrigine()
		{
			// SELECTCOMMAND
			DtAPeseeOrigine = new SqlDataAdapter();
			DtAPeseeOrigine.SelectCommand = new SqlCommand();
			DtAPeseeOrigine.SelectCommand.Connection = Connect;
			DtAPeseeOrigine.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAPeseeOrigine.SelectCommand.CommandText = "Ps_GetPeseeOrigine";
			DtAPeseeOrigine.SelectCommand.Parameters.Add("@IdPesee", SqlDbType.Int, 4);
			DtAPeseeOrigine.SelectCommand.Parameters.Add("@IdVille", SqlDbType.Int, 4);
			// INSERTCOMMAND
			DtAPeseeOrigine.InsertCommand = new SqlCommand();
			DtAPeseeOrigine.InsertCommand.Connection = Connect;
			DtAPeseeOrigine.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtAPeseeOrigine.InsertCommand.CommandText = "Ps_AddPeseeOrigine";
			DtAPeseeOrigine.InsertCommand.Parameters.Add("@IdPesee", SqlDbType.Int, 4, "IdPesee");
			DtAPeseeOrigine.InsertCommand.Parameters.Add("@IdVille", SqlDbType.Int, 4, "IdVille");
			// DELETECOMMAND
			DtAPeseeOrigine.DeleteCommand = new SqlCommand();
			DtAPeseeOrigine.DeleteCommand.Connection = Connect;
			DtAPeseeOrigine.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAPeseeOrigine.DeleteCommand.CommandText = "Ps_SuppPeseeOrigine";
			DtAPeseeOrigine.DeleteCommand.Parameters.Add("@IdPesee", SqlDbType.Int, 4, "IdPesee");
			DtAPeseeOrigine.DeleteCommand.Parameters.Add("@IdVille", SqlDbType.Int, 4, "IdVille");
		}

		public bool GetPeseeOrigine(int IdPesee, int IdVille)
		{
			// Targets the DsGlobal table PeseeOrigine, which must exist or the call returns false.
			return GetPeseeOrigine(IdPesee, IdVille, DsGlobal.Tables["PeseeOrigine"]);
		}

		public bool GetPeseeOrigine(int IdPesee, int IdVille, DataTable Dt)
		{
			try
			{
				//Execution de la procédure
				if (DtAPeseeOrigine == null) InitPeseeOrigine();
				bErreurEnCours = false;
				Dt.Clear();
				// Example: GetPeseeOrigine(12, 0, dt) sends @IdPesee = 12 and @IdVille = NULL.
				if (IdPesee > 0) DtAPeseeOrigine.SelectCommand.Parameters["@IdPesee"].Value = IdPesee; else DtAPeseeOrigine.SelectCommand.Parameters["@IdPesee"].Value = DBNull.Value;
				if (IdVille > 0) DtAPeseeOrigine.SelectCommand.Parameters["@IdVille"].Value = IdVille; else DtAPeseeOrigine.SelectCommand.Parameters["@IdVille"].Value = DBNull.Value;
				DtAPeseeOrigine.Fill(Dt);
				return true;
			}
			catch (Exception ex)
			{
				//Trace les erreurs
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetPeseeOrigine(int IdPesee, int IdVille, DataTable Dt)";
			}
		}

		public bool MAJPeseeOrigine()
		{
			// Saves the pending rows of the shared DsGlobal table PeseeOrigine.
			return MAJPeseeOrigine(DsGlobal.Tables["PeseeOrigine"]);
		}

		public bool MAJPeseeOrigine(DataTable Dt)
		{
			try
			{
				//Execution de la procédure
				if (DtAPeseeOrigine == null) InitPeseeOrigine();
				bErreurEnCours = false;
				// Added and deleted rows are sent. A modified row has no update command to run, so
				// Update throws and the method returns false.
				DtAPeseeOrigine.Update(Dt);
				return true;
			}
			catch (Exception ex)
			{
				//Trace les erreurs
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJPeseeOrigine(DataTable Dt)";
			}
		}
	}
}
