/*
 * Lets the user maintain the current company's list of insurance companies in an MDI child form.
 * On load it fetches a DataSet through the InsuranceCompanys business object, binds its
 * InsuranceCompanys table to dg through the DataView dv, and writes a position-and-count string
 * into txtNavigation. tb_ButtonClick dispatches on the clicked button's index: 0–3 move dg's
 * current row, 4–7 add, delete, save or reject rows in the shared insuranceCompanys DataSet, 8
 * opens a report, and 9 closes the form. The isError flag set by a failed load is read only by the
 * exit button, which then closes without prompting to save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
    /// <summary>
    /// Relies on members of frmSuperChild0 such as dg, tb, dv, assist, isError and pageCount, which
    /// the handlers below read or write.
    /// </summary>
    public class frmInsuranceCompanyInput : frmSuperChild0
    {
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// One instance serves the whole form's lifetime: it fetches the list on load and sends
        /// changed rows on save or on exit.
        /// </summary>
        private Bralatia.Truck.Business.InsuranceCompanys insuranceCompany = new Bralatia.Truck.Business.InsuranceCompanys();
        /// <summary>
        /// The working copy that add, delete, save and reject all act on; it stays null if the
        /// fetch throws, which dg_CurrentCellChanged and the report button check.
        /// </summary>
        private System.Data.DataSet insuranceCompanys = null;

        /// <summary>
        /// parent becomes the MDI parent, which load and exit pass to ClientAssist; iAssist
        /// supplies the company id, employee id, key generation and report header used below.
        /// </summary>
        public frmInsuranceCompanyInput(frmMain parent, Bralatia.Truck.Business.Assist iAssist)
        {
            InitializeComponent();
            this.MdiParent = parent;
            assist = iAssist;
        }

        /// <summary>
        /// Only the designer container is disposed here before deferring to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions the inherited controls, wires the toolbar, grid and Load events, and loads the
        /// image list from the form's resources; BeginInit and EndInit on dg bracket the property
        /// changes.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmInsuranceCompanyInput));
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.txtNavigation.Location = new System.Drawing.Point(280, 424);
            this.txtNavigation.Name = "txtNavigation";
            this.lblNavigation.Location = new System.Drawing.Point(224, 427);
            this.lblNavigation.Name = "lblNavigation";
            this.tb.Name = "tb";
            this.tb.Size = new System.Drawing.Size(408, 42);
            this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
            this.dg.CaptionText = "                       保险公司列表";
            this.dg.Location = new System.Drawing.Point(0, 0);
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(392, 368);
            this.dg.CurrentCellChanged += new System.EventHandler(this.dg_CurrentCellChanged);
            this.txtQuery.Location = new System.Drawing.Point(64, 424);
            this.txtQuery.Name = "txtQuery";
            this.lblQuery.Location = new System.Drawing.Point(8, 427);
            this.lblQuery.Name = "lblQuery";
            this.pn.Name = "pn";
            this.pn.Size = new System.Drawing.Size(392, 368);
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(408, 453);
            this.Name = "frmInsuranceCompanyInput";
            this.Text = "保险公司设置";
            this.Load += new System.EventHandler(this.frmInsuranceCompanyInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

        }

        /// <summary>
        /// Disables the parent's menus, then fetches and binds the data. Each of the three failure
        /// paths (exception, null result, binding exception) shows a message, calls ZeroButton(tb),
        /// sets isError and returns, so a later exit closes without a save prompt.
        /// </summary>
        private void frmInsuranceCompanyInput_Load(object sender, System.EventArgs e)
        {
           // 初始化代码
           ClientAssist.UnableMenu(this.MdiParent, assist);
           try
            {
                // There is no finally, so the cursor is reset separately in the success path and
                // in the catch.
                this.Cursor = Cursors.WaitCursor;
                insuranceCompanys = insuranceCompany.GetInsuranceCompanys(assist.CompanyId);
                this.Cursor = Cursors.Default;
           }
            catch (Exception er)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ZeroButton(tb);
                isError = true;
                return;
           }
            // A null result without an exception is reported separately as a database error.
            if (insuranceCompanys == null)
            {
                MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ZeroButton(tb);
                isError = true;
                return;
            }
            try
            {
               // CreateStyles maps columns by the table name InsuranceCompanys, the same table dv
               // wraps.
               CreateStyles(dg);
                dv = new DataView(insuranceCompanys.Tables["InsuranceCompanys"]);
                // Rows can then be added only through the Add button, which stamps key, company
                // and operator fields.
                dv.AllowNew = false;
                dg.DataSource = dv;
                // An empty table shows position 0, otherwise position 1; e.g. 5 rows gives
                // UpdateNavigator(1, 5, ...).
                int n = insuranceCompanys.Tables["InsuranceCompanys"].Rows.Count;
                if (n == 0)
                    this.txtNavigation.Text = UpdateNavigator(0, n, "个保险公司");
                else
                    this.txtNavigation.Text = UpdateNavigator(1, n, "个保险公司");
           }
           catch (Exception er)
           {
               MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
               ZeroButton(tb);
               isError = true;
               return;
            }
        }

        /// <summary>
        /// Builds one table style, mapped by name to the InsuranceCompanys table, with id, name and
        /// remark text columns.
        /// </summary>
        private void CreateStyles(DataGrid dg)
        {
            DataGridTableStyle dgTableStyle1 = new DataGridTableStyle();
            dgTableStyle1.MappingName = "InsuranceCompanys";
            dgTableStyle1.HeaderBackColor = Color.FromArgb(225, 243, 255);       //对DataGtid标题进行美化;
            DataGridTextBoxColumn dgTColumn0 =new DataGridTextBoxColumn();
            dgTColumn0.HeaderText = "保险公司编号";
            dgTColumn0.MappingName = "InsuranceCompanyId";
            // Width 0 hides the id while keeping it as grid column 0, which the delete button
            // reads through dg[row, 0] to find the matching row.
            dgTColumn0.Width = 0;
            dgTColumn0.NullText = "";
            dgTColumn0.Alignment = HorizontalAlignment.Left;
            // The id is set by the Add button from assist.GetPrimaryKeyByDate, so it is not
            // editable in the grid.
            dgTColumn0.ReadOnly = true;
            DataGridTextBoxColumn dgTColumn1 =new DataGridTextBoxColumn();
            dgTColumn1.HeaderText = "保险公司名称";
            dgTColumn1.MappingName = "InsuranceCompanyName";
            dgTColumn1.Width = 120;
            dgTColumn1.NullText = "";
            dgTColumn1.Alignment = HorizontalAlignment.Left;
            DataGridTextBoxColumn dgTColumn2 =new DataGridTextBoxColumn();
            dgTColumn2.HeaderText = "备注信息";
            dgTColumn2.MappingName = "Remark";
            dgTColumn2.Width = 210;
            dgTColumn2.NullText = "";
            dgTColumn2.Alignment = HorizontalAlignment.Left;
            // The order here fixes the column indexes 0, 1, 2; Add selects column 1 (the name) in
            // a new row.
            dgTableStyle1.GridColumnStyles.AddRange(new DataGridColumnStyle[]{dgTColumn0,dgTColumn1,dgTColumn2});
            dg.TableStyles.Add(dgTableStyle1);
        }

        /// <summary>
        /// Converts the zero-based row to a one-based position; the total comes from
        /// CountUnDeletedRecord rather than Rows.Count as in load.
        /// </summary>
        private void dg_CurrentCellChanged(object sender, System.EventArgs e)
        {
			try
			{
				// The event can fire while insuranceCompanys is still null, for example after a
				// failed fetch, so the update is skipped then.
				if (insuranceCompanys != null)
					this.txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(insuranceCompanys,"InsuranceCompanys"), "个保险公司");
			}
			catch(Exception er)
			{
				MessageBox.Show(er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
        }

        private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Actions are chosen by button position in tb, so reordering the toolbar buttons
            // changes which case runs.
            switch(tb.Buttons.IndexOf(e.Button))
            {
                //第一条记录  
                case 0:           
                    try
                    {
                        // Every navigation case keeps the current column and changes only the row.
                        dg.CurrentCell = new DataGridCell(0,dg.CurrentCell.ColumnNumber);
                    }
                    catch(Exception er)
                    {
                        MessageBox.Show(er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                //上按钮
                case 1:
                    try
                    {
                        // Steps back pageCount rows, clamped to row 0; e.g. with pageCount 10, row
                        // 4 goes to 0 and row 25 goes to 15.
                        if (dg.CurrentCell.RowNumber < pageCount)
                        {
                            dg.CurrentCell = new DataGridCell(0,dg.CurrentCell.ColumnNumber);
                        }
                        else
                        {
                            dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber - pageCount,dg.CurrentCell.ColumnNumber);
                        }
                    }
                    catch(Exception er)
                    {
                        MessageBox.Show(er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
               
                    break;
                //下按钮
                case 2:
                    try
                    {
                        // From the first page it first jumps to row pageCount-1 when there are at
                        // least that many live rows; the step below then starts from that new row.
                        if (dg.CurrentCell.RowNumber < pageCount)
                        {
                            if (CountUnDeletedRecord(insuranceCompanys,"InsuranceCompanys") >= pageCount)
                            {
                                dg.CurrentCell = new DataGridCell(pageCount-1,dg.CurrentCell.ColumnNumber);
                            }
                        }
                        // If at most pageCount rows lie below, it goes to the last live row; e.g.
                        // pageCount 10 and 15 rows: row 3 goes to 9, then 14-9=5 ≤ 10 so row 14.
                        // With 30 rows: 29-9=20 > 10, so row 19.
                        if (CountUnDeletedRecord(insuranceCompanys,"InsuranceCompanys") -1 - dg.CurrentCell.RowNumber <= pageCount)
                        {
                            dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(insuranceCompanys,"InsuranceCompanys")-1,dg.CurrentCell.ColumnNumber);
                        }
                        else
                        {
                            dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber + pageCount,dg.CurrentCell.ColumnNumber);
                        }
                    }
                    catch(Exception er)
                    {
                        MessageBox.Show(er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
            
                    break;
                //末条记录
                case 3:
                    try
                    {
                        // The last live row is the count minus one, matching the Add button's
                        // placement of new rows.
                        dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(insuranceCompanys,"InsuranceCompanys")-1,dg.CurrentCell.ColumnNumber);
                    }
                    catch(Exception er)
                    {
                        MessageBox.Show(er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
               
                    break;
                //增加按钮
                case 4:
                    // Add, delete, save, reject, report and exit all call MoveCurrencyCell before
                    // touching the table.
                    MoveCurrencyCell(this.BindingContext,dg,insuranceCompanys,"InsuranceCompanys");
                    try
                    {
                        DataRow newRow;
                        newRow = insuranceCompanys.Tables["InsuranceCompanys"].NewRow();
                        // The new row gets a generated key plus company, operator and time stamps
                        // before it is added.
                        newRow["InsuranceCompanyId"] = assist.GetPrimaryKeyByDate();
                        newRow["CompanyId"] = assist.CompanyId;
                        newRow["Operator"] = assist.EmployeeId;
                        newRow["OperationTime"] = System.DateTime.Now;
                        // Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
                        dg.DataSource = null;
                        insuranceCompanys.Tables["InsuranceCompanys"].Rows.Add(newRow);
                        // The same dv is rebound after the add, and Refresh redraws dg with the
                        // new row.
                        dg.DataSource = dv;
                        dg.Refresh();
                        // dv has no sort, so the appended row is last; e.g. with 3 live rows it is
                        // row 3, column 1, and the navigator shows 4 of 4.
                        dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(insuranceCompanys,"InsuranceCompanys")-1,1);
                        this.txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(insuranceCompanys,"InsuranceCompanys"), "个保险公司");
                    }
                    catch(Exception er)
                    {
                        MessageBox.Show(er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                //删除按钮
                case 5:
                    MoveCurrencyCell(this.BindingContext,dg,insuranceCompanys,"InsuranceCompanys");
                    try
                    {
                        // Scans rows for the id in column 0 of dg's current row; rows already in
                        // Deleted state are skipped because reading their fields throws.
                        for(int j=0;j < insuranceCompanys.Tables["InsuranceCompanys"].Rows.Count;j++)
                        {
                            DataRow curRow;
                            curRow = insuranceCompanys.Tables["InsuranceCompanys"].Rows[j];
                            if (curRow.RowState != DataRowState.Deleted)
                            {
                                if (curRow["InsuranceCompanyId"].ToString() == dg[dg.CurrentCell.RowNumber,0].ToString())
                                {
                                    // Delete marks an existing row for deletion and removes an
                                    // Added row outright; the server sees it only on save. The
                                    // return stops at the first match.
                                    curRow.Delete();
                                    this.txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(insuranceCompanys,"InsuranceCompanys"), "个保险公司");
                                    return;
                                }
                            }
                        }
                    }
                    catch(Exception er)
                    {
                        MessageBox.Show(er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                
                    break;
                //保存按钮
                case 6:
                    MoveCurrencyCell(this.BindingContext,dg,insuranceCompanys,"InsuranceCompanys");
                    try
                    {
                        // The server is called only when CheckChanged reports changes; otherwise
                        // only the navigator text is refreshed.
                        if (CheckChanged(this.BindingContext,insuranceCompanys,"InsuranceCompanys"))
                        {
                            // UpdateTrace runs before GetChanges, so whatever it writes is part of
                            // the rows sent.
                            UpdateTrace(insuranceCompanys,"InsuranceCompanys",assist.EmployeeId);
                            try
                            {
                                this.Cursor = Cursors.WaitCursor;
                                // Only the changed rows are sent. Success is judged by the reply
                                // string: any reply containing 失败 is treated as failure.
                                string res = insuranceCompany.UpdateInsuranceCompanys(insuranceCompanys.GetChanges());
                                this.Cursor = Cursors.Default;
                                if (res.IndexOf("失败") == -1)
                                {
                                    // AcceptChanges runs only after success, so after a failure
                                    // the pending changes remain for another save or a reject.
                                    insuranceCompanys.AcceptChanges();	
                                    MessageBox.Show(res, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);	
                                }
                                else
                                {
                                    MessageBox.Show(res, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                }
                            }
                            catch(Exception er)
                            {
                                this.Cursor = Cursors.Default;
                                MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            }
                        }
                        // After AcceptChanges, deleted rows are gone from Rows, so Rows.Count here
                        // is the live count.
                        int k = insuranceCompanys.Tables["InsuranceCompanys"].Rows.Count;
                        if (k == 0)
                            this.txtNavigation.Text = UpdateNavigator(0,k, "个保险公司");
                        else
                            this.txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,k, "个保险公司");
                    }
                    catch(Exception er)
                    {
                        MessageBox.Show(er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                //恢复按钮
                case 7:
                    MoveCurrencyCell(this.BindingContext,dg,insuranceCompanys,"InsuranceCompanys");
                    try
                    {
                        if (CheckChanged(this.BindingContext,insuranceCompanys,"InsuranceCompanys"))
                        {
                            // RejectChanges reverts edits, restores deleted rows and drops added
                            // ones, returning the table to its last accepted state.
                            insuranceCompanys.RejectChanges();	
                            this.txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(insuranceCompanys,"InsuranceCompanys"), "个保险公司");
                        }
                    }
                    catch(Exception er)
                    {
                        MessageBox.Show(er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                //报表按钮
                case 8:
                    MoveCurrencyCell(this.BindingContext,dg,insuranceCompanys,"InsuranceCompanys");
                    // The working directory is saved here and restored in finally, so it is the
                    // same after the click whether the dialog completes, throws or is skipped by a
                    // break.
                    string currentPath = System.IO.Directory.GetCurrentDirectory();
                    try
                    {
                        string path;
                        path = "";
                        // The report file is looked up first under CrystalReport in the current
                        // directory, then two levels up; if neither exists, a warning is shown and
                        // the case ends.
                        if (System.IO.File.Exists("CrystalReport\\crtInsuranceCompanyInput.rpt"))
                        {
                            path = "CrystalReport\\crtInsuranceCompanyInput.rpt";
                        }
                        else
                        {
                            if (System.IO.File.Exists("..\\..\\CrystalReport\\crtInsuranceCompanyInput.rpt"))
                            {
                                path = "..\\..\\CrystalReport\\crtInsuranceCompanyInput.rpt";
                            }
                            else
                            {
                                path = "";	
                                MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            }
                        }
                        // This check comes after the file lookup, so a missing file is reported
                        // first.
                        if (insuranceCompanys == null)
                        {
                            MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        // The whole DataSet is passed, with the company's report header prefixed
                        // to the list title.
                        frmCrystalReport f = new frmCrystalReport(insuranceCompanys,path,assist.CompanyReportHeader+"保险公司列表");
                        f.ShowDialog();
                    }
                    catch(Exception er)
                    {
                        MessageBox.Show(er.Message, "错误", MessageBoxButtons.OK,MessageBoxIcon.Error);
                    }
                    finally
                    {
                        System.IO.Directory.SetCurrentDirectory(currentPath);
                    }
                    break;
                //退出按钮
                case 9:
                    // After a failed load the form closes at once, without checking for unsaved
                    // changes.
                    if (isError == false)
                    {
                        MoveCurrencyCell(this.BindingContext,dg,insuranceCompanys,"InsuranceCompanys");
                        if (CheckChanged(this.BindingContext,insuranceCompanys,"InsuranceCompanys"))
                        {
                            // Yes saves and closes only if the save succeeds, No closes and
                            // discards the changes, Cancel leaves the form open.
                            DialogResult result = MessageBox.Show("记录还未保存, 是否要保存", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                UpdateTrace(insuranceCompanys,"InsuranceCompanys",assist.EmployeeId);
                                try
                                {
                                    this.Cursor = Cursors.WaitCursor;
                                    // The same reply-string test as the save button applies;
                                    // AcceptChanges is not called because the form closes on
                                    // success.
                                    string res = insuranceCompany.UpdateInsuranceCompanys(insuranceCompanys.GetChanges());
                                    this.Cursor = Cursors.Default;
                                    if (res.IndexOf("失败") == -1)
                                    {
                                        MessageBox.Show(res, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);	
                                        // Menus are re-enabled before each Close, undoing the
                                        // UnableMenu call made on load.
                                        ClientAssist.EnableMenu(this.MdiParent, assist);
                                        this.Close();	
                                    }
                                    else
                                    {
                                        MessageBox.Show(res, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    }
                                }
                                catch(Exception er)
                                {
                                    this.Cursor = Cursors.Default;
                                    MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + er.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                }
                            }
                            else if (result == DialogResult.No)
                            {
                                // Choosing No closes without sending anything.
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
