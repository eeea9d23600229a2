/*
 * Forwards truck cost item reads and DataSet batch saves to a TruckCostItemsData bound to the
 * configured connection string. Its only logic is in the nine-argument query, which picks a
 * detail, per-truck or per-cost result from a query-type label.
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
	/// TruckCostItems 的摘要说明。
	/// </summary>
	public class TruckCostItems:SuperBusiness
	{
		/// <summary>
		/// Built by a field initializer on every construction, so each instance reads the
		/// connection string from ModuleConfig at that moment.
		/// </summary>
		TruckCostItemsData data=new TruckCostItemsData(ModuleConfig.GetSettings().ConnectionString);

		public TruckCostItems()
		{
		}

		public System.Data.DataSet GetTruckCostItems()
		{
			return data.GetTruckCostItems();
		}
		public System.Data.DataSet GetTruckCostItems(string iCompanyId)
		{
			return data.GetTruckCostItems(iCompanyId);
		}
		public System.Data.DataSet GetNewTruckCostItems(string iCompanyId)
		{
			return data.GetNewTruckCostItems(iCompanyId);
		}
		/// <summary>
		/// Hands the whole DataSet to the data layer and returns its string result unchanged.
		/// </summary>
		public string UpdateTruckCostItems(System.Data.DataSet iDataSet)
		{
			return data.UpdateTruckCostItems(iDataSet);
		}

		public System.Data.DataSet GetTruckCostItems(string iTruckCostItemId,string iTruckId,string iCostId,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId,string iTableName)
		{
			return data.GetTruckCostItems(iTruckCostItemId,iTruckId,iCostId,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId,iTableName);
		}

		/// <summary>
		/// 取车辆费用情况
		/// </summary>
		/// <param name="iMark">处理标记</param>
		/// <param name="iQueryType">查询类型</param>
		public System.Data.DataSet GetTruckCostItems(string iTruckCostItemId,string iTruckId,string iCostId,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId,string iMark,string iQueryType)
		{
			System.Data.DataSet ds=null;
			// The match is exact and ordinal. The detail-query label goes to the row-level query,
			// the per-truck summary label goes to GetTruckCostItemsByTruckId, and anything else
			// goes to GetTruckCostItemsByCostId. That includes null or a label with an extra
			// space.
			if(iQueryType=="按明细查询")
				ds=data.GetTruckCostItems(iTruckCostItemId,iTruckId,iCostId,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
			else if (iQueryType=="按车辆汇总")
				ds=data.GetTruckCostItemsByTruckId(iTruckCostItemId,iTruckId,iCostId,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
			else 
				ds=data.GetTruckCostItemsByCostId(iTruckCostItemId,iTruckId,iCostId,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
			
			return ds;
			}
	}
}
