/*
 * Reads Companys rows, for all companies or one, along with Countrys, Provinces, Citys and Areas
 * rows in one DataSet, and writes company changes. Each read chains five GetDataSet calls. The
 * first creates the set, each later call receives the current set through the three-argument
 * overload and its result replaces it, and a null at any step is returned at once. The two
 * targeted updates call stored procedures with positional OleDb parameters, returning
 * RunProcedure's string and discarding the affected-row count.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data {
    public class CompanysData : SuperData {
        public CompanysData() { }
        public CompanysData(string iConnectionString) : base(iConnectionString) { }

        public DataSet GetCompanys() {
            string tSqlString = "SELECT * FROM Companys WHERE '1'='1' ";
            tSqlString += " ORDER BY CompanyId ";
            string tTableName = "Companys";
            DataSet tDataSet = base.GetDataSet(tSqlString, tTableName);
            // A null here ends the chain, so none of the four following queries run and the caller
            // gets null.
            if (tDataSet == null) return tDataSet;
            tSqlString = "SELECT CountryId, CompanyId, CountryName FROM Countrys WHERE '1'='1' ";
            tSqlString += " ORDER BY CountryName ";
            tTableName = "Countrys";
            tDataSet = base.GetDataSet(tSqlString, tTableName, tDataSet);
            if (tDataSet == null) return tDataSet;
            tSqlString = "SELECT ProvinceId, CompanyId, ProvinceName, CountryName FROM Provinces WHERE '1'='1' ";
            tSqlString += " ORDER BY CountryName, ProvinceName ";
            tTableName = "Provinces";
            tDataSet = base.GetDataSet(tSqlString, tTableName, tDataSet);
            if (tDataSet == null) return tDataSet;
            tSqlString = "SELECT CityId, CompanyId, CityName, ProvinceName FROM Citys WHERE '1'='1' ";
            tSqlString += " ORDER BY ProvinceName, CityName ";
            tTableName = "Citys";
            tDataSet = base.GetDataSet(tSqlString, tTableName, tDataSet);
            if (tDataSet == null) return tDataSet;
            // Only AreaId, CompanyId, AreaName and AreaParentId are loaded, the same columns
            // GetShortAreas reads.
            tSqlString = "SELECT AreaId, CompanyId, AreaName, AreaParentId  FROM Areas WHERE '1'='1' ";
            tSqlString += " ORDER BY AreaId ";
            tTableName = "Areas";
            tDataSet = base.GetDataSet(tSqlString, tTableName, tDataSet);
            return tDataSet;
        }
        public DataSet GetCompanys(string iCompanyId) {
            // The escaped id is reused by all five queries, so every table in the set is
            // restricted to the same company; a null id yields CompanyId ='' in each.
            iCompanyId = iCompanyId == null ? null : iCompanyId.Replace("'", "''");
            string tSqlString = "SELECT * FROM Companys WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY CompanyId ";
            string tTableName = "Companys";
            DataSet tDataSet = base.GetDataSet(tSqlString, tTableName);
            if (tDataSet == null) return tDataSet;
            tSqlString = "SELECT CountryId, CompanyId, CountryName FROM Countrys WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY CountryName ";
            tTableName = "Countrys";
            tDataSet = base.GetDataSet(tSqlString, tTableName, tDataSet);
            if (tDataSet == null) return tDataSet;
            tSqlString = "SELECT ProvinceId, CompanyId, ProvinceName, CountryName FROM Provinces WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY CountryName, ProvinceName ";
            tTableName = "Provinces";
            tDataSet = base.GetDataSet(tSqlString, tTableName, tDataSet);
            if (tDataSet == null) return tDataSet;
            tSqlString = "SELECT CityId, CompanyId, CityName, ProvinceName FROM Citys WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY ProvinceName, CityName ";
            tTableName = "Citys";
            tDataSet = base.GetDataSet(tSqlString, tTableName, tDataSet);
            if (tDataSet == null) return tDataSet;
            tSqlString = "SELECT AreaId, CompanyId, AreaName, AreaParentId  FROM Areas WHERE CompanyId ='" + iCompanyId + "'";
            tSqlString += " ORDER BY AreaId ";
            tTableName = "Areas";
            tDataSet = base.GetDataSet(tSqlString, tTableName, tDataSet);
            return tDataSet;
        }

        /// <summary>
        /// Saves only the Companys table of the given set; the other tables loaded by GetCompanys
        /// are not named here.
        /// </summary>
        public string UpdateCompanys(DataSet iDataSet) {
            string tSqlString = "SELECT * FROM Companys ";
            string tTableName = "Companys";
            return base.UpdateDataSet(iDataSet, tSqlString, tTableName);
        }
        /// <summary>
        /// Sets CompanyStartDate1 for one company through sp_Companys_UpdateStartDate1, also
        /// sending the operator and operation time.
        /// </summary>
        public string UpdateCompanyStartDate1(DateTime iCompanyStartDate1, string iCompanyId,
            string iOperator, DateTime iOperationTime) {

            int AffectedRecordAmount = 0;
            // OleDb matches these by position, so the order date, CompanyId, Operator,
            // OperationTime must match the procedure's parameter list.
            OleDbParameter[] tOleDbParameters = new OleDbParameter[] {
                new OleDbParameter("CompanyStartDate1", OleDbType.Date),
                new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
                new OleDbParameter("Operator", OleDbType.VarChar, 16),
                new OleDbParameter("OperationTime",  OleDbType.Date),
            };
            tOleDbParameters[0].Value = iCompanyStartDate1;
            tOleDbParameters[1].Value = iCompanyId;
            tOleDbParameters[2].Value = iOperator;
            tOleDbParameters[3].Value = iOperationTime;
            return base.RunProcedure("sp_Companys_UpdateStartDate1", tOleDbParameters, out AffectedRecordAmount);
        }
        /// <summary>
        /// Writes the CompanyIsTip flag as an OleDb Boolean for one company; unlike
        /// UpdateCompanyStartDate1, no operator or time is sent.
        /// </summary>
        public string UpdateCompanyIsTip(bool iCompanyIsTip, string iCompanyId) {
            int AffectedRecordAmount = 0;
            OleDbParameter[] tOleDbParameters = new OleDbParameter[] {
                new OleDbParameter("CompanyIsTip", OleDbType.Boolean),
                new OleDbParameter("CompanyId", OleDbType.VarChar, 4),
            };
            tOleDbParameters[0].Value = iCompanyIsTip;
            tOleDbParameters[1].Value = iCompanyId;
            return base.RunProcedure("sp_Companys_UpdateCompanyIsTip", tOleDbParameters, out AffectedRecordAmount);
        }
    }
}
