/*
 * Saves an edited DataSet of truck check items back to the TruckCheckItems table through
 * UpdateTruckCheckItems, its only method besides the constructors. It passes an unfiltered SELECT
 * and the table name to UpdateDataSet and returns that call's string unchanged.
 */
using System.Data;
using System.Data.OleDb;

using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
	public class TruckCheckItemsData : SuperData
	{
		// 无参数的构造函数,拷贝父类的相应构造函数
		public TruckCheckItemsData() : base() { }

		// 带一个参数的构造函数,拷贝父类的相应构造函数
		public TruckCheckItemsData(string iConnectionString) : base(iConnectionString) { }


        /// <summary>
        /// 为了能上传而建
        /// </summary>
        /// <param name="iDataSet">数据源</param>
        /// <returns>错误信息</returns>
        public string UpdateTruckCheckItems(DataSet iDataSet)
        {
            // 选择主表
            string mySqlTruckCheckItems = "SELECT * FROM TruckCheckItems ";
            string myTableNameTruckCheckItems = "TruckCheckItems";

            return this.UpdateDataSet(iDataSet, mySqlTruckCheckItems, myTableNameTruckCheckItems);
        }


    }
}
