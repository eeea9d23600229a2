/*
 * Represents one truck type with properties over private fields, sending Insert, Update, Delete
 * and Select to TruckTypesData keyed by type id and company id. The keyed constructor loads the
 * record through Initial, which copies the first returned row into the fields. List reads and
 * DataSet batch saves are forwarded as they are.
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
	/// TruckTypes 的摘要说明。
	/// </summary>
	public class TruckTypes:SuperBusiness
	{
		/// <summary>
		/// A field initializer, so data exists before the keyed constructor's call to Initial.
		/// </summary>
		TruckTypesData data=new TruckTypesData(ModuleConfig.GetSettings().ConnectionString);

		private string truckTypeId="";
		private string companyId="";
		private string truckTypeName="";
		private string remark="";

		private string operatorId="";
		#region 构造器

		public TruckTypes()
		{
		}

		public TruckTypes(string iTruckTypeId,string iCompanyId)
		{
			Initial(iTruckTypeId,iCompanyId);
		}

		#endregion

		#region class 属性

		public string TruckTypeId
		{
			get {return truckTypeId;}
			set {truckTypeId=value;}
		}

		public string CompanyId
		{
			get {return companyId;}
			set {companyId=value;}
		}

		public string TruckTypeName
		{
			get {return truckTypeName;}
			set {truckTypeName=value;}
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
			// Sends id, company, name, remark and operator, plus the local DateTime.Now read at
			// call time. Update uses the identical argument list.
			return data.Insert(truckTypeId,companyId,truckTypeName,remark,operatorId,System.DateTime.Now)	;		
		}
		public string Update()
		{
			return data.Update(truckTypeId,companyId,truckTypeName,remark,operatorId,System.DateTime.Now)	;
		}

		public string Delete()	
		{
			return data.Delete(truckTypeId,companyId);
		}
		/// <summary>
		/// Uses only the key fields, so they must be set, via properties or Initial, before
		/// calling.
		/// </summary>
		public System.Data.DataSet Select()
		{
			return data.Select(truckTypeId,companyId);			
		}
		/// <summary>
		/// Stores the key first because Select reads it. Only the first row of the TruckTypes table
		/// is used, and an empty or null result leaves the other fields as they were.
		/// </summary>
		public void Initial(string iTruckTypeId,string iCompanyId)
		{
			truckTypeId=iTruckTypeId;
			companyId=iCompanyId;
			System.Data.DataSet ds;

			ds=this.Select();
			if (ds!=null)
			{
				if (ds.Tables["TruckTypes"].Rows.Count!=0)
				{
					System.Data.DataRow row=ds.Tables["TruckTypes"].Rows[0];

					this.truckTypeName=row["TruckTypeName"].ToString();
					this.Remark=row["Remark"].ToString();
			this.operatorId=row["Operator"].ToString();
				}
			}
		}

		#endregion

		public System.Data.DataSet GetTruckTypes()
		{
			return data.GetTruckTypes();
		}
		public System.Data.DataSet GetTruckTypes(string iCompanyId)
		{
			return data.GetTruckTypes(iCompanyId);
		}
		public System.Data.DataSet GetShortTruckTypes(string iCompanyId)
		{
			return data.GetShortTruckTypes(iCompanyId);
		}
		public string UpdateTruckTypes(System.Data.DataSet iDataSet)
		{
			return data.UpdateTruckTypes(iDataSet);
		}
	}
}
