/*
 * Diploma pass-through: the full list, short list and update each call DiplomasData directly.
 */
using System;
using System.Data;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// Diplomas 的摘要说明。
	/// </summary>
	public class Diplomas : SuperBusiness
	{
		/// <summary>
		/// Created with the connection string built by ModuleConfig.GetSettings when this object is
		/// constructed.
		/// </summary>
		DiplomasData data=new DiplomasData(ModuleConfig.GetSettings().ConnectionString);

		public Diplomas(){}

		public DataSet GetDiplomas(string iCompanyId)
		{
			return data.GetDiplomas(iCompanyId);
		}

		public DataSet GetShortDiplomas(string iCompanyId)
		{
			return data.GetShortDiplomas(iCompanyId);
		}

		public string UpdateDiplomas(DataSet iDataSet)
		{
			return data.UpdateDiplomas(iDataSet);
		}
	}
}
