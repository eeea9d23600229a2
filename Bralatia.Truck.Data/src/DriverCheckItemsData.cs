/*
 * Saves changes to the DriverCheckItems table. The caller's DataSet, a SELECT * over the whole
 * table and the table name go to the inherited UpdateDataSet, and its string result is returned.
 */
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
	/// <对象说明>
	/// DriverCheckItemsData ，检查项数据层-数据库操作。
	/// </对象说明>
	public class DriverCheckItemsData : SuperData
	{
		/// <summary>
		/// Relies on SuperData's default setup; the string overload supplies a connection string
		/// instead.
		/// </summary>
		public DriverCheckItemsData()
		{
		}

		/// <构造函数>
		/// 构造函数
		/// </构造函数>
		public DriverCheckItemsData(string iConnectionString)
			: base(iConnectionString)
		{
		}

		# region ==================== 增删改：对Table数据的操作方法 Begin ====================
		/// <方法说明>
		/// 数据更新Table：DriverCheckItems。
		/// </方法说明>
		/// <参数 名="iDataSet"> Input参数. </参数>
		public string UpdateDriverCheckItems(DataSet iDataSet)
		{
			string vSQL = "SELECT * FROM DriverCheckItems ";
			string vTableName = "DriverCheckItems";

			return UpdateDataSet( iDataSet, vSQL, vTableName );
		}
		# endregion ==================== 增删改：对Table数据的操作方法 End ====================
	}
}
