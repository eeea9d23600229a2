/*
 * Forwards truck list reads, filtered queries and DataSet batch saves to a TrucksData bound to the
 * configured connection string, with no logic of its own.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Bralatia.Truck.Configuration;
using Bralatia.Truck.Data;
using Bralatia.Truck.Business;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	/// <summary>
	/// Trucks 的摘要说明。
	/// </summary>
	public class Trucks:SuperBusiness
	{
		/// <summary>
		/// Created by a field initializer, so each instance reads ModuleConfig settings when it is
		/// constructed.
		/// </summary>
		TrucksData data=new TrucksData(ModuleConfig.GetSettings().ConnectionString);

		public Trucks()
		{
		}

		public System.Data.DataSet GetTrucks()
		{
			return data.GetTrucks();
		}
		public System.Data.DataSet GetTrucks(string iCompanyId)
		{
			return data.GetTrucks(iCompanyId);
		}
		public System.Data.DataSet GetNewTrucks(string iCompanyId)
		{
			return data.GetNewTrucks(iCompanyId);
		}
		public System.Data.DataSet GetShortTrucks(string iCompanyId)
		{
			return data.GetShortTrucks(iCompanyId);
		}
		/// <summary>
		/// Passes the whole DataSet on and returns the data layer's string result unchanged.
		/// </summary>
		public string UpdateTrucks(System.Data.DataSet iDataSet)
		{
			return data.UpdateTrucks(iDataSet);
		}

		/// <summary>
		/// Passes the ten filters through in the same order and returns the resulting DataSet as
		/// is.
		/// </summary>
		public System.Data.DataSet GetTrucks(string iTruckId,string iTruckTeamName,string iTruckTypeName,string iTruckMarkName,string iTruckStatusName,string iTruckMasterName,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId)
		{
			return data.GetTrucks(iTruckId,iTruckTeamName,iTruckTypeName,iTruckMarkName,iTruckStatusName,iTruckMasterName,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
		}

		/// <summary>
		/// Same query as the ten-argument overload, with iTableName1 also handed to the data layer
		/// as the last argument.
		/// </summary>
		public System.Data.DataSet GetTrucks(string iTruckId,string iTruckTeamName,string iTruckTypeName,string iTruckMarkName,string iTruckStatusName,string iTruckMasterName,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId,string iTableName1)
		{
			return data.GetTrucks(iTruckId,iTruckTeamName,iTruckTypeName,iTruckMarkName,iTruckStatusName,iTruckMasterName,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId,iTableName1);
		}
	}
}
