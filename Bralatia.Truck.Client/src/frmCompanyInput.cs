/*
 * Shows one company's record in an MDI child form, lets the user edit it, and offers save, undo,
 * print and close from toolbar buttons 6 to 9. On load it disables the parent's menu, fetches a
 * DataSet for assist.CompanyId through Companys.GetCompanys, and binds the controls to that
 * DataSet's Companys table. The lookup buttons open chooser dialogs built from other tables of the
 * same DataSet and read the picked value back from static Assist fields. Saving sends only the
 * pending changes to UpdateCompanys, and the close paths re-enable the menu before the form
 * closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Bralatia.Truck.Business;
namespace Bralatia.Truck.Client
{
	/// <summary>
	/// The toolbar tb, the grid dg, the image list il, the tooltip tt, the isError flag, assist,
	/// CheckChanged and UpdateTrace are not declared in this class and come from frmSuperChild0.
	/// </summary>
	public class frmCompanyInput : Bralatia.Truck.Client.frmSuperChild0
	{
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.TextBox txtCompanyName;
		private System.Windows.Forms.TextBox txtCompanyId;
		private System.Windows.Forms.Label lblCompanyName;
		private System.Windows.Forms.Label lblCompanyId;
		private System.Windows.Forms.GroupBox gbSetInfo;
		private System.Windows.Forms.DateTimePicker dtpStartDate;
		private System.Windows.Forms.DateTimePicker dtpEndDate;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.TextBox txtCompanyRegistCount;
		private System.Windows.Forms.Label lblCompanyRegistCount;
		private System.Windows.Forms.TextBox txtCompanyMan;
		private System.Windows.Forms.Label lblCompanyMan;
		private System.Windows.Forms.TextBox txtCompanyTaxAccounts;
		private System.Windows.Forms.Label lblCompanyTaxAccounts;
		private System.Windows.Forms.TextBox txtCompanyBankAccounts;
		private System.Windows.Forms.Label lblCompanyBankAccount;
		private System.Windows.Forms.TextBox txtCompanyBank;
		private System.Windows.Forms.Label lblCompanyBank;
		private System.Windows.Forms.TextBox txtCompanyReportHeader;
		private System.Windows.Forms.TextBox txtCompanyShortName;
		private System.Windows.Forms.TextBox txtCompanyWebSite;
		private System.Windows.Forms.TextBox txtCompanyLinkman;
		private System.Windows.Forms.TextBox txtCompanyLinkmanPhone;
		private System.Windows.Forms.TextBox txtCompanyPhone;
		private System.Windows.Forms.TextBox txtCompanyEmail;
		private System.Windows.Forms.TextBox txtCompanyAddress;
		private System.Windows.Forms.TextBox txtCompanyFax;
		private System.Windows.Forms.Label lblCompanyShortName;
		private System.Windows.Forms.Label lblCompanyLinkmanPhone;
		private System.Windows.Forms.Label lblCompanyLinkman;
		private System.Windows.Forms.Label lblCompanyAddress;
		private System.Windows.Forms.Label lblCompanyFax;
		private System.Windows.Forms.Label lblCompanyPhone;
		private System.Windows.Forms.Label lblCompanyEmail;
		private System.Windows.Forms.Label lblCompanyWebSite;
		private System.Windows.Forms.Label lblCompanyReportHeader;
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.TextBox txtBusinessLicence;
		private System.Windows.Forms.Label lblBusinessLicence;
		private System.Windows.Forms.Button btnCountrySearch;
		private System.Windows.Forms.Button btnProvinceSearch;
		private System.Windows.Forms.Button btnCitySearch;
		private System.Windows.Forms.TextBox txtCityName;
		private System.Windows.Forms.Label lblCityName;
		private System.Windows.Forms.TextBox txtProvinceName;
		private System.Windows.Forms.Label lblProvinceName;
		private System.Windows.Forms.TextBox txtCountryName;
		private System.Windows.Forms.Label lblCountryName;
		private System.Windows.Forms.Button btnAreaSearch;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// company does the fetching and updating; companys holds the Companys, Countrys,
		/// Provinces, Citys and Areas tables, and stays null if loading threw or returned null,
		/// which the lookup handlers check before use.
		/// </summary>
		Companys company = new Companys();
		DataSet companys = null;

		/// <summary>
		/// MdiParent must be set here, before Load runs, because Load passes this.MdiParent to
		/// UnableMenu; assist supplies CompanyId, EmployeeId and CompanyReportHeader later.
		/// </summary>
		public frmCompanyInput(frmMain parent,Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent = parent;
			assist = iAssist;

		}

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Hides the inherited navigation, add and delete buttons and shrinks the grid to zero
		/// size, because the form edits a single record; txtCompanyId is read-only, and the
		/// MaxLength values cap what can be typed into each bound field.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCompanyInput));
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.txtCompanyName = new System.Windows.Forms.TextBox();
			this.txtCompanyId = new System.Windows.Forms.TextBox();
			this.lblCompanyName = new System.Windows.Forms.Label();
			this.lblCompanyId = new System.Windows.Forms.Label();
			this.gbSetInfo = new System.Windows.Forms.GroupBox();
			this.btnAreaSearch = new System.Windows.Forms.Button();
			this.btnCitySearch = new System.Windows.Forms.Button();
			this.btnProvinceSearch = new System.Windows.Forms.Button();
			this.btnCountrySearch = new System.Windows.Forms.Button();
			this.txtCityName = new System.Windows.Forms.TextBox();
			this.lblCityName = new System.Windows.Forms.Label();
			this.txtProvinceName = new System.Windows.Forms.TextBox();
			this.lblProvinceName = new System.Windows.Forms.Label();
			this.txtCountryName = new System.Windows.Forms.TextBox();
			this.lblCountryName = new System.Windows.Forms.Label();
			this.txtBusinessLicence = new System.Windows.Forms.TextBox();
			this.lblBusinessLicence = new System.Windows.Forms.Label();
			this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
			this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.txtCompanyRegistCount = new System.Windows.Forms.TextBox();
			this.lblCompanyRegistCount = new System.Windows.Forms.Label();
			this.txtCompanyMan = new System.Windows.Forms.TextBox();
			this.lblCompanyMan = new System.Windows.Forms.Label();
			this.txtCompanyTaxAccounts = new System.Windows.Forms.TextBox();
			this.lblCompanyTaxAccounts = new System.Windows.Forms.Label();
			this.txtCompanyBankAccounts = new System.Windows.Forms.TextBox();
			this.lblCompanyBankAccount = new System.Windows.Forms.Label();
			this.txtCompanyBank = new System.Windows.Forms.TextBox();
			this.lblCompanyBank = new System.Windows.Forms.Label();
			this.txtCompanyReportHeader = new System.Windows.Forms.TextBox();
			this.txtCompanyShortName = new System.Windows.Forms.TextBox();
			this.txtCompanyWebSite = new System.Windows.Forms.TextBox();
			this.txtCompanyLinkman = new System.Windows.Forms.TextBox();
			this.txtCompanyLinkmanPhone = new System.Windows.Forms.TextBox();
			this.txtCompanyPhone = new System.Windows.Forms.TextBox();
			this.txtCompanyEmail = new System.Windows.Forms.TextBox();
			this.txtCompanyAddress = new System.Windows.Forms.TextBox();
			this.txtCompanyFax = new System.Windows.Forms.TextBox();
			this.lblCompanyShortName = new System.Windows.Forms.Label();
			this.lblCompanyLinkmanPhone = new System.Windows.Forms.Label();
			this.lblCompanyLinkman = new System.Windows.Forms.Label();
			this.lblCompanyAddress = new System.Windows.Forms.Label();
			this.lblCompanyFax = new System.Windows.Forms.Label();
			this.lblCompanyPhone = new System.Windows.Forms.Label();
			this.lblCompanyEmail = new System.Windows.Forms.Label();
			this.lblCompanyWebSite = new System.Windows.Forms.Label();
			this.lblCompanyReportHeader = new System.Windows.Forms.Label();
			this.gbRemark = new System.Windows.Forms.GroupBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.pn.SuspendLayout();
			this.gbBasicInfo.SuspendLayout();
			this.gbSetInfo.SuspendLayout();
			this.gbRemark.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbFrist
			// 
			this.tbFrist.Visible = false;
			// 
			// tbPrevious
			// 
			this.tbPrevious.Visible = false;
			// 
			// tbNext
			// 
			this.tbNext.Visible = false;
			// 
			// tbLast
			// 
			this.tbLast.Visible = false;
			// 
			// tbAdd
			// 
			this.tbAdd.Visible = false;
			// 
			// tbDelete
			// 
			this.tbDelete.Visible = false;
			// 
			// txtNavigation
			// 
			this.txtNavigation.Location = new System.Drawing.Point(664, 472);
			this.txtNavigation.Name = "txtNavigation";
			this.txtNavigation.Size = new System.Drawing.Size(0, 21);
			this.txtNavigation.Visible = false;
			// 
			// lblNavigation
			// 
			this.lblNavigation.Location = new System.Drawing.Point(592, 480);
			this.lblNavigation.Name = "lblNavigation";
			this.lblNavigation.Size = new System.Drawing.Size(0, 0);
			this.lblNavigation.Visible = false;
			// 
			// tb
			// 
			this.tb.Name = "tb";
			this.tb.Size = new System.Drawing.Size(690, 42);
			this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
			// 
			// dg
			// 
			this.dg.Location = new System.Drawing.Point(536, 472);
			this.dg.Name = "dg";
			this.dg.Size = new System.Drawing.Size(0, 0);
			this.dg.Visible = false;
			// 
			// txtQuery
			// 
			this.txtQuery.Name = "txtQuery";
			// 
			// lblQuery
			// 
			this.lblQuery.Name = "lblQuery";
			// 
			// pn
			// 
			this.pn.Location = new System.Drawing.Point(8, 40);
			this.pn.Name = "pn";
			this.pn.Size = new System.Drawing.Size(0, 0);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.Controls.Add(this.txtCompanyName);
			this.gbBasicInfo.Controls.Add(this.txtCompanyId);
			this.gbBasicInfo.Controls.Add(this.lblCompanyName);
			this.gbBasicInfo.Controls.Add(this.lblCompanyId);
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 48);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(680, 48);
			this.gbBasicInfo.TabIndex = 61;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "基本信息";
			// 
			// txtCompanyName
			// 
			this.txtCompanyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyName.Location = new System.Drawing.Point(248, 16);
			this.txtCompanyName.MaxLength = 25;
			this.txtCompanyName.Name = "txtCompanyName";
			this.txtCompanyName.Size = new System.Drawing.Size(424, 21);
			this.txtCompanyName.TabIndex = 3;
			this.txtCompanyName.Text = "";
			// 
			// txtCompanyId
			// 
			this.txtCompanyId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtCompanyId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyId.Location = new System.Drawing.Point(64, 16);
			this.txtCompanyId.MaxLength = 4;
			this.txtCompanyId.Name = "txtCompanyId";
			this.txtCompanyId.ReadOnly = true;
			this.txtCompanyId.Size = new System.Drawing.Size(120, 21);
			this.txtCompanyId.TabIndex = 20;
			this.txtCompanyId.Text = "";
			// 
			// lblCompanyName
			// 
			this.lblCompanyName.Location = new System.Drawing.Point(192, 19);
			this.lblCompanyName.Name = "lblCompanyName";
			this.lblCompanyName.TabIndex = 1;
			this.lblCompanyName.Text = "公司名称";
			// 
			// lblCompanyId
			// 
			this.lblCompanyId.Location = new System.Drawing.Point(8, 19);
			this.lblCompanyId.Name = "lblCompanyId";
			this.lblCompanyId.TabIndex = 0;
			this.lblCompanyId.Text = "公司编号";
			// 
			// gbSetInfo
			// 
			this.gbSetInfo.Controls.Add(this.btnAreaSearch);
			this.gbSetInfo.Controls.Add(this.btnCitySearch);
			this.gbSetInfo.Controls.Add(this.btnProvinceSearch);
			this.gbSetInfo.Controls.Add(this.btnCountrySearch);
			this.gbSetInfo.Controls.Add(this.txtCityName);
			this.gbSetInfo.Controls.Add(this.lblCityName);
			this.gbSetInfo.Controls.Add(this.txtProvinceName);
			this.gbSetInfo.Controls.Add(this.lblProvinceName);
			this.gbSetInfo.Controls.Add(this.txtCountryName);
			this.gbSetInfo.Controls.Add(this.lblCountryName);
			this.gbSetInfo.Controls.Add(this.txtBusinessLicence);
			this.gbSetInfo.Controls.Add(this.lblBusinessLicence);
			this.gbSetInfo.Controls.Add(this.dtpStartDate);
			this.gbSetInfo.Controls.Add(this.dtpEndDate);
			this.gbSetInfo.Controls.Add(this.lblEndDate);
			this.gbSetInfo.Controls.Add(this.lblStartDate);
			this.gbSetInfo.Controls.Add(this.txtCompanyRegistCount);
			this.gbSetInfo.Controls.Add(this.lblCompanyRegistCount);
			this.gbSetInfo.Controls.Add(this.txtCompanyMan);
			this.gbSetInfo.Controls.Add(this.lblCompanyMan);
			this.gbSetInfo.Controls.Add(this.txtCompanyTaxAccounts);
			this.gbSetInfo.Controls.Add(this.lblCompanyTaxAccounts);
			this.gbSetInfo.Controls.Add(this.txtCompanyBankAccounts);
			this.gbSetInfo.Controls.Add(this.lblCompanyBankAccount);
			this.gbSetInfo.Controls.Add(this.txtCompanyBank);
			this.gbSetInfo.Controls.Add(this.lblCompanyBank);
			this.gbSetInfo.Controls.Add(this.txtCompanyReportHeader);
			this.gbSetInfo.Controls.Add(this.txtCompanyShortName);
			this.gbSetInfo.Controls.Add(this.txtCompanyWebSite);
			this.gbSetInfo.Controls.Add(this.txtCompanyLinkman);
			this.gbSetInfo.Controls.Add(this.txtCompanyLinkmanPhone);
			this.gbSetInfo.Controls.Add(this.txtCompanyPhone);
			this.gbSetInfo.Controls.Add(this.txtCompanyEmail);
			this.gbSetInfo.Controls.Add(this.txtCompanyAddress);
			this.gbSetInfo.Controls.Add(this.txtCompanyFax);
			this.gbSetInfo.Controls.Add(this.lblCompanyShortName);
			this.gbSetInfo.Controls.Add(this.lblCompanyLinkmanPhone);
			this.gbSetInfo.Controls.Add(this.lblCompanyLinkman);
			this.gbSetInfo.Controls.Add(this.lblCompanyAddress);
			this.gbSetInfo.Controls.Add(this.lblCompanyFax);
			this.gbSetInfo.Controls.Add(this.lblCompanyPhone);
			this.gbSetInfo.Controls.Add(this.lblCompanyEmail);
			this.gbSetInfo.Controls.Add(this.lblCompanyWebSite);
			this.gbSetInfo.Controls.Add(this.lblCompanyReportHeader);
			this.gbSetInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.gbSetInfo.Location = new System.Drawing.Point(8, 104);
			this.gbSetInfo.Name = "gbSetInfo";
			this.gbSetInfo.Size = new System.Drawing.Size(680, 240);
			this.gbSetInfo.TabIndex = 60;
			this.gbSetInfo.TabStop = false;
			this.gbSetInfo.Text = "设置信息";
			// 
			// btnAreaSearch
			// 
			this.btnAreaSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAreaSearch.ImageIndex = 12;
			this.btnAreaSearch.ImageList = this.il;
			this.btnAreaSearch.Location = new System.Drawing.Point(528, 208);
			this.btnAreaSearch.Name = "btnAreaSearch";
			this.btnAreaSearch.Size = new System.Drawing.Size(24, 21);
			this.btnAreaSearch.TabIndex = 89;
			this.tt.SetToolTip(this.btnAreaSearch, "选择地点");
			this.btnAreaSearch.Click += new System.EventHandler(this.btnAreaSearch_Click);
			// 
			// btnCitySearch
			// 
			this.btnCitySearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCitySearch.ImageIndex = 12;
			this.btnCitySearch.ImageList = this.il;
			this.btnCitySearch.Location = new System.Drawing.Point(528, 176);
			this.btnCitySearch.Name = "btnCitySearch";
			this.btnCitySearch.Size = new System.Drawing.Size(24, 21);
			this.btnCitySearch.TabIndex = 63;
			this.tt.SetToolTip(this.btnCitySearch, "选择城市");
			this.btnCitySearch.Click += new System.EventHandler(this.btnCitySearch_Click);
			// 
			// btnProvinceSearch
			// 
			this.btnProvinceSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnProvinceSearch.ImageIndex = 12;
			this.btnProvinceSearch.ImageList = this.il;
			this.btnProvinceSearch.Location = new System.Drawing.Point(344, 176);
			this.btnProvinceSearch.Name = "btnProvinceSearch";
			this.btnProvinceSearch.Size = new System.Drawing.Size(24, 21);
			this.btnProvinceSearch.TabIndex = 62;
			this.tt.SetToolTip(this.btnProvinceSearch, "选择省份");
			this.btnProvinceSearch.Click += new System.EventHandler(this.btnProvinceSearch_Click);
			// 
			// btnCountrySearch
			// 
			this.btnCountrySearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCountrySearch.ImageIndex = 12;
			this.btnCountrySearch.ImageList = this.il;
			this.btnCountrySearch.Location = new System.Drawing.Point(160, 176);
			this.btnCountrySearch.Name = "btnCountrySearch";
			this.btnCountrySearch.Size = new System.Drawing.Size(24, 21);
			this.btnCountrySearch.TabIndex = 61;
			this.tt.SetToolTip(this.btnCountrySearch, "选择国家");
			this.btnCountrySearch.Click += new System.EventHandler(this.btnCountrySearch_Click);
			// 
			// txtCityName
			// 
			this.txtCityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCityName.Location = new System.Drawing.Point(432, 176);
			this.txtCityName.MaxLength = 50;
			this.txtCityName.Name = "txtCityName";
			this.txtCityName.Size = new System.Drawing.Size(104, 21);
			this.txtCityName.TabIndex = 54;
			this.txtCityName.Text = "";
			// 
			// lblCityName
			// 
			this.lblCityName.Location = new System.Drawing.Point(376, 179);
			this.lblCityName.Name = "lblCityName";
			this.lblCityName.Size = new System.Drawing.Size(64, 16);
			this.lblCityName.TabIndex = 53;
			this.lblCityName.Text = "所属城市";
			// 
			// txtProvinceName
			// 
			this.txtProvinceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProvinceName.Location = new System.Drawing.Point(248, 176);
			this.txtProvinceName.MaxLength = 50;
			this.txtProvinceName.Name = "txtProvinceName";
			this.txtProvinceName.Size = new System.Drawing.Size(104, 21);
			this.txtProvinceName.TabIndex = 52;
			this.txtProvinceName.Text = "";
			// 
			// lblProvinceName
            // 
			this.lblProvinceName.Location = new System.Drawing.Point(192, 179);
			this.lblProvinceName.Name = "lblProvinceName";
			this.lblProvinceName.Size = new System.Drawing.Size(64, 16);
			this.lblProvinceName.TabIndex = 51;
			this.lblProvinceName.Text = "所属省份";
			// 
			// txtCountryName
			// 
			this.txtCountryName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCountryName.Location = new System.Drawing.Point(64, 176);
			this.txtCountryName.MaxLength = 50;
			this.txtCountryName.Name = "txtCountryName";
			this.txtCountryName.Size = new System.Drawing.Size(104, 21);
			this.txtCountryName.TabIndex = 50;
			this.txtCountryName.Text = "";
			// 
			// lblCountryName
			// 
			this.lblCountryName.Location = new System.Drawing.Point(8, 179);
			this.lblCountryName.Name = "lblCountryName";
			this.lblCountryName.Size = new System.Drawing.Size(64, 16);
			this.lblCountryName.TabIndex = 49;
			this.lblCountryName.Text = "所属国家";
			// 
			// txtBusinessLicence
			// 
			this.txtBusinessLicence.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtBusinessLicence.Location = new System.Drawing.Point(432, 144);
			this.txtBusinessLicence.MaxLength = 50;
			this.txtBusinessLicence.Name = "txtBusinessLicence";
			this.txtBusinessLicence.Size = new System.Drawing.Size(240, 21);
			this.txtBusinessLicence.TabIndex = 47;
			this.txtBusinessLicence.Text = "";
			// 
			// lblBusinessLicence
			// 
			this.lblBusinessLicence.Location = new System.Drawing.Point(376, 147);
			this.lblBusinessLicence.Name = "lblBusinessLicence";
			this.lblBusinessLicence.TabIndex = 46;
			this.lblBusinessLicence.Text = "营业执照";
			// 
			// dtpStartDate
			// 
			this.dtpStartDate.Location = new System.Drawing.Point(64, 144);
			this.dtpStartDate.Name = "dtpStartDate";
			this.dtpStartDate.Size = new System.Drawing.Size(120, 21);
			this.dtpStartDate.TabIndex = 45;
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.Location = new System.Drawing.Point(248, 144);
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(120, 21);
			this.dtpEndDate.TabIndex = 44;
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(192, 147);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(72, 23);
			this.lblEndDate.TabIndex = 43;
			this.lblEndDate.Text = "结束日期";
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(8, 144);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(72, 23);
			this.lblStartDate.TabIndex = 41;
			this.lblStartDate.Text = "开始日期";
			// 
			// txtCompanyRegistCount
			// 
			this.txtCompanyRegistCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyRegistCount.Location = new System.Drawing.Point(560, 208);
			this.txtCompanyRegistCount.MaxLength = 30;
			this.txtCompanyRegistCount.Name = "txtCompanyRegistCount";
			this.txtCompanyRegistCount.Size = new System.Drawing.Size(112, 21);
			this.txtCompanyRegistCount.TabIndex = 39;
			this.txtCompanyRegistCount.Text = "";
			// 
			// lblCompanyRegistCount
			// 
			this.lblCompanyRegistCount.Location = new System.Drawing.Point(560, 179);
			this.lblCompanyRegistCount.Name = "lblCompanyRegistCount";
			this.lblCompanyRegistCount.TabIndex = 38;
			this.lblCompanyRegistCount.Text = "注册资金";
			// 
			// txtCompanyMan
			// 
			this.txtCompanyMan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyMan.Location = new System.Drawing.Point(64, 16);
			this.txtCompanyMan.MaxLength = 4;
			this.txtCompanyMan.Name = "txtCompanyMan";
			this.txtCompanyMan.Size = new System.Drawing.Size(120, 21);
			this.txtCompanyMan.TabIndex = 34;
			this.txtCompanyMan.Text = "";
			// 
			// lblCompanyMan
			// 
			this.lblCompanyMan.Location = new System.Drawing.Point(8, 19);
			this.lblCompanyMan.Name = "lblCompanyMan";
			this.lblCompanyMan.Size = new System.Drawing.Size(64, 19);
			this.lblCompanyMan.TabIndex = 33;
			this.lblCompanyMan.Text = "公司法人";
			// 
			// txtCompanyTaxAccounts
			// 
			this.txtCompanyTaxAccounts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyTaxAccounts.Location = new System.Drawing.Point(432, 112);
			this.txtCompanyTaxAccounts.MaxLength = 50;
			this.txtCompanyTaxAccounts.Name = "txtCompanyTaxAccounts";
			this.txtCompanyTaxAccounts.Size = new System.Drawing.Size(240, 21);
			this.txtCompanyTaxAccounts.TabIndex = 32;
			this.txtCompanyTaxAccounts.Text = "";
			// 
			// lblCompanyTaxAccounts
			// 
			this.lblCompanyTaxAccounts.Location = new System.Drawing.Point(376, 115);
			this.lblCompanyTaxAccounts.Name = "lblCompanyTaxAccounts";
			this.lblCompanyTaxAccounts.TabIndex = 31;
			this.lblCompanyTaxAccounts.Text = "公司税号";
			// 
			// txtCompanyBankAccounts
			// 
			this.txtCompanyBankAccounts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyBankAccounts.Location = new System.Drawing.Point(432, 80);
			this.txtCompanyBankAccounts.MaxLength = 50;
			this.txtCompanyBankAccounts.Name = "txtCompanyBankAccounts";
			this.txtCompanyBankAccounts.Size = new System.Drawing.Size(240, 21);
			this.txtCompanyBankAccounts.TabIndex = 30;
			this.txtCompanyBankAccounts.Text = "";
			// 
			// lblCompanyBankAccount
			// 
			this.lblCompanyBankAccount.Location = new System.Drawing.Point(376, 83);
			this.lblCompanyBankAccount.Name = "lblCompanyBankAccount";
			this.lblCompanyBankAccount.TabIndex = 29;
			this.lblCompanyBankAccount.Text = "公司帐号";
			// 
			// txtCompanyBank
			// 
			this.txtCompanyBank.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyBank.Location = new System.Drawing.Point(432, 48);
			this.txtCompanyBank.MaxLength = 50;
			this.txtCompanyBank.Name = "txtCompanyBank";
			this.txtCompanyBank.Size = new System.Drawing.Size(240, 21);
			this.txtCompanyBank.TabIndex = 28;
			this.txtCompanyBank.Text = "";
			// 
			// lblCompanyBank
			// 
			this.lblCompanyBank.Location = new System.Drawing.Point(376, 51);
			this.lblCompanyBank.Name = "lblCompanyBank";
			this.lblCompanyBank.TabIndex = 27;
			this.lblCompanyBank.Text = "开户银行";
			// 
			// txtCompanyReportHeader
			// 
			this.txtCompanyReportHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyReportHeader.Location = new System.Drawing.Point(432, 16);
			this.txtCompanyReportHeader.MaxLength = 25;
			this.txtCompanyReportHeader.Name = "txtCompanyReportHeader";
			this.txtCompanyReportHeader.Size = new System.Drawing.Size(240, 21);
			this.txtCompanyReportHeader.TabIndex = 26;
			this.txtCompanyReportHeader.Text = "";
			// 
			// txtCompanyShortName
			// 
			this.txtCompanyShortName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyShortName.Location = new System.Drawing.Point(248, 80);
			this.txtCompanyShortName.MaxLength = 15;
			this.txtCompanyShortName.Name = "txtCompanyShortName";
			this.txtCompanyShortName.Size = new System.Drawing.Size(120, 21);
			this.txtCompanyShortName.TabIndex = 25;
			this.txtCompanyShortName.Text = "";
			// 
			// txtCompanyWebSite
			// 
			this.txtCompanyWebSite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyWebSite.Location = new System.Drawing.Point(248, 112);
			this.txtCompanyWebSite.MaxLength = 50;
			this.txtCompanyWebSite.Name = "txtCompanyWebSite";
			this.txtCompanyWebSite.Size = new System.Drawing.Size(120, 21);
			this.txtCompanyWebSite.TabIndex = 24;
			this.txtCompanyWebSite.Text = "";
			// 
			// txtCompanyLinkman
			// 
			this.txtCompanyLinkman.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyLinkman.Location = new System.Drawing.Point(248, 16);
			this.txtCompanyLinkman.MaxLength = 4;
			this.txtCompanyLinkman.Name = "txtCompanyLinkman";
			this.txtCompanyLinkman.Size = new System.Drawing.Size(120, 21);
			this.txtCompanyLinkman.TabIndex = 23;
			this.txtCompanyLinkman.Text = "";
			// 
			// txtCompanyLinkmanPhone
			// 
			this.txtCompanyLinkmanPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyLinkmanPhone.Location = new System.Drawing.Point(248, 48);
			this.txtCompanyLinkmanPhone.MaxLength = 20;
			this.txtCompanyLinkmanPhone.Name = "txtCompanyLinkmanPhone";
			this.txtCompanyLinkmanPhone.Size = new System.Drawing.Size(120, 21);
			this.txtCompanyLinkmanPhone.TabIndex = 22;
			this.txtCompanyLinkmanPhone.Text = "";
			// 
			// txtCompanyPhone
			// 
			this.txtCompanyPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyPhone.Location = new System.Drawing.Point(64, 48);
			this.txtCompanyPhone.MaxLength = 20;
			this.txtCompanyPhone.Name = "txtCompanyPhone";
			this.txtCompanyPhone.Size = new System.Drawing.Size(120, 21);
			this.txtCompanyPhone.TabIndex = 21;
			this.txtCompanyPhone.Text = "";
			// 
			// txtCompanyEmail
			// 
			this.txtCompanyEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyEmail.Location = new System.Drawing.Point(64, 112);
			this.txtCompanyEmail.MaxLength = 50;
			this.txtCompanyEmail.Name = "txtCompanyEmail";
			this.txtCompanyEmail.Size = new System.Drawing.Size(120, 21);
			this.txtCompanyEmail.TabIndex = 19;
			this.txtCompanyEmail.Text = "";
			// 
			// txtCompanyAddress
			// 
			this.txtCompanyAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyAddress.Location = new System.Drawing.Point(64, 208);
			this.txtCompanyAddress.MaxLength = 75;
			this.txtCompanyAddress.Name = "txtCompanyAddress";
			this.txtCompanyAddress.Size = new System.Drawing.Size(472, 21);
            this.txtCompanyAddress.TabIndex = 18;
			this.txtCompanyAddress.Text = "";
			// 
			// txtCompanyFax
			// 
			this.txtCompanyFax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCompanyFax.Location = new System.Drawing.Point(64, 80);
			this.txtCompanyFax.MaxLength = 20;
			this.txtCompanyFax.Name = "txtCompanyFax";
			this.txtCompanyFax.Size = new System.Drawing.Size(120, 21);
			this.txtCompanyFax.TabIndex = 15;
			this.txtCompanyFax.Text = "";
			// 
			// lblCompanyShortName
			// 
			this.lblCompanyShortName.Location = new System.Drawing.Point(192, 83);
			this.lblCompanyShortName.Name = "lblCompanyShortName";
			this.lblCompanyShortName.Size = new System.Drawing.Size(72, 16);
			this.lblCompanyShortName.TabIndex = 11;
			this.lblCompanyShortName.Text = "公司简称";
			// 
			// lblCompanyLinkmanPhone
			// 
			this.lblCompanyLinkmanPhone.Location = new System.Drawing.Point(192, 51);
			this.lblCompanyLinkmanPhone.Name = "lblCompanyLinkmanPhone";
			this.lblCompanyLinkmanPhone.Size = new System.Drawing.Size(56, 16);
			this.lblCompanyLinkmanPhone.TabIndex = 6;
			this.lblCompanyLinkmanPhone.Text = "联系电话";
			// 
			// lblCompanyLinkman
			// 
			this.lblCompanyLinkman.Location = new System.Drawing.Point(192, 19);
			this.lblCompanyLinkman.Name = "lblCompanyLinkman";
			this.lblCompanyLinkman.Size = new System.Drawing.Size(56, 16);
			this.lblCompanyLinkman.TabIndex = 5;
			this.lblCompanyLinkman.Text = "联系人员";
			// 
			// lblCompanyAddress
			// 
			this.lblCompanyAddress.Location = new System.Drawing.Point(8, 208);
			this.lblCompanyAddress.Name = "lblCompanyAddress";
			this.lblCompanyAddress.Size = new System.Drawing.Size(64, 16);
			this.lblCompanyAddress.TabIndex = 4;
			this.lblCompanyAddress.Text = "公司地址";
			// 
			// lblCompanyFax
			// 
			this.lblCompanyFax.Location = new System.Drawing.Point(8, 80);
			this.lblCompanyFax.Name = "lblCompanyFax";
			this.lblCompanyFax.Size = new System.Drawing.Size(56, 16);
			this.lblCompanyFax.TabIndex = 3;
			this.lblCompanyFax.Text = "公司传真";
			// 
			// lblCompanyPhone
			// 
			this.lblCompanyPhone.Location = new System.Drawing.Point(8, 48);
			this.lblCompanyPhone.Name = "lblCompanyPhone";
			this.lblCompanyPhone.Size = new System.Drawing.Size(64, 16);
			this.lblCompanyPhone.TabIndex = 2;
			this.lblCompanyPhone.Text = "公司电话";
			// 
			// lblCompanyEmail
			// 
			this.lblCompanyEmail.Location = new System.Drawing.Point(8, 112);
			this.lblCompanyEmail.Name = "lblCompanyEmail";
			this.lblCompanyEmail.Size = new System.Drawing.Size(64, 16);
			this.lblCompanyEmail.TabIndex = 1;
			this.lblCompanyEmail.Text = "电子邮箱";
			// 
			// lblCompanyWebSite
			// 
			this.lblCompanyWebSite.Location = new System.Drawing.Point(192, 115);
			this.lblCompanyWebSite.Name = "lblCompanyWebSite";
			this.lblCompanyWebSite.Size = new System.Drawing.Size(64, 16);
			this.lblCompanyWebSite.TabIndex = 0;
			this.lblCompanyWebSite.Text = "公司网址";
			// 
			// lblCompanyReportHeader
			// 
			this.lblCompanyReportHeader.Location = new System.Drawing.Point(376, 19);
			this.lblCompanyReportHeader.Name = "lblCompanyReportHeader";
			this.lblCompanyReportHeader.TabIndex = 9;
			this.lblCompanyReportHeader.Text = "报表标题";
			// 
			// gbRemark
			// 
			this.gbRemark.Controls.Add(this.txtRemark);
			this.gbRemark.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.gbRemark.Location = new System.Drawing.Point(8, 352);
			this.gbRemark.Name = "gbRemark";
			this.gbRemark.Size = new System.Drawing.Size(680, 80);
			this.gbRemark.TabIndex = 59;
			this.gbRemark.TabStop = false;
			this.gbRemark.Text = "备注";
			// 
			// txtRemark
			// 
			this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRemark.Location = new System.Drawing.Point(8, 16);
			this.txtRemark.MaxLength = 125;
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtRemark.Size = new System.Drawing.Size(664, 56);
			this.txtRemark.TabIndex = 0;
			this.txtRemark.Text = "";
			// 
			// frmCompanyInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(690, 439);
			this.Controls.Add(this.gbBasicInfo);
			this.Controls.Add(this.gbSetInfo);
			this.Controls.Add(this.gbRemark);
			this.Name = "frmCompanyInput";
			this.Text = "公司资料设置";
			this.Load += new System.EventHandler(this.frmCompanyInput_Load);
			this.Controls.SetChildIndex(this.pn, 0);
			this.Controls.SetChildIndex(this.lblQuery, 0);
			this.Controls.SetChildIndex(this.txtQuery, 0);
			this.Controls.SetChildIndex(this.tb, 0);
			this.Controls.SetChildIndex(this.lblNavigation, 0);
			this.Controls.SetChildIndex(this.txtNavigation, 0);
			this.Controls.SetChildIndex(this.gbRemark, 0);
			this.Controls.SetChildIndex(this.gbSetInfo, 0);
			this.Controls.SetChildIndex(this.gbBasicInfo, 0);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.pn.ResumeLayout(false);
			this.gbBasicInfo.ResumeLayout(false);
			this.gbSetInfo.ResumeLayout(false);
			this.gbRemark.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// The menu is disabled before the fetch, so it stays disabled even on failure; each
		/// failure path calls ZeroButton and sets isError, which lets button 9 close the form
		/// without offering to save.
		/// </summary>
		private void frmCompanyInput_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent,assist);
			try 
			{ 
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				companys = company.GetCompanys(assist.CompanyId);
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
			catch (Exception error)
			{
				// The exception skips the cursor reset inside the try block, so it is repeated
				// here.
				this.Cursor = System.Windows.Forms.Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton();
				this.isError = true;
				return;
			}
			// A null result without an exception is reported as a database error and gets the same
			// recovery as a thrown one.
			if (companys == null) 
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton();
				this.isError = true;
			}
			else 
			{
				// BindData throws if a binding names a column the Companys table lacks, so a
				// schema mismatch shows up here instead of crashing the load.
				try 
				{ 
					BindData();
				}
				catch (Exception error)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					ZeroButton();
					this.isError = true;
				}
			}
		}
		/// <summary>
		/// Indexes 6, 7 and 8 are the save, undo and print cases of tb_ButtonClick; index 9 (close)
		/// stays enabled so the user can still leave after an error.
		/// </summary>
		private void ZeroButton()
		{
			this.tb.Buttons[6].Enabled = false;
			this.tb.Buttons[7].Enabled = false;
			this.tb.Buttons[8].Enabled = false;
		}
		/// <summary>
		/// Every binding uses the "Companys.Column" path on the same DataSet, so all controls share
		/// one position in the Companys table and show the same row. Calling this a second time
		/// would try to bind the same properties again, which WinForms rejects with an exception.
		/// </summary>
		private void BindData()
		{
			this.txtCompanyId.DataBindings.Add("Text",companys,"Companys.CompanyId");
			this.txtCompanyName.DataBindings.Add("Text" ,companys, "Companys.CompanyName");
			this.txtCompanyMan.DataBindings.Add("Text",companys,"Companys.CompanyMan");
			this.txtCompanyPhone.DataBindings.Add("Text" ,companys, "Companys.CompanyPhone");
			this.txtCompanyFax.DataBindings.Add("Text" ,companys, "Companys.CompanyFax");
			this.txtCompanyLinkman.DataBindings.Add("Text" ,companys, "Companys.CompanyLinkman");
			this.txtCompanyLinkmanPhone.DataBindings.Add("Text" ,companys, "Companys.CompanyLinkmanPhone");
			this.txtCompanyShortName.DataBindings.Add("Text" ,companys,"Companys.CompanyShortName");
			this.txtCompanyEmail.DataBindings.Add("Text" ,companys, "Companys.CompanyEmail");
			this.txtCompanyWebSite.DataBindings.Add("Text" ,companys, "Companys.CompanyWebSite");
			this.dtpStartDate.DataBindings.Add("Value" ,companys, "Companys.CompanyStartDate");
			this.dtpEndDate.DataBindings.Add("Value" ,companys, "Companys.CompanyEndDate");
			this.txtCompanyAddress.DataBindings.Add("Text" ,companys, "Companys.CompanyAddress");
			this.txtCompanyReportHeader.DataBindings.Add("Text" ,companys, "Companys.CompanyReportHeader");
			this.txtCompanyBank.DataBindings.Add("Text",companys,"Companys.CompanyBank");
			this.txtCompanyBankAccounts.DataBindings.Add("Text",companys,"Companys.CompanyBankAccounts");
			this.txtCompanyTaxAccounts.DataBindings.Add("Text" ,companys, "Companys.CompanyTaxAccounts");
			this.txtCompanyRegistCount.DataBindings.Add("Text" ,companys, "Companys.CompanyRegistCount");
			this.txtBusinessLicence.DataBindings.Add("Text", companys, "Companys.CompanyBusinessLicence");
			this.txtCountryName.DataBindings.Add("Text", companys, "Companys.CountryName");
			this.txtProvinceName.DataBindings.Add("Text", companys, "Companys.ProvinceName");
			this.txtCityName.DataBindings.Add("Text", companys, "Companys.CityName");
			this.txtRemark.DataBindings.Add("Text",companys,"Companys.Remark");
		}

		/// <summary>
		/// Runs after a successful save, so later report titles built from
		/// assist.CompanyReportHeader, such as the print case, use the saved header.
		/// </summary>
		private void SetInitial()
		{
			assist.CompanyReportHeader = this.txtCompanyReportHeader.Text;
		}

		/// <summary>
		/// The chooser returns its pick through the static Assist.CountryName; an empty string
		/// means nothing was chosen, and the value is reset afterwards so a later dialog does not
		/// see a stale pick.
		/// </summary>
		private void btnCountrySearch_Click(object sender, System.EventArgs e)
		{
			if ( companys != null )
			{
				try
				{
					frmCountryChoose frmCountry = new frmCountryChoose(companys.Tables["Countrys"]);
					frmCountry.ShowDialog();
					if ( Assist.CountryName != "" )
					{
						this.txtCountryName.Text = Assist.CountryName;
						Assist.CountryName = "";
					}
				}
				catch ( Exception error)
				{
					MessageBox.Show( error.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}
    
		/// <summary>
		/// The province chooser gets the country table as well, alongside the province table.
		/// </summary>
		private void btnProvinceSearch_Click(object sender, System.EventArgs e)
		{
			if ( companys != null )
			{
				try
				{
					frmProvinceChoose frmProvince = new frmProvinceChoose(companys.Tables["Countrys"],companys.Tables["Provinces"]);
					frmProvince.ShowDialog();
					if ( Assist.ProvinceName != "" )
					{
						this.txtProvinceName.Text = Assist.ProvinceName;
						Assist.ProvinceName = "";
					}
				}
				catch ( Exception error)
				{
					MessageBox.Show( error.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}
    
		/// <summary>
		/// Same handshake as the other choosers, through Assist.CityName, with the country,
		/// province and city tables passed in.
		/// </summary>
		private void btnCitySearch_Click(object sender, System.EventArgs e)
		{
			if ( companys != null )
			{
				try
				{
					frmCityChoose frmCity = new frmCityChoose(companys.Tables["Countrys"] ,companys.Tables["Provinces"],companys.Tables["Citys"]);
					frmCity.ShowDialog();
					if ( Assist.CityName != "" )
					{
						this.txtCityName.Text = Assist.CityName;
						Assist.CityName = "";
					}
				}
				catch ( Exception error)
				{
					MessageBox.Show( error.Message ,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}
    
		/// <summary>
		/// A pick is detected by a non-empty AreaId, but only AreaName is written, into the address
		/// box; both static fields are cleared afterwards.
		/// </summary>
		private void btnAreaSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (companys != null)
				{
					frmAreaChoose frmArea = new frmAreaChoose(companys.Tables["Areas"]);
					frmArea.ShowDialog();
					if (Assist.AreaId != "")
					{
						this.txtCompanyAddress.Text = Assist.AreaName;
						Assist.AreaId = "";
						Assist.AreaName = "";
					}
				}
			}
			catch (Exception error)
			{
				MessageBox.Show(error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Dispatches on the button's index in tb.Buttons rather than on the button object, so
		/// reordering the base toolbar changes which action each button performs.
		/// </summary>
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch ( this.tb.Buttons.IndexOf(e.Button) )
			{
				case 6:
					// UpdateTrace runs before GetChanges so that whatever it writes into the
					// Companys rows is included in the change set sent to the server.
					if ( CheckChanged(this.BindingContext, companys, "Companys") )
					{
						UpdateTrace(companys,"Companys",assist.EmployeeId);
						try 
						{ 
							this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
							string error = company.UpdateCompanys( companys.GetChanges());
							this.Cursor = System.Windows.Forms.Cursors.Default;
							// Success is judged by the returned message not containing the failure
							// marker; the message itself is shown either way. AcceptChanges runs
							// only on success, so a failed save keeps the edits pending for
							// another try.
							if (error.IndexOf("失败") == -1)
							{
								companys.AcceptChanges();
								SetInitial();
								MessageBox.Show(error,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);                   
							}
							else
							{
								MessageBox.Show(error,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
                  
							}
						}
						catch (Exception error)
						{
							this.Cursor = System.Windows.Forms.Cursors.Default;
							MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
					}
					break;
				case 7:
					try
					{
						// RejectChanges reverts every table in the DataSet to its last accepted
						// state, and the bound controls then show the reverted row.
						if ( CheckChanged(this.BindingContext, companys, "Companys") )
										companys.RejectChanges();
					}
					catch (Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8:
					// The finally block restores this directory however the case ends, including
					// the early breaks inside the try block.
					string myCurrentDir = System.IO.Directory.GetCurrentDirectory();
					try		
					{
																	
						// The return value is ignored here.
						CheckChanged(this.BindingContext, companys, "Companys");
						string rptPath = "";
						// Looks for the report next to the current directory first, then two
						// levels up; for example, a process started in bin\Debug finds
						// ..\..\CrystalReport.
						if (System.IO.File.Exists("CrystalReport\\crtCompanyInput.rpt"))
							rptPath = "CrystalReport\\crtCompanyInput.rpt";
						else if (System.IO.File.Exists("..\\..\\CrystalReport\\crtCompanyInput.rpt"))
							rptPath = "..\\..\\CrystalReport\\crtCompanyInput.rpt";
						else
						{
							rptPath = "";
							MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
						}
						if ( companys == null )
							{
								MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}

						// The title is the stored report header plus a fixed suffix, and the
						// company id shown on screen is passed along with the whole DataSet.
						frmCrystalReport frmReport = new frmCrystalReport(companys,rptPath,assist.CompanyReportHeader + "详细资料",this.txtCompanyId.Text);
						frmReport.ShowDialog();
						   
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(myCurrentDir);
					}
					break;
				case 9:
					// After a load error nothing is bound, so the close skips the unsaved-changes
					// check.
					if (!this.isError)
						if (CheckChanged(this.BindingContext, companys, "Companys"))
						{
							// Yes saves and closes only if the save succeeds; No closes without
							// saving; Cancel falls through and leaves the form open. AcceptChanges
							// is not called here because the form is closing.
							DialogResult result = MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if (result == DialogResult.Yes)
							{
								UpdateTrace(companys, "Companys", assist.EmployeeId);
								try 
								{ 
									this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
									string error = company.UpdateCompanys(companys.GetChanges());
									this.Cursor = System.Windows.Forms.Cursors.Default;
									if (error.IndexOf("失败") == -1)
									{
										SetInitial();
										MessageBox.Show(error,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
										// Every close path re-enables the menu first, undoing the
										// UnableMenu call from Load.
										ClientAssist.EnableMenu(this.MdiParent,assist);
										this.Close();               
									}
									else
									{
										MessageBox.Show(error,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						
									}
								}
								catch (Exception error)
								{
									this.Cursor = System.Windows.Forms.Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								}
							}
							else if (result == DialogResult.No)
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
					else
					{
						ClientAssist.EnableMenu(this.MdiParent,assist);
						this.Close();
					}
					break;

			}
		}
	}
}
