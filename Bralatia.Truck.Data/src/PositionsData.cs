/*
 * Reads the Positions table into a DataSet for every company, for one company, or as a narrower
 * column set, and writes a changed DataSet back. Each read builds SQL text ordered by PositionId
 * and passes it to GetDataSet with the table name Positions. The write passes an unfiltered SELECT
 * to UpdateDataSet.
 */
using System.Data;
using System.Data.OleDb;

using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
	public class PositionsData : SuperData
	{
		// 无参数的构造函数,拷贝父类的相应构造函数
		public PositionsData() : base() { }

		// 带一个参数的构造函数,拷贝父类的相应构造函数
		public PositionsData(string iConnectionString) : base(iConnectionString) { }


		/// <summary>
		/// 获取数据集
		/// </summary>
		/// <returns>数据集:包括职务表结构</returns>
		public DataSet GetPositions()
		{
			// The always-true '1'='1' condition keeps every row, so this overload returns the
			// positions of all companies.
			string mySql = "SELECT * FROM Positions WHERE '1'='1' ";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY PositionId ";

			string myTableName = "Positions";

			return this.GetDataSet(mySql, myTableName);
		}

		/// <summary>
		/// 获取数据集
		/// </summary>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括职务表结构</returns>
		public DataSet GetPositions(string iCompanyId)
		{
			// Quote doubles single quotes, so an id such as a'b reaches the query as 'a''b'.
			string mySql = "SELECT * FROM Positions WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY PositionId ";

			string myTableName = "Positions";

			return this.GetDataSet(mySql, myTableName);
		}

		/// <summary>
		/// 获取短数据集，没有长度大的原始数据字段
		/// </summary>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括职务表结构</returns>
		public DataSet GetShortPositions(string iCompanyId)
		{
			// Only these four columns are loaded, so code that reads any other Positions column
			// from this set finds none.
			string mySql = "SELECT PositionId, CompanyId, PositionName, PositionParentId FROM Positions WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY PositionId ";

			string myTableName = "Positions";

			return this.GetDataSet(mySql, myTableName);
		}

		/// <summary>
		/// 为了能上传而建
		/// </summary>
        /// <param name="iDataSet">数据源</param>
		/// <returns>错误信息</returns>
		public string UpdatePositions(DataSet iDataSet)
		{
			// 选择主表
			string mySqlPositions = "SELECT * FROM Positions ";
			string myTableNamePositions = "Positions";

			return this.UpdateDataSet(iDataSet, mySqlPositions, myTableNamePositions);
		}

	}
}
