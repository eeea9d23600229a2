/*
 * Forwards truck use reads, filtered queries and DataSet batch saves to a TruckUsesData bound to
 * the configured connection string, adding no logic of its own.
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
	/// TruckUses 的摘要说明。
	/// </summary>
	public class TruckUses:SuperBusiness
	{
		/// <summary>
		/// Built by a field initializer, so each instance reads the ModuleConfig connection string
		/// when it is constructed.
		/// </summary>
		TruckUsesData data=new TruckUsesData(ModuleConfig.GetSettings().ConnectionString);

		public TruckUses()
		{
		}
	
		public System.Data.DataSet GetTruckUses()
		{
			return data.GetTruckUses();
		}
		public System.Data.DataSet GetTruckUses(string iCompanyId)
		{
			return data.GetTruckUses(iCompanyId);
		}
		public System.Data.DataSet GetNewTruckUses(string iCompanyId)
		{
			return data.GetNewTruckUses(iCompanyId);
		}
		/// <summary>
		/// Returns the data layer's string result for the whole DataSet without change.
		/// </summary>
		public string UpdateTruckUses(System.Data.DataSet iDataSet)
		{
			return data.UpdateTruckUses(iDataSet);
		}

		/// <summary>
		/// Hands the nine filters to the data layer in the same order and returns its DataSet as
		/// is.
		/// </summary>
		public System.Data.DataSet GetTruckUses(string iTruckUseId,string iTruckId,string iDepartmentId,string iDriverId,string iTruckUseTypeName,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId)
		{
			System.Data.DataSet ds=data.GetTruckUses(iTruckUseId,iTruckId,iDepartmentId,iDriverId,iTruckUseTypeName,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId);
			return ds;
		}

		/// <summary>
		/// Identical to the nine-argument query except that iTableName is also forwarded as the
		/// last argument.
		/// </summary>
		public System.Data.DataSet GetTruckUses(string iTruckUseId,string iTruckId,string iDepartmentId,string iDriverId,string iTruckUseTypeName,DateTime iStartDate1,DateTime iStartDate2,bool iIgnoreDate,string iCompanyId,string iTableName)
		{
			System.Data.DataSet ds=data.GetTruckUses(iTruckUseId,iTruckId,iDepartmentId,iDriverId,iTruckUseTypeName,iStartDate1,iStartDate2,iIgnoreDate,iCompanyId,iTableName);
			return ds;
		}
	}
}
