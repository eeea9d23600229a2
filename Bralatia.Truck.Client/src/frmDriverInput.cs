/*
 * Windows Forms MDI child for querying and editing driver records, along with each driver's
 * annual-check and accident records. On load it fetches short lookup lists for the search
 * choosers. The toolbar's query button then fetches one DataSet whose Drivers, DriverCheckItems
 * and DriverAccidentItems tables, plus several lookup tables, back every other action. Edit
 * controls bind to the Drivers table through one shared CurrencyManager, and ShowInfo re-syncs the
 * photo, the two filtered record grids and the id display after each move. Adds, deletes and edits
 * stay in the DataSet until save, which sends drivers first, then check items, then accident
 * items, and accepts changes only when no step reports failure.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmDriverInput 司机资料录入。
	/// </summary>
	public class frmDriverInput : frmSuperChild5Child1
	{
		/// <summary>
		/// Query-panel criteria controls (names without a trailing 1) sit in gbQuery and feed
		/// GetDrivers. Their chooser buttons read the lookup DataSets loaded on Load rather than
		/// the queried data, so they work before any query.
		/// </summary>
		private System.Windows.Forms.TextBox txtDriverTruckCard;
		private System.Windows.Forms.Label lblDriverTruckCard;
		private System.Windows.Forms.Button btnCostConditionSearch;
		private System.Windows.Forms.TextBox txtCostConditionName;
		private System.Windows.Forms.Label lblCostConditionName;
		private System.Windows.Forms.Button btnDriverCardTypeSearch;
		private System.Windows.Forms.TextBox txtDriverCardTypeName;
		private System.Windows.Forms.Label lblDriverCardTypeName;
		private System.Windows.Forms.Button btnBusinessLineSearch;
		private System.Windows.Forms.Button btnDriverNameSearch;
		private System.Windows.Forms.Button btnCreditSearch;
		private System.Windows.Forms.TextBox txtCreditName;
		private System.Windows.Forms.Label lblCreditName;
		private System.Windows.Forms.Button btnSexSearch;
		private System.Windows.Forms.TextBox txtDriverSex;
		private System.Windows.Forms.TextBox txtBusinessLineName;
		private System.Windows.Forms.Label lblBusinessLineName;
		private System.Windows.Forms.Label lblDriverSex;
		private System.Windows.Forms.TextBox txtDriverName;
		private System.Windows.Forms.Label lblDriverName;
		private System.Windows.Forms.TextBox txtDriverId;
		private System.Windows.Forms.Label lblDriverId;
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.TextBox txtDriverCard;
		private System.Windows.Forms.Label lblDriverCard;
		/// <summary>
		/// Edit controls with a trailing 1, and the contact fields further down, are bound to the
		/// Drivers table by BindData. Values typed or chosen into them reach the current Drivers
		/// row through those bindings.
		/// </summary>
		private System.Windows.Forms.TextBox txtDriverName1;
		private System.Windows.Forms.Label lblDriverName1;
		private System.Windows.Forms.TextBox txtDriverId1;
		private System.Windows.Forms.Label lblDriverId1;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.Button btnDriverImage;
		private System.Windows.Forms.Button btnClearDriverImage;
		private System.Windows.Forms.PictureBox pbDriverImage;
		private System.Windows.Forms.TextBox txtDriverSex1;
		private System.Windows.Forms.Button btnSexSearch1;
		private System.Windows.Forms.Label lblDriverSex1;
		private System.Windows.Forms.TextBox txtDriverCardTypeName1;
		private System.Windows.Forms.Button btnDriverCardTypeSearch1;
		private System.Windows.Forms.Label lblDriverCardTypeName1;
		private System.Windows.Forms.TextBox txtBusinessLineName1;
		private System.Windows.Forms.Button btnBusinessLineSearch1;
		private System.Windows.Forms.Label lblBusinessLineName1;
		private System.Windows.Forms.TextBox txtCostConditionName1;
		private System.Windows.Forms.Button btnCostConditionSearch1;
		private System.Windows.Forms.Label lblCostConditionName1;
		private System.Windows.Forms.TextBox txtCreditName1;
		private System.Windows.Forms.Button btnCreditSearch1;
		private System.Windows.Forms.Label lblCreditName1;
		private System.Windows.Forms.DateTimePicker dtpDriverStartDate;
		private System.Windows.Forms.Label lblDriverStartDate;
		private System.Windows.Forms.TextBox txtDiplomaName;
		private System.Windows.Forms.Button btnDiplomaSearch;
		private System.Windows.Forms.Label lblDiplomaName;
		private System.Windows.Forms.TextBox txtDriverIdentity;
		private System.Windows.Forms.Label lblDriverIdentity;
		private System.Windows.Forms.DateTimePicker dtpDriverBirthday;
		private System.Windows.Forms.Label lblDriverBirthday;
		private System.Windows.Forms.TextBox txtDriverTruckCard1;
		private System.Windows.Forms.Label lblDriverTruckCard1;
		private System.Windows.Forms.GroupBox gbDriverContact;
		private System.Windows.Forms.TextBox txtDriverPhone;
		private System.Windows.Forms.Label lblDriverPhone;
		private System.Windows.Forms.TextBox txtDriverHandset;
		private System.Windows.Forms.Label lblDriverHandset;
		private System.Windows.Forms.TextBox txtDriverEmail;
		private System.Windows.Forms.Label lblDriverEmail;
		private System.Windows.Forms.TextBox txtCountryName;
		private System.Windows.Forms.Button btnCountrySearch;
		private System.Windows.Forms.Label lblCountryName;
		private System.Windows.Forms.TextBox txtProvinceName;
		private System.Windows.Forms.Button btnProvinceSearch;
		private System.Windows.Forms.Label lblProvinceName;
		private System.Windows.Forms.TextBox txtCityName;
		private System.Windows.Forms.Button btnCitySearch;
		private System.Windows.Forms.Label lblCityName;
		private System.Windows.Forms.TextBox txtDriverZipCode;
		private System.Windows.Forms.Label lblDriverZipCode;
		private System.Windows.Forms.TextBox txtDriverAddress;
		private System.Windows.Forms.Button btnAreaSearch;
		private System.Windows.Forms.Label lblDriverAddress;
		private System.Windows.Forms.Label lblRemark;
		private System.Windows.Forms.TextBox txtRemark;
		/// <summary>
		/// Read-only copy of the current driver id, shown on the contact, check and accident pages
		/// so the user can see whose data is listed. ShowInfo and btnOther_Click keep it in step
		/// with txtDriverId1.
		/// </summary>
		private System.Windows.Forms.TextBox txtDriverIdShow;
		private System.Windows.Forms.Label lblDriverIdShow;
		/// <summary>
		/// Record counters for the two grids. They sit at the same spot as txtNavigation, and the
		/// page handlers make exactly one of the three visible.
		/// </summary>
		private System.Windows.Forms.TextBox txtNavigationDriverCheckItem;
		private System.Windows.Forms.TextBox txtNavigationDriverAccidentItem;
		private System.Windows.Forms.DataGrid dgDriverCheckItem;
		private System.Windows.Forms.DataGrid dgDriverAccidentItem;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Business-layer objects reused for every fetch and save. driver serves both the query and
		/// the first UpdateDrivers call, while driverCheckItem and driverAccidentItem save the two
		/// child tables after it.
		/// </summary>
		private Drivers driver = new Drivers();
		private DriverCheckItems driverCheckItem = new DriverCheckItems();
		private DriverAccidentItems driverAccidentItem = new DriverAccidentItems();
		private DriverCardTypes driverCardType = new DriverCardTypes();
		private BusinessLines businessLine = new BusinessLines();
		private CostConditions costCondition = new CostConditions();
		private Credits credit = new Credits();
		/// <summary>
		/// Null until the first successful query, and most handlers test it (and a non-empty
		/// Drivers table) before touching rows. Besides the three edited tables, it carries the
		/// Diplomas, BusinessLines, CostConditions, Credits, DriverCardTypes, Countrys, Provinces,
		/// Citys and Areas tables that the edit-page choosers read.
		/// </summary>
		private DataSet drivers = null;
		/// <summary>
		/// Lookup lists fetched once on Load for the query-panel choosers. Load treats a null in
		/// any of them as a database error and disables querying.
		/// </summary>
		private DataSet driverCardTypes = null;
		private DataSet businessLines = null;
		private DataSet costConditions = null;
		private DataSet credits = null;
		/// <summary>
		/// Short driver list from Load. It feeds the driver-name chooser and is passed to
		/// CheckPrimaryKeyUnlimited whenever a new driver's id is validated on save or close.
		/// </summary>
		private DataSet driversName = null;

		/// <summary>
		/// Views over the two child tables, created on each query and filtered by the current
		/// driver id so the grids list only that driver's records. They stay null before the first
		/// query.
		/// </summary>
		private DataView dvDriverCheckItems = null;
		private DataView dvDriverAccidentItems = null;

		#region "构造函数"
		/// <summary>
		/// RefreshForm casts MdiParent back to frmMain, so the form must be opened with a frmMain
		/// parent. iAssist is kept in the inherited assist field and supplies the company id,
		/// employee id and report header used throughout.
		/// </summary>
		public frmDriverInput(frmMain parent, Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			this.MdiParent = parent;
			this.assist = iAssist;
		}
		#endregion

		#region "释放所有正在使用的资源"
		/// <summary>
		/// Releases the designer container when called from Dispose(), then lets the base form
		/// release its own resources. The business objects and DataSets held in fields are not
		/// touched here.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region "Windows 窗体设计器生成的代码"
		/// <summary>
		/// Builds the designer layout. pn1 to pn4 all occupy the rectangle at 208,160 sized
		/// 576×312, so they overlap exactly and whichever is on top is the page seen: basic and
		/// setting info, contact info, check grid, accident grid. btnOther4, tv, the id display and
		/// both record counters start hidden. btnHidden is the AcceptButton, so pressing Enter on
		/// the form runs the query.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDriverInput));
			this.txtDriverTruckCard = new System.Windows.Forms.TextBox();
			this.lblDriverTruckCard = new System.Windows.Forms.Label();
			this.btnCostConditionSearch = new System.Windows.Forms.Button();
			this.txtCostConditionName = new System.Windows.Forms.TextBox();
			this.lblCostConditionName = new System.Windows.Forms.Label();
			this.btnDriverCardTypeSearch = new System.Windows.Forms.Button();
			this.txtDriverCardTypeName = new System.Windows.Forms.TextBox();
			this.lblDriverCardTypeName = new System.Windows.Forms.Label();
			this.btnBusinessLineSearch = new System.Windows.Forms.Button();
			this.btnDriverNameSearch = new System.Windows.Forms.Button();
			this.btnCreditSearch = new System.Windows.Forms.Button();
			this.txtCreditName = new System.Windows.Forms.TextBox();
			this.lblCreditName = new System.Windows.Forms.Label();
			this.btnSexSearch = new System.Windows.Forms.Button();
			this.txtDriverSex = new System.Windows.Forms.TextBox();
			this.txtBusinessLineName = new System.Windows.Forms.TextBox();
			this.lblBusinessLineName = new System.Windows.Forms.Label();
			this.lblDriverSex = new System.Windows.Forms.Label();
			this.txtDriverName = new System.Windows.Forms.TextBox();
			this.lblDriverName = new System.Windows.Forms.Label();
			this.txtDriverId = new System.Windows.Forms.TextBox();
			this.lblDriverId = new System.Windows.Forms.Label();
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.txtDriverCard = new System.Windows.Forms.TextBox();
			this.lblDriverCard = new System.Windows.Forms.Label();
			this.txtDriverName1 = new System.Windows.Forms.TextBox();
			this.lblDriverName1 = new System.Windows.Forms.Label();
			this.txtDriverId1 = new System.Windows.Forms.TextBox();
			this.lblDriverId1 = new System.Windows.Forms.Label();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.btnDriverImage = new System.Windows.Forms.Button();
			this.btnClearDriverImage = new System.Windows.Forms.Button();
			this.pbDriverImage = new System.Windows.Forms.PictureBox();
			this.txtDriverSex1 = new System.Windows.Forms.TextBox();
			this.btnSexSearch1 = new System.Windows.Forms.Button();
			this.lblDriverSex1 = new System.Windows.Forms.Label();
			this.txtDriverCardTypeName1 = new System.Windows.Forms.TextBox();
			this.btnDriverCardTypeSearch1 = new System.Windows.Forms.Button();
			this.lblDriverCardTypeName1 = new System.Windows.Forms.Label();
			this.txtBusinessLineName1 = new System.Windows.Forms.TextBox();
			this.btnBusinessLineSearch1 = new System.Windows.Forms.Button();
			this.lblBusinessLineName1 = new System.Windows.Forms.Label();
			this.txtCostConditionName1 = new System.Windows.Forms.TextBox();
			this.btnCostConditionSearch1 = new System.Windows.Forms.Button();
			this.lblCostConditionName1 = new System.Windows.Forms.Label();
			this.txtCreditName1 = new System.Windows.Forms.TextBox();
			this.btnCreditSearch1 = new System.Windows.Forms.Button();
			this.lblCreditName1 = new System.Windows.Forms.Label();
			this.dtpDriverStartDate = new System.Windows.Forms.DateTimePicker();
			this.lblDriverStartDate = new System.Windows.Forms.Label();
			this.txtDiplomaName = new System.Windows.Forms.TextBox();
			this.btnDiplomaSearch = new System.Windows.Forms.Button();
			this.lblDiplomaName = new System.Windows.Forms.Label();
			this.txtDriverIdentity = new System.Windows.Forms.TextBox();
			this.lblDriverIdentity = new System.Windows.Forms.Label();
			this.dtpDriverBirthday = new System.Windows.Forms.DateTimePicker();
			this.lblDriverBirthday = new System.Windows.Forms.Label();
			this.txtDriverTruckCard1 = new System.Windows.Forms.TextBox();
			this.lblDriverTruckCard1 = new System.Windows.Forms.Label();
			this.gbDriverContact = new System.Windows.Forms.GroupBox();
			this.txtDriverPhone = new System.Windows.Forms.TextBox();
			this.lblDriverPhone = new System.Windows.Forms.Label();
			this.txtDriverHandset = new System.Windows.Forms.TextBox();
			this.lblDriverHandset = new System.Windows.Forms.Label();
			this.txtDriverEmail = new System.Windows.Forms.TextBox();
			this.lblDriverEmail = new System.Windows.Forms.Label();
			this.txtCountryName = new System.Windows.Forms.TextBox();
			this.btnCountrySearch = new System.Windows.Forms.Button();
			this.lblCountryName = new System.Windows.Forms.Label();
			this.txtProvinceName = new System.Windows.Forms.TextBox();
			this.btnProvinceSearch = new System.Windows.Forms.Button();
			this.lblProvinceName = new System.Windows.Forms.Label();
			this.txtCityName = new System.Windows.Forms.TextBox();
			this.btnCitySearch = new System.Windows.Forms.Button();
			this.lblCityName = new System.Windows.Forms.Label();
			this.txtDriverZipCode = new System.Windows.Forms.TextBox();
			this.lblDriverZipCode = new System.Windows.Forms.Label();
			this.txtDriverAddress = new System.Windows.Forms.TextBox();
			this.btnAreaSearch = new System.Windows.Forms.Button();
			this.lblDriverAddress = new System.Windows.Forms.Label();
			this.lblRemark = new System.Windows.Forms.Label();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.txtDriverIdShow = new System.Windows.Forms.TextBox();
			this.lblDriverIdShow = new System.Windows.Forms.Label();
			this.txtNavigationDriverCheckItem = new System.Windows.Forms.TextBox();
			this.txtNavigationDriverAccidentItem = new System.Windows.Forms.TextBox();
			this.dgDriverCheckItem = new System.Windows.Forms.DataGrid();
			this.dgDriverAccidentItem = new System.Windows.Forms.DataGrid();
			this.pn3.SuspendLayout();
			this.pn4.SuspendLayout();
			this.gbQuery.SuspendLayout();
			this.pn1.SuspendLayout();
			this.pn2.SuspendLayout();
			this.gbBasicInfo.SuspendLayout();
			this.gbInfo.SuspendLayout();
			this.gbDriverContact.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgDriverCheckItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgDriverAccidentItem)).BeginInit();
			this.SuspendLayout();
			// 
			// lv
			// 
			this.lv.Location = new System.Drawing.Point(8, 136);
			this.lv.Name = "lv";
			this.lv.Size = new System.Drawing.Size(192, 364);
			// 
			// btnOther2
			// 
			this.btnOther2.Location = new System.Drawing.Point(360, 136);
			this.btnOther2.Name = "btnOther2";
			this.btnOther2.Text = "年审记录";
			this.btnOther2.Click += new System.EventHandler(this.btnOther2_Click);
			// 
			// btnOther3
			// 
			this.btnOther3.Location = new System.Drawing.Point(432, 136);
			this.btnOther3.Name = "btnOther3";
			this.btnOther3.Text = "事故记录";
			this.btnOther3.Click += new System.EventHandler(this.btnOther3_Click);
			// 
			// btnOther4
			// 
			this.btnOther4.Location = new System.Drawing.Point(504, 136);
			this.btnOther4.Name = "btnOther4";
			this.btnOther4.Visible = false;
			// 
			// pn3
			// 
			this.pn3.Controls.Add(this.dgDriverCheckItem);
			this.pn3.Location = new System.Drawing.Point(208, 160);
			this.pn3.Name = "pn3";
			this.pn3.Size = new System.Drawing.Size(576, 312);
			// 
			// pn4
			// 
			this.pn4.Controls.Add(this.dgDriverAccidentItem);
			this.pn4.Location = new System.Drawing.Point(208, 160);
			this.pn4.Name = "pn4";
			this.pn4.Size = new System.Drawing.Size(576, 312);
			// 
			// pn5
			// 
			this.pn5.Location = new System.Drawing.Point(208, 224);
			this.pn5.Name = "pn5";
			this.pn5.Size = new System.Drawing.Size(0, 0);
			// 
			// txtQuery
			// 
			this.txtQuery.Name = "txtQuery";
			this.txtQuery.TextChanged += new System.EventHandler(this.txtQuery_TextChanged);
			// 
			// lblQuery
			// 
			this.lblQuery.Name = "lblQuery";
			// 
			// txtNavigation
			// 
			this.txtNavigation.Name = "txtNavigation";
			// 
			// lblNavigation
			// 
			this.lblNavigation.Name = "lblNavigation";
			// 
			// tb
			// 
			this.tb.Name = "tb";
			this.tb.Size = new System.Drawing.Size(790, 42);
			this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
			// 
			// btnHidden
			// 
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.txtDriverTruckCard);
			this.gbQuery.Controls.Add(this.lblDriverTruckCard);
			this.gbQuery.Controls.Add(this.btnCostConditionSearch);
			this.gbQuery.Controls.Add(this.txtCostConditionName);
			this.gbQuery.Controls.Add(this.lblCostConditionName);
			this.gbQuery.Controls.Add(this.btnDriverCardTypeSearch);
			this.gbQuery.Controls.Add(this.txtDriverCardTypeName);
			this.gbQuery.Controls.Add(this.lblDriverCardTypeName);
			this.gbQuery.Controls.Add(this.btnBusinessLineSearch);
			this.gbQuery.Controls.Add(this.btnDriverNameSearch);
			this.gbQuery.Controls.Add(this.btnCreditSearch);
			this.gbQuery.Controls.Add(this.txtCreditName);
			this.gbQuery.Controls.Add(this.lblCreditName);
			this.gbQuery.Controls.Add(this.btnSexSearch);
			this.gbQuery.Controls.Add(this.txtDriverSex);
			this.gbQuery.Controls.Add(this.txtBusinessLineName);
			this.gbQuery.Controls.Add(this.lblBusinessLineName);
			this.gbQuery.Controls.Add(this.lblDriverSex);
			this.gbQuery.Controls.Add(this.txtDriverName);
			this.gbQuery.Controls.Add(this.lblDriverName);
			this.gbQuery.Controls.Add(this.txtDriverId);
			this.gbQuery.Controls.Add(this.lblDriverId);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(776, 80);
			// 
			// tv
			// 
			this.tv.Location = new System.Drawing.Point(8, 136);
			this.tv.Name = "tv";
			this.tv.Size = new System.Drawing.Size(192, 364);
			this.tv.Visible = false;
			// 
			// pn1
			// 
			this.pn1.Controls.Add(this.gbInfo);
			this.pn1.Controls.Add(this.gbBasicInfo);
			this.pn1.Location = new System.Drawing.Point(208, 160);
			this.pn1.Name = "pn1";
			this.pn1.Size = new System.Drawing.Size(576, 312);
			// 
			// btnBasic
			// 
			this.btnBasic.Location = new System.Drawing.Point(216, 136);
			this.btnBasic.Name = "btnBasic";
			this.btnBasic.Click += new System.EventHandler(this.btnBasic_Click);
			// 
			// btnOther
			// 
			this.btnOther.Location = new System.Drawing.Point(288, 136);
			this.btnOther.Name = "btnOther";
			this.btnOther.Text = "联系信息";
			this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
			// 
			// pn2
			// 
			this.pn2.Controls.Add(this.gbDriverContact);
			this.pn2.Location = new System.Drawing.Point(208, 160);
			this.pn2.Name = "pn2";
			this.pn2.Size = new System.Drawing.Size(576, 312);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// txtDriverTruckCard
			// 
			this.txtDriverTruckCard.BackColor = System.Drawing.SystemColors.Window;
			this.txtDriverTruckCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverTruckCard.Location = new System.Drawing.Point(616, 16);
			this.txtDriverTruckCard.MaxLength = 50;
			this.txtDriverTruckCard.Name = "txtDriverTruckCard";
			this.txtDriverTruckCard.Size = new System.Drawing.Size(120, 21);
			this.txtDriverTruckCard.TabIndex = 200;
			this.txtDriverTruckCard.Text = "";
			// 
			// lblDriverTruckCard
			// 
			this.lblDriverTruckCard.Location = new System.Drawing.Point(560, 19);
			this.lblDriverTruckCard.Name = "lblDriverTruckCard";
			this.lblDriverTruckCard.Size = new System.Drawing.Size(56, 16);
			this.lblDriverTruckCard.TabIndex = 201;
			this.lblDriverTruckCard.Text = "车牌号码";
			// 
			// btnCostConditionSearch
			// 
			this.btnCostConditionSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCostConditionSearch.ImageIndex = 12;
			this.btnCostConditionSearch.ImageList = this.il;
			this.btnCostConditionSearch.Location = new System.Drawing.Point(528, 48);
			this.btnCostConditionSearch.Name = "btnCostConditionSearch";
			this.btnCostConditionSearch.Size = new System.Drawing.Size(24, 21);
			this.btnCostConditionSearch.TabIndex = 202;
			this.tt.SetToolTip(this.btnCostConditionSearch, "选择收费情况");
			this.btnCostConditionSearch.Click += new System.EventHandler(this.btnCostConditionSearch_Click);
			// 
			// txtCostConditionName
			// 
			this.txtCostConditionName.BackColor = System.Drawing.SystemColors.Window;
			this.txtCostConditionName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCostConditionName.Location = new System.Drawing.Point(432, 48);
			this.txtCostConditionName.MaxLength = 50;
			this.txtCostConditionName.Name = "txtCostConditionName";
			this.txtCostConditionName.Size = new System.Drawing.Size(104, 21);
			this.txtCostConditionName.TabIndex = 203;
			this.txtCostConditionName.Text = "";
			// 
			// lblCostConditionName
			// 
			this.lblCostConditionName.Location = new System.Drawing.Point(376, 51);
			this.lblCostConditionName.Name = "lblCostConditionName";
			this.lblCostConditionName.Size = new System.Drawing.Size(56, 16);
			this.lblCostConditionName.TabIndex = 204;
			this.lblCostConditionName.Text = "收费情况";
			// 
			// btnDriverCardTypeSearch
			// 
			this.btnDriverCardTypeSearch.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.btnDriverCardTypeSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDriverCardTypeSearch.ImageIndex = 12;
			this.btnDriverCardTypeSearch.ImageList = this.il;
			this.btnDriverCardTypeSearch.Location = new System.Drawing.Point(160, 48);
			this.btnDriverCardTypeSearch.Name = "btnDriverCardTypeSearch";
			this.btnDriverCardTypeSearch.Size = new System.Drawing.Size(24, 21);
			this.btnDriverCardTypeSearch.TabIndex = 205;
			this.tt.SetToolTip(this.btnDriverCardTypeSearch, "选择驾照类型");
			this.btnDriverCardTypeSearch.Click += new System.EventHandler(this.btnDriverCardTypeSearch_Click);
			// 
			// txtDriverCardTypeName
			// 
			this.txtDriverCardTypeName.BackColor = System.Drawing.SystemColors.Window;
			this.txtDriverCardTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverCardTypeName.Location = new System.Drawing.Point(64, 48);
			this.txtDriverCardTypeName.MaxLength = 50;
			this.txtDriverCardTypeName.Name = "txtDriverCardTypeName";
			this.txtDriverCardTypeName.Size = new System.Drawing.Size(104, 21);
			this.txtDriverCardTypeName.TabIndex = 206;
			this.txtDriverCardTypeName.Text = "";
			// 
			// lblDriverCardTypeName
			// 
			this.lblDriverCardTypeName.Location = new System.Drawing.Point(8, 51);
			this.lblDriverCardTypeName.Name = "lblDriverCardTypeName";
			this.lblDriverCardTypeName.Size = new System.Drawing.Size(72, 16);
			this.lblDriverCardTypeName.TabIndex = 207;
			this.lblDriverCardTypeName.Text = "驾照类型";
			// 
			// btnBusinessLineSearch
			// 
			this.btnBusinessLineSearch.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.btnBusinessLineSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnBusinessLineSearch.ImageIndex = 12;
			this.btnBusinessLineSearch.ImageList = this.il;
			this.btnBusinessLineSearch.Location = new System.Drawing.Point(344, 48);
			this.btnBusinessLineSearch.Name = "btnBusinessLineSearch";
			this.btnBusinessLineSearch.Size = new System.Drawing.Size(24, 21);
			this.btnBusinessLineSearch.TabIndex = 208;
			this.tt.SetToolTip(this.btnBusinessLineSearch, "选择经营线路");
			this.btnBusinessLineSearch.Click += new System.EventHandler(this.btnBusinessLineSearch_Click);
			// 
			// btnDriverNameSearch
			// 
			this.btnDriverNameSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDriverNameSearch.ImageIndex = 12;
			this.btnDriverNameSearch.ImageList = this.il;
			this.btnDriverNameSearch.Location = new System.Drawing.Point(344, 16);
			this.btnDriverNameSearch.Name = "btnDriverNameSearch";
			this.btnDriverNameSearch.Size = new System.Drawing.Size(24, 21);
			this.btnDriverNameSearch.TabIndex = 209;
			this.tt.SetToolTip(this.btnDriverNameSearch, "选择司机姓名");
			this.btnDriverNameSearch.Click += new System.EventHandler(this.btnDriverNameSearch_Click);
			// 
			// btnCreditSearch
			// 
			this.btnCreditSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCreditSearch.ImageIndex = 12;
			this.btnCreditSearch.ImageList = this.il;
			this.btnCreditSearch.Location = new System.Drawing.Point(712, 48);
			this.btnCreditSearch.Name = "btnCreditSearch";
			this.btnCreditSearch.Size = new System.Drawing.Size(24, 21);
			this.btnCreditSearch.TabIndex = 210;
			this.tt.SetToolTip(this.btnCreditSearch, "选择信誉情况");
			this.btnCreditSearch.Click += new System.EventHandler(this.btnCreditSearch_Click);
			// 
			// txtCreditName
			// 
			this.txtCreditName.BackColor = System.Drawing.SystemColors.Window;
			this.txtCreditName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCreditName.Location = new System.Drawing.Point(616, 48);
			this.txtCreditName.MaxLength = 50;
			this.txtCreditName.Name = "txtCreditName";
			this.txtCreditName.Size = new System.Drawing.Size(104, 21);
			this.txtCreditName.TabIndex = 211;
			this.txtCreditName.Text = "";
			// 
			// lblCreditName
			// 
			this.lblCreditName.Location = new System.Drawing.Point(560, 51);
			this.lblCreditName.Name = "lblCreditName";
			this.lblCreditName.Size = new System.Drawing.Size(56, 16);
			this.lblCreditName.TabIndex = 212;
			this.lblCreditName.Text = "信誉情况";
			// 
			// btnSexSearch
			// 
			this.btnSexSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSexSearch.ImageIndex = 12;
			this.btnSexSearch.ImageList = this.il;
			this.btnSexSearch.Location = new System.Drawing.Point(528, 16);
			this.btnSexSearch.Name = "btnSexSearch";
			this.btnSexSearch.Size = new System.Drawing.Size(24, 21);
			this.btnSexSearch.TabIndex = 213;
			this.tt.SetToolTip(this.btnSexSearch, "选择司机性别");
			this.btnSexSearch.Click += new System.EventHandler(this.btnSexSearch_Click);
			// 
			// txtDriverSex
			// 
			this.txtDriverSex.BackColor = System.Drawing.SystemColors.Window;
			this.txtDriverSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverSex.Location = new System.Drawing.Point(432, 16);
			this.txtDriverSex.MaxLength = 2;
			this.txtDriverSex.Name = "txtDriverSex";
			this.txtDriverSex.Size = new System.Drawing.Size(104, 21);
			this.txtDriverSex.TabIndex = 214;
			this.txtDriverSex.Text = "";
			// 
			// txtBusinessLineName
			// 
			this.txtBusinessLineName.BackColor = System.Drawing.SystemColors.Window;
			this.txtBusinessLineName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtBusinessLineName.Location = new System.Drawing.Point(248, 48);
			this.txtBusinessLineName.MaxLength = 50;
			this.txtBusinessLineName.Name = "txtBusinessLineName";
			this.txtBusinessLineName.Size = new System.Drawing.Size(104, 21);
			this.txtBusinessLineName.TabIndex = 215;
			this.txtBusinessLineName.Text = "";
			// 
			// lblBusinessLineName
			// 
			this.lblBusinessLineName.Location = new System.Drawing.Point(192, 51);
			this.lblBusinessLineName.Name = "lblBusinessLineName";
			this.lblBusinessLineName.Size = new System.Drawing.Size(72, 16);
			this.lblBusinessLineName.TabIndex = 216;
			this.lblBusinessLineName.Text = "经营线路";
			// 
			// lblDriverSex
			// 
			this.lblDriverSex.Location = new System.Drawing.Point(376, 19);
			this.lblDriverSex.Name = "lblDriverSex";
			this.lblDriverSex.Size = new System.Drawing.Size(56, 16);
			this.lblDriverSex.TabIndex = 217;
			this.lblDriverSex.Text = "司机性别";
			// 
			// txtDriverName
			// 
			this.txtDriverName.BackColor = System.Drawing.Color.White;
			this.txtDriverName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverName.Location = new System.Drawing.Point(248, 16);
			this.txtDriverName.MaxLength = 8;
			this.txtDriverName.Name = "txtDriverName";
			this.txtDriverName.Size = new System.Drawing.Size(104, 21);
			this.txtDriverName.TabIndex = 218;
			this.txtDriverName.Text = "";
			// 
			// lblDriverName
			// 
			this.lblDriverName.Location = new System.Drawing.Point(192, 19);
			this.lblDriverName.Name = "lblDriverName";
			this.lblDriverName.Size = new System.Drawing.Size(88, 19);
			this.lblDriverName.TabIndex = 219;
			this.lblDriverName.Text = "司机姓名";
			// 
			// txtDriverId
			// 
			this.txtDriverId.BackColor = System.Drawing.Color.White;
			this.txtDriverId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverId.Location = new System.Drawing.Point(64, 16);
			this.txtDriverId.MaxLength = 16;
			this.txtDriverId.Name = "txtDriverId";
			this.txtDriverId.Size = new System.Drawing.Size(120, 21);
			this.txtDriverId.TabIndex = 220;
			this.txtDriverId.Text = "";
			// 
			// lblDriverId
			// 
			this.lblDriverId.Location = new System.Drawing.Point(8, 19);
			this.lblDriverId.Name = "lblDriverId";
			this.lblDriverId.Size = new System.Drawing.Size(72, 16);
			this.lblDriverId.TabIndex = 221;
			this.lblDriverId.Text = "司机编号";
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.Controls.Add(this.txtDriverCard);
			this.gbBasicInfo.Controls.Add(this.lblDriverCard);
			this.gbBasicInfo.Controls.Add(this.txtDriverName1);
			this.gbBasicInfo.Controls.Add(this.lblDriverName1);
			this.gbBasicInfo.Controls.Add(this.txtDriverId1);
			this.gbBasicInfo.Controls.Add(this.lblDriverId1);
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 8);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(560, 48);
			this.gbBasicInfo.TabIndex = 222;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "基本信息";
			// 
			// txtDriverCard
			// 
			this.txtDriverCard.BackColor = System.Drawing.Color.White;
			this.txtDriverCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverCard.Location = new System.Drawing.Point(432, 16);
			this.txtDriverCard.MaxLength = 50;
			this.txtDriverCard.Name = "txtDriverCard";
			this.txtDriverCard.Size = new System.Drawing.Size(120, 21);
			this.txtDriverCard.TabIndex = 223;
			this.txtDriverCard.Text = "";
			// 
			// lblDriverCard
			// 
			this.lblDriverCard.Location = new System.Drawing.Point(376, 19);
			this.lblDriverCard.Name = "lblDriverCard";
			this.lblDriverCard.Size = new System.Drawing.Size(72, 16);
			this.lblDriverCard.TabIndex = 224;
			this.lblDriverCard.Text = "驾照号码";
			// 
			// txtDriverName1
			// 
			this.txtDriverName1.BackColor = System.Drawing.Color.White;
			this.txtDriverName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverName1.Location = new System.Drawing.Point(248, 16);
			this.txtDriverName1.MaxLength = 8;
			this.txtDriverName1.Name = "txtDriverName1";
			this.txtDriverName1.Size = new System.Drawing.Size(120, 21);
			this.txtDriverName1.TabIndex = 225;
			this.txtDriverName1.Text = "";
			// 
			// lblDriverName1
			// 
			this.lblDriverName1.Location = new System.Drawing.Point(192, 19);
			this.lblDriverName1.Name = "lblDriverName1";
			this.lblDriverName1.Size = new System.Drawing.Size(72, 16);
			this.lblDriverName1.TabIndex = 226;
			this.lblDriverName1.Text = "司机姓名";
			// 
			// txtDriverId1
			// 
			this.txtDriverId1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverId1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverId1.Location = new System.Drawing.Point(64, 16);
			this.txtDriverId1.MaxLength = 16;
			this.txtDriverId1.Name = "txtDriverId1";
			this.txtDriverId1.ReadOnly = true;
			this.txtDriverId1.Size = new System.Drawing.Size(120, 21);
			this.txtDriverId1.TabIndex = 227;
			this.txtDriverId1.Text = "";
			// 
			// lblDriverId1
			// 
			this.lblDriverId1.Location = new System.Drawing.Point(8, 19);
			this.lblDriverId1.Name = "lblDriverId1";
			this.lblDriverId1.Size = new System.Drawing.Size(72, 16);
			this.lblDriverId1.TabIndex = 228;
			this.lblDriverId1.Text = "司机编号";
			// 
			// gbInfo
			// 
			this.gbInfo.Controls.Add(this.btnDriverImage);
			this.gbInfo.Controls.Add(this.btnClearDriverImage);
			this.gbInfo.Controls.Add(this.pbDriverImage);
			this.gbInfo.Controls.Add(this.txtDriverSex1);
			this.gbInfo.Controls.Add(this.btnSexSearch1);
			this.gbInfo.Controls.Add(this.lblDriverSex1);
			this.gbInfo.Controls.Add(this.txtDriverCardTypeName1);
			this.gbInfo.Controls.Add(this.btnDriverCardTypeSearch1);
			this.gbInfo.Controls.Add(this.lblDriverCardTypeName1);
			this.gbInfo.Controls.Add(this.txtBusinessLineName1);
			this.gbInfo.Controls.Add(this.btnBusinessLineSearch1);
			this.gbInfo.Controls.Add(this.lblBusinessLineName1);
			this.gbInfo.Controls.Add(this.txtCostConditionName1);
			this.gbInfo.Controls.Add(this.btnCostConditionSearch1);
			this.gbInfo.Controls.Add(this.lblCostConditionName1);
			this.gbInfo.Controls.Add(this.txtCreditName1);
			this.gbInfo.Controls.Add(this.btnCreditSearch1);
			this.gbInfo.Controls.Add(this.lblCreditName1);
			this.gbInfo.Controls.Add(this.dtpDriverStartDate);
			this.gbInfo.Controls.Add(this.lblDriverStartDate);
			this.gbInfo.Controls.Add(this.txtDiplomaName);
			this.gbInfo.Controls.Add(this.btnDiplomaSearch);
			this.gbInfo.Controls.Add(this.lblDiplomaName);
			this.gbInfo.Controls.Add(this.txtDriverIdentity);
			this.gbInfo.Controls.Add(this.lblDriverIdentity);
			this.gbInfo.Controls.Add(this.dtpDriverBirthday);
			this.gbInfo.Controls.Add(this.lblDriverBirthday);
			this.gbInfo.Controls.Add(this.txtDriverTruckCard1);
			this.gbInfo.Controls.Add(this.lblDriverTruckCard1);
			this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbInfo.Location = new System.Drawing.Point(8, 64);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(560, 240);
			this.gbInfo.TabIndex = 229;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "设置信息";
			// 
			// btnDriverImage
			// 
			this.btnDriverImage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDriverImage.Location = new System.Drawing.Point(384, 16);
			this.btnDriverImage.Name = "btnDriverImage";
			this.btnDriverImage.TabIndex = 230;
			this.btnDriverImage.Text = "查找图片";
			this.btnDriverImage.Click += new System.EventHandler(this.btnDriverImage_Click);
			// 
			// btnClearDriverImage
			// 
			this.btnClearDriverImage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnClearDriverImage.Location = new System.Drawing.Point(384, 48);
			this.btnClearDriverImage.Name = "btnClearDriverImage";
			this.btnClearDriverImage.TabIndex = 231;
			this.btnClearDriverImage.Text = "删除图片";
			this.btnClearDriverImage.Click += new System.EventHandler(this.btnClearDriverImage_Click);
			// 
			// pbDriverImage
			// 
			this.pbDriverImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbDriverImage.Location = new System.Drawing.Point(472, 16);
			this.pbDriverImage.Name = "pbDriverImage";
			this.pbDriverImage.Size = new System.Drawing.Size(80, 88);
			this.pbDriverImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbDriverImage.TabIndex = 232;
			this.pbDriverImage.TabStop = false;
			// 
			// txtDriverSex1
			// 
			this.txtDriverSex1.BackColor = System.Drawing.Color.White;
			this.txtDriverSex1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverSex1.Location = new System.Drawing.Point(64, 16);
			this.txtDriverSex1.MaxLength = 2;
			this.txtDriverSex1.Name = "txtDriverSex1";
			this.txtDriverSex1.Size = new System.Drawing.Size(104, 21);
			this.txtDriverSex1.TabIndex = 233;
			this.txtDriverSex1.Text = "";
			// 
			// btnSexSearch1
			// 
			this.btnSexSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSexSearch1.ImageIndex = 12;
			this.btnSexSearch1.ImageList = this.il;
			this.btnSexSearch1.Location = new System.Drawing.Point(160, 16);
			this.btnSexSearch1.Name = "btnSexSearch1";
			this.btnSexSearch1.Size = new System.Drawing.Size(24, 21);
			this.btnSexSearch1.TabIndex = 234;
			this.tt.SetToolTip(this.btnSexSearch1, "选择司机性别");
			this.btnSexSearch1.Click += new System.EventHandler(this.btnSexSearch1_Click);
			// 
			// lblDriverSex1
			// 
			this.lblDriverSex1.Location = new System.Drawing.Point(8, 19);
			this.lblDriverSex1.Name = "lblDriverSex1";
			this.lblDriverSex1.Size = new System.Drawing.Size(72, 16);
			this.lblDriverSex1.TabIndex = 235;
			this.lblDriverSex1.Text = "司机性别";
			// 
			// txtDriverCardTypeName1
			// 
			this.txtDriverCardTypeName1.BackColor = System.Drawing.Color.White;
			this.txtDriverCardTypeName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverCardTypeName1.Location = new System.Drawing.Point(64, 48);
			this.txtDriverCardTypeName1.MaxLength = 50;
			this.txtDriverCardTypeName1.Name = "txtDriverCardTypeName1";
			this.txtDriverCardTypeName1.Size = new System.Drawing.Size(104, 21);
			this.txtDriverCardTypeName1.TabIndex = 236;
			this.txtDriverCardTypeName1.Text = "";
			// 
			// btnDriverCardTypeSearch1
			// 
			this.btnDriverCardTypeSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDriverCardTypeSearch1.ImageIndex = 12;
			this.btnDriverCardTypeSearch1.ImageList = this.il;
			this.btnDriverCardTypeSearch1.Location = new System.Drawing.Point(160, 48);
			this.btnDriverCardTypeSearch1.Name = "btnDriverCardTypeSearch1";
			this.btnDriverCardTypeSearch1.Size = new System.Drawing.Size(24, 21);
			this.btnDriverCardTypeSearch1.TabIndex = 237;
			this.tt.SetToolTip(this.btnDriverCardTypeSearch1, "选择驾照类型");
			this.btnDriverCardTypeSearch1.Click += new System.EventHandler(this.btnDriverCardTypeSearch1_Click);
			// 
			// lblDriverCardTypeName1
			// 
			this.lblDriverCardTypeName1.Location = new System.Drawing.Point(8, 51);
			this.lblDriverCardTypeName1.Name = "lblDriverCardTypeName1";
			this.lblDriverCardTypeName1.Size = new System.Drawing.Size(72, 16);
			this.lblDriverCardTypeName1.TabIndex = 238;
			this.lblDriverCardTypeName1.Text = "驾照类型";
			// 
			// txtBusinessLineName1
			// 
			this.txtBusinessLineName1.BackColor = System.Drawing.Color.White;
			this.txtBusinessLineName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtBusinessLineName1.Location = new System.Drawing.Point(64, 80);
			this.txtBusinessLineName1.MaxLength = 50;
			this.txtBusinessLineName1.Name = "txtBusinessLineName1";
			this.txtBusinessLineName1.Size = new System.Drawing.Size(104, 21);
			this.txtBusinessLineName1.TabIndex = 239;
			this.txtBusinessLineName1.Text = "";
			// 
			// btnBusinessLineSearch1
			// 
			this.btnBusinessLineSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnBusinessLineSearch1.ImageIndex = 12;
			this.btnBusinessLineSearch1.ImageList = this.il;
			this.btnBusinessLineSearch1.Location = new System.Drawing.Point(160, 80);
			this.btnBusinessLineSearch1.Name = "btnBusinessLineSearch1";
			this.btnBusinessLineSearch1.Size = new System.Drawing.Size(24, 21);
			this.btnBusinessLineSearch1.TabIndex = 240;
			this.tt.SetToolTip(this.btnBusinessLineSearch1, "选择经营线路");
			this.btnBusinessLineSearch1.Click += new System.EventHandler(this.btnBusinessLineSearch1_Click);
			// 
			// lblBusinessLineName1
			// 
			this.lblBusinessLineName1.Location = new System.Drawing.Point(8, 83);
			this.lblBusinessLineName1.Name = "lblBusinessLineName1";
			this.lblBusinessLineName1.Size = new System.Drawing.Size(72, 16);
			this.lblBusinessLineName1.TabIndex = 241;
			this.lblBusinessLineName1.Text = "经营线路";
			// 
			// txtCostConditionName1
			// 
			this.txtCostConditionName1.BackColor = System.Drawing.Color.White;
			this.txtCostConditionName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCostConditionName1.Location = new System.Drawing.Point(64, 112);
			this.txtCostConditionName1.MaxLength = 50;
			this.txtCostConditionName1.Name = "txtCostConditionName1";
			this.txtCostConditionName1.Size = new System.Drawing.Size(104, 21);
			this.txtCostConditionName1.TabIndex = 242;
			this.txtCostConditionName1.Text = "";
			// 
			// btnCostConditionSearch1
			// 
			this.btnCostConditionSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCostConditionSearch1.ImageIndex = 12;
			this.btnCostConditionSearch1.ImageList = this.il;
			this.btnCostConditionSearch1.Location = new System.Drawing.Point(160, 112);
			this.btnCostConditionSearch1.Name = "btnCostConditionSearch1";
			this.btnCostConditionSearch1.Size = new System.Drawing.Size(24, 21);
			this.btnCostConditionSearch1.TabIndex = 243;
			this.tt.SetToolTip(this.btnCostConditionSearch1, "选择收费情况");
			this.btnCostConditionSearch1.Click += new System.EventHandler(this.btnCostConditionSearch1_Click);
			// 
			// lblCostConditionName1
			// 
			this.lblCostConditionName1.Location = new System.Drawing.Point(8, 115);
			this.lblCostConditionName1.Name = "lblCostConditionName1";
			this.lblCostConditionName1.Size = new System.Drawing.Size(72, 16);
			this.lblCostConditionName1.TabIndex = 244;
			this.lblCostConditionName1.Text = "收费情况";
			// 
			// txtCreditName1
			// 
			this.txtCreditName1.BackColor = System.Drawing.Color.White;
			this.txtCreditName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCreditName1.Location = new System.Drawing.Point(64, 144);
			this.txtCreditName1.MaxLength = 50;
			this.txtCreditName1.Name = "txtCreditName1";
			this.txtCreditName1.Size = new System.Drawing.Size(104, 21);
			this.txtCreditName1.TabIndex = 245;
			this.txtCreditName1.Text = "";
			// 
			// btnCreditSearch1
			// 
			this.btnCreditSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCreditSearch1.ImageIndex = 12;
			this.btnCreditSearch1.ImageList = this.il;
			this.btnCreditSearch1.Location = new System.Drawing.Point(160, 144);
			this.btnCreditSearch1.Name = "btnCreditSearch1";
			this.btnCreditSearch1.Size = new System.Drawing.Size(24, 21);
			this.btnCreditSearch1.TabIndex = 246;
			this.tt.SetToolTip(this.btnCreditSearch1, "选择信誉情况");
			this.btnCreditSearch1.Click += new System.EventHandler(this.btnCreditSearch1_Click);
			// 
			// lblCreditName1
			// 
			this.lblCreditName1.Location = new System.Drawing.Point(8, 147);
			this.lblCreditName1.Name = "lblCreditName1";
			this.lblCreditName1.Size = new System.Drawing.Size(72, 16);
			this.lblCreditName1.TabIndex = 247;
			this.lblCreditName1.Text = "信誉情况";
			// 
			// dtpDriverStartDate
			// 
			this.dtpDriverStartDate.Location = new System.Drawing.Point(64, 176);
			this.dtpDriverStartDate.Name = "dtpDriverStartDate";
			this.dtpDriverStartDate.Size = new System.Drawing.Size(120, 21);
			this.dtpDriverStartDate.TabIndex = 248;
			// 
			// lblDriverStartDate
			// 
			this.lblDriverStartDate.Location = new System.Drawing.Point(8, 179);
			this.lblDriverStartDate.Name = "lblDriverStartDate";
			this.lblDriverStartDate.Size = new System.Drawing.Size(72, 16);
			this.lblDriverStartDate.TabIndex = 249;
			this.lblDriverStartDate.Text = "合作日期";
			// 
			// txtDiplomaName
			// 
			this.txtDiplomaName.BackColor = System.Drawing.Color.White;
			this.txtDiplomaName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDiplomaName.Location = new System.Drawing.Point(248, 16);
			this.txtDiplomaName.MaxLength = 50;
			this.txtDiplomaName.Name = "txtDiplomaName";
			this.txtDiplomaName.Size = new System.Drawing.Size(104, 21);
			this.txtDiplomaName.TabIndex = 250;
			this.txtDiplomaName.Text = "";
			// 
			// btnDiplomaSearch
			// 
			this.btnDiplomaSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDiplomaSearch.ImageIndex = 12;
			this.btnDiplomaSearch.ImageList = this.il;
			this.btnDiplomaSearch.Location = new System.Drawing.Point(344, 16);
			this.btnDiplomaSearch.Name = "btnDiplomaSearch";
			this.btnDiplomaSearch.Size = new System.Drawing.Size(24, 21);
			this.btnDiplomaSearch.TabIndex = 251;
			this.tt.SetToolTip(this.btnDiplomaSearch, "选择司机学历");
			this.btnDiplomaSearch.Click += new System.EventHandler(this.btnDiplomaSearch_Click);
			// 
			// lblDiplomaName
			// 
			this.lblDiplomaName.Location = new System.Drawing.Point(192, 19);
			this.lblDiplomaName.Name = "lblDiplomaName";
			this.lblDiplomaName.Size = new System.Drawing.Size(72, 16);
			this.lblDiplomaName.TabIndex = 252;
			this.lblDiplomaName.Text = "司机学历";
			// 
			// txtDriverIdentity
			// 
			this.txtDriverIdentity.BackColor = System.Drawing.Color.White;
			this.txtDriverIdentity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverIdentity.Location = new System.Drawing.Point(248, 48);
			this.txtDriverIdentity.MaxLength = 18;
			this.txtDriverIdentity.Name = "txtDriverIdentity";
			this.txtDriverIdentity.Size = new System.Drawing.Size(120, 21);
			this.txtDriverIdentity.TabIndex = 253;
			this.txtDriverIdentity.Text = "";
			this.txtDriverIdentity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDriverIdentity_KeyPress);
			// 
			// lblDriverIdentity
			// 
			this.lblDriverIdentity.Location = new System.Drawing.Point(192, 51);
			this.lblDriverIdentity.Name = "lblDriverIdentity";
			this.lblDriverIdentity.Size = new System.Drawing.Size(72, 16);
			this.lblDriverIdentity.TabIndex = 254;
			this.lblDriverIdentity.Text = "身份证号";
			// 
			// dtpDriverBirthday
			// 
			this.dtpDriverBirthday.Location = new System.Drawing.Point(248, 80);
			this.dtpDriverBirthday.Name = "dtpDriverBirthday";
			this.dtpDriverBirthday.Size = new System.Drawing.Size(120, 21);
			this.dtpDriverBirthday.TabIndex = 255;
			// 
			// lblDriverBirthday
			// 
			this.lblDriverBirthday.Location = new System.Drawing.Point(192, 83);
			this.lblDriverBirthday.Name = "lblDriverBirthday";
			this.lblDriverBirthday.Size = new System.Drawing.Size(72, 16);
			this.lblDriverBirthday.TabIndex = 256;
			this.lblDriverBirthday.Text = "出生日期";
			// 
			// txtDriverTruckCard1
			// 
			this.txtDriverTruckCard1.BackColor = System.Drawing.Color.White;
			this.txtDriverTruckCard1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverTruckCard1.Location = new System.Drawing.Point(248, 112);
			this.txtDriverTruckCard1.MaxLength = 50;
			this.txtDriverTruckCard1.Name = "txtDriverTruckCard1";
			this.txtDriverTruckCard1.Size = new System.Drawing.Size(120, 21);
			this.txtDriverTruckCard1.TabIndex = 257;
			this.txtDriverTruckCard1.Text = "";
			// 
			// lblDriverTruckCard1
			// 
			this.lblDriverTruckCard1.Location = new System.Drawing.Point(192, 115);
			this.lblDriverTruckCard1.Name = "lblDriverTruckCard1";
			this.lblDriverTruckCard1.Size = new System.Drawing.Size(72, 16);
			this.lblDriverTruckCard1.TabIndex = 258;
			this.lblDriverTruckCard1.Text = "车牌号码";
			// 
			// gbDriverContact
			// 
			this.gbDriverContact.Controls.Add(this.txtDriverPhone);
			this.gbDriverContact.Controls.Add(this.lblDriverPhone);
			this.gbDriverContact.Controls.Add(this.txtDriverHandset);
			this.gbDriverContact.Controls.Add(this.lblDriverHandset);
			this.gbDriverContact.Controls.Add(this.txtDriverEmail);
			this.gbDriverContact.Controls.Add(this.lblDriverEmail);
			this.gbDriverContact.Controls.Add(this.txtCountryName);
			this.gbDriverContact.Controls.Add(this.btnCountrySearch);
			this.gbDriverContact.Controls.Add(this.lblCountryName);
			this.gbDriverContact.Controls.Add(this.txtProvinceName);
			this.gbDriverContact.Controls.Add(this.btnProvinceSearch);
			this.gbDriverContact.Controls.Add(this.lblProvinceName);
			this.gbDriverContact.Controls.Add(this.txtCityName);
			this.gbDriverContact.Controls.Add(this.btnCitySearch);
			this.gbDriverContact.Controls.Add(this.lblCityName);
			this.gbDriverContact.Controls.Add(this.txtDriverZipCode);
			this.gbDriverContact.Controls.Add(this.lblDriverZipCode);
			this.gbDriverContact.Controls.Add(this.txtDriverAddress);
			this.gbDriverContact.Controls.Add(this.btnAreaSearch);
			this.gbDriverContact.Controls.Add(this.lblDriverAddress);
			this.gbDriverContact.Controls.Add(this.lblRemark);
			this.gbDriverContact.Controls.Add(this.txtRemark);
			this.gbDriverContact.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbDriverContact.Location = new System.Drawing.Point(8, 8);
			this.gbDriverContact.Name = "gbDriverContact";
			this.gbDriverContact.Size = new System.Drawing.Size(560, 208);
			this.gbDriverContact.TabIndex = 259;
			this.gbDriverContact.TabStop = false;
			this.gbDriverContact.Text = "联系信息";
			// 
			// txtDriverPhone
			// 
			this.txtDriverPhone.BackColor = System.Drawing.Color.White;
			this.txtDriverPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverPhone.Location = new System.Drawing.Point(64, 16);
			this.txtDriverPhone.MaxLength = 20;
			this.txtDriverPhone.Name = "txtDriverPhone";
			this.txtDriverPhone.Size = new System.Drawing.Size(120, 21);
			this.txtDriverPhone.TabIndex = 260;
			this.txtDriverPhone.Text = "";
			// 
			// lblDriverPhone
			// 
			this.lblDriverPhone.Location = new System.Drawing.Point(8, 19);
			this.lblDriverPhone.Name = "lblDriverPhone";
			this.lblDriverPhone.Size = new System.Drawing.Size(72, 16);
			this.lblDriverPhone.TabIndex = 261;
			this.lblDriverPhone.Text = "司机电话";
			// 
			// txtDriverHandset
			// 
			this.txtDriverHandset.BackColor = System.Drawing.Color.White;
			this.txtDriverHandset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverHandset.Location = new System.Drawing.Point(64, 48);
			this.txtDriverHandset.MaxLength = 20;
			this.txtDriverHandset.Name = "txtDriverHandset";
			this.txtDriverHandset.Size = new System.Drawing.Size(120, 21);
			this.txtDriverHandset.TabIndex = 262;
			this.txtDriverHandset.Text = "";
			// 
			// lblDriverHandset
			// 
			this.lblDriverHandset.Location = new System.Drawing.Point(8, 51);
			this.lblDriverHandset.Name = "lblDriverHandset";
			this.lblDriverHandset.Size = new System.Drawing.Size(72, 16);
			this.lblDriverHandset.TabIndex = 263;
			this.lblDriverHandset.Text = "司机手机";
			// 
			// txtDriverEmail
			// 
			this.txtDriverEmail.BackColor = System.Drawing.Color.White;
			this.txtDriverEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverEmail.Location = new System.Drawing.Point(64, 80);
			this.txtDriverEmail.MaxLength = 50;
			this.txtDriverEmail.Name = "txtDriverEmail";
			this.txtDriverEmail.Size = new System.Drawing.Size(120, 21);
			this.txtDriverEmail.TabIndex = 264;
			this.txtDriverEmail.Text = "";
			// 
			// lblDriverEmail
			// 
			this.lblDriverEmail.Location = new System.Drawing.Point(8, 83);
			this.lblDriverEmail.Name = "lblDriverEmail";
			this.lblDriverEmail.Size = new System.Drawing.Size(72, 16);
			this.lblDriverEmail.TabIndex = 265;
			this.lblDriverEmail.Text = "电子邮件";
			// 
			// txtCountryName
			// 
			this.txtCountryName.BackColor = System.Drawing.Color.White;
			this.txtCountryName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCountryName.Location = new System.Drawing.Point(248, 16);
			this.txtCountryName.MaxLength = 50;
			this.txtCountryName.Name = "txtCountryName";
			this.txtCountryName.Size = new System.Drawing.Size(104, 21);
			this.txtCountryName.TabIndex = 266;
			this.txtCountryName.Text = "";
			// 
			// btnCountrySearch
			// 
			this.btnCountrySearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCountrySearch.ImageIndex = 12;
			this.btnCountrySearch.ImageList = this.il;
			this.btnCountrySearch.Location = new System.Drawing.Point(344, 16);
			this.btnCountrySearch.Name = "btnCountrySearch";
			this.btnCountrySearch.Size = new System.Drawing.Size(24, 21);
			this.btnCountrySearch.TabIndex = 267;
			this.tt.SetToolTip(this.btnCountrySearch, "选择国家");
			this.btnCountrySearch.Click += new System.EventHandler(this.btnCountrySearch_Click);
			// 
			// lblCountryName
			// 
			this.lblCountryName.Location = new System.Drawing.Point(192, 19);
			this.lblCountryName.Name = "lblCountryName";
			this.lblCountryName.Size = new System.Drawing.Size(72, 16);
			this.lblCountryName.TabIndex = 268;
			this.lblCountryName.Text = "所属国家";
			// 
			// txtProvinceName
			// 
			this.txtProvinceName.BackColor = System.Drawing.Color.White;
			this.txtProvinceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProvinceName.Location = new System.Drawing.Point(248, 48);
			this.txtProvinceName.MaxLength = 50;
			this.txtProvinceName.Name = "txtProvinceName";
			this.txtProvinceName.Size = new System.Drawing.Size(104, 21);
			this.txtProvinceName.TabIndex = 269;
			this.txtProvinceName.Text = "";
			// 
			// btnProvinceSearch
			// 
			this.btnProvinceSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnProvinceSearch.ImageIndex = 12;
			this.btnProvinceSearch.ImageList = this.il;
			this.btnProvinceSearch.Location = new System.Drawing.Point(344, 48);
			this.btnProvinceSearch.Name = "btnProvinceSearch";
			this.btnProvinceSearch.Size = new System.Drawing.Size(24, 21);
			this.btnProvinceSearch.TabIndex = 270;
			this.tt.SetToolTip(this.btnProvinceSearch, "选择省份");
			this.btnProvinceSearch.Click += new System.EventHandler(this.btnProvinceSearch_Click);
			// 
			// lblProvinceName
			// 
			this.lblProvinceName.Location = new System.Drawing.Point(192, 51);
			this.lblProvinceName.Name = "lblProvinceName";
			this.lblProvinceName.Size = new System.Drawing.Size(72, 16);
			this.lblProvinceName.TabIndex = 271;
			this.lblProvinceName.Text = "所属省份";
			// 
			// txtCityName
			// 
			this.txtCityName.BackColor = System.Drawing.Color.White;
			this.txtCityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCityName.Location = new System.Drawing.Point(248, 80);
			this.txtCityName.MaxLength = 50;
			this.txtCityName.Name = "txtCityName";
			this.txtCityName.Size = new System.Drawing.Size(104, 21);
			this.txtCityName.TabIndex = 272;
			this.txtCityName.Text = "";
			// 
			// btnCitySearch
			// 
			this.btnCitySearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCitySearch.ImageIndex = 12;
			this.btnCitySearch.ImageList = this.il;
			this.btnCitySearch.Location = new System.Drawing.Point(344, 80);
			this.btnCitySearch.Name = "btnCitySearch";
			this.btnCitySearch.Size = new System.Drawing.Size(24, 21);
			this.btnCitySearch.TabIndex = 273;
			this.tt.SetToolTip(this.btnCitySearch, "选择城市");
			this.btnCitySearch.Click += new System.EventHandler(this.btnCitySearch_Click);
			// 
			// lblCityName
			// 
			this.lblCityName.Location = new System.Drawing.Point(192, 83);
			this.lblCityName.Name = "lblCityName";
			this.lblCityName.Size = new System.Drawing.Size(72, 16);
			this.lblCityName.TabIndex = 274;
			this.lblCityName.Text = "所属城市";
			// 
			// txtDriverZipCode
			// 
			this.txtDriverZipCode.BackColor = System.Drawing.Color.White;
			this.txtDriverZipCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverZipCode.Location = new System.Drawing.Point(432, 16);
			this.txtDriverZipCode.MaxLength = 6;
			this.txtDriverZipCode.Name = "txtDriverZipCode";
			this.txtDriverZipCode.Size = new System.Drawing.Size(120, 21);
			this.txtDriverZipCode.TabIndex = 275;
			this.txtDriverZipCode.Text = "";
			this.txtDriverZipCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDriverZipCode_KeyPress);
			// 
			// lblDriverZipCode
			// 
			this.lblDriverZipCode.Location = new System.Drawing.Point(376, 19);
			this.lblDriverZipCode.Name = "lblDriverZipCode";
			this.lblDriverZipCode.Size = new System.Drawing.Size(72, 16);
			this.lblDriverZipCode.TabIndex = 276;
			this.lblDriverZipCode.Text = "邮政编码";
			// 
			// txtDriverAddress
			// 
			this.txtDriverAddress.BackColor = System.Drawing.Color.White;
			this.txtDriverAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverAddress.Location = new System.Drawing.Point(64, 112);
			this.txtDriverAddress.MaxLength = 75;
			this.txtDriverAddress.Name = "txtDriverAddress";
			this.txtDriverAddress.Size = new System.Drawing.Size(464, 21);
			this.txtDriverAddress.TabIndex = 277;
			this.txtDriverAddress.Text = "";
			// 
			// btnAreaSearch
			// 
			this.btnAreaSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAreaSearch.ImageIndex = 12;
			this.btnAreaSearch.ImageList = this.il;
			this.btnAreaSearch.Location = new System.Drawing.Point(528, 112);
			this.btnAreaSearch.Name = "btnAreaSearch";
			this.btnAreaSearch.Size = new System.Drawing.Size(24, 21);
			this.btnAreaSearch.TabIndex = 278;
			this.tt.SetToolTip(this.btnAreaSearch, "选择地点");
			this.btnAreaSearch.Click += new System.EventHandler(this.btnAreaSearch_Click);
			// 
			// lblDriverAddress
			// 
			this.lblDriverAddress.Location = new System.Drawing.Point(8, 115);
			this.lblDriverAddress.Name = "lblDriverAddress";
			this.lblDriverAddress.Size = new System.Drawing.Size(72, 16);
			this.lblDriverAddress.TabIndex = 279;
			this.lblDriverAddress.Text = "司机地址";
			// 
			// lblRemark
			// 
			this.lblRemark.Location = new System.Drawing.Point(8, 147);
			this.lblRemark.Name = "lblRemark";
			this.lblRemark.Size = new System.Drawing.Size(72, 16);
			this.lblRemark.TabIndex = 280;
			this.lblRemark.Text = "备注信息";
			// 
			// txtRemark
			// 
			this.txtRemark.BackColor = System.Drawing.Color.White;
			this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRemark.Location = new System.Drawing.Point(64, 144);
			this.txtRemark.MaxLength = 125;
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtRemark.Size = new System.Drawing.Size(488, 56);
			this.txtRemark.TabIndex = 281;
			this.txtRemark.Text = "";
			// 
			// txtDriverIdShow
			// 
			this.txtDriverIdShow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverIdShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverIdShow.Location = new System.Drawing.Point(648, 136);
			this.txtDriverIdShow.MaxLength = 16;
			this.txtDriverIdShow.Name = "txtDriverIdShow";
			this.txtDriverIdShow.ReadOnly = true;
			this.txtDriverIdShow.Size = new System.Drawing.Size(120, 21);
			this.txtDriverIdShow.TabIndex = 282;
			this.txtDriverIdShow.Text = "";
			this.txtDriverIdShow.Visible = false;
			// 
			// lblDriverIdShow
			// 
			this.lblDriverIdShow.Location = new System.Drawing.Point(592, 139);
			this.lblDriverIdShow.Name = "lblDriverIdShow";
			this.lblDriverIdShow.Size = new System.Drawing.Size(72, 16);
			this.lblDriverIdShow.TabIndex = 283;
			this.lblDriverIdShow.Text = "司机编号";
			this.lblDriverIdShow.Visible = false;
			// 
			// txtNavigationDriverCheckItem
			// 
			this.txtNavigationDriverCheckItem.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtNavigationDriverCheckItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigationDriverCheckItem.Location = new System.Drawing.Point(656, 480);
			this.txtNavigationDriverCheckItem.Name = "txtNavigationDriverCheckItem";
			this.txtNavigationDriverCheckItem.ReadOnly = true;
			this.txtNavigationDriverCheckItem.Size = new System.Drawing.Size(120, 21);
			this.txtNavigationDriverCheckItem.TabIndex = 284;
			this.txtNavigationDriverCheckItem.Text = "";
			this.txtNavigationDriverCheckItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtNavigationDriverCheckItem.Visible = false;
			// 
			// txtNavigationDriverAccidentItem
			// 
			this.txtNavigationDriverAccidentItem.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtNavigationDriverAccidentItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigationDriverAccidentItem.Location = new System.Drawing.Point(656, 480);
			this.txtNavigationDriverAccidentItem.Name = "txtNavigationDriverAccidentItem";
			this.txtNavigationDriverAccidentItem.ReadOnly = true;
			this.txtNavigationDriverAccidentItem.Size = new System.Drawing.Size(120, 21);
			this.txtNavigationDriverAccidentItem.TabIndex = 285;
			this.txtNavigationDriverAccidentItem.Text = "";
			this.txtNavigationDriverAccidentItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtNavigationDriverAccidentItem.Visible = false;
			// 
			// dgDriverCheckItem
			// 
			this.dgDriverCheckItem.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.dgDriverCheckItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgDriverCheckItem.CaptionBackColor = System.Drawing.Color.Gainsboro;
			this.dgDriverCheckItem.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgDriverCheckItem.CaptionForeColor = System.Drawing.Color.Black;
			this.dgDriverCheckItem.CaptionText = "                                      年审记录列表";
			this.dgDriverCheckItem.DataMember = "";
			this.dgDriverCheckItem.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgDriverCheckItem.Location = new System.Drawing.Point(8, 8);
			this.dgDriverCheckItem.Name = "dgDriverCheckItem";
			this.dgDriverCheckItem.Size = new System.Drawing.Size(560, 296);
			this.dgDriverCheckItem.TabIndex = 286;
			this.tt.SetToolTip(this.dgDriverCheckItem, "双击修改司机年审记录");
			this.dgDriverCheckItem.DoubleClick += new System.EventHandler(this.dgDriverCheckItem_DoubleClick);
			this.dgDriverCheckItem.CurrentCellChanged += new System.EventHandler(this.dgDriverCheckItem_CurrentCellChanged);
			// 
			// dgDriverAccidentItem
			// 
			this.dgDriverAccidentItem.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.dgDriverAccidentItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgDriverAccidentItem.CaptionBackColor = System.Drawing.Color.Gainsboro;
			this.dgDriverAccidentItem.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgDriverAccidentItem.CaptionForeColor = System.Drawing.Color.Black;
			this.dgDriverAccidentItem.CaptionText = "                                      事故记录列表";
			this.dgDriverAccidentItem.DataMember = "";
			this.dgDriverAccidentItem.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgDriverAccidentItem.Location = new System.Drawing.Point(8, 8);
			this.dgDriverAccidentItem.Name = "dgDriverAccidentItem";
			this.dgDriverAccidentItem.Size = new System.Drawing.Size(560, 296);
			this.dgDriverAccidentItem.TabIndex = 287;
			this.tt.SetToolTip(this.dgDriverAccidentItem, "双击修改司机事故记录");
			this.dgDriverAccidentItem.DoubleClick += new System.EventHandler(this.dgDriverAccidentItem_DoubleClick);
			this.dgDriverAccidentItem.CurrentCellChanged += new System.EventHandler(this.dgDriverAccidentItem_CurrentCellChanged);
			// 
			// frmDriverInput
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(790, 510);
			this.Controls.Add(this.txtDriverIdShow);
			this.Controls.Add(this.txtNavigationDriverAccidentItem);
			this.Controls.Add(this.txtNavigationDriverCheckItem);
			this.Controls.Add(this.lblDriverIdShow);
			this.Name = "frmDriverInput";
			this.Text = "司机资料录入";
			this.Load += new System.EventHandler(this.frmDriverInput_Load);
			this.Controls.SetChildIndex(this.lblDriverIdShow, 0);
			this.Controls.SetChildIndex(this.lblNavigation, 0);
			this.Controls.SetChildIndex(this.lv, 0);
			this.Controls.SetChildIndex(this.btnBasic, 0);
			this.Controls.SetChildIndex(this.btnOther, 0);
			this.Controls.SetChildIndex(this.tb, 0);
			this.Controls.SetChildIndex(this.lblQuery, 0);
			this.Controls.SetChildIndex(this.txtNavigation, 0);
			this.Controls.SetChildIndex(this.txtQuery, 0);
			this.Controls.SetChildIndex(this.btnHidden, 0);
			this.Controls.SetChildIndex(this.gbQuery, 0);
			this.Controls.SetChildIndex(this.tv, 0);
			this.Controls.SetChildIndex(this.pn2, 0);
			this.Controls.SetChildIndex(this.pn1, 0);
			this.Controls.SetChildIndex(this.btnOther2, 0);
			this.Controls.SetChildIndex(this.btnOther3, 0);
			this.Controls.SetChildIndex(this.btnOther4, 0);
			this.Controls.SetChildIndex(this.pn3, 0);
			this.Controls.SetChildIndex(this.pn4, 0);
			this.Controls.SetChildIndex(this.pn5, 0);
			this.Controls.SetChildIndex(this.txtNavigationDriverCheckItem, 0);
			this.Controls.SetChildIndex(this.txtNavigationDriverAccidentItem, 0);
			this.Controls.SetChildIndex(this.txtDriverIdShow, 0);
			this.pn3.ResumeLayout(false);
			this.pn4.ResumeLayout(false);
			this.gbQuery.ResumeLayout(false);
			this.pn1.ResumeLayout(false);
			this.pn2.ResumeLayout(false);
			this.gbBasicInfo.ResumeLayout(false);
			this.gbInfo.ResumeLayout(false);
			this.gbDriverContact.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgDriverCheckItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgDriverAccidentItem)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region "加载窗体"
		/// <summary>
		/// Disables the parent's menus through ClientAssist.UnableMenu (the close case calls
		/// EnableMenu before each Close), then loads five lookup lists for the company. A thrown
		/// exception and a null result are handled apart, with different messages. Both leave the
		/// query button off and set isError, which later lets the close button skip the
		/// unsaved-changes prompt.
		/// </summary>
		private void frmDriverInput_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent,assist);
			try
			{
				Cursor = Cursors.WaitCursor;
				driverCardTypes = driverCardType.GetShortDriverCardTypes(assist.CompanyId);
				businessLines = businessLine.GetShortBusinessLines(assist.CompanyId);
				costConditions = costCondition.GetShortCostConditions(assist.CompanyId);
				credits = credit.GetShortCredits(assist.CompanyId);
				driversName = driver.GetShortDrivers(assist.CompanyId);
				Cursor = Cursors.Default;
			}
			catch (Exception e1)
			{
				Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + e1.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButtonSearch(tb);
				tb.Buttons[0].Enabled = false;
				isError = true;
				return;
			}
			// 查询前只能查询和退出
			UnableButtonSearch(tb);
			// This test runs after the catch because a fetch can return null without throwing; the
			// query button is then disabled just as in the catch path.
			if (driverCardTypes == null || businessLines == null || costConditions == null || credits == null || driversName == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				tb.Buttons[0].Enabled = false;
				isError = true;
			}
		}
		#endregion

		#region "数据与控件的绑定"
		/// <summary>
		/// Every binding uses the path "Drivers.Column" on the DataSet, so all of them share the
		/// CurrencyManager that BindingContext[drivers,"Drivers"] returns. Moving its Position in
		/// the navigation cases refreshes every field at once. This runs once per form instance:
		/// the query button is disabled after a query, and adding a second binding for the same
		/// control property would throw.
		/// </summary>
		private void BindData()
		{
			txtDriverId1.DataBindings.Add("Text",drivers,"Drivers.DriverId");
			txtDriverName1.DataBindings.Add("Text",drivers,"Drivers.DriverName");
			txtDriverCard.DataBindings.Add("Text",drivers,"Drivers.DriverCard");
			txtDriverSex1.DataBindings.Add("Text",drivers,"Drivers.DriverSex");
			txtDiplomaName.DataBindings.Add("Text",drivers,"Drivers.DiplomaName");
			txtBusinessLineName1.DataBindings.Add("Text",drivers,"Drivers.BusinessLineName");
			txtCostConditionName1.DataBindings.Add("Text",drivers,"Drivers.CostConditionName");
			txtCreditName1.DataBindings.Add("Text",drivers,"Drivers.CreditName");
			// Date pickers bind their Value property; new rows set both bound date columns to
			// DateTime.Now, so a freshly added driver always has values for them.
			dtpDriverStartDate.DataBindings.Add("Value",drivers,"Drivers.DriverStartDate");
			txtDriverCardTypeName1.DataBindings.Add("Text",drivers,"Drivers.DriverCardTypeName");
			txtDriverEmail.DataBindings.Add("Text",drivers,"Drivers.DriverEmail");
			txtDriverPhone.DataBindings.Add("Text",drivers,"Drivers.DriverPhone");
			txtDriverHandset.DataBindings.Add("Text",drivers,"Drivers.DriverHandset");
			txtDriverIdentity.DataBindings.Add("Text",drivers,"Drivers.DriverIdentity");
			dtpDriverBirthday.DataBindings.Add("Value",drivers,"Drivers.DriverBirthday");
			txtDriverZipCode.DataBindings.Add("Text",drivers,"Drivers.DriverZipCode");
			txtDriverTruckCard1.DataBindings.Add("Text",drivers,"Drivers.DriverTruckCard");
			txtCountryName.DataBindings.Add("Text",drivers,"Drivers.CountryName");
			txtProvinceName.DataBindings.Add("Text",drivers,"Drivers.ProvinceName");
			txtCityName.DataBindings.Add("Text",drivers,"Drivers.CityName");
			txtDriverAddress.DataBindings.Add("Text",drivers,"Drivers.DriverAddress");
			txtRemark.DataBindings.Add("Text",drivers,"Drivers.Remark");
		}

		/// <summary>
		/// Column layout for the check-item grid. The table MappingName must equal the table name,
		/// which is also the list name of the DataView bound later, or the grid ignores the style.
		/// Each column MappingName must likewise match a DataTable column. All columns are
		/// read-only; edits are made in the detail dialog opened on double-click.
		/// </summary>
		private void CreateStylesByDriverCheckItem(DataGrid dg)
		{
			DataGridTableStyle tab = new DataGridTableStyle();
			tab.MappingName = "DriverCheckItems";
			tab.HeaderBackColor = Color.FromArgb(225,243,255);

			DataGridTextBoxColumn dgTextCol1 = new DataGridTextBoxColumn();
			dgTextCol1.HeaderText = "年审记录编号";
			// Column 0 holds the item id. Double-click and delete read grid cell [row,0] to find
			// the DataRow, so this column must stay first.
			dgTextCol1.MappingName = "DriverCheckItemId";
			dgTextCol1.Width = 130;
			dgTextCol1.NullText = "";
			dgTextCol1.Alignment = HorizontalAlignment.Left;
			dgTextCol1.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol2 = new DataGridTextBoxColumn();
			dgTextCol2.HeaderText = "年审日期";
			dgTextCol2.MappingName = "DriverCheckItemDate";
			dgTextCol2.Width = 80;
			dgTextCol2.NullText = "";
			dgTextCol2.Alignment = HorizontalAlignment.Center;
			// The format drops the time part that DateTime.Now leaves in rows added from the
			// toolbar.
			dgTextCol2.Format = "yyyy-MM-dd";
			dgTextCol2.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol3 = new DataGridTextBoxColumn();
			dgTextCol3.HeaderText = "年审情况";
			dgTextCol3.MappingName = "DriverCheckItemCase";
			dgTextCol3.Width = 350;
			dgTextCol3.NullText = "";
			dgTextCol3.Alignment = HorizontalAlignment.Left;
			dgTextCol3.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol4 = new DataGridTextBoxColumn();
			dgTextCol4.HeaderText = "备注信息";
			dgTextCol4.MappingName = "Remark";
			dgTextCol4.Width = 120;
			dgTextCol4.NullText = "";
			dgTextCol4.Alignment = HorizontalAlignment.Left;
			dgTextCol4.ReadOnly = true;

			// Widths add up to 130+80+350+120 = 680 pixels, wider than the 560-pixel grid, so the
			// grid scrolls sideways.
			tab.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgTextCol1,dgTextCol2,dgTextCol3,dgTextCol4});

			dg.TableStyles.Add(tab);
		}

		/// <summary>
		/// Same pattern as the check-item styles, with six columns whose widths also total 680
		/// pixels (130+80+100+80+200+90).
		/// </summary>
		private void CreateStylesByDriverAccidentItem(DataGrid dg)
		{
			DataGridTableStyle tab = new DataGridTableStyle();
			tab.MappingName = "DriverAccidentItems";
			tab.HeaderBackColor = Color.FromArgb(225,243,255);

			DataGridTextBoxColumn dgTextCol1 = new DataGridTextBoxColumn();
			dgTextCol1.HeaderText = "事故记录编号";
			// Column 0 is the accident item id. Double-click, delete and the detail dialog call
			// all match rows by this first cell.
			dgTextCol1.MappingName = "DriverAccidentItemId";
			dgTextCol1.Width = 130;
			dgTextCol1.NullText = "";
			dgTextCol1.Alignment = HorizontalAlignment.Left;
			dgTextCol1.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol2 = new DataGridTextBoxColumn();
			dgTextCol2.HeaderText = "事故日期";
			dgTextCol2.MappingName = "DriverAccidentItemDate";
			dgTextCol2.Width = 80;
			dgTextCol2.NullText = "";
			dgTextCol2.Alignment = HorizontalAlignment.Center;
			dgTextCol2.Format = "yyyy-MM-dd";
			dgTextCol2.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol3 = new DataGridTextBoxColumn();
			dgTextCol3.HeaderText = "事故名称";
			dgTextCol3.MappingName = "DriverAccidentName";
			dgTextCol3.Width = 100;
			dgTextCol3.NullText = "";
			dgTextCol3.Alignment = HorizontalAlignment.Left;
			dgTextCol3.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol4 = new DataGridTextBoxColumn();
			dgTextCol4.HeaderText = "事故主要责任";
			dgTextCol4.MappingName = "DriverAccidentDutyName";
			dgTextCol4.Width = 80;
			dgTextCol4.NullText = "";
			dgTextCol4.Alignment = HorizontalAlignment.Left;
			dgTextCol4.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol5 = new DataGridTextBoxColumn();
			dgTextCol5.HeaderText = "事故情况";
			dgTextCol5.MappingName = "DriverAccidentItemCase";
			dgTextCol5.Width = 200;
			dgTextCol5.NullText = "";
			dgTextCol5.Alignment = HorizontalAlignment.Left;
			dgTextCol5.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol6 = new DataGridTextBoxColumn();
			dgTextCol6.HeaderText = "备注信息";
			dgTextCol6.MappingName = "Remark";
			dgTextCol6.Width = 90;
			dgTextCol6.NullText = "";
			dgTextCol6.Alignment = HorizontalAlignment.Left;
			dgTextCol6.ReadOnly = true;

			tab.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgTextCol1,dgTextCol2,dgTextCol3,dgTextCol4,dgTextCol5,dgTextCol6});

			dg.TableStyles.Add(tab);
		}

		/// <summary>
		/// Re-syncs the parts that aren't data-bound to the current driver: the photo, the filters
		/// on both child views and the id display. It finds the row by the bound id text rather
		/// than by CurrencyManager position, so any caller that has just moved the position can use
		/// it. Any exception, such as drivers still being null before a query, is caught and leaves
		/// the display unchanged.
		/// </summary>
		protected override void ShowInfo()
		{
			try
			{
				int row = GetCurrentDataRowNumberExact(drivers,"Drivers","DriverId",txtDriverId1.Text);
				// -1 means no row carries that id; the picture is then left as it was.
				if (row != -1)
				{
					DataRow dr = drivers.Tables["Drivers"].Rows[row];
					// 长度为1的字节数组表示没有照片
					if (((byte[])dr["DriverImage"]).Length != 1)
						pbDriverImage.Image = Image.FromStream(new MemoryStream((byte[])dr["DriverImage"]));
					else
						pbDriverImage.Image = null;
				}
				// A just-added driver has an empty id. This test leaves both filters on the
				// previous driver until an id is typed.
				if (txtDriverId1.Text != "")
				{
					// Single quotes are doubled for DataView filter syntax, so an id like A'1
					// becomes the filter DriverId = 'A''1'.
					this.dvDriverCheckItems.RowFilter = "DriverId = '" + txtDriverId1.Text.Replace("'","''") + "'";
					this.dvDriverAccidentItems.RowFilter = "DriverId = '" + txtDriverId1.Text.Replace("'","''") + "'";
					// Mono 的表格在过滤后的视图由空变为有行时不显示这些行，过滤后重新绑定
					dgDriverCheckItem.DataSource = null;
					dgDriverCheckItem.DataSource = dvDriverCheckItems;
					dgDriverAccidentItem.DataSource = null;
					dgDriverAccidentItem.DataSource = dvDriverAccidentItems;
				}
				txtDriverIdShow.Text = txtDriverId1.Text;
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "其它公共函数..."
		/// <summary>
		/// Navigates only when no new driver is being added, which keeps the unsaved new row
		/// current. It also needs an exact id match, so partial text leaves the position alone.
		/// </summary>
		private void txtQuery_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (!isNew && drivers != null)
				{
					CheckChanged(this.BindingContext,drivers,"Drivers");

					int row = GetCurrentDataRowNumberExact(drivers,"Drivers","DriverId",txtQuery.Text);
					if (row != -1)
					{
						// The same CurrencyManager the bindings use, so setting Position moves
						// every bound field to the found driver before ShowInfo and the navigator
						// text follow.
						CurrencyManager cm = (CurrencyManager)this.BindingContext[drivers,"Drivers"];
						cm.Position = row;
						this.ShowInfo();
						txtNavigation.Text = UpdateNavigator(this.BindingContext,drivers,"Drivers","个司机");
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "刷新窗体 RefreshForm"
		/// <summary>
		/// Resets the form by opening a fresh instance with the same parent and assist, then
		/// closing this one. Every unsaved DataSet change in this instance is dropped, so callers
		/// that care check for changes first.
		/// </summary>
		private void RefreshForm()
		{
			try
			{
				frmDriverInput driverInput = new frmDriverInput(((frmMain)this.MdiParent),assist);
				driverInput.Show();
				this.Close();
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "选择司机性别"
		/// <summary>
		/// Every edit-page chooser follows this pattern. It runs only after a query returned at
		/// least one driver, shows a modal chooser, and reads the choice from a static Assist
		/// field. An empty string means nothing was chosen. The field is cleared after use so a
		/// later dialog cannot pick up a stale value.
		/// </summary>
		private void btnSexSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0)
				{
					frmSexChoose sexChoose = new frmSexChoose();
					sexChoose.ShowDialog();
					if (Assist.SexName != "")
					{
						this.txtDriverSex1.Text = Assist.SexName;
						Assist.SexName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "选择司机学历"
		private void btnDiplomaSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0)
				{
					// Diploma choices come from the Diplomas table inside the queried DataSet;
					// there is no diploma filter on the query panel.
					frmDiplomaChoose diplomaChoose = new frmDiplomaChoose(drivers.Tables["Diplomas"]);
					diplomaChoose.ShowDialog();
					if (Assist.DiplomaName != "")
					{
						this.txtDiplomaName.Text = Assist.DiplomaName;
						Assist.DiplomaName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "选择经营线路"
		private void btnBusinessLineSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0)
				{
					frmBusinessLineChoose businessLineChoose = new frmBusinessLineChoose(drivers.Tables["BusinessLines"]);
					businessLineChoose.ShowDialog();
					if (Assist.BusinessLineName != "")
					{
						this.txtBusinessLineName1.Text = Assist.BusinessLineName;
						Assist.BusinessLineName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "选择收费情况"
		private void btnCostConditionSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0)
				{
					frmCostConditionChoose costConditionChoose = new frmCostConditionChoose(drivers.Tables["CostConditions"]);
					costConditionChoose.ShowDialog();
					if (Assist.CostConditionName != "")
					{
						this.txtCostConditionName1.Text = Assist.CostConditionName;
						Assist.CostConditionName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "选择信誉情况"
		private void btnCreditSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0)
				{
					frmCreditChoose creditChoose = new frmCreditChoose(drivers.Tables["Credits"]);
					creditChoose.ShowDialog();
					if (Assist.CreditName != "")
					{
						this.txtCreditName1.Text = Assist.CreditName;
						Assist.CreditName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "选择驾照类型"
		private void btnDriverCardTypeSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0)
				{
					frmDriverCardTypeChoose driverCardTypeChoose = new frmDriverCardTypeChoose(drivers.Tables["DriverCardTypes"]);
					driverCardTypeChoose.ShowDialog();
					if (Assist.DriverCardTypeName != "")
					{
						this.txtDriverCardTypeName1.Text = Assist.DriverCardTypeName;
						Assist.DriverCardTypeName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "选择国家、省份、城市"
		/// <summary>
		/// The three place choosers share the Countrys table, and the province and city choosers
		/// also get the lower-level tables. Each writes back only its own name and leaves the other
		/// two boxes as they are.
		/// </summary>
		private void btnCountrySearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0)
				{
					frmCountryChoose countryChoose = new frmCountryChoose(drivers.Tables["Countrys"]);
					countryChoose.ShowDialog();
					if (Assist.CountryName != "")
					{
						this.txtCountryName.Text = Assist.CountryName;
						Assist.CountryName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnProvinceSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0)
				{
					frmProvinceChoose provinceChoose = new frmProvinceChoose(drivers.Tables["Countrys"],drivers.Tables["Provinces"]);
					provinceChoose.ShowDialog();
					if (Assist.ProvinceName != "")
					{
						this.txtProvinceName.Text = Assist.ProvinceName;
						Assist.ProvinceName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnCitySearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0)
				{
					frmCityChoose cityChoose = new frmCityChoose(drivers.Tables["Countrys"],drivers.Tables["Provinces"],drivers.Tables["Citys"]);
					cityChoose.ShowDialog();
					if (Assist.CityName != "")
					{
						this.txtCityName.Text = Assist.CityName;
						Assist.CityName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "选择地点"
		private void btnAreaSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0)
				{
					frmAreaChoose areaChoose = new frmAreaChoose(drivers.Tables["Areas"]);
					areaChoose.ShowDialog();
					// Success is tested on AreaId, but only AreaName is written, into the
					// free-text address box; both static fields are then cleared.
					if (Assist.AreaId != "")
					{
						this.txtDriverAddress.Text = Assist.AreaName;
						Assist.AreaId = "";
						Assist.AreaName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "设置图片按钮事件"
		private void btnDriverImage_Click(object sender, System.EventArgs e)
		{
			// The file dialog can change the process's current directory, while reports are found
			// by relative paths. Saving the directory here and restoring it in finally keeps those
			// paths working.
			string tempDir = Directory.GetCurrentDirectory();
			try
			{
				if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0)
				{
					CheckChanged(this.BindingContext,drivers,"Drivers");

					dlgOpenFile.Title = "选择图片";
					dlgOpenFile.Filter = "图像文件 (*.bmp;*.jpg;*.jpeg;*.gif)|*.bmp;*.jpg;*.jpeg;*.gif";
					if (dlgOpenFile.ShowDialog() == DialogResult.OK)
					{
						int row = GetCurrentDataRowNumberExact(drivers,"Drivers","DriverId",txtDriverId1.Text);
						if (row != -1)
						{
							// The bytes go straight into the DataRow, not through a binding. The
							// picture is shown from the file now, and ShowInfo rebuilds it from
							// these bytes later. A null from GetBytesFromFile leaves both row and
							// picture unchanged.
							byte[] bt = GetBytesFromFile(dlgOpenFile.FileName);
							if (bt != null)
							{
								drivers.Tables["Drivers"].Rows[row]["DriverImage"] = bt;
								pbDriverImage.Image = Image.FromFile(dlgOpenFile.FileName);
							}
						}
					}
				}
				else
					MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch (Exception)
			{
			}
			finally
			{
				Directory.SetCurrentDirectory(tempDir);
			}
		}

		/// <summary>
		/// Clearing writes a one-byte array, the same no-photo marker new rows get, because
		/// ShowInfo casts the column to byte[] and tests for length 1. A row that already has the
		/// marker is not assigned again, so no change is recorded for it.
		/// </summary>
		private void btnClearDriverImage_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0)
				{
					CheckChanged(this.BindingContext,drivers,"Drivers");

					int row = GetCurrentDataRowNumberExact(drivers,"Drivers","DriverId",txtDriverId1.Text);
					if (row != -1)
					{
						DataRow dr = drivers.Tables["Drivers"].Rows[row];
						if (((byte[])dr["DriverImage"]).Length != 1)
						{
							dr["DriverImage"] = new byte[1];
							pbDriverImage.Image = null;
						}
					}
				}
				else
					MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "限制输入类型事件..."
		/// <summary>
		/// Only key chars 48 to 57 ('0' to '9') and 8 (Backspace) get through; any other key,
		/// letters included, is marked handled and dropped.
		/// </summary>
		private void txtDriverIdentity_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar<48 || e.KeyChar>57)
				if (e.KeyChar != 8)
					e.Handled = true;
		}

		/// <summary>
		/// Same digit filter for the zip code, whose MaxLength is 6, so at most six digits can be
		/// typed.
		/// </summary>
		private void txtDriverZipCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar<48 || e.KeyChar>57)
				if (e.KeyChar != 8)
					e.Handled = true;
		}
		#endregion

		#region "司机年审记录双击事件，年审记录选择当前单元格更改事件"
		/// <summary>
		/// Opens the detail dialog for the clicked record, found by the id in grid column 0, and
		/// passes the whole DataSet with the driver's id and name. Refresh redraws the grid once
		/// the modal dialog returns.
		/// </summary>
		private void dgDriverCheckItem_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0)
				{
					if (dgDriverCheckItem.CurrentCell.RowNumber != -1)
					{
						frmDriverInputCheckItemDetail driverInputCheckItemDetail = new frmDriverInputCheckItemDetail(drivers,dgDriverCheckItem[dgDriverCheckItem.CurrentCell.RowNumber,0].ToString(),txtDriverId1.Text,txtDriverName1.Text,assist);
						driverInputCheckItemDetail.ShowDialog();
						dgDriverCheckItem.Refresh();
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The counter shows the 1-based grid row over the count from CountUnDeletedRecord for this
		/// driver, e.g. the third of five records gives 3 and 5. Without a query or a current row
		/// it shows 0 of 0.
		/// </summary>
		private void dgDriverCheckItem_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0 && dgDriverCheckItem.CurrentCell.RowNumber != -1)
					txtNavigationDriverCheckItem.Text = UpdateNavigator(dgDriverCheckItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(drivers,"DriverCheckItems","DriverId",txtDriverId1.Text),"个年审记录");
				else
					txtNavigationDriverCheckItem.Text = UpdateNavigator(0,0,"个年审记录");
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "司机事故记录双击事件，事故记录选择当前单元格更改事件"
		private void dgDriverAccidentItem_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0)
				{
					if (dgDriverAccidentItem.CurrentCell.RowNumber != -1)
					{
						frmDriverInputAccidentItemDetail driverInputAccidentItemDetail = new frmDriverInputAccidentItemDetail(drivers,dgDriverAccidentItem[dgDriverAccidentItem.CurrentCell.RowNumber,0].ToString(),txtDriverId1.Text,txtDriverName1.Text,assist);
						driverInputAccidentItemDetail.ShowDialog();
						dgDriverAccidentItem.Refresh();
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same counter rule as the check-item grid, applied to the accident records of the current
		/// driver.
		/// </summary>
		private void dgDriverAccidentItem_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0 && dgDriverAccidentItem.CurrentCell.RowNumber != -1)
					txtNavigationDriverAccidentItem.Text = UpdateNavigator(dgDriverAccidentItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(drivers,"DriverAccidentItems","DriverId",txtDriverId1.Text),"个事故记录");
				else
					txtNavigationDriverAccidentItem.Text = UpdateNavigator(0,0,"个事故记录");
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "司机列表"
		/// <summary>
		/// Rebuilds the left-hand list with one item per Drivers row not marked Deleted. Reading a
		/// field of a Deleted row throws, so the RowState test must come before the indexer. The
		/// list is repainted after each query and each successful save.
		/// </summary>
		private void PaintListView(ListView lv)
		{
			try
			{
				lv.Items.Clear();
				lv.Columns.Clear();
				lv.Columns.Add("司机编号",90,HorizontalAlignment.Left);
				lv.Columns.Add("司机姓名",98,HorizontalAlignment.Left);
				for (int i=0;i<drivers.Tables["Drivers"].Rows.Count;i++)
				{
					DataRow drTemp = drivers.Tables["Drivers"].Rows[i];
					if (drTemp.RowState != DataRowState.Deleted)
					{
						// 单击列表项时，基类把第一列（司机编号）填入记录查找框
						ListViewItem item = new ListViewItem(drTemp["DriverId"].ToString());
						item.SubItems.Add(drTemp["DriverName"].ToString());
						lv.Items.Add(item);
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "查询条件的选择"
		/// <summary>
		/// Query-panel choosers use the Load-time lookup DataSets. Unlike the edit-page ones, they
		/// report an empty list and show exceptions in a message box. This one fills both the id
		/// and the name criteria from one choice.
		/// </summary>
		private void btnDriverNameSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (driversName != null && driversName.Tables["Drivers"].Rows.Count != 0)
				{
					frmDriverChoose driverChoose = new frmDriverChoose(driversName.Tables["Drivers"]);
					driverChoose.ShowDialog();
					if (Assist.DriverId != "")
					{
						txtDriverId.Text = Assist.DriverId;
						txtDriverName.Text = Assist.DriverName;
						Assist.DriverId = "";
						Assist.DriverName = "";
					}
				}
				else
					MessageBox.Show("无数据可查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The sex chooser takes no table, so it runs even before any query.
		/// </summary>
		private void btnSexSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				frmSexChoose sexChoose = new frmSexChoose();
				sexChoose.ShowDialog();
				if (Assist.SexName != "")
				{
					txtDriverSex.Text = Assist.SexName;
					Assist.SexName = "";
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnDriverCardTypeSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Each remaining query chooser guards on its own lookup table from Load. A null
				// DataSet or an empty table gives the no-data message instead of an empty dialog.
				if (driverCardTypes != null && driverCardTypes.Tables["DriverCardTypes"].Rows.Count != 0)
				{
					frmDriverCardTypeChoose driverCardTypeChoose = new frmDriverCardTypeChoose(driverCardTypes.Tables["DriverCardTypes"]);
					driverCardTypeChoose.ShowDialog();
					if (Assist.DriverCardTypeName != "")
					{
						txtDriverCardTypeName.Text = Assist.DriverCardTypeName;
						Assist.DriverCardTypeName = "";
					}
				}
				else
					MessageBox.Show("无数据可查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnBusinessLineSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (businessLines != null && businessLines.Tables["BusinessLines"].Rows.Count != 0)
				{
					frmBusinessLineChoose businessLineChoose = new frmBusinessLineChoose(businessLines.Tables["BusinessLines"]);
					businessLineChoose.ShowDialog();
					if (Assist.BusinessLineName != "")
					{
						txtBusinessLineName.Text = Assist.BusinessLineName;
						Assist.BusinessLineName = "";
					}
				}
				else
					MessageBox.Show("无数据可查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnCostConditionSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (costConditions != null && costConditions.Tables["CostConditions"].Rows.Count != 0)
				{
					frmCostConditionChoose costConditionChoose = new frmCostConditionChoose(costConditions.Tables["CostConditions"]);
					costConditionChoose.ShowDialog();
					if (Assist.CostConditionName != "")
					{
						txtCostConditionName.Text = Assist.CostConditionName;
						Assist.CostConditionName = "";
					}
				}
				else
					MessageBox.Show("无数据可查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void btnCreditSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (credits != null && credits.Tables["Credits"].Rows.Count != 0)
				{
					frmCreditChoose creditChoose = new frmCreditChoose(credits.Tables["Credits"]);
					creditChoose.ShowDialog();
					if (Assist.CreditName != "")
					{
						txtCreditName.Text = Assist.CreditName;
						Assist.CreditName = "";
					}
				}
				else
					MessageBox.Show("无数据可查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region "重写ToolBar事件"
		/// <summary>
		/// Each page handler runs the base handler first, then shows the navigator that belongs to
		/// its page: the driver navigator on the basic and contact pages, and the matching record
		/// counter on the check and accident pages. The id display is hidden only on the basic
		/// page, where txtDriverId1 itself is visible.
		/// </summary>
		protected override void btnBasic_Click(object sender, System.EventArgs e)
		{
			base.btnBasic_Click(sender, e);
			txtNavigation.Visible = true;
			txtNavigationDriverCheckItem.Visible = false;
			txtNavigationDriverAccidentItem.Visible = false;
			lblDriverIdShow.Visible = false;
			txtDriverIdShow.Visible = false;
		}

		protected override void btnOther_Click(object sender, System.EventArgs e)
		{
			base.btnOther_Click(sender, e);
			txtNavigation.Visible = true;
			txtNavigationDriverCheckItem.Visible = false;
			txtNavigationDriverAccidentItem.Visible = false;
			lblDriverIdShow.Visible = true;
			txtDriverIdShow.Visible = true;
			txtDriverIdShow.Text = txtDriverId1.Text;
		}

		protected override void btnOther2_Click(object sender, System.EventArgs e)
		{
			base.btnOther2_Click(sender, e);
			txtNavigation.Visible = false;
			txtNavigationDriverCheckItem.Visible = true;
			txtNavigationDriverAccidentItem.Visible = false;
			lblDriverIdShow.Visible = true;
			txtDriverIdShow.Visible = true;
			// 新增的司机在输入编号后，记录列表按该编号过滤
			this.ShowInfo();
			try
			{
				// The counter is set directly here when the page opens, using the same rule as the
				// grid's CurrentCellChanged handler.
				if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0 && dgDriverCheckItem.CurrentCell.RowNumber != -1)
					txtNavigationDriverCheckItem.Text = UpdateNavigator(dgDriverCheckItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(drivers,"DriverCheckItems","DriverId",txtDriverId1.Text),"个年审记录");
				else
					txtNavigationDriverCheckItem.Text = UpdateNavigator(0,0,"个年审记录");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		protected override void btnOther3_Click(object sender, System.EventArgs e)
		{
			base.btnOther3_Click(sender, e);
			txtNavigation.Visible = false;
			txtNavigationDriverCheckItem.Visible = false;
			txtNavigationDriverAccidentItem.Visible = true;
			lblDriverIdShow.Visible = true;
			txtDriverIdShow.Visible = true;
			this.ShowInfo();
			try
			{
				if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0 && dgDriverAccidentItem.CurrentCell.RowNumber != -1)
					txtNavigationDriverAccidentItem.Text = UpdateNavigator(dgDriverAccidentItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(drivers,"DriverAccidentItems","DriverId",txtDriverId1.Text),"个事故记录");
				else
					txtNavigationDriverAccidentItem.Text = UpdateNavigator(0,0,"个事故记录");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region "回车查询"
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			// 与工具条的“查询”相同，只在查询按钮可用时执行
			if (tb.Buttons[0].Enabled)
				tb_ButtonClick(tb, new ToolBarButtonClickEventArgs(tb.Buttons[0]));
		}
		#endregion

		#region "工具条事件"
		/// <summary>
		/// Dispatch is by the clicked button's index in tb.Buttons, so the toolbar's button order
		/// fixes the meaning of cases 0 to 11: query, re-query, first, previous, next, last, add,
		/// delete, save, discard, preview and close.
		/// </summary>
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch (tb.Buttons.IndexOf(e.Button))
			{
				#region "查询"
				case 0:
					try
					{
						Cursor = Cursors.WaitCursor;
						// All eight criteria are passed exactly as typed. The company id limits
						// the result, and the last argument names the main table.
						drivers = driver.GetDrivers(txtDriverId.Text,txtDriverName.Text,txtDriverSex.Text,txtCreditName.Text,txtDriverCardTypeName.Text,txtBusinessLineName.Text,txtCostConditionName.Text,txtDriverTruckCard.Text,assist.CompanyId,"Drivers");
						Cursor = Cursors.Default;
					}
					catch (Exception e1)
					{
						Cursor = Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + e1.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButtonSearch(tb);
						tb.Buttons[0].Enabled = false;
						isError = true;
						break;
					}
					if (drivers == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButtonSearch(tb);
						tb.Buttons[0].Enabled = false;
						isError = true;
						break;
					}
					EnableButtonSearch(tb);
					// 查询后须用“重查”回到查询状态
					tb.Buttons[0].Enabled = false;
					// An empty result still goes on to bind and build the grids, so later handlers
					// can rely on the tables and views existing; ZeroButton adjusts the toolbar
					// for that case.
					if (drivers.Tables["Drivers"].Rows.Count != 0)
						txtNavigation.Text = UpdateNavigator(this.BindingContext,drivers,"Drivers","个司机");
					else
					{
						txtNavigation.Text = UpdateNavigator(0,0,"个司机");
						ZeroButton(tb);
					}
					try
					{
						this.BindData();
						this.CreateStylesByDriverCheckItem(this.dgDriverCheckItem);
						// BindData has just put the first driver's id into txtDriverId1, so the
						// views start filtered to that driver. AllowNew false stops the grid from
						// offering an append row, since records are added only from the toolbar.
						this.dvDriverCheckItems = new DataView(drivers.Tables["DriverCheckItems"]);
						if (txtDriverId1.Text != "")
							this.dvDriverCheckItems.RowFilter = "DriverId = '" + txtDriverId1.Text.Replace("'","''") + "'";
						this.dvDriverCheckItems.AllowNew = false;
						this.dgDriverCheckItem.DataSource = this.dvDriverCheckItems;
						this.CreateStylesByDriverAccidentItem(this.dgDriverAccidentItem);
						this.dvDriverAccidentItems = new DataView(drivers.Tables["DriverAccidentItems"]);
						if (txtDriverId1.Text != "")
							this.dvDriverAccidentItems.RowFilter = "DriverId = '" + txtDriverId1.Text.Replace("'","''") + "'";
						this.dvDriverAccidentItems.AllowNew = false;
						this.dgDriverAccidentItem.DataSource = this.dvDriverAccidentItems;
						this.ShowInfo();
						PaintListView(lv);
					}
					catch (Exception e2)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + e2.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButtonSearch(tb);
						tb.Buttons[0].Enabled = false;
						isError = true;
					}
					break;
				#endregion

				#region "重查"
				// Re-query refuses while any of the three tables has unsaved changes. Otherwise
				// RefreshForm reopens the form in its query state.
				case 1:
					try
					{
						if (CheckChanged(this.BindingContext,drivers,"Drivers") || CheckChanged(this.BindingContext,drivers,"DriverCheckItems") || CheckChanged(this.BindingContext,drivers,"DriverAccidentItems"))
							MessageBox.Show("记录已修改, 请先保存！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
						else
							this.RefreshForm();
					}
					catch (Exception)
					{
					}
					break;
				#endregion

				#region "浏览第一行"
				case 2:
					// Navigation cases move the shared CurrencyManager, which updates every bound
					// field, and ShowInfo then re-syncs the unbound parts. CurrencyManager clamps
					// Position to the list, so Previous on the first row and Next on the last
					// leave it in place.
					CurrencyManager cm1 = (CurrencyManager)this.BindingContext[drivers,"Drivers"];
					cm1.Position = 0;
					this.ShowInfo();
					txtNavigation.Text = UpdateNavigator(this.BindingContext,drivers,"Drivers","个司机");
					break;
				#endregion

				#region "浏览前一行"
				case 3:
					CurrencyManager cm2 = (CurrencyManager)this.BindingContext[drivers,"Drivers"];
					cm2.Position -= 1;
					this.ShowInfo();
					txtNavigation.Text = UpdateNavigator(this.BindingContext,drivers,"Drivers","个司机");
					break;
				#endregion

				#region "浏览后一行"
				case 4:
					CurrencyManager cm3 = (CurrencyManager)this.BindingContext[drivers,"Drivers"];
					cm3.Position += 1;
					this.ShowInfo();
					txtNavigation.Text = UpdateNavigator(this.BindingContext,drivers,"Drivers","个司机");
					break;
				#endregion

				#region "浏览最后一行"
				case 5:
					CurrencyManager cm4 = (CurrencyManager)this.BindingContext[drivers,"Drivers"];
					cm4.Position = cm4.Count - 1;
					this.ShowInfo();
					txtNavigation.Text = UpdateNavigator(this.BindingContext,drivers,"Drivers","个司机");
					break;
				#endregion

				#region "增加一行"
				case 6:
					// The active page is read from which tab button has a blue ForeColor. The
					// basic or contact page adds a driver, the check page a check item, and any
					// other page an accident item.
					if (btnBasic.ForeColor == System.Drawing.Color.Blue || btnOther.ForeColor == System.Drawing.Color.Blue)
					{
						// Pending changes are settled before a new driver is added. Yes saves them
						// with trace fields updated, No rolls back through RejectDataSet, and
						// Cancel stops without adding.
						if (CheckChanged(this.BindingContext,drivers,"Drivers") || CheckChanged(this.BindingContext,drivers,"DriverCheckItems") || CheckChanged(this.BindingContext,drivers,"DriverAccidentItems"))
						{
							DialogResult result = MessageBox.Show("记录还未保存, 是否要保存?" ,"提示", MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if (result == DialogResult.Yes)
							{
								UpdateTrace(drivers,"Drivers",assist.EmployeeId);
								UpdateTrace(drivers,"DriverCheckItems",assist.EmployeeId);
								UpdateTrace(drivers,"DriverAccidentItems",assist.EmployeeId);
								try
								{
									Cursor = Cursors.WaitCursor;
									// UpdateDrivers receives all changes of the whole DataSet, and
									// its result text is searched for the marker 失败. A 冲突 marker
									// inside a failure is reported as the driver still being in
									// use. Only if drivers succeed are the child tables sent, each
									// again given the full GetChanges(), and their texts are
									// appended so one check covers all three.
									string str = driver.UpdateDrivers(drivers.GetChanges());
									if (str.IndexOf("失败") != -1)
									{
										if (str.IndexOf("冲突") == -1)
											MessageBox.Show(str,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										else
											MessageBox.Show("本司机正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
										Cursor = Cursors.Default;
										break;
									}
									else
									{
										str += driverCheckItem.UpdateDriverCheckItems(drivers.GetChanges());
										str += driverAccidentItem.UpdateDriverAccidentItems(drivers.GetChanges());
										Cursor = Cursors.Default;
										if (str.IndexOf("失败") == -1)
										{
											// AcceptChanges runs only after all three saves
											// succeed. After a partial failure the changes are
											// still pending, so a retry sends them again.
											drivers.AcceptChanges();
											MessageBox.Show(str,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
											PaintListView(lv);
											if (drivers.Tables["Drivers"].Rows.Count == 0)
											{
												this.RefreshForm();
												break;
											}
										}
										else
										{
											if (str.IndexOf("冲突") == -1)
												MessageBox.Show(str,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
											else
												MessageBox.Show("本司机正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
											break;
										}
									}
								}
								catch (Exception e1)
								{
									Cursor = Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + e1.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							else if (result == DialogResult.No)
							{
								// A false from RejectDataSet sends the form back to a fresh
								// instance before any new row is added.
								if (!RejectDataSet(drivers,"Drivers"))
								{
									this.RefreshForm();
									break;
								}
							}
							else if (result == DialogResult.Cancel)
							{
								break;
							}
						}
						try
						{
							// A new driver starts with an empty id that the user types into
							// txtDriverId1, which is made editable below. The one-byte image is
							// the no-photo marker ShowInfo expects. The row is added last, so the
							// CurrencyManager moves to Count - 1 to show it, and isNew keeps
							// txtQuery from navigating away.
							DataRow drNew = drivers.Tables["Drivers"].NewRow();
							drNew["DriverId"] = "";
							drNew["CompanyId"] = assist.CompanyId;
							drNew["DriverBirthday"] = DateTime.Now;
							drNew["DriverStartDate"] = DateTime.Now;
							drNew["DriverImage"] = new byte[1];
							drNew["Operator"] = assist.EmployeeId;
							drNew["OperationTime"] = DateTime.Now;
							drivers.Tables["Drivers"].Rows.Add(drNew);
							CurrencyManager cmNew = (CurrencyManager)this.BindingContext[drivers,"Drivers"];
							cmNew.Position = cmNew.Count - 1;
							this.ShowInfo();
							UnableButton(tb);
							txtNavigation.Text = UpdateNavigator(this.BindingContext,drivers,"Drivers","个司机");
							// The background changes from the read-only tint to white, the same
							// tint swap that delete, save and discard reverse.
							txtDriverId1.Focus();
							txtDriverId1.ReadOnly = false;
							txtDriverId1.BackColor = Color.White;
							isNew = true;
						}
						catch (Exception)
						{
						}
					}
					else if (btnOther2.ForeColor == System.Drawing.Color.Blue)
					{
						try
						{
							if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0)
							{
								try
								{
									DataRow drTemp = drivers.Tables["DriverCheckItems"].NewRow();
									// Child ids are the company id followed by
									// GetPrimaryKeyByDate(). DriverId links the record to the
									// driver shown, so records added to a new driver before its id
									// is typed carry an empty DriverId.
									drTemp["DriverCheckItemId"] = assist.CompanyId + assist.GetPrimaryKeyByDate();
									drTemp["CompanyId"] = assist.CompanyId;
									drTemp["DriverId"] = txtDriverId1.Text;
									drTemp["DriverCheckItemDate"] = DateTime.Now;
									drTemp["Remark"] = "";
									drTemp["Operator"] = assist.EmployeeId;
									drTemp["OperationTime"] = DateTime.Now;
									// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
									dgDriverCheckItem.DataSource = null;
									drivers.Tables["DriverCheckItems"].Rows.Add(drTemp);
									dgDriverCheckItem.DataSource = dvDriverCheckItems;
									// The row is already in DriverCheckItems when the dialog
									// opens. The dialog gets its id plus the driver's id and name,
									// and the counter is recomputed from the grid afterwards.
									frmDriverInputCheckItemDetail driverInputCheckItemDetail = new frmDriverInputCheckItemDetail(drivers,drTemp["DriverCheckItemId"].ToString(),txtDriverId1.Text,txtDriverName1.Text,assist);
									driverInputCheckItemDetail.ShowDialog();
									dgDriverCheckItem.Refresh();
									txtNavigationDriverCheckItem.Text = UpdateNavigator(dgDriverCheckItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(drivers,"DriverCheckItems","DriverId",txtDriverId1.Text),"个年审记录");
								}
								catch (Exception)
								{
								}
							}
						}
						catch (Exception)
						{
						}
					}
					else
					{
						try
						{
							if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0)
							{
								try
								{
									DataRow drTemp = drivers.Tables["DriverAccidentItems"].NewRow();
									drTemp["DriverAccidentItemId"] = assist.CompanyId + assist.GetPrimaryKeyByDate();
									drTemp["CompanyId"] = assist.CompanyId;
									drTemp["DriverId"] = txtDriverId1.Text;
									drTemp["DriverAccidentItemDate"] = DateTime.Now;
									drTemp["Remark"] = "";
									drTemp["Operator"] = assist.EmployeeId;
									drTemp["OperationTime"] = DateTime.Now;
									// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
									dgDriverAccidentItem.DataSource = null;
									drivers.Tables["DriverAccidentItems"].Rows.Add(drTemp);
									dgDriverAccidentItem.DataSource = dvDriverAccidentItems;
									// Same flow as for check items: the accident row is added
									// first, then edited in the modal detail dialog, then the grid
									// and counter are refreshed.
									frmDriverInputAccidentItemDetail driverInputAccidentItemDetail = new frmDriverInputAccidentItemDetail(drivers,drTemp["DriverAccidentItemId"].ToString(),txtDriverId1.Text,txtDriverName1.Text,assist);
									driverInputAccidentItemDetail.ShowDialog();
									dgDriverAccidentItem.Refresh();
									txtNavigationDriverAccidentItem.Text = UpdateNavigator(dgDriverAccidentItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(drivers,"DriverAccidentItems","DriverId",txtDriverId1.Text),"个事故记录");
								}
								catch (Exception)
								{
								}
							}
						}
						catch (Exception)
						{
						}
					}
					break;
				#endregion

				#region "删除当前行"
				case 7:
					// Deleting a driver first deletes its check and accident rows matched on
					// DriverId, then the driver row. A new, unsaved driver is found by
					// CurrencyManager position, since its id may still be empty or match another
					// row. A saved driver is found by id, stopping at the first match.
					if (btnBasic.ForeColor == System.Drawing.Color.Blue || btnOther.ForeColor == System.Drawing.Color.Blue)
					{
						try
						{
							CheckChanged(this.BindingContext,drivers,"Drivers");
							CheckChanged(this.BindingContext,drivers,"DriverCheckItems");
							CheckChanged(this.BindingContext,drivers,"DriverAccidentItems");
							if (isNew)
							{
								int i;
								for (i=0;i<drivers.Tables["DriverCheckItems"].Rows.Count;i++)
								{
									DataRow drTemp = drivers.Tables["DriverCheckItems"].Rows[i];
									if (drTemp.RowState != DataRowState.Deleted)
										if (drTemp["DriverId"].ToString() == this.txtDriverId1.Text)
											drTemp.Delete();
								}
								for (i=0;i<drivers.Tables["DriverAccidentItems"].Rows.Count;i++)
								{
									DataRow drTemp = drivers.Tables["DriverAccidentItems"].Rows[i];
									if (drTemp.RowState != DataRowState.Deleted)
										if (drTemp["DriverId"].ToString() == this.txtDriverId1.Text)
											drTemp.Delete();
								}
								CurrencyManager cmNew = (CurrencyManager)this.BindingContext[drivers,"Drivers"];
								int driversNew_position = cmNew.Position;
								drivers.Tables["Drivers"].Rows[driversNew_position].Delete();
								isNew = false;
							}
							else
							{
								for (int i=0;i<drivers.Tables["DriverCheckItems"].Rows.Count;i++)
								{
									DataRow drTemp = drivers.Tables["DriverCheckItems"].Rows[i];
									if (drTemp.RowState != DataRowState.Deleted)
										if (drTemp["DriverId"].ToString() == this.txtDriverId1.Text)
											drTemp.Delete();
								}
								for (int i=0;i<drivers.Tables["DriverAccidentItems"].Rows.Count;i++)
								{
									DataRow drTemp = drivers.Tables["DriverAccidentItems"].Rows[i];
									if (drTemp.RowState != DataRowState.Deleted)
										if (drTemp["DriverId"].ToString() == this.txtDriverId1.Text)
											drTemp.Delete();
								}
								for (int i=0;i<drivers.Tables["Drivers"].Rows.Count;i++)
								{
									DataRow drTemp = drivers.Tables["Drivers"].Rows[i];
									if (drTemp.RowState != DataRowState.Deleted)
										if (drTemp["DriverId"].ToString() == this.txtDriverId1.Text)
										{
											drTemp.Delete();
											break;
										}
								}
							}
							// Afterwards the form goes back to browse mode. Rows.Count still
							// includes saved rows marked Deleted, so the reset below fires only
							// when the table has truly emptied, which happens when the row removed
							// was an unsaved one.
							this.ShowInfo();
							EnableButton(tb);
							txtNavigation.Text = UpdateNavigator(this.BindingContext,drivers,"Drivers","个司机");
							txtDriverId1.ReadOnly = true;
							txtDriverId1.BackColor = Color.FromArgb(225,243,255);
							if (drivers.Tables["Drivers"].Rows.Count == 0)
							{
								this.RefreshForm();
								break;
							}
						}
						catch (Exception)
						{
						}
					}
					else if (btnOther2.ForeColor == System.Drawing.Color.Blue)
					{
						try
						{
							if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0)
							{
								// The loop deletes the first child row whose id equals grid cell
								// [row,0] and then returns from the whole handler. The trailing
								// break is reached only when no row matches.
								this.MoveCurrencyCell(this.BindingContext,dgDriverCheckItem,drivers,"DriverCheckItems");
								for (int i=0;i<drivers.Tables["DriverCheckItems"].Rows.Count;i++)
								{
									DataRow drTemp = drivers.Tables["DriverCheckItems"].Rows[i];
									if (drTemp.RowState != DataRowState.Deleted)
										if (drTemp["DriverCheckItemId"].ToString() == dgDriverCheckItem[dgDriverCheckItem.CurrentCell.RowNumber,0].ToString())
										{
											drTemp.Delete();
											txtNavigationDriverCheckItem.Text = UpdateNavigator(dgDriverCheckItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(drivers,"DriverCheckItems","DriverId",txtDriverId1.Text),"个年审记录");
											return;
										}
								}
							}
						}
						catch (Exception)
						{
						}
					}
					else
					{
						try
						{
							if (drivers != null && drivers.Tables["Drivers"].Rows.Count != 0)
							{
								this.MoveCurrencyCell(this.BindingContext,dgDriverAccidentItem,drivers,"DriverAccidentItems");
								for (int i=0;i<drivers.Tables["DriverAccidentItems"].Rows.Count;i++)
								{
									DataRow drTemp = drivers.Tables["DriverAccidentItems"].Rows[i];
									if (drTemp.RowState != DataRowState.Deleted)
										if (drTemp["DriverAccidentItemId"].ToString() == dgDriverAccidentItem[dgDriverAccidentItem.CurrentCell.RowNumber,0].ToString())
										{
											drTemp.Delete();
											txtNavigationDriverAccidentItem.Text = UpdateNavigator(dgDriverAccidentItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(drivers,"DriverAccidentItems","DriverId",txtDriverId1.Text),"个事故记录");
											return;
										}
								}
							}
						}
						catch (Exception)
						{
						}
					}
					break;
				#endregion

				#region "保存修改"
				case 8:
					// Save runs only when CheckChanged reports a change in one of the three
					// tables. A new driver's id is validated against both drivers and driversName
					// first; unlike the edit path, UpdateTrace is not called for it.
					if (CheckChanged(this.BindingContext,drivers,"Drivers") || CheckChanged(this.BindingContext,drivers,"DriverCheckItems") || CheckChanged(this.BindingContext,drivers,"DriverAccidentItems"))
					{
						if (isNew)
						{
							if (!CheckPrimaryKey(drivers,"Drivers","DriverId",txtDriverId1.Text) || !CheckPrimaryKeyUnlimited(driversName,"Drivers","DriverId",txtDriverId1.Text))
							{
								MessageBox.Show("司机编号不能为空或已存在！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								txtDriverId1.Focus();
								break;
							}
							try
							{
								Cursor = Cursors.WaitCursor;
								string str = driver.UpdateDrivers(drivers.GetChanges());
								if (str.IndexOf("失败") != -1)
								{
									if (str.IndexOf("冲突") == -1)
										MessageBox.Show(str,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									else
										MessageBox.Show("本司机正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
									Cursor = Cursors.Default;
									break;
								}
								else
								{
									str += driverCheckItem.UpdateDriverCheckItems(drivers.GetChanges());
									str += driverAccidentItem.UpdateDriverAccidentItems(drivers.GetChanges());
									Cursor = Cursors.Default;
									if (str.IndexOf("失败") == -1)
									{
										// isNew is cleared only on full success. After a failure
										// the id stays editable, and the key checks run again on
										// the next save.
										isNew = false;
										drivers.AcceptChanges();
										MessageBox.Show(str,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
										PaintListView(lv);
									}
									else
									{
										if (str.IndexOf("冲突") == -1)
											MessageBox.Show(str,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										else
											MessageBox.Show("本司机正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
										break;
									}
								}
							}
							catch (Exception e1)
							{
								Cursor = Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + e1.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}
						}
						else
						{
							UpdateTrace(drivers,"Drivers",assist.EmployeeId);
							UpdateTrace(drivers,"DriverCheckItems",assist.EmployeeId);
							UpdateTrace(drivers,"DriverAccidentItems",assist.EmployeeId);
							try
							{
								Cursor = Cursors.WaitCursor;
								string str = driver.UpdateDrivers(drivers.GetChanges());
								if (str.IndexOf("失败") != -1)
								{
									if (str.IndexOf("冲突") == -1)
										MessageBox.Show(str,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									else
										MessageBox.Show("本司机正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
									Cursor = Cursors.Default;
									break;
								}
								else
								{
									str += driverCheckItem.UpdateDriverCheckItems(drivers.GetChanges());
									str += driverAccidentItem.UpdateDriverAccidentItems(drivers.GetChanges());
									Cursor = Cursors.Default;
									if (str.IndexOf("失败") == -1)
									{
										drivers.AcceptChanges();
										MessageBox.Show(str,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
										PaintListView(lv);
									}
									else
									{
										if (str.IndexOf("冲突") == -1)
											MessageBox.Show(str,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										else
											MessageBox.Show("本司机正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
										break;
									}
								}
							}
							catch (Exception e1)
							{
								Cursor = Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + e1.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}
						}
						// Reached only after a successful save, since failures break out earlier.
						// It resets the form when no driver rows remain and otherwise returns to
						// browse mode with the id locked.
						if (drivers.Tables["Drivers"].Rows.Count == 0)
						{
							this.RefreshForm();
							break;
						}
						this.ShowInfo();
						EnableButton(tb);
						txtNavigation.Text = UpdateNavigator(this.BindingContext,drivers,"Drivers","个司机");
						txtDriverId1.ReadOnly = true;
						txtDriverId1.BackColor = Color.FromArgb(225,243,255);
					}
					break;
				#endregion

				#region "放弃修改"
				case 9:
					// Discard rolls back through RejectDataSet, and a false result resets the form
					// instead of redisplaying it. Otherwise the form leaves add mode and the id
					// box goes back to read-only.
					if (CheckChanged(this.BindingContext,drivers,"Drivers") || CheckChanged(this.BindingContext,drivers,"DriverCheckItems") || CheckChanged(this.BindingContext,drivers,"DriverAccidentItems"))
					{
						try
						{
							if (!RejectDataSet(drivers,"Drivers"))
							{
								this.RefreshForm();
								break;
							}
							isNew = false;
							this.ShowInfo();
							EnableButton(tb);
							txtNavigation.Text = UpdateNavigator(this.BindingContext,drivers,"Drivers","个司机");
							txtDriverId1.ReadOnly = true;
							txtDriverId1.BackColor = Color.FromArgb(225,243,255);
						}
						catch (Exception)
						{
						}
					}
					break;
				#endregion

				#region "预览显示"
				case 10:
					// Preview opens a report dialog for the current page: driver details, or the
					// check or accident list for the current driver together with its name. The
					// report file is looked for under CrystalReport in the current directory, then
					// two directories up. The current directory is restored in finally, as in
					// btnDriverImage_Click.
					if (btnBasic.ForeColor == System.Drawing.Color.Blue || btnOther.ForeColor == System.Drawing.Color.Blue)
					{
						string tempDir = Directory.GetCurrentDirectory();
						try
						{
							CheckChanged(this.BindingContext,drivers,"Drivers");
							string reportPath = "";
							if (File.Exists("CrystalReport\\crtDriverInput.rpt"))
								reportPath = "CrystalReport\\crtDriverInput.rpt";
							else if (File.Exists("..\\..\\CrystalReport\\crtDriverInput.rpt"))
								reportPath = "..\\..\\CrystalReport\\crtDriverInput.rpt";
							else
							{
								reportPath = "";
								MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}
							if (drivers == null)
							{
								MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}
							frmCrystalReport frmCrf = new frmCrystalReport(drivers,reportPath,assist.CompanyReportHeader + "司机详细资料",this.txtDriverId1.Text);
							frmCrf.ShowDialog();
						}
						catch (Exception)
						{
						}
						finally
						{
							Directory.SetCurrentDirectory(tempDir);
						}
					}
					else if (btnOther2.ForeColor == System.Drawing.Color.Blue)
					{
						string tempDir = Directory.GetCurrentDirectory();
						try
						{
							// For the record pages, MoveCurrencyCell is called on the grid before
							// the report is built.
							this.MoveCurrencyCell(this.BindingContext,dgDriverCheckItem,drivers,"DriverCheckItems");
							string reportPath = "";
							if (File.Exists("CrystalReport\\crtDriverInputCheckItemQuery.rpt"))
								reportPath = "CrystalReport\\crtDriverInputCheckItemQuery.rpt";
							else if (File.Exists("..\\..\\CrystalReport\\crtDriverInputCheckItemQuery.rpt"))
								reportPath = "..\\..\\CrystalReport\\crtDriverInputCheckItemQuery.rpt";
							else
							{
								reportPath = "";
								MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}
							if (drivers == null)
							{
								MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}
							frmCrystalReport frmCrf = new frmCrystalReport(drivers,reportPath,assist.CompanyReportHeader + "司机年审记录",this.txtDriverId1.Text,this.txtDriverName1.Text);
							frmCrf.ShowDialog();
						}
						catch (Exception)
						{
						}
						finally
						{
							Directory.SetCurrentDirectory(tempDir);
						}
					}
					else
					{
						string tempDir = Directory.GetCurrentDirectory();
						try
						{
							this.MoveCurrencyCell(this.BindingContext,dgDriverAccidentItem,drivers,"DriverAccidentItems");
							string reportPath = "";
							if (File.Exists("CrystalReport\\crtDriverInputAccidentItemQuery.rpt"))
								reportPath = "CrystalReport\\crtDriverInputAccidentItemQuery.rpt";
							else if (File.Exists("..\\..\\CrystalReport\\crtDriverInputAccidentItemQuery.rpt"))
								reportPath = "..\\..\\CrystalReport\\crtDriverInputAccidentItemQuery.rpt";
							else
							{
								reportPath = "";
								MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}
							if (drivers == null)
							{
								MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}
							frmCrystalReport frmCrf = new frmCrystalReport(drivers,reportPath,assist.CompanyReportHeader + "司机事故记录",this.txtDriverId1.Text,this.txtDriverName1.Text);
							frmCrf.ShowDialog();
						}
						catch (Exception)
						{
						}
						finally
						{
							Directory.SetCurrentDirectory(tempDir);
						}
					}
					break;
				#endregion

				#region "关闭窗口"
				case 11:
					// When Load or a query failed (isError) or nothing was queried, the form
					// closes at once without asking. Otherwise unsaved changes bring a
					// Yes/No/Cancel prompt. Yes saves with the same sequence as case 8 and closes
					// only if every step succeeds, No closes and drops the changes, and Cancel
					// returns. EnableMenu always precedes Close, undoing UnableMenu from Load.
					if (!isError && drivers != null)
					{
						if (CheckChanged(this.BindingContext,drivers,"Drivers") || CheckChanged(this.BindingContext,drivers,"DriverCheckItems") || CheckChanged(this.BindingContext,drivers,"DriverAccidentItems"))
						{
							DialogResult result = MessageBox.Show("记录还未保存, 是否要保存", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
							if (result == DialogResult.Yes)
							{
								if (isNew)
								{
									if (!CheckPrimaryKey(drivers,"Drivers","DriverId",txtDriverId1.Text) || !CheckPrimaryKeyUnlimited(driversName,"Drivers","DriverId",txtDriverId1.Text))
									{
										MessageBox.Show("司机编号不能为空或已存在！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
										txtDriverId1.Focus();
										break;
									}
									try
									{
										Cursor = Cursors.WaitCursor;
										string str = driver.UpdateDrivers(drivers.GetChanges());
										if (str.IndexOf("失败") != -1)
										{
											if (str.IndexOf("冲突") == -1)
												MessageBox.Show(str,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
											else
												MessageBox.Show("本司机正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
											Cursor = Cursors.Default;
											break;
										}
										else
										{
											str += driverCheckItem.UpdateDriverCheckItems(drivers.GetChanges());
											str += driverAccidentItem.UpdateDriverAccidentItems(drivers.GetChanges());
											Cursor = Cursors.Default;
											if (str.IndexOf("失败") == -1)
											{
												// No AcceptChanges is needed here because the form
												// closes straight after a successful save.
												MessageBox.Show(str,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
												ClientAssist.EnableMenu(this.MdiParent,assist);
												this.Close();
											}
											else
											{
												if (str.IndexOf("冲突") == -1)
													MessageBox.Show(str,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
												else
													MessageBox.Show("本司机正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
												break;
											}
										}
									}
									catch (Exception e1)
									{
										Cursor = Cursors.Default;
										MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + e1.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										break;
									}
								}
								else
								{
									UpdateTrace(drivers,"Drivers",assist.EmployeeId);
									UpdateTrace(drivers,"DriverCheckItems",assist.EmployeeId);
									UpdateTrace(drivers,"DriverAccidentItems",assist.EmployeeId);
									try
									{
										Cursor = Cursors.WaitCursor;
										string str = driver.UpdateDrivers(drivers.GetChanges());
										if (str.IndexOf("失败") != -1)
										{
											if (str.IndexOf("冲突") == -1)
												MessageBox.Show(str,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
											else
												MessageBox.Show("本司机正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
											Cursor = Cursors.Default;
											break;
										}
										else
										{
											str += driverCheckItem.UpdateDriverCheckItems(drivers.GetChanges());
											str += driverAccidentItem.UpdateDriverAccidentItems(drivers.GetChanges());
											Cursor = Cursors.Default;
											if (str.IndexOf("失败") == -1)
											{
												MessageBox.Show(str,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
												ClientAssist.EnableMenu(this.MdiParent,assist);
												this.Close();
											}
											else
											{
												if (str.IndexOf("冲突") == -1)
													MessageBox.Show(str,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
												else
													MessageBox.Show("本司机正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
												break;
											}
										}
									}
									catch (Exception e1)
									{
										Cursor = Cursors.Default;
										MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + e1.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										break;
									}
								}
							}
							if (result == DialogResult.No)
							{
								ClientAssist.EnableMenu(this.MdiParent,assist);
								this.Close();
							}
							if (result == DialogResult.Cancel)
							{
								return;
							}
						}
						else
						{
							ClientAssist.EnableMenu(this.MdiParent,assist);
							this.Close();
						}
					}
					else
					{
						ClientAssist.EnableMenu(this.MdiParent,assist);
						this.Close();
					}
					break;
				#endregion

				default:
					break;
			}
		}
		#endregion
	}
}
