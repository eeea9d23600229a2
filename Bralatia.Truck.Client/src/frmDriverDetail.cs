/*
 * Shows one driver's record read-only, with that driver's annual-inspection and accident lists,
 * and prints the report that matches the active tab. The constructor stores a driver row, the
 * shared DataSet and the inherited assist object. On load, BindData copies the row into text
 * boxes, and the two grids are bound to DataViews filtered to this driver's id. Grid double-clicks
 * look up the chosen item row in the DataSet and open a detail dialog for it. The tab-button
 * overrides switch which navigator and driver id/name boxes are visible and refresh the "n of m"
 * position text.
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
	/// 详细资料窗口
	/// </summary>
	public class frmDriverDetail : frmSuperChild0Child1Child0
	{
		#region 窗体的单个控件的声明
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.PictureBox pb1;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.TextBox txtDriverTruckCard;
		private System.Windows.Forms.Label lblDriverTruckCard;
		private System.Windows.Forms.Label lblDriverStartDate;
		private System.Windows.Forms.TextBox txtCityName;
		private System.Windows.Forms.Label lblCityName;
		private System.Windows.Forms.TextBox txtProvinceName;
		private System.Windows.Forms.Label lblProvinceName;
		private System.Windows.Forms.TextBox txtCountryName;
		private System.Windows.Forms.Label lblCountryName;
		private System.Windows.Forms.TextBox txtCostConditionName;
		private System.Windows.Forms.Label lblCostConditionName;
		private System.Windows.Forms.TextBox txtCreditName;
		private System.Windows.Forms.Label lblCreditName;
		private System.Windows.Forms.TextBox txtDriverAddress;
		private System.Windows.Forms.Label lblDriverAddress;
		private System.Windows.Forms.TextBox txtDriverEmail;
		private System.Windows.Forms.Label lblDriverEmail;
		private System.Windows.Forms.TextBox txtBusinessLineName;
		private System.Windows.Forms.Label lblBusinessLineName;
		private System.Windows.Forms.TextBox txtDiplomaName;
		private System.Windows.Forms.Label lblDiplomaName;
		private System.Windows.Forms.TextBox txtDriverZipCode;
		private System.Windows.Forms.Label lblDriverZipCode;
		private System.Windows.Forms.TextBox txtDriverHandset;
		private System.Windows.Forms.Label lblDriverHandset;
		private System.Windows.Forms.TextBox txtDriverPhone;
		private System.Windows.Forms.Label lblDriverPhone;
		private System.Windows.Forms.Label lblDriverBirthday;
		private System.Windows.Forms.TextBox txtDriverIdentity;
		private System.Windows.Forms.Label lblDriverIdentity;
		private System.Windows.Forms.TextBox txtDriverCardTypeName;
		private System.Windows.Forms.Label lblDriverCardTypeName;
		private System.Windows.Forms.TextBox txtDriverSex;
		private System.Windows.Forms.Label lblDriverSex;
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.TextBox txtDriverName;
		private System.Windows.Forms.Label lblDriverName;
		private System.Windows.Forms.TextBox txtDriverId;
		private System.Windows.Forms.Label lblDriverId;
		private System.Windows.Forms.TextBox txtDriverCard;
		private System.Windows.Forms.Label lblDriverCard;
		private System.Windows.Forms.TextBox txtDriverStartDate;
		private System.Windows.Forms.TextBox txtDriverBirthday;
		/// <summary>
		/// Both navigator boxes are placed at the same point as the inherited txtNavigation and
		/// start hidden, so the tab handlers must keep at most one of them visible.
		/// </summary>
		private System.Windows.Forms.TextBox txtNavigationDriverAccidentItem;
		private System.Windows.Forms.TextBox txtNavigationDriverCheckItem;
		/// <summary>
		/// These copies of the driver id and name appear above the record grids on the two item
		/// tabs, because the group boxes in pn1 are not shown there.
		/// </summary>
		private System.Windows.Forms.TextBox txtDriverNameShow;
		private System.Windows.Forms.TextBox txtDriverIdShow;
		private System.Windows.Forms.Label lblDriverIdShow;
		private System.Windows.Forms.Label lblDriverNameShow;
		/// <summary>
		/// Sits in pn2 and shows this driver's annual-inspection rows through dvDriverCheckItems;
		/// pn3 holds the accident grid in the same way.
		/// </summary>
		private System.Windows.Forms.DataGrid dgDriverCheckItem;
		private System.Windows.Forms.DataGrid dgDriverAccidentItem;

		/// <summary>
		/// 必要的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region 窗体的数据处理对象的声明
		/// <summary>
		/// 声明数据结果集
		/// </summary>
		DataSet drivers = null;
		/// <summary>
		/// dvDriverCheckItems:过滤返回的结果集    
		/// </summary>
		DataView dvDriverCheckItems = null;
		/// <summary>
		/// dvDriverAccidentItems:过滤返回的结果集    
		/// </summary>
		DataView dvDriverAccidentItems = null;
		#endregion

		#region 构造函数和析构函数
		/// <summary>
		/// iDr must contain every column that BindData reads, and iDs must hold the Drivers,
		/// DriverCheckItems and DriverAccidentItems tables, because the load, print and grid
		/// handlers index them by name.
		/// </summary>
		public frmDriverDetail(DataRow iDr,DataSet iDs,Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// dr and assist are inherited fields; later handlers read them, so they must be set
			// before the Load event runs.
			dr = iDr;
			drivers = iDs;
			assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when called from Dispose(); the base class then
			// disposes the form's own handle and controls.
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

		#region 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDriverDetail));
			this.gbRemark = new System.Windows.Forms.GroupBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.txtDriverBirthday = new System.Windows.Forms.TextBox();
			this.txtDriverStartDate = new System.Windows.Forms.TextBox();
			this.pb1 = new System.Windows.Forms.PictureBox();
			this.txtDriverTruckCard = new System.Windows.Forms.TextBox();
			this.lblDriverTruckCard = new System.Windows.Forms.Label();
			this.lblDriverStartDate = new System.Windows.Forms.Label();
			this.txtCityName = new System.Windows.Forms.TextBox();
			this.lblCityName = new System.Windows.Forms.Label();
			this.txtProvinceName = new System.Windows.Forms.TextBox();
			this.lblProvinceName = new System.Windows.Forms.Label();
			this.txtCountryName = new System.Windows.Forms.TextBox();
			this.lblCountryName = new System.Windows.Forms.Label();
			this.txtCostConditionName = new System.Windows.Forms.TextBox();
			this.lblCostConditionName = new System.Windows.Forms.Label();
			this.txtCreditName = new System.Windows.Forms.TextBox();
			this.lblCreditName = new System.Windows.Forms.Label();
			this.txtDriverAddress = new System.Windows.Forms.TextBox();
			this.lblDriverAddress = new System.Windows.Forms.Label();
			this.txtDriverEmail = new System.Windows.Forms.TextBox();
			this.lblDriverEmail = new System.Windows.Forms.Label();
			this.txtBusinessLineName = new System.Windows.Forms.TextBox();
			this.lblBusinessLineName = new System.Windows.Forms.Label();
			this.txtDiplomaName = new System.Windows.Forms.TextBox();
			this.lblDiplomaName = new System.Windows.Forms.Label();
			this.txtDriverZipCode = new System.Windows.Forms.TextBox();
			this.lblDriverZipCode = new System.Windows.Forms.Label();
			this.txtDriverHandset = new System.Windows.Forms.TextBox();
			this.lblDriverHandset = new System.Windows.Forms.Label();
			this.txtDriverPhone = new System.Windows.Forms.TextBox();
			this.lblDriverPhone = new System.Windows.Forms.Label();
			this.lblDriverBirthday = new System.Windows.Forms.Label();
			this.txtDriverIdentity = new System.Windows.Forms.TextBox();
			this.lblDriverIdentity = new System.Windows.Forms.Label();
			this.txtDriverCardTypeName = new System.Windows.Forms.TextBox();
			this.lblDriverCardTypeName = new System.Windows.Forms.Label();
			this.txtDriverSex = new System.Windows.Forms.TextBox();
			this.lblDriverSex = new System.Windows.Forms.Label();
			this.btnPrint = new System.Windows.Forms.Button();
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.txtDriverName = new System.Windows.Forms.TextBox();
			this.lblDriverName = new System.Windows.Forms.Label();
			this.txtDriverId = new System.Windows.Forms.TextBox();
			this.lblDriverId = new System.Windows.Forms.Label();
			this.txtDriverCard = new System.Windows.Forms.TextBox();
			this.lblDriverCard = new System.Windows.Forms.Label();
			this.txtNavigationDriverAccidentItem = new System.Windows.Forms.TextBox();
			this.txtNavigationDriverCheckItem = new System.Windows.Forms.TextBox();
			this.txtDriverNameShow = new System.Windows.Forms.TextBox();
			this.txtDriverIdShow = new System.Windows.Forms.TextBox();
			this.lblDriverIdShow = new System.Windows.Forms.Label();
			this.lblDriverNameShow = new System.Windows.Forms.Label();
			this.dgDriverCheckItem = new System.Windows.Forms.DataGrid();
			this.dgDriverAccidentItem = new System.Windows.Forms.DataGrid();
			this.pn3.SuspendLayout();
			this.pn2.SuspendLayout();
			this.pn1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.gbRemark.SuspendLayout();
			this.gbInfo.SuspendLayout();
			this.gbBasicInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgDriverCheckItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgDriverAccidentItem)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOther
			// 
			this.btnOther.Name = "btnOther";
			this.btnOther.Text = "年审记录";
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
			this.btnOther3.Visible = false;
			// 
			// btnOther2
			// 
			this.btnOther2.Name = "btnOther2";
			this.btnOther2.Text = "事故记录";
			this.btnOther2.Click += new System.EventHandler(this.btnOther2_Click);
			// 
			// pn5
			// 
			this.pn5.Location = new System.Drawing.Point(-8, 32);
			this.pn5.Name = "pn5";
			// 
			// pn4
			// 
			this.pn4.Name = "pn4";
			this.pn4.Size = new System.Drawing.Size(760, 400);
			// 
			// pn3
			// 
			this.pn3.Controls.Add(this.dgDriverAccidentItem);
			this.pn3.Name = "pn3";
			this.pn3.Size = new System.Drawing.Size(760, 400);
			// 
			// pn2
			// 
			this.pn2.Controls.Add(this.dgDriverCheckItem);
			this.pn2.Name = "pn2";
			this.pn2.Size = new System.Drawing.Size(760, 400);
			// 
			// pn1
			// 
			this.pn1.Controls.Add(this.gbRemark);
			this.pn1.Controls.Add(this.gbInfo);
			this.pn1.Controls.Add(this.gbBasicInfo);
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
			this.lblNavigation.Visible = true;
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
			this.txtQuery.Location = new System.Drawing.Point(368, 440);
			this.txtQuery.Name = "txtQuery";
			// 
			// lblQuery
			// 
			this.lblQuery.Location = new System.Drawing.Point(312, 443);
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
			// gbRemark
			// 
			this.gbRemark.Controls.Add(this.txtRemark);
			this.gbRemark.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbRemark.Location = new System.Drawing.Point(8, 312);
			this.gbRemark.Name = "gbRemark";
			this.gbRemark.Size = new System.Drawing.Size(744, 80);
			this.gbRemark.TabIndex = 76;
			this.gbRemark.TabStop = false;
			this.gbRemark.Text = "备注信息";
			// 
			// txtRemark
			// 
			this.txtRemark.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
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
			// gbInfo
			// 
			this.gbInfo.Controls.Add(this.txtDriverBirthday);
			this.gbInfo.Controls.Add(this.txtDriverStartDate);
			this.gbInfo.Controls.Add(this.pb1);
			this.gbInfo.Controls.Add(this.txtDriverTruckCard);
			this.gbInfo.Controls.Add(this.lblDriverTruckCard);
			this.gbInfo.Controls.Add(this.lblDriverStartDate);
			this.gbInfo.Controls.Add(this.txtCityName);
			this.gbInfo.Controls.Add(this.lblCityName);
			this.gbInfo.Controls.Add(this.txtProvinceName);
			this.gbInfo.Controls.Add(this.lblProvinceName);
			this.gbInfo.Controls.Add(this.txtCountryName);
			this.gbInfo.Controls.Add(this.lblCountryName);
			this.gbInfo.Controls.Add(this.txtCostConditionName);
			this.gbInfo.Controls.Add(this.lblCostConditionName);
			this.gbInfo.Controls.Add(this.txtCreditName);
			this.gbInfo.Controls.Add(this.lblCreditName);
			this.gbInfo.Controls.Add(this.txtDriverAddress);
			this.gbInfo.Controls.Add(this.lblDriverAddress);
			this.gbInfo.Controls.Add(this.txtDriverEmail);
			this.gbInfo.Controls.Add(this.lblDriverEmail);
			this.gbInfo.Controls.Add(this.txtBusinessLineName);
			this.gbInfo.Controls.Add(this.lblBusinessLineName);
			this.gbInfo.Controls.Add(this.txtDiplomaName);
			this.gbInfo.Controls.Add(this.lblDiplomaName);
			this.gbInfo.Controls.Add(this.txtDriverZipCode);
			this.gbInfo.Controls.Add(this.lblDriverZipCode);
			this.gbInfo.Controls.Add(this.txtDriverHandset);
			this.gbInfo.Controls.Add(this.lblDriverHandset);
			this.gbInfo.Controls.Add(this.txtDriverPhone);
			this.gbInfo.Controls.Add(this.lblDriverPhone);
			this.gbInfo.Controls.Add(this.lblDriverBirthday);
			this.gbInfo.Controls.Add(this.txtDriverIdentity);
			this.gbInfo.Controls.Add(this.lblDriverIdentity);
			this.gbInfo.Controls.Add(this.txtDriverCardTypeName);
			this.gbInfo.Controls.Add(this.lblDriverCardTypeName);
			this.gbInfo.Controls.Add(this.txtDriverSex);
			this.gbInfo.Controls.Add(this.lblDriverSex);
			this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbInfo.Location = new System.Drawing.Point(8, 63);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(744, 240);
			this.gbInfo.TabIndex = 75;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "设置信息";
			// 
			// txtDriverBirthday
			// 
			this.txtDriverBirthday.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverBirthday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverBirthday.Location = new System.Drawing.Point(248, 176);
			this.txtDriverBirthday.MaxLength = 50;
			this.txtDriverBirthday.Name = "txtDriverBirthday";
			this.txtDriverBirthday.ReadOnly = true;
			this.txtDriverBirthday.Size = new System.Drawing.Size(120, 21);
			this.txtDriverBirthday.TabIndex = 99;
			this.txtDriverBirthday.Text = "";
			// 
			// txtDriverStartDate
			// 
			this.txtDriverStartDate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverStartDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverStartDate.Location = new System.Drawing.Point(64, 176);
			this.txtDriverStartDate.MaxLength = 50;
			this.txtDriverStartDate.Name = "txtDriverStartDate";
			this.txtDriverStartDate.ReadOnly = true;
			this.txtDriverStartDate.Size = new System.Drawing.Size(120, 21);
			this.txtDriverStartDate.TabIndex = 98;
			this.txtDriverStartDate.Text = "";
			// 
			// pb1
			// 
			this.pb1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pb1.Location = new System.Drawing.Point(656, 16);
			this.pb1.Name = "pb1";
			this.pb1.Size = new System.Drawing.Size(80, 88);
			this.pb1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pb1.TabIndex = 95;
			this.pb1.TabStop = false;
			// 
			// txtDriverTruckCard
			// 
			this.txtDriverTruckCard.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverTruckCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverTruckCard.Location = new System.Drawing.Point(432, 48);
			this.txtDriverTruckCard.MaxLength = 50;
			this.txtDriverTruckCard.Name = "txtDriverTruckCard";
			this.txtDriverTruckCard.ReadOnly = true;
			this.txtDriverTruckCard.Size = new System.Drawing.Size(120, 21);
			this.txtDriverTruckCard.TabIndex = 94;
			this.txtDriverTruckCard.Text = "";
			// 
			// lblDriverTruckCard
			// 
			this.lblDriverTruckCard.Location = new System.Drawing.Point(376, 51);
			this.lblDriverTruckCard.Name = "lblDriverTruckCard";
			this.lblDriverTruckCard.Size = new System.Drawing.Size(72, 19);
			this.lblDriverTruckCard.TabIndex = 93;
			this.lblDriverTruckCard.Text = "车牌号码";
			// 
			// lblDriverStartDate
			// 
			this.lblDriverStartDate.Location = new System.Drawing.Point(8, 179);
			this.lblDriverStartDate.Name = "lblDriverStartDate";
			this.lblDriverStartDate.Size = new System.Drawing.Size(72, 16);
			this.lblDriverStartDate.TabIndex = 91;
			this.lblDriverStartDate.Text = "合作日期";
			// 
			// txtCityName
			// 
			this.txtCityName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtCityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCityName.Location = new System.Drawing.Point(432, 144);
			this.txtCityName.MaxLength = 50;
			this.txtCityName.Name = "txtCityName";
			this.txtCityName.ReadOnly = true;
			this.txtCityName.Size = new System.Drawing.Size(120, 21);
			this.txtCityName.TabIndex = 79;
			this.txtCityName.Text = "";
			// 
			// lblCityName
			// 
			this.lblCityName.Location = new System.Drawing.Point(376, 147);
			this.lblCityName.Name = "lblCityName";
			this.lblCityName.Size = new System.Drawing.Size(64, 16);
			this.lblCityName.TabIndex = 78;
			this.lblCityName.Text = "所属城市";
			// 
			// txtProvinceName
			// 
			this.txtProvinceName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtProvinceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProvinceName.Location = new System.Drawing.Point(432, 112);
			this.txtProvinceName.MaxLength = 50;
			this.txtProvinceName.Name = "txtProvinceName";
			this.txtProvinceName.ReadOnly = true;
			this.txtProvinceName.Size = new System.Drawing.Size(120, 21);
			this.txtProvinceName.TabIndex = 77;
			this.txtProvinceName.Text = "";
			// 
			// lblProvinceName
			// 
			this.lblProvinceName.Location = new System.Drawing.Point(376, 115);
			this.lblProvinceName.Name = "lblProvinceName";
			this.lblProvinceName.Size = new System.Drawing.Size(64, 16);
			this.lblProvinceName.TabIndex = 76;
			this.lblProvinceName.Text = "所属省份";
			// 
			// txtCountryName
			// 
			this.txtCountryName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtCountryName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCountryName.Location = new System.Drawing.Point(432, 80);
			this.txtCountryName.MaxLength = 50;
			this.txtCountryName.Name = "txtCountryName";
			this.txtCountryName.ReadOnly = true;
			this.txtCountryName.Size = new System.Drawing.Size(120, 21);
			this.txtCountryName.TabIndex = 75;
			this.txtCountryName.Text = "";
			// 
			// lblCountryName
			// 
			this.lblCountryName.Location = new System.Drawing.Point(376, 83);
			this.lblCountryName.Name = "lblCountryName";
			this.lblCountryName.Size = new System.Drawing.Size(64, 16);
			this.lblCountryName.TabIndex = 74;
			this.lblCountryName.Text = "所属国家";
			// 
			// txtCostConditionName
			// 
			this.txtCostConditionName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtCostConditionName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCostConditionName.Location = new System.Drawing.Point(64, 112);
			this.txtCostConditionName.MaxLength = 50;
			this.txtCostConditionName.Name = "txtCostConditionName";
			this.txtCostConditionName.ReadOnly = true;
			this.txtCostConditionName.Size = new System.Drawing.Size(120, 21);
			this.txtCostConditionName.TabIndex = 72;
			this.txtCostConditionName.Text = "";
			// 
			// lblCostConditionName
			// 
			this.lblCostConditionName.Location = new System.Drawing.Point(8, 115);
			this.lblCostConditionName.Name = "lblCostConditionName";
			this.lblCostConditionName.Size = new System.Drawing.Size(72, 16);
			this.lblCostConditionName.TabIndex = 71;
			this.lblCostConditionName.Text = "收费情况";
			// 
			// txtCreditName
			// 
			this.txtCreditName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtCreditName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCreditName.Location = new System.Drawing.Point(64, 144);
			this.txtCreditName.MaxLength = 50;
			this.txtCreditName.Name = "txtCreditName";
			this.txtCreditName.ReadOnly = true;
			this.txtCreditName.Size = new System.Drawing.Size(120, 21);
			this.txtCreditName.TabIndex = 69;
			this.txtCreditName.Text = "";
			// 
			// lblCreditName
			// 
			this.lblCreditName.Location = new System.Drawing.Point(8, 147);
			this.lblCreditName.Name = "lblCreditName";
			this.lblCreditName.Size = new System.Drawing.Size(72, 16);
			this.lblCreditName.TabIndex = 68;
			this.lblCreditName.Text = "信誉情况";
			// 
			// txtDriverAddress
			// 
			this.txtDriverAddress.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverAddress.Location = new System.Drawing.Point(64, 208);
			this.txtDriverAddress.MaxLength = 75;
			this.txtDriverAddress.Name = "txtDriverAddress";
			this.txtDriverAddress.ReadOnly = true;
			this.txtDriverAddress.Size = new System.Drawing.Size(488, 21);
			this.txtDriverAddress.TabIndex = 58;
			this.txtDriverAddress.Text = "";
			// 
			// lblDriverAddress
			// 
			this.lblDriverAddress.Location = new System.Drawing.Point(8, 211);
			this.lblDriverAddress.Name = "lblDriverAddress";
			this.lblDriverAddress.Size = new System.Drawing.Size(72, 16);
			this.lblDriverAddress.TabIndex = 57;
			this.lblDriverAddress.Text = "司机地址";
			// 
			// txtDriverEmail
			// 
			this.txtDriverEmail.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverEmail.Location = new System.Drawing.Point(248, 48);
			this.txtDriverEmail.MaxLength = 50;
			this.txtDriverEmail.Name = "txtDriverEmail";
			this.txtDriverEmail.ReadOnly = true;
			this.txtDriverEmail.Size = new System.Drawing.Size(120, 21);
			this.txtDriverEmail.TabIndex = 54;
			this.txtDriverEmail.Text = "";
			// 
			// lblDriverEmail
			// 
			this.lblDriverEmail.Location = new System.Drawing.Point(192, 51);
			this.lblDriverEmail.Name = "lblDriverEmail";
			this.lblDriverEmail.Size = new System.Drawing.Size(72, 16);
			this.lblDriverEmail.TabIndex = 53;
			this.lblDriverEmail.Text = "电子邮件";
			// 
			// txtBusinessLineName
			// 
			this.txtBusinessLineName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtBusinessLineName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtBusinessLineName.Location = new System.Drawing.Point(64, 80);
			this.txtBusinessLineName.MaxLength = 50;
			this.txtBusinessLineName.Name = "txtBusinessLineName";
			this.txtBusinessLineName.ReadOnly = true;
			this.txtBusinessLineName.Size = new System.Drawing.Size(120, 21);
			this.txtBusinessLineName.TabIndex = 46;
			this.txtBusinessLineName.Text = "";
			// 
			// lblBusinessLineName
			// 
			this.lblBusinessLineName.Location = new System.Drawing.Point(8, 83);
			this.lblBusinessLineName.Name = "lblBusinessLineName";
			this.lblBusinessLineName.Size = new System.Drawing.Size(72, 16);
			this.lblBusinessLineName.TabIndex = 45;
			this.lblBusinessLineName.Text = "经营线路";
			// 
			// txtDiplomaName
			// 
			this.txtDiplomaName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDiplomaName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDiplomaName.Location = new System.Drawing.Point(64, 48);
			this.txtDiplomaName.MaxLength = 50;
			this.txtDiplomaName.Name = "txtDiplomaName";
			this.txtDiplomaName.ReadOnly = true;
			this.txtDiplomaName.Size = new System.Drawing.Size(120, 21);
			this.txtDiplomaName.TabIndex = 44;
			this.txtDiplomaName.Text = "";
			// 
			// lblDiplomaName
			// 
			this.lblDiplomaName.Location = new System.Drawing.Point(8, 51);
			this.lblDiplomaName.Name = "lblDiplomaName";
			this.lblDiplomaName.Size = new System.Drawing.Size(72, 16);
			this.lblDiplomaName.TabIndex = 43;
			this.lblDiplomaName.Text = "司机学历";
			// 
			// txtDriverZipCode
			// 
			this.txtDriverZipCode.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverZipCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverZipCode.Location = new System.Drawing.Point(432, 16);
			this.txtDriverZipCode.MaxLength = 6;
			this.txtDriverZipCode.Name = "txtDriverZipCode";
			this.txtDriverZipCode.ReadOnly = true;
			this.txtDriverZipCode.Size = new System.Drawing.Size(120, 21);
			this.txtDriverZipCode.TabIndex = 42;
			this.txtDriverZipCode.Text = "";
			// 
			// lblDriverZipCode
			// 
			this.lblDriverZipCode.Location = new System.Drawing.Point(376, 19);
			this.lblDriverZipCode.Name = "lblDriverZipCode";
			this.lblDriverZipCode.Size = new System.Drawing.Size(72, 16);
			this.lblDriverZipCode.TabIndex = 41;
			this.lblDriverZipCode.Text = "邮政编码";
			// 
			// txtDriverHandset
			// 
			this.txtDriverHandset.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverHandset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverHandset.Location = new System.Drawing.Point(248, 112);
			this.txtDriverHandset.MaxLength = 20;
			this.txtDriverHandset.Name = "txtDriverHandset";
			this.txtDriverHandset.ReadOnly = true;
			this.txtDriverHandset.Size = new System.Drawing.Size(120, 21);
			this.txtDriverHandset.TabIndex = 40;
			this.txtDriverHandset.Text = "";
			// 
			// lblDriverHandset
			// 
			this.lblDriverHandset.Location = new System.Drawing.Point(192, 115);
			this.lblDriverHandset.Name = "lblDriverHandset";
			this.lblDriverHandset.Size = new System.Drawing.Size(72, 16);
			this.lblDriverHandset.TabIndex = 39;
			this.lblDriverHandset.Text = "司机手机";
			// 
			// txtDriverPhone
			// 
			this.txtDriverPhone.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverPhone.Location = new System.Drawing.Point(248, 80);
			this.txtDriverPhone.MaxLength = 20;
			this.txtDriverPhone.Name = "txtDriverPhone";
			this.txtDriverPhone.ReadOnly = true;
			this.txtDriverPhone.Size = new System.Drawing.Size(120, 21);
			this.txtDriverPhone.TabIndex = 38;
			this.txtDriverPhone.Text = "";
			// 
			// lblDriverPhone
			// 
			this.lblDriverPhone.Location = new System.Drawing.Point(192, 83);
			this.lblDriverPhone.Name = "lblDriverPhone";
			this.lblDriverPhone.Size = new System.Drawing.Size(72, 16);
			this.lblDriverPhone.TabIndex = 37;
			this.lblDriverPhone.Text = "司机电话";
			// 
			// lblDriverBirthday
			// 
			this.lblDriverBirthday.Location = new System.Drawing.Point(192, 179);
			this.lblDriverBirthday.Name = "lblDriverBirthday";
			this.lblDriverBirthday.Size = new System.Drawing.Size(72, 16);
			this.lblDriverBirthday.TabIndex = 35;
			this.lblDriverBirthday.Text = "出生日期";
			// 
			// txtDriverIdentity
			// 
			this.txtDriverIdentity.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverIdentity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverIdentity.Location = new System.Drawing.Point(248, 144);
			this.txtDriverIdentity.MaxLength = 18;
			this.txtDriverIdentity.Name = "txtDriverIdentity";
			this.txtDriverIdentity.ReadOnly = true;
			this.txtDriverIdentity.Size = new System.Drawing.Size(120, 21);
			this.txtDriverIdentity.TabIndex = 34;
			this.txtDriverIdentity.Text = "";
			// 
			// lblDriverIdentity
			// 
			this.lblDriverIdentity.Location = new System.Drawing.Point(192, 147);
			this.lblDriverIdentity.Name = "lblDriverIdentity";
			this.lblDriverIdentity.Size = new System.Drawing.Size(72, 16);
			this.lblDriverIdentity.TabIndex = 33;
			this.lblDriverIdentity.Text = "身份证号";
			// 
			// txtDriverCardTypeName
			// 
			this.txtDriverCardTypeName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverCardTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverCardTypeName.Location = new System.Drawing.Point(248, 16);
			this.txtDriverCardTypeName.MaxLength = 50;
			this.txtDriverCardTypeName.Name = "txtDriverCardTypeName";
			this.txtDriverCardTypeName.ReadOnly = true;
			this.txtDriverCardTypeName.Size = new System.Drawing.Size(120, 21);
			this.txtDriverCardTypeName.TabIndex = 32;
			this.txtDriverCardTypeName.Text = "";
			// 
			// lblDriverCardTypeName
			// 
			this.lblDriverCardTypeName.Location = new System.Drawing.Point(192, 19);
			this.lblDriverCardTypeName.Name = "lblDriverCardTypeName";
			this.lblDriverCardTypeName.Size = new System.Drawing.Size(72, 16);
			this.lblDriverCardTypeName.TabIndex = 31;
			this.lblDriverCardTypeName.Text = "驾照类型";
			// 
			// txtDriverSex
			// 
			this.txtDriverSex.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverSex.Location = new System.Drawing.Point(64, 16);
			this.txtDriverSex.MaxLength = 2;
			this.txtDriverSex.Name = "txtDriverSex";
			this.txtDriverSex.ReadOnly = true;
			this.txtDriverSex.Size = new System.Drawing.Size(120, 21);
			this.txtDriverSex.TabIndex = 5;
			this.txtDriverSex.Text = "";
			// 
			// lblDriverSex
			// 
			this.lblDriverSex.Location = new System.Drawing.Point(8, 19);
			this.lblDriverSex.Name = "lblDriverSex";
			this.lblDriverSex.Size = new System.Drawing.Size(72, 16);
			this.lblDriverSex.TabIndex = 4;
			this.lblDriverSex.Text = "司机性别";
			// 
			// btnPrint
			// 
			this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPrint.ImageIndex = 8;
			this.btnPrint.Location = new System.Drawing.Point(24, 440);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.TabIndex = 97;
			this.btnPrint.Text = "打印";
			this.tt.SetToolTip(this.btnPrint, "打印");
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.Controls.Add(this.txtDriverName);
			this.gbBasicInfo.Controls.Add(this.lblDriverName);
			this.gbBasicInfo.Controls.Add(this.txtDriverId);
			this.gbBasicInfo.Controls.Add(this.lblDriverId);
			this.gbBasicInfo.Controls.Add(this.txtDriverCard);
			this.gbBasicInfo.Controls.Add(this.lblDriverCard);
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 8);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(744, 48);
			this.gbBasicInfo.TabIndex = 74;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "基本信息";
			// 
			// txtDriverName
			// 
			this.txtDriverName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverName.Location = new System.Drawing.Point(248, 16);
			this.txtDriverName.MaxLength = 8;
			this.txtDriverName.Name = "txtDriverName";
			this.txtDriverName.ReadOnly = true;
			this.txtDriverName.Size = new System.Drawing.Size(120, 21);
			this.txtDriverName.TabIndex = 5;
			this.txtDriverName.Text = "";
			// 
			// lblDriverName
			// 
			this.lblDriverName.Location = new System.Drawing.Point(192, 19);
			this.lblDriverName.Name = "lblDriverName";
			this.lblDriverName.Size = new System.Drawing.Size(72, 16);
			this.lblDriverName.TabIndex = 4;
			this.lblDriverName.Text = "司机姓名";
			// 
			// txtDriverId
			// 
			this.txtDriverId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverId.Location = new System.Drawing.Point(64, 16);
			this.txtDriverId.MaxLength = 16;
			this.txtDriverId.Name = "txtDriverId";
			this.txtDriverId.ReadOnly = true;
			this.txtDriverId.Size = new System.Drawing.Size(120, 21);
			this.txtDriverId.TabIndex = 3;
			this.txtDriverId.Text = "";
			// 
			// lblDriverId
			// 
			this.lblDriverId.Location = new System.Drawing.Point(8, 19);
			this.lblDriverId.Name = "lblDriverId";
			this.lblDriverId.Size = new System.Drawing.Size(72, 16);
			this.lblDriverId.TabIndex = 2;
			this.lblDriverId.Text = "司机编号";
			// 
			// txtDriverCard
			// 
			this.txtDriverCard.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverCard.Location = new System.Drawing.Point(432, 16);
			this.txtDriverCard.MaxLength = 50;
			this.txtDriverCard.Name = "txtDriverCard";
			this.txtDriverCard.ReadOnly = true;
			this.txtDriverCard.Size = new System.Drawing.Size(120, 21);
			this.txtDriverCard.TabIndex = 90;
			this.txtDriverCard.Text = "";
			// 
			// lblDriverCard
			// 
			this.lblDriverCard.Location = new System.Drawing.Point(376, 19);
			this.lblDriverCard.Name = "lblDriverCard";
			this.lblDriverCard.Size = new System.Drawing.Size(72, 16);
			this.lblDriverCard.TabIndex = 89;
			this.lblDriverCard.Text = "驾照号码";
			// 
			// txtNavigationDriverAccidentItem
			// 
			this.txtNavigationDriverAccidentItem.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtNavigationDriverAccidentItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigationDriverAccidentItem.Location = new System.Drawing.Point(640, 440);
			this.txtNavigationDriverAccidentItem.Name = "txtNavigationDriverAccidentItem";
			this.txtNavigationDriverAccidentItem.ReadOnly = true;
			this.txtNavigationDriverAccidentItem.Size = new System.Drawing.Size(120, 21);
			this.txtNavigationDriverAccidentItem.TabIndex = 122;
			this.txtNavigationDriverAccidentItem.Text = "";
			this.txtNavigationDriverAccidentItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtNavigationDriverAccidentItem.Visible = false;
			// 
			// txtNavigationDriverCheckItem
			// 
			this.txtNavigationDriverCheckItem.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtNavigationDriverCheckItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigationDriverCheckItem.Location = new System.Drawing.Point(640, 440);
			this.txtNavigationDriverCheckItem.Name = "txtNavigationDriverCheckItem";
			this.txtNavigationDriverCheckItem.ReadOnly = true;
			this.txtNavigationDriverCheckItem.Size = new System.Drawing.Size(120, 21);
			this.txtNavigationDriverCheckItem.TabIndex = 123;
			this.txtNavigationDriverCheckItem.Text = "";
			this.txtNavigationDriverCheckItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtNavigationDriverCheckItem.Visible = false;
			// 
			// txtDriverNameShow
			// 
			this.txtDriverNameShow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverNameShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverNameShow.Location = new System.Drawing.Point(632, 8);
			this.txtDriverNameShow.MaxLength = 8;
			this.txtDriverNameShow.Name = "txtDriverNameShow";
			this.txtDriverNameShow.ReadOnly = true;
			this.txtDriverNameShow.Size = new System.Drawing.Size(120, 21);
			this.txtDriverNameShow.TabIndex = 128;
			this.txtDriverNameShow.Text = "";
			this.txtDriverNameShow.Visible = false;
			// 
			// txtDriverIdShow
			// 
			this.txtDriverIdShow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDriverIdShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDriverIdShow.Location = new System.Drawing.Point(448, 8);
			this.txtDriverIdShow.MaxLength = 16;
			this.txtDriverIdShow.Name = "txtDriverIdShow";
			this.txtDriverIdShow.ReadOnly = true;
			this.txtDriverIdShow.Size = new System.Drawing.Size(120, 21);
			this.txtDriverIdShow.TabIndex = 126;
			this.txtDriverIdShow.Text = "";
			this.txtDriverIdShow.Visible = false;
			// 
			// lblDriverIdShow
			// 
			this.lblDriverIdShow.Location = new System.Drawing.Point(392, 11);
			this.lblDriverIdShow.Name = "lblDriverIdShow";
			this.lblDriverIdShow.Size = new System.Drawing.Size(72, 16);
			this.lblDriverIdShow.TabIndex = 125;
			this.lblDriverIdShow.Text = "司机编号";
			this.lblDriverIdShow.Visible = false;
			// 
			// lblDriverNameShow
			// 
			this.lblDriverNameShow.Location = new System.Drawing.Point(576, 11);
			this.lblDriverNameShow.Name = "lblDriverNameShow";
			this.lblDriverNameShow.Size = new System.Drawing.Size(72, 16);
			this.lblDriverNameShow.TabIndex = 127;
			this.lblDriverNameShow.Text = "司机姓名";
			this.lblDriverNameShow.Visible = false;
			// 
			// dgDriverCheckItem
			// 
			this.dgDriverCheckItem.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.dgDriverCheckItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgDriverCheckItem.CaptionBackColor = System.Drawing.Color.Gainsboro;
			this.dgDriverCheckItem.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgDriverCheckItem.CaptionForeColor = System.Drawing.Color.Black;
			this.dgDriverCheckItem.CaptionText = "                                                       年审记录列表";
			this.dgDriverCheckItem.DataMember = "";
			this.dgDriverCheckItem.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgDriverCheckItem.Location = new System.Drawing.Point(7, 7);
			this.dgDriverCheckItem.Name = "dgDriverCheckItem";
			this.dgDriverCheckItem.Size = new System.Drawing.Size(744, 384);
			this.dgDriverCheckItem.TabIndex = 60;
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
			this.dgDriverAccidentItem.CaptionText = "                                                       事故记录列表";
			this.dgDriverAccidentItem.DataMember = "";
			this.dgDriverAccidentItem.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgDriverAccidentItem.Location = new System.Drawing.Point(7, 7);
			this.dgDriverAccidentItem.Name = "dgDriverAccidentItem";
			this.dgDriverAccidentItem.Size = new System.Drawing.Size(744, 384);
			this.dgDriverAccidentItem.TabIndex = 114;
			this.tt.SetToolTip(this.dgDriverAccidentItem, "双击修改司机事故记录");
			this.dgDriverAccidentItem.DoubleClick += new System.EventHandler(this.dgDriverAccidentItem_DoubleClick);
			this.dgDriverAccidentItem.CurrentCellChanged += new System.EventHandler(this.dgDriverAccidentItem_CurrentCellChanged);
			// 
			// frmDriverDetail
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(778, 471);
			this.Controls.Add(this.txtDriverNameShow);
			this.Controls.Add(this.txtDriverIdShow);
			this.Controls.Add(this.txtNavigationDriverCheckItem);
			this.Controls.Add(this.txtNavigationDriverAccidentItem);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.lblDriverIdShow);
			this.Controls.Add(this.lblDriverNameShow);
			this.Name = "frmDriverDetail";
			this.Text = "司机详细资料";
			this.Load += new System.EventHandler(this.frmDriverDetail_Load);
			this.Controls.SetChildIndex(this.lblDriverNameShow, 0);
			this.Controls.SetChildIndex(this.lblDriverIdShow, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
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
			this.Controls.SetChildIndex(this.txtNavigationDriverAccidentItem, 0);
			this.Controls.SetChildIndex(this.txtNavigationDriverCheckItem, 0);
			this.Controls.SetChildIndex(this.txtDriverIdShow, 0);
			this.Controls.SetChildIndex(this.txtDriverNameShow, 0);
			this.pn3.ResumeLayout(false);
			this.pn2.ResumeLayout(false);
			this.pn1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.gbRemark.ResumeLayout(false);
			this.gbInfo.ResumeLayout(false);
			this.gbBasicInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgDriverCheckItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgDriverAccidentItem)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region 窗体的加载事件
		/// <summary>
		/// Runs once when the form is first shown, after the constructor has supplied dr and
		/// drivers.
		/// </summary>
		private void frmDriverDetail_Load(object sender, System.EventArgs e)
		{
			// BindData must run first: both row filters and the copied id/name boxes read
			// txtDriverId, which is empty until the row is bound.
			BindData();
			txtDriverIdShow.Text = txtDriverId.Text;
			txtDriverNameShow.Text = txtDriverName.Text;

			// The style is added before binding, and its MappingName matches the DataView's table
			// name, so the grid uses these columns rather than showing every column in the table.
			CreateStylesByDriverCheckItem(dgDriverCheckItem);
			dvDriverCheckItems = new DataView(drivers.Tables["DriverCheckItems"]);
			// Doubling single quotes keeps the id a valid string literal in the filter, e.g. an id
			// of AB'1 becomes DriverId = 'AB''1'.
			dvDriverCheckItems.RowFilter = "DriverId = '"+txtDriverId.Text.Replace("'","''")+"'";
			dgDriverCheckItem.DataSource = dvDriverCheckItems;
			// The grid is read-only, so changes to item rows happen only through the detail
			// dialogs opened by double-click.
			dgDriverCheckItem.ReadOnly = true;
			CreateStylesByDriverAccidentItem(dgDriverAccidentItem);
			dvDriverAccidentItems = new DataView(drivers.Tables["DriverAccidentItems"]);
			dvDriverAccidentItems.RowFilter = "DriverId = '"+txtDriverId.Text.Replace("'","''")+"'";
			dgDriverAccidentItem.DataSource = dvDriverAccidentItems;
			dgDriverAccidentItem.ReadOnly = true;
		}
		#endregion
		
		#region 绑定数据
		/// <summary>
		/// 绑定数据
		/// </summary>
		private void BindData()
		{
			// Any exception here stops the copy partway: the fields already assigned keep their
			// text and the rest stay empty, and the error message is shown.
			try
			{   
				txtDriverId.Text = dr["DriverId"].ToString();
				txtDriverCardTypeName.Text = dr["DriverCardTypeName"].ToString();
				txtDiplomaName.Text = dr["DiplomaName"].ToString();
				txtBusinessLineName.Text = dr["BusinessLineName"].ToString();
				txtCostConditionName.Text = dr["CostConditionName"].ToString();
				txtCreditName.Text = dr["CreditName"].ToString();
				txtCountryName.Text = dr["CountryName"].ToString();
				txtProvinceName.Text = dr["ProvinceName"].ToString();
				txtCityName.Text = dr["CityName"].ToString();
				txtDriverName.Text = dr["DriverName"].ToString();
				txtDriverSex.Text = dr["DriverSex"].ToString();
				txtDriverCard.Text = dr["DriverCard"].ToString();
				txtDriverIdentity.Text = dr["DriverIdentity"].ToString();
				txtDriverZipCode.Text = dr["DriverZipCode"].ToString();
				txtDriverPhone.Text = dr["DriverPhone"].ToString();
				txtDriverHandset.Text = dr["DriverHandset"].ToString();
				txtDriverEmail.Text = dr["DriverEmail"].ToString();
				// Convert.ToDateTime throws on a DBNull birthday, which would leave address, start
				// date, truck plate, remark and photo unset.
				txtDriverBirthday.Text = Convert.ToDateTime(dr["DriverBirthday"]).ToLongDateString();
				txtDriverAddress.Text = dr["DriverAddress"].ToString();
				txtDriverStartDate.Text = Convert.ToDateTime(dr["DriverStartDate"]).ToLongDateString();
				txtDriverTruckCard.Text = dr["DriverTruckCard"].ToString();
				txtRemark.Text = dr["Remark"].ToString();
				// A one-byte image array is treated as "no photo", so the picture box stays empty;
				// a DBNull value makes the cast throw and is reported by the catch.
				if (((byte[])dr["DriverImage"]).Length != 1)
					pb1.Image = Image.FromStream(new MemoryStream((byte[])dr["DriverImage"]));
			}
			catch(Exception ex)
			{
				// Load goes on after this message, so the grids are still filtered by whatever id
				// text was bound.
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}   
		}
		#endregion

		#region 表格显示风格
		/// <summary>
		/// 查询出来的年审记录表格显示风格
		/// </summary>
		/// <param name="dg">查询出来的年审记录表格</param>
		private void CreateStylesByDriverCheckItem(DataGrid dg) 
		{
			// The table style must name the DataTable "DriverCheckItems" exactly; DataGrid picks a
			// style by the bound list's table name, so a mismatch silently falls back to default
			// columns.
			DataGridTableStyle ts1 = new DataGridTableStyle();
			ts1.MappingName = "DriverCheckItems";
			ts1.HeaderBackColor = Color.FromArgb(225,243,255);
			
			// The id column must stay first: the double-click handler reads column 0 of the
			// current row to find the item's id.
			DataGridTextBoxColumn id = new DataGridTextBoxColumn();
			id.HeaderText = "年审记录编号";
			id.MappingName = "DriverCheckItemId";
			id.Width = 130;
			id.NullText = "";
			id.Alignment = HorizontalAlignment.Left;
			id.ReadOnly = true;

			DataGridTextBoxColumn date = new DataGridTextBoxColumn();
			date.HeaderText = "年审日期";
			date.MappingName = "DriverCheckItemDate";
			date.Width = 80;
			date.NullText = "";
			date.Alignment = HorizontalAlignment.Center;
			// The date column is formatted as year-month-day, e.g. 2008-03-05, and NullText shows
			// a blank for DBNull instead of "(null)".
			date.Format = "yyyy-MM-dd"; 
			date.ReadOnly = true;

			DataGridTextBoxColumn name = new DataGridTextBoxColumn();
			name.HeaderText = "年审情况";
			name.MappingName = "DriverCheckItemCase";
			name.Width = 350;
			name.NullText = "";
			name.Alignment = HorizontalAlignment.Left;
			name.ReadOnly = true;

			DataGridTextBoxColumn remark = new DataGridTextBoxColumn();
			remark.HeaderText = "备注信息";
			remark.MappingName = "Remark";
			remark.Width = 120;
			remark.NullText = "";
			remark.Alignment = HorizontalAlignment.Left;
			remark.ReadOnly = true;

			ts1.GridColumnStyles.AddRange(
				new DataGridColumnStyle[]  
				{ 
					id,
					date,
					name,
					remark
				}
				);
			// Each call adds another style, so this must run once per grid; a second style with
			// the same MappingName would make the add fail.
			dg.TableStyles.Add(ts1);

		}
		#endregion	
	
		#region 表格显示风格
		/// <summary>
		/// 查询出来的事故记录表格显示风格
		/// </summary>
		/// <param name="dg">查询出来的事故记录表格</param>
		private void CreateStylesByDriverAccidentItem(DataGrid dg) 
		{
			DataGridTableStyle ts1 = new DataGridTableStyle();
			// Matches the DataTable behind dvDriverAccidentItems; like the inspection style, id is
			// placed first so the double-click lookup reads the accident id from column 0.
			ts1.MappingName = "DriverAccidentItems";
			ts1.HeaderBackColor = Color.FromArgb(225,243,255);
			
			DataGridTextBoxColumn id = new DataGridTextBoxColumn();
			id.HeaderText = "事故记录编号";
			id.MappingName = "DriverAccidentItemId";
			id.Width = 130;
			id.NullText = "";
			id.Alignment = HorizontalAlignment.Left;
			id.ReadOnly = true;

			DataGridTextBoxColumn date = new DataGridTextBoxColumn();
			date.HeaderText = "事故日期";
			date.MappingName = "DriverAccidentItemDate";
			date.Width = 80;
			date.NullText = "";
			date.Alignment = HorizontalAlignment.Center;
			date.Format = "yyyy-MM-dd"; 
			date.ReadOnly = true;

			DataGridTextBoxColumn name = new DataGridTextBoxColumn();
			name.HeaderText = "事故名称";
			name.MappingName = "DriverAccidentName";
			name.Width = 100;
			name.NullText = "";
			name.Alignment = HorizontalAlignment.Left;
			name.ReadOnly = true;
			
			DataGridTextBoxColumn duty = new DataGridTextBoxColumn();
			duty.HeaderText = "事故主要责任";
			duty.MappingName = "DriverAccidentDutyName";
			duty.Width = 80;
			duty.NullText = "";
			duty.Alignment = HorizontalAlignment.Left;
			duty.ReadOnly = true;
			
			DataGridTextBoxColumn item = new DataGridTextBoxColumn();
			item.HeaderText = "事故情况";
			item.MappingName = "DriverAccidentItemCase";
			item.Width = 200;
			item.NullText = "";
			item.Alignment = HorizontalAlignment.Left;
			item.ReadOnly = true;

			DataGridTextBoxColumn remark = new DataGridTextBoxColumn();
			remark.HeaderText = "备注信息";
			remark.MappingName = "Remark";
			remark.Width = 90;
			remark.NullText = "";
			remark.Alignment = HorizontalAlignment.Left;
			remark.ReadOnly = true;

			ts1.GridColumnStyles.AddRange(
				new DataGridColumnStyle[]  
				{ 
					id,
					date,
					name,
					duty,
					item,
					remark
				}
				);
			// Six columns total 580 pixels, so they fit inside the 744-pixel grid without a
			// horizontal scroll bar.
			dg.TableStyles.Add(ts1);

		}
		#endregion	
	
		#region 打印
		/// <summary>
		/// The report is chosen by which tab button has a blue ForeColor: btnBasic gives the driver
		/// detail report, btnOther the inspection list, and otherwise the accident list.
		/// </summary>
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			if(btnBasic.ForeColor == Color.Blue)
			{
				// Saved here and restored in finally, because the report paths below are relative
				// to the current directory and must still resolve on later prints.
				string appPath = Directory.GetCurrentDirectory();
				
				try
				{
					// The report file is looked up first under the current directory, then two
					// levels up; if neither exists, the user is warned and nothing is printed.
					string fileName = "";
					//如果是从Client启动
					if(File.Exists(@"CrystalReport\crtDriverDetail.rpt"))
						fileName = @"CrystalReport\crtDriverDetail.rpt";
						//如果是从Blh启动
					else if(File.Exists(@"..\..\CrystalReport\crtDriverDetail.rpt"))
						fileName = @"..\..\CrystalReport\crtDriverDetail.rpt";
					else
					{
						fileName="";
						MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return;
					}
				
					// The missing-file check runs before this one, so with both problems only the
					// file warning appears.
					if(drivers == null)
					{
						MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return;
					}
					// The detail report gets only the driver id as its last argument, while the
					// two list reports also get the driver name.
					frmCrystalReport form = new frmCrystalReport(drivers, fileName,
						assist.CompanyReportHeader+"司机详细资料",
						txtDriverId.Text);
					form.ShowDialog();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				finally
				{
					// Runs on every exit from the try, including the early returns above.
					Directory.SetCurrentDirectory (appPath);
				}
				return;
				
			}

			// Reached only when btnBasic is not blue; the detail branch above always returns.
			if(btnOther.ForeColor == Color.Blue)
			{
				string appPath = Directory.GetCurrentDirectory();
				
				try
				{
					string fileName = "";
					//如果是从Client启动
					if(File.Exists(@"CrystalReport\crtDriverInputCheckItemQuery.rpt"))
						fileName = @"CrystalReport\crtDriverInputCheckItemQuery.rpt";
						//如果是从Blh启动
					else if(File.Exists(@"..\..\CrystalReport\crtDriverInputCheckItemQuery.rpt"))
						fileName = @"..\..\CrystalReport\crtDriverInputCheckItemQuery.rpt";
					else
					{
						fileName="";
						MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return;
					}
				
					if(drivers == null)
					{
						MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return;
					}
					frmCrystalReport form = new frmCrystalReport(drivers, fileName,
						assist.CompanyReportHeader+"司机年审记录",
						txtDriverId.Text,txtDriverName.Text);
					form.ShowDialog();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				finally
				{
					Directory.SetCurrentDirectory (appPath);
				}
				return;
			}

			{
				// Fallback block with no condition: any state other than the two tabs above prints
				// the accident report.
				string appPath = Directory.GetCurrentDirectory();
				
				try
				{
					string fileName = "";
					//如果是从Client启动
					if(File.Exists(@"CrystalReport\crtDriverInputAccidentItemQuery.rpt"))
						fileName = @"CrystalReport\crtDriverInputAccidentItemQuery.rpt";
						//如果是从Blh启动
					else if(File.Exists(@"..\..\CrystalReport\crtDriverInputAccidentItemQuery.rpt"))
						fileName = @"..\..\CrystalReport\crtDriverInputAccidentItemQuery.rpt";
					else
					{
						fileName="";
						MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return;
					}
				
					if(drivers == null)
					{
						MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						return;
					}
					frmCrystalReport form = new frmCrystalReport(drivers, fileName,
						assist.CompanyReportHeader+"司机事故记录",
						txtDriverId.Text,txtDriverName.Text);
					form.ShowDialog();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				finally
				{
					Directory.SetCurrentDirectory (appPath);
				}
			}
		
		}
		#endregion
	
		#region "事故项目详细资料"双击事件
		/// <summary>
		/// "事故项目详细资料"双击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dgDriverAccidentItem_DoubleClick(object sender, System.EventArgs e)
		{
			// Errors from lookup or the dialog are reported in a message box, so a failed
			// double-click never closes this form.
			try
			{
				if(drivers != null)
				{
					// The guard checks the Drivers table rather than DriverAccidentItems; an empty
					// item grid is caught by the row number check or by the lookup returning -1.
					if(drivers.Tables["Drivers"].Rows.Count != 0)
					{
						if(dgDriverAccidentItem.CurrentCell.RowNumber != -1)
						{
							// The grid position cannot index the table directly, because the view
							// is filtered; the id text from column 0 is searched in the full
							// DriverAccidentItems table instead.
							int i = this.GetCurrentDataRowNumberExact(drivers,"DriverAccidentItems","DriverAccidentItemId",dgDriverAccidentItem[dgDriverAccidentItem.CurrentCell.RowNumber,0].ToString());
							if (i != -1)
							{
								// The dialog gets the table row itself along with the shared
								// DataSet, so edits made there act on the same data this grid
								// shows through its view.
								frmDriverQueryAccidentItemDetail fpc = new frmDriverQueryAccidentItemDetail(drivers.Tables["DriverAccidentItems"].Rows[i],drivers,txtDriverId.Text,txtDriverName.Text,assist);
								fpc.ShowDialog(); 
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}   
		}
		#endregion

		#region 事故项目浏览
		private void dgDriverAccidentItem_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Position is 1-based: the grid's row 0 shows as record 1 of the count for this
				// driver's id; with no data the text is built from 0 and 0.
				if(drivers != null && drivers.Tables["Drivers"].Rows.Count != 0 && dgDriverAccidentItem.CurrentCell.RowNumber != -1)
					txtNavigationDriverAccidentItem.Text = UpdateNavigator(dgDriverAccidentItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(drivers,"DriverAccidentItems","DriverId",txtDriverId.Text),"个事故记录");
				else
					txtNavigationDriverAccidentItem.Text = UpdateNavigator(0,0,"个事故记录");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region "年审项目详细资料"双击事件
		/// <summary>
		/// "年审项目详细资料"双击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dgDriverCheckItem_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if(drivers != null)
				{
					if(drivers.Tables["Drivers"].Rows.Count != 0)
					{
						if(dgDriverCheckItem.CurrentCell.RowNumber != -1)
						{
							// As in the accident handler, the first displayed column holds
							// DriverCheckItemId, and a -1 result means no matching row, so no
							// dialog opens.
							int i = this.GetCurrentDataRowNumberExact(drivers,"DriverCheckItems","DriverCheckItemId",dgDriverCheckItem[dgDriverCheckItem.CurrentCell.RowNumber,0].ToString());
							if (i != -1)
							{
								frmDriverQueryCheckItemDetail fpc = new frmDriverQueryCheckItemDetail(drivers.Tables["DriverCheckItems"].Rows[i],drivers,txtDriverId.Text,txtDriverName.Text,assist);
								fpc.ShowDialog(); 
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}   
		}
		#endregion

		#region 年审项目浏览
		private void dgDriverCheckItem_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Keeps the inspection navigator in step with the selected row; the text is
				// refreshed again when the tab is opened, because this event does not fire on tab
				// switches.
				if(drivers != null && drivers.Tables["Drivers"].Rows.Count != 0 && dgDriverCheckItem.CurrentCell.RowNumber != -1)
					txtNavigationDriverCheckItem.Text = UpdateNavigator(dgDriverCheckItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(drivers,"DriverCheckItems","DriverId",txtDriverId.Text),"个年审记录");
				else
					txtNavigationDriverCheckItem.Text = UpdateNavigator(0,0,"个年审记录");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region "基本信息"按钮的单击
		/// <summary>
		/// The base handler runs first, then the driver id/name copies and both item navigators are
		/// hidden, since the basic tab already shows those fields in its group box.
		/// </summary>
		protected override void btnBasic_Click(object sender, System.EventArgs e)
		{
			base.btnBasic_Click (sender, e);
			lblNavigation.Visible = false;
			txtNavigationDriverCheckItem.Visible = false;
			txtNavigationDriverAccidentItem.Visible = false;
			lblDriverIdShow.Visible = false;
			txtDriverIdShow.Visible = false;
			lblDriverNameShow.Visible = false;
			txtDriverNameShow.Visible = false;
		}
		#endregion

		#region "年审记录"按钮的单击
		/// <summary>
		/// Opens the annual-inspection tab; only that tab's navigator is shown, and the shared
		/// lblNavigation is hidden because the navigator boxes carry their own text.
		/// </summary>
		protected override void btnOther_Click(object sender, System.EventArgs e)
		{
			base.btnOther_Click (sender, e);
			lblNavigation.Visible = false;
			txtNavigationDriverCheckItem.Visible = true;
			txtNavigationDriverAccidentItem.Visible = false;
			lblDriverIdShow.Visible = true;
			txtDriverIdShow.Visible = true;
			lblDriverNameShow.Visible = true;
			txtDriverNameShow.Visible = true;
			try
			{
				// Recomputed here because a row may have been selected while this tab was hidden;
				// the same 1-based position rule as the CurrentCellChanged handler applies.
				if(drivers != null && drivers.Tables["Drivers"].Rows.Count != 0 && dgDriverCheckItem.CurrentCell.RowNumber != -1)
					txtNavigationDriverCheckItem.Text = UpdateNavigator(dgDriverCheckItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(drivers,"DriverCheckItems","DriverId",txtDriverId.Text),"个年审记录");
				else
					txtNavigationDriverCheckItem.Text = UpdateNavigator(0,0,"个年审记录");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region "事故记录"按钮的单击
		/// <summary>
		/// Mirror of the inspection tab handler for accidents: the accident navigator is shown, the
		/// inspection one hidden, and the position text rebuilt from the accident grid.
		/// </summary>
		protected override void btnOther2_Click(object sender, System.EventArgs e)
		{
			base.btnOther2_Click (sender, e);
			lblNavigation.Visible = false;
			txtNavigationDriverCheckItem.Visible = false;
			txtNavigationDriverAccidentItem.Visible = true;
			lblDriverIdShow.Visible = true;
			txtDriverIdShow.Visible = true;
			lblDriverNameShow.Visible = true;
			txtDriverNameShow.Visible = true;
			try
			{
				if(drivers != null && drivers.Tables["Drivers"].Rows.Count != 0 && dgDriverAccidentItem.CurrentCell.RowNumber != -1)
					txtNavigationDriverAccidentItem.Text = UpdateNavigator(dgDriverAccidentItem.CurrentCell.RowNumber+1,CountUnDeletedRecord(drivers,"DriverAccidentItems","DriverId",txtDriverId.Text),"个事故记录");
				else
					txtNavigationDriverAccidentItem.Text = UpdateNavigator(0,0,"个事故记录");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion
	}
}
