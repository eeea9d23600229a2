/*
 * Loads one company's departments from the business layer, then shows them both in a grid bound
 * through a DataView and in a tree built from parent ids, with toolbar buttons to add, edit,
 * delete, save, cancel, print and close. Department ids are hierarchical: a child's id is its
 * parent's id plus a two-digit number, so adding picks the first free suffix and deleting removes
 * every id that starts with the selected one. Edits stay in the local DataSet until save or close
 * sends GetChanges() to the server. Only a reply without "失败" is treated as success.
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

	public class frmDepartmentInput : frmSuperChild0Child0
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Business-layer object used both to fetch the department list on load and to send changes
		/// on save or close.
		/// </summary>
		private Bralatia.Truck.Business.Departments department = new Bralatia.Truck.Business.Departments();//部门对象
		/// <summary>
		/// Stays null when loading fails, which is why the grid handlers check it before use.
		/// </summary>
		private DataSet departments = null;//部门一览表

		/// <summary>
		/// The Assist object supplies the company id for loading, the employee id for operator
		/// stamps and the report header text.
		/// </summary>
		public frmDepartmentInput(frmMain parent,Bralatia.Truck.Business.Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent=parent;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDepartmentInput));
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
			this.dg.CaptionText = "                          部门列表";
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
			// frmDepartmentInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(616, 453);
			this.Name = "frmDepartmentInput";
			this.Text = "部门资料设置";
			this.Load += new System.EventHandler(this.frmDepartmentInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion

		#region 窗口入口、创建样式、工具栏、选择行改变、树视图鼠标事件处理的过程
		private void frmDepartmentInput_Load(object sender, System.EventArgs e)
		{
			// Disables the parent's menus while this form is open; every path in the close button
			// calls EnableMenu before Close to undo this.
			ClientAssist.UnableMenu(this.MdiParent,assist);
			//向服务器请求数据	
			try
			{
				this.Cursor=Cursors.WaitCursor;
				departments=department.GetDepartments(assist.CompanyId);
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
			// A null result without an exception is reported as a database error rather than a
			// network error; both paths zero the toolbar and set isError.
			if(departments==null)//数据集没有返回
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
				// 不能在表格中直接新增行，新部门只能由新增按钮或双击生成，编号保证唯一。
				dv=new DataView(departments.Tables["Departments"]);
				dv.AllowNew=false;
				dg.DataSource=dv;

				//更新指示栏
				int count=departments.Tables["Departments"].Rows.Count;
				// An empty table shows position 0 of 0; otherwise the first row is current, so the
				// indicator starts at 1.
				if(count==0)
					txtNavigation.Text=UpdateNavigator(0,count,"个部门");
				else
					txtNavigation.Text=UpdateNavigator(1,count,"个部门");

				//创建树节点
				AddTreeNodesUnlimited(tv,null,departments.Tables["Departments"],"DepartmentName","DepartmentId","DepartmentParentId","-1");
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
		/// The style's MappingName must equal the table name or the grid ignores it. Column order
		/// matters: other handlers read dg[row,0] as the department id and put new rows' cursor in
		/// column 1, the name.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{			
			DataGridTableStyle ts1 = new DataGridTableStyle();
			ts1.MappingName ="Departments";
			ts1.HeaderBackColor = System.Drawing.Color.FromArgb(225,243,255);
			DataGridTextBoxColumn cs1 = new DataGridTextBoxColumn();
			cs1.HeaderText = "部门编号";
			cs1.MappingName ="DepartmentId";
			cs1.Width=105;
			cs1.NullText="";
			cs1.Alignment=HorizontalAlignment.Left;
			// 编号在新增时按上级编号生成，不可修改。
			cs1.ReadOnly = true;
			DataGridTextBoxColumn cs2 = new DataGridTextBoxColumn();
			cs2.HeaderText = "部门名称";
			cs2.MappingName ="DepartmentName";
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

		/// <summary>
		/// RowNumber is zero-based and the indicator is one-based, so row 0 shows as 1; the total
		/// counts only rows not marked deleted.
		/// </summary>
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{	
			try
			{
				if(departments!=null)
					txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(departments,"Departments"),"个部门");
			} 
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}			
		}		

		/// <summary>
		/// GetNodeAt returns null when the click misses every node, so clicks on empty tree space
		/// are ignored.
		/// </summary>
		private void tv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if(tv.GetNodeAt(e.X,e.Y)!=null)//按到某节点
				{
					// Tree node tags hold DepartmentId. A result of -1 means no visible grid row
					// matches, so the current row is left unchanged.
					int currentRow=GetDataGridRowNumber(dg,0,CountUnDeletedRecord(departments,"Departments"),tv.GetNodeAt(e.X,e.Y).Tag.ToString());
					//如果currentRow=-1，说明dg无对应tv状态该节点的行，不应移动当前单元格
					if(currentRow!=-1) dg.CurrentRowIndex=currentRow;	
				}
			}
			catch(Exception error)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}			
		}

		private void dg_DoubleClick(object sender, System.EventArgs e)
		{
			if(departments!=null)
			{			
				// MoveCurrencyCell runs before the id is read so that any pending cell edit is in
				// the table first; column 0 holds the id of the row that becomes the parent.
				if(dg.CurrentCell.RowNumber!=-1)
				{
					MoveCurrencyCell(this.BindingContext,dg,departments,"Departments");
					// 双击某行即在该部门之下新增下级部门，编号由上级编号加两位序号组成。
					AddDepartment(dg[dg.CurrentCell.RowNumber,0].ToString());
					return;
				}
			}
			// Shown both when nothing was loaded and when the grid has no current row.
			MessageBox.Show("无数据可新增！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
		}

		/// <summary>
		/// 在上级编号为iParentId的部门之下新增一行（"-1"为顶级），编号为上级编号加两位序号"01"至"99"中第一个未用的，
		/// 光标移到新行的名称列等待输入。
		/// </summary>
		private void AddDepartment(string iParentId)
		{
			try
			{
				string idTemp="";
				// Tries suffixes in order, so for parent "01" the candidates are "0101", "0102"
				// and so on up to "0199"; a top-level add drops the "-1" and tries "01" to "99".
				for(int i=1;i<100;i++)
				{
					string id=(iParentId=="-1"?"":iParentId)+i.ToString().PadLeft(2,'0');
					if(CheckPrimaryKeyUnlimited(departments,"Departments","DepartmentId",id))
					{
						idTemp=id;
						break;
					}
				}
				//编号长度不能大于16位
				if(idTemp==""||idTemp.Length>16)
				{
					MessageBox.Show("部门编号已满或长度大于16位，不能再新增！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				DataRow newRow=departments.Tables["Departments"].NewRow();
				newRow["DepartmentId"]=idTemp;
				newRow["CompanyId"]=assist.CompanyId;
				newRow["DepartmentName"]="";
				newRow["DepartmentParentId"]=iParentId;
				newRow["Operator"]=assist.EmployeeId;
				newRow["OperationTime"]=DateTime.Now;
				departments.Tables["Departments"].Rows.Add(newRow);
				// Sorting by id places each new child directly after its parent's subtree in the
				// grid; the row index is then found again because the sort moves it away from the
				// end.
				dv.Sort="DepartmentId";
				dg.Refresh();
				int count=CountUnDeletedRecord(departments,"Departments");
				int row=GetDataGridRowNumber(dg,0,count,idTemp);
				if(row!=-1)
					dg.CurrentCell=new DataGridCell(row,1);
				txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,count,"个部门");
			}
			catch(Exception error)
			{
				MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		#endregion

		#region 工具栏按钮单击事件处理的过程
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The case numbers are button positions in the toolbar, so reordering the buttons
			// changes which action runs.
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
						// Moves back by pageCount rows, clamped at row 0: with pageCount 10, row 4
						// goes to 0 and row 15 goes to 5.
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
						// With 25 live rows and pageCount 10, row 3 is first set to 9, then
						// 24-9=15 is more than 10, so it moves on to 19; from 19, 24-19=5 leaves
						// it on the last row, 24.
						if(dg.CurrentCell.RowNumber<pageCount&&CountUnDeletedRecord(departments,"Departments")>=pageCount)
							dg.CurrentCell=new DataGridCell(pageCount-1,dg.CurrentCell.ColumnNumber);
							
						if((CountUnDeletedRecord(departments,"Departments")-1)-dg.CurrentCell.RowNumber<=pageCount)
							dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(departments,"Departments")-1,dg.CurrentCell.ColumnNumber);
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
						// The last index is the count of rows not marked deleted minus one.
						dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(departments,"Departments")-1,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4: //增加记录按钮
					MoveCurrencyCell(this.BindingContext,dg,departments,"Departments");//原单元格数据存入表格
					try
					{						
						// 新增顶级部门，上级编号为"-1"。
						AddDepartment("-1");
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}					
					break;
				case 5: //删除记录按钮
					MoveCurrencyCell(this.BindingContext,dg,departments,"Departments");
					try
					{
						// Reads the selected id from column 0 before any rows are deleted.
						string idTemp=dg[dg.CurrentCell.RowNumber,0].ToString();                        
						for(int i=0;i<departments.Tables["Departments"].Rows.Count;i++)
						{
							DataRow row=departments.Tables["Departments"].Rows[i];
							if(row.RowState!=DataRowState.Deleted)
							{
								// 下级部门的编号以上级编号开头，按前缀删除即连同所有下级一起删除。
								if((row["DepartmentId"].ToString()).StartsWith(idTemp))
								{
									// Deleting an added row removes it from Rows and shifts later
									// rows down, while deleting a loaded row only marks it; i--
									// makes the loop revisit the same index in both cases, and a
									// marked row is then skipped by the state check.
									row.Delete();
									i--;
								}
							}
						}
						txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(departments,"Departments"),"个部门");
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6: //保存修改按钮
					MoveCurrencyCell(this.BindingContext,dg,departments,"Departments");
					try
					{
						// UpdateTrace runs before GetChanges so that the operator stamps are part
						// of the rows sent; only changed rows go to the server.
						if(CheckChanged(this.BindingContext,departments,"Departments"))
						{
							UpdateTrace(departments,"Departments",assist.EmployeeId);
							try
							{
								this.Cursor=Cursors.WaitCursor;
								string msg=department.UpdateDepartments(departments.GetChanges());
								this.Cursor=Cursors.Default;
								if(msg.IndexOf("失败")==-1)
								{
									// AcceptChanges only after success, so a failed save keeps the
									// pending changes for another try. The tree is rebuilt only
									// here, so it shows the last saved state.
									departments.AcceptChanges();
									MessageBox.Show(msg,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);									
									tv.Nodes.Clear();//清空树
									AddTreeNodesUnlimited(tv,null,departments.Tables["Departments"],"DepartmentName","DepartmentId","DepartmentParentId","-1");										
									tv.ExpandAll();
								}
								else
								{
									MessageBox.Show(msg,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									// This break leaves the switch, so a failed save skips the
									// indicator update below.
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
						int count=departments.Tables["Departments"].Rows.Count;
						if(count==0)
							txtNavigation.Text=UpdateNavigator(0,count,"个部门");
						else
							txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,count,"个部门");
					}					
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 7: //取消修改按钮
					MoveCurrencyCell(this.BindingContext,dg,departments,"Departments");
					try
					{
						if(CheckChanged(this.BindingContext,departments,"Departments"))
						{
							// RejectChanges brings back rows marked deleted, drops added rows and
							// undoes edits; the tree needs no rebuild because it only changes on a
							// successful save.
							departments.RejectChanges();
							txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(departments,"Departments"),"个部门");
						}
					}
					catch(Exception error)
					{
						MessageBox.Show(error.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8: //打印报表按钮
					MoveCurrencyCell(this.BindingContext,dg,departments,"Departments");
					// The working directory is saved here and restored in finally, which also runs
					// on the breaks inside the try. The relative report paths below are resolved
					// against it.
					string currentPath=Directory.GetCurrentDirectory();
					try
					{
						string path="";
						if(File.Exists(@"CrystalReport\crtDepartmentInput.rpt"))
							path=@"CrystalReport\crtDepartmentInput.rpt";
						else
						{
							if(File.Exists(@"..\..\CrystalReport\crtDepartmentInput.rpt"))
								path=@"..\..\CrystalReport\crtDepartmentInput.rpt";
							else
							{
								path="";
								MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								break;
							}
						}
						if(departments==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						// The whole DataSet goes to the report, including unsaved changes that
						// MoveCurrencyCell has just put into the table.
						frmCrystalReport frm=new frmCrystalReport(departments,path,assist.CompanyReportHeader+"部门列表");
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
					// asking.
					if(!isError)
					{
						MoveCurrencyCell(this.BindingContext,dg,departments,"Departments");
						if(CheckChanged(this.BindingContext,departments,"Departments"))
						{
							// Yes saves and closes only if the save succeeds, No closes and
							// discards the changes, and Cancel leaves the form open.
							DialogResult result=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if(result==DialogResult.Yes)
							{
								UpdateTrace(departments,"Departments",assist.EmployeeId);
								try
								{
									this.Cursor=Cursors.WaitCursor;
									string msg=department.UpdateDepartments(departments.GetChanges());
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
