/*
 * Reads and saves card-type rows in the DriverCardTypes table through SuperData helpers. Three
 * readers return the whole table, one company's rows, or one company's id, company and name
 * columns, each sorted by DriverCardTypeName. A changed DataSet is saved through UpdateDataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
	/// <对象说明>
	/// DriverCardTypesData ，证件类型数据层-数据库操作。
	/// </对象说明>
	public class DriverCardTypesData : SuperData
	{
		public DriverCardTypesData()
		{
		}

		/// <构造函数>
		/// 构造函数
		/// </构造函数>
		public DriverCardTypesData(string iConnectionString)
			: base(iConnectionString)
		{
		}

		/// <方法说明>
		/// 获取数据-DataSet：DriverCardTypes。
		/// </方法说明>
		public DataSet GetDriverCardTypes()
		{
			// The condition '1'='1' is always true, so the rows for every company are returned.
			string vSQL = "SELECT * FROM DriverCardTypes WHERE '1'='1' ";
			vSQL = vSQL + " ORDER BY DriverCardTypeName ";

			string vTable_Name = "DriverCardTypes";
			return GetDataSet(vSQL, vTable_Name);
		}

		/// <方法说明>
		/// 获取数据-DataSet：DriverCardTypes。
		/// </方法说明>
		/// <参数 名="iCompanyId"> Input参数. </参数>
		public DataSet GetDriverCardTypes(string iCompanyId)
		{
			// Doubling single quotes keeps an id containing a quote inside the literal. A null id
			// adds nothing, leaving CompanyId =''.
			string vSQL = "SELECT * FROM DriverCardTypes WHERE CompanyId ='" + (iCompanyId == null ? null : iCompanyId.Replace("'", "''")) + "'";
			vSQL = vSQL + " ORDER BY DriverCardTypeName ";

			string vTable_Name = "DriverCardTypes";
			return GetDataSet(vSQL, vTable_Name);
		}

		/// <方法说明>
		/// 获取数据-DataSet：ShortDriverCardTypes。
		/// </方法说明>
		/// <参数 名="iCompanyId"> Input参数. </参数>
		public DataSet GetShortDriverCardTypes(string iCompanyId)
		{
			string vSQL = "SELECT DriverCardTypeId, CompanyId, DriverCardTypeName FROM DriverCardTypes WHERE CompanyId ='" + (iCompanyId == null ? null : iCompanyId.Replace("'", "''")) + "'";
			vSQL = vSQL + " ORDER BY DriverCardTypeName ";

			string vTable_Name = "DriverCardTypes";
			return GetDataSet(vSQL, vTable_Name);
		}

		# region ==================== 增删改：对Table数据的操作方法 Begin ====================
		/// <方法说明>
		/// 数据更新Table：DriverCardTypes。
		/// </方法说明>
		/// <参数 名="iDataSet"> Input参数. </参数>
		public string UpdateDriverCardTypes(DataSet iDataSet)
		{
			// Passes the unfiltered text, the table name and the DataSet to UpdateDataSet and
			// returns its string result.
			string vSQL = "SELECT * FROM DriverCardTypes ";
			string vTableName = "DriverCardTypes";

			return UpdateDataSet( iDataSet, vSQL, vTableName );
		}
		# endregion ==================== 增删改：对Table数据的操作方法 End ====================
	}
}
