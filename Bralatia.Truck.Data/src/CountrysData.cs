/*
 * Reads and saves Countrys rows through SuperData, with every read sorted by CountryName. The
 * parameterless read returns all companies' rows and the company overloads filter on CompanyId.
 * The short one keeps only id, company and name, the same columns CitysData and CompanysData load
 * from Countrys. UpdateCountrys sends an edited set back with a whole-table SELECT.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data {
    public class CountrysData : SuperData {
        public CountrysData() { }
        public CountrysData(string iConnectionString) : base(iConnectionString) { }

        public DataSet GetCountrys() {
            string tSqlString = "SELECT * FROM Countrys WHERE '1'='1' ";
            tSqlString += " ORDER BY CountryName ";
            string tTableName = "Countrys";
            return base.GetDataSet(tSqlString, tTableName);
        }
        public DataSet GetCountrys(string iCompanyId) {
            // Quotes are doubled to keep the id one literal; a null id gives CompanyId ='' .
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT * FROM Countrys WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY CountryName ";
            string tTableName = "Countrys";
            return base.GetDataSet(tSqlString, tTableName);
        }
        public DataSet GetShortCountrys(string iCompanyId) {
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT CountryId, CompanyId, CountryName FROM Countrys WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY CountryName ";
            string tTableName = "Countrys";
            return base.GetDataSet(tSqlString, tTableName);
        }
        
        /// <summary>
        /// Returns UpdateDataSet's string unchanged.
        /// </summary>
        public string UpdateCountrys(DataSet iDataSet) {
            string tSqlString = "SELECT * FROM Countrys ";
            string tTableName = "Countrys";
            return base.UpdateDataSet(iDataSet, tSqlString, tTableName);
        }
    }
}
