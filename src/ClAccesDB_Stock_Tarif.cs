/*
 * Provides the stock, stock-value, source-information and price (tarif) queries for this class.
 * Each query has its own SqlDataAdapter, which calls stored procedures over the shared Connect. An
 * Init method builds each adapter on first use, and the adapter is then kept, so its parameter
 * objects are reused and overwritten on later calls. The Get methods clear the target DataTable,
 * turn a zero id or DateTime.MinValue into DBNull, and then Fill the table. The MAJ methods send
 * the table's pending changes through the insert, update and delete procedures. Inside the try
 * blocks, failures set bErreurEnCours and sTextErreurEnCours, and the method returns false.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccesDBWeldefen
{
	public partial class ClAccesDB
	{
	#region Methods pour la gestion des Stocks
		private void InitStock() 
		{
			// This field is tested against null by every Get and MAJ method that uses it, which is
			// what limits this method to running once.
			DtAStock					= new SqlDataAdapter();

			DtAStock.SelectCommand				= new SqlCommand();

			// Every command of this adapter runs on the shared Connect; Connect must be set before
			// the first call that triggers InitStock.
			DtAStock.SelectCommand.Connection	= Connect;
			// With StoredProcedure, CommandText is a procedure name and parameters are matched by
			// name, so each parameter name must match the procedure's own.
			DtAStock.SelectCommand.CommandType	= CommandType.StoredProcedure;
			DtAStock.SelectCommand.CommandText	= "Ps_GetStock";

			// Has no source column: GetStock sets its value by hand before each Fill.
			DtAStock.SelectCommand.Parameters.Add("@IdStock", SqlDbType.Int, 4);


			DtAStock.InsertCommand				= new SqlCommand();

			DtAStock.InsertCommand.Connection	= Connect;
			DtAStock.InsertCommand.CommandType	= CommandType.StoredProcedure;
			DtAStock.InsertCommand.CommandText	= "Ps_AddStock";

			// The last argument names the DataRow column that Update copies into this parameter
			// for each saved row. If a column is missing from the table, Update fails.
			DtAStock.InsertCommand.Parameters.Add("@IdSociete",		SqlDbType.Int,		4,	"IdSociete");
			DtAStock.InsertCommand.Parameters.Add("@IdOrigineStock",SqlDbType.Int,		4,	"IdOrigineStock");
			DtAStock.InsertCommand.Parameters.Add("@IdArticle",		SqlDbType.Int,		4,	"IdArticle");
			DtAStock.InsertCommand.Parameters.Add("@Tonnage",		SqlDbType.Decimal,	8,	"Tonnage");
			DtAStock.InsertCommand.Parameters.Add("@Entree",		SqlDbType.Bit,		1,	"Entree");
			DtAStock.InsertCommand.Parameters.Add("@DateStock",		SqlDbType.SmallDateTime,4,"DateStock");
			DtAStock.InsertCommand.Parameters.Add("@Commentaire",	SqlDbType.VarChar,	250,"Commentaire");


			DtAStock.UpdateCommand				= new SqlCommand();

			DtAStock.UpdateCommand.Connection	= Connect;
			DtAStock.UpdateCommand.CommandType	= CommandType.StoredProcedure;
			DtAStock.UpdateCommand.CommandText	= "Ps_ModifStock";

			DtAStock.UpdateCommand.Parameters.Add("@IdStock",		SqlDbType.Int,		4,	"IdStock");
			DtAStock.UpdateCommand.Parameters.Add("@IdOrigineStock",SqlDbType.Int,		4,	"IdOrigineStock");
			DtAStock.UpdateCommand.Parameters.Add("@IdArticle",		SqlDbType.Int,		4,	"IdArticle");
			DtAStock.UpdateCommand.Parameters.Add("@Tonnage",		SqlDbType.Decimal,	8,	"Tonnage");
			DtAStock.UpdateCommand.Parameters.Add("@Entree",		SqlDbType.Bit,		1,	"Entree");
			DtAStock.UpdateCommand.Parameters.Add("@DateStock",		SqlDbType.SmallDateTime,4,"DateStock");
			DtAStock.UpdateCommand.Parameters.Add("@Commentaire",	SqlDbType.VarChar,	250,"Commentaire");


			DtAStock.DeleteCommand				= new SqlCommand();

			DtAStock.DeleteCommand.Connection	= Connect;
			DtAStock.DeleteCommand.CommandType	= CommandType.StoredProcedure;
			DtAStock.DeleteCommand.CommandText	= "Ps_SuppStock";

			// Deletes are keyed on IdStock alone.
			DtAStock.DeleteCommand.Parameters.Add("@IdStock", SqlDbType.Int, 4, "IdStock");
		}


		/// <summary>
		///		Récupération des Stocks
		/// </summary>
		/// <returns></returns>
		public bool GetStock(int IdStock)
		{
			// Targets DsGlobal's Stock table. If no table has that name, the indexer yields null,
			// and the Clear call below fails inside the try, so the result is false.
			return GetStock(IdStock, DsGlobal.Tables["Stock"]);
		}


		/// <summary>
		///		Récupération des Stocks
		/// </summary>
		/// <returns></returns>
		public bool GetStock(int IdStock, DataTable Dt)
		{
			try
			{
				// Initialisation runs inside the try, so an error while building the adapter is
				// reported the same way as a query error.
				if (DtAStock == null) InitStock();

				bErreurEnCours = false;

				// Clearing first leaves only this query's rows in the table. If Fill then fails,
				// the table may be empty or hold only part of the result.
				Dt.Clear();
				// Zero means no filter. For example, GetStock(0) sends NULL and GetStock(12) sends
				// 12. Negative ids are sent as given.
				if (IdStock != 0) DtAStock.SelectCommand.Parameters["@IdStock"].Value	= IdStock;	else DtAStock.SelectCommand.Parameters["@IdStock"].Value = System.DBNull.Value;
				
				// Fill opens Connect if it is closed and closes it again afterwards. A connection
				// that was already open is left open.
				DtAStock.Fill(Dt);

				return true;
			}
			catch(System.Exception er)
			{
				// Keeps the full exception text, stack trace included, so the caller can read it
				// after a false return.
				sTextErreurEnCours	= er.ToString();
				bErreurEnCours		= true;
				return false;
			}
			finally
			{
				// Runs on success and on failure alike, so it names the last method entered,
				// whether or not it failed.
				sProcedureEnCours = "GetStock(DataTable Dt)";
			}
		}
		




		/// <summary>
		///		Mise à jour de la table Stock
		/// </summary>
		/// <returns></returns>
		public bool MAJStock()
		{
			// Saves DsGlobal's Stock table. Several Get methods below fill that same table from
			// other procedures, so rows loaded by them and then edited or deleted are written back
			// through Ps_ModifStock or Ps_SuppStock.
			return MAJStock(DsGlobal.Tables["Stock"]);
		}


		/// <summary>
		///		Mise à jour de la table Stock
		/// </summary>
		/// <returns></returns>
		public bool MAJStock(DataTable Dt)
		{
			try
			{
				if (DtAStock == null) InitStock();

				bErreurEnCours = false;

				// Update makes one procedure call per Added, Modified or Deleted row. Rows loaded
				// by Fill start Unchanged and are skipped. A failing row stops the remaining rows,
				// while rows already sent stay saved.
				DtAStock.Update(Dt);
				
				return true;
			}
			catch(System.Exception er)
			{
				sTextErreurEnCours	= er.ToString();
				bErreurEnCours		= true;
				return false;
			}

			finally
			{
				sProcedureEnCours = "MAJStock(DataTable Dt)";
			}
		}

	#endregion


	#region Methods pour la gestion des Va de Stock


		/// <summary>
		/// Builds a select-only adapter: with no insert, update or delete command, rows filled
		/// through it cannot be saved by this adapter.
		/// </summary>
		private void InitStockValeur() 
		{
			DtAStockValeur					= new SqlDataAdapter();

			DtAStockValeur.SelectCommand				= new SqlCommand();

			DtAStockValeur.SelectCommand.Connection		= Connect;
			DtAStockValeur.SelectCommand.CommandType	= CommandType.StoredProcedure;
			DtAStockValeur.SelectCommand.CommandText	= "Ps_GetStockValeur";

			DtAStockValeur.SelectCommand.Parameters.Add("@IdSociete",		SqlDbType.Int,			4	);
			DtAStockValeur.SelectCommand.Parameters.Add("@IdArticle",		SqlDbType.Int,			4	);
			// SQL Server rejects a date outside the smalldatetime range, and that rejection
			// surfaces as a false return.
			DtAStockValeur.SelectCommand.Parameters.Add("@DateDebut",		SqlDbType.SmallDateTime				);
			DtAStockValeur.SelectCommand.Parameters.Add("@DateFin",			SqlDbType.SmallDateTime				);

		}





		/// <summary>
		///		Récupération des Va Stocks
		/// </summary>
		/// <returns></returns>
		public bool GetStockValeur(int IdArticle, DateTime DateDebut, DateTime DateFin)
		{
			return GetStockValeur(IdArticle, DateDebut, DateFin, DsGlobal.Tables["StockValeur"]);
		}


		/// <summary>
		///		Récupération des Va Stocks
		/// </summary>
		/// <returns></returns>
		public bool GetStockValeur(int IdArticle, DateTime DateDebut, DateTime DateFin, DataTable Dt)
		{
			// No IdSociete argument is given here, so the instance's IdSociete value supplies the
			// company filter.
			return GetStockValeur(IdArticle, DateDebut, DateFin, IdSociete, Dt);
		}

		/// <summary>
		///		Récupération des Va Stocks
		/// </summary>
		/// <returns></returns>
		public bool GetStockValeur(int IdArticle, DateTime DateDebut, DateTime DateFin, int IdSociete)
		{
			// Overload resolution picks this method when the fourth argument is an int, and the
			// one above when it is a DataTable.
			return GetStockValeur(IdArticle, DateDebut, DateFin, IdSociete, DsGlobal.Tables["StockValeur"]);
		}


		/// <summary>
		///		Récupération des Va Stocks
		/// </summary>
		/// <returns></returns>
		public bool GetStockValeur(int IdArticle, DateTime DateDebut, DateTime DateFin, int IdSociete, DataTable Dt)
		{
			try
			{
				if (DtAStockValeur == null) InitStockValeur();

				bErreurEnCours = false;

				Dt.Clear();
				// Ids here are tested with > 0, so any zero or negative id becomes DBNull. For
				// example, IdArticle -3 sends NULL.
				if (IdArticle > 0)		DtAStockValeur.SelectCommand.Parameters["@IdArticle"].Value		= IdArticle;	else DtAStockValeur.SelectCommand.Parameters["@IdArticle"].Value		= System.DBNull.Value;
				if (IdSociete > 0)		DtAStockValeur.SelectCommand.Parameters["@IdSociete"].Value		= IdSociete;	else DtAStockValeur.SelectCommand.Parameters["@IdSociete"].Value		= System.DBNull.Value;
				// DateTime.MinValue leaves that bound open: passing it for DateDebut sends NULL
				// for @DateDebut. All four parameters are reassigned on every call.
				if (DateDebut != DateTime.MinValue) DtAStockValeur.SelectCommand.Parameters["@DateDebut"].Value	= DateDebut;	else DtAStockValeur.SelectCommand.Parameters["@DateDebut"].Value		= System.DBNull.Value;
				if (DateFin	  != DateTime.MinValue) DtAStockValeur.SelectCommand.Parameters["@DateFin"].Value	= DateFin;		else DtAStockValeur.SelectCommand.Parameters["@DateFin"].Value	= System.DBNull.Value;
				
				DtAStockValeur.Fill(Dt);

				return true;
			}
			catch(System.Exception er)
			{
				sTextErreurEnCours	= er.ToString();
				bErreurEnCours		= true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetStockValeur(int IdArticle, DateTime DateDebut, DateTime DateFin, int IdSociete, DataTable Dt)";
			}
		}
	#endregion







	#region Methods pour la gestion des Stocks
		/// <summary>
		/// Builds the adapter for Ps_GetStockAvLivraison, which GetStock(int, int) uses to fill a
		/// table.
		/// </summary>
		private void InitStockPrLiv() 
		{
			DtAStockPrLiv					= new SqlDataAdapter();

			DtAStockPrLiv.SelectCommand					= new SqlCommand();

			DtAStockPrLiv.SelectCommand.Connection		= Connect;
			DtAStockPrLiv.SelectCommand.CommandType		= CommandType.StoredProcedure;
			DtAStockPrLiv.SelectCommand.CommandText		= "Ps_GetStockAvLivraison";

			DtAStockPrLiv.SelectCommand.Parameters.Add("@IdLivraison",		SqlDbType.Int,	4);
			DtAStockPrLiv.SelectCommand.Parameters.Add("@IdQualification",	SqlDbType.Int,	4);
		}





		/// <summary>
		///		Récupération des Stocks
		/// </summary>
		/// <returns></returns>
		public bool GetStock(int IdLivraison, int IdQualification)
		{
			// Two int arguments select this overload, while a single id goes to the Ps_GetStock
			// lookup. Both fill DsGlobal's Stock table, replacing each other's rows.
			return GetStock(IdLivraison, IdQualification, DsGlobal.Tables["Stock"]);
		}


		/// <summary>
		///		Récupération des Stocks
		/// </summary>
		/// <returns></returns>
		public bool GetStock(int IdLivraison, int IdQualification, DataTable Dt)
		{
			try
			{
				if (DtAStockPrLiv == null) InitStockPrLiv();

				bErreurEnCours = false;

				Dt.Clear();
				// A zero for either id sends NULL. Both values are reassigned on every call, so
				// nothing from a previous call carries over.
				if (IdLivraison != 0)		DtAStockPrLiv.SelectCommand.Parameters["@IdLivraison"].Value	= IdLivraison;		else DtAStockPrLiv.SelectCommand.Parameters["@IdLivraison"].Value		= System.DBNull.Value;
				if (IdQualification != 0)	DtAStockPrLiv.SelectCommand.Parameters["@IdQualification"].Value= IdQualification;	else DtAStockPrLiv.SelectCommand.Parameters["@IdQualification"].Value	= System.DBNull.Value;
				
				DtAStockPrLiv.Fill(Dt);

				return true;
			}
			catch(System.Exception er)
			{
				sTextErreurEnCours	= er.ToString();
				bErreurEnCours		= true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetStock(DataTable Dt)";
			}
		}
		









		/// <summary>
		/// Builds the adapter for Ps_GetStockAvInventaire, which has a single id parameter.
		/// </summary>
		private void InitStockPrInv() 
		{
			DtAStockPrInv					= new SqlDataAdapter();

			DtAStockPrInv.SelectCommand					= new SqlCommand();

			DtAStockPrInv.SelectCommand.Connection		= Connect;
			DtAStockPrInv.SelectCommand.CommandType		= CommandType.StoredProcedure;
			DtAStockPrInv.SelectCommand.CommandText		= "Ps_GetStockAvInventaire";

			DtAStockPrInv.SelectCommand.Parameters.Add("@IdInventaire",		SqlDbType.Int,	4);
		}


		/// <summary>
		///		Récupération des Stocks
		/// </summary>
		/// <returns></returns>
		public bool GetStockAvInventaire(int IdInventaire)
		{
			// Also fills DsGlobal's Stock table, so it replaces whatever another Stock query
			// loaded there.
			return GetStockAvInventaire(IdInventaire, DsGlobal.Tables["Stock"]);
		}


		/// <summary>
		///		Récupération des Stocks
		/// </summary>
		/// <returns></returns>
		public bool GetStockAvInventaire(int IdInventaire, DataTable Dt)
		{
			try
			{
				if (DtAStockPrInv == null) InitStockPrInv();

				bErreurEnCours = false;

				Dt.Clear();
				// An IdInventaire of 0 sends NULL, and any other value, negative included, is sent
				// as given.
				if (IdInventaire != 0)		DtAStockPrInv.SelectCommand.Parameters["@IdInventaire"].Value	= IdInventaire;		else DtAStockPrInv.SelectCommand.Parameters["@IdInventaire"].Value		= System.DBNull.Value;
				
				DtAStockPrInv.Fill(Dt);

				return true;
			}
			catch(System.Exception er)
			{
				sTextErreurEnCours	= er.ToString();
				bErreurEnCours		= true;
				return false;
			}

			finally
			{
				sProcedureEnCours = "GetStockAvInventaire(int IdInventaire, DataTable Dt))";
			}
		}





		/// <summary>
		/// Builds the adapter for Ps_GetStockAvProduction, which takes three independent id
		/// filters.
		/// </summary>
		private void InitStockPrProd() 
		{
			DtAStockPrProd					= new SqlDataAdapter();

			DtAStockPrProd.SelectCommand					= new SqlCommand();

			DtAStockPrProd.SelectCommand.Connection		= Connect;
			DtAStockPrProd.SelectCommand.CommandType		= CommandType.StoredProcedure;
			DtAStockPrProd.SelectCommand.CommandText		= "Ps_GetStockAvProduction";

			DtAStockPrProd.SelectCommand.Parameters.Add("@IdProduction",		SqlDbType.Int,	4);
			DtAStockPrProd.SelectCommand.Parameters.Add("@IdProductionDetail",		SqlDbType.Int,	4);
			DtAStockPrProd.SelectCommand.Parameters.Add("@IdProdEntrant",		SqlDbType.Int,	4);
		}


		/// <summary>
		///		Récupération des Stocks
		/// </summary>
		/// <returns></returns>
		public bool GetStockAvProd(int IdProduction, int IdProductionDetail, int IdProdEntrant)
		{
			// Fills DsGlobal's Stock table, like the other Stock lookups in this file.
			return GetStockAvProd(IdProduction, IdProductionDetail, IdProdEntrant, DsGlobal.Tables["Stock"]);
		}


		/// <summary>
		///		Récupération des Stocks
		/// </summary>
		/// <returns></returns>
		public bool GetStockAvProd(int IdProduction, int IdProductionDetail, int IdProdEntrant, DataTable Dt)
		{
			try
			{
				if (DtAStockPrProd == null) InitStockPrProd();

				bErreurEnCours = false;

				Dt.Clear();
				// Each of the three ids is mapped separately, so any mix can be sent. For example,
				// (5, 0, 0) sends 5, NULL and NULL.
				if (IdProduction != 0)		DtAStockPrProd.SelectCommand.Parameters["@IdProduction"].Value	= IdProduction;		else DtAStockPrProd.SelectCommand.Parameters["@IdProduction"].Value		= System.DBNull.Value;
				if (IdProductionDetail != 0)DtAStockPrProd.SelectCommand.Parameters["@IdProductionDetail"].Value	= IdProductionDetail;	else DtAStockPrProd.SelectCommand.Parameters["@IdProductionDetail"].Value		= System.DBNull.Value;
				if (IdProdEntrant != 0)		DtAStockPrProd.SelectCommand.Parameters["@IdProdEntrant"].Value	= IdProdEntrant;	else DtAStockPrProd.SelectCommand.Parameters["@IdProdEntrant"].Value		= System.DBNull.Value;
				
				DtAStockPrProd.Fill(Dt);

				return true;
			}
			catch(System.Exception er)
			{
				sTextErreurEnCours	= er.ToString();
				bErreurEnCours		= true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetStockAvProd(int IdProduction, int IdProductionDetail, DataTable Dt)";
			}
		}









		/// <summary>
		/// Builds the adapter for Ps_GetStockAvConteneur, which takes one id parameter.
		/// </summary>
		private void InitStockAvCont() 
		{
			DtAStockAvCont					= new SqlDataAdapter();

			DtAStockAvCont.SelectCommand				= new SqlCommand();

			DtAStockAvCont.SelectCommand.Connection		= Connect;
			DtAStockAvCont.SelectCommand.CommandType	= CommandType.StoredProcedure;
			DtAStockAvCont.SelectCommand.CommandText	= "Ps_GetStockAvConteneur";

			DtAStockAvCont.SelectCommand.Parameters.Add("@IdConteneur",		SqlDbType.Int,	4);
		}



		/// <summary>
		///		Récupération des Stocks
		/// </summary>
		/// <returns></returns>
		public bool GetStockAvCont(int IdConteneur)
		{
			// Shares DsGlobal's Stock table with the other Stock lookups, so each call replaces
			// the previous rows.
			return GetStockAvCont(IdConteneur, DsGlobal.Tables["Stock"]);
		}


		/// <summary>
		///		Récupération des Stocks
		/// </summary>
		/// <returns></returns>
		public bool GetStockAvCont(int IdConteneur, DataTable Dt)
		{
			try
			{
				if (DtAStockAvCont == null) InitStockAvCont();

				bErreurEnCours = false;

				Dt.Clear();
				// An IdConteneur of 0 sends NULL, and any non-zero value is sent as given.
				if (IdConteneur != 0)		DtAStockAvCont.SelectCommand.Parameters["@IdConteneur"].Value	= IdConteneur;		else DtAStockAvCont.SelectCommand.Parameters["@IdConteneur"].Value		= System.DBNull.Value;
				
				DtAStockAvCont.Fill(Dt);

				return true;
			}
			catch(System.Exception er)
			{
				sTextErreurEnCours	= er.ToString();
				bErreurEnCours		= true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetStockAvCont(int IdConteneur, DataTable Dt)";
			}
		}
	#endregion






	#region Methods pour la gestion des Stocks
		private void InitStockRech() 
		{
			DtAStockRech					= new SqlDataAdapter();

			DtAStockRech.SelectCommand					= new SqlCommand();

			DtAStockRech.SelectCommand.Connection		= Connect;
			DtAStockRech.SelectCommand.CommandType		= CommandType.StoredProcedure;
			DtAStockRech.SelectCommand.CommandText		= "Ps_GetStockRech";

			DtAStockRech.SelectCommand.Parameters.Add("@IdStock",			SqlDbType.Int,	4);
			DtAStockRech.SelectCommand.Parameters.Add("@IdArticle",			SqlDbType.Int,	4);
			DtAStockRech.SelectCommand.Parameters.Add("@IdOrigineStock",	SqlDbType.Int,	4);
			DtAStockRech.SelectCommand.Parameters.Add("@Entree",			SqlDbType.Bit,	1);
			DtAStockRech.SelectCommand.Parameters.Add("@DateDeb",			SqlDbType.DateTime);
			DtAStockRech.SelectCommand.Parameters.Add("@DateFin",			SqlDbType.DateTime);
		}





		/// <summary>
		///		Récupération des Stocks
		/// </summary>
		/// <returns></returns>
		public bool GetStock(int IdArticle, int Entree, DateTime DateDebut, DateTime DateFin)
		{
			// Passes 0 as IdOrigineStock, so the origin filter is sent as NULL.
			return GetStock(0, IdArticle, Entree, DateDebut, DateFin, DsGlobal.Tables["Stock"]);
		}
		

		/// <summary>
		///		Récupération des Stocks
		/// </summary>
		/// <returns></returns>
		public bool GetStock(int IdArticle, int Entree, DateTime DateDebut, DateTime DateFin, DataTable Dt)
		{
			// Same as the overload above, but fills the caller's table instead of DsGlobal's.
			return GetStock(0, IdArticle, Entree, DateDebut, DateFin, Dt);
		}


		/// <summary>
		///		Récupération des Stocks
		/// </summary>
		/// <returns></returns>
		public bool GetStock(int IdOrigineStock, int IdArticle, int Entree, DateTime DateDebut, DateTime DateFin)
		{
			return GetStock(IdOrigineStock, IdArticle, Entree, DateDebut, DateFin, DsGlobal.Tables["Stock"]);
		}


		/// <summary>
		///		Récupération des Stocks
		/// </summary>
		/// <returns></returns>
		public bool GetStock(int IdOrigineStock, int IdArticle, int Entree, DateTime DateDebut, DateTime DateFin, DataTable Dt)
		{
			try
			{
				if (DtAStockRech == null) InitStockRech();

				bErreurEnCours = false;

				Dt.Clear();
				if (IdOrigineStock != 0)	DtAStockRech.SelectCommand.Parameters["@IdOrigineStock"].Value	= IdOrigineStock;	else DtAStockRech.SelectCommand.Parameters["@IdOrigineStock"].Value		= System.DBNull.Value;
				if (IdArticle != 0)			DtAStockRech.SelectCommand.Parameters["@IdArticle"].Value	= IdArticle;		else DtAStockRech.SelectCommand.Parameters["@IdArticle"].Value		= System.DBNull.Value;
				// Entree has three states: a negative value sends NULL, and 0 or 1 are sent as the
				// bit. For example, -1 sends NULL and 1 sends 1.
				if (Entree >= 0)			DtAStockRech.SelectCommand.Parameters["@Entree"].Value		= Entree;			else DtAStockRech.SelectCommand.Parameters["@Entree"].Value			= System.DBNull.Value;
				// DateTime.MinValue for either date sends NULL, leaving that end of the range
				// open.
				if (DateDebut != DateTime.MinValue) DtAStockRech.SelectCommand.Parameters["@DateDeb"].Value		= DateDebut;else DtAStockRech.SelectCommand.Parameters["@DateDeb"].Value = System.DBNull.Value;
				if (DateFin != DateTime.MinValue)   DtAStockRech.SelectCommand.Parameters["@DateFin"].Value		= DateFin;	else DtAStockRech.SelectCommand.Parameters["@DateFin"].Value	= System.DBNull.Value;
				
				DtAStockRech.Fill(Dt);

				return true;
			}
			catch(System.Exception er)
			{
				sTextErreurEnCours	= er.ToString();
				bErreurEnCours		= true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetStock(DataTable Dt)";
			}
		}
	#endregion




		#region Methods pour la gestion des SourceInformation
		/// <summary>
		/// Builds an adapter with no parameters, so Ps_GetSourceInformation is called without
		/// arguments.
		/// </summary>
		private void InitSourceInfo() 
		{
			DtASourceInfo										= new SqlDataAdapter();

			DtASourceInfo.SelectCommand							= new SqlCommand();

			DtASourceInfo.SelectCommand.Connection				= Connect;
			DtASourceInfo.SelectCommand.CommandType				= CommandType.StoredProcedure;
			DtASourceInfo.SelectCommand.CommandText				= "Ps_GetSourceInformation";

		}



		/// <summary>
		///		Récupération de la DtASourceInfo
		/// </summary>
		/// <returns></returns>
		public bool GetSourceInformation()
		{
			// Targets DsGlobal's SourceInformation table. A missing table makes the call below
			// return false.
			return GetSourceInformation(DsGlobal.Tables["SourceInformation"]);
		}



		/// <summary>
		///		Récupération de la DtASourceInfo
		/// </summary>
		/// <returns></returns>
		public bool GetSourceInformation(DataTable Dt)
		{
			try
			{
				if (DtASourceInfo == null) InitSourceInfo();

				bErreurEnCours = false;

				// The table is cleared before the fill, so a repeat call does not add to rows
				// already loaded.
				Dt.Clear();
				
				DtASourceInfo.Fill(Dt);

				return true;
			}
			catch(System.Exception er)
			{
				sTextErreurEnCours	= er.ToString();
				bErreurEnCours		= true;
				return false;
			}

			finally
			{
				sProcedureEnCours = "GetSourceInformation(DataTable Dt)";
			}
		}
		#endregion

		#region Methods pour la gestion des Tarif
		/// <summary>
		/// Price rows are keyed on the pair IdClient and IdArticle: the update and delete
		/// procedures both take that pair, and neither carries a separate row id.
		/// </summary>
		private void InitTarif() 
		{
			DtATarif										= new SqlDataAdapter();

			DtATarif.SelectCommand							= new SqlCommand();

			DtATarif.SelectCommand.Connection				= Connect;
			DtATarif.SelectCommand.CommandType				= CommandType.StoredProcedure;
			DtATarif.SelectCommand.CommandText				= "Ps_GetTarif";

			DtATarif.SelectCommand.Parameters.Add("@IdClient",			SqlDbType.Int,	4	);
			DtATarif.SelectCommand.Parameters.Add("@IdArticle",			SqlDbType.Int,	4	);


			DtATarif.InsertCommand							= new SqlCommand();

			DtATarif.InsertCommand.Connection				= Connect;
			DtATarif.InsertCommand.CommandType				= CommandType.StoredProcedure;
			DtATarif.InsertCommand.CommandText				= "Ps_AddTarif";

			DtATarif.InsertCommand.Parameters.Add("@IdClient",					SqlDbType.Int,	4,	"IdClient"				);
			DtATarif.InsertCommand.Parameters.Add("@IdArticle",					SqlDbType.Int,	4,	"IdArticle"				);
			DtATarif.InsertCommand.Parameters.Add("@IdTVA",						SqlDbType.Int,	4,	"IdTVA"					);
			DtATarif.InsertCommand.Parameters.Add("@IdElementFac",				SqlDbType.Int,	4,	"IdElementFac"			);
			DtATarif.InsertCommand.Parameters.Add("@IdTypePrix",				SqlDbType.Int,	4,	"IdTypePrix"			);
			DtATarif.InsertCommand.Parameters.Add("@IdCompteComptable",			SqlDbType.Int,	4,	"IdCompteComptable"		);
			DtATarif.InsertCommand.Parameters.Add("@IdCompteAnalytique",		SqlDbType.Int,	4,	"IdCompteAnalytique"	);
			// Prix is sent as money and Remise as decimal, each read from the column of the same
			// name.
			DtATarif.InsertCommand.Parameters.Add("@Prix",						SqlDbType.Money,8,	"Prix"					);
			DtATarif.InsertCommand.Parameters.Add("@Remise",					SqlDbType.Decimal,8,"Remise"				);
			DtATarif.InsertCommand.Parameters.Add("@Commentaire",				SqlDbType.VarChar,255,"Commentaire"			);

			DtATarif.UpdateCommand							= new SqlCommand();

			DtATarif.UpdateCommand.Connection				= Connect;
			DtATarif.UpdateCommand.CommandType				= CommandType.StoredProcedure;
			DtATarif.UpdateCommand.CommandText				= "Ps_ModifTarif";

			DtATarif.UpdateCommand.Parameters.Add("@IdClient",					SqlDbType.Int,	4,	"IdClient"			);
			DtATarif.UpdateCommand.Parameters.Add("@IdArticle",					SqlDbType.Int,	4,	"IdArticle"			);
			DtATarif.UpdateCommand.Parameters.Add("@IdTVA",						SqlDbType.Int,	4,	"IdTVA"				);
			DtATarif.UpdateCommand.Parameters.Add("@IdElementFac",				SqlDbType.Int,	4,	"IdElementFac"		);
			DtATarif.UpdateCommand.Parameters.Add("@IdTypePrix",				SqlDbType.Int,	4,	"IdTypePrix"		);
			DtATarif.UpdateCommand.Parameters.Add("@IdCompteComptable",			SqlDbType.Int,	4,	"IdCompteComptable"	);
			DtATarif.UpdateCommand.Parameters.Add("@IdCompteAnalytique",		SqlDbType.Int,	4,	"IdCompteAnalytique"	);
			DtATarif.UpdateCommand.Parameters.Add("@Prix",						SqlDbType.Money,8,	"Prix"				);
			DtATarif.UpdateCommand.Parameters.Add("@Remise",					SqlDbType.Decimal,8,"Remise"			);
			DtATarif.UpdateCommand.Parameters.Add("@Commentaire",				SqlDbType.VarChar,255,"Commentaire"			);

			DtATarif.DeleteCommand							= new SqlCommand();

			DtATarif.DeleteCommand.Connection				= Connect;
			DtATarif.DeleteCommand.CommandType				= CommandType.StoredProcedure;
			DtATarif.DeleteCommand.CommandText				= "Ps_SuppTarif";

			DtATarif.DeleteCommand.Parameters.Add("@IdClient",			SqlDbType.Int,	4	,"IdClient"		);
			DtATarif.DeleteCommand.Parameters.Add("@IdArticle",			SqlDbType.Int,	4	,"IdArticle"	);

		}



		/// <summary>
		///		Récupération des Tarifs
		/// </summary>
		/// <returns></returns>
		public bool GetTarif(int IdClient)
		{
			// Passes IdArticle 0, which becomes NULL, so only the client filter is sent.
			return GetTarif(IdClient, 0, DsGlobal.Tables["Tarif"]);
		}


		/// <summary>
		///		Récupération des Tarifs
		/// </summary>
		/// <returns></returns>
		public bool GetTarif(int IdClient, DataTable Dt)
		{
			return GetTarif(IdClient, 0, Dt);
		}


		/// <summary>
		///		Récupération des Tarifs
		/// </summary>
		/// <returns></returns>
		public bool GetTarif(int IdClient, int IdArticle)
		{
			// Fills DsGlobal's Tarif table, which both MAJTarif overloads can later save.
			return GetTarif(IdClient, IdArticle, DsGlobal.Tables["Tarif"]);
		}


		/// <summary>
		///		Récupération des Tarifs
		/// </summary>
		/// <returns></returns>
		public bool GetTarif(int IdClient, int IdArticle, DataTable Dt)
		{
			try
			{
				if (DtATarif == null) InitTarif();

				bErreurEnCours = false;

				// Ids are tested with > 0, so a zero or negative id sends NULL. The parameters are
				// set before Clear here, and neither step depends on the other.
				if (IdClient > 0)			DtATarif.SelectCommand.Parameters["@IdClient"].Value		= IdClient;			else DtATarif.SelectCommand.Parameters["@IdClient"].Value			= System.DBNull.Value;
				if (IdArticle > 0)			DtATarif.SelectCommand.Parameters["@IdArticle"].Value		= IdArticle;		else DtATarif.SelectCommand.Parameters["@IdArticle"].Value			= System.DBNull.Value;

				Dt.Clear();
				
				DtATarif.Fill(Dt);

				return true;
			}
			catch(System.Exception er)
			{
				sTextErreurEnCours	= er.ToString();
				bErreurEnCours		= true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetTarif(int IdClient, int IdArticle, DataTable Dt)";
			}
		}




		/// <summary>
		///		Mise à jour de la table Tarifs
		/// </summary>
		/// <returns></returns>
		public bool MAJTarif()
		{
			try
			{
				if (DtATarif == null) InitTarif();

				bErreurEnCours = false;

				// Update(DataSet, string) resolves "Tarif" through the adapter's table mappings to
				// DsGlobal's table of that name. If that table is missing, it throws and the
				// method returns false.
				DtATarif.Update(DsGlobal, "Tarif");
				
				return true;
			}
			catch(System.Exception er)
			{
				sTextErreurEnCours	= er.ToString();
				bErreurEnCours		= true;
				return false;
			}

			finally
			{
				sProcedureEnCours = "MAJTarif()";
			}
		}


		/// <summary>
		///		Mise à jour de la table Tarifs
		/// </summary>
		/// <returns></returns>
		public bool MAJTarif(DataTable Dt)
		{
			try
			{
				if (DtATarif == null) InitTarif();

				bErreurEnCours = false;

				// Saves row by row, as MAJStock does: only Added, Modified and Deleted rows are
				// sent, to Ps_AddTarif, Ps_ModifTarif or Ps_SuppTarif.
				DtATarif.Update(Dt);
				
				return true;
			}

			catch(System.Exception er)
			{
				sTextErreurEnCours	= er.ToString();
				bErreurEnCours		= true;
				return false;
			}

			finally
			{
				sProcedureEnCours = "MAJTarif(DataTable Dt)";
			}
		}

		#endregion




	}
}
