using System;
using System.Data;
using System.Windows.Forms;
using Bralatia.Truck.Business;
using Bralatia.Truck.Client;
using Xunit;

namespace Bralatia.Truck.Tests
{
	/// <summary>
	/// 基本资料设置菜单：每个窗体经主窗口的菜单打开，用工具条新增、保存、查找、修改、取消、移动、
	/// 打印、删除；然后是它们依靠的规则：重复编号、空名称、地点树的上级编号。
	/// </summary>
	public class BasicDataTests
	{
		private static frmMain ShowMain()
		{
			return FormDriver.Main(FormDriver.Admin());
		}

		/// <summary>点击主窗口的菜单项，返回它打开的子窗体。</summary>
		private static Form Open(frmMain iMain, string iMenuItem)
		{
			Form[] before = iMain.MdiChildren;
			((MenuItem)FormDriver.Field(iMain, iMenuItem)).PerformClick();
			Application.DoEvents();
			foreach (Form child in iMain.MdiChildren)
				if (Array.IndexOf(before, child) == -1)
					return child;
			throw new InvalidOperationException(iMenuItem + " opened no window");
		}

		private static DataGrid Grid(Form iForm)
		{
			return (DataGrid)FormDriver.Field(iForm, "dg");
		}

		/// <summary>表格第 iColumn 列等于 iText 的行号，-1 表示没有。</summary>
		private static int Find(Form iForm, int iColumn, string iText)
		{
			DataGrid dg = Grid(iForm);
			for (int i = 0; i < ((DataView)FormDriver.Field(iForm, "dv")).Count; i++)
				if (dg[i, iColumn].ToString() == iText)
					return i;
			return -1;
		}

		/// <summary>报表替代品表格中显示的某列的值。</summary>
		private static bool ReportShows(Form iReport, string iText)
		{
			DataTable shown = (DataTable)((DataGrid)iReport.Controls.Find("dg", true)[0]).DataSource;
			foreach (DataRow row in shown.Rows)
				if (Array.IndexOf(row.ItemArray, iText) != -1)
					return true;
			return false;
		}

		/// <summary>经菜单打开窗体，新增一行并输入名称（第 1 列），返回窗体（未保存）。</summary>
		private static Form OpenAndAdd(frmMain iMain, string iMenuItem, string iName)
		{
			Form form = Open(iMain, iMenuItem);
			FormDriver.Press(form, 4);
			Grid(form)[Grid(form).CurrentRowIndex, 1] = iName;
			return form;
		}

		private static TreeNode FindNode(TreeNodeCollection iNodes, string iText)
		{
			foreach (TreeNode node in iNodes)
			{
				TreeNode found = node.Text == iText ? node : FindNode(node.Nodes, iText);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>在树上点击节点（窗体的 tv_MouseDown）。</summary>
		private static void ClickNode(Form iForm, TreeNode iNode)
		{
			FormDriver.Call(iForm, "tv_MouseDown", iNode.TreeView, new MouseEventArgs(MouseButtons.Left, 1, iNode.Bounds.X + 2, iNode.Bounds.Y + 2, 0));
		}

		[Theory]
		[InlineData("menuItemBasicAreaCountry")]
		[InlineData("menuItemBasicAreaProvince")]
		[InlineData("menuItemBasicAreaCity")]
		[InlineData("menuItemBasicCostTypeInput")]
		[InlineData("menuItemBasicCostInput")]
		[InlineData("menuItemBasicColor")]
		[InlineData("menuItemTruckCheckTypeInput")]
		[InlineData("menuItemTruckRepairInput")]
		[InlineData("menuItemTruckGasStationInput")]
		[InlineData("menuItemOATruckUseType")]
		[InlineData("menuItemBasicSchool")]
		[InlineData("menuItemBasicDiploma")]
		[InlineData("menuItemBasicSubjectType")]
		[InlineData("menuItemBasicSubjectInput")]
		[InlineData("menuItemBasicTechnicalType")]
		[InlineData("menuItemBasicTechnicalInput")]
		[InlineData("menuItemBasicNation")]
		public void ScreenAddsFindsChangesPrintsAndDeletes(string iMenuItem)
		{
			using (new TestDatabase())
			using (FormDriver driver = new FormDriver())
			using (frmMain main = ShowMain())
			{
				// 新增两行，输入名称（第 1 列），保存，退出
				Form form = OpenAndAdd(main, iMenuItem, "测试记录");
				FormDriver.Press(form, 4);
				Grid(form)[Grid(form).CurrentRowIndex, 1] = "第二条";
				FormDriver.Press(form, 6);
				Assert.StartsWith("操作成功", driver.LastMessage);
				FormDriver.Press(form, 9);
				Assert.DoesNotContain(form, main.MdiChildren);

				// 重新打开找到它；修改后取消，恢复原值；再修改并保存
				form = Open(main, iMenuItem);
				Assert.NotEqual(-1, Find(form, 1, "第二条"));
				int row = Find(form, 1, "测试记录");
				Assert.NotEqual(-1, row);
				Grid(form).CurrentCell = new DataGridCell(row, 1);
				Grid(form)[row, 1] = "改过的记录";
				FormDriver.Press(form, 7);
				Assert.Equal("测试记录", Grid(form)[row, 1]);
				Grid(form)[row, 1] = "改过的记录";
				FormDriver.Press(form, 6);
				Assert.StartsWith("操作成功", driver.LastMessage);

				// 移动：末页、首页
				FormDriver.Press(form, 3);
				Assert.Equal(((DataView)FormDriver.Field(form, "dv")).Count - 1, Grid(form).CurrentRowIndex);
				FormDriver.Press(form, 0);
				Assert.Equal(0, Grid(form).CurrentRowIndex);

				// 打印：报表替代品显示改过的记录
				bool shown = false;
				driver.OnDialog = delegate(Form f) { shown = f is frmCrystalReport && ReportShows(f, "改过的记录"); };
				FormDriver.Press(form, 8);
				Assert.True(shown);

				// 删除最后一行并保存；重新打开后不再有
				FormDriver.Press(form, 3);
				string last = Grid(form)[Grid(form).CurrentRowIndex, 1].ToString();
				FormDriver.Press(form, 5);
				FormDriver.Press(form, 6);
				Assert.StartsWith("操作成功", driver.LastMessage);
				FormDriver.Press(form, 9);
				form = Open(main, iMenuItem);
				Assert.Equal(-1, Find(form, 1, last));
				FormDriver.Press(form, 9);
				Assert.All(driver.Messages, m => Assert.StartsWith("操作成功", m));
			}
		}

		/// <summary>
		/// 带上级的窗体：“选择”按钮（职称没有选择窗体，类别直接输入）把上级填入第 2 列，保存后树把记录
		/// 放在上级之下，点击树节点定位到表格中的记录。
		/// </summary>
		[Theory]
		[InlineData("menuItemBasicAreaCountry", "menuItemBasicAreaProvince")]
		[InlineData("menuItemBasicAreaProvince", "menuItemBasicAreaCity")]
		[InlineData("menuItemBasicSubjectType", "menuItemBasicSubjectInput")]
		[InlineData("menuItemBasicCostTypeInput", "menuItemBasicCostInput")]
		[InlineData("menuItemBasicTechnicalType", "menuItemBasicTechnicalInput")]
		public void ChildRecordTakesItsParentAndTheTreeFindsIt(string iParentMenuItem, string iMenuItem)
		{
			using (new TestDatabase())
			using (FormDriver driver = new FormDriver())
			using (frmMain main = ShowMain())
			{
				Form form = OpenAndAdd(main, iParentMenuItem, "上级");
				FormDriver.Press(form, 6);
				FormDriver.Press(form, 9);

				form = OpenAndAdd(main, iMenuItem, "其一");
				FormDriver.Press(form, 4);
				int row = Grid(form).CurrentRowIndex;
				Grid(form)[row, 1] = "下级";
				Button search = (Button)FormDriver.Field(form, "btnSearch");
				if (search.Visible)
				{
					// 在选择窗体的查询框输入：焦点留在查询框，可以接着输入；没有相符的记录后清除条件，记录重新显示
					bool typing = true, shown = true;
					driver.OnDialog = delegate(Form f)
					{
						if (f is frmSuperChild3Child0)
							foreach (Control query in ((GroupBox)FormDriver.Field(f, "gbQuery")).Controls)
								if (query is TextBox)
								{
									query.Focus();
									query.Text = "上";
									typing = query.Focused;
									query.Text = "无";
									query.Text = "";
									shown = ((DataGrid)FormDriver.Field(f, "dg")).VisibleRowCount > 0;
									break;
								}
						FormDriver.Call(f, "dg_DoubleClick", null, EventArgs.Empty);
					};
					search.PerformClick();
					Assert.True(typing && shown);
					Assert.NotEqual("", Grid(form)[row, 2].ToString());
				}
				else
					Grid(form)[row, 2] = "上级";
				FormDriver.Press(form, 6);
				Assert.StartsWith("操作成功", driver.LastMessage);

				TreeView tv = (TreeView)FormDriver.Field(form, "tv");
				TreeNode child = FindNode(FindNode(tv.Nodes, "上级").Nodes, "下级");
				Assert.NotNull(child);
				FormDriver.Press(form, 0);
				ClickNode(form, child);
				Assert.Equal("下级", Grid(form)[Grid(form).CurrentRowIndex, 1]);
				FormDriver.Press(form, 9);
				Assert.All(driver.Messages, m => Assert.StartsWith("操作成功", m));
			}
		}

		/// <summary>
		/// 地点：新增顶级地点（上级编号 "-1"）和下级地点（编号 = 上级编号 + 本级编号），保存后树按上级
		/// 编号排列；重复的编号、空的名称被拒绝；删除一个地点连同其下级；打印。
		/// </summary>
		[Fact]
		public void AreaTreeIsBuiltFromParentIds()
		{
			using (new TestDatabase())
			using (FormDriver driver = new FormDriver())
			using (frmMain main = ShowMain())
			{
				string code = "", name = "";
				driver.OnDialog = delegate(Form f)
				{
					if (!(f is frmSuperChild8))
						return;
					((ComboBox)FormDriver.Field(f, "cboId")).Text = code;
					((TextBox)FormDriver.Field(f, "txtName")).Text = name;
					((Button)FormDriver.Field(f, "btnOk")).PerformClick();
				};
				Form form = Open(main, "menuItemBasicAreaInput");
				DataTable areas = ((DataSet)FormDriver.Field(form, "areas")).Tables["Areas"];

				code = "001"; name = "华东";
				FormDriver.Press(form, 4);
				Assert.Equal("-1", areas.Select("AreaId = '001'")[0]["AreaParentId"]);
				Grid(form).CurrentCell = new DataGridCell(Find(form, 0, "001"), 0);
				code = "002"; name = "上海";
				FormDriver.Call(form, "dg_DoubleClick", null, EventArgs.Empty);
				Assert.Equal("001", areas.Select("AreaId = '001002'")[0]["AreaParentId"]);

				// 重复的编号被拒绝；名称为空时对话框不返回（留着，关闭即取消）
				code = "001"; name = "重复";
				FormDriver.Press(form, 4);
				Assert.Equal("地点编号必须唯一！", driver.LastMessage);
				Assert.Equal(2, areas.Rows.Count);
				using (frmAreaNewTop dialog = new frmAreaNewTop(new Assist()))
				{
					dialog.Show();
					((ComboBox)FormDriver.Field(dialog, "cboId")).Text = "003";
					((Button)FormDriver.Field(dialog, "btnOk")).PerformClick();
					Assert.Equal("请输入记录名称", driver.LastMessage);
					Assert.True(dialog.Visible);
					Assert.Equal("", Assist.AreaId);
				}

				FormDriver.Press(form, 6);
				Assert.StartsWith("操作成功", driver.LastMessage);
				TreeView tv = (TreeView)FormDriver.Field(form, "tv");
				Assert.Equal("上海", FindNode(tv.Nodes, "华东").Nodes[0].Text);

				bool shown = false;
				driver.OnDialog = delegate(Form f) { shown = f is frmCrystalReport && ReportShows(f, "上海"); };
				FormDriver.Press(form, 8);
				Assert.True(shown);

				Grid(form).CurrentCell = new DataGridCell(Find(form, 0, "001"), 0);
				FormDriver.Press(form, 5);
				FormDriver.Press(form, 6);
				FormDriver.Press(form, 9);
				form = Open(main, "menuItemBasicAreaInput");
				Assert.Equal(0, ((DataView)FormDriver.Field(form, "dv")).Count);
			}
		}

		/// <summary>费用类别的编号可以输入：新增行的编号不能为空、不能重复，已保存的编号不能改。</summary>
		[Fact]
		public void CostTypeIdMustBeNewUniqueAndNotEmpty()
		{
			using (new TestDatabase())
			using (FormDriver driver = new FormDriver())
			using (frmMain main = ShowMain())
			{
				Form form = OpenAndAdd(main, "menuItemBasicCostTypeInput", "路桥费");
				DataGrid dg = Grid(form);
				dg[0, 0] = "01";
				FormDriver.Press(form, 6);
				Assert.StartsWith("操作成功", driver.LastMessage);

				FormDriver.Press(form, 4);
				string id = dg[1, 0].ToString();
				dg[1, 0] = "01";
				Assert.StartsWith("新增记录的编号必须非空唯一", driver.LastMessage);
				Assert.Equal(id, dg[1, 0]);
				dg[1, 0] = "";
				Assert.StartsWith("新增记录的编号必须非空唯一", driver.LastMessage);
				dg[0, 0] = "02";
				Assert.StartsWith("不是新增的记录不能修改费用类别编号", driver.LastMessage);
				Assert.Equal("01", dg[0, 0]);
			}
		}
	}
}
