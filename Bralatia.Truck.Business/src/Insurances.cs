/*
 * Keeps one insurance record of a company in fields and forwards Insert, Update, Delete and Select
 * to an InsurancesData object that each instance creates from the module connection string.
 * Initial, used by the two-argument constructor, sets the two keys and loads the name, remark and
 * operator from the first row of the Insurances table.
 */
using System;
using System.Data;
using Bralatia.Truck.Super;
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Business
{
	public class Insurances : SuperBusiness
	{
		#region 私有字段

		private Data.InsurancesData data = new Bralatia.Truck.Data.InsurancesData(ModuleConfig.GetSettings().ConnectionString);
		private string insuranceId = "";		
		private string companyId = "";		
		private string insuranceName = "";		
		private string remark = "";		
		private string operatorId = "";

		#endregion

		#region 公共属性
	
		public string InsuranceId
		{
			get { return insuranceId; }
			set { insuranceId = value; }
		}
		
		public string CompanyId
		{
			get { return companyId; }
			set { companyId = value; }
		}
		
		public string InsuranceName
		{
			get { return insuranceName; }
			set { insuranceName = value; }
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
			return data.Insert(insuranceId,companyId,insuranceName,remark,operatorId,DateTime.Now);
		}

		public string Update() 
		{
			return data.Update(insuranceId,companyId,insuranceName,remark,operatorId,DateTime.Now);
		}
		
		public string Delete() 
		{
			// Deletion is keyed by insuranceId and companyId only.
			return data.Delete(insuranceId,companyId);
		}

		public DataSet Select() 
		{
			return data.Select(insuranceId,companyId);
		}
		
		public void Initial(string iInsuranceId, string iCompanyId)
		{
			// Select depends on the keys assigned just before it. A null DataSet or an empty
			// Insurances table leaves the other fields as they were, and rows after the first are
			// ignored.
			insuranceId = iInsuranceId;
			companyId = iCompanyId;							

			DataSet ds;
			ds = Select();
			
			if (ds != null && ds.Tables["Insurances"].Rows.Count != 0)
			{
				DataRow row;

				row = ds.Tables["Insurances"].Rows[0];

				insuranceName = row["InsuranceName"].ToString();					
				Remark = row["Remark"].ToString();					
				operatorId = row["Operator"].ToString();					
			}
		}
				
		/// <summary>
		/// Gives an empty object whose fields are all empty strings, so set the properties before
		/// Insert.
		/// </summary>
		public Insurances(){}
		
		public Insurances(string iInsuranceId, string iCompanyId)
		{
			Initial(iInsuranceId,iCompanyId);
		}

		#endregion

		#region 自定义方法
		
		public DataSet GetInsurances()
		{
			return data.GetInsurances();
		}

		public DataSet GetInsurances(string iCompanyId)
		{
			return data.GetInsurances(iCompanyId);
		}

		public DataSet GetShortInsurances(string iCompanyId)
		{
			return data.GetShortInsurances(iCompanyId);
		}

		public string UpdateInsurances(DataSet iDataSet)
		{
			return data.UpdateInsurances(iDataSet);
		}

		#endregion
	}
}
