/*
 * Offers only a batch save: UpdateTruckCheckItems hands a DataSet to a TruckCheckItemsData object
 * built from the module connection string and returns its string result.
 */
using System.Data;
using Bralatia.Truck.Super;
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Business
{
	public class TruckCheckItems : SuperBusiness
	{
		#region 私有字段

		private Data.TruckCheckItemsData data = new Bralatia.Truck.Data.TruckCheckItemsData(ModuleConfig.GetSettings().ConnectionString);

		#endregion

		#region 构造方法
				
		public TruckCheckItems(){}
		
		#endregion

		#region 自定义方法
		
		public string UpdateTruckCheckItems(DataSet iDataSet)
		{
			return data.UpdateTruckCheckItems(iDataSet);
		}

		#endregion
	}
}
