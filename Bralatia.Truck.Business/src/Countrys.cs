/*
 * Country lookup wrapper: GetCountrys and GetShortCountrys take a company id and UpdateCountrys
 * takes a DataSet, each handed straight to CountrysData.
 */
using System;
using System.Data;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// Countrys 的摘要说明。
	/// </summary>
	public class Countrys : SuperBusiness
	{
		/// <summary>
		/// There is one data object per wrapper instance.
		/// </summary>
		CountrysData data=new CountrysData(ModuleConfig.GetSettings().ConnectionString);

		public Countrys(){}

		public DataSet GetCountrys(string iCompanyId)
		{
			return data.GetCountrys(iCompanyId);
		}

		public DataSet GetShortCountrys(string iCompanyId)
		{
			return data.GetShortCountrys(iCompanyId);
		}

		public string UpdateCountrys(DataSet iDataSet)
		{
			return data.UpdateCountrys(iDataSet);
		}
	}
}
