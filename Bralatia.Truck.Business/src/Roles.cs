/*
 * Lets callers list roles, all of them or those of one company, read a short form, and save a
 * DataSet of role changes, each call going to a RolesData object made from the module connection
 * string.
 */
using System.Data;
using Bralatia.Truck.Super;
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Business
{
	public class Roles : SuperBusiness
	{
		#region 私有字段

		private Data.RolesData data = new Bralatia.Truck.Data.RolesData(ModuleConfig.GetSettings().ConnectionString);

		#endregion

		#region 构造方法
				
		public Roles(){}
		
		#endregion

		#region 自定义方法
		
		public DataSet GetRoles()
		{
			return data.GetRoles();
		}

		public DataSet GetRoles(string iCompanyId)
		{
			return data.GetRoles(iCompanyId);
		}

		public DataSet GetShortRoles(string iCompanyId)
		{
			return data.GetShortRoles(iCompanyId);
		}

		public string UpdateRoles(DataSet iDataSet)
		{
			return data.UpdateRoles(iDataSet);
		}

		#endregion
	}
}
