/*
 * Tests the truck setup screens on a fresh database: adding a truck with an inspection and an
 * insurance record, querying trucks, editing them on the input screen, and the lookup screens for
 * types, marks, statuses, teams and insurance data. SeedLookups puts one row into each lookup
 * table, and AnswerDialogs answers every chooser and record-detail dialog, so AddTruck can fill a
 * whole truck by clicking the search buttons alone. Results are checked by reading the data layer
 * directly or by opening a fresh form that reloads its data, and the dialogs FormDriver records
 * show which forms and reports opened.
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
	/// “车辆资料设置”菜单：新增、录入、查询车辆（年检和保险记录），以及各个车辆资料的设置窗体。
	/// </summary>
	public class TruckTests
	{
		private static Assist Admin()
		{
			return FormDriver.Admin();
		}

		private static frmMain Main()
		{
			return FormDriver.Main(FormDriver.Admin());
		}

		private static object Call(Form iForm, string iHandler)
		{
			// Calls a handler with a null sender and empty event arguments.
			return FormDriver.Call(iForm, iHandler, null, EventArgs.Empty);
		}

		// 选择窗体选第一行；年检、保险记录窗体用各自的选择按钮填写。其中打开的选择窗体
		// 在 FormDriver 的计时器处理过程之中，由另一个计时器回答
		private static Timer AnswerDialogs(FormDriver iDriver)
		{
			// The handler first picks the chooser's top row; it opens the inspection type or
			// insurance choosers for the detail forms, whose choosers the timer below then
			// answers.
			iDriver.OnDialog = delegate(Form f)
			{
				if (f.GetType().Name.EndsWith("Choose"))
					Call(f, "dg_DoubleClick");
				else if (f is frmTruckInputCheckItemDetail)
					Call(f, "btnTruckCheckTypeSearch_Click");
				else if (f is frmTruckInputInsuranceItemDetail)
				{
					Call(f, "btnInsuranceCompanySearch_Click");
					Call(f, "btnInsuranceSearch_Click");
				}
			};
			Timer choosers = new Timer();
			choosers.Interval = 30;
			choosers.Tick += delegate
			{
				// OpenForms is copied first because a double click may close forms and change the
				// collection during the loop.
				foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
					if (f.Visible && f.Modal && f.GetType().Name.EndsWith("Choose"))
						Call(f, "dg_DoubleClick");
			};
			choosers.Start();
			// The caller must dispose the timer when done, or it keeps choosing on later modal
			// choosers.
			return choosers;
		}

		private static void SeedLookups(TestDatabase iDb)
		{
			string cs = iDb.ConnectionString;
			// Each lookup table gets one row with id "T1", so the first row any chooser picks is
			// always that row.
			new TruckTeamsData(cs).Insert("T1", "0001", "一队", "", "admin", DateTime.Now);
			new TruckTypesData(cs).Insert("T1", "0001", "货车", "", "admin", DateTime.Now);
			new TruckMarksData(cs).Insert("T1", "0001", "解放", "", "admin", DateTime.Now);
			new TruckStatusesData(cs).Insert("T1", "0001", "正常", "", "admin", DateTime.Now);
			new ColorsData(cs).Insert("T1", "0001", "红色", "", "admin", DateTime.Now);
			new TruckCheckTypesData(cs).Insert("T1", "0001", "年审", "", "admin", DateTime.Now);
			new InsuranceCompanysData(cs).Insert("T1", "0001", "人保", "", "admin", DateTime.Now);
			new InsurancesData(cs).Insert("T1", "0001", "三者险", "", "admin", DateTime.Now);
		}

		private static DataGrid Grid(Form iForm, string iName)
		{
			return (DataGrid)FormDriver.Field(iForm, iName);
		}

		// 在“新增车辆资料”中加一辆车（各项从选择窗体选），加一个年检记录和一个保险记录（iItems 为 false 时不加），保存
		private static void AddTruck(FormDriver iDriver, string iTruckId, DateTime iBuyDate, bool iItems = true)
		{
			Timer choosers = AnswerDialogs(iDriver);
			frmTruckNew truckNew = new frmTruckNew(Main(), Admin());
			truckNew.Show();
			// Button 4 is pressed before the fields are filled, starting a new truck record.
			FormDriver.Press(truckNew, 4);
			((TextBox)FormDriver.Field(truckNew, "txtTruckId")).Text = iTruckId;
			((DateTimePicker)FormDriver.Field(truckNew, "dtpTruckBuyDate")).Value = iBuyDate;
			foreach (string search in new string[] { "btnTruckTeamSearch_Click", "btnTruckTypeSearch_Click", "btnTruckMarkSearch_Click", "btnTruckStatusSearch_Click", "btnColorSearch_Click" })
				Call(truckNew, search);
			if (iItems)
			{
				// The handler switches the screen to its inspection records, then button 4 adds
				// one through the detail dialog answered by AnswerDialogs.
				Call(truckNew, "btnOther2_Click");
				FormDriver.Press(truckNew, 4);
				// 空表的第一个年检记录在表格中显示
				Assert.Equal(1, Grid(truckNew, "dgTruckCheckItem").VisibleRowCount);
				Call(truckNew, "btnOther3_Click");
				FormDriver.Press(truckNew, 4);
			}
			// Button 6 saves the truck together with its records; the last message must not
			// contain "失败".
			FormDriver.Press(truckNew, 6);
			Assert.DoesNotContain("失败", iDriver.LastMessage);
			truckNew.Close();
			choosers.Dispose();
		}

		[Fact]
		public void NewTruckWithInspectionAndInsuranceIsSavedAndReadBack()
		{
			using (TestDatabase db = new TestDatabase())
			using (FormDriver driver = new FormDriver())
			{
				SeedLookups(db);
				AddTruck(driver, "京A10001", new DateTime(2020, 5, 10));

				// The true argument with DateTime.Now for both dates is the same call form the
				// input test uses to read one truck by its id.
				DataSet trucks = new TrucksData(db.ConnectionString).GetTrucks("京A10001", "", "", "", "", "", DateTime.Now, DateTime.Now, true, "0001", "Trucks");
				DataRow truck = trucks.Tables["Trucks"].Rows[0];
				// Each name comes from the only seeded lookup row, which shows that every chooser
				// filled its field.
				Assert.Equal("一队|货车|解放|正常|红色", string.Join("|", truck["TruckTeamName"], truck["TruckTypeName"], truck["TruckMarkName"], truck["TruckStatusName"], truck["ColorName"]));
				Assert.Equal(new DateTime(2020, 5, 10), ((DateTime)truck["TruckBuyDate"]).Date);
				Assert.Equal("年审", trucks.Tables["TruckCheckItems"].Rows[0]["TruckCheckTypeName"]);
				DataRow insurance = trucks.Tables["TruckInsuranceItems"].Rows[0];
				Assert.Equal("人保|三者险|京A10001", string.Join("|", insurance["InsuranceCompanyName"], insurance["InsuranceName"], insurance["TruckId"]));
			}
		}

		private static frmTruckQuery Search(string iTeam, DateTime iFrom, DateTime iTo)
		{
			// Each call builds a new query form, so the returned form holds only that search's
			// results.
			frmTruckQuery query = new frmTruckQuery(Main(), Admin());
			query.Show();
			((TextBox)FormDriver.Field(query, "txtTruckTeamName")).Text = iTeam;
			((CheckBox)FormDriver.Field(query, "chkDateIgnore")).Checked = false;
			((DateTimePicker)FormDriver.Field(query, "dtpStartDate1")).Value = iFrom;
			((DateTimePicker)FormDriver.Field(query, "dtpStartDate2")).Value = iTo;
			FormDriver.Press(query, 0);
			return query;
		}

		[Fact]
		public void QueryFindsTheTruckByTeamInsideThePurchaseDateRangeOnly()
		{
			using (TestDatabase db = new TestDatabase())
			using (FormDriver driver = new FormDriver())
			{
				SeedLookups(db);
				AddTruck(driver, "京A10001", new DateTime(2020, 5, 10));

				frmTruckQuery query = Search("一队", new DateTime(2020, 5, 1), new DateTime(2020, 5, 10));
				// The range ends on the purchase day itself and still finds the truck.
				Assert.Equal(1, ((DataSet)FormDriver.Field(query, "trucks")).Tables["Trucks"].Rows.Count);
				Search("一队", new DateTime(2020, 5, 11), new DateTime(2020, 6, 30));
				// A range starting the day after the purchase, or a team that does not exist, must
				// end in the "查无资料!" message.
				Assert.Equal("查无资料!", driver.LastMessage);
				Search("二队", new DateTime(2020, 5, 1), new DateTime(2020, 5, 31));
				Assert.Equal("查无资料!", driver.LastMessage);

				// 双击打开详细资料；详细资料和其中的保险记录详细资料打印
				DataSet trucks = (DataSet)FormDriver.Field(query, "trucks");
				Call(query, "dg_DoubleClick");
				// The detail and insurance detail forms are built from the first search's DataSet
				// so that their print buttons can be called directly.
				frmTruckDetail detail = new frmTruckDetail(trucks.Tables["Trucks"].Rows[0], trucks, Admin());
				detail.Show();
				Call(detail, "btnPrint_Click");
				Call(detail, "btnOther3_Click");
				Call(detail, "dgTruckInsuranceItem_DoubleClick");
				frmTruckQueryInsuranceItemDetail insurance = new frmTruckQueryInsuranceItemDetail(trucks.Tables["TruckInsuranceItems"].Rows[0], trucks, "京A10001", Admin());
				insurance.Show();
				Call(insurance, "btnPrint_Click");
				// The last four recorded dialogs must be the detail, its report, the insurance
				// detail and its report, in that order.
				Assert.Equal("frmTruckDetail frmCrystalReport frmTruckQueryInsuranceItemDetail frmCrystalReport",
					string.Join(" ", driver.Dialogs.GetRange(driver.Dialogs.Count - 4, 4).ConvertAll(f => f.GetType().Name).ToArray()));
				Assert.Equal("人保", ((TextBox)FormDriver.Field(insurance, "txtInsuranceCompanyName")).Text);
			}
		}

		[Fact]
		public void TruckInputSearchesWithEnterChangesAndAddsAnInsuranceItem()
		{
			using (TestDatabase db = new TestDatabase())
			using (FormDriver driver = new FormDriver())
			{
				SeedLookups(db);
				AddTruck(driver, "京A10001", new DateTime(2020, 5, 10));
				// A second truck in the same team without records gives the screen one truck to
				// move to that has no inspection or insurance rows.
				AddTruck(driver, "京A10002", new DateTime(2020, 5, 10), false);

				Timer choosers = AnswerDialogs(driver);
				frmTruckInput input = new frmTruckInput(Main(), Admin());
				input.Show();
				((TextBox)FormDriver.Field(input, "txtTruckTeamName")).Text = "一队";
				((Button)FormDriver.Field(input, "btnHidden")).PerformClick();
				Assert.Equal("京A10001", ((ListView)FormDriver.Field(input, "lv")).Items[0].Text);
				Call(input, "btnOther_Click");
				((TextBox)FormDriver.Field(input, "txtRemark")).Text = "已改";
				Call(input, "btnOther3_Click");
				FormDriver.Press(input, 6);
				FormDriver.Press(input, 8);
				Assert.DoesNotContain("失败", driver.LastMessage);

				DataSet trucks = new TrucksData(db.ConnectionString).GetTrucks("京A10001", "", "", "", "", "", DateTime.Now, DateTime.Now, true, "0001", "Trucks");
				Assert.Equal("已改", trucks.Tables["Trucks"].Rows[0]["Remark"]);
				// The saved truck has its first insurance record from AddTruck plus the one just
				// added.
				Assert.Equal(2, trucks.Tables["TruckInsuranceItems"].Rows.Count);

				// 取消放弃改动，控件显示原值
				((TextBox)FormDriver.Field(input, "txtRemark")).Text = "又改";
				FormDriver.Press(input, 9);
				// Button 9 must restore the saved remark into the text box.
				Assert.Equal("已改", ((TextBox)FormDriver.Field(input, "txtRemark")).Text);

				// 先显示没有记录的车辆，再回到有记录的车辆，表格仍显示其记录
				FormDriver.Press(input, 4);
				FormDriver.Press(input, 3);
				// Both insurance records of the first truck must still be visible.
				Assert.Equal(2, Grid(input, "dgTruckInsuranceItem").VisibleRowCount);
				// 没有记录的车辆的第一个年检记录在表格中显示
				FormDriver.Press(input, 4);
				Call(input, "btnOther2_Click");
				FormDriver.Press(input, 6);
				Assert.Equal(1, Grid(input, "dgTruckCheckItem").VisibleRowCount);
				choosers.Dispose();
			}
		}

		private static int CountNamed(Type iForm, string iField, string iTable, string iColumn, string iName)
		{
			// A fresh instance of the form reloads its data, so the count reflects what was saved,
			// not the edited table.
			Form form = (Form)Activator.CreateInstance(iForm, Main(), Admin());
			form.Show();
			// Counts the rows whose iColumn equals iName in the reloaded table.
			int count = ((DataSet)FormDriver.Field(form, iField)).Tables[iTable].Select(iColumn + " = '" + iName + "'").Length;
			form.Close();
			return count;
		}

		[Theory]
		[InlineData(typeof(frmTruckTypeInput), "truckTypes", "TruckTypes", "TruckTypeName")]
		[InlineData(typeof(frmTruckMarkInput), "truckMarks", "TruckMarks", "TruckMarkName")]
		[InlineData(typeof(frmTruckStatusInput), "truckStatuses", "TruckStatuses", "TruckStatusName")]
		[InlineData(typeof(frmTruckTeamInput), "truckTeams", "TruckTeams", "TruckTeamName")]
		[InlineData(typeof(frmInsuranceCompanyInput), "insuranceCompanys", "InsuranceCompanys", "InsuranceCompanyName")]
		[InlineData(typeof(frmInsuranceInput), "insurances", "Insurances", "InsuranceName")]
		public void LookupScreenAddsChangesPrintsAndDeletesARecord(Type iForm, string iField, string iTable, string iColumn)
		{
			using (new TestDatabase())
			using (FormDriver driver = new FormDriver())
			{
				// Each lookup form is created from its type with the main window and an admin
				// Assist, and must keep its data in the named DataSet field.
				Form form = (Form)Activator.CreateInstance(iForm, Main(), Admin());
				form.Show();
				DataTable table = ((DataSet)FormDriver.Field(form, iField)).Tables[iTable];
				FormDriver.Press(form, 4);
				// 空表的第一行显示出来，光标在其名称上
				Assert.Equal(new DataGridCell(0, 1), ((DataGrid)FormDriver.Field(form, "dg")).CurrentCell);
				// The last row is the one button 4 added, so the name goes into the new record.
				table.Rows[table.Rows.Count - 1][iColumn] = "甲";
				FormDriver.Press(form, 6);
				Assert.Equal(1, CountNamed(iForm, iField, iTable, iColumn, "甲"));

				// Renaming the same row and saving must replace "甲" with "乙" rather than add
				// another row.
				table.Rows[table.Rows.Count - 1][iColumn] = "乙";
				FormDriver.Press(form, 6);
				Assert.Equal(1, CountNamed(iForm, iField, iTable, iColumn, "乙"));

				FormDriver.Press(form, 8);
				// Button 8 must open a report dialog as the last recorded dialog.
				Assert.IsType<frmCrystalReport>(driver.Dialogs[driver.Dialogs.Count - 1]);

				FormDriver.Press(form, 5);
				FormDriver.Press(form, 6);
				// Button 5 followed by the save with button 6 must remove the row from the
				// database, and no message during the whole test may contain "失败".
				Assert.Equal(0, CountNamed(iForm, iField, iTable, iColumn, "乙"));
				Assert.DoesNotContain(driver.Messages, m => m.IndexOf("失败") != -1);
			}
		}
	}
}
