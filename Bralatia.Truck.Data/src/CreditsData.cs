/*
 * Reads and saves Credits rows through SuperData, with every read sorted by CreditGrade. The
 * parameterless read covers all companies, the company overloads filter on CompanyId, and the
 * short one returns only id, company, name and grade. UpdateCredits passes an edited DataSet back
 * with a whole-table SELECT and returns the base class's string.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data {
    public class CreditsData : SuperData {
        public CreditsData() { }
        public CreditsData(string iConnectionString) : base(iConnectionString) { }

        public DataSet GetCredits() {
            string tSqlString = "SELECT * FROM Credits WHERE '1'='1' ";
            tSqlString += " ORDER BY CreditGrade ";
            string tTableName = "Credits";
            return base.GetDataSet(tSqlString, tTableName);
        }
        public DataSet GetCredits(string iCompanyId) {
            // Doubling quotes keeps the id inside one SQL literal, so A'1 becomes 'A''1'; a null
            // id becomes an empty literal.
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT * FROM Credits WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY CreditGrade ";
            string tTableName = "Credits";
            return base.GetDataSet(tSqlString, tTableName);
        }
        public DataSet GetShortCredits(string iCompanyId) {
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT CreditId, CompanyId, CreditName, CreditGrade FROM Credits WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY CreditGrade ";
            string tTableName = "Credits";
            return base.GetDataSet(tSqlString, tTableName);
        }
        
        /// <summary>
        /// Only the Credits table is named, so other tables in the set are not saved here.
        /// </summary>
        public string UpdateCredits(DataSet iDataSet) {
            string tSqlString = "SELECT * FROM Credits ";
            string tTableName = "Credits";
            return base.UpdateDataSet(iDataSet, tSqlString, tTableName);
        }
    }
}
