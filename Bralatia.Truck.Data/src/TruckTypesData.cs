/*
 * Reads and writes truck type records on top of SuperData, either through SQL text built here or
 * through the sp_TruckTypes_* stored procedures. The list queries build a SELECT over TruckTypes
 * sorted by TruckTypeName. Before a company id is placed in that SELECT, EscapeSql escapes it, and
 * the text and table name then go to GetDataSet. UpdateTruckTypes passes a whole dataset to
 * UpdateDataSet. Insert, Update, Delete and Select each fill a fixed OLE DB parameter array and
 * call RunProcedure.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
    public class TruckTypesData : SuperData
    {
        /// <summary>
        /// Leaves connection setup to SuperData's parameterless constructor.
        /// </summary>
        public TruckTypesData()
        {
        }

        /// <summary>
        /// Passes the connection string to SuperData unchanged.
        /// </summary>
        public TruckTypesData(string iConnectionString)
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
        /// Returns the truck types of every company, sorted by name, in a table named TruckTypes.
        /// </summary>
        public DataSet GetTruckTypes()
        {
            string vTableNameStr = "TruckTypes";
            // '1'='1' is always true, so every row is returned while the query still has a WHERE
            // clause that later conditions could extend.
            string vSqlStr = "SELECT * FROM TruckTypes WHERE '1'='1' ";
            vSqlStr = vSqlStr + " ORDER BY TruckTypeName ";

            return GetDataSet(vSqlStr, vTableNameStr);
        }

        /// <summary>
        /// Limits the list to one company: an id of abc gives WHERE CompanyId ='abc' ORDER BY
        /// TruckTypeName.
        /// </summary>
        public DataSet GetTruckTypes(string iCompanyId)
        {
            string vTableNameStr = "TruckTypes";
            string vSqlStr = "SELECT * FROM TruckTypes WHERE CompanyId ='"+ EscapeSql(iCompanyId) +"'";
            vSqlStr = vSqlStr + " ORDER BY TruckTypeName ";

            return GetDataSet(vSqlStr, vTableNameStr);
        }

        /// <summary>
        /// Returns only the id, company and name columns for one company instead of every column
        /// that SELECT * would give.
        /// </summary>
        public DataSet GetShortTruckTypes(string iCompanyId)
        {
            string vTableNameStr = "TruckTypes";
            string vSqlStr = "SELECT TruckTypeId, CompanyId, TruckTypeName FROM TruckTypes WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
            vSqlStr = vSqlStr + " ORDER BY TruckTypeName ";

            return GetDataSet(vSqlStr, vTableNameStr);
        }

        /// <summary>
        /// Passes the dataset to UpdateDataSet with an unfiltered SELECT over TruckTypes and the
        /// table name, and returns that call's string result.
        /// </summary>
        public string UpdateTruckTypes(DataSet iDataSet)
        {
            string vTableNameStr = "TruckTypes";
            string vSqlStr = "SELECT * FROM TruckTypes ";
            return UpdateDataSet(iDataSet, vSqlStr, vTableNameStr);
        }
        /// <summary>
        /// Sends the six values to sp_TruckTypes_Insert and returns RunProcedure's string result;
        /// no value is checked here first.
        /// </summary>
        public string Insert(
			string iTruckTypeId, string iCompanyId, string iTruckTypeName, string iRemark, 
			string iOperator, DateTime iOperationTime)
        {
			int cParaCounts = 0;
			// OLE DB binds parameters by position, so this order must match the procedure's
			// parameter list; the sizes are the declared VarChar lengths, such as 50 for
			// TruckTypeName.
			OleDbParameter[] cParameters = {
											new OleDbParameter("TruckTypeId", OleDbType.VarChar, 16),
											new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
											new OleDbParameter("TruckTypeName", OleDbType.VarChar, 50),
											new OleDbParameter("Remark", OleDbType.VarChar, 250),
											new OleDbParameter("Operator", OleDbType.VarChar, 16),
											new OleDbParameter("OperationTime", OleDbType.Date)
										   };
			cParameters[0].Value = iTruckTypeId;
			cParameters[1].Value = iCompanyId;
			cParameters[2].Value = iTruckTypeName;
			cParameters[3].Value = iRemark;
			cParameters[4].Value = iOperator;
			cParameters[5].Value = iOperationTime;
			string vReturnValue = RunProcedure("sp_TruckTypes_Insert", cParameters, out cParaCounts);
			return vReturnValue;
		}

		/// <summary>
		/// Mirrors Insert field for field and differs only in calling sp_TruckTypes_Update, so the
		/// two parameter arrays must be changed together.
		/// </summary>
		public string Update(
			string iTruckTypeId, string iCompanyId, string iTruckTypeName, string iRemark, 
			string iOperator, DateTime iOperationTime)
		{
			int cParaCounts = 0;
			OleDbParameter[] cParameters = {
											new OleDbParameter("TruckTypeId", OleDbType.VarChar, 16),
											new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
											new OleDbParameter("TruckTypeName", OleDbType.VarChar, 50),
											new OleDbParameter("Remark", OleDbType.VarChar, 250),
											new OleDbParameter("Operator", OleDbType.VarChar, 16),
											new OleDbParameter("OperationTime", OleDbType.Date)
										   };
			cParameters[0].Value = iTruckTypeId;
			cParameters[1].Value = iCompanyId;
			cParameters[2].Value = iTruckTypeName;
			cParameters[3].Value = iRemark;
			cParameters[4].Value = iOperator;
			cParameters[5].Value = iOperationTime;
			string vReturnValue = RunProcedure("sp_TruckTypes_Update", cParameters, out cParaCounts);
			return vReturnValue;
		}

		/// <summary>
		/// Passes only the two key values, type id and company id, to sp_TruckTypes_Delete.
		/// </summary>
		public string Delete(string iTruckTypeId, string iCompanyId)
		{
			int cParaCounts = 0;
			OleDbParameter[] cParameters = {
											new OleDbParameter("TruckTypeId", OleDbType.VarChar, 16),
											new OleDbParameter("CompanyId", OleDbType.VarChar, 4)
										   };
			cParameters[0].Value = iTruckTypeId;
			cParameters[1].Value = iCompanyId;
			string vReturnValue = RunProcedure("sp_TruckTypes_Delete", cParameters, out cParaCounts);
			return vReturnValue;
		}

		/// <summary>
		/// Uses the RunProcedure overload that takes a table name and returns a DataSet, with the
		/// result table named TruckTypes.
		/// </summary>
		public DataSet Select(string iTruckTypeId, string iCompanyId)
		{
			OleDbParameter[] cParameters = {
											new OleDbParameter("TruckTypeId", OleDbType.VarChar, 16),
											new OleDbParameter("CompanyId", OleDbType.VarChar, 4)
										   };
			cParameters[0].Value = iTruckTypeId;
			cParameters[1].Value = iCompanyId;
			DataSet vDataSet = RunProcedure("sp_TruckTypes_Select", cParameters, "TruckTypes");
			return vDataSet;
		}
    }
}
