/*
 * Offers only an update: the DataSet is handed to DriverAccidentItemsData and its string result is
 * returned; no reads are exposed here.
 */
using System;
using System.Data;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// DriverAccidentItems 的摘要说明。
	/// </summary>
	public class DriverAccidentItems : SuperBusiness
	{
		DriverAccidentItemsData data=new DriverAccidentItemsData(ModuleConfig.GetSettings().ConnectionString);

		public DriverAccidentItems(){}

		public string UpdateDriverAccidentItems(DataSet iDataSet)
		{
			return data.UpdateDriverAccidentItems(iDataSet);
		}
	}
}
