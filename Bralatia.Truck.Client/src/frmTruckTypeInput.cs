/*
 * Maintains the company's truck type list in an editable grid, with a toolbar for navigation, add,
 * delete, save, cancel, print and exit. Load fetches a DataSet through the TruckTypes business
 * object and binds its TruckTypes table through a DataView. All edits stay in that DataSet until
 * save or exit sends GetChanges to UpdateTruckTypes. Load disables the parent's menus through
 * ClientAssist.UnableMenu, and each exit path re-enables them before closing. A failed load sets
 * isError and calls ZeroButton, after which exit closes without asking to save.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Bralatia.Truck.Business;
using System.IO;

namespace Bralatia.Truck.Client
{
	public class frmTruckTypeInput : Bralatia.Truck.Client.frmSuperChild0
	{
        #region 变量
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Business object used both to fetch the list and to send changes back.
		/// </summary>
		TruckTypes truckType = new TruckTypes();

		/// <summary>
		/// Null until a successful load; holds the table named TruckTypes that the grid, navigator,
		/// save and print all work on.
		/// </summary>
		DataSet truckTypes = null;

        #endregion

        public frmTruckTypeInput(frmMain parent, Bralatia.Truck.Business.Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			this.MdiParent = parent;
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckTypeInput));
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            // 
            // txtNavigation
            // 
            this.txtNavigation.Location = new System.Drawing.Point(280, 424);
            this.txtNavigation.Name = "txtNavigation";
            // 
            // lblNavigation
            // 
            this.lblNavigation.Location = new System.Drawing.Point(224, 427);
            this.lblNavigation.Name = "lblNavigation";
            // 
            // tb
            // 
            this.tb.Name = "tb";
            this.tb.Size = new System.Drawing.Size(408, 42);
            this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
            // 
            // dg
            // 
            this.dg.CaptionText = "                       车辆类别列表";
            this.dg.Location = new System.Drawing.Point(0, 0);
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(392, 368);
            this.dg.CurrentCellChanged += new System.EventHandler(this.dg_CurrentCellChanged);
            // 
            // txtQuery
            // 
            this.txtQuery.Location = new System.Drawing.Point(72, 424);
            this.txtQuery.Name = "txtQuery";
            // 
            // lblQuery
            // 
            this.lblQuery.Location = new System.Drawing.Point(16, 427);
            this.lblQuery.Name = "lblQuery";
            // 
            // pn
            // 
            this.pn.Name = "pn";
            this.pn.Size = new System.Drawing.Size(392, 368);
            // 
            // il
            // 
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            // 
            // frmTruckTypeInput
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(408, 453);
            this.Name = "frmTruckTypeInput";
            this.Text = "车辆类别设置";
            this.Load += new System.EventHandler(this.frmTruckTypeInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

        }
        #endregion
        #region 子过程
        private void frmTruckTypeInput_Load(object sender, System.EventArgs e)
		{
			// Menus are disabled before the fetch, so even a failed load leaves them off until an
			// exit path turns them back on.
			ClientAssist.UnableMenu(this.MdiParent, assist);
			try
			{
				this.Cursor=Cursors.WaitCursor;
				truckTypes = truckType.GetTruckTypes(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception err)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				isError=true;
				// Returning here skips binding, so dv stays unset and the navigator keeps its
				// initial text.
				return;
			}
			// A null DataSet without an exception is reported separately from a network failure,
			// with the same lockout.
			if(truckTypes==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				isError=true;
			}
			else
			{
				try
				{
					CreateStyles(dg);
					dv = new DataView(truckTypes.Tables["TruckTypes"]);
					// Blocking new rows in the view means rows can be added only through the
					// toolbar add button, which fills the key and audit columns.
					dv.AllowNew = false;
					dg.DataSource=dv;
					int RowCount=truckTypes.Tables["TruckTypes"].Rows.Count;
					// An empty table shows position 0 of 0; otherwise the navigator starts at row
					// 1, e.g. 1 of 12.
					if(RowCount==0)
						txtNavigation.Text = UpdateNavigator(0,RowCount,"种车辆类别");
					else
						txtNavigation.Text = UpdateNavigator(1,RowCount,"种车辆类别");
				}
				catch(Exception err)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					ZeroButton(tb);
					isError=true;
				}
			}
		}
        /*
		 *create the style of dg
		 */
        private void CreateStyles(DataGrid dg)
        {
            DataGridTableStyle ts1 = new DataGridTableStyle();
            ts1.MappingName = "TruckTypes";
            ts1.HeaderBackColor = Color.FromArgb(225, 243, 255);

            DataGridTextBoxColumn TextCol;
            TextCol = new DataGridTextBoxColumn();
            TextCol.HeaderText = "车辆类别编号";
            TextCol.MappingName = "TruckTypeId";
            // The id column has zero width but still sits at grid index 0, which is where delete
            // reads the key of the current row.
            TextCol.Width = 0;
            TextCol.NullText = "";
            TextCol.Alignment = HorizontalAlignment.Left;
            TextCol.ReadOnly = true;
            DataGridTextBoxColumn TextCol1;
            TextCol1 = new DataGridTextBoxColumn();
            TextCol1.HeaderText = "车辆类别名称";
            TextCol1.MappingName = "TruckTypeName";
            TextCol1.Width = 120;
            TextCol1.NullText = "";
            TextCol1.Alignment = HorizontalAlignment.Left;
            DataGridTextBoxColumn TextCol2;
            TextCol2 = new DataGridTextBoxColumn();
            TextCol2.HeaderText = "备注信息";
            TextCol2.MappingName = "Remark";
            TextCol2.Width = 210;
            TextCol2.NullText = "";
            TextCol2.Alignment = HorizontalAlignment.Left;
            ts1.GridColumnStyles.AddRange(new DataGridColumnStyle[] { TextCol, TextCol1, TextCol2 });
            dg.TableStyles.Add(ts1);
        }
        #endregion

        private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(truckTypes!=null)
					txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1, CountUnDeletedRecord(truckTypes,"TruckTypes"), "种车辆类别");
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
            switch (tb.Buttons.IndexOf(e.Button))
            {
                case 0:
                    //first
                    try
                    {
                        dg.CurrentCell = new DataGridCell(0, dg.CurrentCell.ColumnNumber);
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 1:
                    //prior
                    try
                    {
                        // Steps back one page, clamped to the top: with pageCount 10, row 15 goes
                        // to 5 and row 7 goes to 0.
                        if (dg.CurrentCell.RowNumber < this.pageCount)
                            dg.CurrentCell = new DataGridCell(0, dg.CurrentCell.ColumnNumber);
                        else
                            dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber - this.pageCount, dg.CurrentCell.ColumnNumber);
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 2:
                    //next
                    try
                    {
                        // On the first page with at least a page of rows, the cursor is first
                        // moved to the page's last row and then advanced from there. For example,
                        // with 25 rows and pageCount 10, row 3 moves to 9 and then to 19, while
                        // row 20 goes to 24 because only 4 rows remain.
                        if (dg.CurrentCell.RowNumber < this.pageCount && CountUnDeletedRecord(truckTypes, "TruckTypes") >= pageCount)
                            dg.CurrentCell = new DataGridCell(pageCount - 1, dg.CurrentCell.ColumnNumber);
                        if (CountUnDeletedRecord(truckTypes, "TruckTypes") - 1 - dg.CurrentCell.RowNumber <= this.pageCount)
                            dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(truckTypes, "TruckTypes") - 1, dg.CurrentCell.ColumnNumber);
                        else
                            dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber + this.pageCount, dg.CurrentCell.ColumnNumber);
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 3:
                    //last
                    try
                    {
                        // The last index uses the undeleted count, matching the rows the view
                        // shows.
                        dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(truckTypes, "TruckTypes") - 1, dg.CurrentCell.ColumnNumber);
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 4:
                    //add
                    MoveCurrencyCell(this.BindingContext, dg, truckTypes, "TruckTypes");
                    try
                    {
                        DataRow dr = truckTypes.Tables["TruckTypes"].NewRow();
                        // The key is generated on the client, so the new row is complete before
                        // the server sees it; the company, operator and time columns are filled
                        // the same way.
                        dr["TruckTypeId"] = assist.GetPrimaryKeyByDate();
                        dr["CompanyId"] = assist.CompanyId;
                        dr["Operator"] = assist.EmployeeId;
                        dr["OperationTime"] = DateTime.Now;
                        // Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
                        dg.DataSource = null;
                        truckTypes.Tables["TruckTypes"].Rows.Add(dr);
                        dg.DataSource = dv;
                        dg.Refresh();
                        // Column 1 is the name column, so the cursor lands where the user types
                        // the new type's name.
                        dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(truckTypes, "TruckTypes") - 1, 1);
                        txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(truckTypes, "TruckTypes"), "种车辆类别");
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 5:
                    //delete
                    MoveCurrencyCell(this.BindingContext, dg, truckTypes, "TruckTypes");
                    try
                    {
                        DataRow currentDataRow;
                        // Deleted rows are skipped because reading a field of a deleted DataRow
                        // throws.
                        for (int i = 0; i < truckTypes.Tables["TruckTypes"].Rows.Count; i++)
                        {
                            currentDataRow = truckTypes.Tables["TruckTypes"].Rows[i];
                            if (currentDataRow.RowState != DataRowState.Deleted)
                                if (currentDataRow["TruckTypeId"].ToString() == dg[dg.CurrentCell.RowNumber, 0].ToString())
                                {
                                    currentDataRow.Delete();
                                    txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(truckTypes, "TruckTypes"), "种车辆类别");
                                    // Returning after the first match ends the handler, so only
                                    // one row is marked deleted per click.
                                    return;
                                }
                        }
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 6:
                    //save
                    MoveCurrencyCell(this.BindingContext, dg, truckTypes, "TruckTypes");
                    try
                    {
                        // With nothing changed, the save call is skipped and only the navigator is
                        // refreshed.
                        if (this.CheckChanged(this.BindingContext, truckTypes, "TruckTypes"))
                        {
                            // Audit columns are stamped with the current employee before the
                            // changes are extracted, so GetChanges carries them.
                            UpdateTrace(truckTypes, "TruckTypes", assist.EmployeeId);
                            try
                            {
                                this.Cursor = Cursors.WaitCursor;
                                // Only the changed rows are sent. The reply is a message string,
                                // and any reply containing 失败 is treated as a failure.
                                string tmpResult = truckType.UpdateTruckTypes(truckTypes.GetChanges());
                                this.Cursor = Cursors.Default;
                                if (tmpResult.IndexOf("失败") == -1)
                                {
                                    // AcceptChanges runs only after a successful reply; on failure
                                    // the pending changes stay in place, so a later save or cancel
                                    // still sees them.
                                    truckTypes.AcceptChanges();
                                    MessageBox.Show(tmpResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show(tmpResult, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // This break leaves the whole switch, skipping the navigator
                                    // refresh below.
                                    break;
                                }
                            }
                            catch (Exception err)
                            {
                                this.Cursor = Cursors.Default;
                                MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            }
                        }
                        // After AcceptChanges, deleted rows are gone, so the full row count equals
                        // the undeleted count here.
                        int RowCount = truckTypes.Tables["TruckTypes"].Rows.Count;
                        if (RowCount == 0)
                            txtNavigation.Text = UpdateNavigator(0, RowCount, "种车辆类别");
                        else
                            txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, RowCount, "种车辆类别");
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 7:
                    //cancel
                    MoveCurrencyCell(this.BindingContext, dg, truckTypes, "TruckTypes");
                    try
                    {
                        if (this.CheckChanged(this.BindingContext, truckTypes, "TruckTypes"))
                        {

                            // RejectChanges returns the table to its last loaded or saved state:
                            // added rows disappear and deleted rows come back.
                            truckTypes.RejectChanges();
                            txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(truckTypes, "TruckTypes"), "种车辆类别");
                        }
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case 8:
                    //print
                    MoveCurrencyCell(this.BindingContext, dg, truckTypes, "TruckTypes");
                    // The working directory is captured here and restored in finally, so relative
                    // report paths resolve the same way on the next print.
                    string dir = System.IO.Directory.GetCurrentDirectory();
                    try
                    {
                        string reportname = "";
                        // The report is looked up relative to the working directory, first beside
                        // it and then two levels up; when neither exists, printing stops with a
                        // warning.
                        if (System.IO.File.Exists("CrystalReport\\crtTruckTypeInput.rpt"))
                            reportname = "CrystalReport\\crtTruckTypeInput.rpt";
                        else if (System.IO.File.Exists("..\\..\\CrystalReport\\crtTruckTypeInput.rpt"))
                            reportname = "..\\..\\CrystalReport\\crtTruckTypeInput.rpt";
                        else
                        {
                            reportname = "";
                            MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        if (truckTypes == null)
                        {
                            MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        // The whole DataSet goes to the report, including unsaved edits, and the
                        // caption is the company header followed by the list title.
                        frmCrystalReport f = new frmCrystalReport(truckTypes, reportname, assist.CompanyReportHeader + "车辆类别列表");
                        f.ShowDialog();
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // The finally runs on every break above as well, so the directory is
                        // restored even when no report was shown.
                        System.IO.Directory.SetCurrentDirectory(dir);
                    }
                    break;
                case 9:
                    //exit
                    if (!isError)
                    {
                        MoveCurrencyCell(this.BindingContext, dg, truckTypes, "TruckTypes");
                        if (this.CheckChanged(this.BindingContext, truckTypes, "TruckTypes"))
                        {
                            // Yes saves and closes, No discards and closes, and Cancel keeps the
                            // form open with its edits.
                            DialogResult result = MessageBox.Show("记录还未保存, 是否要保存", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                UpdateTrace(truckTypes, "TruckTypes", assist.EmployeeId);
                                try
                                {
                                    this.Cursor = Cursors.WaitCursor;
                                    string tmpResult = truckType.UpdateTruckTypes(truckTypes.GetChanges());
                                    this.Cursor = Cursors.Default;
                                    // Unlike the save button, this path does not call
                                    // AcceptChanges, because the form closes right after a
                                    // successful save.
                                    if (tmpResult.IndexOf("失败") == -1)
                                        MessageBox.Show(tmpResult, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    else
                                    {
                                        MessageBox.Show(tmpResult, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        // A failed save keeps the form open and the menus
                                        // disabled, so the user can retry or cancel.
                                        break;
                                    }
                                    // Menus are re-enabled before Close on every exit path,
                                    // restoring what Load disabled.
                                    ClientAssist.EnableMenu(this.MdiParent, assist);
                                    this.Close();
                                }
                                catch (Exception err)
                                {
                                    this.Cursor = Cursors.Default;
                                    MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                }
                            }
                            else if (result == DialogResult.No)
                            {
                                ClientAssist.EnableMenu(this.MdiParent, assist);
                                this.Close();
                            }
                            else
                                break;
                        }
                        else
                        {
                            ClientAssist.EnableMenu(this.MdiParent, assist);
                            this.Close();
                        }
                    }
                    else
                    {
                        ClientAssist.EnableMenu(this.MdiParent, assist);
                        this.Close();
                    }
                    break;
            }
        }
    }
}
