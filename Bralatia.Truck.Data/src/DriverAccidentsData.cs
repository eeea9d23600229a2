/*
 * Reads and writes accident-type rows in the DriverAccidents table through SuperData helpers. The
 * three readers build SQL text and return a DataSet table named DriverAccidents, sorted by
 * DriverAccidentName: the whole table, one company's rows, or one company's id, company and name
 * columns. Changes go back either as a whole DataSet through UpdateDataSet or one record at a time
 * through four stored procedures with positional OleDb parameters. A record is keyed by the
 * DriverAccidentId and CompanyId pair.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
	/// <对象说明>
	/// DriverAccidentsData ，事故类型数据层-数据库操作。
	/// </对象说明>
	public class DriverAccidentsData : SuperData
	{
		/// <summary>
		/// Adds nothing to SuperData's parameterless constructor; the string overload passes a
		/// connection string to the base.
		/// </summary>
		public DriverAccidentsData()
		{
		}

		/// <构造函数>
		/// 构造函数
		/// </构造函数>
		public DriverAccidentsData(string iConnectionString)
			: base(iConnectionString)
		{
		}

		/// <方法说明>
		/// 获取数据-DataSet：DriverAccidents。
		/// </方法说明>
		public DataSet GetDriverAccidents()
		{
			// The condition '1'='1' is true for every row, so this returns accident types for all
			// companies.
			string vSQL = "SELECT * FROM DriverAccidents WHERE '1'='1' ";
			vSQL = vSQL + " ORDER BY DriverAccidentName ";

			string vTable_Name = "DriverAccidents";
			return GetDataSet(vSQL, vTable_Name);
		}

		/// <方法说明>
		/// 获取数据-DataSet：DriverAccidents。
		/// </方法说明>
		/// <参数 名="iCompanyId"> Input参数. </参数>
		public DataSet GetDriverAccidents(string iCompanyId)
		{
			// Quotes in the id are doubled, so O'K becomes 'O''K' inside the literal. A null id
			// concatenates as nothing, giving CompanyId =''.
			string vSQL = "SELECT * FROM DriverAccidents WHERE CompanyId ='" + (iCompanyId == null ? null : iCompanyId.Replace("'", "''")) + "'";
			vSQL = vSQL + " ORDER BY DriverAccidentName ";

			string vTable_Name = "DriverAccidents";
			return GetDataSet(vSQL, vTable_Name);
		}

		/// <方法说明>
		/// 获取数据-DataSet：ShortDriverAccidents。
		/// </方法说明>
		/// <参数 名="iCompanyId"> Input参数. </参数>
		public DataSet GetShortDriverAccidents(string iCompanyId)
		{
			// Applies the same filter as the one-argument GetDriverAccidents but returns only
			// three columns.
			string vSQL = "SELECT DriverAccidentId, CompanyId, DriverAccidentName FROM DriverAccidents WHERE CompanyId ='" + (iCompanyId == null ? null : iCompanyId.Replace("'", "''")) + "'";
			vSQL = vSQL + " ORDER BY DriverAccidentName ";

			string vTable_Name = "DriverAccidents";
			return GetDataSet(vSQL, vTable_Name);
		}

		# region ==================== 增删改：对Table数据的操作方法 Begin ====================
		/// <方法说明>
		/// 数据更新Table：DriverAccidents。
		/// </方法说明>
		/// <参数 名="iDataSet"> Input参数. </参数>
		public string UpdateDriverAccidents(DataSet iDataSet)
		{
			// The unfiltered text names the table and every column. The text, the table name and
			// the caller's DataSet go to UpdateDataSet, whose string result is returned.
			string vSQL = "SELECT * FROM DriverAccidents ";
			string vTableName = "DriverAccidents";

			return UpdateDataSet( iDataSet, vSQL, vTableName );
		}

		/// <抬头>
		/// DriverAccidents 增加数据记录。
		/// </抬头>
		public string Insert(string iDriverAccidentId, string iCompanyId, string iDriverAccidentName, string iRemark, string iOperator, DateTime iOperationTime)
		{
			//定义变量
			int vReturnValue = 0;

			//设定值
			OleDbParameter[] vParams =
				{
					new OleDbParameter("DriverAccidentId", OleDbType.VarChar, 16),
					new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
					new OleDbParameter("DriverAccidentName", OleDbType.VarChar, 50),
					new OleDbParameter("Remark", OleDbType.VarChar, 250),
					new OleDbParameter("Operator", OleDbType.VarChar, 16),
					new OleDbParameter("OperationTime", OleDbType.Date),
				};

			// Values are assigned by index 0 to 5, matching the declaration order above.
			// Reordering one list without the other would send values to the wrong parameters.
			vParams[0].Value = iDriverAccidentId;
			vParams[1].Value = iCompanyId;
			vParams[2].Value = iDriverAccidentName;
			vParams[3].Value = iRemark;
			vParams[4].Value = iOperator;
			vParams[5].Value = iOperationTime;

			// The caller receives the string that RunProcedure returns for
			// sp_DriverAccidents_Insert.
			return RunProcedure("sp_DriverAccidents_Insert", vParams, out vReturnValue);
		}

		/// <抬头>
		/// DriverAccidents 修改数据记录。
		/// </抬头>
		public string Update(string iDriverAccidentId, string iCompanyId, string iDriverAccidentName, string iRemark, string iOperator, DateTime iOperationTime)
		{
			//定义变量
			int vReturnValue = 0;

			//设定值
			OleDbParameter[] vParams =
				{
					new OleDbParameter("DriverAccidentId", OleDbType.VarChar, 16),
					new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
					new OleDbParameter("DriverAccidentName", OleDbType.VarChar, 50),
					new OleDbParameter("Remark", OleDbType.VarChar, 250),
					new OleDbParameter("Operator", OleDbType.VarChar, 16),
					new OleDbParameter("OperationTime", OleDbType.Date),
				};

			// Uses the same order and sizes as Insert (16, 4, 50, 250, 16, then a date), so
			// changes to one list must be copied to the other.
			vParams[0].Value = iDriverAccidentId;
			vParams[1].Value = iCompanyId;
			vParams[2].Value = iDriverAccidentName;
			vParams[3].Value = iRemark;
			vParams[4].Value = iOperator;
			vParams[5].Value = iOperationTime;

			return RunProcedure("sp_DriverAccidents_Update", vParams, out vReturnValue);
		}

		/// <抬头>
		/// DriverAccidents 删除数据记录
		/// </抬头>
		public string Delete(string iDriverAccidentId, string iCompanyId)
		{
			//定义变量
			int vReturnValue = 0;

			//设定值
			OleDbParameter[] vParams =
				{
					new OleDbParameter("DriverAccidentId", OleDbType.VarChar, 16),
					new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
				};

			// Only the key pair is sent, since it alone identifies the record.
			vParams[0].Value = iDriverAccidentId;
			vParams[1].Value = iCompanyId;

			//返回结果
			return RunProcedure("sp_DriverAccidents_Delete", vParams, out vReturnValue);
		}

		/// <抬头>
		/// DriverAccidents 查询数据记录.
		/// </抬头>
		public DataSet Select(string iDriverAccidentId, string iCompanyId)
		{
			//设定值
			OleDbParameter[] vParams =
				{
					new OleDbParameter("DriverAccidentId", OleDbType.VarChar, 16),
					new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
				};

			// Uses the same key pair as Delete; the result comes back as a DataSet under the
			// readers' table name.
			vParams[0].Value = iDriverAccidentId;
			vParams[1].Value = iCompanyId;

			//返回结果
			return RunProcedure("sp_DriverAccidents_Select", vParams, "DriverAccidents");
		}
		# endregion ==================== 增删改：对Table数据的操作方法 End ====================
	}
}
