/*
 * Loads provinces into a DataSet together with a Countrys lookup table, or alone in a short form,
 * and writes provinces back. The full reads make two GetDataSet calls: the first creates the set
 * with a Provinces table, and the second adds Countrys to that same set. Both tables are sorted by
 * name. If the first call returns null, that null is returned at once and the country query never
 * runs.
 */
using System.Data;
using System.Data.OleDb;

using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
	public class ProvincesData : SuperData
	{
		// 无参数的构造函数,拷贝父类的相应构造函数
		public ProvincesData() : base() { }

		// 带一个参数的构造函数,拷贝父类的相应构造函数
		public ProvincesData(string iConnectionString) : base(iConnectionString) { }


		/// <summary>
		/// 获取数据集,包括辅助数据：国家
		/// </summary>
		/// <returns>数据集:包括省种类表结构</returns>
		public DataSet GetProvinces()
		{
			// '1'='1' is always true, so the provinces of every company are read.
			string mySql = "SELECT * FROM Provinces WHERE '1'='1' ";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY CountryName, ProvinceName ";

			string myTableName = "Provinces";
			DataSet myDataSet = this.GetDataSet(mySql, myTableName);
			if (myDataSet == null) return myDataSet;

			// 增加辅助数据：国家
			string myCountrySql = "SELECT CountryId, CompanyId, CountryName FROM Countrys WHERE '1'='1' ";
			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			myCountrySql += " ORDER BY CountryName ";
			string myCountryTableName = "Countrys";
			// The existing set is handed to the three-argument GetDataSet, and the method returns
			// the set that call gives back, not the earlier reference.
			myDataSet = this.GetDataSet(myCountrySql, myCountryTableName, myDataSet);

			return myDataSet;
		}

		/// <summary>
		/// 获取数据集,包括辅助数据：国家
		/// </summary>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括省种类表结构</returns>
		public DataSet GetProvinces(string iCompanyId)
		{
			string mySql = "SELECT * FROM Provinces WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY CountryName, ProvinceName ";

			string myTableName = "Provinces";
			DataSet myDataSet = this.GetDataSet(mySql, myTableName);
			if (myDataSet == null) return myDataSet;

			// 增加辅助数据：国家
			string myCountrySql = "SELECT CountryId, CompanyId, CountryName FROM Countrys WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";
			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			myCountrySql += " ORDER BY CountryName ";
			string myCountryTableName = "Countrys";
			myDataSet = this.GetDataSet(myCountrySql, myCountryTableName, myDataSet);

			return myDataSet;
		}

		/// <summary>
		/// 获取短数据集，没有长度大的原始数据字段
		/// </summary>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括省种类表结构</returns>
		public DataSet GetShortProvinces(string iCompanyId)
		{
			// CountryName is read from each Provinces row rather than from a lookup, so no
			// Countrys table is loaded here.
			string mySql = "SELECT ProvinceId, CompanyId, CountryName, ProvinceName FROM Provinces WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY CountryName, ProvinceName ";

			string myTableName = "Provinces";
			return this.GetDataSet(mySql, myTableName);
		}

		/// <summary>
		/// 为了能上传而建
        /// </summary>
        /// <param name="iDataSet">数据源</param>
        /// <returns>错误信息</returns>
		public string UpdateProvinces(DataSet iDataSet)
		{
			// 选择主表
			string mySqlProvinces = "SELECT * FROM Provinces ";
			string myTableNameProvinces = "Provinces";

			return this.UpdateDataSet(iDataSet, mySqlProvinces, myTableNameProvinces);
		}

	}
}
