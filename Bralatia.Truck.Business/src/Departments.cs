/*
 * Delegates department reads by company id and DataSet updates to DepartmentsData and returns
 * their results untouched.
 */
using System;
using System.Data;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// Departments 的摘要说明。
	/// </summary>
	public class Departments : SuperBusiness
	{
		DepartmentsData data=new DepartmentsData(ModuleConfig.GetSettings().ConnectionString);

		public Departments(){}

		public DataSet GetDepartments(string iCompanyId)
		{
			return data.GetDepartments(iCompanyId);
		}

		public DataSet GetShortDepartments(string iCompanyId)
		{
			return data.GetShortDepartments(iCompanyId);
		}

		/// <summary>
		/// The string returned by DepartmentsData is passed back to the caller unchanged.
		/// </summary>
		public string UpdateDepartments(DataSet iDataSet)
		{
			return data.UpdateDepartments(iDataSet);
		}
	}
}
