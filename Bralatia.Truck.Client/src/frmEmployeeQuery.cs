/*
 * Lets a user filter the current company's employees by ID, name, sex, diploma, position,
 * department, role and supervisor status, then shows the matches in a read-only grid. Load fetches
 * five short lookup DataSets. These feed the chooser dialogs and the boxes that turn an ID into a
 * name. A chooser dialog hands its pick back through a static Assist field, and setting an ID box
 * fires its TextChanged handler, which fills the matching name. The Query toolbar case and the
 * hidden button both run GetEmployees with the box values, and a non-empty result binds a new
 * DataView and switches the toolbar into browse mode. The enabled state of toolbar buttons 0 and 1
 * acts as the mode flag that the handlers test, so the order of the calls that set it matters.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;

using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// Uses tb, dg, dv, txtNavigation, gbQuery, il, tt, pageCount, recordCount and assist without
	/// declaring them, so they come from frmSuperChild1. The switch in tb_ButtonClick assumes the
	/// toolbar holds its buttons in the order Query, Exit Query, First, Previous, Next, Last,
	/// Print, Exit.
	/// </summary>
	public class frmEmployeeQuery:frmSuperChild1
	{
		private System.Windows.Forms.Button btnDiplomaSearch;
		private System.Windows.Forms.TextBox txtDiplomaName;
		private System.Windows.Forms.Label lblDiplomaName;
		private System.Windows.Forms.Button btnSexSearch;
		private System.Windows.Forms.TextBox txtEmployeeSex;
		private System.Windows.Forms.Button btnPositionSearch;
		private System.Windows.Forms.Label lblEmployeeSex;
		private System.Windows.Forms.TextBox txtEmployeeName;
		private System.Windows.Forms.Label lblEmployeeName;
		private System.Windows.Forms.TextBox txtEmployeeId;
		private System.Windows.Forms.Label lblEmployeeId;
		/// <summary>
		/// Holds the three fixed items added in Load. Before each query, the selected text is
		/// mapped to "true", "false" or "-1".
		/// </summary>
		private System.Windows.Forms.ComboBox cboEmployeeIsCaptain;
		private System.Windows.Forms.Label lblEmployeeIsCaptain;
		/// <summary>
		/// The position, department and role ID boxes each drive a TextChanged handler that fills
		/// the read-only name box beside them. Only the ID boxes are passed to GetEmployees, and
		/// the name boxes are never sent.
		/// </summary>
		private System.Windows.Forms.TextBox txtPositionId;
		private System.Windows.Forms.Label lblPositionId;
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
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// These business objects are created once per form and reused for each lookup and query
		/// call. The Employees instance serves both the short name list in Load and the filtered
		/// query.
		/// </summary>
		private Employees employee = new Employees();
		private Positions position = new Positions();
		private Departments department = new Departments();
		private Roles role = new Roles();
		private Diplomas diploma = new Diplomas();

		/// <summary>
		/// Holds the latest query result. It stays null until a query returns, and several handlers
		/// test it for null before use. Each new query replaces it rather than merging into it.
		/// </summary>
		private DataSet employees = null;
		/// <summary>
		/// The lookup DataSets are filled once in Load and read by the chooser buttons and the
		/// TextChanged handlers. Each one is looked up by a table name that matches its entity,
		/// such as "Positions" or "Roles".
		/// </summary>
		private DataSet positions = null;
		private DataSet departments = null;
		private DataSet roles = null;
		private DataSet diplomas = null;
		/// <summary>
		/// Kept apart from employees, so the employees.Clear() call in Exit Query leaves the
		/// employee chooser's list intact.
		/// </summary>
		private DataSet employeesName = null;

		/// <summary>
		/// assist supplies CompanyId for every data call and CompanyReportHeader for printing. The
		/// constructor stores it, so it is in place before Load uses it.
		/// </summary>
		public frmEmployeeQuery(frmMain parent, Assist iAssist)
		{
			// The controls have to exist before MdiParent is set, because attaching to the parent
			// can raise layout on them.
			InitializeComponent();
			this.MdiParent = parent;
			this.assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only when disposing is true, which follows the
			// standard dispose pattern. The base call still runs on both paths.
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmEmployeeQuery));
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
            this.dg.CaptionText = "                                                             员工列表";
            this.dg.Location = new System.Drawing.Point(8, 136);
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(776, 336);
            this.tt.SetToolTip(this.dg, "双击查看员工详细资料");
            this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
            this.dg.CurrentCellChanged += new System.EventHandler(this.dg_CurrentCellChanged);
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
            // frmEmployeeQuery
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(790, 510);
            this.Name = "frmEmployeeQuery";
            this.Text = "员工资料查询";
            this.Load += new System.EventHandler(this.frmEmployeeQuery_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.gbQuery.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region 窗体事件

		/// <summary>
		/// Runs when the form opens. It locks the main menu, sets the page step and loads the
		/// lookup lists that the chooser dialogs and the ID-to-name boxes use. If any lookup fails,
		/// every toolbar button is disabled, including Query, so the form can only be closed.
		/// </summary>
		private void frmEmployeeQuery_Load(object sender, System.EventArgs e)
		{
			// Locks the parent's menu using the Assist object that the constructor stored. The
			// menu stays locked while this form is open, until the Exit toolbar case unlocks it.
			ClientAssist.UnableMenu(this.MdiParent, assist);
			// This is the number of rows that the Previous and Next toolbar buttons (cases 3 and
			// 4) move the grid cursor.
			pageCount = 15;

			// The three item texts are compared literally in case 0, in btnHidden_Click and in
			// ClearText. Renaming an item here means changing those string comparisons too.
			cboEmployeeIsCaptain.Items.Add("主管");
			cboEmployeeIsCaptain.Items.Add("不是主管");
			cboEmployeeIsCaptain.Items.Add("全部");
			// "全部" is the neutral filter. The query code turns it into "-1", and ClearText resets
			// the combo to this item.
			cboEmployeeIsCaptain.SelectedItem = "全部";

			// All five lookups share one try. If one of them throws, the later ones are skipped
			// and their DataSets stay null. The chooser buttons and TextChanged handlers guard
			// against null before they read a DataSet.
			try
			{
				// The wait cursor is reset both after the lookups and in the catch, so it does not
				// stay on after a failure.
				this.Cursor = Cursors.WaitCursor;
				// Every lookup is scoped by assist.CompanyId, which is the same key that the query
				// call passes later.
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
				// The exception text is appended to the fixed message, so the user sees the
				// underlying cause as well.
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				// UnableButton is followed by disabling button 0 as well. Without a working lookup
				// list there is nothing to query against.
				UnableButton(tb);
				tb.Buttons[0].Enabled = false;
				return;
			}

			// The catch above handles calls that throw. This check handles lookups that return
			// null instead of throwing. Both end in the same disabled-toolbar state.
			if(positions == null || departments == null || roles == null || diplomas == null || employeesName == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				UnableButton(tb);
				tb.Buttons[0].Enabled = false;
			}
			else
			{
				// On success the form starts in query mode, and the grid table style is created
				// once here. Only the failure branches above also disable button 0, so here it
				// stays enabled.
				UnableButton(tb);
				// Called on this success path only. Later queries rebind dg.DataSource but reuse
				// the table style added here.
				CreateStyles(dg);
			}
		}

		#endregion

		#region 自定义方法

		/// <summary>
		/// 自定义方法。创建表格样式
		/// </summary>
		/// <param name="dg">要创建表格样式的DataGrid</param>
		private void CreateStyles(DataGrid dg)
		{
			// The MappingName must equal the table name that GetEmployees returns. If it does not,
			// the DataGrid ignores this style and shows raw columns.
			DataGridTableStyle ts1 = new DataGridTableStyle();
			ts1.MappingName = "view_Employees_Positions_Departments_Roles";
			// Uses the same light blue, 225/243/255, as the read-only name boxes in the designer
			// code.
			ts1.HeaderBackColor = Color.FromArgb(225, 243, 255);

			// Every column sets NullText to an empty string, so DBNull values show as blank cells
			// instead of the grid's default null text.
			DataGridTextBoxColumn EmployeeId = new DataGridTextBoxColumn();
			EmployeeId.HeaderText = "员工编号";
			EmployeeId.MappingName = "EmployeeId";
			// Widths are in pixels. The columns add up to far more than the 776-pixel grid, so the
			// grid scrolls horizontally.
			EmployeeId.Width = 105;
			EmployeeId.NullText = "";
			EmployeeId.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn EmployeeName = new DataGridTextBoxColumn();
			EmployeeName.HeaderText = "员工姓名";
			EmployeeName.MappingName = "EmployeeName";
			EmployeeName.Width = 80;
			EmployeeName.NullText = "";
			EmployeeName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn PositionId = new DataGridTextBoxColumn();
			PositionId.HeaderText = "职务编号";
			PositionId.MappingName = "PositionId";
			PositionId.Width = 105;
			PositionId.NullText = "";
			PositionId.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn PositionName = new DataGridTextBoxColumn();
			PositionName.HeaderText = "员工职务";
			PositionName.MappingName = "PositionName";
			PositionName.Width = 100;
			PositionName.NullText = "";
			PositionName.Alignment = HorizontalAlignment.Left;
			
			DataGridTextBoxColumn DepartmentId = new DataGridTextBoxColumn();
			DepartmentId.HeaderText = "部门编号";
			DepartmentId.MappingName = "DepartmentId";
			DepartmentId.Width = 105;
			DepartmentId.NullText = "";
			DepartmentId.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn DepartmentName = new DataGridTextBoxColumn();
			DepartmentName.HeaderText = "所属部门";
			DepartmentName.MappingName = "DepartmentName";
			DepartmentName.Width = 100;
			DepartmentName.NullText = "";
			DepartmentName.Alignment = HorizontalAlignment.Left;
			
			// DataGridBoolColumn draws a check box in each row. The query code sets dg.ReadOnly,
			// so the user cannot toggle these boxes in the grid.
			DataGridBoolColumn EmployeeIsCaptain = new DataGridBoolColumn();
			EmployeeIsCaptain.HeaderText = "是否主管";
			EmployeeIsCaptain.MappingName = "EmployeeIsCaptain";
			EmployeeIsCaptain.Width = 80;
			EmployeeIsCaptain.NullText = "";
			EmployeeIsCaptain.Alignment = HorizontalAlignment.Center;

			DataGridTextBoxColumn RoleId = new DataGridTextBoxColumn();
			RoleId.HeaderText = "角色编号";
			RoleId.MappingName = "RoleId";
			RoleId.Width = 105;
			RoleId.NullText = "";
			RoleId.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn RoleName = new DataGridTextBoxColumn();
			RoleName.HeaderText = "所属角色";
			RoleName.MappingName = "RoleName";
			RoleName.Width = 100;
			RoleName.NullText = "";
			RoleName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn EmployeeSex = new DataGridTextBoxColumn();
			EmployeeSex.HeaderText = "性别";
			EmployeeSex.MappingName = "EmployeeSex";
			EmployeeSex.Width = 34;
			EmployeeSex.NullText = "";
			EmployeeSex.Alignment = HorizontalAlignment.Center;

			DataGridTextBoxColumn EmployeeNation = new DataGridTextBoxColumn();
			EmployeeNation.HeaderText = "民族";
			EmployeeNation.MappingName = "EmployeeNation";
			EmployeeNation.Width = 50;
			EmployeeNation.NullText = "";
			EmployeeNation.Alignment = HorizontalAlignment.Center;

			DataGridTextBoxColumn EmployeeIdentity = new DataGridTextBoxColumn();
			EmployeeIdentity.HeaderText = "身份证号";
			EmployeeIdentity.MappingName = "EmployeeIdentity";
			EmployeeIdentity.Width = 120;
			EmployeeIdentity.NullText = "";
			EmployeeIdentity.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn EmployeeBirthday = new DataGridTextBoxColumn();
			EmployeeBirthday.HeaderText = "出生日期";
			EmployeeBirthday.MappingName = "EmployeeBirthday";
			EmployeeBirthday.Width = 80;
			EmployeeBirthday.NullText = "";
			EmployeeBirthday.Alignment = HorizontalAlignment.Center;
			// Format takes effect when the column holds DateTime values. It shows year, month and
			// day only, and any time part is hidden in display but stays in the data.
			EmployeeBirthday.Format = "yyyy-MM-dd";

			// A second check-box column. It follows the same null and alignment rules as
			// EmployeeIsCaptain.
			DataGridBoolColumn EmployeeIsMarry = new DataGridBoolColumn();
			EmployeeIsMarry.HeaderText = "是否结婚";
			EmployeeIsMarry.MappingName = "EmployeeIsMarry";
			EmployeeIsMarry.Width = 80;
			EmployeeIsMarry.NullText = "";
			EmployeeIsMarry.Alignment = HorizontalAlignment.Center;

			// Declared before the phone columns, but placed after EmployeeHandset in the AddRange
			// array. The screen order follows the array, not the order of declaration.
			DataGridTextBoxColumn EmployeeZipcode =  new DataGridTextBoxColumn();
			EmployeeZipcode.HeaderText = "邮政编码";
			EmployeeZipcode.MappingName = "EmployeeZipcode";
			EmployeeZipcode.Width = 60;
			EmployeeZipcode.NullText = "";
			EmployeeZipcode.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn EmployeePhone = new DataGridTextBoxColumn();
			EmployeePhone.HeaderText = "员工电话";
			EmployeePhone.MappingName = "EmployeePhone";
			EmployeePhone.Width = 80;
			EmployeePhone.NullText = "";
			EmployeePhone.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn EmployeeHandset = new DataGridTextBoxColumn();
			EmployeeHandset.HeaderText = "员工手机";
			EmployeeHandset.MappingName = "EmployeeHandset";
			EmployeeHandset.Width = 100;
			EmployeeHandset.NullText = "";
			EmployeeHandset.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn EmployeeEmail = new DataGridTextBoxColumn();
			EmployeeEmail.HeaderText = "电子邮件";
			EmployeeEmail.MappingName = "EmployeeEmail";
			EmployeeEmail.Width = 100;
			EmployeeEmail.NullText = "";
			EmployeeEmail.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn EmployeeWebSite = new DataGridTextBoxColumn();
			EmployeeWebSite.HeaderText = "个人网站";
			EmployeeWebSite.MappingName = "EmployeeWebSite";
			EmployeeWebSite.Width = 100;
			EmployeeWebSite.NullText = "";
			EmployeeWebSite.Alignment = HorizontalAlignment.Left;

			// The country, province and city columns show the names that the result view carries.
			// No ID columns for them are mapped here.
			DataGridTextBoxColumn CountryName = new DataGridTextBoxColumn();
			CountryName.HeaderText = "所属国家";
			CountryName.MappingName = "CountryName";
			CountryName.Width = 80;
			CountryName.NullText = "";
			CountryName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn ProvinceName = new DataGridTextBoxColumn();
			ProvinceName.HeaderText = "所属省份";
			ProvinceName.MappingName = "ProvinceName";
			ProvinceName.Width = 80;
			ProvinceName.NullText = "";
			ProvinceName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn CityName = new DataGridTextBoxColumn();
			CityName.HeaderText = "所属城市";
			CityName.MappingName = "CityName";
			CityName.Width = 80;
			CityName.NullText = "";
			CityName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn EmployeeAddress = new DataGridTextBoxColumn();
			EmployeeAddress.HeaderText = "员工地址";
			EmployeeAddress.MappingName = "EmployeeAddress";
			EmployeeAddress.Width = 200;
			EmployeeAddress.NullText = "";
			EmployeeAddress.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn DiplomaName = new DataGridTextBoxColumn();
			DiplomaName.HeaderText = "员工学历";
			DiplomaName.MappingName = "DiplomaName";
			DiplomaName.Width = 100;
			DiplomaName.NullText = "";
			DiplomaName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn TechnicalName = new DataGridTextBoxColumn();
			TechnicalName.HeaderText = "技术职称";
			TechnicalName.MappingName = "TechnicalName";
			TechnicalName.Width = 80;
			TechnicalName.NullText = "";
			TechnicalName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn SchoolName = new DataGridTextBoxColumn();
			SchoolName.HeaderText = "毕业学校";
			SchoolName.MappingName = "SchoolName";
			SchoolName.Width = 120;
			SchoolName.NullText = "";
			SchoolName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn SubjectName = new DataGridTextBoxColumn();
			SubjectName.HeaderText = "所学专业";
			SubjectName.MappingName = "SubjectName";
			SubjectName.Width = 80;
			SubjectName.NullText = "";
			SubjectName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn EmployeeWorkingDate = new DataGridTextBoxColumn();
			EmployeeWorkingDate.HeaderText = "工作时间";
			EmployeeWorkingDate.MappingName = "EmployeeWorkingDate";
			EmployeeWorkingDate.Width = 80;
			EmployeeWorkingDate.NullText = "";
			EmployeeWorkingDate.Alignment = HorizontalAlignment.Center;
			EmployeeWorkingDate.Format = "yyyy-MM-dd";

			DataGridTextBoxColumn EmployeeStartDate = new DataGridTextBoxColumn();
			EmployeeStartDate.HeaderText = "进入公司";
			EmployeeStartDate.MappingName = "EmployeeStartDate";
			EmployeeStartDate.Width = 80;
			EmployeeStartDate.NullText = "";
			EmployeeStartDate.Alignment = HorizontalAlignment.Center;
			EmployeeStartDate.Format = "yyyy-MM-dd";

			DataGridTextBoxColumn EmployeePolitical = new DataGridTextBoxColumn();
			EmployeePolitical.HeaderText = "政治面貌";
			EmployeePolitical.MappingName = "EmployeePolitical";
			EmployeePolitical.Width = 80;
			EmployeePolitical.NullText = "";
			EmployeePolitical.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn Remark = new DataGridTextBoxColumn();
			Remark.HeaderText = "备注信息";
			Remark.MappingName = "Remark";
			Remark.Width = 200;
			Remark.NullText = "";
			Remark.Alignment = HorizontalAlignment.Left;

	
			// The order of this array is the column order on screen. EmployeeId must stay first,
			// because dg_DoubleClick reads column 0 to find the employee.
			ts1.GridColumnStyles.AddRange(new DataGridColumnStyle[] {EmployeeId,EmployeeName,PositionId,PositionName,DepartmentId,DepartmentName,EmployeeIsCaptain,
																		RoleId,RoleName,EmployeeSex,EmployeeNation,EmployeeIdentity,EmployeeBirthday,EmployeeIsMarry,EmployeePhone,EmployeeHandset,EmployeeZipcode,
																		EmployeeEmail,EmployeeWebSite,CountryName,ProvinceName,CityName,EmployeeAddress,DiplomaName,TechnicalName,SchoolName,SubjectName,EmployeeWorkingDate,
																		EmployeeStartDate,EmployeePolitical,Remark});
			// The style applies only when dg is bound to a table, or a view of a table, whose name
			// equals ts1.MappingName. Case 0 and btnHidden_Click bind a DataView over exactly that
			// table.
			dg.TableStyles.Add(ts1);
		}

		/// <summary>
		/// 移动浏览窗口中的行时触发，更新记录定位器
		/// </summary>
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// RowNumber is zero-based, so the navigator is given RowNumber + 1. On the first row
			// it receives 1, which is the same value passed right after a query binds.
			try
			{
				// The toolbar state encodes the mode. Button 0 enabled means query mode. Button 0
				// disabled with button 1 enabled means a result set is bound. The navigator text
				// is only updated in that browse mode.
				if(tb.Buttons[0].Enabled == false && tb.Buttons[1].Enabled == true)
					txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, recordCount, "个员工");
			}
			catch(Exception e1)
			{
				// Any exception from reading dg.CurrentCell or updating the navigator is shown in
				// a message box. It is not propagated out of the event.
				MessageBox.Show(e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// 清空文本框中的值
		/// </summary>
		private void ClearText()
		{
			// After this runs, the filter boxes are empty, so the next query is unfiltered apart
			// from company and the supervisor value "-1".
			txtEmployeeId.Text = "";
			txtEmployeeName.Text = "";
			txtEmployeeSex.Text = "";
			txtDiplomaName.Text = "";
			// Blanking the ID fires txtPositionId_TextChanged, which finds no match and clears the
			// name box when the list is loaded. The next line clears it anyway, which covers the
			// case where positions is null or empty. The same holds for the department and role
			// pairs.
			txtPositionId.Text = "";
			txtPositionName.Text = "";
			txtDepartmentId.Text = "";
			txtDepartmentName.Text = "";
			txtRoleId.Text = "";
			txtRoleName.Text = "";
			// SelectedItem selects the item whose text equals the given string. That string must
			// match one of the items added in Load.
			cboEmployeeIsCaptain.SelectedItem = "全部";
		}
		#endregion

		#region 控件事件
		/// <summary>
		/// Unlike the other choosers, the sex chooser receives no DataTable, so it opens without a
		/// data check.
		/// </summary>
		private void btnSexSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// ShowDialog blocks until the chooser closes. Assist.SexName is read only after
				// the dialog has returned.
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
		/// If diplomas has no table named "Diplomas", the indexer returns null. The Rows access
		/// then throws, and the catch below reports it.
		/// </summary>
		private void btnDiplomaSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The picker opens only when the lookup loaded and has rows. Otherwise the user
				// gets a "no data" notice instead of an empty dialog.
				if(diplomas != null && diplomas.Tables["Diplomas"].Rows.Count != 0)
				{
					frmDiplomaChoose form = new frmDiplomaChoose(diplomas.Tables["Diplomas"]);
					form.ShowDialog();
					if(Assist.DiplomaName != "")
					{
						// The diploma filter is passed to GetEmployees as this name text. There is
						// no diploma ID box.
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
					// The chooser receives the cached Positions table, so it lists the positions
					// as they were when Load ran. Positions added later appear only after the form
					// is reopened.
					frmPositionChoose form = new frmPositionChoose(positions.Tables["Positions"]);
					form.ShowDialog();
					if(Assist.PositionId != "")
					{
						// Only the ID is copied. Setting it fires txtPositionId_TextChanged, which
						// fills the read-only name box from the cached list. Both static fields
						// are cleared so the next dialog starts empty.
						txtPositionId.Text = Assist.PositionId;
						Assist.PositionId = "";
						// PositionName is cleared here even though it is never read on this form,
						// so the next chooser starts from empty static fields.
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
					// Receives the cached Departments table from Load, with the same staleness as
					// the position list.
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
					// Receives the cached Roles table from Load. The name box beside the role ID
					// is filled by txtRoleId_TextChanged.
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

		private void btnEmployeeNameSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// employeesName is looked up by the table name "Employees". The query result, by
				// contrast, uses the view table name.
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
						// Both static fields are cleared, so a later cancelled dialog leaves the
						// boxes unchanged.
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
			// Runs on each keystroke and on each programmatic change, including the empty string
			// that ClearText sets. When the list is null or empty, the name box is left as it is.
			try
			{
				if(positions != null && positions.Tables["Positions"].Rows.Count != 0)
				{
					// The match is exact, so a partly typed ID finds no row and the name box is
					// cleared until the ID is complete.
					int index = GetCurrentDataRowNumberExact(positions, "Positions", "PositionId", txtPositionId.Text);
					// GetCurrentDataRowNumberExact returns -1 when no row matches. Any other value
					// is used directly as a position in the table's Rows collection.
					if(index != -1)
						txtPositionName.Text = positions.Tables["Positions"].Rows[index]["PositionName"].ToString();
					else
						txtPositionName.Text = "";
				}
			}
			catch(Exception e1)
			{
				// Lookup errors are shown but do not block typing. The ID text stays as entered.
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
					// The returned index reads RoleName from the same table that was searched, so
					// both calls must name the same table, "Roles".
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
					// Reads DepartmentName at the matched row. Any non-matching text, including an
					// empty one, blanks the box.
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

		/// <summary>
		/// 浏览窗口中工具栏按钮被按下时触发
		/// </summary>
		private void tb_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			// Toolbar buttons are dispatched by index, so reordering the toolbar buttons changes
			// which case runs.
			switch(tb.Buttons.IndexOf(e.Button))
			{				
				// btnHidden_Click repeats these query steps, so a change to the filter mapping or
				// to the result handling has to be made in both places.
				case 0://查询

					#region 执行查询语句
					// "-1" tells GetEmployees not to filter on supervisor status. "true" and
					// "false" select supervisors or non-supervisors.
					string employeeIsCaptain = "-1";
					// Convert.ToString turns a null SelectedItem into an empty string. With
					// nothing selected, neither comparison matches and the filter stays "-1".
					if(Convert.ToString(cboEmployeeIsCaptain.SelectedItem) == "主管")
						employeeIsCaptain = "true";
					else if(Convert.ToString(cboEmployeeIsCaptain.SelectedItem) == "不是主管")
						employeeIsCaptain = "false";

					try
					{
						this.Cursor = Cursors.WaitCursor;
						// Arguments are positional: the seven box texts, then the supervisor flag,
						// then the company. Empty boxes are sent as empty strings. Position,
						// department and role go by ID, while sex and diploma go by their
						// displayed text.
						employees = employee.GetEmployees(txtEmployeeId.Text, txtEmployeeName.Text, txtEmployeeSex.Text, txtDiplomaName.Text, txtPositionId.Text, txtDepartmentId.Text, txtRoleId.Text, employeeIsCaptain, assist.CompanyId);
						this.Cursor = Cursors.Default;
					}
					catch(Exception e1)
					{
						this.Cursor = Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						// The call threw before the assignment, so employees still holds the
						// previous result, or null, while the toolbar is disabled.
						UnableButton(tb);
						tb.Buttons[0].Enabled = false;
						// This break leaves the switch, so the null check and the binding below
						// are skipped.
						break;
					}

					// With employees null, Print shows the "query first" notice and double-click
					// does nothing.
					if(employees == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						UnableButton(tb);
						tb.Buttons[0].Enabled = false;
					}
					else
					{
						try
						{
							// If the returned DataSet has no table by this name, the indexer
							// returns null. The Rows access then throws, and the catch below
							// handles it.
							recordCount = employees.Tables["view_Employees_Positions_Departments_Roles"].Rows.Count;
		
							// An empty result keeps the form in query mode and clears the filters.
							// No grid binding takes place and the buttons are not switched.
							if(recordCount == 0)
							{
								MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
								ClearText();
								txtEmployeeId.Focus();
							}
							else
							{
								// A fresh DataView is bound on every query, so the grid always
								// reflects the latest result set.
								dv = new DataView(employees.Tables["view_Employees_Positions_Departments_Roles"]);
								// The grid binds to the new view of the new table, so rows from an
								// earlier query are no longer shown.
								dg.DataSource = dv;
								// The grid is read-only, so the rows cannot be edited in place.
								// Changes go through the detail form opened by double-click.
								dg.ReadOnly = true;
								// Starts at 1 because the fresh binding places the cursor on the
								// first row. Later moves update the navigator through
								// dg_CurrentCellChanged.
								txtNavigation.Text = UpdateNavigator(1, recordCount, "个员工");
								EnableButton(tb);
								// EnableButton turns on every button, and then Query is turned
								// off. This puts the form into browse mode until Exit Query is
								// pressed.
								tb.Buttons[0].Enabled = false;
							}
						}
						catch(Exception e1)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
							UnableButton(tb);
							tb.Buttons[0].Enabled = false;
							break;
						}
					}
					#endregion

					break;				

				case 1://退出查询

					#region 清除当前文本框中的数据
					try
					{
						ClearText();
						// Blanked here because dg_CurrentCellChanged stops writing the navigator
						// once button 1 is no longer enabled.
						txtNavigation.Text = "";
						// This branch is reachable only in browse mode, when a query has already
						// filled employees. Clearing the DataSet also empties the bound grid.
						employees.Clear();
						// Refresh repaints the grid so the cleared rows disappear at once.
						dg.Refresh();
						UnableButton(tb);
						// Returns the form to query mode, so that only Query is usable among the
						// mode-dependent buttons.
						tb.Buttons[0].Enabled = true;
					}
					catch(Exception e1)
					{
						MessageBox.Show(e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
					#endregion
	
					break;				

				case 2://首条

					#region 将游标移动到首条记录
					try
					{
						// Only the row changes and the current column is kept. Setting CurrentCell
						// raises CurrentCellChanged, so the navigator text follows without an
						// explicit update.
						dg.CurrentCell = new DataGridCell(0, dg.CurrentCell.ColumnNumber);
					}
					catch(Exception e1)
					{
						MessageBox.Show(e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
					#endregion
	
					break;				

				case 3://上十条
								
					#region 将游标向上移动十条记录
					try
					{
						// Rows closer to the top than pageCount clamp to row 0. With pageCount 15:
						// row 10 goes to 0, and row 20 goes to 5.
						if(dg.CurrentCell.RowNumber < pageCount)
							dg.CurrentCell = new DataGridCell(0, dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber - pageCount, dg.CurrentCell.ColumnNumber);
					}
					catch(Exception e1)
					{
						// A move that fails, for example on a grid with no current cell, is
						// reported and leaves the cursor where it was.
						MessageBox.Show(e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
					#endregion
					
					break;				

				case 4://下十条
					
					#region 将游标向下移动十条记录
					try
					{
						// The first step moves a cursor sitting in the first page to row pageCount
						// - 1, but only when at least pageCount live rows exist. The second step
						// then advances from there.
						if(dg.CurrentCell.RowNumber < pageCount && CountUnDeletedRecord(employees, "view_Employees_Positions_Departments_Roles") >= pageCount)
							dg.CurrentCell = new DataGridCell(pageCount - 1, dg.CurrentCell.ColumnNumber);

						// This clamps to the last live row. Example with 40 rows and pageCount 15:
						// from row 3, the first step moves to 14. Then 39 - 14 = 25 > 15, so the
						// cursor lands on 29. From row 30, 39 - 30 = 9 ≤ 15, so the cursor lands
						// on 39.
						if(CountUnDeletedRecord(employees, "view_Employees_Positions_Departments_Roles") - 1 - dg.CurrentCell.RowNumber <= pageCount)
							dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(employees, "view_Employees_Positions_Departments_Roles") - 1, dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber + pageCount, dg.CurrentCell.ColumnNumber);
					}
					catch(Exception e1)
					{
						// Each of the three CountUnDeletedRecord calls counts the rows again. The
						// count can differ from recordCount once rows in the table are marked
						// deleted.
						MessageBox.Show(e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
					#endregion
	
					break;				
	
				case 5://尾条

					#region 将游标移动到最后一条记录
					try
					{
						// The count covers undeleted rows only, so the index stays within what the
						// grid shows.
						dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(employees, "view_Employees_Positions_Departments_Roles") - 1, dg.CurrentCell.ColumnNumber);
					}
					catch(Exception e1)
					{
						MessageBox.Show(e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
					#endregion
	
					break;				

				case 6://打印打印报表

					#region 将报表控件与数据源绑定并显示报表
					// The report file is looked up by relative path against the current directory.
					// The directory is saved here and restored in finally, so whatever the report
					// dialog does to it does not break later relative lookups.
					string currentDirectory = Environment.CurrentDirectory;
					try
					{
						// path stays relative and is handed to frmCrystalReport unchanged, so it
						// resolves against the current directory that this case saves and
						// restores.
						string path = "";
						// The first path is for running from the application folder. The second is
						// for running from a build output folder two levels below the project.
						if(System.IO.File.Exists("CrystalReport\\crtEmployeeQuery.rpt"))
							path = "CrystalReport\\crtEmployeeQuery.rpt";			//以appbase作为当前目录	
						else if(System.IO.File.Exists("..\\..\\CrystalReport\\crtEmployeeQuery.rpt"))
							path = "..\\..\\CrystalReport\\crtEmployeeQuery.rpt";	//以appbase作为当前目录	
						else
						{
							path = "";
							// When neither path exists, no report form opens. The directory
							// restore in finally still runs.
							MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							// This break leaves the switch from inside try, and finally still
							// restores the directory.
							break;
						}
						
	
						// employees is checked after the file search, so a missing report file is
						// reported before a missing result.
						if(employees == null)
						{
							MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							// This break also exits from inside try, and the finally block still
							// restores the directory.
							break;
						}

						// The whole DataSet is passed in, so the report prints the full result of
						// the last query, not only the visible grid position.
						frmCrystalReport form = new frmCrystalReport(employees, path, assist.CompanyReportHeader + "员工列表");
						// The title passed in is CompanyReportHeader followed by a fixed suffix.
						// ShowDialog blocks until the report window closes, and the directory is
						// restored only after that.
						form.ShowDialog();
					}
					catch(Exception e1)
					{
						MessageBox.Show(e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(currentDirectory);
					}
					#endregion

					break;				

				case 7://退出
				
					// The main menu is unlocked before closing. It was locked in Load, and
					// skipping this step would leave the menu disabled.
					ClientAssist.EnableMenu(this.MdiParent, assist);
					// Close runs after the menu has been unlocked, so the parent is usable again
					// once the form is gone.
					this.Close();
					break;				
			}
		}

		/// <summary>
		/// 双击详细观察/更改员工资料
		/// </summary>
		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			// Any exception from the lookup or from the detail form is reported in a message box
			// and not propagated.
			try
			{
				// A null or empty result makes the double-click a no-op, with no message.
				if(employees != null && employees.Tables["view_Employees_Positions_Departments_Roles"].Rows.Count != 0)
				{
					// Double-click opens a record only in browse mode. In query mode the grid may
					// still show cleared or stale rows.
					if(tb.Buttons[0].Enabled == false && tb.Buttons[1].Enabled == true)
					{
						// The row is located by the EmployeeId in grid column 0, not by grid row
						// number, so the lookup still works if the view order differs from the
						// table order.
						int index = GetCurrentDataRowNumberExact(employees, "view_Employees_Positions_Departments_Roles", "EmployeeId", dg[dg.CurrentCell.RowNumber, 0].ToString());
						// An index of -1 means the ID in column 0 was not found in the table, and
						// nothing opens.
						if(index != -1)
						{
							// The detail form receives both the row and the DataSet, so edits made
							// there can affect the rows shown here.
							frmEmployeeDetail form = new frmEmployeeDetail(employees.Tables["view_Employees_Positions_Departments_Roles"].Rows[index], employees, assist);
							// dv views the same table that is passed here, so changes the detail
							// form makes to that DataSet show in the grid without rebinding.
							form.ShowDialog();
						}
					}
				}
			}
			catch(Exception e1)
			{
				MessageBox.Show(e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// 隐藏按钮单击事件，执行查询
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			// This repeats the Query toolbar case. It runs only in query mode, so triggering it
			// while browsing does nothing.
			if(tb.Buttons[0].Enabled == true)
			{
				// Maps the supervisor combo to "true", "false" or "-1" in the same way as case 0,
				// including treating a null selection as "-1".
				string employeeIsCaptain = "-1";
				if(Convert.ToString(cboEmployeeIsCaptain.SelectedItem) == "主管")
					employeeIsCaptain = "true";
				else if(Convert.ToString(cboEmployeeIsCaptain.SelectedItem) == "不是主管")
					employeeIsCaptain = "false";

				try
				{
					this.Cursor = Cursors.WaitCursor;
					// The filter arguments are in the same order as in case 0.
					employees = employee.GetEmployees(txtEmployeeId.Text, txtEmployeeName.Text, txtEmployeeSex.Text, txtDiplomaName.Text, txtPositionId.Text, txtDepartmentId.Text, txtRoleId.Text, employeeIsCaptain, assist.CompanyId);
					this.Cursor = Cursors.Default;
				}
				catch(Exception e1)
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					UnableButton(tb);
					tb.Buttons[0].Enabled = false;
					// A return is used here where the toolbar version uses break. Both leave the
					// form with every button disabled.
					return;
				}

				if(employees == null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					UnableButton(tb);
					tb.Buttons[0].Enabled = false;
				}
				else
				{
					try
					{
						// On an empty result the form stays in query mode, and ClearText with the
						// focus call below resets the filters for the next attempt.
						recordCount = employees.Tables["view_Employees_Positions_Departments_Roles"].Rows.Count;
		
						if(recordCount == 0)
						{
							MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
							ClearText();
							txtEmployeeId.Focus();
						}
						else
						{
							// On success the binding, the navigator and the button switch are the
							// same as in case 0, so after this the handler's own check on button 0
							// blocks further runs until Exit Query.
							dv = new DataView(employees.Tables["view_Employees_Positions_Departments_Roles"]);
							dg.DataSource = dv;
							dg.ReadOnly = true;
							txtNavigation.Text = UpdateNavigator(1, recordCount, "个员工");
							EnableButton(tb);
							tb.Buttons[0].Enabled = false;
						}
					}
					catch(Exception e1)
					{
						// Unlike the earlier catch, this one does not return. Nothing follows it,
						// so the method ends here in either case.
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + e1.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						UnableButton(tb);
						tb.Buttons[0].Enabled = false;
					}
	
				}

			}		
		}
		#endregion
	}
}
