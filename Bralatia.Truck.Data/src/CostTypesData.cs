/*
 * Reads and saves CostTypes rows through SuperData, sorted by CostTypeId in every query. The
 * parameterless read returns all companies' rows, the company overloads filter on CompanyId, and
 * the short one keeps only id, company and name. UpdateCostTypes sends an edited DataSet back with
 * a whole-table SELECT.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data {
    public class CostTypesData : SuperData {
        public CostTypesData() { }
        public CostTypesData(string iConnectionString) : base(iConnectionString) { }

        public DataSet GetCostTypes() {
            string tSqlString = "SELECT * FROM CostTypes WHERE '1'='1' ";
            tSqlString += " ORDER BY CostTypeId ";
            string tTableName = "CostTypes";
            return base.GetDataSet(tSqlString, tTableName);
        }
        public DataSet GetCostTypes(string iCompanyId) {
            // Doubling quotes keeps the id a single literal, so A'1 is sent as 'A''1'; a null id
            // becomes an empty literal.
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT * FROM CostTypes WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY CostTypeId ";
            string tTableName = "CostTypes";
            return base.GetDataSet(tSqlString, tTableName);
        }
        public DataSet GetShortCostTypes(string iCompanyId) {
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT CostTypeId, CompanyId, CostTypeName FROM CostTypes WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY CostTypeId ";
            string tTableName = "CostTypes";
            return base.GetDataSet(tSqlString, tTableName);
        }

        /// <summary>
        /// The string from UpdateDataSet is returned to the caller unchanged.
        /// </summary>
        public string UpdateCostTypes(DataSet iDataSet) {
            string tSqlString = "SELECT * FROM CostTypes ";
            string tTableName = "CostTypes";
            return base.UpdateDataSet(iDataSet, tSqlString, tTableName);
        }
    }
}
