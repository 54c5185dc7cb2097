/*
 * Sends the pending changes of a DataTable to SQL Server through a SqlDataAdapter that is built on
 * first use. Added rows go to the insert stored procedure and deleted rows to the delete stored
 * procedure. InitTmpModeleBSD builds the adapter and binds each stored-procedure parameter to a
 * table column of the same name. MAJTmpModeleBSD builds the adapter when it is still null, runs
 * Update, and reports failure through the shared fields bErreurEnCours and sTextErreurEnCours
 * rather than by throwing. The parameterless overload works on the TmpModeleBSD table of DsGlobal,
 * and all commands run on the class's shared Connect connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccesDBWeldefen
{
    public partial class ClAccesDB
    {
    /// <summary>
    /// Builds DtATmpModeleBSD with only an InsertCommand and a DeleteCommand. No SelectCommand or
    /// UpdateCommand is set, so the adapter can write Added and Deleted rows but cannot fill a
    /// table, and a row in the Modified state makes Update throw. Each parameter names a source
    /// column, and at update time the adapter copies that column of the row into the parameter. The
    /// DataTable passed to MAJTmpModeleBSD must therefore carry columns with exactly these names.
    /// MAJTmpModeleBSD calls this method when the adapter field is null.
    /// </summary>
    private void InitTmpModeleBSD()
    {
        // The adapter is stored in the field before any command is attached. MAJTmpModeleBSD only
        // tests this field for null, so once this line has run, later updates reuse the same
        // adapter instead of rebuilding it.
        this.DtATmpModeleBSD = new System.Data.SqlClient.SqlDataAdapter();
        // Update des données
        // 
        // DtATmpModeleBSD_InsertCommand
        // 
        this.DtATmpModeleBSD.InsertCommand = new System.Data.SqlClient.SqlCommand();
        // Both commands share the Connect connection.
        this.DtATmpModeleBSD.InsertCommand.Connection = Connect;
        // With StoredProcedure, CommandText is the procedure name and SqlClient passes parameters
        // by name. Each name added below must therefore match an argument declared by the
        // procedure, and the order of the Add calls does not decide which value lands where.
        this.DtATmpModeleBSD.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
        // The adapter runs this procedure once for every row whose RowState is Added, passing the
        // whole row as parameter values.
        this.DtATmpModeleBSD.InsertCommand.CommandText = "Ps_AddTmpModeleBSD";
        // IdModeleWord is bound as a 4-byte Int. Together with NumConnexion it is also the only
        // pair of values the delete command receives, so these two columns together are what
        // identifies a row when it is removed.
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IdModeleWord", System.Data.SqlDbType.Int, 4, "IdModeleWord"));
        // NumConnexion is a UniqueIdentifier of 16 bytes, the size of a Guid, so the column should
        // hold Guid values. A value that cannot be converted makes the command fail, and
        // MAJTmpModeleBSD then returns false.
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NumConnexion", System.Data.SqlDbType.UniqueIdentifier, 16, "NumConnexion"));

        // Every parameter from here on is VarChar, so numbers, dates and yes/no marks all travel
        // as text. Most are declared with length 50, and any formatting of those values has to
        // happen before they are put in the row.
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD_NumVoyage", System.Data.SqlDbType.VarChar, 50, "BSD_NumVoyage"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD_NumBSD", System.Data.SqlDbType.VarChar, 50, "BSD_NumBSD"));
        // The BSD1 to BSD11 prefixes group the numbered fields of the model. The digit is part of
        // the name, and that name must match both the procedure argument and the table column.
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD1_Prod", System.Data.SqlDbType.VarChar, 50, "BSD1_Prod"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD1_Col", System.Data.SqlDbType.VarChar, 50, "BSD1_Col"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD1_Pers", System.Data.SqlDbType.VarChar, 50, "BSD1_Pers"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD1_Autre", System.Data.SqlDbType.VarChar, 50, "BSD1_Autre"));
        // BSD2_EmtreposageOui and BSD2_EmtreposageNon are two separate text values rather than one
        // flag, so the row supplies each of them independently. BSD10_AccepteOui and
        // BSD10_AccepteNon below follow the same pattern.
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD2_EmtreposageOui", System.Data.SqlDbType.VarChar, 50, "BSD2_EmtreposageOui"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD2_EmtreposageNon", System.Data.SqlDbType.VarChar, 50, "BSD2_EmtreposageNon"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD2_NumCAP", System.Data.SqlDbType.VarChar, 50, "BSD2_NumCAP"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD2_CodeDR", System.Data.SqlDbType.VarChar, 50, "BSD2_CodeDR"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD3_RubDechet", System.Data.SqlDbType.VarChar, 50, "BSD3_RubDechet"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD3_RubDechet2", System.Data.SqlDbType.VarChar, 50, "BSD3_RubDechet2"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD3_Solide", System.Data.SqlDbType.VarChar, 50, "BSD3_Solide"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD3_Liquide", System.Data.SqlDbType.VarChar, 50, "BSD3_Liquide"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD3_Gazeux", System.Data.SqlDbType.VarChar, 50, "BSD3_Gazeux"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD3_Denomination", System.Data.SqlDbType.VarChar, 50, "BSD3_Denomination"));
        // BSD3_DenominationLong is declared with length 150 instead of 50. If the procedure
        // argument or the column is widened or narrowed, this declared size must be changed with
        // it, because it is the length SqlClient declares for the parameter.
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD3_DenominationLong", System.Data.SqlDbType.VarChar, 150, "BSD3_DenominationLong"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD4_Reglement", System.Data.SqlDbType.VarChar, 50, "BSD4_Reglement"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD5_Benne", System.Data.SqlDbType.VarChar, 50, "BSD5_Benne"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD5_Citerne", System.Data.SqlDbType.VarChar, 50, "BSD5_Citerne"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD5_GRV", System.Data.SqlDbType.VarChar, 50, "BSD5_GRV"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD5_Fut", System.Data.SqlDbType.VarChar, 50, "BSD5_Fut"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD5_Autre", System.Data.SqlDbType.VarChar, 50, "BSD5_Autre"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD5_AutreDecr", System.Data.SqlDbType.VarChar, 50, "BSD5_AutreDecr"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD5_NBColis", System.Data.SqlDbType.VarChar, 50, "BSD5_NBColis"));
        // The BSD6 quantities, QteReel, QteEstime and NBTonne, are still sent as VarChar. The
        // stored value is therefore whatever text the row holds, with no numeric conversion done
        // here.
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD6_QteReel", System.Data.SqlDbType.VarChar, 50, "BSD6_QteReel"));        
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD6_QteEstime", System.Data.SqlDbType.VarChar, 50, "BSD6_QteEstime"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD6_NBTonne", System.Data.SqlDbType.VarChar, 50, "BSD6_NBTonne"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD6_Unite", System.Data.SqlDbType.VarChar, 50, "BSD6_Unite"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD8_ModeTransport", System.Data.SqlDbType.VarChar, 50, "BSD8_ModeTransport"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD8_DatePriseEnCharge", System.Data.SqlDbType.VarChar, 50, "BSD8_DatePriseEnCharge"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD8_TranspMM", System.Data.SqlDbType.VarChar, 50, "BSD8_TranspMM"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD9_Date", System.Data.SqlDbType.VarChar, 50, "BSD9_Date"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD10_NBTonne", System.Data.SqlDbType.VarChar, 50, "BSD10_NBTonne"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD10_AccepteOui", System.Data.SqlDbType.VarChar, 50, "BSD10_AccepteOui"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD10_AccepteNon", System.Data.SqlDbType.VarChar, 50, "BSD10_AccepteNon"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD10_DatePresentation", System.Data.SqlDbType.VarChar, 50, "BSD10_DatePresentation"));
        // Like BSD3_DenominationLong, BSD10_Descrip gets length 150, and BSD11_Descrip two lines
        // below gets 300. These are the free-text fields given more room than the usual 50.
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD10_Descrip", System.Data.SqlDbType.VarChar, 150, "BSD10_Descrip"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD10_Date", System.Data.SqlDbType.VarChar, 50, "BSD10_Date"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD11_CodeDR", System.Data.SqlDbType.VarChar, 50, "BSD11_CodeDR"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD11_Descrip", System.Data.SqlDbType.VarChar, 300, "BSD11_Descrip"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BSD11_Date", System.Data.SqlDbType.VarChar, 50, "BSD11_Date"));
        // The party blocks start here: Client, Transporteur, TiersPayant, Revendeur, Societe and
        // PointArrive, each under its own prefix. Each repeats a set of identity, address and
        // contact fields. A new field for a party needs a parameter here, an argument in the
        // insert procedure and a table column, all with the same name.
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Client_Titre", System.Data.SqlDbType.VarChar, 50, "Client_Titre"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Client_Nom", System.Data.SqlDbType.VarChar, 50, "Client_Nom"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Client_Prenom", System.Data.SqlDbType.VarChar, 50, "Client_Prenom"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Client_Adresse1", System.Data.SqlDbType.VarChar, 50, "Client_Adresse1"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Client_Adresse2", System.Data.SqlDbType.VarChar, 50, "Client_Adresse2"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Client_Code_Postal", System.Data.SqlDbType.VarChar, 50, "Client_Code_Postal"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Client_Ville", System.Data.SqlDbType.VarChar, 50, "Client_Ville"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Client_Departement", System.Data.SqlDbType.VarChar, 50, "Client_Departement"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Client_CodeDepartement", System.Data.SqlDbType.VarChar, 50, "Client_CodeDepartement"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Client_Email", System.Data.SqlDbType.VarChar, 50, "Client_Email"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Client_Tel", System.Data.SqlDbType.VarChar, 50, "Client_Tel"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Client_FAX", System.Data.SqlDbType.VarChar, 50, "Client_FAX"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Client_Pays", System.Data.SqlDbType.VarChar, 50, "Client_Pays"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Client_Siren", System.Data.SqlDbType.VarChar, 50, "Client_Siren"));
        // Siren2 and Siret2 are sent as columns of their own next to Siren and Siret. Nothing here
        // derives one value from the other.
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Client_Siren2", System.Data.SqlDbType.VarChar, 50, "Client_Siren2"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Client_Siret", System.Data.SqlDbType.VarChar, 50, "Client_Siret"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Client_Siret2", System.Data.SqlDbType.VarChar, 50, "Client_Siret2"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Client_Contact", System.Data.SqlDbType.VarChar, 50, "Client_Contact"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Client_NumRecepisse", System.Data.SqlDbType.VarChar, 50, "Client_NumRecepisse"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Client_DateValidite", System.Data.SqlDbType.VarChar, 50, "Client_DateValidite"));
        // Transporteur carries the same field list as Client, from Titre to DateValidite, plus one
        // extra transport-mode field at its end.
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Transporteur_Titre", System.Data.SqlDbType.VarChar, 50, "Transporteur_Titre"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Transporteur_Nom", System.Data.SqlDbType.VarChar, 50, "Transporteur_Nom"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Transporteur_Prenom", System.Data.SqlDbType.VarChar, 50, "Transporteur_Prenom"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Transporteur_Adresse1", System.Data.SqlDbType.VarChar, 50, "Transporteur_Adresse1"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Transporteur_Adresse2", System.Data.SqlDbType.VarChar, 50, "Transporteur_Adresse2"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Transporteur_Code_Postal", System.Data.SqlDbType.VarChar, 50, "Transporteur_Code_Postal"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Transporteur_Ville", System.Data.SqlDbType.VarChar, 50, "Transporteur_Ville"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Transporteur_Departement", System.Data.SqlDbType.VarChar, 50, "Transporteur_Departement"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Transporteur_CodeDepartement", System.Data.SqlDbType.VarChar, 50, "Transporteur_CodeDepartement"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Transporteur_Email", System.Data.SqlDbType.VarChar, 50, "Transporteur_Email"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Transporteur_Tel", System.Data.SqlDbType.VarChar, 50, "Transporteur_Tel"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Transporteur_FAX", System.Data.SqlDbType.VarChar, 50, "Transporteur_FAX"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Transporteur_Pays", System.Data.SqlDbType.VarChar, 50, "Transporteur_Pays"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Transporteur_Siren", System.Data.SqlDbType.VarChar, 50, "Transporteur_Siren"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Transporteur_Siren2", System.Data.SqlDbType.VarChar, 50, "Transporteur_Siren2"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Transporteur_Siret", System.Data.SqlDbType.VarChar, 50, "Transporteur_Siret"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Transporteur_Siret2", System.Data.SqlDbType.VarChar, 50, "Transporteur_Siret2"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Transporteur_Contact", System.Data.SqlDbType.VarChar, 50, "Transporteur_Contact"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Transporteur_NumRecepisse", System.Data.SqlDbType.VarChar, 50, "Transporteur_NumRecepisse"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Transporteur_DateValidite", System.Data.SqlDbType.VarChar, 50, "Transporteur_DateValidite"));
        // Both the parameter and its source column are spelled Transproteur_ModeTransport, unlike
        // the Transporteur prefix of the neighbouring fields. The table column and the procedure
        // argument must use this exact spelling for the binding to line up.
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Transproteur_ModeTransport", System.Data.SqlDbType.VarChar, 50, "Transproteur_ModeTransport"));
        // TiersPayant uses the same field list as Transporteur, including its own ModeTransport
        // field, here spelled with the TiersPayant prefix.
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TiersPayant_Titre", System.Data.SqlDbType.VarChar, 50, "TiersPayant_Titre"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TiersPayant_Nom", System.Data.SqlDbType.VarChar, 50, "TiersPayant_Nom"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TiersPayant_Prenom", System.Data.SqlDbType.VarChar, 50, "TiersPayant_Prenom"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TiersPayant_Adresse1", System.Data.SqlDbType.VarChar, 50, "TiersPayant_Adresse1"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TiersPayant_Adresse2", System.Data.SqlDbType.VarChar, 50, "TiersPayant_Adresse2"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TiersPayant_Code_Postal", System.Data.SqlDbType.VarChar, 50, "TiersPayant_Code_Postal"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TiersPayant_Ville", System.Data.SqlDbType.VarChar, 50, "TiersPayant_Ville"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TiersPayant_Departement", System.Data.SqlDbType.VarChar, 50, "TiersPayant_Departement"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TiersPayant_CodeDepartement", System.Data.SqlDbType.VarChar, 50, "TiersPayant_CodeDepartement"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TiersPayant_Email", System.Data.SqlDbType.VarChar, 50, "TiersPayant_Email"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TiersPayant_Tel", System.Data.SqlDbType.VarChar, 50, "TiersPayant_Tel"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TiersPayant_FAX", System.Data.SqlDbType.VarChar, 50, "TiersPayant_FAX"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TiersPayant_Pays", System.Data.SqlDbType.VarChar, 50, "TiersPayant_Pays"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TiersPayant_Siren", System.Data.SqlDbType.VarChar, 50, "TiersPayant_Siren"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TiersPayant_Siren2", System.Data.SqlDbType.VarChar, 50, "TiersPayant_Siren2"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TiersPayant_Siret", System.Data.SqlDbType.VarChar, 50, "TiersPayant_Siret"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TiersPayant_Siret2", System.Data.SqlDbType.VarChar, 50, "TiersPayant_Siret2"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TiersPayant_Contact", System.Data.SqlDbType.VarChar, 50, "TiersPayant_Contact"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TiersPayant_NumRecepisse", System.Data.SqlDbType.VarChar, 50, "TiersPayant_NumRecepisse"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TiersPayant_DateValidite", System.Data.SqlDbType.VarChar, 50, "TiersPayant_DateValidite"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@TiersPayant_ModeTransport", System.Data.SqlDbType.VarChar, 50, "TiersPayant_ModeTransport"));
        // Revendeur has the common party fields and ends with Revendeur_DatePriseEnCharge, a date
        // sent as text like BSD8_DatePriseEnCharge.
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Revendeur_Titre", System.Data.SqlDbType.VarChar, 50, "Revendeur_Titre"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Revendeur_Nom", System.Data.SqlDbType.VarChar, 50, "Revendeur_Nom"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Revendeur_Prenom", System.Data.SqlDbType.VarChar, 50, "Revendeur_Prenom"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Revendeur_Adresse1", System.Data.SqlDbType.VarChar, 50, "Revendeur_Adresse1"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Revendeur_Adresse2", System.Data.SqlDbType.VarChar, 50, "Revendeur_Adresse2"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Revendeur_Code_Postal", System.Data.SqlDbType.VarChar, 50, "Revendeur_Code_Postal"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Revendeur_Ville", System.Data.SqlDbType.VarChar, 50, "Revendeur_Ville"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Revendeur_Departement", System.Data.SqlDbType.VarChar, 50, "Revendeur_Departement"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Revendeur_CodeDepartement", System.Data.SqlDbType.VarChar, 50, "Revendeur_CodeDepartement"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Revendeur_Email", System.Data.SqlDbType.VarChar, 50, "Revendeur_Email"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Revendeur_Tel", System.Data.SqlDbType.VarChar, 50, "Revendeur_Tel"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Revendeur_FAX", System.Data.SqlDbType.VarChar, 50, "Revendeur_FAX"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Revendeur_Pays", System.Data.SqlDbType.VarChar, 50, "Revendeur_Pays"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Revendeur_Siren", System.Data.SqlDbType.VarChar, 50, "Revendeur_Siren"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Revendeur_Siren2", System.Data.SqlDbType.VarChar, 50, "Revendeur_Siren2"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Revendeur_Siret", System.Data.SqlDbType.VarChar, 50, "Revendeur_Siret"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Revendeur_Siret2", System.Data.SqlDbType.VarChar, 50, "Revendeur_Siret2"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Revendeur_Contact", System.Data.SqlDbType.VarChar, 50, "Revendeur_Contact"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Revendeur_NumRecepisse", System.Data.SqlDbType.VarChar, 50, "Revendeur_NumRecepisse"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Revendeur_DateValidite", System.Data.SqlDbType.VarChar, 50, "Revendeur_DateValidite"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Revendeur_DatePriseEnCharge", System.Data.SqlDbType.VarChar, 50, "Revendeur_DatePriseEnCharge"));
        // Societe has no Titre field but adds Societe_Contact2 and Societe_NumCAP. Its block is
        // therefore not a copy of the other parties' blocks and must be edited on its own.
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Societe_Nom", System.Data.SqlDbType.VarChar, 50, "Societe_Nom"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Societe_Prenom", System.Data.SqlDbType.VarChar, 50, "Societe_Prenom"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Societe_Adresse1", System.Data.SqlDbType.VarChar, 50, "Societe_Adresse1"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Societe_Adresse2", System.Data.SqlDbType.VarChar, 50, "Societe_Adresse2"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Societe_Code_Postal", System.Data.SqlDbType.VarChar, 50, "Societe_Code_Postal"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Societe_Ville", System.Data.SqlDbType.VarChar, 50, "Societe_Ville"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Societe_Departement", System.Data.SqlDbType.VarChar, 50, "Societe_Departement"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Societe_CodeDepartement", System.Data.SqlDbType.VarChar, 50, "Societe_CodeDepartement"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Societe_Email", System.Data.SqlDbType.VarChar, 50, "Societe_Email"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Societe_Tel", System.Data.SqlDbType.VarChar, 50, "Societe_Tel"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Societe_FAX", System.Data.SqlDbType.VarChar, 50, "Societe_FAX"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Societe_Pays", System.Data.SqlDbType.VarChar, 50, "Societe_Pays"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Societe_Siren", System.Data.SqlDbType.VarChar, 50, "Societe_Siren"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Societe_Siren2", System.Data.SqlDbType.VarChar, 50, "Societe_Siren2"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Societe_Siret", System.Data.SqlDbType.VarChar, 50, "Societe_Siret"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Societe_Siret2", System.Data.SqlDbType.VarChar, 50, "Societe_Siret2"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Societe_Contact", System.Data.SqlDbType.VarChar, 50, "Societe_Contact"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Societe_Contact2", System.Data.SqlDbType.VarChar, 50, "Societe_Contact2"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Societe_NumCAP", System.Data.SqlDbType.VarChar, 50, "Societe_NumCAP"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Societe_NumRecepisse", System.Data.SqlDbType.VarChar, 50, "Societe_NumRecepisse"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Societe_DateValidite", System.Data.SqlDbType.VarChar, 50, "Societe_DateValidite"));
        // PointArrive repeats the Client field list from Titre to DateValidite. After this block
        // the insert command holds its full parameter set.
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PointArrive_Titre", System.Data.SqlDbType.VarChar, 50, "PointArrive_Titre"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PointArrive_Nom", System.Data.SqlDbType.VarChar, 50, "PointArrive_Nom"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PointArrive_Prenom", System.Data.SqlDbType.VarChar, 50, "PointArrive_Prenom"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PointArrive_Adresse1", System.Data.SqlDbType.VarChar, 50, "PointArrive_Adresse1"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PointArrive_Adresse2", System.Data.SqlDbType.VarChar, 50, "PointArrive_Adresse2"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PointArrive_Code_Postal", System.Data.SqlDbType.VarChar, 50, "PointArrive_Code_Postal"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PointArrive_Ville", System.Data.SqlDbType.VarChar, 50, "PointArrive_Ville"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PointArrive_Departement", System.Data.SqlDbType.VarChar, 50, "PointArrive_Departement"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PointArrive_CodeDepartement", System.Data.SqlDbType.VarChar, 50, "PointArrive_CodeDepartement"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PointArrive_Email", System.Data.SqlDbType.VarChar, 50, "PointArrive_Email"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PointArrive_Tel", System.Data.SqlDbType.VarChar, 50, "PointArrive_Tel"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PointArrive_FAX", System.Data.SqlDbType.VarChar, 50, "PointArrive_FAX"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PointArrive_Pays", System.Data.SqlDbType.VarChar, 50, "PointArrive_Pays"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PointArrive_Siren", System.Data.SqlDbType.VarChar, 50, "PointArrive_Siren"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PointArrive_Siren2", System.Data.SqlDbType.VarChar, 50, "PointArrive_Siren2"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PointArrive_Siret", System.Data.SqlDbType.VarChar, 50, "PointArrive_Siret"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PointArrive_Siret2", System.Data.SqlDbType.VarChar, 50, "PointArrive_Siret2"));
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PointArrive_Contact", System.Data.SqlDbType.VarChar, 50, "PointArrive_Contact"));        
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PointArrive_NumRecepisse", System.Data.SqlDbType.VarChar, 50, "PointArrive_NumRecepisse"));        
        this.DtATmpModeleBSD.InsertCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PointArrive_DateValidite", System.Data.SqlDbType.VarChar, 50, "PointArrive_DateValidite"));
        // 
        // DtATmpModeleBSD_DeleteCmd
        // 
        this.DtATmpModeleBSD.DeleteCommand = new System.Data.SqlClient.SqlCommand();
        // This command likewise uses the shared Connect connection.
        this.DtATmpModeleBSD.DeleteCommand.Connection = Connect;
        // The delete command is also a stored procedure. The adapter calls it once for each row
        // whose RowState is Deleted, and it does not use the insert command's parameter list.
        this.DtATmpModeleBSD.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
        this.DtATmpModeleBSD.DeleteCommand.CommandText = "Ps_SuppTmpModeleBSD";
        // Only the two key values are sent here, so the other columns of a deleted row play no
        // part in the delete.
        this.DtATmpModeleBSD.DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@IdModeleWord", System.Data.SqlDbType.Int, 4, "IdModeleWord"));
        // This parameter has the same type and size as the insert's NumConnexion parameter, so the
        // Guid written by the insert is sent back in the same form.
        this.DtATmpModeleBSD.DeleteCommand.Parameters.Add(new System.Data.SqlClient.SqlParameter("@NumConnexion", System.Data.SqlDbType.UniqueIdentifier, 16, "NumConnexion"));
    }


    /// <summary>
    /// Convenience overload that updates the TmpModeleBSD table held in DsGlobal. If DsGlobal has
    /// no table of that name, the indexer yields null and Update throws ArgumentNullException
    /// inside the other overload's try. The call then returns false with the error fields set.
    /// </summary>
    public bool MAJTmpModeleBSD()
        {
            // The table is looked up by name on every call. Replacing the TmpModeleBSD table in
            // DsGlobal is therefore picked up without rebuilding the adapter, since the adapter is
            // not tied to any one table.
            return MAJTmpModeleBSD(DsGlobal.Tables["TmpModeleBSD"]);
        }
        /// <summary>
        /// Mise à jour du tmp_modele_bsd
        /// </summary>
        public bool MAJTmpModeleBSD(DataTable Dt)
        {                
            // Everything that can fail, including building the adapter the first time, sits inside
            // the try. This method therefore reports errors through its return value and the error
            // fields instead of passing exceptions on to the caller.
            try
            {
                // The adapter must exist before Update, because Update needs the insert and delete
                // commands that InitTmpModeleBSD defines. The first call builds it and later calls
                // reuse it.
                if (DtATmpModeleBSD == null) InitTmpModeleBSD();
                // The flag is cleared before the update so that a true left by an earlier failure
                // does not survive a successful call. sTextErreurEnCours is not cleared, so it can
                // still hold the text of a previous error.
                bErreurEnCours=false;

                // Update goes through the table row by row. Added rows go to Ps_AddTmpModeleBSD
                // and Deleted rows to Ps_SuppTmpModeleBSD, Unchanged rows are skipped, and a
                // Modified row throws. If Connect is closed, Update opens it and closes it again
                // afterwards. Each row that succeeds is accepted, so Added rows become Unchanged
                // and Deleted rows leave the table. At the first failing row the call stops, and
                // rows already sent stay written and accepted. A delete that reports zero rows
                // affected raises DBConcurrencyException.
                this.DtATmpModeleBSD.Update(Dt);

                // true means every pending Added and Deleted row was sent. The row count that
                // Update returns is not used, so a table with no pending changes also yields true.
                return true;
            }
            catch (Exception Ex)
            {
               // Ex.ToString() keeps the exception type, message and stack trace. Callers reading
               // sTextErreurEnCours therefore get the full detail, including SqlException messages
               // raised by the stored procedures.
               sTextErreurEnCours = Ex.ToString();
               // The flag and the text are set together, so a caller that sees false or
               // bErreurEnCours can read sTextErreurEnCours for the reason.
               bErreurEnCours = true;
               return false;
            }
            finally
            {
                // This runs after both the return true and the catch, so sProcedureEnCours names
                // this overload after every call, whether it succeeded or not. Because it is set
                // after the work rather than before, it still holds the previous procedure's name
                // while the update is running.
                sProcedureEnCours = "MAJTmpModeleBSD(DataTable Dt)";
            }
        }
    }
}
