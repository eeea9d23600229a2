/*
 * Forwards cost reads and updates to CostsData, which is created with the connection string from
 * ModuleConfig.
 */
using System;
using System.Data;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// Costs 的摘要说明。
	/// </summary>
	public class Costs : SuperBusiness
	{
		CostsData data=new CostsData(ModuleConfig.GetSettings().ConnectionString);

		public Costs(){}

		public DataSet GetCosts(string iCompanyId)
		{
			return data.GetCosts(iCompanyId);
		}

		public DataSet GetShortCosts(string iCompanyId)
		{
			return data.GetShortCosts(iCompanyId);
		}

		/// <summary>
		/// Nothing is checked here; a null DataSet reaches CostsData as is.
		/// </summary>
		public string UpdateCosts(DataSet iDataSet)
		{
			return data.UpdateCosts(iDataSet);
		}
	}
}
