/*
 * Reads and saves Departments rows through SuperData, with every read sorted by DepartmentId. The
 * parameterless read covers all companies and the company overloads filter on CompanyId. The short
 * one returns id, company, name and DepartmentParentId, keeping each row's parent link as
 * GetShortAreas does. UpdateDepartments passes an edited set back with a whole-table SELECT.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data {
    public class DepartmentsData : SuperData {
        public DepartmentsData() { }
        public DepartmentsData(string iConnectionString) : base(iConnectionString) { }

        public DataSet GetDepartments() {
            // '1'='1' is always true, so every row is returned.
            string tSqlString = "SELECT * FROM Departments WHERE '1'='1' ";
            tSqlString += " ORDER BY DepartmentId ";
            string tTableName = "Departments";
            return base.GetDataSet(tSqlString, tTableName);
        }
        public DataSet GetDepartments(string iCompanyId) {
            // Quotes are doubled so the id stays one literal; a null id yields CompanyId ='' .
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT * FROM Departments WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY DepartmentId ";
            string tTableName = "Departments";
            return base.GetDataSet(tSqlString, tTableName);
        }
        public DataSet GetShortDepartments(string iCompanyId) {
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT DepartmentId, CompanyId, DepartmentName, DepartmentParentId FROM Departments WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY DepartmentId ";
            string tTableName = "Departments";
            return base.GetDataSet(tSqlString, tTableName);
        }

        public string UpdateDepartments(DataSet iDataSet) {
            string tSqlString = "SELECT * FROM Departments ";
            string tTableName = "Departments";
            return base.UpdateDataSet(iDataSet, tSqlString, tTableName);
        }
    }
}
