/*
 * Shows the company's cost types in a grid and lets the user page through them, add, delete, edit,
 * save, cancel, print and exit. The load handler fetches a DataSet through the CostTypes business
 * object, hooks a guard onto its CostTypes table and binds a DataView over that table to dg. Every
 * toolbar branch then works on that same costTypes DataSet. Edits stay in memory until save, which
 * sends only GetChanges() and calls AcceptChanges when the server text reports success. A failed
 * load sets isError, which the exit branch checks before it asks about unsaved work.
 */
using System; 
using System.Drawing; 
using System.ComponentModel; 
using System.Windows.Forms; 
using CrystalDecisions.Shared;
using System.Data; 
using System.Data.SqlClient; 
using System.IO; 
using Bralatia.Truck.Business; 
using Bralatia.Truck.Configuration;

namespace Bralatia.Truck.Client 
{
	/// <summary>
	/// 费用类别设置窗体。
	/// </summary> 
	public class frmCostTypeInput : frmSuperChild0
	{ 
		private System.ComponentModel.Container components = null; 
	
		//调用业务组件 
		private Bralatia.Truck.Business.CostTypes costType = new Bralatia.Truck.Business.CostTypes(); 
		 
		//页面之间传送的变量 
		private DataSet costTypes = null; 
	   
		/// <summary> 
		/// 构图函数，需要MdiParent和已建连接 
		/// </summary> 
		/// <param name="parent">MdiParent</param> 
		/// <param name="iAssist">已建连接</param> 
		public frmCostTypeInput(frmMain parent,Assist iAssist) 
		{ 
			// 
			// Windows 窗体设计器支持所必需的
			//      
			InitializeComponent(); 

			// assist must be set before the form loads, because the load handler reads its
			// CompanyId and later branches use its employee id and key generator.
			this.MdiParent = parent; 
			this.assist = iAssist; 
		} 
		 
		/// <summary> 
		/// 清理任何正在使用的资源。 
		/// </summary> 
		protected override void Dispose( bool disposing ) 
		{ 
			if( disposing ) 
			{ 
				if (components != null)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmCostTypeInput));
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
			this.dg.CaptionText = "                       费用类别列表";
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
			// frmCostTypeInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(408, 453);
			this.Name = "frmCostTypeInput";
			this.Text = "费用类别设置";
			this.Load += new System.EventHandler(this.frmCostTypeInput_Load);
			((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();

		} 
		#endregion 
		 
		/// <summary>
		/// Parent menus disabled here are enabled again only in the branches of the exit button.
		/// </summary>
		private void frmCostTypeInput_Load(object sender, System.EventArgs e) 
		{ 
			//使父窗体菜单不可用
			ClientAssist.UnableMenu(this.MdiParent,assist); 

			//获取所有费用类别 
			try        //try To catch不可预见到的exception
			{ 
				this.Cursor = Cursors.WaitCursor; 
				costTypes = costType.GetCostTypes(assist.CompanyId); 
				this.Cursor = Cursors.Default; 
			}    
			catch(Exception ex) 
			{ 
				this.Cursor = Cursors.Default; 
				MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error); 

				// On either failure, tb is passed to ZeroButton and isError is set, so exit later
				// closes without touching costTypes.
				ZeroButton(tb); 
				isError = true; 
				return; 
			} 

			//判断是否正确获取费用类别表 
			if (costTypes==null ) 
			{ 
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！","错误",MessageBoxButtons.OK,MessageBoxIcon.Error); 

				ZeroButton(tb); 
				isError=true; 
				return ; 
			} 
			
			// Hooked before binding so that every CostTypeId change, including the generated id on
			// a new row, goes through CostTypes_ColumnChanged.
			costTypes.Tables["CostTypes"].ColumnChanged += new DataColumnChangeEventHandler(CostTypes_ColumnChanged); 

			try                    
			{ 
				//创建表格格式
				CreateStyles(dg); 

				dv = new DataView(costTypes.Tables["CostTypes"]);
				// With AllowNew off, rows can be added only through the toolbar's add branch,
				// which fills CompanyId, Operator and OperationTime.
				dv.AllowNew = false; 
				//绑定表格
				dg.DataSource=dv; 
				int i = costTypes.Tables["CostTypes"].Rows.Count; 

				//更新导航条 
				if (i==0) 
				{							
					// The navigator position is 0 for an empty table and 1 otherwise; for example,
					// 12 rows show position 1 of 12.
					txtNavigation.Text=UpdateNavigator(0,i,"种费用类别"); 
				} 
				else 
				{							
					txtNavigation.Text=UpdateNavigator(1,i,"种费用类别"); 
				} 
			} 
			catch(Exception ex) 
			{ 
				MessageBox.Show("数据库出现错误，请与数据库管理员联系！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); 

				ZeroButton(tb); 
				isError=true; 
			} 
		} 

		/// <summary> 
		/// 当费用类别编号发生变化时 
		/// </summary> 
		private void CostTypes_ColumnChanged(object sender, DataColumnChangeEventArgs e) 
		{ 
			try 
			{ 
				// Only the id column is guarded. A new row, either Added or still Detached while
				// its NewRow values are set, must pass CheckPrimaryKey against the table. A row
				// loaded from the server may not change its id at all. Either rejection calls
				// CancelEdit on the row.
				if (e.Column.ColumnName == "CostTypeId") 
				{ 
					if (e.Row.RowState == DataRowState.Added || e.Row.RowState == DataRowState.Detached) 
					{ 
						if(!CheckPrimaryKey(costTypes,"CostTypes","CostTypeId",e.Row["CostTypeId"].ToString())) 
						{ 
							MessageBox.Show("新增记录的编号必须非空唯一，并且编号长度不能大于16位！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning); 
							e.Row.CancelEdit();							
						} 
					} 
					else 
					{ 
						MessageBox.Show("不是新增的记录不能修改费用类别编号，要修改费用类别编号请先删除后保存再新增。","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning); 
						e.Row.CancelEdit(); 
					} 
				} 
			} 
			catch(Exception ex) 
			{ 
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error); 
			} 
		} 

		/// <summary> 
		/// 创建表格格式
		/// </summary> 
		private void CreateStyles(DataGrid dg) 
		{ 
			// MappingName must equal the table name CostTypes for the style to apply. The column
			// order set here puts CostTypeId at index 0, which the delete branch relies on when it
			// reads dg[row,0].
			DataGridTableStyle tsLanguage = new DataGridTableStyle(); 
			tsLanguage.MappingName="CostTypes"; 
			tsLanguage.HeaderBackColor=System.Drawing.Color.FromArgb(225,243,255); 

			DataGridTextBoxColumn tsCostTypeId = new DataGridTextBoxColumn(); 
			tsCostTypeId.HeaderText="费用类别编号"; 
			tsCostTypeId.MappingName="CostTypeId"; 
			tsCostTypeId.Width=105; 
			tsCostTypeId.NullText=""; 
			tsCostTypeId.Alignment=HorizontalAlignment.Left; 
			DataGridTextBoxColumn tsCostTypeName = new DataGridTextBoxColumn(); 
			tsCostTypeName.HeaderText="费用类别名称"; 
			tsCostTypeName.MappingName="CostTypeName"; 
			tsCostTypeName.Width=120; 
			tsCostTypeName.NullText=""; 
			tsCostTypeName.Alignment=HorizontalAlignment.Left; 
			DataGridTextBoxColumn tsRemark = new DataGridTextBoxColumn(); 
			tsRemark.HeaderText="备注信息"; 
			tsRemark.MappingName="Remark"; 
			tsRemark.Width=105; 
			tsRemark.NullText=""; 
			tsRemark.Alignment=HorizontalAlignment.Left; 
			tsLanguage.GridColumnStyles.AddRange(new DataGridColumnStyle[] { tsCostTypeId, tsCostTypeName,tsRemark}); 
			dg.TableStyles.Add(tsLanguage); 
		} 

		/// <summary> 
		/// 当前行发生变化时刷新导航条 
		/// </summary> 
		private void dg_CurrentCellChanged(object sender, System.EventArgs e) 
		{ 
			try 
			{ 
				// RowNumber is zero-based, so 1 is added. The total counts undeleted rows only,
				// because deleted rows stay in the table until changes are accepted or rejected.
				if (costTypes!=null) 
					txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1,CountUnDeletedRecord(costTypes,"CostTypes"),"种费用类别"); 
			} 
			catch(Exception ex) 
			{ 
				MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error); 
			} 
		} 

		/// <summary> 
		/// 点击工具条 
		/// </summary> 
		private void tb_ButtonClick(object sender, ToolBarButtonClickEventArgs e) 
		{ 
			// Branches are chosen by the button's position in tb.Buttons, so reordering the
			// buttons changes which action runs.
			switch (tb.Buttons.IndexOf(e.Button)) 
			{ 
				case 0:            //首记录 
					try 
					{ 
						dg.CurrentCell = new DataGridCell(0,dg.CurrentCell.ColumnNumber); 
					} 
					catch(Exception ex) 
					{ 
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error); 
					} 
					break; 
				case 1:            //上一页 
					try 
					{ 
						// Moves back pageCount rows, stopping at row 0; with pageCount 10, row 4
						// goes to 0 and row 15 goes to 5.
						if (dg.CurrentCell.RowNumber<pageCount) 
							dg.CurrentCell = new DataGridCell(0,dg.CurrentCell.ColumnNumber); 
						else 
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber-pageCount,dg.CurrentCell.ColumnNumber); 
					} 
					catch(Exception ex) 
					{ 
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error); 
					} 
					break; 
				case 2:         //下一页 
					try 
					{ 
						// The current row first jumps to the last row of the first page if it is
						// still on that page. It then moves pageCount further, or stops at the
						// last undeleted row. With 25 rows and pageCount 10, row 3 jumps to 9;
						// then 25-1-9=15 exceeds 10, so it lands on 19. From row 18, 25-1-18=6, so
						// it lands on 24.
						if (dg.CurrentCell.RowNumber<pageCount && CountUnDeletedRecord(costTypes, "CostTypes") >= pageCount) 
							dg.CurrentCell = new DataGridCell(pageCount-1,dg.CurrentCell.ColumnNumber);

						if (CountUnDeletedRecord(costTypes,"CostTypes")-1-dg.CurrentCell.RowNumber <= pageCount) 
							dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(costTypes,"CostTypes")-1,dg.CurrentCell.ColumnNumber); 
						else 
							dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber+pageCount,dg.CurrentCell.ColumnNumber); 
					} 
					catch(Exception ex) 
					{ 
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error); 
					} 
					break; 
				case 3:            //末记录 
					try 
					{ 
						// The last index comes from the undeleted count, matching the rows the
						// view shows.
						dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(costTypes,"CostTypes")-1,dg.CurrentCell.ColumnNumber); 
					} 
					catch(Exception ex) 
					{ 
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error); 
					} 
					break; 
				case 4:           //新增 
					MoveCurrencyCell(this.BindingContext,dg,costTypes,"CostTypes");         //将光标移到当前行 

					try 
					{ 
						DataRow dr = costTypes.Tables["CostTypes"].NewRow(); 
						// The generated id still goes through the ColumnChanged guard, like a
						// typed id.
						dr["CostTypeId"]=assist.GetPrimaryKeyByDate(); 
						dr["CompanyId"]=assist.CompanyId; 
						dr["Operator"]=assist.EmployeeId; 
						dr["OperationTime"]=DateTime.Now; 
						// Mono 的 DataGrid 在绑定时新增空表的第一行会出错，新增时先解除绑定
						dg.DataSource=null;
						costTypes.Tables["CostTypes"].Rows.Add(dr); 
						dg.DataSource=dv;

						dg.Refresh(); 
						// Selects column 1, the name, of the appended row. The view is unsorted,
						// so that row sits at index undeleted count minus one.
						dg.CurrentCell = new DataGridCell(CountUnDeletedRecord(costTypes,"CostTypes")-1,1); 
						txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1,CountUnDeletedRecord(costTypes,"CostTypes"),"种费用类别"); 
					} 
					catch(Exception ex) 
					{ 
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error); 
					} 
					break; 
				case 5:        //删除 
					MoveCurrencyCell(this.BindingContext,dg,costTypes,"CostTypes");         //将光标移到当前行 

					try 
					{ 
						// Finds the table row whose id equals column 0 of the grid's current row.
						// It skips rows already marked Deleted, since reading their current values
						// throws. It returns after the first match, so at most one row is deleted
						// per click.
						for (int i=0;i< costTypes.Tables["CostTypes"].Rows.Count;i++) 
						{ 
							DataRow row1 = costTypes.Tables["CostTypes"].Rows[i]; 

							if(row1.RowState!=DataRowState.Deleted) 
							{ 
								if (row1["CostTypeId"].ToString() == dg[dg.CurrentCell.RowNumber,0].ToString()) 
								{							
									row1.Delete(); 
									txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1,CountUnDeletedRecord(costTypes,"CostTypes"),"种费用类别"); 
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
				case 6:            //保存 
					MoveCurrencyCell(this.BindingContext,dg,costTypes,"CostTypes");         //将光标移到当前行 

					try 
					{ 
						//确认有变化记录 
						if(CheckChanged(this.BindingContext,costTypes,"CostTypes")) 
						{ 
							// Runs before GetChanges, so anything it writes into costTypes is part
							// of what is sent.
							UpdateTrace(costTypes,"CostTypes",assist.EmployeeId); 

							try 
							{ 
								this.Cursor = Cursors.WaitCursor; 
								string strResult = costType.UpdateCostTypes(costTypes.GetChanges()); 
								this.Cursor = Cursors.Default; 

								// Failure is reported in the returned text rather than by an
								// exception. On failure the edits stay pending, so the user can
								// correct them and save again. On success, AcceptChanges turns
								// Added and Modified rows into Unchanged and drops Deleted ones.
								if (strResult.IndexOf("失败") == -1) 
								{					
									costTypes.AcceptChanges();
									MessageBox.Show(strResult,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information); 
								} 
								else 
								{ 
									MessageBox.Show(strResult,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error); 
									break; 
								} 
							} 
							catch(Exception ex) 
							{ 
								this.Cursor = Cursors.Default; 
								MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error); 

								break; 
							} 
						} 

						// The total here is Rows.Count, taken after any successful accept.
						int i = costTypes.Tables["CostTypes"].Rows.Count; 
						//更新导航条				
						if (i==0) 
						{							
							txtNavigation.Text=UpdateNavigator(0,i,"种费用类别"); 
						} 
						else 
						{							
							txtNavigation.Text=UpdateNavigator(dg.CurrentCell.RowNumber+1,i,"种费用类别"); 
						} 
					} 
					catch(Exception ex) 
					{ 
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error); 
					} 
					break; 
				case 7:            //取消 
					MoveCurrencyCell(this.BindingContext,dg,costTypes,"CostTypes");         //将光标移到当前行 

					try 
					{ 
						if(CheckChanged(this.BindingContext,costTypes,"CostTypes")) 
						{ 
							// RejectChanges acts on the whole DataSet: it restores edited and
							// deleted rows and removes added ones, not just the current row.
							costTypes.RejectChanges(); 
							txtNavigation.Text = UpdateNavigator(dg.CurrentCell.RowNumber + 1,CountUnDeletedRecord(costTypes,"CostTypes"),"种费用类别"); 
						} 
					} 
					catch(Exception ex) 
					{ 
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error); 
					} 
					break; 
				case 8:            //打印 
					MoveCurrencyCell(this.BindingContext,dg,costTypes,"CostTypes");         //将光标移到当前行 
					

					// The working directory is captured first and restored in finally, whatever
					// the lookup, the report dialog or a failure leaves behind.
					string strParentDir = Directory.GetCurrentDirectory(); 
					try 
					{ 
						//设置报表rpt文档路径 
						string strRpt=""; 

						// The report file is looked up by relative path: first under CrystalReport
						// in the working directory, then under CrystalReport two levels up. If
						// neither exists, nothing is printed.
						if (File.Exists("CrystalReport\\crtCostTypeInput.rpt")) 
						{ 
							strRpt = "CrystalReport\\crtCostTypeInput.rpt"; 
						} 
						else 
						{ 
							if (File.Exists("..\\..\\CrystalReport\\crtCostTypeInput.rpt"))

							{ 
								strRpt = "..\\..\\CrystalReport\\crtCostTypeInput.rpt"; 
							} 
							else 
							{ 
								strRpt=""; 
								MessageBox.Show("报表文件找不到","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning); 
								break; 
							} 
						} 

						if (costTypes==null) 
						{ 
							MessageBox.Show("请先查询数据！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning); 
							break; 
						} 

						//生成并显示报表 
						frmCrystalReport frmCrystalReport_CostTypeInput = new frmCrystalReport(costTypes,strRpt, assist.CompanyReportHeader+"费用类别列表"); 
						// The report receives the in-memory DataSet, unsaved edits included, with
						// the company header prefixed to the title, and is shown modally.
						frmCrystalReport_CostTypeInput.ShowDialog(); 
					} 
					catch(Exception ex) 
					{ 
						MessageBox.Show(ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error); 
					} 
					finally
					{
						Directory.SetCurrentDirectory(strParentDir);
					}
					break; 
				case 9:            //退出 
					// After a failed load, exit skips the unsaved-changes prompt, re-enables the
					// parent menus and closes.
					if (!isError) 
					{ 
						MoveCurrencyCell(this.BindingContext,dg,costTypes,"CostTypes");         //将光标移到当前行 

						if(CheckChanged(this.BindingContext,costTypes,"CostTypes")) 
						{ 
							// Yes saves and closes only when the server text shows no failure. No
							// closes and discards the edits. Cancel, or any failed save, keeps the
							// form open.
							DialogResult r = MessageBox.Show ("记录还未保存, 是否要保存","提示",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question); 
							if(r == DialogResult.Yes) 
							{ 
								UpdateTrace(costTypes,"CostTypes",assist.EmployeeId); 

								try 
								{ 
									this.Cursor = Cursors.WaitCursor; 
									// AcceptChanges is not called here; the form closes right
									// after a successful update.
									string strResult = costType.UpdateCostTypes(costTypes.GetChanges()); 
									this.Cursor = Cursors.Default; 

									if (strResult.IndexOf("失败") == -1) 
									{ 
										MessageBox.Show(strResult,"提示",MessageBoxButtons.OK,MessageBoxIcon.Information); 
										ClientAssist.EnableMenu(this.MdiParent,assist); 
										this.Close(); 
									} 
									else 
									{ 
										MessageBox.Show(strResult,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error); 
										break; 
									} 
								} 
								catch(Exception ex) 
								{ 
									this.Cursor = Cursors.Default; 
									MessageBox.Show("出现不可预知的错误，可能是网络不通或服务器忙！" + ex.Message,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error); 

									break; 
								} 
							} 
							else if(r == DialogResult.No) 
							{ 
								ClientAssist.EnableMenu(this.MdiParent,assist); 
								this.Close(); 
							} 
							else 
							{ 
								break; 
							} 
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
					break; 
			} 
		} 
	} 
} 
