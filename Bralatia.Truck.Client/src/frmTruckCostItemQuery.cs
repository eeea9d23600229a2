/*
 * Queries vehicle cost slips for the current company and shows them in the inherited grid in one
 * of three modes: per slip, totalled per truck or totalled per cost item. On load the form fills
 * the mode list and fetches truck, cost-type and cost lookup tables, which feed the two chooser
 * dialogs and the cost-name lookup. Toolbar button 0 and btnHidden_Click run the same query, pick
 * a column style for the chosen mode, bind the result through a DataView and total the amounts.
 * The other toolbar buttons reset the form, move the grid cursor by row or by pageCount rows,
 * print a report matched to the mode, or close. The enabled state of toolbar buttons 0 and 1 is
 * the shared flag for "results are showing", and the grid handlers check it.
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
    /// 车辆费用单查询窗体。
    /// </summary>
    public class frmTruckCostItemQuery : frmSuperChild1
    {
        private System.Windows.Forms.DateTimePicker dtpStartDate2;
        private System.Windows.Forms.DateTimePicker dtpStartDate1;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.CheckBox chkDateIgnore;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.TextBox txtTruckId;
        private System.Windows.Forms.Label lblTruckId;
        private System.Windows.Forms.Button btnTruckSearch;
        private System.Windows.Forms.ComboBox cboQueryType;
        private System.Windows.Forms.TextBox txtCostName;
        private System.Windows.Forms.Button btnCostSearch;
        private System.Windows.Forms.TextBox txtCostId;
        private System.Windows.Forms.Label lblCostId;
        private System.Windows.Forms.TextBox txtTruckCostItemId;
        private System.Windows.Forms.Label lblTruckCostItemId;
        private System.Windows.Forms.Label lblQueryType;
        private System.Windows.Forms.TextBox txtTruckCostItemSumTotal;
        private System.Windows.Forms.Label lblTruckCostItemSumTotal;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Business objects used only to fetch data: truckCostItem runs the slip query, and the
        /// other three load the lookup lists once in the Load handler.
        /// </summary>
        private TruckCostItems truckCostItem = new TruckCostItems();
        private Trucks truck = new Trucks();
        private CostTypes costType = new CostTypes();
        private Costs cost = new Costs();

        /// <summary>
        /// Last query result. It stays null until the first query succeeds, and a reset empties its
        /// tables but keeps the object.
        /// </summary>
        private DataSet truckCostItems = null;
        /// <summary>
        /// Lookup sets from the Load handler. Each stays null if loading failed, and the chooser
        /// and lookup handlers test for that before use.
        /// </summary>
        private DataSet trucks = null;
        private DataSet costTypes = null;
        private DataSet costs = null;
        
        /// <summary>
        /// Mode of the result now on screen, copied from the combo only when a query returns rows.
        /// The user can change the combo after querying, so the print and double-click code read
        /// this field instead of the combo.
        /// </summary>
        private string queryType = "";

        /// <summary>
        /// parent becomes the MDI parent, and iAssist supplies the company id, report header and
        /// the assist field used by the base-class helpers.
        /// </summary>
        public frmTruckCostItemQuery(frmMain parent, Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			MdiParent = parent; 
            assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only disposes designer components on an explicit Dispose. Finalizer calls skip
			// managed objects and go straight to the base class.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckCostItemQuery));
            this.txtCostName = new System.Windows.Forms.TextBox();
            this.btnCostSearch = new System.Windows.Forms.Button();
            this.txtCostId = new System.Windows.Forms.TextBox();
            this.lblCostId = new System.Windows.Forms.Label();
            this.txtTruckCostItemId = new System.Windows.Forms.TextBox();
            this.lblTruckCostItemId = new System.Windows.Forms.Label();
            this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
            this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.chkDateIgnore = new System.Windows.Forms.CheckBox();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.txtTruckId = new System.Windows.Forms.TextBox();
            this.lblTruckId = new System.Windows.Forms.Label();
            this.btnTruckSearch = new System.Windows.Forms.Button();
            this.cboQueryType = new System.Windows.Forms.ComboBox();
            this.lblQueryType = new System.Windows.Forms.Label();
            this.txtTruckCostItemSumTotal = new System.Windows.Forms.TextBox();
            this.lblTruckCostItemSumTotal = new System.Windows.Forms.Label();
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
            this.dg.CaptionText = "                                                        车辆费用单列表";
            this.dg.Location = new System.Drawing.Point(8, 136);
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(776, 336);
            this.tt.SetToolTip(this.dg, "双击查看车辆费用单详细资料");
            this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
            this.dg.CurrentCellChanged += new System.EventHandler(this.dg_CurrentCellChanged);
            // 
            // gbQuery
            // 
            this.gbQuery.Controls.Add(this.btnCostSearch);
            this.gbQuery.Controls.Add(this.btnTruckSearch);
            this.gbQuery.Controls.Add(this.cboQueryType);
            this.gbQuery.Controls.Add(this.lblQueryType);
            this.gbQuery.Controls.Add(this.txtCostName);
            this.gbQuery.Controls.Add(this.txtCostId);
            this.gbQuery.Controls.Add(this.lblCostId);
            this.gbQuery.Controls.Add(this.txtTruckCostItemId);
            this.gbQuery.Controls.Add(this.lblTruckCostItemId);
            this.gbQuery.Controls.Add(this.dtpStartDate2);
            this.gbQuery.Controls.Add(this.dtpStartDate1);
            this.gbQuery.Controls.Add(this.lblEndDate);
            this.gbQuery.Controls.Add(this.chkDateIgnore);
            this.gbQuery.Controls.Add(this.lblStartDate);
            this.gbQuery.Controls.Add(this.txtTruckId);
            this.gbQuery.Controls.Add(this.lblTruckId);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Size = new System.Drawing.Size(776, 80);
            // 
            // il
            // 
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            // 
            // txtCostName
            // 
            this.txtCostName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtCostName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCostName.Location = new System.Drawing.Point(528, 16);
            this.txtCostName.MaxLength = 50;
            this.txtCostName.Name = "txtCostName";
            this.txtCostName.ReadOnly = true;
            this.txtCostName.Size = new System.Drawing.Size(104, 21);
            this.txtCostName.TabIndex = 240;
            this.txtCostName.Text = "";
            // 
            // btnCostSearch
            // 
            this.btnCostSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCostSearch.ImageIndex = 12;
            this.btnCostSearch.ImageList = this.il;
            this.btnCostSearch.Location = new System.Drawing.Point(624, 16);
            this.btnCostSearch.Name = "btnCostSearch";
            this.btnCostSearch.Size = new System.Drawing.Size(24, 21);
            this.btnCostSearch.TabIndex = 239;
            this.tt.SetToolTip(this.btnCostSearch, "选择费用");
            this.btnCostSearch.Click += new System.EventHandler(this.btnCostSearch_Click);
            // 
            // txtCostId
            // 
            this.txtCostId.BackColor = System.Drawing.SystemColors.Window;
            this.txtCostId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCostId.Location = new System.Drawing.Point(432, 16);
            this.txtCostId.MaxLength = 16;
            this.txtCostId.Name = "txtCostId";
            this.txtCostId.Size = new System.Drawing.Size(104, 21);
            this.txtCostId.TabIndex = 238;
            this.txtCostId.Text = "";
            this.tt.SetToolTip(this.txtCostId, "输入费用编号");
            this.txtCostId.TextChanged += new System.EventHandler(this.txtCostId_TextChanged);
            // 
            // lblCostId
            // 
            this.lblCostId.Location = new System.Drawing.Point(376, 19);
            this.lblCostId.Name = "lblCostId";
            this.lblCostId.Size = new System.Drawing.Size(72, 16);
            this.lblCostId.TabIndex = 237;
            this.lblCostId.Text = "费用编号";
            // 
            // txtTruckCostItemId
            // 
            this.txtTruckCostItemId.BackColor = System.Drawing.SystemColors.Window;
            this.txtTruckCostItemId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTruckCostItemId.Location = new System.Drawing.Point(64, 16);
            this.txtTruckCostItemId.MaxLength = 20;
            this.txtTruckCostItemId.Name = "txtTruckCostItemId";
            this.txtTruckCostItemId.Size = new System.Drawing.Size(128, 21);
            this.txtTruckCostItemId.TabIndex = 232;
            this.txtTruckCostItemId.Text = "";
            // 
            // lblTruckCostItemId
            // 
            this.lblTruckCostItemId.Location = new System.Drawing.Point(8, 19);
            this.lblTruckCostItemId.Name = "lblTruckCostItemId";
            this.lblTruckCostItemId.Size = new System.Drawing.Size(72, 16);
            this.lblTruckCostItemId.TabIndex = 231;
            this.lblTruckCostItemId.Text = "费用单号";
            // 
            // dtpStartDate2
            // 
            this.dtpStartDate2.Location = new System.Drawing.Point(384, 48);
            this.dtpStartDate2.Name = "dtpStartDate2";
            this.dtpStartDate2.Size = new System.Drawing.Size(120, 21);
            this.dtpStartDate2.TabIndex = 229;
            this.tt.SetToolTip(this.dtpStartDate2, "请选择出票日期");
            // 
            // dtpStartDate1
            // 
            this.dtpStartDate1.Location = new System.Drawing.Point(248, 48);
            this.dtpStartDate1.Name = "dtpStartDate1";
            this.dtpStartDate1.Size = new System.Drawing.Size(120, 21);
            this.dtpStartDate1.TabIndex = 228;
            this.tt.SetToolTip(this.dtpStartDate1, "请选择出票日期");
            // 
            // lblEndDate
            // 
            this.lblEndDate.Location = new System.Drawing.Point(368, 51);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.TabIndex = 227;
            this.lblEndDate.Text = "至";
            // 
            // chkDateIgnore
            // 
            this.chkDateIgnore.Checked = true;
            this.chkDateIgnore.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDateIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkDateIgnore.Location = new System.Drawing.Point(512, 48);
            this.chkDateIgnore.Name = "chkDateIgnore";
            this.chkDateIgnore.Size = new System.Drawing.Size(72, 24);
            this.chkDateIgnore.TabIndex = 230;
            this.chkDateIgnore.Text = "日期忽略";
            // 
            // lblStartDate
            // 
            this.lblStartDate.Location = new System.Drawing.Point(192, 51);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.TabIndex = 226;
            this.lblStartDate.Text = "费用日期";
            // 
            // txtTruckId
            // 
            this.txtTruckId.BackColor = System.Drawing.SystemColors.Window;
            this.txtTruckId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTruckId.Location = new System.Drawing.Point(248, 16);
            this.txtTruckId.MaxLength = 16;
            this.txtTruckId.Name = "txtTruckId";
            this.txtTruckId.Size = new System.Drawing.Size(104, 21);
            this.txtTruckId.TabIndex = 225;
            this.txtTruckId.Text = "";
            // 
            // lblTruckId
            // 
            this.lblTruckId.Location = new System.Drawing.Point(192, 19);
            this.lblTruckId.Name = "lblTruckId";
            this.lblTruckId.Size = new System.Drawing.Size(72, 16);
            this.lblTruckId.TabIndex = 224;
            this.lblTruckId.Text = "车牌号码";
            // 
            // btnTruckSearch
            // 
            this.btnTruckSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTruckSearch.ImageIndex = 12;
            this.btnTruckSearch.ImageList = this.il;
            this.btnTruckSearch.Location = new System.Drawing.Point(344, 16);
            this.btnTruckSearch.Name = "btnTruckSearch";
            this.btnTruckSearch.Size = new System.Drawing.Size(24, 21);
            this.btnTruckSearch.TabIndex = 223;
            this.tt.SetToolTip(this.btnTruckSearch, "选择车牌号码");
            this.btnTruckSearch.Click += new System.EventHandler(this.btnTruckSearch_Click);
            // 
            // cboQueryType
            // 
            this.cboQueryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboQueryType.Location = new System.Drawing.Point(64, 48);
            this.cboQueryType.Name = "cboQueryType";
            this.cboQueryType.Size = new System.Drawing.Size(120, 20);
            this.cboQueryType.TabIndex = 241;
            // 
            // lblQueryType
            // 
            this.lblQueryType.Location = new System.Drawing.Point(8, 51);
            this.lblQueryType.Name = "lblQueryType";
            this.lblQueryType.Size = new System.Drawing.Size(72, 16);
            this.lblQueryType.TabIndex = 242;
            this.lblQueryType.Text = "查询类型";
            // 
            // txtTruckCostItemSumTotal
            // 
            this.txtTruckCostItemSumTotal.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.txtTruckCostItemSumTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTruckCostItemSumTotal.Location = new System.Drawing.Point(64, 480);
            this.txtTruckCostItemSumTotal.MaxLength = 50;
            this.txtTruckCostItemSumTotal.Name = "txtTruckCostItemSumTotal";
            this.txtTruckCostItemSumTotal.ReadOnly = true;
            this.txtTruckCostItemSumTotal.Size = new System.Drawing.Size(120, 21);
            this.txtTruckCostItemSumTotal.TabIndex = 102;
            this.txtTruckCostItemSumTotal.Text = "";
            this.txtTruckCostItemSumTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTruckCostItemSumTotal
            // 
            this.lblTruckCostItemSumTotal.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
            this.lblTruckCostItemSumTotal.Location = new System.Drawing.Point(8, 483);
            this.lblTruckCostItemSumTotal.Name = "lblTruckCostItemSumTotal";
            this.lblTruckCostItemSumTotal.Size = new System.Drawing.Size(72, 16);
            this.lblTruckCostItemSumTotal.TabIndex = 101;
            this.lblTruckCostItemSumTotal.Text = "费用合计";
            // 
            // frmTruckCostItemQuery
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(790, 510);
            this.Controls.Add(this.txtTruckCostItemSumTotal);
            this.Controls.Add(this.lblTruckCostItemSumTotal);
            this.Name = "frmTruckCostItemQuery";
            this.Text = "车辆费用单查询";
            this.Load += new System.EventHandler(this.frmTruckCostItemQuery_Load);
            this.Controls.SetChildIndex(this.tb, 0);
            this.Controls.SetChildIndex(this.lblNavigation, 0);
            this.Controls.SetChildIndex(this.txtNavigation, 0);
            this.Controls.SetChildIndex(this.dg, 0);
            this.Controls.SetChildIndex(this.btnHidden, 0);
            this.Controls.SetChildIndex(this.gbQuery, 0);
            this.Controls.SetChildIndex(this.lblTruckCostItemSumTotal, 0);
            this.Controls.SetChildIndex(this.txtTruckCostItemSumTotal, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.gbQuery.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Menus of the MDI parent are switched off for as long as this form is open and are
        /// switched back on by toolbar button 7.
        /// </summary>
        private void frmTruckCostItemQuery_Load(object sender, System.EventArgs e)
        {
            ClientAssist.UnableMenu(MdiParent, assist);
            // Page step for the previous-page and next-page buttons (cases 3 and 4 of
            // tb_ButtonClick).
            pageCount = 15;
            // These three strings are compared literally in tb_ButtonClick, btnHidden_Click and
            // dg_DoubleClick, and are sent to GetTruckCostItems as the mode. Any change here must
            // be made in all those places.
            cboQueryType.Items.Add("按明细查询");
            cboQueryType.Items.Add("按车辆汇总");
            cboQueryType.Items.Add("按费用汇总");
            cboQueryType.SelectedItem = "按明细查询";
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // All three lookups must succeed. A thrown error and a null result are reported
                // separately below.
                trucks = truck.GetShortTrucks(assist.CompanyId);
                costTypes = costType.GetShortCostTypes(assist.CompanyId);
                costs = cost.GetShortCosts(assist.CompanyId);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // UnableButton runs first, then button 0 is forced off, so after a failed load no
                // query can be started whatever that helper left enabled.
                UnableButton(tb);
                tb.Buttons[0].Enabled = false;
                return;
            }
            if (trucks == null || costTypes==null || costs==null)
            {
                MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                UnableButton(tb);
                tb.Buttons[0].Enabled = false;
            }
            else
            {
                // On success only the base helper is applied, which leaves query mode as that
                // helper sets it.
                UnableButton(tb);
            }
        }

        /// <summary>
        /// Column layout for per-slip mode. MappingName must equal the result table's name, or the
        /// DataGrid ignores the style and shows raw columns.
        /// </summary>
        private void CreateStyles(DataGrid dg)
        {
            DataGridTableStyle gridTableStyle;
            gridTableStyle = new DataGridTableStyle();
            gridTableStyle.MappingName = "view_TruckCostItems_Costs";
            gridTableStyle.HeaderBackColor = Color.FromArgb(225, 243, 255);

            DataGridTextBoxColumn t1 = new DataGridTextBoxColumn();
            t1.HeaderText = "费用单号";
            t1.MappingName = "TruckCostItemId";
            t1.Width = 130;
            t1.NullText = "";
            t1.Alignment = HorizontalAlignment.Left;

            DataGridTextBoxColumn t2 = new DataGridTextBoxColumn();
            t2.HeaderText = "车牌号码";
            t2.MappingName = "TruckId";
            t2.Width = 105;
            t2.NullText = "";
            t2.Alignment = HorizontalAlignment.Left;

            DataGridTextBoxColumn t3 = new DataGridTextBoxColumn();
            t3.HeaderText = "费用编号";
            t3.MappingName = "CostId";
            t3.Width = 105;
            t3.NullText = "";
            t3.Alignment = HorizontalAlignment.Left;

            DataGridTextBoxColumn t4 = new DataGridTextBoxColumn();
            t4.HeaderText = "费用名称";
            t4.MappingName = "CostName";
            t4.Width = 120;
            t4.NullText = "";
            t4.Alignment = HorizontalAlignment.Left;

            DataGridTextBoxColumn t5 = new DataGridTextBoxColumn();
            t5.HeaderText = "费用日期";
            t5.MappingName = "TruckCostItemDate";
            t5.Width = 80;
            t5.NullText = "";
            t5.Alignment = HorizontalAlignment.Center;
            // Shows only the date part; the time part of the value is hidden.
            t5.Format = "yyyy-MM-dd";

            DataGridTextBoxColumn t6 = new DataGridTextBoxColumn();
            t6.HeaderText = "费用金额";
            t6.MappingName = "TruckCostItemSum";
            t6.Width = 80;
            t6.NullText = "";
            t6.Alignment = HorizontalAlignment.Right;
            // N2 gives two decimals with group separators for the current culture, so 1234.5 shows
            // as 1,234.50 where the separator is a comma.
            t6.Format = "N2";

            DataGridTextBoxColumn t7 = new DataGridTextBoxColumn();
            t7.HeaderText = "备注信息";
            t7.MappingName = "Remark";
            t7.Width = 95;
            t7.NullText = "";
            t7.Alignment = HorizontalAlignment.Left;

            gridTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] { t1, t2, t3, t4, t5, t6, t7 });
            dg.TableStyles.Add(gridTableStyle);
        }

        /// <summary>
        /// Layout for the per-truck summary: only the truck number and the summed amount, the
        /// columns expected in that result.
        /// </summary>
        private void CreateStylesByTruckId(DataGrid dg)
        {
            DataGridTableStyle gridTableStyle;
            gridTableStyle = new DataGridTableStyle();
            gridTableStyle.MappingName = "view_TruckCostItems_Costs";
            gridTableStyle.HeaderBackColor = Color.FromArgb(225, 243, 255);

            DataGridTextBoxColumn t2 = new DataGridTextBoxColumn();
            t2.HeaderText = "车牌号码";
            t2.MappingName = "TruckId";
            t2.Width = 105;
            t2.NullText = "";
            t2.Alignment = HorizontalAlignment.Left;

            DataGridTextBoxColumn t6 = new DataGridTextBoxColumn();
            t6.HeaderText = "费用金额";
            t6.MappingName = "TruckCostItemSum";
            t6.Width = 80;
            t6.NullText = "";
            t6.Alignment = HorizontalAlignment.Right;
            t6.Format = "N2";

            gridTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] { t2, t6 });
            dg.TableStyles.Add(gridTableStyle);
        }

        /// <summary>
        /// Layout for the per-cost summary: cost id, name and summed amount. This layout is also
        /// used for any mode string other than the first two.
        /// </summary>
        private void CreateStylesByCostId(DataGrid dg)
        {
            DataGridTableStyle gridTableStyle;
            gridTableStyle = new DataGridTableStyle();
            gridTableStyle.MappingName = "view_TruckCostItems_Costs";
            gridTableStyle.HeaderBackColor = Color.FromArgb(225, 243, 255);

            DataGridTextBoxColumn t3 = new DataGridTextBoxColumn();
            t3.HeaderText = "费用编号";
            t3.MappingName = "CostId";
            t3.Width = 105;
            t3.NullText = "";
            t3.Alignment = HorizontalAlignment.Left;

            DataGridTextBoxColumn t4 = new DataGridTextBoxColumn();
            t4.HeaderText = "费用名称";
            t4.MappingName = "CostName";
            t4.Width = 120;
            t4.NullText = "";
            t4.Alignment = HorizontalAlignment.Left;

            DataGridTextBoxColumn t6 = new DataGridTextBoxColumn();
            t6.HeaderText = "费用金额";
            t6.MappingName = "TruckCostItemSum";
            t6.Width = 80;
            t6.NullText = "";
            t6.Alignment = HorizontalAlignment.Right;
            t6.Format = "N2";

            gridTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] { t3, t4, t6 });
            dg.TableStyles.Add(gridTableStyle);
        }

        /// <summary>
        /// Runs only in the "results showing" state (query off, reset on), so cursor moves before a
        /// query or after a reset leave the navigator text alone. The row shown is 1-based: grid
        /// row 0 shows as 1 of recordCount.
        /// </summary>
        private void dg_CurrentCellChanged(object sender, System.EventArgs e)
        {
            try
            {
                if(tb.Buttons[0].Enabled==false && tb.Buttons[1].Enabled==true)
                    txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1, recordCount,"张费用单");
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the criteria to their defaults: per-slip mode, both dates set to now and the
        /// date filter ignored. Clearing queryType turns off double-click details until the next
        /// successful query.
        /// </summary>
        private void ClearText()
        {
            txtTruckCostItemId.Text = "";
            txtTruckId.Text = "";
            txtCostId.Text = "";
            txtCostName.Text = "";
            cboQueryType.SelectedItem = "按明细查询";
            dtpStartDate1.Value = System.DateTime.Now;
            dtpStartDate2.Value = System.DateTime.Now;

            chkDateIgnore.Checked = true;
            queryType = "";
            // Clears the total shown under the grid so it does not outlive the rows it summed.
            this.txtTruckCostItemSumTotal.Text = "";
        }

        private void btnTruckSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the chooser only when truck data loaded and has rows; otherwise the click
                // does nothing.
                if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
                {
                    frmTruckChoose form = new frmTruckChoose(trucks.Tables["Trucks"]);
                    form.ShowDialog();
                    // The chooser returns its pick through the static Assist.TruckId. Clearing it
                    // after reading keeps a later cancelled dialog from reusing the old pick.
                    if (Assist.TruckId != "")
                    {
                        txtTruckId.Text = Assist.TruckId;
                        Assist.TruckId = "";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }		
        }

        private void btnCostSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The cost chooser needs both the cost types and the costs, so it opens only if
                // both loaded and there is at least one cost.
                if (costTypes != null && costs != null && costs.Tables["Costs"].Rows.Count != 0)
                {
                    frmCostChoose form = new frmCostChoose(costTypes.Tables["CostTypes"], costs.Tables["Costs"]);
                    form.ShowDialog();
                    if (Assist.CostId != "")
                    {
                        // Setting txtCostId fires txtCostId_TextChanged, which fills txtCostName
                        // from the lookup table. The static CostName is just cleared, not copied.
                        txtCostId.Text = Assist.CostId;
                        Assist.CostId = "";
                        Assist.CostName = "";
                    }
                }
                else
                    MessageBox.Show("无数据可查询！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }		
        }

        /// <summary>
        /// Runs on every edit of the cost id and looks for an exact match in the loaded costs.
        /// Typing "A01" one key at a time leaves the name blank for "A" and "A0" and fills it only
        /// when "A01" matches a row.
        /// </summary>
        private void txtCostId_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if ( costs != null && costs.Tables["Costs"].Rows.Count != 0)
                {
                    int i = GetCurrentDataRowNumberExact(costs, "Costs", "CostId", txtCostId.Text);
                    if (i != -1)
                        txtCostName.Text = costs.Tables["Costs"].Rows[i]["CostName"].ToString();
                    else
                        txtCostName.Text = "";
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sums the amount column over the result table and writes it with two decimals. For
        /// amounts 120.5 and 79.5 the box shows 200.00.
        /// </summary>
        private void CaluSum()
        {
            try
            {
                double iTruckCostItemSumTotal = 0;

                //合计费用金额
                for (int i = 0; i < truckCostItems.Tables["view_TruckCostItems_Costs"].Rows.Count; i++)
                {
                    DataRow row = truckCostItems.Tables["view_TruckCostItems_Costs"].Rows[i];
                    // Deleted or detached rows are skipped because their values cannot be read
                    // through the normal row indexer.
                    if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                        iTruckCostItemSumTotal += Convert.ToDouble(row["TruckCostItemSum"]);
                }

                this.txtTruckCostItemSumTotal.Text = String.Format("{0:N2}", iTruckCostItemSumTotal);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // The case number is the button's position in the toolbar, so reordering the toolbar
            // changes which action each button runs.
            switch(tb.Buttons.IndexOf(e.Button))
            {
                case 0:
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // A slip's date is a whole day and Between includes both ends, so the end
                        // date is passed as picked. The last argument passes the mode text, so it
                        // must match the strings added in the Load handler.
                        truckCostItems = truckCostItem.GetTruckCostItems(txtTruckCostItemId.Text, txtTruckId.Text, txtCostId.Text, dtpStartDate1.Value, dtpStartDate2.Value, chkDateIgnore.Checked, assist.CompanyId,"", cboQueryType.SelectedItem.ToString());
                        this.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        UnableButton(tb);
                        tb.Buttons[0].Enabled = false;
                        return;
                    }
                    // A null result is reported as a database error, which is kept apart from the
                    // thrown-exception path above.
                    if (truckCostItems == null)
                    {
                        MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        UnableButton(tb);
                        tb.Buttons[0].Enabled = false;
                    }
                    else
                    {
                        try
                        {
                            recordCount = truckCostItems.Tables["view_TruckCostItems_Costs"].Rows.Count;
                            // No rows found resets all criteria and puts the cursor back in the
                            // slip-number box for a new search.
                            if (recordCount == 0)
                            {
                                MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                ClearText();
                                txtTruckCostItemId.Focus();
                            }
                            else
                            {
                                queryType = cboQueryType.SelectedItem.ToString();
                                // Existing styles are removed first because the collection rejects
                                // a second style with the same MappingName, and all three layouts
                                // share one.
                                dg.TableStyles.Clear();
                                if(queryType=="按明细查询")
                                    CreateStyles(dg);
                                else if (queryType == "按车辆汇总")
                                    CreateStylesByTruckId(dg);
                                else
                                    CreateStylesByCostId(dg);
                                // Binding through a fresh DataView hands the grid the result
                                // table. The grid is then set read-only because this form only
                                // displays data.
                                dv = new DataView(truckCostItems.Tables["view_TruckCostItems_Costs"]);
                                dg.DataSource = dv;
                                dg.ReadOnly = true;
                                txtNavigation.Text = UpdateNavigator(1, recordCount, "张费用单");
                                EnableButton(tb);
                                // Button 0 is turned off after EnableButton. Query-off plus
                                // reset-on is the state the grid handlers test.
                                tb.Buttons[0].Enabled = false;
                                CaluSum();
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            UnableButton(tb);
                            tb.Buttons[0].Enabled = false;
                        }
                    }
                    break;
                case 1:
                    try
                    {
                        // Reset: clears the criteria and the result rows but keeps the DataSet
                        // object. The grid, still bound to the same view, then shows an empty
                        // table after Refresh.
                        ClearText();
                        txtNavigation.Text = "";
                        truckCostItems.Clear();
                        dg.Refresh();
                        UnableButton(tb);
                        // The query button is turned back on last, so the form is in query mode
                        // again.
                        tb.Buttons[0].Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 2:
                    try
                    {
                        // Moves to the first row and keeps the current column.
                        dg.CurrentCell = new DataGridCell(0, dg.CurrentCell.ColumnNumber);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 3:
                    try
                    {
                        // Moves back one page, stopping at row 0. With pageCount 15, row 20 goes
                        // to 5 and row 10 goes to 0.
                        if (dg.CurrentCell.RowNumber < pageCount)
                            dg.CurrentCell = new DataGridCell(0, dg.CurrentCell.ColumnNumber);
                        else
                            dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber - pageCount, dg.CurrentCell.ColumnNumber);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 4:
                    try
                    {
                        // Counts only rows that are not deleted. From row 20 of 40 rows, 40-1-20 =
                        // 19 is more than 15, so the cursor moves to 35. From row 30, 9 is 15 or
                        // less, so it moves to the last row, 39.
                        if (dg.CurrentCell.RowNumber < pageCount && this.CountUnDeletedRecord(truckCostItems, "view_TruckCostItems_Costs") >= pageCount)
                            dg.CurrentCell = new DataGridCell(pageCount - 1, dg.CurrentCell.ColumnNumber);
                        if ((CountUnDeletedRecord(truckCostItems, "view_TruckCostItems_Costs") - 1 - dg.CurrentCell.RowNumber) <= pageCount)
                            dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(truckCostItems, "view_TruckCostItems_Costs") - 1, dg.CurrentCell.ColumnNumber);
                        else
                            dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber + pageCount, dg.CurrentCell.ColumnNumber);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 5:
                    try
                    {
                        // Jumps to the last row that is not deleted, keeping the column.
                        dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(truckCostItems, "view_TruckCostItems_Costs") - 1, dg.CurrentCell.ColumnNumber);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 6:
                    // The working directory is saved here and restored in finally, so any change
                    // made to it while the report dialog runs is undone.
                    string currentFolder=Directory.GetCurrentDirectory();
                    try
                    {
                        string shippingMarkReportFile = "";
                        // The report file depends on the mode of the shown result. An empty
                        // queryType, before any query or after a reset, falls to the per-cost
                        // report below.
                        if (queryType == "按明细查询")
                        {
                            // Looks in a CrystalReport folder under the working directory first,
                            // then two levels up. The first path that exists is used.
                            if (File.Exists("CrystalReport\\crtTruckCostItemQuery.rpt"))
                                shippingMarkReportFile = "CrystalReport\\crtTruckCostItemQuery.rpt";
                            else if (File.Exists("..\\..\\CrystalReport\\crtTruckCostItemQuery.rpt"))
                                shippingMarkReportFile = "..\\..\\CrystalReport\\crtTruckCostItemQuery.rpt";
                            else
                            {
                                shippingMarkReportFile = "";
                                MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                // This break leaves the switch from inside the try, and the
                                // finally still runs.
                                break;
                            }
                        }
                        else if (queryType == "按车辆汇总")
                        {
                            if (File.Exists("CrystalReport\\crtTruckCostItemQueryByTruckId.rpt"))
                                shippingMarkReportFile = "CrystalReport\\crtTruckCostItemQueryByTruckId.rpt";
                            else if (File.Exists("..\\..\\CrystalReport\\crtTruckCostItemQueryByTruckId.rpt"))
                                shippingMarkReportFile = "..\\..\\CrystalReport\\crtTruckCostItemQueryByTruckId.rpt";
                            else
                            {
                                shippingMarkReportFile = "";
                                MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            }
                        }
                        else
                        {
                            if (File.Exists("CrystalReport\\crtTruckCostItemQueryByCostId.rpt"))
                                shippingMarkReportFile = "CrystalReport\\crtTruckCostItemQueryByCostId.rpt";
                            else if (File.Exists("..\\..\\CrystalReport\\crtTruckCostItemQueryByCostId.rpt"))
                                shippingMarkReportFile = "..\\..\\CrystalReport\\crtTruckCostItemQueryByCostId.rpt";
                            else
                            {
                                shippingMarkReportFile = "";
                                MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            }
                        }

                        // The data check comes after the file lookup, so a missing report file is
                        // reported even when no query has been run.
                        if (truckCostItems == null)
                        {
                            MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        // The whole DataSet goes to the viewer with the chosen report path and a
                        // title made from the company report header.
                        frmCrystalReport report = new frmCrystalReport(truckCostItems, shippingMarkReportFile, assist.CompanyReportHeader + "车辆费用单列表");
                        report.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        Directory.SetCurrentDirectory(currentFolder);
                    }
                    break;
                case 7:
                    // Puts the parent's menus back before closing. They were disabled in the Load
                    // handler.
                    ClientAssist.EnableMenu(MdiParent, assist);
                    Close();
                    break;
            }

        }

        /// <summary>
        /// Runs the same query and display steps as toolbar button 0, but only while that button is
        /// enabled. Once results are showing it does nothing. Changes to one path should be made to
        /// the other too.
        /// </summary>
        private void btnHidden_Click(object sender, System.EventArgs e)
        {
            if (tb.Buttons[0].Enabled == true)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    truckCostItems = truckCostItem.GetTruckCostItems(txtTruckCostItemId.Text, txtTruckId.Text, txtCostId.Text, dtpStartDate1.Value, dtpStartDate2.Value, chkDateIgnore.Checked, assist.CompanyId, "", cboQueryType.SelectedItem.ToString());
                    this.Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UnableButton(tb);
                    tb.Buttons[0].Enabled = false;
                    return;
                }
                if (truckCostItems == null)
                {
                    MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UnableButton(tb);
                    tb.Buttons[0].Enabled = false;
                }
                else
                {
                    try
                    {
                        recordCount = truckCostItems.Tables["view_TruckCostItems_Costs"].Rows.Count;
                        if (recordCount == 0)
                        {
                            MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ClearText();
                            txtTruckCostItemId.Focus();
                        }
                        else
                        {
                            // The mode is captured only when rows came back, which matches toolbar
                            // case 0.
                            queryType = cboQueryType.SelectedItem.ToString();
                            dg.TableStyles.Clear();
                            if (queryType == "按明细查询")
                                CreateStyles(dg);
                            else if (queryType == "按车辆汇总")
                                CreateStylesByTruckId(dg);
                            else
                                CreateStylesByCostId(dg);
                            dv = new DataView(truckCostItems.Tables["view_TruckCostItems_Costs"]);
                            dg.DataSource = dv;
                            dg.ReadOnly = true;
                            txtNavigation.Text = UpdateNavigator(1, recordCount, "张费用单");
                            EnableButton(tb);
                            tb.Buttons[0].Enabled = false;
                            // The total is recalculated last, after the grid is bound to the new
                            // result.
                            CaluSum();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        UnableButton(tb);
                        tb.Buttons[0].Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Details open only for per-slip results in the "results showing" state, since the summary
        /// modes have no slip number in column 0.
        /// </summary>
        private void dg_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                if (queryType == "按明细查询"
                    && truckCostItems != null && truckCostItems.Tables["view_TruckCostItems_Costs"].Rows.Count != 0 
                    && tb.Buttons[0].Enabled == false && tb.Buttons[1].Enabled == true)
                {
                    int iRows;
                    // Reads the slip number from grid column 0 and finds its row in the table by
                    // exact match. It does not use the grid row number as the index because grid
                    // order can differ from table order, for example after a header click sorts
                    // the grid.
                    iRows = GetCurrentDataRowNumberExact(truckCostItems, "view_TruckCostItems_Costs", "TruckCostItemId",dg[dg.CurrentCell.RowNumber,0].ToString());
                    if (iRows != -1)
                    {
                        // Passes both the matched row and the whole DataSet to the detail form,
                        // along with assist.
                        frmTruckCostItemDetail f7 = new frmTruckCostItemDetail(truckCostItems.Tables["view_TruckCostItems_Costs"].Rows[iRows], this.truckCostItems, assist);
                        f7.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }		
        }

    }
}
