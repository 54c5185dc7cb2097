/*
 * Reads and saves five tables (CentreTraitement, CampagneHeureMachine, CategorieVehicule,
 * CodeDouanier and BlocInfoPB) through one SqlDataAdapter per table, each driven by stored
 * procedures on the shared Connect object. Each adapter is built on first use by its Init method,
 * which any Get or MAJ method calls when the adapter field is still null. The short Get overloads
 * fill in defaults and pass either DsGlobal's table of the same name or the caller's table to one
 * worker. That worker sets the select parameters, clears the target table and fills it. MAJ
 * methods push pending row changes back. Failures are caught and reported through bErreurEnCours,
 * sTextErreurEnCours and sProcedureEnCours instead of being thrown.
 */
#pragma warning disable 1591

namespace AccesDBWeldefen
{

	public partial class ClAccesDB
	{
#region private void InitCentreTraitement() 
/// <summary>
/// Builds the adapter used by every CentreTraitement read and save. All four commands take the
/// Connect object held at this moment, so Connect must already be set, and replacing it later does
/// not reach this adapter. Select parameters have no source column and are given values by the
/// reading overloads. The insert, update and delete parameters each name a column, so Update copies
/// that column's value from each row into them.
/// </summary>
private void InitCentreTraitement()
{

    DtACentreTrait = new System.Data.SqlClient.SqlDataAdapter();
    this.DtACentreTrait.SelectCommand = new System.Data.SqlClient.SqlCommand();
    this.DtACentreTrait.SelectCommand.Connection = Connect;
    this.DtACentreTrait.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
    this.DtACentreTrait.SelectCommand.CommandText = "Ps_GetCentreTraitement";
    // These four filters stay on the command between calls, so each reading worker sets every one
    // of them. DBNull stands for the "all" case that the doc comments describe for 0 or null.
    this.DtACentreTrait.SelectCommand.Parameters.Add("@IdCentreTraitement",System.Data.SqlDbType.Int,4);
    this.DtACentreTrait.SelectCommand.Parameters.Add("@IdSociete",System.Data.SqlDbType.Int,4);
    this.DtACentreTrait.SelectCommand.Parameters.Add("@Actif",System.Data.SqlDbType.Bit,1);
    this.DtACentreTrait.SelectCommand.Parameters.Add("@Nom",System.Data.SqlDbType.VarChar,50);

    this.DtACentreTrait.InsertCommand = new System.Data.SqlClient.SqlCommand();
    this.DtACentreTrait.InsertCommand.Connection = Connect;
    this.DtACentreTrait.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
    this.DtACentreTrait.InsertCommand.CommandText = "Ps_AddCentreTraitement";
    // An insert sends the row's IdPersonne, IdSociete, CodeID and the three flags. It sends no
    // IdCentreTraitement and no Actif, and nothing here writes a value back into the row.
    this.DtACentreTrait.InsertCommand.Parameters.Add("@IdPersonne",System.Data.SqlDbType.Int,4,"IdPersonne");
    this.DtACentreTrait.InsertCommand.Parameters.Add("@IdSociete",System.Data.SqlDbType.Int,4,"IdSociete");
    this.DtACentreTrait.InsertCommand.Parameters.Add("@CodeID",System.Data.SqlDbType.VarChar,50,"CodeID");
    this.DtACentreTrait.InsertCommand.Parameters.Add("@Depart",System.Data.SqlDbType.Bit,1,"Depart");
    this.DtACentreTrait.InsertCommand.Parameters.Add("@Arrive",System.Data.SqlDbType.Bit,1,"Arrive");
    this.DtACentreTrait.InsertCommand.Parameters.Add("@Interne",System.Data.SqlDbType.Bit,1,"Interne");


    this.DtACentreTrait.UpdateCommand = new System.Data.SqlClient.SqlCommand();
    this.DtACentreTrait.UpdateCommand.Connection = Connect;
    this.DtACentreTrait.UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
    this.DtACentreTrait.UpdateCommand.CommandText = "Ps_ModifCentreTraitement";
    // An update identifies the record by IdCentreTraitement and sends Actif. It does not send
    // IdSociete or IdPersonne, so edits to those columns in a row are not saved by this command.
    this.DtACentreTrait.UpdateCommand.Parameters.Add("@IdCentreTraitement",System.Data.SqlDbType.Int,4,"IdCentreTraitement");
    this.DtACentreTrait.UpdateCommand.Parameters.Add("@CodeID",System.Data.SqlDbType.VarChar,50,"CodeID");
    this.DtACentreTrait.UpdateCommand.Parameters.Add("@Depart",System.Data.SqlDbType.Bit,1,"Depart");
    this.DtACentreTrait.UpdateCommand.Parameters.Add("@Arrive",System.Data.SqlDbType.Bit,1,"Arrive");
    this.DtACentreTrait.UpdateCommand.Parameters.Add("@Actif",System.Data.SqlDbType.Bit,1,"Actif");
    this.DtACentreTrait.UpdateCommand.Parameters.Add("@Interne",System.Data.SqlDbType.Bit,1,"Interne");

    this.DtACentreTrait.DeleteCommand = new System.Data.SqlClient.SqlCommand();
    this.DtACentreTrait.DeleteCommand.Connection = Connect;
    this.DtACentreTrait.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
    this.DtACentreTrait.DeleteCommand.CommandText = "Ps_SuppCentreTraitement";
    // A delete needs only the key column of the deleted row.
    this.DtACentreTrait.DeleteCommand.Parameters.Add("@IdCentreTraitement",System.Data.SqlDbType.Int,4,"IdCentreTraitement");
}
#endregion
#region public bool GetCentreTraitement()
/// <summary>
/// Lecture des CentreTraitement
/// </summary>
public bool GetCentreTraitement()
{

    // Reads all centres (id 0) of the class's own IdSociete, active only (1), into DsGlobal's
    // "CentreTraitement" table.
    return GetCentreTraitement(0, IdSociete,1, DsGlobal.Tables["CentreTraitement"]);
}
#endregion
#region public bool GetCentreTraitement(int IdCentreTraitement)
/// <summary>
/// Lecture des CentreTraitement
/// </summary>
/// <param name="IdCentreTraitement">int CentreTraitement a lire, 0 pour tous.</param>
public bool GetCentreTraitement(int IdCentreTraitement)
{

    // Same defaults as above, but narrowed to one id. Passing 0 still reads all centres.
    return GetCentreTraitement(IdCentreTraitement, IdSociete,1, DsGlobal.Tables["CentreTraitement"]);
}
#endregion
#region public bool GetCentreTraitement(int IdCentreTraitement, int IdSociete, int Actif)
/// <summary>
/// Lecture des CentreTraitement
/// </summary>
/// <param name="IdCentreTraitement">int CentreTraitement a lire, 0 pour tous.</param>
/// <param name="IdSociete">int société a lire.</param>
/// <param name="Actif">0 Pour Non Actif 1 Pour Actif -1 pour tous </param> 
public bool GetCentreTraitement(int IdCentreTraitement,int IdSociete,int Actif)
{

    // Here the IdSociete parameter hides the class member of the same name, so the value passed in
    // is used, not the stored one. Actif = -1 reads both active and inactive centres.
    return GetCentreTraitement(IdCentreTraitement, IdSociete,Actif, DsGlobal.Tables["CentreTraitement"]);
}
#endregion
#region public bool GetCentreTraitement(String Nom, int IdSociete)
/// <summary>
/// Lecture des CentreTraitement
/// </summary>
/// <param name="Nom">Nom du CentreTraitement a lire, null pour tous.</param>
/// <param name="IdSociete">int société a lire.</param>
public bool GetCentreTraitement(string Nom,int IdSociete)
{

    // A name lookup goes to its own worker, which clears the id and Actif filters that an id-based
    // read may have left set.
    return GetCentreTraitement(Nom, IdSociete,DsGlobal.Tables["CentreTraitement"]);
}
#endregion
#region public bool GetCentreTraitement(Datatable Dt)
/// <summary>
/// Lecture des CentreTraitement
/// </summary>
/// <param name="Dt">DataTable a remplir</param>
public bool GetCentreTraitement(System.Data.DataTable Dt)
{

    // Same defaults as the parameterless read, but the rows go into the caller's table instead of
    // DsGlobal.
    return GetCentreTraitement(0, IdSociete,1, Dt);
}
#endregion
#region public bool GetCentreTraitement(int IdCentreTraitement,Datatable Dt)
/// <summary>
/// Lecture des CentreTraitement
/// </summary>
/// <param name="IdCentreTraitement">int CentreTraitement a lire, 0 pour tous.</param>
/// <param name="Dt">DataTable a remplir</param>
public bool GetCentreTraitement(int IdCentreTraitement,System.Data.DataTable Dt)
{

    // The caller's table receives one centre, or all centres when the id is 0, for the class's
    // IdSociete, active only.
    return GetCentreTraitement(IdCentreTraitement, IdSociete,1, Dt);
}
#endregion
#region public bool GetCentreTraitement(int IdCentreTraitement,int IdSociete,int Actif,Datatable Dt)
/// <summary>
/// Lecture des CentreTraitement
/// </summary>
/// <param name="IdCentreTraitement">int CentreTraitement a lire, 0 pour tous.</param>
/// <param name="Dt">DataTable a remplir</param>
///<param name="IdSociete">int société </param>
/// <param name="Actif">0 Pour Non Actif 1 Pour Actif -1 pour tous </param>
public bool GetCentreTraitement(int IdCentreTraitement,int IdSociete,int Actif,System.Data.DataTable Dt)
{

    try
    {
        // Building the adapter inside the try means a failure in Init is reported like any other
        // error. Resetting the flag afterwards keeps an earlier failure from showing after a
        // success.
        if (DtACentreTrait == null)InitCentreTraitement();
        bErreurEnCours=false;
        // Clearing first makes Fill replace the previous result instead of adding to it. If Dt is
        // null, for example when DsGlobal has no table named "CentreTraitement", the exception is
        // caught below and the method returns false.
        Dt.Clear();
        // 0 and 1 are sent as given, and any negative value sends DBNull. For example, Actif = -1
        // gives @Actif = DBNull, while Actif = 0 gives 0.
        if (Actif >= 0) DtACentreTrait.SelectCommand.Parameters["@Actif"].Value=Actif; else DtACentreTrait.SelectCommand.Parameters["@Actif"].Value=System.DBNull.Value;
        // Any id at or below zero becomes DBNull, so 0 and negative ids both read all centres.
        // IdCentreTraitement = 12 sends 12.
        if (IdCentreTraitement > 0) DtACentreTrait.SelectCommand.Parameters["@IdCentreTraitement"].Value=IdCentreTraitement; else DtACentreTrait.SelectCommand.Parameters["@IdCentreTraitement"].Value=System.DBNull.Value;
        // The same rule applies to the company: IdSociete = 0 sends DBNull, so the read is not
        // narrowed to one company.
        if (IdSociete > 0) DtACentreTrait.SelectCommand.Parameters["@IdSociete"].Value = IdSociete; else DtACentreTrait.SelectCommand.Parameters["@IdSociete"].Value = System.DBNull.Value;
        // The name overload may have left a name on this shared command, which would otherwise
        // narrow this id-based read as well.
        DtACentreTrait.SelectCommand.Parameters["@Nom"].Value=System.DBNull.Value;

        // Fill opens the connection if it is closed and closes it again afterwards, adding one row
        // to Dt per result row.
        DtACentreTrait.Fill(Dt);

        return true;
    }
    catch(System.Exception e)
    {
        // The exception is not rethrown. Its full text, including the stack trace, is kept for the
        // caller, who must check the false return or bErreurEnCours.
        sTextErreurEnCours=e.ToString();
        bErreurEnCours=true;
        return false;
    }
    finally
    {
        // The finally block runs on success and on failure alike, so sProcedureEnCours names the
        // last worker entered, not only a failing one.
        sProcedureEnCours="GetCentreTraitement(int IdCentreTraitement, int IdSociete, DataTable Dt)";
    }
}
#endregion
#region public bool GetCentreTraitement(String Nom,int IdSociete,Datatable Dt)
/// <summary>
/// Lecture des CentreTraitement
/// </summary>
/// <param name="Nom">Nom du CentreTraitement a lire, null pour tous.</param>
/// <param name="IdSociete">int société a lire.</param>
/// <param name="Dt">DataTable a remplir</param>
public bool GetCentreTraitement(string Nom,int IdSociete,System.Data.DataTable Dt)
{

    try
    {
        if (DtACentreTrait == null)InitCentreTraitement();
        bErreurEnCours=false;
        Dt.Clear();
        // A null name sends DBNull, so the read is not narrowed by name. Any other string is sent
        // as it is.
        if (Nom != null) DtACentreTrait.SelectCommand.Parameters["@Nom"].Value=Nom; else DtACentreTrait.SelectCommand.Parameters["@Nom"].Value=System.DBNull.Value;
        if (IdSociete > 0) DtACentreTrait.SelectCommand.Parameters["@IdSociete"].Value = IdSociete; else DtACentreTrait.SelectCommand.Parameters["@IdSociete"].Value = System.DBNull.Value;
        // The id and Actif left by an earlier id-based read are cleared, so the name filter is the
        // one that applies.
        DtACentreTrait.SelectCommand.Parameters["@IdCentreTraitement"].Value=System.DBNull.Value;
        DtACentreTrait.SelectCommand.Parameters["@Actif"].Value=System.DBNull.Value;
        DtACentreTrait.Fill(Dt);

        return true;
    }
    catch(System.Exception e)
    {
        sTextErreurEnCours=e.ToString();
        bErreurEnCours=true;
        return false;
    }
    finally
    {
        sProcedureEnCours="GetCentreTraitement(string Nom, int IdSociete, DataTable Dt)";
    }
}
#endregion
#region public bool MAJCentreTraitement()
/// <summary>
/// Mise à jour de la table CentreTraitement. Uniquement l'objet DsGlobal
/// </summary>
public bool MAJCentreTraitement()
{
    try
    {
        if (DtACentreTrait == null)InitCentreTraitement();
        bErreurEnCours=false;
        // Update walks the rows of DsGlobal's "CentreTraitement" table and runs the insert, update
        // or delete command according to each row's state, skipping unchanged rows. Rows that
        // succeed have their changes accepted, so a second call does not send them again. On the
        // first failing row Update throws, which is caught below. Rows already saved stay saved,
        // and the rest keep their pending state.
        DtACentreTrait.Update(DsGlobal,"CentreTraitement");
        return true;
    }
    catch(System.Exception e)
    {
        sTextErreurEnCours=e.ToString();
        bErreurEnCours=true;
        return false;
    }
    finally
    {
        sProcedureEnCours="MAJCentreTraitement()";
    }
}
#endregion
#region public bool MAJCentreTraitement(Datatable Dt)
/// <summary>
/// Mise à jour de la table CentreTraitement.
/// </summary>
/// <param name="Dt">DataTable à utiliser pour la mise a jour de la base de données</param>
public bool MAJCentreTraitement(System.Data.DataTable Dt)
{
    try
    {
        if (DtACentreTrait == null)InitCentreTraitement();
        bErreurEnCours=false;
        // Same as above, but on the caller's table. That table must hold every column named by the
        // insert, update and delete parameters, or Update fails and the method returns false.
        DtACentreTrait.Update(Dt);
        return true;
    }
    catch(System.Exception e)
    {
        sTextErreurEnCours=e.ToString();
        bErreurEnCours=true;
        return false;
    }
    finally
    {
        sProcedureEnCours="MAJCentreTraitement(DataTable Dt)";
    }
}
#endregion
#region private void InitCampagneHeureMachine() 
/// <summary>
/// Builds the adapter for records keyed by the pair IdCampagne and IdMachine, each carrying
/// DateDebut and DateFin. The select takes both ids as filters, and both are set on every read.
/// </summary>
private void InitCampagneHeureMachine()
{

    DtACampagneHeureMachine = new System.Data.SqlClient.SqlDataAdapter();
    this.DtACampagneHeureMachine.SelectCommand = new System.Data.SqlClient.SqlCommand();
    this.DtACampagneHeureMachine.SelectCommand.Connection = Connect;
    this.DtACampagneHeureMachine.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
    this.DtACampagneHeureMachine.SelectCommand.CommandText = "Ps_GetCampagneHeureMachine";
    this.DtACampagneHeureMachine.SelectCommand.Parameters.Add("@IdCampagne",System.Data.SqlDbType.Int,4);
    this.DtACampagneHeureMachine.SelectCommand.Parameters.Add("@IdMachine",System.Data.SqlDbType.Int,4);

    this.DtACampagneHeureMachine.InsertCommand = new System.Data.SqlClient.SqlCommand();
    this.DtACampagneHeureMachine.InsertCommand.Connection = Connect;
    this.DtACampagneHeureMachine.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
    this.DtACampagneHeureMachine.InsertCommand.CommandText = "Ps_AddCampagneHeureMachine";
    this.DtACampagneHeureMachine.InsertCommand.Parameters.Add("@IdCampagne",System.Data.SqlDbType.Int,4,"IdCampagne");
    this.DtACampagneHeureMachine.InsertCommand.Parameters.Add("@IdMachine",System.Data.SqlDbType.Int,4,"IdMachine");
    this.DtACampagneHeureMachine.InsertCommand.Parameters.Add("@DateDebut",System.Data.SqlDbType.DateTime,8,"DateDebut");
    this.DtACampagneHeureMachine.InsertCommand.Parameters.Add("@DateFin",System.Data.SqlDbType.DateTime,8,"DateFin");



    this.DtACampagneHeureMachine.UpdateCommand = new System.Data.SqlClient.SqlCommand();
    this.DtACampagneHeureMachine.UpdateCommand.Connection = Connect;
    this.DtACampagneHeureMachine.UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
    this.DtACampagneHeureMachine.UpdateCommand.CommandText = "Ps_ModifCampagneHeureMachine";

    // No separate key parameter is defined. The update sends the row's current IdCampagne and
    // IdMachine together with the two dates.
    this.DtACampagneHeureMachine.UpdateCommand.Parameters.Add("@IdCampagne",System.Data.SqlDbType.Int,4,"IdCampagne");
    this.DtACampagneHeureMachine.UpdateCommand.Parameters.Add("@IdMachine",System.Data.SqlDbType.Int,4,"IdMachine");
    this.DtACampagneHeureMachine.UpdateCommand.Parameters.Add("@DateDebut",System.Data.SqlDbType.DateTime,8,"DateDebut");
    this.DtACampagneHeureMachine.UpdateCommand.Parameters.Add("@DateFin",System.Data.SqlDbType.DateTime,8,"DateFin");

    this.DtACampagneHeureMachine.DeleteCommand = new System.Data.SqlClient.SqlCommand();
    this.DtACampagneHeureMachine.DeleteCommand.Connection = Connect;
    this.DtACampagneHeureMachine.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
    this.DtACampagneHeureMachine.DeleteCommand.CommandText = "Ps_SuppCampagneHeureMachine";
    // A delete sends both ids of the row, since one id alone does not identify a record here.
    this.DtACampagneHeureMachine.DeleteCommand.Parameters.Add("@IdCampagne",System.Data.SqlDbType.Int,4,"IdCampagne");
    this.DtACampagneHeureMachine.DeleteCommand.Parameters.Add("@IdMachine",System.Data.SqlDbType.Int,4,"IdMachine");
}
#endregion
#region public bool GetCampagneHeureMachine(int IdCampagne)
/// <summary>
/// Lecture des CampagneHeureMachine
/// </summary>
/// <param name="IdCampagne">int campagne à lire, 0 pour toutes.</param>
public bool GetCampagneHeureMachine(int IdCampagne)
{

    // Machine 0 reads the hours of every machine for the campaign, into DsGlobal.
    return GetCampagneHeureMachine(IdCampagne,0);
}
#endregion
#region public bool GetCampagneHeureMachine(int IdCampagne,int IdMachine)
/// <summary>
/// Lecture des HeureMachines
/// </summary>
/// <param name="IdCampagne">int campagne à lire, 0 pour toutes.</param>
/// <param name="IdMachine">int machine à lire, 0 pour toutes.</param>
public bool GetCampagneHeureMachine(int IdCampagne,int IdMachine)
{

    try
    {
        if (DtACampagneHeureMachine == null)InitCampagneHeureMachine();
        bErreurEnCours=false;
        // Only exactly 0 becomes DBNull here. A negative id is sent as it is, unlike the
        // CentreTraitement reads, which treat anything at or below zero as "all". For example,
        // IdCampagne = -1 sends -1.
        if (IdCampagne == 0) DtACampagneHeureMachine.SelectCommand.Parameters["@IdCampagne"].Value=System.DBNull.Value; else DtACampagneHeureMachine.SelectCommand.Parameters["@IdCampagne"].Value=IdCampagne;
        if (IdMachine == 0) DtACampagneHeureMachine.SelectCommand.Parameters["@IdMachine"].Value=System.DBNull.Value; else DtACampagneHeureMachine.SelectCommand.Parameters["@IdMachine"].Value=IdMachine;
        // This overload reads straight into DsGlobal's "CampagneHeureMachine" table and clears it
        // first so the result replaces the previous one. If the table is missing, the lookup gives
        // null, the Clear throws, and the method returns false.
        DsGlobal.Tables["CampagneHeureMachine"].Clear();
        // Filling by table name lets the adapter's table mappings route the rows into DsGlobal's
        // table of that name.
        DtACampagneHeureMachine.Fill(DsGlobal,"CampagneHeureMachine");
        return true;
    }
    catch(System.Exception e)
    {
        sTextErreurEnCours=e.ToString();
        bErreurEnCours=true;
        return false;
    }
    finally
    {
        sProcedureEnCours="GetCampagneHeureMachine(int IdCampagne,int IdMachine)";
    }
}
#endregion
#region public bool GetCampagneHeureMachine(int IdCampagne,Datatable Dt)
/// <summary>
/// Lecture des CampagneHeureMachine
/// </summary>
/// <param name="IdCampagne">int campagne a lire, 0 pour toutes.</param>
/// <param name="Dt">DataTable a remplir</param>
public bool GetCampagneHeureMachine(int IdCampagne,System.Data.DataTable Dt)
{

    // Reads every machine (0) of one campaign into the caller's table.
    return GetCampagneHeureMachine(IdCampagne,0, Dt);
}
#endregion
#region public bool GetCampagneHeureMachine(int IdCampagne,int IdMachine,Datatable Dt)
/// <summary>
/// Lecture des CampagneHeureMachine
/// </summary>
/// <param name="IdCampagne">int campagne a lire, 0 pour toutes.</param>
/// <param name="IdMachine">int machine a lire, 0 pour toutes.</param>
/// <param name="Dt">DataTable a remplir</param>
public bool GetCampagneHeureMachine(int IdCampagne,int IdMachine,System.Data.DataTable Dt)
{

    try
    {
        if (DtACampagneHeureMachine == null)InitCampagneHeureMachine();
        bErreurEnCours=false;
        if (IdCampagne == 0) DtACampagneHeureMachine.SelectCommand.Parameters["@IdCampagne"].Value=System.DBNull.Value; else DtACampagneHeureMachine.SelectCommand.Parameters["@IdCampagne"].Value=IdCampagne;
        if (IdMachine == 0) DtACampagneHeureMachine.SelectCommand.Parameters["@IdMachine"].Value=System.DBNull.Value; else DtACampagneHeureMachine.SelectCommand.Parameters["@IdMachine"].Value=IdMachine;
        // The caller's table is cleared after the parameters are set but before the fill, so on a
        // failed fill it stays empty rather than keeping old rows.
        Dt.Clear();
        DtACampagneHeureMachine.Fill(Dt);
        return true;
    }
    catch(System.Exception e)
    {
        sTextErreurEnCours=e.ToString();
        bErreurEnCours=true;
        return false;
    }
    finally
    {
        sProcedureEnCours="GetCampagneHeureMachine(int IdCampagne,int IdMachine,DataTable Dt)";
    }
}
#endregion
#region public bool MAJCampagneHeureMachine()
/// <summary>
/// Mise à jour de la table CampagneHeureMachine. Uniquement l'objet DsGlobal
/// </summary>
public bool MAJCampagneHeureMachine()
{
    try
    {
        if (DtACampagneHeureMachine == null)InitCampagneHeureMachine();
        bErreurEnCours=false;
        // Sends the pending changes of DsGlobal's "CampagneHeureMachine" rows, using the insert,
        // update or delete command chosen by each row's state.
        DtACampagneHeureMachine.Update(DsGlobal,"CampagneHeureMachine");
        return true;
    }
    catch(System.Exception e)
    {
        sTextErreurEnCours=e.ToString();
        bErreurEnCours=true;
        return false;
    }
    finally
    {
        sProcedureEnCours="MAJCampagneHeureMachine()";
    }
}
#endregion
#region public bool MAJCampagneHeureMachine(Datatable Dt)
/// <summary>
/// Mise à jour de la table CampagneHeureMachine.
/// </summary>
/// <param name="Dt">DataTable à utiliser pour la mise a jour de la base de données</param>
public bool MAJCampagneHeureMachine(System.Data.DataTable Dt)
{
    try
    {
        if (DtACampagneHeureMachine == null)InitCampagneHeureMachine();
        bErreurEnCours=false;
        // Sends the pending changes of the caller's table. Its rows need the IdCampagne,
        // IdMachine, DateDebut and DateFin columns.
        DtACampagneHeureMachine.Update(Dt);
        return true;
    }
    catch(System.Exception e)
    {
        sTextErreurEnCours=e.ToString();
        bErreurEnCours=true;
        return false;
    }
    finally
    {
        sProcedureEnCours="MAJCampagneHeureMachine(DataTable Dt)";
    }
}
#endregion
#region private void InitCategorieVehicule() 
/// <summary>
/// The select here takes no parameter, so every read returns the whole list. Inserts send only
/// Libelle, while updates and deletes find the record by IdCategorieVehicule.
/// </summary>
private void InitCategorieVehicule()
{

    DtACategorieVehicule = new System.Data.SqlClient.SqlDataAdapter();
    this.DtACategorieVehicule.SelectCommand = new System.Data.SqlClient.SqlCommand();
    this.DtACategorieVehicule.SelectCommand.Connection = Connect;
    this.DtACategorieVehicule.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
    this.DtACategorieVehicule.SelectCommand.CommandText = "Ps_GetCategorieVehicule";

    this.DtACategorieVehicule.InsertCommand = new System.Data.SqlClient.SqlCommand();
    this.DtACategorieVehicule.InsertCommand.Connection = Connect;
    this.DtACategorieVehicule.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
    this.DtACategorieVehicule.InsertCommand.CommandText = "Ps_AddCategorieVehicule";
    // With a size of 50, a longer Libelle is cut to 50 characters by SqlParameter when it is sent,
    // with no error raised.
    this.DtACategorieVehicule.InsertCommand.Parameters.Add("@Libelle",System.Data.SqlDbType.VarChar,50,"Libelle");

    this.DtACategorieVehicule.UpdateCommand = new System.Data.SqlClient.SqlCommand();
    this.DtACategorieVehicule.UpdateCommand.Connection = Connect;
    this.DtACategorieVehicule.UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
    this.DtACategorieVehicule.UpdateCommand.CommandText = "Ps_ModifCategorieVehicule";
    this.DtACategorieVehicule.UpdateCommand.Parameters.Add("@IdCategorieVehicule",System.Data.SqlDbType.Int,4,"IdCategorieVehicule");
    this.DtACategorieVehicule.UpdateCommand.Parameters.Add("@Libelle",System.Data.SqlDbType.VarChar,50,"Libelle");

    this.DtACategorieVehicule.DeleteCommand = new System.Data.SqlClient.SqlCommand();
    this.DtACategorieVehicule.DeleteCommand.Connection = Connect;
    this.DtACategorieVehicule.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
    this.DtACategorieVehicule.DeleteCommand.CommandText = "Ps_SuppCategorieVehicule";
    this.DtACategorieVehicule.DeleteCommand.Parameters.Add("@IdCategorieVehicule",System.Data.SqlDbType.Int,4,"IdCategorieVehicule");
}
#endregion
#region public bool GetCategorieVehicule()
/// <summary>
/// Lecture des CategorieVehicule
/// </summary>
public bool GetCategorieVehicule()
{
    try
    {
        if (DtACategorieVehicule == null) InitCategorieVehicule();
        bErreurEnCours=false;
        // Clearing DsGlobal's table first means the full list replaces the old one instead of
        // being appended to it.
        DsGlobal.Tables["CategorieVehicule"].Clear();
        DtACategorieVehicule.Fill(DsGlobal,"CategorieVehicule");
        return true;
    }
    catch(System.Exception e)
    {
        sTextErreurEnCours=e.ToString();
        bErreurEnCours=true;
        return false;
    }
    finally
    {
        sProcedureEnCours="GetCategorieVehicule()";
    }
}
#endregion
#region public bool GetCategorieVehicule(Datatable Dt)
/// <summary>
/// Lecture des CategorieVehicule
/// </summary>
/// <param name="Dt">DataTable a remplir</param>
public bool GetCategorieVehicule(System.Data.DataTable Dt)
{
    try
    {
        if (DtACategorieVehicule == null) InitCategorieVehicule();
        bErreurEnCours=false;
        Dt.Clear();
        // The caller's table receives the full list. No filter exists for this table.
        DtACategorieVehicule.Fill(Dt);

        return true;
    }
    catch(System.Exception e)
    {
        sTextErreurEnCours=e.ToString();
        bErreurEnCours=true;
        return false;
    }
    finally
    {
        sProcedureEnCours="GetCategorieVehicule(DataTable Dt)";
    }
}
#endregion
#region public bool MAJCategorieVehicule()
/// <summary>
/// Mise à jour de la table CategorieVehicule. Uniquement l'objet DsGlobal
/// </summary>
public bool MAJCategorieVehicule()
{
    try
    {
        if (DtACategorieVehicule == null)InitCategorieVehicule();
        bErreurEnCours=false;
        // Pushes the added, modified and deleted rows of DsGlobal's "CategorieVehicule" table
        // through the three commands.
        DtACategorieVehicule.Update(DsGlobal,"CategorieVehicule");
        return true;
    }
    catch(System.Exception e)
    {
        sTextErreurEnCours=e.ToString();
        bErreurEnCours=true;
        return false;
    }
    finally
    {
        sProcedureEnCours="MAJCategorieVehicule()";
    }
}
#endregion
#region public bool MAJCategorieVehicule(Datatable Dt)
/// <summary>
/// Mise à jour de la table CategorieVehicule.
/// </summary>
/// <param name="Dt">DataTable à utiliser pour la mise a jour de la base de données</param>
public bool MAJCategorieVehicule(System.Data.DataTable Dt)
{
    try
    {
        if (DtACategorieVehicule == null)InitCategorieVehicule();
        bErreurEnCours=false;
        // Pushes the changes of the caller's table. Its rows need Libelle and, for updates and
        // deletes, IdCategorieVehicule.
        DtACategorieVehicule.Update(Dt);
        return true;
    }
    catch(System.Exception e)
    {
        sTextErreurEnCours=e.ToString();
        bErreurEnCours=true;
        return false;
    }
    finally
    {
        sProcedureEnCours="MAJCategorieVehicule(DataTable Dt)";
    }
}
#endregion
#region private void InitCodeDouanier() 
/// <summary>
/// Builds the adapter for CodeDouanier. The select takes one optional id, and saves send Libelle
/// (up to 50 characters) and Commentaire (up to 250), with longer values cut to those sizes.
/// </summary>
private void InitCodeDouanier()
{

    DtACodeDouanier = new System.Data.SqlClient.SqlDataAdapter();
    this.DtACodeDouanier.SelectCommand = new System.Data.SqlClient.SqlCommand();
    this.DtACodeDouanier.SelectCommand.Connection = Connect;
    this.DtACodeDouanier.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
    this.DtACodeDouanier.SelectCommand.CommandText = "Ps_GetCodeDouanier";
    this.DtACodeDouanier.SelectCommand.Parameters.Add("@IdCodeDouanier",System.Data.SqlDbType.Int,4);

    this.DtACodeDouanier.InsertCommand = new System.Data.SqlClient.SqlCommand();
    this.DtACodeDouanier.InsertCommand.Connection = Connect;
    this.DtACodeDouanier.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
    this.DtACodeDouanier.InsertCommand.CommandText = "Ps_AddCodeDouanier";
    this.DtACodeDouanier.InsertCommand.Parameters.Add("@Libelle",System.Data.SqlDbType.VarChar,50,"Libelle");
    this.DtACodeDouanier.InsertCommand.Parameters.Add("@Commentaire",System.Data.SqlDbType.VarChar,250,"Commentaire");

    this.DtACodeDouanier.UpdateCommand = new System.Data.SqlClient.SqlCommand();
    this.DtACodeDouanier.UpdateCommand.Connection = Connect;
    this.DtACodeDouanier.UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
    this.DtACodeDouanier.UpdateCommand.CommandText = "Ps_ModifCodeDouanier";
    this.DtACodeDouanier.UpdateCommand.Parameters.Add("@IdCodeDouanier",System.Data.SqlDbType.Int,4,"IdCodeDouanier");
    this.DtACodeDouanier.UpdateCommand.Parameters.Add("@Libelle",System.Data.SqlDbType.VarChar,50,"Libelle");
    this.DtACodeDouanier.UpdateCommand.Parameters.Add("@Commentaire",System.Data.SqlDbType.VarChar,250,"Commentaire");

    this.DtACodeDouanier.DeleteCommand = new System.Data.SqlClient.SqlCommand();
    this.DtACodeDouanier.DeleteCommand.Connection = Connect;
    this.DtACodeDouanier.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
    this.DtACodeDouanier.DeleteCommand.CommandText = "Ps_SuppCodeDouanier";
    this.DtACodeDouanier.DeleteCommand.Parameters.Add("@IdCodeDouanier",System.Data.SqlDbType.Int,4,"IdCodeDouanier");
}
#endregion
#region public bool GetCodeDouanier()
/// <summary>
/// Lecture des CodeDouanier
/// </summary>
public bool GetCodeDouanier()
{
    // Id 0 reads all codes into DsGlobal's "CodeDouanier" table.
    return GetCodeDouanier(0, DsGlobal.Tables["CodeDouanier"]);
}
#endregion
#region public bool GetCodeDouanier(int IdCodeDouanier)
/// <summary>
/// Lecture des CodeDouanier
/// </summary>
/// <param name="IdCodeDouanier">int CodeDouanier a lire, 0 pour tous.</param>
public bool GetCodeDouanier(int IdCodeDouanier)
{
    // Reads one code into DsGlobal, or all codes when the id is 0.
    return GetCodeDouanier(IdCodeDouanier, DsGlobal.Tables["CodeDouanier"]);
}
#endregion
#region public bool GetCodeDouanier(int IdCodeDouanier, Datatable Dt)
/// <summary>
/// Lecture des CodeDouanier
/// </summary>
/// <param name="IdCodeDouanier">int CodeDouanier a lire, 0 pour tous.</param>
/// <param name="Dt">DataTable a remplir</param>
public bool GetCodeDouanier(int IdCodeDouanier, System.Data.DataTable Dt)
{

    try
    {
        if (DtACodeDouanier == null)InitCodeDouanier();
        bErreurEnCours=false;
        Dt.Clear();
        // Any id at or below zero sends DBNull for the "all" case. IdCodeDouanier = 7 sends 7, and
        // -3 sends DBNull.
        if (IdCodeDouanier > 0) DtACodeDouanier.SelectCommand.Parameters["@IdCodeDouanier"].Value=IdCodeDouanier; else DtACodeDouanier.SelectCommand.Parameters["@IdCodeDouanier"].Value=System.DBNull.Value;
        DtACodeDouanier.Fill(Dt);

        return true;
    }
    catch(System.Exception e)
    {
        sTextErreurEnCours=e.ToString();
        bErreurEnCours=true;
        return false;
    }
    finally
    {
        sProcedureEnCours="GetCodeDouanier(int IdCodeDouanier, DataTable Dt)";
    }
}
#endregion
#region public bool MAJCodeDouanier()
/// <summary>
/// Mise à jour de la table CodeDouanier. Uniquement l'objet DsGlobal
/// </summary>
public bool MAJCodeDouanier()
{
    try
    {
        if (DtACodeDouanier == null)InitCodeDouanier();
        bErreurEnCours=false;
        // Sends the pending row changes of DsGlobal's "CodeDouanier" table. After a success those
        // rows no longer count as changed.
        DtACodeDouanier.Update(DsGlobal,"CodeDouanier");
        return true;
    }
    catch(System.Exception e)
    {
        sTextErreurEnCours=e.ToString();
        bErreurEnCours=true;
        return false;
    }
    finally
    {
        sProcedureEnCours="MAJCodeDouanier()";
    }
}
#endregion
#region public bool MAJCodeDouanier(Datatable Dt)
/// <summary>
/// Mise à jour de la table CodeDouanier.
/// </summary>
/// <param name="Dt">DataTable à utiliser pour la mise a jour de la base de données</param>
public bool MAJCodeDouanier(System.Data.DataTable Dt)
{
    try
    {
        if (DtACodeDouanier == null)InitCodeDouanier();
        bErreurEnCours=false;
        // Sends the pending row changes of the caller's table, which needs the Libelle,
        // Commentaire and IdCodeDouanier columns.
        DtACodeDouanier.Update(Dt);
        return true;
    }
    catch(System.Exception e)
    {
        sTextErreurEnCours=e.ToString();
        bErreurEnCours=true;
        return false;
    }
    finally
    {
        sProcedureEnCours="MAJCodeDouanier(DataTable Dt)";
    }
}
#endregion
#region private void InitBlocInfoPB() 
/// <summary>
/// Only a parameterless select is configured, so this adapter reads the whole BlocInfoPB result and
/// has no commands for saving rows.
/// </summary>
private void InitBlocInfoPB()
{

    DtABlocInfoPB = new System.Data.SqlClient.SqlDataAdapter();
    this.DtABlocInfoPB.SelectCommand = new System.Data.SqlClient.SqlCommand();
    this.DtABlocInfoPB.SelectCommand.Connection = Connect;
    this.DtABlocInfoPB.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
    this.DtABlocInfoPB.SelectCommand.CommandText = "Ps_GetBlocInfoPB";
}
#endregion
#region public bool GetBlocInfoPB()
/// <summary>
/// Lecture des BlocInfoPB
/// </summary>
public bool GetBlocInfoPB()
{
    // Fills DsGlobal's "BlocInfoPB" table. A missing table reaches the worker as null and ends in
    // a false return.
    return GetBlocInfoPB(DsGlobal.Tables["BlocInfoPB"]);
}
#endregion
#region public bool GetBlocInfoPB(Datatable Dt)
/// <summary>
/// Lecture des BlocInfoPB
/// </summary>
/// <param name="Dt">DataTable a remplir</param>
public bool GetBlocInfoPB(System.Data.DataTable Dt)
{
    try
    {
        if (DtABlocInfoPB == null)InitBlocInfoPB();
        bErreurEnCours=false;
        // Clearing before the fill makes each read replace the previous rows.
        Dt.Clear();
        DtABlocInfoPB.Fill(Dt);

        return true;
    }
    catch(System.Exception e)
    {
        sTextErreurEnCours=e.ToString();
        bErreurEnCours=true;
        return false;
    }
    finally
    {
        // Recorded on success and on failure alike, like the other workers in this class.
        sProcedureEnCours="GetBlocInfoPB(DataTable Dt)";
    }
}
#endregion
	}
}

#pragma warning restore 1591
