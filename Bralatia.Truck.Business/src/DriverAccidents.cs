/*
 * Driver accident business object: the full and short reads take a company id and the update takes
 * an edited DataSet, and each goes unchanged to DriverAccidentsData.
 */
using System;
using System.Data;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// DriverAccidents 的摘要说明。
	/// </summary>
	public class DriverAccidents : SuperBusiness
	{
		/// <summary>
		/// Initialised per instance from the current configuration.
		/// </summary>
		DriverAccidentsData data=new DriverAccidentsData(ModuleConfig.GetSettings().ConnectionString);

		public DriverAccidents(){}

		public DataSet GetDriverAccidents(string iCompanyId)
		{
			return data.GetDriverAccidents(iCompanyId);
		}

		public DataSet GetShortDriverAccidents(string iCompanyId)
		{
			return data.GetShortDriverAccidents(iCompanyId);
		}

		public string UpdateDriverAccidents(DataSet iDataSet)
		{
			return data.UpdateDriverAccidents(iDataSet);
		}
	}
}
