/*
 * Wraps SQL Server stored procedures for transport orders and their links to transport or
 * treatment requests. Each area has its own SqlDataAdapter, built on first use by a private Init
 * method and then reused on the shared Connect connection. The public Get methods turn "no filter"
 * arguments into DBNull, clear the target DataTable and fill it. The MAJ methods push a table's
 * pending changes back through the insert, update and delete procedures. Every call that reaches a
 * database step resets bErreurEnCours, records any exception text in sTextErreurEnCours and
 * returns false instead of throwing, and sets sProcedureEnCours in a finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccesDBWeldefen
{
    public partial class ClAccesDB
    {
        #region Procedures privees

        #region OrdreTransport
        /// <summary>
        /// Builds the adapter behind the main transport-order Get and MAJ methods, with one stored
        /// procedure per command type; it is called lazily when DtAOrdreTransport is still null, so
        /// it runs at most once per instance unless the field is reset.
        /// </summary>
        private void InitOrdreTransport()
        {
            // Fill and Update on this one adapter share the same command objects, so parameter
            // values set by one Get call stay in place until the next call overwrites them.
            this.DtAOrdreTransport = new System.Data.SqlClient.SqlDataAdapter();
            // 
            // DtAOrdreTransport.SelectCommand
            // 
            this.DtAOrdreTransport.SelectCommand = new System.Data.SqlClient.SqlCommand();
            // All commands use the class-wide Connect connection; Fill and Update open it
            // themselves when it is closed and close it again afterwards.
            this.DtAOrdreTransport.SelectCommand.Connection = Connect;
            this.DtAOrdreTransport.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAOrdreTransport.SelectCommand.CommandText = "Ps_GetOrdreTransport";
            // The select parameters have no source column, because their values come from method
            // arguments and not from rows; GetOrdreTransport assigns all five on every call.
            this.DtAOrdreTransport.SelectCommand.Parameters.Add("@IdOT", SqlDbType.Int, 4);
            this.DtAOrdreTransport.SelectCommand.Parameters.Add("@IdBonCommande", SqlDbType.Int, 4);
            this.DtAOrdreTransport.SelectCommand.Parameters.Add("@NumVoyage", SqlDbType.VarChar, 50);
            this.DtAOrdreTransport.SelectCommand.Parameters.Add("@IdPesee", SqlDbType.Int, 4);
            this.DtAOrdreTransport.SelectCommand.Parameters.Add("@IdTypeMatiere", SqlDbType.Int, 4);
            // 
            // DtAOrdreTransport.InsertCommand
            // 
            this.DtAOrdreTransport.InsertCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAOrdreTransport.InsertCommand.Connection = Connect;
            this.DtAOrdreTransport.InsertCommand.CommandType = CommandType.StoredProcedure;
            this.DtAOrdreTransport.InsertCommand.CommandText = "Ps_AddOrdreTransport";
            // Insert parameters name a source column, so the adapter reads each value from the
            // Added row's column of the same name; the table passed to MAJOrdreTransport must
            // contain these columns or Update throws.
            this.DtAOrdreTransport.InsertCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4, "IdSociete");
            // IdOT is not among the insert parameters, so a key generated by the database only
            // reaches the row if the procedure returns it as a result row, which the adapter's
            // default UpdatedRowSource would copy back.
            this.DtAOrdreTransport.InsertCommand.Parameters.Add("@IdEtatOT", SqlDbType.Int, 4, "IdEtatOT");
            this.DtAOrdreTransport.InsertCommand.Parameters.Add("@IdTypeContenant", SqlDbType.Int, 4, "IdTypeContenant");
            this.DtAOrdreTransport.InsertCommand.Parameters.Add("@NumOT", SqlDbType.VarChar, 50, "NumOT");
            this.DtAOrdreTransport.InsertCommand.Parameters.Add("@NumVoyage", SqlDbType.VarChar, 50, "NumVoyage");
            this.DtAOrdreTransport.InsertCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4, "IdArticle");
            // Poids and Quantite travel as SQL decimal values taken from the row, so the column
            // values must convert to decimal.
            this.DtAOrdreTransport.InsertCommand.Parameters.Add("@Poids", SqlDbType.Decimal, 8, "Poids");
            this.DtAOrdreTransport.InsertCommand.Parameters.Add("@Quantite", SqlDbType.Decimal, 8, "Quantite");
            // DateEnlevement is sent as smalldatetime, so a row date outside that type's range,
            // 1900-01-01 to 2079-06-06, makes the insert fail and ends the whole Update call.
            this.DtAOrdreTransport.InsertCommand.Parameters.Add("@DateEnlevement", SqlDbType.SmallDateTime, 4, "DateEnlevement");
            this.DtAOrdreTransport.InsertCommand.Parameters.Add("@IdVehicule", SqlDbType.Int, 4, "IdVehicule");
            this.DtAOrdreTransport.InsertCommand.Parameters.Add("@IdUnite", SqlDbType.Int, 4, "IdUnite");
            // 
            // DtAOrdreTransport.UpdateCommand
            // 
            this.DtAOrdreTransport.UpdateCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAOrdreTransport.UpdateCommand.Connection = Connect;
            this.DtAOrdreTransport.UpdateCommand.CommandType = CommandType.StoredProcedure;
            this.DtAOrdreTransport.UpdateCommand.CommandText = "Ps_ModifOrdreTransport";
            // The modify procedure finds the order by IdOT; IdSociete and NumVoyage are not sent,
            // so editing those columns in a Modified row has no effect in the database through
            // this command.
            this.DtAOrdreTransport.UpdateCommand.Parameters.Add("@IdOT", SqlDbType.Int, 4, "IdOT");
            this.DtAOrdreTransport.UpdateCommand.Parameters.Add("@IdEtatOT", SqlDbType.Int, 4, "IdEtatOT");
            this.DtAOrdreTransport.UpdateCommand.Parameters.Add("@IdTypeContenant", SqlDbType.Int, 4, "IdTypeContenant");
            this.DtAOrdreTransport.UpdateCommand.Parameters.Add("@NumOT", SqlDbType.VarChar, 50, "NumOT");
            this.DtAOrdreTransport.UpdateCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4, "IdArticle");
            this.DtAOrdreTransport.UpdateCommand.Parameters.Add("@Poids", SqlDbType.Decimal, 8, "Poids");
            this.DtAOrdreTransport.UpdateCommand.Parameters.Add("@Quantite", SqlDbType.Decimal, 8, "Quantite");
            this.DtAOrdreTransport.UpdateCommand.Parameters.Add("@DateEnlevement", SqlDbType.SmallDateTime, 4, "DateEnlevement");
            this.DtAOrdreTransport.UpdateCommand.Parameters.Add("@IdVehicule", SqlDbType.Int, 4, "IdVehicule");
            this.DtAOrdreTransport.UpdateCommand.Parameters.Add("@IdUnite", SqlDbType.Int, 4, "IdUnite");
            // 
            // DtAOrdreTransport.DeleteCommand
            // 
            this.DtAOrdreTransport.DeleteCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAOrdreTransport.DeleteCommand.Connection = Connect;
            this.DtAOrdreTransport.DeleteCommand.CommandType = CommandType.StoredProcedure;
            this.DtAOrdreTransport.DeleteCommand.CommandText = "Ps_SuppOrdreTransport";
            // Deletion sends only the IdOT of each Deleted row, so that column must be present in
            // the table.
            this.DtAOrdreTransport.DeleteCommand.Parameters.Add("@IdOT", SqlDbType.Int, 4, "IdOT");
        }
        #endregion

        #region  OrdreTransportDemtransTraitemant
        /// <summary>
        /// Builds the adapter for the link table between transport orders and transport or
        /// treatment requests; it has select, insert and delete commands but no update command.
        /// </summary>
        private void InitOrdreTransportDemTT()
        {
            this.DtAOrdreTransportDemTT = new System.Data.SqlClient.SqlDataAdapter();
            // 
            // DtAOrdreTransportDemTT.SelectCommand
            // 
            this.DtAOrdreTransportDemTT.SelectCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAOrdreTransportDemTT.SelectCommand.Connection = Connect;
            this.DtAOrdreTransportDemTT.SelectCommand.CommandType = CommandType.StoredProcedure;
            // Both select arguments are optional filters that become DBNull when not positive; the
            // procedure receives both on every call.
            this.DtAOrdreTransportDemTT.SelectCommand.CommandText = "Ps_GetOrdreTransportDemandeTransTraitement";
            this.DtAOrdreTransportDemTT.SelectCommand.Parameters.Add("@IdOT", SqlDbType.Int, 4);
            this.DtAOrdreTransportDemTT.SelectCommand.Parameters.Add("@IdDemTransTraitement", SqlDbType.Int, 4);
            // 
            // DtAOrdreTransportDemTT.InsertCommand
            // 
            this.DtAOrdreTransportDemTT.InsertCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAOrdreTransportDemTT.InsertCommand.Connection = Connect;
            this.DtAOrdreTransportDemTT.InsertCommand.CommandType = CommandType.StoredProcedure;
            this.DtAOrdreTransportDemTT.InsertCommand.CommandText = "Ps_AddOrdreTransportDemandeTransTraitement";
            // A link row is identified by its IdOT and IdDemTransTraitement pair, taken from the
            // Added row's columns.
            this.DtAOrdreTransportDemTT.InsertCommand.Parameters.Add("@IdOT", SqlDbType.Int, 4, "IdOT");
            this.DtAOrdreTransportDemTT.InsertCommand.Parameters.Add("@IdDemTransTraitement", SqlDbType.Int, 4, "IdDemTransTraitement");
            // 
            // DtAOrdreTransportDemTT.DeleteCommand
            // 
            this.DtAOrdreTransportDemTT.DeleteCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAOrdreTransportDemTT.DeleteCommand.Connection = Connect;
            this.DtAOrdreTransportDemTT.DeleteCommand.CommandType = CommandType.StoredProcedure;
            this.DtAOrdreTransportDemTT.DeleteCommand.CommandText = "Ps_SuppOrdreTransportDemandeTransTraitement";
            // Because no UpdateCommand is set, a link is changed by deleting the old row and
            // adding a new one; a row in the Modified state makes Update throw, which
            // MAJOrdreTransportDemTransTraitemant turns into false.
            this.DtAOrdreTransportDemTT.DeleteCommand.Parameters.Add("@IdOT", SqlDbType.Int, 4, "IdOT");
            this.DtAOrdreTransportDemTT.DeleteCommand.Parameters.Add("@IdDemTransTraitement", SqlDbType.Int, 4, "IdDemTransTraitement");
        }
        #endregion

        #region OrdreTransportRech
        /// <summary>
        /// Builds a read-only search adapter for transport orders with eleven optional filters; it
        /// is only ever filled and never used to save changes.
        /// </summary>
        private void InitOrdreTransportRech()
        {
            this.DtAOrdreTransportRech = new System.Data.SqlClient.SqlDataAdapter();
            // 
            // DtAOrdreTransportRech.SelectCommand
            // 
            this.DtAOrdreTransportRech.SelectCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAOrdreTransportRech.SelectCommand.Connection = Connect;
            this.DtAOrdreTransportRech.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAOrdreTransportRech.SelectCommand.CommandText = "Ps_GetOrdreTransportRech";
            // None of these parameters carries a source column; GetOrdreTransport's search
            // overload assigns every one of them on each call, so no filter from a previous search
            // survives.
            this.DtAOrdreTransportRech.SelectCommand.Parameters.Add("@IdOT", SqlDbType.Int, 4);
            this.DtAOrdreTransportRech.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
            this.DtAOrdreTransportRech.SelectCommand.Parameters.Add("@NumOT", SqlDbType.VarChar, 50);
            this.DtAOrdreTransportRech.SelectCommand.Parameters.Add("@IdEtatOT", SqlDbType.Int, 4);
            this.DtAOrdreTransportRech.SelectCommand.Parameters.Add("@IdLivraison", SqlDbType.Int, 4);
            this.DtAOrdreTransportRech.SelectCommand.Parameters.Add("@IdTypeMatiere", SqlDbType.Int, 4);
            this.DtAOrdreTransportRech.SelectCommand.Parameters.Add("@IdTypeContenant", SqlDbType.Int, 4);
            this.DtAOrdreTransportRech.SelectCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
            this.DtAOrdreTransportRech.SelectCommand.Parameters.Add("@IdTiersPayant", SqlDbType.Int, 4);
            // The date bounds are sent as smalldatetime, so a start or end date outside that
            // type's range makes the Fill fail and the search return false.
            this.DtAOrdreTransportRech.SelectCommand.Parameters.Add("@DateDebut", SqlDbType.SmallDateTime, 4);
            this.DtAOrdreTransportRech.SelectCommand.Parameters.Add("@DateFin", SqlDbType.SmallDateTime, 4);
        }
        #endregion

        #region OrdreTransportPrDem
        /// <summary>
        /// Builds a read-only adapter over Ps_GetOrdreTransportPrDem filtered by article, company
        /// and a date range; it is filled by GetOrdreTransportPrDemTransTrait.
        /// </summary>
        private void InitOrdreTransportPrDem()
        {
            this.DtAOrdreTransportPrDem = new System.Data.SqlClient.SqlDataAdapter();
            // 
            // DtAOrdreTransportPrDem.SelectCommand
            // 
            this.DtAOrdreTransportPrDem.SelectCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAOrdreTransportPrDem.SelectCommand.Connection = Connect;
            this.DtAOrdreTransportPrDem.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAOrdreTransportPrDem.SelectCommand.CommandText = "Ps_GetOrdreTransportPrDem";
            this.DtAOrdreTransportPrDem.SelectCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
            this.DtAOrdreTransportPrDem.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
            // The date parameters here are named @DateDeb and @DateFin, unlike @DateDebut in the
            // search adapter, so code setting them by name must use these exact names.
            this.DtAOrdreTransportPrDem.SelectCommand.Parameters.Add("@DateDeb", SqlDbType.SmallDateTime, 4);
            this.DtAOrdreTransportPrDem.SelectCommand.Parameters.Add("@DateFin", SqlDbType.SmallDateTime, 4);
        }
        #endregion

        #region OrdreTransportPrTrans
        /// <summary>
        /// Builds a read-only adapter over Ps_GetOrdreTransportPrTrans with the same four filters
        /// as the PrDem adapter, created lazily in the same way through DtAOrdreTransportPrTrans.
        /// </summary>
        private void InitOrdreTransportPrTrans()
        {
            this.DtAOrdreTransportPrTrans = new System.Data.SqlClient.SqlDataAdapter();
            // 
            // DtAOrdreTransportPrTrans.SelectCommand
            // 
            this.DtAOrdreTransportPrTrans.SelectCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAOrdreTransportPrTrans.SelectCommand.Connection = Connect;
            this.DtAOrdreTransportPrTrans.SelectCommand.CommandType = CommandType.StoredProcedure;
            this.DtAOrdreTransportPrTrans.SelectCommand.CommandText = "Ps_GetOrdreTransportPrTrans";
            this.DtAOrdreTransportPrTrans.SelectCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
            this.DtAOrdreTransportPrTrans.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
            this.DtAOrdreTransportPrTrans.SelectCommand.Parameters.Add("@DateDeb", SqlDbType.SmallDateTime, 4);
            this.DtAOrdreTransportPrTrans.SelectCommand.Parameters.Add("@DateFin", SqlDbType.SmallDateTime, 4);
        }
        #endregion

        #endregion

        #region Procedures publiques


        #region OrdreTransport
        /// <summary>
        /// The short overloads chain toward the six-argument version, each filling the missing
        /// filters with 0 or "" and the missing table with DsGlobal's OrdreTransport table; for
        /// example GetOrdreTransport(12) ends as IdOT 12 with the other four filters sent as
        /// DBNull.
        /// </summary>
        public Boolean GetOrdreTransport()
        {
            // Passing 0 as IdOT leaves every filter at DBNull, so the rows returned are whatever
            // the procedure yields with no filter.
            return GetOrdreTransport(0);
        }

        public Boolean GetOrdreTransport(DataTable Dt)
        {
            return GetOrdreTransport(0, Dt);
        }

        public Boolean GetOrdreTransport(int IdOT)
        {
            // DsGlobal.Tables returns null when no OrdreTransport table exists; the later Dt.Clear
            // then throws inside the try and the call returns false with the error recorded.
            return GetOrdreTransport(IdOT, DsGlobal.Tables["OrdreTransport"]);
        }

        public Boolean GetOrdreTransport(int IdOT, DataTable Dt)
        {
            return GetOrdreTransport(IdOT, 0, Dt);
        }

        public Boolean GetOrdreTransport(int IdOT, int IdBonCommande)
        {
            return GetOrdreTransport(IdOT, IdBonCommande, DsGlobal.Tables["OrdreTransport"]);
        }

        public Boolean GetOrdreTransport(int IdOT, int IdBonCommande, DataTable Dt)
        {
            // An empty NumVoyage is the "no filter" value and becomes DBNull in the final
            // overload.
            return GetOrdreTransport(IdOT, IdBonCommande, "", Dt);
        }
        public Boolean GetOrdreTransport(int IdOT, int IdBonCommande, string NumVoyage)
        {
            return GetOrdreTransport(IdOT, IdBonCommande, NumVoyage, DsGlobal.Tables["OrdreTransport"]);
        }
        public Boolean GetOrdreTransport(int IdOT, int IdBonCommande, string NumVoyage, DataTable Dt)
        {
            return GetOrdreTransport(IdOT, IdBonCommande, NumVoyage, 0, Dt);
        }
        public Boolean GetOrdreTransport(int IdOT, int IdBonCommande, string NumVoyage, int IdPesee)
        {
            return GetOrdreTransport(IdOT, IdBonCommande, NumVoyage, IdPesee, DsGlobal.Tables["OrdreTransport"]);
        }
        public Boolean GetOrdreTransport(int IdOT, int IdBonCommande, string NumVoyage, int IdPesee, DataTable Dt)
        {
            return GetOrdreTransport(IdOT, IdBonCommande, NumVoyage, IdPesee, 0, Dt);
        }
        public Boolean GetOrdreTransport(int IdOT, int IdBonCommande, string NumVoyage, int IdPesee, int IdTypeMatiere)
        {
            return GetOrdreTransport(IdOT, IdBonCommande, NumVoyage, IdPesee, IdTypeMatiere, DsGlobal.Tables["OrdreTransport"]);
        }
        /// <summary>
        /// Obtenir les informations commandes en fonction des filtres utilisés
        /// </summary>
        /// <param name="IdOT">Identifiant de la commande</param>
        /// <param name="IdBonCommande">Identifiant de la commande</param>
        /// <param name="NumVoyage">N° du voyage</param>
        /// <param name="IdPesee">Identifiant de la pesée</param>
        /// <param name="IdTypeMatiere">Identifiant du type de matières</param>
        /// <param name="Dt">Table des résultats.</param>
        /// <returns>Vrai si obtention</returns>
        public Boolean GetOrdreTransport(int IdOT, int IdBonCommande, string NumVoyage, int IdPesee, int IdTypeMatiere, DataTable Dt)
        {
            try
            {
                // Creates the adapter on first use so that no command exists before the first
                // call.
                if (DtAOrdreTransport == null) InitOrdreTransport();
                // The error flag is cleared before any work, so after the call it reflects only
                // this call's outcome.
                bErreurEnCours = false;

                // Clearing first makes the filled rows replace the previous result instead of
                // adding to it; a null Dt throws here and the method returns false.
                Dt.Clear();

                // Each numeric filter is sent only when strictly positive, so 0 and negative
                // values both mean "any"; for example IdOT 5 binds 5, while IdOT 0 or -1 binds
                // DBNull.
                if (IdOT > 0) DtAOrdreTransport.SelectCommand.Parameters["@IdOT"].Value = IdOT;
                else DtAOrdreTransport.SelectCommand.Parameters["@IdOT"].Value = DBNull.Value;

                if (IdTypeMatiere > 0) DtAOrdreTransport.SelectCommand.Parameters["@IdTypeMatiere"].Value = IdTypeMatiere;
                else DtAOrdreTransport.SelectCommand.Parameters["@IdTypeMatiere"].Value = DBNull.Value;


                if (IdBonCommande > 0) DtAOrdreTransport.SelectCommand.Parameters["@IdBonCommande"].Value = IdBonCommande;
                else DtAOrdreTransport.SelectCommand.Parameters["@IdBonCommande"].Value = DBNull.Value;

                // A null NumVoyage throws on Length inside the try, so the call returns false
                // rather than treating it as "no filter"; only "" gives DBNull.
                if (NumVoyage.Length > 0)DtAOrdreTransport.SelectCommand.Parameters["@NumVoyage"].Value = NumVoyage;
                else DtAOrdreTransport.SelectCommand.Parameters["@NumVoyage"].Value = DBNull.Value;

                if (IdPesee > 0) DtAOrdreTransport.SelectCommand.Parameters["@IdPesee"].Value = IdPesee;
                else DtAOrdreTransport.SelectCommand.Parameters["@IdPesee"].Value = DBNull.Value;

                // Fill uses the select command with the values just set and adds the returned rows
                // to Dt, creating columns the table lacks under the adapter's default schema
                // handling.
                DtAOrdreTransport.Fill(Dt);
                return (true);
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is kept in sTextErreurEnCours for
                // the caller to read after false is returned.
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return (false);
            }
            finally
            {
                // Runs after both the success and the failure path, so sProcedureEnCours always
                // holds a label set by the last of these methods to run.
                sProcedureEnCours = "GetOrdreTransport(int IdOT,  DataTable Dt)";
            }
        }

        /// <summary>
        /// Ajouter les informations de commande dans la base de données.
        /// </summary>
        /// <returns>True si le plan de chargement à bien pu terminé son ajout ou sa mise a jour</returns>
        public Boolean MAJOrdreTransport()
        {
            try
            {
                // Saving can happen before any Get call, so the adapter is created here too if
                // needed.
                if (DtAOrdreTransport == null) InitOrdreTransport();

                bErreurEnCours = false;
                // Sends every Added, Modified and Deleted row of DsGlobal's OrdreTransport table
                // through the matching procedure; rows sent before a failing one stay written, and
                // the failing row keeps its pending state.
                DtAOrdreTransport.Update(DsGlobal, "OrdreTransport");
                return (true);
            }
            catch (Exception ex)
            {
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return (false);
            }
            finally
            {
                sProcedureEnCours = "MAJOrdreTransport()";
            }
        }
        /// <summary>
        /// Ajouter les informations de commande dans la base de données.
        /// </summary>
        /// <returns>True si le plan de chargement à bien pu terminé son ajout ou sa mise a jour</returns>
        public Boolean MAJOrdreTransport(DataTable Dt)
        {
            try
            {
                if (DtAOrdreTransport == null) InitOrdreTransport();
                bErreurEnCours = false;
                // Same save as the parameterless version but on a caller's table, which must hold
                // the columns named by the insert, update and delete parameters.
                DtAOrdreTransport.Update(Dt);
                return (true);
            }
            catch (Exception ex)
            {
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return (false);
            }
            finally
            {
                sProcedureEnCours = "MAJOrdreTransport(DataTable Dt)";
            }
        }
        #endregion

        #region  OrdreTransportDemtransTraitemant

        /// <summary>
        /// Get OrdreTransportDemTransTraitemant
        /// </summary>
        /// <param name="IdOT"></param>
        /// <param name="IdDemTransTraitement"></param>
        /// <returns></returns>
        public Boolean GetOrdreTransportDemTransTraitemant(int IdOT, int IdDemTransTraitement)
        {
            // Uses DsGlobal's OrdreTransportDemandeTransTraitement table as the target; if that
            // table is missing, the Clear in the next overload throws and false is returned.
            return GetOrdreTransportDemTransTraitemant(IdOT, IdDemTransTraitement, DsGlobal.Tables["OrdreTransportDemandeTransTraitement"]);
        }
        /// <summary>
        /// Get OrdreTransportDemTransTraitemant
        /// </summary>
        /// <param name="IdOT"></param>
        /// <param name="IdDemTransTraitement"></param>
        /// <param name="Dt"></param>
        /// <returns></returns>
        public Boolean GetOrdreTransportDemTransTraitemant(int IdOT, int IdDemTransTraitement, DataTable Dt)
        {
            try
            {
                if (DtAOrdreTransportDemTT == null) InitOrdreTransportDemTT();
                bErreurEnCours = false;

                // As with the other filters, zero or negative IdOT and IdDemTransTraitement become
                // DBNull, so GetOrdreTransportDemTransTraitemant(7, 0) asks for every link of
                // order 7.
                if (IdOT > 0) DtAOrdreTransportDemTT.SelectCommand.Parameters["@IdOT"].Value = IdOT;
                else DtAOrdreTransportDemTT.SelectCommand.Parameters["@IdOT"].Value = DBNull.Value;

                if (IdDemTransTraitement > 0) DtAOrdreTransportDemTT.SelectCommand.Parameters["@IdDemTransTraitement"].Value = IdDemTransTraitement;
                else DtAOrdreTransportDemTT.SelectCommand.Parameters["@IdDemTransTraitement"].Value = DBNull.Value;

                // Here the table is cleared after the parameters are set, but still before Fill,
                // so the result again replaces the table's earlier rows.
                Dt.Clear();
                DtAOrdreTransportDemTT.Fill(Dt);
                return (true);
            }
            catch (Exception ex)
            {
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return (false);
            }
            finally
            {
                sProcedureEnCours = "GetOrdreTransportDemTransTraitemant(int IdOT, int IdDemTransTraitement, DataTable Dt)";
            }
        }

        /// <summary>
        /// Ajouter les informations de commande dans la base de données.
        /// </summary>
        /// <returns>True si le plan de chargement à bien pu terminé son ajout ou sa mise a jour</returns>
        public Boolean MAJOrdreTransportDemTransTraitemant()
        {
            // With no table given, the OrdreTransportDemandeTransTraitement table of DsGlobal is used,
            // so that table must exist in the dataset.
            return MAJOrdreTransportDemTransTraitemant(DsGlobal.Tables["OrdreTransportDemandeTransTraitement"]);
        }
        /// <summary>
        /// Ajouter les informations de commande dans la base de données.
        /// </summary>
        /// <returns>True si le plan de chargement à bien pu terminé son ajout ou sa mise a jour</returns>
        public Boolean MAJOrdreTransportDemTransTraitemant(DataTable Dt)
        {
            try
            {
                if (DtAOrdreTransportDemTT == null) InitOrdreTransportDemTT();
                bErreurEnCours = false;
                // Sends the link table's Added and Deleted rows; a Modified row makes the call
                // fail because this adapter has no update command.
                DtAOrdreTransportDemTT.Update(Dt);
                return (true);
            }
            catch (Exception ex)
            {
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return (false);
            }
            finally
            {
                sProcedureEnCours = "MAJOrdreTransportDemTransTraitemant(DataTable Dt)";
            }
        }
        #endregion

        #region OrdreTransportRech
        /// <summary>
        /// Searches the orders of one delivery through the search adapter, using the class's
        /// IdSociete member as company filter and leaving the dates at DateTime.MinValue, which
        /// means no date bounds.
        /// </summary>
        public Boolean GetOrdreTransportLiv(int IdLivraison, DataTable Dt)
        {
            // The arguments line up with the ten-argument search overload: four zero filters,
            // IdLivraison, an empty NumOT, two unset dates, the company and the table.
            return GetOrdreTransport(0, 0, 0, 0,IdLivraison, "", DateTime.MinValue, DateTime.MinValue, IdSociete, Dt);
        }


        /// <summary>
        /// Get OrdreTransport
        /// </summary>
        /// <param name="IdOT"></param>
        /// <param name="IdEtatOT"></param>
        /// <param name="IdArticle"></param>
        /// <param name="IdTypeContenant"></param>
        /// <param name="NumOT"></param>
        /// <param name="DateDeb"></param>
        /// <param name="DateFin"></param>
        /// <param name="IdSociete"></param>
        /// <param name="Dt"></param>
        /// <returns></returns>
        public Boolean GetOrdreTransport(int IdOT, int IdEtatOT, int IdArticle, int IdTypeContenant, string NumOT, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt)
        {
            // Calls the search version with IdLivraison set to 0, which becomes DBNull; these
            // overloads share the GetOrdreTransport name with the first family but reach a
            // different adapter and procedure, told apart only by their parameter lists.
            return GetOrdreTransport(IdOT, IdEtatOT, IdArticle, IdTypeContenant, 0, NumOT, DateDeb, DateFin, IdSociete, Dt);
        }
        /// <summary>
        /// Get OrdreTransport
        /// </summary>
        /// <param name="IdOT"></param>
        /// <param name="IdEtatOT"></param>
        /// <param name="IdArticle"></param>
        /// <param name="IdTypeContenant"></param>
        /// <param name="IdLivraison"></param>
        /// <param name="NumOT"></param>
        /// <param name="DateDeb"></param>
        /// <param name="DateFin"></param>
        /// <param name="IdSociete"></param>
        /// <param name="Dt"></param>
        /// <returns></returns>
        public Boolean GetOrdreTransport(int IdOT, int IdEtatOT, int IdArticle, int IdTypeContenant, int IdLivraison, string NumOT, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt)
        {
            // Adds IdTypeMatiere as 0, so the material type filter is left off.
            return GetOrdreTransport(IdOT, IdEtatOT, IdArticle, IdTypeContenant, IdLivraison, NumOT, DateDeb, DateFin, IdSociete, 0, Dt);
        }
        /// <summary>
        /// Get OrdreTransport
        /// </summary>
        /// <param name="IdOT"></param>
        /// <param name="IdEtatOT"></param>
        /// <param name="IdArticle"></param>
        /// <param name="IdTypeContenant"></param>
        /// <param name="IdLivraison"></param>
        /// <param name="NumOT"></param>
        /// <param name="DateDeb"></param>
        /// <param name="DateFin"></param>
        /// <param name="IdSociete"></param>
        /// <param name="IdTypeMatiere"></param>
        /// <param name="Dt"></param>
        /// <returns></returns>
        public Boolean GetOrdreTransport(int IdOT, int IdEtatOT, int IdArticle, int IdTypeContenant, int IdLivraison, string NumOT, DateTime DateDeb, DateTime DateFin, int IdSociete, int IdTypeMatiere, DataTable Dt)
        {
            // Adds IdTiersPayant as 0, which becomes DBNull in the final search overload.
            return GetOrdreTransport(IdOT, IdEtatOT, IdArticle, IdTypeContenant, IdLivraison, NumOT, DateDeb, DateFin, IdSociete, IdTypeMatiere, 0, Dt);
        }

        /// <summary>
        /// Get OrdreTransport
        /// </summary>
        /// <param name="IdOT"></param>
        /// <param name="IdEtatOT"></param>
        /// <param name="IdArticle"></param>
        /// <param name="IdTypeContenant"></param>
        /// <param name="IdLivraison"></param>
        /// <param name="NumOT"></param>
        /// <param name="DateDeb"></param>
        /// <param name="DateFin"></param>
        /// <param name="IdSociete"></param>
        /// <param name="IdTypeMatiere"></param>
        /// <param name="IdTiersPayant"></param>
        /// <returns></returns>
        public Boolean GetOrdreTransport(int IdOT, int IdEtatOT, int IdArticle, int IdTypeContenant, int IdLivraison, string NumOT, DateTime DateDeb, DateTime DateFin,int IdSociete,int IdTypeMatiere,int IdTiersPayant)
        {
            // Without a table argument the search results go to DsGlobal's OrdreTransport table,
            // the same table that MAJOrdreTransport() saves through the main adapter.
            return GetOrdreTransport(IdOT, IdEtatOT, IdArticle, IdTypeContenant, IdLivraison, NumOT, DateDeb, DateFin, IdSociete,IdTypeMatiere, IdTiersPayant, DsGlobal.Tables["OrdreTransport"]);
        }
        /// <summary>
        /// Get OrdreTransport
        /// </summary>
        /// <param name="IdOT"></param>
        /// <param name="IdEtatOT"></param>
        /// <param name="IdArticle"></param>
        /// <param name="IdTypeContenant"></param>
        /// <param name="IdLivraison"></param>
        /// <param name="NumOT"></param>
        /// <param name="DateDeb"></param>
        /// <param name="DateFin"></param>
        /// <param name="IdSociete"></param>
        /// <param name="IdTypeMatiere"></param>
        /// <param name="IdTiersPayant"></param>
        /// <param name="Dt"></param>
        /// <returns></returns>
        public Boolean GetOrdreTransport(int IdOT, int IdEtatOT, int IdArticle, int IdTypeContenant, int IdLivraison, string NumOT, DateTime DateDeb, DateTime DateFin, int IdSociete, int IdTypeMatiere, int IdTiersPayant, DataTable Dt)
        {
            try
            {
                // The search adapter is created on first use and reused afterwards, like the
                // others.
                if (DtAOrdreTransportRech == null) InitOrdreTransportRech();
                bErreurEnCours = false;

                // Results replace the table's current rows; a null table throws here and the
                // search returns false.
                Dt.Clear();

                // All eleven filters are written below on each call, each becoming DBNull when
                // unset, so the procedure never sees a value left from an earlier search.
                if (IdOT > 0) DtAOrdreTransportRech.SelectCommand.Parameters["@IdOT"].Value = IdOT;
                else DtAOrdreTransportRech.SelectCommand.Parameters["@IdOT"].Value = DBNull.Value;

                if (IdTiersPayant > 0) DtAOrdreTransportRech.SelectCommand.Parameters["@IdTiersPayant"].Value = IdTiersPayant;
                else DtAOrdreTransportRech.SelectCommand.Parameters["@IdTiersPayant"].Value = DBNull.Value;

                if (IdTypeMatiere > 0) DtAOrdreTransportRech.SelectCommand.Parameters["@IdTypeMatiere"].Value = IdTypeMatiere;
                else DtAOrdreTransportRech.SelectCommand.Parameters["@IdTypeMatiere"].Value = DBNull.Value;

                if (IdEtatOT > 0) DtAOrdreTransportRech.SelectCommand.Parameters["@IdEtatOT"].Value = IdEtatOT;
                else DtAOrdreTransportRech.SelectCommand.Parameters["@IdEtatOT"].Value = DBNull.Value;

                if (IdArticle > 0) DtAOrdreTransportRech.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
                else DtAOrdreTransportRech.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value;

                if (IdTypeContenant > 0) DtAOrdreTransportRech.SelectCommand.Parameters["@IdTypeContenant"].Value = IdTypeContenant;
                else DtAOrdreTransportRech.SelectCommand.Parameters["@IdTypeContenant"].Value = DBNull.Value;
                
                if (IdLivraison > 0) DtAOrdreTransportRech.SelectCommand.Parameters["@IdLivraison"].Value = IdLivraison;
                else DtAOrdreTransportRech.SelectCommand.Parameters["@IdLivraison"].Value = DBNull.Value;
                
                // An empty NumOT means no number filter; a null NumOT throws on Length and the
                // search returns false.
                if (NumOT.Length > 0)DtAOrdreTransportRech.SelectCommand.Parameters["@NumOT"].Value = NumOT;
                else DtAOrdreTransportRech.SelectCommand.Parameters["@NumOT"].Value = DBNull.Value;

                // This IdSociete is the argument, not the class member; callers such as
                // GetOrdreTransportLiv pass the member explicitly.
                if (IdSociete > 0) DtAOrdreTransportRech.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else DtAOrdreTransportRech.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;

                // DateTime.MinValue marks an unset bound; for example DateDeb 2024-01-01 with
                // DateFin MinValue binds only @DateDebut and sends @DateFin as DBNull.
                if (DateDeb != DateTime.MinValue) DtAOrdreTransportRech.SelectCommand.Parameters["@DateDebut"].Value = DateDeb;
                else DtAOrdreTransportRech.SelectCommand.Parameters["@DateDebut"].Value = DBNull.Value;

                if (DateFin != DateTime.MinValue) DtAOrdreTransportRech.SelectCommand.Parameters["@DateFin"].Value = DateFin;
                else DtAOrdreTransportRech.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;

                // The filled rows carry whatever columns the search procedure returns, which need
                // not match the columns that MAJOrdreTransport sends.
                DtAOrdreTransportRech.Fill(Dt);
                return (true);
            }
            catch (Exception ex)
            {
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return (false);
            }
            finally
            {
                // Runs on both paths so that a later failure report can name the procedure that
                // ran last.
                sProcedureEnCours = "GetOrdreTransport(int IdOT, int IdEtatOT, int IdClient, int IdTiersPayant, int IdTransporteur, int IdRevendeur, string NumOT, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt)";
            }
        }
        #endregion

        #region OrdreTransportPrDem
        /// <summary>
        ///  Get OrdreTransportPrDemTransTrait
        /// </summary>
        /// <param name="IdArticle"></param>
        /// <param name="DateDeb"></param>
        /// <param name="DateFin"></param>
        /// <returns></returns>
        public Boolean GetOrdreTransportPrDemTransTrait(int IdArticle, DateTime DateDeb, DateTime DateFin)
        {
            // Fills DsGlobal's OrdreTransport table, so these results replace any orders loaded
            // there by the other Get methods.
            return GetOrdreTransportPrDemTransTrait(IdArticle, DateDeb, DateFin, DsGlobal.Tables["OrdreTransport"]);                
        }
        /// <summary>
        /// Get OrdreTransportPrDemTransTrait
        /// </summary>
        /// <param name="IdArticle"></param>
        /// <param name="DateDeb"></param>
        /// <param name="DateFin"></param>
        /// <param name="Dt"></param>
        /// <returns></returns>
        public Boolean GetOrdreTransportPrDemTransTrait(int IdArticle, DateTime DateDeb, DateTime DateFin, DataTable Dt)
        {
            // Takes the company filter from the class's IdSociete member instead of an argument.
            return GetOrdreTransportPrDemTransTrait(IdArticle, DateDeb, DateFin, IdSociete, Dt);                
        }
        /// <summary>
        /// Get OrdreTransportPrDemTransTrait
        /// </summary>
        /// <param name="IdArticle"></param>
        /// <param name="DateDeb"></param>
        /// <param name="DateFin"></param>
        /// <param name="IdSociete"></param>
        /// <returns></returns>
        public Boolean GetOrdreTransportPrDemTransTrait(int IdArticle, DateTime DateDeb, DateTime DateFin, int IdSociete)
        {
            // Same as the member-based overload but with an explicit company, still filling
            // DsGlobal's OrdreTransport table.
            return GetOrdreTransportPrDemTransTrait(IdArticle, DateDeb, DateFin, IdSociete, DsGlobal.Tables["OrdreTransport"]);                
        }

        /// <summary>
        /// Get OrdreTransportPrDemTransTrait
        /// </summary>
        /// <param name="IdArticle"></param>
        /// <param name="DateDeb"></param>
        /// <param name="DateFin"></param>
        /// <param name="IdSociete"></param>
        /// <param name="Dt"></param>
        /// <returns></returns>
        public Boolean GetOrdreTransportPrDemTransTrait(int IdArticle, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt)
        {
            try
            {
                // The PrDem adapter is built on first use and reused afterwards.
                if (DtAOrdreTransportPrDem == null) InitOrdreTransportPrDem();
                bErreurEnCours = false;

                // Clearing happens before the parameters are set, so if a later step throws, the
                // table is already empty when false is returned.
                Dt.Clear();

                if (IdArticle > 0) DtAOrdreTransportPrDem.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
                else DtAOrdreTransportPrDem.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value;

                if (IdSociete > 0) DtAOrdreTransportPrDem.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else DtAOrdreTransportPrDem.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;

                // DateTime.MinValue for either bound sends DBNull, leaving that end of the range
                // open.
                if (DateDeb != DateTime.MinValue) DtAOrdreTransportPrDem.SelectCommand.Parameters["@DateDeb"].Value = DateDeb;
                else DtAOrdreTransportPrDem.SelectCommand.Parameters["@DateDeb"].Value = DBNull.Value;

                if (DateFin != DateTime.MinValue) DtAOrdreTransportPrDem.SelectCommand.Parameters["@DateFin"].Value = DateFin;
                else DtAOrdreTransportPrDem.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;

                // The four parameters written above are the only ones the PrDem select command
                // has, so each call sets its full filter.
                DtAOrdreTransportPrDem.Fill(Dt);
                return (true);
            }
            catch (Exception ex)
            {
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return (false);
            }
            finally
            {
                sProcedureEnCours = "GetOrdreTransportPrDemTransTrait(int IdArticle, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt)";
            }
        }
        #endregion

        #region OrdreTransportPrTrans
        /// <summary>
        /// Get OrdreTransportPrTrans
        /// </summary>
        /// <param name="IdArticle"></param>
        /// <param name="DateDeb"></param>
        /// <param name="DateFin"></param>
        /// <returns></returns>
        public Boolean GetOrdreTransportPrTrans(int IdArticle, DateTime DateDeb, DateTime DateFin)
        {
            // Targets DsGlobal's OrdreTransport table, sharing it with the other order queries.
            return GetOrdreTransportPrTrans(IdArticle, DateDeb, DateFin, DsGlobal.Tables["OrdreTransport"]);                
        }
        /// <summary>
        /// Get OrdreTransportPrTrans
        /// </summary>
        /// <param name="IdArticle"></param>
        /// <param name="DateDeb"></param>
        /// <param name="DateFin"></param>
        /// <param name="Dt"></param>
        /// <returns></returns>
        public Boolean GetOrdreTransportPrTrans(int IdArticle, DateTime DateDeb, DateTime DateFin, DataTable Dt)
        {
            // Supplies the class's IdSociete member as the company filter.
            return GetOrdreTransportPrTrans(IdArticle, DateDeb, DateFin, IdSociete, Dt);                
        }
        /// <summary>
        /// Get OrdreTransportPrTrans
        /// </summary>
        /// <param name="IdArticle"></param>
        /// <param name="DateDeb"></param>
        /// <param name="DateFin"></param>
        /// <param name="IdSociete"></param>
        /// <returns></returns>
        public Boolean GetOrdreTransportPrTrans(int IdArticle, DateTime DateDeb, DateTime DateFin, int IdSociete)
        {
            // Delegates with an explicit company and DsGlobal's OrdreTransport table.
            return GetOrdreTransportPrTrans(IdArticle, DateDeb, DateFin, IdSociete, DsGlobal.Tables["OrdreTransport"]);                
        }
        #endregion

        #endregion
    }
}
