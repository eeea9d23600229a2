/*
 * Loads Costs rows together with CostTypes rows in one DataSet, and saves edited Costs rows. Each
 * read first creates the set with the Costs query and returns at once if that gives null. It then
 * passes the set to the three-argument GetDataSet overload to query CostTypes and returns that
 * result. Costs are sorted by CostTypeId and then CostId, so costs of one type are adjacent.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data {
    public class CostsData : SuperData {
        public CostsData() { }
        public CostsData(string iConnectionString) : base(iConnectionString) { }

        public DataSet GetCosts() {
            string tSqlString = "SELECT * FROM Costs WHERE '1'='1' ";
            tSqlString += " ORDER BY CostTypeId, CostId ";
            string tTableName = "Costs";
            DataSet tDataSet = base.GetDataSet(tSqlString, tTableName);
            // On null the CostTypes query is skipped and null is returned.
            if (tDataSet == null) return tDataSet;
            tSqlString = "SELECT CostTypeId, CompanyId, CostTypeName FROM CostTypes WHERE '1'='1' ";
            tSqlString += " ORDER BY CostTypeId ";
            tTableName = "CostTypes";
            tDataSet = base.GetDataSet(tSqlString, tTableName, tDataSet);
            return tDataSet;
        }
        public DataSet GetCosts(string iCompanyId) {
            // The same escaped id limits both the Costs query and the CostTypes query to one
            // company.
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT * FROM Costs WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY CostTypeId, CostId ";
            string tTableName = "Costs";
            DataSet tDataSet = base.GetDataSet(tSqlString, tTableName);
            if (tDataSet == null) return tDataSet;
            tSqlString = "SELECT CostTypeId, CompanyId, CostTypeName FROM CostTypes WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY CostTypeId ";
            tTableName = "CostTypes";
            tDataSet = base.GetDataSet(tSqlString, tTableName, tDataSet);
            return tDataSet;
        }
        /// <summary>
        /// Unlike the short readers of the other tables, this one also loads CostTypes; only the
        /// Costs columns are trimmed, to id, company, type and name.
        /// </summary>
        public DataSet GetShortCosts(string iCompanyId) {
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT CostId, CompanyId, CostTypeId, CostName FROM Costs WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY CostTypeId, CostId ";
            string tTableName = "Costs";
            DataSet tDataSet = base.GetDataSet(tSqlString, tTableName);
            if (tDataSet == null) return tDataSet;
            tSqlString = "SELECT CostTypeId, CompanyId, CostTypeName FROM CostTypes WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY CostTypeId ";
            tTableName = "CostTypes";
            tDataSet = base.GetDataSet(tSqlString, tTableName, tDataSet);
            return tDataSet;
        }

        /// <summary>
        /// Only the Costs table is saved; a CostTypes table in the same set is not named here.
        /// </summary>
        public string UpdateCosts(DataSet iDataSet) {
            string tSqlString = "SELECT * FROM Costs ";
            string tTableName = "Costs";
            return base.UpdateDataSet(iDataSet, tSqlString, tTableName);
        }
    }
}
