/*
 * Holds one truck check type record of a company in fields and sends Insert, Update, Delete and
 * Select to a TruckCheckTypesData object that each instance builds from the module connection
 * string. Initial, which the two-argument constructor calls, stores the two keys and copies the
 * name, remark and operator from the first row of the TruckCheckTypes table. The Get methods and
 * UpdateTruckCheckTypes pass DataSets through for lists and batch saves.
 */
using System;
using System.Data;
using Bralatia.Truck.Super;
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Business
{
	public class TruckCheckTypes : SuperBusiness
	{
		#region 私有字段

		private Data.TruckCheckTypesData data = new Bralatia.Truck.Data.TruckCheckTypesData(ModuleConfig.GetSettings().ConnectionString);
		private string truckCheckTypeId = "";		
		private string companyId = "";		
		private string truckCheckTypeName = "";		
		private string remark = "";		
		private string operatorId = "";

		#endregion

		#region 公共属性
	
		public string TruckCheckTypeId
		{
			get { return truckCheckTypeId; }
			set { truckCheckTypeId = value; }
		}
		
		public string CompanyId
		{
			get { return companyId; }
			set { companyId = value; }
		}
		
		public string TruckCheckTypeName
		{
			get { return truckCheckTypeName; }
			set { truckCheckTypeName = value; }
		}
		
		public string Remark
		{
			get { return remark; }
			set { remark = value; }
		}
		
		public string Operator
		{
			get { return operatorId; }
			set { operatorId = value; }
		}
		

		#endregion

		#region 公共方法

		public string Insert() 
		{
			// Sends every field with the local time at the moment of the call; fields left unset
			// go as empty strings.
			return data.Insert(truckCheckTypeId,companyId,truckCheckTypeName,remark,operatorId,DateTime.Now);
		}

		public string Update() 
		{
			return data.Update(truckCheckTypeId,companyId,truckCheckTypeName,remark,operatorId,DateTime.Now);
		}
		
		public string Delete() 
		{
			return data.Delete(truckCheckTypeId,companyId);
		}

		public DataSet Select() 
		{
			return data.Select(truckCheckTypeId,companyId);
		}
		
		public void Initial(string iTruckCheckTypeId, string iCompanyId)
		{
			// The keys are assigned before Select because it reads them. A null DataSet or no
			// matching row leaves the other fields unchanged, only the first row is read, and
			// DBNull values turn into empty strings.
			truckCheckTypeId = iTruckCheckTypeId;
			companyId = iCompanyId;							

			DataSet ds;
			ds = Select();
			
			if (ds != null && ds.Tables["TruckCheckTypes"].Rows.Count != 0)
			{
				DataRow row;

				row = ds.Tables["TruckCheckTypes"].Rows[0];

				truckCheckTypeName = row["TruckCheckTypeName"].ToString();					
				Remark = row["Remark"].ToString();					
				operatorId = row["Operator"].ToString();					
			}
		}
				
		public TruckCheckTypes(){}
		
		public TruckCheckTypes(string iTruckCheckTypeId, string iCompanyId)
		{
			// Field initializers have already created the data object, so Initial can query at
			// once and the record is loaded during construction.
			Initial(iTruckCheckTypeId,iCompanyId);
		}

		#endregion

		#region 自定义方法
		
		public DataSet GetTruckCheckTypes()
		{
			return data.GetTruckCheckTypes();
		}

		public DataSet GetTruckCheckTypes(string iCompanyId)
		{
			return data.GetTruckCheckTypes(iCompanyId);
		}

		public DataSet GetShortTruckCheckTypes(string iCompanyId)
		{
			return data.GetShortTruckCheckTypes(iCompanyId);
		}

		public string UpdateTruckCheckTypes(DataSet iDataSet)
		{
			return data.UpdateTruckCheckTypes(iDataSet);
		}

		#endregion
	}
}
