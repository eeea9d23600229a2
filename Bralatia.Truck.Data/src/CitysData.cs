/*
 * Loads Citys rows together with the Provinces and Countrys tables into one DataSet, and saves
 * edited Citys rows. GetCitys runs three queries in order. The first GetDataSet call creates the
 * set, and each later call passes that set to the three-argument overload and takes its result as
 * the new set. A null result at any step is returned at once, so later tables are not queried.
 * GetShortCitys reads only the city table.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data {
    public class CitysData : SuperData {
        public CitysData() { }
        public CitysData(string iConnectionString) : base(iConnectionString) { }

        public DataSet GetCitys() {
            string tSqlString = "SELECT * FROM Citys WHERE '1'='1' ";
            tSqlString += " ORDER BY ProvinceName, CityName ";
            string tTableName = "Citys";
            DataSet tDataSet = base.GetDataSet(tSqlString, tTableName);
            // Returning here on null skips the Provinces and Countrys queries, so the caller
            // receives null instead of a set with only Citys in it.
            if (tDataSet == null) return tDataSet;
            tSqlString = "SELECT ProvinceId, CompanyId, ProvinceName, CountryName FROM Provinces WHERE '1'='1' ";
            tSqlString += " ORDER BY CountryName, ProvinceName ";
            tTableName = "Provinces";
            tDataSet = base.GetDataSet(tSqlString, tTableName, tDataSet);
            if (tDataSet == null) return tDataSet;
            tSqlString = "SELECT CountryId, CompanyId, CountryName FROM Countrys WHERE '1'='1' ";
            tSqlString += " ORDER BY CountryName";
            tTableName = "Countrys";
            tDataSet = base.GetDataSet(tSqlString, tTableName, tDataSet);
            return tDataSet;
        }
        public DataSet GetCitys(string iCompanyId) {
            // Quotes are doubled once here, and the same escaped id filters all three queries
            // below, so each table is limited to one company.
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT * FROM Citys WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY ProvinceName, CityName ";
            string tTableName = "Citys";
            DataSet tDataSet = base.GetDataSet(tSqlString, tTableName);
            if (tDataSet == null) return tDataSet;
            tSqlString = "SELECT ProvinceId, CompanyId, ProvinceName, CountryName FROM Provinces WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY CountryName, ProvinceName ";
            tTableName = "Provinces";
            tDataSet = base.GetDataSet(tSqlString, tTableName, tDataSet);
            if (tDataSet == null) return tDataSet;
            tSqlString = "SELECT CountryId, CompanyId, CountryName FROM Countrys WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY CountryName";
            tTableName = "Countrys";
            tDataSet = base.GetDataSet(tSqlString, tTableName, tDataSet);
            return tDataSet;
        }
        public DataSet GetShortCitys(string iCompanyId) {
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            // Unlike GetCitys, this reads only the Citys table, with ProvinceName as its only
            // province column.
            string tSqlString = "SELECT CityId, CompanyId, ProvinceName, CityName FROM Citys WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY ProvinceName, CityName ";
            string tTableName = "Citys";
            return base.GetDataSet(tSqlString, tTableName);
        }
        public string UpdateCitys(DataSet iDataSet) {
            // UpdateCitys works on the Citys table alone; Provinces and Countrys rows in the same
            // set are not named here.
            string tSqlString = "SELECT * FROM Citys ";
            string tTableName = "Citys";
            return base.UpdateDataSet(iDataSet, tSqlString, tTableName);
        }
    }
}
