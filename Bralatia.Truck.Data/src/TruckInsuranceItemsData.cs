/*
 * Saves an edited DataSet of truck insurance items back to TruckInsuranceItems, its only method
 * besides the constructors. The unfiltered SELECT and the table name go with the DataSet to
 * UpdateDataSet, and its string result is returned unchanged.
 */
using System.Data;
using System.Data.OleDb;

using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
	public class TruckInsuranceItemsData : SuperData
	{
		// 无参数的构造函数,拷贝父类的相应构造函数
		public TruckInsuranceItemsData() : base() { }

		// 带一个参数的构造函数,拷贝父类的相应构造函数
		public TruckInsuranceItemsData(string iConnectionString) : base(iConnectionString) { }


		/// <summary>
		/// 为了能上传而建
		/// </summary>
		/// <param name="iDataSet">数据源</param>
		/// <returns>错误信息</returns>
		public string UpdateTruckInsuranceItems(DataSet iDataSet)
		{
			// 选择主表
			string mySqlTruckInsuranceItems = "SELECT * FROM TruckInsuranceItems ";
			string myTableNameTruckInsuranceItems = "TruckInsuranceItems";

			return this.UpdateDataSet(iDataSet, mySqlTruckInsuranceItems, myTableNameTruckInsuranceItems);
		}

	}
}
