/*
 * Reads and writes several tables through stored procedures: silo/production-line links, DBSage,
 * TBSage, ChpSage, DefaultSage, Societe and an article invoice statistic. Each table has a
 * SqlDataAdapter that is built on first use and then kept. Get methods set the select parameters,
 * clear the target table (a DsGlobal table or one the caller passes) and fill it. MAJ methods send
 * that table's pending row changes through the adapter's insert, update and delete procedures. No
 * public method lets an exception leave its try block; the result is the bool return plus
 * bErreurEnCours and sTextErreurEnCours, and sProcedureEnCours names the last method run. All
 * commands share the Connect connection, and adapters and their parameter objects persist between
 * calls, so every Get rewrites each of its filters on every call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace AccesDBWeldefen {
	public partial class ClAccesDB {
		#region Silo

		/// <summary>
		/// Loads the silo links of one production line into DsGlobal's "SiloChaineProduction"
		/// table. Like every public method here, it never throws. On any exception it returns
		/// false, sets bErreurEnCours and keeps the full exception text in sTextErreurEnCours.
		/// </summary>
		public bool GetSiloChaineProd(int IdSilo, int IdChaineProd) {
			try {
				// DtASiloChProd is created lazily and then kept, so the parameter values set below
				// stay on the shared SelectCommand until the next call overwrites them.
				if (this.DtASiloChProd == null) this.InitSiloChProd();
				// The flag is reset at the start so that a failure left by an earlier call does
				// not describe this one; only the catch sets it back to true.
				this.bErreurEnCours = false;
						
				// A non-positive id means no filter, and DBNull is sent in its place. Example: (5,
				// 0) sends @IdSilo = 5 and @IdChaineProd = NULL; (0, 0) sends both as NULL.
				if (IdSilo > 0) this.DtASiloChProd.SelectCommand.Parameters["@IdSilo"].Value = IdSilo;
				else this.DtASiloChProd.SelectCommand.Parameters["@IdSilo"].Value = System.DBNull.Value;

				if (IdChaineProd > 0) this.DtASiloChProd.SelectCommand.Parameters["@IdChaineProd"].Value = IdChaineProd;
				else this.DtASiloChProd.SelectCommand.Parameters["@IdChaineProd"].Value = System.DBNull.Value;
				
				// Fill adds rows to what the table already holds, so the clear keeps rows from an
				// earlier filter out of the result. The "SiloChaineProduction" table must already
				// exist in DsGlobal; if it does not, the lookup returns null, Clear throws, and the
				// call returns false.
				this.DsGlobal.Tables["SiloChaineProduction"].Clear();
				// The DataSet overload of Fill writes into the table of that name inside DsGlobal.
				DtASiloChProd.Fill(this.DsGlobal, "SiloChaineProduction");
				
				return true;
			}
			catch (Exception e) {
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally {
				// The finally block runs on success and on failure, so sProcedureEnCours always
				// holds the method called last; read it together with bErreurEnCours.
				this.sProcedureEnCours = "GetSilo(int IdSilo, int IdChaineProd)";
			}
		}

		/// <summary>
		/// Applies the same filter rules as the overload above, but fills a table the caller owns
		/// instead of DsGlobal's. A null Dt makes Clear throw, and the call returns false.
		/// </summary>
		public bool GetSiloChaineProd(int IdSilo, int IdChaineProd, DataTable Dt) {
			try {
				if (this.DtASiloChProd == null) this.InitSiloChProd();
				this.bErreurEnCours = false;
						
				if (IdSilo > 0) this.DtASiloChProd.SelectCommand.Parameters["@IdSilo"].Value = IdSilo;
				else this.DtASiloChProd.SelectCommand.Parameters["@IdSilo"].Value = System.DBNull.Value;

				if (IdChaineProd > 0) this.DtASiloChProd.SelectCommand.Parameters["@IdChaineProd"].Value = IdChaineProd;
				else this.DtASiloChProd.SelectCommand.Parameters["@IdChaineProd"].Value = System.DBNull.Value;
				
				// Clearing first leaves only this query's rows in Dt. Without it, Fill would
				// append the new rows to the old ones, or merge them by key if Dt has a primary
				// key.
				Dt.Clear();
				DtASiloChProd.Fill(Dt);
				
				
				return true;
			}
			catch (Exception e) {
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally {
				this.sProcedureEnCours = "GetSiloChaineProd(int IdSilo, int IdCampagne, DataTable Dt)";
			}
		}

		/// <summary>
		/// Saves the pending changes of DsGlobal's "SiloChaineProduction" table. Each row is sent
		/// according to its RowState, using the adapter's insert, update or delete command.
		/// </summary>
		public bool MAJSiloChaineProd() {
			try {
				if (this.DtASiloChProd == null) this.InitSiloChProd();
				this.bErreurEnCours = false;

				// Rows are sent one at a time in table order. If one fails, the rows already sent
				// stay saved and accepted, the rest keep their pending state, and the call returns
				// false.
				DtASiloChProd.Update(this.DsGlobal, "SiloChaineProduction");
				
				return true;
			}
			catch (Exception e) {
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally {
				this.sProcedureEnCours = "MAJSiloChaineProd()";
			}
		}

		public bool MAJSiloChaineProd(DataTable Dt) {
			try {
				if (this.DtASiloChProd == null) this.InitSiloChProd();
				this.bErreurEnCours = false;

				// The adapter copies column values into parameters by column name, so Dt must hold
				// the columns that the adapter's commands map.
				DtASiloChProd.Update(Dt);
				
				return true;
			}
			catch (Exception e) {
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally {
				this.sProcedureEnCours = "MAJSiloChaineProd(DataTable Dt)";
			}
		}



		#endregion


		#region DBSage

		/// <summary>
		/// Builds the DBSage adapter: a select filtered by one id, plus insert, update and delete
		/// procedures whose parameters read their values from the row columns named as source
		/// columns.
		/// </summary>
		private void InitDBSage() {
			this.DtADBSage = new SqlDataAdapter();
			this._IdDBSage = new SqlParameter();


			this.DtADBSage.SelectCommand = new System.Data.SqlClient.SqlCommand();
			// Every command shares Connect, and Fill and Update open and close it themselves when it
			// is closed.
			this.DtADBSage.SelectCommand.Connection = this.Connect;
			this.DtADBSage.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtADBSage.SelectCommand.CommandText = "Ps_GetDBSage";
			//SelCmd.Parameters
			this._IdDBSage = this.DtADBSage.SelectCommand.Parameters.Add("@IdDBSage", System.Data.SqlDbType.Int, 4);

			this.DtADBSage.InsertCommand = new System.Data.SqlClient.SqlCommand();
			this.DtADBSage.InsertCommand.Connection = this.Connect;
      this.DtADBSage.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
      // Insert sends only the two name columns. It passes no @IdDBSage, unlike update and delete,
      // so the row's id is not sent when a row is added.
      this.DtADBSage.InsertCommand.CommandText = "Ps_AddDBSage";
      //InCmd.Parameters
      DtADBSage.InsertCommand.Parameters.Add("@NomSrvSQL", System.Data.SqlDbType.VarChar, 50, "NomSrvSQL");
      DtADBSage.InsertCommand.Parameters.Add("@NomDB", System.Data.SqlDbType.VarChar, 50, "NomDB");

			this.DtADBSage.UpdateCommand = new System.Data.SqlClient.SqlCommand();
			this.DtADBSage.UpdateCommand.Connection = this.Connect;
			this.DtADBSage.UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtADBSage.UpdateCommand.CommandText = "Ps_ModifDBSage";
			//UpCmd.Parameters
			this.DtADBSage.UpdateCommand.Parameters.Add("@IdDBSage", System.Data.SqlDbType.Int, 4, "IdDBSage");
			this.DtADBSage.UpdateCommand.Parameters.Add("@NomSrvSQL", System.Data.SqlDbType.VarChar, 50, "NomSrvSQL");
			this.DtADBSage.UpdateCommand.Parameters.Add("@NomDB", System.Data.SqlDbType.VarChar, 50, "NomDB");


			this.DtADBSage.DeleteCommand = new System.Data.SqlClient.SqlCommand();
			this.DtADBSage.DeleteCommand.Connection = this.Connect;
			this.DtADBSage.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtADBSage.DeleteCommand.CommandText = "Ps_SuppDBSage";
			//DelCmd.Parameters
			this.DtADBSage.DeleteCommand.Parameters.Add("@IdDBSage", System.Data.SqlDbType.Int, 4, "IdDBSage");

		}

		public bool GetDBSage() {
			try {
				if (this.DtADBSage == null) this.InitDBSage();
				this.bErreurEnCours = false;

				// DBNull is how this overload asks for no id filter. It has to be set every time
				// because the parameter keeps whatever value the previous call gave it.
				this.DsGlobal.Tables["DBSage"].Clear();
				this._IdDBSage.Value = System.DBNull.Value;
				this.DtADBSage.Fill(this.DsGlobal, "DBSage");
				return true;
			}
			catch (Exception e) {
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally {
				this.sProcedureEnCours = "GetDBSage()";
			}
		}

		public bool GetDBSage(int IdDBSage) {
			try {
				if (this.DtADBSage == null) this.InitDBSage();
				this.bErreurEnCours = false;

				this.DsGlobal.Tables["DBSage"].Clear();
				// Unlike the silo filters, the id is sent exactly as given, with no positive test,
				// so 0 or a negative value reaches the procedure as that number rather than as
				// NULL.
				this._IdDBSage.Value = IdDBSage;
				this.DtADBSage.Fill(this.DsGlobal, "DBSage");
				return true;
			}
			catch (Exception e) {
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally {
				this.sProcedureEnCours = "GetDBSage(int IdDBSage)";
			}
		}
		public bool GetDBSage(DataTable Dt) {
			try {
				if (this.DtADBSage == null) this.InitDBSage();
				this.bErreurEnCours = false;

				Dt.Clear();
				// This is the caller-table form of GetDBSage(): the same NULL filter, with the
				// rows going into Dt.
				this._IdDBSage.Value = System.DBNull.Value;
				this.DtADBSage.Fill(Dt);
				return true;
			}
			catch (Exception e) {
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally {
				this.sProcedureEnCours = "GetDBSage(DataTable Dt)";
			}
		}
		public bool GetDBSage(int IdDBSage, DataTable Dt) {
			try {
				if (this.DtADBSage == null) this.InitDBSage();
				this.bErreurEnCours = false;

				Dt.Clear();
				// As in GetDBSage(int), the id is passed unchanged, even when it is 0 or negative.
				this._IdDBSage.Value = IdDBSage;
				this.DtADBSage.Fill(Dt);
				return true;
			}
			catch (Exception e) {
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally {
				this.sProcedureEnCours = "GetDBSage(int IdDBSage,DataTable Dt)";
			}
		}

		public bool MAJDBSage() {
			try {
				if (this.DtADBSage == null) this.InitDBSage();
				this.bErreurEnCours = false;

				// Added rows go to Ps_AddDBSage, modified rows to Ps_ModifDBSage and deleted rows
				// to Ps_SuppDBSage, with @IdDBSage taken from the row. Unchanged rows send
				// nothing.
				DtADBSage.Update(this.DsGlobal, "DBSage");

				return true;
			}
			catch (Exception e) {
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally {
				this.sProcedureEnCours = "MAJDBSage()";
			}
		}

		public bool MAJDBSage(DataTable Dt) {
			try {
				if (this.DtADBSage == null) this.InitDBSage();
				this.bErreurEnCours = false;

				// Dt needs the IdDBSage, NomSrvSQL and NomDB columns, because those are the source
				// columns the three commands read.
				DtADBSage.Update(Dt);

				return true;
			}
			catch (Exception e) {
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally {
				this.sProcedureEnCours = "MAJDBSage(DataTable Dt)";
			}
		}

		#endregion


		#region TBSage

		/// <summary>
		/// Only a select without parameters is set up, so TBSage is read-only in this class. There
		/// is no MAJ method, and each Get returns the whole result of the procedure.
		/// </summary>
		private void InitTBSage() {
			this.DtATBSage = new SqlDataAdapter();


			this.DtATBSage.SelectCommand = new System.Data.SqlClient.SqlCommand();
			this.DtATBSage.SelectCommand.Connection = this.Connect;
			this.DtATBSage.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtATBSage.SelectCommand.CommandText = "Ps_GetTBSage";
		}

		public bool GetTBSage() {
			try {
				if (this.DtATBSage == null) this.InitTBSage();
				this.bErreurEnCours = false;

				// The clear keeps DsGlobal's TBSage table from gathering duplicate rows over
				// repeated calls. If the table is missing, the call returns false.
				this.DsGlobal.Tables["TBSage"].Clear();
				this.DtATBSage.Fill(this.DsGlobal, "TBSage");
				return true;
			}
			catch (Exception e) {
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally {
				this.sProcedureEnCours = "GetTBSage()";
			}
		}
		public bool GetTBSage(DataTable Dt) {
			try {
				if (this.DtATBSage == null) this.InitTBSage();
				this.bErreurEnCours = false;

				// Dt must not be null; if it is, Clear throws and the result is false.
				Dt.Clear();
				this.DtATBSage.Fill(Dt);
				return true;
			}
			catch (Exception e) {
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally {
				this.sProcedureEnCours = "GetTBSage(DataTable Dt)";
			}
		}

		#endregion


		#region ChpSage

		private void InitChpSage() {
			this.DtAChpSage = new SqlDataAdapter();


			this.DtAChpSage.SelectCommand = new System.Data.SqlClient.SqlCommand();
			this.DtAChpSage.SelectCommand.Connection = this.Connect;
			this.DtAChpSage.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtAChpSage.SelectCommand.CommandText = "Ps_GetChpSage";
			//SelCmd.Parameters
			this.DtAChpSage.SelectCommand.Parameters.Add("@IdTBSage", System.Data.SqlDbType.Int, 4);
		}

		public bool GetChpSage() {
			// Passing 0 reaches the main overload, which turns it into a NULL @IdTBSage, so no
			// filter is applied.
			return GetChpSage(0,this.DsGlobal.Tables["ChpSage"]);
		}
		public bool GetChpSage(int IdChpSage) {
			// Whatever value is passed here is sent as @IdTBSage. The indexer returns null if
			// DsGlobal has no "ChpSage" table; Dt.Clear then throws inside the main overload,
			// which returns false.
			return GetChpSage(IdChpSage, this.DsGlobal.Tables["ChpSage"]);
		}
		public bool GetChpSage(DataTable Dt) {
			return GetChpSage(0, Dt);
		}
		public bool GetChpSage(int IdTBSage, DataTable Dt) {
			try {
				if (this.DtAChpSage == null) this.InitChpSage();
				this.bErreurEnCours = false;

				Dt.Clear();
				// Example: GetChpSage(3, t) sends @IdTBSage = 3, while GetChpSage(0, t) and
				// GetChpSage(-1, t) both send NULL.
				if (IdTBSage > 0) this.DtAChpSage.SelectCommand.Parameters["@IdTBSage"].Value = IdTBSage;
				else this.DtAChpSage.SelectCommand.Parameters["@IdTBSage"].Value = System.DBNull.Value;
				this.DtAChpSage.Fill(Dt);
				return true;
			}
			catch (Exception e) {
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally {
				this.sProcedureEnCours = "GetChpSage(int IdTBSage,DataTable Dt)";
			}
		}

		#endregion


		#region DefaultSage

		/// <summary>
		/// Builds the DefaultSage adapter. Its select takes two filters that work independently.
		/// Update and delete find the row by the IdDefValue column, which insert does not send.
		/// </summary>
		private void InitDefaultSage() {
			this.DtADefaultSage = new SqlDataAdapter();


			this.DtADefaultSage.SelectCommand = new SqlCommand();
			this.DtADefaultSage.SelectCommand.Connection = this.Connect;
			this.DtADefaultSage.SelectCommand.CommandType = CommandType.StoredProcedure;
			this.DtADefaultSage.SelectCommand.CommandText = "Ps_GetDefaultSage";
			//SelCmd.Parameters
			this.DtADefaultSage.SelectCommand.Parameters.Add("@IdDBSage", System.Data.SqlDbType.Int, 4);
			this.DtADefaultSage.SelectCommand.Parameters.Add("@IdChpSage", System.Data.SqlDbType.Int, 4);


			this.DtADefaultSage.InsertCommand = new SqlCommand();
			this.DtADefaultSage.InsertCommand.Connection = this.Connect;
			this.DtADefaultSage.InsertCommand.CommandType = CommandType.StoredProcedure;
			this.DtADefaultSage.InsertCommand.CommandText = "Ps_AddDefaultSage";
			//InCmd.Parameters
			DtADefaultSage.InsertCommand.Parameters.Add("@Valeur", System.Data.SqlDbType.VarChar, 50, "Valeur");
			DtADefaultSage.InsertCommand.Parameters.Add("@IdChpSage", System.Data.SqlDbType.Int, 4, "IdChpSage");
			DtADefaultSage.InsertCommand.Parameters.Add("@IdDBSage", System.Data.SqlDbType.Int, 4, "IdDBSage");

			this.DtADefaultSage.UpdateCommand = new System.Data.SqlClient.SqlCommand();
			this.DtADefaultSage.UpdateCommand.Connection = this.Connect;
			this.DtADefaultSage.UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtADefaultSage.UpdateCommand.CommandText = "Ps_ModifDefaultSage";
			//UpCmd.Parameters
			this.DtADefaultSage.UpdateCommand.Parameters.Add("@IdDefValue", System.Data.SqlDbType.Int, 4, "IdDefValue");
			this.DtADefaultSage.UpdateCommand.Parameters.Add("@Valeur", System.Data.SqlDbType.VarChar, 50, "Valeur");
			this.DtADefaultSage.UpdateCommand.Parameters.Add("@IdChpSage", System.Data.SqlDbType.Int, 4, "IdChpSage");
			this.DtADefaultSage.UpdateCommand.Parameters.Add("@IdDBSage", System.Data.SqlDbType.Int, 4, "IdDBSage");


			this.DtADefaultSage.DeleteCommand = new System.Data.SqlClient.SqlCommand();
			this.DtADefaultSage.DeleteCommand.Connection = this.Connect;
			this.DtADefaultSage.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtADefaultSage.DeleteCommand.CommandText = "Ps_SuppDefaultSage";
			//DelCmd.Parameters
			this.DtADefaultSage.DeleteCommand.Parameters.Add("@IdDefValue", System.Data.SqlDbType.Int, 4, "IdDefValue");
		}

		public bool GetDefaultSage() {
			// Both ids are 0, so both filters become NULL and the procedure receives no filter at
			// all.
			return GetDefaultSage(0, 0, this.DsGlobal.Tables["DefaultSage"]);
		}
		public bool GetDefaultSage(int IdDBSage, int IdChpSage) {
			return GetDefaultSage(IdDBSage, IdChpSage, this.DsGlobal.Tables["DefaultSage"]);
		}
		public bool GetDefaultSage(DataTable Dt) {
			return GetDefaultSage(0, 0, Dt);
		}
		public bool GetDefaultSage(int IdDBSage, int IdChpSage, DataTable Dt) {
			try {
				if (this.DtADefaultSage == null) this.InitDefaultSage();
				this.bErreurEnCours = false;

				Dt.Clear();
				// Each filter is tested on its own, so one can carry a value while the other is
				// NULL. Example: (2, 0, t) sends @IdDBSage = 2 and @IdChpSage = NULL; (0, 7, t)
				// sends NULL and 7.
				if (IdDBSage > 0) this.DtADefaultSage.SelectCommand.Parameters["@IdDBSage"].Value = IdDBSage;
				else this.DtADefaultSage.SelectCommand.Parameters["@IdDBSage"].Value = System.DBNull.Value;
				if (IdChpSage > 0) this.DtADefaultSage.SelectCommand.Parameters["@IdChpSage"].Value = IdChpSage;
				else this.DtADefaultSage.SelectCommand.Parameters["@IdChpSage"].Value = System.DBNull.Value;

				this.DtADefaultSage.Fill(Dt);
				return true;
			}
			catch (Exception e) {
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally {
				this.sProcedureEnCours = "GetDefaultSage(int IdDBSage,int IdChpSage,DataTable Dt)";
			}
		}

		public bool MAJDefaultSage() {
			try {
				if (this.DtADefaultSage == null) this.InitDefaultSage();
				this.bErreurEnCours = false;

				// Pending rows of DsGlobal's "DefaultSage" table go to Ps_AddDefaultSage,
				// Ps_ModifDefaultSage or Ps_SuppDefaultSage according to their RowState.
				DtADefaultSage.Update(this.DsGlobal, "DefaultSage");

				return true;
			}
			catch (Exception e) {
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally {
				this.sProcedureEnCours = "MAJDefaultSage()";
			}
		}

		public bool MAJDefaultSage(DataTable Dt) {
			try {
				if (this.DtADefaultSage == null) this.InitDefaultSage();
				this.bErreurEnCours = false;

				// Dt needs the IdDefValue, Valeur, IdChpSage and IdDBSage columns that the
				// commands map.
				DtADefaultSage.Update(Dt);

				return true;
			}
			catch (Exception e) {
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally {
				this.sProcedureEnCours = "MAJDefaultSage(DataTable Dt)";
			}
		}

		#endregion


		#region Societe

		/// <summary>
		/// Builds the Societe adapter with a select that takes no parameters, plus insert and
		/// update commands and no delete command. If Update meets a deleted row, it throws for lack
		/// of a delete command, and the MAJ method returns false.
		/// </summary>
		private void InitSociete() {
			this.DtASociete = new SqlDataAdapter();


			this.DtASociete.SelectCommand = new SqlCommand();
			this.DtASociete.SelectCommand.Connection = this.Connect;
			this.DtASociete.SelectCommand.CommandType = CommandType.StoredProcedure;
			this.DtASociete.SelectCommand.CommandText = "Ps_GetSociete";


			this.DtASociete.InsertCommand = new SqlCommand();
			this.DtASociete.InsertCommand.Connection = this.Connect;
			this.DtASociete.InsertCommand.CommandType = CommandType.StoredProcedure;
			this.DtASociete.InsertCommand.CommandText = "Ps_AddSociete";
			//InCmd.Parameters
			this.DtASociete.InsertCommand.Parameters.Add("@IdPersonne", System.Data.SqlDbType.Int, 4, "IdPersonne");
			this.DtASociete.InsertCommand.Parameters.Add("@IdModeleDDest", System.Data.SqlDbType.Int, 4, "IdModeleDDest");
			this.DtASociete.InsertCommand.Parameters.Add("@IdArticleVHU", System.Data.SqlDbType.Int, 4, "IdArticleVHU");
			this.DtASociete.InsertCommand.Parameters.Add("@CodeJournalVente", System.Data.SqlDbType.VarChar, 50, "CodeJournalVente");
			this.DtASociete.InsertCommand.Parameters.Add("@NumAgrementVHU", System.Data.SqlDbType.VarChar, 50, "NumAgrementVHU");
			// For input, SqlClient cuts strings down to the declared size. For example, a
			// 1200-character CondGenVente reaches the procedure as its first 1000 characters.
			this.DtASociete.InsertCommand.Parameters.Add("@CondGenVente", System.Data.SqlDbType.VarChar, 1000, "CondGenVente");
			this.DtASociete.InsertCommand.Parameters.Add("@NoteFacture", System.Data.SqlDbType.VarChar, 1000, "NoteFacture");
			this.DtASociete.InsertCommand.Parameters.Add("@NoteBonPesee", System.Data.SqlDbType.VarChar, 1000, "NoteBonPesee");
			this.DtASociete.InsertCommand.Parameters.Add("@BanqueFacture", System.Data.SqlDbType.VarChar, 500, "BanqueFacture");
			this.DtASociete.InsertCommand.Parameters.Add("@TexteRelancePart1", System.Data.SqlDbType.VarChar, 1000, "TexteRelancePart1");
			this.DtASociete.InsertCommand.Parameters.Add("@TexteRelancePart2", System.Data.SqlDbType.VarChar, 1000, "TexteRelancePart2");
			this.DtASociete.InsertCommand.Parameters.Add("@BCServeurSMTP", System.Data.SqlDbType.VarChar, 150, "BCServeurSMTP");
			this.DtASociete.InsertCommand.Parameters.Add("@BCPortSMTP", System.Data.SqlDbType.Int, 4, "BCPortSMTP");
			this.DtASociete.InsertCommand.Parameters.Add("@BCCompteMail", System.Data.SqlDbType.VarChar, 150, "BCCompteMail");
			this.DtASociete.InsertCommand.Parameters.Add("@BCPwdCompte", System.Data.SqlDbType.VarChar, 150, "BCPwdCompte");
			this.DtASociete.InsertCommand.Parameters.Add("@BCMessageMail", System.Data.SqlDbType.VarChar, 3000, "BCMessageMail");
			this.DtASociete.InsertCommand.Parameters.Add("@ImprimantePDF", System.Data.SqlDbType.VarChar, 150, "ImprimantePDF");
			this.DtASociete.InsertCommand.Parameters.Add("@PBIP", System.Data.SqlDbType.VarChar, 50, "PBIP");
			this.DtASociete.InsertCommand.Parameters.Add("@PBPort", System.Data.SqlDbType.Int, 4, "PBPort");
			// This Add overload takes no column name, so the source column is set on the next
			// line. Without it, the parameter would send nothing from the row.
			this.DtASociete.InsertCommand.Parameters.Add("@LogoSup", System.Data.SqlDbType.Image);
			this.DtASociete.InsertCommand.Parameters["@LogoSup"].SourceColumn = "LogoSup";

			this.DtASociete.UpdateCommand = new SqlCommand();
			this.DtASociete.UpdateCommand.Connection = this.Connect;
			this.DtASociete.UpdateCommand.CommandType = CommandType.StoredProcedure;
			this.DtASociete.UpdateCommand.CommandText = "Ps_ModifSociete";
			//UpCmd.Parameters
			this.DtASociete.UpdateCommand.Parameters.Add("@IdSociete", System.Data.SqlDbType.Int, 4, "IdSociete");
			this.DtASociete.UpdateCommand.Parameters.Add("@IdModeleDDest", System.Data.SqlDbType.Int, 4, "IdModeleDDest");
			this.DtASociete.UpdateCommand.Parameters.Add("@IdArticleVHU", System.Data.SqlDbType.Int, 4, "IdArticleVHU");
			this.DtASociete.UpdateCommand.Parameters.Add("@CodeJournalVente", System.Data.SqlDbType.VarChar, 50, "CodeJournalVente");
			this.DtASociete.UpdateCommand.Parameters.Add("@NumAgrementVHU", System.Data.SqlDbType.VarChar, 50, "NumAgrementVHU");
			this.DtASociete.UpdateCommand.Parameters.Add("@CondGenVente", System.Data.SqlDbType.VarChar, 1000, "CondGenVente");
			this.DtASociete.UpdateCommand.Parameters.Add("@NoteFacture", System.Data.SqlDbType.VarChar, 1000, "NoteFacture");
			this.DtASociete.UpdateCommand.Parameters.Add("@NoteBonPesee", System.Data.SqlDbType.VarChar, 1000, "NoteBonPesee");
			this.DtASociete.UpdateCommand.Parameters.Add("@BanqueFacture", System.Data.SqlDbType.VarChar, 500, "BanqueFacture");
			this.DtASociete.UpdateCommand.Parameters.Add("@TexteRelancePart1", System.Data.SqlDbType.VarChar, 1000, "TexteRelancePart1");
			this.DtASociete.UpdateCommand.Parameters.Add("@TexteRelancePart2", System.Data.SqlDbType.VarChar, 1000, "TexteRelancePart2");
			this.DtASociete.UpdateCommand.Parameters.Add("@BCServeurSMTP", System.Data.SqlDbType.VarChar, 150, "BCServeurSMTP");
			this.DtASociete.UpdateCommand.Parameters.Add("@BCPortSMTP", System.Data.SqlDbType.Int, 4, "BCPortSMTP");
			this.DtASociete.UpdateCommand.Parameters.Add("@BCCompteMail", System.Data.SqlDbType.VarChar, 150, "BCCompteMail");
			this.DtASociete.UpdateCommand.Parameters.Add("@BCPwdCompte", System.Data.SqlDbType.VarChar, 150, "BCPwdCompte");
			this.DtASociete.UpdateCommand.Parameters.Add("@BCMessageMail", System.Data.SqlDbType.VarChar, 3000, "BCMessageMail");
			this.DtASociete.UpdateCommand.Parameters.Add("@ImprimantePDF", System.Data.SqlDbType.VarChar, 150, "ImprimantePDF");
			this.DtASociete.UpdateCommand.Parameters.Add("@PBIP", System.Data.SqlDbType.VarChar, 50, "PBIP");
			this.DtASociete.UpdateCommand.Parameters.Add("@PBPort", System.Data.SqlDbType.Int, 4, "PBPort");
			// As on insert, the image parameter has no size, and its source column is set
			// separately so that the row's LogoSup value is sent.
			this.DtASociete.UpdateCommand.Parameters.Add("@LogoSup", System.Data.SqlDbType.Image);
			this.DtASociete.UpdateCommand.Parameters["@LogoSup"].SourceColumn = "LogoSup";
		}

		public bool GetSociete() {
			// If DsGlobal has no "Societe" table, the null passed here makes Clear throw inside
			// the overload below, and the call returns false.
			return this.GetSociete(this.DsGlobal.Tables["Societe"]);
		}
		public bool GetSociete(DataTable Dt) {
			try {
				if (this.DtASociete == null) this.InitSociete();
				this.bErreurEnCours = false;
				
				Dt.Clear();
				// Fill runs without filters, so Dt receives every row the procedure returns.
				this.DtASociete.Fill(Dt);
				
				return true;
			}
			catch (Exception e) {
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally {
				this.sProcedureEnCours = "GetSociete(DataTable Dt)";
			}
		}

		public bool MAJSociete() {
			try {
				if (this.DtASociete == null) this.InitSociete();
				this.bErreurEnCours = false;

				// Added rows call Ps_AddSociete, and modified rows call Ps_ModifSociete keyed on
				// IdSociete.
				DtASociete.Update(this.DsGlobal, "Societe");

				return true;
			}
			catch (Exception e) {
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally {
				this.sProcedureEnCours = "MAJSociete()";
			}
		}

		public bool MAJSociete(DataTable Dt) {
			try {
				if (this.DtASociete == null) this.InitSociete();
				this.bErreurEnCours = false;

				// Dt must hold every column named as a source column in InitSociete, including
				// LogoSup.
				DtASociete.Update(Dt);

				return true;
			}
			catch (Exception e) {
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally {
				this.sProcedureEnCours = "MAJSociete(DataTable Dt)";
			}
		}

		#endregion


		#region Stat

		/// <summary>
		/// Builds a select-only adapter for the invoice statistic. It has five filters: company,
		/// client, article and a date range.
		/// </summary>
		private void InitStatArticleFacture() {
			this.DtAStatArticleFacture = new SqlDataAdapter();


			this.DtAStatArticleFacture.SelectCommand = new SqlCommand();
			this.DtAStatArticleFacture.SelectCommand.Connection = this.Connect;
			this.DtAStatArticleFacture.SelectCommand.CommandType = CommandType.StoredProcedure;
			this.DtAStatArticleFacture.SelectCommand.CommandText = "Ps_GetStatArticleFacture";
			//SelCmd.Parameters
			this.DtAStatArticleFacture.SelectCommand.Parameters.Add("@IdSociete", System.Data.SqlDbType.Int, 4);
			this.DtAStatArticleFacture.SelectCommand.Parameters.Add("@IdClient", System.Data.SqlDbType.Int, 4);
			this.DtAStatArticleFacture.SelectCommand.Parameters.Add("@IdArticle", System.Data.SqlDbType.Int, 4);
			this.DtAStatArticleFacture.SelectCommand.Parameters.Add("@DateDebut", System.Data.SqlDbType.DateTime);
			this.DtAStatArticleFacture.SelectCommand.Parameters.Add("@DateFin", System.Data.SqlDbType.DateTime);
		}

		public bool GetStatArticleFacture(int IdClient, int IdArticle, DateTime DateDebut, DateTime DateFin) {
			// The shorter overloads fill in this.IdSociete for the company and DsGlobal's
			// "StatArticleFacture" table for the target, then call the full overload.
			return this.GetStatArticleFacture(IdClient, IdArticle, DateDebut, DateFin, this.IdSociete, DsGlobal.Tables["StatArticleFacture"]);
		}
		public bool GetStatArticleFacture(int IdClient, int IdArticle, DateTime DateDebut, DateTime DateFin, DataTable Dt) {
			return this.GetStatArticleFacture(IdClient, IdArticle, DateDebut, DateFin, this.IdSociete, Dt);
		}
		public bool GetStatArticleFacture(int IdClient, int IdArticle, DateTime DateDebut, DateTime DateFin, int IdSociete) {
			return this.GetStatArticleFacture(IdClient, IdArticle, DateDebut, DateFin, IdSociete, DsGlobal.Tables["StatArticleFacture"]);
		}
		public bool GetStatArticleFacture(int IdClient, int IdArticle, DateTime DateDebut, DateTime DateFin, int IdSociete, DataTable Dt) {
			try {
				if (this.DtAStatArticleFacture == null) this.InitStatArticleFacture();
				this.bErreurEnCours = false;

				Dt.Clear();
				// Client and article use the usual rule: an id of 0 or below sends NULL, meaning
				// no filter.
				if (IdClient > 0) this.DtAStatArticleFacture.SelectCommand.Parameters["@IdClient"].Value = IdClient;
				else this.DtAStatArticleFacture.SelectCommand.Parameters["@IdClient"].Value = System.DBNull.Value;
				if (IdArticle > 0) this.DtAStatArticleFacture.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
				else this.DtAStatArticleFacture.SelectCommand.Parameters["@IdArticle"].Value = System.DBNull.Value;
				// DateTime.MinValue, the default DateTime, marks a missing date and is sent as
				// NULL. A date SQL datetime cannot hold, such as one before 1753, makes the
				// execute throw, and the call returns false.
				if (DateDebut != DateTime.MinValue) this.DtAStatArticleFacture.SelectCommand.Parameters["@DateDebut"].Value = DateDebut;
				else this.DtAStatArticleFacture.SelectCommand.Parameters["@DateDebut"].Value = System.DBNull.Value;
				if (DateFin != DateTime.MinValue) this.DtAStatArticleFacture.SelectCommand.Parameters["@DateFin"].Value = DateFin;
				else this.DtAStatArticleFacture.SelectCommand.Parameters["@DateFin"].Value = System.DBNull.Value;
				// Here 0 counts as a real company id, and only negative values send NULL. Example:
				// IdSociete 0 sends @IdSociete = 0, while -1 sends NULL.
				if (IdSociete >= 0) this.DtAStatArticleFacture.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
				else this.DtAStatArticleFacture.SelectCommand.Parameters["@IdSociete"].Value = System.DBNull.Value;

				// Trace: (0, 12, DateTime.MinValue, some end date, -1, t) sends @IdClient NULL,
				// @IdArticle 12, @DateDebut NULL, the end date as @DateFin and @IdSociete NULL,
				// then loads the result into t.
				this.DtAStatArticleFacture.Fill(Dt);
				return true;
			}
			catch (Exception e) {
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally {
				this.sProcedureEnCours = "GetStatArticleFacture(int IdTypeMatiere, int IdOrigineStock, DateTime DateDebut, DateTime DateFin, int IdSociete, DataTable Dt)";
			}
		}

		#endregion

	}

}
