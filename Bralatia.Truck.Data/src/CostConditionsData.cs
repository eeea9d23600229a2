/*
 * Reads and saves CostConditions rows through SuperData, with every read sorted by
 * CostConditionGrade so rows come back in grade order. The company overloads filter on CompanyId,
 * and the short one returns only id, company, name and grade. UpdateCostConditions passes an
 * edited DataSet with a whole-table SELECT and returns the base class's string.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data {
    public class CostConditionsData : SuperData {
        public CostConditionsData() { }
        public CostConditionsData(string iConnectionString) : base(iConnectionString) { }

        public DataSet GetCostConditions() {
            // '1'='1' is always true, so rows of every company are returned.
            string tSqlString = "SELECT * FROM CostConditions WHERE '1'='1' ";
            tSqlString += " ORDER BY CostConditionGrade ";
            string tTableName = "CostConditions";
            return base.GetDataSet(tSqlString, tTableName);
        }
        public DataSet GetCostConditions(string iCompanyId) {
            // Quotes are doubled so the id stays one literal; a null id matches CompanyId ='' .
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT * FROM CostConditions WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY CostConditionGrade ";
            string tTableName = "CostConditions";
            return base.GetDataSet(tSqlString, tTableName);
        }
        public DataSet GetShortCostConditions(string iCompanyId) {
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT CostConditionId, CompanyId, CostConditionName, CostConditionGrade FROM CostConditions WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY CostConditionGrade ";
            string tTableName = "CostConditions";
            return base.GetDataSet(tSqlString, tTableName);
        }

        public string UpdateCostConditions(DataSet iDataSet) {
            string tSqlString = "SELECT * FROM CostConditions ";
            string tTableName = "CostConditions";
            return base.UpdateDataSet(iDataSet, tSqlString, tTableName);
        }
    }
}
