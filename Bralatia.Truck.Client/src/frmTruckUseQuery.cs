/*
 * Runs a search window for trip slips, opened as an MDI child. It filters by slip number, plate,
 * driver id, department id, trip reason name and a date range, scoped to the current company, and
 * shows the hits in a read-only grid. On load it fetches four lookup DataSets once. These feed the
 * chooser dialogs and the id-to-name boxes. The query result is kept in truckUses and shared by
 * the grid, the toolbar navigation, the detail dialog and the report. The enabled state of toolbar
 * buttons 0 and 1 acts as the form's mode: query mode, or browsing a result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.Truck.Business;
using System.Data;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmTruckUseQuery 的摘要说明。
	/// </summary>
	public class frmTruckUseQuery : Bralatia.Truck.Client.frmSuperChild1
	{
		/// <summary>
		/// Upper end of the trip date range, passed to GetTruckUses right after dtpStartDate1.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		/// <summary>
		/// Lower end of the date range. ClearText puts it back on today together with
		/// dtpStartDate2.
		/// </summary>
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblEndDate;
		/// <summary>
		/// Passed to the query as a flag after the two dates. The designer starts it checked and
		/// ClearText checks it again.
		/// </summary>
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.Label lblStartDate;
		/// <summary>
		/// Plate filter, either typed or filled from the truck chooser. No name box follows it,
		/// unlike the driver and department ids.
		/// </summary>
		private System.Windows.Forms.TextBox txtTruckId;
		private System.Windows.Forms.Label lblTruckId;
		private System.Windows.Forms.Button btnTruckSearch;
		/// <summary>
		/// Slip number filter. It takes the focus again after a query that finds no rows.
		/// </summary>
		private System.Windows.Forms.TextBox txtTruckUseId;
		private System.Windows.Forms.Label lblTruckUseId;		
		/// <summary>
		/// Read-only and filled only by txtDepartmentId_TextChanged. It is shown to the user but
		/// never sent to the query.
		/// </summary>
		private System.Windows.Forms.TextBox txtDepartmentName;
		private System.Windows.Forms.Button btnDepartmentSearch;
		/// <summary>
		/// Read-only and filled by txtDriverId_TextChanged. The query uses txtDriverId, not this
		/// name.
		/// </summary>
		private System.Windows.Forms.TextBox txtDriverName;
		private System.Windows.Forms.Button btnDriverSearch;
		private System.Windows.Forms.TextBox txtDriverId;
		private System.Windows.Forms.Label lblDriverId;
		/// <summary>
		/// The trip reason is filtered by its name text, not by an id. The box is editable and has
		/// no lookup handler.
		/// </summary>
		private System.Windows.Forms.TextBox txtTruckUseTypeName;
		private System.Windows.Forms.Label lblTruckUseTypeName;
		private System.Windows.Forms.Button btnTruckUseTypeSearch;		
		/// <summary>
		/// Sent to the query exactly as typed, even when no department matches and the name box is
		/// blank.
		/// </summary>
		private System.Windows.Forms.TextBox txtDepartmentId;
		private System.Windows.Forms.Label lblDepartmentId;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Business objects that do the data calls. Each is created with the form and reused for
		/// every call.
		/// </summary>
		private TruckUses truckUse = new TruckUses();
		private Bralatia.Truck.Business.Trucks truck = new Bralatia.Truck.Business.Trucks();
		private Drivers driver = new Drivers();
		private Departments department = new Departments();
		private TruckUseTypes truckUseType = new TruckUseTypes();
		/// <summary>
		/// Result of the last query. It stays null until GetTruckUses returns without throwing.
		/// Reset empties its rows but keeps the object.
		/// </summary>
		private DataSet truckUses = null;
		/// <summary>
		/// Lookup sets filled once in Load. The handlers index them by the table names Trucks,
		/// Drivers, Departments and TruckUseTypes, and each handler first checks its set for null.
		/// </summary>
		private DataSet trucks = null;
		private DataSet drivers = null;
		private DataSet departments = null;
		private DataSet truckUseTypes = null;
		 
		/// <summary>
		/// Runs the designer setup first so that the controls exist, then stores the parent and the
		/// assist object. Every data call later reads the company id from assist.
		/// </summary>
		public frmTruckUseQuery(frmMain parent,Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();	
			
			// Makes this form a child window of parent. Load and the exit button pass MdiParent to
			// ClientAssist to turn the parent menus off and on.
			MdiParent = parent;
			assist = iAssist;			
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit Dispose call (disposing
			// true), not from a finalizer.
			if( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckUseQuery));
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
			this.tt.SetToolTip(this.dg, "双击查看车辆出车单详细资料");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			this.dg.Navigate += new System.Windows.Forms.NavigateEventHandler(this.dg_Navigate);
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
			// 
			// il
			// 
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
			// frmTruckUseQuery
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(790, 510);
			this.Name = "frmTruckUseQuery";
			this.Text = "车辆出车单查询";
			this.Load += new System.EventHandler(this.frmTruckUseQuery_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 冲击谈躚

		/// <summary>
		/// The parent menus are disabled while this form is open and enabled again only by the exit
		/// button. The lookup tables are loaded once here. Any failure disables the query button,
		/// so the form can only be left.
		/// </summary>
		private void frmTruckUseQuery_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(MdiParent,assist);

			// pageCount is the number of rows the previous-page and next-page buttons move.
			pageCount = 15;	//翻页时走动记录数			
			
			// All four lookups share one try block. If one throws, the ones after it are not
			// fetched and the query button is switched off.
			try
			{
				Cursor = Cursors.WaitCursor;
				// Every lookup is limited to assist.CompanyId, so the choosers list only this
				// company's records.
				trucks = truck.GetShortTrucks(assist.CompanyId);	
				drivers = driver.GetShortDrivers(assist.CompanyId);	
				departments = department.GetShortDepartments(assist.CompanyId);	
				truckUseTypes = truckUseType.GetShortTruckUseTypes(assist.CompanyId);
				Cursor = Cursors.Default;
			}
			catch(Exception err)
			{
				// The cursor is reset here because the exception skipped the reset on the success
				// path.
				Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// With button 0 disabled, neither the toolbar nor btnHidden_Click can start a
				// query, so the form can only be left.
				UnableButton(tb);
				tb.Buttons[0].Enabled = false;
				return;
			}

			// Reached only when no call threw. A null from any of the four calls counts as a
			// database error.
			if(trucks == null || drivers == null || departments == null || truckUseTypes == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButton(tb);
				tb.Buttons[0].Enabled = false;
			}
			else
			{
				UnableButton(tb);
				// The grid style is attached once here, before any DataSource is set, so the first
				// result is already shown through it.
				CreateStyles(dg);
			}			
		}

		/// <summary>
		/// Builds one table style of 14 text columns and adds it to the grid. Each column binds to
		/// a field of the result table by MappingName.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle ts = new DataGridTableStyle();

			// The mapping name has to equal the table name the query returns, or the grid ignores
			// this style and shows raw columns.
			ts.MappingName = "view_TruckUses_Drivers_Departments";
			// Uses the same light blue as the read-only name boxes.
			ts.HeaderBackColor = Color.FromArgb(225,243,255);

			DataGridTextBoxColumn cs = new DataGridTextBoxColumn();
			cs.HeaderText = "出车单号";
			cs.MappingName = "TruckUseId";
			cs.Width = 130;								
			// An empty NullText shows DBNull cells as blank instead of the DataGrid default
			// "(null)".
			cs.NullText = "";
			cs.Alignment = HorizontalAlignment.Left;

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

			DataGridTextBoxColumn c21 = new DataGridTextBoxColumn();
			c21.HeaderText = "司机姓名";
			c21.MappingName = "DriverName";
			c21.Width = 60;								
			c21.NullText = "";
			c21.Alignment = HorizontalAlignment.Left;
			
			DataGridTextBoxColumn c3 = new DataGridTextBoxColumn();
			c3.HeaderText = "部门编号";
			c3.MappingName = "DepartmentId";
			c3.Width = 105;								
			c3.NullText = "";
			c3.Alignment = HorizontalAlignment.Left;

			
			DataGridTextBoxColumn c31 = new DataGridTextBoxColumn();
			c31.HeaderText = "用车部门";
			c31.MappingName = "DepartmentName";
			c31.Width = 100;								
			c31.NullText = "";
			c31.Alignment = HorizontalAlignment.Left;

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
			// The format string applies to DateTime values, so only the date part shows here. The
			// time-of-day column below has its own format.
			c5.Format = "yyyy-MM-dd";			

			DataGridTextBoxColumn c6 = new DataGridTextBoxColumn();
			c6.HeaderText = "用车时间";
			c6.MappingName = "TruckUseTime";
			c6.Width = 80;								
			c6.NullText = "";
			c6.Alignment = HorizontalAlignment.Center;
			// HH is the 24-hour clock.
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
			// The distance is right-aligned so that the numbers line up.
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
						
			// The column order matters: dg_DoubleClick reads the slip number from column 0.
			ts.GridColumnStyles.AddRange(new DataGridColumnStyle[]{cs,c1,c2,c21,c3,c31,c4,c5,c6,c7,c8,c9,c10,c11});
			dg.TableStyles.Add(ts);			
		}
		
		/// <summary>
		/// Keeps the navigation box in step with the selected grid row.
		/// </summary>
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The position text is updated only in the browsing state: after a query with
				// rows, button 0 is off and button 1 is on.
				if(!tb.Buttons[0].Enabled && tb.Buttons[1].Enabled)
					txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,recordCount,"张出车单");
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}			
		}

		/// <summary>
		/// Clears every filter box. The name boxes are also cleared directly, because the
		/// TextChanged lookups run only when their lookup set has rows.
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

		/// <summary>
		/// With no trucks loaded the click does nothing. The driver and department buttons show a
		/// warning in that case.
		/// </summary>
		private void btnTruckSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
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
			
		/// <summary>
		/// The trip reason chooser returns a name, written straight into the editable filter box.
		/// </summary>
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

		/// <summary>
		/// Also fires when ClearText or the department chooser sets the id, not only on typing.
		/// </summary>
		private void txtDepartmentId_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(departments != null && departments.Tables["Departments"].Rows.Count != 0)
				{
					// The name box follows the typed id on each keystroke. It is cleared when no
					// exact match is found.
					int rowNum = GetCurrentDataRowNumberExact(departments,"Departments" ,"DepartmentId" ,txtDepartmentId.Text);
					// GetCurrentDataRowNumberExact returns -1 when no row's DepartmentId equals
					// the text.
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

		/// <summary>
		/// Mirrors txtDepartmentId_TextChanged for the driver table and its DriverName column.
		/// </summary>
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

		/// <summary>
		/// Each case number is a position in tb.Buttons, so reordering the toolbar buttons changes
		/// which action runs.
		/// </summary>
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			string appPath;
			string reportPath;
			frmCrystalReport fcr;

			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0:   //查询
				
					try
					{
						Cursor = Cursors.WaitCursor;
						// A trip's date is a whole day (its time has its own column) and Between
						// includes both ends, so the end date is passed as picked;
						// chkDateIgnore, checked by default, is passed along as well.
						truckUses = truckUse.GetTruckUses(txtTruckUseId.Text,txtTruckId.Text,txtDepartmentId.Text,txtDriverId.Text,txtTruckUseTypeName.Text,dtpStartDate1.Value,dtpStartDate2.Value,chkDateIgnore.Checked,assist.CompanyId);	
						Cursor = Cursors.Default;
					}
					catch(Exception err)
					{
						Cursor = Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton(tb);
						tb.Buttons[0].Enabled = false;
						// Leaves the switch before the result handling, so truckUses keeps
						// whatever value it had before this call.
						break;
					}					

					// A null return without an exception is reported as a database error and locks
					// the query button.
					if(truckUses == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton(tb);
						tb.Buttons[0].Enabled = false;
					}
					else
					{
						try
						{
							// With no rows the filters are cleared and the toolbar stays in query
							// mode. With rows, browsing is turned on and the query button is
							// disabled until Reset.
							recordCount = truckUses.Tables["view_TruckUses_Drivers_Departments"].Rows.Count;		//查询到的记录数
							if(recordCount == 0)
							{
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								ClearText();
								txtTruckUseId.Focus();
							}
							else
							{
								// Each successful query binds the grid through a new DataView of
								// the result table. ReadOnly blocks edits in the grid.
								dv = new DataView(truckUses.Tables["view_TruckUses_Drivers_Departments"]);
								dg.DataSource = dv;
								dg.ReadOnly = true;											
								// The navigator starts at row 1 because the grid selects the first
								// row after binding.
								txtNavigation.Text = UpdateNavigator(1,recordCount,"张出车单");									
								EnableButton(tb);
								tb.Buttons[0].Enabled = false;
							}	
						}
						catch(Exception err)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							UnableButton(tb);
							tb.Buttons[0].Enabled = false;
						}
					}
					break;

				case 1:   //重设
					try
					{
						// Empties the filters and the navigation text before the data, so the form
						// looks reset even if the Clear below throws.
						ClearText();
						txtNavigation.Text = "";					
						// Reset assumes a query has already produced truckUses. The exception
						// handler below catches the case where it has not.
						truckUses.Clear();
						// The grid stays bound to the same view. Clearing the DataSet empties it,
						// and Refresh redraws the grid.
						dg.Refresh();

						UnableButton(tb);
						// Button 0 is turned back on after UnableButton, which returns the form to
						// query mode.
						tb.Buttons[0].Enabled = true;
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;

				case 2:   //第一个
					try
					{
						// Keeps the current column so that moving between rows does not jump
						// sideways.
						dg.CurrentCell = new DataGridCell(0,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;

				case 3:   //前一页
					try
					{
						// Near the top a full step back would give a negative row index, so it
						// clamps to row 0. Example with pageCount 15: row 9 goes to 0, row 20 goes
						// to 5.
						if(dg.CurrentCell.RowNumber < pageCount)
							dg.CurrentCell = new DataGridCell(0,dg.CurrentCell.ColumnNumber);
						else 
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber-pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;

				case 4:   //后一页
					try
					{		
						// The first jump from the top lands on row pageCount-1 only when at least
						// pageCount undeleted rows exist; the check below then moves on from that
						// row in the same click.
						if(dg.CurrentCell.RowNumber < pageCount && CountUnDeletedRecord(truckUses,"view_TruckUses_Drivers_Departments") >= pageCount)
							dg.CurrentCell = new DataGridCell(pageCount-1,dg.CurrentCell.ColumnNumber);	//最小滚动十五条记					
						// If no more than pageCount rows remain after the current one, jump to the
						// last undeleted row so the index never goes past the end. Example: 40
						// rows, current row 30: 40-1-30 = 9 <= 15, so it goes to row 39.
						if(CountUnDeletedRecord(truckUses,"view_TruckUses_Drivers_Departments")-1-dg.CurrentCell.RowNumber <= pageCount)
							dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(truckUses,"view_TruckUses_Drivers_Departments")-1,dg.CurrentCell.ColumnNumber);	//判断是否是窗口所显示的最后一条信息
						else
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber+pageCount,dg.CurrentCell.ColumnNumber);			
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
					
				case 5:   //最后一个
					try
					{
						// Without rows the index would be -1, and the resulting exception is shown
						// by the handler below.
						dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(truckUses,"view_TruckUses_Drivers_Departments")-1,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;

				case 6:   //报表
					// The current directory is saved before the report runs and restored in
					// finally. The relative report paths below are resolved against it, so a
					// changed directory would break the next report lookup.
					appPath=System.IO.Directory.GetCurrentDirectory();	//先保存 否则随后会改变

					try
					{
						// Cleared before each lookup so that no path from an earlier click is
						// reused.
						reportPath="";
						// The report file is looked up first under the current directory, then two
						// levels up. If neither exists, the report is abandoned with a warning.
						if(System.IO.File.Exists("CrystalReport\\crtTruckUseQuery.rpt"))			//如果 当前目录下有相应的报表文件
							reportPath = "CrystalReport\\crtTruckUseQuery.rpt";
						else if(System.IO.File.Exists("..\\..\\CrystalReport\\crtTruckUseQuery.rpt"))	//如果 在程序的执行目录下有相应的报表文件
							reportPath = "..\\..\\CrystalReport\\crtTruckUseQuery.rpt";
						else
						{
							reportPath = "";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// This break leaves the switch from inside try, and the finally block
							// still restores the directory.
							break;
						}

						// truckUses stays null until the first query that does not throw, so this
						// stops a report with no data behind it.
						if(truckUses == null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}			
						// The report gets the whole result DataSet, the found path, and a title
						// built from the company report header.
						fcr = new frmCrystalReport(truckUses,reportPath,assist.CompanyReportHeader+"车辆出车单列表");
						fcr.ShowDialog();
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						// Runs on every exit from the try, including the break statements and any
						// exception.
						System.IO.Directory.SetCurrentDirectory(appPath);	//不能直接写程序的执行目录 '不知道为什么 
					}
					break;				

				case 7:   //退出
					// The parent menus are enabled again before Close, which reverses the
					// UnableMenu call in Load.
					ClientAssist.EnableMenu(MdiParent,assist);
					Close();
					break;		
			}
		}

		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			// Skipped in browsing mode and after any failure, because both leave button 0
			// disabled.
			if(tb.Buttons[0].Enabled)
			{
				try
				{
					Cursor = Cursors.WaitCursor;
					// This repeats the query step of toolbar button 0 and runs only while that
					// button is enabled, so a second trigger after a successful query does nothing
					// until the form is reset.
					truckUses = truckUse.GetTruckUses(txtTruckUseId.Text,txtTruckId.Text,txtDepartmentId.Text,txtDriverId.Text,txtTruckUseTypeName.Text,dtpStartDate1.Value,dtpStartDate2.Value,chkDateIgnore.Checked,assist.CompanyId);	
					Cursor = Cursors.Default;
				}
				catch(Exception err)
				{
					Cursor = Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton(tb);
					tb.Buttons[0].Enabled = false;
					// Uses return here because there is no switch to break out of. The result
					// handling is skipped just as in button 0.
					return;
				}					

				if(truckUses == null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton(tb);
					tb.Buttons[0].Enabled = false;
				}
				else
				{
					try
					{
						recordCount = truckUses.Tables["view_TruckUses_Drivers_Departments"].Rows.Count;		//查询到的记录数
						if(recordCount == 0)
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							ClearText();
							txtTruckUseId.Focus();
						}
						else
						{
							dv = new DataView(truckUses.Tables["view_TruckUses_Drivers_Departments"]);
							dg.DataSource = dv;
							dg.ReadOnly = true;											
							txtNavigation.Text = UpdateNavigator(1,recordCount,"张出车单");									
							EnableButton(tb);
							tb.Buttons[0].Enabled = false;
						}	
					}
					catch(Exception err)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton(tb);
						tb.Buttons[0].Enabled = false;
					}
				}
			}
		}

		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// Details open only in the browsing state and only when rows exist. The slip is
				// found again by the value in grid column 0, which CreateStyles maps to
				// TruckUseId, so that column must stay first.
				if(truckUses != null && truckUses.Tables["view_TruckUses_Drivers_Departments"].Rows.Count != 0 && !tb.Buttons[0].Enabled && tb.Buttons[1].Enabled)
				{
					// The row in the table is found by the slip number, not by the grid index,
					// because the two can differ once rows are deleted. A result of -1 means no
					// match and no dialog opens.
					int rowNum = GetCurrentDataRowNumberExact(truckUses,"view_TruckUses_Drivers_Departments","TruckUseId",dg[dg.CurrentCell.RowNumber,0].ToString());
					if(rowNum != -1)
					{
						// The modal detail dialog gets the matching DataRow, the whole result
						// DataSet and assist.
						frmTruckUseDetail frmUD = new frmTruckUseDetail(truckUses.Tables["view_TruckUses_Drivers_Departments"].Rows[rowNum],truckUses,assist);
						frmUD.ShowDialog();				
					}
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Wired to dg.Navigate in InitializeComponent. The empty body adds nothing when the grid
		/// moves between related tables.
		/// </summary>
		private void dg_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne)
		{
	
		}
		#endregion
	}
}
