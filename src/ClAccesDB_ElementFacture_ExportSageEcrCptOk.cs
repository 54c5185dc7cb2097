/*
 * Reads and writes several tables of the shared DataSet DsGlobal through SQL Server stored
 * procedures, plus one direct procedure call (SuppLettrage). Each table group has a private Init
 * method that builds a SqlDataAdapter on the shared Connect connection. Its public Get methods
 * build that adapter on first use, clear the target DataTable, set the select parameters (turning
 * "no value" markers into DBNull) and call Fill. The MAJ methods send pending row changes back
 * through the adapter's insert, update and delete procedures. Every public method, directly or
 * through the overload it calls, clears bErreurEnCours, stores the exception text and sets the
 * flag on failure, returns false, and writes a label into sProcedureEnCours in its finally block.
 */
namespace AccesDBWeldefen
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public partial class ClAccesDB
    {
        /// <summary>
        /// Runs Ps_SuppLettrage for one operation id with a one-off command rather than an adapter,
        /// opening and closing the shared Connect itself. Returns true whenever no exception was
        /// raised, whatever the procedure did.
        /// </summary>
        public bool SuppLettrage(int IdOperation)
        {
            try
            {
                this.bErreurEnCours = false;
                SqlCommand command1 = new SqlCommand();
                command1.Connection = this.Connect;
                command1.CommandType = CommandType.StoredProcedure;
                command1.CommandText = "Ps_SuppLettrage";
                command1.Parameters.Add("@IdOperation", SqlDbType.Int, 4);
                command1.Parameters["@IdOperation"].Value = IdOperation;
                // Close comes before Open because SqlConnection.Open throws on a connection that
                // is already open, and Close on a closed connection does nothing. Together they
                // make Open succeed whatever state another method left the shared connection in.
                command1.Connection.Close();
                command1.Connection.Open();
                command1.ExecuteReader();
                command1.Connection.Close();
                command1.Dispose();
                return true;
            }
            catch (Exception exception1)
            {
                // The exception may have come from Connect itself being null, hence the guard.
                // Closing here puts the shared connection back in a closed state so the next
                // caller's Open does not fail.
                if (this.Connect != null)
                    this.Connect.Close();
                this.sTextErreurEnCours = exception1.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally
            {
                // The finally block runs on success and on failure, so sProcedureEnCours always
                // names the last method entered, not only the one that failed.
                this.sProcedureEnCours = "SuppLettrage(int IdOperation)";
            }
        }

        /// <summary>
        /// Builds a select-only adapter with no parameters. With no insert, update or delete
        /// commands, an Update through this adapter on a table with pending changes would throw.
        /// </summary>
        private void InitElementFacture()
        {
            this.DtAElementFac = new SqlDataAdapter();
            this.DtAElementFac.SelectCommand = new SqlCommand();
            // All commands share the single Connect instance, so connection state changes in one
            // method affect the others.
            this.DtAElementFac.SelectCommand.Connection = this.Connect;
            this.DtAElementFac.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAElementFac.SelectCommand.CommandText = "Ps_GetElementFacture";
        }

        /// <summary>
        /// Fills the "ElementFacture" table of DsGlobal. If DsGlobal has no table by that name, the
        /// indexer returns null, Dt.Clear throws NullReferenceException in the overload, and the
        /// call returns false.
        /// </summary>
        public bool GetElementFacture()
        {
            return this.GetElementFacture(this.DsGlobal.Tables["ElementFacture"]);
        }

        public bool GetElementFacture(DataTable Dt)
        {
            try
            {
                // The adapter is built on the first call and kept in the field, so the procedure
                // name and parameters are set up only once per instance.
                if (this.DtAElementFac == null)
                {
                    this.InitElementFacture();
                }
                this.bErreurEnCours = false;
                // Fill appends rows to what the table already holds, and without a primary key it
                // would duplicate them. Clearing first makes the table hold only this call's
                // result.
                Dt.Clear();
                // Fill opens Connect if it is closed and closes it again afterwards, so the
                // connection is left in the state it was found in.
                this.DtAElementFac.Fill(Dt);
                return true;
            }
            catch (Exception exception1)
            {
                this.sTextErreurEnCours = exception1.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally
            {
                this.sProcedureEnCours = "GetElementFacture(DataTable Dt)";
            }
        }

        /// <summary>
        /// Builds a full adapter for the Email table. Select parameters have no source column
        /// because GetEmail sets their values on each call. Insert, update and delete parameters
        /// name a source column, which is the fourth argument of Add, so Update reads each row's
        /// value from that column. Insert sends only IdPersonne and Email, update also sends
        /// IdEmail and Actif, and delete sends only IdEmail.
        /// </summary>
        private void InitEmail()
        {
            this.DtAEmail = new SqlDataAdapter();
            this.DtAEmail.SelectCommand = new SqlCommand();
            this.DtAEmail.SelectCommand.Connection = this.Connect;
            this.DtAEmail.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAEmail.SelectCommand.CommandText = "Ps_GetEmail";
            this.DtAEmail.SelectCommand.Parameters.Add("@IdEmail", SqlDbType.Int, 4);
            this.DtAEmail.SelectCommand.Parameters.Add("@IdPersonne", SqlDbType.Int, 4);
            this.DtAEmail.InsertCommand = new SqlCommand();
            this.DtAEmail.InsertCommand.Connection = this.Connect;
            this.DtAEmail.InsertCommand.CommandType = CommandType.StoredProcedure;
            this.DtAEmail.InsertCommand.CommandText = "Ps_AddEmail";
            this.DtAEmail.InsertCommand.Parameters.Add("@IdPersonne", SqlDbType.Int, 4, "IdPersonne");
            this.DtAEmail.InsertCommand.Parameters.Add("@Email", SqlDbType.VarChar, 50, "Email");
            this.DtAEmail.UpdateCommand = new SqlCommand();
            this.DtAEmail.UpdateCommand.Connection = this.Connect;
            this.DtAEmail.UpdateCommand.CommandType = CommandType.StoredProcedure;
            this.DtAEmail.UpdateCommand.CommandText = "Ps_ModifEmail";
            this.DtAEmail.UpdateCommand.Parameters.Add("@IdEmail", SqlDbType.Int, 4, "IdEmail");
            this.DtAEmail.UpdateCommand.Parameters.Add("@IdPersonne", SqlDbType.Int, 4, "IdPersonne");
            this.DtAEmail.UpdateCommand.Parameters.Add("@Email", SqlDbType.VarChar, 50, "Email");
            this.DtAEmail.UpdateCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1, "Actif");
            this.DtAEmail.DeleteCommand = new SqlCommand();
            this.DtAEmail.DeleteCommand.Connection = this.Connect;
            this.DtAEmail.DeleteCommand.CommandType = CommandType.StoredProcedure;
            this.DtAEmail.DeleteCommand.CommandText = "Ps_SuppEmail";
            this.DtAEmail.DeleteCommand.Parameters.Add("@IdEmail", SqlDbType.Int, 4, "IdEmail");
        }

        /// <summary>
        /// Passes 0 as IdEmail, which the four-argument overload turns into DBNull, and fills the
        /// "Email" table of DsGlobal.
        /// </summary>
        public bool GetEmail(int IdPersonne)
        {
            return this.GetEmail(IdPersonne, 0, this.DsGlobal.Tables["Email"]);
        }

        public bool GetEmail(int IdPersonne, int IdEmail)
        {
            return this.GetEmail(IdPersonne, IdEmail, this.DsGlobal.Tables["Email"]);
        }

        /// <summary>
        /// Like GetEmail(int) but fills the caller's table, which need not belong to DsGlobal.
        /// </summary>
        public bool GetEmail(int IdPersonne, DataTable Dt)
        {
            return this.GetEmail(IdPersonne, 0, Dt);
        }

        public bool GetEmail(int IdPersonne, int IdEmail, DataTable Dt)
        {
            try
            {
                if (this.DtAEmail == null)
                {
                    this.InitEmail();
                }
                this.bErreurEnCours = false;
                Dt.Clear();
                // Both select parameters are assigned on every call, because the adapter and its
                // parameter values persist across calls. Skipping one would resend the value left
                // over from a previous call.
                if (IdPersonne > 0)
                {
                    this.DtAEmail.SelectCommand.Parameters["@IdPersonne"].Value = IdPersonne;
                }
                else 
                {
                    this.DtAEmail.SelectCommand.Parameters["@IdPersonne"].Value = DBNull.Value; 
                }
                if (IdEmail > 0)
                {
                    this.DtAEmail.SelectCommand.Parameters["@IdEmail"].Value = IdEmail;
                }
                else 
                {
                    this.DtAEmail.SelectCommand.Parameters["@IdEmail"].Value = DBNull.Value;
                }
                this.DtAEmail.Fill(Dt);
                return true;
            }
            catch (Exception exception1)
            {
                this.sTextErreurEnCours = exception1.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally
            {
                this.sProcedureEnCours = "GetEmail(int IdPersonne, DataTable Dt)";
            }
        }

        /// <summary>
        /// Sends the pending changes of DsGlobal's "Email" table to the database.
        /// </summary>
        public bool MAJEmail()
        {
            return this.MAJEmail(this.DsGlobal.Tables["Email"]);
        }

        public bool MAJEmail(DataTable Dt)
        {
            try
            {
                if (this.DtAEmail == null)
                {
                    this.InitEmail();
                }
                this.bErreurEnCours = false;
                // Update sends each changed row according to its RowState: Added rows go to
                // Ps_AddEmail, Modified rows to Ps_ModifEmail, Deleted rows to Ps_SuppEmail. Each
                // row that succeeds has its changes accepted. The first failing row raises an
                // exception and stops the loop, but rows already sent stay applied in the
                // database.
                this.DtAEmail.Update(Dt);
                return true;
            }
            catch (Exception exception1)
            {
                this.sTextErreurEnCours = exception1.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally
            {
                this.sProcedureEnCours = "MAJEmail(DataTable Dt)";
            }
        }

        /// <summary>
        /// Builds a select-only adapter with no parameters.
        /// </summary>
        private void InitEtatAdresse()
        {
            this.DtAEtatAdresse = new SqlDataAdapter();
            this.DtAEtatAdresse.SelectCommand = new SqlCommand();
            this.DtAEtatAdresse.SelectCommand.Connection = this.Connect;
            this.DtAEtatAdresse.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAEtatAdresse.SelectCommand.CommandText = "Ps_GetEtatAdresse";
        }

        /// <summary>
        /// Unlike most Get methods here, this one has no table argument. It always fills DsGlobal's
        /// "EtatAdresse" table, naming it through Fill(DataSet, string).
        /// </summary>
        public bool GetEtatAdresse()
        {
            try
            {
                if (this.DtAEtatAdresse == null)
                {
                    this.InitEtatAdresse();
                }
                this.bErreurEnCours = false;
                // If DsGlobal has no "EtatAdresse" table, this line throws NullReferenceException
                // before Fill runs, and the method returns false.
                this.DsGlobal.Tables["EtatAdresse"].Clear();
                this.DtAEtatAdresse.Fill(this.DsGlobal, "EtatAdresse");
                return true;
            }
            catch (Exception exception1)
            {
                this.sTextErreurEnCours = exception1.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally
            {
                this.sProcedureEnCours = "GetEtatAdresse()";
            }
        }

        /// <summary>
        /// Builds a select-only adapter with no parameters.
        /// </summary>
        private void InitEtatBooking()
        {
            this.DtAEtatBooking = new SqlDataAdapter();
            this.DtAEtatBooking.SelectCommand = new SqlCommand();
            this.DtAEtatBooking.SelectCommand.Connection = this.Connect;
            this.DtAEtatBooking.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAEtatBooking.SelectCommand.CommandText = "Ps_GetEtatBooking";
        }

        /// <summary>
        /// Fills DsGlobal's "EtatBooking" table through the overload below.
        /// </summary>
        public bool GetEtatBooking()
        {
            return this.GetEtatBooking(this.DsGlobal.Tables["EtatBooking"]);
        }

        /// <summary>
        /// Clears the caller's table and refills it from Ps_GetEtatBooking. A null _Dt throws
        /// inside the try block, so the method returns false.
        /// </summary>
        public bool GetEtatBooking(DataTable _Dt)
        {
            try
            {
                if (this.DtAEtatBooking == null)
                {
                    this.InitEtatBooking();
                }
                this.bErreurEnCours = false;
                _Dt.Clear();
                this.DtAEtatBooking.Fill(_Dt);
                return true;
            }
            catch (Exception exception1)
            {
                this.sTextErreurEnCours = exception1.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally
            {
                this.sProcedureEnCours = "GetEtatBooking()";
            }
        }

        private void InitEtatChargement()
        {
            this.DtAEtatChargement = new SqlDataAdapter();
            this.DtAEtatChargement.SelectCommand = new SqlCommand();
            this.DtAEtatChargement.SelectCommand.Connection = this.Connect;
            this.DtAEtatChargement.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAEtatChargement.SelectCommand.CommandText = "Ps_GetEtatChargement";
            this.DtAEtatChargement.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
            this.DtAEtatChargement.SelectCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1);
            this.DtAEtatChargement.InsertCommand = new SqlCommand();
            this.DtAEtatChargement.InsertCommand.Connection = this.Connect;
            this.DtAEtatChargement.InsertCommand.CommandType = CommandType.StoredProcedure;
            this.DtAEtatChargement.InsertCommand.CommandText = "Ps_AddEtatChargement";
            this.DtAEtatChargement.InsertCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4, "IdSociete");
            this.DtAEtatChargement.InsertCommand.Parameters.Add("@Code", SqlDbType.VarChar, 50, "Code");
            this.DtAEtatChargement.InsertCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 150, "Libelle");
            this.DtAEtatChargement.UpdateCommand = new SqlCommand();
            this.DtAEtatChargement.UpdateCommand.Connection = this.Connect;
            this.DtAEtatChargement.UpdateCommand.CommandType = CommandType.StoredProcedure;
            this.DtAEtatChargement.UpdateCommand.CommandText = "Ps_ModifEtatChargement";
            this.DtAEtatChargement.UpdateCommand.Parameters.Add("@IdEtatChargement", SqlDbType.Int, 4, "IdEtatChargement");
            this.DtAEtatChargement.UpdateCommand.Parameters.Add("@Code", SqlDbType.VarChar, 50, "Code");
            this.DtAEtatChargement.UpdateCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 150, "Libelle");
            this.DtAEtatChargement.UpdateCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1, "Actif");
            this.DtAEtatChargement.DeleteCommand = new SqlCommand();
            this.DtAEtatChargement.DeleteCommand.Connection = this.Connect;
            this.DtAEtatChargement.DeleteCommand.CommandType = CommandType.StoredProcedure;
            this.DtAEtatChargement.DeleteCommand.CommandText = "Ps_SuppEtatChargement";
            this.DtAEtatChargement.DeleteCommand.Parameters.Add("@IdEtatChargement", SqlDbType.Int, 4, "IdEtatChargement");
        }

        /// <summary>
        /// Passes -1 for Actif, which is sent as NULL, and the instance's IdSociete field as the
        /// company filter.
        /// </summary>
        public bool GetEtatChargement()
        {
            return this.GetEtatChargement(-1, this.IdSociete, this.DsGlobal.Tables["EtatChargement"]);
        }

        public bool GetEtatChargement(DataTable Dt)
        {
            return this.GetEtatChargement(-1, this.IdSociete, Dt);
        }

        /// <summary>
        /// Fills DsGlobal's "EtatChargement" table using the caller's Actif and IdSociete.
        /// </summary>
        public bool GetEtatChargement(int Actif, int IdSociete)
        {
            return this.GetEtatChargement(Actif, IdSociete, this.DsGlobal.Tables["EtatChargement"]);
        }

        public bool GetEtatChargement(int Actif, int IdSociete, DataTable Dt)
        {
            try
            {
                if (this.DtAEtatChargement == null)
                {
                    this.InitEtatChargement();
                }
                this.bErreurEnCours = false;
                if (Actif < 0)
                {
                    this.DtAEtatChargement.SelectCommand.Parameters["@Actif"].Value = DBNull.Value;
                }
                else 
                {
                    this.DtAEtatChargement.SelectCommand.Parameters["@Actif"].Value = Actif;
                }
                // IdSociete here is the parameter, which hides the instance field of the same
                // name. The field is used only when an overload passes it in.
                if (IdSociete > 0)
                {
                    this.DtAEtatChargement.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                }
                else 
                { 
                    this.DtAEtatChargement.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value; 
                }
                // Parameters are set before Clear and Fill. The order does not matter here because
                // none of these steps depends on the others.
                Dt.Clear();
                this.DtAEtatChargement.Fill(Dt);
                return true;
            }
            catch (Exception exception1)
            {
                this.sTextErreurEnCours = exception1.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally
            {
                this.sProcedureEnCours = "GetEtatChargement()";
            }
        }

        /// <summary>
        /// Update(DataSet, "EtatChargement") looks up the table by name. If DsGlobal has no such
        /// table, Update throws InvalidOperationException, which is caught and turned into false.
        /// </summary>
        public bool MAJEtatChargement()
        {
            try
            {
                if (this.DtAEtatChargement == null)
                {
                    this.InitEtatChargement();
                }
                this.bErreurEnCours = false;
                this.DtAEtatChargement.Update(this.DsGlobal, "EtatChargement");
                return true;
            }
            catch (Exception exception1)
            {
                this.sTextErreurEnCours = exception1.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally
            {
                this.sProcedureEnCours = "MAJEtatChargement()";
            }
        }

        /// <summary>
        /// Same as the overload above but for any table whose columns match the source column names
        /// set in InitEtatChargement.
        /// </summary>
        public bool MAJEtatChargement(DataTable Dt)
        {
            try
            {
                if (this.DtAEtatChargement == null)
                {
                    this.InitEtatChargement();
                }
                this.bErreurEnCours = false;
                this.DtAEtatChargement.Update(Dt);
                return true;
            }
            catch (Exception exception1)
            {
                this.sTextErreurEnCours = exception1.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally
            {
                this.sProcedureEnCours = "MAJEtatChargement(DataTable Dt)";
            }
        }

        /// <summary>
        /// Builds a select-only adapter with no parameters.
        /// </summary>
        private void InitEtatConteneur()
        {
            this.DtAEtatConteneur = new SqlDataAdapter();
            this.DtAEtatConteneur.SelectCommand = new SqlCommand();
            this.DtAEtatConteneur.SelectCommand.Connection = this.Connect;
            this.DtAEtatConteneur.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAEtatConteneur.SelectCommand.CommandText = "Ps_GetEtatConteneur";
        }

        /// <summary>
        /// Fills DsGlobal's "EtatConteneur" table through the overload below.
        /// </summary>
        public bool GetEtatConteneur()
        {
            return this.GetEtatConteneur(this.DsGlobal.Tables["EtatConteneur"]);
        }

        public bool GetEtatConteneur(DataTable _Dt)
        {
            try
            {
                if (this.DtAEtatConteneur == null)
                {
                    this.InitEtatConteneur();
                }
                this.bErreurEnCours = false;
                _Dt.Clear();
                this.DtAEtatConteneur.Fill(_Dt);
                return true;
            }
            catch (Exception exception1)
            {
                this.sTextErreurEnCours = exception1.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally
            {
                this.sProcedureEnCours = "GetEtatConteneur()";
            }
        }

        /// <summary>
        /// Builds a select-only adapter with no parameters.
        /// </summary>
        private void InitEtatOrdreTransport()
        {
            this.DtAEtatOrdreTransport = new SqlDataAdapter();
            this.DtAEtatOrdreTransport.SelectCommand = new SqlCommand();
            this.DtAEtatOrdreTransport.SelectCommand.Connection = this.Connect;
            this.DtAEtatOrdreTransport.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAEtatOrdreTransport.SelectCommand.CommandText = "Ps_GetEtatOrdreTransport";
        }

        /// <summary>
        /// Fills DsGlobal's "EtatOrdreTransport" table through the overload below.
        /// </summary>
        public bool GetEtatOrdreTransport()
        {
            return this.GetEtatOrdreTransport(this.DsGlobal.Tables["EtatOrdreTransport"]);
        }

        public bool GetEtatOrdreTransport(DataTable Dt)
        {
            try
            {
                if (this.DtAEtatOrdreTransport == null)
                {
                    this.InitEtatOrdreTransport();
                }
                this.bErreurEnCours = false;
                Dt.Clear();
                this.DtAEtatOrdreTransport.Fill(Dt);
                return true;
            }
            catch (Exception exception1)
            {
                this.sTextErreurEnCours = exception1.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally
            {
                this.sProcedureEnCours = "GetEtatOrdreTransport()";
            }
        }

        /// <summary>
        /// Builds a select-only adapter with no parameters. Both GetEtatBigBag overloads share it.
        /// </summary>
        private void InitEtatBigBag()
        {
            this.DtAEtatBigBag = new SqlDataAdapter();
            this.DtAEtatBigBag.SelectCommand = new SqlCommand();
            this.DtAEtatBigBag.SelectCommand.Connection = this.Connect;
            this.DtAEtatBigBag.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAEtatBigBag.SelectCommand.CommandText = "Ps_GetEtatBigBag";
        }

        /// <summary>
        /// Fills DsGlobal's "EtatBigBag" table by name through Fill(DataSet, string) instead of
        /// delegating to the DataTable overload. A missing table makes the Clear throw, and the
        /// method returns false.
        /// </summary>
        public bool GetEtatBigBag()
        {
            try
            {
                if (this.DtAEtatBigBag == null)
                {
                    this.InitEtatBigBag();
                }
                this.bErreurEnCours = false;
                this.DsGlobal.Tables["EtatBigBag"].Clear();
                this.DtAEtatBigBag.Fill(this.DsGlobal, "EtatBigBag");
                return true;
            }
            catch (Exception exception1)
            {
                this.sTextErreurEnCours = exception1.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally
            {
                this.sProcedureEnCours = "GetEtatBigBag()";
            }
        }

        /// <summary>
        /// Same query as above, but into the caller's table.
        /// </summary>
        public bool GetEtatBigBag(DataTable Dt)
        {
            try
            {
                if (this.DtAEtatBigBag == null)
                {
                    this.InitEtatBigBag();
                }
                this.bErreurEnCours = false;
                Dt.Clear();
                this.DtAEtatBigBag.Fill(Dt);
                return true;
            }
            catch (Exception exception1)
            {
                this.sTextErreurEnCours = exception1.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally
            {
                this.sProcedureEnCours = "GetEtatBigBag(DataTable Dt)";
            }
        }

        /// <summary>
        /// Builds a select-only adapter with no parameters.
        /// </summary>
        private void InitEtatBonCommande()
        {
            this.DtAEtatBonCommande = new SqlDataAdapter();
            this.DtAEtatBonCommande.SelectCommand = new SqlCommand();
            this.DtAEtatBonCommande.SelectCommand.Connection = this.Connect;
            this.DtAEtatBonCommande.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAEtatBonCommande.SelectCommand.CommandText = "Ps_GetEtatBonCommande";
        }

        /// <summary>
        /// Fills DsGlobal's "EtatBonCommande" table through the overload below.
        /// </summary>
        public bool GetEtatBonCommande()
        {
            return this.GetEtatBonCommande(this.DsGlobal.Tables["EtatBonCommande"]);
        }

        public bool GetEtatBonCommande(DataTable Dt)
        {
            try
            {
                if (this.DtAEtatBonCommande == null)
                {
                    this.InitEtatBonCommande();
                }
                this.bErreurEnCours = false;
                Dt.Clear();
                this.DtAEtatBonCommande.Fill(Dt);
                return true;
            }
            catch (Exception exception1)
            {
                this.sTextErreurEnCours = exception1.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally
            {
                this.sProcedureEnCours = "GetEtatBonCommande(DataTable Dt)";
            }
        }

        /// <summary>
        /// Builds a full adapter. The select takes an id, a company and a date range, all set per
        /// call. The dates use SmallDateTime, which SQL Server limits to 1900-01-01 through
        /// 2079-06-06 at minute precision; a DateTime outside that range fails when the command
        /// runs and the Get returns false. Insert sends IdSociete, IdTypeExportSage and
        /// CheminExport. Update changes only CheminExport for an IdExportSage, and delete sends
        /// only IdExportSage.
        /// </summary>
        private void InitExportSage()
        {
            this.DtAExportSage = new SqlDataAdapter();
            this.DtAExportSage.SelectCommand = new SqlCommand();
            this.DtAExportSage.SelectCommand.Connection = this.Connect;
            this.DtAExportSage.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAExportSage.SelectCommand.CommandText = "Ps_GetExportSage";
            this.DtAExportSage.SelectCommand.Parameters.Add("@IdExportSage", SqlDbType.Int, 4);
            this.DtAExportSage.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
            this.DtAExportSage.SelectCommand.Parameters.Add("@DateDeb", SqlDbType.SmallDateTime, 4);
            this.DtAExportSage.SelectCommand.Parameters.Add("@DateFin", SqlDbType.SmallDateTime, 4);
            this.DtAExportSage.InsertCommand = new SqlCommand();
            this.DtAExportSage.InsertCommand.Connection = this.Connect;
            this.DtAExportSage.InsertCommand.CommandType = CommandType.StoredProcedure;
            this.DtAExportSage.InsertCommand.CommandText = "Ps_AddExportSage";
            this.DtAExportSage.InsertCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4, "IdSociete");
            this.DtAExportSage.InsertCommand.Parameters.Add("@IdTypeExportSage", SqlDbType.Int, 4, "IdTypeExportSage");
            this.DtAExportSage.InsertCommand.Parameters.Add("@CheminExport", SqlDbType.VarChar, 300, "CheminExport");
            this.DtAExportSage.UpdateCommand = new SqlCommand();
            this.DtAExportSage.UpdateCommand.Connection = this.Connect;
            this.DtAExportSage.UpdateCommand.CommandType = CommandType.StoredProcedure;
            this.DtAExportSage.UpdateCommand.CommandText = "Ps_ModifExportSage";
            this.DtAExportSage.UpdateCommand.Parameters.Add("@IdExportSage", SqlDbType.Int, 4, "IdExportSage");
            this.DtAExportSage.UpdateCommand.Parameters.Add("@CheminExport", SqlDbType.VarChar, 300, "CheminExport");
            this.DtAExportSage.DeleteCommand = new SqlCommand();
            this.DtAExportSage.DeleteCommand.Connection = this.Connect;
            this.DtAExportSage.DeleteCommand.CommandType = CommandType.StoredProcedure;
            this.DtAExportSage.DeleteCommand.CommandText = "Ps_SuppExportSage";
            this.DtAExportSage.DeleteCommand.Parameters.Add("@IdExportSage", SqlDbType.Int, 4, "IdExportSage");
        }

        /// <summary>
        /// Fills DsGlobal's "ExportSage" table for one IdExportSage, with no date bounds and the
        /// instance's IdSociete.
        /// </summary>
        public bool GetExportSage(int IdExportSage)
        {
            return this.GetExportSage(IdExportSage, this.DsGlobal.Tables["ExportSage"]);
        }

        public bool GetExportSage(int IdExportSage, DataTable Dt)
        {
            return this.GetExportSage(IdExportSage, DateTime.MinValue, DateTime.MinValue, this.IdSociete, Dt);
        }

        /// <summary>
        /// Each filter has its own "absent" marker and is then sent as NULL: an id of 0 or below,
        /// DateTime.MinValue for a date, and IdSociete of 0 or below. All four parameters are
        /// reassigned on every call, so no value from an earlier call carries over.
        /// </summary>
        public bool GetExportSage(int IdExportSage, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt)
        {
            try
            {
                if (this.DtAExportSage == null)
                {
                    this.InitExportSage();
                }
                this.bErreurEnCours = false;
                Dt.Clear();
                if (IdExportSage > 0)
                {
                    this.DtAExportSage.SelectCommand.Parameters["@IdExportSage"].Value = IdExportSage;
                }
                else 
                { 
                    this.DtAExportSage.SelectCommand.Parameters["@IdExportSage"].Value = DBNull.Value;
                }
                // MinValue is compared exactly. Any other date, even one outside SmallDateTime's
                // range, is sent as is.
                if (DateDeb != DateTime.MinValue)
                {
                    this.DtAExportSage.SelectCommand.Parameters["@DateDeb"].Value = DateDeb;
                }
                else 
                { 
                    this.DtAExportSage.SelectCommand.Parameters["@DateDeb"].Value = DBNull.Value; 
                }
                if (DateFin != DateTime.MinValue)
                {
                    this.DtAExportSage.SelectCommand.Parameters["@DateFin"].Value = DateFin;
                }
                else 
                { 
                    this.DtAExportSage.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value; 
                }
                if (IdSociete > 0)
                {
                    this.DtAExportSage.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                }
                else 
                { 
                    this.DtAExportSage.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value; 
                }
                this.DtAExportSage.Fill(Dt);
                return true;
            }
            catch (Exception exception1)
            {
                this.sTextErreurEnCours = exception1.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally
            {
                this.sProcedureEnCours = "GetExportSage(int IdPersonne, DataTable Dt)";
            }
        }

        /// <summary>
        /// Sends the pending changes of DsGlobal's "ExportSage" table.
        /// </summary>
        public bool MAJExportSage()
        {
            return this.MAJExportSage(this.DsGlobal.Tables["ExportSage"]);
        }

        /// <summary>
        /// Added, modified and deleted rows go to Ps_AddExportSage, Ps_ModifExportSage and
        /// Ps_SuppExportSage respectively. A failure stops at the failing row, and rows already
        /// sent stay applied.
        /// </summary>
        public bool MAJExportSage(DataTable Dt)
        {
            try
            {
                if (this.DtAExportSage == null)
                {
                    this.InitExportSage();
                }
                this.bErreurEnCours = false;
                this.DtAExportSage.Update(Dt);
                return true;
            }
            catch (Exception exception1)
            {
                this.sTextErreurEnCours = exception1.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally
            {
                this.sProcedureEnCours = "MAJExportSage(DataTable Dt)";
            }
        }

        private void InitExportSageEcrCpt()
        {
            this.DtAExportSageEcrCpt = new SqlDataAdapter();
            this.DtAExportSageEcrCpt.SelectCommand = new SqlCommand();
            this.DtAExportSageEcrCpt.SelectCommand.Connection = this.Connect;
            this.DtAExportSageEcrCpt.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAExportSageEcrCpt.SelectCommand.CommandText = "Ps_GetExportSageEcrCpt";
            this.DtAExportSageEcrCpt.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
            this.DtAExportSageEcrCpt.SelectCommand.Parameters.Add("@DateDeb", SqlDbType.SmallDateTime, 4);
            this.DtAExportSageEcrCpt.SelectCommand.Parameters.Add("@DateFin", SqlDbType.SmallDateTime, 4);
            this.DtAExportSageEcrCpt.SelectCommand.Parameters.Add("@Export", SqlDbType.Bit, 1);
        }

        /// <summary>
        /// This GetExportSage overload is told apart from the others by its leading DateTime
        /// parameter, and it reads through DtAExportSageEcrCpt, not DtAExportSage. Dates and
        /// IdSociete use the same NULL markers as the other overload.
        /// </summary>
        public bool GetExportSage(DateTime DateDeb, DateTime DateFin, int Export, int IdSociete, DataTable Dt)
        {
            try
            {
                if (this.DtAExportSageEcrCpt == null)
                {
                    this.InitExportSageEcrCpt();
                }
                this.bErreurEnCours = false;
                Dt.Clear();
                if (DateDeb != DateTime.MinValue)
                {
                    this.DtAExportSageEcrCpt.SelectCommand.Parameters["@DateDeb"].Value = DateDeb;
                }
                else 
                { 
                    this.DtAExportSageEcrCpt.SelectCommand.Parameters["@DateDeb"].Value = DBNull.Value; 
                }
                if (DateFin != DateTime.MinValue)
                {
                    this.DtAExportSageEcrCpt.SelectCommand.Parameters["@DateFin"].Value = DateFin;
                }
                else 
                { 
                    this.DtAExportSageEcrCpt.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value; 
                }
                // Unlike the ids, 0 is a real value here. Export = 0 sends bit 0, Export = 1 sends
                // bit 1, and any negative value sends NULL.
                if (Export >= 0)
                {
                    this.DtAExportSageEcrCpt.SelectCommand.Parameters["@Export"].Value = Export;
                }
                else 
                { 
                    this.DtAExportSageEcrCpt.SelectCommand.Parameters["@Export"].Value = DBNull.Value; 
                }
                if (IdSociete > 0)
                {
                    this.DtAExportSageEcrCpt.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                }
                else 
                { 
                    this.DtAExportSageEcrCpt.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value; 
                }
                this.DtAExportSageEcrCpt.Fill(Dt);
                return true;
            }
            catch (Exception exception1)
            {
                this.sTextErreurEnCours = exception1.ToString();
                this.bErreurEnCours = true;
                return false;
            }
            finally
            {
                this.sProcedureEnCours = "GetExportSage(int IdPersonne, DataTable Dt)";
            }
        }

        /// <summary>
        /// Builds one more select-only adapter with the same four select parameters as
        /// InitExportSageEcrCpt but a different procedure, kept in its own field so its parameter
        /// values do not mix with the other adapter's.
        /// </summary>
        private void InitExportSageEcrCptOk()
        {
            this.DtAExportSageEcrCptOk = new SqlDataAdapter();
            this.DtAExportSageEcrCptOk.SelectCommand = new SqlCommand();
            this.DtAExportSageEcrCptOk.SelectCommand.Connection = this.Connect;
            this.DtAExportSageEcrCptOk.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAExportSageEcrCptOk.SelectCommand.CommandText = "Ps_GetExportSageEcrCptOk";
            this.DtAExportSageEcrCptOk.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
            this.DtAExportSageEcrCptOk.SelectCommand.Parameters.Add("@DateDeb", SqlDbType.SmallDateTime, 4);
            this.DtAExportSageEcrCptOk.SelectCommand.Parameters.Add("@DateFin", SqlDbType.SmallDateTime, 4);
            this.DtAExportSageEcrCptOk.SelectCommand.Parameters.Add("@Export", SqlDbType.Bit, 1);
        }
    }
}
