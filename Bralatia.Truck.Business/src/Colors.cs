/*
 * Colors business object that hands the company id or DataSet to ColorsData and returns whatever
 * it gives back.
 */
using System;
using System.Data;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// Colors 的摘要说明。
	/// </summary>
	public class Colors : SuperBusiness
	{
		/// <summary>
		/// GetSettings runs here, once per Colors instance, and chooses the data file at that
		/// moment.
		/// </summary>
		ColorsData data=new ColorsData(ModuleConfig.GetSettings().ConnectionString);

		public Colors(){}

		public DataSet GetColors(string iCompanyId)
		{
			return data.GetColors(iCompanyId);
		}

		public DataSet GetShortColors(string iCompanyId)
		{
			return data.GetShortColors(iCompanyId);
		}

		public string UpdateColors(DataSet iDataSet)
		{
			return data.UpdateColors(iDataSet);
		}
	}
}
