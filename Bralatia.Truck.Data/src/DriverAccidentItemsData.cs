/*
 * Saves changes to the DriverAccidentItems table. Its one data method passes a caller's DataSet,
 * an unfiltered SELECT * over that table and the table name to the inherited UpdateDataSet, then
 * returns that helper's string result.
 */
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
	/// <对象说明>
	/// DriverAccidentItemsData ，事故项目数据层-数据库操作。
	/// </对象说明>
	public class DriverAccidentItemsData : SuperData
	{
		/// <summary>
		/// Relies on SuperData's default setup; the other constructor passes a connection string to
		/// the base class.
		/// </summary>
		public DriverAccidentItemsData()
		{
		}

		/// <构造函数>
		/// 构造函数
		/// </构造函数>
		public DriverAccidentItemsData(string iConnectionString)
			: base(iConnectionString)
		{
		}

		# region ==================== 增删改：对Table数据的操作方法 Begin ====================
		/// <方法说明>
		/// 数据更新Table：DriverAccidentItems。
		/// </方法说明>
		/// <参数 名="iDataSet"> Input参数. </参数>
		public string UpdateDriverAccidentItems(DataSet iDataSet)
		{
			string vSQL = "SELECT * FROM DriverAccidentItems ";
			string vTableName = "DriverAccidentItems";

			return UpdateDataSet( iDataSet, vSQL, vTableName );
		}
		# endregion ==================== 增删改：对Table数据的操作方法 End ====================
	}
}
