/*
 * Company-level operations forwarded to CompanysData: read by company id, save a DataSet, and set
 * the CompanyIsTip flag for one company; unlike the other lookup wrappers it has no short-list
 * read.
 */
using System;
using System.Data;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// Companys 的摘要说明。
	/// </summary>
	public class Companys : SuperBusiness
	{
		CompanysData data=new CompanysData(ModuleConfig.GetSettings().ConnectionString);

		public Companys(){}

		public DataSet GetCompanys(string iCompanyId)
		{
			return data.GetCompanys(iCompanyId);
		}

		public string UpdateCompanys(DataSet iDataSet)
		{
			return data.UpdateCompanys(iDataSet);
		}

		public string UpdateCompanyIsTip(bool iCompanyIsTip, string iCompanyId)
		{
			return data.UpdateCompanyIsTip(iCompanyIsTip, iCompanyId);
		}
	}
}
