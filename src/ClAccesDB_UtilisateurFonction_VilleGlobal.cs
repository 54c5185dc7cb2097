/*
 * Loads and saves user–function links, units, vehicles, vehicles in delivery, VHU search results,
 * towns and the global town list through SQL Server stored procedures, with one SqlDataAdapter for
 * each kind of data. Each adapter is built lazily by its Init method the first time a Get or MAJ
 * method finds the adapter field null, and every command is bound to the shared Connect
 * connection. Get methods turn each filter argument into a parameter value or DBNull, clear the
 * target DataTable and fill it; the shorter overloads only supply default filters or the DsGlobal
 * table of the same name. MAJ methods push a table's pending row changes back through the
 * adapter's insert, update and delete procedures. Every public method ends in a try block that
 * reports failure the same way: it returns false, sets bErreurEnCours and stores the exception
 * text in sTextErreurEnCours, and it records its name in sProcedureEnCours whether it succeeds or
 * fails.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;

/// <summary>
/// Classe d'accès à la base de données SQL server, 
/// cette classe ne procure aucun dataset, celui-ci sont choisis 
/// librement en fonction du projet et des utilisateurs
/// </summary>


namespace AccesDBWeldefen
{
    public partial class ClAccesDB
    {
        #region UtilisateurFonction
        #region Constructeurs
        /// <summary>
        /// Builds the adapter for user–function links. The select takes two optional integer
        /// filters, and the insert and delete procedures read their values from the IdUtilisateur
        /// and IdFonction columns of each row given to Update. No UpdateCommand is set, so a table
        /// saved through this adapter can hold added and deleted rows only. A modified row makes
        /// SqlDataAdapter.Update throw, and the MAJ methods catch that and return false.
        /// </summary>
        private void InitUtilisateurFonction()
        {
            // 
            // DtAUtilisateurFonction
            // 
            this.DtAUtilisateurFonction = new SqlDataAdapter();
            // The select parameters have no source column because GetUtilisateurFonction fills
            // them in by hand before each Fill. Their values stay on the command between calls, so
            // each call has to set every one of them.
            this.DtAUtilisateurFonction.SelectCommand = new SqlCommand();
            // Connect is read once, here. The adapter keeps a reference to that connection object
            // for as long as the adapter exists.
            this.DtAUtilisateurFonction.SelectCommand.Connection = this.Connect;
            this.DtAUtilisateurFonction.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAUtilisateurFonction.SelectCommand.CommandText = "Ps_GetUtilisateurFonction";
            this.DtAUtilisateurFonction.SelectCommand.Parameters.Add("@IdUtilisateur", SqlDbType.Int, 4);
            this.DtAUtilisateurFonction.SelectCommand.Parameters.Add("@IdFonction", SqlDbType.Int, 4);
            // 
            // InsertCommand
            // 
            this.DtAUtilisateurFonction.InsertCommand = new SqlCommand();
            this.DtAUtilisateurFonction.InsertCommand.Connection = this.Connect;
            this.DtAUtilisateurFonction.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.DtAUtilisateurFonction.InsertCommand.CommandText = "Ps_AddUtilisateurFonction";
            // The fourth argument is the source column: during Update, each added row's
            // IdUtilisateur value is copied into this parameter.
            this.DtAUtilisateurFonction.InsertCommand.Parameters.Add("@IdUtilisateur", SqlDbType.Int, 4, "IdUtilisateur");
            this.DtAUtilisateurFonction.InsertCommand.Parameters.Add("@IdFonction", SqlDbType.Int, 4, "IdFonction");
            // 
            // DeleteCommand
            // 
            this.DtAUtilisateurFonction.DeleteCommand = new SqlCommand();
            this.DtAUtilisateurFonction.DeleteCommand.Connection = this.Connect;
            this.DtAUtilisateurFonction.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.DtAUtilisateurFonction.DeleteCommand.CommandText = "Ps_SuppUtilisateurFonction";
            // The delete procedure receives the same pair of ids, taken from the IdUtilisateur and
            // IdFonction columns of each deleted row.
            this.DtAUtilisateurFonction.DeleteCommand.Parameters.Add("@IdUtilisateur", SqlDbType.Int, 4, "IdUtilisateur");
            this.DtAUtilisateurFonction.DeleteCommand.Parameters.Add("@IdFonction", SqlDbType.Int, 4, "IdFonction");
        }
        #endregion
        #region Fonctions et procédures

        /// <summary>
        /// Reads into DsGlobal's UtilisateurFonction table with both ids at 0, so both filters are
        /// sent as NULL.
        /// </summary>
        public bool GetUtilisateurFonction()
        { return GetUtilisateurFonction(0, 0); }

        /// <summary>
        /// Targets DsGlobal's UtilisateurFonction table. If that table is missing, the indexer
        /// returns null and Dt.Clear throws inside the try, so the call returns false.
        /// </summary>
        public bool GetUtilisateurFonction(int IdUtilisateur, int IdFonction)
        { return GetUtilisateurFonction(IdUtilisateur, IdFonction, DsGlobal.Tables["UtilisateurFonction"]); }


        /// <summary>
        /// Sends both filters as NULL and fills a table supplied by the caller instead of the one
        /// in DsGlobal.
        /// </summary>
        public bool GetUtilisateurFonction(System.Data.DataTable Dt)
        { return GetUtilisateurFonction(0, 0, Dt); }

        /// <summary>
        /// Obtient le dataset UtilisateurFonction
        /// </summary>
        public bool GetUtilisateurFonction(int IdUtilisateur, int IdFonction, System.Data.DataTable Dt)
        {
            // Every Get and MAJ method has this shape. It builds the adapter on first use, resets
            // the error flag, does the work and returns true. Any exception is caught, its text is
            // stored and false is returned. The finally block records the method name on both
            // paths.
            try
            {
                // Lazy creation: Init runs only while the adapter field is still null, so later
                // calls reuse the same adapter and its parameter objects.
                if (DtAUtilisateurFonction == null) InitUtilisateurFonction();
                // Reset before the work so that an error from an earlier call is no longer
                // reported once this call succeeds.
                bErreurEnCours = false;
                // Ids of 0 or less mean "no filter" and are sent as DBNull. For example, (5, 0)
                // sends @IdUtilisateur = 5 and @IdFonction = NULL.
                if (IdUtilisateur > 0) DtAUtilisateurFonction.SelectCommand.Parameters["@IdUtilisateur"].Value = IdUtilisateur;
                else DtAUtilisateurFonction.SelectCommand.Parameters["@IdUtilisateur"].Value = System.DBNull.Value;
                if (IdFonction > 0) DtAUtilisateurFonction.SelectCommand.Parameters["@IdFonction"].Value = IdFonction;
                else DtAUtilisateurFonction.SelectCommand.Parameters["@IdFonction"].Value = System.DBNull.Value;
                // Clearing first makes the table hold only this query's rows. Without it, Fill
                // would add the new rows to, or merge them into, the rows already loaded.
                Dt.Clear();
                // Fill opens the connection if it is closed and closes it again afterwards, so no
                // explicit Open is needed.
                DtAUtilisateurFonction.Fill(Dt);
                return true;
            }
            catch (System.Exception exp)
            {
                // exp.ToString() keeps the exception type, message and stack trace, not only the
                // message.
                sTextErreurEnCours = exp.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                // Runs after both the return true and the return false paths, so sProcedureEnCours
                // always names the last method that ran.
                sProcedureEnCours = "GetUtilisateurFonction(int IdUtilisateur,int IdChaineProd,DataTable Dt)";
            }
        }
        /// <summary>
        /// Saves the pending changes of DsGlobal's UtilisateurFonction table. ContinueUpdateOnError
        /// is not set, so Update stops at the first row that fails, and rows sent before it already
        /// have their changes accepted.
        /// </summary>
        public bool MAJUtilisateurFonction()
        {
            try
            {
                if (DtAUtilisateurFonction == null) InitUtilisateurFonction();
                bErreurEnCours = false;
                // Update(DataSet, string) finds the table by name. Added rows go through
                // Ps_AddUtilisateurFonction and deleted rows through Ps_SuppUtilisateurFonction.
                // Each row that succeeds has its changes accepted and is no longer pending.
                DtAUtilisateurFonction.Update(DsGlobal, "UtilisateurFonction");
                return true;
            }
            catch (System.Exception exp)
            {
                sTextErreurEnCours = exp.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "MAJUtilisateurFonction()";
            }
        }

        /// <summary>
        /// Same save as above, but for any table whose rows carry the IdUtilisateur and IdFonction
        /// columns named by the insert and delete parameters.
        /// </summary>
        public bool MAJUtilisateurFonction(System.Data.DataTable Dt)
        {
            try
            {
                if (DtAUtilisateurFonction == null) InitUtilisateurFonction();
                bErreurEnCours = false;
                // Update(DataTable) uses the table as given, without looking anything up in
                // DsGlobal.
                DtAUtilisateurFonction.Update(Dt);
                return true;
            }
            catch (System.Exception exp)
            {
                sTextErreurEnCours = exp.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "MAJUtilisateurFonction(DataTable Dt)";
            }
        }
        #endregion
        #endregion

        #region Unite
        #region Constructeurs
        /// <summary>
        /// The unit adapter only reads: it has a single select procedure with no parameters and no
        /// insert, update or delete command.
        /// </summary>
        private void InitUnite()
        {
            // 
            // DtAUnite
            // 
            this.DtAUnite = new SqlDataAdapter();
            this.DtAUnite.SelectCommand = new SqlCommand();
            this.DtAUnite.SelectCommand.Connection = this.Connect;
            this.DtAUnite.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.DtAUnite.SelectCommand.CommandText = "Ps_GetUnite";
        }
        #endregion

        #region Fonctions et procédures
        /// <summary>
        /// Replaces the contents of DsGlobal's Unite table with the full result of Ps_GetUnite.
        /// </summary>
        public bool GetUnite()
        {
            try
            {
                if (DtAUnite == null) InitUnite();
                bErreurEnCours = false;
                // Tables["Unite"] must already exist in DsGlobal. If it is missing, the indexer
                // returns null and Clear throws, which the catch turns into false.
                DsGlobal.Tables["Unite"].Clear();
                // Fill(DataSet, string) targets the table by name, which is the same table that
                // was just cleared.
                DtAUnite.Fill(DsGlobal, "Unite");
                return true;
            }
            catch (System.Exception exp)
            {
                sTextErreurEnCours = exp.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetUnite()";
            }
        }
        /// <summary>
        /// Obtient le dataset Unite
        /// </summary>
        public bool GetUnite(DataTable Dt)
        {

            try
            {
                if (DtAUnite == null) InitUnite();
                bErreurEnCours = false;
                // Unlike the parameterless overload, this one writes into the caller's table and
                // leaves DsGlobal's Unite table untouched.
                Dt.Clear();
                DtAUnite.Fill(Dt);
                return true;
            }
            catch (System.Exception exp)
            {
                sTextErreurEnCours = exp.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetUnite(DataTable Dt)";
            }
        }
        #endregion
        #endregion

        #region Vehicule
        #region Constructeurs
        /// <summary>
        /// The vehicle adapter both reads and writes. Its select has five optional filters, and its
        /// insert, update and delete procedures map row columns for MAJVehicule.
        /// </summary>
        private void InitVehicule()
        {
            // 
            // DtAVehicule
            // 
            this.DtAVehicule = new SqlDataAdapter();
            this.DtAVehicule.SelectCommand = new SqlCommand();
            this.DtAVehicule.SelectCommand.Connection = this.Connect;
            this.DtAVehicule.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAVehicule.SelectCommand.CommandText = "Ps_GetVehicule";
            // All five select parameters are set by hand in the six-argument GetVehicule. @Actif
            // is declared as a bit.
            this.DtAVehicule.SelectCommand.Parameters.Add("@IdVehicule", SqlDbType.Int, 4);
            this.DtAVehicule.SelectCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4);
            this.DtAVehicule.SelectCommand.Parameters.Add("@IdChauffeur", SqlDbType.Int, 4);
            this.DtAVehicule.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
            this.DtAVehicule.SelectCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1);

            this.DtAVehicule.InsertCommand = new SqlCommand();
            this.DtAVehicule.InsertCommand.Connection = this.Connect;
            this.DtAVehicule.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.DtAVehicule.InsertCommand.CommandText = "Ps_AddVehicule";
            // The insert maps IdSociete but has no Actif parameter, while the update further down
            // maps Actif but not IdSociete. Through this adapter, the company is therefore sent
            // only when a row is added, and the active flag only when a row is modified.
            this.DtAVehicule.InsertCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4, "IdSociete");
            this.DtAVehicule.InsertCommand.Parameters.Add("@IdMarqueVehicule", SqlDbType.Int, 4, "IdMarqueVehicule");
            this.DtAVehicule.InsertCommand.Parameters.Add("@IdGenreVehicule", SqlDbType.Int, 4, "IdGenreVehicule");
            this.DtAVehicule.InsertCommand.Parameters.Add("@IdCategorieVehicule", SqlDbType.Int, 4, "IdCategorieVehicule");
            this.DtAVehicule.InsertCommand.Parameters.Add("@Modele", SqlDbType.VarChar, 50, "Modele");
            this.DtAVehicule.InsertCommand.Parameters.Add("@Poids", SqlDbType.Decimal, 8, "Poids");
            this.DtAVehicule.InsertCommand.Parameters.Add("@Immatriculation", SqlDbType.VarChar, 50, "Immatriculation");
            this.DtAVehicule.InsertCommand.Parameters.Add("@NumSerie", SqlDbType.VarChar, 100, "NumSerie");
            this.DtAVehicule.InsertCommand.Parameters.Add("@Epave", SqlDbType.Bit, 1, "Epave");
            this.DtAVehicule.InsertCommand.Parameters.Add("@CarteGrise", SqlDbType.Bit, 1, "CarteGrise");

            this.DtAVehicule.UpdateCommand = new SqlCommand();
            this.DtAVehicule.UpdateCommand.Connection = this.Connect;
            this.DtAVehicule.UpdateCommand.CommandType = CommandType.StoredProcedure;
            this.DtAVehicule.UpdateCommand.CommandText = "Ps_ModifVehicule";
            // For each modified row, the update procedure receives IdVehicule together with the
            // row's current values of every other mapped column.
            this.DtAVehicule.UpdateCommand.Parameters.Add("@IdVehicule", SqlDbType.Int, 4, "IdVehicule");
            this.DtAVehicule.UpdateCommand.Parameters.Add("@IdMarqueVehicule", SqlDbType.Int, 4, "IdMarqueVehicule");
            this.DtAVehicule.UpdateCommand.Parameters.Add("@IdGenreVehicule", SqlDbType.Int, 4, "IdGenreVehicule");
            this.DtAVehicule.UpdateCommand.Parameters.Add("@IdCategorieVehicule", SqlDbType.Int, 4, "IdCategorieVehicule");
            this.DtAVehicule.UpdateCommand.Parameters.Add("@Modele", SqlDbType.VarChar, 50, "Modele");
            this.DtAVehicule.UpdateCommand.Parameters.Add("@Poids", SqlDbType.Decimal, 8, "Poids");
            this.DtAVehicule.UpdateCommand.Parameters.Add("@Immatriculation", SqlDbType.VarChar, 50, "Immatriculation");
            this.DtAVehicule.UpdateCommand.Parameters.Add("@NumSerie", SqlDbType.VarChar, 100, "NumSerie");
            this.DtAVehicule.UpdateCommand.Parameters.Add("@Epave", SqlDbType.Bit, 1, "Epave");
            this.DtAVehicule.UpdateCommand.Parameters.Add("@CarteGrise", SqlDbType.Bit, 1, "CarteGrise");
            this.DtAVehicule.UpdateCommand.Parameters.Add("@Actif", SqlDbType.Bit, 1, "Actif");

            this.DtAVehicule.DeleteCommand = new SqlCommand();
            this.DtAVehicule.DeleteCommand.Connection = this.Connect;
            this.DtAVehicule.DeleteCommand.CommandType = CommandType.StoredProcedure;
            this.DtAVehicule.DeleteCommand.CommandText = "Ps_SuppVehicule";
            // The delete procedure receives only the vehicle id of each deleted row.
            this.DtAVehicule.DeleteCommand.Parameters.Add("@IdVehicule", SqlDbType.Int, 4, "IdVehicule");
        }
        #endregion
        #region Fonctions et procédures
        /// <summary>
        /// Every vehicle lookup ends in the six-argument overload. With no arguments, the three ids
        /// are 0, and the four-argument overload then sets Actif to 1 and takes the company from
        /// the IdSociete member.
        /// </summary>
        public bool GetVehicule()
        { return GetVehicule(0, 0, 0, DsGlobal.Tables["Vehicule"]); }

        /// <summary>
        /// Same defaults as above, written into the caller's table.
        /// </summary>
        public bool GetVehicule(System.Data.DataTable Dt)
        { return GetVehicule(0, 0, 0, Dt); }

        /// <summary>
        /// Filters by vehicle, carrier id and driver id into DsGlobal's Vehicule table, with Actif
        /// 1 and the member IdSociete supplied by the next overload.
        /// </summary>
        public bool GetVehicule(int IdVehicule, int IdTransporteur, int IdChauffeur)
        { return GetVehicule(IdVehicule, IdTransporteur, IdChauffeur, DsGlobal.Tables["Vehicule"]); }

        /// <summary>
        /// Fixes Actif at 1 and passes the class's IdSociete member. Callers who need another
        /// company or another Actif value must use the six-argument overload.
        /// </summary>
        public bool GetVehicule(int IdVehicule, int IdTransporteur, int IdChauffeur, System.Data.DataTable Dt)
        {
            return GetVehicule(IdVehicule, IdTransporteur, IdChauffeur, 1, IdSociete, Dt);
        }

        /// <summary>
        /// Here IdSociete is the argument, and it hides the class member with the same name.
        /// </summary>
        public bool GetVehicule(int IdVehicule, int IdTransporteur, int IdChauffeur, int Actif, int IdSociete)
        { return GetVehicule(IdVehicule, IdTransporteur, IdChauffeur, Actif, IdSociete, DsGlobal.Tables["Vehicule"]); }

        /// <summary>
        /// Obtient le dataset Vehicule
        /// </summary>
        public bool GetVehicule(int IdVehicule, int IdTransporteur, int IdChauffeur, int Actif, int IdSociete, System.Data.DataTable Dt)
        {
            try
            {
                if (DtAVehicule == null) InitVehicule();
                bErreurEnCours = false;
                // The table is cleared before the parameters are set, so a failure while setting
                // them still leaves the table empty.
                Dt.Clear();
                // Ids of 0 or less become DBNull. For example, (0, 7, 0, 1, 3) sends @IdVehicule
                // NULL, @IdTransporteur 7, @IdChauffeur NULL, @Actif 1 and @IdSociete 3.
                if (IdVehicule > 0) DtAVehicule.SelectCommand.Parameters["@IdVehicule"].Value = IdVehicule;
                else DtAVehicule.SelectCommand.Parameters["@IdVehicule"].Value = System.DBNull.Value;
                if (IdTransporteur > 0) DtAVehicule.SelectCommand.Parameters["@IdTransporteur"].Value = IdTransporteur;
                else DtAVehicule.SelectCommand.Parameters["@IdTransporteur"].Value = System.DBNull.Value;
                if (IdChauffeur > 0) DtAVehicule.SelectCommand.Parameters["@IdChauffeur"].Value = IdChauffeur;
                else DtAVehicule.SelectCommand.Parameters["@IdChauffeur"].Value = System.DBNull.Value;
                // Actif is tested with >= 0 rather than > 0, so both 0 and 1 reach the procedure.
                // Only a negative value such as -1 sends NULL for @Actif.
                if (Actif >= 0) DtAVehicule.SelectCommand.Parameters["@Actif"].Value = Actif;
                else DtAVehicule.SelectCommand.Parameters["@Actif"].Value = System.DBNull.Value;
                if (IdSociete > 0) DtAVehicule.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else DtAVehicule.SelectCommand.Parameters["@IdSociete"].Value = System.DBNull.Value;

                DtAVehicule.Fill(Dt);
                return true;
            }
            catch (System.Exception exp)
            {
                sTextErreurEnCours = exp.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetVehicule(int IdVehicule, int IdTransporteur, int IdChauffeur, DataTable Dt)";
            }
        }

        /// <summary>
        /// Saves DsGlobal's Vehicule table through the overload below. A missing table makes Update
        /// fail inside that overload's try, so the call returns false.
        /// </summary>
        public bool MAJVehicule()
        {
            return MAJVehicule(DsGlobal.Tables["Vehicule"]);
        }

        /// <summary>
        /// Added rows go to Ps_AddVehicule, modified rows to Ps_ModifVehicule and deleted rows to
        /// Ps_SuppVehicule. Each procedure reads its values from the mapped columns of the row.
        /// </summary>
        public bool MAJVehicule(System.Data.DataTable Dt)
        {
            try
            {
                if (DtAVehicule == null) InitVehicule();
                bErreurEnCours = false;
                DtAVehicule.Update(Dt);
                return true;
            }
            catch (System.Exception exp)
            {
                sTextErreurEnCours = exp.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "MAJVehicule(DataTable Dt)";
            }
        }
        #endregion
        #endregion

        #region VehiculeEnLivraison
        #region Constructeurs
        private void InitVehiculeEnLiv()
        {
            // 
            // DtAVehiculeEnLiv
            // 
            this.DtAVehiculeEnLiv = new SqlDataAdapter();
            this.DtAVehiculeEnLiv.SelectCommand = new SqlCommand();
            this.DtAVehiculeEnLiv.SelectCommand.Connection = this.Connect;
            this.DtAVehiculeEnLiv.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAVehiculeEnLiv.SelectCommand.CommandText = "Ps_GetVehiculeEnLivraison";
            this.DtAVehiculeEnLiv.SelectCommand.Parameters.Add("@IdSensPesee", SqlDbType.Int, 4);
            this.DtAVehiculeEnLiv.SelectCommand.Parameters.Add("@IdTypePesee", SqlDbType.Int, 4);
            this.DtAVehiculeEnLiv.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
        }
        #endregion
        #region Fonctions et procédures
        /// <summary>
        /// Overload chain: no arguments → DsGlobal's VehiculeEnLivraison table → both pesee ids at
        /// 0 (sent as NULL) → the IdSociete member as the company.
        /// </summary>
        public bool GetVehiculeEnLivraison()
        { return GetVehiculeEnLivraison(DsGlobal.Tables["VehiculeEnLivraison"]); }

        /// <summary>
        /// Supplies the IdSociete member, because only the four-argument overload takes a company
        /// id as an argument.
        /// </summary>
        public bool GetVehiculeEnLivraison(System.Data.DataTable Dt)
        { return GetVehiculeEnLivraison(0, 0, IdSociete, Dt); }

        /// <summary>
        /// The two-id overloads also use the IdSociete member for the company.
        /// </summary>
        public bool GetVehiculeEnLivraison(int IdSensPesee, int IdTypePesee)
        { return GetVehiculeEnLivraison(IdSensPesee, IdTypePesee, DsGlobal.Tables["VehiculeEnLivraison"]); }

        /// <summary>
        /// Adds the member IdSociete and forwards to the overload that sets the parameters.
        /// </summary>
        public bool GetVehiculeEnLivraison(int IdSensPesee, int IdTypePesee, System.Data.DataTable Dt)
        { return GetVehiculeEnLivraison(IdSensPesee, IdTypePesee, IdSociete, Dt); }


        /// <summary>
        /// Obtient le dataset VehiculeEnLivraison
        /// </summary>
        public bool GetVehiculeEnLivraison(int IdSensPesee, int IdTypePesee, int IdSociete, System.Data.DataTable Dt)
        {
            try
            {
                if (DtAVehiculeEnLiv == null) InitVehiculeEnLiv();
                bErreurEnCours = false;
                // Clearing happens before any parameter is set, so the table is empty after a
                // failure at any later step.
                Dt.Clear();

                // Ids of 0 or less become DBNull. A company id of 0 sends NULL for @IdSociete even
                // when the value comes from the member.
                if (IdSensPesee > 0) DtAVehiculeEnLiv.SelectCommand.Parameters["@IdSensPesee"].Value = IdSensPesee;
                else DtAVehiculeEnLiv.SelectCommand.Parameters["@IdSensPesee"].Value = System.DBNull.Value;
                if (IdTypePesee > 0) DtAVehiculeEnLiv.SelectCommand.Parameters["@IdTypePesee"].Value = IdTypePesee;
                else DtAVehiculeEnLiv.SelectCommand.Parameters["@IdTypePesee"].Value = System.DBNull.Value;
                if (IdSociete > 0) DtAVehiculeEnLiv.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else DtAVehiculeEnLiv.SelectCommand.Parameters["@IdSociete"].Value = System.DBNull.Value;

                DtAVehiculeEnLiv.Fill(Dt);
                return true;
            }
            catch (System.Exception exp)
            {
                sTextErreurEnCours = exp.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetVehiculeEnLivraison(int IdSociete, DataTable Dt)";
            }
        }
        #endregion
        #endregion

        #region VHU
        #region Constructeurs
        private void InitVHURech()
        {
            // 
            // DtAVHURech
            // 
            this.DtAVHURech = new SqlDataAdapter();
            this.DtAVHURech.SelectCommand = new SqlCommand();
            this.DtAVHURech.SelectCommand.Connection = this.Connect;
            this.DtAVHURech.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAVHURech.SelectCommand.CommandText = "Ps_GetVHURech";
            this.DtAVHURech.SelectCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4);
            this.DtAVHURech.SelectCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4);
            this.DtAVHURech.SelectCommand.Parameters.Add("@IdTiersPayant", SqlDbType.Int, 4);
            this.DtAVHURech.SelectCommand.Parameters.Add("@IdRevendeur", SqlDbType.Int, 4);
            this.DtAVHURech.SelectCommand.Parameters.Add("@IdOT", SqlDbType.Int, 4);
            this.DtAVHURech.SelectCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
            this.DtAVHURech.SelectCommand.Parameters.Add("@Immatriculation", SqlDbType.VarChar, 50);
            this.DtAVHURech.SelectCommand.Parameters.Add("@NumSerie", SqlDbType.VarChar, 50);
            this.DtAVHURech.SelectCommand.Parameters.Add("@DateDebut", SqlDbType.DateTime, 8);
            this.DtAVHURech.SelectCommand.Parameters.Add("@DateFin", SqlDbType.DateTime, 8);
        }
        #endregion
        #region Fonctions et procédures

        /// <summary>
        /// Loads the VHU rows for one IdOT into DsGlobal's OrdreTransport table.
        /// </summary>
        public bool GetVHUOrdreTransport(int IdOT)
        { return GetVHUOrdreTransport(IdOT, DsGlobal.Tables["OrdreTransport"]); }

        /// <summary>
        /// Leaves every other filter empty: DateTime.MinValue for both dates, 0 for the ids and ""
        /// for the strings, all of which the search overload turns into DBNull. An IdOT of 0 or
        /// less is sent as NULL as well.
        /// </summary>
        public bool GetVHUOrdreTransport(int IdOT, System.Data.DataTable Dt)
        { return GetVHU(System.DateTime.MinValue, System.DateTime.MinValue, 0, 0, 0, 0, 0, IdOT, "", "", Dt); }

        /// <summary>
        /// Writes into DsGlobal's OrdreTransport table, the same table that GetVHUOrdreTransport
        /// fills, so each of these calls replaces whatever the other one loaded.
        /// </summary>
        public bool GetVHU(System.DateTime DateDebut, System.DateTime DateFin, int IdClient, int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdArticle, int IdOT, string Immatriculation,
                            string NumSerie)
        {
            return GetVHU(DateDebut, DateFin, IdClient, IdTransporteur, IdTiersPayant, IdRevendeur, IdArticle, IdOT, Immatriculation, NumSerie, DsGlobal.Tables["OrdreTransport"]);
        }

        /// <summary>
        /// Obtient le dataset OrdreTransport
        /// </summary>
        public bool GetVHU(System.DateTime DateDebut, System.DateTime DateFin, int IdClient, int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdArticle, int IdOT, string Immatriculation,
                            string NumSerie, System.Data.DataTable Dt)
        {
            // The filters are applied in a different order from the argument list, so keep an eye
            // on names rather than positions when editing.
            try
            {
                if (DtAVHURech == null) InitVHURech();
                bErreurEnCours = false;
                // Clearing comes first, so a failure during the parameter setup below, such as a
                // null string, still leaves the table empty.
                Dt.Clear();
                // DateTime.MinValue marks an unset date and is sent as NULL. Any other date is
                // passed as given, so it has to fit SQL Server's datetime range, which starts in
                // 1753; otherwise the command fails and the call returns false.
                if (DateDebut != System.DateTime.MinValue) DtAVHURech.SelectCommand.Parameters["@DateDebut"].Value = DateDebut;
                else DtAVHURech.SelectCommand.Parameters["@DateDebut"].Value = System.DBNull.Value;
                if (DateFin != System.DateTime.MinValue) DtAVHURech.SelectCommand.Parameters["@DateFin"].Value = DateFin;
                else DtAVHURech.SelectCommand.Parameters["@DateFin"].Value = System.DBNull.Value;
                if (IdTransporteur > 0) DtAVHURech.SelectCommand.Parameters["@IdTransporteur"].Value = IdTransporteur;
                else DtAVHURech.SelectCommand.Parameters["@IdTransporteur"].Value = System.DBNull.Value;
                if (IdClient > 0) DtAVHURech.SelectCommand.Parameters["@IdClient"].Value = IdClient;
                else DtAVHURech.SelectCommand.Parameters["@IdClient"].Value = System.DBNull.Value;
                // @IdTiersPayant and @IdRevendeur are tested with != 0 instead of > 0. A negative
                // value such as -1 therefore reaches the procedure, and only 0 means "no filter".
                if (IdTiersPayant != 0) DtAVHURech.SelectCommand.Parameters["@IdTiersPayant"].Value = IdTiersPayant;
                else DtAVHURech.SelectCommand.Parameters["@IdTiersPayant"].Value = System.DBNull.Value;
                if (IdRevendeur != 0) DtAVHURech.SelectCommand.Parameters["@IdRevendeur"].Value = IdRevendeur;
                else DtAVHURech.SelectCommand.Parameters["@IdRevendeur"].Value = System.DBNull.Value;
                if (IdOT > 0) DtAVHURech.SelectCommand.Parameters["@IdOT"].Value = IdOT;
                else DtAVHURech.SelectCommand.Parameters["@IdOT"].Value = System.DBNull.Value;
                if (IdArticle > 0) DtAVHURech.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
                else DtAVHURech.SelectCommand.Parameters["@IdArticle"].Value = System.DBNull.Value;
                // An empty string sends NULL. A null string makes .Length throw inside the try, so
                // callers pass "" rather than null to skip the filter.
                if (Immatriculation.Length > 0) DtAVHURech.SelectCommand.Parameters["@Immatriculation"].Value = Immatriculation;
                else DtAVHURech.SelectCommand.Parameters["@Immatriculation"].Value = System.DBNull.Value;
                if (NumSerie.Length > 0) DtAVHURech.SelectCommand.Parameters["@NumSerie"].Value = NumSerie;
                else DtAVHURech.SelectCommand.Parameters["@NumSerie"].Value = System.DBNull.Value;


                DtAVHURech.Fill(Dt);
                return true;
            }
            catch (System.Exception exp)
            {
                sTextErreurEnCours = exp.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetVHU(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdOT, int IdArticle, string Immatriculation, string NumSerie, DataTable Dt)";
            }
        }
        #endregion
        #endregion

        #region Ville
        #region Constructeurs
        private void InitVille()
        {
            // 
            // DtAVille
            // 
            this.DtAVille = new SqlDataAdapter();
            this.DtAVille.SelectCommand = new SqlCommand();
            this.DtAVille.SelectCommand.Connection = this.Connect;
            this.DtAVille.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAVille.SelectCommand.CommandText = "Ps_GetVille";
            this.DtAVille.SelectCommand.Parameters.Add("@IdDepartement", SqlDbType.Int, 4);
            this.DtAVille.SelectCommand.Parameters.Add("@IdVille", SqlDbType.Int, 4);
            // 
            // DtAVille
            // 
            this.DtAVille.InsertCommand = new SqlCommand();
            this.DtAVille.InsertCommand.Connection = this.Connect;
            this.DtAVille.InsertCommand.CommandType = CommandType.StoredProcedure;
            this.DtAVille.InsertCommand.CommandText = "Ps_AddVille";
            // NomVille is sent as VarChar with a size of 50, and IdDepartement as Int, for each
            // added row.
            this.DtAVille.InsertCommand.Parameters.Add("@NomVille", SqlDbType.VarChar, 50, "NomVille");
            this.DtAVille.InsertCommand.Parameters.Add("@IdDepartement", SqlDbType.Int, 4, "IdDepartement");
            // 
            // DtAVille
            // 
            this.DtAVille.UpdateCommand = new SqlCommand();
            this.DtAVille.UpdateCommand.Connection = this.Connect;
            this.DtAVille.UpdateCommand.CommandType = CommandType.StoredProcedure;
            this.DtAVille.UpdateCommand.CommandText = "Ps_ModifVille";
            // For each modified row, the update sends IdVille together with that row's current
            // IdDepartement and NomVille.
            this.DtAVille.UpdateCommand.Parameters.Add("@IdDepartement", SqlDbType.Int, 4, "IdDepartement");
            this.DtAVille.UpdateCommand.Parameters.Add("@IdVille", SqlDbType.Int, 4, "IdVille");
            this.DtAVille.UpdateCommand.Parameters.Add("@NomVille", SqlDbType.VarChar, 50, "NomVille");
            // 
            // DtAVille
            // 
            this.DtAVille.DeleteCommand = new SqlCommand();
            this.DtAVille.DeleteCommand.Connection = this.Connect;
            this.DtAVille.DeleteCommand.CommandType = CommandType.StoredProcedure;
            this.DtAVille.DeleteCommand.CommandText = "Ps_SuppVille";
            // The delete procedure receives only IdVille for each deleted row.
            this.DtAVille.DeleteCommand.Parameters.Add("@IdVille", SqlDbType.Int, 4, "IdVille");
        }
        #endregion

        #region Fonctions et procédures

        /// <summary>
        /// Overload chain: GetVille() → GetVille(int IdDepartement) with 0 → GetVille(0, 0) → the
        /// three-argument version with DsGlobal's Ville table. Both filters end as NULL.
        /// </summary>
        public bool GetVille()
        { return GetVille(0); }

        /// <summary>
        /// Resolves to GetVille(int IdDepartement, DataTable) with 0, and from there to GetVille(0,
        /// 0, Dt).
        /// </summary>
        public bool GetVille(DataTable Dt)
        { return GetVille(0, Dt); }

        /// <summary>
        /// The single int is a department id. The call puts 0 first because the two-int overload
        /// takes (IdVille, IdDepartement).
        /// </summary>
        public bool GetVille(int IdDepartement)
        { return GetVille(0, IdDepartement); }

        /// <summary>
        /// Same for a caller's table: IdVille is 0 and the department id goes second.
        /// </summary>
        public bool GetVille(int IdDepartement, System.Data.DataTable Dt)
        { return GetVille(0, IdDepartement, Dt); }

        /// <summary>
        /// Filters by both ids into DsGlobal's Ville table.
        /// </summary>
        public bool GetVille(int IdVille, int IdDepartement)
        { return GetVille(IdVille, IdDepartement, DsGlobal.Tables["Ville"]); }
        
        /// <summary>
        /// Obtient le dataset Ville
        /// </summary>
        public bool GetVille(int IdVille, int IdDepartement, System.Data.DataTable Dt)
        {
            try
            {
                if (DtAVille == null) InitVille();
                bErreurEnCours = false;
                Dt.Clear();
                // Ids of 0 or less become DBNull. For example, GetVille(12) ends with @IdVille
                // NULL and @IdDepartement 12.
                if (IdVille > 0) DtAVille.SelectCommand.Parameters["@IdVille"].Value = IdVille;
                else DtAVille.SelectCommand.Parameters["@IdVille"].Value = System.DBNull.Value;
                if (IdDepartement > 0) DtAVille.SelectCommand.Parameters["@IdDepartement"].Value = IdDepartement;
                else DtAVille.SelectCommand.Parameters["@IdDepartement"].Value = System.DBNull.Value;
                DtAVille.Fill(Dt);
                return true;
            }
            catch (System.Exception exp)
            {
                sTextErreurEnCours = exp.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetVille(int IdVille, int IdDepartement, DataTable Dt)";
            }
        }
        /// <summary>
        /// Saves DsGlobal's Ville table by name. Added, modified and deleted rows each go to their
        /// own procedure, and rows that succeed have their changes accepted.
        /// </summary>
        public bool MAJVille()
        {
            try
            {
                if (DtAVille == null) InitVille();
                bErreurEnCours = false;
                DtAVille.Update(DsGlobal, "Ville");
                return true;
            }
            catch (System.Exception exp)
            {
                sTextErreurEnCours = exp.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "MAJVille()";
            }
        }

        /// <summary>
        /// Same save for a caller's table. The parameter values are read from the NomVille,
        /// IdDepartement and IdVille columns of each changed row.
        /// </summary>
        public bool MAJVille(System.Data.DataTable Dt)
        {
            try
            {
                if (DtAVille == null) InitVille();
                bErreurEnCours = false;
                DtAVille.Update(Dt);
                return true;
            }
            catch (System.Exception exp)
            {
                sTextErreurEnCours = exp.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "MAJVille(DataTable Dt)";
            }
        }
        #endregion
        #endregion

        #region VilleGlobal
        #region Constructeurs
        /// <summary>
        /// Read-only adapter for the global town list, with a parameterless select and no write
        /// commands.
        /// </summary>
        private void InitVilleGlobal()
        {
            // 
            // DtAVilleGlobal
            // 
            this.DtAVilleGlobal = new SqlDataAdapter();
            this.DtAVilleGlobal.SelectCommand = new SqlCommand();
            this.DtAVilleGlobal.SelectCommand.Connection = this.Connect;
            this.DtAVilleGlobal.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.DtAVilleGlobal.SelectCommand.CommandText = "Ps_GetVilleGlobal";
        }
        #endregion

        #region Fonctions et procédures
        /// <summary>
        /// Replaces DsGlobal's VilleGlobal table with the full list. If the table is missing from
        /// DsGlobal, Clear throws on null and the call returns false.
        /// </summary>
        public bool GetVilleGlobal()
        {
            try
            {
                if (DtAVilleGlobal == null) InitVilleGlobal();
                bErreurEnCours = false;
                DsGlobal.Tables["VilleGlobal"].Clear();
                // Fill(DataSet, string) targets the table by name, which is the same table cleared
                // just above, so the result holds only this query's rows.
                DtAVilleGlobal.Fill(DsGlobal, "VilleGlobal");
                return true;
            }
            catch (System.Exception exp)
            {
                sTextErreurEnCours = exp.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "GetVilleGlobal()";
            }
        }
        #endregion
        #endregion
    }
}
