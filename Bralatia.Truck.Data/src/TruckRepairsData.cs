/*
 * Reads and writes rows of the TruckRepairs table, whose records carry a repair name, linkman
 * contact details and an address, through the SuperData base class. The read methods build SQL
 * text with company ids quoted by SqlText and fetch it through GetDataSet under the table name
 * TruckRepairs, sorted by TruckRepairName. UpdateTruckRepairs writes back a caller-edited DataSet
 * through UpdateDataSet. Insert, Update, Delete and Select call the sp_TruckRepairs_* stored
 * procedures with positional OleDb parameters, and each write returns the base call's string.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.Truck.Super;
namespace Bralatia.Truck.Data{
public class TruckRepairsData:SuperData
{
#region Constructors

public TruckRepairsData()
{
}
public TruckRepairsData(string iConnectionString):base(iConnectionString)
{
}

#endregion

/// <summary>
/// Doubles single quotes so the value fits inside a '...' literal, e.g. A'B becomes A''B; null
/// stays null and concatenates as an empty literal.
/// </summary>
private static string SqlText(string iValue)
{
	return iValue==null?iValue:iValue.Replace("'","''");
}

#region Select
public DataSet GetTruckRepairs()
{
	// The '1'='1' condition is always true, so the rows of every company are read.
	string vQuery="SELECT * FROM TruckRepairs WHERE '1'='1' ";

	vQuery+=" ORDER BY TruckRepairName ";
	string vTableName="TruckRepairs";

	return GetDataSet(vQuery,vTableName);
}

public DataSet GetTruckRepairs(string iCompanyId)
{
	// A null or empty iCompanyId yields CompanyId ='' rather than an unfiltered read.
	string vQuery="SELECT * FROM TruckRepairs WHERE CompanyId ='"+SqlText(iCompanyId)+"'";

	vQuery+=" ORDER BY TruckRepairName ";
	string vTableName="TruckRepairs";

	return GetDataSet(vQuery,vTableName);
}

public DataSet GetShortTruckRepairs(string iCompanyId)
{
	// Reads just the id, company and name columns, the same three that TruckRepairItemsData loads
	// as its TruckRepairs lookup.
	string vQuery="SELECT TruckRepairId, CompanyId, TruckRepairName FROM TruckRepairs WHERE CompanyId ='"+SqlText(iCompanyId)+"'";

	vQuery+=" ORDER BY TruckRepairName ";
	string vTableName="TruckRepairs";

	return GetDataSet(vQuery,vTableName);
}
#endregion

#region Update

/// <summary>
/// Hands the caller's DataSet, a select over all TruckRepairs columns and the table name to
/// UpdateDataSet, and returns its string unchanged.
/// </summary>
public string UpdateTruckRepairs(DataSet iDataSet)
{
	string vQuery="SELECT * FROM TruckRepairs ";
	string vTableName="TruckRepairs";
	return UpdateDataSet(iDataSet,vQuery,vTableName);
}

#endregion

#region Procedures Region
public string Insert(string iTruckRepairId,string iCompanyId,string iTruckRepairName,string iTruckRepairLinkman,string iTruckRepairLinkmanPhone,string iTruckRepairLinkmanHandset,string iTruckRepairAddress,string iRemark,string iOperator,System.DateTime iOperationTime)
{
int recordsAffected=0;
// OleDb binds parameters by position rather than by name, so these ten must stay in the order
// sp_TruckRepairs_Insert expects. The sizes give the declared widths, e.g. 8 characters for
// TruckRepairLinkman and 20 for each phone field.
OleDbParameter[] parameterList;OleDbParameter[] paramArray = new OleDbParameter[10];
paramArray[0]= new OleDbParameter("TruckRepairId",OleDbType.VarChar,16);
paramArray[1]= new OleDbParameter("CompanyId",OleDbType.VarChar,4);
paramArray[2]= new OleDbParameter("TruckRepairName",OleDbType.VarChar,50);
paramArray[3]= new OleDbParameter("TruckRepairLinkman",OleDbType.VarChar,8);
paramArray[4]= new OleDbParameter("TruckRepairLinkmanPhone",OleDbType.VarChar,20);
paramArray[5]= new OleDbParameter("TruckRepairLinkmanHandset",OleDbType.VarChar,20);
paramArray[6]= new OleDbParameter("TruckRepairAddress",OleDbType.VarChar,150);
paramArray[7]= new OleDbParameter("Remark",OleDbType.VarChar,250);
paramArray[8]= new OleDbParameter("Operator",OleDbType.VarChar,16);
paramArray[9]= new OleDbParameter("OperationTime",OleDbType.Date);
parameterList=paramArray;
parameterList[0].Value=iTruckRepairId;
parameterList[1].Value=iCompanyId;
parameterList[2].Value=iTruckRepairName;
parameterList[3].Value=iTruckRepairLinkman;
parameterList[4].Value=iTruckRepairLinkmanPhone;
parameterList[5].Value=iTruckRepairLinkmanHandset;
parameterList[6].Value=iTruckRepairAddress;
parameterList[7].Value=iRemark;
parameterList[8].Value=iOperator;
parameterList[9].Value=iOperationTime;
// recordsAffected is filled by RunProcedure, but only its string result is returned.
return RunProcedure("sp_TruckRepairs_Insert",parameterList,out recordsAffected);
}

public string Update(string iTruckRepairId,string iCompanyId,string iTruckRepairName,string iTruckRepairLinkman,string iTruckRepairLinkmanPhone,string iTruckRepairLinkmanHandset,string iTruckRepairAddress,string iRemark,string iOperator,System.DateTime iOperationTime)
{
int recordsAffected=0;
// Same ten parameters in the same order as Insert, bound by position to sp_TruckRepairs_Update.
OleDbParameter[] parameterList;OleDbParameter[] paramArray = new OleDbParameter[10];
paramArray[0]= new OleDbParameter("TruckRepairId",OleDbType.VarChar,16);
paramArray[1]= new OleDbParameter("CompanyId",OleDbType.VarChar,4);
paramArray[2]= new OleDbParameter("TruckRepairName",OleDbType.VarChar,50);
paramArray[3]= new OleDbParameter("TruckRepairLinkman",OleDbType.VarChar,8);
paramArray[4]= new OleDbParameter("TruckRepairLinkmanPhone",OleDbType.VarChar,20);
paramArray[5]= new OleDbParameter("TruckRepairLinkmanHandset",OleDbType.VarChar,20);
paramArray[6]= new OleDbParameter("TruckRepairAddress",OleDbType.VarChar,150);
paramArray[7]= new OleDbParameter("Remark",OleDbType.VarChar,250);
paramArray[8]= new OleDbParameter("Operator",OleDbType.VarChar,16);
paramArray[9]= new OleDbParameter("OperationTime",OleDbType.Date);
parameterList=paramArray;
parameterList[0].Value=iTruckRepairId;
parameterList[1].Value=iCompanyId;
parameterList[2].Value=iTruckRepairName;
parameterList[3].Value=iTruckRepairLinkman;
parameterList[4].Value=iTruckRepairLinkmanPhone;
parameterList[5].Value=iTruckRepairLinkmanHandset;
parameterList[6].Value=iTruckRepairAddress;
parameterList[7].Value=iRemark;
parameterList[8].Value=iOperator;
parameterList[9].Value=iOperationTime;
return RunProcedure("sp_TruckRepairs_Update",parameterList,out recordsAffected);
}

public string Delete(string iTruckRepairId,string iCompanyId)
{
int recordsAffected=0;
// Only the repair id and company id are sent, in that order.
OleDbParameter[] parameterList;OleDbParameter[] paramArray = new OleDbParameter[2];
paramArray[0]= new OleDbParameter("TruckRepairId",OleDbType.VarChar,16);
paramArray[1]= new OleDbParameter("CompanyId",OleDbType.VarChar,4);
parameterList=paramArray;
parameterList[0].Value=iTruckRepairId;
parameterList[1].Value=iCompanyId;
return RunProcedure("sp_TruckRepairs_Delete",parameterList,out recordsAffected);
}

public DataSet Select(string iTruckRepairId,string iCompanyId)
{
// This RunProcedure overload takes the table name TruckRepairs and returns a DataSet instead of a
// status string.
OleDbParameter[] parameterList;OleDbParameter[] paramArray = new OleDbParameter[2];
paramArray[0]= new OleDbParameter("TruckRepairId",OleDbType.VarChar,16);
paramArray[1]= new OleDbParameter("CompanyId",OleDbType.VarChar,4);
parameterList=paramArray;
parameterList[0].Value=iTruckRepairId;
parameterList[1].Value=iCompanyId;
return RunProcedure("sp_TruckRepairs_Select",parameterList,"TruckRepairs");
}
#endregion

}
}
