/*
 * Reads and writes the GasStations table in two ways. The query methods build SQL text for the
 * base GetDataSet and UpdateDataSet. Insert, Update, Delete and Select instead call named
 * procedures through RunProcedure and pass the values as OleDb parameters, so those values are not
 * run through EscapeSql. The write calls return RunProcedure's string result. Select returns a
 * DataSet whose table is named GasStations.
 */
namespace Bralatia.Truck.Data
{
	using System;
	using System.Data;
	using System.Data.OleDb;


	public class GasStationsData : Bralatia.Truck.Super.SuperData
	{

		public GasStationsData()
		{
		}


		public GasStationsData(string iConnectionString) : base(iConnectionString)
		{
		}


		/// <summary>
		/// Doubles every single quote so the company id cannot end its quoted literal: A'B becomes
		/// A''B. A null input stays null.
		/// </summary>
		private static string EscapeSql(string iValue)
		{
			return iValue == null ? null : iValue.Replace("'", "''");
		}


		public DataSet GetGasStations()
		{
			string strSql;


			// The condition is always true, so stations of every company are returned, sorted by
			// name rather than by id.
			strSql = "SELECT * FROM GasStations WHERE '1'='1' ";
			strSql+= " ORDER BY GasStationName ";

			string strTable = "GasStations";
			return base.GetDataSet(strSql, strTable);
		}


		///<summary>
		///获得加油站点信息(完整字段)
		///</summary>
		public DataSet GetGasStations(string iCompanyId)
		{
			string strSql;


			// Reads all columns, but only for the one company, sorted by GasStationName.
			strSql = "SELECT * FROM GasStations WHERE CompanyId ='"+EscapeSql(iCompanyId)+"'";
			strSql+= " ORDER BY GasStationName ";

			string strTable = "GasStations";
			return base.GetDataSet(strSql, strTable);
		}


		///<summary>
		///获得加油站点信息(精简字段)
		///</summary>
		public DataSet GetShortGasStations(string iCompanyId)
		{
			string strSql;


			// Reads only the id, company and name columns. This is the same column set that
			// GasItemsData loads as its GasStations lookup.
			strSql = "SELECT GasStationId, CompanyId, GasStationName FROM GasStations WHERE CompanyId ='"+EscapeSql(iCompanyId)+"'";
			strSql+= " ORDER BY GasStationName ";

			string strTable = "GasStations";
			return base.GetDataSet(strSql, strTable);
		}


		public string UpdateGasStations(DataSet iDataSet)
		{
			string strSql;

			// The select names the whole table with no filter. UpdateDataSet gets it with the
			// table name, and its string result is returned.
			strSql = "SELECT * FROM GasStations ";
			string strTable = "GasStations";

			string strResult = base.UpdateDataSet(iDataSet, strSql, strTable);

			return strResult;
		}


		///<summary>
		///插入对象
		///</summary>
		public string Insert(string iGasStationId, string iCompanyId, string iGasStationName, string iGasStationLinkman, string iGasStationLinkmanPhone,
										string iGasStationLinkmanHandset, string iGasStationAddress, string iRemark, string iOperator, DateTime iOperationTime)
		{
			// RunProcedure fills iRows through out. The method passes back only RunProcedure's
			// string result.
			int iRows = 0;

			// The values below are set by index, so the order of this array and the index
			// assignments must stay in step. The sizes give the maximum length of each text value.
			OleDbParameter[] param = new OleDbParameter[]{
														new OleDbParameter("GasStationId", OleDbType.VarChar,16),
														new OleDbParameter("CompanyId", OleDbType.VarChar,4),
														new OleDbParameter("GasStationName", OleDbType.VarChar,50),
														new OleDbParameter("GasStationLinkman", OleDbType.VarChar,8),
														new OleDbParameter("GasStationLinkmanPhone", OleDbType.VarChar,20),
														new OleDbParameter("GasStationLinkmanHandset", OleDbType.VarChar,20),
														new OleDbParameter("GasStationAddress", OleDbType.VarChar,150),
														new OleDbParameter("Remark", OleDbType.VarChar,250),
														new OleDbParameter("Operator", OleDbType.VarChar,16),
														new OleDbParameter("OperationTime", OleDbType.Date)
														};

			param[0].Value = iGasStationId;
			param[1].Value = iCompanyId;
			param[2].Value = iGasStationName;
			param[3].Value = iGasStationLinkman;
			param[4].Value = iGasStationLinkmanPhone;
			param[5].Value = iGasStationLinkmanHandset;
			param[6].Value = iGasStationAddress;
			param[7].Value = iRemark;
			param[8].Value = iOperator;
			// Index 9 is the only Date parameter, and it takes the DateTime as it is.
			param[9].Value = iOperationTime;

			// The procedure receives all ten values, and its string result goes back to the
			// caller.
			return base.RunProcedure("sp_GasStations_Insert",param,out iRows);
		}


		///<summary>
		///更新对象
		///</summary>
		public string Update(string iGasStationId, string iCompanyId, string iGasStationName, string iGasStationLinkman, string iGasStationLinkmanPhone,
										string iGasStationLinkmanHandset, string iGasStationAddress, string iRemark, string iOperator, DateTime iOperationTime)
		{
			int iRows = 0;

			// Uses the same ten parameters in the same order as Insert. Only the procedure name
			// differs.
			OleDbParameter[] param = new OleDbParameter[]{
														new OleDbParameter("GasStationId", OleDbType.VarChar,16),
														new OleDbParameter("CompanyId", OleDbType.VarChar,4),
														new OleDbParameter("GasStationName", OleDbType.VarChar,50),
														new OleDbParameter("GasStationLinkman", OleDbType.VarChar,8),
														new OleDbParameter("GasStationLinkmanPhone", OleDbType.VarChar,20),
														new OleDbParameter("GasStationLinkmanHandset", OleDbType.VarChar,20),
														new OleDbParameter("GasStationAddress", OleDbType.VarChar,150),
														new OleDbParameter("Remark", OleDbType.VarChar,250),
														new OleDbParameter("Operator", OleDbType.VarChar,16),
														new OleDbParameter("OperationTime", OleDbType.Date)
														};

			param[0].Value = iGasStationId;
			param[1].Value = iCompanyId;
			param[2].Value = iGasStationName;
			param[3].Value = iGasStationLinkman;
			param[4].Value = iGasStationLinkmanPhone;
			param[5].Value = iGasStationLinkmanHandset;
			param[6].Value = iGasStationAddress;
			param[7].Value = iRemark;
			param[8].Value = iOperator;
			param[9].Value = iOperationTime;

			return base.RunProcedure("sp_GasStations_Update",param,out iRows);
		}


		///<summary>
		///Delete 加油站点信息
		///</summary>
		public string Delete(string iGasStationId, string iCompanyId)
		{
			int iRows = 0;

			// Delete identifies a station by its id together with its company id.
			OleDbParameter[] param = new OleDbParameter[]{
														new OleDbParameter("GasStationId", OleDbType.VarChar,16),
														new OleDbParameter("CompanyId", OleDbType.VarChar,4)
														};

			param[0].Value = iGasStationId;
			param[1].Value = iCompanyId;

			return base.RunProcedure("sp_GasStations_Delete",param,out iRows);
		}


		///<summary>
		///Select 加油站点信息
		///</summary>
		public DataSet Select(string iGasStationId, string iCompanyId)
		{
			// Select takes the same two keys as Delete.
			OleDbParameter[] param = new OleDbParameter[]{
														new OleDbParameter("GasStationId", OleDbType.VarChar,16),
														new OleDbParameter("CompanyId", OleDbType.VarChar,4)
														};

			param[0].Value = iGasStationId;
			param[1].Value = iCompanyId;

			// This RunProcedure overload takes a table name in place of an out row count and
			// returns a DataSet whose table is named GasStations.
			return base.RunProcedure("sp_GasStations_Select",param,"GasStations");
		}
	}
}
