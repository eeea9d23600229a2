/*
 * Builds a Jet OLE DB connection string for the Truck.mdb file, preferring the local Data folder.
 */
using System.IO;

namespace Bralatia.Truck.Configuration
{
	/// <summary>
	/// 数据库连接设置。数据文件的查找方式与恢复数据（frmLoadLocal）相同：先找 Data\Truck.mdb，再找 ..\..\Data\Truck.mdb。
	/// </summary>
	public class ModuleConfig
	{
		public string ConnectionString;

		public static ModuleConfig GetSettings()
		{
			ModuleConfig settings = new ModuleConfig();
			string path = @"..\..\Data\Truck.mdb";
			// Relative paths resolve against the working directory, so the result depends on where
			// the program is started.
			if (File.Exists(@"Data\Truck.mdb"))
				path = @"Data\Truck.mdb";
			settings.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path;
			return settings;
		}
	}
}
