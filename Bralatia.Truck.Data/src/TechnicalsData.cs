/*
 * Loads technical specifications with a TechnicalTypes lookup in one DataSet, or alone in a short
 * form, and writes specifications back. The full reads make two GetDataSet calls in order:
 * Technicals first, to create the set, then TechnicalTypes added to that set. If the first call
 * yields null, that null is returned and the lookup is not loaded. Specifications are sorted by
 * type name and then name, so rows of one type sit together.
 */
using System.Data;
using System.Data.OleDb;

using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
	public class TechnicalsData : SuperData
	{
		// 无参数的构造函数,拷贝父类的相应构造函数
		public TechnicalsData() : base() { }

		// 带一个参数的构造函数,拷贝父类的相应构造函数
		public TechnicalsData(string iConnectionString) : base(iConnectionString) { }


		/// <summary>
		/// 获取数据集,包括辅助数据：技术规格种类
		/// </summary>
		/// <returns>数据集:包括技术规格表结构</returns>
		public DataSet GetTechnicals()
		{
			// '1'='1' is always true, so specifications of all companies are read, and the lookup
			// below is not filtered either.
			string mySql = "SELECT * FROM Technicals WHERE '1'='1' ";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY TechnicalTypeName, TechnicalName ";

			string myTableName = "Technicals";
			DataSet myDataSet = this.GetDataSet(mySql, myTableName);
			if (myDataSet == null) return myDataSet;

			// 增加辅助数据：技术规格类型
			string myTechnicalTypeSql = "SELECT TechnicalTypeId, CompanyId, TechnicalTypeName FROM TechnicalTypes WHERE '1'='1' ";
			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			myTechnicalTypeSql += " ORDER BY TechnicalTypeName ";
			string myTechnicalTypeTableName = "TechnicalTypes";
			// The set passed in comes from the first query, and the set returned here replaces it
			// as the method's result.
			myDataSet = this.GetDataSet(myTechnicalTypeSql, myTechnicalTypeTableName, myDataSet);

			return myDataSet;
		}

		/// <summary>
		/// 获取数据集,包括辅助数据：技术规格种类
		/// </summary>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括技术规格表结构</returns>
		public DataSet GetTechnicals(string iCompanyId)
		{
			string mySql = "SELECT * FROM Technicals WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY TechnicalTypeName, TechnicalName ";

			string myTableName = "Technicals";
			DataSet myDataSet = this.GetDataSet(mySql, myTableName);
			// If GetDataSet returns null, the lookup query is skipped and null goes back to the
			// caller.
			if (myDataSet == null) return myDataSet;

			// 增加辅助数据：技术规格种类
			string myTechnicalTypeSql = "SELECT TechnicalTypeId, CompanyId, TechnicalTypeName FROM TechnicalTypes WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";
			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			myTechnicalTypeSql += " ORDER BY TechnicalTypeName ";
			string myTechnicalTypeTableName = "TechnicalTypes";
			myDataSet = this.GetDataSet(myTechnicalTypeSql, myTechnicalTypeTableName, myDataSet);

			return myDataSet;
		}

		/// <summary>
		/// 获取短数据集，没有长度大的原始数据字段
		/// </summary>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括技术规格表结构</returns>
		public DataSet GetShortTechnicals(string iCompanyId)
		{
			// TechnicalTypeName comes straight from Technicals here, so this short set needs no
			// lookup table.
			string mySql = "SELECT TechnicalId, CompanyId, TechnicalTypeName, TechnicalName FROM Technicals WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY TechnicalTypeName, TechnicalName ";

			string myTableName = "Technicals";

			return this.GetDataSet(mySql, myTableName);
		}

		/// <summary>
		/// 为了能上传而建
        /// </summary>
        /// <param name="iDataSet">数据源</param>
		/// <returns>错误信息</returns>
		public string UpdateTechnicals(DataSet iDataSet)
		{
			// 选择主表
			string mySqlTechnicals = "SELECT * FROM Technicals ";
			string myTableNameTechnicals = "Technicals";

			return this.UpdateDataSet(iDataSet, mySqlTechnicals, myTableNameTechnicals);
		}

	}
}
