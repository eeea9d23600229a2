/*
 * Credits business object that delegates its two company-scoped reads and its DataSet update to
 * CreditsData, with no logic of its own.
 */
using System;
using System.Data;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// Credits 的摘要说明。
	/// </summary>
	public class Credits : SuperBusiness
	{
		/// <summary>
		/// Settings are read as this field initialises, before the constructor body runs.
		/// </summary>
		CreditsData data=new CreditsData(ModuleConfig.GetSettings().ConnectionString);

		public Credits(){}

		public DataSet GetCredits(string iCompanyId)
		{
			return data.GetCredits(iCompanyId);
		}

		public DataSet GetShortCredits(string iCompanyId)
		{
			return data.GetShortCredits(iCompanyId);
		}

		public string UpdateCredits(DataSet iDataSet)
		{
			return data.UpdateCredits(iDataSet);
		}
	}
}
