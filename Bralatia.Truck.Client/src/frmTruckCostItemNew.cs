/*
 * Lets the user add new truck cost bills. On load it fetches an empty bill table together with
 * lookup tables, and new rows come only from the toolbar's first button. Truck and cost values are
 * written into the current row by modal chooser dialogs. Every handler shares the truckCostItems
 * DataSet and the dv view over its TruckCostItems table, and BindGrid is rerun whenever the row
 * count changes. Saving validates every live row, sends only the changed rows to the business
 * object and accepts them locally on success. The menu is disabled on load and enabled again by
 * the exit button.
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
	/// frmTruckCostItemNew 的摘要说明。
	/// </summary>
	public class frmTruckCostItemNew : Bralatia.Truck.Client.frmSuperChild2
	{
		/// <summary>
		/// Business object used both to fetch the empty bill set on load and to send changes on
		/// save.
		/// </summary>
		private TruckCostItems truckCostItem=new TruckCostItems();
		/// <summary>
		/// Holds the TruckCostItems, Trucks, CostTypes and Costs tables; it stays null if loading
		/// failed, which the handlers check before touching it.
		/// </summary>
		private DataSet truckCostItems=null;
		private Button btnTruckSearch;
		private Button btnCostSearch;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Attaches the form to the MDI parent and keeps the shared assist object, whose CompanyId
		/// and EmployeeId are stamped onto new rows and saves.
		/// </summary>
		public frmTruckCostItemNew(frmMain parent,Assist iAssist) : base()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckCostItemNew));
			this.btnTruckSearch = new System.Windows.Forms.Button();
			this.btnCostSearch = new System.Windows.Forms.Button();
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
			this.tbNew.ToolTipText = "新增车辆费用单";
			// 
			// dg
			// 
			this.dg.CaptionText = "                                                        车辆费用单列表";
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
			this.tt.SetToolTip(this.btnTruckSearch, "为当前费用单选择车牌号码");
			this.btnTruckSearch.Click += new System.EventHandler(this.btnTruckSearch_Click);
			// 
			// btnCostSearch
			// 
			this.btnCostSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCostSearch.Location = new System.Drawing.Point(112, 479);
			this.btnCostSearch.Name = "btnCostSearch";
			this.btnCostSearch.Size = new System.Drawing.Size(96, 23);
			this.btnCostSearch.TabIndex = 63;
			this.btnCostSearch.Text = "选择费用";
			this.tt.SetToolTip(this.btnCostSearch, "为当前费用单选择费用");
			this.btnCostSearch.Click += new System.EventHandler(this.btnCostSearch_Click);
			// 
			// frmTruckCostItemNew
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(790, 510);
			this.Controls.Add(this.btnTruckSearch);
			this.Controls.Add(this.btnCostSearch);
			this.Name = "frmTruckCostItemNew";
			this.Text = "车辆费用单新增";
			this.Load += new System.EventHandler(this.frmTruckCostItemNew_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmTruckCostItemNew_Load(object sender, System.EventArgs e)
		{
			// The menu stays disabled while this form is open; case 4 of tb_ButtonClick enables it
			// again before closing.
			ClientAssist.UnableMenu(this.MdiParent,assist);
			try
			{
				this.Cursor=Cursors.WaitCursor;
				// 空的费用单表，连同车辆、费用类别和费用供选择
				this.truckCostItems=this.truckCostItem.GetNewTruckCostItems(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception excep)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// On failure the toolbar buttons are zeroed and isError is set, so the exit button
				// later closes without offering to save.
				ZeroButton(this.tb);
				this.isError=true;
				return;
			}
			// A null result without an exception is treated as a database error, not as an empty
			// list.
			if(this.truckCostItems==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(this.tb);
				this.isError=true;
			}
			else
			{
				// Styles are registered once here; BindGrid later only swaps the DataSource, so
				// the columns keep these styles.
				CreateStyles(this.dg);
				this.dv=new DataView(truckCostItems.Tables["TruckCostItems"]);
				// 新行只能由新增按钮产生
				this.dv.AllowNew=false;
				BindGrid();
				// The fetched table has no bills yet, so the navigator starts at 0 of 0.
				this.txtNavigation.Text=UpdateNavigator(0,0,"张费用单");
			}
		}

		//创建表格风格
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle gridTableStyle;
			gridTableStyle = new DataGridTableStyle();
			// The style applies only to a bound list named TruckCostItems, which matches the
			// DataTable behind dv.
			gridTableStyle.MappingName = "TruckCostItems";
			gridTableStyle.HeaderBackColor = Color.FromArgb(225, 243, 255);

			DataGridTextBoxColumn t1 = new DataGridTextBoxColumn();
			t1.HeaderText = "费用单号";
			t1.MappingName = "TruckCostItemId";
			t1.Width = 130;
			t1.NullText = "";
			t1.Alignment = HorizontalAlignment.Left;
			// The bill number is generated when the row is created and cannot be edited in the
			// grid.
			t1.ReadOnly = true;

			DataGridTextBoxColumn t2 = new DataGridTextBoxColumn();
			t2.HeaderText = "车牌号码";
			t2.MappingName = "TruckId";
			t2.Width = 105;
			t2.NullText = "";
			t2.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn t3 = new DataGridTextBoxColumn();
			t3.HeaderText = "费用编号";
			t3.MappingName = "CostId";
			t3.Width = 105;
			t3.NullText = "";
			t3.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn t5 = new DataGridTextBoxColumn();
			t5.HeaderText = "费用日期";
			t5.MappingName = "TruckCostItemDate";
			t5.Width = 80;
			t5.NullText = "";
			t5.Alignment = HorizontalAlignment.Center;
			// Dates are shown without the time part.
			t5.Format = "yyyy-MM-dd";

			DataGridTextBoxColumn t6 = new DataGridTextBoxColumn();
			t6.HeaderText = "费用金额";
			t6.MappingName = "TruckCostItemSum";
			t6.Width = 80;
			t6.NullText = "";
			t6.Alignment = HorizontalAlignment.Right;

			DataGridTextBoxColumn t7 = new DataGridTextBoxColumn();
			t7.HeaderText = "备注信息";
			t7.MappingName = "Remark";
			t7.Width = 95;
			t7.NullText = "";
			t7.Alignment = HorizontalAlignment.Left;

			// 第0列为费用单号，查找当前行时要用到
			gridTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] { t1, t2, t3, t5, t6, t7 });
			dg.TableStyles.Add(gridTableStyle);
		}
		//改变记录指示器
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Guards against a failed load; RowNumber is zero-based, so the first row shows as
				// 1.
				if(this.truckCostItems!=null)
					this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckCostItems,"TruckCostItems"),"张费用单");
			}
			catch(Exception excep)
			{
				MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//表格当前行对应的费用单，没有则返回null
		private DataRow GetCurrentTruckCostItem()
		{
			// With no live rows the grid is disabled and unbound, so its current cell would mean
			// nothing and null is returned instead.
			if(this.truckCostItems==null||CountUnDeletedRecord(truckCostItems,"TruckCostItems")==0)
				return null;
			// Reads the bill number from column 0 of the current grid row and looks up that row's
			// index in the table, because the grid's row index and the table's row index can
			// differ.
			int position=this.GetCurrentDataRowNumberExact(this.truckCostItems,"TruckCostItems","TruckCostItemId",this.dg[this.dg.CurrentCell.RowNumber,0].ToString());
			if(position==-1)
				return null;
			return this.truckCostItems.Tables["TruckCostItems"].Rows[position];
		}

		//表格只在有费用单时绑定：Mono 的表格绑定过空表以后不能再改变当前行
		private void BindGrid()
		{
			//没有单据时停用表格，并把焦点移开：Mono 的表格去掉数据源后，进入、离开表格都会出错
			this.dg.Enabled=CountUnDeletedRecord(truckCostItems,"TruckCostItems")!=0;
			// Focus moves to the navigation box only when the grid is being disabled while it
			// holds focus.
			if(!this.dg.Enabled&&this.dg.ContainsFocus)
				this.txtNavigation.Focus();
			// The source is cleared on every call, so even with rows present the grid is rebound
			// afresh to dv after each add or reject.
			this.dg.DataSource=null;
			if(this.dg.Enabled)
				this.dg.DataSource=dv;
		}

		//检查每张费用单都有车牌号码和费用编号
		private bool CheckTruckCostItems()
		{
			// Stops at the first offending row with one warning; deleted rows are skipped because
			// reading fields of a deleted DataRow throws.
			foreach(DataRow row in this.truckCostItems.Tables["TruckCostItems"].Rows)
			{
				if(row.RowState!=DataRowState.Deleted&&row["TruckId"].ToString()=="")
				{
					MessageBox.Show("车牌号码不能为空！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return false;
				}
				if(row.RowState!=DataRowState.Deleted&&row["CostId"].ToString()=="")
				{
					MessageBox.Show("费用编号不能为空！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return false;
				}
			}
			return true;
		}

		//保存费用单，成功返回true
		private bool SaveTruckCostItems()
		{
			// Validation runs first, so nothing is stamped or sent while any live row lacks a
			// truck or a cost.
			if(!CheckTruckCostItems())
				return false;
			// Runs before GetChanges, so whatever it writes into the table is part of the changes
			// sent.
			this.UpdateTrace(truckCostItems,"TruckCostItems",assist.EmployeeId);
			try
			{
				this.Cursor=Cursors.WaitCursor;
				// GetChanges passes only added, modified or deleted rows; the service replies with
				// a message string.
				string result=this.truckCostItem.UpdateTruckCostItems(truckCostItems.GetChanges());
				this.Cursor=Cursors.Default;
				// Success is judged from the reply text alone: any reply that does not contain 失败
				// counts as saved.
				if(result.IndexOf("失败")==-1)
				{
					// Accepting locally marks the rows unchanged, so a later CheckChanged or exit
					// no longer sees pending edits; after a failure reply the changes stay pending
					// for another attempt.
					truckCostItems.AcceptChanges();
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
			// A failure reply and an exception both end here with false, which keeps the exit
			// button from closing the form.
			return false;
		}

		//选择车牌号码，填入当前费用单
		private void btnTruckSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.MoveCurrencyCell(this.BindingContext,dg,truckCostItems,"TruckCostItems");
				DataRow row=GetCurrentTruckCostItem();
				// The chooser gets the row itself and writes into it; the button warns instead
				// when there is no bill or no truck to choose.
				if(row!=null&&truckCostItems.Tables["Trucks"].Rows.Count!=0)
				{
					frmTruckChoose frm=new frmTruckChoose(truckCostItems.Tables["Trucks"],row);
					frm.ShowDialog();
					// The static pick is cleared because the value already went into the row;
					// other forms read Assist.TruckId to detect a pick.
					Assist.TruckId="";
					// Redraws the grid so values the dialog wrote into the row become visible.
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
		//选择费用，填入当前费用单
		private void btnCostSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.MoveCurrencyCell(this.BindingContext,dg,truckCostItems,"TruckCostItems");
				DataRow row=GetCurrentTruckCostItem();
				if(row!=null&&truckCostItems.Tables["Costs"].Rows.Count!=0)
				{
					// Both the CostTypes and Costs tables go to the chooser with the row, but only
					// Costs has to be non-empty.
					frmCostChoose frm=new frmCostChoose(truckCostItems.Tables["CostTypes"],truckCostItems.Tables["Costs"],row);
					frm.ShowDialog();
					Assist.CostId="";
					Assist.CostName="";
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
			// Dispatch is by the button's position in the toolbar, so reordering the buttons
			// changes which action each one runs.
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0://新增
					this.MoveCurrencyCell(this.BindingContext,dg,truckCostItems,"TruckCostItems");
					try
					{
						DataRow drNew=truckCostItems.Tables["TruckCostItems"].NewRow();
						// The key is the company id followed by the value of GetPrimaryKeyByDate.
						drNew["TruckCostItemId"]=assist.CompanyId+assist.GetPrimaryKeyByDate();
						drNew["CompanyId"]=assist.CompanyId;
						// Truck and cost start empty, so CheckTruckCostItems blocks saving until
						// both choosers have filled them.
						drNew["TruckId"]="";
						drNew["CostId"]="";
						drNew["TruckCostItemDate"]=DateTime.Today;
						drNew["TruckCostItemSum"]=0;
						drNew["Remark"]="";
						drNew["Operator"]=assist.EmployeeId;
						drNew["OperationTime"]=DateTime.Now;
						truckCostItems.Tables["TruckCostItems"].Rows.Add(drNew);
						BindGrid();
						// Selects the new row in column 1, the truck column, because column 0 is
						// read-only; with three live bills the cell becomes row 2, column 1.
						this.dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(truckCostItems,"TruckCostItems")-1,1);
						this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckCostItems,"TruckCostItems"),"张费用单");
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1://保存
					this.MoveCurrencyCell(this.BindingContext,dg,truckCostItems,"TruckCostItems");
					// Saving runs only when CheckChanged reports pending changes.
					if(this.CheckChanged(this.BindingContext,truckCostItems,"TruckCostItems"))
						SaveTruckCostItems();
					break;
				case 2://取消
					this.MoveCurrencyCell(this.BindingContext,dg,truckCostItems,"TruckCostItems");
					try
					{
						if(this.CheckChanged(this.BindingContext,truckCostItems,"TruckCostItems"))
						{
							// 未保存的新费用单全部放弃
							truckCostItems.RejectChanges();
							BindGrid();
							// Shows 1 of N when rows remain after rejecting, otherwise 0 of 0.
							this.txtNavigation.Text=UpdateNavigator(CountUnDeletedRecord(truckCostItems,"TruckCostItems")==0?0:1,CountUnDeletedRecord(truckCostItems,"TruckCostItems"),"张费用单");
						}
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3://打印
					this.MoveCurrencyCell(this.BindingContext,dg,truckCostItems,"TruckCostItems");
					// Relative report paths resolve against the current directory, so it is
					// restored in finally for the next print.
					string currentDirectory=Directory.GetCurrentDirectory();//保存搜索前的当前目录
					try
					{
						string path;
						// The report file is looked for beside the executable first, then two
						// levels up.
						if(File.Exists("CrystalReport\\crtTruckCostItemInput.rpt"))//exe file's position
							path="CrystalReport\\crtTruckCostItemInput.rpt";
						else if(File.Exists("..\\..\\CrystalReport\\crtTruckCostItemInput.rpt"))//solution's position
							path="..\\..\\CrystalReport\\crtTruckCostItemInput.rpt";
						else
						{
							path="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// A break inside the try still runs the finally block, so the
							// directory is restored on this path too.
							break;
						}
						if(this.truckCostItems==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						// The whole DataSet goes to the report, unsaved rows included, and the
						// company header is prefixed to the title.
						frmCrystalReport frm=new frmCrystalReport(this.truckCostItems,path,this.assist.CompanyReportHeader+"车辆费用单列表");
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
					// After a load error the save prompt is skipped and the form simply closes.
					if(!this.isError)
					{
						this.MoveCurrencyCell(this.BindingContext,dg,truckCostItems,"TruckCostItems");
						if(this.CheckChanged(this.BindingContext,truckCostItems,"TruckCostItems"))
						{
							DialogResult result=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							// Cancel keeps the form open, No closes and drops the unsaved bills,
							// and Yes closes only if the save succeeds.
							if(result==DialogResult.Cancel)
								break;
							if(result==DialogResult.Yes&&!SaveTruckCostItems())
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
