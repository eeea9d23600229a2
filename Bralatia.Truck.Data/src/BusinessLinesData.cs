/*
 * Reads and saves BusinessLines rows through SuperData. Every read sorts by BusinessLineName and
 * loads into a table named "BusinessLines". The company overloads keep only rows whose CompanyId
 * equals the given id, and the short one returns just id, company and name. UpdateBusinessLines
 * hands an edited DataSet back with a whole-table SELECT and returns the base class's string
 * result.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data {
    public class BusinessLinesData : SuperData {
        public BusinessLinesData() { }
        public BusinessLinesData(string iConnectionString) : base(iConnectionString) { }

        public DataSet GetBusinessLines() {
            // The condition '1'='1' is always true, so lines of every company come back.
            string tSqlString = "SELECT * FROM BusinessLines WHERE '1'='1' ";
            tSqlString += " ORDER BY BusinessLineName ";
            string tTableName = "BusinessLines";
            return base.GetDataSet(tSqlString, tTableName);
        }
        public DataSet GetBusinessLines(string iCompanyId) {
            // Quotes are doubled so the id stays one SQL literal; a null id yields CompanyId ='' .
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT * FROM BusinessLines WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY BusinessLineName ";
            string tTableName = "BusinessLines";
            return base.GetDataSet(tSqlString, tTableName);
        }
        public DataSet GetShortBusinessLines(string iCompanyId) {
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT BusinessLineId, CompanyId, BusinessLineName FROM BusinessLines WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY BusinessLineName ";
            string tTableName = "BusinessLines";
            return base.GetDataSet(tSqlString, tTableName);
        }

        public string UpdateBusinessLines(DataSet iDataSet) {
            string tSqlString = "SELECT * FROM BusinessLines ";
            string tTableName = "BusinessLines";
            return base.UpdateDataSet(iDataSet, tSqlString, tTableName);
        }
    }
}
