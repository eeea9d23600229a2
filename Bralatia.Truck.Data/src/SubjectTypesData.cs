/*
 * Reads SubjectTypes rows into a DataSet sorted by SubjectTypeName, for all companies, for one
 * company, or as id, company and name only, and writes an edited DataSet back. SubjectsData
 * queries the same three columns of this table as its lookup.
 */
using System.Data;
using System.Data.OleDb;

using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
	public class SubjectTypesData : SuperData
	{
		// 无参数的构造函数,拷贝父类的相应构造函数
		public SubjectTypesData() : base() { }

		// 带一个参数的构造函数,拷贝父类的相应构造函数
		public SubjectTypesData(string iConnectionString) : base(iConnectionString) { }


		/// <summary>
		/// 获取数据集
		/// </summary>
		/// <returns>数据集:包括科目种类表结构</returns>
		public DataSet GetSubjectTypes()
		{
			// There is no real filter, because '1'='1' is true for every row.
			string mySql = "SELECT * FROM SubjectTypes WHERE '1'='1' ";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY SubjectTypeName ";

			string myTableName = "SubjectTypes";

			return this.GetDataSet(mySql, myTableName);
		}

		/// <summary>
		/// 获取数据集
		/// </summary>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括科目种类表结构</returns>
		public DataSet GetSubjectTypes(string iCompanyId)
		{
			// Rows must match CompanyId exactly, after Quote has doubled any single quote in the
			// id.
			string mySql = "SELECT * FROM SubjectTypes WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY SubjectTypeName ";

			string myTableName = "SubjectTypes";

			return this.GetDataSet(mySql, myTableName);
		}

		/// <summary>
		/// 获取短数据集，没有长度大的原始数据字段
		/// </summary>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括科目种类表结构</returns>
		public DataSet GetShortSubjectTypes(string iCompanyId)
		{
			// The columns and sort order match the lookup table that GetSubjects adds, so both
			// give the same list for one company.
			string mySql = "SELECT SubjectTypeId, CompanyId, SubjectTypeName FROM SubjectTypes WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY SubjectTypeName ";

			string myTableName = "SubjectTypes";

			return this.GetDataSet(mySql, myTableName);
		}

		/// <summary>
		/// 为了能上传而建
        /// </summary>
        /// <param name="iDataSet">数据源</param>
		/// <returns>错误信息</returns>
		public string UpdateSubjectTypes(DataSet iDataSet)
		{
			// 选择主表
			string mySqlSubjectTypes = "SELECT * FROM SubjectTypes ";
			// The name SubjectTypes and the unfiltered SELECT go to UpdateDataSet with iDataSet,
			// and its message string is returned as is.
			string myTableNameSubjectTypes = "SubjectTypes";

			return this.UpdateDataSet(iDataSet, mySqlSubjectTypes, myTableNameSubjectTypes);
		}

	}
}
