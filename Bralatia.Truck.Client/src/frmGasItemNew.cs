/*
 * Lets the user enter new vehicle fueling records for the current company in a grid and send them
 * to the business layer. On load it fetches one DataSet holding an empty GasItems table plus
 * Trucks and GasStations lookup tables, and shows GasItems through a DataView that refuses new
 * rows from the grid. Toolbar button 0 appends a row with a generated id and zeroed figures, and
 * the two search buttons fill the current row's truck or station through a chooser dialog. Button
 * 1 checks and saves only the changes, button 2 discards them, button 3 prints through a report
 * file and button 4 offers to save before closing. The gasItems DataSet is the state every handler
 * reads and writes, and it stays null when loading throws.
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
	/// frmGasItemNew 的摘要说明。
	/// </summary>
	public class frmGasItemNew : Bralatia.Truck.Client.frmSuperChild2
	{
		/// <summary>
		/// Business object used twice: to fetch the empty record set on load and to send the
		/// pending changes on save.
		/// </summary>
		private GasItems gasItem=new GasItems();
		/// <summary>
		/// Stays null until GetNewGasItems returns; every grid, chooser, save and print action
		/// works on this one DataSet.
		/// </summary>
		private DataSet gasItems=null;
		private Button btnTruckSearch;
		private Button btnGasStationSearch;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Makes the form an MDI child of the main window and keeps the session Assist, whose
		/// CompanyId and EmployeeId are written into new rows and passed on save.
		/// </summary>
		public frmGasItemNew(frmMain parent,Assist iAssist) : base()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmGasItemNew));
			this.btnTruckSearch = new System.Windows.Forms.Button();
			this.btnGasStationSearch = new System.Windows.Forms.Button();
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
			this.tbNew.ToolTipText = "新增车辆加油单";
			// 
			// dg
			// 
			this.dg.CaptionText = "                                                        车辆加油单列表";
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
			this.tt.SetToolTip(this.btnTruckSearch, "为当前加油单选择车牌号码");
			this.btnTruckSearch.Click += new System.EventHandler(this.btnTruckSearch_Click);
			// 
			// btnGasStationSearch
			// 
			this.btnGasStationSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnGasStationSearch.Location = new System.Drawing.Point(112, 479);
			this.btnGasStationSearch.Name = "btnGasStationSearch";
			this.btnGasStationSearch.Size = new System.Drawing.Size(96, 23);
			this.btnGasStationSearch.TabIndex = 63;
			this.btnGasStationSearch.Text = "选择加油站点";
			this.tt.SetToolTip(this.btnGasStationSearch, "为当前加油单选择加油站点");
			this.btnGasStationSearch.Click += new System.EventHandler(this.btnGasStationSearch_Click);
			// 
			// frmGasItemNew
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(790, 510);
			this.Controls.Add(this.btnTruckSearch);
			this.Controls.Add(this.btnGasStationSearch);
			this.Name = "frmGasItemNew";
			this.Text = "车辆加油单新增";
			this.Load += new System.EventHandler(this.frmGasItemNew_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmGasItemNew_Load(object sender, System.EventArgs e)
		{
			// The parent's menu stays disabled from here on; the matching EnableMenu call is in
			// the exit toolbar case.
			ClientAssist.UnableMenu(this.MdiParent,assist);
			try
			{
				// The cursor is reset separately on the success path and in the catch, because
				// there is no finally.
				this.Cursor=Cursors.WaitCursor;
				// 空的加油单表，连同车辆和加油站点供选择
				this.gasItems=this.gasItem.GetNewGasItems(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception excep)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// On a failed fetch ZeroButton is applied to the toolbar and isError is set, which
				// makes the exit button skip the unsaved-changes prompt.
				ZeroButton(this.tb);
				this.isError=true;
				return;
			}
			// A null result without an exception is reported as a database error and handled the
			// same way as a failed fetch.
			if(this.gasItems==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(this.tb);
				this.isError=true;
			}
			else
			{
				// The table style is added only once, here; its MappingName matches the table
				// behind dv, so the column layout applies whenever BindGrid attaches the view.
				CreateStyles(this.dg);
				this.dv=new DataView(gasItems.Tables["GasItems"]);
				// 新行只能由新增按钮产生
				this.dv.AllowNew=false;
				BindGrid();
				// Starts the navigator at position 0 of a total of 0.
				this.txtNavigation.Text=UpdateNavigator(0,0,"张加油单");
			}
		}

		//创建表格风格
		private void CreateStyles(DataGrid dg)
		{
			// Builds the eleven columns shown for each record. Only the id column is read-only, so
			// every other cell can be edited in place.
			DataGridTableStyle table1=new DataGridTableStyle();
			table1.MappingName="GasItems";
			table1.HeaderBackColor=Color.FromArgb(225,243,255);
			//建立一个文本框列显示加油单号
			DataGridTextBoxColumn textbox1 =new DataGridTextBoxColumn();
			textbox1.HeaderText="加油单号";
			textbox1.MappingName="GasItemId";
			textbox1.Width=130;
			textbox1.NullText="";
			textbox1.Alignment=System.Windows.Forms.HorizontalAlignment.Left;
			textbox1.ReadOnly=true;
			//建立一个文本框列显示车牌号码
			DataGridTextBoxColumn textbox2 =new DataGridTextBoxColumn();
			textbox2.HeaderText="车牌号码";
			textbox2.MappingName="TruckId";
			textbox2.Width=105;
			textbox2.NullText="";
			textbox2.Alignment=System.Windows.Forms.HorizontalAlignment.Left;
			//建立一个文本框列显示加油站点
			DataGridTextBoxColumn textbox3 =new DataGridTextBoxColumn();
			textbox3.HeaderText="加油站点";
			textbox3.MappingName="GasStationName";
			textbox3.Width=150;
			textbox3.NullText="";
			textbox3.Alignment=System.Windows.Forms.HorizontalAlignment.Left;
			//建立一个文本框列显示加油日期
			DataGridTextBoxColumn textbox4 =new DataGridTextBoxColumn();
			textbox4.HeaderText="加油日期";
			textbox4.MappingName="GasItemDate";
			textbox4.Width=80;
			textbox4.NullText="";
			textbox4.Alignment=System.Windows.Forms.HorizontalAlignment.Center;
			// The date and the time come from separate columns, so each shows only its own part. A
			// row created at 14:05:09 shows its day in this column and 14:05:09 in the next.
			textbox4.Format="yyyy-MM-dd";
			//建立一个文本框列显示加油时间
			DataGridTextBoxColumn textbox5 =new DataGridTextBoxColumn();
			textbox5.HeaderText="加油时间";
			textbox5.MappingName="GasItemTime";
			textbox5.Width=80;
			textbox5.NullText="";
			textbox5.Alignment=System.Windows.Forms.HorizontalAlignment.Center;
			textbox5.Format="HH:mm:ss";
			//建立一个文本框列显示上次公里数
			DataGridTextBoxColumn textbox6 =new DataGridTextBoxColumn();
			textbox6.HeaderText="上次公里数";
			textbox6.MappingName="GasItemLastDistance";
			textbox6.Width=80;
			textbox6.NullText="";
			textbox6.Alignment=System.Windows.Forms.HorizontalAlignment.Right;
			//建立一个文本框列显示现在公里数
			DataGridTextBoxColumn textbox7 =new DataGridTextBoxColumn();
			textbox7.HeaderText="现在公里数";
			textbox7.MappingName="GasItemDistance";
			textbox7.Width=80;
			textbox7.NullText="";
			textbox7.Alignment=System.Windows.Forms.HorizontalAlignment.Right;
			//建立一个文本框列显示里程数
			DataGridTextBoxColumn textbox8 =new DataGridTextBoxColumn();
			textbox8.HeaderText="行驶里程";
			textbox8.MappingName="GasItemDrive";
			textbox8.Width=80;
			textbox8.NullText="";
			textbox8.Alignment=System.Windows.Forms.HorizontalAlignment.Right;
			//建立一个文本框列显示加油数量
			DataGridTextBoxColumn textbox9 =new DataGridTextBoxColumn();
			textbox9.HeaderText="加油数量";
			textbox9.MappingName="GasItemNumber";
			textbox9.Width=80;
			textbox9.NullText="";
			textbox9.Alignment=System.Windows.Forms.HorizontalAlignment.Right;
			//建立一个文本框列显示油耗量
			DataGridTextBoxColumn textbox10 =new DataGridTextBoxColumn();
			textbox10.HeaderText="百公里油耗";
			textbox10.MappingName="GasItemUse";
			textbox10.Width=80;
			textbox10.NullText="";
			textbox10.Alignment=System.Windows.Forms.HorizontalAlignment.Right;
			//建立一个文本框列显示备注信息
			DataGridTextBoxColumn textbox11 =new DataGridTextBoxColumn();
			textbox11.HeaderText="备注信息";
			textbox11.MappingName="Remark";
			textbox11.Width=200;		
			textbox11.NullText="";
			textbox11.Alignment=System.Windows.Forms.HorizontalAlignment.Left;

			// 第0列为加油单号，查找当前行时要用到
			table1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[]{textbox1,textbox2,textbox3,textbox4,textbox5,textbox6,textbox7,textbox8,textbox9,textbox10,textbox11});
			dg.TableStyles.Add(table1);
		}		
		//改变记录指示器
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// RowNumber is zero-based, so the first grid row is shown as 1 of N, where N is
				// the total from CountUnDeletedRecord.
				if(this.gasItems!=null)
					this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(gasItems,"GasItems"),"张加油单");
			}
			catch(Exception excep)
			{
				MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//表格当前行对应的加油单，没有则返回null
		private DataRow GetCurrentGasItem()
		{
			// Returns null when nothing is loaded or the table has no live rows, so callers need
			// only a null check.
			if(this.gasItems==null||CountUnDeletedRecord(gasItems,"GasItems")==0)
				return null;
			// The grid position can differ from the table position, because the view hides deleted
			// rows. If table row 0 is deleted, grid row 0 shows table row 1. For this reason the
			// id in column 0 of the current grid row is looked up in the table instead of reusing
			// the row number.
			int position=this.GetCurrentDataRowNumberExact(this.gasItems,"GasItems","GasItemId",this.dg[this.dg.CurrentCell.RowNumber,0].ToString());
			// -1 means the id from the grid was not found in the table.
			if(position==-1)
				return null;
			return this.gasItems.Tables["GasItems"].Rows[position];
		}

		//表格只在有加油单时绑定：Mono 的表格绑定过空表以后不能再改变当前行
		private void BindGrid()
		{
			//没有单据时停用表格，并把焦点移开：Mono 的表格去掉数据源后，进入、离开表格都会出错
			this.dg.Enabled=CountUnDeletedRecord(gasItems,"GasItems")!=0;
			if(!this.dg.Enabled&&this.dg.ContainsFocus)
				this.txtNavigation.Focus();
			// The grid is always detached first and reattached only when live rows exist, so with
			// zero rows it stays unbound.
			this.dg.DataSource=null;
			if(this.dg.Enabled)
				this.dg.DataSource=dv;
		}

		//检查每张加油单都有车牌号码
		private bool CheckGasItems()
		{
			foreach(DataRow row in this.gasItems.Tables["GasItems"].Rows)
			{
				// Deleted rows are skipped because reading their field values throws. The first
				// live row with an empty TruckId stops the loop with a warning.
				if(row.RowState!=DataRowState.Deleted&&row["TruckId"].ToString()=="")
				{
					MessageBox.Show("车牌号码不能为空！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return false;
				}
			}
			return true;
		}

		//保存加油单，成功返回true
		private bool SaveGasItems()
		{
			// The check runs first. UpdateTrace is then applied with the employee id before
			// GetChanges, so anything it writes is part of the set that is sent.
			if(!CheckGasItems())
				return false;
			this.UpdateTrace(gasItems,"GasItems",assist.EmployeeId);
			try
			{
				this.Cursor=Cursors.WaitCursor;
				// Only the changed rows are sent. The returned text doubles as the message shown
				// to the user in both outcomes.
				string result=this.gasItem.UpdateGasItems(gasItems.GetChanges());
				this.Cursor=Cursors.Default;
				// Success is judged only by the reply text: any reply that contains 失败 anywhere is
				// treated as an error.
				if(result.IndexOf("失败")==-1)
				{
					// After a successful save AcceptChanges clears the pending state, so later
					// saves and the exit prompt see nothing new. After a failed reply the changes
					// stay pending for another try.
					gasItems.AcceptChanges();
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

		//选择车牌号码，填入当前加油单
		private void btnTruckSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Called before the current row is looked up, as it is in every toolbar action
				// that reads the DataSet.
				this.MoveCurrencyCell(this.BindingContext,dg,gasItems,"GasItems");
				DataRow row=GetCurrentGasItem();
				// Both a current record and at least one truck are needed; if either is missing,
				// the same no-data warning is shown.
				if(row!=null&&gasItems.Tables["Trucks"].Rows.Count!=0)
				{
					frmTruckChoose frm=new frmTruckChoose(gasItems.Tables["Trucks"],row);
					frm.ShowDialog();
					// Assist.TruckId is reached through the type, so it is a static field. It is
					// emptied after the dialog, and the grid is repainted so a changed cell shows
					// at once.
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
		//选择加油站点，填入当前加油单
		private void btnGasStationSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.MoveCurrencyCell(this.BindingContext,dg,gasItems,"GasItems");
				DataRow row=GetCurrentGasItem();
				// This works the same as the truck search, but uses the GasStations table and
				// empties the static Assist.GasStationName afterwards.
				if(row!=null&&gasItems.Tables["GasStations"].Rows.Count!=0)
				{
					frmGasStationChoose frm=new frmGasStationChoose(gasItems.Tables["GasStations"],row);
					frm.ShowDialog();
					Assist.GasStationName="";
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
			// The button's index picks the action (0 new, 1 save, 2 cancel, 3 print, 4 exit), so
			// the order of the buttons in tb must match these cases.
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0://新增
					this.MoveCurrencyCell(this.BindingContext,dg,gasItems,"GasItems");
					try
					{
						DataRow drNew=gasItems.Tables["GasItems"].NewRow();
						// The id is the company id followed by a key from GetPrimaryKeyByDate.
						// Every figure starts at 0 and TruckId starts empty, so CheckGasItems
						// rejects the save until a truck is chosen.
						drNew["GasItemId"]=assist.CompanyId+assist.GetPrimaryKeyByDate();
						drNew["CompanyId"]=assist.CompanyId;
						drNew["TruckId"]="";
						drNew["GasStationName"]="";
						drNew["GasItemDate"]=DateTime.Today;
						drNew["GasItemTime"]=DateTime.Now;
						drNew["GasItemLastDistance"]=0;
						drNew["GasItemDistance"]=0;
						drNew["GasItemDrive"]=0;
						drNew["GasItemNumber"]=0;
						drNew["GasItemUse"]=0;
						drNew["Remark"]="";
						drNew["Operator"]=assist.EmployeeId;
						drNew["OperationTime"]=DateTime.Now;
						// The row goes straight into the table; AllowNew=false only limits adding
						// through the view.
						gasItems.Tables["GasItems"].Rows.Add(drNew);
						// A rebind is needed because the grid stays unbound while the table has no
						// live rows.
						BindGrid();
						// Moves the grid to the last live row, in column 1 (the truck column).
						// With 3 live rows this is row index 2.
						this.dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(gasItems,"GasItems")-1,1);
						this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(gasItems,"GasItems"),"张加油单");
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1://保存
					this.MoveCurrencyCell(this.BindingContext,dg,gasItems,"GasItems");
					// A save is attempted only when CheckChanged reports changes; otherwise the
					// button does nothing.
					if(this.CheckChanged(this.BindingContext,gasItems,"GasItems"))
						SaveGasItems();
					break;
				case 2://取消
					this.MoveCurrencyCell(this.BindingContext,dg,gasItems,"GasItems");
					try
					{
						if(this.CheckChanged(this.BindingContext,gasItems,"GasItems"))
						{
							// 未保存的新加油单全部放弃
							gasItems.RejectChanges();
							// After RejectChanges the grid may fall back to unbound. The navigator
							// then shows 0 of 0, or 1 of N when saved rows remain.
							BindGrid();
							this.txtNavigation.Text=UpdateNavigator(CountUnDeletedRecord(gasItems,"GasItems")==0?0:1,CountUnDeletedRecord(gasItems,"GasItems"),"张加油单");
						}
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3://打印
					this.MoveCurrencyCell(this.BindingContext,dg,gasItems,"GasItems");
					// Restored in finally, so the current directory is the same afterwards even
					// after an error or an early break.
					string currentDirectory=Directory.GetCurrentDirectory();//保存搜索前的当前目录
					try
					{
						string path;
						// The report is looked for relative to the current directory first, then
						// two levels up. If neither exists, the action ends with a warning.
						if(File.Exists("CrystalReport\\crtGasItemInput.rpt"))//exe file's position
							path="CrystalReport\\crtGasItemInput.rpt";
						else if(File.Exists("..\\..\\CrystalReport\\crtGasItemInput.rpt"))//solution's position
							path="..\\..\\CrystalReport\\crtGasItemInput.rpt";
						else
						{
							path="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// A break inside the try leaves the switch, but the finally still
							// runs.
							break;
						}
						if(this.gasItems==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						// The whole DataSet goes to the report, and the company report header is
						// put before the title.
						frmCrystalReport frm=new frmCrystalReport(this.gasItems,path,this.assist.CompanyReportHeader+"车辆加油单列表");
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
					// After a load error the changes check is skipped and the form closes at once.
					if(!this.isError)
					{
						this.MoveCurrencyCell(this.BindingContext,dg,gasItems,"GasItems");
						if(this.CheckChanged(this.BindingContext,gasItems,"GasItems"))
						{
							// Cancel keeps the form open. Yes closes it only if the save succeeds.
							// No closes it and drops the changes.
							DialogResult result=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if(result==DialogResult.Cancel)
								break;
							if(result==DialogResult.Yes&&!SaveGasItems())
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
