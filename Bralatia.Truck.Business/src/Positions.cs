/*
 * Forwards position list queries and DataSet batch updates to a PositionsData object created from
 * the module connection string; it keeps no record state, so each call works only on its
 * arguments.
 */
using System.Data;
using Bralatia.Truck.Super;
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Business
{
	public class Positions : SuperBusiness
	{
		#region 私有字段

		private Data.PositionsData data = new Bralatia.Truck.Data.PositionsData(ModuleConfig.GetSettings().ConnectionString);

		#endregion

		#region 构造方法
				
		public Positions(){}
		
		#endregion

		#region 自定义方法
		
		public DataSet GetPositions()
		{
			return data.GetPositions();
		}

		public DataSet GetPositions(string iCompanyId)
		{
			return data.GetPositions(iCompanyId);
		}

		public DataSet GetShortPositions(string iCompanyId)
		{
			return data.GetShortPositions(iCompanyId);
		}

		public string UpdatePositions(DataSet iDataSet)
		{
			return data.UpdatePositions(iDataSet);
		}

		#endregion
	}
}
