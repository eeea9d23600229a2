/*
 * Lets the user filter a company's drivers by up to eight criteria and browse the matches in a
 * read-only grid. On load it fetches five short lookup lists once and keeps them for the picker
 * buttons. Each picker opens a modal chooser that hands back its choice through a static field on
 * Assist, which the handler copies into a text box and then resets to empty. Toolbar button 0 and
 * btnHidden both send the eight text box values and the company id to GetDrivers and bind the
 * result to the grid. The enabled state of toolbar buttons 0 and 1 acts as the form's mode: query
 * mode before results are shown, browse mode after, and Clear switches back to query mode.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Bralatia.Truck.Business;
using System.Data;
namespace Bralatia.Truck.Client
{
	public class frmDriverQuery : Bralatia.Truck.Client.frmSuperChild1
	{
        private System.Windows.Forms.Button btnSexSearch;
        private System.Windows.Forms.TextBox txtBusinessLineName;
        private System.Windows.Forms.Button btnBusinessLineSearch;
        private System.Windows.Forms.Label lblBusinessLineName;
        private System.Windows.Forms.Button btnDriverNameSearch;
        private System.Windows.Forms.TextBox txtDriverSex;
        private System.Windows.Forms.Label lblDriverSex;
        private System.Windows.Forms.TextBox txtDriverName;
        private System.Windows.Forms.Label lblDriverName;
        private System.Windows.Forms.TextBox txtDriverId;
        private System.Windows.Forms.Label lblDriverId;
        private System.Windows.Forms.Button btnDriverCardTypeSearch;
        private System.Windows.Forms.TextBox txtDriverCardTypeName;
        private System.Windows.Forms.Label lblDriverCardTypeName;
        private System.Windows.Forms.Button btnCreditSearch;
        private System.Windows.Forms.TextBox txtCreditName;
        private System.Windows.Forms.Label lblCreditName;
        private System.Windows.Forms.Button btnCostConditionSearch;
        private System.Windows.Forms.TextBox txtCostConditionName;
        private System.Windows.Forms.Label lblCostConditionName;
        private System.Windows.Forms.TextBox txtDriverTruckCard;
        private System.Windows.Forms.Label lblDriverTruckCard;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
	    /// <summary>
	    /// Business objects used for every data fetch in this form; each call passes
	    /// assist.CompanyId so results are limited to one company.
	    /// </summary>
	    private Drivers driver = new Drivers();	
		private DriverCardTypes driverCardType = new DriverCardTypes();			
		private BusinessLines businessLine = new BusinessLines();	
	    private CostConditions costCondition = new CostConditions();
        private Credits credit = new Credits();
        /// <summary>
        /// Result of the latest driver query; stays null until a query returns, and printing and
        /// double-click check it for null.
        /// </summary>
        private DataSet drivers = null;
        private DataSet driverCardTypes = null;
        private DataSet businessLines = null;
        private DataSet costConditions = null;
        private DataSet credits = null;
        /// <summary>
        /// Short driver list used only by the name picker; it is separate from drivers, the query
        /// result.
        /// </summary>
        private DataSet driversName = null;

		/// <summary>
		/// The parent becomes MdiParent, which ClientAssist.UnableMenu and EnableMenu receive
		/// later; iAssist supplies the company id and the report header.
		/// </summary>
		public frmDriverQuery(frmMain parent,Assist iAssist)
		{			
			InitializeComponent();
			this.MdiParent = parent;
            this.assist = iAssist;
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only when called from Dispose(), not from a finalizer.
			if( disposing )
			{
				if (components != null) 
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDriverQuery));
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
            this.btnBusinessLineSearch = new System.Windows.Forms.Button();
            this.btnDriverCardTypeSearch = new System.Windows.Forms.Button();
            this.txtDriverCardTypeName = new System.Windows.Forms.TextBox();
            this.lblDriverCardTypeName = new System.Windows.Forms.Label();
            this.btnCostConditionSearch = new System.Windows.Forms.Button();
            this.txtCostConditionName = new System.Windows.Forms.TextBox();
            this.lblCostConditionName = new System.Windows.Forms.Label();
            this.txtDriverTruckCard = new System.Windows.Forms.TextBox();
            this.lblDriverTruckCard = new System.Windows.Forms.Label();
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
            this.dg.CaptionText = "                                                             司机列表";
            this.dg.Location = new System.Drawing.Point(8, 136);
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(776, 336);
            this.tt.SetToolTip(this.dg, "双击查看司机详细资料");
            this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
            this.dg.CurrentCellChanged += new System.EventHandler(this.dg_CurrentCellChanged);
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
            // il
            // 
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            // 
            // btnDriverNameSearch
            // 
            this.btnDriverNameSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDriverNameSearch.ImageIndex = 12;
            this.btnDriverNameSearch.ImageList = this.il;
            this.btnDriverNameSearch.Location = new System.Drawing.Point(344, 16);
            this.btnDriverNameSearch.Name = "btnDriverNameSearch";
            this.btnDriverNameSearch.Size = new System.Drawing.Size(24, 21);
            this.btnDriverNameSearch.TabIndex = 145;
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
            this.btnCreditSearch.TabIndex = 133;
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
            this.txtCreditName.TabIndex = 132;
            this.txtCreditName.Text = "";
            // 
            // lblCreditName
            // 
            this.lblCreditName.Location = new System.Drawing.Point(560, 51);
            this.lblCreditName.Name = "lblCreditName";
            this.lblCreditName.Size = new System.Drawing.Size(56, 16);
            this.lblCreditName.TabIndex = 131;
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
            this.btnSexSearch.TabIndex = 130;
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
            this.txtDriverSex.TabIndex = 129;
            this.txtDriverSex.Tag = "男";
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
            this.txtBusinessLineName.TabIndex = 128;
            this.txtBusinessLineName.Text = "";
            // 
            // lblBusinessLineName
            // 
            this.lblBusinessLineName.Location = new System.Drawing.Point(192, 51);
            this.lblBusinessLineName.Name = "lblBusinessLineName";
            this.lblBusinessLineName.Size = new System.Drawing.Size(72, 16);
            this.lblBusinessLineName.TabIndex = 127;
            this.lblBusinessLineName.Text = "经营线路";
            // 
            // lblDriverSex
            // 
            this.lblDriverSex.Location = new System.Drawing.Point(376, 19);
            this.lblDriverSex.Name = "lblDriverSex";
            this.lblDriverSex.Size = new System.Drawing.Size(56, 16);
            this.lblDriverSex.TabIndex = 126;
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
            this.txtDriverName.TabIndex = 125;
            this.txtDriverName.Text = "";
            // 
            // lblDriverName
            // 
            this.lblDriverName.Location = new System.Drawing.Point(192, 19);
            this.lblDriverName.Name = "lblDriverName";
            this.lblDriverName.Size = new System.Drawing.Size(88, 19);
            this.lblDriverName.TabIndex = 124;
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
            this.txtDriverId.TabIndex = 123;
            this.txtDriverId.Text = "";
            // 
            // lblDriverId
            // 
            this.lblDriverId.Location = new System.Drawing.Point(8, 19);
            this.lblDriverId.Name = "lblDriverId";
            this.lblDriverId.Size = new System.Drawing.Size(72, 16);
            this.lblDriverId.TabIndex = 122;
            this.lblDriverId.Text = "司机编号";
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
            this.btnBusinessLineSearch.TabIndex = 146;
            this.tt.SetToolTip(this.btnBusinessLineSearch, "选择经营线路");
            this.btnBusinessLineSearch.Click += new System.EventHandler(this.btnBusinessLineSearch_Click);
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
            this.btnDriverCardTypeSearch.TabIndex = 149;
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
            this.txtDriverCardTypeName.TabIndex = 148;
            this.txtDriverCardTypeName.Text = "";
            // 
            // lblDriverCardTypeName
            // 
            this.lblDriverCardTypeName.Location = new System.Drawing.Point(8, 51);
            this.lblDriverCardTypeName.Name = "lblDriverCardTypeName";
            this.lblDriverCardTypeName.Size = new System.Drawing.Size(72, 16);
            this.lblDriverCardTypeName.TabIndex = 147;
            this.lblDriverCardTypeName.Text = "驾照类型";
            // 
            // btnCostConditionSearch
            // 
            this.btnCostConditionSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCostConditionSearch.ImageIndex = 12;
            this.btnCostConditionSearch.ImageList = this.il;
            this.btnCostConditionSearch.Location = new System.Drawing.Point(528, 48);
            this.btnCostConditionSearch.Name = "btnCostConditionSearch";
            this.btnCostConditionSearch.Size = new System.Drawing.Size(24, 21);
            this.btnCostConditionSearch.TabIndex = 155;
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
            this.txtCostConditionName.TabIndex = 154;
            this.txtCostConditionName.Text = "";
            // 
            // lblCostConditionName
            // 
            this.lblCostConditionName.Location = new System.Drawing.Point(376, 51);
            this.lblCostConditionName.Name = "lblCostConditionName";
            this.lblCostConditionName.Size = new System.Drawing.Size(56, 16);
            this.lblCostConditionName.TabIndex = 153;
            this.lblCostConditionName.Text = "收费情况";
            // 
            // txtDriverTruckCard
            // 
            this.txtDriverTruckCard.BackColor = System.Drawing.SystemColors.Window;
            this.txtDriverTruckCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDriverTruckCard.Location = new System.Drawing.Point(616, 16);
            this.txtDriverTruckCard.MaxLength = 50;
            this.txtDriverTruckCard.Name = "txtDriverTruckCard";
            this.txtDriverTruckCard.Size = new System.Drawing.Size(120, 21);
            this.txtDriverTruckCard.TabIndex = 157;
            this.txtDriverTruckCard.Text = "";
            // 
            // lblDriverTruckCard
            // 
            this.lblDriverTruckCard.Location = new System.Drawing.Point(560, 19);
            this.lblDriverTruckCard.Name = "lblDriverTruckCard";
            this.lblDriverTruckCard.Size = new System.Drawing.Size(56, 16);
            this.lblDriverTruckCard.TabIndex = 156;
            this.lblDriverTruckCard.Text = "车牌号码";
            // 
            // frmDriverQuery
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(790, 510);
            this.Name = "frmDriverQuery";
            this.Text = "司机资料查询";
            this.Load += new System.EventHandler(this.frmDriversData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.gbQuery.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		//加载
		private void frmDriversData_Load(object sender, System.EventArgs e)
		{	
			// Paired with ClientAssist.EnableMenu in the Exit case of tb_ButtonClick, which runs
			// just before the form closes.
			ClientAssist.UnableMenu(this.MdiParent,this.assist);

			// Rows moved per step by the previous-page and next-page toolbar cases.
			this.pageCount = 15;

			try
			{
				this.Cursor = Cursors.WaitCursor;
				// The five lookups are fetched once here; the picker handlers reuse these DataSets
				// and never fetch again.
				this.driverCardTypes = this.driverCardType.GetShortDriverCardTypes(this.assist.CompanyId);
				this.businessLines = this.businessLine.GetShortBusinessLines(this.assist.CompanyId);
				this.costConditions = this.costCondition.GetShortCostConditions(this.assist.CompanyId);	
				this.credits = this.credit.GetShortCredits(this.assist.CompanyId);	
				this.driversName = this.driver.GetShortDrivers(this.assist.CompanyId);
				this.Cursor = Cursors.Default;

			}				
			catch(Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// After a fetch failure the query button is disabled as well, so nothing can be
				// queried until the form is reopened.
				UnableButton(tb);
				tb.Buttons[0].Enabled = false;
				return;
			}
		
			// A null from any lookup is reported as a database error, and the form stays without a
			// query button.
			if (this.driverCardTypes == null || this.businessLines == null || this.costConditions == null || this.credits == null || this.driversName == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);	
				UnableButton(tb);
				tb.Buttons[0].Enabled = false;
			}
			else
			{	
				//不允许某些按钮
				UnableButton(tb);
				// Grid styles are added only on success; their mapping names must match the table
				// and column names that GetDrivers returns, or the grid shows its default layout.
				CreateStyles(this.dg);
			}
		}


		//创建表格样式
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dyTabSty = new DataGridTableStyle();
			// Must equal the DataTable name "Drivers" that the handlers below read, or this style
			// is not applied.
			dyTabSty.MappingName = "Drivers";
			dyTabSty.HeaderBackColor = Color.FromArgb(225,243,255);
			//各栏
			DataGridTextBoxColumn column1 = new DataGridTextBoxColumn();			
			column1.HeaderText = "司机编号";		
			column1.MappingName = "DriverId";	
			column1.Width = 105;
			// NullText "" shows DBNull values as blank cells; every column below does the same.
			column1.NullText = "";	
			column1.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn column2 = new DataGridTextBoxColumn();
			column2.HeaderText = "司机姓名";		
			column2.MappingName = "DriverName";		
			column2.Width = 80;
			column2.NullText = "";		
			column2.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn column3 = new DataGridTextBoxColumn();			
			column3.HeaderText = "性别";			
			column3.MappingName = "DriverSex";		
			column3.Width = 34;		
			column3.NullText = "";	
			column3.Alignment = HorizontalAlignment.Center;


			DataGridTextBoxColumn column4 = new DataGridTextBoxColumn();			
			column4.HeaderText = "驾照类型";			
			column4.MappingName = "DriverCardTypeName";		
			column4.Width = 56;		
			column4.NullText = "";	
			column4.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn column5 = new DataGridTextBoxColumn();			
			column5.HeaderText = "司机学历";			
			column5.MappingName = "DiplomaName";		
			column5.Width = 100;		
			column5.NullText = "";	
			column5.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn column6 = new DataGridTextBoxColumn();			
			column6.HeaderText = "经营线路";			
			column6.MappingName = "BusinessLineName";		
			column6.Width = 100;		
			column6.NullText = "";	
			column6.Alignment = HorizontalAlignment.Left;


			DataGridTextBoxColumn column7 = new DataGridTextBoxColumn();			
			column7.HeaderText = "收费情况";			
			column7.MappingName = "CostConditionName";		
			column7.Width = 100;		
			column7.NullText = "";	
			column7.Alignment = HorizontalAlignment.Left;

			
			DataGridTextBoxColumn column8 = new DataGridTextBoxColumn();			
			column8.HeaderText = "信誉情况";			
			column8.MappingName = "CreditName";		
			column8.Width = 100;		
			column8.NullText = "";	
			column8.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn column9 = new DataGridTextBoxColumn();			
			column9.HeaderText = "驾驶证号";			
			column9.MappingName = "DriverCard";		
			column9.Width = 140;		
			column9.NullText = "";	
			column9.Alignment = HorizontalAlignment.Left;


			DataGridTextBoxColumn column10 = new DataGridTextBoxColumn();			
			column10.HeaderText = "身份证号";			
			column10.MappingName = "DriverIdentity";		
			column10.Width = 120;		
			column10.NullText = "";	
			column10.Alignment = HorizontalAlignment.Left;


			DataGridTextBoxColumn column11 = new DataGridTextBoxColumn();			
			column11.HeaderText = "出生日期";			
			column11.MappingName = "DriverBirthday";		
			column11.Width = 80;		
			column11.NullText = "";
			column11.Alignment = HorizontalAlignment.Center;
			// The format string applies only when the column holds date values, giving e.g.
			// 1980-05-03.
			column11.Format = "yyyy-MM-dd";
			
			DataGridTextBoxColumn column12 = new DataGridTextBoxColumn();			
			column12.HeaderText = "邮政编码";			
			column12.MappingName = "DriverZipCode";		
			column12.Width = 60;		
			column12.NullText = "";	
			column12.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn column13 = new DataGridTextBoxColumn();			
			column13.HeaderText = "司机电话";			
			column13.MappingName = "DriverPhone";		
			column13.Width = 100;		
			column13.NullText = "";	
			column13.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn column14 = new DataGridTextBoxColumn();			
			column14.HeaderText = "司机手机";			
			column14.MappingName = "DriverHandset";		
			column14.Width = 100;		
			column14.NullText = "";	
			column14.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn column15 = new DataGridTextBoxColumn();			
			column15.HeaderText = "电子邮件";			
			column15.MappingName = "DriverEmail";		
			column15.Width = 100;		
			column15.NullText = "";	
			column15.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn column16 = new DataGridTextBoxColumn();			
			column16.HeaderText = "所属国家";			
			column16.MappingName = "CountryName";		
			column16.Width = 80;		
			column16.NullText = "";	
			column16.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn column17 = new DataGridTextBoxColumn();			
			column17.HeaderText = "所属省份";			
			column17.MappingName = "ProvinceName";		
			column17.Width = 80;		
			column17.NullText = "";	
			column17.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn column18 = new DataGridTextBoxColumn();			
			column18.HeaderText = "所属城市";			
			column18.MappingName = "CityName";		
			column18.Width = 80;		
			column18.NullText = "";	
			column18.Alignment = HorizontalAlignment.Left;


			DataGridTextBoxColumn column19 = new DataGridTextBoxColumn();			
			column19.HeaderText = "司机地址";			
			column19.MappingName = "DriverAddress";		
			column19.Width = 200;		
			column19.NullText = "";	
			column19.Alignment = HorizontalAlignment.Left;


			DataGridTextBoxColumn column20 = new DataGridTextBoxColumn();			
			column20.HeaderText = "合作日期";			
			column20.MappingName = "DriverStartDate";		
			column20.Width = 80;		
			column20.NullText = "";	
			column20.Alignment = HorizontalAlignment.Center;
			column20.Format = "yyyy-MM-dd";

		
		
			DataGridTextBoxColumn column21 = new DataGridTextBoxColumn();			
			column21.HeaderText = "车牌号码";			
			column21.MappingName = "DriverTruckCard";		
			column21.Width = 80;		
			column21.NullText = "";	
			column21.Alignment = HorizontalAlignment.Left;

			
			DataGridTextBoxColumn column22 = new DataGridTextBoxColumn();			
			column22.HeaderText = "备注信息";			
			column22.MappingName = "Remark";		
			column22.Width = 200;		
			column22.NullText = "";	
			column22.Alignment = HorizontalAlignment.Left;


			// AddRange order is display order; DriverId must stay first because dg_DoubleClick
			// reads grid column 0 as the driver id.
			dyTabSty.GridColumnStyles.AddRange(new DataGridColumnStyle[] {column1,column2,column3,column4,
																			column5,column6,column7,column8,column9,column10,
																			column11,column12,column13,column14,
																			column15,column16,column17,column18,column19,
																			column20,column21,column22});
			dg.TableStyles.Add(dyTabSty);
		}

		//单元格发生变化
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{		
				// The navigator only updates in browse mode (query disabled, clear enabled);
				// moving to grid row index 4 shows record 5 of recordCount.
				if(!this.tb.Buttons[0].Enabled && this.tb.Buttons[1].Enabled)
					this.txtNavigation.Text = this.UpdateNavigator(this.dg.CurrentCell.RowNumber + 1,this.recordCount,"个司机");
				
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//清空文本框
		private void ClearText()
		{
            // Clears all eight filter boxes, so an empty box passes "" to the next query.
            this.txtDriverId.Text = "";
            this.txtDriverName.Text = "";
            this.txtDriverSex.Text = "";
            this.txtDriverTruckCard.Text = "";
            this.txtDriverCardTypeName.Text = "";
            this.txtBusinessLineName.Text = "";
            this.txtCostConditionName.Text = "";
            this.txtCreditName.Text = "";

		}
		//选择司机
		private void btnDriverNameSearch_Click(object sender, System.EventArgs e)
		{
			try
			{		
				// The picker opens only if the name list loaded and has rows; otherwise a "no
				// data" warning is shown.
				if(this.driversName != null && this.driversName.Tables["Drivers"].Rows.Count != 0)
				{
					frmDriverChoose frmDriverChs = new frmDriverChoose(this.driversName.Tables["Drivers"]);	
					frmDriverChs.ShowDialog();
					// The dialog returns its choice through static Assist fields, where "" means
					// nothing was picked; the fields are reset so the next picker starts empty.
					if(Assist.DriverId != "")
					{
                        this.txtDriverId.Text = Assist.DriverId;
                        this.txtDriverName.Text = Assist.DriverName;
						Assist.DriverId = "";
						Assist.DriverName = "";
					}	
				}
				else
				{
					MessageBox.Show("无数据可查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}

			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		//选择性别
		private void btnSexSearch_Click(object sender, System.EventArgs e)
		{
			try
			{		
				// The sex chooser needs no preloaded list, so there is no empty-data check here.
				frmSexChoose frmSexChs = new frmSexChoose();	
				frmSexChs.ShowDialog();
				if(Assist.SexName != "")
				{
					this.txtDriverSex.Text = Assist.SexName;
					Assist.SexName = "";
				}	
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		//选择驾照类型
		private void btnDriverCardTypeSearch_Click(object sender, System.EventArgs e)
		{
			try
			{		
				// Same pattern as the driver picker, using the DriverCardTypes table and
				// Assist.DriverCardTypeName.
				if(this.driverCardTypes != null && this.driverCardTypes.Tables["DriverCardTypes"].Rows.Count != 0)
				{
					frmDriverCardTypeChoose frmDriverCardTypeChs = new frmDriverCardTypeChoose(this.driverCardTypes.Tables["DriverCardTypes"]);	
					frmDriverCardTypeChs.ShowDialog();
					if(Assist.DriverCardTypeName != "")
					{
						this.txtDriverCardTypeName.Text = Assist.DriverCardTypeName;
						Assist.DriverCardTypeName = "";
					}	
				}
				else
				{
					MessageBox.Show("无数据可查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}

			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		//选择经营线路
		private void btnBusinessLineSearch_Click(object sender, System.EventArgs e)
		{
			try
			{		
				// Same pattern, using the BusinessLines table; the chosen name goes into the
				// filter box.
				if(this.businessLines != null && this.businessLines.Tables["BusinessLines"].Rows.Count != 0)
				{
					frmBusinessLineChoose frmBusinessLineChs = new frmBusinessLineChoose(this.businessLines.Tables["BusinessLines"]);	
					frmBusinessLineChs.ShowDialog();
					if(Assist.BusinessLineName != "")
					{
						this.txtBusinessLineName.Text = Assist.BusinessLineName;
						Assist.BusinessLineName = "";
					}	
				}
				else
				{
					MessageBox.Show("无数据可查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}

			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		//选择收费情况
		private void btnCostConditionSearch_Click(object sender, System.EventArgs e)
		{
			try
			{		
				// Same pattern, using the CostConditions table and Assist.CostConditionName.
				if(this.costConditions != null && this.costConditions.Tables["CostConditions"].Rows.Count != 0)
				{
					frmCostConditionChoose frmCostConditionChs = new frmCostConditionChoose(this.costConditions.Tables["CostConditions"]);	
					frmCostConditionChs.ShowDialog();
					if(Assist.CostConditionName != "")
					{
						this.txtCostConditionName.Text = Assist.CostConditionName;
						Assist.CostConditionName = "";
					}	
				}
				else
				{
					MessageBox.Show("无数据可查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}

			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		//选择信誉情况
		private void btnCreditSearch_Click(object sender, System.EventArgs e)
		{
			try
			{		
				// Same pattern, using the Credits table and Assist.CreditName.
				if(this.credits != null && this.credits.Tables["Credits"].Rows.Count != 0)
				{
					frmCreditChoose frmCreditChs = new frmCreditChoose(this.credits.Tables["Credits"]);	
					frmCreditChs.ShowDialog();
					if(Assist.CreditName != "")
					{
						this.txtCreditName.Text = Assist.CreditName;
						Assist.CreditName = "";
					}	
				}
				else
				{
					MessageBox.Show("无数据可查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}

			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		//选项
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Cases go by the button's position in the toolbar, so reordering the toolbar buttons
			// changes which action runs.
			switch(this.tb.Buttons.IndexOf(e.Button))
			{
				case 0:	//查询
					try
					{		
						this.Cursor = Cursors.WaitCursor;

						// Text box values go in as typed, including empty strings; the argument
						// order must match GetDrivers' parameters.
						this.drivers = this.driver.GetDrivers(this.txtDriverId.Text,this.txtDriverName.Text,this.txtDriverSex.Text,this.txtCreditName.Text,this.txtDriverCardTypeName.Text,this.txtBusinessLineName.Text,this.txtCostConditionName.Text,this.txtDriverTruckCard.Text,this.assist.CompanyId);
						this.Cursor = Cursors.Default;

					}				
					catch(Exception ex)
					{
						this.Cursor = Cursors.Default;
						MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton(tb);
						tb.Buttons[0].Enabled = false;break;
					}	

					

					if(this.drivers == null)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton(tb);
						tb.Buttons[0].Enabled = false;break;
					}
					else
					{
						try 
						{
							 // 记录数
						 
							this.recordCount = this.drivers.Tables["Drivers"].Rows.Count;

							// With zero rows the filters are cleared, but the toolbar is left as
							// is, so the query button stays enabled for another try.
							if(this.recordCount == 0)
							{
								MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
                                this.ClearText();
                                this.txtDriverId.Focus();
							}
							else
							{
								// A new DataView is built for each result and kept in the
								// inherited dv field.
								this.dv = new DataView(this.drivers.Tables["Drivers"]);
								this.dg.DataSource = this.dv;
								this.dg.ReadOnly = true;

								this.txtNavigation.Text = this.UpdateNavigator(1,this.recordCount,"个司机");
	
								//不允许某些按钮
								EnableButton(tb);
								// Disabling query here switches the form to browse mode; only
								// Clear (case 1) enables it again.
								tb.Buttons[0].Enabled = false;
							}
						}				
						catch(Exception myException)
						{
							MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + myException.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
							UnableButton(tb);
							tb.Buttons[0].Enabled = false;break;
						}
					}
					break;

				case 1:	//清空
					try
					{
						this.ClearText();
						this.txtNavigation.Text = "";
						// Empties the rows, but drivers stays non-null, so Print passes the null
						// check with an empty DataSet; before any query drivers is null and the
						// catch shows the exception message.
						this.drivers.Clear();
						this.dg.Refresh();

						//不允许某些按钮
						UnableButton(tb);
						// Enabling query again returns the form to query mode, which turns off
						// navigator updates and double-click.
						tb.Buttons[0].Enabled = true;
					}
						
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;

				case 2: //首记录
					try
					{
						// Keeps the current column and moves only the row.
						this.dg.CurrentCell = new DataGridCell(0,this.dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;

				case 3:	//前翻页
					try
					{
						// Previous page: from row 20 it goes to row 5; from any row below 15 it
						// clamps to row 0.
						if(this.dg.CurrentCell.RowNumber < this.pageCount)
							this.dg.CurrentCell = new DataGridCell(0,this.dg.CurrentCell.ColumnNumber);
						else
							this.dg.CurrentCell = new DataGridCell(this.dg.CurrentCell.RowNumber - this.pageCount,this.dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;

				case 4:	//后翻页
					try
					{						
						// Next page with 40 rows, from row 3: first jump to row 14, then
						// 40-1-14=25 > 15 so go to 29; from 29, 40-1-29=10 <= 15 so clamp to the
						// last row, 39. With 10 rows the first jump is skipped (10 < 15) and row 3
						// goes to 9.
						if(this.dg.CurrentCell.RowNumber < this.pageCount && this.CountUnDeletedRecord(this.drivers,"Drivers") >= this.pageCount)
							this.dg.CurrentCell = new DataGridCell(this.pageCount - 1,this.dg.CurrentCell.ColumnNumber); 
						if(this.CountUnDeletedRecord(this.drivers,"Drivers") - 1 - this.dg.CurrentCell.RowNumber <= this.pageCount)
							this.dg.CurrentCell = new DataGridCell(this.CountUnDeletedRecord(this.drivers,"Drivers") - 1,this.dg.CurrentCell.ColumnNumber);
						else
							this.dg.CurrentCell = new DataGridCell(this.dg.CurrentCell.RowNumber + this.pageCount,this.dg.CurrentCell.ColumnNumber);
					
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;

				case 5: //末记录
					try
					{
						// The count of undeleted rows minus one is used as the last row index.
						this.dg.CurrentCell = new DataGridCell(this.CountUnDeletedRecord(this.drivers,"Drivers")- 1,this.dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}	
					break;

				case 6://打印
				{

					// The working directory is saved and restored in finally, so whatever the
					// report dialog does to it is undone; the relative report paths below resolve
					// against it.
					string oldDir = System.Environment.CurrentDirectory;
				
					try
					{
						string reportFile = "";
						// The report is looked for under the working directory first, then two
						// levels up.
						if(File.Exists("CrystalReport\\crtDriverQuery.rpt"))
							reportFile = "CrystalReport\\crtDriverQuery.rpt";
						else if(File.Exists("..\\..\\CrystalReport\\crtDriverQuery.rpt"))
							reportFile = "..\\..\\CrystalReport\\crtDriverQuery.rpt";
						else
						{
							reportFile = "";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// This break leaves the switch, and the finally still runs and
							// restores the directory.
							break;
						}
						// The file check comes first, so a missing report is reported even before
						// any query.
						if(this.drivers == null) 
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;	
						}
						// The report gets the whole DataSet and a title made of the company report
						// header plus the list name.
						frmCrystalReport myFrmCrystalReport = new frmCrystalReport(this.drivers,reportFile,assist.CompanyReportHeader+"司机列表");
						myFrmCrystalReport.ShowDialog();
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(oldDir);
					}
					break;
				}
	
				case 7://退出
				// Menus disabled at load are enabled again before closing.
				ClientAssist.EnableMenu(this.MdiParent,this.assist);
					this.Close();
					break;
			}
		}
		//双击单元格
		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{	
				// Only works in browse mode and with at least one result row.
				if(this.drivers != null && this.drivers.Tables["Drivers"].Rows.Count != 0 && !this.tb.Buttons[0].Enabled && this.tb.Buttons[1].Enabled)
				{
					// The grid row index can differ from the DataTable row index, so the row is
					// looked up by the DriverId in grid column 0; -1 means no match, and then
					// nothing opens.
					int currentRowNumber = this.GetCurrentDataRowNumberExact(this.drivers,"Drivers","DriverId",this.dg[this.dg.CurrentCell.RowNumber,0].ToString());
					if(currentRowNumber != -1)
					{
						// The detail form gets the matching row and the whole DataSet.
						frmDriverDetail frmDriverDtl = new frmDriverDetail(this.drivers.Tables["Drivers"].Rows[currentRowNumber],this.drivers,this.assist);
						frmDriverDtl.ShowDialog();	
					}
				}	

			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		//隐藏查询
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			// Runs the same query as toolbar case 0, but only in query mode; in browse mode the
			// click does nothing.
			if(this.tb.Buttons[0].Enabled)
			{
				try
				{		
					this.Cursor = Cursors.WaitCursor;

                    this.drivers = this.driver.GetDrivers(this.txtDriverId.Text, this.txtDriverName.Text, this.txtDriverSex.Text, this.txtCreditName.Text, this.txtDriverCardTypeName.Text, this.txtBusinessLineName.Text, this.txtCostConditionName.Text, this.txtDriverTruckCard.Text, this.assist.CompanyId);
					this.Cursor = Cursors.Default;

				}				
				catch(Exception ex)
				{
					this.Cursor = Cursors.Default;
					MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton(tb);
					tb.Buttons[0].Enabled = false;
					// Returns here where case 0 uses break, with the same effect of skipping the
					// result handling.
					return;
				}	

				

				if(this.drivers == null)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					UnableButton(tb);
					tb.Buttons[0].Enabled = false;
				}
				else
				{
					try 
					{
						// 记录数
						 
						this.recordCount = this.drivers.Tables["Drivers"].Rows.Count;

						// Zero rows behave as in case 0: a message, cleared filters, focus on the
						// id box and query mode kept.
						if(this.recordCount == 0)
						{
							MessageBox.Show("查无资料!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
                            this.ClearText();
                            this.txtDriverId.Focus();
						}
						else
						{
							this.dv = new DataView(this.drivers.Tables["Drivers"]);
							this.dg.DataSource = this.dv;
							this.dg.ReadOnly = true;

							this.txtNavigation.Text = this.UpdateNavigator(1,this.recordCount,"个司机");
	
							//不允许某些按钮
							EnableButton(tb);
							// As in case 0, this switches the form to browse mode until Clear is
							// used.
							tb.Buttons[0].Enabled = false;
						}
					}				
					catch(Exception myException)
					{
						MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + myException.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						UnableButton(tb);
						tb.Buttons[0].Enabled = false;
					}
				}
			}
		}
	}
}
