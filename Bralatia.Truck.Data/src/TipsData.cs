using System.Data;
using System.IO;

namespace Bralatia.Truck.Data
{
	/// <对象说明>
	/// TipsData ，提示信息数据层：读取 iUrl 所指的提示文件（XML，每条提示一个 Tips 元素，含 TipId、TipContent）。
	/// </对象说明>
	public class TipsData
	{
		private string url;

		public TipsData(string iUrl)
		{
			url = iUrl;
		}

		/// <方法说明>
		/// 读取提示文件，结果放在表 Tips 中；读取失败时返回 null。
		/// </方法说明>
		public DataSet GetTips()
		{
			DataSet ds = new DataSet();
			try
			{
				using (FileStream fs = File.OpenRead(url))
					ds.ReadXml(fs);
			}
			catch
			{
				ds = null;
			}
			return ds;
		}
	}
}
