/*
 * Drives the administration forms against a fresh test database, then reads the stored results
 * back through Departments, Positions, Roles and Employees. Every test except the captain filter
 * test first creates a TestDatabase and a FormDriver. It then builds an admin Assist and its main
 * form, and opens a child form with the same two arguments the main menu passes. Forms are worked
 * through FormDriver: Press with a number, Call with a handler name, and Field to reach private
 * controls and data sets. Modal dialogs are answered through driver.OnDialog and checked through
 * driver.Dialogs, and message texts through driver.Messages and LastMessage.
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
	/// 行政资料设置菜单：公司、部门、职务、角色与权限、员工（新增、录入、查询、密码）。
	/// </summary>
	public class AdminTests
	{
		/// <summary>与主窗体的菜单处理过程一样打开子窗体。</summary>
		private static T Open<T>(frmMain iMain, Assist iAssist) where T : Form
		{
			// Activator.CreateInstance needs a public constructor taking a frmMain and an Assist
			// in that order; a form without one throws MissingMethodException here instead of
			// opening.
			return FormDriver.Open((T)Activator.CreateInstance(typeof(T), iMain, iAssist));
		}

		private static DataRow Row(DataSet iDataSet, string iTable, string iColumn, string iValue)
		{
			// Builds a quoted equality filter such as DepartmentId = '0201' and returns the first
			// match, or null when nothing matches, so a missing row fails the assertion rather
			// than the lookup.
			DataRow[] rows = iDataSet.Tables[iTable].Select(iColumn + " = '" + iValue + "'");
			return rows.Length == 0 ? null : rows[0];
		}

		[Fact]
		public void DepartmentTreeIsAddedAndSaved()
		{
			// using blocks dispose in reverse order, so the driver is released before the test
			// database.
			using (new TestDatabase())
			using (FormDriver driver = new FormDriver())
			{
				Assist assist = FormDriver.Admin();
				frmMain main = FormDriver.Main(assist);
				frmDepartmentInput form = Open<frmDepartmentInput>(main, assist);
				DataSet departments = (DataSet)FormDriver.Field(form, "departments");
				DataGrid dg = (DataGrid)FormDriver.Field(form, "dg");
				// 新增的部门编号为"02"，光标在其名称上，在编辑框中输入名称
				FormDriver.Press(form, 4);
				((DataGridTextBoxColumn)dg.TableStyles[0].GridColumnStyles[1]).TextBox.Text = "运输部";
				// 双击新部门那一行的行首，在其下新增下级部门
				System.Drawing.Rectangle cell = dg.GetCellBounds(dg.CurrentCell.RowNumber, 0);
				// X is five pixels left of the first cell, which falls in the row header, and Y is
				// two pixels below the top of the current row. The grid thus registers a press on
				// that row header before dg_DoubleClick is called.
				FormDriver.Call(dg, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, cell.X - 5, cell.Y + 2, 0));
				FormDriver.Call(form, "dg_DoubleClick", form, EventArgs.Empty);
				dg[dg.CurrentCell.RowNumber, 1] = "一车队";
				// The new sub-department takes the parent id 02 plus 01, giving 0201, and its
				// parent column must point back to 02.
				Assert.Equal("02", Row(departments, "Departments", "DepartmentId", "0201")["DepartmentParentId"]);
				FormDriver.Press(form, 6);
				Assert.DoesNotContain("失败", driver.LastMessage);

				// A new Departments read shows what reached the database, not just the form's
				// DataSet.
				DataSet saved = new Departments().GetDepartments("0001");
				Assert.Equal("运输部", Row(saved, "Departments", "DepartmentId", "02")["DepartmentName"]);
				Assert.Equal("一车队", Row(saved, "Departments", "DepartmentId", "0201")["DepartmentName"]);
				TreeView tv = (TreeView)FormDriver.Field(form, "tv");
				Assert.Equal("一车队", tv.Nodes[1].Nodes[0].Text);
				// The main form is disposed inside both using blocks, so its child forms close
				// before the driver and database go away.
				main.Dispose();
			}
		}

		[Fact]
		public void PositionIsAddedAndSaved()
		{
			using (new TestDatabase())
			using (FormDriver driver = new FormDriver())
			{
				Assist assist = FormDriver.Admin();
				frmMain main = FormDriver.Main(assist);
				frmPositionInput form = Open<frmPositionInput>(main, assist);
				FormDriver.Press(form, 4);
				DataGrid dg = (DataGrid)FormDriver.Field(form, "dg");
				dg[dg.CurrentCell.RowNumber, 1] = "调度员";
				FormDriver.Press(form, 6);
				// The first added position gets id 02, read back from the database.
				Assert.Equal("调度员", Row(new Positions().GetPositions("0001"), "Positions", "PositionId", "02")["PositionName"]);
				main.Dispose();
			}
		}
			[Fact]
		public void RolePowersAreSavedAndAppliedToTheMainMenu()
		{
			using (new TestDatabase())
			using (FormDriver driver = new FormDriver())
			{
				Assist assist = FormDriver.Admin();
				frmMain main = FormDriver.Main(assist);
				frmRolePowerInput form = Open<frmRolePowerInput>(main, assist);
				CheckBox[] boxes = (CheckBox[])FormDriver.Field(form, "chkPowers");
				MenuItem[] menus = ClientAssist.GetPowerMenus(main);
				// Equal texts at index 22 show that the check box array and the power menu array
				// line up one to one.
				Assert.Equal(menus[22].Text, boxes[22].Text);
				boxes[22].Checked = false;
				FormDriver.Press(form, 0);

				// 登录时按角色的权限列设置主菜单
				DataRow role = new Roles().GetRoles("0001").Tables["Roles"].Rows[0];
				// Power flags sit in role columns 3 to 62 in menu order, so menu 22 reads column
				// 25, the box cleared above.
				bool[] powers = new bool[60];
				for (int i = 0; i < 60; i++)
					powers[i] = Convert.ToBoolean(role[3 + i]);
				ClientAssist.SetPowers(main, powers);
				Assert.False(menus[22].Enabled);
				// The neighbouring menu stays enabled, so only the cleared power was changed.
				Assert.True(menus[21].Enabled);
				main.Dispose();
			}
		}

		[Fact]
		public void RoleIsAddedWithNoPowers()
		{
			using (new TestDatabase())
			using (FormDriver driver = new FormDriver())
			{
				Assist assist = FormDriver.Admin();
				frmMain main = FormDriver.Main(assist);
				frmRoleInput form = Open<frmRoleInput>(main, assist);
				FormDriver.Press(form, 4);
				DataGrid dg = (DataGrid)FormDriver.Field(form, "dg");
				dg[dg.CurrentCell.RowNumber, 1] = "调度";
				FormDriver.Press(form, 6);
				// 只有保存成功的提示，没有编号的警告
				Assert.Single(driver.Messages);
				DataRow saved = Row(new Roles().GetRoles("0001"), "Roles", "RoleName", "调度");
				// Column 3 is the first power flag, which a new role gets as false.
				Assert.False(Convert.ToBoolean(saved[3]));
				main.Dispose();
			}
		}

		[Fact]
		public void EmployeeIsAddedFoundShownAndPrinted()
		{
			using (new TestDatabase())
			using (FormDriver driver = new FormDriver())
			{
				Assist assist = FormDriver.Admin();
				frmMain main = FormDriver.Main(assist);
				frmEmployeeNew form = Open<frmEmployeeNew>(main, assist);
				FormDriver.Press(form, 4);
				((TextBox)FormDriver.Field(form, "txtEmployeeId")).Text = "E001";
				((TextBox)FormDriver.Field(form, "txtEmployeeName")).Text = "张三";
				// 在角色选择窗体中双击第一行
				driver.OnDialog = delegate(Form f) { FormDriver.Call(f, "dg_DoubleClick", f, EventArgs.Empty); };
				FormDriver.Call(form, "btnRoleSearch_Click", form, EventArgs.Empty);
				Assert.Equal("系统管理员", ((TextBox)FormDriver.Field(form, "txtRoleName")).Text);
				FormDriver.Press(form, 6);
				Assert.DoesNotContain("失败", driver.LastMessage);
				FormDriver.Press(form, 9);

				// Clearing the handler and the list makes Dialogs[0] and Dialogs[1] the detail and
				// report forms opened by the query below.
				driver.OnDialog = null;
				driver.Dialogs.Clear();
				frmEmployeeQuery query = Open<frmEmployeeQuery>(main, assist);
				((TextBox)FormDriver.Field(query, "txtEmployeeName")).Text = "张";
				// 主管一栏输入了文字而没有选择（Windows 的组合框这时没有选定项）：不按主管筛选
				ComboBox captain = (ComboBox)FormDriver.Field(query, "cboEmployeeIsCaptain");
				// SelectedIndex -1 followed by typed text gives a combo box with text but no
				// selected item.
				captain.SelectedIndex = -1;
				captain.Text = "主";
				FormDriver.Press(query, 0);
				DataTable found = ((DataSet)FormDriver.Field(query, "employees")).Tables[0];
				Assert.Equal(1, found.Rows.Count);
				Assert.Equal("R001", found.Rows[0]["RoleId"]);
				FormDriver.Call(query, "dg_DoubleClick", query, EventArgs.Empty);
				Assert.IsType<frmEmployeeDetail>(driver.Dialogs[0]);
				FormDriver.Press(query, 6);
				// Button 6 of the query form opens the report as the second recorded dialog.
				Assert.IsType<frmCrystalReport>(driver.Dialogs[1]);
				main.Dispose();
			}
		}

		[Fact]
		public void EmployeeInputFindsNonCaptainsAndSavesANewPassword()
		{
			using (new TestDatabase())
			using (FormDriver driver = new FormDriver())
			{
				Assist assist = FormDriver.Admin();
				frmMain main = FormDriver.Main(assist);
				frmEmployeeInput form = Open<frmEmployeeInput>(main, assist);
				((ComboBox)FormDriver.Field(form, "cboEmployeeIsCaptain")).SelectedItem = "不是主管";
				FormDriver.Press(form, 0);
				// The non-captain filter finds admin as the first employee.
				Assert.Equal("admin", ((TextBox)FormDriver.Field(form, "txtEmployeeId1")).Text);
				driver.OnDialog = delegate(Form f)
				{
					((TextBox)FormDriver.Field(f, "txtOldEmployeePassword")).Text = "123456";
					((TextBox)FormDriver.Field(f, "txtNewEmployeePassword")).Text = "abcdef";
					((TextBox)FormDriver.Field(f, "txtConfirmEmployeePassword")).Text = "abcdef";
					// 对话框里的提示由另一个驱动回答
					using (new FormDriver())
						FormDriver.Call(f, "btnOk_Click", f, EventArgs.Empty);
				};
				// The password dialog opens modally here, and the OnDialog handler above fills it
				// and confirms it before this call returns.
				FormDriver.Call(form, "btnPassword_Click", form, EventArgs.Empty);
				FormDriver.Press(form, 8);
				// The stored password must now equal the hash of the new password, and exactly one
				// admin row must match it.
				Assert.Equal(1, new Employees().GetEmployeeByIdPassword("0001", "admin", assist.GetHashPassword("abcdef")).Tables["Employees"].Rows.Count);
				main.Dispose();
			}
		}

		[Fact]
		public void CaptainFilterSelectsTheStoredBooleans()
		{
			using (new TestDatabase())
			{
				Employees employees = new Employees();
				// The filter takes the strings "true" and "false" and must match the stored
				// booleans: no captain, and one non-captain, the admin found in the previous test.
				Assert.Equal(0, employees.GetEmployees("", "", "", "", "", "", "", "true", "0001").Tables[0].Rows.Count);
				Assert.Equal(1, employees.GetEmployees("", "", "", "", "", "", "", "false", "0001").Tables[0].Rows.Count);
			}
		}

		[Fact]
		public void ChangedPasswordLogsIn()
		{
			using (new TestDatabase())
			using (FormDriver driver = new FormDriver())
			{
				Assist assist = FormDriver.Admin();
				frmMain main = FormDriver.Main(assist);
				frmEmployeePassword form = Open<frmEmployeePassword>(main, assist);
				((TextBox)FormDriver.Field(form, "txtOldEmployeePassword")).Text = "123456";
				((TextBox)FormDriver.Field(form, "txtNewEmployeePassword")).Text = "654321";
				((TextBox)FormDriver.Field(form, "txtConfirmEmployeePassword")).Text = "654321";
				FormDriver.Call(form, "btnOk_Click", form, EventArgs.Empty);
				Employees employees = new Employees();
				Assert.Equal(1, employees.GetEmployeeByIdPassword("0001", "admin", assist.GetHashPassword("654321")).Tables["Employees"].Rows.Count);
				// The old hash must no longer log in.
				Assert.Equal(0, employees.GetEmployeeByIdPassword("0001", "admin", assist.GetHashPassword("123456")).Tables["Employees"].Rows.Count);
				main.Dispose();
			}
		}

		[Fact]
		public void CompanyReportHeaderIsSavedAndPrinted()
		{
			using (new TestDatabase())
			using (FormDriver driver = new FormDriver())
			{
				Assist assist = FormDriver.Admin();
				frmMain main = FormDriver.Main(assist);
				frmCompanyInput form = Open<frmCompanyInput>(main, assist);
				((TextBox)FormDriver.Field(form, "txtCompanyReportHeader")).Text = "示例运输公司";
				FormDriver.Press(form, 6);
				// Saving updates the header held by the shared Assist at once, without a new
				// login.
				Assert.Equal("示例运输公司", assist.CompanyReportHeader);

				string header = null;
				// The report dialog opened by button 8 of the role form is inspected only through
				// this handler, which copies its header label text.
				driver.OnDialog = delegate(Form f) { header = ((Label)Find(f, "lblHeader")).Text; };
				frmRoleInput roles = Open<frmRoleInput>(main, assist);
				FormDriver.Press(roles, 8);
				// The report header is the company header followed by 角色列表, so the saved text
				// reaches a report opened afterwards.
				Assert.Equal("示例运输公司角色列表", header);
				main.Dispose();
			}
		}

		/// <summary>
		/// Depth-first search through all nested controls, returning the first control with that
		/// name or null when none has it.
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
	}
}
