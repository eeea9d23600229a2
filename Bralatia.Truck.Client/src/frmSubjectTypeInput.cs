/*
 * Maintains one company's list of subject types in an MDI child form. On load it fetches a DataSet
 * through SubjectTypes, binds a DataView of its SubjectTypes table and styles the columns.
 * tb_ButtonClick then handles every toolbar button by its index. Navigation only moves the current
 * cell, and add, delete and cancel change only the local DataSet. Nothing goes to the server until
 * save, or exit answered Yes, sends GetChanges through UpdateSubjectTypes. subjectTypes is the
 * state every handler shares; if loading fails it may stay null, and isError lets exit close
 * without asking about unsaved rows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.Truck.Business;
using System.Data;

namespace Bralatia.Truck.Client
{
	public class frmSubjectTypeInput : frmSuperChild0
    {
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Business object used both for the fetch on load and for sending changes on save or exit.
        /// </summary>
        private SubjectTypes subjectType = new SubjectTypes();
        /// <summary>
        /// Working copy of the fetched rows, null until a fetch returns a DataSet;
        /// dg_CurrentCellChanged and print check for null. Pending adds, edits and deletes build up
        /// here until a successful save accepts them or cancel rejects them.
        /// </summary>
        private DataSet subjectTypes = null;
        
        /// <summary>
        /// Makes the form an MDI child of parent and keeps iAssist in assist, whose company id,
        /// employee id, report header and key generator are read by load, add, save and print.
        /// </summary>
        public frmSubjectTypeInput(frmMain parent , Assist iAssist)
        {
            InitializeComponent();
            this.MdiParent = parent ;
            assist = iAssist;
        }
        
		/// <summary>
		/// Disposes components when it exists, then lets the base form release its own resources.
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
		/// Only adjusts inherited controls (positions, sizes, grid caption, window title) and hooks
		/// up the Load, toolbar-click and current-cell handlers below; BeginInit and EndInit
		/// bracket the changes to dg.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSubjectTypeInput));
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.txtNavigation.Location = new System.Drawing.Point(280, 424);
            this.txtNavigation.Name = "txtNavigation";
            this.lblNavigation.Location = new System.Drawing.Point(224, 427);
            this.lblNavigation.Name = "lblNavigation";
            this.tb.Name = "tb";
            this.tb.Size = new System.Drawing.Size(408, 42);
            this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
            this.dg.CaptionText = "                       专业类别列表";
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
            this.Name = "frmSubjectTypeInput";
            this.Text = "专业类别设置";
            this.Load += new System.EventHandler(this.frmSubjectTypeInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
        }
		
		#endregion Windows 窗体设计器生成的代码

        private void frmSubjectTypeInput_Load(object sender, System.EventArgs e)
        {
            // Turns off the parent's menu while this form is open; each path in the exit button
            // that closes the form calls EnableMenu first to turn it back on.
            ClientAssist.UnableMenu(this.MdiParent , assist);
            try
            {
                this.Cursor = Cursors.WaitCursor;
                subjectTypes = subjectType.GetSubjectTypes(assist.CompanyId);
                this.Cursor = Cursors.Default;
            }
            catch(Exception err)
            {
                // Resets the cursor before showing the message, because the exception skipped the
                // reset that follows the fetch.
                this.Cursor = Cursors.Default;
                MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A failed load zeroes the toolbar and sets isError, so the exit button closes
                // without checking for unsaved changes; the same pair appears on each failure path
                // below.
                ZeroButton(tb);
                isError = true;
                return;
            }
            // A null result with no exception is reported as a database error, not a network
            // error.
            if (subjectTypes == null)
            {
                MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ZeroButton(tb);
                isError = true;
                return;
            }
            try
            {
                // Installs the column layout keyed to the SubjectTypes table name, then binds the
                // grid through dv.
                CreateStyles(dg);
                dv = new DataView(subjectTypes.Tables["SubjectTypes"]);
                // With AllowNew off the view accepts no new rows through binding, so the grid
                // offers no blank append row; rows come only from the add button, which fills in
                // the key and audit columns.
                dv.AllowNew = false;
                dg.DataSource = dv;
                int num = subjectTypes.Tables["SubjectTypes"].Rows.Count;
                // An empty table shows position 0 of 0; otherwise the first row is current, e.g. 1
                // of 5.
                if (num == 0)
                    txtNavigation.Text = UpdateNavigator(0 , num ,"个专业类别");
                else
                    txtNavigation.Text = UpdateNavigator(1 , num ,"个专业类别");
            }
            catch (Exception err)
            {
                // A failure while styling or binding is also treated as a failed load.
                MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ZeroButton(tb);
                isError = true;
            }
        }
        
        /// <summary>
        /// Builds one table style for the SubjectTypes table with three text columns in this order:
        /// id, name, remark. The order matters because the delete button reads the id from grid
        /// column 0 and the add button puts the cursor in column 1.
        /// </summary>
        private void CreateStyles(DataGrid dg)
        {
            DataGridTableStyle dgTableStyle = new DataGridTableStyle();
            dgTableStyle.MappingName = "SubjectTypes";
            dgTableStyle.HeaderBackColor = Color.FromArgb(225, 243, 255);

            DataGridTextBoxColumn dgCloumn2 = new DataGridTextBoxColumn();
            dgCloumn2.HeaderText = "专业类别编号";
            dgCloumn2.MappingName = "SubjectTypeId";
            // Width 0 hides the id while keeping it at index 0 for the delete lookup; ReadOnly
            // means ids are set only by the add button.
            dgCloumn2.Width = 0;
            dgCloumn2.NullText = "";
            dgCloumn2.Alignment = HorizontalAlignment.Left;
            dgCloumn2.ReadOnly = true;

            DataGridTextBoxColumn dgCloumn3 = new DataGridTextBoxColumn();
            dgCloumn3.HeaderText = "专业类别名称";
            dgCloumn3.MappingName = "SubjectTypeName";
            dgCloumn3.Width = 120;
            dgCloumn3.NullText = "";
            dgCloumn3.Alignment = HorizontalAlignment.Left;

            DataGridTextBoxColumn dgCloumn4 = new DataGridTextBoxColumn();
            dgCloumn4.HeaderText = "备注信息";
            dgCloumn4.MappingName = "Remark";
            dgCloumn4.Width = 210;
            dgCloumn4.NullText = "";
            dgCloumn4.Alignment = HorizontalAlignment.Left;

            dgTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {dgCloumn2, dgCloumn3, dgCloumn4});
            dg.TableStyles.Add(dgTableStyle);
		}
        
        /// <summary>
        /// Keeps the position text in step with the current row and counts only rows not marked
        /// deleted; e.g. moving to row index 2 with 7 live rows shows 3 of 7. The null check covers
        /// cell changes when no data has been loaded.
        /// </summary>
        private void dg_CurrentCellChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (subjectTypes != null)
                    txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(subjectTypes , "SubjectTypes"),"个专业类别");
            }
            catch(Exception err)
            {
                MessageBox.Show(err.Message , "错误" , MessageBoxButtons.OK , MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Chooses the action by the clicked button's index in tb.Buttons, so the case numbers
        /// depend on button order: 0–3 navigate, 4 add, 5 delete, 6 save, 7 cancel, 8 print, 9
        /// exit. Exceptions inside the cases' try blocks are shown in a message box and the form
        /// stays open.
        /// </summary>
        private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Holds the new row in add and the loop row in delete.
            DataRow newRow;		
            switch (tb.Buttons.IndexOf(e.Button))
            {
                #region case 0 到记录头
                case 0:
                    try
                    {
                        // Jumps to the first row and keeps the current column.
                        dg.CurrentCell = new DataGridCell(0 , dg.CurrentCell.ColumnNumber);
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message , "错误" , MessageBoxButtons.OK , MessageBoxIcon.Error);
                    }
                    break;
                #endregion 

                #region case 1 上翻页
                case 1:
                    try
                    {
                        // Moves back pageCount rows but not past row 0; e.g. with pageCount 10,
                        // row 15 goes to 5 and row 4 goes to 0.
                        if (dg.CurrentCell.RowNumber < pageCount)
                            dg.CurrentCell = new DataGridCell(0 , dg.CurrentCell.ColumnNumber);
                        else
                            dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber - pageCount , dg.CurrentCell.ColumnNumber);
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message , "错误" , MessageBoxButtons.OK , MessageBoxIcon.Error);
                    }
                    break;
                #endregion 

                #region case 2 下翻页
                case 2:
                    try
                    {
                        // Counts only undeleted rows, because deleted rows stay in the table until
                        // changes are accepted. Traced with pageCount 10 and 25 live rows: from
                        // row 3 the first test moves to row 9, then 24 − 9 = 15 is more than 10,
                        // so it lands on row 19. From row 16 the first test is skipped, and 24 −
                        // 16 = 8 is at most 10, so it lands on the last row, 24.
                        if (dg.CurrentCell.RowNumber < pageCount && CountUnDeletedRecord(subjectTypes , "SubjectTypes") >= pageCount)
                            dg.CurrentCell = new DataGridCell(pageCount - 1 , dg.CurrentCell.ColumnNumber);
                        if ((CountUnDeletedRecord(subjectTypes , "SubjectTypes") - 1) - dg.CurrentCell.RowNumber <= pageCount)
                            dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(subjectTypes , "SubjectTypes") - 1 , dg.CurrentCell.ColumnNumber);
                        else
                            dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber + pageCount , dg.CurrentCell.ColumnNumber);
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message , "错误" , MessageBoxButtons.OK , MessageBoxIcon.Error);
                    }
                    break;
                #endregion 

                #region case 3 到记录尾
                case 3:
                    try
                    {
                        // Index of the last undeleted row, e.g. 24 when 25 rows are live.
                        dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(subjectTypes , "SubjectTypes") - 1 , dg.CurrentCell.ColumnNumber);
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message , "错误" , MessageBoxButtons.OK , MessageBoxIcon.Error);
                    }
                    break;
                #endregion 

                #region case 4 增加
                case 4:
                    MoveCurrencyCell( BindingContext , dg , subjectTypes , "SubjectTypes");
                    try
                    {              
                        // The new row takes its key from assist.GetPrimaryKeyByDate and gets the
                        // company, operator and current time; the user types in the name and
                        // remark.
                        newRow = subjectTypes.Tables["SubjectTypes"].NewRow();
                        newRow["SubjectTypeId"] = assist.GetPrimaryKeyByDate();
                        newRow["CompanyId"] = assist.CompanyId;
                        newRow["Operator"] = assist.EmployeeId;
                        newRow["OperationTime"] = DateTime.Now;
                        // Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
                        dg.DataSource = null;
                        subjectTypes.Tables["SubjectTypes"].Rows.Add(newRow);
                        dg.DataSource = dv;
                        dg.Refresh();
                        // Puts the cursor on the new row, the last live row, in column 1 (the
                        // name), because column 0 is the hidden id.
                        dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(subjectTypes , "SubjectTypes") - 1 , 1);
                        txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(subjectTypes , "SubjectTypes"),"个专业类别");
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                #endregion 
	
                #region case 5 删除
                case 5:
                    MoveCurrencyCell( BindingContext , dg , subjectTypes , "SubjectTypes");
                    try
                    {
                        // Finds the row whose SubjectTypeId matches the hidden column 0 of the
                        // current grid row and marks it deleted. It stays in the table as Deleted
                        // until a save accepts the change or cancel restores the row.
                        for (int i = 0;i < subjectTypes.Tables["SubjectTypes"].Rows.Count;i++)
                        {
                            newRow = subjectTypes.Tables["SubjectTypes"].Rows[i];
                            // Skips deleted rows, because reading the current field values of a
                            // deleted row throws.
                            if (newRow.RowState != DataRowState.Deleted)
                                if (newRow["SubjectTypeId"].ToString() == dg[dg.CurrentCell.RowNumber , 0].ToString())
                                {
                                    newRow.Delete();
                                    txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(subjectTypes , "SubjectTypes"),"个专业类别");
                                    // Stops at the first match.
                                    break;
                                }
                        }
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message , "错误" , MessageBoxButtons.OK , MessageBoxIcon.Error);
                    }
                    break;
                #endregion 

                #region case 6 保存
                case 6:
                    MoveCurrencyCell( BindingContext , dg , subjectTypes , "SubjectTypes");
                    try
                    {
                        // Calls the server only when there are pending changes; otherwise it just
                        // refreshes the position text.
                        if (CheckChanged(BindingContext , subjectTypes , "SubjectTypes"))
                        {
                            // Runs UpdateTrace with the employee id before GetChanges, so anything
                            // it writes to the changed rows goes out with them.
                            UpdateTrace(subjectTypes , "SubjectTypes", assist.EmployeeId );
                            try
                            {
                                this.Cursor = Cursors.WaitCursor;
                                string result = subjectType.UpdateSubjectTypes(subjectTypes.GetChanges());
                                this.Cursor = Cursors.Default;
                                // The reply text is the only failure signal: any message
                                // containing 失败 (failed) counts as failure, and the changes stay
                                // pending so the user can retry or cancel.
                                if (result.IndexOf("失败") == -1)
                                {
                                    // Accepting clears the pending states and removes deleted rows
                                    // from the table, so the next save sends only later edits.
                                    subjectTypes.AcceptChanges();
                                    MessageBox.Show(result , "提示" , MessageBoxButtons.OK , MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show(result , "错误" , MessageBoxButtons.OK , MessageBoxIcon.Error);
                                    // This break leaves the whole switch and skips the position
                                    // update below.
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
                        // Plain Rows.Count is enough here: after a successful save the deleted
                        // rows are gone, and with no changes there were none.
                        int num = subjectTypes.Tables["SubjectTypes"].Rows.Count;
                        if (num == 0)
                            txtNavigation.Text = UpdateNavigator(0, num,"个专业类别");
                        else
                            txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, num ,"个专业类别");
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message , "错误" , MessageBoxButtons.OK , MessageBoxIcon.Error);
                    }
                    break;
                #endregion 

                #region case 7 取消
                case 7:
                    MoveCurrencyCell( BindingContext , dg , subjectTypes , "SubjectTypes");
                    try
                    {
                        if (CheckChanged(BindingContext , subjectTypes , "SubjectTypes"))
                        {
                            // Reverts every change since the load or the last successful save:
                            // added rows are dropped and deleted rows come back.
                            subjectTypes.RejectChanges();
                            txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(subjectTypes , "SubjectTypes"),"个专业类别");
                        }
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message , "错误" , MessageBoxButtons.OK , MessageBoxIcon.Error);
                    }
                    break;
                #endregion 

                #region case 8 打印
                case 8:
					MoveCurrencyCell(BindingContext , dg , subjectTypes , "SubjectTypes");
					// Saved so the finally block can restore the working directory, even on the
					// break paths inside the try.
					string directory = System.IO.Directory.GetCurrentDirectory();
					try
					{
						string rptPath = "";
						// Looks for the report first under the working directory, then two folders
						// up.
						if (System.IO.File.Exists("CrystalReport\\crtSubjectTypeInput.rpt")) 
							rptPath = "CrystalReport\\crtSubjectTypeInput.rpt"; 
						else if (System.IO.File.Exists("..\\..\\CrystalReport\\crtSubjectTypeInput.rpt")) 
							rptPath = "..\\..\\CrystalReport\\crtSubjectTypeInput.rpt"; 
						else 
						{
							rptPath = "";
							MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
						} 
					
						if (subjectTypes == null)
						{
							MessageBox.Show("请先查询数据！" , "提示" , MessageBoxButtons.OK , MessageBoxIcon.Warning);
							break;
						}
					
						// The report receives the whole DataSet, unsaved edits included, with a
						// title that starts with the company's report header.
						frmCrystalReport fcr = new frmCrystalReport(subjectTypes , rptPath , assist.CompanyReportHeader + "专业类别列表");
						fcr.ShowDialog();
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(directory);
					}
                    break;
                #endregion 

                #region case 9 退出
                case 9:
                    // After a failed load the form closes without looking for changes.
                    if (!isError)
                    {
                        MoveCurrencyCell( BindingContext , dg , subjectTypes , "SubjectTypes");
                        if (CheckChanged(BindingContext , subjectTypes , "SubjectTypes")) 
                        {
                            // Yes saves and closes only if the save succeeds; No discards and
                            // closes; Cancel keeps the form open.
                            DialogResult result = MessageBox.Show("记录还未保存, 是否要保存" , "提示" , MessageBoxButtons.YesNoCancel , MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                UpdateTrace(subjectTypes , "SubjectTypes", assist.EmployeeId );
                                try
                                {
                                    this.Cursor = Cursors.WaitCursor;
                                    string message = subjectType.UpdateSubjectTypes(subjectTypes.GetChanges());
                                    this.Cursor = Cursors.Default;
                                    // Same 失败 test as the save button; on failure the form stays
                                    // open with the changes still pending.
                                    if (message.IndexOf("失败") == -1)
                                    {
                                        MessageBox.Show(message , "提示" , MessageBoxButtons.OK , MessageBoxIcon.Information);
                                        ClientAssist.EnableMenu(this.MdiParent , assist);
                                        this.Close();
                                    }
                                    else
                                    {
                                        MessageBox.Show(message , "错误" , MessageBoxButtons.OK , MessageBoxIcon.Error);
                                        break;
                                    }					
                                }
                                catch(Exception err)
                                {
                                    this.Cursor = Cursors.Default;
                                    MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                }
                            }
                            else if(result == DialogResult.No)
                            {
                                ClientAssist.EnableMenu(this.MdiParent , assist);
                                this.Close();
                            }
                            else
                                break;
                        }
                        else
                        {
                            ClientAssist.EnableMenu(this.MdiParent , assist);
                            this.Close();
                        }
                    }
                    else
                    {
                        ClientAssist.EnableMenu(this.MdiParent , assist);
                        this.Close();
                    }
                    break;
                #endregion
            }
        }
    }
}
