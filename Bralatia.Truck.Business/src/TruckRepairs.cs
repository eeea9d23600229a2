/*
 * Holds one truck repair record in fields exposed as properties and maps Insert, Update, Delete
 * and Select onto TruckRepairsData, with repair id and company id as the key. The keyed
 * constructor runs Initial, which sets the key, calls Select and copies the first returned row
 * into the other fields. List queries and DataSet batch saves pass straight through.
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
	/// TruckRepairs 的摘要说明。
	/// </summary>
	public class TruckRepairs:SuperBusiness
	{
		/// <summary>
		/// The field initializer runs before either constructor body, so data is ready when the
		/// keyed constructor calls Initial.
		/// </summary>
		TruckRepairsData data=new TruckRepairsData(ModuleConfig.GetSettings().ConnectionString);

		/// <summary>
		/// All fields start as empty strings, so an object from the parameterless constructor sends
		/// empty values to Insert or Update until its properties are set.
		/// </summary>
		private string truckRepairId="";
		private string companyId="";
		private string truckRepairName="";
		private string truckRepairLinkman="";
		private string truckRepairLinkmanPhone="";
		private string truckRepairLinkmanHandset="";
		private string truckRepairAddress="";
		private string remark="";

		private string operatorId="";
		#region 构造器

		public TruckRepairs()
		{
		}

		public TruckRepairs(string iTruckRepairId,string iCompanyId)
		{
			Initial(iTruckRepairId,iCompanyId);
		}

		#endregion

		#region class 属性

		public string TruckRepairId
		{
			get {return truckRepairId;}
			set {truckRepairId=value;}
		}

		public string CompanyId
		{
			get {return companyId;}
			set {companyId=value;}
		}

		public string TruckRepairName
		{
			get {return truckRepairName;}
			set {truckRepairName=value;}
		}

		public string TruckRepairLinkman
		{
			get {return truckRepairLinkman;}
			set {truckRepairLinkman=value;}
		}

		public string TruckRepairLinkmanPhone
		{
			get {return truckRepairLinkmanPhone;}
			set {truckRepairLinkmanPhone=value;}
		}

		public string TruckRepairLinkmanHandset
		{
			get {return truckRepairLinkmanHandset;}
			set {truckRepairLinkmanHandset=value;}
		}

		public string TruckRepairAddress
		{
			get {return truckRepairAddress;}
			set {truckRepairAddress=value;}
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
			// Sends the nine fields in this fixed order plus the local DateTime.Now at the time of
			// the call. Update uses the same order.
			return data.Insert(truckRepairId,companyId,truckRepairName,truckRepairLinkman,truckRepairLinkmanPhone,truckRepairLinkmanHandset,truckRepairAddress,remark,operatorId,System.DateTime.Now)	;		
		}
		public string Update()
		{
			return data.Update(truckRepairId,companyId,truckRepairName,truckRepairLinkman,truckRepairLinkmanPhone,truckRepairLinkmanHandset,truckRepairAddress,remark,operatorId,System.DateTime.Now)	;
		}

		/// <summary>
		/// Only the two key fields are passed; the other properties play no part.
		/// </summary>
		public string Delete()	
		{
			return data.Delete(truckRepairId,companyId);
		}
		public System.Data.DataSet Select()
		{
			return data.Select(truckRepairId,companyId);			
		}
		/// <summary>
		/// The key is set first because Select reads truckRepairId and companyId. With a null
		/// DataSet or an empty TruckRepairs table, the contact fields keep whatever they held
		/// before.
		/// </summary>
		public void Initial(string iTruckRepairId,string iCompanyId)
		{
			truckRepairId=iTruckRepairId;
			companyId=iCompanyId;
			System.Data.DataSet ds;

			ds=this.Select();
			if (ds!=null)
			{
				if (ds.Tables["TruckRepairs"].Rows.Count!=0)
				{
					System.Data.DataRow row=ds.Tables["TruckRepairs"].Rows[0];

					// Each value goes through ToString, so a DBNull column becomes an empty
					// string.
					this.truckRepairName=row["TruckRepairName"].ToString();
					truckRepairLinkman=row["TruckRepairLinkman"].ToString();
					truckRepairLinkmanPhone=row["TruckRepairLinkmanPhone"].ToString();
					truckRepairLinkmanHandset=row["TruckRepairLinkmanHandset"].ToString();
					truckRepairAddress=row["TruckRepairAddress"].ToString();
					this.Remark=row["Remark"].ToString();
			this.operatorId=row["Operator"].ToString();
				}
			}
		}

		#endregion

		public System.Data.DataSet GetTruckRepairs()
		{
			return data.GetTruckRepairs();
		}
		public System.Data.DataSet GetTruckRepairs(string iCompanyId)
		{
			return data.GetTruckRepairs(iCompanyId);
		}
		public System.Data.DataSet GetShortTruckRepairs(string iCompanyId)
		{
			return data.GetShortTruckRepairs(iCompanyId);
		}
		public string UpdateTruckRepairs(System.Data.DataSet iDataSet)
		{
			return data.UpdateTruckRepairs(iDataSet);
		}
	}
}
