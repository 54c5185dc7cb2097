/*
 * Runs lookups and existence checks against SQL Server stored procedures. GetVilleGlobal fills a
 * caller's table. Five tariff getters each run the same tariff procedure and keep one column of
 * its first row. The Verif methods turn a first-column value of 1 into a yes answer. Every method
 * except GetVilleGlobal clears bErreurEnCours, closes and reopens the shared Connect field, runs
 * one command and closes the connection again; on an exception it stores the text in
 * sTextErreurEnCours, raises the flag and returns a fallback value. Because 0, an empty string and
 * false are also ordinary results, callers must read bErreurEnCours right after each call, before
 * the next method resets it.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace AccesDBWeldefen
{
    public partial class ClAccesDB
    {
        #region Procedure GetVilleGlobal
        /// <summary>
        /// Copies the rows that DtAVilleGlobal fills into a table the caller supplies and returns
        /// true on success. A null Dt throws inside the try and comes back as false with the error
        /// fields set.
        /// </summary>
        public bool GetVilleGlobal(DataTable Dt)
        {
            try
            {
                // DtAVilleGlobal is built on first use only, and later calls reuse the same
                // instance.
                if (DtAVilleGlobal == null) InitVilleGlobal();

                // This runs after the lazy initialization, so any flag the setup left raised is
                // overwritten here. An exception thrown by the setup still reaches the catch.
                bErreurEnCours = false;
                // Clear removes the previous rows but keeps the columns, so a repeated call starts
                // from an empty table instead of adding to the rows already there.
                Dt.Clear();

                // Ordering matters: the table must be cleared before this fill, or the new rows
                // would sit beside the old ones.
                DtAVilleGlobal.Fill(Dt);

                return true;
            }

            catch (Exception MsgErr)
            {
                // ToString keeps the exception type, message and stack trace, not just the
                // message.
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                // Runs on both the success and the failure path, after the return value is fixed,
                // so the label is set by the time the caller inspects the error fields.
                sProcedureEnCours = "GetVilleGlobal(DataTable Dt)";
            }


        }
        #endregion

        #region Procedure GetTarifPrixAFacturer
        /// <summary>
        /// Returns column 0 of the first row that Ps_GetTarifAFacturer gives for this article and
        /// client pair, converted to decimal. The result is 0 both when no row exists and on any
        /// failure, and only bErreurEnCours tells the two apart.
        /// </summary>
        public decimal GetTarifPrixAFacturer(int IdArticle, int IdClient)
        {
            try
            {
                // Reset on entry, so the flag only ever describes the most recent call on this
                // object.
                bErreurEnCours = false;
                SqlDataReader Reader;
                SqlCommand Command;
                // Stays 0 when the procedure returns no row, and that case is not flagged as an
                // error.
                decimal fPrixAFacturer = 0;

                // A new command is created for each call and bound to the shared Connect field.
                // This method only opens and closes that connection; it does not create it or
                // dispose it.
                Command = new SqlCommand();
                Command.Connection = Connect;

                Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "Ps_GetTarifAFacturer";
                // Both ids are sent as plain ints with no check. A 0 or negative id reaches the
                // procedure unchanged, unlike several Verif methods below, which turn such ids
                // into DBNull or leave them out.
                Command.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
                Command.Parameters.Add("@IdClient", SqlDbType.Int, 4);
                Command.Parameters["@IdArticle"].Value = IdArticle;
                Command.Parameters["@IdClient"].Value = IdClient;
                // Close does nothing on a connection that is already closed, while Open on an open
                // SqlConnection throws. Closing first means Open starts from a known state even if
                // an earlier call left the connection open.
                Command.Connection.Close();
                Command.Connection.Open();
                Reader = Command.ExecuteReader();

                // Only the first row is read; any further rows are ignored.
                if (Reader.Read())
                {
                    // Convert.ToDecimal throws on a database NULL. A NULL price therefore ends in
                    // the catch and returns 0 with the error flag raised, not as a plain 0.
                    fPrixAFacturer = Convert.ToDecimal(Reader.GetValue(0));
                }
                // The connection is closed before the reader is disposed. After an exception before
                // this point, the catch closes it.
                Command.Connection.Close();
                Reader.Dispose();
                Command.Dispose();
                return fPrixAFacturer;

            }
            catch (Exception MsgErr)
            {
                // The guard matters because a null Connect is itself one way to get here: the
                // Close call above would throw a NullReferenceException. Closing again here must
                // not raise a second exception.
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;

                // This is the same value as the no-row case, so only bErreurEnCours shows that the
                // price lookup failed.
                return 0;
            }
            finally
            {
                // Written last on every path, so sProcedureEnCours always names the latest method
                // that ran, whether it succeeded or not.
                sProcedureEnCours = "GetTarifPrixAFacturer(int IdArticle, int IdClient)";
            }
        }
        #endregion

        #region Procedure GetTarifRemiseAFacturer
        /// <summary>
        /// Runs the same procedure with the same two parameters as GetTarifPrixAFacturer but keeps
        /// column 1 of the first row. A caller that needs the price and the discount makes two
        /// round trips, and each one closes and reopens the connection.
        /// </summary>
        public decimal GetTarifRemiseAFacturer(int IdArticle, int IdClient)
        {
            try
            {
                bErreurEnCours = false;
                SqlDataReader Reader;
                SqlCommand Command;
                decimal fRemiseAFacturer = 0;

                Command = new SqlCommand();
                // Shares the single Connect object with every other method in the class. A call
                // made while another call's reader is open would close that connection under it.
                Command.Connection = Connect;

                Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "Ps_GetTarifAFacturer";
                Command.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
                Command.Parameters.Add("@IdClient", SqlDbType.Int, 4);
                Command.Parameters["@IdArticle"].Value = IdArticle;
                Command.Parameters["@IdClient"].Value = IdClient;
                // Same close-then-open sequence as the price getter, for the same reason.
                Command.Connection.Close();
                Command.Connection.Open();
                Reader = Command.ExecuteReader();

                if (Reader.Read())
                {
                    // Column 1 is the only difference from the price getter. A NULL here throws
                    // inside Convert.ToDecimal, so the method returns 0 with the flag raised.
                    fRemiseAFacturer = Convert.ToDecimal(Reader.GetValue(1));
                }
                Command.Connection.Close();
                Reader.Dispose();
                Command.Dispose();
                return fRemiseAFacturer;
            }

            catch (Exception MsgErr)
            {
                // The null check keeps the catch from throwing when Connect was never set.
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;

                // A 0 discount can mean no row, a stored zero or a failure; bErreurEnCours
                // separates the last case.
                return 0;
            }
            finally
            {
                sProcedureEnCours = "GetTarifRemiseAFacturer(int IdArticle, int IdClient)";
            }
        }
        #endregion

        #region Procedure GetTarifIdTVAAFacturer
        /// <summary>
        /// Reads column 3 of the same tariff row as an int and returns 0 when there is no row or
        /// the call fails. None of the five tariff getters here reads column 2.
        /// </summary>
        public int GetTarifIdTVAAFacturer(int IdArticle, int IdClient)
        {
            try
            {
                bErreurEnCours = false;
                SqlDataReader Reader;
                SqlCommand Command;
                // Defaults to 0 when the procedure returns nothing, so 0 doubles as "not found".
                int iNewID = 0;

                Command = new SqlCommand();
                Command.Connection = Connect;

                Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "Ps_GetTarifAFacturer";
                Command.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
                Command.Parameters.Add("@IdClient", SqlDbType.Int, 4);
                Command.Parameters["@IdArticle"].Value = IdArticle;
                Command.Parameters["@IdClient"].Value = IdClient;
                Command.Connection.Close();
                Command.Connection.Open();
                // ExecuteReader needs the connection opened just above; without the Open the call
                // would throw and end in the catch.
                Reader = Command.ExecuteReader();

                if (Reader.Read())
                {
                    // Convert.ToInt32 throws on a NULL, which sends the call to the catch. A
                    // fractional numeric value would be rounded rather than rejected.
                    iNewID = Convert.ToInt32(Reader.GetValue(3));
                }
                Command.Connection.Close();
                Reader.Dispose();
                Command.Dispose();
                return iNewID;
            }

            catch (Exception MsgErr)
            {
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;

                // The error result equals the no-row result; only the flag differs.
                return 0;
            }
            finally
            {
                sProcedureEnCours = "GetTarifIdTVAAFacturer(int IdArticle, int IdClient)";
            }
        }
        #endregion

        #region Procedure GetTarifCodeTVAAFacturer
        /// <summary>
        /// Returns column 4 of the tariff row as text. Unlike the numeric getters, this one does
        /// not fail on a NULL, because DBNull.ToString returns an empty string.
        /// </summary>
        public string GetTarifCodeTVAAFacturer(int IdArticle, int IdClient)
        {
            try
            {
                bErreurEnCours = false;
                SqlDataReader Reader;
                SqlCommand Command;
                // Empty by default, so a missing row yields "" without raising the flag.
                String sLibelleTVA = "";

                Command = new SqlCommand();
                Command.Connection = Connect;

                Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "Ps_GetTarifAFacturer";
                Command.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
                Command.Parameters.Add("@IdClient", SqlDbType.Int, 4);
                Command.Parameters["@IdArticle"].Value = IdArticle;
                Command.Parameters["@IdClient"].Value = IdClient;
                Command.Connection.Close();
                Command.Connection.Open();
                Reader = Command.ExecuteReader();

                if (Reader.Read())
                {
                    // A NULL in column 4 becomes "" through DBNull.ToString, again without raising
                    // the flag.
                    sLibelleTVA = Reader.GetValue(4).ToString();
                }
                Command.Connection.Close();
                Reader.Dispose();
                Command.Dispose();
                return sLibelleTVA;
            }

            catch (Exception MsgErr)
            {
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;

                // An empty string is also what a missing row and a NULL give, so only
                // bErreurEnCours marks a real failure.
                return "";
            }
            finally
            {
                sProcedureEnCours = "GetTarifCodeTVAAFacturer(int IdArticle, int IdClient)";
            }
        }
        #endregion

        #region Procedure GetTarifTauxTVAAFacturer
        /// <summary>
        /// Returns column 5 of the tariff row as a decimal, with the same 0 result for no row, for
        /// a NULL and for a failure as the price getter.
        /// </summary>
        public decimal GetTarifTauxTVAAFacturer(int IdArticle, int IdClient)
        {
            try
            {
                bErreurEnCours = false;
                SqlDataReader Reader;
                SqlCommand Command;
                decimal fTauxTVA = 0;

                Command = new SqlCommand();
                Command.Connection = Connect;

                Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "Ps_GetTarifAFacturer";
                Command.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
                Command.Parameters.Add("@IdClient", SqlDbType.Int, 4);
                Command.Parameters["@IdArticle"].Value = IdArticle;
                Command.Parameters["@IdClient"].Value = IdClient;
                Command.Connection.Close();
                Command.Connection.Open();
                Reader = Command.ExecuteReader();

                if (Reader.Read())
                {
                    // No scaling is applied: a stored 20 comes back as 20 and a stored 0.2 as 0.2,
                    // so the caller must know which form the column holds.
                    fTauxTVA = Convert.ToDecimal(Reader.GetValue(5));
                }
                Command.Connection.Close();
                Reader.Dispose();
                Command.Dispose();
                return fTauxTVA;
            }

            catch (Exception MsgErr)
            {
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;

                // A 0 rate is also a valid stored value, so callers must check the flag before
                // treating 0 as real data.
                return 0;
            }
            finally
            {
                sProcedureEnCours = "GetTarifTauxTVAAFacturer(int IdArticle, int IdClient)";
            }
        }
        #endregion

        #region Procedure VerifClient
        /// <summary>
        /// Asks Ps_VerifClient about a client. The answer in Rp.Reponse is yes only when the first
        /// column of the first row equals 1; any other value, or no row at all, leaves it false.
        /// </summary>
        public RpseSQL VerifClient(int IdClient, int IdSociete, String Nom, String Prenom, int PersPhysique)
        {
            try
            {
                bErreurEnCours = false;
                SqlDataReader Reader;
                SqlCommand Command;
                // Starts from RpseSQL(false), and this object is what the caller gets on every
                // path that does not throw.
                RpseSQL Rp = new RpseSQL(false);
                Command = new SqlCommand();
				Command.Connection = Connect;

				Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "Ps_VerifClient";

                // A zero or negative IdClient leaves the parameter out of the call entirely
                // instead of sending NULL, so the procedure runs without it. The same method
                // therefore checks both with and without an existing id.
                if (IdClient > 0)
                {
                    Command.Parameters.Add("@IdClient", SqlDbType.Int, 4);
                    Command.Parameters["@IdClient"].Value = IdClient;
                }
                // IdSociete is always sent as given, even when it is 0.
                Command.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
                Command.Parameters["@IdSociete"].Value = IdSociete;
                // SqlParameter sends at most the declared 150 characters for a VarChar, so a
                // longer Nom is checked on its first 150 characters only.
                Command.Parameters.Add("@Nom", SqlDbType.VarChar, 150);
                Command.Parameters["@Nom"].Value = Nom;
                Command.Parameters.Add("@Prenom", SqlDbType.VarChar, 150);
                Command.Parameters["@Prenom"].Value = Prenom;
                // PersPhysique is an int sent through a Bit parameter; the values 0 and 1 map
                // directly to the two bit values.
                Command.Parameters.Add("@PersPhysique", SqlDbType.Bit, 1);
                Command.Parameters["@PersPhysique"].Value = PersPhysique;

                Command.Connection.Close();
                Command.Connection.Open();
                Reader = Command.ExecuteReader();

                if (Reader.Read())
                {
                    // GetInt32 needs a non-NULL int in column 0, so a NULL or another type throws
                    // and the error object is returned instead. Any value other than 1, for
                    // example 2 or -1, reads as no.
                    Rp.Reponse = Reader.GetInt32(0) == 1 ? true : false;
                }

                Command.Connection.Close();
                Reader.Dispose();
                Command.Dispose();
                return Rp;
            }
            catch (Exception MsgErr)
            {
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;

                // The error path builds RpseSQL with true, while the success path starts from
                // false. Callers should check bErreurEnCours rather than rely on this object
                // alone.
                return new RpseSQL(true);
            }

            finally
            {
                sProcedureEnCours = "VerifClient(int IdClient, string Nom, string Prenom, int PersPhysique)";
            }
        }
        #endregion

        #region Procedure VerifCodePostal
        /// <summary>
        /// Checks a postal code through Ps_VerifCodePostal. Both ids are always sent, and a
        /// non-positive id becomes SQL NULL instead of being left out.
        /// </summary>
        public RpseSQL VerifCodePostal(int IdCodePostal, int IdPays, string CodePostal)
        {
            try
            {
                bErreurEnCours = false;
                SqlDataReader Reader;
                SqlCommand Command;
                RpseSQL Rp = new RpseSQL(false);

                Command = new SqlCommand();
                Command.Connection = Connect;

                Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "Ps_VerifCodePostal";

                Command.Parameters.Add("@IdCodePostal", SqlDbType.Int, 4);
                // A 0 or negative id is sent as DBNull.Value. For example, IdCodePostal 0 with
                // IdPays 5 sends NULL and 5.
                if (IdCodePostal > 0) Command.Parameters["@IdCodePostal"].Value = IdCodePostal;
                else Command.Parameters["@IdCodePostal"].Value = DBNull.Value;

				// The country id follows the same rule: a non-positive value becomes NULL.
				Command.Parameters.Add("@IdPays", SqlDbType.Int, 4);
				if (IdPays > 0) Command.Parameters["@IdPays"].Value = IdPays;
				else Command.Parameters["@IdPays"].Value = DBNull.Value;

				// CodePostal is limited to 50 characters on send, and a null reference is passed
				// through as is.
				Command.Parameters.Add("@CodePostal", SqlDbType.VarChar, 50);
                Command.Parameters["@CodePostal"].Value = CodePostal;


                Command.Connection.Close();
                Command.Connection.Open();
                Reader = Command.ExecuteReader();

                if (Reader.Read())
                {
                    // Only a first-column value of exactly 1 counts as yes; a missing row keeps
                    // the false the object started with.
                    Rp.Reponse = Reader.GetInt32(0) == 1 ? true : false;
                }

                Command.Connection.Close();
                Reader.Dispose();
                Command.Dispose();
                return Rp;

            }

            catch (Exception MsgErr)
            {
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;

                // Returns the same RpseSQL(true) shape as the other Verif methods that fail.
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifCodePostal(int IdCodePostal, int IdPays, string CodePostal)";
            }
        }

        #endregion

        #region Procedure VerifCollecteBonCommande
        /// <summary>
        /// Asks Ps_VerifCollecteBonCommande about one order. When IdBonCommande is 0 or below, the
        /// procedure is called with no parameter at all.
        /// </summary>
        public RpseSQL VerifCollecteBonCommande(int IdBonCommande)
        {
            try
            {
                bErreurEnCours = false;
                SqlDataReader Reader;
                SqlCommand Command;
                RpseSQL Rp = new RpseSQL(false);

                Command = new SqlCommand();
                Command.Connection = Connect;

                Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "Ps_VerifCollecteBonCommande";

                // Unlike VerifCodePostal, an absent id is left out rather than sent as NULL.
                if (IdBonCommande > 0)
                {
                    Command.Parameters.Add("@IdBonCommande", SqlDbType.Int, 4);
                    Command.Parameters["@IdBonCommande"].Value = IdBonCommande;
                }
                Command.Connection.Close();
                Command.Connection.Open();
                Reader = Command.ExecuteReader();

                if (Reader.Read())
                {
                    // Yes only for a first-column value of 1; GetInt32 throws on a NULL, which
                    // sends the call to the catch.
                    Rp.Reponse = Reader.GetInt32(0) == 1 ? true : false;
                }

                Command.Connection.Close();
                Reader.Dispose();
                Command.Dispose();
                return Rp;

            }

            catch (Exception MsgErr)
            {
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;

                // On failure the caller gets RpseSQL(true), with the error text in
                // sTextErreurEnCours.
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifCollecteBonCommande(int IdBonCommande)";
            }
        }

        #endregion

        #region Procedure VerifBonCommande
        /// <summary>
        /// Checks an order id and voyage number pair. The id is optional in the same way as in
        /// VerifCollecteBonCommande, while NumVoyage is always sent.
        /// </summary>
        public RpseSQL VerifBonCommande(int IdBonCommande, string NumVoyage)
        {
            try
            {
                bErreurEnCours = false;
                SqlDataReader Reader;
                SqlCommand Command;
                RpseSQL Rp = new RpseSQL(false);

                Command = new SqlCommand();
                Command.Connection = Connect;

                Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "Ps_VerifBonCommande";

                // A non-positive IdBonCommande drops the parameter, so only @NumVoyage reaches the
                // procedure.
                if (IdBonCommande > 0)
                {
                    Command.Parameters.Add("@IdBonCommande", SqlDbType.Int, 4);
                    Command.Parameters["@IdBonCommande"].Value = IdBonCommande;
                }
                // NumVoyage is cut to 50 characters on send if it is longer.
                Command.Parameters.Add("@NumVoyage", SqlDbType.VarChar, 50);
                Command.Parameters["@NumVoyage"].Value = NumVoyage;

                Command.Connection.Close();
                Command.Connection.Open();
                Reader = Command.ExecuteReader();

                if (Reader.Read())
                {
                    // The answer comes from column 0 of the first row only.
                    Rp.Reponse = Reader.GetInt32(0) == 1 ? true : false;
                }

                Command.Connection.Close();
                Reader.Dispose();
                Command.Dispose();
                return Rp;

            }

            catch (Exception MsgErr)
            {
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;

                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifBonCommande(int IdBonCommande, string NumVoyage)";
            }
        }

        #endregion

        #region Procedure VerifDepartement
        /// <summary>
        /// Checks a department through Ps_VerifDepartement. Both ids are always sent, and
        /// non-positive ones become NULL.
        /// </summary>
        public RpseSQL VerifDepartement(int IdDepartement, int IdPays, String CodeDep)
        {
            try
            {
                bErreurEnCours = false;
                SqlDataReader Reader;
                SqlCommand Command;
                RpseSQL Rp = new RpseSQL(false);
                Command = new SqlCommand();
                Command.Connection = Connect;

                Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "Ps_VerifDepartement";
                Command.Parameters.Add("@IdDepartement", SqlDbType.Int, 4);
                // 0 or a negative value becomes DBNull.Value, so the procedure sees an explicit
                // NULL rather than a missing parameter.
                if (IdDepartement > 0) Command.Parameters["@IdDepartement"].Value = IdDepartement;
                else Command.Parameters["@IdDepartement"].Value = DBNull.Value;
                Command.Parameters.Add("@IdPays", SqlDbType.Int, 4);
                if (IdPays > 0) Command.Parameters["@IdPays"].Value = IdPays;
                else Command.Parameters["@IdPays"].Value = DBNull.Value;
                // CodeDep is sent as given, up to 50 characters.
                Command.Parameters.Add("@CodeDep", SqlDbType.VarChar, 50);
                Command.Parameters["@CodeDep"].Value = CodeDep;
                Command.Connection.Close();
                Command.Connection.Open();
                Reader = Command.ExecuteReader();

                if (Reader.Read())
                {
                    // Yes only for 1 in column 0, and false when no row comes back.
                    Rp.Reponse = Reader.GetInt32(0) == 1 ? true : false;
                }

                Command.Connection.Close();
                Reader.Dispose();
                Command.Dispose();

                return Rp;
            }
            catch (Exception MsgErr)
            {
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;

                // Same failure shape as the other Verif methods: RpseSQL(true), with the flag
                // raised.
                return new RpseSQL(true);
            }

            finally
            {
                sProcedureEnCours = "VerifDepartement(int IdDepartement, string CodeDep)";
            }
        }
        #endregion

        #region Procedure VerifEtatChargement
        /// <summary>
        /// Checks a loading-state code. Its id is omitted, not nulled, when it is 0 or below.
        /// </summary>
        public RpseSQL VerifEtatChargement(int IdEtatChargement, string Code)
        {
            try
            {
                bErreurEnCours = false;
                SqlDataReader Reader;
                SqlCommand Command;
                RpseSQL Rp = new RpseSQL(false);

                Command = new SqlCommand();
                Command.Connection = Connect;

                Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "Ps_VerifEtatChargement";

                // The parameter is added only for a positive id, so a call with id 0 sends @Code
                // alone.
                if (IdEtatChargement > 0)
                {
                    Command.Parameters.Add("@IdEtatChargement", SqlDbType.Int, 4);
                    Command.Parameters["@IdEtatChargement"].Value = IdEtatChargement;
                }
                // Code is always sent, up to 50 characters.
                Command.Parameters.Add("@Code", SqlDbType.VarChar, 50);
                Command.Parameters["@Code"].Value = Code;

                Command.Connection.Close();
                Command.Connection.Open();
                Reader = Command.ExecuteReader();

                if (Reader.Read())
                {
                    // A NULL in column 0 throws inside GetInt32 and lands in the catch.
                    Rp.Reponse = Reader.GetInt32(0) == 1 ? true : false;
                }

                Command.Connection.Close();
                Reader.Dispose();
                Command.Dispose();
                return Rp;

            }

            catch (Exception MsgErr)
            {
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;

                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifEtatChargement(int IdEtatChargement, string Code)";
            }
        }
        #endregion

        #region Procedure VerifModifOperation
        /// <summary>
        /// Asks Ps_VerifModifOperation about one operation and copies both the yes/no value from
        /// column 0 and the text from column 1 into Rp.
        /// </summary>
        public RpseSQL VerifModifOperation(int IdOperation)
        {
            try
            {
                bErreurEnCours = false;
                SqlDataReader Reader;
                SqlCommand Command;
                RpseSQL Rp = new RpseSQL(false);

                Command = new SqlCommand();
                Command.Connection = Connect;

                Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "Ps_VerifModifOperation";
                Command.Parameters.Add("@IdOperation", SqlDbType.Int, 4);
                // The id is sent unchanged even when it is 0; there is no DBNull mapping here.
                Command.Parameters["@IdOperation"].Value = IdOperation;

                Command.Connection.Close();
                Command.Connection.Open();
                Reader = Command.ExecuteReader();

                if (Reader.Read())
                {
                    Rp.Reponse = Reader.GetInt32(0) == 1 ? true : false;
                    // GetString throws on a NULL or a non-string column. The call then ends in the
                    // catch, and the caller gets a fresh RpseSQL that loses the Reponse already
                    // read.
                    Rp.Text = Reader.GetString(1);
                }

                Command.Connection.Close();
                Reader.Dispose();
                Command.Dispose();
                return Rp;
            }
            catch (Exception MsgErr)
            {
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;

                // Uses the parameterless constructor, unlike the RpseSQL(true) most Verif methods
                // return, so the fields the caller sees on failure come from that constructor's
                // defaults.
                return new RpseSQL();
            }
            finally
            {
                sProcedureEnCours = "VerifSuppOperation(int IdOperation)";
            }
        }
        #endregion

        #region Procedure VerifNumVoyage
        /// <summary>
        /// Checks a voyage number through Ps_VerifNumVoyage and returns the yes/no value from
        /// column 0 together with the text from column 1.
        /// </summary>
        public RpseSQL VerifNumVoyage(String NumVoyage)
        {
            try
            {
                bErreurEnCours = false;
                SqlDataReader Reader;
                SqlCommand Command;
                RpseSQL Rp = new RpseSQL(false);

                Command = new SqlCommand();
                Command.Connection = Connect;

                Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "Ps_VerifNumVoyage";
                Command.Parameters.Add("@NumVoyage", SqlDbType.VarChar, 50);
                // NumVoyage is limited to 50 characters on send.
                Command.Parameters["@NumVoyage"].Value = NumVoyage;

                Command.Connection.Close();
                Command.Connection.Open();
                Reader = Command.ExecuteReader();

                if (Reader.Read())
                {
                    Rp.Reponse = Reader.GetInt32(0) == 1 ? true : false;
                    // Column 1 must hold a non-NULL string; otherwise GetString throws and the
                    // caller receives a default RpseSQL through the catch.
                    Rp.Text = Reader.GetString(1);
                }

                Command.Connection.Close();
                Reader.Dispose();
                Command.Dispose();
                return Rp;
            }
            catch (Exception MsgErr)
            {
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;

                // Parameterless constructor on failure, as in VerifModifOperation.
                return new RpseSQL();
            }
            finally
            {
                sProcedureEnCours = "VerifNumVoyage(string NumVoyage)";
            }

        }
        #endregion

        #region Procedure VerifNumFacture
        /// <summary>
        /// Checks an invoice number through Ps_VerifNumFacture, reading the yes/no value from
        /// column 0 and the text from column 1.
        /// </summary>
        public RpseSQL VerifNumFacture(String NumFacture)
        {
            try
            {
                bErreurEnCours = false;
                SqlDataReader Reader;
                SqlCommand Command;
                RpseSQL Rp = new RpseSQL(false);

                Command = new SqlCommand();
                Command.Connection = Connect;

                Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "Ps_VerifNumFacture";
                Command.Parameters.Add("@NumFacture", SqlDbType.VarChar, 50);
                Command.Parameters["@NumFacture"].Value = NumFacture;

                Command.Connection.Close();
                Command.Connection.Open();
                Reader = Command.ExecuteReader();

                if (Reader.Read())
                {
                    Rp.Reponse = Reader.GetInt32(0) == 1 ? true : false;
                    // Reading the text is not optional: a NULL in column 1 turns the whole call
                    // into a failure.
                    Rp.Text = Reader.GetString(1);
                }

                Command.Connection.Close();
                Reader.Dispose();
                Command.Dispose();
                return Rp;
            }
            catch (Exception MsgErr)
            {
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;

                // A failure yields a default RpseSQL with the flag raised.
                return new RpseSQL();
            }
            finally
            {
                sProcedureEnCours = "VerifNumFacture(string NumFacture)";
            }

        }
        #endregion

        #region Procedure VerifPays
        /// <summary>
        /// Checks a country by id and code. A non-positive IdPays is sent as NULL, and CodeIso is
        /// always sent.
        /// </summary>
        public RpseSQL VerifPays(int IdPays, String CodeIso)
        {
            try
            {

                bErreurEnCours = false;
                SqlDataReader Reader;
                SqlCommand Command;
                RpseSQL Rp = new RpseSQL(false);

                Command = new SqlCommand();
                Command.Connection = Connect;

                Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "Ps_VerifPays";
                Command.Parameters.Add("@IdPays", SqlDbType.Int, 4);
                // IdPays 0 sends NULL, so the procedure can distinguish "no id" from a real id.
                if (IdPays > 0) Command.Parameters["@IdPays"].Value = IdPays;
                else Command.Parameters["@IdPays"].Value = DBNull.Value;

                Command.Parameters.Add("@CodeIso", SqlDbType.VarChar, 50);
                Command.Parameters["@CodeIso"].Value = CodeIso;



                Command.Connection.Close();
                Command.Connection.Open();
                Reader = Command.ExecuteReader();

                if (Reader.Read())
                {
                    // Yes only when column 0 equals 1.
                    Rp.Reponse = Reader.GetInt32(0) == 1 ? true : false;
                }

                Command.Connection.Close();
                Reader.Dispose();
                Command.Dispose();

                return Rp;
            }

            catch (Exception MsgErr)
            {
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;

                return new RpseSQL(true);
            }

            finally
            {
                sProcedureEnCours = "public RpseSQL VerifPays(int IdPays, string CodeIso)";
            }
        }
        #endregion

        #region Procedure VerifPersonne
        /// <summary>
        /// Checks a person. When the answer is yes, the method also returns the id found in column
        /// 1 through Rp.IdEnregistrement.
        /// </summary>
        public RpseSQL VerifPersonne(int IdPersonne, string Nom, string Prenom, int PersPhysique)
        {
            try
            {

                bErreurEnCours = false;
                SqlDataReader Reader;
                SqlCommand Command;
                RpseSQL Rp = new RpseSQL(false);
                
                Command = new SqlCommand();
                Command.Connection = Connect;

                Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "Ps_VerifPersonne";
                Command.Parameters.Add("@IdPersonne", SqlDbType.Int, 4);
                // A non-positive IdPersonne becomes NULL here; in VerifClient the id parameter is
                // left out instead.
                if (IdPersonne > 0) Command.Parameters["@IdPersonne"].Value = IdPersonne;
                else Command.Parameters["@IdPersonne"].Value = DBNull.Value;

                Command.Parameters.Add("@Nom", SqlDbType.VarChar, 150);
                Command.Parameters["@Nom"].Value = Nom;
                Command.Parameters.Add("@Prenom", SqlDbType.VarChar, 150);
                Command.Parameters["@Prenom"].Value = Prenom;
                // The int flag travels as a Bit, as in VerifClient.
                Command.Parameters.Add("@PersPhysique", SqlDbType.Bit, 1);
                Command.Parameters["@PersPhysique"].Value = PersPhysique;


                Command.Connection.Close();
                Command.Connection.Open();
                Reader = Command.ExecuteReader();

                if (Reader.Read())
                {
                    Rp.Reponse = Reader.GetInt32(0) == 1 ? true : false;
					// Column 1 is read only on a yes answer, so a no row may carry NULL there
					// without throwing. On a no answer, IdEnregistrement keeps whatever
					// RpseSQL(false) set.
					if (Reader.GetInt32(0) == 1)
					{
						Rp.IdEnregistrement = Reader.GetInt32(1);
					}
				}

                Command.Connection.Close();
                Reader.Dispose();
                Command.Dispose();

                return Rp;
            }

            catch (Exception MsgErr)
            {
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;

                return new RpseSQL(true);
            }

            finally
            {
                sProcedureEnCours = "VerifPersonne(int IdPersonne, string Nom, string Prenom, int PersPhysique)";
            }
        }
        #endregion

        #region Procedure VerifPort
        /// <summary>
        /// Checks a port by id and label; the id parameter is omitted when it is 0 or below.
        /// </summary>
        public RpseSQL VerifPort(int IdPort, String Libelle)
        {
            try
            {
                bErreurEnCours = false;
                SqlDataReader Reader;
                SqlCommand Command;
                RpseSQL Rp = new RpseSQL(false);
                Command = new SqlCommand();
                Command.Connection = Connect;

                Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "Ps_VerifPort";
                // Omitted rather than nulled, so only @Libelle is sent for a new port.
                if (IdPort > 0)
                {
                    Command.Parameters.Add("@IdPort", SqlDbType.Int, 4);
                    Command.Parameters["@IdPort"].Value = IdPort;
                }
                // Libelle is cut to 50 characters on send if it is longer.
                Command.Parameters.Add("@Libelle", SqlDbType.VarChar, 50);
                Command.Parameters["@Libelle"].Value = Libelle;

                Command.Connection.Close();
                Command.Connection.Open();
                Reader = Command.ExecuteReader();

                if (Reader.Read())
                {
                    Rp.Reponse = Reader.GetInt32(0) == 1 ? true : false;
                }

                Command.Connection.Close();
                Reader.Dispose();
                Command.Dispose();

                return Rp;
            }

            catch (Exception MsgErr)
            {
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;

                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifPort(int IdPort, string Libelle)";
            }
        }
        #endregion

        #region Procedure VerifOrdreTransport
        /// <summary>
        /// Checks a transport order by id and number; a non-positive IdOT is sent as NULL.
        /// </summary>
        public RpseSQL VerifOrdreTransport(int IdOT, String NumOT)
        {
            try
            {

                bErreurEnCours = false;
                SqlDataReader Reader;
                SqlCommand Command;
                RpseSQL Rp = new RpseSQL(false);
                Command = new SqlCommand();
                Command.Connection = Connect;

                Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "Ps_VerifOrdreTransport";
                Command.Parameters.Add("@IdOT", SqlDbType.Int, 4);
                if (IdOT > 0) Command.Parameters["@IdOT"].Value = IdOT;
                else Command.Parameters["@IdOT"].Value = DBNull.Value;

                // NumOT is always sent, up to 50 characters.
                Command.Parameters.Add("@NumOT", SqlDbType.VarChar, 50);
                Command.Parameters["@NumOT"].Value = NumOT;

                Command.Connection.Close();
                Command.Connection.Open();
                Reader = Command.ExecuteReader();

                if (Reader.Read())
                {
                    // Yes only for a first-column value of 1.
                    Rp.Reponse = Reader.GetInt32(0) == 1 ? true : false;
                }

                Command.Connection.Close();
                Reader.Dispose();
                Command.Dispose();

                return Rp;
            }

            catch (Exception MsgErr)
            {
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;

                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifOrdreTransport(int IdOT, string NumOT)";
            }
        }
        #endregion

        #region Procedure VerifVehicule
        /// <summary>
        /// Checks a vehicle by id and registration and returns the yes/no answer, plus the id from
        /// column 1 when it is present.
        /// </summary>
        public RpseSQL VerifVehicule(int IdVehicule, String Immatriculation)
        {
            try
            {

                bErreurEnCours = false;
                SqlDataReader Reader;
                SqlCommand Command;
                RpseSQL Rp = new RpseSQL(false);
                Command = new SqlCommand();
                Command.Connection = Connect;

                Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "Ps_VerifVehicule";
                Command.Parameters.Add("@IdVehicule", SqlDbType.Int, 4);
                // A non-positive IdVehicule becomes NULL rather than being omitted.
                if (IdVehicule > 0) Command.Parameters["@IdVehicule"].Value = IdVehicule;
                else Command.Parameters["@IdVehicule"].Value = DBNull.Value;

                Command.Parameters.Add("@Immatriculation", SqlDbType.VarChar, 50);
                Command.Parameters["@Immatriculation"].Value = Immatriculation;

                Command.Connection.Close();
                Command.Connection.Open();
                Reader = Command.ExecuteReader();

                if (Reader.Read())
                {
                    Rp.Reponse = Reader.GetInt32(0) == 1 ? true : false;
					// Unlike VerifPersonne, the id is taken whenever column 1 is not NULL, even
					// when the answer is no, so a caller can get an id alongside Reponse false.
					if (Reader.GetValue(1) != DBNull.Value)
					{
						// GetInt32 still throws if column 1 holds a non-int value, which ends in
						// the catch.
						Rp.IdEnregistrement = Reader.GetInt32(1);
					}
				}

                Command.Connection.Close();
                Reader.Dispose();
                Command.Dispose();

                return Rp;
            }

            catch (Exception MsgErr)
            {
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;

                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifVehicule(int IdVehicule, string Immatriculation)";
            }
        }
        #endregion

        #region Procedure VerifVille
        /// <summary>
        /// Checks a city by id, department and name; both ids turn into NULL when they are 0 or
        /// below.
        /// </summary>
        public RpseSQL VerifVille(int IdVille, int IdDepartement, String NomVille)
        {
            try
            {

                bErreurEnCours = false;
                SqlDataReader Reader;
                SqlCommand Command;
                RpseSQL Rp = new RpseSQL(false);
                Command = new SqlCommand();
                Command.Connection = Connect;

                Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "Ps_VerifVille";
                Command.Parameters.Add("@IdVille", SqlDbType.Int, 4);
                if (IdVille > 0) Command.Parameters["@IdVille"].Value = IdVille;
                else Command.Parameters["@IdVille"].Value = DBNull.Value;

                Command.Parameters.Add("@IdDepartement", SqlDbType.Int, 4);
                // With IdVille 0 and IdDepartement 7, the procedure receives NULL and 7.
                if (IdDepartement > 0) Command.Parameters["@IdDepartement"].Value = IdDepartement;
                else Command.Parameters["@IdDepartement"].Value = DBNull.Value;

                Command.Parameters.Add("@NomVille", SqlDbType.VarChar, 50);
                // NomVille is cut to 50 characters on send if it is longer.
                Command.Parameters["@NomVille"].Value = NomVille;

                Command.Connection.Close();
                Command.Connection.Open();
                Reader = Command.ExecuteReader();

                if (Reader.Read())
                {
                    Rp.Reponse = Reader.GetInt32(0) == 1 ? true : false;
                }

                Command.Connection.Close();
                Reader.Dispose();
                Command.Dispose();

                return Rp;
            }

            catch (Exception MsgErr)
            {
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;

                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifVille(int IdVille, string NomVille)";
            }
        }
        #endregion

        #region Procedure VerifSaisieVehiculePesee
        /// <summary>
        /// Returns true only when Ps_VerifSaisieVehiculePesee's first column is 1. A missing row,
        /// any other value and a failure all give false.
        /// </summary>
        public bool VerifSaisieVehiculePesee(int IdVehicule)
        {
            try
            {
                bErreurEnCours = false;
                SqlDataReader Reader;
                SqlCommand Command;
                // Stays 0 when no row comes back, and 0 maps to false below.
                int iOui = 0;

                Command = new SqlCommand();
                Command.Connection = Connect;

                Command.CommandType = CommandType.StoredProcedure;
                Command.CommandText = "Ps_VerifSaisieVehiculePesee";
                Command.Parameters.Add("@IdVehicule", SqlDbType.Int, 4);
                // The id is sent unchanged, with no NULL mapping for 0.
                Command.Parameters["@IdVehicule"].Value = IdVehicule;

                Command.Connection.Close();
                Command.Connection.Open();
                Reader = Command.ExecuteReader();

                if (Reader.Read())
                {
                    // GetInt32 throws on a NULL, which sends the call to the catch.
                    iOui = Reader.GetInt32(0);
                }

                Command.Connection.Close();
                Reader.Dispose();
                Command.Dispose();

                // Only 1 maps to true; for example, 2 returns false.
                return iOui == 1 ? true : false;
            }

            catch (Exception MsgErr)
            {
                if (Connect != null)
                    Connect.Close();
                sTextErreurEnCours = MsgErr.ToString();
                bErreurEnCours = true;

                // This false cannot be told apart from a no answer except through bErreurEnCours.
                return false;
            }

            finally
            {
                sProcedureEnCours = "VerifSaisieVehiculePesee(int IdVehicule)";
            }
        }
        #endregion

    }
}
