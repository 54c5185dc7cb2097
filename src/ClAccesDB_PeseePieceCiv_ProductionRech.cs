/*
 * Reads and saves rows for the pesee/piece link table, PieceCivile, Port, Produit and Production
 * by binding SqlDataAdapter objects to stored procedures on the shared Connect connection. Each
 * adapter is built by its Init method the first time a Get or MAJ method finds the field null, and
 * is then reused, with only the select parameter values changed per call. Get methods clear the
 * target DataTable (unless asked not to), send unset filters as SQL NULL, and call Fill. MAJ
 * methods hand a table to Update, which runs the insert, update or delete procedure for each
 * changed row. Short overloads default the table to one in DsGlobal and the company to the
 * IdSociete field, and the try/catch methods report failure by returning false with bErreurEnCours
 * and sTextErreurEnCours set.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccesDBWeldefen
{
  public partial class ClAccesDB
  {
    #region Fonctions privées
    // Init pour 'PeseePieceCivile'
    private void InitPeseePieceCiv()
    {
      // Builds the adapter for the IdPesee/IdPieceCiv link with select, insert and delete
      // procedures but no update command. MAJPeseePieceCivile can therefore save added and deleted
      // rows, while a modified row makes Update throw, which its catch turns into a false return.
      DtAPeseePieceCiv = new SqlDataAdapter();

      // Select pour PeseePieceCiv
      DtAPeseePieceCiv.SelectCommand = new SqlCommand();
      // Every command of this class runs on that one connection.
      DtAPeseePieceCiv.SelectCommand.Connection = Connect;
      // With CommandType.StoredProcedure, CommandText is the procedure name and the parameters are
      // passed to it by name.
      DtAPeseePieceCiv.SelectCommand.CommandType = CommandType.StoredProcedure;
      DtAPeseePieceCiv.SelectCommand.CommandText = "Ps_GetPeseePieceCivile";
      // Select parameters have no source column. GetPeseePieceCivile sets their Value on each
      // call, and that value stays on the shared command until the next call overwrites it.
      DtAPeseePieceCiv.SelectCommand.Parameters.Add( "@IdPesee", SqlDbType.Int, 4 );
      DtAPeseePieceCiv.SelectCommand.Parameters.Add( "@IdPieceCiv", SqlDbType.Int, 4 );

      // Insert pour PeseePieceCiv
      DtAPeseePieceCiv.InsertCommand = new SqlCommand();
      DtAPeseePieceCiv.InsertCommand.Connection = Connect;
      DtAPeseePieceCiv.InsertCommand.CommandType = CommandType.StoredProcedure;
      DtAPeseePieceCiv.InsertCommand.CommandText = "Ps_AddPeseePieceCivile";
      // The fourth argument names the DataRow column. During Update the adapter copies that
      // column's value from each row it processes into the parameter.
      DtAPeseePieceCiv.InsertCommand.Parameters.Add( "@IdPesee", SqlDbType.Int, 4, "IdPesee" );
      DtAPeseePieceCiv.InsertCommand.Parameters.Add( "@IdPieceCiv", SqlDbType.Int, 4, "IdPieceCiv" );
  
      // Delete pour PeseePieceCiv
      DtAPeseePieceCiv.DeleteCommand = new SqlCommand();
      DtAPeseePieceCiv.DeleteCommand.Connection = Connect;
      DtAPeseePieceCiv.DeleteCommand.CommandType = CommandType.StoredProcedure;
      DtAPeseePieceCiv.DeleteCommand.CommandText = "Ps_SuppPeseePieceCivile";
      DtAPeseePieceCiv.DeleteCommand.Parameters.Add( "@IdPesee", SqlDbType.Int, 4, "IdPesee" );
      DtAPeseePieceCiv.DeleteCommand.Parameters.Add( "@IdPieceCiv", SqlDbType.Int, 4, "IdPieceCiv" );
    }

    public bool GetPeseePieceCivile( int IdPesee )
    {
      // Shortcut that targets the DsGlobal "PeseePieceCivile" table and filters on IdPesee only.
      return GetPeseePieceCivile( IdPesee, DsGlobal.Tables["PeseePieceCivile"] );
    }

    public bool GetPeseePieceCivile( int IdPesee, DataTable Dt )
    {
      // Passing 0 for IdPieceCiv makes the full overload send NULL for that filter.
      return GetPeseePieceCivile( IdPesee, 0, Dt );
    }

    public bool GetPeseePieceCivile( int IdPesee, int IdPieceCiv )
    {
      return GetPeseePieceCivile( IdPesee, IdPieceCiv, DsGlobal.Tables["PeseePieceCivile"] );
    }

    public bool GetPeseePieceCivile( int IdPesee, int IdPieceCiv, DataTable Dt )
    {
      try
      {
        // The adapter field stays null until the first call, and every later call reuses the same
        // commands. Callers therefore need no separate setup step.
        if (DtAPeseePieceCiv == null)
          InitPeseePieceCiv(); //Init du DataAdapteur de PeseePieceCiv
        // The flag is reset at the start so that an earlier failure does not linger after a
        // successful call. The catch sets it again.
        bErreurEnCours = false;
        // Fill appends to whatever the table already holds, so clearing first leaves only this
        // query's rows. A null Dt throws here and is reported through the catch like a database
        // error.
        Dt.Clear();

        // Ids of zero or less mean no filter and are sent as DBNull. For example, IdPesee = 12
        // with IdPieceCiv = 0 sends @IdPesee = 12 and @IdPieceCiv = NULL. What NULL selects is
        // decided by the stored procedure.
        if ( IdPesee > 0 )
          DtAPeseePieceCiv.SelectCommand.Parameters["@IdPesee"].Value = IdPesee;
        else
          DtAPeseePieceCiv.SelectCommand.Parameters["@IdPesee"].Value = DBNull.Value;

        if ( IdPieceCiv > 0 )
          DtAPeseePieceCiv.SelectCommand.Parameters["@IdPieceCiv"].Value = IdPieceCiv;
        else
          DtAPeseePieceCiv.SelectCommand.Parameters["@IdPieceCiv"].Value = DBNull.Value;

        // Fill opens Connect itself if it is closed and closes it again afterwards. It leaves an
        // already open connection open.
        DtAPeseePieceCiv.Fill( Dt );
        return true;
      }
      catch ( Exception e )
      {
        // e.ToString() keeps the exception type, message and stack trace, so a caller that sees
        // false can read the full cause here.
        sTextErreurEnCours = e.ToString();
        bErreurEnCours = true;
        return false;
      }
      finally {
        // The finally block runs on success and on failure. sProcedureEnCours therefore names the
        // last method that went through this path, even when nothing went wrong.
        sProcedureEnCours = "GetPeseePieceCivile(int IdPesee, int IdPieceCiv,DataTable Dt)";
      }//try
    }//-------------------------------------------------------------------

    public bool MAJPeseePieceCivile()
    {
      // Saves the pending changes of the DsGlobal "PeseePieceCivile" table.
      return MAJPeseePieceCivile( DsGlobal.Tables["PeseePieceCivile"] );
    }

    public bool MAJPeseePieceCivile( DataTable Dt )
    {
      //On lit tout le dataset
      try
	 	{
        // MAJ methods also initialise lazily, so a table can be saved even if nothing was ever
        // loaded through this adapter.
        if (DtAPeseePieceCiv == null)
          InitPeseePieceCiv();		 			
	 		bErreurEnCours = false;
         // Update checks each row's RowState. Added rows go to Ps_AddPeseePieceCivile, deleted
         // rows go to Ps_SuppPeseePieceCivile, and unchanged rows are skipped. Rows that succeed
         // are accepted, so their state becomes Unchanged. If one row fails, the exception stops
         // the loop here, and rows processed before it have already been sent.
         DtAPeseePieceCiv.Update( Dt );
	      return true;
	    }
      catch (Exception e)
      {
	      sTextErreurEnCours = e.ToString();
	      bErreurEnCours = true;
		  return false;
	    }
      finally {
        sProcedureEnCours = "MAJPeseePieceCivile(DataTable Dt)";
      }
      //try
	}
    
    #endregion

    #region Fonctions privées
    // Init pour 'PieceCivile'
    private void InitPieceCivile()
    {
      // Unlike the link adapter, this one also has an UpdateCommand, so modified PieceCivile rows
      // can be saved as well as added and deleted ones.
      DtAPieceCivile = new SqlDataAdapter();

      // Select pour PieceCivile
      DtAPieceCivile.SelectCommand = new SqlCommand();
      DtAPieceCivile.SelectCommand.Connection = Connect;
      DtAPieceCivile.SelectCommand.CommandType = CommandType.StoredProcedure;
      DtAPieceCivile.SelectCommand.CommandText = "Ps_GetPieceCivile";
      // The select takes both a piece id and an IdPesee. GetPieceCivile sets both on every call.
      DtAPieceCivile.SelectCommand.Parameters.Add( "@IdPieceCiv", SqlDbType.Int, 4 );
      DtAPieceCivile.SelectCommand.Parameters.Add( "@IdPesee", SqlDbType.Int, 4 );

      // Insert pour PieceCivile
      DtAPieceCivile.InsertCommand = new SqlCommand();
      DtAPieceCivile.InsertCommand.Connection = Connect;
      DtAPieceCivile.InsertCommand.CommandType = CommandType.StoredProcedure;
      DtAPieceCivile.InsertCommand.CommandText = "Ps_AddPieceCivile";
      DtAPieceCivile.InsertCommand.Parameters.Add( "@IdTypePieceCiv", SqlDbType.Int, 4, "IdTypePieceCiv" );
      // Size 50 limits how much of each VarChar value is sent to the procedure.
      DtAPieceCivile.InsertCommand.Parameters.Add( "@Numero", SqlDbType.VarChar, 50, "Numero" );
      // SmallDateTime only covers 1900-01-01 through 2079-06-06, to the minute. A DateDelivrance
      // outside that range makes Update fail for that row.
      DtAPieceCivile.InsertCommand.Parameters.Add( "@DateDelivrance", SqlDbType.SmallDateTime, 4, "DateDelivrance" );
      DtAPieceCivile.InsertCommand.Parameters.Add( "@LieuDelivrance", SqlDbType.VarChar, 50, "LieuDelivrance" );
      DtAPieceCivile.InsertCommand.Parameters.Add( "@Note1", SqlDbType.VarChar, 50, "Note1" );
      DtAPieceCivile.InsertCommand.Parameters.Add( "@Note2", SqlDbType.VarChar, 50, "Note2" );
      DtAPieceCivile.InsertCommand.Parameters.Add( "@Note3", SqlDbType.VarChar, 50, "Note3" );

      // Update pour PieceCivile
      DtAPieceCivile.UpdateCommand = new SqlCommand();
      DtAPieceCivile.UpdateCommand.Connection = Connect;
      DtAPieceCivile.UpdateCommand.CommandType = CommandType.StoredProcedure;
      DtAPieceCivile.UpdateCommand.CommandText = "Ps_ModifPieceCivile";
      // The update takes the key IdPieceCiv from the row and sends every editable column. The
      // procedure receives the whole row, not only the fields that changed.
      DtAPieceCivile.UpdateCommand.Parameters.Add( "@IdPieceCiv", SqlDbType.Int, 4, "IdPieceCiv" );
      DtAPieceCivile.UpdateCommand.Parameters.Add( "@IdTypePieceCiv", SqlDbType.Int, 4, "IdTypePieceCiv" );
      DtAPieceCivile.UpdateCommand.Parameters.Add( "@Numero", SqlDbType.VarChar, 50, "Numero" );
      DtAPieceCivile.UpdateCommand.Parameters.Add( "@DateDelivrance", SqlDbType.SmallDateTime, 4, "DateDelivrance" );
      DtAPieceCivile.UpdateCommand.Parameters.Add( "@LieuDelivrance", SqlDbType.VarChar, 50, "LieuDelivrance" );
      DtAPieceCivile.UpdateCommand.Parameters.Add( "@Note1", SqlDbType.VarChar, 50, "Note1" );
      DtAPieceCivile.UpdateCommand.Parameters.Add( "@Note2", SqlDbType.VarChar, 50, "Note2" );
      DtAPieceCivile.UpdateCommand.Parameters.Add( "@Note3", SqlDbType.VarChar, 50, "Note3" );

      // Delete pour PieceCivile
      DtAPieceCivile.DeleteCommand = new SqlCommand();
      DtAPieceCivile.DeleteCommand.Connection = Connect;
      DtAPieceCivile.DeleteCommand.CommandType = CommandType.StoredProcedure;
      DtAPieceCivile.DeleteCommand.CommandText = "Ps_SuppPieceCivile";
      // Deleting needs only the key column.
      DtAPieceCivile.DeleteCommand.Parameters.Add( "@IdPieceCiv", SqlDbType.Int, 4, "IdPieceCiv" );
    }

    public bool GetPieceCivile()
    {
      // 0 becomes NULL for both filters, and the rows go into the DsGlobal "PieceCivile" table.
      return GetPieceCivile( 0 );
    }

    public bool GetPieceCivile( int IdPieceCiv )
    {
      return GetPieceCivile( IdPieceCiv, DsGlobal.Tables["PieceCivile"] );
    }

    public bool GetPieceCivile( DataTable Dt )
    {
      return GetPieceCivile( 0, Dt );
    }

    public bool GetPieceCivile( int IdPieceCiv, DataTable Dt )
    {
      // 0 for IdPesee turns that filter into NULL.
      return GetPieceCivile( IdPieceCiv, 0, Dt );
    }

    public bool GetPieceCivile( int IdPieceCiv, int IdPesee )
    {
      // The argument order is IdPieceCiv first, then IdPesee, which is the reverse of
      // GetPeseePieceCivile.
      return GetPieceCivile( IdPieceCiv, IdPesee, DsGlobal.Tables["PieceCivile"] );
    }

    public bool GetPieceCivile( int IdPieceCiv, int IdPesee, DataTable Dt )
    {
      try
      {
        if (DtAPieceCivile == null)
          InitPieceCivile(); //Init du DataAdapteur de PieceCivile
        bErreurEnCours = false;
        Dt.Clear();

        // Same rule as the link query. For instance, GetPieceCivile(0, 7) sends @IdPieceCiv = NULL
        // and @IdPesee = 7.
        if ( IdPieceCiv > 0 )
          DtAPieceCivile.SelectCommand.Parameters["@IdPieceCiv"].Value = IdPieceCiv;
        else
          DtAPieceCivile.SelectCommand.Parameters["@IdPieceCiv"].Value = DBNull.Value;

        if ( IdPesee > 0 )
          DtAPieceCivile.SelectCommand.Parameters["@IdPesee"].Value = IdPesee;
        else
          DtAPieceCivile.SelectCommand.Parameters["@IdPesee"].Value = DBNull.Value;

        // Rows land in the caller's Dt, which was cleared just above.
        DtAPieceCivile.Fill( Dt );
        return true;
      }
      catch ( Exception e )
      {
        sTextErreurEnCours = e.ToString();
        bErreurEnCours = true;
        return false;
      }
      finally {
        sProcedureEnCours = "GetPieceCivile(int IdPieceCivile, DataTable Dt)";
      }//try
    }//-------------------------------------------------------------------

    public bool MAJPieceCivile()
    {
      // Saves the DsGlobal "PieceCivile" table.
      return MAJPieceCivile( DsGlobal.Tables["PieceCivile"] );
    }

    public bool MAJPieceCivile( DataTable Dt )
    {
    //On lit tout le dataset
    try
      {
        if (DtAPieceCivile == null)
        InitPieceCivile();		 			
        bErreurEnCours = false;
        // All three commands can be used here. Added rows go to Ps_AddPieceCivile, modified rows
        // to Ps_ModifPieceCivile, and deleted rows to Ps_SuppPieceCivile.
        DtAPieceCivile.Update( Dt );
        return true;
    }
    catch (Exception e)
    {
        sTextErreurEnCours = e.ToString();
        bErreurEnCours = true;
      return false;
    }
    finally {
      sProcedureEnCours = "MAJPieceCivile(DataTable Dt)";
    }
    //try
  }
    
    #endregion

    #region Fonctions privées
    // Init pour 'Port'
    private void InitPort()
    {
      // The Port select takes only an @Actif bit and has no id filter, so every query returns
      // ports by their active state.
      DtAPort = new SqlDataAdapter();

      // Select pour Port
      DtAPort.SelectCommand = new SqlCommand();
      DtAPort.SelectCommand.Connection = Connect;
      DtAPort.SelectCommand.CommandType = CommandType.StoredProcedure;
      DtAPort.SelectCommand.CommandText = "Ps_GetPort";
      DtAPort.SelectCommand.Parameters.Add( "@Actif", SqlDbType.Bit, 1 );

      // Insert pour Port
      DtAPort.InsertCommand = new SqlCommand();
      DtAPort.InsertCommand.Connection = Connect;
      DtAPort.InsertCommand.CommandType = CommandType.StoredProcedure;
      DtAPort.InsertCommand.CommandText = "Ps_AddPort";
      DtAPort.InsertCommand.Parameters.Add( "@Libelle", SqlDbType.VarChar, 50, "Libelle" );
      DtAPort.InsertCommand.Parameters.Add( "@Embarquement", SqlDbType.Bit, 1, "Embarquement" );
      DtAPort.InsertCommand.Parameters.Add( "@Debarquement", SqlDbType.Bit, 1, "Debarquement" );
      DtAPort.InsertCommand.Parameters.Add( "@Actif", SqlDbType.Bit, 1, "Actif" );

      // Update pour Port
      DtAPort.UpdateCommand = new SqlCommand();
      DtAPort.UpdateCommand.Connection = Connect;
      DtAPort.UpdateCommand.CommandType = CommandType.StoredProcedure;
      DtAPort.UpdateCommand.CommandText = "Ps_ModifPort";
      // The update and delete identify the port by the IdPort column of the row.
      DtAPort.UpdateCommand.Parameters.Add( "@IdPort", SqlDbType.Int, 4, "IdPort" );
      DtAPort.UpdateCommand.Parameters.Add( "@Libelle", SqlDbType.VarChar, 50, "Libelle" );
      DtAPort.UpdateCommand.Parameters.Add( "@Embarquement", SqlDbType.Bit, 1, "Embarquement" );
      DtAPort.UpdateCommand.Parameters.Add( "@Debarquement", SqlDbType.Bit, 1, "Debarquement" );
      DtAPort.UpdateCommand.Parameters.Add( "@Actif", SqlDbType.Bit, 1, "Actif" );

      // Delete pour Port
      DtAPort.DeleteCommand = new SqlCommand();
      DtAPort.DeleteCommand.Connection = Connect;
      DtAPort.DeleteCommand.CommandType = CommandType.StoredProcedure;
      DtAPort.DeleteCommand.CommandText = "Ps_SuppPort";
      DtAPort.DeleteCommand.Parameters.Add( "@IdPort", SqlDbType.Int, 4, "IdPort" );
    }

    public bool GetPort()
    {
      // The default call asks for Actif = 1.
      return GetPort( 1 );
    }

    public bool GetPort( int Actif )
    {
      try
      {
        if (DtAPort == null)
          InitPort(); //Init du DataAdapteur de Port
        bErreurEnCours = false;
        // This overload works on DsGlobal's "Port" table directly. If DsGlobal has no table of
        // that name, the indexer gives null, and Clear throws into the catch.
        DsGlobal.Tables["Port"].Clear();

        // The test is >= 0 rather than > 0, so 0 is passed as a real filter value. GetPort(0)
        // sends @Actif = 0, GetPort(1) sends 1, and GetPort(-1) sends NULL.
        if (Actif >= 0)
          DtAPort.SelectCommand.Parameters["@Actif"].Value = Actif;
        else
          DtAPort.SelectCommand.Parameters["@Actif"].Value = DBNull.Value;

        // Remplissage de l'objet DataSet
        DtAPort.Fill( DsGlobal, "Port" );

        return true;
      }
      catch ( Exception e )
      {
        sTextErreurEnCours = e.ToString();
        bErreurEnCours = true;
        return false;
      }
      finally {
        sProcedureEnCours = "GetPort(int Actif)";
      }//try
    }//-------------------------------------------------------------------

    public bool GetPort( DataTable Dt )
    {
      // Same default of Actif = 1, but the rows go into the given table.
      return GetPort( 1, Dt );
    }

    public bool GetPort( int Actif, DataTable Dt )
    {
      try
      {
        if (DtAPort == null)
          InitPort(); //Init du DataAdapteur de Port
        bErreurEnCours = false;
        Dt.Clear();

        // Same sign rule as GetPort(int Actif), so 0 is kept and negative values become NULL.
        if ( Actif >= 0 )
          DtAPort.SelectCommand.Parameters["@Actif"].Value = Actif;
        else
          DtAPort.SelectCommand.Parameters["@Actif"].Value = DBNull.Value;

        DtAPort.Fill( Dt );
        return true;
      }
      catch ( Exception e )
      {
        sTextErreurEnCours = e.ToString();
        bErreurEnCours = true;
        return false;
      }
      finally {
        sProcedureEnCours = "GetPort(int Actif,DataTable Dt)";
      }//try
    }//-------------------------------------------------------------------

    public bool MAJPort()
    {
      //On lit tout le dataset
      try
      {
        if (DtAPort == null)
          InitPort();
        bErreurEnCours = false;
        // Update(DsGlobal, "Port") saves the changed rows of DsGlobal's Port table, the table
        // GetPort(int Actif) fills.
        DtAPort.Update( DsGlobal, "Port" );
        return true;
      }
      catch ( Exception e )
      {
        sTextErreurEnCours = e.ToString();
        bErreurEnCours = true;
        return false;
      }
      finally {
        sProcedureEnCours = "MAJPort()";
      }
      //------------------------------------------------
    }
    
    public bool MAJPort( DataTable Dt )
    {
      //On lit tout le dataset
      try
	 	{
        if (DtAPort == null)
          InitPort();		 			
	 		bErreurEnCours = false;
         // Saves the changed rows of the given table with the same three Port procedures.
         DtAPort.Update( Dt );
	      return true;
	    }
      catch (Exception e)
      {
	      sTextErreurEnCours = e.ToString();
	      bErreurEnCours = true;
		  return false;
	    }
      finally {
        sProcedureEnCours = "MAJPort(DataTable Dt)";
      }
      //try
	}
    
    #endregion

    #region Fonctions privées
    // Init pour 'Produit'
    private void InitProduit()
    {
      // Produit is read-only through this adapter. Only a select command is configured, with three
      // optional filters.
      DtAProduit = new SqlDataAdapter();

      // Select pour Produit
      DtAProduit.SelectCommand = new SqlCommand();
      DtAProduit.SelectCommand.Connection = Connect;
      DtAProduit.SelectCommand.CommandType = CommandType.StoredProcedure;
      DtAProduit.SelectCommand.CommandText = "Ps_GetProduit";
      DtAProduit.SelectCommand.Parameters.Add( "@IdArticle", SqlDbType.Int, 4 );
      DtAProduit.SelectCommand.Parameters.Add( "@IdChaineProd", SqlDbType.Int, 4 );
      DtAProduit.SelectCommand.Parameters.Add( "@IdSociete", SqlDbType.Int, 4 );
    }
    //-------------------------------------------------------------------

    public bool GetProduit()
    {
      // Uses 0 for the chain, which becomes NULL, and takes the company filter from the IdSociete
      // field.
      return GetProduit( 0, IdSociete, DsGlobal.Tables["Produit"] );
    }

    public bool GetProduit( int IdChaineProd )
    {
      return GetProduit( IdChaineProd, IdSociete, DsGlobal.Tables["Produit"] );
    }

    public bool GetProduit( DataTable Dt )
    {
      return GetProduit( 0, IdSociete, Dt );
    }

    public bool GetProduit( int IdChaineProd, DataTable Dt )
    {
      return GetProduit( IdChaineProd, IdSociete, Dt );
    }

    /// <summary>
    /// This overload always sends 0 for IdArticle, so callers cannot filter by article through it.
    /// </summary>
    public bool GetProduit( int IdChaineProd, int IdSociete, DataTable Dt )
    {
      // Inside this overload IdSociete is the parameter, which hides the field of the same name.
      return GetProduit( 0 ,IdChaineProd, IdSociete, Dt );
    }

    public bool GetProduit( int IdArticle, int IdChaineProd, int IdSociete, DataTable Dt )
    {
      try
      {
        if ( DtAProduit == null )
          InitProduit(); //Init du DataAdapteur de Produit
        bErreurEnCours = false;
        Dt.Clear();

        // All three filters follow the > 0 rule. GetProduit(5) with an IdSociete field of 3 sends
        // @IdArticle = NULL, @IdChaineProd = 5 and @IdSociete = 3. An IdSociete field of 0 would
        // send NULL.
        if ( IdArticle > 0 )
          DtAProduit.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
        else
          DtAProduit.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value;

        if ( IdChaineProd > 0 )
          DtAProduit.SelectCommand.Parameters["@IdChaineProd"].Value = IdChaineProd;
        else
          DtAProduit.SelectCommand.Parameters["@IdChaineProd"].Value = DBNull.Value;

        if ( IdSociete > 0 )
          DtAProduit.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
        else
          DtAProduit.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;

        DtAProduit.Fill( Dt );
        return true;
      }
      catch ( Exception e )
      {
        sTextErreurEnCours = e.ToString();
        bErreurEnCours = true;
        return false;
      }
      finally {
        sProcedureEnCours = "GetProduit(int IdChaineProd,DataTable Dt)";
      }//try
    }//-------------------------------------------------------------------

    #endregion

    #region Fonctions privées
    //-------------------------------------------------------------------
    // Init pour la table 'Production'
    private void InitProduction()
    {
      // The Production adapter has select, insert, update and delete procedures. Its select
      // filters by production id and company.
      DtAProd = new SqlDataAdapter();

      // Select pour Production
      DtAProd.SelectCommand = new SqlCommand();
      DtAProd.SelectCommand.Connection = Connect;
      DtAProd.SelectCommand.CommandType = CommandType.StoredProcedure;
      DtAProd.SelectCommand.CommandText = "Ps_GetProduction";
      DtAProd.SelectCommand.Parameters.Add( "@IdProduction", SqlDbType.Int, 4 );
      DtAProd.SelectCommand.Parameters.Add( "@IdSociete", SqlDbType.Int, 4 );

      // Insert pour Production
      DtAProd.InsertCommand = new SqlCommand();
      DtAProd.InsertCommand.Connection = Connect;
      DtAProd.InsertCommand.CommandType = CommandType.StoredProcedure;
      DtAProd.InsertCommand.CommandText = "Ps_AddProduction";
      // The insert sends IdSociete from the row, but the update has no @IdSociete. That column is
      // passed only when a row is first added.
      DtAProd.InsertCommand.Parameters.Add( "@IdSociete", SqlDbType.Int, 4, "IdSociete" );
      DtAProd.InsertCommand.Parameters.Add( "@IdChaineProd", SqlDbType.Int, 4, "IdChaineProd" );
      DtAProd.InsertCommand.Parameters.Add( "@NumProduction", SqlDbType.VarChar, 50, "NumProduction" );
      DtAProd.InsertCommand.Parameters.Add( "@IdQuart", SqlDbType.Int, 4, "IdQuart" );
      DtAProd.InsertCommand.Parameters.Add( "@DateDebut", SqlDbType.SmallDateTime, 4, "DateDebut" );
      DtAProd.InsertCommand.Parameters.Add( "@DateFin", SqlDbType.SmallDateTime, 4, "DateFin" );
      DtAProd.InsertCommand.Parameters.Add( "@Commentaire", SqlDbType.VarChar, 300, "Commentaire" );

      // Update pour Production
      DtAProd.UpdateCommand = new SqlCommand();
      DtAProd.UpdateCommand.Connection = Connect;
      DtAProd.UpdateCommand.CommandType = CommandType.StoredProcedure;
      DtAProd.UpdateCommand.CommandText = "Ps_ModifProduction";
      DtAProd.UpdateCommand.Parameters.Add( "@IdProduction", SqlDbType.Int, 4, "IdProduction" );
      DtAProd.UpdateCommand.Parameters.Add( "@IdChaineProd", SqlDbType.Int, 4, "IdChaineProd" );
      DtAProd.UpdateCommand.Parameters.Add( "@NumProduction", SqlDbType.VarChar, 50, "NumProduction" );
      DtAProd.UpdateCommand.Parameters.Add( "@IdQuart", SqlDbType.Int, 4, "IdQuart" );
      DtAProd.UpdateCommand.Parameters.Add( "@DateDebut", SqlDbType.SmallDateTime, 4, "DateDebut" );
      DtAProd.UpdateCommand.Parameters.Add( "@DateFin", SqlDbType.SmallDateTime, 4, "DateFin" );
      DtAProd.UpdateCommand.Parameters.Add( "@Commentaire", SqlDbType.VarChar, 300, "Commentaire" );

      // Delete pour Production
      DtAProd.DeleteCommand = new SqlCommand();
      DtAProd.DeleteCommand.Connection = Connect;
      DtAProd.DeleteCommand.CommandType = CommandType.StoredProcedure;
      DtAProd.DeleteCommand.CommandText = "Ps_SuppProduction";
      DtAProd.DeleteCommand.Parameters.Add( "@IdProduction", SqlDbType.Int, 4, "IdProduction" );
    }//-------------------------------------------------------------------

    // GetProduction
    public bool GetProduction()
    {
      // Fills the DsGlobal "Production" table with IdProduction = 0, ClearBeforeFill = true and
      // the IdSociete field.
      return GetProduction( DsGlobal.Tables["Production"] );
    }

    public bool GetProduction( DataTable Dt )
    {
      return GetProduction( 0, Dt );
    }

    public bool GetProduction( int IdProduction )
    {
      return GetProduction( IdProduction, DsGlobal.Tables["Production"] );
    }

    public bool GetProduction( int IdProduction, DataTable Dt )
    {
      // ClearBeforeFill defaults to true in the overloads that do not take it.
      return GetProduction( IdProduction, Dt, true );
    }

    public bool GetProduction( int IdProduction, bool ClearBeforeFill )
    {
      return GetProduction( IdProduction, DsGlobal.Tables["Production"], ClearBeforeFill );
    }

    public bool GetProduction( int IdProduction, DataTable Dt, bool ClearBeforeFill )
    {
      // Overloads without an IdSociete argument use the IdSociete field.
      return GetProduction( IdProduction, IdSociete, Dt, ClearBeforeFill );
    }

    /// <summary>
    /// Two int arguments bind here and always mean IdProduction and IdSociete. The chain-based
    /// searches are told apart by their DateTime arguments.
    /// </summary>
    public bool GetProduction( int IdProduction, int IdSociete )
    {
      return GetProduction( IdProduction, IdSociete, DsGlobal.Tables["Production"] );
    }

    public bool GetProduction( int IdProduction, int IdSociete, DataTable Dt )
    {
      return GetProduction( IdProduction, IdSociete, Dt, true );
    }

    public bool GetProduction( int IdProduction, int IdSociete, DataTable Dt, bool ClearBeforeFill )
    {
      try
      {
        // on init le DataAdapteur
        if (DtAProd == null)
          InitProduction();
        bErreurEnCours = false;

        // With ClearBeforeFill false, results of several calls pile up in Dt. If Dt has a primary
        // key, Fill refreshes matching rows instead of adding duplicates; otherwise every returned
        // row is appended.
        if ( ClearBeforeFill )
          Dt.Clear();

        // Example: GetProduction(0) with an IdSociete field of 2 sends @IdProduction = NULL and
        // @IdSociete = 2.
        if ( IdProduction > 0 )
          DtAProd.SelectCommand.Parameters["@IdProduction"].Value = IdProduction;
        else
          DtAProd.SelectCommand.Parameters["@IdProduction"].Value = DBNull.Value;

        if ( IdSociete > 0 )
          DtAProd.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
        else
          DtAProd.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;

        DtAProd.Fill( Dt );
        return true;
      }
      catch ( Exception e )
      {
        sTextErreurEnCours = e.ToString();
        bErreurEnCours = true;
        return false;
      }
      finally {
        sProcedureEnCours = "GetProduction(int IdProduction,DataTable Dt)";
      }//try
    }

    // MAJProduction
    public bool MAJProduction()
    {
      return MAJProduction( DsGlobal.Tables["Production"] );
    }

    public bool MAJProduction( DataTable Dt )
    {
      //On lit tout le dataset
      try
	 {
        // on init le DataAdapteur
        if (DtAProd == null)
        InitProduction();		 			
	 		bErreurEnCours = false;
         // Added, modified and deleted rows go to Ps_AddProduction, Ps_ModifProduction and
         // Ps_SuppProduction.
         DtAProd.Update( Dt );
	      return true;
	    }
      catch (Exception e)
      {
	      sTextErreurEnCours = e.ToString();
	      bErreurEnCours = true;
		  return false;
	    }
      finally {
        sProcedureEnCours = "MAJProduction(DataTable Dt)";
      }
      //try
	}
      
    #endregion

    #region Fonctions privées
    //-------------------------------------------------------------------
    // Init pour la table 'ProductionRech'
    private void InitProductionRech()
    {
      // This adapter has only a select. Its seven parameters are declared without sizes, and their
      // values are set for each search.
      DtAProdRech = new SqlDataAdapter();
      
      // Select pour Production
      DtAProdRech.SelectCommand = new SqlCommand();
      DtAProdRech.SelectCommand.Connection = Connect;
      DtAProdRech.SelectCommand.CommandType = CommandType.StoredProcedure;
      DtAProdRech.SelectCommand.CommandText = "Ps_GetProductionRech";
      DtAProdRech.SelectCommand.Parameters.Add( "@IdChaineProd", SqlDbType.Int );
      DtAProdRech.SelectCommand.Parameters.Add( "@IdSociete", SqlDbType.Int );
      DtAProdRech.SelectCommand.Parameters.Add( "@IdQuart", SqlDbType.Int );
      // The date bounds and the time bounds are separate SmallDateTime parameters.
      DtAProdRech.SelectCommand.Parameters.Add( "@DateDeb", SqlDbType.SmallDateTime );
      DtAProdRech.SelectCommand.Parameters.Add( "@DateFin", SqlDbType.SmallDateTime );
      DtAProdRech.SelectCommand.Parameters.Add( "@HeureDeb", SqlDbType.SmallDateTime );
      DtAProdRech.SelectCommand.Parameters.Add( "@HeureFin", SqlDbType.SmallDateTime );
    }//-------------------------------------------------------------------

    // GetProduction
    public bool GetProduction( int IdChaineProd, DateTime DateDeb, DateTime DateFin )
    {
      // The date-range overloads below each fill in one default and forward. They end in the
      // nine-argument form that also takes IdQuart. This one targets DsGlobal's "Production"
      // table, the same default table the id-based overloads use.
      return GetProduction( IdChaineProd, DateDeb, DateFin, DsGlobal.Tables["Production"] );
    }

    public bool GetProduction( int IdChaineProd, DateTime DateDeb, DateTime DateFin, DataTable Dt )
    {
      // ClearBeforeFill defaults to true.
      return GetProduction( IdChaineProd, DateDeb, DateFin, Dt, true );
    }

    public bool GetProduction( int IdChaineProd, DateTime DateDeb, DateTime DateFin, DateTime HeureDeb, DateTime HeureFin )
    {
      return GetProduction( IdChaineProd, DateDeb, DateFin, HeureDeb, HeureFin, DsGlobal.Tables["Production"] );
    }

    public bool GetProduction( int IdChaineProd, DateTime DateDeb, DateTime DateFin, DateTime HeureDeb, DateTime HeureFin, DataTable Dt )
    {
      // Takes the company from the IdSociete field and clears the table first.
      return GetProduction(IdChaineProd, DateDeb, DateFin, HeureDeb, HeureFin, IdSociete, Dt, true);
    }

    public bool GetProduction( int IdChaineProd, DateTime DateDeb, DateTime DateFin, bool ClearBeforeFill )
    {
      // Lets a caller keep earlier search results in DsGlobal's "Production" table by passing
      // false.
      return GetProduction( IdChaineProd, DateDeb, DateFin, IdSociete, DsGlobal.Tables["Production"], ClearBeforeFill );
    }

    public bool GetProduction( int IdChaineProd, DateTime DateDeb, DateTime DateFin, DataTable Dt, bool ClearBeforeFill )
    {
      return GetProduction( IdChaineProd, DateDeb, DateFin, IdSociete, Dt, ClearBeforeFill );
    }

    public bool GetProduction( int IdChaineProd, DateTime DateDeb, DateTime DateFin, int IdSociete, bool ClearBeforeFill )
    {
      // The company is given explicitly here instead of taken from the field.
      return GetProduction( IdChaineProd, DateDeb, DateFin, IdSociete, DsGlobal.Tables["Production"], ClearBeforeFill );
    }

    public bool GetProduction( int IdChaineProd, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt, bool ClearBeforeFill )
    {
      // When no time window is given, DateTime.MinValue is passed for both HeureDeb and HeureFin.
      return GetProduction( IdChaineProd, DateDeb, DateFin, DateTime.MinValue, DateTime.MinValue, IdSociete, Dt, ClearBeforeFill );
    }

    public bool GetProduction( int IdChaineProd, DateTime DateDeb, DateTime DateFin, DateTime HeureDeb, DateTime HeureFin, int IdSociete, DataTable Dt, bool ClearBeforeFill )
    {
      // IdQuart is passed as 0 from every overload that does not take one.
      return GetProduction( IdChaineProd, DateDeb, DateFin, HeureDeb, HeureFin, 0, IdSociete, Dt, ClearBeforeFill );
    }

    public bool GetProduction( int IdChaineProd, DateTime DateDeb, DateTime DateFin, DateTime HeureDeb, DateTime HeureFin, int IdQuart, int IdSociete, bool ClearBeforeFill )
    {
      // Only this overload takes an IdQuart from the caller. It targets DsGlobal's "Production"
      // table.
      return GetProduction( IdChaineProd, DateDeb, DateFin, HeureDeb, HeureFin, IdQuart, IdSociete, DsGlobal.Tables["Production"], ClearBeforeFill );
    }
    #endregion

  }//ClAccesDB
}
