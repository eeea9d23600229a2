/*
 * Lets the user browse and edit one company's place records as an MDI child. On load it fetches
 * the company's Areas table, binds a DataView of it to the grid, and fills the tree from the
 * table's AreaParentId links. The grid, the tree and the navigator text all read the shared areas
 * DataSet. The toolbar handler adds, deletes, saves, cancels, prints and closes against that
 * DataSet. Edits stay local until Save or Close sends GetChanges() to the server, and
 * AcceptChanges runs only when the reply is not a failure message. The parent's menu is disabled
 * on load and re-enabled before each Close call in the toolbar handler.
 */
namespace Bralatia.Truck.Client
{
	using System;
	using Bralatia.Truck.Business;
	using System.Data;
	using System.IO;
	using System.Windows.Forms;
	using System.ComponentModel;
	using CrystalDecisions.Windows.Forms;

	public class frmAreaInput : frmSuperChild0Child0
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Business object used for both server round trips: GetAreas on load and UpdateAreas on
		/// save.
		/// </summary>
		private Bralatia.Truck.Business.Areas area = new Bralatia.Truck.Business.Areas();//地点对象
		/// <summary>
		/// Stays null when the load throws or the server returns nothing; the grid handlers check
		/// for null before using it.
		/// </summary>
		private DataSet areas = null;//地点一览表

		public frmAreaInput(frmMain parent,Bralatia.Truck.Business.Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent=parent;
			// The Assist instance supplies CompanyId, EmployeeId and the report header used
			// throughout the form.
			this.assist=iAssist;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAreaInput));
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			// 
			// tv
			// 
			this.tv.ImageIndex = -1;
			this.tv.ImageList = null;
			this.tv.Name = "tv";
			this.tv.SelectedImageIndex = -1;
			this.tv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_MouseDown);
			// 
			// btnCollapseAll
			// 
			this.btnCollapseAll.Name = "btnCollapseAll";
			this.tt.SetToolTip(this.btnCollapseAll, "折叠所有树状节点");
			// 
			// btnExpandAll
			// 
			this.btnExpandAll.Name = "btnExpandAll";
			this.tt.SetToolTip(this.btnExpandAll, "展开所有树状节点");
			// 
			// btnSearch
			// 
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Visible = false;
			// 
			// sp
			// 
			this.sp.Name = "sp";
			// 
			// txtNavigation
			// 
			this.txtNavigation.Name = "txtNavigation";
			// 
			// lblNavigation
			// 
			this.lblNavigation.Name = "lblNavigation";
			// 
			// tb
			// 
			this.tb.Name = "tb";
			this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
			// 
			// dg
			// 
			this.dg.CaptionText = "                          地点列表";
			this.dg.Name = "dg";
			this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
			this.dg.CurrentCellChanged += new System.EventHandler(this.dg_CurrentCellChanged);
			// 
			// txtQuery
			// 
			this.txtQuery.Name = "txtQuery";
			// 
			// lblQuery
			// 
			this.lblQuery.Name = "lblQuery";
			// 
			// pn
			// 
			this.pn.Name = "pn";
			// 
			// il
			// 
			this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
			// 
			// frmAreaInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(616, 453);
			this.Name = "frmAreaInput";
			this.Text = "地点资料设置";
			this.Load += new System.EventHandler(this.frmAreaInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion

		#region 窗口入口、创建样式、工具栏、选择行改变、树视图鼠标事件处理的过程
		/// <summary>
		/// Disables the parent's menu first. Each failure path then zeroes the toolbar and sets
		/// isError, so the close button later skips the unsaved-changes prompt.
		/// </summary>
		private void frmAreaInput_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent,assist);
			//向服务器请求数据	
			try
			{
				this.Cursor=Cursors.WaitCursor;
				areas=area.GetAreas(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception error)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				isError=true;
				return;
			}
			if(areas==null)//数据集没有返回
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				isError=true;
				return;
			}
			try
			{
				//创建一览表样式
				CreateStyles(dg);
				dv=new DataView(areas.Tables["Areas"]);
				dv.AllowNew=false;
				dg.DataSource=dv;

				//更新指示栏
				int count=areas.Tables["Areas"].Rows.Count;
				// Position is 1-based: an empty table shows 0 of 0, otherwise 1 of count.
				if(count==0)
					txtNavigation.Text=UpdateNavigator(0,count,"个地点");
				else
					txtNavigation.Text=UpdateNavigator(1,count,"个地点");

				//创建树节点
				AddTreeNodesUnlimited(tv,null,areas.Tables["Areas"],"AreaName","AreaId","AreaParentId","-1");
				tv.ExpandAll();
			} 
			catch(Exception error)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				isError=true;
				return;
			}			
		}

		/// <summary>
		/// The style takes effect only because MappingName equals the bound table's name. AreaId is
		/// read-only in the grid, while name and remark can be edited in place.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{			
			DataGridTableStyle ts1 = new DataGridTableStyle();
			ts1.MappingName ="Areas";
			ts1.HeaderBackColor = System.Drawing.Color.FromArgb(225,243,255);
			DataGridTextBoxColumn cs1 = new DataGridTextBoxColumn();
			cs1.HeaderText = "地点编号";
			cs1.MappingName ="AreaId";
			cs1.Width=105;
			cs1.NullText="";
			cs1.Alignment=HorizontalAlignment.Left;
			cs1.ReadOnly = true;
			DataGridTextBoxColumn cs2 = new DataGridTextBoxColumn();
			cs2.HeaderText = "地点名称";
			cs2.MappingName ="AreaName";
			cs2.Width=170;
			cs2.NullText="";
			cs2.Alignment=HorizontalAlignment.Left;
			DataGridTextBoxColumn cs3 = new DataGridTextBoxColumn();
			cs3.HeaderText = "备注信息";
			cs3.MappingName ="Remark";
			cs3.Width=55;
			cs3.NullText="";
			cs3.Alignment=HorizontalAlignment.Left;
			ts1.GridColumnStyles.AddRange(new DataGridColumnStyle[]{cs1,cs2,cs3});
			dg.TableStyles.Add(ts1);
		}

		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{	
			try
			{
				// Shows the 1-based current row against the count of rows not marked deleted, so
				// deleted rows still held in the table are not counted.
				if(areas!=null)
					txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(areas,"Areas"),"个地点");
			} 
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}			
		}		

		private void tv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if(tv.GetNodeAt(e.X,e.Y)!=null)//按到某节点
				{
					// Each tree node's Tag holds an AreaId, and its grid row is looked up among
					// rows 0 to the undeleted count.
					int currentRow=GetDataGridRowNumber(dg,0,CountUnDeletedRecord(areas,"Areas"),tv.GetNodeAt(e.X,e.Y).Tag.ToString());
					//如果currentRow=-1，说明dg无对应tv状态该节点的行，不应移动当前单元格
					if(currentRow!=-1) dg.CurrentRowIndex=currentRow;	
				}
			}
			catch(Exception error)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}			
		}

		/// <summary>
		/// Opens frmAreaNew with the current row's AreaId and AreaName (grid columns 0 and 1). The
		/// dialog reports back through the static Assist fields, and a non-empty Assist.AreaId is
		/// added as a new row unless it is already a key in the table. The warning at the end shows
		/// only when there is no data or no current row.
		/// </summary>
		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			if(areas!=null)
			{			
				if(dg.CurrentCell.RowNumber!=-1)
				{
					MoveCurrencyCell(this.BindingContext,dg,areas,"Areas");
					frmAreaNew frm=new frmAreaNew(assist,dg[dg.CurrentCell.RowNumber,0].ToString(),dg[dg.CurrentCell.RowNumber,1].ToString());
					frm.ShowDialog(); 
					try
					{
						if(Assist.AreaId!="")
						{
							//主键是否重复
							if(!CheckPrimaryKeyUnlimited(areas,"Areas","AreaId",Assist.AreaId))
							{
								MessageBox.Show("地点编号必须唯一！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								// The static fields are reset before returning, so the next dialog
								// starts without a leftover id.
								Assist.AreaId="";Assist.AreaName="";Assist.AreaParentId="";
								return;
							}
							DataRow newRow=areas.Tables["Areas"].NewRow();
							newRow["AreaId"]=Assist.AreaId;
							newRow["CompanyId"]=assist.CompanyId;
							newRow["AreaName"]=Assist.AreaName;
							newRow["AreaParentId"]=Assist.AreaParentId;
							newRow["Operator"]=assist.EmployeeId;
							newRow["OperationTime"]=DateTime.Now;
							// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
							dg.DataSource=null;
							areas.Tables["Areas"].Rows.Add(newRow);
							dg.DataSource=dv;
						}
						Assist.AreaId="";Assist.AreaName="";Assist.AreaParentId="";
						// Re-applying the sort places an added row by AreaId as a string; for
						// example, "002001" lands between "002" and "003".
						dv.Sort="AreaId";
						dg.Refresh();
						txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(areas,"Areas"),"个地点");						
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					return;
				}
			}
			MessageBox.Show("无数据可新增！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
		}
		#endregion

		#region 工具栏按钮单击事件处理的过程
		/// <summary>
		/// Dispatches by the clicked button's position in the toolbar, so the case numbers depend
		/// on the inherited button order.
		/// </summary>
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0: //首笔记录按钮
					try
					{
						dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1: //上页按钮
					try
					{
						// Moves up one page, stopping at row 0. With pageCount 10, row 15 goes to
						// 5 and row 4 goes to 0.
						if(dg.CurrentCell.RowNumber<pageCount)
							dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber-pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2: //下页按钮
					try
					{
						// Take pageCount 10 and 25 undeleted rows. From row 3, the cell first
						// jumps to row 9, the end of the first page; then 24 - 9 = 15 is more than
						// 10, so it moves on to row 19. From row 19, 24 - 19 = 5, so it goes to
						// the last row, 24.
						if(dg.CurrentCell.RowNumber<pageCount&&CountUnDeletedRecord(areas,"Areas")>=pageCount)
							dg.CurrentCell=new DataGridCell(pageCount-1,dg.CurrentCell.ColumnNumber);
							
						if((CountUnDeletedRecord(areas,"Areas")-1)-dg.CurrentCell.RowNumber<=pageCount)
							dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(areas,"Areas")-1,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber+pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3: //末笔记录按钮
					try
					{
						// The last row index is the undeleted count minus one.
						dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(areas,"Areas")-1,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4: //增加记录按钮
					MoveCurrencyCell(this.BindingContext,dg,areas,"Areas");//原单元格数据存入表格
					try
					{						
						// frmAreaNewTop is given no row from the grid, unlike the double-click
						// path. The same Assist-field hand-back and duplicate-key check follow.
						frmAreaNewTop frm=new frmAreaNewTop(assist);//新增界面
						frm.ShowDialog(); 
						if(Assist.AreaId!="")
						{
							//主键是否重复
							if(!CheckPrimaryKeyUnlimited(areas,"Areas","AreaId",Assist.AreaId))
							{
								MessageBox.Show("地点编号必须唯一！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								Assist.AreaId="";Assist.AreaName="";Assist.AreaParentId="";
								break;
							}
							DataRow newRow=areas.Tables["Areas"].NewRow();
							newRow["AreaId"]=Assist.AreaId;
							newRow["CompanyId"]=assist.CompanyId;
							newRow["AreaName"]=Assist.AreaName;
							newRow["AreaParentId"]=Assist.AreaParentId;
							newRow["Operator"]=assist.EmployeeId;
							newRow["OperationTime"]=DateTime.Now;
							// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
							dg.DataSource=null;
							areas.Tables["Areas"].Rows.Add(newRow);
							dg.DataSource=dv;
						}
						Assist.AreaId="";Assist.AreaName="";Assist.AreaParentId="";
						dv.Sort="AreaId";
						dg.Refresh();
						txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(areas,"Areas"),"个地点");						
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}					
					break;
				case 5: //删除记录按钮
					MoveCurrencyCell(this.BindingContext,dg,areas,"Areas");
					try
					{
						// The selected AreaId is read from grid column 0.
						string idTemp=dg[dg.CurrentCell.RowNumber,0].ToString();                        
						for(int i=0;i<areas.Tables["Areas"].Rows.Count;i++)
						{
							DataRow row=areas.Tables["Areas"].Rows[i];
							if(row.RowState!=DataRowState.Deleted)
							{
								// A sub-place's code is its parent's code followed by a three-digit
								// part, so only sub-places begin with the selected code, and this
								// prefix match deletes the selected place together with all of its
								// sub-places.
								if((row["AreaId"].ToString()).StartsWith(idTemp))
								{
									// Deleting a row added since the last save removes it from
									// Rows, which shifts the next row into index i, so i--
									// revisits that index. An unchanged row instead stays in place
									// marked Deleted and is skipped on the revisit.
									row.Delete();
									i--;
								}
							}
						}
						txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(areas,"Areas"),"个地点");
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6: //保存修改按钮
					// Committing the cell first lets an edit still open in the grid count as a
					// change.
					MoveCurrencyCell(this.BindingContext,dg,areas,"Areas");
					try
					{
						if(CheckChanged(this.BindingContext,areas,"Areas"))
						{
							// Called before GetChanges, so whatever it writes into the rows is
							// included in what is sent.
							UpdateTrace(areas,"Areas",assist.EmployeeId);
							try
							{
								this.Cursor=Cursors.WaitCursor;
								// Only changed rows are sent. Success is judged by the returned
								// text not containing the word for failure.
								string msg=area.UpdateAreas(areas.GetChanges());
								this.Cursor=Cursors.Default;
								if(msg.IndexOf("失败")==-1)
								{
									// Accepting only after success keeps a failed save's changes
									// pending, so they can be retried or cancelled. The tree is
									// then rebuilt from the saved rows.
									areas.AcceptChanges();
									MessageBox.Show(msg,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);									
									tv.Nodes.Clear();//清空树
									AddTreeNodesUnlimited(tv,null,areas.Tables["Areas"],"AreaName","AreaId","AreaParentId","-1");										
									tv.ExpandAll();
								}
								else
								{
									MessageBox.Show(msg,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;    
								}
							}
							catch(Exception error)
							{
								this.Cursor=Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}												
						}
						//更新指示栏
						int count=areas.Tables["Areas"].Rows.Count;
						if(count==0)
							txtNavigation.Text=UpdateNavigator(0,count,"个地点");
						else
							txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,count,"个地点");
					}					
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 7: //取消修改按钮
					MoveCurrencyCell(this.BindingContext,dg,areas,"Areas");
					try
					{
						if(CheckChanged(this.BindingContext,areas,"Areas"))
						{
							// RejectChanges restores rows marked deleted and drops rows added
							// since the last save.
							areas.RejectChanges();
							txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(areas,"Areas"),"个地点");
						}
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8: //打印报表按钮
					MoveCurrencyCell(this.BindingContext,dg,areas,"Areas");
					// The working directory is saved here and restored in finally, whatever
					// happens in the report dialog.
					string currentPath=Directory.GetCurrentDirectory();
					try
					{
						string path="";
						// The report file is looked for relative to the working directory, first
						// directly and then two levels up.
						if(File.Exists(@"CrystalReport\crtAreaInput.rpt"))
							path=@"CrystalReport\crtAreaInput.rpt";
						else
						{
							if(File.Exists(@"..\..\CrystalReport\crtAreaInput.rpt"))
								path=@"..\..\CrystalReport\crtAreaInput.rpt";
							else
							{
								path="";
								MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}
						}
						if(areas==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						// The whole DataSet goes to the report, titled with the company's report
						// header.
						frmCrystalReport frm=new frmCrystalReport(areas,path,assist.CompanyReportHeader+"地点列表");
						frm.ShowDialog(); 
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						Directory.SetCurrentDirectory(currentPath);
					}
					break;
				case 9: //关闭按钮
					// After a failed load there is nothing to save, so the form closes without
					// prompting.
					if(!isError)
					{
						MoveCurrencyCell(this.BindingContext,dg,areas,"Areas");
						if(CheckChanged(this.BindingContext,areas,"Areas"))
						{
							// Yes saves, then closes only if the server reports success; No closes
							// and discards the changes; Cancel keeps the form open.
							DialogResult result=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if(result==DialogResult.Yes)
							{
								UpdateTrace(areas,"Areas",assist.EmployeeId);
								try
								{
									this.Cursor=Cursors.WaitCursor;
									string msg=area.UpdateAreas(areas.GetChanges());
									this.Cursor=Cursors.Default;
									if(msg.IndexOf("失败")==-1)
									{
										MessageBox.Show(msg,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);			
										ClientAssist.EnableMenu(this.MdiParent,assist);
										this.Close();
									}
									else
									{
										MessageBox.Show(msg,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										break;    
									}
								}
								catch(Exception error)
								{
									this.Cursor=Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}	
							}
							else if(result==DialogResult.No)
							{								
								ClientAssist.EnableMenu(this.MdiParent,assist);
								this.Close();
							}
							else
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
		#endregion
	}			
}
