/*
 * Loads and saves container records, and the article lines attached to them, through SQL Server
 * stored procedures. Each kind of query has its own SqlDataAdapter field, built on first use by a
 * matching Init method and bound to the shared Connect connection. The public Get overloads pass
 * defaults down to one worker per adapter. The worker writes every select parameter, using NULL
 * for ids of zero or less, then clears the target DataTable and fills it. The MAJ methods send the
 * table's pending changes back through insert, update and delete procedures. The workers do not
 * throw: they return a bool and record the outcome in bErreurEnCours, sTextErreurEnCours and
 * sProcedureEnCours.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace AccesDBWeldefen
{
	public partial class ClAccesDB
	{
		/// <summary>
		/// Builds the only container adapter here that has all four commands. The insert and update
		/// parameters name a source column, so DataAdapter.Update takes each value from the
		/// matching column of the row being saved. Callers do not call this directly: GetConteneur
		/// and MAJConteneur call it when DtAConteneur is still null.
		/// </summary>
		private void InitConteneur()
		{
			DtAConteneur=new SqlDataAdapter();
			DtAConteneur.SelectCommand=new SqlCommand();
			DtAConteneur.SelectCommand.Connection=Connect;
			DtAConteneur.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtAConteneur.SelectCommand.CommandText="Ps_GetConteneur";
			// No source column here, because the value is not taken from a row; GetConteneur
			// assigns it before each Fill.
			DtAConteneur.SelectCommand.Parameters.Add("@IdConteneur",SqlDbType.Int,4);

			// The insert does not send the row's IdConteneur. Stored procedure parameters are
			// bound by name, so the order of this list does not have to match the update list.
			DtAConteneur.InsertCommand=new SqlCommand();
			DtAConteneur.InsertCommand.Connection=Connect;
			DtAConteneur.InsertCommand.CommandType=CommandType.StoredProcedure;
			DtAConteneur.InsertCommand.CommandText="Ps_AddConteneur";
			DtAConteneur.InsertCommand.Parameters.Add("@IdUtilisateur",SqlDbType.Int,4,"IdUtilisateur");
			DtAConteneur.InsertCommand.Parameters.Add("@IdTypeMarchandise",SqlDbType.Int,4,"IdTypeMarchandise");
			DtAConteneur.InsertCommand.Parameters.Add("@NumConteneur",SqlDbType.VarChar,50,"NumConteneur");
			DtAConteneur.InsertCommand.Parameters.Add("@NumPlomb",SqlDbType.VarChar,50,"NumPlomb");
			DtAConteneur.InsertCommand.Parameters.Add("@NumScelle1",SqlDbType.VarChar,50,"NumScelle1");
			DtAConteneur.InsertCommand.Parameters.Add("@NumScelle2",SqlDbType.VarChar,50,"NumScelle2");			
			DtAConteneur.InsertCommand.Parameters.Add("@DateEmpotage",SqlDbType.DateTime,8,"DateEmpotage");
			DtAConteneur.InsertCommand.Parameters.Add("@IdTransporteur",SqlDbType.Int,4,"IdTransporteur");
			DtAConteneur.InsertCommand.Parameters.Add("@IdClient",SqlDbType.Int,4,"IdClient");
			DtAConteneur.InsertCommand.Parameters.Add("@IdTiersPayant",SqlDbType.Int,4,"IdTiersPayant");
			DtAConteneur.InsertCommand.Parameters.Add("@IdTypeConteneur",SqlDbType.Int,4,"IdTypeConteneur");	
			DtAConteneur.InsertCommand.Parameters.Add("@IdGenreConteneur",SqlDbType.Int,4,"IdGenreConteneur");
			DtAConteneur.InsertCommand.Parameters.Add("@Cloture",SqlDbType.Bit,1,"Cloture");
			DtAConteneur.InsertCommand.Parameters.Add("@IdPesee",SqlDbType.Int,4,"IdPesee");
			DtAConteneur.InsertCommand.Parameters.Add("@IdLivraisonIn",SqlDbType.Int,4,"IdLivraisonIn");
			DtAConteneur.InsertCommand.Parameters.Add("@IdLivraisonOut",SqlDbType.Int,4,"IdLivraisonOut");
			DtAConteneur.InsertCommand.Parameters.Add("@IdFacture",SqlDbType.Int,4,"IdFacture");
			DtAConteneur.InsertCommand.Parameters.Add("@Import",SqlDbType.Bit,1,"Import");
			DtAConteneur.InsertCommand.Parameters.Add("@IdArticle",SqlDbType.Int,4,"IdArticle");
			DtAConteneur.InsertCommand.Parameters.Add("@IdCodeDouanier",SqlDbType.Int,4,"IdCodeDouanier");	
			DtAConteneur.InsertCommand.Parameters.Add("@IdEtatConteneur",SqlDbType.Int,4,"IdEtatConteneur");
			DtAConteneur.InsertCommand.Parameters.Add("@Vente",SqlDbType.Bit,1,"Vente");
			DtAConteneur.InsertCommand.Parameters.Add("@MntVente",SqlDbType.Decimal,4,"MntVente");

			DtAConteneur.UpdateCommand=new SqlCommand();
			DtAConteneur.UpdateCommand.Connection=Connect;
			DtAConteneur.UpdateCommand.CommandType=CommandType.StoredProcedure;
			DtAConteneur.UpdateCommand.CommandText="Ps_ModifConteneur";
			// The update names the row to change by the IdConteneur value held in that row.
			DtAConteneur.UpdateCommand.Parameters.Add("@IdConteneur",SqlDbType.Int,4,"IdConteneur");
			DtAConteneur.UpdateCommand.Parameters.Add("@IdUtilisateur",SqlDbType.Int,4,"IdUtilisateur");
			DtAConteneur.UpdateCommand.Parameters.Add("@NumConteneur",SqlDbType.VarChar,50,"NumConteneur");
			DtAConteneur.UpdateCommand.Parameters.Add("@NumPlomb",SqlDbType.VarChar,50,"NumPlomb");
			DtAConteneur.UpdateCommand.Parameters.Add("@NumScelle1",SqlDbType.VarChar,50,"NumScelle1");
			DtAConteneur.UpdateCommand.Parameters.Add("@NumScelle2",SqlDbType.VarChar,50,"NumScelle2");
			DtAConteneur.UpdateCommand.Parameters.Add("@DateEmpotage",SqlDbType.DateTime,8,"DateEmpotage");
			DtAConteneur.UpdateCommand.Parameters.Add("@IdTransporteur",SqlDbType.Int,4,"IdTransporteur");
			DtAConteneur.UpdateCommand.Parameters.Add("@IdClient",SqlDbType.Int,4,"IdClient");
			DtAConteneur.UpdateCommand.Parameters.Add("@IdTiersPayant",SqlDbType.Int,4,"IdTiersPayant");
			DtAConteneur.UpdateCommand.Parameters.Add("@IdTypeConteneur",SqlDbType.Int,4,"IdTypeConteneur");	
			DtAConteneur.UpdateCommand.Parameters.Add("@IdGenreConteneur",SqlDbType.Int,4,"IdGenreConteneur");
			DtAConteneur.UpdateCommand.Parameters.Add("@IdTypeMarchandise",SqlDbType.Int,4,"IdTypeMarchandise");
			DtAConteneur.UpdateCommand.Parameters.Add("@Cloture",SqlDbType.Bit,1,"Cloture");
			DtAConteneur.UpdateCommand.Parameters.Add("@IdPesee",SqlDbType.Int,4,"IdPesee");
			DtAConteneur.UpdateCommand.Parameters.Add("@IdLivraisonIn",SqlDbType.Int,4,"IdLivraisonIn");
			DtAConteneur.UpdateCommand.Parameters.Add("@IdLivraisonOut",SqlDbType.Int,4,"IdLivraisonOut");
			DtAConteneur.UpdateCommand.Parameters.Add("@IdFacture",SqlDbType.Int,4,"IdFacture");
			DtAConteneur.UpdateCommand.Parameters.Add("@Import",SqlDbType.Bit,1,"Import");
			DtAConteneur.UpdateCommand.Parameters.Add("@IdArticle",SqlDbType.Int,4,"IdArticle");
			DtAConteneur.UpdateCommand.Parameters.Add("@IdCodeDouanier",SqlDbType.Int,4,"IdCodeDouanier");	
			DtAConteneur.UpdateCommand.Parameters.Add("@IdEtatConteneur",SqlDbType.Int,4,"IdEtatConteneur");
			DtAConteneur.UpdateCommand.Parameters.Add("@Vente",SqlDbType.Bit,1,"Vente");
			DtAConteneur.UpdateCommand.Parameters.Add("@MntVente",SqlDbType.Decimal,4,"MntVente");

			// A deleted row is identified to the procedure by IdConteneur alone.
			DtAConteneur.DeleteCommand=new SqlCommand();
			DtAConteneur.DeleteCommand.Connection=Connect;
			DtAConteneur.DeleteCommand.CommandType=CommandType.StoredProcedure;
			DtAConteneur.DeleteCommand.CommandText="Ps_SuppConteneur";
			DtAConteneur.DeleteCommand.Parameters.Add("@IdConteneur",SqlDbType.Int,4,"IdConteneur");


		}	

		public bool GetConteneur()
		{
			return GetConteneur(0);
		}
		public bool GetConteneur(int IdConteneur)
		{
			// DataTableCollection returns null for an unknown name. The worker's Clear then
			// throws, and the catch block turns that into a false return.
			return GetConteneur(IdConteneur,DsGlobal.Tables["Conteneur"]);
		}
		public bool GetConteneur(DataTable Dt)
		{
			return GetConteneur(0,Dt);
		}
		/// <summary>
		/// Worker for every overload above. It returns true when Fill succeeds. On any exception it
		/// returns false and leaves the details in the error fields instead of rethrowing.
		/// </summary>
		public bool GetConteneur(int IdConteneur, DataTable Dt)
		{
			try
			{
				// The adapter is kept in a field and reused. Parameter values therefore stay set
				// from the previous call, which is why both branches below always assign one.
				if(DtAConteneur == null)
					InitConteneur();				
				bErreurEnCours=false;
				// Example: GetConteneur(12) sends 12; GetConteneur(0) or GetConteneur(-5) sends
				// DBNull.Value.
				if(IdConteneur>0)
					DtAConteneur.SelectCommand.Parameters["@IdConteneur"].Value=IdConteneur;
				else
					DtAConteneur.SelectCommand.Parameters["@IdConteneur"].Value=DBNull.Value;
				// Fill adds to the rows already in the table, so without this Clear repeated loads
				// would pile up. If Fill then fails, the table is left emptied, or only partly
				// filled.
				Dt.Clear();
				// If Connect is closed, Fill opens it and closes it again when done; an already
				// open connection is left open.
				DtAConteneur.Fill(Dt);								
				return true;
			}
			catch(Exception Er)
			{
				// The exception is not rethrown, so the caller must test the return value or
				// bErreurEnCours and read the text from here.
				sTextErreurEnCours = Er.ToString();
				bErreurEnCours=true;
				return false;
			}
			finally
			{
				// A finally block runs on both success and failure, so this field always names the
				// last worker entered, whatever the outcome.
				sProcedureEnCours="GetConteneur(int IdConteneur,DataTable Dt)";
			}
		}

		/// <summary>
		/// Saves pending changes of DsGlobal's "Conteneur" table, which is also the default target
		/// of every Get overload in this file that takes no DataTable.
		/// </summary>
		public bool MAJConteneur()
		{
			return MAJConteneur(DsGlobal.Tables["Conteneur"]);
		}
		/// <summary>
		/// Update runs the insert, update or delete procedure for each added, modified or deleted
		/// row, then accepts that row's changes. Unchanged rows are not sent. By default Update
		/// stops at the first failing row; rows already sent remain saved, and the method returns
		/// false.
		/// </summary>
		public bool MAJConteneur(DataTable Dt)
		{
			try
			{
				// The adapter is initialised here too, so a save works even if no GetConteneur
				// call came first.
				if(DtAConteneur == null)
					InitConteneur();			
				bErreurEnCours=false;
				DtAConteneur.Update(Dt);
				return true;
			}
			catch(Exception Er)
			{
				sTextErreurEnCours = Er.ToString();
				bErreurEnCours=true;
				return false;
			}
			finally
			{		
				sProcedureEnCours="MAJConteneur(DataTable Dt)";
			}
		}

		/// <summary>
		/// This adapter has only a select command and one merchandise-type filter, so it can load
		/// rows but not save them.
		/// </summary>
		private void InitConteneurEnEmpotage()
		{
			DtAConteneurEnEmp=new SqlDataAdapter();
			DtAConteneurEnEmp.SelectCommand=new SqlCommand();
			DtAConteneurEnEmp.SelectCommand.Connection=Connect;
			DtAConteneurEnEmp.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtAConteneurEnEmp.SelectCommand.CommandText="Ps_GetConteneurEnEmpotage";
			DtAConteneurEnEmp.SelectCommand.Parameters.Add("@IdTypeMarchandise",SqlDbType.Int,4);
		}	

		/// <summary>
		/// Defaults to the same "Conteneur" table as GetConteneur. Because the worker clears the
		/// table first, this load replaces whatever another method loaded there.
		/// </summary>
		public bool GetConteneurEnEmpotage()
		{
			return GetConteneurEnEmpotage(DsGlobal.Tables["Conteneur"]);
		}
		public bool GetConteneurEnEmpotage(DataTable Dt)
		{
			return GetConteneurEnEmpotage(0,Dt);
		}
		public bool GetConteneurEnEmpotage(int IdTypeMarchandise)
		{
			return GetConteneurEnEmpotage(IdTypeMarchandise,DsGlobal.Tables["Conteneur"]);
		}
		/// <summary>
		/// Same pattern as GetConteneur's worker: IdTypeMarchandise 0 or below becomes NULL.
		/// Example: 3 sends 3, 0 sends DBNull.Value.
		/// </summary>
		public bool GetConteneurEnEmpotage(int IdTypeMarchandise, DataTable Dt)
		{
			try
			{
				if(DtAConteneurEnEmp == null)
					InitConteneurEnEmpotage();				
				bErreurEnCours=false;
				if(IdTypeMarchandise>0)
					DtAConteneurEnEmp.SelectCommand.Parameters["@IdTypeMarchandise"].Value=IdTypeMarchandise;
				else
					DtAConteneurEnEmp.SelectCommand.Parameters["@IdTypeMarchandise"].Value=DBNull.Value;
				Dt.Clear();
				DtAConteneurEnEmp.Fill(Dt);								
				return true;
			}
			catch(Exception Er)
			{
				sTextErreurEnCours = Er.ToString();
				bErreurEnCours=true;
				return false;
			}
			finally
			{
				sProcedureEnCours="GetConteneurEnEmpotage(int IdConteneur,DataTable Dt)";
			}
		}

		/// <summary>
		/// Select-only adapter with two filters: a merchandise type and an Import bit.
		/// </summary>
		private void InitConteneurEnSortie()
		{
			DtAConteneurEnSortie=new SqlDataAdapter();
			DtAConteneurEnSortie.SelectCommand=new SqlCommand();
			DtAConteneurEnSortie.SelectCommand.Connection=Connect;
			DtAConteneurEnSortie.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtAConteneurEnSortie.SelectCommand.CommandText="Ps_GetConteneurEnSortie";
			DtAConteneurEnSortie.SelectCommand.Parameters.Add("@IdTypeMarchandise",SqlDbType.Int,4);
			DtAConteneurEnSortie.SelectCommand.Parameters.Add("@Import",SqlDbType.Bit,1);
		}	

		public bool GetConteneurEnSortie()
		{
			return GetConteneurEnSortie(DsGlobal.Tables["Conteneur"]);
		}
		/// <summary>
		/// Passes 0 for the type and -1 for Import, so both parameters go out as NULL.
		/// </summary>
		public bool GetConteneurEnSortie(DataTable Dt)
		{
			return GetConteneurEnSortie(0,-1,Dt);
		}
		public bool GetConteneurEnSortie(int IdTypeMarchandise)
		{
			// Only the type is given a value; Import -1 still sends NULL.
			return GetConteneurEnSortie(IdTypeMarchandise,-1,DsGlobal.Tables["Conteneur"]);
		}
		/// <summary>
		/// Import is an int rather than a bool so that a negative value can mean "send NULL". This
		/// keeps a third state next to the bit values 0 and 1.
		/// </summary>
		public bool GetConteneurEnSortie(int IdTypeMarchandise, int Import, DataTable Dt)
		{
			try
			{
				if(DtAConteneurEnSortie == null)
					InitConteneurEnSortie();				
				bErreurEnCours=false;
				if(IdTypeMarchandise>0)
					DtAConteneurEnSortie.SelectCommand.Parameters["@IdTypeMarchandise"].Value=IdTypeMarchandise;
				else
					DtAConteneurEnSortie.SelectCommand.Parameters["@IdTypeMarchandise"].Value=DBNull.Value;
				// The test is >= 0, unlike the id tests, because 0 is a real bit value. Example:
				// Import 0 sends 0, Import 1 sends 1, Import -1 sends DBNull.Value.
				if(Import>=0)
					DtAConteneurEnSortie.SelectCommand.Parameters["@Import"].Value=Import;
				else
					DtAConteneurEnSortie.SelectCommand.Parameters["@Import"].Value=DBNull.Value;
				Dt.Clear();
				DtAConteneurEnSortie.Fill(Dt);								
				return true;
			}
			catch(Exception Er)
			{
				sTextErreurEnCours = Er.ToString();
				bErreurEnCours=true;
				return false;
			}
			finally
			{
				sProcedureEnCours="GetConteneurEnSortie(int IdTypeMarchandise, Int Import ,DataTable Dt)";
			}
		}
		/// <summary>
		/// Adapter for the container-article link rows. Select, update and delete all identify a
		/// row by the pair IdConteneur and IdArticle.
		/// </summary>
		private void InitConteneurArt()
		{
			DtAConteneurArt=new SqlDataAdapter();
			DtAConteneurArt.SelectCommand=new SqlCommand();
			DtAConteneurArt.SelectCommand.Connection=Connect;
			DtAConteneurArt.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtAConteneurArt.SelectCommand.CommandText="Ps_GetConteneurArticle";
			DtAConteneurArt.SelectCommand.Parameters.Add("@IdConteneur",SqlDbType.Int,4);
			DtAConteneurArt.SelectCommand.Parameters.Add("@IdArticle",SqlDbType.Int,4);

			DtAConteneurArt.InsertCommand=new SqlCommand();
			DtAConteneurArt.InsertCommand.Connection=Connect;
			DtAConteneurArt.InsertCommand.CommandType=CommandType.StoredProcedure;
			DtAConteneurArt.InsertCommand.CommandText="Ps_AddConteneurArticle";
			DtAConteneurArt.InsertCommand.Parameters.Add("@IdConteneur",SqlDbType.Int,4,"IdConteneur");
			DtAConteneurArt.InsertCommand.Parameters.Add("@IdArticle",SqlDbType.Int,4,"IdArticle");
			DtAConteneurArt.InsertCommand.Parameters.Add("@Tonnage",SqlDbType.Decimal,8,"Tonnage");
			DtAConteneurArt.InsertCommand.Parameters.Add("@Pourcentage",SqlDbType.Decimal,8,"Pourcentage");
			// IdStock is sent only when a row is inserted; the update command below carries the
			// key pair, Tonnage and Pourcentage.
			DtAConteneurArt.InsertCommand.Parameters.Add("@IdStock",SqlDbType.Int,4,"IdStock");
			DtAConteneurArt.UpdateCommand=new SqlCommand();
			DtAConteneurArt.UpdateCommand.Connection=Connect;
			DtAConteneurArt.UpdateCommand.CommandType=CommandType.StoredProcedure;
			DtAConteneurArt.UpdateCommand.CommandText="Ps_ModifConteneurArticle";
			DtAConteneurArt.UpdateCommand.Parameters.Add("@IdConteneur",SqlDbType.Int,4,"IdConteneur");
			DtAConteneurArt.UpdateCommand.Parameters.Add("@IdArticle",SqlDbType.Int,4,"IdArticle");
			DtAConteneurArt.UpdateCommand.Parameters.Add("@Tonnage",SqlDbType.Decimal,8,"Tonnage");
			DtAConteneurArt.UpdateCommand.Parameters.Add("@Pourcentage",SqlDbType.Decimal,8,"Pourcentage");

			// The delete sends both key columns, so a container with several articles loses only
			// the one row whose pair matches.
			DtAConteneurArt.DeleteCommand=new SqlCommand();
			DtAConteneurArt.DeleteCommand.Connection=Connect;
			DtAConteneurArt.DeleteCommand.CommandType=CommandType.StoredProcedure;
			DtAConteneurArt.DeleteCommand.CommandText="Ps_SuppConteneurArticle";
			DtAConteneurArt.DeleteCommand.Parameters.Add("@IdConteneur",SqlDbType.Int,4,"IdConteneur");
			DtAConteneurArt.DeleteCommand.Parameters.Add("@IdArticle",SqlDbType.Int,4,"IdArticle");
		}	

		/// <summary>
		/// Both ids are 0, so both parameters go out as NULL; the results go to DsGlobal's
		/// "ConteneurArticle" table.
		/// </summary>
		public bool GetConteneurArticle()
		{
			return GetConteneurArticle(0,0);
		}
		public bool GetConteneurArticle(int IdConteneur, int IdArticle)
		{
			return GetConteneurArticle(IdConteneur,IdArticle,DsGlobal.Tables["ConteneurArticle"]);
		}
		public bool GetConteneurArticle(DataTable Dt)
		{
			return GetConteneurArticle(0,0,Dt);
		}
		public bool GetConteneurArticle(int IdConteneur, int IdArticle, DataTable Dt)
		{
			try
			{
				if(DtAConteneurArt == null)
					InitConteneurArt();				
				bErreurEnCours=false;
				if(IdConteneur>0)
					DtAConteneurArt.SelectCommand.Parameters["@IdConteneur"].Value=IdConteneur;
				else
					DtAConteneurArt.SelectCommand.Parameters["@IdConteneur"].Value=DBNull.Value;
				if(IdArticle>0)
					DtAConteneurArt.SelectCommand.Parameters["@IdArticle"].Value=IdArticle;
				else
					DtAConteneurArt.SelectCommand.Parameters["@IdArticle"].Value=DBNull.Value;

				Dt.Clear();
				DtAConteneurArt.Fill(Dt);								
				return true;
			}
			catch(Exception Er)
			{
				sTextErreurEnCours = Er.ToString();
				bErreurEnCours=true;
				return false;
			}
			finally
			{
				sProcedureEnCours="GetConteneurArticle(int IdConteneur, int IdArticle, DataTable Dt)";
			}
		}

		public bool MAJConteneurArticle()
		{
			return MAJConteneurArticle(DsGlobal.Tables["ConteneurArticle"]);
		}
		/// <summary>
		/// Same save and error pattern as MAJConteneur, applied through the article adapter. Its
		/// default table is "ConteneurArticle" rather than "Conteneur".
		/// </summary>
		public bool MAJConteneurArticle(DataTable Dt)
		{
			try
			{
				// Initialised here as well, so rows can be saved without a prior
				// GetConteneurArticle call.
				if(DtAConteneurArt == null)
					InitConteneurArt();			
				bErreurEnCours=false;
				DtAConteneurArt.Update(Dt);
				return true;
			}
			catch(Exception Er)
			{
				sTextErreurEnCours = Er.ToString();
				bErreurEnCours=true;
				return false;
			}
			finally
			{		
				sProcedureEnCours="MAJConteneurArticle(DataTable Dt)";
			}
		}
		/// <summary>
		/// Select-only adapter that looks up containers by a delivery id.
		/// </summary>
		private void InitConteneurLiv()
		{
			DtAConteneurLiv=new SqlDataAdapter();
			DtAConteneurLiv.SelectCommand=new SqlCommand();
			DtAConteneurLiv.SelectCommand.Connection=Connect;
			DtAConteneurLiv.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtAConteneurLiv.SelectCommand.CommandText="Ps_GetConteneurLiv";
			DtAConteneurLiv.SelectCommand.Parameters.Add("@IdLivraison",SqlDbType.Int,4);
		}	

		/// <summary>
		/// There is no parameterless overload; the results go to the shared "Conteneur" table,
		/// replacing its rows.
		/// </summary>
		public bool GetConteneurLiv(int IdLivraison)
		{
			return GetConteneurLiv(IdLivraison,DsGlobal.Tables["Conteneur"]);
		}
		public bool GetConteneurLiv(int IdLivraison, DataTable Dt)
		{
			try
			{
				if(DtAConteneurLiv == null)
					InitConteneurLiv();				
				bErreurEnCours=false;
				// Example: 15 sends 15; 0 or any negative value sends DBNull.Value.
				if(IdLivraison>0)
					DtAConteneurLiv.SelectCommand.Parameters["@IdLivraison"].Value=IdLivraison;
				else
					DtAConteneurLiv.SelectCommand.Parameters["@IdLivraison"].Value=DBNull.Value;
				Dt.Clear();
				DtAConteneurLiv.Fill(Dt);								
				return true;
			}
			catch(Exception Er)
			{
				sTextErreurEnCours = Er.ToString();
				bErreurEnCours=true;
				return false;
			}
			finally
			{
				sProcedureEnCours="GetConteneurLiv(int IdLivraison, DataTable Dt)";
			}
		}

		/// <summary>
		/// Select-only adapter that looks up containers by a weighing id.
		/// </summary>
		private void InitConteneurPesee()
		{
			DtAConteneurPesee=new SqlDataAdapter();
			DtAConteneurPesee.SelectCommand=new SqlCommand();
			DtAConteneurPesee.SelectCommand.Connection=Connect;
			DtAConteneurPesee.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtAConteneurPesee.SelectCommand.CommandText="Ps_GetConteneurPesee";
			DtAConteneurPesee.SelectCommand.Parameters.Add("@IdPesee",SqlDbType.Int,4);
		}	

		/// <summary>
		/// Like GetConteneurLiv, this clears and refills the shared "Conteneur" table.
		/// </summary>
		public bool GetConteneurPesee(int IdPesee)
		{
			return GetConteneurPesee(IdPesee,DsGlobal.Tables["Conteneur"]);
		}
		public bool GetConteneurPesee(int IdPesee, DataTable Dt)
		{
			try
			{
				if(DtAConteneurPesee == null)
					InitConteneurPesee();				
				bErreurEnCours=false;
				// Example: 9 sends 9; 0 or any negative value sends DBNull.Value.
				if(IdPesee>0)
					DtAConteneurPesee.SelectCommand.Parameters["@IdPesee"].Value=IdPesee;
				else
					DtAConteneurPesee.SelectCommand.Parameters["@IdPesee"].Value=DBNull.Value;
				Dt.Clear();
				DtAConteneurPesee.Fill(Dt);								
				return true;
			}
			catch(Exception Er)
			{
				sTextErreurEnCours = Er.ToString();
				bErreurEnCours=true;
				return false;
			}
			finally
			{
				sProcedureEnCours="GetConteneurPesee(int IdPesee, DataTable Dt)";
			}
		}
		/// <summary>
		/// Declares the eleven search criteria with their types and sizes but sets no values.
		/// Values belong to each search call, and the adapter has no insert, update or delete
		/// command.
		/// </summary>
		private void InitConteneurRech()
		{
			DtAConteneurRech=new SqlDataAdapter();
			DtAConteneurRech.SelectCommand=new SqlCommand();
			DtAConteneurRech.SelectCommand.Connection=Connect;
			DtAConteneurRech.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtAConteneurRech.SelectCommand.CommandText="Ps_GetConteneurRech";
			DtAConteneurRech.SelectCommand.Parameters.Add("@IdTransporteur",SqlDbType.Int,4);
			DtAConteneurRech.SelectCommand.Parameters.Add("@IdClient",SqlDbType.Int,4);
			DtAConteneurRech.SelectCommand.Parameters.Add("@IdUtilisateur",SqlDbType.Int,4);
			DtAConteneurRech.SelectCommand.Parameters.Add("@IdTiersPayant",SqlDbType.Int,4);
			DtAConteneurRech.SelectCommand.Parameters.Add("@IdRevendeur",SqlDbType.Int,4);
			DtAConteneurRech.SelectCommand.Parameters.Add("@IdArticle",SqlDbType.Int,4);
			DtAConteneurRech.SelectCommand.Parameters.Add("@IdConteneur",SqlDbType.Int,4);
			DtAConteneurRech.SelectCommand.Parameters.Add("@IdFacture",SqlDbType.Int,4);
			DtAConteneurRech.SelectCommand.Parameters.Add("@NumConteneur",SqlDbType.VarChar,50);
			DtAConteneurRech.SelectCommand.Parameters.Add("@DateDebut",SqlDbType.DateTime,8);
			DtAConteneurRech.SelectCommand.Parameters.Add("@DateFin",SqlDbType.DateTime,8);

		}	
		/// <summary>
		/// Searches by invoice alone and loads into the shared "Conteneur" table.
		/// </summary>
		public bool GetConteneurFacture(int IdFacture)
		{
			return GetConteneurFacture(IdFacture,DsGlobal.Tables["Conteneur"]);
		}
		public bool GetConteneurFacture(int IdFacture, DataTable Dt)
		{
			// Passes DateTime.MinValue for both dates, 0 for the seven other ids and an empty
			// number. IdFacture is the only criterion given a caller's value.
			return GetConteneur(System.DateTime.MinValue,System.DateTime.MinValue,0,0,0,0,0,0,0,"",IdFacture,Dt);
		}
		/// <summary>
		/// Start of a chain. Each overload below adds one criterion and fills the rest with 0, an
		/// empty string or the default table.
		/// </summary>
		public bool GetConteneur(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur)
		{
			return GetConteneur(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,DsGlobal.Tables["Conteneur"]);
		}
		/// <summary>
		/// Takes no IdUtilisateur and passes 0 for it. Example: GetConteneur(d1, d2, 5, 8, t)
		/// searches with IdUtilisateur 0, IdClient 5 and IdTransporteur 8. A call with three ints
		/// and no table picks the previous overload instead.
		/// </summary>
		public bool GetConteneur(DateTime DateDebut, DateTime DateFin, int IdClient, int IdTransporteur, DataTable Dt)
		{
			return GetConteneur(DateDebut,DateFin,0,IdClient,IdTransporteur,Dt);
		}
		public bool GetConteneur(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, DataTable Dt)
		{
			// IdTiersPayant and IdRevendeur are passed as 0.
			return GetConteneur(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,0,0,Dt);
			}
		public bool GetConteneur(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, int IdTiersPayant, int IdRevendeur)
		{
			return GetConteneur(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,IdTiersPayant,IdRevendeur,DsGlobal.Tables["Conteneur"]);
		}
		public bool GetConteneur(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, int IdTiersPayant, int IdRevendeur, DataTable Dt)
		{
			// IdConteneur is passed as 0.
			return GetConteneur(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,IdTiersPayant,IdRevendeur,0,Dt);
		}
		public bool GetConteneur(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdConteneur)
		{
			return GetConteneur(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,IdTiersPayant,IdRevendeur,IdConteneur,DsGlobal.Tables["Conteneur"]);
		}
		public bool GetConteneur(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdConteneur, DataTable Dt)
		{
			// IdArticle is passed as 0.
			return GetConteneur(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,IdTiersPayant,IdRevendeur,IdConteneur,0,Dt);
		}
		public bool GetConteneur(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdConteneur, int IdArticle)
		{
			return GetConteneur(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,IdTiersPayant,IdRevendeur,IdConteneur,IdArticle,DsGlobal.Tables["Conteneur"]);
		}
		public bool GetConteneur(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdConteneur, int IdArticle, DataTable Dt)
		{
			// NumConteneur is passed as an empty string.
			return GetConteneur(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,IdTiersPayant,IdRevendeur,IdConteneur,IdArticle,"",Dt);
		}
		public bool GetConteneur(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdConteneur, int IdArticle, string NumConteneur)
		{
			return GetConteneur(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,IdTiersPayant,IdRevendeur,IdConteneur,IdArticle,NumConteneur,DsGlobal.Tables["Conteneur"]);
		}
		public bool GetConteneur(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdConteneur, int IdArticle, string NumConteneur, DataTable Dt)
		{
			// Passes 0 in the argument position that GetConteneurFacture fills with the invoice
			// id. Every search reached through this chain therefore carries an invoice criterion
			// of 0.
			return GetConteneur(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,IdTiersPayant,IdRevendeur,IdConteneur,IdArticle,NumConteneur,0,Dt);
		}
	}		
}
