/*
 * Builds the in-memory schema of DsGlobal by replacing it with a new System.Data.DataSet and
 * adding one named DataTable after another, each with columns but no rows. Each block adds its
 * table first and then reaches it again by name through DsGlobal.Tables["..."] to add columns. The
 * table and column names therefore act as string keys: any reader of DsGlobal must use the same
 * spelling. Columns given a type hold that type, and columns added with a name only hold strings.
 * The method sets no primary keys, unique constraints, relations or expressions, so rows can
 * repeat ids and each total or text twin is stored as given.
 */
using System;
using System.Data;
using System.Security.Cryptography;

namespace AccesDBWeldefen
{
    public partial class ClAccesDB
    {
        /// <summary>
        /// Takes no arguments and returns nothing; its only effect is the new DsGlobal. Within each
        /// block the order is fixed. Tables.Add must come before any Tables["X"] lookup, because
        /// the indexer returns null for an unknown name and the following .Columns call would then
        /// throw NullReferenceException. A second Tables.Add with a name already present throws
        /// DuplicateNameException. So does a second Columns.Add with a name already present in the
        /// same table.
        /// </summary>
        void InitDataSet()
        {
            // Assigning a fresh DataSet drops every table, row and pending change the previous
            // DsGlobal held, though any reference to the old object taken earlier still points at
            // it. Starting from an empty set is what lets every Tables.Add below succeed when the
            // method runs a second time.
            DsGlobal = new DataSet();

            // Adresse
            DsGlobal.Tables.Add("Adresse");
            // Columns get their ordinals in the order they are added: IdAdresse is ordinal 0 and
            // Commentaire ordinal 13. Code that fills rows from an object array with
            // Rows.Add(object[]) or reads row[0] depends on this order. Every column accepts
            // DBNull, which is what a new row holds until a value is set. Casting an unset value,
            // as in (int)row["IdAdresse"], throws InvalidCastException.
            DsGlobal.Tables["Adresse"].Columns.Add("IdAdresse", typeof(System.Int32));
            // IdPersonne is a plain Int32 with no DataRelation to the Personne table, so removing
            // a Personne row leaves its Adresse rows in place, and an id with no matching Personne
            // is accepted.
            DsGlobal.Tables["Adresse"].Columns.Add("IdPersonne", typeof(System.Int32));
            DsGlobal.Tables["Adresse"].Columns.Add("IdTypeAdresse", typeof(System.Int32));
            DsGlobal.Tables["Adresse"].Columns.Add("IdEtatAdresse", typeof(System.Int32));
            DsGlobal.Tables["Adresse"].Columns.Add("AdLg1", typeof(System.String));
            DsGlobal.Tables["Adresse"].Columns.Add("AdLg2", typeof(System.String));
            // IdCodePostal and IdVille sit next to the text columns CodePostal, NomVille and
            // Ville. Nothing ties an id to its text, so a row can hold an IdVille and a NomVille
            // that disagree. They agree only if whatever fills the row writes both together.
            DsGlobal.Tables["Adresse"].Columns.Add("IdCodePostal", typeof(System.Int32));
            DsGlobal.Tables["Adresse"].Columns.Add("CodePostal", typeof(System.String));
            DsGlobal.Tables["Adresse"].Columns.Add("NomVille", typeof(System.String));
            DsGlobal.Tables["Adresse"].Columns.Add("Ville", typeof(System.String));
            DsGlobal.Tables["Adresse"].Columns.Add("IdVille", typeof(System.Int32));
            DsGlobal.Tables["Adresse"].Columns.Add("NomDep", typeof(System.String));
            DsGlobal.Tables["Adresse"].Columns.Add("NomPays", typeof(System.String));
            // Commentaire is a String with no MaxLength set, so the column itself accepts text of
            // any length.
            DsGlobal.Tables["Adresse"].Columns.Add("Commentaire", typeof(System.String));

            // AffectationCampagne
            DsGlobal.Tables.Add("AffectationCampagne");
            // Each key in this table is paired with its text: IdUtilisateur with Utilisateur and
            // IdFonction with Fonction. A grid bound to the table can show names without a lookup
            // into Utilisateur or Fonction. The two halves of each pair stay in step only through
            // what writes them, since this method adds no relation or expression.
            DsGlobal.Tables["AffectationCampagne"].Columns.Add("IdAffCampagne", typeof(System.Int32));
            DsGlobal.Tables["AffectationCampagne"].Columns.Add("IdCampagne", typeof(System.Int32));
            DsGlobal.Tables["AffectationCampagne"].Columns.Add("IdUtilisateur", typeof(System.Int32));
            DsGlobal.Tables["AffectationCampagne"].Columns.Add("Utilisateur", typeof(System.String));
            DsGlobal.Tables["AffectationCampagne"].Columns.Add("IdFonction", typeof(System.Int32));
            DsGlobal.Tables["AffectationCampagne"].Columns.Add("Fonction", typeof(System.String));
            DsGlobal.Tables["AffectationCampagne"].Columns.Add("IdDetailZoneAff", typeof(System.Int32));
            // Info is free text, declared String, with no length or format check.
            DsGlobal.Tables["AffectationCampagne"].Columns.Add("Info", typeof(System.String));
            // NBHeure is Int32, so it keeps whole numbers only. A fractional value assigned to it
            // goes through the column's conversion to Int32 and does not stay a fraction.
            DsGlobal.Tables["AffectationCampagne"].Columns.Add("NBHeure", typeof(System.Int32));

            // ArretMachine
            DsGlobal.Tables.Add("ArretMachine");
            // The machine, the campaign and the reason each appear as an Int32 id, and the machine
            // and the reason also carry their text beside the id. With no PrimaryKey on the table,
            // Rows.Find on it throws MissingPrimaryKeyException unless a key is set after this
            // method.
            DsGlobal.Tables["ArretMachine"].Columns.Add("IdArretMach", typeof(System.Int32));
            DsGlobal.Tables["ArretMachine"].Columns.Add("IdCampagne", typeof(System.Int32));
            DsGlobal.Tables["ArretMachine"].Columns.Add("IdMachine", typeof(System.Int32));
            DsGlobal.Tables["ArretMachine"].Columns.Add("Machine", typeof(System.String));
            DsGlobal.Tables["ArretMachine"].Columns.Add("IdMotifArret", typeof(System.Int32));
            DsGlobal.Tables["ArretMachine"].Columns.Add("Motif", typeof(System.String));
            // DateArret keeps the default DateTimeMode of a DataColumn, UnspecifiedLocal, so this
            // schema does not fix the Kind of the stored DateTime values.
            DsGlobal.Tables["ArretMachine"].Columns.Add("DateArret", typeof(System.DateTime));
            // TpsArret and Frequence are whole-number Int32 columns. The schema sets no unit and
            // no range on them, so negative values and zero are accepted.
            DsGlobal.Tables["ArretMachine"].Columns.Add("TpsArret", typeof(System.Int32));
            DsGlobal.Tables["ArretMachine"].Columns.Add("Frequence", typeof(System.Int32));
            // Planifie is Boolean and starts as DBNull, not false, on a new row. A filter such as
            // Select("Planifie = false") therefore leaves out rows where it was never set, because
            // a comparison with DBNull matches nothing.
            DsGlobal.Tables["ArretMachine"].Columns.Add("Planifie", typeof(System.Boolean));
            DsGlobal.Tables["ArretMachine"].Columns.Add("Commentaire", typeof(System.String));

            // Article
            DsGlobal.Tables.Add("Article");
            // Article is the widest reference table here. Beside its own fields it carries, for
            // each linked code, an Int32 IdX next to that code's text, for example IdTVA with
            // CodeTVA and TauxTVA, and IdTypePrix with TypePrix. A row can be shown without
            // reading the TVA, TypeArticle or TypePrix tables. The copied text is only as current
            // as the moment the row was filled.
            DsGlobal.Tables["Article"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["Article"].Columns.Add("IdArticleSys", typeof(System.Int32));
            DsGlobal.Tables["Article"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["Article"].Columns.Add("IdTVA", typeof(System.Int32));
            DsGlobal.Tables["Article"].Columns.Add("CodeTVA", typeof(System.String));
            // TauxTVA, Prix and Poids are Decimal, which stores base-10 values exactly. For
            // example, 0.1 and 0.2 held in Decimal columns add up to exactly 0.3, where a binary
            // floating-point type would not.
            DsGlobal.Tables["Article"].Columns.Add("TauxTVA", typeof(System.Decimal));
            DsGlobal.Tables["Article"].Columns.Add("IdTypeArticle", typeof(System.Int32));
            DsGlobal.Tables["Article"].Columns.Add("TypeArticle", typeof(System.String));
            DsGlobal.Tables["Article"].Columns.Add("IdTypePrix", typeof(System.Int32));
            DsGlobal.Tables["Article"].Columns.Add("TypePrix", typeof(System.String));
            DsGlobal.Tables["Article"].Columns.Add("IdElementFac", typeof(System.Int32));
            DsGlobal.Tables["Article"].Columns.Add("ElementFacture", typeof(System.String));
            DsGlobal.Tables["Article"].Columns.Add("Reference", typeof(System.String));
            DsGlobal.Tables["Article"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["Article"].Columns.Add("IdCompteComptable", typeof(System.Int32));
            DsGlobal.Tables["Article"].Columns.Add("NumComptable", typeof(System.String));
            DsGlobal.Tables["Article"].Columns.Add("IdCompteAnalytique", typeof(System.Int32));
            DsGlobal.Tables["Article"].Columns.Add("CodeAnalytique", typeof(System.String));
            DsGlobal.Tables["Article"].Columns.Add("Commentaire", typeof(System.String));
            // GestionStock, Actif, DechetDangereux, Extranet and LivrePolice are Boolean columns.
            // Each can be true, false or DBNull, and a filter on true or false skips the DBNull
            // rows.
            DsGlobal.Tables["Article"].Columns.Add("GestionStock", typeof(System.Boolean));
            DsGlobal.Tables["Article"].Columns.Add("Actif", typeof(System.Boolean));
            DsGlobal.Tables["Article"].Columns.Add("IdCarburant", typeof(System.Int32));
            DsGlobal.Tables["Article"].Columns.Add("Prix", typeof(System.Decimal));
            // HideInFac is an Int32, not a Boolean like the flags around it. A filter on it has to
            // compare with a number, for example "HideInFac = 1", and not with true or false.
            DsGlobal.Tables["Article"].Columns.Add("HideInFac", typeof(System.Int32));
            DsGlobal.Tables["Article"].Columns.Add("RubriqueDechet", typeof(System.String));
            // RubriqueDechet, the text, comes just before IdRubDechet, the id. Within this table
            // the order is text first and then id, unlike most pairs here, and readers by ordinal
            // see them in that order.
            DsGlobal.Tables["Article"].Columns.Add("IdRubDechet", typeof(System.Int32));
            DsGlobal.Tables["Article"].Columns.Add("IdTypeConsistance", typeof(System.Int32));
            DsGlobal.Tables["Article"].Columns.Add("TypeConsistance", typeof(System.String));
            DsGlobal.Tables["Article"].Columns.Add("IdTypeMatiere", typeof(System.Int32));
            DsGlobal.Tables["Article"].Columns.Add("TypeMatiere", typeof(System.String));
            DsGlobal.Tables["Article"].Columns.Add("DechetDangereux", typeof(System.Boolean));
            DsGlobal.Tables["Article"].Columns.Add("Extranet", typeof(System.Boolean));
            DsGlobal.Tables["Article"].Columns.Add("Poids", typeof(System.Decimal));
            DsGlobal.Tables["Article"].Columns.Add("IdTypeContenant", typeof(System.Int32));
            DsGlobal.Tables["Article"].Columns.Add("TypeContenant", typeof(System.String));
            DsGlobal.Tables["Article"].Columns.Add("IdUnite", typeof(System.Int32));
            DsGlobal.Tables["Article"].Columns.Add("Unite", typeof(System.String));
            DsGlobal.Tables["Article"].Columns.Add("NoteUnite", typeof(System.String));
            // OrdreBSD is a whole-number column. Sorting on it through a DataView is numeric, so 2
            // comes before 10.
            DsGlobal.Tables["Article"].Columns.Add("OrdreBSD", typeof(System.Int32));
            // IdCodeTraitDEEE is Int32 in this table. The BonCommande columns IdCodeTraitDEEE1 and
            // IdCodeTraitDEEE2 are declared String, so values moving between them pass through a
            // type conversion.
            DsGlobal.Tables["Article"].Columns.Add("IdCodeTraitDEEE", typeof(System.Int32));
            DsGlobal.Tables["Article"].Columns.Add("CodeTraitementDEEE", typeof(System.String));
            DsGlobal.Tables["Article"].Columns.Add("LivrePolice", typeof(System.Boolean));
            // IdChaineProd is the last column, ordinal 42 of this table. Inserting a column before
            // it shifts every later ordinal.
            DsGlobal.Tables["Article"].Columns.Add("IdChaineProd", typeof(System.Int32));

            // ArticleTypeContenant
            DsGlobal.Tables.Add("ArticleTypeContenant");
            // A row here is identified by the pair IdArticle and IdTypeContenant, but no
            // PrimaryKey or UniqueConstraint is declared. The same pair can be added twice, and
            // Rows.Find cannot be used until a key is set on the table.
            DsGlobal.Tables["ArticleTypeContenant"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["ArticleTypeContenant"].Columns.Add("IdTypeContenant", typeof(System.Int32));
            DsGlobal.Tables["ArticleTypeContenant"].Columns.Add("TypeContenant", typeof(System.String));
            DsGlobal.Tables["ArticleTypeContenant"].Columns.Add("IdUnite", typeof(System.Int32));
            DsGlobal.Tables["ArticleTypeContenant"].Columns.Add("Unite", typeof(System.String));
            // Poids is a Decimal per row of the pair. The schema does not compare it with
            // Article.Poids or TypeContenant.Poids, so the three can differ.
            DsGlobal.Tables["ArticleTypeContenant"].Columns.Add("Poids", typeof(System.Decimal));

            // BigBag
            DsGlobal.Tables.Add("BigBag");
            // IdArticle is paired with the text column Produit, not a column named Article. Code
            // copying by name from a table that uses Article for this text does not fill Produit.
            DsGlobal.Tables["BigBag"].Columns.Add("IdBigBag", typeof(System.Int32));
            DsGlobal.Tables["BigBag"].Columns.Add("IdCampagne", typeof(System.Int32));
            DsGlobal.Tables["BigBag"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["BigBag"].Columns.Add("Produit", typeof(System.String));
            DsGlobal.Tables["BigBag"].Columns.Add("IdChaineProd", typeof(System.Int32));
            DsGlobal.Tables["BigBag"].Columns.Add("ChaineProduction", typeof(System.String));
            DsGlobal.Tables["BigBag"].Columns.Add("IdEtatBigBag", typeof(System.Int32));
            // CodeBar is a String, so leading zeros and non-digit characters are kept exactly:
            // "00123" and "123" are different values and do not match each other in a filter.
            DsGlobal.Tables["BigBag"].Columns.Add("CodeBar", typeof(System.String));
            // PoidsNet is Decimal with no range check, so zero and negative weights are accepted
            // as given.
            DsGlobal.Tables["BigBag"].Columns.Add("PoidsNet", typeof(System.Decimal));
            DsGlobal.Tables["BigBag"].Columns.Add("Valide", typeof(System.Boolean));
            DsGlobal.Tables["BigBag"].Columns.Add("IdUtilisateur", typeof(System.Int32));
            // Nom, Prenom and Utilisateur are three separate strings. Nothing builds Utilisateur
            // from Nom and Prenom, so all three must be written if all three are read.
            DsGlobal.Tables["BigBag"].Columns.Add("Nom", typeof(System.String));
            DsGlobal.Tables["BigBag"].Columns.Add("Prenom", typeof(System.String));
            DsGlobal.Tables["BigBag"].Columns.Add("Utilisateur", typeof(System.String));
            DsGlobal.Tables["BigBag"].Columns.Add("DateProduction", typeof(System.DateTime));
            // ExportSage and DateExportSage are independent, so a row can hold true with a DBNull
            // date, or a date with false. Only the code that sets them keeps them consistent.
            DsGlobal.Tables["BigBag"].Columns.Add("ExportSage", typeof(System.Boolean));
            DsGlobal.Tables["BigBag"].Columns.Add("DateExportSage", typeof(System.DateTime));

            // BlocInfoPB
            DsGlobal.Tables.Add("BlocInfoPB");
            // Code and Libelle are Strings. A filter like Select("Code = 'ab'") uses the table's
            // CaseSensitive setting, which is false by default, so "AB" matches too.
            DsGlobal.Tables["BlocInfoPB"].Columns.Add("IdBlocInfoPB", typeof(System.Int32));
            DsGlobal.Tables["BlocInfoPB"].Columns.Add("Code", typeof(System.String));
            DsGlobal.Tables["BlocInfoPB"].Columns.Add("Libelle", typeof(System.String));

            // BonCommande
            DsGlobal.Tables.Add("BonCommande");
            // Each party of the order, TiersPayant, Revendeur, Client, Transporteur, PointArrive
            // and SourceInfo, appears as an Int32 IdX followed by a String name. One row can
            // display the whole order without joins. The name columns are copies and are not
            // refreshed when the source record changes.
            DsGlobal.Tables["BonCommande"].Columns.Add("IdBonCommande", typeof(System.Int32));
            DsGlobal.Tables["BonCommande"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["BonCommande"].Columns.Add("IdTypeBC", typeof(System.Int32));
            DsGlobal.Tables["BonCommande"].Columns.Add("TypeBC", typeof(System.String));
            DsGlobal.Tables["BonCommande"].Columns.Add("IdEtatBC", typeof(System.Int32));
            DsGlobal.Tables["BonCommande"].Columns.Add("EtatBonCommande", typeof(System.String));
            // NumVoyage and NumCAP are text, so their characters are kept as typed, including
            // leading zeros and separators.
            DsGlobal.Tables["BonCommande"].Columns.Add("NumVoyage", typeof(System.String));
            DsGlobal.Tables["BonCommande"].Columns.Add("NumCAP", typeof(System.String));
            // IdCodeTraitDEEE1 and IdCodeTraitDEEE2 are declared String, while
            // Article.IdCodeTraitDEEE and CodeTraitementDEEE.IdCodeTraitDEEE are Int32. A
            // DataRelation requires parent and child columns of the same type, so none could link
            // these columns as declared. Comparisons need an explicit conversion.
            DsGlobal.Tables["BonCommande"].Columns.Add("IdCodeTraitDEEE1", typeof(System.String));
            DsGlobal.Tables["BonCommande"].Columns.Add("CodeDR1", typeof(System.String));
            DsGlobal.Tables["BonCommande"].Columns.Add("NoteCodeDR1", typeof(System.String));
            DsGlobal.Tables["BonCommande"].Columns.Add("IdCodeTraitDEEE2", typeof(System.String));
            DsGlobal.Tables["BonCommande"].Columns.Add("CodeDR2", typeof(System.String));
            DsGlobal.Tables["BonCommande"].Columns.Add("NoteCodeDR2", typeof(System.String));
            // TranspMultimodal is Int32 here and in BonCommandeOrdreTransport, but Boolean in
            // Booking. A value moved from one to the other is converted by the receiving column:
            // true becomes 1 in an Int32 column, and any non-zero Int32 becomes true in a Boolean
            // column.
            DsGlobal.Tables["BonCommande"].Columns.Add("TranspMultimodal", typeof(System.Int32));
            DsGlobal.Tables["BonCommande"].Columns.Add("IdModeTransport", typeof(System.Int32));
            DsGlobal.Tables["BonCommande"].Columns.Add("ModeTransport", typeof(System.String));
            // DateBonCommande and DateEnlevement are unrelated by any constraint, so a pick-up
            // date earlier than the order date is stored as given.
            DsGlobal.Tables["BonCommande"].Columns.Add("DateBonCommande", typeof(System.DateTime));
            DsGlobal.Tables["BonCommande"].Columns.Add("DateEnlevement", typeof(System.DateTime));
            DsGlobal.Tables["BonCommande"].Columns.Add("IdTiersPayant", typeof(System.Int32));
            DsGlobal.Tables["BonCommande"].Columns.Add("TiersPayant", typeof(System.String));
            DsGlobal.Tables["BonCommande"].Columns.Add("IdRevendeur", typeof(System.Int32));
            DsGlobal.Tables["BonCommande"].Columns.Add("Revendeur", typeof(System.String));
            DsGlobal.Tables["BonCommande"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["BonCommande"].Columns.Add("Client", typeof(System.String));
            DsGlobal.Tables["BonCommande"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["BonCommande"].Columns.Add("Transporteur", typeof(System.String));
            DsGlobal.Tables["BonCommande"].Columns.Add("IdPointArrive", typeof(System.Int32));
            DsGlobal.Tables["BonCommande"].Columns.Add("PointArrive", typeof(System.String));
            DsGlobal.Tables["BonCommande"].Columns.Add("IdSourceInfo", typeof(System.Int32));
            DsGlobal.Tables["BonCommande"].Columns.Add("SourceInfo", typeof(System.String));
            DsGlobal.Tables["BonCommande"].Columns.Add("Commentaire", typeof(System.String));
            // IdTypeBSD is the last column, ordinal 32 of this table.
            DsGlobal.Tables["BonCommande"].Columns.Add("IdTypeBSD", typeof(System.Int32));

            // BonCommandeOrdreTransport
            DsGlobal.Tables.Add("BonCommandeOrdreTransport");
            // Each row holds both an IdBonCommande and an IdOT. When several IdOT share one order,
            // each of those rows repeats the order's columns. No key is declared, so the table
            // accepts identical rows as well.
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("IdBonCommande", typeof(System.Int32));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("IdTypeBC", typeof(System.Int32));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("TypeBC", typeof(System.String));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("NumVoyage", typeof(System.String));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("DateBonCommande", typeof(System.DateTime));
            // The order-side pick-up date is named DateEnlevementBC, while DateEnlevement further
            // down is a different column. Columns.Add rejects two columns with the same name in
            // one table, so the two dates must keep distinct names.
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("DateEnlevementBC", typeof(System.DateTime));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("IdTiersPayant", typeof(System.Int32));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("TiersPayant", typeof(System.String));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("IdRevendeur", typeof(System.Int32));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("Revendeur", typeof(System.String));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("Client", typeof(System.String));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("Transporteur", typeof(System.String));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("IdPointArrive", typeof(System.Int32));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("PointArrive", typeof(System.String));
            // From IdOT onward the columns follow the transport-order fields of OrdreTransport by
            // name and type, for example NumOT as String and Poids as Decimal. Values copied by
            // name between the two tables need no conversion.
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("IdOT", typeof(System.Int32));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("IdEtatOT", typeof(System.Int32));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("EtatOT", typeof(System.String));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("IdTypeContenant", typeof(System.Int32));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("TypeContenant", typeof(System.String));
            // CodeTypeContenant adds the code text of the container type next to its id and label.
            // TypeContenant.Code is the matching String column in the TypeContenant table.
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("CodeTypeContenant", typeof(System.String));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("IdTypeConditionnement", typeof(System.Int32));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("TypeConditionnement", typeof(System.String));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("NumOT", typeof(System.String));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("Poids", typeof(System.Decimal));
            // Poids and Quantite are both Decimal and independent, so nothing derives one from the
            // other.
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("Quantite", typeof(System.Decimal));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("DateEnlevement", typeof(System.DateTime));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("Matiere", typeof(System.String));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("RubriqueDechet", typeof(System.String));
            // NumOrdreRubDechet is Int32, so it sorts numerically and matches the Int32 type of
            // RubriqueDechet.NumOrdreRubDechet.
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("NumOrdreRubDechet", typeof(System.Int32));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("CommentaireMatiere", typeof(System.String));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("IdTypeConsistance", typeof(System.Int32));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("TypeConsistance", typeof(System.String));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("NumCAP", typeof(System.String));
            // The order-side IdCodeTraitDEEE1 and IdCodeTraitDEEE2 repeat the String type they
            // have in BonCommande, so values copied from there need no conversion.
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("IdCodeTraitDEEE1", typeof(System.String));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("CodeDR1", typeof(System.String));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("NoteCodeDR1", typeof(System.String));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("IdCodeTraitDEEE2", typeof(System.String));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("CodeDR2", typeof(System.String));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("NoteCodeDR2", typeof(System.String));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("TranspMultimodal", typeof(System.Int32));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("IdModeTransport", typeof(System.Int32));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("ModeTransport", typeof(System.String));
            // IdUnite and Unite close the table, at ordinals 46 and 47.
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("IdUnite", typeof(System.Int32));
            DsGlobal.Tables["BonCommandeOrdreTransport"].Columns.Add("Unite", typeof(System.String));

            // Booking
            DsGlobal.Tables.Add("Booking");
            // DateBooking and DateEnlPrevue are separate DateTime columns with no check between
            // them. In this table TranspMultimodal is Boolean rather than the Int32 used in
            // BonCommande.
            DsGlobal.Tables["Booking"].Columns.Add("IdBooking", typeof(System.Int32));
            DsGlobal.Tables["Booking"].Columns.Add("NumBooking", typeof(System.String));
            DsGlobal.Tables["Booking"].Columns.Add("DateBooking", typeof(System.DateTime));
            DsGlobal.Tables["Booking"].Columns.Add("DateEnlPrevue", typeof(System.DateTime));
            DsGlobal.Tables["Booking"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["Booking"].Columns.Add("Client", typeof(System.String));
            // EcoOrganisme and Transitaire are String names here, paired with their Int32 ids. In
            // Client, columns of the same names are Boolean, so row["EcoOrganisme"] holds a
            // different type depending on the table of the row.
            DsGlobal.Tables["Booking"].Columns.Add("IdEcoOrganisme", typeof(System.Int32));
            DsGlobal.Tables["Booking"].Columns.Add("EcoOrganisme", typeof(System.String));
            DsGlobal.Tables["Booking"].Columns.Add("IdTransitaire", typeof(System.Int32));
            DsGlobal.Tables["Booking"].Columns.Add("Transitaire", typeof(System.String));
            // The departure and arrival ports are held as two separate pairs, IdPortDepart with
            // PortDepart and IdPortArrive with PortArrive. Nothing prevents both ids from naming
            // the same port.
            DsGlobal.Tables["Booking"].Columns.Add("IdPortDepart", typeof(System.Int32));
            DsGlobal.Tables["Booking"].Columns.Add("PortDepart", typeof(System.String));
            DsGlobal.Tables["Booking"].Columns.Add("IdPortArrive", typeof(System.Int32));
            DsGlobal.Tables["Booking"].Columns.Add("PortArrive", typeof(System.String));
            DsGlobal.Tables["Booking"].Columns.Add("IdEtatBooking", typeof(System.Int32));
            DsGlobal.Tables["Booking"].Columns.Add("EtatBooking", typeof(System.String));
            DsGlobal.Tables["Booking"].Columns.Add("TranspMultimodal", typeof(System.Boolean));
            DsGlobal.Tables["Booking"].Columns.Add("Commentaire", typeof(System.String));

            // BookingTransporteur
            DsGlobal.Tables.Add("BookingTransporteur");
            // NumLigne orders the lines of one booking only when a reader sorts on it. A DataTable
            // keeps rows in insertion order and declares no uniqueness, so two lines of one
            // IdBooking may share a number.
            DsGlobal.Tables["BookingTransporteur"].Columns.Add("IdBookTransp", typeof(System.Int32));
            DsGlobal.Tables["BookingTransporteur"].Columns.Add("IdBooking", typeof(System.Int32));
            DsGlobal.Tables["BookingTransporteur"].Columns.Add("NumLigne", typeof(System.Int32));
            DsGlobal.Tables["BookingTransporteur"].Columns.Add("IdModeTransport", typeof(System.Int32));
            DsGlobal.Tables["BookingTransporteur"].Columns.Add("ModeTransport", typeof(System.String));
            DsGlobal.Tables["BookingTransporteur"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["BookingTransporteur"].Columns.Add("Transporteur", typeof(System.String));

            // BookingConteneur
            DsGlobal.Tables.Add("BookingConteneur");
            // The columns repeat most of Conteneur's, with IdBooking in front and a different
            // middle order. NumConteneur sits at ordinal 10 here but at 13 in Conteneur. Rows
            // cannot be moved between the two by position, and copying value by value through
            // column names is what lines them up.
            DsGlobal.Tables["BookingConteneur"].Columns.Add("IdBooking", typeof(System.Int32));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("IdConteneur", typeof(System.Int32));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("IdTypeConteneur", typeof(System.Int32));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("TypeConteneur", typeof(System.String));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("IdTypeMarchandise", typeof(System.Int32));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("TypeMarchandise", typeof(System.String));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("IdGenreConteneur", typeof(System.Int32));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("GenreConteneur", typeof(System.String));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("Article", typeof(System.String));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("NumConteneur", typeof(System.String));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("NumBooking", typeof(System.String));
            // NumPlomb, NumScelle1 and NumScelle2 are three independent strings. Nothing checks
            // them for duplicates within a row or across rows.
            DsGlobal.Tables["BookingConteneur"].Columns.Add("NumPlomb", typeof(System.String));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("NumScelle1", typeof(System.String));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("NumScelle2", typeof(System.String));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("IdCodeDouanier", typeof(System.Int32));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("CodeDouanier", typeof(System.String));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("Commentaire", typeof(System.String));
            // DateEmpotage is the only DateTime in this table and starts as DBNull on a new row.
            DsGlobal.Tables["BookingConteneur"].Columns.Add("DateEmpotage", typeof(System.DateTime));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("Client", typeof(System.String));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("IdTiersPayant", typeof(System.Int32));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("TiersPayant", typeof(System.String));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("IdRevendeur", typeof(System.Int32));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("Revendeur", typeof(System.String));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("IdChauffeur", typeof(System.Int32));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("Chauffeur", typeof(System.String));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("Transporteur", typeof(System.String));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("IdVehicule", typeof(System.Int32));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("Immatriculation", typeof(System.String));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("IdUtilisateur", typeof(System.Int32));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("Utilisateur", typeof(System.String));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("IdFacture", typeof(System.Int32));
            // Facture is a Boolean flag stored separately from IdFacture and NumFacture. Nothing
            // ties the flag to the presence of an invoice id, so the three must be set together by
            // the code that writes them.
            DsGlobal.Tables["BookingConteneur"].Columns.Add("Facture", typeof(System.Boolean));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("NumFacture", typeof(System.String));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("Cloture", typeof(System.Boolean));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("Import", typeof(System.Boolean));
            // IdPesee, IdLivraisonIn and IdLivraisonOut are plain Int32 references, each accepting
            // DBNull on its own.
            DsGlobal.Tables["BookingConteneur"].Columns.Add("IdPesee", typeof(System.Int32));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("IdLivraisonIn", typeof(System.Int32));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("IdLivraisonOut", typeof(System.Int32));
            DsGlobal.Tables["BookingConteneur"].Columns.Add("Vente", typeof(System.Boolean));
            // MntVente is Decimal and independent of the Vente flag, so an amount can be present
            // while Vente is false.
            DsGlobal.Tables["BookingConteneur"].Columns.Add("MntVente", typeof(System.Decimal));

            // CategorieVehicule
            DsGlobal.Tables.Add("CategorieVehicule");
            // A two-column lookup of an Int32 id with its String label. Without a PrimaryKey,
            // duplicate ids are accepted, and finding a row needs Select or a loop rather than
            // Rows.Find.
            DsGlobal.Tables["CategorieVehicule"].Columns.Add("IdCategorieVehicule", typeof(System.Int32));
            DsGlobal.Tables["CategorieVehicule"].Columns.Add("Libelle", typeof(System.String));

            // Campagne
            DsGlobal.Tables.Add("Campagne");
            // Campagne and CampagneEnCours get the same nine columns with the same types in the
            // same order. A row's ItemArray from one can be passed unchanged to the other's
            // Rows.Add.
            DsGlobal.Tables["Campagne"].Columns.Add("IdCampagne", typeof(System.Int32));
            DsGlobal.Tables["Campagne"].Columns.Add("DateDebut", typeof(System.DateTime));
            // DateFin has no constraint against DateDebut. A campaign whose end precedes its start
            // is stored, and a DBNull DateFin is accepted.
            DsGlobal.Tables["Campagne"].Columns.Add("DateFin", typeof(System.DateTime));
            DsGlobal.Tables["Campagne"].Columns.Add("IdChaineProd", typeof(System.Int32));
            DsGlobal.Tables["Campagne"].Columns.Add("ChaineProduction", typeof(System.String));
            DsGlobal.Tables["Campagne"].Columns.Add("IdUtilisateur", typeof(System.Int32));
            DsGlobal.Tables["Campagne"].Columns.Add("Utilisateur", typeof(System.String));
            DsGlobal.Tables["Campagne"].Columns.Add("Commentaire", typeof(System.String));
            // Consigne and Commentaire are separate free-text columns with no length limit set.
            DsGlobal.Tables["Campagne"].Columns.Add("Consigne", typeof(System.String));

            // CampagneHeureMachine
            DsGlobal.Tables.Add("CampagneHeureMachine");
            // Each row spans DateDebut to DateFin for one machine in one campaign. A duration
            // computed as DateFin minus DateDebut yields a TimeSpan, and that subtraction fails on
            // rows where either value is DBNull.
            DsGlobal.Tables["CampagneHeureMachine"].Columns.Add("IdCampagne", typeof(System.Int32));
            DsGlobal.Tables["CampagneHeureMachine"].Columns.Add("IdMachine", typeof(System.Int32));
            DsGlobal.Tables["CampagneHeureMachine"].Columns.Add("Machine", typeof(System.String));
            DsGlobal.Tables["CampagneHeureMachine"].Columns.Add("DateDebut", typeof(System.DateTime));
            DsGlobal.Tables["CampagneHeureMachine"].Columns.Add("DateFin", typeof(System.DateTime));


            // CampagneBigBag
            DsGlobal.Tables.Add("CampagneBigBag");
            // A pure link table of two Int32 ids. With no key, the same pair can be inserted more
            // than once, which would count one bag twice for a campaign.
            DsGlobal.Tables["CampagneBigBag"].Columns.Add("IdCampagne", typeof(System.Int32));
            DsGlobal.Tables["CampagneBigBag"].Columns.Add("IdBigBag", typeof(System.Int32));

            // CampagneEnCours
            DsGlobal.Tables.Add("CampagneEnCours");
            // CampagneEnCours shares Campagne's schema exactly, so any column added to one must
            // also be added to the other to keep ItemArray copies aligned.
            DsGlobal.Tables["CampagneEnCours"].Columns.Add("IdCampagne", typeof(System.Int32));
            DsGlobal.Tables["CampagneEnCours"].Columns.Add("DateDebut", typeof(System.DateTime));
            DsGlobal.Tables["CampagneEnCours"].Columns.Add("DateFin", typeof(System.DateTime));
            DsGlobal.Tables["CampagneEnCours"].Columns.Add("IdChaineProd", typeof(System.Int32));
            DsGlobal.Tables["CampagneEnCours"].Columns.Add("ChaineProduction", typeof(System.String));
            DsGlobal.Tables["CampagneEnCours"].Columns.Add("IdUtilisateur", typeof(System.Int32));
            DsGlobal.Tables["CampagneEnCours"].Columns.Add("Utilisateur", typeof(System.String));
            DsGlobal.Tables["CampagneEnCours"].Columns.Add("Commentaire", typeof(System.String));
            DsGlobal.Tables["CampagneEnCours"].Columns.Add("Consigne", typeof(System.String));

            // Chauffeur
            DsGlobal.Tables.Add("Chauffeur");
            // This table follows the person layout used by Personne, Client, Contact and
            // Utilisateur: IdPersonne, IdTitre, IdFormeJurid, PersPhysique, Nom, Prenom, a display
            // column named after the table, Siren, Siret and NAF. It adds IdTransporteur and
            // Transporteur.
            DsGlobal.Tables["Chauffeur"].Columns.Add("IdChauffeur", typeof(System.Int32));
            DsGlobal.Tables["Chauffeur"].Columns.Add("IdPersonne", typeof(System.Int32));
            DsGlobal.Tables["Chauffeur"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["Chauffeur"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["Chauffeur"].Columns.Add("Transporteur", typeof(System.String));
            DsGlobal.Tables["Chauffeur"].Columns.Add("IdTitre", typeof(System.Int32));
            DsGlobal.Tables["Chauffeur"].Columns.Add("IdFormeJurid", typeof(System.Int32));
            // PersPhysique is Int32 in every person-style table here, not Boolean. Filters on it
            // must use a number.
            DsGlobal.Tables["Chauffeur"].Columns.Add("PersPhysique", typeof(System.Int32));
            DsGlobal.Tables["Chauffeur"].Columns.Add("Nom", typeof(System.String));
            DsGlobal.Tables["Chauffeur"].Columns.Add("Prenom", typeof(System.String));
            // The Chauffeur column has the same name as its table. row["Chauffeur"] refers to the
            // column, while the table is reached through DsGlobal.Tables["Chauffeur"], so the two
            // do not collide.
            DsGlobal.Tables["Chauffeur"].Columns.Add("Chauffeur", typeof(System.String));
            // Siren, Siret and NAF are Strings. Their digits, leading zeros and spacing are kept
            // as typed, and no length check applies.
            DsGlobal.Tables["Chauffeur"].Columns.Add("Siren", typeof(System.String));
            DsGlobal.Tables["Chauffeur"].Columns.Add("Siret", typeof(System.String));
            DsGlobal.Tables["Chauffeur"].Columns.Add("NAF", typeof(System.String));
            DsGlobal.Tables["Chauffeur"].Columns.Add("Actif", typeof(System.Boolean));

            // ChiffreAffaire
            DsGlobal.Tables.Add("ChiffreAffaire");
            // Debit, Credit, MntHT, MntTVA and MntTTC are Decimal. Aggregates such as
            // DataTable.Compute("Sum(MntHT)", "") skip DBNull: rows holding 10.00, DBNull and 5.50
            // give 15.50, and a column of only DBNull gives DBNull.
            DsGlobal.Tables["ChiffreAffaire"].Columns.Add("IdOperation", typeof(System.Int32));
            DsGlobal.Tables["ChiffreAffaire"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["ChiffreAffaire"].Columns.Add("Client", typeof(System.String));
            DsGlobal.Tables["ChiffreAffaire"].Columns.Add("NumPiece", typeof(System.String));
            DsGlobal.Tables["ChiffreAffaire"].Columns.Add("Debit", typeof(System.Decimal));
            DsGlobal.Tables["ChiffreAffaire"].Columns.Add("Credit", typeof(System.Decimal));
            // MntHT, MntTVA and MntTTC are stored side by side with no Expression. A row with
            // MntHT 100.00 and MntTVA 20.00 keeps whatever MntTTC it is given rather than 120.00.
            DsGlobal.Tables["ChiffreAffaire"].Columns.Add("MntHT", typeof(System.Decimal));
            DsGlobal.Tables["ChiffreAffaire"].Columns.Add("MntTVA", typeof(System.Decimal));
            DsGlobal.Tables["ChiffreAffaire"].Columns.Add("MntTTC", typeof(System.Decimal));
            // DateOp and DateEch are independent DateTime values with no ordering rule.
            DsGlobal.Tables["ChiffreAffaire"].Columns.Add("DateOp", typeof(System.DateTime));
            DsGlobal.Tables["ChiffreAffaire"].Columns.Add("DateEch", typeof(System.DateTime));
            // IdTypeEcriture and TypeEcriture pair an id with the label text of
            // TypeEcriture.Libelle. The label here is a copy, not linked to the source table.
            DsGlobal.Tables["ChiffreAffaire"].Columns.Add("IdTypeEcriture", typeof(System.Int32));
            DsGlobal.Tables["ChiffreAffaire"].Columns.Add("TypeEcriture", typeof(System.String));

            // ChaineProduction
            DsGlobal.Tables.Add("ChaineProduction");
            // Reference table of production chains. IdChaineProd is Int32 here, but
            // SiloChaineProduction declares its IdChaineProd without a type, so there it is a
            // String.
            DsGlobal.Tables["ChaineProduction"].Columns.Add("IdChaineProd", typeof(System.Int32));
            DsGlobal.Tables["ChaineProduction"].Columns.Add("Libelle", typeof(System.String));

            // ChaineProductionFonction
            DsGlobal.Tables.Add("ChaineProductionFonction");
            // A link between a chain and a function, each carrying its text. With no key,
            // duplicates of the same pair are accepted.
            DsGlobal.Tables["ChaineProductionFonction"].Columns.Add("IdChaineProd", typeof(System.Int32));
            DsGlobal.Tables["ChaineProductionFonction"].Columns.Add("ChaineProd", typeof(System.String));
            DsGlobal.Tables["ChaineProductionFonction"].Columns.Add("IdFonction", typeof(System.Int32));
            DsGlobal.Tables["ChaineProductionFonction"].Columns.Add("Fonction", typeof(System.String));

            // Contact
            DsGlobal.Tables.Add("Contact");
            // The person layout again, adding the titre text, SendBC and Commentaire. The Contact
            // column shares the table's name, and row["Contact"] reads that column.
            DsGlobal.Tables["Contact"].Columns.Add("IdPersContact", typeof(System.Int32));
            DsGlobal.Tables["Contact"].Columns.Add("IdPersonne", typeof(System.Int32));
            DsGlobal.Tables["Contact"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["Contact"].Columns.Add("IdTitre", typeof(System.Int32));
            DsGlobal.Tables["Contact"].Columns.Add("Titre", typeof(System.String));
            DsGlobal.Tables["Contact"].Columns.Add("IdFormeJurid", typeof(System.Int32));
            DsGlobal.Tables["Contact"].Columns.Add("PersPhysique", typeof(System.Int32));
            DsGlobal.Tables["Contact"].Columns.Add("Nom", typeof(System.String));
            DsGlobal.Tables["Contact"].Columns.Add("Prenom", typeof(System.String));
            DsGlobal.Tables["Contact"].Columns.Add("Contact", typeof(System.String));
            DsGlobal.Tables["Contact"].Columns.Add("Siren", typeof(System.String));
            DsGlobal.Tables["Contact"].Columns.Add("Siret", typeof(System.String));
            DsGlobal.Tables["Contact"].Columns.Add("NAF", typeof(System.String));
            DsGlobal.Tables["Contact"].Columns.Add("Actif", typeof(System.Boolean));
            // SendBC is a Boolean and DBNull until set, so a filter "SendBC = true" includes only
            // rows where it was explicitly set true.
            DsGlobal.Tables["Contact"].Columns.Add("SendBC", typeof(System.Boolean));
            DsGlobal.Tables["Contact"].Columns.Add("Commentaire", typeof(System.String));

            // Circuit
            DsGlobal.Tables.Add("Circuit");
            // Id plus label reference table. Livraison and Pesee carry IdCircuit with a Circuit
            // text copy, both Int32 and String as here.
            DsGlobal.Tables["Circuit"].Columns.Add("IdCircuit", typeof(System.Int32));
            DsGlobal.Tables["Circuit"].Columns.Add("Libelle", typeof(System.String));

            // CodeAction
            DsGlobal.Tables.Add("CodeAction");
            // Code and Libelle are separate strings. HistoriqueOrdreTransport stores CodeAction as
            // text next to IdCodeAction, so a history row keeps the code as copied at the time.
            DsGlobal.Tables["CodeAction"].Columns.Add("IdCodeAction", typeof(System.Int32));
            DsGlobal.Tables["CodeAction"].Columns.Add("Code", typeof(System.String));
            DsGlobal.Tables["CodeAction"].Columns.Add("Libelle", typeof(System.String));

            // Client
            DsGlobal.Tables.Add("Client");
            // Client holds the person layout plus billing, accounting, extranet and document
            // settings. With more than forty columns, an ItemArray for this table has to list
            // every value in this exact order.
            DsGlobal.Tables["Client"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["Client"].Columns.Add("IdPersonne", typeof(System.Int32));
            DsGlobal.Tables["Client"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["Client"].Columns.Add("IdTitre", typeof(System.Int32));
            DsGlobal.Tables["Client"].Columns.Add("IdFormeJurid", typeof(System.Int32));
            DsGlobal.Tables["Client"].Columns.Add("PersPhysique", typeof(System.Int32));
            DsGlobal.Tables["Client"].Columns.Add("Nom", typeof(System.String));
            DsGlobal.Tables["Client"].Columns.Add("Prenom", typeof(System.String));
            DsGlobal.Tables["Client"].Columns.Add("Client", typeof(System.String));
            DsGlobal.Tables["Client"].Columns.Add("Siren", typeof(System.String));
            DsGlobal.Tables["Client"].Columns.Add("Siret", typeof(System.String));
            DsGlobal.Tables["Client"].Columns.Add("NAF", typeof(System.String));
            DsGlobal.Tables["Client"].Columns.Add("RCS", typeof(System.String));
            // Photo is typed Byte[], so the row holds the binary content itself, or DBNull when no
            // image is stored.
            DsGlobal.Tables["Client"].Columns.Add("Photo", typeof(System.Byte[]));
            DsGlobal.Tables["Client"].Columns.Add("SiteWeb", typeof(System.String));
            // Capital is Decimal with no range check, so zero and negative amounts are accepted.
            DsGlobal.Tables["Client"].Columns.Add("Capital", typeof(System.Decimal));
            // NumCptTier and NumComptable are text, so account numbers keep leading zeros and any
            // letters.
            DsGlobal.Tables["Client"].Columns.Add("NumCptTier", typeof(System.String));
            DsGlobal.Tables["Client"].Columns.Add("IdCompteComptable", typeof(System.Int32));
            DsGlobal.Tables["Client"].Columns.Add("NumComptable", typeof(System.String));
            // IdModeReglement is followed by three Int32 columns, NbJour, FinDeMois and Le. All
            // accept any integer and DBNull, since no range is set.
            DsGlobal.Tables["Client"].Columns.Add("IdModeReglement", typeof(System.Int32));
            DsGlobal.Tables["Client"].Columns.Add("NbJour", typeof(System.Int32));
            DsGlobal.Tables["Client"].Columns.Add("FinDeMois", typeof(System.Int32));
            DsGlobal.Tables["Client"].Columns.Add("Le", typeof(System.Int32));
            DsGlobal.Tables["Client"].Columns.Add("Actif", typeof(System.Boolean));
            // IdSage is a String while IdGIP is an Int32. The two external identifiers follow
            // different types, and Composition, Produit and Transporteur repeat this pairing.
            DsGlobal.Tables["Client"].Columns.Add("IdSage", typeof(System.String));
            DsGlobal.Tables["Client"].Columns.Add("IdGIP", typeof(System.Int32));
            // TiersPayant and Revendeur are Boolean in this table, next to IdTiersPayant with
            // NomTiersPayant and IdRevendeur with NomRevendeur. In BonCommande, Livraison and
            // Pesee, columns named TiersPayant and Revendeur hold String names. Code reading
            // row["TiersPayant"] must know which table the row comes from.
            DsGlobal.Tables["Client"].Columns.Add("TiersPayant", typeof(System.Boolean));
            DsGlobal.Tables["Client"].Columns.Add("IdTiersPayant", typeof(System.Int32));
            DsGlobal.Tables["Client"].Columns.Add("NomTiersPayant", typeof(System.String));
            DsGlobal.Tables["Client"].Columns.Add("Revendeur", typeof(System.Boolean));
            DsGlobal.Tables["Client"].Columns.Add("IdRevendeur", typeof(System.Int32));
            DsGlobal.Tables["Client"].Columns.Add("NomRevendeur", typeof(System.String));
            // ClientComptant is one more independent Boolean flag that starts as DBNull on a new
            // row.
            DsGlobal.Tables["Client"].Columns.Add("ClientComptant", typeof(System.Boolean));
            DsGlobal.Tables["Client"].Columns.Add("CodeID", typeof(System.String));
            // LoginExtranet, PwdExtranet and ActifExtranet are plain columns with no uniqueness
            // rule, so two clients can hold the same LoginExtranet.
            DsGlobal.Tables["Client"].Columns.Add("LoginExtranet", typeof(System.String));
            DsGlobal.Tables["Client"].Columns.Add("PwdExtranet", typeof(System.String));
            DsGlobal.Tables["Client"].Columns.Add("ActifExtranet", typeof(System.Boolean));
            // IdModeleBSD is paired with ModeleBSD, and IdTypeBSD is paired with a column named
            // Libelle rather than TypeBSD. Copying by name from TypeBSD.Libelle lands in this
            // Libelle.
            DsGlobal.Tables["Client"].Columns.Add("IdModeleBSD", typeof(System.Int32));
            DsGlobal.Tables["Client"].Columns.Add("ModeleBSD", typeof(System.String));
            DsGlobal.Tables["Client"].Columns.Add("IdTypeBSD", typeof(System.Int32));
            DsGlobal.Tables["Client"].Columns.Add("Libelle", typeof(System.String));
            // EcoOrganisme and Transitaire are Boolean here, while Booking and others use the same
            // names for String party names.
            DsGlobal.Tables["Client"].Columns.Add("EcoOrganisme", typeof(System.Boolean));
            DsGlobal.Tables["Client"].Columns.Add("Transitaire", typeof(System.Boolean));
            DsGlobal.Tables["Client"].Columns.Add("IdComposition", typeof(System.Int32));

            // ClientPieceCivile
            DsGlobal.Tables.Add("ClientPieceCivile");
            // Same columns as PieceCivile, with IdClient inserted at ordinal 1. A PieceCivile row
            // copied here by position would shift every value after IdPieceCiv.
            DsGlobal.Tables["ClientPieceCivile"].Columns.Add("IdPieceCiv", typeof(System.Int32));
            DsGlobal.Tables["ClientPieceCivile"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["ClientPieceCivile"].Columns.Add("IdTypePieceCiv", typeof(System.Int32));
            DsGlobal.Tables["ClientPieceCivile"].Columns.Add("TypePieceCivile", typeof(System.String));
            DsGlobal.Tables["ClientPieceCivile"].Columns.Add("Numero", typeof(System.String));
            // DateDelivrance is a DateTime, while LieuDelivrance and Note1 to Note3 are free
            // Strings.
            DsGlobal.Tables["ClientPieceCivile"].Columns.Add("DateDelivrance", typeof(System.DateTime));
            DsGlobal.Tables["ClientPieceCivile"].Columns.Add("LieuDelivrance", typeof(System.String));
            DsGlobal.Tables["ClientPieceCivile"].Columns.Add("Note1", typeof(System.String));
            DsGlobal.Tables["ClientPieceCivile"].Columns.Add("Note2", typeof(System.String));
            DsGlobal.Tables["ClientPieceCivile"].Columns.Add("Note3", typeof(System.String));

            // CentreTraitement
            DsGlobal.Tables.Add("CentreTraitement");
            // Depart and Arrive are independent Booleans. Both can be true, both false, or DBNull,
            // since nothing makes them exclusive.
            DsGlobal.Tables["CentreTraitement"].Columns.Add("IdCentreTraitement", typeof(System.Int32));
            DsGlobal.Tables["CentreTraitement"].Columns.Add("CodeID", typeof(System.String));
            DsGlobal.Tables["CentreTraitement"].Columns.Add("Depart", typeof(System.Boolean));
            DsGlobal.Tables["CentreTraitement"].Columns.Add("Arrive", typeof(System.Boolean));
            DsGlobal.Tables["CentreTraitement"].Columns.Add("IdPersonne", typeof(System.Int32));
            DsGlobal.Tables["CentreTraitement"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["CentreTraitement"].Columns.Add("IdTitre", typeof(System.Int32));
            DsGlobal.Tables["CentreTraitement"].Columns.Add("IdFormeJurid", typeof(System.Int32));
            DsGlobal.Tables["CentreTraitement"].Columns.Add("PersPhysique", typeof(System.Int32));
            DsGlobal.Tables["CentreTraitement"].Columns.Add("Nom", typeof(System.String));
            DsGlobal.Tables["CentreTraitement"].Columns.Add("Prenom", typeof(System.String));
            // CentreTraitement is the display column named after the table. The other person
            // columns follow Personne's layout.
            DsGlobal.Tables["CentreTraitement"].Columns.Add("CentreTraitement", typeof(System.String));
            DsGlobal.Tables["CentreTraitement"].Columns.Add("Siren", typeof(System.String));
            DsGlobal.Tables["CentreTraitement"].Columns.Add("Siret", typeof(System.String));
            DsGlobal.Tables["CentreTraitement"].Columns.Add("NAF", typeof(System.String));
            DsGlobal.Tables["CentreTraitement"].Columns.Add("RCS", typeof(System.String));
            DsGlobal.Tables["CentreTraitement"].Columns.Add("SiteWeb", typeof(System.String));
            DsGlobal.Tables["CentreTraitement"].Columns.Add("Capital", typeof(System.Decimal));
            DsGlobal.Tables["CentreTraitement"].Columns.Add("Actif", typeof(System.Boolean));
            // Interne is one more independent Boolean flag, closing the table at ordinal 19.
            DsGlobal.Tables["CentreTraitement"].Columns.Add("Interne", typeof(System.Boolean));

            // ClientTransporteur
            DsGlobal.Tables.Add("ClientTransporteur");
            // Each row links a client to a transporter and also carries IdTiersPayant and
            // IdRevendeur. No key is set, so one client can be listed with the same transporter
            // more than once.
            DsGlobal.Tables["ClientTransporteur"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["ClientTransporteur"].Columns.Add("Client", typeof(System.String));
            DsGlobal.Tables["ClientTransporteur"].Columns.Add("IdTiersPayant", typeof(System.Int32));
            DsGlobal.Tables["ClientTransporteur"].Columns.Add("IdRevendeur", typeof(System.Int32));
            DsGlobal.Tables["ClientTransporteur"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["ClientTransporteur"].Columns.Add("Transporteur", typeof(System.String));

            // ClientComposition
            DsGlobal.Tables.Add("ClientComposition");
            // Each row pairs a client with a composition and carries the TypePesee and SensPesee
            // ids and texts. With no key, the schema does not stop two rows for the same IdClient
            // and IdComposition.
            DsGlobal.Tables["ClientComposition"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["ClientComposition"].Columns.Add("Client", typeof(System.String));
            DsGlobal.Tables["ClientComposition"].Columns.Add("IdComposition", typeof(System.Int32));
            DsGlobal.Tables["ClientComposition"].Columns.Add("Composition", typeof(System.String));
            DsGlobal.Tables["ClientComposition"].Columns.Add("IdTypePesee", typeof(System.Int32));
            DsGlobal.Tables["ClientComposition"].Columns.Add("TypePesee", typeof(System.String));
            DsGlobal.Tables["ClientComposition"].Columns.Add("IdSensPesee", typeof(System.Int32));
            DsGlobal.Tables["ClientComposition"].Columns.Add("SensPesee", typeof(System.String));

            // CodeDouanier
            DsGlobal.Tables.Add("CodeDouanier");
            // Reference table of an Int32 id, a label and a comment. BookingConteneur and
            // Conteneur copy its label into their own CodeDouanier column.
            DsGlobal.Tables["CodeDouanier"].Columns.Add("IdCodeDouanier", typeof(System.Int32));
            DsGlobal.Tables["CodeDouanier"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["CodeDouanier"].Columns.Add("Commentaire", typeof(System.String));

            // CodePostal
            DsGlobal.Tables.Add("CodePostal");
            // CodePostal is a String, so a code such as "01000" keeps its leading zero, which an
            // Int32 would reduce to 1000.
            DsGlobal.Tables["CodePostal"].Columns.Add("IdCodePostal", typeof(System.Int32));
            DsGlobal.Tables["CodePostal"].Columns.Add("CodePostal", typeof(System.String));
            DsGlobal.Tables["CodePostal"].Columns.Add("InfoSup", typeof(System.String));
            // Cedex is a Boolean beside the code. The same code text can appear on several rows
            // with different IdVille, because nothing makes CodePostal unique.
            DsGlobal.Tables["CodePostal"].Columns.Add("Cedex", typeof(System.Boolean));
            DsGlobal.Tables["CodePostal"].Columns.Add("IdVille", typeof(System.Int32));
            DsGlobal.Tables["CodePostal"].Columns.Add("NomVille", typeof(System.String));
            DsGlobal.Tables["CodePostal"].Columns.Add("Ville", typeof(System.String));
            // IdDepartement is paired with CodeDep and NomDep, and IdPays stands alone without a
            // country name in this table.
            DsGlobal.Tables["CodePostal"].Columns.Add("IdDepartement", typeof(System.Int32));
            DsGlobal.Tables["CodePostal"].Columns.Add("CodeDep", typeof(System.String));
            DsGlobal.Tables["CodePostal"].Columns.Add("NomDep", typeof(System.String));
            DsGlobal.Tables["CodePostal"].Columns.Add("IdPays", typeof(System.Int32));

            // CodeTraitementDEEE
            DsGlobal.Tables.Add("CodeTraitementDEEE");
            // IdCodeTraitDEEE is Int32 in this reference table. BonCommande and
            // BonCommandeOrdreTransport store their IdCodeTraitDEEE1 and IdCodeTraitDEEE2 as
            // String.
            DsGlobal.Tables["CodeTraitementDEEE"].Columns.Add("IdCodeTraitDEEE", typeof(System.Int32));
            DsGlobal.Tables["CodeTraitementDEEE"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["CodeTraitementDEEE"].Columns.Add("Commentaire", typeof(System.String));

            // Composition
            DsGlobal.Tables.Add("Composition");
            // A composition carries the same IdGIP Int32 and IdSage String pair as Client, plus
            // Actif and two timestamps.
            DsGlobal.Tables["Composition"].Columns.Add("IdComposition", typeof(System.Int32));
            DsGlobal.Tables["Composition"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["Composition"].Columns.Add("Code", typeof(System.String));
            DsGlobal.Tables["Composition"].Columns.Add("Nom", typeof(System.String));
            DsGlobal.Tables["Composition"].Columns.Add("Commentaire", typeof(System.String));
            DsGlobal.Tables["Composition"].Columns.Add("IdGIP", typeof(System.Int32));
            DsGlobal.Tables["Composition"].Columns.Add("IdSage", typeof(System.String));
            DsGlobal.Tables["Composition"].Columns.Add("Actif", typeof(System.Boolean));
            // DateSaisie and DateModif are independent. Nothing stamps them automatically: a new
            // row holds DBNull in both until code sets them.
            DsGlobal.Tables["Composition"].Columns.Add("DateSaisie", typeof(System.DateTime));
            DsGlobal.Tables["Composition"].Columns.Add("DateModif", typeof(System.DateTime));

            // Conteneur
            DsGlobal.Tables.Add("Conteneur");
            // Conteneur is the base layout for BookingConteneur. IdEtatConteneur and EtatConteneur
            // sit at ordinals 9 and 10, which BookingConteneur lacks, and that is one reason their
            // ordinals diverge.
            DsGlobal.Tables["Conteneur"].Columns.Add("IdConteneur", typeof(System.Int32));
            DsGlobal.Tables["Conteneur"].Columns.Add("IdTypeConteneur", typeof(System.Int32));
            DsGlobal.Tables["Conteneur"].Columns.Add("TypeConteneur", typeof(System.String));
            DsGlobal.Tables["Conteneur"].Columns.Add("IdTypeMarchandise", typeof(System.Int32));
            DsGlobal.Tables["Conteneur"].Columns.Add("TypeMarchandise", typeof(System.String));
            DsGlobal.Tables["Conteneur"].Columns.Add("IdGenreConteneur", typeof(System.Int32));
            DsGlobal.Tables["Conteneur"].Columns.Add("GenreConteneur", typeof(System.String));
            DsGlobal.Tables["Conteneur"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["Conteneur"].Columns.Add("Article", typeof(System.String));
            DsGlobal.Tables["Conteneur"].Columns.Add("IdEtatConteneur", typeof(System.Int32));
            DsGlobal.Tables["Conteneur"].Columns.Add("EtatConteneur", typeof(System.String));
            DsGlobal.Tables["Conteneur"].Columns.Add("IdCodeDouanier", typeof(System.Int32));
            DsGlobal.Tables["Conteneur"].Columns.Add("CodeDouanier", typeof(System.String));
            // NumConteneur and NumBooking are text. NumBooking here is a copy of a booking number,
            // not a link, so it is not updated if the Booking row changes.
            DsGlobal.Tables["Conteneur"].Columns.Add("NumConteneur", typeof(System.String));
            DsGlobal.Tables["Conteneur"].Columns.Add("NumBooking", typeof(System.String));
            DsGlobal.Tables["Conteneur"].Columns.Add("NumPlomb", typeof(System.String));
            DsGlobal.Tables["Conteneur"].Columns.Add("NumScelle1", typeof(System.String));
            DsGlobal.Tables["Conteneur"].Columns.Add("NumScelle2", typeof(System.String));
            DsGlobal.Tables["Conteneur"].Columns.Add("Commentaire", typeof(System.String));
            DsGlobal.Tables["Conteneur"].Columns.Add("DateEmpotage", typeof(System.DateTime));
            DsGlobal.Tables["Conteneur"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["Conteneur"].Columns.Add("Client", typeof(System.String));
            DsGlobal.Tables["Conteneur"].Columns.Add("IdTiersPayant", typeof(System.Int32));
            DsGlobal.Tables["Conteneur"].Columns.Add("TiersPayant", typeof(System.String));
            DsGlobal.Tables["Conteneur"].Columns.Add("IdRevendeur", typeof(System.Int32));
            DsGlobal.Tables["Conteneur"].Columns.Add("Revendeur", typeof(System.String));
            DsGlobal.Tables["Conteneur"].Columns.Add("IdChauffeur", typeof(System.Int32));
            DsGlobal.Tables["Conteneur"].Columns.Add("Chauffeur", typeof(System.String));
            DsGlobal.Tables["Conteneur"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["Conteneur"].Columns.Add("Transporteur", typeof(System.String));
            DsGlobal.Tables["Conteneur"].Columns.Add("IdVehicule", typeof(System.Int32));
            DsGlobal.Tables["Conteneur"].Columns.Add("Immatriculation", typeof(System.String));
            DsGlobal.Tables["Conteneur"].Columns.Add("IdUtilisateur", typeof(System.Int32));
            DsGlobal.Tables["Conteneur"].Columns.Add("Utilisateur", typeof(System.String));
            // IdFacture, Facture and NumFacture describe the invoice state in three unlinked
            // columns, so each must be written for the others to agree.
            DsGlobal.Tables["Conteneur"].Columns.Add("IdFacture", typeof(System.Int32));
            DsGlobal.Tables["Conteneur"].Columns.Add("Facture", typeof(System.Boolean));
            DsGlobal.Tables["Conteneur"].Columns.Add("NumFacture", typeof(System.String));
            DsGlobal.Tables["Conteneur"].Columns.Add("Cloture", typeof(System.Boolean));
            DsGlobal.Tables["Conteneur"].Columns.Add("Import", typeof(System.Boolean));
            // IdPesee, IdLivraisonIn and IdLivraisonOut are independent references that accept
            // DBNull.
            DsGlobal.Tables["Conteneur"].Columns.Add("IdPesee", typeof(System.Int32));
            DsGlobal.Tables["Conteneur"].Columns.Add("IdLivraisonIn", typeof(System.Int32));
            DsGlobal.Tables["Conteneur"].Columns.Add("IdLivraisonOut", typeof(System.Int32));
            // Vente and MntVente close the table. They are the Boolean and Decimal pair also found
            // at the end of BookingConteneur.
            DsGlobal.Tables["Conteneur"].Columns.Add("Vente", typeof(System.Boolean));
            DsGlobal.Tables["Conteneur"].Columns.Add("MntVente", typeof(System.Decimal));

            // ConteneurArticle
            DsGlobal.Tables.Add("ConteneurArticle");
            // Tonnage and Pourcentage are free Decimal values. Nothing checks that the Pourcentage
            // values of one IdConteneur add up to a given total, or that Tonnage agrees with them.
            DsGlobal.Tables["ConteneurArticle"].Columns.Add("IdConteneur", typeof(System.Int32));
            DsGlobal.Tables["ConteneurArticle"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["ConteneurArticle"].Columns.Add("IdStock", typeof(System.Int32));
            DsGlobal.Tables["ConteneurArticle"].Columns.Add("Article", typeof(System.String));
            DsGlobal.Tables["ConteneurArticle"].Columns.Add("Tonnage", typeof(System.Decimal));
            DsGlobal.Tables["ConteneurArticle"].Columns.Add("Pourcentage", typeof(System.Decimal));

            // ConteneurProductionDetail
            DsGlobal.Tables.Add("ConteneurProductionDetail");
            // Same columns as ProductionDetail without IdQuart and Quart, and with IdConteneur in
            // front. A ProductionDetail row copied here by name leaves the Quart values behind.
            DsGlobal.Tables["ConteneurProductionDetail"].Columns.Add("IdConteneur", typeof(System.Int32));
            DsGlobal.Tables["ConteneurProductionDetail"].Columns.Add("IdProductionDetail", typeof(System.Int32));
            DsGlobal.Tables["ConteneurProductionDetail"].Columns.Add("IdProduction", typeof(System.Int32));
            DsGlobal.Tables["ConteneurProductionDetail"].Columns.Add("NumProduction", typeof(System.String));
            DsGlobal.Tables["ConteneurProductionDetail"].Columns.Add("DateDebut", typeof(System.DateTime));
            DsGlobal.Tables["ConteneurProductionDetail"].Columns.Add("NumProdDetail", typeof(System.String));
            DsGlobal.Tables["ConteneurProductionDetail"].Columns.Add("NumManuel", typeof(System.String));
            DsGlobal.Tables["ConteneurProductionDetail"].Columns.Add("NumScelle", typeof(System.String));
            // CodeBar is text, as in BigBag and ProductionDetail, so the same code compares equal
            // across these tables only when the characters match exactly.
            DsGlobal.Tables["ConteneurProductionDetail"].Columns.Add("CodeBar", typeof(System.String));
            // Quantite and Tonnage are independent Decimals with no Expression between them.
            DsGlobal.Tables["ConteneurProductionDetail"].Columns.Add("Quantite", typeof(System.Decimal));
            DsGlobal.Tables["ConteneurProductionDetail"].Columns.Add("Tonnage", typeof(System.Decimal));
            DsGlobal.Tables["ConteneurProductionDetail"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["ConteneurProductionDetail"].Columns.Add("Article", typeof(System.String));
            DsGlobal.Tables["ConteneurProductionDetail"].Columns.Add("IdTypeContenant", typeof(System.Int32));
            DsGlobal.Tables["ConteneurProductionDetail"].Columns.Add("TypeContenant", typeof(System.String));
            DsGlobal.Tables["ConteneurProductionDetail"].Columns.Add("IdChaineProd", typeof(System.Int32));
            DsGlobal.Tables["ConteneurProductionDetail"].Columns.Add("ChaineProduction", typeof(System.String));
            DsGlobal.Tables["ConteneurProductionDetail"].Columns.Add("IdStock", typeof(System.Int32));
            DsGlobal.Tables["ConteneurProductionDetail"].Columns.Add("Commentaire", typeof(System.String));

            // ConteneurOrdreTransport
            DsGlobal.Tables.Add("ConteneurOrdreTransport");
            // Holds OrdreTransport's columns from IdSociete through NumFacture, in the same order
            // and types, preceded by IdConteneur, IdOT and IdStock. OrdreTransport's IdUnite,
            // Unite and NumVoyage are not part of it.
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("IdConteneur", typeof(System.Int32));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("IdOT", typeof(System.Int32));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("IdStock", typeof(System.Int32));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("IdEtatOT", typeof(System.Int32));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("EtatOT", typeof(System.String));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("IdTypeBC", typeof(System.Int32));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("IdTypeContenant", typeof(System.Int32));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("TypeContenant", typeof(System.String));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("NumOT", typeof(System.String));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("Poids", typeof(System.Decimal));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("Quantite", typeof(System.Decimal));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("DateEnlevement", typeof(System.DateTime));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("Matiere", typeof(System.String));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("IdVehicule", typeof(System.Int32));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("Immatriculation", typeof(System.String));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("NumSerie", typeof(System.String));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("Epave", typeof(System.Boolean));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("CarteGrise", typeof(System.Boolean));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("DateLivraison", typeof(System.DateTime));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("IdLivraison", typeof(System.Int32));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("IdFacture", typeof(System.Int32));
            // Valide and Recalifie are Int32 here, as in OrdreTransport and Livraison, but Boolean
            // in VehiculeEnLivraison. A value moved across is converted, with true becoming 1 and
            // any non-zero value becoming true.
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("Valide", typeof(System.Int32));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("Recalifie", typeof(System.Int32));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("IdUtilisateur", typeof(System.Int32));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("Utilisateur", typeof(System.String));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("IdTiersPayant", typeof(System.Int32));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("TiersPayant", typeof(System.String));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("IdRevendeur", typeof(System.Int32));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("Revendeur", typeof(System.String));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("NumBonPeseeClient", typeof(System.String));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("IdEtatChargement", typeof(System.Int32));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("CodeEtatChargement", typeof(System.String));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("EtatChargement", typeof(System.String));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("IdPeseeEntree", typeof(System.Int32));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("IdPeseeSortie", typeof(System.Int32));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("Commentaire", typeof(System.String));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("Client", typeof(System.String));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("Transporteur", typeof(System.String));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("IdChauffeur", typeof(System.Int32));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("Chauffeur", typeof(System.String));
            // PoidsNet, PoidsBrut, PoidsEntree and PoidsSortie are stored values with no
            // Expression. A row with PoidsEntree 12500 and PoidsSortie 8200 keeps whatever
            // PoidsNet it is given rather than 4300.
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("PoidsNet", typeof(System.Decimal));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("PoidsBrut", typeof(System.Decimal));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("PoidsEntree", typeof(System.Decimal));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("PoidsSortie", typeof(System.Decimal));
            // SaisiePourcentage, Complete and Facture are Boolean flags that start as DBNull on a
            // new row.
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("SaisiePourcentage", typeof(System.Boolean));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("Complete", typeof(System.Boolean));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("Facture", typeof(System.Boolean));
            DsGlobal.Tables["ConteneurOrdreTransport"].Columns.Add("NumFacture", typeof(System.String));

            // Contenant
            DsGlobal.Tables.Add("Contenant");
            // Each container has an Int32 id, a company id, two identifying strings and a weight.
            // With no key, NumContenant and NumSerie can repeat across rows.
            DsGlobal.Tables["Contenant"].Columns.Add("IdContenant", typeof(System.Int32));
            DsGlobal.Tables["Contenant"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["Contenant"].Columns.Add("NumContenant", typeof(System.String));
            DsGlobal.Tables["Contenant"].Columns.Add("NumSerie", typeof(System.String));
            DsGlobal.Tables["Contenant"].Columns.Add("Commentaire", typeof(System.String));
            DsGlobal.Tables["Contenant"].Columns.Add("Poids", typeof(System.Decimal));
            // DateBonCommande and DateEnlevement are DateTime columns on the container itself,
            // independent of those in BonCommande.
            DsGlobal.Tables["Contenant"].Columns.Add("DateBonCommande", typeof(System.DateTime));
            DsGlobal.Tables["Contenant"].Columns.Add("DateEnlevement", typeof(System.DateTime));
            DsGlobal.Tables["Contenant"].Columns.Add("IdTypeContenant", typeof(System.Int32));
            DsGlobal.Tables["Contenant"].Columns.Add("TypeContenant", typeof(System.String));
            // Actif and Interne are independent Booleans. TransporteurContenant lists containers
            // per transporter in a table of its own.
            DsGlobal.Tables["Contenant"].Columns.Add("Actif", typeof(System.Boolean));
            DsGlobal.Tables["Contenant"].Columns.Add("Interne", typeof(System.Boolean));

            // CompteAnalytique
            DsGlobal.Tables.Add("CompteAnalytique");
            // Section1, Section2 and Section3 are Strings. Each part is kept as typed, and nothing
            // joins them into the CodeAnalytique text that Article and Tarif carry.
            DsGlobal.Tables["CompteAnalytique"].Columns.Add("IdCompteAnalytique", typeof(System.Int32));
            DsGlobal.Tables["CompteAnalytique"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["CompteAnalytique"].Columns.Add("Section1", typeof(System.String));
            DsGlobal.Tables["CompteAnalytique"].Columns.Add("Section2", typeof(System.String));
            DsGlobal.Tables["CompteAnalytique"].Columns.Add("Section3", typeof(System.String));
            DsGlobal.Tables["CompteAnalytique"].Columns.Add("Commentaire", typeof(System.String));
            DsGlobal.Tables["CompteAnalytique"].Columns.Add("Info", typeof(System.String));

            // CompteComptable
            DsGlobal.Tables.Add("CompteComptable");
            // NumComptable is text. It keeps leading zeros and can be copied unchanged into
            // Article, Client, Tarif, TVA and TypeReglement, which use the same String column
            // name.
            DsGlobal.Tables["CompteComptable"].Columns.Add("IdCompteComptable", typeof(System.Int32));
            DsGlobal.Tables["CompteComptable"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["CompteComptable"].Columns.Add("NumComptable", typeof(System.String));
            DsGlobal.Tables["CompteComptable"].Columns.Add("Commentaire", typeof(System.String));
            DsGlobal.Tables["CompteComptable"].Columns.Add("Info", typeof(System.String));

            // ChpSage
            DsGlobal.Tables.Add("ChpSage");

            // Compteur
            DsGlobal.Tables.Add("Compteur");

            // Departement
            DsGlobal.Tables.Add("Departement");
            // ChpSage and Compteur, added just above, get no columns in this method. An empty
            // DataTable accepts no values until columns are added, and a DataAdapter.Fill with the
            // default MissingSchemaAction.Add would create them from the query.
            DsGlobal.Tables["Departement"].Columns.Add("IdDepartement", typeof(System.Int32));
            DsGlobal.Tables["Departement"].Columns.Add("IdPays", typeof(System.Int32));
            DsGlobal.Tables["Departement"].Columns.Add("CodeDep", typeof(System.String));
            DsGlobal.Tables["Departement"].Columns.Add("NomDep", typeof(System.String));

            // DemandeTransTraitement
            DsGlobal.Tables.Add("DemandeTransTraitement");
            // DateDemande, Matiere, CentreDepart, CentreArrive and CodeTransaction get no type, so
            // they are String columns. Sorting on DateDemande compares text, so "10" sorts before
            // "9".
            DsGlobal.Tables["DemandeTransTraitement"].Columns.Add("IdDemTransTraitement", typeof(System.Int32));
            DsGlobal.Tables["DemandeTransTraitement"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["DemandeTransTraitement"].Columns.Add("DateDemande");
            DsGlobal.Tables["DemandeTransTraitement"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["DemandeTransTraitement"].Columns.Add("Matiere");
            // IdCentreDepart and IdCentreArrive are Int32, each paired with an untyped text
            // column, so the ids are numbers and the names are Strings.
            DsGlobal.Tables["DemandeTransTraitement"].Columns.Add("IdCentreDepart", typeof(System.Int32));
            DsGlobal.Tables["DemandeTransTraitement"].Columns.Add("CentreDepart");
            DsGlobal.Tables["DemandeTransTraitement"].Columns.Add("IdCentreArrive", typeof(System.Int32));
            DsGlobal.Tables["DemandeTransTraitement"].Columns.Add("CentreArrive");
            DsGlobal.Tables["DemandeTransTraitement"].Columns.Add("CodeTransaction");

            // DBSage
            DsGlobal.Tables.Add("DBSage");

            // DefaultSage
            DsGlobal.Tables.Add("DefaultSage");

            // DetailZoneAffectation
            DsGlobal.Tables.Add("DetailZoneAffectation");

            // ElementFacture
            DsGlobal.Tables.Add("ElementFacture");
            // DBSage, DefaultSage and DetailZoneAffectation, added just above, get no columns
            // here, like ChpSage and Compteur. ElementFacture then returns to the id-plus-label
            // layout.
            DsGlobal.Tables["ElementFacture"].Columns.Add("IdElementFac", typeof(System.Int32));
            DsGlobal.Tables["ElementFacture"].Columns.Add("Libelle", typeof(System.String));

            // Email
            DsGlobal.Tables.Add("Email");
            // Keyed by IdPersonne like Adresse and Telephone, so one person can own several rows.
            // Nothing limits the count or checks the text format of Email.
            DsGlobal.Tables["Email"].Columns.Add("IdEmail", typeof(System.Int32));
            DsGlobal.Tables["Email"].Columns.Add("IdPersonne", typeof(System.Int32));
            DsGlobal.Tables["Email"].Columns.Add("Email", typeof(System.String));
            DsGlobal.Tables["Email"].Columns.Add("Actif", typeof(System.Boolean));

            // EtatAdresse
            DsGlobal.Tables.Add("EtatAdresse");
            // Reference table of address states, matching the Int32 IdEtatAdresse in Adresse. No
            // text copy of the state exists in Adresse itself.
            DsGlobal.Tables["EtatAdresse"].Columns.Add("IdEtatAdresse", typeof(System.Int32));
            DsGlobal.Tables["EtatAdresse"].Columns.Add("Libelle", typeof(System.String));

            // EtatBigBag
            DsGlobal.Tables.Add("EtatBigBag");
            // Valide and Systeme are Booleans next to the label. HistoriqueBigBag and BigBag each
            // carry a Valide flag of their own, which is not read from here.
            DsGlobal.Tables["EtatBigBag"].Columns.Add("IdEtatBigBag", typeof(System.Int32));
            DsGlobal.Tables["EtatBigBag"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["EtatBigBag"].Columns.Add("Commentaire", typeof(System.String));
            DsGlobal.Tables["EtatBigBag"].Columns.Add("Valide", typeof(System.Boolean));
            DsGlobal.Tables["EtatBigBag"].Columns.Add("Systeme", typeof(System.Boolean));

            // EtatBooking
            DsGlobal.Tables.Add("EtatBooking");
            // Id plus label. Booking copies the label into its EtatBooking column at the time the
            // row is filled.
            DsGlobal.Tables["EtatBooking"].Columns.Add("IdEtatBooking", typeof(System.Int32));
            DsGlobal.Tables["EtatBooking"].Columns.Add("Libelle", typeof(System.String));

            // EtatBonCommande
            DsGlobal.Tables.Add("EtatBonCommande");
            // Reference table keyed by IdEtatBC. BonCommande copies the label into a column named
            // EtatBonCommande, not Libelle.
            DsGlobal.Tables["EtatBonCommande"].Columns.Add("IdEtatBC", typeof(System.Int32));
            DsGlobal.Tables["EtatBonCommande"].Columns.Add("Libelle", typeof(System.String));

            // EtatChargement
            DsGlobal.Tables.Add("EtatChargement");
            // Adds a Code text, Actif, Systeme and IdSociete to the usual id and label. Livraison,
            // OrdreTransport and ConteneurOrdreTransport copy both Code and Libelle, as
            // CodeEtatChargement and EtatChargement.
            DsGlobal.Tables["EtatChargement"].Columns.Add("IdEtatChargement", typeof(System.Int32));
            DsGlobal.Tables["EtatChargement"].Columns.Add("Code", typeof(System.String));
            DsGlobal.Tables["EtatChargement"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["EtatChargement"].Columns.Add("Actif", typeof(System.Boolean));
            DsGlobal.Tables["EtatChargement"].Columns.Add("Systeme", typeof(System.Boolean));
            DsGlobal.Tables["EtatChargement"].Columns.Add("IdSociete", typeof(System.Int32));

            // EtatConteneur
            DsGlobal.Tables.Add("EtatConteneur");
            // Id plus label. Conteneur copies the label into EtatConteneur.
            DsGlobal.Tables["EtatConteneur"].Columns.Add("IdEtatConteneur", typeof(System.Int32));
            DsGlobal.Tables["EtatConteneur"].Columns.Add("Libelle", typeof(System.String));

            // EtatOrdreTransport
            DsGlobal.Tables.Add("EtatOrdreTransport");
            // Id plus label keyed by IdEtatOT. Several transport-order tables copy the label into
            // EtatOT.
            DsGlobal.Tables["EtatOrdreTransport"].Columns.Add("IdEtatOT", typeof(System.Int32));
            DsGlobal.Tables["EtatOrdreTransport"].Columns.Add("Libelle", typeof(System.String));

            // ExportSage
            DsGlobal.Tables.Add("ExportSage");
            // TypeExportSage is declared Int32 like IdTypeExportSage. It accepts only values that
            // convert to a number, so a label text cannot be stored in it.
            DsGlobal.Tables["ExportSage"].Columns.Add("IdExportSage", typeof(System.Int32));
            DsGlobal.Tables["ExportSage"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["ExportSage"].Columns.Add("IdTypeExportSage", typeof(System.Int32));
            DsGlobal.Tables["ExportSage"].Columns.Add("TypeExportSage", typeof(System.Int32));
            DsGlobal.Tables["ExportSage"].Columns.Add("DateSaisie", typeof(System.DateTime));
            // CheminExport is a free String, and the schema does not check its form.
            DsGlobal.Tables["ExportSage"].Columns.Add("CheminExport", typeof(System.String));

            // ExportSageDetail
            DsGlobal.Tables.Add("ExportSageDetail");
            // Each detail row points to an IdExportSage. With no DataRelation, deleting the parent
            // ExportSage row leaves its detail rows in place.
            DsGlobal.Tables["ExportSageDetail"].Columns.Add("IdExportSageDetail", typeof(System.Int32));
            DsGlobal.Tables["ExportSageDetail"].Columns.Add("IdExportSage", typeof(System.Int32));
            DsGlobal.Tables["ExportSageDetail"].Columns.Add("Libelle", typeof(System.String));

            // Fonction
            DsGlobal.Tables.Add("Fonction");
            // The table has both a Fonction column and a Libelle column. Other tables that copy a
            // function's text use a column named Fonction, and the schema does not say which of
            // the two they take.
            DsGlobal.Tables["Fonction"].Columns.Add("IdFonction", typeof(System.Int32));
            DsGlobal.Tables["Fonction"].Columns.Add("Fonction", typeof(System.String));
            DsGlobal.Tables["Fonction"].Columns.Add("Libelle", typeof(System.String));

            // FormeJuridique
            DsGlobal.Tables.Add("FormeJuridique");
            // Abreviation is a separate String from Libelle, and Personne-style tables store only
            // IdFormeJurid. Societe also stores a FormeJuridique text.
            DsGlobal.Tables["FormeJuridique"].Columns.Add("IdFormeJurid", typeof(System.Int32));
            DsGlobal.Tables["FormeJuridique"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["FormeJuridique"].Columns.Add("Abreviation", typeof(System.String));

            // Facture
            DsGlobal.Tables.Add("Facture");
            // FactureAvoir has exactly Facture's columns, but IdAvoir sits at ordinal 1 there
            // instead of ordinal 8 here. ItemArray copies between the two would misplace values,
            // while copying by name lines them up.
            DsGlobal.Tables["Facture"].Columns.Add("IdFacture", typeof(System.Int32));
            DsGlobal.Tables["Facture"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["Facture"].Columns.Add("Client", typeof(System.String));
            DsGlobal.Tables["Facture"].Columns.Add("IdTypeFacture", typeof(System.Int32));
            DsGlobal.Tables["Facture"].Columns.Add("TypeFacture", typeof(System.String));
            DsGlobal.Tables["Facture"].Columns.Add("IdTypeAssFacture", typeof(System.Int32));
            // TypeAssFacture is Int32 like IdTypeAssFacture, so it holds a number and cannot take
            // a label text.
            DsGlobal.Tables["Facture"].Columns.Add("TypeAssFacture", typeof(System.Int32));
            DsGlobal.Tables["Facture"].Columns.Add("IdOperation", typeof(System.Int32));
            DsGlobal.Tables["Facture"].Columns.Add("IdAvoir", typeof(System.Int32));
            // NumFacture is a String here, while Societe.NumFacture is Int32. Moving a number
            // between them changes type, for example 42 becoming the text "42".
            DsGlobal.Tables["Facture"].Columns.Add("NumFacture", typeof(System.String));
            DsGlobal.Tables["Facture"].Columns.Add("IdAdresseFac", typeof(System.Int32));
            // The billing address is copied into AdLg1Fac, AdLg2Fac and IdCodePostalFac. The
            // invoice keeps these values even if the Adresse row changes later.
            DsGlobal.Tables["Facture"].Columns.Add("AdLg1Fac", typeof(System.String));
            DsGlobal.Tables["Facture"].Columns.Add("AdLg2Fac", typeof(System.String));
            DsGlobal.Tables["Facture"].Columns.Add("IdCodePostalFac", typeof(System.Int32));
            DsGlobal.Tables["Facture"].Columns.Add("CondGenVente", typeof(System.String));
            DsGlobal.Tables["Facture"].Columns.Add("NoteFacture", typeof(System.String));
            // MntHT, MntTVA and MntTTC are stored without an Expression, so the invoice total is
            // whatever was written, not a computed sum of FactureDetail rows.
            DsGlobal.Tables["Facture"].Columns.Add("MntHT", typeof(System.Decimal));
            DsGlobal.Tables["Facture"].Columns.Add("MntTVA", typeof(System.Decimal));
            DsGlobal.Tables["Facture"].Columns.Add("MntTTC", typeof(System.Decimal));
            DsGlobal.Tables["Facture"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["Facture"].Columns.Add("Transporteur", typeof(System.String));
            // DateOp and DateEch are independent, so nothing requires the due date to follow the
            // operation date.
            DsGlobal.Tables["Facture"].Columns.Add("DateOp", typeof(System.DateTime));
            DsGlobal.Tables["Facture"].Columns.Add("DateEch", typeof(System.DateTime));
            DsGlobal.Tables["Facture"].Columns.Add("NumPiece", typeof(System.String));

            // FactureAvoir
            DsGlobal.Tables.Add("FactureAvoir");
            // IdAvoir comes right after IdFacture in this table, which is the only ordinal
            // difference from Facture.
            DsGlobal.Tables["FactureAvoir"].Columns.Add("IdFacture", typeof(System.Int32));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("IdAvoir", typeof(System.Int32));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("Client", typeof(System.String));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("IdTypeFacture", typeof(System.Int32));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("TypeFacture", typeof(System.String));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("IdTypeAssFacture", typeof(System.Int32));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("TypeAssFacture", typeof(System.Int32));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("IdOperation", typeof(System.Int32));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("NumFacture", typeof(System.String));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("IdAdresseFac", typeof(System.Int32));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("AdLg1Fac", typeof(System.String));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("AdLg2Fac", typeof(System.String));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("IdCodePostalFac", typeof(System.Int32));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("CondGenVente", typeof(System.String));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("NoteFacture", typeof(System.String));
            // Amounts here behave as in Facture: stored Decimals with no derived total.
            DsGlobal.Tables["FactureAvoir"].Columns.Add("MntHT", typeof(System.Decimal));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("MntTVA", typeof(System.Decimal));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("MntTTC", typeof(System.Decimal));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("Transporteur", typeof(System.String));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("DateOp", typeof(System.DateTime));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("DateEch", typeof(System.DateTime));
            DsGlobal.Tables["FactureAvoir"].Columns.Add("NumPiece", typeof(System.String));

            // FactureDetail
            DsGlobal.Tables.Add("FactureDetail");
            // IdFactDetailAvoir sits next to IdFactureDetail. Both are plain Int32 references, and
            // neither is declared a key.
            DsGlobal.Tables["FactureDetail"].Columns.Add("IdFactureDetail", typeof(System.Int32));
            DsGlobal.Tables["FactureDetail"].Columns.Add("IdFactDetailAvoir", typeof(System.Int32));
            DsGlobal.Tables["FactureDetail"].Columns.Add("IdFacture", typeof(System.Int32));
            DsGlobal.Tables["FactureDetail"].Columns.Add("IdLivraison", typeof(System.Int32));
            DsGlobal.Tables["FactureDetail"].Columns.Add("IdConteneur", typeof(System.Int32));
            DsGlobal.Tables["FactureDetail"].Columns.Add("NumConteneur", typeof(System.String));
            DsGlobal.Tables["FactureDetail"].Columns.Add("NumLivraison", typeof(System.String));
            // IdArticle is paired with RefArticle and Libelle rather than with a column named
            // Article.
            DsGlobal.Tables["FactureDetail"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["FactureDetail"].Columns.Add("RefArticle", typeof(System.String));
            DsGlobal.Tables["FactureDetail"].Columns.Add("Libelle", typeof(System.String));
            // No Expression links PrixUnitaire, Quantite, Remise, MntRemise and the amounts. With
            // PrixUnitaire 12.50 and Quantite 4, the row keeps whatever MntHT it is given rather
            // than 50.00.
            DsGlobal.Tables["FactureDetail"].Columns.Add("PrixUnitaire", typeof(System.Decimal));
            DsGlobal.Tables["FactureDetail"].Columns.Add("Quantite", typeof(System.Decimal));
            // IdTVA, CodeTVA and TauxTVA are copied per line. A later change to the TVA table does
            // not reach existing detail rows.
            DsGlobal.Tables["FactureDetail"].Columns.Add("IdTVA", typeof(System.Int32));
            DsGlobal.Tables["FactureDetail"].Columns.Add("CodeTVA", typeof(System.String));
            DsGlobal.Tables["FactureDetail"].Columns.Add("TauxTVA", typeof(System.Decimal));
            DsGlobal.Tables["FactureDetail"].Columns.Add("Remise", typeof(System.Decimal));
            DsGlobal.Tables["FactureDetail"].Columns.Add("MntRemise", typeof(System.Decimal));
            DsGlobal.Tables["FactureDetail"].Columns.Add("MntHT", typeof(System.Decimal));
            DsGlobal.Tables["FactureDetail"].Columns.Add("MntTVA", typeof(System.Decimal));
            DsGlobal.Tables["FactureDetail"].Columns.Add("MntTTC", typeof(System.Decimal));
            // Systeme and PreSel are Int32, not Boolean, so filters on them must compare with
            // numbers.
            DsGlobal.Tables["FactureDetail"].Columns.Add("Systeme", typeof(System.Int32));
            DsGlobal.Tables["FactureDetail"].Columns.Add("PreSel", typeof(System.Int32));
            // PreSel is the only column in this method with a DefaultValue. NewRow gives it 0
            // while every other column starts as DBNull, so "PreSel = 0" matches new rows that
            // never set it.
            DsGlobal.Tables["FactureDetail"].Columns["PreSel"].DefaultValue = 0;
            DsGlobal.Tables["FactureDetail"].Columns.Add("LgCommentaire", typeof(System.Int32));
            DsGlobal.Tables["FactureDetail"].Columns.Add("NumLigne", typeof(System.Int32));
            // IdCompteComptable and IdUnite are plain Int32 references, and Unite carries the text
            // copy.
            DsGlobal.Tables["FactureDetail"].Columns.Add("IdCompteComptable", typeof(System.Int32));
            DsGlobal.Tables["FactureDetail"].Columns.Add("IdUnite", typeof(System.Int32));
            DsGlobal.Tables["FactureDetail"].Columns.Add("Unite", typeof(System.String));

            // GenreVehicule
            DsGlobal.Tables.Add("GenreVehicule");
            // Id plus label reference table. Vehicule and LivrePolice copy its label as
            // GenreVehicule.
            DsGlobal.Tables["GenreVehicule"].Columns.Add("IdGenreVehicule", typeof(System.Int32));
            DsGlobal.Tables["GenreVehicule"].Columns.Add("Libelle", typeof(System.String));

            // GenreConteneur
            DsGlobal.Tables.Add("GenreConteneur");
            // Id plus label reference table. Conteneur and BookingConteneur copy its label as
            // GenreConteneur.
            DsGlobal.Tables["GenreConteneur"].Columns.Add("IdGenreConteneur", typeof(System.Int32));
            DsGlobal.Tables["GenreConteneur"].Columns.Add("Libelle", typeof(System.String));

            // HistoriqueBigBag
            DsGlobal.Tables.Add("HistoriqueBigBag");
            // Rows stay in insertion order. Reading the history newest first needs a DataView or
            // Select sorted on "DateSaisie DESC".
            DsGlobal.Tables["HistoriqueBigBag"].Columns.Add("IdHistBigBag", typeof(System.Int32));
            DsGlobal.Tables["HistoriqueBigBag"].Columns.Add("IdBigBag", typeof(System.Int32));
            DsGlobal.Tables["HistoriqueBigBag"].Columns.Add("CodeBar", typeof(System.String));
            DsGlobal.Tables["HistoriqueBigBag"].Columns.Add("IdEtatBigBag", typeof(System.Int32));
            DsGlobal.Tables["HistoriqueBigBag"].Columns.Add("EtatBigBag", typeof(System.String));
            // Valide is the Boolean state at that history step, independent of the current
            // BigBag.Valide.
            DsGlobal.Tables["HistoriqueBigBag"].Columns.Add("Valide", typeof(System.Boolean));
            DsGlobal.Tables["HistoriqueBigBag"].Columns.Add("IdUtilisateur", typeof(System.Int32));
            DsGlobal.Tables["HistoriqueBigBag"].Columns.Add("Utilisateur", typeof(System.String));
            DsGlobal.Tables["HistoriqueBigBag"].Columns.Add("Commentaire", typeof(System.String));
            DsGlobal.Tables["HistoriqueBigBag"].Columns.Add("DateSaisie", typeof(System.DateTime));

            // HistoriqueOrdreTransport
            DsGlobal.Tables.Add("HistoriqueOrdreTransport");
            // Each history row holds the action id and its code text, the user id and name, a
            // timestamp, and two texts. CodeAction is a copy, not linked to the CodeAction table.
            DsGlobal.Tables["HistoriqueOrdreTransport"].Columns.Add("IdHistOT", typeof(System.Int32));
            DsGlobal.Tables["HistoriqueOrdreTransport"].Columns.Add("IdOT", typeof(System.Int32));
            DsGlobal.Tables["HistoriqueOrdreTransport"].Columns.Add("IdCodeAction", typeof(System.Int32));
            DsGlobal.Tables["HistoriqueOrdreTransport"].Columns.Add("CodeAction", typeof(System.String));
            DsGlobal.Tables["HistoriqueOrdreTransport"].Columns.Add("IdUtilisateur", typeof(System.Int32));
            DsGlobal.Tables["HistoriqueOrdreTransport"].Columns.Add("Utilisateur", typeof(System.String));
            DsGlobal.Tables["HistoriqueOrdreTransport"].Columns.Add("DateSaisie", typeof(System.DateTime));
            DsGlobal.Tables["HistoriqueOrdreTransport"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["HistoriqueOrdreTransport"].Columns.Add("Commentaire", typeof(System.String));

            // Inventaire
            DsGlobal.Tables.Add("Inventaire");
            // Header of an inventory, with DateInventaire and a NumInventaire String. No
            // uniqueness applies to NumInventaire.
            DsGlobal.Tables["Inventaire"].Columns.Add("IdInventaire", typeof(System.Int32));
            DsGlobal.Tables["Inventaire"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["Inventaire"].Columns.Add("DateInventaire", typeof(System.DateTime));
            DsGlobal.Tables["Inventaire"].Columns.Add("NumInventaire", typeof(System.String));
            DsGlobal.Tables["Inventaire"].Columns.Add("Commentaire", typeof(System.String));

            // InventaireDetail
            DsGlobal.Tables.Add("InventaireDetail");
            // StockPhysique, StockTheorique and EcartStock are stored without an Expression. With
            // 120.5 and 118, EcartStock keeps whatever is written rather than 2.5 or -2.5.
            DsGlobal.Tables["InventaireDetail"].Columns.Add("IdInventaireDetail", typeof(System.Int32));
            DsGlobal.Tables["InventaireDetail"].Columns.Add("IdInventaire", typeof(System.Int32));
            DsGlobal.Tables["InventaireDetail"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["InventaireDetail"].Columns.Add("IdStock", typeof(System.Int32));
            DsGlobal.Tables["InventaireDetail"].Columns.Add("Reference", typeof(System.String));
            DsGlobal.Tables["InventaireDetail"].Columns.Add("Article", typeof(System.String));
            DsGlobal.Tables["InventaireDetail"].Columns.Add("IdTypeArticle", typeof(System.Int32));
            DsGlobal.Tables["InventaireDetail"].Columns.Add("TypeArticle", typeof(System.String));
            DsGlobal.Tables["InventaireDetail"].Columns.Add("IdTypeContenant", typeof(System.Int32));
            DsGlobal.Tables["InventaireDetail"].Columns.Add("TypeContenant", typeof(System.String));
            // Quantite sits between StockPhysique and StockTheorique as a separate Decimal,
            // unrelated to them in the schema.
            DsGlobal.Tables["InventaireDetail"].Columns.Add("StockPhysique", typeof(System.Decimal));
            DsGlobal.Tables["InventaireDetail"].Columns.Add("Quantite", typeof(System.Decimal));
            DsGlobal.Tables["InventaireDetail"].Columns.Add("StockTheorique", typeof(System.Decimal));
            DsGlobal.Tables["InventaireDetail"].Columns.Add("EcartStock", typeof(System.Decimal));
            // IdUnite with Unite closes the table at ordinals 14 and 15.
            DsGlobal.Tables["InventaireDetail"].Columns.Add("IdUnite", typeof(System.Int32));
            DsGlobal.Tables["InventaireDetail"].Columns.Add("Unite", typeof(System.String));

            // Login
            DsGlobal.Tables.Add("Login");

            // LivrePolice
            DsGlobal.Tables.Add("LivrePolice");
            // Login, added just above, gets no columns here. This table flattens a weighing with
            // its vehicle, client, identity document and invoice into one row, keyed by IdPesee
            // with no uniqueness.
            DsGlobal.Tables["LivrePolice"].Columns.Add("IdPesee", typeof(System.Int32));
            DsGlobal.Tables["LivrePolice"].Columns.Add("IdVehicule", typeof(System.Int32));
            DsGlobal.Tables["LivrePolice"].Columns.Add("IdMarqueVehicule", typeof(System.Int32));
            DsGlobal.Tables["LivrePolice"].Columns.Add("Marque", typeof(System.String));
            DsGlobal.Tables["LivrePolice"].Columns.Add("Modele", typeof(System.String));
            DsGlobal.Tables["LivrePolice"].Columns.Add("Immatriculation", typeof(System.String));
            DsGlobal.Tables["LivrePolice"].Columns.Add("IdGenreVehicule", typeof(System.Int32));
            DsGlobal.Tables["LivrePolice"].Columns.Add("GenreVehicule", typeof(System.String));
            DsGlobal.Tables["LivrePolice"].Columns.Add("IdCategorieVehicule", typeof(System.Int32));
            DsGlobal.Tables["LivrePolice"].Columns.Add("CategorieVehicule", typeof(System.String));
            DsGlobal.Tables["LivrePolice"].Columns.Add("NumSerie", typeof(System.String));
            // AnneeModele is a String, so it sorts as text and can hold non-numeric content.
            // Vehicule uses the same type for its AnneeModele.
            DsGlobal.Tables["LivrePolice"].Columns.Add("AnneeModele", typeof(System.String));
            // Epave and CarteGrise are independent Booleans that start as DBNull.
            DsGlobal.Tables["LivrePolice"].Columns.Add("Epave", typeof(System.Boolean));
            DsGlobal.Tables["LivrePolice"].Columns.Add("CarteGrise", typeof(System.Boolean));
            DsGlobal.Tables["LivrePolice"].Columns.Add("Tonnage", typeof(System.Decimal));
            DsGlobal.Tables["LivrePolice"].Columns.Add("NumLivraison", typeof(System.String));
            DsGlobal.Tables["LivrePolice"].Columns.Add("DateLivraison", typeof(System.DateTime));
            DsGlobal.Tables["LivrePolice"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["LivrePolice"].Columns.Add("IdPersonne", typeof(System.Int32));
            DsGlobal.Tables["LivrePolice"].Columns.Add("Client", typeof(System.String));
            // Numero, DateDelivrance and LieuDelivrance repeat the PieceCivile fields by name and
            // type, so values copied from there by name need no conversion.
            DsGlobal.Tables["LivrePolice"].Columns.Add("Numero", typeof(System.String));
            DsGlobal.Tables["LivrePolice"].Columns.Add("DateDelivrance", typeof(System.DateTime));
            DsGlobal.Tables["LivrePolice"].Columns.Add("LieuDelivrance", typeof(System.String));
            // Adresse is one String here, not the separate lines used by the Adresse table, so any
            // split into lines is lost when values are copied in.
            DsGlobal.Tables["LivrePolice"].Columns.Add("Adresse", typeof(System.String));
            DsGlobal.Tables["LivrePolice"].Columns.Add("Matiere", typeof(System.String));
            // IndicePrix and MntFacture are Decimal, with no Expression linking them to Tonnage.
            DsGlobal.Tables["LivrePolice"].Columns.Add("IndicePrix", typeof(System.Decimal));
            DsGlobal.Tables["LivrePolice"].Columns.Add("IdFacture", typeof(System.Int32));
            DsGlobal.Tables["LivrePolice"].Columns.Add("MntFacture", typeof(System.Decimal));

            // Livraison
            DsGlobal.Tables.Add("Livraison");
            // NumLivraison is ordinal 0 and IdLivraison ordinal 3, so the first column is the text
            // number, not the id. Readers using row[0] get the String.
            DsGlobal.Tables["Livraison"].Columns.Add("NumLivraison", typeof(System.String));
            DsGlobal.Tables["Livraison"].Columns.Add("DateSaisie", typeof(System.DateTime));
            DsGlobal.Tables["Livraison"].Columns.Add("DateLivraison", typeof(System.DateTime));
            DsGlobal.Tables["Livraison"].Columns.Add("IdLivraison", typeof(System.Int32));
            DsGlobal.Tables["Livraison"].Columns.Add("IdFacture", typeof(System.Int32));
            DsGlobal.Tables["Livraison"].Columns.Add("IdSociete", typeof(System.Int32));
            // Valide and Recalifie are Int32 here but Boolean in VehiculeEnLivraison. A true
            // assigned into an Int32 column is stored as 1.
            DsGlobal.Tables["Livraison"].Columns.Add("Valide", typeof(System.Int32));
            DsGlobal.Tables["Livraison"].Columns.Add("Recalifie", typeof(System.Int32));
            DsGlobal.Tables["Livraison"].Columns.Add("IdUtilisateur", typeof(System.Int32));
            DsGlobal.Tables["Livraison"].Columns.Add("Utilisateur", typeof(System.String));
            DsGlobal.Tables["Livraison"].Columns.Add("IdTiersPayant", typeof(System.Int32));
            DsGlobal.Tables["Livraison"].Columns.Add("TiersPayant", typeof(System.String));
            DsGlobal.Tables["Livraison"].Columns.Add("IdRevendeur", typeof(System.Int32));
            DsGlobal.Tables["Livraison"].Columns.Add("Revendeur", typeof(System.String));
            DsGlobal.Tables["Livraison"].Columns.Add("NumBonPeseeClient", typeof(System.String));
            DsGlobal.Tables["Livraison"].Columns.Add("IdEtatChargement", typeof(System.Int32));
            DsGlobal.Tables["Livraison"].Columns.Add("CodeEtatChargement", typeof(System.String));
            DsGlobal.Tables["Livraison"].Columns.Add("EtatChargement", typeof(System.String));
            // IdPeseeEntree and IdPeseeSortie are independent references, each DBNull until set.
            DsGlobal.Tables["Livraison"].Columns.Add("IdPeseeEntree", typeof(System.Int32));
            DsGlobal.Tables["Livraison"].Columns.Add("IdPeseeSortie", typeof(System.Int32));
            DsGlobal.Tables["Livraison"].Columns.Add("Commentaire", typeof(System.String));
            DsGlobal.Tables["Livraison"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["Livraison"].Columns.Add("Client", typeof(System.String));
            DsGlobal.Tables["Livraison"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["Livraison"].Columns.Add("Transporteur", typeof(System.String));
            DsGlobal.Tables["Livraison"].Columns.Add("IdChauffeur", typeof(System.Int32));
            DsGlobal.Tables["Livraison"].Columns.Add("Chauffeur", typeof(System.String));
            DsGlobal.Tables["Livraison"].Columns.Add("IdVehicule", typeof(System.Int32));
            DsGlobal.Tables["Livraison"].Columns.Add("Vehicule", typeof(System.String));
            // Net, gross, entry, exit and container weights are six independent Decimals. With
            // PoidsEntree 15000, PoidsContenantEntree 500 and PoidsSortie 9000, nothing computes
            // PoidsNet here.
            DsGlobal.Tables["Livraison"].Columns.Add("PoidsNet", typeof(System.Decimal));
            DsGlobal.Tables["Livraison"].Columns.Add("PoidsBrut", typeof(System.Decimal));
            DsGlobal.Tables["Livraison"].Columns.Add("PoidsEntree", typeof(System.Decimal));
            DsGlobal.Tables["Livraison"].Columns.Add("PoidsContenantEntree", typeof(System.Decimal));
            DsGlobal.Tables["Livraison"].Columns.Add("PoidsSortie", typeof(System.Decimal));
            DsGlobal.Tables["Livraison"].Columns.Add("PoidsContenantSortie", typeof(System.Decimal));
            // Quantite is a Decimal separate from every weight column.
            DsGlobal.Tables["Livraison"].Columns.Add("Quantite", typeof(System.Decimal));
            DsGlobal.Tables["Livraison"].Columns.Add("SaisiePourcentage", typeof(System.Boolean));
            DsGlobal.Tables["Livraison"].Columns.Add("Complete", typeof(System.Boolean));
            DsGlobal.Tables["Livraison"].Columns.Add("Facture", typeof(System.Boolean));
            DsGlobal.Tables["Livraison"].Columns.Add("NumFacture", typeof(System.String));
            // IdBonCommande and NumVoyage link the delivery to an order by id and copy its trip
            // number as text.
            DsGlobal.Tables["Livraison"].Columns.Add("IdBonCommande", typeof(System.Int32));
            DsGlobal.Tables["Livraison"].Columns.Add("NumVoyage", typeof(System.String));
            // MultiClient is a Boolean that starts as DBNull, so "MultiClient = false" does not
            // match rows where it was never set.
            DsGlobal.Tables["Livraison"].Columns.Add("MultiClient", typeof(System.Boolean));
            DsGlobal.Tables["Livraison"].Columns.Add("IdTypePesee", typeof(System.Int32));
            DsGlobal.Tables["Livraison"].Columns.Add("TypePesee", typeof(System.String));
            // IdConteneur, IdArticle and IdCircuit each come with a text copy, NumConteneur,
            // Article and Circuit.
            DsGlobal.Tables["Livraison"].Columns.Add("IdConteneur", typeof(System.Int32));
            DsGlobal.Tables["Livraison"].Columns.Add("NumConteneur", typeof(System.String));
            DsGlobal.Tables["Livraison"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["Livraison"].Columns.Add("Article", typeof(System.String));
            DsGlobal.Tables["Livraison"].Columns.Add("Tonnage", typeof(System.Decimal));
            DsGlobal.Tables["Livraison"].Columns.Add("IdCircuit", typeof(System.Int32));
            DsGlobal.Tables["Livraison"].Columns.Add("Circuit", typeof(System.String));
            // CodeDSDEntree and CodeDSDSortie are Strings, while Pesee keeps a single CodeDSD
            // column.
            DsGlobal.Tables["Livraison"].Columns.Add("CodeDSDEntree", typeof(System.String));
            DsGlobal.Tables["Livraison"].Columns.Add("CodeDSDSortie", typeof(System.String));
            DsGlobal.Tables["Livraison"].Columns.Add("NumOT", typeof(System.String));
            // DateExportSage and ExportSage are independent, as in BigBag, and a true flag with a
            // DBNull date is accepted.
            DsGlobal.Tables["Livraison"].Columns.Add("DateExportSage", typeof(System.DateTime));
            DsGlobal.Tables["Livraison"].Columns.Add("ExportSage", typeof(System.Boolean));

            // LivraisonContenant
            DsGlobal.Tables.Add("LivraisonContenant");
            // Links a delivery to containers, copying each container's numbers, type and weight.
            // With no key, one container can be listed twice for one delivery.
            DsGlobal.Tables["LivraisonContenant"].Columns.Add("IdLivraison", typeof(System.Int32));
            DsGlobal.Tables["LivraisonContenant"].Columns.Add("NumLivraison", typeof(System.String));
            DsGlobal.Tables["LivraisonContenant"].Columns.Add("IdContenant", typeof(System.Int32));
            DsGlobal.Tables["LivraisonContenant"].Columns.Add("NumContenant", typeof(System.String));
            DsGlobal.Tables["LivraisonContenant"].Columns.Add("NumSerie", typeof(System.String));
            DsGlobal.Tables["LivraisonContenant"].Columns.Add("IdTypeContenant", typeof(System.Int32));
            DsGlobal.Tables["LivraisonContenant"].Columns.Add("TypeContenant", typeof(System.String));
            DsGlobal.Tables["LivraisonContenant"].Columns.Add("Poids", typeof(System.Decimal));

            // LivraisonEnSortie
            DsGlobal.Tables.Add("LivraisonEnSortie");
            // Every column name and type here also exists in Livraison, so a LivraisonEnSortie row
            // can be filled from a Livraison row by name with no conversion.
            DsGlobal.Tables["LivraisonEnSortie"].Columns.Add("IdLivraison", typeof(System.Int32));
            DsGlobal.Tables["LivraisonEnSortie"].Columns.Add("NumLivraison", typeof(System.String));
            DsGlobal.Tables["LivraisonEnSortie"].Columns.Add("DateLivraison", typeof(System.DateTime));
            DsGlobal.Tables["LivraisonEnSortie"].Columns.Add("IdPeseeEntree", typeof(System.Int32));
            DsGlobal.Tables["LivraisonEnSortie"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["LivraisonEnSortie"].Columns.Add("Client", typeof(System.String));
            DsGlobal.Tables["LivraisonEnSortie"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["LivraisonEnSortie"].Columns.Add("Transporteur", typeof(System.String));
            DsGlobal.Tables["LivraisonEnSortie"].Columns.Add("IdVehicule", typeof(System.Int32));
            DsGlobal.Tables["LivraisonEnSortie"].Columns.Add("Vehicule", typeof(System.String));
            DsGlobal.Tables["LivraisonEnSortie"].Columns.Add("PoidsEntree", typeof(System.Decimal));

            // Machine
            DsGlobal.Tables.Add("Machine");
            // IdChaineProd is paired with ChaineProd, while some tables name the same text
            // ChaineProduction. Copying by name between those spellings does not carry the text
            // across.
            DsGlobal.Tables["Machine"].Columns.Add("IdMachine", typeof(System.Int32));
            DsGlobal.Tables["Machine"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["Machine"].Columns.Add("IdChaineProd", typeof(System.Int32));
            DsGlobal.Tables["Machine"].Columns.Add("ChaineProd", typeof(System.String));
            DsGlobal.Tables["Machine"].Columns.Add("Commentaire", typeof(System.String));
            // SauvHeure is a Boolean that starts as DBNull.
            DsGlobal.Tables["Machine"].Columns.Add("SauvHeure", typeof(System.Boolean));

            // Marchandise
            DsGlobal.Tables.Add("Marchandise");
            // The id column is named IdMarch here, a spelling that lookups by name must use
            // exactly.
            DsGlobal.Tables["Marchandise"].Columns.Add("IdMarch", typeof(System.Int32));
            DsGlobal.Tables["Marchandise"].Columns.Add("Libelle", typeof(System.String));

            // MachineMesure
            DsGlobal.Tables.Add("MachineMesure");
            // MachineCompteur begins with these same six columns in the same order and types, so a
            // MachineMesure ItemArray can fill the first six values of a MachineCompteur row.
            DsGlobal.Tables["MachineMesure"].Columns.Add("IdMachine", typeof(System.Int32));
            DsGlobal.Tables["MachineMesure"].Columns.Add("Machine", typeof(System.String));
            DsGlobal.Tables["MachineMesure"].Columns.Add("IdMesure", typeof(System.Int32));
            DsGlobal.Tables["MachineMesure"].Columns.Add("Mesure", typeof(System.String));
            DsGlobal.Tables["MachineMesure"].Columns.Add("IdTypeMesure", typeof(System.Int32));
            DsGlobal.Tables["MachineMesure"].Columns.Add("TypeMesure", typeof(System.String));

            // MachineCompteur
            DsGlobal.Tables.Add("MachineCompteur");
            // IdMachineCpt is the last column, ordinal 11, not the first. Code that treats ordinal
            // 0 as the row's own id gets IdMachine instead.
            DsGlobal.Tables["MachineCompteur"].Columns.Add("IdMachine", typeof(System.Int32));
            DsGlobal.Tables["MachineCompteur"].Columns.Add("Machine", typeof(System.String));
            DsGlobal.Tables["MachineCompteur"].Columns.Add("IdMesure", typeof(System.Int32));
            DsGlobal.Tables["MachineCompteur"].Columns.Add("Mesure", typeof(System.String));
            DsGlobal.Tables["MachineCompteur"].Columns.Add("IdTypeMesure", typeof(System.Int32));
            DsGlobal.Tables["MachineCompteur"].Columns.Add("TypeMesure", typeof(System.String));
            DsGlobal.Tables["MachineCompteur"].Columns.Add("IdUnite", typeof(System.Int32));
            DsGlobal.Tables["MachineCompteur"].Columns.Add("Unite", typeof(System.String));
            DsGlobal.Tables["MachineCompteur"].Columns.Add("IdProduction", typeof(System.Int32));
            // Valeur is Decimal and DateMesure is DateTime. Nothing makes one value per IdMachine
            // and DateMesure unique.
            DsGlobal.Tables["MachineCompteur"].Columns.Add("Valeur", typeof(System.Decimal));
            DsGlobal.Tables["MachineCompteur"].Columns.Add("DateMesure", typeof(System.DateTime));
            DsGlobal.Tables["MachineCompteur"].Columns.Add("IdMachineCpt", typeof(System.Int32));

            // Mesure
            DsGlobal.Tables.Add("Mesure");
            // The table has both Libelle and a Mesure column. Other tables that copy a measure's
            // text use a column named Mesure.
            DsGlobal.Tables["Mesure"].Columns.Add("IdMesure", typeof(System.Int32));
            DsGlobal.Tables["Mesure"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["Mesure"].Columns.Add("Mesure", typeof(System.String));
            DsGlobal.Tables["Mesure"].Columns.Add("IdTypeMesure", typeof(System.Int32));
            DsGlobal.Tables["Mesure"].Columns.Add("TypeMesure", typeof(System.String));
            DsGlobal.Tables["Mesure"].Columns.Add("IdUnite", typeof(System.Int32));
            DsGlobal.Tables["Mesure"].Columns.Add("Unite", typeof(System.String));
            DsGlobal.Tables["Mesure"].Columns.Add("Commentaire", typeof(System.String));

            // MesureCampagne
            DsGlobal.Tables.Add("MesureCampagne");
            // Each value is attached to a measure, a campaign and a machine, with IdTypeMesure but
            // no TypeMesure text, unlike MachineMesure.
            DsGlobal.Tables["MesureCampagne"].Columns.Add("IdMesureCamp", typeof(System.Int32));
            DsGlobal.Tables["MesureCampagne"].Columns.Add("IdMesure", typeof(System.Int32));
            DsGlobal.Tables["MesureCampagne"].Columns.Add("Mesure", typeof(System.String));
            DsGlobal.Tables["MesureCampagne"].Columns.Add("IdCampagne", typeof(System.Int32));
            DsGlobal.Tables["MesureCampagne"].Columns.Add("IdMachine", typeof(System.Int32));
            DsGlobal.Tables["MesureCampagne"].Columns.Add("Machine", typeof(System.String));
            DsGlobal.Tables["MesureCampagne"].Columns.Add("IdTypeMesure", typeof(System.Int32));
            // Valeur is Decimal, and with IdUnite and Unite alongside, the unit travels with each
            // value row.
            DsGlobal.Tables["MesureCampagne"].Columns.Add("Valeur", typeof(System.Decimal));
            DsGlobal.Tables["MesureCampagne"].Columns.Add("DateMesure", typeof(System.DateTime));
            DsGlobal.Tables["MesureCampagne"].Columns.Add("IdUnite", typeof(System.Int32));
            DsGlobal.Tables["MesureCampagne"].Columns.Add("Unite", typeof(System.String));

            // MesureSilo
            DsGlobal.Tables.Add("MesureSilo");
            // IdSilo is Int32 here but String in Silo, where the column is declared without a
            // type. A DataRelation between them cannot be created, since DataRelation requires
            // matching types.
            DsGlobal.Tables["MesureSilo"].Columns.Add("IdMesureSilo", typeof(System.Int32));
            DsGlobal.Tables["MesureSilo"].Columns.Add("IdSilo", typeof(System.Int32));
            DsGlobal.Tables["MesureSilo"].Columns.Add("Silo", typeof(System.String));
            DsGlobal.Tables["MesureSilo"].Columns.Add("IdCampagne", typeof(System.Int32));
            DsGlobal.Tables["MesureSilo"].Columns.Add("DateMesure", typeof(System.DateTime));
            DsGlobal.Tables["MesureSilo"].Columns.Add("Valeur", typeof(System.Decimal));

            // MatiereCampagne
            DsGlobal.Tables.Add("MatiereCampagne");
            // One Decimal Valeur per article and campaign. Nothing checks the count or the range
            // of these values.
            DsGlobal.Tables["MatiereCampagne"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["MatiereCampagne"].Columns.Add("Matiere", typeof(System.String));
            DsGlobal.Tables["MatiereCampagne"].Columns.Add("IdCampagne", typeof(System.Int32));
            DsGlobal.Tables["MatiereCampagne"].Columns.Add("Valeur", typeof(System.Decimal));

            // MarqueVehicule
            DsGlobal.Tables.Add("MarqueVehicule");
            // Id plus label reference table. Vehicule and LivrePolice copy its label as Marque.
            DsGlobal.Tables["MarqueVehicule"].Columns.Add("IdMarqueVehicule", typeof(System.Int32));
            DsGlobal.Tables["MarqueVehicule"].Columns.Add("Libelle", typeof(System.String));

            // MatiereComposition
            DsGlobal.Tables.Add("MatiereComposition");
            // Pourcentage is a free Decimal. Nothing checks that the rows of one IdComposition add
            // up to a given total.
            DsGlobal.Tables["MatiereComposition"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["MatiereComposition"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["MatiereComposition"].Columns.Add("Matiere", typeof(System.String));
            DsGlobal.Tables["MatiereComposition"].Columns.Add("IdComposition", typeof(System.Int32));
            DsGlobal.Tables["MatiereComposition"].Columns.Add("Composition", typeof(System.String));
            DsGlobal.Tables["MatiereComposition"].Columns.Add("Pourcentage", typeof(System.Decimal));
            DsGlobal.Tables["MatiereComposition"].Columns.Add("IdChaineProd", typeof(System.Int32));
            DsGlobal.Tables["MatiereComposition"].Columns.Add("ChaineProd", typeof(System.String));
            // MatiereProd is a second String next to Matiere, and the two are independent.
            DsGlobal.Tables["MatiereComposition"].Columns.Add("MatiereProd", typeof(System.String));

            // ModeReglement
            DsGlobal.Tables.Add("ModeReglement");
            // Payment modes carry a type id with its text, accounting fields and Systeme as Int32
            // next to Actif as Boolean.
            DsGlobal.Tables["ModeReglement"].Columns.Add("IdModeReglement", typeof(System.Int32));
            DsGlobal.Tables["ModeReglement"].Columns.Add("IdTypeReglement", typeof(System.Int32));
            DsGlobal.Tables["ModeReglement"].Columns.Add("TypeReglement", typeof(System.String));
            // The company id column is named IdSocete in this table. Lookups must use that exact
            // name: row["IdSociete"] on a ModeReglement row throws ArgumentException because no
            // such column exists here.
            DsGlobal.Tables["ModeReglement"].Columns.Add("IdSocete", typeof(System.Int32));
            DsGlobal.Tables["ModeReglement"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["ModeReglement"].Columns.Add("Abreviation", typeof(System.String));
            DsGlobal.Tables["ModeReglement"].Columns.Add("NumComptable", typeof(System.String));
            // CJournal and NumComptable are Strings, so account codes keep leading zeros.
            DsGlobal.Tables["ModeReglement"].Columns.Add("CJournal", typeof(System.String));
            DsGlobal.Tables["ModeReglement"].Columns.Add("Systeme", typeof(System.Int32));
            DsGlobal.Tables["ModeReglement"].Columns.Add("Actif", typeof(System.Boolean));
            DsGlobal.Tables["ModeReglement"].Columns.Add("IdCompteComptable", typeof(System.Int32));

            // ModeTransport
            DsGlobal.Tables.Add("ModeTransport");
            // Id plus label reference table. BonCommande, BookingTransporteur and others copy its
            // label as ModeTransport.
            DsGlobal.Tables["ModeTransport"].Columns.Add("IdModeTransport", typeof(System.Int32));
            DsGlobal.Tables["ModeTransport"].Columns.Add("Libelle", typeof(System.String));

            // ModeleDocument
            DsGlobal.Tables.Add("ModeleDocument");
            // ModeleDoc is Byte[] and holds each document template as binary data in the row.
            // TypeModeleDoc is a String label here, while TypeModeleDocument declares a Byte[]
            // column of the same name.
            DsGlobal.Tables["ModeleDocument"].Columns.Add("IdModeleDoc", typeof(System.Int32));
            DsGlobal.Tables["ModeleDocument"].Columns.Add("IdTypeModeleDoc", typeof(System.Int32));
            DsGlobal.Tables["ModeleDocument"].Columns.Add("TypeModeleDoc", typeof(System.String));
            DsGlobal.Tables["ModeleDocument"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["ModeleDocument"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["ModeleDocument"].Columns.Add("Commentaire", typeof(System.String));
            DsGlobal.Tables["ModeleDocument"].Columns.Add("ModeleDoc", typeof(System.Byte[]));
            DsGlobal.Tables["ModeleDocument"].Columns.Add("Actif", typeof(System.Boolean));

            // MotifArret
            DsGlobal.Tables.Add("MotifArret");
            // Id, label, Actif and comment. ArretMachine copies the label into its Motif column.
            DsGlobal.Tables["MotifArret"].Columns.Add("IdMotifArret", typeof(System.Int32));
            DsGlobal.Tables["MotifArret"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["MotifArret"].Columns.Add("Actif", typeof(System.Boolean));
            DsGlobal.Tables["MotifArret"].Columns.Add("Commentaire", typeof(System.String));

            // Navire
            DsGlobal.Tables.Add("Navire");
            // Id, label and Actif Boolean. Nothing enforces unique labels.
            DsGlobal.Tables["Navire"].Columns.Add("IdNavire", typeof(System.Int32));
            DsGlobal.Tables["Navire"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["Navire"].Columns.Add("Actif", typeof(System.Boolean));

            // OrdreTransport
            DsGlobal.Tables.Add("OrdreTransport");
            // OrdreTransport is the full layout that ConteneurOrdreTransport, PeseeOrdreTransport
            // and OrdreTransportDemandeTransTraitement draw on. Adding a column here does not add
            // it to those tables.
            DsGlobal.Tables["OrdreTransport"].Columns.Add("IdOT", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("IdEtatOT", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("EtatOT", typeof(System.String));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("IdTypeBC", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("IdTypeContenant", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("TypeContenant", typeof(System.String));
            // NumOT is text, so it keeps its exact characters. Qualification and
            // HistoriqueOrdreTransport refer to orders by IdOT or NumOT.
            DsGlobal.Tables["OrdreTransport"].Columns.Add("NumOT", typeof(System.String));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("Poids", typeof(System.Decimal));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("Quantite", typeof(System.Decimal));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("DateEnlevement", typeof(System.DateTime));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("Matiere", typeof(System.String));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("IdVehicule", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("Immatriculation", typeof(System.String));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("NumSerie", typeof(System.String));
            // Epave and CarteGrise are Booleans copied into the order. LivrePolice and Vehicule
            // hold their own columns of the same names.
            DsGlobal.Tables["OrdreTransport"].Columns.Add("Epave", typeof(System.Boolean));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("CarteGrise", typeof(System.Boolean));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("DateLivraison", typeof(System.DateTime));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("IdLivraison", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("IdFacture", typeof(System.Int32));
            // Valide and Recalifie are Int32 here. Filters must compare them with numbers.
            DsGlobal.Tables["OrdreTransport"].Columns.Add("Valide", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("Recalifie", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("IdUtilisateur", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("Utilisateur", typeof(System.String));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("IdTiersPayant", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("TiersPayant", typeof(System.String));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("IdRevendeur", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("Revendeur", typeof(System.String));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("NumBonPeseeClient", typeof(System.String));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("IdEtatChargement", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("CodeEtatChargement", typeof(System.String));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("EtatChargement", typeof(System.String));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("IdPeseeEntree", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("IdPeseeSortie", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("Commentaire", typeof(System.String));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("Client", typeof(System.String));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("Transporteur", typeof(System.String));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("IdChauffeur", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("Chauffeur", typeof(System.String));
            // The four weights are independent Decimals with no Expression deriving PoidsNet.
            DsGlobal.Tables["OrdreTransport"].Columns.Add("PoidsNet", typeof(System.Decimal));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("PoidsBrut", typeof(System.Decimal));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("PoidsEntree", typeof(System.Decimal));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("PoidsSortie", typeof(System.Decimal));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("SaisiePourcentage", typeof(System.Boolean));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("Complete", typeof(System.Boolean));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("Facture", typeof(System.Boolean));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("NumFacture", typeof(System.String));
            // IdUnite, Unite and NumVoyage sit after NumFacture. They are the three columns that
            // ConteneurOrdreTransport does not carry.
            DsGlobal.Tables["OrdreTransport"].Columns.Add("IdUnite", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("Unite", typeof(System.String));
            DsGlobal.Tables["OrdreTransport"].Columns.Add("NumVoyage", typeof(System.String));

            // OrdreTransportDemandeTransTraitement
            DsGlobal.Tables.Add("OrdreTransportDemandeTransTraitement");
            // After IdDemTransTraitement, the columns IdOT through Matiere match OrdreTransport's
            // first thirteen in order and type, followed by IdUnite and Unite.
            DsGlobal.Tables["OrdreTransportDemandeTransTraitement"].Columns.Add("IdDemTransTraitement", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransportDemandeTransTraitement"].Columns.Add("IdOT", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransportDemandeTransTraitement"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransportDemandeTransTraitement"].Columns.Add("IdEtatOT", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransportDemandeTransTraitement"].Columns.Add("EtatOT", typeof(System.String));
            DsGlobal.Tables["OrdreTransportDemandeTransTraitement"].Columns.Add("IdTypeBC", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransportDemandeTransTraitement"].Columns.Add("IdTypeContenant", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransportDemandeTransTraitement"].Columns.Add("TypeContenant", typeof(System.String));
            DsGlobal.Tables["OrdreTransportDemandeTransTraitement"].Columns.Add("NumOT", typeof(System.String));
            DsGlobal.Tables["OrdreTransportDemandeTransTraitement"].Columns.Add("Poids", typeof(System.Decimal));
            DsGlobal.Tables["OrdreTransportDemandeTransTraitement"].Columns.Add("Quantite", typeof(System.Decimal));
            DsGlobal.Tables["OrdreTransportDemandeTransTraitement"].Columns.Add("DateEnlevement", typeof(System.DateTime));
            DsGlobal.Tables["OrdreTransportDemandeTransTraitement"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransportDemandeTransTraitement"].Columns.Add("Matiere", typeof(System.String));
            DsGlobal.Tables["OrdreTransportDemandeTransTraitement"].Columns.Add("IdUnite", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransportDemandeTransTraitement"].Columns.Add("Unite", typeof(System.String));

            // OrigineStock
            DsGlobal.Tables.Add("OrigineStock");
            // Id plus label reference table. Stock copies its label as OrigineStock.
            DsGlobal.Tables["OrigineStock"].Columns.Add("IdOrigineStock", typeof(System.Int32));
            DsGlobal.Tables["OrigineStock"].Columns.Add("Libelle", typeof(System.String));

            // Operation
            DsGlobal.Tables.Add("Operation");
            // Each operation row keeps both Debit and Credit as Decimals, and nothing requires one
            // of them to be zero.
            DsGlobal.Tables["Operation"].Columns.Add("IdOperation", typeof(System.Int32));
            DsGlobal.Tables["Operation"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["Operation"].Columns.Add("Client", typeof(System.String));
            // Sel is an Int32 that starts as DBNull on a new row. A filter such as "Sel = 1" skips
            // rows where it was never set.
            DsGlobal.Tables["Operation"].Columns.Add("Sel", typeof(System.Int32));
            DsGlobal.Tables["Operation"].Columns.Add("NumPiece", typeof(System.String));
            DsGlobal.Tables["Operation"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["Operation"].Columns.Add("Debit", typeof(System.Decimal));
            DsGlobal.Tables["Operation"].Columns.Add("Credit", typeof(System.Decimal));
            DsGlobal.Tables["Operation"].Columns.Add("DateOp", typeof(System.DateTime));
            DsGlobal.Tables["Operation"].Columns.Add("DateEch", typeof(System.DateTime));
            DsGlobal.Tables["Operation"].Columns.Add("IdModeReglement", typeof(System.Int32));
            DsGlobal.Tables["Operation"].Columns.Add("ModeReglement", typeof(System.String));
            DsGlobal.Tables["Operation"].Columns.Add("IdTypeEcriture", typeof(System.Int32));
            DsGlobal.Tables["Operation"].Columns.Add("TypeEcriture", typeof(System.String));
            // CLettrage is text and DateLettrage a DateTime, set independently.
            DsGlobal.Tables["Operation"].Columns.Add("CLettrage", typeof(System.String));
            DsGlobal.Tables["Operation"].Columns.Add("DateLettrage", typeof(System.DateTime));
            // IdImpaye and Impaye are both Int32. IdFacture and IdAvoir are plain references with
            // no relation to Facture.
            DsGlobal.Tables["Operation"].Columns.Add("IdImpaye", typeof(System.Int32));
            DsGlobal.Tables["Operation"].Columns.Add("Impaye", typeof(System.Int32));
            DsGlobal.Tables["Operation"].Columns.Add("IdFacture", typeof(System.Int32));
            DsGlobal.Tables["Operation"].Columns.Add("Commentaire", typeof(System.String));
            DsGlobal.Tables["Operation"].Columns.Add("IdAvoir", typeof(System.Int32));

            // OperationExportSage
            DsGlobal.Tables.Add("OperationExportSage");
            // Link between an operation and an export batch. With no key, an operation can be
            // linked to the same batch twice.
            DsGlobal.Tables["OperationExportSage"].Columns.Add("IdOperation", typeof(System.Int32));
            DsGlobal.Tables["OperationExportSage"].Columns.Add("IdExportSage", typeof(System.Int32));

            // Personne
            DsGlobal.Tables.Add("Personne");
            // The base person layout that Chauffeur, Client, Contact, CentreTraitement and
            // Utilisateur repeat. A column added here is not added to them.
            DsGlobal.Tables["Personne"].Columns.Add("IdPersonne", typeof(System.Int32));
            DsGlobal.Tables["Personne"].Columns.Add("PersPhysique", typeof(System.Int32));
            DsGlobal.Tables["Personne"].Columns.Add("IdTitre", typeof(System.Int32));
            DsGlobal.Tables["Personne"].Columns.Add("IdFormeJurid", typeof(System.Int32));
            DsGlobal.Tables["Personne"].Columns.Add("Nom", typeof(System.String));
            DsGlobal.Tables["Personne"].Columns.Add("Prenom", typeof(System.String));
            DsGlobal.Tables["Personne"].Columns.Add("Personne", typeof(System.String));
            DsGlobal.Tables["Personne"].Columns.Add("Siren", typeof(System.String));
            DsGlobal.Tables["Personne"].Columns.Add("Siret", typeof(System.String));
            DsGlobal.Tables["Personne"].Columns.Add("NAF", typeof(System.String));
            DsGlobal.Tables["Personne"].Columns.Add("RCS", typeof(System.String));
            DsGlobal.Tables["Personne"].Columns.Add("SiteWeb", typeof(System.String));
            DsGlobal.Tables["Personne"].Columns.Add("Capital", typeof(System.Decimal));
            // Photo is Byte[], holding the image bytes in the row or DBNull.
            DsGlobal.Tables["Personne"].Columns.Add("Photo", typeof(System.Byte[]));

            // Pesee
            DsGlobal.Tables.Add("Pesee");
            // Pesee is the widest table here, a weighing record with party ids and names, weights,
            // scale counters, flags and audit columns. Its ItemArray has close to ninety values in
            // this order.
            DsGlobal.Tables["Pesee"].Columns.Add("IdPesee", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("IdTypePesee", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("TypePesee", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("IdSensPesee", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("SensPesee", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("Transporteur", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("Client", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("IdUtilisateur", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("Utilisateur", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("IdChauffeur", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("Chauffeur", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("IdVehicule", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("Vehicule", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("IdTiersPayant", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("TiersPayant", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("IdRevendeur", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("Revendeur", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("IdComposition", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("Composition", typeof(System.String));
            // IdBonCommande and MultiClient sit in the middle of the table, and MultiClient starts
            // as DBNull.
            DsGlobal.Tables["Pesee"].Columns.Add("IdBonCommande", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("MultiClient", typeof(System.Boolean));
            // IdPeseeRef is a reference to another IdPesee. With no relation declared, a value
            // pointing to a missing row is accepted.
            DsGlobal.Tables["Pesee"].Columns.Add("IdPeseeRef", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("Quantite", typeof(System.Decimal));
            // PoidsBrut, PoidsVide and PoidsNet are stored without an Expression. With PoidsBrut
            // 12500 and PoidsVide 8200, PoidsNet keeps whatever is written rather than 4300.
            DsGlobal.Tables["Pesee"].Columns.Add("PoidsBrut", typeof(System.Decimal));
            DsGlobal.Tables["Pesee"].Columns.Add("PoidsVide", typeof(System.Decimal));
            DsGlobal.Tables["Pesee"].Columns.Add("PoidsNet", typeof(System.Decimal));
            // CodeEntreeSortie is a String and is compared as text in filters.
            DsGlobal.Tables["Pesee"].Columns.Add("CodeEntreeSortie", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("IdLivraison", typeof(System.Int32));
            // ChronoPesee is a String, while ChronoIndicateurEntree and the other Chrono columns
            // below are Int32. Sorting on ChronoPesee is textual, so "10" precedes "9".
            DsGlobal.Tables["Pesee"].Columns.Add("ChronoPesee", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("DateCreation", typeof(System.DateTime));
            DsGlobal.Tables["Pesee"].Columns.Add("DatePesee", typeof(System.DateTime));
            // IdClientGIP, IdTransporteurGIP and IdArticleGIP are Int32 ids kept beside the local
            // IdClient and IdTransporteur. Nothing keeps the two kinds of id in step.
            DsGlobal.Tables["Pesee"].Columns.Add("IdClientGIP", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("IdTransporteurGIP", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("Immatriculation", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("IdArticleGIP", typeof(System.Int32));
            // IdBorneSortie, IdTypeVehicule and IdBorneEntree are Int32, with the exit column
            // before the entry column in ordinal order.
            DsGlobal.Tables["Pesee"].Columns.Add("IdBorneSortie", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("IdTypeVehicule", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("IdBorneEntree", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("NumBonPeseeClient", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("NumLivraison", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("IdConteneur", typeof(System.Int32));
            // NbVHUSansCG and NbVHUAvecCG are whole-number counts with no range check.
            DsGlobal.Tables["Pesee"].Columns.Add("NbVHUSansCG", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("NbVHUAvecCG", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("IdCircuit", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("Circuit", typeof(System.String));
            // CodeDSD is a single String in this table, while Livraison keeps separate entry and
            // exit codes.
            DsGlobal.Tables["Pesee"].Columns.Add("CodeDSD", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("DateEvenementEntree", typeof(System.DateTime));
            // These four Chrono columns are Int32, so they sort numerically, unlike ChronoPesee.
            DsGlobal.Tables["Pesee"].Columns.Add("ChronoIndicateurEntree", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("ChronoEvenementEntree", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("ChronoIndicateurSortie", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("ChronoEvenementSortie", typeof(System.Int32));
            // CodeParc, IdProvenance and IdDestination are Int32, while TypeBadge and IdBadgeGIP
            // below are Strings.
            DsGlobal.Tables["Pesee"].Columns.Add("CodeParc", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("IdProvenance", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("IdDestination", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("TypeBadge", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("IdBadgeGIP", typeof(System.String));
            // CodeAnalytique1 to CodeAnalytique3 are Int32 here, while Article and Tarif hold
            // CodeAnalytique as a String.
            DsGlobal.Tables["Pesee"].Columns.Add("CodeAnalytique1", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("CodeAnalytique2", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("CodeAnalytique3", typeof(System.Int32));
            // The four CodeModification columns and CodeSuppression are Int32. Lookups must use
            // each name exactly as written, including CodeModificationTranporteur and
            // CodeModifcationVehicule.
            DsGlobal.Tables["Pesee"].Columns.Add("CodeModificationClient", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("CodeModificationTranporteur", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("CodeModifcationVehicule", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("CodeModificationProvenance", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("CodeSuppression", typeof(System.Int32));
            // Every Flag column is a String, not a Boolean. A filter must compare it with text in
            // quotes, and DBNull rows match no comparison.
            DsGlobal.Tables["Pesee"].Columns.Add("FlagInterventionPeseur", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("FlagPasDeBadgeAnalytique", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("FlagBadgeNonConcordant", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("FlagMessageAuPeseur", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("FlagDefautTare", typeof(System.String));
            // FlagDefaultSurcharge keeps this exact spelling, which lookups by name must use.
            DsGlobal.Tables["Pesee"].Columns.Add("FlagDefaultSurcharge", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("FlagTicketDemande", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("FlagManquePapier", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("FlagBouragePapier", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("FlagTicketEditer", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("FlagCompartimente", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("FlagPoidsNetForce", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("FlagAnomalie", typeof(System.String));
            // ModePesage, ModeEnregistrementPesee and StatutPesee are Strings compared as text.
            DsGlobal.Tables["Pesee"].Columns.Add("ModePesage", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("ModeEnregistrementPesee", typeof(System.String));
            DsGlobal.Tables["Pesee"].Columns.Add("StatutPesee", typeof(System.String));
            // ChronoBSDI is Int32, followed by creation and modification user ids and a
            // DateModification DateTime.
            DsGlobal.Tables["Pesee"].Columns.Add("ChronoBSDI", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("IdUtilisateurCreation", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("IdUtilisateurModification", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("DateModification", typeof(System.DateTime));
            // IdExtraction is Int32 and FlagSuppression is a String like the other flags.
            DsGlobal.Tables["Pesee"].Columns.Add("IdExtraction", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("FlagSuppression", typeof(System.String));
            // ChronoCommentaire is Int32 and CommentairePeseur is free text, closing the table.
            DsGlobal.Tables["Pesee"].Columns.Add("ChronoCommentaire", typeof(System.Int32));
            DsGlobal.Tables["Pesee"].Columns.Add("CommentairePeseur", typeof(System.String));

            // PeseeClient
            DsGlobal.Tables.Add("PeseeClient");
            // Each row pairs a weighing with a client and that client's Quantite and weights. With
            // no key, several rows can share an IdPesee.
            DsGlobal.Tables["PeseeClient"].Columns.Add("IdPesee", typeof(System.Int32));
            DsGlobal.Tables["PeseeClient"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["PeseeClient"].Columns.Add("Client", typeof(System.String));
            DsGlobal.Tables["PeseeClient"].Columns.Add("Quantite", typeof(System.Decimal));
            DsGlobal.Tables["PeseeClient"].Columns.Add("PoidsNet", typeof(System.Decimal));
            // PoidsBrut and PoidsNet per client are independent Decimals. Nothing checks that they
            // add up to the Pesee totals.
            DsGlobal.Tables["PeseeClient"].Columns.Add("PoidsBrut", typeof(System.Decimal));

            // PeseeContenant
            DsGlobal.Tables.Add("PeseeContenant");
            // Container type lines of a weighing, with Quantite and Poids as Decimals. Several
            // rows can share an IdPesee.
            DsGlobal.Tables["PeseeContenant"].Columns.Add("IdPesee", typeof(System.Int32));
            DsGlobal.Tables["PeseeContenant"].Columns.Add("IdTypeContenant", typeof(System.Int32));
            DsGlobal.Tables["PeseeContenant"].Columns.Add("TypeContenant", typeof(System.String));
            DsGlobal.Tables["PeseeContenant"].Columns.Add("Quantite", typeof(System.Decimal));
            DsGlobal.Tables["PeseeContenant"].Columns.Add("Poids", typeof(System.Decimal));

            // PeseeOrdreTransport
            DsGlobal.Tables.Add("PeseeOrdreTransport");
            // Holds a subset of OrdreTransport's columns through Epave, with IdSociete placed
            // before IdOT and IdPesee in front. Values match OrdreTransport by name and type but
            // not by ordinal.
            DsGlobal.Tables["PeseeOrdreTransport"].Columns.Add("IdPesee", typeof(System.Int32));
            DsGlobal.Tables["PeseeOrdreTransport"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["PeseeOrdreTransport"].Columns.Add("IdOT", typeof(System.Int32));
            DsGlobal.Tables["PeseeOrdreTransport"].Columns.Add("IdEtatOT", typeof(System.Int32));
            DsGlobal.Tables["PeseeOrdreTransport"].Columns.Add("EtatOT", typeof(System.String));
            DsGlobal.Tables["PeseeOrdreTransport"].Columns.Add("IdTypeBC", typeof(System.Int32));
            DsGlobal.Tables["PeseeOrdreTransport"].Columns.Add("IdTypeContenant", typeof(System.Int32));
            DsGlobal.Tables["PeseeOrdreTransport"].Columns.Add("TypeContenant", typeof(System.String));
            DsGlobal.Tables["PeseeOrdreTransport"].Columns.Add("NumOT", typeof(System.String));
            DsGlobal.Tables["PeseeOrdreTransport"].Columns.Add("Poids", typeof(System.Decimal));
            DsGlobal.Tables["PeseeOrdreTransport"].Columns.Add("Quantite", typeof(System.Decimal));
            DsGlobal.Tables["PeseeOrdreTransport"].Columns.Add("DateEnlevement", typeof(System.DateTime));
            DsGlobal.Tables["PeseeOrdreTransport"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["PeseeOrdreTransport"].Columns.Add("Matiere", typeof(System.String));
            DsGlobal.Tables["PeseeOrdreTransport"].Columns.Add("IdVehicule", typeof(System.Int32));
            DsGlobal.Tables["PeseeOrdreTransport"].Columns.Add("Immatriculation", typeof(System.String));
            DsGlobal.Tables["PeseeOrdreTransport"].Columns.Add("NumSerie", typeof(System.String));
            // Epave is the last column, without CarteGrise, which OrdreTransport carries right
            // after it.
            DsGlobal.Tables["PeseeOrdreTransport"].Columns.Add("Epave", typeof(System.Boolean));

            // PeseeEnAttente
            DsGlobal.Tables.Add("PeseeEnAttente");
            // PeseeEnAttente and PeseeEnSortie have identical columns in the same order and types.
            // A row's ItemArray from one can be added to the other unchanged.
            DsGlobal.Tables["PeseeEnAttente"].Columns.Add("IdPesee", typeof(System.Int32));
            DsGlobal.Tables["PeseeEnAttente"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["PeseeEnAttente"].Columns.Add("Transporteur", typeof(System.String));
            DsGlobal.Tables["PeseeEnAttente"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["PeseeEnAttente"].Columns.Add("Client", typeof(System.String));
            DsGlobal.Tables["PeseeEnAttente"].Columns.Add("IdUtilisateur", typeof(System.Int32));
            DsGlobal.Tables["PeseeEnAttente"].Columns.Add("Utilisateur", typeof(System.String));
            DsGlobal.Tables["PeseeEnAttente"].Columns.Add("IdChauffeur", typeof(System.Int32));
            DsGlobal.Tables["PeseeEnAttente"].Columns.Add("Chauffeur", typeof(System.String));
            DsGlobal.Tables["PeseeEnAttente"].Columns.Add("IdVehicule", typeof(System.Int32));
            DsGlobal.Tables["PeseeEnAttente"].Columns.Add("Vehicule", typeof(System.String));
            DsGlobal.Tables["PeseeEnAttente"].Columns.Add("IdComposition", typeof(System.Int32));
            DsGlobal.Tables["PeseeEnAttente"].Columns.Add("Composition", typeof(System.String));
            // PoidsBrut, PoidsVide and PoidsNet behave as in Pesee: stored values with no derived
            // PoidsNet.
            DsGlobal.Tables["PeseeEnAttente"].Columns.Add("PoidsBrut", typeof(System.Decimal));
            DsGlobal.Tables["PeseeEnAttente"].Columns.Add("PoidsVide", typeof(System.Decimal));
            DsGlobal.Tables["PeseeEnAttente"].Columns.Add("PoidsNet", typeof(System.Decimal));
            DsGlobal.Tables["PeseeEnAttente"].Columns.Add("CodeEntreeSortie", typeof(System.String));
            DsGlobal.Tables["PeseeEnAttente"].Columns.Add("IdLivraison", typeof(System.Int32));
            // IdBonCommande and NumVoyage close the table: an id with the trip number copied as
            // text.
            DsGlobal.Tables["PeseeEnAttente"].Columns.Add("IdBonCommande", typeof(System.Int32));
            DsGlobal.Tables["PeseeEnAttente"].Columns.Add("NumVoyage", typeof(System.String));

            // PeseeOrigine
            DsGlobal.Tables.Add("PeseeOrigine");
            // Links a weighing to a town by IdVille with NomVille copied as text. Several rows can
            // share an IdPesee.
            DsGlobal.Tables["PeseeOrigine"].Columns.Add("IdPesee", typeof(System.Int32));
            DsGlobal.Tables["PeseeOrigine"].Columns.Add("IdVille", typeof(System.Int32));
            DsGlobal.Tables["PeseeOrigine"].Columns.Add("NomVille", typeof(System.String));

            // PeseeEnSortie
            DsGlobal.Tables.Add("PeseeEnSortie");
            // Identical schema to PeseeEnAttente, so the two must be changed together to keep
            // their ItemArray layouts aligned.
            DsGlobal.Tables["PeseeEnSortie"].Columns.Add("IdPesee", typeof(System.Int32));
            DsGlobal.Tables["PeseeEnSortie"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["PeseeEnSortie"].Columns.Add("Transporteur", typeof(System.String));
            DsGlobal.Tables["PeseeEnSortie"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["PeseeEnSortie"].Columns.Add("Client", typeof(System.String));
            DsGlobal.Tables["PeseeEnSortie"].Columns.Add("IdUtilisateur", typeof(System.Int32));
            DsGlobal.Tables["PeseeEnSortie"].Columns.Add("Utilisateur", typeof(System.String));
            DsGlobal.Tables["PeseeEnSortie"].Columns.Add("IdChauffeur", typeof(System.Int32));
            DsGlobal.Tables["PeseeEnSortie"].Columns.Add("Chauffeur", typeof(System.String));
            DsGlobal.Tables["PeseeEnSortie"].Columns.Add("IdVehicule", typeof(System.Int32));
            DsGlobal.Tables["PeseeEnSortie"].Columns.Add("Vehicule", typeof(System.String));
            DsGlobal.Tables["PeseeEnSortie"].Columns.Add("IdComposition", typeof(System.Int32));
            DsGlobal.Tables["PeseeEnSortie"].Columns.Add("Composition", typeof(System.String));
            DsGlobal.Tables["PeseeEnSortie"].Columns.Add("PoidsBrut", typeof(System.Decimal));
            DsGlobal.Tables["PeseeEnSortie"].Columns.Add("PoidsVide", typeof(System.Decimal));
            DsGlobal.Tables["PeseeEnSortie"].Columns.Add("PoidsNet", typeof(System.Decimal));
            DsGlobal.Tables["PeseeEnSortie"].Columns.Add("CodeEntreeSortie", typeof(System.String));
            DsGlobal.Tables["PeseeEnSortie"].Columns.Add("IdLivraison", typeof(System.Int32));
            DsGlobal.Tables["PeseeEnSortie"].Columns.Add("IdBonCommande", typeof(System.Int32));
            DsGlobal.Tables["PeseeEnSortie"].Columns.Add("NumVoyage", typeof(System.String));

            // PeseePieceCivile
            DsGlobal.Tables.Add("PeseePieceCivile");
            // PieceCivile's columns with IdPesee added in front, so PieceCivile values sit one
            // ordinal later here.
            DsGlobal.Tables["PeseePieceCivile"].Columns.Add("IdPesee", typeof(System.Int32));
            DsGlobal.Tables["PeseePieceCivile"].Columns.Add("IdPieceCiv", typeof(System.Int32));
            DsGlobal.Tables["PeseePieceCivile"].Columns.Add("IdTypePieceCiv", typeof(System.Int32));
            DsGlobal.Tables["PeseePieceCivile"].Columns.Add("TypePieceCivile", typeof(System.String));
            DsGlobal.Tables["PeseePieceCivile"].Columns.Add("Numero", typeof(System.String));
            DsGlobal.Tables["PeseePieceCivile"].Columns.Add("DateDelivrance", typeof(System.DateTime));
            DsGlobal.Tables["PeseePieceCivile"].Columns.Add("LieuDelivrance", typeof(System.String));
            DsGlobal.Tables["PeseePieceCivile"].Columns.Add("Note1", typeof(System.String));
            DsGlobal.Tables["PeseePieceCivile"].Columns.Add("Note2", typeof(System.String));
            DsGlobal.Tables["PeseePieceCivile"].Columns.Add("Note3", typeof(System.String));

            // PieceCivile
            DsGlobal.Tables.Add("PieceCivile");
            // The base identity-document layout. ClientPieceCivile, PeseePieceCivile and
            // OrdreTransportPieceCivile repeat it with an extra owner id.
            DsGlobal.Tables["PieceCivile"].Columns.Add("IdPieceCiv", typeof(System.Int32));
            DsGlobal.Tables["PieceCivile"].Columns.Add("IdTypePieceCiv", typeof(System.Int32));
            DsGlobal.Tables["PieceCivile"].Columns.Add("TypePieceCivile", typeof(System.String));
            DsGlobal.Tables["PieceCivile"].Columns.Add("Numero", typeof(System.String));
            // DateDelivrance is a DateTime. Note1 to Note3 are three free Strings with no rule on
            // which to fill first.
            DsGlobal.Tables["PieceCivile"].Columns.Add("DateDelivrance", typeof(System.DateTime));
            DsGlobal.Tables["PieceCivile"].Columns.Add("LieuDelivrance", typeof(System.String));
            DsGlobal.Tables["PieceCivile"].Columns.Add("Note1", typeof(System.String));
            DsGlobal.Tables["PieceCivile"].Columns.Add("Note2", typeof(System.String));
            DsGlobal.Tables["PieceCivile"].Columns.Add("Note3", typeof(System.String));

            // Port
            DsGlobal.Tables.Add("Port");
            // Embarquement and Debarquement are Int32, not Boolean. Filters must compare them with
            // numbers, and a port can hold any value in both.
            DsGlobal.Tables["Port"].Columns.Add("IdPort", typeof(System.Int32));
            DsGlobal.Tables["Port"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["Port"].Columns.Add("Embarquement", typeof(System.Int32));
            DsGlobal.Tables["Port"].Columns.Add("Debarquement", typeof(System.Int32));
            DsGlobal.Tables["Port"].Columns.Add("Actif", typeof(System.Boolean));

            // PrixDegressif
            DsGlobal.Tables.Add("PrixDegressif");
            // BorneMin and BorneMax have no check between them. A row with BorneMin 100 and
            // BorneMax 50 is accepted, and rows of one IdArticle may overlap.
            DsGlobal.Tables["PrixDegressif"].Columns.Add("IdPrixDegressif", typeof(System.Int32));
            DsGlobal.Tables["PrixDegressif"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["PrixDegressif"].Columns.Add("BorneMin", typeof(System.Decimal));
            DsGlobal.Tables["PrixDegressif"].Columns.Add("BorneMax", typeof(System.Decimal));
            // Prix is Decimal. Several price bands for one IdArticle can exist because nothing is
            // unique.
            DsGlobal.Tables["PrixDegressif"].Columns.Add("Prix", typeof(System.Decimal));

            // Qualification
            DsGlobal.Tables.Add("Qualification");
            // Pourcentage, Tonnage and Nombre are independent per row. Nothing checks that the
            // Pourcentage values of one IdLivraison add up to a total.
            DsGlobal.Tables["Qualification"].Columns.Add("IdQualification", typeof(System.Int32));
            DsGlobal.Tables["Qualification"].Columns.Add("IdLivraison", typeof(System.Int32));
            DsGlobal.Tables["Qualification"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["Qualification"].Columns.Add("Matiere", typeof(System.String));
            DsGlobal.Tables["Qualification"].Columns.Add("Pourcentage", typeof(System.Decimal));
            DsGlobal.Tables["Qualification"].Columns.Add("Tonnage", typeof(System.Decimal));
            DsGlobal.Tables["Qualification"].Columns.Add("Nombre", typeof(System.Int32));
            // IdOT with NumOT, IdStock and Immatriculation tie a qualification line to an order, a
            // stock movement and a vehicle plate, all as plain values.
            DsGlobal.Tables["Qualification"].Columns.Add("IdOT", typeof(System.Int32));
            DsGlobal.Tables["Qualification"].Columns.Add("NumOT", typeof(System.String));
            DsGlobal.Tables["Qualification"].Columns.Add("IdStock", typeof(System.Int32));
            DsGlobal.Tables["Qualification"].Columns.Add("Immatriculation", typeof(System.String));

            // Quart
            DsGlobal.Tables.Add("Quart");
            // HeureDeb and HeureFin are TimeSpan, a time of day held as an offset from midnight.
            // Nothing requires HeureFin after HeureDeb, so a span such as 22:00 to 06:00 is stored
            // as given.
            DsGlobal.Tables["Quart"].Columns.Add("IdQuart", typeof(System.Int32));
            DsGlobal.Tables["Quart"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["Quart"].Columns.Add("HeureDeb", typeof(System.TimeSpan));
            DsGlobal.Tables["Quart"].Columns.Add("HeureFin", typeof(System.TimeSpan));

            // Pays
            DsGlobal.Tables.Add("Pays");
            // CodePays and NomPays are Strings. VilleGlobal carries NomPays copies keyed by
            // IdPays.
            DsGlobal.Tables["Pays"].Columns.Add("IdPays", typeof(System.Int32));
            DsGlobal.Tables["Pays"].Columns.Add("CodePays", typeof(System.String));
            DsGlobal.Tables["Pays"].Columns.Add("NomPays", typeof(System.String));

            // Produit
            DsGlobal.Tables.Add("Produit");
            // Keyed by IdArticle rather than an own id, with IdSage as String and IdGIP as Int32,
            // following the pattern of Client.
            DsGlobal.Tables["Produit"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["Produit"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["Produit"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["Produit"].Columns.Add("Commentaire", typeof(System.String));
            DsGlobal.Tables["Produit"].Columns.Add("IdChaineProd", typeof(System.Int32));
            DsGlobal.Tables["Produit"].Columns.Add("ChaineProduction", typeof(System.String));
            DsGlobal.Tables["Produit"].Columns.Add("IdSage", typeof(System.String));
            DsGlobal.Tables["Produit"].Columns.Add("IdGIP", typeof(System.Int32));
            DsGlobal.Tables["Produit"].Columns.Add("Actif", typeof(System.Boolean));

            // Production
            DsGlobal.Tables.Add("Production");
            // Tonnage and TonnageEntrant are stored totals. Nothing sums ProductionDetail or
            // ProductionEntrant rows into them.
            DsGlobal.Tables["Production"].Columns.Add("IdProduction", typeof(System.Int32));
            DsGlobal.Tables["Production"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["Production"].Columns.Add("NumProduction", typeof(System.String));
            DsGlobal.Tables["Production"].Columns.Add("IdChaineProd", typeof(System.Int32));
            DsGlobal.Tables["Production"].Columns.Add("ChaineProduction", typeof(System.String));
            // IdQuart is paired with the Quart text, and DateDebut and DateFin are independent
            // DateTime values.
            DsGlobal.Tables["Production"].Columns.Add("IdQuart", typeof(System.Int32));
            DsGlobal.Tables["Production"].Columns.Add("Quart", typeof(System.String));
            DsGlobal.Tables["Production"].Columns.Add("DateDebut", typeof(System.DateTime));
            DsGlobal.Tables["Production"].Columns.Add("DateFin", typeof(System.DateTime));
            DsGlobal.Tables["Production"].Columns.Add("Commentaire", typeof(System.String));
            DsGlobal.Tables["Production"].Columns.Add("Tonnage", typeof(System.Decimal));
            DsGlobal.Tables["Production"].Columns.Add("TonnageEntrant", typeof(System.Decimal));

            // ProductionDetail
            DsGlobal.Tables.Add("ProductionDetail");
            // NumProdDetail, NumManuel, NumScelle and CodeBar are four separate Strings, so each
            // keeps its exact characters.
            DsGlobal.Tables["ProductionDetail"].Columns.Add("IdProductionDetail", typeof(System.Int32));
            DsGlobal.Tables["ProductionDetail"].Columns.Add("IdProduction", typeof(System.Int32));
            DsGlobal.Tables["ProductionDetail"].Columns.Add("NumProduction", typeof(System.String));
            DsGlobal.Tables["ProductionDetail"].Columns.Add("DateDebut", typeof(System.DateTime));
            DsGlobal.Tables["ProductionDetail"].Columns.Add("IdQuart", typeof(System.Int32));
            DsGlobal.Tables["ProductionDetail"].Columns.Add("Quart", typeof(System.String));
            DsGlobal.Tables["ProductionDetail"].Columns.Add("NumProdDetail", typeof(System.String));
            DsGlobal.Tables["ProductionDetail"].Columns.Add("NumManuel", typeof(System.String));
            DsGlobal.Tables["ProductionDetail"].Columns.Add("NumScelle", typeof(System.String));
            DsGlobal.Tables["ProductionDetail"].Columns.Add("CodeBar", typeof(System.String));
            // Quantite and Tonnage are independent Decimals, and IdStock links a detail line to a
            // stock movement by id only.
            DsGlobal.Tables["ProductionDetail"].Columns.Add("Quantite", typeof(System.Decimal));
            DsGlobal.Tables["ProductionDetail"].Columns.Add("Tonnage", typeof(System.Decimal));
            DsGlobal.Tables["ProductionDetail"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["ProductionDetail"].Columns.Add("Article", typeof(System.String));
            DsGlobal.Tables["ProductionDetail"].Columns.Add("IdTypeContenant", typeof(System.Int32));
            DsGlobal.Tables["ProductionDetail"].Columns.Add("TypeContenant", typeof(System.String));
            DsGlobal.Tables["ProductionDetail"].Columns.Add("IdChaineProd", typeof(System.Int32));
            DsGlobal.Tables["ProductionDetail"].Columns.Add("ChaineProduction", typeof(System.String));
            DsGlobal.Tables["ProductionDetail"].Columns.Add("IdStock", typeof(System.Int32));
            DsGlobal.Tables["ProductionDetail"].Columns.Add("Commentaire", typeof(System.String));

            // ProductionEntrant
            DsGlobal.Tables.Add("ProductionEntrant");
            // Shares ProductionDetail's layout up to Quart, then drops the numbering and code
            // columns and keeps Quantite, Tonnage, article, chain, stock and comment.
            DsGlobal.Tables["ProductionEntrant"].Columns.Add("IdProdEntrant", typeof(System.Int32));
            DsGlobal.Tables["ProductionEntrant"].Columns.Add("IdProduction", typeof(System.Int32));
            DsGlobal.Tables["ProductionEntrant"].Columns.Add("NumProduction", typeof(System.String));
            DsGlobal.Tables["ProductionEntrant"].Columns.Add("DateDebut", typeof(System.DateTime));
            DsGlobal.Tables["ProductionEntrant"].Columns.Add("IdQuart", typeof(System.Int32));
            DsGlobal.Tables["ProductionEntrant"].Columns.Add("Quart", typeof(System.String));
            DsGlobal.Tables["ProductionEntrant"].Columns.Add("Quantite", typeof(System.Decimal));
            DsGlobal.Tables["ProductionEntrant"].Columns.Add("Tonnage", typeof(System.Decimal));
            DsGlobal.Tables["ProductionEntrant"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["ProductionEntrant"].Columns.Add("Article", typeof(System.String));
            DsGlobal.Tables["ProductionEntrant"].Columns.Add("IdChaineProd", typeof(System.Int32));
            DsGlobal.Tables["ProductionEntrant"].Columns.Add("ChaineProduction", typeof(System.String));
            DsGlobal.Tables["ProductionEntrant"].Columns.Add("IdStock", typeof(System.Int32));
            DsGlobal.Tables["ProductionEntrant"].Columns.Add("Commentaire", typeof(System.String));

            // ProductionEquipe
            DsGlobal.Tables.Add("ProductionEquipe");
            // Each row assigns a user with a function to a production. With no key, the same user
            // can appear twice for one production.
            DsGlobal.Tables["ProductionEquipe"].Columns.Add("IdProduction", typeof(System.Int32));
            DsGlobal.Tables["ProductionEquipe"].Columns.Add("IdUtilisateur", typeof(System.Int32));
            DsGlobal.Tables["ProductionEquipe"].Columns.Add("Utilisateur", typeof(System.String));
            DsGlobal.Tables["ProductionEquipe"].Columns.Add("IdFonction", typeof(System.Int32));
            DsGlobal.Tables["ProductionEquipe"].Columns.Add("Fonction", typeof(System.String));

            // RegistreDechet
            DsGlobal.Tables.Add("RegistreDechet");
            // A flattened register row with client, transporter and company details as text. There
            // is no own id, and NumLivraison is ordinal 0.
            DsGlobal.Tables["RegistreDechet"].Columns.Add("NumLivraison", typeof(System.String));
            DsGlobal.Tables["RegistreDechet"].Columns.Add("IdClient", typeof(System.Int32));
            // IdPersonne_Client and IdPersonne_Transporteur use an underscore in their names.
            // Lookups by name must match that spelling.
            DsGlobal.Tables["RegistreDechet"].Columns.Add("IdPersonne_Client", typeof(System.Int32));
            DsGlobal.Tables["RegistreDechet"].Columns.Add("Client", typeof(System.String));
            // Client_Adresse, Transporteur_Adresse and Societe_Adresse are single Strings, each a
            // whole address in one value.
            DsGlobal.Tables["RegistreDechet"].Columns.Add("Client_Adresse", typeof(System.String));
            DsGlobal.Tables["RegistreDechet"].Columns.Add("SirenClient", typeof(System.String));
            DsGlobal.Tables["RegistreDechet"].Columns.Add("SiretClient", typeof(System.String));
            // Tonnage is Decimal and DateLivraison DateTime, the only non-text, non-id columns of
            // this register.
            DsGlobal.Tables["RegistreDechet"].Columns.Add("Tonnage", typeof(System.Decimal));
            DsGlobal.Tables["RegistreDechet"].Columns.Add("DateLivraison", typeof(System.DateTime));
            DsGlobal.Tables["RegistreDechet"].Columns.Add("Article", typeof(System.String));
            DsGlobal.Tables["RegistreDechet"].Columns.Add("RubriqueDechet", typeof(System.String));
            DsGlobal.Tables["RegistreDechet"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["RegistreDechet"].Columns.Add("IdPersonne_Transporteur", typeof(System.Int32));
            DsGlobal.Tables["RegistreDechet"].Columns.Add("Transporteur", typeof(System.String));
            DsGlobal.Tables["RegistreDechet"].Columns.Add("Transporteur_Adresse", typeof(System.String));
            DsGlobal.Tables["RegistreDechet"].Columns.Add("SirenTransporteur", typeof(System.String));
            DsGlobal.Tables["RegistreDechet"].Columns.Add("SiretTransporteur", typeof(System.String));
            // NumRecepisse and the Societe_ columns are Strings copied per row, so every register
            // line repeats the company fields.
            DsGlobal.Tables["RegistreDechet"].Columns.Add("NumRecepisse", typeof(System.String));
            DsGlobal.Tables["RegistreDechet"].Columns.Add("Societe_Nom", typeof(System.String));
            DsGlobal.Tables["RegistreDechet"].Columns.Add("Societe_Adresse", typeof(System.String));
            DsGlobal.Tables["RegistreDechet"].Columns.Add("Societe_Siren", typeof(System.String));
            DsGlobal.Tables["RegistreDechet"].Columns.Add("Societe_Siret", typeof(System.String));
            DsGlobal.Tables["RegistreDechet"].Columns.Add("Societe_Email", typeof(System.String));

            // Reglement
            DsGlobal.Tables.Add("Reglement");
            // A payment row holds Credit and MntHT as separate Decimals, with no Expression
            // linking them.
            DsGlobal.Tables["Reglement"].Columns.Add("IdReglement", typeof(System.Int32));
            DsGlobal.Tables["Reglement"].Columns.Add("IdOperation", typeof(System.Int32));
            DsGlobal.Tables["Reglement"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["Reglement"].Columns.Add("Client", typeof(System.String));
            DsGlobal.Tables["Reglement"].Columns.Add("NumPiece", typeof(System.String));
            DsGlobal.Tables["Reglement"].Columns.Add("DateOp", typeof(System.DateTime));
            DsGlobal.Tables["Reglement"].Columns.Add("IdModeReglement", typeof(System.Int32));
            DsGlobal.Tables["Reglement"].Columns.Add("ModeReglement", typeof(System.String));
            DsGlobal.Tables["Reglement"].Columns.Add("Credit", typeof(System.Decimal));
            DsGlobal.Tables["Reglement"].Columns.Add("MntHT", typeof(System.Decimal));

            // ReglementDetail
            DsGlobal.Tables.Add("ReglementDetail");
            // ResteARegler and MontantRegle are stored, not computed. With MntTTC 120.00 and
            // MontantRegle 50.00, ResteARegler keeps whatever is written rather than 70.00.
            DsGlobal.Tables["ReglementDetail"].Columns.Add("IdReglDetail", typeof(System.Int32));
            DsGlobal.Tables["ReglementDetail"].Columns.Add("IdReglement", typeof(System.Int32));
            DsGlobal.Tables["ReglementDetail"].Columns.Add("IdOperation", typeof(System.Int32));
            DsGlobal.Tables["ReglementDetail"].Columns.Add("IdFacture", typeof(System.Int32));
            DsGlobal.Tables["ReglementDetail"].Columns.Add("NumFacture", typeof(System.String));
            // DateOp and DateEch are copied per detail line, independently of the Facture row.
            DsGlobal.Tables["ReglementDetail"].Columns.Add("DateOp", typeof(System.DateTime));
            DsGlobal.Tables["ReglementDetail"].Columns.Add("DateEch", typeof(System.DateTime));
            DsGlobal.Tables["ReglementDetail"].Columns.Add("MntTTC", typeof(System.Decimal));
            DsGlobal.Tables["ReglementDetail"].Columns.Add("ResteARegler", typeof(System.Decimal));
            DsGlobal.Tables["ReglementDetail"].Columns.Add("MontantRegle", typeof(System.Decimal));

            // ReglementTVA
            DsGlobal.Tables.Add("ReglementTVA");
            // TVA amounts per payment detail and rate. TauxTVA and MntTVA are Decimals, with no
            // Expression from any HT amount.
            DsGlobal.Tables["ReglementTVA"].Columns.Add("IdReglDetail", typeof(System.Int32));
            DsGlobal.Tables["ReglementTVA"].Columns.Add("IdReglement", typeof(System.Int32));
            DsGlobal.Tables["ReglementTVA"].Columns.Add("IdTVA", typeof(System.Int32));
            DsGlobal.Tables["ReglementTVA"].Columns.Add("CodeTVA", typeof(System.String));
            DsGlobal.Tables["ReglementTVA"].Columns.Add("TauxTVA", typeof(System.Decimal));
            DsGlobal.Tables["ReglementTVA"].Columns.Add("MntTVA", typeof(System.Decimal));

            // RubriqueDechet
            DsGlobal.Tables.Add("RubriqueDechet");
            // NumOrdreRubDechet is Int32, so sorting on it is numeric and 2 comes before 10.
            // BonCommandeOrdreTransport copies it with the same type.
            DsGlobal.Tables["RubriqueDechet"].Columns.Add("IdRubDechet", typeof(System.Int32));
            DsGlobal.Tables["RubriqueDechet"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["RubriqueDechet"].Columns.Add("Commentaire", typeof(System.String));
            DsGlobal.Tables["RubriqueDechet"].Columns.Add("NumOrdreRubDechet", typeof(System.Int32));

            // Silo
            DsGlobal.Tables.Add("Silo");
            // IdSilo and Libelle are added without a type, so both are Strings. Sorting on IdSilo
            // puts "10" before "9", and a filter must compare IdSilo with text.
            DsGlobal.Tables["Silo"].Columns.Add("IdSilo");
            DsGlobal.Tables["Silo"].Columns.Add("Libelle");

            // ServerMAJ
            DsGlobal.Tables.Add("ServerMAJ");
            // IdSrvMAJ, NomSrvMAJ, CheminMAJ and FileParamMAJ are untyped and therefore Strings.
            // Only VersionMAJ gets a type.
            DsGlobal.Tables["ServerMAJ"].Columns.Add("IdSrvMAJ");
            DsGlobal.Tables["ServerMAJ"].Columns.Add("NomSrvMAJ");
            DsGlobal.Tables["ServerMAJ"].Columns.Add("CheminMAJ");
            // VersionMAJ is Decimal, so 1.10 and 1.1 are equal values and both sort below 1.9.
            DsGlobal.Tables["ServerMAJ"].Columns.Add("VersionMAJ", typeof(System.Decimal));
            DsGlobal.Tables["ServerMAJ"].Columns.Add("FileParamMAJ");

            // SensStock
            DsGlobal.Tables.Add("SensStock");
            // Id plus label reference table. Stock uses its own Boolean Entree column rather than
            // an IdSensStock.
            DsGlobal.Tables["SensStock"].Columns.Add("IdSensStock", typeof(System.Int32));
            DsGlobal.Tables["SensStock"].Columns.Add("Libelle", typeof(System.String));

            // SensPesee
            DsGlobal.Tables.Add("SensPesee");
            // Id plus label reference table. Pesee and ClientComposition copy its label as
            // SensPesee.
            DsGlobal.Tables["SensPesee"].Columns.Add("IdSensPesee", typeof(System.Int32));
            DsGlobal.Tables["SensPesee"].Columns.Add("Libelle", typeof(System.String));

            // SiloChaineProduction
            DsGlobal.Tables.Add("SiloChaineProduction");
            // All four columns are untyped and therefore Strings, including IdSilo and
            // IdChaineProd. These are Int32 in MesureSilo and ChaineProduction, so a filter or
            // join with those tables needs a conversion.
            DsGlobal.Tables["SiloChaineProduction"].Columns.Add("IdSilo");
            DsGlobal.Tables["SiloChaineProduction"].Columns.Add("Silo");
            DsGlobal.Tables["SiloChaineProduction"].Columns.Add("IdChaineProd");
            DsGlobal.Tables["SiloChaineProduction"].Columns.Add("ChaineProd");

            // StatArticleFacture
            DsGlobal.Tables.Add("StatArticleFacture");
            // Per-article invoice totals: Quantite and three amounts as Decimals. Nothing
            // recomputes them from FactureDetail.
            DsGlobal.Tables["StatArticleFacture"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["StatArticleFacture"].Columns.Add("Article", typeof(System.String));
            DsGlobal.Tables["StatArticleFacture"].Columns.Add("Quantite", typeof(System.Decimal));
            DsGlobal.Tables["StatArticleFacture"].Columns.Add("MntHT", typeof(System.Decimal));
            DsGlobal.Tables["StatArticleFacture"].Columns.Add("MntTVA", typeof(System.Decimal));
            DsGlobal.Tables["StatArticleFacture"].Columns.Add("MntTTC", typeof(System.Decimal));

            // StatArticleFactureVrac
            DsGlobal.Tables.Add("StatArticleFactureVrac");
            // A flattened per-line export with client, invoice type, dates, quantity, price,
            // account texts and amounts. NumCptTier, NumComptable and NumCptAnalytique are
            // Strings.
            DsGlobal.Tables["StatArticleFactureVrac"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["StatArticleFactureVrac"].Columns.Add("Article", typeof(System.String));
            DsGlobal.Tables["StatArticleFactureVrac"].Columns.Add("NumCptTier", typeof(System.String));
            DsGlobal.Tables["StatArticleFactureVrac"].Columns.Add("Client", typeof(System.String));
            DsGlobal.Tables["StatArticleFactureVrac"].Columns.Add("TypeFacture", typeof(System.String));
            DsGlobal.Tables["StatArticleFactureVrac"].Columns.Add("NumPiece", typeof(System.String));
            DsGlobal.Tables["StatArticleFactureVrac"].Columns.Add("DateOp", typeof(System.DateTime));
            DsGlobal.Tables["StatArticleFactureVrac"].Columns.Add("DateLivraison", typeof(System.DateTime));
            // Quantite and PrixUnitaire are stored independently of MntHT. With 3 and 10.00, MntHT
            // keeps whatever is written rather than 30.00.
            DsGlobal.Tables["StatArticleFactureVrac"].Columns.Add("Quantite", typeof(System.Decimal));
            DsGlobal.Tables["StatArticleFactureVrac"].Columns.Add("PrixUnitaire", typeof(System.Decimal));
            DsGlobal.Tables["StatArticleFactureVrac"].Columns.Add("NumComptable", typeof(System.String));
            DsGlobal.Tables["StatArticleFactureVrac"].Columns.Add("NumCptAnalytique", typeof(System.String));
            DsGlobal.Tables["StatArticleFactureVrac"].Columns.Add("MntHT", typeof(System.Decimal));
            DsGlobal.Tables["StatArticleFactureVrac"].Columns.Add("MntTVA", typeof(System.Decimal));
            DsGlobal.Tables["StatArticleFactureVrac"].Columns.Add("MntTTC", typeof(System.Decimal));

            // StatArticleSemaine
            DsGlobal.Tables.Add("StatArticleSemaine");
            // Annee, Mois and Semaine are Int32, so sorting by "Annee, Semaine" orders week 2
            // before week 10. No check ties Semaine to Mois.
            DsGlobal.Tables["StatArticleSemaine"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["StatArticleSemaine"].Columns.Add("Article", typeof(System.String));
            DsGlobal.Tables["StatArticleSemaine"].Columns.Add("Tonnage", typeof(System.Decimal));
            DsGlobal.Tables["StatArticleSemaine"].Columns.Add("Annee", typeof(System.Int32));
            DsGlobal.Tables["StatArticleSemaine"].Columns.Add("Mois", typeof(System.Int32));
            DsGlobal.Tables["StatArticleSemaine"].Columns.Add("Semaine", typeof(System.Int32));

            // StatArticleMois
            DsGlobal.Tables.Add("StatArticleMois");
            // Same first five columns, in the same order, as StatArticleSemaine, without Semaine.
            // StatCollecteMois repeats this exact layout.
            DsGlobal.Tables["StatArticleMois"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["StatArticleMois"].Columns.Add("Article", typeof(System.String));
            DsGlobal.Tables["StatArticleMois"].Columns.Add("Tonnage", typeof(System.Decimal));
            DsGlobal.Tables["StatArticleMois"].Columns.Add("Annee", typeof(System.Int32));
            DsGlobal.Tables["StatArticleMois"].Columns.Add("Mois", typeof(System.Int32));
            
            // StatCollecteJour
            DsGlobal.Tables.Add("StatCollecteJour");
            // Adds Jour after StatCollecteSemaine's six columns. No rule makes Annee, Mois and
            // Jour form a valid calendar date.
            DsGlobal.Tables["StatCollecteJour"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["StatCollecteJour"].Columns.Add("Article", typeof(System.String));
            DsGlobal.Tables["StatCollecteJour"].Columns.Add("Tonnage", typeof(System.Decimal));
            DsGlobal.Tables["StatCollecteJour"].Columns.Add("Annee", typeof(System.Int32));
            DsGlobal.Tables["StatCollecteJour"].Columns.Add("Mois", typeof(System.Int32));
            DsGlobal.Tables["StatCollecteJour"].Columns.Add("Semaine", typeof(System.Int32));
            DsGlobal.Tables["StatCollecteJour"].Columns.Add("Jour", typeof(System.Int32));

            // StatCollecteSemaine
            DsGlobal.Tables.Add("StatCollecteSemaine");
            // Identical in names, types and order to StatArticleSemaine, so rows can move between
            // the two with ItemArray.
            DsGlobal.Tables["StatCollecteSemaine"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["StatCollecteSemaine"].Columns.Add("Article", typeof(System.String));
            DsGlobal.Tables["StatCollecteSemaine"].Columns.Add("Tonnage", typeof(System.Decimal));
            DsGlobal.Tables["StatCollecteSemaine"].Columns.Add("Annee", typeof(System.Int32));
            DsGlobal.Tables["StatCollecteSemaine"].Columns.Add("Mois", typeof(System.Int32));
            DsGlobal.Tables["StatCollecteSemaine"].Columns.Add("Semaine", typeof(System.Int32));

            // StatCollecteMois
            DsGlobal.Tables.Add("StatCollecteMois");
            // Identical in names, types and order to StatArticleMois.
            DsGlobal.Tables["StatCollecteMois"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["StatCollecteMois"].Columns.Add("Article", typeof(System.String));
            DsGlobal.Tables["StatCollecteMois"].Columns.Add("Tonnage", typeof(System.Decimal));
            DsGlobal.Tables["StatCollecteMois"].Columns.Add("Annee", typeof(System.Int32));
            DsGlobal.Tables["StatCollecteMois"].Columns.Add("Mois", typeof(System.Int32));
            
            // Stock
            DsGlobal.Tables.Add("Stock");
            // Direction comes from the Boolean Entree, not from a signed Tonnage. A per-direction
            // total can be taken with Compute("Sum(Tonnage)", "Entree = true"), and rows with
            // Entree DBNull match neither true nor false.
            DsGlobal.Tables["Stock"].Columns.Add("IdStock", typeof(System.Int32));
            DsGlobal.Tables["Stock"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["Stock"].Columns.Add("IdOrigineStock", typeof(System.Int32));
            DsGlobal.Tables["Stock"].Columns.Add("OrigineStock", typeof(System.String));
            DsGlobal.Tables["Stock"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["Stock"].Columns.Add("Article", typeof(System.String));
            DsGlobal.Tables["Stock"].Columns.Add("Entree", typeof(System.Boolean));
            DsGlobal.Tables["Stock"].Columns.Add("Tonnage", typeof(System.Decimal));
            // DateStock is a DateTime and IdOrigineStock pairs with the OrigineStock text.
            DsGlobal.Tables["Stock"].Columns.Add("DateStock", typeof(System.DateTime));
            DsGlobal.Tables["Stock"].Columns.Add("Commentaire", typeof(System.String));

            // StockValeur
            DsGlobal.Tables.Add("StockValeur");
            // Stock is stored, not computed from the other two. With TonnageEntree 40 and
            // TonnageSortie 15, Stock keeps whatever is written rather than 25.
            DsGlobal.Tables["StockValeur"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["StockValeur"].Columns.Add("Article", typeof(System.String));
            DsGlobal.Tables["StockValeur"].Columns.Add("TonnageEntree", typeof(System.Decimal));
            DsGlobal.Tables["StockValeur"].Columns.Add("TonnageSortie", typeof(System.Decimal));
            DsGlobal.Tables["StockValeur"].Columns.Add("Stock", typeof(System.Decimal));

            // Societe
            DsGlobal.Tables.Add("Societe");
            // Societe holds the company's identity, address copies, document texts, counters,
            // images and mail settings in one row, over forty columns in this order.
            DsGlobal.Tables["Societe"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["Societe"].Columns.Add("Societe", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("IdFormeJurid", typeof(System.Int32));
            DsGlobal.Tables["Societe"].Columns.Add("FormeJuridique", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("Siren", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("Siret", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("NAF", typeof(System.String));
            // The address is kept as text lines and ids with copied names, CodePostal, Ville,
            // Departement and Pays, independent of the Adresse table.
            DsGlobal.Tables["Societe"].Columns.Add("AdLg1", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("AdLg2", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("IdCodePostal", typeof(System.Int32));
            DsGlobal.Tables["Societe"].Columns.Add("CodePostal", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("IdVille", typeof(System.Int32));
            DsGlobal.Tables["Societe"].Columns.Add("Ville", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("Departement", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("IdDepartement", typeof(System.Int32));
            DsGlobal.Tables["Societe"].Columns.Add("Pays", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("IdPays", typeof(System.Int32));
            DsGlobal.Tables["Societe"].Columns.Add("NumTel", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("NumFax", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("NumGSM", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("Email", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("SiteWeb", typeof(System.String));
            // CodeJournalVente and the long texts, NoteFacture, NoteBonPesee, BanqueFacture,
            // CondGenVente and the two relance parts, are Strings with no length limit set.
            DsGlobal.Tables["Societe"].Columns.Add("CodeJournalVente", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("NoteFacture", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("NoteBonPesee", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("BanqueFacture", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("CondGenVente", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("TexteRelancePart1", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("TexteRelancePart2", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("NumAgrementVHU", typeof(System.String));
            // NumFacture, NumAvoir and NumLettrage are Int32 counters in this table.
            // Facture.NumFacture is a String, so a counter value becomes text when copied there,
            // for example 42 becoming "42".
            DsGlobal.Tables["Societe"].Columns.Add("NumFacture", typeof(System.Int32));
            DsGlobal.Tables["Societe"].Columns.Add("NumAvoir", typeof(System.Int32));
            DsGlobal.Tables["Societe"].Columns.Add("NumLettrage", typeof(System.Int32));
            // Photo and LogoSup are two Byte[] columns, each holding binary image data or DBNull.
            DsGlobal.Tables["Societe"].Columns.Add("Photo", typeof(System.Byte[]));
            DsGlobal.Tables["Societe"].Columns.Add("LogoSup", typeof(System.Byte[]));
            // IdModeleDDest and IdArticleVHU are Int32 references, and ArticleVHU carries the
            // article text.
            DsGlobal.Tables["Societe"].Columns.Add("IdModeleDDest", typeof(System.Int32));
            DsGlobal.Tables["Societe"].Columns.Add("IdArticleVHU", typeof(System.Int32));
            DsGlobal.Tables["Societe"].Columns.Add("ArticleVHU", typeof(System.String));
            // BCPortSMTP is Int32 with no range check, while BCServeurSMTP, BCCompteMail,
            // BCPwdCompte and BCMessageMail are Strings.
            DsGlobal.Tables["Societe"].Columns.Add("BCServeurSMTP", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("BCPortSMTP", typeof(System.Int32));
            DsGlobal.Tables["Societe"].Columns.Add("BCCompteMail", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("BCPwdCompte", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("BCMessageMail", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("ImprimantePDF", typeof(System.String));
            // PBIP and PBPort are both Strings, so PBPort holds text even though BCPortSMTP above
            // is a number.
            DsGlobal.Tables["Societe"].Columns.Add("PBIP", typeof(System.String));
            DsGlobal.Tables["Societe"].Columns.Add("PBPort", typeof(System.String));
            // IdPersonne closes the table at the last ordinal, linking the company to a Personne
            // row by id only.
            DsGlobal.Tables["Societe"].Columns.Add("IdPersonne", typeof(System.Int32));

            // SourceInformation
            DsGlobal.Tables.Add("SourceInformation");
            // IdSourceInfo and Libelle are untyped and therefore Strings. BonCommande.IdSourceInfo
            // is Int32, so matching them needs a conversion.
            DsGlobal.Tables["SourceInformation"].Columns.Add("IdSourceInfo");
            DsGlobal.Tables["SourceInformation"].Columns.Add("Libelle");

            // Tarif
            DsGlobal.Tables.Add("Tarif");
            // Rows are identified by the pair IdClient and IdArticle, but no key is set, so a
            // client can hold two prices for one article.
            DsGlobal.Tables["Tarif"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["Tarif"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["Tarif"].Columns.Add("Reference", typeof(System.String));
            DsGlobal.Tables["Tarif"].Columns.Add("Article", typeof(System.String));
            DsGlobal.Tables["Tarif"].Columns.Add("IdTVA", typeof(System.Int32));
            DsGlobal.Tables["Tarif"].Columns.Add("CodeTVA", typeof(System.String));
            DsGlobal.Tables["Tarif"].Columns.Add("TauxTVA", typeof(System.Decimal));
            DsGlobal.Tables["Tarif"].Columns.Add("IdElementFac", typeof(System.Int32));
            // The element text column is named ElementFac here but ElementFacture in Article, so
            // copying by name between them does not carry the text across.
            DsGlobal.Tables["Tarif"].Columns.Add("ElementFac", typeof(System.String));
            DsGlobal.Tables["Tarif"].Columns.Add("IdTypePrix", typeof(System.Int32));
            DsGlobal.Tables["Tarif"].Columns.Add("TypePrix", typeof(System.String));
            // Prix and Remise are independent Decimals, and nothing applies Remise to Prix in this
            // schema.
            DsGlobal.Tables["Tarif"].Columns.Add("Prix", typeof(System.Decimal));
            DsGlobal.Tables["Tarif"].Columns.Add("Remise", typeof(System.Decimal));
            DsGlobal.Tables["Tarif"].Columns.Add("IdCompteComptable", typeof(System.Int32));
            DsGlobal.Tables["Tarif"].Columns.Add("NumComptable", typeof(System.String));
            DsGlobal.Tables["Tarif"].Columns.Add("IdCompteAnalytique", typeof(System.Int32));
            DsGlobal.Tables["Tarif"].Columns.Add("CodeAnalytique", typeof(System.String));
            DsGlobal.Tables["Tarif"].Columns.Add("Commentaire", typeof(System.String));

            // Telephone
            DsGlobal.Tables.Add("Telephone");
            // Keyed by IdPersonne like Email and Adresse, with a type id and text, the number as a
            // String, and Actif.
            DsGlobal.Tables["Telephone"].Columns.Add("IdTelephone", typeof(System.Int32));
            DsGlobal.Tables["Telephone"].Columns.Add("IdPersonne", typeof(System.Int32));
            DsGlobal.Tables["Telephone"].Columns.Add("IdTypeTelephone", typeof(System.Int32));
            DsGlobal.Tables["Telephone"].Columns.Add("TypeTelephone", typeof(System.String));
            // NumTel is a String, so leading zeros and spacing are kept exactly.
            DsGlobal.Tables["Telephone"].Columns.Add("NumTel", typeof(System.String));
            DsGlobal.Tables["Telephone"].Columns.Add("Actif", typeof(System.Boolean));

            // Titre
            DsGlobal.Tables.Add("Titre");
            // Id, label and Abreviation. Contact and Utilisateur copy a title text as Titre.
            DsGlobal.Tables["Titre"].Columns.Add("IdTitre", typeof(System.Int32));
            DsGlobal.Tables["Titre"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["Titre"].Columns.Add("Abreviation", typeof(System.String));

            // Table BSD SAGE
            DsGlobal.Tables.Add("TBSage");

            // TmpLettrage
            DsGlobal.Tables.Add("TmpLettrage");
            // TBSage, added just above, gets no columns here. TmpLettrage pairs an IdOperation
            // with a Guid Identifiant, and with no key one Identifiant can appear on many rows.
            DsGlobal.Tables["TmpLettrage"].Columns.Add("IdOperation", typeof(System.Int32));
            // Identifiant is typed Guid, so it holds System.Guid values or DBNull.
            DsGlobal.Tables["TmpLettrage"].Columns.Add("Identifiant", typeof(System.Guid));

            // TmpModeleBSD
            DsGlobal.Tables.Add("TmpModeleBSD");
            // Every column added without a type in this table is a String, even names containing
            // Date, NBTonne or Qte. A DateTime or number assigned to one is converted to its text
            // form.
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD_NumBSD");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD_NumVoyage");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD1_Prod");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD1_Col");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD1_Pers");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD1_Autre");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD2_EmtreposageOui");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD2_EmtreposageNon");
            // BSD2_NumCAP and BSD2_CodeDR are text, while BonCommande keeps NumCAP and CodeDR1 and
            // CodeDR2 as Strings too. They carry the same type by name.
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD2_NumCAP");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD2_CodeDR");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD3_RubDechet");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD3_RubDechet2");
            // BSD3_Solide, BSD3_Liquide and BSD3_Gazeux are Strings, not Booleans, so whatever
            // fills them decides the text placed in each.
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD3_Solide");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD3_Liquide");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD3_Gazeux");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD3_Denomination");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD3_DenominationLong");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD4_Reglement");
            // The BSD5 container fields are separate String columns. BSD5_NBColis holds a count as
            // text and sorts as text.
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD5_Benne");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD5_Citerne");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD5_GRV");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD5_Fut");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD5_Autre");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD5_AutreDecr");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD5_NBColis");
            // BSD6_QteReel, BSD6_QteEstime, BSD6_NBTonne and BSD6_Unite are Strings. No numeric
            // check applies to any of them.
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD6_QteReel");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD6_QteEstime");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD6_NBTonne");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD6_Unite");
            // BSD8 and BSD9 dates are Strings, so their format is whatever text is written.
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD8_ModeTransport");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD8_DatePriseEnCharge");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD8_TranspMM");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD9_Date");
            // BSD10 and BSD11 hold acceptance, description and date fields as Strings, with the
            // Oui and Non choices in separate columns.
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD10_NBTonne");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD10_AccepteOui");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD10_AccepteNon");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD10_DatePresentation");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD10_Descrip");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD10_Date");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD11_CodeDR");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD11_Descrip");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("BSD11_Date");
            // Each party block uses the same suffixes, _Titre, _Nom, _Prenom, _Adresse1,
            // _Adresse2, _Code_Postal and onward. A prefix plus a suffix forms the column name
            // that code must use exactly.
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Client_Titre");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Client_Nom");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Client_Prenom");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Client_Adresse1");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Client_Adresse2");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Client_Code_Postal");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Client_Ville");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Client_Departement");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Client_CodeDepartement");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Client_Email");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Client_Tel");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Client_FAX");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Client_Pays");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Client_Siren");
            // Client_Siren2 and Client_Siret2 are extra String columns next to Client_Siren and
            // Client_Siret. The schema does not say how the pairs relate.
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Client_Siren2");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Client_Siret");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Client_Siret2");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Client_Contact");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Client_NumRecepisse");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Client_DateValidite");
            // The Transporteur_ block has the same suffixes as the Client_ block from _Titre
            // through _DateValidite, in the same order.
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Transporteur_Titre");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Transporteur_Nom");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Transporteur_Prenom");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Transporteur_Adresse1");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Transporteur_Adresse2");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Transporteur_Code_Postal");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Transporteur_Ville");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Transporteur_Departement");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Transporteur_CodeDepartement");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Transporteur_Email");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Transporteur_Tel");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Transporteur_FAX");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Transporteur_Pays");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Transporteur_Siren");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Transporteur_Siren2");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Transporteur_Siret");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Transporteur_Siret2");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Transporteur_Contact");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Transporteur_NumRecepisse");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Transporteur_DateValidite");
            // This column is named Transproteur_ModeTransport, with that exact prefix spelling, so
            // a lookup with the Transporteur_ prefix throws ArgumentException.
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Transproteur_ModeTransport");
            // The TiersPayant_ block repeats the Transporteur_ suffixes through _ModeTransport,
            // here spelled with the TiersPayant_ prefix.
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("TiersPayant_Titre");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("TiersPayant_Nom");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("TiersPayant_Prenom");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("TiersPayant_Adresse1");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("TiersPayant_Adresse2");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("TiersPayant_Code_Postal");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("TiersPayant_Ville");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("TiersPayant_Departement");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("TiersPayant_CodeDepartement");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("TiersPayant_Email");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("TiersPayant_Tel");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("TiersPayant_FAX");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("TiersPayant_Pays");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("TiersPayant_Siren");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("TiersPayant_Siren2");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("TiersPayant_Siret");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("TiersPayant_Siret2");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("TiersPayant_Contact");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("TiersPayant_NumRecepisse");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("TiersPayant_DateValidite");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("TiersPayant_ModeTransport");
            // The Revendeur_ block repeats the party suffixes and ends with _DatePriseEnCharge
            // instead of _ModeTransport.
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Revendeur_Titre");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Revendeur_Nom");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Revendeur_Prenom");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Revendeur_Adresse1");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Revendeur_Adresse2");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Revendeur_Code_Postal");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Revendeur_Ville");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Revendeur_Departement");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Revendeur_CodeDepartement");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Revendeur_Email");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Revendeur_Tel");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Revendeur_FAX");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Revendeur_Pays");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Revendeur_Siren");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Revendeur_Siren2");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Revendeur_Siret");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Revendeur_Siret2");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Revendeur_Contact");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Revendeur_NumRecepisse");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Revendeur_DateValidite");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Revendeur_DatePriseEnCharge");
            // The Societe_ block has no _Titre, and adds _Contact2 and _NumCAP before
            // _NumRecepisse and _DateValidite.
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Societe_Nom");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Societe_Prenom");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Societe_Adresse1");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Societe_Adresse2");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Societe_Code_Postal");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Societe_Ville");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Societe_Departement");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Societe_CodeDepartement");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Societe_Email");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Societe_Tel");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Societe_FAX");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Societe_Pays");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Societe_Siren");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Societe_Siren2");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Societe_Siret");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Societe_Siret2");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Societe_Contact");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Societe_Contact2");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Societe_NumCAP");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Societe_NumRecepisse");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("Societe_DateValidite");
            // IdLgTmp is untyped here and therefore a String, while TmpDeclarationDestruction
            // declares IdLgTmp as Int32. Values moved between them are converted.
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("IdLgTmp");
            // NumConnexion is a Guid column, as in TmpDeclarationDestruction, so rows of both
            // tables can be matched on the same Guid value.
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("NumConnexion", typeof(System.Guid));
            // IdModeleWord, IdOT, IdArticle, IdBonCommande and IdRubDechet are the typed Int32
            // columns of this table, added after the text fields.
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("IdModeleWord", typeof(System.Int32));
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("IdOT", typeof(System.Int32));
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("IdArticle", typeof(System.Int32));
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("IdBonCommande", typeof(System.Int32));
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("IdRubDechet", typeof(System.Int32));
            // PointArrive
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("PointArrive_Titre");
            // Together with PointArrive_Titre on the line above, these columns still go to
            // TmpModeleBSD: no new table is added, so PointArrive_ is one more party block at the
            // end of the same row layout.
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("PointArrive_Nom");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("PointArrive_Prenom");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("PointArrive_Adresse1");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("PointArrive_Adresse2");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("PointArrive_Code_Postal");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("PointArrive_Ville");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("PointArrive_Departement");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("PointArrive_CodeDepartement");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("PointArrive_Email");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("PointArrive_Tel");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("PointArrive_FAX");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("PointArrive_Pays");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("PointArrive_Siren");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("PointArrive_Siren2");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("PointArrive_Siret");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("PointArrive_Siret2");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("PointArrive_Contact");
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("PointArrive_NumRecepisse");
            // PointArrive_DateValidite is the last column of TmpModeleBSD, so any ItemArray for
            // this table ends with the PointArrive_ values.
            DsGlobal.Tables["TmpModeleBSD"].Columns.Add("PointArrive_DateValidite");

            // TmpDeclarationDestruction
            DsGlobal.Tables.Add("TmpDeclarationDestruction");
            // All columns up to Fonction are untyped and therefore Strings, so PersPhy, Sexe_M,
            // Sexe_F and PersMorale hold text rather than Booleans.
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("PersPhy");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("Sexe_M");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("Sexe_F");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("PersMorale");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("Nom");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("Siren");
            // NVoie, Extension, TypeVoie and NomVoie split the address into four Strings, unlike
            // the two-line AdLg1 and AdLg2 layout of Adresse.
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("NVoie");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("Extension");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("TypeVoie");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("NomVoie");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("CodePostal");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("Commune");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("Pays");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("NumAgrementVHU");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("Prefecture");
            // JourD, MoisD and AnneeD are Strings, so a day "5" and "05" are different values and
            // sort as text.
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("JourD");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("MoisD");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("AnneeD");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("Immatriculation");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("NumSerie");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("Marque");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("Ville");
            // Jour, Mois and Annees form a second set of date parts, also Strings and independent
            // of the D set.
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("Jour");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("Mois");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("Annees");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("Contact");
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("Fonction");
            // The last four columns are typed: IdLgTmp and the ids as Int32, NumConnexion as Guid.
            // IdLgTmp is Int32 here but a String in TmpModeleBSD.
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("IdLgTmp", typeof(System.Int32));
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("NumConnexion", typeof(System.Guid));
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("IdModeleWord", typeof(System.Int32));
            DsGlobal.Tables["TmpDeclarationDestruction"].Columns.Add("IdOT", typeof(System.Int32));

            // Transporteur
            DsGlobal.Tables.Add("Transporteur");
            // The person layout without PersPhysique, plus NumRecepisse, DateLimiteValid,
            // IdModeTransport, external ids and extranet columns.
            DsGlobal.Tables["Transporteur"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["Transporteur"].Columns.Add("IdPersonne", typeof(System.Int32));
            DsGlobal.Tables["Transporteur"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["Transporteur"].Columns.Add("IdTitre", typeof(System.Int32));
            DsGlobal.Tables["Transporteur"].Columns.Add("IdFormeJurid", typeof(System.Int32));
            DsGlobal.Tables["Transporteur"].Columns.Add("Nom", typeof(System.String));
            DsGlobal.Tables["Transporteur"].Columns.Add("Prenom", typeof(System.String));
            DsGlobal.Tables["Transporteur"].Columns.Add("Transporteur", typeof(System.String));
            DsGlobal.Tables["Transporteur"].Columns.Add("NumRecepisse", typeof(System.String));
            // DateLimiteValid is a DateTime. Nothing compares it with any other date in this
            // schema.
            DsGlobal.Tables["Transporteur"].Columns.Add("DateLimiteValid", typeof(System.DateTime));
            DsGlobal.Tables["Transporteur"].Columns.Add("IdModeTransport", typeof(System.Int32));
            // IdSage is a String and IdGIP an Int32, the same pairing as Client, Composition and
            // Produit.
            DsGlobal.Tables["Transporteur"].Columns.Add("IdSage", typeof(System.String));
            DsGlobal.Tables["Transporteur"].Columns.Add("IdGIP", typeof(System.Int32));
            DsGlobal.Tables["Transporteur"].Columns.Add("Actif", typeof(System.Boolean));
            DsGlobal.Tables["Transporteur"].Columns.Add("CodeID", typeof(System.String));
            // LoginExtranet and PwdExtranet are Strings with no uniqueness rule, and ActifExtranet
            // is a Boolean that starts as DBNull.
            DsGlobal.Tables["Transporteur"].Columns.Add("LoginExtranet", typeof(System.String));
            DsGlobal.Tables["Transporteur"].Columns.Add("PwdExtranet", typeof(System.String));
            DsGlobal.Tables["Transporteur"].Columns.Add("ActifExtranet", typeof(System.Boolean));

            // TransporteurChauffeur
            DsGlobal.Tables.Add("TransporteurChauffeur");
            // Links a transporter to a chauffeur with both names and IdSociete. With no key, one
            // pair can be listed twice.
            DsGlobal.Tables["TransporteurChauffeur"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["TransporteurChauffeur"].Columns.Add("Transporteur", typeof(System.String));
            DsGlobal.Tables["TransporteurChauffeur"].Columns.Add("IdChauffeur", typeof(System.Int32));
            DsGlobal.Tables["TransporteurChauffeur"].Columns.Add("Chauffeur", typeof(System.String));
            DsGlobal.Tables["TransporteurChauffeur"].Columns.Add("IdSociete", typeof(System.Int32));

            // TransporteurContenant
            DsGlobal.Tables.Add("TransporteurContenant");
            // Each row pairs a transporter with a container and copies the container's numbers and
            // type. Contenant holds the same NumContenant and NumSerie columns.
            DsGlobal.Tables["TransporteurContenant"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["TransporteurContenant"].Columns.Add("Transporteur", typeof(System.String));
            DsGlobal.Tables["TransporteurContenant"].Columns.Add("IdContenant", typeof(System.Int32));
            DsGlobal.Tables["TransporteurContenant"].Columns.Add("NumContenant", typeof(System.String));
            DsGlobal.Tables["TransporteurContenant"].Columns.Add("NumSerie", typeof(System.String));
            DsGlobal.Tables["TransporteurContenant"].Columns.Add("IdTypeContenant", typeof(System.Int32));
            DsGlobal.Tables["TransporteurContenant"].Columns.Add("TypeContenant", typeof(System.String));

            // TransporteurVehicule
            DsGlobal.Tables.Add("TransporteurVehicule");
            // A vehicle row copied with its transporter and chauffeur names. It has a Vehicule
            // text column next to Marque, Modele and Immatriculation, with nothing building one
            // from the others.
            DsGlobal.Tables["TransporteurVehicule"].Columns.Add("IdVehicule", typeof(System.Int32));
            DsGlobal.Tables["TransporteurVehicule"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["TransporteurVehicule"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["TransporteurVehicule"].Columns.Add("Transporteur", typeof(System.String));
            DsGlobal.Tables["TransporteurVehicule"].Columns.Add("IdChauffeur", typeof(System.Int32));
            DsGlobal.Tables["TransporteurVehicule"].Columns.Add("Chauffeur", typeof(System.String));
            DsGlobal.Tables["TransporteurVehicule"].Columns.Add("Marque", typeof(System.String));
            DsGlobal.Tables["TransporteurVehicule"].Columns.Add("Modele", typeof(System.String));
            DsGlobal.Tables["TransporteurVehicule"].Columns.Add("Immatriculation", typeof(System.String));
            // Poids is Decimal and Actif Boolean, as in the Vehicule table.
            DsGlobal.Tables["TransporteurVehicule"].Columns.Add("Poids", typeof(System.Decimal));
            DsGlobal.Tables["TransporteurVehicule"].Columns.Add("Vehicule", typeof(System.String));
            DsGlobal.Tables["TransporteurVehicule"].Columns.Add("Actif", typeof(System.Boolean));

            // TypeMesure
            DsGlobal.Tables.Add("TypeMesure");
            // Id plus label reference table. Mesure, MachineMesure and MachineCompteur copy its
            // label as TypeMesure.
            DsGlobal.Tables["TypeMesure"].Columns.Add("IdTypeMesure", typeof(System.Int32));
            DsGlobal.Tables["TypeMesure"].Columns.Add("Libelle", typeof(System.String));

            // TVA
            DsGlobal.Tables.Add("TVA");
            // TauxTVA is Decimal with no range check. CodeTVA and InfoTVA are Strings, and
            // IdCompteComptable pairs with NumComptable.
            DsGlobal.Tables["TVA"].Columns.Add("IdTVA", typeof(System.Int32));
            DsGlobal.Tables["TVA"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["TVA"].Columns.Add("CodeTVA", typeof(System.String));
            DsGlobal.Tables["TVA"].Columns.Add("TauxTVA", typeof(System.Decimal));
            DsGlobal.Tables["TVA"].Columns.Add("InfoTVA", typeof(System.String));
            DsGlobal.Tables["TVA"].Columns.Add("IdCompteComptable", typeof(System.Int32));
            DsGlobal.Tables["TVA"].Columns.Add("NumComptable", typeof(System.String));
            DsGlobal.Tables["TVA"].Columns.Add("Commentaire", typeof(System.String));

            // TVADetail
            DsGlobal.Tables.Add("TVADetail");
            // Per-rate totals with MntHT and MntTVA stored. A row with MntHT 200.00 and TauxTVA
            // 5.5 keeps the MntTVA it is given, since nothing derives it.
            DsGlobal.Tables["TVADetail"].Columns.Add("IdTVA", typeof(System.Int32));
            DsGlobal.Tables["TVADetail"].Columns.Add("CodeTVA", typeof(System.String));
            DsGlobal.Tables["TVADetail"].Columns.Add("TauxTVA", typeof(System.Decimal));
            DsGlobal.Tables["TVADetail"].Columns.Add("MntHT", typeof(System.Decimal));
            DsGlobal.Tables["TVADetail"].Columns.Add("MntTVA", typeof(System.Decimal));

            // TypeAdresse
            DsGlobal.Tables.Add("TypeAdresse");
            // Id plus label reference table, matching the Int32 IdTypeAdresse of Adresse.
            DsGlobal.Tables["TypeAdresse"].Columns.Add("IdTypeAdresse", typeof(System.Int32));
            DsGlobal.Tables["TypeAdresse"].Columns.Add("Libelle", typeof(System.String));

            // TypeArticle
            DsGlobal.Tables.Add("TypeArticle");
            // Id plus label reference table. Article and InventaireDetail copy its label as
            // TypeArticle.
            DsGlobal.Tables["TypeArticle"].Columns.Add("IdTypeArticle", typeof(System.Int32));
            DsGlobal.Tables["TypeArticle"].Columns.Add("Libelle", typeof(System.String));

            // TypeAssociationFacture
            DsGlobal.Tables.Add("TypeAssociationFacture");
            // Id plus label keyed by IdTypeAssFacture. Facture stores TypeAssFacture as an Int32,
            // so this String label cannot be placed there.
            DsGlobal.Tables["TypeAssociationFacture"].Columns.Add("IdTypeAssFacture", typeof(System.Int32));
            DsGlobal.Tables["TypeAssociationFacture"].Columns.Add("Libelle", typeof(System.String));

            // TypeBSD
            DsGlobal.Tables.Add("TypeBSD");
            // Id plus label keyed by IdTypeBSD. Client copies this label into a column named
            // Libelle.
            DsGlobal.Tables["TypeBSD"].Columns.Add("IdTypeBSD", typeof(System.Int32));
            DsGlobal.Tables["TypeBSD"].Columns.Add("Libelle", typeof(System.String));

            // TypeBonCommande
            DsGlobal.Tables.Add("TypeBonCommande");
            // Id plus label keyed by IdTypeBC. BonCommande copies the label as TypeBC.
            DsGlobal.Tables["TypeBonCommande"].Columns.Add("IdTypeBC", typeof(System.Int32));
            DsGlobal.Tables["TypeBonCommande"].Columns.Add("Libelle", typeof(System.String));

            // TypeConditionnement
            DsGlobal.Tables.Add("TypeConditionnement");
            // Id plus label keyed by IdTypeConditionnement. TypeContenant and
            // BonCommandeOrdreTransport copy it as TypeConditionnement.
            DsGlobal.Tables["TypeConditionnement"].Columns.Add("IdTypeConditionnement", typeof(System.Int32));
            DsGlobal.Tables["TypeConditionnement"].Columns.Add("Libelle", typeof(System.String));

            // TypeConsistance
            DsGlobal.Tables.Add("TypeConsistance");
            // Id plus label keyed by IdTypeConsistance. Article and BonCommandeOrdreTransport copy
            // it as TypeConsistance.
            DsGlobal.Tables["TypeConsistance"].Columns.Add("IdTypeConsistance", typeof(System.Int32));
            DsGlobal.Tables["TypeConsistance"].Columns.Add("Libelle", typeof(System.String));

            // TypeContenant
            DsGlobal.Tables.Add("TypeContenant");
            // Adds Code, Commentaire, Poids, Actif and a conditioning id and text to the id and
            // label. BonCommandeOrdreTransport copies Code as CodeTypeContenant.
            DsGlobal.Tables["TypeContenant"].Columns.Add("IdTypeContenant", typeof(System.Int32));
            DsGlobal.Tables["TypeContenant"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["TypeContenant"].Columns.Add("Code", typeof(System.String));
            DsGlobal.Tables["TypeContenant"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["TypeContenant"].Columns.Add("Commentaire", typeof(System.String));
            // Poids is a Decimal per container type, with no link to Contenant.Poids or
            // ArticleTypeContenant.Poids.
            DsGlobal.Tables["TypeContenant"].Columns.Add("Poids", typeof(System.Decimal));
            DsGlobal.Tables["TypeContenant"].Columns.Add("Actif", typeof(System.Boolean));
            DsGlobal.Tables["TypeContenant"].Columns.Add("IdTypeConditionnement", typeof(System.Int32));
            DsGlobal.Tables["TypeContenant"].Columns.Add("TypeConditionnement", typeof(System.String));

            // TypeConteneur
            DsGlobal.Tables.Add("TypeConteneur");
            // Id plus label keyed by IdTypeConteneur. Conteneur and BookingConteneur copy it as
            // TypeConteneur.
            DsGlobal.Tables["TypeConteneur"].Columns.Add("IdTypeConteneur", typeof(System.Int32));
            DsGlobal.Tables["TypeConteneur"].Columns.Add("Libelle", typeof(System.String));

            // TypeEcriture
            DsGlobal.Tables.Add("TypeEcriture");
            // CodeJournal and NumCptGene are Strings next to the label. Operation and
            // ChiffreAffaire copy only the label as TypeEcriture.
            DsGlobal.Tables["TypeEcriture"].Columns.Add("IdTypeEcriture", typeof(System.Int32));
            DsGlobal.Tables["TypeEcriture"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["TypeEcriture"].Columns.Add("CodeJournal", typeof(System.String));
            DsGlobal.Tables["TypeEcriture"].Columns.Add("NumCptGene", typeof(System.String));

            // TypeExportSage
            DsGlobal.Tables.Add("TypeExportSage");
            // Id plus label keyed by IdTypeExportSage. ExportSage declares its TypeExportSage as
            // Int32, so this label text does not fit there.
            DsGlobal.Tables["TypeExportSage"].Columns.Add("IdTypeExportSage", typeof(System.Int32));
            DsGlobal.Tables["TypeExportSage"].Columns.Add("Libelle", typeof(System.String));

            // TypeFacture
            DsGlobal.Tables.Add("TypeFacture");
            // Id plus label keyed by IdTypeFacture. Facture, FactureAvoir and
            // StatArticleFactureVrac copy it as TypeFacture.
            DsGlobal.Tables["TypeFacture"].Columns.Add("IdTypeFacture", typeof(System.Int32));
            DsGlobal.Tables["TypeFacture"].Columns.Add("Libelle", typeof(System.String));

            // TypeMatiere
            DsGlobal.Tables.Add("TypeMatiere");
            // Id plus label keyed by IdTypeMatiere. Article copies it as TypeMatiere.
            DsGlobal.Tables["TypeMatiere"].Columns.Add("IdTypeMatiere", typeof(System.Int32));
            DsGlobal.Tables["TypeMatiere"].Columns.Add("Libelle", typeof(System.String));

            // TypeMarchandise
            DsGlobal.Tables.Add("TypeMarchandise");
            // Id plus label keyed by IdTypeMarchandise. Conteneur and BookingConteneur copy it as
            // TypeMarchandise.
            DsGlobal.Tables["TypeMarchandise"].Columns.Add("IdTypeMarchandise", typeof(System.Int32));
            DsGlobal.Tables["TypeMarchandise"].Columns.Add("Libelle", typeof(System.String));

            // TypeModeleDocument
            DsGlobal.Tables.Add("TypeModeleDocument");
            // TypeModeleDoc is Byte[] in this table, while ModeleDocument has a String column of
            // the same name. Copying by name between them fails the type conversion unless the
            // value is DBNull.
            DsGlobal.Tables["TypeModeleDocument"].Columns.Add("IdTypeModeleDoc", typeof(System.Int32));
            DsGlobal.Tables["TypeModeleDocument"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["TypeModeleDocument"].Columns.Add("TypeModeleDoc", typeof(System.Byte[]));

            // TypeReglement
            DsGlobal.Tables.Add("TypeReglement");
            // Payment types with an account id and NumComptable text. ModeReglement copies the
            // label as TypeReglement.
            DsGlobal.Tables["TypeReglement"].Columns.Add("IdTypeReglement", typeof(System.Int32));
            DsGlobal.Tables["TypeReglement"].Columns.Add("Libelle", typeof(System.String));
            DsGlobal.Tables["TypeReglement"].Columns.Add("IdCompteComptable", typeof(System.Int32));
            DsGlobal.Tables["TypeReglement"].Columns.Add("NumComptable", typeof(System.String));

            // TypePrix
            DsGlobal.Tables.Add("TypePrix");
            // Id plus label keyed by IdTypePrix. Article and Tarif copy it as TypePrix.
            DsGlobal.Tables["TypePrix"].Columns.Add("IdTypePrix", typeof(System.Int32));
            DsGlobal.Tables["TypePrix"].Columns.Add("Libelle", typeof(System.String));

            // TypePesee
            DsGlobal.Tables.Add("TypePesee");
            // Id plus label keyed by IdTypePesee. Livraison, Pesee and VehiculeEnLivraison copy it
            // as TypePesee.
            DsGlobal.Tables["TypePesee"].Columns.Add("IdTypePesee", typeof(System.Int32));
            DsGlobal.Tables["TypePesee"].Columns.Add("Libelle", typeof(System.String));

            // TypePieceCivile
            DsGlobal.Tables.Add("TypePieceCivile");
            // Id plus label keyed by IdTypePieceCiv. The piece-civile tables copy it as
            // TypePieceCivile.
            DsGlobal.Tables["TypePieceCivile"].Columns.Add("IdTypePieceCiv", typeof(System.Int32));
            DsGlobal.Tables["TypePieceCivile"].Columns.Add("Libelle", typeof(System.String));

            // TypeTelephone
            DsGlobal.Tables.Add("TypeTelephone");
            // Id plus label keyed by IdTypeTelephone. Telephone copies it as TypeTelephone.
            DsGlobal.Tables["TypeTelephone"].Columns.Add("IdTypeTelephone", typeof(System.Int32));
            DsGlobal.Tables["TypeTelephone"].Columns.Add("Libelle", typeof(System.String));

            // TypeUtilisateur
            DsGlobal.Tables.Add("TypeUtilisateur");
            // Id plus label keyed by IdTypeUtilisateur. Utilisateur copies it as TypeUtilisateur.
            DsGlobal.Tables["TypeUtilisateur"].Columns.Add("IdTypeUtilisateur", typeof(System.Int32));
            DsGlobal.Tables["TypeUtilisateur"].Columns.Add("Libelle", typeof(System.String));

            // Utilisateur
            DsGlobal.Tables.Add("Utilisateur");
            // Combines account fields with part of the person layout. Login has no uniqueness
            // rule, so two users can hold the same login.
            DsGlobal.Tables["Utilisateur"].Columns.Add("IdUtilisateur", typeof(System.Int32));
            DsGlobal.Tables["Utilisateur"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["Utilisateur"].Columns.Add("IdTypeUtilisateur", typeof(System.Int32));
            DsGlobal.Tables["Utilisateur"].Columns.Add("TypeUtilisateur", typeof(System.String));
            DsGlobal.Tables["Utilisateur"].Columns.Add("IdTitre", typeof(System.Int32));
            DsGlobal.Tables["Utilisateur"].Columns.Add("Titre", typeof(System.String));
            DsGlobal.Tables["Utilisateur"].Columns.Add("Nom", typeof(System.String));
            DsGlobal.Tables["Utilisateur"].Columns.Add("Prenom", typeof(System.String));
            DsGlobal.Tables["Utilisateur"].Columns.Add("Utilisateur", typeof(System.String));
            DsGlobal.Tables["Utilisateur"].Columns.Add("Login", typeof(System.String));
            DsGlobal.Tables["Utilisateur"].Columns.Add("Pwd", typeof(System.String));
            // AdminEASI is Int32 and SecuAD is Boolean, so filters on them use a number and true
            // or false respectively.
            DsGlobal.Tables["Utilisateur"].Columns.Add("AdminEASI", typeof(System.Int32));
            DsGlobal.Tables["Utilisateur"].Columns.Add("Actif", typeof(System.Boolean));
            DsGlobal.Tables["Utilisateur"].Columns.Add("IdFormeJurid", typeof(System.Int32));
            DsGlobal.Tables["Utilisateur"].Columns.Add("PersPhysique", typeof(System.Int32));
            DsGlobal.Tables["Utilisateur"].Columns.Add("Siren", typeof(System.String));
            DsGlobal.Tables["Utilisateur"].Columns.Add("Siret", typeof(System.String));
            DsGlobal.Tables["Utilisateur"].Columns.Add("NAF", typeof(System.String));
            // IdPersonne links the user to a Personne row by id only. Siren, Siret and NAF here
            // are separate copies.
            DsGlobal.Tables["Utilisateur"].Columns.Add("IdPersonne", typeof(System.Int32));
            DsGlobal.Tables["Utilisateur"].Columns.Add("SecuAD", typeof(System.Boolean));

            // Vehicule
            DsGlobal.Tables.Add("Vehicule");
            // Vehicle record with brand id and text, weight, chauffeur, genre, category, serial
            // number and the Epave and CarteGrise flags.
            DsGlobal.Tables["Vehicule"].Columns.Add("IdVehicule", typeof(System.Int32));
            DsGlobal.Tables["Vehicule"].Columns.Add("IdSociete", typeof(System.Int32));
            DsGlobal.Tables["Vehicule"].Columns.Add("Immatriculation", typeof(System.String));
            DsGlobal.Tables["Vehicule"].Columns.Add("IdMarqueVehicule", typeof(System.Int32));
            DsGlobal.Tables["Vehicule"].Columns.Add("Marque", typeof(System.String));
            DsGlobal.Tables["Vehicule"].Columns.Add("Modele", typeof(System.String));
            // Poids is Decimal, while the weighing tables keep their own weights, so this value
            // does not change them.
            DsGlobal.Tables["Vehicule"].Columns.Add("Poids", typeof(System.Decimal));
            DsGlobal.Tables["Vehicule"].Columns.Add("Actif", typeof(System.Boolean));
            DsGlobal.Tables["Vehicule"].Columns.Add("IdChauffeur", typeof(System.Int32));
            DsGlobal.Tables["Vehicule"].Columns.Add("Chauffeur", typeof(System.String));
            DsGlobal.Tables["Vehicule"].Columns.Add("IdGenreVehicule", typeof(System.Int32));
            DsGlobal.Tables["Vehicule"].Columns.Add("GenreVehicule", typeof(System.String));
            DsGlobal.Tables["Vehicule"].Columns.Add("IdCategorieVehicule", typeof(System.Int32));
            DsGlobal.Tables["Vehicule"].Columns.Add("CategorieVehicule", typeof(System.String));
            DsGlobal.Tables["Vehicule"].Columns.Add("NumSerie", typeof(System.String));
            DsGlobal.Tables["Vehicule"].Columns.Add("AnneeModele", typeof(System.String));
            DsGlobal.Tables["Vehicule"].Columns.Add("Epave", typeof(System.Boolean));
            DsGlobal.Tables["Vehicule"].Columns.Add("CarteGrise", typeof(System.Boolean));

            // VehiculeEnLivraison
            DsGlobal.Tables.Add("VehiculeEnLivraison");
            // Valide and Recalifie are Boolean here but Int32 in Livraison and OrdreTransport.
            // Copying across converts them, with 1 becoming true and true becoming 1.
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("IdPesee", typeof(System.Int32));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("DatePesee", typeof(System.DateTime));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("IdTypePesee", typeof(System.Int32));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("TypePesee", typeof(System.String));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("IdLivraison", typeof(System.Int32));
            // IdEtatLivraison and EtatLivraison appear only in this table among those built here.
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("IdEtatLivraison", typeof(System.Int32));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("EtatLivraison", typeof(System.String));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("IdBonCommande", typeof(System.Int32));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("NumVoyage", typeof(System.String));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("IdTransporteur", typeof(System.Int32));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("Transporteur", typeof(System.String));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("IdClient", typeof(System.Int32));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("Client", typeof(System.String));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("MultiClient", typeof(System.Boolean));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("IdUtilisateur", typeof(System.Int32));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("Utilisateur", typeof(System.String));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("IdChauffeur", typeof(System.Int32));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("Chauffeur", typeof(System.String));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("IdVehicule", typeof(System.Int32));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("Vehicule", typeof(System.String));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("IdTiersPayant", typeof(System.Int32));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("TiersPayant", typeof(System.String));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("IdRevendeur", typeof(System.Int32));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("Revendeur", typeof(System.String));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("IdComposition", typeof(System.Int32));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("Composition", typeof(System.String));
            // PoidsBrut, PoidsVide and PoidsNet are stored without an Expression, as in Pesee.
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("PoidsBrut", typeof(System.Decimal));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("PoidsVide", typeof(System.Decimal));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("PoidsNet", typeof(System.Decimal));
            // IdChaineProd pairs with the ChaineProd text, the same naming as Machine rather than
            // ChaineProduction.
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("IdChaineProd", typeof(System.Int32));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("ChaineProd", typeof(System.String));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("NumBonPeseeClient", typeof(System.String));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("NumLivraison", typeof(System.String));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("DateLivraison", typeof(System.DateTime));
            // Valide, Recalifie, SaisiePourcentage and Complete are four Booleans that start as
            // DBNull on a new row.
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("Valide", typeof(System.Boolean));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("Recalifie", typeof(System.Boolean));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("Commentaire", typeof(System.String));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("SaisiePourcentage", typeof(System.Boolean));
            DsGlobal.Tables["VehiculeEnLivraison"].Columns.Add("Complete", typeof(System.Boolean));

            // Ville
            DsGlobal.Tables.Add("Ville");
            // Town with department id, code and name copies, and IdPays. CodePostal and
            // VilleGlobal repeat these fields.
            DsGlobal.Tables["Ville"].Columns.Add("IdVille", typeof(System.Int32));
            DsGlobal.Tables["Ville"].Columns.Add("NomVille", typeof(System.String));
            DsGlobal.Tables["Ville"].Columns.Add("IdDepartement", typeof(System.Int32));
            DsGlobal.Tables["Ville"].Columns.Add("CodeDep", typeof(System.String));
            DsGlobal.Tables["Ville"].Columns.Add("NomDep", typeof(System.String));
            DsGlobal.Tables["Ville"].Columns.Add("IdPays", typeof(System.Int32));

            // VilleGlobal
            DsGlobal.Tables.Add("VilleGlobal");
            // Joins postal code, town, department and country into one row, with NomPays copied as
            // text. One town can appear with several codes because nothing is unique.
            DsGlobal.Tables["VilleGlobal"].Columns.Add("IdCodePostal", typeof(System.Int32));
            DsGlobal.Tables["VilleGlobal"].Columns.Add("CodePostal", typeof(System.String));
            DsGlobal.Tables["VilleGlobal"].Columns.Add("IdVille", typeof(System.Int32));
            DsGlobal.Tables["VilleGlobal"].Columns.Add("NomVille", typeof(System.String));
            DsGlobal.Tables["VilleGlobal"].Columns.Add("Ville", typeof(System.String));
            DsGlobal.Tables["VilleGlobal"].Columns.Add("IdDepartement", typeof(System.Int32));
            DsGlobal.Tables["VilleGlobal"].Columns.Add("NomDep", typeof(System.String));
            DsGlobal.Tables["VilleGlobal"].Columns.Add("IdPays", typeof(System.Int32));
            DsGlobal.Tables["VilleGlobal"].Columns.Add("NomPays", typeof(System.String));

            // OrdreTransportPieceCivile
            DsGlobal.Tables.Add("OrdreTransportPieceCivile");
            // PieceCivile's columns with IdOT added in front, matching the layout of
            // PeseePieceCivile except for the first column.
            DsGlobal.Tables["OrdreTransportPieceCivile"].Columns.Add("IdOT", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransportPieceCivile"].Columns.Add("IdPieceCiv", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransportPieceCivile"].Columns.Add("IdTypePieceCiv", typeof(System.Int32));
            DsGlobal.Tables["OrdreTransportPieceCivile"].Columns.Add("TypePieceCivile", typeof(System.String));
            DsGlobal.Tables["OrdreTransportPieceCivile"].Columns.Add("Numero", typeof(System.String));
            DsGlobal.Tables["OrdreTransportPieceCivile"].Columns.Add("DateDelivrance", typeof(System.DateTime));
            DsGlobal.Tables["OrdreTransportPieceCivile"].Columns.Add("LieuDelivrance", typeof(System.String));
            DsGlobal.Tables["OrdreTransportPieceCivile"].Columns.Add("Note1", typeof(System.String));
            DsGlobal.Tables["OrdreTransportPieceCivile"].Columns.Add("Note2", typeof(System.String));
            DsGlobal.Tables["OrdreTransportPieceCivile"].Columns.Add("Note3", typeof(System.String));

            // UtilisateurChaineProduction
            DsGlobal.Tables.Add("UtilisateurChaineProduction");
            // Links a user to a production chain with both names. With no key, duplicates are
            // accepted.
            DsGlobal.Tables["UtilisateurChaineProduction"].Columns.Add("IdUtilisateur", typeof(System.Int32));
            DsGlobal.Tables["UtilisateurChaineProduction"].Columns.Add("Utilisateur", typeof(System.String));
            DsGlobal.Tables["UtilisateurChaineProduction"].Columns.Add("IdChaineProd", typeof(System.Int32));
            DsGlobal.Tables["UtilisateurChaineProduction"].Columns.Add("ChaineProd", typeof(System.String));

            // UtilisateurFonction
            DsGlobal.Tables.Add("UtilisateurFonction");
            // Links a user to a function with both names, the same shape as
            // ChaineProductionFonction.
            DsGlobal.Tables["UtilisateurFonction"].Columns.Add("IdUtilisateur", typeof(System.Int32));
            DsGlobal.Tables["UtilisateurFonction"].Columns.Add("Utilisateur", typeof(System.String));
            DsGlobal.Tables["UtilisateurFonction"].Columns.Add("IdFonction", typeof(System.Int32));
            DsGlobal.Tables["UtilisateurFonction"].Columns.Add("Fonction", typeof(System.String));

            // Unite
            DsGlobal.Tables.Add("Unite");
            // Id, label and comment reference table. Several tables copy the label into a column
            // named Unite.
            DsGlobal.Tables["Unite"].Columns.Add("IdUnite", typeof(System.Int32));
            DsGlobal.Tables["Unite"].Columns.Add("Libelle", typeof(System.String));
            // Unite is the last table given columns. ZoneAffectation is added after it with no
            // columns and is the final table the method creates.
            DsGlobal.Tables["Unite"].Columns.Add("Commentaire", typeof(System.String));

            // ZoneAffectation
            DsGlobal.Tables.Add("ZoneAffectation");
        }
        
    }
}
