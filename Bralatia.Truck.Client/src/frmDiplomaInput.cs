/*
 * Maintains the company's diploma list in an MDI child form. Load fetches a DataSet through
 * Business.Diplomas and binds a styled DataView of its Diplomas table; the toolbar handler then
 * edits that DataSet in memory. Navigation buttons move the current cell, and add and delete
 * change rows locally. Only Save, or Yes at the close prompt, sends GetChanges to UpdateDiplomas.
 * Navigator totals count only rows that are not deleted, because deleted rows stay in the table
 * until AcceptChanges. Load disables the main menus, and each path that closes the form re-enables
 * them first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Bralatia.Truck.Client
{
	public class frmDiplomaInput : frmSuperChild0
	{
		private System.ComponentModel.Container components = null;
        private Bralatia.Truck.Business.Diplomas diploma = new Bralatia.Truck.Business.Diplomas();
		/// <summary>
		/// Null until Load succeeds; it holds pending row changes until Save accepts them or
		/// Refresh rejects them.
		/// </summary>
		private DataSet diplomas = null;

		/// <summary>
		/// The form becomes an MDI child of the given main form; the Assist supplies the company
		/// id, employee id, key generation and report header used throughout.
		/// </summary>
		public frmDiplomaInput(frmMain parent,Business.Assist iAssist)
		{ 
 			InitializeComponent();
			this.MdiParent   = parent;
			assist  	= iAssist;
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null) components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDiplomaInput));
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            // 
            // txtNavigation
            // 
            this.txtNavigation.Location = new System.Drawing.Point(280, 424);
            this.txtNavigation.Name = "txtNavigation";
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
            this.dg.CaptionText = "                          学历列表";
            this.dg.Location = new System.Drawing.Point(0, 0);
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(392, 368);
            this.dg.CurrentCellChanged += new System.EventHandler(this.dg_CurrentCellChanged);
            // 
            // txtQuery
            // 
            this.txtQuery.Location = new System.Drawing.Point(64, 424);
            this.txtQuery.Name = "txtQuery";
            this.lblQuery.Location = new System.Drawing.Point(8, 427);
            this.lblQuery.Name = "lblQuery";
            // 
            // pn
            // 
            this.pn.Name = "pn";
            this.pn.Size = new System.Drawing.Size(392, 368);
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            // 
            // frmDiplomaInput
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(408, 453);
            this.Name = "frmDiplomaInput";
            this.Text = "学历资料设置";
            this.Load += new System.EventHandler(this.frmDiplomaInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

 		}

		private void frmDiplomaInput_Load(object sender, System.EventArgs e)
		{
			// Menus stay disabled while this form is open; every close path in case 9 calls
			// EnableMenu to undo this.
			ClientAssist.UnableMenu(this.MdiParent,assist);

			//从业务层取出学历列表(通过网格绑定显示)
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// Only the current company's diplomas are loaded; the cursor is reset on both the
				// success and the catch path, so a failed call does not leave the wait cursor
				// showing.
				diplomas = diploma.GetDiplomas(assist.CompanyId);
				this.Cursor = Cursors.Default;
			}
			catch(Exception exp)
			{
				this.Cursor = Cursors.Default;
				System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// isError is set so that the close button later closes without checking for
				// unsaved changes.
				ZeroButton(tb); isError  =true;
				return;
			}
			// A null result without an exception is also treated as a database error, with the
			// same isError handling.
			if(diplomas == null)
			{
				System.Windows.Forms.MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb); isError  =true;
			}
			else
			{
				try
				{
					CreateStyles(dg);
					dv= new DataView(diplomas.Tables["Diplomas"]);
                    // New rows cannot be typed into the grid's blank row; they are created only by
                    // the add button, which fills in the key and audit columns.
                    dv.AllowNew = false;
					dg.DataSource = dv;
					int recordcount=diplomas.Tables["Diplomas"].Rows.Count;
					// The navigator starts at position 1 of n, or at 0 of 0 for an empty table.
					if (recordcount==0)
						txtNavigation.Text = UpdateNavigator(0,recordcount,"种学历");
					else
						txtNavigation.Text = UpdateNavigator(1,recordcount,"种学历");
				}
				catch (Exception exp)
				{
					System.Windows.Forms.MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					ZeroButton(tb); isError  =true;
				}
			}
		}
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle style = new DataGridTableStyle();
			style.MappingName = "Diplomas";
			style.HeaderBackColor = System.Drawing.Color.FromArgb(225,243,255); 

			DataGridTextBoxColumn	 column0 = new DataGridTextBoxColumn();
			column0.HeaderText   = "学历编号";
			column0.MappingName  = "DiplomaId";
			// Width 0 hides the key but keeps it as grid column 0, which the delete button reads
			// to find the matching DataRow; column 1 then holds the name.
			column0.Width        = 0; 
			column0.NullText	 = "";
 			column0.Alignment    = HorizontalAlignment.Left;
 			column0.ReadOnly     = true;
	
			DataGridTextBoxColumn	 column1 = new DataGridTextBoxColumn();
			column1.HeaderText   = "学历名称";
			column1.MappingName  = "DiplomaName";
			column1.Width        = 100;
			column1.NullText	 = "";
 			column1.Alignment    = HorizontalAlignment.Left;

			DataGridTextBoxColumn	 column2 = new DataGridTextBoxColumn();
			column2.HeaderText   = "学历级别";
			column2.MappingName  = "DiplomaGrade";
			column2.Width        = 60;
			column2.NullText	 = "";
 			column2.Alignment    = HorizontalAlignment.Left;

			DataGridTextBoxColumn	 column3 = new DataGridTextBoxColumn();
			column3.HeaderText   = "备注信息";
			column3.MappingName  = "Remark";
			column3.Width        = 170;
			column3.NullText	 = "";
 			column3.Alignment    = HorizontalAlignment.Left;

			style.GridColumnStyles.AddRange( new DataGridColumnStyle[] { column0, column1, column2, column3} );
			dg.TableStyles.Add( style );
		}

		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// RowNumber is zero-based, so the third row shows as 3; the total counts only
				// undeleted rows, to match what the view displays.
				if (diplomas != null) 
					txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(diplomas,"Diplomas"),"种学历");
			}
			catch (Exception exp)
			{
				System.Windows.Forms.MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}

		}
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			DataRow dr;
			int recordCount;
			DataRow newDr;
			string responseString;
			int i;
			string directoryName;
			string reportPath;
			frmCrystalReport frmReport;
			DialogResult dialogResult;
			// Cases follow the toolbar's button order, so reordering the buttons requires
			// reordering these cases.
			switch( tb.Buttons.IndexOf(e.Button) )
			{ 
				case 0:	//第一条统览
					try
					{
						dg.CurrentCell = new DataGridCell(0,dg.CurrentCell.ColumnNumber);
					}
					catch (Exception exp)
					{
						System.Windows.Forms.MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1:		//前页统览
					try
					{
						// Moves back one page, clamped at the first row: with pageCount 10, row 25
						// goes to 15 and row 7 goes to 0.
						if (dg.CurrentCell.RowNumber  >= pageCount)
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber   -  pageCount,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell = new DataGridCell(0,dg.CurrentCell.ColumnNumber);
			 		}
					catch (Exception exp)
					{
						System.Windows.Forms.MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2:		//后页统览
					// With pageCount 10 and 30 undeleted rows, row 3 first snaps to 9; then
					// 29-9=20 exceeds 10, so it advances to 19. From row 22 only 29-22=7 rows
					// remain, at most 10, so it jumps to the last row, 29.
					try
					{
						//若当前行到前面已经不足一页记录了
						if (dg.CurrentCell.RowNumber  <  pageCount && CountUnDeletedRecord(diplomas,"Diplomas") >= pageCount)
							dg.CurrentCell = new DataGridCell(pageCount -1,dg.CurrentCell.ColumnNumber);
						//若当前行到后面已不足一页记录了
						if (CountUnDeletedRecord(diplomas,"Diplomas")-1 - dg.CurrentCell.RowNumber <= pageCount)
							dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(diplomas,"Diplomas")-1,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber  +  pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch (Exception exp)
					{
						System.Windows.Forms.MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3:		//最后一条
					try
					{
						// The last row's index is the undeleted count minus one, matching the rows
						// the view still shows.
						dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(diplomas,"Diplomas")-1,dg.CurrentCell.ColumnNumber);
 					}
					catch (Exception exp)
					{
						System.Windows.Forms.MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4:		//新增
					MoveCurrencyCell(this.BindingContext,dg,diplomas,"Diplomas");
					try
					{
						// The key comes from GetPrimaryKeyByDate, and the company, operator and
						// time are filled in, so the row is complete apart from what the user
						// types.
						newDr = diplomas.Tables["Diplomas"].NewRow();
						newDr["DiplomaId"] = assist.GetPrimaryKeyByDate();
                        newDr["CompanyId"] = assist.CompanyId;
						newDr["Operator"] = assist.EmployeeId;
						newDr["OperationTime"] = System.DateTime.Now;
						// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
						dg.DataSource = null;
						diplomas.Tables["Diplomas"].Rows.Add(newDr);
						dg.DataSource = dv;
						dg.Refresh();
                        // The view has no sort, so the new row is listed last; focus goes to its
                        // index and to column 1, the name, because column 0 is hidden.
                        dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(diplomas, "Diplomas") - 1, 1);
    					txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(diplomas,"Diplomas"),"种学历");
					}
					catch (Exception exp)
					{
						System.Windows.Forms.MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					
					break;
				case 5:		//删除
					MoveCurrencyCell(this.BindingContext,dg,diplomas,"Diplomas");
					try
					{
						// Rows are searched in the table rather than the view, because indices
						// differ once deleted rows are hidden; deleted rows are skipped because
						// reading their fields throws.
						for(i=0; i < diplomas.Tables["Diplomas"].Rows.Count; i++)
						{	
							dr = diplomas.Tables["Diplomas"].Rows[i];
							if (dr.RowState != DataRowState.Deleted  )	//已经删除的不必再删了
								if(dr["DiplomaId"].ToString() == dg[dg.CurrentCell.RowNumber , 0].ToString())
								{
									// Delete marks a loaded row as Deleted for the next save, and
									// removes a row added since the last accept outright; return
									// stops the scan, so only the first row with a matching
									// DiplomaId is removed.
									dr.Delete();
									txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1,CountUnDeletedRecord(diplomas,"Diplomas"),"种学历");
									return;
								}
						}
					}
					catch (Exception exp)
					{
						System.Windows.Forms.MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6:		//保存
					MoveCurrencyCell(this.BindingContext,dg,diplomas,"Diplomas");
					try
					{
						// Nothing is sent when CheckChanged reports no edits; only the navigator
						// is refreshed.
						if (CheckChanged(this.BindingContext,diplomas,"Diplomas"))
						{
							// UpdateTrace is called with the employee id before GetChanges, so
							// anything it writes to the table is part of the changes sent.
							UpdateTrace(diplomas,"Diplomas",assist.EmployeeId);
							try
							{
								this.Cursor = Cursors.WaitCursor;
								responseString = diploma.UpdateDiplomas(diplomas.GetChanges());
								this.Cursor = Cursors.Default;
								// Rejection is reported in the returned text: a response
								// containing the failure word counts as failed. Otherwise
								// AcceptChanges commits the local rows, so the same changes are
								// not sent again.
								if (responseString.IndexOf("失败") == -1)
								{
                                    diplomas.AcceptChanges();
									System.Windows.Forms.MessageBox.Show(responseString,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);								
 								}
								else
								{
									System.Windows.Forms.MessageBox.Show(responseString,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									// On failure the changes stay pending for another try, and the
									// navigator update below is skipped.
									break;
								}
							}
							catch(Exception exp)
							{
								this.Cursor = Cursors.Default;
								System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}
						}
						// Rows.Count is used here; after AcceptChanges, deleted rows have been
						// removed from the table.
						recordCount = diplomas.Tables["Diplomas"].Rows.Count;
					if (recordCount==0)
						txtNavigation.Text = UpdateNavigator(0,recordCount,"种学历");
					else
						txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1,recordCount,"种学历");
					}
					catch (Exception exp)
					{
						System.Windows.Forms.MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}

					break;
				case 7:		//刷新
					MoveCurrencyCell(this.BindingContext,dg,diplomas,"Diplomas");
					try
					{
						if (CheckChanged(this.BindingContext,diplomas,"Diplomas"))
						{
							// Rolls every row back to the last loaded or accepted state, dropping
							// added rows and restoring deleted ones; no data is fetched again from
							// the business layer.
							diplomas.RejectChanges();
							txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1,CountUnDeletedRecord(diplomas,"Diplomas"),"种学历");
 						}

					}
					catch (Exception exp)
					{
						System.Windows.Forms.MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}

					break;
				case 8:		//打印
					MoveCurrencyCell(this.BindingContext,dg,diplomas,"Diplomas");

					// The working directory is saved so that the finally block can restore it on
					// every exit, including the breaks out of the inner try.
					directoryName = System.IO.Directory.GetCurrentDirectory();
					try
					{
						try
						{
							reportPath = "";
							// The report file is looked up relative to the working directory,
							// first directly and then two levels up; if neither exists, printing
							// stops with a warning.
							if (System.IO.File.Exists("CrystalReport\\crtDiplomaInput.rpt"))

								reportPath = "CrystalReport\\crtDiplomaInput.rpt";
							else if (System.IO.File.Exists("..\\..\\CrystalReport\\crtDiplomaInput.rpt"))
								reportPath = "..\\..\\CrystalReport\\crtDiplomaInput.rpt";
							else
							{
								reportPath = "";
								System.Windows.Forms.MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break; 
							}

							if (diplomas == null) 
							{
								System.Windows.Forms.MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break; 
							}

	 						// The whole DataSet, including unsaved edits, goes to the report, with
	 						// the company header put before the title.
	 						frmReport = new frmCrystalReport(diplomas,reportPath,assist.CompanyReportHeader + "学历列表");

							frmReport.ShowDialog();
						}
						catch(Exception exp)
						{
							System.Windows.Forms.MessageBox.Show(exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(directoryName);
					}

					break;
				case 9:		//关闭
					// When loading failed there is nothing to save, so the form just re-enables
					// the menus and closes.
					if (!isError)
					{
						MoveCurrencyCell(this.BindingContext,dg,diplomas,"Diplomas");
						if (CheckChanged(this.BindingContext,diplomas,"Diplomas"))
						{
							// Yes saves and closes only if the save succeeds, No discards the
							// edits and closes, and Cancel leaves the form open with its changes.
							dialogResult = System.Windows.Forms.MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if (dialogResult == DialogResult.Yes)
							{
								UpdateTrace(diplomas,"Diplomas",assist.EmployeeId);
								try
								{
									this.Cursor = Cursors.WaitCursor;
									responseString = diploma.UpdateDiplomas(diplomas.GetChanges());
									this.Cursor = Cursors.Default;
									if (responseString.IndexOf("失败") == -1)
									{
										System.Windows.Forms.MessageBox.Show(responseString,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
										ClientAssist.EnableMenu(this.MdiParent,assist);
										this.Close();
									}
									else
									{
										System.Windows.Forms.MessageBox.Show(responseString,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										break;
									}
 								}
								catch(Exception exp)
								{
									this.Cursor = Cursors.Default;
									System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exp.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							else if(dialogResult == DialogResult.No)
							{
								ClientAssist.EnableMenu(this.MdiParent,assist);
								this.Close();
							}
							else
							{
								break;
							}
						}
						else	//若无修改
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
				default:	
					break; 
			}		
		}
 	}
}
