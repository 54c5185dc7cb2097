/*
 * Reads and saves campaign measures, silo measures, payment modes, document templates, transport
 * modes and stop reasons through SQL Server stored procedures. Each section builds its
 * SqlDataAdapter on the shared connection Connect the first time one of its methods runs, and
 * keeps it for later calls. The Get methods fill either a named table inside DsGlobal or a table
 * the caller passes in. The MAJ methods send the pending row changes back through the adapter's
 * insert, update and delete procedures. Every public method returns false instead of throwing,
 * leaving the error in bErreurEnCours and sTextErreurEnCours and a label in sProcedureEnCours, so
 * callers must check the returned bool.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace AccesDBWeldefen
{
	public partial class ClAccesDB
	{
		#region MesureCampagne

		public bool GetMesureCampagne(int IdMesure, int IdCampagne, int IdMachine, int IdTypeMesure, DataTable Dt)
		{
			try
			{
				// The adapter is created once and then reused, so values set by one call stay on
				// its SelectCommand until they are overwritten. Every filter is reassigned below,
				// so no value carries over from a previous call.
				if (DtAMesureCampagne == null)
					InitMesureCampagne();

				// Reset after initialization so a flag left by an earlier failed call does not
				// survive a successful one. If the initialization itself throws, the catch block
				// sets the flag back to true.
				bErreurEnCours = false;
				if (IdMesure > 0)
				{
					DtAMesureCampagne.SelectCommand.Parameters["@IdMesure"].Value = IdMesure;
				}
				else
				{
					DtAMesureCampagne.SelectCommand.Parameters["@IdMesure"].Value = DBNull.Value;
				}

				if (IdCampagne > 0)
				{
					DtAMesureCampagne.SelectCommand.Parameters["@IdCampagne"].Value = IdCampagne;
				}
				else
				{
					DtAMesureCampagne.SelectCommand.Parameters["@IdCampagne"].Value = DBNull.Value;
				}

				if (IdMachine > 0)
				{
					DtAMesureCampagne.SelectCommand.Parameters["@IdMachine"].Value = IdMachine;
				}
				else
				{
					DtAMesureCampagne.SelectCommand.Parameters["@IdMachine"].Value = DBNull.Value;
				}

				if (IdTypeMesure > 0)
				{
					DtAMesureCampagne.SelectCommand.Parameters["@IdTypeMesure"].Value = IdTypeMesure;
				}
				else
				{
					DtAMesureCampagne.SelectCommand.Parameters["@IdTypeMesure"].Value = DBNull.Value;
				}

				// Clearing first makes Dt hold only the rows of this query. Without it, Fill would
				// add the new rows to whatever Dt already held, or merge them by primary key if
				// one is defined.
				Dt.Clear();
				DtAMesureCampagne.Fill(Dt);
				return (true);
			}
			catch (Exception ex)
			{
				// ex.ToString() keeps the exception type, message and stack trace, which callers
				// can read after the method returns false.
				this.sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return (false);
			}
			finally
			{
				// Runs on both success and failure, so after any call this holds a label for the
				// most recent data method, alongside the error state set above.
				sProcedureEnCours = "GetMesureCampagne(int IdMesure,int IdCampagne,int IdMachine,int IdTypeMesure,DataTable Dt)";
			}
		}

		/// <summary>
		/// Sends the pending changes of the MesureCampagne table in DsGlobal to the database.
		/// Update picks the insert, update or delete command for each added, modified or deleted
		/// row and then accepts the changes, so a second call with no new edits sends nothing.
		/// </summary>
		public bool MAJMesureCampagne()
		{
			try
			{
				if (DtAMesureCampagne == null)
					InitMesureCampagne();
				bErreurEnCours = false;
				// The table name must match a table in DsGlobal. An unknown name makes Update
				// throw, which ends up as a false return here.
				DtAMesureCampagne.Update(DsGlobal, "MesureCampagne");
				return (true);
			}
			catch (Exception ex)
			{
				this.sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return (false);
			}
			finally
			{
				sProcedureEnCours = "MAJMesureCampagne()";
			}
		}

		/// <summary>
		/// Same as the parameterless overload, but saves the changes of a table supplied by the
		/// caller, such as one filled by the GetMesureCampagne overload that takes Dt.
		/// </summary>
		public bool MAJMesureCampagne(DataTable Dt)
		{
			try
			{
				if (DtAMesureCampagne == null)
					InitMesureCampagne();
				bErreurEnCours = false;
				DtAMesureCampagne.Update(Dt);
				return (true);
			}
			catch (Exception ex)
			{
				this.sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return (false);
			}
			finally
			{
				sProcedureEnCours = "MesureCampagne(DataTable Dt)";
			}
		}

		#endregion

		#region MesureSilo

		/// <summary>
		/// Builds the silo-measure adapter on the shared connection Connect. It has one select
		/// procedure filtered by silo and campaign, plus insert, update and delete procedures whose
		/// parameters read their values from the same-named columns of each row during Update.
		/// </summary>
		private void InitMesureSilo()
		{
			DtAMesureSilo = new SqlDataAdapter();
			DtAMesureSilo.SelectCommand = new SqlCommand();
			DtAMesureSilo.SelectCommand.Connection = Connect;
			DtAMesureSilo.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAMesureSilo.SelectCommand.CommandText = "Ps_GetMesureSilo";
			// These select parameters carry no source column because GetMesureSilo sets their
			// values by hand before every fill.
			DtAMesureSilo.SelectCommand.Parameters.Add("@IdSilo", SqlDbType.Int, 4);
			DtAMesureSilo.SelectCommand.Parameters.Add("@IdCampagne", SqlDbType.Int, 4);

			DtAMesureSilo.InsertCommand = new SqlCommand();
			DtAMesureSilo.InsertCommand.Connection = Connect;
			DtAMesureSilo.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtAMesureSilo.InsertCommand.CommandText = "Ps_AddMesureSilo";
			DtAMesureSilo.InsertCommand.Parameters.Add("@IdSilo", SqlDbType.Int, 4, "IdSilo");
			DtAMesureSilo.InsertCommand.Parameters.Add("@IdCampagne", SqlDbType.Int, 4, "IdCampagne");
			DtAMesureSilo.InsertCommand.Parameters.Add("@DateMesure", SqlDbType.DateTime, 8, "DateMesure");
			DtAMesureSilo.InsertCommand.Parameters.Add("@Valeur", SqlDbType.Float, 8, "Valeur");
			DtAMesureSilo.UpdateCommand = new SqlCommand();
			DtAMesureSilo.UpdateCommand.Connection = Connect;
			DtAMesureSilo.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtAMesureSilo.UpdateCommand.CommandText = "Ps_ModifMesureSilo";
			// Only the key, date and value go to the update procedure, so a change to IdSilo or
			// IdCampagne on an existing row is not sent by MAJMesureSilo.
			DtAMesureSilo.UpdateCommand.Parameters.Add("@IdMesureSilo", SqlDbType.Int, 4, "IdMesureSilo");
			DtAMesureSilo.UpdateCommand.Parameters.Add("@DateMesure", SqlDbType.DateTime, 8, "DateMesure");
			DtAMesureSilo.UpdateCommand.Parameters.Add("@Valeur", SqlDbType.Float, 8, "Valeur");
			DtAMesureSilo.DeleteCommand = new SqlCommand();
			DtAMesureSilo.DeleteCommand.Connection = Connect;
			DtAMesureSilo.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAMesureSilo.DeleteCommand.CommandText = "Ps_SuppMesureSilo";
			// Deletion needs only the row key IdMesureSilo.
			DtAMesureSilo.DeleteCommand.Parameters.Add("@IdMesureSilo", SqlDbType.Int, 4, "IdMesureSilo");
		}

		public bool GetMesureSilo(int IdSilo, int IdCampagne)
		{
			try
			{
				if (DtAMesureSilo == null)
					InitMesureSilo();

				bErreurEnCours = false;
				if (IdSilo > 0)
				{
					DtAMesureSilo.SelectCommand.Parameters["@IdSilo"].Value = IdSilo;
				}
				else
				{
					DtAMesureSilo.SelectCommand.Parameters["@IdSilo"].Value = DBNull.Value;
				}

				if (IdCampagne > 0)
				{
					DtAMesureSilo.SelectCommand.Parameters["@IdCampagne"].Value = IdCampagne;
				}
				else
				{
					DtAMesureSilo.SelectCommand.Parameters["@IdCampagne"].Value = DBNull.Value;
				}

				DsGlobal.Tables["MesureSilo"].Clear();
				// Fill(DataSet, "MesureSilo") loads into the table of that name, so any code or
				// control holding that table object sees the new rows.
				DtAMesureSilo.Fill(DsGlobal, "MesureSilo");
				return (true);
			}
			catch (Exception ex)
			{
				this.sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return (false);
			}
			finally
			{
				sProcedureEnCours = "GetMesureSilo(int IdSilo, int IdCampagne)";
			}
		}

		/// <summary>
		/// Same query as the overload above, but the rows go to the caller's table and DsGlobal is
		/// left untouched.
		/// </summary>
		public bool GetMesureSilo(int IdSilo, int IdCampagne, DataTable Dt)
		{
			try
			{
				if (DtAMesureSilo == null)
					InitMesureSilo();

				bErreurEnCours = false;
				if (IdSilo > 0)
				{
					DtAMesureSilo.SelectCommand.Parameters["@IdSilo"].Value = IdSilo;
				}
				else
				{
					DtAMesureSilo.SelectCommand.Parameters["@IdSilo"].Value = DBNull.Value;
				}

				if (IdCampagne > 0)
				{
					DtAMesureSilo.SelectCommand.Parameters["@IdCampagne"].Value = IdCampagne;
				}
				else
				{
					DtAMesureSilo.SelectCommand.Parameters["@IdCampagne"].Value = DBNull.Value;
				}

				Dt.Clear();
				DtAMesureSilo.Fill(Dt);
				return (true);
			}
			catch (Exception ex)
			{
				this.sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return (false);
			}
			finally
			{
				sProcedureEnCours = "GetMesureSilo(int IdSilo, int IdCampagne, DataTable Dt)";
			}
		}

		/// <summary>
		/// Pushes edits made to DsGlobal's MesureSilo table back through the insert, update and
		/// delete procedures defined in InitMesureSilo.
		/// </summary>
		public bool MAJMesureSilo()
		{
			try
			{
				if (DtAMesureSilo == null)
					InitMesureSilo();
				bErreurEnCours = false;
				DtAMesureSilo.Update(DsGlobal, "MesureSilo");
				return (true);
			}
			catch (Exception ex)
			{
				this.sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return (false);
			}
			finally
			{
				sProcedureEnCours = "MAJMesureSilo()";
			}
		}

		/// <summary>
		/// Saves a caller-owned table. Its columns must carry the source column names used in
		/// InitMesureSilo (IdMesureSilo, IdSilo, IdCampagne, DateMesure, Valeur), or Update cannot
		/// fill the parameters and the method returns false.
		/// </summary>
		public bool MAJMesureSilo(DataTable Dt)
		{
			try
			{
				if (DtAMesureSilo == null)
					InitMesureSilo();
				bErreurEnCours = false;
				DtAMesureSilo.Update(Dt);
				return (true);
			}
			catch (Exception ex)
			{
				this.sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return (false);
			}
			finally
			{
				sProcedureEnCours = "MAJMesureSilo(DataTable Dt)";
			}
		}

		#endregion

		#region ModeReglement

		/// <summary>
		/// Payment-mode adapter. The select filters by company and an active flag. Insert and
		/// update send the type, label, abbreviation, account id and the Systeme and Actif bits of
		/// each row, and deletion uses IdModeReglement alone.
		/// </summary>
		private void InitModeReglement()
		{
			DtAModeReglement = new SqlDataAdapter();
			DtAModeReglement.SelectCommand = new SqlCommand();
			DtAModeReglement.SelectCommand.Connection = Connect;
			DtAModeReglement.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAModeReglement.SelectCommand.CommandText = "Ps_GetModeReglement";
			DtAModeReglement.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
			DtAModeReglement.SelectCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1);
			DtAModeReglement.InsertCommand = new SqlCommand();
			DtAModeReglement.InsertCommand.Connection = Connect;
			DtAModeReglement.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtAModeReglement.InsertCommand.CommandText = "Ps_AddModeReglement";
			DtAModeReglement.InsertCommand.Parameters.Add("@IdTypeReglement", SqlDbType.Int, 4, "IdTypeReglement");
			DtAModeReglement.InsertCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
			DtAModeReglement.InsertCommand.Parameters.Add("@Abreviation", SqlDbType.VarChar, 50, "Abreviation");
			DtAModeReglement.InsertCommand.Parameters.Add("@IdCompteComptable", SqlDbType.Int, 4, "IdCompteComptable");
			DtAModeReglement.InsertCommand.Parameters.Add("@Systeme", SqlDbType.Bit, 1, "Systeme");
			DtAModeReglement.InsertCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1, "Actif");
			DtAModeReglement.UpdateCommand = new SqlCommand();
			DtAModeReglement.UpdateCommand.Connection = Connect;
			DtAModeReglement.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtAModeReglement.UpdateCommand.CommandText = "Ps_ModifModeReglement";
			DtAModeReglement.UpdateCommand.Parameters.Add("@IdModeReglement", SqlDbType.Int, 4, "IdModeReglement");
			DtAModeReglement.UpdateCommand.Parameters.Add("@IdTypeReglement", SqlDbType.Int, 4, "IdTypeReglement");
			DtAModeReglement.UpdateCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
			DtAModeReglement.UpdateCommand.Parameters.Add("@Abreviation", SqlDbType.VarChar, 50, "Abreviation");
			DtAModeReglement.UpdateCommand.Parameters.Add("@IdCompteComptable", SqlDbType.Int, 4, "IdCompteComptable");
			DtAModeReglement.UpdateCommand.Parameters.Add("@Systeme", SqlDbType.Bit, 1, "Systeme");
			DtAModeReglement.UpdateCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1, "Actif");
			DtAModeReglement.DeleteCommand = new SqlCommand();
			DtAModeReglement.DeleteCommand.Connection = Connect;
			DtAModeReglement.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAModeReglement.DeleteCommand.CommandText = "Ps_SuppModeReglement";
			DtAModeReglement.DeleteCommand.Parameters.Add("@IdModeReglement", SqlDbType.Int, 4, "IdModeReglement");
		}

		/// <summary>
		/// Uses the class's current IdSociete and asks for active rows only (Actif = 1).
		/// </summary>
		public bool GetModeReglement()
		{
			return GetModeReglement(IdSociete, 1);
		}

		/// <summary>
		/// The parameter IdSociete hides the class member of the same name, so the value passed
		/// here is the one sent. Only active rows are requested.
		/// </summary>
		public bool GetModeReglement(int IdSociete)
		{
			return GetModeReglement(IdSociete, 1);
		}

		public bool GetModeReglement(int IdSociete, int Actif)
		{
			try
			{
				if (DtAModeReglement == null)
					InitModeReglement();
				bErreurEnCours = false;
				// The shared table is cleared before the parameters are set. If DsGlobal has no
				// ModeReglement table, the call fails here and returns false.
				this.DsGlobal.Tables["ModeReglement"].Clear();
				DtAModeReglement.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
				// Zero must reach the procedure as a bit value, so the test is >= 0 rather than
				// the > 0 used for ids.
				if (Actif >= 0)
				{
					DtAModeReglement.SelectCommand.Parameters["@Actif"].Value = Actif;
				}
				else
				{
					DtAModeReglement.SelectCommand.Parameters["@Actif"].Value = DBNull.Value;
				}

				DtAModeReglement.Fill(DsGlobal, "ModeReglement");
				return (true);
			}
			catch (Exception ex)
			{
				this.sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return (false);
			}
			finally
			{
				sProcedureEnCours = "GetModeReglement(int IdSociete, int Actif)";
			}
		}

		/// <summary>
		/// Uses the same defaults as GetModeReglement() (current IdSociete, active rows only) but
		/// fills the caller's table.
		/// </summary>
		public bool GetModeReglement(DataTable Dt)
		{
			return GetModeReglement(IdSociete, 1, Dt);
		}

		public bool GetModeReglement(int IdSociete, DataTable Dt)
		{
			return GetModeReglement(IdSociete, 1, Dt);
		}

		/// <summary>
		/// Caller-table variant of the three-argument overload, with the same Actif rule: 0 or more
		/// is sent as is, a negative value as NULL.
		/// </summary>
		public bool GetModeReglement(int IdSociete, int Actif, DataTable Dt)
		{
			try
			{
				if (DtAModeReglement == null)
					InitModeReglement();

				bErreurEnCours = false;
				Dt.Clear();
				DtAModeReglement.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
				if (Actif >= 0)
				{
					DtAModeReglement.SelectCommand.Parameters["@Actif"].Value = Actif;
				}
				else
				{
					DtAModeReglement.SelectCommand.Parameters["@Actif"].Value = DBNull.Value;
				}

				DtAModeReglement.Fill(Dt);

				return (true);
			}
			catch (Exception ex)
			{
				this.sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return (false);
			}
			finally
			{
				sProcedureEnCours = "GetModeReglement(int IdSociete, int Actif, DataTable Dt)";
			}
		}

		/// <summary>
		/// Saves DsGlobal's ModeReglement changes through the procedures set up in
		/// InitModeReglement.
		/// </summary>
		public bool MAJModeReglement()
		{
			try
			{
				if (DtAModeReglement == null)
					InitModeReglement();
				bErreurEnCours = false;
				DtAModeReglement.Update(DsGlobal, "ModeReglement");
				return (true);
			}
			catch (Exception ex)
			{
				this.sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return (false);
			}
			finally
			{
				sProcedureEnCours = "MAJModeReglement()";
			}
		}

		/// <summary>
		/// Saves changes from a caller's table holding payment-mode rows. The row columns must
		/// match the source column names given in InitModeReglement.
		/// </summary>
		public bool MAJModeReglement(DataTable Dt)
		{
			try
			{
				if (DtAModeReglement == null)
					InitModeReglement();
				bErreurEnCours = false;
				DtAModeReglement.Update(Dt);
				return (true);
			}
			catch (Exception ex)
			{
				this.sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return (false);
			}
			finally
			{
				sProcedureEnCours = "MAJModeReglement(DataTable Dt)";
			}
		}

		#endregion

		#region ModeleDoc

		/// <summary>
		/// Document-template adapter. The select takes four filters, all of whose values are
		/// assigned in the five-argument GetModeleDocument. Insert carries no Actif parameter while
		/// update does, so a new row's Actif column is not sent on insert.
		/// </summary>
		private void InitModeleDoc()
		{
			DtAModeleDoc = new SqlDataAdapter();
			DtAModeleDoc.SelectCommand = new SqlCommand();
			DtAModeleDoc.SelectCommand.Connection = Connect;
			DtAModeleDoc.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAModeleDoc.SelectCommand.CommandText = "Ps_GetModeleDocument";
			DtAModeleDoc.SelectCommand.Parameters.Add("@IdModeleDoc", SqlDbType.Int);
			DtAModeleDoc.SelectCommand.Parameters.Add("@IdTypeModeleDoc", SqlDbType.Int);
			DtAModeleDoc.SelectCommand.Parameters.Add("@Actif", SqlDbType.Bit);
			DtAModeleDoc.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int);
			DtAModeleDoc.InsertCommand = new SqlCommand();
			DtAModeleDoc.InsertCommand.Connection = Connect;
			DtAModeleDoc.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtAModeleDoc.InsertCommand.CommandText = "Ps_AddModeleDocument";
			DtAModeleDoc.InsertCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4, "IdSociete");
			DtAModeleDoc.InsertCommand.Parameters.Add("@IdTypeModeleDoc", SqlDbType.Int, 4, "IdTypeModeleDoc");
			DtAModeleDoc.InsertCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
			DtAModeleDoc.InsertCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 255, "Commentaire");
			// The binary @ModeleDoc parameter is added without a size, then bound to the ModeleDoc
			// column so Update sends that column's bytes.
			DtAModeleDoc.InsertCommand.Parameters.Add("@ModeleDoc", SqlDbType.Image);
			DtAModeleDoc.InsertCommand.Parameters["@ModeleDoc"].SourceColumn = "ModeleDoc";
			DtAModeleDoc.UpdateCommand = new SqlCommand();
			DtAModeleDoc.UpdateCommand.Connection = Connect;
			DtAModeleDoc.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtAModeleDoc.UpdateCommand.CommandText = "Ps_ModifModeleDocument";
			DtAModeleDoc.UpdateCommand.Parameters.Add("@IdModeleDoc", SqlDbType.Int, 4, "IdModeleDoc");
			DtAModeleDoc.UpdateCommand.Parameters.Add("@IdTypeModeleDoc", SqlDbType.Int, 4, "IdTypeModeleDoc");
			DtAModeleDoc.UpdateCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
			DtAModeleDoc.UpdateCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 255, "Commentaire");
			DtAModeleDoc.UpdateCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1, "Actif");
			DtAModeleDoc.UpdateCommand.Parameters.Add("@ModeleDoc", SqlDbType.Image);
			DtAModeleDoc.UpdateCommand.Parameters["@ModeleDoc"].SourceColumn = "ModeleDoc";
			DtAModeleDoc.DeleteCommand = new SqlCommand();
			DtAModeleDoc.DeleteCommand.Connection = Connect;
			DtAModeleDoc.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAModeleDoc.DeleteCommand.CommandText = "Ps_SuppModeleDoc";
			DtAModeleDoc.DeleteCommand.Parameters.Add("@IdModeleDoc", SqlDbType.Int, 4, "IdModeleDoc");
		}

		/// <summary>
		/// Loads templates into DsGlobal's ModeleDocument table with the defaults of the Dt
		/// overload below.
		/// </summary>
		public bool GetModeleDocument()
		{
			return GetModeleDocument(this.DsGlobal.Tables["ModeleDocument"]);
		}

		/// <summary>
		/// Defaults: no id or type filter (0 becomes NULL), Actif = 1, and the class's current
		/// IdSociete.
		/// </summary>
		public bool GetModeleDocument(DataTable Dt)
		{
			return GetModeleDocument(0, 0, 1, IdSociete, Dt);
		}

		public bool GetModeleDocument(int IdModeleDoc)
		{
			return GetModeleDocument(IdModeleDoc, this.DsGlobal.Tables["ModeleDocument"]);
		}

		public bool GetModeleDocument(int IdModeleDoc, DataTable Dt)
		{
			return GetModeleDocument(IdModeleDoc, 0, -1, 0, Dt);
		}

		/// <summary>
		/// Same as the five-argument overload, with DsGlobal's ModeleDocument table as the target.
		/// </summary>
		public bool GetModeleDocument(int IdModeleDoc, int IdTypeModeleDoc, int Actif, int IdSociete)
		{
			return GetModeleDocument(IdModeleDoc, IdTypeModeleDoc, Actif, IdSociete, this.DsGlobal.Tables["ModeleDocument"]);
		}

		/// <summary>
		/// Every other GetModeleDocument overload ends here. Ids are sent only when positive and
		/// Actif only when 0 or more; anything else goes as NULL.
		/// </summary>
		public bool GetModeleDocument(int IdModeleDoc, int IdTypeModeleDoc, int Actif, int IdSociete, DataTable Dt)
		{
			try
			{
				if (DtAModeleDoc == null)
					InitModeleDoc();
				bErreurEnCours = false;
				if (IdModeleDoc > 0)
				{
					DtAModeleDoc.SelectCommand.Parameters["@IdModeleDoc"].Value = IdModeleDoc;
				}
				else
				{
					DtAModeleDoc.SelectCommand.Parameters["@IdModeleDoc"].Value = DBNull.Value;
				}

				if (IdTypeModeleDoc > 0)
				{
					DtAModeleDoc.SelectCommand.Parameters["@IdTypeModeleDoc"].Value = IdTypeModeleDoc;
				}
				else
				{
					DtAModeleDoc.SelectCommand.Parameters["@IdTypeModeleDoc"].Value = DBNull.Value;
				}

				if (IdSociete > 0)
				{
					DtAModeleDoc.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
				}
				else
				{
					DtAModeleDoc.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;
				}

				// Actif follows the same rule as for payment modes: 0 and 1 are sent as bit
				// values, and a negative value is sent as NULL.
				if (Actif >= 0)
				{
					DtAModeleDoc.SelectCommand.Parameters["@Actif"].Value = Actif;
				}
				else
				{
					DtAModeleDoc.SelectCommand.Parameters["@Actif"].Value = DBNull.Value;
				}

				Dt.Clear();
				DtAModeleDoc.Fill(Dt);
				return (true);
			}
			catch (Exception ex)
			{
				this.sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return (false);
			}
			finally
			{
				sProcedureEnCours = "GetModeleDoc(DataTable Dt)";
			}
		}

		/// <summary>
		/// Saves the ModeleDocument table of DsGlobal by passing it to the overload below.
		/// </summary>
		public bool MAJModeleDocument()
		{
			return MAJModeleDocument(this.DsGlobal.Tables["ModeleDocument"]);
		}

		public bool MAJModeleDocument(DataTable Dt)
		{
			try
			{
				if (DtAModeleDoc == null)
					InitModeleDoc();
				bErreurEnCours = false;
				DtAModeleDoc.Update(Dt);
				return (true);
			}
			catch (Exception ex)
			{
				this.sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return (false);
			}
			finally
			{
				sProcedureEnCours = "MAJModeleDocument(DataTable Dt)";
			}
		}

		#endregion

		#region ModeTransport

		/// <summary>
		/// The transport-mode adapter has only a select procedure with no parameters. No insert,
		/// update or delete command is set, so this adapter cannot save added, changed or deleted
		/// rows.
		/// </summary>
		private void InitModeTransport()
		{
			DtAModeTransport = new SqlDataAdapter();
			DtAModeTransport.SelectCommand = new SqlCommand();
			DtAModeTransport.SelectCommand.Connection = Connect;
			DtAModeTransport.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAModeTransport.SelectCommand.CommandText = "Ps_GetModeTransport";
		}

		/// <summary>
		/// Reloads the full transport-mode list into DsGlobal's ModeTransport table, replacing its
		/// previous rows.
		/// </summary>
		public bool GetModeTransport()
		{
			try
			{
				if (DtAModeTransport == null)
					InitModeTransport();
				bErreurEnCours = false;
				DsGlobal.Tables["ModeTransport"].Clear();
				DtAModeTransport.Fill(DsGlobal, "ModeTransport");
				return (true);
			}
			catch (Exception ex)
			{
				this.sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return (false);
			}
			finally
			{
				sProcedureEnCours = "GetModeTransport()";
			}
		}

		/// <summary>
		/// Same unfiltered query, loaded into a caller's table.
		/// </summary>
		public bool GetModeTransport(DataTable Dt)
		{
			try
			{
				if (DtAModeTransport == null)
					InitModeTransport();
				bErreurEnCours = false;
				Dt.Clear();
				DtAModeTransport.Fill(Dt);
				return (true);
			}
			catch (Exception ex)
			{
				this.sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return (false);
			}
			finally
			{
				sProcedureEnCours = "GetModeTransport(DataTable Dt)";
			}
		}

		#endregion

		#region MotifArret

		/// <summary>
		/// Stop-reason adapter. The select takes no parameters, so every fill returns the whole
		/// list. Insert sends only the label and comment, while update also sends Actif.
		/// </summary>
		private void InitMotifArret()
		{
			DtAMotifArret = new SqlDataAdapter();
			DtAMotifArret.SelectCommand = new SqlCommand();
			DtAMotifArret.SelectCommand.Connection = Connect;
			DtAMotifArret.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAMotifArret.SelectCommand.CommandText = "Ps_GetMotifArret";
			DtAMotifArret.InsertCommand = new SqlCommand();
			DtAMotifArret.InsertCommand.Connection = Connect;
			DtAMotifArret.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtAMotifArret.InsertCommand.CommandText = "Ps_AddMotifArret";
			DtAMotifArret.InsertCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
			DtAMotifArret.InsertCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 255, "Commentaire");
			DtAMotifArret.UpdateCommand = new SqlCommand();
			DtAMotifArret.UpdateCommand.Connection = Connect;
			DtAMotifArret.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtAMotifArret.UpdateCommand.CommandText = "Ps_ModifMotifArret";
			DtAMotifArret.UpdateCommand.Parameters.Add("@IdMotifArret", SqlDbType.Int, 4, "IdMotifArret");
			DtAMotifArret.UpdateCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
			DtAMotifArret.UpdateCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 255, "Commentaire");
			DtAMotifArret.UpdateCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1, "Actif");
			DtAMotifArret.DeleteCommand = new SqlCommand();
			DtAMotifArret.DeleteCommand.Connection = Connect;
			DtAMotifArret.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAMotifArret.DeleteCommand.CommandText = "Ps_SuppMotifArret";
			DtAMotifArret.DeleteCommand.Parameters.Add("@IdMotifArret", SqlDbType.Int, 4, "IdMotifArret");
		}

		/// <summary>
		/// Replaces the rows of DsGlobal's MotifArret table with the full list returned by
		/// Ps_GetMotifArret.
		/// </summary>
		public bool GetMotifArret()
		{
			try
			{
				if (DtAMotifArret == null)
					InitMotifArret();
				bErreurEnCours = false;
				this.DsGlobal.Tables["MotifArret"].Clear();
				DtAMotifArret.Fill(DsGlobal, "MotifArret");
				return (true);
			}
			catch (Exception ex)
			{
				this.sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return (false);
			}
			finally
			{
				sProcedureEnCours = "GetMotifArret()";
			}
		}

		/// <summary>
		/// Same full list, loaded into a caller's table.
		/// </summary>
		public bool GetMotifArret(DataTable Dt)
		{
			try
			{
				if (DtAMotifArret == null)
					InitMotifArret();
				bErreurEnCours = false;
				Dt.Clear();
				DtAMotifArret.Fill(Dt);
				return (true);
			}
			catch (Exception ex)
			{
				this.sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return (false);
			}
			finally
			{
				sProcedureEnCours = "GetMotifArret(DataTable Dt)";
			}
		}

		/// <summary>
		/// Sends DsGlobal's MotifArret edits. Rows added there go through Ps_AddMotifArret with
		/// only Libelle and Commentaire.
		/// </summary>
		public bool MAJMotifArret()
		{
			try
			{
				if (DtAMotifArret == null)
					InitMotifArret();
				bErreurEnCours = false;
				DtAMotifArret.Update(DsGlobal, "MotifArret");
				return (true);
			}
			catch (Exception ex)
			{
				this.sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return (false);
			}
			finally
			{
				sProcedureEnCours = "MAJMotifArret()";
			}
		}

		/// <summary>
		/// Saves a caller-owned table of stop reasons. Modified and deleted rows need their
		/// IdMotifArret column, since both the update and delete procedures take it.
		/// </summary>
		public bool MAJMotifArret(DataTable Dt)
		{
			try
			{
				if (DtAMotifArret == null)
					InitMotifArret();
				bErreurEnCours = false;
				DtAMotifArret.Update(Dt);
				return (true);
			}
			catch (Exception ex)
			{
				this.sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return (false);
			}
			finally
			{
				sProcedureEnCours = "MAJMotifArret(DataTable Dt)";
			}
		}

		#endregion
	}
}
