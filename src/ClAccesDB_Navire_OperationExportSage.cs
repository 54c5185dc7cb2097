/*
 * Moves Navire rows, Operation rows, operations to follow up and operation/export links between
 * SQL Server stored procedures and DataTables, and reads three per-company numbers. Each group
 * owns one SqlDataAdapter field, built on first use by its Init method and bound to procedures on
 * the shared this.Connect. Its parameter objects are reused, and every call overwrites their
 * values. Get methods clear the target table, either a DsGlobal table or one the caller passes,
 * and then Fill it; MAJ methods send the table's pending row changes back through Update. Methods
 * that run a query report failure through bErreurEnCours and sTextErreurEnCours instead of
 * throwing, and write a label into sProcedureEnCours in a finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.SqlTypes;

namespace AccesDBWeldefen {

    public partial class ClAccesDB {

        #region Navire

        // ---- Navire ----
        // Initialiser les objets d'accs aux donnes
        private void InitNavire() {
            //
            // Cration de l'objet DataAdapter
            //
            DtANavire = new SqlDataAdapter();

            //
            // Cration de l'objet SelectCommand
            //
            DtANavire.SelectCommand = new SqlCommand();
            // Every Navire command runs on the shared this.Connect.
            DtANavire.SelectCommand.Connection = this.Connect;
            DtANavire.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtANavire.SelectCommand.CommandText = "Ps_GetNavire";
            // @Actif has no source column because it is a select filter, not row data. GetNavire
            // sets it before each Fill, and it keeps its last value between calls.
            DtANavire.SelectCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1);

            //
            // Cration de l'objet InsertCommand
            //
            DtANavire.InsertCommand = new SqlCommand();
            DtANavire.InsertCommand.Connection = this.Connect;
            DtANavire.InsertCommand.CommandType = CommandType.StoredProcedure;
            DtANavire.InsertCommand.CommandText = "Ps_AddNavire";
            // The last argument names the DataRow column the adapter copies into the parameter for
            // each row during Update, so the table must carry columns named Libelle and Actif.
            DtANavire.InsertCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
            DtANavire.InsertCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1, "Actif");

            //
            // Cration de l'objet UpdateCommand
            //
            DtANavire.UpdateCommand = new SqlCommand();
            DtANavire.UpdateCommand.Connection = this.Connect;
            DtANavire.UpdateCommand.CommandType = CommandType.StoredProcedure;
            DtANavire.UpdateCommand.CommandText = "Ps_ModifNavire";
            // Only the update and delete commands send @IdNavire. An added row's IdNavire value is
            // never passed to Ps_AddNavire.
            DtANavire.UpdateCommand.Parameters.Add("@IdNavire", SqlDbType.Int, 4, "IdNavire");
            DtANavire.UpdateCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
            DtANavire.UpdateCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1, "Actif");

            //
            // Cration de l'objet DeleteCommand
            //
            DtANavire.DeleteCommand = new SqlCommand();
            DtANavire.DeleteCommand.Connection = this.Connect;
            DtANavire.DeleteCommand.CommandType = CommandType.StoredProcedure;
            DtANavire.DeleteCommand.CommandText = "Ps_SuppNavire";
            // A deletion is identified by IdNavire alone.
            DtANavire.DeleteCommand.Parameters.Add("@IdNavire", SqlDbType.Int, 4, "IdNavire");

        }

        public bool GetNavire() {
            return this.GetNavire(1);
        }

        public bool GetNavire(int Actif) {
            try {
                // The adapter is built lazily, so each entry point in this region checks for it
                // before touching its commands.
                if (DtANavire == null)
                    this.InitNavire();
                // The flag is reset at the start of each call, so it only describes the most
                // recent call; read it right after a false return.
                bErreurEnCours = false;
                // DsGlobal must already hold a table named Navire: if it does not, Tables returns
                // null, Clear throws, and the catch turns that into a false return. Clearing is
                // needed because Fill adds to the rows a table already holds.
                DsGlobal.Tables["Navire"].Clear();
                if (Actif >= 0)
                    DtANavire.SelectCommand.Parameters["@Actif"].Value = Actif;
                else
                    DtANavire.SelectCommand.Parameters["@Actif"].Value = DBNull.Value;
                // When this.Connect is closed, Fill opens it itself and closes it again
                // afterwards. If Fill fails, the table has already been cleared and may be left
                // empty or partly filled.
                DtANavire.Fill(DsGlobal, "Navire");
                return true;
            } catch (Exception ex) {
                // ex.ToString() keeps the exception type, message and stack trace for later
                // display.
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return false;
            } finally {
                // The finally block runs on success and on failure, so sProcedureEnCours names the
                // last method entered, not only one that failed.
                sProcedureEnCours = "GetNavire(int Actif)";
            }
        }

        public bool GetNavire(DataTable Dt) {
            return this.GetNavire(1, Dt);
        }

        public bool GetNavire(int Actif, DataTable Dt) {
            try {
                if (DtANavire == null)
                    this.InitNavire();
                bErreurEnCours = false;
                // A null Dt throws here and is reported as an error. Fill(Dt) uses the adapter's
                // default mapping, so the table's own name does not matter.
                Dt.Clear();
                if (Actif >= 0)
                    DtANavire.SelectCommand.Parameters["@Actif"].Value = Actif;
                else
                    DtANavire.SelectCommand.Parameters["@Actif"].Value = DBNull.Value;
                DtANavire.Fill(Dt);
                return true;
            } catch (Exception ex) {
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return false;
            } finally {
                sProcedureEnCours = "GetNavire(int Actif,DataTable Dt)";
            }
        }

        /// <summary>
        /// Sends every pending change in DsGlobal's Navire table. The adapter chooses Ps_AddNavire,
        /// Ps_ModifNavire or Ps_SuppNavire from each row's RowState and accepts the rows it saves,
        /// so a second call sends nothing already saved.
        /// </summary>
        public bool MAJNavire() {
            try {
                if (DtANavire == null)
                    this.InitNavire();
                bErreurEnCours = false;
                // If one row fails, Update throws and the catch reports it. Rows sent before the
                // failing one are not undone by this method.
                DtANavire.Update(DsGlobal, "Navire");
                return true;
            } catch (Exception ex) {
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return false;
            } finally {
                sProcedureEnCours = "MAJNavire()";
            }
        }

        /// <summary>
        /// Works like MAJNavire() on the caller's table, which must carry every column named in the
        /// parameter mappings.
        /// </summary>
        public bool MAJNavire(DataTable Dt) {
            try {
                if (DtANavire == null)
                    this.InitNavire();
                bErreurEnCours = false;
                DtANavire.Update(Dt);
                return true;
            } catch (Exception ex) {
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return false;
            } finally {
                sProcedureEnCours = "MAJNavire(DataTable Dt)";
            }
        }
        #endregion

        #region getNumFacture
        /// <summary>
        /// Passes the class-level IdSociete. In the overload below, the method parameter of the
        /// same name hides that field.
        /// </summary>
        public int GetNumAvoir() {
            return this.GetNumAvoir(IdSociete);
        }

        /// <summary>
        /// Returns column 0 of the first row Ps_GetNumAvoir gives for the company. It returns 0
        /// when the procedure gives no row and also when anything fails, so only bErreurEnCours
        /// tells a real 0 from a failure.
        /// </summary>
        public int GetNumAvoir(int IdSociete) {
            try {
                bErreurEnCours = false;
                SqlDataReader oResultat;
                SqlCommand cmdSel;
                int nNumAvoir = 0;
                cmdSel = new SqlCommand();
                cmdSel.Connection = this.Connect;
                cmdSel.CommandType = CommandType.StoredProcedure;
                cmdSel.CommandText = "Ps_GetNumAvoir";
                cmdSel.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
                cmdSel.Parameters["@IdSociete"].Value = IdSociete;
                // Closing before opening lets Open succeed whatever state the shared connection
                // was left in, because Open throws on a connection that is already open.
                cmdSel.Connection.Close();
                cmdSel.Connection.Open();
                oResultat = cmdSel.ExecuteReader();
                // When there is no row, nNumAvoir stays 0 and the error flag stays false.
                if (oResultat.Read()) {
                    // GetInt32 needs a non-null int in column 0. A NULL or another type throws, so
                    // the method returns 0 with the error flag set.
                    nNumAvoir = oResultat.GetInt32(0);
                }
                // The connection is closed again so the next adapter Fill or Update finds it
                // closed and opens and closes it on its own.
                cmdSel.Connection.Close();
                oResultat.Dispose();
                cmdSel.Dispose();
                return nNumAvoir;
            } catch (Exception ex) {
                // The failure may have happened after Open, so the shared connection is closed
                // here to put it back in the closed state the adapter-based methods expect.
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return 0;
            } finally {
                sProcedureEnCours = "GetNumAvoir(int IdSociete)";
            }
        }

        //Fonction permettant de rcuprer le numro de facture nouvelle cre de la base de donnes.
        public int GetNumFacture() {
            // Passes the class-level IdSociete to the overload below.
            return this.GetNumFacture(IdSociete);
        }

        /// <summary>
        /// Same sequence as GetNumAvoir, run against Ps_GetNumFacture: one int read from the first
        /// row, and 0 when there is no row or an error.
        /// </summary>
        public int GetNumFacture(int IdSociete) {
            try {
                bErreurEnCours = false;
                SqlDataReader oResultat;
                SqlCommand cmdSel;
                int nNumFacture = 0;
                cmdSel = new SqlCommand();
                cmdSel.Connection = this.Connect;
                cmdSel.CommandType = CommandType.StoredProcedure;
                cmdSel.CommandText = "Ps_GetNumFacture";
                cmdSel.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
                cmdSel.Parameters["@IdSociete"].Value = IdSociete;
                // Same close-then-open order as in GetNumAvoir, so Open does not throw on a
                // connection left open.
                cmdSel.Connection.Close();
                cmdSel.Connection.Open();
                oResultat = cmdSel.ExecuteReader();
                if (oResultat.Read()) {
                    // A NULL or non-int value here throws and is reported through the catch as a 0
                    // result.
                    nNumFacture = oResultat.GetInt32(0);
                }
                cmdSel.Connection.Close();
                oResultat.Dispose();
                cmdSel.Dispose();
                return nNumFacture;
            } catch (Exception ex) {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return 0;
            } finally {
                sProcedureEnCours = "GetNumFacture(int IdSociete)";
            }
        }
        #endregion

        #region Numro de lettrage

        public int GetNumLettrage() {
            // Passes the class-level IdSociete to the overload below.
            return this.GetNumLettrage(IdSociete);
        }

        /// <summary>
        /// Same sequence against Ps_GetNumLettrage. A result of 0 with bErreurEnCours false means
        /// the procedure returned no row.
        /// </summary>
        public int GetNumLettrage(int IdSociete) {
            try {
                bErreurEnCours = false;
                SqlDataReader oResultat;
                SqlCommand cmdSel;
                int nNumLettrage = 0;
                cmdSel = new SqlCommand();
                cmdSel.Connection = this.Connect;
                cmdSel.CommandType = CommandType.StoredProcedure;
                cmdSel.CommandText = "Ps_GetNumLettrage";
                cmdSel.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
                cmdSel.Parameters["@IdSociete"].Value = IdSociete;
                cmdSel.Connection.Close();
                cmdSel.Connection.Open();
                oResultat = cmdSel.ExecuteReader();
                if (oResultat.Read()) {
                    nNumLettrage = oResultat.GetInt32(0);
                }
                cmdSel.Connection.Close();
                oResultat.Dispose();
                cmdSel.Dispose();
                return nNumLettrage;
            } catch (Exception ex) {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return 0;
            } finally {
                sProcedureEnCours = "GetNumLettrage(int IdSociete)";
            }
        }
        #endregion

        #region Oprations

        /// <summary>
        /// Builds the Operation adapter: four optional select filters, plus insert and update
        /// parameters mapped to the same DataRow columns. The Money and SmallDateTime types decide
        /// how amounts and dates are sent.
        /// </summary>
        private void InitOperation() {
            //
            // Cration de l'objet DataAdapter
            //
            DtAOperation = new SqlDataAdapter();

            //
            // Cration de l'objet SelectCommand
            //
            DtAOperation.SelectCommand = new SqlCommand();
            DtAOperation.SelectCommand.Connection = this.Connect;
            DtAOperation.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtAOperation.SelectCommand.CommandText = "Ps_GetOperation";
            // These four filters have no source column. GetOperation sets all four before every
            // Fill and sends NULL for any value of zero or less.
            DtAOperation.SelectCommand.Parameters.Add("@IdOperation", SqlDbType.Int, 4);
            DtAOperation.SelectCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4);
            DtAOperation.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
            DtAOperation.SelectCommand.Parameters.Add("@IdTypeEcriture", SqlDbType.Int, 4);

            //
            // Cration de l'objet InsertCommand
            //
            DtAOperation.InsertCommand = new SqlCommand();
            DtAOperation.InsertCommand.Connection = this.Connect;
            DtAOperation.InsertCommand.CommandType = CommandType.StoredProcedure;
            DtAOperation.InsertCommand.CommandText = "Ps_AddOperation";
            // @IdClient is sent on insert only. The update command has no @IdClient, so an
            // IdClient changed on an existing row is not passed to Ps_ModifOperation.
            DtAOperation.InsertCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4, "IdClient");
            DtAOperation.InsertCommand.Parameters.Add("@NumPiece", SqlDbType.VarChar, 50, "NumPiece");
            DtAOperation.InsertCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 150, "Libelle");
            DtAOperation.InsertCommand.Parameters.Add("@Debit", SqlDbType.Money, 8, "Debit");
            DtAOperation.InsertCommand.Parameters.Add("@Credit", SqlDbType.Money, 8, "Credit");
            // smalldatetime in SQL Server keeps whole minutes, so seconds in DateOp, DateEch or
            // DateLettrage are not stored.
            DtAOperation.InsertCommand.Parameters.Add("@DateOp", SqlDbType.SmallDateTime, 4, "DateOp");
            DtAOperation.InsertCommand.Parameters.Add("@DateEch", SqlDbType.SmallDateTime, 4, "DateEch");
            DtAOperation.InsertCommand.Parameters.Add("@IdModeReglement", SqlDbType.Int, 4, "IdModeReglement");
            DtAOperation.InsertCommand.Parameters.Add("@IdTypeEcriture", SqlDbType.Int, 4, "IdTypeEcriture");
            DtAOperation.InsertCommand.Parameters.Add("@CLettrage", SqlDbType.VarChar, 50, "CLettrage");
            DtAOperation.InsertCommand.Parameters.Add("@DateLettrage", SqlDbType.SmallDateTime, 4, "DateLettrage");
            // A DataRow holding DBNull in a column such as IdImpaye or DateLettrage is sent as
            // NULL.
            DtAOperation.InsertCommand.Parameters.Add("@IdImpaye", SqlDbType.Int, 4, "IdImpaye");
            DtAOperation.InsertCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 300, "Commentaire");

            //
            // Cration de l'objet UpdateCommand
            //
            DtAOperation.UpdateCommand = new SqlCommand();
            DtAOperation.UpdateCommand.Connection = this.Connect;
            DtAOperation.UpdateCommand.CommandType = CommandType.StoredProcedure;
            DtAOperation.UpdateCommand.CommandText = "Ps_ModifOperation";
            // Updates are identified by IdOperation, which the row must already carry from an
            // earlier Fill.
            DtAOperation.UpdateCommand.Parameters.Add("@IdOperation", SqlDbType.Int, 4, "IdOperation");
            DtAOperation.UpdateCommand.Parameters.Add("@NumPiece", SqlDbType.VarChar, 50, "NumPiece");
            DtAOperation.UpdateCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 150, "Libelle");
            DtAOperation.UpdateCommand.Parameters.Add("@Debit", SqlDbType.Money, 8, "Debit");
            DtAOperation.UpdateCommand.Parameters.Add("@Credit", SqlDbType.Money, 8, "Credit");
            DtAOperation.UpdateCommand.Parameters.Add("@DateOp", SqlDbType.SmallDateTime, 4, "DateOp");
            DtAOperation.UpdateCommand.Parameters.Add("@DateEch", SqlDbType.SmallDateTime, 4, "DateEch");
            DtAOperation.UpdateCommand.Parameters.Add("@IdModeReglement", SqlDbType.Int, 4, "IdModeReglement");
            DtAOperation.UpdateCommand.Parameters.Add("@IdTypeEcriture", SqlDbType.Int, 4, "IdTypeEcriture");
            DtAOperation.UpdateCommand.Parameters.Add("@CLettrage", SqlDbType.VarChar, 50, "CLettrage");
            DtAOperation.UpdateCommand.Parameters.Add("@DateLettrage", SqlDbType.SmallDateTime, 4, "DateLettrage");
            DtAOperation.UpdateCommand.Parameters.Add("@IdImpaye", SqlDbType.Int, 4, "IdImpaye");
            DtAOperation.UpdateCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 300, "Commentaire");

            //
            // Cration de l'objet DeleteCommand
            //
            DtAOperation.DeleteCommand = new SqlCommand();
            DtAOperation.DeleteCommand.Connection = this.Connect;
            DtAOperation.DeleteCommand.CommandType = CommandType.StoredProcedure;
            DtAOperation.DeleteCommand.CommandText = "Ps_SuppOperation";
            // Deletes are identified by IdOperation alone.
            DtAOperation.DeleteCommand.Parameters.Add("@IdOperation", SqlDbType.Int, 4, "IdOperation");

        }
        public bool GetOperation(int IdClient) {
            // GetOperation(7) becomes GetOperation(0, 7, IdSociete, 0), so @IdOperation and
            // @IdTypeEcriture are sent as NULL and the company comes from the class field.
            return this.GetOperation(0, IdClient, IdSociete, 0);
        }

        public bool GetOperation(int IdClient, int IdTypeEcriture) {
            // Same as the overload above, with a type filter; an IdTypeEcriture of 0 still sends
            // NULL.
            return this.GetOperation(0, IdClient, IdSociete, IdTypeEcriture);
        }

        /// <summary>
        /// Each id above zero becomes a filter value, and zero or a negative value becomes NULL.
        /// Because the parameters are reused, all four are set on every call so no value is left
        /// over from an earlier one.
        /// </summary>
        public bool GetOperation(int IdOperation, int IdClient, int IdSociete, int IdTypeEcriture) {
            try {
                if (DtAOperation == null)
                    this.InitOperation();
                bErreurEnCours = false;
                // DsGlobal must hold a table named Operation, or Clear throws and the method
                // returns false.
                DsGlobal.Tables["Operation"].Clear();
                if (IdOperation > 0)
                    DtAOperation.SelectCommand.Parameters["@IdOperation"].Value = IdOperation;
                else
                    DtAOperation.SelectCommand.Parameters["@IdOperation"].Value = DBNull.Value;
                if (IdClient > 0)
                    DtAOperation.SelectCommand.Parameters["@IdClient"].Value = IdClient;
                else
                    DtAOperation.SelectCommand.Parameters["@IdClient"].Value = DBNull.Value;
                if (IdSociete > 0)
                    DtAOperation.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else
                    DtAOperation.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;
                if (IdTypeEcriture > 0)
                    DtAOperation.SelectCommand.Parameters["@IdTypeEcriture"].Value = IdTypeEcriture;
                else
                    DtAOperation.SelectCommand.Parameters["@IdTypeEcriture"].Value = DBNull.Value;
                // When this.Connect is closed, Fill opens and closes it itself.
                DtAOperation.Fill(DsGlobal, "Operation");
                return true;
            } catch (Exception ex) {
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return false;
            } finally {
                sProcedureEnCours = "GetOperation(int IdOperation, int IdClient, int IdSociete, int IdTypeEcriture, DataTable Dt)";
            }
        }

        public bool GetOperation(int IdClient, DataTable Dt) {
            // Writes into the caller's table, with IdOperation and IdTypeEcriture left as NULL
            // filters.
            return this.GetOperation(0, IdClient, IdSociete, 0, Dt);
        }

        public bool GetOperation(int IdClient, int IdTypeEcriture, DataTable Dt) {
            return this.GetOperation(0, IdClient, IdSociete, IdTypeEcriture, Dt);
        }

        /// <summary>
        /// Same filtering as the four-argument overload, but into Dt, leaving DsGlobal's Operation
        /// table untouched.
        /// </summary>
        public bool GetOperation(int IdOperation, int IdClient, int IdSociete, int IdTypeEcriture, DataTable Dt) {
            try {
                if (DtAOperation == null)
                    this.InitOperation();
                bErreurEnCours = false;
                // A null Dt throws here and is reported as a false return.
                Dt.Clear();
                if (IdOperation > 0)
                    DtAOperation.SelectCommand.Parameters["@IdOperation"].Value = IdOperation;
                else
                    DtAOperation.SelectCommand.Parameters["@IdOperation"].Value = DBNull.Value;
                if (IdClient > 0)
                    DtAOperation.SelectCommand.Parameters["@IdClient"].Value = IdClient;
                else
                    DtAOperation.SelectCommand.Parameters["@IdClient"].Value = DBNull.Value;
                if (IdSociete > 0)
                    DtAOperation.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else
                    DtAOperation.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;
                if (IdTypeEcriture > 0)
                    DtAOperation.SelectCommand.Parameters["@IdTypeEcriture"].Value = IdTypeEcriture;
                else
                    DtAOperation.SelectCommand.Parameters["@IdTypeEcriture"].Value = DBNull.Value;
                DtAOperation.Fill(Dt);
                return true;
            } catch (Exception ex) {
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return false;
            } finally {
                sProcedureEnCours = "GetOperation(int IdOperation, int IdClient, int IdSociete, int IdTypeEcriture, DataTable Dt)";
            }
        }

        //Mise  jour de la table Operation
        public bool MAJOperation() {
            try {
                if (DtAOperation == null)
                    this.InitOperation();
                bErreurEnCours = false;
                // UpdateCommand.Connection is this.Connect. Closing it first means Update finds it
                // closed, opens it for the batch and closes it afterwards; anything else still
                // open on that connection, such as a reader, is ended.
                DtAOperation.UpdateCommand.Connection.Close();
                // Rows are sent by RowState: Added rows through Ps_AddOperation, Modified rows
                // through Ps_ModifOperation and Deleted rows through Ps_SuppOperation.
                DtAOperation.Update(DsGlobal, "Operation");
                return true;
            } catch (Exception ex) {
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return false;
            } finally {
                sProcedureEnCours = "MAJOperation()";
            }
        }

        //Mise  jour d'une table de Operation
        public bool MAJOperation(DataTable Dt) {
            try {
                if (DtAOperation == null)
                    this.InitOperation();
                bErreurEnCours = false;
                // Same close as in MAJOperation(), so Update manages the connection for this
                // batch.
                DtAOperation.UpdateCommand.Connection.Close();
                // The caller's table must carry every column named in the insert, update and
                // delete mappings.
                DtAOperation.Update(Dt);
                return true;
            } catch (Exception ex) {
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return false;
            } finally {
                sProcedureEnCours = "MAJOperation(DataTable Dt)";
            }
        }

        #endregion

        #region OperationARel
        // Initialiser les objets d'accs aux donnes
        private void InitOperationARel() {
            //
            // Cration de l'objet DataAdapter
            //
            DtAOperationARel = new SqlDataAdapter();

            //
            // Cration de l'objet SelectCommand
            //
            DtAOperationARel.SelectCommand = new SqlCommand();
            // This adapter has only a select command, so rows read through it cannot be saved back
            // through it.
            DtAOperationARel.SelectCommand.Connection = this.Connect;
            DtAOperationARel.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtAOperationARel.SelectCommand.CommandText = "Ps_GetOperationARelancer";
            DtAOperationARel.SelectCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4);
            DtAOperationARel.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
            // @NbJourMin and @NbJourMax set the range for Ps_GetOperationARelancer.
            // GetOperationARelancer never sends them as NULL.
            DtAOperationARel.SelectCommand.Parameters.Add("@NbJourMin", SqlDbType.Int, 4);
            DtAOperationARel.SelectCommand.Parameters.Add("@NbJourMax", SqlDbType.Int, 4);
        }

        public bool GetOperationARelancer(int IdClient, int NbJourMin, int NbJourMax) {
            // With no table argument, the result goes into DsGlobal's Operation table and replaces
            // whatever GetOperation put there. The company comes from the IdSociete field.
            return this.GetOperationARelancer(IdClient, NbJourMin, NbJourMax, DsGlobal.Tables["Operation"]);
        }

        public bool GetOperationARelancer(int IdClient, int NbJourMin, int NbJourMax, DataTable Dt) {
            // Uses the class-level IdSociete and writes into the caller's table.
            return this.GetOperationARelancer(IdClient, NbJourMin, NbJourMax, this.IdSociete, Dt);
        }

        public bool GetOperationARelancer(int IdClient, int NbJourMin, int NbJourMax, int IdSociete) {
            // Takes the company explicitly and still overwrites DsGlobal's Operation table.
            return this.GetOperationARelancer(IdClient, NbJourMin, NbJourMax, IdSociete, DsGlobal.Tables["Operation"]);
        }

        public bool GetOperationARelancer(int IdClient, int NbJourMin, int NbJourMax, int IdSociete, DataTable Dt) {
            try {
                if (DtAOperationARel == null)
                    this.InitOperationARel();
                bErreurEnCours = false;
                // The table is cleared before Fill, so on failure it may be left empty or partly
                // filled.
                Dt.Clear();
                if (NbJourMin > 0)
                    DtAOperationARel.SelectCommand.Parameters["@NbJourMin"].Value = NbJourMin;
                else
                    DtAOperationARel.SelectCommand.Parameters["@NbJourMin"].Value = 0;
                if (NbJourMax > 0)
                    DtAOperationARel.SelectCommand.Parameters["@NbJourMax"].Value = NbJourMax;
                else
                    DtAOperationARel.SelectCommand.Parameters["@NbJourMax"].Value = 0;
                if (IdClient > 0)
                    DtAOperationARel.SelectCommand.Parameters["@IdClient"].Value = IdClient;
                else
                    DtAOperationARel.SelectCommand.Parameters["@IdClient"].Value = DBNull.Value;
                if (IdSociete > 0)
                    DtAOperationARel.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else
                    DtAOperationARel.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;
                DtAOperationARel.Fill(Dt);
                return true;
            } catch (Exception ex) {
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return false;
            } finally {
                sProcedureEnCours = "GetOperationARelancer(int IdClient, int IdSociete, DataTable Dt)";
            }
        }
        #endregion

        #region OperationExportSage
        // ---- OperationExportSage ----
        // Initialiser les objets d'accs aux donnes
        private void InitOperationExportSage() {
            //
            // Cration de l'objet DataAdapter
            //
            DtAOpeExportSage = new SqlDataAdapter();

            //
            // Cration de l'objet SelectCommand
            //
            DtAOpeExportSage.SelectCommand = new SqlCommand();
            // Both select filters are set by GetOperationExportSage before each Fill.
            DtAOpeExportSage.SelectCommand.Connection = this.Connect;
            DtAOpeExportSage.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtAOpeExportSage.SelectCommand.CommandText = "Ps_GetOperationExportSage";
            DtAOpeExportSage.SelectCommand.Parameters.Add("@IdOperation", SqlDbType.Int, 4);
            DtAOpeExportSage.SelectCommand.Parameters.Add("@IdExportSage", SqlDbType.Int, 4);

            //
            // Cration de l'objet InsertCommand
            //
            DtAOpeExportSage.InsertCommand = new SqlCommand();
            DtAOpeExportSage.InsertCommand.Connection = this.Connect;
            DtAOpeExportSage.InsertCommand.CommandType = CommandType.StoredProcedure;
            // There are only insert and delete commands. Link rows can be added or removed, but a
            // Modified row makes Update throw for lack of an UpdateCommand, and
            // MAJOperationExportSage reports that as a failure.
            DtAOpeExportSage.InsertCommand.CommandText = "Ps_AddOperationExportSage";
            DtAOpeExportSage.InsertCommand.Parameters.Add("@IdOperation", SqlDbType.Int, 4, "IdOperation");
            DtAOpeExportSage.InsertCommand.Parameters.Add("@IdExportSage", SqlDbType.Int, 4, "IdExportSage");

            //
            // Cration de l'objet DeleteCommand
            //
            DtAOpeExportSage.DeleteCommand = new SqlCommand();
            DtAOpeExportSage.DeleteCommand.Connection = this.Connect;
            DtAOpeExportSage.DeleteCommand.CommandType = CommandType.StoredProcedure;
            DtAOpeExportSage.DeleteCommand.CommandText = "Ps_SuppOperationExportSage";
            // A link is deleted by the pair IdOperation and IdExportSage, so a row needs both
            // columns set.
            DtAOpeExportSage.DeleteCommand.Parameters.Add("@IdOperation", SqlDbType.Int, 4, "IdOperation");
            DtAOpeExportSage.DeleteCommand.Parameters.Add("@IdExportSage", SqlDbType.Int, 4, "IdExportSage");
        }

        /// <summary>
        /// Reports whether the shared connection is closed right now, building the adapter first if
        /// needed so its SelectCommand exists. The state can change as soon as another method opens
        /// the connection.
        /// </summary>
        public bool GetOperationExportSageOk {
            get {
                if (DtAOpeExportSage == null)
                    this.InitOperationExportSage();
                return DtAOpeExportSage.SelectCommand.Connection.State == ConnectionState.Closed;
            }
        }

        public bool GetOperationExportSage(int IdOperation, int IdExportSage) {
            // Fills DsGlobal's OperationExportSage table, which must exist there.
            return this.GetOperationExportSage(IdOperation, IdExportSage, DsGlobal.Tables["OperationExportSage"]);
        }

        public bool GetOperationExportSage(int IdOperation, int IdExportSage, DataTable Dt) {
            try {
                if (DtAOpeExportSage == null)
                    this.InitOperationExportSage();
                bErreurEnCours = false;
                // A null or missing table throws here and is reported as a false return.
                Dt.Clear();
                if (IdOperation > 0)
                    DtAOpeExportSage.SelectCommand.Parameters["@IdOperation"].Value = IdOperation;
                else
                    DtAOpeExportSage.SelectCommand.Parameters["@IdOperation"].Value = DBNull.Value;
                if (IdExportSage > 0)
                    DtAOpeExportSage.SelectCommand.Parameters["@IdExportSage"].Value = IdExportSage;
                else
                    DtAOpeExportSage.SelectCommand.Parameters["@IdExportSage"].Value = DBNull.Value;
                DtAOpeExportSage.Fill(Dt);
                return true;
            } catch (Exception ex) {
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return false;
            } finally {
                sProcedureEnCours = "GetOperationExportSage(int IdOperation, int IdExportSage, DataTable Dt)";
            }
        }

        public bool MAJOperationExportSage() {
            // Sends the changes in DsGlobal's OperationExportSage table through the single-table
            // overload.
            return this.MAJOperationExportSage(DsGlobal.Tables["OperationExportSage"]);
        }

        public bool MAJOperationExportSage(DataTable Dt) {
            try {
                if (DtAOpeExportSage == null)
                    this.InitOperationExportSage();
                bErreurEnCours = false;
                // Added rows go through Ps_AddOperationExportSage and Deleted rows through
                // Ps_SuppOperationExportSage. Saved rows are accepted, so calling again sends only
                // later changes.
                DtAOpeExportSage.Update(Dt);
                return true;
            } catch (Exception ex) {
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return false;
            } finally {
                sProcedureEnCours = "MAJOperationExportSage(DataTable Dt)";
            }
        }

        #endregion

    }
}
