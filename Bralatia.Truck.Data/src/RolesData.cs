/*
 * Reads Roles rows into a DataSet for every company, for one company, or as id, company and name
 * only, always sorted by RoleId. It also saves an edited DataSet back through UpdateDataSet. Every
 * read goes through GetDataSet with the table name Roles.
 */
using System.Data;
using System.Data.OleDb;

using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
	public class RolesData : SuperData
	{
		// 无参数的构造函数,拷贝父类的相应构造函数
		public RolesData() : base() { }

		// 带一个参数的构造函数,拷贝父类的相应构造函数
		public RolesData(string iConnectionString) : base(iConnectionString) { }


		/// <summary>
		/// 获取数据集
		/// </summary>
		/// <returns>数据集:包括角色表结构</returns>
		public DataSet GetRoles()
		{
			// The '1'='1' condition is always true, so no company filter applies here.
			string mySql = "SELECT * FROM Roles WHERE '1'='1' ";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY RoleId ";

			string myTableName = "Roles";

			return this.GetDataSet(mySql, myTableName);
		}

		/// <summary>
		/// 获取数据集
		/// </summary>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括角色表结构</returns>
		public DataSet GetRoles(string iCompanyId)
		{
			string mySql = "SELECT * FROM Roles WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY RoleId ";

			string myTableName = "Roles";

			return this.GetDataSet(mySql, myTableName);
		}

		/// <summary>
		/// 获取短数据集，没有长度大的原始数据字段
		/// </summary>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括角色表结构</returns>
		public DataSet GetShortRoles(string iCompanyId)
		{
			// Only RoleId, CompanyId and RoleName are selected, so other Roles columns are absent
			// from this result.
			string mySql = "SELECT RoleId, CompanyId, RoleName FROM Roles WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY RoleId ";

			string myTableName = "Roles";

			return this.GetDataSet(mySql, myTableName);
		}

		/// <summary>
		/// 为了能上传而建
        /// </summary>
        /// <param name="iDataSet">数据源</param>
		/// <returns>错误信息</returns>
		public string UpdateRoles(DataSet iDataSet)
		{
			// 选择主表
			string mySqlRoles = "SELECT * FROM Roles ";
			string myTableNameRoles = "Roles";

			// The unfiltered SELECT and the name Roles go to UpdateDataSet along with iDataSet,
			// and its string is returned unchanged.
			return this.UpdateDataSet(iDataSet, mySqlRoles, myTableNameRoles);
		}

	}
}
