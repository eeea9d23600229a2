/*
 * Reads truck cost records and writes edited ones back. The full reads load TruckCostItems, or a
 * table or view named by the caller, then add three lookup tables to the same DataSet in order:
 * Trucks, CostTypes and Costs. They return null as soon as any step yields null. The filtered
 * reads build a WHERE clause from optional id, truck, cost and date-range arguments, and two of
 * them group the filtered rows and sum TruckCostItemSum per truck or per cost. The grouped reads
 * and the plain view read return one table with no lookups.
 */
using System;
using System.Data;
using System.Data.OleDb;

using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
	public class TruckCostItemsData : SuperData
	{
		// 无参数的构造函数,拷贝父类的相应构造函数
		public TruckCostItemsData() : base() { }

		// 带一个参数的构造函数,拷贝父类的相应构造函数
		public TruckCostItemsData(string iConnectionString) : base(iConnectionString) { }


		/// <summary>
		/// 获取数据集,包括辅助数据：车辆，费用，费用种类
		/// </summary>
		/// <returns>数据集:包括车辆费用记录表结构</returns>
		public DataSet GetTruckCostItems()
		{
			// '1'='1' is true for every row, so all companies' cost records are read, and the
			// three lookups below are unfiltered as well.
			string mySql = "SELECT * FROM TruckCostItems WHERE '1'='1' ";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY TruckCostItemId ";

			string myTableName = "TruckCostItems";
			DataSet myDataSet = this.GetDataSet(mySql, myTableName);
			// Each step checks for null before the next one, so the first query that yields null
			// ends the method and the later lookups are not run.
			if (myDataSet == null) return myDataSet;

			// 增加辅助数据：车辆
			string myTruckSql = "SELECT TruckId, CompanyId FROM Trucks WHERE '1'='1' ";
			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			myTruckSql += " ORDER BY TruckId ";
			string myTruckTableName = "Trucks";
			// The three-argument GetDataSet receives the set built so far, and its return value
			// replaces myDataSet for the next step.
			myDataSet = this.GetDataSet(myTruckSql, myTruckTableName, myDataSet);
			if (myDataSet == null) return myDataSet;

			// 增加辅助数据：费用种类
			string myCostTypeSql = "SELECT CostTypeId, CompanyId, CostTypeName FROM CostTypes WHERE '1'='1' ";
			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			myCostTypeSql += " ORDER BY CostTypeId ";
			string myCostTypeTableName = "CostTypes";
			myDataSet = this.GetDataSet(myCostTypeSql, myCostTypeTableName, myDataSet);
			if (myDataSet == null) return myDataSet;

			// 增加辅助数据：费用
			string myCostSql = "SELECT CostId, CompanyId, CostName, CostTypeId FROM Costs WHERE '1'='1' ";
			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			myCostSql += " ORDER BY CostTypeId, CostId ";
			// Costs are sorted by CostTypeId and then CostId, so each type's costs sit together,
			// following the CostTypes order above.
			string myCostTableName = "Costs";
			myDataSet = this.GetDataSet(myCostSql, myCostTableName, myDataSet);
			return myDataSet;
		}
        
		/// <summary>
		/// 获取数据集,包括辅助数据：车辆，费用，费用种类
		/// </summary>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括按车辆费用种类装机机构费用种类表结构</returns>
		public DataSet GetTruckCostItems(string iCompanyId)
		{
			// The main table and all three lookups use the same escaped company filter, so the set
			// never mixes companies.
			string mySql = "SELECT * FROM TruckCostItems WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY TruckCostItemId ";

			string myTableName = "TruckCostItems";
			DataSet myDataSet = this.GetDataSet(mySql, myTableName);
			if (myDataSet == null) return myDataSet;

			// 增加辅助数据：车辆
			string myTruckSql = "SELECT TruckId, CompanyId FROM Trucks WHERE CompanyId ='" + SqlText.Quote(iCompanyId) + "'";
			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			myTruckSql += " ORDER BY TruckId ";
			string myTruckTableName = "Trucks";
			myDataSet = this.GetDataSet(myTruckSql, myTruckTableName, myDataSet);
			if (myDataSet == null) return myDataSet;

			// 增加辅助数据：费用种类
			string myCostTypeSql = "SELECT CostTypeId, CompanyId, CostTypeName FROM CostTypes WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";
			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			myCostTypeSql += " ORDER BY CostTypeId ";
			string myCostTypeTableName = "CostTypes";
			myDataSet = this.GetDataSet(myCostTypeSql, myCostTypeTableName, myDataSet);
			if (myDataSet == null) return myDataSet;

			// 增加辅助数据：费用
			string myCostSql = "SELECT CostId, CompanyId, CostName, CostTypeId FROM Costs WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";
			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			myCostSql += " ORDER BY CostTypeId, CostId ";
			string myCostTableName = "Costs";
			myDataSet = this.GetDataSet(myCostSql, myCostTableName, myDataSet);
			return myDataSet;
		}

		/// <summary>
		/// 获取数据集,包括辅助数据：车辆，费用，费用种类
		/// </summary>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括按车辆费用种类装机机构费用种类表结构</returns>
		public DataSet GetNewTruckCostItems(string iCompanyId)
		{
			// '1'='0' is never true, so TruckCostItems comes back with its columns but no rows,
			// ready for new entries, while the lookups below are filled for iCompanyId.
			string mySql = "SELECT * FROM TruckCostItems WHERE '1'='0' ";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY TruckCostItemId ";

			string myTableName = "TruckCostItems";
			DataSet myDataSet = this.GetDataSet(mySql, myTableName);
			if (myDataSet == null) return myDataSet;

			// 增加辅助数据：车辆
			string myTruckSql = "SELECT TruckId, CompanyId FROM Trucks WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";
			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			myTruckSql += " ORDER BY TruckId ";
			string myTruckTableName = "Trucks";
			myDataSet = this.GetDataSet(myTruckSql, myTruckTableName, myDataSet);
			if (myDataSet == null) return myDataSet;

			// 增加辅助数据：费用种类
			string myCostTypeSql = "SELECT CostTypeId, CompanyId, CostTypeName FROM CostTypes WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";
			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			myCostTypeSql += " ORDER BY CostTypeId ";
			string myCostTypeTableName = "CostTypes";
			myDataSet = this.GetDataSet(myCostTypeSql, myCostTypeTableName, myDataSet);
			if (myDataSet == null) return myDataSet;

			// 增加辅助数据：费用
			string myCostSql = "SELECT CostId, CompanyId, CostName, CostTypeId FROM Costs WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";
			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			myCostSql += " ORDER BY CostTypeId, CostId ";
			string myCostTableName = "Costs";
			myDataSet = this.GetDataSet(myCostSql, myCostTableName, myDataSet);
			return myDataSet;
		}

		/// <summary>
		/// 为了能上传而建
        /// </summary>
        /// <param name="iDataSet">数据集</param>
		/// <returns>错误信息</returns>
		public string UpdateTruckCostItems(DataSet iDataSet)
		{
			// 选择主表
			string mySqlTruckCostItems = "SELECT * FROM TruckCostItems ";
			string myTableNameTruckCostItems = "TruckCostItems";

			// UpdateDataSet gets the unfiltered SELECT and the name TruckCostItems together with
			// iDataSet, and its message string is returned unchanged.
			return this.UpdateDataSet(iDataSet, mySqlTruckCostItems , myTableNameTruckCostItems);
		}
        
		/// <summary>
		/// 获取数据集,包括辅助数据:车辆，费用，费用种类
		/// </summary>
		/// <param name="iTruckCostItemId">费用票据编号</param>
		/// <param name="iTruckId">车辆编号</param>
		/// <param name="iCostId">费用编号</param>
		/// <param name="iStartDate1">日期起始值</param>
		/// <param name="iStartDate2">日期结束值</param>
		/// <param name="iIgnoreDate">是否忽略日期</param>
		/// <param name="iCompanyId">装机机构</param>
		/// <param name="iTableName">视图名称</param>
		/// <returns>数据集:包括车辆费用记录表结构</returns>
		public DataSet GetTruckCostItems(string iTruckCostItemId, string iTruckId, string iCostId, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId, string iTableName)
		{
            
			// iTableName serves as the FROM source and again as the loaded table's name. The
			// source needs a CompanyId column, plus TruckCostItemId, TruckId, CostId and
			// TruckCostItemDate whenever the matching filter below is applied.
			string mySql = "SELECT * FROM " + iTableName + " WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";
			// Only an empty string skips a filter. A null passes the check, because null != "" is
			// true, and Quote turns it into the literal ''.
			if (iTruckCostItemId!="") mySql = mySql + " AND TruckCostItemId ='" + SqlText.Quote(iTruckCostItemId) + "'";
			// TruckId is a substring match: with iTruckId 12, both T12 and 3120 match, while the
			// other filters need an exact value.
			if (iTruckId!="") mySql = mySql + " AND TruckId like '%" + SqlText.Quote(iTruckId) + "%'";
			if (iCostId!="") mySql = mySql + " AND CostId ='" + SqlText.Quote(iCostId) + "'";
			// When iIgnoreDate is true, the start and end dates are not read at all.
			if(!iIgnoreDate)
			{
				// Access date literals sit between # signs. The dates are written month-first
				// with the invariant culture, which Access reads the same way. Between includes both end
				// dates.
				mySql = mySql + " AND (TruckCostItemDate Between #" + JetDate(iStartDate1);
				mySql = mySql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY TruckCostItemId";
            
			// The loaded table is named after iTableName rather than TruckCostItems, so callers
			// look it up by the name they passed.
			string myTableName = iTableName;
			DataSet myDataSet = this.GetDataSet(mySql, myTableName);
			if (myDataSet == null) return myDataSet;
            
			// 增加辅助数据：车辆
			string myTruckSql = "SELECT TruckId, CompanyId FROM Trucks WHERE CompanyId ='" + SqlText.Quote(iCompanyId) + "'";
			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			myTruckSql += " ORDER BY TruckId ";
			string myTruckTableName = "Trucks";
			// The lookups are filtered by company even when the main source is a view named by the
			// caller.
			myDataSet = this.GetDataSet(myTruckSql, myTruckTableName, myDataSet);
			if (myDataSet == null) return myDataSet;
            
			// 增加辅助数据：费用种类
			string myCostTypeSql = "SELECT CostTypeId, CompanyId, CostTypeName FROM CostTypes WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";
			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			myCostTypeSql += " ORDER BY CostTypeId ";
			string myCostTypeTableName = "CostTypes";
			myDataSet = this.GetDataSet(myCostTypeSql, myCostTypeTableName, myDataSet);
			if (myDataSet == null) return myDataSet;
            
			// 增加辅助数据：费用
			string myCostSql = "SELECT CostId, CompanyId, CostName, CostTypeId FROM Costs WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";
			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			myCostSql += " ORDER BY CostTypeId, CostId ";
			string myCostTableName = "Costs";
			myDataSet = this.GetDataSet(myCostSql, myCostTableName, myDataSet);
			return myDataSet;
		}
        
		/// <summary>
		/// 获取数据集,包括辅助数据:车辆，费用，费用种类
		/// </summary>
		/// <param name="iTruckCostItemId">费用票据编号</param>
		/// <param name="iTruckId">车辆编号</param>
		/// <param name="iCostId">费用编号</param>
		/// <param name="iStartDate1">日期起始值</param>
		/// <param name="iStartDate2">日期结束值</param>
		/// <param name="iIgnoreDate">是否忽略日期</param>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括按车辆费用种类装机机构费用种类表结构</returns>
		public DataSet GetTruckCostItems(string iTruckCostItemId, string iTruckId, string iCostId, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			// This overload applies the same filters as the one above, but always against
			// view_TruckCostItems_Costs, and adds no lookup tables.
			string mySql = "SELECT * FROM view_TruckCostItems_Costs WHERE CompanyId ='" + SqlText.Quote(iCompanyId) + "'";
			if (iTruckCostItemId!="") mySql = mySql + " AND TruckCostItemId ='" + SqlText.Quote(iTruckCostItemId) + "'";
			if (iTruckId!="") mySql = mySql + " AND TruckId like '%" + SqlText.Quote(iTruckId) + "%'";
			if (iCostId!="") mySql = mySql + " AND CostId ='" + SqlText.Quote(iCostId) + "'";
			if(!iIgnoreDate)
			{
				// Dates go through JetDate inside # signs, exactly as in the overload above.
				mySql = mySql + " AND (TruckCostItemDate Between #" + JetDate(iStartDate1);
				mySql = mySql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY TruckCostItemId";
            
			// The view's name also becomes the name of the loaded table.
			string myTableName = "view_TruckCostItems_Costs";
			return this.GetDataSet(mySql , myTableName);
		}
        
		/// <summary>
		/// 获取数据集,包括辅助数据:车辆，费用，费用种类
		/// </summary>
		/// <param name="iTruckCostItemId">费用票据编号</param>
		/// <param name="iTruckId">车辆编号</param>
		/// <param name="iCostId">费用编号</param>
		/// <param name="iStartDate1">日期起始值</param>
		/// <param name="iStartDate2">日期结束值</param>
		/// <param name="iIgnoreDate">是否忽略日期</param>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括按车辆费用种类装机机构费用种类表结构</returns>
		public DataSet GetTruckCostItemsByTruckId(string iTruckCostItemId, string iTruckId, string iCostId, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			// Sums TruckCostItemSum per truck over the filtered rows: two rows for truck A with
			// 100 and 50 give one row, A and 150. The total keeps the column name
			// TruckCostItemSum.
			string mySql = "SELECT TruckId, SUM(TruckCostItemSum) AS TruckCostItemSum FROM view_TruckCostItems_Costs WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";
			if (iTruckCostItemId!="") mySql = mySql + " AND TruckCostItemId ='" + SqlText.Quote(iTruckCostItemId) + "'";
			if (iTruckId!="") mySql = mySql + " AND TruckId like '%" + SqlText.Quote(iTruckId) + "%'";
			if (iCostId!="") mySql = mySql + " AND CostId ='" + SqlText.Quote(iCostId) + "'";
			if(!iIgnoreDate)
			{
				mySql = mySql + " AND (TruckCostItemDate Between #" + JetDate(iStartDate1);
				mySql = mySql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			// GROUP BY comes after the WHERE filters, and with no ORDER BY the rows arrive in
			// whatever order the database returns them.
			mySql = mySql + " GROUP BY TruckId";
			// The grouped rows are loaded under the view's name, although they hold only TruckId
			// and the total.
			string myTableName = "view_TruckCostItems_Costs";
            
			return this.GetDataSet(mySql , myTableName);
		}
        
		/// <summary>
		/// 获取数据集,包括辅助数据:车辆，费用，费用种类
		/// </summary>
		/// <param name="iTruckCostItemId">费用票据编号</param>
		/// <param name="iTruckId">车辆编号</param>
		/// <param name="iCostId">费用编号</param>
		/// <param name="iStartDate1">日期起始值</param>
		/// <param name="iStartDate2">日期结束值</param>
		/// <param name="iIgnoreDate">是否忽略日期</param>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括按车辆费用种类装机机构费用种类表结构</returns>
		public DataSet GetTruckCostItemsByCostId(string iTruckCostItemId, string iTruckId, string iCostId, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			// Sums per cost: rows C1 Fuel 30 and C1 Fuel 20 give one row, C1, Fuel and 50.
			string mySql = "SELECT CostId, CostName, SUM(TruckCostItemSum) AS TruckCostItemSum FROM view_TruckCostItems_Costs WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";
			if (iTruckCostItemId!="") mySql = mySql + " AND TruckCostItemId ='" + SqlText.Quote(iTruckCostItemId) + "'";
			if (iTruckId!="") mySql = mySql + " AND TruckId like '%" + SqlText.Quote(iTruckId) + "%'";
			if (iCostId!="") mySql = mySql + " AND CostId ='" + SqlText.Quote(iCostId) + "'";
			if(!iIgnoreDate)
			{
				mySql = mySql + " AND (TruckCostItemDate Between #" + JetDate(iStartDate1);
				mySql = mySql + "# And #" + JetDate(iStartDate2) + "#)";
			}
			// CostName must be in GROUP BY to be selected next to SUM, so a CostId that appears
			// with two different names would give two rows.
			mySql = mySql + " GROUP BY CostId, CostName";
			// As above, the grouped result is loaded under the view's name.
			string myTableName = "view_TruckCostItems_Costs";
            
			return this.GetDataSet(mySql , myTableName);
		}
	}
}
