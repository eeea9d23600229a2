/*
 * Searches the company's repair slips by slip number, plate, shop, two yes/no flags and an
 * optional date range, and shows the results read-only in a paged grid. Load fills the shop combo
 * and keeps a short truck list for the plate chooser. The query button and the hidden button run
 * the same query; when it returns rows, they bind them and switch the toolbar from query mode to
 * browse mode. The navigation, report and double-click actions work on the DataSet from the last
 * query, and a double-click opens the slip's detail dialog. Button 0 disabled while button 1 is
 * enabled marks the browse state that the grid handlers check.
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
	/// frmTruckRepairItemQuery 的摘要说明。
	/// </summary>
	public class frmTruckRepairItemQuery : Bralatia.Truck.Client.frmSuperChild1
	{
		/// <summary>
		/// Runs the slip query. The two business objects below load only the lists for the plate
		/// chooser and the shop combo.
		/// </summary>
		private TruckRepairItems truckRepairItem=new TruckRepairItems();
		private Trucks truck=new Trucks();
		private TruckRepairs truckRepair=new TruckRepairs();
		/// <summary>
		/// Result of the last query. It is null until a query succeeds and is replaced by each new
		/// query.
		/// </summary>
		private DataSet truckRepairItems=null;
		/// <summary>
		/// Plate list handed to the truck chooser. When it is null after a failed load, the chooser
		/// button does nothing.
		/// </summary>
		private DataSet trucks=null;
		/// <summary>
		/// Shop list whose names fill cboTruckRepairName at load; after that only the combo's text
		/// is used.
		/// </summary>
		private DataSet truckRepairs=null;
		/// <summary>
		/// End of the date range; dtpStartDate1 holds its start.
		/// </summary>
		private DateTimePicker dtpStartDate2;
		private DateTimePicker dtpStartDate1;
		private Label lblEndDate;
		/// <summary>
		/// Checked by default, so a new query ignores the date range until the user unchecks it.
		/// </summary>
		private CheckBox chkDateIgnore;
		private Label lblStartDate;
		private TextBox txtTruckId;
		private Label lblTruckId;
		private Button btnTruckSearch;
		private ComboBox cboTruckRepairName;
		private Label lblTruckRepairName;
		private ComboBox cboTruckRepairItemIsRegular;
		private Label lblTruckRepairItemIsRegular;
		private ComboBox cboTruckRepairItemIsOk;
		private Label lblTruckRepairItemIsOk;
		private TextBox txtTruckRepairItemId;
		private Label lblTruckRepairItemId;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmTruckRepairItemQuery(frmMain parent,Assist iAssist) : base()
		{
			InitializeComponent();
			this.MdiParent=parent;
			// assist is kept in an inherited field and supplies the company id and report header
			// for the query and print actions.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckRepairItemQuery));
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.txtTruckId = new System.Windows.Forms.TextBox();
			this.lblTruckId = new System.Windows.Forms.Label();
			this.btnTruckSearch = new System.Windows.Forms.Button();
			this.cboTruckRepairName = new System.Windows.Forms.ComboBox();
			this.lblTruckRepairName = new System.Windows.Forms.Label();
			this.cboTruckRepairItemIsRegular = new System.Windows.Forms.ComboBox();
			this.lblTruckRepairItemIsRegular = new System.Windows.Forms.Label();
			this.cboTruckRepairItemIsOk = new System.Windows.Forms.ComboBox();
			this.lblTruckRepairItemIsOk = new System.Windows.Forms.Label();
			this.txtTruckRepairItemId = new System.Windows.Forms.TextBox();
			this.lblTruckRepairItemId = new System.Windows.Forms.Label();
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
			this.dg.CaptionText = "                                                        车辆维修单列表";
			this.dg.Location = new System.Drawing.Point(8, 136);
			this.dg.Name = "dg";
			this.dg.Size = new System.Drawing.Size(776, 336);
			this.tt.SetToolTip(this.dg, "双击查看车辆维修单详细资料");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			this.dg.CurrentCellChanged += new System.EventHandler(this.dg_CurrentCellChanged);
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.btnTruckSearch);
			this.gbQuery.Controls.Add(this.txtTruckRepairItemId);
			this.gbQuery.Controls.Add(this.lblTruckRepairItemId);
			this.gbQuery.Controls.Add(this.cboTruckRepairName);
			this.gbQuery.Controls.Add(this.lblTruckRepairName);
			this.gbQuery.Controls.Add(this.cboTruckRepairItemIsRegular);
			this.gbQuery.Controls.Add(this.lblTruckRepairItemIsRegular);
			this.gbQuery.Controls.Add(this.cboTruckRepairItemIsOk);
			this.gbQuery.Controls.Add(this.lblTruckRepairItemIsOk);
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
			this.lblStartDate.Text = "维修日期";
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
			// cboTruckRepairName
			// 
			this.cboTruckRepairName.Location = new System.Drawing.Point(248, 16);
			this.cboTruckRepairName.MaxLength = 50;
			this.cboTruckRepairName.Name = "cboTruckRepairName";
			this.cboTruckRepairName.Size = new System.Drawing.Size(336, 20);
			this.cboTruckRepairName.TabIndex = 208;
			this.tt.SetToolTip(this.cboTruckRepairName, "选择或输入维修厂家");
			// 
			// lblTruckRepairName
			// 
			this.lblTruckRepairName.Location = new System.Drawing.Point(192, 19);
			this.lblTruckRepairName.Name = "lblTruckRepairName";
			this.lblTruckRepairName.Size = new System.Drawing.Size(72, 16);
			this.lblTruckRepairName.TabIndex = 207;
			this.lblTruckRepairName.Text = "维修厂家";
			// 
			// cboTruckRepairItemIsRegular
			// 
			this.cboTruckRepairItemIsRegular.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTruckRepairItemIsRegular.Location = new System.Drawing.Point(472, 48);
			this.cboTruckRepairItemIsRegular.Name = "cboTruckRepairItemIsRegular";
			this.cboTruckRepairItemIsRegular.Size = new System.Drawing.Size(104, 20);
			this.cboTruckRepairItemIsRegular.TabIndex = 213;
			// 
			// lblTruckRepairItemIsRegular
			// 
			this.lblTruckRepairItemIsRegular.Location = new System.Drawing.Point(416, 51);
			this.lblTruckRepairItemIsRegular.Name = "lblTruckRepairItemIsRegular";
			this.lblTruckRepairItemIsRegular.Size = new System.Drawing.Size(72, 16);
			this.lblTruckRepairItemIsRegular.TabIndex = 212;
			this.lblTruckRepairItemIsRegular.Text = "例行保养";
			// 
			// cboTruckRepairItemIsOk
			// 
			this.cboTruckRepairItemIsOk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTruckRepairItemIsOk.Location = new System.Drawing.Point(648, 48);
			this.cboTruckRepairItemIsOk.Name = "cboTruckRepairItemIsOk";
			this.cboTruckRepairItemIsOk.Size = new System.Drawing.Size(104, 20);
			this.cboTruckRepairItemIsOk.TabIndex = 215;
			// 
			// lblTruckRepairItemIsOk
			// 
			this.lblTruckRepairItemIsOk.Location = new System.Drawing.Point(592, 51);
			this.lblTruckRepairItemIsOk.Name = "lblTruckRepairItemIsOk";
			this.lblTruckRepairItemIsOk.Size = new System.Drawing.Size(72, 16);
			this.lblTruckRepairItemIsOk.TabIndex = 214;
			this.lblTruckRepairItemIsOk.Text = "维修完毕";
			// 
			// txtTruckRepairItemId
			// 
			this.txtTruckRepairItemId.BackColor = System.Drawing.SystemColors.Window;
			this.txtTruckRepairItemId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckRepairItemId.Location = new System.Drawing.Point(64, 16);
			this.txtTruckRepairItemId.MaxLength = 20;
			this.txtTruckRepairItemId.Name = "txtTruckRepairItemId";
			this.txtTruckRepairItemId.Size = new System.Drawing.Size(128, 21);
			this.txtTruckRepairItemId.TabIndex = 211;
			this.txtTruckRepairItemId.Text = "";
			// 
			// lblTruckRepairItemId
			// 
			this.lblTruckRepairItemId.Location = new System.Drawing.Point(8, 19);
			this.lblTruckRepairItemId.Name = "lblTruckRepairItemId";
			this.lblTruckRepairItemId.Size = new System.Drawing.Size(72, 16);
			this.lblTruckRepairItemId.TabIndex = 210;
			this.lblTruckRepairItemId.Text = "维修单号";
			// 
			// frmTruckRepairItemQuery
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(790, 510);
			this.Name = "frmTruckRepairItemQuery";
			this.Text = "车辆维修单查询";
			this.Load += new System.EventHandler(this.frmTruckRepairItemQuery_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmTruckRepairItemQuery_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent,assist);
			// pageCount is the step for the page-up and page-down buttons, 15 rows here.
			this.pageCount=15;
			// "全部"对应的"-1"表示不按该标志查询
			this.cboTruckRepairItemIsRegular.Items.AddRange(new object[]{"全部","是","否"});
			this.cboTruckRepairItemIsOk.Items.AddRange(new object[]{"全部","是","否"});
			// Both flag combos start at index 0, and ClearText returns them there.
			this.cboTruckRepairItemIsRegular.SelectedIndex=0;
			this.cboTruckRepairItemIsOk.SelectedIndex=0;
			try
			{
				this.Cursor=Cursors.WaitCursor;
				// Both lists are loaded in one try, so a failure in either one disables the
				// toolbar, including the query button.
				this.trucks=this.truck.GetShortTrucks(assist.CompanyId);	
				this.truckRepairs=this.truckRepair.GetShortTruckRepairs(assist.CompanyId);	
				this.Cursor=Cursors.Default;
			}
			catch(Exception excep)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButton(this.tb);
				this.tb.Buttons[0].Enabled=false;
				return;
			}
			if(this.trucks==null||this.truckRepairs==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButton(this.tb);
				this.tb.Buttons[0].Enabled=false;
			}
			else
			{
				// Only the names are added. The combo is editable, so the query receives whatever
				// text the user typed or picked.
				foreach(DataRow row in this.truckRepairs.Tables["TruckRepairs"].Rows)
					this.cboTruckRepairName.Items.Add(row["TruckRepairName"].ToString());
				// The success path also calls UnableButton but, unlike the failure paths, leaves
				// button 0 untouched, so the query button keeps whatever state UnableButton gives
				// it.
				UnableButton(this.tb);
				CreateStyles(this.dg);
			}
		}

		//创建表格风格
		private void CreateStyles(DataGrid dg)
		{
			// The MappingName matches the query's "TruckRepairItems" table, which is how the grid
			// applies these ten columns.
			DataGridTableStyle table1=new DataGridTableStyle();
			table1.MappingName="TruckRepairItems";
			table1.HeaderBackColor=Color.FromArgb(225,243,255);
			//建立一个文本框列显示维修单号
			DataGridTextBoxColumn textbox1 =new DataGridTextBoxColumn();
			textbox1.HeaderText="维修单号";
			// The slip id is column 0. dg_DoubleClick reads it through dg[row,0] to find the
			// matching DataRow, so it must stay first.
			textbox1.MappingName="TruckRepairItemId";
			textbox1.Width=130;
			textbox1.NullText="";
			textbox1.Alignment=System.Windows.Forms.HorizontalAlignment.Left;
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
			// Date and time come from separate columns, each with its own display format.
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
			// With AllowNull false the check boxes show only checked or unchecked, never the null
			// state.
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

			// Add the textbox columns to the column styles collection.
			table1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[]{textbox1,textbox2,textbox3,textbox4,textbox5,textbox6,bool7,bool8,textbox9,textbox10});
			// Add the table style to the table styles collection.
			dg.TableStyles.Add(table1);
		}		
		//改变记录指示器
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Updates only in browse mode (query disabled, reset enabled), using recordCount
				// from the last query: current row 4 of 40 shows as 5 of 40.
				if(!this.tb.Buttons[0].Enabled&&this.tb.Buttons[1].Enabled)
					this.txtNavigation.Text =UpdateNavigator(dg.CurrentCell.RowNumber+1,recordCount,"张维修单");
			}
			catch(Exception excep)
			{
				MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//清除文本框
		private void ClearText()
		{
			this.txtTruckRepairItemId.Text="";
			this.cboTruckRepairName.Text="";
			this.cboTruckRepairItemIsRegular.SelectedIndex=0;
			this.cboTruckRepairItemIsOk.SelectedIndex=0;
			this.txtTruckId.Text="";
			// Both pickers reset to now and the date filter is ignored again, matching the state
			// after load.
			this.dtpStartDate1.Value=System.DateTime.Now;
			this.dtpStartDate2.Value=System.DateTime.Now;
			this.chkDateIgnore.Checked=true;
		}
		//选择车牌号码
		private void btnTruckSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The chooser opens only when at least one truck was loaded.
				if(this.trucks!=null&&this.trucks.Tables["Trucks"].Rows.Count!=0)
				{
					frmTruckChoose frm=new frmTruckChoose(trucks.Tables["Trucks"]);
					frm.ShowDialog();
					// The chooser returns its pick through the static Assist.TruckId. It is
					// cleared after being copied, so a later run of the chooser that sets nothing
					// is not read as the old pick.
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
		//是/否/全部 转为查询用的标志，"-1"表示不按该标志查询
		private string GetFlag(ComboBox cbo)
		{
			// Index 1 gives "True" and index 2 gives "False"; index 0, or no selection (-1), gives
			// "-1".
			if(cbo.SelectedIndex==1)
				return "True";
			if(cbo.SelectedIndex==2)
				return "False";
			return "-1";
		}
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0://查询
					//取得该条件下的所有维修单资料
					try
					{
						// The slip id, plate and shop are passed as the raw texts of their boxes,
						// so empty boxes send empty strings.
						this.Cursor=Cursors.WaitCursor;
						// A slip's date is a whole day and Between includes both ends, so the end
						// date is passed as picked. The dates are still passed when chkDateIgnore
						// is checked, so the flag alone decides whether they filter.
						this.truckRepairItems=this.truckRepairItem.GetTruckRepairItems(this.txtTruckRepairItemId.Text,this.txtTruckId.Text,cboTruckRepairName.Text,GetFlag(cboTruckRepairItemIsRegular),GetFlag(cboTruckRepairItemIsOk),dtpStartDate1.Value,dtpStartDate2.Value,chkDateIgnore.Checked,assist.CompanyId);
						this.Cursor=Cursors.Default;
					}
					catch(Exception excep)
					{
						this.Cursor=Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton(this.tb);
						this.tb.Buttons[0].Enabled=false;
						break;
					}
					if(this.truckRepairItems==null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton(this.tb);
						this.tb.Buttons[0].Enabled=false;
					}
					else
					{
						try
						{
							// recordCount is kept for the navigator, which dg_CurrentCellChanged
							// reads later.
							recordCount=truckRepairItems.Tables["TruckRepairItems"].Rows.Count;
							if(recordCount==0)//没有记录
							{
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								// An empty result keeps the form in query mode and clears the
								// criteria for a new search.
								ClearText();
								txtTruckRepairItemId.Focus();
							}
							else
							{
								this.dv=new DataView(truckRepairItems.Tables["TruckRepairItems"]);
								this.dg.DataSource=dv;
								// The grid is made read-only because this form only views slips.
								this.dg.ReadOnly=true;
								this.txtNavigation.Text=UpdateNavigator(1,recordCount,"张维修单");
								
								//按钮的激活状态
								EnableButton(tb);//激活按钮
								// EnableButton followed by disabling button 0 enters browse mode;
								// reset is the action that returns to query mode.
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
						// Clear empties the tables but keeps the DataSet and the view bound to it,
						// so the grid shows no rows.
						truckRepairItems.Clear();
						this.dg.Refresh();

						UnableButton(this.tb);
						// Back to query mode: UnableButton, then button 0 re-enabled so a new
						// search can run.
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
						// Page up steps 15 rows, clamped at 0: row 20 goes to 5 and row 9 goes to
						// 0.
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
						// With 40 records, row 3 first jumps to 14 (the end of the first page) and
						// then to 29. Row 30 has 39-30=9 rows left, which is at most 15, so it
						// goes to the last row, 39. With fewer than 15 records the first jump is
						// skipped and the cursor goes straight to the last row.
						if(dg.CurrentCell.RowNumber<this.pageCount&&this.CountUnDeletedRecord(this.truckRepairItems,"TruckRepairItems")>=this.pageCount)
							dg.CurrentCell=new DataGridCell(pageCount-1,dg.CurrentCell.ColumnNumber);
						if(this.CountUnDeletedRecord(this.truckRepairItems,"TruckRepairItems")-1-dg.CurrentCell.RowNumber<=pageCount)
							dg.CurrentCell=new DataGridCell(this.CountUnDeletedRecord(this.truckRepairItems,"TruckRepairItems")-1,dg.CurrentCell.ColumnNumber);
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
						dg.CurrentCell=new DataGridCell(this.CountUnDeletedRecord(this.truckRepairItems,"TruckRepairItems")-1,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6://打印
					// The directory is saved before the file checks and restored in finally, which
					// also runs when a break leaves the try early.
					string currentDirectory=Directory.GetCurrentDirectory();//保存搜索前的当前目录
					try
					{
						string path;
						// The report file is looked for under the working directory first, then
						// two levels up.
						if(File.Exists("CrystalReport\\crtTruckRepairItemQuery.rpt"))//exe file's position
							path="CrystalReport\\crtTruckRepairItemQuery.rpt";
						else if(File.Exists("..\\..\\CrystalReport\\crtTruckRepairItemQuery.rpt"))//solution's position
							path="..\\..\\CrystalReport\\crtTruckRepairItemQuery.rpt";
						else
						{
							path="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						// A null DataSet means no query has succeeded yet. The report receives the
						// whole DataSet and a title built from the company header.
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
				case 7://退出
					// Exit re-enables the parent menu disabled at load; this form has no unsaved
					// edits to check.
					ClientAssist.EnableMenu(this.MdiParent,assist);
					this.Close();
					break;
			}
		}

		/// <summary>
		/// Runs the same query and result handling as button 0, but only while button 0 is enabled,
		/// so it does nothing in browse mode. Any change to the query must be made in both places.
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			if(this.tb.Buttons[0].Enabled==true)
			{
				try
				{
					this.Cursor=Cursors.WaitCursor;
					this.truckRepairItems=this.truckRepairItem.GetTruckRepairItems(this.txtTruckRepairItemId.Text,this.txtTruckId.Text,cboTruckRepairName.Text,GetFlag(cboTruckRepairItemIsRegular),GetFlag(cboTruckRepairItemIsOk),dtpStartDate1.Value,dtpStartDate2.Value,chkDateIgnore.Checked,assist.CompanyId);
					this.Cursor=Cursors.Default;
				}
				catch(Exception excep)
				{
					this.Cursor=Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton(this.tb);
					this.tb.Buttons[0].Enabled=false;
					return;
				}
				if(this.truckRepairItems==null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton(this.tb);
					this.tb.Buttons[0].Enabled=false;
				}
				else
				{
					try
					{
						recordCount=truckRepairItems.Tables["TruckRepairItems"].Rows.Count;
						if(recordCount==0)//没有记录
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
							txtTruckRepairItemId.Focus();
						}
						else
						{
							this.dv=new DataView(truckRepairItems.Tables["TruckRepairItems"]);
							this.dg.DataSource=dv;
							this.dg.ReadOnly=true;
							this.txtNavigation.Text=UpdateNavigator(1,recordCount,"张维修单");
								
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
				// Opens details only in browse mode and only when the last query returned at least
				// one row.
				if(this.truckRepairItems!=null&&truckRepairItems.Tables["TruckRepairItems"].Rows.Count!=0&&!this.tb.Buttons[0].Enabled&&this.tb.Buttons[1].Enabled)
				{
					// Maps the grid row to a table row by matching the slip id in grid column 0,
					// since the view's order can differ from the table's. A result of -1 means no
					// row matched.
					int position=this.GetCurrentDataRowNumberExact(this.truckRepairItems,"TruckRepairItems","TruckRepairItemId",this.dg[this.dg.CurrentCell.RowNumber,0].ToString());
					if(position!=-1)
					{
						// The dialog receives the matching row, the whole result DataSet and
						// assist.
						frmTruckRepairItemDetail frmQuery=new frmTruckRepairItemDetail(this.truckRepairItems.Tables["TruckRepairItems"].Rows[position],this.truckRepairItems,assist);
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
