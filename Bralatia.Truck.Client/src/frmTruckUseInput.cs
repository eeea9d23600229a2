/*
 * Maintains truck-use records for the current company in a grid. Load fetches truck, driver,
 * department and use-type lists that serve only the lookup buttons of the query box, and those
 * buttons fill the query fields through static Assist values. The query toolbar button fetches
 * matching records into truckUses, wraps its TruckUses table in dv and binds it. The other toolbar
 * buttons then move, add, delete, save, undo, print or exit through tb_ButtonClick. The buttons
 * under the grid open choosers on lookup tables inside truckUses and act on the current record, so
 * a query must run first.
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
	/// frmTruckUseInput 的摘要说明。
	/// </summary>
	public class frmTruckUseInput : Bralatia.Truck.Client.frmSuperChild5Child3
	{
		private TruckUses truckUse=new TruckUses();
		private Bralatia.Truck.Business.Trucks truck = new Bralatia.Truck.Business.Trucks();
		private Drivers driver = new Drivers();
		private Departments department = new Departments();
		private TruckUseTypes truckUseType = new TruckUseTypes();
		/// <summary>
		/// Null until the first query. Besides TruckUses it must hold Trucks, Drivers, Departments,
		/// TruckUseTypes and Areas tables, which the buttons under the grid read.
		/// </summary>
		private DataSet truckUses = null;
		/// <summary>
		/// Filled once in Load and used only by the query-box lookups and the id-to-name fill-ins.
		/// </summary>
		private DataSet trucks = null;
		private DataSet drivers = null;
		private DataSet departments = null;
		private DataSet truckUseTypes = null;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.TextBox txtTruckId;
		private System.Windows.Forms.Label lblTruckId;
		private System.Windows.Forms.Button btnTruckSearch;
		private System.Windows.Forms.TextBox txtTruckUseId;
		private System.Windows.Forms.Label lblTruckUseId;		
		private System.Windows.Forms.TextBox txtDepartmentName;
		private System.Windows.Forms.Button btnDepartmentSearch;
		private System.Windows.Forms.TextBox txtDriverName;
		private System.Windows.Forms.Button btnDriverSearch;
		private System.Windows.Forms.TextBox txtDriverId;
		private System.Windows.Forms.Label lblDriverId;
		private System.Windows.Forms.TextBox txtTruckUseTypeName;
		private System.Windows.Forms.Label lblTruckUseTypeName;
		private System.Windows.Forms.Button btnTruckUseTypeSearch;		
		private System.Windows.Forms.TextBox txtDepartmentId;
		private System.Windows.Forms.Label lblDepartmentId;
		private Button btnTruckSearch1;
		private Button btnDriverSearch1;
		private Button btnDepartmentSearch1;
		private Button btnTruckUseTypeSearch1;
		private Button btnAreaSearch1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// assist supplies CompanyId, EmployeeId and the report header for later calls, and parent
		/// becomes the MDI container whose menu is passed to ClientAssist on Load and on exit.
		/// </summary>
		public frmTruckUseInput(frmMain parent,Assist iAssist) : base()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckUseInput));
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.txtTruckId = new System.Windows.Forms.TextBox();
			this.lblTruckId = new System.Windows.Forms.Label();
			this.btnTruckSearch = new System.Windows.Forms.Button();
			this.txtTruckUseId = new System.Windows.Forms.TextBox();
			this.lblTruckUseId = new System.Windows.Forms.Label();
			this.txtDepartmentName = new System.Windows.Forms.TextBox();
			this.btnDepartmentSearch = new System.Windows.Forms.Button();
			this.txtDriverName = new System.Windows.Forms.TextBox();
			this.btnDriverSearch = new System.Windows.Forms.Button();
			this.txtDriverId = new System.Windows.Forms.TextBox();
			this.lblDriverId = new System.Windows.Forms.Label();
			this.txtTruckUseTypeName = new System.Windows.Forms.TextBox();
			this.lblTruckUseTypeName = new System.Windows.Forms.Label();
			this.btnTruckUseTypeSearch = new System.Windows.Forms.Button();
			this.txtDepartmentId = new System.Windows.Forms.TextBox();
			this.lblDepartmentId = new System.Windows.Forms.Label();
			this.btnTruckSearch1 = new System.Windows.Forms.Button();
			this.btnDriverSearch1 = new System.Windows.Forms.Button();
			this.btnDepartmentSearch1 = new System.Windows.Forms.Button();
			this.btnTruckUseTypeSearch1 = new System.Windows.Forms.Button();
			this.btnAreaSearch1 = new System.Windows.Forms.Button();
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
			this.dg.CaptionText = "                                                        车辆出车单列表";
			this.dg.Location = new System.Drawing.Point(8, 136);
			this.dg.Name = "dg";
			this.dg.Size = new System.Drawing.Size(776, 336);
			this.dg.CurrentCellChanged += new System.EventHandler(this.dg_CurrentCellChanged);
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.btnTruckUseTypeSearch);
			this.gbQuery.Controls.Add(this.btnDepartmentSearch);
			this.gbQuery.Controls.Add(this.btnDriverSearch);
			this.gbQuery.Controls.Add(this.btnTruckSearch);
			this.gbQuery.Controls.Add(this.txtTruckUseTypeName);
			this.gbQuery.Controls.Add(this.lblTruckUseTypeName);
			this.gbQuery.Controls.Add(this.txtDriverName);
			this.gbQuery.Controls.Add(this.txtDriverId);
			this.gbQuery.Controls.Add(this.lblDriverId);
			this.gbQuery.Controls.Add(this.txtDepartmentName);
			this.gbQuery.Controls.Add(this.txtDepartmentId);
			this.gbQuery.Controls.Add(this.lblDepartmentId);
			this.gbQuery.Controls.Add(this.txtTruckUseId);
			this.gbQuery.Controls.Add(this.lblTruckUseId);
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
			this.dtpStartDate2.Location = new System.Drawing.Point(568, 16);
			this.dtpStartDate2.Name = "dtpStartDate2";
			this.dtpStartDate2.Size = new System.Drawing.Size(120, 21);
			this.dtpStartDate2.TabIndex = 205;
			this.tt.SetToolTip(this.dtpStartDate2, "请选择出票日期");
			// 
			// dtpStartDate1
			// 
			this.dtpStartDate1.Location = new System.Drawing.Point(432, 16);
			this.dtpStartDate1.Name = "dtpStartDate1";
			this.dtpStartDate1.Size = new System.Drawing.Size(120, 21);
			this.dtpStartDate1.TabIndex = 204;
			this.tt.SetToolTip(this.dtpStartDate1, "请选择出票日期");
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(552, 19);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.TabIndex = 203;
			this.lblEndDate.Text = "至";
			// 
			// chkDateIgnore
			// 
			this.chkDateIgnore.Checked = true;
			this.chkDateIgnore.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDateIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDateIgnore.Location = new System.Drawing.Point(696, 16);
			this.chkDateIgnore.Name = "chkDateIgnore";
			this.chkDateIgnore.Size = new System.Drawing.Size(72, 24);
			this.chkDateIgnore.TabIndex = 206;
			this.chkDateIgnore.Text = "日期忽略";
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(376, 19);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.TabIndex = 202;
			this.lblStartDate.Text = "出车日期";
			// 
			// txtTruckId
			// 
			this.txtTruckId.BackColor = System.Drawing.SystemColors.Window;
			this.txtTruckId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckId.Location = new System.Drawing.Point(248, 16);
			this.txtTruckId.MaxLength = 16;
			this.txtTruckId.Name = "txtTruckId";
			this.txtTruckId.Size = new System.Drawing.Size(104, 21);
			this.txtTruckId.TabIndex = 200;
			this.txtTruckId.Text = "";
			// 
			// lblTruckId
			// 
			this.lblTruckId.Location = new System.Drawing.Point(192, 19);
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
			this.btnTruckSearch.Location = new System.Drawing.Point(344, 16);
			this.btnTruckSearch.Name = "btnTruckSearch";
			this.btnTruckSearch.Size = new System.Drawing.Size(24, 21);
			this.btnTruckSearch.TabIndex = 198;
			this.tt.SetToolTip(this.btnTruckSearch, "选择车牌号码");
			this.btnTruckSearch.Click += new System.EventHandler(this.btnTruckSearch_Click);
			// 
			// txtTruckUseId
			// 
			this.txtTruckUseId.BackColor = System.Drawing.SystemColors.Window;
			this.txtTruckUseId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckUseId.Location = new System.Drawing.Point(64, 16);
			this.txtTruckUseId.MaxLength = 20;
			this.txtTruckUseId.Name = "txtTruckUseId";
			this.txtTruckUseId.Size = new System.Drawing.Size(128, 21);
			this.txtTruckUseId.TabIndex = 211;
			this.txtTruckUseId.Text = "";
			// 
			// lblTruckUseId
			// 
			this.lblTruckUseId.Location = new System.Drawing.Point(8, 19);
			this.lblTruckUseId.Name = "lblTruckUseId";
			this.lblTruckUseId.Size = new System.Drawing.Size(72, 16);
			this.lblTruckUseId.TabIndex = 210;
			this.lblTruckUseId.Text = "出车单号";
			// 
			// txtDepartmentName
			// 
			this.txtDepartmentName.BackColor = System.Drawing.Color.FromArgb(225, 243, 255);
			this.txtDepartmentName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDepartmentName.Location = new System.Drawing.Point(440, 48);
			this.txtDepartmentName.MaxLength = 50;
			this.txtDepartmentName.Name = "txtDepartmentName";
			this.txtDepartmentName.ReadOnly = true;
			this.txtDepartmentName.Size = new System.Drawing.Size(104, 21);
			this.txtDepartmentName.TabIndex = 215;
			this.txtDepartmentName.Text = "";
			// 
			// btnDepartmentSearch
			// 
			this.btnDepartmentSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDepartmentSearch.ImageIndex = 12;
			this.btnDepartmentSearch.ImageList = this.il;
			this.btnDepartmentSearch.Location = new System.Drawing.Point(536, 48);
			this.btnDepartmentSearch.Name = "btnDepartmentSearch";
			this.btnDepartmentSearch.Size = new System.Drawing.Size(24, 21);
			this.btnDepartmentSearch.TabIndex = 214;
			this.tt.SetToolTip(this.btnDepartmentSearch, "选择部门");
			this.btnDepartmentSearch.Click += new System.EventHandler(this.btnDepartmentSearch_Click);
			// 
			// txtDriverName
			// 
			this.txtDriverName.BackColor = System.Drawing.Color.FromArgb(225, 243, 255);
			this.txtDriverName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverName.Location = new System.Drawing.Point(160, 48);
			this.txtDriverName.MaxLength = 50;
			this.txtDriverName.Name = "txtDriverName";
			this.txtDriverName.ReadOnly = true;
			this.txtDriverName.Size = new System.Drawing.Size(104, 21);
			this.txtDriverName.TabIndex = 219;
			this.txtDriverName.Text = "";
			// 
			// btnDriverSearch
			// 
			this.btnDriverSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDriverSearch.ImageIndex = 12;
			this.btnDriverSearch.ImageList = this.il;
			this.btnDriverSearch.Location = new System.Drawing.Point(256, 48);
			this.btnDriverSearch.Name = "btnDriverSearch";
			this.btnDriverSearch.Size = new System.Drawing.Size(24, 21);
			this.btnDriverSearch.TabIndex = 218;
			this.tt.SetToolTip(this.btnDriverSearch, "选择司机");
			this.btnDriverSearch.Click += new System.EventHandler(this.btnDriverSearch_Click);
			// 
			// txtDriverId
			// 
			this.txtDriverId.BackColor = System.Drawing.SystemColors.Window;
			this.txtDriverId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverId.Location = new System.Drawing.Point(64, 48);
			this.txtDriverId.MaxLength = 16;
			this.txtDriverId.Name = "txtDriverId";
			this.txtDriverId.Size = new System.Drawing.Size(104, 21);
			this.txtDriverId.TabIndex = 217;
			this.txtDriverId.Text = "";
			this.tt.SetToolTip(this.txtDriverId, "输入司机编号");
			this.txtDriverId.TextChanged += new System.EventHandler(this.txtDriverId_TextChanged);
			// 
			// lblDriverId
			// 
			this.lblDriverId.Location = new System.Drawing.Point(8, 51);
			this.lblDriverId.Name = "lblDriverId";
			this.lblDriverId.Size = new System.Drawing.Size(72, 16);
			this.lblDriverId.TabIndex = 216;
			this.lblDriverId.Text = "司机编号";
			// 
			// txtTruckUseTypeName
			// 
			this.txtTruckUseTypeName.BackColor = System.Drawing.SystemColors.Window;
			this.txtTruckUseTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckUseTypeName.Location = new System.Drawing.Point(624, 48);
			this.txtTruckUseTypeName.MaxLength = 50;
			this.txtTruckUseTypeName.Name = "txtTruckUseTypeName";
			this.txtTruckUseTypeName.Size = new System.Drawing.Size(104, 21);
			this.txtTruckUseTypeName.TabIndex = 222;
			this.txtTruckUseTypeName.Text = "";
			// 
			// lblTruckUseTypeName
			// 
			this.lblTruckUseTypeName.Location = new System.Drawing.Point(568, 51);
			this.lblTruckUseTypeName.Name = "lblTruckUseTypeName";
			this.lblTruckUseTypeName.Size = new System.Drawing.Size(72, 16);
			this.lblTruckUseTypeName.TabIndex = 221;
			this.lblTruckUseTypeName.Text = "出车事由";
			// 
			// btnTruckUseTypeSearch
			// 
			this.btnTruckUseTypeSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckUseTypeSearch.ImageIndex = 12;
			this.btnTruckUseTypeSearch.ImageList = this.il;
			this.btnTruckUseTypeSearch.Location = new System.Drawing.Point(720, 48);
			this.btnTruckUseTypeSearch.Name = "btnTruckUseTypeSearch";
			this.btnTruckUseTypeSearch.Size = new System.Drawing.Size(24, 21);
			this.btnTruckUseTypeSearch.TabIndex = 220;
			this.tt.SetToolTip(this.btnTruckUseTypeSearch, "选择出车事由");
			this.btnTruckUseTypeSearch.Click += new System.EventHandler(this.btnTruckUseTypeSearch_Click);
			// 
			// txtDepartmentId
			// 
			this.txtDepartmentId.BackColor = System.Drawing.SystemColors.Window;
			this.txtDepartmentId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDepartmentId.Location = new System.Drawing.Point(344, 48);
			this.txtDepartmentId.MaxLength = 51;
			this.txtDepartmentId.Name = "txtDepartmentId";
			this.txtDepartmentId.Size = new System.Drawing.Size(104, 21);
			this.txtDepartmentId.TabIndex = 213;
			this.txtDepartmentId.Text = "";
			this.tt.SetToolTip(this.txtDepartmentId, "输入部门编号");
			this.txtDepartmentId.TextChanged += new System.EventHandler(this.txtDepartmentId_TextChanged);
			// 
			// lblDepartmentId
			// 
			this.lblDepartmentId.BackColor = System.Drawing.Color.FromArgb(225, 243, 255);
			this.lblDepartmentId.Location = new System.Drawing.Point(288, 51);
			this.lblDepartmentId.Name = "lblDepartmentId";
			this.lblDepartmentId.Size = new System.Drawing.Size(72, 16);
			this.lblDepartmentId.TabIndex = 212;
			this.lblDepartmentId.Text = "部门编号";
			// 
			// btnTruckSearch1
			// 
			this.btnTruckSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckSearch1.Location = new System.Drawing.Point(8, 479);
			this.btnTruckSearch1.Name = "btnTruckSearch1";
			this.btnTruckSearch1.Size = new System.Drawing.Size(96, 23);
			this.btnTruckSearch1.TabIndex = 212;
			this.btnTruckSearch1.Text = "选择车牌号码";
			this.tt.SetToolTip(this.btnTruckSearch1, "为当前出车单选择车牌号码");
			this.btnTruckSearch1.Click += new System.EventHandler(this.btnTruckSearch1_Click);
			// 
			// btnDriverSearch1
			// 
			this.btnDriverSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDriverSearch1.Location = new System.Drawing.Point(112, 479);
			this.btnDriverSearch1.Name = "btnDriverSearch1";
			this.btnDriverSearch1.Size = new System.Drawing.Size(96, 23);
			this.btnDriverSearch1.TabIndex = 213;
			this.btnDriverSearch1.Text = "选择司机";
			this.tt.SetToolTip(this.btnDriverSearch1, "为当前出车单选择司机");
			this.btnDriverSearch1.Click += new System.EventHandler(this.btnDriverSearch1_Click);
			// 
			// btnDepartmentSearch1
			// 
			this.btnDepartmentSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDepartmentSearch1.Location = new System.Drawing.Point(216, 479);
			this.btnDepartmentSearch1.Name = "btnDepartmentSearch1";
			this.btnDepartmentSearch1.Size = new System.Drawing.Size(96, 23);
			this.btnDepartmentSearch1.TabIndex = 214;
			this.btnDepartmentSearch1.Text = "选择部门";
			this.tt.SetToolTip(this.btnDepartmentSearch1, "为当前出车单选择用车部门");
			this.btnDepartmentSearch1.Click += new System.EventHandler(this.btnDepartmentSearch1_Click);
			// 
			// btnTruckUseTypeSearch1
			// 
			this.btnTruckUseTypeSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckUseTypeSearch1.Location = new System.Drawing.Point(320, 479);
			this.btnTruckUseTypeSearch1.Name = "btnTruckUseTypeSearch1";
			this.btnTruckUseTypeSearch1.Size = new System.Drawing.Size(96, 23);
			this.btnTruckUseTypeSearch1.TabIndex = 215;
			this.btnTruckUseTypeSearch1.Text = "选择出车事由";
			this.tt.SetToolTip(this.btnTruckUseTypeSearch1, "为当前出车单选择出车事由");
			this.btnTruckUseTypeSearch1.Click += new System.EventHandler(this.btnTruckUseTypeSearch1_Click);
			// 
			// btnAreaSearch1
			// 
			this.btnAreaSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAreaSearch1.Location = new System.Drawing.Point(424, 479);
			this.btnAreaSearch1.Name = "btnAreaSearch1";
			this.btnAreaSearch1.Size = new System.Drawing.Size(96, 23);
			this.btnAreaSearch1.TabIndex = 216;
			this.btnAreaSearch1.Text = "选择目的地点";
			this.tt.SetToolTip(this.btnAreaSearch1, "为当前出车单选择目的地点");
			this.btnAreaSearch1.Click += new System.EventHandler(this.btnAreaSearch1_Click);
			// 
			// frmTruckUseInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(790, 510);
			this.Controls.Add(this.btnTruckSearch1);
			this.Controls.Add(this.btnDriverSearch1);
			this.Controls.Add(this.btnDepartmentSearch1);
			this.Controls.Add(this.btnTruckUseTypeSearch1);
			this.Controls.Add(this.btnAreaSearch1);
			this.Name = "frmTruckUseInput";
			this.Text = "车辆出车单录入";
			this.Load += new System.EventHandler(this.frmTruckUseInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmTruckUseInput_Load(object sender, System.EventArgs e)
		{
			// UnableMenu here is paired with EnableMenu in the exit case, which runs before the
			// form closes.
			ClientAssist.UnableMenu(this.MdiParent,assist);
			// Rows moved by the page-up and page-down buttons.
			this.pageCount=15;
			UnableButtonSearch(this.tb);
			try
			{
				this.Cursor=Cursors.WaitCursor;
				// All four lookups share one try, so a failure in any of them skips the rest and
				// leaves the later ones null.
				trucks = truck.GetShortTrucks(assist.CompanyId);	
				drivers = driver.GetShortDrivers(assist.CompanyId);	
				departments = department.GetShortDepartments(assist.CompanyId);	
				truckUseTypes = truckUseType.GetShortTruckUseTypes(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception excep)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// Turning off button 0 blocks querying, and isError makes the exit button close
				// without asking to save.
				this.tb.Buttons[0].Enabled=false;
				this.isError=true;
				return;
			}
			// A null dataset from the business layer is treated as a database error; the grid
			// styles are only created when all four lists arrived.
			if(trucks == null || drivers == null || departments == null || truckUseTypes == null)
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
			DataGridTableStyle ts = new DataGridTableStyle();

			// Must equal the name of the table dv is built on, or the grid ignores these column
			// styles.
			ts.MappingName = "TruckUses";
			ts.HeaderBackColor = Color.FromArgb(225,243,255);

			DataGridTextBoxColumn cs = new DataGridTextBoxColumn();
			cs.HeaderText = "出车单号";
			cs.MappingName = "TruckUseId";
			cs.Width = 130;								
			cs.NullText = "";
			cs.Alignment = HorizontalAlignment.Left;
			// Only the id is locked, since GetCurrentTruckUse finds the data row by the id shown
			// in column 0; editing it would break that lookup.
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
			// Date and time are separate columns, and each shows only its own part of the stored
			// value.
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
				// The navigator is updated only while the query button is off and button 1 is on,
				// the state reached after QueryTruckUses succeeds; the error paths also turn the
				// query button off.
				if(!this.tb.Buttons[0].Enabled&&this.tb.Buttons[1].Enabled)
					this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckUses,"TruckUses"),"张出车单");
			}
			catch(Exception excep)
			{
				MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Used by the requery button to return the query box to its starting values.
		/// </summary>
		private void ClearText()
		{
			txtTruckUseId.Text = "";

			txtTruckId.Text = "";

			txtDriverId.Text = "";
			txtDriverName.Text = "";

			txtDepartmentId.Text = "";
			txtDepartmentName.Text = "";

			txtTruckUseTypeName.Text = "";

			// Resetting puts both dates on today and turns date ignoring back on, which matches
			// the designer defaults.
			dtpStartDate1.Value = DateTime.Now;
			dtpStartDate2.Value = DateTime.Now;		

			chkDateIgnore.Checked = true;
		}

		private void btnTruckSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With no truck list loaded the click does nothing, unlike the driver and
				// department lookups, which warn.
				if(trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					frmTruckChoose ftt = new frmTruckChoose(trucks.Tables["Trucks"]);
					ftt.ShowDialog();
					// The chooser dialog hands back its pick through the static Assist.TruckId.
					// Clearing it after use keeps the next dialog from seeing the old value. The
					// other lookup buttons follow the same pattern.
					if(Assist.TruckId != "")
					{
						txtTruckId.Text = Assist.TruckId;
						Assist.TruckId = "";
					}
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
			
		private void btnTruckUseTypeSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(truckUseTypes != null && truckUseTypes.Tables["TruckUseTypes"].Rows.Count != 0)
				{
					frmTruckUseTypeChoose fitc = new frmTruckUseTypeChoose(truckUseTypes.Tables["TruckUseTypes"]);
					fitc.ShowDialog();
					if(Assist.TruckUseTypeName != "")
					{
						txtTruckUseTypeName.Text = Assist.TruckUseTypeName;
						Assist.TruckUseTypeName = "";
					}
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnDepartmentSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(departments != null && departments.Tables["Departments"].Rows.Count != 0)
				{
					frmDepartmentChoose fdc = new frmDepartmentChoose(departments.Tables["Departments"]);
					fdc.ShowDialog();
					// An empty static value means the dialog closed without a pick, and the query
					// field is left as it was.
					if(Assist.DepartmentId != "")
					{
						// Setting the id fires txtDepartmentId_TextChanged, which fills in the
						// department name, so the name from the dialog is not copied here.
						txtDepartmentId.Text = Assist.DepartmentId;

						Assist.DepartmentId = "";
						Assist.DepartmentName = "";
					}
				}
				else
					MessageBox.Show("无数据可查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void txtDepartmentId_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Lookup is exact: with an id D01 in the table, typing D0 blanks the name and the
				// next keystroke 1 fills it in.
				if(departments != null && departments.Tables["Departments"].Rows.Count != 0)
				{
					// The name box follows the typed id on each keystroke. It is cleared when no
					// exact match is found.
					int rowNum = GetCurrentDataRowNumberExact(departments,"Departments" ,"DepartmentId" ,txtDepartmentId.Text);
					if(rowNum != -1)
						txtDepartmentName.Text = departments.Tables["Departments"].Rows[rowNum]["DepartmentName"].ToString();
					else
						txtDepartmentName.Text = "";
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnDriverSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(drivers != null && drivers.Tables["Drivers"].Rows.Count != 0)
				{
					frmDriverChoose fdc = new frmDriverChoose(drivers.Tables["Drivers"]);
					fdc.ShowDialog();
					if(Assist.DriverId != "")
					{
						// Setting the id fires txtDriverId_TextChanged, which fills in the driver
						// name from the driver table.
						txtDriverId.Text = Assist.DriverId;

						Assist.DriverId = "";
						Assist.DriverName = "";
					}
				}
				else
					MessageBox.Show("无数据可查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void txtDriverId_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(drivers != null && drivers.Tables["Drivers"].Rows.Count != 0)
				{	
					int rowNum = GetCurrentDataRowNumberExact(drivers,"Drivers" ,"DriverId" ,txtDriverId.Text);
					if(rowNum != -1)
					{
						txtDriverName.Text = drivers.Tables["Drivers"].Rows[rowNum]["DriverName"].ToString();
					}			
					else
					{
						txtDriverName.Text = "";
					}
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//表格当前行对应的出车单，没有则返回null
		private DataRow GetCurrentTruckUse()
		{
			// Grid rows and table rows can't be matched by index, because the table keeps deleted
			// rows that the view hides. With table rows A, deleted B and C, grid row 1 is C while
			// table row 1 is B, so the row is found by the TruckUseId in grid column 0.
			if(this.truckUses==null||CountUnDeletedRecord(truckUses,"TruckUses")==0)
				return null;
			int position=this.GetCurrentDataRowNumberExact(this.truckUses,"TruckUses","TruckUseId",this.dg[this.dg.CurrentCell.RowNumber,0].ToString());
			if(position==-1)
				return null;
			return this.truckUses.Tables["TruckUses"].Rows[position];
		}

		//选择车牌号码，填入当前出车单
		private void btnTruckSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Each action that reads or changes rows calls MoveCurrencyCell first, before the
				// current row is looked up.
				this.MoveCurrencyCell(this.BindingContext,dg,truckUses,"TruckUses");
				DataRow row=GetCurrentTruckUse();
				// A null row short-circuits the test, so truckUses is not dereferenced before a
				// query has filled it.
				if(row!=null&&truckUses.Tables["Trucks"].Rows.Count!=0)
				{
					// The chooser gets the record row itself; this form only clears the static
					// value afterwards and repaints, so any change to the row comes from the
					// chooser.
					frmTruckChoose frm=new frmTruckChoose(truckUses.Tables["Trucks"],row);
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
		//选择司机，填入当前出车单
		private void btnDriverSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.MoveCurrencyCell(this.BindingContext,dg,truckUses,"TruckUses");
				DataRow row=GetCurrentTruckUse();
				if(row!=null&&truckUses.Tables["Drivers"].Rows.Count!=0)
				{
					frmDriverChoose frm=new frmDriverChoose(truckUses.Tables["Drivers"],row);
					frm.ShowDialog();
					// Both static driver values are cleared after the chooser closes, so the
					// query-box lookup later sees no stale pick.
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
		private void btnDepartmentSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.MoveCurrencyCell(this.BindingContext,dg,truckUses,"TruckUses");
				DataRow row=GetCurrentTruckUse();
				if(row!=null&&truckUses.Tables["Departments"].Rows.Count!=0)
				{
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
		private void btnTruckUseTypeSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.MoveCurrencyCell(this.BindingContext,dg,truckUses,"TruckUses");
				DataRow row=GetCurrentTruckUse();
				if(row!=null&&truckUses.Tables["TruckUseTypes"].Rows.Count!=0)
				{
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
		private void btnAreaSearch1_Click(object sender, System.EventArgs e)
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
					// The destination is only overwritten when a place was picked; closing the
					// chooser without a pick leaves it unchanged.
					if(Assist.AreaName!="")
						row["TruckUseDestination"]=Assist.AreaName;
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

		//表格只在有出车单时绑定：Mono 的表格绑定过空表以后不能再改变当前行
		private void BindGrid()
		{
			//没有单据时停用表格，并把焦点移开：Mono 的表格去掉数据源后，进入、离开表格都会出错
			this.dg.Enabled=CountUnDeletedRecord(truckUses,"TruckUses")!=0;
			// Focus moves away only when the grid holds it, before the grid loses its data source.
			if(!this.dg.Enabled&&this.dg.ContainsFocus)
				this.txtNavigation.Focus();
			// The source is always dropped first; dv is reattached only when at least one
			// undeleted row exists.
			this.dg.DataSource=null;
			if(this.dg.Enabled)
				this.dg.DataSource=dv;
		}

		//检查每张出车单都有车牌号码
		private bool CheckTruckUses()
		{
			foreach(DataRow row in this.truckUses.Tables["TruckUses"].Rows)
			{
				// Deleted rows are skipped because reading a field of a deleted DataRow throws;
				// the first empty truck number stops the check with one warning.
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
			// UpdateTrace is called only after validation passes and before the changes are taken.
			this.UpdateTrace(truckUses,"TruckUses",assist.EmployeeId);
			try
			{
				this.Cursor=Cursors.WaitCursor;
				// Only added, modified and deleted rows are sent, via GetChanges.
				string result=this.truckUse.UpdateTruckUses(truckUses.GetChanges());
				this.Cursor=Cursors.Default;
				// Success is judged from the returned text: any message without 失败 counts as
				// saved.
				if(result.IndexOf("失败")==-1)
				{
					// AcceptChanges marks the rows unchanged and removes deleted ones, so the same
					// edits are not sent again.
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
			// False covers a failed check, a failure message and an exception; the exit button
			// keeps the form open on false.
			return false;
		}

		//取得该条件下的所有出车单资料，可以修改
		private void QueryTruckUses()
		{
			try
			{
				this.Cursor=Cursors.WaitCursor;
				// 单据日期只到天，Between 含结束日期当天的出车单
				this.truckUses=truckUse.GetTruckUses(txtTruckUseId.Text,txtTruckId.Text,txtDepartmentId.Text,txtDriverId.Text,txtTruckUseTypeName.Text,dtpStartDate1.Value,dtpStartDate2.Value,chkDateIgnore.Checked,assist.CompanyId,"TruckUses");
				this.Cursor=Cursors.Default;
			}
			catch(Exception excep)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// On failure the search buttons and the query button are both turned off and
				// isError is set, so exit skips the save prompt.
				UnableButtonSearch(this.tb);
				this.tb.Buttons[0].Enabled=false;
				this.isError=true;
				return;
			}
			if(this.truckUses==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButtonSearch(this.tb);
				this.tb.Buttons[0].Enabled=false;
				this.isError=true;
				return;
			}
			// A new view is built per query; BindGrid then binds it only when it has rows.
			this.dv=new DataView(truckUses.Tables["TruckUses"]);
			// 新行只能由新增按钮产生
			this.dv.AllowNew=false;
			BindGrid();
			// 查询按钮反激活，重查后才能再查询
			EnableButtonSearch(this.tb);
			this.tb.Buttons[0].Enabled=false;
			// Right after loading no row is deleted, so the raw row count equals the undeleted
			// count the navigator uses elsewhere.
			recordCount=truckUses.Tables["TruckUses"].Rows.Count;
			if(recordCount==0)
			{
				// 查无资料时只能新增
				this.txtNavigation.Text=UpdateNavigator(0,0,"张出车单");
				ZeroButton(this.tb);
			}
			else
				this.txtNavigation.Text=UpdateNavigator(1,recordCount,"张出车单");
		}

		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Cases follow the toolbar button order, so reordering tb's buttons changes which
			// action runs.
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0://查询
					QueryTruckUses();
					break;
				case 1://重查
					this.MoveCurrencyCell(this.BindingContext,dg,truckUses,"TruckUses");
					try
					{
						// Requery refuses while edits are pending, so unsaved work is not thrown
						// away.
						if(this.CheckChanged(this.BindingContext,truckUses,"TruckUses"))
						{
							MessageBox.Show("记录已修改, 请先保存！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							break;
						}
						ClearText();
						this.txtNavigation.Text="";
						// Clear empties every table in the dataset, including the lookup tables
						// the buttons under the grid use, until the next query refills them.
						truckUses.Clear();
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
				case 4://下翻一页记录
					try
					{
						// With the cursor still on the first page and at least a full page of
						// rows, it jumps to the last row of that page before the next step moves
						// it on. With pageCount 15 and 40 rows, row 3 goes to 14 and then to 29.
						if(dg.CurrentCell.RowNumber<this.pageCount&&this.CountUnDeletedRecord(this.truckUses,"TruckUses")>=this.pageCount)
							dg.CurrentCell=new DataGridCell(pageCount-1,dg.CurrentCell.ColumnNumber);
						// When no more than a page of rows remains below the cursor, it clamps to
						// the last row instead of running past the end; rows left = count - 1 -
						// current row.
						if(this.CountUnDeletedRecord(this.truckUses,"TruckUses")-1-dg.CurrentCell.RowNumber<=pageCount)
							dg.CurrentCell=new DataGridCell(this.CountUnDeletedRecord(this.truckUses,"TruckUses")-1,dg.CurrentCell.ColumnNumber);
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
						// The last visible row is the undeleted count minus one, since the view
						// hides deleted rows.
						dg.CurrentCell=new DataGridCell(this.CountUnDeletedRecord(this.truckUses,"TruckUses")-1,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6://新增
					this.MoveCurrencyCell(this.BindingContext,dg,truckUses,"TruckUses");
					try
					{
						DataRow drNew=truckUses.Tables["TruckUses"].NewRow();
						// The new id joins the company id and the value of
						// assist.GetPrimaryKeyByDate().
						drNew["TruckUseId"]=assist.CompanyId+assist.GetPrimaryKeyByDate();
						drNew["CompanyId"]=assist.CompanyId;
						// Every column gets a non-null default; TruckId starts empty, so
						// CheckTruckUses blocks saving until a truck is chosen.
						drNew["TruckId"]="";
						drNew["DriverId"]="";
						drNew["DepartmentId"]="";
						drNew["TruckUseTypeName"]="";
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
						EnableButton(this.tb);
						// The grid is rebound because it may have been disabled and unbound while
						// the table had no rows.
						BindGrid();
						// dv has no sort set here, so the added row appears last; the cursor goes
						// to its column 1, the truck number, because column 0 is read-only.
						this.dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(truckUses,"TruckUses")-1,1);
						this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckUses,"TruckUses"),"张出车单");
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 7://删除
					this.MoveCurrencyCell(this.BindingContext,dg,truckUses,"TruckUses");
					try
					{
						DataRow row=GetCurrentTruckUse();
						if(row!=null)
						{
							// Delete drops a row that was added and never saved, and marks any
							// other row Deleted so the view hides it until save or cancel.
							row.Delete();
							// Rebinding after the delete drops the grid's source when the last
							// visible row goes.
							BindGrid();
							this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckUses,"TruckUses"),"张出车单");
						}
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8://保存
					this.MoveCurrencyCell(this.BindingContext,dg,truckUses,"TruckUses");
					// Saving runs only when CheckChanged reports edits, so an unchanged grid sends
					// nothing.
					if(this.CheckChanged(this.BindingContext,truckUses,"TruckUses"))
						SaveTruckUses();
					break;
				case 9://取消
					this.MoveCurrencyCell(this.BindingContext,dg,truckUses,"TruckUses");
					try
					{
						if(this.CheckChanged(this.BindingContext,truckUses,"TruckUses"))
						{
							// 新增的出车单去掉，删除和修改的恢复
							truckUses.RejectChanges();
							BindGrid();
							// After undo the navigator points at the first record, or shows 0 of 0
							// when none remain.
							this.txtNavigation.Text=UpdateNavigator(CountUnDeletedRecord(truckUses,"TruckUses")==0?0:1,CountUnDeletedRecord(truckUses,"TruckUses"),"张出车单");
						}
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 10://打印
					this.MoveCurrencyCell(this.BindingContext,dg,truckUses,"TruckUses");
					string currentDirectory=Directory.GetCurrentDirectory();//保存搜索前的当前目录
					try
					{
						string path;
						// Relative paths are resolved against the current directory, checked first
						// beside the program and then two levels up.
						if(File.Exists("CrystalReport\\crtTruckUseInput.rpt"))//exe file's position
							path="CrystalReport\\crtTruckUseInput.rpt";
						else if(File.Exists("..\\..\\CrystalReport\\crtTruckUseInput.rpt"))//solution's position
							path="..\\..\\CrystalReport\\crtTruckUseInput.rpt";
						else
						{
							path="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// A break inside the try still runs the finally block, so the
							// directory is restored on every path.
							break;
						}
						if(this.truckUses==null)
						{
							// This check comes after the file check, so a missing report file is
							// reported even before any query.
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						// The whole dataset goes to the report viewer, with the company report
						// header prefixed to the title.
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
				case 11://退出
					// After a load or query error, or before any query, the form closes without a
					// save prompt.
					if(!this.isError&&this.truckUses!=null)
					{
						this.MoveCurrencyCell(this.BindingContext,dg,truckUses,"TruckUses");
						if(this.CheckChanged(this.BindingContext,truckUses,"TruckUses"))
						{
							DialogResult result=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							// Cancel keeps the form open, Yes closes only if the save succeeds,
							// and No discards the edits and closes.
							if(result==DialogResult.Cancel)
								break;
							if(result==DialogResult.Yes&&!SaveTruckUses())
								break;
						}
					}
					// Reached on No, after a successful save, or when no prompt was needed.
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
				QueryTruckUses();
		}
	}
}
