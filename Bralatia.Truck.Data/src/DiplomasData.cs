/*
 * Reads and saves Diplomas rows through SuperData, with every read sorted by DiplomaGrade. The
 * parameterless read covers all companies, the company overloads filter on CompanyId, and the
 * short one returns only id, company, name and grade. UpdateDiplomas passes an edited DataSet back
 * with a whole-table SELECT and returns the base class's string unchanged.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data {
    public class DiplomasData : SuperData {
        public DiplomasData() { }
        public DiplomasData(string iConnectionString) : base(iConnectionString) { }

        public DataSet GetDiplomas() {
            // '1'='1' always holds, so rows for every company come back.
            string tSqlString = "SELECT * FROM Diplomas WHERE '1'='1' ";
            tSqlString += " ORDER BY DiplomaGrade ";
            string tTableName = "Diplomas";
            return base.GetDataSet(tSqlString, tTableName);
        }
        public DataSet GetDiplomas(string iCompanyId) {
            // Doubled quotes keep the id one SQL literal, so A'1 is sent as 'A''1'; a null id
            // becomes an empty literal.
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT * FROM Diplomas WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY DiplomaGrade ";
            string tTableName = "Diplomas";
            return base.GetDataSet(tSqlString, tTableName);
        }
        public DataSet GetShortDiplomas(string iCompanyId) {
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT DiplomaId, CompanyId, DiplomaName, DiplomaGrade FROM Diplomas WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY DiplomaGrade ";
            string tTableName = "Diplomas";
            return base.GetDataSet(tSqlString, tTableName);
        }
        
        public string UpdateDiplomas(DataSet iDataSet) {
            string tSqlString = "SELECT * FROM Diplomas ";
            string tTableName = "Diplomas";
            return base.UpdateDataSet(iDataSet, tSqlString, tTableName);
        }
    }
}
