/*
 * Wraps CostConditionsData for full and short cost-condition reads by company id and for saving an
 * edited DataSet, passing every argument and result through unchanged.
 */
using System;
using System.Data;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// CostConditions 的摘要说明。
	/// </summary>
	public class CostConditions : SuperBusiness
	{
		/// <summary>
		/// The data object is created alongside the wrapper, using the path chosen at that time.
		/// </summary>
		CostConditionsData data=new CostConditionsData(ModuleConfig.GetSettings().ConnectionString);

		public CostConditions(){}

		public DataSet GetCostConditions(string iCompanyId)
		{
			return data.GetCostConditions(iCompanyId);
		}

		public DataSet GetShortCostConditions(string iCompanyId)
		{
			return data.GetShortCostConditions(iCompanyId);
		}

		public string UpdateCostConditions(DataSet iDataSet)
		{
			return data.UpdateCostConditions(iDataSet);
		}
	}
}
