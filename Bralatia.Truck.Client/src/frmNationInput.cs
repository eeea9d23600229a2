/*
 * Maintains the company's nation records in an editable grid shown inside the main MDI window.
 * Load fetches a DataSet through Nations.GetNations for assist.CompanyId and binds its "Nations"
 * table through a DataView. Toolbar buttons then move the current row or add, delete, save,
 * cancel, print or exit. Edits stay in the DataSet until a save, which sends only GetChanges() to
 * Nations.UpdateNations and accepts the changes locally when the reply text lacks "失败". Menus are
 * disabled on load and re-enabled by the exit paths just before closing.
 */
namespace Bralatia.Truck.Client
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Data;
	using System.IO;
	using System.Windows.Forms;
	using System.Resources;
	using Bralatia.Truck.Business;

	public class frmNationInput : Bralatia.Truck.Client.frmSuperChild0
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// nation is used for both the fetch and the update; nations holds the loaded DataSet and
		/// stays null if loading throws.
		/// </summary>
		private Nations nation=new Nations();
		private DataSet nations=null;

        /// <summary>
        /// The Assist supplies the company id, employee id and key generator that every load, add
        /// and save uses.
        /// </summary>
        public frmNationInput(frmMain parent,Assist iAssist)
        {
            ////
            //// Windows 窗体设计器支持所必需的
            ////
            InitializeComponent();

	        this.MdiParent=parent;
	        this.assist=iAssist;
        }

		////
		//// 清理所有正在使用的资源。
		////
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
		////
		//// 设计器支持所需的方法 - 不要使用代码编辑器修改
		//// 此方法的内容。
		////
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmNationInput));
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
			this.dg.CaptionText = "                          民族列表";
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
			// frmNationInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(408, 453);
			this.Name = "frmNationInput";
			this.Text = "民族资料设置";
			this.Load += new System.EventHandler(this.frmNationInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion

		private void frmNationInput_Load(object sender, System.EventArgs e)
		{
			// Menus are disabled before loading, so even a failed load leaves them off until an
			// exit path re-enables them.
			ClientAssist.UnableMenu(this.MdiParent,assist);
			////
			//初始化数据
			////
			try
			{
				this.Cursor=Cursors.WaitCursor;
				this.nations=nation.GetNations(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception ee)
			{
				// The cursor is reset here as well, because the exception skips the reset after
				// GetNations.
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(this.tb);
				this.isError=true;
				return;
			}
			
			// A null result without an exception is also treated as a database error: the toolbar
			// goes through ZeroButton and isError is set so that exit closes without checking for
			// unsaved changes.
			if(this.nations==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(this.tb);
				this.isError=true;
			}
			else
			{
				try
				{
					CreateStyles(this.dg);
					dv=new DataView(nations.Tables["Nations"]);
					// The grid cannot add rows by itself; new rows come only from the add button,
					// which fills the key and trace columns.
					dv.AllowNew=false;
					this.dg.DataSource=this.dv;
					int totalRecordCount=nations.Tables["Nations"].Rows.Count;
					// An empty table shows position 0 of 0; otherwise the first row is current,
					// e.g. 1 of 56.
					if(totalRecordCount==0)
						txtNavigation.Text=UpdateNavigator(0,totalRecordCount,"个民族");
					else
						txtNavigation.Text=UpdateNavigator(1,totalRecordCount,"个民族");
				}
				catch(Exception ee)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					ZeroButton(this.tb);
					this.isError=true;
				}			
			}
		}

		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dgStyle=new DataGridTableStyle();
			dgStyle.MappingName="Nations";
			dgStyle.HeaderBackColor=Color.FromArgb(225,243,255);

			DataGridTextBoxColumn dgNationId = new DataGridTextBoxColumn();
			dgNationId.HeaderText = "民族编号";
			dgNationId.MappingName = "NationId";
			// Width 0 hides NationId while keeping it as grid column 0, which the delete button
			// reads to find the row by key.
			dgNationId.Width = 0;
			dgNationId.NullText = "";
			dgNationId.Alignment=HorizontalAlignment.Left;
			dgNationId.ReadOnly=true;
			
			DataGridTextBoxColumn dgNationName = new DataGridTextBoxColumn();
			dgNationName.HeaderText = "民族名称";
			dgNationName.MappingName = "NationName";
			dgNationName.Width = 120;
			dgNationName.NullText = "";
			dgNationName.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgRemark = new DataGridTextBoxColumn();
			dgRemark.HeaderText = "备注信息";
			dgRemark.MappingName = "Remark";
			dgRemark.Width = 210;
			dgRemark.NullText = "";
			dgRemark.Alignment=HorizontalAlignment.Left;

            dgStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {dgNationId, dgNationName,dgRemark});
			dg.TableStyles.Add(dgStyle);        
		}
		
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(nations!=null)
					txtNavigation.Text=UpdateNavigator(this.dg.CurrentCell.RowNumber+1,this.CountUnDeletedRecord(nations,"Nations"),"个民族");
			}
			catch(Exception ee)
			{
				MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
        	// Actions are matched by button position, so reordering tb.Buttons changes what each
        	// button does.
        	switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0://第一条
					try
					{
						dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1://向上翻页
					try
					{
						// Page up moves back pageCount rows, clamped at row 0: with pageCount 10,
						// row 4 goes to 0 and row 25 goes to 15.
						if(dg.CurrentCell.RowNumber<this.pageCount)
							dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber-this.pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2://向下翻页
					try
					{
						// With 30 undeleted rows and pageCount 10, row 3 is first moved to 9 and
						// then advanced to 19. Row 25 has only 4 rows after it, which is at most
						// pageCount, so it jumps to the last row, 29.
						if(dg.CurrentCell.RowNumber<this.pageCount && this.CountUnDeletedRecord(this.nations,"Nations")>=this.pageCount)
							dg.CurrentCell=new DataGridCell(this.pageCount-1,dg.CurrentCell.ColumnNumber);
						if(this.CountUnDeletedRecord(this.nations,"Nations")-1-dg.CurrentCell.RowNumber<=this.pageCount)
							dg.CurrentCell=new DataGridCell(this.CountUnDeletedRecord(this.nations,"Nations")-1,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber+this.pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3://最后一条
					try
					{
						// The last row's index is the undeleted count minus 1.
						dg.CurrentCell=new DataGridCell(this.CountUnDeletedRecord(this.nations,"Nations")-1,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4://增加
					this.MoveCurrencyCell(this.BindingContext,this.dg,this.nations,"Nations");					
					try
					{
						DataRow dr;
						dr=this.nations.Tables["Nations"].NewRow();
						// The new row gets its key from GetPrimaryKeyByDate plus company and trace
						// values; NationName and Remark are left for the user to type.
						dr["NationId"]=assist.GetPrimaryKeyByDate();
						dr["CompanyId"]=assist.CompanyId;
						dr["Operator"]=assist.EmployeeId;
						dr["OperationTime"]=DateTime.Now;

						// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
						this.dg.DataSource=null;
						this.nations.Tables["Nations"].Rows.Add(dr);
						this.dg.DataSource=this.dv;
						dg.Refresh();
						// The new row is taken to be the last undeleted one, and column 1 is
						// selected so editing starts in NationName rather than the hidden key.
						dg.CurrentCell = new DataGridCell(this.CountUnDeletedRecord(this.nations,"Nations")-1 ,1);
						txtNavigation.Text=UpdateNavigator(this.dg.CurrentCell.RowNumber+1,this.CountUnDeletedRecord(nations,"Nations"),"个民族");
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 5://删除
					this.MoveCurrencyCell(this.BindingContext,this.dg,this.nations,"Nations");
					try
					{
						DataRow dr;
						// Rows marked Deleted are skipped because reading their fields throws;
						// each remaining NationId is compared with grid column 0 of the current
						// row.
						for(int i=0;i<this.nations.Tables["Nations"].Rows.Count;i++)
						{
							dr=this.nations.Tables["Nations"].Rows[i];
							if(dr.RowState==DataRowState.Deleted)
								continue;
							if(dr["NationId"].ToString()==dg[dg.CurrentCell.RowNumber,0].ToString())
							{
								dr.Delete();
								txtNavigation.Text=UpdateNavigator(this.dg.CurrentCell.RowNumber+1,this.CountUnDeletedRecord(nations,"Nations"),"个民族");
								// Only the first matching row is deleted, and the handler returns
								// without reaching the break.
								return;
							}
						}
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6://保存
					this.MoveCurrencyCell(this.BindingContext,this.dg,this.nations,"Nations");
					try
					{
						// The server is contacted only when CheckChanged reports changes;
						// UpdateTrace stamps the changed rows with the employee id before they are
						// sent.
						if(this.CheckChanged(this.BindingContext,this.nations,"Nations"))
						{
							UpdateTrace(nations,"Nations",assist.EmployeeId);
							try
							{
								this.Cursor=Cursors.WaitCursor;
								string result=nation.UpdateNations(nations.GetChanges());
								this.Cursor=Cursors.Default;
								// Any occurrence of "失败" in the reply counts as failure. The
								// changes then stay pending for another attempt, and break skips
								// the navigator refresh.
								if(result.IndexOf("失败")==-1)
								{
									// AcceptChanges removes deleted rows and marks the rest
									// unchanged, so the next GetChanges holds only newer edits.
									nations.AcceptChanges();
									MessageBox.Show(result,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(result,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							catch(Exception ee)
							{
								this.Cursor=Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}
						}
						int totalRecordCount=this.nations.Tables["Nations"].Rows.Count;
						if(totalRecordCount==0)
							txtNavigation.Text=UpdateNavigator(0,totalRecordCount,"个民族");
						else
							txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,totalRecordCount,"个民族");
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 7://取消
					this.MoveCurrencyCell(this.BindingContext,this.dg,this.nations,"Nations");
					try
					{
						if(this.CheckChanged(this.BindingContext,nations,"Nations"))
						{
							// RejectChanges restores deleted rows and drops added ones, which is
							// why the undeleted count is taken again.
							nations.RejectChanges();
							txtNavigation.Text=UpdateNavigator(this.dg.CurrentCell.RowNumber+1,this.CountUnDeletedRecord(nations,"Nations"),"个民族");
						}
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8:
					this.MoveCurrencyCell(this.BindingContext,this.dg,this.nations,"Nations");
					// The working directory is restored in finally whatever the report dialog
					// does, so later relative paths resolve as before.
					string currentDir=Directory.GetCurrentDirectory();
					try
					{
						string reportPath="";
						// The report file is looked for under CrystalReport in the working
						// directory, then two levels up; if neither exists, the user is told and
						// nothing is shown.
						if(File.Exists("CrystalReport\\crtNationInput.rpt"))
							reportPath="CrystalReport\\crtNationInput.rpt";
						else if(File.Exists("..\\..\\CrystalReport\\crtNationInput.rpt"))
							reportPath="..\\..\\CrystalReport\\crtNationInput.rpt";
						else
						{
							reportPath="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
							break;
						}
						if(this.nations==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
							break;
						}
						frmCrystalReport report = new frmCrystalReport(this.nations,reportPath,assist.CompanyReportHeader+"民族列表");
						report.ShowDialog();
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						Directory.SetCurrentDirectory(currentDir);
					}					
					break;
				case 9://退出
					// After a failed load, isError skips the unsaved-changes prompt and the form
					// closes at once.
					if(!this.isError)
					{
						this.MoveCurrencyCell(this.BindingContext,this.dg,this.nations,"Nations");
						if(CheckChanged(this.BindingContext,this.nations,"Nations"))
						{
							// Yes saves and closes only if the save succeeds; No closes without
							// saving; Cancel or a failed save leaves the form open with its
							// changes pending.
							DialogResult dr=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if(dr==DialogResult.Yes)
							{
								UpdateTrace(nations,"Nations",assist.EmployeeId);
								try
								{
									this.Cursor=Cursors.WaitCursor;
									string result=nation.UpdateNations(nations.GetChanges());
									this.Cursor=Cursors.Default;
									if(result.IndexOf("失败")==-1)
									{
										MessageBox.Show(result,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
										ClientAssist.EnableMenu(this.MdiParent,assist);
										this.Close();
									}
									else
									{
										MessageBox.Show(result,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										break;
									}
								}
								catch(Exception ee)
								{
									this.Cursor=Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							else if(dr==DialogResult.No)
							{
								ClientAssist.EnableMenu(this.MdiParent,assist);
								this.Close();
							}
							break;
						}
						else
						{
							ClientAssist.EnableMenu(this.MdiParent,assist);
							this.Close();
							break;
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
