/*
 * Tests the driver screens and code tables on the test database. Data is seeded through
 * DriversData or BusinessLinesData, and each screen is opened from a new admin main window and
 * driven by toolbar presses, handler calls and text boxes. The FormDriver fills in or picks from
 * each modal dialog through OnDialog, and the results are read back through the data layer. The
 * toolbar indices here differ from one form to the next, and each one's effect is pinned down by
 * the assertion that follows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Bralatia.Truck.Business;
using Bralatia.Truck.Client;
using Bralatia.Truck.Data;
using Xunit;

namespace Bralatia.Truck.Tests
{
	/// <summary>
	/// 菜单“司机资料设置”：新增司机资料、司机资料录入、司机资料查询和各代码表，在数据库上。
	/// </summary>
	public class DriverTests
	{
		/// <summary>登录后点击主窗口“司机资料设置”菜单的一项，返回它打开的子窗体。</summary>
		private static Form Open(string iMenuItem)
		{
			// Each call makes a new main window, and the newest MDI child is taken to be the one
			// the click opened.
			frmMain main = FormDriver.Main(FormDriver.Admin());
			((MenuItem)FormDriver.Field(main, iMenuItem)).PerformClick();
			Application.DoEvents();
			return main.MdiChildren[main.MdiChildren.Length - 1];
		}

		/// <summary>数据库中代码表 iTable 的内容（经数据层的 GetX）。</summary>
		private static DataTable Saved(TestDatabase iDb, string iTable)
		{
			// Builds the data class from the table name by convention, for example "Credits" gives
			// Bralatia.Truck.Data.CreditsData. It calls GetCredits(string) for company "0001" and
			// returns the table with the same name.
			Type data = typeof(DriversData).Assembly.GetType("Bralatia.Truck.Data." + iTable + "Data");
			object o = Activator.CreateInstance(data, iDb.ConnectionString);
			return ((DataSet)data.GetMethod("Get" + iTable, new Type[] { typeof(string) }).Invoke(o, new object[] { "0001" })).Tables[iTable];
		}

		private static TextBox Text(Form iForm, string iName)
		{
			return (TextBox)FormDriver.Field(iForm, iName);
		}

		private static void Click(Form iForm, string iHandler)
		{
			// Handlers are called with the form itself as sender and empty event args.
			FormDriver.Call(iForm, iHandler, iForm, EventArgs.Empty);
		}

		/// <summary>两个司机：D01 张三 男 长途，D02 李四 女 短途。</summary>
		private static DriversData Seed(TestDatabase iDb)
		{
			DriversData data = new DriversData(iDb.ConnectionString);
			DataSet ds = data.GetNewDrivers("0001");
			foreach (string[] d in new string[][] { new string[] { "D01", "张三", "男", "长途" }, new string[] { "D02", "李四", "女", "短途" } })
			{
				DataRow row = ds.Tables["Drivers"].NewRow();
				row["DriverId"] = d[0];
				row["CompanyId"] = "0001";
				row["DriverName"] = d[1];
				row["DriverSex"] = d[2];
				row["BusinessLineName"] = d[3];
				// The chained assignment gives the birthday, start date and operation time the
				// same value.
				row["DriverBirthday"] = row["DriverStartDate"] = row["OperationTime"] = new DateTime(2006, 5, 3);
				row["DriverImage"] = new byte[1];
				ds.Tables["Drivers"].Rows.Add(row);
			}
			Assert.Contains("成功", data.UpdateDrivers(ds));
			return data;
		}

		[Fact]
		public void NewDriverWithCheckAndAccidentItemIsSavedAndReadBack()
		{
			using (var db = new TestDatabase())
			using (var fd = new FormDriver())
			{
				// A "长途" business line is saved first, so the choose dialog opened by
				// btnBusinessLineSearch has a row to pick.
				DataSet lines = new BusinessLinesData(db.ConnectionString).GetBusinessLines("0001");
				lines.Tables["BusinessLines"].Rows.Add("B1", "0001", "长途", "", "admin", DateTime.Now);
				new BusinessLinesData(db.ConnectionString).UpdateBusinessLines(lines);
				Form form = Open("menuItemTruckDriverNew");
				FormDriver.Press(form, 4);
				Text(form, "txtDriverId").Text = "D01";
				Text(form, "txtDriverName").Text = "张三";
				// 经营线路从选择窗体中双击选出
				fd.OnDialog = f => Click(f, "dg_DoubleClick");
				Click(form, "btnBusinessLineSearch_Click");
				Assert.Equal("长途", Text(form, "txtBusinessLineName").Text);
				Click(form, "btnOther_Click");
				// After btnOther_Click, pressing button 4 opens a dialog for a check item, which
				// the handler fills in; after btnOther2_Click, the same press opens the accident
				// dialog.
				fd.OnDialog = f => Text(f, "txtDriverCheckItemCase").Text = "合格";
				FormDriver.Press(form, 4);
				Click(form, "btnOther2_Click");
				fd.OnDialog = f => Text(f, "txtDriverAccidentName").Text = "追尾";
				FormDriver.Press(form, 4);
				Assert.Equal(1, ((DataGrid)FormDriver.Field(form, "dgDriverAccidentItem")).VisibleRowCount);
				FormDriver.Press(form, 6);
				Assert.Contains("成功", fd.LastMessage);

				DataSet ds = new DriversData(db.ConnectionString).GetDrivers("0001");
				Assert.Equal("张三", ds.Tables["Drivers"].Rows[0]["DriverName"]);
				Assert.Equal("长途", ds.Tables["Drivers"].Rows[0]["BusinessLineName"]);
				Assert.Equal("合格", ds.Tables["DriverCheckItems"].Rows[0]["DriverCheckItemCase"]);
				// The saved check item and accident rows carry the new driver's id D01.
				Assert.Equal("D01", ds.Tables["DriverCheckItems"].Rows[0]["DriverId"]);
				Assert.Equal("追尾", ds.Tables["DriverAccidentItems"].Rows[0]["DriverAccidentName"]);
				Assert.Equal("D01", ds.Tables["DriverAccidentItems"].Rows[0]["DriverId"]);

				// 同一编号不能再次新增
				FormDriver.Call(form, "btnBasic_Click", form, EventArgs.Empty);
				FormDriver.Press(form, 4);
				Text(form, "txtDriverId").Text = "D01";
				FormDriver.Press(form, 6);
				Assert.Equal("司机编号不能为空或已存在！", fd.LastMessage);
				form.Dispose();
			}
		}

		[Fact]
		public void DriverInputFindsByFilterAndSavesChange()
		{
			using (var db = new TestDatabase())
			using (var fd = new FormDriver())
			{
				DriversData data = Seed(db);
				Form form = Open("menuItemTruckDriverInput");
				Text(form, "txtDriverSex").Text = "女";
				FormDriver.Press(form, 0);
				ListView lv = (ListView)FormDriver.Field(form, "lv");
				// Only D02 is female, so the search leaves one list item, and the detail text
				// boxes show that driver.
				Assert.Equal(1, lv.Items.Count);
				Assert.Equal("D02", lv.Items[0].Text);
				Assert.Equal("李四", Text(form, "txtDriverName1").Text);

				Text(form, "txtDriverName1").Text = "李四娘";
				FormDriver.Press(form, 8);
				Assert.Contains("成功", fd.LastMessage);
				// Reads the change back through the GetDrivers overload that filters by id, so it
				// is checked in the database and not only on the form.
				Assert.Equal("李四娘", data.GetDrivers("D02", "", "", "", "", "", "", "", "0001").Tables["Drivers"].Rows[0]["DriverName"]);

				// 取消放弃改动，控件显示原值
				Text(form, "txtDriverName1").Text = "王五";
				FormDriver.Press(form, 9);
				Assert.Equal("李四娘", Text(form, "txtDriverName1").Text);

				// 保存后没有改动，退出时不再询问
				int count = fd.Messages.Count;
				// A message count that stays the same shows that closing after a save raised no
				// prompt.
				FormDriver.Press(form, 11);
				Assert.Equal(count, fd.Messages.Count);

				// D02 加一个年审记录；先显示没有记录的 D01，再回到 D02，表格仍显示其记录
				form = Open("menuItemTruckDriverInput");
				FormDriver.Press(form, 0);
				FormDriver.Press(form, 5);
				Click(form, "btnOther2_Click");
				fd.OnDialog = f => Text(f, "txtDriverCheckItemCase").Text = "合格";
				FormDriver.Press(form, 6);
				FormDriver.Press(form, 8);
				FormDriver.Press(form, 2);
				FormDriver.Press(form, 5);
				// The check-item grid still shows D02's one record after the form has switched
				// drivers and come back.
				Assert.Equal(1, ((DataGrid)FormDriver.Field(form, "dgDriverCheckItem")).VisibleRowCount);
			}
		}

		[Fact]
		public void DriverQueryFiltersOpensDetailAndPrints()
		{
			using (var db = new TestDatabase())
			using (var fd = new FormDriver())
			{
				Seed(db);
				Form form = Open("menuItemTruckDriverQuery");
				// Partial text in two boxes, and only 张三 matches both "长" and "三".
				Text(form, "txtBusinessLineName").Text = "长";
				Text(form, "txtDriverName").Text = "三";
				FormDriver.Press(form, 0);
				DataSet drivers = (DataSet)FormDriver.Field(form, "drivers");
				Assert.Equal(1, drivers.Tables["Drivers"].Rows.Count);

				string shown = null;
				fd.OnDialog = f => shown = Text(f, "txtDriverName").Text;
				Click(form, "dg_DoubleClick");
				Assert.Equal("张三", shown);
				// The handler is cleared before printing, so the report window is closed without
				// running the detail check again.
				fd.OnDialog = null;
				FormDriver.Press(form, 6);
				// 详细资料窗体的打印
				Form detail = new frmDriverDetail(drivers.Tables["Drivers"].Rows[0], drivers, (Assist)FormDriver.Field(form, "assist"));
				detail.Show();
				Click(detail, "btnPrint_Click");
				Assert.Equal(new Type[] { typeof(frmDriverDetail), typeof(frmCrystalReport), typeof(frmCrystalReport) }, fd.Dialogs.ConvertAll(d => d.GetType()));
				// The whole test must raise no message box at all.
				Assert.Empty(fd.Messages);
				form.Dispose();
			}
		}

		[Theory]
		[InlineData("menuItemTruckDriverCardType", "DriverCardTypes", "DriverCardTypeName")]
		[InlineData("menuItemTruckDriverBusinessLine", "BusinessLines", "BusinessLineName")]
		[InlineData("menuItemTruckDriverCostCondition", "CostConditions", "CostConditionName")]
		[InlineData("menuItemTruckDriverCredit", "Credits", "CreditName")]
		[InlineData("menuItemTruckDriverAccident", "DriverAccidents", "DriverAccidentName")]
		[InlineData("menuItemTruckDriverAccidentDutyInput", "DriverAccidentDutys", "DriverAccidentDutyName")]
		public void LookupListAddsChangesPrintsAndDeletes(string iMenuItem, string iTable, string iColumn)
		{
			using (var db = new TestDatabase())
			using (var fd = new FormDriver())
			{
				Form form = Open(iMenuItem);
				FormDriver.Press(form, 4);
				DataGrid dg = (DataGrid)FormDriver.Field(form, "dg");
				// The code table starts empty, so after one add the grid shows exactly one row.
				Assert.Equal(1, dg.VisibleRowCount);
				dg[0, 1] = "甲";
				FormDriver.Press(form, 6);
				dg[0, 1] = "乙";
				FormDriver.Press(form, 6);
				// The second save changes the same row, and the database must hold the new name.
				Assert.Equal("乙", Saved(db, iTable).Rows[0][iColumn]);
				FormDriver.Press(form, 8);
				Assert.IsType<frmCrystalReport>(fd.Dialogs[fd.Dialogs.Count - 1]);
				FormDriver.Press(form, 5);
				FormDriver.Press(form, 6);
				Assert.All(fd.Messages, m => Assert.Contains("成功", m));
				// Deleting and saving must leave the table empty in the database.
				Assert.Empty(Saved(db, iTable).Rows);
			}
		}
	}
}
