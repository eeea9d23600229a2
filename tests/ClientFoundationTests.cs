/*
 * Tests client pieces one at a time, without logging in. Choose dialogs are built over an
 * in-memory table, and the test types into their boxes and reads the filtered "dv". The menu lock
 * and power helpers of ClientAssist run on bare forms, and the report window is opened on a small
 * DataSet.
 */
using System.Data;
using System.Windows.Forms;
using Bralatia.Truck.Client;
using Xunit;

namespace Bralatia.Truck.Tests
{
	/// <summary>
	/// 客户端的基础：选择窗体的过滤、子窗体打开时锁定主菜单、按角色权限设置菜单、报表窗口。
	/// </summary>
	public class ClientFoundationTests
	{
		private static DataTable TruckTypes()
		{
			DataTable table = new DataTable("TruckTypes");
			table.Columns.Add("TruckTypeName");
			// One name contains an apostrophe, which a filter built from the typed text must
			// handle without failing.
			foreach (string name in new string[] { "厢式货车", "平板车", "冷藏车", "O'Neil 车" })
				table.Rows.Add(name);
			return table;
		}

		[Fact]
		public void ChooseDialogFiltersAsTheUserTypes()
		{
			using (frmTruckTypeChoose form = new frmTruckTypeChoose(TruckTypes()))
			{
				form.Show();
				Application.DoEvents();
				TextBox box = (TextBox)FormDriver.Field(form, "txtTruckTypeName");
				DataView view = (DataView)FormDriver.Field(form, "dv");

				box.Text = "车";
				// Typing filters by containment: "车" appears in all four names, and "式" only in
				// "厢式货车".
				Assert.Equal(4, view.Count);
				box.Text = "式";
				Assert.Single(view);
				Assert.Equal("厢式货车", view[0]["TruckTypeName"]);
				box.Text = "O'N";
				Assert.Single(view);
				// These characters have special meaning in a DataView LIKE pattern; the filter
				// must not throw and must match no rows.
				box.Text = "[*%";
				Assert.Empty(view);

				// 清除按钮清空查询框，显示全部记录
				((Button)FormDriver.Field(form, "btnQueryClear")).PerformClick();
				Assert.Equal("", box.Text);
				Assert.Equal(4, view.Count);
			}
		}

		[Fact]
		public void ChooseDialogCombinesTwoBoxes()
		{
			DataTable roles = new DataTable("Roles");
			roles.Columns.Add("RoleId");
			roles.Columns.Add("RoleName");
			roles.Rows.Add("R001", "管理员");
			roles.Rows.Add("R002", "调度员");
			roles.Rows.Add("R003", "管理助理");
			using (frmRoleChoose form = new frmRoleChoose(roles))
			{
				form.Show();
				Application.DoEvents();
				DataView view = (DataView)FormDriver.Field(form, "dv");

				((TextBox)FormDriver.Field(form, "txtRoleName")).Text = "管理";
				// "管理" matches R001 and R003; adding "3" in the id box narrows the result to R003,
				// so the two boxes must both match.
				Assert.Equal(2, view.Count);
				((TextBox)FormDriver.Field(form, "txtRoleId")).Text = "3";
				Assert.Single(view);
				Assert.Equal("R003", view[0]["RoleId"]);
			}
		}

		[Fact]
		public void ChildWindowLocksAndUnlocksTheMainMenu()
		{
			using (Form main = new Form())
			{
				main.Menu = new MainMenu(new MenuItem[] { new MenuItem("基本资料设置"), new MenuItem("帮助") });

				ClientAssist.UnableMenu(main, null);
				Assert.False(main.Menu.MenuItems[0].Enabled);
				Assert.False(main.Menu.MenuItems[1].Enabled);

				ClientAssist.EnableMenu(main, null);
				Assert.True(main.Menu.MenuItems[0].Enabled);
				Assert.True(main.Menu.MenuItems[1].Enabled);

				// 模态对话框没有 MdiParent
				ClientAssist.UnableMenu(null, null);
				ClientAssist.EnableMenu(null, null);
			}
		}

		/// <summary>
		/// Declares only two of the power menu fields. GetPowerMenus looks them up by name and
		/// leaves null in every slot without a field.
		/// </summary>
		private class PowerForm : Form
		{
			private MenuItem menuItemBasicAreaCountry = new MenuItem("国家资料设置");
			private MenuItem menuItemSystemInitial = new MenuItem("系统初始化");
		}

		[Fact]
		public void RolePowersEnableTheMenuItems()
		{
			using (PowerForm main = new PowerForm())
			{
				MenuItem[] items = ClientAssist.GetPowerMenus(main);
				// The result always has 60 slots: index 0 and index 59 are the two declared items,
				// and index 1 is null.
				Assert.Equal(60, items.Length);
				Assert.Equal("国家资料设置", items[0].Text);
				Assert.Equal("系统初始化", items[59].Text);
				Assert.Null(items[1]);

				bool[] powers = new bool[60];
				powers[59] = true;
				// Only power 59 is true, so item 59 is enabled and item 0 is disabled.
				ClientAssist.SetPowers(main, powers);
				Assert.False(items[0].Enabled);
				Assert.True(items[59].Enabled);

				// 权限不全时菜单不变
				ClientAssist.SetPowers(main, new bool[3]);
				ClientAssist.SetPowers(main, null);
				Assert.False(items[0].Enabled);
				Assert.True(items[59].Enabled);
			}
		}

		/// <summary>
		/// Searches by Name depth-first through nested controls and returns null if no control
		/// matches.
		/// </summary>
		private static Control Find(Control iParent, string iName)
		{
			foreach (Control control in iParent.Controls)
			{
				if (control.Name == iName)
					return control;
				Control found = Find(control, iName);
				if (found != null)
					return found;
			}
			return null;
		}

		[Fact]
		public void ReportShowsHeaderArgumentsAndRows()
		{
			using (var db = new TestDatabase())
			using (var driver = new FormDriver())
			{
				DataSet ds = new DataSet();
				ds.Tables.Add(new DataTable("Countrys"));
				ds.Tables.Add(TruckTypes());
				// The title becomes the header label, and the extra argument "0001" must appear in
				// the arguments label.
				using (frmCrystalReport form = new frmCrystalReport(ds, "..\\..\\CrystalReport\\crtTruckTypeInput.rpt", "示例公司车辆类别", "0001"))
				{
					form.Show();
					Application.DoEvents();
					Assert.Empty(driver.Messages);
					Assert.Equal("示例公司车辆类别", Find(form, "lblHeader").Text);
					Assert.Contains("0001", Find(form, "lblArguments").Text);
					// 报表的占位文件指定主表 TruckTypes
					DataTable shown = (DataTable)((DataGrid)Find(form, "dg")).DataSource;
					Assert.Equal("TruckTypes", shown.TableName);
					Assert.Equal(4, shown.Rows.Count);
				}

				// 报表文件找不到：显示错误，窗口留着，查看器为空
				using (frmCrystalReport form = new frmCrystalReport(ds, "..\\..\\CrystalReport\\crtNone.rpt", "示例"))
				{
					form.Show();
					Application.DoEvents();
					Assert.Contains("crtNone.rpt", driver.LastMessage);
					Assert.Null(((DataGrid)Find(form, "dg")).DataSource);
				}
			}
		}
	}
}
