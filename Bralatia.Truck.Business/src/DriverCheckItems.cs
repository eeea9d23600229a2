/*
 * Update-only wrapper that sends the DataSet to DriverCheckItemsData and returns its string
 * result.
 */
using System;
using System.Data;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// DriverCheckItems 的摘要说明。
	/// </summary>
	public class DriverCheckItems : SuperBusiness
	{
		/// <summary>
		/// Built with the configured connection string.
		/// </summary>
		DriverCheckItemsData data=new DriverCheckItemsData(ModuleConfig.GetSettings().ConnectionString);

		public DriverCheckItems(){}

		public string UpdateDriverCheckItems(DataSet iDataSet)
		{
			return data.UpdateDriverCheckItems(iDataSet);
		}
	}
}
