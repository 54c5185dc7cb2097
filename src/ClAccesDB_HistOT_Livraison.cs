/*
 * Loads and saves transport order history, inventories, inventory searches, inventory lines, the
 * police register and deliveries through stored procedures. Each of these six groups has its own
 * SqlDataAdapter, which an Init method creates on first use. Get methods copy their filter
 * arguments into the adapter's select parameters, turn ids of zero or less (and, in most searches,
 * DateTime.MinValue) into NULL, and then fill either the caller's DataTable or the matching table
 * of DsGlobal. MAJ methods push pending row changes back with Update. Every terminal method clears
 * bErreurEnCours before working, stores the exception text and returns false on failure, and
 * always writes a label to sProcedureEnCours, so callers check the bool and then read these
 * fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccesDBWeldefen
{

	public partial class ClAccesDB
	{
//---------------------------------------------------------------------------------7°) HistoriqueOrdreTransport

		private void InitHistOT()
		{
			// The adapter is built once and kept in a field. Later calls reuse it and its
			// commands, so parameter values set by one call stay on the command until the next
			// call overwrites them.
			DtAHistOT = new System.Data.SqlClient.SqlDataAdapter();
			DtAHistOT.SelectCommand = new System.Data.SqlClient.SqlCommand();
			// Every command uses the class's Connect connection. Fill and Update open it if it is
			// closed and close it again afterwards, but leave an already open connection open.
			DtAHistOT.SelectCommand.Connection = Connect;
			DtAHistOT.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAHistOT.SelectCommand.CommandText = "Ps_GetHistoriqueOrdreTransport";
			// Select parameters have no source column; GetHistOrdreTransport sets their values by
			// hand before each Fill.
			DtAHistOT.SelectCommand.Parameters.Add("@IdOT", System.Data.SqlDbType.Int, 4);
			DtAHistOT.SelectCommand.Parameters.Add("@DateDeb", System.Data.SqlDbType.DateTime, 8);
			DtAHistOT.SelectCommand.Parameters.Add("@DateFin", System.Data.SqlDbType.DateTime, 8);

			// Only an insert command is defined, so only added rows can be saved. A modified or
			// deleted row makes Update throw for lack of an update or delete command, and
			// MAJHistOrdreTransport then returns false.
			DtAHistOT.InsertCommand = new System.Data.SqlClient.SqlCommand();
			DtAHistOT.InsertCommand.Connection = Connect;
			DtAHistOT.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAHistOT.InsertCommand.CommandText = "Ps_AddHistoriqueOrdreTransport";
			// The fourth argument names the DataTable column whose current value Update copies
			// into this parameter for each added row.
			DtAHistOT.InsertCommand.Parameters.Add("@IdOT", System.Data.SqlDbType.Int, 4, "IdOT");
			DtAHistOT.InsertCommand.Parameters.Add("@IdCodeAction", System.Data.SqlDbType.Int, 4, "IdCodeAction");
			DtAHistOT.InsertCommand.Parameters.Add("@IdUtilisateur", System.Data.SqlDbType.Int, 4, "IdUtilisateur");
			// VarChar sizes cap what is sent: a 60-character Libelle goes out as its first 50
			// characters, and Commentaire is cut at 255.
			DtAHistOT.InsertCommand.Parameters.Add("@Libelle", System.Data.SqlDbType.VarChar, 50, "Libelle");
			DtAHistOT.InsertCommand.Parameters.Add("@Commentaire", System.Data.SqlDbType.VarChar, 255, "Commentaire");
		}

		/// <summary>
		/// Targets the HistoriqueOrdreTransport table of DsGlobal. If that table is absent, the
		/// lookup yields null, Dt.Clear throws, and the call returns false.
		/// </summary>
		public bool GetHistOrdreTransport(int IdOT, DateTime DateDeb, DateTime DateFin)
		{
			return GetHistOrdreTransport(IdOT, DateDeb, DateFin, DsGlobal.Tables["HistoriqueOrdreTransport"]);
		}

		public bool GetHistOrdreTransport(int IdOT, DateTime DateDeb, DateTime DateFin, DataTable Dt)
		{
			try 
			{
				// The adapter exists only after the first Get or MAJ for this group, and either
				// path can create it.
				if(DtAHistOT == null)
					InitHistOT();

				// An id of zero or less sends NULL instead of a value: IdOT = 0 puts DBNull.Value
				// in @IdOT, while IdOT = 15 sends 15.
				if(IdOT > 0)
					DtAHistOT.SelectCommand.Parameters["@IdOT"].Value = IdOT;
				else
					DtAHistOT.SelectCommand.Parameters["@IdOT"].Value = DBNull.Value;
				// Unlike the other searches here, both dates are always sent as given. A date
				// outside the SQL datetime range, such as DateTime.MinValue, makes Fill throw, and
				// the method returns false.
				DtAHistOT.SelectCommand.Parameters["@DateDeb"].Value = DateDeb;
				DtAHistOT.SelectCommand.Parameters["@DateFin"].Value = DateFin;

				// Resetting the flag before the work means a success leaves no stale error from an
				// earlier call.
				bErreurEnCours = false;
				// Clearing first makes the table hold only this result. Without it, Fill would add
				// to the rows already there, or merge with them by primary key.
				Dt.Clear();
				DtAHistOT.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				// The full exception text, stack trace included, is kept for the caller, because
				// the method itself reports only true or false.
				sTextErreurEnCours = e.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally 
			{
				// This runs on success and failure alike, so after any call the field names the
				// last terminal method reached.
				sProcedureEnCours = "GetHistOrdreTransport(int IdOT, DateTime DateDeb, DateTime DateFin, DataTable Dt)";
			}
		}

		public bool MAJHistOrdreTransport()
		{
			// Saves the pending changes of the shared DsGlobal table.
			return this.MAJHistOrdreTransport(DsGlobal.Tables["HistoriqueOrdreTransport"]);
		}

		public bool MAJHistOrdreTransport(DataTable Dt)
		{
			try 
			{
				// A MAJ call may be the first use of this group, so it creates the adapter too.
				if(DtAHistOT == null)
					InitHistOT();

				bErreurEnCours = false;
				// Update makes one stored-procedure call per added row and skips unchanged rows.
				// It stops by throwing at the first failing row, and rows sent before that stay
				// saved in the database.
				DtAHistOT.Update(Dt);
				return true;
			} 
			catch(Exception e)
			{
				sTextErreurEnCours = e.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJHistOrdreTransport(DataTable Dt)";
			}
		}

//---------------------------------------------------------------------------------8°) INVENTAIRE
		private void InitInventaire()
		{
			// Inventory headers get select, insert, update and delete commands, so MAJInventaire
			// can save added, modified and deleted rows.
			DtAInventaire = new System.Data.SqlClient.SqlDataAdapter();
			DtAInventaire.SelectCommand = new System.Data.SqlClient.SqlCommand();
			DtAInventaire.SelectCommand.Connection = Connect;
			DtAInventaire.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAInventaire.SelectCommand.CommandText = "Ps_GetInventaire";
			DtAInventaire.SelectCommand.Parameters.Add("@IdInventaire", System.Data.SqlDbType.Int, 4);

			DtAInventaire.InsertCommand = new System.Data.SqlClient.SqlCommand();
			DtAInventaire.InsertCommand.Connection = Connect;
			DtAInventaire.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAInventaire.InsertCommand.CommandText = "Ps_AddInventaire";
			DtAInventaire.InsertCommand.Parameters.Add("@IdSociete", System.Data.SqlDbType.Int, 4, "IdSociete");
			// SmallDateTime keeps only minutes and has a narrower range than DateTime, so a date
			// outside its range makes the save throw.
			DtAInventaire.InsertCommand.Parameters.Add("@DateInventaire", System.Data.SqlDbType.SmallDateTime, 4, "DateInventaire");
			DtAInventaire.InsertCommand.Parameters.Add("@Commentaire", System.Data.SqlDbType.VarChar, 300, "Commentaire");

			DtAInventaire.UpdateCommand = new System.Data.SqlClient.SqlCommand();
			DtAInventaire.UpdateCommand.Connection = Connect;
			DtAInventaire.UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAInventaire.UpdateCommand.CommandText = "Ps_ModifInventaire";
			// The update keys on IdInventaire and sends only the date and comment, so a changed
			// IdSociete on an existing row is not written.
			DtAInventaire.UpdateCommand.Parameters.Add("@IdInventaire", System.Data.SqlDbType.Int, 4, "IdInventaire");
			DtAInventaire.UpdateCommand.Parameters.Add("@DateInventaire", System.Data.SqlDbType.SmallDateTime, 4, "DateInventaire");
			DtAInventaire.UpdateCommand.Parameters.Add("@Commentaire", System.Data.SqlDbType.VarChar, 300, "Commentaire");

			DtAInventaire.DeleteCommand = new System.Data.SqlClient.SqlCommand();
			DtAInventaire.DeleteCommand.Connection = Connect;
			DtAInventaire.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAInventaire.DeleteCommand.CommandText = "Ps_SuppInventaire";
			// A deleted row sends only its key.
			DtAInventaire.DeleteCommand.Parameters.Add("@IdInventaire", System.Data.SqlDbType.Int, 4, "IdInventaire");
		}

		public bool GetInventaire()
		{
			return GetInventaire(DsGlobal.Tables["Inventaire"]);
		}

		public bool GetInventaire(DataTable Dt)
		{
			// Passes 0 as the id, which the main overload turns into NULL for @IdInventaire.
			return GetInventaire( 0, Dt);
		}

		public bool GetInventaire(int IdInventaire)
		{
			return GetInventaire(IdInventaire, DsGlobal.Tables["Inventaire"]);
		}

		public bool GetInventaire(int IdInventaire, DataTable Dt)
		{
			try 
			{
				if(DtAInventaire == null)
					InitInventaire();

				bErreurEnCours = false;
				// The table is cleared before the parameters are set, so the old rows are gone
				// even if the fill then fails.
				Dt.Clear();

				// Zero or a negative id sends NULL; a positive id such as 12 is sent as is.
				if(IdInventaire > 0)
					DtAInventaire.SelectCommand.Parameters["@IdInventaire"].Value = IdInventaire;
				else
					DtAInventaire.SelectCommand.Parameters["@IdInventaire"].Value = DBNull.Value;
				DtAInventaire.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours = e.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally 
			{
				sProcedureEnCours = "GetInventaire(int IdInventaire, DataTable Dt)";
			}
		}

		public bool MAJInventaire()
		{
			return this.MAJInventaire(DsGlobal.Tables["Inventaire"]);
		}

		public bool MAJInventaire(DataTable Dt)
		{
			try 
			{
				if(DtAInventaire == null)
					InitInventaire();

				bErreurEnCours = false;
				// Each added, modified or deleted row goes through its matching command, in the
				// table's row order.
				DtAInventaire.Update(Dt);
				return true;
			} 
			catch(Exception e)
			{
				sTextErreurEnCours = e.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJInventaire(DataTable Dt)";
			}
		}

//---------------------------------------------------------------------------------9°) INVENTAIRE RECH

		private void InitInventaireRech()
		{
			// This adapter has only a select command, which searches inventories by date range.
			DtAInventaireRech = new System.Data.SqlClient.SqlDataAdapter();
			DtAInventaireRech.SelectCommand = new System.Data.SqlClient.SqlCommand();
			DtAInventaireRech.SelectCommand.Connection = Connect;
			DtAInventaireRech.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAInventaireRech.SelectCommand.CommandText = "Ps_GetInventaireRech";
			DtAInventaireRech.SelectCommand.Parameters.Add("@DateDeb", System.Data.SqlDbType.SmallDateTime, 4);
			DtAInventaireRech.SelectCommand.Parameters.Add("@DateFin", System.Data.SqlDbType.SmallDateTime, 4);
		}

		/// <summary>
		/// Fills the same Inventaire table of DsGlobal as the id overloads, so a date search
		/// replaces any list loaded by id.
		/// </summary>
		public bool GetInventaire(DateTime DateDeb, DateTime DateFin)
		{
			return GetInventaire(DateDeb, DateFin, DsGlobal.Tables["Inventaire"]);
		}

		public bool GetInventaire(DateTime DateDeb, DateTime DateFin, DataTable Dt)
		{
			try 
			{
				if(DtAInventaireRech == null)
					InitInventaireRech();

				bErreurEnCours = false;
				Dt.Clear();

				// DateTime.MinValue, the default of a DateTime, means no lower bound and sends
				// NULL. Any later date is sent as is, and it must fit the SmallDateTime range or
				// Fill throws.
				if(DateDeb > DateTime.MinValue)
					DtAInventaireRech.SelectCommand.Parameters["@DateDeb"].Value = DateDeb;
				else
					DtAInventaireRech.SelectCommand.Parameters["@DateDeb"].Value = DBNull.Value;

				// The end bound follows the same rule on its own, so either bound can be left open
				// without the other.
				if(DateFin > DateTime.MinValue)
					DtAInventaireRech.SelectCommand.Parameters["@DateFin"].Value = DateFin;
				else
					DtAInventaireRech.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;

				DtAInventaireRech.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours = e.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally 
			{
				sProcedureEnCours = "GetInventaire(DateTime DateDeb, DateTime DateFin, DataTable Dt)";
			}
		}

//---------------------------------------------------------------------------------10°) INVENTAIRE_DETAIL
		private void InitInventaireDetail()
		{
			// The select takes both a header id and a line id, and each can be NULL on its own.
			DtAInventaireDetail = new System.Data.SqlClient.SqlDataAdapter();
			DtAInventaireDetail.SelectCommand = new System.Data.SqlClient.SqlCommand();
			DtAInventaireDetail.SelectCommand.Connection = Connect;
			DtAInventaireDetail.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAInventaireDetail.SelectCommand.CommandText = "Ps_GetInventaireDetail";
			DtAInventaireDetail.SelectCommand.Parameters.Add("@IdInventaire", System.Data.SqlDbType.Int, 4);
			DtAInventaireDetail.SelectCommand.Parameters.Add("@IdInventaireDetail", System.Data.SqlDbType.Int, 4);

			DtAInventaireDetail.InsertCommand = new System.Data.SqlClient.SqlCommand();
			DtAInventaireDetail.InsertCommand.Connection = Connect;
			DtAInventaireDetail.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAInventaireDetail.InsertCommand.CommandText = "Ps_AddInventaireDetail";
			DtAInventaireDetail.InsertCommand.Parameters.Add("@IdInventaire", System.Data.SqlDbType.Int, 4, "IdInventaire");
			DtAInventaireDetail.InsertCommand.Parameters.Add("@IdArticle", System.Data.SqlDbType.Int, 4, "IdArticle");
			DtAInventaireDetail.InsertCommand.Parameters.Add("@IdStock", System.Data.SqlDbType.Int, 4, "IdStock");
			// Decimal parameters get a size but no precision or scale, so SqlClient derives those
			// from each value sent.
			DtAInventaireDetail.InsertCommand.Parameters.Add("@StockPhysique", System.Data.SqlDbType.Decimal, 8, "StockPhysique");
			DtAInventaireDetail.InsertCommand.Parameters.Add("@Quantite", System.Data.SqlDbType.Decimal, 8, "Quantite");
			DtAInventaireDetail.InsertCommand.Parameters.Add("@StockTheorique", System.Data.SqlDbType.Decimal, 8, "StockTheorique");

			DtAInventaireDetail.UpdateCommand = new System.Data.SqlClient.SqlCommand();
			DtAInventaireDetail.UpdateCommand.Connection = Connect;
			DtAInventaireDetail.UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAInventaireDetail.UpdateCommand.CommandText = "Ps_ModifInventaireDetail";
			// Updates key on IdInventaireDetail and do not send IdInventaire or IdArticle, so
			// moving a line to another inventory or article is not saved.
			DtAInventaireDetail.UpdateCommand.Parameters.Add("@IdInventaireDetail", System.Data.SqlDbType.Int, 4, "IdInventaireDetail");
			DtAInventaireDetail.UpdateCommand.Parameters.Add("@IdStock", System.Data.SqlDbType.Int, 4, "IdStock");
			DtAInventaireDetail.UpdateCommand.Parameters.Add("@StockPhysique", System.Data.SqlDbType.Decimal, 8, "StockPhysique");
			DtAInventaireDetail.UpdateCommand.Parameters.Add("@Quantite", System.Data.SqlDbType.Decimal, 8, "Quantite");
			DtAInventaireDetail.UpdateCommand.Parameters.Add("@StockTheorique", System.Data.SqlDbType.Decimal, 8, "StockTheorique");


			DtAInventaireDetail.DeleteCommand = new System.Data.SqlClient.SqlCommand();
			DtAInventaireDetail.DeleteCommand.Connection = Connect;
			DtAInventaireDetail.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtAInventaireDetail.DeleteCommand.CommandText = "Ps_SuppInventaireDetail";
			DtAInventaireDetail.DeleteCommand.Parameters.Add("@IdInventaireDetail", System.Data.SqlDbType.Int, 4, "IdInventaireDetail");
		}

		public bool GetInventaireDetail()
		{
			return GetInventaireDetail(DsGlobal.Tables["InventaireDetail"]);
		}

		public bool GetInventaireDetail(DataTable Dt)
		{
			// Passes 0 for the line id, and through the next overload 0 for the header id, so both
			// go out as NULL.
			return GetInventaireDetail(0, Dt);
		}

		public bool GetInventaireDetail(int IdInventaireDetail)
		{
			return GetInventaireDetail(IdInventaireDetail, DsGlobal.Tables["InventaireDetail"]);
		}

		public bool GetInventaireDetail(int IdInventaireDetail, DataTable Dt)
		{
			return GetInventaireDetail(IdInventaireDetail, 0,Dt);
		}

		/// <summary>
		/// The line id comes first and the header id second: GetInventaireDetail(0, 5) sends NULL
		/// for the line and 5 for the header.
		/// </summary>
		public bool GetInventaireDetail(int IdInventaireDetail, int IdInventaire)
		{
			return GetInventaireDetail(IdInventaireDetail, IdInventaire, DsGlobal.Tables["InventaireDetail"]);
		}

		public bool GetInventaireDetail(int IdInventaireDetail,int IdInventaire ,DataTable Dt)
		{
			try 
			{
				if(DtAInventaireDetail == null)
					InitInventaireDetail();

				bErreurEnCours = false;
				Dt.Clear();
				
				if(IdInventaireDetail > 0)
					DtAInventaireDetail.SelectCommand.Parameters["@IdInventaireDetail"].Value = IdInventaireDetail;
				else
					DtAInventaireDetail.SelectCommand.Parameters["@IdInventaireDetail"].Value = DBNull.Value;
				// The header filter uses the same rule as the line filter, so passing both
				// positive ids narrows on both.
				if(IdInventaire > 0)
					DtAInventaireDetail.SelectCommand.Parameters["@IdInventaire"].Value = IdInventaire;
				else
					DtAInventaireDetail.SelectCommand.Parameters["@IdInventaire"].Value = DBNull.Value;
				DtAInventaireDetail.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours = e.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally 
			{
				sProcedureEnCours = "GetInventaireDetail(int IdInventaireDetail, DataTable Dt)";
			}
		}

		public bool MAJInventaireDetail()
		{
			return this.MAJInventaireDetail(DsGlobal.Tables["InventaireDetail"]);
		}

		public bool MAJInventaireDetail(DataTable Dt)
		{
			try 
			{
				if(DtAInventaireDetail == null)
					InitInventaireDetail();

				bErreurEnCours = false;
				// Lines are saved independently of headers, so calling MAJInventaire and
				// MAJInventaireDetail is up to the caller.
				DtAInventaireDetail.Update(Dt);
				return true;
			} 
			catch(Exception e)
			{
				sTextErreurEnCours = e.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJInventaireDetail(DataTable Dt)";
			}
		}

//---------------------------------------------------------------------------------11°) LIVRE POLICE

		private void InitLivrePolice()
		{
			// The police register has only a select command, so there is no MAJ method for it.
			DtALivrePolice = new System.Data.SqlClient.SqlDataAdapter();
			DtALivrePolice.SelectCommand = new System.Data.SqlClient.SqlCommand();
			DtALivrePolice.SelectCommand.Connection = Connect;
			DtALivrePolice.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtALivrePolice.SelectCommand.CommandText = "Ps_GetLivrePolice";
			DtALivrePolice.SelectCommand.Parameters.Add("@IdClient", System.Data.SqlDbType.Int, 4);
			DtALivrePolice.SelectCommand.Parameters.Add("@DateDeb", System.Data.SqlDbType.SmallDateTime, 4);
			DtALivrePolice.SelectCommand.Parameters.Add("@DateFin", System.Data.SqlDbType.SmallDateTime, 4);
		}

		/// <summary>
		/// This is the only entry point for the group, and it always fills the caller's table.
		/// Passing ClearBeforeFill as false lets several calls, one per client for example, gather
		/// their rows in one table.
		/// </summary>
		public bool GetLivrePolice(int IdClient, DateTime DateDeb, DateTime DateFin, DataTable Dt, bool ClearBeforeFill)
		{
			try 
			{
				if(DtALivrePolice == null)
					InitLivrePolice();

				bErreurEnCours = false;
				if (ClearBeforeFill) Dt.Clear();
				
				// A client id of zero or less, and a MinValue date, each become NULL, so each
				// filter can be left out on its own.
				if(IdClient > 0)
					DtALivrePolice.SelectCommand.Parameters["@IdClient"].Value = IdClient;
				else
					DtALivrePolice.SelectCommand.Parameters["@IdClient"].Value = DBNull.Value;
                if (DateDeb > DateTime.MinValue)
                    DtALivrePolice.SelectCommand.Parameters["@DateDeb"].Value = DateDeb;
                else
				    DtALivrePolice.SelectCommand.Parameters["@DateDeb"].Value = DBNull.Value;
                if (DateFin > DateTime.MinValue)
                    DtALivrePolice.SelectCommand.Parameters["@DateFin"].Value = DateFin;
                else
                    DtALivrePolice.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;
				DtALivrePolice.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours = e.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally 
			{
				sProcedureEnCours = "GetLivrePolice(int IdClient, DateTime DateDeb, DateTime DateFin, DataTable Dt, bool ClearBeforeFill)";
			}
		}

//---------------------------------------------------------------------------------12°) LIVRAISON
		private void InitLivraison()
		{
			DtALivraison = new System.Data.SqlClient.SqlDataAdapter();
			DtALivraison.SelectCommand = new System.Data.SqlClient.SqlCommand();
			DtALivraison.SelectCommand.Connection = Connect;
			DtALivraison.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtALivraison.SelectCommand.CommandText = "Ps_GetLivraison";
			// There are four select filters, and the overloads below send 0, and so NULL, for any
			// filter they do not take.
			DtALivraison.SelectCommand.Parameters.Add("@IdLivraison", System.Data.SqlDbType.Int, 4);
			DtALivraison.SelectCommand.Parameters.Add("@IdFacture", System.Data.SqlDbType.Int, 4);
			DtALivraison.SelectCommand.Parameters.Add("@IdPeseeEntree", System.Data.SqlDbType.Int, 4);
			DtALivraison.SelectCommand.Parameters.Add("@IdPeseeSortie", System.Data.SqlDbType.Int, 4);


			DtALivraison.InsertCommand = new System.Data.SqlClient.SqlCommand();
			DtALivraison.InsertCommand.Connection = Connect;
			DtALivraison.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtALivraison.InsertCommand.CommandText = "Ps_AddLivraison";
			// The insert sends IdSociete and NumLivraison but not IdFacture, ExportSage or
			// DateExportSage.
			DtALivraison.InsertCommand.Parameters.Add("@IdSociete", System.Data.SqlDbType.Int, 4, "IdSociete");
			
			DtALivraison.InsertCommand.Parameters.Add("@Valide", System.Data.SqlDbType.Bit, 1, "Valide");
			DtALivraison.InsertCommand.Parameters.Add("@Recalifie", System.Data.SqlDbType.Bit, 1, "Recalifie");
			DtALivraison.InsertCommand.Parameters.Add("@Complete", System.Data.SqlDbType.Bit, 1, "Complete");

			DtALivraison.InsertCommand.Parameters.Add("@IdUtilisateur", System.Data.SqlDbType.Int, 4, "IdUtilisateur");
			DtALivraison.InsertCommand.Parameters.Add("@IdPeseeEntree", System.Data.SqlDbType.Int, 4, "IdPeseeEntree");
			DtALivraison.InsertCommand.Parameters.Add("@IdPeseeSortie", System.Data.SqlDbType.Int, 4, "IdPeseeSortie");

			DtALivraison.InsertCommand.Parameters.Add("@IdTiersPayant", System.Data.SqlDbType.Int, 4, "IdTiersPayant");
			DtALivraison.InsertCommand.Parameters.Add("@IdRevendeur", System.Data.SqlDbType.Int, 4, "IdRevendeur");
			DtALivraison.InsertCommand.Parameters.Add("@IdEtatChargement", System.Data.SqlDbType.Int, 4, "IdEtatChargement");
			DtALivraison.InsertCommand.Parameters.Add("@Commentaire", System.Data.SqlDbType.VarChar, 255, "Commentaire");
			DtALivraison.InsertCommand.Parameters.Add("@NumLivraison", System.Data.SqlDbType.VarChar, 50, "NumLivraison");
			DtALivraison.InsertCommand.Parameters.Add("@SaisiePourcentage", System.Data.SqlDbType.Bit, 1, "SaisiePourcentage");
			DtALivraison.InsertCommand.Parameters.Add("@DateLivraison", System.Data.SqlDbType.SmallDateTime, 4, "DateLivraison");

			DtALivraison.UpdateCommand = new System.Data.SqlClient.SqlCommand();
			DtALivraison.UpdateCommand.Connection = Connect;
			DtALivraison.UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtALivraison.UpdateCommand.CommandText = "Ps_ModifLivraison";
			// The update sends IdFacture and the export fields but not IdSociete or NumLivraison,
			// so changes to those two columns on an existing row are not written.
			DtALivraison.UpdateCommand.Parameters.Add("@IdLivraison", System.Data.SqlDbType.Int, 4, "IdLivraison");
			DtALivraison.UpdateCommand.Parameters.Add("@IdFacture", System.Data.SqlDbType.Int, 4, "IdFacture");
			DtALivraison.UpdateCommand.Parameters.Add("@DateLivraison", System.Data.SqlDbType.SmallDateTime, 4, "DateLivraison");
			
			DtALivraison.UpdateCommand.Parameters.Add("@Valide", System.Data.SqlDbType.Bit, 1, "Valide");
			DtALivraison.UpdateCommand.Parameters.Add("@Recalifie", System.Data.SqlDbType.Bit, 1, "Recalifie");
			DtALivraison.UpdateCommand.Parameters.Add("@Complete", System.Data.SqlDbType.Bit, 1, "Complete");

			DtALivraison.UpdateCommand.Parameters.Add("@IdUtilisateur", System.Data.SqlDbType.Int, 4, "IdUtilisateur");
			DtALivraison.UpdateCommand.Parameters.Add("@IdPeseeEntree", System.Data.SqlDbType.Int, 4, "IdPeseeEntree");
			DtALivraison.UpdateCommand.Parameters.Add("@IdPeseeSortie", System.Data.SqlDbType.Int, 4, "IdPeseeSortie");
			DtALivraison.UpdateCommand.Parameters.Add("@IdTiersPayant", System.Data.SqlDbType.Int, 4, "IdTiersPayant");
			DtALivraison.UpdateCommand.Parameters.Add("@IdRevendeur", System.Data.SqlDbType.Int, 4, "IdRevendeur");
			DtALivraison.UpdateCommand.Parameters.Add("@IdEtatChargement", System.Data.SqlDbType.Int, 4, "IdEtatChargement");
			DtALivraison.UpdateCommand.Parameters.Add("@Commentaire", System.Data.SqlDbType.VarChar, 255, "Commentaire");

			
			DtALivraison.UpdateCommand.Parameters.Add("@ExportSage", System.Data.SqlDbType.Bit, 1, "ExportSage");
			// DateExportSage is DateTime rather than SmallDateTime like DateLivraison, so it keeps
			// time finer than the minute.
			DtALivraison.UpdateCommand.Parameters.Add("@DateExportSage", System.Data.SqlDbType.DateTime, 8, "DateExportSage");
			DtALivraison.UpdateCommand.Parameters.Add("@SaisiePourcentage", System.Data.SqlDbType.Bit, 1, "SaisiePourcentage");

			DtALivraison.DeleteCommand = new System.Data.SqlClient.SqlCommand();
			DtALivraison.DeleteCommand.Connection = Connect;
			DtALivraison.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
			DtALivraison.DeleteCommand.CommandText = "Ps_SuppLivraison";
			DtALivraison.DeleteCommand.Parameters.Add("@IdLivraison", System.Data.SqlDbType.Int, 4, "IdLivraison");
		}

		public bool GetLivraison()
		{
			// Here (0, 0, table) resolves to the IdLivraison, IdFacture, DataTable overload. That
			// overload adds 0, 0 for the weighings and then true for ClearBeforeFill, so all four
			// filters are NULL and the table is cleared.
			return GetLivraison(0, 0, DsGlobal.Tables["Livraison"]);
		}

		public bool GetLivraison(DataTable Dt)
		{
			return GetLivraison(0, 0, Dt);
		}

		public bool GetLivraison(int IdLivraison)
		{
			return GetLivraison(IdLivraison, DsGlobal.Tables["Livraison"]);
		}

		public bool GetLivraison(int IdLivraison, DataTable Dt)
		{
			// Only the delivery id filters; the other three ids are 0 and become NULL.
			return GetLivraison(IdLivraison, 0, 0, 0, Dt);
		}

		public bool GetLivraison(int IdLivraison, bool ClearBeforeFill)
		{
			// Passing false loads a delivery without clearing, so ids 3 and then 7 can be loaded
			// one after the other into the same table.
			return GetLivraison(IdLivraison, DsGlobal.Tables["Livraison"], ClearBeforeFill);
		}

		public bool GetLivraison(int IdLivraison, DataTable Dt, bool ClearBeforeFill)
		{
			return GetLivraison(IdLivraison, 0, 0, 0, Dt, ClearBeforeFill);
		}


		public bool GetLivraison(int IdLivraison, int IdFacture, DataTable Dt)
		{
			return GetLivraison(IdLivraison, IdFacture, 0, 0, Dt);
		}

		public bool GetLivraison(int IdLivraison, int IdFacture, int IdPeseeEntree, int IdPeseeSortie)
		{
			return GetLivraison(IdLivraison, IdFacture, IdPeseeEntree, IdPeseeSortie, DsGlobal.Tables["Livraison"]);
		}

		public bool GetLivraison(int IdLivraison, int IdFacture, int IdPeseeEntree, int IdPeseeSortie, DataTable Dt)
		{
			// Every overload without a ClearBeforeFill argument ends here, so it clears the table.
			return GetLivraison(IdLivraison,IdFacture, IdPeseeEntree, IdPeseeSortie,Dt, true);

		}

		public bool GetLivraison(int IdLivraison, int IdFacture, int IdPeseeEntree, int IdPeseeSortie, DataTable Dt, bool ClearBeforeFill)
		{
			
			try 
			{
				if(DtALivraison == null)
					InitLivraison();

				bErreurEnCours = false;
				// When ClearBeforeFill is false, Fill adds rows. If the table has a primary key, a
				// delivery loaded twice updates its row instead of adding a second one.
				if (ClearBeforeFill)
					Dt.Clear();
				
				// Each id filter is handled on its own: zero or less sends NULL, and a positive
				// value is sent.
				if(IdLivraison > 0)
					DtALivraison.SelectCommand.Parameters["@IdLivraison"].Value = IdLivraison;
				else
					DtALivraison.SelectCommand.Parameters["@IdLivraison"].Value = DBNull.Value;
				
				if(IdFacture > 0)
					DtALivraison.SelectCommand.Parameters["@IdFacture"].Value = IdFacture;
				else
					DtALivraison.SelectCommand.Parameters["@IdFacture"].Value = DBNull.Value;
				if(IdPeseeEntree > 0)
					DtALivraison.SelectCommand.Parameters["@IdPeseeEntree"].Value = IdPeseeEntree;
				else
					DtALivraison.SelectCommand.Parameters["@IdPeseeEntree"].Value = DBNull.Value;
				if(IdPeseeSortie > 0)
					DtALivraison.SelectCommand.Parameters["@IdPeseeSortie"].Value = IdPeseeSortie;
				else
					DtALivraison.SelectCommand.Parameters["@IdPeseeSortie"].Value = DBNull.Value;

				// Because the parameter values stay on the shared command, every select parameter
				// is set above before each Fill.
				DtALivraison.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours = e.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally 
			{
				sProcedureEnCours = "GetLivraison(int IdLivraison,DataTable Dt)";
			}
		}

		public bool MAJLivraison()
		{
			try 
			{
				if(DtALivraison == null)
					InitLivraison();

				bErreurEnCours = false;
				// Unlike the other parameterless MAJ methods, this one passes DsGlobal and the
				// table name. If DsGlobal has no Livraison table, Update throws and the method
				// returns false.
				DtALivraison.Update(DsGlobal, "Livraison");
				return true;
			} 
			catch(Exception e)
			{
				sTextErreurEnCours = e.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJLivraison()";
			}
		}

		public bool MAJLivraison(DataTable Dt)
		{
			try 
			{
				if(DtALivraison == null)
					InitLivraison();

				bErreurEnCours = false;
				// The rows must carry the column names mapped by the commands, such as IdLivraison
				// and DateLivraison, or Update throws for a missing source column.
				DtALivraison.Update(Dt);
				return true;
			} 
			catch(Exception e)
			{
				sTextErreurEnCours = e.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJLivraison(DataTable Dt)";
			}
		}
	}

}
