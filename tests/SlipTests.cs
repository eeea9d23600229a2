/*
 * Drives gas, truck-use, cost and repair slips through their new, input and query screens on a
 * fresh database copy, then checks what the screens show and what the business layer reads back.
 * Kind holds, for one table, its key column, the name of the form field that holds its DataSet,
 * factories for the three screens, and business calls that read, save or create an empty DataSet;
 * Get picks a Kind by table name. Seed stores slips through the business layer before a screen
 * opens. Fill sets the truck, date and, where present, the time and cost columns of a row. Every
 * test opens a TestDatabase first and, when it uses forms, a FormDriver, whose recorded Messages
 * and Dialogs the assertions read.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Bralatia.Truck.Business;
using Bralatia.Truck.Client;
using Xunit;

namespace Bralatia.Truck.Tests
{
	/// <summary>
	/// 菜单“车辆维修处理”“车辆出车处理”“车辆加油处理”“车辆费用处理”：新增、录入、查询（详细资料）、
	/// 费用分组查询，在数据库上；单据按日期范围查找，费用按车辆和按费用汇总。
	/// </summary>
	public class SlipTests
	{
		/// <summary>
		/// The tests build their ranges from these two days, such as Day2 plus one day or Day2
		/// minus three days, and they rely on Day2 minus three days still falling after Day1.
		/// </summary>
		private static readonly DateTime Day1 = new DateTime(2006, 5, 3), Day2 = new DateTime(2006, 6, 7);

		/// <summary>一种单据：表名、单号列、数据集字段名，三个窗体，读出全部单据。</summary>
		private class Kind
		{
			/// <summary>
			/// Table is both the DataTable name and the test's parameter, Id is its key column, and
			/// Field is the private DataSet field that Slips reads from a screen.
			/// </summary>
			public string Table, Id, Field;
			public Func<frmMain, Assist, Form> New, Input, Query;
			public Func<DataSet> Read;
			/// <summary>
			/// Update returns the business layer's message text, and callers treat it as success
			/// only when it contains "成功".
			/// </summary>
			public Func<DataSet, string> Update;
			public Func<DataSet> GetNew;
		}

		/// <summary>
		/// Any name other than the first three falls to the default branch and gets the repair
		/// kind. Every business call is fixed to company "0001", the same company id that Seed
		/// writes into each row.
		/// </summary>
		private static Kind Get(string iTable)
		{
			switch (iTable)
			{
				case "GasItems":
					return new Kind { Table = iTable, Id = "GasItemId", Field = "gasItems",
						New = (m, a) => new frmGasItemNew(m, a), Input = (m, a) => new frmGasItemInput(m, a), Query = (m, a) => new frmGasItemQuery(m, a),
						Read = () => new GasItems().GetGasItems("0001"), Update = ds => new GasItems().UpdateGasItems(ds), GetNew = () => new GasItems().GetNewGasItems("0001") };
				case "TruckUses":
					return new Kind { Table = iTable, Id = "TruckUseId", Field = "truckUses",
						New = (m, a) => new frmTruckUseNew(m, a), Input = (m, a) => new frmTruckUseInput(m, a), Query = (m, a) => new frmTruckUseQuery(m, a),
						Read = () => new TruckUses().GetTruckUses("0001"), Update = ds => new TruckUses().UpdateTruckUses(ds), GetNew = () => new TruckUses().GetNewTruckUses("0001") };
				case "TruckCostItems":
					return new Kind { Table = iTable, Id = "TruckCostItemId", Field = "truckCostItems",
						New = (m, a) => new frmTruckCostItemNew(m, a), Input = (m, a) => new frmTruckCostItemInput(m, a), Query = (m, a) => new frmTruckCostItemQuery(m, a),
						Read = () => new TruckCostItems().GetTruckCostItems("0001"), Update = ds => new TruckCostItems().UpdateTruckCostItems(ds), GetNew = () => new TruckCostItems().GetNewTruckCostItems("0001") };
				default:
					return new Kind { Table = iTable, Id = "TruckRepairItemId", Field = "truckRepairItems",
						New = (m, a) => new frmTruckRepairItemNew(m, a), Input = (m, a) => new frmTruckRepairItemInput(m, a), Query = (m, a) => new frmTruckRepairItemQuery(m, a),
						Read = () => new TruckRepairItems().GetTruckRepairItems("0001"), Update = ds => new TruckRepairItems().UpdateTruckRepairItems(ds), GetNew = () => new TruckRepairItems().GetNewTruckRepairItems("0001") };
			}
		}

		/// <summary>像主窗口那样打开子窗体。</summary>
		private static Form Open(Func<frmMain, Assist, Form> iCreate)
		{
			// A new admin Assist is built on each call, and the same instance goes both to the
			// main window and to the child form, as the screens expect.
			Assist assist = FormDriver.Admin();
			return FormDriver.Open(iCreate(FormDriver.Main(assist), assist));
		}

		private static DataTable Slips(Form iForm, Kind iKind)
		{
			// The cast and the lookup assume the form keeps its slips in a DataSet field named
			// kind.Field with a table named kind.Table; otherwise this throws or returns null.
			return ((DataSet)FormDriver.Field(iForm, iKind.Field)).Tables[iKind.Table];
		}

		/// <summary>填上一张单据必填的车牌号码（费用单还有费用编号）。</summary>
		private static void Fill(DataRow iRow, string iTruckId, DateTime iDate)
		{
			// The column prefix is the table name minus its last character, for example "GasItems"
			// gives "GasItem", so the row gets "GasItemDate" and, if present, "GasItemTime".
			string slip = iRow.Table.TableName.Substring(0, iRow.Table.TableName.Length - 1);
			iRow["TruckId"] = iTruckId;
			iRow[slip + "Date"] = iDate;
			if (iRow.Table.Columns.Contains(slip + "Time"))
				iRow[slip + "Time"] = iDate.AddHours(9);
			// Only cost slips have CostId; Seed overwrites this default with its own iCostId
			// afterwards.
			if (iRow.Table.Columns.Contains("CostId"))
				iRow["CostId"] = "C1";
		}

		/// <summary>经业务层存入单据：单号、车牌号码、日期（费用单：费用编号 C1，金额）。</summary>
		private static void Seed(Kind iKind, string iId, string iTruckId, DateTime iDate, decimal iSum = 0, string iCostId = "C1")
		{
			// GetNew supplies an empty DataSet with the table's schema, so NewRow has every column
			// the save expects.
			DataSet ds = iKind.GetNew();
			DataRow row = ds.Tables[iKind.Table].NewRow();
			row[iKind.Id] = iId;
			row["CompanyId"] = "0001";
			// Repair slips carry two flags that are set explicitly to false before the row is
			// stored.
			if (row.Table.Columns.Contains("TruckRepairItemIsOk"))
				row["TruckRepairItemIsOk"] = row["TruckRepairItemIsRegular"] = false;
			ds.Tables[iKind.Table].Rows.Add(row);
			Fill(row, iTruckId, iDate);
			// iSum and iCostId only reach cost slips; for the other kinds they are ignored.
			if (row.Table.Columns.Contains("CostId"))
			{
				row["CostId"] = iCostId;
				row["TruckCostItemSum"] = iSum;
			}
			// A failed save fails the test here, before any screen opens on incomplete data.
			Assert.Contains("成功", iKind.Update(ds));
		}

		// 新增：新增一张单据，在表格中填上备注信息后按 Tab，再新增一张，保存：备注信息只在第一张上
		[Theory]
		[InlineData("GasItems")]
		[InlineData("TruckUses")]
		[InlineData("TruckCostItems")]
		[InlineData("TruckRepairItems")]
		public void NewScreenSavesSlip(string iTable)
		{
			Kind kind = Get(iTable);
			using (new TestDatabase())
			using (var fd = new FormDriver())
			{
				Form form = Open(kind.New);
				// The test fills row 0 right after this press, so it relies on the press having
				// added a blank slip row.
				FormDriver.Press(form, 0);
				Fill(Slips(form, kind).Rows[0], "京A001", Day1);
				DataGrid dg = (DataGrid)FormDriver.Field(form, "dg");
				DataGridTextBoxColumn remark = (DataGridTextBoxColumn)dg.TableStyles[0].GridColumnStyles["Remark"];
				int column = dg.TableStyles[0].GridColumnStyles.IndexOf(remark);
				// Making the Remark cell current puts the grid into edit mode on that column, so
				// the text goes into the column's own edit TextBox.
				dg.CurrentCell = new DataGridCell(0, column);
				remark.TextBox.Text = "备注";
				// Moving the current cell away commits the typed text into row 0 of the table.
				dg.CurrentCell = new DataGridCell(0, 0);
				// 在 Mono 下 Tab 的字符随后送到刚离开的编辑框
				FormDriver.Call(remark.TextBox, "OnKeyPress", new KeyPressEventArgs('\t'));
				FormDriver.Press(form, 0);
				Fill(Slips(form, kind).Rows[1], "京A002", Day1);
				// The save below runs while row 1's Remark cell is current, and the assertion then
				// requires that row's remark to stay empty rather than take row 0's text.
				dg.CurrentCell = new DataGridCell(1, column);
				FormDriver.Press(form, 1);
				// Exactly one message may appear, and it must be the save's success text, so no
				// warning pops up during the edits.
				Assert.Contains("成功", Assert.Single(fd.Messages));
				DataTable saved = kind.Read().Tables[iTable];
				Assert.Equal(new object[] { "京A001", "备注", "京A002", "" },
					new[] { saved.Rows[0]["TruckId"], saved.Rows[0]["Remark"], saved.Rows[1]["TruckId"], saved.Rows[1]["Remark"] });
				// After button 4 the form must no longer be visible.
				FormDriver.Press(form, 4);
				Assert.False(form.Visible);
			}
		}

		// 录入：查出单据，修改一张、新增一张并保存，再删除新增的一张并保存，再重查
		[Theory]
		[InlineData("GasItems")]
		[InlineData("TruckUses")]
		[InlineData("TruckCostItems")]
		[InlineData("TruckRepairItems")]
		public void InputScreenEditsAddsAndDeletesSlips(string iTable)
		{
			Kind kind = Get(iTable);
			using (new TestDatabase())
			using (var fd = new FormDriver())
			{
				// One slip S1 exists before the screen opens, so the query behind button 0 returns
				// one row and row 1 below must be the one added by button 6.
				Seed(kind, "S1", "京A001", Day1);
				Form form = Open(kind.Input);
				FormDriver.Press(form, 0);
				DataTable slips = Slips(form, kind);
				slips.Rows[0]["Remark"] = "改过";
				FormDriver.Press(form, 6);
				Fill(slips.Rows[1], "京A002", Day2);
				FormDriver.Press(form, 8);
				Assert.Contains("成功", fd.LastMessage);
				DataTable saved = kind.Read().Tables[iTable];
				Assert.Equal(2, saved.Rows.Count);
				// Select finds S1 by key, since the order in which rows come back is not assumed.
				Assert.Equal("改过", saved.Select(kind.Id + " = 'S1'")[0]["Remark"]);

				// Only S1 remains afterwards, so button 7 must delete the newly added row, which
				// is still the current one.
				FormDriver.Press(form, 7);
				FormDriver.Press(form, 8);
				saved = kind.Read().Tables[iTable];
				// Each of the two saves gives one message, and both must report success.
				Assert.Equal(2, fd.Messages.Count);
				Assert.All(fd.Messages, t => Assert.Contains("成功", t));
				Assert.Equal(1, saved.Rows.Count);
				Assert.Equal("S1", saved.Rows[0][kind.Id]);

				// 表格有焦点时重查，再点别处，再点表格
				DataGrid dg = (DataGrid)FormDriver.Field(form, "dg");
				dg.Focus();
				FormDriver.Press(form, 1);
				((TextBox)FormDriver.Field(form, "txtTruckId")).Focus();
				dg.Focus();
				// The message count stays at 2, so requerying and moving the focus around the grid
				// must not raise any prompt.
				Assert.Equal(2, fd.Messages.Count);
			}
		}

		// 查询：按车牌号码和日期范围查出单据（首日、末日的在内，次日的不在），双击打开详细资料并打印，再打印列表
		[Theory]
		[InlineData("GasItems")]
		[InlineData("TruckUses")]
		[InlineData("TruckCostItems")]
		[InlineData("TruckRepairItems")]
		public void QueryScreenFindsShowsDetailAndPrints(string iTable)
		{
			Kind kind = Get(iTable);
			using (new TestDatabase())
			using (var fd = new FormDriver())
			{
				Seed(kind, "S1", "京A001", Day1);
				Seed(kind, "S2", "京A001", Day2);
				Seed(kind, "S3", "京A002", Day1);
				// S3 has another truck and S4 lies one day past the range, so only S1 and S2
				// should match; S1 on the first day and S2 on the last day show that both ends
				// count.
				Seed(kind, "S4", "京A001", Day2.AddDays(1));
				Form form = Open(kind.Query);
				((TextBox)FormDriver.Field(form, "txtTruckId")).Text = "京A001";
				((DateTimePicker)FormDriver.Field(form, "dtpStartDate1")).Value = Day1;
				((DateTimePicker)FormDriver.Field(form, "dtpStartDate2")).Value = Day2;
				((CheckBox)FormDriver.Field(form, "chkDateIgnore")).Checked = false;
				FormDriver.Press(form, 0);
				DataView shown = (DataView)((DataGrid)FormDriver.Field(form, "dg")).DataSource;
				Assert.Equal(2, shown.Count);
				// The grid's view must list the slips in date order, with S1 first.
				Assert.Equal("S1", shown[0][kind.Id]);
				Assert.Equal("S2", shown[1][kind.Id]);
				Form detail = null;
				// Only the first dialog shown is kept, the detail form, so the report dialogs
				// opened later do not replace it.
				fd.OnDialog = f => detail = detail ?? f;
				// The double click opens the detail for the current row, which is S1 at the top of
				// the list.
				FormDriver.Call(form, "dg_DoubleClick", form, EventArgs.Empty);
				FormDriver.Call(detail, "btnPrint_Click", detail, EventArgs.Empty);
				FormDriver.Press(form, 6);
				Assert.Equal("S1", ((TextBox)FormDriver.Field(detail, "txt" + kind.Id)).Text);
				Assert.Empty(fd.Messages);
				// Expected dialogs: the detail form (matched by the "Detail" suffix of its name),
				// the report from its print button, then the report for the list printed by button
				// 6.
				Assert.Equal(new[] { "Detail", "frmCrystalReport", "frmCrystalReport" },
					fd.Dialogs.ConvertAll(f => f.Name.EndsWith("Detail") ? "Detail" : f.Name).ToArray());
			}
		}

		// 分组查询：按车辆、按费用分组打印费用单，报表给出每组的合计
		[Fact]
		public void CostGroupQueryTotalsByTruckAndByCost()
		{
			using (new TestDatabase())
			using (var fd = new FormDriver())
			{
				Kind kind = Get("TruckCostItems");
				Seed(kind, "S1", "京A001", Day1, 100.5m, "C1");
				Seed(kind, "S2", "京A001", Day2, 50, "C2");
				Seed(kind, "S3", "京A002", Day2, 30, "C1");
				var reports = new System.Collections.Generic.List<DataTable>();
				// Each report dialog is captured by reading the DataTable bound to the grid named
				// "dg" inside its "crvInput" control.
				fd.OnDialog = f => reports.Add((DataTable)((DataGrid)FormDriver.Field(FormDriver.Field(f, "crvInput"), "dg")).DataSource);
				Form form = Open((m, a) => new frmTruckCostItemQueryByGroup(m, a));
				// The first query runs with the default grouping type, so reports[0] holds the
				// totals per truck, and reports[1] holds those after switching to "按费用分组".
				FormDriver.Press(form, 0);
				((ComboBox)FormDriver.Field(form, "cboQueryType")).SelectedItem = "按费用分组";
				FormDriver.Press(form, 0);
				Assert.Empty(fd.Messages);
				// 京A001 totals S1 and S2: 100.5 + 50 = 150.5, while 京A002 has only S3 at 30.
				Assert.Equal(150.5m, reports[0].Select("TruckId = '京A001'")[0]["TruckCostItemSum"]);
				Assert.Equal(30m, reports[0].Select("TruckId = '京A002'")[0]["TruckCostItemSum"]);
				// C1 totals S1 and S3: 100.5 + 30 = 130.5; C2 has only S2 at 50.
				Assert.Equal(130.5m, reports[1].Select("CostId = 'C1'")[0]["TruckCostItemSum"]);
				Assert.Equal(50m, reports[1].Select("CostId = 'C2'")[0]["TruckCostItemSum"]);
			}
		}

		// 费用单录入：1,000 以上的金额在表格中按显示的文字改一位后保存
		[Fact]
		public void CostInputScreenSavesEditedAmountOver1000()
		{
			using (new TestDatabase())
			using (var fd = new FormDriver())
			{
				Kind kind = Get("TruckCostItems");
				Seed(kind, "S1", "京A001", Day1, 1234.56m);
				Form form = Open(kind.Input);
				FormDriver.Press(form, 0);
				DataGrid dg = (DataGrid)FormDriver.Field(form, "dg");
				// Column 4 of the grid's first table style is taken to be the amount column.
				dg.CurrentCell = new DataGridCell(0, 4);
				TextBox box = ((DataGridTextBoxColumn)dg.TableStyles[0].GridColumnStyles[4]).TextBox;
				// Only "56" is replaced in whatever text the box shows, so any thousands separator
				// stays, and the save must parse the formatted text: 1234.56 becomes 1234.57.
				box.Text = box.Text.Replace("56", "57");
				FormDriver.Press(form, 8);
				Assert.Contains("成功", fd.LastMessage);
				Assert.Equal(1234.57, Convert.ToDouble(kind.Read().Tables["TruckCostItems"].Rows[0]["TruckCostItemSum"]));
			}
		}

		// 每种单据按包含其日期的范围能查到，按不包含的范围查不到
		[Fact]
		public void SlipsAreFoundByDateRangeThatHoldsThem()
		{
			using (new TestDatabase())
			{
				foreach (string table in new[] { "GasItems", "TruckUses", "TruckCostItems", "TruckRepairItems" })
				{
					// Every kind gets S1 on Day1 and S2 on Day2 for the same truck, so each query
					// below sees the same two dates.
					Seed(Get(table), "S1", "京A001", Day1);
					Seed(Get(table), "S2", "京A001", Day2);
				}
				// Each delegate calls the business layer's filtered read for truck 京A001, company
				// "0001" and the range d1 to d2, with the date filter on (the false argument), and
				// returns the matching slip ids.
				Func<DateTime, DateTime, string[]> gas = (d1, d2) => Ids(new GasItems().GetGasItems("", "京A001", "", d1, d2, false, "0001"), "GasItemId");
				Func<DateTime, DateTime, string[]> uses = (d1, d2) => Ids(new TruckUses().GetTruckUses("", "京A001", "", "", "", d1, d2, false, "0001"), "TruckUseId");
				Func<DateTime, DateTime, string[]> costs = (d1, d2) => Ids(new TruckCostItems().GetTruckCostItems("", "京A001", "", d1, d2, false, "0001", "", "按明细查询"), "TruckCostItemId");
				Func<DateTime, DateTime, string[]> repairs = (d1, d2) => Ids(new TruckRepairItems().GetTruckRepairItems("", "京A001", "", "-1", "-1", d1, d2, false, "0001"), "TruckRepairItemId");
				foreach (var query in new[] { gas, uses, costs, repairs })
				{
					// A range of a single day must still include that day's slip.
					Assert.Equal(new[] { "S1" }, query(Day1, Day1));
					Assert.Equal(new[] { "S2" }, query(Day2.AddDays(-3), Day2));
					// A range strictly between the two days must return nothing.
					Assert.Empty(query(Day1.AddDays(1), Day2.AddDays(-1)));
				}
			}
		}

		/// <summary>
		/// Returns the iColumn values of the first table in row order as strings; an empty table
		/// gives an empty array.
		/// </summary>
		private static string[] Ids(DataSet iDataSet, string iColumn)
		{
			DataTable table = iDataSet.Tables[0];
			string[] ids = new string[table.Rows.Count];
			for (int i = 0; i < ids.Length; i++)
				ids[i] = table.Rows[i][iColumn].ToString();
			return ids;
		}

		// 费用按车辆汇总和按费用汇总
		[Fact]
		public void CostTotalsByTruckAndByCost()
		{
			using (new TestDatabase())
			{
				Kind kind = Get("TruckCostItems");
				Seed(kind, "S1", "京A001", Day1, 100.5m, "C1");
				Seed(kind, "S2", "京A001", Day2, 50, "C2");
				Seed(kind, "S3", "京A002", Day2, 30, "C1");
				TruckCostItems items = new TruckCostItems();
				// Both summaries cover Day1 to Day2 for all trucks and costs, using the same three
				// slips as the screen test, so the totals are 150.5 and 30 per truck and 130.5 and
				// 50 per cost.
				DataTable byTruck = items.GetTruckCostItems("", "", "", Day1, Day2, true, "0001", "", "按车辆汇总").Tables[0];
				DataTable byCost = items.GetTruckCostItems("", "", "", Day1, Day2, true, "0001", "", "按费用汇总").Tables[0];
				Assert.Equal(150.5, Convert.ToDouble(byTruck.Select("TruckId = '京A001'")[0]["TruckCostItemSum"]));
				Assert.Equal(30.0, Convert.ToDouble(byTruck.Select("TruckId = '京A002'")[0]["TruckCostItemSum"]));
				Assert.Equal(130.5, Convert.ToDouble(byCost.Select("CostId = 'C1'")[0]["TruckCostItemSum"]));
				Assert.Equal(50.0, Convert.ToDouble(byCost.Select("CostId = 'C2'")[0]["TruckCostItemSum"]));
			}
		}
	}
}
