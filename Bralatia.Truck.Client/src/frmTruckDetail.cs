/*
 * Shows one truck's record read-only across tabbed panels: vehicle and owner fields with an owner
 * photo, three vehicle photos, the truck's annual-check records and its insurance records. The
 * constructor keeps the chosen DataRow, the shared DataSet and the Assist object. On Load,
 * BindData copies the row into the text boxes and pictures, then two DataViews filtered by plate
 * number feed the check and insurance grids. Each grid is styled before it is bound, so its
 * columns map by table name. The tab-button overrides set which status-bar boxes show, the grid
 * handlers keep a position count and open a detail dialog on double-click, and Print picks one of
 * three report files by which tab button is blue.
 */
using System;
using System.IO;
using System.Drawing; 
using System.ComponentModel; 
using System.Windows.Forms; 
using System.Data;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client 
{
	/// <summary>
	/// frmTruckDetail 的摘要说明。
	/// </summary>
	public class frmTruckDetail : frmSuperChild0Child1Child0
	{
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.TextBox txtTruckTeamName;
		private System.Windows.Forms.Label lblTruckTeamName;
		private System.Windows.Forms.TextBox txtTruckId;
		private System.Windows.Forms.Label lblTruckId;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.TextBox txtTruckMasterName;
		private System.Windows.Forms.TextBox txtTruckGas;
		private System.Windows.Forms.Label lblTruckGas;
		private System.Windows.Forms.TextBox txtTruckSeatNumber;
		private System.Windows.Forms.Label lblTruckSeatNumber;
		private System.Windows.Forms.TextBox txtTruckInitialNumber;
		private System.Windows.Forms.TextBox txtTruckTypeName;
		private System.Windows.Forms.PictureBox pbTruckMasterImage;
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
		private System.Windows.Forms.TextBox txtColorName;
		private System.Windows.Forms.Label lblColorName;
		private System.Windows.Forms.TextBox txtTruckMasterZipCode;
		private System.Windows.Forms.Label lblTruckMasterZipCode;
		private System.Windows.Forms.Label lblTruckMasterName;
		private System.Windows.Forms.Label lblTruckMasterBirthday;
		private System.Windows.Forms.TextBox txtTruckBuyPrice;
		private System.Windows.Forms.Label lblTruckBuyPrice;
		private System.Windows.Forms.TextBox txtTruckStatusName;
		private System.Windows.Forms.Label lblTruckStatusName;
		private System.Windows.Forms.TextBox txtTruckMarkName;
		private System.Windows.Forms.Label lblTruckMarkName;
		private System.Windows.Forms.TextBox txtTruckMasterEmail;
		private System.Windows.Forms.Label lblTruckMasterEmail;
		private System.Windows.Forms.TextBox txtTruckMasterHandset;
		private System.Windows.Forms.Label lblTruckMasterHandset;
		private System.Windows.Forms.TextBox txtTruckMasterPhone;
		private System.Windows.Forms.Label lblTruckMasterPhone;
		private System.Windows.Forms.Label lblTruckBuyDate;
		private System.Windows.Forms.TextBox txtTruckMasterIdentity;
		private System.Windows.Forms.Label lblTruckMasterIdentity;
		private System.Windows.Forms.TextBox txtTruckWeight;
		private System.Windows.Forms.Label lblTruckWeight;
		private System.Windows.Forms.Label lblTruckTypeName;
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox txtTruckMasterBirthday;
		private System.Windows.Forms.TextBox txtTruckBuyDate;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.PictureBox pbTruckImage3;
		private System.Windows.Forms.PictureBox pbTruckImage1;
		private System.Windows.Forms.PictureBox pbTruckImage2;
		private System.Windows.Forms.Button btnPrint;
		/// <summary>
		/// Hidden copy of the plate number, filled in Load and shown with its label in the status
		/// bar on every tab except the basic-info one.
		/// </summary>
		private System.Windows.Forms.TextBox txtTruckIdShow;
		private System.Windows.Forms.Label lblTruckIdShow;
		private System.Windows.Forms.DataGrid dgTruckCheckItem;
		private System.Windows.Forms.DataGrid dgTruckInsuranceItem;
		/// <summary>
		/// Both navigation boxes sit at the same point as the inherited txtNavigation, so the tab
		/// handlers keep at most one of them visible at a time.
		/// </summary>
		private System.Windows.Forms.TextBox txtNavigationTruckCheckItem;
		private System.Windows.Forms.TextBox txtNavigationTruckInsuranceItem;

		//存储业务逻辑需要声明
		private DataSet trucks=null;
		//存储业务逻辑需要声明
		private DataView dvTruckCheckItems=null;
		/// <summary>
		/// Like the check-item view, this is created in Load, filtered to this truck's plate and
		/// used as the grid's data source. The grid shows only the filtered rows, not the whole
		/// shared table.
		/// </summary>
		private DataView dvTruckInsuranceItems=null;

		/// <summary>
		/// iDr supplies the field values, and iDs must hold the Trucks, TruckCheckItems and
		/// TruckInsuranceItems tables the handlers read. Nothing is read here; all binding waits
		/// for Load, after InitializeComponent has created the controls.
		/// </summary>
		public frmTruckDetail(DataRow iDr,DataSet iDs,Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			this.dr=iDr;
			this.trucks=iDs;
			this.assist=iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit Dispose, not when the
			// finalizer runs.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckDetail));
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.txtTruckTeamName = new System.Windows.Forms.TextBox();
			this.lblTruckTeamName = new System.Windows.Forms.Label();
			this.txtTruckId = new System.Windows.Forms.TextBox();
			this.lblTruckId = new System.Windows.Forms.Label();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.txtTruckBuyDate = new System.Windows.Forms.TextBox();
			this.txtTruckMasterBirthday = new System.Windows.Forms.TextBox();
			this.txtTruckMasterName = new System.Windows.Forms.TextBox();
			this.txtTruckGas = new System.Windows.Forms.TextBox();
			this.lblTruckGas = new System.Windows.Forms.Label();
			this.txtTruckSeatNumber = new System.Windows.Forms.TextBox();
			this.lblTruckSeatNumber = new System.Windows.Forms.Label();
			this.txtTruckInitialNumber = new System.Windows.Forms.TextBox();
			this.txtTruckTypeName = new System.Windows.Forms.TextBox();
			this.pbTruckMasterImage = new System.Windows.Forms.PictureBox();
			this.txtTruckOilUse = new System.Windows.Forms.TextBox();
			this.lblTruckOilUse = new System.Windows.Forms.Label();
			this.txtTruckEnginName = new System.Windows.Forms.TextBox();
			this.lblTruckEnginName = new System.Windows.Forms.Label();
			this.txtTruckFrameName = new System.Windows.Forms.TextBox();
			this.lblTruckFrameName = new System.Windows.Forms.Label();
			this.txtTruckBuyCompany = new System.Windows.Forms.TextBox();
			this.lblTruckBuyCompany = new System.Windows.Forms.Label();
			this.lblTruckInitialNumber = new System.Windows.Forms.Label();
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
			this.lblTruckBuyDate = new System.Windows.Forms.Label();
			this.txtTruckMasterIdentity = new System.Windows.Forms.TextBox();
			this.lblTruckMasterIdentity = new System.Windows.Forms.Label();
			this.txtTruckWeight = new System.Windows.Forms.TextBox();
			this.lblTruckWeight = new System.Windows.Forms.Label();
			this.lblTruckTypeName = new System.Windows.Forms.Label();
			this.btnPrint = new System.Windows.Forms.Button();
			this.gbRemark = new System.Windows.Forms.GroupBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pbTruckImage3 = new System.Windows.Forms.PictureBox();
			this.pbTruckImage1 = new System.Windows.Forms.PictureBox();
			this.pbTruckImage2 = new System.Windows.Forms.PictureBox();
			this.txtTruckIdShow = new System.Windows.Forms.TextBox();
			this.lblTruckIdShow = new System.Windows.Forms.Label();
			this.dgTruckCheckItem = new System.Windows.Forms.DataGrid();
			this.dgTruckInsuranceItem = new System.Windows.Forms.DataGrid();
			this.txtNavigationTruckCheckItem = new System.Windows.Forms.TextBox();
			this.txtNavigationTruckInsuranceItem = new System.Windows.Forms.TextBox();
			this.pn4.SuspendLayout();
			this.pn3.SuspendLayout();
			this.pn2.SuspendLayout();
			this.pn1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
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
			this.txtNavigation.Location = new System.Drawing.Point(640, 440);
			this.txtNavigation.Name = "txtNavigation";
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(584, 443);
			this.lblNavigation.Name = "lblNavigation";
			// 
			// tb
			// 
			this.tb.Name = "tb";
			this.tb.Size = new System.Drawing.Size(778, 42);
			// 
			// dg
			// 
			this.dg.Name = "dg";
			// 
			// txtQuery
			// 
			this.txtQuery.Location = new System.Drawing.Point(304, 440);
			this.txtQuery.Name = "txtQuery";
			// 
			// lblQuery
			// 
			this.lblQuery.Location = new System.Drawing.Point(248, 443);
			this.lblQuery.Name = "lblQuery";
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
			this.gbBasicInfo.Controls.Add(this.txtTruckTeamName);
			this.gbBasicInfo.Controls.Add(this.lblTruckTeamName);
			this.gbBasicInfo.Controls.Add(this.txtTruckId);
			this.gbBasicInfo.Controls.Add(this.lblTruckId);
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 8);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(744, 48);
			this.gbBasicInfo.TabIndex = 75;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "基本信息";
			// 
			// txtTruckTeamName
			// 
			this.txtTruckTeamName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckTeamName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckTeamName.CausesValidation = false;
			this.txtTruckTeamName.Location = new System.Drawing.Point(248, 16);
			this.txtTruckTeamName.MaxLength = 50;
			this.txtTruckTeamName.Name = "txtTruckTeamName";
			this.txtTruckTeamName.ReadOnly = true;
			this.txtTruckTeamName.Size = new System.Drawing.Size(120, 21);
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
			this.txtTruckId.CausesValidation = false;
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
			this.gbInfo.Controls.Add(this.txtTruckBuyDate);
			this.gbInfo.Controls.Add(this.txtTruckMasterBirthday);
			this.gbInfo.Controls.Add(this.txtTruckMasterName);
			this.gbInfo.Controls.Add(this.txtTruckGas);
			this.gbInfo.Controls.Add(this.lblTruckGas);
			this.gbInfo.Controls.Add(this.txtTruckSeatNumber);
			this.gbInfo.Controls.Add(this.lblTruckSeatNumber);
			this.gbInfo.Controls.Add(this.txtTruckInitialNumber);
			this.gbInfo.Controls.Add(this.txtTruckTypeName);
			this.gbInfo.Controls.Add(this.pbTruckMasterImage);
			this.gbInfo.Controls.Add(this.txtTruckOilUse);
			this.gbInfo.Controls.Add(this.lblTruckOilUse);
			this.gbInfo.Controls.Add(this.txtTruckEnginName);
			this.gbInfo.Controls.Add(this.lblTruckEnginName);
			this.gbInfo.Controls.Add(this.txtTruckFrameName);
			this.gbInfo.Controls.Add(this.lblTruckFrameName);
			this.gbInfo.Controls.Add(this.txtTruckBuyCompany);
			this.gbInfo.Controls.Add(this.lblTruckBuyCompany);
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
			this.gbInfo.TabIndex = 76;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "设置信息";
			// 
			// txtTruckBuyDate
			// 
			this.txtTruckBuyDate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckBuyDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckBuyDate.CausesValidation = false;
			this.txtTruckBuyDate.Location = new System.Drawing.Point(64, 144);
			this.txtTruckBuyDate.MaxLength = 50;
			this.txtTruckBuyDate.Name = "txtTruckBuyDate";
			this.txtTruckBuyDate.ReadOnly = true;
			this.txtTruckBuyDate.Size = new System.Drawing.Size(120, 21);
			this.txtTruckBuyDate.TabIndex = 106;
			this.txtTruckBuyDate.Text = "";
			// 
			// txtTruckMasterBirthday
			// 
			this.txtTruckMasterBirthday.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckMasterBirthday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterBirthday.CausesValidation = false;
			this.txtTruckMasterBirthday.Location = new System.Drawing.Point(432, 144);
			this.txtTruckMasterBirthday.MaxLength = 50;
			this.txtTruckMasterBirthday.Name = "txtTruckMasterBirthday";
			this.txtTruckMasterBirthday.ReadOnly = true;
			this.txtTruckMasterBirthday.Size = new System.Drawing.Size(120, 21);
			this.txtTruckMasterBirthday.TabIndex = 105;
			this.txtTruckMasterBirthday.Text = "";
			// 
			// txtTruckMasterName
			// 
			this.txtTruckMasterName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckMasterName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterName.CausesValidation = false;
			this.txtTruckMasterName.Location = new System.Drawing.Point(432, 48);
			this.txtTruckMasterName.MaxLength = 8;
			this.txtTruckMasterName.Name = "txtTruckMasterName";
			this.txtTruckMasterName.ReadOnly = true;
			this.txtTruckMasterName.Size = new System.Drawing.Size(120, 21);
			this.txtTruckMasterName.TabIndex = 103;
			this.txtTruckMasterName.Text = "";
			// 
			// txtTruckGas
			// 
			this.txtTruckGas.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckGas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckGas.CausesValidation = false;
			this.txtTruckGas.Location = new System.Drawing.Point(248, 176);
			this.txtTruckGas.MaxLength = 50;
			this.txtTruckGas.Name = "txtTruckGas";
			this.txtTruckGas.ReadOnly = true;
			this.txtTruckGas.Size = new System.Drawing.Size(120, 21);
			this.txtTruckGas.TabIndex = 102;
			this.txtTruckGas.Text = "";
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
			this.txtTruckSeatNumber.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckSeatNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckSeatNumber.CausesValidation = false;
			this.txtTruckSeatNumber.Location = new System.Drawing.Point(248, 16);
			this.txtTruckSeatNumber.MaxLength = 50;
			this.txtTruckSeatNumber.Name = "txtTruckSeatNumber";
			this.txtTruckSeatNumber.ReadOnly = true;
			this.txtTruckSeatNumber.Size = new System.Drawing.Size(120, 21);
			this.txtTruckSeatNumber.TabIndex = 100;
			this.txtTruckSeatNumber.Text = "";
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
			this.txtTruckInitialNumber.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckInitialNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckInitialNumber.CausesValidation = false;
			this.txtTruckInitialNumber.Location = new System.Drawing.Point(64, 176);
			this.txtTruckInitialNumber.MaxLength = 50;
			this.txtTruckInitialNumber.Name = "txtTruckInitialNumber";
			this.txtTruckInitialNumber.ReadOnly = true;
			this.txtTruckInitialNumber.Size = new System.Drawing.Size(120, 21);
			this.txtTruckInitialNumber.TabIndex = 98;
			this.txtTruckInitialNumber.Text = "";
			// 
			// txtTruckTypeName
			// 
			this.txtTruckTypeName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckTypeName.CausesValidation = false;
			this.txtTruckTypeName.Location = new System.Drawing.Point(64, 16);
			this.txtTruckTypeName.MaxLength = 50;
			this.txtTruckTypeName.Name = "txtTruckTypeName";
			this.txtTruckTypeName.ReadOnly = true;
			this.txtTruckTypeName.Size = new System.Drawing.Size(120, 21);
			this.txtTruckTypeName.TabIndex = 97;
			this.txtTruckTypeName.Text = "";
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
			// txtTruckOilUse
			// 
			this.txtTruckOilUse.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckOilUse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckOilUse.CausesValidation = false;
			this.txtTruckOilUse.Location = new System.Drawing.Point(248, 144);
			this.txtTruckOilUse.MaxLength = 50;
			this.txtTruckOilUse.Name = "txtTruckOilUse";
			this.txtTruckOilUse.ReadOnly = true;
			this.txtTruckOilUse.Size = new System.Drawing.Size(120, 21);
			this.txtTruckOilUse.TabIndex = 79;
			this.txtTruckOilUse.Text = "";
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
			this.txtTruckEnginName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckEnginName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckEnginName.CausesValidation = false;
			this.txtTruckEnginName.Location = new System.Drawing.Point(248, 112);
			this.txtTruckEnginName.MaxLength = 50;
			this.txtTruckEnginName.Name = "txtTruckEnginName";
			this.txtTruckEnginName.ReadOnly = true;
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
			this.txtTruckFrameName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckFrameName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckFrameName.CausesValidation = false;
			this.txtTruckFrameName.Location = new System.Drawing.Point(248, 80);
			this.txtTruckFrameName.MaxLength = 50;
			this.txtTruckFrameName.Name = "txtTruckFrameName";
			this.txtTruckFrameName.ReadOnly = true;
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
			this.txtTruckBuyCompany.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckBuyCompany.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckBuyCompany.CausesValidation = false;
			this.txtTruckBuyCompany.Location = new System.Drawing.Point(64, 112);
			this.txtTruckBuyCompany.MaxLength = 50;
			this.txtTruckBuyCompany.Name = "txtTruckBuyCompany";
			this.txtTruckBuyCompany.ReadOnly = true;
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
			// lblTruckInitialNumber
			// 
			this.lblTruckInitialNumber.Location = new System.Drawing.Point(8, 179);
			this.lblTruckInitialNumber.Name = "lblTruckInitialNumber";
			this.lblTruckInitialNumber.Size = new System.Drawing.Size(72, 16);
			this.lblTruckInitialNumber.TabIndex = 63;
			this.lblTruckInitialNumber.Text = "初始里程";
			// 
			// txtTruckMasterAddress
			// 
			this.txtTruckMasterAddress.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckMasterAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterAddress.CausesValidation = false;
			this.txtTruckMasterAddress.Location = new System.Drawing.Point(64, 208);
			this.txtTruckMasterAddress.MaxLength = 75;
			this.txtTruckMasterAddress.Name = "txtTruckMasterAddress";
			this.txtTruckMasterAddress.ReadOnly = true;
			this.txtTruckMasterAddress.Size = new System.Drawing.Size(304, 21);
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
			this.txtColorName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtColorName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtColorName.CausesValidation = false;
			this.txtColorName.Location = new System.Drawing.Point(432, 16);
			this.txtColorName.MaxLength = 50;
			this.txtColorName.Name = "txtColorName";
			this.txtColorName.ReadOnly = true;
			this.txtColorName.Size = new System.Drawing.Size(120, 21);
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
			this.txtTruckMasterZipCode.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckMasterZipCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterZipCode.CausesValidation = false;
			this.txtTruckMasterZipCode.Location = new System.Drawing.Point(616, 176);
			this.txtTruckMasterZipCode.MaxLength = 6;
			this.txtTruckMasterZipCode.Name = "txtTruckMasterZipCode";
			this.txtTruckMasterZipCode.ReadOnly = true;
			this.txtTruckMasterZipCode.Size = new System.Drawing.Size(120, 21);
			this.txtTruckMasterZipCode.TabIndex = 54;
			this.txtTruckMasterZipCode.Text = "";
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
			this.txtTruckBuyPrice.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckBuyPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckBuyPrice.CausesValidation = false;
			this.txtTruckBuyPrice.Location = new System.Drawing.Point(64, 80);
			this.txtTruckBuyPrice.MaxLength = 50;
			this.txtTruckBuyPrice.Name = "txtTruckBuyPrice";
			this.txtTruckBuyPrice.ReadOnly = true;
			this.txtTruckBuyPrice.Size = new System.Drawing.Size(120, 21);
			this.txtTruckBuyPrice.TabIndex = 48;
			this.txtTruckBuyPrice.Text = "";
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
			this.txtTruckStatusName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckStatusName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckStatusName.CausesValidation = false;
			this.txtTruckStatusName.Location = new System.Drawing.Point(432, 208);
			this.txtTruckStatusName.MaxLength = 50;
			this.txtTruckStatusName.Name = "txtTruckStatusName";
			this.txtTruckStatusName.ReadOnly = true;
			this.txtTruckStatusName.Size = new System.Drawing.Size(120, 21);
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
			this.txtTruckMarkName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckMarkName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMarkName.CausesValidation = false;
			this.txtTruckMarkName.Location = new System.Drawing.Point(64, 48);
			this.txtTruckMarkName.MaxLength = 50;
			this.txtTruckMarkName.Name = "txtTruckMarkName";
			this.txtTruckMarkName.ReadOnly = true;
			this.txtTruckMarkName.Size = new System.Drawing.Size(120, 21);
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
			this.txtTruckMasterEmail.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckMasterEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterEmail.CausesValidation = false;
			this.txtTruckMasterEmail.Location = new System.Drawing.Point(616, 208);
			this.txtTruckMasterEmail.MaxLength = 50;
			this.txtTruckMasterEmail.Name = "txtTruckMasterEmail";
			this.txtTruckMasterEmail.ReadOnly = true;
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
			this.txtTruckMasterHandset.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckMasterHandset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterHandset.CausesValidation = false;
			this.txtTruckMasterHandset.Location = new System.Drawing.Point(432, 112);
			this.txtTruckMasterHandset.MaxLength = 20;
			this.txtTruckMasterHandset.Name = "txtTruckMasterHandset";
			this.txtTruckMasterHandset.ReadOnly = true;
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
			this.txtTruckMasterPhone.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckMasterPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterPhone.CausesValidation = false;
			this.txtTruckMasterPhone.Location = new System.Drawing.Point(432, 80);
			this.txtTruckMasterPhone.MaxLength = 20;
			this.txtTruckMasterPhone.Name = "txtTruckMasterPhone";
			this.txtTruckMasterPhone.ReadOnly = true;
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
			this.txtTruckMasterIdentity.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckMasterIdentity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterIdentity.CausesValidation = false;
			this.txtTruckMasterIdentity.Location = new System.Drawing.Point(432, 176);
			this.txtTruckMasterIdentity.MaxLength = 18;
			this.txtTruckMasterIdentity.Name = "txtTruckMasterIdentity";
			this.txtTruckMasterIdentity.ReadOnly = true;
			this.txtTruckMasterIdentity.Size = new System.Drawing.Size(120, 21);
			this.txtTruckMasterIdentity.TabIndex = 34;
			this.txtTruckMasterIdentity.Text = "";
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
			this.txtTruckWeight.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckWeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckWeight.CausesValidation = false;
			this.txtTruckWeight.Location = new System.Drawing.Point(248, 48);
			this.txtTruckWeight.MaxLength = 50;
			this.txtTruckWeight.Name = "txtTruckWeight";
			this.txtTruckWeight.ReadOnly = true;
			this.txtTruckWeight.Size = new System.Drawing.Size(120, 21);
			this.txtTruckWeight.TabIndex = 32;
			this.txtTruckWeight.Text = "";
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
			// btnPrint
			// 
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPrint.Location = new System.Drawing.Point(24, 440);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.TabIndex = 107;
			this.btnPrint.Text = "打印";
			this.tt.SetToolTip(this.btnPrint, "打印");
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// gbRemark
			// 
			this.gbRemark.Controls.Add(this.txtRemark);
			this.gbRemark.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbRemark.Location = new System.Drawing.Point(8, 312);
			this.gbRemark.Name = "gbRemark";
			this.gbRemark.Size = new System.Drawing.Size(744, 80);
			this.gbRemark.TabIndex = 77;
			this.gbRemark.TabStop = false;
			this.gbRemark.Text = "备注信息";
			// 
			// txtRemark
			// 
			this.txtRemark.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRemark.CausesValidation = false;
			this.txtRemark.Location = new System.Drawing.Point(8, 16);
			this.txtRemark.MaxLength = 125;
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.ReadOnly = true;
			this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtRemark.Size = new System.Drawing.Size(728, 56);
			this.txtRemark.TabIndex = 0;
			this.txtRemark.Text = "";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.pbTruckImage3);
			this.groupBox1.Controls.Add(this.pbTruckImage1);
			this.groupBox1.Controls.Add(this.pbTruckImage2);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(744, 384);
			this.groupBox1.TabIndex = 75;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "车辆照片";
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
			this.txtTruckIdShow.Location = new System.Drawing.Point(632, 8);
			this.txtTruckIdShow.MaxLength = 16;
			this.txtTruckIdShow.Name = "txtTruckIdShow";
			this.txtTruckIdShow.ReadOnly = true;
			this.txtTruckIdShow.Size = new System.Drawing.Size(120, 21);
			this.txtTruckIdShow.TabIndex = 127;
			this.txtTruckIdShow.Text = "";
			this.txtTruckIdShow.Visible = false;
			// 
			// lblTruckIdShow
			// 
			this.lblTruckIdShow.Location = new System.Drawing.Point(576, 11);
			this.lblTruckIdShow.Name = "lblTruckIdShow";
			this.lblTruckIdShow.Size = new System.Drawing.Size(72, 16);
			this.lblTruckIdShow.TabIndex = 128;
			this.lblTruckIdShow.Text = "车牌号码";
			this.lblTruckIdShow.Visible = false;
			// 
			// dgTruckCheckItem
			// 
			this.dgTruckCheckItem.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.dgTruckCheckItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgTruckCheckItem.CaptionBackColor = System.Drawing.Color.Gainsboro;
			this.dgTruckCheckItem.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgTruckCheckItem.CaptionForeColor = System.Drawing.Color.Black;
			this.dgTruckCheckItem.CaptionText = "                                                       年检记录列表";
			this.dgTruckCheckItem.DataMember = "";
			this.dgTruckCheckItem.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgTruckCheckItem.Location = new System.Drawing.Point(7, 7);
			this.dgTruckCheckItem.Name = "dgTruckCheckItem";
			this.dgTruckCheckItem.Size = new System.Drawing.Size(744, 384);
			this.dgTruckCheckItem.TabIndex = 61;
			this.tt.SetToolTip(this.dgTruckCheckItem, "双击修改车辆年检记录");
			this.dgTruckCheckItem.DoubleClick += new System.EventHandler(this.dgTruckCheckItem_DoubleClick);
			this.dgTruckCheckItem.CurrentCellChanged += new System.EventHandler(this.dgTruckCheckItem_CurrentCellChanged);
			// 
			// dgTruckInsuranceItem
			// 
			this.dgTruckInsuranceItem.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.dgTruckInsuranceItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgTruckInsuranceItem.CaptionBackColor = System.Drawing.Color.Gainsboro;
			this.dgTruckInsuranceItem.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgTruckInsuranceItem.CaptionForeColor = System.Drawing.Color.Black;
			this.dgTruckInsuranceItem.CaptionText = "                                                       保险记录列表";
			this.dgTruckInsuranceItem.DataMember = "";
			this.dgTruckInsuranceItem.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgTruckInsuranceItem.Location = new System.Drawing.Point(7, 7);
			this.dgTruckInsuranceItem.Name = "dgTruckInsuranceItem";
			this.dgTruckInsuranceItem.Size = new System.Drawing.Size(744, 384);
			this.dgTruckInsuranceItem.TabIndex = 61;
			this.tt.SetToolTip(this.dgTruckInsuranceItem, "双击修改车辆保险记录");
			this.dgTruckInsuranceItem.DoubleClick += new System.EventHandler(this.dgTruckInsuranceItem_DoubleClick);
			this.dgTruckInsuranceItem.CurrentCellChanged += new System.EventHandler(this.dgTruckInsuranceItem_CurrentCellChanged);

			// 
			// txtNavigationTruckCheckItem
			// 
			this.txtNavigationTruckCheckItem.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtNavigationTruckCheckItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigationTruckCheckItem.Location = new System.Drawing.Point(640, 440);
			this.txtNavigationTruckCheckItem.Name = "txtNavigationTruckCheckItem";
			this.txtNavigationTruckCheckItem.ReadOnly = true;
			this.txtNavigationTruckCheckItem.Size = new System.Drawing.Size(120, 21);
			this.txtNavigationTruckCheckItem.TabIndex = 129;
			this.txtNavigationTruckCheckItem.Text = "";
			this.txtNavigationTruckCheckItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtNavigationTruckCheckItem.Visible = false;
			// 
			// txtNavigationTruckInsuranceItem
			// 
			this.txtNavigationTruckInsuranceItem.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtNavigationTruckInsuranceItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigationTruckInsuranceItem.Location = new System.Drawing.Point(640, 440);
			this.txtNavigationTruckInsuranceItem.Name = "txtNavigationTruckInsuranceItem";
			this.txtNavigationTruckInsuranceItem.ReadOnly = true;
			this.txtNavigationTruckInsuranceItem.Size = new System.Drawing.Size(120, 21);
			this.txtNavigationTruckInsuranceItem.TabIndex = 130;
			this.txtNavigationTruckInsuranceItem.Text = "";
			this.txtNavigationTruckInsuranceItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtNavigationTruckInsuranceItem.Visible = false;
			// 
			// frmTruckDetail
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(778, 471);
			this.Controls.Add(this.txtNavigationTruckInsuranceItem);
			this.Controls.Add(this.txtNavigationTruckCheckItem);
			this.Controls.Add(this.txtTruckIdShow);
			this.Controls.Add(this.lblTruckIdShow);
			this.Controls.Add(this.btnPrint);
			this.Name = "frmTruckDetail";
			this.Text = "车辆详细资料";
			this.Load += new System.EventHandler(this.frmTruckDetail_Load);
			this.Controls.SetChildIndex(this.lblNavigation, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.lblTruckIdShow, 0);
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
			this.Controls.SetChildIndex(this.txtTruckIdShow, 0);
			this.Controls.SetChildIndex(this.txtNavigationTruckCheckItem, 0);
			this.Controls.SetChildIndex(this.txtNavigationTruckInsuranceItem, 0);
			this.pn4.ResumeLayout(false);
			this.pn3.ResumeLayout(false);
			this.pn2.ResumeLayout(false);
			this.pn1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.gbBasicInfo.ResumeLayout(false);
			this.gbInfo.ResumeLayout(false);
			this.gbRemark.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgTruckCheckItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgTruckInsuranceItem)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region "窗口初始化及控件事件处理"
		/// <summary>
		/// The order matters here. BindData must run first, because both row filters below are
		/// built from txtTruckId.Text; before that call the box is empty and the filters would
		/// match nothing.
		/// </summary>
		private void frmTruckDetail_Load(object sender, System.EventArgs e)
		{
			this.BindData();
			txtTruckIdShow.Text=txtTruckId.Text;

			this.CreateStylesByTruckCheckItem(dgTruckCheckItem);
			dvTruckCheckItems=new DataView(trucks.Tables["TruckCheckItems"]);
			// Single quotes are doubled so the plate stays one string literal in the filter
			// expression: a plate A'1 becomes TruckId = 'A''1'.
			dvTruckCheckItems.RowFilter="TruckId = '"+txtTruckId.Text.Replace("'","''")+"'";
			dgTruckCheckItem.DataSource=dvTruckCheckItems;
			// Making the grid read-only, on top of each column being read-only, means double-click
			// is the only way to act on a record.
			dgTruckCheckItem.ReadOnly=true;
			this.CreateStylesByTruckInsuranceItem(dgTruckInsuranceItem);
			dvTruckInsuranceItems=new DataView(trucks.Tables["TruckInsuranceItems"]);
			dvTruckInsuranceItems.RowFilter="TruckId = '"+txtTruckId.Text.Replace("'","''")+"'";
			dgTruckInsuranceItem.DataSource=dvTruckInsuranceItems;
			dgTruckInsuranceItem.ReadOnly=true;
		}
		#endregion
		
		#region "自定义过程"
		/// <summary>
		/// Every field is read inside one try. If any column is missing, or a date or image value
		/// fails to convert, the fields after it are left unset and one error box is shown instead
		/// of an exception reaching Load.
		/// </summary>
		private void BindData()
		{
			try
			{
				// The plate set here is the key that Load, the navigation counts, the detail
				// dialogs and the reports all reuse.
				txtTruckId.Text=dr["TruckId"].ToString();
				txtTruckTeamName.Text=dr["TruckTeamName"].ToString();
				txtTruckTypeName.Text=dr["TruckTypeName"].ToString();
				txtTruckMarkName.Text=dr["TruckMarkName"].ToString();
				txtTruckStatusName.Text=dr["TruckStatusName"].ToString();
				// ToLongDateString uses the current culture's long date pattern, so the same
				// stored date can read differently on other machines.
				txtTruckBuyDate.Text=Convert.ToDateTime(dr["TruckBuyDate"]).ToLongDateString();
				txtTruckBuyCompany.Text=dr["TruckBuyCompany"].ToString();
				// N2 adds group separators and two decimals in the current culture; 123456.5 shows
				// as 123,456.50 under an English culture.
				txtTruckBuyPrice.Text=string.Format("{0:N2}",dr["TruckBuyPrice"]);
				txtTruckInitialNumber.Text=dr["TruckInitialNumber"].ToString();
				txtTruckOilUse.Text=dr["TruckOilUse"].ToString();
				txtTruckEnginName.Text=dr["TruckEnginName"].ToString();
				txtTruckFrameName.Text=dr["TruckFrameName"].ToString();
				txtTruckWeight.Text=dr["TruckWeight"].ToString();
				txtColorName.Text=dr["ColorName"].ToString();
				txtTruckGas.Text=dr["TruckGas"].ToString();
				txtTruckSeatNumber.Text=dr["TruckSeatNumber"].ToString();
				txtTruckMasterName.Text=dr["TruckMasterName"].ToString();
				txtTruckMasterPhone.Text=dr["TruckMasterPhone"].ToString();
				txtTruckMasterHandset.Text=dr["TruckMasterHandset"].ToString();
				txtTruckMasterIdentity.Text=dr["TruckMasterIdentity"].ToString();
				txtTruckMasterAddress.Text=dr["TruckMasterAddress"].ToString();
				txtTruckMasterZipCode.Text=dr["TruckMasterZipCode"].ToString();
				txtTruckMasterEmail.Text=dr["TruckMasterEmail"].ToString();
				txtTruckMasterBirthday.Text=Convert.ToDateTime(dr["TruckMasterBirthday"]).ToLongDateString();
				txtRemark.Text=dr["Remark"].ToString();

				// An image column whose byte array has length exactly 1 is skipped and its picture
				// box stays empty; any other length is decoded. The MemoryStream is left open, as
				// GDI+ needs the source stream for the life of the Image.
				if(((byte[])dr["TruckMasterImage"]).Length!=1)
					pbTruckMasterImage.Image=System.Drawing.Image.FromStream(new MemoryStream((byte[])dr["TruckMasterImage"]));
				if(((byte[])dr["TruckImage1"]).Length!=1)
					pbTruckImage1.Image=System.Drawing.Image.FromStream(new MemoryStream((byte[])dr["TruckImage1"]));
				if(((byte[])dr["TruckImage2"]).Length!=1)
					pbTruckImage2.Image=System.Drawing.Image.FromStream(new MemoryStream((byte[])dr["TruckImage2"]));
				if(((byte[])dr["TruckImage3"]).Length!=1)
					pbTruckImage3.Image=System.Drawing.Image.FromStream(new MemoryStream((byte[])dr["TruckImage3"]));
			}
			catch( System.Exception Err )
			{
				// The message box is the only report of a failed bind; the form still opens with
				// whatever fields were set before the failure.
				MessageBox.Show(Err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		//按用户定义方式创建
		//===================车辆年检表格式设置=========================
		private void CreateStylesByTruckCheckItem(System.Windows.Forms.DataGrid dg)
		{
			// The column order is relied on elsewhere. C0 must stay the record id, because the
			// double-click handler reads cell 0 of the current row as TruckCheckItemId. Widths add
			// up to 130+80+120+80+220+90 = 720 pixels inside the 744-pixel grid.
			System.Windows.Forms.DataGridTableStyle tableStyle=new DataGridTableStyle();
			//设置单列样式
			tableStyle.MappingName="TruckCheckItems";
			tableStyle.HeaderBackColor=Color.FromArgb(225,243,255);

			DataGridTextBoxColumn C0=new DataGridTextBoxColumn();
			C0.HeaderText="年检记录编号";
			C0.MappingName="TruckCheckItemId";
			C0.Width=130;
			// NullText of "" makes DBNull cells display blank instead of the default null text.
			C0.NullText="";
			C0.Alignment=HorizontalAlignment.Left;
			//===============只读属性==============
			C0.ReadOnly=true;
			//====================================

			DataGridTextBoxColumn C1=new DataGridTextBoxColumn();
			C1.HeaderText="年检日期";
			C1.MappingName="TruckCheckItemDate";
			C1.Width=80;
			C1.NullText="";
			C1.Alignment=HorizontalAlignment.Center;
			// This format only takes effect when the column holds DateTime values; string columns
			// display unchanged.
			C1.Format="yyyy-MM-dd";
			//===============只读属性==============
			C1.ReadOnly=true;
			//====================================

			DataGridTextBoxColumn C2=new DataGridTextBoxColumn();
			C2.HeaderText="年检项目名称";
			C2.MappingName="TruckCheckTypeName";
			C2.Width=120;
			C2.NullText="";
			C2.Alignment=HorizontalAlignment.Left;
			//===============只读属性==============
			C2.ReadOnly=true;
			//====================================

			DataGridTextBoxColumn C3=new DataGridTextBoxColumn();
			C3.HeaderText="下次年检日期";
			C3.MappingName="TruckCheckItemDateNext";
			C3.Width=80;
			C3.NullText="";
			C3.Alignment=HorizontalAlignment.Center;
			C3.Format="yyyy-MM-dd";
			//===============只读属性==============
			C3.ReadOnly=true;
			//====================================

			DataGridTextBoxColumn C4=new DataGridTextBoxColumn();
			C4.HeaderText="年检情况";
			C4.MappingName="TruckCheckItemCase";
			C4.Width=220;
			C4.NullText="";
			C4.Alignment=HorizontalAlignment.Left;
			//===============只读属性==============
			C4.ReadOnly=true;
			//====================================

			DataGridTextBoxColumn C5=new DataGridTextBoxColumn();
			C5.HeaderText="备注信息";
			C5.MappingName="Remark";
			C5.Width=90;
			C5.NullText="";
			C5.Alignment=HorizontalAlignment.Left;
			//===============只读属性==============
			C5.ReadOnly=true;
			//====================================

			//加入样式
			tableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]{C0,C1,C2,C3,C4,C5});
			//设置整行样式
			dg.TableStyles.Add(tableStyle);
		}
		//===================车辆保险表格式设置=========================
		private void CreateStylesByTruckInsuranceItem(System.Windows.Forms.DataGrid dg)
		{
			// The layout matches the check-item grid: C0 must remain TruckInsuranceItemId for the
			// double-click lookup, and the seven widths total 130+80+100+80+80+150+60 = 680 pixels
			// within the 744-pixel grid.
			System.Windows.Forms.DataGridTableStyle tableStyle=new DataGridTableStyle();
			//设置单列样式
			tableStyle.MappingName="TruckInsuranceItems";
			tableStyle.HeaderBackColor=Color.FromArgb(225,243,255);

			DataGridTextBoxColumn C0=new DataGridTextBoxColumn();
			C0.HeaderText="保险记录编号";
			C0.MappingName="TruckInsuranceItemId";
			C0.Width=130;
			C0.NullText="";
			C0.Alignment=HorizontalAlignment.Left;
			//===============只读属性==============
			C0.ReadOnly=true;
			//====================================

			DataGridTextBoxColumn C1=new DataGridTextBoxColumn();
			C1.HeaderText="入保日期";
			C1.MappingName="TruckInsuranceItemDate";
			C1.Width=80;
			C1.NullText="";
			C1.Alignment=HorizontalAlignment.Center;
			// The entry date and, in C4, the exit date share the yyyy-MM-dd format so the two
			// dates line up in the grid.
			C1.Format="yyyy-MM-dd";
			//===============只读属性==============
			C1.ReadOnly=true;
			//====================================

			DataGridTextBoxColumn C2=new DataGridTextBoxColumn();
			C2.HeaderText="保险公司名称";
			C2.MappingName="InsuranceCompanyName";
			C2.Width=100;
			C2.NullText="";
			C2.Alignment=HorizontalAlignment.Left;
			//===============只读属性==============
			C2.ReadOnly=true;
			//====================================

			DataGridTextBoxColumn C3=new DataGridTextBoxColumn();
			C3.HeaderText="保险险种名称";
			C3.MappingName="InsuranceName";
			C3.Width=80;
			C3.NullText="";
			C3.Alignment=HorizontalAlignment.Left;
			//===============只读属性==============
			C3.ReadOnly=true;
			//====================================

			DataGridTextBoxColumn C4=new DataGridTextBoxColumn();
			C4.HeaderText="出保日期";
			C4.MappingName="TruckInsuranceItemDateNext";
			C4.Width=80;
			C4.NullText="";
			C4.Alignment=HorizontalAlignment.Center;
			C4.Format="yyyy-MM-dd";
			//===============只读属性==============
			C4.ReadOnly=true;
			//====================================

			DataGridTextBoxColumn C5=new DataGridTextBoxColumn();
			C5.HeaderText="保险情况";
			C5.MappingName="TruckInsuranceItemCase";
			C5.Width=150;
			C5.NullText="";
			C5.Alignment=HorizontalAlignment.Left;
			//===============只读属性==============
			C5.ReadOnly=true;
			//====================================

			DataGridTextBoxColumn C6=new DataGridTextBoxColumn();
			C6.HeaderText="备注信息";
			C6.MappingName="Remark";
			C6.Width=60;
			C6.NullText="";
			C6.Alignment=HorizontalAlignment.Left;
			//===============只读属性==============
			C6.ReadOnly=true;
			//====================================

			//加入样式
			tableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]{C0,C1,C2,C3,C4,C5,C6});
			//设置整行样式
			dg.TableStyles.Add(tableStyle);
		}
		#endregion


		#region "菜单处理过程"
		//把数据全部拉到窗体上上来，放到crystalreport里。
		//====================================数据输出======================================================
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			// The report is chosen by which tab button's ForeColor is Blue. The basic or photo tab
			// gives the detail report, the annual-check tab gives the check report, and every
			// other case, including no blue button, gives the insurance report.
			if(btnBasic.ForeColor==Color.Blue||btnOther.ForeColor==Color.Blue)
			{
				// The current directory is captured before anything can change it; the finally
				// block restores it even on the early returns below.
				string currentDic=Directory.GetCurrentDirectory();
				try
				{
					// The report is looked for under CrystalReport relative to the current
					// directory first, then two levels up. If neither file exists, a warning is
					// shown and nothing opens.
					string reportFile=""; 
					//文件格式：文件名+文件类型,e.g. newTruck.rpt
					if(File.Exists(@"CrystalReport\crtTruckDetail.rpt"))
						reportFile=@"CrystalReport\crtTruckDetail.rpt";
					else if(File.Exists(@"..\..\CrystalReport\crtTruckDetail.rpt"))
						reportFile=@"..\..\CrystalReport\crtTruckDetail.rpt";
					else
					{
						reportFile="";
						MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return;
					}
					// The file check comes first, so a missing report file is reported even when
					// no data is loaded.
					if(trucks==null)
					{
						MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return ;
					}
					// The whole DataSet is passed, together with the plate number, and the title
					// is Assist's CompanyReportHeader followed by a fixed caption. ShowDialog
					// blocks until the report window closes.
					frmCrystalReport rptView=new frmCrystalReport(trucks,reportFile,assist.CompanyReportHeader+"车辆详细资料",txtTruckId.Text);
					rptView.ShowDialog();
				}
				catch( System.Exception Err )
				{
					MessageBox.Show(Err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				finally
				{
					//记得把目录切换回来，不然pc中不能存储数据
					Directory.SetCurrentDirectory(currentDic);
				}
			}
			else if(btnOther2.ForeColor==Color.Blue)
			{
				// Same steps as the detail branch, but with the check-item report file and a
				// check-record title.
				string currentDic=Directory.GetCurrentDirectory();
				try
				{
					string reportFile="";
					//文件格式：文件名+文件类型,e.g. newTruck.rpt
					if(File.Exists(@"CrystalReport\crtTruckInputCheckItemQuery.rpt"))
						reportFile=@"CrystalReport\crtTruckInputCheckItemQuery.rpt";
					else if(File.Exists(@"..\..\CrystalReport\crtTruckInputCheckItemQuery.rpt"))
						reportFile=@"..\..\CrystalReport\crtTruckInputCheckItemQuery.rpt";
					else
					{
						reportFile="";
						MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return;
					}
					if(trucks==null)
					{
						MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return ;
					}
					frmCrystalReport rptView=new frmCrystalReport(trucks,reportFile,assist.CompanyReportHeader+"车辆年检记录",txtTruckId.Text);
					rptView.ShowDialog();
				}
				catch( System.Exception Err )
				{
					MessageBox.Show(Err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				finally
				{
					//记得把目录切换回来，不然pc中不能存储数据
					Directory.SetCurrentDirectory(currentDic);
				}
			}
			else
			{
				// Same steps again, with the insurance-item report file and an insurance-record
				// title.
				string currentDic=Directory.GetCurrentDirectory();
				try
				{
					string reportFile="";
					//文件格式：文件名+文件类型,e.g. newTruck.rpt
					if(File.Exists(@"CrystalReport\crtTruckInputInsuranceItemQuery.rpt"))
						reportFile=@"CrystalReport\crtTruckInputInsuranceItemQuery.rpt";
					else if(File.Exists(@"..\..\CrystalReport\crtTruckInputInsuranceItemQuery.rpt"))
						reportFile=@"..\..\CrystalReport\crtTruckInputInsuranceItemQuery.rpt";
					else
					{
						reportFile="";
						MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return;
					}
					if(trucks==null)
					{
						MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return ;
					}
					frmCrystalReport rptView=new frmCrystalReport(trucks,reportFile,assist.CompanyReportHeader+"车辆保险记录",txtTruckId.Text);
					rptView.ShowDialog();
				}
				catch( System.Exception Err )
				{
					MessageBox.Show(Err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				finally
				{
					//记得把目录切换回来，不然pc中不能存储数据
					Directory.SetCurrentDirectory(currentDic);
				}
			}
		}
		//年检情况表格双击事件
		private void dgTruckCheckItem_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// The guard checks the Trucks table, not TruckCheckItems. If that table is absent,
				// the null reference lands in the catch below.
				if(trucks!=null&&trucks.Tables["Trucks"].Rows.Count!=0)
				{
					int j;
					// RowNumber is -1 when the grid has no current row, for example when the
					// filtered view is empty.
					if(dgTruckCheckItem.CurrentCell.RowNumber!=-1)
					{
						// Column 0 holds TruckCheckItemId, given the style order, so the id is
						// matched in the full table. The result is used as a row index there, and
						// -1 means no row was found, in which case no dialog opens.
						j=GetCurrentDataRowNumberExact(trucks,"TruckCheckItems","TruckCheckItemId",dgTruckCheckItem[dgTruckCheckItem.CurrentCell.RowNumber,0].ToString());
                        if(j!=-1)
						{
							// The dialog receives the matched row, the shared DataSet, the plate
							// and Assist, and runs modally.
							frmTruckQueryCheckItemDetail frm=new frmTruckQueryCheckItemDetail(trucks.Tables["TruckCheckItems"].Rows[j],trucks,txtTruckId.Text,assist);
							frm.ShowDialog();
						}
					}
				}
			}
			catch( System.Exception Err )
			{
				MessageBox.Show(Err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		//年检情况表格当前单元格改变事件
		private void dgTruckCheckItem_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The grid row is zero-based, hence the +1. Selecting the third row shows position
				// 3 out of the count returned for this plate in TruckCheckItems.
				if(trucks!=null&&trucks.Tables["Trucks"].Rows.Count!=0&&dgTruckCheckItem.CurrentCell.RowNumber!=-1)
					txtNavigationTruckCheckItem.Text=UpdateNavigator(dgTruckCheckItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(trucks,"TruckCheckItems","TruckId",txtTruckId.Text),"个年检记录");
				else
					txtNavigationTruckCheckItem.Text=UpdateNavigator(0,0,"个年检记录");
			}
			catch( System.Exception Err )
			{
				MessageBox.Show(Err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		//保险记录表格双击事件
		private void dgTruckInsuranceItem_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				// Mirrors the check-item handler: it looks up TruckInsuranceItemId from cell 0 and
				// opens the insurance detail dialog modally when the row is found.
				if(trucks!=null&&trucks.Tables["Trucks"].Rows.Count!=0)
				{
					int j;
					if(dgTruckInsuranceItem.CurrentCell.RowNumber!=-1)
					{
						j=GetCurrentDataRowNumberExact(trucks,"TruckInsuranceItems","TruckInsuranceItemId",dgTruckInsuranceItem[dgTruckInsuranceItem.CurrentCell.RowNumber,0].ToString());
                        if(j!=-1)
						{
							frmTruckQueryInsuranceItemDetail frm=new frmTruckQueryInsuranceItemDetail(trucks.Tables["TruckInsuranceItems"].Rows[j],trucks,txtTruckId.Text,assist);
							frm.ShowDialog();
						}
					}
				}
			}
			catch( System.Exception Err )
			{
				MessageBox.Show(Err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		//保险记录表格当前单元格改变事件
		private void dgTruckInsuranceItem_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Same position logic as the check-item grid: zero-based row plus one, counted
				// against this plate's rows in TruckInsuranceItems.
				if(trucks!=null&&trucks.Tables["Trucks"].Rows.Count!=0&&dgTruckInsuranceItem.CurrentCell.RowNumber!=-1)
					txtNavigationTruckInsuranceItem.Text=UpdateNavigator(dgTruckInsuranceItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(trucks,"TruckInsuranceItems","TruckId",txtTruckId.Text),"个保险记录");
				else
					txtNavigationTruckInsuranceItem.Text=UpdateNavigator(0,0,"个保险记录");
			}
			catch( System.Exception Err )
			{
				MessageBox.Show(Err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		//============================需要修改的快捷按钮================================
		protected override void btnBasic_Click(object sender, System.EventArgs e)
		{
			// The base handler runs first; the lines after it adjust only this form's extra
			// status-bar controls.
			base.btnBasic_Click (sender,e);

			//显示状态设置状态栏各控件属性
			lblNavigation.Visible=false;
			// The basic-info tab hides both record counters and the plate box, since the plate is
			// already shown in gbBasicInfo.
			txtNavigationTruckCheckItem.Visible=false;
			txtNavigationTruckInsuranceItem.Visible=false;

			lblTruckIdShow.Visible=false;
			txtTruckIdShow.Visible=false;
		}
		protected override void btnOther_Click(object sender, System.EventArgs e)
		{
			// The photo tab has no grid, so both counters stay hidden, but the plate box is shown
			// above the photos.
			base.btnOther_Click (sender,e);
			
			//显示状态设置状态栏各控件属性
			lblNavigation.Visible=false;
			txtNavigationTruckCheckItem.Visible=false;
			txtNavigationTruckInsuranceItem.Visible=false;
			
			lblTruckIdShow.Visible=true;
			txtTruckIdShow.Visible=true;

		}
		protected override void btnOther2_Click(object sender, System.EventArgs e)
		{	
			// The base tab switch comes first, then the check-item counter is shown alone and
			// refreshed at once. Without the refresh, the counter would keep old text until the
			// grid's current cell next changed.
			base.btnOther2_Click (sender,e);

			//显示状态设置状态栏各控件属性
			lblNavigation.Visible=false;
			txtNavigationTruckCheckItem.Visible=true;
			txtNavigationTruckInsuranceItem.Visible=false;

			lblTruckIdShow.Visible=true;
			txtTruckIdShow.Visible=true;

			try
			{
				// Same guard and position formula as dgTruckCheckItem_CurrentCellChanged, so
				// switching tabs and moving the cell give the same text.
				if(trucks!=null&&trucks.Tables["Trucks"].Rows.Count!=0&&dgTruckCheckItem.CurrentCell.RowNumber!=-1)
					txtNavigationTruckCheckItem.Text=UpdateNavigator(dgTruckCheckItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(trucks,"TruckCheckItems","TruckId",txtTruckId.Text),"个年检记录");
				else
					txtNavigationTruckCheckItem.Text=UpdateNavigator(0,0,"个年检记录");
			}
			catch( System.Exception Err )
			{
				MessageBox.Show(Err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		protected override void btnOther3_Click(object sender, System.EventArgs e)
		{
			// This mirrors btnOther2_Click for the insurance tab: only the insurance counter is
			// shown, and it is recomputed right away from the grid's current row.
			base.btnOther3_Click (sender,e);
			
			//显示状态设置状态栏各控件属性
			lblNavigation.Visible=false;
			txtNavigationTruckCheckItem.Visible=false;
			txtNavigationTruckInsuranceItem.Visible=true;

			lblTruckIdShow.Visible=true;
			txtTruckIdShow.Visible=true;

			try
			{
				// Same position formula as dgTruckInsuranceItem_CurrentCellChanged; with no
				// current row or no loaded data it falls back to the zero-of-zero text.
				if(trucks!=null&&trucks.Tables["Trucks"].Rows.Count!=0&&dgTruckInsuranceItem.CurrentCell.RowNumber!=-1)
					txtNavigationTruckInsuranceItem.Text=UpdateNavigator(dgTruckInsuranceItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(trucks,"TruckInsuranceItems","TruckId",txtTruckId.Text),"个保险记录");
				else
					txtNavigationTruckInsuranceItem.Text=UpdateNavigator(0,0,"个保险记录");
			}
			catch( System.Exception Err )
			{
				MessageBox.Show(Err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion
	}
}
