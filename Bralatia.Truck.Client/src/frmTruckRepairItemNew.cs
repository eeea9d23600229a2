/*
 * Lets the user enter new truck repair orders and save them. On load it fetches an empty data set
 * for the company from a TruckRepairItems object and shows its "TruckRepairItems" table in the
 * grid through a view that cannot add rows, so rows only come from the toolbar's New button. The
 * toolbar buttons are handled by position: new, save, cancel, print and exit. Saving checks that
 * every live row has a truck number, calls UpdateTrace, sends only the changed rows, and accepts
 * them only when the reply text has no "失败". The main menu is disabled on load and re-enabled on
 * exit.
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
	/// frmTruckRepairItemNew 的摘要说明。
	/// </summary>
	public class frmTruckRepairItemNew : Bralatia.Truck.Client.frmSuperChild2
	{
		/// <summary>
		/// Used both to fetch the empty data set on load and to send changes on save.
		/// </summary>
		private TruckRepairItems truckRepairItem=new TruckRepairItems();
		/// <summary>
		/// Holds the "TruckRepairItems" and "Trucks" tables. It stays null if loading fails, and
		/// several handlers check for that.
		/// </summary>
		private DataSet truckRepairItems=null;
		private Button btnTruckSearch;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The parent and assist must be given here because the load handler reads
		/// assist.CompanyId.
		/// </summary>
		public frmTruckRepairItemNew(frmMain parent,Assist iAssist) : base()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckRepairItemNew));
			this.btnTruckSearch = new System.Windows.Forms.Button();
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
			this.tbNew.ToolTipText = "新增车辆维修单";
			// 
			// dg
			// 
			this.dg.CaptionText = "                                                        车辆维修单列表";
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
			this.tt.SetToolTip(this.btnTruckSearch, "为当前维修单选择车牌号码");
			this.btnTruckSearch.Click += new System.EventHandler(this.btnTruckSearch_Click);
			// 
			// frmTruckRepairItemNew
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(790, 510);
			this.Controls.Add(this.btnTruckSearch);
			this.Name = "frmTruckRepairItemNew";
			this.Text = "车辆维修单新增";
			this.Load += new System.EventHandler(this.frmTruckRepairItemNew_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmTruckRepairItemNew_Load(object sender, System.EventArgs e)
		{
			// Only the exit button's path, which calls EnableMenu, turns the menu back on.
			ClientAssist.UnableMenu(this.MdiParent,assist);
			try
			{
				this.Cursor=Cursors.WaitCursor;
				// 空的维修单表，连同车辆和维修厂家
				this.truckRepairItems=this.truckRepairItem.GetNewTruckRepairItems(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception excep)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(this.tb);
				this.isError=true;
				return;
			}
			// A null result counts as a database error, unlike an exception. Both cases set
			// isError, so exit skips the unsaved-changes prompt.
			if(this.truckRepairItems==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(this.tb);
				this.isError=true;
			}
			else
			{
				CreateStyles(this.dg);
				this.dv=new DataView(truckRepairItems.Tables["TruckRepairItems"]);
				// 新行只能由新增按钮产生
				this.dv.AllowNew=false;
				BindGrid();
				// The table starts empty, so the navigator shows 0 of 0.
				this.txtNavigation.Text=UpdateNavigator(0,0,"张维修单");
			}
		}

		//创建表格风格
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle table1=new DataGridTableStyle();
			table1.MappingName="TruckRepairItems";
			table1.HeaderBackColor=Color.FromArgb(225,243,255);
			//建立一个文本框列显示维修单号
			DataGridTextBoxColumn textbox1 =new DataGridTextBoxColumn();
			textbox1.HeaderText="维修单号";
			textbox1.MappingName="TruckRepairItemId";
			textbox1.Width=130;
			textbox1.NullText="";
			textbox1.Alignment=System.Windows.Forms.HorizontalAlignment.Left;
			// The repair id is generated when the row is created, so it is read-only here.
			textbox1.ReadOnly=true;
			//建立一个文本框列显示车牌号码
			DataGridTextBoxColumn textbox2 =new DataGridTextBoxColumn();
			textbox2.HeaderText="车牌号码";
			textbox2.MappingName="TruckId";
			textbox2.Width=105;
			textbox2.NullText="";
			textbox2.Alignment=System.Windows.Forms.HorizontalAlignment.Left;
			//建立一个文本框列显示维修厂家
			DataGridTextBoxColumn textbox3 =new DataGridTextBoxColumn();
			textbox3.HeaderText="维修厂家";
			textbox3.MappingName="TruckRepairName";
			textbox3.Width=150;
			textbox3.NullText="";
			textbox3.Alignment=System.Windows.Forms.HorizontalAlignment.Left;
			//建立一个文本框列显示维修日期
			DataGridTextBoxColumn textbox4 =new DataGridTextBoxColumn();
			textbox4.HeaderText="维修日期";
			textbox4.MappingName="TruckRepairItemDate";
			textbox4.Width=80;
			textbox4.NullText="";
			textbox4.Alignment=System.Windows.Forms.HorizontalAlignment.Center;
			textbox4.Format="yyyy-MM-dd";
			//建立一个文本框列显示维修时间
			DataGridTextBoxColumn textbox5 =new DataGridTextBoxColumn();
			textbox5.HeaderText="维修时间";
			textbox5.MappingName="TruckRepairItemTime";
			textbox5.Width=80;
			textbox5.NullText="";
			textbox5.Alignment=System.Windows.Forms.HorizontalAlignment.Center;
			textbox5.Format="HH:mm:ss";
			//建立一个文本框列显示公里数
			DataGridTextBoxColumn textbox6 =new DataGridTextBoxColumn();
			textbox6.HeaderText="公里数";
			textbox6.MappingName="TruckRepairItemDistance";
			textbox6.Width=80;
			textbox6.NullText="";
			textbox6.Alignment=System.Windows.Forms.HorizontalAlignment.Right;
			//建立一个复选框列显示是否例行保养
			DataGridBoolColumn bool7 =new DataGridBoolColumn();
			bool7.HeaderText="例行保养";
			bool7.MappingName="TruckRepairItemIsRegular";
			bool7.Width=60;
			// With AllowNull off, the checkbox moves only between true and false, which fits the
			// false defaults set when a row is created.
			bool7.AllowNull=false;
			//建立一个复选框列显示维修是否完毕
			DataGridBoolColumn bool8 =new DataGridBoolColumn();
			bool8.HeaderText="维修完毕";
			bool8.MappingName="TruckRepairItemIsOk";
			bool8.Width=60;
			bool8.AllowNull=false;
			//建立一个文本框列显示维修原因
			DataGridTextBoxColumn textbox9 =new DataGridTextBoxColumn();
			textbox9.HeaderText="维修原因";
			textbox9.MappingName="TruckRepairItemCase";
			textbox9.Width=200;
			textbox9.NullText="";
			textbox9.Alignment=System.Windows.Forms.HorizontalAlignment.Left;
			//建立一个文本框列显示备注信息
			DataGridTextBoxColumn textbox10 =new DataGridTextBoxColumn();
			textbox10.HeaderText="备注信息";
			textbox10.MappingName="Remark";
			textbox10.Width=200;		
			textbox10.NullText="";
			textbox10.Alignment=System.Windows.Forms.HorizontalAlignment.Left;

			// 第0列为维修单号，查找当前行时要用到
			table1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[]{textbox1,textbox2,textbox3,textbox4,textbox5,textbox6,bool7,bool8,textbox9,textbox10});
			dg.TableStyles.Add(table1);
		}		
		//改变记录指示器
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(this.truckRepairItems!=null)
					this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckRepairItems,"TruckRepairItems"),"张维修单");
			}
			catch(Exception excep)
			{
				MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//表格当前行对应的维修单，没有则返回null
		private DataRow GetCurrentTruckRepairItem()
		{
			if(this.truckRepairItems==null||CountUnDeletedRecord(truckRepairItems,"TruckRepairItems")==0)
				return null;
			// The row is found by the id text in grid column 0 instead of by using the grid row
			// number as a table index. Grid positions skip deleted rows, while the table's Rows
			// collection still holds them.
			int position=this.GetCurrentDataRowNumberExact(this.truckRepairItems,"TruckRepairItems","TruckRepairItemId",this.dg[this.dg.CurrentCell.RowNumber,0].ToString());
			if(position==-1)
				return null;
			return this.truckRepairItems.Tables["TruckRepairItems"].Rows[position];
		}

		//表格只在有维修单时绑定：Mono 的表格绑定过空表以后不能再改变当前行
		private void BindGrid()
		{
			//没有单据时停用表格，并把焦点移开：Mono 的表格去掉数据源后，进入、离开表格都会出错
			this.dg.Enabled=CountUnDeletedRecord(truckRepairItems,"TruckRepairItems")!=0;
			if(!this.dg.Enabled&&this.dg.ContainsFocus)
				this.txtNavigation.Focus();
			// The data source is always cleared first, so an empty table leaves the grid unbound.
			this.dg.DataSource=null;
			if(this.dg.Enabled)
				this.dg.DataSource=dv;
		}

		//检查每张维修单都有车牌号码
		private bool CheckTruckRepairItems()
		{
			foreach(DataRow row in this.truckRepairItems.Tables["TruckRepairItems"].Rows)
			{
				// Deleted rows are skipped because reading their current values throws. A DBNull
				// truck id also turns into "" with ToString, so it is caught here too.
				if(row.RowState!=DataRowState.Deleted&&row["TruckId"].ToString()=="")
				{
					MessageBox.Show("车牌号码不能为空！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return false;
				}
			}
			return true;
		}

		//保存维修单，成功返回true
		private bool SaveTruckRepairItems()
		{
			if(!CheckTruckRepairItems())
				return false;
			// This runs before GetChanges, so anything UpdateTrace writes is part of the change
			// set that is sent.
			this.UpdateTrace(truckRepairItems,"TruckRepairItems",assist.EmployeeId);
			try
			{
				this.Cursor=Cursors.WaitCursor;
				// GetChanges passes only added, modified and deleted rows.
				string result=this.truckRepairItem.UpdateTruckRepairItems(truckRepairItems.GetChanges());
				this.Cursor=Cursors.Default;
				// Success is judged from the text of the reply. AcceptChanges marks the rows
				// unchanged so the next save won't send them again. On failure the changes stay so
				// the user can retry.
				if(result.IndexOf("失败")==-1)
				{
					truckRepairItems.AcceptChanges();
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

		//选择车牌号码，填入当前维修单
		private void btnTruckSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Called before the current row is read, as in every toolbar action.
				this.MoveCurrencyCell(this.BindingContext,dg,truckRepairItems,"TruckRepairItems");
				DataRow row=GetCurrentTruckRepairItem();
				// The chooser opens only when a current row exists and at least one truck is
				// available to pick.
				if(row!=null&&truckRepairItems.Tables["Trucks"].Rows.Count!=0)
				{
					frmTruckChoose frm=new frmTruckChoose(truckRepairItems.Tables["Trucks"],row);
					frm.ShowDialog();
					Assist.TruckId="";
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
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0://新增
					this.MoveCurrencyCell(this.BindingContext,dg,truckRepairItems,"TruckRepairItems");
					try
					{
						DataRow drNew=truckRepairItems.Tables["TruckRepairItems"].NewRow();
						// The new id is the company id followed by a date-based key.
						drNew["TruckRepairItemId"]=assist.CompanyId+assist.GetPrimaryKeyByDate();
						drNew["CompanyId"]=assist.CompanyId;
						// An empty truck number is what CheckTruckRepairItems rejects, so a truck
						// must be chosen before saving.
						drNew["TruckId"]="";
						drNew["TruckRepairName"]="";
						drNew["TruckRepairItemDate"]=DateTime.Today;
						drNew["TruckRepairItemTime"]=DateTime.Now;
						drNew["TruckRepairItemDistance"]=0;
						drNew["TruckRepairItemCase"]="";
						drNew["TruckRepairItemIsRegular"]=false;
						drNew["TruckRepairItemIsOk"]=false;
						drNew["Remark"]="";
						drNew["Operator"]=assist.EmployeeId;
						drNew["OperationTime"]=DateTime.Now;
						truckRepairItems.Tables["TruckRepairItems"].Rows.Add(drNew);
						BindGrid();
						// An unsorted view shows the added row last. With 2 existing rows the
						// count becomes 3, the cell moves to row index 2, column 1 (truck number),
						// and the navigator shows 3 of 3.
						this.dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(truckRepairItems,"TruckRepairItems")-1,1);
						this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckRepairItems,"TruckRepairItems"),"张维修单");
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1://保存
					this.MoveCurrencyCell(this.BindingContext,dg,truckRepairItems,"TruckRepairItems");
					if(this.CheckChanged(this.BindingContext,truckRepairItems,"TruckRepairItems"))
						SaveTruckRepairItems();
					break;
				case 2://取消
					this.MoveCurrencyCell(this.BindingContext,dg,truckRepairItems,"TruckRepairItems");
					try
					{
						if(this.CheckChanged(this.BindingContext,truckRepairItems,"TruckRepairItems"))
						{
							// 未保存的新维修单全部放弃
							truckRepairItems.RejectChanges();
							BindGrid();
							// The navigator shows 1 of N if rows remain, otherwise 0 of 0.
							this.txtNavigation.Text=UpdateNavigator(CountUnDeletedRecord(truckRepairItems,"TruckRepairItems")==0?0:1,CountUnDeletedRecord(truckRepairItems,"TruckRepairItems"),"张维修单");
						}
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3://打印
					this.MoveCurrencyCell(this.BindingContext,dg,truckRepairItems,"TruckRepairItems");
					// The report path is relative, so it depends on the current directory. The
					// directory is saved here and restored in finally, even when the report dialog
					// changes it.
					string currentDirectory=Directory.GetCurrentDirectory();//保存搜索前的当前目录
					try
					{
						string path;
						// First looks next to the running program, then two folders up.
						if(File.Exists("CrystalReport\\crtTruckRepairItemInput.rpt"))//exe file's position
							path="CrystalReport\\crtTruckRepairItemInput.rpt";
						else if(File.Exists("..\\..\\CrystalReport\\crtTruckRepairItemInput.rpt"))//solution's position
							path="..\\..\\CrystalReport\\crtTruckRepairItemInput.rpt";
						else
						{
							path="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// This break leaves the switch from inside try, and finally still
							// restores the directory.
							break;
						}
						if(this.truckRepairItems==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						frmCrystalReport frm=new frmCrystalReport(this.truckRepairItems,path,this.assist.CompanyReportHeader+"车辆维修单列表");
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
					// After a failed load there is no data to save, so the form closes without
					// asking.
					if(!this.isError)
					{
						this.MoveCurrencyCell(this.BindingContext,dg,truckRepairItems,"TruckRepairItems");
						if(this.CheckChanged(this.BindingContext,truckRepairItems,"TruckRepairItems"))
						{
							DialogResult result=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if(result==DialogResult.Cancel)
								break;
							// Choosing Yes and then failing to save keeps the form open. Choosing
							// No closes it and drops the changes.
							if(result==DialogResult.Yes&&!SaveTruckRepairItems())
								break;
						}
					}
					ClientAssist.EnableMenu(this.MdiParent,assist);
					this.Close();
					break;
			}
		}
	}
}
