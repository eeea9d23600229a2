/*
 * Reads and writes the Nations table. Text queries for the base GetDataSet return either every row
 * or one company's rows, in full or with three columns. UpdateNations writes a DataSet back
 * through UpdateDataSet. The remaining methods call named procedures through RunProcedure, passing
 * values as OleDb parameters instead of quoted text.
 */
namespace Bralatia.Truck.Data
{
	using System;
	using System.Data;
	using System.Data.OleDb;


	public class NationsData : Bralatia.Truck.Super.SuperData
	{

		public NationsData()
		{
		}


		public NationsData(string iConnectionString) : base(iConnectionString)
		{
		}


		/// <summary>
		/// Doubles single quotes so the value cannot close its literal: a'b becomes a''b. A null
		/// input gives null.
		/// </summary>
		private static string EscapeSql(string iValue)
		{
			return iValue == null ? null : iValue.Replace("'", "''");
		}


		public DataSet GetNations()
		{
			string strSql;


			// The condition is always true, so all companies' rows are returned, sorted by
			// NationName.
			strSql = "SELECT * FROM Nations WHERE '1'='1' ";
			strSql+= " ORDER BY NationName ";

			string strTable = "Nations";
			return base.GetDataSet(strSql, strTable);
		}


		///<summary>
		///获得民族信息(完整字段)
		///</summary>
		public DataSet GetNations(string iCompanyId)
		{
			string strSql;


			// Limits the full-column query to one company.
			strSql = "SELECT * FROM Nations WHERE CompanyId ='"+EscapeSql(iCompanyId)+"'";
			strSql+= " ORDER BY NationName ";

			string strTable = "Nations";
			return base.GetDataSet(strSql, strTable);
		}


		///<summary>
		///获得民族信息(精简字段)
		///</summary>
		public DataSet GetShortNations(string iCompanyId)
		{
			string strSql;


			// Reads just three columns for one company, sorted by name.
			strSql = "SELECT NationId, CompanyId, NationName FROM Nations WHERE CompanyId ='"+EscapeSql(iCompanyId)+"'";
			strSql+= " ORDER BY NationName ";

			string strTable = "Nations";
			return base.GetDataSet(strSql, strTable);
		}


		public string UpdateNations(DataSet iDataSet)
		{
			string strSql;

			// The unfiltered select goes to UpdateDataSet with the table name, and its string
			// result is returned.
			strSql = "SELECT * FROM Nations ";
			string strTable = "Nations";

			string strResult = base.UpdateDataSet(iDataSet, strSql, strTable);

			return strResult;
		}


		///<summary>
		///插入对象
		///</summary>
		public string Insert(string iNationId, string iCompanyId, string iNationName, string iRemark, string iOperator, DateTime iOperationTime)
		{
			int iRows = 0;

			// The values are set by index below, so this order and those indices must stay
			// aligned. Index 5 is the only Date parameter.
			OleDbParameter[] param = new OleDbParameter[]{
														new OleDbParameter("NationId", OleDbType.VarChar,16),
														new OleDbParameter("CompanyId", OleDbType.VarChar,4),
														new OleDbParameter("NationName", OleDbType.VarChar,50),
														new OleDbParameter("Remark", OleDbType.VarChar,250),
														new OleDbParameter("Operator", OleDbType.VarChar,16),
														new OleDbParameter("OperationTime", OleDbType.Date)
														};

			param[0].Value = iNationId;
			param[1].Value = iCompanyId;
			param[2].Value = iNationName;
			param[3].Value = iRemark;
			param[4].Value = iOperator;
			param[5].Value = iOperationTime;

			// The out row count is filled by RunProcedure, but only the string result is returned.
			return base.RunProcedure("sp_Nations_Insert",param,out iRows);
		}


		///<summary>
		///更新对象
		///</summary>
		public string Update(string iNationId, string iCompanyId, string iNationName, string iRemark, string iOperator, DateTime iOperationTime)
		{
			int iRows = 0;

			// Same parameters, in the same order, as Insert.
			OleDbParameter[] param = new OleDbParameter[]{
														new OleDbParameter("NationId", OleDbType.VarChar,16),
														new OleDbParameter("CompanyId", OleDbType.VarChar,4),
														new OleDbParameter("NationName", OleDbType.VarChar,50),
														new OleDbParameter("Remark", OleDbType.VarChar,250),
														new OleDbParameter("Operator", OleDbType.VarChar,16),
														new OleDbParameter("OperationTime", OleDbType.Date)
														};

			param[0].Value = iNationId;
			param[1].Value = iCompanyId;
			param[2].Value = iNationName;
			param[3].Value = iRemark;
			param[4].Value = iOperator;
			param[5].Value = iOperationTime;

			return base.RunProcedure("sp_Nations_Update",param,out iRows);
		}


		///<summary>
		///Delete 民族信息
		///</summary>
		public string Delete(string iNationId, string iCompanyId)
		{
			int iRows = 0;

			// Delete and Select take only the nation id and the company id.
			OleDbParameter[] param = new OleDbParameter[]{
														new OleDbParameter("NationId", OleDbType.VarChar,16),
														new OleDbParameter("CompanyId", OleDbType.VarChar,4)
														};

			param[0].Value = iNationId;
			param[1].Value = iCompanyId;

			return base.RunProcedure("sp_Nations_Delete",param,out iRows);
		}


		///<summary>
		///Select 民族信息
		///</summary>
		public DataSet Select(string iNationId, string iCompanyId)
		{
			OleDbParameter[] param = new OleDbParameter[]{
														new OleDbParameter("NationId", OleDbType.VarChar,16),
														new OleDbParameter("CompanyId", OleDbType.VarChar,4)
														};

			param[0].Value = iNationId;
			param[1].Value = iCompanyId;

			// Returns the procedure's rows in a DataSet table named Nations.
			return base.RunProcedure("sp_Nations_Select",param,"Nations");
		}
	}
}
