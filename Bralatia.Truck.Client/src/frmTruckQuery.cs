/*
 * Searches trucks for the current company by several criteria and shows the results in a read-only
 * grid, with paging, printing and a detail view. On load it fetches five lookup datasets once.
 * Each picker button passes one of them to a modal chooser, reads the pick back from a static
 * Assist property and then clears that property. The toolbar's first button also serves as the
 * mode flag. When it is enabled, criteria are being entered; when it is disabled and the second
 * button is enabled, results are bound. Navigation, the row counter and double-click act only in
 * that second state. Clearing returns to entry mode, and exiting restores the parent's menu.
 */
namespace Bralatia.Truck.Client
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;

	using Bralatia.Truck.Business;
	using Bralatia.Truck.Client;

	/// <summary>
	/// frmTruckQuery 的摘要说明。
	/// </summary>
	public class frmTruckQuery : frmSuperChild1
	{
		private System.Windows.Forms.TextBox txtTruckMasterName;
		private System.Windows.Forms.Label lblTruckMasterName;
		private System.Windows.Forms.TextBox txtTruckId;
		private System.Windows.Forms.Label lblTruckId;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.Button btnTruckSearch;
		private System.Windows.Forms.Button btnTruckTeamSearch;
		private System.Windows.Forms.TextBox txtTruckTeamName;
		private System.Windows.Forms.Label lblTruckTeamName;
		private System.Windows.Forms.TextBox txtTruckTypeName;
		private System.Windows.Forms.Button btnTruckTypeSearch;
		private System.Windows.Forms.Label lblTruckTypeName;
		private System.Windows.Forms.Button btnTruckMarkSearch;
		private System.Windows.Forms.TextBox txtTruckMarkName;
		private System.Windows.Forms.Label lblTruckMarkName;
		private System.Windows.Forms.Button btnTruckStatusSearch;
		private System.Windows.Forms.TextBox txtTruckStatusName;
		private System.Windows.Forms.Label lblTruckStatusName;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Business objects that do the fetching; every fetch in this form passes assist.CompanyId.
		/// </summary>
		Trucks truck = new Trucks();
		TruckTeams truckTeam = new TruckTeams();
		TruckTypes truckType = new TruckTypes();
		TruckMarks truckMark = new TruckMarks();
		TruckStatuses truckStatus = new TruckStatuses();
		/// <summary>
		/// Result of the last search. It stays null until a query returns, and printing and
		/// double-click check for that.
		/// </summary>
		DataSet trucks = null;
		/// <summary>
		/// Lookup sets filled once in frmTruckQuery_Load and handed to the chooser dialogs, keyed
		/// by table names that must match the ones read in each click handler.
		/// </summary>
		DataSet truckTeams = null;
		DataSet truckTypes = null;
		DataSet truckMarks = null;
		DataSet truckStatuses = null;
		/// <summary>
		/// Plate list for the plate chooser, kept apart from the search results held in trucks.
		/// </summary>
		DataSet trucksName = null;
		/// <summary>
		/// assist is a base-form field and must be set here, because Load reads assist.CompanyId.
		/// </summary>
		public frmTruckQuery(frmMain parent, Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			MdiParent = parent;
			assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, not when called from a
			// finalizer.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckQuery));
			this.txtTruckMasterName = new System.Windows.Forms.TextBox();
			this.lblTruckMasterName = new System.Windows.Forms.Label();
			this.txtTruckId = new System.Windows.Forms.TextBox();
			this.lblTruckId = new System.Windows.Forms.Label();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.btnTruckSearch = new System.Windows.Forms.Button();
			this.btnTruckTeamSearch = new System.Windows.Forms.Button();
			this.txtTruckTeamName = new System.Windows.Forms.TextBox();
			this.lblTruckTeamName = new System.Windows.Forms.Label();
			this.txtTruckTypeName = new System.Windows.Forms.TextBox();
			this.btnTruckTypeSearch = new System.Windows.Forms.Button();
			this.lblTruckTypeName = new System.Windows.Forms.Label();
			this.btnTruckMarkSearch = new System.Windows.Forms.Button();
			this.txtTruckMarkName = new System.Windows.Forms.TextBox();
			this.lblTruckMarkName = new System.Windows.Forms.Label();
			this.btnTruckStatusSearch = new System.Windows.Forms.Button();
			this.txtTruckStatusName = new System.Windows.Forms.TextBox();
			this.lblTruckStatusName = new System.Windows.Forms.Label();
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
			this.dg.CaptionText = "                                                             车辆列表";
			this.dg.Location = new System.Drawing.Point(8, 136);
			this.dg.Name = "dg";
			this.dg.Size = new System.Drawing.Size(776, 336);
			this.tt.SetToolTip(this.dg, "双击查看车辆详细资料");
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			this.dg.CurrentCellChanged += new System.EventHandler(this.dg_CurrentCellChanged);
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.btnTruckTypeSearch,
																				  this.btnTruckTeamSearch,
																				  this.btnTruckMarkSearch,
																				  this.btnTruckSearch,
																				  this.btnTruckStatusSearch,
																				  this.txtTruckStatusName,
																				  this.txtTruckMarkName,
																				  this.txtTruckTypeName,
																				  this.txtTruckTeamName,
																				  this.txtTruckMasterName,
																				  this.txtTruckId,
																				  this.lblTruckStatusName,
																				  this.lblTruckMarkName,
																				  this.lblTruckTypeName,
																				  this.lblTruckTeamName,
																				  this.dtpStartDate2,
																				  this.dtpStartDate1,
																				  this.lblEndDate,
																				  this.chkDateIgnore,
																				  this.lblStartDate,
																				  this.lblTruckMasterName,
																				  this.lblTruckId});
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 80);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// txtTruckMasterName
			// 
			this.txtTruckMasterName.BackColor = System.Drawing.Color.White;
			this.txtTruckMasterName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterName.Location = new System.Drawing.Point(248, 16);
			this.txtTruckMasterName.MaxLength = 8;
			this.txtTruckMasterName.Name = "txtTruckMasterName";
			this.txtTruckMasterName.Size = new System.Drawing.Size(120, 21);
			this.txtTruckMasterName.TabIndex = 161;
			this.txtTruckMasterName.Text = "";
			// 
			// lblTruckMasterName
			// 
			this.lblTruckMasterName.Location = new System.Drawing.Point(192, 19);
			this.lblTruckMasterName.Name = "lblTruckMasterName";
			this.lblTruckMasterName.Size = new System.Drawing.Size(88, 19);
			this.lblTruckMasterName.TabIndex = 160;
			this.lblTruckMasterName.Text = "车主姓名";
			// 
			// txtTruckId
			// 
			this.txtTruckId.BackColor = System.Drawing.Color.White;
			this.txtTruckId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckId.Location = new System.Drawing.Point(64, 16);
			this.txtTruckId.MaxLength = 16;
			this.txtTruckId.Name = "txtTruckId";
			this.txtTruckId.Size = new System.Drawing.Size(104, 21);
			this.txtTruckId.TabIndex = 159;
			this.txtTruckId.Text = "";
			// 
			// lblTruckId
			// 
			this.lblTruckId.Location = new System.Drawing.Point(8, 19);
			this.lblTruckId.Name = "lblTruckId";
			this.lblTruckId.Size = new System.Drawing.Size(72, 16);
			this.lblTruckId.TabIndex = 158;
			this.lblTruckId.Text = "车牌号码";
			// 
			// dtpStartDate2
			// 
			this.dtpStartDate2.Location = new System.Drawing.Point(568, 48);
			this.dtpStartDate2.Name = "dtpStartDate2";
			this.dtpStartDate2.Size = new System.Drawing.Size(120, 21);
			this.dtpStartDate2.TabIndex = 183;
			this.tt.SetToolTip(this.dtpStartDate2, "请选择出票日期");
			// 
			// dtpStartDate1
			// 
			this.dtpStartDate1.Location = new System.Drawing.Point(432, 48);
			this.dtpStartDate1.Name = "dtpStartDate1";
			this.dtpStartDate1.Size = new System.Drawing.Size(120, 21);
			this.dtpStartDate1.TabIndex = 182;
			this.tt.SetToolTip(this.dtpStartDate1, "请选择出票日期");
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(552, 51);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.TabIndex = 181;
			this.lblEndDate.Text = "至";
			// 
			// chkDateIgnore
			// 
			this.chkDateIgnore.Checked = true;
			this.chkDateIgnore.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDateIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDateIgnore.Location = new System.Drawing.Point(696, 48);
			this.chkDateIgnore.Name = "chkDateIgnore";
			this.chkDateIgnore.Size = new System.Drawing.Size(72, 24);
			this.chkDateIgnore.TabIndex = 184;
			this.chkDateIgnore.Text = "日期忽略";
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(376, 51);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.TabIndex = 180;
			this.lblStartDate.Text = "购入日期";
			// 
			// btnTruckSearch
			// 
			this.btnTruckSearch.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.btnTruckSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckSearch.ImageIndex = 12;
			this.btnTruckSearch.ImageList = this.il;
			this.btnTruckSearch.Location = new System.Drawing.Point(160, 16);
			this.btnTruckSearch.Name = "btnTruckSearch";
			this.btnTruckSearch.Size = new System.Drawing.Size(24, 21);
			this.btnTruckSearch.TabIndex = 185;
			this.tt.SetToolTip(this.btnTruckSearch, "选择车牌号码");
			this.btnTruckSearch.Click += new System.EventHandler(this.btnTruckSearch_Click);
			// 
			// btnTruckTeamSearch
			// 
			this.btnTruckTeamSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckTeamSearch.ImageIndex = 12;
			this.btnTruckTeamSearch.ImageList = this.il;
			this.btnTruckTeamSearch.Location = new System.Drawing.Point(528, 16);
			this.btnTruckTeamSearch.Name = "btnTruckTeamSearch";
			this.btnTruckTeamSearch.Size = new System.Drawing.Size(24, 21);
			this.btnTruckTeamSearch.TabIndex = 188;
			this.tt.SetToolTip(this.btnTruckTeamSearch, "选择所属车队");
			this.btnTruckTeamSearch.Click += new System.EventHandler(this.btnTruckTeamSearch_Click);
			// 
			// txtTruckTeamName
			// 
			this.txtTruckTeamName.BackColor = System.Drawing.Color.White;
			this.txtTruckTeamName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckTeamName.Location = new System.Drawing.Point(432, 16);
			this.txtTruckTeamName.MaxLength = 50;
			this.txtTruckTeamName.Name = "txtTruckTeamName";
			this.txtTruckTeamName.Size = new System.Drawing.Size(104, 21);
			this.txtTruckTeamName.TabIndex = 187;
			this.txtTruckTeamName.Text = "";
			// 
			// lblTruckTeamName
			// 
			this.lblTruckTeamName.Location = new System.Drawing.Point(376, 19);
			this.lblTruckTeamName.Name = "lblTruckTeamName";
			this.lblTruckTeamName.Size = new System.Drawing.Size(72, 16);
			this.lblTruckTeamName.TabIndex = 186;
			this.lblTruckTeamName.Text = "所属车队";
			// 
			// txtTruckTypeName
			// 
			this.txtTruckTypeName.BackColor = System.Drawing.Color.White;
			this.txtTruckTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckTypeName.Location = new System.Drawing.Point(616, 16);
			this.txtTruckTypeName.MaxLength = 50;
			this.txtTruckTypeName.Name = "txtTruckTypeName";
			this.txtTruckTypeName.Size = new System.Drawing.Size(104, 21);
			this.txtTruckTypeName.TabIndex = 191;
			this.txtTruckTypeName.Text = "";
			// 
			// btnTruckTypeSearch
			// 
			this.btnTruckTypeSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckTypeSearch.ImageIndex = 12;
			this.btnTruckTypeSearch.ImageList = this.il;
			this.btnTruckTypeSearch.Location = new System.Drawing.Point(712, 16);
			this.btnTruckTypeSearch.Name = "btnTruckTypeSearch";
			this.btnTruckTypeSearch.Size = new System.Drawing.Size(24, 21);
			this.btnTruckTypeSearch.TabIndex = 190;
			this.tt.SetToolTip(this.btnTruckTypeSearch, "选择车辆类别");
			this.btnTruckTypeSearch.Click += new System.EventHandler(this.btnTruckTypeSearch_Click);
			// 
			// lblTruckTypeName
			// 
			this.lblTruckTypeName.Location = new System.Drawing.Point(560, 19);
			this.lblTruckTypeName.Name = "lblTruckTypeName";
			this.lblTruckTypeName.Size = new System.Drawing.Size(72, 16);
			this.lblTruckTypeName.TabIndex = 189;
			this.lblTruckTypeName.Text = "车辆类别";
			// 
			// btnTruckMarkSearch
			// 
			this.btnTruckMarkSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckMarkSearch.ImageIndex = 12;
			this.btnTruckMarkSearch.ImageList = this.il;
			this.btnTruckMarkSearch.Location = new System.Drawing.Point(160, 48);
			this.btnTruckMarkSearch.Name = "btnTruckMarkSearch";
			this.btnTruckMarkSearch.Size = new System.Drawing.Size(24, 21);
			this.btnTruckMarkSearch.TabIndex = 194;
			this.tt.SetToolTip(this.btnTruckMarkSearch, "选择厂牌型号");
			this.btnTruckMarkSearch.Click += new System.EventHandler(this.btnTruckMarkSearch_Click);
			// 
			// txtTruckMarkName
			// 
			this.txtTruckMarkName.BackColor = System.Drawing.Color.White;
			this.txtTruckMarkName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMarkName.Location = new System.Drawing.Point(64, 48);
			this.txtTruckMarkName.MaxLength = 50;
			this.txtTruckMarkName.Name = "txtTruckMarkName";
			this.txtTruckMarkName.Size = new System.Drawing.Size(104, 21);
			this.txtTruckMarkName.TabIndex = 193;
			this.txtTruckMarkName.Text = "";
			// 
			// lblTruckMarkName
			// 
			this.lblTruckMarkName.Location = new System.Drawing.Point(8, 51);
			this.lblTruckMarkName.Name = "lblTruckMarkName";
			this.lblTruckMarkName.Size = new System.Drawing.Size(72, 16);
			this.lblTruckMarkName.TabIndex = 192;
			this.lblTruckMarkName.Text = "厂牌型号";
			// 
			// btnTruckStatusSearch
			// 
			this.btnTruckStatusSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckStatusSearch.ImageIndex = 12;
			this.btnTruckStatusSearch.ImageList = this.il;
			this.btnTruckStatusSearch.Location = new System.Drawing.Point(344, 48);
			this.btnTruckStatusSearch.Name = "btnTruckStatusSearch";
			this.btnTruckStatusSearch.Size = new System.Drawing.Size(24, 21);
			this.btnTruckStatusSearch.TabIndex = 197;
			this.tt.SetToolTip(this.btnTruckStatusSearch, "选择车辆状态");
			this.btnTruckStatusSearch.Click += new System.EventHandler(this.btnTruckStatusSearch_Click);
			// 
			// txtTruckStatusName
			// 
			this.txtTruckStatusName.BackColor = System.Drawing.SystemColors.Window;
			this.txtTruckStatusName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckStatusName.Location = new System.Drawing.Point(248, 48);
			this.txtTruckStatusName.MaxLength = 50;
			this.txtTruckStatusName.Name = "txtTruckStatusName";
			this.txtTruckStatusName.Size = new System.Drawing.Size(104, 21);
			this.txtTruckStatusName.TabIndex = 196;
			this.txtTruckStatusName.Text = "";
			// 
			// lblTruckStatusName
			// 
			this.lblTruckStatusName.Location = new System.Drawing.Point(192, 51);
			this.lblTruckStatusName.Name = "lblTruckStatusName";
			this.lblTruckStatusName.Size = new System.Drawing.Size(72, 16);
			this.lblTruckStatusName.TabIndex = 195;
			this.lblTruckStatusName.Text = "车辆状态";
			// 
			// frmTruckQuery
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(790, 510);
			this.Name = "frmTruckQuery";
			this.Text = "车辆资料查询";
			this.Load += new System.EventHandler(this.frmTruckQuery_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Loads every lookup list before any search can run; any failure locks the toolbar so the
		/// form can only be left through the window itself.
		/// </summary>
		private void frmTruckQuery_Load(object sender, System.EventArgs e)
		{
			// Disables the parent's menu while this form is open; the exit button (case 7) enables
			// it again.
			ClientAssist.UnableMenu(MdiParent, assist);
			// Number of rows moved by the previous-page and next-page buttons in tb_ButtonClick.
			pageCount = 15;

			try
			{
				Cursor = Cursors.WaitCursor;
				// All five lookups load inside one try, so an exception from any of them leaves
				// every picker and the query unusable.
				truckTeams = truckTeam.GetShortTruckTeams(assist.CompanyId);
				truckTypes = truckType.GetShortTruckTypes(assist.CompanyId);
				truckMarks = truckMark.GetShortTruckMarks(assist.CompanyId);
				truckStatuses = truckStatus.GetShortTruckStatuses(assist.CompanyId);
				trucksName = truck.GetShortTrucks(assist.CompanyId);
				Cursor = Cursors.Default;
			}
			catch(Exception ex)
			{
				// The cursor is reset on both paths, otherwise it would stay as the wait cursor
				// after an error.
				Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// After UnableButton, button 0 is also switched off explicitly so no query can
				// start without the lookups.
				UnableButton(tb);
				tb.Buttons[0].Enabled = false;
				return;
			}
			// A fetch can return null without throwing; that case gets the same lockout as an
			// exception.
			if(truckTeams == null || truckTypes == null || truckMarks == null || truckStatuses == null || trucksName == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				UnableButton(tb);
				tb.Buttons[0].Enabled = false;
				return;
			}
			// Normal start: the toolbar goes to its entry state, and button 0 is left as it is
			// here.
			UnableButton(tb);

			// Registers the column layout once; it applies to any table named Trucks bound later.
			CreateStyles(dg);
		}
		/// <summary>
		/// Builds one table style whose MappingName equals the DataTable name Trucks, so the
		/// DataGrid applies it to a DataView of that table. Each column's MappingName must equal a
		/// column name in the query result, and columns not listed here are not shown. NullText is
		/// empty so database nulls appear blank instead of the grid's default null text.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle style = new DataGridTableStyle();
			style.MappingName = "Trucks";
			style.HeaderBackColor = Color.FromArgb(225,243,255);

			DataGridTextBoxColumn TruckId = new DataGridTextBoxColumn();
			TruckId.HeaderText = "车牌号码";
			TruckId.MappingName = "TruckId";
			TruckId.Width = 105;
			TruckId.NullText = "";
			TruckId.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn TruckTeamName = new DataGridTextBoxColumn();
			TruckTeamName.HeaderText = "所属车队";
			TruckTeamName.MappingName = "TruckTeamName";
			TruckTeamName.Width = 120;
			TruckTeamName.NullText = "";
			TruckTeamName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn TruckTypeName = new DataGridTextBoxColumn();
			TruckTypeName.HeaderText = "车辆类别";
			TruckTypeName.MappingName = "TruckTypeName";
			TruckTypeName.Width = 120;
			TruckTypeName.NullText = "";
			TruckTypeName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn TruckMarkName = new DataGridTextBoxColumn();
			TruckMarkName.HeaderText = "厂牌型号";
			TruckMarkName.MappingName = "TruckMarkName";
			TruckMarkName.Width = 100;
			TruckMarkName.NullText = "";
			TruckMarkName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn TruckStatusName = new DataGridTextBoxColumn();
			TruckStatusName.HeaderText = "车辆状态";
			TruckStatusName.MappingName = "TruckStatusName";
			TruckStatusName.Width = 80;
			TruckStatusName.NullText = "";
			TruckStatusName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn ColorName = new DataGridTextBoxColumn();
			ColorName.HeaderText = "车辆颜色";
			ColorName.MappingName = "ColorName";
			ColorName.Width = 80;
			ColorName.NullText = "";
			ColorName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn TruckBuyPrice = new DataGridTextBoxColumn();
			TruckBuyPrice.HeaderText = "购入价格";
			TruckBuyPrice.MappingName = "TruckBuyPrice";
			TruckBuyPrice.Width = 100;
			TruckBuyPrice.NullText = "";
			TruckBuyPrice.Alignment = HorizontalAlignment.Right;
			// N2 shows two decimals with group separators, e.g. 125000.5 becomes 125,000.50 under
			// a culture that groups with commas.
			TruckBuyPrice.Format = "N2";

			DataGridTextBoxColumn TruckBuyDate = new DataGridTextBoxColumn();
			TruckBuyDate.HeaderText = "购入日期";
			TruckBuyDate.MappingName = "TruckBuyDate";
			TruckBuyDate.Width = 80;
			TruckBuyDate.NullText = "";
			TruckBuyDate.Alignment = HorizontalAlignment.Center;
			// Shows only the date part, four-digit year first; any time of day is not displayed.
			TruckBuyDate.Format = "yyyy-MM-dd";

			DataGridTextBoxColumn TruckBuyCompany = new DataGridTextBoxColumn();
			TruckBuyCompany.HeaderText = "购入单位";
			TruckBuyCompany.MappingName = "TruckBuyCompany";
			TruckBuyCompany.Width = 120;
			TruckBuyCompany.NullText = "";
			TruckBuyCompany.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn TruckInitialNumber = new DataGridTextBoxColumn();
			TruckInitialNumber.HeaderText = "初始里程";
			TruckInitialNumber.MappingName = "TruckInitialNumber";
			TruckInitialNumber.Width = 100;
			TruckInitialNumber.NullText = "";
			TruckInitialNumber.Alignment = HorizontalAlignment.Right;
			TruckInitialNumber.Format = "N2";

			DataGridTextBoxColumn TruckOilUse = new DataGridTextBoxColumn();
			TruckOilUse.HeaderText = "耗油量";
			TruckOilUse.MappingName = "TruckOilUse";
			TruckOilUse.Width = 100;
			TruckOilUse.NullText = "";
			TruckOilUse.Alignment = HorizontalAlignment.Right;
			TruckOilUse.Format = "N2";

			DataGridTextBoxColumn TruckEnginName = new DataGridTextBoxColumn();
			TruckEnginName.HeaderText = "发动机号";
			TruckEnginName.MappingName = "TruckEnginName";
			TruckEnginName.Width = 80;
			TruckEnginName.NullText = "";
			TruckEnginName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn TruckFrameName = new DataGridTextBoxColumn();
			TruckFrameName.HeaderText = "车架编号";
			TruckFrameName.MappingName = "TruckFrameName";
			TruckFrameName.Width = 80;
			TruckFrameName.NullText = "";
			TruckFrameName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn TruckWeight = new DataGridTextBoxColumn();
			TruckWeight.HeaderText = "车辆载重";
			TruckWeight.MappingName = "TruckWeight";
			TruckWeight.Width = 100;
			TruckWeight.NullText = "";
			TruckWeight.Alignment = HorizontalAlignment.Right;
			TruckWeight.Format = "N2";

			DataGridTextBoxColumn TruckGas = new DataGridTextBoxColumn();
			TruckGas.HeaderText = "排气量";
			TruckGas.MappingName = "TruckGas";
			TruckGas.Width = 80;
			TruckGas.NullText = "";
			TruckGas.Alignment = HorizontalAlignment.Right;
			TruckGas.Format = "N2";

			DataGridTextBoxColumn TruckSeatNumber = new DataGridTextBoxColumn();
			TruckSeatNumber.HeaderText = "座位个数";
			TruckSeatNumber.MappingName = "TruckSeatNumber";
			TruckSeatNumber.Width = 60;
			TruckSeatNumber.NullText = "";
			TruckSeatNumber.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn TruckMasterName = new DataGridTextBoxColumn();
			TruckMasterName.HeaderText = "车主姓名";
			TruckMasterName.MappingName = "TruckMasterName";
			TruckMasterName.Width = 60;
			TruckMasterName.NullText = "";
			TruckMasterName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn TruckMasterPhone = new DataGridTextBoxColumn();
			TruckMasterPhone.HeaderText = "车主电话";
			TruckMasterPhone.MappingName = "TruckMasterPhone";
			TruckMasterPhone.Width = 100;
			TruckMasterPhone.NullText = "";
			TruckMasterPhone.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn TruckMasterHandset = new DataGridTextBoxColumn();
			TruckMasterHandset.HeaderText = "车主手机";
			TruckMasterHandset.MappingName = "TruckMasterHandset";
			TruckMasterHandset.Width = 100;
			TruckMasterHandset.NullText = "";
			TruckMasterHandset.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn TruckMasterIdentity = new DataGridTextBoxColumn();
			TruckMasterIdentity.HeaderText = "身份证号";
			TruckMasterIdentity.MappingName = "TruckMasterIdentity";
			TruckMasterIdentity.Width = 140;
			TruckMasterIdentity.NullText = "";
			TruckMasterIdentity.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn TruckMasterAddress = new DataGridTextBoxColumn();
			TruckMasterAddress.HeaderText = "车主地址";
			TruckMasterAddress.MappingName = "TruckMasterAddress";
			TruckMasterAddress.Width = 200;
			TruckMasterAddress.NullText = "";
			TruckMasterAddress.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn TruckMasterZipCode = new DataGridTextBoxColumn();
			TruckMasterZipCode.HeaderText = "邮政编码";
			TruckMasterZipCode.MappingName = "TruckMasterZipCode";
			TruckMasterZipCode.Width = 60;
			TruckMasterZipCode.NullText = "";
			TruckMasterZipCode.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn TruckMasterEmail = new DataGridTextBoxColumn();
			TruckMasterEmail.HeaderText = "电子邮件";
			TruckMasterEmail.MappingName = "TruckMasterEmail";
			TruckMasterEmail.Width = 100;
			TruckMasterEmail.NullText = "";
			TruckMasterEmail.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn TruckMasterBirthday = new DataGridTextBoxColumn();
			TruckMasterBirthday.HeaderText = "出生日期";
			TruckMasterBirthday.MappingName = "TruckMasterBirthday";
			TruckMasterBirthday.Width = 80;
			TruckMasterBirthday.NullText = "";
			TruckMasterBirthday.Alignment = HorizontalAlignment.Center;
			TruckMasterBirthday.Format = "yyyy-MM-dd";

			DataGridTextBoxColumn Remark = new DataGridTextBoxColumn();
			Remark.HeaderText = "备注信息";
			Remark.MappingName = "Remark";
			Remark.Width = 200;
			Remark.NullText = "";
			Remark.Alignment = HorizontalAlignment.Left;
                                                                    
			// Array order sets the left-to-right column order. TruckId must stay first, because
			// dg_DoubleClick reads column 0 as the plate number.
			style.GridColumnStyles.AddRange(new DataGridColumnStyle[] {TruckId, 
																		  TruckTeamName,
																		  TruckTypeName,
																		  TruckMarkName,
																		  TruckStatusName,
																		  ColorName,
																		  TruckBuyPrice,
																		  TruckBuyDate,
																		  TruckBuyCompany,
																		  TruckInitialNumber,
																		  TruckOilUse,
																		  TruckEnginName,
																		  TruckFrameName,
																		  TruckWeight,
																		  TruckGas,
																		  TruckSeatNumber,
																		  TruckMasterName,
																		  TruckMasterPhone,
																		  TruckMasterHandset,
																		  TruckMasterIdentity,
																		  TruckMasterAddress,
																		  TruckMasterZipCode,
																		  TruckMasterEmail,
																		  TruckMasterBirthday,
																		  Remark});
			dg.TableStyles.Add(style);
		}
		/// <summary>
		/// Keeps the navigator text in step with the selected row, but only while results are
		/// bound. RowNumber is zero-based, so the third row is shown as 3.
		/// </summary>
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(!tb.Buttons[0].Enabled && tb.Buttons[1].Enabled)
					txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, recordCount, "辆车辆");
			}
			catch(Exception ex)
			{
				// Any failure here, such as no current cell, is shown to the user instead of
				// escaping the event.
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}		
		/// <summary>
		/// Resets every criterion to its default: empty texts, both dates to the current moment and
		/// the date filter ignored again, as in the designer's initial Checked state.
		/// </summary>
		private void ClearText()
		{
			txtTruckId.Text="";
			txtTruckMarkName.Text="";
			txtTruckTeamName.Text="";
			txtTruckTypeName.Text="";
			txtTruckMarkName.Text="";
			txtTruckStatusName.Text="";
			txtTruckMasterName.Text = "";
			dtpStartDate1.Value = DateTime.Now;
			dtpStartDate2.Value = DateTime.Now;
			chkDateIgnore.Checked = true;
		}
		/// <summary>
		/// Opens the plate chooser over the cached plate list; nothing happens if that list is null
		/// or empty.
		/// </summary>
		private void btnTruckSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(trucksName != null && trucksName.Tables["Trucks"].Rows.Count != 0)
				{
					frmTruckChoose form = new frmTruckChoose(trucksName.Tables["Trucks"]);
					form.ShowDialog();
					// The chooser reports its pick through the static Assist.TruckId, and an empty
					// string means nothing was picked. It is reset after use so a later cancelled
					// dialog cannot reapply the old value.
					if(Assist.TruckId != "")
					{
						txtTruckId.Text = Assist.TruckId;
						Assist.TruckId = "";
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same pattern as btnTruckSearch_Click, using the team list and Assist.TruckTeamName.
		/// </summary>
		private void btnTruckTeamSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(truckTeams != null && truckTeams.Tables["TruckTeams"].Rows.Count != 0)
				{
					frmTruckTeamChoose form = new frmTruckTeamChoose(truckTeams.Tables["TruckTeams"]);
					form.ShowDialog();
					if(Assist.TruckTeamName != "")
					{
						txtTruckTeamName.Text = Assist.TruckTeamName;
						Assist.TruckTeamName = "";
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same pattern, using the type list and Assist.TruckTypeName.
		/// </summary>
		private void btnTruckTypeSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(truckTypes != null && truckTypes.Tables["TruckTypes"].Rows.Count != 0)
				{
					frmTruckTypeChoose form = new frmTruckTypeChoose(truckTypes.Tables["TruckTypes"]);
					form.ShowDialog();
					if(Assist.TruckTypeName != "")
					{
						txtTruckTypeName.Text = Assist.TruckTypeName;
						Assist.TruckTypeName = "";
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same pattern, using the mark list and Assist.TruckMarkName.
		/// </summary>
		private void btnTruckMarkSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(truckMarks != null && truckMarks.Tables["TruckMarks"].Rows.Count != 0)
				{
					frmTruckMarkChoose form = new frmTruckMarkChoose(truckMarks.Tables["TruckMarks"]);
					form.ShowDialog();
					if(Assist.TruckMarkName != "")
					{
						txtTruckMarkName.Text = Assist.TruckMarkName;
						Assist.TruckMarkName = "";
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same pattern, using the status list and Assist.TruckStatusName.
		/// </summary>
		private void btnTruckStatusSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(truckStatuses != null && truckStatuses.Tables["TruckStatuses"].Rows.Count != 0)
				{
					frmTruckStatusChoose form = new frmTruckStatusChoose(truckStatuses.Tables["TruckStatuses"]);
					form.ShowDialog();
					if(Assist.TruckStatusName != "")
					{
						txtTruckStatusName.Text = Assist.TruckStatusName;
						Assist.TruckStatusName = "";
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Chooses the action by the clicked button's position in tb.Buttons, so reordering the
		/// toolbar changes which case runs.
		/// </summary>
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(tb.Buttons.IndexOf(e.Button))
			{
					//查询
				case 0:
					try
					{
						Cursor = Cursors.WaitCursor;
						// Sends the end date one day later than picked, e.g. picking the 5th to
						// the 10th sends the 5th and the 11th. Both values keep the time of day
						// from when the pickers were set, and chkDateIgnore travels as a separate
						// flag.
						trucks = truck.GetTrucks(txtTruckId.Text,
												 txtTruckTeamName.Text,
												 txtTruckTypeName.Text,
												 txtTruckMarkName.Text,
												 txtTruckStatusName.Text,
												 txtTruckMasterName.Text,
												 dtpStartDate1.Value,
												 dtpStartDate2.Value.AddDays(1),
												 chkDateIgnore.Checked,
												 assist.CompanyId);
						Cursor = Cursors.Default;
					}
					catch(Exception ex)
					{
						Cursor = Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UnableButton(tb);
						tb.Buttons[0].Enabled = false;
						// break leaves the switch without touching the grid; trucks keeps its
						// earlier value because the assignment never completed.
						break;
					}
					if(trucks == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UnableButton(tb);
						tb.Buttons[0].Enabled = false;
					}
					else
					{
						try
						{
							recordCount = trucks.Tables["Trucks"].Rows.Count;
							// With no rows the toolbar stays in entry mode, so the user can change
							// the criteria and search again.
							if(recordCount == 0)
							{
								MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
								ClearText();
								txtTruckId.Focus();
							}
							else
							{
								// A new DataView is bound each time. The user can sort the grid
								// through it, so later lookups go by key and not by row index.
								dv = new DataView(trucks.Tables["Trucks"]);
								dg.DataSource = dv;
								dg.ReadOnly = true;
								txtNavigation.Text = UpdateNavigator(1, recordCount, "辆车辆");
								EnableButton(tb);
								// Disabling button 0 marks the results state; Clear (case 1) is
								// needed before another search.
								tb.Buttons[0].Enabled = false;
							}
						}
						catch(Exception ex)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
							UnableButton(tb);
							tb.Buttons[0].Enabled = false;
							break;
						}
					}
					break;
					//清空
				case 1:
					try
					{
						// Empties the result set in place so the bound grid shows no rows, then
						// returns the toolbar to entry mode with button 0 on.
						ClearText();
						txtNavigation.Text = "";
						trucks.Clear();
						dg.Refresh();
						UnableButton(tb);
						tb.Buttons[0].Enabled = true;
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message , "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
					//首记录
				case 2:
					try
					{
						// Moves to the first row and keeps the current column.
						dg.CurrentCell = new DataGridCell(0,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
					//前页
				case 3:
					try
					{
						// Moves back one page, stopping at row 0; e.g. with pageCount 15, row 20
						// goes to row 5 and row 10 goes to row 0.
						if(dg.CurrentCell.RowNumber < pageCount)
							dg.CurrentCell = new DataGridCell(0, dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber - pageCount, dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
					//后页
				case 4:
					try
					{
						// With 40 rows counted by CountUnDeletedRecord and the cursor on row 3,
						// the first test moves it to row 14. Since 39 - 14 = 25 > 15, it then
						// lands on 29. With 20 rows from row 3, it moves to 14, and 19 - 14 = 5 ≤
						// 15 sends it to the last row, 19.
						if(dg.CurrentCell.RowNumber < pageCount && CountUnDeletedRecord(trucks, "Trucks") >= pageCount)
							dg.CurrentCell = new DataGridCell(pageCount - 1, dg.CurrentCell.ColumnNumber);
						if(CountUnDeletedRecord(trucks, "Trucks") - 1 - dg.CurrentCell.RowNumber <= pageCount)
							dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(trucks, "Trucks") - 1, dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber + pageCount, dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
					//尾记录
				case 5:
					try
					{
						// Jumps to the last row using the same count as the next-page step.
						dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(trucks, "Trucks") - 1, dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
					//打印
				case 6:
					// The current directory is saved and restored in finally, which also runs on
					// each break inside the try.
					string curDir = Directory.GetCurrentDirectory();
					try
					{
						string reportName = "";
						// The report is looked up relative to the current directory, first in a
						// CrystalReport subfolder and then in one two levels up.
						if(File.Exists("CrystalReport\\crtTruckQuery.rpt"))
							reportName = "CrystalReport\\crtTruckQuery.rpt";
						else if(File.Exists("..\\..\\CrystalReport\\crtTruckQuery.rpt"))
							reportName = "..\\..\\CrystalReport\\crtTruckQuery.rpt";
						else
						{
							reportName = "";
							MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
						}
						// This check comes after the file lookup, so a missing report file is
						// reported first.
						if(trucks == null)
						{
							MessageBox.Show("请先查询数据！" , "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
						}
						// The whole result set goes to the report, not just the visible rows,
						// titled with the company report header plus a fixed suffix.
						frmCrystalReport crystalReport = new frmCrystalReport(trucks, reportName, assist.CompanyReportHeader + "车辆列表");
						crystalReport.ShowDialog();
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					finally
					{
						Directory.SetCurrentDirectory(curDir);
					}
					break;
					//退出
				case 7:
					// Undoes the UnableMenu call from Load before closing.
					ClientAssist.EnableMenu(MdiParent, assist);
					Close();
					break;
			}
		}
		/// <summary>
		/// Repeats the toolbar query (case 0) only while button 0 is enabled, so it does nothing
		/// while results are shown. Both copies of the query must be changed together.
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			if(tb.Buttons[0].Enabled)
			{
				try
				{
					Cursor = Cursors.WaitCursor;
					trucks = truck.GetTrucks(txtTruckId.Text,
											 txtTruckTeamName.Text,
											 txtTruckTypeName.Text,
											 txtTruckMarkName.Text,
											 txtTruckStatusName.Text,
											 txtTruckMasterName.Text,
											 dtpStartDate1.Value,
											 dtpStartDate2.Value.AddDays(1),
											 chkDateIgnore.Checked,
											 assist.CompanyId);
					Cursor = Cursors.Default;
				}
				catch(Exception ex)
				{
					Cursor = Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					UnableButton(tb);
					tb.Buttons[0].Enabled = false;
					// return instead of break, since this is a method and not a switch case.
					return;
				}
				if(trucks == null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					UnableButton(tb);
					tb.Buttons[0].Enabled = false;
				}
				else
				{
					try
					{
						recordCount = trucks.Tables["Trucks"].Rows.Count;
						if(recordCount == 0)
						{
							MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
							ClearText();
							txtTruckId.Focus();
						}
						else
						{
							dv = new DataView(trucks.Tables["Trucks"]);
							dg.DataSource = dv;
							dg.ReadOnly = true;
							txtNavigation.Text = UpdateNavigator(1, recordCount, "辆车辆");
							EnableButton(tb);
							tb.Buttons[0].Enabled = false;
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UnableButton(tb);
						tb.Buttons[0].Enabled = false;
					}
				}	
			}
		}
		/// <summary>
		/// Opens the detail form for the double-clicked row, only when results are bound and
		/// non-empty.
		/// </summary>
		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if(trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					if(!tb.Buttons[0].Enabled && tb.Buttons[1].Enabled)
					{
						// The grid row comes through the DataView, which may be sorted, so the
						// table row is found by the plate value in column 0 rather than by index.
						// -1 means no match, and nothing opens.
						int position = GetCurrentDataRowNumberExact(trucks, "Trucks", "TruckId", dg[dg.CurrentCell.RowNumber,0].ToString());
						if(position != -1)
						{
							// The detail form gets the matching DataRow, the whole dataset and
							// assist, and runs modally.
							frmTruckDetail form = new frmTruckDetail(trucks.Tables["Trucks"].Rows[position], trucks, assist);
							form.ShowDialog();
						}
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
