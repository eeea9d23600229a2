/*
 * MDI child for editing one company's truck teams: Load disables the parent's menus, fetches a
 * DataSet through TruckTeams.GetTruckTeams and binds a view of its "TruckTeams" table to the grid.
 * Toolbar buttons are dispatched by index: 0–3 navigate, 4 adds, 5 deletes, 6 saves, 7 undoes, 8
 * shows a report and 9 closes. Edits stay pending in the DataSet until a save sends GetChanges()
 * to UpdateTruckTeams, whose returned text counts as failure if it contains "失败". A failed load
 * sets isError so closing skips the save prompt, and every closing path re-enables the menus
 * first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Bralatia.Truck.Business;
using Bralatia.Truck.Client;

namespace Bralatia.Truck.Client
{
	public class frmTruckTeamInput : frmSuperChild0
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Business object used for both fetching and saving; truckTeams holds the loaded data and
		/// all pending edits.
		/// </summary>
		private TruckTeams truckTeam = new TruckTeams();
		private DataSet truckTeams = null;

		public frmTruckTeamInput(frmMain parent,Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent =parent;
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
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckTeamInput));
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
			this.dg.CaptionText="                          车队列表";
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
			// frmTruckTeamInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(408, 453);
			this.Name = "frmTruckTeamInput";
			this.Text = "车队资料设置";
			this.Load += new System.EventHandler(this.frmTruckTeamInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion
		private void frmTruckTeamInput_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(this.MdiParent,assist);
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// Two failure modes are told apart: an exception is reported as a network or
				// server problem, while a null result is handled below as a database error.
				truckTeams = truckTeam.GetTruckTeams(assist.CompanyId);
				this.Cursor = Cursors.Default;
			}
			catch (System.Exception err)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// Both failure paths call ZeroButton(tb) and set isError, so later the close
				// button closes without checking for changes.
				ZeroButton(tb);
				isError = true;
				return;
			}
			if(truckTeams == null)
			{
				// Business层的方法没有抛出异常，但取得的truckTeams为空，说明数据库出现错误。
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				isError = true;
			}
			else
			{
				try
				{
					CreateStyles(dg);
					dv = new DataView(truckTeams.Tables["TruckTeams"]);
					// With AllowNew off, the grid cannot append rows itself; new rows come only
					// from button 4, which fills in the key fields.
					dv.AllowNew = false;
					dg.DataSource = dv;
					int recordCount;
					recordCount = truckTeams.Tables["TruckTeams"].Rows.Count ;
					// The navigator shows position 0 for an empty table, otherwise 1 for the first
					// row.
					if(recordCount == 0)
						txtNavigation.Text=UpdateNavigator(0,recordCount,"个车队");
					else
						txtNavigation.Text=UpdateNavigator(1,recordCount,"个车队");
				}
				catch (System.Exception err)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					ZeroButton(tb);
					isError = true;
				}
			}
		}
		private void CreateStyles(DataGrid dg)
		{

			DataGridTableStyle ts1 = new DataGridTableStyle();

			ts1.MappingName ="TruckTeams";
			ts1.HeaderBackColor = System.Drawing.Color.FromArgb(225,243,255);

			DataGridTextBoxColumn csTruckTeamId = new DataGridTextBoxColumn();
			csTruckTeamId.HeaderText="车队编号";
			csTruckTeamId.MappingName = "TruckTeamId";
			// Width 0 hides the id but keeps it as grid column 0, which the delete case reads to
			// find the matching row; reordering these columns would break that lookup.
			csTruckTeamId.Width=0;
			csTruckTeamId.NullText = "";
			csTruckTeamId.Alignment = HorizontalAlignment.Left;
			csTruckTeamId.ReadOnly = true;

			DataGridTextBoxColumn csTruckTeamName = new DataGridTextBoxColumn();
			csTruckTeamName.HeaderText="车队名称";
			csTruckTeamName.MappingName = "TruckTeamName";
			csTruckTeamName.Width=120;
			csTruckTeamName.NullText = "";
			csTruckTeamName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn csRemark = new DataGridTextBoxColumn();
			csRemark.HeaderText="备注信息";
			csRemark.MappingName = "Remark";
			csRemark.Width=210;
			csRemark.NullText = "";
			csRemark.Alignment = HorizontalAlignment.Left;
			
			ts1.GridColumnStyles.AddRange(new DataGridColumnStyle[] {csTruckTeamId,
																	  csTruckTeamName,
																	  csRemark});
			dg.TableStyles.Add(ts1);
		}
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(truckTeams != null)
					txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckTeams,"TruckTeams"),"个车队");
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch (this.tb.Buttons.IndexOf(e.Button)) 
			{
				case 0:										//-----------移动
					try 
					{
						dg.CurrentCell = new DataGridCell(0,dg.CurrentCell.ColumnNumber);
					}
					catch (Exception err) 
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1:
					try 
					{
						// Previous page: for example with pageCount 10, row 23 goes to 13 and row
						// 7 clamps to row 0.
						if(dg.CurrentCell.RowNumber<pageCount)
							dg.CurrentCell = new DataGridCell(0,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber-pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch (Exception err) 
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2:
					try 
					{
						// Next page, traced with 25 live rows and pageCount 10: row 3 is first
						// moved to 9, then 24−9=15 exceeds 10, so it lands on 19; row 15 gives
						// 24−15=9, so it goes to the last row, 24.
						if(dg.CurrentCell.RowNumber<pageCount && CountUnDeletedRecord(truckTeams,"TruckTeams")>=pageCount)
							dg.CurrentCell=new DataGridCell(pageCount-1,dg.CurrentCell.ColumnNumber);
						if((CountUnDeletedRecord(truckTeams,"TruckTeams")-1-dg.CurrentCell.RowNumber)<=pageCount)
							dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(truckTeams,"TruckTeams")-1,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber+pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch (Exception err) 
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3:
					try
					{
						// Last row is the live-row count minus one.
						dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(truckTeams,"TruckTeams")-1,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4:											//--------增加
					MoveCurrencyCell(BindingContext,dg,truckTeams,"TruckTeams");
					try
					{
						DataRow newRow = truckTeams.Tables["TruckTeams"].NewRow();
						// New rows get their key, company, operator and time here, so the grid
						// only needs the user to type the name and remark.
						newRow["TruckTeamId"] = assist.GetPrimaryKeyByDate();
						newRow["CompanyId"] = assist.CompanyId;
						newRow["Operator"] = assist.EmployeeId;
						newRow["OperationTime"] = System.DateTime.Now;
						// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
						dg.DataSource = null;
						truckTeams.Tables["TruckTeams"].Rows.Add(newRow);
						dg.DataSource = dv;
						dg.Refresh();
						// Selects the new last row at column 1, the name, because column 0 is
						// hidden.
						dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(truckTeams,"TruckTeams")-1,1);
						txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckTeams,"TruckTeams"),"个车队");
					}
					catch (Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 5:											// ------------- 删除
					MoveCurrencyCell(BindingContext,dg,truckTeams,"TruckTeams");
					try
					{
						// Rows already marked Deleted are skipped since reading their fields
						// throws; the first row whose TruckTeamId matches the grid's hidden column
						// 0 is deleted, which removes an unsaved added row outright and marks a
						// loaded row for deletion.
						for(int i=0;i<truckTeams.Tables["TruckTeams"].Rows.Count;i++)
						{
							DataRow dr = truckTeams.Tables["TruckTeams"].Rows[i];
							if(dr.RowState!=DataRowState.Deleted)
								if(dr["TruckTeamId"].ToString() == dg[dg.CurrentCell.RowNumber,0].ToString())
								{
									dr.Delete();
									txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1,CountUnDeletedRecord(truckTeams,"TruckTeams"),"个车队");
									return;
								}
						}
					}
					catch (Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6:											//----------存储数据
					MoveCurrencyCell(BindingContext,dg,truckTeams,"TruckTeams");
					try
					{
						// With no pending changes nothing is sent and only the navigator is
						// refreshed.
						if(CheckChanged(this.BindingContext,truckTeams,"TruckTeams"))
						{
							UpdateTrace(truckTeams,"TruckTeams",assist.EmployeeId);
							try 
							{
								this.Cursor = Cursors.WaitCursor;
								string result = truckTeam.UpdateTruckTeams(truckTeams.GetChanges());
								this.Cursor = Cursors.Default;
								if(result.IndexOf("失败")==-1)
								{
									// AcceptChanges runs only on success, so after a failed save
									// the changes stay pending and can be saved again or undone.
									truckTeams.AcceptChanges();
									// 显示一个消息框通知用户此次操作已经成功结束
									MessageBox.Show(result,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(result,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									// This break leaves the whole switch, skipping the navigator
									// update.
									break;
								}
							}
							catch (System.Exception err)
							{
								this.Cursor = Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}
						}
						int recordCount;
						// After AcceptChanges deleted rows are gone, so Rows.Count here equals the
						// live-row count.
						recordCount=truckTeams.Tables["TruckTeams"].Rows.Count;
						if(recordCount == 0)
							txtNavigation.Text=UpdateNavigator(0,recordCount,"个车队");
						else
							txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,recordCount,"个车队");
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 7:										// ----------  撤消
					MoveCurrencyCell(BindingContext,dg,truckTeams,"TruckTeams");
					try
					{
						if(CheckChanged(BindingContext,truckTeams,"TruckTeams"))
						{
							// RejectChanges returns the DataSet to its last accepted state: added
							// rows vanish and deleted or edited rows come back.
							truckTeams.RejectChanges();
							txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckTeams,"TruckTeams"),"个车队");
						}
					}
					catch (Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8:										// ---------- 报表
					MoveCurrencyCell(BindingContext,dg,truckTeams,"TruckTeams");
					string curDir = System.IO.Directory.GetCurrentDirectory();
					try
					{
						string reportFile = "";
						// The report file is looked up relative to the current directory, first
						// beside the program, then two levels up.
						if(File.Exists("CrystalReport\\crtTruckTeamInput.rpt"))
							reportFile= "CrystalReport\\crtTruckTeamInput.rpt";
						else if(File.Exists("..\\..\\CrystalReport\\crtTruckTeamInput.rpt"))
							reportFile= "..\\..\\CrystalReport\\crtTruckTeamInput.rpt";
						else
						{
							reportFile = "";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						
						if(truckTeams == null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}

						frmCrystalReport f=new frmCrystalReport(truckTeams,reportFile,assist.CompanyReportHeader+"车队列表");
						f.ShowDialog();
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						// Runs on every exit from the try, including the breaks above, so the
						// directory captured before the report returns once the report form has
						// closed.
						System.IO.Directory.SetCurrentDirectory(curDir);
					}
					break;
				case 9:			//  ----------   关闭子窗口
				{
					// After a failed load, the form closes without offering to save.
					if(!isError)
					{
						MoveCurrencyCell(BindingContext,dg,truckTeams,"TruckTeams");
						if(CheckChanged(this.BindingContext,truckTeams,"TruckTeams"))
						{
							DialogResult result;
							result=MessageBox.Show("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							// Yes saves and closes only if the save succeeds, No discards and
							// closes, and Cancel leaves the form open with its edits.
							if(result == DialogResult.Yes)
							{
								UpdateTrace(truckTeams,"TruckTeams",assist.EmployeeId);
								try 
								{
									this.Cursor = Cursors.WaitCursor;
									string result1 = truckTeam.UpdateTruckTeams(truckTeams.GetChanges());
									this.Cursor = Cursors.Default;
									if(result1.IndexOf("失败")==-1)
									{
										// 显示一个消息框通知用户此次操作已经成功结束
										MessageBox.Show(result1,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
										// Menus are re-enabled before each Close, undoing the
										// UnableMenu call made in Load.
										ClientAssist.EnableMenu(this.MdiParent,assist);
										this.Close();
									}
									else
									{
										MessageBox.Show(result1,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										break;
									}
								}
								catch (System.Exception err)
								{
									this.Cursor = Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							else if(result == DialogResult.No)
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
				}
					break;
			}
		}
	}
}
