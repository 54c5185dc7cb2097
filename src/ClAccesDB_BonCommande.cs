/*
 * Loads purchase-order data from SQL Server stored procedures into DataTables and writes edited
 * rows back, as part of the ClAccesDB class. Each group has a SqlDataAdapter bound to the shared
 * Connect connection. The Get or MAJ method that first needs an adapter builds it through its Init
 * method. Short overloads fill in defaults, mostly DsGlobal tables, the IdSociete field, or 0
 * meaning "no filter", and pass control down to one full overload that does the work. Every public
 * method returns false on an exception and records the error in bErreurEnCours and
 * sTextErreurEnCours; sProcedureEnCours is set whether the call failed or not.
 */
namespace AccesDBWeldefen
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	
	public     partial class ClAccesDB
	{
		

		/**********************************************************/
		/************************ BonCommande ************************/
		/**********************************************************/

		private void InitBonCommande()
		{
			// Builds the adapter for single purchase orders. One adapter carries all four commands
			// so that Update can send inserted, changed and deleted rows of the same table to
			// their own stored procedures.
			this.DtABonCommande = new SqlDataAdapter();
			
			// Every command runs on the shared Connect object, so Fill and Update open and close
			// that connection as needed.
			this.DtABonCommande.SelectCommand = new SqlCommand();
			this.DtABonCommande.SelectCommand.Connection = this.Connect;
			this.DtABonCommande.SelectCommand.CommandType = CommandType.StoredProcedure;
			this.DtABonCommande.SelectCommand.CommandText = "Ps_GetBonCommande";
			
			// This parameter has no source column because it is set by hand in GetBonCommande
			// before each Fill, not taken from a DataRow.
			this.DtABonCommande.SelectCommand.Parameters.Add("@IdBonCommande",SqlDbType.Int,4);

			// Insert and update parameters name a source column, so for each row the adapter
			// copies that column's current value into the parameter; a missing column in the
			// DataTable makes Update fail.
			this.DtABonCommande.InsertCommand = new SqlCommand();
			this.DtABonCommande.InsertCommand.Connection = this.Connect;
			this.DtABonCommande.InsertCommand.CommandType = CommandType.StoredProcedure;
			this.DtABonCommande.InsertCommand.CommandText = "Ps_AddBonCommande";
			
			// IdSociete appears here but not in the update command, so a row's company is only
			// sent when the row is first inserted.
			this.DtABonCommande.InsertCommand.Parameters.Add("@IdSociete",SqlDbType.Int,4,"IdSociete");
			this.DtABonCommande.InsertCommand.Parameters.Add("@IdTypeBC",SqlDbType.Int,4,"IdTypeBC");
			this.DtABonCommande.InsertCommand.Parameters.Add("@IdEtatBC",SqlDbType.Int,4,"IdEtatBC");
			this.DtABonCommande.InsertCommand.Parameters.Add("@IdSourceInfo",SqlDbType.Int,4,"IdSourceInfo");
			// For VarChar parameters the size is the maximum length sent; a longer string is cut
			// to 50 characters, or to 300 for Commentaire.
			this.DtABonCommande.InsertCommand.Parameters.Add("@NumVoyage",SqlDbType.VarChar,50,"NumVoyage");
			this.DtABonCommande.InsertCommand.Parameters.Add("@NumCAP",SqlDbType.VarChar,50,"NumCAP");
			this.DtABonCommande.InsertCommand.Parameters.Add("@IdCodeTraitDEEE1",SqlDbType.Int,4,"IdCodeTraitDEEE1");
			this.DtABonCommande.InsertCommand.Parameters.Add("@IdCodeTraitDEEE2",SqlDbType.Int,4,"IdCodeTraitDEEE2");
			// SmallDateTime only holds dates from 1900-01-01 to 2079-06-06 at minute precision, so
			// a DateTime outside that range fails when the command runs.
			this.DtABonCommande.InsertCommand.Parameters.Add("@DateBonCommande",SqlDbType.SmallDateTime,4,"DateBonCommande");
			this.DtABonCommande.InsertCommand.Parameters.Add("@DateEnlevement",SqlDbType.SmallDateTime,4,"DateEnlevement");
			this.DtABonCommande.InsertCommand.Parameters.Add("@IdClient",SqlDbType.Int,4,"IdClient");
			this.DtABonCommande.InsertCommand.Parameters.Add("@IdTiersPayant",SqlDbType.Int,4,"IdTiersPayant");
			this.DtABonCommande.InsertCommand.Parameters.Add("@IdTransporteur",SqlDbType.Int,4,"IdTransporteur");
			this.DtABonCommande.InsertCommand.Parameters.Add("@IdRevendeur",SqlDbType.Int,4,"IdRevendeur");
			this.DtABonCommande.InsertCommand.Parameters.Add("@IdPointArrive",SqlDbType.Int,4,"IdPointArrive");
			this.DtABonCommande.InsertCommand.Parameters.Add("@IdModeTransport",SqlDbType.Int,4,"IdModeTransport");
			// TranspMultimodal travels as a single bit, so the row's column should hold a bool or
			// DBNull.
			this.DtABonCommande.InsertCommand.Parameters.Add("@TranspMultimodal",SqlDbType.Bit,1,"TranspMultimodal");
			this.DtABonCommande.InsertCommand.Parameters.Add("@Commentaire",SqlDbType.VarChar,300,"Commentaire");

			// The update command identifies the row by the IdBonCommande column and sends the
			// editable fields; it takes no IdSociete.
			this.DtABonCommande.UpdateCommand = new SqlCommand();
			this.DtABonCommande.UpdateCommand.Connection = this.Connect;
			this.DtABonCommande.UpdateCommand.CommandType = CommandType.StoredProcedure;
			this.DtABonCommande.UpdateCommand.CommandText = "Ps_ModifBonCommande";
			
			// This parameter has no explicit SourceVersion, so the key value comes from the row's
			// current version.
			this.DtABonCommande.UpdateCommand.Parameters.Add("@IdBonCommande",SqlDbType.Int,4,"IdBonCommande");
			this.DtABonCommande.UpdateCommand.Parameters.Add("@IdTypeBC",SqlDbType.Int,4,"IdTypeBC");
			this.DtABonCommande.UpdateCommand.Parameters.Add("@IdEtatBC",SqlDbType.Int,4,"IdEtatBC");
			this.DtABonCommande.UpdateCommand.Parameters.Add("@NumVoyage",SqlDbType.VarChar,50,"NumVoyage");
			this.DtABonCommande.UpdateCommand.Parameters.Add("@NumCAP",SqlDbType.VarChar,50,"NumCAP");
			this.DtABonCommande.UpdateCommand.Parameters.Add("@IdCodeTraitDEEE1",SqlDbType.Int,4,"IdCodeTraitDEEE1");
			this.DtABonCommande.UpdateCommand.Parameters.Add("@IdCodeTraitDEEE2",SqlDbType.Int,4,"IdCodeTraitDEEE2");
			this.DtABonCommande.UpdateCommand.Parameters.Add("@DateBonCommande",SqlDbType.SmallDateTime,4,"DateBonCommande");
			this.DtABonCommande.UpdateCommand.Parameters.Add("@DateEnlevement",SqlDbType.SmallDateTime,4,"DateEnlevement");
			this.DtABonCommande.UpdateCommand.Parameters.Add("@IdClient",SqlDbType.Int,4,"IdClient");
			this.DtABonCommande.UpdateCommand.Parameters.Add("@IdTiersPayant",SqlDbType.Int,4,"IdTiersPayant");
			this.DtABonCommande.UpdateCommand.Parameters.Add("@IdTransporteur",SqlDbType.Int,4,"IdTransporteur");
			this.DtABonCommande.UpdateCommand.Parameters.Add("@IdRevendeur",SqlDbType.Int,4,"IdRevendeur");
			this.DtABonCommande.UpdateCommand.Parameters.Add("@IdPointArrive",SqlDbType.Int,4,"IdPointArrive");
			this.DtABonCommande.UpdateCommand.Parameters.Add("@IdModeTransport",SqlDbType.Int,4,"IdModeTransport");
			this.DtABonCommande.UpdateCommand.Parameters.Add("@TranspMultimodal",SqlDbType.Bit,1,"TranspMultimodal");
			this.DtABonCommande.UpdateCommand.Parameters.Add("@Commentaire",SqlDbType.VarChar,300,"Commentaire");

			// The delete command needs only the key column of each row marked Deleted.
			this.DtABonCommande.DeleteCommand = new SqlCommand();
			this.DtABonCommande.DeleteCommand.Connection = this.Connect;
			this.DtABonCommande.DeleteCommand.CommandType = CommandType.StoredProcedure;
			this.DtABonCommande.DeleteCommand.CommandText = "Ps_SuppBonCommande";

			this.DtABonCommande.DeleteCommand.Parameters.Add("@IdBonCommande",SqlDbType.Int,4,"IdBonCommande");
		}
		public bool GetBonCommande()
		{
			return this.GetBonCommande(0);
		}
		/// <summary>
		/// Same as the parameterless form, but fills the caller's table instead of the shared
		/// DsGlobal one.
		/// </summary>
		public bool GetBonCommande(DataTable Dt)
		{
			return this.GetBonCommande(0,Dt);
		}
		/// <summary>
		/// Loads one purchase order by id into DsGlobal's "BonCommande" table; that table must
		/// exist in DsGlobal or a null Dt is caught and false comes back.
		/// </summary>
		public bool GetBonCommande(int IdBonCommande)
		{
			return this.GetBonCommande(IdBonCommande,this.DsGlobal.Tables["BonCommande"]);
		}

		/// <summary>
		/// Runs Ps_GetBonCommande into Dt after emptying it, so Dt only holds this call's result.
		/// Returns true on success; on any exception, including a null Dt, it returns false and
		/// stores the exception text.
		/// </summary>
		public bool GetBonCommande(int IdBonCommande,DataTable Dt)
		{
			try 
			{
				// Lazy setup: the first Get or MAJ call on this group builds the adapter, and
				// later calls reuse it along with its parameter objects.
				if(this.DtABonCommande == null) InitBonCommande();
				// The flag is reset on entry so that it only ever reports the outcome of the
				// latest call.
				this.bErreurEnCours			= false;
				//********************** Execute ************************
				Dt.Clear();
				// Any id of 0 or less becomes DBNull. For example, GetBonCommande() passes 0, so
				// the procedure gets NULL rather than 0.
				if(IdBonCommande > 0) this.DtABonCommande.SelectCommand.Parameters["@IdBonCommande"].Value = IdBonCommande; else this.DtABonCommande.SelectCommand.Parameters["@IdBonCommande"].Value = DBNull.Value;
				// Dt.Clear above runs first because Fill adds to rows already present instead of
				// replacing them.
				this.DtABonCommande.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				// The full exception text, stack trace included, is kept for the caller to read
				// after a false return.
				this.sTextErreurEnCours	= e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally
			{
				// Runs after both the return and the catch, so sProcedureEnCours names the last
				// method called even when it succeeded.
				this.sProcedureEnCours = "GetBonCommande(int IdBonCommande, DataTable Dt)";
			}
		}

		/// <summary>
		/// Sends every pending change in DsGlobal's "BonCommande" table to the insert, update or
		/// delete procedure that matches each row's RowState; unchanged rows are skipped.
		/// </summary>
		public bool MAJBonCommande()
		{
			try 
			{
				// Needed here too because MAJ can be called before any Get has built the adapter.
				if(this.DtABonCommande == null) InitBonCommande();
				this.bErreurEnCours						= false;
				//********************** Execute ************************
				this.DtABonCommande.Update(this.DsGlobal,"BonCommande");
				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours	= e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally
			{
				this.sProcedureEnCours = "MAJBonCommande()";
			}
		}

		/// <summary>
		/// Same as MAJBonCommande() but for a caller-supplied table, which must have the column
		/// names that the command parameters map to.
		/// </summary>
		public bool MAJBonCommande(DataTable Dt)
		{
			try 
			{
				if(this.DtABonCommande == null) InitBonCommande();
				this.bErreurEnCours						= false;
				//********************** Execute ************************
				this.DtABonCommande.Update(Dt);
				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours	= e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally
			{
				this.sProcedureEnCours = "MAJBonCommande(DataTable Dt)";
			}
		}

		/************************ BonCommandePesee ************************/
		private void InitBonCommandePesee()
		{
			// Separate adapter with only a select command, so the rows it loads cannot be saved
			// back through it.
			this.DtABonCommandePesee = new SqlDataAdapter();
			
			this.DtABonCommandePesee.SelectCommand = new SqlCommand();
			this.DtABonCommandePesee.SelectCommand.Connection = this.Connect;
			this.DtABonCommandePesee.SelectCommand.CommandType = CommandType.StoredProcedure;
			this.DtABonCommandePesee.SelectCommand.CommandText = "Ps_GetBonCommandePesee";
			
			// Company filter only; its value is set per call in GetBonCommandePesee.
			this.DtABonCommandePesee.SelectCommand.Parameters.Add("@IdSociete" ,SqlDbType.Int,4);
		}
		/// <summary>
		/// Uses the instance's IdSociete field as the default company filter.
		/// </summary>
		public bool GetBonCommandePesee()
		{
			return this.GetBonCommandePesee(this.IdSociete);
		}
		public bool GetBonCommandePesee(DataTable Dt)
		{
			return this.GetBonCommandePesee(this.IdSociete,Dt);
		}
		/// <summary>
		/// Fills DsGlobal's "BonCommande" table, the same one GetBonCommande fills, so its rows
		/// replace whatever that table held before.
		/// </summary>
		public bool GetBonCommandePesee(int IdSociete)
		{
			return this.GetBonCommandePesee(IdSociete,this.DsGlobal.Tables["BonCommande"]);
		}

		/// <summary>
		/// Same pattern as GetBonCommande(int, DataTable): clear Dt, set the filter, Fill, and
		/// return false with the error recorded if anything throws.
		/// </summary>
		public bool GetBonCommandePesee(int IdSociete,DataTable Dt)
		{
			try 
			{
				if(this.DtABonCommandePesee == null) InitBonCommandePesee();
				this.bErreurEnCours			= false;
				//********************** Execute ************************
				Dt.Clear();
				// A company id of 0 or less becomes DBNull. For example, an instance whose
				// IdSociete field is 0 sends NULL for the company.
				if (IdSociete > 0)	this.DtABonCommandePesee.SelectCommand.Parameters["@IdSociete"].Value  = IdSociete; else this.DtABonCommandePesee.SelectCommand.Parameters["@IdSociete"].Value  = DBNull.Value;
				this.DtABonCommandePesee.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours	= e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally
			{
				this.sProcedureEnCours = "GetBonCommandePesee(int IdSociete, DataTable Dt)";
			}
		}
		/************************ BonCommandeRech ************************/
		private void InitBonCommandeRech()
		{
			// Search adapter: every filter in Ps_GetBonCommandeRech has its own parameter, and
			// each call sets all of them, using DBNull for unused filters.
			this.DtABonCommandeRech = new SqlDataAdapter();
			
			this.DtABonCommandeRech.SelectCommand = new SqlCommand();
			this.DtABonCommandeRech.SelectCommand.Connection = this.Connect;
			this.DtABonCommandeRech.SelectCommand.CommandType = CommandType.StoredProcedure;
			this.DtABonCommandeRech.SelectCommand.CommandText = "Ps_GetBonCommandeRech";
			
			// None of these parameters has a source column; they are filled only from the
			// arguments of the full search overload.
			this.DtABonCommandeRech.SelectCommand.Parameters.Add("@IdBonCommande" ,SqlDbType.Int,4);
			this.DtABonCommandeRech.SelectCommand.Parameters.Add("@IdSociete" ,SqlDbType.Int,4);
			this.DtABonCommandeRech.SelectCommand.Parameters.Add("@IdTypeBC" ,SqlDbType.Int,4);
			this.DtABonCommandeRech.SelectCommand.Parameters.Add("@IdEtatBC" ,SqlDbType.Int,4);
			this.DtABonCommandeRech.SelectCommand.Parameters.Add("@IdSourceInfo" ,SqlDbType.Int,4);
			// IdTypeMatiere and IdArticle can only be set through the longer overloads; shorter
			// ones pass 0 for them, which becomes DBNull.
			this.DtABonCommandeRech.SelectCommand.Parameters.Add("@IdTypeMatiere" ,SqlDbType.Int,4);
			this.DtABonCommandeRech.SelectCommand.Parameters.Add("@IdClient" ,SqlDbType.Int,4);
			this.DtABonCommandeRech.SelectCommand.Parameters.Add("@IdTiersPayant" ,SqlDbType.Int,4);
			this.DtABonCommandeRech.SelectCommand.Parameters.Add("@IdRevendeur" ,SqlDbType.Int,4);
			this.DtABonCommandeRech.SelectCommand.Parameters.Add("@IdTransporteur" ,SqlDbType.Int,4);
			this.DtABonCommandeRech.SelectCommand.Parameters.Add("@IdArticle" ,SqlDbType.Int,4);
			// NumVoyage is matched as text, up to 50 characters.
			this.DtABonCommandeRech.SelectCommand.Parameters.Add("@NumVoyage" ,SqlDbType.VarChar,50);
			// DateDebut and DateFin bound a date range; DateTime.MinValue in either argument
			// leaves that bound as DBNull.
			this.DtABonCommandeRech.SelectCommand.Parameters.Add("@DateDebut" ,SqlDbType.SmallDateTime,4);
			this.DtABonCommandeRech.SelectCommand.Parameters.Add("@DateFin" ,SqlDbType.SmallDateTime,4);
		}

		/// <summary>
		/// The shortest search form: no order id, company taken from the IdSociete field, result in
		/// DsGlobal's "BonCommande" table.
		/// </summary>
		public bool GetBonCommande(int IdTypeBC, int IdClient,int IdTiersPayant, int IdTransporteur,int IdRevendeur,string NumVoyage, DateTime DateDeb, DateTime DateFin) 
		{
			return this.GetBonCommande(0,IdTypeBC, IdClient,IdTiersPayant, IdTransporteur, IdRevendeur,NumVoyage, DateDeb,DateFin,this.DsGlobal.Tables["BonCommande"]);
		}
		public bool GetBonCommande(int IdTypeBC, int IdClient,int IdTiersPayant, int IdTransporteur,int IdRevendeur,string NumVoyage, DateTime DateDeb, DateTime DateFin,DataTable Dt) 
		{
			return this.GetBonCommande(0,IdTypeBC, IdClient,IdTiersPayant, IdTransporteur, IdRevendeur,NumVoyage, DateDeb,DateFin,Dt);
		}

		public bool GetBonCommande(int IdBonCommande, int IdTypeBC, int IdClient,int IdTiersPayant, int IdTransporteur,int IdRevendeur,string NumVoyage, DateTime DateDeb, DateTime DateFin) 
		{
			return this.GetBonCommande(IdBonCommande,IdTypeBC ,IdClient,IdTiersPayant, IdTransporteur, IdRevendeur,NumVoyage,DateDeb,DateFin,this.DsGlobal.Tables["BonCommande"]);
		}
		/// <summary>
		/// Each overload in this chain adds one argument and passes a default for the rest:
		/// IdSociete field, then 0 for IdTypeMatiere, IdSourceInfo, IdEtatBC and IdArticle, and
		/// DsGlobal's "BonCommande" table when no Dt is given.
		/// </summary>
		public bool GetBonCommande(int IdBonCommande, int IdTypeBC, int IdClient,int IdTiersPayant, int IdTransporteur,int IdRevendeur,string NumVoyage, DateTime DateDeb, DateTime DateFin, DataTable Dt) 
		{
			return this.GetBonCommande(IdBonCommande,IdTypeBC ,IdClient,IdTiersPayant, IdTransporteur, IdRevendeur,NumVoyage,DateDeb,DateFin,this.IdSociete,Dt);
		}

		public bool GetBonCommande(int IdBonCommande, int IdTypeBC, int IdClient,int IdTiersPayant, int IdTransporteur,int IdRevendeur,string NumVoyage, DateTime DateDeb, DateTime DateFin,int IdSociete) 
		{
			return this.GetBonCommande(IdBonCommande,IdTypeBC, IdClient,IdTiersPayant, IdTransporteur, IdRevendeur,NumVoyage, DateDeb,DateFin,IdSociete,this.DsGlobal.Tables["BonCommande"]);
		}
		public bool GetBonCommande(int IdBonCommande, int IdTypeBC, int IdClient,int IdTiersPayant, int IdTransporteur,int IdRevendeur,string NumVoyage, DateTime DateDeb, DateTime DateFin,int IdSociete,DataTable Dt) 
		{
			// 0 for IdTypeMatiere here turns into DBNull in the full overload.
			return this.GetBonCommande(IdBonCommande,IdTypeBC ,IdClient,IdTiersPayant, IdTransporteur, IdRevendeur,NumVoyage,DateDeb,DateFin,IdSociete,0,Dt);
		}

		public bool GetBonCommande(int IdBonCommande, int IdTypeBC, int IdClient,int IdTiersPayant, int IdTransporteur,int IdRevendeur,string NumVoyage, DateTime DateDeb, DateTime DateFin,int IdSociete,int IdTypeMatiere,DataTable Dt)
		{
			// 0 for IdSourceInfo means no source filter.
			return this.GetBonCommande(IdBonCommande,IdTypeBC ,IdClient,IdTiersPayant, IdTransporteur, IdRevendeur,NumVoyage,DateDeb,DateFin,IdSociete,IdTypeMatiere,0,Dt);
		}

		public bool GetBonCommande(int IdBonCommande, int IdTypeBC, int IdClient,int IdTiersPayant, int IdTransporteur,int IdRevendeur,string NumVoyage, DateTime DateDeb, DateTime DateFin,int IdSociete,int IdTypeMatiere,int IdSourceInfo) 
		{
			return this.GetBonCommande(IdBonCommande,IdTypeBC, IdClient,IdTiersPayant, IdTransporteur, IdRevendeur,NumVoyage, DateDeb,DateFin,IdSociete,IdTypeMatiere,IdSourceInfo,this.DsGlobal.Tables["BonCommande"]);
		}
		public bool GetBonCommande(int IdBonCommande, int IdTypeBC, int IdClient,int IdTiersPayant, int IdTransporteur,int IdRevendeur,string NumVoyage, DateTime DateDeb, DateTime DateFin,int IdSociete,int IdTypeMatiere,int IdSourceInfo,DataTable Dt) 
		{
			// 0 for IdEtatBC means no state filter.
			return this.GetBonCommande(IdBonCommande,IdTypeBC ,IdClient,IdTiersPayant, IdTransporteur, IdRevendeur,NumVoyage,DateDeb,DateFin,IdSociete,IdTypeMatiere,IdSourceInfo,0,Dt);
		}

		public bool GetBonCommande(int IdBonCommande, int IdTypeBC, int IdClient,int IdTiersPayant, int IdTransporteur,int IdRevendeur,string NumVoyage, DateTime DateDeb, DateTime DateFin,int IdSociete,int IdTypeMatiere,int IdSourceInfo,int IdEtatBC) 
		{
			return this.GetBonCommande(IdBonCommande,IdTypeBC ,IdClient,IdTiersPayant, IdTransporteur, IdRevendeur,NumVoyage,DateDeb,DateFin,IdSociete,IdTypeMatiere,IdSourceInfo,IdEtatBC,this.DsGlobal.Tables["BonCommande"]);
		}

		public bool GetBonCommande(int IdBonCommande, int IdTypeBC, int IdClient,int IdTiersPayant, int IdTransporteur,int IdRevendeur,string NumVoyage, DateTime DateDeb, DateTime DateFin,int IdSociete,int IdTypeMatiere,int IdSourceInfo,int IdEtatBC,DataTable Dt)
		{
			// 0 for IdArticle means no article filter.
			return this.GetBonCommande(IdBonCommande,IdTypeBC ,IdClient,IdTiersPayant, IdTransporteur, IdRevendeur,NumVoyage,DateDeb,DateFin,IdSociete,IdTypeMatiere,IdSourceInfo,IdEtatBC,0,Dt);
		}

		public bool GetBonCommande(int IdBonCommande, int IdTypeBC, int IdClient,int IdTiersPayant, int IdTransporteur,int IdRevendeur,string NumVoyage, DateTime DateDeb, DateTime DateFin,int IdSociete,int IdTypeMatiere,int IdSourceInfo, int IdEtatBC, int IdArticle) 
		{
			return this.GetBonCommande(IdBonCommande,IdTypeBC ,IdClient,IdTiersPayant, IdTransporteur, IdRevendeur,NumVoyage,DateDeb,DateFin,IdSociete,IdTypeMatiere,IdSourceInfo,IdEtatBC,IdArticle,this.DsGlobal.Tables["BonCommande"]);
		}

		/// <summary>
		/// Runs the search procedure with every filter taken from the arguments. The adapter's
		/// parameters are reused, so each one is set on every call; otherwise a value from an
		/// earlier search would stay in place.
		/// </summary>
		public bool GetBonCommande(int IdBonCommande, int IdTypeBC, int IdClient,int IdTiersPayant, int IdTransporteur,int IdRevendeur,string NumVoyage, DateTime DateDeb, DateTime DateFin, int IdSociete, int IdTypeMatiere,int IdSourceInfo, int IdEtatBC,int IdArticle,DataTable Dt) 
		{
			try 
			{
				// Builds the search adapter on first use, just like the other groups.
				if(this.DtABonCommandeRech == null) InitBonCommandeRech();
				this.bErreurEnCours						= false;
				//************************* Execute ******************************
				Dt.Clear();
				if(IdTypeMatiere > 0)	this.DtABonCommandeRech.SelectCommand.Parameters["@IdTypeMatiere"].Value  = IdTypeMatiere; else this.DtABonCommandeRech.SelectCommand.Parameters["@IdTypeMatiere"].Value  = DBNull.Value;
				if(IdBonCommande > 0)	this.DtABonCommandeRech.SelectCommand.Parameters["@IdBonCommande"].Value  = IdBonCommande; else this.DtABonCommandeRech.SelectCommand.Parameters["@IdBonCommande"].Value  = DBNull.Value;
				if (IdTypeBC > 0)		this.DtABonCommandeRech.SelectCommand.Parameters["@IdTypeBC"].Value       = IdTypeBC; else this.DtABonCommandeRech.SelectCommand.Parameters["@IdTypeBC"].Value       = DBNull.Value;
				if (IdClient > 0)						  this.DtABonCommandeRech.SelectCommand.Parameters["@IdClient"].Value		 = IdClient; else this.DtABonCommandeRech.SelectCommand.Parameters["@IdClient"].Value      = DBNull.Value;
				if (IdTiersPayant > 0)					  this.DtABonCommandeRech.SelectCommand.Parameters["@IdTiersPayant"].Value   = IdTiersPayant; else this.DtABonCommandeRech.SelectCommand.Parameters["@IdTiersPayant"].Value     = DBNull.Value;
				// Unlike the other ids, IdTransporteur and IdRevendeur test >= 0, so 0 is sent as
				// the value 0 and only a negative number becomes DBNull; for example -1 gives NULL
				// but 0 gives 0.
				if (IdTransporteur >= 0)				  this.DtABonCommandeRech.SelectCommand.Parameters["@IdTransporteur"].Value  = IdTransporteur; else this.DtABonCommandeRech.SelectCommand.Parameters["@IdTransporteur"].Value          = DBNull.Value;
				if (IdRevendeur >= 0)					  this.DtABonCommandeRech.SelectCommand.Parameters["@IdRevendeur"].Value	 = IdRevendeur; else this.DtABonCommandeRech.SelectCommand.Parameters["@IdRevendeur"].Value      = DBNull.Value;
				// NumVoyage must not be null: .Length would throw, which is caught and makes the
				// method return false. An empty string gives DBNull.
				if (NumVoyage.Length > 0)				  this.DtABonCommandeRech.SelectCommand.Parameters["@NumVoyage"].Value		 = NumVoyage; else this.DtABonCommandeRech.SelectCommand.Parameters["@NumVoyage"].Value      = DBNull.Value;
				if (IdSociete > 0)						  this.DtABonCommandeRech.SelectCommand.Parameters["@IdSociete"].Value		 = IdSociete; else this.DtABonCommandeRech.SelectCommand.Parameters["@IdSociete"].Value      = DBNull.Value;
				if (IdSourceInfo > 0)					  this.DtABonCommandeRech.SelectCommand.Parameters["@IdSourceInfo"].Value    = IdSourceInfo; else this.DtABonCommandeRech.SelectCommand.Parameters["@IdSourceInfo"].Value      = DBNull.Value;
				if (IdEtatBC > 0)						  this.DtABonCommandeRech.SelectCommand.Parameters["@IdEtatBC"].Value        = IdEtatBC; else this.DtABonCommandeRech.SelectCommand.Parameters["@IdEtatBC"].Value      = DBNull.Value;
				if(IdArticle > 0)						  this.DtABonCommandeRech.SelectCommand.Parameters["@IdArticle"].Value		 = IdArticle; else this.DtABonCommandeRech.SelectCommand.Parameters["@IdArticle"].Value      = DBNull.Value;
				// DateTime.MinValue is the "no date" marker. Any other date, even one before 1900,
				// is sent as is and would fail the SmallDateTime conversion.
				if (DateDeb != DateTime.MinValue)		  this.DtABonCommandeRech.SelectCommand.Parameters["@DateDebut"].Value       = DateDeb; else this.DtABonCommandeRech.SelectCommand.Parameters["@DateDebut"].Value        = DBNull.Value;
				if (DateFin != DateTime.MinValue)         this.DtABonCommandeRech.SelectCommand.Parameters["@DateFin"].Value         = DateFin; else this.DtABonCommandeRech.SelectCommand.Parameters["@DateFin"].Value          = DBNull.Value;
				// Dt was cleared at the start of the try block, so after Fill it holds only rows
				// from this search.
				this.DtABonCommandeRech.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours	= e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally
			{
				this.sProcedureEnCours = "GetBonCommande(int IdOT, int IdEtatOT, int IdClient, int IdTiersPayant, int IdTransporteur, int IdRevendeur, string NumOT, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt)";
			}
		}

		/************************ DtABonComOrdreTrans ************************/
		private void InitBonComOrdreTrans()
		{
			// Adapter for the link between purchase orders and transport orders. It has select,
			// insert and delete commands but no update command, so a changed row makes Update
			// throw, which MAJBonComOrdreTrans turns into false.
			this.DtABonComOrdreTrans = new SqlDataAdapter();
			
			this.DtABonComOrdreTrans.SelectCommand = new SqlCommand();
			this.DtABonComOrdreTrans.SelectCommand.Connection = this.Connect;
			this.DtABonComOrdreTrans.SelectCommand.CommandType = CommandType.StoredProcedure;
			// The square brackets are SQL Server identifier quoting around the procedure name.
			this.DtABonComOrdreTrans.SelectCommand.CommandText = "[Ps_GetBonCommandeOrdreTransport]";
			
			this.DtABonComOrdreTrans.SelectCommand.Parameters.Add("@IdOT"			,SqlDbType.Int,4);
			this.DtABonComOrdreTrans.SelectCommand.Parameters.Add("@IdBonCommande"	,SqlDbType.Int,4);
			this.DtABonComOrdreTrans.SelectCommand.Parameters.Add("@IdSociete"		,SqlDbType.Int,4);
			this.DtABonComOrdreTrans.SelectCommand.Parameters.Add("@IdTypeBC"		,SqlDbType.Int,4);

			// A link row is inserted from its IdOT and IdBonCommande columns alone.
			this.DtABonComOrdreTrans.InsertCommand = new SqlCommand();
			this.DtABonComOrdreTrans.InsertCommand.Connection = this.Connect;
			this.DtABonComOrdreTrans.InsertCommand.CommandType = CommandType.StoredProcedure;
			this.DtABonComOrdreTrans.InsertCommand.CommandText = "[Ps_AddBonCommandeOrdreTransport]";
			
			this.DtABonComOrdreTrans.InsertCommand.Parameters.Add("@IdOT",SqlDbType.Int,4,"IdOT");
			this.DtABonComOrdreTrans.InsertCommand.Parameters.Add("@IdBonCommande",SqlDbType.Int,4,"IdBonCommande");

			// Deleting a link needs both ids, since the pair of them identifies the row.
			this.DtABonComOrdreTrans.DeleteCommand = new SqlCommand();
			this.DtABonComOrdreTrans.DeleteCommand.Connection = this.Connect;
			this.DtABonComOrdreTrans.DeleteCommand.CommandType = CommandType.StoredProcedure;
			this.DtABonComOrdreTrans.DeleteCommand.CommandText = "[Ps_SuppBonCommandeOrdreTransport]";

			this.DtABonComOrdreTrans.DeleteCommand.Parameters.Add("@IdOT"			,SqlDbType.Int,4,"IdOT");
			this.DtABonComOrdreTrans.DeleteCommand.Parameters.Add("@IdBonCommande"	,SqlDbType.Int,4,"IdBonCommande");
		}

		/// <summary>
		/// Defaults to the instance's IdSociete and DsGlobal's "BonCommandeOrdreTransport" table.
		/// </summary>
		public bool GetBonComOrdreTrans(int IdBonCommande, int IdOT)
		{
			return this.GetBonComOrdreTrans(IdBonCommande, IdOT, this.IdSociete, this.DsGlobal.Tables["BonCommandeOrdreTransport"]);
		}

		public bool GetBonComOrdreTrans(int IdBonCommande, int IdOT, DataTable Dt)
		{
			return this.GetBonComOrdreTrans(IdBonCommande, IdOT, this.IdSociete, Dt);
		}

		public bool GetBonComOrdreTrans(int IdBonCommande, int IdOT, int IdSociete)
		{
			return this.GetBonComOrdreTrans(IdBonCommande, IdOT, IdSociete, this.DsGlobal.Tables["BonCommandeOrdreTransport"]);
		}
		/// <summary>
		/// Passes 0 for IdTypeBC, which becomes DBNull, so links of every order type can come back.
		/// </summary>
		public bool GetBonComOrdreTrans(int IdBonCommande, int IdOT, int IdSociete, DataTable Dt)
		{
            return this.GetBonComOrdreTrans(IdBonCommande, IdOT, 0, IdSociete, Dt);
		}

        public bool GetBonComOrdreTrans(int IdBonCommande, int IdOT, int IdTypeBC, int IdSociete)
        {
            return this.GetBonComOrdreTrans(IdBonCommande, IdOT, IdTypeBC, IdSociete, this.DsGlobal.Tables["BonCommandeOrdreTransport"]);
        }

        /// <summary>
        /// Same flow as the other Get methods, except that the filter parameters are set before Dt
        /// is cleared; the order does not matter because neither step uses the other.
        /// </summary>
        public bool GetBonComOrdreTrans(int IdBonCommande, int IdOT, int IdTypeBC, int IdSociete, DataTable Dt)
        {
            try
            {
                if (this.DtABonComOrdreTrans == null) InitBonComOrdreTrans();
                this.bErreurEnCours = false;
                //********************** Execute ************************
                if (IdBonCommande > 0) this.DtABonComOrdreTrans.SelectCommand.Parameters["@IdBonCommande"].Value = IdBonCommande; else this.DtABonComOrdreTrans.SelectCommand.Parameters["@IdBonCommande"].Value = DBNull.Value;
                // IdTypeBC, IdOT and IdSociete each become DBNull when 0 or less, the same as
                // IdBonCommande above. For example, GetBonComOrdreTrans(5, 0) sends IdBonCommande
                // 5 and NULL for IdOT.
                if (IdTypeBC > 0) this.DtABonComOrdreTrans.SelectCommand.Parameters["@IdTypeBC"].Value = IdTypeBC; else this.DtABonComOrdreTrans.SelectCommand.Parameters["@IdTypeBC"].Value = DBNull.Value;
                if (IdOT > 0) this.DtABonComOrdreTrans.SelectCommand.Parameters["@IdOT"].Value = IdOT; else this.DtABonComOrdreTrans.SelectCommand.Parameters["@IdOT"].Value = DBNull.Value;
                if (IdSociete > 0) this.DtABonComOrdreTrans.SelectCommand.Parameters["@IdSociete"].Value = IdSociete; else this.DtABonComOrdreTrans.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;
                // Clearing first keeps rows from an earlier query out of the result, because Fill
                // appends.
                Dt.Clear();
                // Fills only the link rows that match the filters set above.
                this.DtABonComOrdreTrans.Fill(Dt);
                return true;
            }
            catch (Exception e)
            {
                this.sTextErreurEnCours = e.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally
            {
                this.sProcedureEnCours = "GetBonComOrdreTrans(int IdBonCommande, int IdOT, int IdSociete, DataTable Dt)";
            }
        }

		/// <summary>
		/// Saves DsGlobal's "BonCommandeOrdreTransport" table through the link adapter.
		/// </summary>
		public bool MAJBonComOrdreTrans()
		{
			return this.MAJBonComOrdreTrans(this.DsGlobal.Tables["BonCommandeOrdreTransport"]);
		}

		/// <summary>
		/// Sends added rows to the insert procedure and deleted rows to the delete procedure. If
		/// Update throws partway through, for example on a modified row, rows already sent stay
		/// saved and the method returns false.
		/// </summary>
		public bool MAJBonComOrdreTrans(DataTable Dt)
		{
			try 
			{
				// Builds the link adapter if no Get call has created it yet.
				if(this.DtABonComOrdreTrans == null) InitBonComOrdreTrans();
				this.bErreurEnCours						= false;
				//********************** Execute ************************
				this.DtABonComOrdreTrans.Update(Dt);
				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours	= e.ToString();
				this.bErreurEnCours = true;
				return false;
			}
			finally
			{
				this.sProcedureEnCours = "MAJBonComOrdreTrans(DataTable Dt)";
			}
		}
	}
}
