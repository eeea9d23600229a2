/*
 * Passes a DataSet of truck insurance item changes to a TruckInsuranceItemsData, created per
 * instance from the configured connection string, and returns its string result.
 */
using System.Data;
using System.Data.SqlClient;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Business;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// TruckInsuranceItems 的摘要说明。
	/// </summary>
	public class TruckInsuranceItems:SuperBusiness
	{
		TruckInsuranceItemsData data=new TruckInsuranceItemsData(ModuleConfig.GetSettings().ConnectionString);

		public TruckInsuranceItems()
		{
		}
		public string UpdateTruckInsuranceItems(System.Data.DataSet iDataSet)
		{
			return data.UpdateTruckInsuranceItems(iDataSet);
		}
	}
}
