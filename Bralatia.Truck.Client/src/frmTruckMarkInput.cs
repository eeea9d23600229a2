/*
 * Shows, edits and saves the list of truck marks for one company in an MDI child form. On load, a
 * TruckMarks business object fetches a DataSet for assist.CompanyId, and the grid is bound through
 * a DataView. The toolbar is dispatched by button index for navigation, add, delete, save, reject,
 * print preview and exit. The DataSet, the view and the isError flag are shared across all
 * handlers. If loading fails, isError is set so that exit closes the form without asking to save.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Bralatia.Truck.Business;
using System.Resources;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmTruckMarkInput 的摘要说明。
	/// </summary>
	public class frmTruckMarkInput : Bralatia.Truck.Client.frmSuperChild0
	{
		/// <summary>
		/// Nothing in this class ever assigns this field, so the null check in Dispose normally
		/// skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The same business object loads the rows in Load and saves changed rows in the save and
		/// exit actions.
		/// </summary>
		private Bralatia.Truck.Business.TruckMarks truckMark = new Bralatia.Truck.Business.TruckMarks();
		/// <summary>
		/// Stays null until Load succeeds. The grid event, the row scans and the save and reject
		/// actions all read its "TruckMarks" table.
		/// </summary>
		private System.Data.DataSet truckMarks = null;

		/// <summary>
		/// assist supplies the company id, the employee id, new primary keys and the report header
		/// used below.
		/// </summary>
		public frmTruckMarkInput(frmMain parent, Bralatia.Truck.Business.Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			MdiParent=parent;
			assist=iAssist;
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckMarkInput));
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
            this.dg.CaptionText = "                       车辆厂牌列表";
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
            // frmTruckMarkInput
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(408, 453);
            this.Name = "frmTruckMarkInput";
            this.Text = "车辆厂牌设置";
            this.Load += new System.EventHandler(this.frmTruckMarkInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion

		#region 从数据库查询数据,创建DataTableStyle和按钮状态
		private void frmTruckMarkInput_Load(object sender, System.EventArgs e)
		{  
			// Disables the parent's menus while this form is open. Every path through the exit
			// button re-enables them before Close.
			ClientAssist.UnableMenu(MdiParent,assist);

			try
			{
				this.Cursor=Cursors.WaitCursor;
				// A failure can show up in two ways: as an exception, caught below, or as a null
				// result, checked next.
				truckMarks=truckMark.GetTruckMarks(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception ex)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
				ZeroButton(tb);
				// Tells the exit button that there is nothing valid to save, so it closes
				// immediately.
				isError=true;			
				return; 
			}

			if(truckMarks==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
				ZeroButton(tb);
				isError=true;	
				return;
			}

			try
			{
				// The style is added before the grid is bound, so its "TruckMarks" mapping is
				// already in place when the DataView is attached.
				CreateStyles(dg);
				dv=new System.Data.DataView(truckMarks.Tables["TruckMarks"]);
				// Without this, the grid would show an append row. New rows are added only through
				// the add button.
				dv.AllowNew=false;
				dg.DataSource=dv;
   
				// For example, 5 rows produce position 1 of 5 and an empty table produces 0 of 0.
				int count=truckMarks.Tables["TruckMarks"].Rows.Count;
				if(count==0)
					txtNavigation.Text=UpdateNavigator(0,count,"种车辆厂牌");
				else
					txtNavigation.Text=UpdateNavigator(1,count,"种车辆厂牌");
			}
			catch(Exception ex)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ex.Message, "错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
				ZeroButton(tb);
				isError=true;	
				return;
			}	
		}
		private void CreateStyles(System.Windows.Forms.DataGrid dg)
		{			
			DataGridTableStyle ts;
			ts= new DataGridTableStyle();
			ts.MappingName = "TruckMarks";
			ts.HeaderBackColor=Color.FromArgb(225,243,255);

			DataGridTextBoxColumn colTruckMarkId=new DataGridTextBoxColumn();
			colTruckMarkId.HeaderText="车辆厂牌编号";
			colTruckMarkId.MappingName="TruckMarkId";
			// A width of zero hides the id, but it is still column 0, which the delete action
			// reads to find the row.
			colTruckMarkId.Width=0;
			colTruckMarkId.NullText="";
			colTruckMarkId.Alignment=HorizontalAlignment.Left;
			colTruckMarkId.ReadOnly=true;

			DataGridTextBoxColumn colTruckMarkName=new DataGridTextBoxColumn();
			colTruckMarkName.HeaderText="车辆厂牌名称";
			colTruckMarkName.MappingName="TruckMarkName";
			colTruckMarkName.Width=120;
			colTruckMarkName.NullText="";
			colTruckMarkName.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn colRemark=new DataGridTextBoxColumn();
			colRemark.HeaderText="备注信息";
			colRemark.MappingName="Remark";
			colRemark.Width=210;
			colRemark.NullText="";
			colRemark.Alignment=HorizontalAlignment.Left;
     
			// The order fixes the column indexes: 0 is the id, 1 is the name and 2 is the remark.
			// Add moves to column 1 and delete reads column 0.
			ts.GridColumnStyles.AddRange(new DataGridColumnStyle[]{colTruckMarkId,colTruckMarkName,colRemark});

			dg.TableStyles.Add(ts);		
		}
		#endregion 

		#region dg事件处理
		/// <summary>
		/// Shows a 1-based row number against the count of rows not marked deleted. The null check
		/// covers grid events that fire before the data is loaded or after loading fails.
		/// </summary>
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(truckMarks!=null)
					txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1, CountUnDeletedRecord(truckMarks,"TruckMarks"),"种车辆厂牌");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;		
			}
		}
		#endregion

		
		#region tb事件处理
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The switch uses the button's position, so the order of buttons in tb must match
			// cases 0 to 9.
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0:	//first page
					try
					{
						dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber); 
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;		
					}
					break;
				case 1:	//PageUp
					try
					{
						// With pageCount 10, row 4 moves to row 0 and row 15 moves to row 5.
						if(dg.CurrentCell.RowNumber<pageCount)
							dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber); 
						else
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber-pageCount,dg.CurrentCell.ColumnNumber); 
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;		
					}
					break;
				case 2:	//PageDown
					try
					{
						// With pageCount 10, 25 live rows and the current row at 3, this first
						// jumps to row 9.
						if(dg.CurrentCell.RowNumber<pageCount && CountUnDeletedRecord(truckMarks,"TruckMarks")>=pageCount)
							dg.CurrentCell=new DataGridCell(pageCount-1,dg.CurrentCell.ColumnNumber); 
         
						// Continuing the example, 25-1-9 is 15, which is more than 10, so the
						// cursor lands on row 19. From row 19, 24-19 is 5, so the next press goes
						// to the last row, 24.
						if(CountUnDeletedRecord(truckMarks,"TruckMarks")-1-dg.CurrentCell.RowNumber<=pageCount)
							dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(truckMarks,"TruckMarks")-1,dg.CurrentCell.ColumnNumber); 
						else						
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber+pageCount,dg.CurrentCell.ColumnNumber); 
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;		
					}
					break;
				case 3:	//last page
					try
					{
						// The last live row's index is the non-deleted count minus one.
						dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(truckMarks,"TruckMarks")-1,dg.CurrentCell.ColumnNumber); 
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;		
					}
					break;
				case 4:	//add item
					// Each data action calls this before it reads or changes the table.
					MoveCurrencyCell(this.BindingContext,dg,truckMarks,"TruckMarks");
					try
					{         
						DataRow newRow=truckMarks.Tables["TruckMarks"].NewRow();
						// The key and the audit fields are set here because the grid shows only
						// the name and the remark.
						newRow["TruckMarkId"]=assist.GetPrimaryKeyByDate();
						newRow["CompanyId"]=assist.CompanyId;
						newRow["Operator"]=assist.EmployeeId;
						newRow["OperationTime"]=System.DateTime.Now;
						// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
						dg.DataSource=null;
						truckMarks.Tables["TruckMarks"].Rows.Add(newRow);
						dg.DataSource=dv;

						dg.Refresh();
		
						// Selects the new last row in the name column so the user can type the
						// name first.
						dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(truckMarks,"TruckMarks")-1,1);
						txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1, CountUnDeletedRecord(truckMarks,"TruckMarks"),"种车辆厂牌");         		
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;		
					}
					break;
				case 5:	//delete item
					MoveCurrencyCell(this.BindingContext,dg,truckMarks,"TruckMarks");
					try
					{
						// Scans the table instead of the view and skips deleted rows, because
						// reading a field of a deleted DataRow throws. It matches on the id held
						// in hidden column 0 of the current grid row and stops at the first match.
						for(int i=0; i<truckMarks.Tables["TruckMarks"].Rows.Count; i++)
						{
							DataRow dr=truckMarks.Tables["TruckMarks"].Rows[i];
							if(dr.RowState!=DataRowState.Deleted)
								if(dr["TruckMarkId"].ToString()==dg[dg.CurrentCell.RowNumber,0].ToString())
								{
									dr.Delete();
									txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1, CountUnDeletedRecord(truckMarks,"TruckMarks"),"种车辆厂牌");         		
									return;
								}
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;		
					}
					break;
				case 6:	//update item
					MoveCurrencyCell(this.BindingContext,dg,truckMarks,"TruckMarks");
					try
					{
						// The server is called only when there are pending changes.
						if(CheckChanged(this.BindingContext,truckMarks,"TruckMarks")==true)
						{
							// Runs before GetChanges, so anything it writes into the table is
							// included in the rows sent.
							UpdateTrace(truckMarks,"TruckMarks",assist.EmployeeId);

							try
							{
								this.Cursor=Cursors.WaitCursor;
								string ret=truckMark.UpdateTruckMarks(truckMarks.GetChanges());
								this.Cursor=Cursors.Default;
								// Success is judged from the returned message, by checking that it
								// lacks the failure text. Changes are accepted only on success, so
								// after a failure the rows stay marked as changed and can be saved
								// again.
								if(ret.IndexOf("失败")==-1)
								{
									truckMarks.AcceptChanges();
									MessageBox.Show(ret, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(ret, "错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
									// Leaves the switch and skips the navigator refresh below.
									break;
								}
							}
							catch(Exception ex)
							{
								this.Cursor=Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
								break;
							}
						}

						// This counts every row, not only live ones. After AcceptChanges, rows
						// that were deleted are already gone.
						int count=truckMarks.Tables["TruckMarks"].Rows.Count;
						if(count==0)
							txtNavigation.Text=UpdateNavigator(0,count,"种车辆厂牌");
						else
							txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,count,"种车辆厂牌");
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;
					}
					break;
				case 7:	//reject item
					MoveCurrencyCell(this.BindingContext,dg,truckMarks,"TruckMarks");
					try
					{
						if(CheckChanged(this.BindingContext,truckMarks,"TruckMarks")==true)
						{
							// Reverts every pending change at once: added rows disappear and
							// deleted rows return.
							truckMarks.RejectChanges();
							txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1, CountUnDeletedRecord(truckMarks,"TruckMarks"),"种车辆厂牌");         		
						}
					}

					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
						break;
					}
					break;
				case 8:	//print preview
					MoveCurrencyCell(this.BindingContext,dg,truckMarks,"TruckMarks");
					// The working directory is saved here and restored in the finally block, so
					// every exit path, including the breaks, leaves it as it was before the
					// preview.
					string current=System.IO.Directory.GetCurrentDirectory();
					try
					{
						string reportFullPath="";
						// Both report paths are relative. The first is looked up under the current
						// directory and the second two levels above it.
						if(System.IO.File.Exists("CrystalReport\\crtTruckMarkInput.rpt"))
							reportFullPath="CrystalReport\\crtTruckMarkInput.rpt"; 
						else if(System.IO.File.Exists("..\\..\\CrystalReport\\crtTruckMarkInput.rpt"))
							reportFullPath="..\\..\\CrystalReport\\crtTruckMarkInput.rpt"; 
						else
						{
							reportFullPath="";
							MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
						}
	
						// A null DataSet stops the preview with a prompt to query the data first.
						if(truckMarks==null)
						{
							MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
						}

						// The report title is the company report header followed by the list name.
						frmCrystalReport frmPrint=new frmCrystalReport(truckMarks,reportFullPath,assist.CompanyReportHeader+"车辆厂牌列表");
						frmPrint.ShowDialog();
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(current);	
					}
					break;
				case 9: //exit
					// When loading failed, the other branch closes at once without looking at the
					// data.
					if(isError==false)
					{
						MoveCurrencyCell(this.BindingContext,dg,truckMarks,"TruckMarks");
						if(CheckChanged(this.BindingContext,truckMarks,"TruckMarks")==true)
						{
							// Yes saves and closes only if the save succeeds. No closes and
							// discards the edits. Cancel keeps the form open.
							DialogResult result=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
							if(result==DialogResult.Yes)
							{
								UpdateTrace(truckMarks,"TruckMarks",assist.EmployeeId);

								try
								{
									this.Cursor=Cursors.WaitCursor;
									string ret=truckMark.UpdateTruckMarks(truckMarks.GetChanges());
									this.Cursor=Cursors.Default;
									if(ret.IndexOf("失败")==-1)
									{
										MessageBox.Show(ret, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
										ClientAssist.EnableMenu(MdiParent,assist);
										Close();
									}
									else
									{
										MessageBox.Show(ret, "错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
										break;
									}
								}
								catch(Exception ex)
								{
									this.Cursor=Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK, MessageBoxIcon.Error);
									break;
								}
							}
							else if(result==DialogResult.No)
							{
								ClientAssist.EnableMenu(MdiParent,assist);
								Close();
							}
							else
							{								
								break;
							}
						}
						else
						{
							ClientAssist.EnableMenu(MdiParent,assist);
							Close();
						}
					}
					else
					{
						ClientAssist.EnableMenu(MdiParent,assist);						
						Close();
					}
					
					break;
			}//switch
		}//tb		
		#endregion

	}
}
