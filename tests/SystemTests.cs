/*
 * Tests the login, backup and restore, system initialisation, exit, software registration and
 * system settings screens against a fresh database copy. Login fills the login form's three boxes
 * and runs its OK handler directly, then returns the Assist the form built, which later tests
 * reuse to check what a login loads. Most tests open a screen through FormDriver with an admin
 * Assist, press its buttons or call its handlers, and read the prompts FormDriver recorded. One
 * test starts the real program entry point and answers its dialogs from a timer running inside its
 * message loop.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Bralatia.Truck.Business;
using Bralatia.Truck.Client;
using Bralatia.Truck.Data;
using Xunit;

namespace Bralatia.Truck.Tests
{
	/// <summary>
	/// 程序的启动（登录）和“系统资料设置”菜单：备份与恢复、系统初始化、软件注册、系统参数。
	/// </summary>
	public class SystemTests
	{
		/// <summary>
		/// The handler is called with a null sender; the private "assist" field is read back even
		/// when the login fails, so callers check DialogResult first.
		/// </summary>
		private static Assist Login(frmLogin iLogin, string iCompanyId, string iEmployeeId, string iPassword)
		{
			((TextBox)FormDriver.Field(iLogin, "txtCompanyId")).Text = iCompanyId;
			((TextBox)FormDriver.Field(iLogin, "txtEmployeeId")).Text = iEmployeeId;
			((TextBox)FormDriver.Field(iLogin, "txtEmployeePassword")).Text = iPassword;
			FormDriver.Call(iLogin, "btnOk_Click", null, EventArgs.Empty);
			return (Assist)FormDriver.Field(iLogin, "assist");
		}

		[Fact]
		public void SeededOperatorLogsInAndWrongPasswordIsRefused()
		{
			using (new TestDatabase())
			using (FormDriver driver = new FormDriver())
			{
				frmLogin login = new frmLogin();
				Assist assist = Login(login, "0001", "admin", "123456");
				Assert.Equal(DialogResult.OK, login.DialogResult);
				Assert.Equal("0001", assist.CompanyId);
				Assert.Equal("admin", assist.EmployeeId);
				// Every power must be granted; an empty Powers array would also pass this check.
				Assert.True(Array.TrueForAll(assist.Powers, p => p));
				Assert.Empty(driver.Messages);

				login = new frmLogin();
				Login(login, "0001", "admin", "654321");
				Assert.NotEqual(DialogResult.OK, login.DialogResult);
				// The wrong password leaves the dialog result other than OK and shows a message
				// containing "错误".
				Assert.Contains("错误", driver.LastMessage);
			}
		}

		private static int ColorCount(TestDatabase iDb)
		{
			// Counts the colour rows of company "0001" through the data layer, bypassing the
			// screens.
			return new ColorsData(iDb.ConnectionString).GetColors("0001").Tables["Colors"].Rows.Count;
		}

		[Fact]
		public void BackupThenRestoreBringsBackTheBackedUpData()
		{
			using (TestDatabase db = new TestDatabase())
			using (FormDriver driver = new FormDriver())
			{
				Assist assist = FormDriver.Admin();
				frmMain main = FormDriver.Main(assist);
				frmBackupLocal backup = FormDriver.Open(new frmBackupLocal(main, assist));
				FormDriver.Press(backup, 0);
				// Button 0 must have written the backup copy under the test root's Data\Backup
				// folder.
				Assert.True(File.Exists(Path.Combine(db.Root, "Data", "Backup", "Truck.mdb")));
				FormDriver.Press(backup, 1);

				int before = ColorCount(db);
				// A row is added after the backup, so a correct restore must bring the count back
				// to its value before the insert.
				new ColorsData(db.ConnectionString).Insert("C1", "0001", "红色", "", "admin", DateTime.Now);
				Assert.Equal(before + 1, ColorCount(db));

				frmLoadLocal form = FormDriver.Open(new frmLoadLocal(main, assist));
				FormDriver.Press(form, 0);
				Assert.Equal(before, ColorCount(db));
				Assert.Equal("恢复数据完毕", driver.LastMessage);
				// 用 Ctrl+F4 而不是退出按钮关闭，主窗体的菜单也恢复可用
				Assert.False(main.Menu.MenuItems[0].Enabled);
				FormDriver.Call(form, "ProcessCmdKey", new Message(), Keys.Control | Keys.F4);
				Assert.True(main.Menu.MenuItems[0].Enabled);
			}
		}

		[Fact]
		public void SystemInitialEmptiesTheSlipTables()
		{
			using (TestDatabase db = new TestDatabase())
			using (FormDriver driver = new FormDriver())
			{
				GasItemsData gasItems = new GasItemsData(db.ConnectionString);
				DataSet ds = gasItems.GetNewGasItems("0001");
				DataRow row = ds.Tables["GasItems"].NewRow();
				foreach (DataColumn column in row.Table.Columns)
					row[column] = column.DataType == typeof(string) ? (object)"1" : column.DataType == typeof(DateTime) ? (object)DateTime.Now : Convert.ChangeType(0, column.DataType);
				row["CompanyId"] = "0001";
				ds.Tables["GasItems"].Rows.Add(row);
				Assert.DoesNotContain("失败", gasItems.UpdateGasItems(ds));

				Assist assist = FormDriver.Admin();
				// Button 5 of the initialisation screen is the action under test; the gas table
				// must be empty afterwards.
				FormDriver.Press(FormDriver.Open(new frmSystemInitial(FormDriver.Main(assist), assist)), 5);
				Assert.Equal(0, gasItems.GetGasItems("0001").Tables["GasItems"].Rows.Count);
			}
		}

		[Fact]
		public void ExitSavesTheBackgroundAndAsksOnce()
		{
			using (TestDatabase db = new TestDatabase())
			using (FormDriver driver = new FormDriver())
			{
				Assist assist = FormDriver.Admin();
				frmMain main = FormDriver.Main(assist);
				// The changed background must be written back to the employee row when the program
				// exits.
				assist.BackgroundImageUrl = @"..\..\Images\清风.树(800_600).jpg";
				FormDriver.Call(main, "menuItemBasicExit_Click", null, EventArgs.Empty);
				// Exactly one prompt appears, the exit question, which FormDriver answers with its
				// default reply.
				Assert.Equal(new string[] { "你是否真的要退出本系统？" }, driver.Messages.ToArray());
				Assert.True(main.IsDisposed || !main.Visible);
				DataRow row = new EmployeesData(db.ConnectionString).GetEmployeesInitial("admin", "0001").Tables["view_Employees_Companys"].Rows[0];
				Assert.Equal(assist.BackgroundImageUrl, row["EmployeeBackground"]);
			}
		}

		[Fact]
		public void ClosingTheMainWindowAsksAndEndsTheProgram()
		{
			using (TestDatabase db = new TestDatabase())
			using (FormDriver driver = new FormDriver())
			using (Timer user = new Timer())
			{
				// 程序的启动：注册提示、登录，然后是主窗体
				driver.OnDialog = delegate(Form f)
				{
					frmLogin login = f as frmLogin;
					if (login != null)
						Login(login, "0001", "admin", "123456");
				};
				// 用户两次按主窗体标题栏的关闭按钮：先取消，窗体留着；再确定，程序结束；30 秒后还没有结束就结束消息循环
				int step = 0;
				// ended starts true and becomes false only when the timeout branch stops the loop.
				bool keptOpen = false, ended = true;
				DateTime start = DateTime.Now;
				user.Interval = 200;
				// The Tick handler runs on the UI thread inside the program's own message loop,
				// between the events of the forms the program shows.
				user.Tick += delegate
				{
					frmMain main = null;
					foreach (Form f in Application.OpenForms)
						if (f is frmMain && f.Visible)
							main = (frmMain)f;
					// After 30 seconds the loop is ended so that the test fails instead of
					// hanging.
					if (DateTime.Now - start > TimeSpan.FromSeconds(30))
					{
						user.Stop();
						ended = false;
						FormDriver.QuitLoop();
					}
					else if (main != null && step == 0)
					{
						driver.Answer = DialogResult.Cancel;
						FormDriver.CloseBox(main);
						step = 1;
					}
					else if (main != null && step == 1 && driver.LastMessage == "你是否真的要退出本系统？")
					{
						keptOpen = true;
						((Assist)FormDriver.Field(main, "assist")).BackgroundImageUrl = @"..\..\Images\清风.树(800_600).jpg";
						driver.Answer = DialogResult.OK;
						FormDriver.CloseBox(main);
						step = 2;
					}
				};
				user.Start();
				// Invokes the program's non-public static Main on frmLogin, which blocks until the
				// message loop ends.
				typeof(frmLogin).GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null);
				Assert.True(ended);
				Assert.True(keptOpen);
				// The exit question must appear once for each of the two closes.
				Assert.Equal(2, driver.Messages.FindAll(m => m == "你是否真的要退出本系统？").Count);
				DataRow row = new EmployeesData(db.ConnectionString).GetEmployeesInitial("admin", "0001").Tables["view_Employees_Companys"].Rows[0];
				Assert.Equal(@"..\..\Images\清风.树(800_600).jpg", row["EmployeeBackground"]);
			}
		}

		[Fact]
		public void WrongSerialLeavesTheRegistrationFileUntouched()
		{
			using (TestDatabase db = new TestDatabase())
			using (FormDriver driver = new FormDriver())
			{
				string file = Path.Combine(db.Root, "Files", "OrderCode.dll");
				// An empty registration file is written first so that any write by the screen
				// shows up as non-empty content.
				File.WriteAllText(file, "");
				Assist assist = FormDriver.Admin();
				frmSoftwareRegister register = FormDriver.Open(new frmSoftwareRegister(FormDriver.Main(assist), assist));
				foreach (string box in new string[] { "txtOrder1", "txtOrder2", "txtOrder3", "txtOrder4" })
					((TextBox)FormDriver.Field(register, box)).Text = "ABCD";
				FormDriver.Call(register, "btnOk_Click", null, EventArgs.Empty);
				// After an invalid serial the file must still be empty and the message must
				// contain "序列号无效".
				Assert.Equal("", File.ReadAllText(file));
				Assert.Contains("序列号无效", driver.LastMessage);
			}
		}

		[Fact]
		public void SettingsScreenTurnsTheTipsOnForTheNextLogin()
		{
			using (new TestDatabase())
			using (FormDriver driver = new FormDriver())
			{
				Assist assist = FormDriver.Admin();
				frmSystemSet set = FormDriver.Open(new frmSystemSet(FormDriver.Main(assist), assist));
				((CheckBox)FormDriver.Field(set, "chkCompanyIsTip")).Checked = true;
				FormDriver.Press(set, 6);
				Assert.DoesNotContain("失败", driver.LastMessage);
				// 保存之后退出不再询问是否保存
				int count = driver.Messages.Count;
				// Button 9 closes the screen; no new message may appear, because the settings were
				// just saved with button 6.
				FormDriver.Press(set, 9);
				Assert.Equal(count, driver.Messages.Count);
				Assert.True(set.IsDisposed);

				// The next login must load CompanyIsTip as true; the recorded messages are joined
				// into the failure text.
				Assert.True(Login(new frmLogin(), "0001", "admin", "123456").CompanyIsTip, string.Join("|", driver.Messages));
			}
		}
	}
}
