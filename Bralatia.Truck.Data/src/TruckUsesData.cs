/*
 * Loads truck use records together with the tables they refer to, and saves them back. Most
 * loaders run a main query and then add Trucks, Departments, Drivers, TruckUseTypes and Areas in
 * that order. Each step feeds the growing DataSet back into GetDataSet, and a null from any step
 * is returned at once. The variants differ in scope: all companies, one company, an empty
 * TruckUses table, or a filtered search over a view or over a table the caller names. User values
 * pass through EscapeSql before going into quoted literals, and the caller's table name passes
 * through QuoteIdentifier.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
    public class TruckUsesData : SuperData
    {
        public TruckUsesData()
        {
        }

        public TruckUsesData(string iConnectionString)
            : base(iConnectionString)
        {
        }

        /// <summary>
        /// Doubles each single quote, so it's becomes it''s. A null value stays null, and
        /// concatenating null gives an empty literal.
        /// </summary>
        private static string EscapeSql(string iValue)
        {
            return iValue == null ? iValue : iValue.Replace("'", "''");
        }

        /// <summary>
        /// Throws ArgumentException for a null or empty name or one containing [ or ], and
        /// otherwise wraps the name in brackets, so TruckUses becomes [TruckUses]. Because no
        /// bracket can appear inside, the added ] always closes the identifier.
        /// </summary>
        private static string QuoteIdentifier(string iName)
        {
            if (iName == null || iName.Length == 0 || iName.IndexOfAny(new char[] { '[', ']' }) >= 0)
                throw new ArgumentException("Invalid table name.", "iName");
            return "[" + iName + "]";
        }

        /// <summary>
        /// In this variant no query, main or lookup, is limited by company.
        /// </summary>
        public DataSet GetTruckUses()
        {
            //TruckUses
            string vTableNameStr = "TruckUses";
            string vSqlStr = "SELECT * FROM TruckUses WHERE '1'='1' ";
            vSqlStr = vSqlStr + " ORDER BY TruckUseId ";

            // A null from the first query stops the chain before any lookup is loaded.
            DataSet vDataSet = GetDataSet(vSqlStr, vTableNameStr);
            if (vDataSet == null)
                return vDataSet;

            //Trucks
            vTableNameStr = "Trucks";
            vSqlStr = "SELECT TruckId, CompanyId FROM Trucks WHERE '1'='1' ";
            vSqlStr = vSqlStr + " ORDER BY TruckId ";

            // The set built so far is passed in and the returned set replaces it; each later step
            // repeats this pattern and its null check.
            vDataSet = GetDataSet(vSqlStr, vTableNameStr,vDataSet);
            if (vDataSet == null)
                return vDataSet;


            //Departments
            vTableNameStr = "Departments";
            vSqlStr = "SELECT DepartmentId, CompanyId, DepartmentName, DepartmentParentId FROM Departments WHERE '1'='1' ";
            vSqlStr = vSqlStr + " ORDER BY DepartmentId ";

            vDataSet = GetDataSet(vSqlStr, vTableNameStr, vDataSet);
            if (vDataSet == null)
                return vDataSet;

            //Drivers
            vTableNameStr = "Drivers";
            vSqlStr = "SELECT DriverId, CompanyId, DriverName, DriverCard, DriverCardTypeName FROM Drivers WHERE '1'='1' ";
            vSqlStr = vSqlStr + " ORDER BY DriverId ";

            vDataSet = GetDataSet(vSqlStr, vTableNameStr, vDataSet);
            if (vDataSet == null)
                return vDataSet;

            vTableNameStr = "TruckUseTypes";
            // TruckUseTypes is sorted by name, while the other lookups are sorted by id.
            vSqlStr = "SELECT TruckUseTypeId, CompanyId, TruckUseTypeName FROM TruckUseTypes WHERE '1'='1' ";
            vSqlStr = vSqlStr + " ORDER BY TruckUseTypeName";
            
            vDataSet = GetDataSet(vSqlStr, vTableNameStr, vDataSet);
            if (vDataSet == null)
                return vDataSet;

            vTableNameStr = "Areas";
            vSqlStr = "SELECT AreaId, CompanyId, AreaName, AreaParentId  FROM Areas WHERE '1'='1' ";
            vSqlStr = vSqlStr + " ORDER BY AreaId ";

            // The last result is returned without a null check, since null would be returned
            // either way.
            vDataSet = GetDataSet(vSqlStr, vTableNameStr, vDataSet);
            return vDataSet;
        }

        /// <summary>
        /// Loads the same six tables, but every query is limited to the one company, with the id
        /// escaped separately in each.
        /// </summary>
        public DataSet GetTruckUses(string iCompanyId)
        {
            //TruckUses
            string vTableNameStr = "TruckUses";
            string vSqlStr = "SELECT * FROM TruckUses WHERE CompanyId ='"+ EscapeSql(iCompanyId) +"'";
			vSqlStr = vSqlStr + " ORDER BY TruckUseId ";

			DataSet vDataSet = GetDataSet(vSqlStr, vTableNameStr);
			if (vDataSet == null)
				return vDataSet;

			//Trucks
			vTableNameStr = "Trucks";
			vSqlStr = "SELECT TruckId, CompanyId FROM Trucks WHERE CompanyId ='"+ EscapeSql(iCompanyId) +"'";
			vSqlStr = vSqlStr + " ORDER BY TruckId ";

			vDataSet = GetDataSet(vSqlStr, vTableNameStr,vDataSet);
			if (vDataSet == null)
				return vDataSet;


			//Departments
			vTableNameStr = "Departments";
			vSqlStr = "SELECT DepartmentId, CompanyId, DepartmentName, DepartmentParentId FROM Departments WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			vSqlStr = vSqlStr + " ORDER BY DepartmentId ";

			vDataSet = GetDataSet(vSqlStr, vTableNameStr, vDataSet);
			if (vDataSet == null)
				return vDataSet;

			//Drivers
			vTableNameStr = "Drivers";
			vSqlStr = "SELECT DriverId, CompanyId, DriverName, DriverCard, DriverCardTypeName FROM Drivers WHERE CompanyId ='"+ EscapeSql(iCompanyId) +"'";
			vSqlStr = vSqlStr + " ORDER BY DriverId ";

			vDataSet = GetDataSet(vSqlStr, vTableNameStr, vDataSet);
			if (vDataSet == null)
				return vDataSet;

            vTableNameStr = "TruckUseTypes";
            vSqlStr = "SELECT TruckUseTypeId, CompanyId, TruckUseTypeName FROM TruckUseTypes WHERE CompanyId ='"+ EscapeSql(iCompanyId) +"'";
            vSqlStr = vSqlStr + " ORDER BY TruckUseTypeName";

            vDataSet = GetDataSet(vSqlStr, vTableNameStr, vDataSet);
            if (vDataSet == null)
                return vDataSet;

            vTableNameStr = "Areas";
            vSqlStr = "SELECT AreaId, CompanyId, AreaName, AreaParentId  FROM Areas WHERE CompanyId ='"+ EscapeSql(iCompanyId) +"'";
            vSqlStr = vSqlStr + " ORDER BY AreaId ";

            vDataSet = GetDataSet(vSqlStr, vTableNameStr, vDataSet);
			return vDataSet;
        }

        public DataSet GetNewTruckUses(string iCompanyId)
        {
            //TruckUses
            string vTableNameStr = "TruckUses";
            // '1'='0' is never true, so TruckUses comes back with no rows. The lookup tables below
            // are still filled for the given company.
            string vSqlStr = "SELECT * FROM TruckUses WHERE '1'='0' ";
            vSqlStr = vSqlStr + " ORDER BY TruckUseId ";

            DataSet vDataSet = GetDataSet(vSqlStr, vTableNameStr);
			if (vDataSet== null)
				return vDataSet;

			//Trucks
			vTableNameStr = "Trucks";
			vSqlStr = "SELECT TruckId, CompanyId FROM Trucks WHERE CompanyId ='"+ EscapeSql(iCompanyId) +"'";
			vSqlStr = vSqlStr + " ORDER BY TruckId ";

			vDataSet = GetDataSet(vSqlStr, vTableNameStr,vDataSet);
			if (vDataSet == null)
				return vDataSet;


			//Departments
			vTableNameStr = "Departments";
			vSqlStr = "SELECT DepartmentId, CompanyId, DepartmentName, DepartmentParentId FROM Departments WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			vSqlStr = vSqlStr + " ORDER BY DepartmentId ";

			vDataSet = GetDataSet(vSqlStr, vTableNameStr, vDataSet);
			if (vDataSet == null)
				return vDataSet;

			//Drivers
			vTableNameStr = "Drivers";
			vSqlStr = "SELECT DriverId, CompanyId, DriverName, DriverCard, DriverCardTypeName FROM Drivers WHERE CompanyId ='"+ EscapeSql(iCompanyId) +"'";
			vSqlStr = vSqlStr + " ORDER BY DriverId ";

			vDataSet = GetDataSet(vSqlStr, vTableNameStr, vDataSet);
			if (vDataSet == null)
				return vDataSet;

            vTableNameStr = "TruckUseTypes";
            vSqlStr = "SELECT TruckUseTypeId, CompanyId, TruckUseTypeName FROM TruckUseTypes WHERE CompanyId ='"+ EscapeSql(iCompanyId) +"'";
            vSqlStr = vSqlStr + " ORDER BY TruckUseTypeName";

            vDataSet = GetDataSet(vSqlStr, vTableNameStr, vDataSet);
            if (vDataSet == null)
                return vDataSet;

            vTableNameStr = "Areas";
            vSqlStr = "SELECT AreaId, CompanyId, AreaName, AreaParentId  FROM Areas WHERE CompanyId ='"+ EscapeSql(iCompanyId) +"'";
            vSqlStr = vSqlStr + " ORDER BY AreaId ";

            vDataSet = GetDataSet(vSqlStr, vTableNameStr, vDataSet);
			return vDataSet;
        }

        /// <summary>
        /// Passes the dataset to UpdateDataSet with an unfiltered SELECT over TruckUses and the
        /// table name, and returns that call's string result.
        /// </summary>
        public string UpdateTruckUses(DataSet iDataSet)
        {
            string vTableNameStr = "TruckUses";
            string vSqlStr = "SELECT * FROM TruckUses ";
            return UpdateDataSet(iDataSet, vSqlStr, vTableNameStr);
        }
        /// <summary>
        /// Searches view_TruckUses_Drivers_Departments for one company, adding one AND condition
        /// for each filter that is not empty. It returns that single table with no lookups.
        /// </summary>
        public DataSet GetTruckUses(
			string iTruckUseId, string iTruckId, string iDepartmentId, string iDriverId, string iTruckUseTypeName,
			DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
        {
			string vTableNameStr = "view_TruckUses_Drivers_Departments";
			string vSqlStr = "SELECT * FROM view_TruckUses_Drivers_Departments WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";

			// An empty string skips its filter. Null is not equal to "", so a null filter still
			// adds its condition, with an empty literal.
			if (iTruckUseId != "")
				vSqlStr = vSqlStr + " AND TruckUseId ='" + EscapeSql(iTruckUseId) + "'";
			// TruckId matches anywhere and DepartmentId only as a prefix: 12 and 03 give TruckId
			// like '%12%' and DepartmentId like '03%'.
			if (iTruckId != "")
				vSqlStr = vSqlStr + " AND TruckId like '%" + EscapeSql(iTruckId) + "%'";
			if (iDepartmentId != "")
				vSqlStr = vSqlStr + " AND DepartmentId like '" + EscapeSql(iDepartmentId) + "%'";
			// DriverId must match exactly, while TruckUseTypeName matches as a prefix.
			if (iDriverId != "")
				vSqlStr = vSqlStr + " AND DriverId ='" + EscapeSql(iDriverId) + "'";
			if (iTruckUseTypeName != "")
				vSqlStr = vSqlStr + " AND TruckUseTypeName like '" + EscapeSql(iTruckUseTypeName) + "%'";
			// When iIgnoreDate is true, neither date argument is read.
			if (!iIgnoreDate)
			{
				// The #date# form is Access/Jet date syntax, written month-first with the invariant
				// culture, so the engine reads the same dates whatever the machine's locale.
				// Between includes both ends of the range.
				vSqlStr = vSqlStr + " AND (TruckUseDate Between #"+ JetDate(iStartDate1);
				vSqlStr = vSqlStr + "# And #"+ JetDate(iStartDate2) +"#)";
			}		
			vSqlStr = vSqlStr + " ORDER BY TruckUseId ";

			return GetDataSet(vSqlStr, vTableNameStr);
        }

        /// <summary>
        /// Applies the same filters as the view search to a table or view the caller names; that
        /// name also names the result table. The same five company-limited lookup tables as in
        /// GetTruckUses(iCompanyId) follow.
        /// </summary>
        public DataSet GetTruckUses(
			string iTruckUseId, string iTruckId, string iDepartmentId, string iDriverId, string iTruckUseTypeName,
			DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId, string iTableName)
        {
			// The unbracketed name is kept for the result table, while the bracketed form is used
			// only in the SQL text.
			string vTableNameStr = iTableName;
			// QuoteIdentifier throws before any query runs if the name is null, empty or holds a
			// bracket; TruckUses gives SELECT * FROM [TruckUses] WHERE CompanyId ='...'.
			string vSqlStr = "SELECT * FROM " + QuoteIdentifier(iTableName) + " WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			// An empty string skips its filter, with the same exact, contains and prefix matching
			// as the view search.
			if (iTruckUseId != "")
				vSqlStr = vSqlStr + " AND TruckUseId ='" + EscapeSql(iTruckUseId) + "'";
			if (iTruckId != "")
				vSqlStr = vSqlStr + " AND TruckId like '%" + EscapeSql(iTruckId) + "%'";
			if (iDepartmentId != "")
				vSqlStr = vSqlStr + " AND DepartmentId like '" + EscapeSql(iDepartmentId) + "%'";
			if (iDriverId != "")
				vSqlStr = vSqlStr + " AND DriverId ='" + EscapeSql(iDriverId) + "'";
			if (iTruckUseTypeName != "")
				vSqlStr = vSqlStr + " AND TruckUseTypeName like '" + EscapeSql(iTruckUseTypeName) + "%'";
			if (!iIgnoreDate)
			{
				// Builds the same Jet date range as the view search, so the two searches must be
				// kept in step.
				vSqlStr = vSqlStr + " AND (TruckUseDate Between #"+ JetDate(iStartDate1);
				vSqlStr = vSqlStr + "# And #"+ JetDate(iStartDate2) +"#)";
			}
			vSqlStr = vSqlStr + " ORDER BY TruckUseId ";

			// If the filtered query gives null, the lookups are skipped and null is returned.
			DataSet vDataSet = GetDataSet(vSqlStr, vTableNameStr);
			if (vDataSet == null)
				return vDataSet;

			//Trucks
			vTableNameStr = "Trucks";
			vSqlStr = "SELECT TruckId, CompanyId FROM Trucks WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			vSqlStr = vSqlStr + " ORDER BY TruckId ";

			// Each lookup goes into the returned set, and a null from any step ends the chain.
			vDataSet = GetDataSet(vSqlStr, vTableNameStr,vDataSet);
			if (vDataSet == null)
				return vDataSet;


			//Departments
			vTableNameStr = "Departments";
			vSqlStr = "SELECT DepartmentId, CompanyId, DepartmentName, DepartmentParentId FROM Departments WHERE CompanyId ='" + EscapeSql(iCompanyId) + "'";
			vSqlStr = vSqlStr + " ORDER BY DepartmentId ";

			vDataSet = GetDataSet(vSqlStr, vTableNameStr, vDataSet);
			if (vDataSet == null)
				return vDataSet;

			//Drivers
			vTableNameStr = "Drivers";
			vSqlStr = "SELECT DriverId, CompanyId, DriverName, DriverCard, DriverCardTypeName FROM Drivers WHERE CompanyId ='"+ EscapeSql(iCompanyId) +"'";
			vSqlStr = vSqlStr + " ORDER BY DriverId ";

			vDataSet = GetDataSet(vSqlStr, vTableNameStr, vDataSet);
			if (vDataSet == null)
				return vDataSet;

			vTableNameStr = "TruckUseTypes";
			vSqlStr = "SELECT TruckUseTypeId, CompanyId, TruckUseTypeName FROM TruckUseTypes WHERE CompanyId ='"+ EscapeSql(iCompanyId) +"'";
			vSqlStr = vSqlStr + " ORDER BY TruckUseTypeName";

			vDataSet = GetDataSet(vSqlStr, vTableNameStr, vDataSet);
			if (vDataSet == null)
				return vDataSet;

			vTableNameStr = "Areas";
			vSqlStr = "SELECT AreaId, CompanyId, AreaName, AreaParentId  FROM Areas WHERE CompanyId ='"+ EscapeSql(iCompanyId) +"'";
			vSqlStr = vSqlStr + " ORDER BY AreaId ";

			// The Areas result is returned directly and needs no null check.
			vDataSet = GetDataSet(vSqlStr, vTableNameStr, vDataSet);
			return vDataSet;

        }

    }
}
