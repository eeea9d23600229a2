/*
 * Business-layer pass-through for business lines: GetBusinessLines, GetShortBusinessLines and
 * UpdateBusinessLines forward to BusinessLinesData without checks, so a null or empty company id
 * reaches the data layer as is.
 */
using System;
using System.Data;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// BusinessLines 的摘要说明。
	/// </summary>
	public class BusinessLines : SuperBusiness
	{
		/// <summary>
		/// Each instance gets its own data object and connection string.
		/// </summary>
		BusinessLinesData data=new BusinessLinesData(ModuleConfig.GetSettings().ConnectionString);

		public BusinessLines(){}

		public DataSet GetBusinessLines(string iCompanyId)
		{
			return data.GetBusinessLines(iCompanyId);
		}

		public DataSet GetShortBusinessLines(string iCompanyId)
		{
			return data.GetShortBusinessLines(iCompanyId);
		}

		public string UpdateBusinessLines(DataSet iDataSet)
		{
			return data.UpdateBusinessLines(iDataSet);
		}
	}
}
