/*
 * Builds and lazily caches one SqlDataAdapter per lookup or reference table, each bound to stored
 * procedures on the shared Connect connection, and exposes public Get and MAJ methods that fill or
 * push DataTables through those adapters. Each adapter field stays null until the first public
 * call that needs it, which runs the matching Init method. Every public worker method clears
 * bErreurEnCours, runs Fill or Update, and returns true. On an exception it stores the exception
 * text in sTextErreurEnCours, sets bErreurEnCours and returns false instead of throwing. In both
 * cases it records its own signature in sProcedureEnCours. Most parameterless overloads work on a
 * table of the same name inside DsGlobal.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccesDBWeldefen
{
    public partial class ClAccesDB
    {
        /// <summary>
        /// Creates the adapter behind MAJTmpModeleDeclarationDestruction with only insert and
        /// delete commands, so it can add and remove rows but cannot read or modify them.
        /// </summary>
        void InitTmpDeclDest()
        {
            DtATmpDeclDest = new SqlDataAdapter();

            // Each parameter names a source column, so DataAdapter.Update copies that column's
            // value from every Added row into the matching parameter before calling the procedure
            // once per row.
            DtATmpDeclDest.InsertCommand = new SqlCommand();
            DtATmpDeclDest.InsertCommand.Connection = Connect;
            DtATmpDeclDest.InsertCommand.CommandType = CommandType.StoredProcedure;
            DtATmpDeclDest.InsertCommand.CommandText = "Ps_AddTmpModeleDeclarationDestruction";
            // IdModeleWord and NumConnexion are the only two values that the delete procedure also
            // receives, so every row passed to Update must carry both columns.
            DtATmpDeclDest.InsertCommand.Parameters.Add("@IdModeleWord", SqlDbType.Int, 4, "IdModeleWord");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@NumConnexion", SqlDbType.UniqueIdentifier, 16, "NumConnexion");
            // For VarChar parameters, the size argument caps how many characters are sent. For
            // example, a 60-character PersPhy value is cut to 50 here.
            DtATmpDeclDest.InsertCommand.Parameters.Add("@PersPhy", SqlDbType.VarChar, 50, "PersPhy");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@Sexe_M", SqlDbType.VarChar, 50, "Sexe_M");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@Sexe_F", SqlDbType.VarChar, 50, "Sexe_F");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@PersMorale", SqlDbType.VarChar, 50, "PersMorale");
            // Nom and MoisD allow 150 characters, while the other text columns in this command
            // allow 50.
            DtATmpDeclDest.InsertCommand.Parameters.Add("@Nom", SqlDbType.VarChar, 150, "Nom");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@Siren", SqlDbType.VarChar, 50, "Siren");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@NVoie", SqlDbType.VarChar, 50, "NVoie");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@Extension", SqlDbType.VarChar, 50, "Extension");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@TypeVoie", SqlDbType.VarChar, 50, "TypeVoie");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@NomVoie", SqlDbType.VarChar, 50, "NomVoie");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@CodePostal", SqlDbType.VarChar, 50, "CodePostal");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@Commune", SqlDbType.VarChar, 50, "Commune");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@Pays", SqlDbType.VarChar, 50, "Pays");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@NumAgrementVHU", SqlDbType.VarChar, 50, "NumAgrementVHU");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@Prefecture", SqlDbType.VarChar, 50, "Prefecture");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@JourD", SqlDbType.VarChar, 50, "JourD");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@MoisD", SqlDbType.VarChar, 150, "MoisD");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@AnneeD", SqlDbType.VarChar, 50, "AnneeD");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@Immatriculation", SqlDbType.VarChar, 50, "Immatriculation");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@NumSerie", SqlDbType.VarChar, 50, "NumSerie");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@Marque", SqlDbType.VarChar, 50, "Marque");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@Ville", SqlDbType.VarChar, 50, "Ville");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@Jour", SqlDbType.VarChar, 50, "Jour");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@Mois", SqlDbType.VarChar, 50, "Mois");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@Annees", SqlDbType.VarChar, 50, "Annees");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@Contact", SqlDbType.VarChar, 50, "Contact");
            DtATmpDeclDest.InsertCommand.Parameters.Add("@Fonction", SqlDbType.VarChar, 50, "Fonction");

            // Update sends each Deleted row here. With no UpdateCommand set, a row in the Modified
            // state makes Update throw, and the caller turns that into a false result.
            DtATmpDeclDest.DeleteCommand = new SqlCommand();
            DtATmpDeclDest.DeleteCommand.Connection = Connect;
            DtATmpDeclDest.DeleteCommand.CommandType = CommandType.StoredProcedure;
            DtATmpDeclDest.DeleteCommand.CommandText = "Ps_SuppTmpModeleDeclarationDestruction";
            DtATmpDeclDest.DeleteCommand.Parameters.Add("@IdModeleWord", SqlDbType.Int, 4, "IdModeleWord");
            DtATmpDeclDest.DeleteCommand.Parameters.Add("@NumConnexion", SqlDbType.UniqueIdentifier, 16, "NumConnexion");
        }
        /// <summary>
        /// Saves the DsGlobal table TmpDeclarationDestruction. If that table is absent, the indexer
        /// yields null and the overload below reports failure.
        /// </summary>
        public bool MAJTmpModeleDeclarationDestruction()
        {
            return MAJTmpModeleDeclarationDestruction(DsGlobal.Tables["TmpDeclarationDestruction"]);
        }
        /// <summary>
        /// Pushes the pending Added and Deleted rows of Dt to the database and reports success as a
        /// bool. Callers read sTextErreurEnCours for details when it returns false.
        /// </summary>
        public bool MAJTmpModeleDeclarationDestruction(DataTable Dt)
        {
            try
            {
                // Builds the adapter on first use. Later calls reuse the same commands, so they
                // share one set of parameter objects.
                if (DtATmpDeclDest == null)
                    InitTmpDeclDest();

                // Cleared before the work so that a success after an earlier failure does not
                // leave the error flag set.
                bErreurEnCours = false;
                // Rows left Unchanged are skipped. Once a row is sent successfully, Update accepts
                // its changes, so calling again does not resend it.
                DtATmpDeclDest.Update(Dt);
                return true;
            }
            catch (Exception e)
            {
                // The full exception text, including its stack trace, is kept for later display,
                // and the exception itself is swallowed.
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                // A finally block runs on both the success and the failure path, so
                // sProcedureEnCours always names the last method entered, even when it returned
                // true.
                sProcedureEnCours = "MAJTmpModeleDeclarationDestruction(DataTable Dt))";
            }
        }

        /// <summary>
        /// Creates the adapter for TVA rows with select, insert, update and delete procedures. The
        /// select parameter has no source column; each Get call sets its value before filling.
        /// </summary>
        void InitTVA()
        {
            DtATVA = new SqlDataAdapter();

            DtATVA.SelectCommand = new SqlCommand();
            DtATVA.SelectCommand.Connection = Connect;
            DtATVA.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtATVA.SelectCommand.CommandText = "Ps_GetTVA";
            // Starts with no value. GetTVA assigns either a positive company id or DBNull on every
            // call.
            DtATVA.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);

            DtATVA.InsertCommand = new SqlCommand();
            DtATVA.InsertCommand.Connection = Connect;
            DtATVA.InsertCommand.CommandType = CommandType.StoredProcedure;
            DtATVA.InsertCommand.CommandText = "Ps_AddTVA";
            // Added rows take their company from their own IdSociete column, not from the
            // IdSociete field of this class.
            DtATVA.InsertCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4, "IdSociete");
            DtATVA.InsertCommand.Parameters.Add("@CodeTVA", SqlDbType.VarChar, 50, "CodeTVA");
            DtATVA.InsertCommand.Parameters.Add("@TauxTVA", SqlDbType.Decimal, 8, "TauxTVA");
            DtATVA.InsertCommand.Parameters.Add("@IdCompteComptable", SqlDbType.Int, 4, "IdCompteComptable");
            DtATVA.InsertCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 250, "Commentaire");

            DtATVA.UpdateCommand = new SqlCommand();
            DtATVA.UpdateCommand.Connection = Connect;
            DtATVA.UpdateCommand.CommandType = CommandType.StoredProcedure;
            DtATVA.UpdateCommand.CommandText = "Ps_ModifTVA";
            // Modified rows are identified by IdTVA. IdSociete is not sent, so an update cannot
            // move a row to another company.
            DtATVA.UpdateCommand.Parameters.Add("@IdTVA", SqlDbType.Int, 4, "IdTVA");
            DtATVA.UpdateCommand.Parameters.Add("@CodeTVA", SqlDbType.VarChar, 50, "CodeTVA");
            DtATVA.UpdateCommand.Parameters.Add("@TauxTVA", SqlDbType.Decimal, 8, "TauxTVA");
            DtATVA.UpdateCommand.Parameters.Add("@IdCompteComptable", SqlDbType.Int, 4, "IdCompteComptable");
            DtATVA.UpdateCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 250, "Commentaire");

            DtATVA.DeleteCommand = new SqlCommand();
            DtATVA.DeleteCommand.Connection = Connect;
            DtATVA.DeleteCommand.CommandType = CommandType.StoredProcedure;
            DtATVA.DeleteCommand.CommandText = "Ps_SuppTVA";
            // Deleted rows need only their IdTVA value.
            DtATVA.DeleteCommand.Parameters.Add("@IdTVA", SqlDbType.Int, 4, "IdTVA");
        }
        /// <summary>
        /// Uses the IdSociete field of this class as the filter and fills DsGlobal's TVA table.
        /// </summary>
        public bool GetTVA()
        {
            return GetTVA(IdSociete);
        }
        /// <summary>
        /// The IdSociete parameter hides the class field of the same name, so only the value passed
        /// in is used here.
        /// </summary>
        public bool GetTVA(int IdSociete)
        {
            try
            {
                if (DtATVA == null)
                    InitTVA();

                bErreurEnCours = false;
                // The TVA table must already exist in DsGlobal; otherwise this line throws and the
                // method returns false. Clearing first makes a repeat call replace the rows
                // instead of adding to them.
                DsGlobal.Tables["TVA"].Clear();

                // Any value of zero or below becomes SQL NULL. For example, GetTVA(0) sends NULL
                // and GetTVA(7) sends 7, leaving the stored procedure to decide what NULL selects.
                if (IdSociete > 0)
                    DtATVA.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else
                    DtATVA.SelectCommand.Parameters["@IdSociete"].Value = System.DBNull.Value;

                // Fills the DataSet table whose name is TVA, the same table that was cleared
                // above.
                DtATVA.Fill(DsGlobal, "TVA");
                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetTVA(int IdSociete)";
            }
        }
        /// <summary>
        /// Fills a caller-supplied table, filtered by the IdSociete field of this class.
        /// </summary>
        public bool GetTVA(DataTable Dt)
        {
            return GetTVA(IdSociete, Dt);
        }
        /// <summary>
        /// Same flow as GetTVA(int), but the rows go into Dt, so DsGlobal is left untouched.
        /// </summary>
        public bool GetTVA(int IdSociete, DataTable Dt)
        {
            try
            {
                if (DtATVA == null)
                    InitTVA();

                bErreurEnCours = false;
                // A null Dt throws here, inside the try, so it yields false rather than an
                // exception.
                Dt.Clear();

                if (IdSociete > 0)
                    DtATVA.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else
                    DtATVA.SelectCommand.Parameters["@IdSociete"].Value = System.DBNull.Value;

                DtATVA.Fill(Dt);
                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetTVA(int IdSociete, DataTable Dt)";
            }
        }
        /// <summary>
        /// Saves pending changes in DsGlobal's TVA table through the insert, update and delete
        /// procedures, choosing one per row by its RowState.
        /// </summary>
        public bool MAJTVA()
        {
            try
            {
                if (DtATVA == null)
                    InitTVA();

                bErreurEnCours = false;
                // Update by table name looks up DsGlobal's TVA table through the adapter's table
                // mappings.
                DtATVA.Update(DsGlobal, "TVA");
                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "MAJTVA()";
            }
        }
        /// <summary>
        /// Same as MAJTVA(), but for any table whose columns match the source column names used by
        /// the commands.
        /// </summary>
        public bool MAJTVA(DataTable Dt)
        {
            try
            {
                if (DtATVA == null)
                    InitTVA();

                bErreurEnCours = false;
                DtATVA.Update(Dt);
                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "MAJTVA(DataTable Dt)";
            }
        }

        /// <summary>
        /// Only a select command is configured, so this adapter reads type rows and is never used
        /// to save them.
        /// </summary>
        void InitTypeArticle()
        {
            DtATypeArticle = new SqlDataAdapter();

            DtATypeArticle.SelectCommand = new SqlCommand();
            DtATypeArticle.SelectCommand.Connection = Connect;
            DtATypeArticle.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DtATypeArticle.SelectCommand.CommandText = "Ps_GetTypeArticle";
        }
        /// <summary>
        /// Fills DsGlobal's TypeArticle table, which must already exist.
        /// </summary>
        public bool GetTypeArticle()
        {
            return GetTypeArticle(DsGlobal.Tables["TypeArticle"]);
        }
        /// <summary>
        /// Clears Dt and refills it with every row the procedure returns. The procedure takes no
        /// filter parameter.
        /// </summary>
        public bool GetTypeArticle(DataTable Dt)
        {
            try
            {
                if (DtATypeArticle == null)
                    InitTypeArticle();

                bErreurEnCours = false;
                Dt.Clear();
                DtATypeArticle.Fill(Dt);
                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetTypeArticle(DataTable Dt)";
            }
        }

        /// <summary>
        /// A read-only adapter with a single parameterless select procedure.
        /// </summary>
        void InitTypeAdresse()
        {
            DtATypeAdresse = new SqlDataAdapter();

            DtATypeAdresse.SelectCommand = new SqlCommand();
            DtATypeAdresse.SelectCommand.Connection = Connect;
            DtATypeAdresse.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DtATypeAdresse.SelectCommand.CommandText = "Ps_GetTypeAdresse";
        }
        /// <summary>
        /// Works only on DsGlobal's TypeAdresse table. There is no overload that takes a
        /// caller-supplied table.
        /// </summary>
        public bool GetTypeAdresse()
        {
            try
            {
                if (DtATypeAdresse == null)
                    InitTypeAdresse();

                bErreurEnCours = false;
                // Clearing happens before Fill, so a missing TypeAdresse table fails here instead
                // of being created by Fill.
                DsGlobal.Tables["TypeAdresse"].Clear();
                DtATypeAdresse.Fill(DsGlobal, "TypeAdresse");
                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetTypeAdresse()";
            }
        }

        /// <summary>
        /// A read-only adapter with a single parameterless select procedure.
        /// </summary>
        void InitTypeBSD()
        {
            DtATypeBSD = new SqlDataAdapter();

            DtATypeBSD.SelectCommand = new SqlCommand();
            DtATypeBSD.SelectCommand.Connection = Connect;
            DtATypeBSD.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DtATypeBSD.SelectCommand.CommandText = "Ps_GetTypeBSD";
        }
        /// <summary>
        /// Fills DsGlobal's TypeBSD table through the overload below.
        /// </summary>
        public bool GetTypeBSD()
        {
            return GetTypeBSD(DsGlobal.Tables["TypeBSD"]);
        }
        /// <summary>
        /// Clears Dt and reloads it in full. Any failure, including a null Dt, becomes a false
        /// result.
        /// </summary>
        public bool GetTypeBSD(DataTable Dt)
        {
            try
            {
                if (DtATypeBSD == null)
                    InitTypeBSD();

                bErreurEnCours = false;
                Dt.Clear();
                DtATypeBSD.Fill(Dt);
                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetTypeBSD(DataTable Dt)";
            }
        }

        /// <summary>
        /// A read-only adapter with a single parameterless select procedure.
        /// </summary>
        void InitTypeBonCommande()
        {
            DtATypeBonCommande = new SqlDataAdapter();

            DtATypeBonCommande.SelectCommand = new SqlCommand();
            DtATypeBonCommande.SelectCommand.Connection = Connect;
            DtATypeBonCommande.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DtATypeBonCommande.SelectCommand.CommandText = "Ps_GetTypeBonCommande";
        }
        /// <summary>
        /// Like GetTypeAdresse, this works only on the DataSet table named TypeBonCommande, which
        /// must already exist.
        /// </summary>
        public bool GetTypeBonCommande()
        {
            try
            {
                if (DtATypeBonCommande == null)
                    InitTypeBonCommande();

                bErreurEnCours = false;
                DsGlobal.Tables["TypeBonCommande"].Clear();
                DtATypeBonCommande.Fill(DsGlobal, "TypeBonCommande");
                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetTypeBonCommande()";
            }
        }

        /// <summary>
        /// A read-only adapter with a single parameterless select procedure.
        /// </summary>
        void InitTypeConditionnement()
        {
            DtATypeConditionnement = new SqlDataAdapter();

            DtATypeConditionnement.SelectCommand = new SqlCommand();
            DtATypeConditionnement.SelectCommand.Connection = Connect;
            DtATypeConditionnement.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DtATypeConditionnement.SelectCommand.CommandText = "Ps_GetTypeConditionnement";
        }
        /// <summary>
        /// Fills DsGlobal's TypeConditionnement table through the overload below.
        /// </summary>
        public bool GetTypeConditionnement()
        {
            return GetTypeConditionnement(DsGlobal.Tables["TypeConditionnement"]);
        }
        /// <summary>
        /// Clears Dt and then loads every row returned by the procedure.
        /// </summary>
        public bool GetTypeConditionnement(DataTable Dt)
        {
            try
            {
                if (DtATypeConditionnement == null)
                    InitTypeConditionnement();

                bErreurEnCours = false;
                Dt.Clear();
                DtATypeConditionnement.Fill(Dt);
                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetTypeConditionnement(DataTable Dt)";
            }
        }

        /// <summary>
        /// A read-only adapter with a single parameterless select procedure.
        /// </summary>
        void InitTypeConsistance()
        {
            DtATypeConsistance = new SqlDataAdapter();

            DtATypeConsistance.SelectCommand = new SqlCommand();
            DtATypeConsistance.SelectCommand.Connection = Connect;
            DtATypeConsistance.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DtATypeConsistance.SelectCommand.CommandText = "Ps_GetTypeConsistance";
        }
        /// <summary>
        /// Fills DsGlobal's TypeConsistance table through the overload below.
        /// </summary>
        public bool GetTypeConsistance()
        {
            return GetTypeConsistance(DsGlobal.Tables["TypeConsistance"]);
        }
        /// <summary>
        /// Clears Dt and then loads every row returned by the procedure.
        /// </summary>
        public bool GetTypeConsistance(DataTable Dt)
        {
            try
            {
                if (DtATypeConsistance == null)
                    InitTypeConsistance();

                bErreurEnCours = false;
                Dt.Clear();
                DtATypeConsistance.Fill(Dt);
                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetTypeConsistance(DataTable Dt)";
            }
        }

        /// <summary>
        /// A read-only adapter with a single parameterless select procedure.
        /// </summary>
        void InitTypeConteneur()
        {
            DtATypeConteneur = new SqlDataAdapter();

            DtATypeConteneur.SelectCommand = new SqlCommand();
            DtATypeConteneur.SelectCommand.Connection = Connect;
            DtATypeConteneur.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DtATypeConteneur.SelectCommand.CommandText = "Ps_GetTypeConteneur";
        }
        /// <summary>
        /// Fills DsGlobal's TypeConteneur table through the overload below.
        /// </summary>
        public bool GetTypeConteneur()
        {
            return GetTypeConteneur(DsGlobal.Tables["TypeConteneur"]);
        }
        /// <summary>
        /// Clears Dt and then loads every row returned by the procedure.
        /// </summary>
        public bool GetTypeConteneur(DataTable Dt)
        {
            try
            {
                if (DtATypeConteneur == null)
                    InitTypeConteneur();

                bErreurEnCours = false;
                Dt.Clear();
                DtATypeConteneur.Fill(Dt);
                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetTypeConteneur(DataTable Dt)";
            }
        }

        /// <summary>
        /// Creates the adapter for container types, with three filter parameters on select plus
        /// insert, update and delete procedures.
        /// </summary>
        void InitTypeContenant()
        {
            DtATypeContenant = new SqlDataAdapter();

            DtATypeContenant.SelectCommand = new SqlCommand();
            DtATypeContenant.SelectCommand.Connection = Connect;
            DtATypeContenant.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DtATypeContenant.SelectCommand.CommandText = "Ps_GetTypeContenant";                        
            // These three select parameters have no source column. The four-argument
            // GetTypeContenant overwrites all three on every call, so no filter value carries over
            // from an earlier call.
            DtATypeContenant.SelectCommand.Parameters.Add("@IdTypeContenant", SqlDbType.Int, 4);            
            DtATypeContenant.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
            DtATypeContenant.SelectCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1);

            // The insert omits IdTypeContenant and Actif, so new rows get whatever the procedure
            // assigns for those columns.
            DtATypeContenant.InsertCommand = new SqlCommand();
            DtATypeContenant.InsertCommand.Connection = Connect;
            DtATypeContenant.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DtATypeContenant.InsertCommand.CommandText = "Ps_AddTypeContenant";
            DtATypeContenant.InsertCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4, "IdSociete");
            DtATypeContenant.InsertCommand.Parameters.Add("@IdTypeConditionnement", SqlDbType.Int, 4, "IdTypeConditionnement");
            DtATypeContenant.InsertCommand.Parameters.Add("@Code", SqlDbType.VarChar,50, "Code");
            DtATypeContenant.InsertCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
            // Poids is declared with size 4 here and size 8 in the update command below.
            DtATypeContenant.InsertCommand.Parameters.Add("@Poids", SqlDbType.Decimal, 4, "Poids");
            DtATypeContenant.InsertCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 250, "Commentaire");

            DtATypeContenant.UpdateCommand = new SqlCommand();
            DtATypeContenant.UpdateCommand.Connection = Connect;
            DtATypeContenant.UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DtATypeContenant.UpdateCommand.CommandText = "Ps_ModifTypeContenant";
            // Unlike the insert, the update also sends Actif, so deactivating a row goes through a
            // Modified row rather than a delete.
            DtATypeContenant.UpdateCommand.Parameters.Add("@IdTypeContenant", SqlDbType.Int, 4, "IdTypeContenant");
            DtATypeContenant.UpdateCommand.Parameters.Add("@IdTypeConditionnement", SqlDbType.Int, 4, "IdTypeConditionnement");
            DtATypeContenant.UpdateCommand.Parameters.Add("@Code", SqlDbType.VarChar,50, "Code");
            DtATypeContenant.UpdateCommand.Parameters.Add("@Libelle", SqlDbType.VarChar, 50, "Libelle");
            DtATypeContenant.UpdateCommand.Parameters.Add("@Poids", SqlDbType.Decimal, 8, "Poids");
            DtATypeContenant.UpdateCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 250, "Commentaire");
            DtATypeContenant.UpdateCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1, "Actif");            

            DtATypeContenant.DeleteCommand = new SqlCommand();
            DtATypeContenant.DeleteCommand.Connection = Connect;
            DtATypeContenant.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DtATypeContenant.DeleteCommand.CommandText = "Ps_SuppTypeContenant";
            // Deleted rows need only their IdTypeContenant value.
            DtATypeContenant.DeleteCommand.Parameters.Add("@IdTypeContenant", SqlDbType.Int, 4, "IdTypeContenant");            
        }
        /// <summary>
        /// Resolves to GetTypeContenant(int Actif, DataTable), then to (0, 1, IdSociete field,
        /// DsGlobal TypeContenant). That sends a NULL id, Actif 1 and the company filter.
        /// </summary>
        public bool GetTypeContenant()
        {
            return GetTypeContenant(1, DsGlobal.Tables["TypeContenant"]);
        }
        /// <summary>
        /// Same defaults as the parameterless overload: a NULL id and Actif 1, but the rows go into
        /// Dt.
        /// </summary>
        public bool GetTypeContenant(DataTable Dt)
        {
            return GetTypeContenant(1, Dt);
        }
        /// <summary>
        /// Passes 0 as the id, which becomes NULL, and keeps the caller's Actif. For example,
        /// GetTypeContenant(-1) sends NULL for both the id and Actif.
        /// </summary>
        public bool GetTypeContenant(int Actif)
        {
            return GetTypeContenant(0, Actif, DsGlobal.Tables["TypeContenant"]);
        }
        public bool GetTypeContenant(int Actif, DataTable Dt)
        {
            return GetTypeContenant(0, Actif, Dt);
        }
        /// <summary>
        /// Uses the IdSociete field of this class as the company filter.
        /// </summary>
        public bool GetTypeContenant(int IdTypeContenant, int Actif)
        {
            return GetTypeContenant(IdTypeContenant, Actif, IdSociete, DsGlobal.Tables["TypeContenant"]);
        }
        public bool GetTypeContenant(int IdTypeContenant, int Actif, DataTable Dt)
        {
            return GetTypeContenant(IdTypeContenant, Actif, IdSociete, Dt);
        }
        /// <summary>
        /// The IdSociete argument hides the class field, so passing 0 here sends a NULL company
        /// filter.
        /// </summary>
        public bool GetTypeContenant(int IdTypeContenant, int Actif, int IdSociete)
        {
            return GetTypeContenant(IdTypeContenant, Actif, IdSociete, DsGlobal.Tables["TypeContenant"]);
        }
        /// <summary>
        /// Every other GetTypeContenant overload ends up here.
        /// </summary>
        public bool GetTypeContenant(int IdTypeContenant, int Actif, int IdSociete, DataTable Dt)
        {
            try
            {
                if (DtATypeContenant == null)
                    InitTypeContenant();


                bErreurEnCours = false;
                // A missing DsGlobal table or a null Dt throws here and is reported as false.
                Dt.Clear();

                // Only positive ids filter. Zero or a negative id sends NULL.
                if (IdTypeContenant > 0)
                    DtATypeContenant.SelectCommand.Parameters["@IdTypeContenant"].Value = IdTypeContenant;
                else
                    DtATypeContenant.SelectCommand.Parameters["@IdTypeContenant"].Value = System.DBNull.Value;

                // The test is greater than -1, so 0 and 1 are both sent as filters and only
                // negative values send NULL. For example, GetTypeContenant(0, 0, 3, Dt) sends
                // NULL, 0 and 3.
                if (Actif > -1)
                    DtATypeContenant.SelectCommand.Parameters["@Actif"].Value = Actif;
                else
                    DtATypeContenant.SelectCommand.Parameters["@Actif"].Value = System.DBNull.Value;

                // Zero or below sends NULL, the same rule as the id.
                if (IdSociete > 0)
                    DtATypeContenant.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else
                    DtATypeContenant.SelectCommand.Parameters["@IdSociete"].Value = System.DBNull.Value;

                // Rows are appended into Dt, which was emptied above.
                DtATypeContenant.Fill(Dt);
                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                // All overloads funnel into this method, so this single label is recorded
                // whichever overload was called.
                sProcedureEnCours = "GetTypeContenant()";
            }
        }
        /// <summary>
        /// Saves pending changes in DsGlobal's TypeContenant table.
        /// </summary>
        public bool MAJTypeContenant()
        {
            return MAJTypeContenant(DsGlobal.Tables["TypeContenant"]);
        }
        /// <summary>
        /// Sends each Added, Modified or Deleted row of Dt to the insert, update or delete
        /// procedure that matches its RowState.
        /// </summary>
        public bool MAJTypeContenant(DataTable Dt)
        {
            try
            {
                if (DtATypeContenant == null)
                    InitTypeContenant();

                bErreurEnCours = false;
                // Rows that fail to save make Update throw. Rows already sent before the failure
                // keep their accepted state.
                DtATypeContenant.Update(Dt);
                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "MAJTypeContenant(DataTable Dt)";
            }
        }

        /// <summary>
        /// A read-only adapter with a single parameterless select procedure.
        /// </summary>
        void InitTypeTelephone()
        {
            DtATypeTelephone = new SqlDataAdapter();

            DtATypeTelephone.SelectCommand = new SqlCommand();
            DtATypeTelephone.SelectCommand.Connection = Connect;
            DtATypeTelephone.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DtATypeTelephone.SelectCommand.CommandText = "Ps_GetTypeTelephone";
        }
        /// <summary>
        /// Clears Dt and then loads every row returned by the procedure.
        /// </summary>
        public bool GetTypeTelephone(DataTable Dt)
        {
            try
            {
                if (DtATypeTelephone == null)
                    InitTypeTelephone();

                bErreurEnCours = false;
                Dt.Clear();
                DtATypeTelephone.Fill(Dt);
                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetTypeTelephone(DataTable Dt)";
            }
        }
        /// <summary>
        /// Fills DsGlobal's TypeTelephone table through the overload above.
        /// </summary>
        public bool GetTypeTelephone()
        {
            return GetTypeTelephone(DsGlobal.Tables["TypeTelephone"]);
        }

        /// <summary>
        /// A read-only adapter whose select procedure is Ps_GetTypeAssociationFacture.
        /// </summary>
        void InitTypeAssFacture()
        {
            DtATypeAssFacture = new SqlDataAdapter();

            DtATypeAssFacture.SelectCommand = new SqlCommand();
            DtATypeAssFacture.SelectCommand.Connection = Connect;
            DtATypeAssFacture.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DtATypeAssFacture.SelectCommand.CommandText = "Ps_GetTypeAssociationFacture";
        }
        /// <summary>
        /// Works only on DsGlobal's TypeAssociationFacture table, which must already exist because
        /// it is cleared before Fill.
        /// </summary>
        public bool GetTypeAssociationFacture()
        {
            try
            {
                if (DtATypeAssFacture == null)
                    InitTypeAssFacture();

                bErreurEnCours = false;
                DsGlobal.Tables["TypeAssociationFacture"].Clear();
                // Fills the DataSet table whose name is TypeAssociationFacture, the same table
                // that was cleared above.
                DtATypeAssFacture.Fill(DsGlobal, "TypeAssociationFacture");
                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetTypeAssociationFacture()";
            }
        }

        /// <summary>
        /// A read-only adapter with a single parameterless select procedure.
        /// </summary>
        void InitTypeExportSage()
        {
            DtATypeExportSage = new SqlDataAdapter();

            DtATypeExportSage.SelectCommand = new SqlCommand();
            DtATypeExportSage.SelectCommand.Connection = Connect;
            DtATypeExportSage.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DtATypeExportSage.SelectCommand.CommandText = "Ps_GetTypeExportSage";
        }
        /// <summary>
        /// Fills DsGlobal's TypeExportSage table through the overload below.
        /// </summary>
        public bool GetTypeExportSage()
        {
            return GetTypeExportSage(DsGlobal.Tables["TypeExportSage"]);
        }
        /// <summary>
        /// Clears Dt and then loads every row returned by the procedure.
        /// </summary>
        public bool GetTypeExportSage(DataTable Dt)
        {
            try
            {
                if (DtATypeExportSage == null)
                    InitTypeExportSage();

                bErreurEnCours = false;
                Dt.Clear();
                DtATypeExportSage.Fill(Dt);
                return true;
            }
            catch (Exception e)
            {
                sTextErreurEnCours = e.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetTypeExportSage(DataTable Dt)";
            }
        }

        /// <summary>
        /// Builds a read-only adapter with a single parameterless select procedure.
        /// </summary>
        void InitTypeMesure()
        {
            DtATypeMesure = new SqlDataAdapter();

            DtATypeMesure.SelectCommand = new SqlCommand();
            DtATypeMesure.SelectCommand.Connection = Connect;
            DtATypeMesure.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DtATypeMesure.SelectCommand.CommandText = "Ps_GetTypeMesure";
        }
    }
}
