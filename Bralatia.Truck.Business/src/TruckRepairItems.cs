/*
 * Forwards truck repair item reads and DataSet batch saves to a TruckRepairItemsData built from
 * the configured connection string, with no logic of its own.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Business;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// TruckRepairItems 的摘要说明。
	/// </summary>
	public class TruckRepairItems:SuperBusiness
	{
		/// <summary>
		/// Created by a field initializer, so each new instance reads the ModuleConfig settings
		/// again.
		/// </summary>
		TruckRepairItemsData data=new TruckRepairItemsData(ModuleConfig.GetSettings().ConnectionString);

		public TruckRepairItems()
		{
		}

		public System.Data.DataSet GetTruckRepairItems()
		{
			return data.GetTruckRepairItems();
		}
		public System.Data.DataSet GetTruckRepairItems(string iCompanyId)
		{
			return data.GetTruckRepairItems(iCompanyId);
		}
		public System.Data.DataSet GetNewTruckRepairItems(string iCompanyId)
		{
			return data.GetNewTruckRepairItems(iCompanyId);
		}
		/// <summary>
		/// Returns the data layer's string result for the whole DataSet unchanged.
		/// </summary>
		public string UpdateTruckRepairItems(System.Data.DataSet iDataSet)
		{
			return data.UpdateTruckRepairItems(iDataSet);
		}

		/// <summary>
		/// Passes all nine filters through in the same order. The overload below differs only by
		/// also handing on iTableName.
		/// </summary>
		public System.Data.DataSet GetTruckRepairItems(string iTruckRepairItemId,string iTruckId,string iTruckRepairName,string iTruckRepairItemIsRegular,string iTruckRepairItemIsOk,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId)
		{
			return data.GetTruckRepairItems(iTruckRepairItemId,iTruckId,iTruckRepairName,iTruckRepairItemIsRegular,iTruckRepairItemIsOk,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
		}

		/// <summary>
		/// Same as the nine-argument query, with iTableName forwarded as the last argument.
		/// </summary>
		public System.Data.DataSet GetTruckRepairItems(string iTruckRepairItemId,string iTruckId,string iTruckRepairName,string iTruckRepairItemIsRegular,string iTruckRepairItemIsOk,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId,string iTableName)
		{
			return data.GetTruckRepairItems(iTruckRepairItemId,iTruckId,iTruckRepairName,iTruckRepairItemIsRegular,iTruckRepairItemIsOk,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId,iTableName);
		}
	}
}
