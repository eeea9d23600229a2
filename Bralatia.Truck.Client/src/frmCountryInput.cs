/*
 * Edits a company's list of countries in an MDI child grid. On load it fetches the company's rows
 * through the Countrys business object into the countrys DataSet, binds a DataView over the
 * Countrys table to the grid and shows the position text. Toolbar buttons, dispatched by index in
 * tb_ButtonClick, move the current cell, add and delete rows in the DataSet, send only the changed
 * rows back on save, and let undo drop pending edits. A failed load sets isError, which lets the
 * close button skip the unsaved-changes check, and each close path re-enables the parent menu that
 * load disabled.
 */
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Bralatia.Truck.Business;
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Client
{
	public class frmCountryInput : frmSuperChild0
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Business object used both to fetch the rows on load and to send changes on save and on
		/// close-with-save.
		/// </summary>
		private Bralatia.Truck.Business.Countrys country = new Bralatia.Truck.Business.Countrys();
		/// <summary>
		/// Stays null until GetCountrys returns a DataSet; dg_CurrentCellChanged and the print
		/// button test it because a failed load leaves it unset.
		/// </summary>
		private System.Data.DataSet countrys = null;

		public frmCountryInput(frmMain parent,Bralatia.Truck.Business.Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent = (Form)parent;
			assist = iAssist;
		}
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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCountryInput));
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.txtNavigation.Location = new System.Drawing.Point(280, 424);
			this.txtNavigation.Name = "txtNavigation";
			this.lblNavigation.Location = new System.Drawing.Point(224, 427);
			this.lblNavigation.Name = "lblNavigation";
			this.tb.Name = "tb";
			this.tb.Size = new System.Drawing.Size(408, 42);
			this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
			this.dg.CaptionText = "                          国家列表";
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
			this.Name = "frmCountryInput";
			this.Text = "国家资料设置";
			this.Load += new System.EventHandler(this.frmCountryInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
		}
		#endregion

		/// <summary>
		/// The parent menu is disabled before anything else, so even a failed load leaves it
		/// disabled until button 9 re-enables it. Each of the three failure paths (an exception
		/// while fetching, a null DataSet, an exception while binding) shows a message, calls
		/// ZeroButton on the toolbar and sets isError.
		/// </summary>
		private void frmCountryInput_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent,assist);
			try
			{
				this.Cursor = Cursors.WaitCursor; 
				countrys = country.GetCountrys(assist.CompanyId);
				this.Cursor = Cursors.Default;
			}
			catch(Exception ex)
			{
				// The cursor is reset in the catch path too, so a failed fetch does not leave the
				// wait cursor showing.
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				isError = true;
				return;
			}
			if (countrys == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error); 
				ZeroButton(tb);
				isError = true;
				return;
			}
			try
			{
				// The style's MappingName has to match the Countrys table name for its columns to
				// be used on the bound view.
				CreateStyles(dg);
				dv = new DataView(countrys.Tables["Countrys"]);
				dv.AllowNew = false;
				dg.DataSource = dv;
				int i = countrys.Tables["Countrys"].Rows.Count;
				// Position 0 marks an empty list; otherwise the first row is shown as 1 of i, e.g.
				// 1 of 12.
				if (i == 0) txtNavigation.Text = UpdateNavigator(0,i,"个国家"); else txtNavigation.Text = UpdateNavigator(1,i,"个国家"); 
			}
			catch(Exception ex)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				isError = true;
				return;
			}
		}

		/// <summary>
		/// CountryId keeps column index 0 but gets width 0, so it is hidden yet still readable as
		/// dg[row, 0]. The delete button matches rows on it, and the add button puts the cursor on
		/// column 1, the name. CountryId is read-only, while name and remark stay editable.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle ts1 = new DataGridTableStyle();
			ts1.MappingName = "Countrys";
			ts1.HeaderBackColor =  Color.FromArgb(225, 243, 255); 
			DataGridTextBoxColumn colCountryId = new DataGridTextBoxColumn();
			colCountryId.HeaderText = "国家编号";
			colCountryId.MappingName = "CountryId";
			colCountryId.Width = 0;
			colCountryId.NullText = "";
			colCountryId.Alignment = HorizontalAlignment.Left;
			colCountryId.ReadOnly = true;
			DataGridTextBoxColumn colCountryName = new DataGridTextBoxColumn();
			colCountryName.HeaderText = "国家名称";
			colCountryName.MappingName = "CountryName";
			colCountryName.Width = 120;
			colCountryName.NullText = "";
			colCountryName.Alignment = HorizontalAlignment.Left;
			DataGridTextBoxColumn colRemark = new DataGridTextBoxColumn();
			colRemark.HeaderText = "备注信息";
			colRemark.MappingName = "Remark";
			colRemark.Width = 210;
			colRemark.NullText = "";
			colRemark.Alignment = HorizontalAlignment.Left;

			ts1.GridColumnStyles.AddRange(new DataGridColumnStyle[] { colCountryId,
																		colCountryName,
																		colRemark});
			dg.TableStyles.Add(ts1);
		} 
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				// RowNumber is zero-based, so row 4 is shown as position 5; the total comes from
				// CountUnDeletedRecord rather than Rows.Count.
				if (countrys != null) txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1,CountUnDeletedRecord(countrys,"Countrys"),"个国家");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The toolbar index picks the action: 0 to 3 go to the first row, the previous page, the
		/// next page and the last row; 4 adds; 5 deletes; 6 saves; 7 undoes; 8 prints; 9 closes.
		/// The moving cases keep the current column.
		/// </summary>
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			DataRow dr;
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0:
					try
					{
						dg.CurrentCell = new DataGridCell(0,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1:
					try
					{
						// With pageCount 10, row 25 goes to 15, and row 7, which has no full page
						// above it, goes to 0.
						if (dg.CurrentCell.RowNumber < base.pageCount) dg.CurrentCell = new DataGridCell(0,dg.CurrentCell.ColumnNumber); 
						else dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber - base.pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2:
					try
					{
						// This takes two steps. From inside the first page the cursor first jumps
						// to that page's last row. It then moves a page on, or to the last row
						// when no more than a page remains. With pageCount 10 and 30 rows, row 3
						// becomes 9 and then 19; with 15 rows it becomes 9 and then 14, since 15 -
						// 1 - 9 = 5.
						if (dg.CurrentCell.RowNumber < base.pageCount && CountUnDeletedRecord(countrys,"Countrys") >= base.pageCount) dg.CurrentCell = new DataGridCell(base.pageCount-1,dg.CurrentCell.ColumnNumber);
						if (CountUnDeletedRecord(countrys,"Countrys") - 1 - dg.CurrentCell.RowNumber <= base.pageCount) dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(countrys,"Countrys")-1,dg.CurrentCell.ColumnNumber);
						else dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber + base.pageCount,dg.CurrentCell.ColumnNumber);	
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3:
					try
					{
						dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(countrys,"Countrys") - 1,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4:
					MoveCurrencyCell(this.BindingContext,dg,countrys,"Countrys");
					try
					{
						dr = countrys.Tables["Countrys"].NewRow();
						// The new row takes its key from assist.GetPrimaryKeyByDate and is stamped
						// with the company, the operator and the current time before it is added.
						dr["CountryId"] = assist.GetPrimaryKeyByDate();
						dr["CompanyId"] = assist.CompanyId;
						dr["Operator"] = assist.EmployeeId;
						dr["OperationTime"] = System.DateTime.Now;
						// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
						dg.DataSource = null;
						countrys.Tables["Countrys"].Rows.Add(dr);
						dg.DataSource = dv;
						dg.Refresh();
						// Lands on the new last row at column 1, because column 0 is the hidden
						// zero-width key column.
						dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(countrys,"Countrys") - 1,1);
						txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1,CountUnDeletedRecord(countrys,"Countrys"),"个国家");
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 5:
					MoveCurrencyCell(this.BindingContext,dg,countrys,"Countrys");
					try
					{
						// Finds the selected row in the table by comparing CountryId with the
						// hidden column 0 of the grid's current row. Rows already in the Deleted
						// state are skipped because their current values cannot be read. The
						// return after the first match means at most one row is deleted per click.
						for (int i=0;i<countrys.Tables["Countrys"].Rows.Count;i++)
						{
							dr = countrys.Tables["Countrys"].Rows[i];
							if (dr.RowState != DataRowState.Deleted)
							{
								if (dr["CountryId"].ToString() == dg[dg.CurrentCell.RowNumber,0].ToString()) 
								{
									dr.Delete();
									txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1,CountUnDeletedRecord(countrys,"Countrys"),"个国家");
									return;
								}
							}
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}					
					break;
				case 6:
					MoveCurrencyCell(this.BindingContext,dg,countrys,"Countrys");
					try
					{
						// When CheckChanged reports nothing pending, no server call is made and
						// only the position text is refreshed.
						if (CheckChanged(this.BindingContext,countrys,"Countrys"))
						{
							UpdateTrace(countrys,"Countrys",assist.EmployeeId);	
							try
							{
								this.Cursor = Cursors.WaitCursor; 
								// Only GetChanges() is sent. A status containing the text tested
								// by IndexOf counts as a failure: the edits stay pending, and the
								// break skips the navigator refresh. On success, AcceptChanges
								// commits them locally so the same changes are not sent again.
								string status = country.UpdateCountrys(countrys.GetChanges());
								this.Cursor = Cursors.Default;
								if (status.IndexOf("失败") == -1)
								{
									countrys.AcceptChanges();
									MessageBox.Show(status,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(status,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							catch(Exception ex)
							{
								this.Cursor = Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}									
						}	
						int count = countrys.Tables["Countrys"].Rows.Count;					
						// An empty table shows position 0, as on load.
						if (count == 0) txtNavigation.Text = UpdateNavigator(0,count,"个国家"); else txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1,count,"个国家");
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 7:
					MoveCurrencyCell(this.BindingContext,dg,countrys,"Countrys");
					try
					{
						if ( CheckChanged(this.BindingContext,countrys,"Countrys"))
						{
							// RejectChanges returns every row to its last accepted state: added
							// rows disappear and deleted ones come back.
							countrys.RejectChanges();
							txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1,CountUnDeletedRecord(countrys,"Countrys"),"个国家");
						}
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8:
					MoveCurrencyCell(this.BindingContext,dg,countrys,"Countrys");
					// The working directory is saved here and put back in finally. That block also
					// runs when a break inside try leaves early, so the saved directory is
					// restored whatever the report form did to it.
					string path = System.IO.Directory.GetCurrentDirectory();
					try
					{
						string fileName = "";
						// Report paths are relative to the current directory. The code tries a
						// CrystalReport folder beside it first, then one two levels up; if neither
						// exists, printing stops with a warning.
						if (System.IO.File.Exists("CrystalReport\\crtCountryInput.rpt")) fileName = "CrystalReport\\crtCountryInput.rpt";
						else if (System.IO.File.Exists("..\\..\\CrystalReport\\crtCountryInput.rpt")) fileName = "..\\..\\CrystalReport\\crtCountryInput.rpt";
						else 
						{
							fileName = "";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						if (countrys == null) 
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						frmCrystalReport fcr = new frmCrystalReport(countrys,fileName,assist.CompanyReportHeader+"国家列表");
						fcr.ShowDialog();
					}
					catch(Exception ex)
					{
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(path);
					}
					break;
				case 9:
					// After a failed load the form closes at once without looking for unsaved
					// changes, since countrys may be null.
					if (isError)
					{
						ClientAssist.EnableMenu(this.MdiParent,assist);
						this.Close();
					}
					else
					{
						MoveCurrencyCell(this.BindingContext,dg,countrys,"Countrys");
						if ( CheckChanged(this.BindingContext,countrys,"Countrys"))
						{
							// Yes saves and closes only when the status reports success; a failed
							// save or an exception keeps the form open with the edits still
							// pending. No closes and drops the edits, and Cancel leaves the form
							// as it is.
							DialogResult result = MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if (result == DialogResult.Yes)
							{
								UpdateTrace(countrys,"Countrys",assist.EmployeeId);
								try
								{
									this.Cursor = Cursors.WaitCursor; 
									string status = country.UpdateCountrys(countrys.GetChanges());
									this.Cursor = Cursors.Default;
									if (status.IndexOf("失败") == -1)
									{
										MessageBox.Show(status,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
										ClientAssist.EnableMenu(this.MdiParent,assist);
										this.Close();
									}
									else
									{
										MessageBox.Show(status,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										break;
									}
								}
								catch(Exception ex)
								{
									this.Cursor = Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}	
							}
							else if (result == DialogResult.No)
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
					break;
			}
		}
	}
}
