/*
 * Runs search and save stored procedures for bigbags, circuits and clients. Each one goes through
 * a SqlDataAdapter field of ClAccesDB that is built on first use and shares the connection
 * Connect. Each public Get overload leads to one worker method. The worker creates the adapter if
 * needed, clears the target DataTable, turns "no filter" inputs (zero or negative ids,
 * DateTime.MinValue, an empty barcode) into DBNull or default parameter values, and fills the
 * table. Overloads that take no table use the matching table of DsGlobal, so several different
 * client searches overwrite the same "Client" table. MAJ methods send row changes back through the
 * adapters' insert, update and delete procedures. No method throws to its caller: a failure
 * returns false and leaves the exception text in sTextErreurEnCours with bErreurEnCours set, and
 * sProcedureEnCours is assigned after every call.
 */
namespace AccesDBWeldefen
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	
	public partial class ClAccesDB
	{
		//procédure initbigbagrech
		private void InitBigBagRech()
		{
			// Builds the select-only adapter for Ps_GetBigBagRech. Parameter values are left unset
			// here and are assigned on each GetBigBag call, so this runs only once, while the
			// field is still null.
			DtABigBagRech= new SqlDataAdapter();
			DtABigBagRech.SelectCommand =  new SqlCommand();
			// Every command runs on the shared connection Connect.
			DtABigBagRech.SelectCommand.Connection = Connect;
			DtABigBagRech.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtABigBagRech.SelectCommand.CommandText = "Ps_GetBigBagRech";
			// With CommandType.StoredProcedure, SqlClient matches these parameters to the
			// procedure by name, so the order they are added in does not matter. All six must
			// exist before GetBigBag assigns them by name.
			DtABigBagRech.SelectCommand.Parameters.Add("@DateDeb", SqlDbType.DateTime, 8);
			DtABigBagRech.SelectCommand.Parameters.Add("@DateFin", SqlDbType.DateTime, 8);
			DtABigBagRech.SelectCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
			DtABigBagRech.SelectCommand.Parameters.Add("@IdChaineProd", SqlDbType.Int, 4);
			DtABigBagRech.SelectCommand.Parameters.Add("@IdUtilisateur", SqlDbType.Int, 4);
			DtABigBagRech.SelectCommand.Parameters.Add("@CodeBar", SqlDbType.VarChar, 150);

		}
		
		
		//procédure recup getbigbagrech 
		public bool GetBigBag(int IdUtilisateur, int IdArticle, int IdChaineProd, string CodeBar, 
				DateTime DateDeb, DateTime DateFin )
		{
			// Fills the BigBag table of DsGlobal. If DsGlobal has no such table, the indexer
			// yields null, and the worker's Dt.Clear throws inside its try, so the call returns
			// false.
			return GetBigBag(IdUtilisateur, IdArticle, IdChaineProd, CodeBar, DateDeb, DateFin, DsGlobal.Tables["BigBag"]);
		}
		//procédure recup getbigbagrech avec dt
		public bool GetBigBag(int IdUtilisateur, int IdArticle, int IdChaineProd, string CodeBar, 
				DateTime DateDeb, DateTime DateFin, DataTable Dt)
		{
		
			try
			{
				// Lazy creation: the first search builds the adapter, and later calls reuse it and
				// only overwrite the parameter values.
				if (DtABigBagRech == null)
					InitBigBagRech();
				
				// Reset before any work, so the error flag after this call reflects this call and
				// not an earlier failure.
				bErreurEnCours = false;

				// Clearing first stops Fill from merging new rows into the previous result. If
				// Fill then fails, Dt stays empty instead of holding stale rows.
				Dt.Clear();
			
				
				// Ids of zero or less mean "no filter" and are sent as DBNull.
				if (IdUtilisateur > 0 )
					DtABigBagRech.SelectCommand.Parameters["@IdUtilisateur"].Value = IdUtilisateur;
				else
					DtABigBagRech.SelectCommand.Parameters["@IdUtilisateur"].Value = DBNull.Value;

				// Example: IdArticle 0 with IdChaineProd 3 sends @IdArticle NULL and @IdChaineProd
				// 3, so only the production-line filter applies.
				if (IdArticle > 0 )
					DtABigBagRech.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
				else
					DtABigBagRech.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value;

				if (IdChaineProd > 0 )
					DtABigBagRech.SelectCommand.Parameters["@IdChaineProd"].Value = IdChaineProd;
				else
					DtABigBagRech.SelectCommand.Parameters["@IdChaineProd"].Value = DBNull.Value;

				// An empty CodeBar means no barcode filter. A null CodeBar makes the Length check
				// throw, so the call ends in the catch and returns false.
				if (CodeBar.Length > 0 )
					DtABigBagRech.SelectCommand.Parameters["@CodeBar"].Value = CodeBar;
				else
					DtABigBagRech.SelectCommand.Parameters["@CodeBar"].Value = DBNull.Value;

				// DateTime.MinValue stands for an open bound. It is also below the range of SQL
				// Server's datetime type, so it is replaced by DBNull rather than sent. A call
				// with DateDeb set and DateFin equal to MinValue sends only a lower bound.
				if (DateDeb != DateTime.MinValue )
					DtABigBagRech.SelectCommand.Parameters["@DateDeb"].Value = DateDeb;
				else
					DtABigBagRech.SelectCommand.Parameters["@DateDeb"].Value = DBNull.Value;

				if (DateFin != DateTime.MinValue )
					DtABigBagRech.SelectCommand.Parameters["@DateFin"].Value = DateFin;
				else
					DtABigBagRech.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;

				// Fill opens Connect if it is closed and closes it again afterwards. An already
				// open connection is left open.
				DtABigBagRech.Fill(Dt);

				return true;
			}
			catch(Exception e)
			{
				// e.ToString keeps the message and stack trace for a caller that inspects the
				// error after a false return.
				sTextErreurEnCours = e.ToString();
				bErreurEnCours =true;
				return false;
			}
			finally
			{
				// The finally block runs on success and on failure alike, so sProcedureEnCours is
				// overwritten after every call, not only after errors.
				sProcedureEnCours = "GetBigBagRech(SqlParameter IdUtilisateur,SqlParameter IdArticle,SqlParameter IdChaineProd," +
					"SqlParameter IdCampagne,DataTable Dt)";
			}
		}
		
		
		//procédure initcircuit
		private void InitCircuit()
		{
			// Unlike the bigbag adapter, this one also carries insert, update and delete
			// procedures so MAJCircuit can write changes back. Those parameters name a source
			// column, so each row's value is read at update time.
			DtACircuit= new SqlDataAdapter();

			DtACircuit.SelectCommand = new SqlCommand();
			DtACircuit.SelectCommand.Connection = Connect;
			DtACircuit.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtACircuit.SelectCommand.CommandText = "Ps_GetCircuit";
			// This select parameter has no source column; GetCircuit assigns its value by hand
			// before each Fill.
			DtACircuit.SelectCommand.Parameters.Add("@IdCircuit", SqlDbType.Int, 4);
			
			DtACircuit.InsertCommand = new SqlCommand();
			DtACircuit.InsertCommand.Connection = Connect;
			DtACircuit.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtACircuit.InsertCommand.CommandText = "Ps_AddCircuit";
			// Inserts send only Libelle, taken from each Added row; IdCircuit is not passed on
			// insert.
			DtACircuit.InsertCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
			
			DtACircuit.UpdateCommand = new SqlCommand();
			DtACircuit.UpdateCommand.Connection = Connect;
			DtACircuit.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtACircuit.UpdateCommand.CommandText = "Ps_ModifCircuit";
			// Update and delete both identify the row by the value of its IdCircuit column.
			DtACircuit.UpdateCommand.Parameters.Add("@IdCircuit", SqlDbType.Int, 4, "IdCircuit");
			DtACircuit.UpdateCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");

			DtACircuit.DeleteCommand = new SqlCommand();
			DtACircuit.DeleteCommand.Connection = Connect;
			DtACircuit.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtACircuit.DeleteCommand.CommandText = "Ps_SuppCircuit";
			DtACircuit.DeleteCommand.Parameters.Add("@IdCircuit", SqlDbType.Int, 4, "IdCircuit");
		}		
		
		public bool GetCircuit()
		{
			// IdCircuit 0 becomes DBNull in the worker, meaning no circuit filter.
			return GetCircuit(0, DsGlobal.Tables["Circuit"]);
		}
		
		public bool GetCircuit(int IdCircuit)
		{
			return GetCircuit(IdCircuit, DsGlobal.Tables["Circuit"]);
		}
		
		public bool GetCircuit(DataTable Dt)
		{
			return GetCircuit(0, Dt);
		}
		
		/// <summary>
		/// Worker behind every GetCircuit overload. It follows the same create, clear, fill and
		/// error-recording steps as GetBigBag, with a single optional id filter.
		/// </summary>
		public bool GetCircuit(int IdCircuit, DataTable Dt)
		{
		
			try
			{
				if (DtACircuit == null)
					InitCircuit();
				
				bErreurEnCours = false;

				Dt.Clear();
			
				if (IdCircuit > 0 )
					DtACircuit.SelectCommand.Parameters["@IdCircuit"].Value = IdCircuit;
				else
					DtACircuit.SelectCommand.Parameters["@IdCircuit"].Value = DBNull.Value;

				DtACircuit.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours = e.ToString();
				bErreurEnCours =true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetCircuit(int IdCircuit, DataTable Dt)";
			}
		}
		
		public bool MAJCircuit()
		{
			// Writes back the pending changes of DsGlobal's Circuit table.
			return MAJCircuit(DsGlobal.Tables["Circuit"]);
		}
		
		public bool MAJCircuit(DataTable Dt)
		{
		
			try
			{
				if (DtACircuit == null)
					InitCircuit();
				
				bErreurEnCours = false;

				// Update dispatches on each row's RowState: Added rows go to Ps_AddCircuit,
				// Modified rows to Ps_ModifCircuit, Deleted rows to Ps_SuppCircuit, and Unchanged
				// rows are skipped. Rows loaded by Fill start as Unchanged, so only edits made
				// since the last fill are sent. A failing row stops the update with an exception,
				// and this method then returns false.
				DtACircuit.Update(Dt);
								
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours = e.ToString();
				bErreurEnCours =true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJCircuit(DataTable Dt)";
			}
		}

		//procédure initclient
		private void InitClient()
		{
			// One client adapter serves both the filtered GetClient worker and the by-name search,
			// so its select declares every filter either path uses.
			DtAClient= new SqlDataAdapter();

			DtAClient.SelectCommand = new SqlCommand();
			DtAClient.SelectCommand.Connection = Connect;
			DtAClient.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAClient.SelectCommand.CommandText = "Ps_GetClient";
			// These filter parameters have no source column. Each of them is given a value,
			// possibly DBNull, by whichever of the two workers runs.
			DtAClient.SelectCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4);
			DtAClient.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
			DtAClient.SelectCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1);
			DtAClient.SelectCommand.Parameters.Add("@Nom", SqlDbType.VarChar, 50);
			DtAClient.SelectCommand.Parameters.Add("@TiersPayant", SqlDbType.Bit, 1);
			DtAClient.SelectCommand.Parameters.Add("@Revendeur", SqlDbType.Bit, 1);
			DtAClient.SelectCommand.Parameters.Add("@IdTiersPayant", SqlDbType.Int, 4);
			DtAClient.SelectCommand.Parameters.Add("@IdRevendeur", SqlDbType.Int, 4);


			DtAClient.InsertCommand = new SqlCommand();
			DtAClient.InsertCommand.Connection = Connect;
			DtAClient.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtAClient.InsertCommand.CommandText = "Ps_AddClient";
			// Insert parameters map one-to-one onto the row's columns. IdClient is not sent, and
			// IdSociete is sent here but not on update.
			DtAClient.InsertCommand.Parameters.Add("@IdPersonne", SqlDbType.Int, 4, "IdPersonne");
			DtAClient.InsertCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4, "IdSociete");
			DtAClient.InsertCommand.Parameters.Add("@NumCptTier", SqlDbType.VarChar, 50, "NumCptTier");
			DtAClient.InsertCommand.Parameters.Add("@IdCompteComptable", SqlDbType.Int, 4, "IdCompteComptable");
			DtAClient.InsertCommand.Parameters.Add("@IdModeReglement", SqlDbType.Int, 4, "IdModeReglement");
			DtAClient.InsertCommand.Parameters.Add("@FinDeMois", SqlDbType.Bit, 1, "FinDeMois");
			DtAClient.InsertCommand.Parameters.Add("@Le", SqlDbType.Int, 4, "Le");
			DtAClient.InsertCommand.Parameters.Add("@NbJour", SqlDbType.Int, 4, "NbJour");
			DtAClient.InsertCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1, "Actif");
			DtAClient.InsertCommand.Parameters.Add("@IdSage", SqlDbType.VarChar, 50, "IdSage");
			DtAClient.InsertCommand.Parameters.Add("@IdGIP", SqlDbType.Int, 4, "IdGIP");
			DtAClient.InsertCommand.Parameters.Add("@TiersPayant", SqlDbType.Bit, 1, "TiersPayant");
			DtAClient.InsertCommand.Parameters.Add("@IdTiersPayant", SqlDbType.Int, 4, "IdTiersPayant");
			DtAClient.InsertCommand.Parameters.Add("@Revendeur", SqlDbType.Bit, 1, "Revendeur");
			DtAClient.InsertCommand.Parameters.Add("@IdRevendeur", SqlDbType.Int, 4, "IdRevendeur");
			DtAClient.InsertCommand.Parameters.Add("@CodeID", SqlDbType.VarChar, 50, "CodeID");
			DtAClient.InsertCommand.Parameters.Add("@ActifExtranet", SqlDbType.Bit, 1, "ActifExtranet");
			DtAClient.InsertCommand.Parameters.Add("@LoginExtranet", SqlDbType.VarChar, 50, "LoginExtranet");
			DtAClient.InsertCommand.Parameters.Add("@PwdExtranet", SqlDbType.VarChar, 50, "PwdExtranet");
			DtAClient.InsertCommand.Parameters.Add("@IdModeleBSD", SqlDbType.Int, 4, "IdModeleBSD");
			DtAClient.InsertCommand.Parameters.Add("@IdTypeBSD", SqlDbType.Int, 4, "IdTypeBSD");
			DtAClient.InsertCommand.Parameters.Add("@IdComposition", SqlDbType.Int, 4, "IdComposition");
			DtAClient.InsertCommand.Parameters.Add("@EcoOrganisme", SqlDbType.Bit, 1, "EcoOrganisme");
			DtAClient.InsertCommand.Parameters.Add("@Transitaire", SqlDbType.Bit, 1, "Transitaire");
			

			DtAClient.UpdateCommand = new SqlCommand();
			DtAClient.UpdateCommand.Connection = Connect;
			DtAClient.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtAClient.UpdateCommand.CommandText = "Ps_ModifClient";
			// Update identifies the client by IdClient and sends the other columns. No IdSociete
			// parameter is passed to Ps_ModifClient.
			DtAClient.UpdateCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4, "IdClient");
			DtAClient.UpdateCommand.Parameters.Add("@IdPersonne", SqlDbType.Int, 4, "IdPersonne");
			DtAClient.UpdateCommand.Parameters.Add("@NumCptTier", SqlDbType.VarChar, 50, "NumCptTier");
			DtAClient.UpdateCommand.Parameters.Add("@IdCompteComptable", SqlDbType.Int, 4, "IdCompteComptable");
			DtAClient.UpdateCommand.Parameters.Add("@IdModeReglement", SqlDbType.Int, 4, "IdModeReglement");
			DtAClient.UpdateCommand.Parameters.Add("@FinDeMois", SqlDbType.Bit, 1, "FinDeMois");
			DtAClient.UpdateCommand.Parameters.Add("@Le", SqlDbType.Int, 4, "Le");
			DtAClient.UpdateCommand.Parameters.Add("@NbJour", SqlDbType.Int, 4, "NbJour");
			DtAClient.UpdateCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1, "Actif");
			DtAClient.UpdateCommand.Parameters.Add("@IdSage", SqlDbType.VarChar, 50, "IdSage");
			DtAClient.UpdateCommand.Parameters.Add("@IdGIP", SqlDbType.Int, 4, "IdGIP");
			DtAClient.UpdateCommand.Parameters.Add("@TiersPayant", SqlDbType.Bit, 1, "TiersPayant");
			DtAClient.UpdateCommand.Parameters.Add("@IdTiersPayant", SqlDbType.Int, 4, "IdTiersPayant");
			DtAClient.UpdateCommand.Parameters.Add("@Revendeur", SqlDbType.Bit, 1, "Revendeur");
			DtAClient.UpdateCommand.Parameters.Add("@IdRevendeur", SqlDbType.Int, 4, "IdRevendeur");
			DtAClient.UpdateCommand.Parameters.Add("@CodeID", SqlDbType.VarChar, 50, "CodeID");
			DtAClient.UpdateCommand.Parameters.Add("@ActifExtranet", SqlDbType.Bit, 1, "ActifExtranet");
			DtAClient.UpdateCommand.Parameters.Add("@LoginExtranet", SqlDbType.VarChar, 50, "LoginExtranet");
			DtAClient.UpdateCommand.Parameters.Add("@PwdExtranet", SqlDbType.VarChar, 50, "PwdExtranet");
			DtAClient.UpdateCommand.Parameters.Add("@IdModeleBSD", SqlDbType.Int, 4, "IdModeleBSD");
			DtAClient.UpdateCommand.Parameters.Add("@IdTypeBSD", SqlDbType.Int, 4, "IdTypeBSD");
			DtAClient.UpdateCommand.Parameters.Add("@IdComposition", SqlDbType.Int, 4, "IdComposition");
			DtAClient.UpdateCommand.Parameters.Add("@EcoOrganisme", SqlDbType.Bit, 1, "EcoOrganisme");
			DtAClient.UpdateCommand.Parameters.Add("@Transitaire", SqlDbType.Bit, 1, "Transitaire");

			DtAClient.DeleteCommand = new SqlCommand();
			DtAClient.DeleteCommand.Connection = Connect;
			DtAClient.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAClient.DeleteCommand.CommandText = "Ps_SuppClient";
			// Delete needs only the IdClient column of each deleted row.
			DtAClient.DeleteCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4, "IdClient");
		}
		
		
		public bool GetClient()
		{
			// Default client list: all clients (IdClient 0) of the company held in the IdSociete
			// field, restricted to active ones (Actif 1).
			return GetClient(0, IdSociete, 1 , DsGlobal.Tables["Client"]);
		}
		
		public bool GetClient(int IdClient)
		{
			return GetClient(IdClient, IdSociete, 1, DsGlobal.Tables["Client"]);
		}
		
		public bool GetClient(int IdClient, int IdSociete, int Actif)
		{
			// Here and in the other overloads that take it, the IdSociete parameter shadows the
			// class field of the same name.
			return GetClient(IdClient, IdSociete, Actif, DsGlobal.Tables["Client"]);
		}
		
		public bool GetClient(string Nom, int IdSociete)
		{
			// Goes to the by-name worker, which sends every other filter as DBNull.
			return GetClient(Nom,  IdSociete, DsGlobal.Tables["Client"]);
		}
		
		public bool GetClient(DataTable Dt)
		{
			return GetClient(0, IdSociete, 1, Dt);
		}
		
		public bool GetClient(int IdClient, DataTable Dt)
		{
			return GetClient(IdClient, IdSociete, 1, Dt);
		}
		
		public bool GetClient(int IdClient, int IdSociete, int Actif, DataTable Dt)
		{
			// TiersPayant and Revendeur set to -1 become DBNull, so these overloads do not filter
			// on either flag.
			return GetClient(IdClient, IdSociete, Actif, -1, -1, Dt);
		}
		
		
		public bool GetRevendeur(DataTable Dt)
		{
			return GetRevendeur(IdSociete , Dt);
		}
		
		public bool GetRevendeur()
		{
			return GetRevendeur(IdSociete , DsGlobal.Tables["Client"]);
		}
		
		public bool GetRevendeur(int IdSociete, DataTable Dt)
		{
			// Revendeur list: active clients of the company with TiersPayant 0 and Revendeur 1.
			// The next overload passes IdTiersPayant and IdRevendeur as 0, so both are sent as
			// DBNull.
			return GetClient(0, IdSociete, 1, 0,  1, Dt);

		}
		
		public bool GetRevendeur(int IdSociete)
		{
			// Fills the same Client table as GetClient, so it replaces whatever client list was
			// loaded there.
			return GetClient(0, IdSociete, 1, 0, 1, DsGlobal.Tables["Client"]);
		}
		
		public bool GetTiersPayant(DataTable Dt)
		{
			return GetTiersPayant(IdSociete , Dt);
		}
		
		public bool GetTiersPayant()
		{
			return GetTiersPayant(IdSociete , DsGlobal.Tables["Client"]);
		}
		
		public bool GetTiersPayant(int IdSociete, DataTable Dt)
		{
			// Mirror of GetRevendeur with the two flags swapped: TiersPayant 1 and Revendeur 0.
			return GetClient(0, IdSociete, 1 , 1 ,0, Dt);
		}
		
		public bool GetTiersPayant(int IdSociete)
		{
			return GetClient(0, IdSociete, 1 , 1 ,0, DsGlobal.Tables["Client"]);
		}
				
		public bool GetClient(int IdClient, int IdSociete, int Actif, int TiersPayant, int Revendeur, DataTable Dt)
		{
			// IdTiersPayant and IdRevendeur set to 0 mean no filter on the linked third party or
			// reseller.
			return GetClient(IdClient, IdSociete, Actif, TiersPayant, 0, Revendeur, 0, Dt);
		}
		
		public bool GetClient(int IdClient, int IdSociete, int Actif, int TiersPayant, int IdTiersPayant, int Revendeur, int IdRevendeur)
		{
			return GetClient(IdClient, IdSociete, Actif, TiersPayant, IdTiersPayant, Revendeur, IdRevendeur,
				DsGlobal.Tables["Client"]);
		}
		
		
		public bool GetClient(int IdClient, int IdSociete, int Actif, int TiersPayant, int IdTiersPayant,
			int Revendeur, int IdRevendeur,	DataTable Dt)
		{
		
			try
			{
				if (DtAClient == null)
					InitClient();
				
				bErreurEnCours = false;

				Dt.Clear();

				// Flags use a negative value for "no filter", so 0 is a real value: Actif 0 asks
				// for inactive clients, while Actif -1 returns active and inactive clients.
				if (Actif >= 0 )
					DtAClient.SelectCommand.Parameters["@Actif"].Value = Actif;
				else
					DtAClient.SelectCommand.Parameters["@Actif"].Value = DBNull.Value;
					
				// Link ids are tested with != 0, so only 0 means no filter and a negative id is
				// sent as it is. IdClient and IdSociete below must instead be positive to be sent.
				if (IdTiersPayant != 0 )
					DtAClient.SelectCommand.Parameters["@IdTiersPayant"].Value = IdTiersPayant;
				else
					DtAClient.SelectCommand.Parameters["@IdTiersPayant"].Value = DBNull.Value;

				if (IdRevendeur != 0 )
					DtAClient.SelectCommand.Parameters["@IdRevendeur"].Value = IdRevendeur;
				else
					DtAClient.SelectCommand.Parameters["@IdRevendeur"].Value = DBNull.Value;
				
				if (TiersPayant >= 0 )
					DtAClient.SelectCommand.Parameters["@TiersPayant"].Value = TiersPayant;
				else
					DtAClient.SelectCommand.Parameters["@TiersPayant"].Value = DBNull.Value;

				if (Revendeur >= 0 )
					DtAClient.SelectCommand.Parameters["@Revendeur"].Value = Revendeur;
				else
					DtAClient.SelectCommand.Parameters["@Revendeur"].Value = DBNull.Value;
			
				// Example: GetClient(12) sends @IdClient 12, @IdSociete from the field, @Actif 1,
				// and NULL for @TiersPayant, @Revendeur, both link ids and @Nom.
				if (IdClient > 0 )
					DtAClient.SelectCommand.Parameters["@IdClient"].Value = IdClient;
				else
					DtAClient.SelectCommand.Parameters["@IdClient"].Value = DBNull.Value;

				if (IdSociete > 0 )
					DtAClient.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
				else
					DtAClient.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;

				// The name filter belongs only to the other worker. It is cleared here so that a
				// name left by an earlier by-name search is not still applied.
				DtAClient.SelectCommand.Parameters["@Nom"].Value = DBNull.Value;


				DtAClient.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours = e.ToString();
				bErreurEnCours =true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetClient(int IdClient, int IdSociete, int Actif, int TiersPayant, int IdTiersPayant, int Revendeur, " +
					"int IdRevendeur, DataTable Dt)";
			}
		}
		
		//procédure recup avecdt
		public bool GetClient(string Nom, int IdSociete, DataTable Dt)
		{
		
			try
			{
				if (DtAClient == null)
					InitClient();
				
				bErreurEnCours = false;

				Dt.Clear();
			
				// A null Nom means no name filter. An empty string is not null, so it is sent as
				// given.
				if (Nom != null)
					DtAClient.SelectCommand.Parameters["@Nom"].Value = Nom;
				else
					DtAClient.SelectCommand.Parameters["@Nom"].Value = DBNull.Value;

				if (IdSociete > 0 )
					DtAClient.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
				else
					DtAClient.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;
					
				// The other filters are reset to null because the adapter is shared with the
				// filtered GetClient, whose last values would otherwise still be sent.
				DtAClient.SelectCommand.Parameters["@IdClient"].Value = DBNull.Value;
				DtAClient.SelectCommand.Parameters["@Actif"].Value = DBNull.Value;
				DtAClient.SelectCommand.Parameters["@TiersPayant"].Value = DBNull.Value;
				DtAClient.SelectCommand.Parameters["@IdTiersPayant"].Value = DBNull.Value;
				DtAClient.SelectCommand.Parameters["@Revendeur"].Value = DBNull.Value;
				DtAClient.SelectCommand.Parameters["@IdRevendeur"].Value = DBNull.Value;
			
				DtAClient.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours = e.ToString();
				bErreurEnCours =true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetClient(string Nom, int IdSociete, DataTable Dt)";
			}

		}
		
		/// <summary>
		/// Saves the pending changes of DsGlobal's Client table. The same table is filled by
		/// GetRevendeur, GetTiersPayant, GetClientArt and GetClientARelancer, so edits to rows
		/// loaded by any of them also go through the client procedures.
		/// </summary>
		public bool MAJClient()
		{
		
			try
			{
				if (DtAClient == null)
					InitClient();
				
				bErreurEnCours = false;

				// Dispatches on RowState in the same way as MAJCircuit, here to Ps_AddClient,
				// Ps_ModifClient and Ps_SuppClient, after resolving the table named Client in
				// DsGlobal.
				DtAClient.Update(DsGlobal, "Client");
								
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours = e.ToString();
				bErreurEnCours =true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJClient()";
			}
		}

		
		public bool MAJClient(DataTable Dt)
		{
		
			try
			{
				if (DtAClient == null)
					InitClient();
				
				bErreurEnCours = false;

				// When Dt has Added or Modified rows, it must hold every column named by the
				// insert and update parameters, because the adapter reads those columns from each
				// row.
				DtAClient.Update(Dt);
								
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours = e.ToString();
				bErreurEnCours =true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJClient(DataTable Dt)";
			}
		}

		//procédure initclientrechart
		private void InitClientRechArt()
		{
			// Select-only adapter: this search's results are only read, and nothing is saved back
			// through it.
			DtAClientRechArt= new SqlDataAdapter();
			DtAClientRechArt.SelectCommand = new SqlCommand();
			DtAClientRechArt.SelectCommand.Connection = Connect;
			DtAClientRechArt.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAClientRechArt.SelectCommand.CommandText = "Ps_GetClientRechArt";
			DtAClientRechArt.SelectCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4);
			DtAClientRechArt.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
			DtAClientRechArt.SelectCommand.Parameters.Add("@IdTiersPayant", SqlDbType.Int, 4);
			DtAClientRechArt.SelectCommand.Parameters.Add("@IdRevendeur", SqlDbType.Int, 4);
			DtAClientRechArt.SelectCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4);

		}
		
		public bool GetClientArt(int IdClient, int IdTiersPayant, int IdRevendeur, 
				int IdArticle)
		{
			// Uses the IdSociete field and fills DsGlobal's Client table, replacing any client
			// list loaded there before.
			return GetClientArt(IdClient, IdTiersPayant, IdRevendeur, IdArticle, IdSociete,
				DsGlobal.Tables["Client"]);
		}
						
		public bool GetClientArt(int IdClient, int IdTiersPayant, int IdRevendeur,
				int IdArticle,  DataTable Dt)
		{
			return GetClientArt(IdClient, IdTiersPayant, IdRevendeur, IdArticle, IdSociete,
				Dt);
		}
		
		public bool GetClientArt(int IdClient, int IdTiersPayant, int IdRevendeur, 
				int IdArticle, int IdSociete)
		{
			return GetClientArt(IdClient, IdTiersPayant, IdRevendeur, IdArticle, IdSociete,
				DsGlobal.Tables["Client"]);
		}
		
		//procédure recup clientartic avec dt
		public bool GetClientArt(int IdClient, int IdTiersPayant, int IdRevendeur,
				int IdArticle, int IdSociete, DataTable Dt)
		{
		
			try
			{
				if (DtAClientRechArt == null)
					InitClientRechArt();
				
				bErreurEnCours = false;

				Dt.Clear();
			
				// As in GetClient, the link ids use != 0, while IdClient, IdArticle and IdSociete
				// must be positive to be sent.
				if (IdTiersPayant != 0 )
					DtAClientRechArt.SelectCommand.Parameters["@IdTiersPayant"].Value = IdTiersPayant;
				else
					DtAClientRechArt.SelectCommand.Parameters["@IdTiersPayant"].Value = DBNull.Value;

				if (IdRevendeur != 0 )
					DtAClientRechArt.SelectCommand.Parameters["@IdRevendeur"].Value = IdRevendeur;
				else
					DtAClientRechArt.SelectCommand.Parameters["@IdRevendeur"].Value = DBNull.Value;
				
				if (IdClient > 0 )
					DtAClientRechArt.SelectCommand.Parameters["@IdClient"].Value = IdClient;
				else
					DtAClientRechArt.SelectCommand.Parameters["@IdClient"].Value = DBNull.Value;

				if (IdArticle > 0 )
					DtAClientRechArt.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
				else
					DtAClientRechArt.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value;

				if (IdSociete > 0 )
					DtAClientRechArt.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
				else
					DtAClientRechArt.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;

				DtAClientRechArt.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours = e.ToString();
				bErreurEnCours =true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetClient(int IdClient, int IdTiersPayant, int IdRevendeur, " +
					"int IdArticle, int IdSociete, DataTable Dt)";
			}
		}
		
		//procédure initclientARel
		private void InitClientARel()
		{
			// Select-only adapter taking a range of day counts and a company filter.
			DtAClientARel= new SqlDataAdapter();

			DtAClientARel.SelectCommand = new SqlCommand();
			DtAClientARel.SelectCommand.Connection = Connect;
			DtAClientARel.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAClientARel.SelectCommand.CommandText = "Ps_GetClientARelancer";
			DtAClientARel.SelectCommand.Parameters.Add("@NBJourMin", SqlDbType.Int, 4);
			DtAClientARel.SelectCommand.Parameters.Add("@NBJourMax", SqlDbType.Int, 4);
			DtAClientARel.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);

		}
		
		public bool GetClientARelancer(int NBJourMin, int NBJourMax)
		{
			return GetClientARelancer(NBJourMin, NBJourMax, DsGlobal.Tables["Client"]);
		}
		
		public bool GetClientARelancer(int NBJourMin, int NBJourMax, DataTable Dt)
		{
			// Uses the IdSociete field when no company is given.
			return GetClientARelancer(NBJourMin, NBJourMax, IdSociete, Dt);
		}
				
		public bool GetClientARelancer(int NBJourMin, int NBJourMax, int IdSociete)
		{
			return GetClientARelancer(NBJourMin, NBJourMax, IdSociete, 
				DsGlobal.Tables["Client"]);
		}
		
		//procédure recup clientarelance avec dt
		public bool GetClientARelancer(int NBJourMin, int NBJourMax, int IdSociete, DataTable Dt)
		{
		
			try
			{
				if (DtAClientARel == null)
					InitClientARel();
				
				bErreurEnCours = false;

				Dt.Clear();
			
				// Negative day counts are sent as 0, not DBNull, so both bounds always carry a
				// number. Example: NBJourMin -5 with NBJourMax 30 sends 0 and 30.
				if (NBJourMin >= 0 )
					DtAClientARel.SelectCommand.Parameters["@NBJourMin"].Value = NBJourMin;
				else
					DtAClientARel.SelectCommand.Parameters["@NBJourMin"].Value = 0;

				if (NBJourMax >= 0 )
					DtAClientARel.SelectCommand.Parameters["@NBJourMax"].Value = NBJourMax;
				else
					DtAClientARel.SelectCommand.Parameters["@NBJourMax"].Value = 0;

				// Of the three parameters, only the company filter can be sent as NULL.
				if (IdSociete > 0 )
					DtAClientARel.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
				else
					DtAClientARel.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;

				DtAClientARel.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours = e.ToString();
				bErreurEnCours =true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetClientARelancer(int NBJour, int IdSociete, DataTable Dt)";
			}
		}
	}
}
