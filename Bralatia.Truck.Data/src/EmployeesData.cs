/*
 * Loads employee records and one company's lookup tables (positions, departments, roles, places,
 * schools, diplomas, technical titles, subjects, nations, areas) into one DataSet, searches
 * employees by filters, and saves employee edits, background images and passwords through the base
 * SuperData helpers. Most readers build a SELECT string and call GetDataSet first without and then
 * with the growing DataSet, so each later table is added to the same set under its own table name.
 * Text values go into the SQL only after SqlText doubles their quotes, table names after SqlName
 * brackets them, and the captain flag after SqlNumber turns it into a number or NULL. The
 * background and password changes instead call stored procedures with OleDb parameters.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
	/// <summary>
	/// EmployeesData 。
	/// </summary>
	public class EmployeesData : SuperData
	{
		/// <summary>
		/// Relies on the SuperData parameterless constructor for connection settings; nothing is
		/// set here.
		/// </summary>
		public EmployeesData()
		{

		}
	
		/// <summary>
		/// Hands the connection string to SuperData, whose query and procedure helpers every method
		/// in this class calls.
		/// </summary>
		public EmployeesData(string iConnectionString):base(iConnectionString)
		{
			
		}
		/// <summary>
		/// 获取表中所有数据
		/// </summary>
		/// <returns></returns>
		public DataSet GetEmployees()
		{
			// Reads the whole Employees table plus fourteen lookup tables for all companies,
			// chaining each load into the same DataSet. A null from any load ends the chain at
			// once and null is returned, so a non-null result means every one of the fifteen loads
			// returned non-null, in the order written here.
			string vSelectSQL;
			string vTableName;
			DataSet vDataSet;
			// [Employees表]
			vSelectSQL = "SELECT * FROM Employees WHERE '1'='1' ";
			// The always-true '1'='1' gives the statement the same WHERE shape as the
			// company-filtered overloads; the ORDER BY returns rows ascending by EmployeeId.
			vSelectSQL += " ORDER BY EmployeeId ";
			vTableName = "Employees";
			// The two-argument GetDataSet starts a new DataSet; every later call passes vDataSet
			// back in so its table is added to that set rather than to a fresh one.
			vDataSet = GetDataSet(vSelectSQL,vTableName);
			if (vDataSet==null)
				return vDataSet;

			// [Positions表]
			vSelectSQL = "SELECT PositionId, CompanyId, PositionName, PositionParentId " + 
				" FROM Positions WHERE '1'='1' ";
			vSelectSQL += " ORDER BY PositionId ";
			vTableName = "Positions";
			// From here on the returned set replaces vDataSet, and the null check before the next
			// load keeps a failed result from being passed into the following call.
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Departments表]
			vSelectSQL = "SELECT DepartmentId, CompanyId, DepartmentName, DepartmentParentId" +
				" FROM Departments WHERE '1'='1' ";
			vSelectSQL += " ORDER BY DepartmentId ";
			vTableName = "Departments";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Roles表]
			vSelectSQL = "SELECT RoleId, CompanyId, RoleName" +
				" FROM Roles WHERE '1'='1' ";
			vSelectSQL += " ORDER BY RoleId ";
			vTableName = "Roles";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Countrys表]
			vSelectSQL = "SELECT CountryId, CompanyId, CountryName" +
				" FROM Countrys WHERE '1'='1' ";
			// Countries are sorted by name rather than id, and provinces and cities below are
			// sorted by their parent's name first, so each list comes back grouped under its
			// parent in the parent list's alphabetical order; provinces and cities carry the
			// parent's name column, not its id.
			vSelectSQL += " ORDER BY CountryName ";
			vTableName = "Countrys";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Provinces表]
			vSelectSQL = "SELECT ProvinceId, CompanyId, ProvinceName, CountryName" +
				" FROM Provinces WHERE '1'='1' ";
			vSelectSQL += " ORDER BY CountryName, ProvinceName ";
			vTableName = "Provinces";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Citys表]
			vSelectSQL = "SELECT CityId, CompanyId, CityName, ProvinceName" +
				" FROM Citys WHERE '1'='1' ";
			vSelectSQL += " ORDER BY ProvinceName, CityName ";
			vTableName = "Citys";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Schools表]
			vSelectSQL = "SELECT SchoolId, CompanyId, SchoolName" +
				" FROM Schools WHERE '1'='1' ";
			vSelectSQL += " ORDER BY SchoolName";
			vTableName = "Schools";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Diplomas表]
			vSelectSQL = "SELECT DiplomaId, CompanyId, DiplomaName, DiplomaGrade" +
				" FROM Diplomas WHERE '1'='1' ";
			// Diplomas come back in DiplomaGrade order rather than by name.
			vSelectSQL += " ORDER BY DiplomaGrade";
			vTableName = "Diplomas";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [TechnicalTypes表]
			vSelectSQL = "SELECT TechnicalTypeId, CompanyId, TechnicalTypeName" +
				" FROM TechnicalTypes WHERE '1'='1' ";
			vSelectSQL += " ORDER BY TechnicalTypeName";
			vTableName = "TechnicalTypes";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Technicals表]
			vSelectSQL = "SELECT TechnicalId, CompanyId, TechnicalName, TechnicalTypeName" +
				" FROM Technicals WHERE '1'='1' ";
			// Technicals, and Subjects further down, are sorted only by their type name, so rows
			// within one type have no fixed order.
			vSelectSQL += " ORDER BY TechnicalTypeName";
			vTableName = "Technicals";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Subjects表]
			vSelectSQL = "SELECT SubjectId, CompanyId, SubjectName, SubjectTypeName" +
				" FROM Subjects WHERE '1'='1' ";
			vSelectSQL += " ORDER BY SubjectTypeName";
			vTableName = "Subjects";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [SubjectTypes表]
			vSelectSQL = "SELECT SubjectTypeId, CompanyId, SubjectTypeName" +
				" FROM SubjectTypes WHERE '1'='1' ";
			vSelectSQL += " ORDER BY SubjectTypeName";
			vTableName = "SubjectTypes";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Nations表]
			vSelectSQL = "SELECT NationId, CompanyId, NationName" +
				" FROM Nations WHERE '1'='1' ";
			vSelectSQL += " ORDER BY NationName";
			vTableName = "Nations";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Areas表]
			vSelectSQL = "SELECT AreaId, CompanyId, AreaName, AreaParentId " +
				" FROM Areas WHERE '1'='1' ";
			vSelectSQL += " ORDER BY AreaId ";
			vTableName = "Areas";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			// Areas is the last load, so its result is returned directly, null included, without a
			// check.
			return vDataSet;
		}

		public DataSet GetEmployees(string iCompanyId)
		{
			// Same fifteen loads as the parameterless overload, but every query keeps only rows
			// whose CompanyId equals iCompanyId. For example "A'B" is written as CompanyId ='A''B'
			// by SqlText; a null id becomes empty text in the concatenation, so the filter reads
			// CompanyId =''.
			string vSelectSQL;
			string vTableName;
			DataSet vDataSet;
			// [Employees表]
			vSelectSQL = "SELECT * FROM Employees WHERE CompanyId ='" + 
				SqlText(iCompanyId) + "'";
			// Employees is read with SELECT *, while each lookup query names its columns, so the
			// lookup tables' shape is fixed by these column lists.
			vSelectSQL += " ORDER BY EmployeeId ";
			vTableName = "Employees";
			vDataSet = GetDataSet(vSelectSQL,vTableName);
			if (vDataSet==null)
				return vDataSet;

			// [Positions表]
			vSelectSQL = "SELECT PositionId, CompanyId, PositionName, PositionParentId" + 
				" FROM Positions WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY PositionId ";
			vTableName = "Positions";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Departments表]
			vSelectSQL = "SELECT DepartmentId, CompanyId, DepartmentName, DepartmentParentId" +
				" FROM Departments WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY DepartmentId ";
			vTableName = "Departments";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Roles表]
			vSelectSQL = "SELECT RoleId, CompanyId, RoleName" +
				" FROM Roles WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY RoleId ";
			vTableName = "Roles";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Countrys表]
			vSelectSQL = "SELECT CountryId, CompanyId, CountryName" +
				" FROM Countrys WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY CountryName ";
			vTableName = "Countrys";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Provinces表]
			vSelectSQL = "SELECT ProvinceId, CompanyId, ProvinceName, CountryName" +
				" FROM Provinces WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY CountryName, ProvinceName ";
			vTableName = "Provinces";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Citys表]
			vSelectSQL = "SELECT CityId, CompanyId, CityName, ProvinceName" +
				" FROM Citys WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY ProvinceName, CityName ";
			vTableName = "Citys";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Schools表]
			vSelectSQL = "SELECT SchoolId, CompanyId, SchoolName" +
				" FROM Schools WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY SchoolName";
			vTableName = "Schools";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Diplomas表]
			vSelectSQL = "SELECT DiplomaId, CompanyId, DiplomaName, DiplomaGrade" +
				" FROM Diplomas WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY DiplomaGrade";
			vTableName = "Diplomas";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [TechnicalTypes表]
			vSelectSQL = "SELECT TechnicalTypeId, CompanyId, TechnicalTypeName" +
				" FROM TechnicalTypes WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY TechnicalTypeName";
			vTableName = "TechnicalTypes";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Technicals表]
			vSelectSQL = "SELECT TechnicalId, CompanyId, TechnicalName, TechnicalTypeName" +
				" FROM Technicals WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY TechnicalTypeName";
			vTableName = "Technicals";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Subjects表]
			vSelectSQL = "SELECT SubjectId, CompanyId, SubjectName, SubjectTypeName" +
				" FROM Subjects WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY SubjectTypeName";
			vTableName = "Subjects";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [SubjectTypes表]
			vSelectSQL = "SELECT SubjectTypeId, CompanyId, SubjectTypeName" +
				" FROM SubjectTypes WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY SubjectTypeName";
			vTableName = "SubjectTypes";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Nations表]
			vSelectSQL = "SELECT NationId, CompanyId, NationName" +
				" FROM Nations WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY NationName";
			vTableName = "Nations";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Areas表]
			vSelectSQL = "SELECT AreaId, CompanyId, AreaName, AreaParentId " +
				" FROM Areas WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY AreaId ";
			vTableName = "Areas";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			return vDataSet;
		}

		/// <summary>
		/// GetNewEmployees
		/// </summary>
		/// <returns></returns>
		public DataSet GetNewEmployees(string iCompanyId)
		{
			// Returns one company's lookup tables together with an Employees table that holds no
			// rows. The '1'='0' condition is always false, so the Employees query matches nothing
			// whatever iCompanyId is; only the lookup queries use the company filter.
			string vSelectSQL;
			string vTableName;
			DataSet vDataSet;
			// [Employees表]
			vSelectSQL = "SELECT * FROM Employees WHERE '1'='0' ";
			vSelectSQL += " ORDER BY EmployeeId ";
			vTableName = "Employees";
			vDataSet = GetDataSet(vSelectSQL,vTableName);
			if (vDataSet==null)
				return vDataSet;

			// [Positions表]
			vSelectSQL = "SELECT PositionId, CompanyId, PositionName, PositionParentId" + 
				" FROM Positions WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY PositionId ";
			vTableName = "Positions";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Departments表]
			vSelectSQL = "SELECT DepartmentId, CompanyId, DepartmentName, DepartmentParentId" +
				" FROM Departments WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY DepartmentId ";
			vTableName = "Departments";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Roles表]
			vSelectSQL = "SELECT RoleId, CompanyId, RoleName" +
				" FROM Roles WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY RoleId ";
			vTableName = "Roles";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Countrys表]
			vSelectSQL = "SELECT CountryId, CompanyId, CountryName" +
				" FROM Countrys WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY CountryName ";
			vTableName = "Countrys";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Provinces表]
			vSelectSQL = "SELECT ProvinceId, CompanyId, ProvinceName, CountryName" +
				" FROM Provinces WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY CountryName, ProvinceName ";
			vTableName = "Provinces";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Citys表]
			vSelectSQL = "SELECT CityId, CompanyId, CityName, ProvinceName" +
				" FROM Citys WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY ProvinceName, CityName ";
			vTableName = "Citys";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Schools表]
			vSelectSQL = "SELECT SchoolId, CompanyId, SchoolName" +
				" FROM Schools WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY SchoolName";
			vTableName = "Schools";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Diplomas表]
			vSelectSQL = "SELECT DiplomaId, CompanyId, DiplomaName, DiplomaGrade" +
				" FROM Diplomas WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY DiplomaGrade";
			vTableName = "Diplomas";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [TechnicalTypes表]
			vSelectSQL = "SELECT TechnicalTypeId, CompanyId, TechnicalTypeName" +
				" FROM TechnicalTypes WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY TechnicalTypeName";
			vTableName = "TechnicalTypes";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Technicals表]
			vSelectSQL = "SELECT TechnicalId, CompanyId, TechnicalName, TechnicalTypeName" +
				" FROM Technicals WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY TechnicalTypeName";
			vTableName = "Technicals";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Subjects表]
			vSelectSQL = "SELECT SubjectId, CompanyId, SubjectName, SubjectTypeName" +
				" FROM Subjects WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY SubjectTypeName";
			vTableName = "Subjects";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [SubjectTypes表]
			vSelectSQL = "SELECT SubjectTypeId, CompanyId, SubjectTypeName" +
				" FROM SubjectTypes WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY SubjectTypeName";
			vTableName = "SubjectTypes";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Nations表]
			vSelectSQL = "SELECT NationId, CompanyId, NationName" +
				" FROM Nations WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY NationName";
			vTableName = "Nations";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Areas表]
			vSelectSQL = "SELECT AreaId, CompanyId, AreaName, AreaParentId " +
				" FROM Areas WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY AreaId ";
			vTableName = "Areas";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			return vDataSet;
		}

		/// <summary>
		/// 获取表中所有数据
		/// </summary>
		/// <returns></returns>
		public DataSet GetShortEmployees(string iCompanyId)
		{
			// Loads just EmployeeId, CompanyId and EmployeeName for one company, ordered by id,
			// with no lookup tables; the single load's result is returned as is, null included.
			string vSelectSQL;
			string vTableName;
			DataSet vDataSet;
			// [Employees表]
			vSelectSQL = "SELECT EmployeeId, CompanyId, EmployeeName FROM Employees WHERE CompanyId ='" + 
				SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY EmployeeId ";
			vTableName = "Employees";
			vDataSet = GetDataSet(vSelectSQL,vTableName);
			return vDataSet;
		}

	
		/// <summary>
		/// GetEmployeesInitial
		/// </summary>
		/// <returns></returns>
		public DataSet GetEmployeesInitial(string iEmployeeId, string iCompanyId)
		{
			// Reads one employee's row from the view_Employees_Companys view, matched on both
			// CompanyId and EmployeeId; the DataSet table takes the view's name, so callers find
			// it under that name rather than "Employees".
			string vSelectSQL;
			string vTableName;
			// [Employees表]
			vSelectSQL = "SELECT * FROM view_Employees_Companys WHERE CompanyId ='" + 
				SqlText(iCompanyId) + "'";
			vSelectSQL += " AND EmployeeId ='" + SqlText(iEmployeeId) + "'";
			vTableName = "view_Employees_Companys";
			return GetDataSet(vSelectSQL,vTableName);
		}

		/// <summary>
		/// 更新数据
		/// </summary>
		/// <param name="iDataSet"></param>
		/// <returns></returns>
		public string UpdateEmployees(DataSet iDataSet)
		{
			// Passes the caller's DataSet, the full-table SELECT and the table name "Employees" to
			// the base UpdateDataSet and returns the string it produces.
			string vSelectSQL;
			string vTableName;
			vSelectSQL = "SELECT * FROM Employees ";
			vTableName = "Employees";
			return UpdateDataSet(iDataSet, vSelectSQL, vTableName);
		}

		/// <summary>
		/// UpdateEmployeeBackGroundImage
		/// </summary>
		/// <returns></returns>
		public string UpdateEmployeeBackGroundImage(
			string iEmployeeId, string iCompanyId, string iEmployeeBackground)
		{
			// iSucceed only receives the procedure's out value and is not read afterwards; the
			// method returns the string that RunProcedure gives back.
			int iSucceed = 0;
			// OLE DB binds procedure parameters by position rather than by name, so this order
			// (employee id, company id, background) has to follow the procedure's own parameter
			// order. The declared sizes are 16 characters for the employee id, 4 for the company
			// id and 100 for the background value.
			OleDbParameter[] OleDbParameters ={
												  new OleDbParameter("EmployeeId", OleDbType.VarChar, 16),
												  new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
												  new OleDbParameter("EmployeeBackground", OleDbType.VarChar, 100)
											  };
			OleDbParameters[0].Value = iEmployeeId;
			OleDbParameters[1].Value = iCompanyId;
			OleDbParameters[2].Value = iEmployeeBackground;
			return base.RunProcedure("sp_Employees_UpdateEmployeeBackGroundImage", 
				OleDbParameters, out iSucceed);
		}

		/// <summary>
		/// GetEmployeeByIdPassword
		/// </summary>
		/// <returns></returns>
		public DataSet  GetEmployeeByIdPassword(string iCompanyId, 
			string iEmployeeId,
			string iEmployeePassword)
		{
			// Unlike the background update, the company id comes first here. The three values
			// travel as procedure parameters, not spliced into SQL, so no quote doubling is
			// applied. The result table is named "Employees", the name UpdateEmployeePassword
			// reads back.
			OleDbParameter[] OleDbParameters ={
												  new OleDbParameter("CompanyId",OleDbType.VarChar,4),
												  new OleDbParameter("EmployeeId", OleDbType.VarChar, 16),
												  new OleDbParameter("EmployeePassword", OleDbType.VarChar, 255)
											  };
			OleDbParameters[0].Value = iCompanyId;
			OleDbParameters[1].Value = iEmployeeId;
			OleDbParameters[2].Value = iEmployeePassword;

			return base.RunProcedure("sp_Employees_GetEmployeeByIdPassword", 
				OleDbParameters, "Employees");
		}

		/// <summary>
		/// UpdateEmployeePassword
		/// </summary>
		/// <returns></returns>
		public string UpdateEmployeePassword(string iCompanyId, 
			string iEmployeeId,
			string iOldEmployeePassword,
			string iNewEmployeePassword, 
			string iOperator, 
			DateTime iOperationTime)
		{
			// vResult starts empty and gains text only from the update procedure's return or from
			// a failure message.
			string vResult = "";
			int iSucceed = 0;
			DataSet vDataSet;
			try{
				// The old password is checked first by reading the matching employee row, and the
				// update procedure runs with the new password only when at least one row comes
				// back. Any exception in this block, including one from a null DataSet or a
				// missing "Employees" table reached by the row count, is caught below and turned
				// into the returned text.
				vDataSet = GetEmployeeByIdPassword(iCompanyId, iEmployeeId, iOldEmployeePassword);
				if(vDataSet.Tables["Employees"].Rows.Count > 0){
					OleDbParameter[] OleDbParameters ={
														  new OleDbParameter("CompanyId",OleDbType.VarChar,4),
														  new OleDbParameter("EmployeeId", OleDbType.VarChar, 16),
														  new OleDbParameter("EmployeePassword", OleDbType.VarChar, 255),
														  new OleDbParameter("Operator", OleDbType.VarChar, 16),
														  new OleDbParameter("OperationTime", OleDbType.Date)
													  };
					OleDbParameters[0].Value = iCompanyId;
					OleDbParameters[1].Value = iEmployeeId;
					OleDbParameters[2].Value = iNewEmployeePassword;
					OleDbParameters[3].Value = iOperator;
					OleDbParameters[4].Value = iOperationTime;

					// vResult is still empty here, so after this line it holds exactly the string
					// RunProcedure returns; the out value iSucceed is not inspected.
					vResult += base.RunProcedure("sp_Employees_UpdateEmployeePassword", 
						OleDbParameters, out iSucceed);
				} 
				else
					vResult += "失败原因：用户名或密码错误！";
			}
			catch(Exception Exp)
			{
				// The exception message is appended to any text gathered so far, between a Chinese
				// failure-reason prefix and a full stop, so callers receive a message string
				// instead of an exception.
				return vResult + "失败原因：" + Exp.Message + "。";
			}
			// Reached after the update ran or after the credentials did not match; in the second
			// case the string holds the Chinese wrong-user-or-password message.
			return vResult;
		}

		public DataSet GetEmployees(string iEmployeeId, 
			string iEmployeeName, 
			string iEmployeeSex,
			string iDiplomaName,
			string iPositionId, 
			string iDepartmentId, 
			string iRoleId, 
			string iEmployeeIsCaptain,
			string iCompanyId)
		{
			// Searches the view_Employees_Positions_Departments_Roles view for one company and
			// returns only that one table. Each text filter is added only when its argument
			// differs from the empty string; a null argument is not equal to "" and so still adds
			// a condition, which the concatenation turns into, for example, EmployeeId =''.
			string vSelectSQL;
			string vTableName;
			// [view_Employees_Positions_Departments_Roles表]
			vSelectSQL = "SELECT * FROM view_Employees_Positions_Departments_Roles WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			// 增加过滤参数
			if(iEmployeeId != "")
				vSelectSQL += " AND EmployeeId ='" + SqlText(iEmployeeId) + "'";
			// Name, sex and diploma match anywhere inside the column through like '%x%', so "Wei"
			// finds both "Li Wei" and "Weinan".
			if(iEmployeeName != "")
				vSelectSQL += " AND EmployeeName like '%" + SqlText(iEmployeeName) + "%'";
			if(iEmployeeSex != "")
				vSelectSQL += " AND EmployeeSex like '%" + SqlText(iEmployeeSex) + "%'";
			if(iDiplomaName != "")
				vSelectSQL += " AND DiplomaName like '%" + SqlText(iDiplomaName) + "%'";
			if(iPositionId != "")
				vSelectSQL += " AND PositionId ='" + SqlText(iPositionId) + "'";
			// Department is a prefix match through like 'x%', so iDepartmentId "01" also returns
			// rows whose DepartmentId is "0102" or "0199", while position and role must match
			// exactly.
			if(iDepartmentId != "")
				vSelectSQL += " AND DepartmentId like '" + SqlText(iDepartmentId) + "%'";
			if(iRoleId != "")
				vSelectSQL += " AND RoleId ='" + SqlText(iRoleId) + "'";
			// The value -1 means no captain filter. "true" and "false" (from the query screen)
			// become the stored booleans 1 and 0; other non-numeric input yields "= NULL".
			if(iEmployeeIsCaptain != "-1")
				vSelectSQL += " AND EmployeeIsCaptain =" + SqlNumber(iEmployeeIsCaptain);

			// Rows are ordered by EmployeeId whichever filters were applied.
			vSelectSQL += " ORDER BY EmployeeId ";
			vTableName = "view_Employees_Positions_Departments_Roles";
			return GetDataSet(vSelectSQL,vTableName);
		}

		public DataSet GetEmployees(string iEmployeeId, 
			string iEmployeeName, 
			string iEmployeeSex,
			string iDiplomaName,
			string iPositionId, 
			string iDepartmentId, 
			string iRoleId, 
			string iEmployeeIsCaptain,
			string iCompanyId, string iTableName)
		{
			// Runs the same filtered search as the nine-argument overload against the table or
			// view named by iTableName, then appends the same fourteen company lookup tables as
			// GetEmployees(string). SqlName brackets the name for the query, so "dbo.view_X" is
			// queried as [dbo].[view_X].
			string vSelectSQL;
			string vTableName;
			DataSet vDataSet;
			// [表]
			vSelectSQL = "SELECT * FROM " + SqlName(iTableName) + 
				" WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			// 增加过滤参数
			if(iEmployeeId != "")
				vSelectSQL += " AND EmployeeId ='" + SqlText(iEmployeeId) + "'";
			if(iEmployeeName != "")
				vSelectSQL += " AND EmployeeName like '%" + SqlText(iEmployeeName) + "%'";
			if(iEmployeeSex != "")
				vSelectSQL += " AND EmployeeSex like '%" + SqlText(iEmployeeSex) + "%'";
			if(iDiplomaName != "")
				vSelectSQL += " AND DiplomaName like '%" + SqlText(iDiplomaName) + "%'";
			if(iPositionId != "")
				vSelectSQL += " AND PositionId ='" + SqlText(iPositionId) + "'";
			if(iDepartmentId != "")
				vSelectSQL += " AND DepartmentId like '" + SqlText(iDepartmentId) + "%'";
			if(iRoleId != "")
				vSelectSQL += " AND RoleId ='" + SqlText(iRoleId) + "'";
			// The value -1 means no captain filter; "true"/"false" filter as the stored 1/0.
			if(iEmployeeIsCaptain != "-1")
				vSelectSQL += " AND EmployeeIsCaptain =" + SqlNumber(iEmployeeIsCaptain);

			vSelectSQL += " ORDER BY EmployeeId ";
			// The unbracketed argument becomes the DataSet table name, so callers find the search
			// result under the exact text they passed in.
			vTableName = iTableName;
			vDataSet = GetDataSet(vSelectSQL,vTableName);
			// From here the chain matches GetEmployees(string): a null at any step returns null
			// and skips the remaining lookup tables.
			if (vDataSet==null)
				return vDataSet;

			// [Positions表]
			vSelectSQL = "SELECT PositionId, CompanyId, PositionName, PositionParentId" + 
				" FROM Positions WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY PositionId ";
			vTableName = "Positions";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Departments表]
			vSelectSQL = "SELECT DepartmentId, CompanyId, DepartmentName, DepartmentParentId" +
				" FROM Departments WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY DepartmentId ";
			vTableName = "Departments";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Roles表]
			vSelectSQL = "SELECT RoleId, CompanyId, RoleName" +
				" FROM Roles WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY RoleId ";
			vTableName = "Roles";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Countrys表]
			vSelectSQL = "SELECT CountryId, CompanyId, CountryName" +
				" FROM Countrys WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY CountryName ";
			vTableName = "Countrys";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Provinces表]
			vSelectSQL = "SELECT ProvinceId, CompanyId, ProvinceName, CountryName" +
				" FROM Provinces WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY CountryName, ProvinceName ";
			vTableName = "Provinces";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Citys表]
			vSelectSQL = "SELECT CityId, CompanyId, CityName, ProvinceName" +
				" FROM Citys WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY ProvinceName, CityName ";
			vTableName = "Citys";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Schools表]
			vSelectSQL = "SELECT SchoolId, CompanyId, SchoolName" +
				" FROM Schools WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY SchoolName";
			vTableName = "Schools";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Diplomas表]
			vSelectSQL = "SELECT DiplomaId, CompanyId, DiplomaName, DiplomaGrade" +
				" FROM Diplomas WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY DiplomaGrade";
			vTableName = "Diplomas";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [TechnicalTypes表]
			vSelectSQL = "SELECT TechnicalTypeId, CompanyId, TechnicalTypeName" +
				" FROM TechnicalTypes WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY TechnicalTypeName";
			vTableName = "TechnicalTypes";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Technicals表]
			vSelectSQL = "SELECT TechnicalId, CompanyId, TechnicalName, TechnicalTypeName" +
				" FROM Technicals WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY TechnicalTypeName";
			vTableName = "Technicals";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Subjects表]
			vSelectSQL = "SELECT SubjectId, CompanyId, SubjectName, SubjectTypeName" +
				" FROM Subjects WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY SubjectTypeName";
			vTableName = "Subjects";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [SubjectTypes表]
			vSelectSQL = "SELECT SubjectTypeId, CompanyId, SubjectTypeName" +
				" FROM SubjectTypes WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY SubjectTypeName";
			vTableName = "SubjectTypes";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Nations表]
			vSelectSQL = "SELECT NationId, CompanyId, NationName" +
				" FROM Nations WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY NationName";
			vTableName = "Nations";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			if (vDataSet==null)
				return vDataSet;

			// [Areas表]
			vSelectSQL = "SELECT AreaId, CompanyId, AreaName, AreaParentId " +
				" FROM Areas WHERE CompanyId ='" + SqlText(iCompanyId) + "'";
			vSelectSQL += " ORDER BY AreaId ";
			vTableName = "Areas";
			vDataSet = GetDataSet(vSelectSQL,vTableName, vDataSet);
			return vDataSet;
		}

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		private static string SqlText(string iValue)
		{
			// Doubles each single quote so the value stays inside the surrounding quotes, e.g.
			// O'Brien becomes O''Brien; null is returned as null, which the callers' string
			// concatenation then treats as empty text. Only quotes are changed, so % and _ in a
			// value keep their LIKE meaning in the pattern filters.
			if (iValue == null)
				return iValue;
			return iValue.Replace("'", "''");
		}

		/// <summary>
		/// 将表名转换为带方括号的SQL标识符
		/// </summary>
		private static string SqlName(string iValue)
		{
			if (iValue == null)
				return iValue;
			// Each dot-separated part is bracketed on its own and any ] inside it doubled, so
			// "dbo.view_A" gives [dbo].[view_A] and "a]b" gives [a]]b]; an empty part, as in
			// "a..b", becomes [].
			string[] vParts = iValue.Split('.');
			for (int i = 0; i < vParts.Length; i++)
				vParts[i] = "[" + vParts[i].Replace("]", "]]") + "]";
			return String.Join(".", vParts);
		}

		/// <summary>
		/// 将参数转换为SQL数值
		/// </summary>
		private static string SqlNumber(string iValue)
		{
			// Only text that parses as a 64-bit integer or as "true"/"false" (stored as 1/0)
			// reaches the query; anything else, including empty text, becomes NULL, and "= NULL"
			// matches no rows under standard SQL null rules.
			long vNumber;
			// long.TryParse runs first, so "1" and "0" come back as numbers; only text that is not
			// an integer is tried as a boolean, and bool.TryParse accepts "true" or "false" in any
			// letter case. For example "12" gives 12, "False" gives 0, and "yes" or null give
			// NULL.
			bool vBoolean;
			if (long.TryParse(iValue, out vNumber))
				return vNumber.ToString();
			if (bool.TryParse(iValue, out vBoolean))
				return vBoolean ? "1" : "0";
			return "NULL";
		}
	}
}
