/*
 * Shows and edits one company's list of colors in a child window of the main form. On load it
 * fetches a DataSet through the Colors object and binds its "Colors" table, through the DataView
 * dv, to the grid dg. It also fills txtNavigation with a position and count. Toolbar buttons,
 * chosen by index, move the current cell and add or delete rows in memory. Other buttons send
 * pending changes through UpdateColors, reject them, print a report or close the window. Every
 * handler works on the shared colors DataSet, and a failed load sets isError so that closing skips
 * the save prompt.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Data;
using Bralatia.Truck.Business;	

namespace Bralatia.Truck.Client
{
	public class frmColorInput:frmSuperChild0
	{
		private System.ComponentModel.Container components = null;
		#region 用到的成员
		/// <summary>
		/// Business object used both to fetch the list (GetColors) and to save changes
		/// (UpdateColors).
		/// </summary>
		private Colors color = new Colors();
		/// <summary>
		/// Stays null until the load succeeds; the grid-change and print handlers test for null
		/// before using it.
		/// </summary>
		private DataSet colors = null;
		#endregion
		//构造函数，实现了父类构造函数的重载。
		public frmColorInput(frmMain parent, Assist iAssist)
		{
			InitializeComponent();
			// The load handler passes MdiParent to UnableMenu, and closing passes it to
			// EnableMenu, so it must be set here.
			this.MdiParent=parent;
			//取得用户名信息
			assist = iAssist;
		}
		//释放资源
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Configures controls inherited from the base form and wires the toolbar, grid and Load
		/// handlers; BeginInit and EndInit bracket the grid setup.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmColorInput));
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
			this.dg.CaptionText = "                          颜色列表";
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
			// frmColorInput
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(408, 453);
			this.Name = "frmColorInput";
			this.Text = "颜色资料设置";
			this.Load += new System.EventHandler(this.frmColorInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
		}
		//载入颜色数据
		private void frmColorInput_Load(object sender, System.EventArgs e)
		{
			//设置菜单不可见
			ClientAssist.UnableMenu(this.MdiParent, assist);
			try
			{
				//没有错误后,进行查询操作
				this.Cursor=Cursors.WaitCursor;
				// Fetches only the rows for the signed-in user's company; the cursor is reset on
				// both the success and the error path.
				colors=this.color.GetColors(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			//捕获系统错误错误
			catch(Exception er)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" +er.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// A failed load calls ZeroButton on the toolbar and sets isError; later, the close
				// button skips the unsaved-changes check when isError is set.
				ZeroButton(tb);
				this.isError=true;
				return;
			}
			// A null result with no exception is reported separately as a database error.
			if(colors == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				this.isError=true;
			}
			else
			{
				try
				{
					// Styles are added before binding so the grid uses them for the first display.
					CreateStyles(dg);
					this.dv = new DataView(colors.Tables["Colors"]);
					// With AllowNew false the grid shows no append row, so new rows come only from
					// the add button.
					this.dv.AllowNew = false;
					dg.DataSource = this.dv;
					// An empty table shows position 0; otherwise the first row, e.g. 5 rows gives
					// UpdateNavigator(1,5,...).
					int pos=colors.Tables["Colors"].Rows.Count;
					if(pos==0)
						this.txtNavigation.Text=this.UpdateNavigator(0,pos,"种颜色");
					else
						this.txtNavigation.Text=this.UpdateNavigator(1,pos,"种颜色");
				}
				catch(Exception er)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！" +er.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					ZeroButton(tb);
					this.isError=true;
				}
			}
		}
		//---定义dataGrid的表格类型---//
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle myTableStyle = new DataGridTableStyle();
			// Must equal the DataTable name "Colors", or the grid ignores this style.
			myTableStyle.MappingName = "Colors";
			//设置表格样式的其他属性
			myTableStyle.HeaderBackColor=Color.FromArgb(225,243,255);
			//设置列文本样式.
			DataGridTextBoxColumn ColorIdColumnStyle = new DataGridTextBoxColumn();
			ColorIdColumnStyle.HeaderText="颜色编号";
			ColorIdColumnStyle.MappingName = "ColorId";
			// Width 0 hides ColorId, but it stays grid column 0, which the delete button reads to
			// find the matching row.
			ColorIdColumnStyle.Width = 0;
			ColorIdColumnStyle.NullText="";
			ColorIdColumnStyle.Alignment=HorizontalAlignment.Left;
			ColorIdColumnStyle.ReadOnly=true;
			DataGridTextBoxColumn ColorNameColumnStyle = new DataGridTextBoxColumn();
			ColorNameColumnStyle.HeaderText="颜色名称";
			ColorNameColumnStyle.MappingName = "ColorName";
			// ColorName is column 1, where the add button puts the cursor on the new row.
			ColorNameColumnStyle.Width = 120;
			ColorNameColumnStyle.NullText="";
			ColorNameColumnStyle.Alignment=HorizontalAlignment.Left;
			DataGridTextBoxColumn RemarkColumnStyle = new DataGridTextBoxColumn();
			RemarkColumnStyle.HeaderText="备注信息";
			RemarkColumnStyle.MappingName = "Remark";
			RemarkColumnStyle.Width = 210;
			RemarkColumnStyle.NullText="";
			RemarkColumnStyle.Alignment=HorizontalAlignment.Left;
			//添加样式到datagrid
			myTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {ColorIdColumnStyle, ColorNameColumnStyle, RemarkColumnStyle});
			//添加表格到表格样式
			dg.TableStyles.Add(myTableStyle);
		}
		//---当前行改变事件---//
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The event can fire before the load has set colors. The position shown is the
				// zero-based row plus one, counted against rows that are not deleted.
				if (this.colors !=null)
					this.txtNavigation.Text=this.UpdateNavigator(dg.CurrentCell.RowNumber+1,this.CountUnDeletedRecord(colors,"Colors"),"种颜色");
			}
			catch(Exception er)
			{
				MessageBox.Show(er.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Case numbers follow the order of the toolbar buttons, so reordering the buttons
			// changes which action each one runs.
			switch(tb.Buttons.IndexOf(e.Button))
			{
				//转到首页
				case 0:
					try
					{
						dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception er)
					{
						MessageBox.Show(er.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
					//到上页
				case 1:
					try
					{
						// Moves back one page, clamped at row 0: with pageCount 10, row 4 goes to
						// 0 and row 15 goes to 5.
						if(dg.CurrentCell.RowNumber-this.pageCount<0)
							dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber-this.pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception er)
					{
						MessageBox.Show(er.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
					//到下页
				case 2:
					try
					{
						// On the first page the cursor first jumps to its last row, then advances
						// a page or to the final row. With pageCount 10 and 25 rows, row 3 jumps
						// to 9, and since 25-1-9=15 exceeds 10 it goes on to 19. Pressing again at
						// 19 gives 25-1-19=5, so it ends on row 24.
						if(dg.CurrentCell.RowNumber< this.pageCount && this.CountUnDeletedRecord(colors,"Colors")>=this.pageCount)
							dg.CurrentCell=new DataGridCell(this.pageCount-1,dg.CurrentCell.ColumnNumber);
						if(this.CountUnDeletedRecord(colors,"Colors")-1-dg.CurrentCell.RowNumber<=this.pageCount)
							dg.CurrentCell=new DataGridCell(this.CountUnDeletedRecord(colors,"Colors")-1,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber+this.pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception er)
					{
						MessageBox.Show(er.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
					//转到末页
				case 3:
					try
					{
						dg.CurrentCell=new DataGridCell(this.CountUnDeletedRecord(colors,"Colors")-1,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception er)
					{
						MessageBox.Show(er.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
					//添加
				case 4:
					this.MoveCurrencyCell(this.BindingContext,this.dg,colors,"Colors");
					try
					{
						DataRow myRow=colors.Tables["Colors"].NewRow();
						// Fills the key and the company, operator and time fields before the row
						// joins the table.
						myRow["ColorId"]=this.assist.GetPrimaryKeyByDate();
						myRow["CompanyId"]=this.assist.CompanyId;
						myRow["Operator"]=this.assist.EmployeeId;
						myRow["OperationTime"]=System.DateTime.Now;
						// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
						dg.DataSource = null;
						colors.Tables["Colors"].Rows.Add(myRow);
						dg.DataSource = this.dv;
						//刷新dataGrid
						dg.Refresh();
						// Assumes the new row shows last in the view, and puts the cursor on its
						// ColorName cell.
						dg.CurrentCell=new DataGridCell(this.CountUnDeletedRecord(colors,"Colors")-1,1);
						this.txtNavigation.Text=this.UpdateNavigator(dg.CurrentCell.RowNumber+1,this.CountUnDeletedRecord(colors,"Colors"),"种颜色");
					}
					catch(Exception er)
					{
						MessageBox.Show(er.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
					//删除
				case 5:
					this.MoveCurrencyCell(this.BindingContext,this.dg,colors,"Colors");
					try
					{
						// Rows already marked Deleted are skipped, because reading their fields
						// throws. The current grid row is matched by the ColorId in hidden column
						// 0.
						for(int i=0;i<colors.Tables["Colors"].Rows.Count;i++)
						{
							DataRow row= colors.Tables["Colors"].Rows[i];
							if(row.RowState!=DataRowState.Deleted)
								if(row["ColorId"].ToString()==this.dg[dg.CurrentCell.RowNumber,0].ToString())
								{
									// Delete only marks a row as Deleted until changes are
									// accepted; a row added since the last accept is removed at
									// once.
									row.Delete();
									this.txtNavigation.Text=this.UpdateNavigator(dg.CurrentCell.RowNumber+1,this.CountUnDeletedRecord(colors,"Colors"),"种颜色");
									// Returns from the whole handler after the first match, so at
									// most one row is deleted per click.
									return;
								}
						}
					}
					catch(Exception er)
					{	
						MessageBox.Show(er.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
					//保存
				case 6:
					//定位
					this.MoveCurrencyCell(this.BindingContext,this.dg,this.colors,"Colors");
					try
					{
						// UpdateTrace runs before GetChanges so its changes are part of the set
						// that is sent.
						if(this.CheckChanged(this.BindingContext,this.colors,"Colors"))
						{
							//更新修改记录
							this.UpdateTrace(this.colors,"Colors",this.assist.EmployeeId);
							//更新到数据库
							try
							{
								this.Cursor=Cursors.WaitCursor;
								// Only changed rows are sent. Success is judged by whether the
								// returned message lacks the text for failure.
								string check=color.UpdateColors(colors.GetChanges());
								this.Cursor=Cursors.Default;
								if (check.IndexOf("失败")==-1)
								{
									// AcceptChanges runs only on success, so the same rows are not
									// sent again; after a failure the changes stay pending for
									// another attempt.
									colors.AcceptChanges();
									MessageBox.Show(check,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(check,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							//捕获系统错误错误
							catch(Exception er)
							{
								this.Cursor=Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" +er.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}
						}
						int rowNumber=colors.Tables["Colors"].Rows.Count;
						if(rowNumber==0)
							this.txtNavigation.Text=this.UpdateNavigator(0,rowNumber,"种颜色");
						else
							this.txtNavigation.Text=this.UpdateNavigator(dg.CurrentCell.RowNumber+1,rowNumber,"种颜色");
					}
					catch(Exception er)
					{
						MessageBox.Show(er.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
					//撤消（刷新）
				case 7:
					this.MoveCurrencyCell(this.BindingContext,this.dg,this.colors,"Colors");
					try
					{
						if(this.CheckChanged(this.BindingContext,this.colors,"Colors"))
						{
							// Returns the table to its last accepted state: added rows go away and
							// deleted rows come back.
							colors.RejectChanges();
							this.txtNavigation.Text=this.UpdateNavigator(dg.CurrentCell.RowNumber+1,this.CountUnDeletedRecord(colors,"Colors"),"种颜色");
						}
					}
					catch(Exception er)
					{
						MessageBox.Show(er.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
					//打印
				case 8:
					this.MoveCurrencyCell(this.BindingContext,this.dg,colors,"Colors");
					// The working directory is saved and put back in finally, since the report
					// lookup uses the relative paths below; a break inside try still runs finally.
					string current=Directory.GetCurrentDirectory();
					try
					{
						string path="";
						if(File.Exists("CrystalReport\\crtColorInput.rpt"))
							path="CrystalReport\\crtColorInput.rpt";
						else if(File.Exists("..\\..\\CrystalReport\\crtColorInput.rpt"))
							path="..\\..\\CrystalReport\\crtColorInput.rpt";
						else
						{
							path="" ;
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						if(colors==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						else
						{
							// The report title is the company's report header followed by the list
							// caption.
							frmCrystalReport frmReport=new frmCrystalReport(colors,path,assist.CompanyReportHeader+"颜色列表");
							frmReport.ShowDialog();
						}
					}
					catch(Exception er)
					{
						MessageBox.Show(er.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						Directory.SetCurrentDirectory(current);
					}
					break;
					//关闭
				case 9:
					//如果窗口没有出现错误则进行关闭检查
					if(!this.isError)
					{
						this.MoveCurrencyCell(this.BindingContext,this.dg,this.colors,"Colors");
						if(this.CheckChanged(this.BindingContext,this.colors,"Colors"))
						{
							// Yes saves and closes only when the save succeeds, No closes and
							// drops the changes, and Cancel leaves the window open.
							DialogResult result=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							//更新修改记录
							if(result==DialogResult.Yes)
							{
								this.UpdateTrace(colors,"Colors",this.assist.EmployeeId);
								//更新到数据库
								try
								{
									this.Cursor=Cursors.WaitCursor;
									string check=color.UpdateColors(colors.GetChanges());
									this.Cursor=Cursors.Default;
									if (check.IndexOf("失败")==-1)
									{
										MessageBox.Show(check,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
										// Turns back on the menus that the load handler switched
										// off, before the window closes.
										ClientAssist.EnableMenu(this.MdiParent,assist);
										this.Close();
									}
									else
									{
										MessageBox.Show(check,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										break;
									}
								}
								//捕获系统错误错误
								catch(Exception er)
								{
									this.Cursor=Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" +er.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							//退出窗口
							else if(result==DialogResult.No)
							{
								ClientAssist.EnableMenu(this.MdiParent,assist);
								this.Close();
							}
							else break;
						}
						else
						{
							ClientAssist.EnableMenu(this.MdiParent,assist);
							this.Close();
						}
					}
					else
					{
						// After a failed load the window closes without the change check.
						ClientAssist.EnableMenu(this.MdiParent,assist);
						this.Close();
					}
					break;
			}
		}
	}
}
