/*
 * Wraps three tables backed by stored procedures (campaign assignments, machine stops and
 * articles) behind SqlDataAdapters that are built on first use and all share the class connection
 * Connect. Each Init method runs on the first Get or MAJ call for its table and sets up the
 * select, insert, update and delete procedures. The insert, update and delete parameters are bound
 * to DataRow columns by name. Get methods turn zero ids (for articles, any non-positive id) into
 * DBNull, clear the target table and Fill it; the target is either a named table in DsGlobal or a
 * caller's DataTable. MAJ methods push pending row changes back through Update. The working
 * methods catch any exception, return false, put the text in sTextErreurEnCours, set
 * bErreurEnCours, and always record their own signature in sProcedureEnCours.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccesDBWeldefen
{
	public partial class ClAccesDB 
	{
		#region fonctions aff campagne
		/// <summary>
		/// Builds the adapter once. Callers check DtAAffCampagne for null first, so later calls
		/// reuse the same commands and only change parameter values.
		/// </summary>
		private void InitAffCampagne()
		{

			this.DtAAffCampagne = new SqlDataAdapter();

			this.DtAAffCampagne.SelectCommand = new SqlCommand();
			this.DtAAffCampagne.SelectCommand.Connection = this.Connect;
			this.DtAAffCampagne.SelectCommand.CommandType = CommandType.StoredProcedure;
			this.DtAAffCampagne.SelectCommand.CommandText = "Ps_GetAffectationCampagne";

			// Select parameters have no source column because the Get methods set their values
			// directly before each Fill.
			this.DtAAffCampagne.SelectCommand.Parameters.Add("@IdCampagne", SqlDbType.Int, 4);
			this.DtAAffCampagne.SelectCommand.Parameters.Add("@IdUtilisateur", SqlDbType.Int, 4);

			this.DtAAffCampagne.InsertCommand = new SqlCommand();
			this.DtAAffCampagne.InsertCommand.Connection = this.Connect;
			this.DtAAffCampagne.InsertCommand.CommandType = CommandType.StoredProcedure;
			this.DtAAffCampagne.InsertCommand.CommandText = "Ps_AddAffectationCampagne";

			// The fourth argument names the DataRow column whose value Update copies into the
			// parameter for each added row, so the table being saved must carry columns with these
			// names.
			this.DtAAffCampagne.InsertCommand.Parameters.Add("@IdCampagne", SqlDbType.Int, 4, "IdCampagne");
			this.DtAAffCampagne.InsertCommand.Parameters.Add("@IdUtilisateur", SqlDbType.Int, 4, "IdUtilisateur");
			this.DtAAffCampagne.InsertCommand.Parameters.Add("@IdFonction", SqlDbType.Int, 4, "IdFonction");
			this.DtAAffCampagne.InsertCommand.Parameters.Add("@IdDetailZoneAff", SqlDbType.Int, 4, "IdDetailZoneAff");
			this.DtAAffCampagne.InsertCommand.Parameters.Add("@NBHeure", SqlDbType.Int, 4, "NBHeure");

			this.DtAAffCampagne.UpdateCommand = new SqlCommand();
			this.DtAAffCampagne.UpdateCommand.Connection = this.Connect;
			this.DtAAffCampagne.UpdateCommand.CommandType = CommandType.StoredProcedure;
			this.DtAAffCampagne.UpdateCommand.CommandText = "Ps_ModifAffectationCampagne";


			// Only IdAffCampagne and NBHeure are sent for a modified row; changes to any other
			// column of that row are not passed to Ps_ModifAffectationCampagne.
			this.DtAAffCampagne.UpdateCommand.Parameters.Add("@IdAffCampagne", SqlDbType.Int, 4, "IdAffCampagne");
			this.DtAAffCampagne.UpdateCommand.Parameters.Add("@NBHeure", SqlDbType.Int, 4, "NBHeure");


			this.DtAAffCampagne.DeleteCommand = new SqlCommand();
			this.DtAAffCampagne.DeleteCommand.Connection = this.Connect;
			this.DtAAffCampagne.DeleteCommand.CommandType = CommandType.StoredProcedure;
			this.DtAAffCampagne.DeleteCommand.CommandText = "Ps_SuppAffectationCampagne";


			// Deleted rows are identified by IdAffCampagne alone.
			this.DtAAffCampagne.DeleteCommand.Parameters.Add("@IdAffCampagne", SqlDbType.Int, 4, "IdAffCampagne");
		}

		public bool GetAffectationCampagne(int IdCampagne)
		{
			return this.GetAffectationCampagne(IdCampagne, 0);
		}

		public bool GetAffectationCampagne(int IdCampagne, int IdUtilisateur)
		{
			try
			{
				// The adapter is created on the first call from any Get or MAJ method of this
				// group, so no separate initialisation call is needed.
				if(this.DtAAffCampagne == null)
					this.InitAffCampagne();

				// Reset before the work so the flag reflects only this call; a later success
				// clears the flag but leaves the previous text in sTextErreurEnCours.
				this.bErreurEnCours = false;

				// Zero means no filter and is sent as DBNull rather than as 0. Both parameters are
				// reassigned on every call because the adapter and its commands are shared and
				// would otherwise keep the previous call's values.
				if(IdCampagne == 0)
					this.DtAAffCampagne.SelectCommand.Parameters["@IdCampagne"].Value = System.DBNull.Value;
				else
					this.DtAAffCampagne.SelectCommand.Parameters["@IdCampagne"].Value = IdCampagne;

				if(IdUtilisateur == 0)
					this.DtAAffCampagne.SelectCommand.Parameters["@IdUtilisateur"].Value = System.DBNull.Value;
				else
					this.DtAAffCampagne.SelectCommand.Parameters["@IdUtilisateur"].Value = IdUtilisateur;

				// Fill appends rows, so clearing first keeps rows from an earlier query out of the
				// result. If DsGlobal has no AffectationCampagne table, Tables returns null, Clear
				// throws and the method returns false.
				this.DsGlobal.Tables["AffectationCampagne"].Clear();
				// Fill opens Connect if it is closed and closes it again afterwards; an already
				// open connection is left open.
				this.DtAAffCampagne.Fill(this.DsGlobal, "AffectationCampagne");

				return true;
			}
			catch(Exception e)
			{
				// The full exception text, including the stack trace, is kept for the caller;
				// nothing is rethrown.
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;

				return false;
			}
			finally
			{
				// Runs on both paths, so after a failure sProcedureEnCours names the overload that
				// failed, alongside the text in sTextErreurEnCours.
				this.sProcedureEnCours = "GetAffectationCampagne(int IdCampagne,int IdUtilisateur)";
			}
		}

		/// <summary>
		/// Same as the two-int overload, but fills the caller's table instead of DsGlobal.
		/// </summary>
		public bool GetAffectationCampagne(int IdCampagne, System.Data.DataTable Dt)
		{
			return this.GetAffectationCampagne(IdCampagne, 0, Dt);
		}

		public bool GetAffectationCampagne(int IdCampagne, int IdUtilisateur, System.Data.DataTable Dt)
		{
			try
			{
				if(this.DtAAffCampagne == null)
					this.InitAffCampagne();

				this.bErreurEnCours = false;

				if(IdCampagne == 0)
					this.DtAAffCampagne.SelectCommand.Parameters["@IdCampagne"].Value = System.DBNull.Value;
				else
					this.DtAAffCampagne.SelectCommand.Parameters["@IdCampagne"].Value = IdCampagne;

				if(IdUtilisateur == 0)
					this.DtAAffCampagne.SelectCommand.Parameters["@IdUtilisateur"].Value = System.DBNull.Value;
				else
					this.DtAAffCampagne.SelectCommand.Parameters["@IdUtilisateur"].Value = IdUtilisateur;

				// The caller's table is cleared and then refilled. A null Dt throws here, before
				// any query runs, and is reported as a failure.
				Dt.Clear();
				this.DtAAffCampagne.Fill(Dt);

				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;

				return false;
			}
			finally
			{
				this.sProcedureEnCours = "GetAffectationCampagne(int IdCampagne,int IdUtilisateur,DataTable Dt)";
			}
		}

		/// <summary>
		/// Sends every pending change in the AffectationCampagne table of DsGlobal. Update chooses
		/// the insert, update or delete procedure for each row from its RowState and skips
		/// unchanged rows.
		/// </summary>
		public bool MAJAffectationCampagne()
		{
			try
			{
				if(this.DtAAffCampagne == null)
					this.InitAffCampagne();

				this.bErreurEnCours = false;

				// Rows are sent one at a time, and each accepted row is committed locally. If a
				// row fails, for example when a procedure reports zero rows affected and
				// DBConcurrencyException is raised, the rows before it are already saved, the rest
				// stay pending, and the method returns false.
				this.DtAAffCampagne.Update(this.DsGlobal, "AffectationCampagne");

				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;

				return false;
			}
			finally
			{
				this.sProcedureEnCours = "MAJAffectationCampagne()";
			}
		}

		/// <summary>
		/// Same as MAJAffectationCampagne() but for a caller-supplied table, whose column names
		/// must match the source columns bound in InitAffCampagne.
		/// </summary>
		public bool MAJAffectationCampagne(System.Data.DataTable Dt)
		{
			try
			{
				if(this.DtAAffCampagne == null)
					this.InitAffCampagne();

				this.bErreurEnCours = false;

				this.DtAAffCampagne.Update(Dt);

				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;

				return false;
			}
			finally
			{
				this.sProcedureEnCours = "MAJAffectationCampagne(DataTable Dt)";
			}
		}
		#endregion

		#region fonctions arret machine
		/// <summary>
		/// Built on first use like InitAffCampagne, here for the ArretMachine procedures.
		/// </summary>
		private void InitArretMachine()
		{

			this.DtAArretMachine = new SqlDataAdapter();

			this.DtAArretMachine.SelectCommand = new SqlCommand();
			this.DtAArretMachine.SelectCommand.Connection = this.Connect;
			this.DtAArretMachine.SelectCommand.CommandType = CommandType.StoredProcedure;
			this.DtAArretMachine.SelectCommand.CommandText = "Ps_GetArretMachine";

			// Filters by campaign and by machine; the Get methods set both on each call and map 0
			// to DBNull.
			this.DtAArretMachine.SelectCommand.Parameters.Add("@IdCampagne", SqlDbType.Int, 4);
			this.DtAArretMachine.SelectCommand.Parameters.Add("@IdMachine", SqlDbType.Int, 4);

			this.DtAArretMachine.InsertCommand = new SqlCommand();
			this.DtAArretMachine.InsertCommand.Connection = this.Connect;
			this.DtAArretMachine.InsertCommand.CommandType = CommandType.StoredProcedure;
			this.DtAArretMachine.InsertCommand.CommandText = "Ps_AddArretMachine";

			// Insert sends IdCampagne, but the update command has no campaign parameter, so a
			// changed IdCampagne column is not sent on update.
			this.DtAArretMachine.InsertCommand.Parameters.Add("@IdCampagne", SqlDbType.Int, 4, "IdCampagne");
			this.DtAArretMachine.InsertCommand.Parameters.Add("@IdMachine", SqlDbType.Int, 4, "IdMachine");
			this.DtAArretMachine.InsertCommand.Parameters.Add("@IdMotifArret", SqlDbType.Int, 4, "IdMotifArret");
			this.DtAArretMachine.InsertCommand.Parameters.Add("@DateArret", SqlDbType.DateTime, 8, "DateArret");
			this.DtAArretMachine.InsertCommand.Parameters.Add("@TpsArret", SqlDbType.Int, 4, "TpsArret");
			this.DtAArretMachine.InsertCommand.Parameters.Add("@Frequence", SqlDbType.Int, 4, "Frequence");
			this.DtAArretMachine.InsertCommand.Parameters.Add("@Planifie", SqlDbType.Bit, 1, "Planifie");
			this.DtAArretMachine.InsertCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 255, "Commentaire");

			this.DtAArretMachine.UpdateCommand = new SqlCommand();
			this.DtAArretMachine.UpdateCommand.Connection = this.Connect;
			this.DtAArretMachine.UpdateCommand.CommandType = CommandType.StoredProcedure;
			this.DtAArretMachine.UpdateCommand.CommandText = "Ps_ModifArretMachine";


			// Modified rows are keyed by IdArretMach, and every other stop column except
			// IdCampagne is sent with it.
			this.DtAArretMachine.UpdateCommand.Parameters.Add("@IdArretMach", SqlDbType.Int, 4, "IdArretMach");
			this.DtAArretMachine.UpdateCommand.Parameters.Add("@IdMachine", SqlDbType.Int, 4, "IdMachine");
			this.DtAArretMachine.UpdateCommand.Parameters.Add("@IdMotifArret", SqlDbType.Int, 4, "IdMotifArret");
			this.DtAArretMachine.UpdateCommand.Parameters.Add("@DateArret", SqlDbType.DateTime, 8, "DateArret");
			this.DtAArretMachine.UpdateCommand.Parameters.Add("@TpsArret", SqlDbType.Int, 4, "TpsArret");
			this.DtAArretMachine.UpdateCommand.Parameters.Add("@Frequence", SqlDbType.Int, 4, "Frequence");
			this.DtAArretMachine.UpdateCommand.Parameters.Add("@Planifie", SqlDbType.Bit, 1, "Planifie");
			this.DtAArretMachine.UpdateCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 255, "Commentaire");

			this.DtAArretMachine.DeleteCommand = new SqlCommand();
			this.DtAArretMachine.DeleteCommand.Connection = this.Connect;
			this.DtAArretMachine.DeleteCommand.CommandType = CommandType.StoredProcedure;
			this.DtAArretMachine.DeleteCommand.CommandText = "Ps_SuppArretMachine";

			this.DtAArretMachine.DeleteCommand.Parameters.Add("@IdArretMach", SqlDbType.Int, 4, "IdArretMach");
		}

		public bool GetArretMachine(int IdCampagne)
		{
			return this.GetArretMachine(IdCampagne, 0);
		}

		/// <summary>
		/// Follows the same steps as GetAffectationCampagne(int, int), for the ArretMachine table
		/// of DsGlobal: zero ids become DBNull, then the table is cleared and refilled.
		/// </summary>
		public bool GetArretMachine(int IdCampagne, int IdMachine)
		{
			try
			{
				if(this.DtAArretMachine == null)
					this.InitArretMachine();

				this.bErreurEnCours = false;

				if(IdCampagne == 0)
					this.DtAArretMachine.SelectCommand.Parameters["@IdCampagne"].Value = System.DBNull.Value;
				else
					this.DtAArretMachine.SelectCommand.Parameters["@IdCampagne"].Value = IdCampagne;

				if(IdMachine == 0)
					this.DtAArretMachine.SelectCommand.Parameters["@IdMachine"].Value = System.DBNull.Value;
				else
					this.DtAArretMachine.SelectCommand.Parameters["@IdMachine"].Value = IdMachine;

				// Clearing stops the new rows from stacking on those of the last query. A missing
				// ArretMachine table in DsGlobal makes this line throw, so the method returns
				// false.
				this.DsGlobal.Tables["ArretMachine"].Clear();
				this.DtAArretMachine.Fill(this.DsGlobal, "ArretMachine");

				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;

				return false;
			}
			finally
			{
				this.sProcedureEnCours = "GetArretMachine(int IdCampagne,int IdArretMach)";
			}
		}

		public bool GetArretMachine(int IdCampagne, System.Data.DataTable Dt)
		{
			return this.GetArretMachine(IdCampagne, 0, Dt);
		}

		/// <summary>
		/// Fills a caller's table; Dt is cleared first and must not be null.
		/// </summary>
		public bool GetArretMachine(int IdCampagne, int IdMachine, System.Data.DataTable Dt)
		{
			try
			{
				if(this.DtAArretMachine == null)
					this.InitArretMachine();

				this.bErreurEnCours = false;

				if(IdCampagne == 0)
					this.DtAArretMachine.SelectCommand.Parameters["@IdCampagne"].Value = System.DBNull.Value;
				else
					this.DtAArretMachine.SelectCommand.Parameters["@IdCampagne"].Value = IdCampagne;

				if(IdMachine == 0)
					this.DtAArretMachine.SelectCommand.Parameters["@IdMachine"].Value = System.DBNull.Value;
				else
					this.DtAArretMachine.SelectCommand.Parameters["@IdMachine"].Value = IdMachine;

				Dt.Clear();
				this.DtAArretMachine.Fill(Dt);

				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;

				return false;
			}
			finally
			{
				this.sProcedureEnCours = "GetArretMachine(int IdCampagne,int IdArretMach,DataTable Dt)";
			}
		}

		/// <summary>
		/// Pushes pending ArretMachine changes from DsGlobal back through the four procedures and
		/// stops at the first row that fails.
		/// </summary>
		public bool MAJArretMachine()
		{
			try
			{
				if(this.DtAArretMachine == null)
					this.InitArretMachine();

				this.bErreurEnCours = false;

				this.DtAArretMachine.Update(this.DsGlobal, "ArretMachine");

				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;

				return false;
			}
			finally
			{
				this.sProcedureEnCours = "MAJArretMachine()";
			}
		}

		/// <summary>
		/// Same for a caller-supplied table, whose columns must include those named in
		/// InitArretMachine.
		/// </summary>
		public bool MAJArretMachine(System.Data.DataTable Dt)
		{
			try
			{
				if(this.DtAArretMachine == null)
					this.InitArretMachine();

				this.bErreurEnCours = false;

				this.DtAArretMachine.Update(Dt);

				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;

				return false;
			}
			finally
			{
				this.sProcedureEnCours = "MAJArretMachine(DataTable Dt)";
			}
		}
		#endregion
		#region gestion des Articles
		/// <summary>
		/// Built on first use. The article select takes four filters, and insert and update bind
		/// each article column by name.
		/// </summary>
		private void InitArticle()
		{

			this.DtAArticle = new SqlDataAdapter();

			this.DtAArticle.SelectCommand = new SqlCommand();
			this.DtAArticle.SelectCommand.Connection = this.Connect;
			this.DtAArticle.SelectCommand.CommandType = CommandType.StoredProcedure;
			this.DtAArticle.SelectCommand.CommandText = "Ps_GetArticle";

			// None of these has a source column; the five-argument GetArticle sets all four on
			// every call, so no stale filter carries over.
			this.DtAArticle.SelectCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
			this.DtAArticle.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
			this.DtAArticle.SelectCommand.Parameters.Add("@IdTypeArticle", SqlDbType.Int, 4);
			this.DtAArticle.SelectCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1);

			this.DtAArticle.InsertCommand = new SqlCommand();
			this.DtAArticle.InsertCommand.Connection = this.Connect;
			this.DtAArticle.InsertCommand.CommandType = CommandType.StoredProcedure;
			this.DtAArticle.InsertCommand.CommandText = "Ps_AddArticle";

			// IdSociete is sent only on insert, while IdArticle and IdArticleSys appear only on
			// update. A changed IdSociete column is therefore not passed on when a row is
			// modified.
			this.DtAArticle.InsertCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4, "IdSociete");
			this.DtAArticle.InsertCommand.Parameters.Add("@IdTypeArticle", SqlDbType.Int, 4, "IdTypeArticle");
			this.DtAArticle.InsertCommand.Parameters.Add("@IdTypeContenant", SqlDbType.Int, 4, "IdTypeContenant");
			this.DtAArticle.InsertCommand.Parameters.Add("@IdElementFac", SqlDbType.Int, 4, "IdElementFac");
			this.DtAArticle.InsertCommand.Parameters.Add("@GestionStock", SqlDbType.Bit, 1, "GestionStock");
			this.DtAArticle.InsertCommand.Parameters.Add("@Prix", SqlDbType.Money, 8, "Prix");
			this.DtAArticle.InsertCommand.Parameters.Add("@IdTVA", SqlDbType.Int, 4, "IdTVA");
			this.DtAArticle.InsertCommand.Parameters.Add("@Reference", SqlDbType.VarChar, 50, "Reference");
			this.DtAArticle.InsertCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
			this.DtAArticle.InsertCommand.Parameters.Add("@IdCompteComptable", SqlDbType.Int, 4, "IdCompteComptable");
			this.DtAArticle.InsertCommand.Parameters.Add("@IdCompteAnalytique", SqlDbType.Int, 4, "IdCompteAnalytique");
			this.DtAArticle.InsertCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 250, "Commentaire");
			this.DtAArticle.InsertCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1, "Actif");
			this.DtAArticle.InsertCommand.Parameters.Add("@HideInFac", SqlDbType.Bit, 1, "HideInFac");
			this.DtAArticle.InsertCommand.Parameters.Add("@IdTypePrix", SqlDbType.Int, 4, "IdTypePrix");
			this.DtAArticle.InsertCommand.Parameters.Add("@IdTypeConsistance", SqlDbType.Int, 4, "IdTypeConsistance");
			this.DtAArticle.InsertCommand.Parameters.Add("@IdTypeMatiere", SqlDbType.Int, 4, "IdTypeMatiere");
			this.DtAArticle.InsertCommand.Parameters.Add("@IdRubDechet", SqlDbType.Int, 4, "IdRubDechet");
			this.DtAArticle.InsertCommand.Parameters.Add("@IdChaineProd", SqlDbType.Int, 4, "IdChaineProd");
			this.DtAArticle.InsertCommand.Parameters.Add("@Extranet", SqlDbType.Bit, 1, "Extranet");
			this.DtAArticle.InsertCommand.Parameters.Add("@Poids", SqlDbType.Decimal, 8, "Poids");
			this.DtAArticle.InsertCommand.Parameters.Add("@IdUnite", SqlDbType.Int, 4, "IdUnite");
			this.DtAArticle.InsertCommand.Parameters.Add("@OrdreBSD", SqlDbType.Int, 4, "OrdreBSD");
			this.DtAArticle.InsertCommand.Parameters.Add("@IdCodeTraitDEEE", SqlDbType.Int, 4, "IdCodeTraitDEEE");
			this.DtAArticle.InsertCommand.Parameters.Add("@LivrePolice", SqlDbType.Bit, 1, "LivrePolice");


			this.DtAArticle.UpdateCommand = new SqlCommand();
			this.DtAArticle.UpdateCommand.Connection = this.Connect;
			this.DtAArticle.UpdateCommand.CommandType = CommandType.StoredProcedure;
			this.DtAArticle.UpdateCommand.CommandText = "Ps_ModifArticle";

			this.DtAArticle.UpdateCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4, "IdArticle");
			this.DtAArticle.UpdateCommand.Parameters.Add("@IdArticleSys", SqlDbType.Int, 4, "IdArticleSys");
			this.DtAArticle.UpdateCommand.Parameters.Add("@IdTypeArticle", SqlDbType.Int, 4, "IdTypeArticle");
			this.DtAArticle.UpdateCommand.Parameters.Add("@IdTypeContenant", SqlDbType.Int, 4, "IdTypeContenant");
			this.DtAArticle.UpdateCommand.Parameters.Add("@IdElementFac", SqlDbType.Int, 4, "IdElementFac");
			this.DtAArticle.UpdateCommand.Parameters.Add("@GestionStock", SqlDbType.Bit, 1, "GestionStock");
			this.DtAArticle.UpdateCommand.Parameters.Add("@Prix", SqlDbType.Money, 8, "Prix");
			this.DtAArticle.UpdateCommand.Parameters.Add("@IdTVA", SqlDbType.Int, 4, "IdTVA");
			this.DtAArticle.UpdateCommand.Parameters.Add("@Reference", SqlDbType.VarChar, 50, "Reference");
			this.DtAArticle.UpdateCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
			this.DtAArticle.UpdateCommand.Parameters.Add("@IdCompteComptable", SqlDbType.Int, 4, "IdCompteComptable");
			this.DtAArticle.UpdateCommand.Parameters.Add("@IdCompteAnalytique", SqlDbType.Int, 4, "IdCompteAnalytique");
			this.DtAArticle.UpdateCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 250, "Commentaire");
			this.DtAArticle.UpdateCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1, "Actif");
			this.DtAArticle.UpdateCommand.Parameters.Add("@HideInFac", SqlDbType.Bit, 1, "HideInFac");
			this.DtAArticle.UpdateCommand.Parameters.Add("@IdTypePrix", SqlDbType.Int, 4, "IdTypePrix");
			this.DtAArticle.UpdateCommand.Parameters.Add("@IdTypeConsistance", SqlDbType.Int, 4, "IdTypeConsistance");
			this.DtAArticle.UpdateCommand.Parameters.Add("@IdTypeMatiere", SqlDbType.Int, 4, "IdTypeMatiere");
			this.DtAArticle.UpdateCommand.Parameters.Add("@IdRubDechet", SqlDbType.Int, 4, "IdRubDechet");
			this.DtAArticle.UpdateCommand.Parameters.Add("@IdChaineProd", SqlDbType.Int, 4, "IdChaineProd");
			this.DtAArticle.UpdateCommand.Parameters.Add("@Extranet", SqlDbType.Bit, 1, "Extranet");
			this.DtAArticle.UpdateCommand.Parameters.Add("@Poids", SqlDbType.Decimal, 8, "Poids");
			this.DtAArticle.UpdateCommand.Parameters.Add("@IdUnite", SqlDbType.Int, 4, "IdUnite");
			this.DtAArticle.UpdateCommand.Parameters.Add("@OrdreBSD", SqlDbType.Int, 4, "OrdreBSD");
			this.DtAArticle.UpdateCommand.Parameters.Add("@IdCodeTraitDEEE", SqlDbType.Int, 4, "IdCodeTraitDEEE");
			this.DtAArticle.UpdateCommand.Parameters.Add("@LivrePolice", SqlDbType.Bit, 1, "LivrePolice");


			this.DtAArticle.DeleteCommand = new SqlCommand();
			this.DtAArticle.DeleteCommand.Connection = this.Connect;
			this.DtAArticle.DeleteCommand.CommandType = CommandType.StoredProcedure;
			this.DtAArticle.DeleteCommand.CommandText = "Ps_SuppArticle";

			// Deleted articles are identified by IdArticle only.
			this.DtAArticle.DeleteCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4, "IdArticle");
		}

		public bool GetArticle()
		{
			return this.GetArticle(0, this.IdSociete, this.DsGlobal.Tables["Article"]);
		}

		public bool GetArticle(int IdArticle)
		{
			return this.GetArticle(IdArticle, this.IdSociete, this.DsGlobal.Tables["Article"]);
		}

		/// <summary>
		/// The IdSociete parameter hides the field of the same name here; the result goes to the
		/// Article table of DsGlobal.
		/// </summary>
		public bool GetArticle(int IdArticle, int IdSociete)
		{
			return this.GetArticle(IdArticle, IdSociete, this.DsGlobal.Tables["Article"]);
		}

		/// <summary>
		/// DataTable overloads without an IdSociete argument take the company from this.IdSociete.
		/// </summary>
		public bool GetArticle(System.Data.DataTable Dt)
		{
			return this.GetArticle(0, 0, this.IdSociete, Dt);
		}

		public bool GetArticle(int IdArticle, System.Data.DataTable Dt)
		{
			return this.GetArticle(IdArticle, 0, this.IdSociete, Dt);
		}

		public bool GetArticle(int IdArticle, int IdSociete, System.Data.DataTable Dt)
		{
			return this.GetArticle(IdArticle, 0, IdSociete, Dt);
		}

		/// <summary>
		/// Three ints mean article, type and company. The four-int overload puts Actif before the
		/// company, so the company is always the last int.
		/// </summary>
		public bool GetArticle(int IdArticle, int IdTypeArticle, int IdSociete)
		{
			return this.GetArticle(IdArticle, IdTypeArticle, IdSociete, this.DsGlobal.Tables["Article"]);
		}

		public bool GetArticle(int IdArticle, int IdTypeArticle, int IdSociete, System.Data.DataTable Dt)
		{
			return this.GetArticle(IdArticle, IdTypeArticle, 1, IdSociete, Dt);
		}

		public bool GetArticle(int IdArticle, int IdTypeArticle, int Actif, int IdSociete)
		{
			return this.GetArticle(IdArticle, IdTypeArticle, Actif, IdSociete, this.DsGlobal.Tables["Article"]);
		}

		public bool GetArticle(int IdArticle, int IdTypeArticle, int Actif, int IdSociete, System.Data.DataTable Dt)
		{
			try
			{
				if(this.DtAArticle == null)
					this.InitArticle();

				this.bErreurEnCours = false;
				// Cleared before the query, so a failed Fill never leaves the previous rows in
				// place. A null Dt throws here and the method returns false.
				Dt.Clear();

				// The ids are tested with > 0 rather than != 0, so negative ids are also sent as
				// DBNull.
				if (IdArticle > 0)
					this.DtAArticle.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
				else
					this.DtAArticle.SelectCommand.Parameters["@IdArticle"].Value = System.DBNull.Value;

				if (IdTypeArticle > 0)
					this.DtAArticle.SelectCommand.Parameters["@IdTypeArticle"].Value = IdTypeArticle;
				else
					this.DtAArticle.SelectCommand.Parameters["@IdTypeArticle"].Value = System.DBNull.Value;

				// Actif is tested with >= 0, so 0 is sent as a real value; only a negative value
				// such as -1 leaves @Actif as DBNull.
				if (Actif >= 0)
					this.DtAArticle.SelectCommand.Parameters["@Actif"].Value = Actif;
				else
					this.DtAArticle.SelectCommand.Parameters["@Actif"].Value = System.DBNull.Value;

				if (IdSociete > 0)
					this.DtAArticle.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
				else
					this.DtAArticle.SelectCommand.Parameters["@IdSociete"].Value = System.DBNull.Value;

				this.DtAArticle.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;

				return false;
			}
			finally
			{
				this.sProcedureEnCours = "GetArticle(int IdArticle,int IdSociete, DataTable Dt)";
			}
		}

		/// <summary>
		/// Sends the pending changes of the DsGlobal Article table through Ps_AddArticle,
		/// Ps_ModifArticle or Ps_SuppArticle, depending on each row's state.
		/// </summary>
		public bool MAJArticle()
		{
			try
			{
				if(this.DtAArticle == null)
					this.InitArticle();

				this.bErreurEnCours = false;

				// If DsGlobal has no Article table, Update throws and the method returns false.
				this.DtAArticle.Update(this.DsGlobal, "Article");

				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;

				return false;
			}
			finally
			{
				this.sProcedureEnCours = "MAJArticle()";
			}
		}

		/// <summary>
		/// Same for a caller's table, such as one filled by a DataTable overload of GetArticle.
		/// </summary>
		public bool MAJArticle(System.Data.DataTable Dt)
		{
			try
			{
				if(this.DtAArticle == null)
					this.InitArticle();

				this.bErreurEnCours = false;

				// The count of rows changed that Update returns is not used, so true only means
				// that no exception was raised.
				this.DtAArticle.Update(Dt);

				return true;
			}
			catch(Exception e)
			{
				this.sTextErreurEnCours = e.ToString();
				this.bErreurEnCours = true;

				return false;
			}
			finally
			{
				this.sProcedureEnCours = "MAJArticle(DataTable Dt)";
			}
		}
		#endregion
	}
}
