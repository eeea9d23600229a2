/*
 * Reads and writes rows of the TruckMarks table through the SuperData base class. The read methods
 * build SQL text with company ids quoted by SqlText and pass it to GetDataSet under the table name
 * TruckMarks, sorted by TruckMarkName. UpdateTruckMarks sends a caller-edited DataSet back through
 * UpdateDataSet. Insert, Update, Delete and Select instead call the sp_TruckMarks_* stored
 * procedures with positional OleDb parameters, and each write returns the string the base call
 * gives back.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Bralatia.Truck.Super;
namespace Bralatia.Truck.Data{
public class TruckMarksData:SuperData
{
#region Constructors

public TruckMarksData()
{
}
public TruckMarksData(string iConnectionString):base(iConnectionString)
{
}

#endregion

/// <summary>
/// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil becomes
/// O''Neil; null comes back as null, which string concatenation then turns into an empty literal
/// ''.
/// </summary>
private static string SqlText(string iValue)
{
	return iValue==null?iValue:iValue.Replace("'","''");
}

#region Select
/// <summary>
/// The always-true '1'='1' condition selects the rows of every company.
/// </summary>
public DataSet GetTruckMarks()
{
	string vQuery="SELECT * FROM TruckMarks WHERE '1'='1' ";

	vQuery+=" ORDER BY TruckMarkName ";
	string vTableName="TruckMarks";

	return GetDataSet(vQuery,vTableName);
}

public DataSet GetTruckMarks(string iCompanyId)
{
	string vQuery="SELECT * FROM TruckMarks WHERE CompanyId ='"+SqlText(iCompanyId)+"'";

	vQuery+=" ORDER BY TruckMarkName ";
	string vTableName="TruckMarks";

	return GetDataSet(vQuery,vTableName);
}

/// <summary>
/// Loads only the id, company and name columns of the same rows that GetTruckMarks(iCompanyId)
/// returns.
/// </summary>
public DataSet GetShortTruckMarks(string iCompanyId)
{
	string vQuery="SELECT TruckMarkId, CompanyId, TruckMarkName FROM TruckMarks WHERE CompanyId ='"+SqlText(iCompanyId)+"'";

	vQuery+=" ORDER BY TruckMarkName ";
	string vTableName="TruckMarks";

	return GetDataSet(vQuery,vTableName);
}
#endregion

#region Update

/// <summary>
/// Hands the caller's DataSet, a select over all TruckMarks columns and the table name to
/// UpdateDataSet, and returns its string unchanged.
/// </summary>
public string UpdateTruckMarks(DataSet iDataSet)
{
	string vQuery="SELECT * FROM TruckMarks ";
	string vTableName="TruckMarks";
	return UpdateDataSet(iDataSet,vQuery,vTableName);
}

#endregion

#region Procedures Region
public string Insert(string iTruckMarkId,string iCompanyId,string iTruckMarkName,string iRemark,string iOperator,System.DateTime iOperationTime)
{
int recordsAffected=0;
// OleDb binds parameters by position, not by name, so this order must match the parameter order of
// sp_TruckMarks_Insert; the sizes give the declared widths, e.g. 4 characters for CompanyId.
OleDbParameter[] parameterList;OleDbParameter[] paramArray = new OleDbParameter[6];
paramArray[0]= new OleDbParameter("TruckMarkId",OleDbType.VarChar,16);
paramArray[1]= new OleDbParameter("CompanyId",OleDbType.VarChar,4);
paramArray[2]= new OleDbParameter("TruckMarkName",OleDbType.VarChar,50);
paramArray[3]= new OleDbParameter("Remark",OleDbType.VarChar,250);
paramArray[4]= new OleDbParameter("Operator",OleDbType.VarChar,16);
paramArray[5]= new OleDbParameter("OperationTime",OleDbType.Date);
parameterList=paramArray;
parameterList[0].Value=iTruckMarkId;
parameterList[1].Value=iCompanyId;
parameterList[2].Value=iTruckMarkName;
parameterList[3].Value=iRemark;
parameterList[4].Value=iOperator;
parameterList[5].Value=iOperationTime;
// The row count arrives in recordsAffected, but only the string result reaches the caller.
return RunProcedure("sp_TruckMarks_Insert",parameterList,out recordsAffected);
}

public string Update(string iTruckMarkId,string iCompanyId,string iTruckMarkName,string iRemark,string iOperator,System.DateTime iOperationTime)
{
int recordsAffected=0;
// Same six parameters in the same order as Insert, here bound by position to sp_TruckMarks_Update.
OleDbParameter[] parameterList;OleDbParameter[] paramArray = new OleDbParameter[6];
paramArray[0]= new OleDbParameter("TruckMarkId",OleDbType.VarChar,16);
paramArray[1]= new OleDbParameter("CompanyId",OleDbType.VarChar,4);
paramArray[2]= new OleDbParameter("TruckMarkName",OleDbType.VarChar,50);
paramArray[3]= new OleDbParameter("Remark",OleDbType.VarChar,250);
paramArray[4]= new OleDbParameter("Operator",OleDbType.VarChar,16);
paramArray[5]= new OleDbParameter("OperationTime",OleDbType.Date);
parameterList=paramArray;
parameterList[0].Value=iTruckMarkId;
parameterList[1].Value=iCompanyId;
parameterList[2].Value=iTruckMarkName;
parameterList[3].Value=iRemark;
parameterList[4].Value=iOperator;
parameterList[5].Value=iOperationTime;
return RunProcedure("sp_TruckMarks_Update",parameterList,out recordsAffected);
}

public string Delete(string iTruckMarkId,string iCompanyId)
{
int recordsAffected=0;
// Passes only the mark id and company id, in that order, to sp_TruckMarks_Delete.
OleDbParameter[] parameterList;OleDbParameter[] paramArray = new OleDbParameter[2];
paramArray[0]= new OleDbParameter("TruckMarkId",OleDbType.VarChar,16);
paramArray[1]= new OleDbParameter("CompanyId",OleDbType.VarChar,4);
parameterList=paramArray;
parameterList[0].Value=iTruckMarkId;
parameterList[1].Value=iCompanyId;
return RunProcedure("sp_TruckMarks_Delete",parameterList,out recordsAffected);
}

public DataSet Select(string iTruckMarkId,string iCompanyId)
{
// Unlike the write methods, this call uses the RunProcedure overload that takes the table name
// TruckMarks and returns a DataSet.
OleDbParameter[] parameterList;OleDbParameter[] paramArray = new OleDbParameter[2];
paramArray[0]= new OleDbParameter("TruckMarkId",OleDbType.VarChar,16);
paramArray[1]= new OleDbParameter("CompanyId",OleDbType.VarChar,4);
parameterList=paramArray;
parameterList[0].Value=iTruckMarkId;
parameterList[1].Value=iCompanyId;
return RunProcedure("sp_TruckMarks_Select",parameterList,"TruckMarks");
}
#endregion

}
}
