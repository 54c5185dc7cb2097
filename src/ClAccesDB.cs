/*
 * Sets up a SQL Server access object: one shared connection, two DataSets, and a long set of
 * adapter and parameter fields that the rest of the partial class uses. Each of the three
 * constructors settles on a connection string in its own way, then calls ConnectDB and then
 * InitDataSet, always in that order. ConnectDB only checks that the connection can be opened; it
 * does not throw when opening fails but records the exception text and raises an error flag, so
 * construction finishes either way. The connection is not left open by ConnectDB.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Net;

namespace AccesDBWeldefen
{
	public partial class ClAccesDB
	{
		/// <summary>
		/// Public, so other classes read it directly; none of the code here assigns it, and each
		/// constructor calls InitDataSet last.
		/// </summary>
		public DataSet DsGlobal;
		
		public DataSet DsParam;
		
		/// <summary>
		/// Shared connection for the whole object: either the clone made by the second constructor
		/// or the one ConnectDB builds. It is public, so callers may open it themselves.
		/// </summary>
		public SqlConnection Connect;
		
		/// <summary>
		/// Adapter fields, one per query or table. Neither the constructors nor ConnectDB create
		/// any of them, so each stays null until assigned.
		/// </summary>
		private SqlDataAdapter DtAAdresse;
		
		private SqlDataAdapter DtAArticle;
		
		private SqlDataAdapter DtAArticleTypeCont;
		
		private SqlDataAdapter DtAArretMachine;
		
		private SqlDataAdapter DtABigBag;
		
		private SqlDataAdapter DtABigBagAInj;
		
		private SqlDataAdapter DtABigBagChEtat;
		
		private SqlDataAdapter DtABigBagExport;
		
		/// <summary>
		/// Parameter fields that follow an adapter share its suffix (BBExp, BBRech, CampEnCours,
		/// PeseeRech), which ties each group to that adapter by name.
		/// </summary>
		private SqlParameter _DateDebBBExp;
		
		private SqlParameter _DateFinBBExp;
		
		private SqlParameter _IdArticleBBExp;
		
		private SqlParameter _IdUtilisateurBBExp;
		
		private SqlParameter _ExportSageBBExp;
		
		private SqlParameter _IdChaineProdBBExp;
		
		private SqlDataAdapter DtABigBagRech;
		
		private SqlParameter _DateDebBBRech;
		
		private SqlParameter _DateFinBBRech;
		
		private SqlParameter _IdArticleBBRech;
		
		private SqlParameter _IdUtilisateurBBRech;
		
		private SqlParameter _IdChaineProdBBRech;
		
		private SqlDataAdapter DtABonCommande;
		
		private SqlDataAdapter DtABonCommandePesee;
		
		private SqlDataAdapter DtABonCommandeRech;
		
		private SqlDataAdapter DtABonComOrdreTrans;
		
		private SqlDataAdapter DtABooking;
		
		private SqlDataAdapter DtABookingRech;
		
		private SqlDataAdapter DtABookingTransporteur;
		
		private SqlDataAdapter DtABookingConteneur;
		
		private SqlDataAdapter DtABlocInfoPB;
		
		private SqlDataAdapter DtACADetail;
		
		private SqlDataAdapter DtACampagne;
		
		private SqlDataAdapter DtAAffCampagne;
		
		private SqlDataAdapter DtACampagneHeureMachine;
		
		private SqlDataAdapter DtACampagneEnCours;
		
		private SqlParameter _IdChaineProdCampEnCours;
		
		private SqlDataAdapter DtACentreTrait;
		
		private SqlDataAdapter DtACircuit;
		
		private SqlDataAdapter DtAClient;
		
		private SqlDataAdapter DtAClientARel;
		
		private SqlDataAdapter DtAClientTransporteur;
		
		private SqlDataAdapter DtAChaineProduction;
		
		private SqlDataAdapter DtAChaineProdFonction;
		
		private SqlDataAdapter DtAChauffeur;
		
		private SqlDataAdapter DtACategorieVehicule;
		
		private SqlDataAdapter DtACodeAction;
		
		private SqlDataAdapter DtACodeDouanier;
		
		private SqlDataAdapter DtAContenant;
		
		private SqlDataAdapter DtAContact;
		
		private SqlDataAdapter DtACodePostal;
		
		private SqlDataAdapter DtACodeTraitDEEE;
		
		private SqlDataAdapter DtAConteneur;
		
		private SqlDataAdapter DtAContPrBooking;
		
		private SqlDataAdapter DtAConteneurArt;
		
		private SqlDataAdapter DtAConteneurLiv;
		
		private SqlDataAdapter DtAConteneurPesee;
		
		private SqlDataAdapter DtAConteneurEnEmp;
		
		private SqlDataAdapter DtAConteneurEnSortie;
		
		private SqlDataAdapter DtAConteneurRech;
		
		private SqlDataAdapter DtAConteneurSansFac;
		
		private SqlDataAdapter DtAConteneurProdDetail;
		
		private SqlDataAdapter DtAConteneurOT;
		
		private SqlDataAdapter DtAComposition;
		
		private SqlDataAdapter DtAClientComposition;
		
		private SqlDataAdapter DtAClientPieceCiv;
		
		private SqlDataAdapter DtAClientRechArt;
		
		private SqlDataAdapter DtACompteAnalytique;
		
		private SqlDataAdapter DtACompteComptable;
		
		private SqlDataAdapter DtACompteur;
		
		private SqlDataAdapter DtADepartement;
		
		private SqlDataAdapter DtADemTransTr;
		
		private SqlDataAdapter DtADemBooking;
		
		private SqlDataAdapter DtADetailZoneAff;
		
		private SqlDataAdapter DtAElementFac;
		
		private SqlDataAdapter DtAEtatBigBag;
		
		private SqlDataAdapter DtAEtatBooking;
		
		private SqlDataAdapter DtAEtatBonCommande;
		
		private SqlDataAdapter DtAEtatAdresse;
		
		private SqlDataAdapter DtAEmail;
		
		private SqlDataAdapter DtAEtatConteneur;
		
		private SqlDataAdapter DtAEtatChargement;
		
		private SqlDataAdapter DtAEtatOrdreTransport;
		
		private SqlDataAdapter DtAExportSageEcrCpt;
		
		private SqlDataAdapter DtAExportSageEcrCptOk;
		
		private SqlDataAdapter DtAExportSageEcrCptNo;
		
		private SqlDataAdapter DtAExportSage;
		
		private SqlDataAdapter DtAExportSageDetail;
		
		private SqlDataAdapter DtAFonction;
		
		private SqlDataAdapter DtAFactureDetail;
		
		private SqlDataAdapter DtAFactureNonReglee;
		
		private SqlDataAdapter DtAFacture;
		
		private SqlDataAdapter DtAFactureAvoir;
		
		private SqlDataAdapter DtAFactureSuivie;
		
		private SqlDataAdapter DtAFactureSansAvoir;
		
		private SqlDataAdapter DtAFormeJuridique;
		
		private SqlDataAdapter DtAGenreVehicule;
		
		private SqlDataAdapter DtAGenreConteneur;
		
		private SqlDataAdapter DtAHistBigBag;
		
		private SqlDataAdapter DtAHistOT;
		
		private SqlDataAdapter DtAInventaire;
		
		private SqlDataAdapter DtAInventaireRech;
		
		private SqlDataAdapter DtAInventaireDetail;
		
		private SqlDataAdapter DtALivraison;
		
		private SqlDataAdapter DtALivraisonEnSortie;
		
		private SqlDataAdapter DtALivraisonRech;
		
		private SqlDataAdapter DtALivraisonExp;
		
		private SqlDataAdapter DtALivraisonSansFac;
		
		private SqlDataAdapter DtALivraisonContenant;
		
		private SqlDataAdapter DtALogin;
		
		private SqlDataAdapter DtALivrePolice;
		
		private SqlDataAdapter DtAMarqueVehicule;
		
		private SqlDataAdapter DtAMachine;
		
		private SqlDataAdapter DtAMarchandise;
		
		private SqlDataAdapter DtAMachineMesure;
		
		private SqlDataAdapter DtAMachineCompteur;
		
		private SqlDataAdapter DtAMatiere;
		
		private SqlDataAdapter DtAMatiereCampagne;
		
		private SqlDataAdapter DtAMatiereComposition;
		
		private SqlDataAdapter DtAMesure;
		
		private SqlDataAdapter DtAMesureCampagne;
		
		private SqlDataAdapter DtAMotifArret;
		
		private SqlDataAdapter DtAModeReglement;
		
		private SqlDataAdapter DtAModeTransport;
		
		private SqlDataAdapter DtAModeleDoc;
		
		private SqlDataAdapter DtANavire;
		
		private SqlDataAdapter DtAOrdreTransport;
		
		private SqlDataAdapter DtAOrdreTransportRech;
		
		private SqlDataAdapter DtAOrdreTransportPrDem;
		
		private SqlDataAdapter DtAOrdreTransportPrTrans;
		
		private SqlDataAdapter DtAOrdreTransportPrTrait;
		
		private SqlDataAdapter DtAOrdreTransportDemTT;
		
		private SqlDataAdapter DtAOTPieceCiv;
		
		private SqlDataAdapter DtAOperation;
		
		private SqlDataAdapter DtAOpeExportSage;
		
		private SqlDataAdapter DtAOperationARel;
		
		private SqlDataAdapter DtAOrigineStock;
		
		private SqlDataAdapter DtAPays;
		
		private SqlDataAdapter DtAPort;
		
		private SqlDataAdapter DtAPersonne;
		
		private SqlDataAdapter DtAPieceCivile;
		
		private SqlDataAdapter DtAPesee;
		
		private SqlDataAdapter DtAPeseeCont;
		
		private SqlDataAdapter DtAPeseeClient;
		
		private SqlDataAdapter DtAPeseeEnAttente;
		
		private SqlDataAdapter DtAPeseeEnSortie;
		
		private SqlDataAdapter DtAPeseeOrdreTransport;
		
		private SqlDataAdapter DtAPeseeOrigine;
		
		private SqlDataAdapter DtAPeseePieceCiv;
		
		private SqlDataAdapter DtAPeseeRech;
		
		private SqlParameter _IdClientPeseeRech;
		
		private SqlParameter _IdTransporteurPeseeRech;
		
		private SqlParameter _IdUtilisateurPeseeRech;
		
		private SqlParameter _IdCompositionPeseeRech;
		
		private SqlParameter _DateDebutPeseeRech;
		
		private SqlParameter _DateFinPeseeRech;
		
		private SqlDataAdapter DtAProduit;
		
		private SqlDataAdapter DtAProd;
		
		private SqlDataAdapter DtAProdRech;
		
		private SqlDataAdapter DtAProdDetail;
		
		private SqlDataAdapter DtAProdDetailAEmpo;
		
		private SqlDataAdapter DtAProdEntrant;
		
		private SqlDataAdapter DtAProdEntrantRech;
		
		private SqlDataAdapter DtAProdEquipe;
		
		private SqlDataAdapter DtAProdDetailRech;
		
		private SqlDataAdapter DtAQualification;
		
		private SqlDataAdapter DtAQualifEnSortie;
		
		private SqlDataAdapter DtAQuart;
		
		private SqlDataAdapter DtAReglement;
		
		private SqlDataAdapter DtAReglementDetail;
		
		private SqlDataAdapter DtAReglementTVA;
		
		private SqlDataAdapter DtARegDechet;
		
		private SqlDataAdapter DtARubDechet;
		
		private SqlDataAdapter DtADBSage;
		
		private SqlParameter _IdDBSage;
		
		private SqlDataAdapter DtATBSage;
		
		private SqlDataAdapter DtAChpSage;
		
		private SqlDataAdapter DtADefaultSage;
		
		private SqlDataAdapter DtAServerMAJ;
		
		private SqlDataAdapter DtASensPesee;
		
		private SqlDataAdapter DtASilo;
		
		private SqlDataAdapter DtASiloChProd;

		private SqlDataAdapter DtAMesureSilo;
		
		private SqlDataAdapter DtASociete;
		
		private SqlDataAdapter DtASourceInfo;
		
		private SqlDataAdapter DtAStatArticleFacture;
		
		private SqlDataAdapter DtAStatArticleFactureVrac;
		
		private SqlDataAdapter DtAStatArticleMois;
		
		private SqlDataAdapter DtAStatArticleSemaine;
		
		private SqlDataAdapter DtAStatCollecteMois;
		
		private SqlDataAdapter DtAStatCollecteSemaine;
		
		private SqlDataAdapter DtAStatCollecteJour;
		
		private SqlDataAdapter DtAStock;
		
		private SqlDataAdapter DtAStockValeur;
		
		private SqlDataAdapter DtAStockPrInv;
		
		private SqlDataAdapter DtAStockPrLiv;
		
		private SqlDataAdapter DtAStockPrProd;
		
		private SqlDataAdapter DtAStockAvCont;
		
		private SqlDataAdapter DtAStockRech;
		
		private SqlDataAdapter DtATarif;
		
		private SqlDataAdapter DtATelephone;
		
		private SqlDataAdapter DtATitre;
		
		private SqlDataAdapter DtATmpLettrage;
		
		private SqlDataAdapter DtATmpModeleBSD;
		
		private SqlDataAdapter DtATmpDeclDest;
		
		private SqlDataAdapter DtATransporteur;
		
		private SqlDataAdapter DtATranspContenant;
		
		private SqlDataAdapter DtATranspVehicule;
		
		private SqlDataAdapter DtATranspChauffeur;
		
		private SqlDataAdapter DtATypeArticle;
		
		private SqlDataAdapter DtATypeAssFacture;
		
		private SqlDataAdapter DtATypeAdresse;
		
		private SqlDataAdapter DtATypeBSD;
		
		private SqlDataAdapter DtATypeBonCommande;
		
		private SqlDataAdapter DtATypeConditionnement;
		
		private SqlDataAdapter DtATypeConsistance;
		
		private SqlDataAdapter DtATypeContenant;
		
		private SqlDataAdapter DtATypeConteneur;
		
		private SqlDataAdapter DtATypeEcriture;
		
		private SqlDataAdapter DtATypeExportSage;
		
		private SqlDataAdapter DtATypeModeleDoc;
		
		private SqlDataAdapter DtATypeMarchandise;
		
		private SqlDataAdapter DtATypePrix;
		
		private SqlDataAdapter DtATypeReglement;
		
		private SqlDataAdapter DtATypePesee;
		
		private SqlDataAdapter DtATypePieceCivile;
		
		private SqlDataAdapter DtATypeTelephone;
		
		private SqlDataAdapter DtATypeMatiere;
		
		private SqlDataAdapter DtATypeMesure;
		
		private SqlDataAdapter DtATVA;
		
		private SqlDataAdapter DtAVehicule;
		
		private SqlDataAdapter DtAVHURech;
		
		private SqlDataAdapter DtAVehiculeEnLiv;
		
		private SqlDataAdapter DtAUtilisateur;
		
		private SqlDataAdapter DtAUtilisateurChProd;
		
		private SqlDataAdapter DtAUtilisateurFonction;
		
		private SqlDataAdapter DtAUtilisateurChProdFct;
		
		private SqlDataAdapter DtAUnite;
		
		private SqlDataAdapter DtAVille;
		
		private SqlDataAdapter DtAVilleGlobal;
		
		/// <summary>
		/// Holds the full exception text from a failed ConnectDB, with the type, message and stack
		/// trace.
		/// </summary>
		private string sTextErreurEnCours;
		
		private string sProcedureEnCours;
		
		private string sConnectStr;
		
		/// <summary>
		/// Starts false. ConnectDB sets it to true when opening fails and does not clear it when a
		/// later attempt succeeds.
		/// </summary>
		private bool bErreurEnCours = false;
		
		private string sAppPath;
		
		private string sAppTmpPath;
		
		private string sAppParamPath;
		
		private int iVersionWord;
		
		private int iVersionExcel;
		
		public DataRow DrSociete;

		/// <summary>
		/// Takes a complete connection string. If opening fails, the constructor still returns and
		/// InitDataSet still runs, so callers must check bErreurEnCours to tell the two cases
		/// apart.
		/// </summary>
		public ClAccesDB(string _ConnectStr)
		{
			// Must be stored before ConnectDB runs, because ConnectDB builds its connection from
			// this field when Connect is still null.
			sConnectStr = _ConnectStr;
			ConnectDB();
			InitDataSet();
		}
		
		/// <summary>
		/// A null argument throws a NullReferenceException when ConnectionString is read, before
		/// anything is assigned.
		/// </summary>
		public ClAccesDB(SqlConnection _Connect)
		{
			// The connection string is recorded and the given connection is cloned; the given
			// connection itself is neither used nor closed here. With Persist Security Info set
			// to False, SqlClient drops the password from ConnectionString once a connection has
			// been opened, so ConnectDB tests the clone, which keeps the credentials.
			sConnectStr = _Connect.ConnectionString;
			// The cast is required because SqlConnection implements Clone only through the
			// ICloneable interface. Because Connect is already set, ConnectDB skips building a new
			// connection and tests this clone.
			Connect = (SqlConnection)((ICloneable)_Connect).Clone();
			ConnectDB();
			InitDataSet();
		}
		
		/// <summary>
		/// Builds the connection string from a server name and a database name; null values are
		/// joined in as empty text.
		/// </summary>
		public ClAccesDB(string DBName, string SrvName)
		{
			// Connect Timeout = 600 lets the open attempt in ConnectDB wait up to 600 seconds
			// before it fails. The workstation id is this machine's host name with a suffix
			// appended, and SQL Server reports it as the client host name. Packet size is in
			// bytes.
			sConnectStr = "data source = " + SrvName + "; initial catalog = " + DBName + ";password = YOUR_DB_PASSWORD"
				+ ";persist security info = False;Connect Timeout = 600" 
				+ ";user id = CligestUse" 
				+ ";workstation id = " + System.Net.Dns.GetHostName() + " PCLogitrans"
				+ ";packet size = 4096";
			// The return value is ignored here, as in the other constructors; failure shows only
			// through bErreurEnCours and sTextErreurEnCours.
			ConnectDB();
			InitDataSet();
		}
		
		/// <summary>
		/// Returns true when the connection opens and closes, and false after recording the error.
		/// Only the first line of the existing comment's case, a null Connect, leads to building a
		/// new connection.
		/// </summary>
		private bool ConnectDB()
		{
			// A new SqlConnection is built from sConnectStr unless a clone of a passed-in
			// connection is already set. Connect is assigned before the open attempt, so it is
			// non-null even when opening fails.
			if (Connect == null)
			{
				Connect = new SqlConnection();
				// Assigning a string that cannot be parsed throws ArgumentException here, outside
				// the try block, so it propagates out of the constructor instead of setting the
				// error flag.
				Connect.ConnectionString = sConnectStr;
			}
			// An empty connection string, an unreachable server or bad credentials all make Open
			// throw; every exception type is caught below, so none escapes from this block.
			try
			{
				// Opening proves that the server is reachable and the login succeeds. Closing
				// right away leaves Connect in the same closed state it had on entry. With pooling
				// on by default, Close returns the physical link to the pool, so a later Open with
				// the same string can reuse it. If the clone passed in were already open, Open
				// would throw InvalidOperationException and land in the catch.
				Connect.Open();
				Connect.Close();
			}
			catch( Exception e )
			{
				// ToString is used rather than Message so that the inner exception and stack trace
				// are kept for later display.
				sTextErreurEnCours = e.ToString();
				bErreurEnCours = true;
				return false;
			}
			// Reached only when both Open and Close succeeded; the error fields keep whatever
			// earlier values they held.
			return true;
		}
	}
}
