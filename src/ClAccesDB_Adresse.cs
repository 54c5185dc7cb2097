/*
 * Gives read-only views of the open connection, the loaded company row and the logged-in user row,
 * plus settable path and Office version values. Dispose releases the class's cached data objects.
 * The address part reads and saves address rows through one SqlDataAdapter built on first use.
 * Every GetAdresse overload ends in the three-argument version, which sets the two filters and
 * clears and fills a table, by default the "Adresse" table of DsGlobal. MAJAdresse sends that
 * table's pending changes back through the insert, update and delete procedures. Both methods
 * report through the shared fields behind Erreur, TextErreur and NomProcedure, so after a false
 * return the caller reads those.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net;

namespace AccesDBWeldefen
{
    /// <summary>
    /// Accès à la base de données WELDEFEN
    /// </summary>
    public partial class ClAccesDB
    {
        //***************************
        public string DBName
        {
            // Returns the database name of Connect, or an empty string when Connect is null, so
            // callers never get null back.
            get
            {
                if (Connect != null)
                    return Connect.Database;
                else
                    return "";
            }
        }
        //***************************
        public string SrvSQL
        {
            // DataSource is the server value as written in the connection string, for example a
            // host name with an instance suffix; it is empty when Connect is null.
            get 
            {
                if (Connect != null)
                    return Connect.DataSource;
                else
                    return "";
            }
        }
        //***************************
        public string PcName
        {
            get
            {
                // This is the host name of the machine running this code, read on every access. It
                // is not the name of the SQL server.
                return (Dns.GetHostName());
            }
        }
        //***************************
        public string ConnectionString
        {
            // With the default Persist Security Info setting, SqlConnection leaves the password
            // out of this string once the connection has been opened. Do not rely on this value to
            // reconnect with the same credentials.
            get { if (Connect != null)
                      return Connect.ConnectionString;
                  else
                      return "";
                }
        }
        //***************************
        public string NomProcedure 
        {
            get 
            {
                // Holds the label that data methods such as GetAdresse and MAJAdresse write in
                // their finally blocks. It names the last data method called, whether that call
                // succeeded or failed.
                return this.sProcedureEnCours;
            }
        }
        //***************************
        public string TextErreur
        {
            get
            {
                // Holds the full ex.ToString() of the last caught exception, with its type,
                // message and stack trace. A successful call resets the Erreur flag but does not
                // clear this text, so read it only while Erreur is true.
                return this.sTextErreurEnCours;
            }
        }
        //***************************
        public bool Erreur
        {
            get
            {
                // Set to false at the start of each data method and to true in its catch block, so
                // it reports only the most recent call.
                return this.bErreurEnCours;
            }
        }
        //***************************
        public int IdSociete
        {
            get
            {
                // Returns 0 when no company row is loaded. When the row exists, Convert.ToInt32
                // throws if the IdSociete column holds DBNull, because this getter has no DBNull
                // check.
                if (DrSociete != null)
                    return Convert.ToInt32(DrSociete["IdSociete"]);
                else
                    return 0;
            }
        }
        //***************************
        public string Societe
        {
            get
            {
                // Returns an empty string both when DrSociete is null and when the column is
                // DBNull, because DBNull.ToString() returns an empty string.
                if (DrSociete != null)
                    return DrSociete["Societe"].ToString();
                else
                    return "";
            }
        }
        //***************************
        public string ImprimantePDF
        {
            get
            {
                // The nested if/else returns the empty string in two cases: when there is no
                // company row, and when there is a row but no printer is set in it.
                if (DrSociete != null)
                    if (DrSociete["ImprimantePDF"] != System.DBNull.Value)
                        return DrSociete["ImprimantePDF"].ToString();
                    else
                        return "";
                else
                    return "";
            }
        }
        //***************************
        public byte[] LogoSociete
        {
            get
            {
                // The cast to byte[] works only if the Photo column holds binary data, and any
                // other type throws InvalidCastException. The getter returns null both when there
                // is no company row and when there is no picture, so callers must check for null
                // before drawing a logo.
                if (DrSociete != null)
                    if ((DrSociete["Photo"]) != System.DBNull.Value)
                        return (byte[]) DrSociete["Photo"];
                    else
                        return null;
                else
                    return null;
            }
        }
        //***************************
        public DataRow DrUtilisateur
        {
            get
            {
                // Looks up the "Login" table of DsGlobal again on each access and returns its
                // first row, or null if the table is missing or has no rows. Every user property
                // below depends on this, so loading or clearing that table logs the user in or out
                // for all of them at once.
                if (DsGlobal.Tables["Login"] == null)
                    return null;
                else
                    if (DsGlobal.Tables["Login"].Rows.Count == 0)
                        return null;
                    else
                        return DsGlobal.Tables["Login"].Rows[0];
            }
        }
        //***************************
        public int IdUtilisateur
        {
            get
            {
                // Returns 0 when nobody is logged in. As with IdSociete, a DBNull IdUtilisateur
                // value in an existing row makes Convert.ToInt32 throw.
                if (DrUtilisateur != null)
                    return Convert.ToInt32(DrUtilisateur["IdUtilisateur"]);
                else
                    return 0;
            }
        }
        //***************************
        public string Utilisateur
        {
            get
            {
                // Returns an empty string when there is no login row. A DBNull column also gives
                // an empty string.
                if (DrUtilisateur != null)
                    return DrUtilisateur["Utilisateur"].ToString();
                else
                    return "";
            }
        }
        //***************************
        public bool Admin
        {
            get
            {
                // Returns true only if a login row exists and its Admin column is non-null and
                // converts to true. A missing row and a DBNull value both give false.
                if (DrUtilisateur == null)
                    return false;
                else
                    if (DrUtilisateur["Admin"] != System.DBNull.Value)
                        return Convert.ToBoolean(DrUtilisateur["Admin"]);
                    else
                        return false;
            }
        }
        //***************************
        public int IdTypeUtilisateur
        {
            get
            {
                // Returns only 0 or 1: 0 when no login row exists and 1 for any logged-in user. An
                // administrator also gets 1, because the Admin column is never read here.
                if (DrUtilisateur == null)
                    return 0;
                else
                    return 1;
            }
        }
        //***************************
        public string TypeUtilisateur
        {
            get
            {
                // Builds the label from Admin. A row with Admin true gives "Administrateur", any
                // other row gives "Utilisateur", and no row gives an empty string.
                if (DrUtilisateur != null)
                    if (Admin)
                        return "Administrateur";
                    else
                        return "Utilisateur";
                else
                    return "";
            }
        }
        //***************************
        /// <summary>
        /// Indique le répertoire d'application
        /// </summary>
        public string AppPath
        {
            // A plain field-backed path with no check for existence and no normalising of trailing
            // separators. Callers must combine it with file names themselves.
            get
            {
                return sAppPath;
            }
            set
            {
                sAppPath = value;
            }
        }
        //***************************
        /// <summary>
        /// Indique le répertoire temporaire d'application
        /// </summary>
        public string AppTmpPath
        {
            // Stored as given, like AppPath. Nothing here creates the folder or checks that it
            // exists.
            get
            {
                return sAppTmpPath;
            }
            set
            {
                sAppTmpPath = value;
            }
        }
        //***************************
        /// <summary>
        /// Indique le répertoire des paramétres d'application
        /// </summary>
        public string AppParamPath
        {
            // Stored as given, with no validation. Code that reads settings from it must handle a
            // null or missing folder.
            get
            {
                return sAppParamPath;
            }
            set
            {
                sAppParamPath = value;
            }
        }
        //***************************
        /// <summary>
        /// indique la version de Word
        /// </summary>
        public int VersionWord
        {
            // The number is only stored here. This class gives it no meaning and no range, so
            // callers that compare versions decide how to read it.
            get
            {
                return iVersionWord;
            }
            set
            {
                iVersionWord = value;
            }
        }
        //***************************
        /// <summary>
        /// indique la version d'Excel
        /// </summary>
        public int VersionExcel
        {
            // Stored as given, like VersionWord, with no check on its range.
            get
            {
                return iVersionExcel;
            }
            set
            {
                iVersionExcel = value;
            }
        }
        //***************************
        /// <summary>
        /// Libere toutes les ressources de la couche d'accés données
        /// </summary>
        public void Dispose()
        {
            // Each cached object is released only if it exists, so calling Dispose before any data
            // method has run is harmless. The fields keep their references afterward, so a lazy
            // null check like the one in GetAdresse will not rebuild an adapter after this call.
            if (this.DsGlobal != null)
                this.DsGlobal.Dispose();

            if (this.DsParam != null)
                this.DsParam.Dispose();

            // Each release below is independent of the others. Nothing in this method catches
            // exceptions, though, so an exception thrown by one Dispose call skips all the
            // releases after it.
            if (this.DtAAffCampagne != null)
                this.DtAAffCampagne.Dispose();

            if (this.DtAArretMachine != null)
                this.DtAArretMachine.Dispose();

            if (this.DtAArticle != null)
                this.DtAArticle.Dispose();

            if (this.DtAArticleTypeCont != null)
                this.DtAArticleTypeCont.Dispose();

            if (DtABigBag != null)
                this.DtABigBag.Dispose();

            if (DtABigBagChEtat != null)
                this.DtABigBagChEtat.Dispose();

            if (this.DtABigBagExport != null)
                this.DtABigBagExport.Dispose();

            // The underscore fields are cleared by setting them to null rather than disposed. The
            // null check before each assignment does not change the result.
            if (this._DateDebBBExp != null)
                this._DateDebBBExp = null;

            if (this._DateFinBBExp != null)
                this._DateFinBBExp = null;

            if (this._IdArticleBBExp != null)
                this._IdArticleBBExp = null;

            if (this._IdUtilisateurBBExp != null)
                this._IdUtilisateurBBExp = null;

            if (this._ExportSageBBExp != null)
                this._ExportSageBBExp = null;

            if (this._IdChaineProdBBExp != null)
                this._IdChaineProdBBExp = null;

            // The search adapter and its related underscore fields are released the same way as
            // the export group above: Dispose for the adapter, then null for each value field.
            if (this.DtABigBagRech != null)
                this.DtABigBagRech.Dispose();

            if (this._DateDebBBRech != null)
                this._DateDebBBRech = null;

            if (this._DateFinBBRech != null)
                this._DateFinBBRech = null;

            if (this._IdArticleBBRech != null)
                this._IdArticleBBRech = null;

            if (this._IdUtilisateurBBRech != null)
                this._IdUtilisateurBBRech = null;

            if (this._IdChaineProdBBRech != null)
                this._IdChaineProdBBRech = null;

            if (this.DtABigBagAInj != null)
                this.DtABigBagAInj.Dispose();

            if (this.DtABonCommande != null)
                this.DtABonCommande.Dispose();

            if (this.DtABlocInfoPB != null)
                this.DtABlocInfoPB.Dispose();

            if (this.DtABonCommandePesee != null)
                this.DtABonCommandePesee.Dispose();

            if (this.DtABonCommandeRech != null)
                this.DtABonCommandeRech.Dispose();

            if (this.DtABonComOrdreTrans != null)
                this.DtABonComOrdreTrans.Dispose();

            if (this.DtACategorieVehicule != null)
                this.DtACategorieVehicule.Dispose();

            if (this.DtACADetail != null)
                this.DtACADetail.Dispose();

            if (this.DtAChaineProduction != null)
                this.DtAChaineProduction.Dispose();

            if (this.DtAChaineProdFonction != null)
                this.DtAChaineProdFonction.Dispose();

            if (this.DtACircuit != null)
                this.DtACircuit.Dispose();

            if (this.DtAClient != null)
                this.DtAClient.Dispose();

            if (this.DtAClientRechArt != null)
                this.DtAClientRechArt.Dispose();

            if (this.DtAClientARel != null)
                this.DtAClientARel.Dispose();

            if (this.DtAClientPieceCiv != null)
                this.DtAClientPieceCiv.Dispose();

            if (this.DtACentreTrait != null)
                this.DtACentreTrait.Dispose();

            if (this.DtAClientTransporteur != null)
                this.DtAClientTransporteur.Dispose();

            if (this.DtACodeAction != null)
                this.DtACodeAction.Dispose();

            if (this.DtACodeTraitDEEE != null)
                this.DtACodeTraitDEEE.Dispose();

            if (this.DtACodeDouanier != null)
                this.DtACodeDouanier.Dispose();

            if (this.DtAComposition != null)
                this.DtAComposition.Dispose();

            if (this.DtAClientComposition != null)
                this.DtAClientComposition.Dispose();

            if (this.DtACompteur != null)
                this.DtACompteur.Dispose();

            if (this.DtAContact != null)
                this.DtAContact.Dispose();

            if (this.DtAContenant != null)
                this.DtAContenant.Dispose();

            if (this.DtACampagne != null)
                this.DtACampagne.Dispose();

            if (this.DtACampagneEnCours != null)
                this.DtACampagneEnCours.Dispose();

            // Only this single underscore field belongs to the current-campaign group. It is
            // cleared to null after its adapter has been disposed.
            if (this._IdChaineProdCampEnCours != null)
                this._IdChaineProdCampEnCours = null;

            if (this.DtACampagneHeureMachine != null)
                this.DtACampagneHeureMachine.Dispose();

            if (this.DtAChauffeur != null)
                this.DtAChauffeur.Dispose();

            if (this.DtAConteneur != null)
                this.DtAConteneur.Dispose();

            if (this.DtAConteneurArt != null)
                this.DtAConteneurArt.Dispose();

            if (this.DtAConteneurLiv != null)
                this.DtAConteneurLiv.Dispose();

            if (this.DtAConteneurPesee != null)
                this.DtAConteneurPesee.Dispose();

            if (this.DtAConteneurEnSortie != null)
                this.DtAConteneurEnSortie.Dispose();

            if (this.DtAConteneurRech != null)
                this.DtAConteneurRech.Dispose();

            if (this.DtAConteneurProdDetail != null)
                this.DtAConteneurProdDetail.Dispose();

            if (this.DtAConteneurOT != null)
                this.DtAConteneurOT.Dispose();

            if (this.DtACompteAnalytique != null)
                this.DtACompteAnalytique.Dispose();

            if (this.DtACompteComptable != null)
                this.DtACompteComptable.Dispose();

            if (this.DtADemTransTr != null)
                this.DtADemTransTr.Dispose();

            if (this.DtADetailZoneAff != null)
                this.DtADetailZoneAff.Dispose();

            if (this.DtAElementFac != null)
                this.DtAElementFac.Dispose();

            if (this.DtAEtatBigBag != null)
                this.DtAEtatBigBag.Dispose();

            if (this.DtAEtatBonCommande != null)
                this.DtAEtatBonCommande.Dispose();

            if (this.DtAEtatChargement != null)
                this.DtAEtatChargement.Dispose();

            if (this.DtAEtatOrdreTransport != null)
                this.DtAEtatOrdreTransport.Dispose();

            if (this.DtAExportSageEcrCpt != null)
                this.DtAExportSageEcrCpt.Dispose();

            if (this.DtAExportSageEcrCptOk != null)
                this.DtAExportSageEcrCptOk.Dispose();

            if (this.DtAExportSageEcrCptNo != null)
                this.DtAExportSageEcrCptNo.Dispose();

            if (this.DtAExportSage != null)
                this.DtAExportSage.Dispose();

            if (this.DtAExportSageDetail != null)
                this.DtAExportSageDetail.Dispose();

            if (this.DtAFactureAvoir != null)
                this.DtAFactureAvoir.Dispose();

            if (this.DtAFactureNonReglee != null)
                this.DtAFactureNonReglee.Dispose();

            if (this.DtAGenreConteneur != null)
                this.DtAGenreConteneur.Dispose();

            if (this.DtAHistBigBag != null)
                this.DtAHistBigBag.Dispose();

            if (this.DtAHistOT != null)
                this.DtAHistOT.Dispose();

            if (this.DtAInventaire != null)
                this.DtAInventaire.Dispose();

            if (this.DtAInventaireRech != null)
                this.DtAInventaireRech.Dispose();

            if (this.DtAInventaireDetail != null)
                this.DtAInventaireDetail.Dispose();

            if (this.DtALogin != null)
                this.DtALogin.Dispose();

            if (this.DtAFonction != null)
                this.DtAFonction.Dispose();

            if (this.DtAGenreVehicule != null)
                this.DtAGenreVehicule.Dispose();

            if (this.DtAMachine != null)
                this.DtAMachine.Dispose();

            if (this.DtAMachineMesure != null)
                this.DtAMachineMesure.Dispose();

            if (this.DtAMachineCompteur != null)
                this.DtAMachineCompteur.Dispose();

            if (this.DtAMarqueVehicule != null)
                this.DtAMarqueVehicule.Dispose();

            if (this.DtAMachineMesure != null)
                this.DtAMachineMesure.Dispose();

            if (this.DtAMesure != null)
                this.DtAMesure.Dispose();

            if (this.DtAMesureCampagne != null)
                this.DtAMesureCampagne.Dispose();

            if (this.DtAMesureSilo != null)
               this.DtAMesureSilo.Dispose();

            if (this.DtAMesureCampagne != null)
                this.DtAMesureCampagne.Dispose();

            if (this.DtAMatiere != null)
                this.DtAMatiere.Dispose();

            if (this.DtAMatiereComposition != null)
                this.DtAMatiereComposition.Dispose();

            if (this.DtAModeleDoc != null)
                this.DtAModeleDoc.Dispose();

            if (this.DtAModeTransport != null)
                this.DtAModeTransport.Dispose();

            if (this.DtAMotifArret != null)
                this.DtAMotifArret.Dispose();

            if (this.DtALivraison != null)
                this.DtALivraison.Dispose();

            if (this.DtALivraisonEnSortie != null)
                this.DtALivraisonEnSortie.Dispose();

            if (this.DtALivraisonRech != null)
                this.DtALivraisonRech.Dispose();

            if (this.DtALivraisonExp != null)
                this.DtALivraisonExp.Dispose();

            if (this.DtAOperation != null)
                this.DtAOperation.Dispose();

            if (this.DtAOperationARel != null)
                this.DtAOperationARel.Dispose();

            if (this.DtAOrdreTransport != null)
                this.DtAOrdreTransport.Dispose();

            if (this.DtAOrdreTransportRech != null)
                this.DtAOrdreTransportRech.Dispose();

            if (this.DtAOrdreTransportPrDem != null)
                this.DtAOrdreTransportPrDem.Dispose();

            if (this.DtAOrdreTransportPrTrans != null)
                this.DtAOrdreTransportPrTrans.Dispose();

            if (this.DtAOrdreTransportPrTrait != null)
                this.DtAOrdreTransportPrTrait.Dispose();

            if (this.DtAOrdreTransportDemTT != null)
                this.DtAOrdreTransportDemTT.Dispose();

            if (this.DtAOpeExportSage != null)
                this.DtAOpeExportSage.Dispose();

            if (this.DtALivraisonContenant != null)
                this.DtALivraisonContenant.Dispose();

            if (this.DtAPesee != null)
                this.DtAPesee.Dispose();

            if (this.DtAPeseeClient != null)
                this.DtAPeseeClient.Dispose();

            if (this.DtAPeseeCont != null)
                this.DtAPeseeCont.Dispose();

            if (this.DtAPeseeEnAttente != null)
                this.DtAPeseeEnAttente.Dispose();

            if (this.DtAPeseeOrdreTransport != null)
                this.DtAPeseeOrdreTransport.Dispose();

            if (this.DtAPeseeRech != null)
                this.DtAPeseeRech.Dispose();

            // The weighing-search value fields are cleared to null here. Setting null on a field
            // that is already null has no further effect, so repeating the clear later does
            // nothing extra.
            if (this._IdClientPeseeRech != null)
                this._IdClientPeseeRech = null;

            if (this._IdTransporteurPeseeRech != null)
                this._IdTransporteurPeseeRech = null;

            if (this._IdUtilisateurPeseeRech != null)
                this._IdUtilisateurPeseeRech = null;

            if (this._IdCompositionPeseeRech != null)
                this._IdCompositionPeseeRech = null;

            if (this._DateDebutPeseeRech != null)
                this._DateDebutPeseeRech = null;

            if (this._DateFinPeseeRech != null)
                this._DateFinPeseeRech = null;

            if (this.DtAPeseeEnSortie != null)
                this.DtAPeseeEnSortie.Dispose();

            if (this.DtAPeseeRech != null)
                this.DtAPeseeRech.Dispose();

            if (this._IdClientPeseeRech != null)
                this._IdClientPeseeRech = null;

            if (this._IdTransporteurPeseeRech != null)
                this._IdTransporteurPeseeRech = null;

            if (this._IdUtilisateurPeseeRech != null)
                this._IdUtilisateurPeseeRech = null;

            if (this._IdCompositionPeseeRech != null)
                this._IdCompositionPeseeRech = null;

            if (this._DateDebutPeseeRech != null)
                this._DateDebutPeseeRech = null;

            if (this._DateFinPeseeRech != null)
                this._DateFinPeseeRech = null;

            if (this.DtAPeseeOrigine != null)
                this.DtAPeseeOrigine.Dispose();

            if (this.DtAPieceCivile != null)
                this.DtAPieceCivile.Dispose();

            if (this.DtAProduit != null)
                this.DtAProduit.Dispose();

            if (this.DtAProd != null)
                this.DtAProd.Dispose();

            if (this.DtAProdRech != null)
                this.DtAProdRech.Dispose();

            if (this.DtAProdDetail != null)
                this.DtAProdDetail.Dispose();

            if (this.DtAProdDetailAEmpo != null)
                this.DtAProdDetailAEmpo.Dispose();

            if (this.DtAProdEntrant != null)
                this.DtAProdEntrant.Dispose();

            if (this.DtAProdEntrantRech != null)
                this.DtAProdEntrantRech.Dispose();

            if (this.DtAProdEquipe != null)
                this.DtAProdEquipe.Dispose();

            if (this.DtAProdDetailRech != null)
                this.DtAProdDetailRech.Dispose();

            if (this.DtAQualification != null)
                this.DtAQualification.Dispose();

            if (this.DtAQualifEnSortie != null)
                this.DtAQualifEnSortie.Dispose();

            if (this.DtAQuart != null)
                this.DtAQuart.Dispose();

            if (this.DtARegDechet != null)
                this.DtARegDechet.Dispose();

            if (this.DtAReglement != null)
                this.DtAReglement.Dispose();

            if (this.DtAReglementDetail != null)
                this.DtAReglementDetail.Dispose();

            if (this.DtAReglementTVA != null)
                this.DtAReglementTVA.Dispose();

            if (this.DtARubDechet != null)
                this.DtARubDechet.Dispose();

            if (this.DtADBSage != null)
                this.DtADBSage.Dispose();

            // The Sage database field is cleared to null like the other underscore fields. The
            // Sage table, field and default adapters that follow are then disposed.
            if (this._IdDBSage != null)
                this._IdDBSage = null;

            if (this.DtATBSage != null)
                this.DtATBSage.Dispose();

            if (this.DtAChpSage != null)
                this.DtAChpSage.Dispose();

            if (this.DtADefaultSage != null)
                this.DtADefaultSage.Dispose();

            if (this.DtAServerMAJ != null)
                this.DtAServerMAJ.Dispose();

            if (this.DtASensPesee != null)
                this.DtASensPesee.Dispose();

            if (this.DtASilo != null)
                this.DtASilo.Dispose();

            if (this.DtASiloChProd != null)
            {
               this.DtASiloChProd.Dispose();
            }

            if (this.DtASourceInfo != null)
                this.DtASourceInfo.Dispose();

            if (this.DtAStatArticleFacture != null)
                this.DtAStatArticleFacture.Dispose();

            if (this.DtAStatArticleFactureVrac != null)
                this.DtAStatArticleFactureVrac.Dispose();

            if (this.DtAStatArticleMois != null)
                this.DtAStatArticleMois.Dispose();

            if (this.DtAStatArticleSemaine != null)
                this.DtAStatArticleSemaine.Dispose();

            if (this.DtAStatCollecteMois != null)
                this.DtAStatCollecteMois.Dispose();

            if (this.DtAStatCollecteSemaine != null)
                this.DtAStatCollecteSemaine.Dispose();

            if (this.DtAStatCollecteJour != null)
                this.DtAStatCollecteJour.Dispose();

            if (this.DtAStock != null)
                this.DtAStock.Dispose();

            if (this.DtAStockValeur != null)
                this.DtAStockValeur.Dispose();

            if (this.DtAStockPrInv != null)
                this.DtAStockPrInv.Dispose();

            if (this.DtAStockPrLiv != null)
                this.DtAStockPrLiv.Dispose();

            if (this.DtAStockPrProd != null)
                this.DtAStockPrProd.Dispose();

            if (this.DtAStockAvCont != null)
                this.DtAStockAvCont.Dispose();

            if (this.DtAStockRech != null)
                this.DtAStockRech.Dispose();

            if (this.DtATarif != null)
                this.DtATarif.Dispose();

            if (this.DtATransporteur != null)
                this.DtATransporteur.Dispose();

            if (this.DtATranspContenant != null)
                this.DtATranspContenant.Dispose();

            if (this.DtATranspVehicule != null)
                this.DtATranspVehicule.Dispose();

            if (this.DtATranspChauffeur != null)
                this.DtATranspChauffeur.Dispose();

            if (this.DtATitre != null)
                this.DtATitre.Dispose();

            if (this.DtATmpLettrage != null)
                this.DtATmpLettrage.Dispose();

            if (this.DtATmpModeleBSD != null)
                this.DtATmpModeleBSD.Dispose();

            if (this.DtATmpDeclDest != null)
                this.DtATmpDeclDest.Dispose();

            if (this.DtATypeArticle != null)
                this.DtATypeArticle.Dispose();

            if (this.DtATypeBSD != null)
                this.DtATypeBSD.Dispose();

            if (this.DtATypeBonCommande != null)
                this.DtATypeBonCommande.Dispose();

            if (this.DtATypeConditionnement != null)
                this.DtATypeConditionnement.Dispose();

            if (this.DtATypeConsistance != null)
                this.DtATypeConsistance.Dispose();

            if (this.DtATypeContenant != null)
                this.DtATypeContenant.Dispose();

            if (this.DtATypeConteneur != null)
                this.DtATypeConteneur.Dispose();

            if (this.DtATypeExportSage != null)
                this.DtATypeExportSage.Dispose();

            if (this.DtATypeMatiere != null)
                this.DtATypeMatiere.Dispose();

            if (this.DtATypeMarchandise != null)
                this.DtATypeMarchandise.Dispose();

            if (this.DtATypeMesure != null)
                this.DtATypeMesure.Dispose();

            if (this.DtATypeModeleDoc != null)
                this.DtATypeModeleDoc.Dispose();

            if (this.DtATypeReglement != null)
                this.DtATypeReglement.Dispose();

            if (this.DtATypePrix != null)
                this.DtATypePrix.Dispose();

            if (this.DtATypePieceCivile != null)
                this.DtATypePieceCivile.Dispose();

            if (this.DtATypePesee != null)
                this.DtATypePesee.Dispose();

            if (this.DtAVehicule != null)
                this.DtAVehicule.Dispose();

            if (this.DtAVHURech != null)
                this.DtAVHURech.Dispose();

            if (this.DtAUtilisateur != null)
                this.DtAUtilisateur.Dispose();

            if (this.DtAUtilisateurChProd != null)
                this.DtAUtilisateurChProd.Dispose();

            if (this.DtAUtilisateurChProd != null)
                this.DtAUtilisateurChProd.Dispose();

            if (this.DtAUtilisateurFonction != null)
                this.DtAUtilisateurFonction.Dispose();

            if (this.DtAUtilisateurChProdFct != null)
                this.DtAUtilisateurChProdFct.Dispose();

            // DsGlobal and DsParam are disposed first, at the top of this method. Any code that
            // still reads DrUtilisateur or the address table after Dispose works on disposed
            // datasets.
            if (this.DtAUnite != null)
                this.DtAUnite.Dispose();
        }
        //***************************
        //***************************
        private void InitAdresse()
            // Initialisation du DA Adresse
        {
            // Builds the address adapter once; the GetAdresse and MAJAdresse methods create it on
            // first use through a null check. All four commands are bound to Connect as it is at
            // this moment, so a connection object swapped in later is not picked up by this
            // adapter.
            DtAAdresse = new SqlDataAdapter();

            // SelectCommand
            DtAAdresse.SelectCommand = new SqlCommand();
            // The select command shares the class connection. Fill opens it if it is closed and
            // closes it again afterwards, but leaves an already open connection open.
            DtAAdresse.SelectCommand.Connection = Connect;
            // With the StoredProcedure command type, CommandText is taken as a procedure name, and
            // every parameter name below must match a parameter declared by that procedure.
            DtAAdresse.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DtAAdresse.SelectCommand.CommandText = "Ps_GetAdresse";
            // Parameters de Ps_GetAdresse
            DtAAdresse.SelectCommand.Parameters.Add("@IdAdresse", SqlDbType.Int, 4);
            // The two select parameters have no source column. Their values are set on each call
            // by GetAdresse, and a leftover value from the last call is overwritten every time.
            DtAAdresse.SelectCommand.Parameters.Add("@IdPersonne", SqlDbType.Int, 4);

            // InsertCommand
            DtAAdresse.InsertCommand = new SqlCommand();
            DtAAdresse.InsertCommand.Connection = Connect;
            DtAAdresse.InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DtAAdresse.InsertCommand.CommandText = "Ps_AddAdresse";
            // Parameters de Ps_AddAdresse
            DtAAdresse.InsertCommand.Parameters.Add("@IdPersonne", SqlDbType.Int, 4, "IdPersonne");
            // Insert parameters are bound to DataTable columns by source column name. For each
            // Added row, Update copies that row's current values into them. A table without one of
            // these columns makes Update fail.
            DtAAdresse.InsertCommand.Parameters.Add("@IdTypeAdresse", SqlDbType.Int, 4, "IdTypeAdresse");
            DtAAdresse.InsertCommand.Parameters.Add("@IdEtatAdresse", SqlDbType.Int, 4, "IdEtatAdresse");
            DtAAdresse.InsertCommand.Parameters.Add("@IdCodePostal", SqlDbType.Int, 4, "IdCodePostal");
            // For VarChar parameters the declared size caps what is sent. A 200-character AdLg1
            // value reaches Ps_AddAdresse as its first 150 characters, and Commentaire is cut at
            // 100.
            DtAAdresse.InsertCommand.Parameters.Add("@AdLg1", SqlDbType.VarChar, 150, "AdLg1");
            DtAAdresse.InsertCommand.Parameters.Add("@AdLg2", SqlDbType.VarChar, 150, "AdLg2");
            DtAAdresse.InsertCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 100, "Commentaire");

            // UpdateCommand
            DtAAdresse.UpdateCommand = new SqlCommand();
            // The update command carries the same fields as the insert plus IdAdresse. The
            // procedure can identify the row only through that key, so the key column must be
            // filled for every Modified row.
            DtAAdresse.UpdateCommand.Connection = Connect;
            DtAAdresse.UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DtAAdresse.UpdateCommand.CommandText = "Ps_ModifAdresse";
            // Parameters de Ps_ModifAdresse
            DtAAdresse.UpdateCommand.Parameters.Add("@IdAdresse", SqlDbType.Int, 4, "IdAdresse");
            DtAAdresse.UpdateCommand.Parameters.Add("@IdPersonne", SqlDbType.Int, 4, "IdPersonne");
            DtAAdresse.UpdateCommand.Parameters.Add("@IdTypeAdresse", SqlDbType.Int, 4, "IdTypeAdresse");
            DtAAdresse.UpdateCommand.Parameters.Add("@IdEtatAdresse", SqlDbType.Int, 4, "IdEtatAdresse");
            DtAAdresse.UpdateCommand.Parameters.Add("@IdCodePostal", SqlDbType.Int, 4, "IdCodePostal");
            DtAAdresse.UpdateCommand.Parameters.Add("@AdLg1", SqlDbType.VarChar, 150, "AdLg1");
            DtAAdresse.UpdateCommand.Parameters.Add("@AdLg2", SqlDbType.VarChar, 150, "AdLg2");
            DtAAdresse.UpdateCommand.Parameters.Add("@Commentaire", SqlDbType.VarChar, 100, "Commentaire");

            // DeleteCommand
            DtAAdresse.DeleteCommand = new SqlCommand();
            // Deleting needs only the key. A Deleted row is sent to Ps_SuppAdresse with just its
            // IdAdresse value.
            DtAAdresse.DeleteCommand.Connection = Connect;
            DtAAdresse.DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
            DtAAdresse.DeleteCommand.CommandText = "Ps_SuppAdresse";
            // Parameters de Ps_SuppAdresse
            DtAAdresse.DeleteCommand.Parameters.Add("@IdAdresse", SqlDbType.Int, 4, "IdAdresse");

        }
        //***************************
        //***************************
        /// <summary>
        /// Retourne une DataTable type Adresse
        /// </summary>
        /// <param name="IdPersonne">identifiant de la personne</param>
        /// <returns>bool</returns>
        public bool GetAdresse(int IdPersonne)
        {
            // Loads every address of one person into the shared "Adresse" table. Passing IdAdresse
            // 0 makes the full method send DBNull for that filter. If DsGlobal has no "Adresse"
            // table, Dt is null, Dt.Clear() throws, and the call returns false with Erreur set.
            return this.GetAdresse(IdPersonne, 0, DsGlobal.Tables["Adresse"]);
        }
        //***************************
        /// <summary>
        /// Retourne une DataTable type Adresse
        /// </summary>
        /// <param name="IdAdresse">identifiant de l'adresse</param>
        /// <returns>bool</returns>
        public bool GetAdresse(int IdPersonne, int IdAdresse)
        {
            // Filters on both ids and loads into the shared "Adresse" table. For example
            // GetAdresse(12, 45) sends @IdPersonne 12 and @IdAdresse 45.
            return this.GetAdresse(IdPersonne, IdAdresse, DsGlobal.Tables["Adresse"]);
        }
        //***************************
        /// <summary>
        /// Retourne une DataTable type Adresse
        /// </summary>
        /// <param name="IdPersonne">identifiant de la personne</param>
        /// <returns>bool</returns>
        public bool GetAdresse(int IdPersonne, DataTable Dt)
        {
            // Same as the one-argument form but fills a table supplied by the caller, so the
            // shared "Adresse" table is left untouched.
            return this.GetAdresse(IdPersonne, 0, Dt);
        }
        //***************************
        /// <summary>
        /// Retourne une DataTable type Adresse
        /// </summary>
        /// <param name="IdPersonne">identifiant de la personne</param>
        /// <param name="IdAdresse">identifiant de l'adresse</param>
        /// <returns>bool</returns>
        public bool GetAdresse(int IdPersonne, int IdAdresse, DataTable Dt)
        {
            // All three shorter overloads end here. Success or failure is reported through the
            // return value and the shared error fields, and no exception reaches the caller.
            try
            {
                // Lazy creation is shared with MAJAdresse. Whichever of the two runs first builds
                // the adapter, and both then reuse the same instance.
                if (DtAAdresse == null)
                    InitAdresse();

                // The flag is reset before any work, so Erreur describes this call and not an
                // earlier failed one.
                bErreurEnCours = false;
                // Clearing first makes the table hold only this query's rows, because Fill would
                // otherwise add to or merge with existing rows. The clear also drops unsaved
                // edits, so save pending changes with MAJAdresse before reloading.
                Dt.Clear();

                // Any id of 0 or below becomes DBNull, which means no filter on this id. What
                // Ps_GetAdresse does with a null filter is decided in the database. For example
                // GetAdresse(-1, 45) sends @IdPersonne as DBNull and @IdAdresse as 45.
                if (IdPersonne > 0)
                    DtAAdresse.SelectCommand.Parameters["@IdPersonne"].Value = IdPersonne;
                else
                    DtAAdresse.SelectCommand.Parameters["@IdPersonne"].Value = System.DBNull.Value;

                // Uses the same rule for the address id: 0 from the shorter overloads becomes
                // DBNull, so only the person filter applies.
                if (IdAdresse > 0)
                    DtAAdresse.SelectCommand.Parameters["@IdAdresse"].Value = IdAdresse;
                else
                    DtAAdresse.SelectCommand.Parameters["@IdAdresse"].Value = System.DBNull.Value;

                // Fill creates any missing columns from the result set on a table that has no
                // schema yet. The rows it adds are marked Unchanged, so a later MAJAdresse sends
                // nothing for them until they are edited.
                DtAAdresse.Fill(Dt);

                // Returns true even when the procedure returned no rows. Check Dt.Rows.Count to
                // tell whether anything was found.
                return true;
            }
            catch (Exception ex)
            {
                // The whole exception text is kept for display or logging, and the failure is
                // turned into a false return instead of being rethrown.
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                // Finally runs on both the success and the failure path, so NomProcedure is
                // updated even when the return value is false.
                sProcedureEnCours = "GetAdresse(int IdClient, DataTable Dt)";
            }

        }
        //***************************
        /// <summary>
        /// Met à jour les tables de la page
        /// </summary>
        /// <remarks>Utilise DsGlobal, table "Adresse"</remarks>
        /// <returns>bool</returns>
        public bool MAJAdresse()
        {
            // Saves the shared "Adresse" table of DsGlobal, the same table the short GetAdresse
            // overloads fill.
            return this.MAJAdresse(DsGlobal.Tables["Adresse"]);
        }
        //***************************
        /// <summary>
        /// Met à jour les tables de la page
        /// </summary>
        /// <param name="Dt">DataTable de la page à mettre à jour</param>
        /// <returns>bool</returns>
        public bool MAJAdresse(DataTable Dt)
        {
            try
            {
                // The adapter is built here too, so saving works even if no GetAdresse call came
                // first, provided the table has the column names the parameters map to.
                if (DtAAdresse == null)
                    InitAdresse();
                
                // Resets the flag before the save, as GetAdresse does, so Erreur reflects only
                // this call.
                bErreurEnCours = false;
                // Update goes through the rows by RowState: Added rows call Ps_AddAdresse,
                // Modified rows Ps_ModifAdresse, Deleted rows Ps_SuppAdresse, and Unchanged rows
                // are skipped. Each row that succeeds is accepted. The first failing row stops the
                // loop, and the rows already sent stay saved because no transaction is used here.
                // A command that reports zero affected rows raises DBConcurrencyException, which
                // the catch below handles.
                DtAAdresse.Update(Dt);
                
                // Returns true also when the table had no pending changes and nothing was sent to
                // the database.
                return true;
            }
            catch (Exception ex)
            {
                // After a failure the rows that were not processed keep their RowState. A repeated
                // call retries only those rows.
                sTextErreurEnCours = ex.ToString();
                bErreurEnCours = true;
                return false;
            }
            finally
            {
                // Records the save method's label whether the save worked or not, just as
                // GetAdresse does for reads.
                sProcedureEnCours = "MAJAdresse(DataTable Dt)";
            }
        }

    }
}
