/*
 * Wraps one gas station record of a company: the properties hold its columns, and Insert, Update,
 * Delete and Select pass those values to a GasStationsData object built from the module connection
 * string. Initial, which the two-argument constructor also runs, sets the station and company
 * keys, selects the record and copies the first matching row into the fields. The Get methods and
 * UpdateGasStations work on whole DataSets for listing and batch saving, apart from the
 * single-record fields.
 */
using System;
using System.Data;
using Bralatia.Truck.Super;
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Business
{
	public class GasStations : SuperBusiness
	{
		#region 私有字段

		/// <summary>
		/// Field initializers run before any constructor body, so this data object already exists
		/// when the two-argument constructor calls Initial.
		/// </summary>
		private Data.GasStationsData data = new Bralatia.Truck.Data.GasStationsData(ModuleConfig.GetSettings().ConnectionString);
		private string gasStationId = "";		
		private string companyId = "";		
		private string gasStationName = "";		
		private string gasStationLinkman = "";		
		private string gasStationLinkmanPhone = "";		
		private string gasStationLinkmanHandset = "";		
		private string gasStationAddress = "";		
		private string remark = "";		
		private string operatorId = "";

		#endregion

		#region 公共属性
	
		public string GasStationId
		{
			get { return gasStationId; }
			set { gasStationId = value; }
		}
		
		public string CompanyId
		{
			get { return companyId; }
			set { companyId = value; }
		}
		
		public string GasStationName
		{
			get { return gasStationName; }
			set { gasStationName = value; }
		}
		
		public string GasStationLinkman
		{
			get { return gasStationLinkman; }
			set { gasStationLinkman = value; }
		}
		
		public string GasStationLinkmanPhone
		{
			get { return gasStationLinkmanPhone; }
			set { gasStationLinkmanPhone = value; }
		}
		
		public string GasStationLinkmanHandset
		{
			get { return gasStationLinkmanHandset; }
			set { gasStationLinkmanHandset = value; }
		}
		
		public string GasStationAddress
		{
			get { return gasStationAddress; }
			set { gasStationAddress = value; }
		}
		
		public string Remark
		{
			get { return remark; }
			set { remark = value; }
		}
		
		public string Operator
		{
			get { return operatorId; }
			set { operatorId = value; }
		}
		

		#endregion

		#region 公共方法

		public string Insert() 
		{
			// Sends every field plus the current local time, so set the properties, or call
			// Initial, before calling this.
			return data.Insert(gasStationId,companyId,gasStationName,gasStationLinkman,gasStationLinkmanPhone,gasStationLinkmanHandset,gasStationAddress,remark,operatorId,DateTime.Now);
		}

		public string Update() 
		{
			return data.Update(gasStationId,companyId,gasStationName,gasStationLinkman,gasStationLinkmanPhone,gasStationLinkmanHandset,gasStationAddress,remark,operatorId,DateTime.Now);
		}
		
		public string Delete() 
		{
			// Only the two key fields reach the data layer; the other properties have no effect on
			// a delete.
			return data.Delete(gasStationId,companyId);
		}

		public DataSet Select() 
		{
			return data.Select(gasStationId,companyId);
		}
		
		public void Initial(string iGasStationId, string iCompanyId)
		{
			// The keys are stored first because Select reads them. When Select returns null or no
			// row matches, the other fields keep their earlier values, which are empty strings on
			// a new object. Only row 0 is used if several rows match, and a DBNull column becomes
			// an empty string through ToString.
			gasStationId = iGasStationId;
			companyId = iCompanyId;							

			DataSet ds;
			ds = Select();
			
			if (ds != null && ds.Tables["GasStations"].Rows.Count != 0)
			{
				DataRow row;

				row = ds.Tables["GasStations"].Rows[0];

				gasStationName = row["GasStationName"].ToString();					
				gasStationLinkman = row["GasStationLinkman"].ToString();					
				gasStationLinkmanPhone = row["GasStationLinkmanPhone"].ToString();					
				gasStationLinkmanHandset = row["GasStationLinkmanHandset"].ToString();					
				gasStationAddress = row["GasStationAddress"].ToString();					
				Remark = row["Remark"].ToString();					
				operatorId = row["Operator"].ToString();					
			}
		}
				
		public GasStations(){}
		
		public GasStations(string iGasStationId, string iCompanyId)
		{
			Initial(iGasStationId,iCompanyId);
		}

		#endregion

		#region 自定义方法
		
		public DataSet GetGasStations()
		{
			return data.GetGasStations();
		}

		public DataSet GetGasStations(string iCompanyId)
		{
			return data.GetGasStations(iCompanyId);
		}

		public DataSet GetShortGasStations(string iCompanyId)
		{
			return data.GetShortGasStations(iCompanyId);
		}

		public string UpdateGasStations(DataSet iDataSet)
		{
			return data.UpdateGasStations(iDataSet);
		}

		#endregion
	}
}
