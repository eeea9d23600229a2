/*
 * Windows Forms MDI child for adding and maintaining the vehicles of the company in
 * assist.CompanyId, with four pages: basic details, vehicle photos, annual check items and
 * insurance items. On load it fetches one data set through the business layer, binds the edit
 * boxes to its Trucks table and shows the check and insurance tables in two grids through
 * DataViews filtered by the current plate. Every toolbar command goes through tb_ButtonClick,
 * which moves the shared CurrencyManager, adds or deletes rows in the table the active page edits,
 * saves in the order vehicles, checks, insurance, discards, previews a report, or closes. ShowInfo
 * must follow each position change, because the pictures and the grid filters are not bound and
 * are refreshed only there. The isNew flag marks an unsaved new vehicle; it controls whether the
 * plate box is editable and whether a save checks the plate first.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Bralatia.Truck.Business;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmTruckNew 的摘要说明。
	/// </summary>
	public class frmTruckNew : Bralatia.Truck.Client.frmSuperChild0Child1
	{
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.TextBox txtTruckTeamName;
		private System.Windows.Forms.Label lblTruckTeamName;
		private System.Windows.Forms.TextBox txtTruckId;
		private System.Windows.Forms.Label lblTruckId;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.Button btnAreaSearch;
		private System.Windows.Forms.Button btnTruckMarkSearch;
		private System.Windows.Forms.Button btnTruckTypeSearch;
		private System.Windows.Forms.TextBox txtTruckMarkName;
		private System.Windows.Forms.Label lblTruckMarkName;
		private System.Windows.Forms.Label lblTruckTypeName;
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Business object whose GetNewTrucks and GetShortTrucks load the data and whose
		/// UpdateTrucks saves vehicle rows; it is created with the form and reused for every call.
		/// </summary>
		private Bralatia.Truck.Business.Trucks truck = new Bralatia.Truck.Business.Trucks();
		/// <summary>
		/// Saves pending check item rows; every save path calls it only after UpdateTrucks returned
		/// no failure marker.
		/// </summary>
		private Bralatia.Truck.Business.TruckCheckItems truckCheckItem = new Bralatia.Truck.Business.TruckCheckItems();
		/// <summary>
		/// Saves pending insurance item rows; it is the last call in every save sequence.
		/// </summary>
		private Bralatia.Truck.Business.TruckInsuranceItems truckInsuranceItem = new Bralatia.Truck.Business.TruckInsuranceItems();
		/// <summary>
		/// The working data set. The form reads the tables Trucks, TruckCheckItems and
		/// TruckInsuranceItems and the lookup tables TruckTeams, TruckTypes, TruckMarks,
		/// TruckStatuses, Areas and Colors from it. It is null until load succeeds, which is why
		/// most handlers test it first.
		/// </summary>
		private DataSet trucks = null;
		/// <summary>
		/// Second data set, read only by CheckPrimaryKeyUnlimited when a new plate is saved; it is
		/// never bound or edited.
		/// </summary>
		private DataSet trucksName = null;

		/// <summary>
		/// View over TruckCheckItems whose RowFilter follows the current plate; it is the check
		/// grid's data source, so rows added to or deleted from the table appear in the grid
		/// without a reload.
		/// </summary>
		private DataView dvTruckCheckItems = null;
		/// <summary>
		/// Same role as the check view, for TruckInsuranceItems and dgTruckInsuranceItem.
		/// </summary>
		private DataView dvTruckInsuranceItems = null;

		private System.Windows.Forms.TextBox txtTruckTypeName;
		private System.Windows.Forms.Button btnTruckStatusSearch;
		private System.Windows.Forms.Label lblTruckStatusName;
		private System.Windows.Forms.TextBox txtTruckOilUse;
		private System.Windows.Forms.Label lblTruckOilUse;
		private System.Windows.Forms.TextBox txtTruckEnginName;
		private System.Windows.Forms.Label lblTruckEnginName;
		private System.Windows.Forms.TextBox txtTruckFrameName;
		private System.Windows.Forms.Label lblTruckFrameName;
		private System.Windows.Forms.TextBox txtTruckBuyCompany;
		private System.Windows.Forms.Label lblTruckBuyCompany;
		private System.Windows.Forms.Label lblTruckInitialNumber;
		private System.Windows.Forms.TextBox txtTruckMasterAddress;
		private System.Windows.Forms.Label lblTruckMasterAddress;
		private System.Windows.Forms.Label lblTruckMasterName;
		private System.Windows.Forms.TextBox txtTruckBuyPrice;
		private System.Windows.Forms.Label lblTruckBuyPrice;
		private System.Windows.Forms.TextBox txtTruckMasterHandset;
		private System.Windows.Forms.Label lblTruckMasterHandset;
		private System.Windows.Forms.TextBox txtTruckMasterPhone;
		private System.Windows.Forms.Label lblTruckMasterPhone;
		private System.Windows.Forms.DateTimePicker dtpTruckBuyDate;
		private System.Windows.Forms.Label lblTruckBuyDate;
		private System.Windows.Forms.TextBox txtTruckMasterIdentity;
		private System.Windows.Forms.Label lblTruckMasterIdentity;
		private System.Windows.Forms.TextBox txtTruckWeight;
		private System.Windows.Forms.Label lblTruckWeight;
		private System.Windows.Forms.TextBox txtTruckInitialNumber;
		private System.Windows.Forms.TextBox txtTruckSeatNumber;
		private System.Windows.Forms.Label lblTruckSeatNumber;
		private System.Windows.Forms.TextBox txtTruckGas;
		private System.Windows.Forms.Label lblTruckGas;
		private System.Windows.Forms.TextBox txtTruckMasterName;
		private System.Windows.Forms.PictureBox pbTruckMasterImage;
		private System.Windows.Forms.TextBox txtTruckMasterZipCode;
		private System.Windows.Forms.Label lblTruckMasterZipCode;
		private System.Windows.Forms.Label lblTruckMasterBirthday;
		private System.Windows.Forms.TextBox txtTruckMasterEmail;
		private System.Windows.Forms.Label lblTruckMasterEmail;
		private System.Windows.Forms.DateTimePicker dtpTruckMasterBirthday;
		private System.Windows.Forms.Button btnTruckMasterImage;
		private System.Windows.Forms.Button btnClearTruckMasterImage;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnTruckImage1;
		private System.Windows.Forms.Button btnClearTruckImage1;
		private System.Windows.Forms.PictureBox pbTruckImage2;
		private System.Windows.Forms.PictureBox pbTruckImage1;
		private System.Windows.Forms.Button btnTruckTeamSearch;
		private System.Windows.Forms.PictureBox pbTruckImage3;
		private System.Windows.Forms.Button btnTruckImage2;
		private System.Windows.Forms.Button btnClearTruckImage2;
		private System.Windows.Forms.Button btnTruckImage3;
		private System.Windows.Forms.Button btnClearTruckImage3;
		private System.Windows.Forms.TextBox txtTruckStatusName;
		private System.Windows.Forms.Button btnColorSearch;
		private System.Windows.Forms.TextBox txtColorName;
		private System.Windows.Forms.Label lblColorName;
		/// <summary>
		/// Read-only copy of the plate, shown on the photo, check and insurance pages, which do not
		/// hold txtTruckId; ShowInfo and the page buttons keep it current.
		/// </summary>
		private System.Windows.Forms.TextBox txtTruckIdShow;
		private System.Windows.Forms.Label lblTruckIdShow;
		/// <summary>
		/// Counter for the check grid. It sits at the same point as txtNavigation, and the page
		/// buttons make exactly one of the three counters visible.
		/// </summary>
		private System.Windows.Forms.TextBox txtNavigationTruckCheckItem;
		/// <summary>
		/// Counter for the insurance grid at that same point; visible only on the insurance page.
		/// </summary>
		private System.Windows.Forms.TextBox txtNavigationTruckInsuranceItem;
		/// <summary>
		/// Grid for the current vehicle's check items. Its column 0 must stay the item id, because
		/// the double-click and delete handlers read it by index.
		/// </summary>
		private System.Windows.Forms.DataGrid dgTruckCheckItem;
		/// <summary>
		/// Grid for insurance items, under the same column-0 rule.
		/// </summary>
		private System.Windows.Forms.DataGrid dgTruckInsuranceItem;

		#region "构造函数"
		/// <summary>
		/// Takes the main MDI form and the shared Assist object; nothing is loaded here, since all
		/// data work waits for the Load event.
		/// </summary>
		public frmTruckNew(frmMain parent,Bralatia.Truck.Business.Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Makes the form an MDI child; ClientAssist later uses this.MdiParent to disable and
			// re-enable the main menu.
			this.MdiParent = parent;
			// assist is a member of the base form; this form reads CompanyId, EmployeeId,
			// CompanyReportHeader and GetPrimaryKeyByDate from it.
			this.assist = iAssist;
		}

		#endregion

		#region "释放所有正在使用的资源"
		/// <summary>
		/// The designer container is released only on explicit disposal, then the base form
		/// disposes its own parts.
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
		#endregion

		#region "Windows 窗体设计器生成的代码"
		/// <summary>
		/// Designer-built layout. The page panels pn1 to pn4, inherited from the base form, receive
		/// the basic info group boxes, the photo group, the check grid and the insurance grid. The
		/// inherited tab buttons get their captions and click handlers, btnOther4 is hidden, and
		/// txtQuery is made visible for plate lookup. Every event handler in the form is attached
		/// here, so renaming a handler means editing this block too.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckNew));
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.btnTruckTeamSearch = new System.Windows.Forms.Button();
			this.txtTruckTeamName = new System.Windows.Forms.TextBox();
			this.lblTruckTeamName = new System.Windows.Forms.Label();
			this.txtTruckId = new System.Windows.Forms.TextBox();
			this.lblTruckId = new System.Windows.Forms.Label();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.btnColorSearch = new System.Windows.Forms.Button();
			this.dtpTruckMasterBirthday = new System.Windows.Forms.DateTimePicker();
			this.txtTruckMasterName = new System.Windows.Forms.TextBox();
			this.txtTruckGas = new System.Windows.Forms.TextBox();
			this.lblTruckGas = new System.Windows.Forms.Label();
			this.txtTruckSeatNumber = new System.Windows.Forms.TextBox();
			this.lblTruckSeatNumber = new System.Windows.Forms.Label();
			this.txtTruckInitialNumber = new System.Windows.Forms.TextBox();
			this.txtTruckTypeName = new System.Windows.Forms.TextBox();
			this.btnTruckMasterImage = new System.Windows.Forms.Button();
			this.btnClearTruckMasterImage = new System.Windows.Forms.Button();
			this.pbTruckMasterImage = new System.Windows.Forms.PictureBox();
			this.btnAreaSearch = new System.Windows.Forms.Button();
			this.txtTruckOilUse = new System.Windows.Forms.TextBox();
			this.lblTruckOilUse = new System.Windows.Forms.Label();
			this.txtTruckEnginName = new System.Windows.Forms.TextBox();
			this.lblTruckEnginName = new System.Windows.Forms.Label();
			this.txtTruckFrameName = new System.Windows.Forms.TextBox();
			this.lblTruckFrameName = new System.Windows.Forms.Label();
			this.txtTruckBuyCompany = new System.Windows.Forms.TextBox();
			this.lblTruckBuyCompany = new System.Windows.Forms.Label();
			this.btnTruckStatusSearch = new System.Windows.Forms.Button();
			this.btnTruckMarkSearch = new System.Windows.Forms.Button();
			this.lblTruckInitialNumber = new System.Windows.Forms.Label();
			this.btnTruckTypeSearch = new System.Windows.Forms.Button();
			this.txtTruckMasterAddress = new System.Windows.Forms.TextBox();
			this.lblTruckMasterAddress = new System.Windows.Forms.Label();
			this.txtColorName = new System.Windows.Forms.TextBox();
			this.lblColorName = new System.Windows.Forms.Label();
			this.txtTruckMasterZipCode = new System.Windows.Forms.TextBox();
			this.lblTruckMasterZipCode = new System.Windows.Forms.Label();
			this.lblTruckMasterName = new System.Windows.Forms.Label();
			this.lblTruckMasterBirthday = new System.Windows.Forms.Label();
			this.txtTruckBuyPrice = new System.Windows.Forms.TextBox();
			this.lblTruckBuyPrice = new System.Windows.Forms.Label();
			this.txtTruckStatusName = new System.Windows.Forms.TextBox();
			this.lblTruckStatusName = new System.Windows.Forms.Label();
			this.txtTruckMarkName = new System.Windows.Forms.TextBox();
			this.lblTruckMarkName = new System.Windows.Forms.Label();
			this.txtTruckMasterEmail = new System.Windows.Forms.TextBox();
			this.lblTruckMasterEmail = new System.Windows.Forms.Label();
			this.txtTruckMasterHandset = new System.Windows.Forms.TextBox();
			this.lblTruckMasterHandset = new System.Windows.Forms.Label();
			this.txtTruckMasterPhone = new System.Windows.Forms.TextBox();
			this.lblTruckMasterPhone = new System.Windows.Forms.Label();
			this.dtpTruckBuyDate = new System.Windows.Forms.DateTimePicker();
			this.lblTruckBuyDate = new System.Windows.Forms.Label();
			this.txtTruckMasterIdentity = new System.Windows.Forms.TextBox();
			this.lblTruckMasterIdentity = new System.Windows.Forms.Label();
			this.txtTruckWeight = new System.Windows.Forms.TextBox();
			this.lblTruckWeight = new System.Windows.Forms.Label();
			this.lblTruckTypeName = new System.Windows.Forms.Label();
			this.gbRemark = new System.Windows.Forms.GroupBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnTruckImage3 = new System.Windows.Forms.Button();
			this.btnClearTruckImage3 = new System.Windows.Forms.Button();
			this.btnTruckImage2 = new System.Windows.Forms.Button();
			this.btnClearTruckImage2 = new System.Windows.Forms.Button();
			this.pbTruckImage3 = new System.Windows.Forms.PictureBox();
			this.pbTruckImage1 = new System.Windows.Forms.PictureBox();
			this.btnTruckImage1 = new System.Windows.Forms.Button();
			this.btnClearTruckImage1 = new System.Windows.Forms.Button();
			this.pbTruckImage2 = new System.Windows.Forms.PictureBox();
			this.txtTruckIdShow = new System.Windows.Forms.TextBox();
			this.lblTruckIdShow = new System.Windows.Forms.Label();
			this.txtNavigationTruckCheckItem = new System.Windows.Forms.TextBox();
			this.txtNavigationTruckInsuranceItem = new System.Windows.Forms.TextBox();
			this.dgTruckCheckItem = new System.Windows.Forms.DataGrid();
			this.dgTruckInsuranceItem = new System.Windows.Forms.DataGrid();
			this.pn4.SuspendLayout();
			this.pn3.SuspendLayout();
			this.pn2.SuspendLayout();
			this.pn1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.pn.SuspendLayout();
			this.gbBasicInfo.SuspendLayout();
			this.gbInfo.SuspendLayout();
			this.gbRemark.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgTruckCheckItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgTruckInsuranceItem)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOther
			// 
			this.btnOther.Name = "btnOther";
			this.btnOther.Text = "车辆照片";
			this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
			// 
			// btnBasic
			// 
			this.btnBasic.Name = "btnBasic";
			this.btnBasic.Click += new System.EventHandler(this.btnBasic_Click);
			// 
			// btnOther4
			// 
			this.btnOther4.Name = "btnOther4";
			this.btnOther4.Visible = false;
			// 
			// btnOther3
			// 
			this.btnOther3.Name = "btnOther3";
			this.btnOther3.Text = "保险情况";
			this.btnOther3.Click += new System.EventHandler(this.btnOther3_Click);
			// 
			// btnOther2
			// 
			this.btnOther2.Name = "btnOther2";
			this.btnOther2.Text = "年检情况";
			this.btnOther2.Click += new System.EventHandler(this.btnOther2_Click);
			// 
			// pn5
			// 
			this.pn5.Name = "pn5";
			this.pn5.Size = new System.Drawing.Size(760, 400);
			// 
			// pn4
			// 
			this.pn4.Controls.Add(this.dgTruckInsuranceItem);
			this.pn4.Name = "pn4";
			this.pn4.Size = new System.Drawing.Size(760, 400);
			// 
			// pn3
			// 
			this.pn3.Controls.Add(this.dgTruckCheckItem);
			this.pn3.Name = "pn3";
			this.pn3.Size = new System.Drawing.Size(760, 400);
			// 
			// pn2
			// 
			this.pn2.Controls.Add(this.groupBox1);
			this.pn2.Name = "pn2";
			this.pn2.Size = new System.Drawing.Size(760, 400);
			// 
			// pn1
			// 
			this.pn1.Controls.Add(this.gbBasicInfo);
			this.pn1.Controls.Add(this.gbInfo);
			this.pn1.Controls.Add(this.gbRemark);
			this.pn1.Name = "pn1";
			this.pn1.Size = new System.Drawing.Size(760, 400);
			// 
			// txtNavigation
			// 
			this.txtNavigation.Location = new System.Drawing.Point(640, 480);
			this.txtNavigation.Name = "txtNavigation";
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(584, 483);
			this.lblNavigation.Name = "lblNavigation";
			// 
			// tb
			// 
			this.tb.Name = "tb";
			this.tb.Size = new System.Drawing.Size(778, 42);
			this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
			// 
			// dg
			// 
			this.dg.Name = "dg";
			// 
			// txtQuery
			// 
			this.txtQuery.Name = "txtQuery";
			this.txtQuery.Visible = true;
			this.txtQuery.TextChanged += new System.EventHandler(this.txtQuery_TextChanged);
			// 
			// lblQuery
			// 
			this.lblQuery.Name = "lblQuery";
			this.lblQuery.Visible = true;
			// 
			// pn
			// 
			this.pn.Name = "pn";
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.Controls.Add(this.btnTruckTeamSearch);
			this.gbBasicInfo.Controls.Add(this.txtTruckTeamName);
			this.gbBasicInfo.Controls.Add(this.lblTruckTeamName);
			this.gbBasicInfo.Controls.Add(this.txtTruckId);
			this.gbBasicInfo.Controls.Add(this.lblTruckId);
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 8);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(744, 48);
			this.gbBasicInfo.TabIndex = 72;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "基本信息";
			// 
			// btnTruckTeamSearch
			// 
			this.btnTruckTeamSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTruckTeamSearch.ImageIndex = 12;
			this.btnTruckTeamSearch.ImageList = this.il;
			this.btnTruckTeamSearch.Location = new System.Drawing.Point(344, 16);
			this.btnTruckTeamSearch.Name = "btnTruckTeamSearch";
			this.btnTruckTeamSearch.Size = new System.Drawing.Size(24, 21);
			this.btnTruckTeamSearch.TabIndex = 60;
			this.tt.SetToolTip(this.btnTruckTeamSearch, "选择所属车队");
			this.btnTruckTeamSearch.Click += new System.EventHandler(this.btnTruckTeamSearch_Click);
			// 
			// txtTruckTeamName
			// 
			this.txtTruckTeamName.BackColor = System.Drawing.Color.White;
			this.txtTruckTeamName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckTeamName.Location = new System.Drawing.Point(248, 16);
			this.txtTruckTeamName.MaxLength = 50;
			this.txtTruckTeamName.Name = "txtTruckTeamName";
			this.txtTruckTeamName.Size = new System.Drawing.Size(104, 21);
			this.txtTruckTeamName.TabIndex = 5;
			this.txtTruckTeamName.Text = "";
			// 
			// lblTruckTeamName
			// 
			this.lblTruckTeamName.Location = new System.Drawing.Point(192, 19);
			this.lblTruckTeamName.Name = "lblTruckTeamName";
			this.lblTruckTeamName.Size = new System.Drawing.Size(72, 16);
			this.lblTruckTeamName.TabIndex = 4;
			this.lblTruckTeamName.Text = "所属车队";
			// 
			// txtTruckId
			// 
			this.txtTruckId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckId.Location = new System.Drawing.Point(64, 16);
			this.txtTruckId.MaxLength = 16;
			this.txtTruckId.Name = "txtTruckId";
			this.txtTruckId.ReadOnly = true;
			this.txtTruckId.Size = new System.Drawing.Size(120, 21);
			this.txtTruckId.TabIndex = 3;
			this.txtTruckId.Text = "";
			// 
			// lblTruckId
			// 
			this.lblTruckId.Location = new System.Drawing.Point(8, 19);
			this.lblTruckId.Name = "lblTruckId";
			this.lblTruckId.Size = new System.Drawing.Size(72, 16);
			this.lblTruckId.TabIndex = 2;
			this.lblTruckId.Text = "车牌号码";
			// 
			// gbInfo
			// 
			this.gbInfo.Controls.Add(this.btnTruckTypeSearch);
			this.gbInfo.Controls.Add(this.btnColorSearch);
			this.gbInfo.Controls.Add(this.dtpTruckMasterBirthday);
			this.gbInfo.Controls.Add(this.txtTruckMasterName);
			this.gbInfo.Controls.Add(this.txtTruckGas);
			this.gbInfo.Controls.Add(this.lblTruckGas);
			this.gbInfo.Controls.Add(this.txtTruckSeatNumber);
			this.gbInfo.Controls.Add(this.lblTruckSeatNumber);
			this.gbInfo.Controls.Add(this.txtTruckInitialNumber);
			this.gbInfo.Controls.Add(this.txtTruckTypeName);
			this.gbInfo.Controls.Add(this.btnTruckMasterImage);
			this.gbInfo.Controls.Add(this.btnClearTruckMasterImage);
			this.gbInfo.Controls.Add(this.pbTruckMasterImage);
			this.gbInfo.Controls.Add(this.btnAreaSearch);
			this.gbInfo.Controls.Add(this.txtTruckOilUse);
			this.gbInfo.Controls.Add(this.lblTruckOilUse);
			this.gbInfo.Controls.Add(this.txtTruckEnginName);
			this.gbInfo.Controls.Add(this.lblTruckEnginName);
			this.gbInfo.Controls.Add(this.txtTruckFrameName);
			this.gbInfo.Controls.Add(this.lblTruckFrameName);
			this.gbInfo.Controls.Add(this.txtTruckBuyCompany);
			this.gbInfo.Controls.Add(this.lblTruckBuyCompany);
			this.gbInfo.Controls.Add(this.btnTruckStatusSearch);
			this.gbInfo.Controls.Add(this.btnTruckMarkSearch);
			this.gbInfo.Controls.Add(this.lblTruckInitialNumber);
			this.gbInfo.Controls.Add(this.txtTruckMasterAddress);
			this.gbInfo.Controls.Add(this.lblTruckMasterAddress);
			this.gbInfo.Controls.Add(this.txtColorName);
			this.gbInfo.Controls.Add(this.lblColorName);
			this.gbInfo.Controls.Add(this.txtTruckMasterZipCode);
			this.gbInfo.Controls.Add(this.lblTruckMasterZipCode);
			this.gbInfo.Controls.Add(this.lblTruckMasterName);
			this.gbInfo.Controls.Add(this.lblTruckMasterBirthday);
			this.gbInfo.Controls.Add(this.txtTruckBuyPrice);
			this.gbInfo.Controls.Add(this.lblTruckBuyPrice);
			this.gbInfo.Controls.Add(this.txtTruckStatusName);
			this.gbInfo.Controls.Add(this.lblTruckStatusName);
			this.gbInfo.Controls.Add(this.txtTruckMarkName);
			this.gbInfo.Controls.Add(this.lblTruckMarkName);
			this.gbInfo.Controls.Add(this.txtTruckMasterEmail);
			this.gbInfo.Controls.Add(this.lblTruckMasterEmail);
			this.gbInfo.Controls.Add(this.txtTruckMasterHandset);
			this.gbInfo.Controls.Add(this.lblTruckMasterHandset);
			this.gbInfo.Controls.Add(this.txtTruckMasterPhone);
			this.gbInfo.Controls.Add(this.lblTruckMasterPhone);
			this.gbInfo.Controls.Add(this.dtpTruckBuyDate);
			this.gbInfo.Controls.Add(this.lblTruckBuyDate);
			this.gbInfo.Controls.Add(this.txtTruckMasterIdentity);
			this.gbInfo.Controls.Add(this.lblTruckMasterIdentity);
			this.gbInfo.Controls.Add(this.txtTruckWeight);
			this.gbInfo.Controls.Add(this.lblTruckWeight);
			this.gbInfo.Controls.Add(this.lblTruckTypeName);
			this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbInfo.Location = new System.Drawing.Point(8, 63);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(744, 240);
			this.gbInfo.TabIndex = 73;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "设置信息";
			// 
			// btnColorSearch
			// 
			this.btnColorSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnColorSearch.ImageIndex = 12;
			this.btnColorSearch.ImageList = this.il;
			this.btnColorSearch.Location = new System.Drawing.Point(528, 16);
			this.btnColorSearch.Name = "btnColorSearch";
			this.btnColorSearch.Size = new System.Drawing.Size(24, 21);
			this.btnColorSearch.TabIndex = 105;
			this.tt.SetToolTip(this.btnColorSearch, "选择颜色");
			this.btnColorSearch.Click += new System.EventHandler(this.btnColorSearch_Click);
			// 
			// dtpTruckMasterBirthday
			// 
			this.dtpTruckMasterBirthday.Location = new System.Drawing.Point(432, 144);
			this.dtpTruckMasterBirthday.Name = "dtpTruckMasterBirthday";
			this.dtpTruckMasterBirthday.Size = new System.Drawing.Size(120, 21);
			this.dtpTruckMasterBirthday.TabIndex = 104;
			// 
			// txtTruckMasterName
			// 
			this.txtTruckMasterName.BackColor = System.Drawing.Color.White;
			this.txtTruckMasterName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterName.Location = new System.Drawing.Point(432, 48);
			this.txtTruckMasterName.MaxLength = 8;
			this.txtTruckMasterName.Name = "txtTruckMasterName";
			this.txtTruckMasterName.Size = new System.Drawing.Size(120, 21);
			this.txtTruckMasterName.TabIndex = 103;
			this.txtTruckMasterName.Text = "";
			// 
			// txtTruckGas
			// 
			this.txtTruckGas.BackColor = System.Drawing.Color.White;
			this.txtTruckGas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckGas.Location = new System.Drawing.Point(248, 176);
			this.txtTruckGas.MaxLength = 50;
			this.txtTruckGas.Name = "txtTruckGas";
			this.txtTruckGas.Size = new System.Drawing.Size(120, 21);
			this.txtTruckGas.TabIndex = 102;
			this.txtTruckGas.Text = "";
			this.txtTruckGas.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTruckGas_KeyPress);
			// 
			// lblTruckGas
			// 
			this.lblTruckGas.Location = new System.Drawing.Point(192, 179);
			this.lblTruckGas.Name = "lblTruckGas";
			this.lblTruckGas.Size = new System.Drawing.Size(72, 16);
			this.lblTruckGas.TabIndex = 101;
			this.lblTruckGas.Text = "排气  量";
			// 
			// txtTruckSeatNumber
			// 
			this.txtTruckSeatNumber.BackColor = System.Drawing.Color.White;
			this.txtTruckSeatNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckSeatNumber.Location = new System.Drawing.Point(248, 16);
			this.txtTruckSeatNumber.MaxLength = 50;
			this.txtTruckSeatNumber.Name = "txtTruckSeatNumber";
			this.txtTruckSeatNumber.Size = new System.Drawing.Size(120, 21);
			this.txtTruckSeatNumber.TabIndex = 100;
			this.txtTruckSeatNumber.Text = "";
			this.txtTruckSeatNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTruckSeatNumber_KeyPress);
			// 
			// lblTruckSeatNumber
			// 
			this.lblTruckSeatNumber.Location = new System.Drawing.Point(192, 19);
			this.lblTruckSeatNumber.Name = "lblTruckSeatNumber";
			this.lblTruckSeatNumber.Size = new System.Drawing.Size(72, 16);
			this.lblTruckSeatNumber.TabIndex = 99;
			this.lblTruckSeatNumber.Text = "座位个数";
			// 
			// txtTruckInitialNumber
			// 
			this.txtTruckInitialNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckInitialNumber.Location = new System.Drawing.Point(64, 176);
			this.txtTruckInitialNumber.MaxLength = 50;
			this.txtTruckInitialNumber.Name = "txtTruckInitialNumber";
			this.txtTruckInitialNumber.Size = new System.Drawing.Size(120, 21);
			this.txtTruckInitialNumber.TabIndex = 98;
			this.txtTruckInitialNumber.Text = "";
			this.txtTruckInitialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTruckInitialNumber_KeyPress);
			// 
			// txtTruckTypeName
			// 
			this.txtTruckTypeName.BackColor = System.Drawing.Color.White;
			this.txtTruckTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckTypeName.Location = new System.Drawing.Point(64, 16);
			this.txtTruckTypeName.MaxLength = 50;
			this.txtTruckTypeName.Name = "txtTruckTypeName";
			this.txtTruckTypeName.Size = new System.Drawing.Size(104, 21);
			this.txtTruckTypeName.TabIndex = 97;
			this.txtTruckTypeName.Text = "";
			// 
			// btnTruckMasterImage
			// 
			this.btnTruckMasterImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTruckMasterImage.Location = new System.Drawing.Point(568, 16);
			this.btnTruckMasterImage.Name = "btnTruckMasterImage";
			this.btnTruckMasterImage.TabIndex = 95;
			this.btnTruckMasterImage.Text = "查找图片";
			this.btnTruckMasterImage.Click += new System.EventHandler(this.btnTruckMasterImage_Click);
			// 
			// btnClearTruckMasterImage
			// 
			this.btnClearTruckMasterImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClearTruckMasterImage.Location = new System.Drawing.Point(568, 48);
			this.btnClearTruckMasterImage.Name = "btnClearTruckMasterImage";
			this.btnClearTruckMasterImage.TabIndex = 96;
			this.btnClearTruckMasterImage.Text = "删除图片";
			this.btnClearTruckMasterImage.Click += new System.EventHandler(this.btnClearTruckMasterImage_Click);
			// 
			// pbTruckMasterImage
			// 
			this.pbTruckMasterImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbTruckMasterImage.Location = new System.Drawing.Point(656, 16);
			this.pbTruckMasterImage.Name = "pbTruckMasterImage";
			this.pbTruckMasterImage.Size = new System.Drawing.Size(80, 88);
			this.pbTruckMasterImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbTruckMasterImage.TabIndex = 91;
			this.pbTruckMasterImage.TabStop = false;
			// 
			// btnAreaSearch
			// 
			this.btnAreaSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAreaSearch.ImageIndex = 12;
			this.btnAreaSearch.ImageList = this.il;
			this.btnAreaSearch.Location = new System.Drawing.Point(344, 208);
			this.btnAreaSearch.Name = "btnAreaSearch";
			this.btnAreaSearch.Size = new System.Drawing.Size(24, 21);
			this.btnAreaSearch.TabIndex = 88;
			this.tt.SetToolTip(this.btnAreaSearch, "选择地点");
			this.btnAreaSearch.Click += new System.EventHandler(this.btnAreaSearch_Click);
			// 
			// txtTruckOilUse
			// 
			this.txtTruckOilUse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckOilUse.Location = new System.Drawing.Point(248, 144);
			this.txtTruckOilUse.MaxLength = 50;
			this.txtTruckOilUse.Name = "txtTruckOilUse";
			this.txtTruckOilUse.Size = new System.Drawing.Size(120, 21);
			this.txtTruckOilUse.TabIndex = 79;
			this.txtTruckOilUse.Text = "";
			this.txtTruckOilUse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTruckOilUse_KeyPress);
			// 
			// lblTruckOilUse
			// 
			this.lblTruckOilUse.Location = new System.Drawing.Point(192, 147);
			this.lblTruckOilUse.Name = "lblTruckOilUse";
			this.lblTruckOilUse.Size = new System.Drawing.Size(64, 16);
			this.lblTruckOilUse.TabIndex = 78;
			this.lblTruckOilUse.Text = "耗油  量";
			// 
			// txtTruckEnginName
			// 
			this.txtTruckEnginName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckEnginName.Location = new System.Drawing.Point(248, 112);
			this.txtTruckEnginName.MaxLength = 50;
			this.txtTruckEnginName.Name = "txtTruckEnginName";
			this.txtTruckEnginName.Size = new System.Drawing.Size(120, 21);
			this.txtTruckEnginName.TabIndex = 77;
			this.txtTruckEnginName.Text = "";
			// 
			// lblTruckEnginName
			// 
			this.lblTruckEnginName.Location = new System.Drawing.Point(192, 115);
			this.lblTruckEnginName.Name = "lblTruckEnginName";
			this.lblTruckEnginName.Size = new System.Drawing.Size(64, 16);
			this.lblTruckEnginName.TabIndex = 76;
			this.lblTruckEnginName.Text = "发动机号";
			// 
			// txtTruckFrameName
			// 
			this.txtTruckFrameName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckFrameName.Location = new System.Drawing.Point(248, 80);
			this.txtTruckFrameName.MaxLength = 50;
			this.txtTruckFrameName.Name = "txtTruckFrameName";
			this.txtTruckFrameName.Size = new System.Drawing.Size(120, 21);
			this.txtTruckFrameName.TabIndex = 75;
			this.txtTruckFrameName.Text = "";
			// 
			// lblTruckFrameName
			// 
			this.lblTruckFrameName.Location = new System.Drawing.Point(192, 83);
			this.lblTruckFrameName.Name = "lblTruckFrameName";
			this.lblTruckFrameName.Size = new System.Drawing.Size(64, 16);
			this.lblTruckFrameName.TabIndex = 74;
			this.lblTruckFrameName.Text = "车架编号";
			// 
			// txtTruckBuyCompany
			// 
			this.txtTruckBuyCompany.BackColor = System.Drawing.Color.White;
			this.txtTruckBuyCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckBuyCompany.Location = new System.Drawing.Point(64, 112);
			this.txtTruckBuyCompany.MaxLength = 50;
			this.txtTruckBuyCompany.Name = "txtTruckBuyCompany";
			this.txtTruckBuyCompany.Size = new System.Drawing.Size(120, 21);
			this.txtTruckBuyCompany.TabIndex = 72;
			this.txtTruckBuyCompany.Text = "";
			// 
			// lblTruckBuyCompany
			// 
			this.lblTruckBuyCompany.Location = new System.Drawing.Point(8, 115);
			this.lblTruckBuyCompany.Name = "lblTruckBuyCompany";
			this.lblTruckBuyCompany.Size = new System.Drawing.Size(72, 16);
			this.lblTruckBuyCompany.TabIndex = 71;
			this.lblTruckBuyCompany.Text = "购入单位";
			// 
			// btnTruckStatusSearch
			// 
			this.btnTruckStatusSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTruckStatusSearch.ImageIndex = 12;
			this.btnTruckStatusSearch.ImageList = this.il;
			this.btnTruckStatusSearch.Location = new System.Drawing.Point(528, 208);
			this.btnTruckStatusSearch.Name = "btnTruckStatusSearch";
			this.btnTruckStatusSearch.Size = new System.Drawing.Size(24, 21);
			this.btnTruckStatusSearch.TabIndex = 67;
			this.tt.SetToolTip(this.btnTruckStatusSearch, "选择车辆状态");
			this.btnTruckStatusSearch.Click += new System.EventHandler(this.btnTruckStatusSearch_Click);
			// 
			// btnTruckMarkSearch
			// 
			this.btnTruckMarkSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTruckMarkSearch.ImageIndex = 12;
			this.btnTruckMarkSearch.ImageList = this.il;
			this.btnTruckMarkSearch.Location = new System.Drawing.Point(160, 48);
			this.btnTruckMarkSearch.Name = "btnTruckMarkSearch";
			this.btnTruckMarkSearch.Size = new System.Drawing.Size(24, 21);
			this.btnTruckMarkSearch.TabIndex = 66;
			this.tt.SetToolTip(this.btnTruckMarkSearch, "选择厂牌型号");
			this.btnTruckMarkSearch.Click += new System.EventHandler(this.btnTruckMarkSearch_Click);
			// 
			// lblTruckInitialNumber
			// 
			this.lblTruckInitialNumber.Location = new System.Drawing.Point(8, 179);
			this.lblTruckInitialNumber.Name = "lblTruckInitialNumber";
			this.lblTruckInitialNumber.Size = new System.Drawing.Size(72, 16);
			this.lblTruckInitialNumber.TabIndex = 63;
			this.lblTruckInitialNumber.Text = "初始里程";
			// 
			// btnTruckTypeSearch
			// 
			this.btnTruckTypeSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTruckTypeSearch.ImageIndex = 12;
			this.btnTruckTypeSearch.ImageList = this.il;
			this.btnTruckTypeSearch.Location = new System.Drawing.Point(160, 16);
			this.btnTruckTypeSearch.Name = "btnTruckTypeSearch";
			this.btnTruckTypeSearch.Size = new System.Drawing.Size(24, 21);
			this.btnTruckTypeSearch.TabIndex = 59;
			this.tt.SetToolTip(this.btnTruckTypeSearch, "选择车辆类别");
			this.btnTruckTypeSearch.Click += new System.EventHandler(this.btnTruckTypeSearch_Click);
			// 
			// txtTruckMasterAddress
			// 
			this.txtTruckMasterAddress.BackColor = System.Drawing.Color.White;
			this.txtTruckMasterAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterAddress.Location = new System.Drawing.Point(64, 208);
			this.txtTruckMasterAddress.MaxLength = 75;
			this.txtTruckMasterAddress.Name = "txtTruckMasterAddress";
			this.txtTruckMasterAddress.Size = new System.Drawing.Size(288, 21);
			this.txtTruckMasterAddress.TabIndex = 58;
			this.txtTruckMasterAddress.Text = "";
			// 
			// lblTruckMasterAddress
			// 
			this.lblTruckMasterAddress.Location = new System.Drawing.Point(8, 211);
			this.lblTruckMasterAddress.Name = "lblTruckMasterAddress";
			this.lblTruckMasterAddress.Size = new System.Drawing.Size(72, 16);
			this.lblTruckMasterAddress.TabIndex = 57;
			this.lblTruckMasterAddress.Text = "车主地址";
			// 
			// txtColorName
			// 
			this.txtColorName.BackColor = System.Drawing.Color.White;
			this.txtColorName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtColorName.Location = new System.Drawing.Point(432, 16);
			this.txtColorName.MaxLength = 50;
			this.txtColorName.Name = "txtColorName";
			this.txtColorName.Size = new System.Drawing.Size(104, 21);
			this.txtColorName.TabIndex = 56;
			this.txtColorName.Text = "";
			// 
			// lblColorName
			// 
			this.lblColorName.Location = new System.Drawing.Point(376, 19);
			this.lblColorName.Name = "lblColorName";
			this.lblColorName.Size = new System.Drawing.Size(72, 16);
			this.lblColorName.TabIndex = 55;
			this.lblColorName.Text = "车辆颜色";
			// 
			// txtTruckMasterZipCode
			// 
			this.txtTruckMasterZipCode.BackColor = System.Drawing.Color.White;
			this.txtTruckMasterZipCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterZipCode.Location = new System.Drawing.Point(616, 176);
			this.txtTruckMasterZipCode.MaxLength = 6;
			this.txtTruckMasterZipCode.Name = "txtTruckMasterZipCode";
			this.txtTruckMasterZipCode.Size = new System.Drawing.Size(120, 21);
			this.txtTruckMasterZipCode.TabIndex = 54;
			this.txtTruckMasterZipCode.Text = "";
			this.txtTruckMasterZipCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTruckMasterZipCode_KeyPress);
			// 
			// lblTruckMasterZipCode
			// 
			this.lblTruckMasterZipCode.Location = new System.Drawing.Point(560, 179);
			this.lblTruckMasterZipCode.Name = "lblTruckMasterZipCode";
			this.lblTruckMasterZipCode.Size = new System.Drawing.Size(72, 16);
			this.lblTruckMasterZipCode.TabIndex = 53;
			this.lblTruckMasterZipCode.Text = "邮政编码";
			// 
			// lblTruckMasterName
			// 
			this.lblTruckMasterName.Location = new System.Drawing.Point(376, 51);
			this.lblTruckMasterName.Name = "lblTruckMasterName";
			this.lblTruckMasterName.Size = new System.Drawing.Size(72, 16);
			this.lblTruckMasterName.TabIndex = 51;
			this.lblTruckMasterName.Text = "车主姓名";
			// 
			// lblTruckMasterBirthday
			// 
			this.lblTruckMasterBirthday.Location = new System.Drawing.Point(376, 147);
			this.lblTruckMasterBirthday.Name = "lblTruckMasterBirthday";
			this.lblTruckMasterBirthday.Size = new System.Drawing.Size(72, 16);
			this.lblTruckMasterBirthday.TabIndex = 49;
			this.lblTruckMasterBirthday.Text = "出生日期";
			// 
			// txtTruckBuyPrice
			// 
			this.txtTruckBuyPrice.BackColor = System.Drawing.Color.White;
			this.txtTruckBuyPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckBuyPrice.Location = new System.Drawing.Point(64, 80);
			this.txtTruckBuyPrice.MaxLength = 50;
			this.txtTruckBuyPrice.Name = "txtTruckBuyPrice";
			this.txtTruckBuyPrice.Size = new System.Drawing.Size(120, 21);
			this.txtTruckBuyPrice.TabIndex = 48;
			this.txtTruckBuyPrice.Text = "";
			this.txtTruckBuyPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTruckBuyPrice_KeyPress);
			// 
			// lblTruckBuyPrice
			// 
			this.lblTruckBuyPrice.Location = new System.Drawing.Point(8, 83);
			this.lblTruckBuyPrice.Name = "lblTruckBuyPrice";
			this.lblTruckBuyPrice.Size = new System.Drawing.Size(72, 16);
			this.lblTruckBuyPrice.TabIndex = 47;
			this.lblTruckBuyPrice.Text = "购入价格";
			// 
			// txtTruckStatusName
			// 
			this.txtTruckStatusName.BackColor = System.Drawing.SystemColors.Window;
			this.txtTruckStatusName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckStatusName.Location = new System.Drawing.Point(432, 208);
			this.txtTruckStatusName.MaxLength = 50;
			this.txtTruckStatusName.Name = "txtTruckStatusName";
			this.txtTruckStatusName.Size = new System.Drawing.Size(104, 21);
			this.txtTruckStatusName.TabIndex = 46;
			this.txtTruckStatusName.Text = "";
			// 
			// lblTruckStatusName
			// 
			this.lblTruckStatusName.Location = new System.Drawing.Point(376, 211);
			this.lblTruckStatusName.Name = "lblTruckStatusName";
			this.lblTruckStatusName.Size = new System.Drawing.Size(72, 16);
			this.lblTruckStatusName.TabIndex = 45;
			this.lblTruckStatusName.Text = "车辆状态";
			// 
			// txtTruckMarkName
			// 
			this.txtTruckMarkName.BackColor = System.Drawing.Color.White;
			this.txtTruckMarkName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMarkName.Location = new System.Drawing.Point(64, 48);
			this.txtTruckMarkName.MaxLength = 50;
			this.txtTruckMarkName.Name = "txtTruckMarkName";
			this.txtTruckMarkName.Size = new System.Drawing.Size(104, 21);
			this.txtTruckMarkName.TabIndex = 44;
			this.txtTruckMarkName.Text = "";
			// 
			// lblTruckMarkName
			// 
			this.lblTruckMarkName.Location = new System.Drawing.Point(8, 51);
			this.lblTruckMarkName.Name = "lblTruckMarkName";
			this.lblTruckMarkName.Size = new System.Drawing.Size(72, 16);
			this.lblTruckMarkName.TabIndex = 43;
			this.lblTruckMarkName.Text = "厂牌型号";
			// 
			// txtTruckMasterEmail
			// 
			this.txtTruckMasterEmail.BackColor = System.Drawing.Color.White;
			this.txtTruckMasterEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterEmail.Location = new System.Drawing.Point(616, 208);
			this.txtTruckMasterEmail.MaxLength = 50;
			this.txtTruckMasterEmail.Name = "txtTruckMasterEmail";
			this.txtTruckMasterEmail.Size = new System.Drawing.Size(120, 21);
			this.txtTruckMasterEmail.TabIndex = 42;
			this.txtTruckMasterEmail.Text = "";
			// 
			// lblTruckMasterEmail
			// 
			this.lblTruckMasterEmail.Location = new System.Drawing.Point(560, 211);
			this.lblTruckMasterEmail.Name = "lblTruckMasterEmail";
			this.lblTruckMasterEmail.Size = new System.Drawing.Size(72, 16);
			this.lblTruckMasterEmail.TabIndex = 41;
			this.lblTruckMasterEmail.Text = "电子邮件";
			// 
			// txtTruckMasterHandset
			// 
			this.txtTruckMasterHandset.BackColor = System.Drawing.Color.White;
			this.txtTruckMasterHandset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterHandset.Location = new System.Drawing.Point(432, 112);
			this.txtTruckMasterHandset.MaxLength = 20;
			this.txtTruckMasterHandset.Name = "txtTruckMasterHandset";
			this.txtTruckMasterHandset.Size = new System.Drawing.Size(120, 21);
			this.txtTruckMasterHandset.TabIndex = 40;
			this.txtTruckMasterHandset.Text = "";
			// 
			// lblTruckMasterHandset
			// 
			this.lblTruckMasterHandset.Location = new System.Drawing.Point(376, 115);
			this.lblTruckMasterHandset.Name = "lblTruckMasterHandset";
			this.lblTruckMasterHandset.Size = new System.Drawing.Size(72, 16);
			this.lblTruckMasterHandset.TabIndex = 39;
			this.lblTruckMasterHandset.Text = "车主手机";
			// 
			// txtTruckMasterPhone
			// 
			this.txtTruckMasterPhone.BackColor = System.Drawing.Color.White;
			this.txtTruckMasterPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterPhone.Location = new System.Drawing.Point(432, 80);
			this.txtTruckMasterPhone.MaxLength = 20;
			this.txtTruckMasterPhone.Name = "txtTruckMasterPhone";
			this.txtTruckMasterPhone.Size = new System.Drawing.Size(120, 21);
			this.txtTruckMasterPhone.TabIndex = 38;
			this.txtTruckMasterPhone.Text = "";
			// 
			// lblTruckMasterPhone
			// 
			this.lblTruckMasterPhone.Location = new System.Drawing.Point(376, 83);
			this.lblTruckMasterPhone.Name = "lblTruckMasterPhone";
			this.lblTruckMasterPhone.Size = new System.Drawing.Size(72, 16);
			this.lblTruckMasterPhone.TabIndex = 37;
			this.lblTruckMasterPhone.Text = "车主电话";
			// 
			// dtpTruckBuyDate
			// 
			this.dtpTruckBuyDate.Location = new System.Drawing.Point(64, 144);
			this.dtpTruckBuyDate.Name = "dtpTruckBuyDate";
			this.dtpTruckBuyDate.Size = new System.Drawing.Size(120, 21);
			this.dtpTruckBuyDate.TabIndex = 36;
			// 
			// lblTruckBuyDate
			// 
			this.lblTruckBuyDate.Location = new System.Drawing.Point(8, 147);
			this.lblTruckBuyDate.Name = "lblTruckBuyDate";
			this.lblTruckBuyDate.Size = new System.Drawing.Size(72, 16);
			this.lblTruckBuyDate.TabIndex = 35;
			this.lblTruckBuyDate.Text = "购入日期";
			// 
			// txtTruckMasterIdentity
			// 
			this.txtTruckMasterIdentity.BackColor = System.Drawing.Color.White;
			this.txtTruckMasterIdentity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterIdentity.Location = new System.Drawing.Point(432, 176);
			this.txtTruckMasterIdentity.MaxLength = 18;
			this.txtTruckMasterIdentity.Name = "txtTruckMasterIdentity";
			this.txtTruckMasterIdentity.Size = new System.Drawing.Size(120, 21);
			this.txtTruckMasterIdentity.TabIndex = 34;
			this.txtTruckMasterIdentity.Text = "";
			this.txtTruckMasterIdentity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTruckMasterIdentity_KeyPress);
			// 
			// lblTruckMasterIdentity
			// 
			this.lblTruckMasterIdentity.Location = new System.Drawing.Point(376, 179);
			this.lblTruckMasterIdentity.Name = "lblTruckMasterIdentity";
			this.lblTruckMasterIdentity.Size = new System.Drawing.Size(72, 16);
			this.lblTruckMasterIdentity.TabIndex = 33;
			this.lblTruckMasterIdentity.Text = "身份证号";
			// 
			// txtTruckWeight
			// 
			this.txtTruckWeight.BackColor = System.Drawing.Color.White;
			this.txtTruckWeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckWeight.Location = new System.Drawing.Point(248, 48);
			this.txtTruckWeight.MaxLength = 50;
			this.txtTruckWeight.Name = "txtTruckWeight";
			this.txtTruckWeight.Size = new System.Drawing.Size(120, 21);
			this.txtTruckWeight.TabIndex = 32;
			this.txtTruckWeight.Text = "";
			this.txtTruckWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTruckWeight_KeyPress);
			// 
			// lblTruckWeight
			// 
			this.lblTruckWeight.Location = new System.Drawing.Point(192, 51);
			this.lblTruckWeight.Name = "lblTruckWeight";
			this.lblTruckWeight.Size = new System.Drawing.Size(72, 16);
			this.lblTruckWeight.TabIndex = 31;
			this.lblTruckWeight.Text = "车辆载重";
			// 
			// lblTruckTypeName
			// 
			this.lblTruckTypeName.Location = new System.Drawing.Point(8, 19);
			this.lblTruckTypeName.Name = "lblTruckTypeName";
			this.lblTruckTypeName.Size = new System.Drawing.Size(72, 16);
			this.lblTruckTypeName.TabIndex = 4;
			this.lblTruckTypeName.Text = "车辆类别";
			// 
			// gbRemark
			// 
			this.gbRemark.Controls.Add(this.txtRemark);
			this.gbRemark.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbRemark.Location = new System.Drawing.Point(8, 311);
			this.gbRemark.Name = "gbRemark";
			this.gbRemark.Size = new System.Drawing.Size(744, 80);
			this.gbRemark.TabIndex = 74;
			this.gbRemark.TabStop = false;
			this.gbRemark.Text = "备注信息";
			// 
			// txtRemark
			// 
			this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRemark.Location = new System.Drawing.Point(8, 16);
			this.txtRemark.MaxLength = 125;
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtRemark.Size = new System.Drawing.Size(728, 56);
			this.txtRemark.TabIndex = 0;
			this.txtRemark.Text = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnTruckImage3);
			this.groupBox1.Controls.Add(this.btnClearTruckImage3);
			this.groupBox1.Controls.Add(this.btnTruckImage2);
			this.groupBox1.Controls.Add(this.btnClearTruckImage2);
			this.groupBox1.Controls.Add(this.pbTruckImage3);
			this.groupBox1.Controls.Add(this.pbTruckImage1);
			this.groupBox1.Controls.Add(this.btnTruckImage1);
			this.groupBox1.Controls.Add(this.btnClearTruckImage1);
			this.groupBox1.Controls.Add(this.pbTruckImage2);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(744, 384);
			this.groupBox1.TabIndex = 74;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "车辆照片";
			// 
			// btnTruckImage3
			// 
			this.btnTruckImage3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTruckImage3.Location = new System.Drawing.Point(488, 144);
			this.btnTruckImage3.Name = "btnTruckImage3";
			this.btnTruckImage3.TabIndex = 101;
			this.btnTruckImage3.Text = "查找图片";
			this.btnTruckImage3.Click += new System.EventHandler(this.btnTruckImage3_Click);
			// 
			// btnClearTruckImage3
			// 
			this.btnClearTruckImage3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClearTruckImage3.Location = new System.Drawing.Point(568, 144);
			this.btnClearTruckImage3.Name = "btnClearTruckImage3";
			this.btnClearTruckImage3.TabIndex = 102;
			this.btnClearTruckImage3.Text = "删除图片";
			this.btnClearTruckImage3.Click += new System.EventHandler(this.btnClearTruckImage3_Click);
			// 
			// btnTruckImage2
			// 
			this.btnTruckImage2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTruckImage2.Location = new System.Drawing.Point(248, 144);
			this.btnTruckImage2.Name = "btnTruckImage2";
			this.btnTruckImage2.TabIndex = 99;
			this.btnTruckImage2.Text = "查找图片";
			this.btnTruckImage2.Click += new System.EventHandler(this.btnTruckImage2_Click);
			// 
			// btnClearTruckImage2
			// 
			this.btnClearTruckImage2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClearTruckImage2.Location = new System.Drawing.Point(328, 144);
			this.btnClearTruckImage2.Name = "btnClearTruckImage2";
			this.btnClearTruckImage2.TabIndex = 100;
			this.btnClearTruckImage2.Text = "删除图片";
			this.btnClearTruckImage2.Click += new System.EventHandler(this.btnClearTruckImage2_Click);
			// 
			// pbTruckImage3
			// 
			this.pbTruckImage3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbTruckImage3.Location = new System.Drawing.Point(488, 16);
			this.pbTruckImage3.Name = "pbTruckImage3";
			this.pbTruckImage3.Size = new System.Drawing.Size(232, 120);
			this.pbTruckImage3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbTruckImage3.TabIndex = 98;
			this.pbTruckImage3.TabStop = false;
			// 
			// pbTruckImage1
			// 
			this.pbTruckImage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbTruckImage1.Location = new System.Drawing.Point(8, 16);
			this.pbTruckImage1.Name = "pbTruckImage1";
			this.pbTruckImage1.Size = new System.Drawing.Size(232, 120);
			this.pbTruckImage1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbTruckImage1.TabIndex = 97;
			this.pbTruckImage1.TabStop = false;
			// 
			// btnTruckImage1
			// 
			this.btnTruckImage1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTruckImage1.Location = new System.Drawing.Point(8, 144);
			this.btnTruckImage1.Name = "btnTruckImage1";
			this.btnTruckImage1.TabIndex = 95;
			this.btnTruckImage1.Text = "查找图片";
			this.btnTruckImage1.Click += new System.EventHandler(this.btnTruckImage1_Click);
			// 
			// btnClearTruckImage1
			// 
			this.btnClearTruckImage1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClearTruckImage1.Location = new System.Drawing.Point(88, 144);
			this.btnClearTruckImage1.Name = "btnClearTruckImage1";
			this.btnClearTruckImage1.TabIndex = 96;
			this.btnClearTruckImage1.Text = "删除图片";
			this.btnClearTruckImage1.Click += new System.EventHandler(this.btnClearTruckImage1_Click);
			// 
			// pbTruckImage2
			// 
			this.pbTruckImage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbTruckImage2.Location = new System.Drawing.Point(248, 16);
			this.pbTruckImage2.Name = "pbTruckImage2";
			this.pbTruckImage2.Size = new System.Drawing.Size(232, 120);
			this.pbTruckImage2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbTruckImage2.TabIndex = 91;
			this.pbTruckImage2.TabStop = false;
			// 
			// txtTruckIdShow
			// 
			this.txtTruckIdShow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckIdShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckIdShow.Location = new System.Drawing.Point(632, 48);
			this.txtTruckIdShow.MaxLength = 16;
			this.txtTruckIdShow.Name = "txtTruckIdShow";
			this.txtTruckIdShow.ReadOnly = true;
			this.txtTruckIdShow.Size = new System.Drawing.Size(120, 21);
			this.txtTruckIdShow.TabIndex = 126;
			this.txtTruckIdShow.Text = "";
			this.txtTruckIdShow.Visible = false;
			// 
			// lblTruckIdShow
			// 
			this.lblTruckIdShow.Location = new System.Drawing.Point(576, 51);
			this.lblTruckIdShow.Name = "lblTruckIdShow";
			this.lblTruckIdShow.Size = new System.Drawing.Size(72, 16);
			this.lblTruckIdShow.TabIndex = 125;
			this.lblTruckIdShow.Text = "车牌号码";
			this.lblTruckIdShow.Visible = false;
			// 
			// txtNavigationTruckCheckItem
			// 
			this.txtNavigationTruckCheckItem.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtNavigationTruckCheckItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigationTruckCheckItem.Location = new System.Drawing.Point(640, 480);
			this.txtNavigationTruckCheckItem.Name = "txtNavigationTruckCheckItem";
			this.txtNavigationTruckCheckItem.ReadOnly = true;
			this.txtNavigationTruckCheckItem.Size = new System.Drawing.Size(120, 21);
			this.txtNavigationTruckCheckItem.TabIndex = 127;
			this.txtNavigationTruckCheckItem.Text = "";
			this.txtNavigationTruckCheckItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtNavigationTruckCheckItem.Visible = false;
			// 
			// txtNavigationTruckInsuranceItem
			// 
			this.txtNavigationTruckInsuranceItem.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtNavigationTruckInsuranceItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigationTruckInsuranceItem.Location = new System.Drawing.Point(640, 480);
			this.txtNavigationTruckInsuranceItem.Name = "txtNavigationTruckInsuranceItem";
			this.txtNavigationTruckInsuranceItem.ReadOnly = true;
			this.txtNavigationTruckInsuranceItem.Size = new System.Drawing.Size(120, 21);
			this.txtNavigationTruckInsuranceItem.TabIndex = 128;
			this.txtNavigationTruckInsuranceItem.Text = "";
			this.txtNavigationTruckInsuranceItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtNavigationTruckInsuranceItem.Visible = false;
			// 
			// dgTruckCheckItem
			// 
			this.dgTruckCheckItem.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.dgTruckCheckItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgTruckCheckItem.CaptionBackColor = System.Drawing.Color.Gainsboro;
			this.dgTruckCheckItem.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
			this.dgTruckCheckItem.CaptionForeColor = System.Drawing.Color.Black;
			this.dgTruckCheckItem.CaptionText = "                                                       年检记录列表";
			this.dgTruckCheckItem.DataMember = "";
			this.dgTruckCheckItem.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgTruckCheckItem.Location = new System.Drawing.Point(7, 7);
			this.dgTruckCheckItem.Name = "dgTruckCheckItem";
			this.dgTruckCheckItem.Size = new System.Drawing.Size(744, 384);
			this.dgTruckCheckItem.TabIndex = 60;
			this.tt.SetToolTip(this.dgTruckCheckItem, "双击修改车辆年检记录");
			this.dgTruckCheckItem.DoubleClick += new System.EventHandler(this.dgTruckCheckItem_DoubleClick);
			this.dgTruckCheckItem.CurrentCellChanged += new System.EventHandler(this.dgTruckCheckItem_CurrentCellChanged);
			// 
			// dgTruckInsuranceItem
			// 
			this.dgTruckInsuranceItem.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.dgTruckInsuranceItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgTruckInsuranceItem.CaptionBackColor = System.Drawing.Color.Gainsboro;
			this.dgTruckInsuranceItem.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World, ((System.Byte)(134)));
			this.dgTruckInsuranceItem.CaptionForeColor = System.Drawing.Color.Black;
			this.dgTruckInsuranceItem.CaptionText = "                                                       保险记录列表";
			this.dgTruckInsuranceItem.DataMember = "";
			this.dgTruckInsuranceItem.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgTruckInsuranceItem.Location = new System.Drawing.Point(7, 7);
			this.dgTruckInsuranceItem.Name = "dgTruckInsuranceItem";
			this.dgTruckInsuranceItem.Size = new System.Drawing.Size(744, 384);
			this.dgTruckInsuranceItem.TabIndex = 60;
			this.tt.SetToolTip(this.dgTruckInsuranceItem, "双击修改车辆保险记录");
			this.dgTruckInsuranceItem.DoubleClick += new System.EventHandler(this.dgTruckInsuranceItem_DoubleClick);
			this.dgTruckInsuranceItem.CurrentCellChanged += new System.EventHandler(this.dgTruckInsuranceItem_CurrentCellChanged);
			// 
			// frmTruckNew
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(778, 510);
			this.Controls.Add(this.txtTruckIdShow);
			this.Controls.Add(this.txtNavigationTruckInsuranceItem);
			this.Controls.Add(this.txtNavigationTruckCheckItem);
			this.Controls.Add(this.lblTruckIdShow);
			this.Name = "frmTruckNew";
			this.Text = "车辆资料新增";
			this.Load += new System.EventHandler(this.frmTruckNew_Load);
			this.Controls.SetChildIndex(this.lblTruckIdShow, 0);
			this.Controls.SetChildIndex(this.lblNavigation, 0);
			this.Controls.SetChildIndex(this.tb, 0);
			this.Controls.SetChildIndex(this.txtNavigation, 0);
			this.Controls.SetChildIndex(this.lblQuery, 0);
			this.Controls.SetChildIndex(this.txtQuery, 0);
			this.Controls.SetChildIndex(this.pn, 0);
			this.Controls.SetChildIndex(this.btnBasic, 0);
			this.Controls.SetChildIndex(this.btnOther, 0);
			this.Controls.SetChildIndex(this.btnOther2, 0);
			this.Controls.SetChildIndex(this.btnOther3, 0);
			this.Controls.SetChildIndex(this.btnOther4, 0);
			this.Controls.SetChildIndex(this.pn5, 0);
			this.Controls.SetChildIndex(this.pn4, 0);
			this.Controls.SetChildIndex(this.pn3, 0);
			this.Controls.SetChildIndex(this.pn2, 0);
			this.Controls.SetChildIndex(this.pn1, 0);
			this.Controls.SetChildIndex(this.txtNavigationTruckCheckItem, 0);
			this.Controls.SetChildIndex(this.txtNavigationTruckInsuranceItem, 0);
			this.Controls.SetChildIndex(this.txtTruckIdShow, 0);
			this.pn4.ResumeLayout(false);
			this.pn3.ResumeLayout(false);
			this.pn2.ResumeLayout(false);
			this.pn1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.pn.ResumeLayout(false);
			this.gbBasicInfo.ResumeLayout(false);
			this.gbInfo.ResumeLayout(false);
			this.gbRemark.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgTruckCheckItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgTruckInsuranceItem)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region "加载窗体"
		/// <summary>
		/// Runs once when the form opens: fetch the data, bind the boxes, build both grids and
		/// their filtered views, then show the first row. Each of the three failure paths shows a
		/// message and leaves the form open with the toolbar disabled instead of closing it.
		/// </summary>
		private void frmTruckNew_Load(object sender, System.EventArgs e)
		{
			// The main menu is disabled while this form is open. Every close path in case 9
			// re-enables it before calling Close.
			ClientAssist.UnableMenu(this.MdiParent,assist);
			// This first try covers only the two remote calls, so a network failure is reported
			// apart from a data-shape failure further down.
			try
			{
				// The wait cursor spans both calls and is reset on the success path and on the
				// error path.
				Cursor = Cursors.WaitCursor;
				// Loads the data set that every other part of the form reads, for the company held
				// in assist.
				trucks = truck.GetNewTrucks(assist.CompanyId);
				// Loads the list used only for the plate uniqueness check when a new vehicle is
				// saved.
				trucksName = truck.GetShortTrucks(assist.CompanyId);
				Cursor = Cursors.Default;
			}
			catch (Exception e1)
			{
				Cursor = Cursors.Default;
				// The exception text is appended so the cause stays visible to the user.
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + e1.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// On load failure the toolbar is zeroed and isError is set, so case 9 closes
				// without the unsaved-changes prompt.
				ZeroButton(tb);
				isError = true;
				// Returns before binding, so the controls stay unbound; trucks may already be set
				// if only the second call failed.
				return;
			}
			// A null from either call counts as a database error rather than as an empty result.
			if (trucks == null || trucksName == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				isError = true;
			}
			else
			{
				// A non-empty Trucks table gets a normal position counter; binding below runs in
				// both cases.
				if (trucks.Tables["Trucks"].Rows.Count != 0)
					txtNavigation.Text = UpdateNavigator(this.BindingContext,trucks,"Trucks","辆车辆");
				else
				{
					// With no vehicles, only the add button (index 4) is left enabled.
					txtNavigation.Text = UpdateNavigator(0,0,"辆车辆");
					ZeroButton(tb);
					tb.Buttons[4].Enabled = true;
				}
				// Binding and grid setup have their own try, so a missing table or column in the
				// data set ends here with the error message and a disabled toolbar.
				try
				{
					// Binding comes first because the filters below read txtTruckId.Text, which
					// holds the current plate only once bound.
					this.BindData();
					// The table style is registered before the DataSource is set, so the grid uses
					// these columns from its first display.
					this.CreateStylesByTruckCheckItem(this.dgTruckCheckItem);
					// The view wraps the same TruckCheckItems table that add, delete and the
					// detail dialog change.
					this.dvTruckCheckItems = new DataView(trucks.Tables["TruckCheckItems"]);
					// With an empty plate no filter is applied, so the grids then show every
					// loaded item row.
					if (txtTruckId.Text != "")
						this.dvTruckCheckItems.RowFilter = "TruckId = '" + txtTruckId.Text.Replace("'","''") + "'";
					// AllowNew is false so item rows are created only through the toolbar add and
					// its detail dialog, which assigns the key and plate.
					this.dvTruckCheckItems.AllowNew = false;
					this.dgTruckCheckItem.DataSource = this.dvTruckCheckItems;
					// The item counters start at 0 of 0 and are updated when the grid's current
					// cell changes.
					txtNavigationTruckCheckItem.Text = UpdateNavigator(0,0,"个年检记录");
					// Same sequence for insurance: style, view, filter, then data source.
					this.CreateStylesByTruckInsuranceItem(this.dgTruckInsuranceItem);
					this.dvTruckInsuranceItems = new DataView(trucks.Tables["TruckInsuranceItems"]);
					if (txtTruckId.Text != "")
						this.dvTruckInsuranceItems.RowFilter = "TruckId = '" + txtTruckId.Text.Replace("'","''") + "'";
					this.dvTruckInsuranceItems.AllowNew = false;
					this.dgTruckInsuranceItem.DataSource = this.dvTruckInsuranceItems;
					txtNavigationTruckInsuranceItem.Text = UpdateNavigator(0,0,"个保险记录");
					// Loads the first row's pictures and applies the plate filters and mirror.
					this.ShowInfo();
				}
				catch (Exception e2)
				{
					// Here too the exception text is appended to the message.
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + e2.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					ZeroButton(tb);
					isError = true;
				}
			}
		}
		#endregion

		#region "数据与控件的绑定"
		/// <summary>
		/// Binds every edit box to a column of the Trucks table through the path "Trucks.Column",
		/// so all of them follow one CurrencyManager. It must run only once, since a second binding
		/// to the same property of a control throws.
		/// </summary>
		private void BindData()
		{
			// All bindings share the "Trucks" member of the same data set. They move together with
			// the CurrencyManager used by the toolbar.
			txtTruckId.DataBindings.Add("Text",trucks,"Trucks.TruckId");
			txtTruckTeamName.DataBindings.Add("Text",trucks,"Trucks.TruckTeamName");
			txtTruckTypeName.DataBindings.Add("Text",trucks,"Trucks.TruckTypeName");
			txtTruckMarkName.DataBindings.Add("Text",trucks,"Trucks.TruckMarkName");
			txtTruckStatusName.DataBindings.Add("Text",trucks,"Trucks.TruckStatusName");
			// The date pickers bind Value, not Text, so the column has to hold a date; new rows
			// fill it with the current time.
			dtpTruckBuyDate.DataBindings.Add("Value",trucks,"Trucks.TruckBuyDate");
			txtTruckBuyCompany.DataBindings.Add("Text",trucks,"Trucks.TruckBuyCompany");
			// Numeric columns bind to Text; the key filters of these boxes keep typed input to
			// digits and, where allowed, the point.
			txtTruckBuyPrice.DataBindings.Add("Text",trucks,"Trucks.TruckBuyPrice");
			txtTruckInitialNumber.DataBindings.Add("Text",trucks,"Trucks.TruckInitialNumber");
			txtTruckOilUse.DataBindings.Add("Text",trucks,"Trucks.TruckOilUse");
			txtTruckEnginName.DataBindings.Add("Text",trucks,"Trucks.TruckEnginName");
			txtTruckFrameName.DataBindings.Add("Text",trucks,"Trucks.TruckFrameName");
			txtTruckWeight.DataBindings.Add("Text",trucks,"Trucks.TruckWeight");
			txtColorName.DataBindings.Add("Text",trucks,"Trucks.ColorName");
			txtTruckGas.DataBindings.Add("Text",trucks,"Trucks.TruckGas");
			txtTruckSeatNumber.DataBindings.Add("Text",trucks,"Trucks.TruckSeatNumber");
			txtTruckMasterName.DataBindings.Add("Text",trucks,"Trucks.TruckMasterName");
			txtTruckMasterPhone.DataBindings.Add("Text",trucks,"Trucks.TruckMasterPhone");
			txtTruckMasterHandset.DataBindings.Add("Text",trucks,"Trucks.TruckMasterHandset");
			txtTruckMasterIdentity.DataBindings.Add("Text",trucks,"Trucks.TruckMasterIdentity");
			txtTruckMasterAddress.DataBindings.Add("Text",trucks,"Trucks.TruckMasterAddress");
			txtTruckMasterZipCode.DataBindings.Add("Text",trucks,"Trucks.TruckMasterZipCode");
			txtTruckMasterEmail.DataBindings.Add("Text",trucks,"Trucks.TruckMasterEmail");
			dtpTruckMasterBirthday.DataBindings.Add("Value",trucks,"Trucks.TruckMasterBirthday");
			// Remark is the last bound column; the four image columns are not bound and are
			// handled by ShowInfo and the image buttons.
			txtRemark.DataBindings.Add("Text",trucks,"Trucks.Remark");
		}

		/// <summary>
		/// Defines the six read-only columns of the check grid in display order; with a table style
		/// in place the grid shows only the columns mapped here.
		/// </summary>
		private void CreateStylesByTruckCheckItem(DataGrid dg)
		{
			DataGridTableStyle tab = new DataGridTableStyle();
			// MappingName must equal the DataView table name "TruckCheckItems", or the grid
			// ignores this style.
			tab.MappingName = "TruckCheckItems";
			tab.HeaderBackColor = Color.FromArgb(225,243,255);

			// First column is the item id; double-click and delete compare dg[row,0] with
			// TruckCheckItemId, so it has to stay first.
			DataGridTextBoxColumn dgTextCol1 = new DataGridTextBoxColumn();
			dgTextCol1.HeaderText = "年检记录编号";
			dgTextCol1.MappingName = "TruckCheckItemId";
			// The six widths add up to 130+80+120+80+220+90 = 720 pixels, which fits inside the
			// 744-pixel grid.
			dgTextCol1.Width = 130;
			// An empty NullText shows DBNull cells as blank instead of the grid's default null
			// text.
			dgTextCol1.NullText = "";
			dgTextCol1.Alignment = HorizontalAlignment.Left;
			// Every column is read-only, so the grid never edits values; the detail dialog opened
			// by double-click does.
			dgTextCol1.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol2 = new DataGridTextBoxColumn();
			dgTextCol2.HeaderText = "年检日期";
			dgTextCol2.MappingName = "TruckCheckItemDate";
			dgTextCol2.Width = 80;
			dgTextCol2.NullText = "";
			dgTextCol2.Alignment = HorizontalAlignment.Center;
			// Shows a four-digit year, month and day joined by hyphens, without the time part.
			dgTextCol2.Format = "yyyy-MM-dd";
			dgTextCol2.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol3 = new DataGridTextBoxColumn();
			dgTextCol3.HeaderText = "年检项目名称";
			dgTextCol3.MappingName = "TruckCheckTypeName";
			dgTextCol3.Width = 120;
			dgTextCol3.NullText = "";
			dgTextCol3.Alignment = HorizontalAlignment.Left;
			dgTextCol3.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol4 = new DataGridTextBoxColumn();
			dgTextCol4.HeaderText = "下次年检日期";
			// Next-check date, shown in the same format.
			dgTextCol4.MappingName = "TruckCheckItemDateNext";
			dgTextCol4.Width = 80;
			dgTextCol4.NullText = "";
			dgTextCol4.Alignment = HorizontalAlignment.Center;
			dgTextCol4.Format = "yyyy-MM-dd";
			dgTextCol4.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol5 = new DataGridTextBoxColumn();
			dgTextCol5.HeaderText = "年检情况";
			dgTextCol5.MappingName = "TruckCheckItemCase";
			dgTextCol5.Width = 220;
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

			// The order of this array fixes the column indices, so dgTextCol1 becomes column 0.
			tab.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgTextCol1,dgTextCol2,dgTextCol3,dgTextCol4,dgTextCol5,dgTextCol6});

			// A second style with the same MappingName would be rejected by the grid, so this runs
			// once per grid.
			dg.TableStyles.Add(tab);
		}

		/// <summary>
		/// Same pattern for the insurance grid with seven columns; the widths add up to
		/// 130+80+100+80+80+150+60 = 680 pixels.
		/// </summary>
		private void CreateStylesByTruckInsuranceItem(DataGrid dg)
		{
			DataGridTableStyle tab = new DataGridTableStyle();
			// MappingName must equal the table name "TruckInsuranceItems" for the style to apply.
			tab.MappingName = "TruckInsuranceItems";
			tab.HeaderBackColor = Color.FromArgb(225,243,255);

			// Column 0 is TruckInsuranceItemId, which the insurance double-click and delete
			// handlers read by index.
			DataGridTextBoxColumn dgTextCol1 = new DataGridTextBoxColumn();
			dgTextCol1.HeaderText = "保险记录编号";
			dgTextCol1.MappingName = "TruckInsuranceItemId";
			dgTextCol1.Width = 130;
			dgTextCol1.NullText = "";
			dgTextCol1.Alignment = HorizontalAlignment.Left;
			dgTextCol1.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol2 = new DataGridTextBoxColumn();
			dgTextCol2.HeaderText = "入保日期";
			dgTextCol2.MappingName = "TruckInsuranceItemDate";
			dgTextCol2.Width = 80;
			dgTextCol2.NullText = "";
			dgTextCol2.Alignment = HorizontalAlignment.Center;
			dgTextCol2.Format = "yyyy-MM-dd";
			dgTextCol2.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol3 = new DataGridTextBoxColumn();
			dgTextCol3.HeaderText = "保险公司名称";
			dgTextCol3.MappingName = "InsuranceCompanyName";
			dgTextCol3.Width = 100;
			dgTextCol3.NullText = "";
			dgTextCol3.Alignment = HorizontalAlignment.Left;
			dgTextCol3.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol4 = new DataGridTextBoxColumn();
			dgTextCol4.HeaderText = "保险险种名称";
			dgTextCol4.MappingName = "InsuranceName";
			dgTextCol4.Width = 80;
			dgTextCol4.NullText = "";
			dgTextCol4.Alignment = HorizontalAlignment.Left;
			dgTextCol4.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol5 = new DataGridTextBoxColumn();
			dgTextCol5.HeaderText = "出保日期";
			// The out-of-insurance date maps to TruckInsuranceItemDateNext, the column the add
			// path fills with DateTime.Now.
			dgTextCol5.MappingName = "TruckInsuranceItemDateNext";
			dgTextCol5.Width = 80;
			dgTextCol5.NullText = "";
			dgTextCol5.Alignment = HorizontalAlignment.Center;
			dgTextCol5.Format = "yyyy-MM-dd";
			dgTextCol5.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol6 = new DataGridTextBoxColumn();
			dgTextCol6.HeaderText = "保险情况";
			dgTextCol6.MappingName = "TruckInsuranceItemCase";
			dgTextCol6.Width = 150;
			dgTextCol6.NullText = "";
			dgTextCol6.Alignment = HorizontalAlignment.Left;
			dgTextCol6.ReadOnly = true;

			DataGridTextBoxColumn dgTextCol7 = new DataGridTextBoxColumn();
			dgTextCol7.HeaderText = "备注信息";
			dgTextCol7.MappingName = "Remark";
			dgTextCol7.Width = 60;
			dgTextCol7.NullText = "";
			dgTextCol7.Alignment = HorizontalAlignment.Left;
			dgTextCol7.ReadOnly = true;

			// Seven entries; index 0 stays the item id.
			tab.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgTextCol1,dgTextCol2,dgTextCol3,dgTextCol4,dgTextCol5,dgTextCol6,dgTextCol7});

			dg.TableStyles.Add(tab);
		}

		/// <summary>
		/// Refreshes all that is not data-bound: the four pictures, the two child filters and the
		/// plate mirror. Load, navigation, query, add, delete, save and discard all call it after
		/// the current row changes.
		/// </summary>
		protected override void ShowInfo()
		{
			// Any exception, such as image data that Image.FromStream cannot decode, ends the
			// method silently, so some pictures may be left from the previous row.
			try
			{
				// Locates the row by plate text rather than binding position. When no row matches
				// (-1), the picture boxes keep whatever they showed before.
				int row = GetCurrentDataRowNumberExact(trucks,"Trucks","TruckId",txtTruckId.Text);
				if (row != -1)
				{
					// The returned number is used as an index into the table's Rows, not as a view
					// position.
					DataRow dr = trucks.Tables["Trucks"].Rows[row];
					// A one-byte array marks "no image" in these columns: new rows and the clear
					// buttons store new byte[1]. Any other length is decoded as an image.
					if (((byte[])dr["TruckMasterImage"]).Length != 1)
						pbTruckMasterImage.Image = Image.FromStream(new MemoryStream((byte[])dr["TruckMasterImage"]));
					else
						pbTruckMasterImage.Image = null;
					// The three photo columns follow the same one-byte rule as the owner image.
					if (((byte[])dr["TruckImage1"]).Length != 1)
						pbTruckImage1.Image = Image.FromStream(new MemoryStream((byte[])dr["TruckImage1"]));
					else
						pbTruckImage1.Image = null;
					if (((byte[])dr["TruckImage2"]).Length != 1)
						pbTruckImage2.Image = Image.FromStream(new MemoryStream((byte[])dr["TruckImage2"]));
					else
						pbTruckImage2.Image = null;
					if (((byte[])dr["TruckImage3"]).Length != 1)
						pbTruckImage3.Image = Image.FromStream(new MemoryStream((byte[])dr["TruckImage3"]));
					else
						pbTruckImage3.Image = null;
				}
				// The child grids are re-filtered only for a non-empty plate. On an empty plate,
				// such as a freshly added row, they keep the previous vehicle's filter.
				if (txtTruckId.Text != "")
				{
					// Quotes in the plate are doubled, so a plate typed as A'1 gives the filter
					// TruckId = 'A''1'.
					this.dvTruckCheckItems.RowFilter = "TruckId = '" + txtTruckId.Text.Replace("'","''") + "'";
					this.dvTruckInsuranceItems.RowFilter = "TruckId = '" + txtTruckId.Text.Replace("'","''") + "'";
					// Mono 的表格在过滤后的视图由空变为有行时不显示这些行，过滤后重新绑定
					dgTruckCheckItem.DataSource = null;
					dgTruckCheckItem.DataSource = dvTruckCheckItems;
					dgTruckInsuranceItem.DataSource = null;
					dgTruckInsuranceItem.DataSource = dvTruckInsuranceItems;
				}
				// The mirror is updated even when no row matched the plate.
				txtTruckIdShow.Text = txtTruckId.Text;
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "其它公共函数..."
		/// <summary>
		/// Runs on every keystroke in the query box and jumps to the vehicle whose plate equals the
		/// whole text.
		/// </summary>
		private void txtQuery_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Query-by-plate jumps only while not adding. Moving the position during an add
				// would leave the unsaved new row behind.
				if (!isNew && trucks != null)
				{
					// Runs before the position moves; its result is not used here.
					CheckChanged(this.BindingContext,trucks,"Trucks");

					// Needs an exact plate match. Partial text leaves the current position
					// unchanged.
					int row = GetCurrentDataRowNumberExact(trucks,"Trucks","TruckId",txtQuery.Text);
					if (row != -1)
					{
						// This CurrencyManager is the one the bound boxes follow, so setting
						// Position moves every bound field.
						CurrencyManager cm = (CurrencyManager)this.BindingContext[trucks,"Trucks"];
						// The index from the table lookup is used directly as the binding
						// position.
						cm.Position = row;
						this.ShowInfo();
						// The counter text is rebuilt after the jump.
						txtNavigation.Text = UpdateNavigator(this.BindingContext,trucks,"Trucks","辆车辆");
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
		/// Replaces this form with a fresh instance that reloads everything; used when the Trucks
		/// table becomes empty or a discard cannot be applied in place.
		/// </summary>
		private void RefreshForm()
		{
			try
			{
				// The new form gets the same parent and Assist, and its Load disables the menu
				// again.
				frmTruckNew truckNew = new frmTruckNew(((frmMain)this.MdiParent),assist);
				// Shown before this one closes, so there is no moment without the form.
				truckNew.Show();
				// RefreshForm does not call EnableMenu itself before closing.
				this.Close();
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "选择车队"
		/// <summary>
		/// Opens the team chooser with the TruckTeams lookup table and copies the chosen name into
		/// the bound team box.
		/// </summary>
		private void btnTruckTeamSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Pickers open only when at least one vehicle row exists, since the chosen text
				// goes into a bound control.
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					// The chooser gets its table from the same data set, so no extra load is made.
					frmTruckTeamChoose truckTeamChoose = new frmTruckTeamChoose(trucks.Tables["TruckTeams"]);
					truckTeamChoose.ShowDialog();
					// The chooser dialogs hand back their choice through static Assist fields. The
					// field is cleared after use so a cancelled later dialog does not reapply an
					// old value.
					if (Assist.TruckTeamName != "")
					{
						// The value reaches the current Trucks row through the box's Text binding.
						this.txtTruckTeamName.Text = Assist.TruckTeamName;
						Assist.TruckTeamName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "选择车辆类别"
		/// <summary>
		/// Same pattern for the vehicle type, using TruckTypes and Assist.TruckTypeName.
		/// </summary>
		private void btnTruckTypeSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					frmTruckTypeChoose truckTypeChoose = new frmTruckTypeChoose(trucks.Tables["TruckTypes"]);
					truckTypeChoose.ShowDialog();
					if (Assist.TruckTypeName != "")
					{
						this.txtTruckTypeName.Text = Assist.TruckTypeName;
						Assist.TruckTypeName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "选择厂牌型号"
		/// <summary>
		/// Same pattern for the make and model, using TruckMarks and Assist.TruckMarkName.
		/// </summary>
		private void btnTruckMarkSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					frmTruckMarkChoose truckMarkChoose = new frmTruckMarkChoose(trucks.Tables["TruckMarks"]);
					truckMarkChoose.ShowDialog();
					if (Assist.TruckMarkName != "")
					{
						this.txtTruckMarkName.Text = Assist.TruckMarkName;
						Assist.TruckMarkName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "选择车辆状态"
		/// <summary>
		/// Same pattern for the status name, using TruckStatuses and Assist.TruckStatusName.
		/// </summary>
		private void btnTruckStatusSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					frmTruckStatusChoose truckStatusChoose = new frmTruckStatusChoose(trucks.Tables["TruckStatuses"]);
					truckStatusChoose.ShowDialog();
					if (Assist.TruckStatusName != "")
					{
						this.txtTruckStatusName.Text = Assist.TruckStatusName;
						Assist.TruckStatusName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion
		
		#region "选择地点"
		/// <summary>
		/// Area picker; the chosen name overwrites the whole owner address text instead of being
		/// appended to it.
		/// </summary>
		private void btnAreaSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					frmAreaChoose areaChoose = new frmAreaChoose(trucks.Tables["Areas"]);
					areaChoose.ShowDialog();
					// The area chooser is tested on AreaId, but only AreaName is copied, and into
					// the owner address box. Both fields are reset afterwards.
					if (Assist.AreaId != "")
					{
						this.txtTruckMasterAddress.Text = Assist.AreaName;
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

		#region "选择颜色"
		/// <summary>
		/// Same pattern for the colour, using Colors and Assist.ColorName.
		/// </summary>
		private void btnColorSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					frmColorChoose colorChoose = new frmColorChoose(trucks.Tables["Colors"]);
					colorChoose.ShowDialog();
					if (Assist.ColorName != "")
					{
						this.txtColorName.Text = Assist.ColorName;
						Assist.ColorName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "设置图片按钮事件"
		/// <summary>
		/// Loads an image file as the owner photo: its bytes go into the TruckMasterImage column of
		/// the row with the shown plate, and the picture box shows the file.
		/// </summary>
		private void btnTruckMasterImage_Click(object sender, System.EventArgs e)
		{
			// The open-file dialog can change the process current directory. It is restored in
			// finally because the report lookup in case 8 uses relative paths.
			string tempDir = Directory.GetCurrentDirectory();
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					// Runs before the dialog opens; its result is not used.
					CheckChanged(this.BindingContext,trucks,"Trucks");

					dlgOpenFile.Title = "选择图片";
					// The filter limits the dialog to bmp, jpg, jpeg and gif files.
					dlgOpenFile.Filter = "图像文件 (*.bmp;*.jpg;*.jpeg;*.gif)|*.bmp;*.jpg;*.jpeg;*.gif";
					if (dlgOpenFile.ShowDialog() == DialogResult.OK)
					{
						// The row is looked up by plate after the dialog closes; with no match
						// (-1) nothing is stored.
						int row = GetCurrentDataRowNumberExact(trucks,"Trucks","TruckId",txtTruckId.Text);
						if (row != -1)
						{
							byte[] bt = GetBytesFromFile(dlgOpenFile.FileName);
							// A null result leaves both the row and the picture unchanged.
							if (bt != null)
							{
								// Writing the column directly marks the row modified, so the next
								// save sends the new image with the other changes.
								trucks.Tables["Trucks"].Rows[row]["TruckMasterImage"] = bt;
								// The picture box loads from the file itself, not from the stored
								// bytes.
								pbTruckMasterImage.Image = Image.FromFile(dlgOpenFile.FileName);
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
				// Restored on every exit, including a cancelled dialog or an exception.
				Directory.SetCurrentDirectory(tempDir);
			}
		}

		/// <summary>
		/// Clears the owner photo: the column gets the one-byte marker and the picture box is
		/// emptied.
		/// </summary>
		private void btnClearTruckMasterImage_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					CheckChanged(this.BindingContext,trucks,"Trucks");

					int row = GetCurrentDataRowNumberExact(trucks,"Trucks","TruckId",txtTruckId.Text);
					if (row != -1)
					{
						DataRow dr = trucks.Tables["Trucks"].Rows[row];
						// Nothing is written when the column already holds the marker, so clearing
						// an empty image does not mark the row modified.
						if (((byte[])dr["TruckMasterImage"]).Length != 1)
						{
							// Stores the one-byte "no image" value rather than DBNull, because
							// ShowInfo casts the column to byte[] and tests Length == 1.
							dr["TruckMasterImage"] = new byte[1];
							pbTruckMasterImage.Image = null;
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

		/// <summary>
		/// Same steps as the owner photo, for TruckImage1 and pbTruckImage1.
		/// </summary>
		private void btnTruckImage1_Click(object sender, System.EventArgs e)
		{
			string tempDir = Directory.GetCurrentDirectory();
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					CheckChanged(this.BindingContext,trucks,"Trucks");

					dlgOpenFile.Title = "选择图片";
					dlgOpenFile.Filter = "图像文件 (*.bmp;*.jpg;*.jpeg;*.gif)|*.bmp;*.jpg;*.jpeg;*.gif";
					if (dlgOpenFile.ShowDialog() == DialogResult.OK)
					{
						int row = GetCurrentDataRowNumberExact(trucks,"Trucks","TruckId",txtTruckId.Text);
						if (row != -1)
						{
							byte[] bt = GetBytesFromFile(dlgOpenFile.FileName);
							if (bt != null)
							{
								trucks.Tables["Trucks"].Rows[row]["TruckImage1"] = bt;
								pbTruckImage1.Image = Image.FromFile(dlgOpenFile.FileName);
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
		/// Clears TruckImage1 under the same marker rule.
		/// </summary>
		private void btnClearTruckImage1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					CheckChanged(this.BindingContext,trucks,"Trucks");

					int row = GetCurrentDataRowNumberExact(trucks,"Trucks","TruckId",txtTruckId.Text);
					if (row != -1)
					{
						DataRow dr = trucks.Tables["Trucks"].Rows[row];
						if (((byte[])dr["TruckImage1"]).Length != 1)
						{
							dr["TruckImage1"] = new byte[1];
							pbTruckImage1.Image = null;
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

		/// <summary>
		/// Same steps for TruckImage2 and pbTruckImage2.
		/// </summary>
		private void btnTruckImage2_Click(object sender, System.EventArgs e)
		{
			string tempDir = Directory.GetCurrentDirectory();
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					CheckChanged(this.BindingContext,trucks,"Trucks");

					dlgOpenFile.Title = "选择图片";
					dlgOpenFile.Filter = "图像文件 (*.bmp;*.jpg;*.jpeg;*.gif)|*.bmp;*.jpg;*.jpeg;*.gif";
					if (dlgOpenFile.ShowDialog() == DialogResult.OK)
					{
						int row = GetCurrentDataRowNumberExact(trucks,"Trucks","TruckId",txtTruckId.Text);
						if (row != -1)
						{
							byte[] bt = GetBytesFromFile(dlgOpenFile.FileName);
							if (bt != null)
							{
								trucks.Tables["Trucks"].Rows[row]["TruckImage2"] = bt;
								pbTruckImage2.Image = Image.FromFile(dlgOpenFile.FileName);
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
		/// Clears TruckImage2 under the same marker rule.
		/// </summary>
		private void btnClearTruckImage2_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					CheckChanged(this.BindingContext,trucks,"Trucks");

					int row = GetCurrentDataRowNumberExact(trucks,"Trucks","TruckId",txtTruckId.Text);
					if (row != -1)
					{
						DataRow dr = trucks.Tables["Trucks"].Rows[row];
						if (((byte[])dr["TruckImage2"]).Length != 1)
						{
							dr["TruckImage2"] = new byte[1];
							pbTruckImage2.Image = null;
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

		/// <summary>
		/// Same steps for TruckImage3 and pbTruckImage3.
		/// </summary>
		private void btnTruckImage3_Click(object sender, System.EventArgs e)
		{
			string tempDir = Directory.GetCurrentDirectory();
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					CheckChanged(this.BindingContext,trucks,"Trucks");

					dlgOpenFile.Title = "选择图片";
					dlgOpenFile.Filter = "图像文件 (*.bmp;*.jpg;*.jpeg;*.gif)|*.bmp;*.jpg;*.jpeg;*.gif";
					if (dlgOpenFile.ShowDialog() == DialogResult.OK)
					{
						int row = GetCurrentDataRowNumberExact(trucks,"Trucks","TruckId",txtTruckId.Text);
						if (row != -1)
						{
							byte[] bt = GetBytesFromFile(dlgOpenFile.FileName);
							if (bt != null)
							{
								trucks.Tables["Trucks"].Rows[row]["TruckImage3"] = bt;
								pbTruckImage3.Image = Image.FromFile(dlgOpenFile.FileName);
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
		/// Clears TruckImage3 under the same marker rule.
		/// </summary>
		private void btnClearTruckImage3_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					CheckChanged(this.BindingContext,trucks,"Trucks");

					int row = GetCurrentDataRowNumberExact(trucks,"Trucks","TruckId",txtTruckId.Text);
					if (row != -1)
					{
						DataRow dr = trucks.Tables["Trucks"].Rows[row];
						if (((byte[])dr["TruckImage3"]).Length != 1)
						{
							dr["TruckImage3"] = new byte[1];
							pbTruckImage3.Image = null;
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
		private void txtTruckBuyPrice_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Accepts digits (48 to 57), backspace (8) and '.' (46). Pasted text bypasses this
			// filter.
			if (e.KeyChar<48 || e.KeyChar>57)
				if (e.KeyChar != 8 && e.KeyChar != 46) 
					e.Handled = true;
		}

		/// <summary>
		/// Same rule as the price box: '7' (55) passes, 'x' (120) is blocked, '.' (46) passes.
		/// </summary>
		private void txtTruckInitialNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar<48 || e.KeyChar>57)
				if (e.KeyChar != 8 && e.KeyChar != 46)
					e.Handled = true;
		}

		private void txtTruckSeatNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Seat count allows digits and backspace only, with no decimal point.
			if (e.KeyChar<48 || e.KeyChar>57)
				if (e.KeyChar != 8)
					e.Handled = true;
		}

		/// <summary>
		/// Weight uses the same digit, backspace and point rule.
		/// </summary>
		private void txtTruckWeight_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar<48 || e.KeyChar>57)
				if (e.KeyChar != 8 && e.KeyChar != 46)
					e.Handled = true;
		}

		/// <summary>
		/// Fuel use uses the same rule.
		/// </summary>
		private void txtTruckOilUse_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar<48 || e.KeyChar>57)
				if (e.KeyChar != 8 && e.KeyChar != 46)
					e.Handled = true;
		}

		/// <summary>
		/// Displacement uses the same rule.
		/// </summary>
		private void txtTruckGas_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar<48 || e.KeyChar>57)
				if (e.KeyChar != 8 && e.KeyChar != 46)
					e.Handled = true;
		}

		private void txtTruckMasterIdentity_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The ID number allows digits and backspace only. MaxLength is 18.
			if (e.KeyChar<48 || e.KeyChar>57)
				if (e.KeyChar != 8)
					e.Handled = true;
		}

		private void txtTruckMasterZipCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The zip code allows digits and backspace only. MaxLength is 6.
			if (e.KeyChar<48 || e.KeyChar>57)
				if (e.KeyChar != 8)
					e.Handled = true;
		}
		#endregion

		#region "车辆年检记录双击事件，年检记录选择当前单元格更改事件"
		/// <summary>
		/// Opens the detail dialog for the clicked check item, passing the whole data set, the item
		/// id from column 0 and the current plate.
		/// </summary>
		private void dgTruckCheckItem_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					// RowNumber -1 means the grid has no current row, and nothing opens.
					if (dgTruckCheckItem.CurrentCell.RowNumber != -1)
					{
						// Column 0 holds the item id, which the detail form uses to find the row.
						frmTruckInputCheckItemDetail truckInputCheckItemDetail = new frmTruckInputCheckItemDetail(trucks,dgTruckCheckItem[dgTruckCheckItem.CurrentCell.RowNumber,0].ToString(),txtTruckId.Text,assist);
						// The dialog is modal, so the refresh below runs after it has finished
						// with the row.
						truckInputCheckItemDetail.ShowDialog();
						// Redraws the grid with the values the dialog wrote into the shared data
						// set.
						dgTruckCheckItem.Refresh();
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Runs on each cell move; with no vehicles or no current row the counter falls back to 0
		/// of 0.
		/// </summary>
		private void dgTruckCheckItem_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The position shown is 1-based (RowNumber + 1). The total counts only rows not
				// deleted for the current plate.
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0 && dgTruckCheckItem.CurrentCell.RowNumber != -1)
					txtNavigationTruckCheckItem.Text = UpdateNavigator(dgTruckCheckItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(trucks,"TruckCheckItems","TruckId",txtTruckId.Text),"个年检记录");
				else
					txtNavigationTruckCheckItem.Text = UpdateNavigator(0,0,"个年检记录");
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "车辆保险记录双击事件，保险记录选择当前单元格更改事件"
		/// <summary>
		/// Insurance counterpart of the check double-click, opening the insurance detail dialog.
		/// </summary>
		private void dgTruckInsuranceItem_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					if (dgTruckInsuranceItem.CurrentCell.RowNumber != -1)
					{
						frmTruckInputInsuranceItemDetail truckInputInsuranceItemDetail = new frmTruckInputInsuranceItemDetail(trucks,dgTruckInsuranceItem[dgTruckInsuranceItem.CurrentCell.RowNumber,0].ToString(),txtTruckId.Text,assist);
						truckInputInsuranceItemDetail.ShowDialog();
						// Redraws the grid after the dialog closes.
						dgTruckInsuranceItem.Refresh();
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Insurance counterpart of the check counter.
		/// </summary>
		private void dgTruckInsuranceItem_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0 && dgTruckInsuranceItem.CurrentCell.RowNumber != -1)
					txtNavigationTruckInsuranceItem.Text = UpdateNavigator(dgTruckInsuranceItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(trucks,"TruckInsuranceItems","TruckId",txtTruckId.Text),"个保险记录");
				else
					txtNavigationTruckInsuranceItem.Text = UpdateNavigator(0,0,"个保险记录");
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "重写ToolBar事件"
		/// <summary>
		/// After the base handler, shows the vehicle counter and hides both item counters and the
		/// plate mirror, since txtTruckId itself is on this page.
		/// </summary>
		protected override void btnBasic_Click(object sender, System.EventArgs e)
		{
			base.btnBasic_Click(sender, e);
			txtNavigation.Visible = true;
			txtNavigationTruckCheckItem.Visible = false;
			txtNavigationTruckInsuranceItem.Visible = false;
			lblTruckIdShow.Visible = false;
			txtTruckIdShow.Visible = false;
		}

		/// <summary>
		/// Photo page: the vehicle counter stays, and the plate mirror is shown and refreshed
		/// because txtTruckId is on another panel.
		/// </summary>
		protected override void btnOther_Click(object sender, System.EventArgs e)
		{
			base.btnOther_Click (sender, e);
			txtNavigation.Visible = true;
			txtNavigationTruckCheckItem.Visible = false;
			txtNavigationTruckInsuranceItem.Visible = false;
			lblTruckIdShow.Visible = true;
			txtTruckIdShow.Visible = true;
			txtTruckIdShow.Text = txtTruckId.Text;
		}

		/// <summary>
		/// Check page: only the check counter shows, together with the plate mirror.
		/// </summary>
		protected override void btnOther2_Click(object sender, System.EventArgs e)
		{
			base.btnOther2_Click (sender, e);
			txtNavigation.Visible = false;
			txtNavigationTruckCheckItem.Visible = true;
			txtNavigationTruckInsuranceItem.Visible = false;
			lblTruckIdShow.Visible = true;
			txtTruckIdShow.Visible = true;
			txtTruckIdShow.Text = txtTruckId.Text;
		}

		/// <summary>
		/// Insurance page: only the insurance counter shows, together with the plate mirror.
		/// </summary>
		protected override void btnOther3_Click(object sender, System.EventArgs e)
		{
			base.btnOther3_Click (sender, e);
			txtNavigation.Visible = false;
			txtNavigationTruckCheckItem.Visible = false;
			txtNavigationTruckInsuranceItem.Visible = true;
			lblTruckIdShow.Visible = true;
			txtTruckIdShow.Visible = true;
			txtTruckIdShow.Text = txtTruckId.Text;
		}

		/// <summary>
		/// Single dispatcher for the toolbar. Add, delete and preview act on the active page, while
		/// save, discard and close always cover all three tables together. A break inside a try
		/// here leaves the whole switch.
		/// </summary>
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Toolbar buttons by index: 0 to 3 navigate, 4 adds, 5 deletes, 6 saves, 7 discards, 8
			// previews and 9 closes.
			switch (tb.Buttons.IndexOf(e.Button))
			{
				#region "浏览第一行"
				// Move to the first vehicle.
				case 0:
					// The same CurrencyManager the bindings use, so position 0 moves every bound
					// field to the first row.
					CurrencyManager cm1 = (CurrencyManager)this.BindingContext[trucks,"Trucks"];
					cm1.Position = 0;
					// Called after the move so the new row's pictures and items are shown.
					this.ShowInfo();
					txtNavigation.Text = UpdateNavigator(this.BindingContext,trucks,"Trucks","辆车辆");
					break;
				#endregion

				#region "浏览前一行"
				// Move to the previous vehicle.
				case 1:
					CurrencyManager cm2 = (CurrencyManager)this.BindingContext[trucks,"Trucks"];
					// Position is clamped by the CurrencyManager at the ends, so stepping past the
					// first or last row leaves it there.
					cm2.Position -= 1;
					this.ShowInfo();
					txtNavigation.Text = UpdateNavigator(this.BindingContext,trucks,"Trucks","辆车辆");
					break;
				#endregion

				#region "浏览后一行"
				// Move to the next vehicle.
				case 2:
					CurrencyManager cm3 = (CurrencyManager)this.BindingContext[trucks,"Trucks"];
					cm3.Position += 1;
					this.ShowInfo();
					txtNavigation.Text = UpdateNavigator(this.BindingContext,trucks,"Trucks","辆车辆");
					break;
				#endregion

				#region "浏览最后一行"
				// Move to the last vehicle.
				case 3:
					CurrencyManager cm4 = (CurrencyManager)this.BindingContext[trucks,"Trucks"];
					// Count - 1 is the last index: with 12 rows the position becomes 11.
					cm4.Position = cm4.Count - 1;
					this.ShowInfo();
					txtNavigation.Text = UpdateNavigator(this.BindingContext,trucks,"Trucks","辆车辆");
					break;
				#endregion

				#region "增加一行"
				// Add. On the basic or photo page it first settles unsaved changes, then appends a
				// blank vehicle; on the check or insurance page it appends an item for the current
				// plate and opens its detail dialog.
				case 4:
					// The active page is recognised by its tab button's blue fore colour: basic or
					// photos means vehicle rows, 2 means checks, and anything else means
					// insurance.
					if (btnBasic.ForeColor == System.Drawing.Color.Blue || btnOther.ForeColor == System.Drawing.Color.Blue)
					{
						// A pending change in any of the three tables leads to the prompt before a
						// new row is added.
						if (CheckChanged(this.BindingContext,trucks,"Trucks") || CheckChanged(this.BindingContext,trucks,"TruckCheckItems") || CheckChanged(this.BindingContext,trucks,"TruckInsuranceItems"))
						{
							// Yes saves first, No discards, Cancel stops without adding.
							DialogResult result = MessageBox.Show("记录还未保存, 是否要保存?" ,"提示", MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if (result == DialogResult.Yes)
							{
								// The plate is checked only for an unsaved new vehicle; an edited
								// existing row keeps its plate.
								if (isNew && (!CheckPrimaryKey(trucks,"Trucks","TruckId",txtTruckId.Text) || !CheckPrimaryKeyUnlimited(trucksName,"Trucks","TruckId",txtTruckId.Text)))
								{
									MessageBox.Show("车牌号码不能为空或已存在！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
									txtTruckId.Focus();
									break;
								}
								// UpdateTrace receives the employee id for each of the three
								// tables before any data is sent.
								UpdateTrace(trucks,"Trucks",assist.EmployeeId);
								// Order matters. The vehicle rows go first through UpdateTrucks,
								// and the check and insurance items follow only if that result has
								// no failure marker. Each call receives a fresh GetChanges of the
								// whole data set.
								UpdateTrace(trucks,"TruckCheckItems",assist.EmployeeId);
								UpdateTrace(trucks,"TruckInsuranceItems",assist.EmployeeId);
								try
								{
									// The wait cursor covers all three save calls.
									Cursor = Cursors.WaitCursor;
									// The save helpers return a message string rather than
									// throwing on business failure. Only transport or unexpected
									// errors reach the catch below.
									string str = truck.UpdateTrucks(trucks.GetChanges());
									// Failure is detected only by a marker substring in the
									// returned message. A second marker selects the "vehicle in
									// use, cannot delete" warning instead of showing the raw text.
									if (str.IndexOf("失败") != -1)
									{
										// The conflict marker switches to the fixed in-use
										// warning; any other failure shows the returned text.
										if (str.IndexOf("冲突") == -1)
											MessageBox.Show(str,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										else
											MessageBox.Show("本车辆正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
										// The cursor is reset before break, because break skips
										// the later reset.
										Cursor = Cursors.Default;
										break;
									}
									else
									{
										// Results are appended to one string, so the final message
										// lists every outcome and one check catches a failure in
										// either item save.
										str += truckCheckItem.UpdateTruckCheckItems(trucks.GetChanges());
										str += truckInsuranceItem.UpdateTruckInsuranceItems(trucks.GetChanges());
										// Only the Trucks table is accepted here, since
										// UpdateTrucks already succeeded; the next GetChanges no
										// longer carries those vehicle rows.
										trucks.Tables["Trucks"].AcceptChanges();
										Cursor = Cursors.Default;
										if (str.IndexOf("失败") == -1)
										{
											// AcceptChanges runs only when no step reported
											// failure. After a partial failure the items keep their
											// pending state, so a later save resends them.
											isNew = false;
											trucks.AcceptChanges();
											// On full success the combined message is shown as
											// information.
											MessageBox.Show(str,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
											// If the save left no vehicle rows, the form is
											// rebuilt instead of a row being added.
											if (trucks.Tables["Trucks"].Rows.Count == 0)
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
												MessageBox.Show("本车辆正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
											// A failed item save stops the add and keeps the
											// current row.
											break;
										}
									}
								}
								catch (Exception e1)
								{
									// A transport or unexpected error also stops the add, with the
									// changes still pending.
									Cursor = Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + e1.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							else if (result == DialogResult.No)
							{
								// When RejectDataSet returns false the form is rebuilt, and the
								// pending add is abandoned with it.
								if (!RejectDataSet(trucks,"Trucks"))
								{
									this.RefreshForm();
									break;
								}
							}
							else if (result == DialogResult.Cancel)
							{
								// Cancel leaves the changes pending and adds nothing.
								break;
							}
						}
						// Reached after a successful save, after a discard applied in place, or
						// when nothing was pending.
						try
						{
							// NewRow follows the table's schema; the values below fill the columns
							// this form reads.
							DataRow drNew = trucks.Tables["Trucks"].NewRow();
							// The new plate starts empty. The plate box is made editable below,
							// and the save checks it is non-empty and unique.
							drNew["TruckId"] = "";
							// CompanyId ties the row to the company the form was loaded for.
							drNew["CompanyId"] = assist.CompanyId;
							// Required-looking columns get defaults of now or 0 so binding and the
							// save see no nulls.
							drNew["TruckBuyDate"] = DateTime.Now;
							drNew["TruckBuyPrice"] = 0;
							drNew["TruckInitialNumber"] = 0;
							drNew["TruckOilUse"] = 0;
							drNew["TruckWeight"] = 0;
							drNew["TruckGas"] = 0;
							drNew["TruckMasterBirthday"] = DateTime.Now;
							// The four image columns start as one-byte arrays, the "no image"
							// value that ShowInfo and the clear buttons test for.
							drNew["TruckMasterImage"] = new byte[1];
							drNew["TruckImage1"] = new byte[1];
							drNew["TruckImage2"] = new byte[1];
							drNew["TruckImage3"] = new byte[1];
							// A new vehicle starts with TruckStatus set to true.
							drNew["TruckStatus"] = true;
							// The operator is the current employee and the time is the moment of
							// adding, not of saving.
							drNew["Operator"] = assist.EmployeeId;
							drNew["OperationTime"] = DateTime.Now;
							// Adding to the table also appends the row to the list the bindings
							// follow.
							trucks.Tables["Trucks"].Rows.Add(drNew);
							CurrencyManager cmNew = (CurrencyManager)this.BindingContext[trucks,"Trucks"];
							// The new row is appended last, so moving to Count - 1 selects it.
							cmNew.Position = cmNew.Count - 1;
							this.ShowInfo();
							// Navigation buttons are disabled while adding, until save, discard or
							// delete re-enables them.
							UnableButton(tb);
							// The counter is rebuilt to include the new row.
							txtNavigation.Text = UpdateNavigator(this.BindingContext,trucks,"Trucks","辆车辆");
							// Focus goes to the plate box first; it is then unlocked and turned
							// white to show it can be typed in.
							txtTruckId.Focus();
							txtTruckId.ReadOnly = false;
							txtTruckId.BackColor = Color.White;
							// isNew is set last, so if an earlier step throws, the form does not
							// enter the new-vehicle state.
							isNew = true;
						}
						catch (Exception)
						{
						}
					}
					else if (btnOther2.ForeColor == System.Drawing.Color.Blue)
					{
						// Check page add.
						try
						{
							// Items can be added only while at least one vehicle exists.
							if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
							{
								try
								{
									// The item row comes from the TruckCheckItems table of the
									// same data set.
									DataRow drTemp = trucks.Tables["TruckCheckItems"].NewRow();
									// The item id is the company id followed by a date-based key
									// from Assist.
									drTemp["TruckCheckItemId"] = assist.CompanyId + assist.GetPrimaryKeyByDate();
									// Same company id as the vehicle rows.
									drTemp["CompanyId"] = assist.CompanyId;
									// The item is tied to the plate currently shown. For an
									// unsaved vehicle that is the plate text typed so far.
									drTemp["TruckId"] = txtTruckId.Text;
									// Both dates start as the current time.
									drTemp["TruckCheckItemDate"] = DateTime.Now;
									drTemp["TruckCheckItemDateNext"] = DateTime.Now;
									// Remark starts as an empty string rather than null.
									drTemp["Remark"] = "";
									drTemp["Operator"] = assist.EmployeeId;
									drTemp["OperationTime"] = DateTime.Now;
									// The row is added before the detail dialog opens, since the
									// dialog looks it up by id in the same data set.
									// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
									dgTruckCheckItem.DataSource = null;
									trucks.Tables["TruckCheckItems"].Rows.Add(drTemp);
									dgTruckCheckItem.DataSource = dvTruckCheckItems;
									// The dialog gets the id just generated, the plate and Assist.
									frmTruckInputCheckItemDetail truckInputCheckItemDetail = new frmTruckInputCheckItemDetail(trucks,drTemp["TruckCheckItemId"].ToString(),txtTruckId.Text,assist);
									// Modal; the redraw and counter below run after the dialog
									// closes.
									truckInputCheckItemDetail.ShowDialog();
									dgTruckCheckItem.Refresh();
									txtNavigationTruckCheckItem.Text = UpdateNavigator(dgTruckCheckItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(trucks,"TruckCheckItems","TruckId",txtTruckId.Text),"个年检记录");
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
						// Insurance page add: same sequence as checks, with TruckInsuranceItemId
						// and the insurance dialog.
						try
						{
							if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
							{
								try
								{
									DataRow drTemp = trucks.Tables["TruckInsuranceItems"].NewRow();
									// Built the same way as the check item id, so both item kinds
									// share one id format.
									drTemp["TruckInsuranceItemId"] = assist.CompanyId + assist.GetPrimaryKeyByDate();
									drTemp["CompanyId"] = assist.CompanyId;
									drTemp["TruckId"] = txtTruckId.Text;
									drTemp["TruckInsuranceItemDate"] = DateTime.Now;
									drTemp["TruckInsuranceItemDateNext"] = DateTime.Now;
									drTemp["Remark"] = "";
									drTemp["Operator"] = assist.EmployeeId;
									drTemp["OperationTime"] = DateTime.Now;
									// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
									dgTruckInsuranceItem.DataSource = null;
									// The data source is set again right after the row is added.
									trucks.Tables["TruckInsuranceItems"].Rows.Add(drTemp);
									dgTruckInsuranceItem.DataSource = dvTruckInsuranceItems;
									frmTruckInputInsuranceItemDetail truckInputInsuranceItemDetail = new frmTruckInputInsuranceItemDetail(trucks,drTemp["TruckInsuranceItemId"].ToString(),txtTruckId.Text,assist);
									truckInputInsuranceItemDetail.ShowDialog();
									dgTruckInsuranceItem.Refresh();
									txtNavigationTruckInsuranceItem.Text = UpdateNavigator(dgTruckInsuranceItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(trucks,"TruckInsuranceItems","TruckId",txtTruckId.Text),"个保险记录");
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
					// All three add paths end here; their exceptions are caught inside each path.
					break;
				#endregion

				#region "删除当前行"
				// Delete. On the vehicle pages it removes the current vehicle with all its items;
				// on an item page it removes only the selected item.
				case 5:
					if (btnBasic.ForeColor == System.Drawing.Color.Blue || btnOther.ForeColor == System.Drawing.Color.Blue)
					{
						try
						{
							// Three CheckChanged calls run before anything is deleted; their
							// results are not used.
							CheckChanged(this.BindingContext,trucks,"Trucks");
							CheckChanged(this.BindingContext,trucks,"TruckCheckItems");
							CheckChanged(this.BindingContext,trucks,"TruckInsuranceItems");
							// Child items are marked deleted first, then the vehicle row. Rows
							// already deleted are skipped, since reading fields of a deleted row
							// throws.
							if (isNew)
							{
								// Items of the new plate are matched by TruckId text against the
								// plate box.
								int i;
								for (i=0;i<trucks.Tables["TruckCheckItems"].Rows.Count;i++)
								{
									DataRow drTemp = trucks.Tables["TruckCheckItems"].Rows[i];
									if (drTemp.RowState != DataRowState.Deleted)
										if (drTemp["TruckId"].ToString() == this.txtTruckId.Text)
											drTemp.Delete();
								}
								for (i=0;i<trucks.Tables["TruckInsuranceItems"].Rows.Count;i++)
								{
									DataRow drTemp = trucks.Tables["TruckInsuranceItems"].Rows[i];
									if (drTemp.RowState != DataRowState.Deleted)
										if (drTemp["TruckId"].ToString() == this.txtTruckId.Text)
											drTemp.Delete();
								}
								CurrencyManager cmNew = (CurrencyManager)this.BindingContext[trucks,"Trucks"];
								int trucksNew_position = cmNew.Position;
								// A new vehicle is removed at the binding position, because its
								// plate may still be empty or duplicated.
								trucks.Tables["Trucks"].Rows[trucksNew_position].Delete();
								// Leaves the new-vehicle state; the plate box is relocked below.
								isNew = false;
							}
							else
							{
								// Existing vehicle: the items of this plate are marked deleted so
								// the next save sends their deletes with the vehicle's.
								for (int i=0;i<trucks.Tables["TruckCheckItems"].Rows.Count;i++)
								{
									DataRow drTemp = trucks.Tables["TruckCheckItems"].Rows[i];
									if (drTemp.RowState != DataRowState.Deleted)
										if (drTemp["TruckId"].ToString() == this.txtTruckId.Text)
											drTemp.Delete();
								}
								for (int i=0;i<trucks.Tables["TruckInsuranceItems"].Rows.Count;i++)
								{
									DataRow drTemp = trucks.Tables["TruckInsuranceItems"].Rows[i];
									if (drTemp.RowState != DataRowState.Deleted)
										if (drTemp["TruckId"].ToString() == this.txtTruckId.Text)
											drTemp.Delete();
								}
								// The vehicle row is found by plate, not by binding position.
								for (int i=0;i<trucks.Tables["Trucks"].Rows.Count;i++)
								{
									DataRow drTemp = trucks.Tables["Trucks"].Rows[i];
									if (drTemp.RowState != DataRowState.Deleted)
										if (drTemp["TruckId"].ToString() == this.txtTruckId.Text)
										{
											drTemp.Delete();
											// Only the first undeleted row with this plate is
											// removed. Plates are kept unique on save.
											break;
										}
								}
							}
							// Shows whichever row the binding moved to after the delete.
							this.ShowInfo();
							// Re-enables the buttons, which ends any add state.
							EnableButton(tb);
							txtNavigation.Text = UpdateNavigator(this.BindingContext,trucks,"Trucks","辆车辆");
							// The plate box goes back to read-only with the light blue back colour
							// used for read-only fields.
							txtTruckId.ReadOnly = true;
							txtTruckId.BackColor = Color.FromArgb(225,243,255);
							// Deleting the last vehicle rebuilds the form, because the bindings
							// cannot show an empty table.
							if (trucks.Tables["Trucks"].Rows.Count == 0)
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
							// Check page delete, allowed only while vehicles exist.
							if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
							{
								// MoveCurrencyCell runs before column 0 of the current grid row is
								// read, to identify which item to delete.
								this.MoveCurrencyCell(this.BindingContext,dgTruckCheckItem,trucks,"TruckCheckItems");
								// Each undeleted item's id is compared with column 0 of the grid's
								// current row.
								for (int i=0;i<trucks.Tables["TruckCheckItems"].Rows.Count;i++)
								{
									DataRow drTemp = trucks.Tables["TruckCheckItems"].Rows[i];
									if (drTemp.RowState != DataRowState.Deleted)
										if (drTemp["TruckCheckItemId"].ToString() == dgTruckCheckItem[dgTruckCheckItem.CurrentCell.RowNumber,0].ToString())
										{
											// Only the item row is marked; the delete is sent on
											// the next save.
											drTemp.Delete();
											txtNavigationTruckCheckItem.Text = UpdateNavigator(dgTruckCheckItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(trucks,"TruckCheckItems","TruckId",txtTruckId.Text),"个年检记录");
											// Returns right after the first match, so at most one
											// item is deleted per click.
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
							// Insurance page delete, matching by column 0 in the same way.
							if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
							{
								this.MoveCurrencyCell(this.BindingContext,dgTruckInsuranceItem,trucks,"TruckInsuranceItems");
								for (int i=0;i<trucks.Tables["TruckInsuranceItems"].Rows.Count;i++)
								{
									DataRow drTemp = trucks.Tables["TruckInsuranceItems"].Rows[i];
									if (drTemp.RowState != DataRowState.Deleted)
										if (drTemp["TruckInsuranceItemId"].ToString() == dgTruckInsuranceItem[dgTruckInsuranceItem.CurrentCell.RowNumber,0].ToString())
										{
											drTemp.Delete();
											txtNavigationTruckInsuranceItem.Text = UpdateNavigator(dgTruckInsuranceItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(trucks,"TruckInsuranceItems","TruckId",txtTruckId.Text),"个保险记录");
											return;
										}
								}
							}
						}
						catch (Exception)
						{
						}
					}
					// Also reached when no item matched, leaving every row unchanged.
					break;
				#endregion

				#region "保存修改"
				// Save. Nothing happens when no table has pending changes.
				case 6:
					if (CheckChanged(this.BindingContext,trucks,"Trucks") || CheckChanged(this.BindingContext,trucks,"TruckCheckItems") || CheckChanged(this.BindingContext,trucks,"TruckInsuranceItems"))
					{
						// The trace stamps via UpdateTrace are applied only on the edit path. New
						// rows already carry Operator and OperationTime from when they were added.
						if (isNew)
						{
							// A new plate must be non-empty and unique both in the loaded rows and
							// in trucksName, the company-wide short list. The save stops and focus
							// returns to the plate box otherwise.
							if (!CheckPrimaryKey(trucks,"Trucks","TruckId",txtTruckId.Text) || !CheckPrimaryKeyUnlimited(trucksName,"Trucks","TruckId",txtTruckId.Text))
							{
								// The save stops before any call is made, so all changes stay
								// pending.
								MessageBox.Show("车牌号码不能为空或已存在！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								txtTruckId.Focus();
								break;
							}
							try
							{
								// The wait cursor covers the three save calls.
								Cursor = Cursors.WaitCursor;
								string str = truck.UpdateTrucks(trucks.GetChanges());
								if (str.IndexOf("失败") != -1)
								{
									if (str.IndexOf("冲突") == -1)
										MessageBox.Show(str,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									else
										MessageBox.Show("本车辆正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
									// Cursor reset before break, as in the add command.
									Cursor = Cursors.Default;
									break;
								}
								else
								{
									str += truckCheckItem.UpdateTruckCheckItems(trucks.GetChanges());
									str += truckInsuranceItem.UpdateTruckInsuranceItems(trucks.GetChanges());
									// Accepting Trucks here means a retry after an item failure
									// sends only the item changes.
									trucks.Tables["Trucks"].AcceptChanges();
									Cursor = Cursors.Default;
									if (str.IndexOf("失败") == -1)
									{
										// isNew is cleared only after every step succeeded, so a
										// failed save of a new vehicle keeps the plate editable.
										isNew = false;
										// Accepting the whole data set clears the pending state of
										// the items as well.
										trucks.AcceptChanges();
										MessageBox.Show(str,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
									}
									else
									{
										if (str.IndexOf("冲突") == -1)
											MessageBox.Show(str,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										else
											MessageBox.Show("本车辆正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
										// On a failed item save the plate box and toolbar stay as
										// they were.
										break;
									}
								}
							}
							catch (Exception e1)
							{
								// Transport or unexpected errors keep every change pending.
								Cursor = Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + e1.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}
						}
						else
						{
							// Existing rows: UpdateTrace runs for all three tables before the
							// save.
							UpdateTrace(trucks,"Trucks",assist.EmployeeId);
							UpdateTrace(trucks,"TruckCheckItems",assist.EmployeeId);
							UpdateTrace(trucks,"TruckInsuranceItems",assist.EmployeeId);
							try
							{
								Cursor = Cursors.WaitCursor;
								// Same marker checks as the new-vehicle path follow.
								string str = truck.UpdateTrucks(trucks.GetChanges());
								if (str.IndexOf("失败") != -1)
								{
									if (str.IndexOf("冲突") == -1)
										MessageBox.Show(str,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									else
										MessageBox.Show("本车辆正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
									Cursor = Cursors.Default;
									break;
								}
								else
								{
									str += truckCheckItem.UpdateTruckCheckItems(trucks.GetChanges());
									str += truckInsuranceItem.UpdateTruckInsuranceItems(trucks.GetChanges());
									// Unlike the new-vehicle path, Trucks is not accepted early
									// here, so after an item failure the vehicle changes stay
									// pending too.
									Cursor = Cursors.Default;
									if (str.IndexOf("失败") == -1)
									{
										// Accepted only when every step succeeded.
										trucks.AcceptChanges();
										MessageBox.Show(str,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
									}
									else
									{
										if (str.IndexOf("冲突") == -1)
											MessageBox.Show(str,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										else
											MessageBox.Show("本车辆正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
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
						// If the save left no vehicle rows, the form is rebuilt as a new instance
						// instead of navigating an empty binding.
						if (trucks.Tables["Trucks"].Rows.Count == 0)
						{
							// A save that left no vehicles rebuilds the form.
							this.RefreshForm();
							break;
						}
						// Success path: refresh the unbound parts and put the toolbar and plate
						// box back into browse mode.
						this.ShowInfo();
						EnableButton(tb);
						txtNavigation.Text = UpdateNavigator(this.BindingContext,trucks,"Trucks","辆车辆");
						txtTruckId.ReadOnly = true;
						txtTruckId.BackColor = Color.FromArgb(225,243,255);
					}
					break;
				#endregion

				#region "放弃修改"
				// Discard. Acts only when some table has pending changes.
				case 7:
					if (CheckChanged(this.BindingContext,trucks,"Trucks") || CheckChanged(this.BindingContext,trucks,"TruckCheckItems") || CheckChanged(this.BindingContext,trucks,"TruckInsuranceItems"))
					{
						try
						{
							// Same reject-or-rebuild rule as the No answer in the add command.
							if (!RejectDataSet(trucks,"Trucks"))
							{
								this.RefreshForm();
								break;
							}
							// isNew is cleared after the reject succeeded.
							isNew = false;
							// Pictures and filters are reloaded for the row left after the reject.
							this.ShowInfo();
							EnableButton(tb);
							txtNavigation.Text = UpdateNavigator(this.BindingContext,trucks,"Trucks","辆车辆");
							txtTruckId.ReadOnly = true;
							txtTruckId.BackColor = Color.FromArgb(225,243,255);
						}
						catch (Exception)
						{
						}
					}
					break;
				#endregion

				#region "预览显示"
				// Preview. Each page opens its own report file with its own title suffix; the data
				// set and current plate are passed in every case.
				case 8:
					if (btnBasic.ForeColor == System.Drawing.Color.Blue || btnOther.ForeColor == System.Drawing.Color.Blue)
					{
						// The report paths below are relative, so they resolve against the current
						// directory. It is saved here and restored in finally.
						string tempDir = Directory.GetCurrentDirectory();
						try
						{
							// Runs before the report is built; its result is not used.
							CheckChanged(this.BindingContext,trucks,"Trucks");
							string reportPath = "";
							// Looks for the report first under the working directory, then two
							// levels up, which matches running from a bin\Debug style folder. If
							// neither exists, a warning is shown and nothing opens.
							if (File.Exists("CrystalReport\\crtTruckInput.rpt"))
								reportPath = "CrystalReport\\crtTruckInput.rpt";
							else if (File.Exists("..\\..\\CrystalReport\\crtTruckInput.rpt"))
								reportPath = "..\\..\\CrystalReport\\crtTruckInput.rpt";
							else
							{
								reportPath = "";
								MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}
							// This check comes after the file lookup, so a missing report file is
							// reported first.
							if (trucks == null)
							{
								MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}
							// The report form receives the whole data set plus the current plate,
							// and the header is the company report header with a title appended.
							frmCrystalReport frmCrf = new frmCrystalReport(trucks,reportPath,assist.CompanyReportHeader + "车辆详细资料",this.txtTruckId.Text);
							// Modal; the current directory is restored only after the report
							// closes.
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
							// MoveCurrencyCell runs on the check grid before the check report
							// opens.
							this.MoveCurrencyCell(this.BindingContext,dgTruckCheckItem,trucks,"TruckCheckItems");
							string reportPath = "";
							if (File.Exists("CrystalReport\\crtTruckInputCheckItemQuery.rpt"))
								reportPath = "CrystalReport\\crtTruckInputCheckItemQuery.rpt";
							else if (File.Exists("..\\..\\CrystalReport\\crtTruckInputCheckItemQuery.rpt"))
								reportPath = "..\\..\\CrystalReport\\crtTruckInputCheckItemQuery.rpt";
							else
							{
								reportPath = "";
								MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}
							if (trucks == null)
							{
								MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}
							// Title suffix for the check report.
							frmCrystalReport frmCrf = new frmCrystalReport(trucks,reportPath,assist.CompanyReportHeader + "车辆年检记录",this.txtTruckId.Text);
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
							// Same step for the insurance grid and report.
							this.MoveCurrencyCell(this.BindingContext,dgTruckInsuranceItem,trucks,"TruckInsuranceItems");
							string reportPath = "";
							if (File.Exists("CrystalReport\\crtTruckInputInsuranceItemQuery.rpt"))
								reportPath = "CrystalReport\\crtTruckInputInsuranceItemQuery.rpt";
							else if (File.Exists("..\\..\\CrystalReport\\crtTruckInputInsuranceItemQuery.rpt"))
								reportPath = "..\\..\\CrystalReport\\crtTruckInputInsuranceItemQuery.rpt";
							else
							{
								reportPath = "";
								MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}
							if (trucks == null)
							{
								MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}
							// Title suffix for the insurance report.
							frmCrystalReport frmCrf = new frmCrystalReport(trucks,reportPath,assist.CompanyReportHeader + "车辆保险记录",this.txtTruckId.Text);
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
				// Close. After a load error the form closes at once; otherwise pending changes
				// lead to a Yes, No or Cancel prompt.
				case 9:
					if (!isError)
					{
						if (CheckChanged(this.BindingContext,trucks,"Trucks") || CheckChanged(this.BindingContext,trucks,"TruckCheckItems") || CheckChanged(this.BindingContext,trucks,"TruckInsuranceItems"))
						{
							// Yes saves and closes only on full success, No closes without saving,
							// and Cancel keeps the form open.
							DialogResult result = MessageBox.Show("记录还未保存, 是否要保存", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
							if (result == DialogResult.Yes)
							{
								// Same plate check and save sequence as the save command, with
								// Close in place of the return to browse mode.
								if (isNew)
								{
									if (!CheckPrimaryKey(trucks,"Trucks","TruckId",txtTruckId.Text) || !CheckPrimaryKeyUnlimited(trucksName,"Trucks","TruckId",txtTruckId.Text))
									{
										MessageBox.Show("车牌号码不能为空或已存在！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
										txtTruckId.Focus();
										// On a bad plate the form stays open with focus on the
										// plate box.
										break;
									}
									try
									{
										Cursor = Cursors.WaitCursor;
										string str = truck.UpdateTrucks(trucks.GetChanges());
										if (str.IndexOf("失败") != -1)
										{
											if (str.IndexOf("冲突") == -1)
												MessageBox.Show(str,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
											else
												MessageBox.Show("本车辆正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
											Cursor = Cursors.Default;
											break;
										}
										else
										{
											str += truckCheckItem.UpdateTruckCheckItems(trucks.GetChanges());
											str += truckInsuranceItem.UpdateTruckInsuranceItems(trucks.GetChanges());
											// Trucks is accepted as soon as the vehicle save
											// succeeds, as in the other new-vehicle paths.
											trucks.Tables["Trucks"].AcceptChanges();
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
													MessageBox.Show("本车辆正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
												// After a failed item save the form stays open.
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
									// Existing rows get UpdateTrace first, as in the save command.
									UpdateTrace(trucks,"Trucks",assist.EmployeeId);
									UpdateTrace(trucks,"TruckCheckItems",assist.EmployeeId);
									UpdateTrace(trucks,"TruckInsuranceItems",assist.EmployeeId);
									try
									{
										Cursor = Cursors.WaitCursor;
										string str = truck.UpdateTrucks(trucks.GetChanges());
										if (str.IndexOf("失败") != -1)
										{
											if (str.IndexOf("冲突") == -1)
												MessageBox.Show(str,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
											else
												MessageBox.Show("本车辆正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
											Cursor = Cursors.Default;
											break;
										}
										else
										{
											str += truckCheckItem.UpdateTruckCheckItems(trucks.GetChanges());
											str += truckInsuranceItem.UpdateTruckInsuranceItems(trucks.GetChanges());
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
													MessageBox.Show("本车辆正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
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
							// After a Yes that closed the form this test is false, so Close is not
							// called twice.
							if (result == DialogResult.No)
							{
								ClientAssist.EnableMenu(this.MdiParent,assist);
								this.Close();
							}
							if (result == DialogResult.Cancel)
							{
								// Cancel returns without closing, and the menu stays disabled.
								return;
							}
						}
						else
						{
							// Nothing pending: the form closes without a prompt.
							ClientAssist.EnableMenu(this.MdiParent,assist);
							this.Close();
						}
					}
					else
					{
						// Load failed: the form closes without checking for changes.
						ClientAssist.EnableMenu(this.MdiParent,assist);
						this.Close();
					}
					break;
				#endregion

				// Any other button index does nothing.
				default:
					break;
			}
		}
		#endregion
	}
}
