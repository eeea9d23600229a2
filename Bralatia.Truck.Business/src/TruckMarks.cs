/*
 * Holds one truck mark record in fields exposed as properties and maps Insert, Update, Delete and
 * Select onto TruckMarksData, keyed by mark id and company id. The two-argument constructor calls
 * Initial, which stores the key and copies the first matching row into the fields. List reads and
 * batch saves pass straight through.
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
	/// TruckMarks 的摘要说明。
	/// </summary>
	public class TruckMarks:SuperBusiness
	{
		/// <summary>
		/// Initialized before any constructor body runs, so Initial can use it from the keyed
		/// constructor.
		/// </summary>
		TruckMarksData data=new TruckMarksData(ModuleConfig.GetSettings().ConnectionString);

		private string truckMarkId="";
		private string companyId="";
		private string truckMarkName="";
		private string remark="";

		private string operatorId="";
		#region 构造器

		public TruckMarks()
		{
		}

		public TruckMarks(string iTruckMarkId,string iCompanyId)
		{
			Initial(iTruckMarkId,iCompanyId);
		}

		#endregion

		#region class 属性

		public string TruckMarkId
		{
			get {return truckMarkId;}
			set {truckMarkId=value;}
		}

		public string CompanyId
		{
			get {return companyId;}
			set {companyId=value;}
		}

		public string TruckMarkName
		{
			get {return truckMarkName;}
			set {truckMarkName=value;}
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
			// Passes the local DateTime.Now as the last argument, taken at the moment of the call
			// rather than when the fields were set.
			return data.Insert(truckMarkId,companyId,truckMarkName,remark,operatorId,System.DateTime.Now)	;		
		}
		public string Update()
		{
			return data.Update(truckMarkId,companyId,truckMarkName,remark,operatorId,System.DateTime.Now)	;
		}

		public string Delete()	
		{
			return data.Delete(truckMarkId,companyId);
		}
		public System.Data.DataSet Select()
		{
			return data.Select(truckMarkId,companyId);			
		}
		/// <summary>
		/// The key fields must be set before Select, which reads them. If Select returns null or no
		/// rows, name, remark and operator keep their earlier values. Only the first row is read.
		/// </summary>
		public void Initial(string iTruckMarkId,string iCompanyId)
		{
			truckMarkId=iTruckMarkId;
			companyId=iCompanyId;
			System.Data.DataSet ds;

			ds=this.Select();
			if (ds!=null)
			{
				if (ds.Tables["TruckMarks"].Rows.Count!=0)
				{
					System.Data.DataRow row=ds.Tables["TruckMarks"].Rows[0];

					this.truckMarkName=row["TruckMarkName"].ToString();
					this.Remark=row["Remark"].ToString();
			this.operatorId=row["Operator"].ToString();
				}
			}
		}

		#endregion

		public System.Data.DataSet GetTruckMarks()
		{
			return data.GetTruckMarks();
		}
		public System.Data.DataSet GetTruckMarks(string iCompanyId)
		{
			return data.GetTruckMarks(iCompanyId);
		}
		public System.Data.DataSet GetShortTruckMarks(string iCompanyId)
		{
			return data.GetShortTruckMarks(iCompanyId);
		}
		public string UpdateTruckMarks(System.Data.DataSet iDataSet)
		{
			return data.UpdateTruckMarks(iDataSet);
		}
	}
}
