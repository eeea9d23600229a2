/*
 * Loads and saves truck data as one DataSet built up step by step. A loader first fetches the
 * truck rows, then passes the same DataSet back into GetDataSet for each further query. Each query
 * adds its own table: check items, insurance items and, in most loaders, lookups of marks,
 * statuses, teams, types, areas, colours, check types, insurance companies and insurances. The
 * loaders differ in filter: all companies, one company, a schema-only set for new entries, or a
 * search whose matching truck ids also select the item rows. SqlValue and SqlName escape values
 * and object names before they are pasted into SQL text. UpdateTrucks writes the Trucks table
 * back.
 */
using System;
using System.Data.OleDb;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
	public class TrucksData:SuperData
	{
		public TrucksData()
		{
		}

		/// <summary>
		/// The connection string goes to SuperData; the parameterless constructor calls SuperData's
		/// parameterless one.
		/// </summary>
		public TrucksData(string iConnectionString):base(iConnectionString)
		{
		}

		/// <summary>
		/// Same quote doubling as in TruckStatusesData: a'b becomes a''b, and null stays null.
		/// </summary>
		private static string SqlValue(string iValue)
		{//转义SQL字符串中的单引号
			if (iValue==null) return iValue;
			return iValue.Replace("'","''");
		}

		/// <summary>
		/// Brackets each dot-separated part of a table or view name and doubles any ] inside it, so
		/// dbo.Truck View becomes [dbo].[Truck View]. A part already in brackets is first unwrapped
		/// and its ]] turned back into ]. For example, [a]]b] unwraps to a]b and is rewrapped as
		/// [a]]b], so it comes out unchanged rather than bracketed twice.
		/// </summary>
		private static string SqlName(string iName)
		{//以方括号引用表名(视图名)
			if (iName==null) return iName;
			string[] strParts=iName.Split('.');
			for (int i=0;i<strParts.Length;i++)
			{
				string strPart=strParts[i];
				if (strPart.Length>=2 && strPart.StartsWith("[") && strPart.EndsWith("]"))
					strPart=strPart.Substring(1,strPart.Length-2).Replace("]]","]");
				// Doubling ] after the unwrap keeps the bracketed part readable as one identifier
				// even when the name itself contains ].
				strParts[i]="["+strPart.Replace("]","]]")+"]";
			}
			return string.Join(".",strParts);
		}

		/// <summary>
		/// Loads all companies' data into one DataSet, twelve tables in all, Trucks first. If any
		/// GetDataSet call returns null, the method stops and returns null rather than the
		/// part-filled set.
		/// </summary>
		public System.Data.DataSet GetTrucks()
		{//取数据库中对象数据集
			string strSql="SELECT * FROM Trucks WHERE '1'='1' ";
			strSql+=" ORDER BY TruckId ";
			string strTableName="Trucks";
			System.Data.DataSet objDataSet;
			objDataSet=GetDataSet(strSql,strTableName);
			if (objDataSet==null) return objDataSet;

			//增加TruckCheckItems
			strSql="SELECT * FROM TruckCheckItems WHERE '1'='1' ";			
			// Check items come in full, for every truck, ordered by their date rather than by
			// truck; rows relate to trucks only through their own TruckId.
			strSql+=" ORDER BY TruckCheckItemDate ";
			strTableName="TruckCheckItems";			
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;

			//增加TruckInsuranceItems
			strSql="SELECT * FROM TruckInsuranceItems WHERE '1'='1' ";			
			strSql+=" ORDER BY TruckInsuranceItemDate ";
			strTableName="TruckInsuranceItems";			
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;

			//增加TruckMarks，只取关键字表
			strSql="SELECT TruckMarkId, CompanyId, TruckMarkName FROM TruckMarks WHERE '1'='1' ";
			// Lookups carry only their id, CompanyId and name columns, not whole rows, and are
			// ordered by name.
			strSql+=" ORDER BY TruckMarkName ";
			strTableName="TruckMarks";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;
			
			//增加TruckStatuses，只取关键字表
			strSql="SELECT TruckStatusId, CompanyId, TruckStatusName FROM TruckStatuses WHERE '1'='1' ";
			strSql+=" ORDER BY TruckStatusName ";
			strTableName="TruckStatuses";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;
						
			//增加TruckTeams，只取关键字表
			strSql="SELECT TruckTeamId, CompanyId, TruckTeamName FROM TruckTeams WHERE '1'='1' ";
			strSql+=" ORDER BY TruckTeamName ";
			strTableName="TruckTeams";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;
			
			//增加TruckTypes，只取关键字表
			strSql="SELECT TruckTypeId, CompanyId, TruckTypeName FROM TruckTypes WHERE '1'='1' ";
			strSql+=" ORDER BY TruckTypeName ";
			strTableName="TruckTypes";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;			

			//增加Areas，只取关键字表
			strSql="SELECT AreaId, CompanyId, AreaName, AreaParentId FROM Areas WHERE '1'='1' ";
			// Areas also brings AreaParentId and is ordered by AreaId rather than by name, unlike
			// the other lookups.
			strSql+=" ORDER BY AreaId ";
			strTableName="Areas";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;			

			//增加Colors，只取关键字表
			strSql="SELECT ColorId, CompanyId, ColorName FROM Colors WHERE '1'='1' ";
			strSql+=" ORDER BY ColorName ";
			strTableName="Colors";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;

			//增加TruckCheckTypes，只取关键字表
			strSql="SELECT TruckCheckTypeId, CompanyId, TruckCheckTypeName FROM TruckCheckTypes WHERE '1'='1' ";
			strSql+=" ORDER BY TruckCheckTypeName ";
			strTableName="TruckCheckTypes";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;

			//增加InsuranceCompanys，只取关键字表
			strSql="SELECT InsuranceCompanyId, CompanyId, InsuranceCompanyName FROM InsuranceCompanys WHERE '1'='1' ";
			strSql+=" ORDER BY InsuranceCompanyName ";
			strTableName="InsuranceCompanys";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;

			//增加Insurances，只取关键字表
			strSql="SELECT InsuranceId, CompanyId, InsuranceName FROM Insurances WHERE '1'='1' ";
			strSql+=" ORDER BY InsuranceName ";
			strTableName="Insurances";
			// The last result is returned unchecked, so a null here reaches the caller just as the
			// earlier checks would return it.
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);

			return objDataSet;
		}

		/// <summary>
		/// Same twelve queries as GetTrucks(), but every one, items and lookups included, is
		/// limited to one company. For example, iCompanyId 0001 adds WHERE CompanyId ='0001' to
		/// each.
		/// </summary>
		public System.Data.DataSet GetTrucks(string iCompanyId)
		{//取数据库中对象数据集
			string strSql="SELECT * FROM Trucks WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY TruckId ";
			string strTableName="Trucks";
			System.Data.DataSet objDataSet;
			objDataSet=GetDataSet(strSql,strTableName);
			if (objDataSet==null) return objDataSet;

			//增加TruckCheckItems
			strSql="SELECT * FROM TruckCheckItems WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";			
			strSql+=" ORDER BY TruckCheckItemDate ";
			strTableName="TruckCheckItems";			
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;

			//增加TruckInsuranceItems
			strSql="SELECT * FROM TruckInsuranceItems WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";			
			strSql+=" ORDER BY TruckInsuranceItemDate ";
			strTableName="TruckInsuranceItems";			
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;

			//增加TruckMarks
			strSql="SELECT TruckMarkId, CompanyId, TruckMarkName FROM TruckMarks WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY TruckMarkName ";
			strTableName="TruckMarks";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;
			
			//增加TruckStatuses
			strSql="SELECT TruckStatusId, CompanyId, TruckStatusName FROM TruckStatuses WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY TruckStatusName ";
			strTableName="TruckStatuses";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;
						
			//增加TruckTeams
			strSql="SELECT TruckTeamId, CompanyId, TruckTeamName FROM TruckTeams WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY TruckTeamName ";
			strTableName="TruckTeams";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;
			
			//增加TruckTypes
			strSql="SELECT TruckTypeId, CompanyId, TruckTypeName FROM TruckTypes WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY TruckTypeName ";
			strTableName="TruckTypes";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;			

			//增加Areas
			strSql="SELECT AreaId, CompanyId, AreaName, AreaParentId  FROM Areas WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY AreaId ";
			strTableName="Areas";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;			

			//增加Colors
			strSql="SELECT ColorId, CompanyId, ColorName FROM Colors WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY ColorName ";
			strTableName="Colors";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;

			//增加TruckCheckTypes
			strSql="SELECT TruckCheckTypeId, CompanyId, TruckCheckTypeName FROM TruckCheckTypes WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY TruckCheckTypeName ";
			strTableName="TruckCheckTypes";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;

			//增加InsuranceCompanys
			strSql="SELECT InsuranceCompanyId, CompanyId, InsuranceCompanyName FROM InsuranceCompanys WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY InsuranceCompanyName ";
			strTableName="InsuranceCompanys";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;

			//增加Insurances
			strSql="SELECT InsuranceId, CompanyId, InsuranceName FROM Insurances WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY InsuranceName ";
			strTableName="Insurances";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);

			return objDataSet;
		}

		/// <summary>
		/// Prepares a set for entering new trucks. The condition '1'='0' is never true, so Trucks,
		/// TruckCheckItems and TruckInsuranceItems come back with their columns but no rows. The
		/// lookup tables are still filled for iCompanyId.
		/// </summary>
		public System.Data.DataSet GetNewTrucks(string iCompanyId)
		{//取数据库中对象数据集
			string strSql="SELECT * FROM Trucks WHERE '1'='0' ";
			strSql+=" ORDER BY TruckId ";
			string strTableName="Trucks";
			System.Data.DataSet objDataSet;
			objDataSet=GetDataSet(strSql,strTableName);
			if (objDataSet==null) return objDataSet;

			//增加TruckCheckItems		
			strSql="SELECT * FROM TruckCheckItems WHERE '1'='0' ";			
			strSql+=" ORDER BY TruckCheckItemDate ";
			strTableName="TruckCheckItems";			
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;

			//增加TruckInsuranceItems		
			strSql="SELECT * FROM TruckInsuranceItems WHERE '1'='0' ";			
			strSql+=" ORDER BY TruckInsuranceItemDate ";
			strTableName="TruckInsuranceItems";			
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;

			//增加TruckMarks
			strSql="SELECT TruckMarkId, CompanyId, TruckMarkName FROM TruckMarks WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY TruckMarkName ";
			strTableName="TruckMarks";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;
			
			//增加TruckStatuses
			strSql="SELECT TruckStatusId, CompanyId, TruckStatusName FROM TruckStatuses WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY TruckStatusName ";
			strTableName="TruckStatuses";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;
						
			//增加TruckTeams
			strSql="SELECT TruckTeamId, CompanyId, TruckTeamName FROM TruckTeams WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY TruckTeamName ";
			strTableName="TruckTeams";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;
			
			//增加TruckTypes
			strSql="SELECT TruckTypeId, CompanyId, TruckTypeName FROM TruckTypes WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY TruckTypeName ";
			strTableName="TruckTypes";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;			

			//增加Areas
			strSql="SELECT AreaId, CompanyId, AreaName, AreaParentId  FROM Areas WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY AreaId ";
			strTableName="Areas";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;			

			//增加Colors
			strSql="SELECT ColorId, CompanyId, ColorName FROM Colors WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY ColorName ";
			strTableName="Colors";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;

			//增加TruckCheckTypes
			strSql="SELECT TruckCheckTypeId, CompanyId, TruckCheckTypeName FROM TruckCheckTypes WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY TruckCheckTypeName ";
			strTableName="TruckCheckTypes";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;

			//增加InsuranceCompanys
			strSql="SELECT InsuranceCompanyId, CompanyId, InsuranceCompanyName FROM InsuranceCompanys WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY InsuranceCompanyName ";
			strTableName="InsuranceCompanys";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;

			//增加Insurances
			strSql="SELECT InsuranceId, CompanyId, InsuranceName FROM Insurances WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY InsuranceName ";
			strTableName="Insurances";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);

			return objDataSet;
		}

		/// <summary>
		/// Only TruckId and CompanyId of one company's trucks, in a DataSet holding just the Trucks
		/// table; a null from GetDataSet is returned as is.
		/// </summary>
		public System.Data.DataSet GetShortTrucks(string iCompanyId)
		{//取数据库中对象的简表数据集
			string strSql="SELECT TruckId, CompanyId FROM Trucks WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY TruckId ";
			string strTableName="Trucks";
			System.Data.DataSet objDataSet;
			objDataSet=GetDataSet(strSql,strTableName);
			return objDataSet;
		}

		/// <summary>
		/// Writes back only the Trucks table of the given DataSet, using an unfiltered all-column
		/// SELECT; item and lookup tables loaded alongside are not named here.
		/// </summary>
		public string UpdateTrucks(System.Data.DataSet iDataSet)
		{//更新数据集中对象数据到数据库
			string strSql="SELECT * FROM Trucks ";
			string strTableName="Trucks";			
			return UpdateDataSet(iDataSet,strSql,strTableName); 
		}

		/// <summary>
		/// Searches one company's trucks. Two queries grow in step: strSql selects whole Trucks
		/// rows, and strSqlId selects only TruckId under the same conditions. strSqlId later limits
		/// the item tables with TruckId IN (...). Only Trucks, TruckCheckItems and
		/// TruckInsuranceItems are loaded, with no lookups.
		/// </summary>
		public System.Data.DataSet GetTrucks(string iTruckId, string iTruckTeamName,
				string iTruckTypeName, string iTruckMarkName, string iTruckStatusName,string iTruckMasterName,
				System.DateTime iStartDate1, System.DateTime iStartDate2,bool iIgnoreDate,string iCompanyId)
		{//查询时Trucks
			string strSql="SELECT * FROM Trucks WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			string strSqlId="SELECT TruckId FROM Trucks WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			
			// An empty string skips a criterion. TruckId must match exactly, while the name
			// criteria below match anywhere in the text. For example, iTruckTeamName East adds AND
			// TruckTeamName like '%East%' to both queries.
			if (iTruckId!="")
			{
				strSql=strSql+" AND TruckId ="+"'"+SqlValue(iTruckId)+"'";
				strSqlId=strSqlId+" AND TruckId ="+"'"+SqlValue(iTruckId)+"'";
			}
			if (iTruckTeamName!="")
			{
				strSql=strSql+" AND TruckTeamName like '%"+SqlValue(iTruckTeamName)+"%'";
				strSqlId=strSqlId+" AND TruckTeamName like '%"+SqlValue(iTruckTeamName)+"%'";
			}
			if (iTruckTypeName!="")
			{
				strSql=strSql+" AND TruckTypeName like '%"+SqlValue(iTruckTypeName)+"%'";
				strSqlId=strSqlId+" AND TruckTypeName like '%"+SqlValue(iTruckTypeName)+"%'";
			}
			if (iTruckMarkName!="")
			{
				strSql=strSql+" AND TruckMarkName like '%"+SqlValue(iTruckMarkName)+"%'";
				strSqlId=strSqlId+" AND TruckMarkName like '%"+SqlValue(iTruckMarkName)+"%'";
			}
			if (iTruckStatusName!="")
			{
				strSql=strSql+" AND TruckStatusName like '%"+SqlValue(iTruckStatusName)+"%'";
				strSqlId=strSqlId+" AND TruckStatusName like '%"+SqlValue(iTruckStatusName)+"%'";
			}
			if (iTruckMasterName!="")
			{
				strSql=strSql+" AND TruckMasterName like '%"+SqlValue(iTruckMasterName)+"%'";
				strSqlId=strSqlId+" AND TruckMasterName like '%"+SqlValue(iTruckMasterName)+"%'";
			}
			// The date range goes in as #date# literals written month-first with the invariant
			// culture, whatever the current culture is. BETWEEN includes both ends, and any
			// time of day is dropped.
			if (!iIgnoreDate)
			{
				strSql=strSql+" AND (TruckBuyDate Between #"+JetDate(iStartDate1);
				strSql=strSql+"# And #"+JetDate(iStartDate2)+"#)";
				strSqlId=strSqlId+" AND (TruckBuyDate Between #"+JetDate(iStartDate1);
				strSqlId=strSqlId+"# And #"+JetDate(iStartDate2)+"#)";
			}
			// ORDER BY goes on strSql only; strSqlId is used as a subquery and stays unsorted.
			strSql+=" ORDER BY TruckId ";
			string strTableName="Trucks";
			System.Data.DataSet objDataSet;
			objDataSet=GetDataSet(strSql,strTableName);
			if (objDataSet==null) return objDataSet;

			//增加TruckCheckItems
			strSql="SELECT * FROM TruckCheckItems WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			// Item rows are limited both to the company and to the truck ids the search matched,
			// so items of trucks outside the search are left out.
			strSql=strSql+" AND TruckId IN ("+strSqlId+")";
			strSql+=" ORDER BY TruckCheckItemDate ";
			strTableName="TruckCheckItems";			
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;

			//增加TruckInsuranceItems
			strSql="SELECT * FROM TruckInsuranceItems WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			// Same TruckId IN subquery as for the check items, so both item tables cover the same
			// trucks.
			strSql=strSql+" AND TruckId IN ("+strSqlId+")";
			strSql+=" ORDER BY TruckInsuranceItemDate ";
			strTableName="TruckInsuranceItems";			
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);

			// The insurance item result is returned without a further null check.
			return objDataSet;		
		}

		/// 1.0.1526增加Trucks表,以存入的新表(视图)作为对象,而不是Trucks
		public System.Data.DataSet GetTrucks(string iTruckId, string iTruckTeamName,
			string iTruckTypeName, string iTruckMarkName, string iTruckStatusName,string iTruckMasterName,
			System.DateTime iStartDate1, System.DateTime iStartDate2,bool iIgnoreDate,string iCompanyId, string iTableName1)
		{//查询时Trucks
			// The truck rows come from iTableName1, a table or view bracketed by SqlName, but
			// strSqlId still reads Trucks. So the item rows follow the criteria as applied to
			// Trucks, not to iTableName1.
			string strSql="SELECT * FROM "+SqlName(iTableName1)+" WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			string strSqlId="SELECT TruckId FROM Trucks WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			
			// Criteria work as in the previous overload. Each column named must exist in
			// iTableName1 as well as in Trucks, since both queries get the condition.
			if (iTruckId!="")
			{
				strSql=strSql+" AND TruckId ="+"'"+SqlValue(iTruckId)+"'";
				strSqlId=strSqlId+" AND TruckId ="+"'"+SqlValue(iTruckId)+"'";
			}
			if (iTruckTeamName!="")
			{
				strSql=strSql+" AND TruckTeamName like '%"+SqlValue(iTruckTeamName)+"%'";
				strSqlId=strSqlId+" AND TruckTeamName like '%"+SqlValue(iTruckTeamName)+"%'";
			}
			if (iTruckTypeName!="")
			{
				strSql=strSql+" AND TruckTypeName like '%"+SqlValue(iTruckTypeName)+"%'";
				strSqlId=strSqlId+" AND TruckTypeName like '%"+SqlValue(iTruckTypeName)+"%'";
			}
			if (iTruckMarkName!="")
			{
				strSql=strSql+" AND TruckMarkName like '%"+SqlValue(iTruckMarkName)+"%'";
				strSqlId=strSqlId+" AND TruckMarkName like '%"+SqlValue(iTruckMarkName)+"%'";
			}
			if (iTruckStatusName!="")
			{
				strSql=strSql+" AND TruckStatusName like '%"+SqlValue(iTruckStatusName)+"%'";
				strSqlId=strSqlId+" AND TruckStatusName like '%"+SqlValue(iTruckStatusName)+"%'";
			}
			if (iTruckMasterName!="")
			{
				strSql=strSql+" AND TruckMasterName like '%"+SqlValue(iTruckMasterName)+"%'";
				strSqlId=strSqlId+" AND TruckMasterName like '%"+SqlValue(iTruckMasterName)+"%'";
			}
			// The date filter, when used, likewise goes into both queries.
			if (!iIgnoreDate)
			{
				strSql=strSql+" AND (TruckBuyDate Between #"+JetDate(iStartDate1);
				strSql=strSql+"# And #"+JetDate(iStartDate2)+"#)";
				strSqlId=strSqlId+" AND (TruckBuyDate Between #"+JetDate(iStartDate1);
				strSqlId=strSqlId+"# And #"+JetDate(iStartDate2)+"#)";
			}
			strSql+=" ORDER BY TruckId ";
			// The DataSet table is named with iTableName1 as given, not the bracketed SQL form.
			// For example, dbo.TruckView is queried as [dbo].[TruckView] but stored as
			// dbo.TruckView.
			string strTableName=iTableName1;
			System.Data.DataSet objDataSet;
			objDataSet=GetDataSet(strSql,strTableName);
			if (objDataSet==null) return objDataSet;

			//增加TruckCheckItems
			strSql="SELECT * FROM TruckCheckItems WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			// Same subquery link as the previous overload: only items of trucks matched in Trucks
			// are fetched.
			strSql=strSql+" AND TruckId IN ("+strSqlId+")";
			strSql+=" ORDER BY TruckCheckItemDate ";
			strTableName="TruckCheckItems";			
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;

			//增加TruckInsuranceItems
			strSql="SELECT * FROM TruckInsuranceItems WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql=strSql+" AND TruckId IN ("+strSqlId+")";
			strSql+=" ORDER BY TruckInsuranceItemDate ";
			strTableName="TruckInsuranceItems";			
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;

			//增加TruckMarks
			strSql="SELECT TruckMarkId, CompanyId, TruckMarkName FROM TruckMarks WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			// Unlike the previous overload, this one goes on to load the same company lookups as
			// GetTrucks(iCompanyId).
			strSql+=" ORDER BY TruckMarkName ";
			strTableName="TruckMarks";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;
			
			//增加TruckStatuses
			strSql="SELECT TruckStatusId, CompanyId, TruckStatusName FROM TruckStatuses WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY TruckStatusName ";
			strTableName="TruckStatuses";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;
						
			//增加TruckTeams
			strSql="SELECT TruckTeamId, CompanyId, TruckTeamName FROM TruckTeams WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY TruckTeamName ";
			strTableName="TruckTeams";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;
			
			//增加TruckTypes
			strSql="SELECT TruckTypeId, CompanyId, TruckTypeName FROM TruckTypes WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY TruckTypeName ";
			strTableName="TruckTypes";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;			

			//增加Areas
			strSql="SELECT AreaId, CompanyId, AreaName, AreaParentId  FROM Areas WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			// Areas again brings AreaParentId and is sorted by AreaId.
			strSql+=" ORDER BY AreaId ";
			strTableName="Areas";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;			

			//增加Colors
			strSql="SELECT ColorId, CompanyId, ColorName FROM Colors WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY ColorName ";
			strTableName="Colors";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;

			//增加TruckCheckTypes
			strSql="SELECT TruckCheckTypeId, CompanyId, TruckCheckTypeName FROM TruckCheckTypes WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY TruckCheckTypeName ";
			strTableName="TruckCheckTypes";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;

			//增加InsuranceCompanys
			strSql="SELECT InsuranceCompanyId, CompanyId, InsuranceCompanyName FROM InsuranceCompanys WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY InsuranceCompanyName ";
			strTableName="InsuranceCompanys";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);
			if (objDataSet==null) return objDataSet;

			//增加Insurances
			strSql="SELECT InsuranceId, CompanyId, InsuranceName FROM Insurances WHERE CompanyId ="+"'"+SqlValue(iCompanyId)+"'";
			strSql+=" ORDER BY InsuranceName ";
			strTableName="Insurances";
			objDataSet=GetDataSet(strSql,strTableName,objDataSet);

			// As in the other loaders, the last GetDataSet result is returned without a null
			// check.
			return objDataSet;		
		}
  } 
}
