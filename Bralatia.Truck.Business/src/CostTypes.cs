/*
 * Cost types pass-through: the three methods call the same-named CostTypesData methods and return
 * their DataSet or string results directly.
 */
using System;
using System.Data;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// CostTypes 的摘要说明。
	/// </summary>
	public class CostTypes : SuperBusiness
	{
		CostTypesData data=new CostTypesData(ModuleConfig.GetSettings().ConnectionString);

		public CostTypes(){}

		public DataSet GetCostTypes(string iCompanyId)
		{
			return data.GetCostTypes(iCompanyId);
		}

		public DataSet GetShortCostTypes(string iCompanyId)
		{
			return data.GetShortCostTypes(iCompanyId);
		}

		/// <summary>
		/// The DataSet goes to the data layer unchanged, and its string result is returned as is.
		/// </summary>
		public string UpdateCostTypes(DataSet iDataSet)
		{
			return data.UpdateCostTypes(iDataSet);
		}
	}
}
