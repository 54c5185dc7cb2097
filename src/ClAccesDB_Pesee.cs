/*
 * Moves weighing rows ("Pesee") and their per-client breakdown rows ("PeseeClient") between
 * DataTables and SQL Server stored procedures through ADO.NET data adapters. Each Init method
 * builds one adapter on the shared Connect connection and points its select, insert, update and
 * delete commands at stored procedures; the insert, update and delete parameters are bound to
 * DataTable columns of the same name. The Get and MAJ methods build their adapter the first time
 * either one needs it and reuse it afterwards: Get methods fill a table, and MAJ methods send its
 * added, modified and deleted rows back. Every public method returns true or false instead of
 * throwing. On failure the exception text goes to sTextErreurEnCours and bErreurEnCours is set,
 * and sProcedureEnCours always names the last method that ran.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace AccesDBWeldefen
{
	public partial class ClAccesDB
	{
		#region " Pesee "
		/// <summary>
		/// Builds the Pesee adapter once. GetPesee and MAJPesee call it only while DtAPesee is
		/// null, so later calls reuse these commands and their parameter collections.
		/// </summary>
		private void InitPesee()
		{
			DtAPesee = new SqlDataAdapter();

			// Create Command SELECT
			DtAPesee.SelectCommand = new SqlCommand();
			// Only Connect is ever used by this command.
			DtAPesee.SelectCommand.Connection = Connect;
			DtAPesee.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAPesee.SelectCommand.CommandText = "Ps_GetPesee";
			// This parameter has no source column, so the adapter never fills it from a row.
			// GetPesee sets its value before each Fill, and the value stays on the command until
			// the next call.
			DtAPesee.SelectCommand.Parameters.Add("@IdPesee", SqlDbType.Int, 4);


			// Create Command INSERT
			DtAPesee.InsertCommand = new SqlCommand();
			DtAPesee.InsertCommand.Connection = Connect;
			DtAPesee.InsertCommand.CommandType = CommandType.StoredProcedure;

			DtAPesee.InsertCommand.CommandText = "Ps_AddPesee";
			// Each source column name must match a column of the table passed to Update. On
			// insert, a parameter whose column is missing from the table raises an exception,
			// which MAJPesee turns into a false result. No @IdPesee is sent on insert.
			DtAPesee.InsertCommand.Parameters.Add("@IdSensPesee", SqlDbType.Int, 4, "IdSensPesee");
			DtAPesee.InsertCommand.Parameters.Add("@IdTypePesee", SqlDbType.Int, 4, "IdTypePesee");
			DtAPesee.InsertCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4, "IdTransporteur");
			DtAPesee.InsertCommand.Parameters.Add("@IdChauffeur", SqlDbType.Int, 4, "IdChauffeur");
			DtAPesee.InsertCommand.Parameters.Add("@IdVehicule", SqlDbType.Int, 4, "IdVehicule");
			DtAPesee.InsertCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4, "IdClient");
			// A Bit parameter, so the MultiClient column is expected to hold a boolean-compatible
			// value.
			DtAPesee.InsertCommand.Parameters.Add("@MultiClient", SqlDbType.Bit, 1, "MultiClient");
			DtAPesee.InsertCommand.Parameters.Add("@Quantite", SqlDbType.Decimal, 8, "Quantite");
			DtAPesee.InsertCommand.Parameters.Add("@IdPeseeRef", SqlDbType.Int, 4, "IdPeseeRef");
			DtAPesee.InsertCommand.Parameters.Add("@IdUtilisateur", SqlDbType.Int, 4, "IdUtilisateur");
			DtAPesee.InsertCommand.Parameters.Add("@IdTiersPayant", SqlDbType.Int, 4, "IdTiersPayant");
			DtAPesee.InsertCommand.Parameters.Add("@IdRevendeur", SqlDbType.Int, 4, "IdRevendeur");
			DtAPesee.InsertCommand.Parameters.Add("@IdComposition", SqlDbType.Int, 4, "IdComposition");
			DtAPesee.InsertCommand.Parameters.Add("@IdBonCommande", SqlDbType.Int, 4, "IdBonCommande");
			DtAPesee.InsertCommand.Parameters.Add("@Chronopesee", SqlDbType.Int, 4, "Chronopesee");
			// IdSensPesee, IdTypePesee and CodeEntreeSortie exist only on the insert command. Once
			// a row has been inserted, changing these columns in the DataTable is not sent by
			// Ps_ModifPesee.
			DtAPesee.InsertCommand.Parameters.Add("@CodeEntreeSortie", SqlDbType.Char, 1, "CodeEntreeSortie");
			DtAPesee.InsertCommand.Parameters.Add("@DatePesee", SqlDbType.DateTime, 8, "DatePesee");
			DtAPesee.InsertCommand.Parameters.Add("@IdBorneEntree", SqlDbType.Int, 4, "IdBorneEntree");
			DtAPesee.InsertCommand.Parameters.Add("@DateEvenementEntree", SqlDbType.DateTime, 8, "DateEvenementEntree");
			DtAPesee.InsertCommand.Parameters.Add("@ChronoIndicateurEntree", SqlDbType.Int, 4, "ChronoIndicateurEntree");
			DtAPesee.InsertCommand.Parameters.Add("@ChronoEvenementEntree", SqlDbType.Int, 4, "ChronoEvenementEntree");
			DtAPesee.InsertCommand.Parameters.Add("@IdBorneSortie", SqlDbType.Int, 4, "IdBorneSortie");
			DtAPesee.InsertCommand.Parameters.Add("@ChronoIndicateurSortie", SqlDbType.Int, 4, "ChronoIndicateurSortie");
			DtAPesee.InsertCommand.Parameters.Add("@ChronoEvenementSortie", SqlDbType.Int, 4, "ChronoEvenementSortie");
			// The three weights go out as SQL decimal. The declared size of 8 does not set
			// precision or scale, so those come from the value itself or from the procedure's
			// parameter definition.
			DtAPesee.InsertCommand.Parameters.Add("@PoidsBrut", SqlDbType.Decimal, 8, "PoidsBrut");
			DtAPesee.InsertCommand.Parameters.Add("@PoidsVide", SqlDbType.Decimal, 8, "PoidsVide");
			DtAPesee.InsertCommand.Parameters.Add("@PoidsNet", SqlDbType.Decimal, 8, "PoidsNet");
			DtAPesee.InsertCommand.Parameters.Add("@IdClientGIP", SqlDbType.Int, 4, "IdClientGIP");
			DtAPesee.InsertCommand.Parameters.Add("@IdTransporteurGIP", SqlDbType.Int, 4, "IdTransporteurGIP");
			DtAPesee.InsertCommand.Parameters.Add("@CodeParc", SqlDbType.Int, 4, "CodeParc");
			DtAPesee.InsertCommand.Parameters.Add("@IdProvenance", SqlDbType.Int, 4, "IdProvenance");
			DtAPesee.InsertCommand.Parameters.Add("@IdDestination", SqlDbType.Int, 4, "IdDestination");
			DtAPesee.InsertCommand.Parameters.Add("@IdTypeVehicule", SqlDbType.Char, 1, "IdTypeVehicule");
			DtAPesee.InsertCommand.Parameters.Add("@TypeBadge", SqlDbType.Char, 1, "TypeBadge");
			// Fixed-length Char parameters with an explicit size: a longer string is cut to 16
			// characters here (11 for Immatriculation) before it is sent.
			DtAPesee.InsertCommand.Parameters.Add("@IdBadgeGIP", SqlDbType.Char, 16, "IdBadgeGIP");
			DtAPesee.InsertCommand.Parameters.Add("@Immatriculation", SqlDbType.Char, 11, "Immatriculation");
			DtAPesee.InsertCommand.Parameters.Add("@CodeAnalytique1", SqlDbType.Int, 4, "CodeAnalytique1");
			DtAPesee.InsertCommand.Parameters.Add("@CodeAnalytique2", SqlDbType.Int, 4, "CodeAnalytique2");
			DtAPesee.InsertCommand.Parameters.Add("@CodeAnalytique3", SqlDbType.Int, 4, "CodeAnalytique3");
			DtAPesee.InsertCommand.Parameters.Add("@CodeModificationClient", SqlDbType.Int, 4, "CodeModificationClient");
			DtAPesee.InsertCommand.Parameters.Add("@CodeModificationTranporteur", SqlDbType.Int, 4, "CodeModificationTranporteur");
			DtAPesee.InsertCommand.Parameters.Add("@CodeModifcationVehicule", SqlDbType.Int, 4, "CodeModifcationVehicule");
			DtAPesee.InsertCommand.Parameters.Add("@CodeModificationProvenance", SqlDbType.Int, 4, "CodeModificationProvenance");
			DtAPesee.InsertCommand.Parameters.Add("@CodeSuppression", SqlDbType.Int, 4, "CodeSuppression");
			DtAPesee.InsertCommand.Parameters.Add("@FlagInterventionPeseur", SqlDbType.Char, 1, "FlagInterventionPeseur");
			DtAPesee.InsertCommand.Parameters.Add("@FlagPasDeBadgeAnalytique", SqlDbType.Char, 1, "FlagPasDeBadgeAnalytique");
			DtAPesee.InsertCommand.Parameters.Add("@FlagBadgeNonConcordant", SqlDbType.Char, 1, "FlagBadgeNonConcordant");
			DtAPesee.InsertCommand.Parameters.Add("@FlagMessageAuPeseur", SqlDbType.Char, 1, "FlagMessageAuPeseur");
			DtAPesee.InsertCommand.Parameters.Add("@FlagDefautTare", SqlDbType.Char, 1, "FlagDefautTare");
			DtAPesee.InsertCommand.Parameters.Add("@FlagDefaultSurcharge", SqlDbType.Char, 1, "FlagDefaultSurcharge");
			DtAPesee.InsertCommand.Parameters.Add("@FlagTicketDemande", SqlDbType.Char, 1, "FlagTicketDemande");
			DtAPesee.InsertCommand.Parameters.Add("@FlagManquePapier", SqlDbType.Char, 1, "FlagManquePapier");
			DtAPesee.InsertCommand.Parameters.Add("@FlagBouragePapier", SqlDbType.Char, 1, "FlagBouragePapier");
			DtAPesee.InsertCommand.Parameters.Add("@FlagTicketEditer", SqlDbType.Char, 1, "FlagTicketEditer");
			DtAPesee.InsertCommand.Parameters.Add("@FlagCompartimente", SqlDbType.Char, 1, "FlagCompartimente");
			DtAPesee.InsertCommand.Parameters.Add("@FlagPoidsNetForce", SqlDbType.Char, 1, "FlagPoidsNetForce");
			DtAPesee.InsertCommand.Parameters.Add("@FlagAnomalie", SqlDbType.Char, 1, "FlagAnomalie");
			DtAPesee.InsertCommand.Parameters.Add("@ModePesage", SqlDbType.Char, 1, "ModePesage");
			DtAPesee.InsertCommand.Parameters.Add("@ModeEnregistrementPesee", SqlDbType.Char, 1, "ModeEnregistrementPesee");
			DtAPesee.InsertCommand.Parameters.Add("@StatutPesee", SqlDbType.Char, 1, "StatutPesee");
			DtAPesee.InsertCommand.Parameters.Add("@ChronoBSDI", SqlDbType.Int, 4, "ChronoBSDI");
			DtAPesee.InsertCommand.Parameters.Add("@IdUtilisateurCreation", SqlDbType.Int, 4, "IdUtilisateurCreation");
			DtAPesee.InsertCommand.Parameters.Add("@DateCreation", SqlDbType.DateTime, 8, "DateCreation");
			DtAPesee.InsertCommand.Parameters.Add("@IdUtilisateurModification", SqlDbType.Int, 4, "IdUtilisateurModification");
			DtAPesee.InsertCommand.Parameters.Add("@DateModification", SqlDbType.DateTime, 8, "DateModification");
			DtAPesee.InsertCommand.Parameters.Add("@IdExtraction", SqlDbType.Int, 4, "IdExtraction");
			DtAPesee.InsertCommand.Parameters.Add("@FlagSuppression", SqlDbType.Char, 1, "FlagSuppression");
			DtAPesee.InsertCommand.Parameters.Add("@ChronoCommentaire", SqlDbType.Int, 4, "ChronoCommentaire");
			// Free-text fields are VarChar: 70 characters for the weigher's comment, and 50 for
			// the client slip number and CodeDSD.
			DtAPesee.InsertCommand.Parameters.Add("@CommentairePeseur", SqlDbType.VarChar, 70, "CommentairePeseur");
			DtAPesee.InsertCommand.Parameters.Add("@NumBonPeseeClient", SqlDbType.VarChar, 50, "NumBonPeseeClient");
			DtAPesee.InsertCommand.Parameters.Add("@IdConteneur", SqlDbType.Int, 4, "IdConteneur");
			DtAPesee.InsertCommand.Parameters.Add("@IdCircuit", SqlDbType.Int, 4, "IdCircuit");
			DtAPesee.InsertCommand.Parameters.Add("@CodeDSD", SqlDbType.VarChar, 50, "CodeDSD");


			// Create Command UPDATE
			DtAPesee.UpdateCommand = new SqlCommand();
			DtAPesee.UpdateCommand.Connection = Connect;
			DtAPesee.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtAPesee.UpdateCommand.CommandText = "Ps_ModifPesee";
			// On update, @IdPesee carries the row's key, so Ps_ModifPesee can locate the record.
			// The remaining parameters repeat the insert list, minus the three columns that only
			// the insert command sends.
			DtAPesee.UpdateCommand.Parameters.Add("@IdPesee", SqlDbType.Int, 4, "IdPesee");
			DtAPesee.UpdateCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4, "IdTransporteur");
			DtAPesee.UpdateCommand.Parameters.Add("@IdChauffeur", SqlDbType.Int, 4, "IdChauffeur");
			DtAPesee.UpdateCommand.Parameters.Add("@IdVehicule", SqlDbType.Int, 4, "IdVehicule");
			DtAPesee.UpdateCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4, "IdClient");
			DtAPesee.UpdateCommand.Parameters.Add("@MultiClient", SqlDbType.Bit, 1, "MultiClient");
			DtAPesee.UpdateCommand.Parameters.Add("@Quantite", SqlDbType.Decimal, 8, "Quantite");
			DtAPesee.UpdateCommand.Parameters.Add("@IdPeseeRef", SqlDbType.Int, 4, "IdPeseeRef");
			DtAPesee.UpdateCommand.Parameters.Add("@IdUtilisateur", SqlDbType.Int, 4, "IdUtilisateur");
			DtAPesee.UpdateCommand.Parameters.Add("@IdTiersPayant", SqlDbType.Int, 4, "IdTiersPayant");
			DtAPesee.UpdateCommand.Parameters.Add("@IdRevendeur", SqlDbType.Int, 4, "IdRevendeur");
			DtAPesee.UpdateCommand.Parameters.Add("@IdComposition", SqlDbType.Int, 4, "IdComposition");
			DtAPesee.UpdateCommand.Parameters.Add("@IdBonCommande", SqlDbType.Int, 4, "IdBonCommande");
			DtAPesee.UpdateCommand.Parameters.Add("@Chronopesee", SqlDbType.Int, 4, "Chronopesee");
			DtAPesee.UpdateCommand.Parameters.Add("@DatePesee", SqlDbType.DateTime, 8, "DatePesee");
			DtAPesee.UpdateCommand.Parameters.Add("@IdBorneEntree", SqlDbType.Int, 4, "IdBorneEntree");
			DtAPesee.UpdateCommand.Parameters.Add("@DateEvenementEntree", SqlDbType.DateTime, 8, "DateEvenementEntree");
			DtAPesee.UpdateCommand.Parameters.Add("@ChronoIndicateurEntree", SqlDbType.Int, 4, "ChronoIndicateurEntree");
			DtAPesee.UpdateCommand.Parameters.Add("@ChronoEvenementEntree", SqlDbType.Int, 4, "ChronoEvenementEntree");
			DtAPesee.UpdateCommand.Parameters.Add("@IdBorneSortie", SqlDbType.Int, 4, "IdBorneSortie");
			DtAPesee.UpdateCommand.Parameters.Add("@ChronoIndicateurSortie", SqlDbType.Int, 4, "ChronoIndicateurSortie");
			DtAPesee.UpdateCommand.Parameters.Add("@ChronoEvenementSortie", SqlDbType.Int, 4, "ChronoEvenementSortie");
			DtAPesee.UpdateCommand.Parameters.Add("@PoidsBrut", SqlDbType.Decimal, 8, "PoidsBrut");
			DtAPesee.UpdateCommand.Parameters.Add("@PoidsVide", SqlDbType.Decimal, 8, "PoidsVide");
			DtAPesee.UpdateCommand.Parameters.Add("@PoidsNet", SqlDbType.Decimal, 8, "PoidsNet");
			DtAPesee.UpdateCommand.Parameters.Add("@IdClientGIP", SqlDbType.Int, 4, "IdClientGIP");
			DtAPesee.UpdateCommand.Parameters.Add("@IdTransporteurGIP", SqlDbType.Int, 4, "IdTransporteurGIP");
			DtAPesee.UpdateCommand.Parameters.Add("@CodeParc", SqlDbType.Int, 4, "CodeParc");
			DtAPesee.UpdateCommand.Parameters.Add("@IdProvenance", SqlDbType.Int, 4, "IdProvenance");
			DtAPesee.UpdateCommand.Parameters.Add("@IdDestination", SqlDbType.Int, 4, "IdDestination");
			DtAPesee.UpdateCommand.Parameters.Add("@IdTypeVehicule", SqlDbType.Char, 1, "IdTypeVehicule");
			DtAPesee.UpdateCommand.Parameters.Add("@TypeBadge", SqlDbType.Char, 1, "TypeBadge");
			DtAPesee.UpdateCommand.Parameters.Add("@IdBadgeGIP", SqlDbType.Char, 16, "IdBadgeGIP");
			DtAPesee.UpdateCommand.Parameters.Add("@Immatriculation", SqlDbType.Char, 11, "Immatriculation");
			DtAPesee.UpdateCommand.Parameters.Add("@CodeAnalytique1", SqlDbType.Int, 4, "CodeAnalytique1");
			DtAPesee.UpdateCommand.Parameters.Add("@CodeAnalytique2", SqlDbType.Int, 4, "CodeAnalytique2");
			DtAPesee.UpdateCommand.Parameters.Add("@CodeAnalytique3", SqlDbType.Int, 4, "CodeAnalytique3");
			DtAPesee.UpdateCommand.Parameters.Add("@CodeModificationClient", SqlDbType.Int, 4, "CodeModificationClient");
			DtAPesee.UpdateCommand.Parameters.Add("@CodeModificationTranporteur", SqlDbType.Int, 4, "CodeModificationTranporteur");
			DtAPesee.UpdateCommand.Parameters.Add("@CodeModifcationVehicule", SqlDbType.Int, 4, "CodeModifcationVehicule");
			DtAPesee.UpdateCommand.Parameters.Add("@CodeModificationProvenance", SqlDbType.Int, 4, "CodeModificationProvenance");
			DtAPesee.UpdateCommand.Parameters.Add("@CodeSuppression", SqlDbType.Int, 4, "CodeSuppression");
			DtAPesee.UpdateCommand.Parameters.Add("@FlagInterventionPeseur", SqlDbType.Char, 1, "FlagInterventionPeseur");
			DtAPesee.UpdateCommand.Parameters.Add("@FlagPasDeBadgeAnalytique", SqlDbType.Char, 1, "FlagPasDeBadgeAnalytique");
			DtAPesee.UpdateCommand.Parameters.Add("@FlagBadgeNonConcordant", SqlDbType.Char, 1, "FlagBadgeNonConcordant");
			DtAPesee.UpdateCommand.Parameters.Add("@FlagMessageAuPeseur", SqlDbType.Char, 1, "FlagMessageAuPeseur");
			DtAPesee.UpdateCommand.Parameters.Add("@FlagDefautTare", SqlDbType.Char, 1, "FlagDefautTare");
			DtAPesee.UpdateCommand.Parameters.Add("@FlagDefaultSurcharge", SqlDbType.Char, 1, "FlagDefaultSurcharge");
			DtAPesee.UpdateCommand.Parameters.Add("@FlagTicketDemande", SqlDbType.Char, 1, "FlagTicketDemande");
			DtAPesee.UpdateCommand.Parameters.Add("@FlagManquePapier", SqlDbType.Char, 1, "FlagManquePapier");
			DtAPesee.UpdateCommand.Parameters.Add("@FlagBouragePapier", SqlDbType.Char, 1, "FlagBouragePapier");
			DtAPesee.UpdateCommand.Parameters.Add("@FlagTicketEditer", SqlDbType.Char, 1, "FlagTicketEditer");
			DtAPesee.UpdateCommand.Parameters.Add("@FlagCompartimente", SqlDbType.Char, 1, "FlagCompartimente");
			DtAPesee.UpdateCommand.Parameters.Add("@FlagPoidsNetForce", SqlDbType.Char, 1, "FlagPoidsNetForce");
			DtAPesee.UpdateCommand.Parameters.Add("@FlagAnomalie", SqlDbType.Char, 1, "FlagAnomalie");
			DtAPesee.UpdateCommand.Parameters.Add("@ModePesage", SqlDbType.Char, 1, "ModePesage");
			DtAPesee.UpdateCommand.Parameters.Add("@ModeEnregistrementPesee", SqlDbType.Char, 1, "ModeEnregistrementPesee");
			DtAPesee.UpdateCommand.Parameters.Add("@StatutPesee", SqlDbType.Char, 1, "StatutPesee");
			DtAPesee.UpdateCommand.Parameters.Add("@ChronoBSDI", SqlDbType.Int, 4, "ChronoBSDI");
			DtAPesee.UpdateCommand.Parameters.Add("@IdUtilisateurCreation", SqlDbType.Int, 4, "IdUtilisateurCreation");
			DtAPesee.UpdateCommand.Parameters.Add("@DateCreation", SqlDbType.DateTime, 8, "DateCreation");
			DtAPesee.UpdateCommand.Parameters.Add("@IdUtilisateurModification", SqlDbType.Int, 4, "IdUtilisateurModification");
			DtAPesee.UpdateCommand.Parameters.Add("@DateModification", SqlDbType.DateTime, 8, "DateModification");
			DtAPesee.UpdateCommand.Parameters.Add("@IdExtraction", SqlDbType.Int, 4, "IdExtraction");
			DtAPesee.UpdateCommand.Parameters.Add("@FlagSuppression", SqlDbType.Char, 1, "FlagSuppression");
			DtAPesee.UpdateCommand.Parameters.Add("@ChronoCommentaire", SqlDbType.Int, 4, "ChronoCommentaire");
			DtAPesee.UpdateCommand.Parameters.Add("@CommentairePeseur", SqlDbType.VarChar, 70, "CommentairePeseur");
			DtAPesee.UpdateCommand.Parameters.Add("@NumBonPeseeClient", SqlDbType.VarChar, 50, "NumBonPeseeClient");
			DtAPesee.UpdateCommand.Parameters.Add("@IdConteneur", SqlDbType.Int, 4, "IdConteneur");
			DtAPesee.UpdateCommand.Parameters.Add("@IdCircuit", SqlDbType.Int, 4, "IdCircuit");
			DtAPesee.UpdateCommand.Parameters.Add("@CodeDSD", SqlDbType.VarChar, 50, "CodeDSD");


			// Create Command DELETE
			DtAPesee.DeleteCommand = new SqlCommand();
			DtAPesee.DeleteCommand.Connection = Connect;
			DtAPesee.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAPesee.DeleteCommand.CommandText = "Ps_SuppPesee";
			// A delete sends only the row's IdPesee. Every other column of a deleted row is
			// ignored.
			DtAPesee.DeleteCommand.Parameters.Add("@IdPesee", SqlDbType.Int, 4, "IdPesee");
		}

		/// <summary>
		/// The GetPesee overloads funnel into the three-argument version. A missing id becomes 0,
		/// which means no id filter, a missing table becomes DsGlobal.Tables["Pesee"], and the
		/// table is cleared first. For example, GetPesee(7) runs GetPesee(7, true,
		/// DsGlobal.Tables["Pesee"]).
		/// </summary>
		public bool GetPesee()
		{
			return GetPesee(0, DsGlobal.Tables["Pesee"]);
		}

		public bool GetPesee(int IdPesee)
		{
			return GetPesee(IdPesee, DsGlobal.Tables["Pesee"]);
		}

		public bool GetPesee(DataTable Dt)
		{
			return GetPesee(0, Dt);
		}

		public bool GetPesee(int IdPesee, DataTable Dt)
		{
			return GetPesee(IdPesee, true, Dt);
		}

		/// <summary>
		/// Loads the result of Ps_GetPesee into Dt. If Dt is null, or DsGlobal has no "Pesee"
		/// table, Clear or Fill throws, and the call returns false with the error recorded.
		/// </summary>
		public bool GetPesee(int IdPesee, bool ClearDT, DataTable Dt)
		{
			try {
				//create the SelectCommand
				if (DtAPesee == null)
					InitPesee();
				// Resets the flag, so after the call it reflects only this call.
				bErreurEnCours = false;
				// With ClearDT false, existing rows are kept. Fill then refreshes rows whose
				// primary key matches a returned row and appends the others. If the table has no
				// primary key, every returned row is appended, so repeated calls duplicate rows.
				if (ClearDT)
					Dt.Clear();
				// A positive id filters on that weighing. Zero or a negative value sends SQL NULL
				// instead. For example, GetPesee(0, dt) passes @IdPesee = NULL, and the rows
				// returned for NULL are whatever Ps_GetPesee decides.
				if (IdPesee > 0) {
					DtAPesee.SelectCommand.Parameters["@IdPesee"].Value = IdPesee;
				} else {
					DtAPesee.SelectCommand.Parameters["@IdPesee"].Value = DBNull.Value;
				}
				// Fill opens a closed connection and closes it again when done, but it leaves an
				// already open connection open. Closing first makes Fill manage the connection
				// itself. Close on a closed connection does nothing.
				DtAPesee.SelectCommand.Connection.Close();
				DtAPesee.Fill(Dt);
				return true;
				//  retourne un boolean vrai si tout est OK
			} catch (Exception ex) {
				// ex.ToString() keeps the exception type, message and stack trace, not just the
				// message.
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			} finally {
				// The finally block runs on success and on failure, so this name is recorded
				// whether or not an error occurred. It stays there until another method overwrites
				// it.
				sProcedureEnCours = "GetPesee(int IdPesee, bool ClearDT, DataTable Dt";
			}
		}

		/// <summary>
		/// Sends the pending changes of DsGlobal's "Pesee" table. Added rows go through
		/// Ps_AddPesee, modified rows through Ps_ModifPesee, and deleted rows through Ps_SuppPesee.
		/// </summary>
		public bool MAJPesee()
		{
			try {
				if (DtAPesee == null)
					InitPesee();
				bErreurEnCours = false;
				// The adapter finds the table by name in DsGlobal, so a missing "Pesee" table
				// throws and the call returns false. Rows are sent one by one with no transaction.
				// If a row fails, rows already sent stay committed and are marked unchanged, and
				// the rows after it are not sent. A command that reports zero affected rows raises
				// DBConcurrencyException.
				DtAPesee.Update(DsGlobal, "Pesee");
				return true;
				//  retourne un boolean vrai si tout est OK
			} catch (Exception ex) {
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			} finally {
				sProcedureEnCours = "MAJPesee()";
			}
		}

		/// <summary>
		/// Same as MAJPesee(), but on any table the caller supplies. Its columns must carry the
		/// names the insert, update and delete parameters expect.
		/// </summary>
		public bool MAJPesee(DataTable Dt)
		{
			try {
				if (DtAPesee == null)
					InitPesee();
				bErreurEnCours = false;
				// Only rows in the Added, Modified or Deleted state are sent. Unchanged rows
				// produce no call, so a table with no pending changes returns true without
				// touching the database.
				DtAPesee.Update(Dt);
				return true;
				//  retourne un boolean vrai si tout est OK
			} catch (Exception ex) {
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			} finally {
				sProcedureEnCours = "MAJPesee(DataTable Dt)";
			}
		}
		#endregion

		#region " PeseeClient "
		/// <summary>
		/// Builds the PeseeClient adapter once. A row here is keyed by the pair IdPesee and
		/// IdClient, so both values identify the row in the select and delete commands.
		/// </summary>
		private void InitPeseeClient()
		{
			DtAPeseeClient = new SqlDataAdapter();

			// Create Command SELECT
			DtAPeseeClient.SelectCommand = new SqlCommand();
			DtAPeseeClient.SelectCommand.Connection = Connect;
			DtAPeseeClient.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAPeseeClient.SelectCommand.CommandText = "Ps_GetPeseeClient";
			// Neither select parameter has a source column. GetPeseeClient sets both before every
			// Fill.
			DtAPeseeClient.SelectCommand.Parameters.Add("@IdPesee", SqlDbType.Int, 4);
			DtAPeseeClient.SelectCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4);


			// Create Command INSERT
			DtAPeseeClient.InsertCommand = new SqlCommand();
			DtAPeseeClient.InsertCommand.Connection = Connect;
			DtAPeseeClient.InsertCommand.CommandType = CommandType.StoredProcedure;

			DtAPeseeClient.InsertCommand.CommandText = "Ps_AddPeseeClient";
			// The insert and update commands send the same five columns. Quantite and the two
			// weights are the only values that can change for an existing pair.
			DtAPeseeClient.InsertCommand.Parameters.Add("@IdPesee", SqlDbType.Int, 4, "IdPesee");
			DtAPeseeClient.InsertCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4, "IdClient");
			DtAPeseeClient.InsertCommand.Parameters.Add("@Quantite", SqlDbType.Decimal, 8, "Quantite");
			DtAPeseeClient.InsertCommand.Parameters.Add("@PoidsNet", SqlDbType.Decimal, 8, "PoidsNet");
			DtAPeseeClient.InsertCommand.Parameters.Add("@PoidsBrut", SqlDbType.Decimal, 8, "PoidsBrut");


			// Create Command UPDATE
			DtAPeseeClient.UpdateCommand = new SqlCommand();
			DtAPeseeClient.UpdateCommand.Connection = Connect;
			DtAPeseeClient.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtAPeseeClient.UpdateCommand.CommandText = "Ps_ModifPeseeClient";
			DtAPeseeClient.UpdateCommand.Parameters.Add("@IdPesee", SqlDbType.Int, 4, "IdPesee");
			DtAPeseeClient.UpdateCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4, "IdClient");
			DtAPeseeClient.UpdateCommand.Parameters.Add("@Quantite", SqlDbType.Decimal, 8, "Quantite");
			DtAPeseeClient.UpdateCommand.Parameters.Add("@PoidsNet", SqlDbType.Decimal, 8, "PoidsNet");
			DtAPeseeClient.UpdateCommand.Parameters.Add("@PoidsBrut", SqlDbType.Decimal, 8, "PoidsBrut");


			// Create Command DELETE
			DtAPeseeClient.DeleteCommand = new SqlCommand();
			DtAPeseeClient.DeleteCommand.Connection = Connect;
			DtAPeseeClient.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAPeseeClient.DeleteCommand.CommandText = "Ps_SuppPeseeClient";
			// A delete needs both key columns. Each is read from the deleted row.
			DtAPeseeClient.DeleteCommand.Parameters.Add("@IdPesee", SqlDbType.Int, 4, "IdPesee");
			DtAPeseeClient.DeleteCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4, "IdClient");
		}

		/// <summary>
		/// Loads into DsGlobal's "PeseeClient" table, with the same zero-means-NULL rule for both
		/// ids.
		/// </summary>
		public bool GetPeseeClient(int IdPesee, int IdClient)
		{
			return GetPeseeClient(IdPesee, IdClient, DsGlobal.Tables["PeseeClient"]);
		}

		/// <summary>
		/// Unlike GetPesee, this version has no option to keep existing rows: the target table is
		/// always emptied first.
		/// </summary>
		public bool GetPeseeClient(int IdPesee, int IdClient, DataTable Dt)
		{
			try {
				//create the SelectCommand
				if (DtAPeseeClient == null)
					InitPeseeClient();
				bErreurEnCours = false;
				Dt.Clear();
				if (IdPesee > 0) {
					DtAPeseeClient.SelectCommand.Parameters["@IdPesee"].Value = IdPesee;
				} else {
					DtAPeseeClient.SelectCommand.Parameters["@IdPesee"].Value = DBNull.Value;
				}
				// Each id is tested on its own, so one filter can be dropped while the other is
				// kept. For example, GetPeseeClient(12, 0) sends @IdPesee = 12 and @IdClient =
				// NULL, and GetPeseeClient(0, 0) sends NULL for both.
				if (IdClient > 0) {
					DtAPeseeClient.SelectCommand.Parameters["@IdClient"].Value = IdClient;
				} else {
					DtAPeseeClient.SelectCommand.Parameters["@IdClient"].Value = DBNull.Value;
				}
				// Fill opens the connection if it is closed and closes it afterwards. If Connect
				// is already open, it is left open.
				DtAPeseeClient.Fill(Dt);
				return true;
				//  retourne un boolean vrai si tout est OK
			} catch (Exception ex) {
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			} finally {
				sProcedureEnCours = "GetPeseeClient(int IdPesee, int IdClient, DataTable Dt)";
			}
		}

		/// <summary>
		/// Passes DsGlobal's "PeseeClient" table itself. If that table is missing, the null reaches
		/// Update, which throws, and the call returns false.
		/// </summary>
		public bool MAJPeseeClient()
		{
			return MAJPeseeClient(DsGlobal.Tables["PeseeClient"]);
		}

		public bool MAJPeseeClient(DataTable Dt)
		{
			try {
				if (DtAPeseeClient == null)
					InitPeseeClient();
				bErreurEnCours = false;
				// Same row-by-row behaviour as the Pesee update. Each added, modified or deleted
				// row calls its own stored procedure, and a failure stops the remaining rows.
				DtAPeseeClient.Update(Dt);
				return true;
				//  retourne un boolean vrai si tout est OK
			} catch (Exception ex) {
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			} finally {
				sProcedureEnCours = "MAJPeseeClient(DataTable Dt)";
			}
		}
		#endregion
	}
}
