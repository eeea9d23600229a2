/*
 * Areas business object: each method passes its arguments straight to an AreasData built from the
 * configured connection string and returns that result unchanged.
 */
using System;
using System.Data;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// Areas 的摘要说明。
	/// </summary>
	public class Areas : SuperBusiness
	{
		/// <summary>
		/// Built per instance, so each new Areas re-runs the data file lookup.
		/// </summary>
		AreasData data=new AreasData(ModuleConfig.GetSettings().ConnectionString);

		public Areas(){}

		public DataSet GetAreas(string iCompanyId)
		{
			return data.GetAreas(iCompanyId);
		}

		public DataSet GetShortAreas(string iCompanyId)
		{
			return data.GetShortAreas(iCompanyId);
		}

		public string UpdateAreas(DataSet iDataSet)
		{
			return data.UpdateAreas(iDataSet);
		}
	}
}
