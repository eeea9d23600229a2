/*
 * Exposes one operation, ClearAll, which passes a company id to an OthersData object built from
 * the module connection string and returns the string it gives back.
 */
using Bralatia.Truck.Super;
using Bralatia.Truck.Data;
using Bralatia.Truck.Configuration;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Bralatia.Truck.Business
{
	public class Others: SuperBusiness
	{
        #region 私有字段
        
        private OthersData data = new OthersData(ModuleConfig.GetSettings().ConnectionString);

		#endregion
		
		#region 公共属性

		#endregion

		#region 构造方法

		public Others(){}
		
		#endregion
			
		#region 公共方法
		
		#endregion
		
		#region 自定义方法

		public string ClearAll(string iCompanyId)
		{
			return data.ClearAll(iCompanyId);
		}
	
		#endregion
	}
}
