/*
 * An MDI child form for entering new truck-use sheets. On load it asks the TruckUses business
 * object for a DataSet holding an empty TruckUses table and the lookup tables Trucks, Drivers,
 * Departments, TruckUseTypes and Areas, then shows the TruckUses table through a DataView. Toolbar
 * buttons add rows with default values, save changed rows back through the same business object,
 * roll back unsaved changes, print, or exit with a save prompt. The lookup buttons open chooser
 * dialogs for the current row and then clear the static Assist fields those dialogs use. Every
 * handler calls MoveCurrencyCell before it reads the data.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO; 

using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmTruckUseNew 的摘要说明。
	/// </summary>
	public class frmTruckUseNew : Bralatia.Truck.Client.frmSuperChild2
	{
		/// <summary>
		/// Business object used for both the initial fetch and every save.
		/// </summary>
		private TruckUses truckUse=new TruckUses();
		/// <summary>
		/// Stays null until loading succeeds, so handlers test it before use. The lookup buttons
		/// read the lookup tables from this same DataSet.
		/// </summary>
		private DataSet truckUses=null;
		private Button btnTruckSearch;
		private Button btnDriverSearch;
		private Button btnDepartmentSearch;
		private Button btnTruckUseTypeSearch;
		private Button btnAreaSearch;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The assist object supplies CompanyId, EmployeeId, the report header and date-based key
		/// generation to the rest of the form.
		/// </summary>
		public frmTruckUseNew(frmMain parent,Assist iAssist) : base()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckUseNew));
			this.btnTruckSearch = new System.Windows.Forms.Button();
			this.btnDriverSearch = new System.Windows.Forms.Button();
			this.btnDepartmentSearch = new System.Windows.Forms.Button();
			this.btnTruckUseTypeSearch = new System.Windows.Forms.Button();
			this.btnAreaSearch = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.SuspendLayout();
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// tb
			// 
			this.tb.Name = "tb";
			this.tb.Size = new System.Drawing.Size(790, 42);
			this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
			// 
			// tbNew
			// 
			this.tbNew.ToolTipText = "新增车辆出车单";
			// 
			// dg
			// 
			this.dg.CaptionText = "                                                        车辆出车单列表";
			this.dg.Location = new System.Drawing.Point(8, 48);
			this.dg.Name = "dg";
			this.dg.Size = new System.Drawing.Size(776, 424);
			this.dg.CurrentCellChanged += new System.EventHandler(this.dg_CurrentCellChanged);
			// 
			// txtNavigation
			// 
			this.txtNavigation.Name = "txtNavigation";
			// 
			// lblNavigation
			// 
			this.lblNavigation.Name = "lblNavigation";
			// 
			// btnTruckSearch
			// 
			this.btnTruckSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckSearch.Location = new System.Drawing.Point(8, 479);
			this.btnTruckSearch.Name = "btnTruckSearch";
			this.btnTruckSearch.Size = new System.Drawing.Size(96, 23);
			this.btnTruckSearch.TabIndex = 62;
			this.btnTruckSearch.Text = "选择车牌号码";
			this.tt.SetToolTip(this.btnTruckSearch, "为当前出车单选择车牌号码");
			this.btnTruckSearch.Click += new System.EventHandler(this.btnTruckSearch_Click);
			// 
			// btnDriverSearch
			// 
			this.btnDriverSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDriverSearch.Location = new System.Drawing.Point(112, 479);
			this.btnDriverSearch.Name = "btnDriverSearch";
			this.btnDriverSearch.Size = new System.Drawing.Size(96, 23);
			this.btnDriverSearch.TabIndex = 63;
			this.btnDriverSearch.Text = "选择司机";
			this.tt.SetToolTip(this.btnDriverSearch, "为当前出车单选择司机");
			this.btnDriverSearch.Click += new System.EventHandler(this.btnDriverSearch_Click);
			// 
			// btnDepartmentSearch
			// 
			this.btnDepartmentSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDepartmentSearch.Location = new System.Drawing.Point(216, 479);
			this.btnDepartmentSearch.Name = "btnDepartmentSearch";
			this.btnDepartmentSearch.Size = new System.Drawing.Size(96, 23);
			this.btnDepartmentSearch.TabIndex = 64;
			this.btnDepartmentSearch.Text = "选择部门";
			this.tt.SetToolTip(this.btnDepartmentSearch, "为当前出车单选择用车部门");
			this.btnDepartmentSearch.Click += new System.EventHandler(this.btnDepartmentSearch_Click);
			// 
			// btnTruckUseTypeSearch
			// 
			this.btnTruckUseTypeSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckUseTypeSearch.Location = new System.Drawing.Point(320, 479);
			this.btnTruckUseTypeSearch.Name = "btnTruckUseTypeSearch";
			this.btnTruckUseTypeSearch.Size = new System.Drawing.Size(96, 23);
			this.btnTruckUseTypeSearch.TabIndex = 65;
			this.btnTruckUseTypeSearch.Text = "选择出车事由";
			this.tt.SetToolTip(this.btnTruckUseTypeSearch, "为当前出车单选择出车事由");
			this.btnTruckUseTypeSearch.Click += new System.EventHandler(this.btnTruckUseTypeSearch_Click);
			// 
			// btnAreaSearch
			// 
			this.btnAreaSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAreaSearch.Location = new System.Drawing.Point(424, 479);
			this.btnAreaSearch.Name = "btnAreaSearch";
			this.btnAreaSearch.Size = new System.Drawing.Size(96, 23);
			this.btnAreaSearch.TabIndex = 66;
			this.btnAreaSearch.Text = "选择目的地点";
			this.tt.SetToolTip(this.btnAreaSearch, "为当前出车单选择目的地点");
			this.btnAreaSearch.Click += new System.EventHandler(this.btnAreaSearch_Click);
			// 
			// frmTruckUseNew
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(790, 510);
			this.Controls.Add(this.btnTruckSearch);
			this.Controls.Add(this.btnDriverSearch);
			this.Controls.Add(this.btnDepartmentSearch);
			this.Controls.Add(this.btnTruckUseTypeSearch);
			this.Controls.Add(this.btnAreaSearch);
			this.Name = "frmTruckUseNew";
			this.Text = "车辆出车单新增";
			this.Load += new System.EventHandler(this.frmTruckUseNew_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmTruckUseNew_Load(object sender, System.EventArgs e)
		{
			// The main menu is disabled here and is re-enabled only by the exit button.
			ClientAssist.UnableMenu(this.MdiParent,assist);
			try
			{
				// The cursor is reset on both the success path and the exception path.
				this.Cursor=Cursors.WaitCursor;
				// 空的出车单表，连同车辆、部门、司机、出车事由和地点供选择
				this.truckUses=this.truckUse.GetNewTruckUses(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception excep)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// After a failed load the toolbar is cleared and isError is set, which lets exit
				// close the form without checking for changes.
				ZeroButton(this.tb);
				this.isError=true;
				return;
			}
			// A null result is reported separately from a thrown exception.
			if(this.truckUses==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(this.tb);
				this.isError=true;
			}
			else
			{
				CreateStyles(this.dg);
				this.dv=new DataView(truckUses.Tables["TruckUses"]);
				// 新行只能由新增按钮产生
				this.dv.AllowNew=false;
				// The table starts empty, so BindGrid leaves the grid disabled and unbound until
				// the first row is added.
				BindGrid();
				this.txtNavigation.Text=UpdateNavigator(0,0,"张出车单");
			}
		}

		//创建表格风格
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle ts = new DataGridTableStyle();

			// The style applies only while the grid's bound list is the table named "TruckUses".
			ts.MappingName = "TruckUses";
			ts.HeaderBackColor = Color.FromArgb(225,243,255);

			DataGridTextBoxColumn cs = new DataGridTextBoxColumn();
			cs.HeaderText = "出车单号";
			cs.MappingName = "TruckUseId";
			cs.Width = 130;								
			cs.NullText = "";
			cs.Alignment = HorizontalAlignment.Left;
			// The sheet number is generated when a row is added, so it is not edited in the grid.
			cs.ReadOnly = true;

			DataGridTextBoxColumn c1 = new DataGridTextBoxColumn();
			c1.HeaderText = "车牌号码";
			c1.MappingName = "TruckId";
			c1.Width = 105;								
			c1.NullText = "";
			c1.Alignment = HorizontalAlignment.Left;
				
			DataGridTextBoxColumn c2 = new DataGridTextBoxColumn();
			c2.HeaderText = "司机编号";
			c2.MappingName = "DriverId";
			c2.Width = 105;								
			c2.NullText = "";
			c2.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn c3 = new DataGridTextBoxColumn();
			c3.HeaderText = "部门编号";
			c3.MappingName = "DepartmentId";
			c3.Width = 105;								
			c3.NullText = "";
			c3.Alignment = HorizontalAlignment.Left;

			
			DataGridTextBoxColumn c4 = new DataGridTextBoxColumn();
			c4.HeaderText = "出车事由";
			c4.MappingName = "TruckUseTypeName";
			c4.Width = 120;								
			c4.NullText = "";
			c4.Alignment = HorizontalAlignment.Left;
			
			DataGridTextBoxColumn c5 = new DataGridTextBoxColumn();
			c5.HeaderText = "用车日期";
			c5.MappingName = "TruckUseDate";
			c5.Width = 80;								
			c5.NullText = "";
			c5.Alignment = HorizontalAlignment.Center;
			// The date and time columns format the same kind of DateTime value; each shows only
			// its date part or its time part.
			c5.Format = "yyyy-MM-dd";			

			DataGridTextBoxColumn c6 = new DataGridTextBoxColumn();
			c6.HeaderText = "用车时间";
			c6.MappingName = "TruckUseTime";
			c6.Width = 80;								
			c6.NullText = "";
			c6.Alignment = HorizontalAlignment.Center;
			c6.Format = "HH:mm:ss";

			DataGridTextBoxColumn c7 = new DataGridTextBoxColumn();
			c7.HeaderText = "用车人";
			c7.MappingName = "TruckUseName";
			c7.Width = 45;								
			c7.NullText = "";
			c7.Alignment = HorizontalAlignment.Left;		
	
			DataGridTextBoxColumn c8 = new DataGridTextBoxColumn();
			c8.HeaderText = "行驶里程";
			c8.MappingName = "TruckUseDistance";
			c8.Width = 80;								
			c8.NullText = "";
			c8.Alignment = HorizontalAlignment.Right;

			DataGridTextBoxColumn c9 = new DataGridTextBoxColumn();
			c9.HeaderText = "目的地点";
			c9.MappingName = "TruckUseDestination";
			c9.Width = 100;								
			c9.NullText = "";
			c9.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn c10 = new DataGridTextBoxColumn();
			c10.HeaderText = "出车原因";
			c10.MappingName = "TruckUseCase";
			c10.Width = 200;								
			c10.NullText = "";
			c10.Alignment = HorizontalAlignment.Left;
			
			DataGridTextBoxColumn c11 = new DataGridTextBoxColumn();
			c11.HeaderText = "备注信息";
			c11.MappingName = "Remark";
			c11.Width = 200;								
			c11.NullText = "";
			c11.Alignment = HorizontalAlignment.Left;
						
			// 第0列为出车单号，查找当前行时要用到
			ts.GridColumnStyles.AddRange(new DataGridColumnStyle[]{cs,c1,c2,c3,c4,c5,c6,c7,c8,c9,c10,c11});
			dg.TableStyles.Add(ts);			
		}

		//改变记录指示器
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(this.truckUses!=null)
					this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckUses,"TruckUses"),"张出车单");
			}
			catch(Exception excep)
			{
				MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//表格当前行对应的出车单，没有则返回null
		private DataRow GetCurrentTruckUse()
		{
			// Returns null when nothing is loaded or every row is deleted.
			if(this.truckUses==null||CountUnDeletedRecord(truckUses,"TruckUses")==0)
				return null;
			// The sheet number is read from grid column 0 and matched by key. The position then
			// indexes Rows, which still holds deleted rows that the view hides.
			int position=this.GetCurrentDataRowNumberExact(this.truckUses,"TruckUses","TruckUseId",this.dg[this.dg.CurrentCell.RowNumber,0].ToString());
			if(position==-1)
				return null;
			// Position is an index into the table's Rows collection, not into the view.
			return this.truckUses.Tables["TruckUses"].Rows[position];
		}

		//表格只在有出车单时绑定：Mono 的表格绑定过空表以后不能再改变当前行
		private void BindGrid()
		{
			//没有单据时停用表格，并把焦点移开：Mono 的表格去掉数据源后，进入、离开表格都会出错
			this.dg.Enabled=CountUnDeletedRecord(truckUses,"TruckUses")!=0;
			// Focus leaves the grid before it is disabled and unbound.
			if(!this.dg.Enabled&&this.dg.ContainsFocus)
				this.txtNavigation.Focus();
			// The data source is always cleared and set again, so the grid picks up rows that were
			// added or removed.
			this.dg.DataSource=null;
			if(this.dg.Enabled)
				this.dg.DataSource=dv;
		}

		//检查每张出车单都有车牌号码
		private bool CheckTruckUses()
		{
			// Deleted rows are skipped because reading their current values throws.
			foreach(DataRow row in this.truckUses.Tables["TruckUses"].Rows)
			{
				// New rows start with an empty TruckId, so a save is refused until a truck has
				// been chosen for every live row.
				if(row.RowState!=DataRowState.Deleted&&row["TruckId"].ToString()=="")
				{
					MessageBox.Show("车牌号码不能为空！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return false;
				}
			}
			return true;
		}

		//保存出车单，成功返回true
		private bool SaveTruckUses()
		{
			if(!CheckTruckUses())
				return false;
			// Trace fields are stamped with the employee before the changes are sent.
			this.UpdateTrace(truckUses,"TruckUses",assist.EmployeeId);
			try
			{
				this.Cursor=Cursors.WaitCursor;
				// Only changed rows are sent, through GetChanges.
				string result=this.truckUse.UpdateTruckUses(truckUses.GetChanges());
				this.Cursor=Cursors.Default;
				// Success is judged by the returned text not containing "失败". AcceptChanges runs
				// only on success, so after a failure the pending changes stay and can be saved
				// again.
				if(result.IndexOf("失败")==-1)
				{
					truckUses.AcceptChanges();
					MessageBox.Show(result,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					return true;
				}
				MessageBox.Show(result,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(Exception excep)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			return false;
		}

		//选择车牌号码，填入当前出车单
		private void btnTruckSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.MoveCurrencyCell(this.BindingContext,dg,truckUses,"TruckUses");
				DataRow row=GetCurrentTruckUse();
				// A dialog opens only when there is a current row and the lookup table has at
				// least one row.
				if(row!=null&&truckUses.Tables["Trucks"].Rows.Count!=0)
				{
					// The chooser gets the lookup table and the current row itself.
					frmTruckChoose frm=new frmTruckChoose(truckUses.Tables["Trucks"],row);
					frm.ShowDialog();
					// The static field is cleared after the dialog closes, whatever the user did,
					// so the next chooser starts blank.
					Assist.TruckId="";
					// Refresh makes the grid show values written into the row by the dialog.
					this.dg.Refresh();
				}
				else
					MessageBox.Show("无数据可查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch(Exception excep)
			{
				MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		//选择司机，填入当前出车单
		private void btnDriverSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.MoveCurrencyCell(this.BindingContext,dg,truckUses,"TruckUses");
				DataRow row=GetCurrentTruckUse();
				if(row!=null&&truckUses.Tables["Drivers"].Rows.Count!=0)
				{
					// Same pattern as the truck chooser, clearing both the driver id and the
					// driver name afterwards.
					frmDriverChoose frm=new frmDriverChoose(truckUses.Tables["Drivers"],row);
					frm.ShowDialog();
					Assist.DriverId="";
					Assist.DriverName="";
					this.dg.Refresh();
				}
				else
					MessageBox.Show("无数据可查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch(Exception excep)
			{
				MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		//选择用车部门，填入当前出车单
		private void btnDepartmentSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.MoveCurrencyCell(this.BindingContext,dg,truckUses,"TruckUses");
				DataRow row=GetCurrentTruckUse();
				if(row!=null&&truckUses.Tables["Departments"].Rows.Count!=0)
				{
					// Same pattern, clearing both the department id and name afterwards.
					frmDepartmentChoose frm=new frmDepartmentChoose(truckUses.Tables["Departments"],row);
					frm.ShowDialog();
					Assist.DepartmentId="";
					Assist.DepartmentName="";
					this.dg.Refresh();
				}
				else
					MessageBox.Show("无数据可查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch(Exception excep)
			{
				MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		//选择出车事由，填入当前出车单
		private void btnTruckUseTypeSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.MoveCurrencyCell(this.BindingContext,dg,truckUses,"TruckUses");
				DataRow row=GetCurrentTruckUse();
				if(row!=null&&truckUses.Tables["TruckUseTypes"].Rows.Count!=0)
				{
					// Same pattern; only the type name is cleared afterwards.
					frmTruckUseTypeChoose frm=new frmTruckUseTypeChoose(truckUses.Tables["TruckUseTypes"],row);
					frm.ShowDialog();
					Assist.TruckUseTypeName="";
					this.dg.Refresh();
				}
				else
					MessageBox.Show("无数据可查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch(Exception excep)
			{
				MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		//选择目的地点，填入当前出车单
		private void btnAreaSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.MoveCurrencyCell(this.BindingContext,dg,truckUses,"TruckUses");
				DataRow row=GetCurrentTruckUse();
				if(row!=null&&truckUses.Tables["Areas"].Rows.Count!=0)
				{
					// 出车单只记地点名称，所以不把行交给选择窗体
					frmAreaChoose frm=new frmAreaChoose(truckUses.Tables["Areas"]);
					frm.ShowDialog();
					// An empty name means no area was picked, so the destination is left
					// unchanged.
					if(Assist.AreaName!="")
						row["TruckUseDestination"]=Assist.AreaName;
					// Both the area id and name are cleared so the next choice starts blank.
					Assist.AreaId="";
					Assist.AreaName="";
					this.dg.Refresh();
				}
				else
					MessageBox.Show("无数据可查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch(Exception excep)
			{
				MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The button's position in the toolbar picks the action: 0 new, 1 save, 2 cancel, 3
			// print, 4 exit.
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0://新增
					this.MoveCurrencyCell(this.BindingContext,dg,truckUses,"TruckUses");
					try
					{
						DataRow drNew=truckUses.Tables["TruckUses"].NewRow();
						// The key is the company id followed by a date-based key from assist.
						drNew["TruckUseId"]=assist.CompanyId+assist.GetPrimaryKeyByDate();
						drNew["CompanyId"]=assist.CompanyId;
						// Text fields start empty and the distance starts at 0; the empty TruckId
						// keeps CheckTruckUses failing until a truck is chosen.
						drNew["TruckId"]="";
						drNew["DriverId"]="";
						drNew["DepartmentId"]="";
						drNew["TruckUseTypeName"]="";
						// Date and time both come from the clock; the grid shows only the date
						// part or the time part.
						drNew["TruckUseDate"]=DateTime.Today;
						drNew["TruckUseTime"]=DateTime.Now;
						drNew["TruckUseName"]="";
						drNew["TruckUseDistance"]=0;
						drNew["TruckUseDestination"]="";
						drNew["TruckUseCase"]="";
						drNew["Remark"]="";
						drNew["Operator"]=assist.EmployeeId;
						drNew["OperationTime"]=DateTime.Now;
						truckUses.Tables["TruckUses"].Rows.Add(drNew);
						// Rebinding enables the grid once the first row exists.
						BindGrid();
						// The new row is last among live rows. For example, with 3 live rows it is
						// selected at row 2, column 1 (truck number).
						this.dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(truckUses,"TruckUses")-1,1);
						this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckUses,"TruckUses"),"张出车单");
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1://保存
					this.MoveCurrencyCell(this.BindingContext,dg,truckUses,"TruckUses");
					// Nothing is sent when there are no changes.
					if(this.CheckChanged(this.BindingContext,truckUses,"TruckUses"))
						SaveTruckUses();
					break;
				case 2://取消
					this.MoveCurrencyCell(this.BindingContext,dg,truckUses,"TruckUses");
					try
					{
						if(this.CheckChanged(this.BindingContext,truckUses,"TruckUses"))
						{
							// 未保存的新出车单全部放弃
							truckUses.RejectChanges();
							// After rejecting, all unsaved new rows are gone, so the grid may
							// become disabled again.
							BindGrid();
							// Shows 1 of n when rows remain, otherwise 0 of 0.
							this.txtNavigation.Text=UpdateNavigator(CountUnDeletedRecord(truckUses,"TruckUses")==0?0:1,CountUnDeletedRecord(truckUses,"TruckUses"),"张出车单");
						}
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3://打印
					this.MoveCurrencyCell(this.BindingContext,dg,truckUses,"TruckUses");
					// A break inside the try still runs the finally block, so the directory is
					// restored on every path out.
					string currentDirectory=Directory.GetCurrentDirectory();//保存搜索前的当前目录
					try
					{
						string path;
						// The relative paths resolve against the current directory. The runtime
						// folder is checked first, then two levels up.
						if(File.Exists("CrystalReport\\crtTruckUseInput.rpt"))//exe file's position
							path="CrystalReport\\crtTruckUseInput.rpt";
						else if(File.Exists("..\\..\\CrystalReport\\crtTruckUseInput.rpt"))//solution's position
							path="..\\..\\CrystalReport\\crtTruckUseInput.rpt";
						else
						{
							path="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						if(this.truckUses==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						// The whole DataSet, lookup tables included, is passed to the report form
						// along with the company report header.
						frmCrystalReport frm=new frmCrystalReport(this.truckUses,path,this.assist.CompanyReportHeader+"车辆出车单列表");
						frm.ShowDialog();
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						Directory.SetCurrentDirectory(currentDirectory);	//把当前目录设置在原来的目录状态
					}
					break;
				case 4://退出
					// When loading failed there is no data to save, so the prompt is skipped.
					if(!this.isError)
					{
						this.MoveCurrencyCell(this.BindingContext,dg,truckUses,"TruckUses");
						if(this.CheckChanged(this.BindingContext,truckUses,"TruckUses"))
						{
							DialogResult result=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							// Cancel, or Yes followed by a failed save, keeps the form open; No
							// closes it and drops the changes.
							if(result==DialogResult.Cancel)
								break;
							if(result==DialogResult.Yes&&!SaveTruckUses())
								break;
						}
					}
					// Re-enables the menu disabled at load before the form closes.
					ClientAssist.EnableMenu(this.MdiParent,assist);
					this.Close();
					break;
			}
		}
	}
}
