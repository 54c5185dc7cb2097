/*
 * Loads lookup tables and user-assignment tables from SQL Server stored procedures into
 * DataTables, and writes edits to some of them back. Each area has a SqlDataAdapter that its Init
 * method builds on first use and that later calls reuse. Every command in these adapters runs on
 * the shared Connect connection. Parameterless overloads pick the matching table in DsGlobal and
 * forward to the DataTable overload, which clears the target and fills it. MAJ methods push row
 * changes through the adapter's insert, update and delete commands. Exceptions inside the try
 * blocks are not rethrown: the method returns false and records the failure in the shared
 * bErreurEnCours, sTextErreurEnCours and sProcedureEnCours fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccesDBWeldefen
{
	public partial class ClAccesDB
	{
#region Gestion TypeMesure
		/// <summary>
		/// Fills the TypeMesure table of DsGlobal through the adapter built by InitTypeMesure. That
		/// table must already exist in DsGlobal. The Tables indexer gives null for an unknown name,
		/// so Clear then throws and the method returns false, even though Fill(DsGlobal, name) on
		/// its own could create the table.
		/// </summary>
		public bool GetTypeMesure()
		{
			try
			{	
				// The adapter is built once and kept in the field, so later calls skip the Init
				// step.
				if (DtATypeMesure==null) InitTypeMesure();
				// Only the flag is reset on entry, and sTextErreurEnCours keeps the text of the
				// last failure. Read that text only while bErreurEnCours is true.
				bErreurEnCours=false;
				// Clearing first makes the call a replacement rather than an addition. Without it,
				// Fill would append the same rows again, or merge them by primary key if the table
				// has one.
				DsGlobal.Tables["TypeMesure"].Clear();
				DtATypeMesure.Fill(DsGlobal,"TypeMesure");
				return true;
			}
			catch (Exception e)
			{
				// The full exception text, stack trace included, is kept for the caller to show or
				// log.
				sTextErreurEnCours=e.ToString();
				bErreurEnCours=true;
				return false;
			}
			finally
			{
				// This runs on success and failure alike, so after any call sProcedureEnCours
				// names the method that ran last, whether it failed or not.
				sProcedureEnCours="GetTypeMesure()";
			}
		}

		/// <summary>
		/// Works like GetTypeMesure() but fills a table supplied by the caller. A null Dt throws
		/// inside the try and yields false.
		/// </summary>
		public bool GetTypeMesure(DataTable Dt)
		{
			try
			{	
				if (DtATypeMesure==null) InitTypeMesure();
				bErreurEnCours=false;
				Dt.Clear();
				DtATypeMesure.Fill(Dt);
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
				sProcedureEnCours="GetTypeMesure(DataTable Dt)";
			}
		}
#endregion
#region Gestion TypeMatiere
		/// <summary>
		/// Only SelectCommand is set, so this adapter can fill tables but has no command to write
		/// changes back. The stored procedure takes no parameters.
		/// </summary>
		private void InitTypeMatiere()
		{
			DtATypeMatiere=new SqlDataAdapter();
			DtATypeMatiere.SelectCommand=new SqlCommand();
			DtATypeMatiere.SelectCommand.Connection=Connect;
			DtATypeMatiere.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtATypeMatiere.SelectCommand.CommandText="Ps_GetTypeMatiere";
		}

		/// <summary>
		/// Unlike GetTypeMesure(), a missing DsGlobal table is passed on as a null Dt, which fails
		/// inside the try with the error recorded.
		/// </summary>
		public bool GetTypeMatiere()
		{
			return GetTypeMatiere(DsGlobal.Tables["TypeMatiere"]);
		}

		public bool GetTypeMatiere(DataTable Dt)
		{
			try
			{	
				if (DtATypeMatiere==null) InitTypeMatiere();
				bErreurEnCours=false;
				Dt.Clear();
				DtATypeMatiere.Fill(Dt);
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
				sProcedureEnCours="GetTypeMatiere(DataTable Dt)";
			}
		}
#endregion
#region Gestion TypeMarchandise
		private void InitTypeMarchandise()
		{
			DtATypeMarchandise=new SqlDataAdapter();
			DtATypeMarchandise.SelectCommand=new SqlCommand();
			DtATypeMarchandise.SelectCommand.Connection=Connect;
			DtATypeMarchandise.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtATypeMarchandise.SelectCommand.CommandText="Ps_GetTypeMarchandise";
		}

		public bool GetTypeMarchandise()
		{
			return GetTypeMarchandise(DsGlobal.Tables["TypeMarchandise"]);
		}

		/// <summary>
		/// Dt is emptied before filling, so any unsaved edits in it are discarded along with its
		/// rows.
		/// </summary>
		public bool GetTypeMarchandise(DataTable Dt)
		{
			try
			{	
				if (DtATypeMarchandise==null) InitTypeMarchandise();
				bErreurEnCours=false;
				Dt.Clear();
				DtATypeMarchandise.Fill(Dt);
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
				sProcedureEnCours="GetTypeMarchandise(DataTable Dt)";
			}
		}
#endregion
#region Gestion TypeModeleDoc		
		
		/// <summary>
		/// Unlike the select-only areas, this adapter also carries insert, update and delete
		/// commands so that MAJTypeModeleDocument can save edits. During Update, each parameter
		/// that has a source column takes its value from that column of the changed row.
		/// </summary>
		private void InitTypeModeleDoc()
		{
			DtATypeModeleDoc=new SqlDataAdapter();
			DtATypeModeleDoc.SelectCommand=new SqlCommand();
			DtATypeModeleDoc.SelectCommand.Connection=Connect;
			DtATypeModeleDoc.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtATypeModeleDoc.SelectCommand.CommandText="Ps_GetTypeModeleDocument";

			DtATypeModeleDoc.InsertCommand=new SqlCommand();
			DtATypeModeleDoc.InsertCommand.Connection=Connect;
			DtATypeModeleDoc.InsertCommand.CommandType=CommandType.StoredProcedure;
			DtATypeModeleDoc.InsertCommand.CommandText="Ps_AddTypeModeleDocument";
			DtATypeModeleDoc.InsertCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
			// This Add overload has no source-column argument, so the mapping is set on the next
			// line. Without it, @ModeleDoc would not take its value from the row's TypeModeleDoc
			// column.
			DtATypeModeleDoc.InsertCommand.Parameters.Add("@ModeleDoc", SqlDbType.Image);
			DtATypeModeleDoc.InsertCommand.Parameters["@ModeleDoc"].SourceColumn="TypeModeleDoc";

			DtATypeModeleDoc.UpdateCommand=new SqlCommand();
			DtATypeModeleDoc.UpdateCommand.Connection=Connect;
			DtATypeModeleDoc.UpdateCommand.CommandType=CommandType.StoredProcedure;
			DtATypeModeleDoc.UpdateCommand.CommandText="Ps_ModifTypeModeleDocument";
			DtATypeModeleDoc.UpdateCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
			// The stored procedure gets the row's IdTypeModeleDoc to identify it, along with the
			// new Libelle and document.
			DtATypeModeleDoc.UpdateCommand.Parameters.Add("@IdTypeModeleDoc", SqlDbType.Int, 4, "IdTypeModeleDoc");
			DtATypeModeleDoc.UpdateCommand.Parameters.Add("@ModeleDoc", SqlDbType.Image);
			DtATypeModeleDoc.UpdateCommand.Parameters["@ModeleDoc"].SourceColumn="TypeModeleDoc";

			DtATypeModeleDoc.DeleteCommand=new SqlCommand();
			DtATypeModeleDoc.DeleteCommand.Connection=Connect;
			DtATypeModeleDoc.DeleteCommand.CommandType=CommandType.StoredProcedure;
			DtATypeModeleDoc.DeleteCommand.CommandText="Ps_SuppTypeModeleDoc";
			// The parameter is named @IdModeleDoc but reads the IdTypeModeleDoc column, the same
			// key the update command uses.
			DtATypeModeleDoc.DeleteCommand.Parameters.Add("@IdModeleDoc", SqlDbType.Int, 4, "IdTypeModeleDoc");
		}

		public bool GetTypeModeleDocument()
		{
			return GetTypeModeleDocument(DsGlobal.Tables["TypeModeleDocument"]);
		}

		/// <summary>
		/// Same clear-then-fill flow as the other lookups. This is also the adapter whose commands
		/// MAJTypeModeleDocument uses, so the columns it loads feed those parameters.
		/// </summary>
		public bool GetTypeModeleDocument(DataTable Dt)
		{
			try
			{	
				if (DtATypeModeleDoc==null) InitTypeModeleDoc();
				bErreurEnCours=false;
				Dt.Clear();
				DtATypeModeleDoc.Fill(Dt);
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
				sProcedureEnCours="GetTypeModeleDocument(DataTable Dt)";
			}
		}

		public bool MAJTypeModeleDocument()
		{
			return MAJTypeModeleDocument( DsGlobal.Tables["TypeModeleDocument"]);
		}
		/// <summary>
		/// Update sends one stored procedure call per added, modified or deleted row and accepts
		/// each row's changes once it is sent. Unchanged rows are skipped. A failure on one row
		/// stops the run and the method returns false, but rows sent before it stay written.
		/// </summary>
		public bool MAJTypeModeleDocument(DataTable Dt)
		{
			try
			{	
				if (DtATypeModeleDoc==null) InitTypeModeleDoc();
				bErreurEnCours=false;
				DtATypeModeleDoc.Update(Dt);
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
				sProcedureEnCours="MAJTypeModeleDocument(DataTable Dt)";
			}
		}
#endregion
#region Gestion TypeReglement
 
		/// <summary>
		/// Select-only adapter: no insert, update or delete command is set, so TypeReglement rows
		/// cannot be saved through it.
		/// </summary>
		private void InitTypeReglement()
		{
			DtATypeReglement=new SqlDataAdapter();
			DtATypeReglement.SelectCommand=new SqlCommand();
			DtATypeReglement.SelectCommand.Connection=Connect;
			DtATypeReglement.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtATypeReglement.SelectCommand.CommandText="Ps_GetTypeReglement";
			}

		public bool GetTypeReglement(DataTable Dt)
		{
			try
			{	
				if (DtATypeReglement==null) InitTypeReglement();
				bErreurEnCours=false;
				Dt.Clear();
				DtATypeReglement.Fill(Dt);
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
				sProcedureEnCours="GetTypeReglement(DataTable Dt)";
			}
		}

		/// <summary>
		/// Declared after its DataTable overload but behaves like the other wrappers, forwarding
		/// DsGlobal's TypeReglement table.
		/// </summary>
		public bool GetTypeReglement()
		{
			return GetTypeReglement(DsGlobal.Tables["TypeReglement"]);
		}
#endregion 
#region Gestion TypeEcriture
		/// <summary>
		/// Only an UpdateCommand is added. Existing TypeEcriture rows can have their CodeJournal
		/// changed, but rows cannot be added or removed through this adapter.
		/// </summary>
		private void InitTypeEcriture()
		{
			DtATypeEcriture=new SqlDataAdapter();
			DtATypeEcriture.SelectCommand=new SqlCommand();
			DtATypeEcriture.SelectCommand.Connection=Connect;
			DtATypeEcriture.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtATypeEcriture.SelectCommand.CommandText="Ps_GetTypeEcriture";

			DtATypeEcriture.UpdateCommand=new SqlCommand();
			DtATypeEcriture.UpdateCommand.Connection=Connect;
			DtATypeEcriture.UpdateCommand.CommandType=CommandType.StoredProcedure;
			DtATypeEcriture.UpdateCommand.CommandText="Ps_ModifTypeEcriture";
			// The row is matched by IdTypeEcriture and only CodeJournal is sent, so edits to other
			// columns stay local and are not passed to the stored procedure.
			DtATypeEcriture.UpdateCommand.Parameters.Add("@IdTypeEcriture",SqlDbType.Int,4,"IdTypeEcriture");
			DtATypeEcriture.UpdateCommand.Parameters.Add("@CodeJournal",SqlDbType.VarChar,50,"CodeJournal");
		}

		public bool GetTypeEcriture()
		{
			return GetTypeEcriture(DsGlobal.Tables["TypeEcriture"]);
		}
		public bool GetTypeEcriture(DataTable Dt)
		{
			try
			{	
				if (DtATypeEcriture==null) InitTypeEcriture();
				bErreurEnCours=false;
				Dt.Clear();
				DtATypeEcriture.Fill(Dt);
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
				sProcedureEnCours="GetTypeEcriture(DataTable Dt)";
			}
		}

		public bool MAJTypeEcriture()
		{
			return MAJTypeEcriture(DsGlobal.Tables["TypeEcriture"]);
		}
		/// <summary>
		/// If Dt holds added or deleted rows, Update finds no insert or delete command and throws
		/// when it reaches such a row, so the method returns false. Rows processed before that row
		/// may already be written.
		/// </summary>
		public bool MAJTypeEcriture(DataTable Dt)
		{
			try
			{	
				if (DtATypeEcriture==null) InitTypeEcriture();
				bErreurEnCours=false;
				DtATypeEcriture.Update(Dt);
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
				sProcedureEnCours="MAJTypeEcriture(DataTable Dt)";
			}
		
		}
		#endregion 

#region Gestion TypePesee
		private void InitTypePesee()
		{
			DtATypePesee=new SqlDataAdapter();
			DtATypePesee.SelectCommand=new SqlCommand();
			DtATypePesee.SelectCommand.Connection=Connect;
			DtATypePesee.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtATypePesee.SelectCommand.CommandText="Ps_GetTypePesee";
		}

		public bool GetTypePesee()
		{
			return GetTypePesee(DsGlobal.Tables["TypePesee"]);
		}

		/// <summary>
		/// The adapter is created inside the try, so a failure while building it is reported in the
		/// same way as a query failure.
		/// </summary>
		public bool GetTypePesee(DataTable Dt)
		{
			try
			{	
				if (DtATypePesee==null) InitTypePesee();
				bErreurEnCours=false;
				Dt.Clear();
				DtATypePesee.Fill(Dt);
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
				sProcedureEnCours="GetTypePesee(DataTable Dt)";
			}
		}
#endregion
#region Gestion TypePieceCivile
		 
		private void InitTypePieceCivile()
		{
			DtATypePieceCivile=new SqlDataAdapter();
			DtATypePieceCivile.SelectCommand=new SqlCommand();
			DtATypePieceCivile.SelectCommand.Connection=Connect;
			DtATypePieceCivile.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtATypePieceCivile.SelectCommand.CommandText="Ps_GetTypePieceCivile";
		}

		public bool GetTypePieceCivile()
		{
			return GetTypePieceCivile(DsGlobal.Tables["TypePieceCivile"]);
		}

		/// <summary>
		/// Because Clear runs before Fill, a failing Fill leaves Dt empty or partly filled, never
		/// holding its previous rows.
		/// </summary>
		public bool GetTypePieceCivile(DataTable Dt)
		{
			try
			{	
				if (DtATypePieceCivile==null) InitTypePieceCivile();
				bErreurEnCours=false;
				Dt.Clear();
				DtATypePieceCivile.Fill(Dt);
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
				sProcedureEnCours="GetTypePieceCivile(DataTable Dt)";
			}
		}
#endregion
#region Gestion TypePrix
		private void InitTypePrix()
		{
			DtATypePrix=new SqlDataAdapter();
			DtATypePrix.SelectCommand=new SqlCommand();
			DtATypePrix.SelectCommand.Connection=Connect;
			DtATypePrix.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtATypePrix.SelectCommand.CommandText="Ps_GetTypePrix";
		}

		public bool GetTypePrix()
		{
			return GetTypePrix(DsGlobal.Tables["TypePrix"]);
		}

		/// <summary>
		/// Follows the same lazy-init, clear and fill sequence, with the error fields updated in
		/// the same way.
		/// </summary>
		public bool GetTypePrix(DataTable Dt)
		{
			try
			{	
				if (DtATypePrix==null) InitTypePrix();
				bErreurEnCours=false;
				Dt.Clear();
				DtATypePrix.Fill(Dt);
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
				sProcedureEnCours="GetTypePrix(DataTable Dt)";
			}
		}
#endregion
#region Gestion Utilisateur
		/// <summary>
		/// Builds the full adapter for users. The select parameter has no source column because
		/// GetUtilisateur sets its value on each call. The insert, update and delete parameters
		/// read the row columns of the same names.
		/// </summary>
		private void InitUtilisateur()
		{
			DtAUtilisateur=new SqlDataAdapter();
			DtAUtilisateur.SelectCommand=new SqlCommand();
			DtAUtilisateur.SelectCommand.Connection=Connect;
			DtAUtilisateur.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtAUtilisateur.SelectCommand.CommandText="Ps_GetUtilisateur";
			DtAUtilisateur.SelectCommand.Parameters.Add("@IdUtilisateur",SqlDbType.Int,4);

			DtAUtilisateur.InsertCommand=new SqlCommand();
			DtAUtilisateur.InsertCommand.Connection=Connect;
			DtAUtilisateur.InsertCommand.CommandType=CommandType.StoredProcedure;
			DtAUtilisateur.InsertCommand.CommandText="Ps_AddUtilisateur";
			// The insert sends IdSociete but not IdUtilisateur or Actif. The update command below
			// sends IdUtilisateur and Actif but not IdSociete, so IdSociete is never passed on
			// update.
			DtAUtilisateur.InsertCommand.Parameters.Add("@IdSociete",SqlDbType.Int,4,"IdSociete");
			DtAUtilisateur.InsertCommand.Parameters.Add("@IdPersonne",SqlDbType.Int,4,"IdPersonne");
			DtAUtilisateur.InsertCommand.Parameters.Add("@Login",SqlDbType.VarChar,50,"Login");
			DtAUtilisateur.InsertCommand.Parameters.Add("@Pwd",SqlDbType.VarChar,50,"Pwd");
			DtAUtilisateur.InsertCommand.Parameters.Add("@SecuAD",SqlDbType.Bit,1,"SecuAD");

			DtAUtilisateur.UpdateCommand=new SqlCommand();
			DtAUtilisateur.UpdateCommand.Connection=Connect;
			DtAUtilisateur.UpdateCommand.CommandType=CommandType.StoredProcedure;
			DtAUtilisateur.UpdateCommand.CommandText="Ps_ModifUtilisateur";
			DtAUtilisateur.UpdateCommand.Parameters.Add("@IdUtilisateur",SqlDbType.Int,4,"IdUtilisateur");
			DtAUtilisateur.UpdateCommand.Parameters.Add("@IdPersonne",SqlDbType.Int,4,"IdPersonne");
			DtAUtilisateur.UpdateCommand.Parameters.Add("@Login",SqlDbType.VarChar,50,"Login");
			DtAUtilisateur.UpdateCommand.Parameters.Add("@Pwd",SqlDbType.VarChar,50,"Pwd");
			DtAUtilisateur.UpdateCommand.Parameters.Add("@SecuAD",SqlDbType.Bit,1,"SecuAD");
			DtAUtilisateur.UpdateCommand.Parameters.Add("@Actif",SqlDbType.Bit,1,"Actif");

			DtAUtilisateur.DeleteCommand=new SqlCommand();
			DtAUtilisateur.DeleteCommand.Connection=Connect;
			DtAUtilisateur.DeleteCommand.CommandType=CommandType.StoredProcedure;
			DtAUtilisateur.DeleteCommand.CommandText="Ps_SuppUtilisateur";
			DtAUtilisateur.DeleteCommand.Parameters.Add("@IdUtilisateur", SqlDbType.Int, 4, "IdUtilisateur");

		}
		
		/// <summary>
		/// All overloads end in GetUtilisateur(int, DataTable). A missing id becomes 0, and a
		/// missing table becomes DsGlobal's Utilisateur table.
		/// </summary>
		public bool GetUtilisateur()
		{
			return GetUtilisateur(0);
		}
		
		public bool GetUtilisateur(int IdUtilisateur)
		{
			return GetUtilisateur(IdUtilisateur,DsGlobal.Tables["Utilisateur"]);
		}

		public bool GetUtilisateur(DataTable Dt)
		{
			return GetUtilisateur(0, Dt);
		}

		public bool GetUtilisateur(int IdUtilisateur,DataTable Dt)
		{
			try
			{	
				if (DtAUtilisateur==null) InitUtilisateur();
				bErreurEnCours=false;
				// Only a positive id is sent; 0 or a negative value sends NULL. For example,
				// GetUtilisateur(12) sends 12 and fills DsGlobal's Utilisateur table, while
				// GetUtilisateur() and GetUtilisateur(-1) both send NULL. The value stays on the
				// shared command until the next call sets it.
				if (IdUtilisateur>0) DtAUtilisateur.SelectCommand.Parameters["@IdUtilisateur"].Value=IdUtilisateur;
				else DtAUtilisateur.SelectCommand.Parameters["@IdUtilisateur"].Value=DBNull.Value;
				Dt.Clear();
				DtAUtilisateur.Fill(Dt);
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
				sProcedureEnCours="GetUtilisateur(int IdUtilisateur,DataTable Dt)";
			}
		}

		/// <summary>
		/// The adapter looks up DsGlobal's Utilisateur table by name. If no table of that name
		/// exists, Update throws and the method returns false.
		/// </summary>
		public bool MAJUtilisateur()
		{
			try
			{	
				if (DtAUtilisateur==null) InitUtilisateur();
				bErreurEnCours=false;
				DtAUtilisateur.Update(DsGlobal,"Utilisateur");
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
				sProcedureEnCours="MAJUtilisateur()";
			}
		}
		
		/// <summary>
		/// Saves a table supplied by the caller with the same commands. That table needs the
		/// columns named by the parameters' source columns to supply their values.
		/// </summary>
		public bool MAJUtilisateur(DataTable Dt)
		{
			try
			{	
				if (DtAUtilisateur==null) InitUtilisateur();
				bErreurEnCours=false;
				DtAUtilisateur.Update(Dt);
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
				sProcedureEnCours="MAJUtilisateur(DataTable Dt)";
			}
		}
#endregion
#region Gestion UtilisateurChProd
		/// <summary>
		/// The select takes three optional filters. Insert and delete identify a link by the
		/// IdUtilisateur and IdChaineProd pair, and no update command is set. To change a link,
		/// delete the row and add a new one; a modified row makes Update throw.
		/// </summary>
		private void InitUtilisateurChProd()
		{
			DtAUtilisateurChProd=new SqlDataAdapter();
			DtAUtilisateurChProd.SelectCommand=new SqlCommand();
			DtAUtilisateurChProd.SelectCommand.Connection=Connect;
			DtAUtilisateurChProd.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtAUtilisateurChProd.SelectCommand.CommandText="Ps_GetUtilisateurChaineProduction";
			DtAUtilisateurChProd.SelectCommand.Parameters.Add("@IdUtilisateur",SqlDbType.Int,4);
			DtAUtilisateurChProd.SelectCommand.Parameters.Add("@IdChaineProd",SqlDbType.Int,4);
			DtAUtilisateurChProd.SelectCommand.Parameters.Add("@IdFonction",SqlDbType.Int,4);

			DtAUtilisateurChProd.InsertCommand=new SqlCommand();
			DtAUtilisateurChProd.InsertCommand.Connection=Connect;
			DtAUtilisateurChProd.InsertCommand.CommandType=CommandType.StoredProcedure;
			DtAUtilisateurChProd.InsertCommand.CommandText="Ps_AddUtilisateurChaineProduction";
			DtAUtilisateurChProd.InsertCommand.Parameters.Add("@IdUtilisateur",SqlDbType.Int,4,"IdUtilisateur");
			DtAUtilisateurChProd.InsertCommand.Parameters.Add("@IdChaineProd",SqlDbType.Int,4,"IdChaineProd");

			DtAUtilisateurChProd.DeleteCommand=new SqlCommand();
			DtAUtilisateurChProd.DeleteCommand.Connection=Connect;
			DtAUtilisateurChProd.DeleteCommand.CommandType=CommandType.StoredProcedure;
			DtAUtilisateurChProd.DeleteCommand.CommandText="Ps_SuppUtilisateurChaineProduction";
			DtAUtilisateurChProd.DeleteCommand.Parameters.Add("@IdUtilisateur",SqlDbType.Int,4,"IdUtilisateur");
			DtAUtilisateurChProd.DeleteCommand.Parameters.Add("@IdChaineProd",SqlDbType.Int,4,"IdChaineProd");
		}

		/// <summary>
		/// All overloads end in the four-argument version. Missing ids become 0, and a missing
		/// table becomes DsGlobal's UtilisateurChaineProduction table.
		/// </summary>
		public bool GetUtilisateurChaineProduction()
		{
			return GetUtilisateurChaineProduction(0,0,0);
		}
		
		public bool GetUtilisateurChaineProduction(int IdUtilisateur,int IdChaineProd)
		{
			return GetUtilisateurChaineProduction(IdUtilisateur,IdChaineProd,0);
		}

		public bool GetUtilisateurChaineProduction(DataTable Dt)
		{
			return GetUtilisateurChaineProduction(0, 0, 0, Dt);
		}

		public bool GetUtilisateurChaineProduction(int IdUtilisateur,int IdChaineProd,DataTable Dt)
		{
			return GetUtilisateurChaineProduction(IdUtilisateur, IdChaineProd, 0, Dt);
		}
		
		public bool GetUtilisateurChaineProduction(int IdUtilisateur,int IdChaineProd,int IdFonction)
		{
			return GetUtilisateurChaineProduction(IdUtilisateur,IdChaineProd,IdFonction,DsGlobal.Tables["UtilisateurChaineProduction"]);
		}

		public bool GetUtilisateurChaineProduction(int IdUtilisateur,int IdChaineProd,int IdFonction,DataTable Dt)
		{
			try
			{	
				if (DtAUtilisateurChProd==null) InitUtilisateurChProd();
				bErreurEnCours=false;
				// Each filter is sent only when positive; otherwise NULL is sent. Example: (7, 0,
				// 3) sends @IdUtilisateur 7, @IdChaineProd NULL and @IdFonction 3. IdFonction is
				// used only for reading, since the insert and delete commands do not carry it.
				if (IdUtilisateur>0) DtAUtilisateurChProd.SelectCommand.Parameters["@IdUtilisateur"].Value=IdUtilisateur;
				else DtAUtilisateurChProd.SelectCommand.Parameters["@IdUtilisateur"].Value=DBNull.Value;
				if (IdChaineProd>0) DtAUtilisateurChProd.SelectCommand.Parameters["@IdChaineProd"].Value=IdChaineProd;
				else DtAUtilisateurChProd.SelectCommand.Parameters["@IdChaineProd"].Value=DBNull.Value;
				if (IdFonction>0) DtAUtilisateurChProd.SelectCommand.Parameters["@IdFonction"].Value=IdFonction;
				else DtAUtilisateurChProd.SelectCommand.Parameters["@IdFonction"].Value=DBNull.Value;
				Dt.Clear();
				DtAUtilisateurChProd.Fill(Dt);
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
				sProcedureEnCours="GetUtilisateurChaineProduction(int IdUtilisateur,int IdChaineProd,int IdFonction,DataTable Dt)";
			}
		}

		public bool MAJUtilisateurChaineProduction()
		{
			try
			{	
				if (DtAUtilisateurChProd==null) InitUtilisateurChProd();
				bErreurEnCours=false;
				// Added rows go to Ps_AddUtilisateurChaineProduction and deleted rows to
				// Ps_SuppUtilisateurChaineProduction. A modified row stops the run with an error
				// because no update command exists.
				DtAUtilisateurChProd.Update(DsGlobal,"UtilisateurChaineProduction");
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
				sProcedureEnCours="MAJUtilisateurChaineProduction()";
			}
		}
		
		public bool MAJUtilisateurChaineProduction(DataTable Dt)
		{
			try
			{	
				if (DtAUtilisateurChProd==null) InitUtilisateurChProd();
				bErreurEnCours=false;
				// Takes the same path as the DsGlobal version on a caller table. That table needs
				// IdUtilisateur and IdChaineProd columns to supply the parameter values.
				DtAUtilisateurChProd.Update(Dt);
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
				sProcedureEnCours="MAJUtilisateurChaineProduction(DataTable Dt)";
			}
		}
#endregion
#region Gestion UtilisateurChProdFct
		/// <summary>
		/// Read-only adapter with two optional filters, production chain and function. It has no
		/// user filter.
		/// </summary>
		private void InitUtilisateurChProdFct()
		{
			DtAUtilisateurChProdFct=new SqlDataAdapter();
			DtAUtilisateurChProdFct.SelectCommand=new SqlCommand();
			DtAUtilisateurChProdFct.SelectCommand.Connection=Connect;
			DtAUtilisateurChProdFct.SelectCommand.CommandType=CommandType.StoredProcedure;
			DtAUtilisateurChProdFct.SelectCommand.CommandText="Ps_GetUtilisateurChProdFct";
			DtAUtilisateurChProdFct.SelectCommand.Parameters.Add("@IdChaineProd",SqlDbType.Int,4);
			DtAUtilisateurChProdFct.SelectCommand.Parameters.Add("@IdFonction",SqlDbType.Int,4);
		}
		
		public bool GetUtilisateurChProdFct()
		{
			return GetUtilisateurChProdFct(0,0);
		}
		
		public bool GetUtilisateurChProdFct(DataTable Dt)
		{
			return GetUtilisateurChProdFct(0,0, Dt);
		}

		/// <summary>
		/// Fills DsGlobal's Utilisateur table, the same table GetUtilisateur(int) fills. Each call
		/// clears the table first, so whichever method runs last decides which rows it holds.
		/// </summary>
		public bool GetUtilisateurChProdFct(int IdChaineProd,int IdFonction)
		{
			return GetUtilisateurChProdFct(IdChaineProd,IdFonction,DsGlobal.Tables["Utilisateur"]);
		}

		public bool GetUtilisateurChProdFct(int IdChaineProd,int IdFonction,DataTable Dt)
		{
			try
			{	
				if (DtAUtilisateurChProdFct==null) InitUtilisateurChProdFct();
				bErreurEnCours=false;
				// Same rule as the other filters: positive values are sent, and 0 or negative
				// values become NULL. So GetUtilisateurChProdFct() sends NULL for both.
				if (IdChaineProd>0) DtAUtilisateurChProdFct.SelectCommand.Parameters["@IdChaineProd"].Value=IdChaineProd;
				else DtAUtilisateurChProdFct.SelectCommand.Parameters["@IdChaineProd"].Value=DBNull.Value;
				if (IdFonction>0) DtAUtilisateurChProdFct.SelectCommand.Parameters["@IdFonction"].Value=IdFonction;
				else DtAUtilisateurChProdFct.SelectCommand.Parameters["@IdFonction"].Value=DBNull.Value;
				Dt.Clear();
				DtAUtilisateurChProdFct.Fill(Dt);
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
				sProcedureEnCours="GetUtilisateurChProdFct(int IdChaineProd,int IdFonction,DataTable Dt)";
			}
		}
#endregion
	}
}
