/*
 * A dialog that lets the logged-in employee change their own password. Load disables the parent's
 * menus and shows the employee id in a read-only box. The OK handler checks the three password
 * boxes in a fixed order, hashes the old and new passwords through assist, and sends them to the
 * Employees object. Cancel, the toolbar exit button and a successful update each re-enable the
 * menus before closing, and every handler depends on the assist passed to the constructor.
 */
namespace Bralatia.Truck.Client
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Bralatia.Truck.Business;

	public class frmEmployeePassword : Bralatia.Truck.Client.frmSuperChild4
	{
		private System.Windows.Forms.Label lblLine;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox txtEmployeeId;
		private System.Windows.Forms.Label lblEmployeeId;
		private System.Windows.Forms.TextBox txtConfirmEmployeePassword;
		private System.Windows.Forms.TextBox txtNewEmployeePassword;
		private System.Windows.Forms.TextBox txtOldEmployeePassword;
		private System.Windows.Forms.Label lblConfirmEmployeePassword;
		private System.Windows.Forms.Label lblNewEmployeePassword;
		private System.Windows.Forms.Label lblOldEmployeePassword;
		private System.Windows.Forms.ToolBar tb;
		private System.Windows.Forms.ToolBarButton tbExit;

		
		/// <summary>
		/// Created once per form instance and used only by the OK handler to send the update.
		/// </summary>
		private Employees employee = new Employees ();
		
		/// <summary>
		/// InitializeComponent must run first because it creates the controls. assist must be set
		/// here because Load reads it as soon as the form is shown.
		/// </summary>
		public frmEmployeePassword (frmMain parent, Assist iAssist)
		{
			InitializeComponent ();
			this.MdiParent = (frmMain) parent;
			this.assist = iAssist;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEmployeePassword));
			this.txtConfirmEmployeePassword = new System.Windows.Forms.TextBox();
			this.txtEmployeeId = new System.Windows.Forms.TextBox();
			this.lblEmployeeId = new System.Windows.Forms.Label();
			this.lblLine = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.txtNewEmployeePassword = new System.Windows.Forms.TextBox();
			this.txtOldEmployeePassword = new System.Windows.Forms.TextBox();
			this.lblConfirmEmployeePassword = new System.Windows.Forms.Label();
			this.lblNewEmployeePassword = new System.Windows.Forms.Label();
			this.lblOldEmployeePassword = new System.Windows.Forms.Label();
			this.tb = new System.Windows.Forms.ToolBar();
			this.tbExit = new System.Windows.Forms.ToolBarButton();
			this.SuspendLayout();
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// txtConfirmEmployeePassword
			// 
			this.txtConfirmEmployeePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtConfirmEmployeePassword.Location = new System.Drawing.Point(112, 159);
			this.txtConfirmEmployeePassword.MaxLength = 100;
			this.txtConfirmEmployeePassword.Name = "txtConfirmEmployeePassword";
			this.txtConfirmEmployeePassword.PasswordChar = '*';
			this.txtConfirmEmployeePassword.Size = new System.Drawing.Size(130, 21);
			this.txtConfirmEmployeePassword.TabIndex = 29;
			this.txtConfirmEmployeePassword.Text = "";
			// 
			// txtEmployeeId
			// 
			this.txtEmployeeId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtEmployeeId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeId.Location = new System.Drawing.Point(112, 63);
			this.txtEmployeeId.MaxLength = 16;
			this.txtEmployeeId.Name = "txtEmployeeId";
			this.txtEmployeeId.ReadOnly = true;
			this.txtEmployeeId.Size = new System.Drawing.Size(128, 21);
			this.txtEmployeeId.TabIndex = 33;
			this.txtEmployeeId.Text = "";
			// 
			// lblEmployeeId
			// 
			this.lblEmployeeId.Location = new System.Drawing.Point(56, 67);
			this.lblEmployeeId.Name = "lblEmployeeId";
			this.lblEmployeeId.TabIndex = 32;
			this.lblEmployeeId.Text = "员工编号";
			// 
			// lblLine
			// 
			this.lblLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLine.ForeColor = System.Drawing.Color.Gray;
			this.lblLine.Location = new System.Drawing.Point(18, 188);
			this.lblLine.Name = "lblLine";
			this.lblLine.Size = new System.Drawing.Size(256, 3);
			this.lblLine.TabIndex = 31;
			// 
			// btnCancel
			// 
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Location = new System.Drawing.Point(157, 199);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 31;
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOk.Location = new System.Drawing.Point(61, 199);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 30;
			this.btnOk.Text = "确定";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// txtNewEmployeePassword
			// 
			this.txtNewEmployeePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNewEmployeePassword.Location = new System.Drawing.Point(112, 127);
			this.txtNewEmployeePassword.MaxLength = 100;
			this.txtNewEmployeePassword.Name = "txtNewEmployeePassword";
			this.txtNewEmployeePassword.PasswordChar = '*';
			this.txtNewEmployeePassword.Size = new System.Drawing.Size(130, 21);
			this.txtNewEmployeePassword.TabIndex = 28;
			this.txtNewEmployeePassword.Text = "";
			// 
			// txtOldEmployeePassword
			// 
			this.txtOldEmployeePassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtOldEmployeePassword.Location = new System.Drawing.Point(112, 96);
			this.txtOldEmployeePassword.MaxLength = 100;
			this.txtOldEmployeePassword.Name = "txtOldEmployeePassword";
			this.txtOldEmployeePassword.PasswordChar = '*';
			this.txtOldEmployeePassword.Size = new System.Drawing.Size(130, 21);
			this.txtOldEmployeePassword.TabIndex = 27;
			this.txtOldEmployeePassword.Text = "";
			// 
			// lblConfirmEmployeePassword
			// 
			this.lblConfirmEmployeePassword.Location = new System.Drawing.Point(56, 163);
			this.lblConfirmEmployeePassword.Name = "lblConfirmEmployeePassword";
			this.lblConfirmEmployeePassword.TabIndex = 26;
			this.lblConfirmEmployeePassword.Text = "确认密码";
			// 
			// lblNewEmployeePassword
			// 
			this.lblNewEmployeePassword.Location = new System.Drawing.Point(56, 131);
			this.lblNewEmployeePassword.Name = "lblNewEmployeePassword";
			this.lblNewEmployeePassword.TabIndex = 25;
			this.lblNewEmployeePassword.Text = "新的密码";
			// 
			// lblOldEmployeePassword
			// 
			this.lblOldEmployeePassword.Location = new System.Drawing.Point(56, 99);
			this.lblOldEmployeePassword.Name = "lblOldEmployeePassword";
			this.lblOldEmployeePassword.TabIndex = 24;
			this.lblOldEmployeePassword.Text = "旧的密码";
			// 
			// tb
			// 
			this.tb.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.tb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tb.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																				  this.tbExit});
			this.tb.DropDownArrows = true;
			this.tb.ImageList = this.il;
			this.tb.Location = new System.Drawing.Point(0, 0);
			this.tb.Name = "tb";
			this.tb.ShowToolTips = true;
			this.tb.Size = new System.Drawing.Size(292, 42);
			this.tb.TabIndex = 23;
			this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbEmployeePassword_ButtonClick);
			// 
			// tbExit
			// 
			this.tbExit.ImageIndex = 9;
			this.tbExit.Tag = "tbExit";
			this.tbExit.Text = "退出";
			this.tbExit.ToolTipText = "退出";
			// 
			// frmEmployeePassword
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(292, 237);
			this.Controls.Add(this.txtConfirmEmployeePassword);
			this.Controls.Add(this.txtEmployeeId);
			this.Controls.Add(this.lblEmployeeId);
			this.Controls.Add(this.lblLine);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.txtNewEmployeePassword);
			this.Controls.Add(this.txtOldEmployeePassword);
			this.Controls.Add(this.lblConfirmEmployeePassword);
			this.Controls.Add(this.lblNewEmployeePassword);
			this.Controls.Add(this.lblOldEmployeePassword);
			this.Controls.Add(this.tb);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmEmployeePassword";
			this.Text = "修改密码";
			this.Load += new System.EventHandler(this.frmEmployeePassword_Load);
			this.ResumeLayout(false);

		}
		

		private void frmEmployeePassword_Load(object sender, System.EventArgs e)
		{
			// The parent's menus are disabled while this dialog is open. Every path that closes it
			// calls EnableMenu first, so a new close path must do the same or the menus stay
			// locked.
			ClientAssist.UnableMenu(this.MdiParent, this.assist);
			
			// This box is only for display; the update call reads assist.EmployeeId directly, not
			// this text.
			this.txtEmployeeId.Text = this.assist.EmployeeId;
			this.txtOldEmployeePassword.Focus();
		}

		/// <summary>
		/// 取消
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			ClientAssist.EnableMenu(this.MdiParent, this.assist);
			this.Close();
		}

		private void tbEmployeePassword_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The action is chosen by the button's position in the collection. tbExit is the only
			// button added, so it sits at index 0, and inserting buttons ahead of it would change
			// which case runs.
			int intR = tb.Buttons.IndexOf(e.Button);
			switch (intR)
			{
				case 0://退出
					ClientAssist.EnableMenu(this.MdiParent, this.assist);
					this.Close();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// 确定按钮处理过程
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Only the first failing check is reported. For example, new "abc" with confirm "abc"
			// passes the match check, then fails the length check (3 < 6), and both boxes are
			// cleared.
			if (this.txtOldEmployeePassword.Text == "")
			{
				MessageBox.Show("旧的密码不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.txtOldEmployeePassword.Focus();
			}
			else if (this.txtNewEmployeePassword.Text == "")
			{
				MessageBox.Show("新的密码不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.txtNewEmployeePassword.Focus();
			}
			else if (this.txtConfirmEmployeePassword.Text == "")
			{
				MessageBox.Show("确认密码不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.txtConfirmEmployeePassword.Focus();
			}
			else if (this.txtNewEmployeePassword.Text != this.txtConfirmEmployeePassword.Text)
			{
				MessageBox.Show("确认密码错误，请重新输入确认密码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.txtConfirmEmployeePassword.Text = "";
				this.txtConfirmEmployeePassword.Focus();
			}
			else if (this.txtConfirmEmployeePassword.Text.Length < 6)
			{
				MessageBox.Show("为了确保安全，密码不能少于6位！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.txtNewEmployeePassword.Text = "";
				this.txtConfirmEmployeePassword.Text = "";
				this.txtNewEmployeePassword.Focus();
			}
			else if (this.txtConfirmEmployeePassword.Text.IndexOf("'") != -1 || this.txtConfirmEmployeePassword.Text.IndexOf("\"") != -1)
			{
				MessageBox.Show("密码不能含有单引号(')和双引号(\")！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.txtNewEmployeePassword.Text = "";
				this.txtConfirmEmployeePassword.Text = "";
				this.txtNewEmployeePassword.Focus();
			}
			else
			{
				try
				{
					// The logged-in employee is passed both as the account being changed and as
					// the one making the change, so the dialog can only change its own password.
					string m_strResult = this.employee.UpdateEmployeePassword(this.assist.CompanyId, 
						this.assist.EmployeeId, 
						this.assist.GetHashPassword(this.txtOldEmployeePassword.Text), 
						this.assist.GetHashPassword(this.txtNewEmployeePassword.Text), 
						this.assist.EmployeeId, 
						System.DateTime.Now);
					// Success is judged only by whether the returned message contains the failure
					// marker. Any other text, including an empty string, counts as success and
					// closes the dialog.
					if (m_strResult.IndexOf("失败") == -1)
					{
						MessageBox.Show(m_strResult,"提示", MessageBoxButtons.OK,MessageBoxIcon.Information);
						ClientAssist.EnableMenu(this.MdiParent, this.assist);
						this.Close();
					}
					else
					{
						// On a reported failure all three boxes are cleared and the dialog stays
						// open with the menus still disabled.
						MessageBox.Show(m_strResult,"错误", MessageBoxButtons.OK,MessageBoxIcon.Error);
						this.txtOldEmployeePassword.Text = "";
						this.txtNewEmployeePassword.Text = "";
						this.txtConfirmEmployeePassword.Text = "";
						this.txtOldEmployeePassword.Focus();
					}
				}
				catch(Exception ex)
				{
					// When the call throws, the boxes keep their text and the dialog stays open,
					// so the user can retry without retyping.
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}
	}
}
