/*
 * Fetches tips through a TipsData object created on every GetTips call from the URL passed to the
 * constructor, not from the module connection string.
 */
using System.Data;
using Bralatia.Truck.Super;

namespace Bralatia.Truck.Business
{
	public class Tips : SuperBusiness
	{
		#region 私有字段

        private string url;
		#endregion

		#region 自定义方法

        public Tips(string iUrl)
        {
            url = iUrl;
        }
		
		public DataSet GetTips()
		{
            Data.TipsData data = new Bralatia.Truck.Data.TipsData(url);
			return data.GetTips();
		}
					
		#endregion
	}
}
