/*
 * Sets up SqlDataAdapter objects over stored procedures for the ClientComposition,
 * ClientPieceCivile, Chauffeur, CodeAction, CodePostal and CodeTraitementDEEE tables. For each
 * table, Get overloads fill a DataTable and MAJ methods write the table's pending changes back.
 * Short overloads add default arguments and pick the DsGlobal table of the matching name, then
 * pass to one full overload per table that does the work. That full overload creates the adapter
 * on first use and turns an id of zero or less into a database null so the procedure ignores that
 * filter. It then clears the target table and calls Fill. The full Get overloads and MAJ methods
 * do not throw: they return false and set bErreurEnCours and sTextErreurEnCours, and they record
 * their name in sProcedureEnCours on success and on failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccesDBWeldefen
{
	public partial class ClAccesDB
	{
		//--------------ClientComposition-------------------

		private void InitClientComposition()
		{
			// Created by whichever Get or MAJ call first needs it. All four commands keep a
			// reference to the Connect object as it is at that moment, so Connect must be set
			// before then, and a later replacement of Connect is not seen by this adapter.
			DtAClientComposition = new SqlDataAdapter();

			// These select parameters have no source column because GetClientComposition sets
			// their values on each call. The values stay on this shared command until the next
			// call overwrites them.
			DtAClientComposition.SelectCommand = new SqlCommand();
			DtAClientComposition.SelectCommand.Connection = Connect;
			DtAClientComposition.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtAClientComposition.SelectCommand.CommandText="Ps_GetClientComposition";
			DtAClientComposition.SelectCommand.Parameters.Add("@IdClient",SqlDbType.Int,4);
			DtAClientComposition.SelectCommand.Parameters.Add("@IdComposition",SqlDbType.Int,4);
			DtAClientComposition.SelectCommand.Parameters.Add("@IdTypePesee",SqlDbType.Int,4);
			DtAClientComposition.SelectCommand.Parameters.Add("@IdSensPesee",SqlDbType.Int,4);

			DtAClientComposition.InsertCommand = new SqlCommand();
			DtAClientComposition.InsertCommand.Connection = Connect;
			DtAClientComposition.InsertCommand.CommandType=CommandType.StoredProcedure;
			DtAClientComposition.InsertCommand.CommandText="Ps_AddClientComposition";
			// A parameter with a source column takes its value from the column of that name in
			// each row passed to Update. With CommandType.StoredProcedure, parameters are bound by
			// name, so their order need not match the select command's order.
			DtAClientComposition.InsertCommand.Parameters.Add("@IdClient",SqlDbType.Int,4,"IdClient");
			DtAClientComposition.InsertCommand.Parameters.Add("@IdTypePesee",SqlDbType.Int,4,"IdTypePesee");
			DtAClientComposition.InsertCommand.Parameters.Add("@IdComposition",SqlDbType.Int,4,"IdComposition");
			DtAClientComposition.InsertCommand.Parameters.Add("@IdSensPesee",SqlDbType.Int,4,"IdSensPesee");

			DtAClientComposition.UpdateCommand = new SqlCommand();
			DtAClientComposition.UpdateCommand.Connection = Connect;
			DtAClientComposition.UpdateCommand.CommandType=CommandType.StoredProcedure;
			DtAClientComposition.UpdateCommand.CommandText="Ps_ModifClientComposition";
			DtAClientComposition.UpdateCommand.Parameters.Add("@IdClient",SqlDbType.Int,4,"IdClient");
			DtAClientComposition.UpdateCommand.Parameters.Add("@IdTypePesee",SqlDbType.Int,4,"IdTypePesee");
			DtAClientComposition.UpdateCommand.Parameters.Add("@IdComposition",SqlDbType.Int,4,"IdComposition");
			DtAClientComposition.UpdateCommand.Parameters.Add("@IdSensPesee",SqlDbType.Int,4,"IdSensPesee");

			DtAClientComposition.DeleteCommand = new SqlCommand();
			DtAClientComposition.DeleteCommand.Connection = Connect;
			DtAClientComposition.DeleteCommand.CommandType=CommandType.StoredProcedure;
			DtAClientComposition.DeleteCommand.CommandText="Ps_SuppClientComposition";
			DtAClientComposition.DeleteCommand.Parameters.Add("@IdClient",SqlDbType.Int,4,"IdClient");
			DtAClientComposition.DeleteCommand.Parameters.Add("@IdTypePesee",SqlDbType.Int,4,"IdTypePesee");
			DtAClientComposition.DeleteCommand.Parameters.Add("@IdSensPesee",SqlDbType.Int,4,"IdSensPesee");
		}

		/// <summary>
		/// Loads every composition of one client into DsGlobal's ClientComposition table. If
		/// DsGlobal has no such table, the null reaches Dt.Clear in the full overload and the call
		/// returns false.
		/// </summary>
		public bool GetClientComposition(int IdClient)
		{
			return GetClientComposition(IdClient,DsGlobal.Tables["ClientComposition"]);
		}
		public bool GetClientComposition(int IdClient,DataTable Dt)
		{
			// Passes 0 for IdTypePesee and -1 for IdSensPesee, and the next overload adds 0 for
			// IdComposition. For example, GetClientComposition(5, dt) sends @IdClient=5 with the
			// other three filters null.
			return GetClientComposition(IdClient,0,-1,Dt);
		}
		public bool GetClientComposition(int IdClient,int IdTypePesee,int IdSensPesee)
		{
			return GetClientComposition(IdClient,IdTypePesee, IdSensPesee,DsGlobal.Tables["ClientComposition"]);
		}
		public bool GetClientComposition(int IdClient,int IdTypePesee,int IdSensPesee,DataTable Dt)
		{
			return GetClientComposition(IdClient,IdTypePesee, IdSensPesee,0,Dt);
		}
		public bool GetClientComposition(int IdClient,int IdTypePesee,int IdSensPesee,int IdComposition)
		{
			return GetClientComposition(IdClient,IdTypePesee, IdSensPesee,IdComposition,DsGlobal.Tables["ClientComposition"]);
		}
		/// <summary>
		/// Sets each filter parameter from its argument, fills Dt and returns true. Any exception,
		/// such as a null Dt or a database error, is caught and becomes a false return, with the
		/// error text kept.
		/// </summary>
		public bool GetClientComposition(int IdClient,int IdTypePesee,int IdSensPesee,int IdComposition,DataTable Dt)
		{
			try
			{
				if(DtAClientComposition==null)
					InitClientComposition();
				// Reset before the work so that a success clears an error flag left by an earlier
				// failed call.
				bErreurEnCours=false;
				// Fill adds to the rows already in the table, so the table is emptied first so
				// that Dt holds only this query's result.
				Dt.Clear();
				if(IdClient>0)
					DtAClientComposition.SelectCommand.Parameters["@IdClient"].Value=IdClient;
				else
					DtAClientComposition.SelectCommand.Parameters["@IdClient"].Value=System.DBNull.Value;

				if(IdTypePesee>0)
					DtAClientComposition.SelectCommand.Parameters["@IdTypePesee"].Value=IdTypePesee;
				else
					DtAClientComposition.SelectCommand.Parameters["@IdTypePesee"].Value=System.DBNull.Value;

				if(IdComposition>0)
					DtAClientComposition.SelectCommand.Parameters["@IdComposition"].Value=IdComposition;
				else
					DtAClientComposition.SelectCommand.Parameters["@IdComposition"].Value=System.DBNull.Value;

				// Unlike the ids above, 0 is a real value here and is sent as is. Only a negative
				// value, such as the -1 the short overloads pass, leaves this filter null.
				if(IdSensPesee>=0)
					DtAClientComposition.SelectCommand.Parameters["@IdSensPesee"].Value=IdSensPesee;
				
				else
					DtAClientComposition.SelectCommand.Parameters["@IdSensPesee"].Value=System.DBNull.Value;

				// Fill opens Connect if it is closed and closes it again afterwards. A connection
				// that was already open is left open.
				DtAClientComposition.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				// The full exception text, stack trace included, is kept for the caller, who sees
				// only the false return.
				sTextErreurEnCours=e.ToString();
				bErreurEnCours=true;
				return false;
			}
			finally
			{
				// Runs on success as well as on failure, so this field names the last data method
				// called, not only one that failed.
				sProcedureEnCours="GetClientComposition(int IdClientComposition, int IdSociete,DataTable Dt)";
			}
		}

		public bool MAJClientComposition()
		{
			return MAJClientComposition(DsGlobal.Tables["ClientComposition"]);
		}
		public bool MAJClientComposition(DataTable Dt)
		{
			try
			{
				if(DtAClientComposition==null)
					InitClientComposition();
				bErreurEnCours=false;
				// Update runs InsertCommand, UpdateCommand or DeleteCommand for each added,
				// modified or deleted row and accepts each row's changes as it saves it. An
				// exception stops it partway, so rows already sent stay saved while the rest keep
				// their pending state.
				DtAClientComposition.Update(Dt);
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours=e.ToString();
				bErreurEnCours=true;
				return false;
			}
			finally
			{
				sProcedureEnCours="MAJClientComposition(DataTable Dt)";
			}
		}

		private void InitClientPieceCiv()
		{
			// Only select, insert and delete commands are set up, so rows of this table can be
			// added or removed through Update but not changed in place.
			DtAClientPieceCiv= new SqlDataAdapter();
			DtAClientPieceCiv.SelectCommand = new SqlCommand();
			DtAClientPieceCiv.SelectCommand.Connection = Connect;
			DtAClientPieceCiv.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtAClientPieceCiv.SelectCommand.CommandText="Ps_GetClientPieceCivile";
			DtAClientPieceCiv.SelectCommand.Parameters.Add("@IdClient",SqlDbType.Int,4);
			DtAClientPieceCiv.SelectCommand.Parameters.Add("@IdPieceCiv",SqlDbType.Int,4);

			DtAClientPieceCiv.InsertCommand = new SqlCommand();
			DtAClientPieceCiv.InsertCommand.Connection = Connect;
			DtAClientPieceCiv.InsertCommand.CommandType=CommandType.StoredProcedure;
			DtAClientPieceCiv.InsertCommand.CommandText="Ps_AddClientPieceCivile";
			DtAClientPieceCiv.InsertCommand.Parameters.Add("@IdClient",SqlDbType.Int,4,"IdClient");
			DtAClientPieceCiv.InsertCommand.Parameters.Add("@IdPieceCiv",SqlDbType.Int,4,"IdPieceCiv");

			DtAClientPieceCiv.DeleteCommand = new SqlCommand();
			DtAClientPieceCiv.DeleteCommand.Connection = Connect;
			DtAClientPieceCiv.DeleteCommand.CommandType=CommandType.StoredProcedure;
			DtAClientPieceCiv.DeleteCommand.CommandText="Ps_SuppClientPieceCivile";
			DtAClientPieceCiv.DeleteCommand.Parameters.Add("@IdClient",SqlDbType.Int,4,"IdClient");
			DtAClientPieceCiv.DeleteCommand.Parameters.Add("@IdPieceCiv",SqlDbType.Int,4,"IdPieceCiv");
		}

		/// <summary>
		/// Loads every civil document of one client into DsGlobal's ClientPieceCivile table. The
		/// document id defaults to 0, which becomes a null filter.
		/// </summary>
		public bool GetClientPieceCivile(int IdClient)
		{
			return GetClientPieceCivile(IdClient,DsGlobal.Tables["ClientPieceCivile"]);
		}
		public bool GetClientPieceCivile(int IdClient, DataTable Dt)
		{
			return GetClientPieceCivile(IdClient,0,Dt);
		}
		public bool GetClientPieceCivile(int IdClient,int IdPieceCiv)
		{
			return GetClientPieceCivile(IdClient,IdPieceCiv,DsGlobal.Tables["ClientPieceCivile"]);
		}
		/// <summary>
		/// Follows the pattern of the full GetClientComposition overload: ids of zero or less
		/// become nulls, Dt is cleared, and then Dt is filled.
		/// </summary>
		public bool GetClientPieceCivile(int IdClient,int IdPieceCiv,DataTable Dt)
		{
			try
			{
				if(DtAClientPieceCiv==null)
					InitClientPieceCiv();
				bErreurEnCours=false;
				Dt.Clear();
				if(IdClient>0)
					DtAClientPieceCiv.SelectCommand.Parameters["@IdClient"].Value=IdClient;
				else
					DtAClientPieceCiv.SelectCommand.Parameters["@IdClient"].Value=System.DBNull.Value;

				if(IdPieceCiv>0)
					DtAClientPieceCiv.SelectCommand.Parameters["@IdPieceCiv"].Value=IdPieceCiv;
				else
					DtAClientPieceCiv.SelectCommand.Parameters["@IdPieceCiv"].Value=System.DBNull.Value;
				// Returns rows only for the filters set above. Calling GetClientPieceCivile(3, 0,
				// dt) sends @IdClient=3 and a null @IdPieceCiv.
				DtAClientPieceCiv.Fill(Dt);
				return true;
			}
			catch (Exception e) 
			{
				sTextErreurEnCours=e.ToString();
				bErreurEnCours=true;
				return false;
			}
			finally
			{
				sProcedureEnCours="GetClientPieceCivile(int IdClient, int IdPieceCiv,DataTable Dt)";
			}
		}

		public bool MAJClientPieceCivile()
		{
			return MAJClientPieceCivile(DsGlobal.Tables["ClientPieceCivile"]);
		}
		public bool MAJClientPieceCivile(DataTable Dt)
		{
			try
			{
				if(DtAClientPieceCiv==null)
					InitClientPieceCiv();
				bErreurEnCours=false;
				// A modified row in Dt has no UpdateCommand to run, so Update throws when it
				// reaches that row. The catch turns this into false, and rows handled before it
				// stay saved.
				DtAClientPieceCiv.Update(Dt);
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours=e.ToString();
				bErreurEnCours=true;
				return false;
			}
			finally
			{
				sProcedureEnCours="MAJClientPieceCivile(DataTable Dt)";
			}
		}

		//--------------Chauffeur---------------------

		private void InitChauffeur()
		{
			// Built lazily like the other adapters. In the select, an id filter is null when its
			// value is zero or less, and @Actif is null only when its value is negative.
			DtAChauffeur = new SqlDataAdapter();

			DtAChauffeur.SelectCommand = new SqlCommand();
			DtAChauffeur.SelectCommand.Connection = Connect;
			DtAChauffeur.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtAChauffeur.SelectCommand.CommandText="Ps_GetChauffeur";
			DtAChauffeur.SelectCommand.Parameters.Add("@IdChauffeur",SqlDbType.Int,4);
			DtAChauffeur.SelectCommand.Parameters.Add("@IdTransporteur",SqlDbType.Int,4);
			DtAChauffeur.SelectCommand.Parameters.Add("@IdSociete",SqlDbType.Int,4);
			// A Bit parameter: the int 1 or 0 that GetChauffeur passes is sent as true or false.
			DtAChauffeur.SelectCommand.Parameters.Add("@Actif",SqlDbType.Bit,1);
			DtAChauffeur.SelectCommand.Parameters.Add("@Nom",SqlDbType.VarChar,50);

			DtAChauffeur.InsertCommand = new SqlCommand();
			DtAChauffeur.InsertCommand.Connection = Connect;
			DtAChauffeur.InsertCommand.CommandType=CommandType.StoredProcedure;
			DtAChauffeur.InsertCommand.CommandText="Ps_AddChauffeur";
			// Insert reads person, transporter and company from each new row. Update finds the row
			// by IdChauffeur and can change its person, transporter and active state. Delete needs
			// only IdChauffeur.
			DtAChauffeur.InsertCommand.Parameters.Add("@IdPersonne",SqlDbType.Int,4,"IdPersonne");
			DtAChauffeur.InsertCommand.Parameters.Add("@IdTransporteur",SqlDbType.Int,4,"IdTransporteur");
			DtAChauffeur.InsertCommand.Parameters.Add("@IdSociete",SqlDbType.Int,4,"IdSociete");

			DtAChauffeur.UpdateCommand = new SqlCommand();
			DtAChauffeur.UpdateCommand.Connection = Connect;
			DtAChauffeur.UpdateCommand.CommandType=CommandType.StoredProcedure;
			DtAChauffeur.UpdateCommand.CommandText="Ps_ModifChauffeur";
			DtAChauffeur.UpdateCommand.Parameters.Add("@IdChauffeur",SqlDbType.Int,4,"IdChauffeur");
			DtAChauffeur.UpdateCommand.Parameters.Add("@IdPersonne",SqlDbType.Int,4,"IdPersonne");
			DtAChauffeur.UpdateCommand.Parameters.Add("@IdTransporteur",SqlDbType.Int,4,"IdTransporteur");
			DtAChauffeur.UpdateCommand.Parameters.Add("@Actif",SqlDbType.Bit,1,"Actif");

			DtAChauffeur.DeleteCommand = new SqlCommand();
			DtAChauffeur.DeleteCommand.Connection = Connect;
			DtAChauffeur.DeleteCommand.CommandType=CommandType.StoredProcedure;
			DtAChauffeur.DeleteCommand.CommandText="Ps_SuppChauffeur";
			DtAChauffeur.DeleteCommand.Parameters.Add("@IdChauffeur",SqlDbType.Int,4,"IdChauffeur");
		}

		public bool GetChauffeur()
		{
			// Uses the class's own IdSociete member, no transporter filter and Actif 1, so it
			// loads the active drivers of the current company into DsGlobal's Chauffeur table.
			return GetChauffeur(0,IdSociete,0,1,DsGlobal.Tables["Chauffeur"]);
		}
		public bool GetChauffeur(int IdChauffeur)
		{
			return GetChauffeur(IdChauffeur,IdSociete,0,1,DsGlobal.Tables["Chauffeur"]);
		}
		/// <summary>
		/// The IdSociete parameter here hides the class member, so the caller's value is used.
		/// Passing 0 for it lists drivers of every company, and Actif -1 lists active and inactive
		/// drivers.
		/// </summary>
		public bool GetChauffeur(int IdChauffeur, int IdSociete, int Actif)
		{
			return GetChauffeur(IdChauffeur,IdSociete,0,Actif,DsGlobal.Tables["Chauffeur"]);
		}
		/// <summary>
		/// Searches by name within a company through the string overload below, targeting
		/// DsGlobal's Chauffeur table.
		/// </summary>
		public bool GetChauffeur(string Nom, int IdSociete)
		{
			return GetChauffeur(Nom,IdSociete,DsGlobal.Tables["Chauffeur"]);
		}
		public bool GetChauffeur(DataTable Dt)
		{
			return GetChauffeur(0,IdSociete,0,1,Dt);
		}
		public bool GetChauffeur(int IdChauffeur, DataTable Dt)
		{
			return GetChauffeur(IdChauffeur,IdSociete,0,1,Dt);
		}
		/// <summary>
		/// Fills Dt from an id-based search. The name filter is always sent as null here.
		/// </summary>
		public bool GetChauffeur(int IdChauffeur, int IdSociete, int IdTransporteur, int Actif, DataTable Dt)
		{
			try
			{
				if(DtAChauffeur==null)
					InitChauffeur();
				bErreurEnCours=false;
				Dt.Clear();
				// 0 asks for inactive drivers, 1 for active ones, and any negative value for both.
				if(Actif>=0)
					DtAChauffeur.SelectCommand.Parameters["@Actif"].Value=Actif;
				else
					DtAChauffeur.SelectCommand.Parameters["@Actif"].Value=System.DBNull.Value;
				if(IdChauffeur>0)
					DtAChauffeur.SelectCommand.Parameters["@IdChauffeur"].Value=IdChauffeur;
				else
					DtAChauffeur.SelectCommand.Parameters["@IdChauffeur"].Value=System.DBNull.Value;
				if(IdTransporteur>0)
					DtAChauffeur.SelectCommand.Parameters["@IdTransporteur"].Value=IdTransporteur;
				else
					DtAChauffeur.SelectCommand.Parameters["@IdTransporteur"].Value=System.DBNull.Value;
				// Parameter values persist on the shared select command between calls, so a name
				// left by an earlier GetChauffeur(string, ...) call is cleared here. Otherwise it
				// would still narrow this id-based search.
				DtAChauffeur.SelectCommand.Parameters["@Nom"].Value=System.DBNull.Value;
				if(IdSociete>0)
					DtAChauffeur.SelectCommand.Parameters["@IdSociete"].Value=IdSociete;
				else
					DtAChauffeur.SelectCommand.Parameters["@IdSociete"].Value=System.DBNull.Value;
				DtAChauffeur.Fill(Dt);
				return true;
			}
			catch (Exception e) 
			{
				sTextErreurEnCours=e.ToString();
				bErreurEnCours=true;
				return false;
			}
			finally
			{
				sProcedureEnCours="GetChauffeur(int IdChauffeur, int IdSociete, int IdTransporteur, int Actif, DataTable Dt)";
			}
		}
		/// <summary>
		/// A null Nom sends a database null instead of a name.
		/// </summary>
		public bool GetChauffeur(string Nom, int IdSociete,DataTable Dt)
		{
			try
			{
				if(DtAChauffeur==null)
					InitChauffeur();
				bErreurEnCours=false;
				Dt.Clear();
				if(Nom!=null)
					DtAChauffeur.SelectCommand.Parameters["@Nom"].Value=Nom;
				else
					DtAChauffeur.SelectCommand.Parameters["@Nom"].Value=System.DBNull.Value;
				// Driver and transporter ids and the active state are cleared for the same reason,
				// so that values from an earlier id-based search do not narrow the name search.
				DtAChauffeur.SelectCommand.Parameters["@IdChauffeur"].Value=System.DBNull.Value;
				DtAChauffeur.SelectCommand.Parameters["@IdTransporteur"].Value=System.DBNull.Value;
				DtAChauffeur.SelectCommand.Parameters["@Actif"].Value=System.DBNull.Value;
				// A company id of zero or less drops the company filter, so the name is searched
				// across all companies.
				if(IdSociete>0)
					DtAChauffeur.SelectCommand.Parameters["@IdSociete"].Value=IdSociete;
				else
					DtAChauffeur.SelectCommand.Parameters["@IdSociete"].Value=System.DBNull.Value;
				DtAChauffeur.Fill(Dt);
				return true;
			}
			catch (Exception e) 
			{
				sTextErreurEnCours=e.ToString();
				bErreurEnCours=true;
				return false;
			}
			finally
			{
				sProcedureEnCours="GetChauffeur(string Nom, int IdSociete, DataTable Dt)";
			}
		}
		public bool MAJChauffeur()
		{
			return MAJChauffeur(DsGlobal.Tables["Chauffeur"]);
		}
		/// <summary>
		/// Saves pending driver changes through the commands set up in InitChauffeur. A failure
		/// partway leaves earlier rows saved, as in MAJClientComposition.
		/// </summary>
		public bool MAJChauffeur(DataTable Dt)
		{
			try
			{
				if(DtAChauffeur==null)
					InitChauffeur();
				bErreurEnCours=false;
				DtAChauffeur.Update(Dt);
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours=e.ToString();
				bErreurEnCours=true;
				return false;
			}
			finally
			{
				sProcedureEnCours="MAJChauffeur(DataTable Dt)";
			}
		}
		
		//--------------CodeAction---------------------

		private void InitCodeAction()
		{
			// Only a select command with no parameters is set up, so this adapter can read action
			// codes, and an Update on it would throw for any changed row.
			DtACodeAction = new SqlDataAdapter();
			DtACodeAction.SelectCommand = new SqlCommand();
			DtACodeAction.SelectCommand.Connection = Connect;
			DtACodeAction.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtACodeAction.SelectCommand.CommandText="Ps_GetCodeAction";

		}

		public bool GetCodeAction()
		{
			try
			{
				if(DtACodeAction==null)
					InitCodeAction();
				bErreurEnCours=false;
				// The CodeAction table must already exist in DsGlobal. Without it, this line
				// throws and the call returns false.
				DsGlobal.Tables["CodeAction"].Clear();
				// Fill with a table name maps the procedure's first result set onto the DsGlobal
				// table of that name.
				DtACodeAction.Fill(DsGlobal,"CodeAction");
				return true;
			}
			catch (Exception e) 
			{
				sTextErreurEnCours=e.ToString();
				bErreurEnCours=true;
				return false;
			}
			finally
			{
				sProcedureEnCours="GetCodeAction()";
			}
		}
		
//start CodePostal

		private void InitCodePostal()
		{
			// Built lazily like the others. Insert sends the code, extra info, Cedex flag and
			// IdVille of each new row, while update and delete locate the row by IdCodePostal.
			DtACodePostal = new SqlDataAdapter();
			DtACodePostal.SelectCommand = new SqlCommand();
			DtACodePostal.SelectCommand.Connection = Connect;
			DtACodePostal.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtACodePostal.SelectCommand.CommandText="Ps_GetCodePostal";
			DtACodePostal.SelectCommand.Parameters.Add("@IdVille",SqlDbType.Int,4);
			DtACodePostal.SelectCommand.Parameters.Add("@IdCodePostal",SqlDbType.Int,4);

			DtACodePostal.InsertCommand = new SqlCommand();
			DtACodePostal.InsertCommand.Connection = Connect;
			DtACodePostal.InsertCommand.CommandType=CommandType.StoredProcedure;
			DtACodePostal.InsertCommand.CommandText="Ps_AddCodePostal";
			DtACodePostal.InsertCommand.Parameters.Add("@CodePostal",SqlDbType.VarChar,50,"CodePostal");
			DtACodePostal.InsertCommand.Parameters.Add("@InfoSup",SqlDbType.VarChar,50,"InfoSup");
			DtACodePostal.InsertCommand.Parameters.Add("@Cedex",SqlDbType.Bit,1,"Cedex");
			DtACodePostal.InsertCommand.Parameters.Add("@IdVille",SqlDbType.Int,4,"IdVille");

			DtACodePostal.UpdateCommand = new SqlCommand();
			DtACodePostal.UpdateCommand.Connection = Connect;
			DtACodePostal.UpdateCommand.CommandType=CommandType.StoredProcedure;
			DtACodePostal.UpdateCommand.CommandText="Ps_ModifCodePostal";
			DtACodePostal.UpdateCommand.Parameters.Add("@IdCodePostal",SqlDbType.Int,4,"IdCodePostal");
			DtACodePostal.UpdateCommand.Parameters.Add("@IdVille",SqlDbType.Int,4,"IdVille");
			DtACodePostal.UpdateCommand.Parameters.Add("@CodePostal",SqlDbType.VarChar,50,"CodePostal");
			DtACodePostal.UpdateCommand.Parameters.Add("@InfoSup",SqlDbType.VarChar,50,"InfoSup");
			DtACodePostal.UpdateCommand.Parameters.Add("@Cedex",SqlDbType.Bit,1,"Cedex");

			DtACodePostal.DeleteCommand = new SqlCommand();
			DtACodePostal.DeleteCommand.Connection = Connect;
			DtACodePostal.DeleteCommand.CommandType=CommandType.StoredProcedure;
			DtACodePostal.DeleteCommand.CommandText="Ps_SuppCodePostal";
			DtACodePostal.DeleteCommand.Parameters.Add("@IdCodePostal",SqlDbType.Int,4,"IdCodePostal");
		}


		public bool GetCodePostal()
		{
			// Forwards 0 for IdVille, which reaches the full overload as GetCodePostal(0, 0,
			// table), so both filters are null.
			return GetCodePostal(0);
		}
		public bool GetCodePostal(DataTable Dt)
		{
			return GetCodePostal(0,Dt);
		}
		/// <summary>
		/// With a single int, this IdVille overload is the one chosen. GetCodePostal(12) loads the
		/// rows with IdVille 12.
		/// </summary>
		public bool GetCodePostal(int IdVille)
		{
			return GetCodePostal(IdVille,DsGlobal.Tables["CodePostal"]);
		}
		public bool GetCodePostal(int IdVille,DataTable Dt)
		{
			// The IdCodePostal filter is fixed at 0, so only IdVille narrows the result.
			return GetCodePostal(0,IdVille,Dt);
		}
		
		public bool GetCodePostal(int IdCodePostal, int IdVille)
		{
			return GetCodePostal(IdCodePostal,IdVille,DsGlobal.Tables["CodePostal"]);
		}
		
		public bool GetCodePostal(int IdCodePostal, int IdVille, DataTable Dt)
		{
			try
			{
				if(DtACodePostal==null)
					InitCodePostal();
				bErreurEnCours=false;
				// Emptied first so that the rows from an earlier postal code query do not remain
				// next to the new ones.
				Dt.Clear();
				if(IdCodePostal>0)
					DtACodePostal.SelectCommand.Parameters["@IdCodePostal"].Value=IdCodePostal;
				else
					DtACodePostal.SelectCommand.Parameters["@IdCodePostal"].Value=System.DBNull.Value;
				if(IdVille>0)
					DtACodePostal.SelectCommand.Parameters["@IdVille"].Value=IdVille;
				else
					DtACodePostal.SelectCommand.Parameters["@IdVille"].Value=System.DBNull.Value;
				DtACodePostal.Fill(Dt);
				return true;
			}
			catch (Exception e) 
			{
				sTextErreurEnCours=e.ToString();
				bErreurEnCours=true;
				return false;
			}
			finally
			{
				sProcedureEnCours="GetCodePostal(int IdCodePostal, int IdVille, DataTable Dt)";
			}
		}

		public bool MAJCodePostal()
		{
			try
			{
				if(DtACodePostal==null)
					InitCodePostal();
				bErreurEnCours=false;
				// Update with a table name throws if DsGlobal has no table named CodePostal, and
				// the catch turns that into false.
				DtACodePostal.Update(DsGlobal,"CodePostal");
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours=e.ToString();
				bErreurEnCours=true;
				return false;
			}
			finally
			{
				sProcedureEnCours="MAJCodePostal()";
			}
		}

		public bool MAJCodePostal(DataTable Dt)
		{
			try
			{
				if(DtACodePostal==null)
					InitCodePostal();
				bErreurEnCours=false;
				// Saves the changes in the caller's table through the same commands, so Dt must
				// have the columns the insert and update parameters name.
				DtACodePostal.Update(Dt);
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours=e.ToString();
				bErreurEnCours=true;
				return false;
			}
			finally
			{
				sProcedureEnCours="MAJCodePostal(DataTable Dt)";
			}
		}
//end CodePostal
				
		private void InitCodeTraitDEEE()
		{
			// Built lazily like the others. Insert sends only Libelle and Commentaire from each
			// new row, while update and delete also pass the row's IdCodeTraitDEEE.
			DtACodeTraitDEEE = new SqlDataAdapter();
			DtACodeTraitDEEE.SelectCommand = new SqlCommand();
			DtACodeTraitDEEE.SelectCommand.Connection = Connect;
			DtACodeTraitDEEE.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtACodeTraitDEEE.SelectCommand.CommandText="Ps_GetCodeTraitementDEEE";
			DtACodeTraitDEEE.SelectCommand.Parameters.Add("@IdCodeTraitDEEE",SqlDbType.Int,4);

			DtACodeTraitDEEE.InsertCommand = new SqlCommand();
			DtACodeTraitDEEE.InsertCommand.Connection = Connect;
			DtACodeTraitDEEE.InsertCommand.CommandType=CommandType.StoredProcedure;
			DtACodeTraitDEEE.InsertCommand.CommandText="Ps_AddCodeTraitementDEEE";
			DtACodeTraitDEEE.InsertCommand.Parameters.Add("@Libelle",SqlDbType.VarChar,50,"Libelle");
			DtACodeTraitDEEE.InsertCommand.Parameters.Add("@Commentaire",SqlDbType.VarChar,300,"Commentaire");

			DtACodeTraitDEEE.UpdateCommand = new SqlCommand();
			DtACodeTraitDEEE.UpdateCommand.Connection = Connect;
			DtACodeTraitDEEE.UpdateCommand.CommandType=CommandType.StoredProcedure;
			DtACodeTraitDEEE.UpdateCommand.CommandText="Ps_ModifCodeTraitementDEEE";
			DtACodeTraitDEEE.UpdateCommand.Parameters.Add("@IdCodeTraitDEEE",SqlDbType.Int,4,"IdCodeTraitDEEE");
			DtACodeTraitDEEE.UpdateCommand.Parameters.Add("@Libelle",SqlDbType.VarChar,50,"Libelle");
			DtACodeTraitDEEE.UpdateCommand.Parameters.Add("@Commentaire",SqlDbType.VarChar,300,"Commentaire");

			DtACodeTraitDEEE.DeleteCommand = new SqlCommand();
			DtACodeTraitDEEE.DeleteCommand.Connection = Connect;
			DtACodeTraitDEEE.DeleteCommand.CommandType=CommandType.StoredProcedure;
			DtACodeTraitDEEE.DeleteCommand.CommandText="Ps_SuppCodeTraitementDEEE";
			DtACodeTraitDEEE.DeleteCommand.Parameters.Add("@IdCodeTraitDEEE",SqlDbType.Int,4,"IdCodeTraitDEEE");
		}



		public bool GetCodeTraitementDEEE()
		{
			// Forwards an id of 0 to the int overload, which then picks DsGlobal's
			// CodeTraitementDEEE table.
			return GetCodeTraitementDEEE(0);
		}
		public bool GetCodeTraitementDEEE(DataTable Dt)
		{
			// Passes an id of 0 along with the caller's table to the (int, DataTable) overload.
			return GetCodeTraitementDEEE(0,Dt);
		}
		
		public bool GetCodeTraitementDEEE(int IdCodeTraitDEEE)
		{
			// Targets DsGlobal's CodeTraitementDEEE table. The indexer gives null if DsGlobal
			// holds no table of that name.
			return GetCodeTraitementDEEE(IdCodeTraitDEEE,DsGlobal.Tables["CodeTraitementDEEE"]);
		}		
		
		
	}
}
