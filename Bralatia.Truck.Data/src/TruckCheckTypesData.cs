/*
 * Works with truck check types in two ways. SQL text reads and a bulk write-back of a DataSet go
 * through GetDataSet and UpdateDataSet, with reads sorted by TruckCheckTypeName. Single-row
 * insert, update, delete and select go through stored procedures: each method fills an
 * OleDbParameter array in a fixed order and hands it to RunProcedure. Insert and Update send the
 * same six parameters and differ only in the procedure called, while Delete and Select send just
 * the type id and company id.
 */
using System;
using System.Data;
using System.Data.OleDb;

using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
	public class TruckCheckTypesData : SuperData
	{
		// 无参数的构造函数,拷贝父类的相应构造函数
		public TruckCheckTypesData() : base() { }

		// 带一个参数的构造函数,拷贝父类的相应构造函数
		public TruckCheckTypesData(string iConnectionString) : base(iConnectionString) { }


		/// <summary>
		/// 获取数据集
		/// </summary>
		/// <returns>数据集:包括检验种类表结构</returns>
		public DataSet GetTruckCheckTypes()
		{
			// '1'='1' is always true, so every check type of every company is read.
			string mySql = "SELECT * FROM TruckCheckTypes WHERE '1'='1' ";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY TruckCheckTypeName ";

			string myTableName = "TruckCheckTypes";

			return this.GetDataSet(mySql, myTableName);
		}

		/// <summary>
		/// 获取数据集
		/// </summary>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括检验种类表结构</returns>
		public DataSet GetTruckCheckTypes(string iCompanyId)
		{
			// Quote doubles single quotes in the company id, and rows must match it exactly.
			string mySql = "SELECT * FROM TruckCheckTypes WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY TruckCheckTypeName ";

			string myTableName = "TruckCheckTypes";

			return this.GetDataSet(mySql, myTableName);
		}

		/// <summary>
		/// 获取短数据集，没有长度大的原始数据字段
		/// </summary>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集:包括检验种类表结构</returns>
		public DataSet GetShortTruckCheckTypes(string iCompanyId)
		{
			// Only the id, company and name columns are read.
			string mySql = "SELECT TruckCheckTypeId, CompanyId, TruckCheckTypeName FROM TruckCheckTypes WHERE CompanyId ='" + SqlText.Quote(iCompanyId) +"'";

			// 排序方向支持：升序：ASC。降序：DESC。AccessPage只单方向滚动，因此只能用升序
			mySql += " ORDER BY TruckCheckTypeName ";

			string myTableName = "TruckCheckTypes";

			return this.GetDataSet(mySql, myTableName);
		}

		/// <summary>
		/// 为了能上传而建
        /// </summary>
        /// <param name="iDataSet">数据源</param>
		/// <returns>错误信息</returns>
		public string UpdateTruckCheckTypes(DataSet iDataSet)
		{
			// 选择主表
			string mySqlTruckCheckTypes = "SELECT * FROM TruckCheckTypes ";
			// UpdateDataSet receives this name and the unfiltered SELECT together with iDataSet,
			// and its message string is returned as is.
			string myTableNameTruckCheckTypes = "TruckCheckTypes";

			return this.UpdateDataSet(iDataSet, mySqlTruckCheckTypes, myTableNameTruckCheckTypes);
		}

		/// <summary>
		/// 增加
        /// </summary>
        /// <param name="iTruckCheckTypeId">检验种类编号</param>
        /// <param name="iCompanyId">装机机构</param>
        /// <param name="iTruckCheckTypeName">检验种类名称</param>
        /// <param name="iRemark">备注</param>
        /// <param name="iOperator">操作者</param>
        /// <param name="iOperationTime">操作时间</param>
		/// <returns>错误信息</returns>
		public string Insert(
			string iTruckCheckTypeId,
			string iCompanyId,
			string iTruckCheckTypeName,
			string iRemark,
			string iOperator,
			DateTime iOperationTime)
		{
			// RunProcedure fills this through its out parameter, but only the message string is
			// passed on to the caller.
			int myRowsAffected = 0;

			// 建立参数
			OleDbParameter[] MyParams ={
								new OleDbParameter("TruckCheckTypeId", OleDbType.VarChar, 16),
								new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
								new OleDbParameter("TruckCheckTypeName", OleDbType.VarChar, 50),
								new OleDbParameter("Remark", OleDbType.VarChar, 250),
								new OleDbParameter("Operator", OleDbType.VarChar, 16),
								new OleDbParameter("OperationTime", OleDbType.Date)};
			// OleDb matches parameters by position, not by name, so this array order (id, company,
			// name, remark, operator, time) is the order in which the values reach the procedure.
			MyParams[0].Value = iTruckCheckTypeId;
			MyParams[1].Value = iCompanyId;
			MyParams[2].Value = iTruckCheckTypeName;
			MyParams[3].Value = iRemark;
			MyParams[4].Value = iOperator;
			// OleDbType.Date holds both the day and the time of day, so the time part of
			// iOperationTime is kept.
			MyParams[5].Value = iOperationTime;

			// 执行存储过程
			return this.RunProcedure("sp_TruckCheckTypes_Insert", MyParams, out myRowsAffected);
		}

		/// <summary>
		/// 修改
		/// </summary>
		/// <param name="iTruckCheckTypeId">检验种类编号</param>
		/// <param name="iCompanyId">装机机构</param>
		/// <param name="iTruckCheckTypeName">检验种类名称</param>
		/// <param name="iRemark">备注</param>
		/// <param name="iOperator">操作者</param>
		/// <param name="iOperationTime">操作时间</param>
		/// <returns>错误信息</returns>
		public string Update(
			string iTruckCheckTypeId,
			string iCompanyId,
			string iTruckCheckTypeName,
			string iRemark,
			string iOperator,
			DateTime iOperationTime)
		{
			int myRowsAffected = 0;

			// 建立参数
			OleDbParameter[] MyParams ={
								new OleDbParameter("TruckCheckTypeId", OleDbType.VarChar, 16),
								new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
								new OleDbParameter("TruckCheckTypeName", OleDbType.VarChar, 50),
								new OleDbParameter("Remark", OleDbType.VarChar, 250),
								new OleDbParameter("Operator", OleDbType.VarChar, 16),
								new OleDbParameter("OperationTime", OleDbType.Date)};
			// These are the same six values in the same order as Insert, and the two methods
			// differ only in the procedure name.
			MyParams[0].Value = iTruckCheckTypeId;
			MyParams[1].Value = iCompanyId;
			MyParams[2].Value = iTruckCheckTypeName;
			MyParams[3].Value = iRemark;
			MyParams[4].Value = iOperator;
			MyParams[5].Value = iOperationTime;

			// 执行存储过程
			return this.RunProcedure("sp_TruckCheckTypes_Update", MyParams, out myRowsAffected);
		}

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="iTruckCheckTypeId">检验种类编号</param>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>错误信息</returns>
		public string Delete(
			string iTruckCheckTypeId,
			string iCompanyId)
		{
			int myRowsAffected = 0;

			// 建立参数
			OleDbParameter[] MyParams ={
								new OleDbParameter("TruckCheckTypeId", OleDbType.VarChar, 16),
								new OleDbParameter("CompanyId", OleDbType.VarChar, 4)};
			// Only the type id and the company id are sent, in that order.
			MyParams[0].Value = iTruckCheckTypeId;
			MyParams[1].Value = iCompanyId;

			// 执行存储过程
			return this.RunProcedure("sp_TruckCheckTypes_Delete", MyParams, out myRowsAffected);
		}

		/// <summary>
		/// 查询
		/// </summary>
		/// <param name="iTruckCheckTypeId">检验种类编号</param>
		/// <param name="iCompanyId">装机机构</param>
		/// <returns>数据集</returns>
		public DataSet Select(
			string iTruckCheckTypeId,
			string iCompanyId)
		{
			// 建立参数
			OleDbParameter[] MyParams ={
								new OleDbParameter("TruckCheckTypeId", OleDbType.VarChar, 16),
								new OleDbParameter("CompanyId", OleDbType.VarChar, 4)};
			// Delete uses the same two keys, but Select calls the RunProcedure overload that takes
			// a table name, TruckCheckTypes, instead of an out count and returns a DataSet.
			MyParams[0].Value = iTruckCheckTypeId;
			MyParams[1].Value = iCompanyId;

			// 执行存储过程
			return this.RunProcedure("sp_TruckCheckTypes_Select", MyParams, "TruckCheckTypes");
		}

	}
}
