/*
 * Passes province lookups, with or without a company id, and DataSet-based saves to a
 * ProvincesData object built from the module connection string, holding no per-record state of its
 * own.
 */
using System.Data;
using Bralatia.Truck.Super;
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Business
{
	public class Provinces : SuperBusiness
	{
		#region 私有字段

		private Data.ProvincesData data = new Bralatia.Truck.Data.ProvincesData(ModuleConfig.GetSettings().ConnectionString);

		#endregion

		#region 构造方法
				
		public Provinces(){}
		
		#endregion

		#region 自定义方法
		
		public DataSet GetProvinces()
		{
			return data.GetProvinces();
		}

		public DataSet GetProvinces(string iCompanyId)
		{
			return data.GetProvinces(iCompanyId);
		}

		public DataSet GetShortProvinces(string iCompanyId)
		{
			return data.GetShortProvinces(iCompanyId);
		}

		public string UpdateProvinces(DataSet iDataSet)
		{
			return data.UpdateProvinces(iDataSet);
		}

		#endregion
	}
}
