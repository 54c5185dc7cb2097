/*
 * Builds SqlDataAdapter objects on first use that call stored procedures on the shared connection,
 * and uses them to fill DataTables or write row changes back. Each public Get or MAJ method
 * creates its adapter through the matching Init method while the field is still null, clears the
 * error flag, turns its arguments into procedure parameters, and calls Fill or Update. Shorter
 * overloads supply a default and pass down to one full method. The defaults are a DsGlobal table
 * looked up by name, 0 for an absent id, DateTime.MinValue for an absent date or time, and true
 * for clearing. A caught exception is stored in sTextErreurEnCours with bErreurEnCours set to true
 * and makes the method return false, and the finally block sets sProcedureEnCours on every exit.
 */
using System;
using System.Data;
using System.Data.SqlClient;


namespace AccesDBWeldefen
{
	//========================================//
	//===== Classe d'Acc辑 SQL SERVER 2000 ====//
	//========================================//
	
	public partial class ClAccesDB
	{

		#region Propri閠閟 DataAdapter

		//~~~~~~~~~~~~~~~
		//	   DtAProdEntrantRech
		//~~~~~~~~~~~~~~~
      
		private void InitProductionEntrantRech()
		{
			// Only GetProductionEntrant calls this, and only when the field is null, so the
			// adapter and its parameter collection are built once and reused on later calls.
			DtAProdEntrantRech = new SqlDataAdapter();

			DtAProdEntrantRech.SelectCommand = new SqlCommand();
			// Every command in this class runs on that one connection.
			DtAProdEntrantRech.SelectCommand.Connection = Connect;
			DtAProdEntrantRech.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAProdEntrantRech.SelectCommand.CommandText = "Ps_GetProductionEntrantRech";
			// No size is given, so these parameters only declare types; GetProductionEntrant gives
			// every one of them a value, possibly DBNull, before each Fill.
			DtAProdEntrantRech.SelectCommand.Parameters.Add("@IdChaineProd", SqlDbType.Int );
			DtAProdEntrantRech.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int );
			DtAProdEntrantRech.SelectCommand.Parameters.Add("@IdArticle", SqlDbType.Int );
			DtAProdEntrantRech.SelectCommand.Parameters.Add("@IdTypeContenant", SqlDbType.Int );
			DtAProdEntrantRech.SelectCommand.Parameters.Add("@IdQuart", SqlDbType.Int );
			// SmallDateTime only holds dates from 1900 to 2079, which is why DateTime.MinValue
			// (year 1) is sent as DBNull further down instead of being passed through.
			DtAProdEntrantRech.SelectCommand.Parameters.Add("@DateDeb", SqlDbType.SmallDateTime ); 
			DtAProdEntrantRech.SelectCommand.Parameters.Add("@DateFin", SqlDbType.SmallDateTime );
			DtAProdEntrantRech.SelectCommand.Parameters.Add("@HeureDeb", SqlDbType.SmallDateTime );
			DtAProdEntrantRech.SelectCommand.Parameters.Add("@HeureFin", SqlDbType.SmallDateTime );
		}

      /// <summary>
      /// Shortest form: fills DsGlobal's "ProductionEntrant" table. If that table does not exist,
      /// the indexer returns null, Dt.Clear throws in the full method, and the call returns false.
      /// </summary>
      public bool GetProductionEntrant( int IdChaineProd,int IdArticle,int IdTypeContenant, DateTime DateDeb, DateTime DateFin )
      { return GetProductionEntrant( IdChaineProd, IdArticle, IdTypeContenant, DateDeb, DateFin, DsGlobal.Tables["ProductionEntrant"] );}

 		public bool GetProductionEntrant( int IdChaineProd, int IdArticle,int IdTypeContenant,DateTime DateDeb, DateTime DateFin, DataTable Dt )
		{ return GetProductionEntrant( IdChaineProd, IdArticle,IdTypeContenant,DateDeb, DateFin, Dt, true ); }

		/// <summary>
		/// The overloads without an IdSociete argument pass the class's IdSociete member as the
		/// company filter.
		/// </summary>
		public bool GetProductionEntrant( int IdChaineProd,int IdArticle,int IdTypeContenant,DateTime DateDeb, DateTime DateFin, bool ClearBeforeFill )
		{ return GetProductionEntrant( IdChaineProd, IdArticle,IdTypeContenant, DateDeb, DateFin, IdSociete, DsGlobal.Tables["ProductionEntrant"], ClearBeforeFill  ); }

		public bool GetProductionEntrant( int IdChaineProd,int IdArticle,int IdTypeContenant, DateTime DateDeb, DateTime DateFin, DataTable Dt, bool ClearBeforeFill )
		{ return GetProductionEntrant( IdChaineProd, IdArticle, IdTypeContenant,DateDeb, DateFin , IdSociete, Dt, ClearBeforeFill );}

		public bool GetProductionEntrant( int IdChaineProd,int IdArticle, int IdTypeContenant, DateTime DateDeb, DateTime DateFin , int IdSociete, bool ClearBeforeFill )
		{ return GetProductionEntrant( IdChaineProd, IdArticle, IdTypeContenant, DateDeb, DateFin , IdSociete, DsGlobal.Tables["ProductionEntrant"], ClearBeforeFill ); }

		public bool GetProductionEntrant( int IdChaineProd,int IdArticle,int IdTypeContenant, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt, bool ClearBeforeFill )
		{ return GetProductionEntrant( IdChaineProd,IdArticle,IdTypeContenant, DateDeb, DateFin, DateTime.MinValue, DateTime.MinValue, IdSociete, Dt, ClearBeforeFill ); }

		public bool GetProductionEntrant( int IdChaineProd,int IdArticle,int IdTypeContenant, DateTime DateDeb, DateTime DateFin, 
																DateTime HeureDeb, DateTime HeureFin, int IdSociete, bool ClearBeforeFill )
		{ return GetProductionEntrant( IdChaineProd, IdArticle,IdTypeContenant, DateDeb, DateFin, HeureDeb, HeureFin, IdSociete, DsGlobal.Tables["ProductionEntrant"], ClearBeforeFill ); }

		public bool GetProductionEntrant( int IdChaineProd, int IdArticle,int IdTypeContenant,DateTime DateDeb, DateTime DateFin, DateTime HeureDeb, DateTime HeureFin, int IdSociete , DataTable Dt, bool ClearBeforeFill )
		{ return GetProductionEntrant( IdChaineProd,IdArticle, IdTypeContenant, DateDeb, DateFin, HeureDeb, HeureFin, 0, IdSociete , Dt, ClearBeforeFill ); }

		public bool GetProductionEntrant( int IdChaineProd, int IdArticle ,int IdTypeContenant,DateTime DateDeb, DateTime DateFin, DateTime HeureDeb, DateTime HeureFin, int IdQuart, int IdSociete , bool ClearBeforeFill )
		{ return GetProductionEntrant( IdChaineProd, IdArticle,IdTypeContenant, DateDeb, DateFin, HeureDeb, HeureFin, IdQuart, IdSociete, DsGlobal.Tables["ProductionEntrant"], ClearBeforeFill ); }
      
      
		/// <summary>
		/// For each id, a value of 0 or below is sent as DBNull, and for each date or time,
		/// DateTime.MinValue is sent as DBNull. For example, IdArticle = 0 and DateFin =
		/// DateTime.MinValue send only the other filters with real values.
		/// </summary>
		public bool GetProductionEntrant( int IdChaineProd,int IdArticle, int IdTypeContenant, DateTime DateDeb, DateTime DateFin, 
														DateTime HeureDeb, DateTime HeureFin, int IdQuart, int IdSociete , DataTable Dt, bool ClearBeforeFill )
		{
			try
			{
				// Lazy creation must come before any parameter access below, since the Parameters
				// lookups need the adapter's SelectCommand to exist.
				if( DtAProdEntrantRech == null )
				{ InitProductionEntrantRech(); }

				// Reset before the work so a flag left over from an earlier failure does not mark
				// this call as failed.
				bErreurEnCours = false;
				// Fill appends rows, so with ClearBeforeFill false the rows from several calls
				// build up in the same table.
				if( ClearBeforeFill ) { Dt.Clear(); }

				// Every parameter is set again on each call, because the reused SelectCommand
				// would otherwise still carry the previous call's values.
				if( IdChaineProd > 0   )
				{ DtAProdEntrantRech.SelectCommand.Parameters["@IdChaineProd"].Value = IdChaineProd; } 
				else
				{ DtAProdEntrantRech.SelectCommand.Parameters["@IdChaineProd"].Value = DBNull.Value; }
				
				if( IdArticle > 0  )
				{ DtAProdEntrantRech.SelectCommand.Parameters["@IdArticle"].Value = IdArticle; } 
				else
				{ DtAProdEntrantRech.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value; }

				if( IdTypeContenant > 0  )
				{ DtAProdEntrantRech.SelectCommand.Parameters["@IdTypeContenant"].Value = IdTypeContenant; } 
				else
				{ DtAProdEntrantRech.SelectCommand.Parameters["@IdTypeContenant"].Value = DBNull.Value; }
				
				if( IdQuart > 0 )
				{ DtAProdEntrantRech.SelectCommand.Parameters["@IdQuart"].Value = IdQuart; } 
				else
				{ DtAProdEntrantRech.SelectCommand.Parameters["@IdQuart"].Value = DBNull.Value; }

				// A date before 1900 other than DateTime.MinValue is passed through unchanged; it
				// is outside SmallDateTime's range, so the command fails and the method returns
				// false.
				if( DateDeb != DateTime.MinValue )
				{ DtAProdEntrantRech.SelectCommand.Parameters["@DateDeb"].Value = DateDeb; } 
				else
				{ DtAProdEntrantRech.SelectCommand.Parameters["@DateDeb"].Value = DBNull.Value; }

				if( DateFin != DateTime.MinValue  )
				{ DtAProdEntrantRech.SelectCommand.Parameters["@DateFin"].Value = DateFin ; } 
				else
				{ DtAProdEntrantRech.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value; }

				// The hour bounds follow the same MinValue-to-DBNull rule as the dates, so a
				// caller can filter by date only, by time only, or by both.
				if( HeureDeb != DateTime.MinValue )
				{ DtAProdEntrantRech.SelectCommand.Parameters["@HeureDeb"].Value = HeureDeb; } 
				else
				{ DtAProdEntrantRech.SelectCommand.Parameters["@HeureDeb"].Value = DBNull.Value; }

				if( HeureFin != DateTime.MinValue  )
				{ DtAProdEntrantRech.SelectCommand.Parameters["@HeureFin"].Value = HeureFin; } 
				else
				{ DtAProdEntrantRech.SelectCommand.Parameters["@HeureFin"].Value = DBNull.Value; }

				if( IdSociete  > 0 )
				{ DtAProdEntrantRech.SelectCommand.Parameters["@IdSociete"].Value = IdSociete; } 
				else
				{ DtAProdEntrantRech.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value; }

				// Fill opens the connection itself if it is closed, and returns it to the state it
				// was in before.
				DtAProdEntrantRech.Fill( Dt );

				return true;
			}
			catch( Exception e )
			{
				// e.ToString() keeps the exception type, message and stack trace, not just the
				// message.
				sTextErreurEnCours = e.ToString(); bErreurEnCours = true;
				return false;
			}
			finally { sProcedureEnCours = "GetProduction(int IdChaineProd, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt, bool ClearBeforeFill)"; }
		}

		//~~~~~~~~~~~~~~~
		//	   DtAProdEquipe
		//~~~~~~~~~~~~~~~

		private void InitProductionEquipe()
		{
			// Built once by GetProductionEquipeOk, GetProductionEquipe or MAJProductionEquipe,
			// whichever runs first.
			DtAProdEquipe = new SqlDataAdapter() ;
                                                                
			DtAProdEquipe.SelectCommand = new SqlCommand();
			DtAProdEquipe.SelectCommand.Connection = Connect;
			DtAProdEquipe.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAProdEquipe.SelectCommand.CommandText = "Ps_GetProductionEquipe";
			// The select parameters have no source column; GetProductionEquipe sets their values
			// directly before each Fill.
			DtAProdEquipe.SelectCommand.Parameters.Add( "@IdProduction" ,  SqlDbType.Int , 4 );
			DtAProdEquipe.SelectCommand.Parameters.Add( "@IdUtilisateur" ,  SqlDbType.Int , 4 );
			
			DtAProdEquipe.InsertCommand = new SqlCommand();
			DtAProdEquipe.InsertCommand.Connection = Connect;
			DtAProdEquipe.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtAProdEquipe.InsertCommand.CommandText = "Ps_AddProductionEquipe";
			// The fourth argument names the DataRow column, so Update reads each added row's
			// IdProduction, IdUtilisateur and IdFonction into these parameters.
			DtAProdEquipe.InsertCommand.Parameters.Add( "@IdProduction" , SqlDbType.Int , 4 , "IdProduction" ); 
			DtAProdEquipe.InsertCommand.Parameters.Add( "@IdUtilisateur" , SqlDbType.Int , 4 , "IdUtilisateur" ); 
			DtAProdEquipe.InsertCommand.Parameters.Add( "@IdFonction" , SqlDbType.Int , 4 , "IdFonction" );
			
			// Only Insert and Delete commands are set on this adapter, so Update writes added and
			// deleted rows. A modified row makes Update throw, which MAJProductionEquipe turns
			// into a false result.
			DtAProdEquipe.DeleteCommand = new SqlCommand();
			DtAProdEquipe.DeleteCommand.Connection = Connect;
			DtAProdEquipe.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAProdEquipe.DeleteCommand.CommandText = "Ps_SuppProductionEquipe";
			DtAProdEquipe.DeleteCommand.Parameters.Add( "@IdProduction" , SqlDbType.Int , 4 , "IdProduction" );
			DtAProdEquipe.DeleteCommand.Parameters.Add( "@IdUtilisateur" , SqlDbType.Int , 4 , "IdUtilisateur" );
			DtAProdEquipe.DeleteCommand.Parameters.Add( "@IdFonction" , SqlDbType.Int , 4 , "IdFonction" );
		}
		
		/// <summary>
		/// Returns true when the shared connection is closed, and false when it is open or in any
		/// other state. Reading it also creates the adapter if needed.
		/// </summary>
		public bool GetProductionEquipeOk
		{
			get 
			{
				if( DtAProdEquipe == null )
				{ InitProductionEquipe(); }
	
				return ( DtAProdEquipe.SelectCommand.Connection.State == ConnectionState.Closed );
			}
		}

		public bool GetProductionEquipe()
		{ return GetProductionEquipe( DsGlobal.Tables["ProductionEquipe"] ); }

		/// <summary>
		/// The trailing comments in these overloads note that an IdUtilisateur of 0 means no user
		/// filter.
		/// </summary>
		public bool GetProductionEquipe( DataTable Dt )
		{ return GetProductionEquipe( 0, Dt ); } // 0 -> Utilisateur non d閒inie
	
		public bool GetProductionEquipe( int IdUtilisateur  )
		{ return GetProductionEquipe( IdUtilisateur, DsGlobal.Tables["ProductionEquipe"] ); } // 0 -> Utilisateur non d閒inie
	
		public bool GetProductionEquipe( int IdUtilisateur , DataTable Dt )
		{ return GetProductionEquipe( IdUtilisateur, Dt, true ); } // 0 -> Utilisateur non d閒inie
      
		public bool GetProductionEquipe( int IdUtilisateur, bool ClearBeforeFill )
		{ return GetProductionEquipe( IdUtilisateur, DsGlobal.Tables["ProductionEquipe"], ClearBeforeFill ); } // 0 -> Utilisateur non d閒inie
      
		/// <summary>
		/// An IdProduction of 0 leaves the production filter at DBNull.
		/// </summary>
		public bool GetProductionEquipe( int IdUtilisateur, DataTable Dt, bool ClearBeforeFill  )
		{ return GetProductionEquipe( IdUtilisateur, 0, Dt, ClearBeforeFill ); } // 0 -> Utilisateur non d閒inie

		/// <summary>
		/// The argument order is user first, then production, the same as in the full method.
		/// </summary>
		public bool GetProductionEquipe( int IdUtilisateur ,int IdProduction )
		{ return GetProductionEquipe( IdUtilisateur, IdProduction, DsGlobal.Tables["ProductionEquipe"] ); }

		public bool GetProductionEquipe( int IdUtilisateur, int IdProduction, DataTable Dt)
		{ return GetProductionEquipe( IdUtilisateur, IdProduction, Dt, true ); }

		/// <summary>
		/// For both ids, 0 or a negative value is sent as DBNull; for example, IdUtilisateur = 5
		/// with IdProduction = 0 selects by user only.
		/// </summary>
		public bool GetProductionEquipe( int IdUtilisateur , int IdProduction,DataTable Dt , bool ClearBeforeFill )
		{                            
			try
			{
				if( DtAProdEquipe == null )
				{ InitProductionEquipe(); }
				bErreurEnCours = false;
  
				// With ClearBeforeFill true, Dt holds only this call's result set when Fill
				// returns.
				if( ClearBeforeFill ) { Dt.Clear(); }
                
				if( IdUtilisateur > 0 )
				{ DtAProdEquipe.SelectCommand.Parameters[ "@IdUtilisateur" ].Value = IdUtilisateur ; }
				else
				{ DtAProdEquipe.SelectCommand.Parameters[ "@IdUtilisateur" ].Value = DBNull.Value ; }
                
				if( IdProduction > 0 )
				{ DtAProdEquipe.SelectCommand.Parameters[ "@IdProduction" ].Value = IdProduction ;}
				else
				{ DtAProdEquipe.SelectCommand.Parameters[ "@IdProduction" ].Value = DBNull.Value ;}

				DtAProdEquipe.Fill( Dt );

				return true;
			}
			catch( Exception e )
			{ sTextErreurEnCours = e.ToString(); bErreurEnCours = true; return false; }
			finally { sProcedureEnCours = "GetProductionEquipe(int IdUtilisateur, int IdProduction, DataTable Dt, bool ClearBeforeFill)"; }
		}	

		/// <summary>
		/// Saves pending changes in DsGlobal's "ProductionEquipe" table through the insert and
		/// delete procedures.
		/// </summary>
		public bool MAJProductionEquipe()
		{ return MAJProductionEquipe( DsGlobal.Tables["ProductionEquipe"] ); }

		/// <summary>
		/// Update sends one procedure call per changed row and calls AcceptChanges on each row it
		/// writes. By default it stops at the first failing row, and rows already sent stay in the
		/// database.
		/// </summary>
		public bool MAJProductionEquipe( DataTable Dt )
		{
			try 
			{
				if( DtAProdEquipe == null )
				{ InitProductionEquipe(); }
				bErreurEnCours = false;                
				// Rows with no pending change are skipped, so calling this on an unchanged table
				// makes no procedure calls.
				DtAProdEquipe.Update( Dt );
				return true;
			}
			catch( Exception e )
			{
				sTextErreurEnCours = e.ToString(); bErreurEnCours = true; return false;
			}
			finally { sProcedureEnCours = "MAJProductionEquipe(DataTable Dt)"; }  
		}

        private void  InitQualification()
        {
			// This adapter defines all four commands, so added, modified and deleted rows can all
			// be written by MAJQualification.
			DtAQualification = new SqlDataAdapter() ;
                                                                
			DtAQualification.SelectCommand = new SqlCommand();
			DtAQualification.SelectCommand.Connection = Connect;
			DtAQualification.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAQualification.SelectCommand.CommandText = "Ps_GetQualification";
			// GetQualification sends 0 as DBNull for each of these three filters.
			DtAQualification.SelectCommand.Parameters.Add( "@IdLivraison" ,  SqlDbType.Int , 4 );
			DtAQualification.SelectCommand.Parameters.Add( "@IdArticle" ,  SqlDbType.Int , 4 );
            DtAQualification.SelectCommand.Parameters.Add("@IdOT", SqlDbType.Int, 4);

			// Pourcentage goes as Float with size 8 and Tonnage as Decimal, each read from the
			// column of the same name in the row.
			DtAQualification.InsertCommand = new SqlCommand();
			DtAQualification.InsertCommand.Connection = Connect;
			DtAQualification.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtAQualification.InsertCommand.CommandText = "Ps_AddQualification";
			DtAQualification.InsertCommand.Parameters.Add( "@IdArticle" , SqlDbType.Int , 4 , "IdArticle" ); 
			DtAQualification.InsertCommand.Parameters.Add( "@IdLivraison" , SqlDbType.Int , 4 , "IdLivraison" ); 
			DtAQualification.InsertCommand.Parameters.Add( "@Pourcentage" , SqlDbType.Float , 8 , "Pourcentage" );
			DtAQualification.InsertCommand.Parameters.Add( "@Tonnage" , SqlDbType.Decimal , 8 , "Tonnage" ); 
            DtAQualification.InsertCommand.Parameters.Add( "@Nombre" , SqlDbType.Int , 4 , "Nombre" );
            DtAQualification.InsertCommand.Parameters.Add( "@IdOT" , SqlDbType.Int , 4 , "IdOT" );
            DtAQualification.InsertCommand.Parameters.Add( "@IdStock" , SqlDbType.Int , 4 , "IdStock" );
			
			// @IdQualification is read from the row and tells the modify procedure which record to
			// change; the other values are the row's current values.
			DtAQualification.UpdateCommand = new SqlCommand();
			DtAQualification.UpdateCommand.Connection = Connect;
			DtAQualification.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtAQualification.UpdateCommand.CommandText = "Ps_ModifQualification";
			DtAQualification.UpdateCommand.Parameters.Add( "@IdQualification" , SqlDbType.Int , 4 , "IdQualification" );
			DtAQualification.UpdateCommand.Parameters.Add( "@IdArticle" , SqlDbType.Int , 4 , "IdArticle" ); 
			DtAQualification.UpdateCommand.Parameters.Add( "@IdLivraison" , SqlDbType.Int , 4 , "IdLivraison" ); 
			DtAQualification.UpdateCommand.Parameters.Add( "@Pourcentage" , SqlDbType.Float , 8 , "Pourcentage" ); 
             DtAQualification.UpdateCommand.Parameters.Add( "@Tonnage" , SqlDbType.Decimal , 8 , "Tonnage" );
             DtAQualification.UpdateCommand.Parameters.Add( "@Nombre" , SqlDbType.Int , 4 , "Nombre" );
             DtAQualification.UpdateCommand.Parameters.Add( "@IdOT" , SqlDbType.Int , 4 , "IdOT" );
             DtAQualification.UpdateCommand.Parameters.Add( "@IdStock" , SqlDbType.Int , 4 , "IdStock" );
			
			
			// Deletion needs only the row's IdQualification.
			DtAQualification.DeleteCommand = new SqlCommand();
			DtAQualification.DeleteCommand.Connection = Connect;
			DtAQualification.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAQualification.DeleteCommand.CommandText = "Ps_SuppQualification";
			DtAQualification.DeleteCommand.Parameters.Add( "@IdQualification" , SqlDbType.Int , 4 , "IdQualification" );

        }

        /// <summary>
        /// Both ids are 0, so no delivery or article filter is sent, and IdOT is 0 as well through
        /// the three-argument overload.
        /// </summary>
        public bool GetQualification()
        { return GetQualification( 0 , 0 , DsGlobal.Tables["Qualification"] ); }

        public bool GetQualification( int IdArticle,int IdLivraison )
        { return GetQualification( IdArticle , IdLivraison , DsGlobal.Tables["Qualification"] ); }

        public bool GetQualification( DataTable Dt )
        { return GetQualification( 0 , 0 , Dt ); }

        public bool GetQualification( int IdArticle,int IdLivraison, DataTable Dt )
        { return GetQualification( IdArticle, IdLivraison, 0 , Dt ); }

        public bool GetQualification( int IdArticle,int IdLivraison,int IdOT )
        { return GetQualification(IdArticle, IdLivraison, IdOT, DsGlobal.Tables["Qualification"]); }
              
        /// <summary>
        /// Here only exactly 0 means DBNull, so a negative id is sent as it is, unlike the
        /// production methods where any value of 0 or below is dropped.
        /// </summary>
        public bool GetQualification( int IdArticle,int IdLivraison, int IdOT,DataTable Dt )
        {                            
			try
			{
				if( DtAQualification == null )
				{ InitQualification(); }
				bErreurEnCours = false;
                                               
				// For example, IdArticle = 12, IdLivraison = 0 and IdOT = 0 send @IdArticle = 12
				// with the other two set to DBNull.
				if( IdLivraison != 0 )
				{ DtAQualification.SelectCommand.Parameters[ "@IdLivraison" ].Value = IdLivraison ; }
				else
				{ DtAQualification.SelectCommand.Parameters[ "@IdLivraison" ].Value = DBNull.Value ; }
                
				if( IdArticle != 0 )
				{ DtAQualification.SelectCommand.Parameters[ "@IdArticle" ].Value = IdArticle ;}
				else
				{ DtAQualification.SelectCommand.Parameters[ "@IdArticle" ].Value = DBNull.Value ;}

                if (IdOT != 0)
                { DtAQualification.SelectCommand.Parameters["@IdOT"].Value = IdOT; }
                else
                { DtAQualification.SelectCommand.Parameters["@IdOT"].Value = DBNull.Value; }

                // There is no ClearBeforeFill option here; the table is always emptied, so it
                // holds only this query's rows.
                Dt.Clear(); 
				DtAQualification.Fill( Dt );

				return true;
			}
			catch( Exception e )
			{ sTextErreurEnCours = e.ToString(); bErreurEnCours = true; return false; }
            finally { sProcedureEnCours = "public bool GetQualification(int IdArticle,int IdLivraison,DataTable Dt)"; }
        }	

        public bool MAJQualification()
        {
			try 
			{
				if( DtAQualification == null )
				{ InitQualification(); }
				bErreurEnCours = false;
                                               
				// Writes the changed rows of the table named "Qualification" in DsGlobal. If that
				// table is not there, Update throws and the method returns false.
				DtAQualification.Update( DsGlobal, "Qualification" );
				return true;
			}
			catch( Exception e )
			{
				sTextErreurEnCours = e.ToString(); bErreurEnCours = true; return false;
			}
            finally { sProcedureEnCours = "MAJQualification()"; }  
        }

        /// <summary>
        /// Same save through the four qualification procedures, but for a table the caller
        /// supplies.
        /// </summary>
        public bool MAJQualification( DataTable Dt )
        {
			try 
			{
				if( DtAQualification == null )
				{ InitQualification(); }
				bErreurEnCours = false;
                                               
				DtAQualification.Update( Dt );
				return true;
			}
			catch( Exception e )
			{
				sTextErreurEnCours = e.ToString(); bErreurEnCours = true; return false;
			}
            finally { sProcedureEnCours = "MAJQualification(DataTable Dt)"; }  
        }

        private void  InitQuart()
        {
			// Serves GetQuart and MAJQuart; select, insert, modify and delete each go through
			// their own procedure.
			DtAQuart = new SqlDataAdapter() ;
                                                                
			DtAQuart.SelectCommand = new SqlCommand();
			DtAQuart.SelectCommand.Connection = Connect;
			DtAQuart.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAQuart.SelectCommand.CommandText = "Ps_GetQuart";
			DtAQuart.SelectCommand.Parameters.Add( "@IdQuart" ,  SqlDbType.Int , 4 );
            
			DtAQuart.InsertCommand = new SqlCommand();
			DtAQuart.InsertCommand.Connection = Connect;
			DtAQuart.InsertCommand.CommandType = CommandType.StoredProcedure;
			DtAQuart.InsertCommand.CommandText = "Ps_AddQuart";
			// The hours go as SqlDbType.Time and are read from each row's HeureDeb and HeureFin
			// columns.
			DtAQuart.InsertCommand.Parameters.Add( "@HeureDeb" , SqlDbType.Time , 7 , "HeureDeb" ); 
			DtAQuart.InsertCommand.Parameters.Add( "@HeureFin" , SqlDbType.Time , 7 , "HeureFin" ); 
			
			DtAQuart.UpdateCommand = new SqlCommand();
			DtAQuart.UpdateCommand.Connection = Connect;
			DtAQuart.UpdateCommand.CommandType = CommandType.StoredProcedure;
			DtAQuart.UpdateCommand.CommandText = "Ps_ModifQuart";
			DtAQuart.UpdateCommand.Parameters.Add( "@IdQuart" , SqlDbType.Int , 4 , "IdQuart" );
			DtAQuart.UpdateCommand.Parameters.Add( "@HeureDeb" , SqlDbType.Time , 7 , "HeureDeb" ); 
			DtAQuart.UpdateCommand.Parameters.Add( "@HeureFin" , SqlDbType.Time , 7 , "HeureFin" ); 
			
			
			DtAQuart.DeleteCommand = new SqlCommand();
			DtAQuart.DeleteCommand.Connection = Connect;
			DtAQuart.DeleteCommand.CommandType = CommandType.StoredProcedure;
			DtAQuart.DeleteCommand.CommandText = "Ps_SuppQuart";
			DtAQuart.DeleteCommand.Parameters.Add( "@IdQuart" , SqlDbType.Int , 4 , "IdQuart" );            

        }

        /// <summary>
        /// Loads DsGlobal's "Quart" table with no id filter, since the chained overload passes 0.
        /// </summary>
        public bool GetQuart()
        { return GetQuart( DsGlobal.Tables["Quart"] ); }

        public bool GetQuart( DataTable Dt )
        { return GetQuart( 0, Dt ); }  
  
        /// <summary>
        /// An IdQuart of 0 sends DBNull; any other value, negative included, is sent as given.
        /// </summary>
        public bool GetQuart( int IdQuart, DataTable Dt )
        {                            
			try
			{
				if( DtAQuart == null )
				{ InitQuart(); }
				bErreurEnCours = false;
                                               
				// The parameter is reassigned on every call so a previous call's id is not reused.
				if( IdQuart != 0 )
				{ DtAQuart.SelectCommand.Parameters[ "@IdQuart" ].Value = IdQuart ; }
				else
				{ DtAQuart.SelectCommand.Parameters[ "@IdQuart" ].Value = DBNull.Value ; }
                
				// Always cleared before filling, so repeated calls do not add duplicate rows.
				Dt.Clear();
				DtAQuart.Fill( Dt );

				return true;
			}
			catch( Exception e )
			{ sTextErreurEnCours = e.ToString(); bErreurEnCours = true; return false; }
            finally { sProcedureEnCours = "public bool GetQuart(int IdQuart,DataTable Dt)"; }
        }	

        public bool MAJQuart()
        { return MAJQuart( DsGlobal.Tables["Quart"] ); }

        /// <summary>
        /// Added rows go to the add procedure, modified rows to the modify procedure keyed on
        /// IdQuart, and deleted rows to the delete procedure.
        /// </summary>
        public bool MAJQuart( DataTable Dt )
        {
			try 
			{
				if( DtAQuart == null )
				{ InitQuart(); }
				bErreurEnCours = false;
                                               
				// On an exception, rows already written before the failing row keep their accepted
				// state.
				DtAQuart.Update( Dt );
				return true;
			}
			catch( Exception e )
			{
				sTextErreurEnCours = e.ToString(); bErreurEnCours = true; return false;
			}
            finally { sProcedureEnCours = "MAJQuart(DataTable Dt)"; }  
        }

        private void  InitQualifEnSortie()
        {
			// Only a SelectCommand is built, so this adapter is used for reading only.
			DtAQualifEnSortie = new SqlDataAdapter() ;
                                                                
			DtAQualifEnSortie.SelectCommand = new SqlCommand();
			DtAQualifEnSortie.SelectCommand.Connection = Connect;
			DtAQualifEnSortie.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtAQualifEnSortie.SelectCommand.CommandText = "Ps_GetQualificationEnSortie";
            DtAQualifEnSortie.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);
        }

        /// <summary>
        /// An IdSociete of 0 sends DBNull; any other value, negative included, is passed through as
        /// given.
        /// </summary>
        public bool  GetQualificationEnSortie( int IdSociete, DataTable Dt)
        {
			try
			{
				if( DtAQualifEnSortie == null )
				{ InitQualifEnSortie(); }
				bErreurEnCours = false;
                                               
				// The IdSociete here is the argument, which hides the class member of the same
				// name inside this method.
				if( IdSociete != 0 )
				{ DtAQualifEnSortie.SelectCommand.Parameters[ "@IdSociete" ].Value = IdSociete ; }
				else
				{ DtAQualifEnSortie.SelectCommand.Parameters[ "@IdSociete" ].Value = DBNull.Value ; }
                
				// Cleared every time, so the table holds only this query's result.
				Dt.Clear();
				DtAQualifEnSortie.Fill( Dt );

				return true;
			}
			catch( Exception e )
			{ sTextErreurEnCours = e.ToString(); bErreurEnCours = true; return false; }
            finally { sProcedureEnCours = "bool GetQualificationEnSortie(int IdSociete, DataTable Dt)"; }       
        }

        /// <summary>
        /// Fills the same DsGlobal "Qualification" table that GetQualification uses, so whichever
        /// of the two runs last decides its contents.
        /// </summary>
        public bool GetQualificationEnSortie(int IdSociete)
        { return GetQualificationEnSortie( IdSociete, DsGlobal.Tables["Qualification"] ); }

        /// <summary>
        /// Uses the class's IdSociete member as the company filter.
        /// </summary>
        public bool GetQualificationEnSortie(DataTable Dt)
        { return GetQualificationEnSortie( IdSociete, Dt ); }

        public bool GetQualificationEnSortie()
        { return GetQualificationEnSortie(DsGlobal.Tables["Qualification"] ); }

        private void InitRegDechet()
        {
			// Used only by GetRegistreDechet, and built on its first call.
			DtARegDechet = new SqlDataAdapter() ;
                                                                
			DtARegDechet.SelectCommand = new SqlCommand();
			DtARegDechet.SelectCommand.Connection = Connect;
			DtARegDechet.SelectCommand.CommandType = CommandType.StoredProcedure;
			DtARegDechet.SelectCommand.CommandText = "Ps_GetRegistreDechet";
			DtARegDechet.SelectCommand.Parameters.Add( "@IdArticle" , SqlDbType.Int , 4 );
			// Both date bounds are SmallDateTime, so DateTime.MinValue is replaced by DBNull
			// before sending.
			DtARegDechet.SelectCommand.Parameters.Add( "@DateDeb" , SqlDbType.SmallDateTime , 4 ); 
			DtARegDechet.SelectCommand.Parameters.Add( "@DateFin" , SqlDbType.SmallDateTime , 4 );
        }

        public bool  GetRegistreDechet(int IdArticle, DateTime DateDeb, DateTime DateFin)
        { return GetRegistreDechet( IdArticle , DateDeb, DateFin, DsGlobal.Tables["RegistreDechet"] ); }
      
        public bool  GetRegistreDechet(int IdArticle, DateTime DateDeb, DateTime DateFin, DataTable Dt )
        { return GetRegistreDechet( IdArticle , DateDeb , DateFin , Dt , true ); }
      
        public bool  GetRegistreDechet(int IdArticle, DateTime DateDeb, DateTime DateFin, DataTable Dt, bool ClearBeforeFill  )
        {                            
			try
			{
				if( DtARegDechet == null )
				{ InitRegDechet(); }

				bErreurEnCours = false;
				if( ClearBeforeFill ) { Dt.Clear(); }

				if( IdArticle > 0  )
				{ DtARegDechet.SelectCommand.Parameters["@IdArticle"].Value = IdArticle; } 
				else
				{ DtARegDechet.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value; }

				// The date values go in as given; SmallDateTime keeps them only to the minute.
				if( DateDeb != DateTime.MinValue )
				{ DtARegDechet.SelectCommand.Parameters["@DateDeb"].Value = DateDeb; } 
				else
				{ DtARegDechet.SelectCommand.Parameters["@DateDeb"].Value = DBNull.Value; }

				if( DateFin != DateTime.MinValue  )
				{ DtARegDechet.SelectCommand.Parameters["@DateFin"].Value = DateFin ; } 
				else
				{ DtARegDechet.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value; }                
                
				// With ClearBeforeFill false, these rows are added after any rows already in Dt.
				DtARegDechet.Fill( Dt );

				return true;
			}
			catch( Exception e )
			{ sTextErreurEnCours = e.ToString(); bErreurEnCours = true; return false; }
			finally { sProcedureEnCours = "GetRegistreDechet(int IdArticle, DateTime DateDeb, DateTime DateFin, DataTable Dt, bool ClearBeforeFill)"; }
        }
   		#endregion
	}
}
