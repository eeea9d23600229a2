/*
 * Reads and writes truck use type records on top of SuperData, either through SQL text built here
 * or through the sp_TruckUseTypes_* stored procedures. The list queries build a SELECT over
 * TruckUseTypes sorted by TruckUseTypeName. Before a company id is placed in that SELECT,
 * EscapeSql escapes it, and the text and table name then go to GetDataSet. UpdateTruckUseTypes
 * passes a whole dataset to UpdateDataSet. Insert, Update, Delete and Select each fill a fixed OLE
 * DB parameter array and call RunProcedure.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
    public class TruckUseTypesData : SuperData
    {
        /// <summary>
        /// Leaves connection setup to SuperData's parameterless constructor.
        /// </summary>
        public TruckUseTypesData()
        {
        }

        /// <summary>
        /// Passes the connection string to SuperData unchanged.
        /// </summary>
        public TruckUseTypesData(string iConnectionString)
            : base(iConnectionString)
        {
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a '...' literal: it's becomes it''s.
        /// Null comes back as null, and concatenating null gives an empty literal, so the query
        /// matches an empty CompanyId.
        /// </summary>
        private static string EscapeSql(string iValue)
        {
            return iValue == null ? iValue : iValue.Replace("'", "''");
        }

        /// <summary>
        /// Returns the use types of every company, sorted by name, in a table named TruckUseTypes.
        /// </summary>
        public DataSet GetTruckUseTypes()
        {
            string vTableNameStr = "TruckUseTypes";
            // '1'='1' is always true, so every row is returned while the query still has a WHERE
            // clause that later conditions could extend.
            string vSqlStr = "SELECT * FROM TruckUseTypes WHERE '1'='1' ";
            vSqlStr = vSqlStr + " ORDER BY TruckUseTypeName ";

            return GetDataSet(vSqlStr, vTableNameStr);
        }

        /// <summary>
        /// Limits the list to one company: an id of abc gives WHERE CompanyId ='abc' ORDER BY
        /// TruckUseTypeName.
        /// </summary>
        public DataSet GetTruckUseTypes(string iCompanyId)
        {
            string vTableNameStr = "TruckUseTypes";
            string vSqlStr = "SELECT * FROM TruckUseTypes WHERE CompanyId ='"+ EscapeSql(iCompanyId) +"'";
            vSqlStr = vSqlStr + " ORDER BY TruckUseTypeName ";

            return GetDataSet(vSqlStr, vTableNameStr);
        }

        /// <summary>
        /// Returns only the id, company and name columns for one company instead of every column
        /// that SELECT * would give; TruckUsesData loads the same three columns as a lookup table.
        /// </summary>
        public DataSet GetShortTruckUseTypes(string iCompanyId)
        {
            string vTableNameStr = "TruckUseTypes";
            string vSqlStr = "SELECT TruckUseTypeId, CompanyId, TruckUseTypeName FROM TruckUseTypes WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
            vSqlStr = vSqlStr + " ORDER BY TruckUseTypeName ";

            return GetDataSet(vSqlStr, vTableNameStr);
        }

        /// <summary>
        /// Passes the dataset to UpdateDataSet with an unfiltered SELECT over TruckUseTypes and the
        /// table name, and returns that call's string result.
        /// </summary>
        public string UpdateTruckUseTypes(DataSet iDataSet)
        {
            string vTableNameStr = "TruckUseTypes";
            string vSqlStr = "SELECT * FROM TruckUseTypes ";
            return UpdateDataSet(iDataSet, vSqlStr, vTableNameStr);
        }
        /// <summary>
        /// Sends the six values to sp_TruckUseTypes_Insert and returns RunProcedure's string
        /// result; no value is checked here first.
        /// </summary>
        public string Insert(
			string iTruckUseTypeId, string iCompanyId, string iTruckUseTypeName, string iRemark, 
			string iOperator, DateTime iOperationTime)
        {
			int cParaCounts = 0;
			// OLE DB binds parameters by position, so this order must match the procedure's
			// parameter list; the sizes are the declared VarChar lengths, such as 250 for Remark.
			OleDbParameter[] cParameters = {
											new OleDbParameter("TruckUseTypeId", OleDbType.VarChar, 16),
											new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
											new OleDbParameter("TruckUseTypeName", OleDbType.VarChar, 50),
											new OleDbParameter("Remark", OleDbType.VarChar, 250),
											new OleDbParameter("Operator", OleDbType.VarChar, 16),
											new OleDbParameter("OperationTime", OleDbType.Date)
										   };
			cParameters[0].Value = iTruckUseTypeId;
			cParameters[1].Value = iCompanyId;
			cParameters[2].Value = iTruckUseTypeName;
			cParameters[3].Value = iRemark;
			cParameters[4].Value = iOperator;
			cParameters[5].Value = iOperationTime;
			string vReturnValue = RunProcedure("sp_TruckUseTypes_Insert", cParameters, out cParaCounts);
			return vReturnValue;
		}

		/// <summary>
		/// Mirrors Insert field for field and differs only in calling sp_TruckUseTypes_Update, so
		/// the two parameter arrays must be changed together.
		/// </summary>
		public string Update(
			string iTruckUseTypeId, string iCompanyId, string iTruckUseTypeName, string iRemark, 
			string iOperator, DateTime iOperationTime)
		{
			int cParaCounts = 0;
			OleDbParameter[] cParameters = {
											new OleDbParameter("TruckUseTypeId", OleDbType.VarChar, 16),
											new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
											new OleDbParameter("TruckUseTypeName", OleDbType.VarChar, 50),
											new OleDbParameter("Remark", OleDbType.VarChar, 250),
											new OleDbParameter("Operator", OleDbType.VarChar, 16),
											new OleDbParameter("OperationTime", OleDbType.Date)
										   };
			cParameters[0].Value = iTruckUseTypeId;
			cParameters[1].Value = iCompanyId;
			cParameters[2].Value = iTruckUseTypeName;
			cParameters[3].Value = iRemark;
			cParameters[4].Value = iOperator;
			cParameters[5].Value = iOperationTime;
			string vReturnValue = RunProcedure("sp_TruckUseTypes_Update", cParameters, out cParaCounts);
			return vReturnValue;
		}

		/// <summary>
		/// Passes only the two key values, use type id and company id, to sp_TruckUseTypes_Delete.
		/// </summary>
		public string Delete(string iTruckUseTypeId, string iCompanyId)
		{
			int cParaCounts = 0;
			OleDbParameter[] cParameters = {
											new OleDbParameter("TruckUseTypeId", OleDbType.VarChar, 16),
											new OleDbParameter("CompanyId", OleDbType.VarChar, 4)
										   };
			cParameters[0].Value = iTruckUseTypeId;
			cParameters[1].Value = iCompanyId;
			string vReturnValue = RunProcedure("sp_TruckUseTypes_Delete", cParameters, out cParaCounts);
			return vReturnValue;
		}

		/// <summary>
		/// Uses the RunProcedure overload that takes a table name and returns a DataSet, with the
		/// result table named TruckUseTypes.
		/// </summary>
		public DataSet Select(string iTruckUseTypeId, string iCompanyId)
		{
			OleDbParameter[] cParameters = {
											new OleDbParameter("TruckUseTypeId", OleDbType.VarChar, 16),
											new OleDbParameter("CompanyId", OleDbType.VarChar, 4)
										   };
			cParameters[0].Value = iTruckUseTypeId;
			cParameters[1].Value = iCompanyId;
			DataSet vDataSet = RunProcedure("sp_TruckUseTypes_Select", cParameters, "TruckUseTypes");
			return vDataSet;
		}
    }
}
