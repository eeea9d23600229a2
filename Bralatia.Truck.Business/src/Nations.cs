/*
 * Represents one nation record of a company: property setters fill the fields, and Insert, Update,
 * Delete and Select send them to a NationsData object that each instance builds from the module
 * connection string. Initial, also called by the two-argument constructor, sets the keys and reads
 * the name, remark and operator from the first row of the Nations table.
 */
using System;
using System.Data;
using Bralatia.Truck.Super;
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Business
{
	public class Nations : SuperBusiness
	{
		#region 私有字段

		private Data.NationsData data = new Bralatia.Truck.Data.NationsData(ModuleConfig.GetSettings().ConnectionString);
		private string nationId = "";		
		private string companyId = "";		
		private string nationName = "";		
		private string remark = "";		
		private string operatorId = "";

		#endregion

		#region 公共属性
	
		public string NationId
		{
			get { return nationId; }
			set { nationId = value; }
		}
		
		public string CompanyId
		{
			get { return companyId; }
			set { companyId = value; }
		}
		
		public string NationName
		{
			get { return nationName; }
			set { nationName = value; }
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
			return data.Insert(nationId,companyId,nationName,remark,operatorId,DateTime.Now);
		}

		public string Update() 
		{
			// Sends all fields with the current local time, so load or set the whole record before
			// updating.
			return data.Update(nationId,companyId,nationName,remark,operatorId,DateTime.Now);
		}
		
		public string Delete() 
		{
			return data.Delete(nationId,companyId);
		}

		public DataSet Select() 
		{
			return data.Select(nationId,companyId);
		}
		
		public void Initial(string iNationId, string iCompanyId)
		{
			nationId = iNationId;
			companyId = iCompanyId;							

			DataSet ds;
			ds = Select();
			
			// Both a null DataSet and zero rows skip the copy and leave earlier field values;
			// columns holding DBNull become empty strings.
			if (ds != null && ds.Tables["Nations"].Rows.Count != 0)
			{
				DataRow row;

				row = ds.Tables["Nations"].Rows[0];

				nationName = row["NationName"].ToString();					
				Remark = row["Remark"].ToString();					
				operatorId = row["Operator"].ToString();					
			}
		}
				
		public Nations(){}
		
		public Nations(string iNationId, string iCompanyId)
		{
			Initial(iNationId,iCompanyId);
		}

		#endregion

		#region 自定义方法
		
		public DataSet GetNations()
		{
			return data.GetNations();
		}

		public DataSet GetNations(string iCompanyId)
		{
			// The company id goes straight to the data layer without any check here.
			return data.GetNations(iCompanyId);
		}

		public DataSet GetShortNations(string iCompanyId)
		{
			return data.GetShortNations(iCompanyId);
		}

		public string UpdateNations(DataSet iDataSet)
		{
			return data.UpdateNations(iDataSet);
		}

		#endregion
	}
}
