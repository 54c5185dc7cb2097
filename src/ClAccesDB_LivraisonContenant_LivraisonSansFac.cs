#region using

using System;
using System.Data;
using System.Data.SqlClient;
#endregion

namespace AccesDBWeldefen
{
	/// <summary>
	/// Classe servant de gateway entre la logique mÃ©tier et la base de donnÃ©es
	/// </summary>
	public partial class ClAccesDB
	{
		#region Contenants

		#region Initialisation
		///****************************************************************************************************
		///**** Sous-procÃ©dure d'initialisation,de l'adapter pour la table des LivraisonContenant											****
		///****************************************************************************************************
		private void InitLivraisonContenant()
		{
			///**** On crÃ©Ã© l'objet adapter ****
			DtALivraisonContenant = new SqlDataAdapter();
			///**** On crÃ©Ã© l objet Select ****
			DtALivraisonContenant.SelectCommand = new SqlCommand();
			///**** On affecte la connexion en cours Ã  l'objet Select ****
			DtALivraisonContenant.SelectCommand.Connection = Connect;
			///**** On indique a l'objet de type procÃ©dure stockÃ© ****
			DtALivraisonContenant.SelectCommand.CommandType = CommandType.StoredProcedure;
			///**** On indique la procÃ©dure stockÃ© devant Ãªtre utiliser ****
			DtALivraisonContenant.SelectCommand.CommandText = "Ps_GetLivraisonContenant";
			///**** On spÃ©cifie les paramÃ©tres de la procÃ©dure stockÃ© ****
			DtALivraisonContenant.SelectCommand.Parameters.Add("@IdLivraison", SqlDbType.Int, 4);
			// The select parameters have no source column, because the fetch sets their values by
			// hand on each call.
			DtALivraisonContenant.SelectCommand.Parameters.Add("@IdContenant", SqlDbType.Int, 4);
			DtALivraisonContenant.SelectCommand.Parameters.Add("@IdSociete", SqlDbType.Int, 4);

			///*** On crÃ©Ã© l'objet InsertCommand ***
			DtALivraisonContenant.InsertCommand = new SqlCommand();
			///**** On affecte la connexion en cours Ã  l'objet Insert ****
			DtALivraisonContenant.InsertCommand.Connection = Connect;
			///**** On indique a l'objet de type procÃ©dure stockÃ© ****
			DtALivraisonContenant.InsertCommand.CommandType = CommandType.StoredProcedure;
			///**** On indique la procÃ©dure stockÃ© devant Ãªtre utiliser ****
			DtALivraisonContenant.InsertCommand.CommandText = "Ps_AddLivraisonContenant";
			///**** On spÃ©cifie les paramÃ©tres de la procÃ©dure stockÃ© ****
			DtALivraisonContenant.InsertCommand.Parameters.Add("@IdContenant", SqlDbType.Int, 4, "IdContenant");
			DtALivraisonContenant.InsertCommand.Parameters.Add("@IdLivraison", SqlDbType.Int, 4, "IdLivraison");
			DtALivraisonContenant.InsertCommand.Parameters.Add("@Poids", SqlDbType.Decimal, 8, "Poids");
		
			///*** On crÃ©Ã© l'objet DeleteCommand ***
			DtALivraisonContenant.DeleteCommand = new SqlCommand();
			///**** On affecte la connexion en cours Ã  l'objet Delete ****
			DtALivraisonContenant.DeleteCommand.Connection = Connect;
			///**** On indique a l'objet de type procÃ©dure stockÃ© ****
			DtALivraisonContenant.DeleteCommand.CommandType = CommandType.StoredProcedure;
			///**** On indique la procÃ©dure stockÃ© devant Ãªtre utiliser ****
			DtALivraisonContenant.DeleteCommand.CommandText = "Ps_SuppLivraisonContenant";
			///**** On spÃ©cifie les paramÃ©tres de la procÃ©dure stockÃ© ****
			DtALivraisonContenant.DeleteCommand.Parameters.Add("@IdContenant", SqlDbType.Int, 4, "IdContenant");
			DtALivraisonContenant.DeleteCommand.Parameters.Add("@IdLivraison", SqlDbType.Int, 4, "IdLivraison");
		

		}
		#endregion

		///****************************************************************************************************
		///**** Sous-procÃ©dure d'extraction des lignes de LivraisonContenant                    					****
		///****************************************************************************************************
		public bool GetLivraisonContenant()
		{
			// Zeros mean "no container and no delivery filter", so every container row for the
			// current company is loaded into the shared LivraisonContenant table.
			return GetLivraisonContenant(0, 0,IdSociete,DsGlobal.Tables["LivraisonContenant"]);
		}
		public bool GetLivraisonContenant(int IdContenant, int IdLivraison)
		{
			return GetLivraisonContenant(IdContenant, IdLivraison,IdSociete,DsGlobal.Tables["LivraisonContenant"]);
		}
		public bool GetLivraisonContenant(DataTable Dt)
		{
			return GetLivraisonContenant(0, 0,IdSociete,Dt);
		}
		public bool GetLivraisonContenant(int IdContenant, int IdLivraison, DataTable Dt)
		{
			return GetLivraisonContenant(IdContenant, IdLivraison,IdSociete, Dt);
		}
		/// <summary>
		/// Core fetch for delivery containers. Any id that is zero or negative is sent as NULL, so
		/// calling with (0, 0, 0, Dt) passes no filter at all. The IdSociete parameter hides the
		/// class field of the same name; the shorter overloads pass that field in explicitly.
		/// </summary>
		public bool GetLivraisonContenant(int IdContenant, int IdLivraison,int IdSociete, DataTable Dt)
		{
			try
			{
				///**** Si c'est la premiere fois que l'on utilise cette procÃ©dure ****
				///**** On initialise l'adapter                                   ****
				if(DtALivraisonContenant == null)
					InitLivraisonContenant();
				// The error flag is cleared before each attempt, so after the call it only
				// reflects this call. sTextErreurEnCours is not cleared, so it can still hold an
				// older message while the flag is false.
				bErreurEnCours = false;
				///**** On rÃ©cupÃ¨re les paramÃ©tres que l'on passe Ã  la procÃ©dure stockÃ© ****
				if(IdContenant > 0)
					DtALivraisonContenant.SelectCommand.Parameters["@IdContenant"].Value = IdContenant;
				else
					DtALivraisonContenant.SelectCommand.Parameters["@IdContenant"].Value = DBNull.Value;
				if(IdLivraison > 0)
					DtALivraisonContenant.SelectCommand.Parameters["@IdLivraison"].Value = IdLivraison;
				else
					DtALivraisonContenant.SelectCommand.Parameters["@IdLivraison"].Value = DBNull.Value;
                if (IdSociete > 0)
                    DtALivraisonContenant.SelectCommand.Parameters["@IdSociete"].Value = IdSociete;
                else
                    DtALivraisonContenant.SelectCommand.Parameters["@IdSociete"].Value = DBNull.Value;

				// The table is emptied before Fill, so it holds only this query's rows rather than
				// these rows added to or merged with the previous result.
				Dt.Clear();
				///**** On exÃ©cute de la procÃ©dure stockÃ© ****
				DtALivraisonContenant.Fill(Dt);
				///**** On retourne une valeur boolÃ©enne ****
				return true;
			}
			catch(Exception err)
			{
				///**** On parametre les donnÃ©es pour la fenetre d'erreur ****
				sTextErreurEnCours = err.ToString();
				bErreurEnCours = true;
				///**** On retourne que la rÃ©cupÃ©ration c'est mal passÃ© ****
				return false;
			}
			finally{
                // This runs on success and on failure alike, so sProcedureEnCours always names the
                // last procedure called, not only the last one that failed.
                sProcedureEnCours = "GetLivraisonContenant(int IdContenant,int IdLivraison, IdSociete,DataTable Dt)";
			}
		}

		///*****************************************************************
		///**** Fonction pour faire l'update de la DB                   ****
		///*****************************************************************
		public bool MAJLivraisonContenant()
		{
			try
			{
				// The adapter is built lazily on first use, so saving before any fetch still has
				// its commands.
				if(DtALivraisonContenant == null)
					InitLivraisonContenant();
				bErreurEnCours = false;

				// Update runs the insert and delete procedures for rows added or deleted in
				// DsGlobal's LivraisonContenant table. No UpdateCommand is set, so a row in the
				// Modified state makes Update throw, and the method then returns false.
				DtALivraisonContenant.Update(DsGlobal,"LivraisonContenant");

				return true;
			}
			catch(Exception err)
			{
				///**** On parametre les donnÃ©es pour la fenetre d'erreur ****
				sTextErreurEnCours = err.ToString();
				bErreurEnCours = true;
				///**** On retourne que la rÃ©cupÃ©ration c'est mal passÃ© ****
				return false;
			}
			finally{
				sProcedureEnCours = "MAJLivraisonContenant()";
			}
		}

		///*****************************************************************
		///**** Fonction pour faire l'update de la DB                   ****
		///*****************************************************************
		public bool MAJLivraisonContenant(DataTable Dt)
		{
			try
			{
				if(DtALivraisonContenant == null)
					InitLivraisonContenant();
				bErreurEnCours = false;

				// This works like the DsGlobal overload, but on a caller-supplied table. That
				// table's rows must carry IdContenant and IdLivraison columns, and added rows also
				// need Poids, because the commands map their parameters to these source columns.
				DtALivraisonContenant.Update(Dt);

				return true;
			}
			catch(Exception err)
			{
				///**** On parametre les donnÃ©es pour la fenetre d'erreur ****
				sTextErreurEnCours = err.ToString();
				bErreurEnCours = true;
				///**** On retourne que la rÃ©cupÃ©ration c'est mal passÃ© ****
				return false;
			}
			finally{
				sProcedureEnCours = "MAJLivraisonContenant(DataTable Dt)";

			}
		}

		#endregion

		#region Livraison en sortie
		#region Initialisation
		///****************************************************************************************************
		///**** Sous-procÃ©dure d'initialisation,de l'adapter pour la table des livraisonEnSortie											****
		///****************************************************************************************************
		private void InitLivraisonEnSortie()
		{
			///**** On crÃ©Ã© l'objet adapter ****
			DtALivraisonEnSortie = new SqlDataAdapter();
			///**** On crÃ©Ã© l objet Select ****
			DtALivraisonEnSortie.SelectCommand = new SqlCommand();
			///**** On affecte la connexion en cours Ã  l'objet Select ****
			DtALivraisonEnSortie.SelectCommand.Connection = Connect;
			///**** On indique a l'objet de type procÃ©dure stockÃ© ****
			DtALivraisonEnSortie.SelectCommand.CommandType = CommandType.StoredProcedure;
			///**** On indique la procÃ©dure stockÃ© devant Ãªtre utiliser ****
			DtALivraisonEnSortie.SelectCommand.CommandText = "Ps_GetLivraisonEnSortie";
		}
		#endregion

		///* ***************************************************************************************************
		///**** Sous-procÃ©dure d'extraction des lignes de LivraisonEnSortie en cours de pesÃ©e                    ****
		///***************************************************************************************************
		public bool GetLivraisonEnSortie()
		{
			try
			{
				///**** Si c'est la premiÃ¨re fois que l'on utilise cette procÃ©dure ****
				///**** On initialise l'adapter                                   ****
				if(DtALivraisonEnSortie == null)
					InitLivraisonEnSortie();
				bErreurEnCours = false;
				// The shared LivraisonEnSortie table is emptied before Fill, so it shows only the
				// current result.
				DsGlobal.Tables["LivraisonEnSortie"].Clear();
				///**** On exÃ©cute de la procÃ©dure stockÃ© ****
				DtALivraisonEnSortie.Fill(DsGlobal,"LivraisonEnSortie");
				///**** On retourne une valeur boolÃ©enne ****
				return true;
			}
			catch(Exception err)
			{
				///**** On parametre les donnÃ©es pour la fenetre d'erreur ****
				sTextErreurEnCours = err.ToString();
				bErreurEnCours = true;
				///**** On retourne que la rÃ©cupÃ©ration c'est mal passÃ© ****
				return false;
			}
			finally{
				sProcedureEnCours = "GetLivraisonEnSortie()";
			}

		}
		public bool GetLivraisonEnSortie(DataTable Dt)
		{
			try
			{
				///**** Si c'est la premiere fois que l'on utilise cette procÃ©dure ****
				///**** On initialise l'adapter                                   ****
				if(DtALivraisonEnSortie == null)
					InitLivraisonEnSortie();
				bErreurEnCours = false;
			
			Dt.Clear();
			///**** On exÃ©cute de la procÃ©dure stockÃ© ****
				DtALivraisonEnSortie.Fill(Dt);
				///**** On retourne une valeur boolÃ©enne ****
				return true;
			}
			catch(Exception err)
			{
				///**** On parametre les donnÃ©es pour la fenetre d'erreur ****
				sTextErreurEnCours = err.ToString();
				bErreurEnCours = true;
				///**** On retourne que la rÃ©cupÃ©ration c'est mal passÃ© ****
				return false;
			}
			finally{
				sProcedureEnCours = "GetLivraisonEnSortie(DataTable Dt)";

			}

		}
		#endregion

		#region Livraison
		///****************************************************************************************************
		///**** Sous-procÃ©dure d'initialisation,de l'adapter pour la table des Livaisons											****
		///***************************************************************************************************
		private void InitLivraisonRech()
		{
			///**** On crÃ©Ã© l'objet adapter ****
			DtALivraisonRech = new SqlDataAdapter();
			///**** On crÃ©Ã© l objet Select ****
			DtALivraisonRech.SelectCommand = new SqlCommand();
			///**** On affecte la connexion en cours Ã  l'objet Select ****
			DtALivraisonRech.SelectCommand.Connection = Connect;
			///**** On indique a l'objet de type procÃ©dure stockÃ© ****
			DtALivraisonRech.SelectCommand.CommandType = CommandType.StoredProcedure;
			///**** On indique la procÃ©dure stockÃ© devant Ãªtre utiliser ****
			DtALivraisonRech.SelectCommand.CommandText = "Ps_GetLivraisonRech";
			///**** On spÃ©cifie les paramÃ©tres de la procÃ©dure stockÃ© ****
			DtALivraisonRech.SelectCommand.Parameters.Add("@IdTransporteur",SqlDbType.Int,4);
			DtALivraisonRech.SelectCommand.Parameters.Add("@IdClient",SqlDbType.Int,4);
			DtALivraisonRech.SelectCommand.Parameters.Add("@IdUtilisateur",SqlDbType.Int,4);
			DtALivraisonRech.SelectCommand.Parameters.Add("@IdTiersPayant",SqlDbType.Int,4);
			DtALivraisonRech.SelectCommand.Parameters.Add("@IdRevendeur",SqlDbType.Int,4);
			DtALivraisonRech.SelectCommand.Parameters.Add("@IdOT",SqlDbType.Int,4);
			DtALivraisonRech.SelectCommand.Parameters.Add("@IdArticle",SqlDbType.Int,4);
			DtALivraisonRech.SelectCommand.Parameters.Add("@NumLivraison",SqlDbType.VarChar,50);
			DtALivraisonRech.SelectCommand.Parameters.Add("@DateDebut",SqlDbType.DateTime,8);
			DtALivraisonRech.SelectCommand.Parameters.Add("@DateFin",SqlDbType.DateTime,8);
			DtALivraisonRech.SelectCommand.Parameters.Add("@IdSensPesee",SqlDbType.Int,4);
			DtALivraisonRech.SelectCommand.Parameters.Add("@IdTypePesee",SqlDbType.Int,4);
            DtALivraisonRech.SelectCommand.Parameters.Add("@IdVehicule", SqlDbType.Int, 4);
            DtALivraisonRech.SelectCommand.Parameters.Add("@IdCircuit", SqlDbType.Int, 4);
		}
		public bool GetLivraisonOrdreTransport(int IdOT)
		{
			return GetLivraisonOrdreTransport(IdOT,DsGlobal.Tables["Livraison"]);
		}
		public bool GetLivraisonOrdreTransport(int IdOT, DataTable Dt)
		{
			// Both dates are MinValue and every other id is 0, so the search is filtered by
			// transport order alone. An IdOT of 0 or less removes even that filter and returns an
			// unfiltered search.
			return GetLivraison(DateTime.MinValue,DateTime.MinValue,0,0,0,0,0,IdOT,Dt);

		}
		///****************************************************************************************************
		///**** Sous-procÃ©dure d'extraction des lignes de Livraison                    					****
		///****************************************************************************************************
		public bool GetLivraison(DateTime DateDebut, DateTime DateFin,int IdClient, int IdTransporteur)
		{
			// Each shorter overload fills the missing trailing filters with 0, String.Empty or
			// MinValue, which all mean "no filter". It then defaults the target table to
			// DsGlobal's Livraison table.
			return GetLivraison(DateDebut, DateFin,0,IdClient,IdTransporteur,DsGlobal.Tables["Livraison"]);
		}
		public bool GetLivraison(DateTime DateDebut, DateTime DateFin,int IdUtilisateur,int IdClient, int IdTransporteur)
		{								
			return GetLivraison(DateDebut, DateFin,IdUtilisateur,IdClient,IdTransporteur,DsGlobal.Tables["Livraison"]);
		}
		public bool GetLivraison(DateTime DateDebut, DateTime DateFin,int IdClient, int IdTransporteur, DataTable Dt)
		{
			return GetLivraison(DateDebut,DateFin,0,IdClient,IdTransporteur,Dt);
		}
		public bool GetLivraison(DateTime DateDebut, DateTime DateFin,int IdUtilisateur,int IdClient,int IdTransporteur, DataTable Dt)
		{
			return GetLivraison(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,0,0,Dt);
		}
		public bool GetLivraison(DateTime DateDebut, DateTime DateFin,int IdUtilisateur,int IdClient,int IdTransporteur, int IdTiersPayant, int IdRevendeur)
		{
			return GetLivraison(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,IdTiersPayant,IdRevendeur,DsGlobal.Tables["Livraison"]);
		}
		public bool GetLivraison(DateTime DateDebut, DateTime DateFin,int IdUtilisateur,int IdClient,int IdTransporteur, int IdTiersPayant, int IdRevendeur, DataTable Dt)
		{
			return GetLivraison(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,IdTiersPayant,IdRevendeur,0,Dt);
		}

		public bool GetLivraison(DateTime DateDebut, DateTime DateFin,int IdUtilisateur,int IdClient,int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdOT)
		{
			return GetLivraison(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,IdTiersPayant,IdRevendeur,IdOT,DsGlobal.Tables["Livraison"]);
		}
		public bool GetLivraison(DateTime DateDebut, DateTime DateFin,int IdUtilisateur,int IdClient,int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdOT, DataTable Dt)
		{
			return GetLivraison(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,IdTiersPayant,IdRevendeur,IdOT,0,Dt);
		}
		public bool GetLivraison(DateTime DateDebut, DateTime DateFin,int IdUtilisateur,int IdClient,int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdOT, int IdArticle)
		{
			return GetLivraison(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,IdTiersPayant,IdRevendeur,IdOT,IdArticle,DsGlobal.Tables["Livraison"]);
		}
		public bool GetLivraison(DateTime DateDebut, DateTime DateFin,int IdUtilisateur,int IdClient,int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdOT, int IdArticle, DataTable Dt)
		{
			return GetLivraison(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,IdTiersPayant,IdRevendeur,IdOT,IdArticle,String.Empty,Dt);
		}
		public bool GetLivraison(DateTime DateDebut, DateTime DateFin,int IdUtilisateur,int IdClient,int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdOT, int IdArticle, string NumLivraison)
		{
			return GetLivraison(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,IdTiersPayant,IdRevendeur,IdOT,IdArticle,NumLivraison,DsGlobal.Tables["Livraison"]);
		}
		public bool GetLivraison(DateTime DateDebut, DateTime DateFin,int IdUtilisateur,int IdClient,int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdOT, int IdArticle, string NumLivraison,DataTable Dt)
		{
			return GetLivraison(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,IdTiersPayant,IdRevendeur,IdOT,IdArticle,NumLivraison,0,Dt);
		}
		public bool GetLivraison(DateTime DateDebut, DateTime DateFin,int IdUtilisateur,int IdClient,int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdOT, int IdArticle, string NumLivraison, int IdSensPesee)
		{
			return GetLivraison(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,IdTiersPayant,IdRevendeur,IdOT,IdArticle,NumLivraison,IdSensPesee,DsGlobal.Tables["Livraison"]);
		}
		public bool GetLivraison(DateTime DateDebut, DateTime DateFin,int IdUtilisateur,int IdClient,int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdOT, int IdArticle, string NumLivraison, int IdSensPesee, DataTable Dt)
		{
			return GetLivraison(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,IdTiersPayant,IdRevendeur,IdOT,IdArticle,NumLivraison,IdSensPesee,0,Dt);
		}
		public bool GetLivraison(DateTime DateDebut, DateTime DateFin,int IdUtilisateur,int IdClient,int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdOT, int IdArticle, string NumLivraison, int IdSensPesee, int IdTypePesee)
		{
			return GetLivraison(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,IdTiersPayant,IdRevendeur,IdOT,IdArticle,NumLivraison,IdSensPesee,IdTypePesee,DsGlobal.Tables["Livraison"]);
		}
		public bool GetLivraison(DateTime DateDebut, DateTime DateFin,int IdUtilisateur,int IdClient,int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdOT, int IdArticle, string NumLivraison, int IdSensPesee, int IdTypePesee, DataTable Dt)
		{
			return GetLivraison(DateDebut,DateFin,IdUtilisateur,IdClient,IdTransporteur,IdTiersPayant,IdRevendeur,IdOT,IdArticle,NumLivraison,IdSensPesee,IdTypePesee,0,Dt);
		}
        public bool GetLivraison(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdOT, int IdArticle, string NumLivraison, int IdSensPesee, int IdTypePesee, int IdVehicule)
        {
            return GetLivraison(DateDebut, DateFin, IdUtilisateur, IdClient, IdTransporteur, IdTiersPayant, IdRevendeur, IdOT, IdArticle, NumLivraison, IdSensPesee, IdTypePesee, IdVehicule, DsGlobal.Tables["Livraison"]);
        }
        public bool GetLivraison(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdOT, int IdArticle, string NumLivraison, int IdSensPesee, int IdTypePesee, int IdVehicule, DataTable Dt)
        {
            return GetLivraison(DateDebut, DateFin, IdUtilisateur, IdClient, IdTransporteur, IdTiersPayant, IdRevendeur, IdOT, IdArticle, NumLivraison, IdSensPesee, IdTypePesee, IdVehicule,0,Dt);
        }

        /// <summary>
        /// Core delivery search. Every filter left at its "empty" value is sent as NULL. For dates
        /// that value is DateTime.MinValue, for NumLivraison it is an empty string, and for most
        /// ids it is a value of zero or less.
        /// </summary>
        public bool GetLivraison(DateTime DateDebut, DateTime DateFin, int IdUtilisateur, int IdClient, int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdOT, int IdArticle, string NumLivraison, int IdSensPesee, int IdTypePesee, int IdVehicule,int IdCircuit, DataTable Dt)
		{
            
			try
			{
				///**** Si c'est la premiÃ¨re fois que l'on utilise cette procÃ©dure ****
				///**** On initialise l'adapter                                   ****
				if(DtALivraisonRech == null)
					InitLivraisonRech();
				bErreurEnCours = false;
				///**** On rÃ©cupÃ¨re les paramÃ©tres que l'on passe Ã  la procÃ©dure stockÃ© ****
				Dt.Clear();
				// Only DateTime.MinValue means "no start date". Any other date, including an early
				// one, is sent as a real bound.
				if(DateDebut != DateTime.MinValue)
					DtALivraisonRech.SelectCommand.Parameters["@DateDebut"].Value = DateDebut;
				else
					DtALivraisonRech.SelectCommand.Parameters["@DateDebut"].Value = DBNull.Value;
				if(DateFin != DateTime.MinValue)
					DtALivraisonRech.SelectCommand.Parameters["@DateFin"].Value = DateFin;
				else
					DtALivraisonRech.SelectCommand.Parameters["@DateFin"].Value = DBNull.Value;
				if(IdTransporteur > 0)
					DtALivraisonRech.SelectCommand.Parameters["@IdTransporteur"].Value = IdTransporteur;
				else
					DtALivraisonRech.SelectCommand.Parameters["@IdTransporteur"].Value = DBNull.Value;
				if(IdClient > 0)
					DtALivraisonRech.SelectCommand.Parameters["@IdClient"].Value = IdClient;
				else
					DtALivraisonRech.SelectCommand.Parameters["@IdClient"].Value = DBNull.Value;
				if(IdUtilisateur > 0)
					DtALivraisonRech.SelectCommand.Parameters["@IdUtilisateur"].Value = IdUtilisateur;
				else
					DtALivraisonRech.SelectCommand.Parameters["@IdUtilisateur"].Value = DBNull.Value;
				// This test is != 0, not > 0, so a negative IdTiersPayant is sent as a real value.
				// Only zero means "no filter" here. IdRevendeur below follows the same rule.
				if(IdTiersPayant != 0)
					DtALivraisonRech.SelectCommand.Parameters["@IdTiersPayant"].Value = IdTiersPayant;
				else
					DtALivraisonRech.SelectCommand.Parameters["@IdTiersPayant"].Value = DBNull.Value;
				if(IdRevendeur != 0)
					DtALivraisonRech.SelectCommand.Parameters["@IdRevendeur"].Value = IdRevendeur;
				else
					DtALivraisonRech.SelectCommand.Parameters["@IdRevendeur"].Value = DBNull.Value;
				if(IdOT > 0)
					DtALivraisonRech.SelectCommand.Parameters["@IdOT"].Value = IdOT;
				else
					DtALivraisonRech.SelectCommand.Parameters["@IdOT"].Value = DBNull.Value;
				if(IdArticle > 0)
					DtALivraisonRech.SelectCommand.Parameters["@IdArticle"].Value = IdArticle;
				else
					DtALivraisonRech.SelectCommand.Parameters["@IdArticle"].Value = DBNull.Value;
				// A null NumLivraison throws here. The exception is caught, and the method returns
				// false with the error recorded instead of searching. Pass String.Empty to mean
				// "no filter".
				if(NumLivraison.Length > 0)
					DtALivraisonRech.SelectCommand.Parameters["@NumLivraison"].Value = NumLivraison;
				else
					DtALivraisonRech.SelectCommand.Parameters["@NumLivraison"].Value = DBNull.Value;
				if(IdSensPesee > 0)
					DtALivraisonRech.SelectCommand.Parameters["@IdSensPesee"].Value = IdSensPesee;
				else
					DtALivraisonRech.SelectCommand.Parameters["@IdSensPesee"].Value = DBNull.Value;
				if(IdTypePesee > 0)
					DtALivraisonRech.SelectCommand.Parameters["@IdTypePesee"].Value = IdTypePesee;
				else
					DtALivraisonRech.SelectCommand.Parameters["@IdTypePesee"].Value = DBNull.Value;
                if (IdVehicule > 0)
                    DtALivraisonRech.SelectCommand.Parameters["@IdVehicule"].Value = IdVehicule;
                else
                    DtALivraisonRech.SelectCommand.Parameters["@IdVehicule"].Value = DBNull.Value;
                if (IdCircuit > 0)
                    DtALivraisonRech.SelectCommand.Parameters["@IdCircuit"].Value = IdCircuit;
                else
                    DtALivraisonRech.SelectCommand.Parameters["@IdCircuit"].Value = DBNull.Value;

				///**** On exÃ©cute de la procÃ©dure stockÃ© ****
				DtALivraisonRech.Fill(Dt);
				///**** On retourne une valeur boolÃ©enne ****
				return true;
			}
			catch(Exception err)
			{
				///**** On parametre les donnÃ©es pour la fenetre d'erreur ****
				sTextErreurEnCours = err.ToString();
				bErreurEnCours = true;
				///**** On retourne que la rÃ©cupÃ©ration c'est mal passÃ© ****
				return false;
			}
			finally{
                sProcedureEnCours = "GetLivraison(DateTime DateDebut,DateTime DateFin,int IdUtilisateur,int IdClient,int IdTransporteur, int IdTiersPayant, int IdRevendeur, int IdOT, int IdArticle, string NumLivraison, int IdSensPesee, int IdTypePesee, int IdVehicule, int IdCircuit, DataTable Dt)";
			}
		}
		#endregion

		#region Export
		///****************************************************************************************************
		///**** Sous-procÃ©dure d'initialisation,de l'adapter pour la table des Livaisons															****
		///***************************************************************************************************
		private void InitLivraisonExp()
		{
			///**** On crÃ©Ã© l'objet adapter ****
			DtALivraisonExp = new SqlDataAdapter();
			///**** On crÃ©Ã© l objet Select ****
			DtALivraisonExp.SelectCommand = new SqlCommand();
			///**** On affecte la connexion en cours Ã  l'objet Select ****
			DtALivraisonExp.SelectCommand.Connection = Connect;
			///**** On indique a l'objet de type procÃ©dure stockÃ© ****
			DtALivraisonExp.SelectCommand.CommandType = CommandType.StoredProcedure;
			///**** On indique la procÃ©dure stockÃ© devant Ãªtre utiliser ****
			DtALivraisonExp.SelectCommand.CommandText = "Ps_GetLivraisonRechExport";
			///**** On spÃ©cifie les paramÃ©tres de la procÃ©dure stockÃ© ****
			DtALivraisonExp.SelectCommand.Parameters.Add("@IdTransporteur",SqlDbType.Int,4);
			DtALivraisonExp.SelectCommand.Parameters.Add("@IdClient",SqlDbType.Int,4);
			DtALivraisonExp.SelectCommand.Parameters.Add("@IdUtilisateur",SqlDbType.Int,4);
			DtALivraisonExp.SelectCommand.Parameters.Add("@DateDebut",SqlDbType.DateTime,8);
			DtALivraisonExp.SelectCommand.Parameters.Add("@DateFin",SqlDbType.DateTime,8);
			// The export procedure takes only these six parameters. The export GetLivraison
			// overwrites all of them on every call.
			DtALivraisonExp.SelectCommand.Parameters.Add("@ExportSage",SqlDbType.Bit,1);
		
		
		
		}

		///****************************************************************************************************
        ///**** Sous-procÃ©dure d'extraction des lignes de l'export .txt                    					   ****
		///****************************************************************************************************
		public bool GetLivraison(SqlParameter DateDebut, SqlParameter DateFin, SqlParameter IdUtilisateur, SqlParameter IdClient, SqlParameter IdTransporteur, bool ExportSage)
		{
			// This has the same name as the search overloads but takes SqlParameter arguments, so
			// overload resolution alone selects the export procedure instead of
			// Ps_GetLivraisonRech.
			return GetLivraison(DateDebut, DateFin, IdUtilisateur, IdClient, IdTransporteur, ExportSage, DsGlobal.Tables["Livraison"]);
		}
		/// <summary>
		/// Export search. Unlike the other searches, the SqlParameter values are copied across as
		/// they are, with no zero-to-NULL or MinValue-to-NULL mapping. The caller must already put
		/// DBNull.Value in any filter it wants left empty, and a null SqlParameter argument throws.
		/// That exception is caught, and the method returns false.
		/// </summary>
		public bool GetLivraison(SqlParameter DateDebut, SqlParameter DateFin, SqlParameter IdUtilisateur, SqlParameter IdClient, SqlParameter IdTransporteur, bool ExportSage, DataTable Dt)
		{
            
			try
			{
				///**** Si c'est la premiÃ¨re fois que l'on utilise cette procÃ©dure ****
				///**** On initialise l'adapter                                   ****
				if(DtALivraisonExp == null)
					InitLivraisonExp();
				bErreurEnCours = false;
				///**** On rÃ©cupÃ¨re les paramÃ©tres que l'on passe Ã  la procÃ©dure stockÃ© ****
				Dt.Clear();
				DtALivraisonExp.SelectCommand.Parameters["@DateDebut"].Value = DateDebut.Value;
				DtALivraisonExp.SelectCommand.Parameters["@DateFin"].Value = DateFin.Value;
				DtALivraisonExp.SelectCommand.Parameters["@IdTransporteur"].Value = IdTransporteur.Value;
				DtALivraisonExp.SelectCommand.Parameters["@IdClient"].Value = IdClient.Value;
				DtALivraisonExp.SelectCommand.Parameters["@IdUtilisateur"].Value = IdUtilisateur.Value;
				// ExportSage is always sent as a concrete bit. Null is never sent for this
				// parameter.
				DtALivraisonExp.SelectCommand.Parameters["@ExportSage"].Value = ExportSage;

				///**** On exÃ©cute de la procÃ©dure stockÃ© ****
				DtALivraisonExp.Fill(Dt);
				///**** On retourne une valeur boolÃ©enne ****
				return true;
			}
			catch(Exception err)
			{
				///**** On parametre les donnÃ©es pour la fenetre d'erreur ****
				sTextErreurEnCours = err.ToString();
				bErreurEnCours = true;
				///**** On retourne que la rÃ©cupÃ©ration c'est mal passÃ© ****
				return false;
			}
			finally{
			sProcedureEnCours = "GetLivraison(SqlParameter DateDebut,SqlParameter DateFin,SqlParameter IdUtilisateur,SqlParameter IdClient,SqlParameter IdTransporteur,SqlParameter IdComposition,bool ExportSage,DataTable Dt)";

		}

	}
		#endregion	

		#region Livraison sans facture
		///****************************************************************************************************
		///**** Sous-procÃ©dure d'initialisation,de l'adapter pour la table des Livaisons sans Facture											****
		///***************************************************************************************************
		private void InitLivraisonSansFac()
		{
			///**** On crÃ©Ã© l'objet adapter ****
			DtALivraisonSansFac = new SqlDataAdapter();
			///**** On crÃ©Ã© l objet Select ****
			DtALivraisonSansFac.SelectCommand = new SqlCommand();
			///**** On affecte la connexion en cours Ã  l'objet Select ****
			DtALivraisonSansFac.SelectCommand.Connection = Connect;
			///**** On indique a l'objet de type procÃ©dure stockÃ© ****
			DtALivraisonSansFac.SelectCommand.CommandType = CommandType.StoredProcedure;
			///**** On indique la procÃ©dure stockÃ© devant Ãªtre utiliser ****
			DtALivraisonSansFac.SelectCommand.CommandText = "Ps_GetLivraisonSansFacture";
			///**** On spÃ©cifie les paramÃ©tres de la procÃ©dure stockÃ© ****
			DtALivraisonSansFac.SelectCommand.Parameters.Add("@IdClient",SqlDbType.Int,4);
			DtALivraisonSansFac.SelectCommand.Parameters.Add("@IdTransporteur",SqlDbType.Int,4);
			DtALivraisonSansFac.SelectCommand.Parameters.Add("@IdArticle",SqlDbType.Int,4);
			DtALivraisonSansFac.SelectCommand.Parameters.Add("@IdSociete",SqlDbType.Int,4);
			// SmallDateTime only covers 1900 through 2079, so any date given here must fall in
			// that range or the command fails when it runs.
			DtALivraisonSansFac.SelectCommand.Parameters.Add("@DateDeb",SqlDbType.SmallDateTime,4);
			DtALivraisonSansFac.SelectCommand.Parameters.Add("@DateFin",SqlDbType.SmallDateTime,4);
			DtALivraisonSansFac.SelectCommand.Parameters.Add("@IdSensPesee",SqlDbType.Int,4);
		
		
		
		}
		///****************************************************************************************************
		///** Extraire les pesÃ©es non raccordÃ©es Ã  une facture transport   					                ****
		///****************************************************************************************************
		public bool GetLivraisonSansFacture()
		{
			// Zero client and zero carrier, with both dates at MinValue, mean "no filter" for
			// those values. The company filter still comes from the IdSociete field.
			return GetLivraisonSansFacture(0, 0, System.DateTime.MinValue, System.DateTime.MinValue, IdSociete, DsGlobal.Tables["Livraison"]);
		}
		public bool GetLivraisonSansFacture(DataTable Dt)
		{
            return GetLivraisonSansFacture(0, 0, System.DateTime.MinValue, System.DateTime.MinValue, IdSociete, Dt);
		}
		public bool GetLivraisonSansFacture(int IdArticle)
		{
			return GetLivraisonSansFacture(IdArticle, DsGlobal.Tables["Livraison"]);
		}
		public bool GetLivraisonSansFacture(int IdArticle, DataTable Dt)
		{
			// An article-only filter. Client and carrier are 0, the dates are MinValue, and the
			// company comes from the IdSociete field.
			return GetLivraisonSansFacture(0, 0, IdArticle, System.DateTime.MinValue, System.DateTime.MinValue, IdSociete, Dt);
		}
		public bool GetLivraisonSansFacture(int IdArticle, int IdSensPesee)
		{
			return GetLivraisonSansFacture(IdArticle, IdSensPesee, DsGlobal.Tables["Livraison"]);
		}
		public bool GetLivraisonSansFacture(int IdArticle, int IdSensPesee, DataTable Dt)
		{
            // The target table defaults are applied in the shorter overloads. Every path ends with
            // an explicit DataTable.
            return GetLivraisonSansFacture(0, 0, IdArticle, System.DateTime.MinValue, System.DateTime.MinValue, IdSociete, IdSensPesee, Dt);
		}
		/// <summary>
		/// This overload's IdSociete argument overrides the class field for this call only.
		/// </summary>
		public bool GetLivraisonSansFacture(int IdClient, int IdTransporteur, int IdSociete)
		{
            return GetLivraisonSansFacture(IdClient, IdTransporteur, System.DateTime.MinValue, System.DateTime.MinValue, IdSociete, DsGlobal.Tables["Livraison"]);
		}
		public bool GetLivraisonSansFacture(int IdClient, int IdTransporteur, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt)
		{
			return GetLivraisonSansFacture(IdClient, IdTransporteur, 0, DateDeb, DateFin, IdSociete, Dt);

		}
		public bool GetLivraisonSansFacture(int IdClient, int IdTransporteur, int IdArticle, DateTime DateDeb, DateTime DateFin, int IdSociete)
		{
			return GetLivraisonSansFacture(IdClient, IdTransporteur, IdArticle, DateDeb, DateFin, IdSociete, DsGlobal.Tables["Livraison"]);
		}
		public bool GetLivraisonSansFacture(int IdClient, int IdTransporteur, int IdArticle, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt)
		{
			return GetLivraisonSansFacture(IdClient, IdTransporteur, IdArticle, DateDeb, DateFin, IdSociete, 0, Dt);

		}
		public bool GetLivraisonSansFacture(int IdClient, int IdTransporteur, int IdArticle, DateTime DateDeb, DateTime DateFin, int IdSociete, int IdSensPesee)
		{
			return GetLivraisonSansFacture(IdClient, IdTransporteur, IdArticle, DateDeb, DateFin, IdSociete, IdSensPesee, DsGlobal.Tables["Livraison"]);

		}
		#endregion
	}
}
