/*
 * Wraps one truck status record: fields behind properties plus Insert, Update, Delete and Select
 * calls on TruckStatusesData keyed by status id and company id. Constructing with a key runs
 * Initial, which selects the record and loads name, remark and operator from its first row. The
 * remaining methods pass list queries and DataSet saves straight to the data layer.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Business;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// TruckStatuses 的摘要说明。
	/// </summary>
	public class TruckStatuses:SuperBusiness
	{
		/// <summary>
		/// Set up by a field initializer ahead of the constructor body, which Initial relies on
		/// when called from the keyed constructor.
		/// </summary>
		TruckStatusesData data=new TruckStatusesData(ModuleConfig.GetSettings().ConnectionString);

		private string truckStatusId="";
		private string companyId="";
		private string truckStatusName="";
		private string remark="";

		/// <summary>
		/// Read and written through the Operator property, and filled by Initial from the Operator
		/// column.
		/// </summary>
		private string operatorId="";
		#region 构造器

		public TruckStatuses()
		{
		}

		public TruckStatuses(string iTruckStatusId,string iCompanyId)
		{
			Initial(iTruckStatusId,iCompanyId);
		}

		#endregion

		#region class 属性

		public string TruckStatusId
		{
			get {return truckStatusId;}
			set {truckStatusId=value;}
		}

		public string CompanyId
		{
			get {return companyId;}
			set {companyId=value;}
		}

		public string TruckStatusName
		{
			get {return truckStatusName;}
			set {truckStatusName=value;}
		}

		public string Remark
		{
			get {return remark;}
			set {remark=value;}
		}

		public string Operator
		{
			get {return operatorId;}
			
			set {operatorId=value;} 
		}

		#endregion

		#region class 方法

		public string Insert()
		{
			// Sends the current fields with the local DateTime.Now taken at call time. Update
			// passes the same arguments in the same order.
			return data.Insert(truckStatusId,companyId,truckStatusName,remark,operatorId,System.DateTime.Now)	;		
		}
		public string Update()
		{
			return data.Update(truckStatusId,companyId,truckStatusName,remark,operatorId,System.DateTime.Now)	;
		}

		public string Delete()	
		{
			return data.Delete(truckStatusId,companyId);
		}
		public System.Data.DataSet Select()
		{
			return data.Select(truckStatusId,companyId);			
		}
		/// <summary>
		/// Select depends on the two key fields assigned just above. If no DataSet or no row comes
		/// back, the name, remark and operator fields are left untouched. A DBNull column becomes
		/// an empty string through ToString.
		/// </summary>
		public void Initial(string iTruckStatusId,string iCompanyId)
		{
			truckStatusId=iTruckStatusId;
			companyId=iCompanyId;
			System.Data.DataSet ds;

			ds=this.Select();
			if (ds!=null)
			{
				if (ds.Tables["TruckStatuses"].Rows.Count!=0)
				{
					System.Data.DataRow row=ds.Tables["TruckStatuses"].Rows[0];

					this.truckStatusName=row["TruckStatusName"].ToString();
					this.Remark=row["Remark"].ToString();
			this.operatorId=row["Operator"].ToString();
				}
			}
		}

		#endregion

		public System.Data.DataSet GetTruckStatuses()
		{
			return data.GetTruckStatuses();
		}
		public System.Data.DataSet GetTruckStatuses(string iCompanyId)
		{
			return data.GetTruckStatuses(iCompanyId);
		}
		public System.Data.DataSet GetShortTruckStatuses(string iCompanyId)
		{
			return data.GetShortTruckStatuses(iCompanyId);
		}
		public string UpdateTruckStatuses(System.Data.DataSet iDataSet)
		{
			return data.UpdateTruckStatuses(iDataSet);
		}
	}
}
