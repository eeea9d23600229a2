/*
 * Forwards technical type listings, full or short and with or without a company id, and batch
 * saves of a DataSet to a TechnicalTypesData object built from the module connection string; the
 * class holds no record.
 */
using System.Data;
using Bralatia.Truck.Super;
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Business
{
	public class TechnicalTypes : SuperBusiness
	{
		#region 私有字段

		private Data.TechnicalTypesData data = new Bralatia.Truck.Data.TechnicalTypesData(ModuleConfig.GetSettings().ConnectionString);

		#endregion

		#region 构造方法
				
		public TechnicalTypes(){}
		
		#endregion

		#region 自定义方法
		
		public DataSet GetTechnicalTypes()
		{
			return data.GetTechnicalTypes();
		}

		public DataSet GetTechnicalTypes(string iCompanyId)
		{
			return data.GetTechnicalTypes(iCompanyId);
		}

		public DataSet GetShortTechnicalTypes(string iCompanyId)
		{
			return data.GetShortTechnicalTypes(iCompanyId);
		}

		public string UpdateTechnicalTypes(DataSet iDataSet)
		{
			return data.UpdateTechnicalTypes(iDataSet);
		}

		#endregion
	}
}
