using System;
using System.Data;
using System.Data.SqlClient;


namespace AccesDBWeldefen
{
    /// <summary>
    /// Classe d'accès base de données
    /// </summary>
    public partial class ClAccesDB
    {
        #region Phone

        #region MAJDataAdapter
        /// <summary>
        /// Méthode privé d'initialisation du Dataadapter des téléphones.
        /// </summary>
        private void InitTelephone()
        {
            DtATelephone = new SqlDataAdapter();

            DtATelephone.SelectCommand = new SqlCommand();
            // Every command shares this.Connect, so opening, closing or replacing Connect affects all
            // four telephone commands.
            DtATelephone.SelectCommand.Connection = this.Connect;
            DtATelephone.SelectCommand.CommandType = CommandType.StoredProcedure;
            DtATelephone.SelectCommand.CommandText = "Ps_GetTelephone";
            DtATelephone.SelectCommand.Parameters.Add("@IdTelephone", SqlDbType.Int, 4);
            DtATelephone.SelectCommand.Parameters.Add("@IdPersonne", SqlDbType.Int, 4);

            DtATelephone.InsertCommand = new SqlCommand();
            DtATelephone.InsertCommand.Connection = this.Connect;
            DtATelephone.InsertCommand.CommandType = CommandType.StoredProcedure;
            DtATelephone.InsertCommand.CommandText = "Ps_AddTelephone";
            // Insert sends no IdTelephone, so the key of a new row comes from the database, and
            // this command does not read it back into the row.
            DtATelephone.InsertCommand.Parameters.Add("@IdPersonne", SqlDbType.Int, 4, "IdPersonne");
            DtATelephone.InsertCommand.Parameters.Add("@IdTypeTelephone", SqlDbType.Int, 4, "IdTypeTelephone");
            DtATelephone.InsertCommand.Parameters.Add("@NumTel", SqlDbType.VarChar, 50, "NumTel");

            DtATelephone.UpdateCommand = new SqlCommand();
            DtATelephone.UpdateCommand.Connection = this.Connect;
            DtATelephone.UpdateCommand.CommandType = CommandType.StoredProcedure;
            DtATelephone.UpdateCommand.CommandText = "Ps_ModifTelephone";
            DtATelephone.UpdateCommand.Parameters.Add("@IdTelephone", SqlDbType.Int, 4, "IdTelephone");
            DtATelephone.UpdateCommand.Parameters.Add("@IdPersonne", SqlDbType.Int, 4, "IdPersonne");
            DtATelephone.UpdateCommand.Parameters.Add("@IdTypeTelephone", SqlDbType.Int, 4, "IdTypeTelephone");
            DtATelephone.UpdateCommand.Parameters.Add("@NumTel", SqlDbType.VarChar, 50, "NumTel");
            // Actif is only sent on update; inserts never pass it, so a new row's active state is
            // left to the procedure.
            DtATelephone.UpdateCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1, "Actif");

            DtATelephone.DeleteCommand = new SqlCommand();
            DtATelephone.DeleteCommand.Connection = this.Connect;
            DtATelephone.DeleteCommand.CommandType = CommandType.StoredProcedure;
            DtATelephone.DeleteCommand.CommandText = "Ps_SuppTelephone";
            // Deletion needs only IdTelephone, taken from the deleted row's original value.
            DtATelephone.DeleteCommand.Parameters.Add("@IdTelephone", SqlDbType.Int, 4, "IdTelephone");

        }
        #endregion
        /// <summary>
        /// Méthode publique pour récupérer les téléphones dans le dataset global.
        /// </summary>
        /// <param name="IdPersonne">Identifiant de la personne</param>
        /// <returns>Vrai si OK</returns>
        public bool GetTelephone(int IdPersonne)
        {
            // Passing 0 as the telephone id sends DBNull for @IdTelephone, so only the person id
            // filters the result.
            return GetTelephone(IdPersonne, 0, this.DsGlobal.Tables["Telephone"]);
        }
        /// <summary>
        /// Méthode publique pour récupérer les téléphones dans le dataset global.
        /// </summary>
        /// <param name="IdPersonne">Identifiant de la personne</param>
        /// <param name="IdTelephone">Identifiant du téléphone</param>
        /// <returns>Vrai si OK</returns>
        public bool GetTelephone(int IdPersonne, int IdTelephone)
        {
            return GetTelephone(IdPersonne, IdTelephone, this.DsGlobal.Tables["Telephone"]);
        }
        /// <summary>
        /// Méthode publique pour récupérer les téléphones dans un Datatable spécifié.
        /// </summary>
        /// <param name="IdPersonne">Identifiant de la personne</param>
        /// <param name="Dt">Datatable à compléter</param>
        /// <returns>Vrai si OK</returns>
        public bool GetTelephone(int IdPersonne, DataTable Dt)
        {
            return GetTelephone(IdPersonne, 0, Dt);
        }
        /// <summary>
        /// Méthode publique pour récupérer les téléphones dans un Datatable spécifié.
        /// </summary>
        /// <param name="IdPersonne">Identifiant de la personne</param>
        /// <param name="IdTelephone">Identifiant du téléphone</param>
        /// <param name="Dt">Datatable à compléter</param>
        /// <returns>Vrai si OK</returns>
        public bool GetTelephone(int IdPersonne, int IdTelephone, DataTable Dt)
        {
            try
            {
                if (DtATelephone == null)
                    InitTelephone();
                // The error flag is reset before the work, so a successful call clears an error
                // left by an earlier call, while sTextErreurEnCours keeps the old message.
                bErreurEnCours = false;
                // The table is emptied before filling, so on failure the caller keeps an empty
                // table, not the previous rows.
                Dt.Clear();
                // An id of zero or less is sent as DBNull rather than 0, so the procedure receives
                // no value for that filter; 0 and negative ids cannot be used as real keys here.
                if (IdPersonne > 0)
                    DtATelephone.SelectCommand.Parameters["@IdPersonne"].Value = IdPersonne;
                else
                    DtATelephone.SelectCommand.Parameters["@IdPersonne"].Value = System.DBNull.Value;

                if (IdTelephone > 0)
                    DtATelephone.SelectCommand.Parameters["@IdTelephone"].Value = IdTelephone;
                else
                    DtATelephone.SelectCommand.Parameters["@IdTelephone"].Value = System.DBNull.Value;

                // Fill runs Ps_GetTelephone with the two parameter values set above; those values
                // stay on the shared command until the next call overwrites them.
                DtATelephone.Fill(Dt);
                return true;
            }
            catch (Exception erreur)
            {
                sTextErreurEnCours = erreur.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                // This runs on success and on failure, so the step name is always this one after
                // the call, even when bErreurEnCours is false; the text does not match this
                // overload's actual signature.
                sProcedureEnCours = "GetTelephone(int IdClient, DataTable Dt)";
            }
        }
        /// <summary>
        /// Méthode publique pour mettre à jour les données des téléphones stockées dans le dataset global.
        /// </summary>
        /// <returns>Vrai si OK</returns>
        public bool MAJTelephone()
        {
            return MAJTelephone(this.DsGlobal.Tables["Telephone"]);
        }
        /// <summary>
        /// Méthode publique pour mettre à jour les données des téléphones stockées dans un Datatable spécifié.
        /// </summary>
        /// <param name="Dt">Datatable à envoyer</param>
        /// <returns>Vrai si OK</returns>
        public bool MAJTelephone(DataTable Dt)
        {
            try
            {
                if (DtATelephone == null)
                    InitTelephone();
                bErreurEnCours = false;
                // Update sends each added, modified or deleted row to Ps_AddTelephone,
                // Ps_ModifTelephone or Ps_SuppTelephone; the source-column names bind parameters,
                // so Dt must have IdPersonne, IdTypeTelephone, NumTel, IdTelephone and Actif
                // columns for the row states it contains.
                DtATelephone.Update(Dt);
                return true;
            }
            catch (Exception erreur)
            {
                sTextErreurEnCours = erreur.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "MAJTelephone(DataTable Dt)";
            }
        }
        #endregion Phone

        #region Récupération des titres
        /// <summary>
        /// Méthode privé pour initialiser le Dataadapter des titres.
        /// </summary>
        private void InitTitre()
        {
            DtATitre = new SqlDataAdapter();

            DtATitre.SelectCommand = new SqlCommand();
            DtATitre.SelectCommand.Connection = this.Connect;
            DtATitre.SelectCommand.CommandType = CommandType.StoredProcedure;
            // Ps_GetTitre takes no parameters, so both GetTitre overloads always load the full
            // list.
            DtATitre.SelectCommand.CommandText = "Ps_GetTitre";
        }
        /// <summary>
        /// Méthode publique pour récupérer les titres dans le dataset global.
        /// </summary>
        /// <returns>Vrai si OK</returns>
        public bool GetTitre()
        {
            try
            {
                if (DtATitre == null)
                    InitTitre();
                bErreurEnCours = false;
                // The named table must already exist in DsGlobal; otherwise Tables returns null,
                // Clear throws and the method returns false.
                this.DsGlobal.Tables["Titre"].Clear();
                // Filling by table name targets the existing "Titre" table in DsGlobal, so the
                // cleared rows are replaced rather than a new table being added.
                DtATitre.Fill(this.DsGlobal, "Titre");
                return true;
            }
            catch (Exception erreur)
            {
                sTextErreurEnCours = erreur.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetTitre()";
            }
        }
        /// <summary>
        /// Méthode publique pour récupérer les titres dans un Datatable spécifié.
        /// </summary>
        /// <param name="Dt">Datatable à remplir</param>
        /// <returns>Vrai si OK</returns>
        public bool GetTitre(DataTable Dt)
        {
            try
            {
                if (DtATitre == null)
                    InitTitre();
                bErreurEnCours = false;
                Dt.Clear();
                DtATitre.Fill(Dt);
                return true;
            }
            catch (Exception erreur)
            {
                sTextErreurEnCours = erreur.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetTitre(DataTable Dt)";
            }
        }
        #endregion

        #region TmpLettrage
        private void InitTmpLettrage()
        {

            // This adapter has only insert and delete commands; a modified row reaching Update
            // throws, and the whole call returns false.
            DtATmpLettrage = new SqlDataAdapter();

            DtATmpLettrage.InsertCommand = new SqlCommand();
            DtATmpLettrage.InsertCommand.Connection = this.Connect;
            DtATmpLettrage.InsertCommand.CommandType = CommandType.StoredProcedure;
            DtATmpLettrage.InsertCommand.CommandText = "Ps_AddTmpLettrage";
            DtATmpLettrage.InsertCommand.Parameters.Add("@IdOperation", SqlDbType.Int, 4, "IdOperation");
            // Rows are identified by the pair IdOperation and Identifiant, a GUID column; the same
            // pair is used to delete.
            DtATmpLettrage.InsertCommand.Parameters.Add("@Identifiant", SqlDbType.UniqueIdentifier, 16, "Identifiant");

            DtATmpLettrage.DeleteCommand = new SqlCommand();
            DtATmpLettrage.DeleteCommand.Connection = this.Connect;
            DtATmpLettrage.DeleteCommand.CommandType = CommandType.StoredProcedure;
            DtATmpLettrage.DeleteCommand.CommandText = "Ps_SuppTmpLettrage";
            DtATmpLettrage.DeleteCommand.Parameters.Add("@IdOperation", SqlDbType.Int, 4, "IdOperation");
            DtATmpLettrage.DeleteCommand.Parameters.Add("@Identifiant", SqlDbType.UniqueIdentifier, 16, "Identifiant");
        }
        public bool MAJTmpLettrage()
        {
            try
            {
                if (DtATmpLettrage == null)
                    InitTmpLettrage();
                bErreurEnCours = false;
                // Update may stop partway through: rows sent before a failing row stay written in
                // the database, and the method only reports false.
                DtATmpLettrage.Update(this.DsGlobal, "TmpLettrage");
                return true;
            }
            catch (Exception erreur)
            {
                sTextErreurEnCours = erreur.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "MAJTmpLettrage()";
            }
        }
        public bool MAJTmpLettrage(DataTable Dt)
        {
            try
            {
                if (DtATmpLettrage == null)
                    InitTmpLettrage();
                bErreurEnCours = false;
                // The supplied table needs IdOperation and Identifiant columns, since the
                // parameters bind to them by source-column name.
                DtATmpLettrage.Update(Dt);
                return true;
            }
            catch (Exception erreur)
            {
                sTextErreurEnCours = erreur.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "MAJTmpLettrage(DataTable Dt)";
            }
        }
        #endregion
    }
}
