namespace AccesDBWeldefen {
    using System.Data;
    using System;
    using System.Data.SqlClient;
    using System.Runtime.CompilerServices;
    
    
    public partial class ClAccesDB {

		#region MACHINE COMPTEUR

        /// <summary>
        /// Builds the adapter for the machine counter table on first use. Every command runs a
        /// stored procedure on the shared Connect connection. The select parameters get values at
        /// call time, while the insert, update and delete parameters are bound to DataTable columns
        /// by name, so the target table must have columns IdMachine, IdMesure, IdProduction,
        /// Valeur, DateMesure and IdMachineCpt.
        /// </summary>
        private void InitMachineCompteur()
        {
			this.DtAMachineCompteur = new System.Data.SqlClient.SqlDataAdapter();
			
			// 
			// MachineCompteurSelectCommand
			// 
			this.DtAMachineCompteur.SelectCommand = new System.Data.SqlClient.SqlCommand();
			// The command uses the shared connection, so all adapters open and close the same
			// connection.
			this.DtAMachineCompteur.SelectCommand.Connection = Connect;
			this.DtAMachineCompteur.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtAMachineCompteur.SelectCommand.CommandText = "Ps_GetMachineCompteur";
			this.DtAMachineCompteur.SelectCommand.Parameters.Add("@IdMesure", System.Data.SqlDbType.Int, 4);
            this.DtAMachineCompteur.SelectCommand.Parameters.Add("@IdMachine", System.Data.SqlDbType.Int, 4);
            this.DtAMachineCompteur.SelectCommand.Parameters.Add("@IdProduction", System.Data.SqlDbType.Int, 4);

			// 
			// AddMachineCompteur
			// 
			this.DtAMachineCompteur.InsertCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAMachineCompteur.InsertCommand.Connection = Connect;
			this.DtAMachineCompteur.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtAMachineCompteur.InsertCommand.CommandText = "Ps_AddMachineCompteur";
			this.DtAMachineCompteur.InsertCommand.Parameters.Add("@IdMachine", System.Data.SqlDbType.Int, 4, "IdMachine");
			this.DtAMachineCompteur.InsertCommand.Parameters.Add("@IdMesure", System.Data.SqlDbType.Int, 4, "IdMesure");
			this.DtAMachineCompteur.InsertCommand.Parameters.Add("@IdProduction", System.Data.SqlDbType.Int, 4, "IdProduction");
			this.DtAMachineCompteur.InsertCommand.Parameters.Add("@Valeur", System.Data.SqlDbType.Decimal, 8, "Valeur");
			// SmallDateTime is rounded to the minute on the server, so a reading taken at 10:15:42
			// is stored at about 10:16.
			this.DtAMachineCompteur.InsertCommand.Parameters.Add("@DateMesure", System.Data.SqlDbType.SmallDateTime, 4, "DateMesure");

            // 
            // ModifMachineCompteur
            // 
            this.DtAMachineCompteur.UpdateCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAMachineCompteur.UpdateCommand.Connection = Connect;
			this.DtAMachineCompteur.UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtAMachineCompteur.UpdateCommand.CommandText = "Ps_ModifMachineCompteur";
			// Updates and deletes locate a row only by IdMachineCpt, so that column must hold the
			// key loaded from the database, not a value set on the client.
			this.DtAMachineCompteur.UpdateCommand.Parameters.Add("@IdMachineCpt", System.Data.SqlDbType.Int, 4, "IdMachineCpt");
			this.DtAMachineCompteur.UpdateCommand.Parameters.Add("@Valeur", System.Data.SqlDbType.Decimal, 8, "Valeur");
			this.DtAMachineCompteur.UpdateCommand.Parameters.Add("@DateMesure", System.Data.SqlDbType.SmallDateTime, 4, "DateMesure");
			
			// 
			// SuppMachineCompteur
			// 
			this.DtAMachineCompteur.DeleteCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAMachineCompteur.DeleteCommand.Connection = Connect;
			this.DtAMachineCompteur.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtAMachineCompteur.DeleteCommand.CommandText = "Ps_SuppMachineCompteur";            
            this.DtAMachineCompteur.DeleteCommand.Parameters.Add("@IdMachineCpt", System.Data.SqlDbType.Int, 4, "IdMachineCpt");		
        }

        /// <summary>
        /// Dit si la table est bien initialiser
        /// </summary>
        public bool GetMachineCompteurOk
        {
            get
            {
                // Reading this property builds the adapter on first use, so it never throws on a
                // null adapter.
                if (DtAMachineCompteur == null) InitMachineCompteur();                
                // True means the shared connection is closed at this moment. Every command in this
                // class uses the same Connect object, so this reflects the connection state for
                // all of them.
                return this.DtAMachineCompteur.SelectCommand.Connection.State == ConnectionState.Closed;                
            }            
        }

        /// <summary>
        /// Rempli la table 'MachineCompteur'
        /// </summary>
        /// <param name="IdProduction">
        /// l'id de la production à récuperer les compteur de machine
        /// </param>
        /// <returns>'true' sie l'opération c'est bien passée</returns>
        public bool GetMachineCompteur(int IdProduction)
        {
            // Fills the shared DataSet table; it throws inside the callee and returns false if the
            // DataSet has no "MachineCompteur" table, since Dt is then null.
            return GetMachineCompteur(IdProduction, DsGlobal.Tables["MachineCompteur"]);
        }

        /// <summary>
        /// Rempli la table passé en paramètre
        /// </summary>
        /// <param name="IdProduction">
        /// l'id de la production à récuperer les compteur de machine
        /// </param>
        /// <returns>'true' sie l'opération c'est bien passée</returns>
        public bool GetMachineCompteur(int IdProduction, DataTable Dt)
        {
            // Zero for the machine and the measure means no filter on them, so this returns every
            // counter of the given production.
            return GetMachineCompteur(0, 0, IdProduction, Dt);
        }

        /// <summary>
        /// Rempli la table 'MachineCompteur'
        /// </summary>
        /// <param name="IdMachine">
        /// id de la machine 
        /// <br ></br> 
        /// 0 signifie qu'il prend toute les machines
        /// </param>
        /// <param name="IdMesure">
        /// id de la mesure
        /// <br></br> 
        /// 0 signifie qu'il prend toute les machines
        /// </param>
        /// <returns>'true' sie l'opération c'est bien passée</returns>
        public bool GetMachineCompteur(int IdMachine, int IdMesure)
        {
            return GetMachineCompteur(IdMachine, IdMesure, DsGlobal.Tables["MachineCompteur"]);
        }

        /// <summary>
        /// Rempli la table passé en paramètre
        /// </summary>
        /// <param name="IdMachine">
        /// id de la machine 
        /// <br ></br> 
        /// 0 signifie qu'il prend toute les machines
        /// </param>
        /// <param name="IdMesure">
        /// id de la mesure
        /// <br></br> 
        /// 0 signifie qu'il prend toute les machines
        /// </param>
        /// <returns>'true' sie l'opération c'est bien passée</returns>
        public bool GetMachineCompteur(int IdMachine, int IdMesure, DataTable Dt)
        {
            // A zero production id means the rows are not filtered by production.
            return GetMachineCompteur(IdMachine, IdMesure, 0, Dt);
        }

        /// <summary>
        /// Rempli la table 'MachineCompteur'
        /// </summary>
        /// <param name="IdMachine">
        /// id de la machine 
        /// <br ></br> 
        /// 0 signifie qu'il prend toute les machines
        /// </param>
        /// <param name="IdMesure">
        /// id de la mesure
        /// <br></br> 
        /// 0 signifie qu'il prend toute les machines
        /// </param>
        /// <param name="IdProduction">        
        /// l'id de la production à récuperer les compteur de machine
        /// </param>
        /// <returns>'true' sie l'opération c'est bien passée</returns>
        public bool GetMachineCompteur(int IdMachine, int IdMesure, int IdProduction)
        {
            return GetMachineCompteur(IdMachine, IdMesure, IdProduction, DsGlobal.Tables["MachineCompteur"]);
        }
       
        /// <summary>
        /// Rempli la table passé en paramètre
        /// </summary>
        /// <param name="IdMachine">
        /// id de la machine 
        /// <br ></br> 
        /// 0 signifie qu'il prend toute les machines
        /// </param>
        /// <param name="IdMesure">
        /// id de la mesure
        /// <br></br> 
        /// 0 signifie qu'il prend toute les machines
        /// </param>
        /// <returns>'true' sie l'opération c'est bien passée</returns>
        public bool GetMachineCompteur(int IdMachine, int IdMesure, int IdProduction, DataTable Dt)
        {
            try
            {                    
                if (DtAMachineCompteur == null) InitMachineCompteur();

                // The error flag is reset before any database work, so after a successful call it
                // always reads false even if an earlier call failed.
                bErreurEnCours = false;

                // Any id of zero or below is sent as DBNull, which the procedure receives as "no
                // filter". A negative id therefore behaves the same as zero.
                if (IdMachine > 0)
                    DtAMachineCompteur.SelectCommand.Parameters["@IdMachine"].Value = IdMachine;
                else
                    DtAMachineCompteur.SelectCommand.Parameters["@IdMachine"].Value = DBNull.Value;
                if (IdMesure > 0)
                    DtAMachineCompteur.SelectCommand.Parameters["@IdMesure"].Value = IdMesure;
                else
                    DtAMachineCompteur.SelectCommand.Parameters["@IdMesure"].Value = DBNull.Value;

                if (IdProduction > 0)
                    DtAMachineCompteur.SelectCommand.Parameters["@IdProduction"].Value = IdProduction;
                else
                    DtAMachineCompteur.SelectCommand.Parameters["@IdProduction"].Value = DBNull.Value;

                // The table is emptied before filling. Rows with pending changes are lost, so save
                // them with MAJMachineCompteur first. If Fill then fails, the table stays empty
                // and the method returns false.
                Dt.Clear();

                // Fill opens the connection if it is closed and closes it again afterwards. If it
                // is already open, it is left open.
                DtAMachineCompteur.Fill(Dt);

                return true;
            }
            catch (System.Exception ex)
            {
                sTextErreurEnCours = ex.ToString();
                // The flag is set only after the message is stored, so a caller that sees
                // bErreurEnCours true always finds the matching text in sTextErreurEnCours.
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                // This runs in finally, so the procedure name is recorded on success and on
                // failure alike; it names the last call made, not only the last one that failed.
                sProcedureEnCours = "GetMachineCompteur(int IdMachine, int IdMesure, int IdProduction, DataTable Dt)";
            }
        }

        /// <summary>
        /// Mise à jour de la table 'MachineCompteur'
        /// </summary>
        /// <returns>'true' sie l'opération c'est bien passée</returns>
        public bool MAJMachineCompteur()
        {
            // Saves the pending changes of the shared "MachineCompteur" table.
            return MAJMachineCompteur(DsGlobal.Tables["MachineCompteur"]);
        }

        /// <summary>
        /// Mise à jour de la table passé en paramètre
        /// </summary>
        /// <returns>'true' sie l'opération c'est bien passée</returns>
        public bool MAJMachineCompteur(DataTable Dt)
        {
            try
            {
                if (DtAMachineCompteur == null) InitMachineCompteur();

                bErreurEnCours = false;

                // Update sends each added, changed or deleted row to its matching procedure and
                // then accepts the changes. If a row fails, the rows sent before it stay saved in
                // the database, and the method returns false.
                DtAMachineCompteur.Update(Dt);

                return true;
            }
            catch (System.Exception ex)
            {
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                sProcedureEnCours = "MAJMachineCompteur(DataTable Dt)";
            }
        }

		#endregion

		#region MACHINE MESURE
		
		/// <summary>
		/// Builds the adapter for the machine-to-measure links. There is no update command, so a
		/// row that has been modified rather than added or deleted makes Update throw, and
		/// MAJMachineMesure returns false.
		/// </summary>
		private void InitMachineMesure ()
		{
			//
			// MachineMesureDataAdapter
			//
			this.DtAMachineMesure = new System.Data.SqlClient.SqlDataAdapter();
			// 
			// MachineMesureSelectCommand
			// 
			this.DtAMachineMesure.SelectCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAMachineMesure.SelectCommand.Connection = Connect;
			this.DtAMachineMesure.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtAMachineMesure.SelectCommand.CommandText = "Ps_GetMachineMesure";
			this.DtAMachineMesure.SelectCommand.Parameters.Add("@IdMachine", System.Data.SqlDbType.Int, 4);
			this.DtAMachineMesure.SelectCommand.Parameters.Add("@IdMesure", System.Data.SqlDbType.Int, 4);
			this.DtAMachineMesure.SelectCommand.Parameters.Add("@IdTypeMesure", System.Data.SqlDbType.Int, 4);
			this.DtAMachineMesure.SelectCommand.Parameters.Add("@IdChaineProd", System.Data.SqlDbType.Int, 4);
			// 
			// AddMachineMesure
			// 
			this.DtAMachineMesure.InsertCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAMachineMesure.InsertCommand.Connection = Connect;
			this.DtAMachineMesure.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtAMachineMesure.InsertCommand.CommandText = "Ps_AddMachineMesure";
			this.DtAMachineMesure.InsertCommand.Parameters.Add("@IdMachine", System.Data.SqlDbType.Int, 4, "IdMachine");
			this.DtAMachineMesure.InsertCommand.Parameters.Add("@IdMesure", System.Data.SqlDbType.Int, 4, "IdMesure");
			// 
			// SuppMachineMesure
			// 
			this.DtAMachineMesure.DeleteCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAMachineMesure.DeleteCommand.Connection = Connect;
			this.DtAMachineMesure.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtAMachineMesure.DeleteCommand.CommandText = "Ps_SuppMachineMesure";
			// A link is deleted by the pair IdMachine and IdMesure, so that pair identifies one
			// row.
			this.DtAMachineMesure.DeleteCommand.Parameters.Add("@IdMachine", System.Data.SqlDbType.Int, 4, "IdMachine");
			this.DtAMachineMesure.DeleteCommand.Parameters.Add("@IdMesure", System.Data.SqlDbType.Int, 4, "IdMesure");
		}
		/// <summary>
		/// Rempli la table 'MachineMesure'
		/// </summary>
		/// <param name="IdMachine">id de la machine , 0 = null partout</param>
		/// <param name="IdMesure">id de la mesure, 0 = null partout</param>
		/// <returns></returns>
		public bool GetMachineMesure(int IdMachine,int IdMesure)
		{
			return(GetMachineMesure(IdMachine , IdMesure , this.DsGlobal.Tables["MachineMesure"] ));
		}
		/// <summary>
		/// Rempli la table 'MachineMesure'
		/// </summary>
		/// <param name="IdMachine">id de la machine , 0 = null partout</param>
		/// <param name="IdMesure">id de la mesure, 0 = null partout</param>
		/// <param name="Dt">la table à remplir</param>
		/// <returns></returns>
		public bool GetMachineMesure(int IdMachine,int IdMesure,DataTable Dt)
		{
			// Note the order of the arguments: the machine, then the production line as zero, then
			// the measure, then the measure type as zero. The zeros mean those filters are not
			// applied.
			return (GetMachineMesure(IdMachine , 0 ,IdMesure  ,0   ,Dt ) ); 
		}
		/// <summary>
		/// Rempli la table 'MachineMesure'
		/// </summary>
		/// <param name="IdMachine">id de la machine , 0 = null partout</param>
		/// <param name="IdChaineProd">id de la ChaineProd , 0 = null partout</param>
		/// <param name="IdMesure">id de la mesure, 0 = null partout</param>
		/// <param name="IdTypeMesure">id du type de mesure, 0 = null partout</param>
		/// <returns></returns>
		public bool GetMachineMesure(int IdMachine,int IdChaineProd,int IdMesure,int IdTypeMesure)
		{
			return(GetMachineMesure(IdMachine , IdChaineProd ,IdMesure,  IdTypeMesure , this.DsGlobal.Tables["MachineMesure"] ));
		}

		/// <summary>
		/// Rempli la table 'MachineMesure'
		/// </summary>
		/// <param name="IdMachine">id de la machine , 0 = null partout</param>
		/// <param name="IdChaineProd">id de la ChaineProd , 0 = null partout</param>
		/// <param name="IdMesure">id de la mesure, 0 = null partout</param>
		/// <param name="IdTypeMesure">id du type de mesure, 0 = null partout</param>
		/// <param name="Dt">La table à remplir</param>
		/// <returns></returns>
		public bool GetMachineMesure(int IdMachine,int IdChaineProd,int IdMesure,int IdTypeMesure, DataTable Dt)
		{
			try
			{					
				if(DtAMachineMesure   == null) InitMachineMesure();
					
				bErreurEnCours = false;

				// As elsewhere, ids of zero or below are sent as DBNull so the procedure ignores
				// that filter.
				if(IdMachine > 0)
					this.DtAMachineMesure.SelectCommand.Parameters["@IdMachine"].Value=IdMachine;
				else
					this.DtAMachineMesure.SelectCommand.Parameters["@IdMachine"].Value=System.DBNull.Value;
				if(IdMesure > 0)
					this.DtAMachineMesure.SelectCommand.Parameters["@IdMesure"].Value=IdMesure;
				else
					this.DtAMachineMesure.SelectCommand.Parameters["@IdMesure"].Value=System.DBNull.Value;
				if(IdTypeMesure > 0)
					this.DtAMachineMesure.SelectCommand.Parameters["@IdTypeMesure"].Value=IdTypeMesure;
				else
					this.DtAMachineMesure.SelectCommand.Parameters["@IdTypeMesure"].Value=System.DBNull.Value;
				if(IdChaineProd > 0)
					this.DtAMachineMesure.SelectCommand.Parameters["@IdChaineProd"].Value=IdChaineProd;
				else
					this.DtAMachineMesure.SelectCommand.Parameters["@IdChaineProd"].Value=System.DBNull.Value;

				// The table is emptied before filling, so any unsaved changes in it are discarded.
				Dt.Clear();

				this.DtAMachineMesure.Fill(Dt )	;
				return true;
			}
			catch(System.Exception ex)
			{
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetMachine(int IdMachine,int IdChaineProd,int IdMesure,int IdTypeMesure,DataTable Dt)";
			}
		}

		/// <summary>
		/// Mise à jour la table 'MachineMesure'
		/// </summary>
		/// <returns></returns>
		public bool MAJMachineMesure()
		{
			return(MAJMachineMesure(this.DsGlobal.Tables["MachineMesure"]));
		}
		/// <summary>
		/// Mise à jour de la table en paramètre
		/// </summary>
		/// <param name="Dt">la table à mettre à jour</param>
		/// <returns></returns>
		public bool MAJMachineMesure(DataTable Dt)
		{
			try
			{
				if(this.DtAMachineMesure == null) InitMachineMesure();
					
				bErreurEnCours = false;

				// Only added and deleted rows can be saved, since no update command exists.
				this.DtAMachineMesure.Update(Dt);
				return true;
			}
			catch(System.Exception ex)
			{
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJMachineMesure(DataTable Dt)";
			}
		}	
		#endregion
		#region MATIERE CAMPAGNE
		
		/// <summary>
		/// Builds the adapter for raw material quantities per campaign. Update and delete both
		/// locate the row by IdArticle and IdCampagne, so that pair acts as the key and should not
		/// be edited on an existing row.
		/// </summary>
		private void InitMatiereCampagne ()
		{
			//
			// MatiereCampagneDataAdapter
			//
			this.DtAMatiereCampagne = new System.Data.SqlClient.SqlDataAdapter();
			// 
			// MatiereCampagneSelectCommand
			// 
			this.DtAMatiereCampagne.SelectCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAMatiereCampagne.SelectCommand.Connection = Connect;
			this.DtAMatiereCampagne.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtAMatiereCampagne.SelectCommand.CommandText = "Ps_GetMatiereCampagne";
			this.DtAMatiereCampagne.SelectCommand.Parameters.Add("@IdArticle", System.Data.SqlDbType.Int, 4);
			this.DtAMatiereCampagne.SelectCommand.Parameters.Add("@IdCampagne", System.Data.SqlDbType.Int, 4);
			// 
			// AddMatiereCampagne
			// 
			this.DtAMatiereCampagne.InsertCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAMatiereCampagne.InsertCommand.Connection = Connect;
			this.DtAMatiereCampagne.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtAMatiereCampagne.InsertCommand.CommandText = "Ps_AddMatiereCampagne";
			this.DtAMatiereCampagne.InsertCommand.Parameters.Add("@IdArticle", System.Data.SqlDbType.Int, 4, "IdArticle");
			this.DtAMatiereCampagne.InsertCommand.Parameters.Add("@IdCampagne", System.Data.SqlDbType.Int, 4, "IdCampagne");
			// Float is a double on the server, so Valeur must be a double-compatible column in the
			// DataTable.
			this.DtAMatiereCampagne.InsertCommand.Parameters.Add("@Valeur", System.Data.SqlDbType.Float, 8, "Valeur");
		
			// 
			// ModifMatiereCampagne
			// 
			this.DtAMatiereCampagne.UpdateCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAMatiereCampagne.UpdateCommand.Connection = Connect;
			this.DtAMatiereCampagne.UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtAMatiereCampagne.UpdateCommand.CommandText = "Ps_ModifMatiereCampagne";
			this.DtAMatiereCampagne.UpdateCommand.Parameters.Add("@IdArticle", System.Data.SqlDbType.Int, 4, "IdArticle");
			this.DtAMatiereCampagne.UpdateCommand.Parameters.Add("@IdCampagne", System.Data.SqlDbType.Int, 4, "IdCampagne");
			this.DtAMatiereCampagne.UpdateCommand.Parameters.Add("@Valeur", System.Data.SqlDbType.Float, 8, "Valeur");

			// 
			// SuppMatiereCampagne
			// 
			this.DtAMatiereCampagne.DeleteCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAMatiereCampagne.DeleteCommand.Connection = Connect;
			this.DtAMatiereCampagne.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtAMatiereCampagne.DeleteCommand.CommandText = "Ps_SuppMatiereCampagne";
			this.DtAMatiereCampagne.DeleteCommand.Parameters.Add("@IdArticle", System.Data.SqlDbType.Int, 4, "IdArticle");
			this.DtAMatiereCampagne.DeleteCommand.Parameters.Add("@IdCampagne", System.Data.SqlDbType.Int, 4, "IdCampagne");
		}
		
		/// <summary>
		/// Remplir la table 'MatiereCampagne'
		/// </summary>
		/// <param name="IdArticle">Id de l'article concerné</param>
		/// <param name="IdCampagne">Id de la campagne concerné</param>
		/// <returns></returns>
		public bool GetMatiereCampagne(int IdArticle,int IdCampagne)
		{
			// Same as the overload below, but it targets the shared "MatiereCampagne" table
			// directly by name.
			try
			{					
				if(DtAMatiereCampagne == null) InitMatiereCampagne();

				bErreurEnCours = false;

				if(IdArticle > 0)
					this.DtAMatiereCampagne.SelectCommand.Parameters["@IdArticle"].Value=IdArticle;
				else
					this.DtAMatiereCampagne.SelectCommand.Parameters["@IdArticle"].Value=System.DBNull.Value;
				if(IdCampagne > 0)
					this.DtAMatiereCampagne.SelectCommand.Parameters["@IdCampagne"].Value=IdCampagne;
				else
					this.DtAMatiereCampagne.SelectCommand.Parameters["@IdCampagne"].Value=System.DBNull.Value;

				// The shared table is cleared before it is refilled, so it ends up holding only
				// the rows matching this filter. Unsaved edits are lost.
				this.DsGlobal.Tables["MatiereCampagne"].Clear();
				// Fill with a table name adds rows to that table in DsGlobal. If the table did not
				// exist, the Clear call above would already have thrown.
				this.DtAMatiereCampagne.Fill(this.DsGlobal ,"MatiereCampagne"); 

				return true;
			}
			catch(System.Exception ex)
			{
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetMatiereCampagne(int IdArticle,int IdCampagne)";
			}
		}
		/// <summary>
		/// Remplir la table passé en paramètre
		/// </summary>
		/// <param name="IdArticle">Id de l'article concerné</param>
		/// <param name="IdCampagne">Id de la campagne concerné</param>
		/// <param name="Dt">La table a remplir.</param>
		/// <returns></returns>
		public bool GetMatiereCampagne(int IdArticle,int IdCampagne, DataTable Dt)
		{
			try
			{					
				if(DtAMatiereCampagne == null) InitMatiereCampagne();

				bErreurEnCours = false;

				if(IdArticle > 0)
					this.DtAMatiereCampagne.SelectCommand.Parameters["@IdArticle"].Value=IdArticle;
				else
					this.DtAMatiereCampagne.SelectCommand.Parameters["@IdArticle"].Value=System.DBNull.Value;
				if(IdCampagne > 0)
					this.DtAMatiereCampagne.SelectCommand.Parameters["@IdCampagne"].Value=IdCampagne;
				else
					this.DtAMatiereCampagne.SelectCommand.Parameters["@IdCampagne"].Value=System.DBNull.Value;

				// Only the table passed in is cleared and refilled. The shared DataSet is left
				// unchanged.
				Dt.Clear();
				this.DtAMatiereCampagne.Fill(Dt); 
				
				return true;
			}
			catch(System.Exception ex)
			{
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours ="GetMatiereCampagne(int IdArticle,int IdCampagne,DataTable Dt)";
			}
		}
		
		/// <summary>
		/// Mise à jour de la table 'MatiereCampagne'
		/// </summary>
		/// <returns>bRes : booléen de résultat</returns>
		public bool MAJMatiereCampagne()
		{
			try
			{
				if(this.DtAMatiereCampagne == null) InitMatiereCampagne();
					
				bErreurEnCours = false;

				// Saves the pending changes of the shared "MatiereCampagne" table through the
				// procedures set up in InitMatiereCampagne.
				this.DtAMatiereCampagne.Update(this.DsGlobal ,"MatiereCampagne");
				return true;
			}
			catch(System.Exception ex)
			{
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJMatiereCampagne()";
			}
		}

		/// <summary>
		/// Mise à jour de la table passé en paramètre
		/// </summary>
		/// <returns>bRes : booléen de résultat</returns>
		public bool MAJMatiereCampagne(DataTable Dt)
		{
			try
			{
				if(this.DtAMatiereCampagne == null) InitMatiereCampagne();
					
				bErreurEnCours = false;

				this.DtAMatiereCampagne.Update(Dt);
				return true;
			}
			catch(System.Exception ex)
			{
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours ="MatiereCampagne(DataTable Dt)";
			}
		}
	#endregion
		#region MESURE
		
		private void InitMesure ()
		{
			//
			// MesureDataAdapter
			//
			this.DtAMesure = new System.Data.SqlClient.SqlDataAdapter();
			// 
			// MesureSelectCommand
			// 
			this.DtAMesure.SelectCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAMesure.SelectCommand.Connection = Connect;
			this.DtAMesure.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtAMesure.SelectCommand.CommandText = "Ps_GetMesure";
			// 
			// AddMesure
			// 
			this.DtAMesure.InsertCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAMesure.InsertCommand.Connection = Connect;
			this.DtAMesure.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtAMesure.InsertCommand.CommandText = "Ps_AddMesure";
			this.DtAMesure.InsertCommand.Parameters.Add("@IdTypeMesure", System.Data.SqlDbType.Int, 4, "IdTypeMesure");
			this.DtAMesure.InsertCommand.Parameters.Add("@IdUnite", System.Data.SqlDbType.Int, 4, "IdUnite");
			// VarChar of size 50: a longer value in the "Mesure" column is cut to 50 characters
			// when it is sent.
			this.DtAMesure.InsertCommand.Parameters.Add("@Libelle", System.Data.SqlDbType.VarChar, 50, "Mesure");
			this.DtAMesure.InsertCommand.Parameters.Add("@Commentaire", System.Data.SqlDbType.VarChar, 50, "Commentaire");
			// 
			// ModifMesure
			// 
			this.DtAMesure.UpdateCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAMesure.UpdateCommand.Connection = Connect;
			this.DtAMesure.UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtAMesure.UpdateCommand.CommandText = "Ps_ModifMesure";
			this.DtAMesure.UpdateCommand.Parameters.Add("@IdMesure", System.Data.SqlDbType.Int, 4, "IdMesure");			
			this.DtAMesure.UpdateCommand.Parameters.Add("@IdTypeMesure", System.Data.SqlDbType.Int, 4, "IdTypeMesure");
			this.DtAMesure.UpdateCommand.Parameters.Add("@IdUnite", System.Data.SqlDbType.Int, 4, "IdUnite");
			this.DtAMesure.UpdateCommand.Parameters.Add("@Libelle", System.Data.SqlDbType.VarChar, 50, "Mesure");
			this.DtAMesure.UpdateCommand.Parameters.Add("@Commentaire", System.Data.SqlDbType.VarChar, 50, "Commentaire");

			// 
			// SuppMesure
			// 
			this.DtAMesure.DeleteCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAMesure.DeleteCommand.Connection = Connect;
			this.DtAMesure.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtAMesure.DeleteCommand.CommandText = "Ps_SuppMesure";
			this.DtAMesure.DeleteCommand.Parameters.Add("@IdMesure", System.Data.SqlDbType.Int, 4, "IdMesure");			
		}
		
		/// <summary>
		/// Rempli la table 'Mesure'
		/// </summary>
		/// <returns></returns>
		public bool GetMesure()
		{
			try
			{					
				if(DtAMesure == null) InitMesure();

				bErreurEnCours = false;

				// The shared "Mesure" table is emptied first, so calling this twice does not
				// duplicate rows.
				this.DsGlobal.Tables["Mesure"].Clear();
				this.DtAMesure.Fill(this.DsGlobal ,"Mesure"); 

				return true;
			}
			catch(System.Exception ex)
			{
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetMesure()";
			}
		}
		/// <summary>
		/// Rempli la table passé en paramètre
		/// </summary>
		/// <returns></returns>
		public bool GetMesure(DataTable Dt)
		{
			try
			{					
				if(DtAMesure == null) InitMesure();

				bErreurEnCours = false;

				// The caller's table is emptied first; a null Dt raises an exception here, which
				// is caught and turned into a false return.
				Dt.Clear();
				this.DtAMesure.Fill(Dt); 
				
				return true;
			}
			catch(System.Exception ex)
			{
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetMesure(DataTable Dt)";
			}
		}
		
		/// <summary>
		/// Mise à jour de la table 'Mesure'
		/// </summary>
		/// <returns>bRes : booléen de résultat</returns>
		public bool MAJMesure()
		{
			try
			{
				if(this.DtAMesure == null) InitMesure();
					
				bErreurEnCours = false;

				// Sends the changes of the shared "Mesure" table and accepts them row by row.
				this.DtAMesure.Update(this.DsGlobal ,"Mesure");
				return true;
			}
			catch(System.Exception ex)
			{
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "MAJMesure()";
			}
		}

		/// <summary>
		/// Mise à jour de la table 'Mesure'
		/// </summary>
		/// <returns>bRes : booléen de résultat</returns>
		public bool MAJMesure(DataTable Dt)
		{
			try
			{
				if(this.DtAMesure == null) InitMesure();
					
				bErreurEnCours = false;

				this.DtAMesure.Update(Dt);
				return true;
			}
			catch(System.Exception ex)
			{
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours ="Mesure(DataTable Dt)";
			}
		}
	#endregion
		#region MESURE CAMPAGNE
		
		/// <summary>
		/// Builds the adapter for campaign measurements. Rows are changed and deleted by
		/// IdMesureCamp alone, so that column must hold the database key of each row.
		/// </summary>
		private void InitMesureCampagne ()
		{
			//
			// MesureCampagneDataAdapter
			//
			this.DtAMesureCampagne = new System.Data.SqlClient.SqlDataAdapter();
			// 
			// MesureCampagneSelectCommand
			// 
			this.DtAMesureCampagne.SelectCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAMesureCampagne.SelectCommand.Connection = Connect;
			this.DtAMesureCampagne.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtAMesureCampagne.SelectCommand.CommandText = "Ps_GetMesureCampagne";
			this.DtAMesureCampagne.SelectCommand.Parameters.Add("@IdMesureCamp", System.Data.SqlDbType.Int, 4);
			this.DtAMesureCampagne.SelectCommand.Parameters.Add("@IdMesure", System.Data.SqlDbType.Int, 4);
			this.DtAMesureCampagne.SelectCommand.Parameters.Add("@IdTypeMesure", System.Data.SqlDbType.Int, 4);
			this.DtAMesureCampagne.SelectCommand.Parameters.Add("@IdCampagne", System.Data.SqlDbType.Int, 4);
			// The select has five filters, but the Get method fills only four of them.
			this.DtAMesureCampagne.SelectCommand.Parameters.Add("@IdMachine", System.Data.SqlDbType.Int, 4);
			// 
			// AddMesureCampagne
			// 
			this.DtAMesureCampagne.InsertCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAMesureCampagne.InsertCommand.Connection = Connect;
			this.DtAMesureCampagne.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtAMesureCampagne.InsertCommand.CommandText = "Ps_AddMesureCampagne";
			this.DtAMesureCampagne.InsertCommand.Parameters.Add("@IdMesure", System.Data.SqlDbType.Int, 4, "IdMesure");			
			this.DtAMesureCampagne.InsertCommand.Parameters.Add("@IdCampagne", System.Data.SqlDbType.Int, 4, "IdCampagne");
			this.DtAMesureCampagne.InsertCommand.Parameters.Add("@IdMachine", System.Data.SqlDbType.Int, 4, "IdMachine");
			this.DtAMesureCampagne.InsertCommand.Parameters.Add("@Valeur", System.Data.SqlDbType.Float, 8, "Valeur");
			// DateTime keeps the time of day down to the second, unlike the minute-rounded
			// SmallDateTime used for machine counters.
			this.DtAMesureCampagne.InsertCommand.Parameters.Add("@DateMesure", System.Data.SqlDbType.DateTime, 8, "DateMesure");
			// 
			// ModifMesureCampagne
			// 
			this.DtAMesureCampagne.UpdateCommand = new System.Data.SqlClient.SqlCommand();
			this.DtAMesureCampagne.UpdateCommand.Connection = Connect;
			this.DtAMesureCampagne.UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtAMesureCampagne.UpdateCommand.CommandText = "Ps_ModifMesureCampagne";			
			this.DtAMesureCampagne.UpdateCommand.Parameters.Add("@IdMesureCamp", System.Data.SqlDbType.Int, 4, "IdMesureCamp");
			this.DtAMesureCampagne.UpdateCommand.Parameters.Add("@IdMesure", System.Data.SqlDbType.Int, 4, "IdMesure");
			this.DtAMesureCampagne.UpdateCommand.Parameters.Add("@IdCampagne", System.Data.SqlDbType.Int, 4, "IdCampagne");
			this.DtAMesureCampagne.UpdateCommand.Parameters.Add("@IdMachine", System.Data.SqlDbType.Int, 4, "IdMachine");
			this.DtAMesureCampagne.UpdateCommand.Parameters.Add("@Valeur", System.Data.SqlDbType.Float, 8, "Valeur");
			this.DtAMesureCampagne.UpdateCommand.Parameters.Add("@DateMesure", System.Data.SqlDbType.DateTime, 8, "DateMesure");

			// 
			// SuppMesureCampagne
			// 
			this.DtAMesureCampagne.DeleteCommand = new System.Data.SqlClient.SqlCommand();
            this.DtAMesureCampagne.DeleteCommand.Connection = Connect;
			this.DtAMesureCampagne.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
			this.DtAMesureCampagne.DeleteCommand.CommandText = "Ps_SuppMesureCampagne";
			this.DtAMesureCampagne.DeleteCommand.Parameters.Add("@IdMesureCamp", System.Data.SqlDbType.Int, 4, "IdMesureCamp");			

		}
		
		/// <summary>
		/// Remplir la table 'MesureCampagne'
		/// </summary>
		/// <param name="IdMesure">Id de la mesure concernée</param>
		/// <param name="IdCampagne">Id de la campagne concernée</param>
		/// <returns></returns>
		public bool GetMesureCampagne(int IdMesure,int IdCampagne,int IdMachine , int IdTypeMesure)
		{
			try
			{					
				if(DtAMesureCampagne == null) InitMesureCampagne();

				bErreurEnCours = false;

				// Each filter with an id of zero or below is sent as DBNull, and the procedure
				// then skips that filter.
				if(IdMesure > 0)
					this.DtAMesureCampagne.SelectCommand.Parameters["@IdMesure"].Value=IdMesure;
				else
					this.DtAMesureCampagne.SelectCommand.Parameters["@IdMesure"].Value=System.DBNull.Value;
				if(IdCampagne > 0)
					this.DtAMesureCampagne.SelectCommand.Parameters["@IdCampagne"].Value=IdCampagne;
				else
					this.DtAMesureCampagne.SelectCommand.Parameters["@IdCampagne"].Value=System.DBNull.Value;
				if(IdMachine > 0)
					this.DtAMesureCampagne.SelectCommand.Parameters["@IdMachine"].Value=IdMachine;
				else
					this.DtAMesureCampagne.SelectCommand.Parameters["@IdMachine"].Value=System.DBNull.Value;
				if(IdTypeMesure > 0)
					this.DtAMesureCampagne.SelectCommand.Parameters["@IdTypeMesure"].Value=IdTypeMesure;
				else
					this.DtAMesureCampagne.SelectCommand.Parameters["@IdTypeMesure"].Value=System.DBNull.Value;

				// The shared "MesureCampagne" table is cleared before the fill, so after a failed
				// fill it stays empty and the method returns false.
				this.DsGlobal.Tables["MesureCampagne"].Clear();
				this.DtAMesureCampagne.Fill(this.DsGlobal ,"MesureCampagne"); 

				return true;
			}
			catch(System.Exception ex)
			{
				sTextErreurEnCours = ex.ToString();
				bErreurEnCours = true;
				return false;
			}
			finally
			{
				sProcedureEnCours = "GetMesureCampagne(int IdMesure,int IdCampagne,int IdMachine,int IdTypeMesure)";
			}
		}

		#endregion
	}
}
