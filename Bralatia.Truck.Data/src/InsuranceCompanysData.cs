/*
 * Reads and writes the InsuranceCompanys table. The read methods build SQL text for the base
 * GetDataSet, and UpdateInsuranceCompanys writes a whole DataSet back through UpdateDataSet. The
 * Insert, Update, Delete and Select methods call named procedures through RunProcedure with OleDb
 * parameters. Text queries escape the company id with EscapeSql, while the procedure calls pass
 * values as parameters.
 */
namespace Bralatia.Truck.Data
{
	using System;
	using System.Data;
	using System.Data.OleDb;


	public class InsuranceCompanysData : Bralatia.Truck.Super.SuperData
	{

		public InsuranceCompanysData()
		{
		}


		public InsuranceCompanysData(string iConnectionString) : base(iConnectionString)
		{
		}


		/// <summary>
		/// Doubles single quotes so the value stays inside its literal: a value of 'x becomes ''x.
		/// A null input returns null.
		/// </summary>
		private static string EscapeSql(string iValue)
		{
			return iValue == null ? null : iValue.Replace("'", "''");
		}


		public DataSet GetInsuranceCompanys()
		{
			string strSql;


			// The condition is always true, so every row of every company is returned, ordered by
			// InsuranceCompanyName.
			strSql = "SELECT * FROM InsuranceCompanys WHERE '1'='1' ";
			strSql+= " ORDER BY InsuranceCompanyName ";

			string strTable = "InsuranceCompanys";
			return base.GetDataSet(strSql, strTable);
		}


		///<summary>
		///获得承保公司信息(完整字段)
		///</summary>
		public DataSet GetInsuranceCompanys(string iCompanyId)
		{
			string strSql;


			// Returns all columns for one company only.
			strSql = "SELECT * FROM InsuranceCompanys WHERE CompanyId ='"+EscapeSql(iCompanyId)+"'";
			strSql+= " ORDER BY InsuranceCompanyName ";

			string strTable = "InsuranceCompanys";
			return base.GetDataSet(strSql, strTable);
		}


		///<summary>
		///获得承保公司信息(精简字段)
		///</summary>
		public DataSet GetShortInsuranceCompanys(string iCompanyId)
		{
			string strSql;


			// Reads just the id, company and name columns, in the same order by name as the full
			// query.
			strSql = "SELECT InsuranceCompanyId, CompanyId, InsuranceCompanyName FROM InsuranceCompanys WHERE CompanyId ='"+EscapeSql(iCompanyId)+"'";
			strSql+= " ORDER BY InsuranceCompanyName ";

			string strTable = "InsuranceCompanys";
			return base.GetDataSet(strSql, strTable);
		}


		public string UpdateInsuranceCompanys(DataSet iDataSet)
		{
			string strSql;

			// The select covers the whole table. UpdateDataSet receives it with the table name,
			// and the string it returns is passed straight back.
			strSql = "SELECT * FROM InsuranceCompanys ";
			string strTable = "InsuranceCompanys";

			string strResult = base.UpdateDataSet(iDataSet, strSql, strTable);

			return strResult;
		}


		///<summary>
		///插入对象
		///</summary>
		public string Insert(string iInsuranceCompanyId, string iCompanyId, string iInsuranceCompanyName, string iRemark, string iOperator, DateTime iOperationTime)
		{
			// RunProcedure fills iRows through out, and only the string result leaves the method.
			int iRows = 0;

			// The six parameters are filled by index below, so their order here and the index
			// assignments must match. Index 5 is the only Date value.
			OleDbParameter[] param = new OleDbParameter[]{
														new OleDbParameter("InsuranceCompanyId", OleDbType.VarChar,16),
														new OleDbParameter("CompanyId", OleDbType.VarChar,4),
														new OleDbParameter("InsuranceCompanyName", OleDbType.VarChar,50),
														new OleDbParameter("Remark", OleDbType.VarChar,250),
														new OleDbParameter("Operator", OleDbType.VarChar,16),
														new OleDbParameter("OperationTime", OleDbType.Date)
														};

			param[0].Value = iInsuranceCompanyId;
			param[1].Value = iCompanyId;
			param[2].Value = iInsuranceCompanyName;
			param[3].Value = iRemark;
			param[4].Value = iOperator;
			param[5].Value = iOperationTime;

			// The procedure's string result is returned unchanged.
			return base.RunProcedure("sp_InsuranceCompanys_Insert",param,out iRows);
		}


		///<summary>
		///更新对象
		///</summary>
		public string Update(string iInsuranceCompanyId, string iCompanyId, string iInsuranceCompanyName, string iRemark, string iOperator, DateTime iOperationTime)
		{
			int iRows = 0;

			// Same parameters, in the same order, as Insert.
			OleDbParameter[] param = new OleDbParameter[]{
														new OleDbParameter("InsuranceCompanyId", OleDbType.VarChar,16),
														new OleDbParameter("CompanyId", OleDbType.VarChar,4),
														new OleDbParameter("InsuranceCompanyName", OleDbType.VarChar,50),
														new OleDbParameter("Remark", OleDbType.VarChar,250),
														new OleDbParameter("Operator", OleDbType.VarChar,16),
														new OleDbParameter("OperationTime", OleDbType.Date)
														};

			param[0].Value = iInsuranceCompanyId;
			param[1].Value = iCompanyId;
			param[2].Value = iInsuranceCompanyName;
			param[3].Value = iRemark;
			param[4].Value = iOperator;
			param[5].Value = iOperationTime;

			return base.RunProcedure("sp_InsuranceCompanys_Update",param,out iRows);
		}


		///<summary>
		///Delete 承保公司信息
		///</summary>
		public string Delete(string iInsuranceCompanyId, string iCompanyId)
		{
			int iRows = 0;

			// Delete and Select take only the two keys: the insurance company id and the company
			// id.
			OleDbParameter[] param = new OleDbParameter[]{
														new OleDbParameter("InsuranceCompanyId", OleDbType.VarChar,16),
														new OleDbParameter("CompanyId", OleDbType.VarChar,4)
														};

			param[0].Value = iInsuranceCompanyId;
			param[1].Value = iCompanyId;

			return base.RunProcedure("sp_InsuranceCompanys_Delete",param,out iRows);
		}


		///<summary>
		///Select 承保公司信息
		///</summary>
		public DataSet Select(string iInsuranceCompanyId, string iCompanyId)
		{
			OleDbParameter[] param = new OleDbParameter[]{
														new OleDbParameter("InsuranceCompanyId", OleDbType.VarChar,16),
														new OleDbParameter("CompanyId", OleDbType.VarChar,4)
														};

			param[0].Value = iInsuranceCompanyId;
			param[1].Value = iCompanyId;

			// Returns a DataSet whose table is named InsuranceCompanys, filled by the procedure.
			return base.RunProcedure("sp_InsuranceCompanys_Select",param,"InsuranceCompanys");
		}
	}
}
