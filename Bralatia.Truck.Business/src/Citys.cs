/*
 * Forwards city reads and DataSet updates to CitysData; no filtering, validation or caching
 * happens here, and the update's string result is returned as given.
 */
using System;
using System.Data;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// Citys 的摘要说明。
	/// </summary>
	public class Citys : SuperBusiness
	{
		/// <summary>
		/// The connection string is fetched when the object is constructed.
		/// </summary>
		CitysData data=new CitysData(ModuleConfig.GetSettings().ConnectionString);

		public Citys(){}

		public DataSet GetCitys(string iCompanyId)
		{
			return data.GetCitys(iCompanyId);
		}

		public DataSet GetShortCitys(string iCompanyId)
		{
			return data.GetShortCitys(iCompanyId);
		}

		public string UpdateCitys(DataSet iDataSet)
		{
			return data.UpdateCitys(iDataSet);
		}
	}
}
