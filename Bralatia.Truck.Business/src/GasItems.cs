/*
 * Gas item business object covering company-wide and new-item reads, a DataSet update, and a
 * search by item id, truck, station and date range with a table-name variant; every call is
 * forwarded to GasItemsData.
 */
using System;
using System.Data;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// GasItems 的摘要说明。
	/// </summary>
	public class GasItems : SuperBusiness
	{
		GasItemsData data=new GasItemsData(ModuleConfig.GetSettings().ConnectionString);

		public GasItems(){}

		public DataSet GetGasItems(string iCompanyId)
		{
			return data.GetGasItems(iCompanyId);
		}

		public DataSet GetNewGasItems(string iCompanyId)
		{
			return data.GetNewGasItems(iCompanyId);
		}

		public string UpdateGasItems(DataSet iDataSet)
		{
			return data.UpdateGasItems(iDataSet);
		}

		/// <summary>
		/// Both dates and the iIgnoreDate flag are forwarded as given, and nothing here checks that
		/// iStartDate1 is not after iStartDate2.
		/// </summary>
		public DataSet GetGasItems(string iGasItemId, string iTruckId, string iGasStationName, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			return data.GetGasItems(iGasItemId, iTruckId, iGasStationName, iStartDate1, iStartDate2, iIgnoreDate, iCompanyId);
		}

		/// <summary>
		/// Adds iTableName as the final argument.
		/// </summary>
		public DataSet GetGasItems(string iGasItemId, string iTruckId, string iGasStationName, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId, string iTableName)
		{
			return data.GetGasItems(iGasItemId, iTruckId, iGasStationName, iStartDate1, iStartDate2, iIgnoreDate, iCompanyId, iTableName);
		}
	}
}
