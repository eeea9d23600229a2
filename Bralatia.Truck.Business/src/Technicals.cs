/*
 * Passes technical list queries, by company or for all, in full or short form, and DataSet batch
 * saves to a TechnicalsData object that each instance builds from the module connection string.
 */
using System.Data;
using Bralatia.Truck.Super;
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Business
{
	public class Technicals : SuperBusiness
	{
		#region 私有字段

		private Data.TechnicalsData data = new Bralatia.Truck.Data.TechnicalsData(ModuleConfig.GetSettings().ConnectionString);

		#endregion

		#region 构造方法
				
		public Technicals(){}
		
		#endregion

		#region 自定义方法
		
		public DataSet GetTechnicals()
		{
			return data.GetTechnicals();
		}

		public DataSet GetTechnicals(string iCompanyId)
		{
			return data.GetTechnicals(iCompanyId);
		}

		public DataSet GetShortTechnicals(string iCompanyId)
		{
			return data.GetShortTechnicals(iCompanyId);
		}

		public string UpdateTechnicals(DataSet iDataSet)
		{
			return data.UpdateTechnicals(iDataSet);
		}

		#endregion
	}
}
