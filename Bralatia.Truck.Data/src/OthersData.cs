/*
 * Deletes one company's rows from four item tables by running a delete-all stored procedure for
 * each table. ClearAll gives each call its own one-parameter array and runs the calls in a fixed
 * order, gas items first and truck uses last. It appends each call's returned string to a single
 * result.
 */
using System.Data.OleDb;

using Bralatia.Truck.Super;

namespace Bralatia.Truck.Data
{
	public class OthersData : SuperData
	{
		// 无参数的构造函数,拷贝父类的相应构造函数
		public OthersData() : base() { }

		// 带一个参数的构造函数,拷贝父类的相应构造函数
		public OthersData(string iConnectionString) : base(iConnectionString) { }

        /// <summary>
        /// 清除所装机器的子信息
        /// </summary>
        /// <param name="iCompanyId">装机机构</param>
        /// <returns>错误信息</returns>
        public string ClearAll(string iCompanyId)
        {
            // RunProcedure overwrites this on every call, so after the four calls it holds only
            // the last count.
            int myRowsAffected = 0;

            // 建立参数
            OleDbParameter[] MyGasItemsParams ={
												  new OleDbParameter("CompanyId", OleDbType.VarChar, 4)};
            MyGasItemsParams[0].Value = iCompanyId;
            // Each call gets its own array because an OleDbParameter cannot belong to two
            // parameter collections at once.
            OleDbParameter[] MyTruckCostItemsParams ={
                                                       new OleDbParameter("CompanyId", OleDbType.VarChar, 4)};
            MyTruckCostItemsParams[0].Value = iCompanyId;
            OleDbParameter[] MyTruckRepairItemsParams ={
                                                       new OleDbParameter("CompanyId", OleDbType.VarChar, 4)};
            MyTruckRepairItemsParams[0].Value = iCompanyId;
            OleDbParameter[] MyTruckUsesParams ={
                                                       new OleDbParameter("CompanyId", OleDbType.VarChar, 4)};
            MyTruckUsesParams[0].Value = iCompanyId;
            
            // 执行存储过程
            string myResult = "";
            // Later calls still run after one returns a message, and the four strings are appended
            // in call order.
            myResult += this.RunProcedure("sp_GasItems_DeleteAll", MyGasItemsParams, out myRowsAffected);
            myResult += this.RunProcedure("sp_TruckCostItems_DeleteAll", MyTruckCostItemsParams, out myRowsAffected);
            myResult += this.RunProcedure("sp_TruckRepairItems_DeleteAll", MyTruckRepairItemsParams, out myRowsAffected);
            myResult += this.RunProcedure("sp_TruckUses_DeleteAll", MyTruckUsesParams, out myRowsAffected);

            return myResult;
        }
	}
}
