/*
 * Employee business object that forwards to EmployeesData. It covers company-wide reads, a
 * filtered search and a table-name variant of it, a lookup by company, id and password, and
 * updates for records, the background image and the password.
 */
using System;
using System.Data;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// Employees 的摘要说明。
	/// </summary>
	public class Employees : SuperBusiness
	{
		EmployeesData data=new EmployeesData(ModuleConfig.GetSettings().ConnectionString);

		public Employees(){}

		public DataSet GetEmployees(string iCompanyId)
		{
			return data.GetEmployees(iCompanyId);
		}

		public DataSet GetShortEmployees(string iCompanyId)
		{
			return data.GetShortEmployees(iCompanyId);
		}

		public DataSet GetNewEmployees(string iCompanyId)
		{
			return data.GetNewEmployees(iCompanyId);
		}

		public string UpdateEmployees(DataSet iDataSet)
		{
			return data.UpdateEmployees(iDataSet);
		}

		public DataSet GetEmployees(string iEmployeeId, string iEmployeeName, string iEmployeeSex, string iDiplomaName, string iPositionId, string iDepartmentId, string iRoleId, string iEmployeeIsCaptain, string iCompanyId)
		{
			return data.GetEmployees(iEmployeeId, iEmployeeName, iEmployeeSex, iDiplomaName, iPositionId, iDepartmentId, iRoleId, iEmployeeIsCaptain, iCompanyId);
		}

		public DataSet GetEmployees(string iEmployeeId, string iEmployeeName, string iEmployeeSex, string iDiplomaName, string iPositionId, string iDepartmentId, string iRoleId, string iEmployeeIsCaptain, string iCompanyId, string iTableName)
		{
			return data.GetEmployees(iEmployeeId, iEmployeeName, iEmployeeSex, iDiplomaName, iPositionId, iDepartmentId, iRoleId, iEmployeeIsCaptain, iCompanyId, iTableName);
		}

		public DataSet GetEmployeesInitial(string iEmployeeId, string iCompanyId)
		{
			return data.GetEmployeesInitial(iEmployeeId, iCompanyId);
		}

		/// <summary>
		/// The password goes through as given; no hashing happens in this class, so callers must
		/// supply it in the form the data layer compares against.
		/// </summary>
		public DataSet GetEmployeeByIdPassword(string iCompanyId, string iEmployeeId, string iEmployeePassword)
		{
			return data.GetEmployeeByIdPassword(iCompanyId, iEmployeeId, iEmployeePassword);
		}

		/// <summary>
		/// Parameter order here is employee id then company id, unlike the password methods, which
		/// take the company id first.
		/// </summary>
		public string UpdateEmployeeBackGroundImage(string iEmployeeId, string iCompanyId, string iEmployeeBackground)
		{
			return data.UpdateEmployeeBackGroundImage(iEmployeeId, iCompanyId, iEmployeeBackground);
		}

		/// <summary>
		/// Old and new passwords, the operator and the time all pass through unchanged, and the
		/// returned string comes from EmployeesData.
		/// </summary>
		public string UpdateEmployeePassword(string iCompanyId, string iEmployeeId, string iOldEmployeePassword, string iNewEmployeePassword, string iOperator, DateTime iOperationTime)
		{
			return data.UpdateEmployeePassword(iCompanyId, iEmployeeId, iOldEmployeePassword, iNewEmployeePassword, iOperator, iOperationTime);
		}
	}
}
