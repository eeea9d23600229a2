/*
 * Forwards school queries and DataSet saves to a SchoolsData object that reads the module
 * connection string when the instance is created; no school record is held between calls.
 */
using System.Data;
using Bralatia.Truck.Super;
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Business
{
	public class Schools : SuperBusiness
	{
		#region 私有字段

		private Data.SchoolsData data = new Bralatia.Truck.Data.SchoolsData(ModuleConfig.GetSettings().ConnectionString);

		#endregion

		#region 构造方法
				
		public Schools(){}
		
		#endregion

		#region 自定义方法
		
		public DataSet GetSchools()
		{
			return data.GetSchools();
		}

		public DataSet GetSchools(string iCompanyId)
		{
			return data.GetSchools(iCompanyId);
		}

		public DataSet GetShortSchools(string iCompanyId)
		{
			return data.GetShortSchools(iCompanyId);
		}

		public string UpdateSchools(DataSet iDataSet)
		{
			return data.UpdateSchools(iDataSet);
		}

		#endregion
	}
}
