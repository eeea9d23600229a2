/*
 * Shows one employee record read-only in a child window and prints it through a report. The
 * constructor keeps the row, the data set and an Assist object. On Load, BindData copies the row's
 * columns into text boxes, check boxes and the photo box. The print button finds the report file
 * and opens frmCrystalReport as a modal dialog with the data set, report path, title and employee
 * id. Failures in binding or printing are shown in message boxes and not thrown to the caller.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 员工详细资料视窗类(来自Super class)
	/// </summary>
	public class frmEmployeeDetail:frmSuperChild0Child1Child0
	{
        #region private 控件宣告

        /// <summary>
        /// Holds the employee id, name, position id and position name in one row across the top of
        /// pn1.
        /// </summary>
        private System.Windows.Forms.GroupBox gbBasicInfo;
        private System.Windows.Forms.TextBox txtDepartmentName;
        private System.Windows.Forms.TextBox txtPositionName;
        private System.Windows.Forms.TextBox txtEmployeeName;
        private System.Windows.Forms.Label lblEmployeeName;
        private System.Windows.Forms.TextBox txtEmployeeId;
        private System.Windows.Forms.Label lblEmployeeId;
        /// <summary>
        /// Holds department, role, personal, contact and date fields, the photo, both flags and the
        /// print button. txtDepartmentName is placed here at the top, beside the department id.
        /// </summary>
        private System.Windows.Forms.GroupBox gbInfo;
        private System.Windows.Forms.TextBox txtEmployeeStartDate;
        private System.Windows.Forms.TextBox txtEmployeeWorkingDate;
        private System.Windows.Forms.TextBox txtEmployeeBirthday;
        /// <summary>
        /// The photo is stretched to fill this 80 by 88 box whatever the source image's
        /// proportions.
        /// </summary>
        private System.Windows.Forms.PictureBox pb1;
        /// <summary>
        /// Its checked state is set from EmployeeIsMarry in BindData, and nothing here reads it
        /// back into the row.
        /// </summary>
        private System.Windows.Forms.CheckBox chkEmployeeIsMarry;
        /// <summary>
        /// Its Click event is wired to btnPrint_Click in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.CheckBox chkEmployeeIsCaptain;
        private System.Windows.Forms.TextBox txtCityName;
        private System.Windows.Forms.Label lblCityName;
        private System.Windows.Forms.TextBox txtProvinceName;
        private System.Windows.Forms.Label lblProvinceName;
        private System.Windows.Forms.TextBox txtCountryName;
        private System.Windows.Forms.Label lblCountryName;
        private System.Windows.Forms.TextBox txtSchoolName;
        private System.Windows.Forms.Label lblSchoolName;
        private System.Windows.Forms.TextBox txtSubjectName;
        private System.Windows.Forms.Label lblSubjectName;
        private System.Windows.Forms.TextBox txtRoleName;
        private System.Windows.Forms.Label lblRoleName;
        private System.Windows.Forms.TextBox txtEmployeeAddress;
        private System.Windows.Forms.Label lblEmployeeAddress;
        private System.Windows.Forms.TextBox txtEmployeeWebSite;
        private System.Windows.Forms.Label lblEmployeeWebSite;
        private System.Windows.Forms.TextBox txtEmployeeEmail;
        private System.Windows.Forms.Label lblEmployeeEmail;
        private System.Windows.Forms.Label lblEmployeeStartDate;
        private System.Windows.Forms.Label lblEmployeeWorkingDate;
        private System.Windows.Forms.TextBox txtEmployeePolitical;
        private System.Windows.Forms.Label lblEmployeePolitical;
        private System.Windows.Forms.TextBox txtTechnicalName;
        private System.Windows.Forms.Label lblTechnicalName;
        private System.Windows.Forms.TextBox txtDiplomaName;
        private System.Windows.Forms.Label lblDiplomaName;
        private System.Windows.Forms.TextBox txtEmployeeZipCode;
        private System.Windows.Forms.Label lblEmployeeZipCode;
        private System.Windows.Forms.TextBox txtEmployeeHandset;
        private System.Windows.Forms.Label lblEmployeeHandset;
        private System.Windows.Forms.TextBox txtEmployeePhone;
        private System.Windows.Forms.Label lblEmployeePhone;
        private System.Windows.Forms.Label lblEmployeeBirthday;
        private System.Windows.Forms.TextBox txtEmployeeIdentity;
        private System.Windows.Forms.Label lblEmployeeIdentity;
        private System.Windows.Forms.TextBox txtEmployeeNation;
        private System.Windows.Forms.Label lblEmployeeNation;
        private System.Windows.Forms.TextBox txtEmployeeSex;
        private System.Windows.Forms.Label lblEmployeeSex;
        private System.Windows.Forms.GroupBox gbRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lblPositionName;
        private System.Windows.Forms.Label lblDepartmentName;
        private System.Windows.Forms.TextBox txtRoleId;
        private System.Windows.Forms.Label lblRoleId;
        private System.Windows.Forms.TextBox txtDepartmentId;
        private System.Windows.Forms.Label lblDepartmentId;
        private System.Windows.Forms.TextBox txtPositionId;
        private System.Windows.Forms.Label lblPositionId;
        /// <summary>
        /// Stays null unless the designer adds components, which is why Dispose tests it before
        /// use.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

        #region 默认 constructor

        /// <summary>
        /// iDr is the record shown. iDs is the data set handed to the report when printing, and
        /// iAssist supplies the report header. All three are kept as given and not copied.
        /// </summary>
        public frmEmployeeDetail(DataRow iDr,DataSet iDs,Business.Assist iAssist)
		{
			// Controls must exist before the fields below are used, and binding itself is deferred
			// to the Load event.
			InitializeComponent();
	
			// A null row is not rejected here; BindData's first indexer then throws a
			// NullReferenceException, which its catch shows as an error.
			dr=iDr;
			// May be null; btnPrint_Click checks for that and asks the user to query first.
			ds=iDs;
			// Read only when printing, for CompanyReportHeader. A null value there throws inside
			// the print handler's try and is shown as an error.
			assist=iAssist;
		}

        #endregion

        #region 默认 dispose

        /// <summary>
        /// Components created by the designer are released only on an explicit dispose, not when
        /// finalizing.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if(disposing){
				if(components != null){
					components.Dispose();
				}
			}
			// The base class disposes in both cases, so its own controls are released too.
			base.Dispose(disposing);
		}

        #endregion

        #region Windows Form 设计器生成的代码

        /// <summary>
        /// Builds this form's controls, then adjusts the base form's controls. It hides the extra
        /// buttons, sizes the panels and puts the three group boxes into pn1. Every text box is
        /// read-only with the same light-blue background. MaxLength limits only typed input, so
        /// longer values assigned from the row still show in full.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEmployeeDetail));
            this.gbBasicInfo = new System.Windows.Forms.GroupBox();
            this.txtPositionId = new System.Windows.Forms.TextBox();
            this.lblPositionId = new System.Windows.Forms.Label();
            this.txtPositionName = new System.Windows.Forms.TextBox();
            this.lblPositionName = new System.Windows.Forms.Label();
            this.txtEmployeeName = new System.Windows.Forms.TextBox();
            this.lblEmployeeName = new System.Windows.Forms.Label();
            this.txtEmployeeId = new System.Windows.Forms.TextBox();
            this.lblEmployeeId = new System.Windows.Forms.Label();
            this.txtDepartmentName = new System.Windows.Forms.TextBox();
            this.lblDepartmentName = new System.Windows.Forms.Label();
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.txtRoleId = new System.Windows.Forms.TextBox();
            this.lblRoleId = new System.Windows.Forms.Label();
            this.txtDepartmentId = new System.Windows.Forms.TextBox();
            this.lblDepartmentId = new System.Windows.Forms.Label();
            this.txtEmployeeStartDate = new System.Windows.Forms.TextBox();
            this.txtEmployeeWorkingDate = new System.Windows.Forms.TextBox();
            this.txtEmployeeBirthday = new System.Windows.Forms.TextBox();
            this.pb1 = new System.Windows.Forms.PictureBox();
            this.chkEmployeeIsMarry = new System.Windows.Forms.CheckBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.chkEmployeeIsCaptain = new System.Windows.Forms.CheckBox();
            this.txtCityName = new System.Windows.Forms.TextBox();
            this.lblCityName = new System.Windows.Forms.Label();
            this.txtProvinceName = new System.Windows.Forms.TextBox();
            this.lblProvinceName = new System.Windows.Forms.Label();
            this.txtCountryName = new System.Windows.Forms.TextBox();
            this.lblCountryName = new System.Windows.Forms.Label();
            this.txtSchoolName = new System.Windows.Forms.TextBox();
            this.lblSchoolName = new System.Windows.Forms.Label();
            this.txtSubjectName = new System.Windows.Forms.TextBox();
            this.lblSubjectName = new System.Windows.Forms.Label();
            this.txtRoleName = new System.Windows.Forms.TextBox();
            this.lblRoleName = new System.Windows.Forms.Label();
            this.txtEmployeeAddress = new System.Windows.Forms.TextBox();
            this.lblEmployeeAddress = new System.Windows.Forms.Label();
            this.txtEmployeeWebSite = new System.Windows.Forms.TextBox();
            this.lblEmployeeWebSite = new System.Windows.Forms.Label();
            this.txtEmployeeEmail = new System.Windows.Forms.TextBox();
            this.lblEmployeeEmail = new System.Windows.Forms.Label();
            this.lblEmployeeStartDate = new System.Windows.Forms.Label();
            this.lblEmployeeWorkingDate = new System.Windows.Forms.Label();
            this.txtEmployeePolitical = new System.Windows.Forms.TextBox();
            this.lblEmployeePolitical = new System.Windows.Forms.Label();
            this.txtTechnicalName = new System.Windows.Forms.TextBox();
            this.lblTechnicalName = new System.Windows.Forms.Label();
            this.txtDiplomaName = new System.Windows.Forms.TextBox();
            this.lblDiplomaName = new System.Windows.Forms.Label();
            this.txtEmployeeZipCode = new System.Windows.Forms.TextBox();
            this.lblEmployeeZipCode = new System.Windows.Forms.Label();
            this.txtEmployeeHandset = new System.Windows.Forms.TextBox();
            this.lblEmployeeHandset = new System.Windows.Forms.Label();
            this.txtEmployeePhone = new System.Windows.Forms.TextBox();
            this.lblEmployeePhone = new System.Windows.Forms.Label();
            this.lblEmployeeBirthday = new System.Windows.Forms.Label();
            this.txtEmployeeIdentity = new System.Windows.Forms.TextBox();
            this.lblEmployeeIdentity = new System.Windows.Forms.Label();
            this.txtEmployeeNation = new System.Windows.Forms.TextBox();
            this.lblEmployeeNation = new System.Windows.Forms.Label();
            this.txtEmployeeSex = new System.Windows.Forms.TextBox();
            this.lblEmployeeSex = new System.Windows.Forms.Label();
            this.gbRemark = new System.Windows.Forms.GroupBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.pn1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.gbBasicInfo.SuspendLayout();
            this.gbInfo.SuspendLayout();
            this.gbRemark.SuspendLayout();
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
            this.pn5.Size = new System.Drawing.Size(768, 400);
            // 
            // pn4
            // 
            this.pn4.Name = "pn4";
            this.pn4.Size = new System.Drawing.Size(768, 400);
            // 
            // pn3
            // 
            this.pn3.Name = "pn3";
            this.pn3.Size = new System.Drawing.Size(768, 400);
            // 
            // pn2
            // 
            this.pn2.Name = "pn2";
            this.pn2.Size = new System.Drawing.Size(768, 400);
            // 
            // pn1
            // 
            this.pn1.Controls.Add(this.gbBasicInfo);
            this.pn1.Controls.Add(this.gbInfo);
            this.pn1.Controls.Add(this.gbRemark);
            this.pn1.Name = "pn1";
            this.pn1.Size = new System.Drawing.Size(768, 432);
            // 
            // txtNavigation
            // 
            this.txtNavigation.Location = new System.Drawing.Point(664, 480);
            this.txtNavigation.Name = "txtNavigation";
            // 
            // lblNavigation
            // 
            this.lblNavigation.Location = new System.Drawing.Point(608, 480);
            this.lblNavigation.Name = "lblNavigation";
            // 
            // tb
            // 
            this.tb.Name = "tb";
            this.tb.Size = new System.Drawing.Size(786, 42);
            // 
            // dg
            // 
            this.dg.Name = "dg";
            // 
            // txtQuery
            // 
            this.txtQuery.Location = new System.Drawing.Point(64, 480);
            this.txtQuery.Name = "txtQuery";
            // 
            // lblQuery
            // 
            this.lblQuery.Location = new System.Drawing.Point(8, 480);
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
            this.gbBasicInfo.Controls.Add(this.txtPositionId);
            this.gbBasicInfo.Controls.Add(this.lblPositionId);
            this.gbBasicInfo.Controls.Add(this.txtPositionName);
            this.gbBasicInfo.Controls.Add(this.lblPositionName);
            this.gbBasicInfo.Controls.Add(this.txtEmployeeName);
            this.gbBasicInfo.Controls.Add(this.lblEmployeeName);
            this.gbBasicInfo.Controls.Add(this.txtEmployeeId);
            this.gbBasicInfo.Controls.Add(this.lblEmployeeId);
            this.gbBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbBasicInfo.Location = new System.Drawing.Point(15, 7);
            this.gbBasicInfo.Name = "gbBasicInfo";
            this.gbBasicInfo.Size = new System.Drawing.Size(744, 48);
            this.gbBasicInfo.TabIndex = 75;
            this.gbBasicInfo.TabStop = false;
            this.gbBasicInfo.Text = "基本信息";
            // 
            // txtPositionId
            // 
            this.txtPositionId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtPositionId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPositionId.Location = new System.Drawing.Point(432, 16);
            this.txtPositionId.MaxLength = 51;
            this.txtPositionId.Name = "txtPositionId";
            this.txtPositionId.ReadOnly = true;
            this.txtPositionId.Size = new System.Drawing.Size(120, 21);
            this.txtPositionId.TabIndex = 103;
            this.txtPositionId.Text = "";
            // 
            // lblPositionId
            // 
            this.lblPositionId.Location = new System.Drawing.Point(376, 19);
            this.lblPositionId.Name = "lblPositionId";
            this.lblPositionId.Size = new System.Drawing.Size(72, 19);
            this.lblPositionId.TabIndex = 104;
            this.lblPositionId.Text = "职务编号";
            // 
            // txtPositionName
            // 
            this.txtPositionName.AutoSize = false;
            this.txtPositionName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtPositionName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPositionName.Location = new System.Drawing.Point(616, 16);
            this.txtPositionName.MaxLength = 50;
            this.txtPositionName.Name = "txtPositionName";
            this.txtPositionName.ReadOnly = true;
            this.txtPositionName.Size = new System.Drawing.Size(120, 21);
            this.txtPositionName.TabIndex = 7;
            this.txtPositionName.Text = "";
            // 
            // lblPositionName
            // 
            this.lblPositionName.Location = new System.Drawing.Point(560, 19);
            this.lblPositionName.Name = "lblPositionName";
            this.lblPositionName.Size = new System.Drawing.Size(72, 16);
            this.lblPositionName.TabIndex = 6;
            this.lblPositionName.Text = "员工职务";
            // 
            // txtEmployeeName
            // 
            this.txtEmployeeName.AutoSize = false;
            this.txtEmployeeName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtEmployeeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeeName.Location = new System.Drawing.Point(248, 16);
            this.txtEmployeeName.MaxLength = 8;
            this.txtEmployeeName.Name = "txtEmployeeName";
            this.txtEmployeeName.ReadOnly = true;
            this.txtEmployeeName.Size = new System.Drawing.Size(120, 21);
            this.txtEmployeeName.TabIndex = 5;
            this.txtEmployeeName.Text = "";
            // 
            // lblEmployeeName
            // 
            this.lblEmployeeName.Location = new System.Drawing.Point(192, 19);
            this.lblEmployeeName.Name = "lblEmployeeName";
            this.lblEmployeeName.Size = new System.Drawing.Size(72, 16);
            this.lblEmployeeName.TabIndex = 4;
            this.lblEmployeeName.Text = "员工姓名";
            // 
            // txtEmployeeId
            // 
            this.txtEmployeeId.AutoSize = false;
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
            // lblEmployeeId
            // 
            this.lblEmployeeId.Location = new System.Drawing.Point(8, 19);
            this.lblEmployeeId.Name = "lblEmployeeId";
            this.lblEmployeeId.Size = new System.Drawing.Size(72, 16);
            this.lblEmployeeId.TabIndex = 2;
            this.lblEmployeeId.Text = "员工编号";
            // 
            // txtDepartmentName
            // 
            this.txtDepartmentName.AutoSize = false;
            this.txtDepartmentName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtDepartmentName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDepartmentName.Location = new System.Drawing.Point(248, 16);
            this.txtDepartmentName.MaxLength = 50;
            this.txtDepartmentName.Name = "txtDepartmentName";
            this.txtDepartmentName.ReadOnly = true;
            this.txtDepartmentName.Size = new System.Drawing.Size(120, 21);
            this.txtDepartmentName.TabIndex = 64;
            this.txtDepartmentName.Text = "";
            // 
            // lblDepartmentName
            // 
            this.lblDepartmentName.Location = new System.Drawing.Point(192, 19);
            this.lblDepartmentName.Name = "lblDepartmentName";
            this.lblDepartmentName.Size = new System.Drawing.Size(72, 19);
            this.lblDepartmentName.TabIndex = 66;
            this.lblDepartmentName.Text = "所属部门";
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.txtRoleId);
            this.gbInfo.Controls.Add(this.lblRoleId);
            this.gbInfo.Controls.Add(this.txtDepartmentId);
            this.gbInfo.Controls.Add(this.lblDepartmentId);
            this.gbInfo.Controls.Add(this.txtEmployeeStartDate);
            this.gbInfo.Controls.Add(this.txtEmployeeWorkingDate);
            this.gbInfo.Controls.Add(this.txtEmployeeBirthday);
            this.gbInfo.Controls.Add(this.pb1);
            this.gbInfo.Controls.Add(this.chkEmployeeIsMarry);
            this.gbInfo.Controls.Add(this.btnPrint);
            this.gbInfo.Controls.Add(this.chkEmployeeIsCaptain);
            this.gbInfo.Controls.Add(this.txtCityName);
            this.gbInfo.Controls.Add(this.lblCityName);
            this.gbInfo.Controls.Add(this.txtProvinceName);
            this.gbInfo.Controls.Add(this.lblProvinceName);
            this.gbInfo.Controls.Add(this.txtCountryName);
            this.gbInfo.Controls.Add(this.lblCountryName);
            this.gbInfo.Controls.Add(this.txtSchoolName);
            this.gbInfo.Controls.Add(this.lblSchoolName);
            this.gbInfo.Controls.Add(this.txtSubjectName);
            this.gbInfo.Controls.Add(this.lblSubjectName);
            this.gbInfo.Controls.Add(this.txtRoleName);
            this.gbInfo.Controls.Add(this.lblRoleName);
            this.gbInfo.Controls.Add(this.txtEmployeeAddress);
            this.gbInfo.Controls.Add(this.lblEmployeeAddress);
            this.gbInfo.Controls.Add(this.txtEmployeeWebSite);
            this.gbInfo.Controls.Add(this.lblEmployeeWebSite);
            this.gbInfo.Controls.Add(this.txtEmployeeEmail);
            this.gbInfo.Controls.Add(this.lblEmployeeEmail);
            this.gbInfo.Controls.Add(this.lblEmployeeStartDate);
            this.gbInfo.Controls.Add(this.lblEmployeeWorkingDate);
            this.gbInfo.Controls.Add(this.txtEmployeePolitical);
            this.gbInfo.Controls.Add(this.lblEmployeePolitical);
            this.gbInfo.Controls.Add(this.txtTechnicalName);
            this.gbInfo.Controls.Add(this.lblTechnicalName);
            this.gbInfo.Controls.Add(this.txtDiplomaName);
            this.gbInfo.Controls.Add(this.lblDiplomaName);
            this.gbInfo.Controls.Add(this.txtEmployeeZipCode);
            this.gbInfo.Controls.Add(this.lblEmployeeZipCode);
            this.gbInfo.Controls.Add(this.txtEmployeeHandset);
            this.gbInfo.Controls.Add(this.lblEmployeeHandset);
            this.gbInfo.Controls.Add(this.txtEmployeePhone);
            this.gbInfo.Controls.Add(this.lblEmployeePhone);
            this.gbInfo.Controls.Add(this.lblEmployeeBirthday);
            this.gbInfo.Controls.Add(this.txtEmployeeIdentity);
            this.gbInfo.Controls.Add(this.lblEmployeeIdentity);
            this.gbInfo.Controls.Add(this.txtEmployeeNation);
            this.gbInfo.Controls.Add(this.lblEmployeeNation);
            this.gbInfo.Controls.Add(this.txtEmployeeSex);
            this.gbInfo.Controls.Add(this.lblEmployeeSex);
            this.gbInfo.Controls.Add(this.txtDepartmentName);
            this.gbInfo.Controls.Add(this.lblDepartmentName);
            this.gbInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbInfo.Location = new System.Drawing.Point(15, 63);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Size = new System.Drawing.Size(744, 273);
            this.gbInfo.TabIndex = 76;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "设置信息";
            // 
            // txtRoleId
            // 
            this.txtRoleId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtRoleId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRoleId.Location = new System.Drawing.Point(64, 48);
            this.txtRoleId.MaxLength = 16;
            this.txtRoleId.Name = "txtRoleId";
            this.txtRoleId.ReadOnly = true;
            this.txtRoleId.Size = new System.Drawing.Size(120, 21);
            this.txtRoleId.TabIndex = 103;
            this.txtRoleId.Text = "";
            // 
            // lblRoleId
            // 
            this.lblRoleId.Location = new System.Drawing.Point(8, 51);
            this.lblRoleId.Name = "lblRoleId";
            this.lblRoleId.Size = new System.Drawing.Size(72, 19);
            this.lblRoleId.TabIndex = 104;
            this.lblRoleId.Text = "角色编号";
            // 
            // txtDepartmentId
            // 
            this.txtDepartmentId.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtDepartmentId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDepartmentId.Location = new System.Drawing.Point(64, 16);
            this.txtDepartmentId.MaxLength = 51;
            this.txtDepartmentId.Name = "txtDepartmentId";
            this.txtDepartmentId.ReadOnly = true;
            this.txtDepartmentId.Size = new System.Drawing.Size(120, 21);
            this.txtDepartmentId.TabIndex = 101;
            this.txtDepartmentId.Text = "";
            // 
            // lblDepartmentId
            // 
            this.lblDepartmentId.Location = new System.Drawing.Point(8, 19);
            this.lblDepartmentId.Name = "lblDepartmentId";
            this.lblDepartmentId.Size = new System.Drawing.Size(72, 19);
            this.lblDepartmentId.TabIndex = 102;
            this.lblDepartmentId.Text = "部门编号";
            // 
            // txtEmployeeStartDate
            // 
            this.txtEmployeeStartDate.AutoSize = false;
            this.txtEmployeeStartDate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtEmployeeStartDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeeStartDate.Location = new System.Drawing.Point(616, 144);
            this.txtEmployeeStartDate.MaxLength = 50;
            this.txtEmployeeStartDate.Name = "txtEmployeeStartDate";
            this.txtEmployeeStartDate.ReadOnly = true;
            this.txtEmployeeStartDate.Size = new System.Drawing.Size(120, 21);
            this.txtEmployeeStartDate.TabIndex = 94;
            this.txtEmployeeStartDate.Text = "";
            // 
            // txtEmployeeWorkingDate
            // 
            this.txtEmployeeWorkingDate.AutoSize = false;
            this.txtEmployeeWorkingDate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtEmployeeWorkingDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeeWorkingDate.Location = new System.Drawing.Point(616, 112);
            this.txtEmployeeWorkingDate.MaxLength = 50;
            this.txtEmployeeWorkingDate.Name = "txtEmployeeWorkingDate";
            this.txtEmployeeWorkingDate.ReadOnly = true;
            this.txtEmployeeWorkingDate.Size = new System.Drawing.Size(120, 21);
            this.txtEmployeeWorkingDate.TabIndex = 93;
            this.txtEmployeeWorkingDate.Text = "";
            // 
            // txtEmployeeBirthday
            // 
            this.txtEmployeeBirthday.AutoSize = false;
            this.txtEmployeeBirthday.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtEmployeeBirthday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeeBirthday.Location = new System.Drawing.Point(432, 16);
            this.txtEmployeeBirthday.MaxLength = 50;
            this.txtEmployeeBirthday.Name = "txtEmployeeBirthday";
            this.txtEmployeeBirthday.ReadOnly = true;
            this.txtEmployeeBirthday.Size = new System.Drawing.Size(120, 21);
            this.txtEmployeeBirthday.TabIndex = 92;
            this.txtEmployeeBirthday.Text = "";
            // 
            // pb1
            // 
            this.pb1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb1.Location = new System.Drawing.Point(656, 16);
            this.pb1.Name = "pb1";
            this.pb1.Size = new System.Drawing.Size(80, 88);
            this.pb1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb1.TabIndex = 91;
            this.pb1.TabStop = false;
            // 
            // chkEmployeeIsMarry
            // 
            this.chkEmployeeIsMarry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkEmployeeIsMarry.Location = new System.Drawing.Point(472, 240);
            this.chkEmployeeIsMarry.Name = "chkEmployeeIsMarry";
            this.chkEmployeeIsMarry.Size = new System.Drawing.Size(72, 24);
            this.chkEmployeeIsMarry.TabIndex = 83;
            this.chkEmployeeIsMarry.Text = "是否结婚";
            // 
            // btnPrint
            // 
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrint.Location = new System.Drawing.Point(656, 240);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.TabIndex = 87;
            this.btnPrint.Text = "打印";
            this.tt.SetToolTip(this.btnPrint, "打印员工详细资料");
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // chkEmployeeIsCaptain
            // 
            this.chkEmployeeIsCaptain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkEmployeeIsCaptain.Location = new System.Drawing.Point(384, 240);
            this.chkEmployeeIsCaptain.Name = "chkEmployeeIsCaptain";
            this.chkEmployeeIsCaptain.TabIndex = 86;
            this.chkEmployeeIsCaptain.Text = "是否主管";
            // 
            // txtCityName
            // 
            this.txtCityName.AutoSize = false;
            this.txtCityName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtCityName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCityName.Location = new System.Drawing.Point(248, 208);
            this.txtCityName.MaxLength = 50;
            this.txtCityName.Name = "txtCityName";
            this.txtCityName.ReadOnly = true;
            this.txtCityName.Size = new System.Drawing.Size(120, 21);
            this.txtCityName.TabIndex = 79;
            this.txtCityName.Text = "";
            // 
            // lblCityName
            // 
            this.lblCityName.Location = new System.Drawing.Point(192, 211);
            this.lblCityName.Name = "lblCityName";
            this.lblCityName.Size = new System.Drawing.Size(64, 16);
            this.lblCityName.TabIndex = 78;
            this.lblCityName.Text = "所属城市";
            // 
            // txtProvinceName
            // 
            this.txtProvinceName.AutoSize = false;
            this.txtProvinceName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtProvinceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProvinceName.Location = new System.Drawing.Point(248, 176);
            this.txtProvinceName.MaxLength = 50;
            this.txtProvinceName.Name = "txtProvinceName";
            this.txtProvinceName.ReadOnly = true;
            this.txtProvinceName.Size = new System.Drawing.Size(120, 21);
            this.txtProvinceName.TabIndex = 77;
            this.txtProvinceName.Text = "";
            // 
            // lblProvinceName
            // 
            this.lblProvinceName.Location = new System.Drawing.Point(192, 179);
            this.lblProvinceName.Name = "lblProvinceName";
            this.lblProvinceName.Size = new System.Drawing.Size(64, 16);
            this.lblProvinceName.TabIndex = 76;
            this.lblProvinceName.Text = "所属省份";
            // 
            // txtCountryName
            // 
            this.txtCountryName.AutoSize = false;
            this.txtCountryName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtCountryName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCountryName.Location = new System.Drawing.Point(248, 144);
            this.txtCountryName.MaxLength = 50;
            this.txtCountryName.Name = "txtCountryName";
            this.txtCountryName.ReadOnly = true;
            this.txtCountryName.Size = new System.Drawing.Size(120, 21);
            this.txtCountryName.TabIndex = 75;
            this.txtCountryName.Text = "";
            // 
            // lblCountryName
            // 
            this.lblCountryName.Location = new System.Drawing.Point(192, 147);
            this.lblCountryName.Name = "lblCountryName";
            this.lblCountryName.Size = new System.Drawing.Size(64, 16);
            this.lblCountryName.TabIndex = 74;
            this.lblCountryName.Text = "所属国家";
            // 
            // txtSchoolName
            // 
            this.txtSchoolName.AutoSize = false;
            this.txtSchoolName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtSchoolName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSchoolName.Location = new System.Drawing.Point(64, 176);
            this.txtSchoolName.MaxLength = 50;
            this.txtSchoolName.Name = "txtSchoolName";
            this.txtSchoolName.ReadOnly = true;
            this.txtSchoolName.Size = new System.Drawing.Size(120, 21);
            this.txtSchoolName.TabIndex = 72;
            this.txtSchoolName.Text = "";
            // 
            // lblSchoolName
            // 
            this.lblSchoolName.Location = new System.Drawing.Point(8, 179);
            this.lblSchoolName.Name = "lblSchoolName";
            this.lblSchoolName.Size = new System.Drawing.Size(72, 16);
            this.lblSchoolName.TabIndex = 71;
            this.lblSchoolName.Text = "毕业学校";
            // 
            // txtSubjectName
            // 
            this.txtSubjectName.AutoSize = false;
            this.txtSubjectName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtSubjectName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSubjectName.Location = new System.Drawing.Point(64, 208);
            this.txtSubjectName.MaxLength = 50;
            this.txtSubjectName.Name = "txtSubjectName";
            this.txtSubjectName.ReadOnly = true;
            this.txtSubjectName.Size = new System.Drawing.Size(120, 21);
            this.txtSubjectName.TabIndex = 69;
            this.txtSubjectName.Text = "";
            // 
            // lblSubjectName
            // 
            this.lblSubjectName.Location = new System.Drawing.Point(8, 211);
            this.lblSubjectName.Name = "lblSubjectName";
            this.lblSubjectName.Size = new System.Drawing.Size(72, 16);
            this.lblSubjectName.TabIndex = 68;
            this.lblSubjectName.Text = "所学专业";
            // 
            // txtRoleName
            // 
            this.txtRoleName.AutoSize = false;
            this.txtRoleName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtRoleName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRoleName.Location = new System.Drawing.Point(248, 48);
            this.txtRoleName.MaxLength = 50;
            this.txtRoleName.Name = "txtRoleName";
            this.txtRoleName.ReadOnly = true;
            this.txtRoleName.Size = new System.Drawing.Size(120, 21);
            this.txtRoleName.TabIndex = 64;
            this.txtRoleName.Text = "";
            // 
            // lblRoleName
            // 
            this.lblRoleName.Location = new System.Drawing.Point(192, 51);
            this.lblRoleName.Name = "lblRoleName";
            this.lblRoleName.Size = new System.Drawing.Size(72, 16);
            this.lblRoleName.TabIndex = 63;
            this.lblRoleName.Text = "所属角色";
            // 
            // txtEmployeeAddress
            // 
            this.txtEmployeeAddress.AutoSize = false;
            this.txtEmployeeAddress.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtEmployeeAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeeAddress.Location = new System.Drawing.Point(64, 240);
            this.txtEmployeeAddress.MaxLength = 75;
            this.txtEmployeeAddress.Name = "txtEmployeeAddress";
            this.txtEmployeeAddress.ReadOnly = true;
            this.txtEmployeeAddress.Size = new System.Drawing.Size(304, 21);
            this.txtEmployeeAddress.TabIndex = 58;
            this.txtEmployeeAddress.Text = "";
            // 
            // lblEmployeeAddress
            // 
            this.lblEmployeeAddress.Location = new System.Drawing.Point(8, 243);
            this.lblEmployeeAddress.Name = "lblEmployeeAddress";
            this.lblEmployeeAddress.Size = new System.Drawing.Size(72, 16);
            this.lblEmployeeAddress.TabIndex = 57;
            this.lblEmployeeAddress.Text = "员工地址";
            // 
            // txtEmployeeWebSite
            // 
            this.txtEmployeeWebSite.AutoSize = false;
            this.txtEmployeeWebSite.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtEmployeeWebSite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeeWebSite.Location = new System.Drawing.Point(432, 176);
            this.txtEmployeeWebSite.MaxLength = 50;
            this.txtEmployeeWebSite.Name = "txtEmployeeWebSite";
            this.txtEmployeeWebSite.ReadOnly = true;
            this.txtEmployeeWebSite.Size = new System.Drawing.Size(120, 21);
            this.txtEmployeeWebSite.TabIndex = 56;
            this.txtEmployeeWebSite.Text = "";
            // 
            // lblEmployeeWebSite
            // 
            this.lblEmployeeWebSite.Location = new System.Drawing.Point(376, 179);
            this.lblEmployeeWebSite.Name = "lblEmployeeWebSite";
            this.lblEmployeeWebSite.Size = new System.Drawing.Size(72, 16);
            this.lblEmployeeWebSite.TabIndex = 55;
            this.lblEmployeeWebSite.Text = "个人网址";
            // 
            // txtEmployeeEmail
            // 
            this.txtEmployeeEmail.AutoSize = false;
            this.txtEmployeeEmail.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtEmployeeEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeeEmail.Location = new System.Drawing.Point(432, 144);
            this.txtEmployeeEmail.MaxLength = 50;
            this.txtEmployeeEmail.Name = "txtEmployeeEmail";
            this.txtEmployeeEmail.ReadOnly = true;
            this.txtEmployeeEmail.Size = new System.Drawing.Size(120, 21);
            this.txtEmployeeEmail.TabIndex = 54;
            this.txtEmployeeEmail.Text = "";
            // 
            // lblEmployeeEmail
            // 
            this.lblEmployeeEmail.Location = new System.Drawing.Point(376, 147);
            this.lblEmployeeEmail.Name = "lblEmployeeEmail";
            this.lblEmployeeEmail.Size = new System.Drawing.Size(72, 16);
            this.lblEmployeeEmail.TabIndex = 53;
            this.lblEmployeeEmail.Text = "电子邮件";
            // 
            // lblEmployeeStartDate
            // 
            this.lblEmployeeStartDate.Location = new System.Drawing.Point(560, 147);
            this.lblEmployeeStartDate.Name = "lblEmployeeStartDate";
            this.lblEmployeeStartDate.Size = new System.Drawing.Size(72, 16);
            this.lblEmployeeStartDate.TabIndex = 51;
            this.lblEmployeeStartDate.Text = "进入公司";
            // 
            // lblEmployeeWorkingDate
            // 
            this.lblEmployeeWorkingDate.Location = new System.Drawing.Point(560, 115);
            this.lblEmployeeWorkingDate.Name = "lblEmployeeWorkingDate";
            this.lblEmployeeWorkingDate.Size = new System.Drawing.Size(72, 16);
            this.lblEmployeeWorkingDate.TabIndex = 49;
            this.lblEmployeeWorkingDate.Text = "工作时间";
            // 
            // txtEmployeePolitical
            // 
            this.txtEmployeePolitical.AutoSize = false;
            this.txtEmployeePolitical.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtEmployeePolitical.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeePolitical.Location = new System.Drawing.Point(432, 208);
            this.txtEmployeePolitical.MaxLength = 50;
            this.txtEmployeePolitical.Name = "txtEmployeePolitical";
            this.txtEmployeePolitical.ReadOnly = true;
            this.txtEmployeePolitical.Size = new System.Drawing.Size(120, 21);
            this.txtEmployeePolitical.TabIndex = 48;
            this.txtEmployeePolitical.Text = "";
            // 
            // lblEmployeePolitical
            // 
            this.lblEmployeePolitical.Location = new System.Drawing.Point(376, 211);
            this.lblEmployeePolitical.Name = "lblEmployeePolitical";
            this.lblEmployeePolitical.Size = new System.Drawing.Size(72, 16);
            this.lblEmployeePolitical.TabIndex = 47;
            this.lblEmployeePolitical.Text = "政治面貌";
            // 
            // txtTechnicalName
            // 
            this.txtTechnicalName.AutoSize = false;
            this.txtTechnicalName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtTechnicalName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTechnicalName.Location = new System.Drawing.Point(64, 144);
            this.txtTechnicalName.MaxLength = 50;
            this.txtTechnicalName.Name = "txtTechnicalName";
            this.txtTechnicalName.ReadOnly = true;
            this.txtTechnicalName.Size = new System.Drawing.Size(120, 21);
            this.txtTechnicalName.TabIndex = 46;
            this.txtTechnicalName.Text = "";
            // 
            // lblTechnicalName
            // 
            this.lblTechnicalName.Location = new System.Drawing.Point(8, 147);
            this.lblTechnicalName.Name = "lblTechnicalName";
            this.lblTechnicalName.Size = new System.Drawing.Size(72, 16);
            this.lblTechnicalName.TabIndex = 45;
            this.lblTechnicalName.Text = "技术职称";
            // 
            // txtDiplomaName
            // 
            this.txtDiplomaName.AutoSize = false;
            this.txtDiplomaName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtDiplomaName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDiplomaName.Location = new System.Drawing.Point(64, 112);
            this.txtDiplomaName.MaxLength = 50;
            this.txtDiplomaName.Name = "txtDiplomaName";
            this.txtDiplomaName.ReadOnly = true;
            this.txtDiplomaName.Size = new System.Drawing.Size(120, 21);
            this.txtDiplomaName.TabIndex = 44;
            this.txtDiplomaName.Text = "";
            // 
            // lblDiplomaName
            // 
            this.lblDiplomaName.Location = new System.Drawing.Point(8, 115);
            this.lblDiplomaName.Name = "lblDiplomaName";
            this.lblDiplomaName.Size = new System.Drawing.Size(72, 16);
            this.lblDiplomaName.TabIndex = 43;
            this.lblDiplomaName.Text = "员工学历";
            // 
            // txtEmployeeZipCode
            // 
            this.txtEmployeeZipCode.AutoSize = false;
            this.txtEmployeeZipCode.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtEmployeeZipCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeeZipCode.Location = new System.Drawing.Point(432, 48);
            this.txtEmployeeZipCode.MaxLength = 6;
            this.txtEmployeeZipCode.Name = "txtEmployeeZipCode";
            this.txtEmployeeZipCode.ReadOnly = true;
            this.txtEmployeeZipCode.Size = new System.Drawing.Size(120, 21);
            this.txtEmployeeZipCode.TabIndex = 42;
            this.txtEmployeeZipCode.Text = "";
            // 
            // lblEmployeeZipCode
            // 
            this.lblEmployeeZipCode.Location = new System.Drawing.Point(376, 51);
            this.lblEmployeeZipCode.Name = "lblEmployeeZipCode";
            this.lblEmployeeZipCode.Size = new System.Drawing.Size(72, 16);
            this.lblEmployeeZipCode.TabIndex = 41;
            this.lblEmployeeZipCode.Text = "邮政编码";
            // 
            // txtEmployeeHandset
            // 
            this.txtEmployeeHandset.AutoSize = false;
            this.txtEmployeeHandset.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtEmployeeHandset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeeHandset.Location = new System.Drawing.Point(432, 112);
            this.txtEmployeeHandset.MaxLength = 20;
            this.txtEmployeeHandset.Name = "txtEmployeeHandset";
            this.txtEmployeeHandset.ReadOnly = true;
            this.txtEmployeeHandset.Size = new System.Drawing.Size(120, 21);
            this.txtEmployeeHandset.TabIndex = 40;
            this.txtEmployeeHandset.Text = "";
            // 
            // lblEmployeeHandset
            // 
            this.lblEmployeeHandset.Location = new System.Drawing.Point(376, 115);
            this.lblEmployeeHandset.Name = "lblEmployeeHandset";
            this.lblEmployeeHandset.Size = new System.Drawing.Size(72, 16);
            this.lblEmployeeHandset.TabIndex = 39;
            this.lblEmployeeHandset.Text = "员工手机";
            // 
            // txtEmployeePhone
            // 
            this.txtEmployeePhone.AutoSize = false;
            this.txtEmployeePhone.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtEmployeePhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeePhone.Location = new System.Drawing.Point(432, 80);
            this.txtEmployeePhone.MaxLength = 20;
            this.txtEmployeePhone.Name = "txtEmployeePhone";
            this.txtEmployeePhone.ReadOnly = true;
            this.txtEmployeePhone.Size = new System.Drawing.Size(120, 21);
            this.txtEmployeePhone.TabIndex = 38;
            this.txtEmployeePhone.Text = "";
            // 
            // lblEmployeePhone
            // 
            this.lblEmployeePhone.Location = new System.Drawing.Point(376, 83);
            this.lblEmployeePhone.Name = "lblEmployeePhone";
            this.lblEmployeePhone.Size = new System.Drawing.Size(72, 16);
            this.lblEmployeePhone.TabIndex = 37;
            this.lblEmployeePhone.Text = "员工电话";
            // 
            // lblEmployeeBirthday
            // 
            this.lblEmployeeBirthday.Location = new System.Drawing.Point(376, 19);
            this.lblEmployeeBirthday.Name = "lblEmployeeBirthday";
            this.lblEmployeeBirthday.Size = new System.Drawing.Size(72, 16);
            this.lblEmployeeBirthday.TabIndex = 35;
            this.lblEmployeeBirthday.Text = "出生日期";
            // 
            // txtEmployeeIdentity
            // 
            this.txtEmployeeIdentity.AutoSize = false;
            this.txtEmployeeIdentity.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtEmployeeIdentity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeeIdentity.Location = new System.Drawing.Point(248, 80);
            this.txtEmployeeIdentity.MaxLength = 18;
            this.txtEmployeeIdentity.Name = "txtEmployeeIdentity";
            this.txtEmployeeIdentity.ReadOnly = true;
            this.txtEmployeeIdentity.Size = new System.Drawing.Size(120, 21);
            this.txtEmployeeIdentity.TabIndex = 34;
            this.txtEmployeeIdentity.Text = "";
            // 
            // lblEmployeeIdentity
            // 
            this.lblEmployeeIdentity.Location = new System.Drawing.Point(192, 83);
            this.lblEmployeeIdentity.Name = "lblEmployeeIdentity";
            this.lblEmployeeIdentity.Size = new System.Drawing.Size(72, 16);
            this.lblEmployeeIdentity.TabIndex = 33;
            this.lblEmployeeIdentity.Text = "身份证号";
            // 
            // txtEmployeeNation
            // 
            this.txtEmployeeNation.AutoSize = false;
            this.txtEmployeeNation.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtEmployeeNation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeeNation.Location = new System.Drawing.Point(248, 112);
            this.txtEmployeeNation.MaxLength = 50;
            this.txtEmployeeNation.Name = "txtEmployeeNation";
            this.txtEmployeeNation.ReadOnly = true;
            this.txtEmployeeNation.Size = new System.Drawing.Size(120, 21);
            this.txtEmployeeNation.TabIndex = 32;
            this.txtEmployeeNation.Text = "";
            // 
            // lblEmployeeNation
            // 
            this.lblEmployeeNation.Location = new System.Drawing.Point(192, 115);
            this.lblEmployeeNation.Name = "lblEmployeeNation";
            this.lblEmployeeNation.Size = new System.Drawing.Size(72, 16);
            this.lblEmployeeNation.TabIndex = 31;
            this.lblEmployeeNation.Text = "员工民族";
            // 
            // txtEmployeeSex
            // 
            this.txtEmployeeSex.AutoSize = false;
            this.txtEmployeeSex.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtEmployeeSex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEmployeeSex.Location = new System.Drawing.Point(64, 80);
            this.txtEmployeeSex.MaxLength = 2;
            this.txtEmployeeSex.Name = "txtEmployeeSex";
            this.txtEmployeeSex.ReadOnly = true;
            this.txtEmployeeSex.Size = new System.Drawing.Size(120, 21);
            this.txtEmployeeSex.TabIndex = 5;
            this.txtEmployeeSex.Text = "";
            // 
            // lblEmployeeSex
            // 
            this.lblEmployeeSex.Location = new System.Drawing.Point(8, 83);
            this.lblEmployeeSex.Name = "lblEmployeeSex";
            this.lblEmployeeSex.Size = new System.Drawing.Size(72, 16);
            this.lblEmployeeSex.TabIndex = 4;
            this.lblEmployeeSex.Text = "员工性别";
            // 
            // gbRemark
            // 
            this.gbRemark.Controls.Add(this.txtRemark);
            this.gbRemark.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbRemark.Location = new System.Drawing.Point(16, 344);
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
            this.txtRemark.Location = new System.Drawing.Point(8, 16);
            this.txtRemark.MaxLength = 125;
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.ReadOnly = true;
            this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRemark.Size = new System.Drawing.Size(728, 56);
            this.txtRemark.TabIndex = 1;
            this.txtRemark.Text = "";
            // 
            // frmEmployeeDetail
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(786, 471);
            this.Name = "frmEmployeeDetail";
            this.Text = "客户详细资料";
            this.Load += new System.EventHandler(this.frmEmployeeDetail_Load);
            this.pn1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.gbBasicInfo.ResumeLayout(false);
            this.gbInfo.ResumeLayout(false);
            this.gbRemark.ResumeLayout(false);

        }
        #endregion

        #region BindData()

        /// <summary>
        /// Fills the controls from dr, one column at a time in the order written, so the position
        /// of a failing line decides which fields stay blank.
        /// </summary>
        private void BindData()
		{
			// Any missing column or bad value stops the binding at that line and shows one error
			// box. Fields already filled keep their text, and the form stays open.
			try{
				// Every column name here must exist in the row's table, or the indexer throws and
				// binding stops.
				txtEmployeeId.Text=dr["EmployeeId"].ToString();
				// A DBNull value in these plain text columns shows as an empty box, because
				// DBNull.ToString() returns an empty string.
				txtEmployeeName.Text=dr["EmployeeName"].ToString();
				txtPositionId.Text=dr["PositionId"].ToString();
				txtPositionName.Text=dr["PositionName"].ToString();
				txtDepartmentId.Text=dr["DepartmentId"].ToString();
				txtDepartmentName.Text=dr["DepartmentName"].ToString();
				txtRoleId.Text=dr["RoleId"].ToString();
				txtRoleName.Text=dr["RoleName"].ToString();
				txtEmployeeSex.Text=dr["EmployeeSex"].ToString();
				txtDiplomaName.Text=dr["DiplomaName"].ToString();
				txtTechnicalName.Text=dr["TechnicalName"].ToString();
				txtSchoolName.Text=dr["SchoolName"].ToString();
				txtSubjectName.Text=dr["SubjectName"].ToString();
                txtEmployeeNation.Text = dr["EmployeeNation"].ToString();
                txtEmployeeIdentity.Text = dr["EmployeeIdentity"].ToString();
                txtCountryName.Text = dr["CountryName"].ToString();
                txtProvinceName.Text = dr["ProvinceName"].ToString();
                txtCityName.Text = dr["CityName"].ToString();
				txtEmployeePhone.Text=dr["EmployeePhone"].ToString();
				txtEmployeeHandset.Text=dr["EmployeeHandset"].ToString();
				txtEmployeeZipCode.Text=dr["EmployeeZipCode"].ToString();
				// Dates are shown in the long date format of the current culture. A null or
				// non-date value throws, and the catch then stops filling every field after it.
				txtEmployeeBirthday.Text=Convert.ToDateTime(dr["EmployeeBirthday"]).ToLongDateString();
                txtEmployeePolitical.Text = dr["EmployeePolitical"].ToString();
				txtEmployeeWorkingDate.Text=Convert.ToDateTime(dr["EmployeeWorkingDate"]).ToLongDateString();
				txtEmployeeStartDate.Text=Convert.ToDateTime(dr["EmployeeStartDate"]).ToLongDateString();
				txtEmployeeEmail.Text=dr["EmployeeEmail"].ToString();
				txtEmployeeWebSite.Text=dr["EmployeeWebSite"].ToString();
				txtEmployeeAddress.Text=dr["EmployeeAddress"].ToString();
				// Convert.ToBoolean throws on DBNull, so both flags must be stored for every
				// employee, or the remaining fields and the photo stay blank.
				chkEmployeeIsCaptain.Checked=Convert.ToBoolean(dr["EmployeeIsCaptain"]);
				chkEmployeeIsMarry.Checked=Convert.ToBoolean(dr["EmployeeIsMarry"]);
				// The remark box is multi-line with a vertical scroll bar, so long remarks stay
				// readable in its 56-pixel height.
				txtRemark.Text=dr["Remark"].ToString();

                // A stored image of exactly one byte means "no photo", so the picture box stays
                // empty; any other length is decoded as an image. A DBNull value fails the byte[]
                // cast and lands in the catch below.
                if(((byte[])dr["EmployeeImage"]).Length!=1) 
                    pb1.Image=Image.FromStream(new MemoryStream((byte[])dr["EmployeeImage"]));
			}
			catch(Exception e){
				MessageBox.Show(e.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
        #endregion

        #region 一般method 声明区

        /// <summary>
        /// Wired to Load in InitializeComponent, so the record is bound each time this form
        /// instance loads.
        /// </summary>
        private void frmEmployeeDetail_Load(object sender, System.EventArgs e)
        {
            // Binding waits for Load, after InitializeComponent has built every control in the
            // constructor.
            BindData();
        }

        #endregion

        #region method 声明区

        /// <summary>
        /// Prints the shown employee through the report file, using the data set given to the
        /// constructor.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // Declared outside the try so the finally block can see it and restore it on every
            // path.
            string _currpath = Directory.GetCurrentDirectory();
            try
            {
                // Only a path that passed File.Exists reaches the report form.
                string _rptpath = "";
                // The report is searched for relative to the current directory: first beside the
                // running program, then two levels up. If neither exists, the user is told and
                // nothing is printed.
                if (File.Exists("CrystalReport\\crtEmployeeDetail.rpt")) _rptpath = "CrystalReport\\crtEmployeeDetail.rpt";
                else if (File.Exists("..\\..\\CrystalReport\\crtEmployeeDetail.rpt"))
                {
                    // With a working directory of X\bin\Debug, this resolves to
                    // X\CrystalReport\crtEmployeeDetail.rpt.
                    _rptpath = "..\\..\\CrystalReport\\crtEmployeeDetail.rpt";
                }
                else
                {
                    _rptpath = "";
                    MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The report reads from the whole data set passed to the constructor, not from the
                // single row, so printing needs it even though the form displays only dr.
                if (ds == null)
                {
                    // The file search runs first, so a missing report is reported even when there
                    // is no data set.
                    MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                else
                {
                    // The report title is the company header from assist followed by the fixed
                    // caption, and the employee id on screen picks the record in the report.
                    frmCrystalReport rptForm = new frmCrystalReport(ds, _rptpath, assist.CompanyReportHeader + "员工详细资料", txtEmployeeId.Text);
                    // ShowDialog blocks until the report window closes. The finally block then
                    // undoes any directory change made while it was open.
                    rptForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Errors from opening the report are shown to the user instead of being raised.
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The current directory is restored even when the report throws, so later relative
                // paths still resolve against the directory that was current on entry.
                Directory.SetCurrentDirectory(_currpath);
            }

        }

        #endregion 
    }
}
