/*
 * Sets up and drives four SqlDataAdapters over the shared connection Connect: one for carriers and
 * one each for their containers, vehicles and drivers, with every command bound to a stored
 * procedure. No adapter is built up front. Each Get and MAJ method first checks its adapter for
 * null and calls the matching Init method. The short Get overloads fill in defaults (the instance
 * IdSociete, Actif 1, the DsGlobal table) and hand off to a full overload. The full overload turns
 * non-positive ids into DBNull, empties the target table and fills it. The MAJ methods send
 * pending row changes back, and every full method reports failure through bErreurEnCours,
 * sTextErreurEnCours and a false return.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccesDBWeldefen
{
	public partial class ClAccesDB
	{
		#region GESTION DES TRANSPORTEURS GLOBAUX Fonctions

		#region Init
		//Initialisation des tables Transporteur
		private void InitTransporteur()
		{
			//////////////////////
			//Pour la Table Transporteur
			//////////////////////

			//
			// DtATransporteur
			//
			this.DtATransporteur = new SqlDataAdapter();
			// Select parameters have no source column, so their values are written by the full
			// GetTransporteur overloads before each Fill. The command object lives as long as the
			// adapter, so a value stays from one call to the next until it is overwritten. That is
			// why both full overloads assign all four parameters.
			this.DtATransporteur.SelectCommand = new SqlCommand();
			this.DtATransporteur.SelectCommand.Connection = this.Connect;
			this.DtATransporteur.SelectCommand.CommandType = CommandType.StoredProcedure;
			this.DtATransporteur.SelectCommand.CommandText = "Ps_GetTransporteur";
			this.DtATransporteur.SelectCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4);
			this.DtATransporteur.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
			this.DtATransporteur.SelectCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1);
			this.DtATransporteur.SelectCommand.Parameters.Add("@Nom", SqlDbType.VarChar, 50);

			// Insert parameters name a source column, so at Update time each value is read from
			// the row being inserted. @IdTransporteur and @Actif are not sent for new rows.
			this.DtATransporteur.InsertCommand = new System.Data.SqlClient.SqlCommand();
			this.DtATransporteur.InsertCommand.Connection = this.Connect;
			this.DtATransporteur.InsertCommand.CommandType = CommandType.StoredProcedure;
			this.DtATransporteur.InsertCommand.CommandText = "Ps_AddTransporteur";
			this.DtATransporteur.InsertCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4, "IdSociete");
			this.DtATransporteur.InsertCommand.Parameters.Add("@IdPersonne", SqlDbType.Int, 4, "IdPersonne");
			this.DtATransporteur.InsertCommand.Parameters.Add("@NumRecepisse", SqlDbType.VarChar, 50, "NumRecepisse");
			// SmallDateTime has a narrower range than DateTime and only minute precision. A row
			// date outside that range makes the insert or update fail, and MAJTransporteur then
			// reports false.
			this.DtATransporteur.InsertCommand.Parameters.Add("@DateLimiteValid", SqlDbType.SmallDateTime, 4, "DateLimiteValid");
			this.DtATransporteur.InsertCommand.Parameters.Add("@IdModeTransport", SqlDbType.Int, 4, "IdModeTransport");
			this.DtATransporteur.InsertCommand.Parameters.Add("@IdGIP", SqlDbType.Int, 4, "IdGIP");
			this.DtATransporteur.InsertCommand.Parameters.Add("@IdSage", SqlDbType.VarChar, 50, "IdSage");
			this.DtATransporteur.InsertCommand.Parameters.Add("@ActifExtranet", SqlDbType.Bit, 1, "ActifExtranet");
			this.DtATransporteur.InsertCommand.Parameters.Add("@LoginExtranet", SqlDbType.VarChar, 50, "LoginExtranet");
			this.DtATransporteur.InsertCommand.Parameters.Add("@PwdExtranet", SqlDbType.VarChar, 50, "PwdExtranet");

			// The update procedure identifies the row by IdTransporteur. Unlike the insert, it
			// sends Actif and does not send IdSociete, so a row's company cannot be changed
			// through this adapter.
			this.DtATransporteur.UpdateCommand = new System.Data.SqlClient.SqlCommand();
			this.DtATransporteur.UpdateCommand.Connection = this.Connect;
			this.DtATransporteur.UpdateCommand.CommandType = CommandType.StoredProcedure;
			this.DtATransporteur.UpdateCommand.CommandText = "Ps_ModifTransporteur";
			this.DtATransporteur.UpdateCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4, "IdTransporteur");
			this.DtATransporteur.UpdateCommand.Parameters.Add("@IdPersonne", SqlDbType.Int, 4, "IdPersonne");
			this.DtATransporteur.UpdateCommand.Parameters.Add("@NumRecepisse", SqlDbType.VarChar, 50, "NumRecepisse");
			this.DtATransporteur.UpdateCommand.Parameters.Add("@DateLimiteValid", SqlDbType.SmallDateTime, 4, "DateLimiteValid");
			this.DtATransporteur.UpdateCommand.Parameters.Add("@IdModeTransport", SqlDbType.Int, 4, "IdModeTransport");
			this.DtATransporteur.UpdateCommand.Parameters.Add("@IdGIP", SqlDbType.Int, 4, "IdGIP");
			this.DtATransporteur.UpdateCommand.Parameters.Add("@IdSage", SqlDbType.VarChar, 50, "IdSage");
			this.DtATransporteur.UpdateCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1, "Actif");
			this.DtATransporteur.UpdateCommand.Parameters.Add("@ActifExtranet", SqlDbType.Bit, 1, "ActifExtranet");
			this.DtATransporteur.UpdateCommand.Parameters.Add("@LoginExtranet", SqlDbType.VarChar, 50, "LoginExtranet");
			this.DtATransporteur.UpdateCommand.Parameters.Add("@PwdExtranet", SqlDbType.VarChar, 50, "PwdExtranet");

			// Deletion needs only the carrier id, taken from the deleted row.
			this.DtATransporteur.DeleteCommand = new System.Data.SqlClient.SqlCommand();
			this.DtATransporteur.DeleteCommand.Connection = this.Connect;
			this.DtATransporteur.DeleteCommand.CommandType = CommandType.StoredProcedure;
			this.DtATransporteur.DeleteCommand.CommandText = "Ps_SuppTransporteur";
			this.DtATransporteur.DeleteCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4, "IdTransporteur");
		}
		#endregion

		#region Select

		#region Get Transporteur

		//Remplit la table Transporteur de Global
		//IdTransporteur=0,IdSociete par d嶯aut,Actif par d嶯aut
		public bool GetTransporteur()
		{
			// Id 0 becomes DBNull in the full overload, so this lists every active carrier of the
			// current company. If DsGlobal has no "Transporteur" table, the indexer yields null,
			// Dt.Clear throws, and the call returns false with the error recorded.
			return GetTransporteur(0,this.IdSociete,1,this.DsGlobal.Tables["Transporteur"]);
		}

		//Remplit la table Transporteur de Global
		//IdTransporteur=N,IdSociete par d嶯aut,Actif par d嶯aut
		public bool GetTransporteur(int IdTransporteur)
		{
			// Same as the parameterless form, narrowed to one carrier id; a value of 0 or below
			// behaves like the parameterless call.
			return GetTransporteur(IdTransporteur,this.IdSociete,1,this.DsGlobal.Tables["Transporteur"]);
		}

		//IdTransporteur=N,IdSociete=N,Actif=N
		public bool GetTransporteur(int IdTransporteur, int IdSociete, int Actif)
		{
			// Actif is three-way in the full overload: 1 or 0 is sent as is, and any negative
			// value, for example -1, sends DBNull so active and inactive carriers both come back.
			// IdSociete 0 likewise drops the company filter.
			return GetTransporteur(IdTransporteur,IdSociete,Actif,this.DsGlobal.Tables["Transporteur"]);
		}
		//IdTransporteur=N,IdSociete=d嶯aut,Actif=N
		public bool GetTransporteur(int IdTransporteur, int Actif)
		{
			// Lets a caller pass -1 as Actif to see inactive carriers of the current company.
			return GetTransporteur(IdTransporteur,this.IdSociete,Actif,this.DsGlobal.Tables["Transporteur"]);
		}
		//IdTransporteur=0,IdSociete=d嶯aut
		public bool GetTransporteur(DataTable Dt)
		{
			// Fills a caller-owned table instead of the DsGlobal one. The table is cleared first,
			// so it should not hold unsaved edits.
			return GetTransporteur(0,this.IdSociete,1,Dt);
		}
		//IdTransporteur=N,IdSociete=d嶯aut
		public bool GetTransporteur(int IdTransporteur, DataTable Dt)
		{
			// Caller-owned table, one carrier id, active only.
			return GetTransporteur(IdTransporteur,this.IdSociete,1,Dt);
		}
		//IdTransporteur=N,IdSociete=d嶯aut,Actif=N
		public bool GetTransporteur(int IdTransporteur, int Actif, DataTable Dt)
		{
			// Caller-owned table with an explicit Actif, still within the instance company.
			return GetTransporteur(IdTransporteur,this.IdSociete,Actif,Dt);
		}
		//Nom=N,IdSociete=d嶯aut
		public bool GetTransporteur(string Nom)
		{
			// Name lookups go through the Nom overload, which sends no Actif or id filter.
			return GetTransporteur(Nom,this.IdSociete,this.DsGlobal.Tables["Transporteur"]);
		}
		//Nom=N,IdSociete=N
		public bool GetTransporteur(string Nom, int IdSociete)
		{
			// An IdSociete of 0 searches the name across all companies.
			return GetTransporteur(Nom,IdSociete,this.DsGlobal.Tables["Transporteur"]);		
		}
		//Nom=N,IdSociete=d嶯aut,Dt=N
		public bool GetTransporteur(string Nom, DataTable Dt)
		{
			// Name search into a caller-owned table within the instance company.
			return GetTransporteur(Nom,this.IdSociete,Dt);		
		}

		//IdTransporteur=N,IdSociete=N,Actif=N,Dt=N
		public bool GetTransporteur(int IdTransporteur, int IdSociete, int Actif, DataTable Dt)
		{
			// All the id-based overloads end here. The order is: build the adapter if needed,
			// clear the error flag, empty the table, set every select parameter, then Fill.
			try
			{
				// Lazy creation: the first Get or MAJ call on carriers builds the adapter, and
				// later calls reuse it.
				if(this.DtATransporteur == null)
					this.InitTransporteur();

				// Reset before the work so that an error from an earlier call does not stay
				// flagged after this one succeeds.
				this.bErreurEnCours = false;
				// Fill adds rows to whatever the table already holds, so without this clear a
				// second query would mix its results with the previous ones.
				Dt.Clear();

				//Actif
				if (Actif >= 0)
					this.DtATransporteur.SelectCommand.Parameters["@Actif"].Value = Actif;
				else
					this.DtATransporteur.SelectCommand.Parameters["@Actif"].Value = DBNull.Value;		
		
				//IdTransporteur
				if (IdTransporteur > 0)
					this.DtATransporteur.SelectCommand.Parameters["@IdTransporteur"].Value = IdTransporteur;
				else
					this.DtATransporteur.SelectCommand.Parameters["@IdTransporteur"].Value = DBNull.Value;		
		
				//IdSociete
				if (IdSociete > 0)
					this.DtATransporteur.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
				else
					this.DtATransporteur.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;
				// @Nom is forced to DBNull because the shared command may still hold a name from
				// an earlier name search. Without this, an id query would be silently narrowed by
				// that old name.
				this.DtATransporteur.SelectCommand.Parameters["@Nom"].Value = DBNull.Value;		
				// Fill opens Connect itself when it is closed and leaves it as it found it. No
				// rows found still counts as success.
				this.DtATransporteur.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				// ToString keeps the exception type, message and stack trace, not just the
				// message. sProcedureEnCours is set in finally, so it names this method whether
				// the call succeeded or failed.
				this.sTextErreurEnCours  = e.ToString();
				this.bErreurEnCours      = true;
				return false;
			}
			finally
			{
				//trace
				this.sProcedureEnCours = "GetTransporteur(int IdTransporteur, int IdSociete, int Actif, DataTable Dt)";
			}
		}
		//Nom=N,IdSociete=N,Dt=N
		public bool GetTransporteur(string Nom, int IdSociete, DataTable Dt)
		{
			// Name-based search: only @Nom and @IdSociete carry values, and the other two filters
			// are cleared.
			try
			{
				if(this.DtATransporteur == null)
					this.InitTransporteur();

				this.bErreurEnCours = false;
				Dt.Clear();

				// An empty name sends DBNull, which drops the name filter. A null Nom throws here,
				// and the method returns false with the error recorded.
				if (Nom.Length>0)
					this.DtATransporteur.SelectCommand.Parameters["@Nom"].Value = Nom;
				else
					this.DtATransporteur.SelectCommand.Parameters["@Nom"].Value = DBNull.Value;				

				//IdSociete
				if (IdSociete > 0)
					this.DtATransporteur.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
				else
					this.DtATransporteur.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;
				// Actif is cleared, so a name search returns inactive carriers as well as active
				// ones.
				this.DtATransporteur.SelectCommand.Parameters["@Actif"].Value = DBNull.Value;		
				// Clears any carrier id left behind by an earlier id-based query on the shared
				// command.
				this.DtATransporteur.SelectCommand.Parameters["@IdTransporteur"].Value = DBNull.Value;		
				
				// Same Fill behaviour as the id-based overload; the table was emptied above, so
				// only this search's rows remain.
				this.DtATransporteur.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours  = e.ToString();
				this.bErreurEnCours      = true;
				return false;
			}
			finally
			{
				//trace
				this.sProcedureEnCours = "GetTransporteur(string Nom, int IdSociete, DataTable Dt)";
			}
		}

		#endregion

		#endregion

		#region Update

		//Met dans la Table du Data Set Global
		public bool MAJTransporteur()
		{
			// Sends the pending changes of DsGlobal's "Transporteur" table to the database.
			try
			{
				if(this.DtATransporteur == null)
					this.InitTransporteur();

				this.bErreurEnCours = false;
				// Update runs the insert, update or delete procedure for each Added, Modified or
				// Deleted row, and rows that succeed are accepted. An error on any row throws and
				// ends the call with false. A DataSet with no "Transporteur" table also throws.
				this.DtATransporteur.Update(this.DsGlobal,"Transporteur");	
				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours  = e.ToString();
				this.bErreurEnCours      = true;
				return false;
			}
			finally
			{
				//trace
				this.sProcedureEnCours = "MAJTransporteur()";
			}
		}
		//Met dans la Table passee en parametre
		public bool MAJTransporteur(DataTable Dt)
		{
			
			// Same as the DsGlobal form, for a table filled through one of the DataTable
			// overloads.
			try
			{
				if(this.DtATransporteur == null)
					this.InitTransporteur();
				this.bErreurEnCours = false;
				// The table's columns must carry the source-column names used in InitTransporteur
				// (IdPersonne, NumRecepisse and so on), or the parameters cannot be read from its
				// rows.
				this.DtATransporteur.Update(Dt);	
				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours  = e.ToString();
				this.bErreurEnCours      = true;
				return false;
			}
			finally
			{
				//trace
				this.sProcedureEnCours = "MAJTransporteur(DataTable Dt)";
			}
		}

		#endregion

		#endregion
		
		#region GESTION DES TRANSPORTEUR CONTENANT Fonctions

		#region Init
		//Initialisation des tables TransporteurContenant
		private void InitTransporteurContenant()
		{
			//////////////////////
			//Pour la Table Transporteur Contenant
			//////////////////////

			//
			// DtATranspContenant
			//
			this.DtATranspContenant = new SqlDataAdapter();
			// Carrier-to-container links use their own adapter, built on first use by a
			// GetTransporteurContenant or MAJTransporteurContenant call.
			this.DtATranspContenant.SelectCommand = new SqlCommand();
			this.DtATranspContenant.SelectCommand.Connection = this.Connect;
			this.DtATranspContenant.SelectCommand.CommandType = CommandType.StoredProcedure;
			// The select takes three optional filters. Each filter sent as DBNull is dropped.
			this.DtATranspContenant.SelectCommand.CommandText = "Ps_GetTransporteurContenant";
			this.DtATranspContenant.SelectCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4);
			this.DtATranspContenant.SelectCommand.Parameters.Add("@IdContenant", SqlDbType.Int, 4);
			this.DtATranspContenant.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);

			// Only insert and delete commands are defined. Calling Update on a table with rows in
			// the Modified state raises an exception, which MAJTransporteurContenant reports as
			// false.
			this.DtATranspContenant.InsertCommand = new System.Data.SqlClient.SqlCommand();
			this.DtATranspContenant.InsertCommand.Connection = this.Connect;
			this.DtATranspContenant.InsertCommand.CommandType = CommandType.StoredProcedure;
			this.DtATranspContenant.InsertCommand.CommandText = "Ps_AddTransporteurContenant";
			this.DtATranspContenant.InsertCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4, "IdTransporteur");
			// A link is just the pair of ids, both read from the row.
			this.DtATranspContenant.InsertCommand.Parameters.Add("@IdContenant", SqlDbType.Int, 4, "IdContenant");

			this.DtATranspContenant.DeleteCommand = new System.Data.SqlClient.SqlCommand();
			this.DtATranspContenant.DeleteCommand.Connection = this.Connect;
			this.DtATranspContenant.DeleteCommand.CommandType = CommandType.StoredProcedure;
			this.DtATranspContenant.DeleteCommand.CommandText = "Ps_SuppTransporteurContenant";
			// Deletion is keyed on the pair. Parameters are bound by name for stored procedures,
			// so their order here does not matter.
			this.DtATranspContenant.DeleteCommand.Parameters.Add("@IdContenant", SqlDbType.Int, 4, "IdContenant");
			this.DtATranspContenant.DeleteCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4, "IdTransporteur");
		}
		#endregion

		#region Select

		#region Get TransporteurContenant
		/// <summary>
		/// Ids 0,0 send DBNull for both, so every link of the current company is loaded into
		/// DsGlobal.
		/// </summary>
		public bool GetTransporteurContenant()
		{
			return GetTransporteurContenant(0,0,this.IdSociete,this.DsGlobal.Tables["TransporteurContenant"]);
		}
		/// <summary>
		/// The argument order is container id, then carrier id; passing them swapped queries the
		/// wrong link. Either may be 0 to leave it unfiltered.
		/// </summary>
		public bool GetTransporteurContenant(int IdContenant,int IdTransporteur)
		{
			return GetTransporteurContenant(IdContenant,IdTransporteur,this.IdSociete,this.DsGlobal.Tables["TransporteurContenant"]);
		}

		/// <summary>
		/// All links of the current company, into a caller-owned table.
		/// </summary>
		public bool GetTransporteurContenant(DataTable Dt)
		{
			return GetTransporteurContenant(0,0,this.IdSociete,Dt);
		}
		/// <summary>
		/// Caller-owned table with optional container and carrier filters.
		/// </summary>
		public bool GetTransporteurContenant(int IdContenant,int IdTransporteur, DataTable Dt)
		{
			return GetTransporteurContenant(IdContenant,IdTransporteur,this.IdSociete,Dt);
		}
		//Recupere les contenants d'un transporteur
		public bool GetTransporteurContenant(int IdContenant,int IdTransporteur, int IdSociete, DataTable Dt)
		{
			// Unlike GetTransporteur, the table is cleared only after all parameters are set. The
			// result is the same, since nothing reads the table in between.
			try
			{
				// Builds the container adapter on first use.
				if(this.DtATranspContenant == null)
					this.InitTransporteurContenant();
				// The error flag is reset for this call before any work is done.
				this.bErreurEnCours = false;
				//IdContenant
				if (IdContenant > 0)
					this.DtATranspContenant.SelectCommand.Parameters["@IdContenant"].Value = IdContenant;
				else
					this.DtATranspContenant.SelectCommand.Parameters["@IdContenant"].Value = DBNull.Value;		

				//IdTransporteur
				if (IdTransporteur > 0)
					this.DtATranspContenant.SelectCommand.Parameters["@IdTransporteur"].Value = IdTransporteur;
				else
					this.DtATranspContenant.SelectCommand.Parameters["@IdTransporteur"].Value = DBNull.Value;		
		
				//IdSociete
				if (IdSociete > 0)
					this.DtATranspContenant.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
				else
					this.DtATranspContenant.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;		
		
				// Emptying the table keeps the results of earlier queries from piling up, because
				// Fill only adds rows.
				Dt.Clear();
				// Every select parameter was assigned above, so nothing carries over from the
				// previous call.
				this.DtATranspContenant.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				// Same error reporting as the carrier methods: full exception text, flag set,
				// false returned.
				this.sTextErreurEnCours  = e.ToString();
				this.bErreurEnCours      = true;
				return false;
			}
			finally
			{
				//trace
				this.sProcedureEnCours = "GetTransporteurContenant(int IdContenant,int IdTransporteur, IdSociete,DataTable Dt)";
			}
		}

		#endregion

		#region Update

		//Met dans la Table du Data Set Global
		public bool MAJTransporteurContenant()
		{
			// Pushes the added and deleted link rows of DsGlobal's "TransporteurContenant" table.
			try
			{
				if(this.DtATranspContenant == null)
					this.InitTransporteurContenant();
				this.bErreurEnCours = false;
				// Modified rows cannot be saved here, because no update command exists.
				this.DtATranspContenant.Update(this.DsGlobal,"TransporteurContenant");	
				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours  = e.ToString();
				this.bErreurEnCours      = true;
				return false;
			}
			finally
			{
				//trace
				this.sProcedureEnCours = "MAJTransporteurContenant()";
			}
		}
		//Met dans la Table passee en parametre
		public bool MAJTransporteurContenant(DataTable Dt)
		{
			// Same as above for a caller-owned table, whose columns must include IdContenant and
			// IdTransporteur.
			try
			{
				if(this.DtATranspContenant == null)
					this.InitTransporteurContenant();
				this.bErreurEnCours = false;
				// Rows are accepted as they succeed; the first failing row ends the call with
				// false.
				this.DtATranspContenant.Update(Dt);	
				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours  = e.ToString();
				this.bErreurEnCours      = true;
				return false;
			}
			finally
			{
				//trace
				this.sProcedureEnCours = "MAJTransporteurContenant(DataTable Dt)";
			}
		}

		#endregion

		#endregion

		#endregion
		
		#region GESTION DES TRANSPORTEUR VEHICULE Fonctions

		#region Init
		//Initialisation des tables TransporteurVehicule
		private void InitTransporteurVehicule()
		{
			//////////////////////
			//Pour la Table Transporteur Vehicule
			//////////////////////

			//
			// DtATranspVehicule
			//
			this.DtATranspVehicule = new SqlDataAdapter();
			// The vehicle adapter is built the same way, but unlike the container and driver
			// adapters it also has an update command.
			this.DtATranspVehicule.SelectCommand = new SqlCommand();
			this.DtATranspVehicule.SelectCommand.Connection = this.Connect;
			this.DtATranspVehicule.SelectCommand.CommandType = CommandType.StoredProcedure;
			this.DtATranspVehicule.SelectCommand.CommandText = "Ps_GetTransporteurVehicule";
			this.DtATranspVehicule.SelectCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4);
			this.DtATranspVehicule.SelectCommand.Parameters.Add("@IdVehicule", SqlDbType.Int, 4);				
			// Three optional filters; a value of 0 or below on any of them is sent as DBNull.
			this.DtATranspVehicule.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);

			this.DtATranspVehicule.InsertCommand = new System.Data.SqlClient.SqlCommand();
			this.DtATranspVehicule.InsertCommand.Connection = this.Connect;
			this.DtATranspVehicule.InsertCommand.CommandType = CommandType.StoredProcedure;
			this.DtATranspVehicule.InsertCommand.CommandText = "Ps_AddTransporteurVehicule";
			this.DtATranspVehicule.InsertCommand.Parameters.Add("@IdVehicule", SqlDbType.Int, 4, "IdVehicule");
			this.DtATranspVehicule.InsertCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4, "IdTransporteur");
			// A vehicle link carries a driver id as well as the vehicle and carrier ids.
			this.DtATranspVehicule.InsertCommand.Parameters.Add("@IdChauffeur", SqlDbType.Int, 4, "IdChauffeur");

			this.DtATranspVehicule.UpdateCommand = new System.Data.SqlClient.SqlCommand();
			this.DtATranspVehicule.UpdateCommand.Connection = this.Connect;
			this.DtATranspVehicule.UpdateCommand.CommandType = CommandType.StoredProcedure;
			// The update sends all three ids. The driver assigned to a vehicle can be changed by
			// editing IdChauffeur on an existing row.
			this.DtATranspVehicule.UpdateCommand.CommandText = "Ps_ModifTransporteurVehicule";
			this.DtATranspVehicule.UpdateCommand.Parameters.Add("@IdVehicule", SqlDbType.Int, 4, "IdVehicule");
			this.DtATranspVehicule.UpdateCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4, "IdTransporteur");
			this.DtATranspVehicule.UpdateCommand.Parameters.Add("@IdChauffeur", SqlDbType.Int, 4, "IdChauffeur");

			this.DtATranspVehicule.DeleteCommand = new System.Data.SqlClient.SqlCommand();
			this.DtATranspVehicule.DeleteCommand.Connection = this.Connect;
			this.DtATranspVehicule.DeleteCommand.CommandType = CommandType.StoredProcedure;
			this.DtATranspVehicule.DeleteCommand.CommandText = "Ps_SuppTransporteurVehicule";
			// Deletion is keyed on the vehicle and carrier pair; IdChauffeur is not sent.
			this.DtATranspVehicule.DeleteCommand.Parameters.Add("@IdVehicule", SqlDbType.Int, 4, "IdVehicule");
			this.DtATranspVehicule.DeleteCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4, "IdTransporteur");
		}
		#endregion

		#region Select

		#region Get TransporteurVehicule
		/// <summary>
		/// 0,0 loads every vehicle link of the current company into DsGlobal.
		/// </summary>
		public bool GetTransporteurVehicule()
		{
			return GetTransporteurVehicule(0,0,this.IdSociete,this.DsGlobal.Tables["TransporteurVehicule"]);
		}
		/// <summary>
		/// Argument order is vehicle id first, then carrier id.
		/// </summary>
		public bool GetTransporteurVehicule(int IdVehicule,int IdTransporteur)
		{
			return GetTransporteurVehicule(IdVehicule,IdTransporteur,this.IdSociete,this.DsGlobal.Tables["TransporteurVehicule"]);
		}

		/// <summary>
		/// All vehicle links of the current company, into a caller-owned table.
		/// </summary>
		public bool GetTransporteurVehicule(DataTable Dt)
		{
			return GetTransporteurVehicule(0,0,this.IdSociete,Dt);
		}
		/// <summary>
		/// Caller-owned table with optional vehicle and carrier filters.
		/// </summary>
		public bool GetTransporteurVehicule(int IdVehicule,int IdTransporteur, DataTable Dt)
		{
			return GetTransporteurVehicule(IdVehicule,IdTransporteur,this.IdSociete,Dt);
		}
		//Recupere les vehicules d'un transporteur
		public bool GetTransporteurVehicule(int IdVehicule,int IdTransporteur, int IdSociete, DataTable Dt)
		{
			// Follows the same steps as the container version: lazy init, reset the flag, map the
			// ids, clear, Fill.
			try
			{
				// Builds the vehicle adapter on first use.
				if(this.DtATranspVehicule == null)
					this.InitTransporteurVehicule();
				this.bErreurEnCours = false;
				//IdVehicule
				if (IdVehicule > 0)
					this.DtATranspVehicule.SelectCommand.Parameters["@IdVehicule"].Value = IdVehicule;
				else
					this.DtATranspVehicule.SelectCommand.Parameters["@IdVehicule"].Value = DBNull.Value;		

				//IdTransporteur
				if (IdTransporteur > 0)
					this.DtATranspVehicule.SelectCommand.Parameters["@IdTransporteur"].Value = IdTransporteur;
				else
					this.DtATranspVehicule.SelectCommand.Parameters["@IdTransporteur"].Value = DBNull.Value;		
		
				//IdSociete
				if (IdSociete > 0)
					this.DtATranspVehicule.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
				else
					this.DtATranspVehicule.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;		
		
				// Clearing before Fill keeps only this query's rows in the table.
				Dt.Clear();
				// Example: (5, 0, 0, Dt) sends @IdVehicule 5 with the other two set to DBNull,
				// returning that vehicle's links in every company.
				this.DtATranspVehicule.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				// Error details are kept for the caller, who sees only the false return.
				this.sTextErreurEnCours  = e.ToString();
				this.bErreurEnCours      = true;
				return false;
			}
			finally
			{
				//trace
				this.sProcedureEnCours = "GetTransporteurVehicule(int IdVehicule,int IdTransporteur, IdSociete,DataTable Dt)";
			}
		}

		#endregion

		#region Update

		//Met dans la Table du Data Set Global
		public bool MAJTransporteurVehicule()
		{
			// Saves the added, modified and deleted rows of DsGlobal's "TransporteurVehicule"
			// table.
			try
			{
				if(this.DtATranspVehicule == null)
					this.InitTransporteurVehicule();
				this.bErreurEnCours = false;
				// Modified rows go through Ps_ModifTransporteurVehicule with the row's current
				// values.
				this.DtATranspVehicule.Update(this.DsGlobal,"TransporteurVehicule");	
				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours  = e.ToString();
				this.bErreurEnCours      = true;
				return false;
			}
			finally
			{
				//trace
				this.sProcedureEnCours = "MAJTransporteurVehicule()";
			}
		}
		//Met dans la Table passee en parametre
		public bool MAJTransporteurVehicule(DataTable Dt)
		{
			// Caller-owned table variant; its columns must include IdVehicule, IdTransporteur and
			// IdChauffeur.
			try
			{
				if(this.DtATranspVehicule == null)
					this.InitTransporteurVehicule();
				this.bErreurEnCours = false;
				// The first failing row throws, and the call returns false with the error text
				// stored.
				this.DtATranspVehicule.Update(Dt);	
				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours  = e.ToString();
				this.bErreurEnCours      = true;
				return false;
			}
			finally
			{
				//trace
				this.sProcedureEnCours = "MAJTransporteurVehicule(DataTable Dt)";
			}
		}

		#endregion

		#endregion

		#endregion
		
		#region GESTION DES TRANSPORTEUR CHAUFFEUR Fonctions

		#region Init
		//Initialisation des tables TransporteurChauffeur
		private void InitTransporteurChauffeur()
		{
			//////////////////////
			//Pour la Table Transporteur Chauffeur
			//////////////////////

			//
			// DtATranspChauffeur
			//
			this.DtATranspChauffeur = new SqlDataAdapter();
			// The driver-link adapter mirrors the container one: select, insert and delete only.
			this.DtATranspChauffeur.SelectCommand = new SqlCommand();
			this.DtATranspChauffeur.SelectCommand.Connection = this.Connect;
			this.DtATranspChauffeur.SelectCommand.CommandType = CommandType.StoredProcedure;
			this.DtATranspChauffeur.SelectCommand.CommandText = "Ps_GetTransporteurChauffeur";
			this.DtATranspChauffeur.SelectCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4);
			this.DtATranspChauffeur.SelectCommand.Parameters.Add("@IdChauffeur", SqlDbType.Int, 4);
			// The select's three optional filters are the carrier, the driver and the company.
			this.DtATranspChauffeur.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);

			this.DtATranspChauffeur.InsertCommand = new System.Data.SqlClient.SqlCommand();
			this.DtATranspChauffeur.InsertCommand.Connection = this.Connect;
			this.DtATranspChauffeur.InsertCommand.CommandType = CommandType.StoredProcedure;
			this.DtATranspChauffeur.InsertCommand.CommandText = "Ps_AddTransporteurChauffeur";
			this.DtATranspChauffeur.InsertCommand.Parameters.Add("@IdChauffeur", SqlDbType.Int, 4, "IdChauffeur");
			// Insert sends only the driver and carrier pair read from the row.
			this.DtATranspChauffeur.InsertCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4, "IdTransporteur");

			this.DtATranspChauffeur.DeleteCommand = new System.Data.SqlClient.SqlCommand();
			this.DtATranspChauffeur.DeleteCommand.Connection = this.Connect;
			this.DtATranspChauffeur.DeleteCommand.CommandType = CommandType.StoredProcedure;
			this.DtATranspChauffeur.DeleteCommand.CommandText = "Ps_SuppTransporteurChauffeur";
			this.DtATranspChauffeur.DeleteCommand.Parameters.Add("@IdChauffeur", SqlDbType.Int, 4, "IdChauffeur");
			// Deletion is keyed on the same pair.
			this.DtATranspChauffeur.DeleteCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4, "IdTransporteur");
		}
		#endregion

		#region Select

		#region Get TransporteurChauffeur
		/// <summary>
		/// 0,0 loads every driver link of the current company into DsGlobal.
		/// </summary>
		public bool GetTransporteurChauffeur()
		{
			return GetTransporteurChauffeur(0,0,this.IdSociete,this.DsGlobal.Tables["TransporteurChauffeur"]);
		}
		/// <summary>
		/// Argument order is driver id first, then carrier id.
		/// </summary>
		public bool GetTransporteurChauffeur(int IdChauffeur,int IdTransporteur)
		{
			return GetTransporteurChauffeur(IdChauffeur,IdTransporteur,this.IdSociete,this.DsGlobal.Tables["TransporteurChauffeur"]);
		}

		/// <summary>
		/// All driver links of the current company, into a caller-owned table.
		/// </summary>
		public bool GetTransporteurChauffeur(DataTable Dt)
		{
			return GetTransporteurChauffeur(0,0,this.IdSociete,Dt);
		}
		/// <summary>
		/// Caller-owned table with optional driver and carrier filters.
		/// </summary>
		public bool GetTransporteurChauffeur(int IdChauffeur,int IdTransporteur, DataTable Dt)
		{
			return GetTransporteurChauffeur(IdChauffeur,IdTransporteur,this.IdSociete,Dt);
		}
		//Recupere les chauffeurs d'un transporteur
		public bool GetTransporteurChauffeur(int IdChauffeur,int IdTransporteur, int IdSociete, DataTable Dt)
		{
			// Same steps as the other link queries; the result replaces the table's previous
			// content.
			try
			{
				// Builds the driver adapter on first use.
				if(this.DtATranspChauffeur == null)
					this.InitTransporteurChauffeur();
				this.bErreurEnCours = false;
				//IdChauffeur
				if (IdChauffeur > 0)
					this.DtATranspChauffeur.SelectCommand.Parameters["@IdChauffeur"].Value = IdChauffeur;
				else
					this.DtATranspChauffeur.SelectCommand.Parameters["@IdChauffeur"].Value = DBNull.Value;		

				//IdTransporteur
				if (IdTransporteur > 0)
					this.DtATranspChauffeur.SelectCommand.Parameters["@IdTransporteur"].Value = IdTransporteur;
				else
					this.DtATranspChauffeur.SelectCommand.Parameters["@IdTransporteur"].Value = DBNull.Value;		
		
				//IdSociete
				if (IdSociete > 0)
					this.DtATranspChauffeur.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
				else
					this.DtATranspChauffeur.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;		
		
				// Fill only adds rows, so the table is emptied first.
				Dt.Clear();
				// All three parameters were set just above, so no filter carries over from an
				// earlier call.
				this.DtATranspChauffeur.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				// Stores the full exception text for the caller.
				this.sTextErreurEnCours  = e.ToString();
				this.bErreurEnCours      = true;
				return false;
			}
			finally
			{
				//trace
				this.sProcedureEnCours = "GetTransporteurChauffeur(int IdChauffeur,int IdTransporteur, IdSociete,DataTable Dt)";
			}
		}

		#endregion

		#region Update

		//Met dans la Table du Data Set Global
		public bool MAJTransporteurChauffeur()
		{
			// Saves the added and deleted rows of DsGlobal's "TransporteurChauffeur" table.
			try
			{
				if(this.DtATranspChauffeur == null)
					this.InitTransporteurChauffeur();
				this.bErreurEnCours = false;
				// There is no update command, so a Modified row makes this call throw and return
				// false.
				this.DtATranspChauffeur.Update(this.DsGlobal,"TransporteurChauffeur");	
				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours  = e.ToString();
				this.bErreurEnCours      = true;
				return false;
			}
			finally
			{
				//trace
				this.sProcedureEnCours = "MAJTransporteurChauffeur()";
			}
		}
		//Met dans la Table passee en parametre
		public bool MAJTransporteurChauffeur(DataTable Dt)
		{
			// Caller-owned table variant, under the same rule that rows must be only added or
			// deleted.
			try
			{
				if(this.DtATranspChauffeur == null)
					this.InitTransporteurChauffeur();
				this.bErreurEnCours = false;
				// Columns IdChauffeur and IdTransporteur must exist in Dt for the parameters to be
				// read.
				this.DtATranspChauffeur.Update(Dt);	
				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours  = e.ToString();
				this.bErreurEnCours      = true;
				return false;
			}
			finally
			{
				//trace
				this.sProcedureEnCours = "MAJTransporteurChauffeur(DataTable Dt)";
			}
		}

		#endregion

		#endregion

		#endregion
	}
}
