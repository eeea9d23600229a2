/*
 * Shows one company's technical title categories in a DataGrid and lets the toolbar move through
 * the rows, add, delete, save, cancel, print and exit. On load, a TechnicalTypes business object
 * fetches a DataSet for assist.CompanyId. Its "TechnicalTypes" table is bound to the grid through
 * the inherited dv DataView with styled columns, and txtNavigation gets a position-of-total text.
 * Edits stay in the local DataSet until Save, or Yes on exit, sends technicalTypes.GetChanges() to
 * UpdateTechnicalTypes, and the reply string decides whether the changes are accepted. A failed
 * load sets isError and calls ZeroButton on the toolbar, so Exit then closes without looking for
 * unsaved rows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.Truck.Business;
using System.Data;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// Grid screen for the company's technical title categories; toolbar buttons are dispatched by their
	/// index, so the order of tb.Buttons inherited from frmSuperChild0 must stay as the switch
	/// below expects.
	/// </summary>
	public class frmTechnicalTypeInput : frmSuperChild0
    {
        /// <summary>
        /// Designer container; Dispose disposes it only when it is non-null.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Business object used for both the initial fetch and every save; technicalTypes stays
        /// null until the load returns a DataSet.
        /// </summary>
        private TechnicalTypes technicalType = new TechnicalTypes();
        private DataSet technicalTypes = null;
        
        /// <summary>
        /// InitializeComponent runs first so the inherited controls exist; assist must be set here
        /// because the Load handler reads assist.CompanyId.
        /// </summary>
        public frmTechnicalTypeInput(frmMain parent , Assist iAssist)
        {
            InitializeComponent();
            this.MdiParent = parent ;
            assist = iAssist;
        }
        
		/// <summary>
		/// Releases the designer container on an explicit dispose, then lets the base form release
		/// its own resources.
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
		/// Only configures controls declared in the base form (dg, tb, txtNavigation and the query
		/// box) and wires the toolbar click, grid cell change and form Load handlers.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTechnicalTypeInput));
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.txtNavigation.Location = new System.Drawing.Point(280, 424);
            this.txtNavigation.Name = "txtNavigation";
            this.lblNavigation.Location = new System.Drawing.Point(224, 427);
            this.lblNavigation.Name = "lblNavigation";
            this.tb.Name = "tb";
            this.tb.Size = new System.Drawing.Size(408, 42);
            this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
            this.dg.CaptionText = "                       职称类别列表";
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
            this.Name = "frmTechnicalTypeInput";
            this.Text = "职称类别设置";
            this.Load += new System.EventHandler(this.frmTechnicalTypeInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
        }
		
		#endregion Windows 窗体设计器生成的代码

        private void frmTechnicalTypeInput_Load(object sender, System.EventArgs e)
        {
            // Paired with ClientAssist.EnableMenu, which every closing path of the Exit button
            // calls.
            ClientAssist.UnableMenu(this.MdiParent , assist);
            try
            {
                // There is no finally block, so the cursor is reset separately on the success line
                // and in the catch.
                this.Cursor = Cursors.WaitCursor;
                technicalTypes = technicalType.GetTechnicalTypes(assist.CompanyId);
                this.Cursor = Cursors.Default;
            }
            catch(Exception err)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ZeroButton(tb);
                isError = true;
                return;
            }
            // A null DataSet without an exception is reported as a database error and handled like
            // a failed fetch: buttons zeroed and isError set.
            if (technicalTypes == null)
            {
                MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ZeroButton(tb);
                isError = true;
                return;
            }
            try
            {
                CreateStyles(dg);
                // AllowNew is false so the grid shows no blank append row; new rows come only from
                // toolbar button 4.
                dv = new DataView(technicalTypes.Tables["TechnicalTypes"]);
                dv.AllowNew = false;
                dg.DataSource = dv;
                // Starts the navigator on the first row. With 5 rows it shows position 1 of 5, and
                // an empty table shows 0 of 0.
                int num = technicalTypes.Tables["TechnicalTypes"].Rows.Count;
                if (num == 0)
                    txtNavigation.Text = UpdateNavigator(0 , num ,"个职称类别");
                else
                    txtNavigation.Text = UpdateNavigator(1 , num ,"个职称类别");
            }
            catch (Exception err)
            {
                MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ZeroButton(tb);
                isError = true;
            }
        }
        
        /// <summary>
        /// Columns are bound by MappingName, so these strings must match the column names of the
        /// "TechnicalTypes" table.
        /// </summary>
        private void CreateStyles(DataGrid dg)
        {
            DataGridTableStyle dgTableStyle = new DataGridTableStyle();
            dgTableStyle.MappingName = "TechnicalTypes";
            dgTableStyle.HeaderBackColor = Color.FromArgb(225, 243, 255);

            DataGridTextBoxColumn dgCloumn2 = new DataGridTextBoxColumn();
            dgCloumn2.HeaderText = "职称类别编号";
            dgCloumn2.MappingName = "TechnicalTypeId";
            // A width of 0 hides the key column but keeps it as column 0, which the Delete button
            // reads through dg[row, 0] to find the row to remove.
            dgCloumn2.Width = 0;
            dgCloumn2.NullText = "";
            dgCloumn2.Alignment = HorizontalAlignment.Left;
            dgCloumn2.ReadOnly = true;

            DataGridTextBoxColumn dgCloumn3 = new DataGridTextBoxColumn();
            dgCloumn3.HeaderText = "职称类别名称";
            dgCloumn3.MappingName = "TechnicalTypeName";
            dgCloumn3.Width = 120;
            dgCloumn3.NullText = "";
            dgCloumn3.Alignment = HorizontalAlignment.Left;

            DataGridTextBoxColumn dgCloumn4 = new DataGridTextBoxColumn();
            dgCloumn4.HeaderText = "备注信息";
            dgCloumn4.MappingName = "Remark";
            dgCloumn4.Width = 210;
            dgCloumn4.NullText = "";
            dgCloumn4.Alignment = HorizontalAlignment.Left;

            // The AddRange order fixes the column indices: 0 is the id, 1 the name, 2 the remark.
            // The Add button therefore places the cursor in column 1.
            dgTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {dgCloumn2, dgCloumn3, dgCloumn4});
            dg.TableStyles.Add(dgTableStyle);
		}
        
        /// <summary>
        /// Keeps the navigator in step with the selection, showing the 1-based row number against
        /// CountUnDeletedRecord, so rows marked deleted are not counted.
        /// </summary>
        private void dg_CurrentCellChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Skipped when the load failed and technicalTypes is still null.
                if (technicalTypes != null)
                    txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(technicalTypes , "TechnicalTypes"),"个职称类别");
            }
            catch(Exception err)
            {
                MessageBox.Show(err.Message , "错误" , MessageBoxButtons.OK , MessageBoxIcon.Error);
            }
        }

        private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            DataRow newRow;		
            // The button's position in tb.Buttons picks the action, so reordering the inherited
            // buttons changes what each one does.
            switch (tb.Buttons.IndexOf(e.Button))
            {
                #region case 0 到记录头
                case 0:
                    try
                    {
                        // Keeps the current column and only moves to the first row.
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
                        // Moves up one page of pageCount rows, clamped at row 0. With pageCount
                        // 10, row 4 goes to 0 and row 25 goes to 15.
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
                        // Two steps. From inside the first page it first jumps to row pageCount -
                        // 1, then the second test measures from that new row. With pageCount 10
                        // and 30 rows, row 3 goes to 9, then to 19. With 15 rows, row 3 goes to 9,
                        // and since 14 - 9 <= 10 it ends at row 14.
                        if (dg.CurrentCell.RowNumber < pageCount && CountUnDeletedRecord(technicalTypes , "TechnicalTypes") >= pageCount)
                            dg.CurrentCell = new DataGridCell(pageCount - 1 , dg.CurrentCell.ColumnNumber);
                        if ((CountUnDeletedRecord(technicalTypes , "TechnicalTypes") - 1) - dg.CurrentCell.RowNumber <= pageCount)
                            dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(technicalTypes , "TechnicalTypes") - 1 , dg.CurrentCell.ColumnNumber);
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
                        // Goes to the last row that is not deleted; an empty table gives index -1,
                        // and any exception from that is shown in the message box.
                        dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(technicalTypes , "TechnicalTypes") - 1 , dg.CurrentCell.ColumnNumber);
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message , "错误" , MessageBoxButtons.OK , MessageBoxIcon.Error);
                    }
                    break;
                #endregion 

                #region case 4 增加
                case 4:
                    // Add, Delete, Save, Cancel, Print and Exit all call MoveCurrencyCell before
                    // they touch the DataSet.
                    MoveCurrencyCell( BindingContext , dg , technicalTypes , "TechnicalTypes");
                    try
                    {              
                        newRow = technicalTypes.Tables["TechnicalTypes"].NewRow();
                        // The key comes from assist.GetPrimaryKeyByDate. CompanyId, Operator and
                        // OperationTime are filled in so the row is tied to the current company
                        // and user before it is shown.
                        newRow["TechnicalTypeId"] = assist.GetPrimaryKeyByDate();
                        newRow["CompanyId"] = assist.CompanyId;
                        newRow["Operator"] = assist.EmployeeId;
                        newRow["OperationTime"] = DateTime.Now;
                        // Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
                        dg.DataSource = null;
                        technicalTypes.Tables["TechnicalTypes"].Rows.Add(newRow);
                        // Rebinds the same dv after the row is added, then selects the new last
                        // row in the name column, since column 0 is hidden.
                        dg.DataSource = dv;
                        dg.Refresh();
                        dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(technicalTypes , "TechnicalTypes") - 1 , 1);
                        txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(technicalTypes , "TechnicalTypes"),"个职称类别");
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                #endregion 
	
                #region case 5 删除
                case 5:
                    MoveCurrencyCell( BindingContext , dg , technicalTypes , "TechnicalTypes");
                    try
                    {
                        // Scans the whole table and skips rows already in Deleted state, because
                        // reading fields of a deleted DataRow throws. The match compares the id
                        // with the hidden column 0 of the grid's current row.
                        for (int i = 0;i < technicalTypes.Tables["TechnicalTypes"].Rows.Count;i++)
                        {
                            newRow = technicalTypes.Tables["TechnicalTypes"].Rows[i];
                            if (newRow.RowState != DataRowState.Deleted)
                                if (newRow["TechnicalTypeId"].ToString() == dg[dg.CurrentCell.RowNumber , 0].ToString())
                                {
                                    // Delete removes a row added since the last accept outright; a
                                    // loaded row is only marked Deleted until Save or Cancel. The
                                    // loop stops after the first match.
                                    newRow.Delete();
                                    txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(technicalTypes , "TechnicalTypes"),"个职称类别");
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
                    MoveCurrencyCell( BindingContext , dg , technicalTypes , "TechnicalTypes");
                    try
                    {
                        // Nothing is sent when CheckChanged reports no changes; the navigator is
                        // still refreshed below.
                        if (CheckChanged(BindingContext , technicalTypes , "TechnicalTypes"))
                        {
                            // Runs before GetChanges, so anything UpdateTrace writes into the
                            // table is part of the change set sent to the server.
                            UpdateTrace(technicalTypes , "TechnicalTypes", assist.EmployeeId );
                            try
                            {
                                this.Cursor = Cursors.WaitCursor;
                                string result = technicalType.UpdateTechnicalTypes(technicalTypes.GetChanges());
                                this.Cursor = Cursors.Default;
                                // Success is judged only by the reply string not containing 失败.
                                // Only then does AcceptChanges clear the row states, so the same
                                // changes are not sent again.
                                if (result.IndexOf("失败") == -1)
                                {
                                    technicalTypes.AcceptChanges();
                                    MessageBox.Show(result , "提示" , MessageBoxButtons.OK , MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show(result , "错误" , MessageBoxButtons.OK , MessageBoxIcon.Error);
                                    // On failure the changes stay pending and the navigator is
                                    // left as it was.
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
                        // Uses Rows.Count rather than CountUnDeletedRecord; after a successful
                        // AcceptChanges no deleted rows remain to be counted.
                        int num = technicalTypes.Tables["TechnicalTypes"].Rows.Count;
                        if (num == 0)
                            txtNavigation.Text = UpdateNavigator(0, num,"个职称类别");
                        else
                            txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, num ,"个职称类别");
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message , "错误" , MessageBoxButtons.OK , MessageBoxIcon.Error);
                    }
                    break;
                #endregion 

                #region case 7 取消
                case 7:
                    MoveCurrencyCell( BindingContext , dg , technicalTypes , "TechnicalTypes");
                    try
                    {
                        if (CheckChanged(BindingContext , technicalTypes , "TechnicalTypes"))
                        {
                            // RejectChanges returns the DataSet to its last accepted state: added
                            // rows disappear and deleted rows come back.
                            technicalTypes.RejectChanges();
                            txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(technicalTypes , "TechnicalTypes"),"个职称类别");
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
					MoveCurrencyCell(BindingContext , dg , technicalTypes , "TechnicalTypes");
					// The working directory is saved here and restored in the finally block
					// however this branch ends, including the early breaks.
					string directory = System.IO.Directory.GetCurrentDirectory();
					try
					{
						string rptPath = "";
						// The report file is looked up by relative path, first under the current
						// directory and then two levels up. If it is in neither place the branch
						// stops with a warning.
						if (System.IO.File.Exists("CrystalReport\\crtTechnicalTypeInput.rpt")) 
							rptPath = "CrystalReport\\crtTechnicalTypeInput.rpt"; 
						else if (System.IO.File.Exists("..\\..\\CrystalReport\\crtTechnicalTypeInput.rpt")) 
							rptPath = "..\\..\\CrystalReport\\crtTechnicalTypeInput.rpt"; 
						else 
						{
							rptPath = "";
							MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
						} 
					
						if (technicalTypes == null)
						{
							MessageBox.Show("请先查询数据！" , "提示" , MessageBoxButtons.OK , MessageBoxIcon.Warning);
							break;
						}
					
						// The whole DataSet is passed to the report, titled with
						// assist.CompanyReportHeader, and the viewer is shown modally.
						frmCrystalReport fcr = new frmCrystalReport(technicalTypes , rptPath , assist.CompanyReportHeader + "职称类别列表");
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
                    // After a failed load (isError) the form closes at once without checking for
                    // unsaved changes.
                    if (!isError)
                    {
                        MoveCurrencyCell( BindingContext , dg , technicalTypes , "TechnicalTypes");
                        if (CheckChanged(BindingContext , technicalTypes , "TechnicalTypes")) 
                        {
                            // Yes saves, and closes only if the reply has no 失败. No closes and
                            // discards the edits. Cancel keeps the form open.
                            DialogResult result = MessageBox.Show("记录还未保存, 是否要保存" , "提示" , MessageBoxButtons.YesNoCancel , MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                UpdateTrace(technicalTypes , "TechnicalTypes", assist.EmployeeId );
                                try
                                {
                                    this.Cursor = Cursors.WaitCursor;
                                    string message = technicalType.UpdateTechnicalTypes(technicalTypes.GetChanges());
                                    this.Cursor = Cursors.Default;
                                    if (message.IndexOf("失败") == -1)
                                    {
                                        MessageBox.Show(message , "提示" , MessageBoxButtons.OK , MessageBoxIcon.Information);
                                        // Menus are re-enabled before Close on every exit path,
                                        // undoing the UnableMenu call made on load.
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
