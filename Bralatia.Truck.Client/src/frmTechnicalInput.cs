/*
 * Maintains a company's technical titles in a flat grid, with a tree that groups title names under
 * category names. Load fetches a DataSet containing "Technicals" and "TechnicalTypes" tables,
 * binds "Technicals" to the grid through the inherited view dv, and builds the tree from both
 * tables. Toolbar buttons navigate, add, delete, save, cancel, print and close, and all of them
 * work on the in-memory DataSet. Only its changes are sent when saving. A new row's id comes from
 * assist.GetPrimaryKeyByDate, and deleting affects exactly one row.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.Truck.Business;
using System.Data;
using System.IO;
namespace Bralatia.Truck.Client
{	
	/// <summary>
	/// 职称资料输入窗口
	/// </summary>
	public class frmTechnicalInput : Bralatia.Truck.Client.frmSuperChild0Child0
	{
		private System.ComponentModel.Container components = null;		
		/// <summary>
		/// Business object that both fetches the titles for a company and saves changed rows back.
		/// </summary>
		private Technicals technical = new Technicals();
		/// <summary>
		/// Null until Load succeeds; it holds the "Technicals" rows being edited and the
		/// "TechnicalTypes" rows used only for the tree.
		/// </summary>
		private DataSet technicals = null;
		//窗体构造函数
		public frmTechnicalInput(frmMain parent,Assist iAssist)
		{	
			//Windows 窗体设计器支持所必需的
			//初始化窗体，使窗体成为父子窗口，并记录相关信息。
			InitializeComponent();
			// MdiParent makes the form a child of the main window; assist supplies the company id,
			// employee id and report header used later.
			MdiParent = parent;
			assist = iAssist;
		}

		//清理所有正在使用的资源。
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
		//初始化窗体，该方法的内容由窗体设计器生成。
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTechnicalInput));
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			
			//
			// tv
			//
			this.tv.Name = "tv";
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
			this.dg.CaptionText = "                          职称列表";
			this.dg.Name = "dg";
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
			// frmTechnicalInput
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(616, 453);
			this.Name = "frmTechnicalInput";
			this.Text = "职称资料设置";
			this.Load += new System.EventHandler(this.frmTechnicalInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
		}
		#endregion

		#region 响应事件函数
		//装载窗体时，设置菜单项和工具条都不可用，创建表格表格形式并加载数据。
		private void frmTechnicalInput_Load(object sender, System.EventArgs e)
		{
			// Menus stay disabled while this form is open; every exit through the close button
			// re-enables them.
			ClientAssist.UnableMenu(MdiParent,assist);
			
			try
			{
				Cursor = Cursors.WaitCursor;
				// The cursor is reset on both the success and the failure paths, so it is never
				// left as a wait cursor.
				technicals = technical.GetTechnicals(assist.CompanyId);
				Cursor = Cursors.Default;
			}
			catch(Exception ex)
			{
				Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ZeroButton(tb);
				// isError lets the close button skip the save prompt when nothing was loaded.
				this.isError = true;
				return;
			}
			
			//数据为空时，不创建表格形式和加载数据
			if(technicals == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ZeroButton(tb);
				this.isError = true;
			}
			else
			{
				try
				{
					//创建表格形式
					CreateStyles(dg);
					//创建数据视图，并绑定到表格中
					dv = new DataView(technicals.Tables["Technicals"]);	
					// Rows can only be created through the add button, which also sets the id,
					// company and operator fields.
					dv.AllowNew = false;
					dg.DataSource = dv;
					//更新导航条状态
					int rows = technicals.Tables["Technicals"].Rows.Count;
					// An empty table shows 0 of 0; otherwise the grid begins on row 1.
					if(rows == 0)
						txtNavigation.Text = UpdateNavigator(0,rows,"个职称");
					else
						txtNavigation.Text = UpdateNavigator(1,rows,"个职称");
					//添加树状节点
					AddOtherTreeNodes(tv,technicals.Tables["TechnicalTypes"],"TechnicalTypeName",technicals.Tables["Technicals"],"TechnicalName",18,19,20);
					tv.ExpandAll();
				}
				catch(Exception ex)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					ZeroButton(tb);
					this.isError = true;
				}
			}
		}
		//创建表格表格形式
		private void CreateStyles(DataGrid dg)
		{
			//创建表格形式
			DataGridTableStyle dgts = new DataGridTableStyle();
			// The mapping name must match the table name "Technicals" or the grid ignores this style
			// and shows raw columns.
			dgts.MappingName = "Technicals";
			//设置表头的背景色为淡蓝色
			dgts.HeaderBackColor = System.Drawing.Color.FromArgb(225,243,255);
			//列格式：列头、绑定列(数据列)、宽度、是否为只读、对齐方式
			DataGridTextBoxColumn dgtbcId;
			DataGridTextBoxColumn dgtbcName;
			DataGridTextBoxColumn dgtbcType;
			DataGridTextBoxColumn dgtbcRemark;
			
			dgtbcId = new DataGridTextBoxColumn();
			dgtbcId.HeaderText = "职称编号";
			dgtbcId.MappingName = "TechnicalId";
			// Width 0 hides the key column while keeping it at index 0, which the delete handler
			// reads to find the row by TechnicalId.
			dgtbcId.Width = 0;
			dgtbcId.NullText = "";
			dgtbcId.Alignment = HorizontalAlignment.Left;
			// The id is generated on add and cannot be edited, so the delete handler's id match
			// keeps pointing at the right row.
			dgtbcId.ReadOnly = true;
			
			dgtbcName = new DataGridTextBoxColumn();
			dgtbcName.HeaderText = "职称名称";
			dgtbcName.MappingName = "TechnicalName";
			dgtbcName.Width = 90;
			dgtbcName.NullText = "";
			dgtbcName.Alignment = HorizontalAlignment.Left;

			dgtbcType = new DataGridTextBoxColumn();
			dgtbcType.HeaderText = "职称类别";
			// The category column is at index 2; the category name is typed into it.
			dgtbcType.MappingName = "TechnicalTypeName";
			dgtbcType.Width = 90;
			dgtbcType.NullText = "";
			dgtbcType.Alignment = HorizontalAlignment.Left;

			dgtbcRemark = new DataGridTextBoxColumn();
			dgtbcRemark.HeaderText = "备注信息";
			dgtbcRemark.MappingName = "Remark";
			dgtbcRemark.Width = 130;
			dgtbcRemark.NullText = "";
			dgtbcRemark.Alignment = HorizontalAlignment.Left;

			dgts.GridColumnStyles.AddRange(
				new DataGridColumnStyle[]{
											 dgtbcId, dgtbcName, dgtbcType, dgtbcRemark});
			dg.TableStyles.Add(dgts);			
		}
		//当单元格内容改变时，更新导航条状态
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(technicals != null)
					txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(technicals,"Technicals"),"个职称");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		//在树状菜单中，单击节点时，显示相应的数据
		private void tv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if(((TreeView)sender).GetNodeAt(e.X,e.Y)!=null)
				{
					// Node text is searched in grid column 1, the title-name column; a text with
					// no matching row returns -1, and the current row is left unchanged.
					int index = GetDataGridRowNumber(dg,1,CountUnDeletedRecord(technicals,"Technicals"),((TreeView)sender).GetNodeAt(e.X,e.Y).Text);
					if(index != -1)
						dg.CurrentRowIndex = index;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		//导航条中按钮被单击时，移动单元格
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Cases are chosen by button position in the toolbar, 0 to 9.
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0://首记录按钮被单击时：
					try
					{
						dg.CurrentCell = new DataGridCell(0,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 1://上翻页按钮被单击时：
					try
					{	
						// Example with pageCount 10: from row 25 the move goes to 15, and from row
						// 4 it goes to 0.
						if(dg.CurrentCell.RowNumber < pageCount)
							dg.CurrentCell = new DataGridCell(0,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber - pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 2://下翻页按钮被单击时：
					try 
					{
						// Example with pageCount 10 and 30 rows: from row 2 the first step moves
						// to 9, then 29-9=20 is over 10, so the grid lands on 19; from row 22,
						// 29-22=7, so it goes to row 29.
						if(dg.CurrentCell.RowNumber < pageCount && CountUnDeletedRecord(technicals,"Technicals") >= pageCount)
							dg.CurrentCell = new DataGridCell(pageCount-1,dg.CurrentCell.ColumnNumber); 
						if(CountUnDeletedRecord(technicals,"Technicals")-1-dg.CurrentCell.RowNumber <= pageCount)
							dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(technicals,"Technicals")-1,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber + pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex) 
					{
						MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 3://尾记录按钮被单击时：
					try
					{
						// The last visible row is the undeleted count minus one.
						dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(technicals,"Technicals")-1,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 4://添加记录按钮被单击时：
					MoveCurrencyCell(BindingContext,dg,technicals,"Technicals");
					//添加新的空行到数据源，更新表格形式和状态条
					try
					{	DataRow newRow = technicals.Tables["Technicals"].NewRow();   //产生新行
						// The id is taken from assist rather than typed in; the name, category and
						// remark are left for the user to fill.
						newRow["TechnicalId"] = assist.GetPrimaryKeyByDate();
						newRow["CompanyId"] = assist.CompanyId;
						newRow["Operator"] = assist.EmployeeId;
						newRow["OperationTime"] = DateTime.Now;
						// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
						dg.DataSource = null;
						technicals.Tables["Technicals"].Rows.Add(newRow);   //把新行添加到DataSet
						// Rebinding to the same view shows the added row; dv has no sort here, so
						// the new row is last, at index count-1, and the cursor goes to its name
						// column.
						dg.DataSource = dv;
						dg.Refresh();
						dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(technicals,"Technicals")-1,1);
						txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(technicals,"Technicals"),"个职称");
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 5://删除记录按钮被单击时：
					MoveCurrencyCell(BindingContext,dg,technicals,"Technicals");
					//删除当前行，更新表格形式和导航条
					try
					{
						for(int i=0;i<technicals.Tables["Technicals"].Rows.Count;i++)
						{
							DataRow dr = technicals.Tables["Technicals"].Rows[i];
							if(dr.RowState != DataRowState.Deleted)
								if(dr["TechnicalId"].ToString() == dg[dg.CurrentCell.RowNumber,0].ToString())
								{
									dr.Delete();
									txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(technicals,"Technicals"),"个职称");
									// Returning after the first match ends the handler, so exactly
									// one row is deleted even if ids were repeated.
									return;
								}
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 6://保存记录按钮被单击时：
					MoveCurrencyCell(BindingContext,dg,technicals,"Technicals");
					//检查记录是否改变，若是则保存，并返回保存消息，刷新树状菜单，更新表格形式和导航条显示
					try
					{
						// When nothing changed, no server call is made and only the navigator is
						// refreshed.
						if(CheckChanged(BindingContext,technicals,"Technicals"))
						{
							// Operator fields are stamped before GetChanges so that the stamps are
							// included in what is sent.
							UpdateTrace(technicals,"Technicals",assist.EmployeeId);
							try
							{
								Cursor = Cursors.WaitCursor;
								string hint = technical.UpdateTechnicals(technicals.GetChanges());
								Cursor = Cursors.Default;
								// Any reply containing "失败" counts as failure; changes then stay
								// pending and the navigator update is skipped.
								if(hint.IndexOf("失败")== -1)
								{
									// AcceptChanges only after success, so deleted rows disappear
									// from Rows and the count below matches the grid.
									technicals.AcceptChanges();
									MessageBox.Show(hint,"提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
									// The tree is rebuilt from the accepted data so renamed or new
									// titles appear.
									AddOtherTreeNodes(tv,technicals.Tables["TechnicalTypes"],"TechnicalTypeName",technicals.Tables["Technicals"],"TechnicalName",18,19,20);
									tv.ExpandAll();
								}
								else
								{
									MessageBox.Show(hint,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
									break;
								}
							}
							catch(Exception ex)
							{
								Cursor = Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
								break;
							}
						}
						int rows = technicals.Tables["Technicals"].Rows.Count;
						if(rows == 0)
							txtNavigation.Text = UpdateNavigator(0,rows,"个职称");
						else
							txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,rows,"个职称");
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 7://取消改变按钮被单击时：
					MoveCurrencyCell(BindingContext,dg,technicals,"Technicals");
					//取消改变，更新导航条
					try
					{
						if(CheckChanged(BindingContext,technicals,"Technicals"))
						{
							// Added rows are dropped, deleted rows return and edits revert to the
							// last loaded or saved values.
							technicals.RejectChanges();
							txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(technicals,"Technicals"),"个职称");
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 8://打印按钮被单击时：
					MoveCurrencyCell(BindingContext,dg,technicals,"Technicals");
					// The working directory is restored in the finally block, including when a
					// break leaves the inner try early.
					string currentPath = Directory.GetCurrentDirectory();
					try
					{
						try
						{	
							string path = "";
							// The report file is searched first under the working directory, then
							// two levels above it.
							if(File.Exists(@"CrystalReport\crtTechnicalInput.rpt"))
								path = @"CrystalReport\crtTechnicalInput.rpt"; 
							else if(File.Exists(@"..\..\CrystalReport\crtTechnicalInput.rpt"))
								path = @"..\..\CrystalReport\crtTechnicalInput.rpt"; 
							else
							{
								path = "";
								MessageBox.Show("报表文件找不到","提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								break;
							}

							if(technicals == null)
							{
								MessageBox.Show("请先查询数据！","提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								break;
							}
			
							// The whole DataSet goes to the report form, titled with the company's
							// report header.
							frmCrystalReport frm = new frmCrystalReport(technicals,path,assist.CompanyReportHeader + "职称列表");
							frm.ShowDialog();
						}
						catch(Exception ex)
						{
							MessageBox.Show(ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}	
					}
					finally
					{
						Directory.SetCurrentDirectory(currentPath);
					}
					break;
				case 9://关闭按钮被单击时
					// With a failed load there is nothing to save, so the form closes at once.
					if(!this.isError)
					{
						//检查数据是否改变，若是则询问是否保存改变的数据
						MoveCurrencyCell(BindingContext,dg,technicals,"Technicals");
						if(CheckChanged(BindingContext,technicals,"Technicals"))
						{
							DialogResult result = MessageBox.Show("记录还未保存, 是否要保存","提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
							// Yes closes only after a successful save; No discards the changes and
							// closes; Cancel, a failed reply or an exception keeps the form open.
							if(result == DialogResult.Yes)
							{
								UpdateTrace(technicals,"Technicals",assist.EmployeeId);
								try
								{
									Cursor = Cursors.WaitCursor;
									string hint = technical.UpdateTechnicals(technicals.GetChanges());
									Cursor = Cursors.Default;
									if(hint.IndexOf("失败")== -1)
									{	
										MessageBox.Show(hint,"提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
										ClientAssist.EnableMenu(MdiParent,assist);
										Close();
									}
									else
									{
										MessageBox.Show(hint,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
										break;
									}
								}
								catch(Exception ex)
								{
									Cursor = Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
									break;
								}
							}
							else if(result == DialogResult.No)
							{
								ClientAssist.EnableMenu(MdiParent,assist);
								Close();
							}
							else
								break;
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
			}
		}
		#endregion
	}
}
