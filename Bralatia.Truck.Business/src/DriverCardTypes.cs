/*
 * Passes driver card type reads and updates through to DriverCardTypesData and returns its DataSet
 * or status string directly.
 */
using System;
using System.Data;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// DriverCardTypes 的摘要说明。
	/// </summary>
	public class DriverCardTypes : SuperBusiness
	{
		/// <summary>
		/// The data file path is decided when this field initialises.
		/// </summary>
		DriverCardTypesData data=new DriverCardTypesData(ModuleConfig.GetSettings().ConnectionString);

		public DriverCardTypes(){}

		public DataSet GetDriverCardTypes(string iCompanyId)
		{
			return data.GetDriverCardTypes(iCompanyId);
		}

		public DataSet GetShortDriverCardTypes(string iCompanyId)
		{
			return data.GetShortDriverCardTypes(iCompanyId);
		}

		public string UpdateDriverCardTypes(DataSet iDataSet)
		{
			return data.UpdateDriverCardTypes(iDataSet);
		}
	}
}
