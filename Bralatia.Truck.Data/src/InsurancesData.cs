/*
 * Reads and writes the Insurances table. The read methods build SQL text for the base GetDataSet,
 * and UpdateInsurances sends a whole DataSet back through UpdateDataSet. The Insert, Update,
 * Delete and Select methods call named procedures through RunProcedure, with the values in OleDb
 * parameters. Only the text queries run the company id through EscapeSql.
 */
namespace Bralatia.Truck.Data
{
	using System;
	using System.Data;
	using System.Data.OleDb;


	public class InsurancesData : Bralatia.Truck.Super.SuperData
	{

		public InsurancesData()
		{
		}


		public InsurancesData(string iConnectionString) : base(iConnectionString)
		{
		}


		/// <summary>
		/// Turns each ' into '' so the id stays within its quotes: X'1 becomes X''1. Null comes
		/// back as null.
		/// </summary>
		private static string EscapeSql(string iValue)
		{
			return iValue == null ? null : iValue.Replace("'", "''");
		}


		public DataSet GetInsurances()
		{
			string strSql;


			// The condition is always true, so the query returns rows of every company, sorted by
			// InsuranceName.
			strSql = "SELECT * FROM Insurances WHERE '1'='1' ";
			strSql+= " ORDER BY InsuranceName ";

			string strTable = "Insurances";
			return base.GetDataSet(strSql, strTable);
		}


		///<summary>
		///获得保险险种信息(完整字段)
		///</summary>
		public DataSet GetInsurances(string iCompanyId)
		{
			string strSql;


			// Returns the full column set, limited to one company.
			strSql = "SELECT * FROM Insurances WHERE CompanyId ='"+EscapeSql(iCompanyId)+"'";
			strSql+= " ORDER BY InsuranceName ";

			string strTable = "Insurances";
			return base.GetDataSet(strSql, strTable);
		}


		///<summary>
		///获得保险险种信息(精简字段)
		///</summary>
		public DataSet GetShortInsurances(string iCompanyId)
		{
			string strSql;


			// Returns just the id, company and name columns of the company's rows.
			strSql = "SELECT InsuranceId, CompanyId, InsuranceName FROM Insurances WHERE CompanyId ='"+EscapeSql(iCompanyId)+"'";
			strSql+= " ORDER BY InsuranceName ";

			string strTable = "Insurances";
			return base.GetDataSet(strSql, strTable);
		}


		public string UpdateInsurances(DataSet iDataSet)
		{
			string strSql;

			// The unfiltered select is passed with the table name to UpdateDataSet, whose string
			// result is returned.
			strSql = "SELECT * FROM Insurances ";
			string strTable = "Insurances";

			string strResult = base.UpdateDataSet(iDataSet, strSql, strTable);

			return strResult;
		}


		///<summary>
		///插入对象
		///</summary>
		public string Insert(string iInsuranceId, string iCompanyId, string iInsuranceName, string iRemark, string iOperator, DateTime iOperationTime)
		{
			// RunProcedure fills iRows through out. The caller receives only the string result.
			int iRows = 0;

			// Values are assigned by index below, so this order and those indices must agree.
			// Index 5, OperationTime, is the only Date parameter.
			OleDbParameter[] param = new OleDbParameter[]{
														new OleDbParameter("InsuranceId", OleDbType.VarChar,16),
														new OleDbParameter("CompanyId", OleDbType.VarChar,4),
														new OleDbParameter("InsuranceName", OleDbType.VarChar,50),
														new OleDbParameter("Remark", OleDbType.VarChar,250),
														new OleDbParameter("Operator", OleDbType.VarChar,16),
														new OleDbParameter("OperationTime", OleDbType.Date)
														};

			param[0].Value = iInsuranceId;
			param[1].Value = iCompanyId;
			param[2].Value = iInsuranceName;
			param[3].Value = iRemark;
			param[4].Value = iOperator;
			param[5].Value = iOperationTime;

			return base.RunProcedure("sp_Insurances_Insert",param,out iRows);
		}


		///<summary>
		///更新对象
		///</summary>
		public string Update(string iInsuranceId, string iCompanyId, string iInsuranceName, string iRemark, string iOperator, DateTime iOperationTime)
		{
			int iRows = 0;

			// Same six parameters, in the same order, as Insert. Only the procedure differs.
			OleDbParameter[] param = new OleDbParameter[]{
														new OleDbParameter("InsuranceId", OleDbType.VarChar,16),
														new OleDbParameter("CompanyId", OleDbType.VarChar,4),
														new OleDbParameter("InsuranceName", OleDbType.VarChar,50),
														new OleDbParameter("Remark", OleDbType.VarChar,250),
														new OleDbParameter("Operator", OleDbType.VarChar,16),
														new OleDbParameter("OperationTime", OleDbType.Date)
														};

			param[0].Value = iInsuranceId;
			param[1].Value = iCompanyId;
			param[2].Value = iInsuranceName;
			param[3].Value = iRemark;
			param[4].Value = iOperator;
			param[5].Value = iOperationTime;

			return base.RunProcedure("sp_Insurances_Update",param,out iRows);
		}


		///<summary>
		///Delete 保险险种信息
		///</summary>
		public string Delete(string iInsuranceId, string iCompanyId)
		{
			int iRows = 0;

			// Both Delete and Select identify a row by the insurance id together with the company
			// id.
			OleDbParameter[] param = new OleDbParameter[]{
														new OleDbParameter("InsuranceId", OleDbType.VarChar,16),
														new OleDbParameter("CompanyId", OleDbType.VarChar,4)
														};

			param[0].Value = iInsuranceId;
			param[1].Value = iCompanyId;

			return base.RunProcedure("sp_Insurances_Delete",param,out iRows);
		}


		///<summary>
		///Select 保险险种信息
		///</summary>
		public DataSet Select(string iInsuranceId, string iCompanyId)
		{
			OleDbParameter[] param = new OleDbParameter[]{
														new OleDbParameter("InsuranceId", OleDbType.VarChar,16),
														new OleDbParameter("CompanyId", OleDbType.VarChar,4)
														};

			param[0].Value = iInsuranceId;
			param[1].Value = iCompanyId;

			// The DataSet that comes back holds a table named Insurances.
			return base.RunProcedure("sp_Insurances_Select",param,"Insurances");
		}
	}
}
