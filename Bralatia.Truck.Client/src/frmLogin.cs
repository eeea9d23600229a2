/*
 * Starts the application and checks a user's login. Main installs a handler that shows unhandled
 * interface errors. It then checks the registration file, shows the registration window when that
 * check fails, and shows this login dialog. The main window runs only after an OK result. The OK
 * button requires company and employee ids. CheckLogin then looks the employee up by those ids and
 * the hashed password, and on success fills the shared Assist with company settings and a 60-entry
 * permission array that frmMain receives.
 */
namespace Bralatia.Truck.Client
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.ComponentModel;
	using System.IO;
	using System.Windows.Forms;
	using Bralatia.Truck.Business;

	/// <summary>
	/// 系统登录界面：公司编号、员工编号和密码；程序从这里启动。
	/// </summary>
	public class frmLogin : Bralatia.Truck.Client.frmSuperChild4
	{
		private System.Windows.Forms.Label lblLine;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox txtCompanyId;
		private System.Windows.Forms.Label lblCompanyId;
		private System.Windows.Forms.TextBox txtEmployeeId;
		private System.Windows.Forms.Label lblEmployeeId;
		private System.Windows.Forms.TextBox txtEmployeePassword;
		private System.Windows.Forms.Label lblEmployeePassword;

		private Employees employee = new Employees ();

		public frmLogin ()
		{
			InitializeComponent ();
			// This Assist object is filled by CheckLogin and passed to frmMain after a successful
			// login.
			this.assist = new Assist ();
		}

		/// <summary>
		/// 应用程序的主入口点：本机未注册时先显示软件注册界面，再登录，登录成功后打开主窗体。
		/// </summary>
		[STAThread]
		static void Main()
		{
			// 界面事件中没有捕获的错误只显示出来，程序继续运行（Windows 上的默认做法；Mono 在没有
			// 交互桌面时会直接结束程序）
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
			if (!IsRegistered())
				new frmSoftwareRegisterNow().ShowDialog();
			frmLogin login = new frmLogin();
			// Any result other than OK, such as cancel or closing the window, ends Main without
			// starting the main window.
			if (login.ShowDialog() == DialogResult.OK)
				Application.Run(new frmMain(login.assist));
		}

		private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			MessageBox.Show("出现不可预知的错误！" + e.Exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// 注册文件 Files\OrderCode.dll 中保存的序列号是否就是本机机器码对应的序列号。
		/// </summary>
		private static bool IsRegistered()
		{
			// Prefers the file relative to the current directory and falls back to two levels up.
			// If neither exists, the result is false.
			string sPath = File.Exists("Files\\OrderCode.dll") ? "Files\\OrderCode.dll" : "..\\..\\Files\\OrderCode.dll";
			if (!File.Exists(sPath))
				return false;
			string sOrderCode;
			using (StreamReader sr = new StreamReader(sPath))
				sOrderCode = sr.ReadToEnd().Trim();
			// An empty or whitespace-only file counts as not registered.
			if (sOrderCode == "")
				return false;
			Registers register = new Registers();
			string sMachineCode = register.GetMachineCode0();
			// Registered only when a machine code is obtained and the order code derived from it,
			// trimmed, equals the stored text.
			return sMachineCode != "" && register.GetOrderCode0(sMachineCode).Trim() == sOrderCode;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmLogin));
			this.txtCompanyId = new System.Windows.Forms.TextBox();
			this.lblCompanyId = new System.Windows.Forms.Label();
			this.txtEmployeeId = new System.Windows.Forms.TextBox();
			this.lblEmployeeId = new System.Windows.Forms.Label();
			this.txtEmployeePassword = new System.Windows.Forms.TextBox();
			this.lblEmployeePassword = new System.Windows.Forms.Label();
			this.lblLine = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtCompanyId
			// 
			this.txtCompanyId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyId.Location = new System.Drawing.Point(112, 32);
			this.txtCompanyId.MaxLength = 4;
			this.txtCompanyId.Name = "txtCompanyId";
			this.txtCompanyId.Size = new System.Drawing.Size(130, 21);
			this.txtCompanyId.TabIndex = 0;
			this.txtCompanyId.Text = "";
			// 
			// lblCompanyId
			// 
			this.lblCompanyId.Location = new System.Drawing.Point(56, 36);
			this.lblCompanyId.Name = "lblCompanyId";
			this.lblCompanyId.TabIndex = 24;
			this.lblCompanyId.Text = "公司编号";
			// 
			// txtEmployeeId
			// 
			this.txtEmployeeId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeId.Location = new System.Drawing.Point(112, 64);
			this.txtEmployeeId.MaxLength = 16;
			this.txtEmployeeId.Name = "txtEmployeeId";
			this.txtEmployeeId.Size = new System.Drawing.Size(130, 21);
			this.txtEmployeeId.TabIndex = 1;
			this.txtEmployeeId.Text = "";
			// 
			// lblEmployeeId
			// 
			this.lblEmployeeId.Location = new System.Drawing.Point(56, 68);
			this.lblEmployeeId.Name = "lblEmployeeId";
			this.lblEmployeeId.TabIndex = 25;
			this.lblEmployeeId.Text = "员工编号";
			// 
			// txtEmployeePassword
			// 
			this.txtEmployeePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeePassword.Location = new System.Drawing.Point(112, 96);
			this.txtEmployeePassword.MaxLength = 100;
			this.txtEmployeePassword.Name = "txtEmployeePassword";
			this.txtEmployeePassword.PasswordChar = '*';
			this.txtEmployeePassword.Size = new System.Drawing.Size(130, 21);
			this.txtEmployeePassword.TabIndex = 2;
			this.txtEmployeePassword.Text = "";
			// 
			// lblEmployeePassword
			// 
			this.lblEmployeePassword.Location = new System.Drawing.Point(56, 100);
			this.lblEmployeePassword.Name = "lblEmployeePassword";
			this.lblEmployeePassword.TabIndex = 26;
			this.lblEmployeePassword.Text = "员工密码";
			// 
			// lblLine
			// 
			this.lblLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLine.ForeColor = System.Drawing.Color.Gray;
			this.lblLine.Location = new System.Drawing.Point(18, 132);
			this.lblLine.Name = "lblLine";
			this.lblLine.Size = new System.Drawing.Size(256, 3);
			this.lblLine.TabIndex = 31;
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Location = new System.Drawing.Point(157, 143);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOk.Location = new System.Drawing.Point(61, 143);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "确定";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// frmLogin
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(292, 181);
			this.Controls.Add(this.txtCompanyId);
			this.Controls.Add(this.lblCompanyId);
			this.Controls.Add(this.txtEmployeeId);
			this.Controls.Add(this.lblEmployeeId);
			this.Controls.Add(this.txtEmployeePassword);
			this.Controls.Add(this.lblEmployeePassword);
			this.Controls.Add(this.lblLine);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmLogin";
			this.Text = "系统登录";
			this.ResumeLayout(false);

		}

		/// <summary>
		/// 取消：不登录，程序结束
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// 确定按钮处理过程
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			if (this.txtCompanyId.Text == "")
			{
				MessageBox.Show("公司编号不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.txtCompanyId.Focus();
			}
			else if (this.txtEmployeeId.Text == "")
			{
				MessageBox.Show("员工编号不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.txtEmployeeId.Focus();
			}
			else
			{
				try
				{
					if (CheckLogin())
					{
						this.DialogResult = DialogResult.OK;
						this.Close();
					}
					else
					{
						MessageBox.Show("公司编号、员工编号或密码错误，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						// Only the password is cleared after a failed login, so the ids stay for
						// another try.
						this.txtEmployeePassword.Text = "";
						this.txtEmployeePassword.Focus();
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// 检查公司编号、员工编号和密码（按保存时的散列比较）；通过后从 view_Employees_Companys
		/// 和员工的角色填写 assist。
		/// </summary>
		private bool CheckLogin()
		{
			// The password is hashed before the query, so the comparison happens in hashed form.
			DataSet employees = employee.GetEmployeeByIdPassword(this.txtCompanyId.Text,
				this.txtEmployeeId.Text,
				this.assist.GetHashPassword(this.txtEmployeePassword.Text));
			if (employees == null || employees.Tables["Employees"].Rows.Count == 0)
				return false;

			// The first row of the view supplies the session settings, and its RoleId selects the
			// permission row below.
			DataRow dr = employee.GetEmployeesInitial(this.txtEmployeeId.Text, this.txtCompanyId.Text).Tables["view_Employees_Companys"].Rows[0];
			this.assist.CompanyId = dr["CompanyId"].ToString();
			this.assist.EmployeeId = dr["EmployeeId"].ToString();
			this.assist.CompanyReportHeader = dr["CompanyReportHeader"].ToString();
			this.assist.BackgroundImageUrl = dr["EmployeeBackground"].ToString();
			this.assist.CompanyShow = Convert.ToBoolean(dr["CompanyShow"]);
			this.assist.CompanyIsTip = Convert.ToBoolean(dr["CompanyIsTip"]);

			//员工所属角色的权限（Roles 表第 3 至 62 列）
			this.assist.Powers = new bool[60];
			// All roles of the company are fetched and the one whose RoleId matches is copied. If
			// none matches, every power stays false. Powers[0] comes from column 3.
			DataTable roles = new Roles().GetRoles(this.assist.CompanyId).Tables["Roles"];
			foreach (DataRow role in roles.Rows)
			{
				if (role["RoleId"].ToString() == dr["RoleId"].ToString())
				{
					for (int i = 0; i < 60; i++)
						this.assist.Powers[i] = Convert.ToBoolean(role[3 + i]);
				}
			}
			return true;
		}
	}
}
