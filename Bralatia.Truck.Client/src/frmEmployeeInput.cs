/*
 * Shows an MDI child window for finding employees of the current company and editing their
 * records. On Load it fetches short lists of positions, departments, roles, diplomas and
 * employees, which feed the pickers in the query group. A search passes the query fields to
 * GetEmployees and keeps the result in employees: its Employees table is bound to the detail
 * controls and listed in lv, and its other tables feed the detail pickers. Navigation, add,
 * delete, save, undo, print and exit all run through tb_ButtonClick and share the one
 * CurrencyManager from BindingContext[employees,"Employees"]. Chooser dialogs return their picks
 * through static Assist fields, which each handler clears after reading. The isNew flag, set by
 * the add case, decides which checks SaveEmployees runs, and ShowInfo refreshes the unbound photo
 * and lookup names after every move.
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
	/// 员工资料录入：按员工资料查询的条件查询员工，再浏览、新增、删除、修改、保存（字段同员工资料新增）。
	/// </summary>
	public class frmEmployeeInput : frmSuperChild5Child1
	{
		/// <summary>
		/// Controls without the 1 suffix, together with the read-only name boxes beside them, sit
		/// in gbQuery and only build the search. The suffixed controls and the other detail fields
		/// are bound to the current employee row.
		/// </summary>
		private System.Windows.Forms.ComboBox cboEmployeeIsCaptain;
		private System.Windows.Forms.Label lblEmployeeIsCaptain;
		private System.Windows.Forms.Button btnDiplomaSearch;
		private System.Windows.Forms.TextBox txtDiplomaName;
		private System.Windows.Forms.Label lblDiplomaName;
		private System.Windows.Forms.Button btnSexSearch;
		private System.Windows.Forms.TextBox txtEmployeeSex;
		private System.Windows.Forms.Button btnPositionSearch;
		private System.Windows.Forms.TextBox txtPositionId;
		private System.Windows.Forms.Label lblPositionId;
		private System.Windows.Forms.Label lblEmployeeSex;
		private System.Windows.Forms.TextBox txtEmployeeName;
		private System.Windows.Forms.Label lblEmployeeName;
		private System.Windows.Forms.TextBox txtEmployeeId;
		private System.Windows.Forms.Label lblEmployeeId;
		private System.Windows.Forms.TextBox txtPositionName;
		private System.Windows.Forms.TextBox txtDepartmentName;
		private System.Windows.Forms.Button btnDepartmentSearch;
		private System.Windows.Forms.TextBox txtDepartmentId;
		private System.Windows.Forms.Label lblDepartmentId;
		private System.Windows.Forms.TextBox txtRoleName;
		private System.Windows.Forms.Button btnRoleSearch;
		private System.Windows.Forms.TextBox txtRoleId;
		private System.Windows.Forms.Label lblRoleId;
		private System.Windows.Forms.Button btnEmployeeNameSearch;
		/// <summary>
		/// gbBasicInfo and gbInfo go on panel pn1, and gbContact and gbRemark go on pn2, as set in
		/// InitializeComponent.
		/// </summary>
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.Label lblEmployeeId1;
		private System.Windows.Forms.TextBox txtEmployeeId1;
		private System.Windows.Forms.Label lblEmployeeName1;
		private System.Windows.Forms.TextBox txtEmployeeName1;
		private System.Windows.Forms.Label lblEmployeeSex1;
		private System.Windows.Forms.TextBox txtEmployeeSex1;
		private System.Windows.Forms.Button btnSexSearch1;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.Label lblPositionId1;
		private System.Windows.Forms.TextBox txtPositionId1;
		private System.Windows.Forms.Button btnPositionSearch1;
		private System.Windows.Forms.Label lblPositionName1;
		private System.Windows.Forms.TextBox txtPositionName1;
		private System.Windows.Forms.Button btnEmployeeImage;
		private System.Windows.Forms.PictureBox pb1;
		private System.Windows.Forms.Label lblDepartmentId1;
		private System.Windows.Forms.TextBox txtDepartmentId1;
		private System.Windows.Forms.Button btnDepartmentSearch1;
		private System.Windows.Forms.Label lblDepartmentName1;
		private System.Windows.Forms.TextBox txtDepartmentName1;
		private System.Windows.Forms.Button btnClearEmployeeImage;
		private System.Windows.Forms.Label lblRoleId1;
		private System.Windows.Forms.TextBox txtRoleId1;
		private System.Windows.Forms.Button btnRoleSearch1;
		private System.Windows.Forms.Label lblRoleName1;
		private System.Windows.Forms.TextBox txtRoleName1;
		private System.Windows.Forms.Label lblEmployeeNation;
		private System.Windows.Forms.TextBox txtEmployeeNation;
		private System.Windows.Forms.Button btnNationSearch;
		private System.Windows.Forms.Label lblEmployeeIdentity;
		private System.Windows.Forms.TextBox txtEmployeeIdentity;
		private System.Windows.Forms.Label lblEmployeeBirthday;
		private System.Windows.Forms.DateTimePicker dtpEmployeeBirthday;
		private System.Windows.Forms.Label lblDiplomaName1;
		private System.Windows.Forms.TextBox txtDiplomaName1;
		private System.Windows.Forms.Button btnDiplomaSearch1;
		private System.Windows.Forms.Label lblTechnicalName;
		private System.Windows.Forms.TextBox txtTechnicalName;
		private System.Windows.Forms.Label lblEmployeeWorkingDate;
		private System.Windows.Forms.DateTimePicker dtpEmployeeWorkingDate;
		private System.Windows.Forms.Label lblSubjectName;
		private System.Windows.Forms.TextBox txtSubjectName;
		private System.Windows.Forms.Button btnSubjectSearch;
		private System.Windows.Forms.Label lblSchoolName;
		private System.Windows.Forms.TextBox txtSchoolName;
		private System.Windows.Forms.Label lblEmployeeStartDate;
		private System.Windows.Forms.DateTimePicker dtpEmployeeStartDate;
		private System.Windows.Forms.Label lblEmployeePolitical;
		private System.Windows.Forms.TextBox txtEmployeePolitical;
		private System.Windows.Forms.CheckBox chkEmployeeIsCaptain;
		private System.Windows.Forms.CheckBox chkEmployeeIsMarry;
		private System.Windows.Forms.Button btnPassword;
		private System.Windows.Forms.GroupBox gbContact;
		private System.Windows.Forms.Label lblCountryName;
		private System.Windows.Forms.TextBox txtCountryName;
		private System.Windows.Forms.Button btnCountrySearch;
		private System.Windows.Forms.Label lblProvinceName;
		private System.Windows.Forms.TextBox txtProvinceName;
		private System.Windows.Forms.Button btnProvinceSearch;
		private System.Windows.Forms.Label lblCityName;
		private System.Windows.Forms.TextBox txtCityName;
		private System.Windows.Forms.Button btnCitySearch;
		private System.Windows.Forms.Label lblEmployeePhone;
		private System.Windows.Forms.TextBox txtEmployeePhone;
		private System.Windows.Forms.Label lblEmployeeHandset;
		private System.Windows.Forms.TextBox txtEmployeeHandset;
		private System.Windows.Forms.Label lblEmployeeZipCode;
		private System.Windows.Forms.TextBox txtEmployeeZipCode;
		private System.Windows.Forms.Label lblEmployeeEmail;
		private System.Windows.Forms.TextBox txtEmployeeEmail;
		private System.Windows.Forms.Label lblEmployeeWebSite;
		private System.Windows.Forms.TextBox txtEmployeeWebSite;
		private System.Windows.Forms.Label lblEmployeeAddress;
		private System.Windows.Forms.TextBox txtEmployeeAddress;
		private System.Windows.Forms.Button btnAreaSearch;
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Business objects. The four lookup objects are read only once, in Load; employee is also
		/// used to search, to save and by the password dialog.
		/// </summary>
		private Employees employee = new Employees();
		private Positions position = new Positions();
		private Departments department = new Departments();
		private Roles role = new Roles();
		private Diplomas diploma = new Diplomas();

		/// <summary>
		/// Holds the result of the last search: the Employees table plus the lookup tables
		/// (Positions, Nations, Countrys, Areas and others) that the detail pickers read. It stays
		/// null until the first successful search.
		/// </summary>
		private DataSet employees = null;
		/// <summary>
		/// Loaded once in Load for assist.CompanyId and used only by the query-side pickers and the
		/// TextChanged name lookups.
		/// </summary>
		private DataSet positions = null;
		private DataSet departments = null;
		private DataSet roles = null;
		private DataSet diplomas = null;
		/// <summary>
		/// Serves both the employee-name picker in the query group and the company-wide duplicate
		/// check on a new id in SaveEmployees.
		/// </summary>
		private DataSet employeesName = null;

		/// <summary>
		/// The caller supplies the main MDI window and the shared Assist object; assist gives the
		/// company id, the signed-in employee id and the report header.
		/// </summary>
		public frmEmployeeInput(frmMain parent, Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			this.MdiParent = parent;
			this.assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard designer disposal: components is disposed only on an explicit Dispose, and
			// then the base form always releases its own resources.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEmployeeInput));
			this.cboEmployeeIsCaptain = new System.Windows.Forms.ComboBox();
			this.lblEmployeeIsCaptain = new System.Windows.Forms.Label();
			this.btnDiplomaSearch = new System.Windows.Forms.Button();
			this.txtDiplomaName = new System.Windows.Forms.TextBox();
			this.lblDiplomaName = new System.Windows.Forms.Label();
			this.btnSexSearch = new System.Windows.Forms.Button();
			this.txtEmployeeSex = new System.Windows.Forms.TextBox();
			this.btnPositionSearch = new System.Windows.Forms.Button();
			this.txtPositionId = new System.Windows.Forms.TextBox();
			this.lblPositionId = new System.Windows.Forms.Label();
			this.lblEmployeeSex = new System.Windows.Forms.Label();
			this.txtEmployeeName = new System.Windows.Forms.TextBox();
			this.lblEmployeeName = new System.Windows.Forms.Label();
			this.txtEmployeeId = new System.Windows.Forms.TextBox();
			this.lblEmployeeId = new System.Windows.Forms.Label();
			this.txtPositionName = new System.Windows.Forms.TextBox();
			this.txtDepartmentName = new System.Windows.Forms.TextBox();
			this.btnDepartmentSearch = new System.Windows.Forms.Button();
			this.txtDepartmentId = new System.Windows.Forms.TextBox();
			this.lblDepartmentId = new System.Windows.Forms.Label();
			this.txtRoleName = new System.Windows.Forms.TextBox();
			this.btnRoleSearch = new System.Windows.Forms.Button();
			this.txtRoleId = new System.Windows.Forms.TextBox();
			this.lblRoleId = new System.Windows.Forms.Label();
			this.btnEmployeeNameSearch = new System.Windows.Forms.Button();
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.lblEmployeeId1 = new System.Windows.Forms.Label();
			this.txtEmployeeId1 = new System.Windows.Forms.TextBox();
			this.lblEmployeeName1 = new System.Windows.Forms.Label();
			this.txtEmployeeName1 = new System.Windows.Forms.TextBox();
			this.lblEmployeeSex1 = new System.Windows.Forms.Label();
			this.txtEmployeeSex1 = new System.Windows.Forms.TextBox();
			this.btnSexSearch1 = new System.Windows.Forms.Button();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.lblPositionId1 = new System.Windows.Forms.Label();
			this.txtPositionId1 = new System.Windows.Forms.TextBox();
			this.btnPositionSearch1 = new System.Windows.Forms.Button();
			this.lblPositionName1 = new System.Windows.Forms.Label();
			this.txtPositionName1 = new System.Windows.Forms.TextBox();
			this.btnEmployeeImage = new System.Windows.Forms.Button();
			this.pb1 = new System.Windows.Forms.PictureBox();
			this.lblDepartmentId1 = new System.Windows.Forms.Label();
			this.txtDepartmentId1 = new System.Windows.Forms.TextBox();
			this.btnDepartmentSearch1 = new System.Windows.Forms.Button();
			this.lblDepartmentName1 = new System.Windows.Forms.Label();
			this.txtDepartmentName1 = new System.Windows.Forms.TextBox();
			this.btnClearEmployeeImage = new System.Windows.Forms.Button();
			this.lblRoleId1 = new System.Windows.Forms.Label();
			this.txtRoleId1 = new System.Windows.Forms.TextBox();
			this.btnRoleSearch1 = new System.Windows.Forms.Button();
			this.lblRoleName1 = new System.Windows.Forms.Label();
			this.txtRoleName1 = new System.Windows.Forms.TextBox();
			this.lblEmployeeNation = new System.Windows.Forms.Label();
			this.txtEmployeeNation = new System.Windows.Forms.TextBox();
			this.btnNationSearch = new System.Windows.Forms.Button();
			this.lblEmployeeIdentity = new System.Windows.Forms.Label();
			this.txtEmployeeIdentity = new System.Windows.Forms.TextBox();
			this.lblEmployeeBirthday = new System.Windows.Forms.Label();
			this.dtpEmployeeBirthday = new System.Windows.Forms.DateTimePicker();
			this.lblDiplomaName1 = new System.Windows.Forms.Label();
			this.txtDiplomaName1 = new System.Windows.Forms.TextBox();
			this.btnDiplomaSearch1 = new System.Windows.Forms.Button();
			this.lblTechnicalName = new System.Windows.Forms.Label();
			this.txtTechnicalName = new System.Windows.Forms.TextBox();
			this.lblEmployeeWorkingDate = new System.Windows.Forms.Label();
			this.dtpEmployeeWorkingDate = new System.Windows.Forms.DateTimePicker();
			this.lblSubjectName = new System.Windows.Forms.Label();
			this.txtSubjectName = new System.Windows.Forms.TextBox();
			this.btnSubjectSearch = new System.Windows.Forms.Button();
			this.lblSchoolName = new System.Windows.Forms.Label();
			this.txtSchoolName = new System.Windows.Forms.TextBox();
			this.lblEmployeeStartDate = new System.Windows.Forms.Label();
			this.dtpEmployeeStartDate = new System.Windows.Forms.DateTimePicker();
			this.lblEmployeePolitical = new System.Windows.Forms.Label();
			this.txtEmployeePolitical = new System.Windows.Forms.TextBox();
			this.chkEmployeeIsCaptain = new System.Windows.Forms.CheckBox();
			this.chkEmployeeIsMarry = new System.Windows.Forms.CheckBox();
			this.btnPassword = new System.Windows.Forms.Button();
			this.gbContact = new System.Windows.Forms.GroupBox();
			this.lblCountryName = new System.Windows.Forms.Label();
			this.txtCountryName = new System.Windows.Forms.TextBox();
			this.btnCountrySearch = new System.Windows.Forms.Button();
			this.lblProvinceName = new System.Windows.Forms.Label();
			this.txtProvinceName = new System.Windows.Forms.TextBox();
			this.btnProvinceSearch = new System.Windows.Forms.Button();
			this.lblCityName = new System.Windows.Forms.Label();
			this.txtCityName = new System.Windows.Forms.TextBox();
			this.btnCitySearch = new System.Windows.Forms.Button();
			this.lblEmployeePhone = new System.Windows.Forms.Label();
			this.txtEmployeePhone = new System.Windows.Forms.TextBox();
			this.lblEmployeeHandset = new System.Windows.Forms.Label();
			this.txtEmployeeHandset = new System.Windows.Forms.TextBox();
			this.lblEmployeeZipCode = new System.Windows.Forms.Label();
			this.txtEmployeeZipCode = new System.Windows.Forms.TextBox();
			this.lblEmployeeEmail = new System.Windows.Forms.Label();
			this.txtEmployeeEmail = new System.Windows.Forms.TextBox();
			this.lblEmployeeWebSite = new System.Windows.Forms.Label();
			this.txtEmployeeWebSite = new System.Windows.Forms.TextBox();
			this.lblEmployeeAddress = new System.Windows.Forms.Label();
			this.txtEmployeeAddress = new System.Windows.Forms.TextBox();
			this.btnAreaSearch = new System.Windows.Forms.Button();
			this.gbRemark = new System.Windows.Forms.GroupBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.gbQuery.SuspendLayout();
			this.pn1.SuspendLayout();
			this.pn2.SuspendLayout();
			this.gbBasicInfo.SuspendLayout();
			this.gbInfo.SuspendLayout();
			this.gbContact.SuspendLayout();
			this.gbRemark.SuspendLayout();
			this.SuspendLayout();
			// 
			// lv
			// 
			this.lv.Location = new System.Drawing.Point(8, 136);
			this.lv.Name = "lv";
			this.lv.Size = new System.Drawing.Size(192, 364);
			this.tt.SetToolTip(this.lv, "单击显示该员工资料");
			// 
			// btnOther2
			// 
			this.btnOther2.Location = new System.Drawing.Point(360, 136);
			this.btnOther2.Name = "btnOther2";
			this.btnOther2.Visible = false;
			// 
			// btnOther3
			// 
			this.btnOther3.Location = new System.Drawing.Point(432, 136);
			this.btnOther3.Name = "btnOther3";
			this.btnOther3.Visible = false;
			// 
			// btnOther4
			// 
			this.btnOther4.Location = new System.Drawing.Point(504, 136);
			this.btnOther4.Name = "btnOther4";
			this.btnOther4.Visible = false;
			// 
			// pn3
			// 
			this.pn3.Location = new System.Drawing.Point(208, 224);
			this.pn3.Name = "pn3";
			this.pn3.Size = new System.Drawing.Size(0, 0);
			// 
			// pn4
			// 
			this.pn4.Location = new System.Drawing.Point(208, 224);
			this.pn4.Name = "pn4";
			this.pn4.Size = new System.Drawing.Size(0, 0);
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
			this.gbQuery.Controls.Add(this.btnPositionSearch);
			this.gbQuery.Controls.Add(this.btnRoleSearch);
			this.gbQuery.Controls.Add(this.btnDepartmentSearch);
			this.gbQuery.Controls.Add(this.btnEmployeeNameSearch);
			this.gbQuery.Controls.Add(this.txtRoleName);
			this.gbQuery.Controls.Add(this.txtRoleId);
			this.gbQuery.Controls.Add(this.lblRoleId);
			this.gbQuery.Controls.Add(this.txtDepartmentName);
			this.gbQuery.Controls.Add(this.txtDepartmentId);
			this.gbQuery.Controls.Add(this.lblDepartmentId);
			this.gbQuery.Controls.Add(this.txtPositionName);
			this.gbQuery.Controls.Add(this.cboEmployeeIsCaptain);
			this.gbQuery.Controls.Add(this.lblEmployeeIsCaptain);
			this.gbQuery.Controls.Add(this.btnDiplomaSearch);
			this.gbQuery.Controls.Add(this.txtDiplomaName);
			this.gbQuery.Controls.Add(this.lblDiplomaName);
			this.gbQuery.Controls.Add(this.btnSexSearch);
			this.gbQuery.Controls.Add(this.txtEmployeeSex);
			this.gbQuery.Controls.Add(this.txtPositionId);
			this.gbQuery.Controls.Add(this.lblPositionId);
			this.gbQuery.Controls.Add(this.lblEmployeeSex);
			this.gbQuery.Controls.Add(this.txtEmployeeName);
			this.gbQuery.Controls.Add(this.lblEmployeeName);
			this.gbQuery.Controls.Add(this.txtEmployeeId);
			this.gbQuery.Controls.Add(this.lblEmployeeId);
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
			// 
			// btnOther
			// 
			this.btnOther.Location = new System.Drawing.Point(288, 136);
			this.btnOther.Name = "btnOther";
			this.btnOther.Text = "联系信息";
			// 
			// pn2
			// 
			this.pn2.Controls.Add(this.gbRemark);
			this.pn2.Controls.Add(this.gbContact);
			this.pn2.Location = new System.Drawing.Point(208, 160);
			this.pn2.Name = "pn2";
			this.pn2.Size = new System.Drawing.Size(576, 312);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// cboEmployeeIsCaptain
			// 
			this.cboEmployeeIsCaptain.Location = new System.Drawing.Point(648, 48);
			this.cboEmployeeIsCaptain.Name = "cboEmployeeIsCaptain";
			this.cboEmployeeIsCaptain.Size = new System.Drawing.Size(120, 20);
			this.cboEmployeeIsCaptain.TabIndex = 111;
			// 
			// lblEmployeeIsCaptain
			// 
			this.lblEmployeeIsCaptain.Location = new System.Drawing.Point(592, 51);
			this.lblEmployeeIsCaptain.Name = "lblEmployeeIsCaptain";
			this.lblEmployeeIsCaptain.Size = new System.Drawing.Size(56, 16);
			this.lblEmployeeIsCaptain.TabIndex = 110;
			this.lblEmployeeIsCaptain.Text = "是否主管";
			// 
			// btnDiplomaSearch
			// 
			this.btnDiplomaSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDiplomaSearch.ImageIndex = 12;
			this.btnDiplomaSearch.ImageList = this.il;
			this.btnDiplomaSearch.Location = new System.Drawing.Point(472, 16);
			this.btnDiplomaSearch.Name = "btnDiplomaSearch";
			this.btnDiplomaSearch.Size = new System.Drawing.Size(24, 21);
			this.btnDiplomaSearch.TabIndex = 109;
			this.tt.SetToolTip(this.btnDiplomaSearch, "选择员工学历");
			this.btnDiplomaSearch.Click += new System.EventHandler(this.btnDiplomaSearch_Click);
			// 
			// txtDiplomaName
			// 
			this.txtDiplomaName.BackColor = System.Drawing.SystemColors.Window;
			this.txtDiplomaName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDiplomaName.Location = new System.Drawing.Point(400, 16);
			this.txtDiplomaName.MaxLength = 50;
			this.txtDiplomaName.Name = "txtDiplomaName";
			this.txtDiplomaName.Size = new System.Drawing.Size(80, 21);
			this.txtDiplomaName.TabIndex = 108;
			this.txtDiplomaName.Text = "";
			// 
			// lblDiplomaName
			// 
			this.lblDiplomaName.Location = new System.Drawing.Point(368, 19);
			this.lblDiplomaName.Name = "lblDiplomaName";
			this.lblDiplomaName.Size = new System.Drawing.Size(56, 16);
			this.lblDiplomaName.TabIndex = 107;
			this.lblDiplomaName.Text = "学历";
			// 
			// btnSexSearch
			// 
			this.btnSexSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSexSearch.ImageIndex = 12;
			this.btnSexSearch.ImageList = this.il;
			this.btnSexSearch.Location = new System.Drawing.Point(344, 16);
			this.btnSexSearch.Name = "btnSexSearch";
			this.btnSexSearch.Size = new System.Drawing.Size(24, 21);
			this.btnSexSearch.TabIndex = 106;
			this.tt.SetToolTip(this.btnSexSearch, "选择员工性别");
			this.btnSexSearch.Click += new System.EventHandler(this.btnSexSearch_Click);
			// 
			// txtEmployeeSex
			// 
			this.txtEmployeeSex.BackColor = System.Drawing.SystemColors.Window;
			this.txtEmployeeSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeSex.Location = new System.Drawing.Point(312, 16);
			this.txtEmployeeSex.MaxLength = 2;
			this.txtEmployeeSex.Name = "txtEmployeeSex";
			this.txtEmployeeSex.Size = new System.Drawing.Size(40, 21);
			this.txtEmployeeSex.TabIndex = 105;
			this.txtEmployeeSex.Tag = "男";
			this.txtEmployeeSex.Text = "";
			// 
			// btnPositionSearch
			// 
			this.btnPositionSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPositionSearch.ImageIndex = 12;
			this.btnPositionSearch.ImageList = this.il;
			this.btnPositionSearch.Location = new System.Drawing.Point(744, 16);
			this.btnPositionSearch.Name = "btnPositionSearch";
			this.btnPositionSearch.Size = new System.Drawing.Size(24, 21);
			this.btnPositionSearch.TabIndex = 98;
			this.tt.SetToolTip(this.btnPositionSearch, "选择员工职务");
			this.btnPositionSearch.Click += new System.EventHandler(this.btnPositionSearch_Click);
			// 
			// txtPositionId
			// 
			this.txtPositionId.BackColor = System.Drawing.SystemColors.Window;
			this.txtPositionId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPositionId.Location = new System.Drawing.Point(552, 16);
			this.txtPositionId.MaxLength = 51;
			this.txtPositionId.Name = "txtPositionId";
			this.txtPositionId.Size = new System.Drawing.Size(104, 21);
			this.txtPositionId.TabIndex = 97;
			this.txtPositionId.Text = "";
			this.tt.SetToolTip(this.txtPositionId, "输入职务编号");
			this.txtPositionId.TextChanged += new System.EventHandler(this.txtPositionId_TextChanged);
			// 
			// lblPositionId
			// 
			this.lblPositionId.Location = new System.Drawing.Point(496, 19);
			this.lblPositionId.Name = "lblPositionId";
			this.lblPositionId.Size = new System.Drawing.Size(72, 16);
			this.lblPositionId.TabIndex = 96;
			this.lblPositionId.Text = "职务编号";
			// 
			// lblEmployeeSex
			// 
			this.lblEmployeeSex.Location = new System.Drawing.Point(280, 19);
			this.lblEmployeeSex.Name = "lblEmployeeSex";
			this.lblEmployeeSex.Size = new System.Drawing.Size(56, 16);
			this.lblEmployeeSex.TabIndex = 95;
			this.lblEmployeeSex.Text = "性别";
			// 
			// txtEmployeeName
			// 
			this.txtEmployeeName.BackColor = System.Drawing.Color.White;
			this.txtEmployeeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeName.Location = new System.Drawing.Point(200, 16);
			this.txtEmployeeName.MaxLength = 8;
			this.txtEmployeeName.Name = "txtEmployeeName";
			this.txtEmployeeName.Size = new System.Drawing.Size(64, 21);
			this.txtEmployeeName.TabIndex = 94;
			this.txtEmployeeName.Text = "";
			// 
			// lblEmployeeName
			// 
			this.lblEmployeeName.Location = new System.Drawing.Point(168, 19);
			this.lblEmployeeName.Name = "lblEmployeeName";
			this.lblEmployeeName.Size = new System.Drawing.Size(88, 19);
			this.lblEmployeeName.TabIndex = 93;
			this.lblEmployeeName.Text = "姓名";
			// 
			// txtEmployeeId
			// 
			this.txtEmployeeId.BackColor = System.Drawing.Color.White;
			this.txtEmployeeId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeId.Location = new System.Drawing.Point(64, 16);
			this.txtEmployeeId.MaxLength = 16;
			this.txtEmployeeId.Name = "txtEmployeeId";
			this.txtEmployeeId.Size = new System.Drawing.Size(104, 21);
			this.txtEmployeeId.TabIndex = 92;
			this.txtEmployeeId.Text = "";
			// 
			// lblEmployeeId
			// 
			this.lblEmployeeId.Location = new System.Drawing.Point(8, 19);
			this.lblEmployeeId.Name = "lblEmployeeId";
			this.lblEmployeeId.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeId.TabIndex = 91;
			this.lblEmployeeId.Text = "员工编号";
			// 
			// txtPositionName
			// 
			this.txtPositionName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtPositionName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPositionName.Location = new System.Drawing.Point(648, 16);
			this.txtPositionName.MaxLength = 50;
			this.txtPositionName.Name = "txtPositionName";
			this.txtPositionName.ReadOnly = true;
			this.txtPositionName.Size = new System.Drawing.Size(104, 21);
			this.txtPositionName.TabIndex = 112;
			this.txtPositionName.Text = "";
			// 
			// txtDepartmentName
			// 
			this.txtDepartmentName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDepartmentName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDepartmentName.Location = new System.Drawing.Point(160, 48);
			this.txtDepartmentName.MaxLength = 50;
			this.txtDepartmentName.Name = "txtDepartmentName";
			this.txtDepartmentName.ReadOnly = true;
			this.txtDepartmentName.Size = new System.Drawing.Size(104, 21);
			this.txtDepartmentName.TabIndex = 116;
			this.txtDepartmentName.Text = "";
			// 
			// btnDepartmentSearch
			// 
			this.btnDepartmentSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDepartmentSearch.ImageIndex = 12;
			this.btnDepartmentSearch.ImageList = this.il;
			this.btnDepartmentSearch.Location = new System.Drawing.Point(256, 48);
			this.btnDepartmentSearch.Name = "btnDepartmentSearch";
			this.btnDepartmentSearch.Size = new System.Drawing.Size(24, 21);
			this.btnDepartmentSearch.TabIndex = 115;
			this.tt.SetToolTip(this.btnDepartmentSearch, "选择员工所属部门");
			this.btnDepartmentSearch.Click += new System.EventHandler(this.btnDepartmentSearch_Click);
			// 
			// txtDepartmentId
			// 
			this.txtDepartmentId.BackColor = System.Drawing.SystemColors.Window;
			this.txtDepartmentId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDepartmentId.Location = new System.Drawing.Point(64, 48);
			this.txtDepartmentId.MaxLength = 51;
			this.txtDepartmentId.Name = "txtDepartmentId";
			this.txtDepartmentId.Size = new System.Drawing.Size(104, 21);
			this.txtDepartmentId.TabIndex = 114;
			this.txtDepartmentId.Text = "";
			this.tt.SetToolTip(this.txtDepartmentId, "输入部门编号");
			this.txtDepartmentId.TextChanged += new System.EventHandler(this.txtDepartmentId_TextChanged);
			// 
			// lblDepartmentId
			// 
			this.lblDepartmentId.Location = new System.Drawing.Point(8, 51);
			this.lblDepartmentId.Name = "lblDepartmentId";
			this.lblDepartmentId.Size = new System.Drawing.Size(72, 16);
			this.lblDepartmentId.TabIndex = 113;
			this.lblDepartmentId.Text = "部门编号";
			// 
			// txtRoleName
			// 
			this.txtRoleName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtRoleName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRoleName.Location = new System.Drawing.Point(440, 48);
			this.txtRoleName.MaxLength = 50;
			this.txtRoleName.Name = "txtRoleName";
			this.txtRoleName.ReadOnly = true;
			this.txtRoleName.Size = new System.Drawing.Size(104, 21);
			this.txtRoleName.TabIndex = 120;
			this.txtRoleName.Text = "";
			// 
			// btnRoleSearch
			// 
			this.btnRoleSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnRoleSearch.ImageIndex = 12;
			this.btnRoleSearch.ImageList = this.il;
			this.btnRoleSearch.Location = new System.Drawing.Point(536, 48);
			this.btnRoleSearch.Name = "btnRoleSearch";
			this.btnRoleSearch.Size = new System.Drawing.Size(24, 21);
			this.btnRoleSearch.TabIndex = 119;
			this.tt.SetToolTip(this.btnRoleSearch, "选择员工所属角色");
			this.btnRoleSearch.Click += new System.EventHandler(this.btnRoleSearch_Click);
			// 
			// txtRoleId
			// 
			this.txtRoleId.BackColor = System.Drawing.SystemColors.Window;
			this.txtRoleId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRoleId.Location = new System.Drawing.Point(344, 48);
			this.txtRoleId.MaxLength = 16;
			this.txtRoleId.Name = "txtRoleId";
			this.txtRoleId.Size = new System.Drawing.Size(104, 21);
			this.txtRoleId.TabIndex = 118;
			this.txtRoleId.Text = "";
			this.tt.SetToolTip(this.txtRoleId, "输入角色编号");
			this.txtRoleId.TextChanged += new System.EventHandler(this.txtRoleId_TextChanged);
			// 
			// lblRoleId
			// 
			this.lblRoleId.Location = new System.Drawing.Point(288, 51);
			this.lblRoleId.Name = "lblRoleId";
			this.lblRoleId.Size = new System.Drawing.Size(72, 16);
			this.lblRoleId.TabIndex = 117;
			this.lblRoleId.Text = "角色编号";
			// 
			// btnEmployeeNameSearch
			// 
			this.btnEmployeeNameSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnEmployeeNameSearch.ImageIndex = 12;
			this.btnEmployeeNameSearch.ImageList = this.il;
			this.btnEmployeeNameSearch.Location = new System.Drawing.Point(256, 16);
			this.btnEmployeeNameSearch.Name = "btnEmployeeNameSearch";
			this.btnEmployeeNameSearch.Size = new System.Drawing.Size(24, 21);
			this.btnEmployeeNameSearch.TabIndex = 121;
			this.tt.SetToolTip(this.btnEmployeeNameSearch, "选择员工姓名");
			this.btnEmployeeNameSearch.Click += new System.EventHandler(this.btnEmployeeNameSearch_Click);
			// 
			// gbBasicInfo
			// 
			this.gbBasicInfo.Controls.Add(this.btnSexSearch1);
			this.gbBasicInfo.Controls.Add(this.txtEmployeeSex1);
			this.gbBasicInfo.Controls.Add(this.lblEmployeeSex1);
			this.gbBasicInfo.Controls.Add(this.txtEmployeeName1);
			this.gbBasicInfo.Controls.Add(this.lblEmployeeName1);
			this.gbBasicInfo.Controls.Add(this.txtEmployeeId1);
			this.gbBasicInfo.Controls.Add(this.lblEmployeeId1);
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 8);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(560, 48);
			this.gbBasicInfo.TabIndex = 18;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "基本信息";
			// 
			// lblEmployeeId1
			// 
			this.lblEmployeeId1.Location = new System.Drawing.Point(8, 19);
			this.lblEmployeeId1.Name = "lblEmployeeId1";
			this.lblEmployeeId1.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeId1.TabIndex = 11;
			this.lblEmployeeId1.Text = "员工编号";
			// 
			// txtEmployeeId1
			// 
			this.txtEmployeeId1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtEmployeeId1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeId1.Location = new System.Drawing.Point(64, 16);
			this.txtEmployeeId1.MaxLength = 16;
			this.txtEmployeeId1.Name = "txtEmployeeId1";
			this.txtEmployeeId1.ReadOnly = true;
			this.txtEmployeeId1.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeId1.TabIndex = 12;
			this.txtEmployeeId1.Text = "";
			// 
			// lblEmployeeName1
			// 
			this.lblEmployeeName1.Location = new System.Drawing.Point(192, 19);
			this.lblEmployeeName1.Name = "lblEmployeeName1";
			this.lblEmployeeName1.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeName1.TabIndex = 13;
			this.lblEmployeeName1.Text = "员工姓名";
			// 
			// txtEmployeeName1
			// 
			this.txtEmployeeName1.BackColor = System.Drawing.Color.White;
			this.txtEmployeeName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeName1.Location = new System.Drawing.Point(248, 16);
			this.txtEmployeeName1.MaxLength = 8;
			this.txtEmployeeName1.Name = "txtEmployeeName1";
			this.txtEmployeeName1.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeName1.TabIndex = 14;
			this.txtEmployeeName1.Text = "";
			// 
			// lblEmployeeSex1
			// 
			this.lblEmployeeSex1.Location = new System.Drawing.Point(376, 19);
			this.lblEmployeeSex1.Name = "lblEmployeeSex1";
			this.lblEmployeeSex1.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeSex1.TabIndex = 15;
			this.lblEmployeeSex1.Text = "员工性别";
			// 
			// txtEmployeeSex1
			// 
			this.txtEmployeeSex1.BackColor = System.Drawing.Color.White;
			this.txtEmployeeSex1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeSex1.Location = new System.Drawing.Point(432, 16);
			this.txtEmployeeSex1.MaxLength = 2;
			this.txtEmployeeSex1.Name = "txtEmployeeSex1";
			this.txtEmployeeSex1.Size = new System.Drawing.Size(104, 21);
			this.txtEmployeeSex1.TabIndex = 16;
			this.txtEmployeeSex1.Text = "";
			// 
			// btnSexSearch1
			// 
			this.btnSexSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSexSearch1.ImageIndex = 12;
			this.btnSexSearch1.ImageList = this.il;
			this.btnSexSearch1.Location = new System.Drawing.Point(528, 16);
			this.btnSexSearch1.Name = "btnSexSearch1";
			this.btnSexSearch1.Size = new System.Drawing.Size(24, 21);
			this.btnSexSearch1.TabIndex = 17;
			this.tt.SetToolTip(this.btnSexSearch1, "选择员工性别");
			this.btnSexSearch1.Click += new System.EventHandler(this.btnSexSearch1_Click);
			// 
			// gbInfo
			// 
			this.gbInfo.Controls.Add(this.btnPassword);
			this.gbInfo.Controls.Add(this.chkEmployeeIsMarry);
			this.gbInfo.Controls.Add(this.chkEmployeeIsCaptain);
			this.gbInfo.Controls.Add(this.txtEmployeePolitical);
			this.gbInfo.Controls.Add(this.lblEmployeePolitical);
			this.gbInfo.Controls.Add(this.dtpEmployeeStartDate);
			this.gbInfo.Controls.Add(this.lblEmployeeStartDate);
			this.gbInfo.Controls.Add(this.txtSchoolName);
			this.gbInfo.Controls.Add(this.lblSchoolName);
			this.gbInfo.Controls.Add(this.btnSubjectSearch);
			this.gbInfo.Controls.Add(this.txtSubjectName);
			this.gbInfo.Controls.Add(this.lblSubjectName);
			this.gbInfo.Controls.Add(this.dtpEmployeeWorkingDate);
			this.gbInfo.Controls.Add(this.lblEmployeeWorkingDate);
			this.gbInfo.Controls.Add(this.txtTechnicalName);
			this.gbInfo.Controls.Add(this.lblTechnicalName);
			this.gbInfo.Controls.Add(this.btnDiplomaSearch1);
			this.gbInfo.Controls.Add(this.txtDiplomaName1);
			this.gbInfo.Controls.Add(this.lblDiplomaName1);
			this.gbInfo.Controls.Add(this.dtpEmployeeBirthday);
			this.gbInfo.Controls.Add(this.lblEmployeeBirthday);
			this.gbInfo.Controls.Add(this.txtEmployeeIdentity);
			this.gbInfo.Controls.Add(this.lblEmployeeIdentity);
			this.gbInfo.Controls.Add(this.btnNationSearch);
			this.gbInfo.Controls.Add(this.txtEmployeeNation);
			this.gbInfo.Controls.Add(this.lblEmployeeNation);
			this.gbInfo.Controls.Add(this.txtRoleName1);
			this.gbInfo.Controls.Add(this.lblRoleName1);
			this.gbInfo.Controls.Add(this.btnRoleSearch1);
			this.gbInfo.Controls.Add(this.txtRoleId1);
			this.gbInfo.Controls.Add(this.lblRoleId1);
			this.gbInfo.Controls.Add(this.btnClearEmployeeImage);
			this.gbInfo.Controls.Add(this.txtDepartmentName1);
			this.gbInfo.Controls.Add(this.lblDepartmentName1);
			this.gbInfo.Controls.Add(this.btnDepartmentSearch1);
			this.gbInfo.Controls.Add(this.txtDepartmentId1);
			this.gbInfo.Controls.Add(this.lblDepartmentId1);
			this.gbInfo.Controls.Add(this.pb1);
			this.gbInfo.Controls.Add(this.btnEmployeeImage);
			this.gbInfo.Controls.Add(this.txtPositionName1);
			this.gbInfo.Controls.Add(this.lblPositionName1);
			this.gbInfo.Controls.Add(this.btnPositionSearch1);
			this.gbInfo.Controls.Add(this.txtPositionId1);
			this.gbInfo.Controls.Add(this.lblPositionId1);
			this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbInfo.Location = new System.Drawing.Point(8, 64);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(560, 240);
			this.gbInfo.TabIndex = 63;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "设置信息";
			// 
			// lblPositionId1
			// 
			this.lblPositionId1.Location = new System.Drawing.Point(8, 19);
			this.lblPositionId1.Name = "lblPositionId1";
			this.lblPositionId1.Size = new System.Drawing.Size(72, 16);
			this.lblPositionId1.TabIndex = 19;
			this.lblPositionId1.Text = "职务编号";
			// 
			// txtPositionId1
			// 
			this.txtPositionId1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtPositionId1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPositionId1.Location = new System.Drawing.Point(64, 16);
			this.txtPositionId1.MaxLength = 16;
			this.txtPositionId1.Name = "txtPositionId1";
			this.txtPositionId1.ReadOnly = true;
			this.txtPositionId1.Size = new System.Drawing.Size(104, 21);
			this.txtPositionId1.TabIndex = 20;
			this.txtPositionId1.Text = "";
			// 
			// btnPositionSearch1
			// 
			this.btnPositionSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPositionSearch1.ImageIndex = 12;
			this.btnPositionSearch1.ImageList = this.il;
			this.btnPositionSearch1.Location = new System.Drawing.Point(160, 16);
			this.btnPositionSearch1.Name = "btnPositionSearch1";
			this.btnPositionSearch1.Size = new System.Drawing.Size(24, 21);
			this.btnPositionSearch1.TabIndex = 21;
			this.tt.SetToolTip(this.btnPositionSearch1, "选择员工职务");
			this.btnPositionSearch1.Click += new System.EventHandler(this.btnPositionSearch1_Click);
			// 
			// lblPositionName1
			// 
			this.lblPositionName1.Location = new System.Drawing.Point(192, 19);
			this.lblPositionName1.Name = "lblPositionName1";
			this.lblPositionName1.Size = new System.Drawing.Size(72, 16);
			this.lblPositionName1.TabIndex = 22;
			this.lblPositionName1.Text = "员工职务";
			// 
			// txtPositionName1
			// 
			this.txtPositionName1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtPositionName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPositionName1.Location = new System.Drawing.Point(248, 16);
			this.txtPositionName1.MaxLength = 50;
			this.txtPositionName1.Name = "txtPositionName1";
			this.txtPositionName1.ReadOnly = true;
			this.txtPositionName1.Size = new System.Drawing.Size(120, 21);
			this.txtPositionName1.TabIndex = 23;
			this.txtPositionName1.Text = "";
			// 
			// btnEmployeeImage
			// 
			this.btnEmployeeImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEmployeeImage.Location = new System.Drawing.Point(384, 16);
			this.btnEmployeeImage.Name = "btnEmployeeImage";
			this.btnEmployeeImage.TabIndex = 24;
			this.btnEmployeeImage.Text = "查找图片";
			this.btnEmployeeImage.Click += new System.EventHandler(this.btnEmployeeImage_Click);
			// 
			// pb1
			// 
			this.pb1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pb1.Location = new System.Drawing.Point(472, 16);
			this.pb1.Name = "pb1";
			this.pb1.Size = new System.Drawing.Size(80, 88);
			this.pb1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pb1.TabIndex = 25;
			this.pb1.TabStop = false;
			// 
			// lblDepartmentId1
			// 
			this.lblDepartmentId1.Location = new System.Drawing.Point(8, 51);
			this.lblDepartmentId1.Name = "lblDepartmentId1";
			this.lblDepartmentId1.Size = new System.Drawing.Size(72, 16);
			this.lblDepartmentId1.TabIndex = 26;
			this.lblDepartmentId1.Text = "部门编号";
			// 
			// txtDepartmentId1
			// 
			this.txtDepartmentId1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDepartmentId1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDepartmentId1.Location = new System.Drawing.Point(64, 48);
			this.txtDepartmentId1.MaxLength = 16;
			this.txtDepartmentId1.Name = "txtDepartmentId1";
			this.txtDepartmentId1.ReadOnly = true;
			this.txtDepartmentId1.Size = new System.Drawing.Size(104, 21);
			this.txtDepartmentId1.TabIndex = 27;
			this.txtDepartmentId1.Text = "";
			// 
			// btnDepartmentSearch1
			// 
			this.btnDepartmentSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDepartmentSearch1.ImageIndex = 12;
			this.btnDepartmentSearch1.ImageList = this.il;
			this.btnDepartmentSearch1.Location = new System.Drawing.Point(160, 48);
			this.btnDepartmentSearch1.Name = "btnDepartmentSearch1";
			this.btnDepartmentSearch1.Size = new System.Drawing.Size(24, 21);
			this.btnDepartmentSearch1.TabIndex = 28;
			this.tt.SetToolTip(this.btnDepartmentSearch1, "选择所属部门");
			this.btnDepartmentSearch1.Click += new System.EventHandler(this.btnDepartmentSearch1_Click);
			// 
			// lblDepartmentName1
			// 
			this.lblDepartmentName1.Location = new System.Drawing.Point(192, 51);
			this.lblDepartmentName1.Name = "lblDepartmentName1";
			this.lblDepartmentName1.Size = new System.Drawing.Size(72, 16);
			this.lblDepartmentName1.TabIndex = 29;
			this.lblDepartmentName1.Text = "所属部门";
			// 
			// txtDepartmentName1
			// 
			this.txtDepartmentName1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDepartmentName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDepartmentName1.Location = new System.Drawing.Point(248, 48);
			this.txtDepartmentName1.MaxLength = 50;
			this.txtDepartmentName1.Name = "txtDepartmentName1";
			this.txtDepartmentName1.ReadOnly = true;
			this.txtDepartmentName1.Size = new System.Drawing.Size(120, 21);
			this.txtDepartmentName1.TabIndex = 30;
			this.txtDepartmentName1.Text = "";
			// 
			// btnClearEmployeeImage
			// 
			this.btnClearEmployeeImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClearEmployeeImage.Location = new System.Drawing.Point(384, 48);
			this.btnClearEmployeeImage.Name = "btnClearEmployeeImage";
			this.btnClearEmployeeImage.TabIndex = 31;
			this.btnClearEmployeeImage.Text = "删除图片";
			this.btnClearEmployeeImage.Click += new System.EventHandler(this.btnClearEmployeeImage_Click);
			// 
			// lblRoleId1
			// 
			this.lblRoleId1.Location = new System.Drawing.Point(8, 83);
			this.lblRoleId1.Name = "lblRoleId1";
			this.lblRoleId1.Size = new System.Drawing.Size(72, 16);
			this.lblRoleId1.TabIndex = 32;
			this.lblRoleId1.Text = "角色编号";
			// 
			// txtRoleId1
			// 
			this.txtRoleId1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtRoleId1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRoleId1.Location = new System.Drawing.Point(64, 80);
			this.txtRoleId1.MaxLength = 16;
			this.txtRoleId1.Name = "txtRoleId1";
			this.txtRoleId1.ReadOnly = true;
			this.txtRoleId1.Size = new System.Drawing.Size(104, 21);
			this.txtRoleId1.TabIndex = 33;
			this.txtRoleId1.Text = "";
			// 
			// btnRoleSearch1
			// 
			this.btnRoleSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnRoleSearch1.ImageIndex = 12;
			this.btnRoleSearch1.ImageList = this.il;
			this.btnRoleSearch1.Location = new System.Drawing.Point(160, 80);
			this.btnRoleSearch1.Name = "btnRoleSearch1";
			this.btnRoleSearch1.Size = new System.Drawing.Size(24, 21);
			this.btnRoleSearch1.TabIndex = 34;
			this.tt.SetToolTip(this.btnRoleSearch1, "选择所属角色");
			this.btnRoleSearch1.Click += new System.EventHandler(this.btnRoleSearch1_Click);
			// 
			// lblRoleName1
			// 
			this.lblRoleName1.Location = new System.Drawing.Point(192, 83);
			this.lblRoleName1.Name = "lblRoleName1";
			this.lblRoleName1.Size = new System.Drawing.Size(72, 16);
			this.lblRoleName1.TabIndex = 35;
			this.lblRoleName1.Text = "所属角色";
			// 
			// txtRoleName1
			// 
			this.txtRoleName1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtRoleName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRoleName1.Location = new System.Drawing.Point(248, 80);
			this.txtRoleName1.MaxLength = 50;
			this.txtRoleName1.Name = "txtRoleName1";
			this.txtRoleName1.ReadOnly = true;
			this.txtRoleName1.Size = new System.Drawing.Size(120, 21);
			this.txtRoleName1.TabIndex = 36;
			this.txtRoleName1.Text = "";
			// 
			// lblEmployeeNation
			// 
			this.lblEmployeeNation.Location = new System.Drawing.Point(8, 115);
			this.lblEmployeeNation.Name = "lblEmployeeNation";
			this.lblEmployeeNation.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeNation.TabIndex = 37;
			this.lblEmployeeNation.Text = "员工民族";
			// 
			// txtEmployeeNation
			// 
			this.txtEmployeeNation.BackColor = System.Drawing.Color.White;
			this.txtEmployeeNation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeNation.Location = new System.Drawing.Point(64, 112);
			this.txtEmployeeNation.MaxLength = 50;
			this.txtEmployeeNation.Name = "txtEmployeeNation";
			this.txtEmployeeNation.Size = new System.Drawing.Size(104, 21);
			this.txtEmployeeNation.TabIndex = 38;
			this.txtEmployeeNation.Text = "";
			// 
			// btnNationSearch
			// 
			this.btnNationSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnNationSearch.ImageIndex = 12;
			this.btnNationSearch.ImageList = this.il;
			this.btnNationSearch.Location = new System.Drawing.Point(160, 112);
			this.btnNationSearch.Name = "btnNationSearch";
			this.btnNationSearch.Size = new System.Drawing.Size(24, 21);
			this.btnNationSearch.TabIndex = 39;
			this.tt.SetToolTip(this.btnNationSearch, "选择员工民族");
			this.btnNationSearch.Click += new System.EventHandler(this.btnNationSearch_Click);
			// 
			// lblEmployeeIdentity
			// 
			this.lblEmployeeIdentity.Location = new System.Drawing.Point(192, 115);
			this.lblEmployeeIdentity.Name = "lblEmployeeIdentity";
			this.lblEmployeeIdentity.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeIdentity.TabIndex = 40;
			this.lblEmployeeIdentity.Text = "身份证号";
			// 
			// txtEmployeeIdentity
			// 
			this.txtEmployeeIdentity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeIdentity.Location = new System.Drawing.Point(248, 112);
			this.txtEmployeeIdentity.MaxLength = 18;
			this.txtEmployeeIdentity.Name = "txtEmployeeIdentity";
			this.txtEmployeeIdentity.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeIdentity.TabIndex = 41;
			this.txtEmployeeIdentity.Text = "";
			this.txtEmployeeIdentity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEmployeeIdentity_KeyPress);
			// 
			// lblEmployeeBirthday
			// 
			this.lblEmployeeBirthday.Location = new System.Drawing.Point(376, 115);
			this.lblEmployeeBirthday.Name = "lblEmployeeBirthday";
			this.lblEmployeeBirthday.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeBirthday.TabIndex = 42;
			this.lblEmployeeBirthday.Text = "出生日期";
			// 
			// dtpEmployeeBirthday
			// 
			this.dtpEmployeeBirthday.Location = new System.Drawing.Point(432, 112);
			this.dtpEmployeeBirthday.Name = "dtpEmployeeBirthday";
			this.dtpEmployeeBirthday.Size = new System.Drawing.Size(120, 21);
			this.dtpEmployeeBirthday.TabIndex = 43;
			// 
			// lblDiplomaName1
			// 
			this.lblDiplomaName1.Location = new System.Drawing.Point(8, 147);
			this.lblDiplomaName1.Name = "lblDiplomaName1";
			this.lblDiplomaName1.Size = new System.Drawing.Size(72, 16);
			this.lblDiplomaName1.TabIndex = 44;
			this.lblDiplomaName1.Text = "员工学历";
			// 
			// txtDiplomaName1
			// 
			this.txtDiplomaName1.BackColor = System.Drawing.Color.White;
			this.txtDiplomaName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDiplomaName1.Location = new System.Drawing.Point(64, 144);
			this.txtDiplomaName1.MaxLength = 50;
			this.txtDiplomaName1.Name = "txtDiplomaName1";
			this.txtDiplomaName1.Size = new System.Drawing.Size(104, 21);
			this.txtDiplomaName1.TabIndex = 45;
			this.txtDiplomaName1.Text = "";
			// 
			// btnDiplomaSearch1
			// 
			this.btnDiplomaSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDiplomaSearch1.ImageIndex = 12;
			this.btnDiplomaSearch1.ImageList = this.il;
			this.btnDiplomaSearch1.Location = new System.Drawing.Point(160, 144);
			this.btnDiplomaSearch1.Name = "btnDiplomaSearch1";
			this.btnDiplomaSearch1.Size = new System.Drawing.Size(24, 21);
			this.btnDiplomaSearch1.TabIndex = 46;
			this.tt.SetToolTip(this.btnDiplomaSearch1, "选择员工学历");
			this.btnDiplomaSearch1.Click += new System.EventHandler(this.btnDiplomaSearch1_Click);
			// 
			// lblTechnicalName
			// 
			this.lblTechnicalName.Location = new System.Drawing.Point(192, 147);
			this.lblTechnicalName.Name = "lblTechnicalName";
			this.lblTechnicalName.Size = new System.Drawing.Size(72, 16);
			this.lblTechnicalName.TabIndex = 47;
			this.lblTechnicalName.Text = "技术职称";
			// 
			// txtTechnicalName
			// 
			this.txtTechnicalName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTechnicalName.Location = new System.Drawing.Point(248, 144);
			this.txtTechnicalName.MaxLength = 50;
			this.txtTechnicalName.Name = "txtTechnicalName";
			this.txtTechnicalName.Size = new System.Drawing.Size(120, 21);
			this.txtTechnicalName.TabIndex = 48;
			this.txtTechnicalName.Text = "";
			// 
			// lblEmployeeWorkingDate
			// 
			this.lblEmployeeWorkingDate.Location = new System.Drawing.Point(376, 147);
			this.lblEmployeeWorkingDate.Name = "lblEmployeeWorkingDate";
			this.lblEmployeeWorkingDate.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeWorkingDate.TabIndex = 49;
			this.lblEmployeeWorkingDate.Text = "工作时间";
			// 
			// dtpEmployeeWorkingDate
			// 
			this.dtpEmployeeWorkingDate.Location = new System.Drawing.Point(432, 144);
			this.dtpEmployeeWorkingDate.Name = "dtpEmployeeWorkingDate";
			this.dtpEmployeeWorkingDate.Size = new System.Drawing.Size(120, 21);
			this.dtpEmployeeWorkingDate.TabIndex = 50;
			// 
			// lblSubjectName
			// 
			this.lblSubjectName.Location = new System.Drawing.Point(8, 179);
			this.lblSubjectName.Name = "lblSubjectName";
			this.lblSubjectName.Size = new System.Drawing.Size(72, 16);
			this.lblSubjectName.TabIndex = 51;
			this.lblSubjectName.Text = "所学专业";
			// 
			// txtSubjectName
			// 
			this.txtSubjectName.BackColor = System.Drawing.Color.White;
			this.txtSubjectName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSubjectName.Location = new System.Drawing.Point(64, 176);
			this.txtSubjectName.MaxLength = 50;
			this.txtSubjectName.Name = "txtSubjectName";
			this.txtSubjectName.Size = new System.Drawing.Size(104, 21);
			this.txtSubjectName.TabIndex = 52;
			this.txtSubjectName.Text = "";
			// 
			// btnSubjectSearch
			// 
			this.btnSubjectSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSubjectSearch.ImageIndex = 12;
			this.btnSubjectSearch.ImageList = this.il;
			this.btnSubjectSearch.Location = new System.Drawing.Point(160, 176);
			this.btnSubjectSearch.Name = "btnSubjectSearch";
			this.btnSubjectSearch.Size = new System.Drawing.Size(24, 21);
			this.btnSubjectSearch.TabIndex = 53;
			this.tt.SetToolTip(this.btnSubjectSearch, "选择所学专业");
			this.btnSubjectSearch.Click += new System.EventHandler(this.btnSubjectSearch_Click);
			// 
			// lblSchoolName
			// 
			this.lblSchoolName.Location = new System.Drawing.Point(192, 179);
			this.lblSchoolName.Name = "lblSchoolName";
			this.lblSchoolName.Size = new System.Drawing.Size(72, 16);
			this.lblSchoolName.TabIndex = 54;
			this.lblSchoolName.Text = "毕业学校";
			// 
			// txtSchoolName
			// 
			this.txtSchoolName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSchoolName.Location = new System.Drawing.Point(248, 176);
			this.txtSchoolName.MaxLength = 50;
			this.txtSchoolName.Name = "txtSchoolName";
			this.txtSchoolName.Size = new System.Drawing.Size(120, 21);
			this.txtSchoolName.TabIndex = 55;
			this.txtSchoolName.Text = "";
			// 
			// lblEmployeeStartDate
			// 
			this.lblEmployeeStartDate.Location = new System.Drawing.Point(376, 179);
			this.lblEmployeeStartDate.Name = "lblEmployeeStartDate";
			this.lblEmployeeStartDate.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeStartDate.TabIndex = 56;
			this.lblEmployeeStartDate.Text = "进入公司";
			// 
			// dtpEmployeeStartDate
			// 
			this.dtpEmployeeStartDate.Location = new System.Drawing.Point(432, 176);
			this.dtpEmployeeStartDate.Name = "dtpEmployeeStartDate";
			this.dtpEmployeeStartDate.Size = new System.Drawing.Size(120, 21);
			this.dtpEmployeeStartDate.TabIndex = 57;
			// 
			// lblEmployeePolitical
			// 
			this.lblEmployeePolitical.Location = new System.Drawing.Point(8, 211);
			this.lblEmployeePolitical.Name = "lblEmployeePolitical";
			this.lblEmployeePolitical.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeePolitical.TabIndex = 58;
			this.lblEmployeePolitical.Text = "政治面貌";
			// 
			// txtEmployeePolitical
			// 
			this.txtEmployeePolitical.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeePolitical.Location = new System.Drawing.Point(64, 208);
			this.txtEmployeePolitical.MaxLength = 50;
			this.txtEmployeePolitical.Name = "txtEmployeePolitical";
			this.txtEmployeePolitical.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeePolitical.TabIndex = 59;
			this.txtEmployeePolitical.Text = "";
			// 
			// chkEmployeeIsCaptain
			// 
			this.chkEmployeeIsCaptain.Location = new System.Drawing.Point(192, 208);
			this.chkEmployeeIsCaptain.Name = "chkEmployeeIsCaptain";
			this.chkEmployeeIsCaptain.Size = new System.Drawing.Size(72, 24);
			this.chkEmployeeIsCaptain.TabIndex = 60;
			this.chkEmployeeIsCaptain.Text = "是否主管";
			// 
			// chkEmployeeIsMarry
			// 
			this.chkEmployeeIsMarry.Location = new System.Drawing.Point(280, 208);
			this.chkEmployeeIsMarry.Name = "chkEmployeeIsMarry";
			this.chkEmployeeIsMarry.Size = new System.Drawing.Size(72, 24);
			this.chkEmployeeIsMarry.TabIndex = 61;
			this.chkEmployeeIsMarry.Text = "是否结婚";
			// 
			// btnPassword
			// 
			this.btnPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPassword.Location = new System.Drawing.Point(432, 208);
			this.btnPassword.Name = "btnPassword";
			this.btnPassword.TabIndex = 62;
			this.btnPassword.Text = "修改密码";
			this.tt.SetToolTip(this.btnPassword, "修改员工密码，新员工的初始密码为123456");
			this.btnPassword.Click += new System.EventHandler(this.btnPassword_Click);
			// 
			// gbContact
			// 
			this.gbContact.Controls.Add(this.btnAreaSearch);
			this.gbContact.Controls.Add(this.txtEmployeeAddress);
			this.gbContact.Controls.Add(this.lblEmployeeAddress);
			this.gbContact.Controls.Add(this.txtEmployeeWebSite);
			this.gbContact.Controls.Add(this.lblEmployeeWebSite);
			this.gbContact.Controls.Add(this.txtEmployeeEmail);
			this.gbContact.Controls.Add(this.lblEmployeeEmail);
			this.gbContact.Controls.Add(this.txtEmployeeZipCode);
			this.gbContact.Controls.Add(this.lblEmployeeZipCode);
			this.gbContact.Controls.Add(this.txtEmployeeHandset);
			this.gbContact.Controls.Add(this.lblEmployeeHandset);
			this.gbContact.Controls.Add(this.txtEmployeePhone);
			this.gbContact.Controls.Add(this.lblEmployeePhone);
			this.gbContact.Controls.Add(this.btnCitySearch);
			this.gbContact.Controls.Add(this.txtCityName);
			this.gbContact.Controls.Add(this.lblCityName);
			this.gbContact.Controls.Add(this.btnProvinceSearch);
			this.gbContact.Controls.Add(this.txtProvinceName);
			this.gbContact.Controls.Add(this.lblProvinceName);
			this.gbContact.Controls.Add(this.btnCountrySearch);
			this.gbContact.Controls.Add(this.txtCountryName);
			this.gbContact.Controls.Add(this.lblCountryName);
			this.gbContact.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbContact.Location = new System.Drawing.Point(8, 8);
			this.gbContact.Name = "gbContact";
			this.gbContact.Size = new System.Drawing.Size(560, 144);
			this.gbContact.TabIndex = 86;
			this.gbContact.TabStop = false;
			this.gbContact.Text = "联系信息";
			// 
			// lblCountryName
			// 
			this.lblCountryName.Location = new System.Drawing.Point(8, 19);
			this.lblCountryName.Name = "lblCountryName";
			this.lblCountryName.Size = new System.Drawing.Size(72, 16);
			this.lblCountryName.TabIndex = 64;
			this.lblCountryName.Text = "所属国家";
			// 
			// txtCountryName
			// 
			this.txtCountryName.BackColor = System.Drawing.Color.White;
			this.txtCountryName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCountryName.Location = new System.Drawing.Point(64, 16);
			this.txtCountryName.MaxLength = 50;
			this.txtCountryName.Name = "txtCountryName";
			this.txtCountryName.Size = new System.Drawing.Size(104, 21);
			this.txtCountryName.TabIndex = 65;
			this.txtCountryName.Text = "";
			// 
			// btnCountrySearch
			// 
			this.btnCountrySearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCountrySearch.ImageIndex = 12;
			this.btnCountrySearch.ImageList = this.il;
			this.btnCountrySearch.Location = new System.Drawing.Point(160, 16);
			this.btnCountrySearch.Name = "btnCountrySearch";
			this.btnCountrySearch.Size = new System.Drawing.Size(24, 21);
			this.btnCountrySearch.TabIndex = 66;
			this.tt.SetToolTip(this.btnCountrySearch, "选择所属国家");
			this.btnCountrySearch.Click += new System.EventHandler(this.btnCountrySearch_Click);
			// 
			// lblProvinceName
			// 
			this.lblProvinceName.Location = new System.Drawing.Point(192, 19);
			this.lblProvinceName.Name = "lblProvinceName";
			this.lblProvinceName.Size = new System.Drawing.Size(72, 16);
			this.lblProvinceName.TabIndex = 67;
			this.lblProvinceName.Text = "所属省份";
			// 
			// txtProvinceName
			// 
			this.txtProvinceName.BackColor = System.Drawing.Color.White;
			this.txtProvinceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProvinceName.Location = new System.Drawing.Point(248, 16);
			this.txtProvinceName.MaxLength = 50;
			this.txtProvinceName.Name = "txtProvinceName";
			this.txtProvinceName.Size = new System.Drawing.Size(104, 21);
			this.txtProvinceName.TabIndex = 68;
			this.txtProvinceName.Text = "";
			// 
			// btnProvinceSearch
			// 
			this.btnProvinceSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnProvinceSearch.ImageIndex = 12;
			this.btnProvinceSearch.ImageList = this.il;
			this.btnProvinceSearch.Location = new System.Drawing.Point(344, 16);
			this.btnProvinceSearch.Name = "btnProvinceSearch";
			this.btnProvinceSearch.Size = new System.Drawing.Size(24, 21);
			this.btnProvinceSearch.TabIndex = 69;
			this.tt.SetToolTip(this.btnProvinceSearch, "选择所属省份");
			this.btnProvinceSearch.Click += new System.EventHandler(this.btnProvinceSearch_Click);
			// 
			// lblCityName
			// 
			this.lblCityName.Location = new System.Drawing.Point(376, 19);
			this.lblCityName.Name = "lblCityName";
			this.lblCityName.Size = new System.Drawing.Size(72, 16);
			this.lblCityName.TabIndex = 70;
			this.lblCityName.Text = "所属城市";
			// 
			// txtCityName
			// 
			this.txtCityName.BackColor = System.Drawing.Color.White;
			this.txtCityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCityName.Location = new System.Drawing.Point(432, 16);
			this.txtCityName.MaxLength = 50;
			this.txtCityName.Name = "txtCityName";
			this.txtCityName.Size = new System.Drawing.Size(104, 21);
			this.txtCityName.TabIndex = 71;
			this.txtCityName.Text = "";
			// 
			// btnCitySearch
			// 
			this.btnCitySearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCitySearch.ImageIndex = 12;
			this.btnCitySearch.ImageList = this.il;
			this.btnCitySearch.Location = new System.Drawing.Point(528, 16);
			this.btnCitySearch.Name = "btnCitySearch";
			this.btnCitySearch.Size = new System.Drawing.Size(24, 21);
			this.btnCitySearch.TabIndex = 72;
			this.tt.SetToolTip(this.btnCitySearch, "选择所属城市");
			this.btnCitySearch.Click += new System.EventHandler(this.btnCitySearch_Click);
			// 
			// lblEmployeePhone
			// 
			this.lblEmployeePhone.Location = new System.Drawing.Point(8, 51);
			this.lblEmployeePhone.Name = "lblEmployeePhone";
			this.lblEmployeePhone.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeePhone.TabIndex = 73;
			this.lblEmployeePhone.Text = "员工电话";
			// 
			// txtEmployeePhone
			// 
			this.txtEmployeePhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeePhone.Location = new System.Drawing.Point(64, 48);
			this.txtEmployeePhone.MaxLength = 20;
			this.txtEmployeePhone.Name = "txtEmployeePhone";
			this.txtEmployeePhone.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeePhone.TabIndex = 74;
			this.txtEmployeePhone.Text = "";
			// 
			// lblEmployeeHandset
			// 
			this.lblEmployeeHandset.Location = new System.Drawing.Point(192, 51);
			this.lblEmployeeHandset.Name = "lblEmployeeHandset";
			this.lblEmployeeHandset.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeHandset.TabIndex = 75;
			this.lblEmployeeHandset.Text = "员工手机";
			// 
			// txtEmployeeHandset
			// 
			this.txtEmployeeHandset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeHandset.Location = new System.Drawing.Point(248, 48);
			this.txtEmployeeHandset.MaxLength = 20;
			this.txtEmployeeHandset.Name = "txtEmployeeHandset";
			this.txtEmployeeHandset.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeHandset.TabIndex = 76;
			this.txtEmployeeHandset.Text = "";
			// 
			// lblEmployeeZipCode
			// 
			this.lblEmployeeZipCode.Location = new System.Drawing.Point(376, 51);
			this.lblEmployeeZipCode.Name = "lblEmployeeZipCode";
			this.lblEmployeeZipCode.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeZipCode.TabIndex = 77;
			this.lblEmployeeZipCode.Text = "邮政编码";
			// 
			// txtEmployeeZipCode
			// 
			this.txtEmployeeZipCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeZipCode.Location = new System.Drawing.Point(432, 48);
			this.txtEmployeeZipCode.MaxLength = 6;
			this.txtEmployeeZipCode.Name = "txtEmployeeZipCode";
			this.txtEmployeeZipCode.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeZipCode.TabIndex = 78;
			this.txtEmployeeZipCode.Text = "";
			this.txtEmployeeZipCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEmployeeZipCode_KeyPress);
			// 
			// lblEmployeeEmail
			// 
			this.lblEmployeeEmail.Location = new System.Drawing.Point(8, 83);
			this.lblEmployeeEmail.Name = "lblEmployeeEmail";
			this.lblEmployeeEmail.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeEmail.TabIndex = 79;
			this.lblEmployeeEmail.Text = "电子邮件";
			// 
			// txtEmployeeEmail
			// 
			this.txtEmployeeEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeEmail.Location = new System.Drawing.Point(64, 80);
			this.txtEmployeeEmail.MaxLength = 50;
			this.txtEmployeeEmail.Name = "txtEmployeeEmail";
			this.txtEmployeeEmail.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeEmail.TabIndex = 80;
			this.txtEmployeeEmail.Text = "";
			// 
			// lblEmployeeWebSite
			// 
			this.lblEmployeeWebSite.Location = new System.Drawing.Point(192, 83);
			this.lblEmployeeWebSite.Name = "lblEmployeeWebSite";
			this.lblEmployeeWebSite.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeWebSite.TabIndex = 81;
			this.lblEmployeeWebSite.Text = "个人网址";
			// 
			// txtEmployeeWebSite
			// 
			this.txtEmployeeWebSite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeWebSite.Location = new System.Drawing.Point(248, 80);
			this.txtEmployeeWebSite.MaxLength = 50;
			this.txtEmployeeWebSite.Name = "txtEmployeeWebSite";
			this.txtEmployeeWebSite.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeWebSite.TabIndex = 82;
			this.txtEmployeeWebSite.Text = "";
			// 
			// lblEmployeeAddress
			// 
			this.lblEmployeeAddress.Location = new System.Drawing.Point(8, 115);
			this.lblEmployeeAddress.Name = "lblEmployeeAddress";
			this.lblEmployeeAddress.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeAddress.TabIndex = 83;
			this.lblEmployeeAddress.Text = "员工地址";
			// 
			// txtEmployeeAddress
			// 
			this.txtEmployeeAddress.BackColor = System.Drawing.Color.White;
			this.txtEmployeeAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeAddress.Location = new System.Drawing.Point(64, 112);
			this.txtEmployeeAddress.MaxLength = 75;
			this.txtEmployeeAddress.Name = "txtEmployeeAddress";
			this.txtEmployeeAddress.Size = new System.Drawing.Size(288, 21);
			this.txtEmployeeAddress.TabIndex = 84;
			this.txtEmployeeAddress.Text = "";
			// 
			// btnAreaSearch
			// 
			this.btnAreaSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAreaSearch.ImageIndex = 12;
			this.btnAreaSearch.ImageList = this.il;
			this.btnAreaSearch.Location = new System.Drawing.Point(344, 112);
			this.btnAreaSearch.Name = "btnAreaSearch";
			this.btnAreaSearch.Size = new System.Drawing.Size(24, 21);
			this.btnAreaSearch.TabIndex = 85;
			this.tt.SetToolTip(this.btnAreaSearch, "选择员工地址");
			this.btnAreaSearch.Click += new System.EventHandler(this.btnAreaSearch_Click);
			// 
			// gbRemark
			// 
			this.gbRemark.Controls.Add(this.txtRemark);
			this.gbRemark.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbRemark.Location = new System.Drawing.Point(8, 160);
			this.gbRemark.Name = "gbRemark";
			this.gbRemark.Size = new System.Drawing.Size(560, 144);
			this.gbRemark.TabIndex = 88;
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
			this.txtRemark.Size = new System.Drawing.Size(544, 120);
			this.txtRemark.TabIndex = 87;
			this.txtRemark.Text = "";
			// 
			// frmEmployeeInput
			// 
			this.AcceptButton = this.btnHidden;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(790, 510);
			this.Name = "frmEmployeeInput";
			this.Text = "员工资料录入";
			this.Load += new System.EventHandler(this.frmEmployeeInput_Load);
			this.gbQuery.ResumeLayout(false);
			this.pn1.ResumeLayout(false);
			this.pn2.ResumeLayout(false);
			this.gbBasicInfo.ResumeLayout(false);
			this.gbInfo.ResumeLayout(false);
			this.gbContact.ResumeLayout(false);
			this.gbRemark.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 窗体事件
		/// <summary>
		/// Runs once when the form first loads. It sets up the supervisor filter and the toolbar
		/// state, then loads the lookup lists that later query clicks depend on.
		/// </summary>
		private void frmEmployeeInput_Load(object sender, System.EventArgs e)
		{
			// Paired with ClientAssist.EnableMenu in exit case 11, which runs just before the form
			// closes.
			ClientAssist.UnableMenu(this.MdiParent, assist);

			// These three exact strings are compared again in SearchEmployees, so renaming an item
			// changes how the filter is read.
			cboEmployeeIsCaptain.Items.Add("主管");
			cboEmployeeIsCaptain.Items.Add("不是主管");
			cboEmployeeIsCaptain.Items.Add("全部");
			// "全部" is the neutral filter; the query turns it into "-1".
			cboEmployeeIsCaptain.SelectedItem = "全部";

			// The form starts in query mode: only search and exit are enabled.
			UnableButtonSearch(tb);
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// All five lookups are scoped to the signed-in company. The wait cursor is reset
				// in both the success and the catch path.
				positions = position.GetShortPositions(assist.CompanyId);
				departments = department.GetShortDepartments(assist.CompanyId);
				roles = role.GetShortRoles(assist.CompanyId);
				diplomas = diploma.GetShortDiplomas(assist.CompanyId);
				employeesName = employee.GetShortEmployees(assist.CompanyId);
				this.Cursor = Cursors.Default;
			}
			catch(Exception e1)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Button 0 is search in the tb_ButtonClick dispatch. Disabling it also stops
				// btnHidden_Click, so neither the toolbar nor Enter can search on a form whose
				// lookups failed.
				tb.Buttons[0].Enabled = false;
				isError = true;
				return;
			}
			// A lookup that returns null instead of throwing is treated as a database error. The
			// form stays open, but searching is blocked in the same way.
			if(positions == null || departments == null || roles == null || diplomas == null || employeesName == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				tb.Buttons[0].Enabled = false;
				isError = true;
			}
		}
		#endregion

		#region 查询条件控件事件
		/// <summary>
		/// The sex chooser takes no table, so unlike the other query pickers there is no empty-data
		/// check before it opens.
		/// </summary>
		private void btnSexSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				frmSexChoose form = new frmSexChoose();
				form.ShowDialog();
				// The chooser dialog hands back its pick through the static Assist field. An empty
				// string means nothing was chosen. The field is reset after it is read so that a
				// later cancelled dialog does not reuse a stale value.
				if(Assist.SexName != "")
				{
					txtEmployeeSex.Text = Assist.SexName;
					Assist.SexName = "";
				}
			}
			catch(Exception e1)
			{
				MessageBox.Show(e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// The query-side pickers read the lookup sets loaded in Load. The detail-side pickers
		/// further down read tables inside employees instead.
		/// </summary>
		private void btnDiplomaSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The picker opens only when the lookup loaded and has rows. Otherwise the user
				// gets a "no data" notice instead of an empty dialog.
				if(diplomas != null && diplomas.Tables["Diplomas"].Rows.Count != 0)
				{
					// A diploma is filtered by name, so the name is copied straight into
					// txtDiplomaName with no id lookup.
					frmDiplomaChoose form = new frmDiplomaChoose(diplomas.Tables["Diplomas"]);
					form.ShowDialog();
					if(Assist.DiplomaName != "")
					{
						txtDiplomaName.Text = Assist.DiplomaName;
						Assist.DiplomaName = "";
					}
				}
				else
					MessageBox.Show("无数据可查询！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			catch(Exception e1)
			{
				MessageBox.Show(e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private void btnPositionSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(positions != null && positions.Tables["Positions"].Rows.Count != 0)
				{
					frmPositionChoose form = new frmPositionChoose(positions.Tables["Positions"]);
					form.ShowDialog();
					if(Assist.PositionId != "")
					{
						// Only the ID is copied. Setting it fires txtPositionId_TextChanged, which
						// fills the read-only name box from the cached list. Both static fields
						// are cleared so the next dialog starts empty.
						txtPositionId.Text = Assist.PositionId;
						Assist.PositionId = "";
						Assist.PositionName = "";
					}
				}
				else
					MessageBox.Show("无数据可查询！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			catch(Exception e1)
			{
				MessageBox.Show(e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private void btnDepartmentSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(departments != null && departments.Tables["Departments"].Rows.Count != 0)
				{
					frmDepartmentChoose form = new frmDepartmentChoose(departments.Tables["Departments"]);
					form.ShowDialog();
					if(Assist.DepartmentId != "")
					{
						// As with positions, the department name box is filled by the TextChanged
						// handler rather than here.
						txtDepartmentId.Text = Assist.DepartmentId;
						Assist.DepartmentId = "";
						Assist.DepartmentName = "";
					}
				}
				else
					MessageBox.Show("无数据可查询！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			catch(Exception e1)
			{
				MessageBox.Show(e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private void btnRoleSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(roles != null && roles.Tables["Roles"].Rows.Count != 0)
				{
					frmRoleChoose form = new frmRoleChoose(roles.Tables["Roles"]);
					form.ShowDialog();
					if(Assist.RoleId != "")
					{
						// As with positions, the role name box is filled by the TextChanged
						// handler rather than here.
						txtRoleId.Text = Assist.RoleId;
						Assist.RoleId = "";
						Assist.RoleName = "";
					}
				}
				else
					MessageBox.Show("无数据可查询！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			catch(Exception e1)
			{
				MessageBox.Show(e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Unlike the position, department and role pickers, this one writes into two editable
		/// boxes that are passed to GetEmployees unchanged.
		/// </summary>
		private void btnEmployeeNameSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(employeesName != null && employeesName.Tables["Employees"].Rows.Count != 0)
				{
					frmEmployeeChoose form = new frmEmployeeChoose(employeesName.Tables["Employees"]);
					form.ShowDialog();
					if(Assist.EmployeeIdChoose != "")
					{
						// The ID and the name are copied together, since the employee name box has
						// no TextChanged lookup of its own.
						txtEmployeeId.Text = Assist.EmployeeIdChoose;
						txtEmployeeName.Text = Assist.EmployeeNameChoose;
						Assist.EmployeeIdChoose = "";
						Assist.EmployeeNameChoose = "";
					}
				}
				else
					MessageBox.Show("无数据可查询！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			catch(Exception e1)
			{
				MessageBox.Show(e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// 文本输入控件文本改变时触发。查询职务名称(注意：本方法用于文本框的内容本来就是正确编号的情况，例如弹出选择窗体进行选择后指定的值。如果直接输入，可能导致bug)
		/// </summary>
		private void txtPositionId_TextChanged(object sender, System.EventArgs e)
		{
			// This runs for every edit of txtPositionId, typed or set by the picker. If the
			// position list is null or empty, the name box keeps its old text.
			try
			{
				if(positions != null && positions.Tables["Positions"].Rows.Count != 0)
				{
					// The match is exact, so a partly typed ID finds no row and the name box is
					// cleared until the ID is complete.
					int index = GetCurrentDataRowNumberExact(positions, "Positions", "PositionId", txtPositionId.Text);
					if(index != -1)
						txtPositionName.Text = positions.Tables["Positions"].Rows[index]["PositionName"].ToString();
					else
						txtPositionName.Text = "";
				}
			}
			catch(Exception e1)
			{
				MessageBox.Show(e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// 文本输入控件文本改变时触发。查询角色名称(注意：本方法用于文本框的内容本来就是正确编号的情况，例如弹出选择窗体进行选择后指定的值。如果直接输入，可能导致bug)
		/// </summary>
		private void txtRoleId_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(roles != null && roles.Tables["Roles"].Rows.Count != 0)
				{
					// The match is exact. An unknown or partial role ID blanks the name box.
					int index = GetCurrentDataRowNumberExact(roles, "Roles", "RoleId", txtRoleId.Text);
					if(index != -1)
						txtRoleName.Text = roles.Tables["Roles"].Rows[index]["RoleName"].ToString();
					else
						txtRoleName.Text = "";
				}
			}
			catch(Exception e1)
			{
				MessageBox.Show(e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// 文本输入控件文本改变时触发。查询部门名称(注意：本方法用于文本框的内容本来就是正确编号的情况，例如弹出选择窗体进行选择后指定的值。如果直接输入，可能导致bug)
		/// </summary>
		private void txtDepartmentId_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(departments != null && departments.Tables["Departments"].Rows.Count != 0)
				{
					// The match is exact. An unknown or partial department ID blanks the name box.
					int index = GetCurrentDataRowNumberExact(departments, "Departments", "DepartmentId", txtDepartmentId.Text);
					if(index != -1)
						txtDepartmentName.Text = departments.Tables["Departments"].Rows[index]["DepartmentName"].ToString();
					else
						txtDepartmentName.Text = "";
				}
			}
			catch(Exception e1)
			{
				MessageBox.Show(e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}
		#endregion

		#region "数据与控件的绑定"
		/// <summary>
		/// Called from SearchEmployees after a successful search and before ShowInfo. Position,
		/// department and role are bound by id only; their name boxes stay unbound and are filled
		/// by ShowInfo.
		/// </summary>
		private void BindData()
		{
			// All bindings share the "Employees" member of the same data set. They move together
			// with the CurrencyManager used by the toolbar.
			txtEmployeeId1.DataBindings.Add("Text",employees,"Employees.EmployeeId");
			txtEmployeeName1.DataBindings.Add("Text",employees,"Employees.EmployeeName");
			txtPositionId1.DataBindings.Add("Text",employees,"Employees.PositionId");
			txtDepartmentId1.DataBindings.Add("Text",employees,"Employees.DepartmentId");
			txtRoleId1.DataBindings.Add("Text",employees,"Employees.RoleId");
			txtEmployeeSex1.DataBindings.Add("Text",employees,"Employees.EmployeeSex");
			txtDiplomaName1.DataBindings.Add("Text",employees,"Employees.DiplomaName");
			txtTechnicalName.DataBindings.Add("Text",employees,"Employees.TechnicalName");
			txtSchoolName.DataBindings.Add("Text",employees,"Employees.SchoolName");
			txtSubjectName.DataBindings.Add("Text",employees,"Employees.SubjectName");
			txtEmployeeNation.DataBindings.Add("Text",employees,"Employees.EmployeeNation");
			txtEmployeeIdentity.DataBindings.Add("Text",employees,"Employees.EmployeeIdentity");
			txtCountryName.DataBindings.Add("Text",employees,"Employees.CountryName");
			txtProvinceName.DataBindings.Add("Text",employees,"Employees.ProvinceName");
			txtCityName.DataBindings.Add("Text",employees,"Employees.CityName");
			txtEmployeePhone.DataBindings.Add("Text",employees,"Employees.EmployeePhone");
			txtEmployeeHandset.DataBindings.Add("Text",employees,"Employees.EmployeeHandset");
			txtEmployeeZipCode.DataBindings.Add("Text",employees,"Employees.EmployeeZipCode");
			// The three DateTimePicker values bind to date columns that the add case fills with
			// DateTime.Now, so a new row never starts with an empty date.
			dtpEmployeeBirthday.DataBindings.Add("Value",employees,"Employees.EmployeeBirthday");
			txtEmployeePolitical.DataBindings.Add("Text",employees,"Employees.EmployeePolitical");
			dtpEmployeeWorkingDate.DataBindings.Add("Value",employees,"Employees.EmployeeWorkingDate");
			dtpEmployeeStartDate.DataBindings.Add("Value",employees,"Employees.EmployeeStartDate");
			txtEmployeeEmail.DataBindings.Add("Text",employees,"Employees.EmployeeEmail");
			txtEmployeeWebSite.DataBindings.Add("Text",employees,"Employees.EmployeeWebSite");
			txtEmployeeAddress.DataBindings.Add("Text",employees,"Employees.EmployeeAddress");
			// Checked binds to the supervisor and married columns, which the add case sets to
			// false for new rows.
			chkEmployeeIsCaptain.DataBindings.Add("Checked",employees,"Employees.EmployeeIsCaptain");
			chkEmployeeIsMarry.DataBindings.Add("Checked",employees,"Employees.EmployeeIsMarry");
			txtRemark.DataBindings.Add("Text",employees,"Employees.Remark");
		}

		/// <summary>
		/// 当前员工行，没有记录时为null。
		/// </summary>
		private DataRow GetCurrentEmployee()
		{
			// Uses the same key as every other BindingContext lookup in the form, so it gets the
			// same manager the bindings and the toolbar move.
			CurrencyManager cm = (CurrencyManager)this.BindingContext[employees,"Employees"];
			if (cm.Count == 0 || cm.Position < 0)
				return null;
			// This is reached only when Count is above zero and Position is not negative, so
			// Current holds a DataRowView whose underlying row is returned.
			return ((DataRowView)cm.Current).Row;
		}

		/// <summary>
		/// 按编号在employees的iTableName表中查找名称，找不到为""。
		/// </summary>
		private string GetName(string iTableName,string iIdColumnName,string iNameColumnName,string iId)
		{
			// Searches a lookup table carried inside employees (Positions, Departments or Roles),
			// not the separate sets loaded in Load. An id with no exact match, including an empty
			// id, gives "".
			int row = GetCurrentDataRowNumberExact(employees,iTableName,iIdColumnName,iId);
			if (row == -1)
				return "";
			return employees.Tables[iTableName].Rows[row][iNameColumnName].ToString();
		}

		/// <summary>
		/// Refreshes what the bindings do not cover: the photo and the three lookup names. Every
		/// move, add, save, undo and delete calls it after changing the position.
		/// </summary>
		protected override void ShowInfo()
		{
			try
			{
				DataRow dr = GetCurrentEmployee();
				// A one-byte array marks "no image": new rows and the clear button store new
				// byte[1]. Any other length is decoded as an image.
				if (dr != null && ((byte[])dr["EmployeeImage"]).Length != 1)
					pb1.Image = Image.FromStream(new MemoryStream((byte[])dr["EmployeeImage"]));
				else
					pb1.Image = null;
				// Positions, departments and roles are stored by id; their names are looked up.
				txtPositionName1.Text = GetName("Positions","PositionId","PositionName",txtPositionId1.Text);
				txtDepartmentName1.Text = GetName("Departments","DepartmentId","DepartmentName",txtDepartmentId1.Text);
				txtRoleName1.Text = GetName("Roles","RoleId","RoleName",txtRoleId1.Text);
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "其它公共函数..."
		/// <summary>
		/// Jumps to the employee whose id is typed in the record-find box, keeping the bindings,
		/// the photo and the position counter in step.
		/// </summary>
		private void txtQuery_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Query-by-id jumps only while not adding. Moving the position during an add
				// would leave the unsaved new row behind.
				if (!isNew && employees != null)
				{
					// Called before the position changes; its result is not used here.
					CheckChanged(this.BindingContext,employees,"Employees");

					// Needs an exact id match. Partial text leaves the current position
					// unchanged.
					int row = GetCurrentDataRowNumberExact(employees,"Employees","EmployeeId",txtQuery.Text);
					if (row != -1)
					{
						CurrencyManager cm = (CurrencyManager)this.BindingContext[employees,"Employees"];
						cm.Position = row;
						this.ShowInfo();
						txtNavigation.Text = UpdateNavigator(this.BindingContext,employees,"Employees","个员工");
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// 保存修改，新增的员工先检查编号非空且不重复，返回是否成功。
		/// </summary>
		private bool SaveEmployees()
		{
			// isNew is true only between the add case and the next successful save, undo, delete,
			// or No answer to the save prompt.
			if (isNew)
			{
				// A new id must be non-empty and unique both in the loaded rows and in
				// employeesName, the company-wide short list.
				if (!CheckPrimaryKey(employees,"Employees","EmployeeId",txtEmployeeId1.Text) || !CheckPrimaryKeyUnlimited(employeesName,"Employees","EmployeeId",txtEmployeeId1.Text))
				{
					MessageBox.Show("员工编号不能为空或已存在！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					txtEmployeeId1.Focus();
					return false;
				}
			}
			else
				UpdateTrace(employees,"Employees",assist.EmployeeId);
			try
			{
				Cursor = Cursors.WaitCursor;
				// GetChanges sends only the added, modified and deleted rows. The returned string
				// is shown to the user whether the save worked or not.
				string str = employee.UpdateEmployees(employees.GetChanges());
				Cursor = Cursors.Default;
				// Failure is detected only by a marker substring in the returned message. A
				// second marker selects the "employee in use, cannot delete" warning.
				if (str.IndexOf("失败") == -1)
				{
					// AcceptChanges commits the rows locally, so CheckChanged finds nothing
					// pending afterwards, and rows deleted before the save leave the table.
					isNew = false;
					employees.AcceptChanges();
					MessageBox.Show(str,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					return true;
				}
				if (str.IndexOf("冲突") == -1)
					MessageBox.Show(str,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				else
					MessageBox.Show("本员工正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch (Exception e1)
			{
				Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + e1.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			// Reached after a server failure or an exception. Callers stop on false: the add case
			// does not add a row, save does not reset the view, and exit does not close.
			return false;
		}

		/// <summary>
		/// 保存或放弃之后恢复浏览状态。
		/// </summary>
		private void EndEdit()
		{
			this.ShowInfo();
			// Undoes the UnableButton call from the add case, so navigation and the other toolbar
			// actions work again.
			EnableButton(tb);
			txtNavigation.Text = UpdateNavigator(this.BindingContext,employees,"Employees","个员工");
			// The id box is editable only while a new row is being entered. Here it is locked
			// again and given the tint used by the designer's read-only boxes.
			txtEmployeeId1.ReadOnly = true;
			txtEmployeeId1.BackColor = Color.FromArgb(225,243,255);
		}
		#endregion

		#region "刷新窗体 RefreshForm"
		/// <summary>
		/// Starts over by opening a fresh instance with the same parent and Assist, then closing
		/// this one. All lookups, query fields and pending data go with the old instance.
		/// </summary>
		private void RefreshForm()
		{
			try
			{
				frmEmployeeInput employeeInput = new frmEmployeeInput(((frmMain)this.MdiParent),assist);
				employeeInput.Show();
				this.Close();
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "选择职务、部门、角色"
		/// <summary>
		/// The detail pickers work only after a search has returned at least one row. They write
		/// both the id and the name directly, because no TextChanged lookup is attached to
		/// txtPositionId1.
		/// </summary>
		private void btnPositionSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Pickers open only when at least one employee row exists, since the chosen text
				// goes into a bound control.
				if (employees != null && employees.Tables["Employees"].Rows.Count != 0)
				{
					frmPositionChoose positionChoose = new frmPositionChoose(employees.Tables["Positions"]);
					positionChoose.ShowDialog();
					// The chooser dialogs hand back their choice through static Assist fields. The
					// fields are cleared after use so a cancelled later dialog does not reapply an
					// old value.
					if (Assist.PositionId != "")
					{
						this.txtPositionId1.Text = Assist.PositionId;
						this.txtPositionName1.Text = Assist.PositionName;
						Assist.PositionId = "";
						Assist.PositionName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same pattern as the position picker, reading the Departments table inside employees.
		/// </summary>
		private void btnDepartmentSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (employees != null && employees.Tables["Employees"].Rows.Count != 0)
				{
					frmDepartmentChoose departmentChoose = new frmDepartmentChoose(employees.Tables["Departments"]);
					departmentChoose.ShowDialog();
					if (Assist.DepartmentId != "")
					{
						this.txtDepartmentId1.Text = Assist.DepartmentId;
						this.txtDepartmentName1.Text = Assist.DepartmentName;
						Assist.DepartmentId = "";
						Assist.DepartmentName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same pattern again, reading the Roles table inside employees.
		/// </summary>
		private void btnRoleSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (employees != null && employees.Tables["Employees"].Rows.Count != 0)
				{
					frmRoleChoose roleChoose = new frmRoleChoose(employees.Tables["Roles"]);
					roleChoose.ShowDialog();
					if (Assist.RoleId != "")
					{
						this.txtRoleId1.Text = Assist.RoleId;
						this.txtRoleName1.Text = Assist.RoleName;
						Assist.RoleId = "";
						Assist.RoleName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "选择性别、学历、民族、专业"
		/// <summary>
		/// Unlike the query-side sex picker, this one requires loaded employee rows, since it fills
		/// a bound field of the current row.
		/// </summary>
		private void btnSexSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (employees != null && employees.Tables["Employees"].Rows.Count != 0)
				{
					frmSexChoose sexChoose = new frmSexChoose();
					sexChoose.ShowDialog();
					if (Assist.SexName != "")
					{
						this.txtEmployeeSex1.Text = Assist.SexName;
						Assist.SexName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnDiplomaSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (employees != null && employees.Tables["Employees"].Rows.Count != 0)
				{
					frmDiplomaChoose diplomaChoose = new frmDiplomaChoose(employees.Tables["Diplomas"]);
					diplomaChoose.ShowDialog();
					if (Assist.DiplomaName != "")
					{
						this.txtDiplomaName1.Text = Assist.DiplomaName;
						Assist.DiplomaName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnNationSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (employees != null && employees.Tables["Employees"].Rows.Count != 0)
				{
					// Nations come from the employees data set; there is no separate nation lookup
					// loaded at Load.
					frmNationChoose nationChoose = new frmNationChoose(employees.Tables["Nations"]);
					nationChoose.ShowDialog();
					if (Assist.NationName != "")
					{
						this.txtEmployeeNation.Text = Assist.NationName;
						Assist.NationName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnSubjectSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (employees != null && employees.Tables["Employees"].Rows.Count != 0)
				{
					// The subject chooser gets both the subject types and the subjects; only the
					// chosen subject name comes back.
					frmSubjectChoose subjectChoose = new frmSubjectChoose(employees.Tables["SubjectTypes"],employees.Tables["Subjects"]);
					subjectChoose.ShowDialog();
					if (Assist.SubjectName != "")
					{
						this.txtSubjectName.Text = Assist.SubjectName;
						Assist.SubjectName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "选择国家、省份、城市、地点"
		private void btnCountrySearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (employees != null && employees.Tables["Employees"].Rows.Count != 0)
				{
					frmCountryChoose countryChoose = new frmCountryChoose(employees.Tables["Countrys"]);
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
				if (employees != null && employees.Tables["Employees"].Rows.Count != 0)
				{
					// Provinces are chosen with the country table passed alongside, and cities
					// with both parent tables. Only the chosen name is copied back.
					frmProvinceChoose provinceChoose = new frmProvinceChoose(employees.Tables["Countrys"],employees.Tables["Provinces"]);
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
				if (employees != null && employees.Tables["Employees"].Rows.Count != 0)
				{
					frmCityChoose cityChoose = new frmCityChoose(employees.Tables["Countrys"],employees.Tables["Provinces"],employees.Tables["Citys"]);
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

		private void btnAreaSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (employees != null && employees.Tables["Employees"].Rows.Count != 0)
				{
					frmAreaChoose areaChoose = new frmAreaChoose(employees.Tables["Areas"]);
					areaChoose.ShowDialog();
					// The area chooser is tested on AreaId, but only AreaName is copied, into the
					// address box. Both fields are reset afterwards.
					if (Assist.AreaId != "")
					{
						this.txtEmployeeAddress.Text = Assist.AreaName;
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

		#region "设置图片、修改密码按钮事件"
		private void btnEmployeeImage_Click(object sender, System.EventArgs e)
		{
			// The open-file dialog can change the process current directory. It is restored in
			// finally because the report lookup in case 10 uses relative paths.
			string tempDir = Directory.GetCurrentDirectory();
			try
			{
				// Loading a picture needs a current row to hold the bytes, so it is refused until
				// a search has returned rows.
				if (employees != null && employees.Tables["Employees"].Rows.Count != 0)
				{
					CheckChanged(this.BindingContext,employees,"Employees");

					dlgOpenFile.Title = "选择图片";
					dlgOpenFile.Filter = "图像文件 (*.bmp;*.jpg;*.jpeg;*.gif)|*.bmp;*.jpg;*.jpeg;*.gif";
					if (dlgOpenFile.ShowDialog() == DialogResult.OK)
					{
						DataRow dr = GetCurrentEmployee();
						if (dr != null)
						{
							// If GetBytesFromFile returns null, both the row and the picture box
							// are left unchanged.
							byte[] bt = GetBytesFromFile(dlgOpenFile.FileName);
							if (bt != null)
							{
								// The bytes go straight into the current row's EmployeeImage
								// column, so the picture is saved with the next save like any
								// other edit.
								dr["EmployeeImage"] = bt;
								pb1.Image = Image.FromFile(dlgOpenFile.FileName);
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

		private void btnClearEmployeeImage_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (employees != null && employees.Tables["Employees"].Rows.Count != 0)
				{
					CheckChanged(this.BindingContext,employees,"Employees");

					DataRow dr = GetCurrentEmployee();
					// Only a row that holds a real image is changed. Clearing one that already
					// holds the one-byte marker would mark the row as modified for nothing.
					if (dr != null && ((byte[])dr["EmployeeImage"]).Length != 1)
					{
						// Stores the one-byte "no image" value rather than DBNull, because
						// ShowInfo casts the column to byte[] and tests Length == 1.
						dr["EmployeeImage"] = new byte[1];
						pb1.Image = null;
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
		/// The current row, assist and the business object all go to the password dialog. It is
		/// refused until a search has returned rows.
		/// </summary>
		private void btnPassword_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (employees != null && employees.Tables["Employees"].Rows.Count != 0)
				{
					CheckChanged(this.BindingContext,employees,"Employees");
					// The dialog changes the password of the row in memory only; it is written to
					// the database with the next save.
					frmEmployeePasswordModify employeePasswordModify = new frmEmployeePasswordModify(GetCurrentEmployee(),assist,employee);
					employeePasswordModify.ShowDialog();
				}
				else
					MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch (Exception e1)
			{
				MessageBox.Show(e1.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region "限制输入类型事件..."
		/// <summary>
		/// The nested tests reject a key only when it is neither a digit ('0' to '9' are codes 48
		/// to 57) nor backspace (code 8).
		/// </summary>
		private void txtEmployeeIdentity_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The ID number allows digits and backspace only. MaxLength is 18.
			if (e.KeyChar<48 || e.KeyChar>57)
				if (e.KeyChar != 8)
					e.Handled = true;
		}

		/// <summary>
		/// Same digit filter as the identity box; MaxLength 6 caps the length.
		/// </summary>
		private void txtEmployeeZipCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The zip code allows digits and backspace only. MaxLength is 6.
			if (e.KeyChar<48 || e.KeyChar>57)
				if (e.KeyChar != 8)
					e.Handled = true;
		}
		#endregion

		#region "查询、列表"
		/// <summary>
		/// 按查询条件查询员工（工具栏查询按钮和回车键共用）。
		/// </summary>
		private void SearchEmployees()
		{
			// "-1" tells GetEmployees not to filter on supervisor status. "true" and "false"
			// select supervisors or non-supervisors.
			string employeeIsCaptain = "-1";
			// Convert.ToString turns a missing selection into "", which matches neither label, so
			// no selection behaves like "全部".
			if(Convert.ToString(cboEmployeeIsCaptain.SelectedItem) == "主管")
				employeeIsCaptain = "true";
			else if(Convert.ToString(cboEmployeeIsCaptain.SelectedItem) == "不是主管")
				employeeIsCaptain = "false";
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// Empty query boxes are passed as "", and the last argument names the table that
				// every later lookup uses.
				employees = employee.GetEmployees(txtEmployeeId.Text, txtEmployeeName.Text, txtEmployeeSex.Text, txtDiplomaName.Text, txtPositionId.Text, txtDepartmentId.Text, txtRoleId.Text, employeeIsCaptain, assist.CompanyId, "Employees");
				this.Cursor = Cursors.Default;
			}
			catch(Exception e1)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + e1.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// Any search failure leaves the form disabled and sets isError, which later lets
				// Exit close without the unsaved-changes prompt.
				UnableButtonSearch(tb);
				tb.Buttons[0].Enabled = false;
				isError = true;
				return;
			}
			// A null result is treated like a failed call: the toolbar is locked and isError is
			// set.
			if (employees == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButtonSearch(tb);
				tb.Buttons[0].Enabled = false;
				isError = true;
				return;
			}

			// The toolbar switches to browse mode here, before binding, so an empty result still
			// goes through ZeroButton below.
			EnableButtonSearch(tb);
			// The search button stays disabled after a search; Refresh returns to the search
			// state.
			tb.Buttons[0].Enabled = false;

			// With no rows the counter is built from explicit zeros, and ZeroButton is applied to
			// the toolbar.
			if (employees.Tables["Employees"].Rows.Count != 0)
				txtNavigation.Text = UpdateNavigator(this.BindingContext,employees,"Employees","个员工");
			else
			{
				txtNavigation.Text = UpdateNavigator(0,0,"个员工");
				ZeroButton(tb);
			}
			try
			{
				// The order matters: the bindings fill the id boxes that ShowInfo reads to find
				// names. If any step throws, the form is locked the same way as a failed search.
				BindData();
				ShowInfo();
				PaintListView(lv);
			}
			catch (Exception e2)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + e2.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButtonSearch(tb);
				tb.Buttons[0].Enabled = false;
				isError = true;
			}
		}

		/// <summary>
		/// 列表中列出查到的员工（编号、姓名），单击即在“记录查找”中填入编号。
		/// </summary>
		private void PaintListView(ListView lv)
		{
			// Columns are rebuilt on every call, because save and add repaint the list after
			// committing changes.
			lv.Items.Clear();
			lv.Columns.Clear();
			lv.Columns.Add("员工编号",90,HorizontalAlignment.Left);
			lv.Columns.Add("员工姓名",90,HorizontalAlignment.Left);
			foreach (DataRow dr in employees.Tables["Employees"].Rows)
			{
				// Deleted rows stay in the table until AcceptChanges, and reading their current
				// values throws, so they are skipped.
				if (dr.RowState == DataRowState.Deleted)
					continue;
				ListViewItem item = lv.Items.Add(dr["EmployeeId"].ToString());
				item.SubItems.Add(dr["EmployeeName"].ToString());
			}
		}

		/// <summary>
		/// 回车键查询，只在查询状态下有效。
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			// Enter reaches this handler as the form's AcceptButton. It searches only while the
			// search button is enabled, so it cannot reload after a search has succeeded.
			if (tb.Buttons[0].Enabled)
				SearchEmployees();
		}
		#endregion

		#region "工具栏事件"
		/// <summary>
		/// Toolbar dispatcher: 0 = search, 1 = refresh, 2–5 = first/previous/next/last, 6 = add,
		/// 7 = delete, 8 = save, 9 = undo, 10 = print, 11 = exit.
		/// </summary>
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The button's index in tb.Buttons picks the case, so reordering the toolbar buttons
			// changes which action runs.
			switch (tb.Buttons.IndexOf(e.Button))
			{
				#region "查询"
				case 0:
					SearchEmployees();
					break;
				#endregion

				#region "刷新"
				case 1:
					// Refresh is refused while there are pending edits, because RefreshForm would
					// otherwise discard them.
					if (CheckChanged(this.BindingContext,employees,"Employees"))
						MessageBox.Show("记录已修改, 请先保存！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					else
						RefreshForm();
					break;
				#endregion

				#region "首记录"
				case 2:
					// Each case declares its own manager variable (cm, cm1, cm2 and so on) because
					// all switch sections share one scope in C#.
					CurrencyManager cm = (CurrencyManager)this.BindingContext[employees,"Employees"];
					cm.Position = 0;
					ShowInfo();
					txtNavigation.Text = UpdateNavigator(this.BindingContext,employees,"Employees","个员工");
					break;
				#endregion

				#region "前记录"
				case 3:
					CurrencyManager cm1 = (CurrencyManager)this.BindingContext[employees,"Employees"];
					// CurrencyManager clamps Position to the valid range, so Previous on the first
					// row and Next on the last row simply stay put.
					cm1.Position = cm1.Position - 1;
					ShowInfo();
					txtNavigation.Text = UpdateNavigator(this.BindingContext,employees,"Employees","个员工");
					break;
				#endregion

				#region "后记录"
				case 4:
					CurrencyManager cm2 = (CurrencyManager)this.BindingContext[employees,"Employees"];
					cm2.Position = cm2.Position + 1;
					ShowInfo();
					txtNavigation.Text = UpdateNavigator(this.BindingContext,employees,"Employees","个员工");
					break;
				#endregion

				#region "尾记录"
				case 5:
					CurrencyManager cm3 = (CurrencyManager)this.BindingContext[employees,"Employees"];
					// With no rows, Count-1 is -1; GetCurrentEmployee then returns null and
					// ShowInfo clears the picture.
					cm3.Position = cm3.Count-1;
					ShowInfo();
					txtNavigation.Text = UpdateNavigator(this.BindingContext,employees,"Employees","个员工");
					break;
				#endregion

				#region "新增"
				case 6:
					// Pending edits must be settled first. Yes saves and repaints the list, and
					// stops the add if the save fails; Cancel stops the add.
					if (CheckChanged(this.BindingContext,employees,"Employees"))
					{
						DialogResult dlg = MessageBox.Show("记录还未保存, 是否要保存?","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
						if (dlg == DialogResult.Yes)
						{
							if (!SaveEmployees())
								break;
							PaintListView(lv);
						}
						else if (dlg == DialogResult.No)
						{
							// Answering No rolls back the pending edits; when nothing is left the
							// form is refreshed and the add does not go ahead.
							isNew = false;
							if (!RejectDataSet(employees,"Employees"))
							{
								RefreshForm();
								break;
							}
						}
						else
							break;
					}
					try
					{
						// NewRow takes its columns from the table schema. The row is appended and
						// then selected below, so the bound controls show the defaults set here.
						DataRow dRow = employees.Tables["Employees"].NewRow();
						// A new employee starts with an empty id; the user types it into
						// txtEmployeeId1, which Save checks for empty and duplicate values.
						dRow["EmployeeId"] = "";
						dRow["CompanyId"] = assist.CompanyId;
						// 新员工的初始密码为123456，可用“修改密码”更改。
						dRow["EmployeePassword"] = assist.GetHashPassword("123456");
						// All three dates start as the current date and time, so the bound
						// DateTimePickers have a value to show.
						dRow["EmployeeBirthday"] = DateTime.Now;
						dRow["EmployeeWorkingDate"] = DateTime.Now;
						dRow["EmployeeStartDate"] = DateTime.Now;
						dRow["EmployeeIsCaptain"] = false;
						dRow["EmployeeIsMarry"] = false;
						// The one-byte array is the no-image marker that ShowInfo and the clear
						// button test for.
						dRow["EmployeeImage"] = new byte[1];
						// EmployeeBackground is not bound to any control here, so a new row keeps
						// "" until something else sets it.
						dRow["EmployeeBackground"] = "";
						dRow["Operator"] = assist.EmployeeId;
						dRow["OperationTime"] = DateTime.Now;
						employees.Tables["Employees"].Rows.Add(dRow);

						CurrencyManager cm4 = (CurrencyManager)this.BindingContext[employees,"Employees"];
						// The new row was appended to the table, so the last position selects it.
						cm4.Position = cm4.Count-1;

						ShowInfo();
						UnableButton(tb);
						txtNavigation.Text = UpdateNavigator(this.BindingContext,employees,"Employees","个员工");
						btnBasic_Click(btnBasic,EventArgs.Empty);
						txtEmployeeId1.Focus();
						txtEmployeeId1.ReadOnly = false;
						txtEmployeeId1.BackColor = Color.White;
						// isNew switches Save to its new-record branch.
						isNew = true;
					}
					catch(Exception exp)
					{
						MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				#endregion

				#region "删除"
				// Delete on a row added but not yet saved removes it at once. A saved row is only
				// marked deleted until the next save sends it to the server.
				case 7:
					try
					{
						CheckChanged(this.BindingContext,employees,"Employees");
						DataRow drDelete = GetCurrentEmployee();
						if (drDelete != null)
							drDelete.Delete();
						// Deleting during an add discards the new row, so the form leaves add
						// mode.
						isNew = false;
						// Deleted-but-unsaved rows still count in Rows, so this refresh happens
						// only when no rows remain at all, for example after removing a lone
						// unsaved new row.
						if (employees.Tables["Employees"].Rows.Count == 0)
						{
							RefreshForm();
							break;
						}
						EndEdit();
					}
					catch(Exception)
					{
					}
					break;
				#endregion

				#region "保存"
				// Saving with nothing pending does nothing. After a save the list is repainted so
				// deleted rows disappear and new ids appear.
				case 8:
					if (CheckChanged(this.BindingContext,employees,"Employees"))
					{
						if (!SaveEmployees())
							break;
						PaintListView(lv);
						// AcceptChanges in SaveEmployees drops saved deletions, so deleting every
						// row and saving leaves the table empty and the form starts over.
						if (employees.Tables["Employees"].Rows.Count == 0)
						{
							RefreshForm();
							break;
						}
						EndEdit();
					}
					break;
				#endregion

				#region "撤消"
				// Undo has an effect only when CheckChanged finds pending edits. It leaves add
				// mode, rolls the data set back, and then either refreshes or returns to browse
				// mode.
				case 9:
					if (CheckChanged(this.BindingContext,employees,"Employees"))
					{
						try
						{
							isNew = false;
							if (!RejectDataSet(employees,"Employees"))
							{
								RefreshForm();
								break;
							}
							EndEdit();
						}
						catch(Exception)
						{
						}
					}
					break;
				#endregion

				#region "打印"
				case 10:
					// The report paths below are relative, so they resolve against the current
					// directory. It is saved here and restored in finally.
					string tempDir = Directory.GetCurrentDirectory();
					try
					{
						CheckChanged(this.BindingContext,employees,"Employees");
						string reportPath = "";
						// The report is looked for first below the current directory, then two
						// levels up. If neither file exists, the user is warned and the print
						// stops.
						if (File.Exists("CrystalReport\\crtEmployeeInput.rpt"))
							reportPath = "CrystalReport\\crtEmployeeInput.rpt";
						else if (File.Exists("..\\..\\CrystalReport\\crtEmployeeInput.rpt"))
							reportPath = "..\\..\\CrystalReport\\crtEmployeeInput.rpt";
						else
						{
							reportPath = "";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						// This check runs after the file lookup, so a missing report file is
						// reported even before any search.
						if (employees == null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						// The whole data set, the report path, a title built from the company
						// report header, and the current employee id go to the report window.
						frmCrystalReport frmCrf = new frmCrystalReport(employees,reportPath,assist.CompanyReportHeader + "员工详细资料",this.txtEmployeeId1.Text);
						frmCrf.ShowDialog();
					}
					catch(Exception)
					{
					}
					finally
					{
						Directory.SetCurrentDirectory(tempDir);
					}
					break;
				#endregion

				#region "退出"
				case 11:
					// The save prompt appears only when no error has occurred, data has been
					// loaded, and edits are pending. Answering No closes without saving.
					if (!isError && employees != null && CheckChanged(this.BindingContext,employees,"Employees"))
					{
						DialogResult result = MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
						// Yes closes only after a successful save; Cancel keeps the form open.
						if (result == DialogResult.Cancel || (result == DialogResult.Yes && !SaveEmployees()))
							break;
					}
					// This re-enables the main window's menus before closing, matching the
					// UnableMenu call in Load.
					ClientAssist.EnableMenu(this.MdiParent,assist);
					this.Close();
					break;
				#endregion
			}
		}
		#endregion
	}
}
