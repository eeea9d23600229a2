/*
 * Reads and saves rows of the Areas table through SuperData's helpers. Each read builds a SELECT
 * string ordered by AreaId and passes it to GetDataSet with the table name "Areas". The short
 * variant fetches only the id, company, name and parent columns. UpdateAreas passes the caller's
 * edited DataSet back with a whole-table SELECT.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data {
    public class AreasData : SuperData {
        public AreasData() { }
        public AreasData(string iConnectionString) : base(iConnectionString) { }

        public DataSet GetAreas() {
            string tSqlString = "SELECT * FROM Areas WHERE '1'='1' ";
            tSqlString += " ORDER BY AreaId ";
            string tTableName = "Areas";
            return base.GetDataSet(tSqlString, tTableName);
        }
        public DataSet GetAreas(string iCompanyId) {
            // Doubling single quotes keeps the id inside one SQL literal, so A'1 becomes 'A''1'. A
            // null id stays null and concatenates as empty, giving CompanyId ='' .
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT * FROM Areas WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY AreaId ";
            string tTableName = "Areas";
            return base.GetDataSet(tSqlString, tTableName);
        }
        public DataSet GetShortAreas(string iCompanyId) {
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT AreaId, CompanyId, AreaName, AreaParentId FROM Areas WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY AreaId ";
            string tTableName = "Areas";
            return base.GetDataSet(tSqlString, tTableName);
        }

        public string UpdateAreas(DataSet iDataSet) {
            string tSqlString = "SELECT * FROM Areas ";
            string tTableName = "Areas";
            return base.UpdateDataSet(iDataSet, tSqlString, tTableName);
        }
    }
}
