/*
 * Reads TechnicalTypes rows into a DataSet sorted by TechnicalTypeName, for all companies, for one
 * company, or as id, company and name only. It also sends an edited DataSet back through
 * UpdateDataSet. The short form selects the same three columns that TechnicalsData loads as its
 * lookup of this table.
 */
using System.Data;
using System.Data.OleDb;

using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
	public class TechnicalTypesData : SuperData
	{
		// 无参数的构造函数,拷贝父类的相应构造函数
		public TechnicalTypesData() : base() { }

		// 带一个参数的构造函数,拷贝父类的相应构造函数
		public TechnicalTypesData(string iConnectionString) : base(iConnectionString) { }


		/// <summary>
		/// 获取数据集
		/// </summary>
		/// <returns>数据集:包括技术规格种类表结构</returns>
		public DataSet GetTechnicalTypes()
		{
			// '1'='1' is always true, so there is no company filter and every row is read.
			string mySql = "SELECT * FROM TechnicalTypes WHERE '1'='1' ";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY TechnicalTypeName ";

			string myTableName = "TechnicalTypes";

			return this.GetDataSet(mySql, myTableName);
		}

		/// <summary>
		/// 获取数据集
		/// </summary>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括技术规格种类表结构</returns>
		public DataSet GetTechnicalTypes(string iCompanyId)
		{
			// Quote escapes the company id before it is placed inside the quotes, and rows must
			// match it exactly.
			string mySql = "SELECT * FROM TechnicalTypes WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY TechnicalTypeName ";

			string myTableName = "TechnicalTypes";

			return this.GetDataSet(mySql, myTableName);
		}

		/// <summary>
		/// 获取短数据集，没有长度大的原始数据字段
		/// </summary>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括技术规格种类表结构</returns>
		public DataSet GetShortTechnicalTypes(string iCompanyId)
		{
			// Only three columns are read, so this set is lighter than the full one but lacks
			// every other column.
			string mySql = "SELECT TechnicalTypeId, CompanyId, TechnicalTypeName FROM TechnicalTypes WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY TechnicalTypeName ";

			string myTableName = "TechnicalTypes";

			return this.GetDataSet(mySql, myTableName);
		}

		/// <summary>
		/// 为了能上传而建
        /// </summary>
        /// <param name="iDataSet">数据源</param>
		/// <returns>错误信息</returns>
		public string UpdateTechnicalTypes(DataSet iDataSet)
		{
			// 选择主表
			string mySqlTechnicalTypes = "SELECT * FROM TechnicalTypes ";
			string myTableNameTechnicalTypes = "TechnicalTypes";

			// UpdateDataSet's string is returned unchanged, and the query it receives has no WHERE
			// clause.
			return this.UpdateDataSet(iDataSet, mySqlTechnicalTypes, myTableNameTechnicalTypes);
		}

	}
}
