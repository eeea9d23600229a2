/*
 * Lets the user query, add, edit, delete, save and print truck cost items for the current company.
 * Load fetches trucks, cost types and costs for the filter choosers. The query button fills
 * truckCostItems, which reaches the grid through dv and BindGrid, and the toolbar buttons then act
 * on that DataSet by index. Saving runs CheckTruckCostItems, UpdateTrace and then sends
 * GetChanges, and AcceptChanges runs only when the reply lacks "失败". The choosers hand their picks
 * back through static Assist fields, which are cleared after each use, and isError lets Exit close
 * without asking to save.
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
	/// frmTruckCostItemInput 的摘要说明。
	/// </summary>
	public class frmTruckCostItemInput : Bralatia.Truck.Client.frmSuperChild5Child3
	{
		/// <summary>
		/// Loads and saves the cost items; its result lands in truckCostItems.
		/// </summary>
		private TruckCostItems truckCostItem=new TruckCostItems();
		/// <summary>
		/// Source of the trucks list loaded in Load for the filter chooser.
		/// </summary>
		private Trucks truck = new Trucks();
		private CostTypes costType = new CostTypes();
		private Costs cost = new Costs();
		/// <summary>
		/// Stays null until the first successful query; Exit checks for null before offering to
		/// save.
		/// </summary>
		private DataSet truckCostItems = null;
		private DataSet trucks = null;
		private DataSet costTypes = null;
		private DataSet costs = null;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.TextBox txtTruckId;
		private System.Windows.Forms.Label lblTruckId;
		private System.Windows.Forms.Button btnTruckSearch;
		private System.Windows.Forms.TextBox txtCostName;
		private System.Windows.Forms.Button btnCostSearch;
		private System.Windows.Forms.TextBox txtCostId;
		private System.Windows.Forms.Label lblCostId;
		private System.Windows.Forms.TextBox txtTruckCostItemId;
		private System.Windows.Forms.Label lblTruckCostItemId;
		private Button btnTruckSearch1;
		private Button btnCostSearch1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// assist supplies the company and employee ids that every load, query and save uses.
		/// </summary>
		public frmTruckCostItemInput(frmMain parent,Assist iAssist) : base()
		{
			InitializeComponent();
			this.MdiParent=parent;
			this.assist=iAssist;	
		}

		/// <summary>
		/// 清理所有正在使用的资源。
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckCostItemInput));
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
			this.btnTruckSearch1 = new System.Windows.Forms.Button();
			this.btnCostSearch1 = new System.Windows.Forms.Button();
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
			this.dg.CurrentCellChanged += new System.EventHandler(this.dg_CurrentCellChanged);
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.btnCostSearch);
			this.gbQuery.Controls.Add(this.btnTruckSearch);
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
			this.dtpStartDate2.Location = new System.Drawing.Point(200, 48);
			this.dtpStartDate2.Name = "dtpStartDate2";
			this.dtpStartDate2.Size = new System.Drawing.Size(120, 21);
			this.dtpStartDate2.TabIndex = 229;
			this.tt.SetToolTip(this.dtpStartDate2, "请选择出票日期");
			// 
			// dtpStartDate1
			// 
			this.dtpStartDate1.Location = new System.Drawing.Point(64, 48);
			this.dtpStartDate1.Name = "dtpStartDate1";
			this.dtpStartDate1.Size = new System.Drawing.Size(120, 21);
			this.dtpStartDate1.TabIndex = 228;
			this.tt.SetToolTip(this.dtpStartDate1, "请选择出票日期");
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(184, 51);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.TabIndex = 227;
			this.lblEndDate.Text = "至";
			// 
			// chkDateIgnore
			// 
			this.chkDateIgnore.Checked = true;
			this.chkDateIgnore.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDateIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDateIgnore.Location = new System.Drawing.Point(328, 48);
			this.chkDateIgnore.Name = "chkDateIgnore";
			this.chkDateIgnore.Size = new System.Drawing.Size(72, 24);
			this.chkDateIgnore.TabIndex = 230;
			this.chkDateIgnore.Text = "日期忽略";
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(8, 51);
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
			// btnTruckSearch1
			// 
			this.btnTruckSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnTruckSearch1.Location = new System.Drawing.Point(8, 479);
			this.btnTruckSearch1.Name = "btnTruckSearch1";
			this.btnTruckSearch1.Size = new System.Drawing.Size(96, 23);
			this.btnTruckSearch1.TabIndex = 212;
			this.btnTruckSearch1.Text = "选择车牌号码";
			this.tt.SetToolTip(this.btnTruckSearch1, "为当前费用单选择车牌号码");
			this.btnTruckSearch1.Click += new System.EventHandler(this.btnTruckSearch1_Click);
			// 
			// btnCostSearch1
			// 
			this.btnCostSearch1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCostSearch1.Location = new System.Drawing.Point(112, 479);
			this.btnCostSearch1.Name = "btnCostSearch1";
			this.btnCostSearch1.Size = new System.Drawing.Size(96, 23);
			this.btnCostSearch1.TabIndex = 213;
			this.btnCostSearch1.Text = "选择费用";
			this.tt.SetToolTip(this.btnCostSearch1, "为当前费用单选择费用");
			this.btnCostSearch1.Click += new System.EventHandler(this.btnCostSearch1_Click);
			// 
			// frmTruckCostItemInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(790, 510);
			this.Controls.Add(this.btnTruckSearch1);
			this.Controls.Add(this.btnCostSearch1);
			this.Name = "frmTruckCostItemInput";
			this.Text = "车辆费用单录入";
			this.Load += new System.EventHandler(this.frmTruckCostItemInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The three lookup loads run in sequence. A throw or a null result disables the query
		/// button and sets isError, so nothing can be queried and Exit closes at once. Grid styles
		/// are built only when all three loaded.
		/// </summary>
		private void frmTruckCostItemInput_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent,assist);
			// Rows moved by the page-up and page-down buttons.
			this.pageCount=15;
			UnableButtonSearch(this.tb);
			try
			{
				this.Cursor=Cursors.WaitCursor;
				trucks = truck.GetShortTrucks(assist.CompanyId);
				costTypes = costType.GetShortCostTypes(assist.CompanyId);
				costs = cost.GetShortCosts(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception excep)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.tb.Buttons[0].Enabled=false;
				this.isError=true;
				return;
			}
			// A null from any of the three loads is reported as a database error rather than a
			// network one.
			if (trucks == null || costTypes==null || costs==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.tb.Buttons[0].Enabled=false;
				this.isError=true;
			}
			else
				CreateStyles(this.dg);
		}

		//创建表格风格
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle gridTableStyle;
			gridTableStyle = new DataGridTableStyle();
			gridTableStyle.MappingName = "TruckCostItems";
			gridTableStyle.HeaderBackColor = Color.FromArgb(225, 243, 255);

			DataGridTextBoxColumn t1 = new DataGridTextBoxColumn();
			t1.HeaderText = "费用单号";
			t1.MappingName = "TruckCostItemId";
			t1.Width = 130;
			t1.NullText = "";
			t1.Alignment = HorizontalAlignment.Left;
			// Read-only because GetCurrentTruckCostItem finds the table row by the id shown in
			// this column; an edited id would no longer match.
			t1.ReadOnly = true;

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

			DataGridTextBoxColumn t5 = new DataGridTextBoxColumn();
			t5.HeaderText = "费用日期";
			t5.MappingName = "TruckCostItemDate";
			t5.Width = 80;
			t5.NullText = "";
			t5.Alignment = HorizontalAlignment.Center;
			// Dates are shown without the time part.
			t5.Format = "yyyy-MM-dd";

			// The amount is right-aligned like other numbers; new items start it at 0.
			DataGridTextBoxColumn t6 = new DataGridTextBoxColumn();
			t6.HeaderText = "费用金额";
			t6.MappingName = "TruckCostItemSum";
			t6.Width = 80;
			t6.NullText = "";
			t6.Alignment = HorizontalAlignment.Right;

			DataGridTextBoxColumn t7 = new DataGridTextBoxColumn();
			t7.HeaderText = "备注信息";
			t7.MappingName = "Remark";
			t7.Width = 95;
			t7.NullText = "";
			t7.Alignment = HorizontalAlignment.Left;

			// 第0列为费用单号，查找当前行时要用到
			gridTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] { t1, t2, t3, t5, t6, t7 });
			dg.TableStyles.Add(gridTableStyle);
		}
		//改变记录指示器
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The navigator is refreshed only while button 0 is disabled and button 1 enabled,
				// which is the state a successful query leaves.
				if(!this.tb.Buttons[0].Enabled&&this.tb.Buttons[1].Enabled)
					this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckCostItems,"TruckCostItems"),"张费用单");
			}
			catch(Exception excep)
			{
				MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Resets the query filters for a requery.
		/// </summary>
		private void ClearText()
		{
			txtTruckCostItemId.Text = "";
			txtTruckId.Text = "";
			txtCostId.Text = "";
			txtCostName.Text = "";
			// Both dates go back to today. With date ignore checked they are not used as a filter.
			dtpStartDate1.Value = System.DateTime.Now;
			dtpStartDate2.Value = System.DateTime.Now;

			chkDateIgnore.Checked = true;
		}

		private void btnTruckSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With no trucks loaded the chooser is simply not opened, and no message is given.
				if (trucks != null && trucks.Tables["Trucks"].Rows.Count != 0)
				{
					frmTruckChoose form = new frmTruckChoose(trucks.Tables["Trucks"]);
					form.ShowDialog();
					// The chooser returns its pick through the static Assist.TruckId. It is reset
					// to empty so a later cancelled chooser does not reuse the old value.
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
				// Needs both the cost types and the costs, because the chooser is built from the
				// two tables.
				if (costTypes != null && costs != null && costs.Tables["Costs"].Rows.Count != 0)
				{
					frmCostChoose form = new frmCostChoose(costTypes.Tables["CostTypes"], costs.Tables["Costs"]);
					form.ShowDialog();
					// The cost is returned through static fields and both are reset after use. The
					// name is not copied, because setting txtCostId triggers TextChanged, which
					// looks the name up.
					if (Assist.CostId != "")
					{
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

		private void txtCostId_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Without loaded cost data the name box is left untouched.
				if ( costs != null && costs.Tables["Costs"].Rows.Count != 0)
				{
					// An exact match on CostId is required. The value -1 means no match, and then
					// the name box is cleared, including when the text is empty.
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

		//表格当前行对应的费用单，没有则返回null
		private DataRow GetCurrentTruckCostItem()
		{
			// Returns null when nothing was queried or no visible row remains, so the grid cell
			// below is never read on an empty grid.
			if(this.truckCostItems==null||CountUnDeletedRecord(truckCostItems,"TruckCostItems")==0)
				return null;
			// Matches by id instead of using the grid row number, because the view hides deleted
			// rows and grid positions drift from table indexes. With table rows A, B (deleted) and
			// C, grid row 1 shows C, which is table row 2.
			int position=this.GetCurrentDataRowNumberExact(this.truckCostItems,"TruckCostItems","TruckCostItemId",this.dg[this.dg.CurrentCell.RowNumber,0].ToString());
			if(position==-1)
				return null;
			return this.truckCostItems.Tables["TruckCostItems"].Rows[position];
		}

		//选择车牌号码，填入当前费用单
		private void btnTruckSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.MoveCurrencyCell(this.BindingContext,dg,truckCostItems,"TruckCostItems");
				DataRow row=GetCurrentTruckCostItem();
				// The chooser lists come from the Trucks table inside the query result, not from
				// the trucks field loaded at start.
				if(row!=null&&truckCostItems.Tables["Trucks"].Rows.Count!=0)
				{
					frmTruckChoose frm=new frmTruckChoose(truckCostItems.Tables["Trucks"],row);
					// The current row is handed to the chooser, and the grid is refreshed
					// afterwards so any value set on that row shows.
					frm.ShowDialog();
					// Cleared so btnTruckSearch_Click, which copies any non-empty Assist.TruckId,
					// does not put this pick into the filter box.
					Assist.TruckId="";
					this.dg.Refresh();
				}
				else
					MessageBox.Show("无数据可查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch(Exception excep)
			{
				MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		//选择费用，填入当前费用单
		private void btnCostSearch1_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.MoveCurrencyCell(this.BindingContext,dg,truckCostItems,"TruckCostItems");
				DataRow row=GetCurrentTruckCostItem();
				if(row!=null&&truckCostItems.Tables["Costs"].Rows.Count!=0)
				{
					frmCostChoose frm=new frmCostChoose(truckCostItems.Tables["CostTypes"],truckCostItems.Tables["Costs"],row);
					frm.ShowDialog();
					// Both static fields are cleared for the same reason as in the truck chooser.
					Assist.CostId="";
					Assist.CostName="";
					this.dg.Refresh();
				}
				else
					MessageBox.Show("无数据可查询！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			catch(Exception excep)
			{
				MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		//表格只在有费用单时绑定：Mono 的表格绑定过空表以后不能再改变当前行
		private void BindGrid()
		{
			//没有单据时停用表格，并把焦点移开：Mono 的表格去掉数据源后，进入、离开表格都会出错
			this.dg.Enabled=CountUnDeletedRecord(truckCostItems,"TruckCostItems")!=0;
			if(!this.dg.Enabled&&this.dg.ContainsFocus)
				this.txtNavigation.Focus();
			// The source is always detached first and only reattached when rows remain. After the
			// last visible row is deleted the count is 0, and the grid stays disabled and unbound.
			this.dg.DataSource=null;
			if(this.dg.Enabled)
				this.dg.DataSource=dv;
		}

		//检查每张费用单都有车牌号码和费用编号
		private bool CheckTruckCostItems()
		{
			// Checks stop at the first faulty row, and a missing truck is reported before a
			// missing cost. Deleted rows are skipped because their current values cannot be read.
			foreach(DataRow row in this.truckCostItems.Tables["TruckCostItems"].Rows)
			{
				if(row.RowState!=DataRowState.Deleted&&row["TruckId"].ToString()=="")
				{
					MessageBox.Show("车牌号码不能为空！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return false;
				}
				if(row.RowState!=DataRowState.Deleted&&row["CostId"].ToString()=="")
				{
					MessageBox.Show("费用编号不能为空！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return false;
				}
			}
			return true;
		}

		//保存费用单，成功返回true
		private bool SaveTruckCostItems()
		{
			// Validation runs first, so an incomplete item stops the save before trace fields are
			// set or anything is sent.
			if(!CheckTruckCostItems())
				return false;
			this.UpdateTrace(truckCostItems,"TruckCostItems",assist.EmployeeId);
			try
			{
				this.Cursor=Cursors.WaitCursor;
				// Only changed rows are sent, and success is judged by the reply text not
				// containing "失败".
				string result=this.truckCostItem.UpdateTruckCostItems(truckCostItems.GetChanges());
				this.Cursor=Cursors.Default;
				if(result.IndexOf("失败")==-1)
				{
					// Accepted only after a successful save, so a failed save keeps the changes
					// pending for another try or Undo.
					truckCostItems.AcceptChanges();
					MessageBox.Show(result,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					return true;
				}
				MessageBox.Show(result,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(Exception excep)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			// Reached on a failure reply or an exception; Exit stays open when this returns false.
			return false;
		}

		//取得该条件下的所有费用单资料，可以修改
		private void QueryTruckCostItems()
		{
			try
			{
				this.Cursor=Cursors.WaitCursor;
				// 单据日期只到天，Between 含结束日期当天的费用单
				this.truckCostItems=truckCostItem.GetTruckCostItems(txtTruckCostItemId.Text, txtTruckId.Text, txtCostId.Text, dtpStartDate1.Value, dtpStartDate2.Value, chkDateIgnore.Checked, assist.CompanyId, "TruckCostItems");
				this.Cursor=Cursors.Default;
			}
			catch(Exception excep)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// A failed query disables querying and sets isError, so Exit then closes without a
				// save prompt.
				UnableButtonSearch(this.tb);
				this.tb.Buttons[0].Enabled=false;
				this.isError=true;
				return;
			}
			if(this.truckCostItems==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButtonSearch(this.tb);
				this.tb.Buttons[0].Enabled=false;
				this.isError=true;
				return;
			}
			// A fresh view for each query; BindGrid and the new-row handling both use this shared
			// dv.
			this.dv=new DataView(truckCostItems.Tables["TruckCostItems"]);
			// 新行只能由新增按钮产生
			this.dv.AllowNew=false;
			BindGrid();
			// 查询按钮反激活，重查后才能再查询
			EnableButtonSearch(this.tb);
			this.tb.Buttons[0].Enabled=false;
			// This count includes rows in every state.
			recordCount=truckCostItems.Tables["TruckCostItems"].Rows.Count;
			if(recordCount==0)
			{
				// 查无资料时只能新增
				this.txtNavigation.Text=UpdateNavigator(0,0,"张费用单");
				ZeroButton(this.tb);
			}
			else
				this.txtNavigation.Text=UpdateNavigator(1,recordCount,"张费用单");
		}

		/// <summary>
		/// Cases follow the button's position in the toolbar, so reordering the buttons changes
		/// what each one does.
		/// </summary>
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0://查询
					QueryTruckCostItems();
					break;
				case 1://重查
					this.MoveCurrencyCell(this.BindingContext,dg,truckCostItems,"TruckCostItems");
					try
					{
						// Requery is refused while changes are pending, so they cannot be cleared
						// away unsaved.
						if(this.CheckChanged(this.BindingContext,truckCostItems,"TruckCostItems"))
						{
							MessageBox.Show("记录已修改, 请先保存！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
							break;
						}
						ClearText();
						this.txtNavigation.Text="";
						// Clear empties every table in the DataSet, including the Trucks,
						// CostTypes and Costs tables the grid choosers read, until the next query
						// fills them.
						truckCostItems.Clear();
						BindGrid();
						UnableButtonSearch(this.tb);
						// Querying is possible again only after this requery.
						this.tb.Buttons[0].Enabled=true;	
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;	
				case 2://首记录
					try
					{
						this.dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber);	
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3://上翻一页记录
					try
					{
						// Rows closer than a page to the top go to row 0 so the index never turns
						// negative.
						if(dg.CurrentCell.RowNumber<this.pageCount)
							dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber-this.pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4://下翻一页记录
					try
					{
						// With the cursor still on the first page and at least a full page of
						// rows, it jumps to the last row of that page before the next step moves
						// it on. With pageCount 15 and 40 rows, row 3 goes to 14 and then to 29.
						if(dg.CurrentCell.RowNumber<this.pageCount&&this.CountUnDeletedRecord(this.truckCostItems,"TruckCostItems")>=this.pageCount)
							dg.CurrentCell=new DataGridCell(pageCount-1,dg.CurrentCell.ColumnNumber);
						// When no more than a page of rows remains below the cursor, it clamps to
						// the last row instead of running past the end; rows left = count - 1 -
						// current row.
						if(this.CountUnDeletedRecord(this.truckCostItems,"TruckCostItems")-1-dg.CurrentCell.RowNumber<=pageCount)
							dg.CurrentCell=new DataGridCell(this.CountUnDeletedRecord(this.truckCostItems,"TruckCostItems")-1,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber+pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 5://尾记录
					try
					{
						dg.CurrentCell=new DataGridCell(this.CountUnDeletedRecord(this.truckCostItems,"TruckCostItems")-1,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6://新增
					this.MoveCurrencyCell(this.BindingContext,dg,truckCostItems,"TruckCostItems");
					try
					{
						DataRow drNew=truckCostItems.Tables["TruckCostItems"].NewRow();
						// The company id is prefixed to the date-based key, which gives the new
						// item its id.
						drNew["TruckCostItemId"]=assist.CompanyId+assist.GetPrimaryKeyByDate();
						drNew["CompanyId"]=assist.CompanyId;
						// Truck and cost start empty, so CheckTruckCostItems blocks saving until
						// both are chosen.
						drNew["TruckId"]="";
						drNew["CostId"]="";
						// The date defaults to today without a time part, matching the date column
						// format.
						drNew["TruckCostItemDate"]=DateTime.Today;
						drNew["TruckCostItemSum"]=0;
						drNew["Remark"]="";
						drNew["Operator"]=assist.EmployeeId;
						drNew["OperationTime"]=DateTime.Now;
						truckCostItems.Tables["TruckCostItems"].Rows.Add(drNew);
						EnableButton(this.tb);
						// Rebinding after the row is added makes a grid that was unbound for an
						// empty result show the new row.
						BindGrid();
						// Column 1 is the truck plate, the first field to fill. With 3 rows before
						// Add, the cursor lands on row 3 and the navigator shows 4 of 4.
						this.dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(truckCostItems,"TruckCostItems")-1,1);
						this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckCostItems,"TruckCostItems"),"张费用单");
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 7://删除
					this.MoveCurrencyCell(this.BindingContext,dg,truckCostItems,"TruckCostItems");
					try
					{
						// The row is found by id, so the right table row is deleted even when
						// earlier rows are already deleted.
						DataRow row=GetCurrentTruckCostItem();
						if(row!=null)
						{
							row.Delete();
							// Rebinding disables the grid when this was the last visible row.
							BindGrid();
							this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckCostItems,"TruckCostItems"),"张费用单");
						}
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8://保存
					this.MoveCurrencyCell(this.BindingContext,dg,truckCostItems,"TruckCostItems");
					// Saves only when something changed; a failed save is already reported inside
					// SaveTruckCostItems.
					if(this.CheckChanged(this.BindingContext,truckCostItems,"TruckCostItems"))
						SaveTruckCostItems();
					break;
				case 9://取消
					this.MoveCurrencyCell(this.BindingContext,dg,truckCostItems,"TruckCostItems");
					try
					{
						if(this.CheckChanged(this.BindingContext,truckCostItems,"TruckCostItems"))
						{
							// 新增的费用单去掉，删除和修改的恢复
							truckCostItems.RejectChanges();
							BindGrid();
							// The navigator goes to the first row, or to 0 when nothing remains
							// after the revert.
							this.txtNavigation.Text=UpdateNavigator(CountUnDeletedRecord(truckCostItems,"TruckCostItems")==0?0:1,CountUnDeletedRecord(truckCostItems,"TruckCostItems"),"张费用单");
						}
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 10://打印
					this.MoveCurrencyCell(this.BindingContext,dg,truckCostItems,"TruckCostItems");
					// The report paths are relative to the current directory.
					string currentDirectory=Directory.GetCurrentDirectory();//保存搜索前的当前目录
					try
					{
						string path;
						// The path next to the running program is tried first, then two levels up.
						if(File.Exists("CrystalReport\\crtTruckCostItemInput.rpt"))//exe file's position
							path="CrystalReport\\crtTruckCostItemInput.rpt";
						else if(File.Exists("..\\..\\CrystalReport\\crtTruckCostItemInput.rpt"))//solution's position
							path="..\\..\\CrystalReport\\crtTruckCostItemInput.rpt";
						else
						{
							path="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							// A break inside the try still runs the finally block, so the
							// directory is restored on every exit path.
							break;
						}
						// Without a query there is no data for the report, so the viewer is not
						// opened.
						if(this.truckCostItems==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						frmCrystalReport frm=new frmCrystalReport(this.truckCostItems,path,this.assist.CompanyReportHeader+"车辆费用单列表");
						frm.ShowDialog();
					}
					catch(Exception excep)
					{
						MessageBox.Show(excep.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						Directory.SetCurrentDirectory(currentDirectory);	//把当前目录设置在原来的目录状态
					}
					break;
				case 11://退出
					// With no query or after a failed load or query, there is nothing to save and
					// the form closes directly.
					if(!this.isError&&this.truckCostItems!=null)
					{
						this.MoveCurrencyCell(this.BindingContext,dg,truckCostItems,"TruckCostItems");
						if(this.CheckChanged(this.BindingContext,truckCostItems,"TruckCostItems"))
						{
							DialogResult result=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							// Cancel keeps the form open. Yes keeps it open only when the save
							// fails, and No falls through to close without saving.
							if(result==DialogResult.Cancel)
								break;
							if(result==DialogResult.Yes&&!SaveTruckCostItems())
								break;
						}
					}
					// Re-enables the menu that Load disabled before the form closes.
					ClientAssist.EnableMenu(this.MdiParent,assist);
					this.Close();
					break;
			}
		}

		/// <summary>
		/// 回车时与查询按钮相同，只在查询按钮可用时查询
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
			// Enter queries only while the query button is enabled, so a second query cannot run
			// before a requery.
			if(this.tb.Buttons[0].Enabled)
				QueryTruckCostItems();
		}
	}
}
