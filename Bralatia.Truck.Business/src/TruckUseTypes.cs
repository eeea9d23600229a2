/*
 * Keeps one truck use type record in private fields behind properties and maps Insert, Update,
 * Delete and Select onto TruckUseTypesData, keyed by use type id and company id. Passing a key to
 * the constructor runs Initial, which selects the record and loads name, remark and operator from
 * its first row. List reads and DataSet batch saves go straight to the data layer.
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
	/// TruckUseTypes 的摘要说明。
	/// </summary>
	public class TruckUseTypes:SuperBusiness
	{
		/// <summary>
		/// The field initializer runs before the constructor body, so Initial can reach the data
		/// layer when called from the keyed constructor.
		/// </summary>
		TruckUseTypesData data=new TruckUseTypesData(ModuleConfig.GetSettings().ConnectionString);

		private string truckUseTypeId="";
		private string companyId="";
		private string truckUseTypeName="";
		private string remark="";

		/// <summary>
		/// Backs the Operator property, is sent on every Insert and Update, and is reloaded by
		/// Initial from the Operator column.
		/// </summary>
		private string operatorId="";
		#region 构造器

		public TruckUseTypes()
		{
		}

		public TruckUseTypes(string iTruckUseTypeId,string iCompanyId)
		{
			Initial(iTruckUseTypeId,iCompanyId);
		}

		#endregion

		#region class 属性

		public string TruckUseTypeId
		{
			get {return truckUseTypeId;}
			set {truckUseTypeId=value;}
		}

		public string CompanyId
		{
			get {return companyId;}
			set {companyId=value;}
		}

		public string TruckUseTypeName
		{
			get {return truckUseTypeName;}
			set {truckUseTypeName=value;}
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
			// Takes the local DateTime.Now at the moment of the call as the final argument. Update
			// passes the same values in the same order.
			return data.Insert(truckUseTypeId,companyId,truckUseTypeName,remark,operatorId,System.DateTime.Now)	;		
		}
		public string Update()
		{
			return data.Update(truckUseTypeId,companyId,truckUseTypeName,remark,operatorId,System.DateTime.Now)	;
		}

		public string Delete()	
		{
			return data.Delete(truckUseTypeId,companyId);
		}
		public System.Data.DataSet Select()
		{
			return data.Select(truckUseTypeId,companyId);			
		}
		/// <summary>
		/// Select reads the key assigned here, so the order matters. With no DataSet or no rows,
		/// name, remark and operator keep earlier values, and a DBNull column loads as an empty
		/// string.
		/// </summary>
		public void Initial(string iTruckUseTypeId,string iCompanyId)
		{
			truckUseTypeId=iTruckUseTypeId;
			companyId=iCompanyId;
			System.Data.DataSet ds;

			ds=this.Select();
			if (ds!=null)
			{
				if (ds.Tables["TruckUseTypes"].Rows.Count!=0)
				{
					System.Data.DataRow row=ds.Tables["TruckUseTypes"].Rows[0];

					this.truckUseTypeName=row["TruckUseTypeName"].ToString();
					this.Remark=row["Remark"].ToString();
			this.operatorId=row["Operator"].ToString();
				}
			}
		}

		#endregion

		public System.Data.DataSet GetTruckUseTypes()
		{
			return data.GetTruckUseTypes();
		}
		public System.Data.DataSet GetTruckUseTypes(string iCompanyId)
		{
			return data.GetTruckUseTypes(iCompanyId);
		}
		public System.Data.DataSet GetShortTruckUseTypes(string iCompanyId)
		{
			return data.GetShortTruckUseTypes(iCompanyId);
		}
		public string UpdateTruckUseTypes(System.Data.DataSet iDataSet)
		{
			return data.UpdateTruckUseTypes(iDataSet);
		}
	}
}
