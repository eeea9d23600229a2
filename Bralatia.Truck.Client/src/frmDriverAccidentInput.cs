/*
 * Lets a user maintain the company's driver accident list in a grid. The Load handler fetches the
 * rows for assist.CompanyId into driverAccidents, binds them to the grid through the inherited
 * DataView dv, and disables the parent's menu until an exit path turns it back on. The toolbar
 * handler acts on the clicked button's index: navigation, add, delete, save, revert, print and
 * exit. Every edit stays as pending row state in the DataSet until save sends
 * driverAccidents.GetChanges() to the business object, and it is accepted only if that call
 * succeeds. The isError flag, set when loading fails, lets exit skip the unsaved-changes prompt.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// Entry form for accident records, built on the inherited grid, toolbar and navigation
	/// controls of frmSuperChild0.
	/// </summary>
	public class frmDriverAccidentInput : frmSuperChild0
	{
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Business object used both to fetch the rows at load and to send changed rows on save or
		/// exit.
		/// </summary>
		private Bralatia.Truck.Business.DriverAccidents driverAccident = new Bralatia.Truck.Business.DriverAccidents();
		/// <summary>
		/// Holds the loaded table plus all pending adds, edits and deletes; it stays null if
		/// loading fails, and the cell-change and print paths check for that.
		/// </summary>
		private DataSet driverAccidents = null;

		/// <summary>
		/// The passed Assist supplies the company id, employee id, report header and new primary
		/// keys used by the handlers below.
		/// </summary>
		public frmDriverAccidentInput(frmMain parent,	Bralatia.Truck.Business.Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent = parent;
			assist=iAssist; 
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Configures only the inherited controls and wires the toolbar, grid and Load events; the
		/// form's Name differs from the class name, matching the Load handler's name.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDriverAccidentInput));
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.txtNavigation.Location = new System.Drawing.Point(280, 424);
            this.txtNavigation.Name = "txtNavigation";
            this.lblNavigation.Location = new System.Drawing.Point(224, 427);
            this.lblNavigation.Name = "lblNavigation";
            this.lblNavigation.Size = new System.Drawing.Size(56, 16);
            this.tb.Name = "tb";
            this.tb.Size = new System.Drawing.Size(408, 42);
            this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
            this.dg.CaptionText = "                          事故列表";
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
            this.Name = "frmTruckAccidentInput";
            this.Text = "事故资料设置";
            this.Load += new System.EventHandler(this.frmTruckAccidentInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
        }

		#region 载入时，初始化工具栏
		private void frmTruckAccidentInput_Load(object sender, System.EventArgs e)
		{
			// The menu stays disabled while this form is open; only the exit branch of
			// tb_ButtonClick calls EnableMenu again.
			ClientAssist.UnableMenu(this.MdiParent,assist);
			
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// An exception here means the call itself failed, while a null result is reported
				// separately below as a database error.
				driverAccidents = driverAccident.GetDriverAccidents(assist.CompanyId); 
				this.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// After a failed load the toolbar is passed to ZeroButton and isError is set, so
				// exit later closes without checking for changes.
				ZeroButton(tb);
				isError = true;
				return;
			}
			if (driverAccidents == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ZeroButton(tb);
				isError = true;
			}
			else
			{
				try
				{
					// Styles are added before binding so the "DriverAccidents" mapping applies as
					// soon as the view is shown.
					CreateStyles(dg);
					dv = new DataView(driverAccidents.Tables["DriverAccidents"]);
					// Blocks the grid's own blank new row, so rows enter only through the Add
					// button, which fills the key and audit fields.
					dv.AllowNew = false;
					dg.DataSource = dv;
					// The navigator shows position 0 for an empty table and position 1 otherwise,
					// e.g. 1 of 12.
					int c = driverAccidents.Tables["DriverAccidents"].Rows.Count;
					if (c==0)
						txtNavigation.Text = UpdateNavigator(0, c, "个事故");
					else
						txtNavigation.Text = UpdateNavigator(1, c, "个事故");
				}
				catch( Exception ex )
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					ZeroButton(tb);
					isError = true;
				}
			}				
		}
		#endregion

		#region 创建样式
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dsTable = new DataGridTableStyle();
			
			// Must equal the DataTable name, or the grid ignores this style and shows default
			// columns.
			dsTable.MappingName = "DriverAccidents";
			dsTable.HeaderBackColor = Color.FromArgb(225,243,255);
			
			DataGridTextBoxColumn dsDriverAccidentID = new DataGridTextBoxColumn();
			dsDriverAccidentID.HeaderText ="事故编号";
			dsDriverAccidentID.MappingName ="DriverAccidentId";
			// Width 0 hides the key but keeps it as column 0, which the delete branch reads to
			// find the matching row.
			dsDriverAccidentID.Width =0;
			dsDriverAccidentID.NullText = "";
			dsDriverAccidentID.Alignment = HorizontalAlignment.Left;
			dsDriverAccidentID.ReadOnly = true;
			
			DataGridTextBoxColumn dsDriverAccidentName = new DataGridTextBoxColumn();
			dsDriverAccidentName.HeaderText ="事故名称";
			dsDriverAccidentName.MappingName ="DriverAccidentName";
			dsDriverAccidentName.Width =120;
			dsDriverAccidentName.NullText = "";
			dsDriverAccidentName.Alignment = HorizontalAlignment.Left;			

			DataGridTextBoxColumn dsRemark = new DataGridTextBoxColumn();
			dsRemark.HeaderText ="备注信息";
			dsRemark.MappingName ="Remark";
			dsRemark.Width =210;
			dsRemark.NullText ="";
			dsRemark.Alignment = HorizontalAlignment.Left;	

			dsTable.GridColumnStyles.AddRange(new DataGridColumnStyle[] {dsDriverAccidentID,dsDriverAccidentName,dsRemark});
			dg.TableStyles.Add(dsTable);
		}
		#endregion

		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			#region 当页面位置改变时，修改表格头的文字显示
			try
			{
				if (driverAccidents!=null)
				{
                    // RowNumber is zero-based, so +1 gives the position shown; the total counts
                    // only rows that are not marked deleted.
                    txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(driverAccidents, "DriverAccidents"), "个事故");
				}
			}
			catch( Exception ex )
			{
				MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			#endregion
		}

        #region 工具栏按钮设置的功能
        private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Button order is fixed by the inherited toolbar: 0 first, 1 previous page, 2 next
			// page, 3 last, 4 add, 5 delete, 6 save, 7 revert, 8 print, 9 exit.
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0:	
					#region 第一条记录
					try
					{
						dg.CurrentCell = new DataGridCell(0, dg.CurrentCell.ColumnNumber);
					}
					catch( Exception ex )
					{
						MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
					#endregion
				case 1:
					#region 上一页
					try
					{
						// Moves back pageCount rows, clamped at the top: with pageCount 10, row 25
						// goes to 15 and row 7 goes to 0.
						if (dg.CurrentCell.RowNumber<pageCount)
							dg.CurrentCell = new DataGridCell(0, dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber-pageCount, dg.CurrentCell.ColumnNumber);
					}
					catch( Exception ex )
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
					#endregion
				case 2:
					#region 下一页
					try
					{
						// With 30 live rows and pageCount 10: from row 3 the first step jumps to
						// 9, then 30-1-9=20 exceeds 10 so it lands on 19; from row 22 only 7 rows
						// remain, so it lands on the last row, 29.
						if (dg.CurrentCell.RowNumber<pageCount && 
                            CountUnDeletedRecord(driverAccidents, "DriverAccidents") >= pageCount)
							dg.CurrentCell = new DataGridCell(pageCount - 1, dg.CurrentCell.ColumnNumber);
                        if (CountUnDeletedRecord(driverAccidents, "DriverAccidents") - 1 - dg.CurrentCell.RowNumber <= pageCount)
                            dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(driverAccidents, "DriverAccidents") - 1, dg.CurrentCell.ColumnNumber);
						else						
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber+pageCount, dg.CurrentCell.ColumnNumber);
					}
					catch( Exception ex )
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
					#endregion
				case 3:
					#region 最后一条记录
					try
					{
                        // The last index is the count of rows not marked deleted minus one.
                        dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(driverAccidents, "DriverAccidents") - 1, dg.CurrentCell.ColumnNumber);
					}
					catch( Exception ex )
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
					#endregion
				case 4:
					#region 添加 事故资料录入
                    MoveCurrencyCell(this.BindingContext, dg, driverAccidents, "DriverAccidents");
					try
					{
						DataRow dr = driverAccidents.Tables["DriverAccidents"].NewRow();
                        // The key comes from assist.GetPrimaryKeyByDate, and the company, operator
                        // and time columns are filled before the row is added.
                        dr["DriverAccidentId"] = assist.GetPrimaryKeyByDate();
						dr["CompanyId"]=assist.CompanyId;
						dr["Operator"]=assist.EmployeeId;
						dr["OperationTime"]=System.DateTime.Now;
						// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
						dg.DataSource = null;
						driverAccidents.Tables["DriverAccidents"].Rows.Add(dr);
						// Rebinds the same view, so the new row appears in its existing sort and
						// filter.
						dg.DataSource = dv;
						dg.Refresh();
						// Focuses the new last row at column 1, the name column, since column 0 is
						// hidden.
						dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(driverAccidents, "DriverAccidents") - 1, 1);
						txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(driverAccidents, "DriverAccidents"), "个事故");
					}
					catch( Exception ex )
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
					#endregion
				case 5:
					#region 删除 事故资料录入
                    MoveCurrencyCell(this.BindingContext, dg, driverAccidents, "DriverAccidents");
					try
					{
						// Scans the table for the row whose id equals the hidden id cell of the
						// current grid row.
						for(int i=0;i<driverAccidents.Tables["DriverAccidents"].Rows.Count;i++)
						{
							DataRow dr = driverAccidents.Tables["DriverAccidents"].Rows[i];
							// Fields of a deleted row can't be read, so rows already marked
							// deleted are skipped.
							if (dr.RowState != DataRowState.Deleted) 
							{
								if (dr["DriverAccidentId"].ToString() == dg[dg.CurrentCell.RowNumber,0].ToString())
								{
									dr.Delete();
									txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(driverAccidents, "DriverAccidents"), "个事故");
									// Leaves the handler after the first match, so at most one row
									// is deleted per click.
									return;
								}
							}
						}
					}
					catch( Exception ex )
					{
						MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}					
					break;
					#endregion
				case 6:	
					#region 保存 事故资料录入
                    MoveCurrencyCell(this.BindingContext, dg, driverAccidents, "DriverAccidents");
					try
					{
                        // If nothing changed, no server call is made and only the navigator is
                        // refreshed.
                        if (CheckChanged(this.BindingContext, driverAccidents, "DriverAccidents"))
                        {
                            UpdateTrace(driverAccidents, "DriverAccidents", assist.EmployeeId);
                            try
                            {
                                this.Cursor = Cursors.WaitCursor;
                                // Only the changed rows are sent; success is judged by the reply
                                // text not containing "失败".
                                string ret = driverAccident.UpdateDriverAccidents(driverAccidents.GetChanges());
                                this.Cursor = Cursors.Default;
                                if (ret.IndexOf("失败") == -1)
                                    //表示数据更新成功
                                {
                                    // Accepting only after success keeps a failed save's changes
                                    // pending, so they can be retried or reverted.
                                    driverAccidents.AcceptChanges();
                                    MessageBox.Show(ret, "提示", MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show(ret, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // Breaking here leaves the switch without refreshing the
                                    // navigator.
                                    break;
                                }
                            }
                            catch (Exception e2)
                            {
                                this.Cursor = Cursors.Default;
                                MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + e2.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            }
                        }
                        // Rows.Count includes any rows still marked deleted; after a successful
                        // AcceptChanges those are gone.
                        int c = driverAccidents.Tables["DriverAccidents"].Rows.Count;
                        if (c == 0)
                            txtNavigation.Text = UpdateNavigator(0, c, "个事故");
                        else
                            txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, c, "个事故");
					}
					catch( Exception ex )
					{
						MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
					#endregion
				case 7:
					#region 不保存 事故资料录入
                    MoveCurrencyCell(this.BindingContext, dg, driverAccidents, "DriverAccidents");
					try
					{
						if (CheckChanged(this.BindingContext, driverAccidents, "DriverAccidents"))
						{
							// Undoes every pending change in the DataSet: added rows are dropped
							// and deleted or edited rows are restored.
							driverAccidents.RejectChanges();
							txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(driverAccidents, "DriverAccidents"), "个事故");
						}
					}
					catch( Exception ex )
					{
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
					#endregion
				case 8:	
					#region 打印 事故资料录入
                    MoveCurrencyCell(this.BindingContext, dg, driverAccidents, "DriverAccidents");

                    // Saved and then restored in finally, because the report paths below are
                    // relative to the current directory.
                    string _currentDirectory = System.IO.Directory.GetCurrentDirectory();
                    try
                    {
                        #region 打印事故资料
                        string path = "";
                        // Looks for the report first under the current directory, then two levels
                        // up; if neither exists the print is abandoned with a warning.
                        if (System.IO.File.Exists("CrystalReport\\crtDriverAccidentInput.rpt"))
                            path = "CrystalReport\\crtDriverAccidentInput.rpt";
                        else if (System.IO.File.Exists("..\\..\\CrystalReport\\crtDriverAccidentInput.rpt"))
                            path = "..\\..\\CrystalReport\\crtDriverAccidentInput.rpt";
                        else
                        {
                            path = "";
                            MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        if (driverAccidents == null)
                        {
                            MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        // The report dialog receives the whole DataSet, with the company header
                        // prefixed to the title.
                        frmCrystalReport rptfrmCrystalReport = new frmCrystalReport(
                            driverAccidents, path,
                            assist.CompanyReportHeader + "事故列表");
                        rptfrmCrystalReport.ShowDialog();

                        #endregion
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Runs even after the break statements inside the try.
                        System.IO.Directory.SetCurrentDirectory(_currentDirectory);
                    }
					break;
					#endregion
				case 9:					
                    #region 退出 事故资料录入
                    // After a failed load there is nothing to save, so the form closes at once.
                    if (!isError)
                    {
                        MoveCurrencyCell(this.BindingContext, dg, driverAccidents, "DriverAccidents");

                        if (CheckChanged(this.BindingContext, driverAccidents, "DriverAccidents"))
                        {
                            DialogResult rs = MessageBox.Show("记录还未保存, 是否要保存", "提示",
                                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            // Yes saves and closes only if the save succeeds, No discards changes
                            // and closes, Cancel leaves the form open.
                            if (rs == DialogResult.Yes)
                            {
                                UpdateTrace(driverAccidents, "DriverAccidents", assist.EmployeeId);
                                try
                                {
                                    this.Cursor = Cursors.WaitCursor;
                                    string ret = driverAccident.UpdateDriverAccidents(driverAccidents.GetChanges());
                                    this.Cursor = Cursors.Default;
                                    if (ret.IndexOf("失败") == -1)
                                    {
                                        MessageBox.Show(ret, "提示", MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);
                                        // The menu is re-enabled before Close, undoing UnableMenu
                                        // from Load; every branch that closes the form does the
                                        // same.
                                        ClientAssist.EnableMenu(this.MdiParent, assist);
                                        this.Close();
                                    }
                                    else
                                    {
                                        MessageBox.Show(ret, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        break;
                                    }
                                }
                                catch (Exception e3)
                                {
                                    this.Cursor = Cursors.Default;
                                    MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + e3.Message, "错误",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                }
                            }
                            else if (rs == DialogResult.No)
                            {
                                ClientAssist.EnableMenu(this.MdiParent, assist);
                                this.Close();
                            }
                            else
                            {
                                break;
                            }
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
                #endregion
            }
		}
		#endregion
	}
}
