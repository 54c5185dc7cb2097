/*
 * Asks the database, one stored procedure per kind of record, whether a record with a given
 * integer id may be deleted. Each method turns the first row of its procedure's result into a
 * yes/no answer, and some also return a text from the second column. Every method follows the same
 * steps on the shared connection this.Connect: clear bErreurEnCours, build a stored-procedure
 * command with one Int parameter, close and reopen the connection, read at most one row, then
 * close the connection and dispose the reader and command. Failures never leave a method as
 * exceptions. They become bErreurEnCours, sTextErreurEnCours and an error-shaped return value, and
 * the finally block records the method's signature in sProcedureEnCours. These three fields are
 * instance state shared by all the methods, so after any call they describe only the last call
 * made on this object.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccesDBWeldefen
{
    public partial class ClAccesDB
    {
        /// <summary>
        /// Returns true only when column 0 of the first row from Ps_VerifSuppArticle is exactly 1.
        /// Any other integer, no row at all, or an exception gives false, so a caller must check
        /// bErreurEnCours to tell a refusal from a failure. Unlike every other method here, it
        /// returns a plain Boolean instead of an RpseSQL.
        /// </summary>
        public Boolean VerifSuppArticle(int IdArticle)
        {
            try
            {
                // Cleared first so that a flag left by an earlier call on this object does not
                // survive a successful call. The catch sets it back to true.
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                // Stays 0 when the procedure returns no row, which makes the method return false.
                int sReponse = 0;

                KCommand = new SqlCommand();
                // The command uses the object's shared connection instead of opening its own. If
                // Connect is null, the Close call below throws and the catch handles it, which is
                // why the catch tests for null before closing.
                KCommand.Connection = this.Connect;
                KCommand.CommandType = System.Data.CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppArticle";
                // Size 4 is the byte width of a SQL int. The name must match the parameter the
                // procedure declares, or execution fails and the catch path is taken.
                KCommand.Parameters.Add("@IdArticle", System.Data.SqlDbType.Int, 4);
                KCommand.Parameters["@IdArticle"].Value = IdArticle;
                // Close on an already closed SqlConnection does nothing, but Open on an open one
                // throws. Closing first lets Open succeed whatever state an earlier call left the
                // connection in.
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                // Only the first row is read, and any further rows are ignored. GetInt32 throws if
                // column 0 is NULL or not an int, which sends the call to the catch and a false
                // result. Example: a row holding 1 sets sReponse to 1 and the method returns true;
                // a row holding 0 or 2 returns false.
                if (Lecture.Read()) { sReponse = Lecture.GetInt32(0); }
                // This is skipped when anything above throws; the catch then closes the connection.
                KCommand.Connection.Close();
                // The reader and command are disposed only on this path. The connection object
                // itself is kept for the next call.
                Lecture.Dispose();
                KCommand.Dispose();

                return (sReponse == 1);
            }
            catch (Exception  er)
            {
                // Reached for any exception from building, opening, executing or reading. The
                // connection is closed so that the next call finds it closed.
                if (this.Connect != null)
                    this.Connect.Close();
                // ToString keeps the exception type, message and stack trace, not just the
                // message.
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                // To a caller, this false looks the same as a refusal from the database. Only
                // bErreurEnCours, set just above, tells the two apart.
                return false;
            }
            finally
            {
                // Runs after the return value has been chosen, on both the success and the error
                // path. So once the call returns, sProcedureEnCours names this method even when no
                // error occurred.
                sProcedureEnCours = "VerifSuppArticle(int IdArticle)";
            }
        }
        /// <summary>
        /// Same steps as VerifSuppArticle, but the answer is wrapped in an RpseSQL. The normal path
        /// starts from an instance built with false and sets only its Reponse. The error path
        /// returns a fresh instance built with true. Only column 0 is read, so this method never
        /// fills Text.
        /// </summary>
        public RpseSQL VerifSuppBigBag(int IdBigBag)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                // If the procedure returns no row, this instance is returned unchanged, with
                // whatever Reponse the false constructor gives it.
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = System.Data.CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppBigBag";
                KCommand.Parameters.Add("@IdBigBag", System.Data.SqlDbType.Int, 4);
                KCommand.Parameters["@IdBigBag"].Value = IdBigBag;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                // Example: a first row of (1) sets Reponse to true; a first row of (0) sets it to
                // false.
                if (Lecture.Read()) { sReponse.Reponse = (Lecture.GetInt32(0) == 1); }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                // A new instance built with true is returned instead of sReponse, so the caller
                // gets the error-path shape whatever had been read before the exception.
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppBigBag(int IdBigBag)";
            }
        }
        /// <summary>
        /// Reads two columns from the first row. Column 0 decides Reponse, and column 1 goes into
        /// Text whatever the value of column 0.
        /// </summary>
        public RpseSQL VerifSuppBonCommande(int IdBonCommande)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = System.Data.CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppBonCommande";
                KCommand.Parameters.Add("@IdBonCommande", System.Data.SqlDbType.Int, 4);
                KCommand.Parameters["@IdBonCommande"].Value = IdBonCommande;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                if (Lecture.Read()) { 
                    sReponse.Reponse = (Lecture.GetInt32(0) == 1); 
                    // GetString throws if column 1 is NULL or missing, for example when the
                    // procedure returns only one column. That exception lands in the catch, so the
                    // whole call is reported as an error even though Reponse was already set on
                    // sReponse. Example: a row of (0, some text) gives Reponse false with that
                    // text in Text.
                    sReponse.Text = Lecture.GetString(1);
                }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppBonCommande(int IdBonCommande)";
            }
        }
        /// <summary>
        /// Same two-column reading as VerifSuppBonCommande. The id is passed unchanged, so 0 or a
        /// negative id simply reaches the procedure, and whatever row comes back decides the
        /// result.
        /// </summary>
        public RpseSQL VerifSuppCircuit(int IdCircuit)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = System.Data.CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppCircuit";
                KCommand.Parameters.Add("@IdCircuit", System.Data.SqlDbType.Int, 4);
                KCommand.Parameters["@IdCircuit"].Value = IdCircuit;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                // When the procedure returns no row, neither Reponse nor Text is assigned, so both
                // keep the values set by the false constructor.
                if (Lecture.Read())
                {
                    sReponse.Reponse = (Lecture.GetInt32(0) == 1);
                    sReponse.Text = Lecture.GetString(1);
                }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppCircuit(int IdCircuit)";
            }
        }
        /// <summary>
        /// Two-column variant. A first row of (1, text) gives Reponse true with that text, and the
        /// text is copied even when Reponse ends up false.
        /// </summary>
        public RpseSQL VerifSuppCentreTraitement(int IdCentreTraitement)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = System.Data.CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppCentreTraitement";
                KCommand.Parameters.Add("@IdCentreTraitement", System.Data.SqlDbType.Int, 4);
                KCommand.Parameters["@IdCentreTraitement"].Value = IdCentreTraitement;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                if (Lecture.Read())
                {
                    sReponse.Reponse = (Lecture.GetInt32(0) == 1);
                    sReponse.Text = Lecture.GetString(1);
                }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppCentreTraitement(int IdCentreTraitement)";
            }
        }
        /// <summary>
        /// Two-column variant. Reponse is true only for the exact value 1 in column 0. Values such
        /// as 2 or -1 also give false, not an error.
        /// </summary>
        public RpseSQL VerifSuppClient(int IdClient)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = System.Data.CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppClient";
                KCommand.Parameters.Add("@IdClient", System.Data.SqlDbType.Int, 4);
                KCommand.Parameters["@IdClient"].Value = IdClient;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                // A single-row result is enough. A procedure that returns several rows still has
                // only its first row considered here.
                if (Lecture.Read())
                {
                    sReponse.Reponse = (Lecture.GetInt32(0) == 1);
                    sReponse.Text = Lecture.GetString(1);
                }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppClient(int IdClient)";
            }
        }
        /// <summary>
        /// Two-column variant. Because each call runs Close, Open, ExecuteReader and Close, two
        /// calls in a row do not share an open connection: each one reopens it.
        /// </summary>
        public RpseSQL VerifSuppChauffeur(int IdChauffeur)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = System.Data.CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppChauffeur";
                KCommand.Parameters.Add("@IdChauffeur", System.Data.SqlDbType.Int, 4);
                KCommand.Parameters["@IdChauffeur"].Value = IdChauffeur;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                if (Lecture.Read())
                {
                    sReponse.Reponse = (Lecture.GetInt32(0) == 1);
                    sReponse.Text = Lecture.GetString(1);
                }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppChauffeur(int IdChauffeur)";
            }
        }
        public RpseSQL VerifSuppCodeTraitementDEEE(int IdCodeTraitDEEE)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = System.Data.CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppCodeTraitementDEEE";
                KCommand.Parameters.Add("@IdCodeTraitDEEE", System.Data.SqlDbType.Int, 4);
                KCommand.Parameters["@IdCodeTraitDEEE"].Value = IdCodeTraitDEEE;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                if (Lecture.Read())
                {
                    sReponse.Reponse = (Lecture.GetInt32(0) == 1);
                    sReponse.Text = Lecture.GetString(1);
                }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppCodeTraitementDEEE(int IdCodeTraitDEEE)";
            }
        }
        /// <summary>
        /// Single-column variant like VerifSuppBigBag. Only Reponse is set, and Text keeps its
        /// constructor value.
        /// </summary>
        public RpseSQL VerifSuppComposition(int IdComposition)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = System.Data.CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppComposition";
                KCommand.Parameters.Add("@IdComposition", System.Data.SqlDbType.Int, 4);
                KCommand.Parameters["@IdComposition"].Value = IdComposition;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                if (Lecture.Read()) { sReponse.Reponse = (Lecture.GetInt32(0) == 1); }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppComposition(int IdComposition)";
            }
        }
        /// <summary>
        /// Single-column variant. VerifSuppConteneur and VerifSuppTypeContenant, by contrast, also
        /// fill Text from column 1.
        /// </summary>
        public RpseSQL VerifSuppContenant(int IdContenant)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = System.Data.CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppContenant";
                KCommand.Parameters.Add("@IdContenant", System.Data.SqlDbType.Int, 4);
                KCommand.Parameters["@IdContenant"].Value = IdContenant;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                if (Lecture.Read()) { sReponse.Reponse = (Lecture.GetInt32(0) == 1); }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppContenant(int IdContenant)";
            }
        }
        /// <summary>
        /// Two-column variant. It names CommandType and SqlDbType through the System.Data using
        /// directive, and these are the same types written in full as System.Data.CommandType
        /// elsewhere in the class.
        /// </summary>
        public RpseSQL VerifSuppConteneur(int IdConteneur)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppConteneur";
                KCommand.Parameters.Add("@IdConteneur", SqlDbType.Int, 4);
                KCommand.Parameters["@IdConteneur"].Value = IdConteneur;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                // Errors raised inside the procedure surface here as a SqlException and go to the
                // catch, which returns the instance built with true.
                Lecture = KCommand.ExecuteReader();
                if (Lecture.Read()) 
                {
                    sReponse.Reponse = (Lecture.GetInt32(0) == 1);
                    sReponse.Text = Lecture.GetString(1);
                }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppConteneur(int IdConteneur)";
            }
        }
        /// <summary>
        /// Two-column variant. Example: a first row of (1, text) returns Reponse true with that
        /// text, and a row of (0, text) returns false with the text still copied.
        /// </summary>
        public RpseSQL VerifSuppCompteAnalytique(int IdCompteAnalytique)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppCompteAnalytique";
                KCommand.Parameters.Add("@IdCompteAnalytique", SqlDbType.Int, 4);
                KCommand.Parameters["@IdCompteAnalytique"].Value = IdCompteAnalytique;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                if (Lecture.Read())
                {
                    sReponse.Reponse = (Lecture.GetInt32(0) == 1);
                    sReponse.Text = Lecture.GetString(1);
                }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppCompteAnalytique(int IdCompteAnalytique)";
            }
        }
        /// <summary>
        /// Two-column variant. If column 0 holds a bigint or any other non-int type, GetInt32
        /// throws an InvalidCastException and the method returns the error-path RpseSQL(true).
        /// </summary>
        public RpseSQL VerifSuppCompteComptable(int IdCompteComptable)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppCompteComptable";
                KCommand.Parameters.Add("@IdCompteComptable", SqlDbType.Int, 4);
                KCommand.Parameters["@IdCompteComptable"].Value = IdCompteComptable;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                if (Lecture.Read())
                {
                    sReponse.Reponse = (Lecture.GetInt32(0) == 1);
                    sReponse.Text = Lecture.GetString(1);
                }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppCompteComptable(int IdCompteComptable)";
            }
        }
        /// <summary>
        /// Two-column variant. The error-path result is a new object, so anything already written
        /// into sReponse before an exception is dropped.
        /// </summary>
        public RpseSQL VerifSuppEtatChargement(int IdEtatChargement)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = System.Data.CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppEtatChargement";
                KCommand.Parameters.Add("@IdEtatChargement", System.Data.SqlDbType.Int, 4);
                KCommand.Parameters["@IdEtatChargement"].Value = IdEtatChargement;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                if (Lecture.Read())
                {
                    sReponse.Reponse = (Lecture.GetInt32(0) == 1);
                    sReponse.Text = Lecture.GetString(1);
                }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppEtatChargement(int IdEtatChargement)";
            }
        }
        /// <summary>
        /// Two-column variant. When the result set has several rows, only the values of the first
        /// row reach the returned object.
        /// </summary>
        public RpseSQL VerifSuppLivraison(int IdLivraison)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppLivraison";
                KCommand.Parameters.Add("@IdLivraison", SqlDbType.Int, 4);
                KCommand.Parameters["@IdLivraison"].Value = IdLivraison;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                if (Lecture.Read())
                {
                    sReponse.Reponse = (Lecture.GetInt32(0) == 1);
                    sReponse.Text = Lecture.GetString(1);
                }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppLivraison(int IdLivraison)";
            }
        }
        /// <summary>
        /// Single-column variant that takes an article id, like VerifSuppArticle and
        /// VerifSuppProduit, but sends it to Ps_VerifSuppMatiere. The same id may therefore get a
        /// different answer from each of the three methods.
        /// </summary>
        public RpseSQL VerifSuppMatiere(int IdArticle)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppMatiere";
                KCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
                KCommand.Parameters["@IdArticle"].Value = IdArticle;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                if (Lecture.Read()) { sReponse.Reponse = (Lecture.GetInt32(0) == 1); }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppMatiere(int IdArticle)";
            }
        }
        /// <summary>
        /// Single-column variant. When no row is returned, the result is the instance built with
        /// false, left unchanged.
        /// </summary>
        public RpseSQL VerifSuppMotifArret(int IdMotifArret)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppMotifArret";
                KCommand.Parameters.Add("@IdMotifArret", SqlDbType.Int, 4);
                KCommand.Parameters["@IdMotifArret"].Value = IdMotifArret;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                if (Lecture.Read()) { sReponse.Reponse = (Lecture.GetInt32(0) == 1); }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppMotifArret(int IdMotifArret)";
            }
        }
        /// <summary>
        /// Single-column variant. Its catch closes the connection and sets only the shared error
        /// fields, so the next call begins by closing and reopening the connection as usual.
        /// </summary>
        public RpseSQL VerifSuppPesee(int IdPesee)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppPesee";
                KCommand.Parameters.Add("@IdPesee", SqlDbType.Int, 4);
                KCommand.Parameters["@IdPesee"].Value = IdPesee;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                if (Lecture.Read()) { sReponse.Reponse = (Lecture.GetInt32(0) == 1); }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppPesee(int IdPesee)";
            }
        }
        public RpseSQL VerifSuppProduit(int IdArticle)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppProduit";
                KCommand.Parameters.Add("@IdArticle", SqlDbType.Int, 4);
                KCommand.Parameters["@IdArticle"].Value = IdArticle;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                if (Lecture.Read()) { sReponse.Reponse = (Lecture.GetInt32(0) == 1); }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppProduit(int IdArticle)";
            }
        }
        public RpseSQL VerifSuppOrdreTransport(int IdOT)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = System.Data.CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppOrdreTransport";
                KCommand.Parameters.Add("@IdOT", System.Data.SqlDbType.Int, 4);
                KCommand.Parameters["@IdOT"].Value = IdOT;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                if (Lecture.Read()) 
                {
                    sReponse.Reponse = (Lecture.GetInt32(0) == 1);
                    sReponse.Text = Lecture.GetString(1);
                }
                // The connection is closed before returning, so nothing stays open between calls.
                // The next method closes and reopens it in any case.
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppOrdreTransport(int IdOT)";
            }
        }
        /// <summary>
        /// Two-column variant. The finally block runs after sReponse has been chosen as the return
        /// value, so setting sProcedureEnCours there cannot change the result.
        /// </summary>
        public RpseSQL VerifSuppOperation(int IdOperation)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = System.Data.CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppOperation";
                KCommand.Parameters.Add("@IdOperation", System.Data.SqlDbType.Int, 4);
                KCommand.Parameters["@IdOperation"].Value = IdOperation;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                if (Lecture.Read())
                {
                    sReponse.Reponse = (Lecture.GetInt32(0) == 1);
                    sReponse.Text = Lecture.GetString(1);
                }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppOperation(int IdOperation)";
            }
        }
        /// <summary>
        /// Single-column variant. Its procedure name, Ps_VerifRubriqueDechet, does not start with
        /// the Ps_VerifSupp prefix that every other method here uses, so a search on that prefix
        /// will not find this call.
        /// </summary>
        public RpseSQL VerifSuppRubriqueDechet(int IdRubDechet)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = System.Data.CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifRubriqueDechet";
                KCommand.Parameters.Add("@IdRubDechet", System.Data.SqlDbType.Int, 4);
                KCommand.Parameters["@IdRubDechet"].Value = IdRubDechet;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                if (Lecture.Read()) { sReponse.Reponse = (Lecture.GetInt32(0) == 1); }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppRubriqueDechet(int IdRubDechet)";
            }
        }
        /// <summary>
        /// Two-column variant. Example: a row of (1, text) gives Reponse true and Text equal to
        /// that text; no row leaves both fields as constructed.
        /// </summary>
        public RpseSQL VerifSuppTransporteur(int IdTransporteur)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = System.Data.CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppTransporteur";
                KCommand.Parameters.Add("@IdTransporteur", System.Data.SqlDbType.Int, 4);
                KCommand.Parameters["@IdTransporteur"].Value = IdTransporteur;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                if (Lecture.Read())
                {
                    sReponse.Reponse = (Lecture.GetInt32(0) == 1);
                    sReponse.Text = Lecture.GetString(1);
                }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppTransporteur(int IdTransporteur)";
            }
        }
        /// <summary>
        /// Two-column variant. An id of 0 is sent as is, and the procedure's row for it decides the
        /// answer like for any other id.
        /// </summary>
        public RpseSQL VerifSuppTVA(int IdTVA)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = System.Data.CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppTVA";
                KCommand.Parameters.Add("@IdTVA", System.Data.SqlDbType.Int, 4);
                KCommand.Parameters["@IdTVA"].Value = IdTVA;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                if (Lecture.Read())
                {
                    sReponse.Reponse = (Lecture.GetInt32(0) == 1);
                    sReponse.Text = Lecture.GetString(1);
                }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppTVA(int IdTVA)";
            }
        }
        /// <summary>
        /// Two-column variant, the counterpart of the single-column VerifSuppContenant.
        /// </summary>
        public RpseSQL VerifSuppTypeContenant(int IdTypeContenant)
        {
            try
            {
                bErreurEnCours = false;

                SqlDataReader Lecture;
                SqlCommand KCommand;
                RpseSQL sReponse = new RpseSQL(false);

                KCommand = new SqlCommand();
                KCommand.Connection = this.Connect;
                KCommand.CommandType = System.Data.CommandType.StoredProcedure;
                KCommand.CommandText = "Ps_VerifSuppTypeContenant";
                KCommand.Parameters.Add("@IdTypeContenant", System.Data.SqlDbType.Int, 4);
                KCommand.Parameters["@IdTypeContenant"].Value = IdTypeContenant;
                KCommand.Connection.Close();
                KCommand.Connection.Open();
                Lecture = KCommand.ExecuteReader();
                if (Lecture.Read())
                {
                    sReponse.Reponse = (Lecture.GetInt32(0) == 1);
                    sReponse.Text = Lecture.GetString(1);
                }
                KCommand.Connection.Close();
                Lecture.Dispose();
                KCommand.Dispose();

                return sReponse;
            }
            catch (Exception er)
            {
                if (this.Connect != null)
                    this.Connect.Close();
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                // Every RpseSQL method in this class returns this same error shape: an instance
                // built with true, with the details in sTextErreurEnCours.
                return new RpseSQL(true);
            }
            finally
            {
                sProcedureEnCours = "VerifSuppTypeContenant(int IdTypeContenant)";
            }
        }
    }
}
