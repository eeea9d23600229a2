/*
 * Maintains the company's province list. Load fetches a DataSet holding Provinces and Countrys
 * tables, binds Provinces to the grid through the dv view and builds a country/province tree. The
 * toolbar handler edits that DataSet in memory (insert, delete, country pick, cancel). On save, or
 * on exit, it sends only the changes to Business.Provinces.UpdateProvinces. Load disables the
 * parent's menus through ClientAssist.UnableMenu, and each close in the exit case re-enables them
 * first. When loading fails, isError is set and the toolbar is zeroed, so exit skips the
 * unsaved-changes check.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmProvinceInput 的摘要说明。
	/// </summary>
	public class frmProvinceInput : frmSuperChild0Child0
	{
		private Business.Provinces province = new Business.Provinces();
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Null until Load succeeds. Save and cancel act on the changes of this whole DataSet, not
		/// just the Provinces table.
		/// </summary>
		private DataSet provinces=null;

		public frmProvinceInput(frmMain parent,Business.Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Setting MdiParent makes the form a child of the main window, whose menus Load then
			// disables.
			this.MdiParent=parent;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmProvinceInput));
            this.dg.BeginInit();
            this.tv.Name = "tv";
            this.tv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_MouseDown);
            this.btnCollapseAll.Name = "btnCollapseAll";
            this.tt.SetToolTip(this.btnCollapseAll, "折叠所有树状节点");
            this.btnExpandAll.Name = "btnExpandAll";
            this.tt.SetToolTip(this.btnExpandAll, "展开所有树状节点");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "选择国家";
            this.tt.SetToolTip(this.btnSearch, "选择所属国家");
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.sp.Name = "sp";
            this.txtNavigation.Name = "txtNavigation";
            this.lblNavigation.Name = "lblNavigation";
            this.tb.Name = "tb";
            this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
            this.dg.CaptionText = "                          省份列表";
            this.dg.Name = "dg";
            this.dg.CurrentCellChanged += new System.EventHandler(this.dg_CurrentCellChanged);
            this.txtQuery.Name = "txtQuery";
            this.lblQuery.Name = "lblQuery";
            this.pn.Name = "pn";
            this.il.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il.ImageStream")));
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(616, 453);
            this.Name = "frmProvinceInput";
            this.Text = "省份资料设置";
            this.Load += new System.EventHandler(this.frmProvinceInput_Load);
            this.dg.EndInit();
        }
		#endregion
		private void frmProvinceInput_Load(object sender, System.EventArgs e)
		{
			// Menus are disabled before the fetch, so even a failed load leaves them off until the
			// exit case re-enables them.
			ClientAssist.UnableMenu(this.MdiParent,this.assist);

			try
			{
				this.Cursor=Cursors.WaitCursor;
				this.provinces = this.province.GetProvinces(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception error)
			{
				this.Cursor=Cursors.Default;
				System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				// After a failed fetch the toolbar is zeroed, and isError lets the exit case close
				// without the save prompt.
				this.ZeroButton(tb);
				isError=true;
				return;
			}

			// A null result without an exception is handled the same way as a failed fetch.
			if(provinces==null)
			{
				System.Windows.Forms.MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				this.ZeroButton(tb);
				isError=true;
				return;
			}

			try
			{
				CreateStyles(this.dg);
				this.dv = new System.Data.DataView(provinces.Tables["Provinces"]);
				// AllowNew is off, so rows are added only through the insert button, which fills
				// the key and audit columns.
				this.dv.AllowNew=false;
				this.dg.DataSource=dv;

				int count=this.provinces.Tables["Provinces"].Rows.Count;
				// The navigator shows position 0 for an empty list and 1 otherwise, since the grid
				// starts on the first row.
				if(count==0)
					this.txtNavigation.Text=UpdateNavigator(0,count,"个省份");
				else
					this.txtNavigation.Text=UpdateNavigator(1,count,"个省份");

				AddOtherTreeNodes(this.tv,provinces.Tables["Countrys"],"CountryName",provinces.Tables["Provinces"],"ProvinceName",18,19,20);
				this.tv.ExpandAll();
			}
			catch(Exception error)
			{
				System.Windows.Forms.MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+error.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				this.ZeroButton(tb);
                isError = true;
            }
        }

		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle ts1 = new System.Windows.Forms.DataGridTableStyle();
			ts1.MappingName="Provinces";
			ts1.HeaderBackColor = System.Drawing.Color.FromArgb(225,243,255);

			DataGridTextBoxColumn dgcolc0 = new System.Windows.Forms.DataGridTextBoxColumn();
			dgcolc0.HeaderText = "省份编号";
			dgcolc0.MappingName = "ProvinceId";
			// Width 0 hides ProvinceId but keeps it as grid column 0, which the delete case reads
			// to find the underlying row.
			dgcolc0.Width=0;
			dgcolc0.NullText="";
			dgcolc0.Alignment=HorizontalAlignment.Left;
			dgcolc0.ReadOnly=true;

			DataGridTextBoxColumn dgcolc = new System.Windows.Forms.DataGridTextBoxColumn();
			dgcolc.HeaderText = "省份名称";
			dgcolc.MappingName = "ProvinceName";
			dgcolc.Width=90;
			dgcolc.NullText="";
			dgcolc.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgct1 = new System.Windows.Forms.DataGridTextBoxColumn();
			dgct1.HeaderText = "国家名称";
			dgct1.MappingName = "CountryName";
			dgct1.Width=90;
			dgct1.NullText="";
			dgct1.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn dgct2 = new System.Windows.Forms.DataGridTextBoxColumn();
			dgct2.HeaderText = "备注信息";
			dgct2.MappingName = "Remark";
			dgct2.Width=130;
			dgct2.NullText="";
			dgct2.Alignment=HorizontalAlignment.Left;

			ts1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {dgcolc0,dgcolc,dgct1,dgct2});
			dg.TableStyles.Add(ts1);
		}

		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Counting only undeleted rows matches what the grid shows, because the view
				// leaves deleted rows out.
				if(this.provinces!=null)
					this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(provinces,"Provinces"),"个省份");
			}
			catch(Exception error)
			{
				System.Windows.Forms.MessageBox.Show(error.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void tv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			try
			{
				if(((TreeView)sender).GetNodeAt(e.X,e.Y)!=null)
				{
					// The clicked node's text is looked up in grid column 1, ProvinceName. Text
					// with no match gives -1 and leaves the current row alone.
					int i=GetDataGridRowNumber(dg,1,CountUnDeletedRecord(provinces,"Provinces"),((TreeView)sender).GetNodeAt(e.X,e.Y).Text);
					if(i!=-1)
						dg.CurrentRowIndex=i;
				}
			}
			catch(Exception error)
			{
				System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.provinces!=null)
				{
					MoveCurrencyCell(this.BindingContext,dg,this.provinces,"Provinces");
					frmCountryChoose ca = new frmCountryChoose(this.provinces.Tables["Countrys"]);
					ca.ShowDialog();
					// The chosen country comes back through the static Business.Assist.CountryName
					// and is written to column 2, CountryName in the style order. Resetting the
					// value to empty keeps a later dialog that sets nothing from reapplying the
					// old choice.
					if(Business.Assist.CountryName!="")
					{
						dg[dg.CurrentCell.RowNumber,2]=Business.Assist.CountryName;
						Business.Assist.CountryName="";
					}
					MoveCurrencyCell(this.BindingContext,dg,this.provinces,"Provinces");
				}
			}
			catch(Exception error)
			{
				System.Windows.Forms.MessageBox.Show(error.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Button positions select the action, so reordering the toolbar buttons changes which
			// case runs.
			switch(this.tb.Buttons.IndexOf(e.Button))
			{
				case 0:	//首页
					try
					{
						dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception error)
					{
						System.Windows.Forms.MessageBox.Show(error.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					}
					break;
				case 1: //上一页
					try
					{
						// Previous page steps back pageCount rows, stopping at row 0. With
						// pageCount 10, row 14 goes to 4 and row 7 goes to 0.
						if(dg.CurrentCell.RowNumber<pageCount)
							dg.CurrentCell=new DataGridCell(0,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber-pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception error)
					{
						System.Windows.Forms.MessageBox.Show(error.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					}
					break;
				case 2: //下一页
					try
					{
						// Next page first moves from the first page to its last row, then advances
						// by pageCount in the same click, stopping at the last row. For example,
						// with 25 rows and pageCount 10, starting from row 0 you go to 19, then 24.
						if(dg.CurrentCell.RowNumber<pageCount&&CountUnDeletedRecord(provinces,"Provinces")>=pageCount)
							dg.CurrentCell=new DataGridCell(pageCount-1,dg.CurrentCell.ColumnNumber);
						if(CountUnDeletedRecord(provinces,"Provinces")-1-dg.CurrentCell.RowNumber<=pageCount)
							dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(provinces,"Provinces")-1,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell=new DataGridCell(dg.CurrentCell.RowNumber+pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception error)
					{
						System.Windows.Forms.MessageBox.Show(error.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					}		
					break;
				case 3:	//末页
					try
					{
						dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(provinces,"Provinces")-1,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception error)
					{
						System.Windows.Forms.MessageBox.Show(error.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					}
					break;
				case 4: //插入行
					this.MoveCurrencyCell(this.BindingContext,dg,this.provinces,"Provinces");
					try
					{
						// The new row gets a date-based key from assist plus the company, operator
						// and time, so it is complete before it joins the table.
						DataRow dr = this.provinces.Tables["Provinces"].NewRow();
						dr["ProvinceId"]=this.assist.GetPrimaryKeyByDate();
						dr["CompanyId"]=this.assist.CompanyId;
						dr["Operator"]=this.assist.EmployeeId;
						dr["OperationTime"]=System.DateTime.Now;
						// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
						this.dg.DataSource=null;
						this.provinces.Tables["Provinces"].Rows.Add(dr);
						this.dg.DataSource=dv;
						this.dg.Refresh();
						// The new row is selected in column 1, ProvinceName, so the user can type
						// the name at once. It sits last because the unsorted view lists added
						// rows at the end.
						this.dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(provinces,"Provinces")-1,1);
						this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(provinces,"Provinces"),"个省份");
					}
					catch(Exception error)
					{
						System.Windows.Forms.MessageBox.Show(error.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					}					
					break;
				case 5: //删除行
					this.MoveCurrencyCell(this.BindingContext,dg,this.provinces,"Provinces");
					try
					{
						// The grid row number cannot index Rows directly, because Rows still holds
						// deleted rows that the view hides. Instead the row is found by matching
						// the hidden ProvinceId in grid column 0. Rows already marked Deleted are
						// skipped, since their current values cannot be read.
						for(int i=0;i<this.provinces.Tables["Provinces"].Rows.Count;i++)
                        {
							DataRow dr=this.provinces.Tables["Provinces"].Rows[i];
							if(dr.RowState!=DataRowState.Deleted)
								if(dr["ProvinceId"].ToString()==dg[dg.CurrentCell.RowNumber,0].ToString())
								{
									// Delete marks a saved row as Deleted and drops a row that was
									// added but never saved. Save then sends the marked row as a
									// deletion, and cancel can restore it.
									dr.Delete();
									this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(provinces,"Provinces"),"个省份");
									return;
								}
                        }
					}
					catch(Exception error)
					{
						System.Windows.Forms.MessageBox.Show(error.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					}
					break;
				case 6: //保存
					this.MoveCurrencyCell(this.BindingContext,dg,this.provinces,"Provinces");
					try
					{				
						// Nothing is sent when CheckChanged reports no changes, but the navigator
						// is still refreshed below.
						if(this.CheckChanged(this.BindingContext,provinces,"Provinces"))
						{
							// UpdateTrace is called before GetChanges, so anything it writes into
							// the table goes out in the same batch.
							this.UpdateTrace(this.provinces,"Provinces",this.assist.EmployeeId);
							try
							{
								this.Cursor=Cursors.WaitCursor;
								string error=this.province.UpdateProvinces(provinces.GetChanges());
								this.Cursor=Cursors.Default;
								// Success is judged from the returned message: any text without 失败
								// counts as success. AcceptChanges then clears the row states so
								// the same edits are not sent again, and the tree is rebuilt from
								// the saved names.
								if(error.IndexOf("失败")==-1)
								{
									this.provinces.AcceptChanges();
									System.Windows.Forms.MessageBox.Show(error,"提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
									AddOtherTreeNodes(this.tv,provinces.Tables["Countrys"],"CountryName",provinces.Tables["Provinces"],"ProvinceName",18,19,20);
									this.tv.ExpandAll();
								}
								else
								{
									// On failure the pending changes stay in the DataSet, so the
									// user can correct them and save again, or cancel.
									System.Windows.Forms.MessageBox.Show(error,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
									break;
								}
							}
							catch(Exception error)
							{
								this.Cursor=Cursors.Default;
								System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
								break;
							}
						}
						int count=this.provinces.Tables["Provinces"].Rows.Count;
						if(count==0)
							this.txtNavigation.Text=UpdateNavigator(0,count,"个省份");
						else
							this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,count,"个省份");
					}
					catch(Exception error)
					{
						System.Windows.Forms.MessageBox.Show(error.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					}
					break;
				case 7: //取消
					this.MoveCurrencyCell(this.BindingContext,dg,this.provinces,"Provinces");
					try
					{
						if(this.CheckChanged(this.BindingContext,provinces,"Provinces"))
						{
							// RejectChanges reverts every table in the DataSet, undoing the
							// inserts, deletes and edits made since the load or the last
							// successful save.
							this.provinces.RejectChanges();
							this.txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(provinces,"Provinces"),"个省份");				
						}
					}
					catch(Exception error)
					{
						System.Windows.Forms.MessageBox.Show(error.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					}
					break;
				case 8:	//打印
					this.MoveCurrencyCell(this.BindingContext,dg,this.provinces,"Provinces");

					// The working directory is captured before the report work and restored in
					// finally, which also runs on the early breaks below.
					string currentPath=System.IO.Directory.GetCurrentDirectory();
					try
					{
						string reportPath="";

                        // The report file is looked for relative to the working directory, first
                        // beside it and then two levels up. If neither exists, printing stops with
                        // a warning.
                        if (File.Exists("CrystalReport\\crtProvinceInput.rpt"))
							reportPath="CrystalReport\\crtProvinceInput.rpt";
						else if(File.Exists("..\\..\\CrystalReport\\crtProvinceInput.rpt"))
							reportPath="..\\..\\CrystalReport\\crtProvinceInput.rpt";
						else
						{
							reportPath="";
							System.Windows.Forms.MessageBox.Show("报表文件找不到","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
							break;
						}
						if(provinces==null)
						{
							System.Windows.Forms.MessageBox.Show("请先查询数据！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
							break;
						}

						// The whole DataSet, unsaved edits included, goes to the report form, with
						// the company header put in front of the title.
						frmCrystalReport cr = new frmCrystalReport(this.provinces,reportPath,this.assist.CompanyReportHeader+"省份列表");
						cr.ShowDialog();
					}
					catch(Exception error)
					{
						System.Windows.Forms.MessageBox.Show(error.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
					}
					finally
					{
						Directory.SetCurrentDirectory(currentPath);
					}
					break;
				case 9:	//退出
					// After a failed load there is nothing to save, so the form re-enables the
					// menus and closes without checks.
					if(this.isError==false)
					{
						this.MoveCurrencyCell(this.BindingContext,dg,this.provinces,"Provinces");
						if(this.CheckChanged(this.BindingContext,provinces,"Provinces"))
						{
							DialogResult result = (System.Windows.Forms.MessageBox.Show("记录还未保存, 是否要保存","提示", System.Windows.Forms.MessageBoxButtons.YesNoCancel,System.Windows.Forms.MessageBoxIcon.Question));
							// Yes saves the same way as the save case and closes only on success,
							// so a failed save keeps the form open. No closes and drops the
							// changes, and Cancel keeps the form open.
							if(result == System.Windows.Forms.DialogResult.Yes)	//保存并退出
							{
								this.UpdateTrace(this.provinces,"Provinces",this.assist.EmployeeId);
								try
								{
									this.Cursor=Cursors.WaitCursor;
									string error=this.province.UpdateProvinces(this.provinces.GetChanges());
									this.Cursor=Cursors.Default;
									if(error.IndexOf("失败")==-1)
									{
										System.Windows.Forms.MessageBox.Show(error,"提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
										// Menus are re-enabled before Close, undoing the
										// UnableMenu call in Load.
										ClientAssist.EnableMenu(this.MdiParent,this.assist);
										this.Close();
									}
									else
									{
										System.Windows.Forms.MessageBox.Show(error,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
										break;
									}		
								}
								catch(Exception error)
								{
									this.Cursor=Cursors.Default;
									System.Windows.Forms.MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+error.Message,"错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
									break;
								}							}
							else if (result == System.Windows.Forms.DialogResult.No)			   //不保存退出
							{
								ClientAssist.EnableMenu(this.MdiParent,this.assist);
								this.Close();
							}
							else														   //取消
								break;	
						}
						else
						{
							ClientAssist.EnableMenu(this.MdiParent,this.assist);
							this.Close();
						}
					}
					else
					{
						ClientAssist.EnableMenu(this.MdiParent,this.assist);
						this.Close();
					}
					break;
			}
		}
	}
}
