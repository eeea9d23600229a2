/*
 * Edits a company's role list in an MDI child window. On load it disables the parent's menus,
 * fetches the company's roles DataSet, hooks a check on RoleId changes and binds the Roles table
 * to a grid through a view. Toolbar buttons, told apart by position, handle paging, adding,
 * deleting, saving, undoing, printing and closing, all working on the in-memory DataSet; only the
 * save button and the close prompt send changes through role.UpdateRoles. The isError flag set
 * when loading fails lets the close button skip the unsaved-change prompt. Every close branch of
 * the close button re-enables the parent's menus.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	public class frmRoleInput : frmSuperChild0
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Fetches the roles on load and sends the pending changes on save and on close.
        /// </summary>
        private Roles role=new Roles();
        /// <summary>
        /// Stays null when loading fails, and the navigation handler and print button check for
        /// that.
        /// </summary>
        private DataSet roles=null;

        public frmRoleInput(frmMain parent, Assist iAssist)
        {
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            this.MdiParent=parent;

            // Supplies the company id, employee id, key generator and report header used by the
            // handlers below.
            assist = iAssist;
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRoleInput));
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
            this.dg.CaptionText = "                          角色列表";
            this.dg.Location = new System.Drawing.Point(0, 0);
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(392, 368);
            this.dg.CurrentCellChanged += new System.EventHandler(this.dg_CurrentCellChanged);
            // 
            // txtQuery
            // 
            this.txtQuery.Location = new System.Drawing.Point(64, 424);
            this.txtQuery.Name = "txtQuery";
            // 
            // lblQuery
            // 
            this.lblQuery.Location = new System.Drawing.Point(8, 427);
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
            // frmRoleInput
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(408, 453);
            this.Name = "frmRoleInput";
            this.Text = "角色资料录入";
            this.Load += new System.EventHandler(this.frmRoleInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

        }
		#endregion

        private void frmRoleInput_Load(object sender, System.EventArgs e)
        {
            // This is paired with ClientAssist.EnableMenu in each branch of the close button that
            // closes the form.
            ClientAssist.UnableMenu(this.MdiParent,assist);          
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The cursor is reset both here and in the catch, because an exception skips the
                // line after the call.
                roles=role.GetRoles(assist.CompanyId);
                this.Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ZeroButton(tb);
                // This lets the close button close the form at once, without looking for unsaved
                // changes.
                isError=true;
                return;
            }

            if (roles==null)
            {
                MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ZeroButton(tb);
                isError=true;
            }
            else
            {
                // The handler is hooked before binding, so RoleId edits made in the grid pass
                // through Roles_ColumnChanged. The key set on rows created by the add button also
                // passes through it.
                roles.Tables["Roles"].ColumnChanged+= new DataColumnChangeEventHandler(Roles_ColumnChanged);
                try
                {
                    CreateStyles(dg);
                    dv = new DataView(roles.Tables["Roles"]) ;
                    // The grid's own blank new row is turned off, so new rows come only from the
                    // add button, which fills the company, the flag columns and the trace fields.
                    dv.AllowNew=false;
                    dg.DataSource = dv;

                    int rowcount = roles.Tables["Roles"].Rows.Count;

                    // An empty table shows position 0 of 0; otherwise the first row is current, at
                    // position 1.
                    if (rowcount == 0)
                        txtNavigation.Text = UpdateNavigator(0, rowcount, "个角色");
                    else
                        txtNavigation.Text = UpdateNavigator(1, rowcount, "个角色");
                }
                catch (Exception err)
                {
                    MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.ZeroButton(tb);
                    isError=true;
                }
            }
        }

        //通过事件控制记录的更新
        private void Roles_ColumnChanged(Object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                // Only role-number changes are checked; every other column can change freely.
                if (e.Column.ColumnName=="RoleId")
                {
                    // 新增按钮给新行（尚未加入表，Detached）设编号时同样只检查是否唯一
                    if (e.Row.RowState==DataRowState.Added || e.Row.RowState==DataRowState.Modified || e.Row.RowState==DataRowState.Detached)
                    {
                        if (!CheckPrimaryKey(roles,"Roles","RoleId",e.Row["RoleId"].ToString()))
                        {
                            MessageBox.Show("新增记录的编号必须非空唯一，并且编号长度不能大于16位！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                            e.Row.CancelEdit();
                        }
                    }
                    else
                    {
                        // Any other row state, such as Unchanged, means a role that is already
                        // saved. Its number is locked, and the row's edit is cancelled.
                        MessageBox.Show("不是新增的记录不能修改角色编号，要修改角色编号请先删除后保存再新增。","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                        e.Row.CancelEdit();
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CreateStyles(DataGrid dg) 
        {
            DataGridTableStyle ts = new DataGridTableStyle();
            // This must match the table name that Load binds, Roles, or the column styles are
            // ignored.
            ts.MappingName = "Roles" ;
            ts.HeaderBackColor = Color.FromArgb(225, 243, 255);

            DataGridTextBoxColumn c1 = new DataGridTextBoxColumn() ;
            c1.HeaderText = "角色编号";
            c1.MappingName = "RoleId" ;
            c1.Width = 105;
            c1.NullText = "";
            c1.Alignment = HorizontalAlignment.Left;

            DataGridTextBoxColumn c2 = new DataGridTextBoxColumn() ;
            c2.HeaderText = "角色名称";
            c2.MappingName = "RoleName";
            c2.Width = 120;
            c2.NullText = "";
            c2.Alignment = HorizontalAlignment.Left;

            DataGridTextBoxColumn c3 = new DataGridTextBoxColumn() ;
            c3.HeaderText = "备注信息";
            c3.MappingName = "Remark";
            c3.Width = 105;
            c3.NullText = "";
            c3.Alignment = HorizontalAlignment.Left;

            ts.GridColumnStyles.AddRange(new DataGridColumnStyle[] {c1, c2, c3});

            dg.TableStyles.Add(ts);
        }

        //记录指针移动时，更新导航框的显示
        private void dg_CurrentCellChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (roles!=null)
                {
                    // RowNumber is zero-based, hence the +1. The total comes from
                    // CountUnDeletedRecord rather than Rows.Count.
                    txtNavigation.Text  = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(roles,"Roles"), "个角色");
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            DataRow newRow;
            string message;

            // Each action is chosen by the button's index in tb.Buttons, so reordering the toolbar
            // changes which action runs.
            switch (tb.Buttons.IndexOf(e.Button))
            {
                case 0://首
                    try
                    {
                        // Keeps the current column while moving to row 0.
                        dg.CurrentCell = new DataGridCell(0, dg.CurrentCell.ColumnNumber);
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;

                case 1://上
                    try
                    {
                        // Goes back one page, stopping at row 0. With pageCount 10, row 7 goes to
                        // row 0 and row 23 goes to row 13.
                        if (dg.CurrentCell.RowNumber < pageCount)
                            dg.CurrentCell = new DataGridCell(0, dg.CurrentCell.ColumnNumber);
                        else
                            dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber - pageCount, dg.CurrentCell.ColumnNumber);
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;

                case 2://下
                    try
                    {
                        // Moves forward one page, stopping at the last row. From the first page it
                        // first goes to that page's last row and then a page on in the same click,
                        // so each click shows the next whole page; with pageCount 10 and 25 rows,
                        // row 5 goes to 19 and row 18 goes to 24.
                        if (dg.CurrentCell.RowNumber < pageCount && CountUnDeletedRecord(roles,"Roles")>=pageCount)
                            dg.CurrentCell = new DataGridCell(pageCount - 1, dg.CurrentCell.ColumnNumber);

                        if (CountUnDeletedRecord(roles,"Roles")-1 - dg.CurrentCell.RowNumber <= pageCount)
                            dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(roles,"Roles")-1, dg.CurrentCell.ColumnNumber);
                        else
                            dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber + pageCount, dg.CurrentCell.ColumnNumber);
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;

                case 3://尾
                    try
                    {
                        // The last row index is the count from CountUnDeletedRecord minus one.
                        dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(roles,"Roles") - 1, dg.CurrentCell.ColumnNumber);
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;

                case 4://增
                    this.MoveCurrencyCell(this.BindingContext,dg,roles,"Roles");

                    try
                    {
                        newRow = roles.Tables["Roles"].NewRow();
                        // Setting the key on the detached row already raises Roles_ColumnChanged,
                        // so the uniqueness check runs before the row is added.
                        newRow["RoleId"] = assist.GetPrimaryKeyByDate() ;
                        newRow["CompanyId"] = assist.CompanyId ;
                        // Columns at indexes 3 through 62, 60 in all, are set to false. The table
                        // must have at least 63 columns; otherwise the indexer throws, the catch
                        // shows the message, and no row is added.
                        for (int i=3;i<63;i++)
                        {
                            newRow[i]=false;
                        }
                        newRow["Operator"] = assist.EmployeeId ;
                        newRow["OperationTime"] = System.DateTime.Now ;

                        roles.Tables["Roles"].Rows.Add(newRow);

                        dg.Refresh();
                        // Puts the current cell on the new row's column 1, the role-name column;
                        // the generated number stays in column 0.
                        dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(roles,"Roles") - 1, 1);
                        txtNavigation.Text  = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(roles,"Roles"), "个角色");
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;

                case 5://删
                    this.MoveCurrencyCell(this.BindingContext,dg,roles,"Roles");

                    try
                    {
                        // Matching is done by RoleId because the grid's row number counts rows of
                        // the view, not of Rows. Rows already marked deleted are skipped, since
                        // their current values can't be read.
                        for (int i = 0; i < roles.Tables["Roles"].Rows.Count; i++)
                        {
                            DataRow dr = roles.Tables["Roles"].Rows[i];

                            if (dr.RowState != DataRowState.Deleted)
                            {
                                if (dr["RoleId"].ToString() == dg[dg.CurrentCell.RowNumber, 0].ToString())
                                {
                                    dr.Delete();
                                    txtNavigation.Text  = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(roles,"Roles"), "个角色");
                                    // Returns after the first match. If no row matches, nothing is
                                    // deleted and the navigator is left unchanged.
                                    return;
                                }
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;

                case 6://存
                    this.MoveCurrencyCell(this.BindingContext,dg,roles,"Roles");

                    try
                    {
                        // When nothing has changed, the server call is skipped and only the
                        // navigator is refreshed.
                        if (this.CheckChanged(this.BindingContext,roles,"Roles"))
                        {
                            // UpdateTrace runs on roles before GetChanges, so whatever it writes
                            // goes out with the changes.
                            this.UpdateTrace(roles,"Roles",assist.EmployeeId);

                            try
                            {
                                this.Cursor = Cursors.WaitCursor;
                                message=role.UpdateRoles(roles.GetChanges());
                                this.Cursor = Cursors.Default;
                                // Success is judged from the message text: a message without 失败
                                // counts as saved. Only then is AcceptChanges called, so the
                                // DataSet holds no pending changes afterwards.
                                if (message.IndexOf("失败") == -1)
                                {
                                    roles.AcceptChanges();
                                    MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    // A failure message containing 冲突 is shown as the role being
                                    // in use and not deletable. Either way, AcceptChanges is not
                                    // called, so the local changes stay pending for undo or retry.
                                    if (message.IndexOf("冲突")!=-1)
                                        MessageBox.Show("本角色正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                                    else 
                                        MessageBox.Show(message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // break leaves the switch, so the navigator refresh below is
                                    // skipped.
                                    break;
                                }
                            }
                            catch (Exception err)
                            {
                                this.Cursor = Cursors.Default;
                                MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            }
                        }

                        // After a successful AcceptChanges, the deleted rows are gone from Rows,
                        // so Rows.Count matches the rows shown.
                        int j = roles.Tables["Roles"].Rows.Count;
                        if (j == 0)
                            txtNavigation.Text = UpdateNavigator(0, j, "个角色");
                        else
                            txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, j, "个角色");
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;

                case 7://退
                    this.MoveCurrencyCell(this.BindingContext,dg,roles,"Roles");

                    try
                    {
                        if (this.CheckChanged(this.BindingContext,roles,"Roles"))
                        {
                            // RejectChanges returns every table in the DataSet to its last
                            // accepted state: deleted rows come back and added rows are dropped.
                            roles.RejectChanges();
                            txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(roles,"Roles"), "个角色");
                        }
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;

                case 8://打印
                    this.MoveCurrencyCell(this.BindingContext,dg,roles,"Roles");
                    // The working directory is captured here and restored in finally, whether
                    // printing succeeds or fails. The report paths below are relative to it.
                    string currentPath=System.IO.Directory.GetCurrentDirectory();
                    try
                    {
                        String reportpath;
                        // Looks for the report file in CrystalReport under the working directory
                        // first, then in CrystalReport two levels up.
                        if (System.IO.File.Exists(@"CrystalReport\crtRoleInput.rpt"))
                            reportpath=@"CrystalReport\crtRoleInput.rpt";
                        else if  (System.IO.File.Exists(@"..\..\CrystalReport\crtRoleInput.rpt"))
                            reportpath=@"..\..\CrystalReport\crtRoleInput.rpt";
                        else
                        {
                            reportpath="";
                            MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                            break;
                        }
				
                        // roles is null only when loading failed or returned nothing.
                        if (roles==null)
                        {
                            MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                            break;
                        }

                        // The whole DataSet is handed to the report, including edits that have not
                        // been saved.
                        frmCrystalReport rp=new frmCrystalReport(roles,reportpath,assist.CompanyReportHeader+"角色列表");
                        rp.ShowDialog();
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        System.IO.Directory.SetCurrentDirectory(currentPath);
                    }

                    break;

                case 9://关
                    // After a failed load the form just closes, with no check for unsaved changes.
                    if (!isError)
                    {
                        this.MoveCurrencyCell(this.BindingContext,dg,roles,"Roles");

                        if (this.CheckChanged(this.BindingContext,roles,"Roles"))
                        {
                            // Yes saves, then closes only if the save succeeds; No discards the
                            // changes and closes; Cancel keeps the form open.
                            DialogResult saveChanges = MessageBox.Show("记录还未保存, 是否要保存", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            if (saveChanges == DialogResult.Yes)
                            {
                                this.UpdateTrace(roles,"Roles",assist.EmployeeId);

                                try
                                {
                                    this.Cursor = Cursors.WaitCursor;
                                    message=role.UpdateRoles(roles.GetChanges());
                                    this.Cursor = Cursors.Default;
                                    // On success the form closes without calling AcceptChanges. A
                                    // failure message or an exception leaves the form open with
                                    // its edits still pending.
                                    if (message.IndexOf("失败") == -1)
                                    {
                                        MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        ClientAssist.EnableMenu(this.MdiParent,assist);
                                        this.Close();
                                    }
                                    else
                                    {
                                        if (message.IndexOf("冲突")!=-1)
                                            MessageBox.Show("本角色正在使用，不得删除！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                                        else 
                                            MessageBox.Show(message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    }
                                }
                                catch (Exception err)
                                {
                                    this.Cursor = Cursors.Default;
                                    MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                }
                            }
                            else if (saveChanges == DialogResult.No)
                            {
                                ClientAssist.EnableMenu(this.MdiParent,assist);
                                this.Close();
                            }
                            else//sve changes == DialogResult.Cancel 
                            {
                                break;
                            }
                        }
                        else
                        {
                            ClientAssist.EnableMenu(this.MdiParent,assist);
                            this.Close();
                        }
                    }
                    else
                    {
                        ClientAssist.EnableMenu(this.MdiParent,assist);
                        this.Close();
                    }

                    break;
            }
        }
	}
}
