/*
 * Driver business object that forwards every call to DriversData. It covers company-wide reads
 * (full, short and new), a filtered search with eight criteria plus the company id, a variant of
 * that search that also takes a table name, and a DataSet update.
 */
using System;
using System.Data;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// Drivers 的摘要说明。
	/// </summary>
	public class Drivers : SuperBusiness
	{
		DriversData data=new DriversData(ModuleConfig.GetSettings().ConnectionString);

		public Drivers(){}

		public DataSet GetDrivers(string iCompanyId)
		{
			return data.GetDrivers(iCompanyId);
		}

		public DataSet GetShortDrivers(string iCompanyId)
		{
			return data.GetShortDrivers(iCompanyId);
		}

		/// <summary>
		/// DriversData decides what counts as new; this layer only passes the company id.
		/// </summary>
		public DataSet GetNewDrivers(string iCompanyId)
		{
			return data.GetNewDrivers(iCompanyId);
		}

		public string UpdateDrivers(DataSet iDataSet)
		{
			return data.UpdateDrivers(iDataSet);
		}

		public DataSet GetDrivers(string iDriverId, string iDriverName, string iDriverSex, string iCreditName, string iDriverCardTypeName, string iBusinessLineName, string iCostConditionName, string iDriverTruckCard, string iCompanyId)
		{
			return data.GetDrivers(iDriverId, iDriverName, iDriverSex, iCreditName, iDriverCardTypeName, iBusinessLineName, iCostConditionName, iDriverTruckCard, iCompanyId);
		}

		/// <summary>
		/// Uses the same filters as the overload above, with iTableName forwarded as the last
		/// argument.
		/// </summary>
		public DataSet GetDrivers(string iDriverId, string iDriverName, string iDriverSex, string iCreditName, string iDriverCardTypeName, string iBusinessLineName, string iCostConditionName, string iDriverTruckCard, string iCompanyId, string iTableName)
		{
			return data.GetDrivers(iDriverId, iDriverName, iDriverSex, iCreditName, iDriverCardTypeName, iBusinessLineName, iCostConditionName, iDriverTruckCard, iCompanyId, iTableName);
		}
	}
}
