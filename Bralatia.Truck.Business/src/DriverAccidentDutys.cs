/*
 * Forwards driver-accident-duty reads (full and short, by company id) and DataSet updates to
 * DriverAccidentDutysData, adding no checks.
 */
using System;
using System.Data;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// DriverAccidentDutys 的摘要说明。
	/// </summary>
	public class DriverAccidentDutys : SuperBusiness
	{
		/// <summary>
		/// Each DriverAccidentDutys instance builds its own data object, which re-runs the data
		/// file lookup in ModuleConfig.
		/// </summary>
		DriverAccidentDutysData data=new DriverAccidentDutysData(ModuleConfig.GetSettings().ConnectionString);

		public DriverAccidentDutys(){}

		public DataSet GetDriverAccidentDutys(string iCompanyId)
		{
			return data.GetDriverAccidentDutys(iCompanyId);
		}

		public DataSet GetShortDriverAccidentDutys(string iCompanyId)
		{
			return data.GetShortDriverAccidentDutys(iCompanyId);
		}

		public string UpdateDriverAccidentDutys(DataSet iDataSet)
		{
			return data.UpdateDriverAccidentDutys(iDataSet);
		}
	}
}
