using System;
using System.Drawing;
using System.Windows.Forms;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 车辆资料录入
	/// </summary>
	public partial class frmTruckInput:frmSuperChild5Child1
	{
		/// <summary>
		/// Designer layout; pn1–pn5 share one slot and SetChildIndex(…, 0) order sets which panel
		/// shows on top.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckInput));
			this.btnTruckStatusSearch = new System.Windows.Forms.Button();
			this.txtTruckStatusName = new System.Windows.Forms.TextBox();
			this.lblTruckStatusName = new System.Windows.Forms.Label();
			this.btnTruckMarkSearch = new System.Windows.Forms.Button();
			this.txtTruckMarkName = new System.Windows.Forms.TextBox();
			this.lblTruckMarkName = new System.Windows.Forms.Label();
			this.txtTruckTypeName = new System.Windows.Forms.TextBox();
			this.btnTruckTypeSearch = new System.Windows.Forms.Button();
			this.lblTruckTypeName = new System.Windows.Forms.Label();
			this.btnTruckTeamSearch = new System.Windows.Forms.Button();
			this.txtTruckTeamName = new System.Windows.Forms.TextBox();
			this.lblTruckTeamName = new System.Windows.Forms.Label();
			this.btnTruckSearch = new System.Windows.Forms.Button();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.txtTruckMasterName = new System.Windows.Forms.TextBox();
			this.lblTruckMasterName = new System.Windows.Forms.Label();
			this.txtTruckId = new System.Windows.Forms.TextBox();
			this.lblTruckId = new System.Windows.Forms.Label();
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.btnTruckTeamSearch1 = new System.Windows.Forms.Button();
			this.txtTruckTeamName1 = new System.Windows.Forms.TextBox();
			this.lblTruckTeamName1 = new System.Windows.Forms.Label();
			this.txtTruckId1 = new System.Windows.Forms.TextBox();
			this.lblTruckId1 = new System.Windows.Forms.Label();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.btnColorSearch = new System.Windows.Forms.Button();
			this.txtTruckGas = new System.Windows.Forms.TextBox();
			this.lblTruckGas = new System.Windows.Forms.Label();
			this.txtTruckSeatNumber = new System.Windows.Forms.TextBox();
			this.lblTruckSeatNumber = new System.Windows.Forms.Label();
			this.txtTruckInitialNumber = new System.Windows.Forms.TextBox();
			this.txtTruckTypeName1 = new System.Windows.Forms.TextBox();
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
			this.btnTruckStatusSearch1 = new System.Windows.Forms.Button();
			this.btnTruckMarkSearch1 = new System.Windows.Forms.Button();
			this.lblTruckInitialNumber = new System.Windows.Forms.Label();
			this.btnTruckTypeSearch1 = new System.Windows.Forms.Button();
			this.txtTruckMasterAddress = new System.Windows.Forms.TextBox();
			this.lblTruckMasterAddress = new System.Windows.Forms.Label();
			this.txtColorName = new System.Windows.Forms.TextBox();
			this.lblColorName = new System.Windows.Forms.Label();
			this.txtTruckBuyPrice = new System.Windows.Forms.TextBox();
			this.lblTruckBuyPrice = new System.Windows.Forms.Label();
			this.txtTruckStatusName1 = new System.Windows.Forms.TextBox();
			this.lblTruckStatusName1 = new System.Windows.Forms.Label();
			this.txtTruckMarkName1 = new System.Windows.Forms.TextBox();
			this.lblTruckMarkName1 = new System.Windows.Forms.Label();
			this.dtpTruckBuyDate = new System.Windows.Forms.DateTimePicker();
			this.lblTruckBuyDate = new System.Windows.Forms.Label();
			this.txtTruckWeight = new System.Windows.Forms.TextBox();
			this.lblTruckWeight = new System.Windows.Forms.Label();
			this.lblTruckTypeName1 = new System.Windows.Forms.Label();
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
			this.gbTruckMaster = new System.Windows.Forms.GroupBox();
			this.txtTruckMasterZipCode = new System.Windows.Forms.TextBox();
			this.lblTruckMasterZipCode = new System.Windows.Forms.Label();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.lblRemark = new System.Windows.Forms.Label();
			this.txtTruckMasterEmail = new System.Windows.Forms.TextBox();
			this.lblTruckMasterEmail = new System.Windows.Forms.Label();
			this.txtTruckMasterIdentity = new System.Windows.Forms.TextBox();
			this.lblTruckMasterIdentity = new System.Windows.Forms.Label();
			this.dtpTruckMasterBirthday = new System.Windows.Forms.DateTimePicker();
			this.lblTruckMasterBirthday = new System.Windows.Forms.Label();
			this.txtTruckMasterHandset = new System.Windows.Forms.TextBox();
			this.lblTruckMasterHandset = new System.Windows.Forms.Label();
			this.txtTruckMasterName1 = new System.Windows.Forms.TextBox();
			this.lblTruckMasterName1 = new System.Windows.Forms.Label();
			this.txtTruckMasterPhone = new System.Windows.Forms.TextBox();
			this.lblTruckMasterPhone = new System.Windows.Forms.Label();
			this.txtTruckIdShow = new System.Windows.Forms.TextBox();
			this.lblTruckIdShow = new System.Windows.Forms.Label();
			this.txtNavigationTruckCheckItem = new System.Windows.Forms.TextBox();
			this.txtNavigationTruckInsuranceItem = new System.Windows.Forms.TextBox();
			this.dgTruckCheckItem = new System.Windows.Forms.DataGrid();
			this.dgTruckInsuranceItem = new System.Windows.Forms.DataGrid();
			this.pn3.SuspendLayout();
			this.pn4.SuspendLayout();
			this.gbQuery.SuspendLayout();
			this.pn1.SuspendLayout();
			this.pn2.SuspendLayout();
			this.gbBasicInfo.SuspendLayout();
			this.gbInfo.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.gbTruckMaster.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgTruckCheckItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgTruckInsuranceItem)).BeginInit();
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
			this.btnOther2.Text = "年检信息";
			this.btnOther2.Click += new System.EventHandler(this.btnOther2_Click);
			// 
			// btnOther3
			// 
			this.btnOther3.Location = new System.Drawing.Point(432, 136);
			this.btnOther3.Name = "btnOther3";
			this.btnOther3.Text = "保险信息";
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
			this.pn3.Controls.Add(this.dgTruckCheckItem);
			this.pn3.Location = new System.Drawing.Point(208, 160);
			this.pn3.Name = "pn3";
			this.pn3.Size = new System.Drawing.Size(576, 312);
			// 
			// pn4
			// 
			this.pn4.Controls.Add(this.dgTruckInsuranceItem);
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
			this.gbQuery.Controls.Add(this.btnTruckTypeSearch);
			this.gbQuery.Controls.Add(this.btnTruckTeamSearch);
			this.gbQuery.Controls.Add(this.btnTruckMarkSearch);
			this.gbQuery.Controls.Add(this.btnTruckSearch);
			this.gbQuery.Controls.Add(this.btnTruckStatusSearch);
			this.gbQuery.Controls.Add(this.txtTruckStatusName);
			this.gbQuery.Controls.Add(this.txtTruckMarkName);
			this.gbQuery.Controls.Add(this.txtTruckTypeName);
			this.gbQuery.Controls.Add(this.txtTruckTeamName);
			this.gbQuery.Controls.Add(this.txtTruckMasterName);
			this.gbQuery.Controls.Add(this.txtTruckId);
			this.gbQuery.Controls.Add(this.lblTruckStatusName);
			this.gbQuery.Controls.Add(this.lblTruckMarkName);
			this.gbQuery.Controls.Add(this.lblTruckTypeName);
			this.gbQuery.Controls.Add(this.lblTruckTeamName);
			this.gbQuery.Controls.Add(this.dtpStartDate2);
			this.gbQuery.Controls.Add(this.dtpStartDate1);
			this.gbQuery.Controls.Add(this.lblEndDate);
			this.gbQuery.Controls.Add(this.chkDateIgnore);
			this.gbQuery.Controls.Add(this.lblStartDate);
			this.gbQuery.Controls.Add(this.lblTruckMasterName);
			this.gbQuery.Controls.Add(this.lblTruckId);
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
			this.btnOther.Text = "车辆照片";
			this.btnOther.Click += new System.EventHandler(this.btnOther_Click);
			// 
			// pn2
			// 
			this.pn2.Controls.Add(this.gbTruckMaster);
			this.pn2.Controls.Add(this.groupBox1);
			this.pn2.Location = new System.Drawing.Point(208, 160);
			this.pn2.Name = "pn2";
			this.pn2.Size = new System.Drawing.Size(576, 312);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// btnTruckStatusSearch
			// 
			this.btnTruckStatusSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckStatusSearch.ImageIndex = 12;
			this.btnTruckStatusSearch.ImageList = this.il;
			this.btnTruckStatusSearch.Location = new System.Drawing.Point(344, 48);
			this.btnTruckStatusSearch.Name = "btnTruckStatusSearch";
			this.btnTruckStatusSearch.Size = new System.Drawing.Size(24, 21);
			this.btnTruckStatusSearch.TabIndex = 219;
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
			this.txtTruckStatusName.TabIndex = 218;
			this.txtTruckStatusName.Text = "";
			// 
			// lblTruckStatusName
			// 
			this.lblTruckStatusName.Location = new System.Drawing.Point(192, 51);
			this.lblTruckStatusName.Name = "lblTruckStatusName";
			this.lblTruckStatusName.Size = new System.Drawing.Size(72, 16);
			this.lblTruckStatusName.TabIndex = 217;
			this.lblTruckStatusName.Text = "车辆状态";
			// 
			// btnTruckMarkSearch
			// 
			this.btnTruckMarkSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckMarkSearch.ImageIndex = 12;
			this.btnTruckMarkSearch.ImageList = this.il;
			this.btnTruckMarkSearch.Location = new System.Drawing.Point(160, 48);
			this.btnTruckMarkSearch.Name = "btnTruckMarkSearch";
			this.btnTruckMarkSearch.Size = new System.Drawing.Size(24, 21);
			this.btnTruckMarkSearch.TabIndex = 216;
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
			this.txtTruckMarkName.TabIndex = 215;
			this.txtTruckMarkName.Text = "";
			// 
			// lblTruckMarkName
			// 
			this.lblTruckMarkName.Location = new System.Drawing.Point(8, 51);
			this.lblTruckMarkName.Name = "lblTruckMarkName";
			this.lblTruckMarkName.Size = new System.Drawing.Size(72, 16);
			this.lblTruckMarkName.TabIndex = 214;
			this.lblTruckMarkName.Text = "厂牌型号";
			// 
			// txtTruckTypeName
			// 
			this.txtTruckTypeName.BackColor = System.Drawing.Color.White;
			this.txtTruckTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckTypeName.Location = new System.Drawing.Point(616, 16);
			this.txtTruckTypeName.MaxLength = 50;
			this.txtTruckTypeName.Name = "txtTruckTypeName";
			this.txtTruckTypeName.Size = new System.Drawing.Size(104, 21);
			this.txtTruckTypeName.TabIndex = 213;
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
			this.btnTruckTypeSearch.TabIndex = 212;
			this.tt.SetToolTip(this.btnTruckTypeSearch, "选择车辆类别");
			this.btnTruckTypeSearch.Click += new System.EventHandler(this.btnTruckTypeSearch_Click);
			// 
			// lblTruckTypeName
			// 
			this.lblTruckTypeName.Location = new System.Drawing.Point(560, 19);
			this.lblTruckTypeName.Name = "lblTruckTypeName";
			this.lblTruckTypeName.Size = new System.Drawing.Size(72, 16);
			this.lblTruckTypeName.TabIndex = 211;
			this.lblTruckTypeName.Text = "车辆类别";
			// 
			// btnTruckTeamSearch
			// 
			this.btnTruckTeamSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckTeamSearch.ImageIndex = 12;
			this.btnTruckTeamSearch.ImageList = this.il;
			this.btnTruckTeamSearch.Location = new System.Drawing.Point(528, 16);
			this.btnTruckTeamSearch.Name = "btnTruckTeamSearch";
			this.btnTruckTeamSearch.Size = new System.Drawing.Size(24, 21);
			this.btnTruckTeamSearch.TabIndex = 210;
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
			this.txtTruckTeamName.TabIndex = 209;
			this.txtTruckTeamName.Text = "";
			// 
			// lblTruckTeamName
			// 
			this.lblTruckTeamName.Location = new System.Drawing.Point(376, 19);
			this.lblTruckTeamName.Name = "lblTruckTeamName";
			this.lblTruckTeamName.Size = new System.Drawing.Size(72, 16);
			this.lblTruckTeamName.TabIndex = 208;
			this.lblTruckTeamName.Text = "所属车队";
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
			this.btnTruckSearch.TabIndex = 207;
			this.tt.SetToolTip(this.btnTruckSearch, "车牌号码");
			this.btnTruckSearch.Click += new System.EventHandler(this.btnTruckSearch_Click);
			// 
			// dtpStartDate2
			// 
			this.dtpStartDate2.Location = new System.Drawing.Point(568, 48);
			this.dtpStartDate2.Name = "dtpStartDate2";
			this.dtpStartDate2.Size = new System.Drawing.Size(120, 21);
			this.dtpStartDate2.TabIndex = 205;
			this.tt.SetToolTip(this.dtpStartDate2, "请选择出票日期");
			// 
			// dtpStartDate1
			// 
			this.dtpStartDate1.Location = new System.Drawing.Point(432, 48);
			this.dtpStartDate1.Name = "dtpStartDate1";
			this.dtpStartDate1.Size = new System.Drawing.Size(120, 21);
			this.dtpStartDate1.TabIndex = 204;
			this.tt.SetToolTip(this.dtpStartDate1, "请选择出票日期");
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(552, 51);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.TabIndex = 203;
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
			this.chkDateIgnore.TabIndex = 206;
			this.chkDateIgnore.Text = "日期忽略";
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(376, 51);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.TabIndex = 202;
			this.lblStartDate.Text = "购入日期";
			// 
			// txtTruckMasterName
			// 
			this.txtTruckMasterName.BackColor = System.Drawing.Color.White;
			this.txtTruckMasterName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterName.Location = new System.Drawing.Point(248, 16);
			this.txtTruckMasterName.MaxLength = 8;
			this.txtTruckMasterName.Name = "txtTruckMasterName";
			this.txtTruckMasterName.Size = new System.Drawing.Size(120, 21);
			this.txtTruckMasterName.TabIndex = 201;
			this.txtTruckMasterName.Text = "";
			// 
			// lblTruckMasterName
			// 
			this.lblTruckMasterName.Location = new System.Drawing.Point(192, 19);
			this.lblTruckMasterName.Name = "lblTruckMasterName";
			this.lblTruckMasterName.Size = new System.Drawing.Size(88, 19);
			this.lblTruckMasterName.TabIndex = 200;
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
			this.txtTruckId.TabIndex = 199;
			this.txtTruckId.Text = "";
			// 
			// lblTruckId
			// 
			this.lblTruckId.Location = new System.Drawing.Point(8, 19);
			this.lblTruckId.Name = "lblTruckId";
			this.lblTruckId.Size = new System.Drawing.Size(72, 16);
			this.lblTruckId.TabIndex = 198;
			this.lblTruckId.Text = "车牌号码";
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.Controls.Add(this.btnTruckTeamSearch1);
			this.gbBasicInfo.Controls.Add(this.txtTruckTeamName1);
			this.gbBasicInfo.Controls.Add(this.lblTruckTeamName1);
			this.gbBasicInfo.Controls.Add(this.txtTruckId1);
			this.gbBasicInfo.Controls.Add(this.lblTruckId1);
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 8);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(560, 48);
			this.gbBasicInfo.TabIndex = 73;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "基本信息";
			// 
			// btnTruckTeamSearch1
			// 
			this.btnTruckTeamSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckTeamSearch1.ImageIndex = 12;
			this.btnTruckTeamSearch1.ImageList = this.il;
			this.btnTruckTeamSearch1.Location = new System.Drawing.Point(344, 16);
			this.btnTruckTeamSearch1.Name = "btnTruckTeamSearch1";
			this.btnTruckTeamSearch1.Size = new System.Drawing.Size(24, 21);
			this.btnTruckTeamSearch1.TabIndex = 60;
			this.tt.SetToolTip(this.btnTruckTeamSearch1, "选择所属车队");
			this.btnTruckTeamSearch1.Click += new System.EventHandler(this.btnTruckTeamSearch1_Click);
			// 
			// txtTruckTeamName1
			// 
			this.txtTruckTeamName1.BackColor = System.Drawing.Color.White;
			this.txtTruckTeamName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckTeamName1.Location = new System.Drawing.Point(248, 16);
			this.txtTruckTeamName1.MaxLength = 50;
			this.txtTruckTeamName1.Name = "txtTruckTeamName1";
			this.txtTruckTeamName1.Size = new System.Drawing.Size(104, 21);
			this.txtTruckTeamName1.TabIndex = 5;
			this.txtTruckTeamName1.Text = "";
			// 
			// lblTruckTeamName1
			// 
			this.lblTruckTeamName1.Location = new System.Drawing.Point(192, 19);
			this.lblTruckTeamName1.Name = "lblTruckTeamName1";
			this.lblTruckTeamName1.Size = new System.Drawing.Size(72, 16);
			this.lblTruckTeamName1.TabIndex = 4;
			this.lblTruckTeamName1.Text = "所属车队";
			// 
			// txtTruckId1
			// 
			this.txtTruckId1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckId1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckId1.Location = new System.Drawing.Point(64, 16);
			this.txtTruckId1.MaxLength = 16;
			this.txtTruckId1.Name = "txtTruckId1";
			this.txtTruckId1.ReadOnly = true;
			this.txtTruckId1.Size = new System.Drawing.Size(120, 21);
			this.txtTruckId1.TabIndex = 3;
			this.txtTruckId1.Text = "";
			// 
			// lblTruckId1
			// 
			this.lblTruckId1.Location = new System.Drawing.Point(8, 19);
			this.lblTruckId1.Name = "lblTruckId1";
			this.lblTruckId1.Size = new System.Drawing.Size(72, 16);
			this.lblTruckId1.TabIndex = 2;
			this.lblTruckId1.Text = "车牌号码";
			// 
			// gbInfo
			// 
			this.gbInfo.Controls.Add(this.btnTruckTypeSearch1);
			this.gbInfo.Controls.Add(this.btnColorSearch);
			this.gbInfo.Controls.Add(this.txtTruckGas);
			this.gbInfo.Controls.Add(this.lblTruckGas);
			this.gbInfo.Controls.Add(this.txtTruckSeatNumber);
			this.gbInfo.Controls.Add(this.lblTruckSeatNumber);
			this.gbInfo.Controls.Add(this.txtTruckInitialNumber);
			this.gbInfo.Controls.Add(this.txtTruckTypeName1);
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
			this.gbInfo.Controls.Add(this.btnTruckStatusSearch1);
			this.gbInfo.Controls.Add(this.btnTruckMarkSearch1);
			this.gbInfo.Controls.Add(this.lblTruckInitialNumber);
			this.gbInfo.Controls.Add(this.txtTruckMasterAddress);
			this.gbInfo.Controls.Add(this.lblTruckMasterAddress);
			this.gbInfo.Controls.Add(this.txtColorName);
			this.gbInfo.Controls.Add(this.lblColorName);
			this.gbInfo.Controls.Add(this.txtTruckBuyPrice);
			this.gbInfo.Controls.Add(this.lblTruckBuyPrice);
			this.gbInfo.Controls.Add(this.txtTruckStatusName1);
			this.gbInfo.Controls.Add(this.lblTruckStatusName1);
			this.gbInfo.Controls.Add(this.txtTruckMarkName1);
			this.gbInfo.Controls.Add(this.lblTruckMarkName1);
			this.gbInfo.Controls.Add(this.dtpTruckBuyDate);
			this.gbInfo.Controls.Add(this.lblTruckBuyDate);
			this.gbInfo.Controls.Add(this.txtTruckWeight);
			this.gbInfo.Controls.Add(this.lblTruckWeight);
			this.gbInfo.Controls.Add(this.lblTruckTypeName1);
			this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbInfo.Location = new System.Drawing.Point(8, 64);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(560, 240);
			this.gbInfo.TabIndex = 74;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "设置信息";
			// 
			// btnColorSearch
			// 
			this.btnColorSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnColorSearch.ImageIndex = 12;
			this.btnColorSearch.ImageList = this.il;
			this.btnColorSearch.Location = new System.Drawing.Point(528, 144);
			this.btnColorSearch.Name = "btnColorSearch";
			this.btnColorSearch.Size = new System.Drawing.Size(24, 21);
			this.btnColorSearch.TabIndex = 105;
			this.tt.SetToolTip(this.btnColorSearch, "选择颜色");
			this.btnColorSearch.Click += new System.EventHandler(this.btnColorSearch_Click);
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
			// txtTruckTypeName1
			// 
			this.txtTruckTypeName1.BackColor = System.Drawing.Color.White;
			this.txtTruckTypeName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckTypeName1.Location = new System.Drawing.Point(64, 16);
			this.txtTruckTypeName1.MaxLength = 50;
			this.txtTruckTypeName1.Name = "txtTruckTypeName1";
			this.txtTruckTypeName1.Size = new System.Drawing.Size(104, 21);
			this.txtTruckTypeName1.TabIndex = 97;
			this.txtTruckTypeName1.Text = "";
			// 
			// btnTruckMasterImage
			// 
			this.btnTruckMasterImage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckMasterImage.Location = new System.Drawing.Point(384, 16);
			this.btnTruckMasterImage.Name = "btnTruckMasterImage";
			this.btnTruckMasterImage.TabIndex = 95;
			this.btnTruckMasterImage.Text = "查找图片";
			this.btnTruckMasterImage.Click += new System.EventHandler(this.btnTruckMasterImage_Click);
			// 
			// btnClearTruckMasterImage
			// 
			this.btnClearTruckMasterImage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnClearTruckMasterImage.Location = new System.Drawing.Point(384, 48);
			this.btnClearTruckMasterImage.Name = "btnClearTruckMasterImage";
			this.btnClearTruckMasterImage.TabIndex = 96;
			this.btnClearTruckMasterImage.Text = "删除图片";
			this.btnClearTruckMasterImage.Click += new System.EventHandler(this.btnClearTruckMasterImage_Click);
			// 
			// pbTruckMasterImage
			// 
			this.pbTruckMasterImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbTruckMasterImage.Location = new System.Drawing.Point(472, 16);
			this.pbTruckMasterImage.Name = "pbTruckMasterImage";
			this.pbTruckMasterImage.Size = new System.Drawing.Size(80, 88);
			this.pbTruckMasterImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbTruckMasterImage.TabIndex = 91;
			this.pbTruckMasterImage.TabStop = false;
			// 
			// btnAreaSearch
			// 
			this.btnAreaSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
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
			// btnTruckStatusSearch1
			// 
			this.btnTruckStatusSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckStatusSearch1.ImageIndex = 12;
			this.btnTruckStatusSearch1.ImageList = this.il;
			this.btnTruckStatusSearch1.Location = new System.Drawing.Point(528, 176);
			this.btnTruckStatusSearch1.Name = "btnTruckStatusSearch1";
			this.btnTruckStatusSearch1.Size = new System.Drawing.Size(24, 21);
			this.btnTruckStatusSearch1.TabIndex = 67;
			this.tt.SetToolTip(this.btnTruckStatusSearch1, "选择车辆状态");
			this.btnTruckStatusSearch1.Click += new System.EventHandler(this.btnTruckStatusSearch1_Click);
			// 
			// btnTruckMarkSearch1
			// 
			this.btnTruckMarkSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckMarkSearch1.ImageIndex = 12;
			this.btnTruckMarkSearch1.ImageList = this.il;
			this.btnTruckMarkSearch1.Location = new System.Drawing.Point(160, 48);
			this.btnTruckMarkSearch1.Name = "btnTruckMarkSearch1";
			this.btnTruckMarkSearch1.Size = new System.Drawing.Size(24, 21);
			this.btnTruckMarkSearch1.TabIndex = 66;
			this.tt.SetToolTip(this.btnTruckMarkSearch1, "选择厂牌型号");
			this.btnTruckMarkSearch1.Click += new System.EventHandler(this.btnTruckMarkSearch1_Click);
			// 
			// lblTruckInitialNumber
			// 
			this.lblTruckInitialNumber.Location = new System.Drawing.Point(8, 179);
			this.lblTruckInitialNumber.Name = "lblTruckInitialNumber";
			this.lblTruckInitialNumber.Size = new System.Drawing.Size(72, 16);
			this.lblTruckInitialNumber.TabIndex = 63;
			this.lblTruckInitialNumber.Text = "初始里程";
			// 
			// btnTruckTypeSearch1
			// 
			this.btnTruckTypeSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckTypeSearch1.ImageIndex = 12;
			this.btnTruckTypeSearch1.ImageList = this.il;
			this.btnTruckTypeSearch1.Location = new System.Drawing.Point(160, 16);
			this.btnTruckTypeSearch1.Name = "btnTruckTypeSearch1";
			this.btnTruckTypeSearch1.Size = new System.Drawing.Size(24, 21);
			this.btnTruckTypeSearch1.TabIndex = 59;
			this.tt.SetToolTip(this.btnTruckTypeSearch1, "选择车辆类别");
			this.btnTruckTypeSearch1.Click += new System.EventHandler(this.btnTruckTypeSearch1_Click);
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
			this.lblTruckMasterAddress.Location = new System.Drawing.Point(8, 210);
			this.lblTruckMasterAddress.Name = "lblTruckMasterAddress";
			this.lblTruckMasterAddress.Size = new System.Drawing.Size(72, 16);
			this.lblTruckMasterAddress.TabIndex = 57;
			this.lblTruckMasterAddress.Text = "车主地址";
			// 
			// txtColorName
			// 
			this.txtColorName.BackColor = System.Drawing.Color.White;
			this.txtColorName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtColorName.Location = new System.Drawing.Point(432, 144);
			this.txtColorName.MaxLength = 50;
			this.txtColorName.Name = "txtColorName";
			this.txtColorName.Size = new System.Drawing.Size(104, 21);
			this.txtColorName.TabIndex = 56;
			this.txtColorName.Text = "";
			// 
			// lblColorName
			// 
			this.lblColorName.Location = new System.Drawing.Point(376, 147);
			this.lblColorName.Name = "lblColorName";
			this.lblColorName.Size = new System.Drawing.Size(72, 16);
			this.lblColorName.TabIndex = 55;
			this.lblColorName.Text = "车辆颜色";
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
			// txtTruckStatusName1
			// 
			this.txtTruckStatusName1.BackColor = System.Drawing.SystemColors.Window;
			this.txtTruckStatusName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckStatusName1.Location = new System.Drawing.Point(432, 176);
			this.txtTruckStatusName1.MaxLength = 50;
			this.txtTruckStatusName1.Name = "txtTruckStatusName1";
			this.txtTruckStatusName1.Size = new System.Drawing.Size(104, 21);
			this.txtTruckStatusName1.TabIndex = 46;
			this.txtTruckStatusName1.Text = "";
			// 
			// lblTruckStatusName1
			// 
			this.lblTruckStatusName1.Location = new System.Drawing.Point(376, 179);
			this.lblTruckStatusName1.Name = "lblTruckStatusName1";
			this.lblTruckStatusName1.Size = new System.Drawing.Size(72, 16);
			this.lblTruckStatusName1.TabIndex = 45;
			this.lblTruckStatusName1.Text = "车辆状态";
			// 
			// txtTruckMarkName1
			// 
			this.txtTruckMarkName1.BackColor = System.Drawing.Color.White;
			this.txtTruckMarkName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMarkName1.Location = new System.Drawing.Point(64, 48);
			this.txtTruckMarkName1.MaxLength = 50;
			this.txtTruckMarkName1.Name = "txtTruckMarkName1";
			this.txtTruckMarkName1.Size = new System.Drawing.Size(104, 21);
			this.txtTruckMarkName1.TabIndex = 44;
			this.txtTruckMarkName1.Text = "";
			// 
			// lblTruckMarkName1
			// 
			this.lblTruckMarkName1.Location = new System.Drawing.Point(8, 51);
			this.lblTruckMarkName1.Name = "lblTruckMarkName1";
			this.lblTruckMarkName1.Size = new System.Drawing.Size(72, 16);
			this.lblTruckMarkName1.TabIndex = 43;
			this.lblTruckMarkName1.Text = "厂牌型号";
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
			// lblTruckTypeName1
			// 
			this.lblTruckTypeName1.Location = new System.Drawing.Point(8, 19);
			this.lblTruckTypeName1.Name = "lblTruckTypeName1";
			this.lblTruckTypeName1.Size = new System.Drawing.Size(72, 16);
			this.lblTruckTypeName1.TabIndex = 4;
			this.lblTruckTypeName1.Text = "车辆类别";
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
			this.groupBox1.Size = new System.Drawing.Size(560, 144);
			this.groupBox1.TabIndex = 75;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "车辆照片";
			// 
			// btnTruckImage3
			// 
			this.btnTruckImage3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckImage3.Location = new System.Drawing.Point(376, 112);
			this.btnTruckImage3.Name = "btnTruckImage3";
			this.btnTruckImage3.TabIndex = 101;
			this.btnTruckImage3.Text = "查找图片";
			this.btnTruckImage3.Click += new System.EventHandler(this.btnTruckImage3_Click);
			// 
			// btnClearTruckImage3
			// 
			this.btnClearTruckImage3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnClearTruckImage3.Location = new System.Drawing.Point(456, 112);
			this.btnClearTruckImage3.Name = "btnClearTruckImage3";
			this.btnClearTruckImage3.TabIndex = 102;
			this.btnClearTruckImage3.Text = "删除图片";
			this.btnClearTruckImage3.Click += new System.EventHandler(this.btnClearTruckImage3_Click);
			// 
			// btnTruckImage2
			// 
			this.btnTruckImage2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckImage2.Location = new System.Drawing.Point(192, 112);
			this.btnTruckImage2.Name = "btnTruckImage2";
			this.btnTruckImage2.TabIndex = 99;
			this.btnTruckImage2.Text = "查找图片";
			this.btnTruckImage2.Click += new System.EventHandler(this.btnTruckImage2_Click);
			// 
			// btnClearTruckImage2
			// 
			this.btnClearTruckImage2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnClearTruckImage2.Location = new System.Drawing.Point(272, 112);
			this.btnClearTruckImage2.Name = "btnClearTruckImage2";
			this.btnClearTruckImage2.TabIndex = 100;
			this.btnClearTruckImage2.Text = "删除图片";
			this.btnClearTruckImage2.Click += new System.EventHandler(this.btnClearTruckImage2_Click);
			// 
			// pbTruckImage3
			// 
			this.pbTruckImage3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbTruckImage3.Location = new System.Drawing.Point(376, 16);
			this.pbTruckImage3.Name = "pbTruckImage3";
			this.pbTruckImage3.Size = new System.Drawing.Size(176, 88);
			this.pbTruckImage3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbTruckImage3.TabIndex = 98;
			this.pbTruckImage3.TabStop = false;
			// 
			// pbTruckImage1
			// 
			this.pbTruckImage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbTruckImage1.Location = new System.Drawing.Point(8, 16);
			this.pbTruckImage1.Name = "pbTruckImage1";
			this.pbTruckImage1.Size = new System.Drawing.Size(176, 88);
			this.pbTruckImage1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbTruckImage1.TabIndex = 97;
			this.pbTruckImage1.TabStop = false;
			// 
			// btnTruckImage1
			// 
			this.btnTruckImage1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckImage1.Location = new System.Drawing.Point(8, 112);
			this.btnTruckImage1.Name = "btnTruckImage1";
			this.btnTruckImage1.TabIndex = 95;
			this.btnTruckImage1.Text = "查找图片";
			this.btnTruckImage1.Click += new System.EventHandler(this.btnTruckImage1_Click);
			// 
			// btnClearTruckImage1
			// 
			this.btnClearTruckImage1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnClearTruckImage1.Location = new System.Drawing.Point(88, 112);
			this.btnClearTruckImage1.Name = "btnClearTruckImage1";
			this.btnClearTruckImage1.TabIndex = 96;
			this.btnClearTruckImage1.Text = "删除图片";
			this.btnClearTruckImage1.Click += new System.EventHandler(this.btnClearTruckImage1_Click);
			// 
			// pbTruckImage2
			// 
			this.pbTruckImage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbTruckImage2.Location = new System.Drawing.Point(192, 16);
			this.pbTruckImage2.Name = "pbTruckImage2";
			this.pbTruckImage2.Size = new System.Drawing.Size(176, 88);
			this.pbTruckImage2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbTruckImage2.TabIndex = 91;
			this.pbTruckImage2.TabStop = false;
			// 
			// gbTruckMaster
			// 
			this.gbTruckMaster.Controls.Add(this.txtTruckMasterZipCode);
			this.gbTruckMaster.Controls.Add(this.lblTruckMasterZipCode);
			this.gbTruckMaster.Controls.Add(this.txtRemark);
			this.gbTruckMaster.Controls.Add(this.lblRemark);
			this.gbTruckMaster.Controls.Add(this.txtTruckMasterEmail);
			this.gbTruckMaster.Controls.Add(this.lblTruckMasterEmail);
			this.gbTruckMaster.Controls.Add(this.txtTruckMasterIdentity);
			this.gbTruckMaster.Controls.Add(this.lblTruckMasterIdentity);
			this.gbTruckMaster.Controls.Add(this.dtpTruckMasterBirthday);
			this.gbTruckMaster.Controls.Add(this.lblTruckMasterBirthday);
			this.gbTruckMaster.Controls.Add(this.txtTruckMasterHandset);
			this.gbTruckMaster.Controls.Add(this.lblTruckMasterHandset);
			this.gbTruckMaster.Controls.Add(this.txtTruckMasterName1);
			this.gbTruckMaster.Controls.Add(this.lblTruckMasterName1);
			this.gbTruckMaster.Controls.Add(this.txtTruckMasterPhone);
			this.gbTruckMaster.Controls.Add(this.lblTruckMasterPhone);
			this.gbTruckMaster.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbTruckMaster.Location = new System.Drawing.Point(8, 160);
			this.gbTruckMaster.Name = "gbTruckMaster";
			this.gbTruckMaster.Size = new System.Drawing.Size(560, 144);
			this.gbTruckMaster.TabIndex = 76;
			this.gbTruckMaster.TabStop = false;
			this.gbTruckMaster.Text = "车主信息";
			// 
			// txtTruckMasterZipCode
			// 
			this.txtTruckMasterZipCode.BackColor = System.Drawing.Color.White;
			this.txtTruckMasterZipCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterZipCode.Location = new System.Drawing.Point(64, 80);
			this.txtTruckMasterZipCode.MaxLength = 6;
			this.txtTruckMasterZipCode.Name = "txtTruckMasterZipCode";
			this.txtTruckMasterZipCode.Size = new System.Drawing.Size(120, 21);
			this.txtTruckMasterZipCode.TabIndex = 145;
			this.txtTruckMasterZipCode.Text = "";
			this.txtTruckMasterZipCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTruckMasterZipCode_KeyPress);
			// 
			// lblTruckMasterZipCode
			// 
			this.lblTruckMasterZipCode.Location = new System.Drawing.Point(8, 83);
			this.lblTruckMasterZipCode.Name = "lblTruckMasterZipCode";
			this.lblTruckMasterZipCode.Size = new System.Drawing.Size(72, 16);
			this.lblTruckMasterZipCode.TabIndex = 144;
			this.lblTruckMasterZipCode.Text = "邮政编码";
			// 
			// txtRemark
			// 
			this.txtRemark.BackColor = System.Drawing.Color.White;
			this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRemark.Location = new System.Drawing.Point(248, 80);
			this.txtRemark.MaxLength = 75;
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtRemark.Size = new System.Drawing.Size(304, 56);
			this.txtRemark.TabIndex = 143;
			this.txtRemark.Text = "";
			// 
			// lblRemark
			// 
			this.lblRemark.Location = new System.Drawing.Point(192, 83);
			this.lblRemark.Name = "lblRemark";
			this.lblRemark.Size = new System.Drawing.Size(72, 16);
			this.lblRemark.TabIndex = 142;
			this.lblRemark.Text = "备注信息";
			// 
			// txtTruckMasterEmail
			// 
			this.txtTruckMasterEmail.BackColor = System.Drawing.Color.White;
			this.txtTruckMasterEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterEmail.Location = new System.Drawing.Point(432, 48);
			this.txtTruckMasterEmail.MaxLength = 50;
			this.txtTruckMasterEmail.Name = "txtTruckMasterEmail";
			this.txtTruckMasterEmail.Size = new System.Drawing.Size(120, 21);
			this.txtTruckMasterEmail.TabIndex = 141;
			this.txtTruckMasterEmail.Text = "";
			// 
			// lblTruckMasterEmail
			// 
			this.lblTruckMasterEmail.Location = new System.Drawing.Point(376, 51);
			this.lblTruckMasterEmail.Name = "lblTruckMasterEmail";
			this.lblTruckMasterEmail.Size = new System.Drawing.Size(72, 16);
			this.lblTruckMasterEmail.TabIndex = 140;
			this.lblTruckMasterEmail.Text = "电子邮件";
			// 
			// txtTruckMasterIdentity
			// 
			this.txtTruckMasterIdentity.BackColor = System.Drawing.Color.White;
			this.txtTruckMasterIdentity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterIdentity.Location = new System.Drawing.Point(432, 16);
			this.txtTruckMasterIdentity.MaxLength = 18;
			this.txtTruckMasterIdentity.Name = "txtTruckMasterIdentity";
			this.txtTruckMasterIdentity.Size = new System.Drawing.Size(120, 21);
			this.txtTruckMasterIdentity.TabIndex = 139;
			this.txtTruckMasterIdentity.Text = "";
			this.txtTruckMasterIdentity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTruckMasterIdentity_KeyPress);
			// 
			// lblTruckMasterIdentity
			// 
			this.lblTruckMasterIdentity.Location = new System.Drawing.Point(376, 19);
			this.lblTruckMasterIdentity.Name = "lblTruckMasterIdentity";
			this.lblTruckMasterIdentity.Size = new System.Drawing.Size(72, 16);
			this.lblTruckMasterIdentity.TabIndex = 138;
			this.lblTruckMasterIdentity.Text = "身份证号";
			// 
			// dtpTruckMasterBirthday
			// 
			this.dtpTruckMasterBirthday.Location = new System.Drawing.Point(248, 48);
			this.dtpTruckMasterBirthday.Name = "dtpTruckMasterBirthday";
			this.dtpTruckMasterBirthday.Size = new System.Drawing.Size(120, 21);
			this.dtpTruckMasterBirthday.TabIndex = 137;
			// 
			// lblTruckMasterBirthday
			// 
			this.lblTruckMasterBirthday.Location = new System.Drawing.Point(192, 51);
			this.lblTruckMasterBirthday.Name = "lblTruckMasterBirthday";
			this.lblTruckMasterBirthday.Size = new System.Drawing.Size(72, 16);
			this.lblTruckMasterBirthday.TabIndex = 136;
			this.lblTruckMasterBirthday.Text = "出生日期";
			// 
			// txtTruckMasterHandset
			// 
			this.txtTruckMasterHandset.BackColor = System.Drawing.Color.White;
			this.txtTruckMasterHandset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterHandset.Location = new System.Drawing.Point(248, 16);
			this.txtTruckMasterHandset.MaxLength = 20;
			this.txtTruckMasterHandset.Name = "txtTruckMasterHandset";
			this.txtTruckMasterHandset.Size = new System.Drawing.Size(120, 21);
			this.txtTruckMasterHandset.TabIndex = 135;
			this.txtTruckMasterHandset.Text = "";
			// 
			// lblTruckMasterHandset
			// 
			this.lblTruckMasterHandset.Location = new System.Drawing.Point(192, 19);
			this.lblTruckMasterHandset.Name = "lblTruckMasterHandset";
			this.lblTruckMasterHandset.Size = new System.Drawing.Size(72, 16);
			this.lblTruckMasterHandset.TabIndex = 134;
			this.lblTruckMasterHandset.Text = "车主手机";
			// 
			// txtTruckMasterName1
			// 
			this.txtTruckMasterName1.BackColor = System.Drawing.Color.White;
			this.txtTruckMasterName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterName1.Location = new System.Drawing.Point(64, 16);
			this.txtTruckMasterName1.MaxLength = 8;
			this.txtTruckMasterName1.Name = "txtTruckMasterName1";
			this.txtTruckMasterName1.Size = new System.Drawing.Size(120, 21);
			this.txtTruckMasterName1.TabIndex = 133;
			this.txtTruckMasterName1.Text = "";
			// 
			// lblTruckMasterName1
			// 
			this.lblTruckMasterName1.Location = new System.Drawing.Point(8, 19);
			this.lblTruckMasterName1.Name = "lblTruckMasterName1";
			this.lblTruckMasterName1.Size = new System.Drawing.Size(72, 16);
			this.lblTruckMasterName1.TabIndex = 132;
			this.lblTruckMasterName1.Text = "车主姓名";
			// 
			// txtTruckMasterPhone
			// 
			this.txtTruckMasterPhone.BackColor = System.Drawing.Color.White;
			this.txtTruckMasterPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckMasterPhone.Location = new System.Drawing.Point(64, 48);
			this.txtTruckMasterPhone.MaxLength = 20;
			this.txtTruckMasterPhone.Name = "txtTruckMasterPhone";
			this.txtTruckMasterPhone.Size = new System.Drawing.Size(120, 21);
			this.txtTruckMasterPhone.TabIndex = 131;
			this.txtTruckMasterPhone.Text = "";
			// 
			// lblTruckMasterPhone
			// 
			this.lblTruckMasterPhone.Location = new System.Drawing.Point(8, 51);
			this.lblTruckMasterPhone.Name = "lblTruckMasterPhone";
			this.lblTruckMasterPhone.Size = new System.Drawing.Size(72, 16);
			this.lblTruckMasterPhone.TabIndex = 130;
			this.lblTruckMasterPhone.Text = "车主电话";
			// 
			// txtTruckIdShow
			// 
			this.txtTruckIdShow.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtTruckIdShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTruckIdShow.Location = new System.Drawing.Point(648, 136);
			this.txtTruckIdShow.MaxLength = 16;
			this.txtTruckIdShow.Name = "txtTruckIdShow";
			this.txtTruckIdShow.ReadOnly = true;
			this.txtTruckIdShow.Size = new System.Drawing.Size(120, 21);
			this.txtTruckIdShow.TabIndex = 128;
			this.txtTruckIdShow.Text = "";
			this.txtTruckIdShow.Visible = false;
			// 
			// lblTruckIdShow
			// 
			this.lblTruckIdShow.Location = new System.Drawing.Point(592, 139);
			this.lblTruckIdShow.Name = "lblTruckIdShow";
			this.lblTruckIdShow.Size = new System.Drawing.Size(72, 16);
			this.lblTruckIdShow.TabIndex = 127;
			this.lblTruckIdShow.Text = "车牌号码";
			this.lblTruckIdShow.Visible = false;
			// 
			// txtNavigationTruckCheckItem
			// 
			this.txtNavigationTruckCheckItem.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtNavigationTruckCheckItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtNavigationTruckCheckItem.Location = new System.Drawing.Point(656, 480);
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
			this.txtNavigationTruckInsuranceItem.Location = new System.Drawing.Point(656, 480);
			this.txtNavigationTruckInsuranceItem.Name = "txtNavigationTruckInsuranceItem";
			this.txtNavigationTruckInsuranceItem.ReadOnly = true;
			this.txtNavigationTruckInsuranceItem.Size = new System.Drawing.Size(120, 21);
			this.txtNavigationTruckInsuranceItem.TabIndex = 130;
			this.txtNavigationTruckInsuranceItem.Text = "";
			this.txtNavigationTruckInsuranceItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtNavigationTruckInsuranceItem.Visible = false;
			// 
			// dgTruckCheckItem
			// 
			this.dgTruckCheckItem.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.dgTruckCheckItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dgTruckCheckItem.CaptionBackColor = System.Drawing.Color.Gainsboro;
			this.dgTruckCheckItem.CaptionFont = new System.Drawing.Font("华文新魏", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.dgTruckCheckItem.CaptionForeColor = System.Drawing.Color.Black;
			this.dgTruckCheckItem.CaptionText = "                                      年检记录列表";
			this.dgTruckCheckItem.DataMember = "";
			this.dgTruckCheckItem.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgTruckCheckItem.Location = new System.Drawing.Point(8, 8);
			this.dgTruckCheckItem.Name = "dgTruckCheckItem";
			this.dgTruckCheckItem.Size = new System.Drawing.Size(560, 296);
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
			this.dgTruckInsuranceItem.CaptionText = "                                      保险记录列表";
			this.dgTruckInsuranceItem.DataMember = "";
			this.dgTruckInsuranceItem.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgTruckInsuranceItem.Location = new System.Drawing.Point(8, 8);
			this.dgTruckInsuranceItem.Name = "dgTruckInsuranceItem";
			this.dgTruckInsuranceItem.Size = new System.Drawing.Size(560, 296);
			this.dgTruckInsuranceItem.TabIndex = 61;
			this.tt.SetToolTip(this.dgTruckInsuranceItem, "双击修改车辆保险记录");
			this.dgTruckInsuranceItem.DoubleClick += new System.EventHandler(this.dgTruckInsuranceItem_DoubleClick);
			this.dgTruckInsuranceItem.CurrentCellChanged += new System.EventHandler(this.dgTruckInsuranceItem_CurrentCellChanged);
			// 
			// frmTruckInput
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(790, 510);
			this.Controls.Add(this.txtTruckIdShow);
			this.Controls.Add(this.txtNavigationTruckInsuranceItem);
			this.Controls.Add(this.txtNavigationTruckCheckItem);
			this.Controls.Add(this.lblTruckIdShow);
			this.Name = "frmTruckInput";
			this.Text = "车辆资料录入";
			this.Load += new System.EventHandler(this.frmTruckInput_Load);
			this.Controls.SetChildIndex(this.lblTruckIdShow, 0);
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
			this.Controls.SetChildIndex(this.txtNavigationTruckCheckItem, 0);
			this.Controls.SetChildIndex(this.txtNavigationTruckInsuranceItem, 0);
			this.Controls.SetChildIndex(this.txtTruckIdShow, 0);
			this.pn3.ResumeLayout(false);
			this.pn4.ResumeLayout(false);
			this.gbQuery.ResumeLayout(false);
			this.pn1.ResumeLayout(false);
			this.pn2.ResumeLayout(false);
			this.gbBasicInfo.ResumeLayout(false);
			this.gbInfo.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.gbTruckMaster.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgTruckCheckItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgTruckInsuranceItem)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
