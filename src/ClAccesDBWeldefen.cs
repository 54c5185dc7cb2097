using System;
using System.Data;
using System.Data.SqlClient;

namespace AccesDBWeldefen
{
	/// <summary>
	/// clase d'acces à la base de donnée Weldefen
	/// </summary>
	public partial class ClAccesDB
	{
		/// <summary>
		/// Procedure d'initialisation des articles type
		/// </summary>
		private void InitArticleTypeCont()
		{
			// Select, insert, update and delete all go through stored procedures on the shared
			// connection. The insert, update and delete parameters are bound to columns of the
			// same name in the table being saved.
			DtAArticleTypeCont = new SqlDataAdapter();

			#region GET

			DtAArticleTypeCont.SelectCommand = new SqlCommand();
			DtAArticleTypeCont.SelectCommand.Connection = Connect;
			DtAArticleTypeCont.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAArticleTypeCont.SelectCommand.CommandText = "Ps_GetArticleTypeContenant";
			// Select parameters have no source column, and their values are given just before each
			// Fill.
			DtAArticleTypeCont.SelectCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
			DtAArticleTypeCont.SelectCommand.Parameters.Add("@IdTypeContenant", SqlDbType.Int, 4);
			DtAArticleTypeCont.SelectCommand.Parameters.Add("@IdUnite", SqlDbType.Int, 4);
			#endregion

			#region ADD

			DtAArticleTypeCont.InsertCommand = new SqlCommand();
			DtAArticleTypeCont.InsertCommand.Connection = Connect;
			DtAArticleTypeCont.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtAArticleTypeCont.InsertCommand.CommandText = "Ps_AddArticleTypeContenant";
			DtAArticleTypeCont.InsertCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4, "IdArticle");
			DtAArticleTypeCont.InsertCommand.Parameters.Add("@IdTypeContenant", SqlDbType.Int, 4, "IdTypeContenant");
			DtAArticleTypeCont.InsertCommand.Parameters.Add("@IdUnite", SqlDbType.Int, 4, "IdUnite");
			DtAArticleTypeCont.InsertCommand.Parameters.Add("@Poids", SqlDbType.Decimal, 8, "Poids");

			#endregion

			#region MODIF

			DtAArticleTypeCont.UpdateCommand = new SqlCommand();
			DtAArticleTypeCont.UpdateCommand.Connection = Connect;
			DtAArticleTypeCont.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtAArticleTypeCont.UpdateCommand.CommandText = "Ps_ModifArticleTypeContenant";
			DtAArticleTypeCont.UpdateCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4, "IdArticle");
			DtAArticleTypeCont.UpdateCommand.Parameters.Add("@IdTypeContenant", SqlDbType.Int, 4, "IdTypeContenant");
			DtAArticleTypeCont.UpdateCommand.Parameters.Add("@IdUnite", SqlDbType.Int, 4, "IdUnite");
			DtAArticleTypeCont.UpdateCommand.Parameters.Add("@Poids", SqlDbType.Decimal, 8, "Poids");

			#endregion

			#region SUPP

			DtAArticleTypeCont.DeleteCommand = new SqlCommand();
			DtAArticleTypeCont.DeleteCommand.Connection = Connect;
			DtAArticleTypeCont.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAArticleTypeCont.DeleteCommand.CommandText = "Ps_SuppArticleTypeContenant";
			// Only the article and container-type ids are sent for a delete, so that pair picks
			// out the row to remove. The unit and the weight play no part in it.
			DtAArticleTypeCont.DeleteCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4, "IdArticle");
			DtAArticleTypeCont.DeleteCommand.Parameters.Add("@IdTypeContenant", SqlDbType.Int, 4, "IdTypeContenant");

			#endregion

		}

		/// <summary>
		/// Récupère les ArticleTypeContenant
		/// </summary>
		/// <param name="IdArticle">(Optionnel) Critère d'article</param>
		public bool GetArticleTypeContenant(int IdArticle)
		{
			// Fills the shared ArticleTypeContenant table of DsGlobal. The container type and the
			// unit are left open.
			return GetArticleTypeContenant(IdArticle, DsGlobal.Tables["ArticleTypeContenant"]);
		}
		/// <summary>
		/// Récupère les ArticleTypeContenant
		/// </summary>
		/// <param name="IdArticle">(Optionnel) Critère d'article</param>
		/// <param name="Dt">Table de destination</param>
		public bool GetArticleTypeContenant(int IdArticle, DataTable Dt)
		{
			// Zero for the container type and the unit sends DBNull for both, so neither one
			// filters the rows.
			return GetArticleTypeContenant(IdArticle, 0, 0, Dt);
		}
		/// <summary>
		/// Récupère les ArticleTypeContenant
		/// </summary>
		/// <param name="IdArticle">(Optionnel) Critère d'article</param>
		/// <param name="IdTypeContenant">(Optionnel) Critère de type de contenant</param>
		public bool GetArticleTypeContenant(int IdArticle, int IdTypeContenant)
		{
			return GetArticleTypeContenant(IdArticle, IdTypeContenant, DsGlobal.Tables["ArticleTypeContenant"]);
		}
		/// <summary>
		/// Récupère les ArticleTypeContenant
		/// </summary>
		/// <param name="IdArticle">(Optionnel) Critère d'article</param>
		/// <param name="IdTypeContenant">(Optionnel) Critère de type de contenant</param>
		/// <param name="Dt">Table de destination</param>
		public bool GetArticleTypeContenant(int IdArticle, int IdTypeContenant, DataTable Dt)
		{
			return GetArticleTypeContenant(IdArticle, IdTypeContenant, 0, Dt);
		}
		/// <summary>
		/// Récupère les ArticleTypeContenant
		/// </summary>
		/// <param name="IdArticle">(Optionnel) Critère d'article</param>
		/// <param name="IdTypeContenant">(Optionnel) Critère de type de contenant</param>
		/// <param name="IdUnite">(Optionnel) Critère d'unité</param>
		public bool GetArticleTypeContenant(int IdArticle, int IdTypeContenant, int IdUnite)
		{
			return GetArticleTypeContenant(IdArticle, IdTypeContenant, IdUnite, DsGlobal.Tables["ArticleTypeContenant"]);
		}
		/// <summary>
		/// Récupère les ArticleTypeContenant
		/// </summary>
		/// <param name="IdArticle">(Optionnel) Critère d'article</param>
		/// <param name="IdTypeContenant">(Optionnel) Critère de type de contenant</param>
		/// <param name="IdUnite">(Optionnel) Critère d'unité</param>
		/// <param name="Dt">Table de destination</param>
		public bool GetArticleTypeContenant(int IdArticle, int IdTypeContenant, int IdUnite, DataTable Dt)
		{
			try
			{
				// The adapter is built only on first use and then shared by every call on this
				// class, so the parameter values set below stay on the command between calls.
				if (DtAArticleTypeCont == null) InitArticleTypeCont();
				bErreurEnCours = false;
				// Fill adds to what the table already holds, and merges rows when the table has a
				// primary key, so the table is emptied first to keep only the rows of this query.
				// A null Dt throws here and the call returns false.
				Dt.Clear();

				// Each of the three parameters is set on every call, because a value left over
				// from an earlier search would otherwise still filter this one. An id of zero or
				// below is sent as DBNull, which is how a criterion is left open.
				if (IdArticle > 0)
					DtAArticleTypeCont.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
				else
					DtAArticleTypeCont.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value;
				if (IdTypeContenant > 0)
					DtAArticleTypeCont.SelectCommand.Parameters["@IdTypeContenant"].Value = IdTypeContenant;
				else
					DtAArticleTypeCont.SelectCommand.Parameters["@IdTypeContenant"].Value = DBNull.Value;
				if (IdUnite > 0)
					DtAArticleTypeCont.SelectCommand.Parameters["@IdUnite"].Value = IdUnite;
				else
					DtAArticleTypeCont.SelectCommand.Parameters["@IdUnite"].Value = DBNull.Value;

				DtAArticleTypeCont.Fill(Dt);
				return true;

			}
			catch (Exception ChyError)
			{
					// Errors are never thrown to the caller: the full exception text and the flag
					// are kept for the caller to read, and false is returned.
					sTextErreurEnCours = ChyError.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				// This runs on success and on failure alike, so the name of the last method called
				// is always recorded next to the error flag.
				sProcedureEnCours = "GetArticleTypeContentant(int IdArticle, int IdTypeContenant, int IdUnite, DataTable Dt)";
			}
		}
		/// <summary>
		/// Applique les modifs sur la table ArticleTypeContenant
		/// </summary>
		/// <returns>Le Res de la modif Ok==True</returns>
		public bool MAJArticleTypeContenant()
		{
			// Saves the shared ArticleTypeContenant table of DsGlobal.
			return MAJArticleTypeContenant(DsGlobal.Tables["ArticleTypeContenant"]);
		}
		/// <summary>
		/// Applique les modifs sur la table donnée
		/// </summary>
		/// <param name="Dt">Table à MAJ</param>
		/// <returns>Le Res de la modif Ok==True</returns>
		public bool MAJArticleTypeContenant(DataTable Dt)
		{
			try
			{
				if (DtAArticleTypeCont == null) InitArticleTypeCont();
				// The flag is cleared first, so after the call it reflects this save only.
				bErreurEnCours = false;

				// Update sends each added, changed or deleted row to the matching procedure and
				// leaves unchanged rows alone. If a row fails, the rows already sent stay saved
				// and the call returns false.
				DtAArticleTypeCont.Update(Dt);
				return true;
			}
			catch (Exception ChyError)
			{
				sTextErreurEnCours = ChyError.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJArticleTypeContenant(DataTable Dt)";
			}
		}

		/// <summary>
		/// Procedure d'initialisation des Big Bag
		/// </summary>
		private void InitBigBag()
		{
			// This adapter has no delete command. A row marked as deleted in the table it saves
			// makes Update throw, and the call then returns false.
			DtABigBag = new SqlDataAdapter();

			#region GET

			DtABigBag.SelectCommand = new SqlCommand();
			DtABigBag.SelectCommand.Connection = Connect;
			DtABigBag.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtABigBag.SelectCommand.CommandText = "Ps_GetBigBag";
			DtABigBag.SelectCommand.Parameters.Add("@IdCampagne",SqlDbType.Int,4);
			DtABigBag.SelectCommand.Parameters.Add("@IdBigBag",SqlDbType.Int,4);
			DtABigBag.SelectCommand.Parameters.Add("@IdArticle",SqlDbType.Int,4);
			DtABigBag.SelectCommand.Parameters.Add("@IdUtilisateur",SqlDbType.Int,4);

			#endregion

			#region ADD

			// A new bag is sent without IdBigBag or IdEtatBigBag, so both come from the procedure
			// and not from the row.
			DtABigBag.InsertCommand = new SqlCommand();
			DtABigBag.InsertCommand.Connection = Connect;
			DtABigBag.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtABigBag.InsertCommand.CommandText = "Ps_AddBigBag";
			DtABigBag.InsertCommand.Parameters.Add("@IdCampagne", SqlDbType.Int, 4, "IdCampagne");
			DtABigBag.InsertCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4, "IdArticle");
			DtABigBag.InsertCommand.Parameters.Add("@IdUtilisateur", SqlDbType.Int, 4, "IdUtilisateur");
			DtABigBag.InsertCommand.Parameters.Add("@CodeBar", SqlDbType.VarChar,50,"CodeBar");
			DtABigBag.InsertCommand.Parameters.Add("@PoidsNet", SqlDbType.Float, 8, "PoidsNet");
			DtABigBag.InsertCommand.Parameters.Add("@DateProduction", SqlDbType.DateTime, 8, "DateProduction");
			DtABigBag.InsertCommand.Parameters.Add("@ExportSage", SqlDbType.Bit, 1, "ExportSage");
			DtABigBag.InsertCommand.Parameters.Add("@DateExportSage", SqlDbType.DateTime, 8, "DateExportSage");
			#endregion

			#region MODIF

			// Unlike the insert, the update also sends IdBigBag, which picks out the bag, and
			// IdEtatBigBag.
			DtABigBag.UpdateCommand = new SqlCommand();
			DtABigBag.UpdateCommand.Connection = Connect;
			DtABigBag.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtABigBag.UpdateCommand.CommandText = "Ps_ModifBigBag";
			DtABigBag.UpdateCommand.Parameters.Add("@IdBigBag", SqlDbType.Int, 4, "IdBigBag");
			DtABigBag.UpdateCommand.Parameters.Add("@IdCampagne", SqlDbType.Int, 4, "IdCampagne");
			DtABigBag.UpdateCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4, "IdArticle");
			DtABigBag.UpdateCommand.Parameters.Add("@IdEtatBigBag", SqlDbType.Int, 4, "IdEtatBigBag");
			DtABigBag.UpdateCommand.Parameters.Add("@IdUtilisateur", SqlDbType.Int, 4, "IdUtilisateur");
			DtABigBag.UpdateCommand.Parameters.Add("@CodeBar", SqlDbType.VarChar,50,"CodeBar");
			DtABigBag.UpdateCommand.Parameters.Add("@PoidsNet", SqlDbType.Float, 8, "PoidsNet");
			DtABigBag.UpdateCommand.Parameters.Add("@DateProduction", SqlDbType.DateTime, 8, "DateProduction");
			DtABigBag.UpdateCommand.Parameters.Add("@ExportSage", SqlDbType.Bit, 1, "ExportSage");
			DtABigBag.UpdateCommand.Parameters.Add("@DateExportSage", SqlDbType.DateTime, 8, "DateExportSage");

			#endregion

		}

		/// <summary>
		/// Récupère les infos des Big Bag
		/// </summary>
		public bool GetBigBag()
		{
			return GetBigBag(DsGlobal.Tables["BigBag"]);
		}
		/// <summary>
		/// Récupère les infos des Big Bag
		/// </summary>
		/// <param name="Dt">Table de destination des données</param>
		public bool GetBigBag(DataTable Dt)
		{
			// Every criterion is zero here, so all four are sent as DBNull and no criterion is
			// applied.
			return GetBigBag(0, 0, 0, 0, Dt);
		}
		/// <summary>
		/// Récupère les infos des Big Bag
		/// </summary>
		/// <param name="IdCampagne">(Optionnel) Campagne de production</param>
		public bool GetBigBag(int IdCampagne)
		{
			return GetBigBag(IdCampagne, DsGlobal.Tables["BigBag"]);
		}
		/// <summary>
		/// Récupère les infos des Big Bag
		/// </summary>
		/// <param name="IdCampagne">(Optionnel) Campagne de production</param>
		/// <param name="Dt">Table de destination des données</param>
		public bool GetBigBag(int IdCampagne, DataTable Dt)
		{
			// The campaign is the last of the four ids, so only that one is given and the others
			// are left open.
			return GetBigBag(0, 0, 0, IdCampagne, Dt);
		}
		/// <summary>
		/// Récupère les infos des Big Bag
		/// </summary>
		/// <param name="IdBigBag">(Optionnel) Identifiant Big Bag</param>
		/// <param name="IdUtilisateur">(Optionnel) Identifiant utilisateur</param>
		/// <param name="IdArticle">(Optionnel) Identifiant Article</param>
		/// <param name="IdCampagne">(Optionnel) Identifiant Campagne</param>
		public bool GetBigBag(int IdBigBag, int IdUtilisateur, int IdArticle, int IdCampagne)
		{
			return GetBigBag(IdBigBag, IdUtilisateur, IdArticle, IdCampagne, DsGlobal.Tables["BigBag"]);
		}
		/// <summary>
		/// Récupère les infos des Big Bag
		/// </summary>
		/// <param name="IdBigBag">(Optionnel) Identifiant Big Bag</param>
		/// <param name="IdUtilisateur">(Optionnel) Identifiant utilisateur</param>
		/// <param name="IdArticle">(Optionnel) Identifiant Article</param>
		/// <param name="IdCampagne">(Optionnel) Identifiant Campagne</param>
		/// <param name="Dt">Table de destination des données</param>
		public bool GetBigBag(int IdBigBag, int IdUtilisateur, int IdArticle, int IdCampagne, DataTable Dt)
		{
			try
			{
				// All four select parameters are set below on every call, because the adapter is
				// shared and keeps its last values.
				if (DtABigBag == null) InitBigBag();
				bErreurEnCours = false;
				Dt.Clear();
                // Any id of zero or below is sent as DBNull, so for example (0, 0, 12, 0) filters
                // on the article only.
                if (IdBigBag > 0)
                    DtABigBag.SelectCommand.Parameters["@IdBigBag"].Value = IdBigBag;
                else
                    DtABigBag.SelectCommand.Parameters["@IdBigBag"].Value = DBNull.Value;
                if (IdUtilisateur > 0)
                    DtABigBag.SelectCommand.Parameters["@IdUtilisateur"].Value = IdUtilisateur;
                else
                    DtABigBag.SelectCommand.Parameters["@IdUtilisateur"].Value = DBNull.Value;
                if (IdArticle > 0)
                    DtABigBag.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
                else
                    DtABigBag.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value;
                if (IdCampagne > 0)
                    DtABigBag.SelectCommand.Parameters["@IdCampagne"].Value = IdCampagne;
                else
                    DtABigBag.SelectCommand.Parameters["@IdCampagne"].Value = DBNull.Value;

                DtABigBag.Fill(Dt);
				return true;

			}
			catch (Exception ChyError)
			{
				sTextErreurEnCours = ChyError.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours =	"GetBigBag(int IdBigBag,int IdUtilisateur,int IdArticle,int IdCampagne,DataTable Dt)";
			}
		}
		/// <summary>
		/// Applique les modifs sur la table BigBag
		/// </summary>
		/// <returns>Le Res de la modif Ok==True</returns>
		public bool MAJBigBag()
		{
			try
			{
				if (DtABigBag == null) InitBigBag();
				bErreurEnCours = false;

				// Saves the BigBag table of DsGlobal. That table is also filled by the export,
				// state and to-inject queries, so use this method only for rows whose changes
				// match the bag procedures.
				DtABigBag.Update(DsGlobal, "BigBag");
				return true;
			}
			catch (Exception ChyError)
			{
				sTextErreurEnCours = ChyError.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJBigBag()";
			}
		}
		/// <summary>
		/// Applique les modifs sur la table donnée
		/// </summary>
		/// <param name="Dt">Table à MAJ</param>
		/// <returns>Le Res de la modif Ok==True</returns>
		public bool MAJBigBag(DataTable Dt)
		{
			try
			{
				if (DtABigBag == null) InitBigBag();
				bErreurEnCours = false;

				DtABigBag.Update(Dt);
				return true;
			}
			catch (Exception ChyError)
			{
				sTextErreurEnCours = ChyError.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJBigBag(DataTable Dt)";
			}
		}
		#region BigBagExport

		/// <summary>
		/// Procedure d'initialisation des BigBagExport
		/// </summary>
		private void InitBigBagExport()
		{
			// Search adapter for the export list. It has no save commands.
			DtABigBagExport = new SqlDataAdapter();

			#region GET
			// These objects are replaced just below by the parameters the command itself creates.
			// The fields end up pointing at the command's own parameters, so setting their Value
			// sets what is sent.
			_ExportSageBBExp = new SqlParameter();
			_IdUtilisateurBBExp = new SqlParameter();
			_IdArticleBBExp = new SqlParameter();
			_DateDebBBExp = new SqlParameter();
			_DateFinBBExp = new SqlParameter();
			_IdChaineProdBBExp = new SqlParameter();


			DtABigBagExport.SelectCommand = new SqlCommand();
			DtABigBagExport.SelectCommand.Connection = Connect;
			DtABigBagExport.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtABigBagExport.SelectCommand.CommandText = "Ps_GetBigBagExport";

			// Setting a value through these fields is the same as setting it through the command's
			// Parameters collection.
			_DateDebBBExp = DtABigBagExport.SelectCommand.Parameters.Add("@DateDeb", SqlDbType.DateTime, 8);
			_DateFinBBExp = DtABigBagExport.SelectCommand.Parameters.Add("@DateFin", SqlDbType.DateTime, 8);
			_ExportSageBBExp = DtABigBagExport.SelectCommand.Parameters.Add("@ExportSage", SqlDbType.Bit, 1);
			_IdArticleBBExp = DtABigBagExport.SelectCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
			_IdChaineProdBBExp = DtABigBagExport.SelectCommand.Parameters.Add("@IdChaineProd", SqlDbType.Int, 4);
			_IdUtilisateurBBExp = DtABigBagExport.SelectCommand.Parameters.Add("@IdUtilisateur", SqlDbType.Int, 4);

			#endregion
		}

		/// <summary>
		/// Recupère les BigBag selon certains critères
		/// </summary>
		/// <param name="ExportSage">Les Big Bag déja exportés dans Sage ou pas</param>
		/// <param name="IdUtilisateur">Utilisateurs concernés (valeurs possibles:DBNull.Value, entier, liste@entier,entier@operateur@entier@... la liste des opérateurs diponibles est la suivante: @ (OU logique), = (Entier est égal à), > (Entier est supérieur à), < (Entier est inférieur à) et ! (Entier est diiférent de))</param>
		/// <param name="IdArticle">Articles concernés (valeurs possibles:DBNull.Value, entier, liste@entier,entier@operateur@entier@... la liste des opérateurs diponibles est la suivante: @ (OU logique), = (Entier est égal à), > (Entier est supérieur à), < (Entier est inférieur à) et ! (Entier est diiférent de))</param>
		/// <param name="IdChaineProd">Chaine de production concernée (valeurs possibles:DBNull.Value, entier, liste@entier,entier@operateur@entier@... la liste des opérateurs diponibles est la suivante: @ (OU logique), = (Entier est égal à), > (Entier est supérieur à), < (Entier est inférieur à) et ! (Entier est diiférent de))</param>
		/// <param name="DateDeb">Date de début (valeurs possibles:DBNull.Value ou une date sous la forme DateValue#HeureValue)</param>
		/// <param name="DateFin">Date de fin (valeurs possibles:DBNull.Value ou une date sous la forme DateValue#HeureValue)</param>
		public bool GetBigBagExport(bool ExportSage,SqlParameter IdUtilisateur, SqlParameter IdArticle, SqlParameter IdChaineProd,SqlParameter DateDeb,SqlParameter DateFin)
		{
			try
			{
				if (DtABigBagExport == null) InitBigBagExport();
				bErreurEnCours = false;
				// The shared BigBag table is emptied and then refilled with the export result,
				// which replaces whatever another query had loaded into it.
				DsGlobal.Tables["BigBag"].Clear();

                // Only the Value of each parameter passed in is copied. A null argument throws,
                // and the call then returns false with the error recorded.
                _ExportSageBBExp.Value = ExportSage;
				_IdUtilisateurBBExp.Value = IdUtilisateur.Value;
				_IdArticleBBExp.Value = IdArticle.Value;
				_IdChaineProdBBExp.Value = IdChaineProd.Value;
				_DateDebBBExp.Value = DateDeb.Value;
				_DateFinBBExp.Value = DateFin.Value;

				// Fill with a table name adds that table to DsGlobal when it is missing. The Clear
				// above, however, already needs the table to exist.
				DtABigBagExport.Fill(DsGlobal,"BigBag");
				return true;

			}
			catch (Exception ChyError)
			{
					sTextErreurEnCours = ChyError.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
					sProcedureEnCours = "GetBigBagExport(bool ExportSage,SqlParameter IdUtilisateur,SqlParameter IdArticle,SqlParameter IdChaineProd,SqlParameter IdCampagne)";
			}
		}
		/// <summary>
		/// Recupère les BigBag selon certains critères
		/// </summary>
		/// <param name="ExportSage">Les Big Bag déja exportés dans Sage ou pas</param>
		/// <param name="IdUtilisateur">Utilisateurs concernés (valeurs possibles:DBNull.Value, entier, liste@entier,entier@operateur@entier@... la liste des opérateurs diponibles est la suivante: @ (OU logique), = (Entier est égal à), > (Entier est supérieur à), < (Entier est inférieur à) et ! (Entier est diiférent de))</param>
		/// <param name="IdArticle">Articles concernés (valeurs possibles:DBNull.Value, entier, liste@entier,entier@operateur@entier@... la liste des opérateurs diponibles est la suivante: @ (OU logique), = (Entier est égal à), > (Entier est supérieur à), < (Entier est inférieur à) et ! (Entier est diiférent de))</param>
		/// <param name="IdChaineProd">Chaine de production concernée (valeurs possibles:DBNull.Value, entier, liste@entier,entier@operateur@entier@... la liste des opérateurs diponibles est la suivante: @ (OU logique), = (Entier est égal à), > (Entier est supérieur à), < (Entier est inférieur à) et ! (Entier est diiférent de))</param>
		/// <param name="DateDeb">Date de début (valeurs possibles:DBNull.Value ou une date sous la forme DateValue#HeureValue)</param>
		/// <param name="DateFin">Date de fin (valeurs possibles:DBNull.Value ou une date sous la forme DateValue#HeureValue)</param>
		/// <param name="Dt">Table de destination des valeurs</param>
		public bool GetBigBagExport(bool ExportSage,SqlParameter IdUtilisateur, SqlParameter IdArticle, SqlParameter IdChaineProd,SqlParameter DateDeb,SqlParameter DateFin, DataTable Dt)
		{
			try
			{
				if (DtABigBagExport == null) InitBigBagExport();
				bErreurEnCours = false;
				// Same filling as the method above, but into the caller's table, so DsGlobal is
				// left as it is.
				Dt.Clear();

                _ExportSageBBExp.Value = ExportSage;
				_IdUtilisateurBBExp.Value = IdUtilisateur.Value;
				_IdArticleBBExp.Value = IdArticle.Value;
				_IdChaineProdBBExp.Value = IdChaineProd.Value;
				_DateDebBBExp.Value = DateDeb.Value;
				_DateFinBBExp.Value = DateFin.Value;

				DtABigBagExport.Fill(Dt);
				return true;

			}
			catch (Exception ChyError)
			{
					sTextErreurEnCours = ChyError.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
					sProcedureEnCours = "GetBigBagExport(bool ExportSage,SqlParameter IdUtilisateur,SqlParameter IdArticle,SqlParameter IdChaineProd,SqlParameter IdCampagne,DataTable Dt)";
			}
		}
		#endregion

		/// <summary>
		/// Procedure d'initialisation des BigBag
		/// </summary>
		private void InitBigBagChEtat()
		{
			// This adapter has only a select and an update command. Added or deleted rows in the
			// table it saves make Update throw, and the call then returns false.
			DtABigBagChEtat = new SqlDataAdapter();

			#region GET
			DtABigBagChEtat.SelectCommand = new SqlCommand();
			DtABigBagChEtat.SelectCommand.Connection = Connect;
			DtABigBagChEtat.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtABigBagChEtat.SelectCommand.CommandText = "Ps_GetBigBagChpEtat";
			DtABigBagChEtat.SelectCommand.Parameters.Add("@IdChaineProd", SqlDbType.Int, 4);
			DtABigBagChEtat.SelectCommand.Parameters.Add("@IdEtatBigBag", SqlDbType.Int, 4);
			DtABigBagChEtat.SelectCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
			DtABigBagChEtat.SelectCommand.Parameters.Add("@DateDeb", SqlDbType.DateTime, 8);
			DtABigBagChEtat.SelectCommand.Parameters.Add("@DateFin", SqlDbType.DateTime, 8);
			
			#endregion

			#region MODIF
			// Only the bag id and its new state are sent, so a save through this adapter changes
			// nothing but the state.
			DtABigBagChEtat.UpdateCommand = new SqlCommand();
			DtABigBagChEtat.UpdateCommand.Connection = Connect;
			DtABigBagChEtat.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtABigBagChEtat.UpdateCommand.CommandText = "Ps_ModifBigBagEtat";
			DtABigBagChEtat.UpdateCommand.Parameters.Add("@IdBigBag", SqlDbType.Int, 4, "IdBigBag");
			DtABigBagChEtat.UpdateCommand.Parameters.Add("@IdEtatBigBag", SqlDbType.Int, 4, "IdEtatBigBag");
			#endregion

		}

		/// <summary>
		/// Récupère les BigBag sur certains critères
		/// </summary>
		/// <param name="IdChaineProd">(Optionnel) Critère Chaine de production</param>
		/// <param name="IdEtatBigBag">Critère Etat du Big Bag</param>
		/// <param name="IdArticle">(Optionnel) Critère Article</param>
		/// <param name="DateDeb">Date début de production</param>
		/// <param name="DateFin">Date fin de production</param>
		/// <returns>Le résultat Ok=True</returns>
		public bool GetBigBagRechEtat(int IdChaineProd, int IdEtatBigBag, int IdArticle, DateTime DateDeb, DateTime DateFin)
		{
			try
			{
				if (DtABigBagChEtat == null) InitBigBagChEtat();
				bErreurEnCours = false;
				// The shared BigBag table is emptied and then refilled with this search, which
				// replaces rows loaded by any other BigBag query.
				DsGlobal.Tables["BigBag"].Clear();

				// A state id of zero or below is also sent as DBNull, even though the summary
				// lists the state as required.
				if (IdChaineProd > 0)
					DtABigBagChEtat.SelectCommand.Parameters["@IdChaineProd"].Value = IdChaineProd;
				else
					DtABigBagChEtat.SelectCommand.Parameters["@IdChaineProd"].Value = DBNull.Value;
				if (IdEtatBigBag > 0)
					DtABigBagChEtat.SelectCommand.Parameters["@IdEtatBigBag"].Value = IdEtatBigBag;
				else
					DtABigBagChEtat.SelectCommand.Parameters["@IdEtatBigBag"].Value = DBNull.Value;
				if (IdArticle > 0)
					DtABigBagChEtat.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
				else
					DtABigBagChEtat.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value;
				// Both dates are always sent and are never replaced by DBNull. A date outside the
				// SQL Server datetime range, such as DateTime.MinValue, makes the call fail and
				// return false.
				DtABigBagChEtat.SelectCommand.Parameters["@DateDeb"].Value = DateDeb;
				DtABigBagChEtat.SelectCommand.Parameters["@DateFin"].Value = DateFin;

				DtABigBagChEtat.Fill(DsGlobal, "BigBag");
				return true;

			}
			catch (Exception ChyError)
			{
				sTextErreurEnCours = ChyError.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetBigBagRechEtat(int IdChaineProd,int IdEtatBigBag,int IdArticle,DateTime DateDeb,DateTime DateFin)";
			}
		}

		/// <summary>
		/// Récupère les BigBag sur certains critères
		/// </summary>
		/// <param name="IdChaineProd">(Optionnel) Critère Chaine de production</param>
		/// <param name="IdEtatBigBag">Critère Etat du Big Bag</param>
		/// <param name="IdArticle">(Optionnel) Critère Article</param>
		/// <param name="DateDeb">Date début de production</param>
		/// <param name="DateFin">Date fin de production</param>
		/// <param name="Dt">Table de destination des valeurs</param>
		/// <returns>Le résultat Ok=True</returns>
		public bool GetBigBagRechEtat(int IdChaineProd, int IdEtatBigBag, int IdArticle, DateTime DateDeb, DateTime DateFin, DataTable Dt)
		{
			try
			{
				if (DtABigBagChEtat == null) InitBigBagChEtat();
				bErreurEnCours = false;
				// Same search as the method above, but into the caller's table, so the shared
				// BigBag table is left as it is.
				Dt.Clear();

				if (IdChaineProd > 0)
					DtABigBagChEtat.SelectCommand.Parameters["@IdChaineProd"].Value = IdChaineProd;
				else
					DtABigBagChEtat.SelectCommand.Parameters["@IdChaineProd"].Value = DBNull.Value;
				if (IdEtatBigBag > 0)
					DtABigBagChEtat.SelectCommand.Parameters["@IdEtatBigBag"].Value = IdEtatBigBag;
				else
					DtABigBagChEtat.SelectCommand.Parameters["@IdEtatBigBag"].Value = DBNull.Value;
				if (IdArticle > 0)
					DtABigBagChEtat.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
				else
					DtABigBagChEtat.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value;
				DtABigBagChEtat.SelectCommand.Parameters["@DateDeb"].Value = DateDeb;
				DtABigBagChEtat.SelectCommand.Parameters["@DateFin"].Value = DateFin;

				DtABigBagChEtat.Fill(Dt);
				return true;

			}
			catch (Exception ChyError)
			{
				sTextErreurEnCours = ChyError.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetBigBagRechEtat(int IdChaineProd,int IdEtatBigBag,int IdArticle,DateTime DateDeb,DateTime DateFin, DataTable Dt)";
			}
		}

		/// <summary>
		/// Applique les modifs sur la table BigBag
		/// </summary>
		/// <returns>Le Res de la modif Ok==True</returns>
		public bool MAJBigBagEtat()
		{
			try
			{
				if (DtABigBagChEtat == null) InitBigBagChEtat();
				bErreurEnCours = false;

				// Only the state of the changed rows in the BigBag table of DsGlobal is written
				// here. Changes to other columns are not saved.
				DtABigBagChEtat.Update(DsGlobal, "BigBag");

				return true;
			}
			catch (Exception ChyError)
			{
				sTextErreurEnCours = ChyError.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJBigBagEtat()";
			}
		}
		/// <summary>
		/// Applique les modifs sur la table donnée
		/// </summary>
		/// <param name="Dt">Table à MAJ</param>
		/// <returns>Le Res de la modif Ok==True</returns>
		public bool MAJBigBagEtat(DataTable Dt)
		{
			try
			{
				if (DtABigBagChEtat == null) InitBigBagChEtat();
				bErreurEnCours = false;

				DtABigBagChEtat.Update(Dt);

				return true;
			}
			catch (Exception ChyError)
			{
				sTextErreurEnCours = ChyError.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJBigBagEtat(DataTable Dt)";
			}
		}

		/// <summary>
		/// Procedure d'initialisation des BigBag
		/// </summary>
		private void InitBigBagAInj()
		{
			// In this adapter an added row links a bag to a campaign and a deleted row removes
			// that link. There is no update command, so a modified row makes Update throw.
			DtABigBagAInj = new SqlDataAdapter();

			#region GET

			DtABigBagAInj.SelectCommand = new SqlCommand();
			DtABigBagAInj.SelectCommand.Connection = Connect;
			DtABigBagAInj.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtABigBagAInj.SelectCommand.CommandText = "Ps_GetBigBagAInjecter";
			DtABigBagAInj.SelectCommand.Parameters.Add("@IdChaineProd", SqlDbType.Int, 4);
			DtABigBagAInj.SelectCommand.Parameters.Add("@IdCampagne", SqlDbType.Int, 4);

			#endregion

			#region ADD

			DtABigBagAInj.InsertCommand = new SqlCommand();
			DtABigBagAInj.InsertCommand.Connection = Connect;
			DtABigBagAInj.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtABigBagAInj.InsertCommand.CommandText = "Ps_AddCampagneBigBag";
			// The link is keyed by both the bag and the campaign, so both columns must be set on
			// any row that is added or removed.
			DtABigBagAInj.InsertCommand.Parameters.Add("@IdBigBag", SqlDbType.Int, 4, "IdBigBag");
			DtABigBagAInj.InsertCommand.Parameters.Add("@IdCampagne", SqlDbType.Int, 4, "IdCampagne");

			#endregion

			#region SUPP

			DtABigBagAInj.DeleteCommand = new SqlCommand();
			DtABigBagAInj.DeleteCommand.Connection = Connect;
			DtABigBagAInj.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtABigBagAInj.DeleteCommand.CommandText = "Ps_SuppCampagneBigBag";
			DtABigBagAInj.DeleteCommand.Parameters.Add("@IdBigBag", SqlDbType.Int, 4, "IdBigBag");
			DtABigBagAInj.DeleteCommand.Parameters.Add("@IdCampagne", SqlDbType.Int, 4, "IdCampagne");

			#endregion
		}

		/// <summary>
		/// Recupère les BigBag non injectés
		/// </summary>
		/// <param name="IdCampagne">(Optionnel) Campagne concernée</param>
		/// <param name="IdChaineProd">(Optionnel) Chaine de production concernée</param>
		public bool GetBigBagAInjecter(int IdCampagne,int IdChaineProd)
		{
			try
			{
				if (DtABigBagAInj == null) InitBigBagAInj();
				bErreurEnCours = false;
				// The shared BigBag table is emptied and then refilled with the bags not yet
				// injected, which replaces rows loaded by any other BigBag query.
				DsGlobal.Tables["BigBag"].Clear();

				// A campaign or line id of zero or below is sent as DBNull, which leaves that
				// criterion open.
				if (IdCampagne > 0)
					DtABigBagAInj.SelectCommand.Parameters["@IdCampagne"].Value = IdCampagne;
				else
					DtABigBagAInj.SelectCommand.Parameters["@IdCampagne"].Value = DBNull.Value;
				if (IdChaineProd > 0)
					DtABigBagAInj.SelectCommand.Parameters["@IdChaineProd"].Value = IdChaineProd;
				else
					DtABigBagAInj.SelectCommand.Parameters["@IdChaineProd"].Value = DBNull.Value;

				DtABigBagAInj.Fill(DsGlobal, "BigBag");
				return true;

			}
			catch (Exception ChyError)
			{
				sTextErreurEnCours = ChyError.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours =	"GetBigBagAInjecter(int IdCampagne,int IdChaineProd)";
			}
		}
		/// <summary>
		/// Recupère les BigBag non injectés
		/// </summary>
		/// <param name="IdCampagne">(Optionnel) Campagne concernée</param>
		/// <param name="IdChaineProd">(Optionnel) Chaine de production concernée</param>
		/// <param name="Dt">Table de destination des données</param>
		public bool GetBigBagAInjecter(int IdCampagne, int IdChaineProd, DataTable Dt)
		{
			try
			{
				if (DtABigBagAInj == null) InitBigBagAInj();
				bErreurEnCours = false;
				// Same search as the method above, but into the caller's table.
				Dt.Clear();

				if (IdCampagne > 0)
					DtABigBagAInj.SelectCommand.Parameters["@IdCampagne"].Value = IdCampagne;
				else
					DtABigBagAInj.SelectCommand.Parameters["@IdCampagne"].Value = DBNull.Value;
				if (IdChaineProd > 0)
					DtABigBagAInj.SelectCommand.Parameters["@IdChaineProd"].Value = IdChaineProd;
				else
					DtABigBagAInj.SelectCommand.Parameters["@IdChaineProd"].Value = DBNull.Value;

				DtABigBagAInj.Fill(Dt);
				return true;

			}
			catch (Exception ChyError)
			{
				sTextErreurEnCours = ChyError.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours =	"GetBigBagAInjecter(int IdCampagne,int IdChaineProd,DataTable Dt)";
			}
		}

		/// <summary>
		/// Applique les modifs sur la table BigBag
		/// </summary>
		/// <returns>Le Res de la modif Ok==True</returns>
		public bool MAJBigBagAInjecter()
		{
			try
			{
				if (DtABigBagAInj == null) InitBigBagAInj();
				bErreurEnCours = false;

				// Saving the shared table here turns added rows into campaign links and deleted
				// rows into removed links. Changed rows make the call fail.
				DtABigBagAInj.Update(DsGlobal, "BigBag");

				return true;
			}
			catch (Exception ChyError)
			{
				sTextErreurEnCours = ChyError.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJBigBagAInjecter()";
			}
		}
		/// <summary>
		/// Applique les modifs sur la table donnée
		/// </summary>
		/// <param name="Dt">Table à MAJ</param>
		/// <returns>Le Res de la modif Ok==True</returns>
		public bool MAJBigBagAInjecter(DataTable Dt)
		{
			try
			{
				if (DtABigBagAInj == null) InitBigBagAInj();
				bErreurEnCours = false;

				// Same rule for the caller's table: only added and deleted rows can be saved
				// through this adapter.
				DtABigBagAInj.Update(Dt);

				return true;
			}
			catch (Exception ChyError)
			{
				sTextErreurEnCours = ChyError.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJBigBagAInjecter(DataTable Dt)";
			}
		}
	}
}
