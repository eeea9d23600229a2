/*
 * Loads the GasItems table through the base GetDataSet and saves it back through UpdateDataSet.
 * Most loads then run a Trucks query and a GasStations query and add their results to the same
 * DataSet, so a caller gets the records and their lookup lists in one set. Every string value is
 * passed through EscapeSql before it goes inside quotes, and a table name is passed through
 * EscapeName. A null result from any load ends the chain and is returned to the caller as it is.
 */
namespace Bralatia.Truck.Data
{
	using System;
	using System.Data;


	public class GasItemsData : Bralatia.Truck.Super.SuperData
	{

		public GasItemsData()
		{
		}


		public GasItemsData(string iConnectionString) : base(iConnectionString)
		{
		}


		/// <summary>
		/// Doubles each single quote so the value stays inside its quoted SQL literal: O'Neil
		/// becomes O''Neil. A null input returns null, which adds nothing when concatenated into
		/// the query.
		/// </summary>
		private static string EscapeSql(string iValue)
		{
			return iValue == null ? null : iValue.Replace("'", "''");
		}


		/// <summary>
		/// Removes every ']' and wraps the name in square brackets, so the name cannot close the
		/// bracket early: Gas]Items becomes [GasItems]. A null input returns null.
		/// </summary>
		private static string EscapeName(string iValue)
		{
			return iValue == null ? null : "[" + iValue.Replace("]", "") + "]";
		}


		public DataSet GetGasItems()
		{
			string strSql;


			// '1'='1' is always true, so every GasItems row of every company comes back, ordered
			// by GasItemId.
			strSql = "SELECT * FROM GasItems WHERE '1'='1' ";
			strSql+= " ORDER BY GasItemId ";

			string strTable = "GasItems";
			// The first load creates the DataSet. The next two calls pass that set back in, so
			// Trucks and GasStations end up in the same set as GasItems.
			DataSet objDataSet = base.GetDataSet(strSql, strTable);
			// A null here returns at once, so the lookup queries run only when the main load gave
			// back a set.
			if(objDataSet == null)
				return objDataSet;

			//Get Trucks
			strSql = "SELECT TruckId, CompanyId FROM Trucks WHERE '1'='1' ";
			strSql+= " ORDER BY TruckId ";

			strTable = "Trucks";
			// The result replaces objDataSet, so a null from this call is returned in place of the
			// set already filled.
			objDataSet = base.GetDataSet(strSql, strTable, objDataSet);
			if(objDataSet == null)
				return objDataSet;

			//Get GasStations
			strSql = "SELECT GasStationId, CompanyId, GasStationName FROM GasStations WHERE '1'='1' ";
			strSql+= " ORDER BY GasStationName ";

			strTable = "GasStations";
			objDataSet = base.GetDataSet(strSql, strTable, objDataSet);
			return objDataSet;
		}


		///<summary>
		///获得加油信息对象
		///</summary>
		public DataSet GetGasItems(string iCompanyId)
		{
			string strSql;


			// All three queries in this overload filter on the same iCompanyId, so each table
			// holds rows of one company only.
			strSql = "SELECT * FROM GasItems WHERE CompanyId ='"+EscapeSql(iCompanyId)+"'";
			strSql+= " ORDER BY GasItemId ";

			string strTable = "GasItems";
			DataSet objDataSet = base.GetDataSet(strSql, strTable);
			if(objDataSet == null)
				return objDataSet;

			//Get Trucks
			strSql = "SELECT TruckId, CompanyId FROM Trucks WHERE CompanyId ='"+EscapeSql(iCompanyId)+"'";
			strSql+= " ORDER BY TruckId ";

			strTable = "Trucks";
			objDataSet = base.GetDataSet(strSql, strTable, objDataSet);
			if(objDataSet == null)
				return objDataSet;

			//Get GasStations
			strSql = "SELECT GasStationId, CompanyId, GasStationName FROM GasStations WHERE CompanyId ='"+EscapeSql(iCompanyId)+"'";
			strSql+= " ORDER BY GasStationName ";

			strTable = "GasStations";
			objDataSet = base.GetDataSet(strSql, strTable, objDataSet);
			return objDataSet;
		}


		///<summary>
		///获得加油信息对象
		///</summary>
		public DataSet GetNewGasItems(string iCompanyId)
		{
			string strSql;

			// '1'='0' is never true, so no GasItems rows come back. Only the Trucks and
			// GasStations queries below return data for the company.
			strSql = "SELECT * FROM GasItems WHERE '1'='0' ";
			strSql+= " ORDER BY GasItemId ";

			string strTable = "GasItems";
			DataSet objDataSet = base.GetDataSet(strSql, strTable);
			if(objDataSet == null)
				return objDataSet;

			//Get Trucks
			strSql = "SELECT TruckId, CompanyId FROM Trucks WHERE CompanyId ='"+EscapeSql(iCompanyId)+"'";
			strSql+= " ORDER BY TruckId ";

			strTable = "Trucks";
			objDataSet = base.GetDataSet(strSql, strTable, objDataSet);
			if(objDataSet == null)
				return objDataSet;

			//Get GasStations
			strSql = "SELECT GasStationId, CompanyId, GasStationName FROM GasStations WHERE CompanyId ='"+EscapeSql(iCompanyId)+"'";
			strSql+= " ORDER BY GasStationName ";

			strTable = "GasStations";
			objDataSet = base.GetDataSet(strSql, strTable, objDataSet);
			return objDataSet;
		}


		public string UpdateGasItems(DataSet iDataSet)
		{
			string strSql;

			// The select has no filter. UpdateDataSet receives it together with the table name,
			// and its string result is returned unchanged.
			strSql = "SELECT * FROM GasItems ";
			string strTable = "GasItems";

			string strResult = base.UpdateDataSet(iDataSet, strSql, strTable);

			return strResult;
		}


		///<summary>
		///根据条件查询加油信息列表
		///</summary>
		public DataSet GetGasItems(string iGasItemId, string iTruckId, string iGasStationName, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
		{
			string strSql;

			strSql = "SELECT * FROM GasItems WHERE CompanyId ='"+EscapeSql(iCompanyId)+"'";
			// Each filter is added only when its input is not the empty string. For example,
			// iGasItemId "" and iTruckId "7" give WHERE CompanyId ='…' AND TruckId like '%7%'.
			if(iGasItemId != "")
				strSql+= " AND GasItemId ='"+EscapeSql(iGasItemId)+"'";
			if(iTruckId != "")
				strSql+= " AND TruckId like '%"+EscapeSql(iTruckId)+"%'";
			if(iGasStationName != "")
				strSql+= " AND GasStationName ='"+EscapeSql(iGasStationName)+"'";

			// When iIgnoreDate is true, both dates are left out of the query and their values have
			// no effect.
			if(! iIgnoreDate)
			{
				// Access date literals go between # signs. The dates are written month-first with
				// the invariant culture, so the query does not depend on the current culture.
				// Between includes both end dates.
				strSql+= " AND (GasItemDate Between #"+JetDate(iStartDate1);
				strSql+= "# And #"+JetDate(iStartDate2)+"#)";
			}

			strSql+= " ORDER BY GasItemId";

			string strTable = "GasItems";
			// This overload loads the GasItems table only, with no Trucks or GasStations lookups.
			return base.GetDataSet(strSql, strTable);
		}


		///<summary>
		///根据条件查询加油信息列表
		///</summary>
		public DataSet GetGasItems(string iGasItemId, string iTruckId, string iGasStationName, DateTime iStartDate1, DateTime iStartDate2, bool iIgnoreDate, string iCompanyId, string iTableName)
		{
			string strSql;

			// iTableName chooses the table that is read in place of GasItems. For "GasItems", the
			// query reads [GasItems].
			strSql = "SELECT * FROM "+EscapeName(iTableName)+" WHERE CompanyId ='"+EscapeSql(iCompanyId)+"'";
			if(iGasItemId != "")
				strSql+= " AND GasItemId ='"+EscapeSql(iGasItemId)+"'";
			if(iTruckId != "")
				strSql+= " AND TruckId like '%"+EscapeSql(iTruckId)+"%'";
			if(iGasStationName != "")
				strSql+= " AND GasStationName ='"+EscapeSql(iGasStationName)+"'";

			if(! iIgnoreDate)
			{
				// Uses the same date condition as the overload above.
				strSql+= " AND (GasItemDate Between #"+JetDate(iStartDate1);
				strSql+= "# And #"+JetDate(iStartDate2)+"#)";
			}

			strSql+= " ORDER BY GasItemId";

			// The DataSet table takes iTableName as given, without the brackets and without the
			// ']' removal that EscapeName applies in the query.
			string strTable = iTableName;
			DataSet objDataSet = base.GetDataSet(strSql, strTable);
			if(objDataSet == null)
				return objDataSet;

			//Get Trucks
			strSql = "SELECT TruckId, CompanyId FROM Trucks WHERE CompanyId ='"+EscapeSql(iCompanyId)+"'";
			strSql+= " ORDER BY TruckId ";

			strTable = "Trucks";
			objDataSet = base.GetDataSet(strSql, strTable, objDataSet);
			if(objDataSet == null)
				return objDataSet;

			//Get GasStations
			strSql = "SELECT GasStationId, CompanyId, GasStationName FROM GasStations WHERE CompanyId ='"+EscapeSql(iCompanyId)+"'";
			strSql+= " ORDER BY GasStationName ";

			strTable = "GasStations";
			objDataSet = base.GetDataSet(strSql, strTable, objDataSet);
			return objDataSet;
		}
	}
}
