/*
 * Represents one truck team through properties over private fields, with Insert, Update, Delete
 * and Select delegated to TruckTeamsData using team id and company id. The keyed constructor calls
 * Initial to fetch the record and copy its first row into the fields. List queries and DataSet
 * batch updates are forwarded unchanged.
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
	/// TruckTeams 的摘要说明。
	/// </summary>
	public class TruckTeams:SuperBusiness
	{
		/// <summary>
		/// Created before any constructor body, so Initial can call Select on it during keyed
		/// construction.
		/// </summary>
		TruckTeamsData data=new TruckTeamsData(ModuleConfig.GetSettings().ConnectionString);

		private string truckTeamId="";
		private string companyId="";
		private string truckTeamName="";
		private string remark="";

		private string operatorId="";
		#region 构造器

		public TruckTeams()
		{
		}

		public TruckTeams(string iTruckTeamId,string iCompanyId)
		{
			Initial(iTruckTeamId,iCompanyId);
		}

		#endregion

		#region class 属性

		public string TruckTeamId
		{
			get {return truckTeamId;}
			set {truckTeamId=value;}
		}

		public string CompanyId
		{
			get {return companyId;}
			set {companyId=value;}
		}

		public string TruckTeamName
		{
			get {return truckTeamName;}
			set {truckTeamName=value;}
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
			// Passes the fields in id, company, name, remark, operator order with the local
			// DateTime.Now. Update follows the same order.
			return data.Insert(truckTeamId,companyId,truckTeamName,remark,operatorId,System.DateTime.Now)	;		
		}
		public string Update()
		{
			return data.Update(truckTeamId,companyId,truckTeamName,remark,operatorId,System.DateTime.Now)	;
		}

		public string Delete()	
		{
			// Deletes by key only: truckTeamId and companyId.
			return data.Delete(truckTeamId,companyId);
		}
		public System.Data.DataSet Select()
		{
			return data.Select(truckTeamId,companyId);			
		}
		/// <summary>
		/// The key must be stored before Select, since Select reads it. When nothing is found, the
		/// other fields keep their prior values, which are empty strings on a fresh object.
		/// </summary>
		public void Initial(string iTruckTeamId,string iCompanyId)
		{
			truckTeamId=iTruckTeamId;
			companyId=iCompanyId;
			System.Data.DataSet ds;

			ds=this.Select();
			if (ds!=null)
			{
				if (ds.Tables["TruckTeams"].Rows.Count!=0)
				{
					System.Data.DataRow row=ds.Tables["TruckTeams"].Rows[0];

					this.truckTeamName=row["TruckTeamName"].ToString();
					this.Remark=row["Remark"].ToString();
			this.operatorId=row["Operator"].ToString();
				}
			}
		}

		#endregion

		public System.Data.DataSet GetTruckTeams()
		{
			return data.GetTruckTeams();
		}
		public System.Data.DataSet GetTruckTeams(string iCompanyId)
		{
			return data.GetTruckTeams(iCompanyId);
		}
		public System.Data.DataSet GetShortTruckTeams(string iCompanyId)
		{
			return data.GetShortTruckTeams(iCompanyId);
		}
		public string UpdateTruckTeams(System.Data.DataSet iDataSet)
		{
			return data.UpdateTruckTeams(iDataSet);
		}
	}
}
