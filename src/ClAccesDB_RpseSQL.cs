/*
 * Holds the result of a stored-procedure check in a small struct and provides two methods that ask
 * the database whether a vehicle or a user can be deleted. Each method clears the shared error
 * flag, runs its procedure on the shared Connect connection and reads the first row into a
 * RpseSQL. On success it returns that result. On any exception it closes Connect, stores the
 * exception text in the shared error fields and returns a result whose Erreur is true. Either way,
 * its finally block records the method's own signature in sProcedureEnCours.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccesDBWeldefen
{
    public partial class ClAccesDB
    {	
        // Réponse SQL
        public struct RpseSQL
        {
            // Variables local
            private bool bRpse, bErreur;
            /// <summary>
            /// Text can set this to null; both getters below treat null specially.
            /// </summary>
            private String sTextRpse;
            private int iIdEnr;

            // Initialisation
            public RpseSQL(bool _Erreur)
            {
                // A struct constructor must assign every field. So new RpseSQL(true) yields Erreur
                // true, Reponse false, Text "" and IdEnregistrement 0.
                this.bErreur = _Erreur;
                this.bRpse = false;
                this.sTextRpse = "";
                this.iIdEnr = 0;
            }

            // Get et Set les variables
            public bool Reponse
            {
                get
                {
                    // A null text forces the stored flag to false, so a result with Reponse set to
                    // true but Text null reads as false.
                    if (this.sTextRpse == null) 
                        this.bRpse = false;

                    return this.bRpse;
                }
                set { this.bRpse = value; }
            }

            public bool Erreur
            {
                get { return this.bErreur; }
                set { this.bErreur = value; }
            }

            public string Text
            {
                get
                {
                    // Null is replaced by an empty string on read, so this getter never returns
                    // null.
                    if (this.sTextRpse == null) 
                        this.sTextRpse = "";

                    return this.sTextRpse;
                }
                set { this.sTextRpse = value; }
            }

            public int IdEnregistrement
            {
                // The two methods below never set this, so their results always carry 0 here.
                get { return this.iIdEnr; }
                set { this.iIdEnr = value; }
            }
        }

        // Procédures

        /* * 
         * Vérifie si le véhicule que l'on souhaite supprimé est bien 
         * détaché des autres tables
         * */
        public RpseSQL VerifSuppVehicule
            (int IdVehicule)
        {
            try
            {
                // Init
                bErreurEnCours = false;
                SqlDataReader DataR;

                // Rpse
                RpseSQL Rpse = new RpseSQL(false);               

                // Var
                SqlCommand CMD = new SqlCommand();
                // Both methods share this connection field, and the catch block closes it on
                // failure.
                CMD.Connection = Connect;
                CMD.CommandType = CommandType.StoredProcedure;
                CMD.CommandText = "Ps_VerifSuppVehicule";
                
                CMD.Parameters.Add("@IdVehicule", SqlDbType.Int, 4);
                CMD.Parameters["@IdVehicule"].Value = IdVehicule;
                

                // SQL
                CMD.Connection.Close();
                // Open throws if the connection is already open, while Close does nothing on a
                // closed one, so closing first lets Open succeed in either state.
                CMD.Connection.Open();
                DataR = CMD.ExecuteReader();

                // Return
                if (DataR.Read())
                {
                    // Only the first row is used: column 0 must be an int and column 1 a string.
                    // For example, a row (1, "...") gives Reponse true, and any other number gives
                    // false. With no row, the result keeps its defaults of false and "".
                    Rpse.Reponse = (DataR.GetInt32(0) == 1);
                    Rpse.Text = DataR.GetString(1);
                }

                // The connection is closed before the reader is disposed.
                CMD.Connection.Close();

                DataR.Dispose();
                CMD.Dispose();

                return Rpse;

            }
            catch (Exception er)
            {
                if (Connect != null)
                    Connect.Close();
                // Erreur
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                // Callers tell this failure apart from a "cannot delete" answer through Erreur;
                // the full exception text is in sTextErreurEnCours.
                return new RpseSQL(true);
            }
            finally
            {
                // This runs after both the return and the catch, so it names this method whether
                // it succeeded or failed.
                sProcedureEnCours = "VerifSuppVehicule(int IdVehicule)";
            }
        }

        /* * 
         * Vérifie si l'utilisateur que l'on souhaite supprimé est bien 
         * détaché des autres tables
         * */
        public RpseSQL VerifSuppUtilisateur
            (int IdUtilisateur)
        {
            try
            {
                // Init
                bErreurEnCours = false;
                SqlDataReader DataR;

                // Rpse
                RpseSQL Rpse = new RpseSQL(false);

                // Var
                SqlCommand CMD = new SqlCommand();
                CMD.Connection = Connect;
                CMD.CommandType = CommandType.StoredProcedure;
                // This follows the same steps as VerifSuppVehicule, calling a different procedure
                // with a user id.
                CMD.CommandText = "Ps_VerifSuppUtilisateur";

                CMD.Parameters.Add("@IdUtilisateur", SqlDbType.Int, 4);
                CMD.Parameters["@IdUtilisateur"].Value = IdUtilisateur;


                // SQL
                CMD.Connection.Close();
                CMD.Connection.Open();
                DataR = CMD.ExecuteReader();

                // Return
                if (DataR.Read())
                {
                    // The same first-row reading applies: column 0 equal to 1 means true, and the
                    // text comes from column 1.
                    Rpse.Reponse = (DataR.GetInt32(0) == 1);
                    Rpse.Text = DataR.GetString(1);
                }

                CMD.Connection.Close();

                DataR.Dispose();
                CMD.Dispose();

                return Rpse;

            }
            catch (Exception er)
            {
                if (Connect != null)
                    Connect.Close();
                // Erreur
                sTextErreurEnCours = er.ToString();
                bErreurEnCours = true;
                return new RpseSQL(true);
            }
            finally
            {
                // As above, this is recorded after both success and failure.
                sProcedureEnCours = "VerifSuppUtilisateur(int IdUtilisateur)";
            }
        }
    }
}
