/*
 * A Windows Forms MDI child that loads the company's truck statuses into a DataSet through a
 * TruckStatuses object and shows them in a DataGrid bound to a DataView. Toolbar buttons navigate
 * the grid, and add, delete, save, undo, preview or exit against that one shared DataSet. Saving
 * sends only the changed rows back and accepts them locally when the result text carries no
 * failure marker. Load must succeed first: if it fails, the toolbar is reset through ZeroButton
 * and isError is set, so exit closes without the unsaved-changes prompt.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using Bralatia.Truck.Business;

namespace Bralatia.Truck.Client
{
	public class frmTruckStatusInput : frmSuperChild0
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Business object used both to fetch the statuses and to send updates back.
		/// </summary>
		private TruckStatuses truckStatus = new TruckStatuses();
		/// <summary>
		/// Stays null if the fetch throws or returns null; otherwise it holds the "TruckStatuses"
		/// table that dv and every toolbar case work on.
		/// </summary>
		private DataSet truckStatuses = null;
		

		/// <summary>
		/// assist must be set here because Load reads assist.CompanyId, and the toolbar cases read
		/// its EmployeeId and other values.
		/// </summary>
		public frmTruckStatusInput(frmMain parent, Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent = parent;
			this.assist = iAssist;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null) components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			#region Initialize Components
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTruckStatusInput));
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
			this.dg.CaptionText = "                       车辆状态列表";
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
			// frmTruckStatusInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(408, 453);
			this.Name = "frmTruckStatusInput";
			this.Text = "车辆状态设置";
			this.Load += new System.EventHandler(this.frmTruckStatusInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
			#endregion
		}
		#endregion

		/// <summary>
		/// Menus are disabled on entry; only the exit button calls EnableMenu to restore them.
		/// </summary>
		private void frmTruckStatusInput_Load(object sender, System.EventArgs e)
		{
			#region Work Code
			ClientAssist.UnableMenu(this.MdiParent, assist);
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// The cursor is reset on both the success path and the catch path, so a failed
				// fetch does not leave the wait cursor showing.
				truckStatuses = truckStatus.GetTruckStatuses(assist.CompanyId);
				this.Cursor = Cursors.Default;
			}
			catch(Exception ea)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ea.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ZeroButton(tb);
				isError = true;
				return;
			}

			// A null result without an exception is still treated as a database error.
			if(truckStatuses == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ZeroButton(tb);
				isError = true;
			}
			else
			{
				try
				{
					// The table style is added before binding, so its MappingName matches the
					// bound table and the three styled columns are used.
					CreateStyles(dg);
					dv=new DataView(truckStatuses.Tables["TruckStatuses"]);
					// New rows can't be typed into the grid; they come only from the add button,
					// which fills in the key and trace fields.
					dv.AllowNew=false;
					dg.DataSource=dv;
					int count = truckStatuses.Tables["TruckStatuses"].Rows.Count;
					// The navigator shows position 0 for an empty table, else position 1; e.g. 5
					// rows gives position 1 of 5.
					if(count == 0)
						txtNavigation.Text = UpdateNavigator(0, count, "种车辆状态");
					else
						txtNavigation.Text = UpdateNavigator(1, count, "种车辆状态");
				}
				catch(Exception eb)
				{
					MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + eb.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					ZeroButton(tb);
					isError = true;
				}
			}
			#endregion
		}

		private void CreateStyles(DataGrid dg)
		{
			#region Work Code
			DataGridTableStyle ts = new DataGridTableStyle();
			ts.MappingName = "TruckStatuses";
			ts.HeaderBackColor = Color.FromArgb(225, 243, 255);

			DataGridTextBoxColumn dtcTruckStatusId = new DataGridTextBoxColumn();
			dtcTruckStatusId.HeaderText = "车辆状态编号";
			dtcTruckStatusId.MappingName = "TruckStatusId";
			// Width 0 hides the id but keeps it as column 0, which the delete button reads through
			// dg[row, 0].
			dtcTruckStatusId.Width = 0;
			dtcTruckStatusId.NullText = "";
			dtcTruckStatusId.Alignment = HorizontalAlignment.Left;
			dtcTruckStatusId.ReadOnly = true;

			DataGridTextBoxColumn dtcTruckStatusName = new DataGridTextBoxColumn();
			dtcTruckStatusName.HeaderText = "车辆状态名称";
			dtcTruckStatusName.MappingName = "TruckStatusName";
			dtcTruckStatusName.Width = 120;
			dtcTruckStatusName.NullText = "";
			dtcTruckStatusName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn dtcRemark = new DataGridTextBoxColumn();
			dtcRemark.HeaderText = "备注信息";
			dtcRemark.MappingName = "Remark";
			dtcRemark.Width = 210;
			dtcRemark.NullText = "";
			dtcRemark.Alignment = HorizontalAlignment.Left;

			ts.GridColumnStyles.AddRange
				(
				new DataGridColumnStyle[]
				{
					dtcTruckStatusId,
					dtcTruckStatusName,
					dtcRemark
				}
				);
			dg.TableStyles.Add(ts);
			#endregion
		}
		/// <summary>
		/// The 1-based position is shown against the count of rows not marked deleted, so pending
		/// deletes are not counted.
		/// </summary>
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			#region Work Code
			try
			{
				if(truckStatuses != null)
					txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(truckStatuses, "TruckStatuses"), "种车辆状态");
			}
			catch(Exception ea)
			{
				MessageBox.Show(ea.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			#endregion
		}

		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			#region Work Code
			// Each case is chosen by the button's index in tb, so the order of the toolbar buttons
			// decides what each one does.
			switch(tb.Buttons.IndexOf(e.Button))
			{
				case 0:
					 //	首行按钮
					try
					{
					dg.CurrentCell = new DataGridCell(0, dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ea)
					{
					MessageBox.Show(ea.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 1:
					 //	前翻按钮
					try
					{                                                                                                             
						// Moves back one page, or to row 0 when less than a page remains above;
						// e.g. with pageCount 10, row 14 goes to 4 and row 7 goes to 0.
						if(dg.CurrentCell.RowNumber < pageCount)
							dg.CurrentCell = new DataGridCell(0, dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber - pageCount, dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ea)
					{
						MessageBox.Show(ea.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 2:
					 //	后翻按钮
					try
					{
						// With 25 undeleted rows and pageCount 10, row 12 has 24-12=12 rows after
						// it, more than a page, so it moves to 22; row 16 has 8 after it, so it
						// moves to the last row, 24.
						if(dg.CurrentCell.RowNumber < pageCount && CountUnDeletedRecord(truckStatuses, "TruckStatuses") >= pageCount)
							dg.CurrentCell = new DataGridCell(pageCount - 1, dg.CurrentCell.ColumnNumber);
						if((CountUnDeletedRecord(truckStatuses, "TruckStatuses") - 1) - dg.CurrentCell.RowNumber <= pageCount)
							dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(truckStatuses, "TruckStatuses") - 1, dg.CurrentCell.ColumnNumber);
						else
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber + pageCount, dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ea)
					{
						
						MessageBox.Show(ea.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 3:
					 //	末行按钮
					try
					{
						dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(truckStatuses, "TruckStatuses") - 1, dg.CurrentCell.ColumnNumber);
					}
					catch(Exception ea)
					{
						MessageBox.Show(ea.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 4:
					 //	增加按钮
					MoveCurrencyCell(this.BindingContext, dg, truckStatuses, "TruckStatuses");
					try
					{
						// Only the key, company, operator and time are filled in; the name and
						// remark are left empty for the user to type.
						DataRow rowAux = truckStatuses.Tables["TruckStatuses"].NewRow();
						rowAux["TruckStatusId"] = assist.GetPrimaryKeyByDate();
						rowAux["CompanyId"] = assist.CompanyId;
						rowAux["Operator"] = assist.EmployeeId;
						rowAux["OperationTime"] = System.DateTime.Now;
						// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
						dg.DataSource = null;
						truckStatuses.Tables["TruckStatuses"].Rows.Add(rowAux);
						dg.DataSource = dv;
						dg.Refresh();
						// Selects the last undeleted row at column 1, the name column, since
						// column 0 is hidden.
						dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(truckStatuses, "TruckStatuses") - 1, 1);
						txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(truckStatuses, "TruckStatuses"), "种车辆状态");
					}
					catch(Exception ea)
					{
						MessageBox.Show(ea.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 5:
					 //	删除
					MoveCurrencyCell(this.BindingContext, dg, truckStatuses, "TruckStatuses");
					try
					{
						// Finds the table row whose TruckStatusId matches the grid's hidden column
						// 0 and skips rows already marked deleted. Only the first match is
						// deleted, and the return then skips the break.
						for(int i=0; i<truckStatuses.Tables["TruckStatuses"].Rows.Count; i++)
						{
							DataRow rowAux = truckStatuses.Tables["TruckStatuses"].Rows[i];
							if(rowAux.RowState != DataRowState.Deleted)
							{
								if(rowAux["TruckStatusId"].ToString() == dg[dg.CurrentCell.RowNumber, 0].ToString())
								{
									rowAux.Delete();
									txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(truckStatuses, "TruckStatuses"), "种车辆状态");
									return;
								}
							}
						}
					}
					catch(Exception ea)
					{
						MessageBox.Show(ea.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 6:
					 //	保存
					MoveCurrencyCell(this.BindingContext, dg, truckStatuses, "TruckStatuses");
					try
					{
						// Nothing is sent when CheckChanged finds no pending edits; the navigator
						// is still refreshed below.
						if(CheckChanged(this.BindingContext, truckStatuses, "TruckStatuses"))
						{
							UpdateTrace(truckStatuses, "TruckStatuses", assist.EmployeeId);
							try
							{
								this.Cursor = Cursors.WaitCursor;
								// GetChanges passes only added, modified and deleted rows. If the
								// result contains "失败", the changes are kept unaccepted, so the
								// user can retry or undo.
								string result = truckStatus.UpdateTruckStatuses(truckStatuses.GetChanges());
								this.Cursor = Cursors.Default;
								if(result.IndexOf("失败") == -1)
								{
									// Accepting marks the sent rows unchanged, so the next save
									// doesn't resend them and deleted rows leave the table.
									truckStatuses.AcceptChanges();
									MessageBox.Show(result, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(result, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
									break;
								}
							}
							catch(Exception ec2)
							{
								this.Cursor = Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ec2.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
								break;
							}
						}
						// After AcceptChanges there are no deleted rows left, so Rows.Count
						// matches the rows shown.
						int count = truckStatuses.Tables["TruckStatuses"].Rows.Count;
						if(count == 0)
							txtNavigation.Text = UpdateNavigator(0, count, "种车辆状态");
						else
							txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, count, "种车辆状态");
					}
					catch(Exception ea)
					{
						MessageBox.Show(ea.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 7:
					 //	撤消
					MoveCurrencyCell(this.BindingContext, dg, truckStatuses, "TruckStatuses");
					try
					{
						if(CheckChanged(this.BindingContext, truckStatuses, "TruckStatuses"))
						{
							// Restores every row to its last accepted state: added rows are
							// dropped and deleted ones come back.
							truckStatuses.RejectChanges();
							txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, CountUnDeletedRecord(truckStatuses, "TruckStatuses"), "种车辆状态");
						}
					}
					catch(Exception ea)
					{
						MessageBox.Show(ea.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 8:
					 //	预览
					MoveCurrencyCell(this.BindingContext, dg, truckStatuses, "TruckStatuses");
					// The report paths below are relative, so the directory is put back in finally
					// on every path through the preview, including the early breaks.
					string currentPath = System.IO.Directory.GetCurrentDirectory();
					try
					{
						string rptName = "";
						// Looks for the report first under the current directory, then two levels
						// up.
						if(System.IO.File.Exists("CrystalReport\\crtTruckStatusInput.rpt"))
							rptName = "CrystalReport\\crtTruckStatusInput.rpt";
						else if(System.IO.File.Exists("..\\..\\CrystalReport\\crtTruckStatusInput.rpt"))
							rptName = "..\\..\\CrystalReport\\crtTruckStatusInput.rpt";
						else
						{
							rptName = "";
							MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
						}
						if(truckStatuses == null)
						{
							MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
						}
						// The modal report gets the whole DataSet, unsaved edits included.
						frmCrystalReport cr = new frmCrystalReport(truckStatuses, rptName, assist.CompanyReportHeader + "车辆状态列表");
						cr.ShowDialog();
					}
					catch(Exception ea)
					{
						MessageBox.Show(ea.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(currentPath);
					}
					break;
				case 9:
					 //	退出
					if(!isError)
					{
						// Yes saves and closes only when the result has no failure marker; a
						// failed save, an exception or Cancel leaves the form open. No closes and
						// discards the edits. Each close is preceded by EnableMenu to undo the
						// UnableMenu in Load.
						MoveCurrencyCell(this.BindingContext, dg, truckStatuses, "TruckStatuses");
						if(CheckChanged(this.BindingContext, truckStatuses, "TruckStatuses"))
						{
							DialogResult result1 = MessageBox.Show("记录还未保存, 是否要保存", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
							if(result1 == DialogResult.Yes)
							{
								UpdateTrace(truckStatuses, "TruckStatuses", assist.EmployeeId);
								try
								{
									this.Cursor = Cursors.WaitCursor;
									string result = truckStatus.UpdateTruckStatuses(truckStatuses.GetChanges());
									this.Cursor = Cursors.Default;
									if(result.IndexOf("失败") == -1)
									{
										MessageBox.Show(result, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
										ClientAssist.EnableMenu(this.MdiParent, assist);
										this.Close();
									}
									else
									{
										MessageBox.Show(result, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
										break;
									}
								}
								catch(Exception ec2)
								{
									this.Cursor = Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ec2.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
									break;
								}
							}
							else if(result1 == DialogResult.No)
							{
								ClientAssist.EnableMenu(this.MdiParent, assist);
								this.Close();
							}
							else
							{
								break;
							}
						}
						else
						{
							ClientAssist.EnableMenu(this.MdiParent, assist);
							this.Close();
						}
					}
					else
					{
						// After a failed load there is no data to save, so the form closes at
						// once.
						ClientAssist.EnableMenu(this.MdiParent, assist);
						this.Close();
					}
					break;
			}
			#endregion
		}
	}
}
