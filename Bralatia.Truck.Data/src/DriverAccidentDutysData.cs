/*
 * Reads and writes accident-duty rows in the DriverAccidentDutys table through helpers inherited
 * from SuperData. The three readers build SQL text inline and return a DataSet whose table is
 * named DriverAccidentDutys: all rows, one company's rows, or one company's id, company and name
 * columns. Each reader sorts by DriverAccidentDutyName. Writes either send a changed DataSet
 * through UpdateDataSet or call one of four stored procedures with OleDb parameters. Both routes
 * return the helper's string result. The only state is the connection string that one constructor
 * hands to the base class.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
	/// <对象说明>
	/// DriverAccidentDutysData ，事故责任数据层-数据库操作。
	/// </对象说明>
	public class DriverAccidentDutysData : SuperData
	{
		/// <summary>
		/// Does nothing of its own, so the connection is whatever SuperData's parameterless
		/// constructor sets up; use the string overload to choose a database.
		/// </summary>
		public DriverAccidentDutysData()
		{
		}

		/// <构造函数>
		/// 构造函数
		/// </构造函数>
		public DriverAccidentDutysData(string iConnectionString)
			: base(iConnectionString)
		{
		}

		/// <方法说明>
		/// 获取数据-DataSet：DriverAccidentDutys。
		/// </方法说明>
		public DataSet GetDriverAccidentDutys()
		{
			// The condition '1'='1' holds for every row, so this overload returns the whole table
			// across all companies.
			string vSQL = "SELECT * FROM DriverAccidentDutys WHERE '1'='1' ";
			vSQL = vSQL + " ORDER BY DriverAccidentDutyName ";

			string vTable_Name = "DriverAccidentDutys";
			// Uses the same table name as the other readers, so callers find the rows under
			// DriverAccidentDutys whichever overload they call.
			return GetDataSet(vSQL, vTable_Name);
		}

		/// <方法说明>
		/// 获取数据-DataSet：DriverAccidentDutys。
		/// </方法说明>
		/// <参数 名="iCompanyId"> Input参数. </参数>
		public DataSet GetDriverAccidentDutys(string iCompanyId)
		{
			// Single quotes in the id are doubled before concatenation, so A'B is sent as 'A''B'
			// and the literal still closes where intended. A null id concatenates as nothing,
			// giving CompanyId =''.
			string vSQL = "SELECT * FROM DriverAccidentDutys WHERE CompanyId ='" + (iCompanyId == null ? null : iCompanyId.Replace("'", "''")) + "'";
			vSQL = vSQL + " ORDER BY DriverAccidentDutyName ";

			string vTable_Name = "DriverAccidentDutys";
			return GetDataSet(vSQL, vTable_Name);
		}

		/// <方法说明>
		/// 获取数据-DataSet：ShortDriverAccidentDutys。
		/// </方法说明>
		/// <参数 名="iCompanyId"> Input参数. </参数>
		public DataSet GetShortDriverAccidentDutys(string iCompanyId)
		{
			// Uses the same company filter and quote doubling as GetDriverAccidentDutys(string)
			// but selects only the id, company and name columns.
			string vSQL = "SELECT DriverAccidentDutyId, CompanyId, DriverAccidentDutyName FROM DriverAccidentDutys WHERE CompanyId ='" + (iCompanyId == null ? null : iCompanyId.Replace("'", "''")) + "'";
			vSQL = vSQL + " ORDER BY DriverAccidentDutyName ";

			string vTable_Name = "DriverAccidentDutys";
			return GetDataSet(vSQL, vTable_Name);
		}

		# region ==================== 增删改：对Table数据的操作方法 Begin ====================
		/// <方法说明>
		/// 数据更新Table：DriverAccidentDutys。
		/// </方法说明>
		/// <参数 名="iDataSet"> Input参数. </参数>
		public string UpdateDriverAccidentDutys(DataSet iDataSet)
		{
			// There is no WHERE clause, so the text covers every column of the whole table. The
			// text and the table name go with the caller's DataSet to UpdateDataSet, whose string
			// result is returned unchanged.
			string vSQL = "SELECT * FROM DriverAccidentDutys ";
			string vTableName = "DriverAccidentDutys";

			return UpdateDataSet( iDataSet, vSQL, vTableName );
		}

		/// <抬头>
		/// DriverAccidentDutys 增加数据记录。
		/// </抬头>
		public string Insert(string iDriverAccidentDutyId, string iCompanyId, string iDriverAccidentDutyName, string iRemark, string iOperator, DateTime iOperationTime)
		{
			//定义变量
			int vReturnValue = 0;

			//设定值
			OleDbParameter[] vParams =
				{
					new OleDbParameter("DriverAccidentDutyId", OleDbType.VarChar, 16),
					new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
					new OleDbParameter("DriverAccidentDutyName", OleDbType.VarChar, 50),
					new OleDbParameter("Remark", OleDbType.VarChar, 250),
					new OleDbParameter("Operator", OleDbType.VarChar, 16),
					new OleDbParameter("OperationTime", OleDbType.Date),
				};

			// Values are set by array index, so indexes 0 to 5 must follow the declaration order
			// above. The declared text sizes are 16, 4, 50, 250 and 16.
			vParams[0].Value = iDriverAccidentDutyId;
			vParams[1].Value = iCompanyId;
			vParams[2].Value = iDriverAccidentDutyName;
			vParams[3].Value = iRemark;
			vParams[4].Value = iOperator;
			// DateTime is a value type, so the date parameter always gets a value, never null.
			vParams[5].Value = iOperationTime;

			return RunProcedure("sp_DriverAccidentDutys_Insert", vParams, out vReturnValue);
		}

		/// <抬头>
		/// DriverAccidentDutys 修改数据记录。
		/// </抬头>
		public string Update(string iDriverAccidentDutyId, string iCompanyId, string iDriverAccidentDutyName, string iRemark, string iOperator, DateTime iOperationTime)
		{
			//定义变量
			int vReturnValue = 0;

			//设定值
			OleDbParameter[] vParams =
				{
					new OleDbParameter("DriverAccidentDutyId", OleDbType.VarChar, 16),
					new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
					new OleDbParameter("DriverAccidentDutyName", OleDbType.VarChar, 50),
					new OleDbParameter("Remark", OleDbType.VarChar, 250),
					new OleDbParameter("Operator", OleDbType.VarChar, 16),
					new OleDbParameter("OperationTime", OleDbType.Date),
				};

			// Uses the same six parameters in the same order as Insert, and only the procedure
			// name differs; a column change must be made in both lists.
			vParams[0].Value = iDriverAccidentDutyId;
			vParams[1].Value = iCompanyId;
			vParams[2].Value = iDriverAccidentDutyName;
			vParams[3].Value = iRemark;
			vParams[4].Value = iOperator;
			vParams[5].Value = iOperationTime;

			return RunProcedure("sp_DriverAccidentDutys_Update", vParams, out vReturnValue);
		}

		/// <抬头>
		/// DriverAccidentDutys 删除数据记录
		/// </抬头>
		public string Delete(string iDriverAccidentDutyId, string iCompanyId)
		{
			//定义变量
			int vReturnValue = 0;

			//设定值
			OleDbParameter[] vParams =
				{
					new OleDbParameter("DriverAccidentDutyId", OleDbType.VarChar, 16),
					new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
				};

			// A record is addressed by the id and company pair, so only these two values are sent.
			vParams[0].Value = iDriverAccidentDutyId;
			vParams[1].Value = iCompanyId;

			//返回结果
			return RunProcedure("sp_DriverAccidentDutys_Delete", vParams, out vReturnValue);
		}

		/// <抬头>
		/// DriverAccidentDutys 查询数据记录.
		/// </抬头>
		public DataSet Select(string iDriverAccidentDutyId, string iCompanyId)
		{
			//设定值
			OleDbParameter[] vParams =
				{
					new OleDbParameter("DriverAccidentDutyId", OleDbType.VarChar, 16),
					new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
				};

			// Takes the same key pair as Delete; the last argument repeats the table name used by
			// the readers.
			vParams[0].Value = iDriverAccidentDutyId;
			vParams[1].Value = iCompanyId;

			//返回结果
			return RunProcedure("sp_DriverAccidentDutys_Select", vParams, "DriverAccidentDutys");
		}
		# endregion ==================== 增删改：对Table数据的操作方法 End ====================
	}
}
