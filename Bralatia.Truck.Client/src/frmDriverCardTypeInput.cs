/*
 * Shows and edits a company's driver-licence types in a DataGrid inside an MDI child window,
 * driven by toolbar buttons. Load fetches a DataSet from the business object for the current
 * company id, attaches a table style and binds a DataView over the DriverCardTypes table; the
 * button handlers then share that dataset and view. Edits build up as row states in the DataSet
 * until Save sends only the changed rows back, or Refresh rolls them back locally. Load disables
 * the parent's menus and each Quit path re-enables them before closing; a failed load sets isError
 * so Quit closes without checking for unsaved changes.
 */
namespace Bralatia.Truck.Client
{
	#region Using Directives

	using System;
	using System.IO;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;

	using Bralatia.Truck.Business;

	#endregion

	#region ClassDescription

	/// <summary>
	/// frmDriverCardTypeInput <br />
	/// 
	/// [驾驶执照类型信息] <br/>
	/// </summary>
	#endregion

	public class frmDriverCardTypeInput : frmSuperChild0
	{
		#region EventHandling

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 指向业务逻辑层指针
		/// </summary>
		private DriverCardTypes driverCardType = new DriverCardTypes();

		/// <summary>
		/// 定义数据集
		/// </summary>
		private DataSet driverCardTypes = null;

		#endregion

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="parent">父窗口指针</param>
		/// <param name="iAssist">helper指针</param>
		public frmDriverCardTypeInput(
			frmMain parent,
			Assist iAssist)
		{
			// Controls are wired first; assist is stored because Load and the button handlers read
			// CompanyId, EmployeeId and the report header from it.
			InitializeComponent();
			MdiParent = parent;
			assist = iAssist;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDriverCardTypeInput));
			((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
			this.txtNavigation.Location = new System.Drawing.Point(280, 424);
			this.txtNavigation.Name = "txtNavigation";
			this.lblNavigation.Location = new System.Drawing.Point(224, 427);
			this.lblNavigation.Name = "lblNavigation";
			this.tb.Name = "tb";
			this.tb.Size = new System.Drawing.Size(408, 42);
			this.tb.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tb_ButtonClick);
			this.dg.CaptionText = "                       驾照类型列表";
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
			this.Name = "frmDriverCardTypeInput";
			this.Text = "驾照类型设置";
			this.Load += new System.EventHandler(this.frmDriverCardTypeInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		}
		#endregion

		#region 读数据操作
		/// <summary>
		/// 主窗口加载事件
		/// </summary>
		/// <param name="sender">事件发送者</param>
		/// <param name="e">事件参数</param>
		private void frmDriverCardTypeInput_Load(object sender, System.EventArgs e)
		{
			// This is paired with the ClientAssist.EnableMenu calls that come before each Close in
			// the Quit button, so the menus stay disabled while this window is open.
			ClientAssist.UnableMenu(MdiParent, assist);

			// 读数据
			try
			{
				// 设置为等待状态
				Cursor = Cursors.WaitCursor;

				// 从数据库中获取数据
				driverCardTypes = driverCardType.GetDriverCardTypes(assist.CompanyId);

				// The cursor is reset on both paths, because an exception skips this line and the
				// catch resets it instead.
				Cursor = Cursors.Default;
			}
			catch(Exception exp)
			{
				// 设置为默认状态
				Cursor = Cursors.Default;

				MessageBox.Show(
					"出现不可预知的错误，可能是网络不通或服务器忙！" + exp.Message, 
					"错误", 					
					MessageBoxButtons.OK, 
					MessageBoxIcon.Error);

				// 数据获取失败，则相应的工具条上的按钮只能是新增和退出
				ZeroButton(tb);

				// isError is what the Quit handler checks, so it can close a window whose data
				// never loaded without touching the missing dataset.
				isError = true;

				// Returning here leaves driverCardTypes null, and dg_CurrentCellChanged checks for
				// that before using it.
				return;
			}

			// 如果数据获取失败，则提示错误
			if (driverCardTypes == null)
			{
					MessageBox.Show(
						"数据库出现错误，请与数据库管理员联系！",
						"错误",
						MessageBoxButtons.OK, 
						MessageBoxIcon.Error);

					// 数据获取失败，则相应的工具条上的按钮只能是新增和退出
					ZeroButton(tb);

					// A null result is handled like an exception: the grid is never bound and Quit
					// will skip the save check.
					isError = true;
			}
			else
			{
				try
				{
					// 1、创建表样式（要写在前面，否则datagrid会自动产生一个表样式）
					CreateStyles(dg);
					// 2、创建视图,显示数据
					dv = new DataView(driverCardTypes.Tables["DriverCardTypes"]);
					// 3、设置视图，视图为新增行失效
					dv.AllowNew = false;

					// 4、在datagrid中显示数据
					dg.DataSource = dv;

					// 5、根据得到的记录集来决定记录导航条上的数字
					int iLength = driverCardTypes.Tables["DriverCardTypes"].Rows.Count;
					// With an empty table the navigator shows position 0 of 0; otherwise it starts
					// at record 1, because a freshly bound grid sits on its first row.
					if (iLength == 0)
						txtNavigation.Text = UpdateNavigator(0, iLength, "种驾照类型");
					else
						txtNavigation.Text = UpdateNavigator(1, iLength, "种驾照类型");
				}
				catch (Exception exp)
				{
					MessageBox.Show(
						"数据库出现错误，请与数据库管理员联系！" + exp.Message,
						"错误",
						MessageBoxButtons.OK, 
						MessageBoxIcon.Error);

					//数据获取失败，则相应的工具条上的按钮只能是新增和退出
					ZeroButton(tb);

					isError = true;
				}
			}
		}

		/// <summary>
		/// 设置数据表样式
		/// </summary>
		/// <param name="dg">DataGrid指针</param>
		private void CreateStyles(DataGrid dg)
		{
			DataGridTableStyle dts = new DataGridTableStyle();
			// The style applies only when MappingName equals the bound table's name, so this
			// string must match the "DriverCardTypes" table used everywhere else.
			dts.MappingName = "DriverCardTypes";
			dts.HeaderBackColor = Color.FromArgb(225, 243, 255);

			DataGridTextBoxColumn idCol = new DataGridTextBoxColumn();
			idCol.HeaderText = "驾照类型编号";
			idCol.MappingName = "DriverCardTypeId";
			// A zero width hides the id column but keeps it bound as column 0; the Delete handler
			// reads the id back from dg[row, 0], so this column must stay first.
			idCol.Width = 0;
			idCol.NullText = "";
			idCol.Alignment = HorizontalAlignment.Left;
			idCol.ReadOnly = true;

			DataGridTextBoxColumn nameCol = new DataGridTextBoxColumn();
			nameCol.HeaderText = "驾照类型名称";
			nameCol.MappingName = "DriverCardTypeName";
			nameCol.Width = 120;
			nameCol.NullText = "";
			nameCol.Alignment = HorizontalAlignment.Left;

			DataGridTextBoxColumn remarkCol = new DataGridTextBoxColumn();
			remarkCol.HeaderText = "备注信息";
			remarkCol.MappingName = "Remark";
			remarkCol.Width = 210;
			remarkCol.NullText = "";
			remarkCol.Alignment = HorizontalAlignment.Left;

			// The order here sets the grid column indexes: id is 0, name is 1 (where Additional
			// places the cursor) and remark is 2.
			dts.GridColumnStyles.AddRange(new DataGridColumnStyle[3] {idCol, nameCol, remarkCol});
	
			dg.TableStyles.Add(dts);
		}

		#endregion

		#region 数据表格控件事件
		/// <summary>
		/// 当前网格指针移动事件
		/// </summary>
		/// <param name="sender">事件发送者</param>
		/// <param name="e">事件参数</param>
		private void dg_CurrentCellChanged(
			object sender, 
			System.EventArgs e)
		{
			try
			{
				// Without this guard a cell change after a failed load would dereference a null
				// dataset.
				if (driverCardTypes != null)
					// 刷新导航条
					txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1,
						CountUnDeletedRecord(driverCardTypes, "DriverCardTypes"),
						"种驾照类型");
			}
			catch(Exception exp)
			{
				MessageBox.Show(
					exp.Message, 
					"错误",					
					MessageBoxButtons.OK, 
					MessageBoxIcon.Error);
			}
		}
		#endregion

		#region 工具栏控件事件
		/// <summary>
		/// 工具条按钮事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tb_ButtonClick(
			object sender, 
			System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Each case matches the clicked button's position against ButtonIndex, so the
			// toolbar's button order must line up with that enum.
			switch (tb.Buttons.IndexOf(e.Button))
			{
				#region 首记录
				case (int)ButtonIndex.First:
					try
					{
						dg.CurrentCell = new DataGridCell(0, dg.CurrentCell.ColumnNumber);
					}
					catch(Exception exp)
					{
						MessageBox.Show(
							exp.Message,
							"错误", 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error);
					}

					break;
				#endregion

				#region 上页
				// Example with pageCount 10: from row 7 the cursor goes to row 0, from row 15 to
				// row 5.
				case (int)ButtonIndex.Previous:
					try
					{
						// 倒数第一页：当前行小于一页记录条数，
						if (dg.CurrentCell.RowNumber < pageCount)
							dg.CurrentCell = new DataGridCell(0, dg.CurrentCell.ColumnNumber);
						// 一般情况：当前行大于或等于一页记录条数
						else
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber - pageCount, dg.CurrentCell.ColumnNumber);
					}
					catch(Exception exp)
					{
						MessageBox.Show(
							exp.Message,
							"错误", 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error);
					}

					break;
				#endregion

				#region 下页
				case (int)ButtonIndex.Next:
					try
					{
						// 正数第一页：当前行小于一页记录条数，记录条数大于一页记录条数
						if (dg.CurrentCell.RowNumber < pageCount && CountUnDeletedRecord(driverCardTypes, "DriverCardTypes") >= pageCount)
							dg.CurrentCell = new DataGridCell(pageCount - 1, dg.CurrentCell.ColumnNumber);
						
						// 倒数第一页：最后一条记录的索引 - 当前行 <= 一页记录条数
						if ((CountUnDeletedRecord(driverCardTypes, "DriverCardTypes") - 1) - dg.CurrentCell.RowNumber <= pageCount)
							dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(driverCardTypes, "DriverCardTypes") - 1, dg.CurrentCell.ColumnNumber);
						// 一般情况
						else
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber + pageCount, dg.CurrentCell.ColumnNumber);
					}
					catch(Exception exp)
					{
						MessageBox.Show(
							exp.Message,
							"错误",
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error);
					}

					break;
				#endregion

				#region 末记录
				case (int)ButtonIndex.Last:
					try
					{
						// The count leaves out deleted rows, so the last index matches the last
						// row the view still shows.
						dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(driverCardTypes, "DriverCardTypes") - 1, dg.CurrentCell.ColumnNumber);
					}
					catch(Exception exp)
					{
						MessageBox.Show(
							exp.Message,
							"错误", 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error);
					}

					break;
				#endregion

				#region 新增
				case (int)ButtonIndex.Additional:
					MoveCurrencyCell(BindingContext, dg, driverCardTypes, "DriverCardTypes");

					try
					{
						// 添加一新行
						DataRow newRow = driverCardTypes.Tables["DriverCardTypes"].NewRow();
						// The new row gets its key, owner company and audit fields here, so the
						// user only has to type the name and remark.
						newRow["DriverCardTypeId"] = assist.GetPrimaryKeyByDate();
						newRow["CompanyId"] = assist.CompanyId;
						newRow["Operator"] = assist.EmployeeId;
						newRow["OperationTime"] = DateTime.Now;

						// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
						dg.DataSource = null;
						driverCardTypes.Tables["DriverCardTypes"].Rows.Add(newRow);
						dg.DataSource = dv;
						dg.Refresh();
						// 刷新网格指针,定位到新加行
						dg.CurrentCell = new DataGridCell(
							CountUnDeletedRecord(driverCardTypes, "DriverCardTypes") - 1,
							1);

						// 刷新导航条
						txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1,
							CountUnDeletedRecord(driverCardTypes, "DriverCardTypes"),
							"种驾照类型");
					}
					catch(Exception exp)
					{
						MessageBox.Show(
							exp.Message,
							"错误",
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error);
					}

					break;
				#endregion

				#region 删除
				case (int)ButtonIndex.Delete:
					// 移动焦点到当前行以激活子表的数据源,如果不执行这个操作，
					// 当展开数据表在其不是第一行执行删除时，会出现删除首行的错误
					MoveCurrencyCell(BindingContext, dg, driverCardTypes, "DriverCardTypes");

					try
					{
						// Rows are matched by id rather than by grid row number, because deleted
						// rows stay in the table's Rows collection while the view hides them, so
						// the two indexes can differ.
						for (int i = 0; i < driverCardTypes.Tables["DriverCardTypes"].Rows.Count; i++)
						{
							DataRow dr = driverCardTypes.Tables["DriverCardTypes"].Rows[i];
							// Reading a field of a row already marked Deleted throws, so such rows
							// are skipped.
							if (dr.RowState != DataRowState.Deleted)
							{
								if (dr["DriverCardTypeId"].ToString()
									== dg[dg.CurrentCell.RowNumber, 0].ToString())
								{
									// Delete only marks the row, or drops it if it was added since
									// the last accept; nothing reaches the database until Save.
									dr.Delete();

									// 刷新导航条
									txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1,
										CountUnDeletedRecord(driverCardTypes, "DriverCardTypes"),
										"种驾照类型");

									break;
								}
							}
						}
						break;
					}
					catch(Exception exp)
					{
						MessageBox.Show(
							exp.Message,
							"错误", 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error);
					}

					break;
				#endregion

				#region 保存
				case (int)ButtonIndex.Save:
					MoveCurrencyCell(BindingContext, dg, driverCardTypes, "DriverCardTypes");

					try
					{
						// 检查数据集中是否有改变
						if (CheckChanged(BindingContext, driverCardTypes, "DriverCardTypes"))
						{
							UpdateTrace(driverCardTypes, "DriverCardTypes", assist.EmployeeId);

							try
							{
								Cursor = Cursors.WaitCursor;
								// GetChanges sends only the added, modified and deleted rows, and
								// the returned message text decides success.
								string errorString = driverCardType.UpdateDriverCardTypes(driverCardTypes.GetChanges());
								Cursor = Cursors.Default;

								// Success is judged by the returned message not containing the
								// word 失败, not by an exception.
								if (errorString.IndexOf("失败") == -1)
								{
									// Changes are accepted only after a successful update, so
									// after a failed save the rows keep their pending states and
									// can be saved again.
									driverCardTypes.AcceptChanges();

									MessageBox.Show(
										errorString, 
										"提示", 
										MessageBoxButtons.OK, 
										MessageBoxIcon.Information);
								}
								else
								{
									MessageBox.Show(
										errorString, 
										"错误", 
										MessageBoxButtons.OK, 
										MessageBoxIcon.Error);

									// This break leaves the switch, so after a failed save the
									// navigator is not recomputed.
									break;
								}
							}
							catch(Exception exp)
							{
								Cursor = Cursors.Default;

								MessageBox.Show(
									"出现不可预知的错误，可能是网络不通或服务器忙！" + exp.Message,
									"错误",
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
								
								break;
							}
						}

						// 重新计算导航条上的参数
						int iLength = driverCardTypes.Tables["DriverCardTypes"].Rows.Count;
						// The navigator total here is the table's full row count after saving.
						if (iLength == 0)
							txtNavigation.Text = UpdateNavigator(0, iLength, "种驾照类型");
						else
							txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1, iLength, "种驾照类型");
					}
					catch(Exception exp)
					{
						MessageBox.Show(
							exp.Message,
							"错误", 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error);
					}

					break;
				#endregion

				#region 刷新
				case (int)ButtonIndex.Refresh:
					MoveCurrencyCell(BindingContext, dg, driverCardTypes, "DriverCardTypes");

					try
					{
						// 检查dataset是否发生改变
						if (CheckChanged(BindingContext, driverCardTypes, "DriverCardTypes"))
						{
							// RejectChanges restores deleted and edited rows and removes rows
							// added since the last accept; it does not fetch fresh data from the
							// database.
							driverCardTypes.RejectChanges();
							
							// 刷新导航条
							txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1,
								CountUnDeletedRecord(driverCardTypes, "DriverCardTypes"),
								"种驾照类型");
						}
					}
					catch(Exception exp)
					{
						MessageBox.Show(
							exp.Message,
							"错误",
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error);
					}

					break;
				#endregion

				#region 打印
				case (int)ButtonIndex.Print:
					// 移动焦点到当前行以激活子表的数据源
					MoveCurrencyCell(this.BindingContext, dg, driverCardTypes, "DriverCardTypes");

					// 保存原来EXE文件所在的路径，用于在操作完毕后，恢复当前路径；
					// 否则当操作其他报表时会找不到所需的报表文件而异常
					string oldPath = Directory.GetCurrentDirectory();
					
					try
					{	
						string reportPath = "";
						// The first path is tried relative to the working directory, the second
						// two levels up from it.
						if(File.Exists("CrystalReport\\crtDriverCardTypeInput.rpt"))
							reportPath = "CrystalReport\\crtDriverCardTypeInput.rpt";
						else if(File.Exists("..\\..\\CrystalReport\\crtDriverCardTypeInput.rpt"))
							reportPath = "..\\..\\CrystalReport\\crtDriverCardTypeInput.rpt";
						else
						{
							reportPath = "";
							MessageBox.Show(
								"报表文件找不到",
								"提示",
								MessageBoxButtons.OK,
								MessageBoxIcon.Warning);

							// Breaking inside the try still runs the finally, so the directory is
							// restored on every exit from this case.
							break;
						}

						// This check comes after the file lookup, so a missing report file is
						// reported before missing data.
						if (driverCardTypes == null)
						{
							MessageBox.Show(
								"请先查询数据！", 
								"提示", 
								MessageBoxButtons.OK, 
								MessageBoxIcon.Warning);

							break;
						}

						// The whole dataset is passed to the report window, including rows that
						// have not been saved.
						frmCrystalReport newChild = new frmCrystalReport(driverCardTypes,
							reportPath,
							assist.CompanyReportHeader + "驾照类型列表");

						// ShowDialog blocks until the report window closes, so the directory is
						// restored only after printing ends.
						newChild.ShowDialog();
					}
					catch(Exception exp)
					{
						MessageBox.Show(
							exp.Message,
							"错误", 
							MessageBoxButtons.OK, 
							MessageBoxIcon.Error);
					}
					finally
					{
						// 恢复上一次的路径
						Directory.SetCurrentDirectory(oldPath);
					}

					break;
				#endregion

				#region 退出
				case (int)ButtonIndex.Quit:
					// 如果数据初始化失败，则isError为真，此时点击退出按钮时，app将崩溃；
					// 现在数据初始化失败时，碰到点击退出按钮时不做操作
					if (!isError)
					{
						// 如果数据已经改变没有保存，则提示是否保存
						// 并在保存后检查是否修改，如果修改则保存并退出、否则不保存退出
						MoveCurrencyCell(this.BindingContext, dg, driverCardTypes, "DriverCardTypes");

						// Unsaved changes trigger a three-way prompt; with no changes the window
						// closes at once.
						if(CheckChanged(this.BindingContext, driverCardTypes, "DriverCardTypes"))
						{
							DialogResult result = MessageBox.Show(
								"记录还未保存, 是否要保存",
								"提示", 
								MessageBoxButtons.YesNoCancel,
								MessageBoxIcon.Question);

							if(result == DialogResult.Yes)
							{
								UpdateTrace(driverCardTypes, "DriverCardTypes", assist.EmployeeId);

								try
								{
									Cursor = Cursors.WaitCursor;
									// This is the same update as the Save button but without
									// AcceptChanges, because the window closes straight after a
									// successful save.
									string errorString = driverCardType.UpdateDriverCardTypes(driverCardTypes.GetChanges());
									Cursor = Cursors.Default;

									if (errorString.IndexOf("失败") == -1)
									{
										MessageBox.Show(
											errorString, 
											"提示", 
											MessageBoxButtons.OK, 
											MessageBoxIcon.Information);

										ClientAssist.EnableMenu(MdiParent, assist);
										Close();
									}
									else
									{
										MessageBox.Show(
											errorString, 
											"错误", 
											MessageBoxButtons.OK, 
											MessageBoxIcon.Error);

										// After a failed save the window stays open so the pending
										// rows are not lost.
										break;
									}
								}
								catch(Exception exp)
								{
									Cursor = Cursors.Default;

									MessageBox.Show(
										"出现不可预知的错误，可能是网络不通或服务器忙！" + exp.Message,
										"错误",
										MessageBoxButtons.OK,
										MessageBoxIcon.Error);
								
									// An exception while saving also keeps the window open.
									break;
								}
							}
							else if(result == DialogResult.No)
							{
								// Choosing No discards the edits by closing without sending them.
								ClientAssist.EnableMenu(MdiParent, assist);
								Close();
							}
							else
								break;
						}
						else
						{
							ClientAssist.EnableMenu(MdiParent, assist);
							Close();
						}
					}
					else
					{
						// After a failed load there is no dataset to check, so the window closes
						// straight away.
						ClientAssist.EnableMenu(MdiParent, assist);
						Close();
					}

					break;
				#endregion
			}
		}
		#endregion
	}
}
