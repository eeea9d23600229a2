/*
 * A Windows Forms MDI child for adding, editing, deleting and saving the employee records of the
 * current company. On load it fetches an editable data set through the business object. That data
 * set holds an Employees table plus lookup tables for positions, departments, roles, diplomas,
 * nations, subjects, countries, provinces, cities and areas. The form binds its editors to the
 * Employees table and moves through the rows with one CurrencyManager, keyed on that data set and
 * member. The toolbar handler routes navigation, add, delete, save, discard, preview and close.
 * Picker buttons open chooser dialogs that return their choice through static Assist fields. The
 * inherited isNew flag marks an unsaved added row, which blocks query-by-id and turns on the id
 * uniqueness check at save time.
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
	/// 员工资料新增：新增、删除、修改、保存员工资料（字段同员工详细资料）。
	/// </summary>
	public class frmEmployeeNew : Bralatia.Truck.Client.frmSuperChild0Child1
	{
		private System.Windows.Forms.GroupBox gbBasicInfo;
		private System.Windows.Forms.Label lblEmployeeId;
		private System.Windows.Forms.TextBox txtEmployeeId;
		private System.Windows.Forms.Label lblEmployeeName;
		private System.Windows.Forms.TextBox txtEmployeeName;
		private System.Windows.Forms.Label lblPositionId;
		private System.Windows.Forms.TextBox txtPositionId;
		private System.Windows.Forms.Button btnPositionSearch;
		private System.Windows.Forms.Label lblPositionName;
		private System.Windows.Forms.TextBox txtPositionName;
		private System.Windows.Forms.GroupBox gbInfo;
		private System.Windows.Forms.Label lblDepartmentId;
		private System.Windows.Forms.TextBox txtDepartmentId;
		private System.Windows.Forms.Button btnDepartmentSearch;
		private System.Windows.Forms.Label lblDepartmentName;
		private System.Windows.Forms.TextBox txtDepartmentName;
		private System.Windows.Forms.Label lblEmployeeBirthday;
		private System.Windows.Forms.DateTimePicker dtpEmployeeBirthday;
		private System.Windows.Forms.Button btnEmployeeImage;
		/// <summary>
		/// Shows the current employee's photo, which ShowInfo and the image buttons set by hand
		/// because the image column has no data binding.
		/// </summary>
		private System.Windows.Forms.PictureBox pb1;
		private System.Windows.Forms.Label lblRoleId;
		private System.Windows.Forms.TextBox txtRoleId;
		private System.Windows.Forms.Button btnRoleSearch;
		private System.Windows.Forms.Label lblRoleName;
		private System.Windows.Forms.TextBox txtRoleName;
		private System.Windows.Forms.Label lblEmployeeZipCode;
		private System.Windows.Forms.TextBox txtEmployeeZipCode;
		private System.Windows.Forms.Button btnClearEmployeeImage;
		private System.Windows.Forms.Label lblEmployeeSex;
		private System.Windows.Forms.TextBox txtEmployeeSex;
		private System.Windows.Forms.Button btnSexSearch;
		private System.Windows.Forms.Label lblEmployeeIdentity;
		private System.Windows.Forms.TextBox txtEmployeeIdentity;
		private System.Windows.Forms.Label lblEmployeePhone;
		private System.Windows.Forms.TextBox txtEmployeePhone;
		private System.Windows.Forms.Label lblDiplomaName;
		private System.Windows.Forms.TextBox txtDiplomaName;
		private System.Windows.Forms.Button btnDiplomaSearch;
		private System.Windows.Forms.Label lblEmployeeNation;
		private System.Windows.Forms.TextBox txtEmployeeNation;
		private System.Windows.Forms.Button btnNationSearch;
		private System.Windows.Forms.Label lblEmployeeHandset;
		private System.Windows.Forms.TextBox txtEmployeeHandset;
		private System.Windows.Forms.Label lblEmployeeWorkingDate;
		private System.Windows.Forms.DateTimePicker dtpEmployeeWorkingDate;
		private System.Windows.Forms.Label lblTechnicalName;
		private System.Windows.Forms.TextBox txtTechnicalName;
		private System.Windows.Forms.Label lblCountryName;
		private System.Windows.Forms.TextBox txtCountryName;
		private System.Windows.Forms.Button btnCountrySearch;
		private System.Windows.Forms.Label lblEmployeeEmail;
		private System.Windows.Forms.TextBox txtEmployeeEmail;
		private System.Windows.Forms.Label lblEmployeeStartDate;
		private System.Windows.Forms.DateTimePicker dtpEmployeeStartDate;
		private System.Windows.Forms.Label lblSchoolName;
		private System.Windows.Forms.TextBox txtSchoolName;
		private System.Windows.Forms.Label lblProvinceName;
		private System.Windows.Forms.TextBox txtProvinceName;
		private System.Windows.Forms.Button btnProvinceSearch;
		private System.Windows.Forms.Label lblEmployeeWebSite;
		private System.Windows.Forms.TextBox txtEmployeeWebSite;
		private System.Windows.Forms.Label lblSubjectName;
		private System.Windows.Forms.TextBox txtSubjectName;
		private System.Windows.Forms.Button btnSubjectSearch;
		private System.Windows.Forms.Label lblCityName;
		private System.Windows.Forms.TextBox txtCityName;
		private System.Windows.Forms.Button btnCitySearch;
		private System.Windows.Forms.Label lblEmployeePolitical;
		private System.Windows.Forms.TextBox txtEmployeePolitical;
		private System.Windows.Forms.Label lblEmployeeAddress;
		private System.Windows.Forms.TextBox txtEmployeeAddress;
		private System.Windows.Forms.Button btnAreaSearch;
		private System.Windows.Forms.CheckBox chkEmployeeIsCaptain;
		private System.Windows.Forms.CheckBox chkEmployeeIsMarry;
		private System.Windows.Forms.Button btnPassword;
		private System.Windows.Forms.GroupBox gbRemark;
		private System.Windows.Forms.TextBox txtRemark;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Business object that performs the load calls and the UpdateEmployees save for this form.
		/// </summary>
		private Bralatia.Truck.Business.Employees employee = new Bralatia.Truck.Business.Employees();
		/// <summary>
		/// Editable data set holding the Employees table and the lookup tables passed to the
		/// choosers. It stays null until Load succeeds, which is why most handlers test it first.
		/// </summary>
		private DataSet employees = null;
		/// <summary>
		/// Short company-wide employee list, read only by the second uniqueness check in
		/// SaveEmployees.
		/// </summary>
		private DataSet employeesName = null;

		#region "构造函数"
		/// <summary>
		/// The inherited assist field must be set here, before the form is shown, because Load
		/// reads assist.CompanyId and ClientAssist.UnableMenu receives it.
		/// </summary>
		public frmEmployeeNew(frmMain parent,Bralatia.Truck.Business.Assist iAssist)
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
		/// Disposes the designer component container only on an explicit dispose, then lets the
		/// base form release its own controls.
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
		/// Designer layout. Besides sizes and positions, it wires the toolbar ButtonClick,
		/// txtQuery.TextChanged, Load, the picker clicks and the two KeyPress filters, so removing
		/// a line here silently detaches that handler.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEmployeeNew));
			this.gbBasicInfo = new System.Windows.Forms.GroupBox();
			this.lblEmployeeId = new System.Windows.Forms.Label();
			this.txtEmployeeId = new System.Windows.Forms.TextBox();
			this.lblEmployeeName = new System.Windows.Forms.Label();
			this.txtEmployeeName = new System.Windows.Forms.TextBox();
			this.lblPositionId = new System.Windows.Forms.Label();
			this.txtPositionId = new System.Windows.Forms.TextBox();
			this.btnPositionSearch = new System.Windows.Forms.Button();
			this.lblPositionName = new System.Windows.Forms.Label();
			this.txtPositionName = new System.Windows.Forms.TextBox();
			this.gbInfo = new System.Windows.Forms.GroupBox();
			this.lblDepartmentId = new System.Windows.Forms.Label();
			this.txtDepartmentId = new System.Windows.Forms.TextBox();
			this.btnDepartmentSearch = new System.Windows.Forms.Button();
			this.lblDepartmentName = new System.Windows.Forms.Label();
			this.txtDepartmentName = new System.Windows.Forms.TextBox();
			this.lblEmployeeBirthday = new System.Windows.Forms.Label();
			this.dtpEmployeeBirthday = new System.Windows.Forms.DateTimePicker();
			this.btnEmployeeImage = new System.Windows.Forms.Button();
			this.pb1 = new System.Windows.Forms.PictureBox();
			this.lblRoleId = new System.Windows.Forms.Label();
			this.txtRoleId = new System.Windows.Forms.TextBox();
			this.btnRoleSearch = new System.Windows.Forms.Button();
			this.lblRoleName = new System.Windows.Forms.Label();
			this.txtRoleName = new System.Windows.Forms.TextBox();
			this.lblEmployeeZipCode = new System.Windows.Forms.Label();
			this.txtEmployeeZipCode = new System.Windows.Forms.TextBox();
			this.btnClearEmployeeImage = new System.Windows.Forms.Button();
			this.lblEmployeeSex = new System.Windows.Forms.Label();
			this.txtEmployeeSex = new System.Windows.Forms.TextBox();
			this.btnSexSearch = new System.Windows.Forms.Button();
			this.lblEmployeeIdentity = new System.Windows.Forms.Label();
			this.txtEmployeeIdentity = new System.Windows.Forms.TextBox();
			this.lblEmployeePhone = new System.Windows.Forms.Label();
			this.txtEmployeePhone = new System.Windows.Forms.TextBox();
			this.lblDiplomaName = new System.Windows.Forms.Label();
			this.txtDiplomaName = new System.Windows.Forms.TextBox();
			this.btnDiplomaSearch = new System.Windows.Forms.Button();
			this.lblEmployeeNation = new System.Windows.Forms.Label();
			this.txtEmployeeNation = new System.Windows.Forms.TextBox();
			this.btnNationSearch = new System.Windows.Forms.Button();
			this.lblEmployeeHandset = new System.Windows.Forms.Label();
			this.txtEmployeeHandset = new System.Windows.Forms.TextBox();
			this.lblEmployeeWorkingDate = new System.Windows.Forms.Label();
			this.dtpEmployeeWorkingDate = new System.Windows.Forms.DateTimePicker();
			this.lblTechnicalName = new System.Windows.Forms.Label();
			this.txtTechnicalName = new System.Windows.Forms.TextBox();
			this.lblCountryName = new System.Windows.Forms.Label();
			this.txtCountryName = new System.Windows.Forms.TextBox();
			this.btnCountrySearch = new System.Windows.Forms.Button();
			this.lblEmployeeEmail = new System.Windows.Forms.Label();
			this.txtEmployeeEmail = new System.Windows.Forms.TextBox();
			this.lblEmployeeStartDate = new System.Windows.Forms.Label();
			this.dtpEmployeeStartDate = new System.Windows.Forms.DateTimePicker();
			this.lblSchoolName = new System.Windows.Forms.Label();
			this.txtSchoolName = new System.Windows.Forms.TextBox();
			this.lblProvinceName = new System.Windows.Forms.Label();
			this.txtProvinceName = new System.Windows.Forms.TextBox();
			this.btnProvinceSearch = new System.Windows.Forms.Button();
			this.lblEmployeeWebSite = new System.Windows.Forms.Label();
			this.txtEmployeeWebSite = new System.Windows.Forms.TextBox();
			this.lblSubjectName = new System.Windows.Forms.Label();
			this.txtSubjectName = new System.Windows.Forms.TextBox();
			this.btnSubjectSearch = new System.Windows.Forms.Button();
			this.lblCityName = new System.Windows.Forms.Label();
			this.txtCityName = new System.Windows.Forms.TextBox();
			this.btnCitySearch = new System.Windows.Forms.Button();
			this.lblEmployeePolitical = new System.Windows.Forms.Label();
			this.txtEmployeePolitical = new System.Windows.Forms.TextBox();
			this.lblEmployeeAddress = new System.Windows.Forms.Label();
			this.txtEmployeeAddress = new System.Windows.Forms.TextBox();
			this.btnAreaSearch = new System.Windows.Forms.Button();
			this.chkEmployeeIsCaptain = new System.Windows.Forms.CheckBox();
			this.chkEmployeeIsMarry = new System.Windows.Forms.CheckBox();
			this.btnPassword = new System.Windows.Forms.Button();
			this.gbRemark = new System.Windows.Forms.GroupBox();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.pn1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.pn.SuspendLayout();
			this.gbBasicInfo.SuspendLayout();
			this.gbInfo.SuspendLayout();
			this.gbRemark.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOther
			// 
			this.btnOther.Name = "btnOther";
			this.btnOther.Visible = false;
			// 
			// btnBasic
			// 
			this.btnBasic.Name = "btnBasic";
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
			this.btnOther2.Visible = false;
			// 
			// pn5
			// 
			this.pn5.Name = "pn5";
			this.pn5.Size = new System.Drawing.Size(760, 400);
			// 
			// pn4
			// 
			this.pn4.Name = "pn4";
			this.pn4.Size = new System.Drawing.Size(760, 400);
			// 
			// pn3
			// 
			this.pn3.Name = "pn3";
			this.pn3.Size = new System.Drawing.Size(760, 400);
			// 
			// pn2
			// 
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
			this.gbBasicInfo.Controls.Add(this.txtPositionName);
			this.gbBasicInfo.Controls.Add(this.lblPositionName);
			this.gbBasicInfo.Controls.Add(this.btnPositionSearch);
			this.gbBasicInfo.Controls.Add(this.txtPositionId);
			this.gbBasicInfo.Controls.Add(this.lblPositionId);
			this.gbBasicInfo.Controls.Add(this.txtEmployeeName);
			this.gbBasicInfo.Controls.Add(this.lblEmployeeName);
			this.gbBasicInfo.Controls.Add(this.txtEmployeeId);
			this.gbBasicInfo.Controls.Add(this.lblEmployeeId);
			this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbBasicInfo.Location = new System.Drawing.Point(8, 8);
			this.gbBasicInfo.Name = "gbBasicInfo";
			this.gbBasicInfo.Size = new System.Drawing.Size(744, 48);
			this.gbBasicInfo.TabIndex = 11;
			this.gbBasicInfo.TabStop = false;
			this.gbBasicInfo.Text = "基本信息";
			// 
			// lblEmployeeId
			// 
			this.lblEmployeeId.Location = new System.Drawing.Point(8, 19);
			this.lblEmployeeId.Name = "lblEmployeeId";
			this.lblEmployeeId.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeId.TabIndex = 2;
			this.lblEmployeeId.Text = "员工编号";
			// 
			// txtEmployeeId
			// 
			this.txtEmployeeId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtEmployeeId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeId.Location = new System.Drawing.Point(64, 16);
			this.txtEmployeeId.MaxLength = 16;
			this.txtEmployeeId.Name = "txtEmployeeId";
			this.txtEmployeeId.ReadOnly = true;
			this.txtEmployeeId.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeId.TabIndex = 3;
			this.txtEmployeeId.Text = "";
			// 
			// lblEmployeeName
			// 
			this.lblEmployeeName.Location = new System.Drawing.Point(192, 19);
			this.lblEmployeeName.Name = "lblEmployeeName";
			this.lblEmployeeName.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeName.TabIndex = 4;
			this.lblEmployeeName.Text = "员工姓名";
			// 
			// txtEmployeeName
			// 
			this.txtEmployeeName.BackColor = System.Drawing.Color.White;
			this.txtEmployeeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeName.Location = new System.Drawing.Point(248, 16);
			this.txtEmployeeName.MaxLength = 8;
			this.txtEmployeeName.Name = "txtEmployeeName";
			this.txtEmployeeName.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeName.TabIndex = 5;
			this.txtEmployeeName.Text = "";
			// 
			// lblPositionId
			// 
			this.lblPositionId.Location = new System.Drawing.Point(376, 19);
			this.lblPositionId.Name = "lblPositionId";
			this.lblPositionId.Size = new System.Drawing.Size(72, 16);
			this.lblPositionId.TabIndex = 6;
			this.lblPositionId.Text = "职务编号";
			// 
			// txtPositionId
			// 
			this.txtPositionId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtPositionId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPositionId.Location = new System.Drawing.Point(432, 16);
			this.txtPositionId.MaxLength = 16;
			this.txtPositionId.Name = "txtPositionId";
			this.txtPositionId.ReadOnly = true;
			this.txtPositionId.Size = new System.Drawing.Size(104, 21);
			this.txtPositionId.TabIndex = 7;
			this.txtPositionId.Text = "";
			// 
			// btnPositionSearch
			// 
			this.btnPositionSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPositionSearch.ImageIndex = 12;
			this.btnPositionSearch.ImageList = this.il;
			this.btnPositionSearch.Location = new System.Drawing.Point(528, 16);
			this.btnPositionSearch.Name = "btnPositionSearch";
			this.btnPositionSearch.Size = new System.Drawing.Size(24, 21);
			this.btnPositionSearch.TabIndex = 8;
			this.tt.SetToolTip(this.btnPositionSearch, "选择员工职务");
			this.btnPositionSearch.Click += new System.EventHandler(this.btnPositionSearch_Click);
			// 
			// lblPositionName
			// 
			this.lblPositionName.Location = new System.Drawing.Point(560, 19);
			this.lblPositionName.Name = "lblPositionName";
			this.lblPositionName.Size = new System.Drawing.Size(72, 16);
			this.lblPositionName.TabIndex = 9;
			this.lblPositionName.Text = "员工职务";
			// 
			// txtPositionName
			// 
			this.txtPositionName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtPositionName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPositionName.Location = new System.Drawing.Point(616, 16);
			this.txtPositionName.MaxLength = 50;
			this.txtPositionName.Name = "txtPositionName";
			this.txtPositionName.ReadOnly = true;
			this.txtPositionName.Size = new System.Drawing.Size(120, 21);
			this.txtPositionName.TabIndex = 10;
			this.txtPositionName.Text = "";
			// 
			// gbInfo
			// 
			this.gbInfo.Controls.Add(this.btnPassword);
			this.gbInfo.Controls.Add(this.chkEmployeeIsMarry);
			this.gbInfo.Controls.Add(this.chkEmployeeIsCaptain);
			this.gbInfo.Controls.Add(this.btnAreaSearch);
			this.gbInfo.Controls.Add(this.txtEmployeeAddress);
			this.gbInfo.Controls.Add(this.lblEmployeeAddress);
			this.gbInfo.Controls.Add(this.txtEmployeePolitical);
			this.gbInfo.Controls.Add(this.lblEmployeePolitical);
			this.gbInfo.Controls.Add(this.btnCitySearch);
			this.gbInfo.Controls.Add(this.txtCityName);
			this.gbInfo.Controls.Add(this.lblCityName);
			this.gbInfo.Controls.Add(this.btnSubjectSearch);
			this.gbInfo.Controls.Add(this.txtSubjectName);
			this.gbInfo.Controls.Add(this.lblSubjectName);
			this.gbInfo.Controls.Add(this.txtEmployeeWebSite);
			this.gbInfo.Controls.Add(this.lblEmployeeWebSite);
			this.gbInfo.Controls.Add(this.btnProvinceSearch);
			this.gbInfo.Controls.Add(this.txtProvinceName);
			this.gbInfo.Controls.Add(this.lblProvinceName);
			this.gbInfo.Controls.Add(this.txtSchoolName);
			this.gbInfo.Controls.Add(this.lblSchoolName);
			this.gbInfo.Controls.Add(this.dtpEmployeeStartDate);
			this.gbInfo.Controls.Add(this.lblEmployeeStartDate);
			this.gbInfo.Controls.Add(this.txtEmployeeEmail);
			this.gbInfo.Controls.Add(this.lblEmployeeEmail);
			this.gbInfo.Controls.Add(this.btnCountrySearch);
			this.gbInfo.Controls.Add(this.txtCountryName);
			this.gbInfo.Controls.Add(this.lblCountryName);
			this.gbInfo.Controls.Add(this.txtTechnicalName);
			this.gbInfo.Controls.Add(this.lblTechnicalName);
			this.gbInfo.Controls.Add(this.dtpEmployeeWorkingDate);
			this.gbInfo.Controls.Add(this.lblEmployeeWorkingDate);
			this.gbInfo.Controls.Add(this.txtEmployeeHandset);
			this.gbInfo.Controls.Add(this.lblEmployeeHandset);
			this.gbInfo.Controls.Add(this.btnNationSearch);
			this.gbInfo.Controls.Add(this.txtEmployeeNation);
			this.gbInfo.Controls.Add(this.lblEmployeeNation);
			this.gbInfo.Controls.Add(this.btnDiplomaSearch);
			this.gbInfo.Controls.Add(this.txtDiplomaName);
			this.gbInfo.Controls.Add(this.lblDiplomaName);
			this.gbInfo.Controls.Add(this.txtEmployeePhone);
			this.gbInfo.Controls.Add(this.lblEmployeePhone);
			this.gbInfo.Controls.Add(this.txtEmployeeIdentity);
			this.gbInfo.Controls.Add(this.lblEmployeeIdentity);
			this.gbInfo.Controls.Add(this.btnSexSearch);
			this.gbInfo.Controls.Add(this.txtEmployeeSex);
			this.gbInfo.Controls.Add(this.lblEmployeeSex);
			this.gbInfo.Controls.Add(this.btnClearEmployeeImage);
			this.gbInfo.Controls.Add(this.txtEmployeeZipCode);
			this.gbInfo.Controls.Add(this.lblEmployeeZipCode);
			this.gbInfo.Controls.Add(this.txtRoleName);
			this.gbInfo.Controls.Add(this.lblRoleName);
			this.gbInfo.Controls.Add(this.btnRoleSearch);
			this.gbInfo.Controls.Add(this.txtRoleId);
			this.gbInfo.Controls.Add(this.lblRoleId);
			this.gbInfo.Controls.Add(this.pb1);
			this.gbInfo.Controls.Add(this.btnEmployeeImage);
			this.gbInfo.Controls.Add(this.dtpEmployeeBirthday);
			this.gbInfo.Controls.Add(this.lblEmployeeBirthday);
			this.gbInfo.Controls.Add(this.txtDepartmentName);
			this.gbInfo.Controls.Add(this.lblDepartmentName);
			this.gbInfo.Controls.Add(this.btnDepartmentSearch);
			this.gbInfo.Controls.Add(this.txtDepartmentId);
			this.gbInfo.Controls.Add(this.lblDepartmentId);
			this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbInfo.Location = new System.Drawing.Point(8, 60);
			this.gbInfo.Name = "gbInfo";
			this.gbInfo.Size = new System.Drawing.Size(744, 273);
			this.gbInfo.TabIndex = 76;
			this.gbInfo.TabStop = false;
			this.gbInfo.Text = "设置信息";
			// 
			// lblDepartmentId
			// 
			this.lblDepartmentId.Location = new System.Drawing.Point(8, 19);
			this.lblDepartmentId.Name = "lblDepartmentId";
			this.lblDepartmentId.Size = new System.Drawing.Size(72, 16);
			this.lblDepartmentId.TabIndex = 12;
			this.lblDepartmentId.Text = "部门编号";
			// 
			// txtDepartmentId
			// 
			this.txtDepartmentId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDepartmentId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDepartmentId.Location = new System.Drawing.Point(64, 16);
			this.txtDepartmentId.MaxLength = 16;
			this.txtDepartmentId.Name = "txtDepartmentId";
			this.txtDepartmentId.ReadOnly = true;
			this.txtDepartmentId.Size = new System.Drawing.Size(104, 21);
			this.txtDepartmentId.TabIndex = 13;
			this.txtDepartmentId.Text = "";
			// 
			// btnDepartmentSearch
			// 
			this.btnDepartmentSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDepartmentSearch.ImageIndex = 12;
			this.btnDepartmentSearch.ImageList = this.il;
			this.btnDepartmentSearch.Location = new System.Drawing.Point(160, 16);
			this.btnDepartmentSearch.Name = "btnDepartmentSearch";
			this.btnDepartmentSearch.Size = new System.Drawing.Size(24, 21);
			this.btnDepartmentSearch.TabIndex = 14;
			this.tt.SetToolTip(this.btnDepartmentSearch, "选择所属部门");
			this.btnDepartmentSearch.Click += new System.EventHandler(this.btnDepartmentSearch_Click);
			// 
			// lblDepartmentName
			// 
			this.lblDepartmentName.Location = new System.Drawing.Point(192, 19);
			this.lblDepartmentName.Name = "lblDepartmentName";
			this.lblDepartmentName.Size = new System.Drawing.Size(72, 16);
			this.lblDepartmentName.TabIndex = 15;
			this.lblDepartmentName.Text = "所属部门";
			// 
			// txtDepartmentName
			// 
			this.txtDepartmentName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtDepartmentName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDepartmentName.Location = new System.Drawing.Point(248, 16);
			this.txtDepartmentName.MaxLength = 50;
			this.txtDepartmentName.Name = "txtDepartmentName";
			this.txtDepartmentName.ReadOnly = true;
			this.txtDepartmentName.Size = new System.Drawing.Size(120, 21);
			this.txtDepartmentName.TabIndex = 16;
			this.txtDepartmentName.Text = "";
			// 
			// lblEmployeeBirthday
			// 
			this.lblEmployeeBirthday.Location = new System.Drawing.Point(376, 19);
			this.lblEmployeeBirthday.Name = "lblEmployeeBirthday";
			this.lblEmployeeBirthday.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeBirthday.TabIndex = 17;
			this.lblEmployeeBirthday.Text = "出生日期";
			// 
			// dtpEmployeeBirthday
			// 
			this.dtpEmployeeBirthday.Location = new System.Drawing.Point(432, 16);
			this.dtpEmployeeBirthday.Name = "dtpEmployeeBirthday";
			this.dtpEmployeeBirthday.Size = new System.Drawing.Size(120, 21);
			this.dtpEmployeeBirthday.TabIndex = 18;
			// 
			// btnEmployeeImage
			// 
			this.btnEmployeeImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEmployeeImage.Location = new System.Drawing.Point(568, 16);
			this.btnEmployeeImage.Name = "btnEmployeeImage";
			this.btnEmployeeImage.TabIndex = 19;
			this.btnEmployeeImage.Text = "查找图片";
			this.btnEmployeeImage.Click += new System.EventHandler(this.btnEmployeeImage_Click);
			// 
			// pb1
			// 
			this.pb1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pb1.Location = new System.Drawing.Point(656, 16);
			this.pb1.Name = "pb1";
			this.pb1.Size = new System.Drawing.Size(80, 88);
			this.pb1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pb1.TabIndex = 20;
			this.pb1.TabStop = false;
			// 
			// lblRoleId
			// 
			this.lblRoleId.Location = new System.Drawing.Point(8, 51);
			this.lblRoleId.Name = "lblRoleId";
			this.lblRoleId.Size = new System.Drawing.Size(72, 16);
			this.lblRoleId.TabIndex = 21;
			this.lblRoleId.Text = "角色编号";
			// 
			// txtRoleId
			// 
			this.txtRoleId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtRoleId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRoleId.Location = new System.Drawing.Point(64, 48);
			this.txtRoleId.MaxLength = 16;
			this.txtRoleId.Name = "txtRoleId";
			this.txtRoleId.ReadOnly = true;
			this.txtRoleId.Size = new System.Drawing.Size(104, 21);
			this.txtRoleId.TabIndex = 22;
			this.txtRoleId.Text = "";
			// 
			// btnRoleSearch
			// 
			this.btnRoleSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRoleSearch.ImageIndex = 12;
			this.btnRoleSearch.ImageList = this.il;
			this.btnRoleSearch.Location = new System.Drawing.Point(160, 48);
			this.btnRoleSearch.Name = "btnRoleSearch";
			this.btnRoleSearch.Size = new System.Drawing.Size(24, 21);
			this.btnRoleSearch.TabIndex = 23;
			this.tt.SetToolTip(this.btnRoleSearch, "选择所属角色");
			this.btnRoleSearch.Click += new System.EventHandler(this.btnRoleSearch_Click);
			// 
			// lblRoleName
			// 
			this.lblRoleName.Location = new System.Drawing.Point(192, 51);
			this.lblRoleName.Name = "lblRoleName";
			this.lblRoleName.Size = new System.Drawing.Size(72, 16);
			this.lblRoleName.TabIndex = 24;
			this.lblRoleName.Text = "所属角色";
			// 
			// txtRoleName
			// 
			this.txtRoleName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtRoleName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRoleName.Location = new System.Drawing.Point(248, 48);
			this.txtRoleName.MaxLength = 50;
			this.txtRoleName.Name = "txtRoleName";
			this.txtRoleName.ReadOnly = true;
			this.txtRoleName.Size = new System.Drawing.Size(120, 21);
			this.txtRoleName.TabIndex = 25;
			this.txtRoleName.Text = "";
			// 
			// lblEmployeeZipCode
			// 
			this.lblEmployeeZipCode.Location = new System.Drawing.Point(376, 51);
			this.lblEmployeeZipCode.Name = "lblEmployeeZipCode";
			this.lblEmployeeZipCode.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeZipCode.TabIndex = 26;
			this.lblEmployeeZipCode.Text = "邮政编码";
			// 
			// txtEmployeeZipCode
			// 
			this.txtEmployeeZipCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeZipCode.Location = new System.Drawing.Point(432, 48);
			this.txtEmployeeZipCode.MaxLength = 6;
			this.txtEmployeeZipCode.Name = "txtEmployeeZipCode";
			this.txtEmployeeZipCode.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeZipCode.TabIndex = 27;
			this.txtEmployeeZipCode.Text = "";
			this.txtEmployeeZipCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEmployeeZipCode_KeyPress);
			// 
			// btnClearEmployeeImage
			// 
			this.btnClearEmployeeImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClearEmployeeImage.Location = new System.Drawing.Point(568, 48);
			this.btnClearEmployeeImage.Name = "btnClearEmployeeImage";
			this.btnClearEmployeeImage.TabIndex = 28;
			this.btnClearEmployeeImage.Text = "删除图片";
			this.btnClearEmployeeImage.Click += new System.EventHandler(this.btnClearEmployeeImage_Click);
			// 
			// lblEmployeeSex
			// 
			this.lblEmployeeSex.Location = new System.Drawing.Point(8, 83);
			this.lblEmployeeSex.Name = "lblEmployeeSex";
			this.lblEmployeeSex.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeSex.TabIndex = 29;
			this.lblEmployeeSex.Text = "员工性别";
			// 
			// txtEmployeeSex
			// 
			this.txtEmployeeSex.BackColor = System.Drawing.Color.White;
			this.txtEmployeeSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeSex.Location = new System.Drawing.Point(64, 80);
			this.txtEmployeeSex.MaxLength = 2;
			this.txtEmployeeSex.Name = "txtEmployeeSex";
			this.txtEmployeeSex.Size = new System.Drawing.Size(104, 21);
			this.txtEmployeeSex.TabIndex = 30;
			this.txtEmployeeSex.Text = "";
			// 
			// btnSexSearch
			// 
			this.btnSexSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSexSearch.ImageIndex = 12;
			this.btnSexSearch.ImageList = this.il;
			this.btnSexSearch.Location = new System.Drawing.Point(160, 80);
			this.btnSexSearch.Name = "btnSexSearch";
			this.btnSexSearch.Size = new System.Drawing.Size(24, 21);
			this.btnSexSearch.TabIndex = 31;
			this.tt.SetToolTip(this.btnSexSearch, "选择员工性别");
			this.btnSexSearch.Click += new System.EventHandler(this.btnSexSearch_Click);
			// 
			// lblEmployeeIdentity
			// 
			this.lblEmployeeIdentity.Location = new System.Drawing.Point(192, 83);
			this.lblEmployeeIdentity.Name = "lblEmployeeIdentity";
			this.lblEmployeeIdentity.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeIdentity.TabIndex = 32;
			this.lblEmployeeIdentity.Text = "身份证号";
			// 
			// txtEmployeeIdentity
			// 
			this.txtEmployeeIdentity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeIdentity.Location = new System.Drawing.Point(248, 80);
			this.txtEmployeeIdentity.MaxLength = 18;
			this.txtEmployeeIdentity.Name = "txtEmployeeIdentity";
			this.txtEmployeeIdentity.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeIdentity.TabIndex = 33;
			this.txtEmployeeIdentity.Text = "";
			this.txtEmployeeIdentity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEmployeeIdentity_KeyPress);
			// 
			// lblEmployeePhone
			// 
			this.lblEmployeePhone.Location = new System.Drawing.Point(376, 83);
			this.lblEmployeePhone.Name = "lblEmployeePhone";
			this.lblEmployeePhone.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeePhone.TabIndex = 34;
			this.lblEmployeePhone.Text = "员工电话";
			// 
			// txtEmployeePhone
			// 
			this.txtEmployeePhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeePhone.Location = new System.Drawing.Point(432, 80);
			this.txtEmployeePhone.MaxLength = 20;
			this.txtEmployeePhone.Name = "txtEmployeePhone";
			this.txtEmployeePhone.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeePhone.TabIndex = 35;
			this.txtEmployeePhone.Text = "";
			// 
			// lblDiplomaName
			// 
			this.lblDiplomaName.Location = new System.Drawing.Point(8, 115);
			this.lblDiplomaName.Name = "lblDiplomaName";
			this.lblDiplomaName.Size = new System.Drawing.Size(72, 16);
			this.lblDiplomaName.TabIndex = 36;
			this.lblDiplomaName.Text = "员工学历";
			// 
			// txtDiplomaName
			// 
			this.txtDiplomaName.BackColor = System.Drawing.Color.White;
			this.txtDiplomaName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtDiplomaName.Location = new System.Drawing.Point(64, 112);
			this.txtDiplomaName.MaxLength = 50;
			this.txtDiplomaName.Name = "txtDiplomaName";
			this.txtDiplomaName.Size = new System.Drawing.Size(104, 21);
			this.txtDiplomaName.TabIndex = 37;
			this.txtDiplomaName.Text = "";
			// 
			// btnDiplomaSearch
			// 
			this.btnDiplomaSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDiplomaSearch.ImageIndex = 12;
			this.btnDiplomaSearch.ImageList = this.il;
			this.btnDiplomaSearch.Location = new System.Drawing.Point(160, 112);
			this.btnDiplomaSearch.Name = "btnDiplomaSearch";
			this.btnDiplomaSearch.Size = new System.Drawing.Size(24, 21);
			this.btnDiplomaSearch.TabIndex = 38;
			this.tt.SetToolTip(this.btnDiplomaSearch, "选择员工学历");
			this.btnDiplomaSearch.Click += new System.EventHandler(this.btnDiplomaSearch_Click);
			// 
			// lblEmployeeNation
			// 
			this.lblEmployeeNation.Location = new System.Drawing.Point(192, 115);
			this.lblEmployeeNation.Name = "lblEmployeeNation";
			this.lblEmployeeNation.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeNation.TabIndex = 39;
			this.lblEmployeeNation.Text = "员工民族";
			// 
			// txtEmployeeNation
			// 
			this.txtEmployeeNation.BackColor = System.Drawing.Color.White;
			this.txtEmployeeNation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeNation.Location = new System.Drawing.Point(248, 112);
			this.txtEmployeeNation.MaxLength = 50;
			this.txtEmployeeNation.Name = "txtEmployeeNation";
			this.txtEmployeeNation.Size = new System.Drawing.Size(104, 21);
			this.txtEmployeeNation.TabIndex = 40;
			this.txtEmployeeNation.Text = "";
			// 
			// btnNationSearch
			// 
			this.btnNationSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnNationSearch.ImageIndex = 12;
			this.btnNationSearch.ImageList = this.il;
			this.btnNationSearch.Location = new System.Drawing.Point(344, 112);
			this.btnNationSearch.Name = "btnNationSearch";
			this.btnNationSearch.Size = new System.Drawing.Size(24, 21);
			this.btnNationSearch.TabIndex = 41;
			this.tt.SetToolTip(this.btnNationSearch, "选择员工民族");
			this.btnNationSearch.Click += new System.EventHandler(this.btnNationSearch_Click);
			// 
			// lblEmployeeHandset
			// 
			this.lblEmployeeHandset.Location = new System.Drawing.Point(376, 115);
			this.lblEmployeeHandset.Name = "lblEmployeeHandset";
			this.lblEmployeeHandset.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeHandset.TabIndex = 42;
			this.lblEmployeeHandset.Text = "员工手机";
			// 
			// txtEmployeeHandset
			// 
			this.txtEmployeeHandset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeHandset.Location = new System.Drawing.Point(432, 112);
			this.txtEmployeeHandset.MaxLength = 20;
			this.txtEmployeeHandset.Name = "txtEmployeeHandset";
			this.txtEmployeeHandset.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeHandset.TabIndex = 43;
			this.txtEmployeeHandset.Text = "";
			// 
			// lblEmployeeWorkingDate
			// 
			this.lblEmployeeWorkingDate.Location = new System.Drawing.Point(560, 115);
			this.lblEmployeeWorkingDate.Name = "lblEmployeeWorkingDate";
			this.lblEmployeeWorkingDate.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeWorkingDate.TabIndex = 44;
			this.lblEmployeeWorkingDate.Text = "工作时间";
			// 
			// dtpEmployeeWorkingDate
			// 
			this.dtpEmployeeWorkingDate.Location = new System.Drawing.Point(616, 112);
			this.dtpEmployeeWorkingDate.Name = "dtpEmployeeWorkingDate";
			this.dtpEmployeeWorkingDate.Size = new System.Drawing.Size(120, 21);
			this.dtpEmployeeWorkingDate.TabIndex = 45;
			// 
			// lblTechnicalName
			// 
			this.lblTechnicalName.Location = new System.Drawing.Point(8, 147);
			this.lblTechnicalName.Name = "lblTechnicalName";
			this.lblTechnicalName.Size = new System.Drawing.Size(72, 16);
			this.lblTechnicalName.TabIndex = 46;
			this.lblTechnicalName.Text = "技术职称";
			// 
			// txtTechnicalName
			// 
			this.txtTechnicalName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTechnicalName.Location = new System.Drawing.Point(64, 144);
			this.txtTechnicalName.MaxLength = 50;
			this.txtTechnicalName.Name = "txtTechnicalName";
			this.txtTechnicalName.Size = new System.Drawing.Size(120, 21);
			this.txtTechnicalName.TabIndex = 47;
			this.txtTechnicalName.Text = "";
			// 
			// lblCountryName
			// 
			this.lblCountryName.Location = new System.Drawing.Point(192, 147);
			this.lblCountryName.Name = "lblCountryName";
			this.lblCountryName.Size = new System.Drawing.Size(72, 16);
			this.lblCountryName.TabIndex = 48;
			this.lblCountryName.Text = "所属国家";
			// 
			// txtCountryName
			// 
			this.txtCountryName.BackColor = System.Drawing.Color.White;
			this.txtCountryName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCountryName.Location = new System.Drawing.Point(248, 144);
			this.txtCountryName.MaxLength = 50;
			this.txtCountryName.Name = "txtCountryName";
			this.txtCountryName.Size = new System.Drawing.Size(104, 21);
			this.txtCountryName.TabIndex = 49;
			this.txtCountryName.Text = "";
			// 
			// btnCountrySearch
			// 
			this.btnCountrySearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCountrySearch.ImageIndex = 12;
			this.btnCountrySearch.ImageList = this.il;
			this.btnCountrySearch.Location = new System.Drawing.Point(344, 144);
			this.btnCountrySearch.Name = "btnCountrySearch";
			this.btnCountrySearch.Size = new System.Drawing.Size(24, 21);
			this.btnCountrySearch.TabIndex = 50;
			this.tt.SetToolTip(this.btnCountrySearch, "选择所属国家");
			this.btnCountrySearch.Click += new System.EventHandler(this.btnCountrySearch_Click);
			// 
			// lblEmployeeEmail
			// 
			this.lblEmployeeEmail.Location = new System.Drawing.Point(376, 147);
			this.lblEmployeeEmail.Name = "lblEmployeeEmail";
			this.lblEmployeeEmail.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeEmail.TabIndex = 51;
			this.lblEmployeeEmail.Text = "电子邮件";
			// 
			// txtEmployeeEmail
			// 
			this.txtEmployeeEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeEmail.Location = new System.Drawing.Point(432, 144);
			this.txtEmployeeEmail.MaxLength = 50;
			this.txtEmployeeEmail.Name = "txtEmployeeEmail";
			this.txtEmployeeEmail.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeEmail.TabIndex = 52;
			this.txtEmployeeEmail.Text = "";
			// 
			// lblEmployeeStartDate
			// 
			this.lblEmployeeStartDate.Location = new System.Drawing.Point(560, 147);
			this.lblEmployeeStartDate.Name = "lblEmployeeStartDate";
			this.lblEmployeeStartDate.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeStartDate.TabIndex = 53;
			this.lblEmployeeStartDate.Text = "进入公司";
			// 
			// dtpEmployeeStartDate
			// 
			this.dtpEmployeeStartDate.Location = new System.Drawing.Point(616, 144);
			this.dtpEmployeeStartDate.Name = "dtpEmployeeStartDate";
			this.dtpEmployeeStartDate.Size = new System.Drawing.Size(120, 21);
			this.dtpEmployeeStartDate.TabIndex = 54;
			// 
			// lblSchoolName
			// 
			this.lblSchoolName.Location = new System.Drawing.Point(8, 179);
			this.lblSchoolName.Name = "lblSchoolName";
			this.lblSchoolName.Size = new System.Drawing.Size(72, 16);
			this.lblSchoolName.TabIndex = 55;
			this.lblSchoolName.Text = "毕业学校";
			// 
			// txtSchoolName
			// 
			this.txtSchoolName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSchoolName.Location = new System.Drawing.Point(64, 176);
			this.txtSchoolName.MaxLength = 50;
			this.txtSchoolName.Name = "txtSchoolName";
			this.txtSchoolName.Size = new System.Drawing.Size(120, 21);
			this.txtSchoolName.TabIndex = 56;
			this.txtSchoolName.Text = "";
			// 
			// lblProvinceName
			// 
			this.lblProvinceName.Location = new System.Drawing.Point(192, 179);
			this.lblProvinceName.Name = "lblProvinceName";
			this.lblProvinceName.Size = new System.Drawing.Size(72, 16);
			this.lblProvinceName.TabIndex = 57;
			this.lblProvinceName.Text = "所属省份";
			// 
			// txtProvinceName
			// 
			this.txtProvinceName.BackColor = System.Drawing.Color.White;
			this.txtProvinceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtProvinceName.Location = new System.Drawing.Point(248, 176);
			this.txtProvinceName.MaxLength = 50;
			this.txtProvinceName.Name = "txtProvinceName";
			this.txtProvinceName.Size = new System.Drawing.Size(104, 21);
			this.txtProvinceName.TabIndex = 58;
			this.txtProvinceName.Text = "";
			// 
			// btnProvinceSearch
			// 
			this.btnProvinceSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnProvinceSearch.ImageIndex = 12;
			this.btnProvinceSearch.ImageList = this.il;
			this.btnProvinceSearch.Location = new System.Drawing.Point(344, 176);
			this.btnProvinceSearch.Name = "btnProvinceSearch";
			this.btnProvinceSearch.Size = new System.Drawing.Size(24, 21);
			this.btnProvinceSearch.TabIndex = 59;
			this.tt.SetToolTip(this.btnProvinceSearch, "选择所属省份");
			this.btnProvinceSearch.Click += new System.EventHandler(this.btnProvinceSearch_Click);
			// 
			// lblEmployeeWebSite
			// 
			this.lblEmployeeWebSite.Location = new System.Drawing.Point(376, 179);
			this.lblEmployeeWebSite.Name = "lblEmployeeWebSite";
			this.lblEmployeeWebSite.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeWebSite.TabIndex = 60;
			this.lblEmployeeWebSite.Text = "个人网址";
			// 
			// txtEmployeeWebSite
			// 
			this.txtEmployeeWebSite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeWebSite.Location = new System.Drawing.Point(432, 176);
			this.txtEmployeeWebSite.MaxLength = 50;
			this.txtEmployeeWebSite.Name = "txtEmployeeWebSite";
			this.txtEmployeeWebSite.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeeWebSite.TabIndex = 61;
			this.txtEmployeeWebSite.Text = "";
			// 
			// lblSubjectName
			// 
			this.lblSubjectName.Location = new System.Drawing.Point(8, 211);
			this.lblSubjectName.Name = "lblSubjectName";
			this.lblSubjectName.Size = new System.Drawing.Size(72, 16);
			this.lblSubjectName.TabIndex = 62;
			this.lblSubjectName.Text = "所学专业";
			// 
			// txtSubjectName
			// 
			this.txtSubjectName.BackColor = System.Drawing.Color.White;
			this.txtSubjectName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSubjectName.Location = new System.Drawing.Point(64, 208);
			this.txtSubjectName.MaxLength = 50;
			this.txtSubjectName.Name = "txtSubjectName";
			this.txtSubjectName.Size = new System.Drawing.Size(104, 21);
			this.txtSubjectName.TabIndex = 63;
			this.txtSubjectName.Text = "";
			// 
			// btnSubjectSearch
			// 
			this.btnSubjectSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSubjectSearch.ImageIndex = 12;
			this.btnSubjectSearch.ImageList = this.il;
			this.btnSubjectSearch.Location = new System.Drawing.Point(160, 208);
			this.btnSubjectSearch.Name = "btnSubjectSearch";
			this.btnSubjectSearch.Size = new System.Drawing.Size(24, 21);
			this.btnSubjectSearch.TabIndex = 64;
			this.tt.SetToolTip(this.btnSubjectSearch, "选择所学专业");
			this.btnSubjectSearch.Click += new System.EventHandler(this.btnSubjectSearch_Click);
			// 
			// lblCityName
			// 
			this.lblCityName.Location = new System.Drawing.Point(192, 211);
			this.lblCityName.Name = "lblCityName";
			this.lblCityName.Size = new System.Drawing.Size(72, 16);
			this.lblCityName.TabIndex = 65;
			this.lblCityName.Text = "所属城市";
			// 
			// txtCityName
			// 
			this.txtCityName.BackColor = System.Drawing.Color.White;
			this.txtCityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCityName.Location = new System.Drawing.Point(248, 208);
			this.txtCityName.MaxLength = 50;
			this.txtCityName.Name = "txtCityName";
			this.txtCityName.Size = new System.Drawing.Size(104, 21);
			this.txtCityName.TabIndex = 66;
			this.txtCityName.Text = "";
			// 
			// btnCitySearch
			// 
			this.btnCitySearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCitySearch.ImageIndex = 12;
			this.btnCitySearch.ImageList = this.il;
			this.btnCitySearch.Location = new System.Drawing.Point(344, 208);
			this.btnCitySearch.Name = "btnCitySearch";
			this.btnCitySearch.Size = new System.Drawing.Size(24, 21);
			this.btnCitySearch.TabIndex = 67;
			this.tt.SetToolTip(this.btnCitySearch, "选择所属城市");
			this.btnCitySearch.Click += new System.EventHandler(this.btnCitySearch_Click);
			// 
			// lblEmployeePolitical
			// 
			this.lblEmployeePolitical.Location = new System.Drawing.Point(376, 211);
			this.lblEmployeePolitical.Name = "lblEmployeePolitical";
			this.lblEmployeePolitical.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeePolitical.TabIndex = 68;
			this.lblEmployeePolitical.Text = "政治面貌";
			// 
			// txtEmployeePolitical
			// 
			this.txtEmployeePolitical.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeePolitical.Location = new System.Drawing.Point(432, 208);
			this.txtEmployeePolitical.MaxLength = 50;
			this.txtEmployeePolitical.Name = "txtEmployeePolitical";
			this.txtEmployeePolitical.Size = new System.Drawing.Size(120, 21);
			this.txtEmployeePolitical.TabIndex = 69;
			this.txtEmployeePolitical.Text = "";
			// 
			// lblEmployeeAddress
			// 
			this.lblEmployeeAddress.Location = new System.Drawing.Point(8, 243);
			this.lblEmployeeAddress.Name = "lblEmployeeAddress";
			this.lblEmployeeAddress.Size = new System.Drawing.Size(72, 16);
			this.lblEmployeeAddress.TabIndex = 70;
			this.lblEmployeeAddress.Text = "员工地址";
			// 
			// txtEmployeeAddress
			// 
			this.txtEmployeeAddress.BackColor = System.Drawing.Color.White;
			this.txtEmployeeAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtEmployeeAddress.Location = new System.Drawing.Point(64, 240);
			this.txtEmployeeAddress.MaxLength = 75;
			this.txtEmployeeAddress.Name = "txtEmployeeAddress";
			this.txtEmployeeAddress.Size = new System.Drawing.Size(288, 21);
			this.txtEmployeeAddress.TabIndex = 71;
			this.txtEmployeeAddress.Text = "";
			// 
			// btnAreaSearch
			// 
			this.btnAreaSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAreaSearch.ImageIndex = 12;
			this.btnAreaSearch.ImageList = this.il;
			this.btnAreaSearch.Location = new System.Drawing.Point(344, 240);
			this.btnAreaSearch.Name = "btnAreaSearch";
			this.btnAreaSearch.Size = new System.Drawing.Size(24, 21);
			this.btnAreaSearch.TabIndex = 72;
			this.tt.SetToolTip(this.btnAreaSearch, "选择员工地址");
			this.btnAreaSearch.Click += new System.EventHandler(this.btnAreaSearch_Click);
			// 
			// chkEmployeeIsCaptain
			// 
			this.chkEmployeeIsCaptain.Location = new System.Drawing.Point(384, 240);
			this.chkEmployeeIsCaptain.Name = "chkEmployeeIsCaptain";
			this.chkEmployeeIsCaptain.Size = new System.Drawing.Size(72, 24);
			this.chkEmployeeIsCaptain.TabIndex = 73;
			this.chkEmployeeIsCaptain.Text = "是否主管";
			// 
			// chkEmployeeIsMarry
			// 
			this.chkEmployeeIsMarry.Location = new System.Drawing.Point(472, 240);
			this.chkEmployeeIsMarry.Name = "chkEmployeeIsMarry";
			this.chkEmployeeIsMarry.Size = new System.Drawing.Size(72, 24);
			this.chkEmployeeIsMarry.TabIndex = 74;
			this.chkEmployeeIsMarry.Text = "是否结婚";
			// 
			// btnPassword
			// 
			this.btnPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPassword.Location = new System.Drawing.Point(656, 240);
			this.btnPassword.Name = "btnPassword";
			this.btnPassword.TabIndex = 75;
			this.btnPassword.Text = "修改密码";
			this.tt.SetToolTip(this.btnPassword, "修改员工密码，新员工的初始密码为123456");
			this.btnPassword.Click += new System.EventHandler(this.btnPassword_Click);
			// 
			// gbRemark
			// 
			this.gbRemark.Controls.Add(this.txtRemark);
			this.gbRemark.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbRemark.Location = new System.Drawing.Point(8, 336);
			this.gbRemark.Name = "gbRemark";
			this.gbRemark.Size = new System.Drawing.Size(744, 56);
			this.gbRemark.TabIndex = 78;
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
			this.txtRemark.Size = new System.Drawing.Size(728, 32);
			this.txtRemark.TabIndex = 77;
			this.txtRemark.Text = "";
			// 
			// frmEmployeeNew
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(778, 510);
			this.Name = "frmEmployeeNew";
			this.Text = "员工资料新增";
			this.Load += new System.EventHandler(this.frmEmployeeNew_Load);
			this.pn1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.pn.ResumeLayout(false);
			this.gbBasicInfo.ResumeLayout(false);
			this.gbInfo.ResumeLayout(false);
			this.gbRemark.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region "加载窗体"
		private void frmEmployeeNew_Load(object sender, System.EventArgs e)
		{
			// The main menu is disabled while this form is open. Every close path in case 9
			// re-enables it before calling Close.
			ClientAssist.UnableMenu(this.MdiParent,assist);
			// There is no finally, so each exit path below resets the cursor itself.
			try
			{
				Cursor = Cursors.WaitCursor;
				// Both calls are scoped to the signed-in company. The first returns the editable
				// set with its lookup tables, and the second returns the short list used for id
				// checks.
				employees = employee.GetNewEmployees(assist.CompanyId);
				employeesName = employee.GetShortEmployees(assist.CompanyId);
				Cursor = Cursors.Default;
			}
			catch (Exception e1)
			{
				Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + e1.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// On load failure the toolbar is zeroed and isError is set, so case 9 closes
				// without the unsaved-changes prompt.
				ZeroButton(tb);
				isError = true;
				return;
			}
			// A null result without an exception is treated like a load failure, which leaves the
			// toolbar zeroed and isError set.
			if (employees == null || employeesName == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				isError = true;
			}
			else
			{
				// With rows present, the navigator text is computed from the binding context, so
				// it reflects the CurrencyManager position after binding.
				if (employees.Tables["Employees"].Rows.Count != 0)
					txtNavigation.Text = UpdateNavigator(this.BindingContext,employees,"Employees","个员工");
				else
				{
					// With no employees, only the add button (index 4) is left enabled.
					txtNavigation.Text = UpdateNavigator(0,0,"个员工");
					ZeroButton(tb);
					tb.Buttons[4].Enabled = true;
				}
				// BindData must run before ShowInfo, because ShowInfo reads the bound id boxes to
				// look up position, department and role names.
				try
				{
					this.BindData();
					this.ShowInfo();
				}
				catch (Exception e2)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + e2.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					ZeroButton(tb);
					isError = true;
				}
			}
		}
		#endregion

		#region "数据与控件的绑定"
		/// <summary>
		/// Called once, from Load. Windows Forms rejects a second binding to the same control
		/// property, so calling this again would throw. Name boxes and the image are left unbound
		/// on purpose and are filled by ShowInfo instead.
		/// </summary>
		private void BindData()
		{
			// All bindings share the "Employees" member of the same data set. They move together
			// with the CurrencyManager used by the toolbar.
			txtEmployeeId.DataBindings.Add("Text",employees,"Employees.EmployeeId");
			txtEmployeeName.DataBindings.Add("Text",employees,"Employees.EmployeeName");
			txtPositionId.DataBindings.Add("Text",employees,"Employees.PositionId");
			txtDepartmentId.DataBindings.Add("Text",employees,"Employees.DepartmentId");
			txtRoleId.DataBindings.Add("Text",employees,"Employees.RoleId");
			txtEmployeeSex.DataBindings.Add("Text",employees,"Employees.EmployeeSex");
			txtDiplomaName.DataBindings.Add("Text",employees,"Employees.DiplomaName");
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
			// Date pickers bind to Value rather than Text, so the columns must hold dates; new
			// rows get DateTime.Now for all three.
			dtpEmployeeBirthday.DataBindings.Add("Value",employees,"Employees.EmployeeBirthday");
			txtEmployeePolitical.DataBindings.Add("Text",employees,"Employees.EmployeePolitical");
			dtpEmployeeWorkingDate.DataBindings.Add("Value",employees,"Employees.EmployeeWorkingDate");
			dtpEmployeeStartDate.DataBindings.Add("Value",employees,"Employees.EmployeeStartDate");
			txtEmployeeEmail.DataBindings.Add("Text",employees,"Employees.EmployeeEmail");
			txtEmployeeWebSite.DataBindings.Add("Text",employees,"Employees.EmployeeWebSite");
			txtEmployeeAddress.DataBindings.Add("Text",employees,"Employees.EmployeeAddress");
			// Check boxes bind to Checked, and new rows set both flags to false, so the bound
			// columns are never left empty for them.
			chkEmployeeIsCaptain.DataBindings.Add("Checked",employees,"Employees.EmployeeIsCaptain");
			chkEmployeeIsMarry.DataBindings.Add("Checked",employees,"Employees.EmployeeIsMarry");
			txtRemark.DataBindings.Add("Text",employees,"Employees.Remark");
		}

		/// <summary>
		/// 当前员工行，没有记录时为null。
		/// </summary>
		private DataRow GetCurrentEmployee()
		{
			// Uses the same (employees, "Employees") key as the bindings, so the row returned is
			// the one the controls are showing. For example, with Count 3 and Position 1, it
			// returns the second row.
			CurrencyManager cm = (CurrencyManager)this.BindingContext[employees,"Employees"];
			// Position is -1 when there is no current item, so both tests guard the cast of
			// Current below.
			if (cm.Count == 0 || cm.Position < 0)
				return null;
			return ((DataRowView)cm.Current).Row;
		}

		/// <summary>
		/// 按编号在employees的iTableName表中查找名称，找不到为""。
		/// </summary>
		private string GetName(string iTableName,string iIdColumnName,string iNameColumnName,string iId)
		{
			// Uses an exact match on the id column. A new row's empty id, or any id absent from
			// the lookup table, gives -1 and so an empty name.
			int row = GetCurrentDataRowNumberExact(employees,iTableName,iIdColumnName,iId);
			if (row == -1)
				return "";
			return employees.Tables[iTableName].Rows[row][iNameColumnName].ToString();
		}

		/// <summary>
		/// Refreshes the parts of the display that bindings do not cover, and is called after every
		/// position change or edit cycle. Any exception is swallowed, so a failure part-way leaves
		/// the fields set before it unchanged.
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
				txtPositionName.Text = GetName("Positions","PositionId","PositionName",txtPositionId.Text);
				// The department and role names follow the same id-to-name lookup as the position
				// name, each in its own table.
				txtDepartmentName.Text = GetName("Departments","DepartmentId","DepartmentName",txtDepartmentId.Text);
				txtRoleName.Text = GetName("Roles","RoleId","RoleName",txtRoleId.Text);
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "其它公共函数..."
		/// <summary>
		/// Fires on every keystroke in the query box, so the lookup below runs once per character
		/// typed.
		/// </summary>
		private void txtQuery_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Query-by-id jumps only while not adding. Moving the position during an add
				// would leave the unsaved new row behind.
				if (!isNew && employees != null)
				{
					// The result is ignored here. Elsewhere, a true result from CheckChanged is
					// treated as "there are unsaved changes".
					CheckChanged(this.BindingContext,employees,"Employees");

					// Needs an exact id match. Partial text leaves the current position
					// unchanged.
					int row = GetCurrentDataRowNumberExact(employees,"Employees","EmployeeId",txtQuery.Text);
					if (row != -1)
					{
						// Setting Position moves every bound control at once. ShowInfo and the
						// navigator text then catch up the unbound parts.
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
			// Returns true only after the server reports success. Callers treat false as "stay in
			// the current edit" and do not navigate or close.
			if (isNew)
			{
				// A new id must be non-empty and unique both in the loaded rows and in
				// employeesName, the company-wide short list.
				if (!CheckPrimaryKey(employees,"Employees","EmployeeId",txtEmployeeId.Text) || !CheckPrimaryKeyUnlimited(employeesName,"Employees","EmployeeId",txtEmployeeId.Text))
				{
					MessageBox.Show("员工编号不能为空或已存在！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					txtEmployeeId.Focus();
					return false;
				}
			}
			else
				UpdateTrace(employees,"Employees",assist.EmployeeId);
			try
			{
				Cursor = Cursors.WaitCursor;
				// GetChanges sends only added, modified and deleted rows. The callers shown call
				// this only after CheckChanged reported changes.
				string str = employee.UpdateEmployees(employees.GetChanges());
				Cursor = Cursors.Default;
				// Failure is detected only by a marker substring in the returned message. A
				// second marker selects the "employee in use, cannot delete" warning.
				if (str.IndexOf("失败") == -1)
				{
					// isNew is cleared and AcceptChanges runs only on success. AcceptChanges turns
					// pending rows into unchanged ones and drops rows marked Deleted, which can
					// leave the table empty.
					isNew = false;
					employees.AcceptChanges();
					MessageBox.Show(str,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					return true;
				}
				// A failure message without the conflict marker is shown verbatim as an error.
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
			// Reached both when the server reports a failure and when the call throws. In either
			// case the data set keeps its pending changes.
			return false;
		}

		/// <summary>
		/// 保存或放弃之后恢复浏览状态。
		/// </summary>
		private void EndEdit()
		{
			// Recomputes the unbound display, re-enables the toolbar and refreshes the position
			// text, in that order.
			this.ShowInfo();
			EnableButton(tb);
			txtNavigation.Text = UpdateNavigator(this.BindingContext,employees,"Employees","个员工");
			// The id becomes read-only again after any add ends, with the same light-blue
			// background the designer gives read-only boxes.
			txtEmployeeId.ReadOnly = true;
			txtEmployeeId.BackColor = Color.FromArgb(225,243,255);
		}
		#endregion

		#region "刷新窗体 RefreshForm"
		/// <summary>
		/// Opens a new instance with the same MDI parent and assist, then closes this one. The new
		/// form's Load fetches everything again, so this instance's unsaved local state is dropped.
		/// </summary>
		private void RefreshForm()
		{
			try
			{
				frmEmployeeNew employeeNew = new frmEmployeeNew(((frmMain)this.MdiParent),assist);
				employeeNew.Show();
				this.Close();
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region "选择职务、部门、角色"
		/// <summary>
		/// Every picker follows the same pattern: it needs at least one employee row, shows a modal
		/// chooser over a lookup table, copies a non-empty result into the form, then clears the
		/// Assist fields.
		/// </summary>
		private void btnPositionSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Pickers open only when at least one employee row exists, since the chosen text
				// goes into a bound control.
				if (employees != null && employees.Tables["Employees"].Rows.Count != 0)
				{
					// The chooser is given only the Positions table from the already-loaded data
					// set, so it needs no extra server call.
					frmPositionChoose positionChoose = new frmPositionChoose(employees.Tables["Positions"]);
					positionChoose.ShowDialog();
					// The chooser dialogs hand back their choice through static Assist fields. The
					// fields are cleared after use so a cancelled later dialog does not reapply an
					// old value.
					if (Assist.PositionId != "")
					{
						// The id box is bound and the name box is not, so the name is copied here
						// directly. ShowInfo would otherwise recompute it from the id on the next
						// refresh.
						this.txtPositionId.Text = Assist.PositionId;
						this.txtPositionName.Text = Assist.PositionName;
						Assist.PositionId = "";
						Assist.PositionName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnDepartmentSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (employees != null && employees.Tables["Employees"].Rows.Count != 0)
				{
					frmDepartmentChoose departmentChoose = new frmDepartmentChoose(employees.Tables["Departments"]);
					departmentChoose.ShowDialog();
					if (Assist.DepartmentId != "")
					{
						this.txtDepartmentId.Text = Assist.DepartmentId;
						this.txtDepartmentName.Text = Assist.DepartmentName;
						Assist.DepartmentId = "";
						Assist.DepartmentName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnRoleSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (employees != null && employees.Tables["Employees"].Rows.Count != 0)
				{
					frmRoleChoose roleChoose = new frmRoleChoose(employees.Tables["Roles"]);
					roleChoose.ShowDialog();
					if (Assist.RoleId != "")
					{
						this.txtRoleId.Text = Assist.RoleId;
						this.txtRoleName.Text = Assist.RoleName;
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
		/// The sex chooser is built without any table from the data set, unlike the other pickers.
		/// </summary>
		private void btnSexSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (employees != null && employees.Tables["Employees"].Rows.Count != 0)
				{
					frmSexChoose sexChoose = new frmSexChoose();
					sexChoose.ShowDialog();
					if (Assist.SexName != "")
					{
						this.txtEmployeeSex.Text = Assist.SexName;
						Assist.SexName = "";
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void btnDiplomaSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (employees != null && employees.Tables["Employees"].Rows.Count != 0)
				{
					frmDiplomaChoose diplomaChoose = new frmDiplomaChoose(employees.Tables["Diplomas"]);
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

		private void btnNationSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (employees != null && employees.Tables["Employees"].Rows.Count != 0)
				{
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
					// The subject chooser receives both the subject types and the subjects tables.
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
					// The province chooser receives the countries table as well as the provinces.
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
					// The city chooser receives countries, provinces and cities together.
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
			// finally because the report lookup in case 8 uses relative paths.
			string tempDir = Directory.GetCurrentDirectory();
			try
			{
				if (employees != null && employees.Tables["Employees"].Rows.Count != 0)
				{
					// The result is not used. This call runs before the current row is read, as in
					// the other image and password handlers.
					CheckChanged(this.BindingContext,employees,"Employees");

					dlgOpenFile.Title = "选择图片";
					dlgOpenFile.Filter = "图像文件 (*.bmp;*.jpg;*.jpeg;*.gif)|*.bmp;*.jpg;*.jpeg;*.gif";
					if (dlgOpenFile.ShowDialog() == DialogResult.OK)
					{
						DataRow dr = GetCurrentEmployee();
						if (dr != null)
						{
							// A null result from the inherited file reader leaves both the row and
							// the picture untouched.
							byte[] bt = GetBytesFromFile(dlgOpenFile.FileName);
							if (bt != null)
							{
								// Written straight into the DataRow because the image column has
								// no binding. This change counts as an edit to be saved.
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
					// Only a row that currently has an image is changed, so clicking again on an
					// empty photo makes no edit.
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
		/// The dialog receives the current row, assist and the business object. It opens only when
		/// rows exist, so GetCurrentEmployee normally returns a row here.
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
				// Unlike the picker handlers, errors here are reported to the user rather than
				// swallowed.
				MessageBox.Show(e1.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region "限制输入类型事件..."
		/// <summary>
		/// Key codes 48 to 57 are the characters 0 to 9, and 8 is backspace. For example, typing X
		/// (88) sets Handled, so the character is not inserted.
		/// </summary>
		private void txtEmployeeIdentity_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The ID number allows digits and backspace only. MaxLength is 18.
			if (e.KeyChar<48 || e.KeyChar>57)
				if (e.KeyChar != 8)
					e.Handled = true;
		}

		/// <summary>
		/// Same filter as the ID number box. For example, a hyphen (45) is below 48 and is
		/// rejected.
		/// </summary>
		private void txtEmployeeZipCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The zip code allows digits and backspace only. MaxLength is 6.
			if (e.KeyChar<48 || e.KeyChar>57)
				if (e.KeyChar != 8)
					e.Handled = true;
		}
		#endregion

		#region "重写ToolBar事件"
		/// <summary>
		/// The index of the clicked button in tb.Buttons selects the action, so reordering the
		/// toolbar buttons would change what each one does.
		/// </summary>
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Toolbar buttons by index: 0 to 3 navigate, 4 adds, 5 deletes, 6 saves, 7 discards, 8
			// previews and 9 closes.
			switch (tb.Buttons.IndexOf(e.Button))
			{
				#region "浏览第一行"
				// Moves to the first row. With no rows, Position cannot change.
				case 0:
					CurrencyManager cm1 = (CurrencyManager)this.BindingContext[employees,"Employees"];
					cm1.Position = 0;
					this.ShowInfo();
					txtNavigation.Text = UpdateNavigator(this.BindingContext,employees,"Employees","个员工");
					break;
				#endregion

				#region "浏览前一行"
				case 1:
					CurrencyManager cm2 = (CurrencyManager)this.BindingContext[employees,"Employees"];
					// Position is clamped by the CurrencyManager at the ends, so stepping past the
					// first or last row leaves it there.
					cm2.Position -= 1;
					this.ShowInfo();
					txtNavigation.Text = UpdateNavigator(this.BindingContext,employees,"Employees","个员工");
					break;
				#endregion

				#region "浏览后一行"
				case 2:
					CurrencyManager cm3 = (CurrencyManager)this.BindingContext[employees,"Employees"];
					cm3.Position += 1;
					this.ShowInfo();
					txtNavigation.Text = UpdateNavigator(this.BindingContext,employees,"Employees","个员工");
					break;
				#endregion

				#region "浏览最后一行"
				case 3:
					CurrencyManager cm4 = (CurrencyManager)this.BindingContext[employees,"Employees"];
					// Count - 1 is the last index. For example, with 5 employees, Position becomes
					// 4.
					cm4.Position = cm4.Count - 1;
					this.ShowInfo();
					txtNavigation.Text = UpdateNavigator(this.BindingContext,employees,"Employees","个员工");
					break;
				#endregion

				#region "增加一行"
				// If there are unsaved changes, the user chooses: Yes saves first (and a failed
				// save aborts the add), No discards, Cancel aborts.
				case 4:
					if (CheckChanged(this.BindingContext,employees,"Employees"))
					{
						DialogResult result = MessageBox.Show("记录还未保存, 是否要保存?" ,"提示", MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
						if (result == DialogResult.Yes)
						{
							if (!SaveEmployees())
								break;
						}
						else if (result == DialogResult.No)
						{
							// When RejectDataSet returns false the form is rebuilt, and the
							// pending add is abandoned with it.
							isNew = false;
							if (!RejectDataSet(employees,"Employees"))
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
						// NewRow takes the table's schema. Columns not set below keep their
						// defaults from that schema.
						DataRow drNew = employees.Tables["Employees"].NewRow();
						// The new id starts empty. The id box is made editable below, and the
						// save checks it is non-empty and unique.
						drNew["EmployeeId"] = "";
						// The new employee belongs to the signed-in company.
						drNew["CompanyId"] = assist.CompanyId;
						// 新员工的初始密码为123456，可用“修改密码”更改。
						drNew["EmployeePassword"] = assist.GetHashPassword("123456");
						drNew["EmployeeBirthday"] = DateTime.Now;
						drNew["EmployeeWorkingDate"] = DateTime.Now;
						drNew["EmployeeStartDate"] = DateTime.Now;
						drNew["EmployeeIsCaptain"] = false;
						drNew["EmployeeIsMarry"] = false;
						// The image column starts as a one-byte array, the "no image" value that
						// ShowInfo and the clear button test for.
						drNew["EmployeeImage"] = new byte[1];
						drNew["EmployeeBackground"] = "";
						drNew["Operator"] = assist.EmployeeId;
						drNew["OperationTime"] = DateTime.Now;
						// Adding the row makes it pending. It reaches the server only through
						// SaveEmployees.
						employees.Tables["Employees"].Rows.Add(drNew);
						CurrencyManager cmNew = (CurrencyManager)this.BindingContext[employees,"Employees"];
						// The new row is appended last, so moving to Count - 1 selects it.
						cmNew.Position = cmNew.Count - 1;
						this.ShowInfo();
						// Navigation buttons are disabled while adding, until save, discard or
						// delete re-enables them.
						UnableButton(tb);
						txtNavigation.Text = UpdateNavigator(this.BindingContext,employees,"Employees","个员工");
						txtEmployeeId.Focus();
						txtEmployeeId.ReadOnly = false;
						txtEmployeeId.BackColor = Color.White;
						// isNew is set last, so an exception earlier in this block leaves the
						// previous mode in place.
						isNew = true;
					}
					catch (Exception e1)
					{
						MessageBox.Show(e1.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				#endregion

				#region "删除当前行"
				// Delete only marks an existing row as Deleted, and the deletion reaches the
				// server on the next save. A row that was added and never saved is removed at once
				// instead.
				case 5:
					try
					{
						CheckChanged(this.BindingContext,employees,"Employees");
						DataRow drDelete = GetCurrentEmployee();
						if (drDelete != null)
							drDelete.Delete();
						isNew = false;
						// Deleting the last employee rebuilds the form, because the bindings
						// cannot show an empty table.
						if (employees.Tables["Employees"].Rows.Count == 0)
						{
							this.RefreshForm();
							break;
						}
						EndEdit();
					}
					catch (Exception)
					{
					}
					break;
				#endregion

				#region "保存修改"
				// Does nothing unless CheckChanged reports changes, so clicking save on an
				// unchanged record shows no message.
				case 6:
					if (CheckChanged(this.BindingContext,employees,"Employees"))
					{
						if (!SaveEmployees())
							break;
						// If the save left no employee rows, the form is rebuilt as a new instance
						// instead of navigating an empty binding.
						if (employees.Tables["Employees"].Rows.Count == 0)
						{
							this.RefreshForm();
							break;
						}
						EndEdit();
					}
					break;
				#endregion

				#region "放弃修改"
				// Discard reverts pending edits through RejectDataSet and clears isNew. If that
				// call returns false, the form is rebuilt instead of restored.
				case 7:
					if (CheckChanged(this.BindingContext,employees,"Employees"))
					{
						try
						{
							isNew = false;
							if (!RejectDataSet(employees,"Employees"))
							{
								this.RefreshForm();
								break;
							}
							EndEdit();
						}
						catch (Exception)
						{
						}
					}
					break;
				#endregion

				#region "预览显示"
				case 8:
					// The report paths below are relative, so they resolve against the current
					// directory. It is saved here and restored in finally.
					string tempDir = Directory.GetCurrentDirectory();
					try
					{
						CheckChanged(this.BindingContext,employees,"Employees");
						string reportPath = "";
						// The report is looked up first under the current directory, then two
						// directory levels above it. If neither exists, the preview stops with a
						// warning.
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
						// This check runs only after a report file was found.
						if (employees == null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						// The report form receives the whole data set plus the current id, and the
						// header is the company report header with a title appended.
						frmCrystalReport frmCrf = new frmCrystalReport(employees,reportPath,assist.CompanyReportHeader + "员工详细资料",this.txtEmployeeId.Text);
						frmCrf.ShowDialog();
					}
					catch (Exception)
					{
					}
					finally
					{
						Directory.SetCurrentDirectory(tempDir);
					}
					break;
				#endregion

				#region "关闭窗口"
				// After a load error, isError skips the save prompt, so the form can close even
				// when the data set never loaded.
				case 9:
					if (!isError && CheckChanged(this.BindingContext,employees,"Employees"))
					{
						DialogResult result = MessageBox.Show("记录还未保存, 是否要保存", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
						// Yes closes only after a successful save; Cancel keeps the form open.
						if (result == DialogResult.Cancel || (result == DialogResult.Yes && !SaveEmployees()))
							break;
					}
					// The menu disabled in Load is re-enabled before Close, on every path that
					// reaches here.
					ClientAssist.EnableMenu(this.MdiParent,assist);
					this.Close();
					break;
				#endregion

				// Any other button index is ignored.
				default:
					break;
			}
		}
		#endregion
	}
}
