/*
 * Loads and saves the Sage export, export-detail, invoice, invoice–credit-note link and
 * invoice-tracking rows through SqlDataAdapters that call stored procedures over the shared
 * Connect connection. Each adapter field stays null until its Get or MAJ method first needs it,
 * and the matching Init method then builds its commands and parameters once. Get methods turn
 * unset arguments into DBNull, clear the target DataTable and Fill it. MAJ methods hand a table to
 * DataAdapter.Update. Every public method returns false instead of throwing, leaving the exception
 * text in sTextErreurEnCours, setting bErreurEnCours and always recording a procedure name in
 * sProcedureEnCours.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace AccesDBWeldefen
{
	public partial class ClAccesDB
	{
		#region ExportSageEcrCpt

		/// <summary>
		/// Fills Dt from the DtAExportSageEcrCptOk adapter using the same filter rules as
		/// GetExportSageNo: a date equal to DateTime.MinValue, an Export below zero or an IdSociete
		/// of zero or less is sent as DBNull.
		/// </summary>
		public bool GetExportSageOk(DateTime DateDeb, DateTime DateFin, int Export, int IdSociete, DataTable Dt)
		{
			try
			{
				// The adapter is built on first use only, so a later call reuses its parameter
				// collection and simply overwrites each value.
				if(DtAExportSageEcrCptOk==null)
					InitExportSageEcrCptOk();
				// The error flag is reset on every call, so it only describes the most recent
				// operation.
				bErreurEnCours=false;
				// Fill appends to existing rows, so clearing first leaves Dt holding only this
				// query's result. A null Dt throws here and is reported through the catch as a
				// false return.
				Dt.Clear();
				// DateTime.MinValue is the "no bound" marker. For example, DateDeb = MinValue with
				// DateFin = 31 March sends only an upper bound.
				if(DateDeb!=DateTime.MinValue)
					DtAExportSageEcrCptOk.SelectCommand.Parameters["@DateDeb"].Value=DateDeb;
				else
					DtAExportSageEcrCptOk.SelectCommand.Parameters["@DateDeb"].Value=System.DBNull.Value;
				if(DateFin!=DateTime.MinValue)
					DtAExportSageEcrCptOk.SelectCommand.Parameters["@DateFin"].Value=DateFin;
				else
					DtAExportSageEcrCptOk.SelectCommand.Parameters["@DateFin"].Value=System.DBNull.Value;
				// Zero is a real value here, unlike the id filters: Export = 0 is sent as 0, and
				// only a negative value such as -1 sends DBNull.
				if(Export>=0)
					DtAExportSageEcrCptOk.SelectCommand.Parameters["@Export"].Value=Export;
				else
					DtAExportSageEcrCptOk.SelectCommand.Parameters["@Export"].Value=System.DBNull.Value;
				// Ids are treated as unset at zero or below, so both 0 and -1 send DBNull.
				if(IdSociete>0)
					DtAExportSageEcrCptOk.SelectCommand.Parameters["@IdSociete"].Value=IdSociete;
				else
					DtAExportSageEcrCptOk.SelectCommand.Parameters["@IdSociete"].Value=System.DBNull.Value;
				DtAExportSageEcrCptOk.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				// The full exception text, stack trace included, is kept for the caller to read
				// after the false return.
				sTextErreurEnCours=e.ToString();
				bErreurEnCours=true;
				return false;
			}	
			finally
			{
				// Runs on success and on failure alike, so sProcedureEnCours names the last method
				// entered, not the last one that failed.
				this.sProcedureEnCours="GetExportSageOk(DateTime DateDeb, DateTime DateFin, int Export, int IdSociete, DataTable Dt)";
			}
		}
		#endregion

		#region ExportSageEcrCptNo
		
		/// <summary>
		/// Builds a select-only adapter, so this export data can be read but not saved. Parameters
		/// are declared without values, and GetExportSageNo fills them in on each call.
		/// </summary>
		private void InitExportSageEcrCptNo()
		{
			DtAExportSageEcrCptNo=new SqlDataAdapter();
			
			DtAExportSageEcrCptNo.SelectCommand = new SqlCommand();
			// Every command in this class shares Connect, so opening or closing it affects all the
			// adapters at once.
			DtAExportSageEcrCptNo.SelectCommand.Connection		= Connect;
			DtAExportSageEcrCptNo.SelectCommand.CommandType		= CommandType.StoredProcedure;
			DtAExportSageEcrCptNo.SelectCommand.CommandText		= "Ps_GetExportSageEcrCptNo";
			DtAExportSageEcrCptNo.SelectCommand.Parameters.Add("@IdSociete",SqlDbType.Int,4);//int
			// SmallDateTime only holds dates from 1900-01-01 to 2079-06-06, rounded to the minute.
			// A date outside that range fails when the command runs and ends up as a false return.
			DtAExportSageEcrCptNo.SelectCommand.Parameters.Add("@DateDeb",SqlDbType.SmallDateTime,4);//datetime
			DtAExportSageEcrCptNo.SelectCommand.Parameters.Add("@DateFin",SqlDbType.SmallDateTime,4);//datetime
			// The value is declared as a SQL bit, while callers pass an int that GetExportSageNo
			// forwards unchanged.
			DtAExportSageEcrCptNo.SelectCommand.Parameters.Add("@Export",SqlDbType.Bit,1);//Boolean
		}
		
		/// <summary>
		/// Same flow as GetExportSageOk, but against Ps_GetExportSageEcrCptNo. Callers read
		/// bErreurEnCours or the return value, because no exception leaves this method.
		/// </summary>
		public bool GetExportSageNo(DateTime DateDeb, DateTime DateFin, int Export, int IdSociete, DataTable Dt)
		{
			try
			{
				if(DtAExportSageEcrCptNo==null)
					InitExportSageEcrCptNo();
				bErreurEnCours=false;
				Dt.Clear();
				
				if(DateDeb!=DateTime.MinValue)
					DtAExportSageEcrCptNo.SelectCommand.Parameters["@DateDeb"].Value=DateDeb;
				else
					DtAExportSageEcrCptNo.SelectCommand.Parameters["@DateDeb"].Value=System.DBNull.Value;
				if(DateFin!=DateTime.MinValue)
					DtAExportSageEcrCptNo.SelectCommand.Parameters["@DateFin"].Value=DateFin;
				else
					DtAExportSageEcrCptNo.SelectCommand.Parameters["@DateFin"].Value=System.DBNull.Value;
				if(Export>=0)
					DtAExportSageEcrCptNo.SelectCommand.Parameters["@Export"].Value=Export;
				else
					DtAExportSageEcrCptNo.SelectCommand.Parameters["@Export"].Value=System.DBNull.Value;
				if(IdSociete>0)
					DtAExportSageEcrCptNo.SelectCommand.Parameters["@IdSociete"].Value=IdSociete;
				else
					DtAExportSageEcrCptNo.SelectCommand.Parameters["@IdSociete"].Value=System.DBNull.Value;
				DtAExportSageEcrCptNo.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours=e.ToString();
				bErreurEnCours=true;
				return false;
			}	
			finally
			{
				this.sProcedureEnCours="GetExportSageNo(DateTime DateDeb, DateTime DateFin, int Export, int IdSociete, DataTable Dt)";
			}
		}
		#endregion

		#region ExportSageDetail
		/// <summary>
		/// Builds a full adapter so that one Update call can insert, modify and delete detail rows
		/// according to each row's RowState.
		/// </summary>
		private void InitExportSageDetail()
		{
			DtAExportSageDetail=new SqlDataAdapter();
			
			DtAExportSageDetail.SelectCommand = new SqlCommand();
			DtAExportSageDetail.SelectCommand.Connection		= Connect;
			DtAExportSageDetail.SelectCommand.CommandType		= CommandType.StoredProcedure;
			DtAExportSageDetail.SelectCommand.CommandText		= "Ps_GetExportSageDetail";
			// Either id can narrow the select. GetExportSageDetail sends DBNull for any id that is
			// zero or below.
			DtAExportSageDetail.SelectCommand.Parameters.Add("@IdExportSageDetail",SqlDbType.Int,4);//int
			DtAExportSageDetail.SelectCommand.Parameters.Add("@IdExportSage",SqlDbType.Int,4);//int

			// The insert sends no IdExportSageDetail, only the parent IdExportSage and the text.
			DtAExportSageDetail.InsertCommand = new SqlCommand();
			DtAExportSageDetail.InsertCommand.Connection		= Connect;
			DtAExportSageDetail.InsertCommand.CommandType		= CommandType.StoredProcedure;
			DtAExportSageDetail.InsertCommand.CommandText		= "Ps_AddExportSageDetail";		
			// The fourth argument binds the parameter to the DataTable column of that name, so
			// renaming the column breaks Update.
			DtAExportSageDetail.InsertCommand.Parameters.Add("@IdExportSage", SqlDbType.Int, 4, "IdExportSage");
			DtAExportSageDetail.InsertCommand.Parameters.Add("@Libelle", SqlDbType.Text);
			// Text has no length argument, so the source column is assigned in a separate
			// statement.
			DtAExportSageDetail.InsertCommand.Parameters["@Libelle"].SourceColumn = "Libelle";
			
			
			
			
			
			// Updates key on IdExportSageDetail and change only Libelle. Edits to IdExportSage in
			// a modified row are not sent.
			DtAExportSageDetail.UpdateCommand = new SqlCommand();
			DtAExportSageDetail.UpdateCommand.Connection		= Connect;
			DtAExportSageDetail.UpdateCommand.CommandType		= CommandType.StoredProcedure;
			DtAExportSageDetail.UpdateCommand.CommandText		= "Ps_ModifExportSageDetail";		
			DtAExportSageDetail.UpdateCommand.Parameters.Add("@IdExportSageDetail", SqlDbType.Int, 4, "IdExportSageDetail");
			DtAExportSageDetail.UpdateCommand.Parameters.Add("@Libelle", SqlDbType.Text);
			DtAExportSageDetail.UpdateCommand.Parameters["@Libelle"].SourceColumn = "Libelle";

			// Deletes need only the detail id, read from the deleted row.
			DtAExportSageDetail.DeleteCommand = new SqlCommand();
			DtAExportSageDetail.DeleteCommand.Connection		= Connect;
			DtAExportSageDetail.DeleteCommand.CommandType		= CommandType.StoredProcedure;
			DtAExportSageDetail.DeleteCommand.CommandText		= "Ps_SuppExportSageDetail";		
			DtAExportSageDetail.DeleteCommand.Parameters.Add("@IdExportSageDetail", SqlDbType.Int, 4, "IdExportSageDetail");
		}
		/// <summary>
		/// Defaults to the ExportSageDetail table of DsGlobal.
		/// </summary>
		public bool GetExportSageDetail(int IdExportSage)
		{ return GetExportSageDetail(IdExportSage,this.DsGlobal.Tables["ExportSageDetail"]);}
		/// <summary>
		/// Passes 0 for the detail id, which becomes DBNull, so the select is filtered by
		/// IdExportSage alone.
		/// </summary>
		public bool GetExportSageDetail(int IdExportSage, DataTable Dt)
		{ return GetExportSageDetail(0, IdExportSage, Dt);}
	
		/// <summary>
		/// Core detail loader. For example, (0, 12, Dt) sends DBNull and 12, and (0, 0, Dt) sends
		/// DBNull for both ids.
		/// </summary>
		public bool GetExportSageDetail(int IdExportSageDetail, int IdExportSage, DataTable Dt)
		{
			try
			{
				if(DtAExportSageDetail==null)
					InitExportSageDetail();
				bErreurEnCours=false;
				Dt.Clear();
				
				if(IdExportSageDetail>0)
					DtAExportSageDetail.SelectCommand.Parameters["@IdExportSageDetail"].Value=IdExportSageDetail;
				else
					DtAExportSageDetail.SelectCommand.Parameters["@IdExportSageDetail"].Value=System.DBNull.Value;

				if(IdExportSage>0)
					DtAExportSageDetail.SelectCommand.Parameters["@IdExportSage"].Value=IdExportSage;
				else
					DtAExportSageDetail.SelectCommand.Parameters["@IdExportSage"].Value=System.DBNull.Value;
				DtAExportSageDetail.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours=e.ToString();
				bErreurEnCours=true;
				return false;
			}	
			finally
			{
				this.sProcedureEnCours="GetExportSageDetail(int IdExportSageDetail, int IdExportSage, DataTable Dt)";
			}
		}
		/// <summary>
		/// Saves the ExportSageDetail table of DsGlobal.
		/// </summary>
		public bool MAJExportSageDetail()
		{ return MAJExportSageDetail(this.DsGlobal.Tables["ExportSageDetail"]);}
		/// <summary>
		/// Update picks the insert, update or delete procedure for each changed row, and rows left
		/// unchanged are skipped. If one row fails, the exception comes back as false, and rows
		/// already sent stay saved.
		/// </summary>
		public bool MAJExportSageDetail(DataTable Dt)
		{
			try
			{
				if(DtAExportSageDetail==null)
					InitExportSageDetail();
				bErreurEnCours=false;
				DtAExportSageDetail.Update(Dt);
				return true;
			}
			catch(Exception e) 
			{
				sTextErreurEnCours=e.ToString();
				bErreurEnCours=true;	
				return false;
			}	
			finally
			{
				this.sProcedureEnCours="MAJExportSageDetail(DataTable Dt)";
			}
		}
		#endregion
		
		#region Facture
		/// <summary>
		/// Builds the invoice adapter that handles every kind of invoice record. Select filters by
		/// id, client, company, type, operation and date range. Insert, update and delete work on
		/// rows of the Facture table.
		/// </summary>
		private void InitFacture()
		{
			DtAFacture=new SqlDataAdapter();
			
			DtAFacture.SelectCommand = new SqlCommand();
			DtAFacture.SelectCommand.Connection		= Connect;
			DtAFacture.SelectCommand.CommandType		= CommandType.StoredProcedure;
			DtAFacture.SelectCommand.CommandText		= "Ps_GetFacture";
			// The select has no IdTransporteur filter, unlike Ps_GetFactureSuivie.
			DtAFacture.SelectCommand.Parameters.Add("@IdFacture",SqlDbType.Int,4);//int
			DtAFacture.SelectCommand.Parameters.Add("@IdClient",SqlDbType.Int,4);//int
			DtAFacture.SelectCommand.Parameters.Add("@IdSociete",SqlDbType.Int,4);//int
			DtAFacture.SelectCommand.Parameters.Add("@IdTypeFacture",SqlDbType.Int,4);//int
			DtAFacture.SelectCommand.Parameters.Add("@IdOperation",SqlDbType.Int,4);//int
			DtAFacture.SelectCommand.Parameters.Add("@DateDeb",SqlDbType.SmallDateTime,4);//datetime
			DtAFacture.SelectCommand.Parameters.Add("@DateFin",SqlDbType.SmallDateTime,4);//datetime

			// The insert sends no IdFacture, and it is the only command that sends IdClient.
			DtAFacture.InsertCommand = new SqlCommand();
			DtAFacture.InsertCommand.Connection		= Connect;
			DtAFacture.InsertCommand.CommandType		= CommandType.StoredProcedure;
			DtAFacture.InsertCommand.CommandText		= "Ps_AddFacture";		
			DtAFacture.InsertCommand.Parameters.Add("@IdOperation", SqlDbType.Int, 4, "IdOperation");
			DtAFacture.InsertCommand.Parameters.Add("@IdClient", SqlDbType.Int, 4, "IdClient");
			DtAFacture.InsertCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4, "IdTransporteur");
			DtAFacture.InsertCommand.Parameters.Add("@IdTypeFacture", SqlDbType.Int, 4, "IdTypeFacture");
			DtAFacture.InsertCommand.Parameters.Add("@IdTypeAssFacture", SqlDbType.Int, 4, "IdTypeAssFacture");
			DtAFacture.InsertCommand.Parameters.Add("@NumFacture", SqlDbType.VarChar, 50, "NumFacture");
			// Address parameters read columns with a "Fac" suffix (IdAdresseFac, AdLg1Fac,
			// AdLg2Fac, IdCodePostalFac), so the DataTable must use those names and not the
			// parameter names.
			DtAFacture.InsertCommand.Parameters.Add("@IdAdresse", SqlDbType.Int, 4, "IdAdresseFac");
			DtAFacture.InsertCommand.Parameters.Add("@AdLg1", SqlDbType.VarChar, 150, "AdLg1Fac");
			DtAFacture.InsertCommand.Parameters.Add("@AdLg2", SqlDbType.VarChar, 150, "AdLg2Fac");
			DtAFacture.InsertCommand.Parameters.Add("@IdCodePostal", SqlDbType.Int, 4, "IdCodePostalFac");
			DtAFacture.InsertCommand.Parameters.Add("@CondGenVente", SqlDbType.VarChar, 1000, "CondGenVente");
			DtAFacture.InsertCommand.Parameters.Add("@NoteFacture", SqlDbType.VarChar, 1000, "NoteFacture");
			// The three amounts are passed as Money, each read from its own column. No total is
			// computed here.
			DtAFacture.InsertCommand.Parameters.Add("@MntHT", SqlDbType.Money, 8, "MntHT");
			DtAFacture.InsertCommand.Parameters.Add("@MntTVA", SqlDbType.Money, 8, "MntTVA");
			DtAFacture.InsertCommand.Parameters.Add("@MntTTC", SqlDbType.Money, 8, "MntTTC");
			
			// The update sends no IdClient, so an invoice's client cannot be changed through
			// MAJFacture.
			DtAFacture.UpdateCommand = new SqlCommand();
			DtAFacture.UpdateCommand.Connection		= Connect;
			DtAFacture.UpdateCommand.CommandType		= CommandType.StoredProcedure;
			DtAFacture.UpdateCommand.CommandText		= "Ps_ModifFacture";		
			DtAFacture.UpdateCommand.Parameters.Add("@IdFacture", SqlDbType.Int, 4, "IdFacture");
			DtAFacture.UpdateCommand.Parameters.Add("@IdTransporteur", SqlDbType.Int, 4, "IdTransporteur");
			DtAFacture.UpdateCommand.Parameters.Add("@IdOperation", SqlDbType.Int, 4, "IdOperation");
			DtAFacture.UpdateCommand.Parameters.Add("@IdTypeFacture", SqlDbType.Int, 4, "IdTypeFacture");
			DtAFacture.UpdateCommand.Parameters.Add("@IdTypeAssFacture", SqlDbType.Int, 4, "IdTypeAssFacture");
			DtAFacture.UpdateCommand.Parameters.Add("@NumFacture", SqlDbType.VarChar, 50, "NumFacture");
			DtAFacture.UpdateCommand.Parameters.Add("@IdAdresse", SqlDbType.Int, 4, "IdAdresseFac");
			DtAFacture.UpdateCommand.Parameters.Add("@AdLg1", SqlDbType.VarChar, 150, "AdLg1Fac");
			DtAFacture.UpdateCommand.Parameters.Add("@AdLg2", SqlDbType.VarChar, 150, "AdLg2Fac");
			DtAFacture.UpdateCommand.Parameters.Add("@IdCodePostal", SqlDbType.Int, 4, "IdCodePostalFac");
			DtAFacture.UpdateCommand.Parameters.Add("@CondGenVente", SqlDbType.VarChar, 1000, "CondGenVente");
			DtAFacture.UpdateCommand.Parameters.Add("@NoteFacture", SqlDbType.VarChar, 1000, "NoteFacture");
			DtAFacture.UpdateCommand.Parameters.Add("@MntHT", SqlDbType.Money, 8, "MntHT");
			DtAFacture.UpdateCommand.Parameters.Add("@MntTVA", SqlDbType.Money, 8, "MntTVA");
			DtAFacture.UpdateCommand.Parameters.Add("@MntTTC", SqlDbType.Money, 8, "MntTTC");

			// Deletion is keyed on IdFacture only.
			DtAFacture.DeleteCommand = new SqlCommand();
			DtAFacture.DeleteCommand.Connection		= Connect;
			DtAFacture.DeleteCommand.CommandType		= CommandType.StoredProcedure;
			DtAFacture.DeleteCommand.CommandText		= "Ps_SuppFacture";		
			DtAFacture.DeleteCommand.Parameters.Add("@IdFacture", SqlDbType.Int, 4, "IdFacture");
		}
		/// <summary>
		/// Overloads that name a document type pass a fixed IdTypeFacture: 1 for GetFacture, 2 for
		/// GetDevis, 3 for GetBL and 4 for GetAvoir. Each uses this.IdSociete and operation 0,
		/// which is sent as DBNull.
		/// </summary>
		public bool GetFacture(int IdClient)
		{return GetFacture(0, IdClient, this.IdSociete, 1, 0);}

		/// <summary>
		/// The two-int overloads take IdClient first and IdFacture second, the reverse of the full
		/// overload. Swapping them silently filters on the wrong id.
		/// </summary>
		public bool GetFacture(int IdClient, int IdFacture)
		{return GetFacture(IdFacture,IdClient,this.IdSociete,1,0);}

		public bool GetDevis(int IdClient)
		{return GetFacture(0, IdClient, this.IdSociete, 2,0);}

		public bool GetDevis(int IdClient, int IdFacture)
		{return GetFacture(IdFacture,IdClient,this.IdSociete,2,0);}

		public bool GetBL(int IdClient)
		{return GetFacture(0, IdClient, this.IdSociete, 3,0);}

		public bool GetBL(int IdClient, int IdFacture)
		{return GetFacture(IdFacture,IdClient,this.IdSociete,3,0);}

		/// <summary>
		/// Defaults the target to the Facture table of DsGlobal.
		/// </summary>
		public bool GetFacture(int IdFacture, int IdClient, int IdSociete, int IdTypeFacture, int IdOperation)
		{ return GetFacture(IdFacture,IdClient, IdSociete, IdTypeFacture, IdOperation,this.DsGlobal.Tables["Facture"]);}
		
		/// <summary>
		/// Lists every type-1 record for one client in the current company.
		/// </summary>
		public bool GetFacture(int IdClient,DataTable Dt)
		{return GetFacture(0,IdClient,this.IdSociete,1,0,Dt);}
		
		public bool GetFacture(int IdClient, int IdFacture,DataTable Dt)
		{return GetFacture(IdFacture,IdClient,this.IdSociete,1,0,Dt);}

		public bool GetDevis(int IdClient, int IdFacture,DataTable Dt)
		{return GetFacture(IdFacture,IdClient,this.IdSociete,2,0,Dt);}

		public bool GetDevis(int IdClient,DataTable Dt)
		{return GetFacture(0,IdClient,this.IdSociete,2,0,Dt);}

		public bool GetBL(int IdClient, int IdFacture,DataTable Dt)
		{return GetFacture(IdFacture,IdClient,this.IdSociete,3,0,Dt);}

		public bool GetBL(int IdClient, DataTable Dt)
		{return GetFacture(0,IdClient,this.IdSociete,3,0,Dt);}

		/// <summary>
		/// Passes DateTime.MinValue for both dates, so neither bound is applied.
		/// </summary>
		public bool GetFacture(int IdFacture, int IdClient, int IdSociete, int IdTypeFacture, int IdOperation, DataTable Dt)
		{ return GetFacture(IdFacture,IdClient, IdSociete, IdTypeFacture, IdOperation,DateTime.MinValue,DateTime.MinValue, Dt);}

		/// <summary>
		/// Unlike GetDevis and GetBL, GetAvoir takes IdFacture before IdClient.
		/// </summary>
		public bool GetAvoir(int IdFacture, int IdClient, DataTable Dt)
		{return GetFacture(IdFacture,IdClient,this.IdSociete,4,0,Dt);}

		/// <summary>
		/// The only shown overload that lets the caller pick both the company and the date range
		/// for type 4.
		/// </summary>
		public bool GetAvoir(int IdFacture, int IdClient, DateTime DateDeb, DateTime DateFin, int IdSociete, DataTable Dt)
		{return GetFacture(IdFacture,IdClient,IdSociete,4,0,DateDeb, DateFin, Dt);}

		/// <summary>
		/// Core invoice loader. Each id at zero or below and each MinValue date becomes DBNull. For
		/// example, GetDevis(7, Dt) sends IdClient 7, IdSociete this.IdSociete, IdTypeFacture 2 and
		/// DBNull for IdFacture, IdOperation, DateDeb and DateFin.
		/// </summary>
		public bool GetFacture(int IdFacture, int IdClient, int IdSociete, int IdTypeFacture, int IdOperation,DateTime DateDeb,
			DateTime DateFin,DataTable Dt)
		{
			try
			{
				if(DtAFacture==null)
					InitFacture();
				bErreurEnCours=false;
				Dt.Clear();
				
				if(IdFacture>0)
					DtAFacture.SelectCommand.Parameters["@IdFacture"].Value=IdFacture;
				else
					DtAFacture.SelectCommand.Parameters["@IdFacture"].Value=System.DBNull.Value;
				if(IdClient>0)
					DtAFacture.SelectCommand.Parameters["@IdClient"].Value=IdClient;
				else
					DtAFacture.SelectCommand.Parameters["@IdClient"].Value=System.DBNull.Value;
				// An IdSociete of zero or below drops the company filter entirely; it does not
				// fall back to this.IdSociete.
				if(IdSociete>0)
					DtAFacture.SelectCommand.Parameters["@IdSociete"].Value=IdSociete;
				else
					DtAFacture.SelectCommand.Parameters["@IdSociete"].Value=System.DBNull.Value;
				if(IdTypeFacture>0)
					DtAFacture.SelectCommand.Parameters["@IdTypeFacture"].Value=IdTypeFacture;
				else
					DtAFacture.SelectCommand.Parameters["@IdTypeFacture"].Value=System.DBNull.Value;
				if(IdOperation>0)
					DtAFacture.SelectCommand.Parameters["@IdOperation"].Value=IdOperation;
				else
					DtAFacture.SelectCommand.Parameters["@IdOperation"].Value=System.DBNull.Value;
				if(DateDeb!=DateTime.MinValue)
					DtAFacture.SelectCommand.Parameters["@DateDeb"].Value=DateDeb;
				else
					DtAFacture.SelectCommand.Parameters["@DateDeb"].Value=System.DBNull.Value;
				if(DateFin!=DateTime.MinValue)
					DtAFacture.SelectCommand.Parameters["@DateFin"].Value=DateFin;
				else
					DtAFacture.SelectCommand.Parameters["@DateFin"].Value=System.DBNull.Value;
				// Fill opens Connect if it is closed and returns it to its prior state afterwards.
				DtAFacture.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours=e.ToString();
				bErreurEnCours=true;
				return false;
			}	
			finally
			{
				this.sProcedureEnCours="public bool GetFacture(int IdFacture, int IdClient, int IdSociete, int IdTypeFacture, int IdOperation, DataTable Dt)";
			}
		}


		/// <summary>
		/// Saves the Facture table of DsGlobal by table name, not through a DataTable reference.
		/// </summary>
		public bool MAJFacture()
		{
			try
			{
				if(DtAFacture==null)
					InitFacture();
				bErreurEnCours=false;
				// Closing the shared connection first means Update opens it itself and closes it
				// when done. It also closes Connect for every other adapter using it.
				DtAFacture.UpdateCommand.Connection.Close();
				// Update maps source table "Facture" to the DataSet table of the same name and
				// runs the insert, update or delete procedure for each changed row.
				DtAFacture.Update(DsGlobal, "Facture");
				return true;
			}
			catch(Exception e) 
			{
				sTextErreurEnCours=e.ToString();
				bErreurEnCours=true;	
				return false;
			}	
			finally
			{
				this.sProcedureEnCours="MAJFacture()";
			}
		}

		/// <summary>
		/// Saves whatever table is passed, with no change to the connection first.
		/// </summary>
		public bool MAJFacture(DataTable Dt)
		{
			try
			{
				if(DtAFacture==null)
					InitFacture();
				bErreurEnCours=false;
				DtAFacture.Update(Dt);
				return true;
			}
			catch(Exception e) 
			{
				sTextErreurEnCours=e.ToString();
				bErreurEnCours=true;	
				return false;
			}	
			finally
			{
				this.sProcedureEnCours="MAJFacture(DataTable Dt)";
			}
		}
		#endregion

		#region FactureAvoir
		/// <summary>
		/// Builds the adapter for links between an invoice and a credit note. It has no
		/// UpdateCommand, so links can only be added or removed, and a row in the Modified state
		/// makes Update throw, which is reported as false.
		/// </summary>
		private void InitFactureAvoir()
		{
			DtAFactureAvoir=new SqlDataAdapter();
			
			DtAFactureAvoir.SelectCommand = new SqlCommand();
			DtAFactureAvoir.SelectCommand.Connection		= Connect;
			DtAFactureAvoir.SelectCommand.CommandType		= CommandType.StoredProcedure;
			DtAFactureAvoir.SelectCommand.CommandText		= "Ps_GetFactureAvoir";
			DtAFactureAvoir.SelectCommand.Parameters.Add("@IdFacture",SqlDbType.Int,4);//int
			DtAFactureAvoir.SelectCommand.Parameters.Add("@IdAvoir",SqlDbType.Int,4);//int

			DtAFactureAvoir.InsertCommand = new SqlCommand();
			DtAFactureAvoir.InsertCommand.Connection		= Connect;
			DtAFactureAvoir.InsertCommand.CommandType		= CommandType.StoredProcedure;
			DtAFactureAvoir.InsertCommand.CommandText		= "Ps_AddFactureAvoir";		
			DtAFactureAvoir.InsertCommand.Parameters.Add("@IdFacture", SqlDbType.Int, 4, "IdFacture");
			DtAFactureAvoir.InsertCommand.Parameters.Add("@IdAvoir", SqlDbType.Int, 4, "IdAvoir");
			
			DtAFactureAvoir.DeleteCommand = new SqlCommand();
			DtAFactureAvoir.DeleteCommand.Connection		= Connect;
			DtAFactureAvoir.DeleteCommand.CommandType		= CommandType.StoredProcedure;
			DtAFactureAvoir.DeleteCommand.CommandText		= "Ps_SuppFactureAvoir";		
			DtAFactureAvoir.DeleteCommand.Parameters.Add("@IdFacture", SqlDbType.Int, 4, "IdFacture");		
			DtAFactureAvoir.DeleteCommand.Parameters.Add("@IdAvoir", SqlDbType.Int, 4, "IdAvoir");		
		}
		/// <summary>
		/// Defaults the target to the FactureAvoir table of DsGlobal.
		/// </summary>
		public bool GetFactureAvoir(int IdFacture, int IdAvoir)
		{ return GetFactureAvoir(IdFacture, IdAvoir,this.DsGlobal.Tables["FactureAvoir"]);}
		
		/// <summary>
		/// Passing one id lists the links for that side, and passing both narrows the result to a
		/// single pair.
		/// </summary>
		public bool GetFactureAvoir(int IdFacture, int IdAvoir, DataTable Dt)
		{
			try
			{
				if(DtAFactureAvoir==null)
					InitFactureAvoir();
				bErreurEnCours=false;
				if(IdFacture>0)
					DtAFactureAvoir.SelectCommand.Parameters["@IdFacture"].Value=IdFacture;
				else
					DtAFactureAvoir.SelectCommand.Parameters["@IdFacture"].Value=System.DBNull.Value;
				if(IdAvoir>0)
					DtAFactureAvoir.SelectCommand.Parameters["@IdAvoir"].Value=IdAvoir;
				else
					DtAFactureAvoir.SelectCommand.Parameters["@IdAvoir"].Value=System.DBNull.Value;
				// Here the table is cleared after the parameters are set, which still leaves Dt
				// with only this result.
				Dt.Clear();
				DtAFactureAvoir.Fill(Dt);
				return true;
			}
			catch(Exception e)
			{
				sTextErreurEnCours=e.ToString();
				bErreurEnCours=true;
				return false;
			}	
			finally
			{
				this.sProcedureEnCours="GetFactureAvoir(int IdClient,int IdTransporteur, IdSociete,DataTable Dt)";
			}
		}

		/// <summary>
		/// Saves the FactureAvoir table of DsGlobal.
		/// </summary>
		public bool MAJFactureAvoir()
		{ return MAJFactureAvoir(DsGlobal.Tables["FactureAvoir"]);}
		
		/// <summary>
		/// A new link is sent through Ps_AddFactureAvoir, and a deleted one is removed through
		/// Ps_SuppFactureAvoir using both ids.
		/// </summary>
		public bool MAJFactureAvoir(DataTable Dt)
		{
			try
			{
				if(DtAFactureAvoir==null)
					InitFactureAvoir();
				bErreurEnCours=false;
				DtAFactureAvoir.Update(Dt);
				return true;
			}
			catch(Exception e) 
			{
				sTextErreurEnCours=e.ToString();
				bErreurEnCours=true;	
				return false;
			}	
			finally
			{
				this.sProcedureEnCours="MAJFactureAvoir(DataTable Dt)";
			}
		}
		#endregion

		#region factureSuivie
		/// <summary>
		/// Builds a select-only tracking query. Unlike Ps_GetFacture, it can filter by transporter
		/// and takes no invoice or operation id.
		/// </summary>
		private void InitFactureSuivie()
		{
			DtAFactureSuivie=new SqlDataAdapter();
			
			DtAFactureSuivie.SelectCommand = new SqlCommand();
			DtAFactureSuivie.SelectCommand.Connection		= Connect;
			DtAFactureSuivie.SelectCommand.CommandType		= CommandType.StoredProcedure;
			DtAFactureSuivie.SelectCommand.CommandText		= "Ps_GetFactureSuivie";
			DtAFactureSuivie.SelectCommand.Parameters.Add("@IdClient",SqlDbType.Int,4);//int
			DtAFactureSuivie.SelectCommand.Parameters.Add("@IdTransporteur",SqlDbType.Int,4);//int
			DtAFactureSuivie.SelectCommand.Parameters.Add("@IdSociete",SqlDbType.Int,4);//int
			DtAFactureSuivie.SelectCommand.Parameters.Add("@IdTypeFacture",SqlDbType.Int,4);//int
			DtAFactureSuivie.SelectCommand.Parameters.Add("@DateDeb",SqlDbType.SmallDateTime,4);//datetime
			DtAFactureSuivie.SelectCommand.Parameters.Add("@DateFin",SqlDbType.SmallDateTime,4);//datetime
		}
		/// <summary>
		/// Uses this.IdSociete and loads into the Facture table of DsGlobal, the same table the
		/// default GetFacture overloads fill.
		/// </summary>
		public bool GetFactureSuivie(int IdClient, int IdTransporteur, int IdTypeFacture, DateTime DateDeb, DateTime DateFin)
		{ return GetFactureSuivie(IdClient, IdTransporteur, IdTypeFacture, this.IdSociete, DateDeb, DateFin,this.DsGlobal.Tables["Facture"]);}
		
		/// <summary>
		/// Same as above but lets the caller choose the company. Note that IdSociete comes after
		/// IdTypeFacture in the argument list.
		/// </summary>
		public bool GetFactureSuivie(int IdClient, int IdTransporteur, int IdTypeFacture, int IdSociete, DateTime DateDeb, DateTime DateFin)
		{ return GetFactureSuivie(IdClient, IdTransporteur, IdTypeFacture, IdSociete, DateDeb, DateFin,this.DsGlobal.Tables["Facture"]);}

		/// <summary>
		/// Fills a caller-supplied table while keeping the current company.
		/// </summary>
		public bool GetFactureSuivie(int IdClient, int IdTransporteur, int IdTypeFacture, DateTime DateDeb, DateTime DateFin, DataTable Dt)
		{ return GetFactureSuivie(IdClient,IdTransporteur, IdTypeFacture, this.IdSociete,DateDeb, DateFin,Dt);}
		#endregion
	}
}
