/*
 * Runs the data-layer classes against the test database directly through its connection string.
 * Each test writes rows, saves them, reads them back through a fresh query and checks the values.
 * It covers saving a whole DataSet, the single-row insert, update and delete methods, a date-range
 * search under a day-first culture, and the login query.
 */
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using Bralatia.Truck.Business;
using Bralatia.Truck.Data;
using Xunit;

namespace Bralatia.Truck.Tests
{
	/// <summary>
	/// 数据层在 Data\Truck.mdb（由 Truck.sql 生成）上的工作：代码表的读取与保存、保存的查询、
	/// 带 #日期# 条件的查询、登录查询。
	/// </summary>
	public class DataTests
	{
		/// <summary>
		/// One fixed value is used for the row dates and for building the search ranges, so the
		/// read-back values and the range bounds can be compared exactly.
		/// </summary>
		private static readonly DateTime Time = new DateTime(2006, 5, 3, 10, 20, 30);

		[Fact]
		public void LookupListRoundTripThroughCommandBuilder()
		{
			using (var db = new TestDatabase())
			{
				var data = new BusinessLinesData(db.ConnectionString);
				DataSet ds = data.GetBusinessLines("0001");
				// The values are positional and follow the column order of the BusinessLines
				// table.
				ds.Tables["BusinessLines"].Rows.Add("B1", "0001", "长途", "", "admin", Time);
				Assert.Contains("操作成功", data.UpdateBusinessLines(ds));

				ds = data.GetBusinessLines("0001");
				DataRow row = ds.Tables["BusinessLines"].Rows[0];
				Assert.Equal(Time, row["OperationTime"]);
				row["BusinessLineName"] = "短途";
				Assert.Contains("操作成功", data.UpdateBusinessLines(ds));
				Assert.Equal("短途", data.GetBusinessLines("0001").Tables["BusinessLines"].Rows[0]["BusinessLineName"]);

				// Deleting through the same DataSet and saving again must leave company "0001"
				// with no business lines.
				row.Delete();
				Assert.Contains("操作成功", data.UpdateBusinessLines(ds));
				Assert.Empty(data.GetBusinessLines("0001").Tables["BusinessLines"].Rows);
			}
		}

		[Fact]
		public void SavedQueriesInsertSelectUpdateDelete()
		{
			using (var db = new TestDatabase())
			{
				var data = new TruckTeamsData(db.ConnectionString);
				Assert.Contains("操作成功", data.Insert("T1", "0001", "一队", null, "admin", Time));
				// The update uses "t1" while the select uses "T1"; the test expects the update to
				// reach the same row.
				Assert.Contains("操作成功", data.Update("t1", "0001", "二队", "备注", "admin", Time));

				DataRow row = data.Select("T1", "0001").Tables["TruckTeams"].Rows[0];
				Assert.Equal("二队", row["TruckTeamName"]);
				Assert.Equal("备注", row["Remark"]);

				// Delete reports the number of affected rows, here exactly one.
				Assert.Contains("影响的行数为1行", data.Delete("T1", "0001"));
				Assert.Empty(data.Select("T1", "0001").Tables["TruckTeams"].Rows);
			}
		}

		[Fact]
		public void DateRangeSearchFindsOnlyItemsInsideTheRange()
		{
			// The culture is saved here and restored in finally, so other tests run with their
			// usual culture even if this one fails.
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			// #日期# 按 Jet 的月在前格式写，日在前的区域（en-GB：3/5/2006 是 5 月 3 日）也找得到。
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
			try
			{
				using (var db = new TestDatabase())
				{
					var data = new GasItemsData(db.ConnectionString);
					DataSet ds = data.GetGasItems("0001");
					ds.Tables["GasItems"].Rows.Add("G1", "0001", "京A12345", "一站", Time, Time, 0, 100, 100, 10, 10, "", "admin", Time);
					Assert.Contains("操作成功", data.UpdateGasItems(ds));

					// A range from the item's day to the next day must find G1, and the following
					// day's range must find nothing.
					DataSet found = data.GetGasItems("", "", "", Time.Date, Time.Date.AddDays(1), false, "0001");
					Assert.Equal("G1", found.Tables["GasItems"].Rows[0]["GasItemId"]);
					DataSet later = data.GetGasItems("", "", "", Time.Date.AddDays(1), Time.Date.AddDays(2), false, "0001");
					Assert.Empty(later.Tables["GasItems"].Rows);
				}
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void LoginQueryChecksTheStoredHash()
		{
			using (var db = new TestDatabase())
			{
				var data = new EmployeesData(db.ConnectionString);
				var assist = new Assist();
				DataSet right = data.GetEmployeeByIdPassword("0001", "admin", assist.GetHashPassword("123456"));
				Assert.Equal("R001", right.Tables["Employees"].Rows[0]["RoleId"]);
				DataSet wrong = data.GetEmployeeByIdPassword("0001", "admin", assist.GetHashPassword("654321"));
				Assert.Empty(wrong.Tables["Employees"].Rows);
			}
		}
	}
}
