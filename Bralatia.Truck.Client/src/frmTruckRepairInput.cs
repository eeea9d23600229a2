/*
 * Shows the current company's repair shops in an editable grid inside the main MDI window, and
 * keeps every edit in one DataSet until the user saves or discards it. Load fetches the rows
 * through the business object, binds a DataView with a table style, and sets isError on any
 * failure. The toolbar handler then uses that same DataSet for navigation, adding, deleting,
 * saving, discarding, printing and closing. Save and exit send only the changed rows back. The
 * parent menu is disabled on load, and every close path in the exit case re-enables it first.
 */
namespace Bralatia.Truck.Client
{
	using System;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;

	/// <summary>
	/// 修理厂家资料输入操作主窗口
	/// </summary>
	public class frmTruckRepairInput: frmSuperChild0
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Business object that fetches the shop list on load and sends the changed rows back on
		/// save or on exit.
		/// </summary>
		private Business.TruckRepairs truckRepair=new Business.TruckRepairs();
		/// <summary>
		/// Holds every row and pending change for the session. It stays null when loading fails,
		/// which is why the grid event and the report action check it for null.
		/// </summary>
		private DataSet truckRepairs=null;

		/// <summary>
		/// default ctor
		/// </summary>
		public frmTruckRepairInput(frmMain parent,Business.Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent=parent;
			// assist is kept in an inherited field. It supplies the company id, the employee id
			// and the report header that the later handlers read.
			assist=iAssist;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckRepairInput));
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            // 
            // txtNavigation
            // 
            this.txtNavigation.Location = new System.Drawing.Point(584, 424);
            this.txtNavigation.Name = "txtNavigation";
            // 
            // lblNavigation
            // 
            this.lblNavigation.Location = new System.Drawing.Point(528, 427);
            this.lblNavigation.Name = "lblNavigation";
            // 
            // tb
            // 
            this.tb.Name = "tb";
            this.tb.Size = new System.Drawing.Size(714, 42);
            this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
            // 
            // dg
            // 
            this.dg.CaptionText = "                                                修理厂家列表";
            this.dg.Location = new System.Drawing.Point(0, 0);
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(696, 368);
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
            this.pn.Size = new System.Drawing.Size(696, 368);
            // 
            // il
            // 
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            // 
            // frmTruckRepairInput
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(714, 453);
            this.Name = "frmTruckRepairInput";
            this.Text = "修理厂家设置";
            this.Load += new System.EventHandler(this.frmTruckRepairInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

        }
		#endregion

		/// <summary>
		/// Disables the parent's menu, fetches the shops, then binds them. Each of the three
		/// failure routes (an exception, a null result, a binding error) shows a message, calls
		/// ZeroButton on the toolbar and sets isError, so the exit button later closes without the
		/// unsaved-changes check.
		/// </summary>
		private void frmTruckRepairInput_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent,assist);
			try
			{
				this.Cursor=Cursors.WaitCursor;
				// Loads only the repair shops of the current company; the result may be null, which is
				// handled below as a database fault.
				truckRepairs=truckRepair.GetTruckRepairs(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception ex)
			{
				// The cursor is reset here as well, because the exception skips the reset that
				// follows the call.
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"
					+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.ZeroButton(tb);
				this.isError=true;
				return;
			}
			if(truckRepairs==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！",
					"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.ZeroButton(tb);
				this.isError=true;
			}
			else
			{
				try
				{
					// The style's MappingName equals the table name "TruckRepairs", which is how
					// the grid matches this column layout to the bound view.
					CreateStyles(dg);
					dv=new DataView(truckRepairs.Tables["TruckRepairs"]);
					// With AllowNew off the grid shows no append row, so new rows enter only
					// through the add button, which fills the key and trace fields.
					dv.AllowNew=false;
					dg.DataSource=dv;
					int count=truckRepairs.Tables["TruckRepairs"].Rows.Count;
					// An empty table shows position 0 of 0; otherwise the navigator starts at row
					// 1, so 12 shops give position 1 of 12.
					if(count==0)
						this.txtNavigation.Text=UpdateNavigator(0,count,"个修理厂家");					
					else
						this.txtNavigation.Text=UpdateNavigator(1,count,"个修理厂家");
				}
				catch(Exception ex2)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex2.Message,
						"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					this.ZeroButton(tb);
					this.isError=true;
				}
			}


		}

		/// <summary>
		/// Builds the single grid layout of seven text columns, in a fixed order that the
		/// index-based reads elsewhere depend on.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dgTableStyle = new DataGridTableStyle();
			dgTableStyle.MappingName = "TruckRepairs";
			dgTableStyle.HeaderBackColor=Color.FromArgb(225,243,255);
			DataGridTextBoxColumn dgTextBoxColumn1 = new DataGridTextBoxColumn();
			dgTextBoxColumn1.HeaderText = "修理厂家编号";
			dgTextBoxColumn1.MappingName = "TruckRepairId";
			// Width 0 hides the id, but it stays grid column 0, which the delete button reads
			// through dg[row,0] to find the matching DataRow.
			dgTextBoxColumn1.Width = 0;
			dgTextBoxColumn1.NullText="";
			dgTextBoxColumn1.Alignment=HorizontalAlignment.Left;
			// The id is read-only because it is generated on add and then used as the match key on
			// delete.
			dgTextBoxColumn1.ReadOnly=true;
			DataGridTextBoxColumn dgTextBoxColumn2 = new DataGridTextBoxColumn();
			dgTextBoxColumn2.HeaderText = "修理厂家名称";
			dgTextBoxColumn2.MappingName = "TruckRepairName";
			dgTextBoxColumn2.Width = 120;
			dgTextBoxColumn2.NullText="";
			dgTextBoxColumn2.Alignment=HorizontalAlignment.Left;
			DataGridTextBoxColumn dgTextBoxColumn3 = new DataGridTextBoxColumn();
			dgTextBoxColumn3.HeaderText = "联系人";
			dgTextBoxColumn3.MappingName = "TruckRepairLinkman";
			dgTextBoxColumn3.Width = 45;
			dgTextBoxColumn3.NullText="";
			dgTextBoxColumn3.Alignment=HorizontalAlignment.Left;
			DataGridTextBoxColumn dgTextBoxColumn4 = new DataGridTextBoxColumn();
			dgTextBoxColumn4.HeaderText = "联系人电话";
			dgTextBoxColumn4.MappingName = "TruckRepairLinkmanPhone";
			dgTextBoxColumn4.Width = 80;
			dgTextBoxColumn4.NullText="";
			dgTextBoxColumn4.Alignment=HorizontalAlignment.Left;
			DataGridTextBoxColumn dgTextBoxColumn5 = new DataGridTextBoxColumn();
			dgTextBoxColumn5.HeaderText = "联系人手机";
			dgTextBoxColumn5.MappingName = "TruckRepairLinkmanHandset";
			dgTextBoxColumn5.Width = 80;
			dgTextBoxColumn5.NullText="";
			dgTextBoxColumn5.Alignment=HorizontalAlignment.Left;
			DataGridTextBoxColumn dgTextBoxColumn6 = new DataGridTextBoxColumn();
			dgTextBoxColumn6.HeaderText = "修理厂家地址";
			dgTextBoxColumn6.MappingName = "TruckRepairAddress";
			dgTextBoxColumn6.Width = 180;
			dgTextBoxColumn6.NullText="";
			dgTextBoxColumn6.Alignment=HorizontalAlignment.Left;
			DataGridTextBoxColumn dgTextBoxColumn7 = new DataGridTextBoxColumn();
			dgTextBoxColumn7.HeaderText = "备注信息";
			dgTextBoxColumn7.MappingName = "Remark";
			dgTextBoxColumn7.Width = 130;
			dgTextBoxColumn7.NullText="";
			dgTextBoxColumn7.Alignment=HorizontalAlignment.Left;
			
			dgTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {dgTextBoxColumn1
																				 ,dgTextBoxColumn2
																				 ,dgTextBoxColumn3
																				 ,dgTextBoxColumn4
																				 ,dgTextBoxColumn5
																				 ,dgTextBoxColumn6
																				,dgTextBoxColumn7});
			dg.TableStyles.Add(dgTableStyle);
		}
		/// <summary>
		/// Shows the zero-based RowNumber plus one against the count from CountUnDeletedRecord.
		/// This is skipped while the data is still null after a failed load.
		/// </summary>
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (truckRepairs!=null)
					this.txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckRepairs,"TruckRepairs"),"个修理厂家");				
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The button's index in the toolbar picks the action, so reordering the toolbar's
			// buttons changes which case runs.
			switch(this.tb.Buttons.IndexOf(e.Button))
			{
				case 0://第一
					try
					{
						dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1://上翻
					try
					{
						// Page up moves pageCount rows up, clamped at row 0: with a pageCount of
						// 10, row 25 goes to 15 and row 7 goes to 0.
						if(dg.CurrentCell.RowNumber<pageCount)
							dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber-pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2://下翻
					try
					{
						// Page down first jumps from the first page to its last row (pageCount-1)
						// when at least a page of records exists, then moves pageCount rows
						// further or clamps to the last record. With a pageCount of 10 and 30
						// records, row 3 jumps to 9 and then to 19; from row 22 the gap 29-22=7 is
						// at most 10, so it goes to 29.
						if(dg.CurrentCell.RowNumber<pageCount&&
							this.CountUnDeletedRecord(truckRepairs,"TruckRepairs")>=this.pageCount)
							dg.CurrentCell=new DataGridCell(pageCount-1,dg.CurrentCell.ColumnNumber);
						if((this.CountUnDeletedRecord(truckRepairs,"TruckRepairs")-1-dg.CurrentCell.RowNumber)<=pageCount)
							dg.CurrentCell=new DataGridCell(this.CountUnDeletedRecord(truckRepairs,"TruckRepairs")-1,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber+pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3://末尾
					try
					{
						// The last record's index is the count from CountUnDeletedRecord minus
						// one.
						dg.CurrentCell=new DataGridCell(this.CountUnDeletedRecord(truckRepairs,"TruckRepairs")-1,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4://增加
					// Like the delete, save, discard, report and exit actions, adding first calls
					// MoveCurrencyCell with the form's BindingContext before the table is read or
					// changed.
					this.MoveCurrencyCell(this.BindingContext,dg,truckRepairs,"TruckRepairs");
					try
					{
						DataRow drnew;
						drnew=truckRepairs.Tables["TruckRepairs"].NewRow();
						// The new row takes its key from assist.GetPrimaryKeyByDate and is stamped
						// with the company, the operator and the current time, so it can be saved
						// without further input.
						drnew["TruckRepairId"]=assist.GetPrimaryKeyByDate();
						drnew["CompanyId"]=assist.CompanyId;
						drnew["Operator"]=assist.EmployeeId;
						drnew["OperationTime"]=DateTime.Now;
						// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
						dg.DataSource=null;
						truckRepairs.Tables["TruckRepairs"].Rows.Add(drnew);
						dg.DataSource=dv;
						dg.Refresh();
						// Focus goes to the last row at column 1, the name column, since column 0
						// is the hidden id. The navigator then reports it, for example as the 6th
						// of 6.
						dg.CurrentCell=new DataGridCell(this.CountUnDeletedRecord(truckRepairs,"TruckRepairs")-1,1);
						this.txtNavigation.Text=this.UpdateNavigator(dg.CurrentCell.RowNumber+1,this.CountUnDeletedRecord(truckRepairs,"TruckRepairs"),"个修理厂家");	
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 5://删除
					this.MoveCurrencyCell(this.BindingContext,dg,truckRepairs,"TruckRepairs");
					try
					{
						// Searches the table for the row whose id equals the hidden id in grid
						// column 0 of the current row. Rows already marked Deleted are skipped,
						// because ADO.NET throws when their current values are read.
						for(int i=0;i<truckRepairs.Tables["TruckRepairs"].Rows.Count;i++)
						{
							DataRow dr=truckRepairs.Tables["TruckRepairs"].Rows[i];
							if(dr.RowState!=DataRowState.Deleted)
								if(dr["TruckRepairId"].ToString()==dg[dg.CurrentCell.RowNumber,0].ToString())
								{
									// Delete only marks a saved row, or removes a row added since
									// the last AcceptChanges. The change therefore reaches the
									// server on save, or is undone by discard. The loop returns
									// after the first match.
									dr.Delete();
									this.txtNavigation.Text=this.UpdateNavigator(dg.CurrentCell.RowNumber+1,this.CountUnDeletedRecord(truckRepairs,"TruckRepairs"),"个修理厂家");	
									return;
								}
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6://保存
					this.MoveCurrencyCell(this.BindingContext,dg,truckRepairs,"TruckRepairs");
					try
					{
						// The server is called only when CheckChanged reports pending edits;
						// otherwise save just refreshes the navigator.
						if(this.CheckChanged(this.BindingContext,truckRepairs,"TruckRepairs"))
						{
							// UpdateTrace runs with the employee id before GetChanges, so whatever
							// it sets is in place when the changed rows are collected.
							this.UpdateTrace(truckRepairs,"TruckRepairs",assist.EmployeeId);
							try
							{
								this.Cursor=Cursors.WaitCursor;
								// Only the changed rows are sent. The reply text decides the
								// outcome: any text containing "失败" counts as failure.
								string return_str=truckRepair.UpdateTruckRepairs(truckRepairs.GetChanges());
								this.Cursor=Cursors.Default;
								if(return_str.IndexOf("失败")==-1)
								{
									// AcceptChanges marks the rows as saved only after a
									// successful reply. On failure they stay pending, so a later
									// save sends them again.
									truckRepairs.AcceptChanges();
									MessageBox.Show(return_str,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(return_str,
										"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									return;
								}
							}
							catch(Exception ex)
							{
								this.Cursor=Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"
									+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								return;
							}
						}
						// After AcceptChanges, rows marked deleted have been removed from the
						// table, so this count no longer includes them.
						int count=truckRepairs.Tables["TruckRepairs"].Rows.Count;
						if(count==0)
							this.txtNavigation.Text=UpdateNavigator(0,count,"个修理厂家");					
						else
							this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,count,"个修理厂家");	

					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 7://放弃
					this.MoveCurrencyCell(this.BindingContext,dg,truckRepairs,"TruckRepairs");
					try
					{
						if(this.CheckChanged(this.BindingContext,truckRepairs,"TruckRepairs"))
						{
							// RejectChanges restores every row of the DataSet to its last accepted
							// state, dropping added rows and restoring deleted ones.
							truckRepairs.RejectChanges();
							this.txtNavigation.Text=this.UpdateNavigator(dg.CurrentCell.RowNumber+1,this.CountUnDeletedRecord(truckRepairs,"TruckRepairs"),"个修理厂家");	
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8://报表
					this.MoveCurrencyCell(this.BindingContext,dg,truckRepairs,"TruckRepairs");
					// The working directory is saved before the report runs and restored in
					// finally, which also runs on the early returns below.
					string str=System.IO.Directory.GetCurrentDirectory();
					try
					{
						string crt_name="";
						// The report file is looked up relative to the working directory, first
						// directly and then two levels up.
						if(System.IO.File.Exists("CrystalReport\\crtTruckRepairInput.rpt"))
							crt_name="CrystalReport\\crtTruckRepairInput.rpt";
						else if(System.IO.File.Exists("..\\..\\CrystalReport\\crtTruckRepairInput.rpt"))
							crt_name="..\\..\\CrystalReport\\crtTruckRepairInput.rpt";
						else
						{
							crt_name="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							return;
						}
						
						if(truckRepairs==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							return;
						}
						//write report
						frmCrystalReport fcrt=new frmCrystalReport(truckRepairs,crt_name,
							assist.CompanyReportHeader+"修理厂家列表");
						fcrt.ShowDialog();
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(str);					
					}
					break;
				case 9://退出
					{
						// After a failed load the data may be null, so the error path closes
						// without checking for unsaved changes.
						if(!this.isError)
						{
							this.MoveCurrencyCell(this.BindingContext,dg,truckRepairs,"TruckRepairs");
							if(this.CheckChanged(this.BindingContext,truckRepairs,"TruckRepairs"))
							{
								// Yes saves and closes only on a successful reply, No closes and
								// drops the edits, and Cancel keeps the form open.
								DialogResult dlr=MessageBox.Show("记录还未保存, 是否要保存","提示",
									MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
								if(dlr==DialogResult.Yes)
								{
									this.UpdateTrace(truckRepairs,"TruckRepairs",assist.EmployeeId);
									try
									{
										this.Cursor=Cursors.WaitCursor;
										string return_str=truckRepair.UpdateTruckRepairs(truckRepairs.GetChanges());
										this.Cursor=Cursors.Default;
										// On a failure reply the form stays open with its edits
										// still pending.
										if(return_str.IndexOf("失败")==-1)
										{
											MessageBox.Show(return_str,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
											ClientAssist.EnableMenu(this.MdiParent,assist);
											Close();				
										}
										else
										{
											MessageBox.Show(return_str,
												"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
											return;
										}
									}
									catch(Exception ex)
									{
										this.Cursor=Cursors.Default;
										MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"
											+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										return;
									}
								}
								else if(dlr==DialogResult.No)//用户选择不保存直接退出
								{
									ClientAssist.EnableMenu(this.MdiParent,assist);
									Close();
								}
								else//用户选择取消
									return;
							}
							else//操作还没有变化直接退出
							{
								ClientAssist.EnableMenu(this.MdiParent,assist);
								Close();
							}
						}
						else //当有错误是直接退出
						{
							ClientAssist.EnableMenu(this.MdiParent,assist);
							Close();
						}
						break;
					}
			}		

		}		
		
	}
}
