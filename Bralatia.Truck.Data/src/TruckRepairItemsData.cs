/*
 * Loads repair-item rows together with the company's Trucks and TruckRepairs lookup lists into one
 * DataSet, and writes edited repair items back. Each multi-table read runs its queries in a fixed
 * order. The repair-item query creates the DataSet first, and the Trucks and TruckRepairs queries
 * are then passed that same DataSet. A null from any step is returned at once, so the later
 * queries are skipped. The filtered searches assemble WHERE clauses from optional arguments,
 * checking text with SqlText, flags with SqlFlag and the table name with SqlName before splicing
 * them in.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.Truck.Super;
namespace Bralatia.Truck.Data{
public class TruckRepairItemsData:SuperData
{
#region Constructors

public TruckRepairItemsData()
{
}
public TruckRepairItemsData(string iConnectionString):base(iConnectionString)
{
}

#endregion

private static string SqlText(string iValue)
{
	return iValue==null?iValue:iValue.Replace("'","''");
}

/// <summary>
/// Lets through only a trimmed True or False in any case, or an optional leading minus followed by
/// one or more digits, because the result is spliced into SQL unquoted. For example " -1 " gives
/// "-1" and "0" gives "0", while null, "", "-", "+1" or "Yes" throw ArgumentException.
/// </summary>
private static string SqlFlag(string iValue)
{
	string vValue=iValue==null?"":iValue.Trim();
	if (String.Compare(vValue,"True",true)==0 || String.Compare(vValue,"False",true)==0) return vValue;
	int vStart=vValue.StartsWith("-")?1:0;
	if (vValue.Length<=vStart) throw new ArgumentException("Invalid flag value.");
	for (int i=vStart;i<vValue.Length;i++)
	{
		if (vValue[i]<'0' || vValue[i]>'9') throw new ArgumentException("Invalid flag value.");
	}
	return vValue;
}

/// <summary>
/// Wraps a non-empty name in brackets, e.g. TruckRepairItems becomes [TruckRepairItems]. A ']'
/// would end the bracketed name early, so names containing one are rejected, as are null and empty
/// names.
/// </summary>
private static string SqlName(string iValue)
{
	if (iValue==null || iValue.Length==0 || iValue.IndexOf(']')>=0) throw new ArgumentException("Invalid table name.");
	return "["+iValue+"]";
}

#region Select

public DataSet GetTruckRepairItems()
{
DataSet vDataSet;

	string vQuery="SELECT * FROM TruckRepairItems WHERE '1'='1' ";

	vQuery+=" ORDER BY TruckRepairItemId ";
	string vTableName="TruckRepairItems";

	vDataSet=GetDataSet(vQuery, vTableName );
	if (vDataSet==null) return vDataSet;

	vQuery="SELECT TruckId, CompanyId FROM Trucks WHERE '1'='1' ";

	vQuery+=" ORDER BY TruckId ";
	vTableName="Trucks";

	vDataSet=GetDataSet(vQuery, vTableName, vDataSet );
	if (vDataSet==null) return vDataSet;

	vQuery="SELECT TruckRepairId, CompanyId, TruckRepairName FROM TruckRepairs WHERE '1'='1' ";

	vQuery+=" ORDER BY TruckRepairName ";
	vTableName="TruckRepairs";

	vDataSet=GetDataSet( vQuery, vTableName, vDataSet );
	return vDataSet;
}

public DataSet GetTruckRepairItems(string iCompanyId)
{
DataSet vDataSet;

	string vQuery="SELECT * FROM TruckRepairItems WHERE CompanyId ='"+SqlText(iCompanyId)+"'";

	vQuery+=" ORDER BY TruckRepairItemId ";
	string vTableName="TruckRepairItems";

	vDataSet=GetDataSet(vQuery, vTableName );
	if (vDataSet==null) return vDataSet;

	vQuery="SELECT TruckId, CompanyId FROM Trucks WHERE CompanyId ='"+SqlText(iCompanyId)+"'";

	vQuery+=" ORDER BY TruckId ";
	vTableName="Trucks";

	vDataSet=GetDataSet(vQuery, vTableName, vDataSet );
	if (vDataSet==null) return vDataSet;

	vQuery="SELECT TruckRepairId, CompanyId, TruckRepairName FROM TruckRepairs WHERE CompanyId ='"+SqlText(iCompanyId)+"'";

	vQuery+=" ORDER BY TruckRepairName ";
	vTableName="TruckRepairs";

	vDataSet=GetDataSet( vQuery,vTableName, vDataSet );
	return vDataSet;
}

public DataSet GetNewTruckRepairItems(string iCompanyId)
{
DataSet vDataSet;

	// The '1'='0' condition matches no row, so the TruckRepairItems table comes back with no rows
	// while the company's Trucks and TruckRepairs lists are still loaded.
	string vQuery="SELECT * FROM TruckRepairItems WHERE '1'='0' ";

	vQuery+=" ORDER BY TruckRepairItemId ";
	string vTableName="TruckRepairItems";

	vDataSet=GetDataSet(vQuery, vTableName );
	if (vDataSet==null) return vDataSet;

	vQuery="SELECT TruckId, CompanyId FROM Trucks WHERE CompanyId ='"+SqlText(iCompanyId)+"'";

	vQuery+=" ORDER BY TruckId ";
	vTableName="Trucks";

	vDataSet=GetDataSet( vQuery, vTableName, vDataSet );
	if (vDataSet==null) return vDataSet;

	vQuery="SELECT TruckRepairId, CompanyId, TruckRepairName FROM TruckRepairs WHERE CompanyId ='"+SqlText(iCompanyId)+"'";

	vQuery+=" ORDER BY TruckRepairName ";
	vTableName="TruckRepairs";

	vDataSet=GetDataSet( vQuery, vTableName, vDataSet );
	return vDataSet;
}
#endregion

#region Update

/// <summary>
/// Hands the caller's DataSet, a select over all TruckRepairItems columns and the table name to
/// UpdateDataSet, and returns its string unchanged.
/// </summary>
public string UpdateTruckRepairItems(DataSet iDataSet)
{
	string vQuery="SELECT * FROM TruckRepairItems ";
	string vTableName="TruckRepairItems";
	return UpdateDataSet(iDataSet,vQuery,vTableName);
}

#endregion

#region Procedures Region
public DataSet GetTruckRepairItems(string iTruckRepairItemId, string iTruckId, string iTruckRepairName, string iTruckRepairItemIsRegular, string iTruckRepairItemIsOk, System.DateTime iStartDate1, System.DateTime iStartDate2, bool iIgnoreDate, string iCompanyId)
{

	string vQuery="SELECT * FROM TruckRepairItems WHERE CompanyId ='"+SqlText(iCompanyId)+"'";
	
// An empty string skips a text filter and "-1" skips a flag filter. A null text argument is not
// skipped and, through SqlText, is compared against ''.
if (iTruckRepairItemId!="") vQuery=vQuery+" AND TruckRepairItemId ='"+SqlText(iTruckRepairItemId)+"'";
// Substring match: "12" finds truck ids such as A120 or 312.
if (iTruckId!="") vQuery=vQuery+" AND TruckId like '%"+SqlText(iTruckId)+"%'";
if (iTruckRepairName!="") vQuery=vQuery+" AND TruckRepairName ='"+SqlText(iTruckRepairName)+"'";
if (iTruckRepairItemIsRegular!="-1") vQuery=vQuery+" AND TruckRepairItemIsRegular ="+SqlFlag(iTruckRepairItemIsRegular);
if (iTruckRepairItemIsOk!="-1") vQuery=vQuery+" AND TruckRepairItemIsOk ="+SqlFlag(iTruckRepairItemIsOk);

// Dates are written as #...# literals month-first with the invariant culture, and Between
// includes both ends.
if (!iIgnoreDate)
{
	vQuery=vQuery+" AND (TruckRepairItemDate Between #"+JetDate(iStartDate1);
	vQuery=vQuery+"# And #"+JetDate(iStartDate2)+"#)";
}

	vQuery=vQuery+" ORDER BY TruckRepairItemId";
	string vTableName="TruckRepairItems";

		return GetDataSet(vQuery,vTableName);
}

/// <summary>
/// Runs the same filters against the table named by iTableName, which also names the result table.
/// It then adds the company's Trucks and TruckRepairs lists as the other multi-table reads do.
/// </summary>
public DataSet GetTruckRepairItems(string iTruckRepairItemId, string iTruckId, string iTruckRepairName, string iTruckRepairItemIsRegular, string iTruckRepairItemIsOk, System.DateTime iStartDate1, System.DateTime iStartDate2, bool iIgnoreDate,string iCompanyId,string iTableName)
{
DataSet vDataSet;

	string vQuery="SELECT * FROM "+SqlName(iTableName)+" WHERE CompanyId ='"+SqlText(iCompanyId)+"'";
	
if (iTruckRepairItemId!="") vQuery=vQuery+" AND TruckRepairItemId ='"+SqlText(iTruckRepairItemId)+"'";
if (iTruckId!="") vQuery=vQuery+" AND TruckId like '%"+SqlText(iTruckId)+"%'";
if (iTruckRepairName!="") vQuery=vQuery+" AND TruckRepairName ='"+SqlText(iTruckRepairName)+"'";
if (iTruckRepairItemIsRegular!="-1") vQuery=vQuery+" AND TruckRepairItemIsRegular ="+SqlFlag(iTruckRepairItemIsRegular);
if (iTruckRepairItemIsOk!="-1") vQuery=vQuery+" AND TruckRepairItemIsOk ="+SqlFlag(iTruckRepairItemIsOk);

if (!iIgnoreDate)
{
	vQuery=vQuery+" AND (TruckRepairItemDate Between #"+JetDate(iStartDate1);
	vQuery=vQuery+"# And #"+JetDate(iStartDate2)+"#)";
}

	vQuery=vQuery+" ORDER BY TruckRepairItemId";
	string vTableName=iTableName;

	vDataSet=GetDataSet(vQuery,vTableName);
	if (vDataSet==null) return vDataSet;

	vQuery="SELECT TruckId, CompanyId FROM Trucks WHERE CompanyId ='"+SqlText(iCompanyId)+"'";

	vQuery+=" ORDER BY TruckId ";
	vTableName="Trucks";

	vDataSet=GetDataSet( vQuery, vTableName, vDataSet );
	if (vDataSet==null) return vDataSet;

	vQuery="SELECT TruckRepairId, CompanyId, TruckRepairName FROM TruckRepairs WHERE CompanyId ='"+SqlText(iCompanyId)+"'";

	vQuery+=" ORDER BY TruckRepairName ";
	vTableName="TruckRepairs";

	vDataSet=GetDataSet( vQuery, vTableName, vDataSet );
	return vDataSet;
}

#endregion
}
}
