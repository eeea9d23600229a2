/*
 * Lets the user set permissions per role. The form loads the company's roles from the server,
 * creates one check box per permission menu item of the main form, and lists the roles in a tree.
 * Selecting a tree node calls ShowPowers, which copies that role's permission columns into the
 * check boxes. Each later toggle is written straight back into the role's DataRow. drRole and
 * isShowing are the state shared between ShowPowers and the check box handler. Save sends only the
 * DataSet's changes to the server, cancel rejects them, and close asks about unsaved changes
 * first.
 */
namespace Bralatia.Truck.Client
{
	using System;
	using System.Data;
	using System.IO;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using Bralatia.Truck.Business;

	/// <summary>
	/// 角色权限设置：左边角色树，右边为所选角色的60项权限（Roles表第3至62列），
	/// 每项权限以主窗体对应菜单项的文字显示（ClientAssist.GetPowerMenus），登录时由ClientAssist.SetPowers应用到主菜单。
	/// </summary>
	public class frmRolePowerInput : frmSuperChild9
	{
		/// <summary>
		/// Disabled at design time and enabled only by ShowPowers, so no box can be toggled before
		/// drRole refers to a role.
		/// </summary>
		private System.Windows.Forms.GroupBox gbPower;
		private System.ComponentModel.Container components = null;
		private Bralatia.Truck.Business.Roles role = new Bralatia.Truck.Business.Roles();//角色对象
		private DataSet roles = null;//角色一览表
		/// <summary>
		/// Row in the Roles table that the check boxes currently reflect. It stays null until the
		/// first successful ShowPowers.
		/// </summary>
		private DataRow drRole = null;//当前角色
		/// <summary>
		/// Index i matches the tag of each box and maps to column 3+i of the Roles row.
		/// </summary>
		private CheckBox[] chkPowers = null;//60项权限
		/// <summary>
		/// Setting Checked in code raises CheckedChanged, so this flag is held true while
		/// ShowPowers fills the boxes. Otherwise redisplaying a role would write its own values
		/// back and mark the row as changed.
		/// </summary>
		private bool isShowing = false;//正在显示权限时不回写

		public frmRolePowerInput(frmMain parent,Bralatia.Truck.Business.Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent=parent;
			this.assist=iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRolePowerInput));
			this.gbPower = new System.Windows.Forms.GroupBox();
			this.gbBasicInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// tb
			// 
			this.tb.Name = "tb";
			this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
			// 
			// tv
			// 
			this.tv.HideSelection = false;
			this.tv.Name = "tv";
			this.tt.SetToolTip(this.tv, "单击选择角色");
			this.tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterSelect);
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.Name = "gbBasicInfo";
			// 
			// txtName
			// 
			this.txtName.Name = "txtName";
			// 
			// lblName
			// 
			this.lblName.Name = "lblName";
			this.lblName.Text = "角色名称";
			// 
			// txtId
			// 
			this.txtId.Name = "txtId";
			// 
			// lblId
			// 
			this.lblId.Name = "lblId";
			this.lblId.Text = "角色编号";
			// 
			// txtNavigation
			// 
			this.txtNavigation.Name = "txtNavigation";
			// 
			// lblNavigation
			// 
			this.lblNavigation.Name = "lblNavigation";
			// 
			// txtQuery
			// 
			this.txtQuery.Name = "txtQuery";
			this.txtQuery.Visible = false;
			// 
			// lblQuery
			// 
			this.lblQuery.Name = "lblQuery";
			// 
			// gbPower
			// 
			this.gbPower.Enabled = false;
			this.gbPower.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbPower.Location = new System.Drawing.Point(160, 104);
			this.gbPower.Name = "gbPower";
			this.gbPower.Size = new System.Drawing.Size(624, 368);
			this.gbPower.TabIndex = 73;
			this.gbPower.TabStop = false;
			this.gbPower.Text = "权限设置";
			// 
			// frmRolePowerInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(790, 510);
			this.Controls.Add(this.gbPower);
			this.Name = "frmRolePowerInput";
			this.Text = "角色权限设置";
			this.Load += new System.EventHandler(this.frmRolePowerInput_Load);
			this.gbBasicInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 窗口入口、权限选择框、树视图选择事件处理的过程
		private void frmRolePowerInput_Load(object sender, System.EventArgs e)
		{
			// Menus stay disabled while this form is open and are re-enabled on each close path.
			ClientAssist.UnableMenu(this.MdiParent,assist);
			//向服务器请求数据	
			try
			{
				this.Cursor=Cursors.WaitCursor;
				roles=role.GetRoles(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception error)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				isError=true;
				return;
			}
			if(roles==null)//数据集没有返回
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				isError=true;
				return;
			}
			// CreatePowers has to run before the first node is selected. Selecting it raises
			// AfterSelect, which calls ShowPowers, and ShowPowers reads chkPowers.
			try
			{
				//创建权限选择框
				CreatePowers();
				//创建树节点
				AddTreeNodesId(tv,roles.Tables["Roles"],"RoleName","RoleId",18);
				int count=roles.Tables["Roles"].Rows.Count;
				// With no roles the navigator shows 0 of 0. Otherwise selecting the first node
				// lets ShowPowers fill the boxes and the navigator.
				if(count==0)
					txtNavigation.Text=UpdateNavigator(0,count,"个角色");
				else
					tv.SelectedNode=tv.Nodes[0];
			} 
			catch(Exception error)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				isError=true;
				return;
			}			
		}

		/// <summary>
		/// 按主窗体的60个权限菜单项创建选择框，4列15行，文字为菜单项文字，提示为其上级菜单。
		/// </summary>
		private void CreatePowers()
		{
			MenuItem[] menus=ClientAssist.GetPowerMenus((Form)this.MdiParent);
			chkPowers=new CheckBox[menus.Length];
			this.gbPower.SuspendLayout();
			for(int i=0;i<menus.Length;i++)
			{
				CheckBox chk=new CheckBox();
				chk.FlatStyle=System.Windows.Forms.FlatStyle.System;
				// Fifteen boxes per column: i/15 picks the column and i%15 the row. For example,
				// i=17 gives column 1, row 2, at point (168, 66).
				chk.Location=new System.Drawing.Point(16+(i/15)*152,20+(i%15)*23);
				chk.Name="chkPower"+(i+1).ToString().PadLeft(2,'0');
				chk.Size=new System.Drawing.Size(148,20);
				chk.TabIndex=i;
				// The handler reads this index back to find the column it writes, 3 plus the tag.
				chk.Tag=i;
				// 主窗体没有的菜单项以其字段名显示
				chk.Text=menus[i]!=null?menus[i].Text:ClientAssist.PowerMenuNames[i];
				// A tooltip is added only when the menu item exists and sits under another menu
				// item.
				if(menus[i]!=null&&menus[i].Parent is MenuItem)
					this.tt.SetToolTip(chk,((MenuItem)menus[i].Parent).Text+" > "+menus[i].Text);
				chk.CheckedChanged+=new System.EventHandler(this.chkPower_CheckedChanged);
				chkPowers[i]=chk;
				this.gbPower.Controls.Add(chk);
			}
			this.gbPower.ResumeLayout(false);
		}

		/// <summary>
		/// 显示编号为iRoleId的角色及其权限。
		/// </summary>
		private void ShowPowers(string iRoleId)
		{
			// If the id is not found, nothing changes and the previously shown role stays on
			// screen.
			int row=GetCurrentDataRowNumberExact(roles,"Roles","RoleId",iRoleId);
			if(row==-1)
				return;
			drRole=roles.Tables["Roles"].Rows[row];
			txtId.Text=drRole["RoleId"].ToString();
			txtName.Text=drRole["RoleName"].ToString();
			// A DBNull column shows as unchecked. The box at index 0 reads column 3.
			isShowing=true;
			// 权限列按位置取：Roles表第3至62列依次对应主窗体的60个权限菜单项
			for(int i=0;i<chkPowers.Length;i++)
				chkPowers[i].Checked=drRole[3+i]!=DBNull.Value&&Convert.ToBoolean(drRole[3+i]);
			isShowing=false;
			gbPower.Enabled=true;
			// The navigator position is the row's index in the table plus one.
			txtNavigation.Text=UpdateNavigator(row+1,roles.Tables["Roles"].Rows.Count,"个角色");
		}

		private void chkPower_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Writing into drRole marks the row Modified, which is what CheckChanged and
				// GetChanges later detect. For example, the box tagged 5 writes column 8.
				if(!isShowing&&drRole!=null)
					drRole[3+(int)((CheckBox)sender).Tag]=((CheckBox)sender).Checked;
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void tv_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			try
			{
				if(roles!=null&&e.Node!=null)
					ShowPowers(e.Node.Tag.ToString());
			}
			catch(Exception error)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}			
		}

		/// <summary>
		/// 保存修改，返回是否成功。
		/// </summary>
		private bool SaveRoles()
		{
			// Trace fields are stamped before GetChanges so they are part of the change set sent.
			UpdateTrace(roles,"Roles",assist.EmployeeId);
			try
			{
				this.Cursor=Cursors.WaitCursor;
				string msg=role.UpdateRoles(roles.GetChanges());
				this.Cursor=Cursors.Default;
				// The server reports the result only as text. Any message containing "失败"
				// counts as a failed save.
				if(msg.IndexOf("失败")==-1)
				{
					// Changes are accepted only after the server's message reports no failure. On
					// any other outcome they stay pending.
					roles.AcceptChanges();
					MessageBox.Show(msg,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					return true;
				}
				MessageBox.Show(msg,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(Exception error)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			// Reached on a failure message or an exception. Callers use false to keep the form
			// open.
			return false;
		}
		#endregion

		#region 工具栏按钮单击事件处理的过程
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0: //保存修改按钮
					// roles is null after a failed load, so this guard makes the button do nothing
					// in that case.
					if(roles!=null&&CheckChanged(roles))
						SaveRoles();
					break;
				case 1: //取消修改按钮
					try
					{
						if(roles!=null&&CheckChanged(roles))
						{
							roles.RejectChanges();
							// Re-shows the current role by its id so the boxes match the values
							// just restored.
							if(drRole!=null)
								ShowPowers(drRole["RoleId"].ToString());
						}
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2: //打印报表按钮
					// The report viewer may change the working directory. It is restored in
					// finally so that the relative report paths below still resolve the next time.
					string currentPath=Directory.GetCurrentDirectory();
					try
					{
						string path="";
						if(File.Exists(@"CrystalReport\crtRolePowerInput.rpt"))
							path=@"CrystalReport\crtRolePowerInput.rpt";
						else
						{
							if(File.Exists(@"..\..\CrystalReport\crtRolePowerInput.rpt"))
								path=@"..\..\CrystalReport\crtRolePowerInput.rpt";
							else
							{
								path="";
								MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								// This break leaves the switch, but the finally block still
								// restores the working directory.
								break;
							}
						}
						if(roles==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						frmCrystalReport frm=new frmCrystalReport(roles,path,assist.CompanyReportHeader+"角色权限列表");
						frm.ShowDialog(); 
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						Directory.SetCurrentDirectory(currentPath);
					}
					break;
				case 3: //关闭按钮
					// isError is set when loading failed, so there is nothing to save and the form
					// closes without asking.
					if(!isError&&CheckChanged(roles))
					{
						// Yes saves and closes only if the save succeeds. No discards and
						// closes. Cancel keeps the form open.
						DialogResult result=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
						// SaveRoles runs only when the answer is Yes. A failed save or Cancel
						// skips the close below.
						if(result==DialogResult.Cancel||(result==DialogResult.Yes&&!SaveRoles()))
							break;
					}
					// Re-enables the menus that were disabled on load, before the form closes.
					ClientAssist.EnableMenu(this.MdiParent,assist);
					this.Close();
					break;
			}
		}
		#endregion
	}			
}
