/*
 * Reads Schools rows into a DataSet sorted by SchoolName, for all companies, for one company, or
 * with just id, company and name. It also sends an edited DataSet back through UpdateDataSet. Each
 * read is a single GetDataSet call under the table name Schools.
 */
using System.Data;
using System.Data.OleDb;

using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
	public class SchoolsData : SuperData
	{
		// 无参数的构造函数,拷贝父类的相应构造函数
		public SchoolsData() : base() { }

		// 带一个参数的构造函数,拷贝父类的相应构造函数
		public SchoolsData(string iConnectionString) : base(iConnectionString) { }


		/// <summary>
		/// 获取数据集
		/// </summary>
		/// <returns>数据集:包括学校表结构</returns>
		public DataSet GetSchools()
		{
			// '1'='1' always holds, so every school of every company is returned.
			string mySql = "SELECT * FROM Schools WHERE '1'='1' ";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY SchoolName ";

			string myTableName = "Schools";

			return this.GetDataSet(mySql, myTableName);
		}

		/// <summary>
		/// 获取数据集
		/// </summary>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括学校表结构</returns>
		public DataSet GetSchools(string iCompanyId)
		{
			// Quote doubles any single quote in the company id so it cannot end the literal early.
			// A null id becomes an empty literal and matches only CompanyId ''.
			string mySql = "SELECT * FROM Schools WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY SchoolName ";

			string myTableName = "Schools";

			return this.GetDataSet(mySql, myTableName);
		}

		/// <summary>
		/// 获取短数据集，没有长度大的原始数据字段
		/// </summary>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括学校表结构</returns>
		public DataSet GetShortSchools(string iCompanyId)
		{
			// This is a narrow column list: only SchoolId, CompanyId and SchoolName reach the
			// caller.
			string mySql = "SELECT SchoolId, CompanyId, SchoolName FROM Schools WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY SchoolName ";

			string myTableName = "Schools";

			return this.GetDataSet(mySql, myTableName);
		}

		/// <summary>
		/// 为了能上传而建
        /// </summary>
        /// <param name="iDataSet">数据源</param>
        /// <returns>错误信息</returns>
		public string UpdateSchools(DataSet iDataSet)
		{
			// 选择主表
			string mySqlSchools = "SELECT * FROM Schools ";
			string myTableNameSchools = "Schools";

			return this.UpdateDataSet(iDataSet, mySqlSchools, myTableNameSchools);
		}

	}
}
