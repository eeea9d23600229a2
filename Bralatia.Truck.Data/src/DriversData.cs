/*
 * Loads driver rows, their check and accident item rows and a set of lookup lists into one
 * DataSet, and writes a changed Drivers table back, all through the GetDataSet and UpdateDataSet
 * members inherited from SuperData. Each loader builds a SQL string and runs it under a fixed
 * table name. It then hands the set built so far to the next GetDataSet call, so tables are added
 * in call order. A null from any step ends the chain and is returned at once. Text inputs pass
 * through EscapeSql before being placed in quoted literals, and the one caller-supplied table name
 * must pass IsPlainIdentifier first.
 */
using System;
using System.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data {
   /// <summary>
   /// Holds no state of its own. Every member either builds SQL for the inherited query helpers or
   /// checks a string, so results depend on whatever SuperData was constructed with.
   /// </summary>
   public class DriversData : SuperData {
      /// <summary>
      /// Leaves all setup to the parameterless SuperData constructor.
      /// </summary>
      public DriversData() {}
      /// <summary>
      /// Forwards the connection string unchanged to SuperData; nothing here checks it.
      /// </summary>
      public DriversData(string iConnectionString): base(iConnectionString) {}
      
      /// <summary>
      /// Loads the rows of every company. It runs the same fourteen queries as the company
      /// overload, but with a condition that matches everything instead of a CompanyId filter.
      /// </summary>
      public DataSet GetDrivers() {
         // The '1'='1' test is always true, so it keeps a WHERE clause in place without narrowing
         // the result.
         string vSql = "SELECT * FROM Drivers WHERE '1'='1' ";
         vSql += " ORDER BY DriverId ";
         string vTableName = "Drivers";
         DataSet vDataSet = GetDataSet(vSql, vTableName);
         // This first call has no set to extend, and its result becomes the set given to each
         // later call. If it is null, nothing further is queried and null is returned.
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT * FROM DriverCheckItems WHERE '1'='1' ";
         vSql += " ORDER BY DriverCheckItemDate ";
         vTableName = "DriverCheckItems";
         // From here on, the set built so far is passed as the third argument and replaced by
         // whatever GetDataSet returns, each step with its own table name.
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT * FROM DriverAccidentItems WHERE '1'='1' ";
         vSql += " ORDER BY DriverAccidentItemDate ";
         vTableName = "DriverAccidentItems";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         // Lookup queries read only their id, CompanyId and name columns, plus a grade, parent or
         // parent-name column for some, rather than every column.
         vSql = "SELECT CountryId, CompanyId, CountryName FROM Countrys WHERE '1'='1' ";
         vSql += " ORDER BY CountryName ";
         vTableName = "Countrys";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         // Sorting by CountryName and then ProvinceName lists provinces grouped under their
         // country. Citys below do the same by province.
         vSql = "SELECT ProvinceId, CompanyId, ProvinceName, CountryName FROM Provinces WHERE '1'='1' ";
         vSql += " ORDER BY CountryName, ProvinceName ";
         vTableName = "Provinces";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT CityId, CompanyId, CityName, ProvinceName FROM Citys WHERE '1'='1' ";
         vSql += " ORDER BY ProvinceName, CityName ";
         vTableName = "Citys";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         // Diplomas, CostConditions and Credits sort by their grade column instead of by name.
         vSql = "SELECT DiplomaId, CompanyId, DiplomaName, DiplomaGrade FROM Diplomas WHERE '1'='1' ";
         vSql += " ORDER BY DiplomaGrade";
         vTableName = "Diplomas";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT DriverCardTypeId, CompanyId, DriverCardTypeName FROM DriverCardTypes WHERE '1'='1' ";
         vSql += " ORDER BY DriverCardTypeName";
         vTableName = "DriverCardTypes";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT BusinessLineId, CompanyId, BusinessLineName FROM BusinessLines WHERE '1'='1' ";
         vSql += " ORDER BY BusinessLineName";
         vTableName = "BusinessLines";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT CostConditionId, CompanyId, CostConditionName, CostConditionGrade FROM CostConditions WHERE '1'='1' ";
         vSql += " ORDER BY CostConditionGrade";
         vTableName = "CostConditions";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT CreditId, CompanyId, CreditName, CreditGrade FROM Credits WHERE '1'='1' ";
         vSql += " ORDER BY CreditGrade";
         vTableName = "Credits";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         // Areas carry AreaParentId but sort by AreaId, so parents and children arrive in id
         // order, not as a tree.
         vSql = "SELECT AreaId, CompanyId, AreaName, AreaParentId  FROM Areas WHERE '1'='1' ";
         vSql += " ORDER BY AreaId ";
         vTableName = "Areas";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT DriverAccidentId, CompanyId, DriverAccidentName FROM DriverAccidents WHERE '1'='1' ";
         vSql += " ORDER BY DriverAccidentName ";
         vTableName = "DriverAccidents";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT DriverAccidentDutyId, CompanyId, DriverAccidentDutyName FROM DriverAccidentDutys WHERE '1'='1' ";
         vSql += " ORDER BY DriverAccidentDutyName ";
         vTableName = "DriverAccidentDutys";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         // The last step returns its result directly, so a null from it reaches the caller the
         // same way as an earlier failure.
         return vDataSet;
      }

      /// <summary>
      /// Loads the same fourteen tables as the parameterless overload, but every query keeps only
      /// rows whose CompanyId equals the given id.
      /// </summary>
      public DataSet GetDrivers(string iCompanyId) {
         // Doubling each single quote lets the id sit inside a quoted literal. For example, A'B
         // becomes A''B and the clause reads CompanyId ='A''B'. A null id stays null and
         // concatenates as nothing, giving CompanyId =''.
         iCompanyId = EscapeSql(iCompanyId);
         string vSql = "SELECT * FROM Drivers WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY DriverId ";
         string vTableName = "Drivers";
         DataSet vDataSet = GetDataSet(vSql, vTableName);
         if (vDataSet == null) return vDataSet;
         // Check and accident items are filtered by company only, not by driver, so they cover
         // every driver of that company.
         vSql = "SELECT * FROM DriverCheckItems WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY DriverCheckItemDate ";
         vTableName = "DriverCheckItems";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT * FROM DriverAccidentItems WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY DriverAccidentItemDate ";
         vTableName = "DriverAccidentItems";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT CountryId, CompanyId, CountryName FROM Countrys WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY CountryName ";
         vTableName = "Countrys";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT ProvinceId, CompanyId, ProvinceName, CountryName FROM Provinces WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY CountryName, ProvinceName ";
         vTableName = "Provinces";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT CityId, CompanyId, CityName, ProvinceName FROM Citys WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY ProvinceName, CityName ";
         vTableName = "Citys";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT DiplomaId, CompanyId, DiplomaName, DiplomaGrade FROM Diplomas WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY DiplomaGrade";
         vTableName = "Diplomas";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT DriverCardTypeId, CompanyId, DriverCardTypeName FROM DriverCardTypes WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY DriverCardTypeName";
         vTableName = "DriverCardTypes";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT BusinessLineId, CompanyId, BusinessLineName FROM BusinessLines WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY BusinessLineName";
         vTableName = "BusinessLines";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT CostConditionId, CompanyId, CostConditionName, CostConditionGrade FROM CostConditions WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY CostConditionGrade";
         vTableName = "CostConditions";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT CreditId, CompanyId, CreditName, CreditGrade FROM Credits WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY CreditGrade";
         vTableName = "Credits";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT AreaId, CompanyId, AreaName, AreaParentId  FROM Areas WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY AreaId ";
         vTableName = "Areas";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT DriverAccidentId, CompanyId, DriverAccidentName FROM DriverAccidents WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY DriverAccidentName ";
         vTableName = "DriverAccidents";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT DriverAccidentDutyId, CompanyId, DriverAccidentDutyName FROM DriverAccidentDutys WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY DriverAccidentDutyName ";
         vTableName = "DriverAccidentDutys";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         return vDataSet;
      }

      /// <summary>
      /// Prepares a set for entering new drivers. The driver and both item tables come back with no
      /// rows, while the lookup tables are filled for the given company.
      /// </summary>
      public DataSet GetNewDrivers(string iCompanyId) {
         iCompanyId = EscapeSql(iCompanyId);
         // '1'='0' is always false, so this query returns no rows whatever the table holds.
         string vSql = "SELECT * FROM Drivers WHERE '1'='0' ";
         vSql += " ORDER BY DriverId ";
         string vTableName = "Drivers";
         DataSet vDataSet = GetDataSet(vSql, vTableName);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT * FROM DriverCheckItems WHERE '1'='0' ";
         vSql += " ORDER BY DriverCheckItemDate ";
         vTableName = "DriverCheckItems";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT * FROM DriverAccidentItems WHERE '1'='0' ";
         vSql += " ORDER BY DriverAccidentItemDate ";
         vTableName = "DriverAccidentItems";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         // Only the lookup queries use the escaped company id; the three queries above ignore it.
         vSql = "SELECT CountryId, CompanyId, CountryName FROM Countrys WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY CountryName ";
         vTableName = "Countrys";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT ProvinceId, CompanyId, ProvinceName, CountryName FROM Provinces WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY CountryName, ProvinceName ";
         vTableName = "Provinces";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT CityId, CompanyId, CityName, ProvinceName FROM Citys WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY ProvinceName, CityName ";
         vTableName = "Citys";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT DiplomaId, CompanyId, DiplomaName, DiplomaGrade FROM Diplomas WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY DiplomaGrade";
         vTableName = "Diplomas";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT DriverCardTypeId, CompanyId, DriverCardTypeName FROM DriverCardTypes WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY DriverCardTypeName";
         vTableName = "DriverCardTypes";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT BusinessLineId, CompanyId, BusinessLineName FROM BusinessLines WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY BusinessLineName";
         vTableName = "BusinessLines";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT CostConditionId, CompanyId, CostConditionName, CostConditionGrade FROM CostConditions WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY CostConditionGrade";
         vTableName = "CostConditions";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT CreditId, CompanyId, CreditName, CreditGrade FROM Credits WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY CreditGrade";
         vTableName = "Credits";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT AreaId, CompanyId, AreaName, AreaParentId  FROM Areas WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY AreaId ";
         vTableName = "Areas";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT DriverAccidentId, CompanyId, DriverAccidentName FROM DriverAccidents WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY DriverAccidentName ";
         vTableName = "DriverAccidents";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT DriverAccidentDutyId, CompanyId, DriverAccidentDutyName FROM DriverAccidentDutys WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY DriverAccidentDutyName ";
         vTableName = "DriverAccidentDutys";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         return vDataSet;
      }

      /// <summary>
      /// Returns a narrow driver list for one company from a single query, with no item or lookup
      /// tables and no null check of its own.
      /// </summary>
      public DataSet GetShortDrivers(string iCompanyId) {
         iCompanyId = EscapeSql(iCompanyId);
         // Only five columns are read, so rows in this set lack the other Drivers columns.
         string vSql = "SELECT DriverId, CompanyId, DriverName, DriverCard, DriverCardTypeName FROM Drivers WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY DriverId ";
         string vTableName = "Drivers";
         return GetDataSet(vSql, vTableName);
      }

      /// <summary>
      /// Hands the caller's set to UpdateDataSet with a SELECT over all Drivers columns and the
      /// Drivers table name, and returns its string result unchanged.
      /// </summary>
      public string UpdateDrivers(DataSet iDataSet) {
         string vSql = "SELECT * FROM Drivers ";
         string vTableName = "Drivers";
         return UpdateDataSet(iDataSet, vSql, vTableName);
      }

      /// <summary>
      /// Searches one company's drivers by optional criteria, then loads only the check and
      /// accident items of the drivers found. Unlike the other full overloads, it loads no lookup
      /// tables.
      /// </summary>
      public DataSet GetDrivers(string iDriverId, string iDriverName, string iDriverSex, string iCreditName, string iDriverCardTypeName, string iBusinessLineName, string iCostConditionName, string iDriverTruckCard, string iCompanyId) {
         iCompanyId = EscapeSql(iCompanyId);
         string vSql = "SELECT * FROM Drivers WHERE CompanyId ='" + iCompanyId + "'";
         // vSql fetches the matching drivers, while vSubSql repeats every condition but selects
         // only DriverId, so it can serve as the IN list for the item queries. Both must receive
         // the same conditions, or the items will not line up with the drivers returned.
         string vSubSql = "SELECT DriverId FROM Drivers WHERE CompanyId ='" + iCompanyId + "'";
         // An empty string skips a criterion, but only the exact value "" counts as empty. A null
         // argument passes this test, and EscapeSql(null) then concatenates as nothing, giving
         // DriverId ='' in both queries.
         if (iDriverId != "") {
            vSql += " AND DriverId ='" + EscapeSql(iDriverId) + "'";
            vSubSql += " AND DriverId ='" + EscapeSql(iDriverId) + "'";
         }
         // Apart from DriverId, which needs an exact match, each criterion is a substring match.
         // For example, DriverName O'Neil becomes like '%O''Neil%'. A % or _ typed by the caller
         // acts as a LIKE wildcard.
         if (iDriverName != "") {
            vSql += " AND DriverName like '%" + EscapeSql(iDriverName) + "%'";
            vSubSql += " AND DriverName like '%" + EscapeSql(iDriverName) + "%'";
         }
         // As a substring match, a DriverSex value of M matches any stored value that contains M.
         if (iDriverSex != "") {
            vSql += " AND DriverSex like '%" + EscapeSql(iDriverSex) + "%'";
            vSubSql += " AND DriverSex like '%" + EscapeSql(iDriverSex) + "%'";
         }
         if (iCreditName != "") {
            vSql += " AND CreditName like '%" + EscapeSql(iCreditName) + "%'";
            vSubSql += " AND CreditName like '%" + EscapeSql(iCreditName) + "%'";
         }
         if (iDriverCardTypeName != "") {
            vSql += " AND DriverCardTypeName like '%" + EscapeSql(iDriverCardTypeName) + "%'";
            vSubSql += " AND DriverCardTypeName like '%" + EscapeSql(iDriverCardTypeName) + "%'";
         }
         if (iBusinessLineName != "") {
            vSql += " AND BusinessLineName like '%" + EscapeSql(iBusinessLineName) + "%'";
            vSubSql += " AND BusinessLineName like '%" + EscapeSql(iBusinessLineName) + "%'";
         }
         if (iCostConditionName != "") {
            vSql += " AND CostConditionName like '%" + EscapeSql(iCostConditionName) + "%'";
            vSubSql += " AND CostConditionName like '%" + EscapeSql(iCostConditionName) + "%'";
         }
         if (iDriverTruckCard != "") {
            vSql += " AND DriverTruckCard like '%" + EscapeSql(iDriverTruckCard) + "%'";
            vSubSql += " AND DriverTruckCard like '%" + EscapeSql(iDriverTruckCard) + "%'";
         }
         // ORDER BY goes on vSql only. vSubSql stays unsorted because it is used inside IN.
         vSql += " ORDER BY DriverId ";
         string vTableName = "Drivers";
         // If the driver query gives null, the item queries never run.
         DataSet vDataSet = GetDataSet(vSql, vTableName);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT * FROM DriverCheckItems WHERE CompanyId ='" + iCompanyId + "'";
         // Item rows are limited both to the company and to the driver ids the subquery returns.
         // For example, with only iDriverName Li and company C1, the clause reads AND DriverId IN
         // (SELECT DriverId FROM Drivers WHERE CompanyId ='C1' AND DriverName like '%Li%').
         vSql = vSql + " AND DriverId IN (" + vSubSql + ")";
         vSql += " ORDER BY DriverCheckItemDate ";
         vTableName = "DriverCheckItems";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT * FROM DriverAccidentItems WHERE CompanyId ='" + iCompanyId + "'";
         vSql = vSql + " AND DriverId IN (" + vSubSql + ")";
         vSql += " ORDER BY DriverAccidentItemDate ";
         vTableName = "DriverAccidentItems";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         // This overload ends after the two item tables.
         return vDataSet;
      }

      /// <summary>
      /// Runs the same search against a table named by the caller, then loads the item tables and
      /// eleven lookup tables like the company overload.
      /// </summary>
      public DataSet GetDrivers(string iDriverId, string iDriverName, string iDriverSex, string iCreditName, string iDriverCardTypeName, string iBusinessLineName, string iCostConditionName, string iDriverTruckCard, string iCompanyId, string iTableName) {
         // The table name goes into the SQL unquoted, so it is checked before anything else. A
         // name such as dbo.Drivers passes, while one containing a space, quote or semicolon makes
         // the method return null without querying.
         if (!IsPlainIdentifier(iTableName)) return null;
         iCompanyId = EscapeSql(iCompanyId);
         // The named table needs CompanyId, DriverId and whichever filter columns are used, since
         // every condition below refers to them.
         string vSql = "SELECT * FROM " + iTableName + " WHERE CompanyId ='" + iCompanyId + "'";
         // The subquery still reads Drivers, not the named table. The item tables therefore follow
         // drivers matched in Drivers, even when the main rows come from another table.
         string vSubSql = "SELECT DriverId FROM Drivers WHERE CompanyId ='" + iCompanyId + "'";
         if (iDriverId != "") {
            vSql += " AND DriverId ='" + EscapeSql(iDriverId) + "'";
            vSubSql += " AND DriverId ='" + EscapeSql(iDriverId) + "'";
         }
         if (iDriverName != "") {
            vSql += " AND DriverName like '%" + EscapeSql(iDriverName) + "%'";
            vSubSql += " AND DriverName like '%" + EscapeSql(iDriverName) + "%'";
         }
         if (iDriverSex != "") {
            vSql += " AND DriverSex like '%" + EscapeSql(iDriverSex) + "%'";
            vSubSql += " AND DriverSex like '%" + EscapeSql(iDriverSex) + "%'";
         }
         if (iCreditName != "") {
            vSql += " AND CreditName like '%" + EscapeSql(iCreditName) + "%'";
            vSubSql += " AND CreditName like '%" + EscapeSql(iCreditName) + "%'";
         }
         if (iDriverCardTypeName != "") {
            vSql += " AND DriverCardTypeName like '%" + EscapeSql(iDriverCardTypeName) + "%'";
            vSubSql += " AND DriverCardTypeName like '%" + EscapeSql(iDriverCardTypeName) + "%'";
         }
         if (iBusinessLineName != "") {
            vSql += " AND BusinessLineName like '%" + EscapeSql(iBusinessLineName) + "%'";
            vSubSql += " AND BusinessLineName like '%" + EscapeSql(iBusinessLineName) + "%'";
         }
         if (iCostConditionName != "") {
            vSql += " AND CostConditionName like '%" + EscapeSql(iCostConditionName) + "%'";
            vSubSql += " AND CostConditionName like '%" + EscapeSql(iCostConditionName) + "%'";
         }
         if (iDriverTruckCard != "") {
            vSql += " AND DriverTruckCard like '%" + EscapeSql(iDriverTruckCard) + "%'";
            vSubSql += " AND DriverTruckCard like '%" + EscapeSql(iDriverTruckCard) + "%'";
         }
         vSql += " ORDER BY DriverId ";
         // The caller's name is passed as this step's table name, in place of Drivers.
         string vTableName = iTableName;
         DataSet vDataSet = GetDataSet(vSql, vTableName);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT * FROM DriverCheckItems WHERE CompanyId ='" + iCompanyId + "'";
         vSql = vSql + " AND DriverId IN (" + vSubSql + ")";
         vSql += " ORDER BY DriverCheckItemDate ";
         vTableName = "DriverCheckItems";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT * FROM DriverAccidentItems WHERE CompanyId ='" + iCompanyId + "'";
         vSql = vSql + " AND DriverId IN (" + vSubSql + ")";
         vSql += " ORDER BY DriverAccidentItemDate ";
         vTableName = "DriverAccidentItems";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         // From here on, the lookup queries match the company overload exactly.
         vSql = "SELECT CountryId, CompanyId, CountryName FROM Countrys WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY CountryName ";
         vTableName = "Countrys";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT ProvinceId, CompanyId, ProvinceName, CountryName FROM Provinces WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY CountryName, ProvinceName ";
         vTableName = "Provinces";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT CityId, CompanyId, CityName, ProvinceName FROM Citys WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY ProvinceName, CityName ";
         vTableName = "Citys";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT DiplomaId, CompanyId, DiplomaName, DiplomaGrade FROM Diplomas WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY DiplomaGrade";
         vTableName = "Diplomas";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT DriverCardTypeId, CompanyId, DriverCardTypeName FROM DriverCardTypes WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY DriverCardTypeName";
         vTableName = "DriverCardTypes";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT BusinessLineId, CompanyId, BusinessLineName FROM BusinessLines WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY BusinessLineName";
         vTableName = "BusinessLines";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT CostConditionId, CompanyId, CostConditionName, CostConditionGrade FROM CostConditions WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY CostConditionGrade";
         vTableName = "CostConditions";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT CreditId, CompanyId, CreditName, CreditGrade FROM Credits WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY CreditGrade";
         vTableName = "Credits";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT AreaId, CompanyId, AreaName, AreaParentId  FROM Areas WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY AreaId ";
         vTableName = "Areas";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT DriverAccidentId, CompanyId, DriverAccidentName FROM DriverAccidents WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY DriverAccidentName ";
         vTableName = "DriverAccidents";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         if (vDataSet == null) return vDataSet;
         vSql = "SELECT DriverAccidentDutyId, CompanyId, DriverAccidentDutyName FROM DriverAccidentDutys WHERE CompanyId ='" + iCompanyId + "'";
         vSql += " ORDER BY DriverAccidentDutyName ";
         vTableName = "DriverAccidentDutys";
         vDataSet = GetDataSet(vSql, vTableName, vDataSet);
         return vDataSet;
      }

      /// <summary>
      /// Prepares a value for a single-quoted SQL literal by doubling each quote, and changes
      /// nothing else in the text.
      /// </summary>
      private static string EscapeSql(string iValue) {
         // Null is passed through rather than turned into an empty string, and string
         // concatenation later renders it as nothing.
         if (iValue == null) return null;
         return iValue.Replace("'", "''");
      }

      /// <summary>
      /// Accepts a table name made only of letters, digits, underscores and dots.
      /// </summary>
      private static bool IsPlainIdentifier(string iValue) {
         // Null or empty is rejected, so the caller returns null instead of building a query with
         // no table after FROM.
         if (string.IsNullOrEmpty(iValue)) return false;
         foreach (char vChar in iValue) {
            // char.IsLetterOrDigit also accepts non-ASCII letters and digits. Any other character,
            // such as a space, bracket or hyphen, rejects the whole name at once.
            if (!char.IsLetterOrDigit(vChar) && vChar != '_' && vChar != '.') return false;
         }
         // Reached only when every character passed, as with Drivers_Old or dbo.Drivers.
         return true;
      }
   }
}
