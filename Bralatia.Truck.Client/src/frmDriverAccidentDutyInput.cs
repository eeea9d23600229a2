/*
 * Lets the user view and edit a company's list of main accident-duty parties in a grid. The load
 * handler fetches a DataSet through the DriverAccidentDutys business object, builds the column
 * styles and binds a DataView over the one table. Toolbar clicks then move between rows, add,
 * delete, undo, save, print or close, all working on that same in-memory table. Saving sends only
 * GetChanges() and calls AcceptChanges only when the returned message lacks the failure marker. A
 * failed load sets isError, so the exit button then closes the form without asking about unsaved
 * changes.
 */
namespace Bralatia.Truck.Client
{
	using System;
	using System.Windows.Forms;
	using System.IO;
	using System.Data;
	using Bralatia.Truck.Business;

	public class frmDriverAccidentDutyInput : frmSuperChild0
	{	
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Business object used both to fetch the table on load and to save changes from the update
		/// and exit buttons.
		/// </summary>
		private DriverAccidentDutys driverAccidentDuty = new DriverAccidentDutys();
		/// <summary>
		/// Stays null if the fetch throws or returns null; the navigation and print handlers check
		/// for that.
		/// </summary>
		private DataSet driverAccidentDutys = null;		
		
		public frmDriverAccidentDutyInput(frmMain parent,Assist iAssist)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The form opens as an MDI child, and iAssist supplies the company id, employee id,
			// key generator and report header used below.
			this.MdiParent=parent;
			assist=iAssist;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit Dispose, not during
			// finalization.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDriverAccidentDutyInput));
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.txtNavigation.Location = new System.Drawing.Point(280, 424);
			this.txtNavigation.Name = "txtNavigation";
			this.lblNavigation.Location = new System.Drawing.Point(224, 427);
			this.lblNavigation.Name = "lblNavigation";
			this.tb.Name = "tb";
			this.tb.Size = new System.Drawing.Size(408, 42);
			this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
			this.dg.CaptionText = "                    事故主要责任列表";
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
			this.Name = "frmDriverAccidentDutyInput";
			this.Text = "事故主要责任设置";
			this.Load += new System.EventHandler(this.frmDriverAccidentDutyInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		private void frmDriverAccidentDutyInput_Load(object sender, System.EventArgs e)
		{
			// Disables the main menu while this form is open; the exit button re-enables it on
			// each path where it closes the form.
			ClientAssist.UnableMenu(this.MdiParent,assist);
			//加载数据
			try
			{
				this.Cursor=Cursors.WaitCursor;
				driverAccidentDutys=driverAccidentDuty.GetDriverAccidentDutys(assist.CompanyId);				
				this.Cursor=Cursors.Default;
			}
			catch(Exception ee)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// On a fetch exception the toolbar is zeroed and isError is set, so exit closes at
				// once.
				ZeroButton(tb);
				isError=true;
				return;
			}
			// A null return is reported as a database error, kept apart from the network-style
			// exception above.
			if(driverAccidentDutys==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				isError=true;
			}
			else
			{
				try
				{
					// The table style maps by the name "DriverAccidentDutys", so it applies to the
					// view of that table.
					CreateStyles(dg);								
					dv=new DataView(driverAccidentDutys.Tables["DriverAccidentDutys"]);
					// Turning off AllowNew hides the grid's blank new row, so rows are only added
					// through the Add button, which fills in the key and the company and operator
					// fields.
					dv.AllowNew=false;
					dg.DataSource=dv;
					// The navigator starts at position 1 of N, or 0 of 0 when the table is empty;
					// with 5 rows it gets UpdateNavigator(1, 5, ...).
					int tempCount=driverAccidentDutys.Tables["DriverAccidentDutys"].Rows.Count;
					if(tempCount==0)
						this.txtNavigation.Text=UpdateNavigator(0,tempCount,"个主要责任方");
					else
						this.txtNavigation.Text=UpdateNavigator(1,tempCount,"个主要责任方");
				}
				catch(Exception ee)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					ZeroButton(tb);
					isError=true;
				}
			}
		}
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle tableStyle=new DataGridTableStyle();
			tableStyle.MappingName="DriverAccidentDutys";
			tableStyle.HeaderBackColor=System.Drawing.Color.FromArgb(225, 243, 255); ;
			
			DataGridTextBoxColumn columnIdentify = new DataGridTextBoxColumn();
			columnIdentify.HeaderText = "主要责任方编号";
			columnIdentify.MappingName = "DriverAccidentDutyId";
			// Width 0 hides the id but keeps it as grid column 0, which the delete handler reads
			// to find the matching table row.
			columnIdentify.Width = 0;
			columnIdentify.NullText = "";
			columnIdentify.Alignment=HorizontalAlignment.Left;
			columnIdentify.ReadOnly=true;
			DataGridTextBoxColumn columnName = new DataGridTextBoxColumn();
			columnName.HeaderText = "主要责任方名称";
			columnName.MappingName = "DriverAccidentDutyName";
			columnName.Width = 120;
			columnName.NullText = "";
			columnName.Alignment=HorizontalAlignment.Left;
			DataGridTextBoxColumn columnComment = new DataGridTextBoxColumn();
			columnComment.HeaderText = "备注信息";
			columnComment.MappingName = "Remark";
			columnComment.Width = 210;
			columnComment.NullText = "";
			columnComment.Alignment=HorizontalAlignment.Left;
			tableStyle.GridColumnStyles.AddRange(
				new DataGridColumnStyle[]{columnIdentify,columnName,columnComment});
			dg.TableStyles.Add(tableStyle);
		}

		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Skipped until the load succeeds. RowNumber is zero-based, so 1 is added for
				// display. The total counts only rows that are not deleted, because deleted rows
				// stay in Rows until AcceptChanges.
				if(driverAccidentDutys!=null)
					this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(driverAccidentDutys,"DriverAccidentDutys"),"个主要责任方");
			}
			catch(Exception ee)
			{
				MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			DataRow dRow;
			// Each case is selected by the button's index in the toolbar, so reordering the
			// buttons changes what each one does.
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0://首张(D)
					try
					{
						dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1://向上翻页(P)
					try
					{
						// Page up: for example, with pageCount 10, row 13 moves to 3 and row 7
						// clamps to 0.
						if(dg.CurrentCell.RowNumber<pageCount)
							dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber-pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2://向下翻页(N)
					try
					{
						// Page down takes two steps in one click. With pageCount 10 and 25 rows,
						// starting at row 3, the first step jumps to 9. Then 25-1-9=15 is more
						// than 10, so it moves to 19. From 19, 25-1-19=5 is 10 or less, so it
						// moves to the last row, 24.
						if(dg.CurrentCell.RowNumber<pageCount && CountUnDeletedRecord(driverAccidentDutys,"DriverAccidentDutys")>= pageCount) //未翻页时往下翻
							dg.CurrentCell=new DataGridCell(pageCount-1,dg.CurrentCell.ColumnNumber);
						
						if(CountUnDeletedRecord(driverAccidentDutys,"DriverAccidentDutys")-1-dg.CurrentCell.RowNumber<=pageCount)
							dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(driverAccidentDutys,"DriverAccidentDutys")-1,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber+pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3://末张(L)
					try
					{
						dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(driverAccidentDutys,"DriverAccidentDutys")-1,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4://增加(A)
					MoveCurrencyCell(this.BindingContext,dg,driverAccidentDutys,"DriverAccidentDutys");
					try
					{
						dRow=driverAccidentDutys.Tables["DriverAccidentDutys"].NewRow();
						// The new row gets a key from GetPrimaryKeyByDate plus company, operator
						// and time stamps; the user fills in the name and remark.
						dRow["DriverAccidentDutyId"]=assist.GetPrimaryKeyByDate();
						dRow["CompanyId"]=assist.CompanyId;
						dRow["Operator"]=assist.EmployeeId;
						dRow["OperationTime"]=DateTime.Now;						
						// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
						dg.DataSource = null;
						driverAccidentDutys.Tables["DriverAccidentDutys"].Rows.Add(dRow);
						dg.DataSource = dv;
						dg.Refresh();					
						// The new row is expected to appear last. It is selected at column 1, the
						// name column, because column 0 is hidden.
						dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(driverAccidentDutys,"DriverAccidentDutys")-1,1);
						this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(driverAccidentDutys,"DriverAccidentDutys"),"个主要责任方");
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 5://删除(D)
					MoveCurrencyCell(this.BindingContext,dg,driverAccidentDutys,"DriverAccidentDutys");
					try
					{	
						// Rows already marked Deleted are skipped, because reading their fields
						// throws. The id from hidden column 0 of the current grid row is matched
						// against each remaining row. The return after the first match deletes one
						// row and skips the break.
						for(int i=0;i<driverAccidentDutys.Tables["DriverAccidentDutys"].Rows.Count;i++)
						{
							dRow=driverAccidentDutys.Tables["DriverAccidentDutys"].Rows[i];
							if(dRow.RowState!=DataRowState.Deleted)
								if(dRow["DriverAccidentDutyId"].ToString()==dg[dg.CurrentCell.RowNumber,0].ToString())
								{
									dRow.Delete();
									this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(driverAccidentDutys,"DriverAccidentDutys"),"个主要责任方");
									return;
								}
						}
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6://更新(U)
					MoveCurrencyCell(this.BindingContext,dg,driverAccidentDutys,"DriverAccidentDutys");					
					try
					{
						//是否更新
						if(CheckChanged(this.BindingContext,driverAccidentDutys,"DriverAccidentDutys"))
						{												
							// Runs before GetChanges, so anything it changes is part of the set
							// sent to the server.
							UpdateTrace(driverAccidentDutys,"DriverAccidentDutys",assist.EmployeeId);
							//保存
							try
							{
								this.Cursor=Cursors.WaitCursor;
								string result=driverAccidentDuty.UpdateDriverAccidentDutys(driverAccidentDutys.GetChanges());
								this.Cursor=Cursors.Default;
								// Success is judged only by whether the returned text contains
								// "失败" (failure). On failure the changes stay pending for a retry
								// or an undo, and break skips the navigator update.
								if(result.IndexOf("失败")==-1)
								{							
									driverAccidentDutys.AcceptChanges();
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
						int tempCount1=driverAccidentDutys.Tables["DriverAccidentDutys"].Rows.Count;						
						if(tempCount1==0)
							this.txtNavigation.Text=UpdateNavigator(0,tempCount1,"个主要责任方");
						else
							this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,tempCount1,"个主要责任方");
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 7://撤销(R)
					MoveCurrencyCell(this.BindingContext,dg,driverAccidentDutys,"DriverAccidentDutys");
					try
					{
						if(CheckChanged(this.BindingContext,driverAccidentDutys,"DriverAccidentDutys"))
						{
							// Rejects changes across the whole DataSet, which restores deleted
							// rows and drops added ones.
							driverAccidentDutys.RejectChanges();
							this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(driverAccidentDutys,"DriverAccidentDutys"),"个主要责任方");
						}
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8://打印(P)
					MoveCurrencyCell(this.BindingContext,dg,driverAccidentDutys,"DriverAccidentDutys");
					// The working directory is restored in finally, which also runs when break
					// leaves the try block.
					string originalDirectory=Directory.GetCurrentDirectory();
					try
					{
						string reportFile="";
						// The report is looked for relative to the current directory: first a
						// CrystalReport subfolder, then the same folder two levels up.
						if(File.Exists("CrystalReport\\crtDriverAccidentDutyInput.rpt"))
							reportFile="CrystalReport\\crtDriverAccidentDutyInput.rpt";
						else if(File.Exists("..\\..\\CrystalReport\\crtDriverAccidentDutyInput.rpt"))
							reportFile="..\\..\\CrystalReport\\crtDriverAccidentDutyInput.rpt";
						else
						{
							reportFile="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						if(driverAccidentDutys==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						
						// The report title is the company header followed by "主要责任方列表" (list of
						// main responsible parties).
						frmCrystalReport frm=new frmCrystalReport(driverAccidentDutys,reportFile,assist.CompanyReportHeader+"主要责任方列表");
						frm.ShowDialog();
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(originalDirectory);
					}
					break;
				case 9://退出(C)
					// After a failed load, exit closes at once without checking for changes.
					if(!isError)
					{
						MoveCurrencyCell(this.BindingContext,dg,driverAccidentDutys,"DriverAccidentDutys");
						if(CheckChanged(this.BindingContext,driverAccidentDutys,"DriverAccidentDutys"))
						{
							DialogResult result1;
							// Yes saves and closes only if the save succeeds; No discards the
							// changes and closes; Cancel keeps the form open. If the save fails,
							// the form stays open with its changes still pending.
							result1=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if(result1==DialogResult.Yes)
							{
								UpdateTrace(driverAccidentDutys,"DriverAccidentDutys",assist.EmployeeId);
								try
								{
									this.Cursor=Cursors.WaitCursor;
									string result=driverAccidentDuty.UpdateDriverAccidentDutys(driverAccidentDutys.GetChanges());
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
							else if(result1==DialogResult.No)
							{
								ClientAssist.EnableMenu(this.MdiParent,assist);
								this.Close();
							}
							else
								break;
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
