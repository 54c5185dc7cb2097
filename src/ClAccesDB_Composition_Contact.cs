/*
 * Reads and writes several tables (treatment codes, compositions, counters, containers, production
 * lines, line-function links and contacts) through SQL Server stored procedures. Each table has
 * its own SqlDataAdapter field, which its Init method builds the first time any Get or MAJ method
 * of that group runs, and all commands share the Connect connection. Get methods clear the target
 * DataTable and then Fill it, sending an id of zero or less as DBNull. MAJ methods push the
 * table's pending row changes through the adapter's insert, update and delete commands. The
 * methods that do the work reset bErreurEnCours, keep the exception text in sTextErreurEnCours and
 * return false on failure, and record their own signature in sProcedureEnCours in a finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccesDBWeldefen
{
	public partial class ClAccesDB
	{
		// CodeTraitementDEEE

		public bool GetCodeTraitementDEEE(int IdCodeTraitDEEE,DataTable Dt)
		{
			// Loads treatment-code rows into Dt and returns true on success. On failure the only
			// signal is the false return, so the caller must read sTextErreurEnCours for the
			// cause.
			try
			{
				// The adapter is built once, on the first call of this group, and later calls
				// reuse its command and parameter objects.
				if(DtACodeTraitDEEE==null) InitCodeTraitDEEE();
				// The flag is reset on each call, so after a true return it no longer shows an
				// earlier failure.
				bErreurEnCours=false;
				// Clearing first makes Fill replace the rows instead of appending to them. If Fill
				// throws, Dt has already lost its earlier rows.
				Dt.Clear();
				// For example, 12 is passed as is, while 0 or -3 is sent as DBNull.
				if(IdCodeTraitDEEE>0) DtACodeTraitDEEE.SelectCommand.Parameters["@IdCodeTraitDEEE"].Value=IdCodeTraitDEEE;
				else DtACodeTraitDEEE.SelectCommand.Parameters["@IdCodeTraitDEEE"].Value=System.DBNull.Value;
				DtACodeTraitDEEE.Fill(Dt);
				return(true);
			}
			catch (Exception Ex)
			{
				// The full exception text, stack trace included, is kept for the caller to show or
				// log.
				sTextErreurEnCours = Ex.ToString(); 
				bErreurEnCours=true;
				return(false);
			}
			finally
			{
				// This runs on success and on failure, so sProcedureEnCours names the last of
				// these methods to finish, not only a failing one.
				sProcedureEnCours = "GetCodeTraitementDEEE(int IdCodeTraitDEEE, DataTable Dt)"; 
			}
		}

		/// <summary>
		/// Saves DsGlobal's CodeTraitementDEEE table through the DataTable overload.
		/// </summary>
		public bool MAJCodeTraitementDEEE()
		{
			return(MAJCodeTraitementDEEE(DsGlobal.Tables["CodeTraitementDEEE"]));
		}

		/// <summary>
		/// Sends each pending row change of Dt through DtACodeTraitDEEE. After a successful Update
		/// the adapter accepts the changes, so a second call sends nothing.
		/// </summary>
		public bool MAJCodeTraitementDEEE(DataTable Dt)
		{
			try
			{
				if(DtACodeTraitDEEE==null) InitCodeTraitDEEE();
				bErreurEnCours=false;
				// If a procedure fails, or a row's state needs a command the adapter lacks, Update
				// throws and control goes to the catch. Rows sent before that point are not rolled
				// back here.
				DtACodeTraitDEEE.Update(Dt);
				return(true);
			}
			catch (Exception Ex)
			{
				sTextErreurEnCours = Ex.ToString(); 
				bErreurEnCours=true;
				return(false);
			}
			finally
			{
				sProcedureEnCours = "MAJCodeTraitementDEEE(DataTable Dt)"; 
			}
		}

		// Init des Requetes

		private void InitComposition()
		{

			// Builds the Composition adapter with select, insert, update and delete procedures. It
			// runs from the first GetComposition or MAJComposition call.
			DtAComposition = new SqlDataAdapter();
			// 
			// Requete de selection
			// 
			DtAComposition.SelectCommand = new System.Data.SqlClient.SqlCommand();
			// The commands only reference Connect. The adapter opens a closed connection for Fill
			// or Update and closes it again afterwards.
			DtAComposition.SelectCommand.Connection=Connect;
			DtAComposition.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAComposition.SelectCommand.CommandText ="Ps_GetComposition";
			// Select parameters have no source column, because GetComposition assigns their values
			// by hand before each Fill.
			DtAComposition.SelectCommand.Parameters.Add("@IdComposition", System.Data.SqlDbType.Int, 4);
			DtAComposition.SelectCommand.Parameters.Add("@IdSociete", System.Data.SqlDbType.Int, 4);
			// 
			// Requete d'insert
			// 
			DtAComposition.InsertCommand = new System.Data.SqlClient.SqlCommand();
			DtAComposition.InsertCommand.Connection=Connect;
			DtAComposition.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtAComposition.InsertCommand.CommandText ="Ps_AddComposition";
			// Each insert parameter names a source column, so Update reads its value from the
			// added row. IdComposition is not passed on insert.
			DtAComposition.InsertCommand.Parameters.Add("@IdSociete", System.Data.SqlDbType.Int, 4, "IdSociete");
			DtAComposition.InsertCommand.Parameters.Add("@Code", System.Data.SqlDbType.VarChar, 50, "Code");
			DtAComposition.InsertCommand.Parameters.Add("@Nom", System.Data.SqlDbType.VarChar, 50, "Nom");
			DtAComposition.InsertCommand.Parameters.Add("@Commentaire", System.Data.SqlDbType.VarChar, 255, "Commentaire");
			DtAComposition.InsertCommand.Parameters.Add("@IdSage", System.Data.SqlDbType.VarChar, 50, "IdSage");
			DtAComposition.InsertCommand.Parameters.Add("@IdGIP", System.Data.SqlDbType.Int, 4, "IdGIP");			
			// 
			// Requete de modification
			// 
			DtAComposition.UpdateCommand = new System.Data.SqlClient.SqlCommand();
			DtAComposition.UpdateCommand.Connection=Connect;
			DtAComposition.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtAComposition.UpdateCommand.CommandText ="Ps_ModifComposition";
			// The update key is taken from the row's IdComposition column. IdSociete is not passed
			// on update, while Actif is passed only here.
			DtAComposition.UpdateCommand.Parameters.Add("@IdComposition", System.Data.SqlDbType.Int, 4, "IdComposition");
			DtAComposition.UpdateCommand.Parameters.Add("@Code", System.Data.SqlDbType.VarChar, 50, "Code");
			DtAComposition.UpdateCommand.Parameters.Add("@Nom", System.Data.SqlDbType.VarChar, 50, "Nom");
			DtAComposition.UpdateCommand.Parameters.Add("@Commentaire", System.Data.SqlDbType.VarChar, 255, "Commentaire");
			DtAComposition.UpdateCommand.Parameters.Add("@IdSage", System.Data.SqlDbType.VarChar, 50, "IdSage");
			DtAComposition.UpdateCommand.Parameters.Add("@IdGIP", System.Data.SqlDbType.Int, 4, "IdGIP");
			DtAComposition.UpdateCommand.Parameters.Add("@Actif", System.Data.SqlDbType.Bit, 1, "Actif");
			// 
			// Requete de Destruction
			// 
			DtAComposition.DeleteCommand = new System.Data.SqlClient.SqlCommand();
			DtAComposition.DeleteCommand.Connection=Connect;
			DtAComposition.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAComposition.DeleteCommand.CommandText ="Ps_SuppComposition";
			// Deleted rows are identified by IdComposition alone.
			DtAComposition.DeleteCommand.Parameters.Add("@IdComposition", System.Data.SqlDbType.Int, 4, "IdComposition");
		}

		/// <summary>
		/// Loads every composition of the company held in the IdSociete field into DsGlobal's
		/// Composition table, with no id filter.
		/// </summary>
		public bool GetComposition()
		{
			return( GetComposition(0,IdSociete,DsGlobal.Tables["Composition"]));
		}

		/// <summary>
		/// Same as above, but filtered on a single IdComposition.
		/// </summary>
		public bool GetComposition(int IdComposition)
		{
			return( GetComposition(IdComposition,IdSociete,DsGlobal.Tables["Composition"]));
		}

		/// <summary>
		/// Same as the parameterless overload, but fills the caller's table.
		/// </summary>
		public bool GetComposition(DataTable Dt)
		{
			return( GetComposition(0,IdSociete,Dt));
		}


		/// <summary>
		/// A single composition of the current company, placed in the caller's table.
		/// </summary>
		public bool GetComposition(int IdComposition,DataTable Dt)
		{
			return( GetComposition(IdComposition,IdSociete,Dt));
		}

		/// <summary>
		/// The IdSociete parameter hides the class field of the same name. Passing 0 or less sends
		/// the company filter as NULL.
		/// </summary>
		public bool GetComposition(int IdComposition,int IdSociete,DataTable Dt)
		{
			try
			{
				if(DtAComposition==null) InitComposition();
				bErreurEnCours=false;
				Dt.Clear();
				// For example, GetComposition(5, 0, Dt) sends @IdComposition=5 and
				// @IdSociete=NULL.
				if(IdComposition>0) DtAComposition.SelectCommand.Parameters["@IdComposition"].Value=IdComposition;
				else DtAComposition.SelectCommand.Parameters["@IdComposition"].Value=System.DBNull.Value;
				if(IdSociete>0) DtAComposition.SelectCommand.Parameters["@IdSociete"].Value=IdSociete;
				else DtAComposition.SelectCommand.Parameters["@IdSociete"].Value=System.DBNull.Value;
				DtAComposition.Fill(Dt);
				return(true);
			}
			catch (Exception Ex)
			{
				sTextErreurEnCours = Ex.ToString(); 
				bErreurEnCours=true;
				return(false);
			}
			finally
			{
				sProcedureEnCours = "GetComposition(int IdComposition, int IdSociete,DataTable Dt)"; 
			}
		}

		/// <summary>
		/// Unlike most other groups, this overload does not delegate to the DataTable overload, but
		/// it handles errors the same way.
		/// </summary>
		public bool MAJComposition()
		{
			try
			{
				if(DtAComposition==null) InitComposition();
				bErreurEnCours=false;
				// With a DataSet and a table name, Update finds the table by that name through the
				// adapter's default table mapping.
				DtAComposition.Update(DsGlobal,"Composition");
				return(true);
			}
			catch (Exception Ex)
			{
				sTextErreurEnCours = Ex.ToString(); 
				bErreurEnCours=true;
				return(false);
			}
			finally
			{
				sProcedureEnCours = "MAJComposition()"; 
			}
		}

		/// <summary>
		/// Saves the pending changes of a composition table supplied by the caller.
		/// </summary>
		public bool MAJComposition(DataTable Dt)
		{
			try
			{
				if(DtAComposition==null) InitComposition();
				bErreurEnCours=false;
				DtAComposition.Update(Dt);
				return(true);
			}
			catch (Exception Ex)
			{
				sTextErreurEnCours = Ex.ToString(); 
				bErreurEnCours=true;
				return(false);
			}
			finally
			{
				sProcedureEnCours = "MAJComposition(DataTable Dt)"; 
			}
		}
		///////////////////////////////
		// Compteur
		///////////////////////////////
		private void InitCompteur()
		{
			// The counter adapter has only select and update commands, so counter rows can be
			// changed and saved but not inserted or deleted through it.
			DtACompteur = new SqlDataAdapter();
			// 
			// Requete de selection
			// 
			DtACompteur.SelectCommand = new System.Data.SqlClient.SqlCommand();
			DtACompteur.SelectCommand.Connection=Connect;
			DtACompteur.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtACompteur.SelectCommand.CommandText ="Ps_GetCompteur";			
			// A single optional id filter. GetCompteur() always sends it as NULL.
			DtACompteur.SelectCommand.Parameters.Add("@IdCompteur", System.Data.SqlDbType.Int, 4);

			// 
			// Requete de modification
			// 
			DtACompteur.UpdateCommand = new System.Data.SqlClient.SqlCommand();
			DtACompteur.UpdateCommand.Connection=Connect;
			DtACompteur.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtACompteur.UpdateCommand.CommandText ="Ps_ModifCompteur";
			// Update sends only the id and the new Valeur. Other columns of a counter row are not
			// written back.
			DtACompteur.UpdateCommand.Parameters.Add("@IdCompteur", System.Data.SqlDbType.Int, 4, "IdCompteur");
			DtACompteur.UpdateCommand.Parameters.Add("@Valeur", System.Data.SqlDbType.Int, 4, "Valeur");
		}

		/// <summary>
		/// Loads all counters into DsGlobal's Compteur table. The four GetCompteur overloads each
		/// repeat the full body instead of delegating.
		/// </summary>
		public bool GetCompteur()
		{
			try
			{
				if(DtACompteur==null) InitCompteur();
				bErreurEnCours=false;
				// The table must already exist in DsGlobal for this Clear, and Fill below targets
				// it by the same name.
				DsGlobal.Tables["Compteur"].Clear();
				DtACompteur.SelectCommand.Parameters["@IdCompteur"].Value=System.DBNull.Value;
				DtACompteur.Fill(DsGlobal,"Compteur");
				return(true);
			}
			catch (Exception Ex)
			{
				sTextErreurEnCours = Ex.ToString(); 
				bErreurEnCours=true;
				return(false);
			}
			finally
			{
				sProcedureEnCours = "GetCompteur()"; 
			}
		}

		/// <summary>
		/// For example, 3 loads one counter, while 0 behaves like GetCompteur().
		/// </summary>
		public bool GetCompteur(int IdCompteur)
		{
			try
			{
				if(DtACompteur==null) InitCompteur();
				bErreurEnCours=false;
				DsGlobal.Tables["Compteur"].Clear();
				if(IdCompteur>0) DtACompteur.SelectCommand.Parameters["@IdCompteur"].Value=IdCompteur;
				else DtACompteur.SelectCommand.Parameters["@IdCompteur"].Value=System.DBNull.Value;
				DtACompteur.Fill(DsGlobal,"Compteur");
				return(true);
			}
			catch (Exception Ex)
			{
				sTextErreurEnCours = Ex.ToString(); 
				bErreurEnCours=true;
				return(false);
			}
			finally
			{
				sProcedureEnCours = "GetCompteur(int IdCompteur)"; 
			}
		}

		/// <summary>
		/// Loads all counters into the caller's table instead of DsGlobal.
		/// </summary>
		public bool GetCompteur(DataTable Dt)
		{
			try
			{
				if(DtACompteur==null) InitCompteur();
				bErreurEnCours=false;
				Dt.Clear();
				DtACompteur.SelectCommand.Parameters["@IdCompteur"].Value=System.DBNull.Value;
				DtACompteur.Fill(Dt);
				return(true);
			}
			catch (Exception Ex)
			{
				sTextErreurEnCours = Ex.ToString(); 
				bErreurEnCours=true;
				return(false);
			}
			finally
			{
				sProcedureEnCours = "GetCompteur(DataTable Dt)"; 
			}
		}


		/// <summary>
		/// Loads one counter into the caller's table, or all of them when the id is 0 or less.
		/// </summary>
		public bool GetCompteur(int IdCompteur,DataTable Dt)
		{
			try
			{
				if(DtACompteur==null) InitCompteur();
				bErreurEnCours=false;
				Dt.Clear();
				if(IdCompteur>0) DtACompteur.SelectCommand.Parameters["@IdCompteur"].Value=IdCompteur;
				else DtACompteur.SelectCommand.Parameters["@IdCompteur"].Value=System.DBNull.Value;
				DtACompteur.Fill(Dt);
				return(true);
			}
			catch (Exception Ex)
			{
				sTextErreurEnCours = Ex.ToString(); 
				bErreurEnCours=true;
				return(false);
			}
			finally
			{
				sProcedureEnCours = "GetCompteur(int IdCompteur,DataTable Dt)"; 
			}
		}

		/// <summary>
		/// Only modified rows can be saved. An added or deleted row makes Update throw for want of
		/// an insert or delete command, and the method returns false.
		/// </summary>
		public bool MAJCompteur()
		{
			try
			{
				if(DtACompteur==null) InitCompteur();
				bErreurEnCours=false;
				DtACompteur.Update(DsGlobal,"Compteur");
				return(true);
			}
			catch (Exception Ex)
			{
				sTextErreurEnCours = Ex.ToString(); 
				bErreurEnCours=true;
				return(false);
			}
			finally
			{
				sProcedureEnCours = "MAJCompteur()"; 
			}
		}

		/// <summary>
		/// Same rule as MAJCompteur(): only rows with changed values can be written back.
		/// </summary>
		public bool MAJCompteur(DataTable Dt)
		{
			try
			{
				if(DtACompteur==null) InitCompteur();
				bErreurEnCours=false;
				DtACompteur.Update(Dt);
				return(true);
			}
			catch (Exception Ex)
			{
				sTextErreurEnCours = Ex.ToString(); 
				bErreurEnCours=true;
				return(false);
			}
			finally
			{
				sProcedureEnCours = "MAJCompteur(DataTable Dt)"; 
			}
		}

		///////////////////////////////
		// Contenant
		///////////////////////////////
		private void InitContenant()
		{

			// Builds the container adapter on the same pattern as Composition, with a company
			// filter on select.
			DtAContenant = new SqlDataAdapter();
			// 
			// Requete de selection
			// 
			DtAContenant.SelectCommand = new System.Data.SqlClient.SqlCommand();
			DtAContenant.SelectCommand.Connection=Connect;
			DtAContenant.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAContenant.SelectCommand.CommandText ="Ps_GetContenant";
			DtAContenant.SelectCommand.Parameters.Add("@IdContenant", System.Data.SqlDbType.Int, 4);
			DtAContenant.SelectCommand.Parameters.Add("@IdSociete", System.Data.SqlDbType.Int, 4);
			// 
			// Requete d'insert
			// 
			DtAContenant.InsertCommand = new System.Data.SqlClient.SqlCommand();
			DtAContenant.InsertCommand.Connection=Connect;
			DtAContenant.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtAContenant.InsertCommand.CommandText ="Ps_AddContenant";
			// IdSociete is passed only on insert. Update and delete work from IdContenant.
			DtAContenant.InsertCommand.Parameters.Add("@IdSociete", System.Data.SqlDbType.Int, 4, "IdSociete");
			DtAContenant.InsertCommand.Parameters.Add("@IdTypeContenant", System.Data.SqlDbType.Int, 4, "IdTypeContenant");
			DtAContenant.InsertCommand.Parameters.Add("@NumContenant", System.Data.SqlDbType.VarChar, 50, "NumContenant");
			DtAContenant.InsertCommand.Parameters.Add("@NumSerie", System.Data.SqlDbType.VarChar, 50, "NumSerie");
			DtAContenant.InsertCommand.Parameters.Add("@Commentaire", System.Data.SqlDbType.VarChar, 255, "Commentaire");
			DtAContenant.InsertCommand.Parameters.Add("@Poids", System.Data.SqlDbType.Decimal, 8, "Poids");
			DtAContenant.InsertCommand.Parameters.Add("@Interne", System.Data.SqlDbType.Bit, 1, "Interne");


			// 
			// Requete de modification
			// 
			DtAContenant.UpdateCommand = new System.Data.SqlClient.SqlCommand();
			DtAContenant.UpdateCommand.Connection=Connect;
			DtAContenant.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtAContenant.UpdateCommand.CommandText ="Ps_ModifContenant";
			// Update sends the container's fields plus Actif, keyed on the row's IdContenant.
			DtAContenant.UpdateCommand.Parameters.Add("@IdContenant", System.Data.SqlDbType.Int, 4, "IdContenant");
			DtAContenant.UpdateCommand.Parameters.Add("@IdTypeContenant", System.Data.SqlDbType.Int, 4, "IdTypeContenant");
			DtAContenant.UpdateCommand.Parameters.Add("@NumContenant", System.Data.SqlDbType.VarChar, 50, "NumContenant");
			DtAContenant.UpdateCommand.Parameters.Add("@NumSerie", System.Data.SqlDbType.VarChar, 50, "NumSerie");
			DtAContenant.UpdateCommand.Parameters.Add("@Commentaire", System.Data.SqlDbType.VarChar, 255, "Commentaire");
			DtAContenant.UpdateCommand.Parameters.Add("@Poids", System.Data.SqlDbType.Decimal, 8, "Poids");
			DtAContenant.UpdateCommand.Parameters.Add("@Interne", System.Data.SqlDbType.Bit, 1, "Interne");
			// Actif is passed only on update, never on insert.
			DtAContenant.UpdateCommand.Parameters.Add("@Actif", System.Data.SqlDbType.Bit, 1, "Actif");
			// 
			// Requete de Destruction
			// 
			DtAContenant.DeleteCommand = new System.Data.SqlClient.SqlCommand();
			DtAContenant.DeleteCommand.Connection=Connect;
			DtAContenant.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAContenant.DeleteCommand.CommandText ="Ps_SuppContenant";
			// Deleted container rows are identified by IdContenant alone.
			DtAContenant.DeleteCommand.Parameters.Add("@IdContenant", System.Data.SqlDbType.Int, 4, "IdContenant");
		}
		/// <summary>
		/// Loads every container of the current company into DsGlobal's Contenant table.
		/// </summary>
		public bool GetContenant()
		{
			return( GetContenant(0,IdSociete,DsGlobal.Tables["Contenant"]));
		}

		/// <summary>
		/// Loads one container of the current company into DsGlobal's Contenant table.
		/// </summary>
		public bool GetContenant(int IdContenant)
		{
			return( GetContenant(IdContenant,IdSociete,DsGlobal.Tables["Contenant"]));
		}

		/// <summary>
		/// Loads all containers of the current company into the caller's table.
		/// </summary>
		public bool GetContenant(DataTable Dt)
		{
			return( GetContenant(0,IdSociete,Dt));
		}


		/// <summary>
		/// Loads one container of the current company into the caller's table.
		/// </summary>
		public bool GetContenant(int IdContenant,DataTable Dt)
		{
			return( GetContenant(IdContenant,IdSociete,Dt));
		}

		/// <summary>
		/// The IdSociete parameter hides the class field, so a caller can query another company or
		/// send NULL with 0.
		/// </summary>
		public bool GetContenant(int IdContenant,int IdSociete,DataTable Dt)
		{
			try
			{
				if(DtAContenant==null) InitContenant();
				bErreurEnCours=false;
				Dt.Clear();
				// For example, (7, 2, Dt) sends 7 and 2, while (0, 0, Dt) sends both filters as
				// NULL.
				if(IdContenant>0) DtAContenant.SelectCommand.Parameters["@IdContenant"].Value=IdContenant;
				else DtAContenant.SelectCommand.Parameters["@IdContenant"].Value=System.DBNull.Value;
				if(IdSociete>0) DtAContenant.SelectCommand.Parameters["@IdSociete"].Value=IdSociete;
				else DtAContenant.SelectCommand.Parameters["@IdSociete"].Value=System.DBNull.Value;
				DtAContenant.Fill(Dt);
				return(true);
			}
			catch (Exception Ex)
			{
				sTextErreurEnCours = Ex.ToString(); 
				bErreurEnCours=true;
				return(false);
			}
			finally
			{
				sProcedureEnCours = "GetContenant(int IdContenant, int IdSociete,DataTable Dt)"; 
			}
		}

		/// <summary>
		/// Saves DsGlobal's Contenant table, with its own try block rather than delegating to the
		/// DataTable overload.
		/// </summary>
		public bool MAJContenant()
		{
			try
			{
				if(DtAContenant==null) InitContenant();
				bErreurEnCours=false;
				DtAContenant.Update(DsGlobal,"Contenant");
				return(true);
			}
			catch (Exception Ex)
			{
				sTextErreurEnCours = Ex.ToString(); 
				bErreurEnCours=true;
				return(false);
			}
			finally
			{
				sProcedureEnCours = "MAJContenant()"; 
			}
		}

		/// <summary>
		/// Saves the pending changes of a container table supplied by the caller.
		/// </summary>
		public bool MAJContenant(DataTable Dt)
		{
			try
			{
				if(DtAContenant==null) InitContenant();
				bErreurEnCours=false;
				DtAContenant.Update(Dt);
				return(true);
			}
			catch (Exception Ex)
			{
				sTextErreurEnCours = Ex.ToString(); 
				bErreurEnCours=true;
				return(false);
			}
			finally
			{
				sProcedureEnCours = "MAJContenant(DataTable Dt)"; 
			}
		}
		///////////////////////////////
		// ChaineProduction
		///////////////////////////////
		private void InitChaineProduction()
		{
			// Only a parameterless select is set up, and this group has no MAJ method, so
			// production lines are read-only here.
			DtAChaineProduction = new SqlDataAdapter();
			// 
			// Requete de selection
			// 
			DtAChaineProduction.SelectCommand = new System.Data.SqlClient.SqlCommand();
			DtAChaineProduction.SelectCommand.Connection=Connect;
			DtAChaineProduction.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAChaineProduction.SelectCommand.CommandText ="Ps_GetChaineProduction";
		}

		/// <summary>
		/// Loads all production lines into DsGlobal's ChaineProduction table.
		/// </summary>
		public bool GetChaineProduction()
		{
			return( GetChaineProduction(DsGlobal.Tables["ChaineProduction"]));
		}

		public bool GetChaineProduction(DataTable Dt)
		{
			try
			{
				if(DtAChaineProduction==null) InitChaineProduction();
				bErreurEnCours=false;
				// The rows are cleared so that a repeated call does not duplicate lines.
				Dt.Clear();
				DtAChaineProduction.Fill(Dt);
				return(true);
			}
			catch (Exception Ex)
			{
				sTextErreurEnCours = Ex.ToString(); 
				bErreurEnCours=true;
				return(false);
			}
			finally
			{
				sProcedureEnCours = "GetChaineProduction(DataTable Dt)"; 
			}
		}

		///////////////////////////////
		// ChaineProduction Fonctions
		///////////////////////////////

		private void InitChaineProdFonction()
		{
			// The link table between production lines and functions is keyed on both ids. There is
			// no update command, so links are added or removed, never edited.
			DtAChaineProdFonction = new SqlDataAdapter();
			// 
			// Requete de selection
			// 
			DtAChaineProdFonction.SelectCommand = new System.Data.SqlClient.SqlCommand();
			DtAChaineProdFonction.SelectCommand.Connection=Connect;
			DtAChaineProdFonction.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAChaineProdFonction.SelectCommand.CommandText ="Ps_GetChaineProductionFonction";
			// Both filters are optional, and a value of 0 or less is sent as NULL.
			DtAChaineProdFonction.SelectCommand.Parameters.Add("@IdChaineProd", System.Data.SqlDbType.Int, 4);
			DtAChaineProdFonction.SelectCommand.Parameters.Add("@IdFonction", System.Data.SqlDbType.Int, 4);
			// 
			// Requete d'insert
			// 
			DtAChaineProdFonction.InsertCommand = new System.Data.SqlClient.SqlCommand();
			DtAChaineProdFonction.InsertCommand.Connection=Connect;
			DtAChaineProdFonction.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtAChaineProdFonction.InsertCommand.CommandText ="Ps_AddChaineProductionFonction";
			// An added row must carry both ids, since they form the whole link.
			DtAChaineProdFonction.InsertCommand.Parameters.Add("@IdChaineProd", System.Data.SqlDbType.Int, 4, "IdChaineProd");
			DtAChaineProdFonction.InsertCommand.Parameters.Add("@IdFonction", System.Data.SqlDbType.Int, 4, "IdFonction");
			// 
			// Requete de Destruction
			// 
			DtAChaineProdFonction.DeleteCommand = new System.Data.SqlClient.SqlCommand();
			DtAChaineProdFonction.DeleteCommand.Connection=Connect;
			DtAChaineProdFonction.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAChaineProdFonction.DeleteCommand.CommandText ="Ps_SuppChaineProductionFonction";
			// Both ids together identify the link to delete.
			DtAChaineProdFonction.DeleteCommand.Parameters.Add("@IdChaineProd", System.Data.SqlDbType.Int, 4, "IdChaineProd");
			DtAChaineProdFonction.DeleteCommand.Parameters.Add("@IdFonction", System.Data.SqlDbType.Int, 4, "IdFonction");
		}

		/// <summary>
		/// (0, 0) sends both filters as NULL.
		/// </summary>
		public bool GetChaineProdFonction()
		{
			return( GetChaineProdFonction(0,0,DsGlobal.Tables["ChaineProductionFonction"]));
		}

		/// <summary>
		/// Filters on one line, one function or both, into DsGlobal's table.
		/// </summary>
		public bool GetChaineProdFonction(int IdChaineProduction,int IdFonction)
		{
			return( GetChaineProdFonction(IdChaineProduction,IdFonction,DsGlobal.Tables["ChaineProductionFonction"]));
		}

		public bool GetChaineProdFonction(DataTable Dt)
		{
			return( GetChaineProdFonction(0,0,Dt));
		}

		public bool GetChaineProdFonction(int IdChaineProd,int IdFonction,DataTable Dt)
		{
			try
			{
				if(DtAChaineProdFonction==null) InitChaineProdFonction();
				bErreurEnCours=false;
				if(IdChaineProd>0) DtAChaineProdFonction.SelectCommand.Parameters["@IdChaineProd"].Value=IdChaineProd;
				else DtAChaineProdFonction.SelectCommand.Parameters["@IdChaineProd"].Value=System.DBNull.Value;
				if(IdFonction>0) DtAChaineProdFonction.SelectCommand.Parameters["@IdFonction"].Value=IdFonction;
				else DtAChaineProdFonction.SelectCommand.Parameters["@IdFonction"].Value=System.DBNull.Value;
				// Here the table is cleared after the parameters are set rather than before. The
				// rows that end up in Dt are the same.
				Dt.Clear();
				DtAChaineProdFonction.Fill(Dt);
				return(true);
			}
			catch (Exception Ex)
			{
				sTextErreurEnCours = Ex.ToString(); 
				bErreurEnCours=true;
				return(false);
			}
			finally
			{
				sProcedureEnCours = "GetChaineProdFonction(int IdArticle,int IdComposition,DataTable Dt)"; 
			}
		}

		/// <summary>
		/// Saves DsGlobal's ChaineProductionFonction table through the DataTable overload.
		/// </summary>
		public bool MAJChaineProdFonction()
		{
			return(MAJChaineProdFonction(DsGlobal.Tables["ChaineProductionFonction"]));
		}

		/// <summary>
		/// Added and deleted links are saved. A modified row makes Update throw, since no update
		/// command exists, and the method returns false.
		/// </summary>
		public bool MAJChaineProdFonction(DataTable Dt)
		{
			try
			{
				if(DtAChaineProdFonction==null) InitChaineProdFonction();
				bErreurEnCours=false;
				DtAChaineProdFonction.Update(Dt);
				return(true);
			}
			catch (Exception Ex)
			{
				sTextErreurEnCours = Ex.ToString(); 
				bErreurEnCours=true;
				return(false);
			}
			finally
			{
				sProcedureEnCours = "MAJChaineProdFonction(DataTable Dt)"; 
			}
		}			
		
		///////////////////////////////
		// Contact
		///////////////////////////////


		private void InitContact()
		{
			// Builds the contact adapter, where each contact row links an IdPersonne to an
			// IdPersContact.
			DtAContact = new SqlDataAdapter();
			// 
			// Requete de selection
			// 
			DtAContact.SelectCommand = new System.Data.SqlClient.SqlCommand();
			DtAContact.SelectCommand.Connection=Connect;
			DtAContact.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAContact.SelectCommand.CommandText ="Ps_GetContact";
			// Select parameters are set by hand in GetContact.
			DtAContact.SelectCommand.Parameters.Add("@IdPersonne", System.Data.SqlDbType.Int, 4);
			DtAContact.SelectCommand.Parameters.Add("@IdPersContact", System.Data.SqlDbType.Int, 4);
			DtAContact.SelectCommand.Parameters.Add("@Actif", System.Data.SqlDbType.Bit, 1);
			DtAContact.SelectCommand.Parameters.Add("@SendBC", System.Data.SqlDbType.Bit, 1);
			// 
			// Requete d'insert
			// 
			DtAContact.InsertCommand = new System.Data.SqlClient.SqlCommand();
			DtAContact.InsertCommand.Connection=Connect;
			DtAContact.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtAContact.InsertCommand.CommandText ="Ps_AddContact";
			// The insert sends the pair of ids, the comment and SendBC.
			DtAContact.InsertCommand.Parameters.Add("@IdPersonne", System.Data.SqlDbType.Int, 4, "IdPersonne");
			DtAContact.InsertCommand.Parameters.Add("@IdPersContact", System.Data.SqlDbType.Int, 4, "IdPersContact");
			// Commentaire is sized at 150 characters here, against 255 in the other groups.
			DtAContact.InsertCommand.Parameters.Add("@Commentaire", System.Data.SqlDbType.VarChar, 150, "Commentaire");
			DtAContact.InsertCommand.Parameters.Add("@SendBC", System.Data.SqlDbType.Bit, 1, "SendBC");
			// 
			// Requete de modification
			// 
			DtAContact.UpdateCommand = new System.Data.SqlClient.SqlCommand();
			DtAContact.UpdateCommand.Connection=Connect;
			DtAContact.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtAContact.UpdateCommand.CommandText ="Ps_ModifContact";
			// The update is keyed on the pair of ids and rewrites Commentaire, Actif and SendBC.
			DtAContact.UpdateCommand.Parameters.Add("@IdPersonne", System.Data.SqlDbType.Int, 4, "IdPersonne");
			DtAContact.UpdateCommand.Parameters.Add("@IdPersContact", System.Data.SqlDbType.Int, 4, "IdPersContact");
			DtAContact.UpdateCommand.Parameters.Add("@Commentaire", System.Data.SqlDbType.VarChar, 150, "Commentaire");
			DtAContact.UpdateCommand.Parameters.Add("@Actif", System.Data.SqlDbType.Bit, 1, "Actif");
			DtAContact.UpdateCommand.Parameters.Add("@SendBC", System.Data.SqlDbType.Bit, 1, "SendBC");
			// 
			// Requete de Destruction
			// 
			DtAContact.DeleteCommand = new System.Data.SqlClient.SqlCommand();
			DtAContact.DeleteCommand.Connection=Connect;
			DtAContact.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAContact.DeleteCommand.CommandText ="Ps_SuppContact";
			// Both ids are needed to delete a contact row.
			DtAContact.DeleteCommand.Parameters.Add("@IdPersonne", System.Data.SqlDbType.Int, 4, "IdPersonne");
			DtAContact.DeleteCommand.Parameters.Add("@IdPersContact", System.Data.SqlDbType.Int, 4, "IdPersContact");
		}

		/// <summary>
		/// Loads all contacts of one person into DsGlobal's Contact table, with no SendBC filter.
		/// </summary>
		public bool GetContact(int IdPersonne)
		{
			return( GetContact(IdPersonne,DsGlobal.Tables["Contact"]));
		}

		/// <summary>
		/// Same as above, but into the caller's table, with IdPersContact sent as NULL.
		/// </summary>
		public bool GetContact(int IdPersonne,DataTable Dt)
		{
			return(GetContact(IdPersonne,0,Dt));
		}

		/// <summary>
		/// Looks up one pair of ids in DsGlobal's Contact table.
		/// </summary>
		public bool GetContact(int IdPersonne,int IdPersContact)
		{
			return(GetContact(IdPersonne,IdPersContact,DsGlobal.Tables["Contact"]));
		}

		/// <summary>
		/// Passes -1 for SendBC, which sends that filter as NULL.
		/// </summary>
		public bool GetContact(int IdPersonne,int IdPersContact,DataTable Dt)
		{
			return( GetContact(IdPersonne,IdPersContact,-1,Dt));
		}

		/// <summary>
		/// Filters on SendBC as well, into DsGlobal's Contact table.
		/// </summary>
		public bool GetContact(int IdPersonne,int IdPersContact,int SendBC)
		{
			return( GetContact(IdPersonne,IdPersContact,SendBC,DsGlobal.Tables["Contact"]));
		}

		/// <summary>
		/// Every GetContact overload ends here. Ids of 0 or less become NULL, and SendBC below 0
		/// leaves the flag unfiltered.
		/// </summary>
		public bool GetContact(int IdPersonne,int IdPersContact,int SendBC,DataTable Dt)
		{
			try
			{

				if(DtAContact==null) InitContact();
				bErreurEnCours=false;
				if(IdPersonne>0) DtAContact.SelectCommand.Parameters["@IdPersonne"].Value=IdPersonne;
				else DtAContact.SelectCommand.Parameters["@IdPersonne"].Value=System.DBNull.Value;
				if(IdPersContact>0) DtAContact.SelectCommand.Parameters["@IdPersContact"].Value=IdPersContact;
				else DtAContact.SelectCommand.Parameters["@IdPersContact"].Value=System.DBNull.Value;
				// For example, SendBC=1 sends true, 0 sends false, 2 also sends false because only
				// 1 counts as true, and -1 sends DBNull.
				if(SendBC>=0) DtAContact.SelectCommand.Parameters["@SendBC"].Value=(SendBC==1);
				else DtAContact.SelectCommand.Parameters["@SendBC"].Value=System.DBNull.Value;
				Dt.Clear();
				DtAContact.Fill(Dt);
				return(true);
			}
			catch (Exception Ex)
			{
				sTextErreurEnCours = Ex.ToString(); 
				bErreurEnCours=true;
				return(false);
			}
			finally
			{
				sProcedureEnCours = "GetContact(int IdContact,DataTable Dt)"; 
			}
		}

		/// <summary>
		/// Saves DsGlobal's Contact table through the DataTable overload.
		/// </summary>
		public bool MAJContact()
		{
			return(MAJContact(DsGlobal.Tables["Contact"]));
		}

		/// <summary>
		/// Sends the contact rows' pending inserts, updates and deletes in one Update call.
		/// </summary>
		public bool MAJContact(DataTable Dt)
		{
			try
			{
				if(DtAContact==null) InitContact();
				bErreurEnCours=false;
				DtAContact.Update(Dt);
				return(true);
			}
			catch (Exception Ex)
			{
				sTextErreurEnCours = Ex.ToString(); 
				bErreurEnCours=true;
				return(false);
			}
			finally
			{
				sProcedureEnCours = "MAJContact(DataTable Dt)"; 
			}
		}

	}

}
