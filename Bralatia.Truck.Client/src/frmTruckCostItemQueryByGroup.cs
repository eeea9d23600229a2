/*
 * Lets the user filter truck cost slips by slip number, plate number, cost code and an optional
 * date range, then opens a report of the matching rows grouped by vehicle or by cost, depending on
 * the combo box. Load fetches the company's trucks, cost types and costs once, and those cached
 * DataSets feed the two chooser dialogs and the live cost-name lookup. The chooser dialogs hand
 * their pick back through static Assist fields, which the form copies and then resets to empty.
 * Toolbar button 0 and the hidden button run the same fetch-and-report path, and any fetch failure
 * switches button 0 off, which also stops the hidden path. Load locks the parent's menu and
 * toolbar button 2 unlocks it before closing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// Gets its toolbar tb, group box gbQuery, image list il, tooltip tt, hidden button and
	/// recordCount from frmSuperChild10; this class adds the query fields and handlers.
	/// </summary>
	public class frmTruckCostItemQueryByGroup : frmSuperChild10
	{
		#region «Công khai

		/// <summary>
		/// The MDI parent is set here, before Load runs, because Load passes MdiParent to
		/// ClientAssist.UnableMenu; assist supplies the CompanyId used by every fetch and the
		/// report header text.
		/// </summary>
		public frmTruckCostItemQueryByGroup(frmMain parent,Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent = parent;
			assist = iAssist;
		}

		#endregion

		#region Phương thức hủy

		/// <summary>
		/// Releases designer components only on Dispose(true), then lets the base form release its
		/// own resources.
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

		/// <summary>
		/// Loads the lookup data needed by the search buttons and fills the grouping combo; on
		/// failure querying is turned off for the life of the form.
		/// </summary>
		private void frmTruckCostItemQueryByGroup_Load(object sender, System.EventArgs e)
		{

			// Locks the parent's menu while this form is open; toolbar button 2 calls EnableMenu
			// to undo it.
			ClientAssist.UnableMenu(this.MdiParent ,assist);

            // These two texts are later compared as literal strings to pick a report file and to
            // reset the combo, so the checks in tb_ButtonClick, btnHidden_Click and ClearText must
            // use exactly the same text.
            cboQueryType.Items.Add("按车辆分组");
            cboQueryType.Items.Add("按费用分组");
            cboQueryType.SelectedItem = "按车辆分组";

			try
			{
				Cursor = Cursors.WaitCursor;
				// The three lookup sets are loaded once per form and reused by the chooser buttons
				// and the cost-name lookup; nothing refreshes them later.
				trucks = truck.GetShortTrucks(assist.CompanyId);
				costTypes = costType.GetShortCostTypes(assist.CompanyId);
				costs = cost.GetShortCosts(assist.CompanyId);
				Cursor = Cursors.Default;
			}
			catch(Exception err)
			{
				Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// After a fetch exception button 0 is switched off, and because btnHidden_Click
				// tests that same flag, the hidden entry point stops too.
				UnableButton(tb);
				tb.Buttons[0].Enabled = false;
				return;
			}

			// A null result, as opposed to an exception, is treated as a database-side error; any
			// one of the three being null is enough to turn querying off.
			if(trucks==null||costTypes==null||costs==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				UnableButton(tb);
				tb.Buttons[0].Enabled = false;
			}
		}

		#endregion

		#region ÉùÃ÷
		private System.Windows.Forms.TextBox txtTruckCostItemId;
		private System.Windows.Forms.Label lblTruckCostItemId;
		private System.Windows.Forms.TextBox txtTruckId;
		private System.Windows.Forms.Label lblTruckId;
		private System.Windows.Forms.Button btnTruckSearch;
		private System.Windows.Forms.TextBox txtCostName;
		private System.Windows.Forms.Button btnCostSearch;
		private System.Windows.Forms.TextBox txtCostId;
		private System.Windows.Forms.Label lblCostId;
		private System.Windows.Forms.DateTimePicker dtpStartDate2;
		private System.Windows.Forms.DateTimePicker dtpStartDate1;
		private System.Windows.Forms.Label lblEndDate;
		/// <summary>
		/// Checked by default in the designer; its state is passed to GetTruckCostItems as a flag
		/// next to both picker dates.
		/// </summary>
		private System.Windows.Forms.CheckBox chkDateIgnore;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.ComboBox cboQueryType;
		private System.Windows.Forms.Label lblQueryType;
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Business-layer objects used only to fetch DataSets; one instance each lives for the
        /// form's lifetime.
        /// </summary>
        private Bralatia.Truck.Business.TruckCostItems truckCostItem = new Bralatia.Truck.Business.TruckCostItems();
		private Bralatia.Truck.Business.Trucks truck = new Bralatia.Truck.Business.Trucks();
        private Bralatia.Truck.Business.CostTypes costType = new Bralatia.Truck.Business.CostTypes();
        private Bralatia.Truck.Business.Costs cost = new Bralatia.Truck.Business.Costs();

        /// <summary>
        /// Result of the last query: its view_TruckCostItems_Costs table is checked for rows, then
        /// the whole DataSet is passed to frmCrystalReport.
        /// </summary>
        private System.Data.DataSet truckCostItems = null;
		private System.Data.DataSet trucks = null;
        private System.Data.DataSet costTypes = null;
        private System.Data.DataSet costs = null;
        /// <summary>
        /// Copy of the combo selection taken just before the report file is chosen; ClearText
        /// resets it to empty.
        /// </summary>
        private string queryType = "";
		#endregion

		#region ÃüÉùÓÀ·¨Ê¹ÓÃÖ®´úÂë£¬ÇëÎð¸ü¸Ä£
		/// <summary>
		/// Besides placing controls, this wires every handler in the class: toolbar clicks, the
		/// hidden button, both search buttons, cost-code text changes and Load. txtCostName is
		/// read-only because only the cost lookup fills it, and cboQueryType is DropDownList, so
		/// SelectedItem is always one of the two items added in Load.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckCostItemQueryByGroup));
			this.txtTruckCostItemId = new System.Windows.Forms.TextBox();
			this.lblTruckCostItemId = new System.Windows.Forms.Label();
			this.txtTruckId = new System.Windows.Forms.TextBox();
			this.lblTruckId = new System.Windows.Forms.Label();
			this.btnTruckSearch = new System.Windows.Forms.Button();
			this.txtCostName = new System.Windows.Forms.TextBox();
			this.btnCostSearch = new System.Windows.Forms.Button();
			this.txtCostId = new System.Windows.Forms.TextBox();
			this.lblCostId = new System.Windows.Forms.Label();
			this.dtpStartDate2 = new System.Windows.Forms.DateTimePicker();
			this.dtpStartDate1 = new System.Windows.Forms.DateTimePicker();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.chkDateIgnore = new System.Windows.Forms.CheckBox();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.cboQueryType = new System.Windows.Forms.ComboBox();
			this.lblQueryType = new System.Windows.Forms.Label();
			this.gbQuery.SuspendLayout();
			this.SuspendLayout();
			// 
			// tb
			// 
			this.tb.Name = "tb";
			this.tb.Size = new System.Drawing.Size(418, 42);
			this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
			// 
			// gbQuery
			// 
			this.gbQuery.Controls.Add(this.btnCostSearch);
			this.gbQuery.Controls.Add(this.btnTruckSearch);
			this.gbQuery.Controls.Add(this.cboQueryType);
			this.gbQuery.Controls.Add(this.lblQueryType);
			this.gbQuery.Controls.Add(this.dtpStartDate2);
			this.gbQuery.Controls.Add(this.dtpStartDate1);
			this.gbQuery.Controls.Add(this.lblEndDate);
			this.gbQuery.Controls.Add(this.lblStartDate);
			this.gbQuery.Controls.Add(this.txtCostName);
			this.gbQuery.Controls.Add(this.txtCostId);
			this.gbQuery.Controls.Add(this.lblCostId);
			this.gbQuery.Controls.Add(this.txtTruckCostItemId);
			this.gbQuery.Controls.Add(this.lblTruckCostItemId);
			this.gbQuery.Controls.Add(this.txtTruckId);
			this.gbQuery.Controls.Add(this.lblTruckId);
			this.gbQuery.Controls.Add(this.chkDateIgnore);
			this.gbQuery.Name = "gbQuery";
			this.gbQuery.Size = new System.Drawing.Size(408, 144);
			// 
			// btnHidden
			// 
			this.btnHidden.Name = "btnHidden";
			this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// txtTruckCostItemId
			// 
			this.txtTruckCostItemId.BackColor = System.Drawing.SystemColors.Window;
			this.txtTruckCostItemId.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtTruckCostItemId.Location = new System.Drawing.Point(64, 16);
			this.txtTruckCostItemId.MaxLength = 20;
			this.txtTruckCostItemId.Name = "txtTruckCostItemId";
			this.txtTruckCostItemId.Size = new System.Drawing.Size(128, 21);
			this.txtTruckCostItemId.TabIndex = 257;
			this.txtTruckCostItemId.Text = "";
			// 
			// lblTruckCostItemId
			// 
			this.lblTruckCostItemId.Location = new System.Drawing.Point(8, 19);
			this.lblTruckCostItemId.Name = "lblTruckCostItemId";
			this.lblTruckCostItemId.Size = new System.Drawing.Size(72, 16);
			this.lblTruckCostItemId.TabIndex = 256;
			this.lblTruckCostItemId.Text = "费用单号";
			// 
			// txtTruckId
			// 
			this.txtTruckId.BackColor = System.Drawing.SystemColors.Window;
			this.txtTruckId.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtTruckId.Location = new System.Drawing.Point(248, 16);
			this.txtTruckId.MaxLength = 16;
			this.txtTruckId.Name = "txtTruckId";
			this.txtTruckId.Size = new System.Drawing.Size(104, 21);
			this.txtTruckId.TabIndex = 255;
			this.txtTruckId.Text = "";
			// 
			// lblTruckId
			// 
			this.lblTruckId.Location = new System.Drawing.Point(192, 19);
			this.lblTruckId.Name = "lblTruckId";
			this.lblTruckId.Size = new System.Drawing.Size(72, 16);
			this.lblTruckId.TabIndex = 254;
			this.lblTruckId.Text = "车牌号码";
			// 
			// btnTruckSearch
			// 
			this.btnTruckSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnTruckSearch.ImageIndex = 12;
			this.btnTruckSearch.ImageList = this.il;
			this.btnTruckSearch.Location = new System.Drawing.Point(344, 16);
			this.btnTruckSearch.Name = "btnTruckSearch";
			this.btnTruckSearch.Size = new System.Drawing.Size(24, 21);
			this.btnTruckSearch.TabIndex = 253;
			this.tt.SetToolTip(this.btnTruckSearch, "选择车牌号码");
			this.btnTruckSearch.Click += new System.EventHandler(this.btnTruckSearch_Click);
			// 
			// txtCostName
			// 
			this.txtCostName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(225)), ((System.Byte)(243)), ((System.Byte)(255)));
			this.txtCostName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtCostName.Location = new System.Drawing.Point(160, 48);
			this.txtCostName.MaxLength = 50;
			this.txtCostName.Name = "txtCostName";
			this.txtCostName.ReadOnly = true;
			this.txtCostName.Size = new System.Drawing.Size(104, 21);
			this.txtCostName.TabIndex = 261;
			this.txtCostName.Text = "";
			// 
			// btnCostSearch
			// 
			this.btnCostSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCostSearch.ImageIndex = 12;
			this.btnCostSearch.ImageList = this.il;
			this.btnCostSearch.Location = new System.Drawing.Point(256, 48);
			this.btnCostSearch.Name = "btnCostSearch";
			this.btnCostSearch.Size = new System.Drawing.Size(24, 21);
			this.btnCostSearch.TabIndex = 260;
			this.tt.SetToolTip(this.btnCostSearch, "选择费用");
			this.btnCostSearch.Click += new System.EventHandler(this.btnCostSearch_Click);
			// 
			// txtCostId
			// 
			this.txtCostId.BackColor = System.Drawing.SystemColors.Window;
			this.txtCostId.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtCostId.Location = new System.Drawing.Point(64, 48);
			this.txtCostId.MaxLength = 16;
			this.txtCostId.Name = "txtCostId";
			this.txtCostId.Size = new System.Drawing.Size(104, 21);
			this.txtCostId.TabIndex = 259;
			this.txtCostId.Text = "";
			this.tt.SetToolTip(this.txtCostId, "输入费用编号");
			this.txtCostId.TextChanged += new System.EventHandler(this.txtCostId_TextChanged);
			// 
			// lblCostId
			// 
			this.lblCostId.Location = new System.Drawing.Point(8, 51);
			this.lblCostId.Name = "lblCostId";
			this.lblCostId.Size = new System.Drawing.Size(72, 16);
			this.lblCostId.TabIndex = 258;
			this.lblCostId.Text = "费用编号";
			// 
			// dtpStartDate2
			// 
			this.dtpStartDate2.Location = new System.Drawing.Point(200, 112);
			this.dtpStartDate2.Name = "dtpStartDate2";
			this.dtpStartDate2.Size = new System.Drawing.Size(120, 21);
			this.dtpStartDate2.TabIndex = 265;
			this.tt.SetToolTip(this.dtpStartDate2, "请选择出票日期");
			// 
			// dtpStartDate1
			// 
			this.dtpStartDate1.Location = new System.Drawing.Point(64, 112);
			this.dtpStartDate1.Name = "dtpStartDate1";
			this.dtpStartDate1.Size = new System.Drawing.Size(120, 21);
			this.dtpStartDate1.TabIndex = 264;
			this.tt.SetToolTip(this.dtpStartDate1, "请选择出票日期");
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(184, 115);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.TabIndex = 263;
			this.lblEndDate.Text = "至";
			// 
			// chkDateIgnore
			// 
			this.chkDateIgnore.Checked = true;
			this.chkDateIgnore.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDateIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chkDateIgnore.Location = new System.Drawing.Point(328, 112);
			this.chkDateIgnore.Name = "chkDateIgnore";
			this.chkDateIgnore.Size = new System.Drawing.Size(72, 24);
			this.chkDateIgnore.TabIndex = 266;
			this.chkDateIgnore.Text = "日期忽略";
			// 
			// lblStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(8, 115);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.TabIndex = 262;
			this.lblStartDate.Text = "费用日期";
			// 
			// cboQueryType
			// 
			this.cboQueryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboQueryType.Location = new System.Drawing.Point(64, 80);
			this.cboQueryType.Name = "cboQueryType";
			this.cboQueryType.Size = new System.Drawing.Size(120, 20);
			this.cboQueryType.TabIndex = 267;
			// 
			// lblQueryType
			// 
			this.lblQueryType.Location = new System.Drawing.Point(8, 83);
			this.lblQueryType.Name = "lblQueryType";
			this.lblQueryType.Size = new System.Drawing.Size(72, 16);
			this.lblQueryType.TabIndex = 268;
			this.lblQueryType.Text = "查询类型";
			// 
			// frmTruckCostItemQueryByGroup
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(418, 199);
			this.Name = "frmTruckCostItemQueryByGroup";
			this.Text = "车辆费用单分组查询";
			this.Load += new System.EventHandler(this.frmTruckCostItemQueryByGroup_Load);
			this.gbQuery.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Opens the truck chooser over the cached Trucks table and copies the plate it leaves in
		/// Assist.TruckId; with no lookup data or no rows the click does nothing.
		/// </summary>
		private void btnTruckSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(trucks!=null&&trucks.Tables["Trucks"].Rows.Count!=0)
				{
					frmTruckChoose frmTruckChoose = new frmTruckChoose(trucks.Tables["Trucks"]);
					frmTruckChoose.ShowDialog();
					if(Bralatia.Truck.Business.Assist.TruckId != "")
					{
						txtTruckId.Text = Bralatia.Truck.Business.Assist.TruckId;
						// Resetting the static field matters because the check above treats empty
						// as no choice, so this pick isn't copied in again the next time the
						// dialog closes without setting it.
						Bralatia.Truck.Business.Assist.TruckId = "";
					}
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

        /// <summary>
        /// Same pattern as the truck chooser, but both the CostTypes and Costs tables go to the
        /// dialog, and an empty lookup shows a warning instead of doing nothing.
        /// </summary>
        private void btnCostSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (costTypes != null && costs != null && costs.Tables["Costs"].Rows.Count != 0)
                {
                    frmCostChoose frmCostChoose = new frmCostChoose(costTypes.Tables["CostTypes"], costs.Tables["Costs"]);
                    frmCostChoose.ShowDialog();
                    if (Bralatia.Truck.Business.Assist.CostId != "")
                    {
                        // The name is not copied from Assist: this assignment fires
                        // txtCostId_TextChanged, which looks the name up in the cached Costs
                        // table.
                        txtCostId.Text = Bralatia.Truck.Business.Assist.CostId;
                        Bralatia.Truck.Business.Assist.CostId = "";
                        Bralatia.Truck.Business.Assist.CostName = "";
                    }
                }
                else
                    MessageBox.Show("无数据可查询！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on every edit of the cost code, so the name box tracks what is typed. A code that
        /// GetCurrentDataRowNumberExact matches to a CostId row shows that row's CostName; anything
        /// it returns -1 for, such as a partly typed code, empties the name.
        /// </summary>
        private void txtCostId_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // With no costs loaded the name box is left as it is.
                if (costs != null && costs.Tables["Costs"].Rows.Count != 0)
                {
                    int curRow = GetCurrentDataRowNumberExact(costs, "Costs", "CostId", txtCostId.Text);
                    if (curRow != -1)
                        txtCostName.Text = costs.Tables["Costs"].Rows[curRow]["CostName"].ToString();
                    else
                        txtCostName.Text = "";
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
		/// <summary>
		/// Puts every filter back to the startup state, with both dates set to now; clearing
		/// txtCostId also fires the name lookup, which blanks txtCostName again.
		/// </summary>
		private void ClearText()
		{
			txtTruckCostItemId.Text = "";
			txtTruckId.Text = "";
            txtCostId.Text = "";
            txtCostName.Text = "";
            cboQueryType.SelectedItem = "按车辆分组";
            dtpStartDate1.Value = System.DateTime.Now;
			dtpStartDate2.Value = System.DateTime.Now;
            chkDateIgnore.Checked = true;
            queryType = "";
		}

		/// <summary>
		/// Dispatches on the clicked button's position in the toolbar, so reordering toolbar
		/// buttons changes which action runs: 0 queries and shows the report, 1 clears the filters,
		/// 2 unlocks the parent menu and closes.
		/// </summary>
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0:
                    //Get data
                    try
                    {
                        // The wait cursor is reset on both the normal and the exception path,
                        // since the catch leaves the switch early with break.
                        Cursor = Cursors.WaitCursor;
                        // A slip's date is a whole day and Between includes both ends, so the end
                        // date is passed as picked. The grouping choice is not passed here; the
                        // same detail query feeds both report layouts.
                        truckCostItems = truckCostItem.GetTruckCostItems(txtTruckCostItemId.Text, txtTruckId.Text, txtCostId.Text, dtpStartDate1.Value, dtpStartDate2.Value, chkDateIgnore.Checked, assist.CompanyId,"","按明细查询");
                        Cursor = Cursors.Default;
                    }
                    catch (Exception err)
                    {
                        Cursor = Cursors.Default;
                        MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        UnableButton(tb);
                        tb.Buttons[0].Enabled = false;
                        break;
                    }

                    // A null DataSet is handled like a database error and turns querying off, the
                    // same as in Load.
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
                            // If the view_TruckCostItems_Costs table is absent, the indexer
                            // returns null and reading Rows throws; the outer catch reports this
                            // like a fetch failure and turns querying off.
                            recordCount = truckCostItems.Tables["view_TruckCostItems_Costs"].Rows.Count;

                            if (recordCount == 0)
                            {
                                MessageBox.Show("查无资料!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // An empty result clears all filters instead of keeping them and
                                // returns focus to the slip number box.
                                ClearText();
                                txtTruckCostItemId.Focus();
                            }
                            else
                            {
                                string iCrystalDir;
                                queryType = cboQueryType.SelectedItem.ToString();
                                // The working directory is saved so the finally block can restore
                                // it however this block exits, including through the breaks below.
                                iCrystalDir = System.IO.Directory.GetCurrentDirectory();
                                try
                                {
                                    string sTempRptFileName;

                                    sTempRptFileName = "";
                                    // Any selection other than the vehicle-grouping item takes the
                                    // cost-grouped report.
                                    if (queryType == "按车辆分组")
                                    {
                                        // Both paths are relative to the current directory: first
                                        // a CrystalReport folder inside it, then one two levels
                                        // up. For example, from X\bin\Debug the second path
                                        // resolves to X\CrystalReport.
                                        if (System.IO.File.Exists("CrystalReport\\crtTruckCostItemQueryByTruckIdGroup.rpt"))
                                        {
                                            sTempRptFileName = "CrystalReport\\crtTruckCostItemQueryByTruckIdGroup.rpt";
                                        }
                                        else if (System.IO.File.Exists("..\\..\\CrystalReport\\crtTruckCostItemQueryByTruckIdGroup.rpt"))
                                        {
                                            sTempRptFileName = "..\\..\\CrystalReport\\crtTruckCostItemQueryByTruckIdGroup.rpt";
                                        }
                                        else
                                        {
                                            sTempRptFileName = "";
                                            MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            // break here leaves the whole switch, not just this
                                            // if, and the finally block still restores the
                                            // directory.
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (System.IO.File.Exists("CrystalReport\\crtTruckCostItemQueryByCostIdGroup.rpt"))
                                        {
                                            sTempRptFileName = "CrystalReport\\crtTruckCostItemQueryByCostIdGroup.rpt";
                                        }
                                        else if (System.IO.File.Exists("..\\..\\CrystalReport\\crtTruckCostItemQueryByCostIdGroup.rpt"))
                                        {
                                            sTempRptFileName = "..\\..\\CrystalReport\\crtTruckCostItemQueryByCostIdGroup.rpt";
                                        }
                                        else
                                        {
                                            sTempRptFileName = "";
                                            MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                            break;
                                        }
                                    }

                                    if (truckCostItems == null)
                                    {
                                        MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                    }

                                    // The title is the company's report header followed by a fixed
                                    // suffix; the dialog is modal, so the directory is restored
                                    // only after it closes.
                                    frmCrystalReport frm = new frmCrystalReport(truckCostItems, sTempRptFileName,assist.CompanyReportHeader+"车辆费用单列表");
                                    frm.ShowDialog();
                                }
                                catch (Exception err)
                                {
                                    MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                finally
                                {
                                    System.IO.Directory.SetCurrentDirectory(iCrystalDir);
                                }
                            }
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            UnableButton(tb);
                            tb.Buttons[0].Enabled = false;
                            break;
                        }
                    }
					break;
				// Button 1 only resets the filters and the stored query type; the last fetched
				// DataSet is kept.
				case 1:
					try
					{
						ClearText();
					}
					catch (Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2:		//Đóng cửa
					// Undoes the UnableMenu call made in Load before the form closes.
					ClientAssist.EnableMenu(this.MdiParent ,assist);
					this.Close();
					break;
			}
		}

		/// <summary>
		/// Repeats toolbar button 0's query-and-report path, but only while button 0 is enabled, so
		/// once a failure has switched querying off this entry point is off too. It exits with
		/// return where the toolbar path uses break.
		/// </summary>
		private void btnHidden_Click(object sender, System.EventArgs e)
		{
            if (tb.Buttons[0].Enabled)
            {
                //Get data
                try
                {
                    Cursor = Cursors.WaitCursor;
                    truckCostItems = truckCostItem.GetTruckCostItems(txtTruckCostItemId.Text, txtTruckId.Text, txtCostId.Text, dtpStartDate1.Value, dtpStartDate2.Value, chkDateIgnore.Checked, assist.CompanyId, "", "按明细查询");
                    Cursor = Cursors.Default;
                }
                catch (Exception err)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UnableButton(tb);
                    tb.Buttons[0].Enabled = false;
                    // Returning here skips the null and row checks, because the DataSet from a
                    // failed fetch is not used.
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
                            string iCrystalDir;
                            queryType = cboQueryType.SelectedItem.ToString();
                            iCrystalDir = System.IO.Directory.GetCurrentDirectory();
                            try
                            {
                                string sTempRptFileName;

                                sTempRptFileName = "";
                                if (queryType == "按车辆分组")
                                {
                                    if (System.IO.File.Exists("CrystalReport\\crtTruckCostItemQueryByTruckIdGroup.rpt"))
                                    {
                                        sTempRptFileName = "CrystalReport\\crtTruckCostItemQueryByTruckIdGroup.rpt";
                                    }
                                    else if (System.IO.File.Exists("..\\..\\CrystalReport\\crtTruckCostItemQueryByTruckIdGroup.rpt"))
                                    {
                                        sTempRptFileName = "..\\..\\CrystalReport\\crtTruckCostItemQueryByTruckIdGroup.rpt";
                                    }
                                    else
                                    {
                                        sTempRptFileName = "";
                                        MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        // return inside the try still runs the finally, so the
                                        // working directory is restored before the method exits.
                                        return;
                                    }
                                }
                                else
                                {
                                    if (System.IO.File.Exists("CrystalReport\\crtTruckCostItemQueryByCostIdGroup.rpt"))
                                    {
                                        sTempRptFileName = "CrystalReport\\crtTruckCostItemQueryByCostIdGroup.rpt";
                                    }
                                    else if (System.IO.File.Exists("..\\..\\CrystalReport\\crtTruckCostItemQueryByCostIdGroup.rpt"))
                                    {
                                        sTempRptFileName = "..\\..\\CrystalReport\\crtTruckCostItemQueryByCostIdGroup.rpt";
                                    }
                                    else
                                    {
                                        sTempRptFileName = "";
                                        MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                }

                                if (truckCostItems == null)
                                {
                                    MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }

                                frmCrystalReport frm = new frmCrystalReport(truckCostItems, sTempRptFileName, assist.CompanyReportHeader + "车辆费用单列表");
                                frm.ShowDialog();
                            }
                            catch (Exception err)
                            {
                                MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            finally
                            {
                                // Restores the directory saved before the report file was picked,
                                // whether the viewer opened, threw or a path check returned early.
                                System.IO.Directory.SetCurrentDirectory(iCrystalDir);
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        // This catch handles the same failures as the toolbar path's outer catch:
                        // a missing result table and errors outside the inner report try.
                        MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        UnableButton(tb);
                        tb.Buttons[0].Enabled = false;
                    }
                }
            }
		}

	}
}
