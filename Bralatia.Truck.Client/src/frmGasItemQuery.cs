/*
 * Queries a company's fuel slips by slip number, plate, station name and an optional date range,
 * then shows, pages through, prints or opens single results. Load fetches the plate and station
 * lists that the two picker buttons hand to chooser dialogs, and sets up the column styles for dg.
 * Toolbar button 0 and btnHidden_Click run the same query into gasItems. On success they bind a
 * DataView to dg and disable button 0. Reset (button 1) is the only code here that enables button
 * 0 again, so one result set is shown at a time. Paging, printing and the double-click detail view
 * all read the shared gasItems DataSet.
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
	/// frmGasItemQuery 的摘要说明。
	/// </summary>
	public class frmGasItemQuery : Bralatia.Truck.Client.frmSuperChild1
	{
		/// <summary>
		/// One business object per lookup, created with the form; every query, pick list and print
		/// goes through these three instances.
		/// </summary>
		private GasItems gasItem=new GasItems();
		private Trucks truck=new Trucks();
		private GasStations gasStation=new GasStations();
		/// <summary>
		/// All three DataSets stay null until their first successful load, and printing and the
		/// pickers test for null before use.
		/// </summary>
		private DataSet gasItems=null;
		private DataSet trucks=null;
		private DataSet gasStations=null;
		private DateTimePicker dtpStartDate2;
		private DateTimePicker dtpStartDate1;
		private Label lblEndDate;
		private CheckBox chkDateIgnore;
		private Label lblStartDate;
		private TextBox txtTruckId;
		private Label lblTruckId;
		private Button btnTruckSearch;
		private Button btnGasStationSearch;
		private TextBox txtGasStationName;
		private Label lblGasStationName;
		private TextBox txtGasItemId;
		private Label lblGasItemId;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The MDI parent and assist are set after InitializeComponent, so the Load handler can
		/// read assist.CompanyId once the form is shown.
		/// </summary>
		public frmGasItemQuery(frmMain parent,Assist iAssist) : base()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmGasItemQuery));
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.txtTruckId = new System.Windows.Forms.TextBox();
			this.lblTruckId = new System.Windows.Forms.Label();
			this.btnTruckSearch = new System.Windows.Forms.Button();
			this.btnGasStationSearch = new System.Windows.Forms.Button();
			this.txtGasStationName = new System.Windows.Forms.TextBox();
			this.lblGasStationName = new System.Windows.Forms.Label();
			this.txtGasItemId = new System.Windows.Forms.TextBox();
			this.lblGasItemId = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtNavigation
			// 
			this.txtNavigation.Name = "txtNavigation";
			// 
			// lblNavigation
			// 
			this.lblNavigation.Name = "lblNavigation";
			// 
			// btnHidden
			// 
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// tb
			// 
			this.tb.Name = "tb";
			this.tb.Size = new System.Drawing.Size(790, 42);
			this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
			// 
			// dg
			// 
			this.dg.CaptionText = "                                                        车辆加油单列表";
			this.dg.Location = new System.Drawing.Point(8, 136);
			this.dg.Name = "dg";
			this.dg.Size = new System.Drawing.Size(776, 336);
			this.tt.SetToolTip(this.dg, "双击查看车辆加油单详细资料");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			this.dg.CurrentCellChanged += new System.EventHandler(this.dg_CurrentCellChanged);
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.btnTruckSearch);
			this.gbQuery.Controls.Add(this.txtGasItemId);
			this.gbQuery.Controls.Add(this.lblGasItemId);
			this.gbQuery.Controls.Add(this.btnGasStationSearch);
			this.gbQuery.Controls.Add(this.txtGasStationName);
			this.gbQuery.Controls.Add(this.lblGasStationName);
			this.gbQuery.Controls.Add(this.dtpStartDate2);
			this.gbQuery.Controls.Add(this.dtpStartDate1);
			this.gbQuery.Controls.Add(this.lblEndDate);
			this.gbQuery.Controls.Add(this.chkDateIgnore);
			this.gbQuery.Controls.Add(this.lblStartDate);
			this.gbQuery.Controls.Add(this.txtTruckId);
			this.gbQuery.Controls.Add(this.lblTruckId);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 80);
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// dtpStartDate2
			// 
			this.dtpStartDate2.Location = new System.Drawing.Point(200, 48);
			this.dtpStartDate2.Name = "dtpStartDate2";
			this.dtpStartDate2.Size = new System.Drawing.Size(120, 21);
			this.dtpStartDate2.TabIndex = 205;
			this.tt.SetToolTip(this.dtpStartDate2, "请选择出票日期");
			// 
			// dtpStartDate1
			// 
			this.dtpStartDate1.Location = new System.Drawing.Point(64, 48);
			this.dtpStartDate1.Name = "dtpStartDate1";
			this.dtpStartDate1.Size = new System.Drawing.Size(120, 21);
			this.dtpStartDate1.TabIndex = 204;
			this.tt.SetToolTip(this.dtpStartDate1, "请选择出票日期");
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(184, 51);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.TabIndex = 203;
			this.lblEndDate.Text = "至";
			// 
			// chkDateIgnore
			// 
			this.chkDateIgnore.Checked = true;
			this.chkDateIgnore.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDateIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDateIgnore.Location = new System.Drawing.Point(328, 48);
			this.chkDateIgnore.Name = "chkDateIgnore";
			this.chkDateIgnore.Size = new System.Drawing.Size(72, 24);
			this.chkDateIgnore.TabIndex = 206;
			this.chkDateIgnore.Text = "日期忽略";
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(8, 51);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.TabIndex = 202;
			this.lblStartDate.Text = "加油日期";
			// 
			// txtTruckId
			// 
			this.txtTruckId.BackColor = System.Drawing.SystemColors.Window;
			this.txtTruckId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckId.Location = new System.Drawing.Point(648, 16);
			this.txtTruckId.MaxLength = 16;
			this.txtTruckId.Name = "txtTruckId";
			this.txtTruckId.Size = new System.Drawing.Size(104, 21);
			this.txtTruckId.TabIndex = 200;
			this.txtTruckId.Text = "";
			// 
			// lblTruckId
			// 
			this.lblTruckId.Location = new System.Drawing.Point(592, 19);
			this.lblTruckId.Name = "lblTruckId";
			this.lblTruckId.Size = new System.Drawing.Size(72, 16);
			this.lblTruckId.TabIndex = 199;
			this.lblTruckId.Text = "车牌号码";
			// 
			// btnTruckSearch
			// 
			this.btnTruckSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckSearch.ImageIndex = 12;
			this.btnTruckSearch.ImageList = this.il;
			this.btnTruckSearch.Location = new System.Drawing.Point(744, 16);
			this.btnTruckSearch.Name = "btnTruckSearch";
			this.btnTruckSearch.Size = new System.Drawing.Size(24, 21);
			this.btnTruckSearch.TabIndex = 198;
			this.tt.SetToolTip(this.btnTruckSearch, "选择车牌号码");
			this.btnTruckSearch.Click += new System.EventHandler(this.btnTruckSearch_Click);
			// 
			// btnGasStationSearch
			// 
			this.btnGasStationSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnGasStationSearch.ImageIndex = 12;
			this.btnGasStationSearch.ImageList = this.il;
			this.btnGasStationSearch.Location = new System.Drawing.Point(560, 16);
			this.btnGasStationSearch.Name = "btnGasStationSearch";
			this.btnGasStationSearch.Size = new System.Drawing.Size(24, 21);
			this.btnGasStationSearch.TabIndex = 209;
			this.tt.SetToolTip(this.btnGasStationSearch, "选择加油站点");
			this.btnGasStationSearch.Click += new System.EventHandler(this.btnGasStationSearch_Click);
			// 
			// txtGasStationName
			// 
			this.txtGasStationName.BackColor = System.Drawing.Color.White;
			this.txtGasStationName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtGasStationName.Location = new System.Drawing.Point(248, 16);
			this.txtGasStationName.MaxLength = 50;
			this.txtGasStationName.Name = "txtGasStationName";
			this.txtGasStationName.Size = new System.Drawing.Size(320, 21);
			this.txtGasStationName.TabIndex = 208;
			this.txtGasStationName.Text = "";
			// 
			// lblGasStationName
			// 
			this.lblGasStationName.Location = new System.Drawing.Point(192, 19);
			this.lblGasStationName.Name = "lblGasStationName";
			this.lblGasStationName.Size = new System.Drawing.Size(72, 16);
			this.lblGasStationName.TabIndex = 207;
			this.lblGasStationName.Text = "加油站点";
			// 
			// txtGasItemId
			// 
			this.txtGasItemId.BackColor = System.Drawing.SystemColors.Window;
			this.txtGasItemId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtGasItemId.Location = new System.Drawing.Point(64, 16);
			this.txtGasItemId.MaxLength = 20;
			this.txtGasItemId.Name = "txtGasItemId";
			this.txtGasItemId.Size = new System.Drawing.Size(128, 21);
			this.txtGasItemId.TabIndex = 211;
			this.txtGasItemId.Text = "";
			// 
			// lblGasItemId
			// 
			this.lblGasItemId.Location = new System.Drawing.Point(8, 19);
			this.lblGasItemId.Name = "lblGasItemId";
			this.lblGasItemId.Size = new System.Drawing.Size(72, 16);
			this.lblGasItemId.TabIndex = 210;
			this.lblGasItemId.Text = "加油单号";
			// 
			// frmGasItemQuery
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(790, 510);
			this.Name = "frmGasItemQuery";
			this.Text = "车辆加油单查询";
			this.Load += new System.EventHandler(this.frmGasItemQuery_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Menus are disabled here and re-enabled only by toolbar case 7, so the form should be
		/// left through that case to restore them.
		/// </summary>
		private void frmGasItemQuery_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent,assist);
			// Page size for the page up and page down cases of tb_ButtonClick; each jump moves the
			// current cell 15 rows.
			this.pageCount=15;
			try
			{
				this.Cursor=Cursors.WaitCursor;
				// Both lists are fetched for the current company only, so the choosers can offer
				// only that company's plates and stations.
				this.trucks=this.truck.GetShortTrucks(assist.CompanyId);	
				this.gasStations=this.gasStation.GetShortGasStations(assist.CompanyId);	
				this.Cursor=Cursors.Default;
			}
			catch(Exception excep)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// After a load failure UnableButton is applied and button 0 is turned off as well,
				// leaving no query until reset enables it again.
				UnableButton(this.tb);
				this.tb.Buttons[0].Enabled=false;
				return;
			}
			// A null DataSet without an exception is handled the same way as a thrown one.
			if(this.trucks==null||this.gasStations==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButton(this.tb);
				this.tb.Buttons[0].Enabled=false;
			}
			else
			{
				UnableButton(this.tb);
				CreateStyles(this.dg);
			}
		}

		//创建表格风格
		private void CreateStyles(DataGrid dg)
		{
			// The style only applies when MappingName equals the name of the table the grid shows,
			// here the "GasItems" table that the query results are read from.
			DataGridTableStyle table1=new DataGridTableStyle();
			table1.MappingName="GasItems";
			table1.HeaderBackColor=Color.FromArgb(225,243,255);
			//建立一个文本框列显示加油单号
			DataGridTextBoxColumn textbox1 =new DataGridTextBoxColumn();
			textbox1.HeaderText="加油单号";
			textbox1.MappingName="GasItemId";
			textbox1.Width=130;
			// An empty NullText shows DBNull cells as blank instead of the grid's default null
			// text.
			textbox1.NullText="";
			textbox1.Alignment=System.Windows.Forms.HorizontalAlignment.Left;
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
			// Date and time come from two separate columns, so each uses a format that shows only
			// its own part.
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
			// Column widths add up to 1145 (130+105+150+7×80+200), wider than the 776 set for dg
			// in InitializeComponent.
			textbox11.Width=200;		
			textbox11.NullText="";
			textbox11.Alignment=System.Windows.Forms.HorizontalAlignment.Left;

			// Add the textbox columns to the column styles collection.
			table1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[]{textbox1,textbox2,textbox3,textbox4,textbox5,textbox6,textbox7,textbox8,textbox9,textbox10,textbox11});
			// Add the table style to the table styles collection.
			dg.TableStyles.Add(table1);
		}		
		//改变记录指示器
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Button 0 is off only after a successful query, so this check limits the update
				// to times when results are bound. RowNumber is zero-based, so row 0 shows as
				// record 1.
				if(!this.tb.Buttons[0].Enabled&&this.tb.Buttons[1].Enabled)
					this.txtNavigation.Text =UpdateNavigator(dg.CurrentCell.RowNumber+1,recordCount,"张加油单");
			}
			catch(Exception excep)
			{
				MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//清除文本框
		private void ClearText()
		{
			// Returns every filter to its designer state, with both dates set to now and the date
			// filter ignored, just as the form first opens.
			this.txtGasItemId.Text="";
			this.txtGasStationName.Text="";
			this.txtTruckId.Text="";
			this.dtpStartDate1.Value=System.DateTime.Now;
			this.dtpStartDate2.Value=System.DateTime.Now;
			this.chkDateIgnore.Checked=true;
		}
		//选择车牌号码
		private void btnTruckSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With no list loaded or an empty list, the click does nothing and no dialog
				// opens.
				if(this.trucks!=null&&this.trucks.Tables["Trucks"].Rows.Count!=0)
				{
					frmTruckChoose frm=new frmTruckChoose(trucks.Tables["Trucks"]);
					frm.ShowDialog();
					// The picked plate is read from the static Assist.TruckId after the dialog
					// closes. It is cleared once copied, so a later cancelled pick leaves the text
					// box unchanged.
					if(Assist.TruckId!="")
					{
						this.txtTruckId.Text=Assist.TruckId;
						Assist.TruckId="";
					}
				}
			}
			catch(Exception excep)
			{
				MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		//选择加油站点
		private void btnGasStationSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.gasStations!=null&&this.gasStations.Tables["GasStations"].Rows.Count!=0)
				{
					frmGasStationChoose frm=new frmGasStationChoose(gasStations.Tables["GasStations"]);
					frm.ShowDialog();
					// Same handoff as the plate picker, using the static Assist.GasStationName.
					if(Assist.GasStationName!="")
					{
						this.txtGasStationName.Text=Assist.GasStationName;
						Assist.GasStationName="";
					}
				}
			}
			catch(Exception excep)
			{
				MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The cases go by the button's position in tb.Buttons, so reordering the toolbar
			// buttons changes which action each click runs.
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0://查询
					//取得该条件下的所有加油单资料
					try
					{
						this.Cursor=Cursors.WaitCursor;
						// A slip's date is a whole day and Between includes both ends, so the end
						// date is passed as picked. The dates are still passed when chkDateIgnore
						// is checked, so the flag alone decides whether they filter.
						this.gasItems=this.gasItem.GetGasItems(this.txtGasItemId.Text,this.txtTruckId.Text,txtGasStationName.Text,dtpStartDate1.Value,dtpStartDate2.Value,chkDateIgnore.Checked,assist.CompanyId);
						this.Cursor=Cursors.Default;
					}
					catch(Exception excep)
					{
						this.Cursor=Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						// Button 0 is disabled on failure, and in this class only case 1 enables
						// it again.
						UnableButton(this.tb);
						this.tb.Buttons[0].Enabled=false;
						break;
					}
					if(this.gasItems==null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton(this.tb);
						this.tb.Buttons[0].Enabled=false;
					}
					else
					{
						try
						{
							// recordCount is kept in a field because dg_CurrentCellChanged also
							// reads it when it rebuilds the navigator text.
							recordCount=gasItems.Tables["GasItems"].Rows.Count;
							if(recordCount==0)//没有记录
							{
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								// With no rows, the filters are cleared for a fresh search, and
								// button 0 stays enabled so the user can query again.
								ClearText();
								txtGasItemId.Focus();
							}
							else
							{
								// A new DataView is built on every query, so the grid follows the
								// latest table instead of an earlier one.
								this.dv=new DataView(gasItems.Tables["GasItems"]);
								this.dg.DataSource=dv;
								this.dg.ReadOnly=true;
								this.txtNavigation.Text=UpdateNavigator(1,recordCount,"张加油单");
								
								//按钮的激活状态
								EnableButton(tb);//激活按钮
								// Disabling query here is what lets dg_CurrentCellChanged and
								// dg_DoubleClick know results are on screen.
								this.tb.Buttons[0].Enabled=false;//将查询按钮反激活	
							}
						}
						catch(Exception excep)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							UnableButton(this.tb);
							this.tb.Buttons[0].Enabled=false;	
							break;
						}
					}
					break;
				case 1://重置
					try
					{
						ClearText();
						this.txtNavigation.Text="";
						// gasItems is emptied in place rather than set to null, so printing after
						// a reset still finds a non-null DataSet.
						gasItems.Clear();
						this.dg.Refresh();

						UnableButton(this.tb);
						this.tb.Buttons[0].Enabled=true;	
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;	
				case 2://首记录
					try
					{
						// Keeps the current column and moves only to row 0.
						this.dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber);	
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3://上翻一页记录
					try
					{
						// Page up is clamped at row 0, so with pageCount 15, row 10 goes to 0 and
						// row 20 goes to 5.
						if(dg.CurrentCell.RowNumber<this.pageCount)
							dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber-this.pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4://下翻一页记录
					try
					{
						// Page down can move the cell twice. From row 3 of 40 rows, this step
						// moves it to row 14. The next step sees 40-1-14=25, which is more than
						// 15, so it ends on row 29. With 20 rows it goes from row 14 to the last
						// row, 19, because 20-1-14=5 is within a page.
						if(dg.CurrentCell.RowNumber<this.pageCount&&this.CountUnDeletedRecord(this.gasItems,"GasItems")>=this.pageCount)
							dg.CurrentCell=new DataGridCell(pageCount-1,dg.CurrentCell.ColumnNumber);
						if(this.CountUnDeletedRecord(this.gasItems,"GasItems")-1-dg.CurrentCell.RowNumber<=pageCount)
							dg.CurrentCell=new DataGridCell(this.CountUnDeletedRecord(this.gasItems,"GasItems")-1,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber+pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 5://尾记录
					try
					{
						// The last row comes from CountUnDeletedRecord, not recordCount, so rows
						// deleted since the query are left out of the count.
						dg.CurrentCell=new DataGridCell(this.CountUnDeletedRecord(this.gasItems,"GasItems")-1,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6://打印
					// The current directory is saved first because the report paths below are
					// relative and the report dialog runs inside this try.
					string currentDirectory=Directory.GetCurrentDirectory();//保存搜索前的当前目录
					try
					{
						string path;
						// The report is looked up first beside the executable and then two levels
						// up, and the first file found is used.
						if(File.Exists("CrystalReport\\crtGasItemQuery.rpt"))//exe file's position
							path="CrystalReport\\crtGasItemQuery.rpt";
						else if(File.Exists("..\\..\\CrystalReport\\crtGasItemQuery.rpt"))//solution's position
							path="..\\..\\CrystalReport\\crtGasItemQuery.rpt";
						else
						{
							path="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						if(this.gasItems==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						// Every row of gasItems is passed on, and the title is the company's
						// report header followed by the list name.
						frmCrystalReport frm=new frmCrystalReport(this.gasItems,path,this.assist.CompanyReportHeader+"车辆加油单列表");
						frm.ShowDialog();
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						// The finally block also runs on the breaks inside the try, so every exit
						// puts the working directory back.
						Directory.SetCurrentDirectory(currentDirectory);	//把当前目录设置在原来的目录状态
					}
					break;
				case 7://退出
					// Undoes UnableMenu from the Load handler before closing.
					ClientAssist.EnableMenu(this.MdiParent,assist);
					this.Close();
					break;
			}
		}

		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			// Runs the same query as toolbar case 0, but only while button 0 is enabled, so it
			// does nothing while results are shown.
			if(this.tb.Buttons[0].Enabled==true)
			{
				try
				{
					this.Cursor=Cursors.WaitCursor;
					this.gasItems=this.gasItem.GetGasItems(this.txtGasItemId.Text,this.txtTruckId.Text,txtGasStationName.Text,dtpStartDate1.Value,dtpStartDate2.Value,chkDateIgnore.Checked,assist.CompanyId);
					this.Cursor=Cursors.Default;
				}
				catch(Exception excep)
				{
					this.Cursor=Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton(this.tb);
					this.tb.Buttons[0].Enabled=false;
					// On failure it returns straight away instead of breaking from a switch, but
					// leaves the same state as case 0.
					return;
				}
				if(this.gasItems==null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton(this.tb);
					this.tb.Buttons[0].Enabled=false;
				}
				else
				{
					try
					{
						recordCount=gasItems.Tables["GasItems"].Rows.Count;
						if(recordCount==0)//没有记录
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
							txtGasItemId.Focus();
						}
						else
						{
							this.dv=new DataView(gasItems.Tables["GasItems"]);
							this.dg.DataSource=dv;
							this.dg.ReadOnly=true;
							this.txtNavigation.Text=UpdateNavigator(1,recordCount,"张加油单");
								
							//按钮的激活状态
							EnableButton(tb);//激活按钮
							this.tb.Buttons[0].Enabled=false;//将查询按钮反激活	
						}
					}
					catch(Exception excep)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton(this.tb);
						this.tb.Buttons[0].Enabled=false;
					}
				}
			}
		}

		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// The detail form opens only when rows exist and query results are bound, the same
				// state dg_CurrentCellChanged checks.
				if(this.gasItems!=null&&gasItems.Tables["GasItems"].Rows.Count!=0&&!this.tb.Buttons[0].Enabled&&this.tb.Buttons[1].Enabled)
				{
					// Column 0 of dg holds GasItemId under the table style. That id is looked up
					// in the table, so the row opened does not depend on dg's row number matching
					// the table's row index.
					int position=this.GetCurrentDataRowNumberExact(this.gasItems,"GasItems","GasItemId",this.dg[this.dg.CurrentCell.RowNumber,0].ToString());
					// A result of -1 means no row in the table matched, and no form is shown.
					if(position!=-1)
					{
						// The whole DataSet goes along with the row, so the detail form works with
						// the same data that dg shows.
						frmGasItemDetail frmQuery=new frmGasItemDetail(this.gasItems.Tables["GasItems"].Rows[position],this.gasItems,assist);
						frmQuery.ShowDialog();
					}
				}
			}
			catch(Exception excep)
			{
				MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
	}
}
