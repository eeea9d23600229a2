/*
 * Queries, edits and prints a company's fuel records in an MDI child form. Load fetches the truck
 * and gas-station lists for assist.CompanyId as picker sources. The query button fills the
 * gasItems DataSet, wraps its GasItems table in dv and binds it to dg. Toolbar buttons 1–11 then
 * move through dg, add, delete, save, cancel, print or exit, all working on that one gasItems
 * copy. isError, set when any fetch fails, makes exit skip the unsaved-change prompt.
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
	/// frmGasItemInput 的摘要说明。
	/// </summary>
	public class frmGasItemInput : Bralatia.Truck.Client.frmSuperChild5Child3
	{
		/// <summary>
		/// Business objects that do the fetching and saving; each is created once per form.
		/// </summary>
		private GasItems gasItem=new GasItems();
		private Trucks truck=new Trucks();
		private GasStations gasStation=new GasStations();
		/// <summary>
		/// Stays null until the first query, so handlers that run before it must allow for null;
		/// every edit, save and print works on this one DataSet.
		/// </summary>
		private DataSet gasItems=null;
		/// <summary>
		/// Loaded once in Load and only read afterwards, as the source tables for the search
		/// pickers.
		/// </summary>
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
		private Button btnTruckSearch1;
		private Button btnGasStationSearch1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent runs first so the controls exist before MdiParent is set; assist
		/// supplies the company id, employee id and report header used throughout.
		/// </summary>
		public frmGasItemInput(frmMain parent,Assist iAssist) : base()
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
			// Only the designer container is disposed here; base.Dispose runs in both cases.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmGasItemInput));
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
			this.btnTruckSearch1 = new System.Windows.Forms.Button();
			this.btnGasStationSearch1 = new System.Windows.Forms.Button();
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
			// btnTruckSearch1
			// 
			this.btnTruckSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckSearch1.Location = new System.Drawing.Point(8, 479);
			this.btnTruckSearch1.Name = "btnTruckSearch1";
			this.btnTruckSearch1.Size = new System.Drawing.Size(96, 23);
			this.btnTruckSearch1.TabIndex = 212;
			this.btnTruckSearch1.Text = "选择车牌号码";
			this.tt.SetToolTip(this.btnTruckSearch1, "为当前加油单选择车牌号码");
			this.btnTruckSearch1.Click += new System.EventHandler(this.btnTruckSearch1_Click);
			// 
			// btnGasStationSearch1
			// 
			this.btnGasStationSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnGasStationSearch1.Location = new System.Drawing.Point(112, 479);
			this.btnGasStationSearch1.Name = "btnGasStationSearch1";
			this.btnGasStationSearch1.Size = new System.Drawing.Size(96, 23);
			this.btnGasStationSearch1.TabIndex = 213;
			this.btnGasStationSearch1.Text = "选择加油站点";
			this.tt.SetToolTip(this.btnGasStationSearch1, "为当前加油单选择加油站点");
			this.btnGasStationSearch1.Click += new System.EventHandler(this.btnGasStationSearch1_Click);
			// 
			// frmGasItemInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(790, 510);
			this.Controls.Add(this.btnTruckSearch1);
			this.Controls.Add(this.btnGasStationSearch1);
			this.Name = "frmGasItemInput";
			this.Text = "车辆加油单录入";
			this.Load += new System.EventHandler(this.frmGasItemInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmGasItemInput_Load(object sender, System.EventArgs e)
		{
			// Paired with the EnableMenu call in the exit case.
			ClientAssist.UnableMenu(this.MdiParent,assist);
			// Rows moved by the page-up and page-down buttons.
			this.pageCount=15;
			UnableButtonSearch(this.tb);
			try
			{
				this.Cursor=Cursors.WaitCursor;
				// Both lists are filtered by assist.CompanyId; if either call throws, the query
				// button is disabled and isError set, so the form can only be closed.
				this.trucks=this.truck.GetShortTrucks(assist.CompanyId);	
				this.gasStations=this.gasStation.GetShortGasStations(assist.CompanyId);	
				this.Cursor=Cursors.Default;
			}
			catch(Exception excep)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.tb.Buttons[0].Enabled=false;
				this.isError=true;
				return;
			}
			// A null result is a failure reported without an exception; CreateStyles runs only
			// when both lists loaded, so dg has its style before any query binds data.
			if(this.trucks==null||this.gasStations==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.tb.Buttons[0].Enabled=false;
				this.isError=true;
			}
			else
				CreateStyles(this.dg);
		}

		//创建表格风格
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle table1=new DataGridTableStyle();
			// Must equal the table name passed to GetGasItems ("GasItems") or dg ignores this
			// style and shows raw columns.
			table1.MappingName="GasItems";
			table1.HeaderBackColor=Color.FromArgb(225,243,255);
			//建立一个文本框列显示加油单号
			DataGridTextBoxColumn textbox1 =new DataGridTextBoxColumn();
			textbox1.HeaderText="加油单号";
			textbox1.MappingName="GasItemId";
			textbox1.Width=130;
			textbox1.NullText="";
			textbox1.Alignment=System.Windows.Forms.HorizontalAlignment.Left;
			// Only the id column is read-only; the other ten can be edited directly in dg.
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
			// Date and time are kept in separate columns, so each shows only its own part.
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
			// Called once from Load, so the style is added a single time.
			dg.TableStyles.Add(table1);
		}		

		//改变记录指示器
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The navigator updates only after a query, when button 0 is off and button 1 on;
				// RowNumber is zero-based, so row 0 of 12 shows position 1 of 12.
				if(!this.tb.Buttons[0].Enabled&&this.tb.Buttons[1].Enabled)
					this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(gasItems,"GasItems"),"张加油单");
			}
			catch(Exception excep)
			{
				MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//清除文本框
		private void ClearText()
		{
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
				// The picker opens only when trucks loaded with at least one row. The choice comes
				// back in the static Assist.TruckId, which is cleared after copying so the next
				// check sees only a new choice.
				if(this.trucks!=null&&this.trucks.Tables["Trucks"].Rows.Count!=0)
				{
					frmTruckChoose frm=new frmTruckChoose(trucks.Tables["Trucks"]);
					frm.ShowDialog();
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
					// Same flow as the truck picker, returning through Assist.GasStationName.
					frmGasStationChoose frm=new frmGasStationChoose(gasStations.Tables["GasStations"]);
					frm.ShowDialog();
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

		//表格当前行对应的加油单，没有则返回null
		private DataRow GetCurrentGasItem()
		{
			// Returns null before any query or when every row is deleted.
			if(this.gasItems==null||CountUnDeletedRecord(gasItems,"GasItems")==0)
				return null;
			// Looks up the row by the GasItemId text in column 0 instead of by position, because
			// deleted rows stay in the table but leave dv. With rows A, B (deleted), C, dg row 1
			// shows C, which is table index 2.
			int position=this.GetCurrentDataRowNumberExact(this.gasItems,"GasItems","GasItemId",this.dg[this.dg.CurrentCell.RowNumber,0].ToString());
			if(position==-1)
				return null;
			return this.gasItems.Tables["GasItems"].Rows[position];
		}

		//选择车牌号码，填入当前加油单
		private void btnTruckSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				// MoveCurrencyCell runs before the current row is read, as in every editing
				// toolbar case.
				this.MoveCurrencyCell(this.BindingContext,dg,gasItems,"GasItems");
				DataRow row=GetCurrentGasItem();
				if(row!=null&&gasItems.Tables["Trucks"].Rows.Count!=0)
				{
					// This overload receives the row itself; Refresh redraws dg so any value the
					// dialog put into the row shows at once.
					frmTruckChoose frm=new frmTruckChoose(gasItems.Tables["Trucks"],row);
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
		//选择加油站点，填入当前加油单
		private void btnGasStationSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.MoveCurrencyCell(this.BindingContext,dg,gasItems,"GasItems");
				DataRow row=GetCurrentGasItem();
				if(row!=null&&gasItems.Tables["GasStations"].Rows.Count!=0)
				{
					// Same as the truck case, using the GasStations table of gasItems.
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

		//表格只在有加油单时绑定：Mono 的表格绑定过空表以后不能再改变当前行
		private void BindGrid()
		{
			//没有单据时停用表格，并把焦点移开：Mono 的表格去掉数据源后，进入、离开表格都会出错
			this.dg.Enabled=CountUnDeletedRecord(gasItems,"GasItems")!=0;
			if(!this.dg.Enabled&&this.dg.ContainsFocus)
				this.txtNavigation.Focus();
			// Clearing first makes each call rebind dv afresh, even when dv is the same view
			// object.
			this.dg.DataSource=null;
			if(this.dg.Enabled)
				this.dg.DataSource=dv;
		}

		//检查每张加油单都有车牌号码
		private bool CheckGasItems()
		{
			// Deleted rows are skipped because reading a field of a deleted row throws; the check
			// stops at the first empty TruckId and shows one message.
			foreach(DataRow row in this.gasItems.Tables["GasItems"].Rows)
			{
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
			if(!CheckGasItems())
				return false;
			// Runs before GetChanges so whatever it writes is part of the changes sent.
			this.UpdateTrace(gasItems,"GasItems",assist.EmployeeId);
			try
			{
				this.Cursor=Cursors.WaitCursor;
				// GetChanges sends only added, modified and deleted rows; callers reach here only
				// after CheckChanged reports changes.
				string result=this.gasItem.UpdateGasItems(gasItems.GetChanges());
				this.Cursor=Cursors.Default;
				// Success is judged by the result text not containing 失败. AcceptChanges runs only
				// then, so after a failure the pending edits stay and can be saved again or
				// cancelled.
				if(result.IndexOf("失败")==-1)
				{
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

		//取得该条件下的所有加油单资料，可以修改
		private void QueryGasItems()
		{
			try
			{
				this.Cursor=Cursors.WaitCursor;
				// 单据日期只到天，Between 含结束日期当天的加油单
				this.gasItems=this.gasItem.GetGasItems(this.txtGasItemId.Text,this.txtTruckId.Text,txtGasStationName.Text,dtpStartDate1.Value,dtpStartDate2.Value,chkDateIgnore.Checked,assist.CompanyId,"GasItems");
				this.Cursor=Cursors.Default;
			}
			catch(Exception excep)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// After a failed query the query button is off and isError set, so exit closes
				// without the save prompt.
				UnableButtonSearch(this.tb);
				this.tb.Buttons[0].Enabled=false;
				this.isError=true;
				return;
			}
			if(this.gasItems==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButtonSearch(this.tb);
				this.tb.Buttons[0].Enabled=false;
				this.isError=true;
				return;
			}
			// A new view is made for each query result; AllowNew off means rows enter only through
			// case 6.
			this.dv=new DataView(gasItems.Tables["GasItems"]);
			// 新行只能由新增按钮产生
			this.dv.AllowNew=false;
			BindGrid();
			// 查询按钮反激活，重查后才能再查询
			EnableButtonSearch(this.tb);
			this.tb.Buttons[0].Enabled=false;
			// Right after a fetch no row is deleted, so the raw Rows.Count equals the visible
			// count.
			recordCount=gasItems.Tables["GasItems"].Rows.Count;
			if(recordCount==0)
			{
				// 查无资料时只能新增
				this.txtNavigation.Text=UpdateNavigator(0,0,"张加油单");
				ZeroButton(this.tb);
			}
			else
				this.txtNavigation.Text=UpdateNavigator(1,recordCount,"张加油单");
		}

		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The case numbers are button positions, so the toolbar's button order must match
			// cases 0–11.
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0://查询
					QueryGasItems();
					break;
				case 1://重查
					this.MoveCurrencyCell(this.BindingContext,dg,gasItems,"GasItems");
					try
					{
						// Clearing is refused while changes are unsaved, so a requery can't
						// silently drop edits.
						if(this.CheckChanged(this.BindingContext,gasItems,"GasItems"))
						{
							MessageBox.Show("记录已修改, 请先保存！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							break;
						}
						ClearText();
						this.txtNavigation.Text="";
						// Clear empties the table but keeps gasItems and dv, so BindGrid then
						// disables dg.
						gasItems.Clear();
						BindGrid();
						UnableButtonSearch(this.tb);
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
						// Keeps the current column; with nothing shown the exception is caught and
						// shown.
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
						// Rows closer than a page to the top go to row 0 so the index never turns
						// negative.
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
				// From row 29 of 40, rows left are 40-1-29=10, not more than 15, so it lands on
				// row 39; from row 20 of 60 rows left are 39, so it moves to row 35.
				case 4://下翻一页记录
					try
					{
						// With the cursor still on the first page and at least a full page of
						// rows, it jumps to the last row of that page before the next step moves
						// it on. With pageCount 15 and 40 rows, row 3 goes to 14 and then to 29.
						if(dg.CurrentCell.RowNumber<this.pageCount&&this.CountUnDeletedRecord(this.gasItems,"GasItems")>=this.pageCount)
							dg.CurrentCell=new DataGridCell(pageCount-1,dg.CurrentCell.ColumnNumber);
						// When no more than a page of rows remains below the cursor, it clamps to
						// the last row instead of running past the end; rows left = count - 1 -
						// current row.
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
						// With no rows left this asks for row -1; the resulting exception is
						// caught.
						dg.CurrentCell=new DataGridCell(this.CountUnDeletedRecord(this.gasItems,"GasItems")-1,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6://新增
					this.MoveCurrencyCell(this.BindingContext,dg,gasItems,"GasItems");
					try
					{
						DataRow drNew=gasItems.Tables["GasItems"].NewRow();
						// The id joins the company id with the date-based key from assist.
						drNew["GasItemId"]=assist.CompanyId+assist.GetPrimaryKeyByDate();
						drNew["CompanyId"]=assist.CompanyId;
						// TruckId starts empty, so CheckGasItems blocks saving until a truck is
						// chosen.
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
						gasItems.Tables["GasItems"].Rows.Add(drNew);
						EnableButton(this.tb);
						// The table now has at least one row, so BindGrid re-enables dg.
						BindGrid();
						// In the unsorted dv the new row is last; column 1 is selected because
						// column 0 is read-only.
						this.dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(gasItems,"GasItems")-1,1);
						this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(gasItems,"GasItems"),"张加油单");
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 7://删除
					this.MoveCurrencyCell(this.BindingContext,dg,gasItems,"GasItems");
					try
					{
						DataRow row=GetCurrentGasItem();
						if(row!=null)
						{
							// An added row is removed outright; a loaded row is only marked
							// Deleted, drops out of dv and is sent as a delete on save.
							row.Delete();
							BindGrid();
							this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(gasItems,"GasItems"),"张加油单");
						}
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8://保存
					this.MoveCurrencyCell(this.BindingContext,dg,gasItems,"GasItems");
					// Nothing is sent when CheckChanged finds no change.
					if(this.CheckChanged(this.BindingContext,gasItems,"GasItems"))
						SaveGasItems();
					break;
				case 9://取消
					this.MoveCurrencyCell(this.BindingContext,dg,gasItems,"GasItems");
					try
					{
						if(this.CheckChanged(this.BindingContext,gasItems,"GasItems"))
						{
							// 新增的加油单去掉，删除和修改的恢复
							gasItems.RejectChanges();
							BindGrid();
							// Shows position 1 when rows remain and 0 of 0 when none do.
							this.txtNavigation.Text=UpdateNavigator(CountUnDeletedRecord(gasItems,"GasItems")==0?0:1,CountUnDeletedRecord(gasItems,"GasItems"),"张加油单");
						}
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 10://打印
					this.MoveCurrencyCell(this.BindingContext,dg,gasItems,"GasItems");
					string currentDirectory=Directory.GetCurrentDirectory();//保存搜索前的当前目录
					try
					{
						string path;
						// Both paths are relative to the current directory.
						if(File.Exists("CrystalReport\\crtGasItemInput.rpt"))//exe file's position
							path="CrystalReport\\crtGasItemInput.rpt";
						else if(File.Exists("..\\..\\CrystalReport\\crtGasItemInput.rpt"))//solution's position
							path="..\\..\\CrystalReport\\crtGasItemInput.rpt";
						else
						{
							path="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						// The report file check comes first, so a missing file is reported even
						// before any query.
						if(this.gasItems==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						frmCrystalReport frm=new frmCrystalReport(this.gasItems,path,this.assist.CompanyReportHeader+"车辆加油单列表");
						frm.ShowDialog();
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						// Runs on every exit from the try, including the two break paths.
						Directory.SetCurrentDirectory(currentDirectory);	//把当前目录设置在原来的目录状态
					}
					break;
				case 11://退出
					// When a fetch failed or no query ran, the form closes without checking for
					// changes.
					if(!this.isError&&this.gasItems!=null)
					{
						this.MoveCurrencyCell(this.BindingContext,dg,gasItems,"GasItems");
						if(this.CheckChanged(this.BindingContext,gasItems,"GasItems"))
						{
							// Cancel keeps the form open, Yes closes only if the save succeeds,
							// and No closes discarding the changes.
							DialogResult result=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if(result==DialogResult.Cancel)
								break;
							if(result==DialogResult.Yes&&!SaveGasItems())
								break;
						}
					}
					// The parent menu is restored before the form closes.
					ClientAssist.EnableMenu(this.MdiParent,assist);
					this.Close();
					break;
			}
		}

		/// <summary>
		/// 回车时与查询按钮相同，只在查询按钮可用时查询
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			if(this.tb.Buttons[0].Enabled)
				QueryGasItems();
		}
	}
}
