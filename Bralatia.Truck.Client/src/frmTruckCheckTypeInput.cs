/*
 * Edits one company's list of check types inside the MDI parent. Load disables the parent's menus,
 * fetches a DataSet for assist.CompanyId and binds a DataView over its TruckCheckTypes table to
 * the grid. Toolbar buttons, picked by index 0 to 9, handle navigation, add, delete, save, undo,
 * report and exit. Edits stay in the DataSet until a save sends GetChanges() to the business
 * object, and a save counts as successful when the returned message does not contain "失败". isError
 * records a failed load so Exit closes without the unsaved-changes prompt, and every path through
 * Exit that closes the form re-enables the menus first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// TruckCheckTypeInput 的摘要说明。
	/// </summary>
	public class frmTruckCheckTypeInput : Bralatia.Truck.Client.frmSuperChild0
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Bralatia.Truck.Business.TruckCheckTypes truckCheckType = new Bralatia.Truck.Business.TruckCheckTypes(); 
		/// <summary>
		/// Null until Load succeeds; the report button checks for null before building a report.
		/// </summary>
		private DataSet truckCheckTypes = null;
		public frmTruckCheckTypeInput(frmMain parent,Assist iAssist)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			MdiParent=parent;
			assist = iAssist;
			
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckCheckTypeInput));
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
			this.dg.CaptionText = "                       年检项目列表";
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
			// frmTruckCheckTypeInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(408, 453);
			this.Name = "frmTruckCheckTypeInput";
			this.Text = "年检项目设置";
			this.Load += new System.EventHandler(this.frmTruckCheckTypeInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion
		/// <summary>
		/// Menus are disabled before loading, and only the Exit button turns them back on.
		/// </summary>
		private void frmTruckCheckTypeInput_Load(object sender, System.EventArgs e)
		{
			ClientAssist.UnableMenu(MdiParent,assist);
			try
			{
				this.Cursor=Cursors.WaitCursor;
				truckCheckTypes = truckCheckType.GetTruckCheckTypes(assist.CompanyId);
				this.Cursor=Cursors.Default;
			}
			catch(Exception err)
			{
				this.Cursor=Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				isError = true;
				return;
			}
			// A null DataSet without an exception is treated as a database error, and the form is
			// marked failed.
			if (truckCheckTypes == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				ZeroButton(tb);
				isError = true;
			}
			else
			{
				try
				{
					CreateStyles(dg);
					dv = new DataView(truckCheckTypes.Tables["TruckCheckTypes"]);
					dv.AllowNew = false;
					dg.DataSource = dv;
					// The navigator shows position 0 for an empty table, otherwise position 1 of
					// the row count.
					int intCount  = truckCheckTypes.Tables["TruckCheckTypes"].Rows.Count;
					if(intCount == 0)
						txtNavigation.Text= UpdateNavigator(0,intCount,"个年检项目");
					else
						txtNavigation.Text= UpdateNavigator(1,intCount,"个年检项目");
				}
				catch(Exception me)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！"+me.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					ZeroButton(tb);
					isError = true;
				}
			}
			
		}
		/// <summary>
		/// 公共函数
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle myGridStyle = new DataGridTableStyle();
			myGridStyle.MappingName = "TruckCheckTypes";
			myGridStyle.HeaderBackColor = Color.FromArgb(225,243,255);

			DataGridTextBoxColumn myTruckCheckTypeIdStyle = new DataGridTextBoxColumn();
			myTruckCheckTypeIdStyle.HeaderText = "年检项目编号";
			myTruckCheckTypeIdStyle.MappingName = "TruckCheckTypeId";
			// Width 0 hides the ID while keeping it as column 0, which Delete reads through
			// dg[row, 0] to find the row.
			myTruckCheckTypeIdStyle.Width = 0;
			myTruckCheckTypeIdStyle.NullText = "";
			myTruckCheckTypeIdStyle.Alignment = HorizontalAlignment.Left;
			myTruckCheckTypeIdStyle.ReadOnly = true;
			
			DataGridTextBoxColumn myTruckCheckTypeNameStyle = new DataGridTextBoxColumn();
			myTruckCheckTypeNameStyle.HeaderText = "年检项目名称";
			myTruckCheckTypeNameStyle.MappingName = "TruckCheckTypeName";
			myTruckCheckTypeNameStyle.Width = 120;
			myTruckCheckTypeNameStyle.NullText = "";
			myTruckCheckTypeNameStyle.Alignment = HorizontalAlignment.Left;
		
			DataGridTextBoxColumn myRemarkStyle = new DataGridTextBoxColumn();
			myRemarkStyle.HeaderText = "备注信息";
			myRemarkStyle.MappingName = "Remark";
			myRemarkStyle.Width = 210;
			myRemarkStyle.NullText = "";
			myRemarkStyle.Alignment = HorizontalAlignment.Left;

			myGridStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]{myTruckCheckTypeIdStyle,myTruckCheckTypeNameStyle,myRemarkStyle});
			dg.TableStyles.Add(myGridStyle);
		}

		/// <summary>
		/// The row number is zero-based, so 1 is added for display. It is shown against the count
		/// from CountUnDeletedRecord.
		/// </summary>
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (truckCheckTypes!=null)
  					txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckCheckTypes,"TruckCheckTypes"),"个年检项目");
			}
			catch(Exception me)
			{
				MessageBox.Show(me.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}	

		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			DataRow dr;
			int i;
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0://"&First");
					try
					{
						dg.CurrentCell = new DataGridCell(0,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception me)
					{
						MessageBox.Show(me.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 1://"&Previous");
					try
					{
						// With pageCount 10, row 4 goes to row 0 and row 15 goes to row 5.
						if(dg.CurrentCell.RowNumber<pageCount)
							dg.CurrentCell = new DataGridCell(0,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber-pageCount,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception me)
					{
						MessageBox.Show(me.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 2://"&Next");
					try
					{
						// With pageCount 10 and 25 rows, row 3 first moves to row 9. Because
						// 25-1-9=15 is more than 10, it then moves on to row 19. A second press
						// finds 25-1-19=5, which is not more than 10, and lands on the last row,
						// 24.
						if (dg.CurrentCell.RowNumber<pageCount && CountUnDeletedRecord(truckCheckTypes,"TruckCheckTypes")>=pageCount)
							dg.CurrentCell = new DataGridCell(pageCount-1,dg.CurrentCell.ColumnNumber);
						if (CountUnDeletedRecord(truckCheckTypes,"TruckCheckTypes")-1-dg.CurrentCell.RowNumber<=pageCount)
							dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(truckCheckTypes,"TruckCheckTypes")-1,dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell= new DataGridCell(dg.CurrentCell.RowNumber+pageCount, dg.CurrentCell.ColumnNumber);
					}
					catch(Exception me)
					{
						MessageBox.Show(me.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 3://"&Last");
					try
					{
						dg.CurrentCell=new DataGridCell(CountUnDeletedRecord(truckCheckTypes,"TruckCheckTypes")-1,dg.CurrentCell.ColumnNumber);
					}
					catch(Exception me)
					{
						MessageBox.Show(me.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 4://"Add");
					MoveCurrencyCell(BindingContext,dg,truckCheckTypes,"TruckCheckTypes");
					try
					{
						dr = truckCheckTypes.Tables["TruckCheckTypes"].NewRow();
						// The new row gets its key, company, operator and time here, so the user
						// only fills in the name and remark.
						dr["TruckCheckTypeId"] = assist.GetPrimaryKeyByDate();
						dr["CompanyId"] = assist.CompanyId;
						dr["Operator"] = assist.EmployeeId;
						dr["OperationTime"] = System.DateTime.Now;
						// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
						dg.DataSource = null;
						truckCheckTypes.Tables["TruckCheckTypes"].Rows.Add(dr);
						dg.DataSource = dv;
						dg.Refresh();
						// Selects the last row, where the new row is expected, and puts the cursor
						// in column 1, the name, because column 0 is hidden.
						dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(truckCheckTypes,"TruckCheckTypes")-1,1);
	  					txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckCheckTypes,"TruckCheckTypes"),"个年检项目");
					}
					catch(Exception me)
					{
						MessageBox.Show(me.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 5://"Delete");
					MoveCurrencyCell(BindingContext,dg,truckCheckTypes,"TruckCheckTypes");
					try
					{
						for(i=0;i<truckCheckTypes.Tables["TruckCheckTypes"].Rows.Count;i++)
						{
							dr=truckCheckTypes.Tables["TruckCheckTypes"].Rows[i];
							// Reading a field of a Deleted row throws, so such rows are skipped
							// before the ID comparison.
							if(dr.RowState!=DataRowState.Deleted)
								if(dr["TruckCheckTypeId"].ToString()== dg[dg.CurrentCell.RowNumber,0].ToString())
								{
									// Only the first row with a matching ID is deleted, and return
									// ends the handler. A row added since the last save is removed
									// outright, while a saved row is only marked Deleted until the
									// next save.
									dr.Delete();
									txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckCheckTypes,"TruckCheckTypes"),"个年检项目");
									return;
								}
						}
					}
					catch(Exception me)
					{
						MessageBox.Show(me.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 6://"Update");
					MoveCurrencyCell(BindingContext,dg,truckCheckTypes,"TruckCheckTypes");
					try
					{
						//检查是否有改变
						if (CheckChanged(BindingContext,truckCheckTypes,"TruckCheckTypes"))
						{
							// UpdateTrace runs before GetChanges so its changes to the rows are
							// part of what gets sent.
							UpdateTrace(truckCheckTypes,"TruckCheckTypes",assist.EmployeeId);
							try
							{
								this.Cursor=Cursors.WaitCursor;
								string msg = truckCheckType.UpdateTruckCheckTypes(truckCheckTypes.GetChanges());
								this.Cursor=Cursors.Default;
								if(msg.IndexOf("失败")==-1)
								{
									// Changes are accepted only after a successful save, so after
									// a failure they stay pending and can be saved again.
									truckCheckTypes.AcceptChanges();
									MessageBox.Show(msg,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(msg,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									// This break leaves the switch and skips the navigator refresh
									// below.
									break;
								}
							}
							catch(Exception err)
							{
								this.Cursor=Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
								break;
							}
						}
						int TruckCheckCount  = truckCheckTypes.Tables["TruckCheckTypes"].Rows.Count;
						if(TruckCheckCount == 0)
							txtNavigation.Text= UpdateNavigator(0,TruckCheckCount,"个年检项目");
						else
							txtNavigation.Text= UpdateNavigator(dg.CurrentCell.RowNumber+1,TruckCheckCount,"个年检项目");
					}
					catch(Exception me)
					{
						MessageBox.Show(me.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}

					break;
				case 7://"Undo")
					MoveCurrencyCell(BindingContext,dg,truckCheckTypes,"TruckCheckTypes");
					try
					{
						if (CheckChanged(this.BindingContext,truckCheckTypes,"TruckCheckTypes"))
						{
							// RejectChanges works on the whole DataSet: added rows disappear and
							// deleted or edited rows return to their last accepted values.
							truckCheckTypes.RejectChanges();
							txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber+1,CountUnDeletedRecord(truckCheckTypes,"TruckCheckTypes"),"个年检项目");
						}
					}
					catch(Exception me)
					{
						MessageBox.Show(me.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					break;
				case 8://"Report");
					MoveCurrencyCell(BindingContext,dg,truckCheckTypes,"TruckCheckTypes");
					// The working directory is saved here and restored in finally, so a change
					// made while the report runs does not last. The finally block also runs on the
					// breaks inside the try.
					string currentDir=Directory.GetCurrentDirectory();
					try
					{
						string reportName="";
						// The report file is looked up relative to the current directory, first
						// under CrystalReport and then two levels up.
						if(File.Exists("CrystalReport\\crtTruckCheckTypeInput.rpt"))
							reportName="CrystalReport\\crtTruckCheckTypeInput.rpt";
						else if(File.Exists("..\\..\\CrystalReport\\crtTruckCheckTypeInput.rpt"))
							reportName="..\\..\\CrystalReport\\crtTruckCheckTypeInput.rpt";
						else
						{
							reportName="";
							MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
					
						if(truckCheckTypes==null)
						{
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
							break;
						}
						frmCrystalReport myfrmCrystalReport = new frmCrystalReport(truckCheckTypes,reportName,assist.CompanyReportHeader+"年检项目列表");
						myfrmCrystalReport.ShowDialog();
					}
					catch(Exception me)
					{
						MessageBox.Show(me.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					finally
					{
						Directory.SetCurrentDirectory(currentDir);
					}
					break;
				case 9://"Exit");
					// After a failed load there is no data to save, so the form closes without
					// asking.
					if(!isError)
					{
						MoveCurrencyCell(BindingContext,dg,truckCheckTypes,"TruckCheckTypes");
						if(CheckChanged(BindingContext,truckCheckTypes,"TruckCheckTypes"))
						{
							DialogResult result=MessageBox.Show("记录还未保存, 是否要保存","提示",
								MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
							if(result==DialogResult.Yes)
							{
								UpdateTrace(truckCheckTypes,"TruckCheckTypes",assist.EmployeeId);
								try
								{
									this.Cursor=Cursors.WaitCursor;
									// A successful save here closes the form without calling
									// AcceptChanges on the DataSet.
									string msg = truckCheckType.UpdateTruckCheckTypes(truckCheckTypes.GetChanges());
									this.Cursor=Cursors.Default;
									if(msg.IndexOf("失败")==-1)
									{
										MessageBox.Show(msg,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
										ClientAssist.EnableMenu(MdiParent,assist);
										this.Close();
									}
									else
									{
										MessageBox.Show(msg,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
										break;
									}							
								}
								catch(Exception err)
								{
									this.Cursor=Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！"+err.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
									break;
								}
							}
							else if(result==DialogResult.No)
							{
								ClientAssist.EnableMenu(MdiParent,assist);
								this.Close();
							}
							else if(result==DialogResult.Cancel)
							{
								// Cancel leaves the form open with its pending changes.
								break;
							}
						}
						else
						{
							ClientAssist.EnableMenu(MdiParent,assist);
							this.Close();
						}
					}
					else
					{
						ClientAssist.EnableMenu(MdiParent,assist);
						this.Close();
					}
					break;
				default:
					break;
			}		
		}
	}
}
