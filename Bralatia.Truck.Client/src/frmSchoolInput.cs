/*
 * Lets the user view and edit the current company's school list in an MDI child form. On load it
 * fetches a DataSet through the Schools business object, binds its Schools table to the grid
 * through a DataView, and shows the row position in the navigator text. Toolbar buttons, chosen by
 * their index, move the current row, add, delete, save, undo, print or close. Edits stay in the
 * local DataSet until save sends only the changed rows back. The schools field is shared by every
 * handler and stays null if loading fails, and isError lets the exit button skip the
 * unsaved-changes prompt.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// frmSchoolInput 的摘要说明。
	/// </summary>
	public class frmSchoolInput : frmSuperChild0
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Business object that reads the company's schools on load and writes changed rows back on
		/// save or exit.
		/// </summary>
		private Schools school = new Schools();
		/// <summary>
		/// Stays null until load succeeds; the cell-change handler and the print button check it
		/// before use.
		/// </summary>
		private DataSet schools = null;

		/// <summary>
		/// The Assist instance goes into the inherited assist field and supplies the company id for
		/// loading and the employee id for new rows and saving.
		/// </summary>
		public frmSchoolInput(frmMain parent,Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSchoolInput));
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.txtNavigation.Location = new System.Drawing.Point(280, 424);
			this.txtNavigation.Name = "txtNavigation";
			this.lblNavigation.Location = new System.Drawing.Point(224, 427);
			this.lblNavigation.Name = "lblNavigation";
			this.tb.Name = "tb";
			this.tb.Size = new System.Drawing.Size(408, 42);
			this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
			this.dg.CaptionText = "                          学校列表";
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
			this.Name = "frmSchoolInput";
			this.Text = "学校资料设置";
			this.Load += new System.EventHandler(this.frmSchoolInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion

		/// <summary>
		/// Menus are disabled when the form opens and re-enabled only on the exit button's close
		/// paths.
		/// </summary>
		private void frmSchoolInput_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent,this.assist);

			try
			{
				// The cursor is reset on both the success path and the catch path, so a failed
				// fetch does not leave the wait cursor showing.
				this.Cursor=Cursors.WaitCursor;
				schools=school.GetSchools(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception ee)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.ZeroButton(this.tb);
				this.isError=true;
				return;
			}

			// A null result without an exception also counts as a database error; isError then
			// lets exit close without asking to save.
			if(schools==null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.ZeroButton(this.tb);
				this.isError=true;
			}
			else
			{
				try
				{
					CreateStyles(dg);
					dv=new DataView(schools.Tables["Schools"]);
					// AllowNew is off, so rows can only be added through the New button, which
					// fills in the key and tracking fields.
					dv.AllowNew=false;
					dg.DataSource=dv;
					int nRowCount=schools.Tables["Schools"].Rows.Count;
					// The position is 0 for an empty list and 1 otherwise, because the first row
					// is current after binding.
					if(nRowCount==0)
						this.txtNavigation.Text=this.UpdateNavigator(0,nRowCount,"个学校");
					else
						this.txtNavigation.Text=this.UpdateNavigator(1,nRowCount,"个学校");
				}
				catch(Exception ee)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					this.ZeroButton(this.tb);
					this.isError=true;
				}
			}
		}

		/// <summary>
		/// Columns appear in the order they are added: SchoolId, SchoolName, Remark. SchoolId has
		/// width 0, so it is hidden but stays grid column 0, which the delete button reads to find
		/// the matching table row.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dts=new DataGridTableStyle();
			dts.MappingName="Schools";
			dts.HeaderBackColor =Color.FromArgb(0xE1,0xF3,0xFF);

			DataGridTextBoxColumn tCol0=new DataGridTextBoxColumn();
			tCol0.HeaderText="学校编号";
			tCol0.MappingName="SchoolId";
			tCol0.Width=0;
			tCol0.NullText="";
			tCol0.Alignment=HorizontalAlignment.Left;
			tCol0.ReadOnly=true;

			DataGridTextBoxColumn tCol1=new DataGridTextBoxColumn();
			tCol1.HeaderText="学校名称";
			tCol1.MappingName="SchoolName";
			tCol1.Width=120;
			tCol1.NullText="";
			tCol1.Alignment=HorizontalAlignment.Left;

			DataGridTextBoxColumn tCol3=new DataGridTextBoxColumn();
			tCol3.HeaderText="备注信息";
			tCol3.MappingName="Remark";
			tCol3.Width=210;
			tCol3.NullText="";
			tCol3.Alignment=HorizontalAlignment.Left;

			dts.GridColumnStyles.AddRange(new DataGridColumnStyle[]{tCol0,tCol1,tCol3});
			dg.TableStyles.Add(dts);
		}

		//当前行改变
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(schools!=null)
				{
					// The position is 1-based and the total counts only rows not marked deleted,
					// so row index 4 of 12 live rows shows 5 of 12.
					this.txtNavigation.Text=this.UpdateNavigator(dg.CurrentCell.RowNumber+1,this.CountUnDeletedRecord(schools,"Schools"),"个学校");
				}
			}
			catch(Exception ee)
			{
				MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Buttons are matched by their index in the toolbar, so reordering the buttons changes
			// which action runs. Each move keeps the current column.
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0: //第一页
					try
					{
						dg.CurrentCell = new DataGridCell(0,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1: //上一页
					try
					{
						// Moves back pageCount rows and stops at the first row: with pageCount 10,
						// row 15 goes to 5 and row 7 goes to 0.
						if(dg.CurrentCell.RowNumber<pageCount)
							dg.CurrentCell = new DataGridCell(0,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber-pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2: //下一页
					try
					{
						// First jumps to the end of the first page when the current row is inside
						// it and there are enough rows, then advances a page or stops at the last
						// row. With 25 live rows and pageCount 10, row 3 goes to 9 and then to 19;
						// from row 18, 24 - 18 = 6 is within a page, so it goes to row 24.
						if(dg.CurrentCell.RowNumber < pageCount && this.CountUnDeletedRecord(schools,"Schools") >= pageCount)
							dg.CurrentCell=new DataGridCell(pageCount-1,dg.CurrentCell.ColumnNumber);
						if((this.CountUnDeletedRecord(schools,"Schools")-1 - dg.CurrentCell.RowNumber) <= pageCount)
							dg.CurrentCell = new DataGridCell(this.CountUnDeletedRecord(schools,"Schools")-1,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber+pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3: //最后页
					try
					{
						dg.CurrentCell = new DataGridCell(this.CountUnDeletedRecord(schools,"Schools")-1,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4: //新建
					this.MoveCurrencyCell(this.BindingContext,dg,schools,"Schools");
					try
					{
						DataRow myRow;
						myRow=schools.Tables["Schools"].NewRow();
						// A generated key and the company, operator and time fields are set here,
						// because the grid does not let the user enter them.
						myRow["SchoolId"]=assist.GetPrimaryKeyByDate();
						myRow["CompanyId"]=assist.CompanyId;
						myRow["Operator"]=assist.EmployeeId;
						myRow["OperationTime"]=System.DateTime.Now;
						// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
						dg.DataSource=null;
						schools.Tables["Schools"].Rows.Add(myRow);
						dg.DataSource=dv;
						dg.Refresh();
						// The new row is last among the live rows; column 1 is chosen because
						// column 0 is the hidden key.
						dg.CurrentCell = new DataGridCell(this.CountUnDeletedRecord(schools,"Schools")-1,1);
						this.txtNavigation.Text=this.UpdateNavigator(dg.CurrentCell.RowNumber+1,this.CountUnDeletedRecord(schools,"Schools"),"个学校");
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 5: //删除
					this.MoveCurrencyCell(this.BindingContext,dg,schools,"Schools");
					try
					{
						// Rows marked deleted are skipped, since reading their fields throws. Each
						// row's key is compared with hidden grid column 0 of the current row, and
						// the handler returns after the first match.
						for(int i=0;i<schools.Tables["Schools"].Rows.Count;i++)
						{
							DataRow dr=schools.Tables["Schools"].Rows[i];
							if(dr.RowState != DataRowState.Deleted)
							{
								if(dr["SchoolId"].ToString()==dg[dg.CurrentCell.RowNumber,0].ToString())
								{
									// Delete only marks the row, or drops it outright if it was
									// added since the last AcceptChanges.
									dr.Delete();
									this.txtNavigation.Text=this.UpdateNavigator(dg.CurrentCell.RowNumber+1,this.CountUnDeletedRecord(schools,"Schools"),"个学校");
									return;
								}
							}
						}
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6: //保存
					this.MoveCurrencyCell(this.BindingContext,dg,schools,"Schools");
					try
					{
						if(this.CheckChanged(this.BindingContext,schools,"Schools") == true)
						{
							// UpdateTrace runs before GetChanges, so whatever it sets on the rows
							// goes out with the changes.
							UpdateTrace(schools,"Schools",assist.EmployeeId);
							try
							{
								this.Cursor=Cursors.WaitCursor;
								string strResult=school.UpdateSchools(schools.GetChanges());
								this.Cursor=Cursors.Default;
                                // The server reports the outcome as text. A result containing the
                                // failure word is shown as an error and the changes stay pending,
                                // so the next save sends them again. AcceptChanges runs only on
                                // success, so the same changes are not sent twice.
                                if (strResult.IndexOf("失败") == -1)
								{
									//更新数据集
									schools.AcceptChanges();
									MessageBox.Show(strResult,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(strResult,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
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
						// After AcceptChanges the deleted rows are gone, so Rows.Count matches the
						// live rows. A failed save breaks out before this line.
						int nRowCount=schools.Tables["Schools"].Rows.Count;
						if(nRowCount==0)
							this.txtNavigation.Text=this.UpdateNavigator(0,nRowCount,"个学校");
						else
							this.txtNavigation.Text=this.UpdateNavigator(dg.CurrentCell.RowNumber+1,nRowCount,"个学校");
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 7: //撤消
					this.MoveCurrencyCell(this.BindingContext,dg,schools,"Schools");
					try
					{
						if(this.CheckChanged(this.BindingContext,schools,"Schools") == true)
						{
							// Restores every row to its last accepted state: edits revert, added
							// rows disappear and deleted rows return.
							schools.RejectChanges();
							this.txtNavigation.Text=this.UpdateNavigator(dg.CurrentCell.RowNumber+1,this.CountUnDeletedRecord(schools,"Schools"),"个学校");
						}
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8:     //打印

					this.MoveCurrencyCell(this.BindingContext,dg,schools,"Schools");
					// The working directory is saved here so the finally block can restore it
					// after the report dialog.
					String CurrentDirectory=System.IO.Directory.GetCurrentDirectory();
					try
					{
						
                        String rptFilePath="";
                        // The report is looked up relative to the working directory, first in
                        // CrystalReport and then two levels up.
                        if (System.IO.File.Exists("CrystalReport\\crtSchoolInput.rpt"))
                            rptFilePath = "CrystalReport\\crtSchoolInput.rpt";
                        else if (System.IO.File.Exists("..\\..\\CrystalReport\\crtSchoolInput.rpt"))
                            rptFilePath = "..\\..\\CrystalReport\\crtSchoolInput.rpt";
                        else
                        {
                            rptFilePath="";
                            MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                            break;
                        }

						if(schools == null) 
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						// The whole DataSet, including unsaved edits, goes to the report viewer,
						// with the company report header in front of the title.
						frmCrystalReport f  = new frmCrystalReport(schools,rptFilePath,this.assist.CompanyReportHeader + "学校列表");
						f.ShowDialog();
					}
					catch(Exception ee)
					{
						MessageBox.Show(ee.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(CurrentDirectory);
					}
					break;
				case 9:      //退出
					// After a load error there is nothing to save, so the form closes without
					// checking for changes.
					if(this.isError==false)
					{
						this.MoveCurrencyCell(this.BindingContext,dg,schools,"Schools");
						if(this.CheckChanged(this.BindingContext,schools,"Schools") == true)
						{
							// Yes saves and closes only if the save succeeds; No discards and
							// closes; Cancel keeps the form open.
							DialogResult dResult=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if(dResult==DialogResult.Yes)
							{
								UpdateTrace(schools,"Schools",assist.EmployeeId);
								try
								{
									this.Cursor=Cursors.WaitCursor;
									string strResult=school.UpdateSchools(schools.GetChanges());
									this.Cursor=Cursors.Default;
                                    if (strResult.IndexOf("失败") == -1)
									{
										MessageBox.Show(strResult,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
										ClientAssist.EnableMenu(this.MdiParent,this.assist);
										this.Close();
									}
									else
									{
										MessageBox.Show(strResult,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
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
							else if(dResult==DialogResult.No)
							{
								ClientAssist.EnableMenu(this.MdiParent,this.assist);
								this.Close();
							}
							else
							{
								break;
							}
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
