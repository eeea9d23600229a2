/*
 * Holds one insurance company record of a company in its fields and maps Insert, Update, Delete
 * and Select onto an InsuranceCompanysData object made from the module connection string. Initial,
 * also run by the two-argument constructor, stores the two keys, selects, and fills the name,
 * remark and operator from the first row of the InsuranceCompanys table. The Get methods and
 * UpdateInsuranceCompanys pass whole DataSets through unchanged.
 */
using System;
using System.Data;
using Bralatia.Truck.Super;
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Business
{
	public class InsuranceCompanys : SuperBusiness
	{
		#region 私有字段

		private Data.InsuranceCompanysData data = new Bralatia.Truck.Data.InsuranceCompanysData(ModuleConfig.GetSettings().ConnectionString);
		private string insuranceCompanyId = "";		
		private string companyId = "";		
		private string insuranceCompanyName = "";		
		private string remark = "";		
		private string operatorId = "";

		#endregion

		#region 公共属性
	
		public string InsuranceCompanyId
		{
			get { return insuranceCompanyId; }
			set { insuranceCompanyId = value; }
		}
		
		public string CompanyId
		{
			get { return companyId; }
			set { companyId = value; }
		}
		
		public string InsuranceCompanyName
		{
			get { return insuranceCompanyName; }
			set { insuranceCompanyName = value; }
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
			// DateTime.Now is read at call time, so each insert carries the local clock of the
			// machine running this code.
			return data.Insert(insuranceCompanyId,companyId,insuranceCompanyName,remark,operatorId,DateTime.Now);
		}

		public string Update() 
		{
			return data.Update(insuranceCompanyId,companyId,insuranceCompanyName,remark,operatorId,DateTime.Now);
		}
		
		public string Delete() 
		{
			return data.Delete(insuranceCompanyId,companyId);
		}

		public DataSet Select() 
		{
			return data.Select(insuranceCompanyId,companyId);
		}
		
		public void Initial(string iInsuranceCompanyId, string iCompanyId)
		{
			// The keys must be set before Select, which reads them. If no row comes back, the
			// name, remark and operator are left as they were, and companyId is never overwritten
			// from the row.
			insuranceCompanyId = iInsuranceCompanyId;
			companyId = iCompanyId;							

			DataSet ds;
			ds = Select();
			
			if (ds != null && ds.Tables["InsuranceCompanys"].Rows.Count != 0)
			{
				DataRow row;

				row = ds.Tables["InsuranceCompanys"].Rows[0];

				insuranceCompanyName = row["InsuranceCompanyName"].ToString();					
				Remark = row["Remark"].ToString();					
				operatorId = row["Operator"].ToString();					
			}
		}
				
		public InsuranceCompanys(){}
		
		public InsuranceCompanys(string iInsuranceCompanyId, string iCompanyId)
		{
			Initial(iInsuranceCompanyId,iCompanyId);
		}

		#endregion

		#region 自定义方法
		
		public DataSet GetInsuranceCompanys()
		{
			return data.GetInsuranceCompanys();
		}

		public DataSet GetInsuranceCompanys(string iCompanyId)
		{
			return data.GetInsuranceCompanys(iCompanyId);
		}

		public DataSet GetShortInsuranceCompanys(string iCompanyId)
		{
			return data.GetShortInsuranceCompanys(iCompanyId);
		}

		public string UpdateInsuranceCompanys(DataSet iDataSet)
		{
			// The DataSet goes to the data layer as it is; no row in it is checked here.
			return data.UpdateInsuranceCompanys(iDataSet);
		}

		#endregion
	}
}
