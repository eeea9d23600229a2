/*
 * Lets the user browse, add, delete, save, undo and print the current company's business lines in
 * a grid bound to a DataSet. On load the rows are fetched through BusinessLines.GetBusinessLines,
 * a table style is built, and a DataView over the BusinessLines table is bound to the grid. The
 * toolbar handler then works on that one shared DataSet and view. Edits stay local until the save
 * or close button sends GetChanges to UpdateBusinessLines. The save button calls AcceptChanges
 * only after a reply without the failure marker, and a failed load sets isError so that closing
 * skips the unsaved-changes prompt.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Bralatia.Truck.Business;
using System.Data;

namespace Bralatia.Truck.Client
{
	/// <summary>
	/// 经营线路设置：
	/// 经营线路的基本信息输入.
	/// </summary>
	public class frmBusinessLineInput : frmSuperChild0
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Keeps the parent MDI frame and the Assist object, which supplies the company, employee
		/// and key values that load, insert and save use.
		/// </summary>
		public frmBusinessLineInput(frmMain parent, Assist iAssist)
		{
			InitializeComponent();
			this.MdiParent = parent;
			assist = iAssist;
		}
		protected override void Dispose(bool disposing)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmBusinessLineInput));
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
			this.dg.CaptionText = "                      经营线路列表";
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
			// frmBusinessLineInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(408, 453);
			this.Name = "frmBusinessLineInput";
			this.Text = "经营线路设置";
			this.Load += new System.EventHandler(this.frmBusinessLineInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}

		#endregion
		/// <summary>
		/// Business-layer object used for the initial fetch and for every save, with one instance
		/// for the form's lifetime.
		/// </summary>
		Business.BusinessLines businessLine = new Business.BusinessLines();
		/// <summary>
		/// Stays null until a load succeeds; the current-cell handler and print preview check it
		/// before using it.
		/// </summary>
		System.Data.DataSet businessLines = null;
		private void frmBusinessLineInput_Load(object sender, System.EventArgs e)
		{
			// 关闭菜单
			ClientAssist.UnableMenu(this.MdiParent, assist);
			// 装载数据
			try
			{
				// The wait cursor is reset both here and in the catch, so a failed call does not
				// leave it showing.
				this.Cursor = Cursors.WaitCursor;
				businessLines = businessLine.GetBusinessLines(assist.CompanyId);
				this.Cursor = Cursors.Default;
			}
			catch (Exception exp)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// After any load failure the toolbar goes through ZeroButton and isError is set,
				// so a later close skips the save prompt.
				ZeroButton(this.tb);
				this.isError = true;
				return;
			}
			// A null result without an exception gets its own database message, separate from the
			// network error above.
			if (businessLines == null)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ZeroButton(this.tb);
				this.isError = true;
				return;
			}
			try
			{
				// 设置数据表格的属性
				this.CreateStyles(this.dg);
				// This view stays the grid source for the rest of the form; the table style
				// applies only because its MappingName matches this table name.
				dv = new DataView(businessLines.Tables["BusinessLines"]);
				// With AllowNew off the grid cannot append rows itself, so new rows come only from
				// the add button.
				this.dv.AllowNew = false;
				this.dg.DataSource = dv;
				int recordCount = businessLines.Tables["BusinessLines"].Rows.Count;
				// The navigator shows position 0 for an empty table and 1 otherwise, because the
				// grid starts on the first row.
				if (recordCount == 0)
				{
					this.txtNavigation.Text = this.UpdateNavigator(0, recordCount, "条经营线路");
				}
				else
				{
					this.txtNavigation.Text = this.UpdateNavigator(1, recordCount, "条经营线路");
				}
			}
			catch (Exception execptin)
			{
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + execptin.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
				ZeroButton(this.tb);
				this.isError = true;
				return;
			}
		}
		/// <summary>
		/// Builds the grid's single table style: a hidden id column, then name and remark. The
		/// order matters, because the delete button reads the id from grid column 0 and the add
		/// button puts the cursor on column 1, the name.
		/// </summary>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle tableStyle = new DataGridTableStyle();
			tableStyle.MappingName = "BusinessLines";
			tableStyle.HeaderBackColor = Color.FromArgb(225, 243, 255);

			DataGridTextBoxColumn businessLineId = new DataGridTextBoxColumn();
			businessLineId.HeaderText = "经营线路编号";
			businessLineId.MappingName = "BusinessLineId";
			// Width 0 hides the id but keeps it bound, so dg[row, 0] still returns it.
			businessLineId.Width = 0;
			businessLineId.NullText = "";
			businessLineId.Alignment = HorizontalAlignment.Left;
			businessLineId.ReadOnly = true;
				
			DataGridTextBoxColumn businessLineName = new DataGridTextBoxColumn();
			businessLineName.HeaderText = "经营线路名称";
			businessLineName.MappingName = "BusinessLineName";
			businessLineName.Width = 120;
			businessLineName.NullText = "";
			businessLineName.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn remark = new DataGridTextBoxColumn();
			remark.HeaderText = "备注信息";
			remark.MappingName = "Remark";
			remark.Width = 210;
			remark.NullText = "";
			remark.Alignment = HorizontalAlignment.Left;
				
			tableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]{businessLineId, businessLineName, remark});

			dg.TableStyles.Add(tableStyle);
		}
		private void dg_CurrentCellChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (businessLines != null)
				{
					// Grid row numbers start at zero, so the shown position adds one; the total
					// counts only rows not marked deleted.
					this.txtNavigation.Text = this.UpdateNavigator(dg.CurrentCell.RowNumber + 1, this.CountUnDeletedRecord(businessLines,"BusinessLines"), "条经营线路");
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		private void tb_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The button's index in the toolbar picks the action, so the toolbar's button order
			// must match these case numbers.
			switch (tb.Buttons.IndexOf(e.Button))
			{
				case 0:
					// 第一条
					try
					{
						dg.CurrentCell = new DataGridCell(0, dg.CurrentCell.ColumnNumber);
					}
					catch (Exception exception)
					{
						MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 1:
					// 上一页
					try
					{
						// Moves back by pageCount rows, clamped at the top: with pageCount 5, row
						// 7 goes to row 2 and row 3 goes to row 0.
						if (dg.CurrentCell.RowNumber < this.pageCount)
						{
							dg.CurrentCell = new DataGridCell(0, dg.CurrentCell.ColumnNumber);
						}
						else
						{
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber - this.pageCount, dg.CurrentCell.ColumnNumber);
						}
					}
					catch (Exception exception)
					{
						MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 2:
					// 下一页
					try
					{
						// Worked case with 12 live rows and pageCount 5: from row 2 the first test
						// moves to row 4, then 12 - 1 - 4 = 7 is more than 5, so it lands on row
						// 9; from row 9, 12 - 1 - 9 = 2 is at most 5, so it clamps to the last
						// row, 11.
						if ((dg.CurrentCell.RowNumber < this.pageCount) && this.CountUnDeletedRecord(businessLines,"BusinessLines") >= this.pageCount)
						{
							dg.CurrentCell = new DataGridCell(this.pageCount - 1, dg.CurrentCell.ColumnNumber);
						}
						if ((this.CountUnDeletedRecord(businessLines,"BusinessLines") - 1 - dg.CurrentCell.RowNumber) <= this.pageCount)
						{
							dg.CurrentCell = new DataGridCell(this.CountUnDeletedRecord(businessLines,"BusinessLines") - 1, dg.CurrentCell.ColumnNumber);
						}
						else
						{
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber + this.pageCount, dg.CurrentCell.ColumnNumber);
						}
					}
					catch (Exception exception)
					{
						MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 3:
					// 尾记录
					try
					{
						// The last index comes from the undeleted count, because deleted rows stay
						// in the table but a default DataView does not show them.
						dg.CurrentCell = new DataGridCell(this.CountUnDeletedRecord(businessLines,"BusinessLines") - 1, dg.CurrentCell.ColumnNumber);
					}
					catch (Exception exception)
					{
						MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 4:
					// 新增记录
					this.MoveCurrencyCell(this.BindingContext, dg, businessLines, "BusinessLines");
					try
					{
						DataRow dr = businessLines.Tables["BusinessLines"].NewRow();
						// Each new row gets its key from GetPrimaryKeyByDate and is stamped with
						// company, operator and time before it is added.
						dr["BusinessLineId"] = assist.GetPrimaryKeyByDate();
						dr["CompanyId"] = assist.CompanyId;
						dr["Operator"] = assist.EmployeeId;
						dr["OperationTime"] = System.DateTime.Now;
						// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
						dg.DataSource = null;
						businessLines.Tables["BusinessLines"].Rows.Add(dr);
						dg.DataSource = dv;
						
						this.dg.Refresh();
						// After the add, the cursor goes to the new last row and to column 1, the
						// name, ready for typing.
						this.dg.CurrentCell = new DataGridCell(this.CountUnDeletedRecord(businessLines,"BusinessLines") - 1, 1);
						this.txtNavigation.Text = this.UpdateNavigator(dg.CurrentCell.RowNumber + 1, this.CountUnDeletedRecord(businessLines,"BusinessLines"), "条经营线路");
					}
					catch (Exception exception)
					{
						MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 5:
					// 删除记录
					this.MoveCurrencyCell(this.BindingContext, dg, businessLines, "BusinessLines");
					try
					{
						// Rows are scanned in table order, skipping those already deleted. The
						// first row whose id matches hidden grid column 0 of the current row is
						// deleted, and the handler returns at once, so at most one row goes per
						// click and an unmatched id changes nothing.
						for (int i = 0; i < businessLines.Tables["BusinessLines"].Rows.Count; i++)
						{
							DataRow dr = businessLines.Tables["BusinessLines"].Rows[i];
							if (dr.RowState != DataRowState.Deleted &&  dr["BusinessLineId"].ToString() == dg[dg.CurrentCell.RowNumber, 0].ToString())
							{
								dr.Delete();
								this.txtNavigation.Text = this.UpdateNavigator(dg.CurrentCell.RowNumber + 1, this.CountUnDeletedRecord(businessLines,"BusinessLines"), "条经营线路");
								return;
							}
						}
					}
					catch (Exception exception)
					{
						MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 6:
					// 保存修改
					this.MoveCurrencyCell(this.BindingContext, dg, businessLines, "BusinessLines");
					try
					{
						// The trace is updated and the changes sent only when CheckChanged reports
						// changes; otherwise the code falls through to refresh the navigator.
						if (this.CheckChanged(this.BindingContext, businessLines, "BusinessLines"))
						{
							this.UpdateTrace(businessLines, "BusinessLines", assist.EmployeeId);
							try
							{
								this.Cursor = Cursors.WaitCursor;
								// Only the changed rows go to the server, as the DataSet returned
								// by GetChanges.
								string result = businessLine.UpdateBusinessLines(businessLines.GetChanges());
								this.Cursor = Cursors.Default;
								// Success is judged by the reply text: any occurrence of 失败 counts
								// as failure, and AcceptChanges is then skipped so the edits stay
								// pending for another try.
								if (result.IndexOf("失败") == -1)
								{
									businessLines.AcceptChanges();
									MessageBox.Show(result, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(result, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
									break;
								}
							}
							catch (Exception exp)
							{
								this.Cursor = Cursors.Default;
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
								break;
							}
						}
						// Rows.Count is used here rather than the undeleted count; after
						// AcceptChanges, deleted rows are removed from the table.
						int recordCount = businessLines.Tables["BusinessLines"].Rows.Count;
						if (recordCount == 0)
						{
							this.txtNavigation.Text = this.UpdateNavigator(0, recordCount, "条经营线路");
						}
						else
						{
							this.txtNavigation.Text = this.UpdateNavigator(dg.CurrentCell.RowNumber + 1, recordCount, "条经营线路");
						}
					}
					catch (Exception exception)
					{
						MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 7:
					// 撤销修改
					this.MoveCurrencyCell(this.BindingContext, dg, businessLines, "BusinessLines");
					try
					{
						if (this.CheckChanged(this.BindingContext, businessLines, "BusinessLines"))
						{
							// RejectChanges returns the whole DataSet to its last accepted state,
							// including rows added or deleted since the load or last save.
							businessLines.RejectChanges();
							this.txtNavigation.Text = this.UpdateNavigator(dg.CurrentCell.RowNumber + 1, this.CountUnDeletedRecord(businessLines,"BusinessLines"), "条经营线路");
						}
					}
					catch (Exception exception)
					{
						MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					break;
				case 8:
					// 打印预览
					this.MoveCurrencyCell(this.BindingContext, dg, businessLines, "BusinessLines");
					// The working directory is saved here and restored in finally, so it is the
					// same after the preview on every exit path, including the break statements
					// inside the try.
					string currentDirectory = System.IO.Directory.GetCurrentDirectory();
					try
					{
						string crtPath = "";
						// The report file is looked for under the working directory first, then
						// two levels up; if neither exists, a warning is shown and no preview
						// opens.
						if (System.IO.File.Exists("CrystalReport\\crtBusinessLineInput.rpt"))
						{
							crtPath = "CrystalReport\\crtBusinessLineInput.rpt";
						}
						else if (System.IO.File.Exists("..\\..\\CrystalReport\\crtBusinessLineInput.rpt"))
						{
							crtPath = "..\\..\\CrystalReport\\crtBusinessLineInput.rpt";
						}
						else
						{
							crtPath = "";
							MessageBox.Show("报表文件找不到", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
						}
						if (businessLines == null)
						{
							MessageBox.Show("请先查询数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
						}
						// The report title puts the company report header from assist in front of
						// the list name.
						frmCrystalReport crtForm = new frmCrystalReport(businessLines, crtPath, assist.CompanyReportHeader + "经营线路列表");
						crtForm.ShowDialog();
					}
					catch (Exception exception)
					{
						MessageBox.Show(exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					finally
					{
						System.IO.Directory.SetCurrentDirectory(currentDirectory);
					}
					break;
				case 9:
					// 关闭
					if (!this.isError)
					{
						this.MoveCurrencyCell(this.BindingContext, dg, businessLines, "BusinessLines");
						if (this.CheckChanged(this.BindingContext, businessLines, "BusinessLines"))
						{
							// Yes saves and closes only if the save succeeds; No discards and
							// closes; Cancel leaves the form open with its edits.
							DialogResult ret = MessageBox.Show("记录还未保存, 是否要保存", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
							if (ret == DialogResult.Yes)
							{
								this.UpdateTrace(businessLines, "BusinessLines", assist.EmployeeId);
								try
								{
									this.Cursor = Cursors.WaitCursor;
									string result = businessLine.UpdateBusinessLines(businessLines.GetChanges());
									this.Cursor = Cursors.Default;
									if (result.IndexOf("失败") == -1)
									{
										MessageBox.Show(result, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
										// Each close path here re-enables the menu that the load
										// disabled, just before Close.
										ClientAssist.EnableMenu(this.MdiParent, assist);
										this.Close();
									}
									else
									{
										MessageBox.Show(result, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
										break;
									}
								}
								catch(Exception exp)
								{
									this.Cursor = Cursors.Default;
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
									break;
								}
							}
							else if (ret == DialogResult.No)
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
						// After a failed load there is no loaded data to save, so the form closes
						// at once.
						ClientAssist.EnableMenu(this.MdiParent, assist);
						this.Close();
					}
					break;
			}
		}
	}
}
