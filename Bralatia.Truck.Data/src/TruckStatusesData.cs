/*
 * Reads and writes the TruckStatuses table through the SuperData helpers. The list queries build
 * SQL text and pass it to GetDataSet under the table name TruckStatuses. A filled DataSet goes
 * back through UpdateDataSet. Single-record insert, update, delete and select go to stored
 * procedures with typed OLE DB parameters. The parameterless constructor calls SuperData's
 * parameterless one, and the other passes its connection string to the base.
 */
using System;
using System.Data.OleDb;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
	public class TruckStatusesData:SuperData
	{
		public TruckStatusesData()
		{
		}

		public TruckStatusesData(string iConnectionString):base(iConnectionString)
		{
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
		/// becomes a''b; null comes back as null.
		/// </summary>
		private static string SqlValue(string iValue)
		{//转义SQL字符串中的单引号
			if (iValue==null) return iValue;
			return iValue.Replace("'","''");
		}

		public System.Data.DataSet GetTruckStatuses()
		{//取数据库中对象数据集
			// The always-true '1'='1' filters nothing, so statuses of every company come back,
			// sorted by name.
			string strSql="SELECT * FROM TruckStatuses WHERE '1'='1' ";
			strSql+=" ORDER BY TruckStatusName ";
			string strTableName="TruckStatuses";
			return GetDataSet(strSql,strTableName);
		}

		public System.Data.DataSet GetTruckStatuses(string iCompanyId)
		{//取数据库中对象数据集
			// The company id goes through SqlValue and into quotes, so only rows whose CompanyId
			// equals it exactly are returned.
			string strSql="SELECT * FROM TruckStatuses WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY TruckStatusName ";
			string strTableName="TruckStatuses";
			return GetDataSet(strSql,strTableName);
		}
		public System.Data.DataSet GetShortTruckStatuses(string iCompanyId)
		{//取数据库中对象的简表数据集
			// Same company filter, but only the three columns TrucksData loads as its
			// TruckStatuses lookup table.
			string strSql="SELECT TruckStatusId, CompanyId, TruckStatusName FROM TruckStatuses WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY TruckStatusName ";
			string strTableName="TruckStatuses";
			return GetDataSet(strSql,strTableName);
		}

		public string UpdateTruckStatuses(System.Data.DataSet iDataSet)
		{//更新数据集中对象数据到数据库
			// The unfiltered all-column SELECT and the table name TruckStatuses, the name the Get
			// methods fill, go to UpdateDataSet with the caller's DataSet.
			string strSql="SELECT * FROM TruckStatuses ";
			string strTableName="TruckStatuses";			
			return UpdateDataSet(iDataSet,strSql,strTableName); 
		}

		public string Insert(string iTruckStatusId, string iCompanyId,
			string iTruckStatusName, string iRemark,
			string iOperator, System.DateTime iOperationTime)
		{//增加记录
			// Receives the row count from RunProcedure's out parameter; the method returns
			// RunProcedure's string result instead.
			int ioRows=0;
			// OLE DB binds parameters by position, so this order must match
			// sp_TruckStatuses_Insert; the text sizes are 16, 4, 50, 50 and 250, 16.
			OleDbParameter[] objParameterList=
				new OleDbParameter[]
				{
					new OleDbParameter("TruckStatusId",OleDbType.VarChar,16),
					new OleDbParameter("CompanyId",OleDbType.VarChar,4),
					new OleDbParameter("TruckStatusName",OleDbType.VarChar,50),
					new OleDbParameter("Remark",OleDbType.VarChar,250),
					new OleDbParameter("Operator",OleDbType.VarChar,16),
					new OleDbParameter("OperationTime",OleDbType.Date)
				};
			objParameterList[0].Value=iTruckStatusId;
			objParameterList[1].Value=iCompanyId;
			objParameterList[2].Value=iTruckStatusName;
			objParameterList[3].Value=iRemark;
			objParameterList[4].Value=iOperator;
			objParameterList[5].Value=iOperationTime;
			return RunProcedure("sp_TruckStatuses_Insert", objParameterList, out ioRows); 
		}

		public string Update(string iTruckStatusId, string iCompanyId,
			string iTruckStatusName, string iRemark,
			string iOperator, System.DateTime iOperationTime)
		{//更新记录
			int ioRows=0;
			// Same six parameters, in the same order and sizes as Insert, sent to
			// sp_TruckStatuses_Update.
			OleDbParameter[] objParameterList=
				new OleDbParameter[]
				{
					new OleDbParameter("TruckStatusId",OleDbType.VarChar,16),
					new OleDbParameter("CompanyId",OleDbType.VarChar,4),
					new OleDbParameter("TruckStatusName",OleDbType.VarChar,50),
					new OleDbParameter("Remark",OleDbType.VarChar,250),
					new OleDbParameter("Operator",OleDbType.VarChar,16),
					new OleDbParameter("OperationTime",OleDbType.Date)
				};			
			objParameterList[0].Value=iTruckStatusId;
			objParameterList[1].Value=iCompanyId;
			objParameterList[2].Value=iTruckStatusName;
			objParameterList[3].Value=iRemark;
			objParameterList[4].Value=iOperator;
			objParameterList[5].Value=iOperationTime;
			return RunProcedure("sp_TruckStatuses_Update", objParameterList, out ioRows); 
		}

		public string Delete(string iTruckStatusId, string iCompanyId)
		{//删除记录
			int ioRows=0;
			// A record is identified by status id and company id together; both go by position to
			// sp_TruckStatuses_Delete.
			OleDbParameter[] objParameterList=
				new OleDbParameter[]
				{
					new OleDbParameter("TruckStatusId",OleDbType.VarChar,16),
					new OleDbParameter("CompanyId",OleDbType.VarChar,4)
				};
			objParameterList[0].Value=iTruckStatusId;
			objParameterList[1].Value=iCompanyId;
			return RunProcedure("sp_TruckStatuses_Delete", objParameterList, out ioRows); 
		}

		public System.Data.DataSet Select(string iTruckStatusId, string iCompanyId)
		{//取记录
			// This RunProcedure overload takes a table name and returns a DataSet, which is named
			// TruckStatuses here.
			OleDbParameter[] objParameterList=
				new OleDbParameter[]
				{
					new OleDbParameter("TruckStatusId",OleDbType.VarChar,16),
					new OleDbParameter("CompanyId",OleDbType.VarChar,4)
				};			
			objParameterList[0].Value=iTruckStatusId;
			objParameterList[1].Value=iCompanyId;
			return RunProcedure("sp_TruckStatuses_Select",objParameterList, "TruckStatuses"); 
		}
  } 
}
